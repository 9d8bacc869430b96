/*
 * Holds the settings for reading mail from a POP3 mailbox: whether it is enabled, the server, port
 * and credentials, whether to use SSL, whether to parse headers, and what happens to messages
 * after download. The default constructor sets plain-port, disabled defaults, and the copy
 * constructor duplicates all eight settings through the properties. The == and != operators
 * compare the same eight settings value by value.
 */
namespace TaldaTec.TorlaNor.Config
{
    using System;

    /// <summary>
    /// POP3 configuation class
    /// </summary>
    public class CSPOP3Download : TorlaNorCompositeSetting
    {
        /// <summary>
        /// Enumerator for the action to take after download
        /// </summary>
        public enum AfterDownloadAction
        {
            /// <summary>
            /// Delete is the first member, so it is also the value an uninitialised
            /// AfterDownloadAction field holds.
            /// </summary>
            Delete,
            DeleteAfterNDays,
            Leave
        }

        private AfterDownloadAction m_afterDownload;
        private bool m_enabled;
        private bool m_enabledHeaderParse;
        private string m_password;
        private int m_port;
        /// <summary>
        /// Unlike the other fields this one is protected, so derived classes can read or write the
        /// server directly without going through the Server property.
        /// </summary>
        protected string m_server;
        private string m_username;
        private bool m_useSSL;

        /// <summary>
        /// Constructor
        /// </summary>
        public CSPOP3Download()
        {
            // Strings start as empty strings rather than null, so a freshly built object compares
            // equal to another fresh one under ==.
            this.AfterDownload = AfterDownloadAction.Delete;
            this.Enabled = false;
            this.EnableHeaderParse = false;
            this.Password = "";
            // 110 is the well-known unencrypted POP3 port; no setter changes the port when UseSSL
            // is switched on.
            this.Port = 110;
            this.Server = "";
            this.Username = "";
            this.UseSSL = false;
        }

        /// <summary>
        /// A null copy throws NullReferenceException on its first property read; strings are
        /// shared, which is harmless because they are immutable.
        /// </summary>
        public CSPOP3Download(CSPOP3Download copy)
        {
            this.AfterDownload = copy.AfterDownload;
            this.Enabled = copy.Enabled;
            this.EnableHeaderParse = copy.EnableHeaderParse;
            this.Password = copy.Password;
            this.Port = copy.Port;
            this.Server = copy.Server;
            this.Username = copy.Username;
            this.UseSSL = copy.UseSSL;
        }

        public static bool operator ==(CSPOP3Download left, CSPOP3Download right)
        {
            // Covers both the same instance and both sides being null.
            if (Object.ReferenceEquals(left, right))
            {
                return true;
            }
            else if (((object)left == null) || ((object)right == null))
            {
                // Only one side is null here; the earlier casts to object avoid calling this
                // operator recursively.
                return false;
            }
            else
            {
                // String comparisons are ordinal and case-sensitive, so server names differing
                // only in letter case make two settings unequal; the password takes part in the
                // comparison too.
                return
                    (left.AfterDownload == right.AfterDownload) &&
                    (left.Enabled == right.Enabled) &&
                    (left.EnableHeaderParse == right.EnableHeaderParse) &&
                    (left.Password == right.Password) &&
                    (left.Port == right.Port) &&
                    (left.Server == right.Server) &&
                    (left.Username == right.Username) &&
                    (left.UseSSL == right.UseSSL);
            }
        }

        public static bool operator!=(CSPOP3Download left, CSPOP3Download right)
        {
            // Delegates to ==, so two null references give false.
            return !(left == right);
        }

        /// <summary>
        /// Get/Set flag to enable reading from a POP3 mailbox
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.m_enabled;
            }
            set
            {
                this.m_enabled = value;
            }
        }

        /// <summary>
        /// Get/Set POP3 username
        /// </summary>
        public string Username
        {
            get
            {
                return this.m_username;
            }
            set
            {
                this.m_username = value;
            }
        }

        /// <summary>
        /// Get/Set POP3 Password
        /// </summary>
        public string Password
        {
            get
            {
                return this.m_password;
            }
            set
            {
                this.m_password = value;
            }
        }

        /// <summary>
        /// Get/Set POP3 server
        /// </summary>
        public string Server
        {
            get
            {
                return this.m_server;
            }
            set
            {
                this.m_server = value;
            }
        }

        /// <summary>
        /// Get/Set POP3 port
        /// </summary>
        public int Port
        {
            get
            {
                return this.m_port;
            }
            // Any int is stored without a range check, including zero or negative values.
            set
            {
                this.m_port = value;
            }
        }

        /// <summary>
        /// Get/Set flag to use SSL when connecting to POP3 mailbox
        /// </summary>
        public bool UseSSL
        {
            get
            {
                return this.m_useSSL;
            }
            set
            {
                this.m_useSSL = value;
            }
        }

        /// <summary>
        /// Get/Set the action to take after download
        /// </summary>
        public AfterDownloadAction AfterDownload
        {
            get
            {
                return this.m_afterDownload;
            }
            set
            {
                this.m_afterDownload = value;
            }
        }

        /// <summary>
        /// Backed by m_enabledHeaderParse; the default constructor sets it to false.
        /// </summary>
        public bool EnableHeaderParse
        {
            get
            {
                return this.m_enabledHeaderParse;
            }
            set
            {
                this.m_enabledHeaderParse = value;
            }
        }
    }
}
