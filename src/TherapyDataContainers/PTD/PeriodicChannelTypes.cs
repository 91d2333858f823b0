namespace Zentevik.Obtedex.TherapyDataContainers.PTD
{
    /// <summary>
    /// The waveform channels a session may record.
    /// </summary>
    public enum PeriodicChannelTypes
    {
        Flow,
        Pressure,
        Oximetry,
        PulseDisplay
    }
}
