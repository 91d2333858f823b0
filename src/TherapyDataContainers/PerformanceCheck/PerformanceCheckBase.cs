namespace Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck
{
    /// <summary>
    /// One performance check code read from a device. The report containers only hold these.
    /// </summary>
    public class PerformanceCheckBase
    {
    }
}
