using System;
using System.Collections.Generic;

namespace Zentevik.Obtedex.ActiveReports.DataContainers {
    [Serializable]
    [CLSCompliant(true)]
    public class POUDay : IComparable {
        #region "public constructors"
        /// <summary>
        /// Initializes a new instance of the <see cref="POUDay"/> class.
        /// </summary>
        /// <param name="date">date of session.</param>
        public POUDay(DateTime date) {
            // Only the calendar day is kept, so any time of day passed in is dropped and ordering
            // is by day alone.
            this.Date = date.Date;
            this.Selected = false;
            // Zero means no flag is set. Flags combine bitwise, for example MARK | SPO2 gives 3.
            this.Flags = 0;
            Sessions = new List<ComplianceSession>();
        }
        #endregion "public constructors"

        #region "public enums"
        /// <summary>
        /// Indicates if any additional files are present
        /// for a day
        /// </summary>
        [Flags]
        public enum POUDayFlags : int {
            /// <summary>
            /// Indicates that the user has made some type of annotation for that day.
            /// </summary>
            MARK = 1,
            /// <summary>
            /// Indicates that an Oximetry report exists for that day.
            /// </summary>
            SPO2 = 2,
            /// <summary>
            /// Indicates that a FOSQ was conducted that day.
            /// </summary>
            FOSQ = 4,            
            /// <summary>
            /// No compliance data exists for that day.
            /// </summary>
            NODATA = 8,
            /// <summary>
            /// A phone in occurred for that day.
            /// </summary>
            PHONEIN = 16,
            /// <summary>
            /// The calculation of therapy for a day should not include this day.
            /// </summary>
            DISABLECHECK = 32,            
            /// <summary>
            /// A Waveform report exists for that day.
            /// </summary>
            WAVE = 64,
            /// <summary>
            /// The CheckSum check was not succesful.
            /// </summary>
            VIC90 = 128,
            /// <summary>
            /// Minimum therapy duration as set by Compliance Settings dialog has been met
            /// </summary>
            MINTHERAPY = 256
        }
        #endregion "public enums"

        #region "public properties"
        /// <summary>
        /// Gets the date of Session.
        /// </summary>
        /// <value>The date.</value>
        public DateTime Date { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="POUDay"/> is selected.
        /// </summary>
        /// <value><c>true</c> if selected; otherwise, <c>false</c>.</value>
        public bool Selected { get; set; }

        /// <summary>
        /// Gets or sets the flags.
        /// </summary>
        /// <value>The flags.</value>
        public POUDayFlags Flags { get; set; }

        /// <summary>
        /// Gets the sessions.
        /// </summary>
        /// <value>The sessions.</value>
        public IList<ComplianceSession> Sessions { get; private set; }

        /// <summary>
        /// Gets the total value of all Therapy.
        /// </summary>
        /// <value>The therapy total.</value>
        public TimeSpan TherapyTotal {
            // Recomputed on every read and counts only Therapy sessions. With therapy sessions of
            // 3:00 and 2:30 plus a 1:00 blower session, this returns 5:30. With no sessions it
            // returns zero.
            get {
                TimeSpan tempTS = TimeSpan.Zero;
                foreach (ComplianceSession session in Sessions) {
                    if (session.Type == SessionType.Therapy) {
                        tempTS += session.Duration;
                    }
                }
                return tempTS;
            }
        }

        /// <summary>
        /// Gets the total blower.
        /// </summary>
        /// <value>The blower total.</value>
        public TimeSpan BlowerTotal {
            // Counts only Blower sessions, so the 1:00 blower session above gives 1:00 and the
            // therapy time is left out.
            get {
                TimeSpan tempTS = TimeSpan.Zero;
                foreach (ComplianceSession session in Sessions) {
                    if (session.Type == SessionType.Blower) {
                        tempTS += session.Duration;
                    }
                }
                return tempTS;
            }
        }


        /// <summary>
        /// Gets or sets the waveform file path.
        /// </summary>
        /// <value>The waveform file path.</value>
        public String WaveformReportLink { get; set; }

        public string OximetryReportLink {
            get;
            set;
        }
        #endregion "public properties"


        #region "public methods"
        /// <summary>
        /// Compares to POUDay's DateTime
        /// </summary>        
        /// <param name="obj">A POU Day</param>
        public int CompareTo(object obj) {
            // A null or any other type fails this test and falls through to the exception, so
            // mixed collections cannot be sorted with this comparison. Two days on the same date
            // compare as equal.
            if (obj is POUDay) {
                POUDay temp = (POUDay)obj;
                return this.Date.CompareTo(temp.Date);
            }
            throw (new ArgumentException("object is not a POUDay"));
        }
        #endregion "public methods"

    }
}
