using Infralution.Localization;
using System.ComponentModel;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Placement of a component relative to report content. It is independent of ReportSectionType.
    /// </summary>
    public enum ReportComponentType
    {
        Summary,
        Daily,
        Internal
    }

    /// <summary>
    /// Names are resolved through LocalizedEnumConverter for display, so renaming a member changes
    /// its resource lookup. Values are implicit and ordinal, so inserting a member anywhere but the
    /// end shifts every stored number after it.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ReportElement
    {
        HoursOfUse,
        Histogram,
        ModeSummary,
        ComplianceSummary,
        DeviceRxSettings,
        PressureGraph,
        PatternsOfUse,
        AHI,
        ClearAndObstructedAirwayIndicies,
        DeviceHumidificationSettings,
        FlowLimitationAndVibratorySnoreIndices,
        HypopneaAndRERAIndices,
        Leak,
        PatientBreaths,
        PeakFlow,
        PercentOfNightInLargeLeak,
        PercentOfNightInPeriodicBreathing,
        PressureSupport,
        VibratorySnoreIndex,
        ApneaEventFlags,
        SleepTherapyFlags,
        Oximetry,
        TidalVolumeAndMinuteVentilation,
        VentilatorAlarms,
        VentilatorStats,
        PageBreak,        
        Pareto,
        PatientAHI,
        PatientHOU,
        PatientMaskFit,
        PatientHeader,
        Header,
        QRCode,
        PatientReportFooter,
        GenericReportFooter,
        VentComplianceSummary
    };

    /// <summary>
    /// The section band that holds the component.
    /// </summary>
    public enum ReportSectionType
    {
        Header,
        Detail,
        Footer
    }

    /// <summary>
    /// Describes one element placed in a report layout. Components are laid out by Order; this
    /// class does not enforce that Order values are unique.
    /// </summary>
    public class ReportComponent
    {
        /// <summary>
        /// The Report Component
        /// </summary>
        public ReportElement Component { get; set; }

        /// <summary>
        /// The Type of the Report Component
        /// </summary>
        public ReportComponentType Type { get; set; }

        /// <summary>
        /// The SectionType of the Report Component
        /// </summary>
        public ReportSectionType SectionType { get; set; }

        /// <summary>
        /// Determines whether a section displays DateRange
        /// </summary>
        public bool DateSupported { get; set; } 

        /// <summary>
        /// The Order of the ReportComponet in the Report
        /// </summary>
        public int Order { get; set; }
    }
}
