/*
 * Holds a contact's postal address as five strings and moves it to and from XML. SaveToFile writes
 * an Address element with Street, City, State, PostalCode and Country children. GetAddress reads
 * the same layout back from the Address child of a given node, so the element names in the two
 * methods must stay identical.
 */
using System;
using System.Xml;
using System.Net.Mail;


namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// The physical addrees of a contact.
    /// </summary>
    [Serializable]
    public class TorlaNorPhysicalAddress
    {
        #region Private Members
        private string m_street;
        private string m_city;
        private string m_state;
        private string m_postalCode;
        private string m_country;
        #endregion

        public TorlaNorPhysicalAddress()
        {
        }

        /// <summary>
        /// copy must not be null. The five strings are assigned by reference, which is harmless
        /// because .NET strings are immutable.
        /// </summary>
        public TorlaNorPhysicalAddress(TorlaNorPhysicalAddress copy)
        {
            Street = copy.Street;
            City = copy.City;
            State = copy.State;
            PostalCode = copy.PostalCode;
            Country = copy.Country;
        }

        #region Properties
        /// <summary>
        /// Gets or sets the street of the member
        /// </summary>
        public string Street
        {
            get { return m_street; }
            set { m_street = value; }
        }

        /// <summary>
        /// Gets or sets the city of the member
        /// </summary>
        public string City
        {
            get { return m_city; }
            set { m_city = value; }
        }

        /// <summary>
        /// Gets or sets the member state
        /// </summary>
        public string State
        {
            get { return m_state; }
            set { m_state = value; }
        }

        /// <summary>
        /// Gets or sets the members postal code
        /// </summary>
        public string PostalCode
        {
            get { return m_postalCode; }
            set { m_postalCode = value; }
        }

        /// <summary>
        /// Gets or sets the member country
        /// </summary>
        public string Country
        {
            get { return m_country; }
            set { m_country = value; }
        }

        #endregion

        /// <summary>
        /// Returns null when node is null, when it has no Address child, or when any of the five
        /// child elements is missing. The XmlNode indexer yields null for an absent child, reading
        /// InnerText on it throws, and the catch turns that into null, so a partly filled address
        /// is never returned.
        /// </summary>
        internal static TorlaNorPhysicalAddress GetAddress(XmlNode node)
        {
            if (node == null)
            {
                return null;
            }
            try
            {
                // A relative XPath, so only a direct child named Address is found, not one nested
                // deeper in the tree.
                XmlNode addresss = node.SelectSingleNode("Address");
                if (addresss != null)
                {
                    TorlaNorPhysicalAddress phyAddress = new TorlaNorPhysicalAddress();
                    phyAddress.Street = addresss["Street"].InnerText;
                    phyAddress.City = addresss["City"].InnerText;
                    phyAddress.State = addresss["State"].InnerText;
                    phyAddress.PostalCode = addresss["PostalCode"].InnerText;
                    phyAddress.Country = addresss["Country"].InnerText;
                    return phyAddress;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        public void SaveToFile(XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }
            // A property that is null is written as an empty element, so after a round trip
            // through GetAddress it reads back as an empty string rather than null.
            writer.WriteStartElement("Address");
            writer.WriteElementString("Street", Street);
            writer.WriteElementString("City", City);
            writer.WriteElementString("State", State);
            writer.WriteElementString("PostalCode", PostalCode);
            writer.WriteElementString("Country", Country);
            writer.WriteEndElement();
        }
    }
}
