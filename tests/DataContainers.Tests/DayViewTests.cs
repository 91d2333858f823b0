/*
 * Tests the per-day view that Load returns through its Day property, using the shared TherapyData
 * builders. The first test stores one full day and one nearly empty day. It checks which series
 * give a value for every stored day and which ones leave days out. The second test checks that
 * waveform days and channel types come from the sessions linked to a day.
 */
using System;
using System.Collections.Generic;
using Xunit;
using Zentevik.Obtedex.TherapyDataContainers;
using Zentevik.Obtedex.TherapyDataContainers.Base;
using Zentevik.Obtedex.TherapyDataContainers.PTD;
using Zentevik.Obtedex.TherapyDataContainers.PTD.Periodic;
using static DataContainers.Tests.TherapyData;

namespace DataContainers.Tests
{
    public class DayViewTests
    {
        [Fact]
        public void DaySeriesGiveOneValuePerStoredDayAndLeaveOutDaysWithoutEventsOrHistograms()
        {
            var session = Session(Day1.AddHours(22), 1);
            var day1 = Day(Day1, TherapyModes.CPAP, session);
            day1.DayStatistics[Statistics.AHI] = 3.2f;
            day1.DaySettings[Settings.Cpap] = 10;
            day1.DayEvents[SessionEvents.CpapPressure] = new List<RelativeTimeData> { Event(0, 1, 10) };
            var atPressure = new SortedList<int, List<HistogramCounterAtPressureData>> { { 10, new List<HistogramCounterAtPressureData>() } };
            day1.DayHistograms[HistogramCounterAtMeasuredValue.TimeAtPressureValue] = atPressure;
            day1.EventsAtOximetryLevelHistogram[HistogramCounterAtMeasuredValue.TimeAtO2Value] = new SortedList<int, List<HistogramCountersAtOxygenSaturationData>> { { 95, new List<HistogramCountersAtOxygenSaturationData>() } };
            day1.ConnectTimeDuration = 3600;
            day1.BlowerTimePOU.Add(new AbsoluteTimeDuration());
            var day2 = Day(Day2, TherapyModes.AutoCPAP);
            // Day 2 gets an oximetry histogram with no bins, and the view still leaves day 2 out
            // of GetTimeAtOximetry.
            day2.EventsAtOximetryLevelHistogram[HistogramCounterAtMeasuredValue.TimeAtO2Value] = new SortedList<int, List<HistogramCountersAtOxygenSaturationData>>();

            var view = Load(Pstd(new[] { session }, day1, day2)).Day;

            // Scalar statistics and settings give one value per stored day, with -1 for a day that
            // lacks the key, as day 2 does.
            Assert.Equal(new[] { 3.2f, -1f }, view.GetAHI().Values);
            Assert.Equal(new[] { 10f, -1f }, view.GetCpapPressureSetting().Values);
            // Event and histogram series list only the days that hold them, so day 2 is absent
            // from the pressures, time at pressure and time at oximetry.
            Assert.Equal(new[] { Day1 }, view.GetCpapPressures().Keys);
            // Assert.Same shows that the view hands back the day's own SortedList, not a copy.
            Assert.Same(atPressure, Assert.Single(view.GetTimeAtPressures()).Value);
            Assert.Equal(new[] { Day1 }, view.GetTimeAtOximetry().Keys);
            // Durations and POU lists do give day 2 an entry: its unset ConnectTimeDuration reads
            // 0 and its BlowerTimePOU count is 0.
            Assert.Equal(new[] { 3600f, 0f }, view.GetConnectTimeDuration().Values);
            Assert.Equal(new[] { 1, 0 }, new[] { view.GetBlowerTimePOU()[Day1].Count, view.GetBlowerTimePOU()[Day2].Count });
            Assert.Equal(new[] { TherapyModes.CPAP, TherapyModes.AutoCPAP }, view.GetLastOfDayTherapyMode().Values);
            // The view returns the SessionInfo object that the day was built with, not a new one.
            Assert.Same(session.Information, Assert.Single(view.GetSessionsInDay()[Day1]).Value.SessionInfo);
        }

        [Fact]
        public void WaveformDaysAndChannelsComeFromTheSessionsInTheDay()
        {
            var session = Session(Day1.AddHours(22), 1);
            session.Information.HasWaveForm = true;
            session.Information.ChannelTypes = new List<PeriodicChannelTypes> { PeriodicChannelTypes.Pressure };
            var other = Session(Day2.AddHours(22), 1);
            var view = Load(Pstd(new[] { session, other }, Day(Day1, TherapyModes.CPAP, session), Day(Day2, TherapyModes.CPAP, other))).Day;
            var channels = new SortedList<DateTime, ChannelSessionInfo> { { session.Information.EndTime, new ChannelSessionInfo() } };
            // WaveformsInDay is filled directly here and keyed by the session end time.
            view.WaveformsInDay[Day1] = channels;

            // Only the day whose session has HasWaveForm set is listed; the second session never
            // sets it.
            Assert.Equal(new[] { Day1 }, view.GetDaysWithWaveForm().Keys);
            Assert.Equal(new[] { PeriodicChannelTypes.Pressure }, Assert.Single(view.GetWaveformTypesByDate()).Value);
            Assert.True(view.GetDayWaveform(Day1, out var dayChannels));
            Assert.Same(channels, dayChannels);
            // A day with no WaveformsInDay entry returns false and a null out value.
            Assert.False(view.GetDayWaveform(Day2, out dayChannels));
            Assert.Null(dayChannels);
        }
    }
}
