/*
 * Holds two boolean report settings, both false until set.
 */
namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    public class OtherReportSettings
    {
        public bool ShowInsurerInfo { get; set; }
        public bool ShowPCPInfo { get; set; }
    }
}
