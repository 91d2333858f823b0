using System.Collections.Generic;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.CrossPatient
{
    /// <summary>
    /// Contains all the information for the cross patient report.
    /// </summary>
    public class CrossPatientReportData
    {
        /// <summary>
        /// Initializes a new instance of the CrossPatientReportData class
        /// </summary>
        /// <param name="settings">the cross patient report settings</param>
        /// <param name="officeGroups">the office groups for the report</param>
        public CrossPatientReportData(CrossPatientReportSettings settings, IList<CrossPatientOfficeGroup> officeGroups)
        {
            // Settings and the office list are kept by reference. Only the constructor can assign
            // them, because the setters are private.
            this.CrossPatientReportSettings = settings;
            this.OfficeGroups = officeGroups;
        }

        /// <summary>
        /// Gets CrossPatientReportSettings settings for the report.
        /// </summary>
        public CrossPatientReportSettings CrossPatientReportSettings { get; private set; }

        /// <summary>
        /// Gets the office groups for the report.
        /// </summary>
        public IList<CrossPatientOfficeGroup> OfficeGroups { get; private set; }
    }
}
