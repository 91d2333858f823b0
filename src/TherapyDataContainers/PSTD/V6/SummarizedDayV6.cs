/*
 * Adds to SummarizedDay the day's totals, statistics, settings, histograms, events, periods of use
 * and the sessions that touch the day. Every collection property starts empty, while
 * BlowerTimeDuration and ConnectTimeDuration start at zero. Sessions are linked through
 * DaySessionInfo by reference, so a session that crosses midnight can be listed in the
 * IntersectingSessions of two days.
 */
using System;
using System.Collections.Generic;
using Zentevik.Obtedex.TherapyDataContainers.Base;

namespace Zentevik.Obtedex.TherapyDataContainers.PSTD.V6
{
    /// <summary>
    /// A version 6 summarized day: its totals, statistics, settings, histograms, events, periods
    /// of use and the sessions that intersect it.
    /// </summary>
    public class SummarizedDayV6 : SummarizedDay
    {
        public IList<AbsoluteTimeDuration> BlowerTimePOU { get; set; } = new List<AbsoluteTimeDuration>();
        public IList<AbsoluteTimeDuration> ConnectTimePOU { get; set; } = new List<AbsoluteTimeDuration>();
        public float BlowerTimeDuration { get; set; }
        public float ConnectTimeDuration { get; set; }
        public Dictionary<Statistics, float> DayStatistics { get; set; } = new Dictionary<Statistics, float>();
        public Dictionary<Settings, float> DaySettings { get; set; } = new Dictionary<Settings, float>();
        /// <summary>
        /// A day histogram keeps a list of counters for each int pressure key, where a session
        /// histogram keeps a single counter per key.
        /// </summary>
        public Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, List<HistogramCounterAtPressureData>>> DayHistograms { get; set; } = new Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, List<HistogramCounterAtPressureData>>>();
        public Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, List<HistogramCountersAtOxygenSaturationData>>> EventsAtOximetryLevelHistogram { get; set; } = new Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, List<HistogramCountersAtOxygenSaturationData>>>();
        /// <summary>
        /// Keyed by session end time.
        /// </summary>
        public SortedList<DateTime, DaySessionInfo> IntersectingSessions { get; set; } = new SortedList<DateTime, DaySessionInfo>();
        public Dictionary<SessionEvents, List<RelativeTimeData>> DayEvents { get; set; } = new Dictionary<SessionEvents, List<RelativeTimeData>>();
    }
}
