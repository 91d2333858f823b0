/*
 * An interaction record typed PatientMessagesCleared whose only added field is DeliveryMedium,
 * left at its type's default until set.
 */
namespace Zentevik.Obtedex.ActiveReports.DataContainers.PatientMessages
{
    /// <summary>
    /// Patient message has been cleared
    /// </summary>
    public class PatientMessagesClearedData : InteractionData
    {
        public override ReportingDataContainerType ReportingDataContainerType => ReportingDataContainerType.PatientMessagesCleared;
        public DeliveryMedium DeliveryMedium { get; set; }
    }
}
