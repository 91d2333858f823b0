using System.Collections.Generic;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Object containing all Mask Replacement Data
    /// </summary>
    public class MaskReplacementData
    {
        /// <summary>
        /// Gets or sets the details.
        /// </summary>
        /// <value>The details.</value>
        public IList<MaskReplacementDetailsData> Details { get; set; }
    }
}
