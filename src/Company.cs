using Zentevik.Obtedex.TherapyDataContainers.DataParsing;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Container for storing company info.
    /// </summary>
    public class Company
    {  
        /// <summary>
        /// Gets or sets the company name.
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>Gets or sets the Logo</summary>
        public object CompanyLogo { get; set; }
    }
}
