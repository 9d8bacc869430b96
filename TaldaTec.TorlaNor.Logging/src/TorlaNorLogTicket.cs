using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Permissions;

namespace TaldaTec.TorlaNor.Logging
{
    /// <summary>
    /// Represents a <see cref="MarshalByRefObject">MarshalByRefObject</see>
    /// that is a single log ticket created by the 
    /// <see cref="TorlaNorLogManager">Log Manager</see>.
    /// </summary>
    /// <seealso cref="MarshalByRefObject"/>
    /// <seealso cref="TorlaNorLogManager"/>
    [Serializable]
    public abstract class TorlaNorLogTicket : MarshalByRefObject
    {
        private string m_ticketID;
        private string m_domain;
        private TorlaNorLogType m_logType;
        private string m_logFileName;
        private string m_logFileDirectory;
        private TorlaNorLogManager m_logManager;
        private ITorlaNorLogActivityTracker m_tracker;
        private StreamWriter m_logTicketStreamWriter;

        private List<string> m_masterLines = new List<string>();
        private List<string> m_childLines = new List<string>();

        /// <summary>
        /// The count starts at 1 for the creator. This class never changes it; only the public
        /// setter does.
        /// </summary>
        private int m_noOfClientsOfThisTicket = 1;


        /// <summary>
        /// Passes empty name and directory so that both are generated.
        /// </summary>
        internal TorlaNorLogTicket(TorlaNorLogManager logManager,
            ITorlaNorLogActivityTracker tracker,
                                  string ticketID,
                                  string domain,
                                  TorlaNorLogType logType,
                                  StreamWriter sw)
            : this(logManager, tracker, ticketID, domain, logType, string.Empty, string.Empty, sw)
        {

        }

        internal TorlaNorLogTicket(TorlaNorLogManager logManager,
            ITorlaNorLogActivityTracker tracker,
                                  string ticketID,
                                  string domain,
                                  TorlaNorLogType logType,
                                  string logFileName,
                                  string logFileDirectory,
                                  StreamWriter sw)
        {
            m_logManager = logManager;
            m_tracker = tracker;
            m_ticketID = ticketID;
            m_domain = domain;
            m_logType = logType;

            m_logTicketStreamWriter = sw;

            // A null or empty name falls back to the ticket ID, so ticket "abc" gets "abc.log".
            if (String.IsNullOrEmpty(logFileName))
            {
                m_logFileName = GenerateLogFileName(m_ticketID);
            }
            else
            {
                m_logFileName = logFileName;
            }

            // A null or empty directory falls back to the generated dated path.
            if (String.IsNullOrEmpty(logFileDirectory))
            {
                m_logFileDirectory = GenerateLogDirectoryPath(domain, logType);
            }
            else
            {
                m_logFileDirectory = logFileDirectory;
            }
        }

        /// <summary>
        /// The finalizer closes a ticket that was never closed by hand. After an explicit Close,
        /// the flag makes this call do nothing.
        /// </summary>
        ~TorlaNorLogTicket()
        {
            Close();
        }

        /// <summary>Gets the summary line for MessageNow.</summary>
        /// <value>A string represented by the current summary line.</value>
        public abstract string SummaryLine { get; }

        /// <summary>
        /// Generates the name of the log to be created.
        /// </summary>
        /// <param name="ticketID">The ticket ID.</param>
        /// <returns>A <see cref="System.String">String</see> containing the name of 
        /// the log to be created.</returns>
        public static string GenerateLogFileName(string ticketID)
        {
            return string.Format("{0}.log",ticketID);
        }

        /// <summary>
        /// Generates the log directory path.
        /// </summary>
        /// <param name="domain">The domain associated for this create log ticket.</param>
        /// <param name="logType">Type of the log.</param>
        /// <returns></returns>
        public static string GenerateLogDirectoryPath(string domain, TorlaNorLogType logType)
        {
            // The path uses the local date when it is built. The constructor builds it once, so a
            // ticket still open after midnight keeps writing to the earlier day's folder. For
            // example, LogPath C:\Logs, domain example.com and a log type named X give
            // C:\Logs\example.com\X\ followed by the yyyy-MM-dd date.
            return Path.Combine(TorlaNorLogManager.Instance.LogPath, domain, logType.ToString(), DateTime.Now.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// Returns the list itself rather than a copy, so changes made by callers show up in the
        /// ticket.
        /// </summary>
        public List<string> MasterLines
        {
            get { return m_masterLines; }
        }

        public List<string> ChildLines
        {
            get { return m_childLines; }
        }

        /// <summary>Gets the ticket ID of the MessageNow.</summary>
        /// <value>A string represented by the current ticket ID.</value>
        public string TicketID
        {
            get { return m_ticketID; }
        }

        public int NoOfClientsOfThisTicket
        {
            get { return m_noOfClientsOfThisTicket; }
            set { m_noOfClientsOfThisTicket = value; }
        }

        /// <summary>Gets the name of the file that contains the record.</summary>
        /// <value>The name of the file that contains the record.</value>
        public string LogFileName
        {
            get { return m_logFileName; }
        }

        /// <summary>Gets the directory path of the record.</summary>
        /// <value>The directory path of the record.</value>
        public string LogFileDirectory
        {
            get { return m_logFileDirectory; }
        }

        /// <summary>Logs in the specified log string with the 
        /// the log level "DEBUG".</summary>
        /// <param name="log">The string containing the log 
        /// <see cref="System.String">String</see> to be logged.</param>
        public void Debug(string log)
        {
            Log(log, TorlaNorLogLevel.Debug);
        }

        /// <summary>Logs in the specified log string with the 
        /// the log level "INFO".</summary>
        /// <param name="log">The string containing the log 
        /// <see cref="System.String">String</see> to be logged.</param>
        public void Info(string log)
        {
            Log(log, TorlaNorLogLevel.Info);
        }

        /// <summary>Logs in the specified log string with the 
        /// the log level "WARN".</summary>
        /// <param name="log">The string containing the log 
        /// <see cref="System.String">String</see> to be logged.</param>
        public void Warn(string log)
        {
            Log(log, TorlaNorLogLevel.Warn);
        }

        /// <summary>Logs in the specified log string with the 
        /// the log level "ERROR".</summary>
        /// <param name="log">The string containing the log 
        /// <see cref="System.String">String</see> to be logged.</param>
        public void Error(string log)
        {
            Log(log, TorlaNorLogLevel.Error);
        }

        /// <summary>Logs in the specified log string with the 
        /// the log level "FATAL".</summary>
        /// <param name="log">The string containing the log 
        /// <see cref="System.String">String</see> to be logged.</param>
        public void Fatal(string log)
        {

            Log(log, TorlaNorLogLevel.Fatal);
        }

        /// <summary>
        /// Lowest level function of logging all messages stemming from the consumer.
        /// </summary>
        /// <param name="log"><see cref="System.String">String</see> to be logged.</param>
        /// <param name="level">The log level of the log:
        /// <list type="DEBUG">
        /// <item>DEBUG</item>
        /// <item>INFO</item>
        /// <item>WARN</item>
        /// <item>ERROR</item>
        /// <item>FATAL</item>
        /// </list>
        /// </param>
        private void Log(string log, TorlaNorLogLevel level)
        {
            // With no writer, the line is dropped. It is not stored in ChildLines and the tracker
            // is not told. Only a trace message and a CriticalError entry under "Combined" are
            // written.
            if (m_logTicketStreamWriter == null)
            {
                Trace.WriteLine("TorlaNorLogTicket - Logic error in Log");
                TorlaNorLogManager.Instance.Error(TorlaNorLogType.CriticalError, "Combined", null,
                                                 "Logic error in TorlaNorLogTicket.Log");
                return;
            }

            // determine timestamp
            string formattedLog = String.Format("{0} {1} {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                                level, log);

            // Error and Fatal lines are also echoed to Trace, outside the lock.
            if (level == TorlaNorLogLevel.Error || level == TorlaNorLogLevel.Fatal)
            {
                Trace.WriteLine(formattedLog);
            }

            // The lock is taken on the writer, which can be shared with other tickets. Writes to
            // it are serialized, and this ticket's ChildLines keep the same order as its lines in
            // the file. The tracker is also notified inside the lock, once for each line.
            lock (m_logTicketStreamWriter)
            {
                m_logTicketStreamWriter.WriteLine(formattedLog);
                // Log adds lines only to ChildLines; MasterLines is never filled by this class.
                m_childLines.Add(formattedLog);

                if (m_tracker != null)
                {
                    m_tracker.TicketHasBeenUpdated(this.TicketID);
                }
            }
        }

        /// <summary>
        /// Closes the ticket and deallocates all resources relating to this ticket.
        /// </summary>
        public void Close()
        {
            // Each client of a shared ticket (NoOfClientsOfThisTicket, counted down by the manager
            // under its lock) closes it once and ends its transaction; once the last one has, a
            // Close (the finalizer's) does nothing.
            if (m_noOfClientsOfThisTicket > 0)
            {
                m_logManager.CloseTicket(m_domain, m_logType, m_ticketID);

                if (m_tracker != null)
                {
                    m_tracker.TicketHasBeenClosed(m_domain, m_logType, this.TicketID);
                }
            }
        }
    }
}
