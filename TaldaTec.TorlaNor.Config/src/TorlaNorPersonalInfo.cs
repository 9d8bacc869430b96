using System;
using System.Xml;
using System.Net.Mail;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// Contact details shared by contacts. It is written to and read from an XML element named
    /// TorlaNorPersonalInfo.
    /// </summary>
    [Serializable]
    public class TorlaNorPersonalInfo
    {
        #region Private Members
        private string m_IMAddress;
        private string m_mobile;
        private string m_otherPhone;
        private string m_notes;
        #endregion

        public TorlaNorPersonalInfo()
        {
        }

        /// <summary>
        /// Strings are immutable, so copying the references gives a copy that is independent of the
        /// source.
        /// </summary>
        public TorlaNorPersonalInfo(TorlaNorPersonalInfo copy)
        {
            IMAddress = copy.IMAddress;
            Mobile = copy.Mobile;
            OtherPhone = copy.OtherPhone;
            Notes = copy.Notes;
        }

        #region Properties
        public string IMAddress
        {
            get { return m_IMAddress; }
            set { m_IMAddress = value; }
        }

        public string Mobile
        {
            get { return m_mobile; }
            set { m_mobile = value; }
        }

        public string OtherPhone
        {
            get { return m_otherPhone; }
            set { m_otherPhone = value; }
        }

        public string Notes
        {
            get { return m_notes; }
            set { m_notes = value; }
        }
        #endregion

        /// <summary>
        /// Returns null if node is null, if it has no TorlaNorPersonalInfo child, or if any of the
        /// four child elements is missing. A missing child throws inside the try and ends up as
        /// null, so a partly filled record is never returned.
        /// </summary>
        internal static TorlaNorPersonalInfo GetInfo(XmlNode node)
        {
            if (node == null)
            {
                return null;
            }
            try
            {
                XmlNode perInfo = node.SelectSingleNode("TorlaNorPersonalInfo");
                if (perInfo != null)
                {
                    TorlaNorPersonalInfo info = new TorlaNorPersonalInfo();
                    info.IMAddress = perInfo["IMAddress"].InnerText;
                    info.Mobile = perInfo["Mobile"].InnerText;
                    info.OtherPhone = perInfo["OtherPhone"].InnerText;
                    info.Notes = perInfo["Notes"].InnerText;
                    return info;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// The element names written here must match the ones GetInfo reads, or a saved record will
        /// load back as null.
        /// </summary>
        public void SaveToFile(XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }
            writer.WriteStartElement("TorlaNorPersonalInfo");
            writer.WriteElementString("IMAddress", IMAddress);
            writer.WriteElementString("Mobile", Mobile);
            writer.WriteElementString("OtherPhone", OtherPhone);
            writer.WriteElementString("Notes", Notes);
            writer.WriteEndElement();
        }
    }
}
