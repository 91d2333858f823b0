using System;

namespace Zentevik.Obtedex.TherapyDataContainers.PSTD
{
    /// <summary>
    /// One summarized therapy day, with the mode and source the device was last in that day.
    /// </summary>
    public class SummarizedDay
    {
        public DateTime Day { get; set; }
        public TimeSpan SleepZoneOffset { get; set; }
        /// <summary>
        /// In hours.
        /// </summary>
        public double TimeZoneOffset { get; set; }
        public DeviceDataSource LastOfDayDeviceDataSource { get; set; }
        public TherapyModes LastOfDayTherapyMode { get; set; }
        public TherapyModeVariantFlags LastOfDayModeVariant { get; set; }
    }
}
