namespace Zentevik.Obtedex.TherapyDataContainers.PSTD.V6
{
    /// <summary>
    /// A version 6 summarized session; its Information is a SessionInfoV6.
    /// </summary>
    public class SummarizedSessionV6 : SummarizedSession
    {
    }
}
