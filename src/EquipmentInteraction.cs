using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// The base class for equipment interaction..
    /// </summary>
    public class EquipmentInteraction : InteractionData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EquipmentInteraction" /> class.
        /// </summary>
        /// <param name="equipmentType">Type of the equipment</param>
        public EquipmentInteraction(EquipmentType equipmentType)
        {
            // The equipment type is fixed at construction and has a private setter, so it stays
            // the same for the life of the interaction. Every equipment interaction reports the
            // EquipmentPrescription container type whatever its EquipmentType, so readers that
            // need to tell masks from humidifiers or devices must check EquipmentType as well.
            this.EquipmentType = equipmentType;
        }

        /// <summary>
        /// Gets the type of the reporting data container.
        /// </summary>
        /// <value>
        /// The reporting data container type.
        /// </value>
        public override ReportingDataContainerType ReportingDataContainerType => ReportingDataContainerType.EquipmentPrescription;

        /// <summary>
        /// Gets the type of the equipment updated.
        /// </summary>
        /// <value>
        /// The type of the equipment updated.
        /// </value>
        public EquipmentType EquipmentType { get; private set; }

        /// <summary>
        /// Gets or sets the expiration date.
        /// </summary>
        /// <value>
        /// The expiration date.
        /// </value>
        public DateTime ExpirationDate { get; set; }

        /// <summary>
        /// Gets or sets the comments.
        /// </summary>
        /// <value>
        /// The comments.
        /// </value>
        public string Comments { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>
        /// The serial number.
        /// </value>
        public string SerialNumber { get; set; }
    }
}
