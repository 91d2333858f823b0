namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Object to store mask replacement details attributes
    /// </summary>
    public class MaskReplacementDetailsData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MaskReplacementDetailsData"/> class.
        /// </summary>
        public MaskReplacementDetailsData()
        {
            // Every text field, including the numeric and date ones such as DaysToExpire,
            // MaskReplacementRate, MaskReplacementMonths and LastMaskPrescriptionDate, is a
            // string. Any parsing, number formatting or date formatting happens before the value
            // reaches this object. These assignments only restate the default of null for strings,
            // so the report must cope with null in any of these fields until they are set. Active
            // is not listed here and starts as false. InteractionID is also kept as text. Because
            // every field is nullable text, a missing value and an empty one may look the same on
            // a printed report, depending on how the report binds them. Callers should fill the
            // fields consistently, with null or with empty strings, so that blank lines render the
            // same way across rows.
            DaysToExpire = null;
            LastMaskPrescriptionMaskType = null;
            InteractionID = null;
            LastMaskPrescriptionDate = null;
            MaskReplacementRate = null;
            MaskReplacementMonths = null;
            InsuranceName = null;
            PlanName = null;
            ClinicianName = null;
            Email = null;
            HomePhone = null;
            PostalCode = null;
            State = null;
            City = null;
            Address2 = null;
            Address1 = null;
            LastName = null;
            FirstName = null;
        }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        /// <value>The first name.</value>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        /// <value>The last name.</value>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the address1.
        /// </summary>
        /// <value>The address1.</value>
        public string Address1 { get; set; }

        /// <summary>
        /// Gets or sets the address2.
        /// </summary>
        /// <value>The address2.</value>
        public string Address2 { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>The city.</value>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>The state.</value>
        public string State { get; set; }

        /// <summary>
        /// Gets or sets the postal code.
        /// </summary>
        /// <value>The postal code.</value>
        public string PostalCode { get; set; }

        /// <summary>
        /// Gets or sets the home phone.
        /// </summary>
        /// <value>The home phone.</value>
        public string HomePhone { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>The email.</value>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the name of the clinician.
        /// </summary>
        /// <value>The name of the clinician.</value>
        public string ClinicianName { get; set; }

        /// <summary>
        /// Gets or sets the name of the plan.
        /// </summary>
        /// <value>The name of the plan.</value>
        public string PlanName { get; set; }

        /// <summary>
        /// Gets or sets the name of the insurance.
        /// </summary>
        /// <value>The name of the insurance.</value>
        public string InsuranceName { get; set; }

        /// <summary>
        /// Gets or sets the age of the mask.
        /// </summary>
        /// <value>The age of the mask.</value>
        public string MaskReplacementMonths { get; set; }

        /// <summary>
        /// Gets or sets the mask replacement rate.
        /// </summary>
        /// <value>The mask replacement rate.</value>
        public string MaskReplacementRate { get; set; }

        /// <summary>
        /// Gets or sets the last mask prescription date.
        /// </summary>
        /// <value>The last mask prescription date.</value>
        public string LastMaskPrescriptionDate { get; set; }

        /// <summary>
        /// Gets or sets the interaction identifier.
        /// </summary>
        /// <value>The interaction identifier.</value>
        public string InteractionID { get; set; }

        /// <summary>
        /// Gets or sets the last type of the mask prescription mask.
        /// </summary>
        /// <value>The last type of the mask prescription mask.</value>
        public string LastMaskPrescriptionMaskType { get; set; }

        /// <summary>
        /// Gets or sets the days to expire.
        /// </summary>
        /// <value>The days to expire.</value>
        public string DaysToExpire { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="MaskReplacementDetailsData"/> is active.
        /// </summary>
        /// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
        public bool Active { get; set; }
    }
}
