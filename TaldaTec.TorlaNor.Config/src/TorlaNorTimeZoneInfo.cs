using System;
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// A time zone of the list the time zone settings store as an index (the settings keep the
    /// position in GetTimeZones()). Wraps System.TimeZoneInfo.
    /// </summary>
    [Serializable()]
    public class TorlaNorTimeZoneInfo
    {
        private TimeZoneInfo m_zone;
        private TimeZoneInfo.AdjustmentRule m_rule;

        private TorlaNorTimeZoneInfo(TimeZoneInfo zone)
        {
            m_zone = zone;
            TimeZoneInfo.AdjustmentRule[] rules = zone.GetAdjustmentRules();
            m_rule = rules.Length == 0 ? null : rules[rules.Length - 1];
        }

        /// <summary>
        /// The machine's time zones, the first of each base offset and last adjustment rule (the
        /// rule Mono derives from the zone's data for its current and coming years), in the
        /// system's order (Mono lists several hundred zones; the settings keep the position in a
        /// byte), so every zone's times have an item, and the list is the same at any date.
        /// </summary>
        public static List<TorlaNorTimeZoneInfo> GetTimeZones()
        {
            List<TorlaNorTimeZoneInfo> zones = new List<TorlaNorTimeZoneInfo>();
            foreach (TimeZoneInfo zone in TimeZoneInfo.GetSystemTimeZones())
            {
                TorlaNorTimeZoneInfo item = new TorlaNorTimeZoneInfo(zone);
                if (!zones.Exists(z => z.SameRules(item)))
                    zones.Add(item);
            }
            return zones;
        }

        private bool SameRules(TorlaNorTimeZoneInfo other)
        {
            return m_zone.BaseUtcOffset == other.m_zone.BaseUtcOffset && (m_rule == null ? other.m_rule == null : m_rule.Equals(other.m_rule));
        }

        /// <summary>
        /// Whether the two zones have the same offsets on the first day of each month of the
        /// coming year.
        /// </summary>
        private static bool SameOffsets(TimeZoneInfo a, TimeZoneInfo b)
        {
            DateTime month = DateTime.UtcNow.Date.AddDays(1 - DateTime.UtcNow.Day);
            for (int i = 1; i <= 12; i++)
            {
                if (a.GetUtcOffset(month.AddMonths(i)) != b.GetUtcOffset(month.AddMonths(i)))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The item of GetTimeZones() with the machine zone's offset and rule, else (a zone the
        /// system doesn't list, such as Etc/UTC) one with its offsets over the coming year.
        /// </summary>
        public static TorlaNorTimeZoneInfo CurrentTimeZone
        {
            get
            {
                TorlaNorTimeZoneInfo local = new TorlaNorTimeZoneInfo(TimeZoneInfo.Local);
                List<TorlaNorTimeZoneInfo> zones = GetTimeZones();
                return zones.Find(z => z.SameRules(local)) ?? zones.Find(z => SameOffsets(z.m_zone, local.m_zone));
            }
        }

        /// <summary>
        /// The base offset and the zone's id, e.g. "(UTC+05:30) Asia/Colombo".
        /// </summary>
        public string DisplayName
        {
            get { return string.Format("(UTC{0}{1:hh\\:mm}) {2}", m_zone.BaseUtcOffset < TimeSpan.Zero ? "-" : "+", m_zone.BaseUtcOffset, m_zone.Id); }
        }

        public string StandardName
        {
            get { return m_zone.StandardName; }
        }

        /// <summary>
        /// Converts a time (local unless its Kind says UTC) into this time zone.
        /// </summary>
        public DateTime ConvertFrom(DateTime dt)
        {
            return TimeZoneInfo.ConvertTime(dt, m_zone);
        }
    }
}
