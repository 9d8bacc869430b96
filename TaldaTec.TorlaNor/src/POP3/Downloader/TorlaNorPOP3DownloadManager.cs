/*
 * Gathers every enabled POP3 download account from all configured domains, grouped into one list
 * per domain, then hands the accounts out round-robin across domains to a fixed pool of downloader
 * objects. A semaphore counts the idle downloaders, and a locked list holds them. The public
 * RegisterAvailablePOP3Downloader puts a downloader back in that list and releases the semaphore;
 * each downloader is constructed with the manager. StartDownloading runs one whole cycle
 * synchronously: collect settings, build the pool, dispatch every account, wait for all
 * downloaders to come back, then tear the pool down.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;
using TaldaTec.TorlaNor.SMTP;
using System.Threading;


namespace TaldaTec.TorlaNor.POP3.Downloader {
	public class TorlaNorPOP3DownloadManager {
		/// <summary>
		/// The outer list holds one entry per domain that has at least one enabled account. Each
		/// inner list pairs an "account@domain" key with that account's settings.
		/// GetNextPOP3AccountToDownload consumes the entries, so the list is empty after a full
		/// run.
		/// </summary>
		private List<List<KeyValuePair <string,TorlaNorSettingField <Dictionary <string, object >>>>> m_listOfPOP3SettingsByDomain = new List<List<KeyValuePair <string,TorlaNorSettingField <Dictionary <string, object >>>>>();
		private List<TorlaNorPOP3Downloader> m_pop3DownloadersList = new List<TorlaNorPOP3Downloader>();
		private TorlaNorConfigManager m_configMgr;
		private TorlaNorLogManager m_logMgr;
		/// <summary>
		/// Set for the whole of StartDownloading, so a call made while it is set returns at once.
		/// </summary>
		private bool m_alreadyDownloading;
		/// <summary>
		/// The count tracks how many downloaders sit in m_pop3DownloadersList; it starts at 0, and
		/// each registration releases it once.
		/// </summary>
		private Semaphore m_pop3DownloadersPool;
		private int m_totalNoOfPOP3Downloaders;
		/// <summary>
		/// Position in the outer list of the domain whose next account is handed out; it rotates
		/// across domains.
		/// </summary>
		private int m_indexOfNextDomainToBeServiced;
		
		public TorlaNorPOP3DownloadManager (TorlaNorConfigManager configMgr, TorlaNorLogManager logMgr) {
			m_configMgr = configMgr;
			m_logMgr = logMgr;
		}
		
		public TorlaNorConfigManager ConfigManager {
			get {
				return (m_configMgr);
			}
		}
		
		public TorlaNorLogManager LogManager {
			get {
				return (m_logMgr);
			}
		}
		
		public bool AlreadyDownloading {
			get {
				return (m_alreadyDownloading);
			}
		}
		
		public void StartDownloading () {
			if (m_alreadyDownloading)
				return;
			m_alreadyDownloading = true;
			
			try {
			RetrieveAllPOP3SettingsByDomain ();
			if (m_listOfPOP3SettingsByDomain.Count > 0) {
				CreatePOP3DownloadersPool ();
				StartDownloadingLoop ();
				DestroyPOP3DownloadersPool ();
			}
			} finally {
			m_alreadyDownloading = false;
			}
		}
		
		private void RetrieveAllPOP3SettingsByDomain () {
			ReadOnlyCollection <TorlaNorDomainBase> domainList = m_configMgr.GetDomain ();
			bool newDomainAdded = false;
					
			for (int domainIdx = 0; domainIdx < domainList.Count; domainIdx++) {
				// Reset for each domain, so an inner list is created only when a domain has its
				// first enabled account; domains without one get no entry.
				newDomainAdded = false;
				
				// Matching Anywhere with an empty string selects every user of the domain.
				List <TorlaNorUser> users = domainList[domainIdx].GetUser (TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Anywhere, "");
				
				foreach (TorlaNorUser user in users) {
					List <TorlaNorSettingField <Dictionary <string, object >>> settingsList = ((TorlaNorSettings)user.Settings).GetSettingField <List <TorlaNorSettingField <Dictionary <string, object >>>> ("POP3 Download Account").EffectiveValue;
				
					if (settingsList.Count > 0) {
						for (int idx = 0; idx < settingsList.Count; idx++) {
							TorlaNorSettingField <bool> enabled = settingsList[idx].EffectiveValue["POP3 Download Account Enabled"] as TorlaNorSettingField <bool>;
							if (enabled.EffectiveValue) {
								
								if (!newDomainAdded) {
									m_listOfPOP3SettingsByDomain.Add (new List <KeyValuePair <string,TorlaNorSettingField <Dictionary <string, object >>>>());
									newDomainAdded = true;
								}
								
								m_listOfPOP3SettingsByDomain[m_listOfPOP3SettingsByDomain.Count - 1].Add(new KeyValuePair <string,TorlaNorSettingField <Dictionary <string, object >>>(user.AccountName + "@"  + user.Domain.DomainName, settingsList[idx]));
							}
						}
					}
				}
			}
		}
		
		private void CreatePOP3DownloadersPool () {
			m_totalNoOfPOP3Downloaders = GetNoOfPOP3DownloadersToCreate ();
			if (m_totalNoOfPOP3Downloaders <= 0)
				return;
				
			// Initial count 0 with maximum N; the loop below releases once per downloader, which
			// brings the count up to N.
			m_pop3DownloadersPool = new Semaphore (0, m_totalNoOfPOP3Downloaders);
			
			for (int pop3dl = 0; pop3dl < m_totalNoOfPOP3Downloaders; pop3dl++) {
				RegisterAvailablePOP3Downloader (new TorlaNorPOP3Downloader (this));
			}
		}
		
		private void DestroyPOP3DownloadersPool () {
			lock (m_pop3DownloadersList) {
				while (m_pop3DownloadersList.Count > 0) {
					m_pop3DownloadersList.RemoveAt (0);
				}
			}
				
			lock (m_pop3DownloadersPool) {
				m_pop3DownloadersPool.Close ();
				m_pop3DownloadersPool = null;
			}
		}
		
		private int GetNoOfPOP3DownloadersToCreate () {
			int noOfSMTPDownloaders = 0;
						
			noOfSMTPDownloaders = ((TorlaNorSettings)m_configMgr.Settings).GetSettingField<int> ("POP3 Download Max Concurrent Download").EffectiveValue;
			// A non-positive setting means automatic sizing: accounts/10, or one downloader per
			// account if that is 10 or less. For 45 accounts, 45/10=4, which is ≤10, so 45 are
			// created; for 250 accounts, 25 are created.
			if (noOfSMTPDownloaders <= 0) {
				noOfSMTPDownloaders = GetNoOfPOP3AccountsToProcess () / 10;
				if (noOfSMTPDownloaders <= 10) {
					noOfSMTPDownloaders = GetNoOfPOP3AccountsToProcess ();
				}
			}
			
			return (noOfSMTPDownloaders);
			
		}
		
		private void StartDownloadingLoop () {
			TorlaNorPOP3Downloader pop3DL = null;
			// The loop ends once every account has been dispatched, not finished, which is why it
			// waits afterwards.
			while (GetNoOfPOP3AccountsToProcess () > 0) {
				pop3DL = GetAvailablePOP3Downloader ();
					pop3DL.AssignPOP3Account (GetNextPOP3AccountToDownload ());
					pop3DL.StartDownloading ();
			}
						
			WaitUntilAllPOP3DownloadersAreAvailable ();
		}
		
		private KeyValuePair <string,TorlaNorSettingField <Dictionary <string, object >>> GetNextPOP3AccountToDownload () {
			lock (m_listOfPOP3SettingsByDomain) {
			
				if (m_listOfPOP3SettingsByDomain.Count == 0)
					throw (new InvalidOperationException ("There is no POP3 accounts to be downloaded"));
			
				// With domains A (2 accounts) and B (1), starting at 0 the order is A1, B1, A2.
				// Taking B1 empties B, so B is removed and the index 1 equals the new count, which
				// wraps it to 0.
				if (m_listOfPOP3SettingsByDomain[m_indexOfNextDomainToBeServiced].Count == 0)
					throw (new InvalidOperationException ("There is no POP3 accounts to be downloaded"));
			
				KeyValuePair <string,TorlaNorSettingField <Dictionary <string, object >>> s = m_listOfPOP3SettingsByDomain[m_indexOfNextDomainToBeServiced][0];
				
				m_listOfPOP3SettingsByDomain[m_indexOfNextDomainToBeServiced].RemoveAt(0);
				if ( m_listOfPOP3SettingsByDomain[m_indexOfNextDomainToBeServiced].Count == 0) {
					// remove domain from list
					m_listOfPOP3SettingsByDomain.RemoveAt(m_indexOfNextDomainToBeServiced);
					
					// reset to start of the list, if necessary
					if (m_indexOfNextDomainToBeServiced == m_listOfPOP3SettingsByDomain.Count)
						m_indexOfNextDomainToBeServiced = 0;
				} else if (m_indexOfNextDomainToBeServiced == m_listOfPOP3SettingsByDomain.Count - 1) {
					m_indexOfNextDomainToBeServiced = 0;
				} else {
					m_indexOfNextDomainToBeServiced++;
				}
				
				return (s);
			}
		}
		
		private int GetNoOfPOP3AccountsToProcess() {
			int total = 0;
			for (int idx = 0; idx < m_listOfPOP3SettingsByDomain.Count; idx++) {
				total += m_listOfPOP3SettingsByDomain[idx].Count;
			}
			
			return (total);
		}
		
		private TorlaNorPOP3Downloader GetAvailablePOP3Downloader () {
			// Blocks until some downloader has been registered as available.
			m_pop3DownloadersPool.WaitOne ();
			
			TorlaNorPOP3Downloader smtpDl = null;
			lock (m_pop3DownloadersList) {
				if (m_pop3DownloadersList.Count == 0)
					throw (new Exception ("Error in logic"));
					
				smtpDl = m_pop3DownloadersList[0];
				m_pop3DownloadersList.RemoveAt(0);
			}
			
			return (smtpDl);
		}
		
		public void RegisterAvailablePOP3Downloader (TorlaNorPOP3Downloader pop3Downloader) {
			lock (m_pop3DownloadersList) {
				m_pop3DownloadersList.Add (pop3Downloader);
			
				// After DestroyPOP3DownloadersPool nulls the semaphore, a registration only adds
				// the downloader to the list.
				if (m_pop3DownloadersPool != null) {
					m_pop3DownloadersPool.Release ();
				}
			}
		}
		
		private void WaitUntilAllPOP3DownloadersAreAvailable () {
			while (true) {
				// Polls once per second until the list again holds every downloader, meaning all
				// of them have been returned.
				System.Threading.Thread.Sleep (1000);
				
				lock (m_pop3DownloadersList) {
					if (m_pop3DownloadersList.Count == m_totalNoOfPOP3Downloaders)
						break;
				}
			}
		}
		public void StopDownloading () {
		}
	}
	
	/// <summary>
	/// Scheduled task that runs one full download cycle through the manager each time it fires.
	/// </summary>
	public class TorlaNorPOP3DownloaderTask: TorlaNorScheduledTaskBase {
		public const string POP3_DOWNLOADER_SCHEDULED_TASK = "POP3 Downloader";
		
		private TorlaNorPOP3DownloadManager m_pop3DownloadManager;
		public TorlaNorPOP3DownloaderTask (string taskName, TorlaNorPOP3DownloadManager pop3DownloadManager) : base (taskName) {
			m_pop3DownloadManager = pop3DownloadManager;
		}
		
		protected override void RunTaskActual ()
		{
			m_pop3DownloadManager.StartDownloading ();
		}
	}
}
