/*
 * Defines the enumerations that the report data containers use to tag contact methods, container
 * kinds, therapy data kinds, statistic groups, device report logic, display units and status
 * results. Some enums give explicit numbers. The rest number their members from zero in
 * declaration order, so inserting a member in the middle shifts every value after it.
 * TherapyDataTypes is a bit-flag set, and enums marked with LocalizedEnumConverter get their
 * conversions through that converter. StatisticType feeds SummaryStatistic<T>, which uses each
 * member's name as the statistic name and as part of a resource key.
 */
using System;
using System.ComponentModel;
using Infralution.Localization;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// No explicit values, so Phone is 0 and Url is 5. Reordering the members changes the number
    /// behind each name.
    /// </summary>
    public enum ContactMethodType
    {
        Phone,
        Email,
        Fax,
        AlternatePhone,
        WorkPhone,
        Url
    }
    /// <summary>
    /// Members are numbered 1 to 17 explicitly, so their order in the source does not affect their
    /// values. default(ReportingDataContainerType) is 0, which matches no member, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    public enum ReportingDataContainerType
    {
        DevicePrescription = 1,
        EquipmentPrescription = 2,
        PatientActivation = 3,
        PatientDeactivation = 4,
        PatientContact = 5,
        CustomQuestionnaire = 6,
        ESSQuestionnaire = 7,
        FOSQuestionnaire = 8,
        ShortFOSQuestionnaire = 9,
        FollowUpQuestionnaire = 10,
        HL7Order = 11,
        PhonedInCompliance = 12, //PhoneInComplianceData
        ComplianceVIC = 13, //ComplianceVICData
        ComplianceVIC90 = 14, //ComplianceVIC90Data
        PerformanceCheck = 15, //PerformanceCheckData
        PatientMessages = 16,
        PatientMessagesCleared = 17,
    }

    /// <summary>
    /// Each member after None is a distinct power of two, so values combine with bitwise OR: Super
    /// | CPAP is 4 + 16 = 20, and (value &amp; CPAP) != 0 tests one bit. Because None is 0,
    /// HasFlag(None) is true for every value, so test for no data with value == None. A new member
    /// needs the next unused bit, 256.
    /// </summary>
    [Flags]
    public enum TherapyDataTypes
    {
        None = 0, //No Historical Data
        Classic = 1, // XPAPSimple series devices
        ClassicPlus = 2, //X Series 1296X Therapy Data
        Super = 4,  //XPAPSuper & Q Series
        Vent = 8,
        CPAP = 16,
        BiLevel = 32,
        AutoCPAP = 64,
        AutoBiLevel = 128
    }

    /// <summary>
    /// Numbered 0, 1 and 2, while the matching ReportingDataContainerType members are 12, 13 and
    /// 14. A plain cast between the two enums does not land on the matching member, and
    /// PhoneInCompliance is spelled differently from PhonedInCompliance, so parsing by name does
    /// not match either.
    /// </summary>
    public enum PatientEnteredComplianceType
    {
        PhoneInCompliance,  //PhoneInComplianceData.Create(PhonedInCompliance)
        ComplianceVIC,  //ComplianceVICData.Create(ComplianceVIC)
        ComplianceVIC90 //ComplianceVIC90Data.Create(ComplianceVIC90)     
    }

    /// <summary>
    /// Invalid is 0, so a CustomQuestionType field that was never assigned reads as Invalid rather
    /// than as a real question type.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum CustomQuestionType
    {
        Invalid = 0,
        Boolean = 1,
        Text = 2,
        Numeric = 3,
        Date = 4,
    }

    /// <summary>
    /// Unknown is 0, so an unset DeliveryMedium reads as Unknown.
    /// </summary>
    public enum DeliveryMedium
    {
        Unknown = 0,
        Modem = 1,
        SDCard = 2
    }

    /// <summary>
    /// Values start at 1, so an unset EquipmentType is 0, which matches no member.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum EquipmentType
    {
        Mask = 1,
        Humidifier = 2,
        Accessory = 3,
        Other = 4,
        Modem = 5,
        Device = 6,
    }

    public enum SessionType
    {
        Blower,
        Therapy
    }

    /// <summary>
    /// Both is first and therefore 0, so an unset hint means Both.
    /// </summary>
    public enum DateAdjustmentHint
    {
        Both,
        TimeZone,
        StartofDay
    }

    /// <summary>
    /// Not a flags enum: Read is 0, Write 1 and Copy 2. Write | Copy gives 3, which is no member.
    /// </summary>
    public enum TemplateAccess
    {
        Read,
        Write,
        Copy
    }

    /// <summary>
    /// System is 0 and is the default value.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ReportTemplateType
    {
        System,
        Company,
        Office,
        User
    }

    /// <summary>
    /// Numbered from GeneralCompliance = 0 in declaration order. Add new groups at the end to keep
    /// existing numbers unchanged.
    /// </summary>
    public enum StatisticGroup
    {
        GeneralCompliance,
        Simple,
        SimpleAutoCPAP,
        Super,
        SuperAutoCPAP,
        SuperCPAP,
        SuperBiLevel,
        SuperAutoBiLevel,
        BiPAPautoSV,     // Device IC = 5
        BiPAPautoSVAdvanced,    // Device IC = 6
        BiPAPautoSV4,     // Device IC = 7
        Harmony,     // Vent
        Synchrony,     // Vent
        SynchronyPlus, // Vent
        QSeriesSuper,  // Patient IC 34 
        QSeriesCPAP,
        QSeriesBiLevel,
        QSeriesAutoBiLevel,
        QSeriesAutoCPAP,
        QSeriesAutoTrial,
        QSeriesCPAPCheck,
        Merlin,        //Vent
        OmniLabAutoBiLevel,
        OmniLabAutoCPAP,
        OmniLabASV,
        OmniLabCPAP,
        OmniLabBiLevel,
        NirvanaSuper, //McKinley, Torch, Santiago
        TorchAutoCPAP,//Torch
        EncoreConnectPAP, // Nirvana
        NirvanaCPAP,
        NirvanaBiLevel,
        NirvanaAutoBiLevel,
        NirvanaAutoCPAP,
        NirvanaAutoTrial,
        NirvanaCPAPCheck
    }

    /// <summary>
    /// Names parallel StatisticGroup, but the order differs, so the numbers do not line up. For
    /// example, BiPAPautoSV is 8 in StatisticGroup and 1 here, so convert between the two by name
    /// or mapping, not by cast. None is 0 and is the default.
    /// </summary>
    [Serializable]
    public enum DeviceReportLogic
    {
        None,
        BiPAPautoSV,     // Device IC = 5
        BiPapAutoSVAdvanced,    // Device IC = 6
        BiPapAutoSV4,     // Device IC = 7
        QSeries_Base,  // Patient IC 34 
        Vent_Base,        //Vent
        XPAPSimple_AutoCPAP,
        XPAPSuper_Base,
        QSeries_AutoBi,
        QSeries_AutoCPAP,
        QSeries_AutoTrial,
        QSeries_BiLevel,
        QSeries_CPAP,
        QSeries_CPAPCheck,
        Vent_Merlin,        //Vent
        Vent_Harmony,     // Vent
        Vent_Synchrony,     // Vent
        Vent_YodaSynchronyPlus, // Vent
        XPAPSuper_AutoBi,
        XPAPSuper_AutoCPAP,
        XPAPSuper_BiLevel,
        XPAPSuper_CPAP,
        Nirvana_Base, //McKinley, Torch, Santiago
        Nirvana_AutoBiLevel,
        Nirvana_AutoCPAP,
        Nirvana_AutoTrial,
        Nirvana_BiLevel,
        Nirvana_CPAPCheck,
        Nirvana_CPAP,
        OmniLab_AutoBiLevel,
        OmniLab_AutoCPAP,
        OmniLab_ASV,
        OmniLab_BiLevel,
        OmniLab_CPAP,
    }

    /// <summary>
    /// SummaryStatistic&lt;T&gt; uses each member's name as StatisticName and looks up its
    /// description under "StatisticType_" plus that name. Renaming a member therefore changes both
    /// the name and the resource key. The trailing comments give the T used with each member.
    /// </summary>
    public enum StatisticType
    {
        AccumulatedBlowerDuration, //SummaryStatistic<TherapyUsageDuration>
        AccumulatedConnectDuration, //SummaryStatistic<TherapyUsageDuration>
        AverageAHI,
        AverageApneaCount,// SummaryStatistic<int?>
        AverageApneaIndex,// SummaryStatistic<float?>
        AverageBreathRate,// SummaryStatistic<float?>
        AverageFlowLimitationIndex,// SummaryStatistic<float?>
        AverageHypopneaIndex,// SummaryStatistic<float?>
        AverageLeak,
        AverageMaxLeak,
        AverageMinuteVent,// SummaryStatistic<float?>
        AverageNinetyPercentEPAPPressure,
        AverageNinetyPercentIPAPPressure,
        AverageNinetyPercentLeak,
        AverageNinetyPercentPressureSupport,
        AverageNRAHIndex,
        AveragePercentNightInCSR,// SummaryStatistic<float?>
        AveragePercentNightInPB,// SummaryStatistic<float?>
        AveragePercentPatientTriggeredBreaths,
        AveragePeakCPAPPressure,// SummaryStatistic<float?>
        AveragePeakFlow,// SummaryStatistic<float?>
        AveragePeakInspiratoryFlow,// SummaryStatistic<float?>
        AverageExhaledTidalVolume,// SummaryStatistic<float?>
        AverageEPAPPressure,// SummaryStatistic<float?>
        AverageCPAPPressure,// SummaryStatistic<float?>
        AverageIPAPPressure,// SummaryStatistic<float?>
        AveragePeakIPAPPressure,// SummaryStatistic<float?>
        AverageTidalVolume,
        AverageTimeInApneaPerDay, //SummaryStatistic<TherapyUsageDuration>
        AverageTimeInLargeLeakPerDay, //SummaryStatistic<TherapyUsageDuration>
        AverageUsageAllDays, //SummaryStatistic<TherapyUsageDuration>
        AverageUsageDaysUsed, //SummaryStatistic<TherapyUsageDuration>
        AverageVariableBreathingIndex,
        AverageVibratorySnoreIndex,
        AverageObstructedAirwayApneaIndex,
        CurrentBackupRateSetting, //SummaryStatistic<int?>
        ExcludedDuration, //SummaryStatistic<TherapyUsageDuration>
        LastCPAPPressureSetting,
        MaxOneDayUsage, //SummaryStatistic<TherapyUsageDuration>
        MaxTitratedEPAPPressure,
        MaxTitratedIPAPPressure,
        MeanCPAPPressure,
        MinOneDayUsage, //SummaryStatistic<TherapyUsageDuration>
        NinetyPercentCPAPPressure,
        PeakAverageCPAPPressure,
        PeakCPAPPressure,
        PeakMaxLeak,
        PercentOfDaysWithUsage, //SummaryStatistic<float?>
        PercentOfDaysWithUsageGEMin, //SummaryStatistic<float?>
        PercentOfDaysWithUsageLTMin, //SummaryStatistic<float?>
        SelectedDuration, //SummaryStatistic<TherapyUsageDuration>
        TimeAtMinCPAPPressure, //SummaryStatistic<TherapyUsageDuration>
        TimeAtPeakCPAPPressure, //SummaryStatistic<TherapyUsageDuration>
        WithoutUsageDuration, //SummaryStatistic<TherapyUsageDuration>
        WithUsageDuration, //SummaryStatistic<TherapyUsageDuration>
        WithUsageGEMinDuration, //SummaryStatistic<TherapyUsageDuration>

        //These Summary Statistics are only used by Active Reports and are not supplied by the PTD
        AveragePatientDisconnectCount, //SummaryStatistic<int?>
        AverageHighPressureOutCount, //SummaryStatistic<int?>
        AverageLowPressureOutCount, //SummaryStatistic<int?>
        AverageLowPressureSupportCount, //SummaryStatistic<int?>
        AverageLowTidalVolumeCount, //SummaryStatistic<int?>
        AverageLowMinuteVentilationCount, //SummaryStatistic<int?>
        AverageApneaAlarmCount, //SummaryStatistic<int?>
        AverageAttainedEPAPPressure,
        AverageAttainedIPAPCPAPPressure,
        AverageClearAirwayApneaIndex,
        AveragePressureSupport, //SummaryStatistic<float?>
        AverageRERAIndex,
        LastEPAPPressureSetting,
        LastIPAPPressureSetting,
        AveragePercentNightInLargeLeak,
        MinimumEPAP,
        MaximumEPAP,
        MinimumPressureSupport,
        MaximumPressureSupport,
        MaximumPressureSetting,
        LastSessionBackUpRate,
        LastSessionFlexSetting, //QSeriesCPAPCheck
        AverageNinetyPercentCPAPPressure,
        AverageUnintentionalLeak,
        LastAvapsRateSetting, //AVAPS as a Vent - IVPAP device data mode
        LastTargetTidalVolumeSetting, //PlusPropX361
        AverageAttainedCPAPPressure,
        LastMinIPAPPressureSetting,
        LastMaxIPAPPressureSetting,
        AverageAmbientRoomTemperature,
        AverageAmbientHumidityLevel,
        InspiratoryPressureSetting,
        LastHumidifierSetting,
        LastHeatedTubeSetting,
        LastHumidityLevelSetting,
        LastHumidificationMethodSetting,
        LastCPAPPressure,
    }

    /// <summary>
    /// Numbered implicitly from PatientId = 0 through AveragePressureLE90PercentOfTime = 16, then
    /// continues from the explicit value below.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum TherapyDataCSVExportColumnName
    {
        PatientId,
        FirstName,
        LastName,
        DateRange,
        DaysWithDeviceUsage,
        DaysWithoutDeviceUsage,
        PercentDaysWithDeviceUsage,
        CumulativeUsage,
        MaximumUsageOneDay,
        AverageUsageAllDays,
        AverageUsageDaysUsed,
        MinimumUsageOneDay,
        PercentDaysGEMinUsage,
        PercentDaysLTMinUsage,
        AutoCPAPMeanPressure,
        AutoCPAPPeakAveragePressure,
        AveragePressureLE90PercentOfTime,
        /// <summary>
        /// The explicit 18 leaves 17 with no member, and the following members become 19, 20 and
        /// 21. Counting from 0 to the member count would hit 17 and miss 21, so iterate with
        /// Enum.GetValues.
        /// </summary>
        AverageTimeInLargeLeakPerDay = 18,
        AverageAHI,
        AverageLeak,
        Average90PercentLeak
    };


    /// <summary>
    /// Values start at 1. The settings containers hold this as a non-nullable enum, so an
    /// unassigned setting is 0, which is no unit. The same holds for UnitOfTemperature and
    /// LeakDisplayed below.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum UnitOfPressure
    {
        Hectopascal = 1,
        CentimetersOfWater = 2,
        Millibars = 3,
    } // SDK plus 1

    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum UnitOfTemperature
    {
        Celsius = 1,
        Fahrenheit = 2,
    } // SDK plus 1

    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum LeakDisplayed
    {
        TotalLeak = 1,
        UnintendedLeak = 2,
    } // SDK plus 1

    /// <summary>
    /// Success is 0, so an unset status reads as Success.
    /// </summary>
    public enum SummaryStatisticsStatus
    {
        Success,
        NoStatisticsAvailable,
        MultipleGroups,
        Failure
    }
}
