/*
 * Tests ComplianceSession and POUDay: how a session's duration and validity follow from its start
 * and end, how sessions and days sort, and how their CompareTo methods reject other types.
 */
using System;
using System.Collections.Generic;
using Xunit;
using Zentevik.Obtedex.ActiveReports.DataContainers;

namespace DataContainers.Tests
{
    public class ComplianceTests
    {
        private static readonly DateTime Night = new DateTime(2024, 5, 1, 22, 0, 0);

        [Fact]
        public void ASessionLastsFromStartToEndAndIsInvalidWhenItEndsBeforeItStarts()
        {
            var session = new ComplianceSession(Night, Night.AddHours(7));

            Assert.Equal(TimeSpan.FromHours(7), session.Duration);
            Assert.True(session.Validate());
            // A zero-length session is valid; only an end before the start fails.
            Assert.True(new ComplianceSession(Night, Night).Validate());
            Assert.False(new ComplianceSession(Night, Night.AddHours(-1)).Validate());
        }

        [Fact]
        public void SessionsSortByStartThenType()
        {
            var later = new ComplianceSession(Night.AddHours(1), Night.AddHours(2));
            var therapy = new ComplianceSession(Night, Night.AddHours(1), SessionType.Therapy);
            var blower = new ComplianceSession(Night, Night.AddHours(1), SessionType.Blower);
            var sessions = new List<ComplianceSession> { later, therapy, blower };

            sessions.Sort();

            // Two sessions start at 22:00, so the type decides their order: blower sorts before
            // therapy. The session starting at 23:00 comes last.
            Assert.Equal(new[] { blower, therapy, later }, sessions);
            // CompareTo takes an object, and anything that is not a ComplianceSession, here a
            // string, throws ArgumentException.
            Assert.Throws<ArgumentException>(() => therapy.CompareTo("22:00"));
        }

        [Fact]
        public void APOUDayTotalsTherapyAndBlowerSessionsApartAndDaysSortByDate()
        {
            var day = new POUDay(Night);
            day.Sessions.Add(new ComplianceSession(Night, Night.AddHours(3)));
            day.Sessions.Add(new ComplianceSession(Night.AddHours(4), Night.AddHours(6.5)));
            day.Sessions.Add(new ComplianceSession(Night.AddHours(3), Night.AddHours(4), SessionType.Blower));
            var earlier = new POUDay(Night.AddDays(-1));
            var days = new List<POUDay> { day, earlier };

            days.Sort();

            // The therapy sessions give 3 h plus 2.5 h (02:00 to 04:30), which makes 5.5 h. The 1
            // h blower session counts only toward BlowerTotal.
            Assert.Equal(TimeSpan.FromHours(5.5), day.TherapyTotal);
            Assert.Equal(TimeSpan.FromHours(1), day.BlowerTotal);
            Assert.Equal(new[] { earlier, day }, days);
            // A POUDay compares only with another POUDay. A DateTime throws, even though it equals
            // the day's date.
            Assert.Throws<ArgumentException>(() => day.CompareTo(Night));
        }
    }
}
