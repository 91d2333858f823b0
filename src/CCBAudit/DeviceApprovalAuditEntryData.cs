using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.CCBAudit
{
    /// <summary>
    /// Describes a device approval.
    /// </summary>
    public class DeviceApprovalAuditEntryData
    {
        /// <summary>
        /// Gets or sets Country Id
        /// </summary>
        public int CountryId { get; set; }

        /// <summary>
        /// Gets or sets device description
        /// </summary>
        public string DeviceDescription { get; set; }

        /// <summary>
        /// Gets or sets the previous enabled state
        /// </summary>
        public bool PreviousEnabledState { get; set; }
        
        /// <summary>
        /// Gets or sets the current enable state
        /// </summary>
        public bool CurrentEnabledState { get; set; }
        
        /// <summary>
        /// Gets or sets the previous Rx To Card state
        /// </summary>
        public bool PreviousRxToCardState { get; set; }
        
        /// <summary>
        /// Gets or sets the current Rx To Card state
        /// </summary>
        public bool CurrentRxToCardState { get; set; }
        
        /// <summary>
        /// Gets or sets the previous Rx Remotely state
        /// </summary>
        public bool PreviousRxRemotelyState { get; set; }

        /// <summary>
        /// Gets or sets the current Rx Remotely state
        /// </summary>
        public bool CurrentRxRemotelyState { get; set; }

        /// <summary>
        /// Gets or sets the date created
        /// </summary>
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// Gets or sets the user name
        /// </summary>
        public string Username { get; set; }
        
        /// <summary>
        /// Gets or sets the country name
        /// </summary>
        public string CountryName { get; set; }
    }
}
