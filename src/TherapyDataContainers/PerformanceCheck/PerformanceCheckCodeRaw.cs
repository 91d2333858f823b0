namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// A performance check code as read from a device, before parsing. The report containers only
    /// hold these.
    /// </summary>
    public class PerformanceCheckCodeRaw
    {
    }
}
