namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing.Common
{
    public static class TherapyModeUtilities
    {
        /// <summary>
        /// True for the modes that give separate IPAP and EPAP pressures.
        /// </summary>
        public static bool IsBiLevelMode(TherapyModes mode)
        {
            return mode == TherapyModes.BiLevel || mode == TherapyModes.AutoTrial || mode == TherapyModes.PLEV || mode == TherapyModes.AutoPLEV;
        }

        public static bool IsAutoCPAPMode(TherapyModes mode)
        {
            return mode == TherapyModes.AutoCPAP;
        }

        /// <summary>
        /// True for the auto-trial mode, and for any mode run with the auto-trial variant.
        /// </summary>
        public static bool IsAutoTrialMode(TherapyModes mode, TherapyModeVariantFlags modeVariant)
        {
            return mode == TherapyModes.AutoTrial || (modeVariant & TherapyModeVariantFlags.AutoTrial) == TherapyModeVariantFlags.AutoTrial;
        }
    }
}
