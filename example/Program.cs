/*
 * Builds a small version 6 summarized therapy data set in memory, loads it into a
 * PatientSummarizedTherapyDataView with 2 March marked inactive, and prints what the view reports.
 * The local Session and Day builders give every session and day the same statistics, settings,
 * events, histogram bin and hourly samples, so only start times, lengths and modes differ.
 * Sessions go into a SortedList keyed by start time and days into one keyed by day. The process
 * exits with 1 when LoadView returns false and with 0 after printing.
 */
using System;
using System.Collections.Generic;
using Zentevik.Obtedex.ActiveReports.DataContainers;
using Zentevik.Obtedex.TherapyDataContainers;
using Zentevik.Obtedex.TherapyDataContainers.Base;
using Zentevik.Obtedex.TherapyDataContainers.PSTD;
using Zentevik.Obtedex.TherapyDataContainers.PSTD.V6;
using V4 = Zentevik.Obtedex.TherapyDataContainers.PSTD.V4;

// Three days of summarized therapy data. 2 March is inactive: the first session crosses into it
// and is trimmed, the second lies wholly inside it and is skipped.
DateTime day1 = new DateTime(2024, 3, 1), day2 = day1.AddDays(1), day3 = day1.AddDays(2);

// Event times are relative to the session start. The mask-connect and minimum-pressure events span
// the whole length, and the apnea starts 30 minutes in and lasts 12 seconds.
SummarizedSessionV6 Session(uint id, DateTime start, double hours, TherapyModes mode)
{
    TimeSpan length = TimeSpan.FromHours(hours);
    var session = new SummarizedSessionV6
    {
        Information = new SessionInfoV6(id, start, length) { TherapyMode = mode, DataSource = DeviceDataSource.Classic },
    };
    session.SessionEvents[SessionEvents.MaskConnectTime] = new List<RelativeTimeData> { new RelativeTimeData(TimeSpan.Zero, length, 0, 0) };
    session.SessionEvents[SessionEvents.CurrentMinPressure] = new List<RelativeTimeData> { new RelativeTimeData(TimeSpan.Zero, length, 10, 0) };
    session.SessionEvents[SessionEvents.Apnea] = new List<RelativeTimeData> { new RelativeTimeData(TimeSpan.FromMinutes(30), TimeSpan.FromSeconds(12), 0, 0) };
    session.SessionStatistics[Statistics.MaskLeakMean] = 24;
    session.SessionStatistics[Statistics.ConnectTimeLost] = 0;
    session.SessionSettings[Settings.Cpap] = 10;
    // The one bin is at pressure 10, and its CPAP counter is the session length in seconds, so
    // 14400 for a four-hour session.
    session.EventsAtPressureHistogram[HistogramCounterAtMeasuredValue.LeakatPressure] = new SortedList<int, HistogramCounterAtPressureData>
    {
        { 10, new HistogramCounterAtPressureData { TherapyMode = mode, Pressure = 10, CpapCounterAtPressure = (float)length.TotalSeconds } },
    };
    var samples = new List<int>();
    // There is one sample per started hour, counting up from 100: four hours give 100 101 102 103.
    // The int counter is compared with the double length, so 2.5 hours give three samples.
    for (int hour = 0; hour < hours; hour++) { samples.Add(100 + hour); }
    // A period of 3600000 ms is one hour, so the run's Duration (count times period) equals the
    // session length for whole hours.
    session.MinIpapPressurePeriodic.Add(new RelativeTimePeriodicData(TimeSpan.Zero, 3600000, samples));
    // The max run gets its own copy of the list, so a change to one run's samples does not show in
    // the other.
    session.MaxIpapPressurePeriodic.Add(new RelativeTimePeriodicData(TimeSpan.Zero, 3600000, new List<int>(samples)));
    return session;
}

SummarizedDayV6 Day(DateTime day, TherapyModes mode, float ahi, params SummarizedSessionV6[] sessions)
{
    var summarizedDay = new SummarizedDayV6 { Day = day, LastOfDayTherapyMode = mode, LastOfDayDeviceDataSource = DeviceDataSource.Classic, ConnectTimeDuration = 3600 };
    summarizedDay.DayStatistics[Statistics.AHI] = ahi;
    summarizedDay.DaySettings[Settings.Cpap] = 10;
    summarizedDay.ConnectTimePOU.Add(new AbsoluteTimeDuration());
    foreach (SummarizedSessionV6 session in sessions)
    {
        // Sessions are keyed by end time, and the indexer replaces rather than throws, so two
        // sessions with the same end time would leave only the later one.
        summarizedDay.IntersectingSessions[session.Information.EndTime] = new DaySessionInfo { SessionInfo = session.Information };
    }
    return summarizedDay;
}

// 22:00 on 1 March plus 4 h ends at 02:00 on 2 March. The inside session runs 09:00 to 11:00 on 2
// March, and the last one runs from 21:00 on 3 March to midnight.
var crossing = Session(1, day1.AddHours(22), 4, TherapyModes.CPAP);
var inside = Session(2, day2.AddHours(9), 2, TherapyModes.CPAP);
var last = Session(3, day3.AddHours(21), 3, TherapyModes.AutoCPAP);

// The session bounds run from the first start (1 March 22:00) to the last end (4 March 00:00),
// which lies just past SummaryEndDay.
var pstd = new PatientSummarizedTherapyDataV6 { SummaryStartDay = day1, SummaryEndDay = day3, SummaryStartSession = crossing.Information.StartTime, SummaryEndSession = last.Information.EndTime };
// SortedList.Add throws on a duplicate key, so no two sessions may share a start time.
foreach (var session in new[] { crossing, inside, last }) { pstd.SummarizedSessions.Add(session.Information.StartTime, session); }
pstd.SummarizedDays.Add(day1, Day(day1, TherapyModes.CPAP, 2.5f, crossing));
// 2 March lists both the crossing and the inside session as intersecting it.
pstd.SummarizedDays.Add(day2, Day(day2, TherapyModes.CPAP, 9f, crossing, inside));
pstd.SummarizedDays.Add(day3, Day(day3, TherapyModes.AutoCPAP, 1.5f, last));

var view = new PatientSummarizedTherapyDataView(42, new List<DateTime> { day2 });
// A false result ends the program with exit code 1 before any view property is read.
if (!view.LoadView(pstd))
{
    Console.WriteLine("LoadView could not read the data.");
    return 1;
}

Console.WriteLine($"Days known: {string.Join(", ", view.DaysWeKnowAbout.ConvertAll(d => d.ToString("yyyy-MM-dd")))}");
Console.WriteLine($"Data: {view.DataStartDate:yyyy-MM-dd HH:mm} to {view.DataEndDate:yyyy-MM-dd HH:mm}");
Console.WriteLine($"CPAP {view.HasCpapData}, auto-CPAP {view.HasAutoCpapData}, bi-level {view.HasBiLevelData}, classic {view.HasClassicComplianceData}");
foreach (DataModeSourceSpan span in view.ModeDataSourceSpansLastOfDay.Values)
{
    Console.WriteLine($"Last-of-day span: {span.TherapyMode} {span.StartDate:yyyy-MM-dd} to {span.EndDate:yyyy-MM-dd}");
}
Console.WriteLine($"Mode changed: {view.IsDataSourceTypeContiguous(V4.DataModeSourceSpanV4.DataModeSourceSpanTypes.LastOfDayOnly)}");
foreach (var ahi in view.Day.GetAHI())
{
    Console.WriteLine($"AHI {ahi.Key:yyyy-MM-dd}: {ahi.Value}");
}
var minIpap = view.Session.GetMinIpapPressurePeriodic();
foreach (SessionInfo info in view.Session.GetSessionInfoByDate().Values)
{
    // minIpap is looked up by each session's start time, and only its first periodic run is
    // printed. The colons and dot are escaped so that Duration prints as hh:mm:ss.fff.
    Console.WriteLine($"Session {info.StartTime:yyyy-MM-dd HH:mm} for {info.Duration:hh\\:mm\\:ss\\.fff}, min IPAP samples {string.Join(" ", minIpap[info.StartTime][0].PeriodicData)}");
}
// This reads the same object that was passed to LoadView, so it shows the values as they stand
// after loading, next to the 24 set when the session was built.
Console.WriteLine($"Trimmed session: MaskLeakMean {crossing.SessionStatistics[Statistics.MaskLeakMean]:0.00} (was 24), ConnectTimeLost {crossing.SessionStatistics[Statistics.ConnectTimeLost]:0} s");
return 0;
