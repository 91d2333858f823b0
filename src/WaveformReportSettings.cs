/*
 * Holds the inputs for a waveform report: device data, the therapy data view, a date range and the
 * patient. Unlike TherapyReportSettings, the pressure unit is a string, not UnitOfPressure, and
 * both dates are non-nullable.
 */
using Zentevik.Obtedex.TherapyDataContainers.PTD;
using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Settings Container for Therapy Data Waveform Reports
    /// </summary>
    public class WaveformReportSettings
    {
        public DeviceInfo DeviceData { get; set; }
        public PatientSummarizedTherapyDataView View { get; set; }
        public DateTime SelectionStartDate { get; set; }
        public DateTime SelectionEndDate { get; set; }
        public string UnitOfPressure { get; set; }
        public bool IsPatientStuckInAutoTrial { get; set; }
        public bool IsOfficeInternational { get; set; }
        public Patient Patient { get; set; }
    }
}
