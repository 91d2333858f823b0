/*
 * Holds one session's summarized data: its SessionInfo plus events, statistics, settings, pressure
 * histograms, and minimum and maximum IPAP periodic runs. Every collection starts empty rather
 * than null, so callers can index or add at once. Information has no default and stays null until
 * it is set.
 */
using System.Collections.Generic;
using Zentevik.Obtedex.TherapyDataContainers.Base;

namespace Zentevik.Obtedex.TherapyDataContainers.PSTD
{
    /// <summary>
    /// One summarized therapy session. Event and periodic times are relative to
    /// Information.StartTime.
    /// </summary>
    public class SummarizedSession
    {
        public SessionInfo Information { get; set; }
        public Dictionary<SessionEvents, List<RelativeTimeData>> SessionEvents { get; set; } = new Dictionary<SessionEvents, List<RelativeTimeData>>();
        public Dictionary<Statistics, float> SessionStatistics { get; set; } = new Dictionary<Statistics, float>();
        public Dictionary<Settings, float> SessionSettings { get; set; } = new Dictionary<Settings, float>();
        /// <summary>
        /// The inner SortedList is keyed by pressure as an int, so the bins come out in rising
        /// pressure order.
        /// </summary>
        public Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, HistogramCounterAtPressureData>> EventsAtPressureHistogram { get; set; } = new Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, HistogramCounterAtPressureData>>();
        public List<RelativeTimePeriodicData> MinIpapPressurePeriodic { get; set; } = new List<RelativeTimePeriodicData>();
        public List<RelativeTimePeriodicData> MaxIpapPressurePeriodic { get; set; } = new List<RelativeTimePeriodicData>();
    }
}
