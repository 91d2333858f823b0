using System;

namespace Encore.Utilities
{
    public static class Utility
    {
        public enum DatePart
        {
            /// <summary>
            /// Whole years: a year not yet completed at the later date is not counted.
            /// </summary>
            RoundedYear
        }

        /// <summary>
        /// The number of whole date parts from start to end.
        /// </summary>
        public static long DateDiff(DatePart part, DateTime start, DateTime end)
        {
            long years = end.Year - start.Year;
            if (end < start.AddYears((int)years))
            {
                years--;
            }

            return years;
        }

        /// <summary>
        /// The date, or DateTime.MinValue when there is none.
        /// </summary>
        public static DateTime GetSafeDateTime(DateTime? date)
        {
            return date ?? DateTime.MinValue;
        }
    }
}
