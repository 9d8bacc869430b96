/*
 * Holds the pending SMTP jobs for one domain in six time-ordered lists: one for local jobs and
 * five for non-local jobs, one per priority. AddJob files a job by IsLocal and Priority, keyed by
 * its NextSendDateTime, after rejecting any job whose queue file path is already queued.
 * RemoveNextExpiredJob hands out the earliest job whose send time has passed. Each list is locked
 * separately, so adding and removing can run on different threads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace TaldaTec.TorlaNor.SMTP
{
    public class TorlaNorDomainQueue
    {
        private string m_domainName;
        private SortedList<DateTime, TorlaNorSMTPJob> m_localQueue;
        private SortedList<DateTime, TorlaNorSMTPJob> m_priority0Queue;
        private SortedList<DateTime, TorlaNorSMTPJob> m_priority1Queue;
        private SortedList<DateTime, TorlaNorSMTPJob> m_priority2Queue;
        private SortedList<DateTime, TorlaNorSMTPJob> m_priority3Queue;
        private SortedList<DateTime, TorlaNorSMTPJob> m_priority4Queue;
        private List<SortedList<DateTime, TorlaNorSMTPJob>> orderedNonLocalQueueList;
        private Random m_rand = new Random();

        public TorlaNorDomainQueue(string domainName)
        {
            m_domainName = domainName;
            m_localQueue = new SortedList<DateTime, TorlaNorSMTPJob>();
            m_priority0Queue = new SortedList<DateTime, TorlaNorSMTPJob>();
            m_priority1Queue = new SortedList<DateTime, TorlaNorSMTPJob>();
            m_priority2Queue = new SortedList<DateTime, TorlaNorSMTPJob>();
            m_priority3Queue = new SortedList<DateTime, TorlaNorSMTPJob>();
            m_priority4Queue = new SortedList<DateTime, TorlaNorSMTPJob>();

            // The order of these adds is the scan order for RemoveNextExpiredJob, so priority 4 is
            // served first and priority 0 last.
            orderedNonLocalQueueList = new List<SortedList<DateTime,TorlaNorSMTPJob>>();
            orderedNonLocalQueueList.Add(m_priority4Queue);
            orderedNonLocalQueueList.Add(m_priority3Queue);
            orderedNonLocalQueueList.Add(m_priority2Queue);
            orderedNonLocalQueueList.Add(m_priority1Queue);
            orderedNonLocalQueueList.Add(m_priority0Queue);
        }
        public string DomainName
        {
            get { return m_domainName; }
        }
        public void AddJob(TorlaNorSMTPJob job)
        {
            //FIRST: Check if a job refering to this file is already present in the table
            if (CheckForDuplicateJob(job))
            {
                // A job whose file path is already queued is dropped without any error; only this
                // trace line records it.
                Trace.WriteLine(string.Format("TorlaNorDomainQueue.AddJob: Adding a job that is already in the queue: {0}", job.PathToQueueJobFile));
                return;
            }

            //SECOND: If the next send time is not set, set it to the current time
            if (job.NextSendDateTime == DateTime.MinValue)
            {
                // DateTime.MinValue means the send time is unset; stamping it with now makes the
                // job due at once, so the next RemoveNextExpiredJob call can take it.
                job.NextSendDateTime = DateTime.Now;
            }

            //THIRD: Assign the queue to be used by priority
            SortedList<DateTime, TorlaNorSMTPJob> queue;

            if (job.IsLocal)
            {
                queue = m_localQueue;
            }
            else
            {
                // Priority 4 and any value outside 0 to 4 land in m_priority4Queue, which is
                // scanned first.
                switch (job.Priority)
                {
                    case 0: queue = m_priority0Queue;
                        break;
                    case 1: queue = m_priority1Queue;
                        break;
                    case 2: queue = m_priority2Queue;
                        break;
                    case 3: queue = m_priority3Queue;
                        break;
                    case 4: 
                    default: queue = m_priority4Queue;
                        break;
                }

            }

            //attempt to generate a unique date-time for the queued item
            //queue needs a unique time!
            int tries;
            // The collision check, the nudge and the Add all run under one lock, so no other
            // thread can take the same key between the check and the add.
            lock (queue)
            {
                tries = 0;
                while (queue.ContainsKey(job.NextSendDateTime))
                {
                    // Each collision moves the time forward by 1 to 999 ticks, which is under 0.1
                    // ms, so the send order barely changes. The throw comes after the 21st nudge,
                    // and by then the job's NextSendDateTime has already been shifted.
                    job.NextSendDateTime = job.NextSendDateTime.AddTicks(m_rand.Next(1, 1000));
                    tries = tries + 1;
                    if (tries > 20)
                    {
                        throw new ArgumentException("The next send date time for this SMTP job already exists in the queue. Attempts to generate a unique date failed");
                    }
                }


                //add the job
                try
                {
                    queue.Add(job.NextSendDateTime, job);
                }
                catch (Exception ex)
                {
                    // Only the message text of the failure is carried over; the original exception
                    // is not attached as the inner exception.
                    throw new InvalidOperationException(string.Format("Failed to add the job to the queue due to \"{0}\"", ex.Message));
                }
            }
        }

        /// <summary>
        /// Paths are compared case-insensitively. A local job is checked only against the local
        /// list, while a non-local job is checked against all five priority lists, so the same path
        /// at a different priority still counts as a duplicate.
        /// </summary>
        private bool CheckForDuplicateJob(TorlaNorSMTPJob job)
        {
            int i;

            if (job.IsLocal)
            {
                lock (m_localQueue)
                {
                    foreach (KeyValuePair<DateTime, TorlaNorSMTPJob> keyValuePair in m_localQueue)
                    {
                        if (string.Compare(keyValuePair.Value.PathToQueueJobFile, job.PathToQueueJobFile, true) == 0)
                        {
                            return true;
                        }
                    }
                }
                
            }
            else
            {
                for (i = 0; i < orderedNonLocalQueueList.Count; i++)
                {
                    lock (orderedNonLocalQueueList[i])
                    {
                        foreach (KeyValuePair<DateTime, TorlaNorSMTPJob> keyValuePair in orderedNonLocalQueueList[i])
                        {
                            if (string.Compare(keyValuePair.Value.PathToQueueJobFile, job.PathToQueueJobFile, true) == 0)
                            {
                                return true;
                            }
                        }

                        
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Only the head of each list is examined, because SortedList keeps its keys in ascending
        /// order. For example, if the priority-4 head is due in five minutes and the priority-1
        /// head is past due, the priority-1 job is returned. Returns null when nothing is due.
        /// </summary>
        public TorlaNorSMTPJob RemoveNextExpiredJob(bool local)
        {
            
            TorlaNorSMTPJob returnThis;
            if (local)
            {
                lock (m_localQueue)
                {
                    if (m_localQueue.Count > 0)
                    {
                        if (m_localQueue.Values[0].NextSendDateTime <= DateTime.Now)
                        {
                            returnThis = m_localQueue.Values[0];
                            m_localQueue.RemoveAt(0);
                            Trace.WriteLine(string.Format("Removing next expired local job:{0}", returnThis.PathToQueueJobFile));
                            return returnThis;
                        }
                    }
                    return null;
                }
            }
            else
            {
                //WARNING: This needs to be ordered by priority.
                foreach (SortedList<DateTime, TorlaNorSMTPJob> list in orderedNonLocalQueueList)
                {
                    lock (list)
                    {
                        if (list.Count > 0)
                        {
                            if (list.Values[0].NextSendDateTime <= DateTime.Now)
                            {
                                returnThis = list.Values[0];
                                list.RemoveAt(0);
                                Trace.WriteLine(string.Format("Removing next expired non-local job:{0}", returnThis.PathToQueueJobFile));
                                return returnThis;
                            }
                        }
                    }
                }
                return null;
            }
        }
    }
}
