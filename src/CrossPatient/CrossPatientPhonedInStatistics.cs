using Zentevik.Obtedex.ActiveReports.DataContainers;
using Zentevik.Obtedex.TherapyDataContainers.DataParsing;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.CrossPatient
{
    /// <summary>
    /// Represents one row in the Phoned in table.
    /// </summary>
    public class CrossPatientPhonedInStatistics
    {
        /// <summary>
        /// Initializes a new instance of CrossPatientPhonedInStatistics class
        /// </summary>        
        public CrossPatientPhonedInStatistics()
        {
            // This default object exists so IsValid can read checksum fields on an instance made
            // with the parameterless constructor.
            PhonedInComplianceData = new PhonedInComplianceData();
        }

        /// <summary>
        /// Initializes a new instance of CrossPatientPhonedInStatistics class
        /// </summary>
        /// <param name="name">the patient name</param>
        /// <param name="reference">the patient reference</param>
        /// <param name="id">the patient id</param>
        /// <param name="tDays">the number of days patient has been observed</param>
        /// <param name="avgHoursUse">the average hours of use</param>
        /// <param name="pctComp">the percent compliance</param>
        /// <param name="phonedInComplianceData">the phoned in compliance data</param>
        public CrossPatientPhonedInStatistics(string name, string reference, int id, int tDays, double avgHoursUse, double pctComp, PhonedInComplianceData phonedInComplianceData)
        {
            PatientName = name;
            PatientReference = reference;
            PatientId = id;
            // The int day count is stored in a double property. AverageBlowerHours and
            // FacilityPatientID are not set by this constructor and keep their defaults.
            TotalDays = tDays;
            AverageComplianceHours = avgHoursUse;
            PercentCompliant = pctComp;
            PhonedInComplianceData = phonedInComplianceData;
        }

        /// <summary>
        /// Gets or sets the patient name
        /// </summary>
        public string PatientName { get; set; }

        /// <summary>
        /// Gets or sets the patient id
        /// </summary>
        public int PatientId { get; set; }

        /// <summary>
        /// Gets or sets the total number of days patient has been observed.
        /// </summary>
        public double TotalDays { get; set; }

        /// <summary>
        /// Gets or sets the average compliance hours.
        /// </summary>
        public double AverageComplianceHours { get; set; }

        /// <summary>
        /// Gets or sets the average hours of use.
        /// </summary>
        public double AverageBlowerHours { get; set; }

        /// <summary>
        /// Gets or sets the percent this patient was compliant.
        /// </summary>
        public double PercentCompliant { get; set; }

        /// <summary>
        /// Gets or sets the patient reference ID.
        /// </summary>
        public string FacilityPatientID { get; set; }

        /// <summary>
        /// Gets or sets the patient reference ID.
        /// </summary>
        public string PatientReference { get; set; }

       /// <summary>
        /// Gets or sets the PhonedInComplianceData
        /// </summary>
        public PhonedInComplianceData PhonedInComplianceData { get; set; }

       /// <summary>
       /// Gets a value indicating whether the current instance has a valid checksum.
       /// </summary>
       /// <value>A value indicating whether the current instance has a valid checksum.</value>
        public bool IsValid
        {
            get
            {
                // The result is true only when the stored checksum equals one recomputed from
                // therapy hours, blower hours and the count of sessions of 4 hours or more.
                // Changing any of these three fields without updating Checksum makes the row read
                // as invalid.
                return PhonedInComplianceData.Checksum == Encore.Utilities.Checksum.GetChecksum(PhonedInComplianceData.TotalTherapyHours, PhonedInComplianceData.TotalBlowerHours, PhonedInComplianceData.TotalSessions4Hours); 
            }
        }
    }
}
