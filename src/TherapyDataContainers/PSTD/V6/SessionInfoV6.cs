using System;

namespace Zentevik.Obtedex.TherapyDataContainers.PSTD.V6
{
    /// <summary>
    /// Session information that carries the device's session ID.
    /// </summary>
    public class SessionInfoV6 : SessionInfo
    {
        public SessionInfoV6(uint sessionID, DateTime startTime, TimeSpan duration)
            : base(startTime, duration)
        {
            SessionID = sessionID;
        }

        public uint SessionID { get; private set; }
    }
}
