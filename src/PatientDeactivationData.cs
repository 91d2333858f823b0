/*
 * An interaction record with no fields of its own, typed PatientDeactivation for reporting.
 */
namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    public class PatientDeactivationData : InteractionData
    {
        public override ReportingDataContainerType ReportingDataContainerType => ReportingDataContainerType.PatientDeactivation;
    }
}
