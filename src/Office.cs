using Encore.Utilities.DataContainers;
using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Encapsulates Office data for use in Reports
    /// </summary>
    public class Office
    {
        /// <summary>
        /// Gets or sets the time zone offset from UTC.
        /// </summary>
        /// <value>The time zone offset.</value>
        public double TimeZoneOffset { get; set; }

        /// <summary>
        /// Every reference here can be null when the office detail is unknown.
        /// </summary>
        public string FacilityName { get; set; }

        // For FacilityLogo, object should be of type Image
        public Object FacilityLogo { get; set; }

        public AddressDC OfficeAddress { get; set; }

        /// <summary>
        /// A per-office copy of the flag also found in the report settings and parameters. The two
        /// are not synchronized here.
        /// </summary>
        public bool IsOfficeInternational { get; set; }
    }
}
