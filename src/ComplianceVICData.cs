using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Contains data for VIC Compliance report.
    /// </summary>
    public class ComplianceVICData : InteractionData
    {
        /// <summary>
        /// Gets the type of this report data container.
        /// </summary>
        public override ReportingDataContainerType ReportingDataContainerType
        {
            // This returns the 30-day VIC type, distinct from ComplianceVIC90 on the 90-day
            // container.
            get { return ReportingDataContainerType.ComplianceVIC; }
        }

        /// <summary>
        /// Gets or sets the VIC checkcode.
        /// </summary>        
        public string Checkcode { get; set; }

        /// <summary>
        /// Gets or sets the number of days with at least more than 4 hours of use.
        /// </summary>        
        public int DaysMoreThan4Hours { get; set; }

        /// <summary>
        /// Gets or sets the user who provided the VIC.
        /// </summary>
        public string ProvidedBy { get; set; }

        /// <summary>
        /// Gets or sets the user who recorded the VIC.
        /// </summary>
        public string RecordedBy { get; set; }

        /// <summary>
        /// Gets or sets the device start date.
        /// </summary>
        public DateTime StartDateFromDevice { get; set; }
    }
}
