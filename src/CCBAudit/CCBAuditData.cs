using System.Collections.Generic;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.CCBAudit
{
    /// <summary>
    /// Describes the base CCB Audit information.
    /// </summary>
    public class CCBAuditData
    {
        /// <summary>
        /// Gets or sets CCB Number
        /// </summary>
        public string CCBNumber { get; set; }

        /// <summary>
        /// Gets or sets EA Instance
        /// </summary>
        public string EAInstance { get; set; }
        
        /// <summary>
        /// Gets or sets Device Translations
        /// </summary>
        public Dictionary<string, string> DeviceTranslations { get; set; }

        /// <summary>
        /// Gets or sets device approval list
        /// </summary>
        public List<DeviceApprovalAuditEntryData> DeviceApprovals { get; set; }

        /// <summary>
        /// Initializes a new instance of CCBAuditData class
        /// </summary>
        public CCBAuditData()
        {
            // Both collections start empty rather than null, so callers can add translations and
            // approval entries without a null check.
            DeviceTranslations = new Dictionary<string, string>();
            DeviceApprovals = new List<DeviceApprovalAuditEntryData>();
        }
    }
}
