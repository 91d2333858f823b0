/*
 * Tests the cross-patient report containers: the group counts and averages, ParseList on
 * comma-separated numbers, and the checksum check on a phoned-in row.
 */
using System;
using Encore.Utilities;
using Xunit;
using Zentevik.Obtedex.ActiveReports.DataContainers;
using Zentevik.Obtedex.ActiveReports.DataContainers.CrossPatient;

namespace DataContainers.Tests
{
    public class CrossPatientTests
    {
        [Fact]
        public void AGroupCountsAndAveragesItsPatients()
        {
            var group = new CrossPatientGroup();
            // An empty group gives 0 for each average.
            Assert.Equal(new double[] { 0, 0, 0 }, new[] { group.GetAvgTotalDays(), group.GetAvgHoursOfUse(), group.GetAvgPctCompliant() });

            group.PatientStatistics.Add(new CrossPatientStatistics("A", "1", "r1", 30, 2.0, 50, DateTime.Today, null));
            group.PatientStatistics.Add(new CrossPatientStatistics("B", "2", "r2", 45, 6.0, 100, DateTime.Today, null));

            Assert.Equal(2, group.GetTotalPatients());
            // These are the averages of the fourth, fifth and sixth constructor arguments: (30 +
            // 45) / 2 = 37.5, (2 + 6) / 2 = 4 and (50 + 100) / 2 = 75.
            Assert.Equal(new[] { 37.5, 4.0, 75.0 }, new[] { group.GetAvgTotalDays(), group.GetAvgHoursOfUse(), group.GetAvgPctCompliant() });
        }

        [Fact]
        public void ParseListSkipsEmptyEntriesAndRejectsOthersThatAreNotNumbers()
        {
            var settings = new CrossPatientReportSettings();

            // The empty entry between the two commas is dropped, so 4,,7 gives 4 and 7, while x
            // throws FormatException.
            Assert.Equal(new[] { 4, 7 }, settings.ParseList("4,,7"));
            Assert.Throws<FormatException>(() => settings.ParseList("4,x"));
        }

        [Fact]
        public void APhonedInRowIsValidOnlyWhileItsFiguresMatchItsChecksum()
        {
            var data = new PhonedInComplianceData { TotalTherapyHours = 210.5, TotalBlowerHours = 215.25, TotalSessions4Hours = 28 };
            data.Checksum = Checksum.GetChecksum(210.5, 215.25, 28);
            // The row holds the data object itself, so IsValid follows later edits to it. Changing
            // any one of the three figures by itself makes the row invalid.
            var row = new CrossPatientPhonedInStatistics("A", "r1", 1, 30, 7, 90, data);

            Assert.True(row.IsValid);
            data.TotalSessions4Hours = 29;
            Assert.False(row.IsValid);
            data.TotalSessions4Hours = 28;
            data.TotalBlowerHours = 215.5;
            Assert.False(row.IsValid);
            data.TotalBlowerHours = 215.25;
            data.TotalTherapyHours = 211;
            Assert.False(row.IsValid);
        }
    }
}
