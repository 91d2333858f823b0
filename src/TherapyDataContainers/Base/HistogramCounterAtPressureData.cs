namespace Zentevik.Obtedex.TherapyDataContainers.Base
{
    /// <summary>
    /// The counters of one histogram at one pressure, for the therapy mode they were taken in.
    /// Bi-level modes fill the IPAP and EPAP counters, the others the CPAP counter.
    /// </summary>
    public class HistogramCounterAtPressureData
    {
        public TherapyModes TherapyMode { get; set; }
        public float Pressure { get; set; }
        public float IpapCounterAtPressure { get; set; }
        public float EpapCounterAtPressure { get; set; }
        public float CpapCounterAtPressure { get; set; }
    }
}
