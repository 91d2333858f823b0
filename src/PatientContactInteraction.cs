/*
 * An interaction record typed PatientContact that carries three free-text fields: notes plus
 * reason and type descriptions, each null until set.
 */
namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    public class PatientContactInteraction : InteractionData
    {
        public override ReportingDataContainerType ReportingDataContainerType => ReportingDataContainerType.PatientContact;
        public string Notes { get; set; }
        public string ReasonDescription { get; set; }
        public string TypeDescription { get; set; }
    }
}
