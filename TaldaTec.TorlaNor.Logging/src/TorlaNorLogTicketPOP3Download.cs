/*
 * POP3 download log ticket that records the owner, account and server of a download run along with
 * counts of mails on the server, mails to download, mails downloaded and duplicates dropped.
 * Callers fill each value through its property, and SummaryLine packs all seven into one
 * comma-separated line. Only the log type is fixed here; the other constructor arguments go to the
 * base ticket.
 */
using System;
using System.IO;

namespace TaldaTec.TorlaNor.Logging
{
    [Serializable]
    public class TorlaNorLogTicketPOP3Download : TorlaNorLogTicket
    {
        /// <summary>
        /// Counts start at zero and are only stored; the ticket neither increments them nor checks
        /// how they relate to each other.
        /// </summary>
        private int m_noOfMailsSupposedToDownload = 0;
        private int m_noOfMailsSuccessfullyDownloaded = 0;
        private int m_noOfDuplicateMailsDropped = 0;
        /// <summary>
        /// The text fields start as empty strings, so unset values print as nothing in the summary.
        /// </summary>
        private string m_owner = "";
        private string m_pop3Account = "";
        private string m_pop3Server = "";
        private int m_noOfMailsOnServer = 0;

        public TorlaNorLogTicketPOP3Download(TorlaNorLogManager logManager, ITorlaNorLogActivityTracker tracker, string ticketID, string domain, string logFileName, string logDirectory, StreamWriter sw)
            : base(logManager, tracker, ticketID, domain, TorlaNorLogType.POP3Download, logFileName, logDirectory, sw)
        {
        }

        public string Owner
        {
            get { return m_owner; }
            set { m_owner = value; }
        }

        public string POP3Account
        {
            get { return m_pop3Account; }
            set { m_pop3Account = value; }
        }

        public string POP3Server
        {
            get { return m_pop3Server; }
            set { m_pop3Server = value; }
        }

        public int NoOfMailsSupposedToDownload
        {
            get { return m_noOfMailsSupposedToDownload; }
            set { m_noOfMailsSupposedToDownload = value; }
        }

        public int NoOfMailsSuccessfullyDownloaded
        {
            get { return m_noOfMailsSuccessfullyDownloaded; }
            set { m_noOfMailsSuccessfullyDownloaded = value; }
        }

        public int NoOfDuplicateMailsDropped
        {
            get { return m_noOfDuplicateMailsDropped; }
            set { m_noOfDuplicateMailsDropped = value; }
        }

        public int NoOfMailsOnServer
        {
            get { return m_noOfMailsOnServer; }
            set { m_noOfMailsOnServer = value; }
        }

        public override string SummaryLine
        {
            get
            {
                // Example: owner u, account a, server s, 10 mails on the server, 4 to download, 3
                // downloaded and 1 duplicate give O:u,A:a,S:s,T:10,I:4,OK:3,D:1. Strings are
                // inserted as they are, so a comma inside one looks the same as a field separator.
                return string.Format("O:{0},A:{1},S:{2},T:{3},I:{4},OK:{5},D:{6}", m_owner, m_pop3Account, m_pop3Server, m_noOfMailsOnServer, m_noOfMailsSupposedToDownload, m_noOfMailsSuccessfullyDownloaded, m_noOfDuplicateMailsDropped);
            }
        }
    }
}
