using System;
using System.Collections.Generic;
using System.Net.Mail;


namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// Gets or sets the detailed contact infomration
    /// </summary>
    [Serializable]
    public class TorlaNorPersonalInfoContact:TorlaNorPersonalInfo
    {
        #region private members
        /// <summary>
        /// Set directly from the source field in the copy constructor.
        /// </summary>
        private string m_displayAs;
        private List<string> m_emails;
        private TorlaNorPersonName m_name;
        #endregion

        /// <summary>
        /// Starts with an empty email list and an empty name so both can be used right away without
        /// null checks.
        /// </summary>
        public TorlaNorPersonalInfoContact()
        {
            m_emails = new List<string>();
            m_name = new TorlaNorPersonName();
        }

        /// <summary>
        /// Makes its own list and name object, so editing the copy does not change the source. The
        /// copy fails if the source Emails or Name is null.
        /// </summary>
        public TorlaNorPersonalInfoContact(TorlaNorPersonalInfoContact copy)
            : base(copy)
        {
            m_emails = new List<string>(copy.Emails);
            m_name = new TorlaNorPersonName(copy.Name);
            m_displayAs = copy.m_displayAs;
        }

        #region Properties

        /// <summary>
        /// The setter takes the caller's list as it is, so the caller and this contact then share
        /// the same list.
        /// </summary>
        public List<string> Emails
        {
            get { return m_emails; }
            set { m_emails = value; }
        }

        public TorlaNorPersonName Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Gets or sets tha name that will be used to save this record into the storage engine
        /// </summary>
        public string DisplayAs
        {
            get { return m_displayAs; }
            set { m_displayAs = value; }
        }
        #endregion
    }
}
