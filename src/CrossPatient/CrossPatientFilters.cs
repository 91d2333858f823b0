namespace Zentevik.Obtedex.ActiveReports.DataContainers.CrossPatient
{
    /// <summary>
    /// Contains report settings.
    /// </summary>
    public class CrossPatientFilters
    {
        /// <summary>
        /// The type of report grouping
        /// </summary>
        public enum ReportGroup
        {
            /// <summary>
            /// The report is not grouped.
            /// </summary>
            NoGroup = 0,

            /// <summary>
            /// The report is grouped by device mode.
            /// </summary>
            DeviceMode = 1,

            /// <summary>
            /// The report is grouped by mask type.
            /// </summary>
            Mask = 2,

            /// <summary>
            /// The report is grouped by humidifier.
            /// </summary>
            Humidifier = 3
        }

        /// <summary>
        /// The type of entity the report is being filtered by.
        /// </summary>
        public enum EntityGroup
        {
            /// <summary>
            /// The report is not filtered by any entity.
            /// </summary>
            NoFilter = 0,
            
            /// <summary>
            /// The report is filtered by referring physician.
            /// </summary>
            ReferringPhysician = 1,
            
            /// <summary>
            /// The report is filtered by insurance provider.
            /// </summary>
            InsuranceProvider = 2,
            
            /// <summary>
            /// The report is filtered by clinician.
            /// </summary>
            Clinician = 3,
            
            /// <summary>
            /// The report is filtered by sleep lab.
            /// </summary>
            SleepLab = 4
        }

        /// <summary>
        /// The order the report is to be sorted in.
        /// </summary>
        public enum SortGroup
        {
            /// <summary>
            /// The report is not sorted.
            /// </summary>
            NoSort = 0,

            /// <summary>
            /// The report is sorted by patient name.
            /// </summary>
            PatientName = 1,

            /// <summary>
            /// The report is sorted by patient ID.
            /// </summary>
            PatientID = 2,

            /// <summary>
            /// The report is sorted by total days of therapy.
            /// </summary>
            TotalDaysWithUsage = 3,

            /// <summary>
            /// The report is sorted by average hours of use.
            /// </summary>
            AvgHoursOfUse = 4,

            /// <summary>
            /// The report is sorted by percent compliance.
            /// </summary>
            PercentCompliance = 5
        }
    }
}
