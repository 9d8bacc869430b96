/*
 * Feeds queue job files (*.QJB) from ./smtpqueue/new to the queue manager. The constructor creates
 * the folder if needed, registers the files already present, and then starts a background thread.
 * That thread polls the folder's last-write time and re-registers every *.QJB file whenever it
 * changes, until QuitWatching is called or the app domain unloads.
 */
using System;
using System.Threading;
using System.IO;
using System.Diagnostics;

namespace TaldaTec.TorlaNor.SMTP
{
    public class TorlaNorNewFolderWatcher
    {
        FileSystemWatcher m_fileSystemWatcher;
        TorlaNorQueueManager m_queueManager;
        /// <summary>
        /// This is volatile so that the watcher thread sees the flag set by QuitWatching from
        /// another thread.
        /// </summary>
        volatile bool m_quitWatching;
        /// <summary>
        /// Starting at MinValue makes the first loop pass scan the folder, so the files registered
        /// by the constructor are passed once more.
        /// </summary>
        DateTime m_LastChecked = DateTime.MinValue;

        public TorlaNorNewFolderWatcher(TorlaNorQueueManager queueManager)
        {
            //STEP 1:
            //Store the queueManager object
            m_queueManager = queueManager;

            //STEP 2:
            //Ensure it exists
            string newFolderPath = Path.Combine(".", "smtpqueue", "new");

            if (!Directory.Exists(newFolderPath))
            {
                Directory.CreateDirectory(newFolderPath);
            }

            // This runs on the constructor's thread before the watcher thread starts, so the
            // constructor blocks until every existing file has been handed over.
            ProcessExistingJobFiles(newFolderPath);

            //STEP 5:
            //Start up the folder watcher thread
            Thread watcherThread = new Thread(WatcherThread);
            watcherThread.Start();

        }

        public void QuitWatching()
        {
            // The loop tests this flag only at the top of each pass, so stopping waits for the
            // current sleep or scan to finish.
            m_quitWatching = true;
        }

        private void ProcessExistingJobFiles(string newFolderPath)
        {
            //STEP 3:
            //Look for files
            string[] filePaths;
            filePaths = Directory.GetFiles(newFolderPath, "*.QJB");

            for (int i = 0; i < filePaths.Length; i++)
            {
                //process the file
                m_queueManager.RegisterNewJobAndForget(filePaths[i]);
            }
            
        }

        private void WatcherThread()
        {
            DirectoryInfo newFolderInfo;
            FileInfo[] files;

            //STEP 4a:
            newFolderInfo = new DirectoryInfo(Path.Combine(".", "smtpqueue", "new"));
            
            Trace.WriteLine("Entering WatcherThread");
            while ((AppDomain.CurrentDomain.IsFinalizingForUnload() == false) && (!m_quitWatching))
            {
                // Only the directory's last-write time is compared; while it is unchanged, the
                // thread sleeps 3 s and checks again.
                DateTime modificationDate = Directory.GetLastWriteTime(newFolderInfo.FullName);
                if (m_LastChecked == modificationDate)
                {
                    Thread.Sleep(3000);
                    continue;
                }
                m_LastChecked = modificationDate;

                files = newFolderInfo.GetFiles("*.QJB");
                foreach (FileInfo file in files)
                {

                    try
                    {
                        // Every *.QJB file is passed on each change, including files already
                        // registered. Any exception is rethrown, which leaves the loop and ends
                        // the watcher thread.
                        m_queueManager.RegisterNewJobAndForget(file.FullName);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex);
                        throw ex;
                    }
                    Thread.Sleep(50);
                }

                Thread.Sleep(2000);
            }
        }

        private void m_fileSystemWatcher_Created(object sender, FileSystemEventArgs e)
        {
            try
            {
                if (File.Exists(e.FullPath))
                {
                    Trace.WriteLine(string.Format("m_fileSystemWatcher_Created: New file ({0}) detected.", e.FullPath));
                    m_queueManager.RegisterNewJobAndForget(e.FullPath);
                    return;
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                throw ex;
            }
        }

    }
}
