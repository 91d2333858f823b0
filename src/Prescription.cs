/*
 * Holds prescription details for a report: the prescribed device, mode and comfort text, a list of
 * device settings, and humidifier settings keyed by string.
 */
using System.Collections.Generic;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Encapsulate Prescription data for use in Reports
    /// </summary>
    public class Prescription
    {
        public string PrescriptionCreatedBy { get; set; }
        public DeviceInfo PrescribedDevice { get; set; }
        public string CircuitType { get; set; }
        public string PrescriptionType { get; set; }
        public string RxState { get; set; }
        public string PrimaryMode { get; set; }
        public string PrimaryComfort { get; set; }
        public bool DisplayModelNumber { get; set; }
        /// <summary>
        /// Neither collection has an initializer, so both stay null until a caller assigns them.
        /// </summary>
        public List<DeviceSetting> DeviceSettings { get; set; }

        // Humidifier Settings
        public Dictionary<string, DeviceSetting> HumidificationSettings { get; set; }

    }
}
