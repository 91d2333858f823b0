using System;
using Encore.Utilities.DataContainers;
using Encore.Utilities;
using System.Text.RegularExpressions;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Encapsulate data required for Report Generation
    /// </summary>
    public class Patient
    {
        #region PatientDemographics

        /// <summary>
        /// Age of patient at the time Report is generated
        /// </summary>
        public int Age
        {
            // Recomputed on each read against the current local clock, so a report generated on
            // another day can show a different age. A missing birth date yields -1 instead of
            // throwing, so callers must treat negative values as unknown.
            get
            {
                if (BirthDate.HasValue)
                {
                    return (int)Utility.DateDiff(Utility.DatePart.RoundedYear, Utility.GetSafeDateTime(BirthDate), DateTime.Now);
                }
                else
                {
                    return -1;
                }
            }
        }
        /// <summary>
        /// Gets or sets the current mask description.
        /// </summary>
        /// <value>The current mask description.</value>
        public string CurrentMaskDescription { get; set; }

        /// <summary>
        /// Gets or sets the name of the current device.
        /// </summary>
        /// <value>The name of the current device.</value>
        public string CurrentDeviceName { get; set; }

        /// <summary>
        /// Gets or sets the current therapy mode.
        /// </summary>
        /// <value>The current therapy mode.</value>
        public string CurrentTherapyMode { get; set; }

        /// <summary>
        /// Gets or sets the therapy start date.
        /// </summary>
        /// <value>The therapy start date.</value>
        public DateTime? TherapyStartDate { get; set; }

        /// <summary>
        /// Gets or sets the last compliance date.
        /// </summary>
        /// <value>The last compliance date.</value>
        public DateTime? LastComplianceDate { get; set; }

        /// <summary>
        /// Gets or sets the type of the last compliance.
        /// </summary>
        /// <value>The type of the last compliance.</value>
        public string LastComplianceType { get; set; }

        /// <summary>
        /// Gets or sets the current humidifier description.
        /// </summary>
        /// <value>The current humidifier description.</value>
        public string CurrentHumidifierDescription { get; set; }

        /// <summary>
        /// Gets or sets the current humidifier rx date.
        /// </summary>
        /// <value>The current humidifier rx date.</value>
        public DateTime? CurrentHumidifierRxDate { get; set; }

        /// <summary>
        /// Gets or sets the current mask rx date.
        /// </summary>
        /// <value>The current mask rx date.</value>
        public DateTime? CurrentMaskRxDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Patient"/> is active.
        /// </summary>
        /// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
        public bool Active { get; set; }

        /// <summary>
        /// Gets or sets the facility patient ID.
        /// </summary>
        /// <value>The facility patient ID.</value>
        public string FacilityPatientID { get; set; }


        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        /// <value>The first name.</value>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the middle name.
        /// </summary>
        /// <value>The middle name.</value>
        public string MiddleName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        /// <value>The last name.</value>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the birth date.
        /// </summary>
        /// <value>The birth date.</value>
        public DateTime? BirthDate { get; set; }

        /// <summary>
        /// Gets or sets the patient address.
        /// </summary>
        /// <value>The patient address.</value>
        public AddressDC PatientAddress { get; set; }

        /// <summary>
        /// Gets or sets the home phone.
        /// </summary>
        /// <value>The home phone.</value>
        public string HomePhone { get; set; }

        /// <summary>
        /// Gets or sets the work phone.
        /// </summary>
        /// <value>The work phone.</value>
        public string WorkPhone { get; set; }

        /// <summary>
        /// Gets or sets the alternate phone.
        /// </summary>
        /// <value>The alternate phone.</value>
        public string AlternatePhone { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>The email.</value>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the fax.
        /// </summary>
        /// <value>The fax.</value>
        public string Fax { get; set; }

        /// <summary>
        /// Gets or sets the contact preference.
        /// </summary>
        /// <value>The contact preference.</value>
        public string ContactPreference { get; set; }

        /// <summary>
        /// Gets or sets the best contact time.
        /// </summary>
        /// <value>The best contact time.</value>
        public string BestContactTime { get; set; }

        /// <summary>
        /// Gets or sets the patient reference.
        /// </summary>
        /// <value>The patient reference.</value>
        public string PatientReference { get; set; }

        /// <summary>
        /// Gets or sets the start of day hour.
        /// </summary>
        /// <value>The start of day hour.</value>
        public int StartOfDayHour { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is patient stuck in auto IQ trial.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is patient stuck in auto IQ trial; otherwise, <c>false</c>.
        /// </value>
        public bool IsPatientStuckInAutoIQTrial { get; set; }

        // The patient photo should be object of type Image
        public Object PatientPhoto { get; set; }

        /// <summary>
        /// Gets or sets the patient time zone offset.
        /// </summary>
        /// <value>The patient time zone offset.</value>
        public double PatientTimeZoneOffset { get; set; }

        /// <summary>
        /// Gets or sets the ls value.
        /// </summary>
        /// <value>The ls value.</value>
        public int LsValue { get; set; }

        /// <summary>
        /// Plain strings with no validation. Consumers must tolerate null and empty values.
        /// </summary>
        public string Gender { get; set; }

        public string MaritalStatus { get; set; }

        public InsurancePlan PrimaryInsurance { get; set; }

        public InsurancePlan SecondaryInsurance { get; set; }

        /// <summary>
        /// Null means no setup date has been recorded.
        /// </summary>
        public DateTime? SetupDate { get; set; }

        /// <summary>
        /// The PrimaryCarePhysician for the Patient
        /// </summary>
        public Physician PrimaryCarePhysician { get; set; }

        /// <summary>
        /// The ReferringPhysician for the Patient
        /// </summary>
        public Physician ReferringPhysician { get; set; }

        /// <summary>
        /// The SleepDoctor for the Patient
        /// </summary>
        public Physician SleepDoctor { get; set; }

        public string SleepLab { get; set; }

        public string ClinicianFirstName { get; set; }

        public string ClinicianLastName { get; set; }

        public string ClinicianTitle { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [NHS is preferred].
        /// </summary>
        /// <value><c>true</c> if NHS Format Preferred; otherwise, <c>false</c>.</value>
        public bool UseNHSNumber { get; set; }

        /// <summary>
        /// A back reference to the patient's office. It is not set by this class and may be null.
        /// </summary>
        public Office Office { get; set; }

        /// <summary>
        /// Fills placeholders such as "%LastName%, %FirstName%" from the supplied parts; the values
        /// come from the arguments, not from this patient's properties. A null or empty template
        /// gives an empty string.
        /// </summary>
        public string GetFullName(string template, string fName, string lName, string title)
        {
            string name = string.Empty;
            if (!string.IsNullOrEmpty(template))
            {
                name = template;
                // Replace with a null value removes the placeholder, so a missing name simply
                // disappears.
                name = name.Replace("%FirstName%", fName);
                name = name.Replace("%LastName%", lName);
                name = name.Replace("%Title%", title);

                // When either name is missing, every ';' and ',' is stripped, including ones
                // inside the remaining names. This keeps "Smith, " from leaving a dangling
                // separator. The title alone being empty does not trigger it.
                if (string.IsNullOrEmpty(fName) || string.IsNullOrEmpty(lName))
                {
                    // Trim runs only in this branch, so leading and trailing spaces survive when
                    // both names are present.
                    Regex r = new Regex("[;,]");

                    name = r.Replace(name, string.Empty).Trim();
                }
            }
            return name;
        }
        #endregion PatientDemographics
    }
}
