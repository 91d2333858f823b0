using Encore.Utilities;
using Zentevik.Obtedex.TherapyDataContainers.PTD;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// This class will house all the findings of the ReportDetails Algorithm
    /// produced from the set of details.
    /// These details are all globally supported setting, data and state.
    /// </summary>
    public class TherapyDataReportParameters
    {
        // always included!
        public float? MinimumComplianceHours { get; set; }

        // From Settings
        public bool? ReportComplianceByBlowerTime { get; set; }
        /// <summary>
        /// Nullable flags let callers tell "not supplied" apart from false. Consumers must check
        /// HasValue before reading the value.
        /// </summary>
        public bool? IsOfficeInternational { get; set; }
        public bool? IsPatientStuckInAutoIQTrial { get; set; }
        public UnitOfPressure UnitOfPressure { get; set; }
        public UnitOfTemperature UnitOfTemperature { get; set; }
        public LeakDisplayed LeakDisplayed { get; set; }
        public Patient PatientDemographics { get; set; }

        /// <summary>
        /// Null means no limit was given, which differs from zero.
        /// </summary>
        public int? MaxDetailDays { get; set; }
    }
}
