using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    /// <summary>
    /// A TorlaNor 4 group (Group and GroupList tables), migrated as an alias. The account name is
    /// stored as name@domain and split into AliasName and DomainName.
    /// </summary>
    public class TorlaNor4Group : ITorlaNor5AliasDetails
    {
        private string m_aliasName;
        private string m_domainName;
        private string m_description;
        private bool m_internal;
        private bool m_hideFromAddressBook;
        private List<string> m_members;

        public TorlaNor4Group(string accountName, string description, bool internalOnly, bool hideFromAddressBook, List<string> members)
        {
            int at = accountName.IndexOf('@');
            m_aliasName = (at < 0) ? accountName : accountName.Substring(0, at);
            m_domainName = (at < 0) ? string.Empty : accountName.Substring(at + 1);
            m_description = description;
            m_internal = internalOnly;
            m_hideFromAddressBook = hideFromAddressBook;
            m_members = members;
        }

        public string AliasName
        {
            get { return m_aliasName; }
        }

        public string DomainName
        {
            get { return m_domainName; }
        }

        public bool VisibleInternallyOnly
        {
            get { return m_internal; }
        }

        public bool HideFromAddressBook
        {
            get { return m_hideFromAddressBook; }
        }

        public List<string> Members
        {
            get { return m_members; }
        }

        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }
    }
}
