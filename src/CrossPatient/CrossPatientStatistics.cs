using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.CrossPatient
{
    /// <summary>
    /// Container for cross patient statistics.
    /// </summary>
    public class CrossPatientStatistics
    {
        /// <summary>
        /// The patient name.
        /// </summary>
        private string patientName;

        /// <summary>
        /// The patient ID.
        /// </summary>
        private string patientId;

        /// <summary>
        /// The patient ID used to reference the patient.
        /// </summary>
        private string patientReference;

        /// <summary>
        /// The total number of days of usage.
        /// </summary>
        private double totalDays;

        /// <summary>
        /// The average hours counted as having use.
        /// </summary>
        private double averageHoursOfUse;

        /// <summary>
        /// The percent this patient is compliant.
        /// </summary>
        private double percentCompliant;

        /// <summary>
        /// The patient setup date.
        /// </summary>
        private DateTime patientSetupDate;

        /// <summary>
        /// The Rx issued date.
        /// </summary>
        private DateTime? rxIssuedDate;

        /// <summary>
        /// Initializes an instance of the CrossPatientStatistic.
        /// </summary>
        /// <param name="name">Patient Name.</param>
        /// <param name="id">Patient ID.</param>
        /// <param name="reference">Patient reference.</param>
        /// <param name="tDays">Total number of days with usage.</param>
        /// <param name="avgHoursUse">Average hours of use.</param>
        /// <param name="pctComp">Percentage of complianc</param>
        /// <param name="setupDate">The patient setup date.</param>
        public CrossPatientStatistics(string name, string id, string reference, int tDays, double avgHoursUse, double pctComp, DateTime setupDate, DateTime? rxDate)
        {
            // Patient ID is a string here, unlike the int PatientId in
            // CrossPatientPhonedInStatistics.
            this.patientName = name;
            this.patientId = id;
            this.patientReference = reference;
            // The int day count is widened to double to match the property type.
            this.totalDays = tDays;
            this.averageHoursOfUse = avgHoursUse;
            this.percentCompliant = pctComp;
            this.patientSetupDate = setupDate;
            // A null Rx date is kept as null, meaning no date is held. The setup date is not
            // nullable.
            this.rxIssuedDate = rxDate;
        }

        /// <summary>
        ///  Gets or sets the patient name.
        /// </summary>
        public string PatientName
        {
            get
            {
                return this.patientName;
            }

            set
            {
                this.patientName = value;
            }
        }

        /// <summary>
        /// Gets or sets the patient ID.
        /// </summary>
        public string PatientId
        {
            get
            {
                return this.patientId;
            }

            set
            {
                this.patientId = value;
            }
        }

        /// <summary>
        /// Gets or sets the patient reference ID.
        /// </summary>
        public string PatientReference
        {
            get
            {
                return this.patientReference;
            }

            set
            {
                this.patientReference = value;
            }
        }

        /// <summary>
        /// Gets or sets the total number of days patient has been observed.
        /// </summary>
        public double TotalDays
        {
            get
            {
                return this.totalDays;
            }

            set
            {
                this.totalDays = value;
            }
        }

        /// <summary>
        /// Gets or sets the average hours of use.
        /// </summary>
        public double AverageHoursOfUse
        {
            get
            {
                return this.averageHoursOfUse;
            }

            set
            {
                this.averageHoursOfUse = value;
            }
        }

        /// <summary>
        /// Gets or sets the percent this patient was compliant.
        /// </summary>
        public double PercentCompliant
        {
            get
            {
                return this.percentCompliant;
            }

            set
            {
                this.percentCompliant = value;
            }
        }

        /// <summary>
        /// Gets or sets the patient setup date.
        /// </summary>
        public DateTime PatientSetupDate
        {
            get
            {
                return this.patientSetupDate;
            }

            set
            {
                this.patientSetupDate = value;
            }
        }

        /// <summary>
        /// Gets or sets the Rx issued date.
        /// </summary>
        public DateTime? RxIssuedDate
        {
            get
            {
                return this.rxIssuedDate;
            }

            set
            {
                this.rxIssuedDate = value;
            }
        }
    }
}
