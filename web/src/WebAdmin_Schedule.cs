using System;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

/// <summary>
/// Helpers of the schedule pages (antispam, antivirus, backup, POP3 download): the day and
/// interval combos, "HH:mm" times and the texts of the schedule grids.
/// </summary>
public static class WebAdmin_Schedule
{
    /// <summary>The intervals offered, in minutes; a rule stores them in seconds.</summary>
    private static readonly int[] Intervals = { 5, 10, 15, 30, 60, 120, 360, 720 };

    /// <summary>Fills the day combo with the rule days (value: the ScheduleRuleDay name).</summary>
    public static void LoadScheduleDays(RadComboBox cb)
    {
        cb.Items.Clear();
        foreach (string day in Enum.GetNames(typeof(TorlaNorScheduleRule.ScheduleRuleDay)))
            cb.Items.Add(new RadComboBoxItem(GetScheduleDay(day), day));
    }

    /// <summary>The text shown for a rule day: its translation, or the text itself (a one-off date).</summary>
    public static string GetScheduleDay(string day)
    {
        if (String.IsNullOrEmpty(day) || !Enum.IsDefined(typeof(TorlaNorScheduleRule.ScheduleRuleDay), day))
            return day;
        string text = Resources.Translation.ResourceManager.GetString("General" + day, Resources.Translation.Culture);
        return String.IsNullOrEmpty(text) ? day : text;
    }

    public static void LoadInterval(RadComboBox cb)
    {
        cb.Items.Clear();
        foreach (int minutes in Intervals)
            cb.Items.Add(new RadComboBoxItem(minutes + " " + Resources.Translation.GeneralLblSvrMinutes, (minutes * 60).ToString()));
    }

    /// <summary>The interval in seconds of the combo entry at index.</summary>
    public static int GetInterval(int index)
    {
        if (index < 0 || index >= Intervals.Length)
            index = 0;
        return Intervals[index] * 60;
    }

    /// <summary>The combo index of an interval in seconds; the first entry when it is not offered.</summary>
    public static int GetSelectedIndex(int interval)
    {
        int i = Array.IndexOf(Intervals, interval / 60);
        return i < 0 ? 0 : i;
    }

    public static string ToUniversalTimeFormat(DateTime time)
    {
        return time.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>Hour and minute of an "HH:mm" text; 0 for a part that is not a number.</summary>
    public static void GetHourNMinute(string time, out int hour, out int minute)
    {
        hour = 0;
        minute = 0;
        if (String.IsNullOrEmpty(time))
            return;
        string[] parts = time.Split(':');
        Int32.TryParse(parts[0].Trim(), out hour);
        if (parts.Length > 1)
            Int32.TryParse(parts[1].Trim(), out minute);
    }

    /// <summary>An interval's window is valid when it ends after it starts.</summary>
    public static bool IsValidInterval(int fromHour, int fromMinute, int toHour, int toMinute)
    {
        return fromHour * 60 + fromMinute < toHour * 60 + toMinute;
    }
}
