/*
 * Holds one patient's therapy data grouped by day for report building, with each kind of data in
 * its own SortedList keyed by the day's DateTime so that enumeration always runs in date order.
 * Loaders fill the stores through the Add methods, and each Add overwrites whatever was already
 * stored for that day instead of merging. Reports read the data back in two ways: as the live
 * internal collections, or through the many per-item accessors. Those accessors all pass through
 * five private GetSummarized methods, which walk one store and build a fresh date-ordered map of a
 * single statistic, setting, event kind or histogram kind per day. The patient id, the date
 * adjustment and the two offsets are carried alongside the data, but nothing here applies them to
 * the date keys.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Encore.Logger;
using Zentevik.Obtedex.TherapyDataContainers;
using Zentevik.Obtedex.TherapyDataContainers.Base;
using Zentevik.Obtedex.TherapyDataContainers.PSTD;
using Zentevik.Obtedex.TherapyDataContainers.PTD;
using Zentevik.Obtedex.TherapyDataContainers.PTD.Periodic;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Only the patient id and date adjustment are fixed at construction, and every store starts
    /// empty. A new instance therefore answers each accessor with an empty map and each waveform
    /// lookup with false until the Add methods or setters fill it.
    /// </summary>
    public sealed class DayView
    {

        /// <summary>
        /// The constructor always overwrites this field, so the -1 initializer is never observable
        /// from outside. PatientId exposes it read-only.
        /// </summary>
        private int patientId = -1;
        /// <summary>
        /// Starts null and changes only through the PTD property.
        /// </summary>
        private PatientTherapyDeviceData _ptd;
        /// <summary>
        /// Defaults to TimeSpan.Zero until SleepTimeOfDayOffset is set. It is stored as given and
        /// no date key in this view is shifted by it.
        /// </summary>
        private TimeSpan viewSleepZoneOffset;
        /// <summary>
        /// Defaults to 0.0 until TimeZoneOffset is set. Like the sleep offset, it is carried for
        /// callers rather than applied to any key here.
        /// </summary>
        private double viewTimeZoneOffset;
        /// <summary>
        /// Assigned once in the constructor and exposed without a setter, so it cannot change for
        /// the life of the instance.
        /// </summary>
        private PatientSummarizedTherapyDataView.DateOffsetAdjustments dateAdjustment;
        /// <summary>
        /// Get patient data
        /// </summary>
        public PatientTherapyDeviceData PTD
        {
            get { return _ptd; }
            set { _ptd = value; }
        }
        /// <summary>
        /// DAYEVENTS[data[Date][session[SessionEvent]] = RelativeTimeData(start,end,value)
        /// </summary>
        public SortedList<DateTime, Dictionary<SessionEvents, List<RelativeTimeData>>> DayEvents 
        { 
            // Hands out the live collection, so a caller that edits it changes what every event
            // accessor such as GetCpapPressures returns.
            get{return dayEvents;} 
            // Replacing the whole collection skips the null check in AddDayEvents. If null is
            // assigned here, GetSummarizedDayEvents throws inside its try, logs the error, and the
            // public event accessors return an empty map.
            set{dayEvents = value;} 
        }
        /// <summary>
        /// Day histograms [data[Date][session[HISTPSD]List[dataValue][histdata]]]
        /// </summary>
        public SortedList<DateTime, Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, List<HistogramCounterAtPressureData>>>> DayEventsAtPressureHistogram 
        {
            // Live collection shared with the pressure histogram accessors; edits made through it
            // show up in every later GetXAtPressures call.
            get { return dayEventsAtPressureHistogram; }
            // Assigning null or a map with null per-day values here is not checked. The pressure
            // histogram summarizer then fails inside its try and logs the error instead of
            // throwing to the caller.
            set { dayEventsAtPressureHistogram = value; }  
        }
        /// <summary>
        /// Day's oximetry histograms [data[Date][session[HISTPSD]List[dataValue][histOxiData]]]
        /// </summary>
        public SortedList<DateTime, Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, List<HistogramCountersAtOxygenSaturationData>>>> DayEventsAtOximetryHistogram
        {
            // Same live-instance behavior as the pressure histograms; this is the store
            // GetTimeAtOximetry reads.
            get { return dayEventsAtOximetryHistogram; }
            // Bypasses the null check in AddDayOximetryHistograms, just as the other histogram
            // setter bypasses its Add method.
            set { dayEventsAtOximetryHistogram = value; }
        }
        /// <summary>
        /// Days with waveform[Date,HasChannelFlag]   e.g.Key: 8/12/2010, Value: Yes
        /// </summary>
        public SortedList<DateTime, Boolean> DaysWithWaveform { get { return daysWithWaveform; } }
        /// <summary>
        /// waveform channels data in a day[Date][startDate]<br />
        /// Dictionary structure: <br />
        /// waveformsInDay<br />
        /// --Date <br />
        ///------SessionEndTime <br />
        ///-----------ischannel info<br />
        /// </summary>
        public SortedList<DateTime, SortedList<DateTime, ChannelSessionInfo>> WaveformsInDay
        {
            // Returns the instance that GetDayWaveform searches, so entries added through this
            // reference are immediately visible to GetDayWaveform.
            get { return waveformsInDay; }
            // This setter and the collection returned by the getter are the only ways this store
            // changes; no Add method in the class writes to it.
            set { waveformsInDay = value; }
        }

        /// <summary>
        /// Inside this class only AddDaysWithWaveform writes here, and it always stores true. What
        /// separates days in this list is whether a key is present, not whether its value is false.
        /// </summary>
        private SortedList<DateTime, Boolean> daysWithWaveform = new SortedList<DateTime, bool>();
        /// <summary>
        /// Keeps the caller's list object for each day, not a copy. Later changes the caller makes
        /// to that list show through GetWaveformTypesByDate.
        /// </summary>
        private SortedList<DateTime, List<PeriodicChannelTypes>> waveformTypesByDate = new SortedList<DateTime, List<PeriodicChannelTypes>>();
        /// <summary>
        /// The outer key is the day. The inner SortedList orders that day's ChannelSessionInfo
        /// entries by their own DateTime key.
        /// </summary>
        private SortedList<DateTime, SortedList<DateTime, ChannelSessionInfo>> waveformsInDay = new SortedList<DateTime, SortedList<DateTime, ChannelSessionInfo>>();
        /// <summary>
        /// Filled only by AddSessionsIntersectingDay, which stores the caller's SortedList instance
        /// as the day's value.
        /// </summary>
        private SortedList<DateTime, SortedList<DateTime, DaySessionInfo>> sessionsIntersectingDay = new SortedList<DateTime, SortedList<DateTime, DaySessionInfo>>();
        /// <summary>
        /// Backing store for every statistic accessor. A statistic accessor returns exactly one
        /// entry for each day present here, and uses -1 for days whose dictionary lacks that
        /// statistic.
        /// </summary>
        private SortedList<DateTime, Dictionary<Statistics, Single>> ListOfDaysWithStats = new SortedList<DateTime, Dictionary<Statistics, Single>>();
        /// <summary>
        /// Backing store for every setting accessor, with the same one-entry-per-day rule and -1
        /// for a missing setting. The days listed here can differ from the days in the statistics
        /// store, so statistic and setting maps may have different keys.
        /// </summary>
        private SortedList<DateTime, Dictionary<Settings, Single>> ListOfDaysWithSettings = new SortedList<DateTime, Dictionary<Settings, Single>>();
        //PSTD collections
        private SortedList<DateTime, Dictionary<SessionEvents, List<RelativeTimeData>>> dayEvents = new SortedList<DateTime, Dictionary<SessionEvents, List<RelativeTimeData>>>();
        /// <summary>
        /// One mode per day; each AddLastOfDayTherapyMode call for a day replaces the earlier
        /// value, so the value from the final call is the one kept.
        /// </summary>
        private SortedList<DateTime, TherapyModes> lastOfDayTherapyMode = new SortedList<DateTime, TherapyModes>();
        /// <summary>
        /// Same last-write-wins rule per day as the therapy mode store.
        /// </summary>
        private SortedList<DateTime, DeviceDataSource> lastOfDayDeviceDataSource = new SortedList<DateTime, DeviceDataSource>();
        /// <summary>
        /// Same last-write-wins rule per day; the flags value is stored exactly as passed.
        /// </summary>
        private SortedList<DateTime, TherapyModeVariantFlags> lastOfDayModeVariant = new SortedList<DateTime, TherapyModeVariantFlags>();

        /// <summary>
        /// A single total per day. AddConnectTime replaces the stored value for that day instead of
        /// adding to it.
        /// </summary>
        private SortedList<DateTime, float> connectTimeDuration = new SortedList<DateTime, float>();
        /// <summary>
        /// A single total per day, replaced on each AddBlowerTime call for the same day.
        /// </summary>
        private SortedList<DateTime, float> blowerTimeDuration = new SortedList<DateTime, float>();
        //POU connect timeduration can contain more than one duration per day, hence list<list<AbsoluteTimeDurations>>
        private SortedList<DateTime, IList<AbsoluteTimeDuration>> connectTimePOU = new SortedList<DateTime, IList< AbsoluteTimeDuration>>();
        /// <summary>
        /// Like connectTimePOU, holds a whole list of durations per day. AddBlowerTimePOU replaces
        /// an existing day's list rather than appending to it.
        /// </summary>
        private SortedList<DateTime, IList< AbsoluteTimeDuration>> blowerTimePOU = new SortedList<DateTime, IList<AbsoluteTimeDuration>>();
        /// <summary>
        /// For each day, holds one histogram per counter kind; each histogram is a SortedList with
        /// int keys whose values are lists of counter records.
        /// GetSummarizedDayEventAtPressureHistogram reads it one counter kind at a time.
        /// </summary>
        private SortedList<DateTime, Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, List<HistogramCounterAtPressureData>>>> dayEventsAtPressureHistogram =
            new SortedList<DateTime, Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, List<HistogramCounterAtPressureData>>>>();
        /// <summary>
        /// Oximetry counterpart of the pressure histogram store, read by
        /// GetSummarizedDayEventAtOximetryHistogram. Only the TimeAtO2Value kind is read by any
        /// accessor in this class.
        /// </summary>
        private SortedList<DateTime, Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, List<HistogramCountersAtOxygenSaturationData>>>> dayEventsAtOximetryHistogram =
            new SortedList<DateTime, Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, List<HistogramCountersAtOxygenSaturationData>>>>();

        #region constructor
        /// <summary>
        /// The stores are already allocated by their field initializers, so the Add methods can be
        /// called right after construction without any setup call.
        /// </summary>
        public DayView(int patId, PatientSummarizedTherapyDataView.DateOffsetAdjustments dateOffsetApplication)
        {
            patientId = patId;
            dateAdjustment = dateOffsetApplication;
        }
        #endregion
        #region getters&setters
        ///Function calls to return summarized data per day
        private bool GetSummarizedDayEventAtPressureHistogram(HistogramCounterAtMeasuredValue histogramEvent, out IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> histogram)
        {
            // Starts as success; only the catch block turns it false.
            bool bRetVal = true;
            // Allocated before the try so the out parameter is always assigned and non-null. If
            // the loop throws, the caller gets whatever days were copied before the failure.
            histogram = new SortedList<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>>();
            try
            {
                SortedList<int, List<HistogramCounterAtPressureData>> summHistogram;
                // Visits days in ascending date order. The target is also a SortedList, so the
                // result stays date-ordered whatever the insertion order.
                foreach (var item in dayEventsAtPressureHistogram)
                {
                    // Days without this counter kind are left out entirely, unlike statistics and
                    // settings, which fill in -1. An empty histogram for the kind is still copied
                    // here, whereas the oximetry version drops it.
                    if (item.Value.TryGetValue(histogramEvent, out summHistogram))
                    {
                        // Stores the day's histogram object itself, not a copy, so changes made
                        // through the returned map alter this DayView's data.
                        histogram[item.Key] = summHistogram;
                    }
                }
                bRetVal = true;
            }
            catch (System.Exception ex)
            {
                // Any exception is logged with the declaring type and reported as false. One
                // example is a null per-day dictionary put in place through the
                // DayEventsAtPressureHistogram setter.
                Log.LogError("SessionView:GetSummarizedDayEventAtPressureHistogram - SystemException Caught",ex,MethodBase.GetCurrentMethod().DeclaringType);
                bRetVal = false;
            }
            return bRetVal;
        }
        // oximetry version
        private bool GetSummarizedDayEventAtOximetryHistogram(HistogramCounterAtMeasuredValue histogramEvent, out IDictionary<DateTime, SortedList<int, List<HistogramCountersAtOxygenSaturationData>>> oximetryHistogram)
        {
            bool bRetVal = true;
            // Created before the try for the same reason as the pressure version: the out value is
            // never null, even after a failure.
            oximetryHistogram = new SortedList<DateTime, SortedList<int, List<HistogramCountersAtOxygenSaturationData>>>();
            try
            {
                SortedList<int, List<HistogramCountersAtOxygenSaturationData>> summHistogram;
                // Ascending date order, which is preserved because the result is also a
                // SortedList.
                foreach (var item in dayEventsAtOximetryHistogram)
                {
                    // Requires a non-empty histogram, so a day whose TimeAtO2Value list has a
                    // Count of 0 is omitted. If a stored histogram is null, reading Count throws
                    // and the catch below handles it.
                    if ((item.Value.TryGetValue(histogramEvent, out summHistogram)) && (summHistogram.Count > 0))
                    {
                        // Shares the stored SortedList instance with the caller; nothing is
                        // cloned.
                        oximetryHistogram[item.Key] = summHistogram;
                    }
                }
                bRetVal = true;
            }
            catch (System.Exception ex)
            {
                // On failure, logs the error and returns false, and the partly filled map stays in
                // the out parameter.
                Log.LogError("SessionView:GetSummarizedDayEventAtOximetryHistogram - SystemException Caught", ex,MethodBase.GetCurrentMethod().DeclaringType);
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Builds a date-ordered map of one statistic across every day in ListOfDaysWithStats. For
        /// example, if day 1 holds AHI 4.5 and day 2 holds no AHI entry, asking for AHI yields day
        /// 1 → 4.5 and day 2 → -1. A stored -1 and a missing value look the same to callers.
        /// </summary>
        private bool GetSummarizedDayStatistic(Statistics statistic, out IDictionary<DateTime, Single> statisticValue)
        {
            bool bRetVal = true;
            // A new map is built on every call, so callers may edit the result without affecting
            // the stored statistics.
            statisticValue = new SortedList<DateTime, Single>();
            try
            {
                float statValue;
                foreach (var item in ListOfDaysWithStats)
                {
                    statValue = -1;
                    // On a miss TryGetValue sets statValue to 0, so the else branch has to write
                    // -1 itself.
                    if (item.Value.TryGetValue(statistic, out statValue))
                    {
                        statisticValue[item.Key] = statValue;
                    }
                    else
                    {
                        // -1 marks a day that has statistics but not this one. Callers such as
                        // chart code must treat it as an absent value, not as a reading.
                        statisticValue[item.Key] = -1;
                    }
                }
                bRetVal = true;
            }
            catch (System.Exception ex)
            {
                Log.LogError("DayView:GetSummarizedDayStatistic - SystemException Caught",ex,MethodBase.GetCurrentMethod().DeclaringType);
                bRetVal = false;
            }
            return bRetVal;
        }
        /// <summary>
        /// Same algorithm as GetSummarizedDayStatistic but over ListOfDaysWithSettings. Every day
        /// that has any settings gets one entry, with -1 where this setting is missing.
        /// </summary>
        private bool GetSummarizedDaySettings(Settings setting, out IDictionary<DateTime, Single> settingValues)
        {
            bool bRetVal = true;
            settingValues = new SortedList<DateTime, Single>();
            try
            {
                float statValue;
                foreach (var item in ListOfDaysWithSettings)
                {
                    statValue = -1;
                    // A miss leaves statValue at 0, so the explicit -1 in the else branch is what
                    // actually marks the day as lacking this setting.
                    if (item.Value.TryGetValue(setting, out statValue))
                    {
                        settingValues[item.Key] = statValue;
                    }
                    else
                    {
                        // For example, with day 1 holding Cpap 10 and day 2 holding only Flex 2,
                        // asking for Cpap gives day 1 → 10 and day 2 → -1.
                        settingValues[item.Key] = -1;
                    }
                }
                bRetVal = true;
            }
            catch (System.Exception ex)
            {
                // On an exception, the settings gathered so far stay in settingValues and false is
                // returned.
                Log.LogError("DayView:GetSummarizedDaySettings - SystemException Caught",ex,MethodBase.GetCurrentMethod().DeclaringType);
                bRetVal = false;
            }
            return bRetVal;
        }
        /// <summary>
        /// Collects one event kind per day. Only days that carry that kind appear, and no
        /// placeholder is written for the others, so the result can have fewer days than DayEvents.
        /// </summary>
        private bool GetSummarizedDayEvents(SessionEvents dEvent, out IDictionary<DateTime, List<RelativeTimeData>> listOfEventsOnEachDay)
        {
            bool bRetVal = true;
            listOfEventsOnEachDay = new SortedList<DateTime, List<RelativeTimeData>>();
            try
            {
                List<RelativeTimeData> listOfEvents;
                foreach (var item in dayEvents)
                {
                    listOfEvents = new List<RelativeTimeData>();
                    // A per-day dictionary that is null, which only the DayEvents setter can
                    // introduce, throws here; the catch below logs it and keeps the days already
                    // collected.
                    if (item.Value.TryGetValue(dEvent, out listOfEvents))
                    {
                        // Copies the reference to the day's stored list, so the RelativeTimeData
                        // entries are shared with this DayView, not cloned.
                        listOfEventsOnEachDay[item.Key] = listOfEvents;
                    }
                }
                bRetVal = true;
            }
            catch (System.Exception ex)
            {
                // Logged with the declaring type; callers only see the boolean, and the public
                // wrappers do not read it.
                Log.LogError("DayView:GetSummarizedDayEvents - SystemException Caught",ex,MethodBase.GetCurrentMethod().DeclaringType);
                bRetVal = false;
            }
            return bRetVal;
        }
        ///Functions to store day events
        public bool AddDayEvents(DateTime day, Dictionary<SessionEvents, List<RelativeTimeData>> particularDayEvents)
        {
            // Null is refused with false and leaves any existing entry for the day untouched.
            // Otherwise the day's map is replaced wholesale, not merged, so event kinds from an
            // earlier call for the same day are lost.
            if (particularDayEvents == null)
                return false;
            dayEvents[day] = particularDayEvents;
            return true;
        }

        public bool AddDaysWithWaveform(DateTime day)
        {
            // Writing true again for a day already present changes nothing, so repeated calls are
            // harmless.
            daysWithWaveform[day] = true;
            return true;
        }

        public bool AddWaveformTypesByDate(DateTime day, List <PeriodicChannelTypes>channelTypes)
        {
            // No null check, so a null list can be stored here and later come back from
            // GetWaveformTypesByDate.
            waveformTypesByDate[day] = channelTypes;
            return true;
        }

        public bool AddSessionsIntersectingDay(DateTime day, SortedList<DateTime, DaySessionInfo> sessions)
        {
            // Rejects null. A non-null list replaces the day's previous session list, and the
            // caller's instance itself is kept.
            if (sessions == null)
                return false;
            sessionsIntersectingDay[day] = sessions;
            return true;
        }

        public bool AddDayHistograms(DateTime day, Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, List<HistogramCounterAtPressureData>>> histogram)
        {
            // Null returns false without touching the store. A non-null map replaces every counter
            // kind previously stored for the day.
            if (histogram == null)
                return false;
            dayEventsAtPressureHistogram[day] = histogram;
            return true;
        }

        //oximetry version
        public bool AddDayOximetryHistograms(DateTime day, Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, List<HistogramCountersAtOxygenSaturationData>>> oximetryHistogram)
        {
            // Same contract as AddDayHistograms, applied to the oximetry store.
            if (oximetryHistogram == null)
                return false;
            dayEventsAtOximetryHistogram[day] = oximetryHistogram;
            return true;
        }

        public bool AddDayStatistics(DateTime day, Dictionary<Statistics, Single> stats)
        {
            // Replaces the whole statistics dictionary for the day. A statistic present in an
            // earlier call but absent from this one will afterwards read as -1.
            if (stats == null)
                return false;
            ListOfDaysWithStats[day] = stats;
            return true;
        }

        public bool AddDaySettings(DateTime day, Dictionary<Settings, Single> settings)
        {
            // Replaces the day's whole settings dictionary, so settings missing from the new
            // dictionary read as -1 afterwards.
            if (settings == null)
                return false;
            ListOfDaysWithSettings[day] = settings;
            return true;
        }

        public bool AddLastOfDayTherapyMode(DateTime day, TherapyModes mode)
        {
            // Last call for a given day wins, which is the value LastOfDayTherapyMode and
            // GetLastOfDayTherapyMode report.
            lastOfDayTherapyMode[day] = mode;
            return true;
        }

        public bool AddLastOfDayModeVariant(DateTime day, TherapyModeVariantFlags modeVariant)
        {
            // Same last-call-wins rule as AddLastOfDayTherapyMode; always returns true.
            lastOfDayModeVariant[day] = modeVariant;
            return true;
        }

        public bool AddLastOfDayDeviceDataSource(DateTime day, DeviceDataSource dataSource)
        {
            // Overwrites any earlier data source for the day; always returns true.
            lastOfDayDeviceDataSource[day] = dataSource;
            return true;
        }

        public bool AddConnectTimePOU(DateTime day, IList<AbsoluteTimeDuration> connectTimes)
        {
            // Null returns false. Otherwise the list is stored by reference, so appending to it
            // afterwards also changes what GetConnectTimePOU returns.
            if (connectTimes == null)
                return false;
            connectTimePOU[day] = connectTimes;
            return true;
        }

        public bool AddBlowerTimePOU(DateTime day, IList<AbsoluteTimeDuration> blowerTimes)
        {
            // Same rules as AddConnectTimePOU, applied to the blower store.
            if (blowerTimes == null)
                return false;
            blowerTimePOU[day] = blowerTimes;
            return true;
        }

        public bool AddConnectTime(DateTime day, Single connectDuration)
        {
            // Replaces rather than adds to the day's total. Two calls for the same day with 2.5
            // and then 3.0 leave 3.0.
            connectTimeDuration[day] = connectDuration;
            return true;
        }

        public bool AddBlowerTime(DateTime day, Single blowerDuration)
        {
            // Same replace-not-accumulate rule as AddConnectTime.
            blowerTimeDuration[day] = blowerDuration;
            return true;
        }
        /// Get waveform in a particular day
        public bool GetDayWaveform(DateTime day, out SortedList<DateTime, ChannelSessionInfo> dayChannels)
        {
            bool success = false;
            // Left null on a miss, so callers must check the return value before using
            // dayChannels.
            dayChannels = null;
            // The lookup matches the exact DateTime, time of day included. A key stored at
            // midnight is not found with a value of 14:30 on the same date, so callers must pass
            // the same key that was used when storing.
            if (WaveformsInDay.ContainsKey(day))
            {
                dayChannels = WaveformsInDay[day];
                success = true;
            }
            return success;
        }

        /// <summary>
        /// The time zone offset as a TimeSpan
        /// </summary>
        public TimeSpan SleepTimeOfDayOffset
        {
            get { return viewSleepZoneOffset; }
            // Stored as given; none of the date keys in this view are adjusted by it.
            set { viewSleepZoneOffset = value; }
        }

        /// <summary>
        /// The DST and RTC offset 
        /// </summary>
        public Double TimeZoneOffset
        {
            get { return viewTimeZoneOffset; }
            // Stored as given; none of the date keys in this view are adjusted by it.
            set { viewTimeZoneOffset = value; }
        }

        public PatientSummarizedTherapyDataView.DateOffsetAdjustments DateAdjustment
        {
            // No setter exists, so the value chosen at construction holds for the instance's
            // lifetime.
            get { return dateAdjustment; }
        }

        public int PatientId
        {
            // Equals whatever patId the constructor received, including -1 or any other value the
            // caller passes.
            get { return patientId; }
        }

        #endregion

        #region retrieval

        //returns last of day therapy mode by date
        public SortedList<DateTime, TherapyModes> LastOfDayTherapyMode()
        {
            // Returns the internal list itself, the same instance that GetLastOfDayTherapyMode
            // returns typed as IDictionary.
            return lastOfDayTherapyMode;
        }

        //returns last of day mode variant by date
        public SortedList<DateTime, TherapyModeVariantFlags> LastOfDayModeVariant()
        {
            // Same instance as GetLastOfDayModeVariant returns, so edits through either reference
            // are shared.
            return lastOfDayModeVariant;
        }

        //returns last of day datasource
        public SortedList<DateTime, DeviceDataSource> LastOfDayDeviceDataSource()
        {
            // Same instance as GetLastOfDayDeviceDataSource returns.
            return lastOfDayDeviceDataSource;
        }

        /// <summary>
        /// Retrieves days having waveforms and flag indicating the presence
        /// </summary>
        /// <returns>SortedList containing dates with waveform channels</returns>
        public IDictionary<DateTime, Boolean> GetDaysWithWaveForm()
        {
            // The same instance the DaysWithWaveform property exposes, here typed as IDictionary.
            return daysWithWaveform;
        }

        public SortedList<DateTime, List<PeriodicChannelTypes>> GetWaveformTypesByDate()
        {
            // Live collection. Values can be null because AddWaveformTypesByDate accepts null.
            return waveformTypesByDate;
        }

        /// <summary>
        /// key=date, value=SortedList<EndDateTime, DaySessionInfo>
        /// </summary>
        /// <returns>IDictionary<DateTime, SortedList<DateTime, DaySessionInfo>></returns>
        public IDictionary<DateTime, SortedList<DateTime, DaySessionInfo>> GetSessionsInDay()
        {
            // Returns the live store, not a copy, so callers should not modify the inner session
            // lists unless they mean to change this view.
            return sessionsIntersectingDay;            
        }

        /// <summary>
        /// Retrieves the connect time information
        /// </summary>
        /// <returns></returns>
        public IDictionary<DateTime, Single> GetConnectTimeDuration() { return connectTimeDuration; }

        /// <summary>
        /// Live store holding one list of AbsoluteTimeDuration per day, as stored by
        /// AddConnectTimePOU.
        /// </summary>
        public IDictionary<DateTime, IList<AbsoluteTimeDuration>> GetConnectTimePOU() { return connectTimePOU; }

        /// <summary>
        /// Retrieves the blower time information
        /// </summary>
        /// <returns></returns>
        public IDictionary<DateTime, Single> GetBlowerTimeDuration() 
        { return blowerTimeDuration; }
        /// <summary>
        /// Live store; each value is the exact list passed to AddBlowerTimePOU for that day.
        /// </summary>
        public IDictionary<DateTime, IList<AbsoluteTimeDuration>> GetBlowerTimePOU() 
        { return blowerTimePOU; }

        #region PSTD accessors

        /// <summary>
        /// Get all cpap pressures/channel (ie, per day basis)
        /// </summary>
        /// <returns>IDictionary< DateTime, List RelativeTimeData > cpapPressuresByDate</returns>
        public IDictionary<DateTime, List<RelativeTimeData>> GetCpapPressures()
        {
            IDictionary<DateTime, List<RelativeTimeData>> cpapPressures;
            // The success flag is discarded. If the summarizer throws, this still returns the days
            // it gathered before the exception, and never returns null.
            GetSummarizedDayEvents(SessionEvents.CpapPressure, out cpapPressures);
            return cpapPressures;
        }


        /// <summary>
        /// Get all ipap pressures/channel (ie, per day basis)
        /// </summary>
        /// <returns>IDictionary< DateTime, List RelativeTimeData > ipapPressuresByDate</returns>
        public IDictionary<DateTime, List<RelativeTimeData>> GetIpapPressures()
        {
            IDictionary<DateTime, List<RelativeTimeData>> ipapPressures;
            // Days whose event map lacks IpapPressure are absent from the result rather than
            // mapped to an empty list.
            GetSummarizedDayEvents(SessionEvents.IpapPressure, out ipapPressures);
            return ipapPressures;
        }

        /// <summary>
        /// Get all epap pressures/channel (ie, per day basis)
        /// </summary>
        /// <returns>IDictionary< DateTime, List RelativeTimeData > epapPressuresByDate</returns>
        public IDictionary<DateTime, List<RelativeTimeData>> GetEpapPressures()
        {
            IDictionary<DateTime, List<RelativeTimeData>> epapPressures;
            // Same rules as GetCpapPressures, for the EpapPressure event kind.
            GetSummarizedDayEvents(SessionEvents.EpapPressure, out epapPressures);
            return epapPressures;
        }

        /// <summary>
        /// Get cpap pressure points (ie, per day basis)
        /// </summary>
        /// <returns>IDictionary< DateTime, List RelativeTimeData > cpapPressurePointsByDate</returns>
        public IDictionary<DateTime, List<RelativeTimeData>> GetCpapPressurePoints()
        {
            IDictionary<DateTime, List<RelativeTimeData>> cpapPressurePoints;
            // Reads the CpapPressurePoint kind, which is stored separately from CpapPressure, so
            // the two maps can list different days.
            GetSummarizedDayEvents(SessionEvents.CpapPressurePoint, out cpapPressurePoints);
            return cpapPressurePoints;
        }

        /// <summary>
        /// Get ipap pressure points (ie, per day basis)
        /// </summary>
        /// <returns>IDictionary< DateTime, List RelativeTimeData > ipapPressurePointsByDate</returns>
        public IDictionary<DateTime, List<RelativeTimeData>> GetIpapPressurePoints()
        {
            IDictionary<DateTime, List<RelativeTimeData>> ipapPressurePoints;
            // Only days whose event map carries IpapPressurePoint appear in the result.
            GetSummarizedDayEvents(SessionEvents.IpapPressurePoint, out ipapPressurePoints);
            return ipapPressurePoints;
        }

        /// <summary>
        /// Get epap pressure points (ie, per day basis)
        /// </summary>
        /// <returns>IDictionary< DateTime, List RelativeTimeData > epapPressurePointsByDate</returns>
        public IDictionary<DateTime, List<RelativeTimeData>> GetEpapPressurePoints()
        {
            IDictionary<DateTime, List<RelativeTimeData>> epapPressurePoints;
            // Only days whose event map carries EpapPressurePoint appear in the result.
            GetSummarizedDayEvents(SessionEvents.EpapPressurePoint, out epapPressurePoints);
            return epapPressurePoints;
        }

        /// <summary>
        /// Get adaptive threshold pressure points (ie, per day basis)
        /// </summary>
        /// <returns>IDictionary< DateTime, List RelativeTimeData > adaptiveThresholdPressurePointsByDate</returns>
        public IDictionary<DateTime, List<RelativeTimeData>> GetAdaptiveThresholdPressurePoints()
        {
            IDictionary<DateTime, List<RelativeTimeData>> adaptiveThresholdPressurePoints;
            // The inner lists are the stored instances, so callers should treat them as read-only.
            GetSummarizedDayEvents(SessionEvents.AdaptiveThresholdPressurePoint, out adaptiveThresholdPressurePoints);
            return adaptiveThresholdPressurePoints;
        }

        //returns last of day therapy mode by date
        public IDictionary<DateTime, TherapyModes> GetLastOfDayTherapyMode()
        {
            // Same instance as LastOfDayTherapyMode(); only the declared return type differs.
            return lastOfDayTherapyMode;
        }

        //returns last of day mode variant by date
        public IDictionary<DateTime, TherapyModeVariantFlags> GetLastOfDayModeVariant()
        {
            // Same instance as LastOfDayModeVariant().
            return lastOfDayModeVariant;
        }

        //returns last of day datasource
        public IDictionary<DateTime, DeviceDataSource> GetLastOfDayDeviceDataSource()
        {
            // Same instance as LastOfDayDeviceDataSource().
            return lastOfDayDeviceDataSource;
        }

        /// Button Press event data
        //humidifier event
        public IDictionary<DateTime, float> GetHumidifierSetting()
        {
            IDictionary<DateTime, float> humidifierSetting;
            // Read from the settings store, so every day with any settings appears, with -1 where
            // Humidifier is missing.
            GetSummarizedDaySettings(Settings.Humidifier, out humidifierSetting);
            return humidifierSetting;
        }
        //flex event
        public IDictionary<DateTime, float> GetFlexSetting()
        {
            IDictionary<DateTime, float> flexSetting;
            // Settings-based like GetHumidifierSetting; days lacking Flex read -1.
            GetSummarizedDaySettings(Settings.Flex, out flexSetting);
            return flexSetting;
        }
        //last humidifier event
        public IDictionary<DateTime, float> GetLastHumidifierSetting()
        {
            IDictionary<DateTime, float> lastHumidifierSetting;
            // Reads Settings.LastHumidifier, a key separate from Settings.Humidifier, so the two
            // maps can hold different values for the same day.
            GetSummarizedDaySettings(Settings.LastHumidifier, out lastHumidifierSetting);
            return lastHumidifierSetting;
        }
        //last flex event
        public IDictionary<DateTime, float> GetLastFlexSetting()
        {
            IDictionary<DateTime, float> lastFlexSetting;
            // Reads Settings.LastFlex rather than Settings.Flex.
            GetSummarizedDaySettings(Settings.LastFlex, out lastFlexSetting);
            return lastFlexSetting;
        }
        /// Statistics + Settings data
        //SV("statistics":"AverageCpap")
        public IDictionary<DateTime, float> GetAverageCpapPressure()
        {
            IDictionary<DateTime, float> cpapPressure;
            // Read from the statistics store, so its days match the other statistic accessors
            // rather than the setting accessors.
            GetSummarizedDayStatistic(Statistics.CpapAvg, out cpapPressure);
            return cpapPressure;
        }

        //statistics OpeningAdaptiveThresholdPressure
        public IDictionary<DateTime, float> GetOpeningAdaptiveThresholdPressure()
        {
            IDictionary<DateTime, float> openingPressure;
            // Days whose statistics lack OpeningAdaptiveThresholdPressure come back as -1, not
            // zero.
            GetSummarizedDayStatistic(Statistics.OpeningAdaptiveThresholdPressure, out openingPressure);
            return openingPressure;
        }

        //SV("settings":"LastCPAPPressure")
        public IDictionary<DateTime, float> GetLastCpapPressureSetting()
        {
            IDictionary<DateTime, float> lastCpap;
            // Settings.LastCpap is a different store and key from Statistics.LastCpapPressure,
            // which GetLastCpapPressure reads.
            GetSummarizedDaySettings(Settings.LastCpap, out lastCpap);
            return lastCpap;
        }
        //SV("settings":"LastIPAPPressure")
        public IDictionary<DateTime, float> GetLastIpapPressureSetting()
        {
            IDictionary<DateTime, float> lastIpap;
            // Settings-based; a day with settings but no LastIpap maps to -1.
            GetSummarizedDaySettings(Settings.LastIpap, out lastIpap);
            return lastIpap;
        }
        //SV("settings":"LastEPAPPressure")
        public IDictionary<DateTime, float> GetLastEpapPressureSetting()
        {
            IDictionary<DateTime, float> lastEpap;
            // Settings-based; a day with settings but no LastEpap maps to -1.
            GetSummarizedDaySettings(Settings.LastEpap, out lastEpap);
            return lastEpap;
        }
        //SV("settings":"CpapPressure")
        public IDictionary<DateTime, float> GetCpapPressureSetting()
        {
            IDictionary<DateTime, float> cpap;
            // Each call builds a new map from the settings store, so holding on to the result does
            // not keep it in sync with later AddDaySettings calls.
            GetSummarizedDaySettings(Settings.Cpap, out cpap);
            return cpap;
        }
        //SV("settings":"IpapPressure")
        public IDictionary<DateTime, float> GetIpapPressureSetting()
        {
            IDictionary<DateTime, float> ipap;
            // Settings-based; a missing Ipap setting reads -1.
            GetSummarizedDaySettings(Settings.Ipap, out ipap);
            return ipap;
        }
        //SV("settings":"EpapPressure")
        public IDictionary<DateTime, float> GetEpapPressureSetting()
        {
            IDictionary<DateTime, float> epap;
            // Settings-based; a missing Epap setting reads -1.
            GetSummarizedDaySettings(Settings.Epap, out epap);
            return epap;
        }

        //SV("settings":"MaxCpapPressure")
        public IDictionary<DateTime, float> GetMaxCpapPressureSetting()
        {
            IDictionary<DateTime, float> maxCpap;
            // Settings-based; a missing MaxCpap reads -1, which callers must not plot as a
            // pressure.
            GetSummarizedDaySettings(Settings.MaxCpap, out maxCpap);
            return maxCpap;
        }
        //SV("settings":"MinCpapPressure")
        public IDictionary<DateTime, float> GetMinCpapPressureSetting()
        {
            IDictionary<DateTime, float> minCpap;
            // Settings-based; a missing MinCpap reads -1.
            GetSummarizedDaySettings(Settings.MinCpap, out minCpap);
            return minCpap;
        }
        //statistics90percentEPAP
        public IDictionary<DateTime, float> Get90percentEpapPressure()
        {
            IDictionary<DateTime, float> percentileEpap;
            // Reads Statistics.PercentileEPAPPressureValue from the statistics store; days without
            // it map to -1.
            GetSummarizedDayStatistic(Statistics.PercentileEPAPPressureValue, out percentileEpap);
            return percentileEpap;
        }
        //statistics90percentIPAP
        public IDictionary<DateTime, float> Get90percentIpapPressure()
        {
            IDictionary<DateTime, float> percentileIpap;
            // Reads Statistics.PercentileIPAPPressureValue; the -1 rule applies to days without
            // it.
            GetSummarizedDayStatistic(Statistics.PercentileIPAPPressureValue, out percentileIpap);
            return percentileIpap;
        }
        //statistics90percentCPAP
        public IDictionary<DateTime, float> Get90percentCpapPressure()
        {
            IDictionary<DateTime, float> percentileCpap;
            // Reads Statistics.PercentileCPAPPressureValue; the -1 rule applies to days without
            // it.
            GetSummarizedDayStatistic(Statistics.PercentileCPAPPressureValue, out percentileCpap);
            return percentileCpap;
        }
        /// <summary>
        /// Implementation for a PSTD Statistics accessor - PercentilePSValue.
        /// </summary>
        /// <returns>IDictionary< DateTime, float > percentilePsGroup</returns>
        public IDictionary<DateTime, float> Get90percentPressureSupport()
        {
            IDictionary<DateTime, float> percentilePsGroup;
            // A day whose statistics lack PercentilePSValue appears with -1.
            GetSummarizedDayStatistic(Statistics.PercentilePSValue, out percentilePsGroup);
            return percentilePsGroup;
        }
        //SV("settings":"MaxIPAPPressure")
        public IDictionary<DateTime, float> GetMaxIpapPressureSetting()
        {
            IDictionary<DateTime, float> maxIpap;
            // Settings-based; contrast GetMaxIpapPressure, which reads the IPAPMaxPressure
            // statistic instead.
            GetSummarizedDaySettings(Settings.MaxIpap, out maxIpap);
            return maxIpap;
        }
        //SV("settings":"MinEPAPPressure")
        public IDictionary<DateTime, float> GetMinEpapPressureSetting()
        {
            IDictionary<DateTime, float> minEpap;
            // Settings-based; a missing MinEpap reads -1.
            GetSummarizedDaySettings(Settings.MinEpap, out minEpap);
            return minEpap;
        }
        //SV("statistics":"NRAHI")
        public IDictionary<DateTime, float> GetNRAHIndex()
        {
            IDictionary<DateTime, float> nrahi;
            // Reads Statistics.NonRespiratoryArousalHypopneaIndex; days lacking it map to -1.
            GetSummarizedDayStatistic(Statistics.NonRespiratoryArousalHypopneaIndex, out nrahi);
            return nrahi;
        }
        //SV("statistics":"ApneaIndex")
        public IDictionary<DateTime, float> GetApneaIndex()
        {
            IDictionary<DateTime, float> ai;
            // Statistics-based; one entry per day in the statistics store.
            GetSummarizedDayStatistic(Statistics.ApneaIndex, out ai);
            return ai;
        }

        //SV("statistics":"HypopneaIndex")
        public IDictionary<DateTime, float> GetHypopneaIndex()
        {
            IDictionary<DateTime, float> hi;
            // Statistics-based; a missing HypopneaIndex reads -1.
            GetSummarizedDayStatistic(Statistics.HypopneaIndex, out hi);
            return hi;
        }
        //SV("statistics":"AHI")
        public IDictionary<DateTime, float> GetAHI()
        {
            IDictionary<DateTime, float> ahi;
            // Statistics-based; for example, days holding AHI 2.0 and 7.5 plus one day without AHI
            // give three entries, the last being -1.
            GetSummarizedDayStatistic(Statistics.AHI, out ahi);
            return ahi;
        }
        //SV("statistics":"FlowLimitationIndex")
        public IDictionary<DateTime, float> GetFlowLimitationIndex()
        {
            IDictionary<DateTime, float> fli;
            // Statistics-based; a missing FlowLimitationIndex reads -1.
            GetSummarizedDayStatistic(Statistics.FlowLimitationIndex, out fli);
            return fli;
        }
        //SV("statistics":"VibratorySnoreIndex")
        public IDictionary<DateTime, float> GetVibratorySnoreIndex()
        {
            IDictionary<DateTime, float> vsi;
            // Statistics-based; a missing VibratorySnoreIndex reads -1.
            GetSummarizedDayStatistic(Statistics.VibratorySnoreIndex, out vsi);
            return vsi;
        }
        //SV("statistics":"MaxLeak")
        public IDictionary<DateTime, float> GetMaxLeak()
        {
            IDictionary<DateTime, float> maxLeak;
            // Reads Statistics.MaximumLeak; days without it map to -1.
            GetSummarizedDayStatistic(Statistics.MaximumLeak, out maxLeak);
            return maxLeak;
        }
        //SV("statistics":"PercentileLeak")
        public IDictionary<DateTime, float> Get90percentLeak()
        {
            IDictionary<DateTime, float> percentLeak;
            // Reads Statistics.PercentileLeak; days without it map to -1.
            GetSummarizedDayStatistic(Statistics.PercentileLeak, out percentLeak);
            return percentLeak;
        }
        //SV("statistics":"AverageLeak")
        public IDictionary<DateTime, float> GetAverageLeak()
        {
            IDictionary<DateTime, float> averageLeak;
            // Statistics-based; a missing AverageLeak reads -1.
            GetSummarizedDayStatistic(Statistics.AverageLeak, out averageLeak);
            return averageLeak;
        }

        //SV("statistics":"AverageUnintentionalLeak")
        public IDictionary<DateTime, float> GetAverageUnintendedLeak()
        {
            IDictionary<DateTime, float> averageUnintendedLeak;
            // Reads the same AverageUnintendedLeak key as GetTrendAverageUnintendedLeak, so both
            // return equal maps as separate instances.
            GetSummarizedDayStatistic(Statistics.AverageUnintendedLeak, out averageUnintendedLeak);
            return averageUnintendedLeak;
        }

        //SV("statistics":"TimeInLargeLeak")
        public IDictionary<DateTime, float> GetTimeInLargeLeak()
        {
            IDictionary<DateTime, float> timeInLargeLeak;
            // Reads Statistics.SignificantLeakTime; a day without it maps to -1.
            GetSummarizedDayStatistic(Statistics.SignificantLeakTime, out timeInLargeLeak);
            return timeInLargeLeak;
        }

        //SV("statistics":"MaxIPAP")
        public IDictionary<DateTime, float> GetMaxTitratedIpapPressure()
        {
            IDictionary<DateTime, float> maxIpap;
            // Uses the same IPAPMaxPressure statistic as GetMaxIpapPressure, so the two accessors
            // return equal maps.
            GetSummarizedDayStatistic(Statistics.IPAPMaxPressure, out maxIpap);
            return maxIpap;
        }

        //SV("statistics":"MaxEPAP")
        public IDictionary<DateTime, float> GetMaxTitratedEpapPressure()
        {
            IDictionary<DateTime, float> maxEpap;
            // Reads Statistics.EPAPMaxPressure; days lacking it map to -1.
            GetSummarizedDayStatistic(Statistics.EPAPMaxPressure, out maxEpap);
            return maxEpap;
        }

        //SV("statistics":"MaxCPAP")
        public IDictionary<DateTime, float> GetMaxTitratedCpapPressure()
        {
            IDictionary<DateTime, float> maxCpap;
            // Reads Statistics.CPAPMaxPressure, not the MaxCpap setting that
            // GetMaxCpapPressureSetting reads.
            GetSummarizedDayStatistic(Statistics.CPAPMaxPressure, out maxCpap);
            return maxCpap;
        }

        //SV("statistics":"MinCPAP")
        public IDictionary<DateTime, float> GetMinTitratedCpapPressure()
        {
            IDictionary<DateTime, float> minCpap;
            // Reads Statistics.CPAPMinPressure, not the MinCpap setting.
            GetSummarizedDayStatistic(Statistics.CPAPMinPressure, out minCpap);
            return minCpap;
        }
        //SV("statistics":"TimeInApnea")
        public IDictionary<DateTime, float> GetTimeInApnea()
        {
            IDictionary<DateTime, float> timeInApnea;
            // Reads Statistics.ApneaTime; the -1 rule applies.
            GetSummarizedDayStatistic(Statistics.ApneaTime, out timeInApnea);
            return timeInApnea;
        }
        //SV("statistics":"TimeInClearAirwayApnea")
        public IDictionary<DateTime, float> GetTimeInClearAirwayApnea()
        {
            IDictionary<DateTime, float> timeInCaa;
            // Reads Statistics.ClearAirwayApneaTime; the -1 rule applies.
            GetSummarizedDayStatistic(Statistics.ClearAirwayApneaTime, out timeInCaa);
            return timeInCaa;
        }

        //SV("statistics":"TimeInObstructiveAirwayApnea")
        public IDictionary<DateTime, float> GetTimeInObstructedAirwayApnea()
        {
            IDictionary<DateTime, float> timeInOaa;
            // Reads Statistics.ObstructedAirwayApneaTime; the -1 rule applies.
            GetSummarizedDayStatistic(Statistics.ObstructedAirwayApneaTime, out timeInOaa);
            return timeInOaa;
        }

        //settings MinIPAPPressure
        public IDictionary<DateTime, float> GetMinIpapPressureSetting()
        {
            IDictionary<DateTime, float> minIpap;
            // Settings-based; a missing MinIpap reads -1.
            GetSummarizedDaySettings(Settings.MinIpap, out minIpap);
            return minIpap;
        }
        //statistics MaxIPAP
        public IDictionary<DateTime, float> GetMaxIpapPressure()
        {
            IDictionary<DateTime, float> maxIpap;
            // Same key as GetMaxTitratedIpapPressure, so either accessor can be used for
            // IPAPMaxPressure.
            GetSummarizedDayStatistic(Statistics.IPAPMaxPressure, out maxIpap);
            return maxIpap;
        }
        //statistics PctNightPB
        public IDictionary<DateTime, float> GetPctNightPB()
        {
            IDictionary<DateTime, float> pctNightPb;
            // Reads Statistics.PercentNightInPB; days without it map to -1.
            GetSummarizedDayStatistic(Statistics.PercentNightInPB, out pctNightPb);
            return pctNightPb;
        }
        //statistics PctNightVB
        public IDictionary<DateTime, float> GetPctNightVB()
        {
            IDictionary<DateTime, float> pctNightVb;
            // Reads Statistics.PercentNightInVB; days without it map to -1.
            GetSummarizedDayStatistic(Statistics.PercentNightInVB, out pctNightVb);
            return pctNightVb;
        }
        //statistics PctNightCSR
        public IDictionary<DateTime, float> GetPctNightCSR()
        {
            IDictionary<DateTime, float> pctNightCSR;
            // Reads Statistics.PercentNightInCSR; days without it map to -1.
            GetSummarizedDayStatistic(Statistics.PercentNightInCSR, out pctNightCSR);
            return pctNightCSR;
        }
        //statistics BreathRate
        public IDictionary<DateTime, float> GetBreathRate()
        {
            IDictionary<DateTime, float> breathRate;
            // Reads Statistics.MandatoryBreathRate; days without it map to -1.
            GetSummarizedDayStatistic(Statistics.MandatoryBreathRate, out breathRate);
            return breathRate;
        }
        //statistics AvgExhaledTidalVolume
        public IDictionary<DateTime, float> GetAvgExhaledTidalVolume()
        {
            IDictionary<DateTime, float> tidalVolume;
            // Reads Statistics.AverageTidalVolume; days without it map to -1.
            GetSummarizedDayStatistic(Statistics.AverageTidalVolume, out tidalVolume);
            return tidalVolume;
        }
        //statistics PeakFlow
        public IDictionary<DateTime, float> GetPeakFlow()
        {
            IDictionary<DateTime, float> peakFlow;
            // Statistics-based; a missing PeakFlow reads -1.
            GetSummarizedDayStatistic(Statistics.PeakFlow, out peakFlow);
            return peakFlow;
        }
        //statistics AvgEPAPPressure
        public IDictionary<DateTime, float> GetAvgEpapPressure()
        {
            IDictionary<DateTime, float> avgEpapSetting;
            // Although the variable name suggests a setting, this reads
            // Statistics.AverageEPAPPressure from the statistics store.
            GetSummarizedDayStatistic(Statistics.AverageEPAPPressure, out avgEpapSetting);
            return avgEpapSetting;
        }
        //statistics HumidifierTimeInSeconds
        public IDictionary<DateTime, float> GetHumidifierTimeInSeconds()
        {
            IDictionary<DateTime, float> humidifierTimeInSeconds;
            // Statistics-based; the value is returned exactly as stored, with no unit conversion.
            GetSummarizedDayStatistic(Statistics.HumidifierTimeInSeconds, out humidifierTimeInSeconds);
            return humidifierTimeInSeconds;
        }
        //statistics MaxAvgCpap
        public IDictionary<DateTime, float> GetMaxAvgCpapPressure()
        {
            IDictionary<DateTime, float> maxCpap;
            // Statistics-based; a missing MaxAvgCpap reads -1.
            GetSummarizedDayStatistic(Statistics.MaxAvgCpap, out maxCpap);
            return maxCpap;
        }
        ///PSTD extra + Statistics
        //SV("statistics":"PctPatientTriggeredBreaths")
        public IDictionary<DateTime, float> GetPctPatientTriggeredBreaths()
        {
            IDictionary<DateTime, float> ptb;
            // Statistics-based; a missing PctPatientTriggeredBreaths reads -1.
            GetSummarizedDayStatistic(Statistics.PctPatientTriggeredBreaths, out ptb);
            return ptb;
        }

        //SV("statistics":"PatientDiscoCount")
        public IDictionary<DateTime, float> GetPatientDiscoCount()
        {
            IDictionary<DateTime, float> discoCnt;
            // A count held as a float in the statistics store; missing days read -1.
            GetSummarizedDayStatistic(Statistics.PatientDiscoCount, out discoCnt);
            return discoCnt;
        }
        //SV("statistics":"HighPressureOutCount")
        public IDictionary<DateTime, float> GetHighPressureOutCount()
        {
            IDictionary<DateTime, float> hiOutCnt;
            // A count held as a float; missing days read -1.
            GetSummarizedDayStatistic(Statistics.HighPressureOutCount, out hiOutCnt);
            return hiOutCnt;
        }
        //SV("statistics":"LowPressureOutCount")
        public IDictionary<DateTime, float> GetLowPressureOutCount()
        {
            IDictionary<DateTime, float> lowOutCnt;
            // A count held as a float; missing days read -1.
            GetSummarizedDayStatistic(Statistics.LowPressureOutCount, out lowOutCnt);
            return lowOutCnt;
        }
        //SV("statistics":"LowMinuteVentCount")
        public IDictionary<DateTime, float> GetLowMinuteVentCount()
        {
            IDictionary<DateTime, float> lowMinVentCnt;
            // A count held as a float; missing days read -1.
            GetSummarizedDayStatistic(Statistics.LowMinuteVentCount, out lowMinVentCnt);
            return lowMinVentCnt;
        }
        //SV("statistics":"ApneaAlarmCount")
        public IDictionary<DateTime, float> GetApneaAlarmCount()
        {
            IDictionary<DateTime, float> apneaAlarmCnt;
            // A count held as a float; missing days read -1.
            GetSummarizedDayStatistic(Statistics.ApneaAlarmCount, out apneaAlarmCnt);
            return apneaAlarmCnt;
        }
        //SV("statistics":"ApneaCount")
        public IDictionary<DateTime, float> GetApneaCount()
        {
            IDictionary<DateTime, float> apneaCnt;
            // Reads Statistics.ApneaCount, a separate key from the ApneaCount histogram kind that
            // GetApneasAtPressures reads.
            GetSummarizedDayStatistic(Statistics.ApneaCount, out apneaCnt);
            return apneaCnt;
        }
        //SV("statistics":"LowPressureSupportCount")
        public IDictionary<DateTime, float> GetLowPressureSupportCount()
        {
            IDictionary<DateTime, float> lowPsCount;
            // A count held as a float; missing days read -1.
            GetSummarizedDayStatistic(Statistics.LowPressureSupportCount, out lowPsCount);
            return lowPsCount;
        }
        //SV("statistics":"LowTidalVolumeCount")
        public IDictionary<DateTime, float> GetLowTidalVolumeCount()
        {
            IDictionary<DateTime, float> lowTvCount;
            // A count held as a float; missing days read -1.
            GetSummarizedDayStatistic(Statistics.LowTidalVolumeCount, out lowTvCount);
            return lowTvCount;
        }
        //SV("statistics":"O2DesatCount")
        public IDictionary<DateTime, float> GetO2DesaturationCount()
        {
            IDictionary<DateTime, float> O2DesatCount;
            // A count held as a float; missing days read -1.
            GetSummarizedDayStatistic(Statistics.O2DesatCount, out O2DesatCount);
            return O2DesatCount;
        }
        //SV("statistics":"MaxHR")
        public IDictionary<DateTime, float> GetMaxHeartRate()
        {
            IDictionary<DateTime, float> maxHr;
            // Statistics-based; a missing MaxHR reads -1.
            GetSummarizedDayStatistic(Statistics.MaxHR, out maxHr);
            return maxHr;
        }
        //SV("statistics":"MinHR")
        public IDictionary<DateTime, float> GetMinHeartRate()
        {
            IDictionary<DateTime, float> minHr;
            // Statistics-based; a missing MinHR reads -1.
            GetSummarizedDayStatistic(Statistics.MinHR, out minHr);
            return minHr;
        }
        //SV("statistics":"AvgHR")
        public IDictionary<DateTime, float> GetAvgHeartRate()
        {
            IDictionary<DateTime, float> avgHr;
            // Statistics-based; a missing AvgHR reads -1.
            GetSummarizedDayStatistic(Statistics.AvgHR, out avgHr);
            return avgHr;
        }
        //SV("statistics":"MaxO2Sat")
        public IDictionary<DateTime, float> GetMaxO2Saturation()
        {
            IDictionary<DateTime, float> maxO2Sat;
            // Statistics-based; a missing MaxO2Sat reads -1.
            GetSummarizedDayStatistic(Statistics.MaxO2Sat, out maxO2Sat);
            return maxO2Sat;
        }
        //SV("statistics":"MinO2Sat")
        public IDictionary<DateTime, float> GetMinO2Saturation()
        {
            IDictionary<DateTime, float> minO2Sat;
            // Statistics-based; a missing MinO2Sat reads -1.
            GetSummarizedDayStatistic(Statistics.MinO2Sat, out minO2Sat);
            return minO2Sat;
        }
        //SV("statistics":"AvgO2Sat")
        public IDictionary<DateTime, float> GetAvgO2Saturation()
        {
            IDictionary<DateTime, float> avgO2Sat;
            // Statistics-based; a missing AvgO2Sat reads -1.
            GetSummarizedDayStatistic(Statistics.AvgO2Sat, out avgO2Sat);
            return avgO2Sat;
        }
        //SV("statistics":"TimeAtDesat88AndBelow")
        public IDictionary<DateTime, float> GetTimeAtDesaturation88AndBelow()
        {
            IDictionary<DateTime, float> desat88;
            // Statistics-based; a missing TimeAtDesaturation88AndBelow reads -1.
            GetSummarizedDayStatistic(Statistics.TimeAtDesaturation88AndBelow, out desat88);
            return desat88;
        }
        //SV("statistics":"AvgMinuteVent")
        public IDictionary<DateTime, float> GetAvgMinuteVent()
        {
            IDictionary<DateTime, float> minuteVent;
            // Reads Statistics.AverageMinuteVent; the -1 rule applies.
            GetSummarizedDayStatistic(Statistics.AverageMinuteVent, out minuteVent);
            return minuteVent;
        }
        //SV("statistics":"AvgIPAP")
        public IDictionary<DateTime, float> GetAvgIpapPressure()
        {
            IDictionary<DateTime, float> avgIpapPressure;
            // Reads Statistics.IPAPAvg; the -1 rule applies.
            GetSummarizedDayStatistic(Statistics.IPAPAvg, out avgIpapPressure);
            return avgIpapPressure;
        }
        //SV("statistics":"AvgPsValue")
        public IDictionary<DateTime, float> GetAvgPressureSupport()
        {
            IDictionary<DateTime, float> avgPs;
            // Reads Statistics.PSAvg; the -1 rule applies.
            GetSummarizedDayStatistic(Statistics.PSAvg, out avgPs);
            return avgPs;
        }
        //SV("statistics":"ClearAirwayApneaIndex")
        public IDictionary<DateTime, float> GetClearAirwayApneaIndex()
        {
            IDictionary<DateTime, float> claai;
            // Statistics-based; a missing ClearAirwayApneaIndex reads -1.
            GetSummarizedDayStatistic(Statistics.ClearAirwayApneaIndex, out claai);
            return claai;
        }
        //SV("statistics":"ObstructedAirwayApneaIndex")
        public IDictionary<DateTime, float> GetObstructedAirwayApneaIndex()
        {
            IDictionary<DateTime, float> oaai;
            // Statistics-based; a missing ObstructedAirwayApneaIndex reads -1.
            GetSummarizedDayStatistic(Statistics.ObstructedAirwayApneaIndex, out oaai);
            return oaai;
        }

        /// <summary>
        /// Statistics-based like its neighbors; a day whose statistics lack RERAIndex maps to -1.
        /// </summary>
        public IDictionary<DateTime, float> GetRERAIndex()
        {
            IDictionary<DateTime, float> rerai;
            GetSummarizedDayStatistic(Statistics.RERAIndex, out rerai);
            return rerai;
        }

        // SV("statistics":"TimeInExcessivePressure")
        public IDictionary<DateTime, float> GetTimeInExcessivePressure()
        {
            IDictionary<DateTime, float> timeInExcessivePressure;
            // Statistics-based; a missing TimeInExcessivePressure reads -1.
            GetSummarizedDayStatistic(Statistics.TimeInExcessivePressure, out timeInExcessivePressure);
            return timeInExcessivePressure;
        }

        //new Settings
        public IDictionary<DateTime, float> GetAVAPSRateSetting()
        {
            IDictionary<DateTime, float> avapsRate;
            // Settings-based; a missing AVAPSRate reads -1.
            GetSummarizedDaySettings(Settings.AVAPSRate, out avapsRate);
            return avapsRate;
        }
        /// <summary>
        /// Reads Settings.TrendTargetTv, so its keys follow the settings store.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendTargetTidalVolumeSetting()
        {
            IDictionary<DateTime, float> targetTv;
            GetSummarizedDaySettings(Settings.TrendTargetTv, out targetTv);
            return targetTv;
        }
        /// <summary>
        /// Despite sitting among the settings accessors, this reads the AverageUnintendedLeak
        /// statistic, giving the same values as GetAverageUnintendedLeak.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendAverageUnintendedLeak()
        {
            IDictionary<DateTime, float> avgUIL;
            GetSummarizedDayStatistic(Statistics.AverageUnintendedLeak, out avgUIL);
            return avgUIL;
        }

        /// <summary>
        /// Statistics-based; a missing MinimumRepresentativeTidalVolume reads -1.
        /// </summary>
        public IDictionary<DateTime, float> GetMinRepresentativeTidalVolume()
        {
            IDictionary<DateTime, float> min;
            GetSummarizedDayStatistic(Statistics.MinimumRepresentativeTidalVolume, out min);
            return min;
        }

        /// <summary>
        /// Statistics-based; a missing MaximumRepresentativeTidalVolume reads -1.
        /// </summary>
        public IDictionary<DateTime, float> GetMaxRepresentativeTidalVolume()
        {
            IDictionary<DateTime, float> max;
            GetSummarizedDayStatistic(Statistics.MaximumRepresentativeTidalVolume, out max);
            return max;
        }

        //new statistics
        public IDictionary<DateTime, float> GetLastCpapPressure()
        {
            IDictionary<DateTime, float> lastCpapSetting;
            // Reads Statistics.LastCpapPressure, not the LastCpap setting used by
            // GetLastCpapPressureSetting.
            GetSummarizedDayStatistic(Statistics.LastCpapPressure, out lastCpapSetting);
            return lastCpapSetting;
        }
        public IDictionary<DateTime, float> GetAverageLastCpapPressure()
        {
            IDictionary<DateTime, float> avgLastCpapSetting;
            // Statistics-based; a missing AverageLastCpapPressure reads -1.
            GetSummarizedDayStatistic(Statistics.AverageLastCpapPressure, out avgLastCpapSetting);
            return avgLastCpapSetting;
        }
        /// <summary>
        /// Reads Settings.TrendIT, so missing days read -1 and the keys follow the settings store.
        /// </summary>
        public IDictionary<DateTime, float> GetTrendInspiratoryTimeSetting()
        {
            IDictionary<DateTime, float> tinSetting;
            GetSummarizedDaySettings(Settings.TrendIT, out tinSetting);
            return tinSetting;
        }

        //new settings
        public IDictionary<DateTime, float> GetLastHeatedTubeSetting()
        {
            IDictionary<DateTime, float> lht;
            // Settings-based; a missing LastHeatedTube reads -1.
            GetSummarizedDaySettings(Settings.LastHeatedTube, out lht);
            return lht;
        }
        public IDictionary<DateTime, float> GetLastHumidityLevelSetting()
        {
            IDictionary<DateTime, float> lhl;
            // Reads Settings.LastHumidity; the -1 rule applies.
            GetSummarizedDaySettings(Settings.LastHumidity, out lhl);
            return lhl;
        }
        public IDictionary<DateTime, float> GetLastHumidificationMethodSetting()
        {
            IDictionary<DateTime, float> lastHm;
            // Reads Settings.LastHumidifierMethod, a different key from Settings.HumidifierMethod.
            GetSummarizedDaySettings(Settings.LastHumidifierMethod, out lastHm);
            return lastHm;
        }

        //new settings
        public IDictionary<DateTime, float> GetGPAPActiveSetting()
        {
            IDictionary<DateTime, float> gpapAct;
            // Settings-based; the value comes back as a float even if it is used as a flag, and
            // missing days read -1.
            GetSummarizedDaySettings(Settings.GPAPActive, out gpapAct);
            return gpapAct;
        }

        //new statistics
        public IDictionary<DateTime, float> GetMaskFitPercentage()
        {
            IDictionary<DateTime, float> fitPct;
            // Reads Statistics.OptimalMaskFitPercentage; the -1 rule applies.
            GetSummarizedDayStatistic(Statistics.OptimalMaskFitPercentage, out fitPct);
            return fitPct;
        }

        public IDictionary<DateTime, float> GetLargeLeakPercentage()
        {
            // Statistics-based; a missing LargeLeakPercentage reads -1.
            IDictionary<DateTime, float> lgLeakPer;
            GetSummarizedDayStatistic(Statistics.LargeLeakPercentage, out lgLeakPer);
            return lgLeakPer;
        }

        public IDictionary<DateTime, float> GetEZStartMaxPressure()
        {
            // Statistics-based; a missing EZStartMaxPressure reads -1.
            IDictionary<DateTime, float> maxPressure;
            GetSummarizedDayStatistic(Statistics.EZStartMaxPressure, out maxPressure);
            return maxPressure;
        }

        //Categorized Histograms and other histograms
        public IDictionary<DateTime, SortedList<int, List<HistogramCountersAtOxygenSaturationData>>> GetTimeAtOximetry()
        {
            // Uses the oximetry summarizer, which omits days with no TimeAtO2Value histogram and
            // days whose histogram is empty.
            IDictionary<DateTime, SortedList<int, List<HistogramCountersAtOxygenSaturationData>>> histOximetrySummations;
            GetSummarizedDayEventAtOximetryHistogram(HistogramCounterAtMeasuredValue.TimeAtO2Value, out histOximetrySummations);
            return histOximetrySummations;
        }

        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetApneasAtPressures()
        {
            // Days lacking the ApneaCount histogram are skipped, but an empty one is still
            // included.
            IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> histogramSummations;
            GetSummarizedDayEventAtPressureHistogram(HistogramCounterAtMeasuredValue.ApneaCount, out histogramSummations);
            return histogramSummations;
        }

        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetHypopneasAtPressures()
        {
            // Same skip rules as GetApneasAtPressures, for the HypopneaCount kind.
            IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> histogramSummations;
            GetSummarizedDayEventAtPressureHistogram(HistogramCounterAtMeasuredValue.HypopneaCount, out histogramSummations);
            return histogramSummations;
        }

        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetVariableBreathingAtPressures()
        {
            // Reads the VariableBreathingCount histogram; days without it are left out.
            IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> histogramSummations;
            GetSummarizedDayEventAtPressureHistogram(HistogramCounterAtMeasuredValue.VariableBreathingCount, out histogramSummations);
            return histogramSummations;
        }

        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetFlowLimitationAtPressures()
        {
            // Reads the FlowLimitationCount histogram; days without it are left out.
            IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> histogramSummations;
            GetSummarizedDayEventAtPressureHistogram(HistogramCounterAtMeasuredValue.FlowLimitationCount, out histogramSummations);
            return histogramSummations;
        }

        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetSevereSnoreAtPressures()
        {
            // Reads the SevereSnoreCount histogram; days without it are left out.
            IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> histogramSummations;
            GetSummarizedDayEventAtPressureHistogram(HistogramCounterAtMeasuredValue.SevereSnoreCount, out histogramSummations);
            return histogramSummations;
        }

        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetModerateSnoreAtPressures()
        {
            // Reads the ModerateSnoreCount histogram; days without it are left out.
            IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> histogramSummations;
            GetSummarizedDayEventAtPressureHistogram(HistogramCounterAtMeasuredValue.ModerateSnoreCount, out histogramSummations);
            return histogramSummations;
        }

        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetMildSnoreAtPressures()
        {
            // Reads the MildSnoreCount histogram; days without it are left out.
            IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> histogramSummations;
            GetSummarizedDayEventAtPressureHistogram(HistogramCounterAtMeasuredValue.MildSnoreCount, out histogramSummations);
            return histogramSummations;
        }

        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetNRAHAtPressures()
        {
            // Reads the NRAHCount histogram; days without it are left out.
            IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> histogramSummations;
            GetSummarizedDayEventAtPressureHistogram(HistogramCounterAtMeasuredValue.NRAHCount, out histogramSummations);
            return histogramSummations;
        }

        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetTimeAtPressures()
        {
            // Reads the TimeAtPressureValue histogram; the SortedList values are the stored
            // instances.
            IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> histogramSummations;
            GetSummarizedDayEventAtPressureHistogram(HistogramCounterAtMeasuredValue.TimeAtPressureValue, out histogramSummations);
            return histogramSummations;
        }

        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetObstructedAirwayApneasAtPressures()
        {
            // Reads the ObstructedApneaCount histogram; days without it are left out.
            IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> histogramSummations;
            GetSummarizedDayEventAtPressureHistogram(HistogramCounterAtMeasuredValue.ObstructedApneaCount, out histogramSummations);
            return histogramSummations;
        }

        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetRERAsAtPressures()
        {
            // Reads the RERACount histogram; days without it are left out.
            IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> histogramSummations;
            GetSummarizedDayEventAtPressureHistogram(HistogramCounterAtMeasuredValue.RERACount, out histogramSummations);
            return histogramSummations;
        }

        public IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> GetClearAirwayApneasAtPressures()
        {
            // Reads the ClearApneaCount histogram; days without it are left out.
            IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> histogramSummations;
            GetSummarizedDayEventAtPressureHistogram(HistogramCounterAtMeasuredValue.ClearApneaCount, out histogramSummations);
            return histogramSummations;
        }

        //new settings
        public IDictionary<DateTime, float> GetHumidifierMethodSetting()
        {
            // Settings-based; a missing HumidifierMethod reads -1.
            IDictionary<DateTime, float> humidifierMethod;
            GetSummarizedDaySettings(Settings.HumidifierMethod, out humidifierMethod);
            return humidifierMethod;
        }
        public IDictionary<DateTime, float> GetAutoCheckStatsAvailable()
        {
            // Reads Settings.AutoCheckStatsEnabled; a day with settings but without this key reads
            // -1, which is neither of the enabled or disabled values a caller might test for.
            IDictionary<DateTime, float> setting;
            GetSummarizedDaySettings(Settings.AutoCheckStatsEnabled, out setting);
            return setting;
        }
        /// <summary>
        /// Reads from the statistics store, not the settings store, so its days follow
        /// ListOfDaysWithStats.
        /// </summary>
        public IDictionary<DateTime, float> GetAverageHeatedTubeSetting()
        {
            IDictionary<DateTime, float> avgHtSetting;
            GetSummarizedDayStatistic(Statistics.AverageHeatedTube, out avgHtSetting);
            return avgHtSetting;
        }
        /// <summary>
        /// Statistics-based despite the name; a missing AverageHumidifier reads -1.
        /// </summary>
        public IDictionary<DateTime, float> GetAverageHumidifierSetting()
        {
            IDictionary<DateTime, float> avgHumSetting;
            GetSummarizedDayStatistic(Statistics.AverageHumidifier, out avgHumSetting);
            return avgHumSetting;
        }
        /// <summary>
        /// Statistics-based despite the name; a missing AverageHumidity reads -1.
        /// </summary>
        public IDictionary<DateTime, float> GetAverageHumidityLevelSetting()
        {
            IDictionary<DateTime, float> avgHlSetting;
            GetSummarizedDayStatistic(Statistics.AverageHumidity, out avgHlSetting);
            return avgHlSetting;
        }
        /// <summary>
        /// Statistics-based; the value is returned as stored, and a missing value reads -1.
        /// </summary>
        public IDictionary<DateTime, float> GetAverageAmbientTemperatureCelcius()
        {
            IDictionary<DateTime, float> ambTempC;
            GetSummarizedDayStatistic(Statistics.AverageAmbientTempCelcius, out ambTempC);
            return ambTempC;
        }
        /// <summary>
        /// Statistics-based; a missing AverageAmbientHumidity reads -1.
        /// </summary>
        public IDictionary<DateTime, float> GetAverageAmbientHumidity()
        {
            IDictionary<DateTime, float> avgHumidity;
            GetSummarizedDayStatistic(Statistics.AverageAmbientHumidity, out avgHumidity);
            return avgHumidity;
        }
        /// <summary>
        /// Settings-based; a missing HumidityVaries reads -1.
        /// </summary>
        public IDictionary<DateTime, float> GetHumidityLevelSettingVaries()
        {
            IDictionary<DateTime, float> hlVaries;
            GetSummarizedDaySettings(Settings.HumidityVaries, out hlVaries);
            return hlVaries;
        }
        /// <summary>
        /// Settings-based; a missing HeatedTubeVaries reads -1.
        /// </summary>
        public IDictionary<DateTime, float> GetHeatedTubeSettingVaries()
        {
            IDictionary<DateTime, float> htVaries;
            GetSummarizedDaySettings(Settings.HeatedTubeVaries, out htVaries);
            return htVaries;
        }
        /// <summary>
        /// Settings-based; a missing HumidifierVaries reads -1, and like the other accessors this
        /// builds a fresh map on each call.
        /// </summary>
        public IDictionary<DateTime, float> GetHumidifierSettingVaries()
        {
            IDictionary<DateTime, float> hVaries;
            GetSummarizedDaySettings(Settings.HumidifierVaries, out hVaries);
            return hVaries;
        }


        #endregion
        #endregion
    }
}
