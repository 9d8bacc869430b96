// Stand-in for CleverComponents.InetSuite.Pop3 (outside code): the POP3 client the downloader
// uses, handing on to MailKit's Pop3Client. Message numbers are 1-based as in POP3.
using System;
using System.IO;
using System.Linq;
using MailKit.Net.Pop3;
using MailKit.Security;

namespace CleverComponents.InetSuite
{
    public enum ClientTlsMode
    {
        None,
        ImplicitTls
    }

    public class Pop3
    {
        private Pop3Client m_client;
        private readonly DataStringCollection m_response = new DataStringCollection();

        public Pop3()
        {
            Port = 110;
            TimeOut = 60000;
        }

        public string Server { get; set; }

        public int Port { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public ClientTlsMode UseTls { get; set; }

        /// <summary>Timeout in milliseconds.</summary>
        public int TimeOut { get; set; }

        /// <summary>The last message retrieved.</summary>
        public DataStringCollection Response
        {
            get { return m_response; }
        }

        public int MessageCount
        {
            get { return m_client.Count; }
        }

        /// <summary>Connects and logs in.</summary>
        public void Open()
        {
            Close();
            m_client = new Pop3Client();
            m_client.Timeout = TimeOut;
            m_client.Connect(Server, Port, UseTls == ClientTlsMode.ImplicitTls ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
            m_client.Authenticate(UserName, Password);
        }

        public void Retrieve(int messageNo)
        {
            using (Stream stream = m_client.GetStream(messageNo - 1))
            {
                m_response.LoadFromStream(stream);
            }
        }

        public string GetUID(int messageNo)
        {
            return m_client.GetMessageUid(messageNo - 1);
        }

        public string[] GetUIDList()
        {
            return m_client.GetMessageUids().ToArray();
        }

        public void Delete(int messageNo)
        {
            m_client.DeleteMessage(messageNo - 1);
        }

        /// <summary>Logs out (QUIT, which removes the deleted messages) and disconnects.</summary>
        public void Close()
        {
            if (m_client == null)
                return;
            try
            {
                if (m_client.IsConnected)
                    m_client.Disconnect(true);
            }
            finally
            {
                m_client.Dispose();
                m_client = null;
            }
        }
    }
}
