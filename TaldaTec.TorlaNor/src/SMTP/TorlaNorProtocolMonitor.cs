/*
 * Keeps one background monitor per process that checks every 30 seconds whether the queue manager
 * has flagged an access violation, and if so stops it, waits a minute and starts it again. Start
 * saves the config and log managers that the restart reuses, then launches the thread; Stop only
 * raises the flag the loop reads.
 */
using System.Threading;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;

namespace TaldaTec.TorlaNor.SMTP
{
    public sealed class TorlaNorProtocolMonitor
    {



        private static volatile TorlaNorProtocolMonitor m_instance = null;
        private static object m_instanceSync = new object();


        private volatile bool m_stopMonitorThread = false;
        private volatile bool m_running;


        private volatile TorlaNorConfigManager m_configMgr = null;
        private volatile TorlaNorLogManager m_logMgr = null;
        private volatile TorlaNorSMTPServer m_smtpServer = null;

        private TorlaNorProtocolMonitor()
        {
        }
        /// <summary>
        /// The second null check inside the lock stops two threads that both saw null from each
        /// building an instance.
        /// </summary>
        public static TorlaNorProtocolMonitor Instance
        {
            get
            {
                if (m_instance == null)
                {
                    lock (m_instanceSync)
                    {
                        if (m_instance == null)
                        {
                            m_instance = new TorlaNorProtocolMonitor();
                        }
                    }
                }
                return m_instance;
            }
        }

        public void Start(TorlaNorConfigManager configMgr, TorlaNorLogManager logMgr,TorlaNorSMTPServer smtpServer)
        {
            m_configMgr = configMgr;
            m_logMgr = logMgr;
            m_smtpServer = smtpServer;

            this.m_stopMonitorThread = false;
            this.m_running = true;
            Thread thrMonitor = new Thread(MonitorThread);
            thrMonitor.Start();
            return;
        }

        /// <summary>
        /// The thread notices only after its current sleep, or after a restart already under way,
        /// so it can run up to 30 seconds or more past this call.
        /// </summary>
        public void Stop()
        {
            this.m_stopMonitorThread = true;
            this.m_running = false;
        }

        private void MonitorThread()
        {
            while (!m_stopMonitorThread)
            {
                Thread.Sleep(30000);

                //restart queue manager if needed
                if (TorlaNorQueueManager.m_accessViolationEncountered)
                {
                    m_logMgr.Info(TorlaNorLogType.SMTP, "Combined", null, "Before stopping Queue Manager");
                    TorlaNorQueueManager.Instance.Stop();
                    m_logMgr.Info(TorlaNorLogType.SMTP, "Combined", null, "After stopping Queue Manager");
                    Thread.Sleep(60000);
                    
                    m_logMgr.Info(TorlaNorLogType.SMTP, "Combined", null, "Before starting Queue Manager");
                    // Start resets the queue manager, which clears m_accessViolationEncountered,
                    // so one flagged fault causes one restart rather than one every pass.
                    TorlaNorQueueManager.Instance.Start(m_configMgr,m_logMgr);
                    m_logMgr.Info(TorlaNorLogType.SMTP, "Combined", null, "After starting Queue Manager");
                }
            }
        }



    }
}
