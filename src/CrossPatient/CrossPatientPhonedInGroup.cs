using System.Collections.Generic;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.CrossPatient
{
    /// <summary>
    /// Represents one row in the Phoned in table.
    /// </summary>
    public class CrossPatientPhonedInGroup
    {
        /// <summary>
        /// Initializes new instance of CrossPatientPhonedInGroup
        /// </summary>
        public CrossPatientPhonedInGroup()
        {
            // The inner lists are keyed by an int. Callers must create a list for a key before
            // adding to it, because the dictionary starts empty.
            PatientStatistics = new Dictionary<int, List<CrossPatientPhonedInStatistics>>();
        }

        /// <summary>
        /// Gets or sets the group title
        /// </summary>
        public string GroupTitle { get; set; }

        /// <summary>
        /// Gets or sets GroupTitleValue
        /// </summary>
        public string GroupTitleValue { get; set; }

        /// <summary>
        /// Gets or sets List of patients
        /// </summary>
        public Dictionary<int, List<CrossPatientPhonedInStatistics>> PatientStatistics { get; set; }
    }
}
