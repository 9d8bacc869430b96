using System;
using System.IO;
using System.Runtime.InteropServices;

namespace TaldaTec.TorlaNor.Plugin.Antivirus
{
	/// <summary>
	/// Wraps the native ClamAV engine library.
	/// </summary>
	public class ClamEngine
	{
		/// <summary>
		/// Static, so every ClamEngine instance shares one native engine; the loaded library handle
		/// and delegates are per instance.
		/// </summary>
		static IntPtr engine = IntPtr.Zero;
		static uint signaturcount = 0;
		static string VirusName = string.Empty;
		/// <summary>
		/// Why the last LoadDLL failed (null after a good load); every scan throws it until a load succeeds.
		/// </summary>
		static string loadFailure = null;

		const uint CL_DB_DIRECTORY = 0x0800;
		const uint CL_DB_PHISHING = 0x0002;
		const uint CL_DB_PHISHING_URLS = 0x0008;
		/// <summary>
		/// Load options passed to cl_load: 0x0002 and 0x0008 combined give 0x000A.
		/// </summary>
		const uint CL_DB_STDOPT = (CL_DB_PHISHING | CL_DB_PHISHING_URLS);


		const uint CL_INIT_DEFAULT = 0x0;
		const int RTLD_NOW = 2;

		/// <summary>
		/// The library is loaded with the dynamic loader (dlopen/dlsym/dlclose); handles and
		/// function addresses are pointer-sized.
		/// </summary>
		[DllImport("libdl.so.2", EntryPoint = "dlopen")]
		public static extern IntPtr LoadLibrary(string lpLibFileName, int flags);

		[DllImport("libdl.so.2", EntryPoint = "dlclose")]
		public static extern int FreeLibrary(IntPtr hLibModule);

		[DllImport("libdl.so.2", EntryPoint = "dlsym", CharSet = CharSet.Ansi)]
		public static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);

		/// <summary>
		/// struct cl_scan_options of libclamav: the option bits grouped by kind.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		struct cl_scan_options
		{
			public uint general, parse, heuristic, mail, dev;
		}

		delegate int Mycl_init(uint initoptions);
		delegate int Mycl_load(string dirname, IntPtr cl_engine, ref uint signo, uint options);
		delegate IntPtr Mycl_engine_new();
		delegate int Mycl_engine_compile(IntPtr mycl_engine);
		delegate int Mycl_scanfile(string filename, ref IntPtr virname, ref UIntPtr scanned, IntPtr cl_engine, ref cl_scan_options options);
		delegate void Mycl_engine_free(IntPtr mycl_engine);
		/// <summary>
		/// The library owns the returned string; it is copied, not freed.
		/// </summary>
		delegate IntPtr Myget_version();

		IntPtr DllFuncAddress;
		IntPtr DllHmod;

		Mycl_init mycl_init;
		Mycl_engine_new mycl_engine_new;
		Mycl_load mycl_load;
		Mycl_engine_compile mycl_engine_compile;
		Mycl_scanfile mycl_scanfile;
		Mycl_engine_free mycl_engine_free;
		Myget_version myget_version;

		/// <summary>
		/// Loads DLLs and Initialises
		/// </summary>
		/// <param name="Signature_DB_Path">Path to the virus signature database</param>
		public void LoadDLL(string Signature_DB_Path)
		{
			// The system's libclamav; the signature paths resolve against the working directory.
			DllHmod = LoadLibrary("libclamav.so.12", RTLD_NOW);
			DllFuncAddress = GetProcAddress(DllHmod, "cl_init");
			mycl_init = (Mycl_init)Marshal.GetDelegateForFunctionPointer(DllFuncAddress, typeof(Mycl_init));

			DllFuncAddress = GetProcAddress(DllHmod, "cl_engine_new");
			mycl_engine_new = (Mycl_engine_new)Marshal.GetDelegateForFunctionPointer(DllFuncAddress, typeof(Mycl_engine_new));

			DllFuncAddress = GetProcAddress(DllHmod, "cl_load");
			mycl_load = (Mycl_load)Marshal.GetDelegateForFunctionPointer(DllFuncAddress, typeof(Mycl_load));

			DllFuncAddress = GetProcAddress(DllHmod, "cl_engine_compile");
			mycl_engine_compile = (Mycl_engine_compile)Marshal.GetDelegateForFunctionPointer(DllFuncAddress, typeof(Mycl_engine_compile));

			DllFuncAddress = GetProcAddress(DllHmod, "cl_scanfile");
			mycl_scanfile = (Mycl_scanfile)Marshal.GetDelegateForFunctionPointer(DllFuncAddress, typeof(Mycl_scanfile));

			DllFuncAddress = GetProcAddress(DllHmod, "cl_engine_free");
			mycl_engine_free = (Mycl_engine_free)Marshal.GetDelegateForFunctionPointer(DllFuncAddress, typeof(Mycl_engine_free));

			DllFuncAddress = GetProcAddress(DllHmod, "cl_retver");
			myget_version = (Myget_version)Marshal.GetDelegateForFunctionPointer(DllFuncAddress, typeof(Myget_version));

			// A failed init, load or compile leaves the engine unusable, so it is thrown here and kept for
			// the scans.
			loadFailure = this.Init(Signature_DB_Path) == 0 ? null : string.Format("Failed to load the signature databases in {0}", Signature_DB_Path);
			if (loadFailure != null) throw new ClamScannerExceptions(loadFailure);
		}

		/// <summary>
		/// Unloads DLLs
		/// </summary>
		public void UnloadDLL()
		{
			// The engine is freed before FreeLibrary, since cl_engine_free lives in the library
			// being released.
			if (engine != IntPtr.Zero) {
				mycl_engine_free(engine);
				engine = IntPtr.Zero;
			}
			FreeLibrary(DllHmod);
			
			DllHmod = IntPtr.Zero;
			DllFuncAddress = IntPtr.Zero;
			// Delegates are cleared so nothing calls into the freed library through a stale
			// pointer.
			mycl_init = null;
			mycl_engine_new = null;
			mycl_load = null;
			mycl_engine_compile = null;
			mycl_scanfile = null;
			mycl_engine_free = null;
			myget_version = null;
		}

		int Init(string Signature_DB_Path)
		{
			int ret = 1;
			// Each step runs only if the one before returned zero; ret keeps 1 unless compile
			// runs, in which case it is compile's result.
			if (mycl_init(CL_INIT_DEFAULT) == 0) {
				engine = mycl_engine_new();
				if (mycl_load(Signature_DB_Path, engine, ref signaturcount, CL_DB_STDOPT) == 0) {
					ret = mycl_engine_compile(engine);
				}
			}
			return ret;
		}

		const int CL_CLEAN = (0);
		const int CL_VIRUS = (1);

		const int CL_EMAXREC = (10);
		const int CL_EMAXSIZE = (11);
		const int CL_EMAXFILES = (12);

		const int CL_ERAR = (100);
		const int CL_EZIP = (101);
		const int CL_EMALFZIP = (102);
		const int CL_EGZIP = (103);
		const int CL_EBZIP = (104);
		const int CL_EOLE2 = (105);
		const int CL_EMSCOMP = (106);
		const int CL_EMSCAB = (107);

		const int CL_EACCES = (200);
		const int CL_ENULLARG = (300);

		const int CL_ETMPFILE = (-1);
		const int CL_EFSYNC = (-2);
		const int CL_EMEM = (-3);
		/// <summary>
		/// Codes 4 and 8 are positive here, unlike the other codes in this group.
		/// </summary>
		const int CL_EOPEN = (4);
		const int CL_EMALFDB = (-5);
		const int CL_EPATSHORT = (-6);
		const int CL_ETMPDIR = (-7);
		const int CL_ECVD = (8);
		const int CL_ECVDEXTR = (-9);
		const int CL_EMD5 = (-10);
		const int CL_EDSIG = (-11);
		const int CL_EIO = (-12);
		const int CL_EFORMAT = (-13);

		public unsafe bool ScanFile(String FilePath, out string VirusName)
		{
			// This is what is returned from the virus scanner
			// clean output = 0
			// false output = not 0

			try {
				if (loadFailure != null) throw new ClamScannerExceptions(loadFailure);
				UIntPtr size = UIntPtr.Zero;
				IntPtr virName = (IntPtr)0;
				// ScanArchive (CL_SCAN_PARSE_ARCHIVE) and libclamav's CL_SCAN_PARSE_MAIL (0x40), so the
				// MIME parts are decoded; any error code is turned into an exception before the name is read.
				cl_scan_options options = new cl_scan_options { parse = (uint)(ScanOptions.ScanArchive) | 0x40 };
				int returnValue = ThrowException(mycl_scanfile(FilePath, ref virName, ref size, engine, ref options));
				// virName stays zero on a clean result, which yields a null name.
				VirusName = Marshal.PtrToStringAnsi(virName);

				switch (returnValue) {
					// Only code 1 counts as infected; ThrowException lets through nothing but 0
					// and 1.
					case (CL_VIRUS):
						return true;
					default:
						return false;
				}
			}
			catch {
				throw;
			}
		}

		/// <summary>
		/// Returns the code for clean (0) or virus (1) and throws a ClamScannerExceptions subclass
		/// for every other value.
		/// </summary>
		private int ThrowException(int ResultCode)
		{
			switch (ResultCode) {
				case CL_CLEAN:
					return ResultCode;
				case CL_VIRUS:
					return ResultCode;
				case CL_EMAXREC:
					throw new RecursionLevelLimitException();
				case CL_EMAXSIZE:
					throw new SizeLimitException();
				case CL_EMAXFILES:
					throw new FilesLimitException();

				case CL_ERAR:
					throw new RarHandlerException();
				case CL_EZIP:
					throw new ZipHandlerException();
				case CL_EMALFZIP:
					throw new MalformedZipException();
				case CL_EGZIP:
					throw new GzipHandlerException();
				case CL_EBZIP:
					throw new Bzip2HandlerException();
				case CL_EOLE2:
					throw new Ole2HandlerException();
				case CL_EMSCOMP:
					throw new CompressHandlerException();
				case CL_EMSCAB:
					throw new CabHandlerException();

				case CL_EACCES:
					throw new AccessDeniedException();

				case CL_ENULLARG:
					throw new NullArgumentException();

				case CL_ETMPFILE:
					throw new TmpfileException();

				case CL_EFSYNC:
					throw new FsyncException();

				case CL_EMEM:
					throw new MemoryAllocationException();

				case CL_EOPEN:
					throw new FileOpenException();

				case CL_EMALFDB:
					throw new MalformedDatabaseException();

				case CL_EPATSHORT:
					throw new PatternTooShortException();

				case CL_ETMPDIR:
					throw new MkdirException();

				case CL_ECVD:
					throw new BrokenCvdException();

				case CL_ECVDEXTR:
					throw new CvdExtractionException();

				case CL_EMD5:
					throw new Md5VerificationException();

				case CL_EDSIG:
					throw new DigitalSignatureVerificationException();

				case CL_EIO:
					throw new GeneralIoException();

				case CL_EFORMAT:
					throw new BadFormatException();
				default:
					throw new UnknownException();
			}
		}

		public string Get_EngineVer()
		{
			return Marshal.PtrToStringAnsi(myget_version());
		}

		/// <summary>
		/// This method returns the date of the virus definitions in the given daily.cvd file
		/// </summary>
		/// <param name="path_to_daily_cvd_file">path to the daily.cvd file</param>
		/// <returns>Returns the definition date</returns>
		public DateTime GetAntiVirusDef(string path_to_daily_cvd_file)
		{
			DateTime retVal = DateTime.MinValue;
			try {
				// If the file is missing or unreadable the catch below returns DateTime.MinValue.
				StreamReader sr = new StreamReader(path_to_daily_cvd_file);
				string data;
				data = sr.ReadLine();
				sr.Close();

				// Takes 23 characters from index 11 of the first header line; a shorter line
				// throws and gives DateTime.MinValue.
				data = data.Substring(11, 23);
				string s1 = data.Substring(0, data.IndexOf("-"));
				string s2 = data.Substring(data.IndexOf("-") + 1);

				// Only the first '-' in the field becomes ':' before parsing, which is read as
				// local time and then converted to UTC.
				data = s1 + ":" + s2;
				retVal = DateTime.Parse(data).ToUniversalTime();
			}
			catch {
				return DateTime.MinValue;
			}
			return retVal;
		}
	}

	/// <summary>
	/// Bit flags combined with OR and passed as the scan options value.
	/// </summary>
	public enum ScanOptions : uint
	{
		ScanRaw = 0x0,
		ScanArchive = 0x1,
		ScanMail = 0x2,
		ScanDisableRar = 0x4,
		ScanOle2 = 0x8,
		ScanBlockEncrypted = 0x10,
		ScanHtml = 0x20,
		ScanPe = 0x40,
		ScanBlockBroken = 0x80,
		ScanMailUrl = 0x100,
		ScanBlockMax = 0x200,
		ScanPartialMessage = 0x80000
	}
}
