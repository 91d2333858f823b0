using System.Collections.Generic;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.CrossPatient
{
    /// <summary>
    /// One record in the phone in report
    /// </summary>
    public class CrossPatientPhonedInOfficeGroup
    {
        /// <summary>
        /// Initializes a new instance of CrossPatientPhonedInOfficeGroup
        /// </summary>
        public CrossPatientPhonedInOfficeGroup()
        {
            // This is keyed by string and starts empty. Adding the same key twice with Add throws,
            // so use the indexer to replace an entry.
            this.CrossPatientPhonedInGroup = new Dictionary<string, CrossPatientPhonedInGroup>();
        }

        /// <summary>
        /// Gets or sets the Phone in groups
        /// </summary>
        public Dictionary<string, CrossPatientPhonedInGroup> CrossPatientPhonedInGroup { get; set; }

        /// <summary>
        /// Gets or sets the office name.
        /// </summary>
        public string OfficeName { get; set; }

        /// <summary>
        /// Gets or sets the office address 1.
        /// </summary>
        public string OfficeAddress1 { get; set; }

        /// <summary>
        /// Gets or sets the office address 2.
        /// </summary>
        public string OfficeAddress2 { get; set; }

        /// <summary>
        /// Gets or sets the city for the office.
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the state for the office.
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// Gets or sets the zipcode for the office.
        /// </summary>
        public string Zipcode { get; set; }

        /// <summary>
        /// Gets or sets the country for the office.
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// Gets or sets the minimum compliance for the office.
        /// </summary>
        public int MinimumCompliance { get; set; }
    }
}
