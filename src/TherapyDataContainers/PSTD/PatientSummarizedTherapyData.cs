using System;

namespace Zentevik.Obtedex.TherapyDataContainers.PSTD
{
    /// <summary>
    /// A patient's summarized therapy data (PSTD). The versions derived from it hold the days and
    /// sessions.
    /// </summary>
    public class PatientSummarizedTherapyData
    {
        public DateTime SummaryStartDay { get; set; }
        public DateTime SummaryEndDay { get; set; }
    }
}
