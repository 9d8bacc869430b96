using System;

namespace TaldaTec.TorlaNor.Migration
{
    /// <summary>
    /// One schedule rule of the TorlaNor 4 [UUCPSchedule] section.
    /// </summary>
    public class TorlaNor4SystemScheduleRuleSettings : ITorlaNor5SystemScheduleRuleSettings
    {
        public ScheduleRuleType ScheduleRuleType { get; set; }
        public int ScheduleRuleIntervalInSeconds { get; set; }
        public DateTime ScheduleRuleIntervalFrom { get; set; }
        public DateTime ScheduleRuleIntervalTo { get; set; }
        public bool ScheduleRuleStartImmediately { get; set; }
        public DateTime ScheduleRuleFixedTime { get; set; }
        public ScheduleRuleDay ScheduleRuleDay { get; set; }
        public DateTime ScheduleOneOffDate { get; set; }
    }
}
