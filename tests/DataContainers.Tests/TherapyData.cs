/*
 * Builds V6 summarized sessions, days and patient data for the tests and loads them into a view.
 * Session gives each session a new ID and a mask-connect event spanning its whole length. Day
 * lists its sessions by their end times. Pstd keys sessions by start and days by date, and takes
 * the summary range from the first and last entries of each array. Load passes 7 and the inactive
 * days to the view's constructor and throws if LoadView fails.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Zentevik.Obtedex.ActiveReports.DataContainers;
using Zentevik.Obtedex.TherapyDataContainers;
using Zentevik.Obtedex.TherapyDataContainers.Base;
using Zentevik.Obtedex.TherapyDataContainers.PSTD;
using Zentevik.Obtedex.TherapyDataContainers.PSTD.V6;

namespace DataContainers.Tests
{
    /// <summary>
    /// Builds V6 summarized therapy data as a caller of the view would.
    /// </summary>
    internal static class TherapyData
    {
        /// <summary>
        /// The dates are fixed, so results do not depend on the day the tests run.
        /// </summary>
        public static readonly DateTime Day1 = new DateTime(2024, 3, 1);
        public static readonly DateTime Day2 = Day1.AddDays(1);
        public static readonly DateTime Day3 = Day1.AddDays(2);

        /// <summary>
        /// Session IDs come from this shared counter. Interlocked keeps the IDs distinct when xUnit
        /// runs test classes in parallel.
        /// </summary>
        private static int lastSessionID;

        /// <summary>
        /// A session with one mask-connect event over its whole length.
        /// </summary>
        public static SummarizedSessionV6 Session(DateTime start, double hours, TherapyModes mode = TherapyModes.CPAP, DeviceDataSource source = DeviceDataSource.Classic)
        {
            TimeSpan length = TimeSpan.FromHours(hours);
            var session = new SummarizedSessionV6 { Information = new SessionInfoV6((uint)Interlocked.Increment(ref lastSessionID), start, length) { TherapyMode = mode, DataSource = source } };
            // One event runs from 0 to the full length. Tests remove it to get a session with no
            // mask-connect data.
            session.SessionEvents[SessionEvents.MaskConnectTime] = new List<RelativeTimeData> { Event(0, hours) };
            return session;
        }

        public static RelativeTimeData Event(double startHour, double hours, float value = 0)
        {
            return new RelativeTimeData(TimeSpan.FromHours(startHour), TimeSpan.FromHours(hours), value, 0);
        }

        public static SummarizedDayV6 Day(DateTime day, TherapyModes mode = TherapyModes.CPAP, params SummarizedSession[] sessions)
        {
            var summarizedDay = new SummarizedDayV6 { Day = day, LastOfDayTherapyMode = mode, LastOfDayDeviceDataSource = DeviceDataSource.Classic };
            foreach (SummarizedSession session in sessions)
            {
                // Sessions are keyed by end time, so two sessions with the same end would
                // overwrite each other in the day.
                summarizedDay.IntersectingSessions[session.Information.EndTime] = new DaySessionInfo { SessionInfo = session.Information };
            }
            return summarizedDay;
        }

        public static PatientSummarizedTherapyDataV6 Pstd(SummarizedSession[] sessions, params SummarizedDay[] days)
        {
            // days needs at least one entry and must be in date order, because its first and last
            // entries set the summary range. An empty array throws.
            var pstd = new PatientSummarizedTherapyDataV6 { SummaryStartDay = days[0].Day, SummaryEndDay = days[days.Length - 1].Day };
            foreach (SummarizedSession session in sessions)
            {
                // Add throws on a duplicate key, so sessions need distinct start times and days
                // need distinct dates.
                pstd.SummarizedSessions.Add(session.Information.StartTime, session);
            }
            foreach (SummarizedDay day in days)
            {
                pstd.SummarizedDays.Add(day.Day, day);
            }
            // Without sessions, the session range is left unset.
            if (sessions.Length > 0)
            {
                pstd.SummaryStartSession = sessions[0].Information.StartTime;
                // The range ends at the last session in array order, so callers pass sessions
                // sorted by start.
                pstd.SummaryEndSession = sessions[sessions.Length - 1].Information.EndTime;
            }
            return pstd;
        }

        public static PatientSummarizedTherapyDataView Load(PatientSummarizedTherapyDataV6 pstd, params DateTime[] inactiveDays)
        {
            var view = new PatientSummarizedTherapyDataView(7, new List<DateTime>(inactiveDays));
            if (!view.LoadView(pstd))
            {
                throw new InvalidOperationException("LoadView returned false");
            }
            return view;
        }
    }
}
