using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.IO;
using TaldaTec.TorlaNor.Config;
using System.Diagnostics;
using TaldaTec.TorlaNor.Logging;

namespace TaldaTec.TorlaNor.SMTP
{
    public sealed class TorlaNorQueueManager
    {
        const string TRUSTED_SOURCE = "TRUSTED_SOURCE";
        const string LOCAL_QUEUE = "LOCAL_QUEUE";
        const string NON_LOCAL_QUEUE = "NON_LOCAL_QUEUE";

        private static object m_syncRoot = new Object();
        private static volatile TorlaNorQueueManager m_instance;

        private static volatile bool m_quit = false;
        // Counts the runs Start has begun; delivery threads leave once it is no longer their own run.
        private static volatile int m_run = 0;
        
        #region Members Added for Autoreply Handling
        public static volatile bool m_accessViolationEncountered = false;

        private TorlaNorConfigManager m_configMgr;
        private TorlaNorLogManager m_logMgr;
        private Dictionary<string, TorlaNorDomainQueue> m_DomainQueueTable;
        private List<TorlaNorPostman> m_listLocalPostman;
        private List<TorlaNorPostman> m_listNonLocalPostman;
        private TorlaNorNewFolderWatcher m_newFolderWatcher;
        private readonly string m_smtpQueuePath = Path.Combine(".", "smtpqueue");

        //Used to ensure that only one ProcessQueues() is actually doing something at any one time
        private object m_syncProcessingLocalQueue = new object();
        private object m_syncProcessingNonLocalQueue = new object();
        private bool m_currentlyProcessingLocalQueue = false;
        private bool m_currentlyProcessingNonLocalQueue = false;

        //_GetNextExpiredJobActual() updates m_lastDomainServicedForLocalJob and m_nextLocalJob to ensure
        //ProcessQueues() services domain queues in a RoundRobin fashion. In the same way
        //_GetNextExpiredJobActual() updates m_lastDomainServicedForNonLocalJob and m_nextNonLocalQueue.
        //
        //If is is possible for more than one thread running ProcessQueues() to call _GetNextExpiredJobActual() at the same time 
        //if another component of SMTP also retrieve expired jobs from the queues. If that happens the below values could get messed up 
        //resulting in a domain queue being missed or a job being processed more than once. To avoid that GetNextExpiredJob() is used, 
        //which calls _GetNextExpiredJobActual() with a sync object lock.
        private TorlaNorSMTPJob m_nextLocalJob = null;
        private TorlaNorSMTPJob m_nextNonLocalJob = null;
        private string m_lastDomainServicedForLocalJob = string.Empty;
        private string m_lastDomainServicedForNonLocalJob = string.Empty;
        private object m_getNextExpiredJobLocalSyncObj = new object();
        private object m_getNextExpiredJobNonLocalSyncObj = new object();

        public Dictionary<string, Dictionary<string, DateTime>> m_autoreplyDict;
        public Dictionary<string, DateTime> m_mailboxThresholdWarningDict;
        public volatile int m_totalMailsBeingProcessedInKB;
        private object m_checkTotalMailSizeSyncObject;
        #endregion Members Added for Autoreply Handling

        #region Instantiation
        private TorlaNorQueueManager()
        {
        }
        void Reset()
        {
            m_quit = false;
            // Done together with clearing m_quit, so threads of the last run still asleep between
            // passes leave when they wake instead of going on beside the new run's threads.
            m_run++;
            m_accessViolationEncountered = false;
            m_configMgr = null;
            m_logMgr = null;
            m_DomainQueueTable = new Dictionary<string, TorlaNorDomainQueue>();
            m_listLocalPostman = new List<TorlaNorPostman>();
            m_listNonLocalPostman = new List<TorlaNorPostman>();
            m_newFolderWatcher = null;

            m_syncProcessingLocalQueue = new object();
            m_syncProcessingNonLocalQueue = new object();
            m_currentlyProcessingLocalQueue = false;
            m_currentlyProcessingNonLocalQueue = false;
            m_nextLocalJob = null;
            m_nextNonLocalJob = null;
            m_lastDomainServicedForLocalJob = string.Empty;
            m_lastDomainServicedForNonLocalJob = string.Empty;
            m_getNextExpiredJobLocalSyncObj = new object();
            m_getNextExpiredJobNonLocalSyncObj = new object();
            m_autoreplyDict = new Dictionary<string, Dictionary<string, DateTime>>();
            m_mailboxThresholdWarningDict = new Dictionary<string, DateTime>();
            m_totalMailsBeingProcessedInKB = 0;
            m_checkTotalMailSizeSyncObject = new object();
        }

        public static TorlaNorQueueManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    lock (m_syncRoot)
                    {
                        if (m_instance == null)
                        {
                            m_instance = new TorlaNorQueueManager();
                        }
                    }
                }
                return m_instance;
            }
        }
        #endregion Instantiation

        #region Properties

        //Useful to submit jobs that have returned up from the postmen back into the queue.
        public TorlaNorConfigManager ConfigManager
        {
            get
            {
                return m_configMgr;
            }
        }


        public TorlaNorLogManager LogManager
        {
            get
            {
                return m_logMgr;
            }
        }

        #endregion Properties

        #region Public Methods
        public bool Start(TorlaNorConfigManager configMgr, TorlaNorLogManager logMgr)
        {
            // Reset must come first: it makes new tables, lists and locks, so a restart after Stop
            // starts with no queued jobs or postmen from the last run.
            Reset();
            m_configMgr = configMgr;
            m_logMgr = logMgr;

            //Create a queue for each domain
            CreateEachDomainQueues();

            //Create the postmen
            CreatePostmen();

            LoadQueueSummaryFileForEachDomain();
            CreateWatcherThreadsForEachDomain();

            #region SMTP Partner Queue Handling
            // Job files left in domain folders by an earlier run go back to the new folder so the
            // watcher submits them again, since the tables are rebuilt empty.
            MoveAllLeftOverJobFilesFromDomainQueuesToNewQueue();

            // Made after the files are moved, so the watcher finds them in the new folder.
            m_newFolderWatcher = new TorlaNorNewFolderWatcher(this);
            #endregion

            //Create thread for delivery
            CreateProcessingLoop();

            return true;
        }


        /// <summary>
        /// Each of the domain queues for a domain are checked for left over job files (.DAT and .QJB files). 
        /// These job files are moved back to a common folder from where new job files are submitted and handled.
        /// </summary>
        private void MoveAllLeftOverJobFilesFromDomainQueuesToNewQueue()
        {
            //Create a folder called new
            //Move all .DAT and .QJB files from domain queues to the new folder.
            //These files will be treated as new job files and consumed by the FolderWatcher.
            ReadOnlyCollection<TorlaNorDomainBase> domainList = m_configMgr.GetDomain();
            string newFolderPath = Path.Combine(m_smtpQueuePath, "new");
            if (!Directory.Exists(newFolderPath))
            {
                Directory.CreateDirectory(newFolderPath);
            }
            string domainQueuePath;
            //Handle each domain
            foreach (TorlaNorDomainBase domain in domainList)
            {
                //Handle this domain...
                domainQueuePath = Path.Combine(m_smtpQueuePath, domain.DomainName);
                if (Directory.Exists(domainQueuePath))
                {
                    _MoveAllLeftOverJobsFilesForOneDomain(newFolderPath, domainQueuePath);
                }
            }
            //Now Also handle the TRUSTED_SOURCE queue
            domainQueuePath = Path.Combine(m_smtpQueuePath, TRUSTED_SOURCE);
            if (Directory.Exists(domainQueuePath))
            {
                _MoveAllLeftOverJobsFilesForOneDomain(newFolderPath, domainQueuePath);
            }
        }

        /// <summary>
        /// Moves .DAT files before .QJB files, so by the time the watcher sees a job file its MIME
        /// file is already there. Any failure, such as a name already in the new folder, ends the
        /// move with no error, leaving the remaining files where they are.
        /// </summary>
        private static void _MoveAllLeftOverJobsFilesForOneDomain(string newFolderPath, string domainQueuePath)
        {
            try
            {
                string[] fileList;
                //First move the .DAT files
                fileList = Directory.GetFiles(domainQueuePath, "*.DAT");
                foreach (string file in fileList)
                {
                    File.Move(file, Path.Combine(newFolderPath, Path.GetFileName(file)));
                }
                //Now move the .QJB Files
                fileList = Directory.GetFiles(domainQueuePath, "*.QJB");
                foreach (string file in fileList)
                {
                    File.Move(file, Path.Combine(newFolderPath, Path.GetFileName(file)));
                }
            }
            catch (Exception)
            {
            }
        }


        //This safety provider eats up any unhandled TorlaNorQueueManager Exceptions to prevent .NET from crashing the application.
        private void CreateProcessingLoop()
        {
            // One thread each for local and non-local delivery, so one kind never waits on the
            // other.
            int run = m_run;
            Thread localQueueThread = new Thread(delegate(object state) { SafeProcessQueues(state, run); });
            localQueueThread.Start(LOCAL_QUEUE);

            Thread nonLocalQueueThread = new Thread(delegate(object state) { SafeProcessQueues(state, run); });
            nonLocalQueueThread.Start(NON_LOCAL_QUEUE);
        }

        /// <summary>
        /// Runs one queue kind until Stop sets m_quit or a later Start begins another run, logging
        /// each pass's exception and going on; passes are two seconds apart.
        /// </summary>
        private void SafeProcessQueues(object state, int run)
        {
            while (!m_quit && run == m_run)
            {
                try
                {
                    ProcessQueues(state);
                }
                catch (Exception e)
                {
                    //ProcessQueues throws an exception if a job file fails to move, but we do not want it to
                    //crash the app.
                    string message = string.Format("Error while processing SMTP queue. Error - {0}", e.ToString());
                    System.Diagnostics.Trace.WriteLine(message);
                    m_logMgr.Error(TorlaNorLogType.SMTP, "Combined", null, message);
                }
                Thread.Sleep(2000);
            }
        }

        //Calling this method can result in an exception if a job file fails to move, the caller must be able to handle those.
        private void ProcessQueues(object state)
        {
            TorlaNorPostman postman = null;
            bool localQueue = false;
            TorlaNorSMTPJob nextJob = null;
            try
            {
                // The thread's state string picks the queue; anything but LOCAL_QUEUE, compared
                // without case, is treated as non-local.
                if (string.Compare((string)state, LOCAL_QUEUE, true) == 0)
                {
                    m_currentlyProcessingLocalQueue = true;
                    localQueue = true;

                    //GetNextExpiredJob() can return a different job each time; so we should read once and keep it
                    if (m_nextLocalJob == null)
                    {
                        m_nextLocalJob = GetNextExpiredJob(true);  //Find the next expired job in any queue.
                    }
                    nextJob = m_nextLocalJob;
                }
                else
                {
                    m_currentlyProcessingNonLocalQueue = true;
                    localQueue = false;

                    //GetNextExpiredJob() can return a different job each time; so we should read once and keep it
                    if (m_nextNonLocalJob == null)
                    {
                        m_nextNonLocalJob = GetNextExpiredJob(false);  //Find the next expired job in any queue.
                    }
                    nextJob = m_nextNonLocalJob;
                }

                //Stop running this loop if there is a bug in the queue manager that returns the same job multiple times
                List<string> jobsReadThisPass = new List<string>();

                while (nextJob != null)
                {
                    // Paths are compared in lower case because Windows paths ignore case, so one
                    // file reached by two spellings still counts as a duplicate.
                    if (jobsReadThisPass.IndexOf(nextJob.PathToQueueJobFile.ToLower()) != -1)
                    {
                        //Something very wrong, we have read a job more than once
                        m_logMgr.Warn(TorlaNorLogType.SMTP, "Combined", null, string.Format("Duplicate job returned by queue manager detected ({0})", nextJob.PathToQueueJobFile));
                        //We will discard the job.
                        //We have to discard the job because what is causing our queue to repeatedly return the job in the is a bug,
                        //a bug that may cause more than one thread to work on the same job causing all sorts of problems, including the
                        //e-mail to be sent more than once. We can not move on and let new jobs be delivered as it is entirely possible
                        //that the queue manager will return the same job again on the next loop. So we break.

                        if (localQueue == true)
                        {
                            m_nextLocalJob = null;

                        }
                        else
                        {
                            m_nextNonLocalJob = null;
                        }
                        break;
                    }
                    postman = GetAvailablePostman(localQueue);
                    if (postman == null)
                    {
                        break;
                    }

                    //Check if we can send the mail without exceeding memory limits
                    try
                    {
                        // On false the postman is already back in the pool and the job stays in
                        // m_nextLocalJob or m_nextNonLocalJob, so the next pass tries the same job
                        // first instead of losing it.
                        if (_CheckIfEnoughMemoryToProcessNextJob(postman, localQueue, nextJob) == false)
                        {
                            //we can not send the mail
                            //postman has been registered again for delivery, our work hrere is done.
                            break;
                        }
                    }
                    catch (Exception) { } //Continue and process the job as normal

                    // From here the job is no longer kept as the next one: it is delivered, or
                    // submitted again if a failure comes first.
                    if (localQueue == true)
                    {
                        m_nextLocalJob = null;
                    }
                    else
                    {
                        m_nextNonLocalJob = null;
                    }
                    // Recorded only after the memory check, so a job deferred for memory is not
                    // counted as read.
                    jobsReadThisPass.Add(nextJob.PathToQueueJobFile.ToLower());
                    Trace.WriteLine(String.Format(@"Delivering {0}", nextJob.PathToQueueJobFile));
                    postman.StartDelivery(nextJob);
                    // The postman now has the job and returns itself to the pool when it is done.
                    postman = null;

                    #region Update the number of postman worked and jobs processed so far
                    //Update the number of postman worked and jobs processed so far
                    if (localQueue == true)
                    {
                        m_noOfLocalPostmanWorked++;
                    }
                    else
                    {
                        m_noOfNonLocalPostmanWorked++;
                    }
                    #endregion

                    //Remove the current job from the domain queue and see if we need to proceed any further passes
                    //This sets m_lastDomainServicedForLocalJob and m_lastDomainServicedForNonLocalJob as applicable
                    nextJob = GetNextExpiredJob(localQueue);

                    if (localQueue == true)
                    {
                        m_nextLocalJob = nextJob;
                    }
                    else
                    {
                        m_nextNonLocalJob = nextJob;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(string.Format("ProcessQueue: Exception: {0}", e.ToString()));
                // If the failure happens after a postman was taken and before it was handed the job,
                // it goes back to the pool and the job is submitted again; a job that cannot be
                // submitted again goes to the bad folder.
                if (postman != null)
                {
                    RegisterAvailablePostman(postman, localQueue);
                    RegisterNewJobAndForget(nextJob.PathToQueueJobFile);
                    postman = null;
                }
            }
            finally
            {
                if (localQueue == true)
                {
                    m_currentlyProcessingLocalQueue = false;
                }
                else
                {
                    m_currentlyProcessingNonLocalQueue = false;
                }
            }
        }

        /// <summary>
        /// Reserves the job's size in the shared total when it fits; when it does not, it returns
        /// the postman to the pool and returns false. A missing MIME file returns true and reserves
        /// nothing.
        /// </summary>
        private bool _CheckIfEnoughMemoryToProcessNextJob(TorlaNorPostman postman, bool localQueue, TorlaNorSMTPJob nextJob)
        {
            //Lock on a sync object to prevent more than one thread checking for memory limits, most likely if the service goes
            //into turbo mode higher up.
            lock (m_checkTotalMailSizeSyncObject)
            {
                if (File.Exists(nextJob.PathToMIMEFile) == false)
                {
                    //Weird, just try to send the mail and error if it can't be done.
                    //Continue and process the job as normal
                    return true;
                }

                // Size is rounded down to whole KB, so a file under 1024 bytes adds 0 to the
                // total.
                int mimeFileSize = (int)(new FileInfo(nextJob.PathToMIMEFile).Length / 1024);
                // 204800 KB is 200 MB of MIME data in delivery at once.
                int maxAllowableSizeInKB = 204800;
                // Example: with 204000 KB in progress, a 900 KB job makes 204900 and is held back,
                // while an 800 KB job exactly reaches the limit and is allowed.
                if ((this.m_totalMailsBeingProcessedInKB + mimeFileSize) > maxAllowableSizeInKB)
                {
                    Trace.Write(string.Format("ProcessQueues - processing {0}KB of mails, next job ({1}KB) would make it over the {2}KB limit, not processing anymore", this.m_totalMailsBeingProcessedInKB, mimeFileSize, maxAllowableSizeInKB));
                    RegisterAvailablePostman(postman, localQueue);
                    return false;
                }

                // The postman lowers the total again when its delivery ends; Reset sets it back
                // to 0.
                this.m_totalMailsBeingProcessedInKB = this.m_totalMailsBeingProcessedInKB + mimeFileSize;
                Trace.Write(string.Format("ProcessQueues - processing {0}KB mail, new total is {1}KB", mimeFileSize, this.m_totalMailsBeingProcessedInKB));
                return true;
            }
        }


        #endregion Public Methods

        #region Private methods
        /// <summary>
        /// Each kind has its own lock, so local and non-local searches may run at the same time but
        /// never two of the same kind.
        /// </summary>
        private TorlaNorSMTPJob GetNextExpiredJob(bool local)
        {
            TorlaNorSMTPJob nextExpiredJob;
            
            if (local == true)
            {
                lock (m_getNextExpiredJobLocalSyncObj)
                {
                    nextExpiredJob = _GetNextExpiredJobActual(local);
                }
            }
            else
            {
                lock (m_getNextExpiredJobNonLocalSyncObj)
                {
                    nextExpiredJob = _GetNextExpiredJobActual(local);
                }
            }

            return nextExpiredJob;
        }


        /// <summary>
        /// Returns the next expired job in round-robin order over the domains and records the
        /// domain it came from, or null when no queue has one; it must run under the lock for its
        /// kind, since it reads and writes the last-serviced field.
        /// </summary>
        private TorlaNorSMTPJob _GetNextExpiredJobActual(bool local)
        {
            Dictionary<string, TorlaNorDomainQueue>.Enumerator enumerator = m_DomainQueueTable.GetEnumerator();
            TorlaNorSMTPJob expiredJob;
            string lastDomainServiced;

            if (local == true)
            {
                lastDomainServiced = m_lastDomainServicedForLocalJob;
            }
            else
            {
                lastDomainServiced = m_lastDomainServicedForNonLocalJob;
            }

            //Find any job in the queue for the a domain right after the previous domain that 
            //had jobs resurfaced to help process each domain evenly in a RoundRobin fashion.
            //When the last non-local domain serviced was TRUSTED_SOURCE, all domain queues are searched from the start.
            if (local == true || string.Compare(lastDomainServiced, TRUSTED_SOURCE) != 0)
            {
                while (enumerator.MoveNext())
                {
                    if (string.Compare(enumerator.Current.Key, lastDomainServiced, true) == 0)
                    {
                        break;
                    }
                }
            }
            while (enumerator.MoveNext())
            {
                // RemoveNextExpiredJob takes the job out of the domain queue, so a job handed back
                // here is no longer queued and must be passed on or re-registered.
                expiredJob = enumerator.Current.Value.RemoveNextExpiredJob(local);
                if (expiredJob != null)
                {
                    if (local == true)
                    {
                        m_lastDomainServicedForLocalJob = enumerator.Current.Key;
                    }
                    else
                    {
                        m_lastDomainServicedForNonLocalJob = enumerator.Current.Key;
                    }
                    return expiredJob;
                }
            }
            if (local == false)
            {
                //Handle the TRUSTED_SOURCE queue only after all the domain queues.
                //This is required to avoid a severe performance problem in jobs finding their way into the TRUSTED_SOURCE Queue for NON_LOCAL Traffic.
                expiredJob = m_DomainQueueTable[TRUSTED_SOURCE].RemoveNextExpiredJob(false);
                if (expiredJob != null)
                {
                    m_lastDomainServicedForNonLocalJob = TRUSTED_SOURCE;
                    return expiredJob;
                }
            }

            //Find new jobs in any queue.
            enumerator = m_DomainQueueTable.GetEnumerator();
            while (enumerator.MoveNext())
            {
                expiredJob = enumerator.Current.Value.RemoveNextExpiredJob(local);
                if (expiredJob != null)
                {
                    if (local == true)
                    {
                        m_lastDomainServicedForLocalJob = enumerator.Current.Key;
                    }
                    else
                    {
                        m_lastDomainServicedForNonLocalJob = enumerator.Current.Key;
                    }
                    return expiredJob;
                }
                if (string.Compare(enumerator.Current.Key, lastDomainServiced, true) == 0)
                {
                    break;
                }
            }
            return null;
        }

        private void CreateWatcherThreadsForEachDomain()
        {
            //We do not create a watcherthread for each domain queue anymore.
        }

        private void LoadQueueSummaryFileForEachDomain()
        {
        }

        #region Postman Methods
        private void CreatePostmen()
        {
            // The two settings give the fixed size of each pool; zero means that kind of mail is
            // never handed out.
            int noOfLocalWorker = m_configMgr.Settings.GetSettingField<int>("SMTP Delivery Max Local Delivery Threads").EffectiveValue;
            for (int i = 0; i < noOfLocalWorker; i++)
            {
                RegisterAvailablePostman(new TorlaNorPostman(this), true);
            }
            int noOfNonLocalWorker = m_configMgr.Settings.GetSettingField<int>("SMTP Delivery Max External Delivery Threads").EffectiveValue;
            for (int i = 0; i < noOfNonLocalWorker; i++)
            {
                RegisterAvailablePostman(new TorlaNorPostman(this), false);
            }
        }

        
        public void RegisterAvailablePostman(TorlaNorPostman torlaNorPostman, bool local)
        {
            List<TorlaNorPostman> postmanList;

            if (local)
            {
                postmanList = m_listLocalPostman;
            }
            else
            {
                postmanList = m_listNonLocalPostman;
            }
            // Each list locks itself because delivery threads and the postmen returning work use
            // it at the same time.
            lock (postmanList)
            {
                postmanList.Add(torlaNorPostman);
            }
        }

        private TorlaNorPostman GetAvailablePostman(bool local)
        {
            List<TorlaNorPostman> postmanList;
            if (local)
            {
                postmanList = m_listLocalPostman;
            }
            else
            {
                postmanList = m_listNonLocalPostman;
            }
            lock (postmanList)
            {
                Trace.WriteLine(String.Format("GetAvailablePostman: {0} {1} available", postmanList.Count, local ? "local" : "non-local"));
                if (postmanList.Count == 0)
                {
                    return null;
                }
                // Takes the oldest returned postman, first in, first out.
                TorlaNorPostman postman = postmanList[0];
                postmanList.RemoveAt(0);
                return postman;
            }
        }
        #endregion Postman Methods
        
        private void CreateEachDomainQueues()
        {
            //Create domain queues
            ReadOnlyCollection<TorlaNorDomainBase> domainList = m_configMgr.GetDomain();
            foreach (TorlaNorDomainBase domain in domainList)
            {
                CreateDomainQueue(domain.DomainName);
            }
            // TRUSTED_SOURCE is added after the configured domains and catches jobs whose domain
            // has no queue.
            CreateDomainQueue(TRUSTED_SOURCE);
        }

        private void CreateDomainQueue(string domainName)
        {
            // Skips duplicate names, so a domain listed twice, or one named TRUSTED_SOURCE, gets
            // one queue.
            if (!m_DomainQueueTable.ContainsKey(domainName))
            {
                m_DomainQueueTable.Add(domainName, new TorlaNorDomainQueue(domainName));
            }
        }
        #endregion Private Methods

        #region Methods for Delivery Management
        public bool Stop()
        {
            m_quit = true;
            // Throws if called before Start has made the watcher, or after a Reset.
            m_newFolderWatcher.QuitWatching();

            return true;
        }

        /// <summary>
        ///  Public method to add a job to the SMTP queue.
        /// </summary>
        /// <param name="pathToJobFile"></param>
        public void RegisterNewJob(string pathToJobFile)
        {
            TorlaNorSMTPJob job;
            try
            {
                job = new TorlaNorSMTPJob(pathToJobFile);
            }
            catch (FormatException formatException)
            {
                throw new FormatException(String.Format("The queue job (.QJB) file has invalid format ({0})", formatException.Message));
            }
            catch (FileNotFoundException fnfe)
            {
                throw fnfe; //Re-throw, caller will deal with it.
            }
            string domain;
            // Local mail is queued by recipient domain, outgoing mail by sender domain.
            if (job.IsLocal)
            {
                domain = job.PrimaryRecipientDomain;
            }
            else
            {
                //This is an outgoing message.
                //Route it based on the "MAIL FROM" domain
                domain = job.PrimarySenderDomain;
            }

            TorlaNorDomainQueue qDomain;
            try
            {
                qDomain = m_DomainQueueTable[domain];
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
                // A domain with no queue of its own goes to TRUSTED_SOURCE.
                qDomain = m_DomainQueueTable[TRUSTED_SOURCE];
            }
            //Lock on the domain queue to prevent more than one thread submitting a job to a queue until we 
            //fully done dealing with the move operation below. 
            //This prevents the watcher and this new job thread to mistakenly cause more than one thread to manage the job.
            lock (qDomain)
            {
                try
                {
                    //Move the job files to the directory where the domain queues are maintained.
                    //We need to move these job files so that the watcher watching this folder (smtpqueue)
                    //, that we have just asked to watch for job submissions, does not pick the file up again.
                    //After these files are moved, the watcher will no longer pick it up.
                    //It will info the domain queue though which in turn will start our postmen.
                    string destinationQueueFolder;
                    if (qDomain == m_DomainQueueTable[TRUSTED_SOURCE])
                    {
                        destinationQueueFolder = Path.Combine(m_smtpQueuePath, TRUSTED_SOURCE);
                    }
                    else
                    {
                        destinationQueueFolder = Path.Combine(m_smtpQueuePath, domain);
                    }
                    //Check whether this file is already in the domain queue folder or not
                    if (String.Compare(Path.GetDirectoryName(job.PathToQueueJobFile), Path.GetFullPath(destinationQueueFolder),true) != 0)
                    {
                        //Move this job only if it is not already in the right domain queue folder
                        job.MoveJobFiles(destinationQueueFolder);
                    }
                    qDomain.AddJob(job);
                    Trace.WriteLine(String.Format("RegisterNewJob: {0}, {1} registered", job.PathToQueueJobFile, job.PathToMIMEFile));
                }
                catch (Exception fmfe)
                {
                    // Every failure here comes out as an IOException with only the message kept.
                    throw new IOException(String.Format("Failed to move the job files to the domain queue folder due to \"{0}\"", fmfe.Message));
                }
            }
        }

        /// <summary>
        /// Never throws: a job that cannot be registered goes to the bad folder along with its
        /// reason.
        /// </summary>
        public void RegisterNewJobAndForget(string pathToJobFile)
        {
            try
            {
                RegisterNewJob(pathToJobFile);
            }
            catch (Exception e)
            {
                MoveJobFileToBadFolder(pathToJobFile, e);
            }
        }

        private void MoveJobFileToBadFolder(string pathToJobFile, Exception e)
        {
            try
            {
                //Move the queue job files to the bad directory
                //Job files are removed from processed queue.
                string badQueueFolder = Path.Combine(m_smtpQueuePath, "bad") + Path.DirectorySeparatorChar;
                badQueueFolder = Path.GetFullPath(badQueueFolder);
                // The MIME file is assumed to share the job file's name with a .DAT extension.
                string pathToMIMEFile = Path.ChangeExtension(pathToJobFile, "DAT");
                string pathToQueueJobFileInBad = badQueueFolder + Path.GetFileName(pathToJobFile);
                string pathToMIMEFileInBad = badQueueFolder + Path.GetFileName(pathToMIMEFile);
                if (!Directory.Exists(badQueueFolder))
                {
                    Directory.CreateDirectory(badQueueFolder);
                }
                if (File.Exists(pathToJobFile))
                {
                    // A file of the same name already in the bad folder is replaced.
                    if (File.Exists(pathToQueueJobFileInBad))
                    {
                        TorlaNorUtils.QuietFileDelete(pathToQueueJobFileInBad);
                    }
                    File.Move(pathToJobFile, pathToQueueJobFileInBad);
                }
                if (File.Exists(pathToMIMEFile))
                {
                    if (File.Exists(pathToMIMEFileInBad))
                    {
                        TorlaNorUtils.QuietFileDelete(pathToMIMEFileInBad);
                    }
                    File.Move(pathToMIMEFile, pathToMIMEFileInBad);
                }
                string written = String.Format("\r\nBad due to:{0}", e);
                // Appends the reason to the job file in the bad folder; if the job file was never
                // there, this makes a file holding only the reason.
                File.AppendAllText(badQueueFolder + Path.GetFileName(pathToJobFile), written);
            }
            catch (Exception bde)
            {
                Trace.WriteLine(String.Format("Exception while moving job files to bad folder:{0}", bde));
            }
        
        }
        public void ReRegisterExistingJob(TorlaNorSMTPJob job)
        {
            TorlaNorDomainQueue qDomain;
            string domain;
            if (job.IsLocal)
            {
                domain = job.PrimaryRecipientDomain;
            }
            else
            {
                domain = job.PrimarySenderDomain;
            }
            // An unknown domain makes the indexer throw KeyNotFoundException, so this does not
            // fall back to TRUSTED_SOURCE as RegisterNewJob does.
            qDomain = m_DomainQueueTable[domain];
            if(qDomain == null)
            {
                throw new System.InvalidOperationException(String.Format("No queue found for the domain \"{0}\"",domain));
            }
            lock (qDomain)
            {
                qDomain.AddJob(job);
            }
        }
        #endregion Methods for Delivery Management

        //Debugging
        #region Perf stats for SMTP Server
        private volatile int m_noOfLocalPostmanWorked = 0;
        public int NoOfLocalPostmanWorked
        {
            get { return m_noOfLocalPostmanWorked; }
        }
        private volatile int m_noOfNonLocalPostmanWorked = 0;
        public int NoOfNonLocalPostmanWorked
        {
            get { return m_noOfNonLocalPostmanWorked; }
        }
        private volatile int m_noOfLocalJobsProcessed = 0;
        public int NoOfLocalJobsProcessed
        {
            get { return m_noOfLocalJobsProcessed; }
        }
        private volatile int m_noOfNonLocalJobsProcessed = 0;
        public int NoOfNonLocalJobsProcessed
        {
            get { return m_noOfNonLocalJobsProcessed; }
        }
        #endregion
    }
}
