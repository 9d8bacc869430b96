using System;
using System.IO;

namespace TaldaTec.TorlaNor.Logging
{
    [Serializable]
    public class TorlaNorLogTicketMailboxCleaner : TorlaNorLogTicket
    {
        private int m_noOfUsersIterated = 0;
        private int m_noOfUserCleaned = 0;
        private int m_noOfJunkMailsIterated = 0;
        private int m_noOfJunkMailsPurged = 0;

        public TorlaNorLogTicketMailboxCleaner(TorlaNorLogManager logManager, ITorlaNorLogActivityTracker tracker, string ticketID, string domain, string logFileName, string logDirectory, StreamWriter sw)
            : base(logManager, tracker, ticketID, domain, TorlaNorLogType.MailboxCleaner, logFileName, logDirectory, sw)
        {
        }

        public int NoOfUsersIterated
        {
            get { return m_noOfUsersIterated; }
            set { m_noOfUsersIterated = value; }
        }

        public int NoOfUserCleaned
        {
            get { return m_noOfUserCleaned; }
            set { m_noOfUserCleaned = value; }
        }

        public int NoOfJunkMailsIterated
        {
            get { return m_noOfJunkMailsIterated; }
            set { m_noOfJunkMailsIterated = value; }
        }

        public int NoOfJunkMailsPurged
        {
            get { return m_noOfJunkMailsPurged; }
            set { m_noOfJunkMailsPurged = value; }
        }

        /// <summary>
        /// Users iterated, users cleaned, junk mails iterated, junk mails purged.
        /// For example "U:5,C:2,J:10,P:3".
        /// </summary>
        public override string SummaryLine
        {
            get
            {
                return string.Format("U:{0},C:{1},J:{2},P:{3}", m_noOfUsersIterated, m_noOfUserCleaned, m_noOfJunkMailsIterated, m_noOfJunkMailsPurged);
            }
        }
    }
}
