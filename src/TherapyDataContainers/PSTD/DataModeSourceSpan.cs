using System;

namespace Zentevik.Obtedex.TherapyDataContainers.PSTD
{
    /// <summary>
    /// A stretch of time over which the data source, therapy mode and mode variant stayed the
    /// same. EndDate is moved on while the stretch goes on.
    /// </summary>
    public class DataModeSourceSpan
    {
        public DataModeSourceSpan(DeviceDataSource deviceDataSource, TherapyModes therapyMode, DateTime startDate, DateTime endDate)
            : this(deviceDataSource, therapyMode, startDate, endDate, TherapyModeVariantFlags.None)
        {
        }

        public DataModeSourceSpan(DeviceDataSource deviceDataSource, TherapyModes therapyMode, DateTime startDate, DateTime endDate, TherapyModeVariantFlags modeVariant)
        {
            DeviceDataSource = deviceDataSource;
            TherapyMode = therapyMode;
            StartDate = startDate;
            EndDate = endDate;
            ModeVariant = modeVariant;
        }

        public DeviceDataSource DeviceDataSource { get; private set; }
        public TherapyModes TherapyMode { get; private set; }
        public TherapyModeVariantFlags ModeVariant { get; private set; }
        public DateTime StartDate { get; private set; }
        public DateTime EndDate { get; set; }
    }
}
