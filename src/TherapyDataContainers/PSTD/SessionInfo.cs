/*
 * Holds when a session ran, its mode, variant and data source, and its waveform channels.
 * StartTime and Duration are set by the constructor and change only through SetStartTime and
 * SetDuration. EndTime has no field of its own and is computed from them, so moving either one
 * also moves the end.
 */
using System;
using System.Collections.Generic;
using Zentevik.Obtedex.TherapyDataContainers.PTD;

namespace Zentevik.Obtedex.TherapyDataContainers.PSTD
{
    /// <summary>
    /// When a session ran, in which mode and from which source, and which waveform channels it
    /// recorded.
    /// </summary>
    public class SessionInfo
    {
        public SessionInfo(DateTime startTime, TimeSpan duration)
        {
            StartTime = startTime;
            Duration = duration;
        }

        public DateTime StartTime { get; private set; }
        public TimeSpan Duration { get; private set; }

        public DateTime EndTime
        {
            // Computed on each read: a 22:00 start with a four-hour duration gives 02:00 the next
            // day.
            get { return StartTime + Duration; }
        }

        public bool HasWaveForm { get; set; }
        public List<PeriodicChannelTypes> ChannelTypes { get; set; }
        public DeviceDataSource DataSource { get; set; }
        public TherapyModes TherapyMode { get; set; }
        public TherapyModeVariantFlags ModeVariant { get; set; }

        public void SetStartTime(DateTime startTime)
        {
            StartTime = startTime;
        }

        public void SetDuration(TimeSpan duration)
        {
            Duration = duration;
        }
    }
}
