using System;

namespace Zentevik.Obtedex.TherapyDataContainers.Base
{
    /// <summary>
    /// One event or value, timed relative to the start of its session. A zero duration marks a
    /// point event.
    /// </summary>
    public class RelativeTimeData
    {
        public RelativeTimeData(TimeSpan relativeTime, TimeSpan duration, float value, int locationLogged)
        {
            RelativeTime = relativeTime;
            Duration = duration;
            Value = value;
            LocationLogged = locationLogged;
        }

        public TimeSpan RelativeTime { get; private set; }
        public TimeSpan Duration { get; private set; }
        public float Value { get; private set; }
        public int LocationLogged { get; private set; }
    }
}
