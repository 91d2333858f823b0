using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// The Day ID in Encore
    /// </summary>
    public class EncoreDay
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EncoreDay" /> class.
        /// </summary>
        /// <param name="date">The date.</param>
        public EncoreDay(DateTime date)
        {
            // Truncating to midnight keeps only the calendar date, so two instances built from
            // different times on the same day hold equal Day values.
            day = date.Date;
        }

        /// <summary>
        /// Gets the Encore Day
        /// </summary>
        public DateTime Day => day;

        /// <summary>
        /// The actual day
        /// </summary>
        private DateTime day;
    }
}
