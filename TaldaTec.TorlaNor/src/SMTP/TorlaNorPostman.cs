using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using AllaTia;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;
using TaldaTec.TorlaNor.MessageRules;

namespace TaldaTec.TorlaNor.SMTP
{
    /// <summary>
    /// Delivers one queued job at a time on its own thread: each local recipient through the
    /// inspector's incoming stages, the user's message rules, the Inbox, forwarding and
    /// autoreply; request-form addresses through the request form manager; remote recipients
    /// through the outgoing stage and the wodSmtpServer component's relay. Failed remote
    /// deliveries are retried as "SMTP Delivery Retry Count/Interval" say and then bounced. Mail
    /// the postman writes itself (bounces, autoreplies, forwarded copies) goes into the queue's
    /// new folder like any other job. At the end it returns itself to the queue manager.
    /// </summary>
    public class TorlaNorPostman
    {
        public enum DeliveryFailureReasons
        {
            FailedToGetFolder,
            FailedToAddToPhysicalFolder,
            OverQuota,
            DetectedAsSpam,
            UserNotFound,
            RemoteServerRefused,
            RetriesExhausted
        }

        public enum LoopingType
        {
            Autoreplying,
            Forwarding,
            Bouncing
        }

        // Retry intervals in minutes when "SMTP Delivery Retry Interval" is 0; the last repeats.
        private static readonly int[] DEFAULT_RETRY_INTERVALS = new int[] { 10, 20, 40, 60, 180 };

        private TorlaNorQueueManager m_queueManager;
        private TorlaNorMailInspector m_inspector;
        private TorlaNorSMTPJob m_job;
        private TorlaNorLogTicketDelivery m_logTicket;
        private string m_subject;
        private string m_stampedMIMEFile;

        private wodSmtpServerComClass m_relayComponent;
        private AutoResetEvent m_relayDone = new AutoResetEvent(false);
        private bool m_ignoreRelayCertificateError;

        public TorlaNorPostman(TorlaNorQueueManager queueManager)
        {
            m_queueManager = queueManager;
            m_inspector = new TorlaNorMailInspector(this);
        }

        public TorlaNorSMTPJob Job
        {
            get { return m_job; }
        }

        public TorlaNorQueueManager QueueManager
        {
            get { return m_queueManager; }
        }

        public TorlaNorLogTicketDelivery LogTicket
        {
            get { return m_logTicket; }
        }

        public void StartDelivery(TorlaNorSMTPJob job)
        {
            m_job = job;
            Thread deliveryThread = new Thread(SafeDeliver);
            deliveryThread.IsBackground = true;
            deliveryThread.Start();
        }

        private void SafeDeliver()
        {
            bool local = m_job.IsLocal;
            // The same size the queue manager reserved for this job before handing it over.
            int sizeInKB = File.Exists(m_job.PathToMIMEFile) ? (int)(new FileInfo(m_job.PathToMIMEFile).Length / 1024) : 0;
            try
            {
                m_logTicket = (TorlaNorLogTicketDelivery)m_queueManager.LogManager.CreateTicket(TorlaNorLogType.Delivery, local ? m_job.PrimaryRecipientDomain : m_job.PrimarySenderDomain, String.Empty, m_job.LogTicketID, m_job.LogFileName, m_job.LogDirectory);
                m_logTicket.Info(String.Format("Delivering {0} from {1} to {2}", Path.GetFileName(m_job.PathToQueueJobFile), m_job.SenderAddress, String.Join(",", m_job.RecipientAddresses.ToArray())));
                if (Deliver())
                {
                    TorlaNorUtils.QuietFileDelete(Path.ChangeExtension(m_job.PathToMIMEFile, TorlaNorSMTPJob.WINMAIL_EXPANDED_FILE_EXTENSION));
                    TorlaNorUtils.QuietFileDelete(m_job.PathToMIMEFile);
                    TorlaNorUtils.QuietFileDelete(m_job.PathToQueueJobFile);
                }
            }
            catch (Exception ex)
            {
                if (m_logTicket != null)
                    m_logTicket.Error(String.Format("Delivery failed. Job moved to the bad folder. Error: {0}", ex));
                try
                {
                    m_job.MoveJobFiles(Path.Combine(".", "smtpqueue", "bad"));
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                TorlaNorUtils.QuietFileDelete(m_stampedMIMEFile);
                m_stampedMIMEFile = null;
                m_queueManager.m_totalMailsBeingProcessedInKB -= sizeInKB;
                if (m_logTicket != null)
                    m_logTicket.Close();
                // The ticket was this job's: the postman's next job must not log through it.
                m_logTicket = null;
                m_queueManager.RegisterAvailablePostman(this, local);
            }
        }

        /// <summary>
        /// True when the job is finished with (its files can go); false when it went back to the
        /// queue for another attempt.
        /// </summary>
        private bool Deliver()
        {
            TorlaNorMailMessageLight mail = new TorlaNorMailMessageLight(m_job.PathToMIMEFile);
            m_subject = mail.Subject;
            TorlaNorConfigManager config = m_queueManager.ConfigManager;
            List<string> remoteRecipients = new List<string>();
            foreach (string recipientEntry in m_job.RecipientAddresses)
            {
                string recipient = recipientEntry.Trim();
                TorlaNorUser user = config.GetUser(recipient);
                TorlaNorAlias alias;
                if (user != null)
                {
                    DeliverLocal(user, mail, recipient);
                }
                else if (!_IsLocalAddress(recipient))
                {
                    remoteRecipients.Add(recipient);
                }
                else if (TorlaNorRequestFormManager.IsEmailAddressRequestFormEmailAddress(recipient))
                {
                    TorlaNorRequestFormManager.HandleRequestFormEmailAddress(mail, recipient, m_job.SenderAddress, this);
                }
                else if ((alias = config.GetAlias(recipient)) != null)
                {
                    foreach (string member in alias.GetMembers())
                    {
                        string memberAddress = member.Contains("@") ? member : String.Format("{0}@{1}", member, alias.Domain.DomainName);
                        TorlaNorUser memberUser = config.GetUser(memberAddress);
                        if (memberUser != null)
                            DeliverLocal(memberUser, mail, memberAddress);
                    }
                }
                else
                {
                    m_logTicket.Info(String.Format("No such user:{0}. Bounced back", recipient));
                    m_logTicket.NoOfFailedDeliveries++;
                    m_logTicket.NoOfBouncedBacks++;
                    GenerateUndeliverableNotification(DeliveryFailureReasons.UserNotFound, recipient, GetUndeliverableExplanation(DeliveryFailureReasons.UserNotFound, new List<string>(new string[] { recipient })), "None");
                }
            }
            if (remoteRecipients.Count > 0)
            {
                return DeliverRemote(mail, remoteRecipients);
            }
            return true;
        }

        #region Local delivery

        private void DeliverLocal(TorlaNorUser user, TorlaNorMailMessageLight mail, string recipientAddress)
        {
            TorlaNorIndependentInspectionInfo info = new TorlaNorIndependentInspectionInfo { PathToModifiedEmail = m_stampedMIMEFile };
            TorlaNorArtifactTrayIncoming tray = new TorlaNorArtifactTrayIncoming(mail, info, user);
            tray.Tag = recipientAddress;
            try
            {
                m_inspector.IncomingStage1Inspection(tray, info);
                if (tray.DoNotContinueWithOtherStages)
                    return;
                m_inspector.IncomingStage2Inspection(tray, info);

                bool filedByRule = ApplyMessageRules(user, String.IsNullOrEmpty(info.PathToModifiedEmail) ? m_job.PathToMIMEFile : info.PathToModifiedEmail);
                TorlaNorMailBase delivered = mail;
                Dictionary<string, object> forwarding = user.Settings.GetSettingField<Dictionary<string, object>>("Forwarding").EffectiveValue;
                bool forwardingEnabled = ((TorlaNorSettingField<bool>)forwarding["Forwarding Enabled"]).EffectiveValue;
                bool leaveCopy = ((TorlaNorSettingField<bool>)forwarding["Forwarding Leave Copy"]).EffectiveValue;
                if (filedByRule)
                {
                    m_logTicket.Info(String.Format("Filed by message rule:{0}", recipientAddress));
                    m_logTicket.NoOfSuccessfulDeliveries++;
                }
                else if (!forwardingEnabled || leaveCopy)
                {
                    delivered = m_inspector.IncomingStage3Inspection(tray, info);
                }
                DoForwarding(user, delivered);
                DoAutoreply(user, mail);
            }
            finally
            {
                m_stampedMIMEFile = info.PathToModifiedEmail;
            }
        }

        /// <summary>
        /// Runs the user's message rules. A matched rule whose actions store the mail themselves
        /// (move, copy, delete) takes the place of the delivery into the Inbox.
        /// </summary>
        private bool ApplyMessageRules(TorlaNorUser user, string pathToMIMEFile)
        {
            List<TorlaNorMessageRule> rules = user.Settings.GetSettingField<List<TorlaNorMessageRule>>(TorlaNorSettings.MESSAGE_RULE_USER).EffectiveValue;
            if (rules == null || rules.Count == 0)
                return false;
            TorlaNorMailMessage message = new TorlaNorMailMessage(pathToMIMEFile);
            bool filed = false;
            foreach (TorlaNorMessageRule rule in rules)
            {
                if (rule.Check(message))
                {
                    m_logTicket.Info(String.Format("Message rule applied:{0}", rule.Name));
                    foreach (ITorlaNorMessageRuleAction action in rule.Actions)
                    {
                        if (action is TorlaNorMessageRuleActionMoveToFolder || action is TorlaNorMessageRuleActionCopyToFolder
                            || action is TorlaNorMessageRuleActionDelete || action is TorlaNorMessageRuleActionPermanentlyDelete)
                            filed = true;
                    }
                }
            }
            return filed;
        }

        /// <summary>
        /// Sends a copy of the mail to the user's "Forwarding Address" list (commas), from the
        /// user's address, when "Forwarding Enabled" is set.
        /// </summary>
        public void DoForwarding(TorlaNorUser user, TorlaNorMailBase mail)
        {
            Dictionary<string, object> forwarding = user.Settings.GetSettingField<Dictionary<string, object>>("Forwarding").EffectiveValue;
            if (!((TorlaNorSettingField<bool>)forwarding["Forwarding Enabled"]).EffectiveValue)
                return;
            string userAddress = String.Format("{0}@{1}", user.AccountName, user.Domain.DomainName);
            string addresses = ((TorlaNorSettingField<string>)forwarding["Forwarding Address"]).EffectiveValue ?? "";
            List<string> targets = new List<string>();
            foreach (string entry in addresses.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string reason;
                if (EnforceEmailLoopingProtection(LoopingType.Forwarding, userAddress, entry.Trim(), out reason))
                    m_logTicket.Info(String.Format("Not forwarding to {0}:{1}", entry.Trim(), reason));
                else
                    targets.Add(entry.Trim());
            }
            if (targets.Count == 0)
                return;
            QueueMail(mail, userAddress, targets, false);
            m_logTicket.Info(String.Format("Forwarded to:{0}", String.Join(",", targets.ToArray())));
        }

        /// <summary>
        /// "Autoreply Enabled": 0 off, 1 on, 2 on from "Autoreply From" to the end of the day of
        /// "Autoreply To". "Autoreply Reply Direct" answers only mail naming the user in To or Cc.
        /// </summary>
        private void DoAutoreply(TorlaNorUser user, TorlaNorMailMessageLight mail)
        {
            TorlaNorSettingsUserLevel settings = user.Settings;
            byte enabled = settings.GetSettingField<byte>("Autoreply Enabled").EffectiveValue;
            if (enabled == 0)
                return;
            if (enabled == 2 && (DateTime.Now < settings.GetSettingField<DateTime>("Autoreply From").EffectiveValue
                || DateTime.Now >= settings.GetSettingField<DateTime>("Autoreply To").EffectiveValue.Date.AddDays(1)))
                return;
            string userAddress = String.Format("{0}@{1}", user.AccountName, user.Domain.DomainName);
            if (settings.GetSettingField<bool>("Autoreply Reply Direct").EffectiveValue)
            {
                List<TorlaNorMailAddress> named = new List<TorlaNorMailAddress>();
                if (mail.To != null) named.AddRange(mail.To);
                if (mail.CC != null) named.AddRange(mail.CC);
                if (!named.Exists(delegate(TorlaNorMailAddress a) { return String.Compare(a.Address, userAddress, true) == 0; }))
                    return;
            }
            string reason;
            if (EnforceEmailLoopingProtection(LoopingType.Autoreplying, userAddress, m_job.SenderAddress, out reason))
            {
                m_logTicket.Info(String.Format("Not autoreplying to {0}:{1}", m_job.SenderAddress, reason));
                return;
            }
            string html = settings.GetSettingField<string>("Autoreply Msg").EffectiveValue ?? "";
            string plain = HttpUtility.HtmlDecode(Regex.Replace(Regex.Replace(html, @"<br\s*/?>|</p>", "\r\n", RegexOptions.IgnoreCase), "<[^>]*>", ""));
            List<TorlaNorMailAddress> to = new List<TorlaNorMailAddress>();
            to.Add(new TorlaNorMailAddress(m_job.SenderAddress));
            TorlaNorMailMessage reply = new TorlaNorMailMessage(new TorlaNorMailAddress(userAddress, user.FullName), to, new List<TorlaNorMailAddress>(), new List<TorlaNorMailAddress>(),
                settings.GetSettingField<string>("Autoreply Subject").EffectiveValue, MailPriority.Normal, plain, html, new List<TorlaNorAttachment>(), new List<string>());
            QueueMail(reply, userAddress, new List<string>(new string[] { m_job.SenderAddress }), false);
            m_logTicket.Info(String.Format("Autoreplied to:{0}", m_job.SenderAddress));
        }

        /// <summary>
        /// True when the mail must not go out: the target is not a valid address, is the sending
        /// address itself, or is an automatic sender (postmaster, mailer-daemon, this server's
        /// postman, request-form addresses) that would answer back. Autoreplies also keep to
        /// "Autoreply Frequency" (0 every mail, 1 once a day, 2 once) per sender, remembered in
        /// the queue manager's autoreply table.
        /// </summary>
        public bool EnforceEmailLoopingProtection(LoopingType loopingType, string recipient, string sender, out string reason)
        {
            reason = null;
            MailAddress target = null;
            if (!TorlaNorUtils.IsValidEmailAddress(sender, ref target))
            {
                reason = "Invalid address";
                return true;
            }
            string user = target.User.ToLower();
            if (user == "postmaster" || user == "mailer-daemon" || user == "postman" || target.Host == "provided.com"
                || TorlaNorRequestFormManager.IsEmailAddressRequestFormEmailAddress(target.Address))
            {
                reason = "Automatic sender";
                return true;
            }
            if (loopingType != LoopingType.Bouncing && String.Compare(target.Address, recipient, true) == 0)
            {
                reason = "Same address";
                return true;
            }
            if (loopingType == LoopingType.Autoreplying)
            {
                TorlaNorUser replyingUser = m_queueManager.ConfigManager.GetUser(recipient);
                byte frequency = replyingUser == null ? (byte)0 : replyingUser.Settings.GetSettingField<byte>("Autoreply Frequency").EffectiveValue;
                lock (m_queueManager.m_autoreplyDict)
                {
                    Dictionary<string, DateTime> replied;
                    if (!m_queueManager.m_autoreplyDict.TryGetValue(recipient.ToLower(), out replied))
                    {
                        replied = new Dictionary<string, DateTime>();
                        m_queueManager.m_autoreplyDict.Add(recipient.ToLower(), replied);
                    }
                    DateTime lastReply;
                    if (replied.TryGetValue(target.Address.ToLower(), out lastReply)
                        && (frequency == 2 || (frequency == 1 && (DateTime.Now - lastReply).TotalDays < 1)))
                    {
                        reason = String.Format("Already replied on {0}", lastReply);
                        return true;
                    }
                    replied[target.Address.ToLower()] = DateTime.Now;
                }
            }
            return false;
        }

        #endregion

        #region Remote delivery

        /// <summary>
        /// Runs the outgoing stage, then relays to each recipient domain as the "SMTP Relay" rule
        /// for it (or the "*" rule) says: option 1 through its first "Route To" host, option 2
        /// through its DNS servers, else through the domain's MX hosts.
        /// </summary>
        private bool DeliverRemote(TorlaNorMailMessageLight mail, List<string> recipients)
        {
            TorlaNorConfigManager config = m_queueManager.ConfigManager;
            TorlaNorUser sender = config.GetUser(String.IsNullOrEmpty(m_job.SMTPAuthenticatedAccount) ? m_job.SenderAddress : m_job.SMTPAuthenticatedAccount);
            TorlaNorIndependentInspectionInfo info = new TorlaNorIndependentInspectionInfo();
            TorlaNorArtifactTrayOutgoing tray = new TorlaNorArtifactTrayOutgoing(mail, info, sender);
            tray.Tag = String.Join(", ", recipients.ToArray());
            List<string> retry = new List<string>();
            try
            {
                m_inspector.OutgoingStage1Inspection(tray, info);
                if (tray.DoNotContinueWithOtherStages)
                    return true;
                SmtpMessage message = new SmtpMessage();
                message.MailFrom = m_job.SenderAddress;
                message.LoadFromFile(String.IsNullOrEmpty(info.PathToModifiedEmail) ? m_job.PathToMIMEFile : info.PathToModifiedEmail);
                foreach (IGrouping<string, string> domain in recipients.GroupBy(r => r.Substring(r.LastIndexOf('@') + 1).ToLower()))
                {
                    message.MailTo = String.Join(",", domain.ToArray());
                    SmtpRelay relay = _Relay(message, domain.Key);
                    List<string> failed = new List<string>(relay.FailedRecipients.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                    foreach (string recipient in domain)
                    {
                        if (!failed.Exists(delegate(string f) { return String.Compare(f, recipient, true) == 0; }))
                        {
                            m_logTicket.Info(String.Format("Relayed:{0}", recipient));
                            m_logTicket.NoOfSuccessfulDeliveries++;
                        }
                        else if (relay.ErrorCode >= 500 && relay.ErrorCode < 600)
                        {
                            m_logTicket.Info(String.Format("Refused by remote server:{0} ({1}). Bounced back", recipient, relay.ErrorText));
                            m_logTicket.NoOfFailedDeliveries++;
                            m_logTicket.NoOfBouncedBacks++;
                            GenerateUndeliverableNotification(DeliveryFailureReasons.RemoteServerRefused, recipient, GetUndeliverableExplanation(DeliveryFailureReasons.RemoteServerRefused, new List<string>(new string[] { relay.ErrorText })), "None");
                        }
                        else
                        {
                            m_logTicket.Info(String.Format("Failed to relay:{0} ({1})", recipient, relay.ErrorText));
                            retry.Add(recipient);
                        }
                    }
                    if (retry.Count > 0 && !String.IsNullOrEmpty(relay.ErrorText))
                        m_lastRelayError = relay.ErrorText;
                }
            }
            finally
            {
                if (!String.IsNullOrEmpty(info.PathToModifiedEmail))
                    TorlaNorUtils.QuietFileDelete(info.PathToModifiedEmail);
            }
            return retry.Count == 0 || !RetryLater(retry);
        }

        private string m_lastRelayError;

        private SmtpRelay _Relay(SmtpMessage message, string domain)
        {
            if (m_relayComponent == null)
            {
                m_relayComponent = new wodSmtpServerComClass();
                m_relayComponent.RelayDone += delegate(SmtpRelay Relay) { m_relayDone.Set(); };
                m_relayComponent.RelayCertificate += delegate(SmtpRelay Relay, ICertificate Cert, int ErrorCode, string ErrorText, ref bool Accept) { Accept = Accept || m_ignoreRelayCertificateError; };
            }
            TorlaNorSettings settings = m_queueManager.ConfigManager.Settings;
            string hostName = settings.GetSettingField<string>("Misc Host Name").EffectiveValue;
            if (!String.IsNullOrEmpty(hostName))
                m_relayComponent.Hostname = hostName;
            m_relayComponent.Timeout = settings.GetSettingField<int>("SMTP Server Time Out").EffectiveValue;
            m_relayComponent.RelayHost = "";
            m_relayComponent.RelayPort = 25;
            m_relayComponent.RelayLogin = null;
            m_relayComponent.RelayPassword = null;
            m_relayComponent.RelaySecurity = SmtpSecurityEnum.SecurityAllowed;
            m_relayComponent.DNSServer = "";
            m_ignoreRelayCertificateError = false;

            Dictionary<string, object> rule = _FindRelayRule(domain);
            if (rule != null)
            {
                byte option = ((TorlaNorSettingField<byte>)rule["SMTP Relay Option"]).EffectiveValue;
                List<TorlaNorSettingField<Dictionary<string, object>>> routes = ((TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>)rule["SMTP Relay Route To List"]).EffectiveValue;
                if (option == 1 && routes.Count > 0)
                {
                    Dictionary<string, object> route = routes[0].EffectiveValue;
                    m_relayComponent.RelayHost = ((TorlaNorSettingField<string>)route["SMTP Relay Route To Remote Host"]).EffectiveValue;
                    m_relayComponent.RelayPort = ((TorlaNorSettingField<ushort>)route["SMTP Relay Route To Remote Port"]).EffectiveValue;
                    // Auth type 1 is SMTP AUTH (plain) with the route's account.
                    if (((TorlaNorSettingField<byte>)route["SMTP Relay Route To Remote Auth Type"]).EffectiveValue == 1)
                    {
                        m_relayComponent.RelayLogin = ((TorlaNorSettingField<string>)route["SMTP Relay Route To Remote SMTP Auth Account"]).EffectiveValue;
                        m_relayComponent.RelayPassword = ((TorlaNorSettingField<string>)route["SMTP Relay Route To Remote SMTP Auth PAssword"]).EffectiveValue;
                    }
                    m_relayComponent.RelaySecurity = ((TorlaNorSettingField<bool>)route["SMTP Relay Route To Remote Use SSL"]).EffectiveValue ? SmtpSecurityEnum.SecurityImplicit : SmtpSecurityEnum.SecurityNone;
                    m_ignoreRelayCertificateError = ((TorlaNorSettingField<byte>)route["SMTP Relay Route To Remote SMTP Ignore Cert Error"]).EffectiveValue != 0;
                }
                else if (option == 2)
                {
                    m_relayComponent.DNSServer = String.Join(",", ((TorlaNorSettingField<List<string>>)rule["SMTP Relay DNS List"]).EffectiveValue.ToArray());
                }
            }
            m_relayDone.Reset();
            SmtpRelay relay = m_relayComponent.Relays.Add(message);
            m_relayDone.WaitOne();
            m_relayComponent.Relays.Remove(relay);
            return relay;
        }

        private Dictionary<string, object> _FindRelayRule(string domain)
        {
            Dictionary<string, object> anyDomain = null;
            foreach (TorlaNorSettingField<Dictionary<string, object>> rule in m_queueManager.ConfigManager.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SMTP Relay").EffectiveValue)
            {
                string ruleDomain = ((TorlaNorSettingField<string>)rule.EffectiveValue["SMTP Relay Domain"]).EffectiveValue;
                if (String.Compare(ruleDomain, domain, true) == 0)
                    return rule.EffectiveValue;
                if (ruleDomain == "*")
                    anyDomain = rule.EffectiveValue;
            }
            return anyDomain;
        }

        /// <summary>
        /// Puts the job back in its queue for the recipients still to try, or bounces them once
        /// "SMTP Delivery Retry Count" attempts have failed (-1: never). False when bounced.
        /// </summary>
        private bool RetryLater(List<string> recipients)
        {
            TorlaNorSettings settings = m_queueManager.ConfigManager.Settings;
            int retryCount = settings.GetSettingField<int>("SMTP Delivery Retry Count").EffectiveValue;
            if (retryCount != -1 && m_job.NoOfFailuresDelivering >= retryCount)
            {
                foreach (string recipient in recipients)
                {
                    m_logTicket.NoOfFailedDeliveries++;
                    m_logTicket.NoOfBouncedBacks++;
                }
                GenerateUndeliverableNotification(DeliveryFailureReasons.RetriesExhausted, String.Join(", ", recipients.ToArray()), GetUndeliverableExplanation(DeliveryFailureReasons.RetriesExhausted, new List<string>(new string[] { (m_job.NoOfFailuresDelivering + 1).ToString(), m_lastRelayError })), "None");
                return false;
            }
            int interval = settings.GetSettingField<int>("SMTP Delivery Retry Interval").EffectiveValue;
            if (interval <= 0)
                interval = DEFAULT_RETRY_INTERVALS[Math.Min(m_job.NoOfFailuresDelivering, DEFAULT_RETRY_INTERVALS.Length - 1)];
            m_job.RemoveRecipientAddresses(m_job.RecipientAddresses.FindAll(delegate(string r) { return !recipients.Exists(delegate(string f) { return String.Compare(f, r.Trim(), true) == 0; }); }));
            m_job.NoOfFailuresDelivering++;
            m_job.NextSendDateTime = DateTime.Now.AddMinutes(interval);
            m_job.LogTicketID = m_logTicket.TicketID;
            m_job.LogFileName = m_logTicket.LogFileName;
            m_job.LogDirectory = m_logTicket.LogFileDirectory;
            m_job.SaveJobFile(m_job.PathToQueueJobFile);
            m_logTicket.Info(String.Format("Retry {0} in {1} minutes", m_job.NoOfFailuresDelivering, interval));
            try
            {
                m_queueManager.ReRegisterExistingJob(m_job);
            }
            catch (KeyNotFoundException)
            {
                m_queueManager.RegisterNewJobAndForget(m_job.PathToQueueJobFile);
            }
            return true;
        }

        #endregion

        #region Undeliverable notifications

        /// <summary>
        /// Sends the job's sender a notice from the postmaster that the mail did not reach the
        /// given recipients. includeOriginal "None" leaves the original out; any other value adds
        /// its header block.
        /// </summary>
        public void GenerateUndeliverableNotification(DeliveryFailureReasons reason, string recipients, string explanation, string includeOriginal)
        {
            string why;
            if (EnforceEmailLoopingProtection(LoopingType.Bouncing, recipients, m_job.SenderAddress, out why))
            {
                m_logTicket.Info(String.Format("No undeliverable notification to {0}:{1}", m_job.SenderAddress, why));
                return;
            }
            string postmasterDomain = _IsLocalAddress(m_job.SenderAddress) ? new MailAddress(m_job.SenderAddress).Host : m_job.PrimaryRecipientDomain;
            string body = String.Format("Your message could not be delivered to the following recipient(s):\r\n\r\n{0}\r\n\r\nReason ({1}): {2}\r\n", recipients, reason, explanation);
            if (String.Compare(includeOriginal, "None", true) != 0)
                body += "\r\n----- Original message headers -----\r\n" + new TorlaNorMailMessageLight(m_job.PathToMIMEFile).HeadersText;
            List<TorlaNorMailAddress> to = new List<TorlaNorMailAddress>();
            to.Add(new TorlaNorMailAddress(m_job.SenderAddress));
            TorlaNorMailMessage notice = new TorlaNorMailMessage(new TorlaNorMailAddress("postmaster@" + postmasterDomain, "Mail Delivery Subsystem"), to, new List<TorlaNorMailAddress>(), new List<TorlaNorMailAddress>(),
                String.Format("Undeliverable: {0}", m_subject), MailPriority.Normal, body, null, new List<TorlaNorAttachment>(), new List<string>());
            QueueMail(notice, "postmaster@" + postmasterDomain, new List<string>(new string[] { m_job.SenderAddress }), true);
        }

        public string GetUndeliverableExplanation(DeliveryFailureReasons reason, List<string> details)
        {
            string text;
            switch (reason)
            {
                case DeliveryFailureReasons.FailedToGetFolder:
                    text = "The recipient's Inbox could not be opened.";
                    break;
                case DeliveryFailureReasons.FailedToAddToPhysicalFolder:
                    text = "The message could not be stored in the recipient's mailbox.";
                    break;
                case DeliveryFailureReasons.OverQuota:
                    text = "The message would take {0} over its limit ({1}).";
                    break;
                case DeliveryFailureReasons.DetectedAsSpam:
                    text = "The message was detected as spam. {0}";
                    break;
                case DeliveryFailureReasons.UserNotFound:
                    text = "There is no mailbox {0} on this server.";
                    break;
                case DeliveryFailureReasons.RemoteServerRefused:
                    text = "The recipient's server refused the message: {0}";
                    break;
                default:
                    text = "Delivery was tried {0} times without success. The last error was: {1}";
                    break;
            }
            for (int i = 0; details != null && i < details.Count; i++)
                text = text.Replace("{" + i + "}", details[i]);
            return text;
        }

        #endregion

        /// <summary>
        /// Writes a mail into the queue's new folder: one job for the recipients in local domains
        /// and one for the others (LIN/EOU, or LUN/EUN for undeliverable notifications).
        /// </summary>
        private void QueueMail(TorlaNorMailBase mail, string sender, List<string> recipients, bool undeliverable)
        {
            string newFolder = Path.Combine(".", "smtpqueue", "new");
            Directory.CreateDirectory(newFolder);
            foreach (bool local in new bool[] { true, false })
            {
                List<string> group = recipients.FindAll(delegate(string r) { return _IsLocalAddress(r) == local; });
                if (group.Count == 0)
                    continue;
                string code = local ? (undeliverable ? TorlaNorSMTPJob.INTERNAL_UNDELIVERABLE_MAIL_CODE : TorlaNorSMTPJob.INTERNAL_MAIL_CODE)
                    : (undeliverable ? TorlaNorSMTPJob.EXTERNAL_UNDELIVERABLE_MAIL_CODE : TorlaNorSMTPJob.EXTERNAL_MAIL_CODE);
                string fileID = code + TorlaNorUtils.GenerateUniqueID();
                if (!mail.SaveToMIMEFile(Path.Combine(newFolder, fileID + "." + TorlaNorSMTPJob.MIME_FILE_EXTENSION)))
                {
                    m_logTicket.Error(String.Format("Failed to queue a mail to {0}", String.Join(",", group.ToArray())));
                    continue;
                }
                TorlaNorSMTPJob job = TorlaNorSMTPJob.SafelyCreateSMTPJob(sender, group, (byte)TorlaNorSMTPJob.SMTPAllJobPriority.Normal, "", DateTime.MinValue, local, IPAddress.Loopback, "");
                job.SaveJobFile(fileID + "." + TorlaNorSMTPJob.JOB_FILE_EXTENSION, newFolder, true);
            }
        }

        private bool _IsLocalAddress(string address)
        {
            MailAddress parsed = null;
            return TorlaNorUtils.IsValidEmailAddress(address, ref parsed) && m_queueManager.ConfigManager.GetDomain(parsed.Host) != null;
        }
    }
}
