using System;
using TaldaTec.TorlaNor.Logging;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// A base class for a scheduled task 
    /// </summary>
    public abstract class TorlaNorScheduledTaskBase : MarshalByRefObject, ITorlaNorScheduledTask
    {
        #region Private Members
        /// <summary>
        /// The rule collection calls back into this task to get and set the last run time, so the
        /// rules share one timestamp per task.
        /// </summary>
        private TorlaNorScheduleRuleCollection m_scheduleRuleCollection;
        /// <summary>
        /// Guards against two runs at once. RunTask sets it under lock(this) and clears it
        /// afterwards.
        /// </summary>
        protected bool m_isAlreadyRunning;
        /// <summary>
        /// MinValue means the task has never run.
        /// </summary>
        private DateTime m_lastExecutionDateTime = DateTime.MinValue;
        private string m_taskName;
        #endregion

        public TorlaNorScheduledTaskBase(string taskName)
        {
            m_isAlreadyRunning = false;
            m_scheduleRuleCollection = new TorlaNorScheduleRuleCollection();
            m_scheduleRuleCollection.GetLastExecutionDateTime = new GetLastExecutionDateTimeDelegate(GetLastExecutionDateTime);
            m_scheduleRuleCollection.SetLastExecutionDateTime = new SetLastExecutionDateTimeDelegate(SetLastExecutionDateTime);
            m_taskName = taskName;
        }

        #region ITorlaNorScheduledTask Members

        /// <summary>
        /// The name of this task
        /// </summary>
        public string TaskName
        {
            get { return m_taskName; }
            set { m_taskName = value; }
        }

        /// <summary>
        /// Is this task already running, only one execution at a time allowed.
        /// If this value is true then <see cref="RunTask"/> does nothing
        /// </summary>
        public bool IsAlreadyRunning
        {
            get { return m_isAlreadyRunning; }
        }

        /// <summary>
        /// Runs the task - if the task is already executing nothing is done
        /// </summary>
        public void RunTask()
        {
            // Checking and setting the flag inside one lock means that of two threads starting
            // together, only one gets to run the task.
            lock (this)
            {
                if (m_isAlreadyRunning)
                {
                    return;
                }
                else
                {
                    m_isAlreadyRunning = true;
                }
            }
            try
            {
                RunTaskActual();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("Scheduled task '{0}' failed: {1}", m_taskName, ex);
            }
            finally
            {
                // Cleared even if RunTaskActual throws, so later RunTask calls can run the task again.
                m_isAlreadyRunning = false;
            }
        }

        protected abstract void RunTaskActual();

        /// <summary>
        /// Returns true if we need to execute the task..false otherwise
        /// </summary>
        /// <returns>true if we need to execute the task..false otherwise</returns>
        public bool IsTimeToRun()
        {
            DateTime dtNow = DateTime.Now;
            foreach (TorlaNorScheduleRule rule in m_scheduleRuleCollection.Rules)
            {
                if (rule.IsTimeToRun(dtNow))
                {
                    return true;
                }
            }
            return false;
        }

        public TorlaNorScheduleRule OverlapWithExistingRules(TorlaNorScheduleRule ruleToCheck)
        {
            return m_scheduleRuleCollection.OverlapWithExistingRules(ruleToCheck);
        }
        /// <summary>
        /// The schedule rules for this task
        /// </summary>
        public TorlaNorScheduleRuleCollection ScheduleRules
        {
            get { return m_scheduleRuleCollection; }
        }

        #endregion

        #region ITorlaNorScheduleRulesProvider Members

        public DateTime GetLastExecutionDateTime()
        {
            return m_lastExecutionDateTime;
        }

        public void SetLastExecutionDateTime(DateTime lastExecutionDateTime)
        {
            m_lastExecutionDateTime = lastExecutionDateTime;
        }

        #endregion
    }
}
