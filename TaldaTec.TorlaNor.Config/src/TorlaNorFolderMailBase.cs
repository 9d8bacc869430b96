/*
 * Abstract base for mail folders that holds the shared folder state: name, permanence, owner,
 * subfolders, sort settings and UID. Subclasses supply every storage operation through the
 * abstract members. The class is marked Serializable and derives from MarshalByRefObject, so it
 * can be passed across remoting or AppDomain boundaries by reference. Sort options are limited to
 * the names listed in the nested SortByKeys class.
 */
using System;
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Config
{
	[Serializable]
	public abstract class TorlaNorFolderMailBase: MarshalByRefObject,ITorlaNorFolder
	{
		
		private bool m_permanent;
	
		private string m_name;

		private object m_owner;

		private List<ITorlaNorFolder> m_subfolders;

        /// <summary>
        /// New folders sort by Id, and SortDirection starts at the enum's default value.
        /// </summary>
        private string m_sortby = SortByKeys.Id;

        private SortingDirection m_sortDirection;

		private string m_uid;

		public TorlaNorFolderMailBase(string folderName, bool isPermanent, List<ITorlaNorFolder> subfolders)
		{
			Name = folderName;
			m_permanent = isPermanent;
			// The list is stored by reference and not copied, so later changes the caller makes to
			// it show through Subfolders; null is accepted.
			m_subfolders = subfolders;
		}

		public bool IsPermanent
		{
			get
			{
				return m_permanent;
			}
		}

		public String Name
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

        public string SortBy
        {
            get
            {
                return m_sortby;
            }
            set
            {
                // Array.IndexOf uses ordinal string equality, so the check is case-sensitive:
                // "Subject" is accepted, while "subject" throws and the previous value is kept.
                if (Array.IndexOf( SortByKeys.listAllowedAttributes, value ) < 0)
                    throw new ArgumentException("Invalid SortBy value");
                
                m_sortby = value;
            }
        }

        public SortingDirection SortDirection
        {
            get { return this.m_sortDirection; }  
            set { this.m_sortDirection = value; }
        }

		public object Owner
		{
			get
			{
				return m_owner;
			}
			// Only a TorlaNorUser may own a folder; null or any other type throws, so Owner stays
			// null until a user is assigned.
			set
			{
				TorlaNorUser user = value as TorlaNorUser;
				if(user == null)
				{
					throw new InvalidCastException("Owner is not a valid type");
				}
				else
				{
					m_owner = value;
				}
			}
		}

		public System.Collections.ObjectModel.ReadOnlyCollection<ITorlaNorFolder> Subfolders
		{
			get
			{
				// A null list yields a fresh empty read-only collection instead of null. Otherwise
				// the wrapper is a live view of the stored list, and callers cannot add or remove
				// items through it.
				if (m_subfolders == null)
				{
					return new List<ITorlaNorFolder>().AsReadOnly();
				}
				else
				{
					return m_subfolders.AsReadOnly();
				}
			}
		}

		public string UID
		{
			get
			{
				return m_uid;
			}
			set
			{
				m_uid = value;
			}
		}

        public class SortByKeys
        {
            public const string Id = "Id";
            public const string To = "To";
            public const string From = "From";
            public const string Size = "Size";
            public const string Flagged = "Flagged";
            public const string Attachment = "Attachment";
            public const string Priority = "Priority";
            public const string Forwarded = "Forwarded";
            public const string Replied = "Replied";
            public const string Unread = "Unread";
            public const string Sent = "Sent";
            public const string Subject = "Subject";
            public const string Received = "Received";

            /// <summary>
            /// The SortBy setter checks values against this whitelist, so a new key constant must
            /// also be added here or setting it throws.
            /// </summary>
            internal readonly static string[] listAllowedAttributes = new string[]
            { Id, To, From, Size, Flagged, Attachment, Priority, Forwarded, Replied, Unread, Sent, Subject, Received};
        }
        public abstract string AddItem(ITorlaNorFolderItem item);
		/// <summary>
		/// The abstract members define item storage, lookup by UID, paging, search and moving or
		/// copying items between folders; each subclass decides how they are carried out.
		/// </summary>
		public abstract List<string> AddItem(List<ITorlaNorFolderItem> items);
        public abstract bool ChangeAttribute(List<string> UIDs, System.Collections.Specialized.NameValueCollection newValues);
		public abstract bool Clear();
		public abstract bool CopyItem(string UID, ITorlaNorFolder destination);
		public abstract bool CopyItem(List<string> UIDs, ITorlaNorFolder destination);
		public abstract bool DeleteItem(List<string> UIDs);
		public abstract bool DeleteItem(string UID);
		public abstract ITorlaNorFolderItem GetItem(string UID);
		public abstract List<ITorlaNorFolderItem> GetItemSummary(int pageNo, int itemsPerPage);
		public abstract ITorlaNorFolderItem GetNextItem(string UID);
		public abstract int GetNoOfPages(int itemsPerPage);
		public abstract ITorlaNorFolderItem GetPreviousItem(string UID);
		public abstract int ItemsCount { get; }
		public abstract int ItemsUnread { get; }
		public abstract bool MoveItem(List<string> UIDS, ITorlaNorFolder destination);
		public abstract bool MoveItem(string UID, ITorlaNorFolder destination);
		public abstract List<string> FindItem(string substring);
		public abstract ulong SizeInBytes { get; }
		public abstract string GetFileName(string UID);
		public abstract string GetNextItemUID();
        public abstract System.Collections.Specialized.NameValueCollection GetFileNames(int pageNo, int itemsPerPage);

	}
}
