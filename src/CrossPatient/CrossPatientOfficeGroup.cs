using System.Collections.Generic;
using Zentevik.Obtedex.ActiveReports.DataContainers.CrossPatient;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.CrossPatient
{
    /// <summary>
    /// A grouping of office and cross patient data.
    /// </summary>
    public class CrossPatientOfficeGroup
    {
        /// <summary>
        /// The cross patient groups contained within the office.
        /// </summary>
        private IList<CrossPatientGroup> crossPatientGroup;

        /// <summary>
        /// The office name.
        /// </summary>
        private string officeName;

        /// <summary>
        /// The office address 1.
        /// </summary>
        private string officeAddress1;

        /// <summary>
        /// The office address 2.
        /// </summary>
        private string officeAddress2;

        /// <summary>
        /// The city for the office.
        /// </summary>
        private string city;

        /// <summary>
        /// The state for the office.
        /// </summary>
        private string state;

        /// <summary>
        /// The zipcode for the office.
        /// </summary>
        private string zipcode;

        /// <summary>
        /// The country for the office.
        /// </summary>
        private string country;

        /// <summary>
        /// No initializer, so this is 0 until set.
        /// </summary>
        private int minimumCompliance;

        /// <summary>
        /// Initializes an instance of the CrossPatientOfficeGroup class.
        /// </summary>
        public CrossPatientOfficeGroup()
        {
            // The list starts empty so a new office can take groups straight away. The setter
            // allows replacing it with any IList, including null.
            this.crossPatientGroup = new List<CrossPatientGroup>();
        }

        /// <summary>
        /// Gets or sets the cross patient groups contained within the office.
        /// </summary>
        public IList<CrossPatientGroup> CrossPatientGroup
        {
            get
            {
                return this.crossPatientGroup;
            }

            set
            {
                this.crossPatientGroup = value;
            }
        }

        /// <summary>
        /// Gets or sets the office name.
        /// </summary>
        public string OfficeName
        {
            get
            {
                return this.officeName;
            }

            set
            {
                this.officeName = value;
            }
        }

        /// <summary>
        /// Gets or sets the office address 1.
        /// </summary>
        public string OfficeAddress1
        {
            get
            {
                return this.officeAddress1;
            }

            set
            {
                this.officeAddress1 = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the office address 2.
        /// </summary>
        public string OfficeAddress2
        {
            get
            {
                return this.officeAddress2;
            }

            set
            {
                this.officeAddress2 = value;
            }
        }

        /// <summary>
        /// Gets or sets the city for the office.
        /// </summary>
        public string City
        {
            get
            {
                return this.city;
            }

            set
            {
                this.city = value;
            }
        }

        /// <summary>
        /// Gets or sets the state for the office.
        /// </summary>
        public string State
        {
            get
            {
                return this.state;
            }

            set
            {
                this.state = value;
            }
        }

        /// <summary>
        /// Gets or sets the zipcode for the office.
        /// </summary>
        public string Zipcode
        {
            get
            {
                return this.zipcode;
            }

            set
            {
                this.zipcode = value;
            }
        }

        /// <summary>
        /// Gets or sets the country for the office.
        /// </summary>
        public string Country
        {
            get
            {
                return this.country;
            }

            set
            {
                this.country = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum compliance for the office.
        /// </summary>
        public int MinimumCompliance
        {
            get
            {
                return this.minimumCompliance;
            }

            set
            {
                this.minimumCompliance = value;
            }
        }
    }
}
