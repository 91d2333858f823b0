using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Contains the information that drives the display of a variable data report.
    /// May represent anything from a simple sleep session, to a full - blown trends report.
    /// </summary>
    public class ReportTemplate
    {
        private string _templateName;

        public string TemplateName 
        {
            get
            {
                // The stored name is used as a resource key for the localized name; when no
                // resource matches, or no name is stored, the raw name is shown instead.
                return (_templateName == null) ? null : (Properties.Resources.ResourceManager.GetString(_templateName) ?? _templateName);
            }
            set 
            {
                // Keep the key here, not the localized text.
                _templateName = value;
            }
        }

        public List<ReportComponent> ReportComponents { get; set; }
    }
}
