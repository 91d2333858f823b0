using System.Collections.Generic;
using Zentevik.Obtedex.ActiveReports.DataContainers.CrossPatient;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.CrossPatient
{
    /// <summary>
    /// A grouping of Cross Patient data, patients in a group share a common attribute.
    /// </summary>
    public class CrossPatientGroup
    {
        /// <summary>
        /// All of the cross patient stats contained by the group.
        /// </summary>
        private List<CrossPatientStatistics> patientStatistics;

        /// <summary>
        /// A title describing the type of attribute that defines the group
        /// (e.g. Device Mode, Humidifier, Mask Type).
        /// </summary>
        private string groupTitle;

        /// <summary>
        /// The specific attribute that defines this group (e.g. AutoPAP, 365, Standard Full Face).
        /// </summary>
        private string groupTitleValue;

        /// <summary>
        /// Initializes an instance of the CrossPatientGroup class.
        /// </summary>
        public CrossPatientGroup()
        {
            // The list starts empty, so the count and average methods work on a new group. The
            // setter can still replace it with null, and then those methods throw.
            this.patientStatistics = new List<CrossPatientStatistics>();
        }

        /// <summary>
        /// Gets or sets a title describing the type of attribute that defines the group
        /// (e.g. Device Mode, Humidifier, Mask Type).
        /// </summary>
        public string GroupTitle
        {
            get
            {
                return this.groupTitle;
            }

            set
            {
                this.groupTitle = value;
            }
        }

        /// <summary>
        /// Gets or sets the specific attribute that defines this group (e.g. AutoPAP, 365, Standard Full Face).
        /// </summary>
        public string GroupTitleValue
        {
            get
            {
                return this.groupTitleValue;
            }

            set
            {
                this.groupTitleValue = value;
            }
        }

        /// <summary>
        /// Gets or sets all of the cross patient stats contained by the group.
        /// </summary>
        public List<CrossPatientStatistics> PatientStatistics
        {
            get
            {
                return this.patientStatistics;
            }

            set
            {
                this.patientStatistics = value;
            }
        }

        /// <summary>
        /// Gets the number patients in the group.
        /// </summary>
        /// <returns>The total amount of patients in the cross patient statistics collection.</returns>
        public int GetTotalPatients()
        {
            return this.patientStatistics.Count;
        }

        /// <summary>
        /// Gets the average number of observed days from all the patients in the group.
        /// </summary>
        /// <returns>The average amount of days observed.</returns>
        public double GetAvgTotalDays()
        {
            // The sum is kept as a double so that integer day counts are not cut short by integer
            // division. For example, totals of 30 and 45 days average to 37.5.
            double avgTotalDays = 0;

            foreach (CrossPatientStatistics patientStat in this.patientStatistics)
            {
                avgTotalDays += patientStat.TotalDays;
            }

            // The guard avoids dividing by zero. An empty group reports 0 rather than NaN.
            if (this.patientStatistics.Count > 0)
            {
                avgTotalDays = avgTotalDays / this.patientStatistics.Count;
            }

            return avgTotalDays;
        }

        /// <summary>
        /// Gets the average hours of use for all the patients in this group.
        /// </summary>
        /// <returns>The average hours of usage.</returns>
        public double GetAvgHoursOfUse()
        {
            // This is a plain mean of each patient's own average, not weighted by days. For
            // example, 2.0 h over 10 days and 6.0 h over 90 days give 4.0, not 5.6.
            double avgHoursOfUse = 0;

            foreach (CrossPatientStatistics patientStat in this.patientStatistics)
            {
                avgHoursOfUse += patientStat.AverageHoursOfUse;
            }

            // An empty group returns 0 here.
            if (this.patientStatistics.Count > 0)
            {
                avgHoursOfUse = avgHoursOfUse / this.patientStatistics.Count;
            }

            return avgHoursOfUse;
        }

        /// <summary>
        /// Gets the average compliance for all the patients in this group.
        /// </summary>
        /// <returns>The average compliance hours.</returns>
        public double GetAvgPctCompliant()
        {
            // This is an unweighted mean of per-patient percentages. For example, 50 and 100 give
            // 75 whatever each patient's day count.
            double avgCompliance = 0;

            foreach (CrossPatientStatistics patientStat in this.patientStatistics)
            {
                avgCompliance += patientStat.PercentCompliant;
            }

            if (this.patientStatistics.Count > 0)
            {
                // This runs only when there is at least one patient, so an empty group yields 0.
                avgCompliance = avgCompliance / this.patientStatistics.Count;
            }

            return avgCompliance;
        }
    }
}
