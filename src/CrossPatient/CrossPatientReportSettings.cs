using System.Collections.Generic;
using Zentevik.Obtedex.ActiveReports.DataContainers.CrossPatient;
using System;
using System.Linq;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.CrossPatient
{
    /// <summary>
    /// Contains all needed information for the CrossPatient Report.
    /// </summary>
    public class CrossPatientReportSettings
    {
        /// <summary>
        /// Gets or sets the company ID.
        /// </summary>
        public int CompanyID { get; set; }

        /// <summary>
        /// Gets or sets the company.
        /// </summary>
        public Company Company { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the NHS number should be used.
        /// </summary>
        public bool UseNHSNumber { get; set; }

        /// <summary>
        /// Gets or sets the type of group this report is to be grouped by.
        /// </summary>
        public CrossPatientFilters.ReportGroup GroupBy { get; set; }

        /// <summary>
        /// Gets or sets the type of entities to filter this report by.
        /// </summary>
        public CrossPatientFilters.EntityGroup FilterBy { get; set; }

        /// <summary>
        /// Gets or sets the filter list for the report.
        /// </summary>
        public int FilterValues { get; set; }

        /// <summary>
        /// Gets or sets the way this report is to be sorted.
        /// </summary>
        public CrossPatientFilters.SortGroup SortBy { get; set; }

        /// <summary>
        /// Gets or sets the offices the report is inclusive of.
        /// </summary>
        public IList<int> Offices { get; set; }

        /// <summary>
        /// Gets or sets the value the report should use to exclude patients that do not meet the hours of use threshold.
        /// </summary>
        public int ExcludePatientWithHOU { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the report should exclude a particular type of patient.
        /// </summary>
        public string Exclude { get; set; }

        /// <summary>
        /// Gets or sets the value the report should use to qualify a day for having use.
        /// </summary>
        public int HoursCounterHOU { get; set; }

        /// <summary>
        /// Gets or sets the value the report should use to exclude patients that do not meet the days of therapy threshold.
        /// </summary>
        public int ExcludePatientWithDOT { get; set; }

        /// <summary>
        /// Gets or sets the value the report should use to qualify a day for therapy.
        /// </summary>
        public int HoursCounterDOT { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the rreport should include deleted patients.
        /// </summary>
        public int IncludeDeletedPatients { get; set; }

        /// <summary>
        /// Gets or sets the start time for the report.
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Gets or sets the end time for the report.
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Gets or sets the minimum compliance for a patient in the report.
        /// </summary>
        public int MinimumCompliance { get; set; }

        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        public string UserName { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether all therapy data should be processed in calculations and not just the compliance data.
        /// </summary>
        public bool ProcessAllData { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether the setup date should be included in the report
        /// </summary>
        public bool IncludePatientSetupDate { get; set; }
        
        /// <summary>
        /// Gets or sets the patient setup start date.
        /// </summary>
        public DateTime PatientSetupStartDate { get; set; }
        
        /// <summary>
        /// Gets or sets the patient setup end date.
        /// </summary>
        public DateTime PatientSetupEndDate { get; set; }
        
        /// <summary>
        /// Gets or sets the dictionary with all the office groups.
        /// </summary>
        public IDictionary<int, CrossPatientPhonedInOfficeGroup> OfficeGroups { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether to include data with no modem use.
        /// </summary>
        public bool NoModemData { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether the report should include the compliance data.
        /// </summary>
        public bool ComplianceData { get; set; }
        
        /// <summary>
        /// Gets or sets the minimum compliance hours.
        /// </summary>
        public int MinimumComplianceHours { get; set; }
        
        /// <summary>
        /// Gets or sets the maximum compliance hours.
        /// </summary>
        public int MaximumComplianceHours { get; set; }

        /// <summary>
        /// Parses the given set of comma seperated numbers into a list of integers.
        /// </summary>
        /// <param name="items">A string containing comma seperated numbers.</param>
        /// <returns>A list of integers.</returns>
        public IList<int> ParseList(string items)
        {
            // Empty entries are dropped, so "1,,3" and "1,3," both give two items.
            var stringItems = items.Split(new[] { ",", }, StringSplitOptions.RemoveEmptyEntries);
            // int.Parse throws FormatException on any entry that is not a whole number, so one bad
            // entry fails the whole call. For example, "4, 7" parses to 4 and 7.
            return stringItems.Select(s => int.Parse(s)).ToList();
        }
    }
}
