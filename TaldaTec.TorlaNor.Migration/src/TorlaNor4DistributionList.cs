using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    /// <summary>
    /// A named group of a TorlaNor 4 address book ([Groups] name=addr1,addr2) and its members.
    /// </summary>
    public class TorlaNor4DistributionList
    {
        private List<TorlaNor4Contact> m_members = new List<TorlaNor4Contact>();

        public string Name { get; set; }

        public List<TorlaNor4Contact> members
        {
            get { return m_members; }
        }

        public void AddMember(TorlaNor4Contact contact)
        {
            m_members.Add(contact);
        }
    }
}
