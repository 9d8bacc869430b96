/*
 * Defines the group policy level settings object, which registers a fixed set of typed setting
 * fields on construction, each built by TorlaNorSettingsFactory with this instance as its owner.
 * It overrides three quota-related hooks of the TorlaNorSettings base: reading quota settings from
 * an XML node, writing them through an XmlWriter, and resetting them to zero. All three work on
 * the same seven fields, looked up by name constants with Int32 or Byte type arguments. Saving
 * writes a QuotaLimits element whose contents come from each field's SaveToFile. Loading reads
 * Setting entries from a QuotaLimits child and matches them by name. Exceptions raised while
 * parsing an entry, or while writing inside the element, are swallowed and not reported to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TaldaTec.TorlaNor.MessageRules;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// This class encapsulates the group policy level settings.
    /// </summary>
    [Serializable]
    public class TorlaNorSettingsGroupPolicyLevel : TorlaNorSettings
    {
        /// <summary>
        /// Creates an instance of this class with the specified owner.
        /// </summary>
        /// <param name="owner">The owner object.</param>
        internal TorlaNorSettingsGroupPolicyLevel(Object owner) : base(owner)
        {
            // Each field is registered under the generic type given here. The quota methods below
            // fetch fields back with Int32 for the quota, threshold and four limit fields and with
            // Byte for the limits action, which matches the types registered for those fields.
            // Changing a type argument here would mean changing the matching lookups as well.
            this.AddSettingField<Int32>(TorlaNorSettingsFactory.MakeSettingFieldMailboxQuota(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldMailboxQuotaLimitsAction(this));
            this.AddSettingField<Int32>(TorlaNorSettingsFactory.MakeSettingFieldWarningThreshold(this));
            this.AddSettingField<Int32>(TorlaNorSettingsFactory.MakeSettingFieldIncomingInternalLimit(this));
            this.AddSettingField<Int32>(TorlaNorSettingsFactory.MakeSettingFieldIncomingExternalLimit(this));
            this.AddSettingField<Int32>(TorlaNorSettingsFactory.MakeSettingFieldOutgoingInternalLimit(this));
            this.AddSettingField<Int32>(TorlaNorSettingsFactory.MakeSettingFieldOutgoingExternalLimit(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyEnabled(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyReplyDirect(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyFrequency(this));
            this.AddSettingField<String>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplySubject(this));
            this.AddSettingField<DateTime>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyFrom(this));
            this.AddSettingField<DateTime>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyTo(this));
            this.AddSettingField<String>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyMsg(this));
            // Collection-valued settings are registered with a list as their value type.
            // Attachments and custom address lists use List<String>, and message rules use a list
            // of TorlaNorMessageRule.
            this.AddSettingField<List<String>>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyAttachments(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailGenInitialPage(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailGenTimeZone(this));
            this.AddSettingField<String>(TorlaNorSettingsFactory.MakeSettingFieldWebmailGenSkin(this));
            this.AddSettingField<String>(TorlaNorSettingsFactory.MakeSettingFieldWebmailGenLanguage(this));
            this.AddSettingField<UInt16>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadMsgPerPage(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadSortField(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadSortDir(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadCheckFre(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadAlert(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadPrePaneLocation(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadAutoPre(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadPlainText(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadDispImgAtt(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadDispTxtAtt(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldWebmailSendSaveToSentItems(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldWebmailSendAutoAddToAddrBook(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompDefEncoding(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompFormat(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompFwdOrgMl(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompFwdInc(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompSaveDraftFre(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailRRcptAction(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldWebmailRRcptReqForRR(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldWebmailMaintenanceDelPerm(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldSignEnabled(this));
            this.AddSettingField<String>(TorlaNorSettingsFactory.MakeSettingFieldSignText(this));
            this.AddSettingField<String>(TorlaNorSettingsFactory.MakeSettingFieldSignPlain(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkEnabled(this));
            this.AddSettingField<String>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackTo(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackIncomingInternal(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackIncomingExternal(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackOutcomingInternal(this));
            this.AddSettingField<Boolean>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackOutcomingExternal(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkStyle(this));
            this.AddSettingField<String>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkCustomFolder(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldPermissionSending(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldPermissionReceiving(this));
            this.AddSettingField<List<String>>(TorlaNorSettingsFactory.MakeSettingFieldPermissionSendingCustomAddr(this));
            this.AddSettingField<List<String>>(TorlaNorSettingsFactory.MakeSettingFieldPermissionReceivingCustomAddr(this));
            this.AddSettingField<List<TorlaNorMessageRule>>(TorlaNorSettingsFactory.MakeSettingFieldMessageRule(this));
            // The six TNEF parsing switches are stored as Byte values rather than Boolean, unlike
            // most of the other enable flags in this list.
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingIncomingEnabled(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingIncomingExtractAttsOnly(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingOutgoingLocalDomainsEnabled(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingOutgoingLocalDomainsExtractAttsOnly(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingOutgoingNonLocalDomainsEnabled(this));
            this.AddSettingField<Byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingOutgoingNonLocalDomainsExtractAttsOnly(this));
        }

        /// <summary>
        /// Load quota limits settings.
        /// </summary>
        /// <param name="node">The xml node.</param>
        protected override void LoadQuotaLimits(XmlNode node)
        {
            // A null node means there is nothing to read, so every field keeps its current value,
            // lock and properties.
            if (node == null)
            {
                return;
            }

            // The relative path selects Setting elements inside a QuotaLimits child of the given
            // node. The caller must therefore pass the parent of QuotaLimits, not QuotaLimits
            // itself. With no match, the loop body never runs.
            XmlNodeList settings = node.SelectNodes("QuotaLimits/Setting");
            foreach (XmlNode setting in settings)
            {
                // Entries that lack a Name, Value or Properties child element are skipped
                // silently. LockedBy and AccessLevel are optional, and because the XmlNode indexer
                // returns null for a missing child, they are passed on as null when absent.
                if ((setting["Name"] != null) && (setting["Value"] != null) && (setting["Properties"] != null))
                {
                    // The try covers a single entry, so one malformed setting does not stop the
                    // remaining entries from loading.
                    try
                    {
                        // Names are matched exactly and case-sensitively against the class
                        // constants. If the same name appears twice, both entries are applied in
                        // document order and the later entry's calls run last.
                        switch (setting["Name"].InnerText)
                        {
                            case MAILBOX_QUOTA:
                                TorlaNorSettingFieldMaximumLimitInt mailboxQuota = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(MAILBOX_QUOTA);
                                // Lock data and properties are applied before the value text is
                                // converted. If that conversion throws, this entry's lock and
                                // properties have already been set while the value keeps what it
                                // had before.
                                mailboxQuota.SetLockedBy(setting["LockedBy"], setting["AccessLevel"]);
                                mailboxQuota.SetProperties(setting["Properties"].InnerText);
                                // Convert.ToInt32 throws for text that is not an integer or that
                                // lies outside the Int32 range, for example "3000000000". The
                                // empty catch then discards only this entry's value.
                                mailboxQuota.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case MAILBOX_QUOTA_WARNING_THRESHOLD:
                                TorlaNorSettingFieldMaximumLimitInt warningThreshold = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(MAILBOX_QUOTA_WARNING_THRESHOLD);
                                warningThreshold.SetLockedBy(setting["LockedBy"], setting["AccessLevel"]);
                                warningThreshold.SetProperties(setting["Properties"].InnerText);
                                warningThreshold.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case INCOMING_INTERNAL_LIMIT:
                                TorlaNorSettingFieldMaximumLimitInt incomingInternalLimit = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(INCOMING_INTERNAL_LIMIT);
                                incomingInternalLimit.SetLockedBy(setting["LockedBy"], setting["AccessLevel"]);
                                incomingInternalLimit.SetProperties(setting["Properties"].InnerText);
                                incomingInternalLimit.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case INCOMING_EXTERNAL_LIMIT:
                                TorlaNorSettingFieldMaximumLimitInt incomingExternalLimit = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(INCOMING_EXTERNAL_LIMIT);
                                incomingExternalLimit.SetLockedBy(setting["LockedBy"], setting["AccessLevel"]);
                                incomingExternalLimit.SetProperties(setting["Properties"].InnerText);
                                incomingExternalLimit.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case OUTGOING_INTERNAL_LIMIT:
                                TorlaNorSettingFieldMaximumLimitInt outgoingInternalLimit = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(OUTGOING_INTERNAL_LIMIT);
                                outgoingInternalLimit.SetLockedBy(setting["LockedBy"], setting["AccessLevel"]);
                                outgoingInternalLimit.SetProperties(setting["Properties"].InnerText);
                                outgoingInternalLimit.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case OUTGOING_EXTERNAL_LIMIT:
                                TorlaNorSettingFieldMaximumLimitInt outgoingExternalLimit = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(OUTGOING_EXTERNAL_LIMIT);
                                outgoingExternalLimit.SetLockedBy(setting["LockedBy"], setting["AccessLevel"]);
                                outgoingExternalLimit.SetProperties(setting["Properties"].InnerText);
                                outgoingExternalLimit.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case QUOTA_LIMITS_ACTION_MAILBOX:
                                TorlaNorSettingField<Byte> action = this.GetSettingField<Byte>(QUOTA_LIMITS_ACTION_MAILBOX);
                                action.SetLockedBy(setting["LockedBy"], setting["AccessLevel"]);
                                action.SetProperties(setting["Properties"].InnerText);
                                // Convert.ToByte accepts only 0 to 255, so a stored value of "256"
                                // raises OverflowException and the catch below ignores it.
                                action.SettingValue = (Byte)Convert.ToByte(setting["Value"].InnerText);
                                break;
                            // Unrecognised names fall through without effect, so settings for
                            // other fields in the same QuotaLimits block cause no error here.
                            default:
                                break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Save Quota Limits Settings
        /// </summary>
        /// <param name="writer">The Xml Writer</param>
        protected override void SaveQuotaLimits(XmlWriter writer)
        {
            // Without a writer, no QuotaLimits element is emitted and the fields are not touched.
            if (writer == null)
            {
                return;
            }

            // The fields are fetched before the try block, so a failure in these lookups
            // propagates to the caller instead of being swallowed.
            TorlaNorSettingFieldMaximumLimitInt mailboxQuota = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(MAILBOX_QUOTA);
            TorlaNorSettingFieldMaximumLimitInt warningThreshold = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(MAILBOX_QUOTA_WARNING_THRESHOLD);
            TorlaNorSettingFieldMaximumLimitInt incomingInternalLimit = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(INCOMING_INTERNAL_LIMIT);
            TorlaNorSettingFieldMaximumLimitInt incomingExternalLimit = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(INCOMING_EXTERNAL_LIMIT);
            TorlaNorSettingFieldMaximumLimitInt outgoingInternalLimit = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(OUTGOING_INTERNAL_LIMIT);
            TorlaNorSettingFieldMaximumLimitInt outgoingExternalLimit = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(OUTGOING_EXTERNAL_LIMIT);
            TorlaNorSettingField<byte> action = this.GetSettingField<byte>(QUOTA_LIMITS_ACTION_MAILBOX);

            // If any SaveToFile call throws, WriteEndElement is skipped and the exception is
            // discarded. The caller then gets no signal that the QuotaLimits element is
            // incomplete.
            try
            {
                // The wrapper name matches the first step of the path that LoadQuotaLimits
                // searches, so entries written under it are found again on load.
                writer.WriteStartElement("QuotaLimits");
                mailboxQuota.SaveToFile(writer);
                warningThreshold.SaveToFile(writer);
                incomingInternalLimit.SaveToFile(writer);
                incomingExternalLimit.SaveToFile(writer);
                outgoingInternalLimit.SaveToFile(writer);
                outgoingExternalLimit.SaveToFile(writer);
                // Fields are written in a fixed order, with the mailbox quota first and the action
                // last. LoadQuotaLimits matches entries by their Name text rather than by
                // position.
                action.SaveToFile(writer);
                writer.WriteEndElement();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the user's all quota limits to default.
        /// </summary>
        public override void SetDefaultQuotaLimits()
        {
            // All seven fields are looked up before any of them is reset, and this method has no
            // try block. A failed lookup therefore throws before any value changes.
            TorlaNorSettingFieldMaximumLimitInt mailboxQuota = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(MAILBOX_QUOTA);
            TorlaNorSettingFieldMaximumLimitInt warningThreshold = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(MAILBOX_QUOTA_WARNING_THRESHOLD);
            TorlaNorSettingFieldMaximumLimitInt incomingInternalLimit = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(INCOMING_INTERNAL_LIMIT);
            TorlaNorSettingFieldMaximumLimitInt incomingExternalLimit = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(INCOMING_EXTERNAL_LIMIT);
            TorlaNorSettingFieldMaximumLimitInt outgoingInternalLimit = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(OUTGOING_INTERNAL_LIMIT);
            TorlaNorSettingFieldMaximumLimitInt outgoingExternalLimit = this.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(OUTGOING_EXTERNAL_LIMIT);
            TorlaNorSettingField<byte> action = this.GetSettingField<byte>(QUOTA_LIMITS_ACTION_MAILBOX);
            // Each field, including the Byte action, is reset with SetDefault(0). What a zero
            // default means for a quota or a limit is decided by the field classes, not here.
            mailboxQuota.SetDefault(0);
            warningThreshold.SetDefault(0);
            incomingInternalLimit.SetDefault(0);
            incomingExternalLimit.SetDefault(0);
            outgoingInternalLimit.SetDefault(0);
            outgoingExternalLimit.SetDefault(0);
            action.SetDefault(0);
        }
    }
}
