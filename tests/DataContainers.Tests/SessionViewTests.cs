/*
 * Tests the session view's per-session series after loading two sessions on one day. Each series
 * is keyed by session start time. A missing scalar reads as -1, and a missing list is either
 * absent or empty depending on the series. Sessions can also be looked up by their V6 session ID.
 * The second test checks the hypopnea flags, which merge four event kinds into one list per
 * session.
 */
using System;
using System.Collections.Generic;
using Xunit;
using Zentevik.Obtedex.TherapyDataContainers.Base;
using Zentevik.Obtedex.TherapyDataContainers.PSTD.V6;
using static DataContainers.Tests.TherapyData;

namespace DataContainers.Tests
{
    public class SessionViewTests
    {
        [Fact]
        public void SessionSeriesAreKeyedByStartTimeWithGapsForMissingValues()
        {
            var first = Session(Day1.AddHours(21), 1);
            first.SessionEvents[SessionEvents.Apnea] = new List<RelativeTimeData> { Event(0.5, 0) };
            first.SessionStatistics[Statistics.AhIndex] = 6;
            first.SessionSettings[Settings.CFlex] = 2;
            var apneas = new SortedList<int, HistogramCounterAtPressureData> { { 9, new HistogramCounterAtPressureData { Pressure = 9, CpapCounterAtPressure = 3 } } };
            first.EventsAtPressureHistogram[HistogramCounterAtMeasuredValue.ApneasHistogram] = apneas;
            first.MinIpapPressurePeriodic.Add(new RelativeTimePeriodicData(TimeSpan.Zero, 1000, new List<int> { 4, 5 }));
            var second = Session(Day1.AddHours(23), 1);

            var view = Load(Pstd(new[] { first, second }, Day(Day1, sessions: new[] { first, second }))).Session;

            DateTime firstStart = first.Information.StartTime, secondStart = second.Information.StartTime;
            // Only the first session has apnea events, so only it gets a key. Scalar series such
            // as AHI instead keep a key for every session and fill gaps with -1.
            Assert.Equal(new[] { firstStart }, view.GetApneaFlags().Keys);
            Assert.Equal(new[] { 6f, -1f }, view.GetAHI().Values);
            Assert.Equal(new[] { 2f, -1f }, view.GetTrendFlexSetting().Values);
            // The view returns the same histogram instance stored on the session, not a copy.
            Assert.Same(apneas, Assert.Single(view.GetApneasAtPressures()).Value);
            Assert.Equal(new[] { 4, 5 }, Assert.Single(view.GetMinIpapPressurePeriodic()[firstStart]).PeriodicData);
            // Periodic series give the second session a key with an empty list rather than leaving
            // it out.
            Assert.Empty(view.GetMaxIpapPressurePeriodic()[secondStart]);
            // The cast is needed because SessionID belongs to the V6 session info.
            Assert.Same(second.Information, view.GetSessionInfoBySID()[((SessionInfoV6)second.Information).SessionID]);
            Assert.Equal(new[] { firstStart, secondStart }, view.GetSessionInfoByDate().Keys);
        }

        [Fact]
        public void HypopneaFlagsMergeTheFourKindsInOrderWithoutChangingTheStoredLists()
        {
            var both = Session(Day1.AddHours(20), 2);
            both.SessionEvents[SessionEvents.CsrHypopnea] = new List<RelativeTimeData> { Event(0.1, 0, 1), Event(0.2, 0, 1) };
            both.SessionEvents[SessionEvents.ClearAirwayHypopnea] = new List<RelativeTimeData> { Event(0.05, 0, 2) };
            both.SessionEvents[SessionEvents.ObstructedAirwayHypopnea] = new List<RelativeTimeData> { Event(0.3, 0, 3) };
            both.SessionEvents[SessionEvents.LargeLeakHypopnea] = new List<RelativeTimeData> { Event(0.4, 0, 4) };
            var clearOnly = Session(Day1.AddHours(23), 1);
            clearOnly.SessionEvents[SessionEvents.ClearAirwayHypopnea] = new List<RelativeTimeData> { Event(0.5, 0, 2) };
            var view = Load(Pstd(new[] { both, clearOnly }, Day(Day1, sessions: new[] { both, clearOnly }))).Session;

            // The first call lets the next one check that a repeat call gives the same result. The
            // stored lists keep their counts afterwards, so the merge does not append into them.
            view.GetHypopneaFlags();
            var flags = view.GetHypopneaFlags();

            // The values 1 to 4 mark the event kind. The two CSR events come first, then clear
            // airway, obstructive and large leak, so order follows kind, not time: clear airway at
            // 0.05 h still comes after CSR at 0.1 h and 0.2 h.
            Assert.Equal(new[] { 1f, 1f, 2f, 3f, 4f }, flags[both.Information.StartTime].ConvertAll(e => e.Value));
            Assert.Single(flags[clearOnly.Information.StartTime]);
            Assert.Equal(2, both.SessionEvents[SessionEvents.CsrHypopnea].Count);
            Assert.Single(both.SessionEvents[SessionEvents.ClearAirwayHypopnea]);
            Assert.Single(clearOnly.SessionEvents[SessionEvents.ClearAirwayHypopnea]);
        }
    }
}
