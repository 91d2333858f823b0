using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Represents an HL7 transaction (order) for provider dashboard to consume.
    /// </summary>
    public class HL7OrderData : InteractionData
    {
        /// <summary>
        /// Gets the type of the reporting data container.
        /// </summary>
        /// <value>
        /// The reporting data container type.
        /// </value>
        public override ReportingDataContainerType ReportingDataContainerType => ReportingDataContainerType.HL7Order;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="HL7OrderData" /> is active.
        /// </summary>
        /// <value>
        ///   <c>true</c> if active; otherwise, <c>false</c>.
        /// </value>
        public bool Active { get; set; }

        /// <summary>
        /// Gets or sets the therapy mode.
        /// </summary>
        /// <value>
        /// The therapy mode.
        /// </value>
        public Zentevik.Obtedex.TherapyDataContainers.TherapyModes TherapyMode { get; set; }

        /// <summary>
        /// Gets or sets the name of the device.
        /// </summary>
        /// <value>
        /// The name of the device.
        /// </value>
        public string DeviceName { get; set; }

        /// <summary>
        /// Gets or sets the effective time, which is the time the values contained within
        /// this transaction are to take effect.
        /// </summary>
        /// <value>
        /// The effective time.
        /// </value>
        public DateTime EffectiveTime { get; set; }

        /// <summary>
        /// Gets or sets the time this transaction was submitted.
        /// </summary>
        /// <value>
        /// The time this transaction was submitted.
        /// </value>
        public DateTime TransactionTime { get; set; }

        /// <summary>
        /// Location, OrderNumber, PatientClass and UnitModeGroupID are carried as received. They
        /// are not validated here, and the strings default to null.
        /// </summary>
        public string Location { get; set; }

        public string OrderNumber { get; set; }

        public string PatientClass { get; set; }

        /// <summary>
        /// UnitModeGroupID defaults to 0 when it is not set.
        /// </summary>
        public int UnitModeGroupID { get; set; }
    }
}
