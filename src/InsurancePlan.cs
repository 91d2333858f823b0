using Encore.Utilities.DataContainers;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    public class InsurancePlan
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InsurancePlan"/> class.
        /// </summary>
        /// <param name="insuranceProviderName">Name of the insurance provider.</param>
        /// <param name="planName">Name of the plan.</param>
        public InsurancePlan(string insuranceProviderName, string planName = "")
        {
            ProviderName = insuranceProviderName;
            PlanName = planName;
            // Address and ContactMethods start as empty objects rather than null, so report
            // bindings can read their members without a null check.
            Address = new AddressDC();
            ContactMethods = new ContactMethodsData();
        }

        /// <summary>
        /// The parameterless form gives an empty provider name and an empty plan name.
        /// </summary>
        public InsurancePlan()
            : this(string.Empty, "")
        {
        }

        /// <summary>
        /// Name of the insurance provider e.g. "Humana", "Tricare", "Blue Cross Blue Shield", etc.
        /// </summary>
        public string ProviderName { get; set; }
        public string PlanName { get; set; }
        public string ContactName { get; set; }
        public AddressDC Address { get; set; }
        public ContactMethodsData ContactMethods { get; set; }
        /// <summary>
        /// PolicyId, GroupId, HolderName and RelationshipToHolder default to null when they are not
        /// set.
        /// </summary>
        public string PolicyId { get; set; }
        public string GroupId { get; set; }
        public string HolderName { get; set; }
        public string RelationshipToHolder { get; set; }
    }
}
