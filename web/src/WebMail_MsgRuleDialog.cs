/*
 * Converts between comma-separated code strings from a message-rule dialog and lists of rule
 * condition and action objects, keeping each rule's settings in session slots. GetConditions and
 * GetActions split a code string and look up each code's settings in the session. Each key is a
 * type prefix plus a key constant, and one object is built per recognised code. SetConditions and
 * SetActions work in reverse: they write each object's settings into the same keys and pass
 * CheckItemAt an index equal to that object's code. ClearSessions sets every one of those keys to
 * null. All storage goes through WebMail_Session with a param string, which ClearSessions gets
 * from GetImpersonateParam and the other methods receive from their caller.
 */
using System;
using System.Collections.Generic;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.CertMgmnt;
using System.Net.Security;
using System.Net.Sockets;


using TaldaTec.TorlaNor.MessageRules;
using System.Net.Mail;
using System.Web;

/// <summary>
/// The RuleCon… and RuleAct… key constants, CheckItemAt and GetImpersonateParam used below are
/// inherited from WebAdmin_MsgRuleDialog.
/// </summary>
public class WebMail_MsgRuleDialog : WebAdmin_MsgRuleDialog
{
    /// <summary>
    /// Sets every session key that GetConditions, GetActions, SetConditions and SetActions use back
    /// to null under the given prefix, including the bool, int, DateTime and MailPriority slots,
    /// which are blanked through the object overload. SetConditions and SetActions only write keys
    /// for the objects they receive, so without this call a condition missing from the next rule
    /// loaded would keep the previous rule's words or dates, and GetConditions would reuse them if
    /// that code were checked.
    /// </summary>
    protected override void ClearSessions(string type)
    {
        // The param is fetched here rather than passed in, so keys written by the other methods
        // under a different param are not cleared by this call.
        string param = GetImpersonateParam();
        // Because keys are prefix plus constant, the same constants hold several independent sets
        // of dialog state, one per type prefix.
        WebMail_Session.SetSessionRefType<object>(type + RuleConFromAddr, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConToAddr, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConCCAddr, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConSubject, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConSubjectCaseStive, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConMsgBody, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConMsgBodyCaseStive, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConSubjectOrMsgBody, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConSubjectOrMsgBodyCaseStive, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConHeader, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConHeaderCaseStive, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConNoOfAttch, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConMinEmailSize, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConMaxEmailSize, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConMailPriority, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConAttchName, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConAttchNameCaseStive, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConAttchNameCheckZipFile, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConRecvMinDate, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConRecvMaxDate, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConSendMinDate, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleConSendMaxDate, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleActMoveToFolderUser, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleActMoveToFolderDest, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleActPrefixSubject, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleActFldName, null, param);
        WebMail_Session.SetSessionRefType<object>(type + RuleActFldValue, null, param);
    }
    /// <summary>
    /// Thin wrapper over WebMail_Session.GetSessionValueType for the bool, int, DateTime and
    /// MailPriority condition settings; what it yields for a key never set is decided by
    /// WebMail_Session.
    /// </summary>
    protected T GetConditionValType<T>(string skey, string param) where T : struct
    {
        return WebMail_Session.GetSessionValueType<T>(skey, param);
    }
    /// <summary>
    /// Reads a reference-typed condition setting and, when the session gives null (a cleared or
    /// never-set key), returns a fresh empty T instead, so condition constructors never get a null
    /// list; the new() constraint is what permits that fallback.
    /// </summary>
    protected T GetConditionRefType<T>(string skey, string param) where T : class, new()
    {
        T v = WebMail_Session.GetSessionRefType<T>(skey, param);
        // For example, right after ClearSessions a From condition is built with an empty
        // List<string>, not null.
        return v != null ? v : new T();
    }
    protected T GetActionValType<T>(string skey, string param) where T : struct
    {
        return WebMail_Session.GetSessionValueType<T>(skey, param);
    }
    /// <summary>
    /// There is no empty fallback here: a null from the session is returned as it is, so action
    /// constructors can receive a null user, folder, prefix text or header field.
    /// </summary>
    protected T GetActionRefType<T>(string skey, string param) where T : class
    {
        T v = WebMail_Session.GetSessionRefType<T>(skey, param);
        return v != null ? v : null;
    }
    /// <summary>
    /// Builds condition objects from s, a comma-separated list of condition codes; these are the
    /// same numbers SetConditions passes to CheckItemAt. Each condition's parameters are pulled
    /// from the session keys under the type prefix, and the result follows the order of codes in s.
    /// </summary>
    protected List<ITorlaNorMessageRuleCondition> GetConditions(string type, string s, string param)
    {
        // Get Conditions
        List<ITorlaNorMessageRuleCondition> lc = new List<ITorlaNorMessageRuleCondition>();
        // Null and "" both return an empty list without reading the session.
        if (string.IsNullOrEmpty(s))
        {
            return lc;
        }

        // Split items to Individual Conditions
        string[] conds = s.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

        // Get attributes for conditions
        foreach (string cond in conds)
        {
            // s was split on commas with empty entries dropped but without trimming, so "0,,4"
            // gives codes "0" and "4", while "0, 4" gives "0" and " 4", and " 4" matches no case.
            // Codes with no case, such as "7" or "14", are skipped silently, and a repeated code
            // adds a second condition built from the same session values.
            switch (cond)
            {
                // Each case reads only the keys its own condition needs; list settings go through
                // GetConditionRefType, so a missing list arrives empty.
                case "0":
                    {
                        // From Field
                        List<string> senders = GetConditionRefType<List<string>>(type + RuleConFromAddr, param);
                        TorlaNorMessageRuleConditionFromField mncff = new TorlaNorMessageRuleConditionFromField(senders);
                        lc.Add(mncff);
                        break;
                    }
                case "1":
                    {
                        // To Field
                        List<string> recipients = GetConditionRefType<List<string>>(type + RuleConToAddr, param);
                        TorlaNorMessageRuleConditionToField mncff = new TorlaNorMessageRuleConditionToField(recipients);
                        lc.Add(mncff);
                        break;
                    }
                case "2":
                    {
                        // CC Field
                        List<string> CCs = GetConditionRefType<List<string>>(type + RuleConCCAddr, param);
                        TorlaNorMessageRuleConditionCCField mncff = new TorlaNorMessageRuleConditionCCField(CCs);
                        lc.Add(mncff);
                        break;
                    }
                // Reads the same RuleConToAddr and RuleConCCAddr keys as codes 1 and 2, so when
                // To, CC and To-or-CC are all selected they are built from the same two stored
                // lists.
                case "3":
                    {
                        // To or CC Field
                        List<string> TO = GetConditionRefType<List<string>>(type + RuleConToAddr, param);
                        List<string> CC = GetConditionRefType<List<string>>(type + RuleConCCAddr, param);
                        TorlaNorMessageRuleConditionToOrCCFields mncff = new TorlaNorMessageRuleConditionToOrCCFields(TO, CC);
                        lc.Add(mncff);
                        break;
                    }
                // This case and the other word-list conditions (5, 6, 8, 13) each pair their own
                // list key with a separate case-sensitivity bool key.
                case "4":
                    {
                        // Subject
                        List<string> recipients = GetConditionRefType<List<string>>(type + RuleConSubject, param);
                        bool IsCaseSensitive = GetConditionValType<bool>(type + RuleConSubjectCaseStive, param);
                        TorlaNorMessageRuleConditionSubjectField mncff = new TorlaNorMessageRuleConditionSubjectField(recipients, IsCaseSensitive);
                        lc.Add(mncff);
                        break;
                    }
                case "5":
                    {
                        // Message Body
                        List<string> recipients = GetConditionRefType<List<string>>(type + RuleConMsgBody, param);
                        bool IsCaseSensitive = GetConditionValType<bool>(type + RuleConMsgBodyCaseStive, param);
                        TorlaNorMessageRuleConditionMessageBody mncff = new TorlaNorMessageRuleConditionMessageBody(recipients, IsCaseSensitive);
                        lc.Add(mncff);
                        break;
                    }
                case "6":
                    {
                        // Message Body or Subject
                        List<string> recipients = GetConditionRefType<List<string>>(type + RuleConSubjectOrMsgBody, param);
                        bool IsCaseSensitive = GetConditionValType<bool>(type + RuleConSubjectOrMsgBodyCaseStive, param);
                        TorlaNorMessageRuleConditionSubjectOrMessageBody mncff = new TorlaNorMessageRuleConditionSubjectOrMessageBody(recipients, IsCaseSensitive);
                        lc.Add(mncff);
                        break;
                    }
                case "8":
                    {
                        // Header
                        List<string> recipients = GetConditionRefType<List<string>>(type + RuleConHeader, param);
                        bool IsCaseSensitive = GetConditionValType<bool>(type + RuleConHeaderCaseStive, param);
                        TorlaNorMessageRuleConditionHeader mncff = new TorlaNorMessageRuleConditionHeader(recipients, IsCaseSensitive);
                        lc.Add(mncff);
                        break;
                    }
                // The stored attachment count is passed straight to the constructor; no range
                // check is made here.
                case "9":
                    {
                        // Number of Attachments
                        int recipients = GetConditionValType<int>(type + RuleConNoOfAttch, param);
                        TorlaNorMessageRuleConditionNumberOfAttachments mncff = new TorlaNorMessageRuleConditionNumberOfAttachments(recipients);
                        lc.Add(mncff);
                        break;
                    }
                // Minimum and maximum size come from two separate keys and are not compared here,
                // so a minimum above the maximum reaches the condition unchanged.
                case "10":
                    {
                        // Message Size
                        int minMessageSize = GetConditionValType<int>(type + RuleConMinEmailSize, param);
                        int maxMessageSize = GetConditionValType<int>(type + RuleConMaxEmailSize, param);
                        TorlaNorMessageRuleConditionEmailSize mncff = new TorlaNorMessageRuleConditionEmailSize(minMessageSize, maxMessageSize);
                        lc.Add(mncff);
                        break;
                    }
                // MailPriority is the System.Net.Mail enum, stored in the session as a value type.
                case "11":
                    {
                        // Mail Priority
                        MailPriority recipients = GetConditionValType<MailPriority>(type + RuleConMailPriority, param);
                        TorlaNorMessageRuleConditionPriority mncff = new TorlaNorMessageRuleConditionPriority(recipients);
                        lc.Add(mncff);
                        break;
                    }
                // Has Attachment (12) and For All Messages (15) take no settings, so no session
                // key is read for them.
                case "12":
                    {
                        // Has Attachment
                        TorlaNorMessageRuleConditionHasAttachment mncff = new TorlaNorMessageRuleConditionHasAttachment();
                        lc.Add(mncff);
                        break;
                    }
                case "13":
                    {
                        // Attachment Name
                        List<string> recipients = GetConditionRefType<List<string>>(type + RuleConAttchName, param);
                        bool IsCaseSensitive = GetConditionValType<bool>(type + RuleConAttchNameCaseStive, param);
                        // The zip-file flag is a third setting unique to code 13, read from its
                        // own key alongside the word list and case flag.
                        bool CheckZip = GetConditionValType<bool>(type + RuleConAttchNameCheckZipFile, param);
                        TorlaNorMessageRuleConditionAttachmentName mncff = new TorlaNorMessageRuleConditionAttachmentName(recipients, IsCaseSensitive, CheckZip);
                        lc.Add(mncff);
                        break;
                    }
                case "15":
                    {
                        // For All Messages
                        TorlaNorMessageRuleConditionForAllMessages mncff = new TorlaNorMessageRuleConditionForAllMessages();
                        lc.Add(mncff);
                        break;
                    }
                // Received (16) and Sent (17) each read a minimum and a maximum DateTime from
                // their own pair of keys; as with size, the two bounds are not checked against
                // each other.
                case "16":
                    {
                        // Received Date
                        DateTime minRecvedDate = GetConditionValType<DateTime>(type + RuleConRecvMinDate, param);
                        DateTime maxRecvedDate = GetConditionValType<DateTime>(type + RuleConRecvMaxDate, param);
                        TorlaNorMessageRuleConditionReceivedDate mncff = new TorlaNorMessageRuleConditionReceivedDate(minRecvedDate, maxRecvedDate);
                        lc.Add(mncff);
                        break;
                    }
                case "17":
                    {
                        // Sent Date
                        DateTime minSentDate = GetConditionValType<DateTime>(type + RuleConSendMinDate, param);
                        DateTime maxSentDate = GetConditionValType<DateTime>(type + RuleConSendMaxDate, param);
                        TorlaNorMessageRuleConditionSentDate mncff = new TorlaNorMessageRuleConditionSentDate(minSentDate, maxSentDate);
                        lc.Add(mncff);
                        break;
                    }
            }
        }

        // The list follows the order of s, not the numeric order of the codes: "10,0" gives the
        // size condition first, then the From condition.
        return lc;
    }
    /// <summary>
    /// Action counterpart of GetConditions: it parses s the same way (comma split, empty entries
    /// dropped, no trimming) and builds one action per code that reaches an la.Add call. String
    /// settings come through GetActionRefType, so they may be null.
    /// </summary>
    protected List<ITorlaNorMessageRuleAction> GetActions(string type, string s, string param)
    {
        // Get Actions
        List<ITorlaNorMessageRuleAction> la = new List<ITorlaNorMessageRuleAction>();
        // Null or empty s returns an empty list without touching the session.
        if (string.IsNullOrEmpty(s))
        {
            return la;
        }

        // Split items to Individual Actions
        string[] actions = s.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

        // Get attributes for Actions
        foreach (string action in actions)
        {
            // Codes whose case does not add to la, such as "4" or "12", and any unmatched text
            // leave the list unchanged.
            switch (action)
            {
                case "0":
                    {
                        // Reply with Template
                        break;
                    }
                case "1":
                    {
                        // Forward check
                        break;
                    }
                case "2":
                    {
                        // Delete from Inbox check
                        break;
                    }
                case "3":
                    {
                        // Move To Folders

                        string User = GetActionRefType<string>(type + RuleActMoveToFolderUser, param);
                        // User and destination folder come from separate keys, so either one may
                        // be null independently of the other.
                        string DestinationFolder = GetActionRefType<string>(type + RuleActMoveToFolderDest, param);

                        TorlaNorMessageRuleActionMoveToFolder mnra = new TorlaNorMessageRuleActionMoveToFolder(User, DestinationFolder);
                        la.Add(mnra);

                        break;
                    }
                case "6":
                    {
                        // Flag
                        TorlaNorMessageRuleActionFlag mnra = new TorlaNorMessageRuleActionFlag();
                        la.Add(mnra);

                        break;
                    }
                case "7":
                    {
                        // Mark Read
                        TorlaNorMessageRuleActionMarkRead mnra = new TorlaNorMessageRuleActionMarkRead();
                        la.Add(mnra);

                        break;
                    }
                case "9":
                    {
                        // Prefix Subject
                        string PrefixSubject = GetActionRefType<string>(type + RuleActPrefixSubject, param);
                        TorlaNorMessageRuleActionPrefixSubject mnra = new TorlaNorMessageRuleActionPrefixSubject(PrefixSubject);
                        la.Add(mnra);

                        break;
                    }
                // Field name and value are read independently; one can hold text while the other
                // is null.
                case "10":
                    {
                        // Add Line To Header
                        string FieldName = GetActionRefType<string>(type + RuleActFldName, param);
                        string FieldValue = GetActionRefType<string>(type + RuleActFldValue, param);
                        TorlaNorMessageRuleActionAddLineToHeader mnra = new TorlaNorMessageRuleActionAddLineToHeader(FieldName, FieldValue);
                        la.Add(mnra);

                        break;
                    }
                // Set Priority (11) is built with no arguments, like Flag (6), Mark Read (7) and
                // Remove Attachment (13), so no priority value is read from the session for it.
                case "11":
                    {
                        // Set Priority
                        TorlaNorMessageRuleActionPriority mnra = new TorlaNorMessageRuleActionPriority();
                        la.Add(mnra);

                        break;
                    }
                case "13":
                    {
                        // Remove Attachment
                        TorlaNorMessageRuleActionRemoveAttachment mnra = new TorlaNorMessageRuleActionRemoveAttachment();
                        la.Add(mnra);

                        break;
                    }
            }
        }
        // Order follows s: "9,3" yields the prefix action before the move action.
        return la;
    }
    /// <summary>
    /// Loads an existing rule's conditions into the dialog. Each condition's settings are written
    /// to the session under the type prefix, and CheckItemAt gets the index equal to the code that
    /// GetConditions maps back to the same condition type. A null list is ignored, and conditions
    /// of other types are skipped. Keys of conditions not in lc are not touched, so stale values
    /// stay unless ClearSessions ran first.
    /// </summary>
    protected void SetConditions(string type, List<ITorlaNorMessageRuleCondition> lc, RadListBox list1, string param)
    {
        if (lc == null)
        {
            return;
        }

        // Get attributes for conditions
        for (int i = 0; i < lc.Count; i++)
        {
            // The type tests run in this order and only the first matching branch runs for each
            // condition.
            if (lc[i] is TorlaNorMessageRuleConditionFromField)
            {
                TorlaNorMessageRuleConditionFromField mncff = lc[i] as TorlaNorMessageRuleConditionFromField;
                WebMail_Session.SetSessionRefType<List<string>>(type + RuleConFromAddr, mncff.Senders, param);
                // Index 0 matches case "0" in GetConditions; every later branch uses the same
                // code-to-index pairing.
                CheckItemAt(list1, 0);
            }
            else if (lc[i] is TorlaNorMessageRuleConditionToField)
            {
                TorlaNorMessageRuleConditionToField mncff = lc[i] as TorlaNorMessageRuleConditionToField;
                WebMail_Session.SetSessionRefType<List<string>>(type + RuleConToAddr, mncff.Recipients, param);
                CheckItemAt(list1, 1);
            }
            else if (lc[i] is TorlaNorMessageRuleConditionCCField)
            {
                TorlaNorMessageRuleConditionCCField mncff = lc[i] as TorlaNorMessageRuleConditionCCField;
                WebMail_Session.SetSessionRefType<List<string>>(type + RuleConCCAddr, mncff.CCList, param);
                CheckItemAt(list1, 2);
            }
            else if (lc[i] is TorlaNorMessageRuleConditionToOrCCFields)
            {
                // Writes the same To and CC keys as the To (1) and CC (2) branches, so the
                // condition later in lc overwrites the lists. For example, [To(a), ToOrCC(b, c)]
                // leaves the To key holding b, and GetConditions then builds both conditions from
                // b.
                TorlaNorMessageRuleConditionToOrCCFields mncff = lc[i] as TorlaNorMessageRuleConditionToOrCCFields;
                WebMail_Session.SetSessionRefType<List<string>>(type + RuleConToAddr, mncff.TOList, param);
                WebMail_Session.SetSessionRefType<List<string>>(type + RuleConCCAddr, mncff.CCList, param);

                CheckItemAt(list1, 3);
            }
            else if (lc[i] is TorlaNorMessageRuleConditionSubjectField)
            {
                TorlaNorMessageRuleConditionSubjectField mncff = lc[i] as TorlaNorMessageRuleConditionSubjectField;
                WebMail_Session.SetSessionRefType<List<string>>(type + RuleConSubject, mncff.Words, param);
                WebMail_Session.SetSessionValueType<bool>(type + RuleConSubjectCaseStive, mncff.IsCaseSensitive, param);
                CheckItemAt(list1, 4);
            }
            else if (lc[i] is TorlaNorMessageRuleConditionMessageBody)
            {
                TorlaNorMessageRuleConditionMessageBody mncff = lc[i] as TorlaNorMessageRuleConditionMessageBody;
                WebMail_Session.SetSessionRefType<List<string>>(type + RuleConMsgBody, mncff.Words, param);
                WebMail_Session.SetSessionValueType<bool>(type + RuleConMsgBodyCaseStive, mncff.IsCaseSensitive, param);
                CheckItemAt(list1, 5);
            }
            else if (lc[i] is TorlaNorMessageRuleConditionSubjectOrMessageBody)
            {
                TorlaNorMessageRuleConditionSubjectOrMessageBody mncff = lc[i] as TorlaNorMessageRuleConditionSubjectOrMessageBody;
                WebMail_Session.SetSessionRefType<List<string>>(type + RuleConSubjectOrMsgBody, mncff.Words, param);
                WebMail_Session.SetSessionValueType<bool>(type + RuleConSubjectOrMsgBodyCaseStive, mncff.IsCaseSensitive, param);
                CheckItemAt(list1, 6);
            }
            else if (lc[i] is TorlaNorMessageRuleConditionHeader)
            {
                TorlaNorMessageRuleConditionHeader mncff = lc[i] as TorlaNorMessageRuleConditionHeader;
                WebMail_Session.SetSessionRefType<List<string>>(type + RuleConHeader, mncff.Words, param);
                WebMail_Session.SetSessionValueType<bool>(type + RuleConHeaderCaseStive, mncff.IsCaseSensitive, param);
                // Index 8 pairs with case "8"; neither method has a branch for 7 or 14.
                CheckItemAt(list1, 8);
            }
            else if (lc[i] is TorlaNorMessageRuleConditionNumberOfAttachments)
            {
                TorlaNorMessageRuleConditionNumberOfAttachments mncff = lc[i] as TorlaNorMessageRuleConditionNumberOfAttachments;
                WebMail_Session.SetSessionValueType<int>(type + RuleConNoOfAttch, mncff.NumberofAttachments, param);
                CheckItemAt(list1, 9);
            }
            else if (lc[i] is TorlaNorMessageRuleConditionEmailSize)
            {
                TorlaNorMessageRuleConditionEmailSize mncff = lc[i] as TorlaNorMessageRuleConditionEmailSize;
                WebMail_Session.SetSessionValueType<int>(type + RuleConMinEmailSize, mncff.minEmailSize, param);
                WebMail_Session.SetSessionValueType<int>(type + RuleConMaxEmailSize, mncff.maxEmailSize, param);

                CheckItemAt(list1, 10);
            }
            else if (lc[i] is TorlaNorMessageRuleConditionPriority)
            {
                TorlaNorMessageRuleConditionPriority mncff = lc[i] as TorlaNorMessageRuleConditionPriority;
                WebMail_Session.SetSessionValueType<MailPriority>(type + RuleConMailPriority, mncff.MailPriority, param);
                CheckItemAt(list1, 11);
            }
            else if (lc[i] is TorlaNorMessageRuleConditionHasAttachment)
            {
                // Has Attachment carries no settings, so only its index is passed.
                CheckItemAt(list1, 12);
            }
            else if (lc[i] is TorlaNorMessageRuleConditionAttachmentName)
            {
                TorlaNorMessageRuleConditionAttachmentName mncff = lc[i] as TorlaNorMessageRuleConditionAttachmentName;
                WebMail_Session.SetSessionRefType<List<string>>(type + RuleConAttchName, mncff.Words, param);
                WebMail_Session.SetSessionValueType<bool>(type + RuleConAttchNameCaseStive, mncff.IsCaseSensitive, param);
                WebMail_Session.SetSessionValueType<bool>(type + RuleConAttchNameCheckZipFile, mncff.CheckInsideZipFile, param);
                
                CheckItemAt(list1, 13);
            }
            else if (lc[i] is TorlaNorMessageRuleConditionForAllMessages)
            {
                CheckItemAt(list1, 15);
            }
            else if (lc[i] is TorlaNorMessageRuleConditionReceivedDate)
            {
                TorlaNorMessageRuleConditionReceivedDate mncff = lc[i] as TorlaNorMessageRuleConditionReceivedDate;
                // The date bounds are stored as DateTime value types, which GetConditions reads
                // back through GetConditionValType<DateTime>.
                WebMail_Session.SetSessionValueType<DateTime>(type + RuleConRecvMinDate, mncff.minEmailReceivedDate, param);
                WebMail_Session.SetSessionValueType<DateTime>(type + RuleConRecvMaxDate, mncff.maxEmailReceivedDate, param);
                CheckItemAt(list1, 16);
            }
            else if (lc[i] is TorlaNorMessageRuleConditionSentDate)
            {
                TorlaNorMessageRuleConditionSentDate mncff = lc[i] as TorlaNorMessageRuleConditionSentDate;
                WebMail_Session.SetSessionValueType<DateTime>(type + RuleConSendMinDate, mncff.minEmailSentDate, param);
                WebMail_Session.SetSessionValueType<DateTime>(type + RuleConSendMaxDate, mncff.maxEmailSentDate, param);
                CheckItemAt(list1, 17);
            }
        }
    }
    /// <summary>
    /// Action counterpart of SetConditions: it writes each action's string settings to the session
    /// and passes list2 indices that match the GetActions codes 3, 6, 7, 9, 10, 11 and 13. A null
    /// la is ignored, and actions of other types are skipped.
    /// </summary>
    protected void SetActions(string type, List<ITorlaNorMessageRuleAction> la, RadListBox list2, string param)
    {
        if (la == null)
        {
            return;
        }

        // Get attributes for Actions
        for (int i = 0; i < la.Count; i++)
        {
            // Only the move, prefix-subject and header actions carry settings; the remaining
            // branches just pass their index.
            if (la[i] is TorlaNorMessageRuleActionMoveToFolder)
            {
                // Move To Folders

                TorlaNorMessageRuleActionMoveToFolder mnra = la[i] as TorlaNorMessageRuleActionMoveToFolder;
                // Null user or folder values are stored as they are, and GetActionRefType returns
                // them as null again.
                WebMail_Session.SetSessionRefType<string>(type + RuleActMoveToFolderUser, mnra.User, param);
                WebMail_Session.SetSessionRefType<string>(type + RuleActMoveToFolderDest, mnra.DestinationFolder, param);
                CheckItemAt(list2, 3);
            }
            else if (la[i] is TorlaNorMessageRuleActionFlag)
            {
                CheckItemAt(list2, 6);
            }
            else if (la[i] is TorlaNorMessageRuleActionMarkRead)
            {
                CheckItemAt(list2, 7);
            }
            else if (la[i] is TorlaNorMessageRuleActionPrefixSubject)
            {
                TorlaNorMessageRuleActionPrefixSubject mnra = la[i] as TorlaNorMessageRuleActionPrefixSubject;
                WebMail_Session.SetSessionRefType<string>(type + RuleActPrefixSubject, mnra.PrefixText, param);
                CheckItemAt(list2, 9);
            }
            else if (la[i] is TorlaNorMessageRuleActionAddLineToHeader)
            {
                TorlaNorMessageRuleActionAddLineToHeader mnra = la[i] as TorlaNorMessageRuleActionAddLineToHeader;
                WebMail_Session.SetSessionRefType<string>(type + RuleActFldName, mnra.FieldName, param);
                WebMail_Session.SetSessionRefType<string>(type + RuleActFldValue, mnra.FieldValue, param);
                CheckItemAt(list2, 10);
            }
            else if (la[i] is TorlaNorMessageRuleActionPriority)
            {
                // No setting of the priority action is written to the session, and GetActions
                // builds code 11 with no arguments.
                CheckItemAt(list2, 11);
            }
            else if (la[i] is TorlaNorMessageRuleActionRemoveAttachment)
            {
                CheckItemAt(list2, 13);
            }
        }
    }
}
