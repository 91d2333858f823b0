namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Device RX interaction data.
    /// </summary>
    public class DeviceRxInteraction : InteractionData
    {
        /// <summary>
        /// Gets the type of the reporting data container.
        /// </summary>
        /// <value>
        /// The reporting data container type.
        /// </value>
        public override ReportingDataContainerType ReportingDataContainerType => ReportingDataContainerType.DevicePrescription;

        /// <summary>
        /// Gets or sets the prescription.
        /// </summary>
        /// <value>
        /// The prescription.
        /// </value>
        public Prescription Prescription { get; set; }
    }
}
