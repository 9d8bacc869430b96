using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;


namespace TaldaTec.TorlaNor.Plugin.Antivirus
{
	/// <summary>
	/// Summary description for ClamScanner .
	/// </summary>
	public sealed class ClamScanner
	{
		/// <summary>
		/// Set once under m_syncObj and read without the lock by Instance; volatile keeps the
		/// unlocked first check from seeing a half-built object.
		/// </summary>
		private static volatile ClamScanner m_instance = null;
		private static object m_syncObj = new object();

		// Use a ReaderWriterLock across the scanner, so we wait if lost contact, think updating DB etc

		private static System.Threading.ReaderWriterLock rwl = new System.Threading.ReaderWriterLock();

		//this is the path to main.cvd and daily.cvd
		private static string signaturePath = Path.Combine("Antivirus", "Clam");
		/// <summary>
		/// The engine is static and shared by every reader and by UpdateDB, so all use of it goes
		/// through rwl.
		/// </summary>
		private static ClamEngine m_clamEngine = new ClamEngine();

		/// <summary>
		/// Constructor
		/// </summary>
		/// <returns>None</returns>
		private ClamScanner()
		{
			Trace.WriteLine("ClamScanner - loading DLLs");
			// Loading happens on first use of Instance, so the first scan or version query pays
			// for reading the signature databases. A failed load is kept by the engine and thrown by
			// every scan, so the scanner still exists for UpdateDB to bring in databases.
			try { m_clamEngine.LoadDLL(signaturePath); } catch (ClamScannerExceptions) { }
		}

		/// <summary>
		/// Destructor
		/// </summary>
		/// <returns>None</returns>
		~ClamScanner()
		{
			// The engine is static, so the finaliser frees the native engine and library for the
			// whole process, not just for this object.
			m_clamEngine.UnloadDLL();
		}

		/// <summary>
		/// Instance property, creates new instance, thread safe
		/// </summary>
		/// <param name=""></param>
		/// <returns>None</returns>
		public static ClamScanner Instance
		{
			get
			{
				// double lock pattern
				if (m_instance == null)
				{
					lock (m_syncObj)
					{
						if (m_instance == null)
						{
							m_instance = new ClamScanner();
						}
					}
				}
				return m_instance;
			}
		}

		/// <summary>
		/// Scans the messages specified, returns true or false if a virus was detected
		/// </summary>
		/// <param name="pathToMIMEFile">path to file to scan</param>
		/// <param name="virusName">name of virus discovered (null on safe)</param>
		/// <returns>Returns a bool true/false , virusName will contain the name of the virus if any</returns>
		public bool ScanMessage(string pathToMIMEFile, out string virusName)
		{
			bool retVal = false;
			try {
				// Scans take the reader lock so many can run together, but none overlaps UpdateDB,
				// which unloads and reloads the engine under the writer lock.
				rwl.AcquireReaderLock(-1);
				try {
					// ClamScannerExceptions raised by the engine for native error codes pass
					// straight out to the caller; only a clean or virus result reaches the return.
					retVal = m_clamEngine.ScanFile(pathToMIMEFile, out virusName);
				}
				finally {
					rwl.ReleaseReaderLock();
				}
			}
			catch (ApplicationException ex) {
				// Rethrowing this way resets the stack trace of the lock failure.
				throw ex;
			}
			return retVal;
		}

		/// <summary>
		/// Downloads the latest virus signature file and returns true/false if the updates was
		/// successful
		/// </summary>
		/// <param name="errorMessage">error message</param>
		/// <returns>Returns success/fail</returns>
		public bool UpdateDB(out string errorMessage)
		{
			bool retVal = true;

			string liveFile = "";
			string downloadedFile = "";

			// Temp holds what FreshClam downloads; the paths without Temp are the live files the
			// engine loads from signaturePath.
			string newSigMain = System.IO.Path.GetFullPath(Path.Combine(signaturePath, "Temp", "main.cvd"));
			string newSigPathMain = System.IO.Path.GetFullPath(Path.Combine(signaturePath, "main.cvd"));
			string newSigDaily = System.IO.Path.GetFullPath(Path.Combine(signaturePath, "Temp", "daily.cvd"));
			string newSigPathDaily = System.IO.Path.GetFullPath(Path.Combine(signaturePath, "daily.cvd"));
			string newSigByteCode = System.IO.Path.GetFullPath(Path.Combine(signaturePath, "Temp", "bytecode.cvd"));
			string newSigPathByteCode = System.IO.Path.GetFullPath(Path.Combine(signaturePath, "bytecode.cvd"));

			FileInfo mainTemp = new FileInfo(newSigMain);
			FileInfo mainLive = new FileInfo(newSigPathMain);
			FileInfo dailyTemp = new FileInfo(newSigDaily);
			FileInfo dailyLive = new FileInfo(newSigPathDaily);
			FileInfo byteCodeTemp = new FileInfo(newSigByteCode);
			FileInfo byteCodeLive = new FileInfo(newSigPathByteCode);

			List<string> updatedList = new List<string>();

			try {
				// We need to acquire a writer lock here
				// This ensures we have no scanners acting simultaneously
				rwl.AcquireWriterLock(-1);
				try {

					// Unload the current running DLL

					try {
						// The engine is freed before the files are copied, so the live files are
						// not in use while they are overwritten.
						m_clamEngine.UnloadDLL();

						try {
							liveFile = newSigPathMain;
							downloadedFile = newSigMain;
							if (!System.IO.File.Exists(liveFile)) {
								// A missing live file is always copied in, whatever the Temp
								// file's size.
								System.IO.File.Copy(downloadedFile, liveFile, true);
								updatedList.Add(liveFile);
							}
							else {
								// Only file length is compared, so a download of the same size as
								// the live file is never copied.
								if (mainTemp.Length != mainLive.Length) {
									System.IO.File.Copy(downloadedFile, liveFile, true);
									updatedList.Add(liveFile);
								}
							}

							// See if there is a new daily file
							liveFile = newSigPathDaily;
							downloadedFile = newSigDaily;
							if (!System.IO.File.Exists(liveFile)) {
								System.IO.File.Copy(downloadedFile, liveFile, true);
								updatedList.Add(liveFile);
							}
							else {
								if (dailyTemp.Length != dailyLive.Length) {
									System.IO.File.Copy(downloadedFile, liveFile, true);
									updatedList.Add(liveFile);
								}
							}
							// See if there is a new bytecode file
							liveFile = newSigPathByteCode;
							downloadedFile = newSigByteCode;
							if (!System.IO.File.Exists(liveFile)) {
								System.IO.File.Copy(downloadedFile, liveFile, true);
								updatedList.Add(liveFile);
							}
							else {
								if (byteCodeTemp.Length != byteCodeLive.Length) {
									System.IO.File.Copy(downloadedFile, liveFile, true);
									updatedList.Add(liveFile);
								}
							}
						}
						catch (Exception ex) {
							// The first failing copy stops the rest; files already copied stay
							// replaced and are still reported in updatedList.
							errorMessage = string.Format("Failed to replace {0} with {1}. Error:{2}", liveFile, downloadedFile, ex.ToString());
							retVal = false;
						}

						// Now make sure we reload the dlls
						m_clamEngine.LoadDLL(signaturePath);
					}
					catch (Exception ex) {
						errorMessage = string.Format("Failed to load/unload Clam engine. Error:{0}", ex.ToString());
						return false;
					}
				}
				finally {
					rwl.ReleaseWriterLock();
				}
				if (updatedList.Count > 0) {
					// This message overwrites any copy error set above (a reload error has returned),
					// and retVal stays as set, so a partial copy can return false with a success message.
					errorMessage = string.Format(string.Format("Successfully updated files:{0}", string.Join(",", updatedList.ToArray())));
				}
				else {
					// An empty list is reported as failure even when nothing else went wrong.
					errorMessage = "Failed to update. The newly downloaded files have the same size as the existing ones";
					retVal = false;
				}
			}
			catch (ApplicationException ex) {
				errorMessage = string.Format("Failed to get writer lock. Error:{0}", ex.ToString());
				retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// This method reads the version from the clam DLL
		/// </summary>
		/// <returns>Returns a version number</returns>
		public string GetEngineVersion()
		{
			string existingVersion = string.Empty;
			try {
				rwl.AcquireReaderLock(-1);
				try {
					existingVersion = m_clamEngine.Get_EngineVer();
				}
				finally {
					rwl.ReleaseReaderLock();
				}
			}
			catch (ApplicationException ex) {
				Trace.WriteLine(string.Format("Failed to get writer lock. Error:{0}", ex.ToString()));
				existingVersion = "Undefined";
			}
			return existingVersion;
		}

		/// <summary>
		/// This method reads the virus definition date from daily.cvd
		/// </summary>
		/// <returns>Returns the definition date</returns>
		public DateTime GetVirusDefinitionDate()
		{
			DateTime retVal = DateTime.MinValue;
			try {
				rwl.AcquireReaderLock(-1);
				try {
					// The date is read from the live daily.cvd header, not from the loaded engine.
					retVal = m_clamEngine.GetAntiVirusDef(Path.Combine(signaturePath, "daily.cvd"));
				}
				finally {
					rwl.ReleaseReaderLock();
				}
			}
			catch (ApplicationException ex) {
				Trace.WriteLine(string.Format("Failed to get writer lock. Error:{0}", ex.ToString()));
				retVal = DateTime.MinValue;
			}
			return retVal;
		}
	}
}
