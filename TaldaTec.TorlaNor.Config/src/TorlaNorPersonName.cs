using System;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// Specifies the components of a person full name
    /// </summary>
    [Serializable]
    public class TorlaNorPersonName
    {
        #region Private Members
        /// <summary>
        /// Every part is optional. A null value just means that part of the name is not set.
        /// </summary>
        private string m_nameTitle;
        private string m_nameFull;
        private string m_nameFirst;
        private string m_nameMiddle;
        private string m_nameLast;
        private string m_nameSuffix;
        #endregion

        public TorlaNorPersonName()
        {
        }

        /// <summary>
        /// A field-by-field copy. All fields are strings, so the result shares no mutable state
        /// with the source. Fails if copy is null.
        /// </summary>
        public TorlaNorPersonName(TorlaNorPersonName copy)
        {
            m_nameTitle = copy.m_nameTitle;
            m_nameFull = copy.m_nameFull;
            m_nameFirst = copy.m_nameFirst;
            m_nameMiddle = copy.m_nameMiddle;
            m_nameLast = copy.m_nameLast;
            m_nameSuffix = copy.m_nameSuffix;
        }

        #region Properties
        /// <summary>
        /// Gets or sets the full name of the memeber
        /// </summary>
        public string NameFull
        {
            get { return m_nameFull; }
            set { m_nameFull = value; }
        }

        /// <summary>
        /// Gets or sets the remember's first name
        /// </summary>
        public string NameFirst
        {
            get { return m_nameFirst; }
            set { m_nameFirst = value; }
        }

        /// <summary>
        /// Gets or sets the members middle name
        /// </summary>
        public string NameMiddle
        {
            get { return m_nameMiddle; }
            set { m_nameMiddle = value; }
        }

        /// <summary>
        /// Gets or sets the members last name
        /// </summary>
        public string NameLast
        {
            get { return m_nameLast; }
            set { m_nameLast = value; }
        }

        /// <summary>
        /// Gets or sets the member name suffix
        /// </summary>
        public string NameSuffix
        {
            get { return m_nameSuffix; }
            set { m_nameSuffix = value; }
        }

        /// <summary>
        /// Gets or sets the member user name title
        /// </summary>
        public string NameTitle
        {
            get { return m_nameTitle; }
            set { m_nameTitle = value; }
        }
        #endregion
    }
}
