using System;
using System.Collections.Generic;
using Encore.Logger;
using Zentevik.Obtedex.TherapyDataContainers.Base;
using Zentevik.Obtedex.TherapyDataContainers.PSTD;
using Zentevik.Obtedex.TherapyDataContainers.PSTD.V6;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// This class holds the session data used by the report/graph.
    /// It keeps the events, statistics, settings and histograms of every session, keyed by the session start time,
    /// and provides the data needed for graphing.
    /// </summary>
    public sealed class SessionView
    {
        /// <summary>
        /// Two indexes over the same SessionInfo objects: one by session start time and one by
        /// session ID. AddSessionInfo is the only shown writer and keeps them in step.
        /// </summary>
        private SortedList<DateTime, SessionInfo> sInfoKeyedByDate = new SortedList<DateTime, SessionInfo>();
        /// <summary>
        /// SortedList keeps session IDs in ascending order, so enumeration follows the ID, not the
        /// order of arrival.
        /// </summary>
        private SortedList<uint, SessionInfo> sInfoKeyedBySID = new SortedList<uint, SessionInfo>();
        /// <summary>
        /// Session events per session, keyed by the session start time.
        /// Each entry maps a session event to its occurances as relative time data.
        /// </summary>
        private SortedList<DateTime, Dictionary<SessionEvents, List<RelativeTimeData>>> listOfSessionsEvents = new SortedList<DateTime, Dictionary<SessionEvents, List<RelativeTimeData>>>();

        /// <summary>
        /// One dictionary of statistic values per session. A statistic missing from a session's
        /// dictionary is reported as -1.0 by the summary getter.
        /// </summary>
        private SortedList<DateTime, Dictionary<Statistics, float>> listOfSessionStatistics = new SortedList<DateTime, Dictionary<Statistics, float>>();

        /// <summary>
        /// One dictionary of setting values per session. Missing settings follow the same -1.0 rule
        /// as statistics.
        /// </summary>
        private SortedList<DateTime, Dictionary<Settings, float>> listOfSessionSettings = new SortedList<DateTime, Dictionary<Settings, float>>();

        /// <summary>
        /// Histograms of session event occurances at pressure, keyed by the session start time.
        /// Each entry maps a histogram counter (ex. Obstructed Apneas at Pressure, Mild Snore at Pressure, Time at each Pressure)
        /// to its counters sorted by pressure.
        /// </summary>
        private SortedList<DateTime, Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, HistogramCounterAtPressureData>>> sessionEventsAtPressureHistogram = new SortedList<DateTime, Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, HistogramCounterAtPressureData>>>();

        /// <summary>
        /// Unlike the event, statistic and setting containers, the periodic summaries are kept as
        /// whole lists per session. They are returned unfiltered by the periodic getters.
        /// </summary>
        private SortedList<DateTime, List<RelativeTimePeriodicData>> minIpapPressurePeriodic = new SortedList<DateTime, List<RelativeTimePeriodicData>>();
        private SortedList<DateTime, List<RelativeTimePeriodicData>> maxIpapPressurePeriodic = new SortedList<DateTime, List<RelativeTimePeriodicData>>();

        /// <summary>
        /// Creates an empty <see cref="SessionView"/>
        /// </summary>
        public SessionView()
        {

        }

        /// <summary>
        /// This method (called internally only) adds a "Session Start Time/Data" dictionary (<see cref="SessionInfo"/>) into the list of existing session info.
        /// 
        /// The container is indexed using the timestamp of "start time" of the given file.  The parser calculates this start time
        /// from the overall Therapy Start time + the number of usages received in the given file.
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="info"></param>
        public bool AddSessionInfo(DateTime startTime, SessionInfo info)
        {
            // A null dictionary is refused and nothing is stored. Callers learn this only from the
            // false return.
            if (null == info)
            {
                return false;
            }
            // The same SessionInfo object is stored in both lists, so a change made through one
            // lookup shows in the other. A repeated start time or session ID replaces the earlier
            // entry instead of throwing.
            this.sInfoKeyedByDate[startTime] = info;
            // The cast requires every SessionInfo passed here to be a SessionInfoV6; any other
            // subtype throws InvalidCastException. The date-keyed entry on the line above is
            // written before the cast runs.
            this.sInfoKeyedBySID[((SessionInfoV6)info).SessionID] = info;
            return true;
        }

        /// <summary>
        /// This method (called internally only) adds a dictionary of session events for a given file into the list of session events.
        /// 
        /// The container is indexed using the timestamp of "start time" of the given file.  The parser calculates this start time
        /// from the overall Therapy Start time + the number of usages received in the given file.
        /// </summary>
        /// <param name="startTime">this is the startTime used for the above container</param>
        /// <param name="events">this is a dictionary kept by the session manager of events that occurred in the current file.  The above container is the concatenated form of this dictionary</param>
        public bool AddSessionEvents(DateTime startTime, Dictionary<SessionEvents, List<RelativeTimeData>> events)
        {
            // A null event dictionary is refused. An empty one is accepted and stored, and
            // afterwards contributes no keys to any event query.
            if (null == events)
            {
                return false;
            }
            // The indexer replaces any events already stored for this start time; they are not
            // merged. Two files that give the same start time keep only the last one added.
            this.listOfSessionsEvents[startTime] = events;
            return true;
        }

        /// <summary>
        /// This method (called internally only) stores "Min IPAP Pressure Periodic" data in the minIpapPressurePeriodic container
        /// 
        /// The container is indexed using the timestamp of "start time" of the given file.  The parser calculates this start time
        /// from the overall Therapy Start time + the number of usages received in the given file.
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="periodicSummary"></param>
        /// <returns>status for success of storing dictionary for periodic MinIPAP Pressure</returns>
        public bool AddMinIpapPressurePeriodic(DateTime startTime, List<RelativeTimePeriodicData> periodicSummary)
        {
            // Null is refused. An empty list is stored and later returned as an empty entry for
            // that session.
            if (null == periodicSummary)
            {
                return false;
            }
            // The caller's list is kept by reference, so later changes to it by the caller show up
            // in GetMinIpapPressurePeriodic.
            this.minIpapPressurePeriodic[startTime] = periodicSummary;
            return true;
        }

        /// <summary>
        /// This method (called internally only) stores "Max IPAP Pressure Periodic" data in the maxIpapPressurePeriodic container
        /// 
        /// The container is indexed using the timestamp of "start time" of the given file.  The parser calculates this start time
        /// from the overall Therapy Start time + the number of usages received in the given file.
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="periodicSummary"></param>
        /// <returns>status for success of storing dictionary for periodic MaxIPAP Pressure</returns>
        public bool AddMaxIpapPressurePeriodic(DateTime startTime, List<RelativeTimePeriodicData> periodicSummary)
        {
            if (null == periodicSummary)
            {
                return false;
            }
            // The caller's list is kept by reference, and a second add for the same start time
            // replaces the first.
            this.maxIpapPressurePeriodic[startTime] = periodicSummary;
            return true;
        }

        /// <summary>
        /// This method (called internally only) adds a dictionary of session statistics for a given file into the list of existing session statistics.
        /// 
        /// The container is indexed using the timestamp of "start time" of the given file.  The parser calculates this start time
        /// from the overall Therapy Start time + the number of usages received in the given file.
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="stats"></param>
        /// <returns>status for success of storing stats</returns>
        public bool AddSessionStatistics(DateTime startTime, Dictionary<Statistics, float> stats)
        {
            if (null == stats)
            {
                return false;
            }
            // The indexer replaces earlier statistics for the same start time. The dictionary is
            // stored by reference, not copied.
            this.listOfSessionStatistics[startTime] = stats;
            return true;
        }

        /// <summary>
        /// This method (called internally only) adds a dictionary of session settings for a given file into the list of existing session settings.
        /// 
        /// The container is indexed using the timestamp of "start time" of the given file.  The parser calculates this start time
        /// from the overall Therapy Start time + the number of usages received in the given file.
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="settings"></param>
        public bool AddSessionSettings(DateTime startTime, Dictionary<Settings, float> settings)
        {
            if (null == settings)
            {
                return false;
            }
            // The indexer replaces earlier settings for the same start time. The dictionary is
            // stored by reference.
            this.listOfSessionSettings[startTime] = settings;
            return true;
        }

        /// <summary>
        /// This method (called internally only) adds a dictionary of session histogram events at a given pressure
        /// for a given file into the list of existing session events at pressure.
        /// 
        /// The container is indexed using the timestamp of "start time" of the given file.  The parser calculates this start time
        /// from the overall Therapy Start time + the number of usages received in the given file.
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="histogram"></param>
        public bool AddSessionHistogram(DateTime startTime, Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, HistogramCounterAtPressureData>> histogram)
        {
            // A null histogram set is refused. An empty dictionary is accepted and then simply
            // matches no counter in the histogram queries.
            if (null == histogram)
            {
                return false;
            }
            // Add new entries or replace existing entries
            this.sessionEventsAtPressureHistogram[startTime] = histogram;
            return true;
        }

        /// <summary>
        /// Given a histogram event (ex. Obstructed Apneas at Pressure) - get me the Dictionary associated with that EventAtPressure and put it out
        /// 
        /// This method is "private" and used internally until streaming works for the
        /// GetSummarizedEventHistogramAtPressure interface (called by the UI)
        /// </summary>
        /// <param name="histogramEvent"></param>
        /// <param name="histogram"></param>
        private bool GetSummarizedSessionEventAtPressureHistogram(HistogramCounterAtMeasuredValue histogramEvent, out IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> histogram)
        {
            bool success = true;
            // Created before the try so that the out value is never null, even when the loop
            // throws.
            histogram = new SortedList<DateTime, SortedList<int, HistogramCounterAtPressureData>>();

            try
            {
                SortedList<int, HistogramCounterAtPressureData> allData;
                // Sessions whose histogram dictionary lacks this counter are left out, unlike
                // statistics and settings, which fill in -1.0. The inner SortedList is the stored
                // one and is not copied, so callers that change it change this view's data.
                foreach (var days in this.sessionEventsAtPressureHistogram)
                {
                    if (days.Value.TryGetValue(histogramEvent, out allData))
                    {
                        // Assigning by key is enough here, because the source is keyed by the same
                        // unique start times.
                        histogram[days.Key] = allData;
                    }
                }
                success = true;
            }
            catch (Exception ex)
            {
                // Catch any exceptions and log them
                Log.LogError("SessionView:GetSummarizedSessionEventAtPressureHistogram - SystemException Caught", ex, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
                // On failure the partial result stays in the out parameter. The public histogram
                // getters ignore this flag and return whatever was collected.
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Given a session event (ex. obstructed airway apnea event related information like timestamp and duration) - get me the Dictionary associated with that Event and put it out
        /// This method is "private" and used internally until streaming works for the GetSummarizedSessionEvents interface (called by the UI)
        /// </summary>
        /// <param name="wantedEvent"></param>
        /// <param name="eventOccurances"></param>
        private bool GetSummarizedSessionEvent(SessionEvents wantedEvent, out IDictionary<DateTime, List<RelativeTimeData>> eventOccurances)
        {
            bool success = true;
            // The out dictionary is created before the try. On an exception the caller still
            // receives a dictionary, holding the sessions read before the failure, and the false
            // return is the only sign of it.
            eventOccurances = new SortedList<DateTime, List<RelativeTimeData>>();

            try
            {
                List<RelativeTimeData> eventData;
                // Sessions without this event type are omitted from the result, so the returned
                // keys can be a subset of the stored start times. The event lists themselves are
                // the stored instances and are not copied.
                foreach (var days in this.listOfSessionsEvents)
                {
                    if (days.Value.TryGetValue(wantedEvent, out eventData))
                    {
                        // Each source session key occurs once, so this assignment never overwrites
                        // an earlier result.
                        eventOccurances[days.Key] = eventData;
                    }
                }
                success = true;
            }
            catch (Exception ex)
            {
                // Catch any exceptions and log them
                Log.LogError("SessionView:GetSummarizedSessionEvent - SystemException Caught", ex, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
                // The public event getters discard this flag, so a failed lookup looks the same to
                // them as a session set holding fewer matches.
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Given a session statistic (ex. trend average CPAP pressure) - get me the Dictionary associated with that statistic and put it out
        /// This method is "private" and used internally until streaming works for the GetSummarizedSessionEvents interface (called by the UI)
        /// </summary>
        /// <param name="statistic"></param>
        /// <param name="statisticValue"></param>
        private bool GetSummarizedSessionStatistic(Statistics statistic, out IDictionary<DateTime, float> statisticValue)
        {
            bool success = true;
            // A new SortedList is made for every call, so callers may add to or remove from the
            // result without touching the stored statistics.
            statisticValue = new SortedList<DateTime, float>();
            try
            {
                float value;
                // Sessions are read in ascending start-time order. The result is a new SortedList
                // with the same ordering, ready to plot as a trend.
                foreach (var days in this.listOfSessionStatistics)
                {
                    // A missing statistic is reported as -1.0 rather than left out. Every session
                    // that has a statistics dictionary therefore has exactly one entry, and
                    // callers must treat -1.0 as "no data". A stored value of -1.0 cannot be told
                    // apart from a missing one.
                    value = -1.0f;
                    if (days.Value.TryGetValue(statistic, out value))
                    {
                        statisticValue[days.Key] = value;
                    }
                    else
                    {
                        statisticValue[days.Key] = -1.0f; // Bogus value for not existing data
                    }
                }
                success = true;
            }
            catch (Exception ex)
            {
                // Catch any exceptions and log them
                Log.LogError("SessionView:GetSummarizedDaySettings - SystemException Caught", ex, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
                // The public statistic getters discard this flag. A partial result is returned as
                // if it were complete.
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Given a session setting (ex. humidification level) - get me the Dictionary associated with that setting and put it out
        /// This method is "private" and used internally until streaming works for the GetSummarizedSessionEvents interface (called by the UI)
        /// </summary>
        /// <param name="setting"></param>
        /// <param name="settingValues"></param>
        private bool GetSummarizedSessionSettings(Settings setting, out IDictionary<DateTime, float> settingValues)
        {
            bool success = true;
            // A new result on every call; the floats are copied values, so edits to the result
            // never reach listOfSessionSettings.
            settingValues = new SortedList<DateTime, float>();
            try
            {
                float value;
                foreach (var days in this.listOfSessionSettings)
                {
                    // Same -1.0 rule as for statistics: each session with a settings dictionary
                    // gets an entry, and -1.0 means the setting was absent for that session.
                    value = -1.0f;
                    if (days.Value.TryGetValue(setting, out value))
                    {
                        settingValues[days.Key] = value;
                    }
                    else
                    {
                        settingValues[days.Key] = -1.0f;//Bogus value for not existing data
                    }
                }
                success = true;
            }
            catch (Exception ex)
            {
                // Catch any exceptions and log them
                Log.LogError("SessionView:GetSummarizedDaySettings - SystemException Caught", ex, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
                // The public setting getters discard this flag as well.
                success = false;
            }
            return success;
        }


        /// <summary>
        /// This method provides the SessionInfo object which stores starttime, duration, mode and other information
        /// about individual sleep cycles. The key is timeStamp of the start of the session.
        /// </summary>
        [Obsolete("GetSessionInfo is deprecated; use GetSessionInfoByDate or LogFatal instead")]
        public IDictionary<DateTime, SessionInfo> GetSessionInfo()
        {
            // Returns the internal SortedList itself, not a copy. Adding or removing through it
            // changes this view, and the ID-keyed index is not updated to match.
            return sInfoKeyedByDate;
        }

        /// <summary>
        /// This method provides the SessionInfo object which stores starttime, duration, mode and other information
        /// about individual sleep cycles. The key is timeStamp of the start of the session.
        /// </summary>
        public SortedList<DateTime, SessionInfo> GetSessionInfoByDate()
        {
            // Returns the live date-keyed index. Changes made through it are not mirrored into the
            // ID-keyed index.
            return sInfoKeyedByDate;
        }

        /// <summary>
        /// This method provides the SessionInfo object which stores starttime, duration, mode and other information
        /// about individual sleep cycles. The key is the session ID.
        /// </summary>
        public IDictionary<uint, SessionInfo> GetSessionInfoBySID()
        {
            // Returns the live ID-keyed index. It shares its SessionInfo objects with the
            // date-keyed index.
            return this.sInfoKeyedBySID;
        }
        #region GraphName functions


        /// <summary>
        /// This requests the Blower events:  Blowers On, Blowers Off
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetBlowers()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            // A session appears in the result only if its event dictionary contains BlowersStatus.
            this.GetSummarizedSessionEvent(SessionEvents.BlowersStatus, out values);
            return values;
        }

        /// <summary>
        /// This requests the Connector events:  Connector On, Connector Off
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetConnectors()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            // A session appears in the result only if it recorded SatConnectorStatus events.
            this.GetSummarizedSessionEvent(SessionEvents.SatConnectorStatus, out values);
            return values;
        }

        /// <summary>
        /// This requests CPAP Device Report Pressure Values
        /// This does not include UDDF startup ramping data
        ///  
        /// It returns Dictionary is the form:
        ///     [0][TimeStamp] - DateTime value for when the pressure event occurred
        ///     [0][Pressure]  - Pressure, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetCpapPressure()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            // This reads the PressureCpap events; the ramping points come from the separate
            // SatPressureCpap event.
            this.GetSummarizedSessionEvent(SessionEvents.PressureCpap, out values);
            return values;
        }

        /// <summary>
        /// This requests IPAP Device Report Pressure Values
        /// This does not include UDDF startup ramping data
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the pressure event occurred
        ///     [0][Pressure]  - Pressure, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetIpapPressure()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.PressureIpap, out values);
            return values;
        }

        /// <summary>
        /// This requests EPAP Device Report Pressure Values
        /// This does not include UDDF startup ramping data
        /// 
        /// 
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the pressure event occurred
        ///     [0][Pressure]  - Pressure, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetEpapPressure()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.PressureEpap, out values);
            return values;
        }

        /// <summary>
        /// This requests Pressure during ramping
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the pressure event occurred
        ///     [0][Pressure]  - Pressure, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetCpapPressurePoint()
        {
            // Ramping points are a separate event type from PressureCpap, so both getters can
            // return data for the same session.
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.SatPressureCpap, out values);
            return values;
        }

        /// <summary>
        /// This requests Pressure during ramping
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the pressure event occurred
        ///     [0][Pressure]  - Pressure, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetIpapPressurePoint()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.SatPressureIpap, out values);
            return values;
        }

        public IDictionary<DateTime, List<RelativeTimeData>> GetAveragePressure()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.EzAvgPressure, out values);
            return values;
        }

        public IDictionary<DateTime, List<RelativeTimeData>> GetMaxAttainedIpapPressurePoint()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.EzMaxIpap, out values);
            return values;
        }

        public IDictionary<DateTime, List<RelativeTimeData>> GetMinAttainedIpapPressurePoint()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.EzMinIpap, out values);
            return values;
        }

        public IDictionary<DateTime, List<RelativeTimeData>> GetAdaptiveThresholdPressurePoint()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.EzNeAdaptThreshold, out values);
            return values;
        }

        public IDictionary<DateTime, List<RelativeTimeData>> GetEpapPressurePoint()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.SatPressureEpap, out values);
            return values;
        }
        /// <summary>
        /// This requests minimum IPAP Device Report Pressure Values
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the pressure event occurred
        ///     [0][Pressure]  - Pressure, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetMinIpapPressure()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.PressureMinIntraratePhase, out values);
            return values;
        }

        /// <summary>
        /// This requests 
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the pressure event occurred
        ///     [0][Pressure]  - Pressure, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetCpapSetting()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.EzCpap, out values);
            return values;
        }

        /// <summary>
        /// This requests 
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the pressure event occurred
        ///     [0][Pressure]  - Pressure, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetMinCpapSetting()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.SapMin, out values);
            return values;
        }

        /// <summary>
        /// This requests 
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the pressure event occurred
        ///     [0][Pressure]  - Pressure, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetMaxCpapSetting()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.SapMax, out values);
            return values;
        }
        /// <summary>
        /// This requests 
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the pressure event occurred
        ///     [0][Pressure]  - Pressure, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetMaxIpapPressureSetting()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.IntraratePhaseMax, out values);
            return values;
        }

        /// <summary>
        /// This requests 
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the pressure event occurred
        ///     [0][Pressure]  - Pressure, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetMaxPressureSetting()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.BpapMax, out values);
            return values;
        }

        /// <summary>
        /// This requests 
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the pressure event occurred
        ///     [0][Pressure]  - Pressure, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetMinEpapPressureSetting()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.IntraratePhaseMin, out values);
            return values;
        }

        /// <summary>
        /// This requests the Leak events:  Leak detected, start of time, duration
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        /// 
        /// Events detected:
        ///     1 = Leak Detected
        ///     0 = Stop Leak, containing the duration leak (calculate duration from the time of the beginning of the data and this time)
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetLeak()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.Leak, out values);
            return values;
        }

        /// <summary>
        /// This requests the NRAH flag
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetNRAHFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.NonresponsiveHeating, out values);
            return values;
        }

        /// <summary>
        /// This requests the RERA event
        /// 
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the session event occurred
        ///     [0][Duration]  - Duration in seconds
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetRERAFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values = new SortedList<DateTime, List<RelativeTimeData>>();
            // The out parameter always replaces the dictionary set above, so the result is the one
            // built by GetSummarizedSessionEvent.
            this.GetSummarizedSessionEvent(SessionEvents.Rera, out values);
            return values;
        }

        /// <summary>
        /// This requests the PressurePulse event
        /// 
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the session event occurred
        ///     [0][Pressure]  - Pressure of the Pulse
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetPressurePulseFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values = new SortedList<DateTime, List<RelativeTimeData>>();
            // The dictionary created above is replaced by the out parameter; only sessions with
            // PressurePulse events are present.
            this.GetSummarizedSessionEvent(SessionEvents.PressurePulse, out values);
            return values;
        }

        /// <summary>
        /// This requests the Apnea events.  It does not list any other events
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetApneaFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.Apnea, out values);
            return values;
        }


        /// <summary>
        /// Hypopnea events are made of the following events that are used for drawings:
        ///     CSR Hypopnea (central sleep request)
        ///     Clear Airway Hypopnea
        ///     Obstructed Airway Hypopnea
        ///     Large Leak Hypopnea
        ///        
        /// This requests the concatenated Hypopnea events.  It does not list any other events
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetHypopneaFlags()
        {
            // Order matters: CSR, clear airway, obstructed airway and then large leak hypopneas.
            // Within each session, the merged list keeps the events in that order. Sessions with
            // no CSR hypopneas gain a key only when a later type has entries for them.
            IDictionary<DateTime, List<RelativeTimeData>> values;
            // Sessions with no CSR hypopneas are absent here at first and are added only if a
            // later hypopnea type has entries.
            this.GetSummarizedSessionEvent(SessionEvents.CsrHypopnea, out values);
            IDictionary<DateTime, List<RelativeTimeData>> clearAirwayHypopneas;
            this.GetSummarizedSessionEvent(SessionEvents.ClearAirwayHypopnea, out clearAirwayHypopneas);
            // The merge is passed by ref, but it only changes entries of the dictionary built
            // above, and that dictionary is a fresh SortedList.
            this.MergeEventDictionaries(ref values, clearAirwayHypopneas);
            IDictionary<DateTime, List<RelativeTimeData>> obstructedAirwayHypopneas;
            this.GetSummarizedSessionEvent(SessionEvents.ObstructedAirwayHypopnea, out obstructedAirwayHypopneas);
            this.MergeEventDictionaries(ref values, obstructedAirwayHypopneas);
            IDictionary<DateTime, List<RelativeTimeData>> largeLeakHypopneas;
            this.GetSummarizedSessionEvent(SessionEvents.LargeLeakHypopnea, out largeLeakHypopneas);
            this.MergeEventDictionaries(ref values, largeLeakHypopneas);
            return values;
        }
        /// <summary>
        /// Merge two events <see cref="IDictionary{TKey,TValue}"/> objects into a single one
        /// </summary>
        /// <param name="target">target that is updated with keys from toBeMerged </param>
        /// <param name="toBeMerged">keys to be merged into the target dictionary</param>
        private void MergeEventDictionaries(ref IDictionary<DateTime, List<RelativeTimeData>> target, IDictionary<DateTime, List<RelativeTimeData>> toBeMerged)
        {
            // Each session key is handled on its own. Occurrences are appended, never interleaved
            // by time. Example: a session with 2 CSR hypopneas followed by 3 clear airway
            // hypopneas gives one list of 5 entries, the 2 CSR entries first. Lists that are null
            // or empty in toBeMerged are skipped, so they add no key.
            foreach (var key in toBeMerged)
            {
                if (key.Value != null && key.Value.Count > 0)
                {
                    // The target's key can hold a null list only if a stored event dictionary
                    // mapped the type to null; that case starts an empty list to append to.
                    if (target.ContainsKey(key.Key))
                    {
                        // Create if NULL, otherwise copy so the stored session lists stay unchanged
                        if (target[key.Key] == null)
                        {
                            target[key.Key] = new List<RelativeTimeData>();
                        }
                        else
                        {
                            // Replacing the list with a copy before appending means the
                            // per-session list held in listOfSessionsEvents is never modified.
                            // Without the copy, every call to GetHypopneaFlags would grow the
                            // stored CSR hypopnea data.
                            target[key.Key] = new List<RelativeTimeData>(target[key.Key]);
                        }
                        foreach (var value in key.Value)
                        {
                            target[key.Key].Add(value);
                        }
                    }
                    else
                    {
                        // A new list is made here as well, so later merges into this key append to
                        // the copy and not to the list stored for that event type.
                        target.Add(key.Key, new List<RelativeTimeData>(key.Value));
                    }
                }   // If key is not null - check for value
            }   // For each value
        }

        /// <summary>
        /// This requests the Flow Limitation events:  Flow Limitation detected, start of time, duration
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        /// 
        /// Events detected:
        ///     0 = Flow Limitation
        ///     
        ///     The duration of each event is assumed to be 2 seconds
        ///     
        /// Note:  flowLimitation is the same as obstructedBreathing
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetFlowLimitationFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.FlowLimitation, out values);
            return values;
        }


        /// <summary>
        /// This requests the Snore events:  Snore detected, start of time, duration
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        /// 
        /// Events detected:
        ///     0 = Snore
        ///     
        ///     The duration of each event is calculated based on time of occurances
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetSnoreFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.VibratorySnore, out values);
            return values;
        }

        /// <summary>
        /// This requests the Severe Snore events:  Snore detected, start of time, duration
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        /// 
        /// Events detected:
        ///     0 = Severe Snore
        ///     
        ///     The duration of each event is calculated based on time of occurances
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetExcessiveSnoreFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.ExcessiveSnore, out values);
            return values;
        }

        /// <summary>
        /// This requests the Large Leak events:  Large Leak, start of time, duration
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        /// 
        /// Events detected:
        ///     0 = Large Leak
        ///     
        ///     The duration of each event is calculated based on time of occurances
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetLargeLeakFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.LargeLeak, out values);
            return values;
        }


        /// <summary>
        /// This requests the Variable Breathing (VB) events:  VB detected, start of time, duration
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        /// 
        /// Events detected:
        ///     0 = VB
        ///     
        ///     The duration of each event is calculated based on time of occurances
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetVariableBreathingFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.VariableBreathing, out values);
            return values;
        }
        /// <summary>
        /// This requests the Clear Airway Hypopnea events:  clearAirwayHypopnea, start of time, duration
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        /// 
        /// Events detected:
        ///     0 = clearAirwayHypopnea
        ///     
        ///     The duration of each event is calculated based on time of occurances
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetClearAirwayHypopneaFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.ClearAirwayHypopnea, out values);
            return values;
        }

        /// <summary>
        /// This requests the Clear Airway Apnea events:  clearAirwayApnea, start of time, duration
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        /// 
        /// Events detected:
        ///     0 = clearAirwayApnea
        ///     
        ///     The duration of each event is calculated based on time of occurances
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetClearAirwayApneaFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.ClearAirwayApnea, out values);
            return values;
        }


        /// <summary>
        /// This requests the Obstructed Airway Apnea events:  obstructedAirwayApnea, start of time, duration
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        /// 
        /// Events detected:
        ///     0 = obstructedAirwayApnea
        ///     
        ///     The duration of each event is calculated based on time of occurances
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetObstructedAirwayApneaFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.ObstructedAirwayApnea, out values);
            return values;
        }
        /// <summary>
        /// This requests the Obstructed Airway HYpopnea events:  obstructedAirwayHypopnea, start of time, duration
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        /// 
        /// Events detected:
        ///     0 = obstructedAirwayHypopnea
        ///     
        ///     The duration of each event is calculated based on time of occurances
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetObstructedAirwayHypopneaFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.ObstructedAirwayHypopnea, out values);
            return values;
        }
        /// <summary>
        /// This requests the Large Leak Apnea (Hypopnea) events:  largeLeakApneaHypopnea, start of time, duration
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        /// 
        /// Events detected:
        ///     0 = largeLeakApneaHypopnea
        ///     
        ///     The duration of each event is calculated based on time of occurances
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetLargeLeakApneaHypopneaFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.LargeLeakHypopnea, out values);
            return values;
        }

        /// <summary>
        /// This requests the Obstructed events
        /// 
        /// Note:  Obstructed is the same as Breath Not Detected (BND)
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetObstructedBreathFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.ObstructedBreath, out values);
            return values;
        }

        /// <summary>
        /// This requests the Cheynes-Strokes Breathing (CSB) events:  CSB detected, start of time, duration
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        /// 
        /// Events detected:
        ///     0 = CSB
        ///     
        ///     The duration of each event is calculated based on time of occurances
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetPeriodicBreathingFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.Periodic, out values);
            return values;
        }

        /// <summary>
        /// This requests convinience CSR flags
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        /// 
        /// Events detected:
        ///     0 = CSB
        ///     
        ///     The duration of each event is calculated based on time of occurances
        /// 
        /// Note: CSR is the name given to the Periodic events.  See <see cref="GetPeriodicBreathingFlags"/>
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetCSRFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.CsrPeriodicBreathing, out values);
            return values;
        }

        /// <summary>
        /// This requests the desaturation flags
        /// 
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        /// 
        /// Events detected:
        ///     0 = Desaturation
        ///     
        ///     The duration of each event is exists
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetDesaturationFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.SatDesat, out values);
            return values;
        }

        /// <summary>
        /// This requests the timed breath flags
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetTimedBreathFlags()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.TimedBreath, out values);
            return values;
        }

        /// <summary>
        /// This requests 
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the pressure event occurred
        ///     [0][Pressure]  - Pressure, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetMinIpapPressureSetting()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.IapMin, out values);
            return values;
        }

        /// <summary>
        /// This requests Maximum IPAP Pressure Values
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the pressure event occurred
        ///     [0][Pressure]  - Pressure, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetMaxIpapPressure()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.PressureMaxIntraratePhase, out values);
            return values;
        }
        /// <summary>
        /// This requests Peak Flow Values
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the event occurred
        ///     [0][Measured]  - Pressure, measured in L/min
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetPeakFlow()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.PeakFlow, out values);
            return values;
        }


        /// <summary>
        /// This requests Tidal Volume Values
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the event occurred
        ///     [0][Measured]  - Tidal Volume, in L
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetTidalVolume()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.TidalVolume, out values);
            return values;
        }

        /// <summary>
        /// This requests Minute Ventilation Values
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the event occurred
        ///     [0][Measured]  - Minute ventilation, L/min
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetMinuteVent()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.MinutesVentilation, out values);
            return values;
        }



        /// <summary>
        /// This requests Breath Rate Values
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the event occurred
        ///     [0][Measured]  - Breath rate, in breaths per minute
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetBreathRate()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.Rr, out values);
            return values;
        }

        /// <summary>
        /// This requests Breath Rate Setting Values
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetBreathRateSetting()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.BpapRr, out values);
            return values;
        }


        /// <summary>
        /// This requests Percent Triggered Breaths Values
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the event occurred
        ///     [0][Measured]  - Triggered Breath percentage
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetPctTrigBreaths()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.PctTrigBreaths, out values);
            return values;
        }

        /// <summary>
        /// This requests 
        ///  
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general useage):
        ///     [0][TimeStamp] - DateTime value for when the pressure event occurred
        ///     [0][Pressure]  - Pressure, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetEpapPressureSetting()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.EpapMin, out values);
            return values;
        }

        /// <summary>
        /// This requests Patient Disconnect flags
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetPatientDisconnectAlarms()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.PatDisconnect, out values);
            return values;
        }

        /// <summary>
        /// This requests Low Minute Ventilation flags
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetLowMinuteVentilationAlarms()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.LowMv, out values);
            return values;
        }

        /// <summary>
        /// This requests Low Pressure flags
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetLowPressureAlarms()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.LowPressure, out values);
            return values;
        }

        /// <summary>
        /// This requests High Pressure flags
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetHighPressureAlarms()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.HighPressure, out values);
            return values;
        }

        /// <summary>
        /// This requests Low Tidal Volume flags
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetLowTidalVolumeAlarms()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.LowVp, out values);
            return values;
        }

        /// <summary>
        /// This requests Exhaled Port flags
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetExhalationPortAlarms()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.ExhaledPort, out values);
            return values;
        }

        /// <summary>
        /// This requests Low Pressure Support flags
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetLowPressureSupportAlarms()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.LowPressureSupport, out values);
            return values;
        }

        /// <summary>
        /// This requests Apnea flags
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetApneaAlarms()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.ApneaAlarm, out values);
            return values;
        }

        /// <summary>
        /// This requests HighRespiratoryRate flags
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetHighRespiratoryRateAlarms()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.HighRespiratoryRate, out values);
            return values;
        }


        /// <summary>
        /// This requests LossOfSpO2Signal flags
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetLossOfSpO2SignalAlarms()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.LossOfSpo2Signal, out values);
            return values;
        }

        /// <summary>
        /// This requests LowSpO2 flags
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetLowSpO2Alarms()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.LowSpo2, out values);
            return values;
        }

        /// <summary>
        /// This requests Unintended Leak flags
        /// It returns Dictionary is the form (see the general GetCpapPressure comments for general usage):
        ///     [0][TimeStamp] - DateTime value for when the pressure event occurred
        ///     [0][Pressure]  - Pressure, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetUnintendedLeak()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            this.GetSummarizedSessionEvent(SessionEvents.UnintendedLeak, out values);
            return values;
        }

        /// <summary>
        /// This requests the Humidifier Method Setting
        /// 
        /// It returns a dictionary with the session start timestamp = setting value
        /// </summary>
        /// <returns></returns>
        public IDictionary<DateTime, float> GetHumidifierMethodSetting()
        {
            IDictionary<DateTime, float> values;
            // Each session with settings gets an entry, with -1.0 where HumidificationMode was not
            // recorded.
            this.GetSummarizedSessionSettings(Settings.HumidificationMode, out values);
            return values;
        }

        /// <summary>
        /// This requests the Auto-Check statistics available setting
        /// 
        /// It returns a dictionary with the session start timestamp = setting value
        /// </summary>
        /// <returns></returns>
        public IDictionary<DateTime, float> GetAutoCheckStatsAvailable()
        {
            IDictionary<DateTime, float> values;
            // Each session with settings gets an entry, with -1.0 where EzStartValAvailable was
            // not recorded.
            this.GetSummarizedSessionSettings(Settings.EzStartValAvailable, out values);
            return values;
        }

        #endregion


        #region TrendName functions


        /// <summary>
        /// This requests the session statistic "Opening Adaptive Threshold Pressure" for a date range.
        /// It returns a dictionary with the unix start timestampd = data
        /// 
        /// Ex.
        ///     [0][timestamp]         = 2008-10-10-02-30-15
        ///     [0][openingATPressure] = 6.2f
        /// </summary>
        public IDictionary<DateTime, float> GetOpeningAdaptiveThresholdPressure()
        {
            IDictionary<DateTime, float> values;
            // Each session with statistics gets an entry, with -1.0 where EzNeAdaptThresholdOpen
            // is absent.
            this.GetSummarizedSessionStatistic(Statistics.EzNeAdaptThresholdOpen, out values);
            return values;

        }


        /// <summary>
        /// This requests the session statistic "Apneas At Pressures" for a date range.
        /// It returns a dictionary with the unix start timestampd = data
        /// 
        /// Ex.
        ///     [0][timestamp]         = 2008-10-10-02-30-15
        ///     [0][ApneasAtPressures] = SortedList<int,HistogramCounter)AtPressure>
        /// </summary>
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetApneasAtPressures()
        {
            IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> values;
            // Only sessions whose histogram set contains ApneasHistogram are returned. The inner
            // lists are keyed by int pressure bins in ascending order.
            this.GetSummarizedSessionEventAtPressureHistogram(HistogramCounterAtMeasuredValue.ApneasHistogram, out values);
            return values;
        }

        /// <summary>
        /// This requests the session statistic "Hypopneas At Pressures" for a date range.
        /// It returns a dictionary with the unix start timestampd = data
        /// 
        /// Ex.
        ///     [0][timestamp]            = 2008-10-10-02-30-15
        ///     [0][HypopneasAtPressures] = SortedList<int,HistogramCounter)AtPressure>
        /// </summary>
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetHypopneasAtPressures()
        {
            IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> values;
            // Only sessions with a HypopneasHistogram are returned, and the shared inner lists are
            // not copied.
            this.GetSummarizedSessionEventAtPressureHistogram(HistogramCounterAtMeasuredValue.HypopneasHistogram, out values);
            return values;
        }

        /// <summary>
        /// This requests the Variable Breathing at Pressures Values: Variable Breathing detected, at start of event, at each pressure
        /// 
        /// It returns Dictionary is the form.  Responds with a SortedList of pressures and total occurances at those pressures for each given session.
        /// The key is timestamp (file based on initial file data), and
        /// the data is a key/value pair: <(float)pressure, (int)occurances>
        /// (All values are in float or int terms)
        /// 
        /// Example:
        ///    The values are returned into a dictionary (to be returned):
        ///   
        ///  [0]
        ///     timestamp                 = (DateTime)2008-15-02-08-25-002
        ///     hypopneasAtPressureData[0]= SortedList<7.0,4>; SortedList<8.0,2>; ;SortedList<9.0,10> .. Hypopneas at sorted pressures of 7.0, 8.0, 9.0, etc...
        /// 
        /// To Access:
        ///       DateTime timeStamp                                          = (DateTime)data[0]["timestamp"];
        ///       SortedList<float,(int)Occurances> variableBreathingPressure   = (SortedList<float, (int)Occurances>)data[0]["printableReport.VariableBreathingHistogramAtPressures"];
        /// </summary>
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetVariableBreathingAtPressures()
        {
            IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> values;
            // Only sessions with a VariableBreathingHistogram are returned.
            this.GetSummarizedSessionEventAtPressureHistogram(HistogramCounterAtMeasuredValue.VariableBreathingHistogram, out values);
            return values;
        }

        /// <summary>
        /// This requests the Flow Limitation at Pressures Values: Flow Limitation detected, at start of event, at each pressure
        /// 
        /// It returns Dictionary is the form.  Responds with a SortedList of pressures and total occurances at those pressures for each given session.
        /// The key is timestamp (file based on initial file data), and
        /// the data is a key/value pair: <(float)pressure, (int)occurances>
        /// (All values are in float or int terms)
        /// 
        /// Example:
        ///    The values are returned into a dictionary (to be returned):
        ///   
        ///  [0]
        ///     timestamp                 = (DateTime)2008-15-02-08-25-002
        ///     hypopneasAtPressureData[0]= SortedList<7.0,4>; SortedList<8.0,2>; ;SortedList<9.0,10> .. Hypopneas at sorted pressures of 7.0, 8.0, 9.0, etc...
        /// 
        /// To Access:
        ///       DateTime timeStamp                                          = (DateTime)data[0]["timestamp"];
        ///       SortedList<float,(int)Occurances> flowLimitationPressure   = (SortedList<float, (int)Occurances>)data[0]["printableReport.FlowLimitationHistogramAtPressures"];
        /// </summary>
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetFlowLimitationAtPressures()
        {
            IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> values;
            // Only sessions with a FlowLimitationHistogram are returned.
            this.GetSummarizedSessionEventAtPressureHistogram(HistogramCounterAtMeasuredValue.FlowLimitationHistogram, out values);
            return values;
        }


        /// <summary>
        /// This requests the Severe Snore at Pressures Values: Severe Snore detected, at start of event, at each pressure
        /// 
        /// It returns Dictionary is the form.  Responds with a SortedList of pressures and total occurances at those pressures for each given session.
        /// The key is timestamp (file based on initial file data), and
        /// the data is a key/value pair: <(float)pressure, (int)occurances>
        /// (All values are in float or int terms)
        /// 
        /// Example:
        ///    The values are returned into a dictionary (to be returned):
        ///   
        ///  [0]
        ///     timestamp                 = (DateTime)2008-15-02-08-25-002
        ///     severeSnoreAtPressureData[0]= SortedList<7.0,4>; SortedList<8.0,2>; ;SortedList<9.0,10> .. severeSnore at sorted pressures of 7.0, 8.0, 9.0, etc...
        /// 
        /// To Access:
        ///       DateTime timeStamp                                          = (DateTime)data[0]["timestamp"];
        ///       SortedList<float,(int)Occurances> severeSnorePressure   = (SortedList<float, (int)Occurances>)data[0]["printableReport.SevereSnoreHistogramAtPressures"];
        /// </summary>
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetSevereSnoreAtPressures()
        {
            IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> values;
            // Only sessions with a SevereSnoreHistogram are returned.
            this.GetSummarizedSessionEventAtPressureHistogram(HistogramCounterAtMeasuredValue.SevereSnoreHistogram, out values);
            return values;
        }

        /// <summary>
        /// This requests the Moderate Snore at Pressures Values: Moderate Snore detected, at start of event, at each pressure
        /// 
        /// It returns Dictionary is the form.  Responds with a SortedList of pressures and total occurances at those pressures for each given session.
        /// The key is timestamp (file based on initial file data), and
        /// the data is a key/value pair: <(float)pressure, (int)occurances>
        /// (All values are in float or int terms)
        /// 
        /// Example:
        ///    The values are returned into a dictionary (to be returned):
        ///   
        ///  [0]
        ///     timestamp                 = (DateTime)2008-15-02-08-25-002
        ///     ModerateSnoreAtPressureData[0]= SortedList<7.0,4>; SortedList<8.0,2>; ;SortedList<9.0,10> .. ModerateSnore at sorted pressures of 7.0, 8.0, 9.0, etc...
        /// 
        /// To Access:
        ///       DateTime timeStamp                                          = (DateTime)data[0]["timestamp"];
        ///       SortedList<float,(int)Occurances> moderateSnorePressure   = (SortedList<float, (int)Occurances>)data[0]["printableReport.ModerateSnoreHistogramAtPressures"];
        /// </summary>
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetModerateSnoreAtPressures()
        {
            IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> values;
            // Only sessions with a ModerateSnoreHistogram are returned.
            this.GetSummarizedSessionEventAtPressureHistogram(HistogramCounterAtMeasuredValue.ModerateSnoreHistogram, out values);
            return values;
        }

        /// <summary>
        /// This requests the Mild Snore at Pressures Values: Mild Snore detected, at start of event, at each pressure
        /// 
        /// It returns Dictionary is the form.  Responds with a SortedList of pressures and total occurances at those pressures for each given session.
        /// The key is timestamp (file based on initial file data), and
        /// the data is a key/value pair: <(float)pressure, (int)occurances>
        /// (All values are in float or int terms)
        /// 
        /// Example:
        ///    The values are returned into a dictionary (to be returned):
        ///   
        ///  [0]
        ///     timestamp                 = (DateTime)2008-15-02-08-25-002
        ///     MildSnoreAtPressureData[0]= SortedList<7.0,4>; SortedList<8.0,2>; ;SortedList<9.0,10> .. MildSnore at sorted pressures of 7.0, 8.0, 9.0, etc...
        /// 
        /// To Access:
        ///       DateTime timeStamp                                          = (DateTime)data[0]["timestamp"];
        ///       SortedList<float,(int)Occurances> MildSnorePressure   = (SortedList<float, (int)Occurances>)data[0]["printableReport.MildSnoreHistogramAtPressures"];
        /// </summary>
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetMildSnoreAtPressures()
        {
            IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> values;
            // Only sessions with a MildSnoreHistogram are returned.
            this.GetSummarizedSessionEventAtPressureHistogram(HistogramCounterAtMeasuredValue.MildSnoreHistogram, out values);
            return values;
        }

        /// <summary>
        /// This requests the NRAH flags
        /// </summary>
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetNRAHAtPressures()
        {
            IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> values;
            // Only sessions with a NonresponsiveHeatingHistogram are returned.
            this.GetSummarizedSessionEventAtPressureHistogram(HistogramCounterAtMeasuredValue.NonresponsiveHeatingHistogram, out values);
            return values;
        }

        /// <summary>
        /// This requests the Time at Pressures Values: Time, at start of event, at each pressure
        /// 
        /// It returns Dictionary is the form.  Responds with a SortedList of pressures and total occurances at those pressures for each given session.
        /// The key is timestamp (file based on initial file data), and
        /// the data is a key/value pair: <(float)pressure, (int)occurances>
        /// (All values are in float or int terms)
        /// 
        /// Example:
        ///    The values are returned into a dictionary (to be returned):
        ///   
        ///  [0]
        ///     timestamp                 = (DateTime)2008-15-02-08-25-002
        ///     timeInPressureAtPressureData[0]= SortedList<7.0,4>; SortedList<8.0,2>; ;SortedList<9.0,10> .. TimeInPressure at sorted pressures of 7.0, 8.0, 9.0, etc...
        /// 
        /// To Access:
        ///       DateTime timeStamp                                          = (DateTime)data[0]["timestamp"];
        ///       SortedList<float,(int)Occurances> timeInPressurePressure   = (SortedList<float, (int)Occurances>)data[0]["printableReport.TimeInPressureAtPressures"];
        /// </summary>
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetTimeAtPressures()
        {
            IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> values;
            // The time-at-pressure data comes from the VentilatingHistogram counter.
            this.GetSummarizedSessionEventAtPressureHistogram(HistogramCounterAtMeasuredValue.VentilatingHistogram, out values);
            return values;
        }

        /// <summary>
        /// This requests the Obstructed Airway Apnea at Pressures Values: Obstructed Airway Apnea, at start of event, at each pressure
        /// 
        /// It returns Dictionary is the form.  Responds with a SortedList of pressures and total occurances at those pressures for each given session.
        /// The key is timestamp (file based on initial file data), and
        /// the data is a key/value pair: <(float)pressure, (int)occurances>
        /// (All values are in float or int terms)
        /// 
        /// Example:
        ///    The values are returned into a dictionary (to be returned):
        ///   
        ///  [0]
        ///     timestamp                 = (DateTime)2008-15-02-08-25-002
        ///     obstructedAirwayApneaAtPressureData[0]= SortedList<7.0,4>; SortedList<8.0,2>; ;SortedList<9.0,10> .. ObstructedAirwayApnea at sorted pressures of 7.0, 8.0, 9.0, etc...
        /// 
        /// To Access:
        ///       DateTime timeStamp                                          = (DateTime)data[0]["timestamp"];
        ///       SortedList<float,(int)Occurances> obstructedAirwayApneaPressure   = (SortedList<float, (int)Occurances>)data[0]["printableReport.ObstructedAirwayApneaHistogramAtPressures"];
        /// </summary>
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetObstructedAirwayApneasAtPressures()
        {
            IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> values;
            // Only sessions with an ObstructedAirwayApneaHistogram are returned.
            this.GetSummarizedSessionEventAtPressureHistogram(HistogramCounterAtMeasuredValue.ObstructedAirwayApneaHistogram, out values);
            return values;
        }


        /// <summary>
        /// This requests the RERA at Pressures Values: RERA, at start of event, at each pressure
        /// 
        /// It returns Dictionary is the form.  Responds with a SortedList of pressures and total occurances at those pressures for each given session.
        /// The key is timestamp (file based on initial file data), and
        /// the data is a key/value pair: <(float)pressure, (int)occurances>
        /// (All values are in float or int terms)
        /// 
        /// Example:
        ///    The values are returned into a dictionary (to be returned):
        ///   
        ///  [0]
        ///     timestamp                 = (DateTime)2008-15-02-08-25-002
        ///     reraAtPressureData[0]= SortedList<7.0,4>; SortedList<8.0,2>; ;SortedList<9.0,10> .. RERA at sorted pressures of 7.0, 8.0, 9.0, etc...
        /// 
        /// To Access:
        ///       DateTime timeStamp                                          = (DateTime)data[0]["timestamp"];
        ///       SortedList<float,(int)Occurances> reraPressure              = (SortedList<float, (int)Occurances>)data[0]["printableReport.ReraHistogramAtPressures"];
        /// </summary>
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetRERAsAtPressures()
        {
            IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> values;
            // Only sessions with a ReraHistogram are returned.
            this.GetSummarizedSessionEventAtPressureHistogram(HistogramCounterAtMeasuredValue.ReraHistogram, out values);
            return values;
        }

        /// <summary>
        /// This requests the Clear Airway Apnea at Pressures Values: Clear Airway Apnea, at start of event, at each pressure
        /// 
        /// It returns Dictionary is the form.  Responds with a SortedList of pressures and total occurances at those pressures for each given session.
        /// The key is timestamp (file based on initial file data), and
        /// the data is a key/value pair: <(float)pressure, (int)occurances>
        /// (All values are in float or int terms)
        /// 
        /// Example:
        ///    The values are returned into a dictionary (to be returned):
        ///   
        ///  [0]
        ///     timestamp                 = (DateTime)2008-15-02-08-25-002
        ///     clearAirwayApneaPressureData[0]= SortedList<7.0,4>; SortedList<8.0,2>; ;SortedList<9.0,10> .. ClearAirwayApnea at sorted pressures of 7.0, 8.0, 9.0, etc...
        /// 
        /// To Access:
        ///       DateTime timeStamp                                          = (DateTime)data[0]["timestamp"];
        ///       SortedList<float,(int)Occurances> clearAirwayApneaPressure              = (SortedList<float, (int)Occurances>)data[0]["printableReport.ClearAirwayApneaHistogramAtPressures"];
        /// </summary>
        public IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> GetClearAirwayApneasAtPressures()
        {
            IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> values;
            // Only sessions with a ClearAirwayApneaHistogram are returned.
            this.GetSummarizedSessionEventAtPressureHistogram(HistogramCounterAtMeasuredValue.ClearAirwayApneaHistogram, out values);
            return values;
        }

        /// <summary>
        /// This requests the session statistic "Average CPAP pressure" for a date range.
        /// It returns a dictionary with the unix start timestampd = data
        /// 
        /// Ex.
        ///     [0][timestamp]         = 2008-10-10-02-30-15
        ///     [0][trendAverageCpapPres] = 10.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendAverageCpapPressure()
        {
            IDictionary<DateTime, float> values;
            // The average comes from the EzPressAvg30 statistic; sessions without it report -1.0.
            this.GetSummarizedSessionStatistic(Statistics.EzPressAvg30, out values);
            return values;
        }

        /// <summary>
        /// This requests the session statistic "Max Titrated Epap Pressure" for a date range.
        /// It returns a dictionary with the unix start timestampd = data
        /// 
        /// Ex.
        ///     [0][timestamp]         = 2008-10-10-02-30-15
        ///     [0][trendMaxTitratedEpapPres] = 10.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendMaxTitratedEpapPressure()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.EzPressMaxEpap30, out values);

            return values;

        }

        /// <summary>
        /// This requests the session statistic "AvgExhaledTidalVolume" for a date range.
        /// It returns a dictionary with the unix start timestampd = data
        /// 
        /// Ex.
        ///     [0][timestamp]         = 2008-10-10-02-30-15
        ///     [0][trendAvgExhaledTidalVolume] = 10.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendAvgExhaledTidalVolume()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.AvgExhaledTidalVolume, out values);

            return values;
        }



        /// <summary>
        /// This requests the session statistic "Max Titrated IPAP Pressure" for a date range.
        /// It returns a dictionary with the unix start timestampd = data
        /// 
        /// Ex.
        ///     [0][timestamp]         = 2008-10-10-02-30-15
        ///     [0][trendMaxTitratedIpapPres] = 10.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendMaxTitratedIpapPressure()
        {
            IDictionary<DateTime, float> values;
            // This trend reads the IapMax statistic, which is distinct from the IapMax setting
            // read by GetTrendMaxIpapPressureSetting.
            this.GetSummarizedSessionStatistic(Statistics.IapMax, out values);

            return values;
        }

        /// <summary>
        /// This requests the session statistic "Max Titrated Cpap Pressure" for a date range.
        /// It returns a dictionary with the unix start timestampd = data
        /// 
        /// Ex.
        ///     [0][timestamp]         = 2008-10-10-02-30-15
        ///     [0][trendTitratedCpapPres] = 10.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendMaxTitratedCpapPressure()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.EzMaxCpap, out values);

            return values;
        }

        /// <summary>
        /// This requests the session statistic "Trend last CPAP" for a date range.
        /// It returns a dictionary with the unix start timestampd = data
        /// 
        /// Ex.
        ///     [0][timestamp]         = 2008-10-10-02-30-15
        ///     [0][trendLastCpapPresSetting] = 10.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendLastCpapPressureSetting()
        {
            IDictionary<DateTime, float> values;
            // This reads a setting, not a statistic, although the summary calls it a statistic; a
            // missing value is -1.0.
            this.GetSummarizedSessionSettings(Settings.EzCpap, out values);

            return values;
        }


        /// <summary>
        /// This requests the session statistic "Trend last EPAP" for a date range.
        /// It returns a dictionary with the unix start timestampd = data
        /// 
        /// Ex.
        ///     [0][timestamp]         = 2008-10-10-02-30-15
        ///     [0][trendLastEpapPresSetting] = 10.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendLastEpapPressureSetting()
        {
            IDictionary<DateTime, float> values;
            // This reads the EzEpap setting; a session without it reports -1.0.
            this.GetSummarizedSessionSettings(Settings.EzEpap, out values);

            return values;
        }


        /// <summary>
        /// This requests the session statistic "Trend last iPAP" for a date range.
        /// It returns a dictionary with the unix start timestampd = data
        /// 
        /// Ex.
        ///     [0][timestamp]         = 2008-10-10-02-30-15
        ///     [0][trendLastIpapPresSetting] = 10.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendLastIpapPressureSetting()
        {
            IDictionary<DateTime, float> values;
            // This reads the EzIpap setting; a session without it reports -1.0.
            this.GetSummarizedSessionSettings(Settings.EzIpap, out values);

            return values;
        }


        /// <summary>
        /// This requests the session statistic "Average Leak" for a date range.
        /// It returns a dictionary with the unix start timestampd = data
        /// 
        /// Ex.
        ///     [0][timestamp]         = 2008-10-10-02-30-15
        ///     [0][trendCpapLeak] = 10.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendAverageLeak()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.AverageLeak, out values);

            return values;
        }

        /// <summary>
        /// This requests the efficiency stat for the epap pressure session data.
        /// It returns a dictionary with the unix date timestamp = EPAP data for that day
        /// 
        /// Ex.
        ///     [0][timestamp]    = 2008-10-10-02-30-15
        ///     [0][efficiency] = 6.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendAverageEpap()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.EzEpapAverage, out values);

            return values;

        }


        /// <summary>
        /// This requests a SinglePress/Auto-EzStart IPAP Average statistics
        ///  
        /// It returns a dictionary with the session start timestamp = average IPAP, measured in cmH2O
        /// </summary>
        public IDictionary<DateTime, float> GetTrendAverageIpap()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.EzIpapAverage, out values);

            return values;
        }

        /// <summary>
        /// This requests the efficiency stat for the apnea index session data.
        /// It returns a dictionary with the unix date timestamp = apneaindex data for that day
        /// 
        /// Ex.
        ///     [0][timestamp]    = 2008-10-10-02-30-15
        ///     [0][efficiency] = 6.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendApneaIndex()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.ApneaIndex, out values);

            return values;
        }


        /// <summary>
        /// This requests the RERA index values
        /// 
        /// It returns a dictionary with the unix date timestamp = RERA index
        /// </summary>
        public IDictionary<DateTime, float> GetTrendRERAIndex()
        {
            IDictionary<DateTime, float> values = new SortedList<DateTime, float>();
            // The out parameter replaces the initial SortedList. Sessions lacking ReraIndex still
            // appear, with the value -1.0.
            this.GetSummarizedSessionStatistic(Statistics.ReraIndex, out values);
            return values;
        }

        /// <summary>
        /// This requests the efficiency stat for the Hypopnea index session data.
        /// It returns a dictionary with the unix date timestamp = Hypopnea data for that day
        /// 
        /// Ex.
        ///     [0][timestamp]    = 2008-10-10-02-30-15
        ///     [0][efficiency] = 6.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendHypopneaIndex()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.HypopneaIndex, out values);

            return values;
        }
        /// <summary>
        /// This requests AHI index ( (apneaindex+hypopneaindex)/hours recording on )
        /// It returns a dictionary with the unix date timestamp = AHI index data for that day
        /// 
        /// Ex.
        ///     [0][timestamp]    = 2008-10-10-02-30-15
        ///     [0][efficiency] = 6.2f
        /// </summary>
        public IDictionary<DateTime, float> GetAHI()
        {
            IDictionary<DateTime, float> values;
            // The AHI is read as stored in the AhIndex statistic and is not computed here from the
            // apnea and hypopnea indexes.
            this.GetSummarizedSessionStatistic(Statistics.AhIndex, out values);
            return values;
        }


        /// <summary>
        /// This requests the efficiency stat for the ninetypercent cpap session data.
        /// It returns a dictionary with the unix date timestamp = ninetypercent cpap data for that day
        /// 
        /// Ex.
        ///     [0][timestamp]    = 2008-10-10-02-30-15
        ///     [0][efficiency] = 6.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendNinetyPercentCpap()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.EzPress90, out values);

            return values;
        }

        /// <summary>
        /// This requests the efficiency stat for the ninetypercent epap session data.
        /// It returns a dictionary with the unix date timestamp = ninetypercent epap data for that day
        /// 
        /// Ex.
        ///     [0][timestamp]    = 2008-10-10-02-30-15
        ///     [0][efficiency] = 6.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendNinetyPercentEpap()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.EzEpap90, out values);

            return values;
        }

        /// <summary>
        /// This requests the efficiency stat for the ninetypercent ipap session data.
        /// It returns a dictionary with the unix date timestamp = ninetypercent ipap data for that day
        /// 
        /// Ex.
        ///     [0][timestamp]    = 2008-10-10-02-30-15
        ///     [0][efficiency] = 6.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendNinetyPercentIpap()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.EzIpap90, out values);

            return values;
        }


        /// <summary>
        /// This requests the efficiency stat for the large leak session data.
        /// It returns a dictionary with the unix date timestamp = large leak data for that day
        /// 
        /// Ex.
        ///     [0][timestamp]    = 2008-10-10-02-30-15
        ///     [0][efficiency] = 6.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendTimeInLargeLeak()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.MinInLaPhase, out values);

            return values;
        }

        /// <summary>
        /// This requests the time in apnea session data.
        /// It returns a dictionary with the unix date timestamp = time in apnea data for that day
        /// 
        /// Ex.
        ///     [0][timestamp]    = 2008-10-10-02-30-15
        ///     [0][efficiency] = 6.2f
        /// </summary>
        public IDictionary<DateTime, float> GetTrendTimeInApnea()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.MinInApPhase, out values);

            return values;
        }

        public IDictionary<DateTime, float> GetTrendTimeInClearAirwayApnea()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.MinInClearAirway, out values);

            return values;
        }

        public IDictionary<DateTime, float> GetTrendTimeInObstructedAirwayApnea()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.MinInObApAirway, out values);

            return values;
        }
        /// <summary>
        /// This requests the efficiency stat for the pctOfNightInPeriodicBreathing session data.
        /// It returns a dictionary with the unix date timestamp = pctOfNightInPeriodicBreathing data for that day
        /// </summary>
        public IDictionary<DateTime, float> GetTrendPctOfNightInPB()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.PctOfNightInPeriodicBreathing, out values);
            // A session without this statistic reports -1.0, which a percentage graph must not
            // plot as a value.
            return values;
        }

        public IDictionary<DateTime, float> GetTrendPctOfNightInCSR()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.PctOfNightInCsr, out values);
            return values;
        }

        /// <summary>
        /// This requests the efficiency stat for the trendMaxPressureSetting session data.
        /// It returns a dictionary with the unix date timestamp = trendMaxPressureSetting data for that day
        /// </summary>
        public IDictionary<DateTime, float> GetTrendMaxPressureSetting()
        {
            IDictionary<DateTime, float> values;
            // This reads the BpapMax setting; the graph getter GetMaxPressureSetting reads the
            // BpapMax event instead.
            this.GetSummarizedSessionSettings(Settings.BpapMax, out values);
            return values;
        }

        /// <summary>
        /// This requests the efficiency stat for the trendAvgPressureSupport session data.
        /// It returns a dictionary with the unix date timestamp = trendAvgPressureSupport data for that day
        /// </summary>
        public IDictionary<DateTime, float> GetTrendAvgPressureSupport()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.PsAverage, out values);
            return values;
        }

        /// <summary>
        /// This requests the efficiency stat for the trendMaxEpapPressureSetting session data.
        /// It returns a dictionary with the unix date timestamp = trendMaxEpapPressureSetting data for that day
        /// </summary>
        public IDictionary<DateTime, float> GetTrendMaxEpapPressureSetting()
        {
            IDictionary<DateTime, float> values;
            // The EPAP maximum setting is read from the ApapMax key.
            this.GetSummarizedSessionSettings(Settings.ApapMax, out values);
            return values;

        }

        /// <summary>
        /// This requests the efficiency stat for the trendMinEpapPressureSetting session data.
        /// It returns a dictionary with the unix date timestamp = trendMinEpapPressureSetting data for that day
        /// </summary>
        public IDictionary<DateTime, float> GetTrendMinEpapPressureSetting()
        {
            IDictionary<DateTime, float> values;
            // The EPAP minimum setting is read from the ApapMax's counterpart, the ApapMin key.
            this.GetSummarizedSessionSettings(Settings.ApapMin, out values);
            return values;
        }

        /// <summary>
        /// This requests the efficiency stat for the trendFlowLimIndex session data.
        /// It returns a dictionary with the unix date timestamp = trendFlowLimIndex data for that day
        /// </summary>
        public IDictionary<DateTime, float> GetTrendFlowLimIndex()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.FlowLimitationIndex, out values);
            return values;
        }

        /// <summary>
        /// This requests the efficiency stat for VSI value session data.
        /// It returns a dictionary with the unix date timestamp = VSI value data for that day
        /// </summary>
        public IDictionary<DateTime, float> GetTrendVibSnoreIndex()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.ExcessiveSnoreIndex, out values);
            return values;
        }

        /// <summary>
        /// This requests the efficiency stat for the ClearAirwayApneaIndex value session data.
        /// It returns a dictionary with the unix date timestamp = ClearAirwayApneaIndex data for that day
        /// </summary>
        public IDictionary<DateTime, float> GetTrendClearAirwayApneaIndex()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.ClearAirwayApneaIndex, out values);
            return values;
        }

        /// <summary>
        /// This requests the efficiency stat for the ObstructedAirwayApneaIndex value session data.
        /// It returns a dictionary with the unix date timestamp = ObstructedAirwayApneaIndex data for that day
        /// </summary>
        public IDictionary<DateTime, float> GetTrendObstructedAirwayApneaIndex()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.ObstructedAirwayApneaIndex, out values);
            return values;
        }

        /// <summary>
        /// This requests the efficiency stat for the trendMinPressureSupportSetting session data.
        /// It returns a dictionary with the unix date timestamp = trendMinPressureSupportSetting data for that day
        /// </summary>
        public IDictionary<DateTime, float> GetTrendMinPressureSupportSetting()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionSettings(Settings.PsMin, out values);
            return values;
        }

        /// <summary>
        /// This requests the efficiency stat for the trendMaxPressureSupportSetting session data.
        /// It returns a dictionary with the unix date timestamp = trendMaxPressureSupportSetting data for that day
        /// </summary>
        public IDictionary<DateTime, float> GetTrendMaxPressureSupportSetting()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionSettings(Settings.PsMax, out values);
            return values;
        }

        /// <summary>
        /// This requests the efficiency stat for the trendFlexSetting session data.
        /// It returns a dictionary with the unix date timestamp = trendFlexSetting data for that day
        /// </summary>
        public IDictionary<DateTime, float> GetTrendFlexSetting()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionSettings(Settings.CFlex, out values);
            return values;
        }

        /// <summary>
        /// This requests the trendAvgPctPatientTriggeredBreaths session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendAvgPctPatientTriggeredBreaths()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.PctTrigBreaths30, out values);
            return values;
        }

        /// <summary>
        /// This requests the trendNinetyPercentPressureSupport session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendNinetyPercentPressureSupport()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.PsPress90, out values);
            return values;
        }


        /// <summary>
        /// This requests the trendPctOfNightVB session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendPctOfNightVB()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.PctOfNightInVb, out values);
            return values;
        }

        /// <summary>
        /// This requests the trendAvgBreathRate session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendAvgBreathRate()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.Rr30Avg, out values);
            return values;
        }

        /// <summary>
        /// This requests the trendAvgMinuteVent session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendAvgMinuteVent()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.MvPhaseAve, out values);
            return values;
        }

        /// <summary>
        /// This requests the trendObstructedBreathingIndex (BND) session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendObstructedBreathingIndex()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.BndIndex, out values);
            return values;
        }

        /// <summary>
        /// This requests the trendNinetyPercentLeak session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendNinetyPercentLeak()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.Leak90, out values);
            return values;
        }

        /// <summary>
        /// This requests the trendTimeInExcessivePressure session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendTimeInExcessivePressure()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.PressureExcessiveMins, out values);
            return values;
        }

        /// <summary>
        /// This requests the trendAVAPSRate session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendAVAPSRateSetting()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionSettings(Settings.RRate, out values);
            // The AVAPS rate comes from the RRate setting, not from Rr, which
            // GetTrendBreathRateSetting reads.
            return values;
        }

        /// <summary>
        /// This requests the trendTargetTidalVolume session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendTargetTidalVolumeSetting()
        {
            IDictionary<DateTime, float> values;
            // This is the TidalVolume setting, separate from the TidalVolume event used by
            // GetTidalVolume.
            this.GetSummarizedSessionSettings(Settings.TidalVolume, out values);
            return values;
        }

        /// <summary>
        /// This requests the trendAverageUnintendedLeak session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendAverageUnintendedLeak()
        {
            IDictionary<DateTime, float> values;
            // The unintended leak trend is read from the PpeakRun statistic.
            this.GetSummarizedSessionStatistic(Statistics.PpeakRun, out values);
            return values;
        }

        /// <summary>
        /// This requests the trendMaxIpapPressureSetting session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendMaxIpapPressureSetting()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionSettings(Settings.IapMax, out values);
            return values;
        }

        /// <summary>
        /// This requests the trendMinIpapPressureSetting session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendMinIpapPressureSetting()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionSettings(Settings.IapMin, out values);
            return values;
        }

        /// <summary>
        /// This requests the avgSpO2 session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendAvgSpO2()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.Spo2Average, out values);
            return values;
        }

        /// <summary>
        /// This requests the avgHeartRate session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendAvgHeartRate()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.HrAverage, out values);
            return values;
        }

        /// <summary>
        /// This requests the heatedTubeSetting session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendHeatedTubeSetting()
        {
            IDictionary<DateTime, float> values;
            // This reads a statistic, while GetLastHeatedTubeSetting reads the TubingHeating
            // setting.
            this.GetSummarizedSessionStatistic(Statistics.HeatedTubingTemperature, out values);
            return values;
        }

        /// <summary>
        /// This requests the humidifierSetting session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendHumidifierSetting()
        {
            IDictionary<DateTime, float> values;
            // This reads the statistic; GetLastHumidifierSetting reads the HumidificationHeater
            // setting.
            this.GetSummarizedSessionStatistic(Statistics.HumidificationHeater, out values);
            return values;
        }

        /// <summary>
        /// This requests the humidityLevelSetting session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendHumidityLevelSetting()
        {
            IDictionary<DateTime, float> values;
            // This reads the statistic; GetLastHumidityLevelSetting reads the HumidificationLevel
            // setting.
            this.GetSummarizedSessionStatistic(Statistics.HumidificationLevel, out values);
            return values;
        }

        /// <summary>
        /// This requests the ambientTemperature session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendAmbientTemperatureCelcius()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.AmbientTemperature, out values);
            return values;
        }

        /// <summary>
        /// This requests the ambientHumidity session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendAmbientHumidity()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.AmbientHumidity, out values);
            return values;
        }

        /// <summary>
        /// This requests the lastCPAPPressure session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendLastCpapPressure()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.EzCpapFinal, out values);
            return values;
        }

        /// <summary>
        /// This requests the InspiratoryTimeSetting session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendInspiratoryTimeSetting()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionSettings(Settings.IpTime, out values);
            return values;
        }

        /// <summary>
        /// This requests the BreathRateSetting session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendBreathRateSetting()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionSettings(Settings.Rr, out values);
            return values;
        }

        /// <summary>
        /// This requests the lastHeatedTubeSetting session data.
        /// </summary>
        public IDictionary<DateTime, float> GetLastHeatedTubeSetting()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionSettings(Settings.TubingHeating, out values);
            return values;
        }

        /// <summary>
        /// This requests the lastHumidityLevelSetting session data.
        /// </summary>
        public IDictionary<DateTime, float> GetLastHumidityLevelSetting()
        {
            IDictionary<DateTime, float> values;
            // This reads the same HumidificationLevel key as the statistic trend, but from the
            // settings container.
            this.GetSummarizedSessionSettings(Settings.HumidificationLevel, out values);
            return values;
        }

        /// <summary>
        /// This requests the lastHumidificationMethodSetting session data.
        /// </summary>
        public IDictionary<DateTime, float> GetLastHumidificationMethodSetting()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionSettings(Settings.HumidificationMethod, out values);
            return values;
        }

        /// <summary>
        /// This requests the lastHumidifierSetting session data.
        /// </summary>
        public IDictionary<DateTime, float> GetLastHumidifierSetting()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionSettings(Settings.HumidificationHeater, out values);
            return values;
        }

        /// <summary>
        /// This requests the GPAPActiveSetting session data.
        /// </summary>
        public IDictionary<DateTime, float> GetGPAPActiveSetting()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionSettings(Settings.GpapCurrentEnabled, out values);
            return values;
        }

        /// <summary>
        /// This requests the Mask Fit Percentage session data.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendMaskFitPercentage()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.EzMaskFitPassPercentage, out values);
            return values;
        }

        /// <summary>
        /// This requests the trendPctOfNightInLargeLeak session data.
        /// </summary>
        public IDictionary<DateTime, float> GetLargeLeakPercentage()
        {
            IDictionary<DateTime, float> values;
            this.GetSummarizedSessionStatistic(Statistics.PctOfNightInLargeLeak, out values);
            return values;
        }

        /// <summary>
        /// This requests the lastMaxEZStartPressure session data.
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimeData>> GetLastEZStartMaxPressure()
        {
            IDictionary<DateTime, List<RelativeTimeData>> values;
            // This is an event query, so the result holds one list per session rather than one
            // float.
            this.GetSummarizedSessionEvent(SessionEvents.EzMaxCpapFinalMaxEzStart, out values);
            return values;
        }

        /// <summary>
        /// This requests the periodic max sinpress/autoezstart IPAP data - useful for drawing over periodic breathing sections
        /// 
        /// It returns a list of dictionaries of periodic summary of ipap within a given CSR/periodic breathing event
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimePeriodicData>> GetMaxIpapPressurePeriodic()
        {
            // The stored list is handed out directly, without filtering or copying. Every session
            // added through AddMaxIpapPressurePeriodic is present, and changes by the caller
            // affect this view.
            return this.maxIpapPressurePeriodic;
        }

        /// <summary>
        /// This requests the periodic min sinpress/autoezstart IPAP data - useful for drawing over periodic breathing sections
        /// 
        /// It returns a list of dictionaries of periodic summary of ipap within a given CSR/periodic breathing event
        /// </summary>
        public IDictionary<DateTime, List<RelativeTimePeriodicData>> GetMinIpapPressurePeriodic()
        {
            // Same as the max variant: this returns the live container filled by
            // AddMinIpapPressurePeriodic.
            return this.minIpapPressurePeriodic;
        }

        #endregion
    }
}
