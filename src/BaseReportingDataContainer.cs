namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Abstract base class for all reporting data containers.
    /// </summary>
    public abstract class BaseReportingDataContainer
    {
        /// <summary>
        /// Initializes a new instance of BaseReportingDataContainer class.
        /// </summary>
        protected BaseReportingDataContainer()
        {
        }

        /// <summary>
        /// Gets the reporting data container type.
        /// </summary>
        public abstract ReportingDataContainerType ReportingDataContainerType { get; }
    }
}
