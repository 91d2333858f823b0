using System.Collections.Generic;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.CrossPatient
{
    /// <summary>
    /// The Phone-In report data
    /// </summary>
    public class CrossPatientPhonedInReportData
    {
        /// <summary>
        /// Initializes a new instance of CrossPatientPhonedInReportData
        /// </summary>
        /// <param name="settings">the Phone In Report Settings</param>
        /// <param name="officeGroups">the dictionary for the offices in the report</param>
        public CrossPatientPhonedInReportData(CrossPatientReportSettings settings,
            IDictionary<int, CrossPatientPhonedInOfficeGroup> officeGroups)
        {
            // Both references are stored as given, with no copy and no null check. Later changes
            // to the dictionary show up in this report data.
            this.CrossPatientReportSettings = settings;
            this.OfficeGroups = officeGroups;
        }

        /// <summary>
        /// Gets the CrossPatientReportSettings
        /// </summary>
        public CrossPatientReportSettings CrossPatientReportSettings { get; private set; }
        
        /// <summary>
        /// Gets the OfficeGroups of report
        /// </summary>
        public IDictionary<int, CrossPatientPhonedInOfficeGroup> OfficeGroups { get; private set; }
    }
}
