/*
 * Holds the per-user settings. The constructor registers each user-level setting field with the
 * base class through TorlaNorSettingsFactory, and the overrides then load, save and reset two
 * groups of them: the webmail sending options and the mailbox quota and message size limits. Every
 * method finds a field by its name constant, using the same type argument it was registered with,
 * so registration in the constructor must come before any of these lookups. Loading walks the
 * Setting child nodes of an XML section and matches each one by its Name text. Lock info,
 * properties and then the value are applied in that order. Saving wraps the same fields in a
 * WebmailSending or QuotaLimits element, which is the section that loading searches for.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using TaldaTec.TorlaNor.MessageRules;

namespace TaldaTec.TorlaNor.Config
{
    [Serializable]
    public class TorlaNorSettingsUserLevel : TorlaNorSettings
    {
        /// <summary>
        /// Internal, so only code in this assembly creates user-level settings. The owner is handed
        /// to the base class, and each factory call receives this instance to build its field.
        /// </summary>
        internal TorlaNorSettingsUserLevel(object owner)
            : base(owner)
        {
            // The type argument given here must match the one used later in GetSettingField<T> for
            // the same name. The quota and limit fields are later read back as
            // TorlaNorSettingFieldMaximumLimitInt, so the factory must produce that subtype for
            // them.
            AddSettingField<Int32>(TorlaNorSettingsFactory.MakeSettingFieldMailboxQuota(this));
            // The quota action is a byte field. LoadQuotaLimits, SaveQuotaLimits and
            // SetDefaultQuotaLimits all fetch it with GetSettingField<byte>, unlike the six Int32
            // limits around it.
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMailboxQuotaLimitsAction(this));
            AddSettingField<Int32>(TorlaNorSettingsFactory.MakeSettingFieldWarningThreshold(this));
            AddSettingField<Int32>(TorlaNorSettingsFactory.MakeSettingFieldIncomingInternalLimit(this));
            AddSettingField<Int32>(TorlaNorSettingsFactory.MakeSettingFieldIncomingExternalLimit(this));
            AddSettingField<Int32>(TorlaNorSettingsFactory.MakeSettingFieldOutgoingInternalLimit(this));
            AddSettingField<Int32>(TorlaNorSettingsFactory.MakeSettingFieldOutgoingExternalLimit(this));
            // POP3 download accounts are held in one field whose value is a list of
            // dictionary-valued fields. GetPOP3Download does not return this field; it asks the
            // factory for a separate composite one.
            AddSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(TorlaNorSettingsFactory.MakeSettingFieldPOP3DownloadAccount(this));
            AddSettingField<Dictionary<string, object>>(TorlaNorSettingsFactory.MakeSettingFieldForwarding(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyEnabled(this));
            AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyReplyDirect(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyFrequency(this));
            AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplySubject(this));
            AddSettingField<DateTime>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyFrom(this));
            AddSettingField<DateTime>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyTo(this));
            AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyMsg(this));
            AddSettingField<List<string>>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyAttachments(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailGenInitialPage(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailGenTimeZone(this));
            AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldWebmailGenSkin(this));
            AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldWebmailGenLanguage(this));
            AddSettingField<UInt16>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadMsgPerPage(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadSortField(this));
            AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadSortDir(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadCheckFre(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadAlert(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadPrePaneLocation(this));
            AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadAutoPre(this));
            AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadPlainText(this));
            AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadDispImgAtt(this));
            AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadDispTxtAtt(this));
            AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldWebmailSendDispName(this));
            AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldWebmailSendReplyTo(this));
            AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailSendSaveToSentItems(this));
            AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailSendAutoAddToAddrBook(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompDefEncoding(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompFormat(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompFwdOrgMl(this));
            AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompFwdInc(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompSaveDraftFre(this));
            AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldWebmailSignText(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailRRcptAction(this));
            AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailRRcptReqForRR(this));
            AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailMaintenanceDelPerm(this));
            AddSettingField<List<string>>(TorlaNorSettingsFactory.MakeSettingFieldBlacklistUser(this));
            AddSettingField<List<string>>(TorlaNorSettingsFactory.MakeSettingFieldWhitelistUser(this));
            AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkEnabled(this));
            AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackTo(this));
            AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackIncomingInternal(this));
            AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackIncomingExternal(this));
            AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackOutcomingInternal(this));
            AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackOutcomingExternal(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkStyle(this));
            AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkCustomFolder(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldPermissionSending(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldPermissionReceiving(this));
            AddSettingField<List<string>>(TorlaNorSettingsFactory.MakeSettingFieldPermissionSendingCustomAddr(this));
            AddSettingField<List<string>>(TorlaNorSettingsFactory.MakeSettingFieldPermissionReceivingCustomAddr(this));
            // Message rules are one field whose value is the whole list of TorlaNorMessageRule
            // objects, not one field per rule.
            AddSettingField<List<TorlaNorMessageRule>>(TorlaNorSettingsFactory.MakeSettingFieldMessageRule(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingIncomingEnabled(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingIncomingExtractAttsOnly(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingOutgoingLocalDomainsEnabled(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingOutgoingLocalDomainsExtractAttsOnly(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingOutgoingNonLocalDomainsEnabled(this));
            AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingOutgoingNonLocalDomainsExtractAttsOnly(this));
            
        }

        /// <summary>
        /// Reads the webmail sending options from the node's WebmailSending section. A null node
        /// leaves all four fields as they were.
        /// </summary>
        protected override void LoadWebSending(XmlNode node)
        {
            if (node == null)
                return;

            // This relative path selects Setting children of WebmailSending children of node, so a
            // Setting placed directly under node is not seen. If nothing matches, the list is
            // empty and no field changes.
            XmlNodeList accountNodes = node.SelectNodes("WebmailSending/Setting");

            foreach (XmlNode accountNode in accountNodes)
            {
                // Name, Value and Properties are required, and a Setting lacking any of them is
                // skipped whole. LockedBy and AccessLevel are optional: the XmlNode indexer yields
                // null when they are absent, and that null is passed on to SetLockedBy.
                if (accountNode["Name"] != null && accountNode["Value"] != null && accountNode["Properties"] != null)
                {
                    // The try sits inside the loop, so an exception on one Setting, such as a
                    // Value that Convert cannot parse, drops only that Setting. The loop then goes
                    // on with the next.
                    try
                    {
                        // Matching is on the exact Name text. Names outside these four cases match
                        // no case and are ignored. If two Settings share a name, the later one's
                        // lock, properties and value overwrite the earlier one's.
                        switch (accountNode["Name"].InnerText)
                        {
                            case WEBMAIL_SEND_DISP_NAME:
                                TorlaNorSettingField<String> set1 = GetSettingField<String>(WEBMAIL_SEND_DISP_NAME);
                                // Lock info and properties are set before the value. If the value
                                // step then throws, this field keeps the new lock and properties
                                // but its previous value.
                                set1.SetLockedBy(accountNode["LockedBy"], accountNode["AccessLevel"]);
                                set1.SetProperties(accountNode["Properties"].InnerText);
                                // The raw InnerText is stored, so an empty Value element gives an
                                // empty string, not null.
                                set1.SettingValue = accountNode["Value"].InnerText;
                                break;
                            case WEBMAIL_SEND_REPLY_TO:
                                TorlaNorSettingField<String> set2 = GetSettingField<String>(WEBMAIL_SEND_REPLY_TO);
                                set2.SetLockedBy(accountNode["LockedBy"], accountNode["AccessLevel"]);
                                set2.SetProperties(accountNode["Properties"].InnerText);
                                set2.SettingValue = accountNode["Value"].InnerText;
                                break;
                            case WEBMAIL_SEND_SAVE_TO_SENT_ITEMS:
                                TorlaNorSettingField<bool> set3 = GetSettingField<bool>(WEBMAIL_SEND_SAVE_TO_SENT_ITEMS);
                                set3.SetLockedBy(accountNode["LockedBy"], accountNode["AccessLevel"]);
                                set3.SetProperties(accountNode["Properties"].InnerText);
                                // Convert.ToBoolean accepts only the words true or false, in any
                                // letter case. Text such as 1 or yes throws FormatException, which
                                // the catch below swallows, leaving the old value after lock and
                                // properties have already been updated.
                                set3.SettingValue = Convert.ToBoolean(accountNode["Value"].InnerText);
                                break;
                            case WEBMAIL_SEND_AUTO_ADD_TO_ADDR_BOOK:
                                TorlaNorSettingField<bool> set4 = GetSettingField<bool>(WEBMAIL_SEND_AUTO_ADD_TO_ADDR_BOOK);
                                set4.SetLockedBy(accountNode["LockedBy"], accountNode["AccessLevel"]);
                                set4.SetProperties(accountNode["Properties"].InnerText);
                                set4.SettingValue = Convert.ToBoolean(accountNode["Value"].InnerText);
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
        /// Reads the quota and message size limits from the node's QuotaLimits section, by the same
        /// rules as LoadWebSending: Name, Value and Properties are required, unknown names are
        /// ignored, and a failure drops only that Setting.
        /// </summary>
        protected override void LoadQuotaLimits(XmlNode node)
        {
            if (node == null)
                return;

            XmlNodeList settingNodes = node.SelectNodes("QuotaLimits/Setting");

            foreach (XmlNode settingNode in settingNodes)
            {
                if (settingNode["Name"] != null && settingNode["Value"] != null && settingNode["Properties"] != null)
                {
                    try
                    {
                        switch (settingNode["Name"].InnerText)
                        {
                            case MAILBOX_QUOTA:
                                TorlaNorSettingFieldMaximumLimitInt set1 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(MAILBOX_QUOTA);
                                set1.SetLockedBy(settingNode["LockedBy"], settingNode["AccessLevel"]);
                                set1.SetProperties(settingNode["Properties"].InnerText);
                                // Value text 2048 becomes 2048. Text such as 2.5 throws
                                // FormatException, and 3000000000 throws OverflowException because
                                // it exceeds Int32.MaxValue; either way the catch skips the rest
                                // of this Setting. The same holds for the other five Int32 limits
                                // below.
                                set1.SettingValue = Convert.ToInt32(settingNode["Value"].InnerText);
                                break;
                            case MAILBOX_QUOTA_WARNING_THRESHOLD:
                                TorlaNorSettingFieldMaximumLimitInt set2 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(MAILBOX_QUOTA_WARNING_THRESHOLD);
                                set2.SetLockedBy(settingNode["LockedBy"], settingNode["AccessLevel"]);
                                set2.SetProperties(settingNode["Properties"].InnerText);
                                set2.SettingValue = Convert.ToInt32(settingNode["Value"].InnerText);
                                break;
                            case INCOMING_INTERNAL_LIMIT:
                                TorlaNorSettingFieldMaximumLimitInt set3 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(INCOMING_INTERNAL_LIMIT);
                                set3.SetLockedBy(settingNode["LockedBy"], settingNode["AccessLevel"]);
                                set3.SetProperties(settingNode["Properties"].InnerText);
                                set3.SettingValue = Convert.ToInt32(settingNode["Value"].InnerText);
                                break;
                            case INCOMING_EXTERNAL_LIMIT:
                                TorlaNorSettingFieldMaximumLimitInt set4 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(INCOMING_EXTERNAL_LIMIT);
                                set4.SetLockedBy(settingNode["LockedBy"], settingNode["AccessLevel"]);
                                set4.SetProperties(settingNode["Properties"].InnerText);
                                set4.SettingValue = Convert.ToInt32(settingNode["Value"].InnerText);
                                break;
                            case OUTGOING_INTERNAL_LIMIT:
                                TorlaNorSettingFieldMaximumLimitInt set5 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(OUTGOING_INTERNAL_LIMIT);
                                set5.SetLockedBy(settingNode["LockedBy"], settingNode["AccessLevel"]);
                                set5.SetProperties(settingNode["Properties"].InnerText);
                                set5.SettingValue = Convert.ToInt32(settingNode["Value"].InnerText);
                                break;
                            case OUTGOING_EXTERNAL_LIMIT:
                                TorlaNorSettingFieldMaximumLimitInt set6 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(OUTGOING_EXTERNAL_LIMIT);
                                set6.SetLockedBy(settingNode["LockedBy"], settingNode["AccessLevel"]);
                                set6.SetProperties(settingNode["Properties"].InnerText);
                                set6.SettingValue = Convert.ToInt32(settingNode["Value"].InnerText);
                                break;
                            case QUOTA_LIMITS_ACTION_MAILBOX:
                                TorlaNorSettingField<byte> set7 = GetSettingField<byte>(QUOTA_LIMITS_ACTION_MAILBOX);
                                set7.SetLockedBy(settingNode["LockedBy"], settingNode["AccessLevel"]);
                                set7.SetProperties(settingNode["Properties"].InnerText);
                                // Convert.ToByte limits the action to 0 through 255. Text 256
                                // throws OverflowException, so the field keeps its earlier value.
                                set7.SettingValue = Convert.ToByte(settingNode["Value"].InnerText);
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
        /// Writes the four webmail sending fields inside one WebmailSending element, the element
        /// LoadWebSending searches under. For a round trip, each field's SaveToFile output must be
        /// a Setting element carrying Name, Value and Properties children. A null writer writes
        /// nothing.
        /// </summary>
        protected override void SaveWebSending(XmlWriter writer)
        {
            if (writer == null)
                return;

            // Looked up with the same type arguments as in the constructor and LoadWebSending.
            // Asking for String fields as another type would not return these fields.
            TorlaNorSettingField<String> set1 = GetSettingField<String>(WEBMAIL_SEND_DISP_NAME);
            TorlaNorSettingField<String> set2 = GetSettingField<String>(WEBMAIL_SEND_REPLY_TO);
            TorlaNorSettingField<bool> set3 = GetSettingField<bool>(WEBMAIL_SEND_SAVE_TO_SENT_ITEMS);
            TorlaNorSettingField<bool> set4 = GetSettingField<bool>(WEBMAIL_SEND_AUTO_ADD_TO_ADDR_BOOK);

            try
            {
                writer.WriteStartElement("WebmailSending");

                // The call order fixes only the order of elements in the output. LoadWebSending
                // matches by Name, so it does not depend on this order.
                set1.SaveToFile(writer);
                set2.SaveToFile(writer);
                set3.SaveToFile(writer);
                set4.SaveToFile(writer);

                writer.WriteEndElement();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the six Int32 limits and the byte action inside one QuotaLimits element, the
        /// section LoadQuotaLimits reads back. A null writer writes nothing.
        /// </summary>
        protected override void SaveQuotaLimits(XmlWriter writer)
        {
            if (writer == null)
                return;

            TorlaNorSettingFieldMaximumLimitInt set1 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(MAILBOX_QUOTA);
            TorlaNorSettingFieldMaximumLimitInt set2 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(MAILBOX_QUOTA_WARNING_THRESHOLD);
            TorlaNorSettingFieldMaximumLimitInt set3 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(INCOMING_INTERNAL_LIMIT);
            TorlaNorSettingFieldMaximumLimitInt set4 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(INCOMING_EXTERNAL_LIMIT);
            TorlaNorSettingFieldMaximumLimitInt set5 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(OUTGOING_INTERNAL_LIMIT);
            TorlaNorSettingFieldMaximumLimitInt set6 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(OUTGOING_EXTERNAL_LIMIT);
            TorlaNorSettingField<byte> set7 = GetSettingField<byte>(QUOTA_LIMITS_ACTION_MAILBOX);

            try
            {
                writer.WriteStartElement("QuotaLimits");

                set1.SaveToFile(writer);
                set2.SaveToFile(writer);
                set3.SaveToFile(writer);
                set4.SaveToFile(writer);
                set5.SaveToFile(writer);
                set6.SaveToFile(writer);
                set7.SaveToFile(writer);

                writer.WriteEndElement();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns whatever the factory's POP3 composite method builds for this instance. It does
        /// not look up the POP3 account list field registered in the constructor.
        /// </summary>
        public TorlaNorSettingField<Dictionary<string, Object>> GetPOP3Download()
        {
            return TorlaNorSettingsFactory.MakeSettingFieldPOP3DownloadComposite(this);
        }

        /// <summary>
        /// Resets only the four webmail sending fields and leaves every other registered field
        /// unchanged. The two string fields get null as their default, sending to Sent Items gets
        /// true, and auto-adding to the address book gets false.
        /// </summary>
        public override void SetDefaultWebSending()
        {
            TorlaNorSettingField<String> set1 = GetSettingField<String>(WEBMAIL_SEND_DISP_NAME);
            TorlaNorSettingField<String> set2 = GetSettingField<String>(WEBMAIL_SEND_REPLY_TO);
            TorlaNorSettingField<bool> set3 = GetSettingField<bool>(WEBMAIL_SEND_SAVE_TO_SENT_ITEMS);
            TorlaNorSettingField<bool> set4 = GetSettingField<bool>(WEBMAIL_SEND_AUTO_ADD_TO_ADDR_BOOK);

            set1.SetDefault(null);
            set2.SetDefault(null);
            set3.SetDefault(true);
            set4.SetDefault(false);
        }

        /// <summary>
        /// Resets only the seven quota fields, each to 0, and leaves the webmail sending fields
        /// untouched.
        /// </summary>
        public override void SetDefaultQuotaLimits()
        {
            TorlaNorSettingFieldMaximumLimitInt set1 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(MAILBOX_QUOTA);
            TorlaNorSettingFieldMaximumLimitInt set2 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(MAILBOX_QUOTA_WARNING_THRESHOLD);
            TorlaNorSettingFieldMaximumLimitInt set3 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(INCOMING_INTERNAL_LIMIT);
            TorlaNorSettingFieldMaximumLimitInt set4 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(INCOMING_EXTERNAL_LIMIT);
            TorlaNorSettingFieldMaximumLimitInt set5 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(OUTGOING_INTERNAL_LIMIT);
            TorlaNorSettingFieldMaximumLimitInt set6 = GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(OUTGOING_EXTERNAL_LIMIT);
            TorlaNorSettingField<byte> set7 = GetSettingField<byte>(QUOTA_LIMITS_ACTION_MAILBOX);

            set1.SetDefault(0);
            set2.SetDefault(0);
            set3.SetDefault(0);
            set4.SetDefault(0);
            set5.SetDefault(0);
            set6.SetDefault(0);
            set7.SetDefault(0);
        }
    }
}
