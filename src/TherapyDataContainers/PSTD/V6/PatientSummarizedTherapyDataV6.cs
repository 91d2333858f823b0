namespace Zentevik.Obtedex.TherapyDataContainers.PSTD.V6
{
    /// <summary>
    /// Version 6 of the summarized therapy data: its sessions are SummarizedSessionV6 and its days
    /// SummarizedDayV6.
    /// </summary>
    public class PatientSummarizedTherapyDataV6 : V4.PatientSummarizedTherapyDataV4
    {
    }
}
