/*
 * Keeps one domain's users, reserved accounts, aliases, group policies and group hierarchies in
 * memory. It reads and writes them as Config.xml in the domain's folder, plus side files per
 * domain, per user and per policy. The add methods enforce case-insensitive unique names, set each
 * item's Domain back-reference and chain settings objects up to the domain settings; the delete
 * methods undo those links and remove account folders. LoadFromFile and Save share one static
 * lock. Loading replays the add methods section by section, so later sections can find earlier
 * items by name.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

using System.Xml;

using TaldaTec.TorlaNor.Logging;

#endregion Using directives


namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// The five lists are searched linearly with OrdinalIgnoreCase, so a name that differs from an
    /// existing one only in letter case counts as a duplicate. Every add method refuses an item
    /// whose Domain is already set. None of the delete methods here reset Domain, so an object
    /// removed from this domain still reads as owned when handed to an add method again.
    /// </summary>
    [Serializable]
    public class TorlaNorDomainXML : TorlaNorDomainBase, ITorlaNorFolderOwner
    {
        #region Class Constructor

        /// <summary>
        /// The name is passed to the base constructor and also stored in m_domain, because the
        /// overridden DomainName reads that field. The settings come from the factory at
        /// DomainLevel with this domain as owner, and the cast expects that call to return a
        /// TorlaNorSettingsDomainLevel. The lists start empty, so a new domain has no users,
        /// aliases or policies until they are added or loaded from file.
        /// </summary>
        public TorlaNorDomainXML(string DomainName)
            : base(DomainName)
        {
            m_domain = DomainName;
            m_users = new List<TorlaNorUser>();
            m_reserved_users = new List<TorlaNorUser>();
            m_alias = new List<TorlaNorAlias>();
            m_grpolicy = new List<TorlaNorGroupPolicy>();
            m_grhierarchy = new List<TorlaNorGroupHierarchy>();
            m_settings = (TorlaNorSettingsDomainLevel)TorlaNorSettingsFactory.MakeTorlaNorSettings(
                                                TorlaNorSettingsFactory.SettingsCollectionType.DomainLevel,
                                                this);
        } // TorlaNorDomainXML

        #endregion Class Constructor


        #region Public Methods

        /// <summary>
        /// The username must split on '@' into exactly two parts. For example, "name@dom" gives the
        /// account "name", while "name" or "a@b@c" returns false without any lookup. A null
        /// username throws from Split, because nothing checks it first.
        /// </summary>
        public override bool Authenticate(string username, string password)
        {
            string[] user_domain = username.Split('@');
            if (user_domain != null && user_domain.Length == 2)
            {
                // Only the part before '@' is used. The domain part is not compared with
                // DomainName here, so "name@anything" looks up "name" in this domain.
                string accountName = user_domain[0];
                // GetUser(string) searches reserved accounts before regular users, ignoring case,
                // so a reserved account is also reached here. A missing user gives false, and a
                // found one must still pass VerifyPassword.
                TorlaNorUser user = GetUser(accountName);
                return (user != null) 
                    && user.VerifyPassword(password);
            }
            return false;
        }

        #endregion Public Methods


        #region Public Properties

        /// <summary>
        /// The setter replaces only m_domain. Save, DeleteUser, DeleteAllUsers and
        /// DeleteReservedUser rebuild the UsersDirectory\DomainName path on every call, so renaming
        /// the domain points them at another folder without moving anything on disk.
        /// </summary>
        public override string DomainName
        {
            get { return m_domain; }
            set { m_domain = value; }
        } // Domain

        /// <summary>
        /// NoOfUsers counts only m_users, so reserved accounts such as the domain-level folder
        /// account are not included.
        /// </summary>
        public override int NoOfUsers
        {
            get { return m_users.Count; }
        } // NoOfUsers

        /// <summary>
        /// NoOfAliases, NoOfGroupPolicies and NoOfGroupHierarchies are plain list sizes with no
        /// filtering.
        /// </summary>
        public override int NoOfAliases
        {
            get { return m_alias.Count; }
        } // NoOfAliases

        public override int NoOfGroupPolicies
        {
            get { return m_grpolicy.Count; }
        } // NoOfGroupPolicies

        public override int NoOfGroupHierarchies
        {
            get { return m_grhierarchy.Count; }
        } // NoOfGroupHierarchies

        /// <summary>
        /// Settings always returns the same object. Users without a group policy, top-level group
        /// policies and children released by DeleteGroupPolicy with deleteChildGroupPolicies false
        /// all get this object as their settings Parent.
        /// </summary>
        public override TorlaNorSettingsDomainLevel Settings
        {
            get { return m_settings; }
        } // Settings

        #endregion Public Properties


        #region Public Methods

        /// <summary>
        /// These three methods return 0 for every folder type without looking at any user. The
        /// domain's own contact figures come from GetSizeInBytes, GetItemsCount and GetFoldersCount
        /// further down, which ask only the reserved domain-level account.
        /// </summary>
        public override ulong GetUsersSizeInBytes(TorlaNorFoldersManager.FolderItemType folderType)
        {
            return 0;
        } // GetUsersSize

        public override int GetUsersItemsCount(TorlaNorFoldersManager.FolderItemType folderType)
        {
            return 0;
        } // GetUsersFolderItemsCount

        public override int GetUsersFoldersCount(TorlaNorFoldersManager.FolderItemType folderType)
        {
            return 0;
        } // GetUsersFoldersCount

        /// <summary>
        /// The public overload always applies the license check and the default display name.
        /// LoadFromFile calls the internal overload with both switched off.
        /// </summary>
        public override bool AddUser(TorlaNorUser input)
        {
            return AddUser(input, true, true);
        } // AddUser

        // Check license is separated from general Add function so that
        // internal task can bypass license checking (eg. load config from file)
        // Setting Webmail Send Disp Name is separated from general Add function so that
        // config migrated from previous version won't get extra setting
        internal bool AddUser(TorlaNorUser input, bool checkLicense, bool setDisplayName)
        {
            // The license test runs before any input check. When the limit is reached,
            // InvalidOperationException is thrown even for a null input, and nothing changes.
            // ReachedUserLimit compares the config manager's NoOfUsers, not this domain's list,
            // with the licensed number.
            if (checkLicense && ReachedUserLimit())
            {
                throw new InvalidOperationException("You have reached the limit of number of users supported by the license.");
            }

            // A null input or an empty account name returns false with no change.
            if (input == null)
            {
                return false;
            }
            // After this, three name checks run in turn, each ignoring case. A reserved account, a
            // regular user or an alias with the same name makes the method return false. An input
            // whose Domain is already set is also refused, so a user held by another domain object
            // is not taken over.
            if (string.IsNullOrEmpty(input.AccountName))
            {
                return false;
            }

            // Cannot add domain level account as a regular user
            // As folder is stored in user directory. Adding domain user as a regular
            // user will cause the functioning folders to be disposed.
            // Preferably should check during actual file writing not add function.
            if (m_reserved_users.Exists(e => e != null && !string.IsNullOrEmpty(e.AccountName) && e.AccountName.Equals(input.AccountName, StringComparison.OrdinalIgnoreCase))
                || input.Domain != null)
            {
                return false;
            }

            // Do not allow adding user with existing account username (case insensitive)
            if (m_users.Exists(e => e != null && !string.IsNullOrEmpty(e.AccountName) && e.AccountName.Equals(input.AccountName, StringComparison.OrdinalIgnoreCase))
                || input.Domain != null)
            {
                return false;
            }

            // Aliases and users share one name space. AddAlias makes the matching check in the
            // other direction through GetUser.
            if (GetAlias(input.AccountName) != null)
            {
                return false;
            }

            // Domain and list membership are set before the settings-parent checks below. If
            // either exception is thrown, the user is already in m_users with Domain pointing
            // here, and the caller gets the exception instead of a return value.
            input.Domain = this;
            m_users.Add(input);
            // The rule kept here is: a user without a group policy must arrive with a null
            // Settings.Parent and is given the domain Settings, while a user with a group policy
            // must already have a non-null parent. The code does not check which settings object
            // that parent is.
            if (input.GroupPolicy == null)
            {
                // If parent property is not at NULL, that means...

                if (input.Settings.Parent != null)
                {
                    throw new Exception("How come the parent property is not null even though this user does not belong to any group policy. There's a bug somewhere");
                }

                input.Settings.Parent = Settings;
            }
            else
            {
                // If parent property is at NULL, that means...
                if (input.Settings.Parent == null)
                {
                    throw new Exception("How come the parent property is null even though this user already belongs to a group policy. The parent property should point to the group policy's settings");
                }
            }

            // Add default display name setting
            if (setDisplayName)
            {
                // Worked cases: FirstName "A" and LastName "B" give "A B"; only "A" gives "A";
                // only "B" gives "B". With neither set, the string stays empty and the setting
                // block below is skipped.
                string displayName = string.IsNullOrEmpty(input.FirstName) ? string.Empty : input.FirstName;
                if (!string.IsNullOrEmpty(input.LastName))
                {
                    if (string.IsNullOrEmpty(displayName))
                    {
                        displayName = input.LastName;
                    }
                    else
                    {
                        displayName = string.Format("{0} {1}", displayName, input.LastName);
                    }
                }

                if (!string.IsNullOrEmpty(displayName))
                {
                    try
                    {
                        // The field is looked up by the name "Webmail Send Disp Name". The value
                        // is written only when OverridingOrInheriting is true, but Save runs
                        // either way. Any exception, such as a missing field or a failed save, is
                        // swallowed, and AddUser still returns true with the user added.
                        TorlaNorSettingField<string> field = input.Settings.GetSettingField<string>(
                            "Webmail Send Disp Name");
                        if (field.OverridingOrInheriting == true)
                        {
                            field.SettingValue = displayName;
                        }

                        input.Settings.Save();
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            return true;
        } // AddUser

        /// <summary>
        /// failedList must not be null; it is cleared first and then gets every input whose add
        /// returned false, in input order. The result is true only if all adds succeeded, and an
        /// empty input gives true. A license exception leaves this loop part way, with the earlier
        /// users already added.
        /// </summary>
        public override bool AddUser(List<TorlaNorUser> inputList, ref List<TorlaNorUser> failedList)
        {
            bool ret = true;
            failedList.Clear();
            foreach (TorlaNorUser user in inputList)
            {
                if (!AddUser(user))
                {
                    ret = false;
                    failedList.Add(user);
                }
            }
            return ret;
        } // AddUser

        // Reserved User is usually for internal domain level account
        // Should not call AddUser as it's difficult to distinguish Reserved User from Normal User
        internal override bool AddReservedUser(TorlaNorUser input)
        {
            // Reserved accounts skip the license check, the regular-user and alias name checks and
            // all settings-parent wiring. Only a reserved duplicate name or an input whose Domain
            // is set is refused. A reserved account may therefore share its name with a regular
            // user, and GetUser(string) then returns the reserved one.
            if (input == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(input.AccountName))
            {
                return false;
            }
            if (m_reserved_users.Exists(e => e != null && !string.IsNullOrEmpty(e.AccountName) && e.AccountName.Equals(input.AccountName, StringComparison.OrdinalIgnoreCase))
                || input.Domain != null)
            {
                return false;
            }

            input.Domain = this;
            m_reserved_users.Add(input);
            return true;
        }

        /// <summary>
        /// This has the same contract as the batch AddUser: failedList is cleared, collects the
        /// refused inputs in order, and the result is true only when all were added.
        /// </summary>
        internal override bool AddReservedUser(List<TorlaNorUser> inputList, ref List<TorlaNorUser> failedList)
        {
            bool ret = true;
            failedList.Clear();
            for (int idx = 0; idx < inputList.Count; ++idx)
            {
                if (!AddReservedUser(inputList[idx]))
                {
                    ret = false;
                    failedList.Add(inputList[idx]);
                }
            }
            return ret;
        }

        /// <summary>
        /// With SortBy.None the results keep the order of m_users, which is the order the users
        /// were added or loaded.
        /// </summary>
        public override List<TorlaNorUser> GetUser(GetUserBy field, MatchingCondition condition, string searchString)
        {
            return GetUser(field, condition, searchString,
                            TorlaNorUser.SortBy.None, SortingDirection.Ascending);
        } // GetUser

        /// <summary>
        /// Any GetUserBy value other than the four named ones falls through to SearchAllFields.
        /// Reserved accounts never appear, because every search reads only m_users.
        /// </summary>
        public override List<TorlaNorUser> GetUser(GetUserBy field, MatchingCondition condition, string searchString,
                            TorlaNorUser.SortBy sortBy, SortingDirection sortDir)
        {
            List<TorlaNorUser> users = null;
            switch (field)
            {
                case GetUserBy.AccountName:
                    users = SearchAccountName(condition, searchString);
                    break;
                case GetUserBy.FirstName:
                    users = SearchFirstName(condition, searchString);
                    break;
                case GetUserBy.MiddleName:
                    users = SearchMiddleName(condition, searchString);
                    break;
                case GetUserBy.LastName:
                    users = SearchLastName(condition, searchString);
                    break;
                default:
                    users = SearchAllFields(condition, searchString);
                    break;
            } // switch
            
            // Only the four listed SortBy values sort; any other value returns the search order
            // unchanged. The search methods always return a list, even after an internal
            // exception, so Sort never sees null.
            switch (sortBy)
            {
                case TorlaNorUser.SortBy.AccountName:
                case TorlaNorUser.SortBy.FirstName:
                case TorlaNorUser.SortBy.MiddleName:
                case TorlaNorUser.SortBy.LastName:
                    Comparison<TorlaNorUser> compDelegate 
                        = TorlaNorUser.GetCompareDelegate(sortBy, sortDir);
                    users.Sort(compDelegate);
                    break;
            } // switch (sortBy)
            
            return users;
        } // GetUser

        // Get Reserved Users should not be allowed to settings as the main purpose
        // of this is only for getting a general domain level folder
        // eg. Contact Folders
        public override ReadOnlyCollection<TorlaNorUser> GetReservedUser()
        {
            // AsReadOnly wraps the live list rather than copying it. Later adds and deletes show
            // through the returned view, and callers cannot add or remove through it, but they can
            // still change the user objects themselves.
            return m_reserved_users.AsReadOnly();
        }

        public override TorlaNorUser GetUser(string accountName)
        {
            // A null or empty name returns null without searching.
            if (string.IsNullOrEmpty(accountName))
            {
                return null;
            }
            try
            {
                // Reserved accounts are searched first and shadow a regular user with the same
                // name. Authenticate, AddAlias and LoadFromFile's member lookups all go through
                // this order.
                TorlaNorUser found = GetReservedUser(accountName);
                if (found != null)
                {
                    return found;
                }
                // Find returns the first match in list order, skipping null entries and entries
                // with empty names, and returns null when nothing matches. The comparison is
                // OrdinalIgnoreCase, so "USER" finds "user".
                return m_users.Find(e => e != null && !string.IsNullOrEmpty(e.AccountName) && e.AccountName.Equals(accountName, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception xc) { }
            return null;
        } // GetUser

        // Reserved User is usually for internal domain level account
        // This allow returning of user which has been reserved.
        internal override TorlaNorUser GetReservedUser(string accountName)
        {
            // Only m_reserved_users is searched. The match rules are the same as in
            // GetUser(string), and a null or empty name returns null.
            if (string.IsNullOrEmpty(accountName))
            {
                return null;
            }
            try
            {
                return m_reserved_users.Find(e => e != null && !string.IsNullOrEmpty(e.AccountName) && e.AccountName.Equals(accountName, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception xc) { }
            return null;
        }

        /// <summary>
        /// For each regular user, the steps are: delete the account folder, leave its group policy,
        /// let go of its aliases and hierarchies, and clear its settings parent. The lists are
        /// emptied only after every user has been handled, so m_users is not changed while the
        /// foreach runs over it.
        /// </summary>
        public override void DeleteAllUsers()
        {    
            // Delete all users folders
            foreach (TorlaNorUser user in m_users)
            {
                try
                {
                    // The folder is UsersDirectory, then DomainName, then AccountName; for a
                    // domain "dom" and account "acct" that is UsersDirectory\dom\acct. Any failure
                    // here is ignored, so one locked folder does not stop cleanup of the rest.
                    string userDir = Path.Combine(TorlaNorConfigManager.Instance.UsersDirectory, DomainName);
                    string accountDir = Path.Combine(userDir, user.AccountName);
                    if (Directory.Exists(accountDir))
                    {
                        Directory.Delete(accountDir, true);
                    }
                }
                catch (Exception e) { }    
                
                // The policy is looked up again by name in this domain instead of using
                // user.GroupPolicy directly. A user pointing at a policy that is not in m_grpolicy
                // is left unchanged on that side.
                if (user.GroupPolicy != null)
                {
                    TorlaNorGroupPolicy grp = GetGroupPolicy(user.GroupPolicy.GroupPolicyName);
                    if (grp != null)
                    {
                        grp.DeleteUser(user.AccountName);
                    }
                }

                // The settings parent is cleared for each user, so the user's settings no longer
                // inherit from a policy or from the domain.
                user.Settings.Parent = null;

                // Migrated Code from DeleteUser
                int aliasIdx = 0;
                // The index moves only when DisassociateWithAlias returns false. After a true
                // result the same slot is read again, which fits a list that shrinks by one each
                // time an alias lets go.
                while (aliasIdx < user.Aliases.Count)
                {
                    if (user.DisassociateWithAlias(user.Aliases[aliasIdx]) == false)
                    {
                        aliasIdx++;
                    }
                }

                // Migrated Code from DeleteUser
                for (int idx = 0; idx < user.GroupHierarchies.Count; )
                {
                    // Hierarchies use the same pattern: the index advances only on a false result,
                    // and after true the same slot is read again.
                    if (user.GroupHierarchies[idx].DeleteUser(user.AccountName) == false)
                    {
                        idx++;
                    }
                }
            }
            // Reserved accounts are dropped from the list here without deleting their folders and
            // without any alias or settings cleanup. No removed user has its Domain reset.
            m_users.Clear();
            m_reserved_users.Clear();
        }

        public override bool DeleteUser(string accountName)
        {
            // Only regular users are deleted. A reserved account name, or a null, empty or unknown
            // name, returns false.
            if (string.IsNullOrEmpty(accountName))
            {
                return false;
            }
            try
            {
                int idx = m_users.FindIndex(e => e != null && !string.IsNullOrEmpty(e.AccountName) && e.AccountName.Equals(accountName, StringComparison.OrdinalIgnoreCase));
                if (idx < 0)
                {
                    return false;
                }
                TorlaNorUser user = m_users[idx];

                // Delete User Folders
                string userDir = Path.Combine(TorlaNorConfigManager.Instance.UsersDirectory, DomainName);
                string accountDir = Path.Combine(userDir, user.AccountName);
                // The folder is deleted before any in-memory unlinking. If Directory.Delete
                // throws, the catch returns false with the user still listed and all its links
                // intact, though part of the folder may already be gone.
                if (Directory.Exists(accountDir))
                {
                    Directory.Delete(accountDir, true);
                }

                // The policy is found by name in this domain, as in DeleteAllUsers. A user whose
                // policy is not in m_grpolicy keeps whatever link it has on that side.
                if (user.GroupPolicy != null)
                {
                    TorlaNorGroupPolicy grp = GetGroupPolicy(user.GroupPolicy.GroupPolicyName);
                    if (grp != null)
                    {
                        grp.DeleteUser(user.AccountName);
                    }
                }

                // The index stays put after each true result, so the next alias that slides into
                // that slot is checked next.
                int idx2 = 0;
                while (idx2 < user.Aliases.Count)
                {
                    if (user.DisassociateWithAlias(user.Aliases[idx2]) == false)
                    {
                        idx2++;
                    }
                }

                // Same loop for hierarchies: the index moves on only when the hierarchy's
                // DeleteUser returns false.
                int idx3 = 0;
                while (idx3 < user.GroupHierarchies.Count)
                {
                    if (user.GroupHierarchies[idx3].DeleteUser(user.AccountName) == false)
                    {
                        idx3++;
                    }
                }
                
                // Clearing the settings parent comes last, just before removal, so the user's
                // settings inherit from nothing once it is gone from the domain.
                m_users[idx].Settings.Parent = null;
                m_users.RemoveAt(idx);
                return true;
            }
            catch (Exception e) { return false; }
        } // DeleteUser

        /// <summary>
        /// failedList is cleared and then gets each name whose delete returned false, including
        /// null, unknown and reserved names. The result is true only if every delete succeeded.
        /// </summary>
        public override bool DeleteUser(List<string> inputList, ref List<string> failedList)
        {
            bool ret = true;
            failedList.Clear();

            foreach (string acctName in inputList)
            {
                if (!DeleteUser(acctName))
                {
                    ret = false;
                    failedList.Add(acctName);
                }
            }
            return ret;
        } // DeleteUser

        // Reserved User is usually for internal domain level account
        // This allows removing of user which has been reserved.
        internal override bool DeleteReservedUser(string accountName)
        {
            // This reserved-account counterpart of DeleteUser does no alias, policy or settings
            // work, since AddReservedUser never makes those links. AddReservedUserIfNotExist uses
            // it to roll back when Save fails.
            if (string.IsNullOrEmpty(accountName))
            {
                return false;
            }
            try
            {
                int idx = m_reserved_users.FindIndex(e => e != null && !string.IsNullOrEmpty(e.AccountName) && e.AccountName.Equals(accountName, StringComparison.OrdinalIgnoreCase));
                if (idx < 0)
                {
                    return false;
                }
                TorlaNorUser user = m_reserved_users[idx];

                // Delete User Folders
                string userDir = Path.Combine(TorlaNorConfigManager.Instance.UsersDirectory, DomainName);
                string accountDir = Path.Combine(userDir, user.AccountName);
                // The folder path is built the same way as for regular users, so a reserved
                // account's folder sits next to the users' folders in the domain directory.
                if (Directory.Exists(accountDir))
                {
                    Directory.Delete(accountDir, true);
                }

                m_reserved_users.RemoveAt(idx);
                return true;
            }
            catch (Exception e) { return false; }
        }

        public override bool AddAlias(TorlaNorAlias Alias)
        {
            // A null alias, an empty name, a duplicate alias name, an alias whose Domain is set,
            // or a name used by any user or reserved account returns false. The member strings are
            // not checked here.
            if (Alias == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(Alias.AliasName))
            {
                return false;
            }
            if (m_alias.Exists(e => e != null && !string.IsNullOrEmpty(e.AliasName) && e.AliasName.Equals(Alias.AliasName, StringComparison.OrdinalIgnoreCase))
                || Alias.Domain != null)
            {
                return false;
            }
            if (GetUser(Alias.AliasName) != null)
            {
                return false;
            }
            Alias.Domain = this;
            m_alias.Add(Alias);
            return true;
        } // AddAlias

        /// <summary>
        /// outputList is cleared first and then collects each alias that was refused, in input
        /// order. The result is true only if every add succeeded.
        /// </summary>
        public override bool AddAlias(List<TorlaNorAlias> inputList, ref List<TorlaNorAlias> outputList)
        {
            bool ret = true;
            outputList.Clear();
            foreach (TorlaNorAlias alias in inputList)
            {
                if (!AddAlias(alias))
                {
                    ret = false;
                    outputList.Add(alias);
                }
            }
            return ret;
        } // AddAlias

        /// <summary>
        /// For each alias, the domain's users let go of it first, then its hierarchies drop it, and
        /// only after the loop is the list cleared. This keeps m_alias unchanged while it is being
        /// enumerated.
        /// </summary>
        public override void DeleteAllAliases()
        {
            // Remove all aliases from members
            foreach (TorlaNorAlias alias in m_alias)
            {
                if (alias.Members != null)
                {
                    // The member walk works like the one in DeleteAlias. Only members of the form
                    // account@domain whose domain part equals DomainName, ignoring case, are
                    // looked up; after a true result idx is stepped back so the same index is read
                    // again.
                    for (int idx = 0; idx < alias.Members.Count; ++idx)
                    {
                        string member = alias.Members[idx];
                        string[] member_domain = member.Split('@');
                        if (member_domain != null && member_domain.Length == 2
                            && member_domain[1].Equals(DomainName, StringComparison.OrdinalIgnoreCase))
                        {
                            TorlaNorUser user = GetUser(member_domain[0]);
                            if (user != null && user.DisassociateWithAlias(alias) == true)
                            {
                                --idx;
                            }
                        }
                    }
                }

                // The index advances only when the hierarchy's DeleteAlias returns false. After
                // true the same slot is read again, as the entry is expected to have left
                // alias.GroupHierarchies.
                for (int idx = 0; idx < alias.GroupHierarchies.Count; )
                {
                    if (alias.GroupHierarchies[idx].DeleteAlias(alias.AliasName) == false)
                    {
                        idx++;
                    }
                }
            }
            // Aliases lose their Domain link to nothing here; Domain is not reset on any of them.
            m_alias.Clear();
        }

        public override bool DeleteAlias(string aliasName)
        {
            if (string.IsNullOrEmpty(aliasName))
            {
                return false;
            }
            // Any exception inside, for example a null member string reaching Split, returns
            // false. Some members may already have let go of the alias by then, while the alias
            // stays in m_alias.
            try
            {
                int idx = m_alias.FindIndex(e => e != null && !string.IsNullOrEmpty(e.AliasName) && e.AliasName.Equals(aliasName, StringComparison.OrdinalIgnoreCase));
                if (idx < 0)
                {
                    return false;
                }
                TorlaNorAlias alias = m_alias[idx];

                // Remove alias from members
                if (alias.Members != null)
                {
                    // Example with Members ["u1@dom", "u2@other"] and DomainName "DOM". "u1@dom"
                    // splits into "u1" and "dom"; the domain matches ignoring case, so user u1 is
                    // found, and when DisassociateWithAlias returns true idx2 is decremented so
                    // that after ++ the same index is read again. "u2@other" and any entry without
                    // exactly one '@' are skipped.
                    for (int idx2 = 0; idx2 < alias.Members.Count; ++idx2)
                    {
                        string member = alias.Members[idx2];
                        string[] member_domain = member.Split('@');
                        if (member_domain != null && member_domain.Length == 2
                            && member_domain[1].Equals(DomainName, StringComparison.OrdinalIgnoreCase))
                        {
                            TorlaNorUser user = GetUser(member_domain[0]);
                            if (user != null && user.DisassociateWithAlias(alias) == true)
                            {
                                --idx2;
                            }
                        }
                    }
                }

                // The index moves only when a hierarchy's DeleteAlias returns false, so every
                // hierarchy that lists the alias is asked once.
                int idx3 = 0;
                while (idx3 < alias.GroupHierarchies.Count)
                {
                    if (alias.GroupHierarchies[idx3].DeleteAlias(alias.AliasName) == false)
                    {
                        idx3++;
                    }
                }

                // The alias is removed from the list last, after all its member and hierarchy
                // links have been undone.
                m_alias.RemoveAt(idx);
                return true;
            }
            catch (Exception e) { return false; }
        } // DeleteAlias

        /// <summary>
        /// outputList is cleared and receives each name that failed to delete. The result is true
        /// only if every delete succeeded.
        /// </summary>
        public override bool DeleteAlias(List<string> inputList, ref List<string> outputList)
        {
            bool ret = true;
            outputList.Clear();

            foreach (string alias in inputList)
            {
                if (!DeleteAlias(alias))
                {
                    ret = false;
                    outputList.Add(alias);
                }
            }
            return ret;
        } // DeleteAlias

        public override List<TorlaNorAlias> GetAlias(GetAliasBy field, MatchingCondition condition, string searchString)
        {
            return GetAlias(field, condition, searchString,
                            TorlaNorAlias.SortBy.None, SortingDirection.Ascending);
        } // GetAlias

        /// <summary>
        /// Any GetAliasBy value other than the three named ones searches all fields. Only AliasName
        /// and Description sorting is applied; any other SortBy keeps list order.
        /// </summary>
        public override List<TorlaNorAlias> GetAlias(GetAliasBy field, MatchingCondition condition, string searchString,
                            TorlaNorAlias.SortBy sortBy, SortingDirection sortDir)
        {
            List<TorlaNorAlias> aliases = null;
            switch (field)
            {
                case GetAliasBy.AliasName:
                    aliases = SearchAliasName(condition, searchString);
                    break;
                case GetAliasBy.Description:
                    aliases = SearchAliasDescription(condition, searchString);
                    break;
                case GetAliasBy.Members:
                    aliases = SearchAliasMembers(condition, searchString);
                    break;
                default:
                    aliases = SearchAliasAllFields(condition, searchString);
                    break;
            } // switch

            switch (sortBy)
            {
                case TorlaNorAlias.SortBy.AliasName:
                case TorlaNorAlias.SortBy.Description:
                    Comparison<TorlaNorAlias> compDelegate
                        = TorlaNorAlias.GetCompareDelegate(sortBy, sortDir);
                    aliases.Sort(compDelegate);
                    break;
            } // switch (sortBy)

            return aliases;
        } // GetAlias

        /// <summary>
        /// The lookup ignores case and returns the first match, or null for a null, empty or
        /// unknown name. AddUser uses it to refuse user names already taken by aliases.
        /// </summary>
        public override TorlaNorAlias GetAlias(string aliasName)
        {
            if (string.IsNullOrEmpty(aliasName))
            {
                return null;
            }
            try
            {
                return m_alias.Find(e => e != null && !string.IsNullOrEmpty(e.AliasName) && e.AliasName.Equals(aliasName, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception e) { }
            return null;
        } // GetAlias

        /// <summary>
        /// Top-level add. A null policy, an empty name, a duplicate name or an already owned policy
        /// returns false without changes. Otherwise Domain is set and the policy's settings inherit
        /// from the domain settings; the policy-to-policy Parent reference is not touched here.
        /// </summary>
        public override bool AddGroupPolicy(TorlaNorGroupPolicy groupPolicy)
        {
            if (groupPolicy == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(groupPolicy.GroupPolicyName))
            {
                return false;
            }
            if (m_grpolicy.Exists(e => e != null && !string.IsNullOrEmpty(e.GroupPolicyName) && e.GroupPolicyName.Equals(groupPolicy.GroupPolicyName, StringComparison.OrdinalIgnoreCase))
                || groupPolicy.Domain != null)
            {
                // Duplicate or already used by another domain
                return false;
            }
            groupPolicy.Domain = this;
            groupPolicy.Settings.Parent = Settings;
            m_grpolicy.Add(groupPolicy);
            return true;
        }

        public override bool AddGroupPolicy(TorlaNorGroupPolicy groupPolicy, string parentGroupPolicyName)
        {
            // The parent must already be in this domain. If it is missing, false is returned
            // before the policy is touched and its Domain stays unset, which is what lets
            // LoadFromFile queue it and try again later.
            if (string.IsNullOrEmpty(parentGroupPolicyName))
            {
                return false;
            }
            TorlaNorGroupPolicy parent = GetGroupPolicy(parentGroupPolicyName);
            if (parent == null)
            {
                return false;
            }
            // The base add first points the settings parent at the domain settings. After
            // AddChild, it is pointed at the parent policy's settings instead, so the final chain
            // runs child, then parent, then domain.
            bool ret = AddGroupPolicy(groupPolicy);
            if (ret)
            {
                parent.AddChild(groupPolicy);

                // Duplicate Code
                groupPolicy.Settings.Parent = parent.Settings;
            }
            return ret;
        }

        // This add the child group policies first before putting in the parents. Perhaps it's better to use
        // the previous two Add group policy function in a loop if you have hundred of users
        public override bool AddGroupPolicy(List<TorlaNorGroupPolicy> inputList, ref List<TorlaNorGroupPolicy> outputList)
        {
            // Every item is added at the top level, whatever relation the items have among
            // themselves. outputList is cleared and collects the refused ones.
            bool ret = true;
            outputList.Clear();
            foreach (TorlaNorGroupPolicy groupPolicy in inputList)
            {
                if (!AddGroupPolicy(groupPolicy))
                {
                    ret = false;
                    outputList.Add(groupPolicy);
                }
            }
            return ret;
        }

        public override bool AddGroupPolicy(List<TorlaNorGroupPolicy> inputList, ref List<TorlaNorGroupPolicy> outputList, string parentGroupPolicyName)
        {
            bool ret = true;
            // outputList is cleared before the parent checks. If the parent name is empty or
            // unknown, the method returns false with nothing added and outputList left empty, so
            // the inputs are not reported as failed.
            outputList.Clear();

            if (string.IsNullOrEmpty(parentGroupPolicyName))
            {
                return false;
            }
            TorlaNorGroupPolicy parent = GetGroupPolicy(parentGroupPolicyName);
            if (parent == null)
            {
                return false;
            }

            foreach (TorlaNorGroupPolicy groupPolicy in inputList)
            {
                if (!AddGroupPolicy(groupPolicy))
                {
                    ret = false;
                    outputList.Add(groupPolicy);
                }
                else
                {
                    // Each successful add is linked under the parent and re-pointed at the
                    // parent's settings, as in the single-policy overload.
                    parent.AddChild(groupPolicy);
                    // Duplicate Code
                    groupPolicy.Settings.Parent = parent.Settings;
                }
            }
            return ret;
        }

        /// <summary>
        /// With deleteChildGroupPolicies true, the policies below this one, at every depth, are
        /// removed with their users. With false, its children are kept and their settings go back to
        /// the domain settings. In both cases the parent of the deleted policy drops it as a child.
        /// </summary>
        public override bool DeleteGroupPolicy(string groupPolicyName, bool deleteChildGroupPolicies)
        {
            if (string.IsNullOrEmpty(groupPolicyName))
            {
                return false;
            }
            try
            {
                int idx = m_grpolicy.FindIndex(e => e != null && !string.IsNullOrEmpty(e.GroupPolicyName) && e.GroupPolicyName.Equals(groupPolicyName, StringComparison.OrdinalIgnoreCase));
                if (idx < 0)
                {
                    return false;
                }
                // parentGrp holds the policy being deleted. Its settings parent is cleared and it
                // leaves m_grpolicy before any other policy is examined, so the loops below never
                // visit it.
                TorlaNorGroupPolicy parentGrp = m_grpolicy[idx];

                // Set users to default setting
                m_grpolicy[idx].Settings.Parent = null;
                m_grpolicy.RemoveAt(idx);
                parentGrp.DeleteAllUsers();
                
                // Delete children group if user specified to delete children group
                // Also delete children of deleted children group as well
                if (deleteChildGroupPolicies)
                {
                    // Detached policies are matched either by settings parent or by Parent
                    // reference, since either link may be the one that is set. A policy under any
                    // policy deleted so far goes too; a child is always added after its parent, so
                    // one forward pass reaches every depth.
                    List<TorlaNorGroupPolicy> deleted = new List<TorlaNorGroupPolicy> { parentGrp };
                    // Example: the list is [A, B, C, D], B is a child of A and C a child of B, and
                    // A is being deleted. A was removed first, leaving [B, C, D]. At index 0, B
                    // matches A, so B is removed, added to deleted and idx2 becomes -1; the pass
                    // skips to the next turn, back at 0. C now matches B and is removed the same
                    // way. D matches nothing, so D stays.
                    for (int idx2 = 0; idx2 < m_grpolicy.Count; ++idx2)
                    {
                        // Matching by Settings.Parent still works for children, because their
                        // settings keep pointing at the deleted policy's settings object even
                        // after that object's own parent was cleared.
                        if (deleted.Exists(d => m_grpolicy[idx2].Settings.Parent == d.Settings ||
                                m_grpolicy[idx2].Parent == d))
                        {
                            TorlaNorGroupPolicy childGrpToDelete = m_grpolicy[idx2];

                            m_grpolicy[idx2].Settings.Parent = null;
                            m_grpolicy.RemoveAt(idx2);
                            deleted.Add(childGrpToDelete);
                            
                            childGrpToDelete.DeleteAllUsers();
                            // Remove child from parent children list
                            parentGrp.RemoveChild(childGrpToDelete);

                            // Compensate Next Addition
                            idx2--;
                        }

                        // When we exit the loop, we will examine an item that has been shifted into the index of a removed item
                        // This inspecting logic is postponed till next rotation of the loop because the item in the deleted
                        // index would be the item that has a relation to the deleted item which we need to unlink.
                        if (idx2 < 0 || idx2 >= m_grpolicy.Count)
                        {
                            continue;
                        }

                        // Remove upper links in children policies from all related children.
                        if (m_grpolicy[idx2].Settings == parentGrp.Settings.Parent ||
                                m_grpolicy[idx2] == parentGrp.Parent)
                        {
                            // A policy that is the deleted one's parent drops it from its
                            // children. Settings.Parent of the deleted policy was cleared at the
                            // start, so here only the Parent reference can match.
                            m_grpolicy[idx2].RemoveChild(parentGrp);
                        }
                    }
                }
                else
                {
                    // Remove children relationship between parent and children group
                    // Children become top-level policies under the domain settings
                    for (int idx2 = 0; idx2 < m_grpolicy.Count; ++idx2)
                    {
                        // If any of the items in the collection have a lower link to the policy being deleted, then
                        // we need to unlink that relationship.

                        if (m_grpolicy[idx2].Settings.Parent == parentGrp.Settings ||
                                m_grpolicy[idx2].Parent == parentGrp)
                        {
                            // Example: with B and C directly under A, deleting A without children
                            // leaves B and C in the list. Their settings now inherit from the
                            // domain settings, and A drops them as children. A grandchild under B
                            // keeps its link to B.
                            m_grpolicy[idx2].Settings.Parent = Settings;
                            parentGrp.RemoveChild(m_grpolicy[idx2]);
                        }

                        // Remove upper links in children policies from all related children.
                        if (m_grpolicy[idx2].Settings == parentGrp.Settings.Parent ||
                                m_grpolicy[idx2] == parentGrp.Parent)
                        {
                            // The same upper-link check as in the other branch: only a Parent
                            // reference match drops the deleted policy, since its Settings.Parent
                            // is already null.
                            m_grpolicy[idx2].RemoveChild(parentGrp);
                        }
                    }
                }
                
                return true;
            }
            catch (Exception e) { return false; }
        } // DeleteGroupPolicy

        public override List<TorlaNorGroupPolicy> GetGroupPolicy(GetGroupPolicyBy field, MatchingCondition condition, string searchString)
        {
            return GetGroupPolicy(field, condition, searchString,
                            TorlaNorGroupPolicy.SortBy.None, SortingDirection.Ascending);
        } // GetGroupPolicy

        /// <summary>
        /// Any GetGroupPolicyBy value other than the two named ones searches all fields. Only
        /// GroupPolicyName and Description sorting is applied; any other SortBy keeps list order.
        /// </summary>
        public override List<TorlaNorGroupPolicy> GetGroupPolicy(GetGroupPolicyBy field, MatchingCondition condition, string searchString,
                            TorlaNorGroupPolicy.SortBy sortBy, SortingDirection sortDir)
        {
            List<TorlaNorGroupPolicy> groupPolicies = null;
            switch (field)
            {
                case GetGroupPolicyBy.GroupPolicyName:
                    groupPolicies = SearchGroupPolicyName(condition, searchString);
                    break;
                case GetGroupPolicyBy.Description:
                    groupPolicies = SearchGroupPolicyDescription(condition, searchString);
                    break;
                default:
                    groupPolicies = SearchGroupPolicyAllFields(condition, searchString);
                    break;
            } // switch

            switch (sortBy)
            {
                case TorlaNorGroupPolicy.SortBy.GroupPolicyName:
                case TorlaNorGroupPolicy.SortBy.Description:
                    Comparison<TorlaNorGroupPolicy> compDelegate
                        = TorlaNorGroupPolicy.GetCompareDelegate(sortBy, sortDir);
                    groupPolicies.Sort(compDelegate);
                    break;
            } // switch (sortBy)

            return groupPolicies;
        } // GetGroupPolicy

        /// <summary>
        /// The lookup ignores case and returns null for a null, empty or unknown name. The
        /// parent-taking add overloads and the delete methods depend on it to resolve names.
        /// </summary>
        public override TorlaNorGroupPolicy GetGroupPolicy(string groupPolicyName)
        {
            if (string.IsNullOrEmpty(groupPolicyName))
            {
                return null;
            }
            try
            {
                return m_grpolicy.Find(e => e != null && !string.IsNullOrEmpty(e.GroupPolicyName) && e.GroupPolicyName.Equals(groupPolicyName, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception e) { }
            return null;
        } // GetGroupPolicy

        public override bool AddGroupHierarchy(TorlaNorGroupHierarchy group)
        {
            // Hierarchies carry no settings, so this is only the null, empty-name, duplicate and
            // ownership checks, then Domain and list membership.
            if (group == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(group.GroupHierarchyName))
            {
                return false;
            }
            if (m_grhierarchy.Exists(e => e != null && !string.IsNullOrEmpty(e.GroupHierarchyName) && e.GroupHierarchyName.Equals(group.GroupHierarchyName, StringComparison.OrdinalIgnoreCase))
                || group.Domain != null)
            {
                // Duplicate or already used by another domain
                return false;
            }

            group.Domain = this;
            m_grhierarchy.Add(group);
            return true;
        }

        public override bool AddGroupHierarchy(TorlaNorGroupHierarchy group, string parentGroupName)
        {
            if (string.IsNullOrEmpty(parentGroupName))
            {
                return false;
            }
            TorlaNorGroupHierarchy parentGroup = GetGroupHierarchy(parentGroupName);
            if (parentGroup == null)
            {
                return false;
            }

            // Once the parent is found, the child's name is prefixed with the parent's full name:
            // parent "Sales" and child "East" give "Sales/East". The prefixed name is what the
            // duplicate check and later lookups see, so "East" may exist under several parents.
            // The rename stays even if the add below fails.
            if (!string.IsNullOrEmpty(group.GroupHierarchyName))
            {
                group.GroupHierarchyName = string.Format("{0}/{1}", parentGroup.GroupHierarchyName, group.GroupHierarchyName);
            }

            bool ret = AddGroupHierarchy(group);
            if (ret)
            {
                // AddChild runs only after a successful add, so a refused child is never linked
                // under the parent.
                parentGroup.AddChild(group);
            }
            return ret;
        } // AddGroupHierarchy

        // This add the child group hierarchies first before putting in the parents. Perhaps it's better to use
        // the previous two Add group hierarchy function in a loop if you have hundred of users
        public override bool AddGroupHierarchy(List<TorlaNorGroupHierarchy> inputList, ref List<TorlaNorGroupHierarchy> outputList)
        {
            // Each item is added at the top level with its name unchanged. outputList is cleared
            // and collects the refused ones.
            bool ret = true;
            outputList.Clear();
            foreach (TorlaNorGroupHierarchy group in inputList)
            {
                if (!AddGroupHierarchy(group))
                {
                    ret = false;
                    outputList.Add(group);
                }
            }
            return ret;
        } // AddGroupHierarchy

        public override bool AddGroupHierarchy(List<TorlaNorGroupHierarchy> inputList, ref List<TorlaNorGroupHierarchy> outputList, string parentGroupName)
        {
            bool ret = true;
            // outputList is cleared before the parent checks; a missing parent returns false with
            // nothing renamed or added. Otherwise each input with a non-empty name is renamed to
            // "Parent/Name" before its add, and successful adds are linked as children.
            outputList.Clear();

            if (string.IsNullOrEmpty(parentGroupName))
            {
                return false;
            }
            TorlaNorGroupHierarchy parentGroup = GetGroupHierarchy(parentGroupName);
            if (parentGroup == null)
            {
                return false;
            }

            foreach (TorlaNorGroupHierarchy group in inputList)
            {
                if (!string.IsNullOrEmpty(group.GroupHierarchyName))
                {
                    group.GroupHierarchyName = string.Format("{0}/{1}", parentGroup.GroupHierarchyName, group.GroupHierarchyName);
                }
                if (!AddGroupHierarchy(group))
                {
                    ret = false;
                    outputList.Add(group);
                }
                else
                {
                    parentGroup.AddChild(group);
                }
            }
            return ret;
        } // AddGroupHierarchy

        /// <summary>
        /// Removes the hierarchy and its users, then removes the hierarchies below it, at every
        /// depth, and their users, and finally unlinks it from its own parent. Any exception
        /// returns false.
        /// </summary>
        public override bool DeleteGroupHierarchy(string groupHierarchyName)
        {
            if (string.IsNullOrEmpty(groupHierarchyName))
            {
                return false;
            }
            try
            {
                int idx = m_grhierarchy.FindIndex(e => e != null && !string.IsNullOrEmpty(e.GroupHierarchyName) && e.GroupHierarchyName.Equals(groupHierarchyName, StringComparison.OrdinalIgnoreCase));
                if (idx < 0)
                {
                    return false;
                }
                // parentGrp holds the hierarchy being deleted. It leaves m_grhierarchy before the
                // scan, so the loop below sees only the remaining hierarchies.
                TorlaNorGroupHierarchy parentGrp = m_grhierarchy[idx];

                // Set users to default setting
                m_grhierarchy.RemoveAt(idx);
                parentGrp.DeleteAllUsers();

                //Remove the hierarchies under any one removed so far (a child is always added after
                //its parent, so one forward pass reaches every depth) and the link to the parent group
                List<TorlaNorGroupHierarchy> deleted = new List<TorlaNorGroupHierarchy> { parentGrp };
                for (int idx2 = 0; idx2 < m_grhierarchy.Count; ++idx2)
                {
                    // Example: the list is [H, H/a, H/a/b, K] and H is being deleted. After H is
                    // removed, index 0 holds H/a, whose Parent is H, so it is removed and idx2
                    // goes to -1; index 0 then holds H/a/b, whose Parent is H/a, which is now in
                    // deleted, so it goes too. K remains and is checked only as H's own parent.
                    // Matching here uses only the Parent reference.
                    if (deleted.Exists(d => m_grhierarchy[idx2].Parent == d))
                    {
                        TorlaNorGroupHierarchy childGrp = m_grhierarchy[idx2];
                        m_grhierarchy.RemoveAt(idx2);
                        deleted.Add(childGrp);
                        childGrp.DeleteAllUsers();

                        parentGrp.RemoveChild(childGrp);

                        idx2--;
                    }

                    // When we exit the loop, we will examine an item that has been shifted into the index of a removed item
                    // This inspecting logic is postponed till next rotation of the loop because the item in the deleted
                    // index would be the item that has a relation to the deleted item which we need to unlink.
                    if (idx2 < 0 || idx2 >= m_grhierarchy.Count)
                    {
                        continue;
                    }

                    // A remaining hierarchy that is the deleted one's parent drops it from its
                    // children.
                    if (m_grhierarchy[idx2] == parentGrp.Parent)
                    {
                        m_grhierarchy[idx2].RemoveChild(parentGrp);
                    }
                }

                return true;
            }
            catch (Exception e) { return false; }
        } // DeleteGroupHierarchy

        public override List<TorlaNorGroupHierarchy> GetTopLevelGroupHierarchy()
        {
            // A hierarchy counts as top-level when its Parent is null and its name is set. An
            // exception leaves the empty list created first, so callers always get a list.
            List<TorlaNorGroupHierarchy> ret = new List<TorlaNorGroupHierarchy>();

            try
            {
                ret = m_grhierarchy.FindAll(e => e != null && e.GroupHierarchyName != null && e.Parent == null);
                if (ret.Count > 1)
                {
                    // Sorting runs only when there are at least two entries, and it orders by name
                    // with CompareByGroupHierarchyName.
                    ret.Sort(TorlaNorGroupHierarchy.CompareByGroupHierarchyName);
                }
            }
            catch (Exception exc) { }
            return ret;
        } // GetTopLevelGroupHierarchy

        public override List<TorlaNorGroupHierarchy> GetGroupHierarchy(GetGroupHierarchyBy field, MatchingCondition condition, string searchString)
        {
            return GetGroupHierarchy(field, condition, searchString,
                            TorlaNorGroupHierarchy.SortBy.None, SortingDirection.Ascending);
        } // GetGroupHierarchy

        /// <summary>
        /// Any GetGroupHierarchyBy value other than the two named ones searches all fields. Only
        /// name sorting is applied; any other SortBy keeps list order.
        /// </summary>
        public override List<TorlaNorGroupHierarchy> GetGroupHierarchy(GetGroupHierarchyBy field, MatchingCondition condition, string searchString,
                            TorlaNorGroupHierarchy.SortBy sortBy, SortingDirection sortDir)
        {
            List<TorlaNorGroupHierarchy> groupHierarchies = null;
            switch (field)
            {
                case GetGroupHierarchyBy.GroupHierarchyName:
                    groupHierarchies = SearchGroupHierarchyName(condition, searchString);
                    break;
                case GetGroupHierarchyBy.Description:
                    groupHierarchies = SearchGroupHierarchyDescription(condition, searchString);
                    break;
                default:
                    groupHierarchies = SearchGroupHierarchyAllFields(condition, searchString);
                    break;
            } // switch

            switch (sortBy)
            {
                case TorlaNorGroupHierarchy.SortBy.GroupHierarchyName:

                    Comparison<TorlaNorGroupHierarchy> compDelegate
                        = TorlaNorGroupHierarchy.GetCompareDelegate(sortBy, sortDir);
                    groupHierarchies.Sort(compDelegate);
                    break;
            } // switch (sortBy)

            return groupHierarchies;
        } // GetGroupHierarchy

        /// <summary>
        /// Names of child hierarchies include their parent path, such as "Sales/East", so the full
        /// path must be given; "East" alone does not find it.
        /// </summary>
        public override TorlaNorGroupHierarchy GetGroupHierarchy(string groupHierarchyName)
        {
            if (string.IsNullOrEmpty(groupHierarchyName))
            {
                return null;
            }
            try
            {
                return m_grhierarchy.Find(e => e != null && !string.IsNullOrEmpty(e.GroupHierarchyName) && e.GroupHierarchyName.Equals(groupHierarchyName, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception exc) { }
            return null;
        } // GetGroupHierarchy

        /// <summary>
        /// The lock object is static and also taken by Save, so loads and saves of all domains in
        /// the process run one at a time.
        /// </summary>
        public static TorlaNorDomainXML LoadFromFile(string path)
        {
            lock (m_xmlFileSyncObj)
            {
                return LoadFromFileThreadUnsafe(path);
            }
        } // LoadFromFile

        private static TorlaNorDomainXML LoadFromFileThreadUnsafe(string path)
        {
            // Returns null when Config.xml is missing or when any exception escapes the per-item
            // catches; otherwise it returns a domain built by replaying the add methods.
            TorlaNorDomainXML ret = null;
            XmlDocument xmldoc = new XmlDocument();
            FileStream fs = null;
            string settingPath = null;
            string blacklistPath = null;
            string blacklistDomainPath = null;
            string whitelistPath = null;
            string whitelistDomainPath = null;
            string messageRulePath = null;
            string messageRuleDomainPath = null;
            
            try
            {
                string configFile = Path.Combine(path, "Config.xml");
                if (!File.Exists(configFile))
                {
                    return null;
                }

                // Made as an external function as soon as we get to make true for the first time
                // we can say goodbye to this.
                ConvertPasswordIfNecessary(configFile);

                // ConvertPasswordIfNecessary has already run at this point and may have rewritten
                // Config.xml, so this read sees the converted text. The file is opened read-only
                // and closed in finally.
                fs = new FileStream(configFile, FileMode.Open, FileAccess.Read);
                xmldoc.Load(fs);
                XmlNode parentNode = xmldoc.DocumentElement;
                // A DomainName element is required. If it is missing, SelectSingleNode returns
                // null, the next line throws, and the outer catch returns null.
                XmlNode domainNode = parentNode.SelectSingleNode("DomainName");
                ret = new TorlaNorDomainXML(domainNode.InnerText);

                // Setting
                settingPath = Path.Combine(path, "Setting.xml");
                blacklistPath = Path.Combine(path, "Blacklist.xml");
                blacklistDomainPath = Path.Combine(path, "blacklist.domain");
                whitelistPath = Path.Combine(path, "Whitelist.xml");
                whitelistDomainPath = Path.Combine(path, "whitelist.domain");
                messageRulePath = Path.Combine(path, "MessageRule.xml");
                messageRuleDomainPath = Path.Combine(path, "MessageRule.domain.xml");

                // Each domain-level side file is loaded only if its main file exists. The
                // companion paths, blacklist.domain, whitelist.domain and MessageRule.domain.xml,
                // are passed along whether or not they exist.
                if (File.Exists(settingPath))
                {
                    ret.Settings.LoadFromFile(settingPath);
                }

                if (File.Exists(blacklistPath))
                {
                    ret.Settings.LoadBlacklist(blacklistPath, blacklistDomainPath);
                }

                if (File.Exists(whitelistPath))
                {
                    ret.Settings.LoadWhitelist(whitelistPath, whitelistDomainPath);
                }

                if (File.Exists(messageRulePath))
                {
                    ret.Settings.LoadMessageRule(messageRulePath, messageRuleDomainPath);
                }

                // Special Account
                XmlNodeList userNodes = parentNode.SelectNodes("ReservedUserList/TorlaNorUser");
                // Reserved accounts load first and skip all settings and side files. An entry that
                // TorlaNorUser.GetUser cannot build is skipped, and a duplicate reserved name is
                // dropped by AddReservedUser's false result.
                if (userNodes != null)
                {
                    foreach (XmlNode userNode in userNodes)
                    {
                        TorlaNorUser item = TorlaNorUser.GetUser(userNode);
                        if (item != null)
                        {
                            ret.AddReservedUser(item);
                        }
                    }
                }

                // User List
                userNodes = parentNode.SelectNodes("TorlaNorUserList/TorlaNorUser");
                if (userNodes != null)
                {
                    foreach (XmlNode userNode in userNodes)
                    {
                        TorlaNorUser user = TorlaNorUser.GetUser(userNode);
                        if (user != null)
                        {
                            // Domain level account are stored as a regular user
                            // This allows loaded user to be an special account.
                            if (user.AccountName == DomainLevelFolderToken)
                            {
                                // The token test is an exact, case-sensitive comparison, unlike
                                // the OrdinalIgnoreCase matches used elsewhere. Such an entry is
                                // moved to the reserved list, and if one by that name is already
                                // there, AddReservedUser returns false and the entry is dropped.
                                ret.AddReservedUser(user);
                                continue;
                            }

                            // Permissions come from the same XML node. The user's side files are
                            // read from a subfolder named after the account, with .user companion
                            // names in place of the domain's .domain ones.
                            user.LoadPermission(userNode);
                            // Settings
                            string userPath = Path.Combine(path, user.AccountName);

                            settingPath = Path.Combine(userPath, "Setting.xml");
                            blacklistPath = Path.Combine(userPath, "Blacklist.xml");
                            blacklistDomainPath = Path.Combine(userPath, "blacklist.user");
                            whitelistPath = Path.Combine(userPath, "Whitelist.xml");
                            whitelistDomainPath = Path.Combine(userPath, "whitelist.user");
                            messageRulePath = Path.Combine(userPath, "MessageRule.xml");
                            messageRuleDomainPath = Path.Combine(userPath, "MessageRule.user.xml");

                            if (File.Exists(settingPath))
                            {
                                user.Settings.LoadFromFile(settingPath);
                            }

                            if (File.Exists(blacklistPath))
                            {
                                user.Settings.LoadBlacklist(blacklistPath, blacklistDomainPath);
                            }

                            if (File.Exists(whitelistPath))
                            {
                                user.Settings.LoadWhitelist(whitelistPath, whitelistDomainPath);
                            }

                            if (File.Exists(messageRulePath))
                            {
                                user.Settings.LoadMessageRule(messageRulePath, messageRuleDomainPath);
                            }

                            // Addresses
                            string infoPath = Path.Combine(userPath, "Info.xml");
                            // Info.xml is read last among the user files and only when present.
                            if (File.Exists(infoPath))
                            {
                                user.LoadInfoFromFile(infoPath);
                            }
                            // Both the license check and the display-name setting are switched
                            // off, and the result is ignored, so a user that clashes with a
                            // reserved name or an earlier user is dropped after its files were
                            // read. The settings-parent exceptions in AddUser reach only the outer
                            // catch, which makes the whole load return null.
                            ret.AddUser(user, false, false);
                        }
                    }
                }

                // Alias List
                userNodes = parentNode.SelectNodes("TorlaNorAliasList/TorlaNorAlias");
                // Aliases load after users, so AddAlias refuses any alias named like a loaded user
                // or reserved account. The result of each add is ignored.
                if (userNodes != null)
                {
                    foreach (XmlNode userNode in userNodes)
                    {
                        TorlaNorAlias alias = TorlaNorAlias.GetAlias(userNode);
                        if (alias != null)
                        {
                            ret.AddAlias(alias);
                        }
                    }
                }

                // Group Policy List
                Queue<string> orphaned_parent = new Queue<string>();
                // The two queues are kept in step: an entry at the same position in each holds a
                // policy and the parent name it waits for. grp_user_dictionary holds the members
                // of policies that could not be added yet, keyed by the policy object.
                Queue<TorlaNorGroupPolicy> orphaned = new Queue<TorlaNorGroupPolicy>();
                Dictionary<TorlaNorGroupPolicy, List<TorlaNorUser>> grp_user_dictionary = new Dictionary<TorlaNorGroupPolicy, List<TorlaNorUser>>();
                userNodes = parentNode.SelectNodes("TorlaNorGroupPolicyList/TorlaNorGroupPolicy");
                if (userNodes != null)
                {
                    foreach (XmlNode userNode in userNodes)
                    {
                        try
                        {
                            string parentGroupPolicyName = null;
                            TorlaNorGroupPolicy groupPolicy = TorlaNorGroupPolicy.GetGroupPolicy(userNode, out parentGroupPolicyName);
                            if (groupPolicy == null)
                            {
                                continue;
                            }

                            // A policy's side files sit in the domain folder and are named after
                            // it: "Staff" gives "Staff.xmlgp", "Staff.MessageRule.xmlgp" and
                            // "Staff.MessageRule.group.xml". Policies have no blacklist or
                            // whitelist files. Settings are loaded before the add, which then sets
                            // Settings.Parent.
                            settingPath = Path.Combine(path, string.Format("{0}.xmlgp", groupPolicy.GroupPolicyName));
                            messageRulePath = Path.Combine(path, string.Format("{0}.MessageRule.xmlgp", groupPolicy.GroupPolicyName));
                            messageRuleDomainPath = Path.Combine(path, string.Format("{0}.MessageRule.group.xml", groupPolicy.GroupPolicyName));

                            if (File.Exists(settingPath))
                            {
                                groupPolicy.Settings.LoadFromFile(settingPath);
                            }

                            if (File.Exists(messageRulePath))
                            {
                                groupPolicy.Settings.LoadMessageRule(messageRulePath, messageRuleDomainPath);
                            }

                            // isOrphaned holds the add result, so true means the policy is now in
                            // the domain and false means it is not. Only policies that name a
                            // parent are queued after a false result; a top-level policy that
                            // fails to add is not retried.
                            bool isOrphaned;
                            if (string.IsNullOrEmpty(parentGroupPolicyName))
                            {
                                isOrphaned = ret.AddGroupPolicy(groupPolicy);
                            }
                            else
                            {
                                isOrphaned = ret.AddGroupPolicy(groupPolicy, parentGroupPolicyName);

                                if (!isOrphaned)
                                {
                                    orphaned_parent.Enqueue(parentGroupPolicyName);
                                    orphaned.Enqueue(groupPolicy);
                                }
                            }

                            List<TorlaNorUser> failedUsers = new List<TorlaNorUser>();
                            
                            XmlNodeList grpUsers = userNode.SelectNodes("TorlaNorUserList/TorlaNorUser");
                            if (grpUsers != null)
                            {
                                foreach (XmlNode grpUserNode in grpUsers)
                                {
                                    // Each member node must have an AccountName child; a missing
                                    // one throws, and the catch below skips the rest of this
                                    // policy's members while the policy stays added. Members are
                                    // resolved through GetUser, so only names loaded above are
                                    // found, and unknown names are skipped.
                                    TorlaNorUser usr = ret.GetUser(grpUserNode["AccountName"].InnerText);
                                    if (usr != null)
                                    {
                                        if (isOrphaned)
                                        {
                                            groupPolicy.AddUser(usr);
                                        }
                                        else
                                        {
                                            failedUsers.Add(usr);
                                        }
                                    }
                                }
                            }

                            if (!isOrphaned)
                            {
                                // Members of a policy that was not added are saved here for the
                                // second pass. A top-level policy that failed also gets an entry,
                                // but only queued policies are ever looked up again.
                                grp_user_dictionary.Add(groupPolicy, failedUsers);
                            }
                        }
                        catch (Exception xc)
                        {
                        }
                    }
                }

                // Second pass for group policies whose parent was not in the domain yet when they
                // were read. A policy that still cannot be attached goes to the back of the queue.
                // When one does attach, idx goes back to -1 (0 after ++idx) so all the remaining
                // entries are tried again, since the new policy may be the parent they were waiting for.
                for (int idx = 0; idx < orphaned_parent.Count; ++idx)
                {
                    // Example: the XML order is C (parent B), B (parent A), A (no parent). The
                    // first pass adds A and queues C, then B. Here Count is 2: C still finds no B
                    // and is queued again, then B finds A and is added. idx resets and Count drops
                    // to 1, so C is tried again, now finds B, and the loop ends with the queue
                    // empty.
                    string parentGroupPolicyName = orphaned_parent.Dequeue();
                    TorlaNorGroupPolicy groupPolicy = orphaned.Dequeue();

                    if (!ret.AddGroupPolicy(groupPolicy, parentGroupPolicyName))
                    {
                        orphaned_parent.Enqueue(parentGroupPolicyName);
                        orphaned.Enqueue(groupPolicy);
                    }
                    else
                    {
                        idx = -1;
                        List<TorlaNorUser> failedUsers = new List<TorlaNorUser>();
                        List<TorlaNorUser> grpUsers;
                        if (grp_user_dictionary.TryGetValue(groupPolicy, out grpUsers))
                        {
                            // The saved members are added in one batch once the policy is
                            // attached. Failures are ignored, and the entry is removed so it
                            // cannot be applied twice.
                            groupPolicy.AddUser(grpUsers, ref failedUsers);
                            grp_user_dictionary.Remove(groupPolicy);
                        }
                    }
                }

                // Policies still queued here are discarded. Their members remain regular domain
                // users, with settings inheriting from the domain.
                grp_user_dictionary.Clear();
                orphaned_parent.Clear();
                orphaned.Clear();

                // Group Hierarchy List
                Queue<string> orphaned_parent2 = new Queue<string>();
                // Hierarchies follow the same two-pass scheme as policies, with a second
                // dictionary for deferred aliases. Hierarchies have no side files. Whenever the
                // parent is found, AddGroupHierarchy prefixes the stored name with the parent
                // path, even on an attempt that then fails.
                Queue<TorlaNorGroupHierarchy> orphaned2 = new Queue<TorlaNorGroupHierarchy>();
                Dictionary<TorlaNorGroupHierarchy, List<TorlaNorUser>> grp_user_dictionary2 = new Dictionary<TorlaNorGroupHierarchy, List<TorlaNorUser>>();
                Dictionary<TorlaNorGroupHierarchy, List<TorlaNorAlias>> grp_alias_dictionary = new Dictionary<TorlaNorGroupHierarchy, List<TorlaNorAlias>>();
                userNodes = parentNode.SelectNodes("TorlaNorGroupHierarchyList/TorlaNorGroupHierarchy");
                if (userNodes != null)
                {
                    foreach (XmlNode userNode in userNodes)
                    {
                        try
                        {
                            string parentGroupHierarchyName = null;
                            TorlaNorGroupHierarchy groupHierarchy = TorlaNorGroupHierarchy.GetGroupHierarchy(userNode, out parentGroupHierarchyName);
                            if (groupHierarchy == null)
                            {
                                continue;
                            }

                            bool isOrphaned;
                            if (string.IsNullOrEmpty(parentGroupHierarchyName))
                            {
                                isOrphaned = ret.AddGroupHierarchy(groupHierarchy);
                            }
                            else
                            {
                                // isOrphaned is true when the hierarchy was added. A false result
                                // here queues it with its parent name for the second pass.
                                isOrphaned = ret.AddGroupHierarchy(groupHierarchy, parentGroupHierarchyName);

                                if (!isOrphaned)
                                {
                                    orphaned_parent2.Enqueue(parentGroupHierarchyName);
                                    orphaned2.Enqueue(groupHierarchy);
                                }
                            }

                            List<TorlaNorUser> failedUsers = new List<TorlaNorUser>();
                            XmlNode grpUsers = userNode.SelectSingleNode("TorlaNorUserList");
                            if (grpUsers != null)
                            {
                                foreach (XmlNode grpUserNode in grpUsers.ChildNodes)
                                {
                                    // Hierarchy members are stored differently from group policy
                                    // members. Each child node of TorlaNorUserList holds the
                                    // account name directly as its text.
                                    TorlaNorUser usr = ret.GetUser(grpUserNode.InnerText);
                                    if (usr != null)
                                    {
                                        if (isOrphaned)
                                        {
                                            groupHierarchy.AddUser(usr);
                                        }
                                        else
                                        {
                                            failedUsers.Add(usr);
                                        }
                                    }
                                }
                            }

                            if (!isOrphaned)
                            {
                                grp_user_dictionary2.Add(groupHierarchy, failedUsers);
                            }

                            List<TorlaNorAlias> failedAlias = new List<TorlaNorAlias>();
                            // Alias members are stored like user members, as the text of each
                            // child node, and are resolved through GetAlias against the aliases
                            // loaded earlier. Unknown names are skipped, and aliases of a
                            // hierarchy not yet attached are deferred.
                            XmlNode grpAliases = userNode.SelectSingleNode("TorlaNorAliasList");
                            if (grpAliases != null)
                            {
                                foreach (XmlNode grpAliasNode in grpAliases.ChildNodes)
                                {
                                    TorlaNorAlias alias = ret.GetAlias(grpAliasNode.InnerText);
                                    if (alias != null)
                                    {
                                        if (isOrphaned)
                                        {
                                            groupHierarchy.AddAlias(alias);
                                        }
                                        else
                                        {
                                            failedAlias.Add(alias);
                                        }
                                    }
                                }
                            }

                            if (!isOrphaned)
                            {
                                grp_alias_dictionary.Add(groupHierarchy, failedAlias);
                            }

                        }
                        catch (Exception xc)
                        {
                        }
                    }
                }

                // This retry works like the policy retry: a failure goes to the back of both
                // queues, a success resets idx so that every remaining entry is tried again, and
                // the deferred users and aliases are then added in bulk.
                for (int idx = 0; idx < orphaned_parent2.Count; ++idx)
                {
                    string parentGroupHierarchyName = orphaned_parent2.Dequeue();
                    TorlaNorGroupHierarchy groupHierarchy = orphaned2.Dequeue();

                    if (!ret.AddGroupHierarchy(groupHierarchy, parentGroupHierarchyName))
                    {
                        orphaned_parent2.Enqueue(parentGroupHierarchyName);
                        orphaned2.Enqueue(groupHierarchy);
                    }
                    else
                    {
                        idx = -1;
                        List<TorlaNorUser> failedUsers = new List<TorlaNorUser>();
                        List<TorlaNorUser> grpUsers;
                        if (grp_user_dictionary2.TryGetValue(groupHierarchy, out grpUsers))
                        {
                            groupHierarchy.AddUser(grpUsers, ref failedUsers);
                            grp_user_dictionary2.Remove(groupHierarchy);
                        }

                        List<TorlaNorAlias> failedAliases = new List<TorlaNorAlias>();
                        List<TorlaNorAlias> grpAliases;
                        if (grp_alias_dictionary.TryGetValue(groupHierarchy, out grpAliases))
                        {
                            groupHierarchy.AddAlias(grpAliases, ref failedAliases);
                            grp_alias_dictionary.Remove(groupHierarchy);
                        }
                    }
                }

                // Hierarchies still queued after the retry are discarded together with their
                // deferred members.
                grp_user_dictionary2.Clear();
                grp_alias_dictionary.Clear();
                orphaned_parent2.Clear();
                orphaned2.Clear();
            }
            catch (Exception e)
            {
                // Any exception outside the per-item catches discards the partly built domain, so
                // the caller gets either a full load or null.
                ret = null;
            }
            finally
            {
                // The stream is closed whether the load succeeded or not, which releases
                // Config.xml for the next Save.
                if (fs != null)
                {
                    fs.Close();
                }
            }

            if (ret != null)
            {
                return ret;
            }

            return null;
        } // LoadFromFileThreadUnsafe

        private static void ConvertPasswordIfNecessary(string configFile)
        {
            // Convert
            string domainName = "";
            // The domain name for the log messages is the second-to-last path segment. For
            // example, ...\Users\dom\Config.xml gives "dom"; with one segment or none it stays
            // empty. It is used only in log text.
            string[] paths = configFile.Split(new char[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
            if (paths != null && paths.Length > 1)
            {
                domainName = paths[paths.Length-2];
            }
            // The start and completion messages are logged on every load, including when the flag
            // shows the passwords were already converted.
            TorlaNorLogManager.Instance.Info(TorlaNorLogType.PasswordConversion, "Combined", null,
                    string.Format("Converting the users passwords from UTF16 to Base64 for {0}.", domainName));

            XmlDocument xmldoc = new XmlDocument();
            FileStream fs = null;
            try
            {
                if (!File.Exists(configFile))
                {
                    return;
                }

                // The document is read and the stream closed before any change, so xmldoc.Save can
                // later write to the same path.
                fs = new FileStream(configFile, FileMode.Open, FileAccess.Read);
                xmldoc.Load(fs);

                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }

                XmlNode parentNode = xmldoc.DocumentElement;
                XmlNode b64_node = parentNode.SelectSingleNode("PasswordInB64");

                bool isB64 = false;
                if (b64_node != null)
                {
                    // Convert.ToBoolean accepts "True" or "False" in any letter case; other text
                    // throws, and the catch then skips both conversion and saving. A missing
                    // element counts as false, so conversion runs.
                    isB64 = Convert.ToBoolean(b64_node.InnerText);
                }

                if (!isB64)
                {
                    XmlNodeList userNodes = parentNode.SelectNodes("TorlaNorUserList/TorlaNorUser");

                    string utf16_pass;
                    string b64_pass;
                    string accountName;
                    if (userNodes != null)
                    {
                        foreach (XmlNode userNode in userNodes)
                        {
                            // Each user node needs Password and AccountName children. A missing
                            // one throws, and because the save comes last, Config.xml is left
                            // unchanged.
                            utf16_pass = userNode["Password"].InnerText;
                            accountName = userNode["AccountName"].InnerText;

                            // When DP_UTF16 yields null or empty, a fixed fallback string is used
                            // instead and the reset is logged with the account and domain name.
                            string plainPass = TorlaNorUser.DP_UTF16(utf16_pass, accountName);
                            if (string.IsNullOrEmpty(plainPass))
                            {
                                plainPass = "user123";
                                TorlaNorLogManager.Instance.Info(TorlaNorLogType.PasswordConversion, "Combined", null,
                                        string.Format("Password for {0}@{1} has been reset to the default password", accountName, domainName));
                            }
                            
                            // The result of EP for the plain value, keyed by the account name,
                            // replaces the Password text in the document.
                            b64_pass = TorlaNorUser.EP(plainPass, accountName);

                            userNode["Password"].InnerText = b64_pass;
                        }
                    }

                    userNodes = parentNode.SelectNodes("TorlaNorGroupPolicyList/TorlaNorGroupPolicy");
                    if (userNodes != null)
                    {
                        foreach (XmlNode grpNode in userNodes)
                        {
                            // Member nodes inside group policies are converted the same way, but
                            // without the fallback for an empty result.
                            XmlNodeList grpUserNodes = grpNode.SelectNodes("TorlaNorUserList/TorlaNorUser");
                            foreach (XmlNode userNode in grpUserNodes)
                            {
                                utf16_pass = userNode["Password"].InnerText;
                                accountName = userNode["AccountName"].InnerText;

                                b64_pass = TorlaNorUser.EP(TorlaNorUser.DP_UTF16(utf16_pass, accountName), accountName);

                                userNode["Password"].InnerText = b64_pass;
                            }
                        }
                    }

                    // true.ToString() writes "True", so the next load reads isB64 as true and
                    // skips conversion. SaveToFile always writes the same flag.
                    XmlElement newNode = xmldoc.CreateElement("PasswordInB64");
                    newNode.InnerText = true.ToString();
                    parentNode.AppendChild(newNode);

                    // The converted document overwrites Config.xml in place. No .bak or .tmp file
                    // is involved, unlike Save.
                    xmldoc.Save(configFile);
                }
            }
            catch (Exception xc)
            {
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            TorlaNorLogManager.Instance.Info(TorlaNorLogType.PasswordConversion, "Combined", null,
                    string.Format("Completed converting the users passwords from UTF16 to Base64 for {0}.", domainName));

        }

        /// <summary>
        /// Shares the static lock with LoadFromFile, so a save never overlaps a load or another
        /// save of any domain.
        /// </summary>
        public bool Save()
        {
            lock (m_xmlFileSyncObj)
            {
                return SaveThreadUnsafe();
            }
        }

        private bool SaveThreadUnsafe()
        {
            string file = null;
            string tempfile = null;
            string orifile = null;
            string bakfile = null;
            
            bool ret = false;
            
            // A missing users directory or domain folder throws instead of returning false.
            // Callers such as AddReservedUserIfNotExist therefore receive an exception in that
            // case.
            if (Directory.Exists(TorlaNorConfigManager.Instance.UsersDirectory) == false)
            {
                throw new Exception("Configuration not found.");
            }

            try
            {
                string domainFolder = Path.Combine(TorlaNorConfigManager.Instance.UsersDirectory, 
                                                    DomainName);
                if (Directory.Exists(domainFolder) == false)
                {
                    throw new Exception("Domain not found.");
                }

                // Save copy of next to be synchronized as bak
                file = Path.Combine(domainFolder, "Config.xml");
                
                // All four files sit in the domain folder: Config.xml, Config.xml.tmp,
                // Config.xml.ori and Config.xml.bak.
                tempfile = Path.Combine(domainFolder, "Config.xml.tmp");
                orifile = Path.Combine(domainFolder, "Config.xml.ori");
                bakfile = Path.Combine(domainFolder, "Config.xml.bak");
                
                // Back Up Copy
                TorlaNorUtils.CopyFile(file, bakfile);
                
                // The current file is copied to .bak before anything is written. The new content
                // goes to .tmp, so a failed write leaves Config.xml untouched: the .tmp is then
                // deleted and false returned. On success, the result of TrySaveRenameFile decides
                // the return value.
                ret = SaveToFile(tempfile);
                if (!ret)
                {
                    // Something wrong...
                    TorlaNorUtils.QuietFileDelete(tempfile);
                }
                else
                {
                    ret = TorlaNorUtils.TrySaveRenameFile(file, tempfile, orifile);
                }
            }
            catch (Exception e)
            {
                // Exceptions from the path checks or the helper calls are passed on to the caller
                // rather than turned into false.
                throw e;
            }
            return ret;
        }

        private bool SaveToFile(string path)
        {
            // Output is tab-indented with an XML declaration. CheckCharacters is false, so
            // characters not allowed in XML are written without a check. CloseOutput is false, so
            // the FileStream is closed separately in finally.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "\t";
            settings.ConformanceLevel = ConformanceLevel.Document;
            settings.CheckCharacters = false;
            settings.CloseOutput = false;
            settings.OmitXmlDeclaration = false;

            FileStream fs = null;
            XmlWriter writer = null;
            bool ret = false;
            try
            {
                // FileMode.Create truncates any leftover .tmp, and FileShare.None keeps other
                // readers out while it is written.
                fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
                writer = XmlWriter.Create(fs, settings);
                writer.WriteStartDocument();
                // The section order here, DomainName, the password flag, reserved users, users,
                // aliases, policies and hierarchies, matches the order in which
                // LoadFromFileThreadUnsafe reads and replays them.
                writer.WriteStartElement("TorlaNorDomainXML");
                writer.WriteElementString("DomainName", DomainName);

                // For Savety - we will always save password as base64
                writer.WriteStartElement("PasswordInB64");
                // Writing the flag as true tells ConvertPasswordIfNecessary to leave this file
                // alone on the next load.
                writer.WriteValue(true);
                writer.WriteEndElement();

                // Special Account
                writer.WriteStartElement("ReservedUserList");
                foreach (TorlaNorUser user in m_reserved_users)
                {
                    try
                    {
                        // Each item is written inside its own try, so one item that throws is left
                        // out or only partly written while the rest of the list continues.
                        user.SaveToFile(writer);
                    }
                    catch (Exception e) { }
                }
                writer.WriteEndElement();

                writer.WriteStartElement("TorlaNorUserList");
                foreach (TorlaNorUser user in m_users)
                {
                    try
                    {
                        user.SaveToFile(writer);
                    }
                    catch (Exception e) { }
                }
                writer.WriteEndElement();

                writer.WriteStartElement("TorlaNorAliasList");
                foreach (TorlaNorAlias alias in m_alias)
                {
                    try
                    {
                        alias.SaveToFile(writer);
                    }
                    catch (Exception e) { }
                }
                writer.WriteEndElement();

                writer.WriteStartElement("TorlaNorGroupPolicyList");
                foreach (TorlaNorGroupPolicy grp in m_grpolicy)
                {
                    try
                    {
                        grp.SaveToFile(writer);
                    }
                    catch (Exception e) { }
                }
                writer.WriteEndElement();

                writer.WriteStartElement("TorlaNorGroupHierarchyList");
                foreach (TorlaNorGroupHierarchy grp in m_grhierarchy)
                {
                    try
                    {
                        grp.SaveToFile(writer);
                    }
                    catch (Exception e) { }
                }
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
                // ret becomes true only after every section is closed and the writer flushed. Any
                // exception before this point returns false, and Save then deletes the .tmp.
                ret = true;
            }
            catch (Exception e) 
            {
                ret = false;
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
            return ret;
        } // SaveToFile

        /// <summary>
        /// Matching rules shared by the search methods, shown with the search string "ad".
        /// Beginning matches "Admin" (IndexOf is 0), Anywhere also matches "Lead", and any other
        /// condition needs an exact match ignoring case, such as "AD". An empty search string
        /// matches every non-null value for Beginning and Anywhere. A null one makes IndexOf throw,
        /// and the catch returns the empty list.
        /// </summary>
        private List<TorlaNorUser> SearchAccountName(MatchingCondition condition, string searchString)
        {
            List<TorlaNorUser> ret;

            ret = new List<TorlaNorUser>();
            try
            {
                ret = this.m_users.FindAll(e =>
                {
                    if (e == null || e.AccountName == null)
                    {
                        return false;
                    }

                    switch(condition)
                    {
                        case MatchingCondition.Beginning:
                            return e.AccountName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                        case MatchingCondition.Anywhere:
                            return e.AccountName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                        default://Exact Match
                            return e.AccountName.Equals(searchString, StringComparison.OrdinalIgnoreCase);
                    }
                }); // this.m_users.FindAll
            }
            catch (Exception e)
            {
            }
            return ret;
        } // SearchAccountName

        /// <summary>
        /// Same rules as SearchAccountName, applied to FirstName; users whose FirstName is null
        /// never match.
        /// </summary>
        private List<TorlaNorUser> SearchFirstName(MatchingCondition condition, string searchString)
        {
            List<TorlaNorUser> ret;

            ret = new List<TorlaNorUser>();
            try
            {
                ret = this.m_users.FindAll(e =>
                {
                    if (e == null || e.FirstName == null)
                    {
                        return false;
                    }

                    switch (condition)
                    {
                        case MatchingCondition.Beginning:
                            return e.FirstName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                        case MatchingCondition.Anywhere:
                            return e.FirstName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                        default://Exact Match
                            return e.FirstName.Equals(searchString, StringComparison.OrdinalIgnoreCase);
                    }
                }); // this.m_users.FindAll
            }
            catch (Exception e)
            {
            }
            return ret;
        } // SearchFirstName

        /// <summary>
        /// Same rules applied to MiddleName; this is the only search that reads MiddleName.
        /// </summary>
        private List<TorlaNorUser> SearchMiddleName(MatchingCondition condition, string searchString)
        {
            List<TorlaNorUser> ret;

            ret = new List<TorlaNorUser>();
            try
            {
                ret = this.m_users.FindAll(e =>
                {
                    if (e == null || e.MiddleName == null)
                    {
                        return false;
                    }

                    switch (condition)
                    {
                        case MatchingCondition.Beginning:
                            return e.MiddleName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                        case MatchingCondition.Anywhere:
                            return e.MiddleName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                        default://Exact Match
                            return e.MiddleName.Equals(searchString, StringComparison.OrdinalIgnoreCase);
                    }
                }); // this.m_users.FindAll
            }
            catch (Exception e)
            {
            }
            return ret;
        } // SearchMiddleName

        /// <summary>
        /// Same rules applied to LastName; users whose LastName is null never match.
        /// </summary>
        private List<TorlaNorUser> SearchLastName(MatchingCondition condition, string searchString)
        {
            List<TorlaNorUser> ret;

            ret = new List<TorlaNorUser>();
            try
            {
                ret = this.m_users.FindAll(e =>
                {
                    if (e == null || e.LastName == null)
                    {
                        return false;
                    }

                    switch (condition)
                    {
                        case MatchingCondition.Beginning:
                            return e.LastName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                        case MatchingCondition.Anywhere:
                            return e.LastName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                        default://Exact Match
                            return e.LastName.Equals(searchString, StringComparison.OrdinalIgnoreCase);
                    }
                }); // this.m_users.FindAll
            }
            catch (Exception e)
            {
            }
            return ret;
        } // SearchLastName

        /// <summary>
        /// Checks AccountName, FirstName and LastName but not MiddleName. For a null FirstName or
        /// LastName, ?. gives null, which is neither 0, &gt;= 0 nor true, so that field simply does
        /// not match. A null AccountName throws instead, and the result becomes the empty list.
        /// </summary>
        private List<TorlaNorUser> SearchAllFields(MatchingCondition condition, string searchString)
        {
            List<TorlaNorUser> ret;

            ret = new List<TorlaNorUser>();
            try
            {
                ret = this.m_users.FindAll(e =>
                {
                    if (e == null)
                    {
                        return false;
                    }

                    switch (condition)
                    {
                        case MatchingCondition.Beginning:
                            return e.AccountName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0 ||
                                e.FirstName?.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0 ||
                                e.LastName?.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                        case MatchingCondition.Anywhere:
                            return e.AccountName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0 ||
                                e.FirstName?.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0 ||
                                e.LastName?.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                        default://Exact Match
                            return e.AccountName.Equals(searchString, StringComparison.OrdinalIgnoreCase) ||
                                e.FirstName?.Equals(searchString, StringComparison.OrdinalIgnoreCase) == true ||
                                e.LastName?.Equals(searchString, StringComparison.OrdinalIgnoreCase) == true;
                    }
                }); // this.m_users.FindAll
            }
            catch (Exception e)
            {
            }
            return ret;
        } // SearchAllFields

        /// <summary>
        /// AliasName matching follows the rules of SearchAccountName; aliases with a null name are
        /// skipped.
        /// </summary>
        private List<TorlaNorAlias> SearchAliasName(MatchingCondition condition, string searchString)
        {
            List<TorlaNorAlias> ret;

            ret = new List<TorlaNorAlias>();
            try
            {
                ret = this.m_alias.FindAll(e =>
                {
                    if (e == null || e.AliasName == null)
                    {
                        return false;
                    }
                    switch (condition)
                    {
                        case MatchingCondition.Beginning:
                            return e.AliasName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                        case MatchingCondition.Anywhere:
                            return e.AliasName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                        default:
                            return e.AliasName.Equals(searchString, StringComparison.OrdinalIgnoreCase);
                    }
                });
            }
            catch (Exception e)
            {
            }
            return ret;
        } // SearchAliasName

        /// <summary>
        /// Description matching follows the same rules; aliases without a description never match.
        /// </summary>
        private List<TorlaNorAlias> SearchAliasDescription(MatchingCondition condition, string searchString)
        {
            List<TorlaNorAlias> ret;

            ret = new List<TorlaNorAlias>();
            try
            {
                ret = this.m_alias.FindAll(e =>
                {
                    if (e == null || e.Description == null)
                    {
                        return false;
                    }
                    switch (condition)
                    {
                        case MatchingCondition.Beginning:
                            return e.Description.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                        case MatchingCondition.Anywhere:
                            return e.Description.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                        default:
                            return e.Description.Equals(searchString, StringComparison.OrdinalIgnoreCase);
                    }
                });
            }
            catch (Exception e)
            {
            }
            return ret;
        } // SearchAliasDescription

        /// <summary>
        /// An alias matches when any member string matches. For example, members ["u1@dom"] match
        /// "u1" with Beginning and "dom" with Anywhere. Null or empty member lists and null members
        /// never match.
        /// </summary>
        private List<TorlaNorAlias> SearchAliasMembers(MatchingCondition condition, string searchString)
        {
            List<TorlaNorAlias> ret;

            ret = new List<TorlaNorAlias>();
            try
            {
                ret = this.m_alias.FindAll(delegate(TorlaNorAlias e) 
                {
                    if (e == null)
                    {
                        return false;
                    }
                    List<string> members = e.Members;
                    if (members == null)
                    {
                        return false;
                    }
                    if (members.Count < 1)
                    {
                        return false;
                    }
                    return members.Exists(m => {
                        if (m == null)
                        {
                            return false;
                        }
                        switch (condition)
                        {
                            case MatchingCondition.Beginning:
                                return m.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                            case MatchingCondition.Anywhere:
                                return m.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                            default:
                                return m.Equals(searchString, StringComparison.OrdinalIgnoreCase);
                        }
                    });
                });
            }
            catch (Exception e)
            {
            }
            return ret;
        } // SearchAliasMembers

        /// <summary>
        /// Name and description are tried first, and members are consulted only when neither
        /// matches, so a null and an empty members list behave the same. Unlike SearchAliasMembers,
        /// a null member or a null AliasName throws here, and the catch returns the empty list.
        /// </summary>
        private List<TorlaNorAlias> SearchAliasAllFields(MatchingCondition condition, string searchString)
        {
            List<TorlaNorAlias> ret = new List<TorlaNorAlias>();

            try
            {
                ret = this.m_alias.FindAll(delegate(TorlaNorAlias e) 
                {
                    bool match_aliasname, match_description;
                    if (e == null)
                    {
                        return false;
                    }
                    List<string> members = e.Members;
                    switch(condition)
                    {
                        case MatchingCondition.Beginning:
                            if (members == null)
                            {
                                return e.AliasName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0
                                    || e.Description?.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                            }
                            else
                            {
                                if (members.Count < 1)
                                {
                                    return e.AliasName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0
                                        || e.Description?.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                                }
                                else
                                {
                                    match_aliasname = e.AliasName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                                    match_description = e.Description?.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                                    if (!match_aliasname && !match_description)
                                    {
                                        return members.Exists(m => m.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0);
                                    }
                                    else
                                    {
                                        return match_aliasname || match_description;
                                    }
                                }
                            }
                        case MatchingCondition.Anywhere:
                            if (members == null)
                            {
                                return e.AliasName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0
                                    || e.Description?.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                            }
                            else
                            {
                                if (members.Count < 1)
                                {
                                    return e.AliasName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0
                                    || e.Description?.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                                }
                                else
                                {
                                    match_aliasname = e.AliasName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                                    match_description = e.Description?.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                                    if (!match_aliasname && !match_description)
                                    {
                                        return members.Exists(m => m.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0);
                                    }
                                    else
                                    {
                                        return match_aliasname || match_description;
                                    }
                                }
                            }
                        default:
                            if (members == null)
                            {
                                return e.AliasName.Equals(searchString, StringComparison.OrdinalIgnoreCase)
                                     || e.Description?.Equals(searchString, StringComparison.OrdinalIgnoreCase) == true;
                            }
                            else
                            {
                                if (members.Count < 1)
                                {
                                    return e.AliasName.Equals(searchString, StringComparison.OrdinalIgnoreCase)
                                         || e.Description?.Equals(searchString, StringComparison.OrdinalIgnoreCase) == true;
                                }
                                else
                                {
                                    match_aliasname = e.AliasName.Equals(searchString, StringComparison.OrdinalIgnoreCase);
                                    match_description = e.Description?.Equals(searchString, StringComparison.OrdinalIgnoreCase) == true;
                                    if (!match_aliasname && !match_description)
                                    {
                                        return members.Exists(m => m.Equals(searchString, StringComparison.OrdinalIgnoreCase));
                                    }
                                    else
                                    {
                                        return match_aliasname || match_description;
                                    }
                                }
                            }
                    }
                });
            }
            catch (Exception e)
            {
            }
            return ret;
        } // SearchAliasAllFields

        /// <summary>
        /// GroupPolicyName matching follows the rules of SearchAccountName; policies with a null
        /// name are skipped.
        /// </summary>
        private List<TorlaNorGroupPolicy> SearchGroupPolicyName(MatchingCondition condition, string searchString)
        {
            List<TorlaNorGroupPolicy> ret;

            ret = new List<TorlaNorGroupPolicy>();
            try
            {
                ret = this.m_grpolicy.FindAll(e =>
                {
                    if (e == null || e.GroupPolicyName == null)
                    {
                        return false;
                    }

                    switch (condition)
                    {
                        case MatchingCondition.Beginning:
                            return e.GroupPolicyName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                        case MatchingCondition.Anywhere:
                            return e.GroupPolicyName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                        default:
                            return e.GroupPolicyName.Equals(searchString, StringComparison.OrdinalIgnoreCase);
                    }
                }); // this.m_grpolicy.FindAll
            }
            catch (Exception e)
            {
            }

            return ret;
        } // SearchGroupPolicyName

        /// <summary>
        /// Description matching follows the same rules; policies without a description never match.
        /// </summary>
        private List<TorlaNorGroupPolicy> SearchGroupPolicyDescription(MatchingCondition condition, string searchString)
        {
            List<TorlaNorGroupPolicy> ret;

            ret = new List<TorlaNorGroupPolicy>();
            try
            {
                ret = this.m_grpolicy.FindAll(e =>
                {
                    if (e == null || e.Description == null)
                    {
                        return false;
                    }
                    switch (condition)
                    {
                        case MatchingCondition.Beginning:
                            return e.Description.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                        case MatchingCondition.Anywhere:
                            return e.Description.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                        default:
                            return e.Description.Equals(searchString, StringComparison.OrdinalIgnoreCase);
                    }
                });
            }
            catch (Exception e)
            {
            }
            return ret;
        } // SearchGroupPolicyDescription

        /// <summary>
        /// Neither the entries nor their fields are null-checked. A name match short-circuits
        /// before Description is read, but a null Description on a policy whose name does not match
        /// throws, and the whole result becomes empty.
        /// </summary>
        private List<TorlaNorGroupPolicy> SearchGroupPolicyAllFields(MatchingCondition condition, string searchString)
        {
            List<TorlaNorGroupPolicy> ret;

            ret = new List<TorlaNorGroupPolicy>();
            try
            {
                ret = this.m_grpolicy.FindAll(e =>
                {
                    switch (condition)
                    {
                        case MatchingCondition.Beginning:
                            return e.GroupPolicyName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0
                                || e.Description.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                        case MatchingCondition.Anywhere:
                            return e.GroupPolicyName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0
                                || e.Description.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                        default:
                            return e.GroupPolicyName.Equals(searchString, StringComparison.OrdinalIgnoreCase)
                                || e.Description.Equals(searchString, StringComparison.OrdinalIgnoreCase);
                    }
                }); // this.m_grpolicy.FindAll
            }
            catch (Exception e)
            {
            }
            return ret;
        } // SearchGroupPolicyAllFields

        /// <summary>
        /// GroupHierarchyName holds the full "Parent/Child" path, so Beginning with "Sales" also
        /// matches every hierarchy under Sales.
        /// </summary>
        private List<TorlaNorGroupHierarchy> SearchGroupHierarchyName(MatchingCondition condition, string searchString)
        {
            List<TorlaNorGroupHierarchy> ret;

            ret = new List<TorlaNorGroupHierarchy>();
            try
            {
                ret = this.m_grhierarchy.FindAll(e =>
                {
                    if (e == null || e.GroupHierarchyName == null)
                    {
                        return false;
                    }

                    switch (condition)
                    {
                        case MatchingCondition.Beginning:
                            return e.GroupHierarchyName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                        case MatchingCondition.Anywhere:
                            return e.GroupHierarchyName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                        default:
                            return e.GroupHierarchyName.Equals(searchString, StringComparison.OrdinalIgnoreCase);
                    }
                }); // this.m_grhierarchy.FindAll
            }
            catch (Exception e)
            {
            }

            return ret;
        }

        /// <summary>
        /// Description matching follows the rules of SearchAccountName; hierarchies without a
        /// description never match.
        /// </summary>
        private List<TorlaNorGroupHierarchy> SearchGroupHierarchyDescription(MatchingCondition condition, string searchString)
        {
            List<TorlaNorGroupHierarchy> ret;

            ret = new List<TorlaNorGroupHierarchy>();
            try
            {
                ret = this.m_grhierarchy.FindAll(e =>
                {
                    if (e == null || e.Description == null)
                    {
                        return false;
                    }
                    switch (condition)
                    {
                        case MatchingCondition.Beginning:
                            return e.Description.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                        case MatchingCondition.Anywhere:
                            return e.Description.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                        default:
                            return e.Description.Equals(searchString, StringComparison.OrdinalIgnoreCase);
                    }
                });
            }
            catch (Exception e)
            {
            }
            return ret;
        } // SearchGroupHierarchyDescription

        /// <summary>
        /// Like SearchGroupPolicyAllFields, nothing is null-checked. A null Description reached
        /// after a name mismatch throws, and the empty list is returned.
        /// </summary>
        private List<TorlaNorGroupHierarchy> SearchGroupHierarchyAllFields(MatchingCondition condition, string searchString)
        {
            List<TorlaNorGroupHierarchy> ret;

            ret = new List<TorlaNorGroupHierarchy>();
            try
            {
                ret = this.m_grhierarchy.FindAll(e =>
                {
                    switch (condition)
                    {
                        case MatchingCondition.Beginning:
                            return e.GroupHierarchyName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0
                                || e.Description.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) == 0;
                        case MatchingCondition.Anywhere:
                            return e.GroupHierarchyName.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0
                                || e.Description.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
                        default:
                            return e.GroupHierarchyName.Equals(searchString, StringComparison.OrdinalIgnoreCase)
                                || e.Description.Equals(searchString, StringComparison.OrdinalIgnoreCase);
                    }
                }); // this.m_grhierarchy.FindAll
            }
            catch (Exception e)
            {
            }
            return ret;
        } // SearchGroupHierarchyAllFields

        /// <summary>
        /// The count comes from the config manager's NoOfUsers, not from this domain's list. With a
        /// licensed number of 10, a count of 10 returns true and AddUser throws, while 9 lets the
        /// add go on. If the setting cannot be read, the catch returns false, so no limit is
        /// applied.
        /// </summary>
        private bool ReachedUserLimit()
        {
            if (m_users == null)
            {
                return false;
            }

            TorlaNorConfigManager cfg = TorlaNorConfigManager.Instance;
            try
            {
                TorlaNorSettingField<int> field = cfg.Settings.GetSettingField<int>(
                    "License No Of Users");
                int noOfAccounts = cfg.NoOfUsers;
                if (noOfAccounts >= field.EffectiveValue)
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
            }
            return false;
        }

        #endregion Private Methods


        #region ITorlaNorFolderOwner interface

        /// <summary>
        /// Only contact folders are handled; any other T throws NotImplementedException. The
        /// domain-level reserved account is created on first use, which also saves Config.xml, and
        /// the folder is then added under that account.
        /// </summary>
        public override ITorlaNorFolder AddFolder<T>(string folderName)
        {
            if (typeof(T) == typeof(TorlaNorContactBase))
            {
                TorlaNorUser domainUser = AddReservedUserIfNotExist(DomainLevelFolderToken);
                if (domainUser == null)
                {
                    return null;
                }

                return domainUser.AddFolder<TorlaNorContactBase>(folderName);
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Deleting does not create the reserved account. When it does not exist, there is nothing
        /// to delete, and true is returned.
        /// </summary>
        public override bool DeleteFolder<T>(string folderName)
        {
            if (typeof(T) == typeof(TorlaNorContactBase))
            {
                TorlaNorUser domainUser = GetReservedUser(DomainLevelFolderToken);
                if (domainUser == null)
                {
                    return true;
                }

                return domainUser.DeleteFolder<TorlaNorContactBase>(folderName);
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Like AddFolder, this creates and saves the reserved account when missing, so a plain
        /// lookup can write Config.xml.
        /// </summary>
        public override ITorlaNorFolder GetFolder<T>(string folderName)
        {
            if (typeof(T) == typeof(TorlaNorContactBase))
            {
                TorlaNorUser domainUser = AddReservedUserIfNotExist(DomainLevelFolderToken);
                if (domainUser == null)
                {
                    return null;
                }

                return domainUser.GetFolder<TorlaNorContactBase>(folderName);
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Only the Contact type is handled. The permanencyType argument is not passed on; the
        /// account is always asked for NonPermanent folders. If the reserved account cannot be
        /// created, the empty list is returned.
        /// </summary>
        public override List<ITorlaNorFolder> GetFolderNames(TorlaNorFoldersManager.FolderItemType folderType, TorlaNorFoldersManager.FolderPermanencyType permanencyType)
        {
            if (folderType == TorlaNorFoldersManager.FolderItemType.Contact)
            {
                List<ITorlaNorFolder> ret = new List<ITorlaNorFolder>();
                TorlaNorUser domainUser = AddReservedUserIfNotExist(DomainLevelFolderToken);
                if (domainUser == null)
                {
                    return ret;
                }

                return domainUser.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact, TorlaNorFoldersManager.FolderPermanencyType.NonPermanent);
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Counting, like GetItemsCount and GetSizeInBytes below, never creates the reserved
        /// account and reports 0 while it does not exist.
        /// </summary>
        public override int GetFoldersCount(TorlaNorFoldersManager.FolderItemType folderType)
        {
            if (folderType == TorlaNorFoldersManager.FolderItemType.Contact)
            {
                TorlaNorUser domainUser = GetReservedUser(DomainLevelFolderToken);
                if (domainUser == null)
                {
                    return 0;
                }

                return domainUser.GetFoldersCount(TorlaNorFoldersManager.FolderItemType.Contact);
            }
            throw new NotImplementedException();
        }

        public override int GetItemsCount(TorlaNorFoldersManager.FolderItemType folderType)
        {
            if (folderType == TorlaNorFoldersManager.FolderItemType.Contact)
            {
                TorlaNorUser domainUser = GetReservedUser(DomainLevelFolderToken);
                if (domainUser == null)
                {
                    return 0;
                }

                return domainUser.GetItemsCount(TorlaNorFoldersManager.FolderItemType.Contact);
            }
            throw new NotImplementedException();
        }

        public override ulong GetSizeInBytes(TorlaNorFoldersManager.FolderItemType folderType)
        {
            if (folderType == TorlaNorFoldersManager.FolderItemType.Contact)
            {
                TorlaNorUser domainUser = GetReservedUser(DomainLevelFolderToken);
                if (domainUser == null)
                {
                    return 0;
                }

                return domainUser.GetSizeInBytes(TorlaNorFoldersManager.FolderItemType.Contact);
            }
            throw new NotImplementedException();
        }


        /// <summary>
        /// Renaming does not create the reserved account; without it, false is returned.
        /// </summary>
        public override bool RenameFolder<T>(string existingName, string newName)
        {
            if (typeof(T) == typeof(TorlaNorContactBase))
            {
                TorlaNorUser domainUser = GetReservedUser(DomainLevelFolderToken);
                if (domainUser == null)
                {
                    return false;
                }

                return domainUser.RenameFolder<TorlaNorContactBase>(existingName, newName);
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Adds the account to the reserved list and saves at once. If Save returns false,
        /// DeleteReservedUser undoes the add, deleting the account folder if one exists, and null
        /// is returned. An exception from Save reaches the caller with the account still in the
        /// reserved list.
        /// </summary>
        private TorlaNorUser AddReservedUserIfNotExist(string accountName)
        {
            TorlaNorUser domainUser = GetReservedUser(accountName);
            if (domainUser == null)
            {
                // Create Domain User for Contact
                TorlaNorUser tempUser = new TorlaNorUser(accountName);
                bool ret = AddReservedUser(tempUser);
                if (!ret)
                {
                    return null;
                }

                bool saveRet = Save();
                if (!saveRet)
                {
                    DeleteReservedUser(accountName);
                }
                else
                {
                    domainUser = tempUser;
                }
            }

            return domainUser;
        }

        #endregion ITorlaNorFolderOwner interface

        #region Private Variables

        /// <summary>
        /// m_domain is the value behind the overridden DomainName property and feeds every folder
        /// path and the DomainName element written by SaveToFile.
        /// </summary>
        private string m_domain;

        /// <summary>
        /// m_users holds regular users only, in add or load order, which is also the order of
        /// unsorted search results and of the saved user list.
        /// </summary>
        private List<TorlaNorUser> m_users;

        // account_name != string.empty && reserved_flag == reserved
        // account_name == DomainLevelFolderToken
        private const string DomainLevelFolderToken = "__gaddrb__";
        /// <summary>
        /// m_reserved_users is searched before m_users by GetUser(string), and is written to its
        /// own ReservedUserList section of Config.xml.
        /// </summary>
        private List<TorlaNorUser> m_reserved_users;

        /// <summary>
        /// Each of these three lists is kept in add order; the delete methods remove entries by
        /// index after matching the name ignoring case.
        /// </summary>
        private List<TorlaNorAlias> m_alias;
        private List<TorlaNorGroupPolicy> m_grpolicy;
        private List<TorlaNorGroupHierarchy> m_grhierarchy;

        /// <summary>
        /// m_settings is created once in the constructor and is the root of the settings-parent
        /// chain for users and policies.
        /// </summary>
        private TorlaNorSettingsDomainLevel m_settings;

        /// <summary>
        /// The lock object is static, so it is shared by every instance rather than owned per
        /// domain.
        /// </summary>
        private static object m_xmlFileSyncObj = new object();

        #endregion
    } // class
} // namespace
