namespace Zentevik.Obtedex.TherapyDataContainers.PSTD.V4
{
    public static class DataModeSourceSpanV4
    {
        /// <summary>
        /// Whether spans follow the last mode of each day or every session.
        /// </summary>
        public enum DataModeSourceSpanTypes
        {
            LastOfDayOnly,
            AllSessions
        }
    }
}
