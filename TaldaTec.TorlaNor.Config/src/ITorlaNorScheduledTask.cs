/*
 * Contract for a named scheduled task that can run, report whether it is due or already running,
 * and check a rule against its schedule rules.
 */
namespace TaldaTec.TorlaNor.Config
{
    public interface ITorlaNorScheduledTask
    {
        string TaskName
        {
            get;
            set;
        }
        void RunTask();
        bool IsTimeToRun();
        bool IsAlreadyRunning
        {
            get;
        }
        TorlaNorScheduleRuleCollection ScheduleRules
        {
            get;
        }
        TorlaNorScheduleRule OverlapWithExistingRules(TorlaNorScheduleRule ruleToCheck);
    }
}
