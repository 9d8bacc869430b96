#define TRACE

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Diagnostics;
using TaldaTec.TorlaNor.Cookbook;
using System.Text.RegularExpressions;

namespace TaldaTec.TorlaNor.Logging
{
    public sealed class TorlaNorLogManager : MarshalByRefObject, ITorlaNorLogActivityTracker
    {
        #region singleton implementation

        /// <summary>
        /// sets up the instance of the log manager
        /// self contained singleton
        /// </summary>
        private TorlaNorLogManager(string logPath)
        {
            //if the path doesn't exist, try to create the directory
            if (!Directory.Exists(logPath))
            {
                // The log folder must exist before LoadSavedTicketID and the log writers use it.
                Directory.CreateDirectory(logPath);
            }
            TorlaNorLogManager.m_logPath = logPath;

            //once the manager is brought up for the first time
            //we should load the saved ids so as to not collide with
            //the already existing ids 
            //Assumption: 
            //  since this function would be called only when the manager is brought up
            //  for the first itme, if this constructor is being called we can be sure that there are no other
            //  threads waiting to acquire a lock on the m_currentTicketIDDict
            LoadSavedTicketID();
        }

        //singleton
        static TorlaNorLogManager m_instance = null;
        static Object m_objSync = new Object();

        public static TorlaNorLogManager Instance
        {
            get
            {
                // The outer check avoids taking the lock once the instance exists. The inner check
                // stops two threads that both passed the outer check from each building a manager.
                if (m_instance == null)
                {
                    lock (m_objSync)
                    {
                        if (m_instance == null)
                        {
                            // The log folder sits next to the executing assembly, under "Logs".
                            m_instance = new TorlaNorLogManager(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Logs"));
                        }
                    }
                }
                return m_instance;
            }
        }
        #endregion

        #region variables
        private const string TICKET_ID_LOG_MANAGER_LOG_FILE = "IDs";
        private const char IDS_FIELDS_SEPERATOR = ';';
        private const int TICKET_ID_LOG_MANAGER_LOG_FILE_FIELDS_NO = 3;
        private const char CHILD_LOGFILEPATH_MASTERLINE_SEPERATOR = '/';
        private const string SEARCH_LOG_PARAM_SENDER_ADDRESS = "SENDER_ADDRESS";
        private const string SEARCH_LOG_PARAM_RECIPIENT_ADDRESS = "RECIPIENT_ADDRESS";
        private const string SEARCH_LOG_PARAM_SENDER_IP = "SENDER_IP";

        /// <summary>
        /// contains all the open tickets identified by a unique id
        /// Consider a scenario where there are N open user sesssions to the webadmin
        /// E.g. 20 users logged in as user1, 20 as user2, 2 as user3.
        /// So for webadmin there would be  [20(user1), 20(user2), 2(user3)]
        /// number of tickets in "open" state in the m_openTickets dict.
        /// When the 20 users are at work, the webadmin logs into 
        /// 1. DATE-webadmin.log (master line for that ticket) and 
        /// 2. DATE/webadmin/ID.log (child log for that ticket)
        /// When each of those 20 users are done the ticket count drops by 1. 
        /// Were that count to drop to 0 the ticket is removed from the open tickets
        /// and its child log is closed.
        /// But since its class is "MarshalByRefObject" the ticket would remain 
        /// available to remote clients until its lease expires.
        /// </summary>
        private static Dictionary<string /*(domain,logtype,ticketid)*/, TorlaNorLogTicket> m_openTickets = new Dictionary<string, TorlaNorLogTicket>(StringComparer.CurrentCultureIgnoreCase);
        private static object m_openTicketsChildLogStreamWriteDictSyncObj = new object();
        /// <summary>
        /// The latest-tickets list is created with this as its capacity, so it must be set before
        /// that list is built.
        /// </summary>
        private static int m_maxLatestTicketsQueueSize = 500; //while activating the m_objLogManager singleton the list must have positve capacity

        /// <summary>
        /// this is the key to the dictionary. "domain,logType"
        /// since there can be more than one log manager reading the same
        /// master log file, it would be illogical for all the log managers
        /// to maintain separate streamwriter object, and for lot of log managers to be maintaining SAME and UNIQUE
        /// stream writers to the same master log file.. because each one would have the path to the same master log file.
        /// Consider two objects of TorlaNorLogTicketProvider, ones is around SMTPService in SMTPDomain1 and the other
        /// on SMTPService in SMTPDomain2. These two log manager instances are bound to write to 
        /// "C:\Program Files\TorlaNor\Logs\SMTPDomain1\SMTP-2005-01-01.log" and
        /// "C:\Program Files\TorlaNor\Logs\SMTPDomain2\SMTP-2005-01-01.log" respectively.
        /// using a StreamWriter is not the right solution because each one of these log managers would
        /// maintain these two StreamWriters UNNECESSARILY. A better solution is have only ONE StreamWriter for
        /// the file path "C:\Program Files\TorlaNor\Logs\SMTPDomain1\SMTP-2005-01-01.log"
        /// for all instances. Thus only these kind of StreamWriter instances would be maintained.
        /// {*\Logs\SMTPDomain1\SMTP-2005-01-01.log, StreamWriter},
        /// {*\Logs\SMTPDomain2\SMTP-2005-01-01.log, StreamWriter},
        /// {*\Logs\SMTPDomain1\SMTP-2005-01-02.log, StreamWriter}
        /// just an optimization that doesn't harm since log files anyway can have multiple
        /// log managers (stream writers) writing to them.
        /// 
        /// make it static so that there is only ONE instance of m_logFilePathToMasterLogStreamWriterDict for all
        /// TorlaNorLogManager instances.
        /// </summary>
        private static Dictionary<string /*domain_logType*/, StreamWriter> m_masterLogStreamWriterDict = new Dictionary<string, StreamWriter>(StringComparer.CurrentCultureIgnoreCase);
        private static Dictionary<string /*path to the child log*/, StreamWriterReferenceCountPair /*contains a stream writer and no of ref counts*/> m_childLogStreamWriteDict = new Dictionary<string, StreamWriterReferenceCountPair>(StringComparer.CurrentCultureIgnoreCase);


        /// <summary>
        /// when m_currentDate is 0 time (upto date), the logfile name must change appropriately
        /// utilizing the date.
        /// </summary>
        private static DateTime m_currentDate = DateTime.Now.Date;
        private static Object m_currentDateSyncObj = new Object();

        /// <summary>
        /// holds all the latest tickets regardless of whether they have been
        /// closed or not.
        /// This contains a list of m_maxLatestTicketsQueueSize latest tickets. FIFO queue.
        /// </summary>
        private static List<TorlaNorLogTicket> m_latestTickets = new List<TorlaNorLogTicket>(TorlaNorLogManager.m_maxLatestTicketsQueueSize);
        /// <summary>
        /// holds the current ticket id for all log types
        /// for all domains
        /// </summary>
        private static Dictionary<string, int> m_currentTicketIDDict = new Dictionary<string, int>(StringComparer.CurrentCultureIgnoreCase);
        /// <summary>
        /// No of tickets created since the last save
        /// </summary>
        private static int m_noOfTicketsCreatedSinceLastSave = 0;
        private static Object m_noOfTicketsCreatedSinceLastSaveSyncObj = new Object();
        private struct StreamWriterReferenceCountPair
        {
            public StreamWriter sw;
            public int referenceCount;
        }
        #endregion

        #region log manager configuration properties

        static string m_logPath;

        /// <summary>
        /// retrieves the logpath
        /// </summary>
        public string LogPath
        {
            get
            {
                return m_logPath;
            }
        }

        #endregion

        #region construction/destruction
        /// <summary>
        /// default can only be called
        /// </summary>
        ~TorlaNorLogManager()
        {
            //we should save the current ticket ids of the day
            //this is important because, the same day when log 
            //manager is remoted, it would create ADDITIONAL logTicket
            //which can have a ticketid that has already been used
            //by the log manager.
            //But the log ticket doesn't save the ticketid of each ticket.
            //And because of this any additional log managers that are started the same day
            //may create a ticket which as the same ticket id as an ticket
            //that has already been used by another manager earlier. This would have
            //caused the "child" log contents to smear (mixed up/messed up).
            //for this purpose, we save the ids of the day, so that when another log manager
            //is started on the same day, it would know what are the ticket ids that have already
            //been used and thus not cause collision.

            SaveTicketID();


            //close all master log file handles
            foreach (KeyValuePair<string, StreamWriter> kvpair in TorlaNorLogManager.m_masterLogStreamWriterDict)
            {
                try
                {
                    //close the file, before removing it from the m_logFilePathToMasterLogStreamWriteDict dict
                    //for the child log stream writes logic to be correct
                    kvpair.Value.Close();
                    TorlaNorLogManager.m_childLogStreamWriteDict.Remove(kvpair.Key);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("~TorlaNorLogManager: Failed to close all master log files. Error: {0}", e.ToString()));
                }
            }

            //close all child log file handles
            foreach (KeyValuePair<string, StreamWriterReferenceCountPair> kvpair in new List<KeyValuePair<string, StreamWriterReferenceCountPair>>(TorlaNorLogManager.m_childLogStreamWriteDict))
            {
                try
                {
                    //close the file, before removing it from the m_logFilePathToMasterLogStreamWriteDict dict
                    //for the child log stream writes logic to be correct
                    kvpair.Value.sw.Close();
                    TorlaNorLogManager.m_childLogStreamWriteDict.Remove(kvpair.Key);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("~TorlaNorLogManager: Failed to close all child log files. Error: {0}", e.ToString()));
                }
            }
        }
        #endregion

        #region public interface

        public TorlaNorLogTicket CreateTicket(TorlaNorLogType logType, string domain)
        {
            return CreateTicket(logType, domain, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        public TorlaNorLogTicket CreateTicket(TorlaNorLogType logType, string domain, string logText)
        {
            return CreateTicket(logType, domain, logText, string.Empty, string.Empty, string.Empty);
        }

        public TorlaNorLogTicket CreateTicket(TorlaNorLogType logType, string domain, string logText, string ticketID, string logFileName, string logFileDirectory)
        {
            string masterLine;
            bool actualTicketCreated = false;
            TorlaNorLogTicket ticket = null;

            //we will need to create a new ticket that is of type specified by logType
            StreamWriter sw = null;
            string key;
            lock (m_openTicketsChildLogStreamWriteDictSyncObj)
            {

                key = string.Format("{0},{1},{2}", domain, logType, ticketID).ToLower();
                if (m_openTickets.ContainsKey(key))
                {
                    ticket = m_openTickets[key];
                    // An existing open ticket with the same key is shared, and its client count
                    // tracks how many CloseTicket calls are needed before it is really closed.
                    ticket.NoOfClientsOfThisTicket += 1;
                }
                else
                {
                    //the ticket is not already present in the open tickets list
                    //generate a ticket id and create a new ticket                    
                    if (string.IsNullOrEmpty(ticketID))
                    {
                        // A ticket id is generated only when the caller gave none. Ids that open
                        // tickets of the same domain and log type hold (ids callers gave, as the
                        // SMTP server's jobs do) are skipped.
                        do
                        {
                            ticketID = GetNextTicketID(logType, domain).ToString();
                            key = string.Format("{0},{1},{2}", domain, logType, ticketID).ToLower();
                        }
                        while (m_openTickets.ContainsKey(key));
                    }


                    //create the right instance of ticket
                    //and add it to the list of open tickets
                    ticket = _CreateActualTicket(logType, domain, ticketID, logFileName, logFileDirectory, sw);

                    actualTicketCreated = true;

                    //add it to the open tickets list only after the instance is created
                    //we are already inside the open tickets lock so, another tickets can not included
                    //in the open tickets list while we are doing this operation
                    m_openTickets.Add(key, ticket);
                }
            }


            lock(m_latestTickets)
            {
                //keeping track of the latest m_latest_tickets_limit tickets
                //regardless of whether the open tickets are closed or not.                
                if (actualTicketCreated)
                {
                    // The list is capped at m_maxLatestTicketsQueueSize (500). At the cap the
                    // oldest entry is dropped before the new one is added, so it works as a FIFO
                    // queue.
                    if (TorlaNorLogManager.m_latestTickets.Count == TorlaNorLogManager.m_maxLatestTicketsQueueSize)
                    {
                        //let it be a FIFO queue and keep only the latest m_latest_tickets_limit last tickets
                        m_latestTickets.RemoveAt(0);
                    }
                    m_latestTickets.Add(ticket);
                }
            }


            //save the ticket ids every 200 tickets
            lock(m_noOfTicketsCreatedSinceLastSaveSyncObj)
            {
                if (actualTicketCreated)
                {
                    m_noOfTicketsCreatedSinceLastSave++;
                    // Ids are saved every 200 new tickets, so a crash loses at most the ids handed
                    // out since the last save.
                    if (m_noOfTicketsCreatedSinceLastSave == 200)
                    {
                        SaveTicketID();
                        m_noOfTicketsCreatedSinceLastSave = 0;
                    }
                }
            }

            if (string.IsNullOrEmpty(logText))
            {
                masterLine = "New transaction started";
            }
            else
            {
                masterLine = string.Format("New transaction started. {0}", logText);
            }
            // The ticket's own id is used because ticketID may have been generated above.
            Info(logType, domain, ticket.TicketID, masterLine);

            return ticket;
        }

        internal void CloseTicket(string domain, TorlaNorLogType logType, string ticketID)
        {
            string key = string.Format("{0},{1},{2}", domain, logType, ticketID).ToLower();
            TorlaNorLogTicket ticket = null;
            lock (m_openTicketsChildLogStreamWriteDictSyncObj)
            {
                try
                {
                    ticket = m_openTickets[key];
                    ticket.NoOfClientsOfThisTicket -= 1;
                    // The end line is written on every close, even when other clients still hold
                    // the ticket.
                    Info(logType, domain, ticketID, string.Format("Transaction ended: {0}", ticket.SummaryLine));
                    // Only the last client's close releases the child writer reference and removes
                    // the ticket.
                    if (ticket.NoOfClientsOfThisTicket == 0)
                    {
                        //Close the child log and the corresponding stream writer reference
                        //header written.. close the child log file connection.
                        _CloseChildLogStreamWriter(Path.Combine(ticket.LogFileDirectory, ticket.LogFileName));
                        // Removal happens after the child writer is released, and both happen
                        // under the same lock as CreateTicket.
                        m_openTickets.Remove(key);
                    }
                }
                catch (KeyNotFoundException)
                {
                    //ignore as we are closing a ticket that does not even exist
                    Trace.WriteLine("TorlaNorLogManager - We are closing a ticket that does not even exist");
                }
            }

        }

        /// <summary>
        /// Actually creates an instance of the logticket
        /// to return for CreateTicket.
        /// Factory pattern.
        /// </summary>
        /// <param name="logType"></param>
        /// <param name="domain"></param>
        /// <param name="ticketID"></param>
        /// <returns></returns>
        private TorlaNorLogTicket _CreateActualTicket(TorlaNorLogType logType, string domain, string ticketID, string logFileName, string logFileDirectory, StreamWriter sw)
        {
            TorlaNorLogTicket ticket = null;

            //now open the child log file writer
            //we need at least basic info on all log types
            
            string cLogFileName;
            string cLogFileDirectory;
            try
            {
                if (string.IsNullOrEmpty(logFileName))
                {
                    cLogFileName = TorlaNorLogTicket.GenerateLogFileName(ticketID);
                }
                else
                {
                    cLogFileName = logFileName;
                }

                if (string.IsNullOrEmpty(logFileDirectory))
                {
                    cLogFileDirectory = TorlaNorLogTicket.GenerateLogDirectoryPath(domain, logType);
                }
                else
                {
                    cLogFileDirectory = logFileDirectory;
                }
                sw = _OpenChildLogStreamWriter(Path.Combine(cLogFileDirectory, cLogFileName));

            }
            catch (Exception)
            {
                // A failure to open the child log does not stop ticket creation; the ticket is
                // built with a null writer.
                sw = null;
            }


            switch (logType)
            {
                case TorlaNorLogType.IMAP:
                    ticket = new TorlaNorLogTicketIMAP(
                        this
                        , this  //the logmanager (must act as LeaseSponsor
                        , ticketID, domain, logFileName, logFileDirectory, sw);
                    break;
                case TorlaNorLogType.LDAP:
                    ticket = new TorlaNorLogTicketLDAP(
                        this
                        , this  //the logmanager (must act as LeaseSponsor
                        , ticketID, domain, logFileName, logFileDirectory, sw);
                    break;
                case TorlaNorLogType.POP3Download:
                    ticket = new TorlaNorLogTicketPOP3Download(
                        this
                        , this  //the logmanager (must act as LeaseSponsor
                        , ticketID, domain, logFileName, logFileDirectory, sw);
                    break;
                case TorlaNorLogType.POP3Server:
                    ticket = new TorlaNorLogTicketPOP3Server(
                        this
                        , this  //the logmanager (must act as LeaseSponsor
                        , ticketID, domain, logFileName, logFileDirectory, sw);
                    break;
                case TorlaNorLogType.SMTP:
                    ticket = new TorlaNorLogTicketSMTP(
                        this
                        , this  //the logmanager (must act as LeaseSponsor
                        , ticketID, domain, logFileName, logFileDirectory, sw);
                    break;
                case TorlaNorLogType.Delivery:
                    ticket = new TorlaNorLogTicketDelivery(
                        this
                        , this  //the logmanager (must act as LeaseSponsor
                        , ticketID, domain, logFileName, logFileDirectory, sw);
                    break;
                case TorlaNorLogType.WebAdmin:
                    ticket = new TorlaNorLogTicketWebAdmin(
                        this
                        , this  //the logmanager (must act as LeaseSponsor
                        , ticketID, domain, logFileName, logFileDirectory, sw);
                    break;
                case TorlaNorLogType.WebMail:
                    ticket = new TorlaNorLogTicketWebMail(
                        this
                        , this  //the logmanager (must act as LeaseSponsor
                        , ticketID, domain, logFileName, logFileDirectory, sw);
                    break;
                case TorlaNorLogType.MailboxCleaner:
                    ticket = new TorlaNorLogTicketMailboxCleaner(
                        this
                        , this  //the logmanager (must act as LeaseSponsor
                        , ticketID, domain, logFileName, logFileDirectory, sw);
                    break;
                case TorlaNorLogType.SpamUpdate:
                    ticket = new TorlaNorLogTicketSpamUpdate(
                        this
                        , this  //the logmanager (must act as LeaseSponsor
                        , ticketID, domain, logFileName, logFileDirectory, sw);
                    break;
                case TorlaNorLogType.AntivirusUpdate:
                    ticket = new TorlaNorLogTicketAntivirusUpdate(
                        this
                        , this  //the logmanager (must act as LeaseSponsor
                        , ticketID, domain, logFileName, logFileDirectory, sw);
                    break;
                case TorlaNorLogType.BackUp:
                    ticket = new TorlaNorLogTicketBackUp(
                        this
                        , this  //the logmanager (must act as LeaseSponsor
                        , ticketID, domain, logFileName, logFileDirectory, sw);
                    break;
                case TorlaNorLogType.CloudSync:
                    ticket = new TorlaNorLogTicketCloudSync(
                        this
                        , this  //the logmanager (must act as LeaseSponsor
                        , ticketID, domain, logFileName, logFileDirectory, sw);
                    break;
                case TorlaNorLogType.PriorityMigration:
                    ticket = new TorlaNorLogTicketPriorityMigration(
                        this
                        , this  //the logmanager (must act as LeaseSponsor
                        , ticketID, domain, logFileName, logFileDirectory, sw);
                    break;
                default:
                    // Every log type needs its own case. An unlisted type throws here after the
                    // child writer was already opened.
                    throw new ArgumentException("Unknown log type");
            }
            return ticket;
        }

        /// <summary>
        /// Will always return a new next ID of the day.
        /// </summary>
        /// <param name="logType"></param>
        /// <param name="domain"></param>
        /// <returns></returns>
        private int GetNextTicketID(TorlaNorLogType logType, string domain)
        {
            //this functions must return a unique number because
            //open tickets (internal child log stream writers) are unique
            //for (domain + logtype + ticketid)
            //return the internal child log stream writers of open tickets
            //if we do not return unique numbers, two clients might end
            //up sharing one internal stream writer.

            //return unique number monotonic increasing for each transaction type (domain name+log type)
            
            string key = string.Format("{0},{1}", domain, logType);
            int id = 0;
            lock (m_currentTicketIDDict)
            {

                try
                {
                    // The first call for a key of the day falls into the catch below and returns
                    // 1. Each later call returns one more than the last.
                    id = m_currentTicketIDDict[key] + 1;
                    m_currentTicketIDDict[key] = id;
                }
                catch (KeyNotFoundException)
                {
                    //the ticket is not present add new one with value one
                    m_currentTicketIDDict.Add(key, 1);
                    // A key absent from the dictionary starts at 1 and stores 1, so the next call
                    // gives 2.
                    return 1;
                }
            }
            return id;
        }

        private void LoadSavedTicketID()
        {
            string idPath = Path.Combine(LogPath, TICKET_ID_LOG_MANAGER_LOG_FILE);

            //the file doesn't exist at all return
            if (!File.Exists(idPath))
            {
                return;
            }

            lock (m_currentTicketIDDict)
            {
                try
                {
                    StreamReader sr = new StreamReader(idPath);
                    string line;
                    string[] fields;
                    DateTime time;
                    string type;
                    int id;
                    //while there are no more lines:
                    //  check if the date is the same as today's date
                    //  if the date is same as today's date, then add the field to the dictionary
                    //  if the date is not today's date, then
                    //      just ignore that entry
                    //delete id file after that (already informtion brought into memory)
                    using (sr)
                    {
                        line = sr.ReadLine();
                        while (line != null)
                        {
                            fields = line.Split(IDS_FIELDS_SEPERATOR);
                            // Lines without exactly three ';'-separated fields are skipped.
                            if (fields.Length != TICKET_ID_LOG_MANAGER_LOG_FILE_FIELDS_NO)
                            {
                                line = sr.ReadLine();
                                continue;
                            }

                            try
                            {
                                time = DateTime.Parse(fields[0]);
                                // Only ids saved today are restored, because counters restart each
                                // day.
                                if (time.Date == DateTime.Now.Date)
                                {
                                    //ok its of today
                                    //add it the dictionary only if it appears to be fine
                                    type = fields[1];
                                    // A line with an unparsable date or id is skipped by the catch
                                    // below.
                                    id = int.Parse(fields[2]);

                                    //since we are bringing up a new manager assume that there are no open tickets
                                    //and therefore add ids by incrementing the last used id.
                                    //Consider a scenario when another manager dying due to sudden disconnection 
                                    //was running on this machine and was using the IDs being used up
                                    //to generate new ids. When the it died there would be log info of requests
                                    //using ids say M, M+1 and M+2 and N, N+1 and N+2  for domain1 and domain2 respectively.
                                    //this means that the ids used up by the dead log manager may be used up.
                                    //hence we increment by 1 and  to avoid any chance of binding child log streamwriters
                                    //to the same file path from different "tickets" and thus causing contents on the 
                                    //same "child" log to smear.
                                    m_currentTicketIDDict.Add(type, id + 1);
                                }
                            }
                            catch (Exception)
                            {
                                //invalid format, so eat it
                            }
                            line = sr.ReadLine();
                        }
                    }
                    //delete this file.. when this function is called
                    //we are initializing the manager for the first time
                    //so the most recent transactions are over
                    //and we can safely assume this
                    if (File.Exists(idPath))
                    {
                        // The file is removed once its ids are in memory. SaveTicketID writes a
                        // fresh one later.
                        File.Delete(idPath);
                    }
                }
                catch
                {
                    //failed to load the ticket ids.. this means that the ids may confllict
                }
            }

        }

        /// <summary>
        /// saves the ticket ids to the path in TorlaNor log directory
        /// by the name "IDs"
        /// </summary>
        private void SaveTicketID()
        {            
            string idPath = Path.Combine(LogPath, TICKET_ID_LOG_MANAGER_LOG_FILE);
            
            //write the ids in this way @
            //<date of writing>;<log type>;<id>
            //eg:
            //2005-05-23;domain1,imap;-1
            //2005-05-23;domain2,smtp;100
            //2005-05-23;domain1,smtp;781
            string line;
            string date;
            StreamWriter sw;
            DateTime now = DateTime.Now;
            date = now.Date.ToString("yyyy-MM-dd");
            try
            {
                lock (m_currentTicketIDDict)
                {
                    if (File.Exists(idPath))
                    {
                        // The whole file is rewritten each time with every counter in the
                        // dictionary, so it always holds one line per domain and log type.
                        File.Delete(idPath);
                    }

                    sw = new StreamWriter(idPath);
                    using (sw)
                    {        
                        foreach (KeyValuePair<string, int> kvpair in m_currentTicketIDDict)
                        {
                            line = string.Format("{0};{1};{2}", date, kvpair.Key, kvpair.Value);
                            //write it to the id file
                            sw.WriteLine(line);
                        }    
                    }
                }
            }
            catch (Exception)
            {

                //exception opening file. write it off and move on
            }
        }

        private void Log(TorlaNorLogType logType, string domain, string ticketID, string log, TorlaNorLogLevel logLevel)
        {
            StreamWriter msw;
            string masterLine;
            string name;

            DateTime now = DateTime.Now;
            // On the first log call after midnight, the master writers are closed so the next
            // lookup opens the file named with the new date. The ticket id counters are cleared so
            // numbering starts again at 1 for the new day.
            if (now.Date > m_currentDate)
            {
                //close the master streamwriters and clear the m_masterLogStreamWriterDict and m_currentTicketIDDict
                lock (TorlaNorLogManager.m_masterLogStreamWriterDict)
                {
                    foreach (KeyValuePair<string, StreamWriter> kvpair in TorlaNorLogManager.m_masterLogStreamWriterDict)
                    {
                        kvpair.Value.Close();
                    }
                    TorlaNorLogManager.m_masterLogStreamWriterDict.Clear();
                }
                lock (TorlaNorLogManager.m_currentTicketIDDict)
                {
                    TorlaNorLogManager.m_currentTicketIDDict.Clear();
                }

                //change the m_todays_date to now
                lock (TorlaNorLogManager.m_currentDateSyncObj)
                {
                    TorlaNorLogManager.m_currentDate = DateTime.Now.Date;
                }
            }

            /**
             * log the master line
             */
            // The open tickets lock guards m_openTickets, read below. It is taken before the master
            // lock, in the same order as CloseTicket, which logs while holding it.
            lock (TorlaNorLogManager.m_openTicketsChildLogStreamWriteDictSyncObj)
            lock (TorlaNorLogManager.m_masterLogStreamWriterDict)
            {
                //Get the master file (if it doesn't exist create one).
                msw = _GetMasterLogStreamWriter(logType, domain);
                // Master line layout is date, time, ticket id (or "-" when there is none), level,
                // then text, all separated by spaces. GetDateField reads field 0 and
                // GetTicketField reads field 2, so the order of the first three fields must not
                // change.
                masterLine = string.Format("{0} {1} {2} {3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ticketID ?? "-", logLevel, log);
                msw.WriteLine(masterLine);
                // A null ticket id writes "-" into the master line and attaches the line to no
                // ticket.
                if (ticketID != null)
                {
                    name = string.Format("{0},{1},{2}", domain, logType, ticketID);
                    try
                    {

                        // If the ticket is not open, the line is only in the master file; the
                        // failed lookup is swallowed.
                        m_openTickets[name].MasterLines.Add(masterLine);
                    }
                    catch (Exception)
                    {
                        //failed to grab the reference but wrote in it the master log file. so its ok no biggie.
                    }
                }

            }
        }


        private StreamWriter _GetMasterLogStreamWriter(TorlaNorLogType logType, string domain)
        {
            StreamWriter sw = null;
            string sw_key = string.Format("{0},{1}", domain, logType);
            try
            {
                sw = m_masterLogStreamWriterDict[sw_key];
            }
            catch (KeyNotFoundException)
            {
                //the specified log file is not found for the log ticket
                //create it
                string logFilePath = GenerateMasterLogFilePath(logType, domain, m_currentDate);
                //create the root directory for the log types if it doesn't exist
                if (!Directory.Exists(Path.GetDirectoryName(logFilePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(logFilePath));
                }
                // FileShare.ReadWrite lets searches and other readers open the file while this
                // writer keeps appending to it.
                FileStream fs = new FileStream(logFilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                sw = new StreamWriter(fs);
                // AutoFlush sends each line to disk at once, so readers of the shared file see it
                // without waiting for Close.
                sw.AutoFlush = true;
                m_masterLogStreamWriterDict.Add(sw_key, sw);
            }
            return sw;
        }




        /// <summary>
        /// returns the path to the master log file
        /// </summary>
        /// <param name="logType"></param>
        /// <returns></returns>
        private string GenerateMasterLogFilePath(TorlaNorLogType logType, string domain, DateTime date)
        {
            string path;
            path = Path.Combine(Instance.LogPath, domain, string.Format("{0}-{1}.log", logType, date.ToString("yyyy-MM-dd")));


            return path;
        }


        private string GenerateChildLogFilePath(TorlaNorLogType logType, string domain, DateTime date, string ticketID)
        {
            //construct the absolute file path to the log file
            //if the string has a child log file path embedded it in 
            //then use the child log file path to create the absolute file path to the log file                
            string log_type;
            string date_;
            string[] fields = ticketID.Split(CHILD_LOGFILEPATH_MASTERLINE_SEPERATOR);
            string logFileName;
            // A ticket field holding two '/' separators splits into log type, date folder and file
            // name, and those three are used in place of the passed type and date.
            if (fields.Length == 3)
            {
                log_type = fields[0];
                date_ = fields[1];
                logFileName = string.Format("{0}.log", fields[2]);
            }
            else
            {
                log_type = logType.ToString();
                date_ = date.ToString("yyyy-MM-dd");
                logFileName = string.Format("{0}.log", ticketID);
            }

            string logFileDirectory = Path.Combine(Instance.LogPath, domain, log_type, date_);

            return Path.Combine(logFileDirectory, logFileName);
           
        }

        public void Debug(TorlaNorLogType logType, string domain, string ticketID, string log)
        {
            Log(logType, domain, ticketID, log, TorlaNorLogLevel.Debug);
        }

        public void Info(TorlaNorLogType logType, string domain, string ticketID, string log)
        {
            Log(logType, domain, ticketID, log, TorlaNorLogLevel.Info);
        }

        public void Warn(TorlaNorLogType logType, string domain, string ticketID, string log)
        {
            Log(logType, domain, ticketID, log, TorlaNorLogLevel.Warn);
        }

        public void Error(TorlaNorLogType logType, string domain, string ticketID, string log)
        {
            Log(logType, domain, ticketID, log, TorlaNorLogLevel.Error);
        }

        public void Fatal(TorlaNorLogType logType, string domain, string ticketID, string log)
        {
            Log(logType, domain, ticketID, log, TorlaNorLogLevel.Fatal);
        }

        /// <summary>
        /// Retrieves the latest tickets to the requester
        /// if the lastTicketHashtCode is 0 then the latest 20 tickets are returned
        /// provided the tickets exist. The resultList parameters gets the contents of the tickets
        /// returned. The return value is the updated lastRetrived ticket hashcode
        /// If the maxNoOfTicketsToBeReturned is 0, then maximum of tickets will
        /// be returned
        /// </summary>
        /// <param name="lastRetrievedTicketHashcode"></param>
        /// <param name="result"></param>
        /// <param name="maxNoOfTicketsToBeReturned"></param>
        /// <returns></returns>
        public int GetLatestTickets(int lastRetrievedTicketHashcode, ref List<TorlaNorLogTicket> resultList, int maxNoOfTicketsToBeReturned)
        {
            resultList.Clear();
            // The list is read under its own lock, the one CreateTicket adds and removes under.
            lock (TorlaNorLogManager.m_latestTickets)
            {
                if (maxNoOfTicketsToBeReturned == 0)
                {
                    // A maximum of 0 means no limit, in practice the whole remembered list.
                    maxNoOfTicketsToBeReturned = TorlaNorLogManager.m_latestTickets.Count;
                }
                if (lastRetrievedTicketHashcode == 0)
                {
                    //return the last 20 tickets
                    int startIndex = 0;
                    int count = 20;
                    // Fewer than 20 tickets returns all of them. Otherwise it returns the last 20; for
                    // example, with 35 tickets the range starts at index 15.
                    if (TorlaNorLogManager.m_latestTickets.Count < 20)
                    {
                        //no of m_latestTickets is less than 20
                        //so count is the total number of m_latestTickets
                        count = TorlaNorLogManager.m_latestTickets.Count;
                    }
                    else
                    {
                        //count indicates the no of m_latestTickets from the end
                        startIndex = TorlaNorLogManager.m_latestTickets.Count - 20;
                    }
                    resultList.AddRange(TorlaNorLogManager.m_latestTickets.GetRange(startIndex, count));
                }
                else
                {
                    //iterate the loop from the end. i am hopping that the requests for tickets are
                    //going to be at the tail end that the head-end. hence iterating from the head-end
                    //is expected to slow than the tail end.
                    for (int i = TorlaNorLogManager.m_latestTickets.Count - 1; i >= 0; i--)
                    {
                        // If no ticket matches the cursor hash, for instance because it has left the
                        // 500-entry queue, the result stays empty and 0 is returned.
                        if (TorlaNorLogManager.m_latestTickets[i].GetHashCode() == lastRetrievedTicketHashcode)
                        {
                            //found the starting tickets
                            //iterate the range until m_latest_tickets.Count-1
                            //grab a max of maxNoOfTicketsToBeReturned
                            //break out of the loop after that.
                            for (int j = i + 1; j < TorlaNorLogManager.m_latestTickets.Count && resultList.Count < maxNoOfTicketsToBeReturned; j++)
                            {
                                resultList.Add(TorlaNorLogManager.m_latestTickets[j]);
                            }

                            //in the case where the requested tickets reaches the end of the current tickets
                            //then break out of the loop 
                            break;
                        }
                    }
                }
            }
            //if there are no tickets return 0
            if (resultList.Count == 0)
            {
                return 0;
            }
            // The hash code of the last returned ticket acts as the cursor for the next call. An
            // empty result returns 0, which the next call treats as "start from the latest 20".
            return resultList[resultList.Count - 1].GetHashCode();
        }

        /// <summary>
        ///     Retrieves the latest tickets to the requester
        ///     if the lastTicketHashtCode is 0 then the latest 20 tickets are returned
        ///     provided the tickets exist. The resultList parameters gets the contents of the tickets
        ///     returned. The return value is the updated lastRetrived ticket hashcode
        /// </summary>
        /// <param name="lastRetrievedTicketHashcode"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public int GetLatestTickets(int lastRetrievedTicketHashcode, ref List<TorlaNorLogTicket> resultList)
        {
            return GetLatestTickets(lastRetrievedTicketHashcode, ref resultList, 0);
        }

        public int NoOfLatestTicketsRemembered
        {
            get
            {
                //tighly coupled 
                //since the monitoring tools up to  &  include 3.0 rely totally on the this to be 500
                return 500;            
            }
        }

        public void TicketHasBeenUpdated(string ticketID)
        {
            //this is a enterprise edition monitor service function. 
            //this is used to push the ticket to the monitor services
        }

        public void TicketHasBeenClosed(string domain, TorlaNorLogType logType, string ticketID)
        {
        }       

        #endregion

        #region search log file utils

        public List<TorlaNorLogTicket> SearchLogFiles(TorlaNorLogType logType, DateTime fromDate, DateTime toDate, DateTime fromTime, DateTime toTime, Dictionary<string, object> param)
        {
            List<TorlaNorLogTicket> result = new List<TorlaNorLogTicket>();
            if (fromDate.Date > toDate.Date)
            {
                // Only the date parts are compared; the time of day is ignored here.
                throw new ArgumentException("The From date must be equal to or less than the To date");
            }
            List<string> filePaths = GetPathsOfLogFilesToSearch(logType, fromDate, toDate);
            
            switch (logType)
            {
                case TorlaNorLogType.SMTP:
                    SearchForSMTPLogTickets(logType, param, result, filePaths);
                    break;
                case TorlaNorLogType.Delivery:
                    SearchForDeliveryLogTickets(logType, param, result, filePaths);
                    break;
            }
            return result;
        }

       
        private void SearchForDeliveryLogTickets(TorlaNorLogType logType, Dictionary<string, object> param, List<TorlaNorLogTicket> result, List<string> filePaths)
        {
            string sender = (string)param[SEARCH_LOG_PARAM_SENDER_ADDRESS];
            string recipient = (string)param[SEARCH_LOG_PARAM_RECIPIENT_ADDRESS];

            string senderPattern = "";
            string recipientPattern = "";

            // A sender of "*" or ".*" means no sender filter, so no sender part is added.
            if (string.Compare(sender.Trim(), ".*") != 0 && string.Compare(sender.Trim(), "*") != 0)
            {
                senderPattern = string.Format("S:.*{0}.*,R", sender);
            }
            // A recipient of "*" or ".*" means no recipient filter.
            if (string.Compare(recipient.Trim(), ".*") != 0 && string.Compare(recipient.Trim(), "*") != 0)
            {
                if (senderPattern.Length > 0)
                {
                    // Drop the trailing ",R" so the sender and recipient parts join into one
                    // expression. For example, sender "a@b" gives "S:.*a@b.*,R", and adding
                    // recipient "c" turns it into "S:.*a@b.*,R:(.*c.*)".
                    senderPattern = senderPattern.Remove(senderPattern.Length - 2, 2);
                }
                recipientPattern = string.Format(",R:(.*{0}.*)", recipient);
            }

            string pattern = senderPattern + recipientPattern;

            SearchForLogTicketsGeneric(logType, result, filePaths, pattern);           
        }

        private void SearchForSMTPLogTickets(TorlaNorLogType logType, Dictionary<string,object> param, List<TorlaNorLogTicket> result, List<string> filePaths)
        {
           
            string sender = (string)param[SEARCH_LOG_PARAM_SENDER_ADDRESS];
            string recipient = (string)param[SEARCH_LOG_PARAM_RECIPIENT_ADDRESS];
            string senderIP = (string)param[SEARCH_LOG_PARAM_SENDER_IP];

            string senderPattern = "";
            string recipientPattern = "";
            string senderIPPattern = "";

            if (string.Compare(sender.Trim(), ".*") != 0 && string.Compare(sender.Trim(), "*") != 0)
            {
                senderPattern = string.Format("S:.*{0}.*,R", sender);
            }
            if (string.Compare(recipient.Trim(), ".*") != 0 && string.Compare(recipient.Trim(), "*") != 0)
            {
                if (senderPattern.Length > 0)
                {
                    // Drop the trailing ",R" so the sender part joins the recipient part into one
                    // expression, as in the delivery search.
                    senderPattern = senderPattern.Remove(senderPattern.Length - 2, 2);
                }
                recipientPattern = string.Format(",R:(.*{0}.*)", recipient);
            }

            if (string.Compare(senderIP.Trim(), ".*") != 0 && string.Compare(senderIP.Trim(), "*") != 0)
            {
                // The sender IP filter is appended after a comma, following the address parts of
                // the line.
                senderIPPattern = string.Format(",{0}", senderIP);
            }


            // When every field is a wildcard, the pattern is empty.
            string pattern = senderPattern + recipientPattern + senderIPPattern;
            
            SearchForLogTicketsGeneric(logType, result, filePaths, pattern);           
        }

        private void SearchForLogTicketsGeneric(TorlaNorLogType logType, List<TorlaNorLogTicket> result, List<string> filePaths, string pattern)
        {
            List<string> matchedPatterns;
            List<string> completeMasterTransactionLines;
            TorlaNorLogTicket ticket;
            foreach (string filePath in filePaths)
            {
                // Days with no master file are skipped.
                if (File.Exists(filePath))
                {
                    matchedPatterns = Recipe10_10.GetLines(filePath, pattern, true);

                    completeMasterTransactionLines = new List<string>();
                    FindAllLinesWithSameTicketID(filePath, matchedPatterns, completeMasterTransactionLines);

                    foreach (string masterLine in matchedPatterns)
                    {
                        //create the ticket object
                        //and add it to the result set
                        ticket = ConstructLogTicketFromMasterLines(logType, masterLine, completeMasterTransactionLines);
                        if (ticket != null)
                        {
                            result.Add(ticket);
                        }
                    }
                }
            }
        }
        private TorlaNorLogTicket ConstructLogTicketFromMasterLines(TorlaNorLogType logType, string masterLine, List<string> completeMasterTransactionLines)
        {
            string ticketIDField = GetTicketField(masterLine);
            // DateTime.Parse throws if field 0 of a matched line is not a date, and that ends the
            // whole search.
            DateTime dateField = DateTime.Parse(GetDateField(masterLine));
            // Lines with fewer than three space-separated fields have no ticket field and produce
            // no ticket.
            if (!string.IsNullOrEmpty(ticketIDField))
            {
                string childLogFilePath = GenerateChildLogFilePath(logType, "Combined", dateField, ticketIDField);
                // The ticket is built only for display, with no sponsor and no writer, pointing at
                // the child file derived from the master line.
                TorlaNorLogTicketSMTP ticket = new TorlaNorLogTicketSMTP(this, null, ticketIDField, "Combined", Path.GetFileName(childLogFilePath), Path.GetDirectoryName(childLogFilePath), null);
                ticket.MasterLines.AddRange(GetAllLinesWithSameTicketID(ticketIDField, completeMasterTransactionLines));
                try
                {
                    FileStream fs = new FileStream(childLogFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        string childLine = sr.ReadLine();
                        while (childLine != null)
                        {
                            ticket.ChildLines.Add(childLine);
                            childLine = sr.ReadLine();
                        }
                    }
                }
                catch (Exception e)
                {
                    // A missing or unreadable child log becomes a text line in the ticket, not an
                    // exception.
                    ticket.ChildLines.Add(string.Format("Failed to load the log file. Error:{0}", e));
                }                

                return ticket;
            }
            return null;
        }

        private IEnumerable<string> GetAllLinesWithSameTicketID(string ticketIDField, List<string> completeMasterTransactionLines)
        {

            List<string> matches = new List<string>();
            foreach (string line in completeMasterTransactionLines)
            {
                // The pattern is the clock part of the timestamp, a space, the ticket id and a
                // space, the same layout Log writes, so only lines of that ticket match and not
                // lines whose text merely contains the number.
                if (Regex.Match(line, string.Format("\\d{{2}}:\\d{{2}}:\\d{{2}} {0} ", ticketIDField)) != Match.Empty)
                {
                    matches.Add(line);
                }
            }

            return matches;
        }

        private string GetTicketField(string line)
        {
            string[] fields = line.Split(' ');
            if (fields.Length > 2)
            {
                return fields[2];
            }
            return string.Empty;
        }

        private string GetDateField(string line)
        {
            string[] fields = line.Split(' ');
            // Split always returns at least one element, so field 0 is always present.
            if (fields.Length > 0)
            {
                return fields[0];
            }
            return string.Empty;
        }


        private void FindAllLinesWithSameTicketID(string tempPath, List<string> matchingLines, List<string> output)
        {
            List<string> ticketIDFields = new List<string>();
            string filter;
            foreach (string line in matchingLines)
            {
                filter = GetTicketField(line);
                if (!string.IsNullOrEmpty(filter))
                {
                    ticketIDFields.Add(filter);
                }
            }

            // Build one expression from the ticket ids of all matched lines, joined by "|", so the
            // file is read once to collect every line of those transactions.
            string pattern = string.Format("\\d{{2}}:\\d{{2}}:\\d{{2}} {0} ", string.Join("|", ticketIDFields.ToArray()));
            //find all lines in the file 
            List<string> result = Recipe10_10.GetLines(tempPath, pattern, true);
            output.Clear();
            output.AddRange(result);
        }

        /// <summary>
        /// Check the log files as per the from-date and to-date
        /// </summary>
        /// <returns></returns>
        private List<string> GetPathsOfLogFilesToSearch(TorlaNorLogType logType, DateTime fromDate, DateTime toDate)
        {
            //at least from should be less than to
            //beware that we are doing a day wide search
            List<string> filePaths = new List<string>();
            DateTime incremental = fromDate;
            // The range is inclusive of both ends, so a three-day range yields three master file
            // paths.
            while (incremental.Date <= toDate.Date)
            {
                //generate master file path for this date
                filePaths.Add(GenerateMasterLogFilePath(logType, "Combined", incremental));
                
                //move on to the next day
                incremental = incremental.Date.AddDays(1);
            }
            return filePaths;
        }
        #endregion

        #region transaction log utils

        /// <summary>
        /// opens a new stream writer for the given logfile path, and adds that to a dictionary,
        /// where its key is the logfile name. 
        /// there can be only one such stream writer per log file
        /// if the stream writer for the specified logfile already exists, then return that
        /// and do not create a new one, and also increment its reference count.
        /// </summary>
        /// <param name="logFile"></param>
        /// <returns></returns>
        private StreamWriter _OpenChildLogStreamWriter(string pathToChildLog)
        {
            string dir;
            try
            {
                //path may be of the form *\log_type\*.log
                //split this into *\root\
                dir = Path.GetDirectoryName(pathToChildLog);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
            }
            catch (Exception)
            {
                return null;
            }
            //on windows, keys into the dictionary are case insenstive
            string key = pathToChildLog.ToLower();
            if (m_childLogStreamWriteDict.ContainsKey(key))
            {
                //there is already a stream we shall simply reuse the stream and increase the ref count
                StreamWriterReferenceCountPair refObj = m_childLogStreamWriteDict[key];
                // The pair is a struct, so this changes only a copy. The next line writes it back;
                // without that write the count in the dictionary would never change.
                refObj.referenceCount += 1;
                m_childLogStreamWriteDict[key] = refObj;
                return m_childLogStreamWriteDict[key].sw;
            }
            else
            {
                //the stream writer for this path doesn't exist so we shall go ahead and create one
                try
                {
                    // Append mode means a reused ticket id adds to the existing child file instead
                    // of truncating it.
                    FileStream fs = new FileStream(pathToChildLog, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    StreamWriter sw = new StreamWriter(fs);
                    // AutoFlush makes each child line visible at once to readers such as
                    // ReadChildLog.
                    sw.AutoFlush = true;
                    StreamWriterReferenceCountPair swrefpair = new StreamWriterReferenceCountPair();
                    swrefpair.sw = sw;
                    swrefpair.referenceCount = 1;
                    m_childLogStreamWriteDict.Add(key, swrefpair);
                    return sw;
                }
                catch (Exception e)
                {
                    // The exception is wrapped with the path. _CreateActualTicket catches it and
                    // goes on with a null writer.
                    throw new IOException(string.Format("Failed to open child log file ({0})", pathToChildLog), e);
                }
            }
        }


        /// <summary>
        /// closes the streamwriter and removes it from the internal data
        /// structure if the ref count is 0.. otherwise .. it simply decrements
        /// the ref count
        /// </summary>
        /// <param name="logFile"></param>
        private void _CloseChildLogStreamWriter(string pathToChildLogFile)
        {
            pathToChildLogFile = pathToChildLogFile.ToLower();
            if (m_childLogStreamWriteDict.ContainsKey(pathToChildLogFile))
            {
                StreamWriterReferenceCountPair refObj = m_childLogStreamWriteDict[pathToChildLogFile];
                // The pair is a struct, so the decremented copy must be stored back before the
                // count is checked.
                refObj.referenceCount -= 1;
                m_childLogStreamWriteDict[pathToChildLogFile] = refObj;
                if (m_childLogStreamWriteDict[pathToChildLogFile].referenceCount == 0)
                {
                    //close the stream, and remove the entry
                    m_childLogStreamWriteDict[pathToChildLogFile].sw.Close();
                    m_childLogStreamWriteDict.Remove(pathToChildLogFile);
                }
            }
            else
            {
                // A close without a matching open is only traced; nothing is thrown.
                Trace.WriteLine("TorlaNorLogManager - Logic error in TorlaNorLogManager.CloseChildLogStreamWriter");
            }
        }

        public List<string> ReadChildLog(string pathToChildLog)
        {
            List<string> lines = new List<string>();
            try
            {
                if (!IsInsideLogPath(pathToChildLog))
                {
                    // Paths that resolve outside the log folder are refused. The exception is
                    // caught below and comes back as a line of the result.
                    throw new UnauthorizedAccessException(string.Format("The path ({0}) is outside the log directory", pathToChildLog));
                }
                // The file is opened with ReadWrite sharing so it can be read while a ticket is
                // still appending to it.
                FileStream fs = new FileStream(pathToChildLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);                
                using (StreamReader sr = new StreamReader(fs))
                {
                    string childLine = sr.ReadLine();
                    while (childLine != null)
                    {                  
                        lines.Add(childLine);
                        childLine = sr.ReadLine();
                    }
                    return lines;
                }
            }
            catch (Exception e)
            {
                // Any failure, including a refused path, comes back as a single line describing
                // the error.
                lines.Add(string.Format("Failed to read log file ({0}", e));
                return lines;
            }
        }

        private bool IsInsideLogPath(string path)
        {
            // A trailing separator is appended before the prefix test. Without it, a sibling
            // folder such as "Logs2" would pass for "Logs" (for example "C:\x\Logs2\a.log" against
            // "C:\x\Logs").
            string basePath = Path.GetFullPath(LogPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }


}
