using System.Net.Mail;

namespace TaldaTec.TorlaNor.Migration
{
    /// <summary>
    /// One TorlaNor 4 message file with its state. In 4.x the state is the Flag column of the
    /// folder table, one bit per state in the order the 3.x flag files list them: 1 Deleted,
    /// 2 Draft, 4 Flagged, 8 Forwarded, 16 Attachment, 32 Recent, 64 Answered, 128 Seen.
    /// </summary>
    public class TorlaNor4Mail : ITorlaNor5Mail
    {
        private string m_fileName;

        public TorlaNor4Mail(string file)
        {
            m_fileName = file;
            Priority = MailPriority.Normal;
        }

        public TorlaNor4Mail(string file, int flag) : this(file)
        {
            Deleted = (flag & 1) != 0;
            Draft = (flag & 2) != 0;
            Flagged = (flag & 4) != 0;
            Forwarded = (flag & 8) != 0;
            HasAttachment = (flag & 16) != 0;
            Recent = (flag & 32) != 0;
            Replied = (flag & 64) != 0;
            Unread = (flag & 128) == 0;
        }

        public string FileName
        {
            get { return m_fileName; }
        }

        public bool Unread { get; set; }
        public bool Forwarded { get; set; }
        public bool HasAttachment { get; set; }
        public bool Recent { get; set; }
        public bool Draft { get; set; }
        public bool Deleted { get; set; }
        public MailPriority Priority { get; set; }
        public bool Replied { get; set; }
        public bool Flagged { get; set; }
    }
}
