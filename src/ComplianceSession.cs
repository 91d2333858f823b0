using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// A session (event) used to determine compliance days usage.
    /// </summary>
    [Serializable]
    public class ComplianceSession : IComparable
    {
        /// <summary>
        /// Initializes a new instance of ComplianceSession class.
        /// </summary>
        public ComplianceSession() 
        {
            // With both times at DateTime.MinValue, Duration is zero and Validate() returns true,
            // so a default session counts as valid until real times are set.
            Type = SessionType.Therapy;
            Start = DateTime.MinValue;
            End = DateTime.MinValue;
        }

        /// <summary>
        /// Initializes a new instance of ComplianceSession class.
        /// </summary>
        /// <param name="start">start time</param>
        /// <param name="end">end time</param>
        public ComplianceSession(DateTime start, DateTime end)
        {
            Type = SessionType.Therapy;
            Start = start;
            End = end;
        }

        /// <summary>
        /// Initializes a new instance of ComplianceSession class.
        /// </summary>
        public ComplianceSession(DateTime start, DateTime end, SessionType type)
        {
            Type = type;
            Start = start;
            End = end;
        }

        /// <summary>
        /// Gets or sets the start time for the session.
        /// </summary>
        public DateTime Start { get; set; }

        /// <summary>
        /// Gets or sets the end time for the session.
        /// </summary>
        public DateTime End { get; set; }

        /// <summary>
        /// Gets or sets the type of session.
        /// </summary>
        public SessionType Type { get; set; }

        /// <summary>
        /// Gets the duration of the session.
        /// </summary>
        public TimeSpan Duration 
        { 
            // This is negative when End is before Start. Call Validate() first if a negative span
            // would break a later sum.
            get { return End - Start; }
        }

        /// <summary>
        /// Validates the compliance session.
        /// </summary>
        /// <returns>True if end time greater than or equal to the start time, false otherwise.</returns>
        public bool Validate()
        {
            // Equal start and end times pass, so a zero-length session is valid.
            return (Start <= End);
        }

        /// <summary>
        /// Implements the CompareTo() function of IComparable.
        /// </summary>
        /// <param name="obj">object to compare to.</param>
        /// <returns>The comparison of the start times, or of the types if the start times are equal.</returns>
        public int CompareTo(object obj)
        {
            // Any other type, null included, goes to the ArgumentException branch, so a mixed or
            // null-bearing list fails when sorted.
            if (obj is ComplianceSession)
            {
                ComplianceSession session = (ComplianceSession)obj;

                //1 if greater, -1 if less
                int compare = Start.CompareTo(session.Start);

                //if equal times, check the type
                if (compare == 0)
                {
                    // Sessions with the same start are ordered by the numeric value of
                    // SessionType. Reordering that enum changes how sorted sessions come out.
                    compare = Type.CompareTo(session.Type);
                }

                // else return the comparison of start time
                return (compare);
            }
            else
            {
                throw new ArgumentException("object is not a ComplianceSession");
            }
        }
    }
}
