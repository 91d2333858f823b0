namespace Zentevik.Obtedex.TherapyDataContainers.PSTD
{
    /// <summary>
    /// A session as seen from a day it intersects.
    /// </summary>
    public class DaySessionInfo
    {
        public SessionInfo SessionInfo { get; set; }
    }
}
