/*
 * Holds a compliance type and a date range given by StartDate and EndDate, both set by callers.
 */
using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    public class PatientEnteredComplianceData
    {
        public PatientEnteredComplianceType ComplianceType { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
