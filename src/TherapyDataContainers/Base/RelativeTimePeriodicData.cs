using System;
using System.Collections.Generic;

namespace Zentevik.Obtedex.TherapyDataContainers.Base
{
    /// <summary>
    /// A run of samples taken every Period milliseconds, starting RelativeTime after the start of
    /// its session.
    /// </summary>
    public class RelativeTimePeriodicData
    {
        public RelativeTimePeriodicData(TimeSpan relativeTime, uint period, List<int> periodicData)
        {
            RelativeTime = relativeTime;
            Period = period;
            PeriodicData = periodicData;
        }

        public TimeSpan RelativeTime { get; private set; }
        public uint Period { get; private set; }
        public List<int> PeriodicData { get; private set; }

        /// <summary>
        /// The span the samples cover: the sample count times the period.
        /// </summary>
        public TimeSpan Duration
        {
            get { return TimeSpan.FromMilliseconds((double)PeriodicData.Count * Period); }
        }
    }
}
