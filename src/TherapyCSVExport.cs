/*
 * One patient's row of therapy statistics for a CSV export. Every value is stored as
 * already-formatted text, so numbers and durations must be formatted before assignment. Dispose
 * sets the statistic and name properties to null and suppresses finalization, so the object no
 * longer references those strings afterward.
 */
using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    [Serializable]
    public class TherapyCSVExport : IDisposable
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string DateRange { get; set; }
        public string DaysWithDeviceUsage { get; set; }
        public string DaysWithoutDeviceUsage { get; set; }
        public string PercentDaysWithDeviceUsage { get; set; }
        public string CumulativeUsage { get; set; }
        public string MaximumUsageOneDay { get; set; }
        public string AverageUsageAllDays { get; set; }
        public string AverageUsageDaysUsed { get; set; }
        public string MinimumUsageOneDay { get; set; }
        public string PercentDaysGEMinUsage { get; set; }
        public string PercentDaysLTMinUsage { get; set; }
        public string AutoCPAPMeanPressure { get; set; }
        public string AutoCPAPAveragePeakPressure { get; set; }
        public string AveragePressureLE90PercentOfTime { get; set; }
        public string AverageTimeInApneaPerDay
        {
            get;
            set;
        }
        public string AverageTimeInLargeLeakPerDay { get; set; }
        public string AverageAHI { get; set; }
        public string AverageLeak { get; set; }
        public string Average90PercentLeak { get; set; }
        public string PatientUUID { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Passing false does nothing. Calling this more than once only sets the same properties to
        /// null again.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (disposing)
            {
                // PatientUUID is not in this list, so it keeps its value after Dispose.
                FirstName = null;
                LastName = null;
                DateRange = null;
                DaysWithDeviceUsage = null;
                DaysWithoutDeviceUsage = null;
                PercentDaysWithDeviceUsage = null;
                CumulativeUsage = null;
                MaximumUsageOneDay = null;
                AverageUsageAllDays = null;
                AverageUsageDaysUsed = null;
                MinimumUsageOneDay = null;
                PercentDaysGEMinUsage = null;
                PercentDaysLTMinUsage = null;
                AutoCPAPMeanPressure = null;
                AutoCPAPAveragePeakPressure = null;
                AveragePressureLE90PercentOfTime = null;
                AverageTimeInApneaPerDay = null;
                AverageTimeInLargeLeakPerDay = null;
                AverageAHI = null;
                AverageLeak = null;
                Average90PercentLeak = null;
            }
        }
    }
}
