using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net.Mail;
using System.Text.RegularExpressions;
using StorageEngineApi;

namespace TaldaTec.TorlaNor.Config
{
	/// <summary>
	/// A mail folder kept by the storage engine as a mail directory. Every operation goes to the
	/// engine through its mail commands; the engine answers with message records
	/// "uid,flags,path", where path is the stored MIME file that POP3, IMAP and the web read
	/// directly. Flag letters: priority h/n/l first, then # recent, u unread, f flagged,
	/// r replied, w forwarded, d draft, x deleted.
	/// </summary>
	[Serializable]
	public class TorlaNorFolderMailDir : TorlaNorFolderMailBase
	{
		private StorageEngineApi.Api m_StorageEngine = TorlaNorFoldersManager.Instance.StorageEngine;

		public TorlaNorFolderMailDir(string folderName, bool isPermanent, List<ITorlaNorFolder> subfolders) :
			base(folderName, isPermanent, subfolders)
		{
		}

		public TorlaNorFolderMailDir(string folderName) :
			this(folderName, false, null)
		{
		}

		/// <summary>
		/// account@domain of the owner; a folder without an owner cannot reach the engine.
		/// </summary>
		private string Account
		{
			get
			{
				TorlaNorUser user = Owner as TorlaNorUser;
				if (user == null)
				{
					throw new NullReferenceException("Owner is null");
				}
				return user.AccountName + "@" + user.Domain.DomainName;
			}
		}

		/// <summary>
		/// Folder names carry '/' between levels; the engine takes '\'.
		/// </summary>
		private string EngineName
		{
			get { return Name.Replace('/', '\\'); }
		}

		private static string TempDir
		{
			get { return TorlaNorFoldersManager.m_tempdir; }
		}

		private static string WriteTempFile(IEnumerable<string> lines)
		{
			string file = Guid.NewGuid().ToString("N") + ".temp";
			File.WriteAllLines(TempDir + file, new List<string>(lines).ToArray());
			return file;
		}

		private static void SafeDelete(string file)
		{
			try
			{
				File.Delete(TempDir + file);
			}
			catch (IOException) { }
			catch (UnauthorizedAccessException) { }
			catch (ArgumentException) { }
		}

		/// <summary>
		/// Calls a command whose parameters after the account are temp files, deleting them after.
		/// </summary>
		private string CallWithFiles(string command, params List<string>[] files)
		{
			List<string> names = new List<string>();
			names.Add(Account);
			foreach (List<string> lines in files)
			{
				names.Add(WriteTempFile(lines));
			}
			try
			{
				return m_StorageEngine.Call(command, names.ToArray());
			}
			finally
			{
				for (int i = 1; i < names.Count; i++)
				{
					SafeDelete(names[i]);
				}
			}
		}

		/// <summary>
		/// Builds a summary item from a "uid,flags,path" record; the MIME file is parsed only when
		/// a field of it is read.
		/// </summary>
		private static TorlaNorMailBase ItemFromRecord(string record, bool load)
		{
			if (string.IsNullOrEmpty(record) || record == "None")
			{
				return null;
			}
			string[] fields = record.Split(new char[] { ',' }, 3);
			if (fields.Length < 3)
			{
				return null;
			}
			TorlaNorMailMessage mail = load ? new TorlaNorMailMessage(fields[2]) : new TorlaNorMailMessageLight(fields[2]);
			string flags = fields[1];
			mail.UID = fields[0];
			mail.Recent = flags.IndexOf('#') >= 0;
			mail.Unread = flags.IndexOf('u') >= 0;
			mail.Flagged = flags.IndexOf('f') >= 0;
			mail.Replied = flags.IndexOf('r') >= 0;
			mail.Forwarded = flags.IndexOf('w') >= 0;
			mail.Draft = flags.IndexOf('d') >= 0;
			mail.Deleted = flags.IndexOf('x') >= 0;
			if (load || !flags.StartsWith("n"))
			{
				mail.Priority = flags.StartsWith("h") ? MailPriority.High : flags.StartsWith("l") ? MailPriority.Low : MailPriority.Normal;
			}
			return mail;
		}

		/// <summary>
		/// Reads the records of a list reply; "empty.file" or "" means none.
		/// </summary>
		private List<string> GetRecords(int pageNo, int itemsPerPage)
		{
			string reply = CallWithFiles("getmaillist", new List<string>(new string[] {
				EngineName, pageNo.ToString(), itemsPerPage.ToString(), SortBy, SortDirection.ToString() }));
			List<string> records = new List<string>();
			if (reply == "empty.file" || string.IsNullOrEmpty(reply))
			{
				return records;
			}
			foreach (string line in File.ReadAllLines(TempDir + reply))
			{
				if (line.Length > 0)
				{
					records.Add(line);
				}
			}
			SafeDelete(reply);
			return records;
		}

		private int ParseCount(string command)
		{
			try
			{
				return int.Parse(m_StorageEngine.Call(command, new string[] { Account, EngineName }));
			}
			catch (FormatException) { }
			catch (OverflowException) { }
			return 0;
		}

		/// <summary>
		/// The engine answers one token per item done, so a short answer means some item failed.
		/// </summary>
		private static List<string> Tokens(string reply)
		{
			return new List<string>(Regex.Split(reply == null ? "" : reply.Trim(), @"\s+"))
				.FindAll(delegate(string s) { return s.Length > 0; });
		}

		public override string AddItem(ITorlaNorFolderItem item)
		{
			if (item == null)
			{
				throw new NullReferenceException("Null item");
			}
			TorlaNorMailBase mail = item as TorlaNorMailBase;
			if (mail == null)
			{
				throw new ArgumentException("Item added is not of type TorlaNorMailBase");
			}
			string account = Account;
			string file = Guid.NewGuid().ToString("N") + ".eml";
			if (!mail.SaveToMIMEFile(TempDir + file))
			{
				return "";
			}
			try
			{
				string uid = m_StorageEngine.Call("add", new string[] { account, EngineName, file });
				if (!string.IsNullOrEmpty(uid))
				{
					mail.UID = uid;
				}
				return uid ?? "";
			}
			finally
			{
				SafeDelete(file);
			}
		}

		public override List<string> AddItem(List<ITorlaNorFolderItem> items)
		{
			if (items == null)
			{
				throw new NullReferenceException("Null item");
			}
			List<string> uids = new List<string>();
			foreach (ITorlaNorFolderItem item in items)
			{
				string uid = AddItem(item);
				if (!string.IsNullOrEmpty(uid))
				{
					uids.Add(uid);
				}
			}
			return uids;
		}

		public override bool ChangeAttribute(List<string> UIDs, NameValueCollection newValues)
		{
			List<string> folderAndUIDs = new List<string>();
			folderAndUIDs.Add(EngineName);
			folderAndUIDs.AddRange(UIDs);
			List<string> attributes = new List<string>();
			foreach (string key in newValues.Keys)
			{
				attributes.Add(key + ", " + newValues[key]);
			}
			return CallWithFiles("setmailattr", folderAndUIDs, attributes) == "Success";
		}

		public override bool Clear()
		{
			return m_StorageEngine.Call("clearmail", new string[] { Account, EngineName }) == "Success";
		}

		public override bool CopyItem(string UID, ITorlaNorFolder destination)
		{
			return CopyItem(new List<string>(new string[] { UID }), destination);
		}

		public override bool CopyItem(List<string> UIDs, ITorlaNorFolder destination)
		{
			return CopyMoveHelper(UIDs, destination, "copymail");
		}

		public override bool MoveItem(string UID, ITorlaNorFolder destination)
		{
			return MoveItem(new List<string>(new string[] { UID }), destination);
		}

		public override bool MoveItem(List<string> UIDS, ITorlaNorFolder destination)
		{
			return CopyMoveHelper(UIDS, destination, "movemail");
		}

		private bool CopyMoveHelper(List<string> UIDs, ITorlaNorFolder destination, string command)
		{
			TorlaNorUser destUser = destination.Owner as TorlaNorUser;
			if (destUser == null)
			{
				throw new NullReferenceException("Destination folder owner is null");
			}
			string reply = CallWithFiles(command,
				new List<string>(new string[] { EngineName, destUser.AccountName + "@" + destUser.Domain.DomainName, destination.Name.Replace('/', '\\') }),
				UIDs);
			return UIDs.Count > 0 && Tokens(reply).Count == UIDs.Count;
		}

		public override bool DeleteItem(string UID)
		{
			return DeleteItem(new List<string>(new string[] { UID }));
		}

		public override bool DeleteItem(List<string> UIDs)
		{
			string account = Account;
			string file = WriteTempFile(UIDs);
			try
			{
				string reply = m_StorageEngine.Call("deletemail", new string[] { account, EngineName, file });
				return UIDs.Count > 0 && Tokens(reply).Count == UIDs.Count;
			}
			finally
			{
				SafeDelete(file);
			}
		}

		public override ITorlaNorFolderItem GetItem(string UID)
		{
			return ItemFromRecord(m_StorageEngine.Call("getmail", new string[] { Account, EngineName, UID }), true);
		}

		public override string GetFileName(string UID)
		{
			string record = m_StorageEngine.Call("getmail", new string[] { Account, EngineName, UID });
			if (string.IsNullOrEmpty(record) || record == "None")
			{
				return null;
			}
			string[] fields = record.Split(new char[] { ',' }, 3);
			return fields.Length < 3 ? null : fields[2];
		}

		/// <summary>
		/// Pages count from 0, in the folder's SortBy order and SortDirection.
		/// </summary>
		public override List<ITorlaNorFolderItem> GetItemSummary(int pageNo, int itemsPerPage)
		{
			List<ITorlaNorFolderItem> items = new List<ITorlaNorFolderItem>();
			foreach (string record in GetRecords(pageNo, itemsPerPage))
			{
				TorlaNorMailBase mail = ItemFromRecord(record, false);
				if (mail != null)
				{
					items.Add(mail);
				}
			}
			return items;
		}

		/// <summary>
		/// UID to MIME file path for the same page as GetItemSummary.
		/// </summary>
		public override NameValueCollection GetFileNames(int pageNo, int itemsPerPage)
		{
			NameValueCollection files = new NameValueCollection();
			foreach (string record in GetRecords(pageNo, itemsPerPage))
			{
				string[] fields = record.Split(new char[] { ',' }, 3);
				if (fields.Length == 3)
				{
					files.Add(fields[0], fields[2]);
				}
			}
			return files;
		}

		public override ITorlaNorFolderItem GetNextItem(string UID)
		{
			return ItemFromRecord(CallWithFiles("getnextmail", new List<string>(new string[] { EngineName, UID, SortBy, SortDirection.ToString() })), false);
		}

		public override ITorlaNorFolderItem GetPreviousItem(string UID)
		{
			return ItemFromRecord(CallWithFiles("getpreviousmail", new List<string>(new string[] { EngineName, UID, SortBy, SortDirection.ToString() })), false);
		}

		/// <summary>
		/// Rounds up; a page size below 1 gives -1.
		/// </summary>
		public override int GetNoOfPages(int itemsPerPage)
		{
			if (itemsPerPage < 1)
			{
				return -1;
			}
			int count = ItemsCount;
			return count / itemsPerPage + (count % itemsPerPage == 0 ? 0 : 1);
		}

		public override string GetNextItemUID()
		{
			return m_StorageEngine.Call("getnextuid", new string[] { Account, EngineName });
		}

		public override int ItemsCount
		{
			get { return ParseCount("countmail"); }
		}

		public override int ItemsUnread
		{
			get { return ParseCount("countunreadmail"); }
		}

		public override ulong SizeInBytes
		{
			get
			{
				try
				{
					return ulong.Parse(m_StorageEngine.Call("getmailsizeinbytes", new string[] { Account, EngineName }));
				}
				catch (FormatException) { }
				catch (OverflowException) { }
				return 0;
			}
		}

		/// <summary>
		/// The summary lines ("uid||from||to||subject||...", as WebMail_MailField reads them) of the
		/// messages that match every "Field,value" line of the query (From, To, Subject, Body contain
		/// the value; DateNewer, DateOlder bound the day received).
		/// </summary>
		public override List<string> FindItem(string substring)
		{
			string reply = m_StorageEngine.Call("mailsearch", new string[] { Account, EngineName, substring });
			return new List<string>(reply.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
		}
	}
}
