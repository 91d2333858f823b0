/*
 * Holds phoned-in compliance figures as an InteractionData reporting container; every value is a
 * plain settable property with no checks, so the code that creates it fills it and report code
 * reads it back.
 */
using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers {
    public class PhonedInComplianceData : InteractionData {
        #region Properties

        /// <summary>
        /// A fixed value, so code holding an InteractionData can identify this subtype.
        /// </summary>
        public override ReportingDataContainerType ReportingDataContainerType { get { return ReportingDataContainerType.PhonedInCompliance; } }
        public uint Checksum { get; set; }
        public int HumidifierSetting { get; set; }
        public int SessionsMoreThan4HoursIn30Days { get; set; }
        public int SessionsMoreThan4HoursIn7Days { get; set; }
        public double TherapyHours30DayAverage { get; set; }
        public double TherapyHours7DayAverage { get; set; }
        /// <summary>
        /// Stays DateTime.MinValue until assigned.
        /// </summary>
        public DateTime TherapyStartDate { get; set; }
        public double TotalBlowerHours { get; set; }
        public int TotalSessions4Hours { get; set; }
        public double TotalTherapyHours { get; set; }
        public int InteractionID { get; set; }
        #endregion Properties
    }
}
