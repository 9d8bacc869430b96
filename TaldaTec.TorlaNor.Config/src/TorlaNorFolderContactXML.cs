/*
 * Stores, reads, changes and removes contacts in one folder through storage-engine commands. Data
 * moves as line-based "label, value" text files in a shared temp directory, and the engine gets
 * only the bare file names. On write, _add_item_to_list flattens a contact with the Construct*Keys
 * methods. A distribution list is folded into a contact that carries a marker email and has its
 * member UIDs in Notes. On read, ConstructContactObject and ConstructContactBaseObject parse the
 * files back, with "~NULL" standing for null and "#" joining multi-valued fields. Every command
 * names the owner as AccountName@DomainName, so Owner must be a TorlaNorUser or the call throws.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Specialized;
using StorageEngineApi;

namespace TaldaTec.TorlaNor.Config
{
	/// <summary>
	/// Contact folder that runs every operation through the storage engine's contact commands and
	/// keeps no contact data in its own fields beyond the folder name and engine handle.
	/// </summary>
	[Serializable]
	public class TorlaNorFolderContactXML : TorlaNorFolderContactBase
	{
		/// <summary>
		/// The storage engine has no distribution-list type, so a list is saved as a contact whose
		/// primary email is this marker. GetItem and ConstructContactBaseObject test for it to
		/// rebuild a TorlaNorDistList.
		/// </summary>
		public const string DISTRIBUTION_LIST_MARKER = "-distrib-@list";
		/// <summary>
		/// Label that marks the group-membership line in contact files; ChangeAttribute also uses
		/// it as the attribute key.
		/// </summary>
		public const string MemberOfKeyword = "memberof";

		#region Constructors/destructors

		public TorlaNorFolderContactXML(string folderName, bool isPermanent, List<ITorlaNorFolder> subfolders) :
			base(folderName, isPermanent, subfolders)
		{
		}

		/// <summary>
		/// Builds a non-permanent folder and passes null for the subfolder list.
		/// </summary>
		public TorlaNorFolderContactXML(string folderName) :
			this(folderName, false, null)
		{
		}

		#endregion //Constructors/destructors

		#region Utility functions

		/// <summary>
		/// Backing field for Name, which is sent as the folder argument to every engine command.
		/// </summary>
		private string m_name;
		/// <summary>
		/// Characters rejected in a contact's full name and in names changed through
		/// ChangeAttribute. A comma would also break the "n, last, first" line, which the reader
		/// splits on commas.
		/// </summary>
		private readonly char[] m_invalid_contact_char = { '<', '>', ',', ':' };
		/// <summary>
		/// Distribution-list names reject the contact characters plus parentheses.
		/// </summary>
		private readonly char[] m_invalid_distlist_char = { '<', '>', ',', ':', '(', ')' };
		#endregion //Utility functions

		/// <summary>
		/// Joins multi-valued fields (extra emails, categories, groups) on one line. The reader
		/// splits on it and trims the whitespace around it, so it must not appear inside a single
		/// value.
		/// </summary>
		private static string m_separator = "#";
		/// <summary>
		/// Written for a null field and turned back into null on read. An empty string is written
		/// as an empty value instead, so the two stay distinct.
		/// </summary>
		private static string m_nullvalue = "~NULL";
		/// <summary>
		/// A field initializer, so the engine handle is fetched from the manager singleton when
		/// each folder object is built.
		/// </summary>
		private StorageEngineApi.Api m_StorageEngine = TorlaNorFoldersManager.Instance.StorageEngine;
		/// <summary>
		/// The engine is given bare file names, and this class prepends this directory whenever it
		/// writes, reads or deletes those files itself.
		/// </summary>
		private static string m_tempdir { get { return TorlaNorFoldersManager.m_tempdir; } }

		/// <summary>
		/// Writes each key line to a new file named with a 32-hex-digit GUID plus ".contact" and
		/// returns the bare name. The caller must delete the file after the engine call.
		/// </summary>
		private string _list_to_contact_file(List<string> contactKeys)
		{
			string outfile = Guid.NewGuid().ToString("N") + ".contact";
			using (StreamWriter cw = new StreamWriter(m_tempdir + outfile))
			{
				foreach (string s in contactKeys)
				{
					cw.WriteLine(s);
				}
			}

			return outfile;
		}

		/// <summary>
		/// Reads an engine response file from the temp directory and returns one entry per
		/// non-blank line. It leaves the file in place.
		/// </summary>
		private List<string> _reponse_to_list(string Response)
		{
			List<string> list = new List<string>();

			using (StreamReader sr = new StreamReader(m_tempdir + Response))
			{
				while (!sr.EndOfStream)
				{
					string line = sr.ReadLine();

					if (!String.IsNullOrEmpty(line))
					{
						list.Add(line);
					}
				}
			}

			return list;
		}


		/// <summary>
		/// Turns one contact into key lines in a fixed section order. A distribution list is first
		/// changed in place: each member UID is appended to Notes with a comma, and the emails are
		/// replaced by the marker. For example, members A and B with null Notes give Notes "A,B,",
		/// because concatenation with null yields the text alone. The caller's object is therefore
		/// changed.
		/// </summary>
		private void _add_item_to_list(List<string> contactKeys,
									  TorlaNorContact realItem)
		{
			if (realItem is TorlaNorDistList)
			{
				TorlaNorDistList distList = realItem as TorlaNorDistList;
				foreach (TorlaNorContactBase mcb in distList.Members)
				{
					realItem.PersonalInfo.Notes += mcb.UID;
					realItem.PersonalInfo.Notes += ",";
				}

				realItem.PersonalInfo.Emails.Clear();
				realItem.PersonalInfo.Emails.Add(DISTRIBUTION_LIST_MARKER);
			}

			//============ PERSONAL INFO ==============//
			ConstructPersonalInfoKeys(contactKeys, realItem.PersonalInfo);
			//============ BUSINESS INFO ==============//
			ConstructBusinessInfoKeys(contactKeys, realItem.BusinessInfo);
			//============ HOME INFO ==============//
			ConstructHomeInfoKeys(contactKeys, realItem.HomeInfo);
			//============ CATEGORIES ==============//
			ConstructCategoriesKeys(contactKeys, realItem.Categories);
			//============ MEMBEROF ==============//
			ConstructMemberOfKeys(contactKeys, realItem.MemberOf);
		}



		#region Overriden TorlaNorFolderContactBase methods
		/// <summary>
		/// Adds one contact and returns the engine's reply, or "" when the temp folder is missing
		/// or the reply is empty. A null item, a non-contact item or a name rejected by
		/// ValidateContact throws before any file is written.
		/// </summary>
		public override string AddItem(ITorlaNorFolderItem item)
		{
			if (item == null)
			{
				throw new NullReferenceException("Null item");
			}

			TorlaNorContact contact = item as TorlaNorContact;

			if (contact == null)
			{
				throw new ArgumentException("Item added is not of type TorlaNorContactBase");
			}

			ValidateContact(contact);

			if (!CreateTempFolder())
			{
				return "";
			}

			TorlaNorUser user = Owner as TorlaNorUser;
			
			if (user == null)
			{
				throw new NullReferenceException("Owner is null");
			}
			
			List<string> contactKeys = new List<string>();
			// Builds the key lines and writes them to a temp file whose name is passed to
			// "addcontact" with the owner address and folder name.
			_add_item_to_list(contactKeys, contact);
			string contactfile = _list_to_contact_file(contactKeys);

			string response = m_StorageEngine.Call("addcontact", new string[] {
					user.AccountName + "@" + user.Domain.DomainName, this.Name, 
					contactfile});

			// Removes the request file whatever the reply was; SafeDelete swallows delete errors.
			SafeDelete(m_tempdir + contactfile);

			if (string.IsNullOrEmpty(response))
			{
				return "";
			}

			return response;

		}

		/// <summary>
		/// Adds many contacts in one engine call, writing all their key lines back to back into a
		/// single file. Null entries and non-contacts are skipped. Validation errors are swallowed
		/// here, so a contact that fails ValidateContact is still written.
		/// </summary>
		public override List<string> AddItem(List<ITorlaNorFolderItem> items)
		{
			List<string> ret = new List<string>();
			if (items == null)
			{
				throw new NullReferenceException("Null item");
			}

			if (!CreateTempFolder())
			{
				return ret;
			}

			TorlaNorUser user = Owner as TorlaNorUser;
			if (user == null)
			{
				throw new NullReferenceException("Owner is null");
			}

			
			List<string> contactKeys = new List<string>();
			foreach (ITorlaNorFolderItem tmp in items)
			{
				if (tmp != null)
				{
					TorlaNorContact contact = tmp as TorlaNorContact;
					if (contact != null)
					{
						try
						{
							ValidateContact(contact);
						}
						catch
						{
						}
						_add_item_to_list(contactKeys, contact);
					}
				}
			}

			string contactfile = _list_to_contact_file(contactKeys);
			
			string response = m_StorageEngine.Call("addcontact", new string[] {
					user.AccountName + "@" + user.Domain.DomainName, this.Name, 
					contactfile});

			SafeDelete(m_tempdir + contactfile);

			if (string.IsNullOrEmpty(response))
			{
				return ret;
			}

			// A numeric reply is returned as the only element, for example "42" gives ["42"]. Any
			// other reply is treated as the name of a response file that lists one result per
			// line.
			try
			{
				Convert.ToInt32(response);
				ret.Add(response);
				return ret;
			}
			catch (System.FormatException)
			{}

			return _reponse_to_list(response);
		}

		/// <summary>
		/// Applies the same attribute changes to each UID with one "setcontactattr" call per UID. A
		/// failed write or any reply other than "Success" sets error and moves on, so later UIDs
		/// are still tried. For UIDs [a, b] where only b's reply is "Failed", a is changed and the
		/// method returns false. An empty UID list returns true without any call.
		/// </summary>
		public override bool ChangeAttribute(List<string> UIDs,
											NameValueCollection newValues)
		{
			Exception ex = null;
			if (!CreateTempFolder())
			{
				return false;
			}

			TorlaNorUser user = Owner as TorlaNorUser;
			if (user == null)
			{
				throw new NullReferenceException("Owner is null");
			}
			
			bool error = false;
			string response = null;
			// The two file names are chosen once and both files are rewritten on every iteration.
			// The ".id" file holds the folder name and then the UID.
			string attrfile = Guid.NewGuid().ToString("N") + ".attr";
			string attrfile_name = Guid.NewGuid().ToString("N") + ".id";
			foreach (string UID in UIDs)
			{
				try
				{
					if (!WriteAttrFileHelper(m_tempdir + attrfile, newValues))
					{
						error = true;
						continue;
					}
				}
				catch (Exception new_ex)
				{
					// Keeps the exception (for example an ArgumentException from name validation)
					// and continues. It is rethrown only after both temp files are deleted.
					ex = new_ex;                                        
					continue;			
				}

				if (!WriteToFile(new string[] { this.Name, 
												UID }, 
												m_tempdir + attrfile_name))
				{
					error = true;
					continue;
				}
				
				response = m_StorageEngine.Call("setcontactattr", new string[] { 
					user.AccountName + "@" + user.Domain.DomainName, attrfile_name, 
					attrfile });

				// Only the exact reply "Success" counts as done for this UID.
				if (response != "Success")
				{
					error = true;
					continue;
				}
			}

			SafeDelete(m_tempdir + attrfile);
			SafeDelete(m_tempdir + attrfile_name);

			if (ex != null)
			{
				throw ex;
			}

			if (error)
			{
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Empties the folder with "clearcontact". It returns true only for the exact reply
		/// "Success".
		/// </summary>
		public override bool Clear()
		{
			if (!CreateTempFolder())
			{
				return false;
			}

			TorlaNorUser user = Owner as TorlaNorUser;
			if (user == null)
			{
				throw new NullReferenceException("Owner is null");
			}

			string response = m_StorageEngine.Call("clearcontact", new string[] { 
				user.AccountName + "@" + user.Domain.DomainName, this.Name });
			
			if (response == "Success")
			{
				return true;
			}

			return false;
		}

		public override bool CopyItem(string UID, ITorlaNorFolder destination)
		{
			List<string> UIDs = new List<string>();
			UIDs.Add(UID);
			return CopyItem(UIDs, destination);
		}

		/// <summary>
		/// Operation code 1 selects the copy command in CopyMoveHelper.
		/// </summary>
		public override bool CopyItem(List<string> UIDs, ITorlaNorFolder destination)
		{
			return CopyMoveHelper(UIDs, destination, 1);
		}

		/// <summary>
		/// Writes the UIDs one per line and calls "deletecontact". Success needs one
		/// whitespace-separated token per UID and a non-empty first token. For [a, b], the reply "1
		/// 1" gives true and "1" gives false. A reply with leading whitespace, such as " 1", splits
		/// to ["", "1"] and fails the first-token test. An empty UID list never matches, because
		/// Split always yields at least one token.
		/// </summary>
		public override bool DeleteItem(List<string> UIDs)
		{
			//Make call to dll for deleting a list of items.
			if (!CreateTempFolder())
			{
				return false;
			}

			TorlaNorUser user = Owner as TorlaNorUser;
			if (user == null)
			{
				throw new NullReferenceException("Owner is null");
			}

			string delcontfile =
				Guid.NewGuid().ToString("N") + ".deletecontact";
			// A failed write returns false before any engine call.
			if (!WriteToFile(UIDs.ToArray(), m_tempdir + delcontfile))
			{
				return false;
			}

			string response = m_StorageEngine.Call("deletecontact", new string[] { 
				user.AccountName + "@" + user.Domain.DomainName, this.Name, delcontfile });

			SafeDelete(m_tempdir + delcontfile);
			if (String.IsNullOrEmpty(response))
			{
				return false;
			}

			string[] outputs = Regex.Split(response, @"\s+", RegexOptions.Compiled);

			if (outputs.Length != UIDs.Count)
			{
				return false;
			}

			if (String.IsNullOrEmpty(outputs[0]))
			{
				return false;
			}

			return true;
		}

		public override bool DeleteItem(string UID)
		{
			List<string> UIDs = new List<string>();
			UIDs.Add(UID);
			return DeleteItem(UIDs);
		}

		/// <summary>
		/// Fetches one contact with "getcontact". A reply of "None" or an empty reply means not
		/// found and returns null. Otherwise the reply is a file name; it is parsed with
		/// ConstructContactObject and then deleted. The UID argument overwrites any "uid" line read
		/// from the file.
		/// </summary>
		private TorlaNorContactBase _GetAndConstructContactItem(string UserName, 
															  string ContactFolder, 
															  string UID)
		{
			string response = m_StorageEngine.Call("getcontact", new string[] { 
				UserName, ContactFolder, UID });
			if (response == "None" || string.IsNullOrEmpty(response))
			{
				return null;
			}

			TorlaNorContactBase ret = null;
			using (StreamReader contactReader = new StreamReader(m_tempdir + response))
			{
				ret = ConstructContactObject(contactReader);
			}

			SafeDelete(m_tempdir + response);
			ret.UID = UID;
			return ret;
		}

		/// <summary>
		/// Returns null when the temp folder cannot be made or the contact is not found.
		/// </summary>
		public override ITorlaNorFolderItem GetItem(string UID)
		{
			if (!CreateTempFolder())
			{
				return null;
			}

			//Make a call to get the item.
			TorlaNorUser user = Owner as TorlaNorUser;
			if (user == null)
			{
				throw new NullReferenceException("Owner is null");
			}

			TorlaNorContactBase realItem = null;
			realItem = _GetAndConstructContactItem(
				user.AccountName + "@" + user.Domain.DomainName,
				this.Name, UID);

			if (realItem == null)
			{
				return null;
			}

			// A stored contact whose emails contain the marker is returned as a TorlaNorDistList
			// instead.
			if (realItem.PersonalInfo.Emails.Contains(DISTRIBUTION_LIST_MARKER))
			{
				return ConstructDistributionListObject(user, realItem);
			}

			return realItem;
		}

		/// <summary>
		/// Rebuilds a distribution list from its stored contact form. As in
		/// ConstructContactBaseObject, the list name comes from the last-name field. Notes are
		/// split on commas, and each non-empty UID is fetched from this same folder with its own
		/// engine call. For "A,B," the trailing empty piece is skipped and A and B are fetched.
		/// Members that are missing or throw are skipped, so a list may load with only some
		/// members.
		/// </summary>
		private ITorlaNorFolderItem ConstructDistributionListObject(TorlaNorUser user, 
																  TorlaNorContactBase item)
		{
			TorlaNorDistList distList = new TorlaNorDistList();
			distList.UID = item.UID;
			distList.Name = item.PersonalInfo.Name.NameLast;
			distList.PersonalInfo.Emails.Clear();
			distList.PersonalInfo.Emails.Add(DISTRIBUTION_LIST_MARKER);

			if (String.IsNullOrEmpty(item.PersonalInfo.Notes))
			{
				return distList;
			}

			string[] uids = item.PersonalInfo.Notes.Split(',');
			for (int cnt = 0; cnt < uids.Length; cnt++)
			{
				try
				{
					if (uids[cnt] == "")
					{
						continue;
					}

					//Make a call to get the item.
					TorlaNorContactBase item1 = null;
					item1 = _GetAndConstructContactItem(
						user.AccountName + "@" + user.Domain.DomainName,
						this.Name, uids[cnt]);

					if (item1 == null)
					{
						continue;
					}

					distList.AddMember(item1);
				}
				catch
				{
				}
			}

			return distList;
		}

		/// <summary>
		/// Returns one page of contacts. A four-line request file (folder, page number, page size,
		/// SortBy) is sent to "getcontactlist", and the reply names a result file, or is
		/// "empty.file" when there is nothing. Parsing goes through ConstructContactBaseObject, so
		/// distribution lists come back with UID and name but no members.
		/// </summary>
		public override List<ITorlaNorFolderItem> GetItemSummary(int pageNo, int itemsPerPage)
		{
			if (!CreateTempFolder())
			{
				return new List<ITorlaNorFolderItem>();
			}

			//Make a call to the dll to get the contactitem list
			TorlaNorUser user = Owner as TorlaNorUser;
			if (user == null)
			{
				throw new NullReferenceException("Owner is null");
			}

			string contactfile = Guid.NewGuid().ToString("N") + ".contactlist";
			string[] sentStrings = new string[] 
			{ 
		   		this.Name,
				pageNo.ToString(), 
				itemsPerPage.ToString(), 
				this.SortBy 
		   };

			if (!WriteToFile(sentStrings, m_tempdir + contactfile))
			{
			   return new List<ITorlaNorFolderItem>();
			}

			string retfilename = m_StorageEngine.Call("getcontactlist",
													  new string[] { 
				user.AccountName + "@" + user.Domain.DomainName, contactfile });
			SafeDelete(m_tempdir + contactfile);

			if (retfilename == "empty.file" || string.IsNullOrEmpty(retfilename))
			{
				return new List<ITorlaNorFolderItem>();
			}

			List<ITorlaNorFolderItem> contactList = new List<ITorlaNorFolderItem>();
			ConstructContactObjects(contactList,
									m_tempdir + retfilename);
			SafeDelete(m_tempdir + retfilename);

			return contactList;
		}

		public override ITorlaNorFolderItem GetNextItem(string UID)
		{
			throw new Exception("The method or operation is not implemented.");

		}

		/// <summary>
		/// Ceiling division of ItemsCount by page size, which costs one engine call. 25 items at 10
		/// per page gives 2 remainder 5, so 3 pages; 20 items gives 2; 0 items gives 0. A page size
		/// below 1 returns -1.
		/// </summary>
		public override int GetNoOfPages(int itemsPerPage)
		{
			if (itemsPerPage < 1)
			{
				return -1;
			}

			int numOfItems = ItemsCount;
			int num = numOfItems / itemsPerPage;
			int remainder = numOfItems % itemsPerPage;

			if (remainder == 0)
			{
				return num;
			}

			return num + 1;

		}

		public override ITorlaNorFolderItem GetPreviousItem(string UID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Asks "countcontact" for the number of items. A reply that cannot be parsed as an int, or
		/// a missing temp folder, gives 0, so 0 also stands for failure.
		/// </summary>
		public override int ItemsCount
		{
			get
			{
				if (!CreateTempFolder())
				{
					return 0;
				}

				TorlaNorUser user = Owner as TorlaNorUser;
				if (user == null)
				{
					throw new NullReferenceException("Owner is null");
				}

				string count = m_StorageEngine.Call("countcontact", new string[] { 
					user.AccountName + "@" + user.Domain.DomainName, this.Name });

				try
				{
					return int.Parse(count);
				}
				catch (System.OverflowException)
				{
				}
				catch (System.FormatException)
				{
				}
				catch (System.ArgumentNullException)
				{
				}
				catch (System.ArgumentException)
				{
				}
				catch (StorageEngineApi.StorageEngineException)
				{
				}

				return 0;
			}
		}

		public override int ItemsUnread
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		/// <summary>
		/// Operation code 0 selects the move command in CopyMoveHelper.
		/// </summary>
		public override bool MoveItem(List<string> UIDS, ITorlaNorFolder destination)
		{
			return CopyMoveHelper(UIDS, destination, 0);
		}

		public override bool MoveItem(string UID, ITorlaNorFolder destination)
		{
			List<string> UIDs = new List<string>();
			UIDs.Add(UID);
			return MoveItem(UIDs, destination);
		}

		/// <summary>
		/// Searches with "contactsearch". Results come back inline in the reply, one per
		/// CRLF-separated line, not through a file, and empty lines are dropped. Unlike the other
		/// operations it does not check the temp folder first.
		/// </summary>
		public override List<string> FindItem(string substring)
		{
			TorlaNorUser user = Owner as TorlaNorUser;
			if (user == null)
			{
				throw new NullReferenceException("Owner is null");
			}

			string ret = m_StorageEngine.Call("contactsearch",
					 new string[] { 
							user.AccountName + "@" + user.Domain.DomainName, 
							Name, substring});

			if (ret == "")
			{
				return new List<string>();
			}

			List<string> list = new List<string>(ret.Split(
				new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
			return list;
			
		}

		/// <summary>
		/// Folder name sent with every engine command; it is read and written through m_name only.
		/// </summary>
		public override string Name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}

		public override ulong SizeInBytes
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		#endregion // Overriden TorlaNorFolderContactBase methods

		#region Utility Functions
		public override string GetFileName(string UID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Ensures C:\Temp exists and creates it if needed. The three listed failures return false
		/// and any other exception propagates.
		/// </summary>
		private bool CreateTempFolder()
		{
			if (Directory.Exists(@"C:\Temp"))
			{
				return true;
			}

			try
			{
				Directory.CreateDirectory(@"C:\Temp");
				return true;
			}
			catch (System.NotSupportedException)
			{
			}
			catch (System.IO.DirectoryNotFoundException)
			{
			}
			catch (System.UnauthorizedAccessException)
			{
			}

			return false;
		}

		/// <summary>
		/// Writes the name, email and personal lines. It throws if Name is null or if last, first
		/// and full names are all empty. A missing first name is filled from the first word of the
		/// full name and saved on the contact, so "Ann Lee" sets NameFirst to "Ann". Null fields
		/// are written as ~NULL.
		/// </summary>
		private void ConstructPersonalInfoKeys(List<string> contactKeys,
											  TorlaNorPersonalInfoContact personalInfo)
		{
			TorlaNorPersonName name = personalInfo.Name;
			if (name == null)
			{
				throw new System.ArgumentException("Name must be set");
			}

			if (string.IsNullOrEmpty(name.NameLast) &&
				string.IsNullOrEmpty(name.NameFirst) &&
				string.IsNullOrEmpty(name.NameFull))
			{
				throw new System.ArgumentException("Name is not set");
			}

			if (string.IsNullOrEmpty(name.NameFirst) && !string.IsNullOrEmpty(name.NameFull))
			{
				name.NameFirst = name.NameFull.Split(' ')[0];
			}

			contactKeys.Add(string.Format("n, {0}, {1}", 
										  name.NameLast == null ? 
											m_nullvalue : name.NameLast,
										  name.NameFirst == null ? 
											m_nullvalue : name.NameFirst));

			contactKeys.Add(string.Format("fn, {0}", 
										  name.NameFull == null ? 
											m_nullvalue : name.NameFull));

			if (personalInfo.Emails == null)
			{
				contactKeys.Add(string.Format("email, {0}", m_nullvalue));
			}
			else
			{
				// Only Emails[0] goes on the email line. An empty list writes an empty value,
				// which the reader ignores. A null list writes ~NULL, which the reader turns back
				// into a null list.
				contactKeys.Add(string.Format("email, {0}", 
					personalInfo.Emails.Count == 0 ? "" : 
					personalInfo.Emails[0])); 
			}
			contactKeys.Add(string.Format("{0}, {1}", "psnl-nmid",
										  personalInfo.Name.NameMiddle == null ? 
											m_nullvalue : personalInfo.Name.NameMiddle));
			contactKeys.Add(string.Format("{0}, {1}", "psnl-nsuff",
										  personalInfo.Name.NameSuffix == null ? 
											m_nullvalue : personalInfo.Name.NameSuffix));
			contactKeys.Add(string.Format("{0}, {1}", "psnl-ntitle",
										  personalInfo.Name.NameTitle == null ? 
											m_nullvalue : personalInfo.Name.NameTitle));
			contactKeys.Add(string.Format("{0}, {1}", "psnl-display",
										  personalInfo.DisplayAs == null ? 
											m_nullvalue : personalInfo.DisplayAs));
			//Additional Emails
			if (personalInfo.Emails != null && personalInfo.Emails.Count > 1)
			{
				// Emails after the first are joined with '#'. ["a@x", "b@x", "c@x"] gives
				// "psnl-emails, b@x#c@x". The line is left out when there is at most one email.
				StringBuilder emailString = new StringBuilder();
				for (int icount = 1; icount < personalInfo.Emails.Count; icount++)
				{
					if (icount == 1)
					{
						emailString.Append(personalInfo.Emails[icount]);
					}
					else
					{
						emailString.Append(m_separator + personalInfo.Emails[icount]);
					}
				}

				contactKeys.Add(string.Format("{0}, {1}", "psnl-emails",
										  emailString.ToString()));
			}


			contactKeys.Add(string.Format("{0}, {1}", "psnl-im", 
										  personalInfo.IMAddress == null ? 
											m_nullvalue : personalInfo.IMAddress));
			contactKeys.Add(string.Format("{0}, {1}", "psnl-mobile", 
										  personalInfo.Mobile == null ? 
											m_nullvalue : personalInfo.Mobile));
			contactKeys.Add(string.Format("{0}, {1}", "psnl-notes", 
										  personalInfo.Notes == null ? 
											m_nullvalue : personalInfo.Notes));
			contactKeys.Add(string.Format("{0}, {1}", "psnl-otherphone", 
										  personalInfo.OtherPhone == null ? 
											m_nullvalue : personalInfo.OtherPhone));
		}

		/// <summary>
		/// Always writes the five business address lines, all as ~NULL when Address is null. The
		/// reader then leaves Address null, because it creates one only on a real value. The eight
		/// scalar lines follow.
		/// </summary>
		private void ConstructBusinessInfoKeys(List<string> contactKeys, 
											  TorlaNorBusinessInfo businessInfo)
		{
			TorlaNorPhysicalAddress businessAddress = businessInfo.Address;
			if (businessAddress != null)
			{
				contactKeys.Add(string.Format("{0}, {1}", "biz-ctry", 
											  businessAddress.Country == null ? 
												m_nullvalue : businessAddress.Country));
				contactKeys.Add(string.Format("{0}, {1}", "biz-state", 
											  businessAddress.State == null ? 
												m_nullvalue : businessAddress.State));
				contactKeys.Add(string.Format("{0}, {1}", "biz-cty", 
											  businessAddress.City == null ? 
												m_nullvalue : businessAddress.City));
				contactKeys.Add(string.Format("{0}, {1}", "biz-strt", 
											  businessAddress.Street == null ? 
												m_nullvalue : businessAddress.Street));
				contactKeys.Add(string.Format("{0}, {1}", "biz-pcode", 
											  businessAddress.PostalCode == null ? 
												m_nullvalue : businessAddress.PostalCode));
			}
			else
			{
				contactKeys.Add(string.Format("{0}, {1}", "biz-ctry", m_nullvalue));
				contactKeys.Add(string.Format("{0}, {1}", "biz-state", m_nullvalue));
				contactKeys.Add(string.Format("{0}, {1}", "biz-cty", m_nullvalue));
				contactKeys.Add(string.Format("{0}, {1}", "biz-strt", m_nullvalue));
				contactKeys.Add(string.Format("{0}, {1}", "biz-pcode", m_nullvalue));
			}

			contactKeys.Add(string.Format("{0}, {1}", "biz-cpny", 
										  businessInfo.Company == null ? 
											m_nullvalue : businessInfo.Company));
			contactKeys.Add(string.Format("{0}, {1}", "biz-dpt", 
										  businessInfo.Department == null ? 
											m_nullvalue : businessInfo.Department));
			contactKeys.Add(string.Format("{0}, {1}", "biz-fax", 
										  businessInfo.Fax == null ? 
											m_nullvalue : businessInfo.Fax));
			contactKeys.Add(string.Format("{0}, {1}", "biz-job", 
										  businessInfo.JobTitle == null ? 
											m_nullvalue : businessInfo.JobTitle));
			contactKeys.Add(string.Format("{0}, {1}", "biz-off", businessInfo.Office == null ? 
											m_nullvalue : businessInfo.Office));
			contactKeys.Add(string.Format("{0}, {1}", "biz-pgr", businessInfo.Pager == null ? 
											m_nullvalue : businessInfo.Pager));
			contactKeys.Add(string.Format("{0}, {1}", "biz-phon", businessInfo.Phone == null ? 
											m_nullvalue : businessInfo.Phone));
			contactKeys.Add(string.Format("{0}, {1}", "biz-web", 
										  businessInfo.Website == null ? 
											m_nullvalue : businessInfo.Website));
		}



		/// <summary>
		/// Parses one contact out of a multi-contact list file. It reads lines until a blank line,
		/// which is consumed and ends this contact, or until end of stream. Each line is split at
		/// its first comma: "n, Lee, Ann" gives ["n", "Lee, Ann"], and lines without a comma are
		/// ignored. It returns null if no line had a comma. A marker email makes it return a
		/// TorlaNorDistList.
		/// </summary>
		private TorlaNorContactBase ConstructContactBaseObject(StreamReader reader)
		{
			TorlaNorContactBase retContact = null;
			TorlaNorContact contact = null;
			TorlaNorDistList distlist = null;
			Regex rc = new Regex(@"\s*\,\s*", RegexOptions.Compiled);

			string line = null;
			bool isDistList = false;

			while (!reader.EndOfStream)
			{
				line = reader.ReadLine();
				if (string.IsNullOrEmpty(line))
				{
					break;
				}

				string[] tokens = rc.Split(line, 2);
				if (tokens.Length == 2)
				{
					if (contact == null)
					{
						contact = new TorlaNorContact();
					}
					// The distribution list is created alongside the contact and used only if the
					// marker email is seen.
					if (distlist == null)
					{
						distlist = new TorlaNorDistList();
					}
					string label = tokens[0];
					string value = tokens[1];
					string[] emails;
					switch (label)
					{
						case "uid":
							contact.UID = value;
							break;
						case "email":
							if (value == m_nullvalue)
							{
								contact.PersonalInfo.Emails = null;
							}
							else if (!string.IsNullOrEmpty(value))
							{
								// Inserts at index 0 so the primary email comes before psnl-emails
								// entries, whichever line comes first. After ~NULL, a later
								// psnl-emails line recreates the list.
								contact.PersonalInfo.Emails.Insert(0, value);
							}
							if (value == DISTRIBUTION_LIST_MARKER)
							{
								isDistList = true;
							}
							break;
						case "fn":
							TorlaNorPersonName personName = contact.PersonalInfo.Name;
							personName.NameFull = (value == m_nullvalue ? null : value);
							break;
						case "n":
							//"LastName, FirstName"
							emails = Regex.Split(value, @"\s*,\s*");
							TorlaNorPersonName name = contact.PersonalInfo.Name;
							name.NameLast = (emails[0] == m_nullvalue ? null : emails[0]);
							contact.PersonalInfo.Name.NameFirst = (emails[1] == m_nullvalue ? 
																   null : emails[1]);
							break;
						case "categories":
							ConstructCategoriesList(value, contact.Categories);
							break;
						case MemberOfKeyword:
							ConstructMemberOfList(value, contact.MemberOf);
							break;
						default:
							break;
					}

					// Prefixed labels are sent to their section parser after the switch, for every
					// line.
					if (label.StartsWith("biz-"))
					{
						ConstructBusinessInfoObject(label, value, contact.BusinessInfo);
					}
					else if (label.StartsWith("hm-"))
					{
						ConstructHomeInfoObject(label, value, contact.HomeInfo);
					}
					else if (label.StartsWith("psnl-"))
					{
						ConstructPersonalInfoObject(label, value, contact.PersonalInfo);
					}
				}
			}

			// The list gets only UID and name here. Member UIDs in Notes are not resolved, unlike
			// GetItem.
			if (isDistList)
			{
				distlist.UID = contact.UID;
				distlist.Name = contact.PersonalInfo.Name.NameLast;
				retContact = distlist;
			}
			else
			{
				retContact = contact;
			}

			return retContact;
		}

		/// <summary>
		/// Parses a single contact with the same line rules but no marker check. A stored
		/// distribution list therefore comes back as a plain contact with the marker email and
		/// member UIDs in Notes, which GetItem converts. It returns null if no line had a comma.
		/// </summary>
		private TorlaNorContact ConstructContactObject(StreamReader reader)
		{
			TorlaNorContact contact = null;
			Regex rc = new Regex(@"\s*\,\s*", RegexOptions.Compiled);

			string line = null;
			
			while (!reader.EndOfStream)
			{
				line = reader.ReadLine();
				if (string.IsNullOrEmpty(line))
				{
					break;
				}

				string[] tokens = rc.Split(line, 2);
				if (tokens.Length == 2)
				{
					if (contact == null)
					{
						contact = new TorlaNorContact();
					}
					string label = tokens[0];
					string value = tokens[1];
					string[] emails;
					switch (label)
					{
						case "uid":
							contact.UID = value;
							break;
						case "email":
							if (value == m_nullvalue)
							{
								contact.PersonalInfo.Emails = null;
							}
							else if (!string.IsNullOrEmpty(value))
							{
								contact.PersonalInfo.Emails.Insert(0, value);
							}
							break;
						case "fn":
							TorlaNorPersonName personName = contact.PersonalInfo.Name;
							personName.NameFull = (value == m_nullvalue ? null : value);
							break;
						case "n":
							//"LastName, FirstName"
							emails = Regex.Split(value, @"\s*,\s*");
							TorlaNorPersonName name = contact.PersonalInfo.Name;
							name.NameLast = (emails[0] == m_nullvalue ? null : emails[0]);
							contact.PersonalInfo.Name.NameFirst = (emails[1] == m_nullvalue ? 
																   null : emails[1]);
							break;
						case "categories":
							ConstructCategoriesList(value, contact.Categories);
							break;
						case MemberOfKeyword:
							ConstructMemberOfList(value, contact.MemberOf);
							break;
						// Prefixed section labels are handled only when no explicit label matched.
						default:
							if (label.StartsWith("biz-"))
							{
								ConstructBusinessInfoObject(label, value, contact.BusinessInfo);
							}
							else if (label.StartsWith("hm-"))
							{
								ConstructHomeInfoObject(label, value, contact.HomeInfo);
							}
							else if (label.StartsWith("psnl-"))
							{
								ConstructPersonalInfoObject(label, value, contact.PersonalInfo);
							}
							break;
					}
				}
			}

			return contact;
		}

		/// <summary>
		/// Fills contactList with every contact in a list file, one blank-line-separated block at a
		/// time. A missing file leaves the list unchanged, and blocks that parse to null, such as
		/// an extra blank line, are skipped.
		/// </summary>
		private void ConstructContactObjects(List<ITorlaNorFolderItem> contactList, 
											string filename)
		{
			if (!File.Exists(filename))
			{
				return;
			}

			using (StreamReader contactReader = new StreamReader(filename))
			{
				while (!contactReader.EndOfStream)
				{
					TorlaNorContactBase contact = ConstructContactBaseObject(contactReader);

					if (contact != null)
					{
						contactList.Add(contact);
					}
				}
			}
		}

		/// <summary>
		/// Applies one business line. Address lines with ~NULL are skipped without creating an
		/// Address, which is created on the first real value. Scalar fields map ~NULL to null, and
		/// unknown labels are ignored.
		/// </summary>
		private void ConstructBusinessInfoObject(string key, string value, TorlaNorBusinessInfo info)
		{
			switch (key)
			{
					//biz-ctry, biz-cty, biz-strt, biz-state, biz-cpny, biz-dpt, biz-pcode, biz-fax, biz-job, biz-off, biz-pgr, biz-phon, biz-web
				case "biz-ctry":
					if (value == m_nullvalue)
					{
						break;
					}
					if (info.Address == null)
					{
						info.Address = new TorlaNorPhysicalAddress();
					}
					info.Address.Country = value;
					break;
				case "biz-cty":
					if (value == m_nullvalue)
					{
						break;
					}
					if (info.Address == null)
					{
						info.Address = new TorlaNorPhysicalAddress();
					}
					info.Address.City = value;
					break;
				case "biz-state":
					if (value == m_nullvalue)
					{
						break;
					}
					if (info.Address == null)
					{
						info.Address = new TorlaNorPhysicalAddress();
					}
					info.Address.State = value;
					break;
				case "biz-strt":
					if (value == m_nullvalue)
					{
						break;
					}
					if (info.Address == null)
					{
						info.Address = new TorlaNorPhysicalAddress();
					}
					info.Address.Street = value;
					break;
				case "biz-pcode":
					if (value == m_nullvalue)
					{
						break;
					}
					if (info.Address == null)
					{
						info.Address = new TorlaNorPhysicalAddress();
					}
					info.Address.PostalCode = value;
					break;
				case "biz-cpny":
					info.Company = (value == m_nullvalue ? null : value);
					break;
				case "biz-dpt":
					info.Department = (value == m_nullvalue ? null : value);
					break;
				case "biz-fax":
					info.Fax = (value == m_nullvalue ? null : value);
					break;
				case "biz-job":
					info.JobTitle = (value == m_nullvalue ? null : value);
					break;
				case "biz-off":
					info.Office = (value == m_nullvalue ? null : value);
					break;
				case "biz-pgr":
					info.Pager = (value == m_nullvalue ? null : value);
					break;
				case "biz-phon":
					info.Phone = (value == m_nullvalue ? null : value);
					break;
				case "biz-web":
					info.Website = (value == m_nullvalue ? null : value);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Applies one personal line. psnl-emails is split on '#', trimming whitespace, and
		/// appended after any existing emails: "b@x # c@x" adds b@x and c@x. It creates the list if
		/// an earlier ~NULL set it to null. The writer never emits ~NULL for this label. Unknown
		/// psnl- labels are ignored.
		/// </summary>
		private void ConstructPersonalInfoObject(string key, string value, 
												TorlaNorPersonalInfoContact info)
		{
			switch (key)
			{
					//DisplayAs
				case "psnl-display":
					info.DisplayAs = (value == m_nullvalue ? null : value);
					break;

				case "psnl-emails":
					{
						string[] emails =
							Regex.Split(value, string.Format(@"\s*\{0}\s*", m_separator));

						if (info.Emails == null)
						{
							info.Emails = new List<string>();
						}

						foreach (string s in emails)
						{
							info.Emails.Add(s);
						}
					}
					break;

				//IMAddress
				case "psnl-im":
					info.IMAddress = (value == m_nullvalue ? null : value);
					break;

				case "psnl-mobile":
					info.Mobile = (value == m_nullvalue ? null : value);
					break;

				case "psnl-notes":
					info.Notes = (value == m_nullvalue ? null : value);
					break;

				case "psnl-otherphone":
					info.OtherPhone = (value == m_nullvalue ? null : value);
					break;

				//psnl-nmid, psnl-nsuff, psnl-ntitle
				//NameMiddle,
				case "psnl-nmid":
					info.Name.NameMiddle = (value == m_nullvalue ? null : value);
					break;

				//NameSuffix,
				case "psnl-nsuff":
					info.Name.NameSuffix = (value == m_nullvalue ? null : value);
					break;
				//NameTitle
				case "psnl-ntitle":
					info.Name.NameTitle = (value == m_nullvalue ? null : value);
					break;
				default:
					break;
			}

		}

		/// <summary>
		/// Applies one home line with the same rules as the business parser: ~NULL address parts
		/// are skipped, Address is created on the first real value, and scalars map ~NULL to null.
		/// </summary>
		private void ConstructHomeInfoObject(string key, string value, TorlaNorHomeInfo info)
		{
			switch (key)
			{

				//hm-ctry, hm-cty, hm-strt, hm-state, hm-pcode
                //hm-fax, hm-phon, hm-web
				case "hm-ctry":
					if (value == m_nullvalue)
					{
						break;
					}
					if (info.Address == null)
					{
						info.Address = new TorlaNorPhysicalAddress();
					}
					info.Address.Country = value;
					break;
				case "hm-cty":
					if (value == m_nullvalue)
					{
						break;
					}
					if (info.Address == null)
					{
						info.Address = new TorlaNorPhysicalAddress();
					}
					info.Address.City = value;
					break;
				case "hm-state":
					if (value == m_nullvalue)
					{
						break;
					}
					if (info.Address == null)
					{
						info.Address = new TorlaNorPhysicalAddress();
					}
					info.Address.State = value;
					break;
				case "hm-strt":
					if (value == m_nullvalue)
					{
						break;
					}
					if (info.Address == null)
					{
						info.Address = new TorlaNorPhysicalAddress();
					}
					info.Address.Street = value;
					break;
				case "hm-pcode":
					if (value == m_nullvalue)
					{
						break;
					}
					if (info.Address == null)
					{
						info.Address = new TorlaNorPhysicalAddress();
					}
					info.Address.PostalCode = value;
					break;
				case "hm-fax":
					info.Fax = (value == m_nullvalue ? null : value);
					break;
				case "hm-phon":
					info.Phone = (value == m_nullvalue ? null : value);
					break;
				case "hm-web":
					info.Website = (value == m_nullvalue ? null : value);
					break;
				default:
					break;
			}

		}

		/// <summary>
		/// Appends '#'-separated categories to the existing list, so "Work#Family" adds Work and
		/// Family. ~NULL adds nothing.
		/// </summary>
		private void ConstructCategoriesList(string value, List<string> categories)
		{
			if (value == m_nullvalue)
			{
				return;
			}
			string[] catList = Regex.Split(value, string.Format(@"\s*\{0}\s*", m_separator));
			foreach (string s in catList)
			{
				categories.Add(s);
			}
		}

		/// <summary>
		/// Appends '#'-separated group names to memberof in the same way; ~NULL adds nothing.
		/// </summary>
		private void ConstructMemberOfList(string value, List<string> memberof)
		{
			if (value == m_nullvalue)
			{
				return;
			}
			string[] groups = Regex.Split(value, 
				string.Format(@"\s*\{0}\s*", m_separator));
			
			foreach (string s in groups)
			{
				memberof.Add(s);
			}
		}
		/// <summary>
		/// Writes the home lines in the same layout as the business lines: five address lines (all
		/// ~NULL without an Address), then fax, phone and web.
		/// </summary>
		private void ConstructHomeInfoKeys(List<string> contactKeys, 
										   TorlaNorHomeInfo homeInfo)
		{
			TorlaNorPhysicalAddress homeAddress = homeInfo.Address;
			if (homeAddress != null)
			{
				contactKeys.Add(string.Format("{0}, {1}", "hm-ctry", 
											  homeAddress.Country == null ? 
												m_nullvalue : homeAddress.Country));
				contactKeys.Add(string.Format("{0}, {1}", "hm-state", 
											  homeAddress.State == null ? 
												m_nullvalue : homeAddress.State));
				contactKeys.Add(string.Format("{0}, {1}", "hm-cty", 
											  homeAddress.City == null ? 
												m_nullvalue : homeAddress.City));
				contactKeys.Add(string.Format("{0}, {1}", "hm-strt", 
											  homeAddress.Street == null ? 
												m_nullvalue : homeAddress.Street));
				contactKeys.Add(string.Format("{0}, {1}", "hm-pcode", 
											  homeAddress.PostalCode == null ? 
												m_nullvalue : homeAddress.PostalCode));
			}
			else
			{
				contactKeys.Add(string.Format("{0}, {1}", "hm-ctry", m_nullvalue));
				contactKeys.Add(string.Format("{0}, {1}", "hm-state", m_nullvalue));
				contactKeys.Add(string.Format("{0}, {1}", "hm-cty", m_nullvalue));
				contactKeys.Add(string.Format("{0}, {1}", "hm-strt", m_nullvalue));
				contactKeys.Add(string.Format("{0}, {1}", "hm-pcode", m_nullvalue));
			}

			contactKeys.Add(string.Format("{0}, {1}", "hm-fax", homeInfo.Fax == null ? 
													  m_nullvalue : homeInfo.Fax));
			contactKeys.Add(string.Format("{0}, {1}", "hm-phon", homeInfo.Phone == null ? 
													  m_nullvalue : homeInfo.Phone));
			contactKeys.Add(string.Format("{0}, {1}", "hm-web", homeInfo.Website == null ? 
													  m_nullvalue : homeInfo.Website));
		}

		/// <summary>
		/// An empty category list is written as ~NULL so the reader adds nothing; otherwise the
		/// categories are joined with '#'.
		/// </summary>
		private void ConstructCategoriesKeys(List<string> contactKeys, 
											 List<string> categories)
		{
			if (categories.Count == 0)
			{
				contactKeys.Add(string.Format("{0}, {1}", "categories", m_nullvalue));
			}
			else
			{
				contactKeys.Add(string.Format("{0}, {1}", "categories",
											  string.Join(m_separator, categories.ToArray())));
			}
		}

		/// <summary>
		/// An empty group list is written as ~NULL; otherwise the groups are joined with '#',
		/// giving "memberof, A#B" for [A, B].
		/// </summary>
		private void ConstructMemberOfKeys(List<string> contactKeys, 
											 List<string> memberof)
		{
			if (memberof.Count == 0)
			{
				contactKeys.Add(string.Format("{0}, {1}", MemberOfKeyword, m_nullvalue));
			}
			else
			{
				StringBuilder groups = new StringBuilder();
				for (int cnt = 0; cnt < memberof.Count; cnt++)
				{
					if (cnt == 0)
					{
						groups.Append(memberof[cnt]);
					}
					else
					{
						groups.Append(m_separator + memberof[cnt]);
					}
				}
				contactKeys.Add(string.Format("{0}, {1}", 
											  MemberOfKeyword, groups.ToString()));
			}
		}

		/// <summary>
		/// Best-effort cleanup. The listed I/O and permission errors are swallowed so deleting a
		/// temp file cannot change the operation's result.
		/// </summary>
		private void SafeDelete(string filename)
		{
			try
			{
				File.Delete(filename);
			}
			catch (UnauthorizedAccessException) { }
			catch (System.ArgumentException) { }
			catch (System.IO.DirectoryNotFoundException) { }
			catch (System.IO.PathTooLongException) { }
			catch (System.IO.IOException) { }
			catch (System.Security.SecurityException) { }
		}

		/// <summary>
		/// Writes one value per line, overwriting any existing file. It returns false on the listed
		/// I/O errors, and callers then return failure without calling the engine.
		/// </summary>
		private bool WriteToFile(string[] values,
								string filename)
		{

			try
			{
				using (StreamWriter keyWriter = new StreamWriter(filename))
				{
					foreach (string value in values)
					{
						keyWriter.WriteLine(value);
					}
				}

				return true;
			}
			catch (System.UnauthorizedAccessException)
			{
			}
			catch (System.ArgumentException)
			{
			}
			catch (System.IO.DirectoryNotFoundException)
			{
			}
			catch (System.IO.PathTooLongException)
			{
			}
			catch (System.IO.IOException)
			{
			}
			catch (System.Security.SecurityException)
			{
			}


			return false;
		}

		/// <summary>
		/// Turns the requested changes into attribute-file lines. First and last names must both be
		/// present or both absent. Those checks and name validation throw ArgumentException, which
		/// is not caught here and reaches ChangeAttribute. Only keys found in listAllowedAttributes
		/// are written. Because first and last are read before the loop, each name key that passes
		/// the filter writes the same "n, last, first" line. Returns false on the listed I/O
		/// errors.
		/// </summary>
		private bool WriteAttrFileHelper(string filetowrite, NameValueCollection newValues)
		{
			try
			{
				
				using (StreamWriter attrWriter = new StreamWriter(filetowrite))
				{
					string first = null;
					string last = null;
					first = newValues["psnl-nfirst"];
					last = newValues["psnl-nlast"];
					bool both = false;

					both = (((first == null) && (last == null)) || 
							((first != null) && (last != null)));

					if (!both)
					{
						throw new ArgumentException("First name must be supplied with Last name," +
													" and vice versa");
					}

					ValidateContact(last, "last name");

					foreach (string key in newValues)
					{
						if (Array.IndexOf(TorlaNorContactBase.Attributes.listAllowedAttributes, 
							key) >= 0)
						{
							switch (key)
							{
								case "psnl-nfull":
									ValidateContact(newValues[key], "full name");
									// The full-name key is stored under the "fn" label that the
									// reader expects.
									attrWriter.WriteLine(string.Format("fn, {0}", newValues[key]));
									break;
									
								case MemberOfKeyword:
								{
									string[] sentVals = Regex.Split(newValues[key],
											 string.Format(@"\s*\{0}\s*", m_separator), 
											 RegexOptions.Compiled);
											
									if (sentVals.Length == 0)
									{
										continue; 
									}
									// Re-joins the groups with a bare '#', which drops spaces
									// around separators: "A # B" is written as "A#B".
									StringBuilder groupString = new StringBuilder();
									for (int icount = 0; icount < sentVals.Length; icount++)
									{
										if (icount == 0)
										{
											groupString.Append(sentVals[icount]);
										}
										else
										{
											groupString.Append(
												m_separator + sentVals[icount]);
										}
									}
								
									attrWriter.WriteLine(string.Format("{0}, {1}", 
											MemberOfKeyword, groupString.ToString()));
									break;
								}
                                // Splits the email list into the primary "email" line and a
                                // "psnl-emails" line for the rest. "a@x#b@x#c@x" gives "email,
                                // a@x" and "psnl-emails, b@x#c@x".
                                case "psnl-emails":
                                    {
                                        string[] allemails = Regex.Split(newValues[key],
                                                 string.Format(@"\s*\{0}\s*", m_separator),
                                                 RegexOptions.Compiled);

                                        if (allemails.Length == 0)
                                        {
                                            continue;
                                        }

										//First put the primary email and then the rest of the emails.
										attrWriter.WriteLine(string.Format("email, {0}", allemails[0]));
										
										//There are more emails in the list
										if (allemails.Length > 1)
										{
											StringBuilder emailString = new StringBuilder();
											for (int icount = 1; 
												icount < allemails.Length; icount++)
											{
												if (icount == 1)
												{
													emailString.Append(allemails[icount]);
												}
												else
												{
													emailString.Append(m_separator + 
														allemails[icount]);
												}
											}
											
											attrWriter.WriteLine(
												string.Format("{0}, {1}", 
												"psnl-emails", 
												emailString.ToString()));
										}

                                        break;
                                    }
								case "psnl-nfirst":
									first = newValues[key];
									if (first != null && last != null)
									{
										attrWriter.WriteLine(
											string.Format("n, {0}, {1}", last, first));
									}
									break;
								case "psnl-nlast":
									last = newValues[key];
									if (first != null && last != null)
									{
										attrWriter.WriteLine(
											string.Format("n, {0}, {1}", last, first));
									}
									break;
								// Other allowed keys are written as given, with null as ~NULL.
								default:
									attrWriter.WriteLine(string.Format("{0}, {1}", key,
										newValues[key] == null ? 
										m_nullvalue : newValues[key]));
									break;
							}
						}
					}
				}

				return true;
			}
			catch (UnauthorizedAccessException)
			{
			}
			catch (System.IO.DirectoryNotFoundException)
			{
			}
			catch (System.IO.PathTooLongException)
			{
			}
			catch (System.IO.IOException)
			{
			}
			catch (System.Security.SecurityException)
			{
			}


			return false;
		}

		/// <summary>
		/// Copies (operation 1) or moves (any other value) the UIDs to a folder that may belong to
		/// another user. A parameter file holds the source folder, the destination owner address
		/// and the destination folder; a second file lists the UIDs. Both are deleted after the
		/// call. Success uses the DeleteItem test: one token per UID and a non-empty first token.
		/// </summary>
		private bool CopyMoveHelper(List<string> UIDs, 
									ITorlaNorFolder destination, 
									int operation)
		{
			if (!CreateTempFolder())
			{
				return false;
			}

			TorlaNorUser user = Owner as TorlaNorUser;

			if (user == null)
			{
				throw new NullReferenceException("Owner is null");
			}

			TorlaNorUser destUser = destination.Owner as TorlaNorUser;

			if (destUser == null)
			{
				throw new NullReferenceException("Destination folder owner is null");
			}

			string parameterfile =
				Guid.NewGuid().ToString("N") + ".params";

			string[] values = new string[] { this.Name, 
				destUser.AccountName + "@" + destUser.Domain.DomainName, 
				destination.Name };

			if (!WriteToFile(values, m_tempdir + parameterfile))
			{
				return false;
			}

			string uidfile =
				Guid.NewGuid().ToString("N") + ".uids";

			if (!WriteToFile(UIDs.ToArray(), m_tempdir + uidfile))
			{
				return false;
			}

			string response = m_StorageEngine.Call(
				operation == 1 ? "copycontact" : "movecontact",
				new string[] { 
					user.AccountName + "@" + user.Domain.DomainName, 
					parameterfile, uidfile});

			SafeDelete(m_tempdir + parameterfile);
			SafeDelete(m_tempdir + uidfile);

			if (response == null)
			{
				return false;
			}

			// An empty reply splits to [""], which matches a single UID in length; the first-token
			// test then rejects it.
			string[] outputs = Regex.Split(response, @"\s+", RegexOptions.Compiled);

			if (outputs.Length != UIDs.Count)
			{
				return false;
			}

			if (String.IsNullOrEmpty(outputs[0]))
			{
				return false;
			}

			return true;
		}

		#endregion // Utility Functions
        /// <summary>
        /// Throws if the text contains any of &lt; &gt; , :. Null passes. The label only changes
        /// the error message.
        /// </summary>
        private void ValidateContact(string s, string label)
        {
            if (s == null)
            {
                return;
            }

            for (int i = 0; i < m_invalid_contact_char.Length; i++)
            {
                if (s.IndexOf(m_invalid_contact_char[i]) >= 0)
                {
                    throw new ArgumentException(
                    "The " +label+" of a contact cannot contain any of the following characters : < > , :");
                }
            }
        }

        /// <summary>
        /// A distribution list's Name is checked against the set that includes parentheses. For
        /// other contacts only NameFull is checked, and null passes; first and last names are not
        /// checked here.
        /// </summary>
        private void ValidateContact(TorlaNorContact o)
        {
            if (o is TorlaNorDistList)
            {
                TorlaNorDistList distList = o as TorlaNorDistList;
                string name = distList.Name;
                for (int j = 0; j < m_invalid_distlist_char.Length; j++)
                {
                    if (name.IndexOf(m_invalid_distlist_char[j]) >= 0)
                    {
                        throw new ArgumentException(
                        "The name of distribution list cannot contain any of the following characters : < > , : ( )");
                    }
                }
            }
            else
            {
                string name = o.PersonalInfo.Name.NameFull;

                for (int j = 0; j < m_invalid_contact_char.Length; j++)
                {
                    if (name != null && name.IndexOf(m_invalid_contact_char[j]) >= 0)
                    {
                        throw new ArgumentException(
                        "The full name of a contact cannot contain any of the following characters : < > , :");
                    }
                }
            }
        }
    }
}
