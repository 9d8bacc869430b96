using System;

namespace TaldaTec.TorlaNor.Config
{
    [Serializable()]
    public class TorlaNorScheduleRule
    {
        public enum ScheduleRuleType
        {
            Interval,
            FixedTime
        }

        public enum ScheduleRuleDay
        {
            Sunday,
            Monday,
            Tuesday,
            Wednesday,
            Thursday,
            Friday,
            Saturday,
            Weekdays,
            Weekends,
            Everyday,
            OneOff
        }

        /// <summary>
        /// When these delegates are attached, LastRunTime reads and writes the last run through
        /// them instead of the local field.
        /// </summary>
        public GetLastExecutionDateTimeDelegate GetLastExecutionDateTime;
        public SetLastExecutionDateTimeDelegate SetLastExecutionDateTime;

        private ScheduleRuleType m_ruleType;

        /// <summary>
        /// The default interval is 300 seconds.
        /// </summary>
        private int m_intervalInSeconds = 5 * 60 /* in seconds */;
        private DateTime m_intervalFrom = DateTime.MinValue;
        /// <summary>
        /// The window defaults to the whole day. Only the time of day of these values is ever
        /// compared.
        /// </summary>
        private DateTime m_intervalTo = DateTime.MaxValue;

        private bool m_startsImmediately = false;
        private DateTime m_fixedTime = DateTime.MinValue;
        private ScheduleRuleDay m_day;
        private DateTime m_oneOffDate = DateTime.MinValue;

        private DateTime m_lastRunTime = DateTime.MinValue;

        #region Constructors
        public TorlaNorScheduleRule(DateTime fixedTime, ScheduleRuleDay day)
        {
            m_ruleType = ScheduleRuleType.FixedTime;
            FixedTime = fixedTime;
            Day = day;
        }

        public TorlaNorScheduleRule(int interval, DateTime intervalFromTime, DateTime intervalToTime,
            ScheduleRuleDay day)
        {
            m_ruleType = ScheduleRuleType.Interval;
            Interval = interval;
            IntervalFromTime = intervalFromTime;
            IntervalToTime = intervalToTime;
            Day = day;
        }

        /// <summary>
        /// The setter delegate is not copied, so the copy reads the last run time through the
        /// shared getter but writes its own field.
        /// </summary>
        public TorlaNorScheduleRule(TorlaNorScheduleRule copy)
        {
            m_ruleType = copy.m_ruleType;
            m_intervalInSeconds = copy.m_intervalInSeconds;
            m_intervalFrom = copy.m_intervalFrom;
            m_intervalTo = copy.m_intervalTo;
            m_startsImmediately = copy.m_startsImmediately;
            m_fixedTime = copy.m_fixedTime;
            m_day = copy.m_day;
            m_oneOffDate = copy.m_oneOffDate;
            m_lastRunTime = copy.m_lastRunTime;
            GetLastExecutionDateTime = copy.GetLastExecutionDateTime;
        }
        #endregion

        public ScheduleRuleType RuleType
        {
            get
            {
                return m_ruleType;
            }
            set
            {
                m_ruleType = value;
            }
        }

        public int Interval
        {
            get
            {
                return m_intervalInSeconds;
            }
            set
            {
                // The rule type must be set before the interval fields, which is why the interval
                // constructor assigns m_ruleType first.
                if (m_ruleType != ScheduleRuleType.Interval)
                {
                    throw new InvalidOperationException("This is not an interval-typed rule, so the Interval property cannot be set. Change this object type to be an interval rule first.");
                }

                // Only zero is rejected. A negative interval is stored as is and makes the elapsed
                // check always pass.
                if (value == 0)
                {
                    throw new ArgumentException("An interval of 0 second is not acceptable");
                }

                m_intervalInSeconds = value;
            }
        }

        public DateTime IntervalFromTime
        {
            get
            {
                return m_intervalFrom;
            }
            set
            {
                if (m_ruleType != ScheduleRuleType.Interval)
                {
                    throw new InvalidOperationException("This is not an interval-typed rule, so the Interval property cannot be set. Change this object type to be an interval rule first.");
                }

                // The new start is compared against the current end as seconds since midnight and
                // must be strictly earlier. To widen the window past the old end, set
                // IntervalToTime first.
                int newFrom = value.Hour * 60 * 60 + value.Minute * 60 + value.Second;
                int oldTo = m_intervalTo.Hour * 60 * 60 + m_intervalTo.Minute * 60 + m_intervalTo.Second;
                if (newFrom >= oldTo)
                {
                    throw new ArgumentException("The \"from\" time supplied cannot be larger than or equals to the existing \"to\" time");
                }

                m_intervalFrom = value;
            }
        }

        public DateTime IntervalToTime
        {
            get
            {
                return m_intervalTo;
            }
            set
            {
                if (m_ruleType != ScheduleRuleType.Interval)
                {
                    throw new InvalidOperationException("This is not an interval-typed rule, so the Interval property cannot be set. Change this object type to be an interval rule first.");
                }

                int newTo = value.Hour * 60 * 60 + value.Minute * 60 + value.Second;
                int oldFrom = m_intervalFrom.Hour * 60 * 60 + m_intervalFrom.Minute * 60 + m_intervalFrom.Second;
                // The end must be strictly later than the current start, so to move the window
                // earlier, set IntervalFromTime first.
                if (newTo <= oldFrom)
                {
                    throw new ArgumentException("The \"to\" time supplied cannot be less than or equals the existing \"from\" time");
                }

                m_intervalTo = value;
            }
        }

        public bool StartsImmediately
        {
            get
            {
                return m_startsImmediately;
            }
            set
            {
                m_startsImmediately = value;
            }
        }

        public DateTime FixedTime
        {
            get
            {
                return m_fixedTime;
            }
            set
            {
                if (m_ruleType != ScheduleRuleType.FixedTime)
                {
                    throw new InvalidOperationException("The fixed time property can only be set if this object's type is fixed-time.");
                }

                m_fixedTime = value;
            }
        }

        public DateTime OneOffDate
        {
            get
            {
                return m_oneOffDate;
            }
            set
            {
                // Day has to be OneOff before this can be set. It does not depend on the rule
                // type.
                if (m_day != ScheduleRuleDay.OneOff)
                {
                    throw new InvalidOperationException("The fixed date property can only be set if this object's type is fixed-time and the Day property is set to one off.");
                }

                m_oneOffDate = value;
            }
        }

        public ScheduleRuleDay Day
        {
            get
            {
                return m_day;
            }
            set
            {
                m_day = value;
            }
        }

        public bool Overlaps(TorlaNorScheduleRule rule)
        {
            return false;
        }

        public bool IsTimeToRun(DateTime now)
        {
            // All state changes below happen under a lock on this rule, so concurrent polls of the
            // same rule cannot both see a due time and both update the last run time.
            lock (this)
            {
                // A rule that starts immediately fires on the first poll only while LastRunTime
                // still reads MinValue. When a getter delegate is attached, that value comes from
                // the delegate, yet the field is what gets stamped here.
                if (m_startsImmediately && LastRunTime == DateTime.MinValue)
                {
                    m_lastRunTime = now;
                    return true;
                }

                // A last run time later than now means the clock has gone backwards. It is pulled
                // back to now and this poll reports not due, so the interval counts again from the
                // current time.
                if (m_ruleType == ScheduleRuleType.Interval && now < m_lastRunTime)
                {
                    // 08 Nov 2006, if the last run time is tomorrow, move it back
                    m_lastRunTime = now;
                    // If we've gone past midnight, then if the last run time is claimed to be after the current time, then something is not right,
                    // set it back to the current time and retrieve again.
                    return false;
                }

                switch (Day)
                {
                    case ScheduleRuleDay.Sunday:
                        if (now.DayOfWeek == DayOfWeek.Sunday)
                            goto case ScheduleRuleDay.Everyday;
                        else
                            return false;
                    case ScheduleRuleDay.Monday:
                        if (now.DayOfWeek == DayOfWeek.Monday)
                            goto case ScheduleRuleDay.Everyday;
                        else
                            return false;
                    case ScheduleRuleDay.Tuesday:
                        if (now.DayOfWeek == DayOfWeek.Tuesday)
                            goto case ScheduleRuleDay.Everyday;
                        else
                            return false;
                    case ScheduleRuleDay.Wednesday:
                        if (now.DayOfWeek == DayOfWeek.Wednesday)
                            goto case ScheduleRuleDay.Everyday;
                        else
                            return false;
                    case ScheduleRuleDay.Thursday:
                        if (now.DayOfWeek == DayOfWeek.Thursday)
                            goto case ScheduleRuleDay.Everyday;
                        else
                            return false;
                    case ScheduleRuleDay.Friday:
                        if (now.DayOfWeek == DayOfWeek.Friday)
                            goto case ScheduleRuleDay.Everyday;
                        else
                            return false;
                    case ScheduleRuleDay.Saturday:
                        if (now.DayOfWeek == DayOfWeek.Saturday)
                            goto case ScheduleRuleDay.Everyday;
                        else
                            return false;
                    case ScheduleRuleDay.Weekdays:
                        if (now.DayOfWeek != DayOfWeek.Saturday && now.DayOfWeek != DayOfWeek.Sunday)
                            goto case ScheduleRuleDay.Everyday;
                        else
                            return false;
                    case ScheduleRuleDay.Weekends:
                        if (now.DayOfWeek == DayOfWeek.Saturday || now.DayOfWeek == DayOfWeek.Sunday)
                            goto case ScheduleRuleDay.Everyday;
                        else
                            return false;
                    case ScheduleRuleDay.OneOff:
                        // Only the year, month and day of OneOffDate are compared. Its time of day
                        // is ignored, and the fixed time or interval window below still applies on
                        // that date.
                        if (now.Year == OneOffDate.Year && now.Month == OneOffDate.Month && now.Day == OneOffDate.Day)
                            goto case ScheduleRuleDay.Everyday;
                        else
                            return false;
                    case ScheduleRuleDay.Everyday:
                        // Fixed-time rules match on hour and minute only, so every poll within
                        // that minute returns true. The last run time is not updated on this path,
                        // so callers must not poll more than once a minute for such rules.
                        if (RuleType == ScheduleRuleType.FixedTime)
                        {
                            if (FixedTime.Hour != now.Hour || FixedTime.Minute != now.Minute)
                                return false;
                        }
                        else if (m_ruleType == ScheduleRuleType.Interval)
                        {
                            // Times are reduced to seconds since midnight and the date part is
                            // dropped. For example, 08:30:15 becomes 8*3600 + 30*60 + 15 = 30615.
                            int from = IntervalFromTime.Hour * 60 * 60 + IntervalFromTime.Minute * 60 + IntervalFromTime.Second;
                            int to = IntervalToTime.Hour * 60 * 60 + IntervalToTime.Minute * 60 + IntervalToTime.Second;
                            int tod = now.Hour * 60 * 60 + now.Minute * 60 + now.Second;

                            // Check if we are in the correct time interval
                            if (tod < from || tod > to)
                            {
                                return false;
                            }

                            // Check the time elapsed since last run
                            int lastRun = m_lastRunTime.Hour * 60 * 60 + m_lastRunTime.Minute * 60 + m_lastRunTime.Second;
                            // When the last run's time of day is before the window start, which
                            // includes the MinValue default and a run on an earlier day, the
                            // elapsed check is skipped and the first poll inside the window fires
                            // at once.
                            if (lastRun >= from)
                            {
                                // The elapsed time uses full date subtraction, unlike the window
                                // test. Interval is in seconds, so with 300 a run at 10:00:00
                                // blocks every poll until 10:05:00.
                                TimeSpan timeElapsed = now - m_lastRunTime;
                                if (timeElapsed.TotalSeconds < this.Interval)
                                {
                                    return false;
                                }
                            }


                            // store last time ran. TestCondition should be called only if this function returns true
                            m_lastRunTime = now;
                        }
                        else
                        {
                            throw new Exception("Unknown rule type. We should not throw this exception unless its design bug");
                        }

                        return true;
                    default:
                        throw new Exception("Unknown rule day. We should not throw this exception unless its design bug");
                }
            }
        }

        /// <summary>
        /// This property is read only by the starts-immediately check in IsTimeToRun. Everywhere
        /// else the code uses m_lastRunTime directly.
        /// </summary>
        private DateTime LastRunTime
        {
            get
            {
                if (GetLastExecutionDateTime != null)
                    return GetLastExecutionDateTime();
                else
                    return m_lastRunTime;
            }
            set
            {
                if (SetLastExecutionDateTime != null)
                    SetLastExecutionDateTime(value);
                else
                    m_lastRunTime = value;
            }
        }
    }
}
