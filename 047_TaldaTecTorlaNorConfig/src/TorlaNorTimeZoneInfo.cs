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
        /// The machine's time zones, the first of each pair of UTC offsets on 1 January and on 1 July
        /// of this year, in the system's order (Mono lists several hundred zones; the settings keep
        /// the position in a byte), so every zone's times, winter and summer, have an item.
        /// </summary>
        public static List<TorlaNorTimeZoneInfo> GetTimeZones()
        {
            List<TorlaNorTimeZoneInfo> zones = new List<TorlaNorTimeZoneInfo>();
            HashSet<string> offsets = new HashSet<string>();
            foreach (TimeZoneInfo zone in TimeZoneInfo.GetSystemTimeZones())
            {
                if (offsets.Add(Offsets(zone)))
                    zones.Add(new TorlaNorTimeZoneInfo(zone));
            }
            return zones;
        }

        private static string Offsets(TimeZoneInfo zone)
        {
            int year = DateTime.UtcNow.Year;
            return zone.GetUtcOffset(new DateTime(year, 1, 1, 0, 0, 0, DateTimeKind.Utc)) + " " + zone.GetUtcOffset(new DateTime(year, 7, 1, 0, 0, 0, DateTimeKind.Utc));
        }

        /// <summary>
        /// The item of GetTimeZones() with the machine zone's offsets.
        /// </summary>
        public static TorlaNorTimeZoneInfo CurrentTimeZone
        {
            get
            {
                string local = Offsets(TimeZoneInfo.Local);
                return GetTimeZones().Find(z => Offsets(z.m_zone) == local);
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
