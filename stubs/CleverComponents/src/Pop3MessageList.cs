// Stand-in for CleverComponents.InetSuite mailbox types (outside code): the per-session message
// list a POP3 server keeps (Pop3MessageList/Pop3MessageItem) and the account an Authenticate
// handler supplies (MailUserAccountItem).
using System;
using System.Collections;
using System.Collections.Generic;

namespace CleverComponents.InetSuite
{
    public class Pop3MessageItem
    {
        public Pop3MessageItem(string uid, long size)
        {
            UID = uid;
            Size = size;
        }

        public string UID { get; private set; }

        public long Size { get; private set; }

        public bool IsDeleted { get; set; }
    }

    public class Pop3MessageList : IEnumerable<Pop3MessageItem>
    {
        private readonly List<Pop3MessageItem> m_items = new List<Pop3MessageItem>();

        public int Count
        {
            get { return m_items.Count; }
        }

        /// <summary>Item by 0-based index.</summary>
        public Pop3MessageItem this[int index]
        {
            get { return m_items[index]; }
        }

        public void Add(Pop3MessageItem item)
        {
            m_items.Add(item);
        }

        /// <summary>True when the 1-based message number is in the list and not marked deleted.</summary>
        public bool MessageExists(int messageNo)
        {
            return messageNo >= 1 && messageNo <= m_items.Count && !m_items[messageNo - 1].IsDeleted;
        }

        /// <summary>Clears every deleted mark (RSET).</summary>
        public void Reset()
        {
            foreach (Pop3MessageItem item in m_items)
                item.IsDeleted = false;
        }

        public IEnumerator<Pop3MessageItem> GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class MailUserAccountItem
    {
        public string Email { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
