/*
 * Represents one account on the mail server: its name, an encrypted password, contact details, a
 * permission level, and links to aliases, one group policy and any number of group hierarchies.
 * The core fields are read from and written to a TorlaNorUser XML element by GetUser,
 * LoadPermission and SaveToFile. Home, business and personal details live in a separate Info.xml
 * for each user, which LoadInfoFromFile and SaveInfo handle under a lock held by each instance.
 * Passwords are stored as Base64 ciphertext whose key and IV are built from fixed strings plus the
 * account name, so AccountName must be set before Password is written or read. Folder operations
 * are passed to the shared TorlaNorFoldersManager under an "account@domain" key, and the mailbox
 * is registered there on first use, so Domain must be set before any folder call.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Security.Cryptography;
using TaldaTec.TorlaNor.MessageRules;
using TaldaTec.TorlaNor.Logging;
using System.Security.Principal;
using System.Net.Mail;

namespace TaldaTec.TorlaNor.Config
{
	/// <summary>
	/// User class.
	/// </summary>
	[Serializable]
	public class TorlaNorUser : MarshalByRefObject, ITorlaNorFolderOwner
	{
		// Permission Level
		public enum AccessLevel
		{
			/// <summary>
			/// The numeric order matters: the private SetPermissionLevel lets a domain admin grant
			/// a level only when it is less than or equal to the admin's own level. NormalUser must
			/// therefore stay below DomainAdmin, which must stay below SystemAdmin.
			/// </summary>
			NormalUser = 0,
			DomainAdmin = 1,
			SystemAdmin = 2,
		}

		// Key used to salt passwords
		private static string m_hashKey = "HASH_KEY_PLACEHOLDER";

		//The size of the Key and IV must be less than or equal to 128 chagracters
		private static string AK = "ENCRYPTION_KEY_PLACEHOLDER";
		/// <summary>
		/// AK and IV are not used as keys directly. _GetKeyAndIV appends the account name to each
		/// and fits the encoded bytes to the cipher's sizes, which gives every account its own key
		/// and IV. EP, DP and DP_UTF16 declare local arrays named IV that hide this field inside
		/// those methods.
		/// </summary>
		private static string IV = "ENCRYPTION_IV_PLACEHOLDER";

		// Member variables
		// User specific
		private string m_accountName = null;		// User's account name 
		/// <summary>
		/// Assigned through the internal Domain setter. Its DomainName forms the "account@domain"
		/// identity used by folder calls and alias membership, and names the directory SaveInfo
		/// writes into, so those calls need it to be non-null.
		/// </summary>
		private TorlaNorDomainBase m_domain = null;		// The ISPDomain that encapsulates this user
		private string m_firstName, m_middleName, m_lastName;	// User's name
		/// <summary>
		/// Holds the Base64 ciphertext, never the plain text. The Password property encrypts and
		/// decrypts around it, while GetUser, SaveToFile, the copy constructor and both
		/// VerifyPassword overloads use the stored form directly.
		/// </summary>
		private string m_password;					// User's password

		// Associations with other objects
		private List<TorlaNorAlias> m_alias = null;	// alias (User has ...)	
		/// <summary>
		/// Only one group policy is held per user; AssociateWithGroupPolicy replaces whatever is
		/// here.
		/// </summary>
		private TorlaNorGroupPolicy m_grpolicy = null;		// group policy (User is in ...)
		/// <summary>
		/// AssociateWithGroupHierarchy keeps the names in this list unique, ignoring case.
		/// </summary>
		private List<TorlaNorGroupHierarchy> m_grhierarchy = null;	// user organization (User is in ...)

		// Contact info
		private TorlaNorHomeInfo m_homeInfo = null;
		private TorlaNorBusinessInfo m_businessInfo = null;
		private TorlaNorPersonalInfo m_personalInfo = null;

		// Permission level
		private AccessLevel m_permissionLevel;		// Default setting is NormalUser

		// Protection against thread races
		private object m_xmlFileSyncObj = new object();

		// user level settings
		private TorlaNorSettingsUserLevel m_settings = null;

		public const string USER_LIMIT_EXCEPTION = "You have reached the limit of number of users supported by the license.";

		//Folders related members
		private List<ITorlaNorFolder> m_FolderNamesLastResultMail = null;  //Mail Folders list
		private List<ITorlaNorFolder> m_FolderNamesLastResultContact = null; //Contact Folders list
		private List<ITorlaNorFolder> m_FolderNamesLastResultAll = null; //All Folders
		/// <summary>
		/// Static, so every user shares one manager; each run of the name constructor assigns the
		/// same TorlaNorFoldersManager.Instance again.
		/// </summary>
		private static TorlaNorFoldersManager m_folderManager = null;
		/// <summary>
		/// Kept for each instance and set once InitUser has been called for this object's
		/// "account@domain", so every folder method calls InitUser at most once per object. An
		/// object made by the copy constructor starts with this flag false.
		/// </summary>
		private bool m_mailboxInitialised = false;

		/// <summary>
		/// GetCompareDelegate treats None, and any value not listed, as ascending order by account
		/// name.
		/// </summary>
		public enum SortBy
		{
			None		= 0,

			AccountName	= 1,
			FirstName	= 2,
			MiddleName	= 3,
			LastName	= 4,
		}

		/// <summary>
		/// User constructor
		/// </summary>
		/// <param name="AccountName">User account name.</param>
		public TorlaNorUser(string AccountName)
		{
			// Every new user starts as NormalUser with empty alias and hierarchy lists, no group
			// policy and no contact info. Domain and Password are left for the caller, and
			// Password should only be set after AccountName because its encryption key is derived
			// from it.
			this.AccountName = AccountName;
			m_alias = new List<TorlaNorAlias>();
			m_grhierarchy = new List<TorlaNorGroupHierarchy>();
			// The factory is given this user when it builds the user-level settings collection.
			m_settings = (TorlaNorSettingsUserLevel)TorlaNorSettingsFactory.MakeTorlaNorSettings(TorlaNorSettingsFactory.SettingsCollectionType.UserLevel, this);
			m_permissionLevel = AccessLevel.NormalUser;
			m_folderManager = TorlaNorFoldersManager.Instance;
			m_FolderNamesLastResultMail = new List<ITorlaNorFolder>();
			m_FolderNamesLastResultContact = new List<ITorlaNorFolder>();
			m_FolderNamesLastResultAll = new List<ITorlaNorFolder>();
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="user">The user object to be copied.</param>
		public TorlaNorUser(TorlaNorUser user)
		{
			// Reference fields such as Domain, the contact info objects and the settings are
			// assigned directly rather than cloned, so the copy and the source hold the same
			// instances.
			AccountName = user.AccountName;
			// The encrypted field is copied instead of going through Password, so nothing is
			// decrypted and re-encrypted. This works because the copy has the same account name,
			// and therefore the same key and IV.
			m_password = user.m_password;
			Domain = user.Domain;
			FirstName = user.FirstName;
			MiddleName = user.MiddleName;
			LastName = user.LastName;
			BusinessInfo = user.BusinessInfo;
			HomeInfo = user.HomeInfo;
			PersonalInfo = user.PersonalInfo;
			m_settings = user.Settings;
			// The permission level is copied, but m_grpolicy is not, so the copy starts with no
			// group policy.
			m_permissionLevel = user.PermissionLevel;
			m_alias = new List<TorlaNorAlias>();
			m_grhierarchy = new List<TorlaNorGroupHierarchy>();

			// Aliases and hierarchies are added again through the associate methods, which gives
			// the copy its own lists holding the same objects. Entries with empty or duplicate
			// names are dropped by the checks in those methods.
			foreach (TorlaNorAlias v in user.Aliases)
			{
				AssociateWithAlias(v);
			}

			foreach (TorlaNorGroupHierarchy v in user.GroupHierarchies)
			{
				AssociateWithGroupHierarchy(v);
			}
		}

		/// <summary>
		/// Account name is readable/writable.
		/// </summary>
		/// <example>
		/// Readable Example:
		///     TorlaNorUser user = null;
		///     //...
		///     user.AccountName  = "username";
		/// Writeable Example:
		///     TorlaNorUser user = null;
		///     //...
		///     Console.WriteLine(user.AccountName);
		/// </example>
		public string AccountName 
		{ 
			get { return m_accountName; }
			set { m_accountName = value; }
		}

		/// <summary>
		/// Password is readable/writable.
		/// </summary>
		/// <example>
		/// Readable Example:
		///     TorlaNorUser user = null;
		///     //...
		///     user.Password  = "thisisapassword";
		/// Writeable Example:
		///     TorlaNorUser user = null;
		///     //...
		///     Console.WriteLine(user.Password);
		/// </example>
		public string Password
		{
			// Decrypts with a key derived from the current m_accountName. After AccountName
			// changes, this may no longer return the original password; DP returns null whenever
			// decryption throws. Set the password again after renaming.
			get { return DP(m_password, m_accountName); }
			// Stores null if encryption fails, because EP logs the failure and returns null.
			set { m_password = EP(value, m_accountName); }
		}

		/// <summary>
		/// Domain is readable only and is used to map to a TorlaNorDomain object.
		/// </summary>
		/// <example>
		/// TorlaNorUser user = null;
		/// TorlaNorDomain domain;
		/// //...
		/// domain = (TorlaNorDomain)Domain;
		/// </example>
		public TorlaNorDomainBase Domain
		{
			get { return m_domain; }
			internal set { m_domain = value; }
		}

		/// <summary>
		/// Joins the non-empty name parts with single spaces; for example, "Ann", "" and "Lee" give
		/// "Ann Lee". Only the exact empty string counts as a missing part.
		/// </summary>
		public string FullName
		{
			get
			{
				string name = "";
				if (m_firstName != "")
				{
					name = m_firstName;
				}

				if (m_middleName != "")
				{
					if (name != "")
					{
						name += " ";
					}

					name += m_middleName;
				}

				if (m_lastName != "")
				{
					if (name != "")
					{
						name += " ";
					}

					name += m_lastName;
				}

				return name;
			}
		}

		/// <summary>
		/// FirstName is readable/writable.
		/// </summary>
		/// <example>
		/// Readable Example:
		///     TorlaNorUser user = null;
		///     //...
		///     user.FirstName  = "Bob";
		/// Writeable Example:
		///     TorlaNorUser user = null;
		///     //...
		///     Console.WriteLine(user.FirstName + user.MiddleName + user.LastName);
		/// </example>
		public string FirstName      
		{ 
			get { return m_firstName; }
			set { m_firstName = value; }
		}

		/// <summary>
		/// MiddleName is readable/writable.
		/// </summary>
		/// <example>
		/// Readable Example:
		///     TorlaNorUser user = null;
		///     //...
		///     user.MiddleName = "Dog";
		/// Writeable Example:
		///     TorlaNorUser user = null;
		///     //...
		///     Console.WriteLine(user.FirstName + user.MiddleName + user.LastName);
		/// </example>
		public string MiddleName     
		{ 
			get { return m_middleName; }
			set { m_middleName = value; }
		}

		/// <summary>
		/// LastName is readable/writable.
		/// </summary>
		/// <example>
		/// Readable Example:
		///     TorlaNorUser user = null;
		///     //...
		///     user.LastName   = "Smith";
		/// Writeable Example:
		///     TorlaNorUser user = null;
		///     //...
		///     Console.WriteLine(user.FirstName + user.MiddleName + user.LastName);
		/// </example>
		public string LastName       
		{ 
			get { return m_lastName; }
			set { m_lastName = value; }
		}

		/// <summary>
		/// GroupPolicy is readable only and is used to map to a TorlaNorGroupPolicy object.
		/// It can be a null value if no group policy has been associated with this user.
		/// </summary>
		/// <example>
		/// TorlaNorUser user = null;
		/// TorlaNorGroupPolicy groupPolicy;
		/// //...
		/// groupPolicy = user.GroupPolicy;
		/// if(groupPolicy != null)
		/// { 
		///    //...
		/// }
		/// </example>
        public TorlaNorGroupPolicy GroupPolicy
		{
            get 
			{
				// Returns a new TorlaNorGroupPolicy built from the stored one rather than the
				// stored instance itself. Replacing the returned object does not change this
				// user's association.
				if (m_grpolicy == null) 
					return null;

                TorlaNorGroupPolicy gp = new TorlaNorGroupPolicy(m_grpolicy);
				return gp;
			}
		}


		/// <summary>
		/// Aliases is readable only and is used to get the collection of TorlaNorAlias objects.
		/// </summary>
		/// <example>
		/// TorlaNorUser user = null;
		/// TorlaNorAlias alias;
		/// //...
		/// foreach(alias in user.Aliases) { // this loop enumerates the TorlaNorAlias objects
		///    //...
		/// }
		/// </example>
        public System.Collections.ObjectModel.ReadOnlyCollection<TorlaNorAlias> Aliases
		{
			// AsReadOnly wraps the live list, so the returned collection reflects later associate
			// and disassociate calls. It blocks adding or removing through the wrapper but not
			// changes to the alias objects themselves.
			get { return m_alias.AsReadOnly(); }
		}

		/// <summary>
		/// GroupHierarchies is readable only and is used to get the collection of TorlaNorGroupHierarchy 
		/// objects.
		/// </summary>
		/// <example>
		/// TorlaNorUser user = null;
		/// TorlaNorGroupHierarchy groupHierarchy;
		/// //...
		/// foreach(groupHierarchy in user.GroupHierarchies) { // this loop enumerates the TorlaNorGroupHierarchy objects
		///    //...
		/// }
		/// </example>
        public System.Collections.ObjectModel.ReadOnlyCollection<TorlaNorGroupHierarchy> GroupHierarchies
		{
			get { return m_grhierarchy.AsReadOnly(); }
		}

		/// <summary>
		/// User preferences are read-only now. They are available through TorlaNorSettingsUserLevel object after
		/// getting Settings property from the user object.
		/// </summary>
		public TorlaNorSettingsUserLevel Settings
		{
			// Returns the stored object itself, so changes made through it apply to this user
			// directly.
			get { return m_settings; }
		}

		/// <summary>
		/// HomeInfo is readable/writable.
		/// </summary>
		/// <example>
		/// Readable Example:
		///     TorlaNorUser user = null;
		///     //...
		///     user.HomeInfo = new TorlaNorHomeInfo();
		/// Writeable Example:
		///     TorlaNorUser user = null;
		///     //...
		///     Console.WriteLine(user.HomeInfo.Phone);
		/// </example>
		public TorlaNorHomeInfo HomeInfo
		{
			get { return m_homeInfo; }
			set { m_homeInfo = value; }
		}

		/// <summary>
		/// BusinessInfo is readable/writable.
		/// </summary>
		/// <example>
		/// Readable Example:
		///     TorlaNorUser user = null;
		///     //...
		///     user.BusinessInfo = new TorlaNorBusinessInfo();
		/// Writeable Example:
		///     TorlaNorUser user = null;
		///     //...
		///     Console.WriteLine(user.BusinessInfo.Phone);
		/// </example>
		public TorlaNorBusinessInfo BusinessInfo
		{
			get { return m_businessInfo; }
			set { m_businessInfo = value; }
		}

		/// <summary>
		/// PersonalInfo is readable/writable.
		/// </summary>
		/// <example>
		/// Readable Example:
		///     TorlaNorUser user = null;
		///     //...
		///     user.PersonalInfo = new TorlaNorPersonalInfo();
		/// Writeable Example:
		///     TorlaNorUser user = null;
		///     //...
		///     Console.WriteLine(user.PersonalInfo.BirthDate);
		/// </example>
		public TorlaNorPersonalInfo PersonalInfo
		{
			get { return m_personalInfo; }
			set { m_personalInfo = value; }
		}

		/// <summary>
		/// PermissionLevel is read-only. The permission level determines whether this user has privilege
		/// to run administrative tasks etc.
		/// </summary>
		public AccessLevel PermissionLevel
		{
			// Set only by the constructors, LoadPermission and the private SetPermissionLevel.
			get { return m_permissionLevel; }
		}

		#region Static methods

		/// <summary>
		/// Ascending comparer for use with List.Sort. A null user sorts before any non-null user
		/// and two nulls are equal. Names are compared ordinally ignoring case, so "bob" and "BOB"
		/// tie, and a null name sorts before any string.
		/// </summary>
		public static int CompareByAccountName(TorlaNorUser u1, TorlaNorUser u2)
		{
			if (u1 == null)
			{
				if (u2 == null)
				{
					return 0;
				}
				return -1;
			}

			if (u2 == null)
			{
				return 1;
			}

			return String.Compare(u1.AccountName, u2.AccountName, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Mirror of CompareByAccountName: the null results are negated and the String.Compare
		/// arguments are swapped, so nulls sort last and names run from Z to A.
		/// </summary>
		public static int CompareByAccountNameDesc(TorlaNorUser u1, TorlaNorUser u2)
		{
			if (u1 == null)
			{
				if (u2 == null)
				{
					return 0;
				}
				return 1;
			}

			if (u2 == null)
			{
				return -1;
			}

			return String.Compare(u2.AccountName, u1.AccountName, StringComparison.OrdinalIgnoreCase);
		}
	
		/// <summary>
		/// Same null handling and ordering rule as CompareByAccountName, applied to FirstName.
		/// </summary>
		public static int CompareByFirstName(TorlaNorUser u1, TorlaNorUser u2)
		{
			if (u1 == null)
			{
				if (u2 == null)
				{
					return 0;
				}
				return -1;
			}

			if (u2 == null)
			{
				return 1;
			}

			return String.Compare(u1.FirstName, u2.FirstName, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Descending FirstName order, built the same way as CompareByAccountNameDesc.
		/// </summary>
		public static int CompareByFirstNameDesc(TorlaNorUser u1, TorlaNorUser u2)
		{
			if (u1 == null)
			{
				if (u2 == null)
				{
					return 0;
				}
				return 1;
			}

			if (u2 == null)
			{
				return -1;
			}

			return String.Compare(u2.FirstName, u1.FirstName, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Same pattern as CompareByFirstName, applied to MiddleName.
		/// </summary>
		public static int CompareByMiddleName(TorlaNorUser u1, TorlaNorUser u2)
		{
			if (u1 == null)
			{
				if (u2 == null)
				{
					return 0;
				}
				return -1;
			}

			if (u2 == null)
			{
				return 1;
			}

			return String.Compare(u1.MiddleName, u2.MiddleName, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Descending MiddleName order; null users go last.
		/// </summary>
		public static int CompareByMiddleNameDesc(TorlaNorUser u1, TorlaNorUser u2)
		{
			if (u1 == null)
			{
				if (u2 == null)
				{
					return 0;
				}
				return 1;
			}

			if (u2 == null)
			{
				return -1;
			}

			return String.Compare(u2.MiddleName, u1.MiddleName, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Same pattern as CompareByFirstName, applied to LastName.
		/// </summary>
		public static int CompareByLastName(TorlaNorUser u1, TorlaNorUser u2)
		{
			if (u1 == null)
			{
				if (u2 == null)
				{
					return 0;
				}
				return -1;
			}

			if (u2 == null)
			{
				return 1;
			}

			return String.Compare(u1.LastName, u2.LastName, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Descending LastName order; null users go last.
		/// </summary>
		public static int CompareByLastNameDesc(TorlaNorUser u1, TorlaNorUser u2)
		{
			if (u1 == null)
			{
				if (u2 == null)
				{
					return 0;
				}
				return 1;
			}

			if (u2 == null)
			{
				return -1;
			}

			return String.Compare(u2.LastName, u1.LastName, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Picks one of the eight comparers. Any direction other than Ascending yields the
		/// descending version, and None or an unlisted SortBy always yields ascending account-name
		/// order, ignoring sortDir. For example, (LastName, Descending) returns
		/// CompareByLastNameDesc.
		/// </summary>
		public static Comparison<TorlaNorUser> GetCompareDelegate(SortBy sortBy, SortingDirection sortDir)
		{
			switch (sortBy)
			{
				case SortBy.AccountName:
					if (sortDir == SortingDirection.Ascending)
					{
						return CompareByAccountName;
					}
					return CompareByAccountNameDesc;

				case SortBy.FirstName:
					if (sortDir == SortingDirection.Ascending)
					{
						return CompareByFirstName;
					}
					return CompareByFirstNameDesc;

				case SortBy.MiddleName:
					if (sortDir == SortingDirection.Ascending)
					{
						return CompareByMiddleName;
					}
					return CompareByMiddleNameDesc;

				case SortBy.LastName:
					if (sortDir == SortingDirection.Ascending)
					{
						return CompareByLastName;
					}
					return CompareByLastNameDesc;

				default:
					return CompareByAccountName;
			}
		}

		#endregion // Static methods

		/// <summary>
		/// UserFactory shouldn't use this. Load a user from XD node <node/>.
		/// </summary>
		/// <param name="node">The node to be loaded.</param>
		/// <returns>A TorlaNorUser object that contains the information that is loaded from the node.</returns>
		internal static TorlaNorUser GetUser(XmlNode node)
		{
			// A null node gives null. Any missing child element makes the indexer return null and
			// the InnerText access throw, which is caught and also gives null, so all five
			// elements are required.
			if (node == null)
			{
				return null;
			}

			TorlaNorUser user;
			try
			{
				user = new TorlaNorUser(node["AccountName"].InnerText);
				// The stored password text goes straight into the field, already encrypted,
				// bypassing the Password setter so it is not encrypted twice.
				user.m_password		= node["Password"].InnerText;
				user.FirstName		= node["FirstName"].InnerText;
				user.MiddleName		= node["MiddleName"].InnerText;
				user.LastName		= node["LastName"].InnerText;
			}
			catch (Exception /*e*/)
			{
				return null;
			}

			// The permission level is left at NormalUser here; LoadPermission reads the
			// AccessLevel element separately.
			return user;
		}

		/// <summary>
		/// Load the permission level of the user from XmlNode <node/>.
		/// </summary>
		/// <param name="node">The node to be loaded.</param>
		/// <returns>True if the load succeed and vice versa.</returns>
		internal bool LoadPermission(XmlNode node)
		{
			if (node == null)
			{
				return false;
			}

			// System.Enum.Parse is slow and we should really use this method instead of that.
			// Anyway this is not a performance critical segment.
			try
			{
				// A missing AccessLevel element throws on InnerText and the method returns false.
				// Matching is exact and case-sensitive against the enum names SaveToFile writes;
				// any other text, including "NormalUser", leaves the current level unchanged and
				// still returns true.
				string	sLevel = node["AccessLevel"].InnerText;
						
				// slow, but we don't care; it's really not doing that that much work here
    
				if ( sLevel == (AccessLevel.DomainAdmin.ToString()) )
				{
					m_permissionLevel = AccessLevel.DomainAdmin;
				}

				if ( sLevel == (AccessLevel.SystemAdmin.ToString()) )
				{
					m_permissionLevel = AccessLevel.SystemAdmin;
				}
			}
			catch (Exception /*e*/)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Load information (e.g. phone number) from file.
		/// </summary>
		/// <param name="path">Path to the configuration file.</param>
		/// <returns>True if the load succeeds and vice versa.</returns>
		public bool LoadInfoFromFile(string path)
		{
			// The same lock object guards SaveInfo, so a load and a save on one object never
			// interleave. Separate user objects for the same account do not share this lock.
			lock(m_xmlFileSyncObj)
			{
				return LoadInfoFromFileThreadUnsafe(path);
			}
		}

		private bool LoadInfoFromFileThreadUnsafe(string path)
		{
			XmlDocument	doc = new XmlDocument();
			FileStream	fs = null;

			bool result;

			try
			{
				// Any failure, such as a missing file or malformed XML, is caught and reported as
				// false.
				fs = new FileStream(path, FileMode.Open, FileAccess.Read);
				doc.Load(fs);


				XmlNode documentElement = doc.DocumentElement;

				// The three info objects are replaced in this order. If a later GetInfo throws,
				// the ones already assigned keep their new values and the rest keep their old
				// ones.
				PersonalInfo	= TorlaNorPersonalInfo.GetInfo(documentElement);
				HomeInfo		= TorlaNorHomeInfo.GetInfo(documentElement);
				BusinessInfo	= TorlaNorBusinessInfo.GetInfo(documentElement);

				// all done
				result = true;
			}
			catch (Exception /*e*/)
			{
				result = false;
			}
			finally
			{
				if (fs != null)
				{
					// Closing in finally releases the read handle even when Load throws.
					fs.Close();
				}
			}

			return result;
		}

        /// <summary>
        /// Saves user information to an Xml Node.
        /// </summary>
        /// <param name="writer">writer to write the information to</param>
        public void SaveToFile(XmlWriter writer)
        {
            // Writes one TorlaNorUser element holding the stored ciphertext and the enum name of
            // PermissionLevel, which is the layout GetUser and LoadPermission read back. Contact
            // info is not included; SaveInfo writes it to Info.xml. A null writer is ignored.
            if (writer == null) 
                return;

		    writer.WriteStartElement("TorlaNorUser");
		    writer.WriteElementString("AccountName", AccountName);
		    writer.WriteElementString("Password", m_password);
		    writer.WriteElementString("FirstName", FirstName);
		    writer.WriteElementString("MiddleName", MiddleName);
		    writer.WriteElementString("LastName", LastName);
		    writer.WriteElementString("AccessLevel", PermissionLevel.ToString() );

            writer.WriteEndElement();
        }

		/// <summary>
		/// Save the information of a user, such as first name, middle name, last name etc.
		/// </summary>
		/// <returns>True if the save succeeds and vice versa.</returns>
		public bool SaveInfo()
		{
			lock(m_xmlFileSyncObj)
			{
				return SaveInfoThreadUnsafe();
			}
		}

		private bool SaveInfoThreadUnsafe()
		{
			string	oldPath		= null;
			string	tmpPath		= null;
			string	oriPath		= null;
			string	bkupPath	= null;

			bool	fRetVal		= false;

			// Throws when the users root is missing. Any exception inside the try, including
			// "Domain not found." or one caused by a null Domain, is passed on to the caller
			// rather than turned into false.
			if (!Directory.Exists(TorlaNorConfigManager.Instance.UsersDirectory))
			{
				throw new Exception("Configuration not found.");
			}

			try
			{
				// The layout is UsersDirectory/DomainName/AccountName/Info.xml. The domain folder
				// must already exist, while the user folder is created on demand.
				string	domainPath = Path.Combine(TorlaNorConfigManager.Instance.UsersDirectory, Domain.DomainName);
			
				if (!Directory.Exists(domainPath))
				{
					throw new Exception("Domain not found.");
				}

				string	userPath = Path.Combine(domainPath, AccountName);

				if (!Directory.Exists(userPath))
				{
					Directory.CreateDirectory(userPath);
				}
			
				// Info.xml is the live file, .bak is a copy taken before writing, .tmp holds the
				// new content, and .ori is the third name passed to TrySaveRenameFile.
				oldPath		= Path.Combine(userPath, "Info.xml");
				tmpPath		= Path.Combine(userPath, "Info.xml.tmp");
				oriPath		= Path.Combine(userPath, "Info.xml.ori");
				bkupPath	= Path.Combine(userPath, "Info.xml.bak");

				// The backup is taken before anything new is written, so the previous content
				// survives even if a later step fails.
				TorlaNorUtils.CopyFile(oldPath, bkupPath);
				// New content goes to the temporary file first. The live file is only touched by
				// the rename step below, and only when this write succeeded.
				fRetVal	= SaveInfoToFile(tmpPath);
			
				// save the new file ONLY if the current one is still there and
				// we were successful writing them as well

				if (fRetVal == false)
				{
					// the original wasn't loaded (don't you believe it - we have logic that CAN DO THIS)
					// so we don't want to save the bogus file
					TorlaNorUtils.QuietFileDelete(tmpPath);
				}
				else
				{
					// The rename step's result becomes the return value; false means Info.xml was
					// not replaced.
					fRetVal = TorlaNorUtils.TrySaveRenameFile(oldPath, tmpPath, oriPath);
				}
			}
			catch (Exception e)
			{
				throw e;
			}

			return fRetVal;
		}

		private bool SaveInfoToFile(string path)
		{
			// With no contact info at all, nothing is written and false is returned, so SaveInfo
			// deletes the temp path and leaves Info.xml as it was.
			if (PersonalInfo == null && HomeInfo == null && BusinessInfo == null)
			{
				return false;
			}

			XmlWriterSettings xsettings = new XmlWriterSettings();
			xsettings.Indent = true;
			xsettings.IndentChars = "\t";
			xsettings.ConformanceLevel = ConformanceLevel.Document;
			xsettings.CheckCharacters = false;
			// Because CloseOutput is false, closing the writer leaves the FileStream open; the
			// finally block closes both, the writer first.
			xsettings.CloseOutput = false;
			xsettings.OmitXmlDeclaration = false;

			FileStream fs = null;
			XmlWriter writer = null;

			bool result;

			try
			{
				// FileMode.Create truncates any temp file left from an earlier attempt, and
				// FileShare.None stops others from opening it while it is being written.
				fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
				writer = XmlWriter.Create(fs, xsettings);

				writer.WriteStartDocument();
				// The root element Info holds whichever of the personal, home and business
				// sections are non-null, in that order. LoadInfoFromFile passes this root to each
				// GetInfo.
				writer.WriteStartElement("Info");

				if (PersonalInfo != null)
				{
					PersonalInfo.SaveToFile(writer);
				}

				if (HomeInfo != null)
				{
					HomeInfo.SaveToFile(writer);
				}

				if (BusinessInfo != null)
				{
					BusinessInfo.SaveToFile(writer);
				}

				writer.WriteEndElement();
				writer.WriteEndDocument();
				writer.Flush();

				result = true;
			}
			catch (Exception /*e*/)
			{
				// Any write error yields false, which makes SaveInfo delete the partial temp file.
				result = false;
			}
			finally
			{
				if (writer != null)
				{
					writer.Close();
				}

				if (fs != null)
				{
					fs.Close();
				}
			}

			return result;
		}

		/// <summary>
		/// Adds the alias unless it is null, has a null or empty name, or has a name already
		/// present ignoring case; for example, adding "Sales" when "sales" is listed returns false.
		/// Only this user's list changes; the alias's own member list is not touched.
		/// </summary>
		internal bool AssociateWithAlias(TorlaNorAlias alias)
		{
			// Check the arguments
			if (alias == null)
			{
				return false;
			}
			if (alias.AliasName == null || alias.AliasName.Length == 0)
			{
				return false;
			}
			if (m_alias.Exists(delegate(TorlaNorAlias e) { return (e != null) && 
																 (e.AliasName != null) &&
																 e.AliasName.Equals(alias.AliasName, StringComparison.OrdinalIgnoreCase); }))
			{
				return false;
			}

			// Note that the dependency MUST be made from the process of the entity
			// so we don't have to call associate here.
			
			m_alias.Add(alias);
			return true;
		}

		/// <summary>
		/// Destroy the association of an alias with this user.
		/// </summary>
		/// <param name="alias">A TorlaNorAlias objects to be disassociated.</param>
		/// <returns>True if the operation succeeds and vice versa.</returns>
		internal bool DisassociateWithAlias(TorlaNorAlias alias)
		{
			// Check the arguments
			if (alias == null)
			{
				return false;
			}
			if (alias.AliasName == null || alias.AliasName.Length == 0)
			{
				return false;
			}

			// Check if the alias exists
			int idx = m_alias.FindIndex(delegate(TorlaNorAlias e) { return e != null &&
				                                                          e.AliasName != null && 
																		  e.AliasName.Equals(alias.AliasName, StringComparison.OrdinalIgnoreCase); });
			
			if (idx < 0)
			{
				return false;
			}

			try
			{
				// Matching is by alias name ignoring case, so the entry removed may be a different
				// object from the argument.
				TorlaNorAlias thisAlias = m_alias[idx];

				// remove the user from the alias
				if (thisAlias.Members != null && AccountName != null && Domain != null && Domain.DomainName != null)
				{

					// Members are held as "account@domain" strings, and only the first
					// case-insensitive match is removed from the alias. This step is skipped when
					// Members, AccountName, Domain or its name is null.
					string thisMember = string.Format("{0}@{1}", AccountName, Domain.DomainName);

					int i1 = thisAlias.Members.FindIndex(delegate(string m) { return (m != null) && (m.Equals(thisMember, StringComparison.OrdinalIgnoreCase) ); });
					
					if (i1 >= 0) 
					{
						thisAlias.Members.RemoveAt(i1);
					}
				}
				// The user's own entry is removed even when no member string matched.
				m_alias.RemoveAt(idx);
				return true;
			}
			catch (Exception /*e*/)
			{
				// An exception thrown before RemoveAt leaves this user's list unchanged and
				// returns false.
				return false;
			}
		}

		/// <summary>
		/// Associate with a group policy.
		/// </summary>
		/// <param name="groupPolicy">A TorlaNorGroupPolicy object to be associated with.</param>
		/// <returns>True if the operation succeeds and vice versa.</returns>
		internal bool AssociateWithGroupPolicy(TorlaNorGroupPolicy groupPolicy)
		{
			// Check the arguments
			if (groupPolicy == null)
			{
				return false;
			}
			if (groupPolicy.GroupPolicyName == null || groupPolicy.GroupPolicyName.Length == 0)
			{
				return false;
			}

			// Replaces any earlier policy without comparing names; no duplicate check is needed
			// because only one policy is kept.
			m_grpolicy = groupPolicy;
			return true;
		}

		internal bool DisassociateWithGroupPolicy(TorlaNorGroupPolicy groupPolicy)
		{
			// Check the arguments
			if (groupPolicy == null)
			{
				return false;
			}
			if (groupPolicy.GroupPolicyName == null || groupPolicy.GroupPolicyName.Length == 0)
			{
				return false;
			}
			// Clears only when the held policy has the same name, ignoring case. A different name,
			// or no policy held, returns false and keeps the current state.
			if (m_grpolicy != null && m_grpolicy.GroupPolicyName.Equals(groupPolicy.GroupPolicyName, StringComparison.OrdinalIgnoreCase))
			{
				m_grpolicy = null;
				return true;
			}
			return false;
		}

		internal bool AssociateWithGroupHierarchy(TorlaNorGroupHierarchy groupHierarchy)
		{
			// Check the arguments
			if (groupHierarchy == null)
			{
				return false;
			}
			if (groupHierarchy.GroupHierarchyName == null || groupHierarchy.GroupHierarchyName.Length == 0)
			{
				return false;
			}
			// Same uniqueness rule as for aliases: a hierarchy whose name is already present,
			// ignoring case, is rejected.
			if (m_grhierarchy.Exists(delegate(TorlaNorGroupHierarchy e) { return (e != null) && 
																				 (e.GroupHierarchyName != null) && 
																				 e.GroupHierarchyName.Equals(groupHierarchy.GroupHierarchyName, StringComparison.OrdinalIgnoreCase); }))
			{
				return false;
			}

			// Note that the dependency MUST be made from the process of the entity
			// so we don't have to call associate here.
			m_grhierarchy.Add(groupHierarchy);
			return true;
		}

		internal bool DisassociateWithGroupHierarchy(TorlaNorGroupHierarchy groupHierarchy)
		{
			// Check the arguments
			if (groupHierarchy == null)
			{
				return false;
			}
			if (groupHierarchy.GroupHierarchyName == null || groupHierarchy.GroupHierarchyName.Length == 0)
			{
				return false;
			}

			// Check if the group hierarchy exists
			int idx = m_grhierarchy.FindIndex(delegate(TorlaNorGroupHierarchy e) { return (e != null) && 
																						 (e.GroupHierarchyName != null) && 
																						 e.GroupHierarchyName.Equals(groupHierarchy.GroupHierarchyName, StringComparison.OrdinalIgnoreCase); });
			if (idx < 0)
			{
				return false;
			}

			try
			{
				// Removes the first entry with the same name ignoring case; no other object is
				// updated.
				m_grhierarchy.RemoveAt(idx);
				return true;
			}
			catch (Exception /*e*/)
			{
				return false;
			}
		}

		/// <summary>
		///	Adds a folder to the user's list of folders
		/// </summary>
		/// <param name="folderName">Name of the folder.</param>
		/// <returns>Reference to new ITorlaNorFolder created, on success. null otherwise</returns>
		public ITorlaNorFolder AddFolder<T>(string folderName) where T : ITorlaNorFolderItem
		{
			// Throws for an empty name or when a folder of type T with that name already exists.
			// Otherwise it asks the manager to create the folder and returns it read back through
			// GetFolder, or null if the manager reports failure.
			if (string.IsNullOrEmpty(folderName))
			{
				throw new ArgumentException("folderName is null");
			}
			if (!m_mailboxInitialised)
			{
				// Registers "account@domain" with the folder manager once; the same step starts
				// every folder method below. It needs Domain to be set, otherwise the DomainName
				// access throws.
				m_folderManager.InitUser(String.Format("{0}@{1}",AccountName,Domain.DomainName));
				m_mailboxInitialised = true;
			}
			// GetFolder throws ArgumentException for any T other than TorlaNorMailBase or
			// TorlaNorContactBase, so AddFolder does too.
			if (GetFolder<T>(folderName) == null)
			{
				if (m_folderManager.AddFolder<T>(this, folderName))
				{
					return GetFolder<T>(folderName);
				}
			}
			else
			{ 
				throw new ArgumentException("A folder with the same name already exists");
			}
			return null;
		}

		///  <summary>
		///  Delete the selected folder, and everything in it
		/// </summary> 
		/// <param name="folderName">Name of selected folder</param>
		
		public bool DeleteFolder<T>(string folderName) where T : ITorlaNorFolderItem
		{
			if (string.IsNullOrEmpty(folderName))
			{
				throw new ArgumentException("folderName is null or empty");
			}

			if (!m_mailboxInitialised)
			{
				m_folderManager.InitUser(String.Format("{0}@{1}", AccountName, Domain.DomainName));
				m_mailboxInitialised = true;
			}

			// Permanence is decided by name through TorlaNorFolderFactory before the lookup, so a
			// permanent name is refused even if no folder of that name exists.
			if(TorlaNorFolderFactory.IsFolderPermanent(folderName))
			{
				throw new InvalidOperationException("This is a permanent folder, you cannot delete it.");
			}

			ITorlaNorFolder folder = GetFolder<T>(folderName);
			
			if(folder == null)
			{
				throw new ArgumentException("The folder you are deleting does not exist. Check the folder name.");
			}

			// Returns the manager's result; only the arguments and the folder's existence are
			// checked here.
			if (!(m_folderManager.DeleteFolder<T>(String.Format("{0}@{1}", AccountName, Domain.DomainName), folderName)))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Rename a folder.
		/// </summary>
		/// <param name="existingName">Existing name of folder</param>
		/// <param name="newName">new name to be given.</param>
		/// <returns>true, if renamed sucessfully.</returns>
		public bool RenameFolder<T>(string existingName, string newName) where T : ITorlaNorFolderItem			
		{
			// A null or empty existingName or newName is rejected by GetFolder's ArgumentException
			// rather than by a check in this method.
			if (!m_mailboxInitialised)
			{
				m_folderManager.InitUser(String.Format("{0}@{1}",AccountName, Domain.DomainName));
				m_mailboxInitialised = true;
			}

			ITorlaNorFolder folderTemp = GetFolder<T>(existingName);

			if (folderTemp == null)
			{
				throw new ArgumentException("The folder to be renamed does not exist. Check the folder name.");
			}

			// Permanence here is read from the folder object's IsPermanent, not from the name as
			// in DeleteFolder.
			if (folderTemp.IsPermanent)
			{
				throw new InvalidOperationException("This is a permanent folder, you cannot rename it.");
			}

			// The name clash is checked only among folders of the same item type, using the same
			// path lookup as GetFolder.
			if (GetFolder<T>(newName) != null)
			{
				throw new ArgumentException("The new folder name specified is already used by another folder. Choose another name.");
			}

			if (!m_folderManager.RenameFolder<T>(AccountName + "@" + Domain.DomainName, existingName, newName))
			{
				return false;
			}
			// After the manager has renamed the folder, Name is also updated on the folder object
			// fetched above.
			folderTemp.Name = newName;

			return true;
		}

        /// <summary>
        /// Returns the total number of items in a folder.
        /// </summary>
        /// <param name="folderType">It may be either Mail or Contact folder type.</param>
        /// <returns>Returns the items count in the folder.</returns>
		public int GetItemsCount(TorlaNorFoldersManager.FolderItemType folderType)
		{
			// This method and the two that follow all register the mailbox if needed, then pass
			// the "account@domain" string and the item type straight to the manager.
			if (!m_mailboxInitialised)
			{
				m_folderManager.InitUser(String.Format("{0}@{1}",AccountName, Domain.DomainName));
				m_mailboxInitialised = true;
			}
			return m_folderManager.GetItemsCount(AccountName + "@" + Domain.DomainName, folderType);
		}
		/// <summary>
		/// Returns the total number of folders. 
		/// </summary>
        /// <param name="folderType">It may be either Mail or Contact folder type.</param>
        /// <returns>Returns the folders count.</returns>
		public int GetFoldersCount(TorlaNorFoldersManager.FolderItemType folderType)
		{
			if (!m_mailboxInitialised)
			{
				m_folderManager.InitUser(String.Format("{0}@{1}",AccountName, Domain.DomainName));
				m_mailboxInitialised = true;
			}
			return m_folderManager.GetFoldersCount(AccountName + "@" + Domain.DomainName, folderType);
		}
		/// <summary>
		/// Gets the Mail size in bytes.
		/// </summary>
		/// <returns>Size of Mail in All user folders.</returns>
		public UInt64 GetSizeInBytes(TorlaNorFoldersManager.FolderItemType folderType)
		{
			if (!m_mailboxInitialised)
			{
				m_folderManager.InitUser(String.Format("{0}@{1}",AccountName, Domain.DomainName));
				m_mailboxInitialised = true;
			}
			return m_folderManager.GetSizeInBytes(AccountName + "@" + Domain.DomainName, folderType);
		}
		///<summary>
		///Get Folders list and Folders mail/contacts count.
		///</summary>
		/// <param name="folderType">Mail/Contact folders specifier.</param>
		/// <param name="permanencyType">Folder item type (permanent, normal, both)</param>
		/// <returns>Returns the list of folder names</returns>
		public List<ITorlaNorFolder> GetFolderNames(TorlaNorFoldersManager.FolderItemType folderType, TorlaNorFoldersManager.FolderPermanencyType permanencyType)
		{
			if (!m_mailboxInitialised)
			{
				m_folderManager.InitUser(String.Format("{0}@{1}",AccountName, Domain.DomainName));
				m_mailboxInitialised = true;
			}
			// Unlike the other queries, this passes the user object itself. Every GetFolder lookup
			// asks the manager for this list again.
			return m_folderManager.GetFolderNames(this, folderType, permanencyType);
		}

        /// <summary>
        /// Gets the specified Folder object reference.
        /// </summary>
        /// <param name="folderName">Name of the folder.</param>
        /// <returns>Folder object reference.</returns>
		public ITorlaNorFolder GetFolder<T>(string folderName) where T : ITorlaNorFolderItem
		{
			if (string.IsNullOrEmpty(folderName))
			{
				throw new ArgumentException("folderName is null or empty.");
			}

			List<ITorlaNorFolder> queryResult;

            // The type match is exact: only TorlaNorMailBase selects mail folders and only
            // TorlaNorContactBase selects contact folders, so a derived type falls through to the
            // exception. Both permanent and normal folders are searched.
            if (typeof(T) == typeof(TorlaNorMailBase))
			{
				queryResult = GetFolderNames(TorlaNorFoldersManager.FolderItemType.Mail, TorlaNorFoldersManager.FolderPermanencyType.Both);

				return FindFolderByName(queryResult, folderName);
			}

            if (typeof(T) == typeof(TorlaNorContactBase))
			{
				queryResult = GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact, TorlaNorFoldersManager.FolderPermanencyType.Both);
				return FindFolderByName(queryResult, folderName);
			}

			throw new ArgumentException("Invalid folder type");
		}

		/// <summary>
		/// Searches the foldersList and returns the folder with the specified name.
		/// </summary>
		/// <param name="foldersList"></param>
		/// <param name="folderName">Name of the folder.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1502:AvoidExcessiveComplexity")]
		ITorlaNorFolder FindFolderByName(List<ITorlaNorFolder> foldersList, string folderName)
		{
			// Split the folder name into folder names.
            string[] folders = folderName.Split(new char[] { '/' });

            // Walks the path one level at a time. Level 0 searches the top-level list, and each
            // later level searches the Subfolders of the folder found one level up.
            List<ITorlaNorFolder> tempSubfolders = foldersList;
            ITorlaNorFolder folder = null;

            for (int i = 0; i < folders.Length; i++)
            {
                if (i != 0)
                {
					// folder is non-null here, because the loop breaks as soon as a level is not
					// found.
					tempSubfolders = new List<ITorlaNorFolder>(folder.Subfolders);

                    // If no parent folders exist
                    if (tempSubfolders == null)
                    {
                        folder = null;
                        break;
                    }
                }
                string folderFullPath = folders[i];
                // Rebuilds the path up to this level, since subfolder names are matched as full
                // paths. For "Inbox/Work/Old", level 1 looks under "Inbox" for a subfolder named
                // "Inbox/Work", and level 2 looks under that for "Inbox/Work/Old".
                for (int j = i - 1; j >= 0; j--)
                {
                    folderFullPath = folders[j] + '/' + folderFullPath;
                }
                // The name comparison ignores case, and the first match in the list wins.
                folder = tempSubfolders.Find(delegate(ITorlaNorFolder e) 
                { return string.Compare(e.Name, folderFullPath, true) == 0; });

                // folder doesn't exist.
                if (folder == null)
                {
                    break;
                }
            }
            // Null means some level of the path was not found.
            return folder;
		}

		/// <summary>
        /// Check whether the specified mail folder exists or not.
		/// </summary>
		/// <param name="folderName">e.g. \\Trash\\ or Inbox \\ public , and separator is '\\'. </param>
		/// <returns>True if the mail folder exists and vice versa.</returns>
		public bool CheckMailbox(string folderName)
		{
			if (string.IsNullOrEmpty(folderName))
			{
				return false;
			}
			// Skips the one-time InitUser step the other folder methods run, and passes the name
			// straight to the manager's check.
			return m_folderManager.CheckMailbox(String.Format("{0}@{1}",this.AccountName,this.Domain.DomainName), folderName);
		}

		internal static string HashPassword(string password, string accountName)
		{
			// Concatenates the password, the static hash key and the account name before hashing,
			// so the same password gives a different hash for each account.
			return TorlaNorUtils.GetMd5Hash(password + m_hashKey + accountName);
		}

		/// <summary>
		/// Encrypts with a key and IV derived from the account name and returns Base64 text. On any
		/// failure it logs a critical error naming the account and returns null instead of
		/// throwing. VerifyPassword compares this output with the stored value, so it relies on the
		/// same account and password giving the same text.
		/// </summary>
		internal static string EP(string password, string accountName)
		{
			try 
			{
				byte[] Key;
				byte[] IV;

				_GetKeyAndIV(accountName, out Key, out IV);

				return Convert.ToBase64String(TorlaNorUtils.EncryptStringToBytes_AES(password, Key, IV));
			}
			catch (Exception e)
			{
				TorlaNorLogManager.Instance.Error(TorlaNorLogType.CriticalError, "Combined", null, String.Format("Failed to encrypt user's ({0}) password: {1}", accountName, e.ToString()));
				return null;
			}
		}

		internal static string DP(string encryptedPassword, string accountName)
		{
			try
			{
				byte[] Key;
				byte[] IV;
				_GetKeyAndIV(accountName, out Key, out IV);

     			// Reverses EP: it Base64-decodes the text, then decrypts with the same key and IV
     			// derived from the account. Invalid Base64 or a wrong key ends in the catch, which
     			// logs the failure and returns null.
     			return TorlaNorUtils.DecryptStringFromBytes_AES( Convert.FromBase64String(encryptedPassword), Key, IV);
			}
			catch (Exception e)
			{
				TorlaNorLogManager.Instance.Error(TorlaNorLogType.CriticalError, "Combined", null, String.Format("Failed to decrypt user's ({0}) password: {1}", accountName, e));
				return null;
			}
		}

		internal static string DP_UTF16(string encryptedPassword, string accountName)
		{
			try
			{
				byte[] Key;
				byte[] IV;
				_GetKeyAndIV(accountName, out Key, out IV);

     			// Differs from DP only in how the ciphertext bytes are obtained: the string's
     			// UTF-16 code units are used as the bytes instead of Base64-decoding it.
     			return TorlaNorUtils.DecryptStringFromBytes_AES(Encoding.Unicode.GetBytes(encryptedPassword), Key, IV);
			}
			catch (Exception e)
			{
				TorlaNorLogManager.Instance.Error(TorlaNorLogType.CriticalError, "Combined", null, String.Format("Failed to decrypt user's ({0}) password: {1}", accountName, e));
				return null;
			}
		}
		
		private static void _GetKeyAndIV(string accountName, out byte[] finalKey, out byte[] finalIV)
		{
			// A RijndaelManaged instance is created only to read its default key and IV lengths,
			// 32 and 16 bytes, which size the output arrays.
			RijndaelManaged m = new RijndaelManaged();
			finalKey = new byte[m.Key.Length];
			finalIV = new byte[m.IV.Length];

			byte[] UTF7RealKey, UTF7RealIV;
			// Each static string has the account name appended and is then encoded as UTF-7, so
			// the same account always gives the same bytes.
			UTF7RealKey = (new System.Text.UTF7Encoding()).GetBytes(AK + accountName);
			UTF7RealIV = (new System.Text.UTF7Encoding()).GetBytes(IV + accountName);

			// Fits the bytes to the fixed size. Shorter input is copied to the front and the
			// remaining bytes stay zero; longer input is cut, so 40 encoded bytes keep only the
			// first 32 for the key and the first 16 for the IV.
			if (UTF7RealKey.Length < finalKey.Length)
			{
				Array.Copy(UTF7RealKey, finalKey, UTF7RealKey.Length);
			}
			else 
			{ 
				Array.Copy(UTF7RealKey, 0, finalKey, 0, finalKey.Length);
			}
			
			if (UTF7RealIV.Length < finalIV.Length)
			{
				Array.Copy(UTF7RealIV, finalIV, UTF7RealIV.Length);
			}
			else 
			{
				Array.Copy(UTF7RealIV, 0, finalIV, 0, finalIV.Length);
			}
		}

       ///START - Function added to check for valid login.
		/// <summary>
		/// Determine whether the password is correct.
		/// </summary>
		/// <param name="passwordToVerify"></param>
		/// <returns></returns>
		public bool VerifyPassword(string passwordToVerify)
		{
			// Encrypts the candidate with this account's key and IV and compares the result with
			// the stored ciphertext, so the stored password is never decrypted here.
			if ( String.Compare(m_password, EP(passwordToVerify, m_accountName), false) == 0 )
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determine whether the user can login AS the passed username.
		/// </summary>
		/// <param name="user"></param>
		/// <returns>true if logged in as originalo user else false</returns>
		public bool VerifyPassword(TorlaNorUser user)
		{
			// Compares the stored ciphertexts. Since the key and IV come from the account name,
			// two users with the same password but different account names normally hold different
			// values.
			return String.Compare(m_password, user.m_password, false) == 0;
		}

		/// <summary>
		/// Checks the user name and password and calls SetPermissionLevel(string username, AccessLevel permissionLevel)
		/// </summary>
		/// <param name="username">name of the user</param>
		/// <param name="password">password of the user</param>
		/// <param name="permissionLevel">access level which is to be set</param>
		/// <returns>true if the level is set or false otherwise</returns>
		public bool SetPermissionLevel(string username, string password, AccessLevel permissionLevel)
		{

			// Authenticate runs first and && short-circuits, so the level is not touched when the
			// credentials are rejected.
			return (TorlaNorConfigManager.Instance.Authenticate(username, password)
									   && SetPermissionLevel(username, permissionLevel));
		}

		/// <summary>
		/// Checks the user name and calls SetPermissionLevel(string username, AccessLevel permissionLevel)
		/// </summary>
		/// <param name="identity">user authentication identity</param>
		/// <param name="permissionLevel">access level which is to be set</param>
		/// <returns>true if the level is set or false otherwise</returns>
		public bool SetPermissionLevel(IIdentity identity, AccessLevel permissionLevel)
		{
			// Only an authenticated identity gets through; its Name is then checked as a username.
			string username = identity.Name;
			if (!identity.IsAuthenticated)
			{
				return false;
			}
			return SetPermissionLevel(username, permissionLevel);
		}
		///END - Function added to check for valid login.

       /// <summary>
       /// Checks the access rights level Verses the supplied user, 
       /// Only admin can add domains and change and set others access rights
       /// </summary>
       /// <param name="username">the name of the user</param>
       /// <param name="permissionLevel">the access rights which user is to be set</param>
       /// <returns>true if the rights are set</returns>
		private bool SetPermissionLevel(string username, AccessLevel permissionLevel)
		{
			// The requester named by username decides, not this user. "admin" may always set the
			// level. Any other name must parse as an e-mail address of a known user, since
			// MailAddress throws if it does not. A SystemAdmin may set anything, a DomainAdmin is
			// limited as below, and a NormalUser gets false.
			bool bok = false;

			// username is always converted to an email address of format <username>@<domainname>
			// we only want the domain name

			if (username == "admin")
			{
				bok = true;// admin can do anything
			}
			else
			{ // get the domainpart of the account
				MailAddress ma = new MailAddress(username);

				// see if the user has privileges
				TorlaNorUser user = TorlaNorConfigManager.Instance.GetUser(ma.Address);
				if (user == null) // this will always happen in the IMAP module (nobody logs on there) and the Advusermgmt.aspx (since the only logged on user is ApplicationPath.USERNAME_ADMIN
				{
					bok = false;
				}
				else
				{
					if (user.PermissionLevel == AccessLevel.SystemAdmin)
					{
						// system admin can do anything
						bok = true;
					}
					else if (user.PermissionLevel == AccessLevel.DomainAdmin)
					{
						// a domain admin cannot change a user to become a system admin, 
						if (permissionLevel == AccessLevel.SystemAdmin) 
						{
							// we throw an exception because this condition is quite unnatural and should be handled in the web/windows tasks
							
							throw new InvalidOperationException("A domain administrator cannot change a user to become a system administrator.");
						} 
						// A domain admin may not change a system admin's level at all. Both of
						// these cases throw instead of returning false.
						if (this.PermissionLevel == AccessLevel.SystemAdmin) 
						{
							throw new InvalidOperationException("A domain administrator cannot change the permission level of a system administrator.");
						} 

						// a domain admin can't promote others above their domain
						if ((String.Compare(Domain.DomainName, ma.Host, true) == 0) && (permissionLevel <= user.PermissionLevel))
						{
							// Allowed when this user's domain equals the host of the requester's
							// address, ignoring case, and the new level is at most the
							// requester's. For example, a domain admin may make a user of the same
							// domain a DomainAdmin (1 <= 1), but not a user of another domain.
							bok = true;
						}
						else
						{
							bok = false;
						}
					}
				}
			}


			if (bok == false)
			{
				return false;
			}
			
			// Only the level held in memory changes; SaveToFile writes it the next time it runs.
			this.m_permissionLevel = permissionLevel;
			
			return true;
		}
	}
	
	
}
