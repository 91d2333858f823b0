using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Contains 90-day compliance data.
    /// </summary>
    public class ComplianceVIC90Data : InteractionData
    {
        /// <summary>
        /// Gets the type of this report data container.
        /// </summary>
        public override ReportingDataContainerType ReportingDataContainerType
        {
            // This fixed type value lets a caller handling a BaseReportingDataContainer tell the
            // 90-day container apart from ComplianceVICData.
            get { return ReportingDataContainerType.ComplianceVIC90; }
        }

        /// <summary>
        /// Gets or sets the VIC90 code value.
        /// </summary>
        public string VIC90Code { get; set; }

        /// <summary>
        /// Gets or sets the user who recorded the ninety day compliance.
        /// </summary>
        public string RecordedBy { get; set; }

        /// <summary>
        /// Gets or sets the user who provided the ninety day compliance.
        /// </summary>
        public string ProvidedBy { get; set; }

        /// <summary>
        /// Gets or sets the start date of the 90-day period.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets the end date of the 90-day period.
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets or sets the start date of the best 30-day period.
        /// </summary>
        public DateTime? Best30StartDate { get; set; }

        /// <summary>
        /// Gets or sets the end date of the best 30-day period.
        /// </summary>
        public DateTime? Best30EndDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the date range was 90 days.
        /// </summary>
        public bool NinetyDayRangeAchieved { get; set; }

        /// <summary>
        /// Gets or sets the total number of compliant days out of 90 days surveyed.
        /// </summary>
        public byte? CompliantDaysIn90DayPeriod { get; set; }

        /// <summary>
        /// Gets or sets the total number of days with usage out of 90 days surveyed.
        /// </summary>
        public byte? DaysWithUsageIn90DayPeriod { get; set; }

        /// <summary>
        /// Gets or sets the total number of compliant days out of 30 days surveyed.
        /// </summary>
        public byte? CompliantDaysIn30DayPeriod { get; set; }

        /// <summary>
        /// Gets or sets the average therapy hours per day.
        /// </summary>
        public double AverageTherapyHoursPerDay { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether it was computed by hours or days
        /// </summary>
        public bool AverageCode { get; set; }
    }
}
