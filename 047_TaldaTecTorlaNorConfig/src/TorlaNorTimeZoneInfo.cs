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

        private TorlaNorTimeZoneInfo(TimeZoneInfo zone)
        {
            m_zone = zone;
        }

        /// <summary>
        /// The machine's time zones, the first of each display name, in the system's order (Mono
        /// lists several hundred under a few dozen names; the settings keep the position in a byte).
        /// </summary>
        public static List<TorlaNorTimeZoneInfo> GetTimeZones()
        {
            List<TorlaNorTimeZoneInfo> zones = new List<TorlaNorTimeZoneInfo>();
            HashSet<string> names = new HashSet<string>();
            foreach (TimeZoneInfo zone in TimeZoneInfo.GetSystemTimeZones())
            {
                if (names.Add(zone.DisplayName))
                    zones.Add(new TorlaNorTimeZoneInfo(zone));
            }
            return zones;
        }

        /// <summary>
        /// The machine's own time zone.
        /// </summary>
        public static TorlaNorTimeZoneInfo CurrentTimeZone
        {
            get { return new TorlaNorTimeZoneInfo(TimeZoneInfo.Local); }
        }

        public string DisplayName
        {
            get { return m_zone.DisplayName; }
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
