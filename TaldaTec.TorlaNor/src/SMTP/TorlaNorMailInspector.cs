/*
 * Runs the per-recipient inspection pipeline for queued SMTP mail, then delivers or tracks the
 * message. Incoming mail passes through three stages that are called in order. Stage 1 applies
 * spam lists and scanners, a virus scan and size or mailbox quotas. Stage 2 expands winmail.dat,
 * stamps Return-Path, Received and X-MN-SPAM-DTL headers and files tracking copies, and stage 3
 * picks the version to store and puts it in the recipient's Inbox. Outgoing mail runs one stage
 * with the same checks plus corporate signature insertion, and any check can set
 * DoNotContinueWithOtherStages to stop the remaining steps. Steps share state through the tray's
 * IndependentInfo (spam and virus outcomes, PathToModifiedEmail naming the latest rewritten copy
 * on disk), through the job (IsHeaderStamped and a .WME sibling of the MIME file) and through the
 * queue manager's warning dictionary.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Collections.ObjectModel;
using System.Net.Mail;
using anmar.SharpMimeTools;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;
using TaldaTec.TorlaNor.Plugin.Antivirus;
using TaldaTec.TorlaNor.Plugin.Antispam;
using System.Diagnostics;
using static TaldaTec.TorlaNor.SMTP.TorlaNorSMTPServerConfiguration;

#endregion

namespace TaldaTec.TorlaNor.SMTP
{
    public class TorlaNorMailInspector
    {
        /// <summary>
        /// Holds one header field to add: its name, its value and the flag passed as the last
        /// argument to AddHeaderFieldAtTop or AddHeaderFieldAtBottom. Received is queued with true,
        /// while Return-Path and X-MN-SPAM-DTL are queued with false.
        /// </summary>
        private class FieldNameValueDuplicateTriplet
        {
            private bool m_addDuplicate = false;

            public string FieldName
            {
                get { return m_fieldName; }
                set { m_fieldName = value; }
            }
            public string FieldValue
            {
                get { return m_fieldValue; }
                set { m_fieldValue = value; }
            }
            public bool AddDuplicate
            {
                get { return m_addDuplicate; }
                set { m_addDuplicate = value; }
            }

            private string m_fieldName = "";
            private string m_fieldValue = "";

            public FieldNameValueDuplicateTriplet(string fieldName, string fieldValue, bool addDuplicate)
            {
                m_fieldName = fieldName;
                m_fieldValue = fieldValue;
                m_addDuplicate = addDuplicate;
            }
        }

        /// <summary>
        /// Flat snapshot of one mailbox's or domain's tracking settings, filled by
        /// GetMessageTrackingSettings. The defaults leave tracking disabled, so a snapshot that
        /// finds no user or domain makes both CheckIfMailShouldBeTracked methods return false.
        /// trackingAddresses is a comma-separated list. trackingStyle is compared with the
        /// MessageTrackingStlye byte values, and trackingFolder is read only by the custom-folder
        /// style.
        /// </summary>
        private class MessageTrackingSettings
        {
            public bool messageTrackingEnabled = false;
            public string trackingAddresses = String.Empty;
            public bool trackOutgoingInternal = false;
            public bool trackOutgoingExternal = false;
            public bool trackIncomingInternal = false;
            public bool trackIncomingExternal = false;
            public byte trackingStyle = 0;
            public string trackingFolder = String.Empty;
        }

        /// <summary>
        /// Members take the values 0, 1 and 2 in declaration order. _CheckIfWinmailExpansionEnabled
        /// casts stored byte settings straight to this type, so reordering the members changes how
        /// existing settings are read.
        /// </summary>
        private enum WinmailExpansionSetting
        {
            Disabled,
            EnabledOnlyForWebmail,
            EnabledForAll
        }

        /// <summary>
        /// Supplies the job being processed, the per-job log ticket with its delivery counters, the
        /// queue manager with configuration and shared dictionaries, and bounce generation.
        /// </summary>
        private TorlaNorPostman m_postman;

        public TorlaNorMailInspector(TorlaNorPostman postman)
        {
            m_postman = postman;
        }

        #region Incoming Mail

        /// <summary>
        /// Each check runs only while no earlier step has set DoNotContinueWithOtherStages. A
        /// blacklisted or spam-flagged message is therefore not virus-scanned, and an infected one
        /// is not measured against quotas. The flag is also tested before the spam check, so a tray
        /// already stopped by the caller gets no checks at all.
        /// </summary>
        internal void IncomingStage1Inspection(TorlaNorArtifactTrayIncoming artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            if (!artifactTray.DoNotContinueWithOtherStages)
                CheckIfSpamIncoming(artifactTray, independentInspectionInfo);
            if (!artifactTray.DoNotContinueWithOtherStages)
                CheckIfVirus(artifactTray, independentInspectionInfo);
            if (!artifactTray.DoNotContinueWithOtherStages)
                CheckIfExceedQuota(artifactTray, independentInspectionInfo);
        }

        internal void IncomingStage2Inspection(TorlaNorArtifactTrayIncoming artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            // Winmail expansion errors are logged and swallowed so that header stamping and
            // tracking still run on the unexpanded message.
            try
            {
                ExpandWinmailAttachment(artifactTray, independentInspectionInfo);
            }
            catch (Exception ex)
            {
                m_postman.LogTicket.Error(String.Format("Failed to convert winmail.dat. Conversion skipped. Error: {0}", ex.ToString()));
            }
            // Headers are stamped before the tracking calls because tracking copies are read from
            // PathToModifiedEmail, so they carry the new Received and X-MN-SPAM-DTL fields.
            AddFieldsToHeaderIncoming(artifactTray, independentInspectionInfo);
            // Covers the sending side of a message addressed to this local recipient. The
            // recipient is passed on so that internal versus external sending can be decided
            // against its domain.
            DoOutgoingMessageTracking(artifactTray, independentInspectionInfo);
            DoIncomingMessageTracking(artifactTray, independentInspectionInfo);
        }

        /// <summary>
        /// Chooses which version goes into the Inbox and returns it. The expanded .WME copy is used
        /// only when this recipient's setting is EnabledForAll and the file exists, having been
        /// written in stage 2 for this job. Otherwise the latest rewritten copy at
        /// PathToModifiedEmail is used, and the in-memory artifact only when nothing was rewritten.
        /// </summary>
        internal TorlaNorMailBase IncomingStage3Inspection(TorlaNorArtifactTrayIncoming artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            TorlaNorMailBase mailLight = null;
            bool usingWinmailExpanded = (_CheckIfWinmailExpansionEnabled(artifactTray) == WinmailExpansionSetting.EnabledForAll) &&
                File.Exists(Path.ChangeExtension(m_postman.Job.PathToMIMEFile, "WME"));
            if (usingWinmailExpanded)
            {
                mailLight = new TorlaNorMailMessageLight(Path.ChangeExtension(m_postman.Job.PathToMIMEFile, "WME"));
            }
            else
            {
                if (!String.IsNullOrEmpty(artifactTray.IndependentInfo.PathToModifiedEmail))
                {
                    mailLight = new TorlaNorMailMessageLight(artifactTray.IndependentInfo.PathToModifiedEmail);
                }
                else
                {
                    mailLight = artifactTray.Artifact;
                }
            }
            // The flag only changes the wording of the delivery log line.
            _ExecuteAction(artifactTray.Recipient, mailLight, usingWinmailExpanded);
            return mailLight;
        }

        /// <summary>
        /// Stores the message in the recipient's Inbox, first building a mailbox size warning when
        /// usage has crossed the warning threshold. If the Inbox cannot be fetched, or AddItem
        /// returns an empty UID, the message is bounced with an undeliverable notification instead.
        /// In that case the bounce and failed-delivery counters are raised in place of the success
        /// counter.
        /// </summary>
        private void _ExecuteAction(TorlaNorUser recipientUser, TorlaNorMailBase mailUnparsed, bool usingWinmailExpanded)
        {
            string recipientAddressString = String.Format("{0}@{1}", recipientUser.AccountName, recipientUser.Domain.DomainName);
            ITorlaNorFolder inboxFolder = recipientUser.GetFolder<TorlaNorMailBase>("Inbox");
            TorlaNorSettingFieldMaximumLimitInt mailboxQuotaWarningValueField = ((TorlaNorSettings)recipientUser.Settings).GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota Warning Threshold");
            TorlaNorSettingFieldMaximumLimitInt mailboxQuota = ((TorlaNorSettings)recipientUser.Settings).GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");
            TorlaNorMailMessage mailboxThresholdWarningMail = null;
            // A quota of 0 means unlimited, so no percentage is computed and no warning can be
            // built.
            if (mailboxQuota.EffectiveValue > 0)
            {
                ulong recipianUserMailboxSize = recipientUser.GetSizeInBytes(TorlaNorFoldersManager.FolderItemType.Mail);
                // The mailbox size in bytes is turned into KB and divided by the quota, which is
                // in KB. Example: 47185920 bytes is 46080 KB; against a 51200 KB quota that gives
                // 0.9, so percentage is 90.
                int percentage = (int)Math.Round(((double)recipianUserMailboxSize / (double)1024 / (double)mailboxQuota.EffectiveValue) * (double)100);
                DateTime warningSentOn;
                bool alreadySentWarning = false;
                // Warnings are keyed by the lower-cased address, so a difference in letter case
                // does not defeat the throttle.
                if (m_postman.QueueManager.m_mailboxThresholdWarningDict.TryGetValue(recipientAddressString.ToLower(), out warningSentOn))
                {
                    // TimeSpan.Days truncates, and the stored time comes from DateTime.Now while
                    // the comparison uses midnight today. Example: for a warning sent at 15:00 on
                    // day D, day D+7 gives 6 days 9 hours, so Days is 6 and the warning is still
                    // suppressed. On day D+8 Days is 7 and a new warning may be sent.
                    if ((DateTime.Today - warningSentOn).Days < 7)
                        alreadySentWarning = true;
                }
                // A warning threshold of 0 turns warnings off. Otherwise the threshold is a
                // percentage compared inclusively, so a threshold of 90 with a computed 90 sends a
                // warning.
                if (!alreadySentWarning && mailboxQuotaWarningValueField.EffectiveValue != 0 && mailboxQuotaWarningValueField.EffectiveValue <= percentage)
                {
                    TorlaNorMailAddress postmanAddress = new TorlaNorMailAddress("postman", "Delivery Subsystem");
                    List<TorlaNorMailAddress> toList = new List<TorlaNorMailAddress>();
                    List<TorlaNorMailAddress> ccList = new List<TorlaNorMailAddress>();
                    List<TorlaNorMailAddress> bccList = new List<TorlaNorMailAddress>();
                    string subject;
                    string plainText;
                    List<TorlaNorAttachment> attachments = new List<TorlaNorAttachment>();
                    List<string> recipientAddresses = new List<string>();

                    toList.Add(new TorlaNorMailAddress(recipientAddressString, recipientUser.FullName));
                    subject = "Mailbox size warning";
                    string warningLetter = "MailboxSizeWarningHTML";
                    string warningLetterFilePath = Path.Combine("templates", warningLetter);
                    // Without the template file, a fixed plain sentence is used. With it, {0}, {1}
                    // and {2} become percentage, mailbox size in MB and quota in MB, each
                    // HTML-normalised. Example: 47185920 bytes gives {1} = 45, and a 51200 KB
                    // quota gives {2} = 50. The templates path is relative to the working
                    // directory.
                    if (!File.Exists(warningLetterFilePath))
                    {
                        plainText = "Your mailbox size is almost reaching the limit set by administrator. Please clear up your mailbox";
                    }
                    else
                    {
                        using (TextReader tr = new StreamReader(warningLetterFilePath))
                        {
                            string warningLetterBody = tr.ReadToEnd();
                            warningLetterBody = warningLetterBody.Replace("{0}", TorlaNorUtils.NormalizeToHTML(Convert.ToString(percentage)));
                            warningLetterBody = warningLetterBody.Replace("{1}", TorlaNorUtils.NormalizeToHTML(Convert.ToString(Math.Round(recipianUserMailboxSize / 1048576.0, 2))));
                            warningLetterBody = warningLetterBody.Replace("{2}", TorlaNorUtils.NormalizeToHTML(Convert.ToString(Math.Round(mailboxQuota.EffectiveValue / 1024.0, 2))));
                            plainText = warningLetterBody;
                        }
                    }
                    mailboxThresholdWarningMail = new TorlaNorMailMessage(postmanAddress, toList, ccList, bccList, subject, MailPriority.Normal, String.Empty, plainText, attachments, recipientAddresses);
                    mailboxThresholdWarningMail.Unread = true;
                    // Remove followed by Add replaces any earlier timestamp; Add alone would throw
                    // on an existing key.
                    m_postman.QueueManager.m_mailboxThresholdWarningDict.Remove(recipientAddressString.ToLower());
                    m_postman.QueueManager.m_mailboxThresholdWarningDict.Add(recipientAddressString.ToLower(), DateTime.Now);
                }
            }

            // A missing Inbox bounces the message with the FailedToGetFolder reason and counts
            // both a bounce and a failed delivery.
            if (inboxFolder == null)
            {
                m_postman.LogTicket.Info(String.Format("Inbox inaccessible:{0}. Bounced back", recipientAddressString));
                m_postman.LogTicket.NoOfBouncedBacks++;
                m_postman.LogTicket.NoOfFailedDeliveries++;
                m_postman.GenerateUndeliverableNotification(TorlaNorPostman.DeliveryFailureReasons.FailedToGetFolder, recipientAddressString, m_postman.GetUndeliverableExplanation(TorlaNorPostman.DeliveryFailureReasons.FailedToGetFolder, null), "None");
                return;
            }
            // The warning is stored before the message itself. A failure to store it is only
            // logged and does not affect delivery of the message.
            if (mailboxThresholdWarningMail != null)
            {
                string warningMailUID = inboxFolder.AddItem(mailboxThresholdWarningMail);
                if (String.IsNullOrEmpty(warningMailUID))
                    m_postman.LogTicket.Info("Mailbox threshold reached. Failed to send warning email. Failed to add to physical inbox folder.");
                else
                    m_postman.LogTicket.Info("Mailbox threshold reached. Warning email sent");
            }

            string mailUid = inboxFolder.AddItem(mailUnparsed);
            if (String.IsNullOrEmpty(mailUid))
            {
                m_postman.LogTicket.Info(String.Format("Failed to add to inbox:{0}. Bounced back", recipientAddressString));
                m_postman.LogTicket.NoOfBouncedBacks++;
                m_postman.LogTicket.NoOfFailedDeliveries++;
                m_postman.GenerateUndeliverableNotification(TorlaNorPostman.DeliveryFailureReasons.FailedToAddToPhysicalFolder, recipientAddressString, m_postman.GetUndeliverableExplanation(TorlaNorPostman.DeliveryFailureReasons.FailedToAddToPhysicalFolder, null), "None");
                return;
            }
            // The UID assigned by the folder is written back onto the message object, which
            // IncomingStage3Inspection also returns to its caller.
            mailUnparsed.UID = mailUid;
            if (usingWinmailExpanded)
                m_postman.LogTicket.Info(String.Format("Delivered:{0} (Winmail.dat conversion attempted)", recipientAddressString));
            else
                m_postman.LogTicket.Info(String.Format("Delivered:{0}", recipientAddressString));
            m_postman.LogTicket.NoOfSuccessfulDeliveries++;
        }

        /// <summary>
        /// Decides spam for one incoming recipient in a fixed order: blacklists, then whitelists,
        /// then an outcome already set before this stage, then _CheckIfSpamByVadeRetro and finally
        /// _CheckIfSpamByTaldaTecDatabase. Blacklisted mail is stopped and counted as failed
        /// without quarantine. Spam from a scanner goes to _QuarantineSpam, unless a virus was also
        /// reported, in which case it is only logged as dropped.
        /// </summary>
        private void CheckIfSpamIncoming(TorlaNorArtifactTrayIncoming artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            bool _isSpam = false;

            if (!_CheckIfAntispamNowEnabledForIncoming(artifactTray))
            {
                return;
            }

            _isSpam = CheckIfBlacklisted(artifactTray, independentInspectionInfo);
            if (_isSpam)
            {
                artifactTray.DoNotContinueWithOtherStages = true;
                m_postman.LogTicket.NoOfFailedDeliveries++;
                return;
            }
            // A whitelist hit returns before either scanner runs and leaves SpamScanOutcome as it
            // was, so the X-MN-SPAM-DTL header later reflects that earlier value.
            _isSpam = CheckIfWhitelisted(artifactTray, independentInspectionInfo);
            if (_isSpam)
            {
                return;
            }
            //--Check if stage1 inspected for external spam filtering engines
            if (independentInspectionInfo.SpamScanOutcome != TorlaNorIndependentInspectionInfo.SpamScanResult.NotYetDone)
            {
                // Only IsSpam acts on a precomputed outcome. A precomputed NotSpam falls through
                // with nothing further to do, and the scanners are not run again.
                if (independentInspectionInfo.SpamScanOutcome == TorlaNorIndependentInspectionInfo.SpamScanResult.IsSpam)
                {
                    artifactTray.DoNotContinueWithOtherStages = true;
                    m_postman.LogTicket.NoOfFailedDeliveries++;
                    if (artifactTray.IndependentInfo.VirusScanOutcome == TorlaNorIndependentInspectionInfo.VirusScanResult.IsVirus)
                    {
                        m_postman.LogTicket.Info(String.Format("Detected as virus ({0}). Dropped ({1}@{2})", artifactTray.IndependentInfo.VirusName, artifactTray.Recipient.AccountName, artifactTray.Recipient.Domain.DomainName));
                        return;
                    }
                    m_postman.LogTicket.Info(String.Format("Detected as spam ({0})", ConstructSpamScanResultHeaderFieldValue(artifactTray.IndependentInfo)));
                    _QuarantineSpam(artifactTray, independentInspectionInfo);
                }
            }
            else
            {
                // Each scanner hit records IsSpam so that later stages and the header builder see
                // it. The virus check that follows relies on _CheckIfSpamByVadeRetro having set
                // VirusScanOutcome when the scanner returned its Virus state.
                _isSpam = _CheckIfSpamByVadeRetro(artifactTray, independentInspectionInfo);
                if (_isSpam)
                {
                    artifactTray.DoNotContinueWithOtherStages = true;
                    artifactTray.IndependentInfo.SpamScanOutcome = TorlaNorIndependentInspectionInfo.SpamScanResult.IsSpam;
                    m_postman.LogTicket.NoOfFailedDeliveries++;
                    if (artifactTray.IndependentInfo.VirusScanOutcome == TorlaNorIndependentInspectionInfo.VirusScanResult.IsVirus)
                    {
                        m_postman.LogTicket.Info(String.Format("Detected as virus ({0}). Dropped ({1}@{2})", artifactTray.IndependentInfo.VirusName, artifactTray.Recipient.AccountName, artifactTray.Recipient.Domain.DomainName));
                        return;
                    }
                    m_postman.LogTicket.Info(String.Format("Detected as spam ({0})", ConstructSpamScanResultHeaderFieldValue(artifactTray.IndependentInfo)));
                    _QuarantineSpam(artifactTray, independentInspectionInfo);
                    return;
                }
                _isSpam = _CheckIfSpamByTaldaTecDatabase(artifactTray, independentInspectionInfo);
                if (_isSpam)
                {
                    artifactTray.DoNotContinueWithOtherStages = true;
                    artifactTray.IndependentInfo.SpamScanOutcome = TorlaNorIndependentInspectionInfo.SpamScanResult.IsSpam;
                    m_postman.LogTicket.NoOfFailedDeliveries++;
                    m_postman.LogTicket.Info("Detected as spam (local database)");
                    _QuarantineSpam(artifactTray, independentInspectionInfo);
                    return;
                }
                // Reached only when both scanners report no spam. NotSpam is recorded so that the
                // header shows spam=0.
                artifactTray.IndependentInfo.SpamScanOutcome = TorlaNorIndependentInspectionInfo.SpamScanResult.NotSpam;
            }
        }

        /// <summary>
        /// Stores a spam message instead of delivering it, preferring the rewritten copy at
        /// PathToModifiedEmail over the in-memory artifact. The gateway-spambox account, matched
        /// case-insensitively, keeps one folder per real recipient, whose address must be a string
        /// in the tray's Tag. Any other recipient gets a Junk folder, created on first use.
        /// Failures are only logged; the message is not bounced.
        /// </summary>
        private void _QuarantineSpam(TorlaNorArtifactTrayIncoming artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            TorlaNorUser recipientUser = artifactTray.Recipient;

            TorlaNorMailBase mail = null;
            if (!String.IsNullOrEmpty(artifactTray.IndependentInfo.PathToModifiedEmail))
            {
                mail = new TorlaNorMailMessageLight(artifactTray.IndependentInfo.PathToModifiedEmail);
            }
            else
            {
                mail = artifactTray.Artifact;
            }

            String recipientString = String.Format("{0}@{1}", recipientUser.AccountName, recipientUser.Domain.DomainName);
            String gatewaySpamboxRecipient;
            if (String.Compare(recipientUser.AccountName, "gateway-spambox", true) == 0)
            {
                gatewaySpamboxRecipient = artifactTray.Tag as String;
                if (gatewaySpamboxRecipient != null)
                {
                    _QuarantineSpamGatewayLevel(recipientUser, mail, recipientString, gatewaySpamboxRecipient);
                    return;
                }
                m_postman.LogTicket.Error("Spam quarantining failed. Recipient address missing. Design bug");
                return;
            }

            ITorlaNorFolder junkFolder = recipientUser.GetFolder<TorlaNorMailBase>("Junk");
            if (junkFolder == null)
                junkFolder = recipientUser.AddFolder<TorlaNorMailBase>("Junk");
            if (junkFolder == null)
            {
                m_postman.LogTicket.Error(String.Format("Failed to create {0} folder", "Junk"));
                return;
            }
            string uid = junkFolder.AddItem(mail);
            if (String.IsNullOrEmpty(uid))
            {
                m_postman.LogTicket.Error(String.Format("Failed to add junk mail to the {0} folder", "Junk"));
                return;
            }
            m_postman.LogTicket.Info(String.Format("Junked:{0}", recipientString));
        }

        /// <summary>
        /// Folder names are full recipient addresses, so each real recipient's spam collects in its
        /// own folder under the gateway-spambox account, created the first time it is needed.
        /// </summary>
        private void _QuarantineSpamGatewayLevel(TorlaNorUser recipientUser, TorlaNorMailBase mailToQuarantine, String recipientAddress, String actualRecipientAddress)
        {
            ITorlaNorFolder junkFolder = recipientUser.GetFolder<TorlaNorMailBase>(actualRecipientAddress);
            if (junkFolder == null)
                junkFolder = recipientUser.AddFolder<TorlaNorMailBase>(actualRecipientAddress);
            if (junkFolder == null)
            {
                m_postman.LogTicket.Error(String.Format("Failed to create {0} folder", actualRecipientAddress));
                return;
            }
            string uid = junkFolder.AddItem(mailToQuarantine);
            if (String.IsNullOrEmpty(uid))
            {
                m_postman.LogTicket.Error(String.Format("Failed to add junk mail to the {0} folder", actualRecipientAddress));
                return;
            }
            m_postman.LogTicket.Info(String.Format("Junked at gateway-spambox:{0}", recipientAddress));
        }

        /// <summary>
        /// Checks the system, domain and user blacklists in that order. Against each list it tests
        /// the sender's address and then its display name, stopping at the first TestCondition that
        /// returns true. The matching level and value are logged. CheckIfSpamIncoming consults
        /// blacklists before whitelists, so a sender on both kinds of list is blocked.
        /// </summary>
        private bool CheckIfBlacklisted(TorlaNorArtifactTrayIncoming artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            TorlaNorSettingFieldStringList senderBlacklistSystemlevel = ((TorlaNorSettings)m_postman.QueueManager.ConfigManager.Settings).GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist System"); ;
            if (senderBlacklistSystemlevel.TestCondition(artifactTray.Artifact.From.Address))
            {
                m_postman.LogTicket.Info(String.Format("Sender ({0}) blocked by system level blacklist", artifactTray.Artifact.From.Address));
                return true;
            }
            if (senderBlacklistSystemlevel.TestCondition(artifactTray.Artifact.From.DisplayName))
            {
                m_postman.LogTicket.Info(String.Format("Sender ({0}) blocked by system level blacklist", artifactTray.Artifact.From.DisplayName));
                return true;
            }

            TorlaNorSettingFieldStringList senderBlacklistDomainLevel = ((TorlaNorSettings)artifactTray.Recipient.Domain.Settings).GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist Domain"); ;
            if (senderBlacklistDomainLevel.TestCondition(artifactTray.Artifact.From.Address))
            {
                m_postman.LogTicket.Info(String.Format("Sender ({0}) blocked by domain level blacklist", artifactTray.Artifact.From.Address));
                return true;
            }
            if (senderBlacklistDomainLevel.TestCondition(artifactTray.Artifact.From.DisplayName))
            {
                m_postman.LogTicket.Info(String.Format("Sender ({0}) blocked by domain level blacklist", artifactTray.Artifact.From.DisplayName));
                return true;
            }

            TorlaNorSettingFieldStringList senderBlacklistUserLevel = ((TorlaNorSettings)artifactTray.Recipient.Settings).GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist User"); ;
            if (senderBlacklistUserLevel.TestCondition(artifactTray.Artifact.From.Address))
            {
                m_postman.LogTicket.Info(String.Format("Sender ({0}) blocked by user level blacklist", artifactTray.Artifact.From.Address));
                return true;
            }
            if (senderBlacklistUserLevel.TestCondition(artifactTray.Artifact.From.DisplayName))
            {
                m_postman.LogTicket.Info(String.Format("Sender ({0}) blocked by user level blacklist", artifactTray.Artifact.From.DisplayName));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the same order and matching as CheckIfBlacklisted. A true result only skips the
        /// spam scanners in CheckIfSpamIncoming; virus and quota checks still run.
        /// </summary>
        private bool CheckIfWhitelisted(TorlaNorArtifactTrayIncoming artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            TorlaNorSettingFieldStringList senderWhitelistSystemlevel = ((TorlaNorSettings)m_postman.QueueManager.ConfigManager.Settings).GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist System");
            if (senderWhitelistSystemlevel.TestCondition(artifactTray.Artifact.From.Address))
            {
                m_postman.LogTicket.Info(String.Format("Sender ({0}) allowed in by system level whitelist", artifactTray.Artifact.From.Address));
                return true;
            }
            if (senderWhitelistSystemlevel.TestCondition(artifactTray.Artifact.From.DisplayName))
            {
                m_postman.LogTicket.Info(String.Format("Sender ({0}) allowed in by system level whitelist", artifactTray.Artifact.From.DisplayName));
                return true;
            }

            TorlaNorSettingFieldStringList senderWhitelistDomainLevel = ((TorlaNorSettings)artifactTray.Recipient.Domain.Settings).GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist Domain");
            if (senderWhitelistDomainLevel.TestCondition(artifactTray.Artifact.From.Address))
            {
                m_postman.LogTicket.Info(String.Format("Sender ({0}) allowed in by domain level whitelist", artifactTray.Artifact.From.Address));
                return true;
            }
            if (senderWhitelistDomainLevel.TestCondition(artifactTray.Artifact.From.DisplayName))
            {
                m_postman.LogTicket.Info(String.Format("Sender ({0}) allowed in by domain level whitelist", artifactTray.Artifact.From.DisplayName));
                return true;
            }

            TorlaNorSettingFieldStringList senderWhitelistUserLevel = ((TorlaNorSettings)artifactTray.Recipient.Settings).GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist User");
            if (senderWhitelistUserLevel.TestCondition(artifactTray.Artifact.From.Address))
            {
                m_postman.LogTicket.Info(String.Format("Sender ({0}) allowed in by user level whitelist", artifactTray.Artifact.From.Address));
                return true;
            }
            if (senderWhitelistUserLevel.TestCondition(artifactTray.Artifact.From.DisplayName))
            {
                m_postman.LogTicket.Info(String.Format("Sender ({0}) allowed in by user level whitelist", artifactTray.Artifact.From.DisplayName));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passes the whole MIME text to VrScanner, with flags from _GetScanFlags, and copies
        /// score, engine version and details into IndependentInfo for the X-MN-SPAM-DTL header.
        /// Every state other than Negative counts as spam, and the Virus state also marks the tray
        /// infected, using the details as the virus name. A scan exception is logged, replaces the
        /// reason with an error note, and is treated as not spam.
        /// </summary>
        private bool _CheckIfSpamByVadeRetro(TorlaNorArtifactTray artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            bool _isSpam = false;

            String pathToModifiedEmail;
            bool deleteTempFile = false;
            // A rewritten copy is scanned when one exists. Otherwise the artifact is written to
            // temp under a unique name, and that file is deleted in the finally block.
            if (!String.IsNullOrEmpty(artifactTray.IndependentInfo.PathToModifiedEmail))
            {
                pathToModifiedEmail = artifactTray.IndependentInfo.PathToModifiedEmail;
            }
            else
            {
                deleteTempFile = true;
                pathToModifiedEmail = Path.Combine("temp", TorlaNorUtils.GenerateUniqueID());
                artifactTray.Artifact.SaveToMIMEFile(pathToModifiedEmail);
            }
            Result antispamNowResult = null;
            StreamReader mimeFileReader = null;
            uint scanFlags = _GetScanFlags(artifactTray);
            try
            {
                mimeFileReader = new StreamReader(pathToModifiedEmail);
                string mailMessage = mimeFileReader.ReadToEnd();
                antispamNowResult = VrScanner.Instance.ScanMessage(mailMessage, scanFlags);

                artifactTray.IndependentInfo.SpamScore = antispamNowResult.SpamScore;
                artifactTray.IndependentInfo.SpamEngineVersion = antispamNowResult.Version;
                artifactTray.IndependentInfo.SpamReason = antispamNowResult.Details;

                if (antispamNowResult.SpamState == ResultState.Negative)
                {
                    _isSpam = false;
                }
                else
                {
                    if (antispamNowResult.SpamState == ResultState.Virus)
                    {
                        artifactTray.IndependentInfo.VirusScanOutcome = TorlaNorIndependentInspectionInfo.VirusScanResult.IsVirus;
                        artifactTray.IndependentInfo.VirusName = antispamNowResult.Details;
                    }
                    _isSpam = true;
                }
            }
            catch (Exception ex)
            {
                m_postman.LogTicket.Error(String.Format("Error in spam-scanning: {0}", ex));
                artifactTray.IndependentInfo.SpamReason = "Error in scanning. Check that vrcpp.dll module is not missing";
                _isSpam = false;
            }
            finally
            {
                // The reader is closed before the temporary file is deleted, because the file
                // stays open until then.
                if (mimeFileReader != null)
                    mimeFileReader.Close();
                if (deleteTempFile)
                    TorlaNorUtils.QuietFileDelete(pathToModifiedEmail);
            }
            return _isSpam;
        }

        /// <summary>
        /// Chooses whose settings drive the scan: the recipient's domain for incoming trays with a
        /// recipient, the sender's domain for outgoing trays with a sender, and server-wide
        /// settings otherwise. Each of the three flags is set when its setting is false, and
        /// ScanBusyHoursOff is added on every path. Example: all three settings true gives only
        /// ScanBusyHoursOff, while Block Russian false adds ScanBlockRussian as well.
        /// </summary>
        private uint _GetScanFlags(TorlaNorArtifactTray artifactTray)
        {
            uint scanFlags = 0;
            TorlaNorArtifactTrayIncoming artifactTrayInc = artifactTray as TorlaNorArtifactTrayIncoming;
            TorlaNorArtifactTrayOutgoing artifactTrayOutg = artifactTray as TorlaNorArtifactTrayOutgoing;
            if (artifactTrayInc != null && artifactTrayInc.Recipient != null)
            {
                if (!((TorlaNorSettings)artifactTrayInc.Recipient.Domain.Settings).GetSettingField<bool>("Antispam Scan Block Russian").EffectiveValue)
                    scanFlags |= (uint)ScanFlags.ScanBlockRussian;
                if (!((TorlaNorSettings)artifactTrayInc.Recipient.Domain.Settings).GetSettingField<bool>("Antispam Scan Block Cjk").EffectiveValue)
                    scanFlags |= (uint)ScanFlags.ScanBlockChinese;
                if (!((TorlaNorSettings)artifactTrayInc.Recipient.Domain.Settings).GetSettingField<bool>("Antispam Scan Allow Non Delivery").EffectiveValue)
                    scanFlags |= (uint)ScanFlags.ScanAllowNonDelivery;
            }
            else if (artifactTrayOutg != null && artifactTrayOutg.Sender != null)
            {
                if (!((TorlaNorSettings)artifactTrayOutg.Sender.Domain.Settings).GetSettingField<bool>("Antispam Scan Block Russian").EffectiveValue)
                    scanFlags |= (uint)ScanFlags.ScanBlockRussian;
                if (!((TorlaNorSettings)artifactTrayOutg.Sender.Domain.Settings).GetSettingField<bool>("Antispam Scan Block Cjk").EffectiveValue)
                    scanFlags |= (uint)ScanFlags.ScanBlockChinese;
                if (!((TorlaNorSettings)artifactTrayOutg.Sender.Domain.Settings).GetSettingField<bool>("Antispam Scan Allow Non Delivery").EffectiveValue)
                    scanFlags |= (uint)ScanFlags.ScanAllowNonDelivery;
            }
            else
            {
                if (!((TorlaNorSettings)m_postman.QueueManager.ConfigManager.Settings).GetSettingField<bool>("Antispam Scan Block Russian").EffectiveValue)
                    scanFlags |= (uint)ScanFlags.ScanBlockRussian;
                if (!((TorlaNorSettings)m_postman.QueueManager.ConfigManager.Settings).GetSettingField<bool>("Antispam Scan Block Cjk").EffectiveValue)
                    scanFlags |= (uint)ScanFlags.ScanBlockChinese;
                if (!((TorlaNorSettings)m_postman.QueueManager.ConfigManager.Settings).GetSettingField<bool>("Antispam Scan Allow Non Delivery").EffectiveValue)
                    scanFlags |= (uint)ScanFlags.ScanAllowNonDelivery;
            }
            scanFlags |= (uint)ScanFlags.ScanBusyHoursOff;
            return scanFlags;
        }

        /// <summary>
        /// Tests the sender (formatted as display name plus address in angle brackets), the
        /// subject, the raw headers and the plain body against the local phrase database. On a hit
        /// the reason is appended as db=…, with a comma separator only when a reason already
        /// exists. Example: an earlier reason r becomes "r, db=x", and an empty one becomes "db=x".
        /// </summary>
        private bool _CheckIfSpamByTaldaTecDatabase(TorlaNorArtifactTray artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            String spamReason;
            bool _isSpam = INowDatabase.Instance.IsMailBlockedByPhraseB(String.Format("{0} <{1}>", artifactTray.Artifact.From.DisplayName, artifactTray.Artifact.From.Address), artifactTray.Artifact.Subject, artifactTray.Artifact.HeadersText, artifactTray.Artifact.BodyPlain, out spamReason);
            if (_isSpam)
            {
                artifactTray.IndependentInfo.SpamReason += String.Format("{0}db={1}", String.IsNullOrEmpty(artifactTray.IndependentInfo.SpamReason) ? "" : ", ", spamReason);
            }
            return _isSpam;
        }

        /// <summary>
        /// Runs only when antivirus is enabled for the tray's direction; an unknown tray type is
        /// logged and still scanned. ScanMessage returns true for an infected file and outputs the
        /// virus name, which stops the tray, counts a failed delivery and calls _QuarantineVirus.
        /// Afterwards the outcome becomes NotVirus unless it is already IsVirus, which includes the
        /// case where the scan threw.
        /// </summary>
        private void CheckIfVirus(TorlaNorArtifactTray artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            String pathToModifiedEmail = "";
            bool deleteTempFile = false;
            if (artifactTray is TorlaNorArtifactTrayIncoming)
            {
                if (!_CheckIfAntivirusScanEnabledForIncoming((TorlaNorArtifactTrayIncoming)artifactTray))
                {
                    return;
                }
            }
            else if (artifactTray is TorlaNorArtifactTrayOutgoing)
            {
                if (!_CheckIfAntivirusScanEnabledForOutgoing((TorlaNorArtifactTrayOutgoing)artifactTray))
                {
                    return;
                }
            }
            else
            {
                m_postman.LogTicket.Error("Design bug. Unknown artifact tray type");
            }
            // Uses the same temp-file scheme as _CheckIfSpamByVadeRetro: the rewritten copy when
            // present, otherwise a temporary MIME file that is removed in the finally block.
            if (!String.IsNullOrEmpty(artifactTray.IndependentInfo.PathToModifiedEmail))
            {
                pathToModifiedEmail = artifactTray.IndependentInfo.PathToModifiedEmail;
            }
            else
            {
                deleteTempFile = true;
                pathToModifiedEmail = Path.Combine("temp", TorlaNorUtils.GenerateUniqueID());
                artifactTray.Artifact.SaveToMIMEFile(pathToModifiedEmail);
            }
            try
            {
                string avVirusScanResult;
                if (ClamScanner.Instance.ScanMessage(pathToModifiedEmail, out avVirusScanResult))
                {
                    artifactTray.DoNotContinueWithOtherStages = true;
                    independentInspectionInfo.VirusScanOutcome = TorlaNorIndependentInspectionInfo.VirusScanResult.IsVirus;
                    independentInspectionInfo.VirusName = avVirusScanResult;
                    m_postman.LogTicket.NoOfFailedDeliveries++;
                    m_postman.LogTicket.Info(String.Format("Detected as virus ({0}) by ClamAV", avVirusScanResult));
                    _QuarantineVirus(artifactTray, independentInspectionInfo);
                }
            }
            catch (Exception ex)
            {
                m_postman.LogTicket.Error(String.Format("Error while scanning for virus: {0}", ex.ToString()));
            }
            finally
            {
                if (deleteTempFile)
                    TorlaNorUtils.QuietFileDelete(pathToModifiedEmail);
            }
            if (independentInspectionInfo.VirusScanOutcome != TorlaNorIndependentInspectionInfo.VirusScanResult.IsVirus)
                independentInspectionInfo.VirusScanOutcome = TorlaNorIndependentInspectionInfo.VirusScanResult.NotVirus;

        }

        /// <summary>
        /// Logs the drop against the recipient of an incoming tray or the sender of an outgoing
        /// tray, or against "Unknown" when neither user is available.
        /// </summary>
        private void _QuarantineVirus(TorlaNorArtifactTray artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            TorlaNorUser recipientUser=null;
            if (artifactTray is TorlaNorArtifactTrayIncoming)
            {
                recipientUser = ((TorlaNorArtifactTrayIncoming)artifactTray).Recipient;
            }
            else if (artifactTray is TorlaNorArtifactTrayOutgoing)
            {
                recipientUser = ((TorlaNorArtifactTrayOutgoing)artifactTray).Sender;
            }
            TorlaNorMailBase mail = null;
            if (!String.IsNullOrEmpty(artifactTray.IndependentInfo.PathToModifiedEmail))
            {
                mail = new TorlaNorMailMessageLight(artifactTray.IndependentInfo.PathToModifiedEmail);
            }
            else
            {
                mail = artifactTray.Artifact;
            }
            String recipientString;
            if (recipientUser != null)
            {
                recipientString = String.Format("{0}@{1}", recipientUser.AccountName, recipientUser.Domain.DomainName);
            }
            else
            {
                recipientString = "Unknown";
            }
            m_postman.LogTicket.Info(String.Format("Dropped:{0}", recipientString));
        }

        /// <summary>
        /// Three checks run in order: message size, recipient mailbox, then domain total. Each one
        /// has already logged and bounced by the time it returns true, and the first true result
        /// stops the tray.
        /// </summary>
        private void CheckIfExceedQuota(TorlaNorArtifactTrayIncoming artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            bool _exceedQuota = false;
            _exceedQuota = CheckIfMailIsLargerThanLimit(artifactTray, independentInspectionInfo);
            if (_exceedQuota)
            {
                artifactTray.DoNotContinueWithOtherStages = true;
                return;
            }

            _exceedQuota = CheckIfUserMailboxFull(artifactTray, independentInspectionInfo);
            if (_exceedQuota)
            {
                artifactTray.DoNotContinueWithOtherStages = true;
                return;
            }

            _exceedQuota = CheckIfDomainMailboxFull(artifactTray, independentInspectionInfo);
            if (_exceedQuota)
            {
                artifactTray.DoNotContinueWithOtherStages = true;
                return;
            }
        }

        /// <summary>
        /// Outgoing trays are checked only for message size, which includes the sender-mailbox-full
        /// rule inside that check. No recipient or domain mailbox quota applies.
        /// </summary>
        private void CheckIfExceedQuota(TorlaNorArtifactTrayOutgoing artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            bool _exceedQuota = false;

            _exceedQuota = CheckIfMailIsLargerThanLimit(artifactTray, independentInspectionInfo);
            if (_exceedQuota)
            {
                artifactTray.DoNotContinueWithOtherStages = true;
                return;
            }
        }

        /// <summary>
        /// Mail counts as internal when the sender's host equals the recipient's domain name,
        /// ignoring case. Internal mail is held to the recipient's Incoming Internal Limit and,
        /// when the sender is a local user, also to that user's mailbox-full send rule and Outgoing
        /// Internal Limit. External mail is held only to Incoming External Limit. All limits are in
        /// KB, and 0 means none.
        /// </summary>
        private bool CheckIfMailIsLargerThanLimit(TorlaNorArtifactTrayIncoming artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            bool _isLocal = false;
            TorlaNorSettingFieldMaximumLimitInt limit = null;
            TorlaNorSettingFieldMaximumLimitInt senderLimit = null;

            if (String.Compare(artifactTray.Artifact.From.Host, artifactTray.Recipient.Domain.DomainName, true) == 0)
            {
                _isLocal = true;
            }
            else
            {
                _isLocal = false;
            }

            if (_isLocal)
            {
                limit = ((TorlaNorSettings)artifactTray.Recipient.Settings).GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming Internal Limit");
                TorlaNorUser senderUser = m_postman.QueueManager.ConfigManager.GetUser(artifactTray.Artifact.From.Address);
                if (senderUser != null)
                {
                    if (CheckIfCannotSendBecauseMailboxIsFull(senderUser, artifactTray))
                        return true;
                }
                if (senderUser != null)
                {
                    senderLimit = ((TorlaNorSettings)senderUser.Settings).GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing Internal Limit");
                }
            }
            else
            {
                limit = ((TorlaNorSettings)artifactTray.Recipient.Settings).GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming External Limit");
            }

            // Integer division drops the remainder: 1023 bytes becomes 0 KB and 2047 bytes becomes
            // 1 KB, so limits are compared with whole kilobytes rounded down.
            int size = Convert.ToInt32(artifactTray.Artifact.Size / 1024);

            bool _exceedQuota;
            // The sender's limit is tried first. When it is exceeded, the explanation names the
            // sender's address and limit field, and the recipient's limit is not checked.
            if (senderLimit != null && senderLimit.EffectiveValue != 0)
            {
                _exceedQuota = !senderLimit.TestCondition(size);
                if (_exceedQuota)
                {
                    List<string> headerReplaceReasons = new List<string>();
                    headerReplaceReasons.Add(artifactTray.Artifact.From.Address);
                    headerReplaceReasons.Add(senderLimit.FieldName);
                    m_postman.LogTicket.Info(String.Format("Over quota ({0}). Limit({1}):{2}, Actual size:{3}. Bounced back.", artifactTray.Artifact.From.Address, senderLimit.FieldName, senderLimit.EffectiveValue, size));
                    m_postman.LogTicket.NoOfFailedDeliveries++;
                    m_postman.LogTicket.NoOfBouncedBacks++;
                    m_postman.GenerateUndeliverableNotification(TorlaNorPostman.DeliveryFailureReasons.OverQuota, String.Format("{0}@{1}", artifactTray.Recipient.AccountName, artifactTray.Recipient.Domain.DomainName), m_postman.GetUndeliverableExplanation(TorlaNorPostman.DeliveryFailureReasons.OverQuota, headerReplaceReasons), "None");
                    return true;
                }
            }

            // A recipient limit of 0 means no limit, so the message passes regardless of size.
            if (limit.EffectiveValue == 0)
            {
                return false;
            }

            {
                bool _exceedQuota2;
                _exceedQuota2 = !limit.TestCondition(size);
                if (_exceedQuota2)
                {
                    List<string> headerReplaceReasons = new List<string>();
                    headerReplaceReasons.Add(String.Format("{0}@{1}", artifactTray.Recipient.AccountName, artifactTray.Recipient.Domain.DomainName));
                    headerReplaceReasons.Add(limit.FieldName);
                    m_postman.LogTicket.Info(String.Format("Over quota({0}). Limit({1}):{2}, Actual size:{3}", String.Format("{0}@{1}", artifactTray.Recipient.AccountName, artifactTray.Recipient.Domain.DomainName), limit.FieldName, limit.EffectiveValue, size));
                    m_postman.LogTicket.NoOfFailedDeliveries++;
                    m_postman.LogTicket.NoOfBouncedBacks++;
                    m_postman.GenerateUndeliverableNotification(TorlaNorPostman.DeliveryFailureReasons.OverQuota, String.Format("{0}@{1}", artifactTray.Recipient.AccountName, artifactTray.Recipient.Domain.DomainName), m_postman.GetUndeliverableExplanation(TorlaNorPostman.DeliveryFailureReasons.OverQuota, headerReplaceReasons), "None");
                }
                return _exceedQuota2;
            }
        }

        /// <summary>
        /// With no sender user, the server-wide Outgoing External Limit applies and the From
        /// address goes into the explanation. With a sender user, that user's own limit applies,
        /// and a full mailbox under the prohibit-send action bounces before size is even
        /// considered. The bounce is addressed using the tray's Tag.
        /// </summary>
        private bool CheckIfMailIsLargerThanLimit(TorlaNorArtifactTrayOutgoing artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            TorlaNorSettingFieldMaximumLimitInt limit = null;
            String senderAccount;
            if (artifactTray.Sender == null)
            {
                limit = ((TorlaNorSettings)m_postman.QueueManager.ConfigManager.Settings).GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing External Limit");
                senderAccount = artifactTray.Artifact.From.Address;
            }
            else
            {
                limit = ((TorlaNorSettings)artifactTray.Sender.Settings).GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing External Limit");
                senderAccount = String.Format("{0}@{1}", artifactTray.Sender.AccountName, artifactTray.Sender.Domain.DomainName);
                if (CheckIfCannotSendBecauseMailboxIsFull(artifactTray.Sender, artifactTray))
                    return true;
            }

            if (limit.EffectiveValue == 0)
            {
                return false;
            }

            int size = Convert.ToInt32(artifactTray.Artifact.Size / 1024);

            bool _exceedQuota;
            _exceedQuota = !limit.TestCondition(size);
            if (_exceedQuota)
            {
                List<string> headerReplaceReasons = new List<string>();
                headerReplaceReasons.Add(senderAccount);
                headerReplaceReasons.Add(limit.FieldName);
                m_postman.LogTicket.Info(String.Format("Over quota({0}). Limit({1}):{2}, Actual size:{3}", senderAccount, limit.FieldName, limit.EffectiveValue, size));
                m_postman.LogTicket.NoOfFailedDeliveries++;
                m_postman.LogTicket.NoOfBouncedBacks++;
                m_postman.GenerateUndeliverableNotification(TorlaNorPostman.DeliveryFailureReasons.OverQuota, artifactTray.Tag as String, m_postman.GetUndeliverableExplanation(TorlaNorPostman.DeliveryFailureReasons.OverQuota, headerReplaceReasons), "None");
            }
            return _exceedQuota;
        }

        /// <summary>
        /// Applies only when the sender's MailBox Quota Limits Action is DisableSendProhibitSend.
        /// The mailbox is measured as it stands, with 0 bytes added. The bounce goes to the
        /// recipient's address for incoming trays and to the tray's Tag otherwise.
        /// </summary>
        private bool CheckIfCannotSendBecauseMailboxIsFull(TorlaNorUser sender, TorlaNorArtifactTray artifactTray)
        {
            if (sender != null)
            {
                if (((TorlaNorSettings)sender.Settings).GetSettingField<byte>("MailBox Quota Limits Action").EffectiveValue == (byte)MailboxQuotaAction.DisableSendProhibitSend)
                {
                    TorlaNorSettingFieldMaximumLimitInt mailboxQuota;
                    int mailboxSize;
                    if (_CheckIfMailboxIsFull(sender, 0, out mailboxQuota, out mailboxSize))
                    {
                        List<string> headerReplaceReasons = new List<string>();
                        headerReplaceReasons.Add(artifactTray.Artifact.From.Address);
                        headerReplaceReasons.Add(mailboxQuota.FieldName);
                        string senderAddress;
                        if (artifactTray is TorlaNorArtifactTrayIncoming)
                            senderAddress = String.Format("{0}@{1}", ((TorlaNorArtifactTrayIncoming)artifactTray).Recipient.AccountName, ((TorlaNorArtifactTrayIncoming)artifactTray).Recipient.Domain.DomainName);
                        else
                            senderAddress = artifactTray.Tag as String;
                        m_postman.LogTicket.Info(String.Format("Over quota ({0}). Limit({1}):{2}, Actual size:{3}. Bounced back.", artifactTray.Artifact.From.Address, mailboxQuota.FieldName, mailboxQuota.EffectiveValue, mailboxSize));
                        m_postman.LogTicket.NoOfFailedDeliveries++;
                        m_postman.LogTicket.NoOfBouncedBacks++;
                        m_postman.GenerateUndeliverableNotification(TorlaNorPostman.DeliveryFailureReasons.OverQuota, senderAddress, m_postman.GetUndeliverableExplanation(TorlaNorPostman.DeliveryFailureReasons.OverQuota, headerReplaceReasons), "None");
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A full recipient mailbox rejects the message only under the
        /// DisableSendAndReceiveProhibitSendAndReceive action. Under any other action the result is
        /// forced to false, and the message is delivered even though the mailbox is over quota.
        /// </summary>
        private bool CheckIfUserMailboxFull(TorlaNorArtifactTrayIncoming artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            TorlaNorSettingFieldMaximumLimitInt mailboxQuota;
            int mailboxSize;
            bool _exceedQuota = _CheckIfMailboxIsFull(artifactTray.Recipient, artifactTray.Artifact.Size, out mailboxQuota, out mailboxSize);
            if (_exceedQuota)
            {
                byte actionCode = ((TorlaNorSettings)artifactTray.Recipient.Settings).GetSettingField<byte>("MailBox Quota Limits Action").EffectiveValue;
                if (actionCode == (byte)MailboxQuotaAction.DisableSendAndReceiveProhibitSendAndReceive)
                {
                    List<string> headerReplaceReasons = new List<string>();
                    headerReplaceReasons.Add(String.Format("{0}@{1}", artifactTray.Recipient.AccountName, artifactTray.Recipient.Domain.DomainName));
                    headerReplaceReasons.Add(mailboxQuota.FieldName);
                    m_postman.LogTicket.Info(String.Format("Over quota ({0}). Limit({1}):{2}, Actual size:{3}", String.Format("{0}@{1}", artifactTray.Recipient.AccountName, artifactTray.Recipient.Domain.DomainName), mailboxQuota.FieldName, mailboxQuota.EffectiveValue, mailboxSize));
                    m_postman.LogTicket.NoOfFailedDeliveries++;
                    m_postman.LogTicket.NoOfBouncedBacks++;
                    m_postman.GenerateUndeliverableNotification(TorlaNorPostman.DeliveryFailureReasons.OverQuota, String.Format("{0}@{1}", artifactTray.Recipient.AccountName, artifactTray.Recipient.Domain.DomainName), m_postman.GetUndeliverableExplanation(TorlaNorPostman.DeliveryFailureReasons.OverQuota, headerReplaceReasons), "None");
                }
                else
                    _exceedQuota = false;
            }
            return _exceedQuota;
        }

        /// <summary>
        /// Adds the new message to the mailbox's current mail size, both in KB, and asks the
        /// MailBox Quota field's TestCondition whether the total is allowed. Example: 40960 KB
        /// stored plus a 2097152-byte message gives 40960 + 2048 = 43008 KB. A quota of 0 returns
        /// false with a reported size of 0. Both out parameters are assigned on every path.
        /// </summary>
        private bool _CheckIfMailboxIsFull(TorlaNorUser userToCheck, uint sizeOfMailToAdd, out TorlaNorSettingFieldMaximumLimitInt limit, out int newMailBoxSize)
        {
            limit = ((TorlaNorSettings)userToCheck.Settings).GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");
            newMailBoxSize = 0;
            if (limit.EffectiveValue == 0)
            {
                return false;
            }
            int _currentMailBoxSize = Convert.ToInt32(userToCheck.GetSizeInBytes(TorlaNorFoldersManager.FolderItemType.Mail) / 1024ul);
            newMailBoxSize = _currentMailBoxSize + Convert.ToInt32(sizeOfMailToAdd / 1024);
            return !limit.TestCondition(newMailBoxSize);
        }

        /// <summary>
        /// Sums the mail of every user in the recipient's domain, adds this message in KB and tests
        /// the total against Domain MailBox Quota Limit, where 0 means no domain limit. The log and
        /// bounce report the combined size.
        /// </summary>
        private bool CheckIfDomainMailboxFull(TorlaNorArtifactTrayIncoming artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            TorlaNorSettingFieldMaximumLimitInt limit = ((TorlaNorSettings)artifactTray.Recipient.Domain.Settings).GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain MailBox Quota Limit");
            if (limit.EffectiveValue == 0)
            {
                return false;
            }
            int _currentMailBoxSize = Convert.ToInt32(artifactTray.Recipient.Domain.GetUsersSizeInBytes(TorlaNorFoldersManager.FolderItemType.Mail) / 1024ul);
            int newMailBoxSize = _currentMailBoxSize + Convert.ToInt32(artifactTray.Artifact.Size / 1024);
            bool _exceedQuota = !limit.TestCondition(newMailBoxSize);
            if (_exceedQuota)
            {
                List<string> headerReplaceReasons = new List<string>();
                headerReplaceReasons.Add(String.Format("{0}@{1}", artifactTray.Recipient.AccountName, artifactTray.Recipient.Domain.DomainName));
                headerReplaceReasons.Add(limit.FieldName);
                m_postman.LogTicket.Info(String.Format("Over quota({0}). Limit({1}):{2}, Actual size:{3}", String.Format("{0}@{1}", artifactTray.Recipient.AccountName, artifactTray.Recipient.Domain.DomainName), limit.FieldName, limit.EffectiveValue, newMailBoxSize));
                m_postman.LogTicket.NoOfFailedDeliveries++;
                m_postman.LogTicket.NoOfBouncedBacks++;
                m_postman.GenerateUndeliverableNotification(TorlaNorPostman.DeliveryFailureReasons.OverQuota, String.Format("{0}@{1}", artifactTray.Recipient.AccountName, artifactTray.Recipient.Domain.DomainName), m_postman.GetUndeliverableExplanation(TorlaNorPostman.DeliveryFailureReasons.OverQuota, headerReplaceReasons), "None");
            }
            return _exceedQuota;
        }

        /// <summary>
        /// Runs once per job: IsHeaderStamped is set after the first write, so later recipients of
        /// the same job get no further stamping. Return-Path comes from the envelope sender,
        /// Received from the connection data, and X-MN-SPAM-DTL from the spam result already
        /// recorded, so this step must follow stage 1.
        /// </summary>
        private void AddFieldsToHeaderIncoming(TorlaNorArtifactTrayIncoming artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            if (m_postman.Job.IsHeaderStamped)
                return;

            String returnPathFieldValue = String.Format("<{0}>", m_postman.Job.SenderAddress);
            String receivedHeaderFieldValue = ConstructReceivedHeaderFieldValue();
            String spamScanResultHeaderFieldValue = ConstructSpamScanResultHeaderFieldValue(independentInspectionInfo);
            List<FieldNameValueDuplicateTriplet> additionalTopHeaders = new List<FieldNameValueDuplicateTriplet>();
            List<FieldNameValueDuplicateTriplet> additionalBottomHeaders = new List<FieldNameValueDuplicateTriplet>();
            additionalTopHeaders.Add(new FieldNameValueDuplicateTriplet("Return-Path", returnPathFieldValue, false));
            additionalTopHeaders.Add(new FieldNameValueDuplicateTriplet("Received", receivedHeaderFieldValue, true));
            additionalBottomHeaders.Add(new FieldNameValueDuplicateTriplet("X-MN-SPAM-DTL", spamScanResultHeaderFieldValue, false));

            _WriteHeaderToEmail(artifactTray, additionalTopHeaders, additionalBottomHeaders);

            m_postman.Job.IsHeaderStamped = true;
        }

        /// <summary>
        /// Follows the same once-per-job rule as the incoming version, but adds no Return-Path
        /// field.
        /// </summary>
        private void AddFieldsToHeaderOutgoing(TorlaNorArtifactTrayOutgoing artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            if (m_postman.Job.IsHeaderStamped)
                return;

            String receivedHeaderFieldValue = ConstructReceivedHeaderFieldValue();
            String spamScanResultHeaderFieldValue = ConstructSpamScanResultHeaderFieldValue(independentInspectionInfo);
            List<FieldNameValueDuplicateTriplet> additionalTopHeaders = new List<FieldNameValueDuplicateTriplet>();
            List<FieldNameValueDuplicateTriplet> additionalBottomHeaders = new List<FieldNameValueDuplicateTriplet>();
            additionalTopHeaders.Add(new FieldNameValueDuplicateTriplet("Received", receivedHeaderFieldValue, true));
            additionalBottomHeaders.Add(new FieldNameValueDuplicateTriplet("X-MN-SPAM-DTL", spamScanResultHeaderFieldValue, false));

            _WriteHeaderToEmail(artifactTray, additionalTopHeaders, additionalBottomHeaders);

            m_postman.Job.IsHeaderStamped = true;
        }

        /// <summary>
        /// Rewrites the current version of the message (the rewritten copy if any, else the
        /// artifact) into a new .tmp file with the extra headers, then points PathToModifiedEmail
        /// at it. The source is first copied to a .org temp file, which is deleted in every case.
        /// If parsing or saving throws, the exception propagates before PathToModifiedEmail
        /// changes, so the previous copy stays current.
        /// </summary>
        private static void _WriteHeaderToEmail(TorlaNorArtifactTray artifactTray, List<FieldNameValueDuplicateTriplet> additionalTopHeaders, List<FieldNameValueDuplicateTriplet> additionalBottomHeaders)
        {
            string newPathToModifiedEmail = GeneratePathOfModifiedEmail();
            string pathToTempFile = Path.GetFullPath(Path.Combine(".", "temp", TorlaNorUtils.GenerateUniqueID() + ".org"));
            if (!String.IsNullOrEmpty(artifactTray.IndependentInfo.PathToModifiedEmail))
            {
                File.Copy(artifactTray.IndependentInfo.PathToModifiedEmail, pathToTempFile);
            }
            else
            {
                artifactTray.Artifact.SaveToMIMEFile(pathToTempFile);
            }
            try
            {
                TorlaNorMailMessage emailToModify = new TorlaNorMailMessage(pathToTempFile);
                // Top headers are added in reverse because each AddHeaderFieldAtTop call goes
                // above the previous one. For [Return-Path, Received], Received is added first and
                // Return-Path then lands above it, matching list order.
                for (int i = additionalTopHeaders.Count - 1; i >= 0; i--)
                {
                    emailToModify.AddHeaderFieldAtTop(additionalTopHeaders[i].FieldName, additionalTopHeaders[i].FieldValue, additionalTopHeaders[i].AddDuplicate);
                }
                for (int i = 0; i < additionalBottomHeaders.Count; i++)
                {
                    emailToModify.AddHeaderFieldAtBottom(additionalBottomHeaders[i].FieldName, additionalBottomHeaders[i].FieldValue, additionalBottomHeaders[i].AddDuplicate);
                }
                emailToModify.SaveToMIMEFile(newPathToModifiedEmail);
            }
            finally
            {
                TorlaNorUtils.QuietFileDelete(pathToTempFile);
            }
            // The old rewritten copy is deleted only after the new one has been saved.
            if (!String.IsNullOrEmpty(artifactTray.IndependentInfo.PathToModifiedEmail))
            {
                TorlaNorUtils.QuietFileDelete(artifactTray.IndependentInfo.PathToModifiedEmail);
            }
            artifactTray.IndependentInfo.PathToModifiedEmail = newPathToModifiedEmail;
        }

        /// <summary>
        /// Builds the path under temp beneath the current working directory, with a unique name and
        /// a .tmp extension.
        /// </summary>
        private static String GeneratePathOfModifiedEmail()
        {
            String newPathToModifiedEmail = Path.GetFullPath(Path.Combine(".", "temp", TorlaNorUtils.GenerateUniqueID() + ".tmp"));
            return newPathToModifiedEmail;
        }

        /// <summary>
        /// Example: an IsSpam outcome, score 7, engine string "A B 9.1" and reason "r" give
        /// "spam=1, scr=7, ver=9.1 ,r". With no reason the trailing part is left out, and any
        /// outcome other than IsSpam gives spam=0.
        /// </summary>
        private static String ConstructSpamScanResultHeaderFieldValue(TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            String headerFieldValue = String.Format("spam={0}, scr={1}, ver={2}{3}", independentInspectionInfo.SpamScanOutcome == TorlaNorIndependentInspectionInfo.SpamScanResult.IsSpam ? "1" : "0", independentInspectionInfo.SpamScore, _ExtractVREngineVersion(independentInspectionInfo.SpamEngineVersion), String.IsNullOrEmpty(independentInspectionInfo.SpamReason) ? "" : " ," + independentInspectionInfo.SpamReason);
            return headerFieldValue;
        }

        /// <summary>
        /// Returns the third space-separated word when there are more than two words; for example
        /// "A B 9.1 x" gives "9.1". Shorter, null or empty strings come back unchanged.
        /// </summary>
        private static string _ExtractVREngineVersion(string fullVersionString)
        {
            if (String.IsNullOrEmpty(fullVersionString))
                return fullVersionString;

            String[] words = fullVersionString.Split(new char[] { ' ' });
            if (words.Length > 2)
                return words[2];

            return fullVersionString;
        }

        /// <summary>
        /// Builds "from &lt;helo&gt; ([ip]) by &lt;host&gt; (TorlaNor! 5);" plus a folded second
        /// line holding the local time and UTC offset. The with, via and id clauses are empty here
        /// and are therefore left out. The zzz offset, such as +05:30, loses its colon at index 3
        /// to become +0530. With no HELO name the value starts with "from ([ip])".
        /// </summary>
        private String ConstructReceivedHeaderFieldValue()
        {
            String sendingDomainEHLO = m_postman.Job.SenderHELODomain;
            String sourceIP = m_postman.Job.OriginatorIPAddress.ToString();
            String hostName = m_postman.QueueManager.ConfigManager.Settings.GetSettingField<String>("Misc Host Name").EffectiveValue;
            String software = "TorlaNor! 5";
            String protocol = "";
            String serviceModeSpecific = "";
            String trackingClause = "";
            String headerFieldValue = String.Format("from {0}([{1}]) by {2} ({3}){4}{5}{6};\r\n   {7} {8}", String.IsNullOrEmpty(sendingDomainEHLO) ? "" : String.Format("{0} ", sendingDomainEHLO), sourceIP, hostName, software, String.IsNullOrEmpty(protocol) ? "" : String.Format(" with {0}", protocol), String.IsNullOrEmpty(serviceModeSpecific) ? "" : String.Format(" via {0}", serviceModeSpecific), String.IsNullOrEmpty(trackingClause) ? "" : String.Format(" id {0}", trackingClause), DateTime.Now.ToString("ddd, dd MMM yyyy HH:mm:ss"), DateTime.Now.ToString("zzz").Remove(3, 1));
            return headerFieldValue;
        }

        /// <summary>
        /// Turns the RichTextVersion.rtf decoded from winmail.dat into a new HTML message that
        /// keeps the original headers, plain body and ordinary attachments. HTML embedded in the
        /// RTF is extracted directly; otherwise TorlaNorUtils converts RTF to HTML. The .eml result
        /// is then read from the RTF path with its extension changed. On success the ref argument
        /// is replaced and the RTF entry is removed from the decoded list; any failure is logged
        /// and returns false with emailToProcess unchanged.
        /// </summary>
        private bool _TransformRTFToHTMLToEML(TorlaNorArtifactTray artifactTray, ref TorlaNorMailBase emailToProcess, string tempSaveFolder, List<SharpAttachment> attachments, int index)
        {
            String outputLog;
            string pathToRTF = Path.Combine(tempSaveFolder, "RichTextVersion.rtf");
            string pathToHTML;
            try
            {
                if (TorlaNorTNEF.IsHTMLInRTF(pathToRTF))
                {
                    TorlaNorTNEF.ExtractHTMLFromRTF(pathToRTF, Path.ChangeExtension(pathToRTF, ".html"));
                }
                else
                {
                    if (!TorlaNorUtils.ConvertRTFToHTML(pathToRTF, out outputLog))
                    {
                        m_postman.LogTicket.Error(String.Format("RTF to HTML. Error:{0}", outputLog));
                        return false;
                    }
                }
                pathToHTML = Path.ChangeExtension(pathToRTF, ".html");
                if (!TorlaNorUtils.ConvertHTMLToEml(pathToHTML, out outputLog))
                {
                    m_postman.LogTicket.Error(String.Format("HTML to EML. Error:{0}", outputLog));
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_postman.LogTicket.Error(String.Format("HTML to EML. Error:{0}", ex.ToString()));
                return false;
            }
            finally
            {
                // The RTF file is deleted whether or not the conversion succeeded.
                TorlaNorUtils.DeleteFile(pathToRTF);
            }

            //Get the html-version of the .eml-file
            string emailPathTemp = Path.ChangeExtension(pathToRTF, ".eml");
            TorlaNorMailMessage emailHTML;
            try
            {
                emailHTML = new TorlaNorMailMessage(emailPathTemp);
                // Content-Type and the HTML body are captured before the headers are overwritten.
                // Content-Type is then put back and the file reparsed, so the new message carries
                // the original headers with the converted message's content type.
                String Content_Type = emailHTML.Headers["Content-Type"];
                string htmlContent = emailHTML.BodyHTML;
                TorlaNorMailMessage.UpdateHeaderOfEmail(emailPathTemp, emailToProcess.HeadersText);
                TorlaNorMailMessage.ChangeHeaderField(emailPathTemp, "Content-Type", Content_Type);
                emailHTML.ParseMIMEFile(emailPathTemp);
                emailHTML.BodyPlain = emailToProcess.BodyPlain;
                emailHTML.BodyHTML = htmlContent;
                foreach (TorlaNorAttachment attachment in emailToProcess.Attachments)
                {
                    // Skips an attachment only when its name is winmail.dat and its type is
                    // application/ms-tnef, so the TNEF container is not copied into the rebuilt
                    // message.
                    if (String.Compare(attachment.Name, "winmail.dat", true) != 0 || String.Compare(attachment.ContentType_MediaType, "application/ms-tnef", true) != 0)
                    {
                        string attachmentFileName = Path.GetFileName(attachment.Name);
                        string tempAttFile = Path.Combine("temp", attachmentFileName);
                        // Attachments pass through temp files. When a file of that name already
                        // exists, a unique prefix is added so the existing file is not
                        // overwritten.
                        if (File.Exists(tempAttFile))
                            tempAttFile = Path.Combine("temp", TorlaNorUtils.GenerateUniqueID() + attachmentFileName);
                        emailToProcess.SaveAttachment(attachment, tempAttFile);
                        emailHTML.AddAttachment(attachment, tempAttFile);
                        TorlaNorUtils.DeleteFile(tempAttFile);
                    }
                }
                emailToProcess = emailHTML;
                // Removing the RTF entry keeps the attach loop in _ExpandWinmailAttachment from
                // adding the raw RTF file again.
                attachments.RemoveAt(index);
            }
            catch (Exception ex)
            {
                m_postman.LogTicket.Error(String.Format("Attaching HTML to EML. Error:{0}", ex.ToString()));
                return false;
            }
            finally
            {
                TorlaNorUtils.DeleteFile(emailPathTemp);
            }
            return true;
        }

        /// <summary>
        /// Finds the first winmail.dat TNEF attachment, decodes it into a unique folder under temp,
        /// and writes the expanded message to the job's .WME file, which IncomingStage3Inspection
        /// later delivers. A rich-text body is first rebuilt as HTML, and every decoded file is
        /// then attached. Returns false when there is no TNEF attachment, the decode yields
        /// nothing, or any step throws.
        /// </summary>
        private bool _ExpandWinmailAttachment(TorlaNorArtifactTray artifactTray, TorlaNorMailBase emailToProcess)
        {
            ReadOnlyCollection<TorlaNorAttachment> attachments = emailToProcess.Attachments;
            bool hasWinmailDat = false;
            TorlaNorAttachment winmailAttachment = null;
            foreach (TorlaNorAttachment attachment in attachments)
            {
                if (String.Compare(attachment.Name, "winmail.dat", true) == 0 && String.Compare(attachment.ContentType_MediaType, "application/ms-tnef", true) == 0)
                {
                    hasWinmailDat = true;
                    winmailAttachment = attachment;
                    break;
                }
            }
            if (!hasWinmailDat)
                return false;

            m_postman.LogTicket.Debug("Winmail.dat attachment detected - converting TNEF to HMTL");
            string uniqueID = TorlaNorUtils.GenerateUniqueID();
            string pathToTnefFile = Path.GetFullPath(Path.Combine("temp", uniqueID + ".tnef"));
            string tempSaveFolderPath = Path.GetFullPath(Path.Combine("temp", uniqueID));
            try
            {
                //save winmail.dat in .\temp directory
                emailToProcess.SaveAttachment(winmailAttachment, pathToTnefFile);
                // The decode target folder is created before TorlaNorTNEF.Decode writes the
                // extracted files into it.
                Directory.CreateDirectory(tempSaveFolderPath);

                //expand and extract attachments
                List<SharpAttachment> sa = TorlaNorTNEF.Decode(pathToTnefFile, tempSaveFolderPath);

                //check if any attachments are present - do not continue if no attachments present --- i.e. empty winmail.dat
                if (sa == null || sa.Count == 0)
                {
                    m_postman.LogTicket.Info("No attachments found winmail.dat");
                    return false;
                }
                bool hasRtf = false;
                //map RTFversion to .eml HTMLversion
                int indexRtf = sa.FindIndex(delegate(SharpAttachment e) { return String.Compare(e.Name, "RichTextVersion.rtf", true) == 0; });
                if (indexRtf != -1)
                {
                    hasRtf = true;
                    _TransformRTFToHTMLToEML(artifactTray, ref emailToProcess, tempSaveFolderPath, sa, indexRtf);
                }

                // Decoded files are attached from the temp folder by file name only. Each keeps
                // its content ID, so inline references in the HTML body still point to it.
                foreach (SharpAttachment att in sa)
                {
                    TorlaNorAttachment mnowAtt = new TorlaNorAttachment(att.Name, "");
                    mnowAtt.ContentId = att.ContentID;
                    emailToProcess.AddAttachment(mnowAtt, Path.Combine(tempSaveFolderPath, Path.GetFileName(att.Name)));
                }

                // Without an RTF body, the original message still carries winmail.dat, so it is
                // removed here. The rebuilt HTML message never contained it.
                if (!hasRtf)
                {
                    emailToProcess.RemoveAttachment(winmailAttachment);
                }

                // The .WME path is the job's MIME file path with its extension changed, so stage 3
                // and later recipients locate it by the same rule.
                emailToProcess.SaveToMIMEFile(Path.ChangeExtension(m_postman.Job.PathToMIMEFile, "WME"));
            }
            catch (Exception ex)
            {
                m_postman.LogTicket.Error(String.Format("Failed to extract attachments from winmail.dat. Error:{0}", ex.ToString()));
                return false;
            }
            finally
            {
                // This cleanup also runs after the early return for an empty decode and after a
                // caught exception.
                if (File.Exists(pathToTnefFile))
                    TorlaNorUtils.QuietFileDelete(pathToTnefFile);
                if (Directory.Exists(tempSaveFolderPath))
                    TorlaNorUtils.QuietDirectoryDelete(tempSaveFolderPath, true);
            }
            return true;
        }

        /// <summary>
        /// Uses the same match as _ExpandWinmailAttachment: the name winmail.dat and the type
        /// application/ms-tnef, both compared without case, with the first match returned.
        /// </summary>
        private bool CheckIfWinmailDatExists(TorlaNorMailBase email, out TorlaNorAttachment winmailAttachment, out int indexOfWinmailAttachment)
        {
            ReadOnlyCollection<TorlaNorAttachment> attachments = email.Attachments;
            bool hasWinmailDat = false;
            winmailAttachment = null;
            indexOfWinmailAttachment = -1;
            foreach (TorlaNorAttachment attachment in attachments)
            {
                if (String.Compare(attachment.Name, "winmail.dat", true) == 0 && String.Compare(attachment.ContentType_MediaType, "application/ms-tnef", true) == 0)
                {
                    hasWinmailDat = true;
                    winmailAttachment = attachment;
                    break;
                }
            }
            return hasWinmailDat;
        }

        /// <summary>
        /// Returns early when the .WME file beside the job's MIME file already exists, so a job is
        /// expanded once even when it has several recipients. EnabledForAll rewrites the message
        /// into the .WME file. EnabledOnlyForWebmail leaves the message unchanged and fills a
        /// per-mail cache folder for webmail. Disabled does nothing.
        /// </summary>
        private void ExpandWinmailAttachment(TorlaNorArtifactTray artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            if (File.Exists(Path.ChangeExtension(m_postman.Job.PathToMIMEFile, "WME")))
                return;

            TorlaNorMailBase emailToProcess;
            if (String.IsNullOrEmpty(independentInspectionInfo.PathToModifiedEmail))
            {
                emailToProcess = artifactTray.Artifact;
            }
            else
            {
                emailToProcess = new TorlaNorMailMessage(independentInspectionInfo.PathToModifiedEmail);
            }

            WinmailExpansionSetting winmailExpansionSetting = _CheckIfWinmailExpansionEnabled(artifactTray);
            if (winmailExpansionSetting == WinmailExpansionSetting.EnabledForAll)
            {
                // The return value is not needed, because IncomingStage3Inspection detects success
                // by checking whether the .WME file exists.
                _ExpandWinmailAttachment(artifactTray, emailToProcess);
                return;
            }
            else if (winmailExpansionSetting == WinmailExpansionSetting.EnabledOnlyForWebmail)
            {
                TorlaNorAttachment winmailAttachment = null;
                int indexOfWinmailAttachment = -1;
                // The webmail path inspects the original artifact, not the rewritten copy.
                if (!CheckIfWinmailDatExists(artifactTray.Artifact, out winmailAttachment, out indexOfWinmailAttachment))
                    return;
                // The cache belongs to the job's first recipient, so the job must have at least
                // one recipient address.
                string batchControlMainMailboxName = m_postman.Job.RecipientAddresses[0];
                string winmailCacheFolderPath = TorlaNorUtils.GetWinmailCacheFolderPath(m_postman.QueueManager.ConfigManager, batchControlMainMailboxName);
                if (String.IsNullOrEmpty(winmailCacheFolderPath))
                    return;
                string winmailCacheFolderNameForAMail = TorlaNorUtils.GetWinmailCacheFolderNameForAMail(artifactTray.Artifact, null, null, "0");
                string winmailCacheFolderForAMail = Path.Combine(winmailCacheFolderPath, winmailCacheFolderNameForAMail);
                string pathForWinmailDat = Path.Combine(winmailCacheFolderForAMail, "winmail.dat");
                if (!artifactTray.Artifact.SaveAttachment(winmailAttachment, pathForWinmailDat))
                    return;
                try
                {
                    TorlaNorTNEF.Decode(pathForWinmailDat, winmailCacheFolderForAMail);
                    TorlaNorUtils.GetHTMLFileFromRTFForWebmail(winmailCacheFolderPath, winmailCacheFolderNameForAMail);
                }
                catch (Exception ex)
                {
                    m_postman.LogTicket.Error(String.Format("Error while converting winmail.dat for webmail: {0}", ex.ToString()));
                }
                finally
                {
                    // Only winmail.dat itself is removed; the decoded files and generated HTML
                    // stay in the cache for webmail.
                    if (File.Exists(pathForWinmailDat))
                        TorlaNorUtils.QuietFileDelete(pathForWinmailDat);
                }
            }
        }

        /// <summary>
        /// Incoming trays cast the recipient's byte setting directly to the enum. Outgoing trays
        /// take policy from the sender user, else from the domain of the envelope sender, else from
        /// the server, then check each job recipient. A hosted recipient domain reads the Local
        /// Domains setting, while any other or invalid address reads the Non Local one. The first
        /// EnabledForAll wins; otherwise outgoing mail gets Disabled.
        /// </summary>
        private WinmailExpansionSetting _CheckIfWinmailExpansionEnabled(TorlaNorArtifactTray artifactTray)
        {
            WinmailExpansionSetting _enabled = WinmailExpansionSetting.Disabled;

            if (artifactTray is TorlaNorArtifactTrayIncoming)
            {
                _enabled = (WinmailExpansionSetting)((TorlaNorArtifactTrayIncoming)artifactTray).Recipient.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Enabled").EffectiveValue;
            }
            else if (artifactTray is TorlaNorArtifactTrayOutgoing)
            {
                TorlaNorSettings groupPolicy;
                TorlaNorUser sender = m_postman.QueueManager.ConfigManager.GetUser(artifactTray.Artifact.From.Address);
                if (sender != null)
                {
                    groupPolicy = sender.Settings;
                }
                else
                {
                    MailAddress mailAddress = null;
                    TorlaNorDomainBase sendersMailDomain = null;
                    if (TorlaNorUtils.IsValidEmailAddress(m_postman.Job.SenderAddress, ref mailAddress))
                        sendersMailDomain = m_postman.QueueManager.ConfigManager.GetDomain(mailAddress.Host);
                    if (sendersMailDomain != null)
                    {
                        groupPolicy = sendersMailDomain.Settings;
                    }
                    else
                    {
                        groupPolicy = m_postman.QueueManager.ConfigManager.Settings;
                    }
                }

                foreach (string rcpt in m_postman.Job.RecipientAddresses)
                {
                    MailAddress mailAddress = null;
                    TorlaNorDomainBase recipientsMailDomain = null;
                    if (TorlaNorUtils.IsValidEmailAddress(rcpt, ref mailAddress))
                        recipientsMailDomain = m_postman.QueueManager.ConfigManager.GetDomain(mailAddress.Host);
                    if (recipientsMailDomain != null)
                    {
                        if (((byte)groupPolicy.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Enabled").EffectiveValue) == ((byte)WinmailExpansionSetting.EnabledForAll))
                        {
                            _enabled = WinmailExpansionSetting.EnabledForAll;
                            break;
                        }
                    }
                    else
                    {
                        if (((byte)groupPolicy.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Enabled").EffectiveValue) == ((byte)WinmailExpansionSetting.EnabledForAll))
                        {
                            _enabled = WinmailExpansionSetting.EnabledForAll;
                            break;
                        }
                    }
                }
                
            }
            return _enabled;
        }

        /// <summary>
        /// Adds the corporate signature to outgoing mail from a local sender whose policy has Sign
        /// Enabled, and CorporateSignatureAdded makes this a once-per-tray step. A message whose
        /// HTML already contains the signature marker, or whose plain body already contains the
        /// plain signature, is left alone. Errors are logged to both the ticket and the combined
        /// SMTP log and do not stop delivery.
        /// </summary>
        private void AddCorporateSignature(TorlaNorArtifactTrayOutgoing artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            try
            {
                string richTextCorporateSignature = "";
                string plainTextCorporateSignature = "";
                if (artifactTray.Sender == null)
                {
                    return;
                }
                else
                {
                    if (!_GetCorporateSignatureSetting<bool>("Sign Enabled", artifactTray.Sender).EffectiveValue)
                    {
                        return;
                    }
                }
                if (artifactTray.IndependentInfo.CorporateSignatureAdded)
                    return;
                richTextCorporateSignature = _GetCorporateSignatureSetting<string>("Sign Text", artifactTray.Sender).EffectiveValue;
                plainTextCorporateSignature = _GetCorporateSignatureSetting<string>("Sign Plain", artifactTray.Sender).EffectiveValue;
                // The marker test applies only when an HTML signature is configured, so a blank
                // HTML signature cannot block adding the plain one.
                if (artifactTray.Artifact.BodyHTML != null && !String.IsNullOrEmpty(richTextCorporateSignature.Trim()) && artifactTray.Artifact.BodyHTML.Contains("<!-- MN Corp Sig -->"))
                    return;
                if (artifactTray.Artifact.BodyPlain != null && !String.IsNullOrEmpty(plainTextCorporateSignature.Trim()) && artifactTray.Artifact.BodyPlain.Contains(_GetCorporateSignatureSetting<string>("Sign Plain", artifactTray.Sender).EffectiveValue))
                    return;
                _RemoveSurroundingHTMLTags(ref richTextCorporateSignature);
                if (!String.IsNullOrEmpty(richTextCorporateSignature) || !String.IsNullOrEmpty(plainTextCorporateSignature))
                {
                    _InsertCorporateSignature(artifactTray, richTextCorporateSignature, plainTextCorporateSignature);
                }
                // The flag is set even when both signatures are empty.
                artifactTray.IndependentInfo.CorporateSignatureAdded = true;
            }
            catch (Exception ex)
            {
                m_postman.LogTicket.Error(String.Format("Failed to insert corporate signature. Error:{0}", ex.ToString()));
                m_postman.QueueManager.LogManager.Error(TorlaNorLogType.SMTP, "Combined", null, String.Format("Failed to insert corporate signature. Error:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// A user who belongs to a group policy takes signature settings from it; otherwise the
        /// user's domain supplies them.
        /// </summary>
        private TorlaNorSettingField<T> _GetCorporateSignatureSetting<T>(String fieldName, TorlaNorUser torlaNorUser)
        {
            if (torlaNorUser.GroupPolicy != null)
            {
                return ((TorlaNorSettings)torlaNorUser.GroupPolicy.Settings).GetSettingField<T>(fieldName);
            }
            return ((TorlaNorSettings)torlaNorUser.Domain.Settings).GetSettingField<T>(fieldName);
        }

        /// <summary>
        /// Hands the editing to ModEml.exe, run through mono with the working MIME file, a new
        /// output path and the signatures as arguments. The HTML signature is used only when the
        /// message has an HTML body; the plain one whenever it is non-empty. On success
        /// PathToModifiedEmail moves to the new file and the old copy is deleted. A non-zero exit
        /// saves the artifact to smtpqueue/bad and leaves PathToModifiedEmail as it was.
        /// </summary>
        private void _InsertCorporateSignature(TorlaNorArtifactTrayOutgoing artifactTray, String richTextCorporateSignature, String plainTextCorporateSignature)
        {
            bool insertedRichTextCorporateSignature = false;
            bool insertedPlainTextCorporateSignature = false;
            string pathToModifiedEmail;
            string pathToWorkingEmail;
            if (!String.IsNullOrEmpty(artifactTray.Artifact.BodyHTML) && !String.IsNullOrEmpty(richTextCorporateSignature))
            {
                insertedRichTextCorporateSignature = true;
            }
            if (!String.IsNullOrEmpty(plainTextCorporateSignature))
            {
                insertedPlainTextCorporateSignature = true;
            }

            if (insertedPlainTextCorporateSignature)
            {
                // Two newlines separate the plain signature from the existing text.
                plainTextCorporateSignature = System.Environment.NewLine + System.Environment.NewLine + plainTextCorporateSignature;
            }
            if (insertedRichTextCorporateSignature)
            {
                // The HTML signature is prefixed with the marker that AddCorporateSignature
                // searches for, followed by two line breaks and a rule. A body that already ends
                // with exactly this text is skipped.
                richTextCorporateSignature = String.Format("{0}{1}{2}", "<!-- MN Corp Sig -->", "<br><br><hr>", richTextCorporateSignature);
                if (artifactTray.Artifact.BodyHTML.EndsWith(richTextCorporateSignature, StringComparison.InvariantCultureIgnoreCase))
                    return;
            }
            if (insertedRichTextCorporateSignature || insertedPlainTextCorporateSignature)
            {
                // The working input is the latest rewritten copy, or the queued MIME file when
                // nothing has been rewritten yet.
                if (String.IsNullOrEmpty(artifactTray.IndependentInfo.PathToModifiedEmail))
                {
                    pathToWorkingEmail = m_postman.Job.PathToMIMEFile;
                    pathToModifiedEmail = GeneratePathOfModifiedEmail();
                }
                else
                {
                    pathToWorkingEmail = artifactTray.IndependentInfo.PathToModifiedEmail;
                    pathToModifiedEmail = GeneratePathOfModifiedEmail();
                }

                String path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModEml.exe");
                // Signatures are encoded as UTF-16 and then Base64, so quotes, spaces and line
                // breaks inside them cannot break the quoted command-line arguments.
                String richTextCorporateSignatureB64Encoded = Convert.ToBase64String(Encoding.Unicode.GetBytes(richTextCorporateSignature), Base64FormattingOptions.None);
                String plainTextCorporateSignatureB64Encoded = Convert.ToBase64String(Encoding.Unicode.GetBytes(plainTextCorporateSignature), Base64FormattingOptions.None);

                Process process = new Process();
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.FileName = "mono";
                // The argument order is tool path, input file, output file, then the optional -a
                // (HTML) and -b (plain) values.
                process.StartInfo.Arguments = String.Format("\"{2}\" \"{0}\" \"{1}\"", pathToWorkingEmail, pathToModifiedEmail, path);
                if (insertedRichTextCorporateSignature)
                {
                    process.StartInfo.Arguments += String.Format(" -a \"{0}\"", richTextCorporateSignatureB64Encoded);
                }
                if (insertedPlainTextCorporateSignature)
                {
                    process.StartInfo.Arguments += String.Format(" -b \"{0}\"", plainTextCorporateSignatureB64Encoded);
                }

                process.Start();
                // Standard output is read to the end before WaitForExit, because waiting first
                // could block if the child fills the redirected pipe.
                string errorLog = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    string errMsg = String.Format("Failed to insert corporate signature {1}.{2}Signature(HTML):{3}{4} Signature(plain-text):{5}{6} Error:{0}", errorLog, m_postman.Job.PathToQueueJobFile, System.Environment.NewLine, richTextCorporateSignature, System.Environment.NewLine, plainTextCorporateSignature, System.Environment.NewLine);
                    m_postman.LogTicket.Error(errMsg);
                    m_postman.QueueManager.LogManager.Error(TorlaNorLogType.SMTP, "Combined", null, errMsg);
                    string badDirectory = Path.Combine("smtpqueue", "bad");
                    badDirectory = Path.GetFullPath(badDirectory);
                    artifactTray.Artifact.SaveToMIMEFile(Path.Combine(badDirectory, Path.GetFileName(m_postman.Job.PathToMIMEFile)));
                    return;
                }

                if (!String.IsNullOrEmpty(artifactTray.IndependentInfo.PathToModifiedEmail) && File.Exists(artifactTray.IndependentInfo.PathToModifiedEmail))
                {
                    TorlaNorUtils.QuietFileDelete(artifactTray.IndependentInfo.PathToModifiedEmail);
                }

                artifactTray.IndependentInfo.PathToModifiedEmail = pathToModifiedEmail;
            }
        }

        /// <summary>
        /// In-process variant of the signature insertion. It appends the plain signature to
        /// BodyPlain and puts the HTML signature just before the first &lt;/body&gt;
        /// (case-insensitive), or at the end when there is none. It then saves the artifact to
        /// PathToModifiedEmail, assigning a new path if none exists. An HTML insertion error saves
        /// the message to smtpqueue/bad and sets the queue manager's static
        /// m_accessViolationEncountered flag.
        /// </summary>
        private void _InsertCorporateSignatureOriginal(TorlaNorArtifactTrayOutgoing artifactTray, String richTextCorporateSignature, String plainTextCorporateSignature)
        {
            bool insertedRichTextCorporateSignature = false;
            bool insertedPlainTextCorporateSignature = false;
            if (!String.IsNullOrEmpty(artifactTray.Artifact.BodyHTML) && !String.IsNullOrEmpty(richTextCorporateSignature))
            {
                insertedRichTextCorporateSignature = true;
            }
            if (!String.IsNullOrEmpty(plainTextCorporateSignature))
            {
                insertedPlainTextCorporateSignature = true;
            }

            if (insertedPlainTextCorporateSignature)
            {
                artifactTray.Artifact.BodyPlain += System.Environment.NewLine + System.Environment.NewLine + plainTextCorporateSignature;
            }
            if (insertedRichTextCorporateSignature)
            {
                string insertAfterTag = "</body>";
                int bodyEndTagPosition = 0;
                richTextCorporateSignature = String.Format("{0}{1}{2}", "<!-- MN Corp Sig -->", "<br><br><hr>", richTextCorporateSignature);
                if (artifactTray.Artifact.BodyHTML.EndsWith(richTextCorporateSignature, StringComparison.InvariantCultureIgnoreCase))
                    return;
                try
                {
                    bodyEndTagPosition = artifactTray.Artifact.BodyHTML.IndexOf(insertAfterTag, StringComparison.InvariantCultureIgnoreCase);
                    if (bodyEndTagPosition == -1)
                    {
                        artifactTray.Artifact.BodyHTML += richTextCorporateSignature;
                    }
                    else
                    {
                        artifactTray.Artifact.BodyHTML = artifactTray.Artifact.BodyHTML.Insert(bodyEndTagPosition, richTextCorporateSignature);
                    }
                }
                catch (Exception ex)
                {
                    String errMsg = String.Format("Failed to insert HTML corporate signature {1}.{2}Signature:{3}{4} Error:{0}", ex.ToString(), m_postman.Job.PathToQueueJobFile, System.Environment.NewLine, richTextCorporateSignature, System.Environment.NewLine);
                    m_postman.LogTicket.Error(errMsg);
                    m_postman.QueueManager.LogManager.Error(TorlaNorLogType.SMTP, "Combined", null, errMsg);
                    string badDirectory = Path.Combine("smtpqueue", "bad");
                    badDirectory = Path.GetFullPath(badDirectory);
                    artifactTray.Artifact.SaveToMIMEFile(Path.Combine(badDirectory, Path.GetFileName(m_postman.Job.PathToMIMEFile)));
                    TorlaNorQueueManager.m_accessViolationEncountered = true;
                }
            }
            if (insertedRichTextCorporateSignature || insertedPlainTextCorporateSignature)
            {
                string pathToModifiedEmail = artifactTray.IndependentInfo.PathToModifiedEmail;
                if (String.IsNullOrEmpty(pathToModifiedEmail))
                {
                    pathToModifiedEmail = GeneratePathOfModifiedEmail();
                    artifactTray.IndependentInfo.PathToModifiedEmail = pathToModifiedEmail;
                }
                if (File.Exists(pathToModifiedEmail))
                {
                    File.Delete(pathToModifiedEmail);
                }
                artifactTray.Artifact.SaveToMIMEFile(pathToModifiedEmail);
            }
        }

        /// <summary>
        /// Splits a string into lines of at most 8000 characters. Each cut goes before the last
        /// space in the window, else before the last "&lt;/", else just after the last "/&gt;",
        /// else hard at 8000 characters. Example: a 20000-character string whose last space in the
        /// first window is at index 7990 yields a 7990-character first line, and the next window
        /// starts at that space. Null or empty input is returned unchanged.
        /// </summary>
        private static String BreakHTML(string s)
        {
            if (String.IsNullOrEmpty(s))
                return s;

            int lineLength = 8000;
            int originalStringLength = s.Length;
            char breakOnChar = ' ';
            String startTagStarter = "</";
            String emptyTagMarker = "/>";
            bool exhausted = false;
            int mainStringReadPosition = 0;
            StringBuilder sb = new StringBuilder();
            while (!exhausted)
            {
                bool breakBeforeEmptyTag = false;
                int remainingLength = originalStringLength - mainStringReadPosition;
                // The final window takes whatever remains and is appended without a trailing
                // newline.
                if (remainingLength <= lineLength)
                {
                    lineLength = remainingLength;
                    exhausted = true;
                }
                String breakableString = s.Substring(mainStringReadPosition, lineLength);
                if (!exhausted)
                {
                    int breakPositionChar = breakableString.LastIndexOf(breakOnChar);
                    if (breakPositionChar < 0)
                    {
                        breakPositionChar = breakableString.LastIndexOf(startTagStarter);
                    }
                    if (breakPositionChar < 0)
                    {
                        breakPositionChar = breakableString.LastIndexOf(emptyTagMarker);
                        if (breakPositionChar >= 0)
                        {
                            breakBeforeEmptyTag = true;
                        }
                    }

                    if (breakPositionChar < 0)
                    {
                        sb.Append(breakableString);
                        sb.Append(Environment.NewLine);
                        mainStringReadPosition += lineLength;
                    }
                    else if (breakBeforeEmptyTag)
                    {
                        String str = breakableString.Substring(0, breakPositionChar + 2);
                        sb.Append(str);
                        sb.Append(Environment.NewLine);
                        mainStringReadPosition += breakPositionChar + 2;
                    }
                    else
                    {
                        String str = breakableString.Substring(0, breakPositionChar);
                        sb.Append(str);
                        sb.Append(Environment.NewLine);
                        mainStringReadPosition += breakPositionChar;
                    }
                }
                else
                {
                    sb.Append(breakableString);
                    break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the latest rewritten copy if there is one, otherwise the queued MIME file;
        /// _InsertCorporateSignature makes the same choice.
        /// </summary>
        private String GetPathToEmail(TorlaNorArtifactTrayOutgoing artifactTray)
        {
            String pathToWorkingEmail;
            if (String.IsNullOrEmpty(artifactTray.IndependentInfo.PathToModifiedEmail))
            {
                pathToWorkingEmail = m_postman.Job.PathToMIMEFile;
            }
            else
            {
                pathToWorkingEmail = artifactTray.IndependentInfo.PathToModifiedEmail;
            }
            return pathToWorkingEmail;
        }

        /// <summary>
        /// Keeps only the text between the first &lt;body&gt; and the next &lt;/body&gt;, matched
        /// case-insensitively, where a missing tag stands for the start or end of the string.
        /// Example: in "&lt;html&gt;&lt;body&gt;Hi&lt;/body&gt;&lt;/html&gt;", &lt;body&gt; ends at
        /// 12 and &lt;/body&gt; starts at 14, so Substring(12, 2) leaves "Hi". Text with neither
        /// tag is unchanged. On an exception the string is left as it was and the error is logged.
        /// </summary>
        private void _RemoveSurroundingHTMLTags(ref String corporateSignature)
        {
            int bodyStartTagPosition = 0;
            int bodyEndTagPosition = 0;
            String bodyStartTag = "<body>";
            String bodyEndTag = "</body>";
            if (String.IsNullOrEmpty(corporateSignature))
                return;
            try
            {
                bodyStartTagPosition = corporateSignature.IndexOf(bodyStartTag, StringComparison.InvariantCultureIgnoreCase);
                if (bodyStartTagPosition == -1)
                {
                    bodyStartTagPosition = 0;
                }
                else
                {
                    bodyStartTagPosition += bodyStartTag.Length;
                }
                bodyEndTagPosition = corporateSignature.IndexOf(bodyEndTag, bodyStartTagPosition, StringComparison.InvariantCultureIgnoreCase);
                if (bodyEndTagPosition == -1)
                {
                    bodyEndTagPosition = corporateSignature.Length - 1;
                }
                else
                {
                    bodyEndTagPosition = bodyEndTagPosition - 1;
                }
                corporateSignature = corporateSignature.Substring(bodyStartTagPosition, bodyEndTagPosition - bodyStartTagPosition + 1);
            }
            catch (Exception ex)
            {
                m_postman.LogTicket.Error(String.Format("Failed to insert corporate signature. Error:{0}", ex.ToString()));
                m_postman.QueueManager.LogManager.Error(TorlaNorLogType.SMTP, "Combined", null, String.Format("Failed to insert corporate signature. Error:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Incoming tracking reads the recipient mailbox's own settings, with no gateway fallback
        /// to domain settings, and files copies in the tracking accounts listed there.
        /// </summary>
        private void DoIncomingMessageTracking(TorlaNorArtifactTrayIncoming artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            MessageTrackingSettings msgTrackingSettingsIncoming = new MessageTrackingSettings();
            
            GetMessageTrackingSettings(new TorlaNorMailAddress(String.Format("{0}@{1}", artifactTray.Recipient.AccountName, artifactTray.Recipient.Domain.DomainName)), ref msgTrackingSettingsIncoming, false);
            
            MailAddress validatedRecipientAddress = new MailAddress(String.Format("{0}@{1}", artifactTray.Recipient.AccountName, artifactTray.Recipient.Domain.DomainName));
            if (!CheckIfMailShouldBeTrackedForIncoming(artifactTray, msgTrackingSettingsIncoming, validatedRecipientAddress, false))
                return;
            
            DeliverIncomingMailToMessageTrackingAccount(artifactTray, validatedRecipientAddress, msgTrackingSettingsIncoming);
        }

        /// <summary>
        /// Files a copy for each local tracking address using the same three styles as
        /// DeliverMailToMessageTrackingAccount, naming the separate folder after the recipient
        /// account. Unlike that method, it does no logging, no forwarding and no gateway-spambox
        /// exclusion.
        /// </summary>
        private void DeliverIncomingMailToTrackingAccount(TorlaNorArtifactTrayIncoming artifactTray, MessageTrackingSettings msgTrackingSettings)
        {
            List<string> localEmailAddresses, nonLocalEmailAddresses, invalidEmailAddresses;
            TorlaNorUtils.ParseCommaSeparatedEmailAddressesString(msgTrackingSettings.trackingAddresses, m_postman.QueueManager.ConfigManager, out localEmailAddresses, out nonLocalEmailAddresses, out invalidEmailAddresses);
            this._ExpandAliasesForMessageTracking(localEmailAddresses, nonLocalEmailAddresses, invalidEmailAddresses);
            foreach (string messageTrackAddress in localEmailAddresses)
            {
                TorlaNorUser trackingAccount = m_postman.QueueManager.ConfigManager.GetUser(messageTrackAddress);
                ITorlaNorFolderItem folderItem;
                if (!String.IsNullOrEmpty(artifactTray.IndependentInfo.PathToModifiedEmail))
                {
                    folderItem = new TorlaNorMailMessageLight(artifactTray.IndependentInfo.PathToModifiedEmail);
                }
                else
                {
                    folderItem = new TorlaNorMailMessageLight(m_postman.Job.PathToMIMEFile);
                }
                if (trackingAccount != null)
                {
                    if (msgTrackingSettings.trackingStyle == ((byte)MessageTrackingStlye.IntoInbox))
                    {
                        ITorlaNorFolder inboxFolder = trackingAccount.GetFolder<TorlaNorMailBase>("Inbox");
                        if (inboxFolder != null)
                        {
                            inboxFolder.AddItem(folderItem);
                        }
                    }
                    else if (msgTrackingSettings.trackingStyle == ((byte)MessageTrackingStlye.SeparateFolders))
                    {
                        string mainFolder = "Message Tracking";
                        string rootFolder, subFolder;
                        rootFolder = String.Format("{0}/{1}@{2}", mainFolder, artifactTray.Recipient.AccountName, artifactTray.Recipient.Domain.DomainName);
                        subFolder = String.Format("{0}/Incoming", rootFolder);
                        ITorlaNorFolder trackingFolder = null;
                        trackingFolder = trackingAccount.GetFolder<TorlaNorMailBase>(subFolder);
                        if (trackingFolder == null)
                        {
                            if (trackingAccount.GetFolder<TorlaNorMailBase>(mainFolder) == null)
                                trackingAccount.AddFolder<TorlaNorMailBase>(mainFolder);
                            if (trackingAccount.GetFolder<TorlaNorMailBase>(rootFolder) == null)
                                trackingAccount.AddFolder<TorlaNorMailBase>(rootFolder);
                            if (trackingAccount.GetFolder<TorlaNorMailBase>(subFolder) == null)
                                trackingFolder = trackingAccount.AddFolder<TorlaNorMailBase>(subFolder);
                        }
                        if (trackingFolder != null)
                        {
                            trackingFolder.AddItem(folderItem);
                        }
                    }
                    else if (msgTrackingSettings.trackingStyle == ((byte)MessageTrackingStlye.CustomFolder))
                    {
                        ITorlaNorFolder trackingFolder = trackingAccount.GetFolder<TorlaNorMailBase>(msgTrackingSettings.trackingFolder);
                        if (trackingFolder != null)
                        {
                            trackingFolder.AddItem(folderItem);
                        }
                    }
                }
            }
        }

        private void DoOutgoingMessageTracking(TorlaNorArtifactTrayIncoming artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            DoOutgoingMessageTracking(artifactTray, independentInspectionInfo, artifactTray.Recipient);
        }

        /// <summary>
        /// An outgoing tray reaches the shared method only for a non-local job; a local job throws
        /// InvalidOperationException. No recipient user is passed on.
        /// </summary>
        private void DoOutgoingMessageTracking(TorlaNorArtifactTrayOutgoing artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            if (m_postman.Job.IsLocal)
                throw new InvalidOperationException("This is a mail address to a local recipient, its a logic error if you are trying to track it as an outgoing mail to a non-local recipient");
            DoOutgoingMessageTracking(artifactTray, independentInspectionInfo, null);
        }
        
        /// <summary>
        /// In LOBTidal, Relay and BridgeHead server modes, both directions are handled by the
        /// gateway path, which can fall back to domain-level settings. Otherwise only a sender with
        /// a local account can enable tracking, through that account's own settings.
        /// </summary>
        private void DoOutgoingMessageTracking(TorlaNorArtifactTray artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo, TorlaNorUser recipient)
        {
            byte smtpServerMode = m_postman.QueueManager.ConfigManager.Settings.GetSettingField<byte>("SMTP Server Mode").EffectiveValue;
            if (smtpServerMode == ((byte)SmtpServerMode.LOBTidal) || smtpServerMode == ((byte)SmtpServerMode.Relay) || smtpServerMode == ((byte)SmtpServerMode.BridgeHead))
            {
                DoMessageTrackingForGateway(artifactTray, independentInspectionInfo, recipient);
                return;
            }
            MessageTrackingSettings msgTrackingSettingsOutgoing = new MessageTrackingSettings();
            
            GetMessageTrackingSettings(artifactTray.Artifact.From, ref msgTrackingSettingsOutgoing, false);

            if (!CheckIfMailShouldBeTrackedForOutgoing(artifactTray, recipient, msgTrackingSettingsOutgoing, false))
                return;

            DeliverOutgoingMailToMessageTrackingAccount(artifactTray, msgTrackingSettingsOutgoing);
        }

        /// <summary>
        /// Tracks the sending side first and then each job recipient on the receiving side, so one
        /// message can produce several tracking copies.
        /// </summary>
        private void DoMessageTrackingForGateway(TorlaNorArtifactTray artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo, TorlaNorUser recipient)
        {
            _DoOutgoingMessageTrackingForGateway(artifactTray, independentInspectionInfo, recipient);
            _DoIncomingMessageTrackingForGateway(artifactTray, independentInspectionInfo);
        }

        private void _DoOutgoingMessageTrackingForGateway(TorlaNorArtifactTray artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo, TorlaNorUser recipient)
        {
            MessageTrackingSettings msgTrackingSettingsOutgoingGateway = new MessageTrackingSettings();

            GetMessageTrackingSettings(artifactTray.Artifact.From, ref msgTrackingSettingsOutgoingGateway, true);

            if (!CheckIfMailShouldBeTrackedForOutgoing(artifactTray, recipient, msgTrackingSettingsOutgoingGateway, true))
                return;

            DeliverOutgoingMailToMessageTrackingAccount(artifactTray, msgTrackingSettingsOutgoingGateway);
        }

        /// <summary>
        /// Fills the snapshot from the user who owns the address. In gateway mode, when there is no
        /// such user, it falls back to the hosted domain matching the address host. With neither,
        /// tracking is marked disabled and the other fields keep their defaults. A user's settings
        /// are read instead of the domain's whenever the user exists.
        /// </summary>
        private void GetMessageTrackingSettings(TorlaNorMailAddress userEmail, ref MessageTrackingSettings msgTrackingSettings, bool gatewayMode)
        {
            TorlaNorUser mailboxOwner = m_postman.QueueManager.ConfigManager.GetUser(userEmail.Address);
            TorlaNorDomainBase mailboxDomain = null;
            if (mailboxOwner == null)
            {
                if (gatewayMode)
                {
                    mailboxDomain = m_postman.QueueManager.ConfigManager.GetDomain(userEmail.Host);
                    if (mailboxDomain == null)
                    {
                        msgTrackingSettings.messageTrackingEnabled = false;
                        return;
                    }
                }
                else
                {
                    msgTrackingSettings.messageTrackingEnabled = false;
                    return;
                }
            }
            if (mailboxOwner == null && mailboxDomain == null)
            {
                return;
            }
            msgTrackingSettings.messageTrackingEnabled = (mailboxOwner != null) ? mailboxOwner.Settings.GetSettingField<bool>("Msg Tracking Enabled").EffectiveValue : mailboxDomain.Settings.GetSettingField<bool>("Msg Tracking Enabled").EffectiveValue;
            msgTrackingSettings.trackingAddresses = (mailboxOwner != null) ? mailboxOwner.Settings.GetSettingField<string>("Msg Tracking Track To").EffectiveValue : mailboxDomain.Settings.GetSettingField<string>("Msg Tracking Track To").EffectiveValue;
            msgTrackingSettings.trackOutgoingInternal = (mailboxOwner != null) ? mailboxOwner.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming Internal").EffectiveValue : mailboxDomain.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming Internal").EffectiveValue;
            msgTrackingSettings.trackOutgoingExternal = (mailboxOwner != null) ? mailboxOwner.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming External").EffectiveValue : mailboxDomain.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming External").EffectiveValue;
            msgTrackingSettings.trackIncomingInternal = (mailboxOwner != null) ? mailboxOwner.Settings.GetSettingField<bool>("Msg Tracking Track Incoming Internal").EffectiveValue : mailboxDomain.Settings.GetSettingField<bool>("Msg Tracking Track Incoming Internal").EffectiveValue;
            msgTrackingSettings.trackIncomingExternal = (mailboxOwner != null) ? mailboxOwner.Settings.GetSettingField<bool>("Msg Tracking Track Incoming External").EffectiveValue : mailboxDomain.Settings.GetSettingField<bool>("Msg Tracking Track Incoming External").EffectiveValue;
            msgTrackingSettings.trackingStyle = (mailboxOwner != null) ? mailboxOwner.Settings.GetSettingField<byte>("Msg Tracking Style").EffectiveValue : mailboxDomain.Settings.GetSettingField<byte>("Msg Tracking Style").EffectiveValue;
            msgTrackingSettings.trackingFolder = (mailboxOwner != null) ? mailboxOwner.Settings.GetSettingField<string>("Msg Tracking Custom Folder").EffectiveValue : mailboxDomain.Settings.GetSettingField<string>("Msg Tracking Custom Folder").EffectiveValue;
        }

        private void _DoIncomingMessageTrackingForGateway(TorlaNorArtifactTray artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            foreach (string rcpt in m_postman.Job.RecipientAddresses)
            {
                MailAddress recipientAddress = null;
                if (TorlaNorUtils.IsValidEmailAddress(rcpt, ref recipientAddress))
                {
                    MessageTrackingSettings msgTrackingSettingsIncomingGateway = new MessageTrackingSettings();
                    GetMessageTrackingSettings(new TorlaNorMailAddress(rcpt), ref msgTrackingSettingsIncomingGateway, true);
                    // A recipient that should not be tracked is skipped; the recipients listed
                    // after it are still checked.
                    if (!CheckIfMailShouldBeTrackedForIncoming(artifactTray, msgTrackingSettingsIncomingGateway, recipientAddress, true))
                        continue;

                    DeliverIncomingMailToMessageTrackingAccount(artifactTray, recipientAddress, msgTrackingSettingsIncomingGateway);
                }
            }
        }

        /// <summary>
        /// Incoming copies are filed under the validated recipient address.
        /// </summary>
        private void DeliverIncomingMailToMessageTrackingAccount(TorlaNorArtifactTray artifactTray, MailAddress validatedRecipientAddress, MessageTrackingSettings msgTrackingSettings)
        {
            DeliverMailToMessageTrackingAccount(artifactTray, msgTrackingSettings, true, validatedRecipientAddress.Address);
        }

        /// <summary>
        /// Outgoing copies carry no recipient address, so separate folders are named after the From
        /// address.
        /// </summary>
        private void DeliverOutgoingMailToMessageTrackingAccount(TorlaNorArtifactTray artifactTray, MessageTrackingSettings msgTrackingSettings)
        {
            DeliverMailToMessageTrackingAccount(artifactTray, msgTrackingSettings, false, String.Empty);
        }

        /// <summary>
        /// Files a copy of the message for each local tracking address after alias expansion;
        /// non-local and invalid entries are ignored. Mail to or from a gateway-spambox address is
        /// not tracked, and neither is incoming mail with no recipient address. After each attempt,
        /// DoForwarding runs the tracking account's forwarding.
        /// </summary>
        private void DeliverMailToMessageTrackingAccount(TorlaNorArtifactTray artifactTray, MessageTrackingSettings msgTrackingSettings, bool incomingMail, String recipientAddress)
        {
            if (incomingMail && recipientAddress.StartsWith("gateway-spambox" + "@", StringComparison.InvariantCultureIgnoreCase))
                return;

            if (!incomingMail && artifactTray.Artifact.From.Address.StartsWith("gateway-spambox" + "@", StringComparison.InvariantCultureIgnoreCase))
                return;

            if (incomingMail && String.IsNullOrEmpty(recipientAddress))
                return;

            List<string> localEmailAddresses, nonLocalEmailAddresses, invalidEmailAddresses;
            TorlaNorUtils.ParseCommaSeparatedEmailAddressesString(msgTrackingSettings.trackingAddresses, m_postman.QueueManager.ConfigManager, out localEmailAddresses, out nonLocalEmailAddresses, out invalidEmailAddresses);
            _ExpandAliasesForMessageTracking(localEmailAddresses, nonLocalEmailAddresses, invalidEmailAddresses);
            foreach (string messageTrackAddress in localEmailAddresses)
            {
                TorlaNorUser trackingAccount = m_postman.QueueManager.ConfigManager.GetUser(messageTrackAddress);
                ITorlaNorFolderItem folderItem;
                // A fresh light message is opened per tracking account, from the rewritten copy
                // (which includes stamped headers) or from the queued MIME file, so each stored
                // copy gets its own UID.
                if (!String.IsNullOrEmpty(artifactTray.IndependentInfo.PathToModifiedEmail))
                {
                    folderItem = new TorlaNorMailMessageLight(artifactTray.IndependentInfo.PathToModifiedEmail);
                }
                else
                {
                    folderItem = new TorlaNorMailMessageLight(m_postman.Job.PathToMIMEFile);
                }
                if (trackingAccount != null)
                {
                    if (msgTrackingSettings.trackingStyle == ((byte)MessageTrackingStlye.IntoInbox))
                    {
                        ITorlaNorFolder inboxFolder = trackingAccount.GetFolder<TorlaNorMailBase>("Inbox");
                        if (inboxFolder != null)
                        {
                            string uid = inboxFolder.AddItem(folderItem);
                            if (String.IsNullOrEmpty(uid))
                            {
                                m_postman.LogTicket.Error(String.Format("Failed send a copy to message tracking account. Could not add mail to {0}@{1}'s inbox", trackingAccount.AccountName, trackingAccount.Domain.DomainName));
                            }
                            else
                            {
                                folderItem.UID = uid;
                                m_postman.LogTicket.Info(String.Format("Sent a copy to message tracking account ({0}@{1}). Folder: Inbox", trackingAccount.AccountName, trackingAccount.Domain.DomainName));
                            }
                        }
                        else
                        {
                            m_postman.LogTicket.Error(String.Format("Failed send a copy to message tracking account. Could not acquire {0}@{1}'s inbox", trackingAccount.AccountName, trackingAccount.Domain.DomainName));
                        }
                    }
                    else if (msgTrackingSettings.trackingStyle == ((byte)MessageTrackingStlye.SeparateFolders))
                    {
                        // Separate folders are laid out as Message Tracking/<address>/Incoming or
                        // /Outgoing, with each missing level created from the top down. When the
                        // subfolder already exists, nothing is created.
                        string mainFolder = "Message Tracking";
                        string rootFolder, subFolder;
                        if (incomingMail)
                        {
                            rootFolder = String.Format("{0}/{1}", mainFolder, recipientAddress);
                            subFolder = String.Format("{0}/Incoming", rootFolder);
                        }
                        else
                        {
                            rootFolder = String.Format("{0}/{1}", mainFolder, artifactTray.Artifact.From.Address);
                            subFolder = String.Format("{0}/Outgoing", rootFolder);
                        }
                        ITorlaNorFolder trackingFolder = null;
                        trackingFolder = trackingAccount.GetFolder<TorlaNorMailBase>(subFolder);
                        if (trackingFolder == null)
                        {
                            if (trackingAccount.GetFolder<TorlaNorMailBase>(mainFolder) == null)
                                trackingAccount.AddFolder<TorlaNorMailBase>(mainFolder);
                            if (trackingAccount.GetFolder<TorlaNorMailBase>(rootFolder) == null)
                                trackingAccount.AddFolder<TorlaNorMailBase>(rootFolder);
                            if (trackingAccount.GetFolder<TorlaNorMailBase>(subFolder) == null)
                                trackingFolder = trackingAccount.AddFolder<TorlaNorMailBase>(subFolder);
                        }
                        if (trackingFolder != null)
                        {
                            string uid = trackingFolder.AddItem(folderItem);
                            if (String.IsNullOrEmpty(uid))
                            {
                                m_postman.LogTicket.Error(String.Format("Failed send a copy to message tracking account. Could not add mail to {0}@{1}'s {2} folder", trackingAccount.AccountName, trackingAccount.Domain.DomainName, subFolder));
                            }
                            else
                            {
                                folderItem.UID = uid;
                                m_postman.LogTicket.Info(String.Format("Sent a copy to message tracking account ({0}@{1}). Folder: {2}", trackingAccount.AccountName, trackingAccount.Domain.DomainName, subFolder));
                            }
                        }
                        else
                        {
                            m_postman.LogTicket.Error(String.Format("Failed send a copy to message tracking account. Could not acquire {0}@{1}'s {2} folder", trackingAccount.AccountName, trackingAccount.Domain.DomainName, subFolder));
                        }
                    }
                    else if (msgTrackingSettings.trackingStyle == ((byte)MessageTrackingStlye.CustomFolder))
                    {
                        // A custom folder must already exist: it is looked up but never created
                        // here.
                        if (String.IsNullOrEmpty(msgTrackingSettings.trackingFolder))
                        {
                            m_postman.LogTicket.Error(String.Format("Failed send a copy to message tracking account. No tracking folder specified"));
                        }
                        ITorlaNorFolder trackingFolder = trackingAccount.GetFolder<TorlaNorMailBase>(msgTrackingSettings.trackingFolder);
                        if (trackingFolder != null)
                        {
                            string uid = trackingFolder.AddItem(folderItem);
                            if (String.IsNullOrEmpty(uid))
                            {
                                m_postman.LogTicket.Error(String.Format("Failed send a copy to message tracking account. Could not add mail to {0}@{1}'s {2} folder", trackingAccount.AccountName, trackingAccount.Domain.DomainName, msgTrackingSettings.trackingFolder));
                            }
                            else
                            {
                                folderItem.UID = uid;
                                m_postman.LogTicket.Info(String.Format("Sent a copy to message tracking account ({0}@{1}). Folder: {2}", trackingAccount.AccountName, trackingAccount.Domain.DomainName, msgTrackingSettings.trackingFolder));
                            }
                        }
                        else
                        {
                            m_postman.LogTicket.Error(String.Format("Failed send a copy to message tracking account. Failed to acquire {0}@{1}'s {2} folder", trackingAccount.AccountName, trackingAccount.Domain.DomainName, msgTrackingSettings.trackingFolder));
                        }
                    }
                    else
                    {
                        m_postman.LogTicket.Error(String.Format("Failed send a copy to message tracking account. Unknown tracking style."));
                    }

                    // Forwarding runs whether or not storing the copy succeeded.
                    m_postman.DoForwarding(trackingAccount, (TorlaNorMailBase)folderItem);
                }
            }
        }

        /// <summary>
        /// Incoming tracking applies to local jobs and, in gateway mode, to non-local ones;
        /// anything else is refused. Local jobs in LOBTidal or BridgeHead mode are refused here
        /// because those modes go through DoMessageTrackingForGateway, and in Relay mode only
        /// recipients with an account qualify. Mail is internal when the recipient host equals the
        /// sender host, ignoring case, and then needs trackIncomingInternal; otherwise it needs
        /// trackIncomingExternal.
        /// </summary>
        private bool CheckIfMailShouldBeTrackedForIncoming(TorlaNorArtifactTray artifactTray, MessageTrackingSettings msgTrackingSettings, MailAddress validatedRecipientAddress, bool gatewayMode)
        {
            if (!msgTrackingSettings.messageTrackingEnabled)
                return false;

            byte smtpServerMode = m_postman.QueueManager.ConfigManager.Settings.GetSettingField<byte>("SMTP Server Mode").EffectiveValue;

            if (m_postman.Job.IsLocal || (!m_postman.Job.IsLocal && gatewayMode == true))
            {

                if (m_postman.Job.IsLocal) //For local deliveries 'MAIL FROM' check and 'Return-Path' are more or less same
                {
                    if (smtpServerMode == ((byte)SmtpServerMode.LOBTidal) || smtpServerMode == ((byte)SmtpServerMode.BridgeHead))
                    {
                        return false;
                    }
                }
                if (m_postman.Job.IsLocal && smtpServerMode == ((byte)SmtpServerMode.Relay))
                {
                    if (m_postman.QueueManager.ConfigManager.GetUser(validatedRecipientAddress.Address) == null)
                        return false;
                }

                bool _isLocal = false;

                if (String.Compare(validatedRecipientAddress.Host, artifactTray.Artifact.From.Host, true) == 0)
                {
                    _isLocal = true;
                }
                else
                {
                    _isLocal = false;
                }

                if (_isLocal && !msgTrackingSettings.trackIncomingInternal)
                    return false;
                if (!_isLocal && !msgTrackingSettings.trackIncomingExternal)
                    return false;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// For local jobs the recipient must be non-null, because its domain decides internal
        /// versus external sending. For non-local jobs the destination comes from the tray's Tag,
        /// which must be set. In gateway mode, a destination hosted locally must also pass the
        /// incoming internal or external flag, and every non-local send further needs
        /// trackOutgoingExternal.
        /// </summary>
        private bool CheckIfMailShouldBeTrackedForOutgoing(TorlaNorArtifactTray artifactTray, TorlaNorUser recipient, MessageTrackingSettings msgTrackingSettings, bool gatewayMode)
        {
            if (!msgTrackingSettings.messageTrackingEnabled)
                return false;

            if (m_postman.Job.IsLocal)
            {
                bool _isLocal = true;
                if (String.Compare(artifactTray.Artifact.From.Host, recipient.Domain.DomainName, true) == 0)
                {
                    _isLocal = true;
                }
                else
                {
                    _isLocal = false;
                }
                if (_isLocal && !msgTrackingSettings.trackOutgoingInternal)
                {
                    return false;
                }
                if (!_isLocal && !msgTrackingSettings.trackOutgoingExternal)
                {
                    return false;
                }
            }
            else
            {
                MailAddress mailAddress = null;
                TorlaNorUtils.IsValidEmailAddress(artifactTray.Tag.ToString(), ref mailAddress);
                if (gatewayMode && mailAddress != null && m_postman.QueueManager.ConfigManager.GetDomain(mailAddress.Host) != null)
                {
                    if(String.Compare(artifactTray.Artifact.From.Host, mailAddress.Host, true) == 0)
                    {
                        if(!msgTrackingSettings.trackIncomingInternal)
                            return false;
                    }
                    else
                    {
                        if(!msgTrackingSettings.trackIncomingExternal)
                            return false;
                    }
                }
                if (!msgTrackingSettings.trackOutgoingExternal)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Expands aliases one level deep. Each local address that is an alias has its members
        /// joined with commas and reparsed into the three lists. Results are gathered first and
        /// appended after the loop, since adding to localEmailAddresses while enumerating it would
        /// throw. The alias address itself stays in the list, and aliases among the members are not
        /// expanded again.
        /// </summary>
        private void _ExpandAliasesForMessageTracking(List<String> localEmailAddresses, List<String> nonLocalEmailAddresses, List<String> invalidEmailAddresses)
        {
            List<String> expandedLocalAddresses = new List<string>();
            List<String> expandedNonLocalAddresses = new List<string>();
            List<String> expandedInvalidAddresses = new List<string>();
            List<String> emailAddressesExpandedInLastPass;
            List<String> nonLocalExpandedInLastPass;
            List<String> invalidAddressesInLastPass;
            foreach (String emailAddress in localEmailAddresses)
            {
                TorlaNorAlias alias = m_postman.QueueManager.ConfigManager.GetAlias(emailAddress);
                if (alias != null)
                {
                    ReadOnlyCollection<String> memberEmailAddresses = alias.GetMembers();

                    string concatenatedString = "";
                    foreach (string memberEAddress in memberEmailAddresses)
                    {
                        if (!String.IsNullOrEmpty(concatenatedString))
                            concatenatedString += ",";
                        concatenatedString += memberEAddress;
                    }
                    TorlaNorUtils.ParseCommaSeparatedEmailAddressesString(concatenatedString, m_postman.QueueManager.ConfigManager, out emailAddressesExpandedInLastPass, out nonLocalExpandedInLastPass, out invalidAddressesInLastPass);

                    expandedLocalAddresses.AddRange(emailAddressesExpandedInLastPass);
                    expandedNonLocalAddresses.AddRange(nonLocalExpandedInLastPass);
                    expandedInvalidAddresses.AddRange(invalidAddressesInLastPass);
                }
            }
            localEmailAddresses.AddRange(expandedLocalAddresses);
            nonLocalEmailAddresses.AddRange(expandedNonLocalAddresses);
            invalidEmailAddresses.AddRange(expandedInvalidAddresses);
        }

        #endregion

        #region Outgoing Mail

        /// <summary>
        /// All outgoing steps run in one stage, each gated by DoNotContinueWithOtherStages.
        /// Tracking runs before winmail expansion and header stamping, so tracking copies show the
        /// message as it stood at that point. The signature comes last and is applied to the
        /// stamped copy.
        /// </summary>
        internal void OutgoingStage1Inspection(TorlaNorArtifactTrayOutgoing artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            if (!artifactTray.DoNotContinueWithOtherStages)
                CheckIfSpamOutgoing(artifactTray, independentInspectionInfo);
            if (!artifactTray.DoNotContinueWithOtherStages)
                CheckIfVirus(artifactTray, independentInspectionInfo);
            if (!artifactTray.DoNotContinueWithOtherStages)
                CheckIfExceedQuota(artifactTray, independentInspectionInfo);
            if (!artifactTray.DoNotContinueWithOtherStages)
                DoOutgoingMessageTracking(artifactTray, independentInspectionInfo);
            if (!artifactTray.DoNotContinueWithOtherStages)
                ExpandWinmailAttachment(artifactTray, independentInspectionInfo);
            if (!artifactTray.DoNotContinueWithOtherStages)
                AddFieldsToHeaderOutgoing(artifactTray, independentInspectionInfo);
            if (!artifactTray.DoNotContinueWithOtherStages)
                AddCorporateSignature(artifactTray, independentInspectionInfo);
        }

        /// <summary>
        /// Outgoing mail skips blacklists and whitelists. A precomputed IsSpam stops the tray
        /// without a notification. Spam found here by either scanner stops the tray and raises an
        /// undeliverable notification through _HandleOutgoingMailDetectedAsSpam, with no
        /// quarantine.
        /// </summary>
        private void CheckIfSpamOutgoing(TorlaNorArtifactTrayOutgoing artifactTray, TorlaNorIndependentInspectionInfo independentInspectionInfo)
        {
            bool _isSpam = false;

            if (!_CheckIfAntispamNowEnabledForOutgoing(artifactTray))
            {
                return;
            }

            //--Check if stage1 inspected for external spam filtering engines
            if (independentInspectionInfo.SpamScanOutcome != TorlaNorIndependentInspectionInfo.SpamScanResult.NotYetDone)
            {
                if (independentInspectionInfo.SpamScanOutcome == TorlaNorIndependentInspectionInfo.SpamScanResult.IsSpam)
                {
                    artifactTray.DoNotContinueWithOtherStages = true;
                }
            }
            else
            {
                _isSpam = _CheckIfSpamByVadeRetro(artifactTray, independentInspectionInfo);
                if (_isSpam)
                {
                    artifactTray.DoNotContinueWithOtherStages = true;
                    artifactTray.IndependentInfo.SpamScanOutcome = TorlaNorIndependentInspectionInfo.SpamScanResult.IsSpam;
                    _HandleOutgoingMailDetectedAsSpam();
                    return;
                }
                _isSpam = _CheckIfSpamByTaldaTecDatabase(artifactTray, independentInspectionInfo);
                if (_isSpam)
                {
                    artifactTray.DoNotContinueWithOtherStages = true;
                    _HandleOutgoingMailDetectedAsSpam();
                    artifactTray.IndependentInfo.SpamScanOutcome = TorlaNorIndependentInspectionInfo.SpamScanResult.IsSpam;
                    return;
                }
                artifactTray.IndependentInfo.SpamScanOutcome = TorlaNorIndependentInspectionInfo.SpamScanResult.NotSpam;
            }
        }

        /// <summary>
        /// A host is trusted when its originating IP is in the server's Security Trusted IP range
        /// or equals the IPv4 loopback. Untrusted senders are scanned when the recipient domain's
        /// direction byte has the ExternalSender bit, and trusted ones when it has InternalSender.
        /// Example: a direction holding only ExternalSender leaves mail from the loopback
        /// unscanned.
        /// </summary>
        private bool _CheckIfAntispamNowEnabledForIncoming(TorlaNorArtifactTrayIncoming artifactTray)
        {
            //Regardless of whether destination is local or non-local, the in-charge domain deciding does antispam checking or not
            if (((TorlaNorSettings)artifactTray.Recipient.Domain.Settings).GetSettingField<bool>("Antispam Enabled").EffectiveValue)
            {
                byte scanningDirection = ((TorlaNorSettings)artifactTray.Recipient.Domain.Settings).GetSettingField<byte>("Antispam Scan Direction").EffectiveValue;
                bool _isTrustedHost = false;
                if (m_postman.QueueManager.ConfigManager.Settings.GetSettingField<TorlaNorIPRange>("Security Trusted IP").EffectiveValue.IsInRange(m_postman.Job.OriginatorIPAddress.ToString()))
                    _isTrustedHost = true;
                if (!_isTrustedHost)
                    _isTrustedHost = m_postman.Job.OriginatorIPAddress.Equals(IPAddress.Loopback);

                //If the message is from untrusted host, i.e. not from internal host
                if (!_isTrustedHost)
                {
                    if ((scanningDirection & (byte)ScanningDirection.ExternalSender) != 0)
                    {
                        return true;
                    }
                }
                //Message is from trusted host, i.e must be from internal host
                else
                {
                    if ((scanningDirection & (byte)ScanningDirection.InternalSender) != 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Outgoing scanning needs the ExternalRecipient bit. That bit is read from the sender's
        /// domain when there is a sender user, and from server-wide settings otherwise. A sender
        /// domain with antispam turned off returns false without falling back to the server
        /// settings.
        /// </summary>
        private bool _CheckIfAntispamNowEnabledForOutgoing(TorlaNorArtifactTrayOutgoing artifactTray)
        {
            //If the message is sent out by normal mailbox
            if (artifactTray.Sender != null)
            {
                if (((TorlaNorSettings)artifactTray.Sender.Domain.Settings).GetSettingField<bool>("Antispam Enabled").EffectiveValue)
                {
                    byte scanningDirection = ((TorlaNorSettings)artifactTray.Sender.Domain.Settings).GetSettingField<byte>("Antispam Scan Direction").EffectiveValue;

                    if ((scanningDirection & (byte)ScanningDirection.ExternalRecipient) != 0)
                    {
                        return true;
                    }
                }
                return false;
            }

            //If the message is not sent by a user account, i.e. load-balanced tidal outgoing message or bridgehead outgoing message
            if (((TorlaNorSettings)m_postman.QueueManager.ConfigManager.Settings).GetSettingField<bool>("Antispam Enabled").EffectiveValue)
            {
                byte scanningDirection = ((TorlaNorSettings)m_postman.QueueManager.ConfigManager.Settings).GetSettingField<byte>("Antispam Scan Direction").EffectiveValue;

                if ((scanningDirection & (byte)ScanningDirection.ExternalRecipient) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The recipient's domain alone decides whether incoming mail is virus-scanned.
        /// </summary>
        private bool _CheckIfAntivirusScanEnabledForIncoming(TorlaNorArtifactTrayIncoming artifactTray)
        {
            return ((TorlaNorSettings)artifactTray.Recipient.Domain.Settings).GetSettingField<bool>("AV Enabled").EffectiveValue;
        }

        private bool _CheckIfAntivirusScanEnabledForOutgoing(TorlaNorArtifactTrayOutgoing artifactTray)
        {
            // The sender's domain decides whenever the tray has a sender user.
            if (artifactTray.Sender != null)
            {
                return ((TorlaNorSettings)artifactTray.Sender.Domain.Settings).GetSettingField<bool>("AV Enabled").EffectiveValue;
            }
            else
            {
                // With no sender user, the server-wide AV Enabled setting decides whether viruses
                // are scanned.
                return ((TorlaNorSettings)m_postman.QueueManager.ConfigManager.Settings).GetSettingField<bool>("AV Enabled").EffectiveValue;
            }
        }

        /// <summary>
        /// Counts a bounce and a failed delivery, then asks the postman for a DetectedAsSpam
        /// notification that lists every job recipient joined by ", ". The explanation is built
        /// from an empty reason list.
        /// </summary>
        private void _HandleOutgoingMailDetectedAsSpam()
        {
            m_postman.LogTicket.Info("Detected as spam. Bounced back.");
            m_postman.LogTicket.NoOfBouncedBacks++;
            m_postman.LogTicket.NoOfFailedDeliveries++;
            List<String> headerReplaceReasons = new List<string>();
            m_postman.GenerateUndeliverableNotification(TorlaNorPostman.DeliveryFailureReasons.DetectedAsSpam, String.Join(", ", m_postman.Job.RecipientAddresses.ToArray()), m_postman.GetUndeliverableExplanation(TorlaNorPostman.DeliveryFailureReasons.DetectedAsSpam, headerReplaceReasons), "None");
        }

        #endregion

    }
}
