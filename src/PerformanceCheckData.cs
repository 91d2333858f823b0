using System.Collections.Generic;
using Zentevik.Obtedex.TherapyDataContainers.PerformanceCheck;

namespace Zentevik.Obtedex.ActiveReports.DataContainers {
    public class PerformanceCheckData : InteractionData {

        /// <summary>
        /// Both collections start empty rather than null, so report code can add to or loop over
        /// them straight after construction.
        /// </summary>
        public PerformanceCheckData() {
            PerformanceCheckCodes = new Dictionary<int, PerformanceCheckBase>();
            RawPerformanceCodes = new List<PerformanceCheckCodeRaw>();
        }
        /// <summary>
        /// Fixed type tag that report code can use to tell this container apart from other
        /// interaction data.
        /// </summary>
        public override ReportingDataContainerType ReportingDataContainerType { get { return ReportingDataContainerType.PerformanceCheck; } }

        /// <summary>
        /// Performance check codes, keyed by an int representation of each code.
        /// </summary>
        public Dictionary<int, PerformanceCheckBase> PerformanceCheckCodes { get; set; }
        public string UnitOfPressure { get; set; }
        /// <summary>
        /// List of objects that contain the data of a read performance code from the device.
        /// </summary>
        public List<PerformanceCheckCodeRaw> RawPerformanceCodes { get; set; }
        
    }
}
