using System;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// The therapy mode a device ran in.
    /// </summary>
    public enum TherapyModes
    {
        Unknown,
        CPAP,
        AutoCPAP,
        BiLevel,
        AutoTrial,
        PLEV,
        AutoPLEV
    }

    /// <summary>
    /// Where a device's data came from. 0xff marks data with no known source.
    /// </summary>
    public enum DeviceDataSource : byte
    {
        Vent,
        Classic,
        ClassicPlus,
        Super
    }

    /// <summary>
    /// Variants a therapy mode may run with.
    /// </summary>
    [Flags]
    public enum TherapyModeVariantFlags
    {
        None = 0,
        AutoTrial = 1
    }
}
