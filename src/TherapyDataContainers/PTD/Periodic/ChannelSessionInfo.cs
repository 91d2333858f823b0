namespace Zentevik.Obtedex.TherapyDataContainers.PTD.Periodic
{
    /// <summary>
    /// The waveform channels of one session. The report containers only hold and hand these on.
    /// </summary>
    public class ChannelSessionInfo
    {
    }
}
