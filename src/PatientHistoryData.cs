/*
 * Bundles a patient, its interaction records and two report settings objects; each property stays
 * null until assigned.
 */
using System.Collections.Generic;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    public class PatientHistoryData
    {
        public Patient Patient { get; set; }
        public List<InteractionData> ReportDataContainers { get; set; }
        public TherapyReportSettings TherapyReportSettings { get; set; }
        public OtherReportSettings OtherReportSettings { get; set; }
    }
}
