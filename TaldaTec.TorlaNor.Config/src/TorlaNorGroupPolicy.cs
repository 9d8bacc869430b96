using System;
using System.Collections.Generic;
using System.Xml;

namespace TaldaTec.TorlaNor.Config
{
    #region TorlaNorGroupPolicy Class Definitions
    /// <summary>
    /// Represents a group policy configuration. A group policy configures all
    /// users of a domain which are members of the group policy with
    /// the same preferences as defined by the parameters of the group policy
    /// except for overrides specifically set for that user.
    /// </summary>
    [Serializable]
    public class TorlaNorGroupPolicy : MarshalByRefObject 
    {
        #region Forward Type Definitions
        #endregion    

        #region Private member data
        /// <summary>
        /// AddUser makes this object the parent of each member's Settings; DeleteUser and
        /// DeleteAllUsers point members back to the domain's settings.
        /// </summary>
        private TorlaNorSettingsGroupPolicyLevel m_settings;
        private string m_name;
        private string m_description;
        private TorlaNorDomainBase m_domain;
        private List<TorlaNorUser> m_users; //users in a domain that belong to this group policy
        private TorlaNorGroupPolicy m_parent;
        private List<TorlaNorGroupPolicy> m_children;
        #endregion

        #region Constructors 
        /// <summary>
        /// Initializes a new instance of the <see cref="TorlaNorGroupPolicy"/> class.
        /// </summary>
        /// <param name="groupPolicyName">Name of the group policy.</param>
        public TorlaNorGroupPolicy(string groupPolicyName)
        {
            GroupPolicyName = groupPolicyName;
            m_users = new List<TorlaNorUser>();
            m_children = new List<TorlaNorGroupPolicy>();
            // The factory receives this while the object is still being constructed, before
            // Description or Domain are set.
            m_settings = (TorlaNorSettingsGroupPolicyLevel)TorlaNorSettingsFactory.MakeTorlaNorSettings(TorlaNorSettingsFactory.SettingsCollectionType.GroupLevel, this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TorlaNorGroupPolicy"/> class.
        /// </summary>
        /// <param name="gp">The group policy used as template.</param>
        public TorlaNorGroupPolicy(TorlaNorGroupPolicy gp)
        {
            GroupPolicyName = gp.GroupPolicyName;
            Description = gp.Description;
            // Domain must be set before the AddUser calls below, which compare against
            // m_domain.DomainName.
            Domain = gp.Domain;
            // The settings object is shared with the template, not copied. The copied users added
            // below therefore get the same settings instance as their parent. Children are shared
            // the same way.
            m_settings = gp.Settings;

            m_users = new List<TorlaNorUser>(gp.GetUsers().Count);

            m_children = gp.Children;
            m_parent = gp.Parent;

            List<TorlaNorUser> users = gp.GetUsers();

            foreach( TorlaNorUser user in users )
            {
                TorlaNorUser newUser = new TorlaNorUser(user);
                AddUser(newUser);
            }
        }
        #endregion

        #region Property (Accessors/Mutators)

        /// <summary>
        /// Gets or sets the name of the group policy.
        /// </summary>
        /// <value>The name of the group policy.</value>
        public string GroupPolicyName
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
        /// Gets the settings.
        /// </summary>
        /// <value>The settings.</value>
        public TorlaNorSettingsGroupPolicyLevel Settings
        {
            get
            {
                return m_settings;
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

            if (String.IsNullOrEmpty(user.AccountName) || user.Domain == null)
            {
                return false;
            }

            // The user must be a user of this domain... domain name must be same as the domain name
            if( !user.Domain.DomainName.Equals( m_domain.DomainName, StringComparison.OrdinalIgnoreCase ) )
            {
                return false;
            }

            // The user must not be currently associated with this group policy
            if (m_users.Exists(delegate(TorlaNorUser e)
            {
                // Account names match ignoring case. Null entries and entries without a name never
                // match.
                return (e != null && !String.IsNullOrEmpty(e.AccountName) && e.AccountName.Equals(user.AccountName, StringComparison.OrdinalIgnoreCase));
            }))
            {
                return false;
            }

            // The user's settings are linked to this group's settings before the user is listed,
            // so a failure in AssociateWithGroupPolicy still leaves the link in place.
            user.Settings.Parent = this.Settings;

            m_users.Add(user);
            user.AssociateWithGroupPolicy(this);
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

            // outputList is emptied first and then holds only this call's rejected users. It must
            // not be null.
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

            // Check whether accountName is part of this group policy
            int index = m_users.FindIndex(delegate(TorlaNorUser e)
            {
                return (e != null && !String.IsNullOrEmpty(e.AccountName) && e.AccountName.Equals(accountName, StringComparison.OrdinalIgnoreCase));
            });
            
            if (index < 0)
            {
                return false;
            }

            // The user is removed before its settings parent is reset to the domain's. If that
            // reset or the disassociation throws, for example with Domain null, the user stays
            // removed and false is returned.
            try
            {
                TorlaNorUser user = m_users[index];
                m_users.RemoveAt(index);

                user.Settings.Parent = m_domain.Settings;
                user.DisassociateWithGroupPolicy(this);                

                return true;
            }
            catch (Exception)
            {
                
            }

            return false;
        }

        /// <summary>
        /// Deletes all users.
        /// </summary>
        public void DeleteAllUsers()
        {
            // Needs Domain set, because each user's settings parent goes back to the domain's
            // settings. An exception here leaves m_users uncleared.
            for (int i = 0; i < m_users.Count; i++)
            {
                TorlaNorUser user = m_users[i];
                user.Settings.Parent = m_domain.Settings;
                user.DisassociateWithGroupPolicy(this);
            }
            m_users.Clear();
        }
        #endregion

        #region Get List of Users OR get a single user

        /// <summary>
        /// Gets the users.
        /// </summary>
        /// <returns>The list of users that belong to this group policy.</returns>
        public List<TorlaNorUser> GetUsers()
        {
            return m_users;
        }

        #endregion
        
        #region Persistence

        /// <summary>
        /// Reads only the name, the description and the parent's name. A missing GroupPolicyName or
        /// Description element yields null. Users, settings and Domain are not restored here.
        /// </summary>
        internal static TorlaNorGroupPolicy GetGroupPolicy(XmlNode node, out string parentName )
        {
            parentName = null;
            if (node == null)
            {
                return null;
            }

            try
            {
                // Get the group policy name
                TorlaNorGroupPolicy gp = new TorlaNorGroupPolicy(node["GroupPolicyName"].InnerText);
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

            writer.WriteStartElement("TorlaNorGroupPolicy");
            
            writer.WriteElementString("GroupPolicyName", GroupPolicyName);
            writer.WriteElementString("Description", Description);
            if (Parent != null)
            {
                writer.WriteElementString("Parent", Parent.GroupPolicyName);
            }

            // Each member is written in full by TorlaNorUser.SaveToFile, not just by name. A user
            // whose write throws is skipped. The group's own Settings are not written here.
            if (m_users.Count > 0)
            {
                writer.WriteStartElement("TorlaNorUserList");
                foreach (TorlaNorUser user in m_users)
                {
                    try
                    {
                        user.SaveToFile(writer);
                    }
                    catch (Exception){	}
                }
                writer.WriteEndElement();//TorlaNorUserList
            }

            writer.WriteEndElement();//TorlaNorGroupPolicy
        }
        #endregion    

        #region Child Related

        /// <summary>
        /// Gets the children.
        /// </summary>
        /// <value>The children.</value>
        public List<TorlaNorGroupPolicy> Children
        {
            get
            {
                return m_children;
            }
        }

        /// <summary>
        /// Gets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public TorlaNorGroupPolicy Parent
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

        #endregion

        #region Implementation

        /// <summary>
        /// Adds the child.
        /// </summary>
        /// <param name="child">The child.</param>
        internal void AddChild(TorlaNorGroupPolicy child)
        {
            if (child == null)
                return;

            // There is no duplicate check, and Parent is overwritten without touching a previous
            // parent's list.
            m_children.Add(child);
            child.Parent = this;
        }

        /// <summary>
        /// Removes the child.
        /// </summary>
        /// <param name="child">The child.</param>
        internal void RemoveChild(TorlaNorGroupPolicy child)
        {
            if (child == null)
                return;

            // Parent is cleared even when the child was not in this list.
            child.Parent = null;
            m_children.Remove(child);
        }

        /// <summary>
        /// Compares the by group policy_name.
        /// </summary>
        /// <param name="g1">The first group policy.</param>
        /// <param name="g2">The second group policy.</param>
        /// <returns></returns>
        public static int CompareByGroupPolicyName(TorlaNorGroupPolicy g1, TorlaNorGroupPolicy g2)
        {
            // Nulls sort first; names compare ignoring case.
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
                    return String.Compare(g1.GroupPolicyName, g2.GroupPolicyName, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Compares the by group policy_name desc.
        /// </summary>
        /// <param name="g1">The first group policy.</param>
        /// <param name="g2">The second group policy.</param>
        /// <returns></returns>
        public static int CompareByGroupPolicyNameDesc(TorlaNorGroupPolicy g1, TorlaNorGroupPolicy g2)
        {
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
                    return String.Compare(g2.GroupPolicyName, g1.GroupPolicyName, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Compares the by description.
        /// </summary>
        /// <param name="g1">The first group policy.</param>
        /// <param name="g2">The second group policy.</param>
        /// <returns></returns>
        public static int CompareByDescription(TorlaNorGroupPolicy g1, TorlaNorGroupPolicy g2)
        {
            // Null groups sort first, and String.Compare also puts a null Description before any
            // text.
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
                    return String.Compare(g1.Description, g2.Description, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Compares the by description desc.
        /// </summary>
        /// <param name="g1">The first group policy.</param>
        /// <param name="g2">The second group policy.</param>
        /// <returns></returns>
        public static int CompareByDescriptionDesc(TorlaNorGroupPolicy g1, TorlaNorGroupPolicy g2)
        {
            // Mirror of CompareByDescription: nulls sort last, and the operands are swapped.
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
                    return String.Compare(g2.Description, g1.Description, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Gets the compare delegate.
        /// </summary>
        /// <param name="sortBy">The sort by.</param>
        /// <param name="sortDir">The sort dir.</param>
        /// <returns></returns>
        public static Comparison<TorlaNorGroupPolicy> GetCompareDelegate(TorlaNorGroupPolicy.SortBy sortBy, SortingDirection sortDir)
        {
            switch (sortBy)
            {
                case SortBy.GroupPolicyName:
                    if (sortDir == SortingDirection.Ascending)
                        return new Comparison<TorlaNorGroupPolicy>(CompareByGroupPolicyName);
                    else
                        return new Comparison<TorlaNorGroupPolicy>(CompareByGroupPolicyNameDesc);
                case SortBy.Description:
                    if (sortDir == SortingDirection.Ascending)
                        return new Comparison<TorlaNorGroupPolicy>(CompareByDescription);
                    else
                        return new Comparison<TorlaNorGroupPolicy>(CompareByDescriptionDesc);
                default:
                    // SortBy.None and unknown values fall back to ascending by name and ignore
                    // sortDir.
                    return new Comparison<TorlaNorGroupPolicy>(CompareByGroupPolicyName);
            }
        }
        #endregion

        #region Enumerations

        /// <summary>
        /// Used for SortBy when retrieving a list of group policies.
        /// </summary>
        public enum SortBy
        {
            /// <summary>
            /// None.
            /// </summary>
            None = 0,
            /// <summary>
            /// Sort by GroupPolicy Name.
            /// </summary>
            GroupPolicyName = 1,
            /// <summary>
            /// Sort by Description.
            /// </summary>
            Description = 2
        }
        
        #endregion
    };
    #endregion
}
