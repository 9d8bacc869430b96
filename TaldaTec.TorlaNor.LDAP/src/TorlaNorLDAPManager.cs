using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using TaldaTec.TorlaNor.Config;

namespace TaldaTec.TorlaNor.LDAP
{
    /// <summary>
    /// Keeps the LDAP address book in step with the configuration: domains, their group
    /// hierarchies and address-book folders, the users and aliases in them, and the contacts and
    /// distribution lists of folders and personal address books. The directory is kept as one
    /// entry per DN and written after each change as LDIF to &lt;service dir&gt;/LDAP/addressbook.ldif,
    /// the file the LDAP server loads. Remoted through TorlaNorLDAPManagerWrapper.
    /// </summary>
    public sealed class TorlaNorLDAPManager : MarshalByRefObject
    {
        private const string BASE_DN = "dc=torlanor";
        private static volatile TorlaNorLDAPManager instance;
        private static object syncRoot = new Object();

        private readonly SortedDictionary<string, List<KeyValuePair<string, string>>> m_entries =
            new SortedDictionary<string, List<KeyValuePair<string, string>>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, int> m_runs = new Dictionary<string, int>();
        private Thread m_regenerateThread;
        private volatile bool m_cancel;
        private volatile int m_generateStatus;

        public static TorlaNorLDAPManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new TorlaNorLDAPManager();
                    }
                }
                return instance;
            }
        }

        private TorlaNorLDAPManager()
        {
        }

        public override Object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Folder of the directory files: &lt;service dir&gt;/LDAP.
        /// </summary>
        public string DirectoryPath
        {
            get { return Path.Combine(TorlaNorConfigManager.Instance.TorlaNorServiceDirectory, "LDAP"); }
        }

        #region Domains, group hierarchies and folders
        public void AddDomain(TorlaNorDomainBase domain)
        {
            Put(DomainDN(domain), "objectClass", "dcObject", "objectClass", "organization", "dc", domain.DomainName, "o", domain.DomainName);
        }

        public void AddDomain(TorlaNorGroupHierarchy gh, TorlaNorDomainBase domain)
        {
            AddDomain(domain);
            Put(LevelDN(gh.GroupHierarchyName, domain), "objectClass", "organizationalUnit", "ou", gh.GroupHierarchyName);
        }

        public void AddDomain(ITorlaNorFolder folder, TorlaNorDomainBase domain)
        {
            AddDomain(domain);
            Put(LevelDN(folder.Name, domain), "objectClass", "organizationalUnit", "ou", folder.Name);
        }

        public void DeleteDomain(TorlaNorDomainBase domain)
        {
            Remove(DomainDN(domain), true);
        }

        /// <summary>
        /// Removes one level (group hierarchy or folder) of the domain with all it holds.
        /// </summary>
        public void DeleteDomain(string level, TorlaNorDomainBase domain)
        {
            Remove(LevelDN(level, domain), true);
        }
        #endregion

        #region Users and aliases
        public void AddUser(TorlaNorUser user)
        {
            AddDomain(user.Domain);
            PutPerson(PersonDN(Mail(user), DomainDN(user.Domain)), user);
        }

        public void AddUser(TorlaNorUser user, TorlaNorGroupHierarchy gh, TorlaNorDomainBase domain)
        {
            AddDomain(gh, domain);
            PutPerson(PersonDN(Mail(user), LevelDN(gh.GroupHierarchyName, domain)), user);
        }

        /// <summary>
        /// Rewrites every entry of the user, wherever it stands.
        /// </summary>
        public void EditUser(TorlaNorUser user)
        {
            foreach (string dn in FindByMail(Mail(user)))
            {
                PutPerson(dn, user);
            }
        }

        public void DeleteUser(TorlaNorUser user)
        {
            RemoveAll(FindByMail(Mail(user)));
        }

        public void DeleteUser(string level, TorlaNorUser user)
        {
            Remove(PersonDN(Mail(user), LevelDN(level, user.Domain)), true);
        }

        public void AddAlias(TorlaNorAlias alias)
        {
            AddDomain(alias.Domain);
            PutAlias(PersonDN(Mail(alias), DomainDN(alias.Domain)), alias);
        }

        public void AddAlias(TorlaNorAlias alias, TorlaNorGroupHierarchy gh, TorlaNorDomainBase domain)
        {
            AddDomain(gh, domain);
            PutAlias(PersonDN(Mail(alias), LevelDN(gh.GroupHierarchyName, domain)), alias);
        }

        public void EditAlias(TorlaNorAlias alias)
        {
            foreach (string dn in FindByMail(Mail(alias)))
            {
                PutAlias(dn, alias);
            }
        }

        public void DeleteAlias(TorlaNorAlias alias)
        {
            RemoveAll(FindByMail(Mail(alias)));
        }

        public void DeleteAlias(string level, TorlaNorAlias alias)
        {
            Remove(PersonDN(Mail(alias), LevelDN(level, alias.Domain)), true);
        }
        #endregion

        #region Contacts and distribution lists
        public void AddContact(ITorlaNorFolder folder, TorlaNorDomainBase domain, TorlaNorContact contact)
        {
            AddDomain(folder, domain);
            PutContact(ItemDN(contact, LevelDN(folder.Name, domain)), contact);
        }

        public void EditContact(ITorlaNorFolder folder, TorlaNorDomainBase domain, TorlaNorContact contact)
        {
            AddContact(folder, domain, contact);
        }

        public void DeleteContact(ITorlaNorFolder folder, TorlaNorDomainBase domain, TorlaNorContact contact)
        {
            Remove(ItemDN(contact, LevelDN(folder.Name, domain)), true);
        }

        public void AddContact(TorlaNorUser user, TorlaNorContact contact)
        {
            PutContact(ItemDN(contact, PersonalDN(user)), contact);
        }

        public void EditContact(TorlaNorUser user, TorlaNorContact contact)
        {
            AddContact(user, contact);
        }

        public void DeleteContact(TorlaNorUser user, TorlaNorContact contact)
        {
            Remove(ItemDN(contact, PersonalDN(user)), true);
        }

        public void AddDistList(ITorlaNorFolder folder, TorlaNorDomainBase domain, TorlaNorDistList dl)
        {
            AddDomain(folder, domain);
            PutDistList(ItemDN(dl, LevelDN(folder.Name, domain)), dl);
        }

        public void EditDistList(ITorlaNorFolder folder, TorlaNorDomainBase domain, TorlaNorDistList dl)
        {
            AddDistList(folder, domain, dl);
        }

        public void DeleteDistList(ITorlaNorFolder folder, TorlaNorDomainBase domain, TorlaNorDistList dl)
        {
            Remove(ItemDN(dl, LevelDN(folder.Name, domain)), true);
        }

        public void AddDistList(TorlaNorUser user, TorlaNorDistList dl)
        {
            PutDistList(ItemDN(dl, PersonalDN(user)), dl);
        }

        public void EditDistList(TorlaNorUser user, TorlaNorDistList dl)
        {
            AddDistList(user, dl);
        }

        public void DeleteDistList(TorlaNorUser user, TorlaNorDistList dl)
        {
            Remove(ItemDN(dl, PersonalDN(user)), true);
        }
        #endregion

        #region Regeneration
        /// <summary>
        /// Rebuilds the domains the request names (all domains when its global list is empty) on a
        /// background thread: their users and aliases, the domain-level address books with their
        /// contacts and lists, and the users' personal address books, as the request asks. A run
        /// already going throws InvalidOperationException.
        /// </summary>
        public void RegenerateLDAPAddressBook(TorlaNorLDAPRegenerationRequest request)
        {
            Start(request, null);
        }

        public void CancelRegenerateLDAPAddressBook()
        {
            m_cancel = true;
        }

        /// <summary>
        /// Progress of the last regeneration in percent (100 done); -1 when it was cancelled or
        /// failed.
        /// </summary>
        public int GetLdapGenerateStatus()
        {
            return m_generateStatus;
        }

        /// <summary>
        /// Starts a regeneration of every address book and returns the token to follow it with.
        /// </summary>
        public string CallLdapRegenerate()
        {
            TorlaNorLDAPRegenerationRequest request = new TorlaNorLDAPRegenerationRequest();
            request.regenGlobalAddressBook = true;
            request.regenDomainLevelAddressBook = true;
            request.regenPersonalAddressBook = true;
            string token = Guid.NewGuid().ToString("N");
            Start(request, token);
            return token;
        }

        /// <summary>
        /// Progress of the run the token names, as GetLdapGenerateStatus; -1 for an unknown token.
        /// </summary>
        public int GetLdapCompletionStatus(string token)
        {
            lock (m_runs)
            {
                int status;
                return (token != null && m_runs.TryGetValue(token, out status)) ? status : -1;
            }
        }

        /// <summary>
        /// Writes the LDAP server's manager name, password and port to LDAP/ldap.config.
        /// </summary>
        public void SetLdapNamePass(string userName, string password, string port)
        {
            Directory.CreateDirectory(DirectoryPath);
            File.WriteAllLines(Path.Combine(DirectoryPath, "ldap.config"), new string[] {
                "suffix " + BASE_DN, "rootdn " + userName + "," + BASE_DN, "rootpw " + password, "port " + port });
        }

        private void Start(TorlaNorLDAPRegenerationRequest request, string token)
        {
            lock (syncRoot)
            {
                if (m_regenerateThread != null && m_regenerateThread.IsAlive)
                {
                    throw new InvalidOperationException("The address book is being regenerated");
                }
                m_cancel = false;
                SetStatus(token, 0);
                m_regenerateThread = new Thread(delegate() { Regenerate(request, token); });
                m_regenerateThread.IsBackground = true;
                m_regenerateThread.Start();
            }
        }

        private void Regenerate(TorlaNorLDAPRegenerationRequest request, string token)
        {
            try
            {
                List<TorlaNorDomainBase> domains = new List<TorlaNorDomainBase>();
                foreach (TorlaNorDomainBase domain in TorlaNorConfigManager.Instance.GetDomain())
                {
                    if (request.globalAddressBookDomainList == null || request.globalAddressBookDomainList.Count == 0
                        || request.globalAddressBookDomainList.Contains(domain.DomainName))
                    {
                        domains.Add(domain);
                    }
                }

                for (int i = 0; i < domains.Count; i++)
                {
                    if (m_cancel)
                    {
                        SetStatus(token, -1);
                        return;
                    }
                    TorlaNorDomainBase domain = domains[i];
                    List<TorlaNorUser> users = domain.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Beginning, "");
                    if (request.regenGlobalAddressBook || request.regenDomainLevelAddressBook)
                    {
                        DeleteDomain(domain);
                        AddDomain(domain);
                        foreach (TorlaNorUser user in users)
                        {
                            AddUser(user);
                        }
                        foreach (TorlaNorAlias alias in domain.GetAlias(TorlaNorDomainBase.GetAliasBy.AliasName, TorlaNorDomainBase.MatchingCondition.Beginning, ""))
                        {
                            AddAlias(alias);
                        }
                    }
                    // A list's summary has no members: the list is read whole.
                    if (request.regenDomainLevelAddressBook)
                    {
                        foreach (ITorlaNorFolder folder in domain.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact, TorlaNorFoldersManager.FolderPermanencyType.NonPermanent))
                        {
                            AddDomain(folder, domain);
                            foreach (ITorlaNorFolderItem item in folder.GetItemSummary(0, folder.ItemsCount))
                            {
                                if (item is TorlaNorDistList)
                                    AddDistList(folder, domain, (TorlaNorDistList)folder.GetItem(item.UID));
                                else if (item is TorlaNorContact)
                                    AddContact(folder, domain, (TorlaNorContact)item);
                            }
                        }
                    }
                    if (request.regenPersonalAddressBook)
                    {
                        // The users the request lists for the domain, or all of them.
                        List<string> accounts;
                        request.personalAddressBookDomainList.TryGetValue(domain.DomainName, out accounts);
                        foreach (TorlaNorUser user in users)
                        {
                            if (accounts != null && !accounts.Contains(user.AccountName))
                                continue;
                            foreach (ITorlaNorFolder folder in user.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact, TorlaNorFoldersManager.FolderPermanencyType.Both))
                            {
                                foreach (ITorlaNorFolderItem item in folder.GetItemSummary(0, folder.ItemsCount))
                                {
                                    if (item is TorlaNorDistList)
                                        AddDistList(user, (TorlaNorDistList)folder.GetItem(item.UID));
                                    else if (item is TorlaNorContact)
                                        AddContact(user, (TorlaNorContact)item);
                                }
                            }
                        }
                    }
                    SetStatus(token, (i + 1) * 100 / domains.Count);
                }
                SetStatus(token, 100);
            }
            catch (Exception)
            {
                SetStatus(token, -1);
            }
        }

        private void SetStatus(string token, int status)
        {
            m_generateStatus = status;
            if (token != null)
            {
                lock (m_runs)
                {
                    m_runs[token] = status;
                }
            }
        }
        #endregion

        #region Entries
        private static string Mail(TorlaNorUser user)
        {
            return user.AccountName + "@" + user.Domain.DomainName;
        }

        private static string Mail(TorlaNorAlias alias)
        {
            return alias.AliasName + "@" + alias.Domain.DomainName;
        }

        private static string DomainDN(TorlaNorDomainBase domain)
        {
            return "dc=" + Escape(domain.DomainName) + "," + BASE_DN;
        }

        private static string LevelDN(string level, TorlaNorDomainBase domain)
        {
            return "ou=" + Escape(level) + "," + DomainDN(domain);
        }

        private static string PersonDN(string mail, string parent)
        {
            return "mail=" + Escape(mail) + "," + parent;
        }

        private static string PersonalDN(TorlaNorUser user)
        {
            return "ou=personal," + PersonDN(Mail(user), DomainDN(user.Domain));
        }

        private static string ItemDN(TorlaNorContactBase item, string parent)
        {
            return "uid=" + Escape(item.UID) + "," + parent;
        }

        private static string Escape(string value)
        {
            StringBuilder builder = new StringBuilder();
            foreach (char c in value ?? "")
            {
                if (",+\"\\<>;=#".IndexOf(c) >= 0)
                {
                    builder.Append('\\');
                }
                builder.Append(c);
            }
            return builder.ToString();
        }

        private void PutPerson(string dn, TorlaNorUser user)
        {
            string name = string.IsNullOrEmpty(user.FullName) ? user.AccountName : user.FullName;
            Put(dn, "objectClass", "inetOrgPerson", "cn", name, "sn", string.IsNullOrEmpty(user.LastName) ? name : user.LastName,
                "givenName", user.FirstName, "mail", Mail(user));
        }

        private void PutAlias(string dn, TorlaNorAlias alias)
        {
            Put(dn, "objectClass", "inetOrgPerson", "cn", alias.AliasName, "sn", alias.AliasName, "mail", Mail(alias));
        }

        private void PutContact(string dn, TorlaNorContact contact)
        {
            TorlaNorPersonName name = contact.PersonalInfo.Name;
            string cn = string.IsNullOrEmpty(name.NameFull) ? (name.NameFirst + " " + name.NameLast).Trim() : name.NameFull;
            List<string> values = new List<string> { "objectClass", "inetOrgPerson", "uid", contact.UID, "cn", cn,
                "sn", string.IsNullOrEmpty(name.NameLast) ? cn : name.NameLast, "givenName", name.NameFirst };
            foreach (string mail in contact.PersonalInfo.Emails)
            {
                values.Add("mail");
                values.Add(mail);
            }
            Put(dn, values.ToArray());
        }

        private void PutDistList(string dn, TorlaNorDistList dl)
        {
            List<string> values = new List<string> { "objectClass", "groupOfNames", "uid", dl.UID, "cn", dl.Name };
            string parent = dn.Substring(dn.IndexOf(',') + 1);
            foreach (TorlaNorContactBase member in dl.Members)
            {
                values.Add("member");
                values.Add(ItemDN(member, parent));
            }
            Put(dn, values.ToArray());
        }

        /// <summary>
        /// Sets the entry to the attribute/value pairs given; empty values are left out.
        /// </summary>
        private void Put(string dn, params string[] pairs)
        {
            List<KeyValuePair<string, string>> attributes = new List<KeyValuePair<string, string>>();
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                if (!string.IsNullOrEmpty(pairs[i + 1]))
                {
                    attributes.Add(new KeyValuePair<string, string>(pairs[i], pairs[i + 1]));
                }
            }
            lock (m_entries)
            {
                m_entries[dn] = attributes;
                Save();
            }
        }

        private List<string> FindByMail(string mail)
        {
            List<string> found = new List<string>();
            lock (m_entries)
            {
                foreach (KeyValuePair<string, List<KeyValuePair<string, string>>> entry in m_entries)
                {
                    if (entry.Key.StartsWith("mail=" + Escape(mail) + ",", StringComparison.OrdinalIgnoreCase))
                    {
                        found.Add(entry.Key);
                    }
                }
            }
            return found;
        }

        private void RemoveAll(List<string> dns)
        {
            foreach (string dn in dns)
            {
                Remove(dn, true);
            }
        }

        /// <summary>
        /// Removes the entry and, with subtree, every entry below it.
        /// </summary>
        private void Remove(string dn, bool subtree)
        {
            lock (m_entries)
            {
                List<string> keys = new List<string>(m_entries.Keys);
                foreach (string key in keys)
                {
                    if (string.Equals(key, dn, StringComparison.OrdinalIgnoreCase)
                        || (subtree && key.EndsWith("," + dn, StringComparison.OrdinalIgnoreCase)))
                    {
                        m_entries.Remove(key);
                    }
                }
                Save();
            }
        }

        /// <summary>
        /// Writes all entries as LDIF, parents before children.
        /// </summary>
        private void Save()
        {
            List<string> dns = new List<string>(m_entries.Keys);
            dns.Sort(delegate(string a, string b)
            {
                int depth = a.Split(',').Length - b.Split(',').Length;
                return depth != 0 ? depth : string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
            });
            StringBuilder ldif = new StringBuilder();
            foreach (string dn in dns)
            {
                ldif.Append("dn: ").Append(dn).Append("\n");
                foreach (KeyValuePair<string, string> attribute in m_entries[dn])
                {
                    ldif.Append(attribute.Key).Append(": ").Append(attribute.Value).Append("\n");
                }
                ldif.Append("\n");
            }
            Directory.CreateDirectory(DirectoryPath);
            File.WriteAllText(Path.Combine(DirectoryPath, "addressbook.ldif"), ldif.ToString());
        }
        #endregion
    }
}
