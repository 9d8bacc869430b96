using System;
using System.Collections.Generic;
using System.Xml;

namespace TaldaTec.TorlaNor.Config
{
    #region TorlaNorGroupHierarchy Class Definitions
    /// <summary>
    /// Represents a group hierarchy configuration. A group hierarchy holds the
    /// users and/or aliases of a domain which are members of the group hierarchy.
    /// </summary>
    [Serializable]
    public class TorlaNorGroupHierarchy : MarshalByRefObject 
    {
        #region Forward Type Definitions
        #endregion    

        #region Private member data
        private string m_name;
        private string m_description;
        private TorlaNorDomainBase m_domain;
        private List<TorlaNorUser> m_users; //users in a domain that belong to this group hierarchy
        private List<TorlaNorAlias> m_aliases; //aliases whose members are users of this domain
        /// <summary>
        /// m_parent and m_children form the tree; AddChild and RemoveChild update both sides
        /// together, while Children hands out the live list.
        /// </summary>
        private TorlaNorGroupHierarchy m_parent;
        private List<TorlaNorGroupHierarchy> m_children;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="TorlaNorGroupHierarchy"/> class.
        /// </summary>
        /// <param name="groupName">Name of the group hierarchy.</param>
        public TorlaNorGroupHierarchy(string groupName)
        {
            // Domain stays null here, and AddUser and AddAlias read m_domain.DomainName, so Domain
            // must be set before any member is added.
            GroupHierarchyName = groupName;
            m_users = new List<TorlaNorUser>();
            m_aliases = new List<TorlaNorAlias>();
            m_children = new List<TorlaNorGroupHierarchy>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TorlaNorGroupHierarchy"/> class.
        /// </summary>
        /// <param name="gp">The group hierarchy used as template.</param>
        public TorlaNorGroupHierarchy(TorlaNorGroupHierarchy gp)
        {
            GroupHierarchyName = gp.GroupHierarchyName;
            Description = gp.Description;
            // Domain has to be copied before the loops below, because AddUser and AddAlias compare
            // each member's domain name against it.
            Domain = gp.Domain;

            m_users = new List<TorlaNorUser>(gp.GetUsers().Count);
            m_aliases = new List<TorlaNorAlias>(gp.GetAliases().Count);

            // The children list is shared with the template, not copied, so a child added through
            // either object appears in both.
            m_children = gp.Children;
            m_parent = gp.Parent;

            // Users are cloned before they are added, so the copy owns separate user objects;
            // aliases below are added as the same instances the template holds.
            List<TorlaNorUser> users = gp.GetUsers();
            List<TorlaNorAlias> aliases = gp.GetAliases();

            foreach( TorlaNorUser user in users )
            {
                TorlaNorUser newUser = new TorlaNorUser(user);
                AddUser(newUser);
            }

            foreach (TorlaNorAlias alias in aliases)
            {
                // The alias instance is the template's own, and AddAlias also passes it to
                // AssociateWithGroupHierarchy for this copy.
                AddAlias(alias);
            }
        }
        #endregion

        #region Property (Accessors/Mutators)

        /// <summary>
        /// Gets or sets the name of the group hierarchy.
        /// </summary>
        /// <value>The name of the group hierarchy.</value>
        public string GroupHierarchyName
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

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                m_description = value;
            }
        }

        /// <summary>
        /// Gets the domain.
        /// </summary>
        /// <value>The domain.</value>
        public TorlaNorDomainBase Domain
        {
            get
            {
                return m_domain;
            }
            internal set
            {
                m_domain = value;
            }
        }
        #endregion

        #region User Preferences Management

        /// <summary>
        /// Adds the user.
        /// </summary>
        /// <param name="user">The user.</param>        
        /// <returns></returns>
        public bool AddUser( TorlaNorUser user )
        {
            // need to check for all fields
            if (user == null)
            {
                return false;
            }

            // A user needs an account name and a domain, and the domain name must match this
            // group's ignoring case. Members are looked up by account name, so a nameless user
            // could never be found again.
            if (String.IsNullOrEmpty(user.AccountName) || user.Domain == null)
            {
                return false;
            }

            // The user must be a user of this domain... domain name must be same as the domain name
            if( !user.Domain.DomainName.Equals( m_domain.DomainName, StringComparison.OrdinalIgnoreCase ) )
            {
                return false;
            }

            // The user must not be currently associated with this group hierarchy
            if (m_users.Exists(delegate(TorlaNorUser e)
            {
                // Account names match ignoring case, so "Bob" and "bob" count as the same member.
                // Null entries and entries without a name never match.
                return (e != null && !String.IsNullOrEmpty(e.AccountName) && e.AccountName.Equals(user.AccountName, StringComparison.OrdinalIgnoreCase));
            }))
            {
                return false;
            }

            // The user is listed before AssociateWithGroupHierarchy runs, and an exception from
            // that call is not caught here, so the user would stay in m_users.
            m_users.Add(user);
            user.AssociateWithGroupHierarchy(this);
            return true;
        }

        /// <summary>
        /// Adds the user.
        /// </summary>
        /// <param name="inputList">The input list.</param>
        /// <param name="outputList">The output list.</param>
        /// <returns></returns>
        public bool AddUser( List<TorlaNorUser> inputList, ref List<TorlaNorUser> outputList )
        {
            bool bAllAdded = true;

            // outputList is emptied first, so afterwards it holds only the users this call
            // rejected. It must not be null. An empty inputList returns true.
            outputList.Clear();

            foreach (TorlaNorUser ui in inputList)
            {
                if (AddUser(ui) == false)
                {
                    bAllAdded = false;
                    outputList.Add(ui);
                }
            }
            return bAllAdded;
        }

        /// <summary>
        /// Deletes the user.
        /// </summary>
        /// <param name="accountName">Name of the account.</param>        
        /// <returns></returns>
        public bool DeleteUser(string accountName)  
        {
            if (String.IsNullOrEmpty(accountName))
            {
                return false;
            }

            // Check whether accountName is part of this group hierarchy
            int index = m_users.FindIndex(delegate(TorlaNorUser e)
            {
                return (e != null && !String.IsNullOrEmpty(e.AccountName) && e.AccountName.Equals(accountName, StringComparison.OrdinalIgnoreCase));
            });
            
            if (index < 0)
            {
                return false;
            }

            // The user is removed before disassociation. If DisassociateWithGroupHierarchy throws,
            // the user stays out of m_users and the method returns false.
            try
            {
                TorlaNorUser user = m_users[index];
                m_users.RemoveAt(index);

                user.DisassociateWithGroupHierarchy(this);                

                return true;
            }
            catch (Exception)
            {
                
            }

            return false;
        }

        /// <summary>
        /// Deletes the user.
        /// </summary>
        /// <param name="inputList">The input list.</param>
        /// <param name="failedList">The failed list.</param>
        /// <returns></returns>
        public bool DeleteUser( List<string> inputList, ref List<string> failedList )
        {
            bool bGood = true;
            // failedList ends up holding only the names this call could not delete, including null
            // or empty names and names that are not members.
            failedList.Clear();

            foreach (string s in inputList)
            {
                if( DeleteUser( s ) == false )
                { 
                    bGood = false;
                    failedList.Add(s);
                }
            }
            return bGood;
        }

        /// <summary>
        /// Deletes all users.
        /// </summary>
        public void DeleteAllUsers()
        {
            // Each user is disassociated before the list is emptied. An exception from any user
            // leaves m_users uncleared, with the earlier users already disassociated.
            for (int i = 0; i < m_users.Count; i++)
            {
                TorlaNorUser user = m_users[i];
                user.DisassociateWithGroupHierarchy(this);
            }
            m_users.Clear();
        }
        #endregion

        #region Alias Preferences Management

        /// <summary>
        /// Adds the alias.
        /// </summary>
        /// <param name="alias">The alias.</param>        
        /// <returns></returns>
        public bool AddAlias(TorlaNorAlias alias)
        {
            // need to check for all fields
            if (alias == null)
            {
                return false;
            }

            if (String.IsNullOrEmpty(alias.AliasName) || alias.Domain == null)
            {
                return false;
            }

            // The alias must be a alias of this domain... domain name must be same as the domain name
            if (!alias.Domain.DomainName.Equals(m_domain.DomainName,StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            // The alias must not be currently associated with this group hierarchy
            if (m_aliases.Exists(delegate(TorlaNorAlias e)
            {
                return (e != null && !String.IsNullOrEmpty(e.AliasName) && e.AliasName.Equals(alias.AliasName, StringComparison.OrdinalIgnoreCase));
            }))
            {
                return false;
            }

            m_aliases.Add(alias);
            alias.AssociateWithGroupHierarchy(this);
            return true;
        }

        /// <summary>
        /// Adds the alias.
        /// </summary>
        /// <param name="inputList">The input list.</param>
        /// <param name="outputList">The output list.</param>
        /// <returns></returns>
        public bool AddAlias(List<TorlaNorAlias> inputList, ref List<TorlaNorAlias> outputList)
        {
            bool bAllAdded = true;

            outputList.Clear();

            foreach (TorlaNorAlias ui in inputList)
            {
                if (AddAlias(ui) == false)
                {
                    bAllAdded = false;
                    outputList.Add(ui);
                }
            }
            return bAllAdded;
        }

        /// <summary>
        /// Deletes the alias.
        /// </summary>
        /// <param name="aliasName">Name of the alias.</param>        
        /// <returns></returns>
        public bool DeleteAlias(string aliasName)
        {
            if (String.IsNullOrEmpty(aliasName))
            {
                return false;
            }

            // Check whether aliasName is part of this group hierarchy
            int index = m_aliases.FindIndex(delegate(TorlaNorAlias e)
            {
                return (e != null && !String.IsNullOrEmpty(e.AliasName) && e.AliasName.Equals(aliasName, StringComparison.OrdinalIgnoreCase));
            });

            if (index < 0)
            {
                return false;
            }

            try
            {
                TorlaNorAlias alias = m_aliases[index];
                m_aliases.RemoveAt(index);

                alias.DisassociateWithGroupHierarchy(this);

                return true;
            }
            catch (Exception)
            {

            }

            return false;
        }

        /// <summary>
        /// Deletes the alias.
        /// </summary>
        /// <param name="inputList">The input list.</param>
        /// <param name="outputList">The output list.</param>
        /// <returns></returns>
        public bool DeleteAlias(List<string> inputList, ref List<string> outputList)
        {
            bool bAllAdded = true;

            outputList.Clear();

            foreach (string ui in inputList)
            {
                if (DeleteAlias(ui) == false)
                {
                    bAllAdded = false;
                    outputList.Add(ui);
                }
            }
            return bAllAdded;
        }

        /// <summary>
        /// Deletes all aliases.
        /// </summary>
        public void DeleteAllAliases()
        {
            for (int i = 0; i < m_aliases.Count; i++)
            {
                TorlaNorAlias alias = m_aliases[i];
                alias.DisassociateWithGroupHierarchy(this);
            }
            m_aliases.Clear();
        }
        #endregion

        #region Get List of Users OR get a single user

        /// <summary>
        /// Gets the users.
        /// </summary>
        /// <returns>The list of users that belong to this group hierarchy.</returns>
        public List<TorlaNorUser> GetUsers()
        {
            // Returns the live list, not a copy; changes made through it skip AddUser's checks and
            // the association calls.
            return m_users;
        }

        /// <summary>
        /// Gets the users.
        /// </summary>
        /// <param name="sortBy">The sort by.</param>
        /// <param name="sortDir">The sort dir.</param>
        /// <returns></returns>
        public List<TorlaNorUser> GetUsers(TorlaNorUser.SortBy sortBy, SortingDirection sortDir)
        {
            // Sorts m_users in place and returns that same list, so the chosen order stays and is
            // also the order SaveToFile writes. A SortBy value without a case leaves the order
            // unchanged.
            List<TorlaNorUser> users = m_users;
            switch (sortBy)
            {
                case TorlaNorUser.SortBy.AccountName:
                    {
                        Comparison<TorlaNorUser> comp = TorlaNorUser.GetCompareDelegate(sortBy, sortDir);
                        users.Sort(comp);
                    }
                    break;

                case TorlaNorUser.SortBy.FirstName:
                    {
                        Comparison<TorlaNorUser> comp = TorlaNorUser.GetCompareDelegate(sortBy, sortDir);
                        users.Sort(comp);
                    }
                    break;

                case TorlaNorUser.SortBy.MiddleName:
                    {
                        Comparison<TorlaNorUser> comp = TorlaNorUser.GetCompareDelegate(sortBy, sortDir);
                        users.Sort(comp);
                    }
                    break;

                case TorlaNorUser.SortBy.LastName:
                    {
                        Comparison<TorlaNorUser> comp = TorlaNorUser.GetCompareDelegate(sortBy, sortDir);
                        users.Sort(comp);
                    }
                    break;

            }
            
            return users;
        }
    
        /// <summary>
        /// Gets the aliases.
        /// </summary>
        /// <returns>The list of aliases that belong to this group hierarchy</returns>
        public List<TorlaNorAlias> GetAliases()
        {
            return m_aliases;
        }

        /// <summary>
        /// Gets the aliases.
        /// </summary>
        /// <param name="sortBy">The sort by.</param>
        /// <param name="sortDir">The sort dir.</param>
        /// <returns></returns>
        public List<TorlaNorAlias> GetAliases(TorlaNorAlias.SortBy sortBy, SortingDirection sortDir)
        {
            // Same as GetUsers: m_aliases itself is sorted and returned, and unhandled SortBy
            // values leave it as it is.
            List<TorlaNorAlias> aliases = m_aliases;
            switch (sortBy)
            {
                case TorlaNorAlias.SortBy.AliasName:
                    {
                        Comparison<TorlaNorAlias> comp = TorlaNorAlias.GetCompareDelegate(sortBy, sortDir);
                        aliases.Sort(comp);
                    }
                    break;

                case TorlaNorAlias.SortBy.Description:
                    {
                        Comparison<TorlaNorAlias> comp = TorlaNorAlias.GetCompareDelegate(sortBy, sortDir);
                        aliases.Sort(comp);
                    }
                    break;

            }

            return aliases;
        }
        #endregion

        #region Persistence

        /// <summary>
        /// Reads only the name, the description and the parent's name. A missing GroupHierarchyName
        /// or Description element throws inside the try and yields null. parentName stays null when
        /// there is no Parent element. Members and Domain are not read here.
        /// </summary>
        internal static TorlaNorGroupHierarchy GetGroupHierarchy(XmlNode node, out string parentName)
        {
            parentName = null;
            if (node == null)
            {
                return null;
            }

            try
            {
                TorlaNorGroupHierarchy gp = new TorlaNorGroupHierarchy(node["GroupHierarchyName"].InnerText);
                gp.Description = node["Description"].InnerText;
                if ((node["Parent"]) != null)
                {
                    parentName = node["Parent"].InnerText;
                }

                return gp;
            }
            catch (Exception){}

            return null;
            
        }

        /// <summary>
        /// Saves to file.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public void SaveToFile( XmlWriter writer )
        {
            if (writer == null)
            {
                return;
            }

            writer.WriteStartElement("TorlaNorGroupHierarchy");
            
            // Only the last path segment of the name is written, so "Sales/East" is saved as
            // "East"; the Parent element carries the parent's full GroupHierarchyName.
            writer.WriteElementString("GroupHierarchyName", ActualGroupHierarchyName);
            writer.WriteElementString("Description", Description);
            if (Parent != null)
            {
                writer.WriteElementString("Parent", Parent.GroupHierarchyName);
            }

            // The list elements are left out when there are no members. Each member is written by
            // name only, and a member whose write throws is skipped so the rest are still written.
            if (m_users.Count > 0)
            {
                writer.WriteStartElement("TorlaNorUserList");
                foreach (TorlaNorUser user in m_users)
                {
                    try
                    {
                        writer.WriteElementString("AccountName", user.AccountName);
                    }
                    catch (Exception){	}
                }
                writer.WriteEndElement();//TorlaNorUserList
            }

            if (m_aliases.Count > 0)
            {
                writer.WriteStartElement("TorlaNorAliasList");
                foreach (TorlaNorAlias alias in m_aliases)
                {
                    try
                    {
                        writer.WriteElementString("AliasName", alias.AliasName);
                    }
                    catch (Exception) { }
                }
                writer.WriteEndElement();//TorlaNorAliasList
            }

            writer.WriteEndElement();//TorlaNorGroupHierarchy
        }
        #endregion    

        #region Child Related

        /// <summary>
        /// Gets the children.
        /// </summary>
        /// <value>The children.</value>
        public List<TorlaNorGroupHierarchy> Children
        {
            get
            {
                return m_children;
            }
        }

        /// <summary>
        /// Gets a sorted list of children.
        /// </summary>
        /// <returns>
        /// </returns>
        public List<TorlaNorGroupHierarchy> GetChildren(TorlaNorGroupHierarchy.SortBy sortBy, SortingDirection sortDir)
        {
            // Sorts the live m_children list in place; SortBy.None leaves its order untouched.
            List<TorlaNorGroupHierarchy> children = m_children;
            switch (sortBy)
            {
                case TorlaNorGroupHierarchy.SortBy.GroupHierarchyName:
                    {
                        Comparison<TorlaNorGroupHierarchy> comp = GetCompareDelegate(sortBy, sortDir);
                        children.Sort(comp);
                    }
                    break;
            }

            return children;
        }

        /// <summary>
        /// Gets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public TorlaNorGroupHierarchy Parent
        {
            get
            {
                return m_parent;
            }
            private set
            {
                m_parent = value;
            }
        }

        /// <summary>
        /// Gets the name of the actual group hierarchy.
        /// </summary>
        /// <value>The name of the actual group hierarchy.</value>
        public string ActualGroupHierarchyName
        {
            get
            {
                // Null or empty names are returned unchanged, and names without '/' are returned
                // whole.
                if (string.IsNullOrEmpty(m_name))
                {
                    return m_name;
                }
                if (m_name.IndexOf('/') < 0)
                {
                    return m_name;
                }
                // Returns the text after the last '/': "Sales/East/Retail" gives "Retail", and a
                // trailing slash as in "Sales/" gives an empty string.
                string[] parts = m_name.Split(new Char[1] { '/' });
                return parts[parts.Length - 1];
            }
        }
        #endregion

        #region Implementation

        /// <summary>
        /// Adds the child.
        /// </summary>
        /// <param name="child">The child.</param>
        internal void AddChild(TorlaNorGroupHierarchy child)
        {
            if (child == null)
                return;

            // There is no duplicate check, so adding the same child twice lists it twice. Parent
            // is overwritten, so any entry in a previous parent's list remains.
            m_children.Add(child);
            child.Parent = this;
        }

        /// <summary>
        /// Removes the child.
        /// </summary>
        /// <param name="child">The child.</param>
        internal void RemoveChild(TorlaNorGroupHierarchy child)
        {
            if (child == null)
                return;

            // Parent is cleared even when the child was not in this list, since List.Remove then
            // just returns false.
            child.Parent = null;
            m_children.Remove(child);
        }

        /// <summary>
        /// Compares the by group hierarchy_name.
        /// </summary>
        /// <param name="g1">The first group hierarchy.</param>
        /// <param name="g2">The second group hierarchy.</param>
        /// <returns></returns>
        public static int CompareByGroupHierarchyName(TorlaNorGroupHierarchy g1, TorlaNorGroupHierarchy g2)
        {
            // Nulls sort first. Names compare by their last path segment ignoring case, so
            // "B/Alpha" comes before "A/Zed".
            if (g1 == null)
            {
                if (g2 == null)
                    return 0;
                else
                    return -1;
            }
            else
            {
                if (g2 == null)
                    return 1;
                else
                    return String.Compare(g1.ActualGroupHierarchyName, g2.ActualGroupHierarchyName, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Compares the by group hierarchy_name desc.
        /// </summary>
        /// <param name="g1">The first group hierarchy.</param>
        /// <param name="g2">The second group hierarchy.</param>
        /// <returns></returns>
        public static int CompareByGroupHierarchyNameDesc(TorlaNorGroupHierarchy g1, TorlaNorGroupHierarchy g2)
        {
            // Mirror of CompareByGroupHierarchyName: nulls sort last, and the operands are swapped
            // in String.Compare.
            if (g1 == null)
            {
                if (g2 == null)
                    return 0;
                else
                    return 1;
            }
            else
            {
                if (g2 == null)
                    return -1;
                else
                    return String.Compare(g2.ActualGroupHierarchyName, g1.ActualGroupHierarchyName, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Gets the compare delegate.
        /// </summary>
        /// <param name="sortBy">The sort by.</param>
        /// <param name="sortDir">The sort dir.</param>
        /// <returns></returns>
        public static Comparison<TorlaNorGroupHierarchy> GetCompareDelegate(TorlaNorGroupHierarchy.SortBy sortBy, SortingDirection sortDir)
        {
            switch (sortBy)
            {
                case SortBy.GroupHierarchyName:
                    if (sortDir == SortingDirection.Ascending)
                        return new Comparison<TorlaNorGroupHierarchy>(CompareByGroupHierarchyName);
                    else
                        return new Comparison<TorlaNorGroupHierarchy>(CompareByGroupHierarchyNameDesc);
                // SortBy.None and unknown values fall back to ascending by name and ignore
                // sortDir.
                default:
                    return new Comparison<TorlaNorGroupHierarchy>(CompareByGroupHierarchyName);
            }
        }
        #endregion

        #region Enumerations

        /// <summary>
        /// Used for SortBy when retrieving a list of children.
        /// </summary>
        public enum SortBy
        {
            /// <summary>
            /// None.
            /// </summary>
            None = 0,
            /// <summary>
            /// Sort by GroupHierarchy Name.
            /// </summary>
            GroupHierarchyName = 1
        }
        
        #endregion
    };
    #endregion
}
