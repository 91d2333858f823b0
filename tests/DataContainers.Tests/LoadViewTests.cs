/*
 * Tests loading V6 summarized therapy data into a view. They cover the days and dates the view
 * reports, the data-type flags it raises from each session's mode and source, how it builds mode
 * spans, and how it drops inactive days and cuts sessions that cross them. Each test builds its
 * input with the TherapyData helpers, goes through Load, and then reads the view's properties or
 * its Day and Session views. Some assertions read the session objects that were passed in, because
 * trimming changes them in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zentevik.Obtedex.ActiveReports.DataContainers;
using Zentevik.Obtedex.TherapyDataContainers;
using Zentevik.Obtedex.TherapyDataContainers.Base;
using Zentevik.Obtedex.TherapyDataContainers.PSTD;
using Zentevik.Obtedex.TherapyDataContainers.PTD;
using V4 = Zentevik.Obtedex.TherapyDataContainers.PSTD.V4;
using static DataContainers.Tests.TherapyData;

namespace DataContainers.Tests
{
    public class LoadViewTests
    {
        [Fact]
        public void LoadViewFillsTheDayAndSessionViews()
        {
            var waveform = Session(Day1.AddHours(22), 4);
            waveform.Information.HasWaveForm = true;
            // Flow is listed twice so the waveform-type assertion below can show duplicates
            // removed with order kept.
            waveform.Information.ChannelTypes = new List<PeriodicChannelTypes> { PeriodicChannelTypes.Flow, PeriodicChannelTypes.Oximetry, PeriodicChannelTypes.Flow };
            var auto = Session(Day3.AddHours(21), 2, TherapyModes.AutoCPAP);
            var day1 = Day(Day1, TherapyModes.CPAP, waveform);
            // Day1 carries these offsets and day3 has a time zone of 5.0. The assertions expect
            // day1's values on the view.
            day1.SleepZoneOffset = TimeSpan.FromHours(12);
            day1.TimeZoneOffset = 2.0;
            day1.DayStatistics[Statistics.AHI] = 2;
            var day3 = Day(Day3, TherapyModes.AutoCPAP, auto);
            day3.TimeZoneOffset = 5.0;

            // Day2 also lists the waveform session, which runs from 22:00 on Day1 to 02:00 on
            // Day2, so one session belongs to two days.
            var view = Load(Pstd(new[] { waveform, auto }, day1, Day(Day2, TherapyModes.CPAP, waveform), day3));

            Assert.Equal(new[] { Day1, Day2, Day3 }, view.DaysWeKnowAbout);
            Assert.Equal(TimeSpan.FromHours(12), view.SleepTimeOfDayOffset);
            Assert.Equal(2.0, view.TimeZoneOffset);
            Assert.Equal(Day1, view.RequestedStartDate.Day);
            Assert.Equal(Day3, view.RequestedEndDate.Day);
            // The data range runs from the first session's start, 22:00 on Day1, to the last
            // session's end, 21:00 plus two hours on Day3.
            Assert.Equal(Day1.AddHours(22), view.DataStartDate);
            Assert.Equal(Day3.AddHours(23), view.DataEndDate);
            Assert.Equal(Day1, view.DataStartDayWithSleepZone.Day);
            Assert.Equal(Day3, view.DataEndDayWithSleepZone.Day);
            // The Classic-compliance flag comes from the Classic source the helper gives every
            // session. The oximetry flag comes from the Oximetry channel on the waveform session.
            Assert.True(view.HasCpapData && view.HasAutoCpapData && view.HasClassicComplianceData && view.HasOximetryData);
            Assert.False(view.HasBiLevelData);
            // The mode changes once, from CPAP to AutoCPAP, so there are two spans.
            Assert.Equal(2, view.ModeDataSourceSpansAll.Count);
            Assert.True(view.IsDataSourceTypeContiguous(V4.DataModeSourceSpanV4.DataModeSourceSpanTypes.AllSessions));
            Assert.Equal(2, view.ModeDataSourceSpansLastOfDay.Count);
            // Day1 and Day2 both list the waveform session, so both count as waveform days. Day3's
            // session has no waveform.
            Assert.Equal(new[] { Day1, Day2 }, view.Day.GetDaysWithWaveForm().Keys);
            Assert.Equal(new[] { PeriodicChannelTypes.Flow, PeriodicChannelTypes.Oximetry }, view.Day.GetWaveformTypesByDate()[Day1]);
            // Only day1 has an AHI statistic. Days without one read as -1.
            Assert.Equal(new[] { 2f, -1f, -1f }, view.Day.GetAHI().Values);
            // The waveform session is listed once even though it appears under two days.
            Assert.Equal(new[] { waveform.Information, auto.Information }, view.Session.GetSessionInfoByDate().Values);
        }

        /// <summary>
        /// Each row gives a mode, a variant and a source, plus the four mode flags expected.
        /// BiLevel sets only the bi-level flag, AutoPLEV sets both bi-level flags, and CPAP with
        /// AutoTrial sets both CPAP flags. The cast row uses a source that matches none of the four
        /// source flags.
        /// </summary>
        [Theory]
        [InlineData(TherapyModes.BiLevel, TherapyModeVariantFlags.None, DeviceDataSource.Vent, true, false, false, false)]
        [InlineData(TherapyModes.AutoPLEV, TherapyModeVariantFlags.None, DeviceDataSource.Super, true, true, false, false)]
        [InlineData(TherapyModes.CPAP, TherapyModeVariantFlags.AutoTrial, DeviceDataSource.ClassicPlus, false, false, true, true)]
        [InlineData(TherapyModes.CPAP, TherapyModeVariantFlags.None, (DeviceDataSource)0xff, false, false, true, false)]
        public void TheModeAndSourceOfEachSessionSetTheDataTypeFlags(TherapyModes mode, TherapyModeVariantFlags variant, DeviceDataSource source, bool biLevel, bool autoBiLevel, bool cpap, bool autoCpap)
        {
            var session = Session(Day1.AddHours(1), 1, mode, source);
            session.Information.ModeVariant = variant;

            var view = Load(Pstd(new[] { session }, Day(Day1, mode, session)));

            Assert.Equal(new[] { biLevel, autoBiLevel, cpap, autoCpap }, new[] { view.HasBiLevelData, view.HasAutoBiLevelData, view.HasCpapData, view.HasAutoCpapData });
            bool[] sourceFlags = { view.HasVentData, view.HasClassicComplianceData, view.HasClassicCompliancePlusData, view.HasSuperComplianceData };
            // The four source flags are read in a fixed order, and the assertion expects exactly
            // the flag whose index equals the source's numeric value. The test relies on Vent,
            // Classic, ClassicPlus and Super lining up with indexes 0 to 3. A larger value sets
            // none of the flags.
            Assert.Equal(Enumerable.Range(0, 4).Select(i => i == (int)source), sourceFlags);
        }

        [Fact]
        public void SpansStartOnAChangeOfModeAndExtendOtherwise()
        {
            var cpap = Session(Day1.AddHours(1), 1);
            var sameMode = Session(Day1.AddHours(3), 1);
            // An Unknown-mode session between two CPAP sessions does not open a span of its own.
            var unknown = Session(Day1.AddHours(5), 1, TherapyModes.Unknown);
            var auto = Session(Day2.AddHours(1), 1, TherapyModes.AutoCPAP);

            var view = Load(Pstd(new[] { cpap, sameMode, unknown, auto }, Day(Day1), Day(Day2), Day(Day3, TherapyModes.AutoCPAP)));

            // The first CPAP session and the AutoCPAP session each open a span. sameMode extends
            // the first span instead of opening a new one.
            Assert.Equal(new[] { cpap.Information.StartTime, auto.Information.StartTime }, view.ModeDataSourceSpansAll.Keys);
            // The first span ends where sameMode ends, at 04:00 on Day1, not at the end of the
            // later Unknown session.
            Assert.Equal(sameMode.Information.EndTime, view.ModeDataSourceSpansAll.Values[0].EndDate);
            // Last-of-day spans are keyed by day. Day2 reports CPAP like Day1, so it extends
            // Day1's span, and Day3's AutoCPAP opens the next span.
            Assert.Equal(new[] { Day1, Day3 }, view.ModeDataSourceSpansLastOfDay.Keys);
            // A last-of-day span ends one millisecond before the day that opens the next span.
            Assert.Equal(Day3.AddMilliseconds(-1), view.ModeDataSourceSpansLastOfDay[Day1].EndDate);
            Assert.Equal(TherapyModes.AutoCPAP, view.ModeDataSourceSpansLastOfDay[Day3].TherapyMode);
        }

        [Fact]
        public void InactiveDaysDropOutOfTheDayDataAndTheirSessionsAreSkipped()
        {
            var inside = Session(Day2.AddHours(9), 2);
            var kept = Session(Day3.AddHours(21), 1);
            var inactive = Day(Day2, TherapyModes.CPAP, inside);
            inactive.DayStatistics[Statistics.AHI] = 5;
            // The inactive day is given an AHI value and a POU connect-time entry so the
            // assertions can show which per-day data is dropped and which is kept.
            inactive.ConnectTimePOU.Add(new AbsoluteTimeDuration());

            var view = Load(Pstd(new[] { inside, kept }, inactive, Day(Day3, TherapyModes.CPAP, kept)), Day2);

            Assert.Equal(new[] { Day3 }, view.Day.GetAHI().Keys);
            Assert.Equal(new[] { Day3 }, view.Day.GetLastOfDayTherapyMode().Keys);
            Assert.Equal(new[] { Day3 }, view.Day.GetSessionsInDay().Keys);
            // Unlike AHI, mode and sessions-in-day, connect-time POU still holds Day2's single
            // entry.
            Assert.Single(view.Day.GetConnectTimePOU()[Day2]);
            // The inside session lies wholly in Day2, from 09:00 to 11:00, so it is skipped and
            // only kept remains.
            Assert.Equal(new[] { kept.Information }, view.Session.GetSessionInfoByDate().Values);
        }

        [Fact]
        public void ASessionCrossingAnInactiveDayIsTrimmedToTheDaysKept()
        {
            // The session runs from 22:00 on Day1 to 02:00 on Day2. With Day1 inactive, its first
            // two hours are cut and two hours remain.
            var session = Session(Day1.AddHours(22), 4);
            // The disconnect at 0.5 h falls in the cut part and is dropped. The one at 3 h is kept
            // and moves to 1 h, because relative times shift back by the two hours cut.
            session.SessionEvents[SessionEvents.Disconnect] = new List<RelativeTimeData> { Event(0.5, 1.0 / 6), Event(3, 1.0 / 12) };
            // Only the apnea at 2.5 h survives, and it moves to 0.5 h.
            session.SessionEvents[SessionEvents.Apnea] = new List<RelativeTimeData> { Event(1, 0), Event(2.5, 0) };
            // These pressure spans drive the rebuilt leak-at-pressure counters. Pressure 8 covers
            // 0.5 h to 1.5 h, all of it cut, so its counter drops to 0. Pressure 10.4 covers one
            // kept hour, from 2 h to 3 h, so it counts 3600 under key 10.
            session.SessionEvents[SessionEvents.CurrentMinPressure] = new List<RelativeTimeData> { Event(0, 3, 10.4f), Event(0.5, 1, 8) };
            // MaskLeakMean is expected to fall from 20 to 10 once half of the four hours is cut,
            // while AhIndex stays at 4.
            session.SessionStatistics[Statistics.MaskLeakMean] = 20;
            session.SessionStatistics[Statistics.AhIndex] = 4;
            // Disconnections is expected to become 300, the five minutes of the one kept
            // disconnect. ConnectTimeLost is expected to become 7200, the two cut hours in
            // seconds.
            session.SessionStatistics[Statistics.Disconnections] = 1800;
            session.SessionStatistics[Statistics.ConnectTimeLost] = 0;
            session.EventsAtPressureHistogram[HistogramCounterAtMeasuredValue.LeakatPressure] = new SortedList<int, HistogramCounterAtPressureData>
            {
                { 8, new HistogramCounterAtPressureData { TherapyMode = TherapyModes.CPAP, Pressure = 8, CpapCounterAtPressure = 999 } },
                { 10, new HistogramCounterAtPressureData { TherapyMode = TherapyModes.CPAP, Pressure = 10, CpapCounterAtPressure = 999 } },
            };
            // The time-at-pressure counter keeps its 50, so this histogram is not rebuilt by the
            // cut.
            var timeAtPressure = new HistogramCounterAtPressureData { TherapyMode = TherapyModes.CPAP, Pressure = 10, CpapCounterAtPressure = 50 };
            session.EventsAtPressureHistogram[HistogramCounterAtMeasuredValue.TimeAtPressureValue] = new SortedList<int, HistogramCounterAtPressureData> { { 10, timeAtPressure } };
            // The interval of 3600000 ms is one hour, giving one value per hour. Cutting two hours
            // leaves 3 and 4 of this series. The max series starts at 1 h, loses its first value,
            // and restarts at relative time 0 with 6 and 7.
            session.MinIpapPressurePeriodic.Add(new RelativeTimePeriodicData(TimeSpan.Zero, 3600000, new List<int> { 1, 2, 3, 4 }));
            session.MaxIpapPressurePeriodic.Add(new RelativeTimePeriodicData(TimeSpan.FromHours(1), 3600000, new List<int> { 5, 6, 7 }));

            var view = Load(Pstd(new[] { session }, Day(Day1, TherapyModes.CPAP, session), Day(Day2, TherapyModes.CPAP, session)), Day1);

            SessionInfo info = Assert.Single(view.Session.GetSessionInfoByDate()).Value;
            Assert.Equal(Day2, info.StartTime);
            Assert.Equal(2, info.Duration.TotalHours, 3);
            Assert.Equal(TimeSpan.FromHours(0.5), Assert.Single(view.Session.GetApneaFlags()[Day2]).RelativeTime);
            RelativeTimeData disconnect = Assert.Single(session.SessionEvents[SessionEvents.Disconnect]);
            Assert.Equal(TimeSpan.FromHours(1), disconnect.RelativeTime);
            Assert.Equal(new[] { 3, 4 }, Assert.Single(view.Session.GetMinIpapPressurePeriodic()[Day2]).PeriodicData);
            RelativeTimePeriodicData maxIpap = Assert.Single(view.Session.GetMaxIpapPressurePeriodic()[Day2]);
            Assert.Equal(TimeSpan.Zero, maxIpap.RelativeTime);
            Assert.Equal(new[] { 6, 7 }, maxIpap.PeriodicData);
            Assert.Equal(10, session.SessionStatistics[Statistics.MaskLeakMean], 3);
            Assert.Equal(4, session.SessionStatistics[Statistics.AhIndex]);
            Assert.Equal(300, session.SessionStatistics[Statistics.Disconnections], 3);
            Assert.Equal(7200, session.SessionStatistics[Statistics.ConnectTimeLost], 3);
            var leak = session.EventsAtPressureHistogram[HistogramCounterAtMeasuredValue.LeakatPressure];
            Assert.Equal(0, leak[8].CpapCounterAtPressure);
            Assert.Equal(3600, leak[10].CpapCounterAtPressure, 3);
            Assert.Equal(50, timeAtPressure.CpapCounterAtPressure);
        }

        [Fact]
        public void ASessionCrossingAnInactiveDayWithoutMaskConnectEventsIsTrimmedWithNoConnectTimeLost()
        {
            var session = Session(Day1.AddHours(22), 4);
            session.SessionEvents.Remove(SessionEvents.MaskConnectTime);
            session.SessionStatistics[Statistics.MaskLeakMean] = 20;

            var view = Load(Pstd(new[] { session }, Day(Day1, TherapyModes.CPAP, session), Day(Day2, TherapyModes.CPAP, session)), Day1);

            Assert.Equal(Day2, Assert.Single(view.Session.GetSessionInfoByDate()).Value.StartTime);
            // Without mask-connect events the session is still cut to start on Day2, but
            // MaskLeakMean stays at 20. The halving in the previous test therefore depends on
            // those events.
            Assert.Equal(20, session.SessionStatistics[Statistics.MaskLeakMean]);
        }
    }
}
