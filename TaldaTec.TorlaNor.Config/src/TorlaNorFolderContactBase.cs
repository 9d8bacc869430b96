/*
 * Defines an abstract contact folder that holds the state every such folder shares (owner, UID,
 * permanence flag, sort key and direction, subfolders) and leaves all item storage and lookup to
 * derived classes through abstract members. The constructor sets the name through the abstract
 * Name property, so a derived setter runs before the derived constructor body. SortBy only takes a
 * key found in the nested SortByKeys list, and Owner only takes a TorlaNorUser, so invalid values
 * throw at assignment rather than surfacing later.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Runtime.Remoting;
using System.Collections.Specialized;
using System.Security.Permissions;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// Deriving from MarshalByRefObject means a caller in another application domain works on this
    /// instance through a proxy rather than a copy.
    /// </summary>
    [Serializable()]
    public abstract class TorlaNorFolderContactBase : MarshalByRefObject, ITorlaNorFolder
    {
        private object m_owner;
        string m_uid;
        private bool m_permanent = false;
        private List<ITorlaNorFolder> m_subfolders;
        private SortingDirection m_sortDirection = SortingDirection.Ascending;

        /// <summary>
        /// The subfolders list is stored by reference, so later changes the caller makes to it show
        /// up in Subfolders; null is allowed.
        /// </summary>
        public TorlaNorFolderContactBase(string folderName, bool isPermanent, List<ITorlaNorFolder> subfolders)
        {
            // Name is abstract, so this calls the derived setter before the derived constructor
            // body has run; that setter must not rely on fields the derived constructor sets.
            this.Name = folderName;
            m_permanent = isPermanent;
            m_subfolders = subfolders;
        }

        public bool IsPermanent
        {
            get
            {
                return m_permanent;
            }
        }

        /// <summary>
        /// The default "n" is in listAllowedAttributes, so an unset SortBy is always a value the
        /// setter would accept.
        /// </summary>
        private string m_sortby = Config.TorlaNorFolderContactBase.SortByKeys.NameLast;
        public string SortBy
        {
            get
            {
                return m_sortby;
            }
            set
            {
                // Array.IndexOf compares with string equality, which is exact and case-sensitive:
                // "n" is accepted, "N" throws, and null also throws because no entry is null.
                if (Array.IndexOf(TorlaNorFolderContactBase.SortByKeys.listAllowedAttributes, value) < 0)
                {
                    throw new ArgumentException("Invalid SortBy value");
                }
                m_sortby = value;
            }
        }

        public SortingDirection SortDirection
        {
            get
            {
                return m_sortDirection;
            }
            set
            {
                m_sortDirection = value;
            }
        }

        public object Owner
        {
            get
            {
                return m_owner;
            }
            set
            {
                // Accepts only a TorlaNorUser or a derived type. A null value also fails the cast
                // and throws, so Owner can never be reset to null through this setter.
                TorlaNorUser torlaNorConf = value as TorlaNorUser;

                if (torlaNorConf == null)
                {
                    throw new InvalidCastException("Owner is not a valid type");
                }
                m_owner = value;
            }
        }

        public ReadOnlyCollection<ITorlaNorFolder> Subfolders
        {
            get
            {
                // With no subfolder list an empty read-only collection is returned, so callers can
                // iterate without a null check.
                if (m_subfolders == null)
                    return new List<ITorlaNorFolder>().AsReadOnly();
                else
                    return m_subfolders.AsReadOnly();
            }
        }

        /// <summary>
        /// UID is set without any check, so it may be null or repeated; uniqueness, if needed, must
        /// be kept by whoever assigns it.
        /// </summary>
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

        public NameValueCollection GetFileNames(int pageNo, int itemsPerPage)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #region Abstract funcs
        /// <summary>
        /// Item storage, paging, search and moves are left to each derived folder; this base class
        /// stores no items.
        /// </summary>
        public abstract string AddItem(ITorlaNorFolderItem item);
        public abstract List<string> AddItem(List<ITorlaNorFolderItem> items);
        public abstract bool ChangeAttribute(List<string> UIDs, NameValueCollection newValues);
        public abstract bool Clear();
        public abstract bool CopyItem(string UID, ITorlaNorFolder destination);
        public abstract bool CopyItem(List<string> UIDs, ITorlaNorFolder destination);
        public abstract bool DeleteItem(List<string> UIDs);
        public abstract bool DeleteItem(string UID);
        public abstract List<string> FindItem(string substring);
        public abstract ITorlaNorFolderItem GetItem(string UID);
        public abstract List<ITorlaNorFolderItem> GetItemSummary(int pageNo, int itemsPerPage);
        public abstract ITorlaNorFolderItem GetNextItem(string UID);
        public abstract int GetNoOfPages(int itemsPerPage);
        public abstract ITorlaNorFolderItem GetPreviousItem(string UID);
        public abstract int ItemsCount { get; }
        public abstract int ItemsUnread { get; }
        public abstract bool MoveItem(List<string> UIDS, ITorlaNorFolder destination);
        public abstract bool MoveItem(string UID, ITorlaNorFolder destination);
        public abstract string Name { get; set; }
        public abstract ulong SizeInBytes { get; }
        public abstract string GetFileName(string UID);
        #endregion

        #region SortByKeys
        /// <summary>
        /// Through inheritance from TorlaNorContactBase.Attributes, a name used below resolves to
        /// the constant declared here when one exists and otherwise to the inherited member.
        /// </summary>
        public class SortByKeys : TorlaNorContactBase.Attributes
        {
            /// <summary>
            /// The setter only tests whether a value is in this array, so the order of entries does
            /// not affect which SortBy values are accepted.
            /// </summary>
            internal static readonly string[] listAllowedAttributes = new string[] {
                SortByKeys.BusinessCity,
                SortByKeys.BusinessCountry,
                SortByKeys.BusinessFax,
                SortByKeys.BusinessPager,
                SortByKeys.BusinessPhone,
                SortByKeys.BusinessPostalCode,
                SortByKeys.BusinessState,
                SortByKeys.BusinessStreet,
                SortByKeys.BusinessWebsite,
                SortByKeys.Categories,
                SortByKeys.Company,
                SortByKeys.Department,
                SortByKeys.DisplayAs,
                SortByKeys.Emails,
                SortByKeys.HomeCity,
                SortByKeys.HomeCountry,
                SortByKeys.HomeFax,
                SortByKeys.HomePhone,
                SortByKeys.HomePostalCode,
                SortByKeys.HomeState,
                SortByKeys.HomeStreet,
                SortByKeys.HomeWebsite,
                SortByKeys.IMAddress,
                SortByKeys.JobTitle,
                SortByKeys.Mobile,
                SortByKeys.NameFull,
                SortByKeys.NameFull,
                SortByKeys.NameLast,
                "psnl-nmid",
                SortByKeys.NameSuffix,
                SortByKeys.NameTitle,
                SortByKeys.Notes,
                SortByKeys.Office,
                SortByKeys.OtherPhone,
                SortByKeys.UID
            };

            /// <summary>
            /// These constants are the exact strings SortBy compares against, so any change to one
            /// also changes which values the setter accepts.
            /// </summary>
            public const String UID = "uid";
            public const String NameFirst = "fn";
            public const String NameFull = "fn";
            public const String NameLast = "n";
            public const String Emails = "email";
        }
        #endregion
    }
}
