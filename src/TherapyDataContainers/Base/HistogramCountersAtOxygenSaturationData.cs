namespace Zentevik.Obtedex.TherapyDataContainers.Base
{
    /// <summary>
    /// The counters of one histogram at one oxygen saturation level. The report containers only
    /// store and hand these on.
    /// </summary>
    public class HistogramCountersAtOxygenSaturationData
    {
    }
}
