/*
 * Schedule rule fields, with ScheduleRuleType choosing interval or fixed-time timing and
 * ScheduleRuleDay choosing the day pattern.
 */
using System;

namespace TaldaTec.TorlaNor.Migration
{
    public enum ScheduleRuleType
	{
		Interval,
		FixedTime,
	}

	/// <summary>
	/// Implicit values run from Sunday 0 through Saturday 6, then Weekdays 7, Weekends 8, Everyday
	/// 9 and OneOff 10.
	/// </summary>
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

    public interface ITorlaNor5SystemScheduleRuleSettings
    {
        ScheduleRuleType ScheduleRuleType { get; set; }
        int ScheduleRuleIntervalInSeconds { get; set; }
        DateTime ScheduleRuleIntervalFrom { get; set; }
        DateTime ScheduleRuleIntervalTo { get; set; }
        bool ScheduleRuleStartImmediately { get; set; }
        DateTime ScheduleRuleFixedTime { get; set; }
        ScheduleRuleDay ScheduleRuleDay { get; set; }
        DateTime ScheduleOneOffDate { get; set; }
    }
}
