// Stand-in for the wodImapServer COM component's user, folder and message objects (outside code,
// interop namespace Interop.calretro): plain managed objects the server and the application's
// handler share. Every connection has its own folder tree and message lists.
namespace Interop.calretro
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The connected users of one server object, in connection order.
    /// </summary>
    public class ImapUsers
    {
        internal readonly List<ImapUser> m_list = new List<ImapUser>();

        public short Count
        {
            get { lock (m_list) return (short)m_list.Count; }
        }

        public ImapUser this[short index]
        {
            get { lock (m_list) return m_list[index]; }
        }

        internal void Add(ImapUser user)
        {
            lock (m_list) m_list.Add(user);
        }

        internal void Remove(ImapUser user)
        {
            lock (m_list) m_list.Remove(user);
        }

        internal short IndexOf(ImapUser user)
        {
            lock (m_list) return (short)m_list.IndexOf(user);
        }
    }

    /// <summary>
    /// One client connection.
    /// </summary>
    public class ImapUser
    {
        private readonly ImapSession m_session;
        private readonly ImapUsers m_users;

        internal ImapUser(ImapSession session, ImapUsers users)
        {
            m_session = session;
            m_users = users;
            Folders = new ImapFolders(null);
            Username = "";
        }

        public object Tag { get; set; }
        public string Username { get; internal set; }
        public ImapFolders Folders { get; private set; }
        /// <summary>When true the server sends no reply of its own to the current command.</summary>
        public bool Silent { get; set; }
        public ImapUserStates State { get; internal set; }

        /// <summary>Position among the server's connected users.</summary>
        public short Index
        {
            get { return m_users.IndexOf(this); }
        }

        /// <summary>Sends a raw line (the caller includes CRLF).</summary>
        public void Send(string text)
        {
            m_session.SendRaw(text);
        }

        public void Disconnect()
        {
            m_session.Close();
        }
    }

    /// <summary>
    /// The folders at one level of a user's tree (User.Folders or Folder.SubFolders).
    /// </summary>
    public class ImapFolders
    {
        private readonly ImapFolder m_parent;
        private readonly List<ImapFolder> m_list = new List<ImapFolder>();

        internal ImapFolders(ImapFolder parent)
        {
            m_parent = parent;
        }

        public short Count
        {
            get { lock (m_list) return (short)m_list.Count; }
        }

        public ImapFolder this[short index]
        {
            get { lock (m_list) return m_list[index]; }
        }

        /// <summary>Throws ArgumentException when there is no folder of that name.</summary>
        public ImapFolder this[string name]
        {
            get
            {
                ImapFolder folder = Find(name, false);
                if (folder == null)
                {
                    throw new ArgumentException("No such folder: " + name);
                }
                return folder;
            }
        }

        /// <summary>Throws ArgumentException when the name is taken or holds the separator.</summary>
        public ImapFolder Add(string name)
        {
            if (string.IsNullOrEmpty(name) || name.IndexOf('/') >= 0)
            {
                throw new ArgumentException("Invalid folder name: " + name);
            }
            lock (m_list)
            {
                if (Find(name, false) != null)
                {
                    throw new ArgumentException("Folder already exists: " + name);
                }
                ImapFolder folder = new ImapFolder(name, m_parent);
                m_list.Add(folder);
                return folder;
            }
        }

        public void Remove(string name)
        {
            lock (m_list)
            {
                ImapFolder folder = Find(name, false);
                if (folder != null)
                {
                    m_list.Remove(folder);
                }
            }
        }

        internal ImapFolder Find(string name, bool ignoreCase)
        {
            lock (m_list)
            {
                foreach (ImapFolder folder in m_list)
                {
                    if (string.Equals(folder.Name, name, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal))
                    {
                        return folder;
                    }
                }
                return null;
            }
        }

        internal ImapFolder[] ToArray()
        {
            lock (m_list) return m_list.ToArray();
        }
    }

    /// <summary>
    /// A mailbox; Path is "/" followed by the names from the top, separated by '/'.
    /// </summary>
    public class ImapFolder
    {
        internal ImapFolder(string name, ImapFolder parent)
        {
            Name = name;
            Parent = parent;
            SubFolders = new ImapFolders(this);
            Messages = new ImapMessages();
        }

        public string Name { get; private set; }
        internal ImapFolder Parent { get; private set; }
        public ImapFolders SubFolders { get; private set; }
        public ImapMessages Messages { get; private set; }
        /// <summary>Serves as the UIDVALIDITY of the mailbox.</summary>
        public int UID { get; set; }
        public int NextMessageUID { get; set; }
        public bool Subscribed { get; set; }
        public object Tag { get; set; }

        public string Path
        {
            get { return (Parent == null ? "" : Parent.Path) + "/" + Name; }
        }
    }

    /// <summary>
    /// The messages of a folder in mailbox order; position + 1 is the sequence number.
    /// </summary>
    public class ImapMessages
    {
        private readonly List<ImapMessage> m_list = new List<ImapMessage>();

        public int LargeCount
        {
            get { lock (m_list) return m_list.Count; }
        }

        public ImapMessage get_LargeItem(int index)
        {
            lock (m_list) return m_list[index];
        }

        /// <summary>Adds a message whose data is in filename (may be null until ReadMessage).</summary>
        public ImapMessage Add(string filename)
        {
            ImapMessage message = new ImapMessage(this);
            message.Filename = filename;
            lock (m_list) m_list.Add(message);
            return message;
        }

        public void Remove(ImapMessage message)
        {
            lock (m_list) m_list.Remove(message);
        }

        public void RemoveAll()
        {
            lock (m_list) m_list.Clear();
        }

        internal int IndexOf(ImapMessage message)
        {
            lock (m_list) return m_list.IndexOf(message);
        }

        internal ImapMessage[] ToArray()
        {
            lock (m_list) return m_list.ToArray();
        }
    }

    public class ImapMessage
    {
        private readonly ImapMessages m_owner;

        internal ImapMessage(ImapMessages owner)
        {
            m_owner = owner;
        }

        public int UID { get; set; }
        public ImapMessageFlags Flags { get; set; }
        /// <summary>The file that holds the message; the server reads the message data from it.</summary>
        public string Filename { get; set; }

        /// <summary>0-based position in its folder, -1 once removed.</summary>
        public int LargeIndex
        {
            get { return m_owner == null ? -1 : m_owner.IndexOf(this); }
        }

        public short Index
        {
            get { return (short)LargeIndex; }
        }
    }
}
