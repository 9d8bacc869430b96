/*
 * Keeps one process-wide list of scheduled tasks and a timer that wakes near the start of every
 * minute to decide which tasks to launch. Start arms the timer so its first tick lands on the next
 * minute boundary. On each tick, CheckTasksForExpiry asks every task whether it is due, starts
 * each due task that is not already running on its own thread, and then re-aligns the timer to the
 * next boundary. The task list doubles as the lock for adding, deleting, looking up and scanning
 * tasks, so those calls wait while a tick is scanning.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;
using TaldaTec.TorlaNor.Logging;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// The schedule manager class.
    /// </summary>
    public class TorlaNorScheduleManager : MarshalByRefObject
    {
        /// <summary>
        /// Guards creation of the singleton in Instance; it is separate from the lock on the task
        /// list.
        /// </summary>
        private static object syncRoot = new Object();
        /// <summary>
        /// Marked volatile so the unlocked first check in Instance sees a fully published instance,
        /// which the double-checked locking relies on.
        /// </summary>
        private static volatile TorlaNorScheduleManager m_instance;
        private List<ITorlaNorScheduledTask> m_listOfTasks;
        /// <summary>
        /// Null until the first Start; later Start and Stop calls reuse it through Change.
        /// </summary>
        private Timer m_internalTimer;
        private bool m_started;
        /// <summary>
        /// Gets the singleton instance of this class
        /// </summary>
        public static TorlaNorScheduleManager Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check, inside
                // the lock, stops two threads that both saw null from creating two instances.
                if (m_instance == null)
                {
                    lock (syncRoot)
                    {
                        if (m_instance == null)
                        {
                            m_instance = new TorlaNorScheduleManager();
                        }
                    }
                }
                return m_instance;
            }
        }

        public bool Started
        {
            get
            {
                return m_started;
            }            
        }
        private TorlaNorScheduleManager()
        {
            m_listOfTasks = new List<ITorlaNorScheduledTask>();
        }

        /// <summary>
        /// Timer callback; stateInfo is not used. It holds the list lock for the whole scan, but
        /// each due task runs on a new thread, so the lock is released without waiting for the task
        /// work itself.
        /// </summary>
        private void CheckTasksForExpiry(Object stateInfo)
        {
            Trace.WriteLine(String.Format("{0} - CheckTasksForExpiry called", DateTime.Now));
            lock (m_listOfTasks)
            {
                foreach (ITorlaNorScheduledTask task in m_listOfTasks)
                {
                    try
                    {
                        // An exception from IsTimeToRun, IsAlreadyRunning or starting the thread
                        // is logged, and the loop moves on to the next task, so one failing task
                        // does not stop the rest from being checked.
                        if (task.IsTimeToRun())
                        {
                            Trace.WriteLine(String.Format("{0} - Time to execute Task({1})", DateTime.Now, task.TaskName));
                            // Skips a task that still reports itself running from an earlier tick,
                            // so a long task is not launched again every minute.
                            if (!task.IsAlreadyRunning)
                            {
                                Trace.WriteLine(String.Format("{0} - Task({1}) is not running, running it now", DateTime.Now, task.TaskName));
                                Thread thread = new Thread(task.RunTask);
                                thread.Start();
                            }
                            else
                            {
                                Trace.WriteLine(String.Format("{0} - Task({1}) already running", DateTime.Now, task.TaskName));
                            }
                        }
                        else
                        {
                            Trace.WriteLine(String.Format("{0} - Not the time to execute Task({1})", DateTime.Now, task.TaskName));
                        }
                    }
                    catch (Exception ex)
                    {
                        TorlaNorLogManager.Instance.Error(TorlaNorLogType.Service, "Combined", null, String.Format("Error occurred while trying to execute schedule task ({0}). Error - {1}",task.TaskName, ex.ToString()));
                    }
                }
            }
            TimeSpan ts = GetSecondsAndMillisecondsToTurnOfMinute();
            // Resets the due time to the next minute boundary on every tick, so drift from
            // periodic ticks and from the time spent in this callback does not build up.
            m_internalTimer.Change(ts, new TimeSpan(0, 1, 0));
        }

        public void AddTask(ITorlaNorScheduledTask task)
        {
            lock (m_listOfTasks)
            {
                m_listOfTasks.Add(task);
            }
        }

        /// <summary>
        /// Starts the internal timer
        /// </summary>
        public void Start()
        {
            // Repeated Start calls do nothing until Stop clears the flag.
            if (m_started)
            {
                return;
            }
            TimeSpan ts = GetSecondsAndMillisecondsToTurnOfMinute();
            if (m_internalTimer == null)
            {
                m_internalTimer = new Timer(new TimerCallback(CheckTasksForExpiry), null, ts, new TimeSpan(0, 1, 0));
            }
            else
            {
                m_internalTimer.Change(ts, new TimeSpan(0, 1, 0));
            }
            m_started = true;
        }

        /// <summary>
        /// Returns the time left until the next whole minute. Example: at 10:15:45.300,
        /// milliseconds is 1000 - 300 = 700 and seconds is 60 - 45 - 1 = 14, giving 14.7 s. At
        /// 10:15:45.000, milliseconds is 1000 and seconds is 14, and TimeSpan carries the extra
        /// thousand milliseconds over to give exactly 15 s.
        /// </summary>
        private TimeSpan GetSecondsAndMillisecondsToTurnOfMinute()
        {
            DateTime dt = DateTime.Now;
            int milliseconds = 0, seconds = 0;
            lock (this)
            {
                milliseconds = 1000 - dt.Millisecond;
                if (milliseconds == 0)
                {
                    seconds = 60 - dt.Second;
                }
                else
                {
                    seconds = (60 - dt.Second) - 1;
                }
            }
            TimeSpan ts = new TimeSpan(0, 0, 0, seconds, milliseconds);
            return ts;
        }

        /// <summary>
        /// Stops the internal timer
        /// </summary>
        public void Stop()
        {
            // Disables the timer without disposing it, so a later Start can re-arm the same
            // instance.
            m_internalTimer.Change(Timeout.Infinite, Timeout.Infinite);
            m_started = false;
        }

        /// <summary>
        /// Deletes a specified schedule task
        /// </summary>
        /// <param name="task"></param>
        public void DeleteTask(ITorlaNorScheduledTask task)
        {
            lock (m_listOfTasks)
            {
                m_listOfTasks.Remove(task);
            }
        }

        /// <summary>
        /// Deletes a schedule task by name
        /// </summary>
        /// <param name="taskName"></param>
        public void DeleteTask(string taskName)
        {
            lock (m_listOfTasks)
            {
                foreach (ITorlaNorScheduledTask task in m_listOfTasks)
                {
                    // Names match ignoring case and surrounding spaces, so " Backup " matches
                    // "backup". A null taskName, or a task whose name is null, throws.
                    if (String.Compare(task.TaskName.Trim(), taskName.Trim(), true) == 0)
                    {
                        // Returning straight after Remove is required, because continuing a
                        // foreach over a list that was just changed throws
                        // InvalidOperationException. As a result, only the first match is removed.
                        m_listOfTasks.Remove(task);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes all schedule tasks
        /// </summary>
        public void DeleteAllTask()
        {
            lock (m_listOfTasks)
            {
                m_listOfTasks.Clear();
            }
        }

        /// <summary>
        /// Uses the same trimmed, case-insensitive matching as DeleteTask(string) and returns the
        /// first match, or null if none matches.
        /// </summary>
        public ITorlaNorScheduledTask GetTask(string taskName)
        {
            lock (m_listOfTasks)
            {
                foreach (ITorlaNorScheduledTask task in m_listOfTasks)
                {
                    if (String.Compare(task.TaskName.Trim(), taskName.Trim(), true) == 0)
                    {
                        return task;
                    }
                }
            }
            return null;
        }

        public int GetTaskCount()
        {
            return m_listOfTasks.Count;
        }

        /// <summary>
        /// Replaces the rules of the named task with a new TorlaNorScheduleRule built from each
        /// rule in newSchedule. Returns false, changing nothing, when no task has that name. The
        /// list lock is released once GetTask returns, so the rules are changed outside it.
        /// </summary>
        public bool UpdateScheduleForATask(string scheduledTaskName, TorlaNorScheduleRuleCollection newSchedule)
        {
            ITorlaNorScheduledTask schTask = GetTask(scheduledTaskName);
            if (schTask != null)
            {
                schTask.ScheduleRules.Clear();
                foreach (TorlaNorScheduleRule schRule in newSchedule.Rules)
                {
                    schTask.ScheduleRules.Add(new TorlaNorScheduleRule(schRule));
                }
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
