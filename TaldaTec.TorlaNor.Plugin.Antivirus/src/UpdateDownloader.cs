/*
 * Runs a periodic signature refresh. Once it has been handed config and log managers,
 * DoUpdateCheck stamps the last-checked setting and rewrites a copy of freshclam.conf with the
 * configured proxy. It then runs freshclam into the Antivirus/Clam/Temp directory and compares
 * file write times before and after to decide whether anything changed. When something did, it
 * calls ClamScanner.UpdateDB, which copies the Temp files into the live directory under its writer
 * lock and reloads the engine. The managers and the initialised flag are static state, so
 * InitialiseUpdateDownloader must run before a check does anything.
 */
using System;
using System.Collections.Generic;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;
using System.IO;
using System.Diagnostics;

namespace TaldaTec.TorlaNor.Plugin.Antivirus
{
	/// <summary>
	/// Summary description for UpdateDownloader .
	/// </summary>
	public sealed class UpdateDownloader
	{
		#region Private member variables

		/// <summary>
		/// Volatile so that the unlocked first check in Instance sees an object fully constructed
		/// by another thread.
		/// </summary>
		private static volatile UpdateDownloader m_instance;
		private static object m_instanceSyncObject = new object();

		/// <summary>
		/// Stays false until InitialiseUpdateDownloader runs. While false, DoUpdateCheck returns at
		/// once, because the config and log managers it uses are still unset.
		/// </summary>
		private static bool m_updateDownloaderInitialised = false;

		private static TorlaNorConfigManager m_configManager;
		private static TorlaNorLogManager m_logManager;

		#endregion

		#region Constructor / Destructor

		private UpdateDownloader()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Instance property, creates new instance, thread safe
		/// </summary>
		/// <param name=""></param>
		/// <returns>None</returns>
		public static UpdateDownloader Instance
		{
			get
			{
				// double lock pattern
				if (m_instance == null) {
					lock (m_instanceSyncObject) {
						// Checked again inside the lock because another thread may have created
						// the instance between the first check and taking the lock.
						if (m_instance == null) {
							m_instance = new UpdateDownloader();
						}
					}
				}
				return m_instance;
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// This method initialses the UpdateDownloader class with the necessary config and log managers
		/// </summary>
		/// <param name="configManager">A reference to a TorlaNorConfigManager</param>
		/// <param name="logManager">A reference to a TorlaNorLogManager</param>
		/// <returns>No return type</returns>
		public void InitialiseUpdateDownloader(TorlaNorConfigManager configManager, TorlaNorLogManager logManager)
		{
			m_configManager = configManager;
			m_logManager = logManager;
			m_updateDownloaderInitialised = true;
		}

		/// <summary>
		/// This method is responsible for downloading the virus updates is applicable,
		/// and also life informing us of these updates
		/// </summary>
		/// <param></param>
		/// <returns>No return type</returns>
		public void DoUpdateCheck()
		{
			bool bTryToUpdate = false;

			List<FileNameFileSizePair> updatedFileList = new List<FileNameFileSizePair>();

			// Without initialisation nothing is logged and the last-checked time is left
			// untouched.
			if (!m_updateDownloaderInitialised) {
				return;
			}

			// Create the logger
			TorlaNorLogTicketAntivirusUpdate logTicket = (TorlaNorLogTicketAntivirusUpdate)m_logManager.CreateTicket(TorlaNorLogType.AntivirusUpdate, "Combined", "Antivirus update");

			// We want to update the last update time setting
			m_configManager.Settings.GetSettingField<DateTime>("AV Update Last Checked Datetime").SettingValue = DateTime.Now;
			// A failed save is only logged; the update check still goes ahead.
			if (!m_configManager.Settings.Save()) {
				logTicket.Error("Failed to save the last time we checked for an update");
			}

			// Now try something
			try {
				// Replace the proxy settings in freshclam.conf (if needed) with the network ones
				string configPath = _ConfigureProxySettings(logTicket);

				bool bMainFileExists = false;

				// Retrieve the status of the files before we update
				DateTime previousMainLastWriteTime = DateTime.MinValue;
				DateTime previousDailyLastWriteTime = DateTime.MinValue;
				DateTime previousByteCodeLastWriteTime = DateTime.MinValue;
				FileNameFileSizePair nameSizePair = null;

				string newSigMain = System.IO.Path.GetFullPath(Path.Combine("Antivirus", "Clam", "Temp", "main.cvd"));
				string newSigDaily = System.IO.Path.GetFullPath(Path.Combine("Antivirus", "Clam", "Temp", "daily.cvd"));
				string newSigByteCode = System.IO.Path.GetFullPath(Path.Combine("Antivirus", "Clam", "Temp", "bytecode.cvd"));

				string freshclam = "freshclam";

				// Only main.cvd decides whether this is treated as a first download. The daily and
				// bytecode times are read from whatever those paths hold.
				if (System.IO.File.Exists(newSigMain)) {
					FileInfo mainTemp = new FileInfo(newSigMain);
					FileInfo dailyTemp = new FileInfo(newSigDaily);
					FileInfo byteCodeTemp = new FileInfo(newSigByteCode);

					previousMainLastWriteTime = mainTemp.LastWriteTime;
					previousDailyLastWriteTime = dailyTemp.LastWriteTime;
					previousByteCodeLastWriteTime = byteCodeTemp.LastWriteTime;
					bMainFileExists = true;
				}

				Process myProcess = new Process();
				myProcess.StartInfo.UseShellExecute = false;
				myProcess.StartInfo.RedirectStandardOutput = false;
				myProcess.StartInfo.RedirectStandardError = true;
				myProcess.StartInfo.CreateNoWindow = true;
				myProcess.StartInfo.FileName = freshclam;
				// The data directory is the folder of the rewritten config, Antivirus/Clam/Temp.
				// That is where newSigMain and the other paths point, and where UpdateDB copies
				// from.
				myProcess.StartInfo.Arguments = string.Format(
						"--config-file=\"{0}\" --datadir=\"{1}\"",
						configPath.Trim(),
						Path.GetDirectoryName(configPath.Trim()));
				myProcess.Start();

				// Only standard error is redirected. It is read to the end before WaitForExit, so
				// the child cannot stall on a full pipe while this thread waits.
				string error = myProcess.StandardError.ReadToEnd();
				myProcess.WaitForExit();
				if (myProcess.ExitCode == 0) {
					if (bMainFileExists) {
						FileInfo mainTemp = new FileInfo(newSigMain);
						FileInfo dailyTemp = new FileInfo(newSigDaily);
						FileInfo byteCodeTemp = new FileInfo(newSigByteCode);

						DateTime currentMainFileTime = mainTemp.LastWriteTime;
						DateTime currentDailyFileTime = dailyTemp.LastWriteTime;
						DateTime currentByteCodeFileTime = byteCodeTemp.LastWriteTime;


						// A file counts as updated only if its write time moved forward. For
						// example, a daily.cvd rewritten by freshclam gets a later time and is
						// listed with its new length, while an untouched main.cvd is not listed.
						if (currentMainFileTime > previousMainLastWriteTime) {
							nameSizePair = new FileNameFileSizePair();

							bTryToUpdate = true;
							nameSizePair.Name = "main.cvd";
							nameSizePair.Size = (ulong)mainTemp.Length;

							updatedFileList.Add(nameSizePair);
						}

						if (currentDailyFileTime > previousDailyLastWriteTime) {
							nameSizePair = new FileNameFileSizePair();

							bTryToUpdate = true;
							nameSizePair.Name = "daily.cvd";
							nameSizePair.Size = (ulong)dailyTemp.Length;

							updatedFileList.Add(nameSizePair);
						}

						if (currentByteCodeFileTime > previousByteCodeLastWriteTime) {
							nameSizePair = new FileNameFileSizePair();

							bTryToUpdate = true;
							nameSizePair.Name = "bytecode.cvd";
							nameSizePair.Size = (ulong)byteCodeTemp.Length;

							updatedFileList.Add(nameSizePair);
						}

						// The up-to-date note is logged only when all three times are unchanged.
						if (currentMainFileTime == previousMainLastWriteTime
								&& currentDailyFileTime == previousDailyLastWriteTime
								&& currentByteCodeFileTime == previousByteCodeLastWriteTime) {
							logTicket.Info("Virus pattern is up to date");
						}
					}
					else {
						// First run: with no earlier main.cvd, whatever freshclam fetched counts
						// as new, and main.cvd and daily.cvd are listed with their sizes. If
						// either file is missing, reading its length throws and the catch below
						// logs it.
						FileInfo mainTemp = new FileInfo(newSigMain);
						FileInfo dailyTemp = new FileInfo(newSigDaily);

						nameSizePair = new FileNameFileSizePair();
						nameSizePair.Name = "main.cvd";
						nameSizePair.Size = (ulong)mainTemp.Length;
						updatedFileList.Add(nameSizePair);

						nameSizePair = new FileNameFileSizePair();
						nameSizePair.Name = "daily.cvd";
						nameSizePair.Size = (ulong)dailyTemp.Length;
						updatedFileList.Add(nameSizePair);

						bTryToUpdate = true;
					}
				}
				else {
					// A nonzero exit with nothing on standard error is logged as up to date rather
					// than as a failure.
					if (String.IsNullOrEmpty(error)) {
						logTicket.Info("Virus pattern is up to date");
					}
					else {
						logTicket.Error(string.Format("Failed to update virus pattern. Error:{0}", error));
					}
				}

				if (bTryToUpdate) {

					string errorMessage;
					// UpdateDB's message is used only on failure. The success log is built from
					// the write-time list here, while UpdateDB picks the files it copies by
					// comparing sizes.
					if (ClamScanner.Instance.UpdateDB(out errorMessage)) {
						// Better create a list
						string fileList = "";

						foreach (FileNameFileSizePair fileNameSizePair in updatedFileList) {
							if (!String.IsNullOrEmpty(fileList)) {
								fileList += ", ";
							}
							// Produces text such as "main.cvd (100 bytes), daily.cvd (20 bytes)",
							// with a separator before every entry except the first.
							fileList += string.Format("{0} ({1} bytes)", fileNameSizePair.Name, fileNameSizePair.Size);
						}

						logTicket.Info(string.Format("Antivirus update successfully applied. Files updated:{0}", fileList));
					}
					else {
						logTicket.Info(string.Format("Antivirus update failed to be applied. Error: {0}", errorMessage));
					}
				}
			}
			catch (Exception ex) {
				// Any failure, including a missing freshclam.conf or a failed process start, ends
				// here, so the ticket is still closed below.
				logTicket.Error(string.Format("Error while updating clam virus pattern: {0}", ex.ToString()));
			}

			logTicket.Close();
		}

		#endregion

		#region Private methods

		/// <summary>
		/// This method reads from freshclam.conf and after stripping
		/// HTTPProxyServer and HTTPProxyPort, replaces the proxy settings
		/// with values stored in torlanor.cfg
		/// </summary>
		/// <param name="logTicket">TorlaNorLogTicketAntivirusUpdate</param>
		/// <returns>Returns fully qualified path to config file</returns>
		private static string _ConfigureProxySettings(TorlaNorLogTicketAntivirusUpdate logTicket)
		{
			string proxyAddress = string.Empty;
			string proxyPort = string.Empty;

			string freshclamFile = System.IO.Path.GetFullPath(Path.Combine("Antivirus", "Clam", "freshclam.conf"));
			string tempNewFreshclamFile = System.IO.Path.GetFullPath(Path.Combine("Antivirus", "Clam", "Temp", "freshclam.conf"));
			string tempFreshclamFile = System.IO.Path.GetFullPath(Path.Combine("Antivirus", "Clam", "Temp", "freshclamtmp.conf"));

			// The Temp directory is also freshclam's data directory, so it must exist before the
			// rewritten config is written there.
			if (!Directory.Exists(Path.GetDirectoryName(tempNewFreshclamFile))) {
				Directory.CreateDirectory(Path.GetDirectoryName(tempNewFreshclamFile));
			}
			if (File.Exists(tempNewFreshclamFile)) {
				File.Delete(tempNewFreshclamFile);
			}
			if (File.Exists(tempFreshclamFile)) {
				File.Delete(tempFreshclamFile);
			}

			// Read the proxy settings from the torlanor config file
			ReadProxySettings(out proxyAddress, out proxyPort);

			bool bProxySet;
			// Whether a proxy is written depends on the address alone. A set address with an empty
			// port still produces an HTTPProxyPort line with no value.
			if (String.IsNullOrEmpty(proxyAddress)) {
				logTicket.Info("No proxy server defined");
				bProxySet = false;
			}
			else {
				logTicket.Info(string.Format("Proxy server:{0}, port:{1}", proxyAddress, proxyPort));
				bProxySet = true;
			}
		
			StreamReader sr = new StreamReader(freshclamFile);
			StreamWriter sw = new StreamWriter(tempFreshclamFile);

			string line = null;
			while ((line = sr.ReadLine()) != null) {
				// The first pass drops every line that mentions either proxy key anywhere,
				// commented lines included, so old proxy values are not kept alongside the new
				// ones.
				if (!line.Contains("HTTPProxyServer") & !line.Contains("HTTPProxyPort")) {
					sw.WriteLine(line);
				}
			}

			sw.Close();
			sr.Close();

			sr = new StreamReader(Path.Combine("Antivirus", "Clam", "Temp", "freshclamtmp.conf"));
			sw = new StreamWriter(tempNewFreshclamFile);

			// The second pass inserts the proxy lines directly after each line containing
			// DNSDatabaseInfo, so a config without such a line gets no proxy settings. With
			// address host and port 8080, the added lines are "HTTPProxyServer host" and
			// "HTTPProxyPort 8080".
			if (bProxySet) {
				while ((line = sr.ReadLine()) != null) {
					if (!line.Contains("DNSDatabaseInfo")) {
						sw.WriteLine(line);
					}
					else {
						sw.WriteLine(line);
						sw.WriteLine("HTTPProxyServer " + proxyAddress.Trim());
						sw.WriteLine("HTTPProxyPort " + proxyPort.Trim());
					}
				}
			}
			else {
				while ((line = sr.ReadLine()) != null) {
					sw.WriteLine(line);
				}
			}

			sw.Close();
			sr.Close();

			File.Delete(Path.Combine("Antivirus", "Clam", "Temp", "freshclamtmp.conf"));

			// Only the rewritten copy is returned; the original freshclam.conf is read but never
			// modified.
			return tempNewFreshclamFile;
		}

		// This method will attempt to read the proxy info from the torlanor.cfg
		// It returns addres = string.empty; port = string.empty if it fails
		private static void ReadProxySettings(out string proxyAddress, out string proxyPort)
		{
			// A missing host setting becomes an empty string, which _ConfigureProxySettings treats
			// as no proxy.
			proxyAddress = m_configManager.Settings.GetSettingField<string>("Misc Http Proxy Host").EffectiveValue;
			if (proxyAddress == null) {
				proxyAddress = String.Empty;
			}
			else {
				proxyAddress = proxyAddress.Trim();
			}
			proxyPort = String.Empty;
			try {
				// Parsing and printing the port again normalises it, so " 0080" becomes "80". A
				// null or non-numeric value throws, and the port stays empty.
				proxyPort = int.Parse(m_configManager.Settings.GetSettingField<string>("Misc Http Proxy Port").EffectiveValue).ToString();
			}
			catch (Exception) {
				proxyPort = String.Empty;
			}
		}

		#endregion

		#region Local classes

		/// <summary>
		/// Holds a file name and its byte length after freshclam ran. It is used only to build the
		/// success log line.
		/// </summary>
		class FileNameFileSizePair 
		{
			public string Name;
			public ulong Size;
		}

		#endregion
	}
}
