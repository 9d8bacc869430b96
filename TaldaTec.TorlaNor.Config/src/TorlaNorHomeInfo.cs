using System;
using System.Xml;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// Used to hold the home info for a user who has a TorlaNorProfile associated.
    /// </summary>
    [Serializable]
    public class TorlaNorHomeInfo
    {
        #region Private member data

        private string m_phone;
        private string m_fax;
        private TorlaNorPhysicalAddress m_address;
        private string m_website;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TorlaNorHomeInfo"/> class.
        /// </summary>
        public TorlaNorHomeInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TorlaNorHomeInfo"/> class.
        /// </summary>
        /// <param name="copy">The copy.</param>
        public TorlaNorHomeInfo(TorlaNorHomeInfo copy)
        {
            Phone = copy.Phone;
            Fax = copy.Fax;
            // Address is copied by reference, so the copy and the source share one
            // TorlaNorPhysicalAddress; a change to its fields shows in both.
            Address = copy.Address;
            Website = copy.Website;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the phone.
        /// </summary>
        /// <value>The phone.</value>
        public string Phone
        {
            get
            {
                return m_phone;
            }
            set
            {
                m_phone = value;
            }
        }

        /// <summary>
        /// Gets or sets the fax.
        /// </summary>
        /// <value>The fax.</value>
        public string Fax
        {
            get
            {
                return m_fax;
            }
            set
            {
                m_fax = value;
            }
        }

        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        /// <value>The address.</value>
        public TorlaNorPhysicalAddress Address
        {
            get
            {
                return m_address;
            }
            set
            {
                m_address = value;
            }
        }

        /// <summary>
        /// Gets or sets the website.
        /// </summary>
        /// <value>The website.</value>
        public string Website
        {
            get
            {
                return m_website;
            }
            set
            {
                m_website = value;
            }
        }
        #endregion

        #region Persistence

        internal static TorlaNorHomeInfo GetInfo(XmlNode node)
        {
            if (node == null)
            {
                return null;
            }

            // The users node must always have only one node called TorlaNorHomeInfo.
            // If this is not the case, fail silently.
            try
            {
                // SelectSingleNode takes the first matching child. Without a TorlaNorHomeInfo
                // element the result is null, not an empty object.
                XmlNode info = node.SelectSingleNode("TorlaNorHomeInfo");

                if (info != null)
                {
                    TorlaNorHomeInfo hInfo = new TorlaNorHomeInfo();

                    // Phone, Fax and Website must all be present. A missing one throws, and the
                    // catch turns the whole result into null.
                    hInfo.Phone = info["Phone"].InnerText;
                    hInfo.Fax = info["Fax"].InnerText;
                    hInfo.Website = info["Website"].InnerText;
                    
                    TorlaNorPhysicalAddress address = TorlaNorPhysicalAddress.GetAddress(info);
                    hInfo.Address = address;

                    return hInfo;
                }
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// Saves to file.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public void SaveToFile(XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            writer.WriteStartElement("TorlaNorHomeInfo");

            writer.WriteElementString("Phone", Phone);
            writer.WriteElementString("Fax", Fax);
            writer.WriteElementString("Website", Website);

            // The address element is left out when Address is null.
            if (Address != null)
            {
                Address.SaveToFile(writer);
            }

            writer.WriteEndElement();//TorlaNorHomeInfo
        }
        #endregion        
    }
}
