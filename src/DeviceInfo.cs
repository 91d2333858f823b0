namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// This class contains information about Zentevik device. 
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// Gets or sets mode of device.
        /// </summary>
        /// <value>
        /// Mode of device.
        /// </value>
        public string DeviceMode { get; set; }

        /// <summary>
        /// Gets or sets name of device.
        /// </summary>
        /// <value>
        /// Name of device.
        /// </value>
        public string DeviceName { get; set; }

        /// <summary>
        /// Gets or sets model of device.
        /// </summary>
        /// <value>
        /// Model of device.
        /// </value>
        public string DeviceModel { get; set; }

        /// <summary>
        /// Gets or sets serial number of device.
        /// </summary>
        /// <value>
        /// Serial number of device.
        /// </value>
        public string DeviceSerialNumber { get; set; }

        /// <summary>
        /// Gets or sets firmware version of device.
        /// </summary>
        /// <value>
        /// Firmware version of device.
        /// </value>
        public string DeviceFirmwareVersion { get; set; }

        /// <summary>
        /// Gets or sets the name of the device definition.
        /// </summary>
        /// <value>
        /// The name of the device definition.
        /// </value>
        public string DefinitionName { get; set; }
    }
}
