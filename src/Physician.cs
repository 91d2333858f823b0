/*
 * Carries a physician's name, title, specialty, practice, hospital affiliation, identifier,
 * address and contact details as a serializable container.
 */
using System;
using Encore.Utilities.DataContainers;

namespace Zentevik.Obtedex.ActiveReports.DataContainers {
    [Serializable]
    public class Physician {
        /// <summary>
        /// Creates the address and contact-method objects up front, so they are non-null after
        /// construction; their setters can still replace them, including with null.
        /// </summary>
        public Physician() {
            Address = new AddressDC();
            ContactMethods = new ContactMethodsData();
        }
        #region Properties
        public string PhysicianSpecialityDesc { get; set; }
        public string GroupPractice { get; set; }
        public AddressDC Address { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Title { get; set; }
        public ContactMethodsData ContactMethods { get; set; }
        public string HospitalAffiliation { get; set; }
        public string UniquePhysicianId { get; set; }
        #endregion Properties
    }
}
