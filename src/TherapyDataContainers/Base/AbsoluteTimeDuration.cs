namespace Zentevik.Obtedex.TherapyDataContainers.Base
{
    /// <summary>
    /// One period of use (POU) of a day. The report containers only store and hand these on.
    /// </summary>
    public class AbsoluteTimeDuration
    {
    }
}
