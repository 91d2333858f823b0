using System;
using System.Collections.Generic;

namespace Zentevik.Obtedex.TherapyDataContainers.PSTD.V4
{
    /// <summary>
    /// Summarized therapy data holding its sessions keyed by start time and its days keyed by day.
    /// </summary>
    public class PatientSummarizedTherapyDataV4 : PatientSummarizedTherapyData
    {
        public SortedList<DateTime, SummarizedSession> SummarizedSessions { get; set; } = new SortedList<DateTime, SummarizedSession>();
        public SortedList<DateTime, SummarizedDay> SummarizedDays { get; set; } = new SortedList<DateTime, SummarizedDay>();
        public DateTime SummaryStartSession { get; set; }
        public DateTime SummaryEndSession { get; set; }
    }
}
