/*
 * Bundles the inputs for therapy report generation: display units, compliance threshold, date
 * selection, excluded and inactive days, template, device data, the therapy data view, the device
 * data and the patient. Every member is a plain auto-property with no initializer, so lists and
 * objects stay null until assigned and value-type members take their type defaults.
 */
using Zentevik.Obtedex.TherapyDataContainers.PTD;
using System.Collections.Generic;
using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    public class TherapyReportSettings
    {
        public bool IncludeInactiveDays { get; set; }
        public bool ReportComplianceByBlowertime { get; set; }
        /// <summary>
        /// When unassigned, this and the two unit properties below are 0, which is no named member
        /// of their enums.
        /// </summary>
        public UnitOfPressure UnitOfPressure { get; set; }
        public LeakDisplayed LeakDisplayed { get; set; }
        public UnitOfTemperature UnitOfTemperature { get; set; }
        public double TimeZoneOffset { get; set; }
        /// <summary>
        /// Whole hours here, whereas TherapyDataReportParameters holds a float?. Copying across
        /// converts implicitly, for example 4 becomes 4.0.
        /// </summary>
        public int MinimumComplianceHours { get; set; }
        public int MaxDisplayDays { get; set; }
        public bool IsOfficeInternational { get; set; }
        public bool IsPatientStuckInAutoTrial { get; set; }
        public List<PatientEnteredComplianceData> PatientEnteredCompliance { get; set; }
        public List<DateTime> ExcludedDays { get; set; }
        public List<DateTime> InactiveDays { get; set; }
        public ReportTemplate ReportTemplate { get; set; }
        public DeviceInfo DeviceData { get; set; }
        public PatientSummarizedTherapyDataView View { get; set; }
        public bool DetailsReportEnabled { get; set; }
        public PatientTherapyDeviceData PTD { get; set; }
        public DateTime? SelectionStart { get; set; }
        public DateTime? SelectionEnd { get; set; }
        public bool IsBest30inRangeDateRange { get; set; }
        public int Best30inRangeNumberOfDays { get; set; }
        /// <summary>
        /// Not nullable, unlike SelectionStart and SelectionEnd, so an unset range start or end is
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Best30inRangeStart { get; set; }
        public DateTime Best30inRangeEnd { get; set; }
        public Patient Patient { get; set; }
        public bool UseNHSNumber { get; set; }
        // The software version required to parse the Daily Usage Records into Daily Statistics
        public string SoftwareVersion { get; set; }
        public bool shouldCombinePsuedoSessions { get; set; }

    }
}
