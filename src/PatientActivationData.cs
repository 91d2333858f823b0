/*
 * An interaction record that adds no fields of its own and reports its container type as
 * PatientActivation.
 */
namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    public class PatientActivationData : InteractionData
    {
        public override ReportingDataContainerType ReportingDataContainerType => ReportingDataContainerType.PatientActivation;
    }
}
