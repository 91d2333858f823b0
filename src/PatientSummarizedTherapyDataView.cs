using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Zentevik.Obtedex.TherapyDataContainers;
using Zentevik.Obtedex.TherapyDataContainers.PSTD;
using Zentevik.Obtedex.TherapyDataContainers.PTD;
using Zentevik.Obtedex.TherapyDataContainers.DataParsing;
using Zentevik.Obtedex.TherapyDataContainers.DataParsing.Common;
using Zentevik.Obtedex.TherapyDataContainers.Base;
using V4 = Zentevik.Obtedex.TherapyDataContainers.PSTD.V4;
using V6 = Zentevik.Obtedex.TherapyDataContainers.PSTD.V6;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// This class takes the massive amount of data of the PSTD and filters it down to what the user
    /// requested.
    /// </summary>
    public sealed class PatientSummarizedTherapyDataView
    {

        /// <summary>
        /// This need to be different for different versions of data.
        /// It is being used to have a call-back methode which adjust dates.
        /// The reason for that is that Version 1, PSTD stores dates where function of DeviceTimeZone 
        /// was already applied for SummarizedSessions and SessionEvents. The Sleep period offset processing
        /// was done after version 1 happened.
        /// The PSTD version 2 does not apply the DeviceTimeZone for both SummarizedSessions and SessionEvents but does apply the sleep period offset.
        /// The DayView class will use the call-back adjustment function so we could get
        /// information correctly for both versions of data.
        /// </summary>
        /// <param name="date">Date to be adjusted.</param>
        /// <param name="hint">This tells what the adjustment is about, whether we need to adjust for DeviceTimeZone, Sleep period offset or None.</param>
        /// <returns>Adjust DateTime object.</returns>
        public delegate DateTime DateOffsetAdjustments(DateTime date, DateAdjustmentHint hint);

        internal enum ExcludedDayType
        {
            skip,
            proceed
        };

        private DateTime viewStartDate = DateTime.MinValue;
        private DateTime viewEndDate = DateTime.MaxValue;
        private DayView dayStorage;
        private SessionView sessionStorage;
        private TherapyDataTypes _dataTypePresence;
        private EncoreDay requestedStartDate;
        private EncoreDay requestedEndDate;

        private List<DateTime> daysWeKnowAboutInView = new List<DateTime>();

        private SortedList<DateTime, DateTime> ignoredDays;

        private class SessionDaySegment
        {
            public DateTime startTime;
            public DateTime endTime;

            public SessionDaySegment(DateTime startT, DateTime endT)
            {
                startTime = startT;
                endTime = endT;
            }
        }

        private int patientId = -1;
        private double viewTimeZoneOffset;
        private TimeSpan viewSleepStartOfDayOffset;

        private SortedList<DateTime, DataModeSourceSpan> modeDataSourceSpansLastOfDay = new SortedList<DateTime, DataModeSourceSpan>();
        private SortedList<DateTime, DataModeSourceSpan> modeDataSourceSpansAll = new SortedList<DateTime, DataModeSourceSpan>();

        /// <summary>
        /// This constructor only takes a list of days that are inactive, which should be ignored in any processing.
        /// </summary>
        /// <param name="inactiveDays">List of days that are inactive.</param>
        public PatientSummarizedTherapyDataView(int patient, List<DateTime> inactiveDays)
        {
            this.patientId = patient;

            ignoredDays = new SortedList<DateTime, DateTime>();

            if (inactiveDays != null)
            {
                foreach (DateTime day in inactiveDays)
                {
                    ignoredDays.Add(day, day);
                }
            }

            dayStorage = new DayView(this.patientId, DateOffsetsApplied);
            sessionStorage = new SessionView();
        }

        /// <summary>
        /// Maps a date for DayView according to the hint. The offsets are set only once
        /// PopulateDayView has finished its loop, so any call made while days are being processed
        /// still uses the zero defaults. Example: with a 12:00 sleep offset and a +2.0 hour zone,
        /// Both maps 2024-01-02 00:00 to 2024-01-01 14:00.
        /// </summary>
        private DateTime DateOffsetsApplied(DateTime date, DateAdjustmentHint hint)
        {
            DateTime dateAdjusted = date;

            switch (hint)
            {
                case DateAdjustmentHint.Both:
                    // Both subtracts the sleep offset and adds the time zone hours. Any hint not
                    // listed returns the date unchanged.
                    dateAdjusted = date - viewSleepStartOfDayOffset + TimeSpan.FromHours(viewTimeZoneOffset);
                    break;
                case DateAdjustmentHint.StartofDay:
                    dateAdjusted = date - viewSleepStartOfDayOffset;
                    break;
                case DateAdjustmentHint.TimeZone:
                    dateAdjusted = date + TimeSpan.FromHours(viewTimeZoneOffset);
                    break;
                default:
                    break;
            }

            return dateAdjusted;
        }

        /// <summary>
        /// This function will filter data based on the StartDate and EndDate specified.
        /// </summary>
        /// <param name="pstd"></param>
        /// <returns></returns>
        public bool LoadView(PatientSummarizedTherapyData pstd)
        {
            try
            {
                // The requested range always comes from the PSTD day bounds, even when the view
                // itself is later bounded by session times.
                requestedStartDate = new EncoreDay(pstd.SummaryStartDay);
                requestedEndDate = new EncoreDay(pstd.SummaryEndDay);
                // Any exception from here on, including one thrown from a nested catch-free call,
                // is logged and turned into false.
                if (!LoadPSTDIntoView(pstd))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Encore.Logger.Log.LogError("PatientSummarizedTherapyDataView:LoadView - SystemException Caught", ex, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
                return false;
            }

            return true;
        }

        /// <summary>
        /// This function will filter data based on the StartDate and EndDate specified.
        /// </summary>
        /// <param name="pstd"></param>
        /// <returns></returns>
        private bool LoadPSTDIntoView(PatientSummarizedTherapyData pstd)
        {
            // The later steps cast to V6 instead. Data that is V4 but not V6 passes this assert
            // and then populates nothing.
            V4.PatientSummarizedTherapyDataV4 casted = pstd as V4.PatientSummarizedTherapyDataV4;

            Debug.Assert(casted != null);

            // First we find the duration of the summarized data and determine if it contains Session data or Days data.
            // This effectively tells us whether our data has device serial number or not.
            if ( (null != casted.SummarizedSessions) && (casted.SummarizedSessions.Count > 0))
            {
                viewStartDate = casted.SummaryStartSession;
                viewEndDate = casted.SummaryEndSession;
            }
            else if ( null != casted.SummarizedDays && casted.SummarizedDays.Count > 0 )
            {
                viewStartDate = casted.SummaryStartDay;
                viewEndDate = casted.SummaryEndDay;
            }
            else
            {
                // There are no days to save from the PSTD, nothing to do in this case.
                return true;
            }

            // Sessions are processed before days. Session processing trims sessions on ignored
            // days, and it must not depend on day storage, which is still empty at this point.
            if (!PopulateSessionView(pstd))
            {
                return false;
            }

            if (!PopulateDayView(pstd))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This function will process all the days in the PSTD.
        /// </summary>
        /// <param name="pstd"></param>
        /// <returns></returns>
        private bool PopulateDayView(PatientSummarizedTherapyData pstd)
        {
            bool retVal = true;
            // The offsets are taken from the first summarized day only. Later days with a
            // different offset do not change them.
            bool sleepPeriodOffsetSet = false;
            TimeSpan sleepOffsetTime = TimeSpan.Zero;
            double timeZoneOffset = 0.0;
            V6.PatientSummarizedTherapyDataV6 casted = pstd as V6.PatientSummarizedTherapyDataV6;

            if ((null != casted) && (null != casted.SummarizedDays) && (casted.SummarizedDays.Count > 0))
            {
                try
                {
                    foreach (SummarizedDay summarizedDay in casted.SummarizedDays.Values)
                    {
                        // Save away these for use in session processing later.
                        daysWeKnowAboutInView.Add(summarizedDay.Day);

                        // An ignored day still records its blower and connect POU totals.
                        // Everything else for that day is skipped in ProcessDayIntoView.
                        bool excludeDay = ignoredDays.ContainsKey(summarizedDay.Day);
                        if (!sleepPeriodOffsetSet)
                        {
                            sleepOffsetTime = summarizedDay.SleepZoneOffset;
                            timeZoneOffset = summarizedDay.TimeZoneOffset;
                            sleepPeriodOffsetSet = true;
                        }
                            
                        // Inside this function the view is populated for a day.
                        if (!ProcessDayIntoView(summarizedDay, excludeDay))
                        {
                            return false;
                        }
                    }

                    // These fields are assigned only after every day has been processed, so
                    // DateOffsetsApplied does not see them during the loop.
                    viewSleepStartOfDayOffset = sleepOffsetTime;
                    viewTimeZoneOffset = timeZoneOffset;
                    this.dayStorage.SleepTimeOfDayOffset = sleepOffsetTime;
                    this.dayStorage.TimeZoneOffset = timeZoneOffset;
                }
                catch (Exception ex)
                {
                    Encore.Logger.Log.LogError("PatientSummarizedTherapyDataView:PopulateDayView - SystemException Caught", ex, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
                    retVal = false;
                }
            }

            // All done, if any of the above were not successfull we return false.
            return retVal;
        }

        /// <summary>
        /// This function will process the days we get from the PSTD and populate the
        /// view.
        /// </summary>
        /// <param name="sd"></param>
        /// <returns></returns>
        private bool ProcessDayIntoView(SummarizedDay sd, bool excludeDay)
        {
            if (null == sd)
            {
                return true;
            }

            bool retVal = true;

            V6.SummarizedDayV6 casted = sd as V6.SummarizedDayV6;

            Debug.Assert(casted != null);

            try
            {
                // POU values are stored for every day, including excluded ones. Only the other
                // data below is dropped for excluded days.
                if (!dayStorage.AddBlowerTimePOU(casted.Day, casted.BlowerTimePOU))
                {
                    return false;
                }

                if (!dayStorage.AddConnectTimePOU(casted.Day, casted.ConnectTimePOU))
                {
                    return false;
                }
                
                if (!excludeDay)
                {
                    if (!dayStorage.AddBlowerTime(casted.Day, casted.BlowerTimeDuration))
                    {
                        return false;
                    }

                    if (!dayStorage.AddConnectTime(casted.Day, casted.ConnectTimeDuration))
                    {
                        return false;
                    }

                    if (!dayStorage.AddLastOfDayTherapyMode(casted.Day, casted.LastOfDayTherapyMode))
                    {
                        return false;
                    }

                    if (!dayStorage.AddLastOfDayModeVariant(casted.Day, casted.LastOfDayModeVariant))
                    {
                        return false;
                    }
                    
                    if (!dayStorage.AddLastOfDayDeviceDataSource(casted.Day, casted.LastOfDayDeviceDataSource))
                    {
                        return false;
                    }

                    if (!dayStorage.AddDayStatistics(casted.Day, casted.DayStatistics))
                    {
                        return false;
                    }

                    if (!dayStorage.AddDaySettings(casted.Day, casted.DaySettings))
                    {
                        return false;
                    }

                    if (!dayStorage.AddDayHistograms(casted.Day, casted.DayHistograms))
                    {
                        return false;
                    }

                    if (!dayStorage.AddDayOximetryHistograms(casted.Day, casted.EventsAtOximetryLevelHistogram))
                    {
                        return false;
                    }

                    // Intersecting sessions must be added before the waveform check.
                    // HasWaveformInDay reads them back through GetSessionsInDay.
                    if(!dayStorage.AddSessionsIntersectingDay(casted.Day, casted.IntersectingSessions))
                    {
                        return false;
                    }

                    if (!dayStorage.AddDayEvents(casted.Day, casted.DayEvents))
                    {
                        return false;
                    }

                    // The last-of-day span is only tracked for non-excluded days, so an excluded
                    // day never extends a span.
                    if (!ProcessLastOfDayDataModeSourceSpan(sd))
                    {
                        return false;
                    }

                    // New functionality to see if a waveform is in a day.
                    if (HasWaveformInDay(casted.Day))
                    {
                        dayStorage.AddDaysWithWaveform(casted.Day);

                        // Let's also get tupes of waveforms here.
                        List<PeriodicChannelTypes> waveformTypes = GetWaveformTypesInDay(casted.Day);
                        dayStorage.AddWaveformTypesByDate(casted.Day, waveformTypes);
                    }
                }

            }
            catch (Exception ex)
            {
                Encore.Logger.Log.LogError("PatientSummarizedTherapyDataView:ProcessDayIntoView - SystemException Caught", ex, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Builds runs of consecutive days that share the same last-of-day source, mode and
        /// variant. Days are taken in the order given by SummarizedDays, and each run is keyed by
        /// the date its first day starts.
        /// </summary>
        private bool ProcessLastOfDayDataModeSourceSpan(SummarizedDay summarizedDay)
        {
            DeviceDataSource deviceDataSource = summarizedDay.LastOfDayDeviceDataSource;
            TherapyModes therapyMode = summarizedDay.LastOfDayTherapyMode;
            TherapyModeVariantFlags deviceModeVariant = summarizedDay.LastOfDayModeVariant;
            DateTime startDateOfDay = summarizedDay.Day.Date;
            // The day end is inclusive, one millisecond before midnight. Example: 2024-03-05 gives
            // 2024-03-05 23:59:59.999.
            DateTime endDateOfDay = startDateOfDay + TimeSpan.FromDays(1).Subtract(TimeSpan.FromMilliseconds(1.0));

            DataModeSourceSpan dataModeSourceSpan;
            if (modeDataSourceSpansLastOfDay.Count == 0)
            {
                // A source of 0xff or an Unknown mode never starts a span.
                if ((deviceDataSource != (DeviceDataSource)0xff) && (therapyMode != TherapyModes.Unknown))
                {
                    dataModeSourceSpan = new DataModeSourceSpan(deviceDataSource, therapyMode, startDateOfDay, endDateOfDay, deviceModeVariant);
                    modeDataSourceSpansLastOfDay.Add(startDateOfDay, dataModeSourceSpan);
                }
            }
            else
            {
                var currentDataModeSourceSpan = modeDataSourceSpansLastOfDay.Values[modeDataSourceSpansLastOfDay.Count - 1];
                // Any change of source, mode or variant starts a new span. If the new values are
                // invalid, no span is added and the previous span is not extended either, so a gap
                // remains.
                if ((currentDataModeSourceSpan.DeviceDataSource != deviceDataSource) || (currentDataModeSourceSpan.TherapyMode != therapyMode || currentDataModeSourceSpan.ModeVariant != deviceModeVariant))
                {
                    if ((deviceDataSource != (DeviceDataSource)0xff) && (therapyMode != TherapyModes.Unknown))
                    {
                        dataModeSourceSpan = new DataModeSourceSpan(deviceDataSource, therapyMode, startDateOfDay, endDateOfDay, deviceModeVariant);
                        // SortedList.Add throws on a duplicate key. Two days with the same date
                        // would therefore fail the day and make the load return false.
                        modeDataSourceSpansLastOfDay.Add(startDateOfDay, dataModeSourceSpan);
                    }
                }
                else
                {
                    // An unchanged source, mode and variant stretches the last span to the end of
                    // this day.
                    currentDataModeSourceSpan.EndDate = endDateOfDay;
                }
            }
            
            return true;
        }

        private bool HasWaveformInDay(DateTime day)
        {
            bool hasWaveform = false;

            // First, only set has waveform if we are in an non-excluded day.
            SortedList<DateTime, DaySessionInfo> sessionsInDay;
            // Ignored days and days with no recorded sessions report no waveform.
            if(ignoredDays.ContainsKey(day) == false && dayStorage.GetSessionsInDay().TryGetValue(day, out sessionsInDay))
            {
                // Let's iterate over the sessions of that day and see if at least one of them has a waveform.
                foreach (DaySessionInfo daysSessionInfo in sessionsInDay.Values)
                {
                    if (daysSessionInfo.SessionInfo.HasWaveForm == true)
                    {
                        hasWaveform = true;

                        // No need to look any further since we already found one.
                        break;
                    }
                }
            }

            return hasWaveform;
        }

        /// <summary>
        /// Returns each channel type at most once, in the order first seen. The list is empty if
        /// the day is ignored or has no waveform sessions.
        /// </summary>
        private List<PeriodicChannelTypes> GetWaveformTypesInDay(DateTime day)
        {
            List<PeriodicChannelTypes> waveformTypes = new List<PeriodicChannelTypes>();

            // First, only set has waveform if we are in an non-excluded day.
            SortedList<DateTime, DaySessionInfo> sessionsInDay;
            if (ignoredDays.ContainsKey(day) == false && dayStorage.GetSessionsInDay().TryGetValue(day, out sessionsInDay))
            {
                // Let's iterate over the sessions of that day and collect the channel types of their waveforms.
                foreach (DaySessionInfo daysSessionInfo in sessionsInDay.Values)
                {
                    if (daysSessionInfo.SessionInfo.HasWaveForm == true && daysSessionInfo.SessionInfo.ChannelTypes != null)
                    {
                        foreach (PeriodicChannelTypes channelType in daysSessionInfo.SessionInfo.ChannelTypes)
                        {
                            if (waveformTypes.Contains(channelType) == false)
                            {
                                waveformTypes.Add(channelType);
                            }
                        }
                    }
                }
            }

            return waveformTypes;
        }

        /// <summary>
        /// This function will adjust the summarized sessions to take into account the Excluded day.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private ExcludedDayType AdjustSessionForExcludedDays(SummarizedSession s)
        {
            DateTime sessionStartTime = s.Information.StartTime;
            DateTime sessionStartDate = s.Information.StartTime.Date;

            // Both the original start and the original duration are captured here. The adjust
            // calls below change s.Information, but relative times in the old data are still
            // measured from this original start.
            DateTime sessionEndTime = s.Information.StartTime + s.Information.Duration;
            DateTime sessionEndDate = sessionEndTime.Date;
            TimeSpan sessionOriginalDuration = s.Information.Duration;

            SortedList<DateTime, SessionDaySegment> excludedSessionDaySegments = new SortedList<DateTime, SessionDaySegment>();
            SortedList<DateTime,  SessionDaySegment> includedSessionDaySegments = new SortedList<DateTime, SessionDaySegment>();
        
            // Find the extent of the session while removing the days where info is Excluded in the above structures.

            DateTime dayIterator = sessionStartDate;
            DateTime timeIterator = sessionStartTime;
            TimeSpan remainingDuration = s.Information.Duration;

            // The segment loop is based on calendar dates. The sleep offset is not applied here.
            DateTime dayEnd = dayIterator + TimeSpan.FromDays(1);

            bool allIncludedDays = true;
            bool allExcludedDays = true;
            while (dayIterator <= sessionEndDate)
            {
                // Each piece ends at the end of its day less one millisecond, or at the session
                // end. Example: a 4 h session starting 22:00 gives 22:00 to 23:59:59.999, leaving
                // 2:00:00.001. The next piece is then 00:00 to 02:00:00.001.
                DateTime endTimeSegment = (timeIterator + remainingDuration) > dayEnd ? dayEnd - TimeSpan.FromMilliseconds(1) : timeIterator + remainingDuration;
                // Pieces on ignored days go into excludedSessionDaySegments and are the parts
                // removed. Pieces on other days go into includedSessionDaySegments and are the
                // parts kept.
                if (ignoredDays.ContainsKey(dayIterator))
                {
                    excludedSessionDaySegments.Add(dayIterator, new SessionDaySegment(timeIterator, endTimeSegment));
                    allIncludedDays = false;
                }
                else
                {
                    includedSessionDaySegments.Add(dayIterator, new SessionDaySegment(timeIterator, endTimeSegment));
                    allExcludedDays = false;
                }

                remainingDuration -= endTimeSegment - timeIterator;

                dayIterator = dayIterator + TimeSpan.FromDays(1);
                timeIterator = dayIterator;
                dayEnd = dayEnd + TimeSpan.FromDays(1);
            }

            // The session lies entirely within ignored days.
            // Don't process further.
            if (allExcludedDays == true)
            {
                return ExcludedDayType.skip;
            }

            // The session doesn't overlap any ignored days, nothing to adjust.
            if (allIncludedDays == true)
            {
                return ExcludedDayType.proceed;
            }

            // The lost fraction is the connect time inside the ignored pieces divided by the
            // original duration. Duration is read before AdjustSessionInfoForExcludedDay shortens
            // it. Example: 7200 s lost from an 8 h session gives 7200 / 28800 = 0.25.
            float connectTimeLostInSeconds = DetermineConnectTimeLost(s, sessionStartTime, excludedSessionDaySegments);
            float sessionDurationInSeconds = (float)s.Information.Duration.TotalSeconds;
            float connectTimeLostPercentage = connectTimeLostInSeconds / sessionDurationInSeconds;


            // Session info must be adjusted first. The calls after it read the new start from
            // s.Information.StartTime to rebase relative times, while sessionStartTime still holds
            // the old start.
            AdjustSessionInfoForExcludedDay(s, includedSessionDaySegments);
            AdjustSessionMinMaxPressurePeriodicForExcludeDay(s, sessionStartTime, excludedSessionDaySegments);
            AdjustSessionEventsForExcludeDay(s, sessionStartTime, excludedSessionDaySegments);
            // Statistics are recalculated from the already trimmed events, so events must be
            // adjusted first.
            AdjustSessionStatisticsForExcludeDay(s, connectTimeLostPercentage);
            // Histograms are also rebuilt from the trimmed pressure events.
            AdjustSessionHistogramForExcludeDay(s, connectTimeLostPercentage);

            return ExcludedDayType.proceed;
        }

        /// <summary>
        /// This function adjusts the session duration and start time to the segments that are kept.
        /// </summary>
        /// <param name="s">The summarized session which is the proper session data</param>
        /// <param name="includedSessionDaySegments">All the segments that are kept in this summarized session.</param>
        private void AdjustSessionInfoForExcludedDay(SummarizedSession s, SortedList<DateTime, SessionDaySegment> includedSessionDaySegments)
        {
            SessionInfo info = s.Information;
            TimeSpan newDuration = TimeSpan.Zero;

            // The new duration is the sum of the kept pieces. A gap left by an ignored day in the
            // middle is not counted, but the start still moves only to the first kept piece.
            foreach (SessionDaySegment segment in includedSessionDaySegments.Values)
            {
                newDuration += segment.endTime - segment.startTime;
            }

            info.SetDuration(newDuration);

            // Also update the Session Start time.
            if (includedSessionDaySegments.Count > 0)
            {
                // With no kept pieces the start time is left unchanged.
                info.SetStartTime(includedSessionDaySegments.Values[0].startTime);
            }
        }

        /// <summary>
        /// This function will take periodic data and adjust for excluded days.
        /// </summary>
        /// <param name="s">The summarized session to adjust.</param>
        /// <param name="sessionStartTime">Session start time to be used to calculate relative times in processing.</param>
        /// <param name="excludedSessionDaySegments">The segments of the session that are being excluded.</param>
        private void AdjustSessionMinMaxPressurePeriodicForExcludeDay(SummarizedSession s, DateTime sessionStartTime, SortedList<DateTime, SessionDaySegment> excludedSessionDaySegments)
        {
            // First the MinIPAP
            List<RelativeTimePeriodicData> mip = s.MinIpapPressurePeriodic;
            // The passed segments are the ignored-day pieces. The data is cut around them and
            // rebased to the session's new start.
            List<RelativeTimePeriodicData> newMip = AdjustRTPDataForExcludeDay(s.Information.StartTime, sessionStartTime, mip, excludedSessionDaySegments);
            if (newMip != null)
            {
                s.MinIpapPressurePeriodic = newMip;
            }

            // The MaxIPAP
            List<RelativeTimePeriodicData> maxIp = s.MaxIpapPressurePeriodic;
            List<RelativeTimePeriodicData> newMaxIp = AdjustRTPDataForExcludeDay(s.Information.StartTime, sessionStartTime, maxIp, excludedSessionDaySegments);
            if (newMaxIp != null)
            {
                s.MaxIpapPressurePeriodic = newMaxIp;
            }
        }

        /// <summary>
        /// For each periodic block, keeps the samples lying before and after the days in
        /// excludedSessionDaySegments. Their times are rebased to newSessionStartTime. A block that
        /// lies wholly inside those days yields nothing.
        /// </summary>
        private List<RelativeTimePeriodicData> AdjustRTPDataForExcludeDay(DateTime newSessionStartTime, DateTime oldSessionStart, List<RelativeTimePeriodicData> rtpDatas, SortedList<DateTime, SessionDaySegment> excludedSessionDaySegments)
        {
            List<RelativeTimePeriodicData> dataToReturn = new List<RelativeTimePeriodicData>();
            foreach (RelativeTimePeriodicData rtpData in rtpDatas)
            {
                // First convert to real DateTimes.
                List<RelativeTimePeriodicData> tempDataToReturn = new List<RelativeTimePeriodicData>();
                DateTime startDateTime = oldSessionStart + rtpData.RelativeTime;
                DateTime endDateTime = startDateTime + rtpData.Duration;
                TimeSpan remainingDuration = rtpData.Duration;

                // Now find where we need to adjust.
                DateTime startDate = startDateTime.Date;
                DateTime endDate = endDateTime.Date;
                DateTime dayEnd = startDate + TimeSpan.FromDays(1);

                while ((startDate <= endDate) && (remainingDuration > TimeSpan.Zero))
                {
                    if (excludedSessionDaySegments.ContainsKey(startDate))
                    {
                        // Only a block that started on an earlier day has a leading part to keep.
                        // That part runs up to midnight of this listed day.
                        if (startDateTime.Date < startDate)
                        {
                            // This means that we have some data to report on.
                            // We have to now remove all additional samples, based on DUration and shift them.
                            List<int> shiftedData;
                            // The sample index is the millisecond offset from the block's first
                            // sample divided by the period. Example: an offset of 90 s with a 1000
                            // ms period starts at sample 90.
                            PrunePeriodicDataForExcludeDayFromLeft(oldSessionStart + rtpData.RelativeTime, startDateTime, startDate, rtpData.Period, rtpData.PeriodicData, out shiftedData);
                            // Convert into an RTPD to return.
                            RelativeTimePeriodicData newRtpData = new RelativeTimePeriodicData(startDateTime - newSessionStartTime, rtpData.Period, shiftedData);
                            tempDataToReturn.Add(newRtpData);
                        }

                        // Modify duration and start times as needed.
                        remainingDuration -= dayEnd - startDateTime;
                        startDateTime = dayEnd;
                    }
                    startDate = dayEnd;
                    dayEnd = startDate + TimeSpan.FromDays(1);
                }

                // Any time left after the listed days is kept as the tail, from startDateTime to
                // the end of the block's samples.
                if (remainingDuration > TimeSpan.Zero)
                {
                    // That means that the tail end of the periodic data is still to be processed.
                    List<int> shiftedData;
                    PrunePeriodicDataForExcludeDayFromRight(oldSessionStart + rtpData.RelativeTime, startDateTime, rtpData.Period, rtpData.PeriodicData, out shiftedData);
                    // Convert into an RTPD to return.
                    RelativeTimePeriodicData newRtpData = new RelativeTimePeriodicData(startDateTime - newSessionStartTime, rtpData.Period, shiftedData);
                    tempDataToReturn.Add(newRtpData);
                }

                if (tempDataToReturn.Count > 0)
                {
                    dataToReturn.AddRange(tempDataToReturn);
                }
            }

            return dataToReturn;
        }

        /// <summary>
        /// This function will prune the data in a way that excludes any parts of the periodic data that lies in the excluded segment.
        /// </summary>
        /// <param name="sessionStart"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private void PrunePeriodicDataForExcludeDayFromLeft(DateTime sessionStart, DateTime start, DateTime end, uint period, List<int> data, out List<int>prunedData)
        {
            TimeSpan startoffset = start - sessionStart;
            // The offsets are truncated to whole milliseconds, and the counts to whole samples.
            // GetRange throws if the range runs past the end of data.
            uint millsecondStart = (uint)startoffset.TotalMilliseconds;
            int startSampleOffset = (int)(millsecondStart / period);

            TimeSpan timeSpanForRange = end - start;
            uint millisecondForRange = (uint)timeSpanForRange.TotalMilliseconds;
            int rangeSample = (int)(millisecondForRange / period);

            // Now prune that part of the periodic data out.
            prunedData = data.GetRange(startSampleOffset, rangeSample);

        }

        /// <summary>
        /// Keeps every sample from the offset of start to the end of the list.
        /// </summary>
        private void PrunePeriodicDataForExcludeDayFromRight(DateTime sessionStart, DateTime start, uint period, List<int>data, out List<int> prunedData)
        {
            TimeSpan startoffset = start - sessionStart;
            uint millsecondStart = (uint)startoffset.TotalMilliseconds;
            int startSampleOffset = (int)(millsecondStart / period);

            // Now prune that part of the periodic data out.
            prunedData = data.GetRange(startSampleOffset, data.Count - startSampleOffset);

        }

        /// <summary>
        /// This function will prune the events according to the excluded days set.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="sessionStartTime"></param>
        /// <param name="excludedSessionDaySegments"></param>
        private void AdjustSessionEventsForExcludeDay(SummarizedSession s, DateTime sessionStartTime, SortedList<DateTime, SessionDaySegment> excludedSessionDaySegments)
        {
            // Only event types that keep at least one entry survive. Types whose entries all fall
            // on ignored days disappear from s.SessionEvents.
            Dictionary<SessionEvents, List<RelativeTimeData>> adjustedEvents = new Dictionary<SessionEvents, List<RelativeTimeData>>();

            Dictionary<SessionEvents, List<RelativeTimeData>> events = s.SessionEvents;
            DateTime newSessionStartTime = s.Information.StartTime;
            foreach (KeyValuePair<SessionEvents, List<RelativeTimeData>> kvp in events)
            {
                List<RelativeTimeData> eventData = kvp.Value;

                List<RelativeTimeData> adjustmentList = new List<RelativeTimeData>();
                foreach (RelativeTimeData eventDatum in eventData)
                {
                    // Convert into real datetimes.
                    List<RelativeTimeData> tempEventData = new List<RelativeTimeData>();
                    DateTime startDateTime = sessionStartTime + eventDatum.RelativeTime;
                    DateTime endDateTime = startDateTime + eventDatum.Duration;
                    TimeSpan remainingDuration = eventDatum.Duration;
                    // A zero duration marks a point event. It is kept only if its day is not one
                    // of the ignored days, and it is then rebased to the new start.
                    bool isTimeStampEvent = (remainingDuration == TimeSpan.Zero);

                    // Now find where we need to adjust.
                    DateTime startDate = startDateTime.Date;
                    DateTime endDate = endDateTime.Date;
                    DateTime dayEnd = startDate + TimeSpan.FromDays(1);

                    // Special case 1 - time stamp-ed event that is not in an excluded segment, so it is kept.
                    if (isTimeStampEvent && !excludedSessionDaySegments.ContainsKey(startDate))
                    {
                        RelativeTimeData newTimeStamp = new RelativeTimeData(startDateTime - newSessionStartTime, TimeSpan.Zero, eventDatum.Value, eventDatum.LocationLogged);
                        tempEventData.Add(newTimeStamp);
                    }
                    else
                    {
                        // General Timespan event.
                        while (startDate <= endDate && (remainingDuration > TimeSpan.Zero))
                        {
                            if (excludedSessionDaySegments.ContainsKey(startDate))
                            {
                                if (startDateTime.Date < startDate)
                                {
                                    // This means that we have some data to report on.
                                    // We have to now remove all additional samples, based on DUration and shift them.
                                    RelativeTimeData newData = new RelativeTimeData(startDateTime - newSessionStartTime, startDate - startDateTime, eventDatum.Value, eventDatum.LocationLogged);
                                    tempEventData.Add(newData);
                                }

                                // Modify duration and start times as needed.
                                remainingDuration -= dayEnd - startDateTime;
                                startDateTime = dayEnd;
                            }

                            startDate = dayEnd;
                            dayEnd = startDate + TimeSpan.FromDays(1);
                        }
                    }

                    if (remainingDuration > TimeSpan.Zero)
                    {
                        // That means that the tail end of the event is still to be processed.
                        RelativeTimeData newData = new RelativeTimeData(startDateTime - newSessionStartTime, endDateTime - startDateTime, eventDatum.Value, eventDatum.LocationLogged);
                        tempEventData.Add(newData);
                    }

                    if (tempEventData.Count > 0)
                    {
                        adjustmentList.AddRange(tempEventData);
                    }
                }

                if (adjustmentList.Count > 0)
                {
                    adjustedEvents.Add(kvp.Key, adjustmentList);
                }
            }

            s.SessionEvents = adjustedEvents;
        }

        /// <summary>
        /// Totals event durations per pressure rounded to a whole number, with halves rounded away
        /// from zero. Example: 7.5 and 8.2 both go to 8, while 7.49 goes to 7.
        /// </summary>
        private SortedList<int, TimeSpan> PigeonHolePressures(List<RelativeTimeData> pressureEvents)
        {
            SortedList<int, TimeSpan> pigeons = new SortedList<int, TimeSpan>();

            foreach (RelativeTimeData rtd in pressureEvents)
            {
                int pigeonNumber = (int)Math.Round(rtd.Value, MidpointRounding.AwayFromZero);

                // Fill in pigeon holes as needed. Will need to round up the number.
                if (!pigeons.ContainsKey(pigeonNumber))
                {
                    pigeons[pigeonNumber] = rtd.Duration;
                }
                else
                {
                    pigeons[pigeonNumber] = pigeons[pigeonNumber] + rtd.Duration;
                }
            }

            return pigeons;
        }

        /// <summary>
        /// Used to adjust events at pressue histograms in cases where a session has an excluded day.
        /// </summary>
        /// <param name="s">The session to adjust</param>
        /// <param name="adjustmentFactor">The fraction of connect time lost.</param>
        private void AdjustSessionHistogramForExcludeDay(SummarizedSession s, float adjustmentFactor)
        {
            SortedList<int, TimeSpan> ipapPressureDurationList = null;
            SortedList<int, TimeSpan> epapPressureDurationList = null;
            SortedList<int, TimeSpan> cpapPressureDurationList = null;

            // The minimum pressure events fill the CPAP bins, and CurrentMinPressure is preferred
            // when both kinds exist.
            if (s.SessionEvents.ContainsKey(SessionEvents.CurrentMinPressure))
            {
                cpapPressureDurationList = PigeonHolePressures(s.SessionEvents[SessionEvents.CurrentMinPressure]);
            }
            else if (s.SessionEvents.ContainsKey(SessionEvents.APAPPressureMin))
            {
                cpapPressureDurationList = PigeonHolePressures(s.SessionEvents[SessionEvents.APAPPressureMin]);
            }

            if (s.SessionEvents.ContainsKey(SessionEvents.CurrentMaxPressure))
            {
                ipapPressureDurationList = PigeonHolePressures(s.SessionEvents[SessionEvents.CurrentMaxPressure]);
            }
            else if (s.SessionEvents.ContainsKey(SessionEvents.APAPPressureMax))
            {
                ipapPressureDurationList = PigeonHolePressures(s.SessionEvents[SessionEvents.APAPPressureMax]);
            }

            if (s.SessionEvents.ContainsKey(SessionEvents.CurrentPressure))
            {
                epapPressureDurationList = PigeonHolePressures(s.SessionEvents[SessionEvents.CurrentPressure]);
            }
            else if (s.SessionEvents.ContainsKey(SessionEvents.PSV2PressureSupport))
            {
                epapPressureDurationList = PigeonHolePressures(s.SessionEvents[SessionEvents.PSV2PressureSupport]);
            }

#region Iterate over the histograms and adjust SecondsAtPressure information.
            Dictionary<HistogramCounterAtMeasuredValue, SortedList<int, HistogramCounterAtPressureData>> histograms = s.EventsAtPressureHistogram;
            foreach (KeyValuePair<HistogramCounterAtMeasuredValue, SortedList<int, HistogramCounterAtPressureData>> kvp in histograms)
            {
                SortedList<int, HistogramCounterAtPressureData> histList = kvp.Value;
                // A counter is zeroed when its pressure no longer appears in the trimmed events.
                // For LeakAtPressure it is replaced by the whole seconds spent at that pressure.
                // Other histogram kinds keep their value when the pressure is still present.
                foreach (HistogramCounterAtPressureData histCounter in histList.Values)
                {
                    // Counters at pressures that no longer occur in the events are cleared,
                    // the leak at pressure counters are recalculated from the event durations.
                    if (TherapyModeUtilities.IsBiLevelMode(histCounter.TherapyMode))
                    {
                        // Counters that are already zero are left untouched.
                        if (histCounter.IpapCounterAtPressure > 0)
                        {
                            if (ipapPressureDurationList == null)
                            {
                                histCounter.IpapCounterAtPressure = 0;
                            }
                            else if (!ipapPressureDurationList.ContainsKey((int)histCounter.Pressure))
                            {
                                histCounter.IpapCounterAtPressure = 0;
                            }
                            else if (kvp.Key == HistogramCounterAtMeasuredValue.LeakatPressure)
                            {
                                // The following condition is only valid for the LeakAtPressure data.
                                histCounter.IpapCounterAtPressure = (uint)ipapPressureDurationList[(int)histCounter.Pressure].TotalSeconds;
                            }
                        }

                        if (histCounter.EpapCounterAtPressure > 0)
                        {
                            if (epapPressureDurationList == null)
                            {
                                histCounter.EpapCounterAtPressure = 0;
                            }
                            else if (!epapPressureDurationList.ContainsKey((int)histCounter.Pressure))
                            {
                                histCounter.EpapCounterAtPressure = 0;
                            }
                            else if (kvp.Key == HistogramCounterAtMeasuredValue.LeakatPressure)
                            {
                                // The following condition is only valid for the LeakAtPressure data.
                                histCounter.EpapCounterAtPressure = (uint)epapPressureDurationList[(int)histCounter.Pressure].TotalSeconds;
                            }
                        }
                    }
                    else
                    {
                        if (histCounter.CpapCounterAtPressure > 0)
                        {
                            if (cpapPressureDurationList == null)
                            {
                                histCounter.CpapCounterAtPressure = 0;
                            }
                            else if (!cpapPressureDurationList.ContainsKey((int)histCounter.Pressure))
                            {
                                histCounter.CpapCounterAtPressure = 0;
                            }
                            else if (kvp.Key == HistogramCounterAtMeasuredValue.LeakatPressure)
                            {
                                // The following condition is only valid for the LeakAtPressure data.
                                histCounter.CpapCounterAtPressure = (uint)cpapPressureDurationList[(int)histCounter.Pressure].TotalSeconds;
                            }
                        }
                    }
                }
            }
#endregion
        }

        /// <summary>
        /// Scales plain statistics down by the lost fraction and clamps them at zero.
        /// Disconnections and ConnectTimeLost are instead recomputed from the trimmed event
        /// durations. Any statistic not listed keeps its value. Example: a value of 10 with a
        /// factor of 0.25 becomes 7.5.
        /// </summary>
        private void AdjustSessionStatisticsForExcludeDay(SummarizedSession s, float adjustmentFactor)
        {
            Dictionary<Statistics, float> stats = s.SessionStatistics;

            Statistics[] stat_list = (Statistics[]) Enum.GetValues(typeof(Statistics));
            foreach(Statistics stat in stat_list)
            {
                float currentValue;
                if (stats.TryGetValue(stat, out currentValue)== false )
                {
                    continue;
                }

                // These are all the enums that we need to adjust.
                switch(stat)
                {
                    case Statistics.MaskHoursOfUse:
                    case Statistics.MaskLeakMax:
                    case Statistics.MaskLeakMean:
                    case Statistics.MaskLeakPercentile:
                    case Statistics.PressureMax:
                    case Statistics.PressureMin:
                    case Statistics.PressureMean:
                    case Statistics.PressureSupportMean:
                    case Statistics.PressureSupportMax:
                    case Statistics.PressurePercentile:
                    case Statistics.MinIpapMax:
                    case Statistics.MinIpapMin:
                    case Statistics.MinIpapPercentile:
                    case Statistics.MinIpapMean:
                    case Statistics.MaxIpapMax:
                    case Statistics.MaxIpapMin:
                    case Statistics.MaxIpapPercentile:
                    case Statistics.MaxIpapMean:
                    {
                        // These require no interpretation, so just cut the value by the percentage given.
                        float newValue = currentValue - (currentValue * adjustmentFactor);
                        stats[stat] = newValue > 0 ? newValue : 0;
                    }
                    break;
                    case Statistics.Disconnections:
                    {
                        // Disconnection time must be filled in from bitmask.
                        float adjustedFloat = 0;
                        if (s.SessionEvents.ContainsKey(SessionEvents.Disconnect))
                        {
                            foreach (RelativeTimeData rtd in s.SessionEvents[SessionEvents.Disconnect])
                            {
                                adjustedFloat += (float)rtd.Duration.TotalSeconds;
                            }
                        }
                        stats[stat] = adjustedFloat;
                    }
                    break;
                    case Statistics.ConnectTimeLost:
                    {
                        // Connect time lost must be filled in from bitmask.
                        float newValue = 0;
                        if (s.SessionEvents.ContainsKey(SessionEvents.MaskConnectTime))
                        {
                            foreach (RelativeTimeData rtd in s.SessionEvents[SessionEvents.MaskConnectTime])
                            {
                                newValue += (float)rtd.Duration.TotalSeconds;
                            }
                        }
                        stats[stat] = newValue;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Scales every setting present by the lost fraction and clamps it at zero.
        /// </summary>
        private void AdjustSessionSettingsForExcludeDay(SummarizedSession s, float adjustmentFactor)
        {
            // Settings don't need a lot of these, our approach will be to simply reduce the value for all.
            Dictionary<Settings, float> settings = s.SessionSettings;

            Settings[] set_list = (Settings[])Enum.GetValues(typeof(Settings));
            foreach (Settings set in set_list)
            {
                float currentValue;
                if (settings.TryGetValue(set, out currentValue) == false)
                {
                    continue;
                }
                float newValue = currentValue - (currentValue * adjustmentFactor);
                settings[set] = (newValue > 0) ? newValue : 0;
            }
        }

        /// <summary>
        /// This function will calculate total connect time lost by finding all connect time events that correspond to the 
        /// excluded days.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="sessionStart"></param>
        /// <param name="excludedSessionDaySegments"></param>
        /// <returns></returns>
        private float DetermineConnectTimeLost(SummarizedSession s, DateTime sessionStart, SortedList<DateTime, SessionDaySegment> excludedSessionDaySegments)
        {
            // Connect time events are type A*. A session without them loses no connect time.
            List<RelativeTimeData> connectTimeEvents;
            if (s.SessionEvents.TryGetValue(SessionEvents.MaskConnectTime, out connectTimeEvents) == false)
            {
                return 0.0f;
            }

            float totalSeconds = 0.0f;

            foreach (SessionDaySegment segment in excludedSessionDaySegments.Values)
            {
                DateTime startTime = segment.startTime;
                DateTime endTime = segment.endTime;

                foreach (RelativeTimeData rtd in connectTimeEvents)
                {
                    DateTime timeStart = sessionStart + rtd.RelativeTime;
                    DateTime timeEnd = timeStart + rtd.Duration;

                    // Overlap test between an event and a piece. Example: an event from 23:00 to
                    // 01:00 and a piece starting 00:00 contribute 1 h to that piece.
                    if (((timeStart <= startTime) && (timeEnd > startTime)) ||
                        ((timeStart >= startTime) && timeEnd <= endTime) ||
                        ((timeStart >= startTime) && timeStart <= endTime)
                        )
                    {
                        if (timeStart < startTime)
                        {
                            if (timeEnd <= startTime)
                            {
                                continue; // No overlap at all.
                            }

                            if (timeEnd < endTime)
                            {
                                totalSeconds += (float)(timeEnd - startTime).TotalSeconds;
                            }
                            else if (timeEnd >= endTime)
                            {
                                totalSeconds += (float)(endTime - startTime).TotalSeconds;
                            }
                        }
                        else if (timeStart >= startTime)
                        {
                            if (timeEnd < endTime)
                            {
                                totalSeconds += (float)(timeEnd - timeStart).TotalSeconds;
                            }
                            else if (timeEnd >= endTime)
                            {
                                totalSeconds += (float)(endTime - timeStart).TotalSeconds;
                            }
                        }
                    }
                }
            }

            return totalSeconds;
        }

        /// <summary>
        /// This function will process all the sessions we get from the PSTD and populate the
        /// view.
        /// </summary>
        /// <param name="pstd"></param>
        /// <returns></returns>
        private bool PopulateSessionView(PatientSummarizedTherapyData pstd)
        {
            bool retVal = true;

            V6.PatientSummarizedTherapyDataV6 casted = pstd as V6.PatientSummarizedTherapyDataV6;

            if ((null != casted) && (null != casted.SummarizedSessions) && (casted.SummarizedSessions.Count > 0))
            {
                try
                {
                    foreach (SummarizedSession sumSession in casted.SummarizedSessions.Values)
                    {
                        // First we will see if this session is included in a segment of time that needs to be ignored.
                        // This function will modify the sesson to adjust for bad data, or it will remove it by returning skip in the returned result. 
                        if (AdjustSessionForExcludedDays(sumSession) == ExcludedDayType.proceed)
                        {
                            // Inside this function the view is populated for this session.
                            if (!ProcessSummarizedSessionIntoView(sumSession))
                            {
                                // The first failing session stops all further processing, so the
                                // sessions after it are not stored.
                                return false;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Encore.Logger.Log.LogError("PatientSummarizedTherapyDataView:PopulateSessionView - SystemException Caught", ex, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
                    retVal = false;
                }
            }

            // All done, if any of the above were not successfull we return false.
            return retVal;
        }

        /// <summary>
        /// This function will process the session we get from the PSTD and populate the data view.
        /// </summary>
        /// <param name="ss"></param>
        /// <returns></returns>
        private bool ProcessSummarizedSessionIntoView(SummarizedSession ss)
        {
            if (null == ss)
            {
                return true;
            }

            bool retVal = true;

            V6.SummarizedSessionV6 casted = ss as V6.SummarizedSessionV6;
            Debug.Assert(casted != null);

            try
            {
                // Save away the data that we have in parsed form.
                DateTime startTime = casted.Information.StartTime;

                // All per-session data is keyed by the possibly adjusted start time.
                if (!sessionStorage.AddSessionInfo(startTime, casted.Information))
                {
                    return false;
                }

                if (!sessionStorage.AddSessionEvents(startTime, casted.SessionEvents))
                {
                    return false;
                }

                if (!sessionStorage.AddSessionStatistics(startTime, casted.SessionStatistics))
                {
                    return false;
                }

                if (!sessionStorage.AddSessionSettings(startTime, casted.SessionSettings))
                {
                    return false;
                }

                if (!sessionStorage.AddSessionHistogram(startTime, casted.EventsAtPressureHistogram))
                {
                    return false;
                }

                if (!sessionStorage.AddMinIpapPressurePeriodic(startTime, casted.MinIpapPressurePeriodic))
                {
                    return false;
                }

                if (!sessionStorage.AddMaxIpapPressurePeriodic(startTime, casted.MaxIpapPressurePeriodic))
                {
                    return false;
                }

                if(!ProcessAllDataModeSourceSpan(casted.Information))
                {
                    return false;
                }
                
                // Find what kind of data we have.
                ProcessTherapyDataType(casted.Information);

            }
            catch (Exception ex)
            {
                Encore.Logger.Log.LogError("PatientSummarizedTherapyDataView:ProcessSummarizedSessionIntoView - SystemException Caught", ex, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Same span building as the last-of-day version, but per session and without the variant.
        /// Each span runs from a session start to a session end.
        /// </summary>
        private bool ProcessAllDataModeSourceSpan(SessionInfo sessionInfo)
        {
            DeviceDataSource deviceDataSource = sessionInfo.DataSource;
            TherapyModes therapyMode = sessionInfo.TherapyMode;
            DateTime startTime = sessionInfo.StartTime;
            DateTime endTime = sessionInfo.StartTime + sessionInfo.Duration;

            DataModeSourceSpan dataModeSourceSpan;
            if (modeDataSourceSpansAll.Count == 0)
            {
                if ((deviceDataSource != (DeviceDataSource)0xff) && (therapyMode != TherapyModes.Unknown))
                {
                    dataModeSourceSpan = new DataModeSourceSpan(deviceDataSource, therapyMode, startTime, endTime);
                    modeDataSourceSpansAll.Add(startTime, dataModeSourceSpan);
                }
            }
            else
            {
                var currentDataModeSourceSpan = modeDataSourceSpansAll.Values[modeDataSourceSpansAll.Count - 1];
                if ((currentDataModeSourceSpan.DeviceDataSource != deviceDataSource) || (currentDataModeSourceSpan.TherapyMode != therapyMode))
                {
                    if ((deviceDataSource != (DeviceDataSource)0xff) && (therapyMode != TherapyModes.Unknown))
                    {
                        dataModeSourceSpan = new DataModeSourceSpan(deviceDataSource, therapyMode, startTime, endTime);
                        // A session whose start equals an existing key makes Add throw, and the
                        // load then fails.
                        modeDataSourceSpansAll.Add(startTime, dataModeSourceSpan);
                    }
                }
                else
                {
                    currentDataModeSourceSpan.EndDate = endTime;
                }
            }

            return true;
        }

        /// <summary>
        /// This function finds out what kind of therapy data we have available based on whether it embeds pressure data in the events or not.
        /// </summary>
        /// <param name="session"></param>
        private void ProcessTherapyDataType(SessionInfo session)
        {
            // Process TherapyMode first.
            TherapyModes tm = session.TherapyMode;
            TherapyModeVariantFlags tmVariant = session.ModeVariant;
            DeviceDataSource dds = session.DataSource;

            // The flags only accumulate across sessions and are never cleared. One bi-level
            // session is enough to set BiLevel, alongside CPAP from the other sessions.
            if (TherapyModeUtilities.IsBiLevelMode(tm))
            {
                _dataTypePresence |= TherapyDataTypes.BiLevel;
                if (tm == TherapyModes.AutoTrial || tm == TherapyModes.PLEV || tm == TherapyModes.AutoPLEV)
                {
                    _dataTypePresence |= TherapyDataTypes.AutoBiLevel;
                }
            }
            else
            {
                _dataTypePresence |= TherapyDataTypes.CPAP;
                if (TherapyModeUtilities.IsAutoCPAPMode(tm) || TherapyModeUtilities.IsAutoTrialMode(tm, tmVariant))
                {
                    _dataTypePresence |= TherapyDataTypes.AutoCPAP;
                }
            }

            // Now DataSource.
            switch (DeviceDataFormatType.SourceCategoryType(dds))
            {
                case SourceCategories.Vent:
                    _dataTypePresence |= TherapyDataTypes.Vent;
                    break;
                case SourceCategories.Classic:
                    _dataTypePresence |= TherapyDataTypes.Classic;
                    break;
                case SourceCategories.ClassicPlus:
                    _dataTypePresence |= TherapyDataTypes.ClassicPlus;
                    break;
                case SourceCategories.Super:
                    _dataTypePresence |= TherapyDataTypes.Super;
                    break;
                default:
                    break;
            }

            // Now channel types from the session because we will need to find out if we have oximetry data or not.
            if (session.ChannelTypes != null)
            {
                // Either channel type is enough to mark oximetry as present.
                if (session.ChannelTypes.Contains(PeriodicChannelTypes.Oximetry) || session.ChannelTypes.Contains(PeriodicChannelTypes.PulseDisplay))
                {
                    this.HasOximetryData = true;
                }
            }
        }

        /// <summary>
        /// List of all the days that were returned in the PSTD.
        /// </summary>
        public List<DateTime> DaysWeKnowAbout
        {
            get
            {
                return daysWeKnowAboutInView;
            }
        }

        /// <summary>
        /// This functions returns whether the modeDataSourceSpans have mulitiple items in the list by type.
        /// </summary>
        /// <param name="type">The spantype - all days or last of days type.</param>
        /// <returns></returns>
        public bool IsDataSourceTypeContiguous(V4.DataModeSourceSpanV4.DataModeSourceSpanTypes type)
        {
            // True when the spans of that kind changed at least once, that is, when there is more
            // than one span.
            if (type == V4.DataModeSourceSpanV4.DataModeSourceSpanTypes.LastOfDayOnly)
            {
                return this.modeDataSourceSpansLastOfDay.Count > 1;
            }

            return this.modeDataSourceSpansAll.Count > 1;
        }

        /// <summary>
        /// The start date and end date that was requested to put into this view.
        /// </summary>
        public EncoreDay RequestedStartDate
        {
            get
            {
                return requestedStartDate;
            }
        }

        /// <summary>
        /// The start date and end date that was requested to put into this view.
        /// </summary>
        public EncoreDay RequestedEndDate
        {
            get
            {
                return requestedEndDate;
            }
        }

        /// <summary>
        /// Sleep period offset.
        /// </summary>
        public TimeSpan SleepTimeOfDayOffset
        {
            get
            {
                return dayStorage.SleepTimeOfDayOffset;
            }
        }

        /// <summary>
        /// Time zone offset.
        /// </summary>
        public double TimeZoneOffset
        {
            get
            {
                return dayStorage.TimeZoneOffset;
            }
        }

        /// <summary>
        /// The start of data day that is present in the storage. This always returns the sleep zone value.
        /// </summary>
        public EncoreDay DataStartDayWithSleepZone
        {
            get
            {
                return new EncoreDay(DataStartDate.Date);
            }
        }

        /// <summary>
        /// The end of the data day that is present in the storage. This always returns the sleep zone value.
        /// </summary>
        public EncoreDay DataEndDayWithSleepZone
        {
            get
            {
                return new EncoreDay(DataEndDate.Date);
            }
        }

        /// <summary>
        /// Returns the start date of the date currently in the storage.
        /// </summary>
        public DateTime DataStartDate
        {
            get
            {
                // Always use a session because the date is more accurate.
                SortedList<DateTime, SessionInfo> sessionInfos = sessionStorage.GetSessionInfoByDate();
                // Falls back to DateTime.MinValue when no sessions are stored. DataEndDate does
                // the same, so both bounds can read MinValue together.
                if ((sessionInfos.Count > 0) && (sessionInfos.Values[0] != null))
                {
                    return sessionInfos.Values[0].StartTime;
                }

                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns the end date of the date currently in the storage.
        /// </summary>
        public DateTime DataEndDate
        {
            get
            {
                // Always use a session because the date is more accurate.
                SortedList<DateTime, SessionInfo> sessionInfos = sessionStorage.GetSessionInfoByDate();
                // The end is taken from the session with the latest start, which is not
                // necessarily the one that ends last.
                if ((sessionInfos.Count > 0) && (sessionInfos.Values[sessionInfos.Count - 1] != null))
                {
                    return sessionInfos.Values[sessionInfos.Count - 1].EndTime;
                }

                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// The day specific therapy information.
        /// </summary>
        public DayView Day
        {
            get
            {
                return dayStorage;
            }
        }

        /// <summary>
        /// The session specific therapy information.
        /// </summary>
        public SessionView Session
        {
            get
            {
                return sessionStorage;
            }
        }


        /// <summary>
        /// This returns the list of mode data sources for the last of days.
        /// </summary>
        public SortedList<DateTime, DataModeSourceSpan> ModeDataSourceSpansLastOfDay
        {
            get
            {
                return this.modeDataSourceSpansLastOfDay;
            }
        }

        /// <summary>
        /// This returns the list of mode data sources for all sessions.
        /// </summary>
        public SortedList<DateTime, DataModeSourceSpan> ModeDataSourceSpansAll
        {
            get
            {
                return this.modeDataSourceSpansAll;
            }
        }

        /// <summary>
        /// Is 'DataType' in enum class ClassicSimulated___CPAP/'Classic'
        /// </summary>
        public bool HasClassicComplianceData
        {
            get { return ((_dataTypePresence & TherapyDataTypes.Classic) == TherapyDataTypes.Classic); }
        }

        public bool HasClassicCompliancePlusData
        {
            get { return ((_dataTypePresence & TherapyDataTypes.ClassicPlus) == TherapyDataTypes.ClassicPlus); }
        }

        /// <summary>
        /// Is 'DataType' in enum class ClassicSimulated___CPAP/'Super'
        /// </summary>
        public bool HasSuperComplianceData
        {
            get { return ((_dataTypePresence & TherapyDataTypes.Super) == TherapyDataTypes.Super); }
        }

        /// <summary>
        /// Is 'DataType' in enum class ClassicSimulated___CPAP/'Vent'
        /// </summary>
        public bool HasVentData
        {
            get { return ((_dataTypePresence & TherapyDataTypes.Vent) == TherapyDataTypes.Vent); }
        }

        /// <summary>
        /// Is 'DataType' in enum class ClassicSimulated___CPAP/'Classic_CPAP'
        /// </summary>
        public bool HasCpapData
        {
            get { return ((_dataTypePresence & TherapyDataTypes.CPAP) == TherapyDataTypes.CPAP); }
        }

        /// <summary>
        /// Is 'DataType' in enum class ClassicSimulated___CPAP/'Classic_BiLevel'
        /// </summary>
        public bool HasBiLevelData
        {
            get { return ((_dataTypePresence & TherapyDataTypes.BiLevel) == TherapyDataTypes.BiLevel); }
        }

        /// <summary>
        /// Is 'DataType' in enum class ClassicSimulated___CPAP/'Classic_AutoCPAP'
        /// </summary>
        public bool HasAutoCpapData
        {
            get { return ((_dataTypePresence & TherapyDataTypes.AutoCPAP) == TherapyDataTypes.AutoCPAP); }
        }

        /// <summary>
        /// Is 'DataType' in enum class ClassicSimulated___CPAP/'Classic_AutoBiLevel'
        /// </summary>
        public bool HasAutoBiLevelData
        {
            get { return ((_dataTypePresence & TherapyDataTypes.AutoBiLevel) == TherapyDataTypes.AutoBiLevel); }
        }

        public bool HasOximetryData
        {
            get;
            set;
        }

        /// <summary>
        /// This property returns whether DataSource is from a device that has device RX-interaction CustomRx
        /// </summary>
        public DeviceRxInteraction DeviceRxInteraction
        {
            get;
            set;
        }
    }
}
