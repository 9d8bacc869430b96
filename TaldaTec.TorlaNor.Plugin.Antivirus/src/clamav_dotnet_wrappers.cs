/*
 * Exception types for libclamav failures. ClamEngine.ThrowException maps each error code it knows
 * to one subclass and any other code to UnknownException, while clean and virus results return
 * normally. The base type carries a caller-supplied message, which LoadDLL uses for a failed
 * signature load and ScanFile rethrows until a load succeeds. All subclasses derive from
 * ClamScannerExceptions, so catching that type, as ClamScanner's constructor does, covers the
 * whole family. None derive from ApplicationException, so ScanMessage's ApplicationException
 * handler passes them on to its caller.
 */
using System;

namespace TaldaTec.TorlaNor.Plugin.Antivirus
{
	/// <summary>
	/// The only type here that takes a message; each subclass passes a fixed text for its code.
	/// </summary>
	public class ClamScannerExceptions : Exception
	{
		public ClamScannerExceptions(string msg)
			: base(msg)
		{
		}
	}

	/// <summary>
	/// Thrown for CL_EMAXREC. This type and the next two cover the limit codes, which reach
	/// ThrowException only from ScanFile.
	/// </summary>
	public class RecursionLevelLimitException : ClamScannerExceptions
	{
		public RecursionLevelLimitException()
			: base("Recursion Level Limit Exceeded")
		{
		}
	}

	public class SizeLimitException : ClamScannerExceptions
	{
		public SizeLimitException()
			: base("Size Limit Exceeded")
		{
		}
	}

	public class FilesLimitException : ClamScannerExceptions
	{
		public FilesLimitException()
			: base("Files Limit Exceeded")
		{
		}
	}

	/// <summary>
	/// The handler types from RarHandlerException through CabHandlerException match CL_ERAR through
	/// CL_EMSCAB one to one.
	/// </summary>
	public class RarHandlerException : ClamScannerExceptions
	{
		public RarHandlerException()
			: base("RAR Handler Error")
		{
		}
	}

	public class ZipHandlerException : ClamScannerExceptions
	{
		public ZipHandlerException()
			: base("ZIP Handler Error")
		{
		}
	}

	public class MalformedZipException : ClamScannerExceptions
	{
		public MalformedZipException()
			: base("Malformed ZIP")
		{
		}
	}

	public class GzipHandlerException : ClamScannerExceptions
	{
		public GzipHandlerException()
			: base("GZIP Handler Error")
		{
		}
	}

	public class Bzip2HandlerException : ClamScannerExceptions
	{
		public Bzip2HandlerException()
			: base("BZIP2 Handler Error")
		{
		}
	}

	public class Ole2HandlerException : ClamScannerExceptions
	{
		public Ole2HandlerException()
			: base("OLE2 Handler Error")
		{
		}
	}

	public class CompressHandlerException : ClamScannerExceptions
	{
		public CompressHandlerException()
			: base("COMPRESS.EXE Handler Error")
		{
		}
	}

	public class CabHandlerException : ClamScannerExceptions
	{
		public CabHandlerException()
			: base("CAB Handler Error")
		{
		}
	}

	public class AccessDeniedException : ClamScannerExceptions
	{
		public AccessDeniedException()
			: base("Access Denied")
		{
		}
	}

	public class NullArgumentException : ClamScannerExceptions
	{
		public NullArgumentException()
			: base("Null Argument Error")
		{
		}
	}
	public class TmpfileException : ClamScannerExceptions
	{
		public TmpfileException()
			: base("tmpfile() Failed")
		{
		}
	}

	public class FsyncException : ClamScannerExceptions
	{
		public FsyncException()
			: base("fsync() Failed")
		{
		}
	}
	public class MemoryAllocationException : ClamScannerExceptions
	{
		public MemoryAllocationException()
			: base("Memory Allocation Error")
		{
		}
	}
	public class FileOpenException : ClamScannerExceptions
	{
		public FileOpenException()
			: base("File Open Error")
		{
		}
	}
	/// <summary>
	/// The database types, down to DigitalSignatureVerificationException, can only be raised from
	/// ScanFile. Init tests the load result only for being nonzero and never passes it through
	/// ThrowException.
	/// </summary>
	public class MalformedDatabaseException : ClamScannerExceptions
	{
		public MalformedDatabaseException() : base("Malformed Database ") { }
	}
	public class PatternTooShortException : ClamScannerExceptions
	{
		public PatternTooShortException() : base("Pattern Too Short") { }
	}


	public class MkdirException : ClamScannerExceptions
	{
		public MkdirException() : base("mkdir() Failed") { }
	}

	public class BrokenCvdException : ClamScannerExceptions
	{
		public BrokenCvdException() : base("Not A CVD File (Or Broken)") { }
	}

	public class CvdExtractionException : ClamScannerExceptions
	{
		public CvdExtractionException() : base("CVD Extraction Failure") { }

	}

	public class Md5VerificationException : ClamScannerExceptions
	{
		public Md5VerificationException() : base("MD5 Verification Error") { }

	}


	public class DigitalSignatureVerificationException : ClamScannerExceptions
	{
		public DigitalSignatureVerificationException() : base("Digital Signature Verification Error") { }

	}

	public class GeneralIoException : ClamScannerExceptions
	{
		public GeneralIoException() : base("General I/O Error") { }

	}
	public class BadFormatException : ClamScannerExceptions
	{
		public BadFormatException() : base("Bad Format Or Broken File") { }

	}

	/// <summary>
	/// Thrown for any result code that ThrowException has no case for, so no unexpected code is
	/// read as a clean or infected result.
	/// </summary>
	public class UnknownException : ClamScannerExceptions
	{
		public UnknownException() : base("Unknown Error") { }

	}
}
