using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using AllaTia;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;

namespace TaldaTec.TorlaNor.SMTP
{
    /// <summary>
    /// The SMTP listener: the wodSmtpServer component on each "SMTP Server Port", deciding on
    /// each step of a session from the settings (trusted IPs, SMTP AUTH against the users, relay
    /// rules, VRFY, size limit) and writing every accepted mail into the queue's new folder as a
    /// .DAT MIME file and a .QJB job file: one LIN job for the local recipients and one EOU job
    /// for the remote ones. It starts and stops the queue manager that delivers them.
    /// </summary>
    public class TorlaNorSMTPServer
    {
        private const string LOG_FILE = "Combined";

        private TorlaNorConfigManager m_configMgr;
        private TorlaNorLogManager m_logMgr;
        private wodSmtpServerComClass m_wodSmtpServer;
        private readonly string m_newFolderPath = Path.Combine(".", "smtpqueue", "new");

        public TorlaNorSMTPServer(TorlaNorConfigManager configMgr, TorlaNorLogManager logMgr)
        {
            m_configMgr = configMgr;
            m_logMgr = logMgr;
        }

        public void Start()
        {
            TorlaNorQueueManager.Instance.Start(m_configMgr, m_logMgr);

            m_wodSmtpServer = new wodSmtpServerComClass();
            m_wodSmtpServer.Timeout = m_configMgr.Settings.GetSettingField<int>("SMTP Server Time Out").EffectiveValue;
            if (!String.IsNullOrEmpty(m_configMgr.Settings.GetSettingField<string>("Misc Host Name").EffectiveValue))
                m_wodSmtpServer.Hostname = m_configMgr.Settings.GetSettingField<string>("Misc Host Name").EffectiveValue;
            // The setting is in KB.
            m_wodSmtpServer.MaxMessageSize = m_configMgr.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("SMTP Server Max Mail Size").EffectiveValue * 1024;
            m_wodSmtpServer.Authentication = m_configMgr.Settings.GetSettingField<bool>("SMTP Security Disable SMTP Auth").EffectiveValue ? SmtpAuthentications.AuthNone : SmtpAuthentications.AuthAny;
            m_wodSmtpServer.Threads = ThreadTypes.FullThreads;
            m_wodSmtpServer.Connected += new _IwodSmtpServerComEvents_ConnectedEventHandler(m_wodSmtpServer_Connected);
            m_wodSmtpServer.Disconnected += new _IwodSmtpServerComEvents_DisconnectedEventHandler(m_wodSmtpServer_Disconnected);
            m_wodSmtpServer.Authenticate += new _IwodSmtpServerComEvents_AuthenticateEventHandler(m_wodSmtpServer_Authenticate);
            m_wodSmtpServer.MailFrom += new _IwodSmtpServerComEvents_MailFromEventHandler(m_wodSmtpServer_MailFrom);
            m_wodSmtpServer.MailTo += new _IwodSmtpServerComEvents_MailToEventHandler(m_wodSmtpServer_MailTo);
            m_wodSmtpServer.MailReset += new _IwodSmtpServerComEvents_MailResetEventHandler(m_wodSmtpServer_MailReset);
            m_wodSmtpServer.MailReceived += new _IwodSmtpServerComEvents_MailReceivedEventHandler(m_wodSmtpServer_MailReceived);
            m_wodSmtpServer.VerifyAddress += new _IwodSmtpServerComEvents_VerifyAddressEventHandler(m_wodSmtpServer_VerifyAddress);

            foreach (ushort port in m_configMgr.Settings.GetSettingField<List<ushort>>("SMTP Server Port").EffectiveValue)
            {
                m_wodSmtpServer.Port = port;
                m_wodSmtpServer.Start();
                m_logMgr.Info(TorlaNorLogType.SMTP, LOG_FILE, null, String.Format("SMTP server listening on port {0}", port));
            }
        }

        public void Stop()
        {
            if (m_wodSmtpServer != null)
            {
                m_wodSmtpServer.Stop();
            }
            TorlaNorQueueManager.Instance.Stop();
        }

        #region Session

        private void m_wodSmtpServer_Connected(SmtpUser User, ref SmtpActions Action)
        {
            TorlaNorSMTPSessionVariables session = new TorlaNorSMTPSessionVariables();
            session.IsTrustedSourceIP = m_configMgr.Settings.GetSettingField<TorlaNorIPRange>("Security Trusted IP").EffectiveValue.IsInRange(User.RemoteIP);
            User.Tag = session;
            m_logMgr.Info(TorlaNorLogType.SMTP, LOG_FILE, null, String.Format("Connected from {0} (trusted: {1})", User.RemoteIP, session.IsTrustedSourceIP));
        }

        private void m_wodSmtpServer_Disconnected(SmtpUser User)
        {
            User.Tag = null;
        }

        private void m_wodSmtpServer_Authenticate(SmtpUser User, string Username, string Password, SmtpAuthentications Method, ref SmtpActions Action)
        {
            TorlaNorUser user = m_configMgr.GetUser(Username);
            bool verified;
            if (Method == SmtpAuthentications.AuthCramMD5)
                verified = user != null && User.CalcCramMD5(user.Password) == Password;
            else
                verified = user != null && m_configMgr.Authenticate(Username, Password);
            if (verified)
            {
                ((TorlaNorSMTPSessionVariables)User.Tag).IsSMTPAuthenticatedConnection = true;
                Action = SmtpActions.Allow;
            }
            else
            {
                m_logMgr.Info(TorlaNorLogType.SMTP, LOG_FILE, null, String.Format("Authentication failed for {0} from {1}", Username, User.RemoteIP));
                Action = SmtpActions.Deny;
            }
        }

        private void m_wodSmtpServer_MailFrom(SmtpUser User, ref string Address, ref SmtpActions Action)
        {
            ((TorlaNorSMTPSessionVariables)User.Tag).ResetRecipientLists();
            Action = SmtpActions.Allow;
        }

        private void m_wodSmtpServer_MailReset(SmtpUser User)
        {
            if (User.Tag != null)
            {
                ((TorlaNorSMTPSessionVariables)User.Tag).ResetRecipientLists();
            }
        }

        /// <summary>
        /// A recipient in a local domain must be a user, an alias or a request-form address; a
        /// recipient elsewhere is relayed only for the senders "SMTP Security Relay External Mails
        /// For" names (bit 1 trusted IPs, 2 authenticated users, 4 anybody), and, when the MAIL
        /// FROM domain is not local either, "SMTP Security Relay Foreign Address" (same bits).
        /// </summary>
        private void m_wodSmtpServer_MailTo(SmtpUser User, ref string Address, ref SmtpActions Action)
        {
            TorlaNorSMTPSessionVariables session = (TorlaNorSMTPSessionVariables)User.Tag;
            MailAddress recipient = null;
            if (!TorlaNorUtils.IsValidEmailAddress(Address, ref recipient))
            {
                Action = SmtpActions.Deny;
                return;
            }
            if (m_configMgr.GetDomain(recipient.Host) != null)
            {
                //Run in the J0: request-form addresses are taken for any local domain
                if (m_configMgr.GetUser(recipient.Address) != null || m_configMgr.GetAlias(recipient.Address) != null
                    || TorlaNorRequestFormManager.IsEmailAddressRequestFormEmailAddress(recipient.Address))
                {
                    session.InternalRecipientList.Add(recipient.Address);
                    Action = SmtpActions.Allow;
                }
                else
                {
                    User.Send(String.Format("550 5.1.1 <{0}>: user unknown", recipient.Address));
                    Action = SmtpActions.SilentDeny;
                }
                return;
            }

            if (_MayRelay(session, m_configMgr.Settings.GetSettingField<int>("SMTP Security Relay External Mails For").EffectiveValue)
                && (_IsLocalAddress(User.MailFrom) || _MayRelay(session, m_configMgr.Settings.GetSettingField<int>("SMTP Security Relay Foreign Address").EffectiveValue)))
            {
                session.ExternalRecipientList.Add(recipient.Address);
                Action = SmtpActions.Allow;
            }
            else
            {
                m_logMgr.Info(TorlaNorLogType.SMTP, LOG_FILE, null, String.Format("Relay to {0} refused for {1}", recipient.Address, User.RemoteIP));
                User.Send("550 5.7.1 Relaying denied");
                Action = SmtpActions.SilentDeny;
            }
        }

        private static bool _MayRelay(TorlaNorSMTPSessionVariables session, int allowedFor)
        {
            return (allowedFor & 4) != 0
                || ((allowedFor & 1) != 0 && session.IsTrustedSourceIP)
                || ((allowedFor & 2) != 0 && session.IsSMTPAuthenticatedConnection);
        }

        private bool _IsLocalAddress(string address)
        {
            MailAddress parsed = null;
            return TorlaNorUtils.IsValidEmailAddress(address, ref parsed) && m_configMgr.GetDomain(parsed.Host) != null;
        }

        private void m_wodSmtpServer_VerifyAddress(SmtpUser User, string Address, ref object Response)
        {
            if (m_configMgr.Settings.GetSettingField<byte>("SMTP Server Support VRFY").EffectiveValue == (byte)TorlaNorSMTPServerConfiguration.SmtpServerVRFYSupport.No)
            {
                Response = "252 2.5.2 Cannot VRFY user, but will accept message and attempt delivery";
                return;
            }
            TorlaNorUser user = m_configMgr.GetUser(Address.Trim('<', '>'));
            Response = (user != null);
        }

        /// <summary>
        /// Copies the received message to the new folder once per kind of recipient, with its job
        /// file written after it so the watcher never sees a job without its MIME file.
        /// </summary>
        private void m_wodSmtpServer_MailReceived(SmtpUser User, ref SmtpActions Action)
        {
            TorlaNorSMTPSessionVariables session = (TorlaNorSMTPSessionVariables)User.Tag;
            // The mail's transaction: its summary "S:sender,R:(recipients),IP" ends it in the
            // master log, where the log search finds it.
            TorlaNorLogTicketSMTP ticket = (TorlaNorLogTicketSMTP)m_logMgr.CreateTicket(TorlaNorLogType.SMTP, LOG_FILE);
            ticket.Sender = User.MailFrom;
            ticket.IP = User.RemoteIP;
            ticket.RecipientsList.AddRange(session.InternalRecipientList);
            ticket.RecipientsList.AddRange(session.ExternalRecipientList);
            try
            {
                string authAccount = session.IsSMTPAuthenticatedConnection ? User.Username : "";
                IPAddress originator;
                if (!IPAddress.TryParse(User.RemoteIP, out originator))
                {
                    originator = IPAddress.Loopback;
                }
                if (session.InternalRecipientList.Count > 0)
                {
                    _QueueJob(ticket, User, new List<string>(session.InternalRecipientList), true, authAccount, originator);
                }
                if (session.ExternalRecipientList.Count > 0)
                {
                    _QueueJob(ticket, User, new List<string>(session.ExternalRecipientList), false, authAccount, originator);
                }
                Action = SmtpActions.Allow;
            }
            catch (Exception ex)
            {
                m_logMgr.Error(TorlaNorLogType.SMTP, LOG_FILE, null, String.Format("Failed to queue a mail from {0}. Error: {1}", User.RemoteIP, ex));
                Action = SmtpActions.Deny;
            }
            ticket.Close();
            session.ResetRecipientLists();
        }

        private void _QueueJob(TorlaNorLogTicketSMTP ticket, SmtpUser User, List<string> recipients, bool isLocal, string authAccount, IPAddress originator)
        {
            string fileID = TorlaNorUtils.GenerateUniqueID();
            string code = isLocal ? TorlaNorSMTPJob.INTERNAL_MAIL_CODE : TorlaNorSMTPJob.EXTERNAL_MAIL_CODE;
            TorlaNorSMTPJob job = TorlaNorSMTPJob.SafelyCreateSMTPJob(User.MailFrom, recipients, (byte)TorlaNorSMTPJob.SMTPAllJobPriority.Normal, authAccount, DateTime.MinValue, isLocal, originator, User.Hostname ?? "");
            // The delivery of the job writes on in the same transaction's child log.
            job.LogTicketID = ticket.TicketID;
            job.LogFileName = ticket.LogFileName;
            job.LogDirectory = ticket.LogFileDirectory;
            Directory.CreateDirectory(m_newFolderPath);
            File.Copy(User.MessageFile, Path.Combine(m_newFolderPath, code + fileID + "." + TorlaNorSMTPJob.MIME_FILE_EXTENSION));
            job.SaveJobFile(code + fileID + "." + TorlaNorSMTPJob.JOB_FILE_EXTENSION, m_newFolderPath, true);
            ticket.Info(String.Format("Queued {0}{1} from {2} to {3}", code, fileID, User.MailFrom, String.Join(",", recipients.ToArray())));
        }

        #endregion
    }
}
