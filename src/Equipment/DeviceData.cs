using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.Equipment
{
    public class DeviceData : EquipmentData, IEquatable<DeviceData>
    {
        public DeviceData() : base(EquipmentType.Device)
        {
        }

        #region Properties
        /// <summary>
        /// This Type hides the inherited EquipmentType Type, so code holding an EquipmentData
        /// reference still sees EquipmentType.Device. Description is hidden the same way.
        /// </summary>
        public string Type { get; set; }

        /// <summary>  
        /// Gets or sets the description of the device  
        /// </summary>  
        public String Description { get; set; }

        /// <summary>  
        /// Gets or sets the firmware version of the device (if it is a Zentevik device).
        /// </summary>  
        public String DeviceFirmwareVersion { get; set; }

        public String SerialNumber { get; set; }

        public string Model { get; set; }

        #endregion Properties

        #region Interface implementations

        #region IEquatable<T> Members

        /// <summary>
        /// The base check reads the inherited Description, while the second comparison uses the
        /// hiding Description. The two can hold different values.
        /// </summary>
        public bool Equals(DeviceData other)
        {
            if (!base.Equals(other))
            {
                return false;
            }

            return Type == other.Type && Description == other.Description && Model == other.Model;
        }

        #endregion

        #endregion
    }
}
