/*
 * Holds the state of a message-rule dialog in session, under keys built from a scope prefix plus a
 * field suffix, and converts that state to and from the rule library's condition and action
 * objects. GetType turns the "type" query value into the prefix. SetPredicate, SetConditions and
 * SetActions load an existing rule: they write each object's fields to session and tick the
 * matching checkbox in a list box. GetPredicate, GetConditions and GetActions go the other way,
 * building objects from a selected index or a comma-separated list of codes plus the stored
 * values. The codes must agree in both directions, and ClearSessions empties one prefix's keys.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Net.Mail;
using TaldaTec.TorlaNor.MessageRules;
using TaldaTec.TorlaNor.SMTP;

	public class WebAdmin_MsgRuleDialog : WebMail_Page
	{
		/// <summary>
		/// Scope prefixes that GetType returns; every session key in this class is one of these
		/// joined to a suffix below.
		/// </summary>
		protected const string SessionType_System = "System";
		protected const string SessionType_Domain = "Domain";
		protected const string SessionType_Group = "Group";
		protected const string SessionType_User = "User";

		/// <summary>
		/// The edit prefixes differ from the create ones, so a rule being edited and one being
		/// created in the same scope use separate session keys.
		/// </summary>
		protected const string SessionType_SystemEdit = "SystemEdit";
		protected const string SessionType_DomainEdit = "DomainEdit";
		protected const string SessionType_GroupEdit = "GroupEdit";
		protected const string SessionType_UserEdit = "UserEdit";

		/// <summary>
		/// Condition key suffixes. For example, prefix "Domain" with RuleConSubject gives the key
		/// "DomainRuleConSubject".
		/// </summary>
		protected const string RuleConFromAddr = "RuleConFromAddr";
		protected const string RuleConToAddr = "RuleConToAddr";
		protected const string RuleConCCAddr = "RuleConCCAddr";
		protected const string RuleConSubject = "RuleConSubject";
		protected const string RuleConSubjectCaseStive = "RuleConSubjectCaseStive";
		protected const string RuleConMsgBody = "RuleConMsgBody";
		protected const string RuleConMsgBodyCaseStive = "RuleConMsgBodyCaseStive";
		protected const string RuleConSubjectOrMsgBody = "RuleConSubjectOrMsgBody";
		protected const string RuleConSubjectOrMsgBodyCaseStive = "RuleConSubjectOrMsgBodyCaseStive";
		protected const string RuleConHeader = "RuleConHeader";
		protected const string RuleConHeaderCaseStive = "RuleConHeaderCaseStive";
		protected const string RuleConNoOfAttch = "RuleConNoOfAttch";
		protected const string RuleConMinEmailSize = "RuleConMinEmailSize";
		protected const string RuleConMaxEmailSize = "RuleConMaxEmailSize";
		protected const string RuleConMailPriority = "RuleConMailPriority";
		protected const string RuleConAttchName = "RuleConAttchName";
		protected const string RuleConAttchNameCaseStive = "RuleConAttchNameCaseStive";
		protected const string RuleConAttchNameCheckZipFile = "RuleConAttchNameCheckZipFile";
		protected const string RuleConRecvMinDate = "RuleConRecvMinDate";
		protected const string RuleConRecvMaxDate = "RuleConRecvMaxDate";
		protected const string RuleConSendMinDate = "RuleConSendMinDate";
		protected const string RuleConSendMaxDate = "RuleConSendMaxDate";

		/// <summary>
		/// Action key suffixes, read by GetActions and written by SetActions.
		/// </summary>
		public const string RuleActMoveToFolderUser = "RuleActMoveToFolderUser";
		public const string RuleActMoveToFolderDest = "RuleActMoveToFolderDest";
		public const string RuleActPrefixSubject = "RuleActPrefixSubject";
		public const string RuleActFldName = "RuleActFldName";
		public const string RuleActFldValue = "RuleActFldValue";

		/// <summary>
		/// Maps the "type" query value 0 to 7 onto a prefix, e.g. "5" gives "DomainEdit". A missing
		/// or other value gives an empty string, so keys then carry no prefix at all. Being
		/// parameterless, it hides Object.GetType for calls made through this class.
		/// </summary>
		protected string GetType()
		{
			string type = Request.QueryString["type"];

			switch (type)
			{
				case "0":
					return SessionType_System;
				case "1":
					return SessionType_Domain;
				case "2":
					return SessionType_Group;
				case "3":
					return SessionType_User;
				case "4":
					return SessionType_SystemEdit;
				case "5":
					return SessionType_DomainEdit;
				case "6":
					return SessionType_GroupEdit;
				case "7":
					return SessionType_UserEdit;
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Sets every condition and action key for the prefix to null, which makes the getters
		/// below fall back to their defaults; otherwise keys left from an earlier rule would be
		/// reused by GetConditions and GetActions.
		/// </summary>
		protected virtual void ClearSessions(string type)
		{	 
			this.Session[type + RuleConFromAddr] = null;
			this.Session[type + RuleConToAddr] = null;
			this.Session[type + RuleConCCAddr] = null;
			this.Session[type + RuleConSubject] = null;
			this.Session[type + RuleConSubjectCaseStive] = null;
			this.Session[type + RuleConMsgBody] = null;
			this.Session[type + RuleConMsgBodyCaseStive] = null;
			this.Session[type + RuleConSubjectOrMsgBody] = null;
			this.Session[type + RuleConSubjectOrMsgBodyCaseStive] = null;
			this.Session[type + RuleConHeader] = null;
			this.Session[type + RuleConHeaderCaseStive] = null;
			this.Session[type + RuleConNoOfAttch] = null;
			this.Session[type + RuleConMinEmailSize] = null;
			this.Session[type + RuleConMaxEmailSize] = null;
			this.Session[type + RuleConMailPriority] = null;
			this.Session[type + RuleConAttchName] = null;
			this.Session[type + RuleConAttchNameCaseStive] = null;
			this.Session[type + RuleConAttchNameCheckZipFile] = null;

			this.Session[type + RuleConRecvMinDate] = null;
			this.Session[type + RuleConRecvMaxDate] = null;

			this.Session[type + RuleConSendMinDate] = null;
			this.Session[type + RuleConSendMaxDate] = null;

			// Actions

			this.Session[type + RuleActMoveToFolderUser] = null;
			this.Session[type + RuleActMoveToFolderDest] = null;
			this.Session[type + RuleActPrefixSubject] = null;
			this.Session[type + RuleActFldName] = null;
			this.Session[type + RuleActFldValue] = null;
		}

		/// <summary>
		/// Returns the stored value unboxed, or default(T) when the key is unset: false, 0,
		/// DateTime.MinValue or MailPriority.Normal. T must match the stored type exactly, since
		/// unboxing a boxed int as, say, a long throws InvalidCastException.
		/// </summary>
		protected T GetConditionValType<T>(string skey) where T: struct
		{
			return (this.Session[skey] != null ? (T)this.Session[skey] : default(T));
		}

		/// <summary>
		/// An unset key yields a new empty T, so list-based conditions get an empty list rather
		/// than null; a stored value of another type yields null through the as cast.
		/// </summary>
		protected T GetConditionRefType<T>(string skey) where T :  class, new()
		{
			return (this.Session[skey] != null ? this.Session[skey] as T : new T());
		}

		/// <summary>
		/// Same rule as GetConditionValType, used for action values.
		/// </summary>
		protected T GetActionValType<T>(string skey) where T : struct
		{
			return (this.Session[skey] != null ? (T)this.Session[skey] : default(T));
		}

		/// <summary>
		/// Unlike GetConditionRefType, returns null when the key is unset, so action constructors
		/// can receive null strings.
		/// </summary>
		protected T GetActionRefType<T>(string skey) where T : class
		{
			return (this.Session[skey] != null ? this.Session[skey] as T : null);
		}

		/// <summary>
		/// Inverse of SetPredicate: index 1 gives OR, 2 gives AND, and any other index, including 0
		/// or -1, gives NOT.
		/// </summary>
		protected MessageRulePredicate GetPredicate(int selectedIndex)
		{
			switch (selectedIndex)
			{
				case 1:
					return MessageRulePredicate.OR;
				case 2:
					return MessageRulePredicate.AND;
				default:
					return MessageRulePredicate.NOT;
			}
		}

		/// <summary>
		/// Builds conditions in the order the codes appear in s, e.g. "0,4" gives a From condition
		/// then a Subject condition. Codes without a case, such as 7 or 14, add nothing, and a
		/// repeated code adds the condition twice. Values come from session under the prefix, with
		/// defaults when unset.
		/// </summary>
		protected List<ITorlaNorMessageRuleCondition> GetConditions(string type, string s)
		{
			List<ITorlaNorMessageRuleCondition> lst = new List<ITorlaNorMessageRuleCondition>();

			if (String.IsNullOrEmpty(s))
				return lst;

			// RemoveEmptyEntries turns "0,,4," into just "0" and "4".
			string[] str = s.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

			foreach (string val in str)
			{
				switch (val)
				{
					case "0":
						{
							List<string> l = this.GetConditionRefType<List<string>>(type + RuleConFromAddr);
							TorlaNorMessageRuleConditionFromField cd = new TorlaNorMessageRuleConditionFromField(l);
							lst.Add(cd);
						}
						break;
					case "1":
						{
							List<string> l = this.GetConditionRefType<List<string>>(type + RuleConToAddr);
							TorlaNorMessageRuleConditionToField cd = new TorlaNorMessageRuleConditionToField(l);
							lst.Add(cd);
						}
						break;
					case "2":
						{
							List<string> l = this.GetConditionRefType<List<string>>(type + RuleConCCAddr);
							TorlaNorMessageRuleConditionCCField cd = new TorlaNorMessageRuleConditionCCField(l);
							lst.Add(cd);
						}
						break;
					case "3":
						{
							// Reads the same To and CC keys as codes 1 and 2, so codes 1, 2 and 3
							// all draw on the same two stored lists.
							List<string> ll = this.GetConditionRefType<List<string>>(type + RuleConToAddr);
							List<string> lr = this.GetConditionRefType<List<string>>(type + RuleConCCAddr);
							TorlaNorMessageRuleConditionToOrCCFields cd = new TorlaNorMessageRuleConditionToOrCCFields(ll, lr);
							lst.Add(cd);
						}
						break;
					case "4":
						{
							List<string> l = this.GetConditionRefType<List<string>>(type + RuleConSubject);
							bool stive = this.GetConditionValType<bool>(type + RuleConSubjectCaseStive);
							TorlaNorMessageRuleConditionSubjectField cd = new TorlaNorMessageRuleConditionSubjectField(l, stive);
							lst.Add(cd);
						}
						break;
					case "5":
						{
							List<string> l = this.GetConditionRefType<List<string>>(type + RuleConMsgBody);
							bool stive = this.GetConditionValType<bool>(type + RuleConMsgBodyCaseStive);
							TorlaNorMessageRuleConditionMessageBody cd = new TorlaNorMessageRuleConditionMessageBody(l, stive);
							lst.Add(cd);
						}
						break;
					case "6":
						{
							List<string> l = this.GetConditionRefType<List<string>>(type + RuleConSubjectOrMsgBody);
							bool stive = this.GetConditionValType<bool>(type + RuleConSubjectOrMsgBodyCaseStive);
							TorlaNorMessageRuleConditionSubjectOrMessageBody cd = new TorlaNorMessageRuleConditionSubjectOrMessageBody(l, stive);
							lst.Add(cd);
						}
						break;
					case "8":
						{
							List<string> l = this.GetConditionRefType<List<string>>(type + RuleConHeader);
							bool stive = this.GetConditionValType<bool>(type + RuleConHeaderCaseStive);
							TorlaNorMessageRuleConditionHeader cd = new TorlaNorMessageRuleConditionHeader(l, stive);
							lst.Add(cd);
						}
						break;
					case "9":
						{
							int numOfAttch = this.GetConditionValType<int>(type + RuleConNoOfAttch);
							TorlaNorMessageRuleConditionNumberOfAttachments cd =
								new TorlaNorMessageRuleConditionNumberOfAttachments(numOfAttch);
							lst.Add(cd);
						}
						break;
					case "10":
						{
							// Both bounds read as 0 when unset.
							int minsize = this.GetConditionValType<int>(type + RuleConMinEmailSize);
							int maxsize = this.GetConditionValType<int>(type + RuleConMaxEmailSize);

							TorlaNorMessageRuleConditionEmailSize cd =
								new TorlaNorMessageRuleConditionEmailSize(minsize, maxsize);
							lst.Add(cd);
						}
						break;
					case "11":
						{
							// An unset priority reads as MailPriority.Normal, the enum's zero
							// value.
							MailPriority priority = this.GetConditionValType<MailPriority>(type + RuleConMailPriority);
							TorlaNorMessageRuleConditionPriority cd = new TorlaNorMessageRuleConditionPriority(priority);
							lst.Add(cd);
						}
						break;
					case "12":
						{
							// Codes 12 and 15 carry no values, so nothing is read from session for
							// them.
							TorlaNorMessageRuleConditionHasAttachment cd = new TorlaNorMessageRuleConditionHasAttachment();
							lst.Add(cd);
						}
						break;
					case "13":
						{
							List<string> l = this.GetConditionRefType<List<string>>(type + RuleConAttchName);
							bool stive = this.GetConditionValType<bool>(type + RuleConAttchNameCaseStive);
							// Both flags read as false when unset.
							bool zipfile = this.GetConditionValType<bool>(type + RuleConAttchNameCheckZipFile);

							TorlaNorMessageRuleConditionAttachmentName cd =
								new TorlaNorMessageRuleConditionAttachmentName(l, stive, zipfile);
							lst.Add(cd);
						}
						break;
					case "15":
						{
							TorlaNorMessageRuleConditionForAllMessages cd = new TorlaNorMessageRuleConditionForAllMessages();
							lst.Add(cd);
						}
						break;
					case "16":
						{
							// Unset dates come back as DateTime.MinValue; the same holds for the
							// sent dates below.
							DateTime mindate = this.GetConditionValType<DateTime>(type + RuleConRecvMinDate);
							DateTime maxdate = this.GetConditionValType<DateTime>(type + RuleConRecvMaxDate);
							TorlaNorMessageRuleConditionReceivedDate cd = new TorlaNorMessageRuleConditionReceivedDate(mindate, maxdate);
							lst.Add(cd);
						}
						break;
					case "17":
						{
							DateTime mindate = this.GetConditionValType<DateTime>(type + RuleConSendMinDate);
							DateTime maxdate = this.GetConditionValType<DateTime>(type + RuleConSendMaxDate);
							TorlaNorMessageRuleConditionSentDate cd = new TorlaNorMessageRuleConditionSentDate(mindate, maxdate);
							lst.Add(cd);
						}
						break;
				}
			}

			return lst;
		}

		/// <summary>
		/// Builds actions the same way GetConditions builds conditions; codes 0, 1 and 2 and any
		/// code without a case add nothing, and MoveToFolder, PrefixSubject and AddLineToHeader
		/// receive null strings when their keys are unset.
		/// </summary>
		protected List<ITorlaNorMessageRuleAction> GetActions(string type, string s)
		{
			List<ITorlaNorMessageRuleAction> lst = new List<ITorlaNorMessageRuleAction>();

			if (String.IsNullOrEmpty(s))
				return lst;

			string[] arrStr = s.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

			foreach (string val in arrStr)
			{
				switch (val)
				{
					case "0":
						break;
					case "1":
						break;
					case "2":
						break;
					case "3":
						{
							string user = this.GetActionRefType<string>(type + RuleActMoveToFolderUser);
							string dest = this.GetActionRefType<string>(type + RuleActMoveToFolderDest);
							TorlaNorMessageRuleActionMoveToFolder ad = new TorlaNorMessageRuleActionMoveToFolder(user, dest);
							lst.Add(ad);
						}
						break;
					case "6":
						{
							// Flag, MarkRead, Priority and RemoveAttachment are built without
							// arguments, so no session value affects them.
							TorlaNorMessageRuleActionFlag ad = new TorlaNorMessageRuleActionFlag();
							lst.Add(ad);
						}
						break;
					case "7":
						{
							TorlaNorMessageRuleActionMarkRead ad = new TorlaNorMessageRuleActionMarkRead();
							lst.Add(ad);
						}
						break;
					case "9":
						{
							string s1 = this.GetActionRefType<string>(type + RuleActPrefixSubject);
							TorlaNorMessageRuleActionPrefixSubject ad = new TorlaNorMessageRuleActionPrefixSubject(s1);
							lst.Add(ad);
						}
						break;
					case "10":
						{
							string fldname = this.GetActionRefType<string>(type + RuleActFldName);
							string fldvalue = this.GetActionRefType<string>(type + RuleActFldValue);
							TorlaNorMessageRuleActionAddLineToHeader ad = new TorlaNorMessageRuleActionAddLineToHeader(fldname, fldvalue);
							lst.Add(ad);
						}
						break;
					case "11":
						{
							TorlaNorMessageRuleActionPriority ad = new TorlaNorMessageRuleActionPriority();
							lst.Add(ad);
						}
						break;
					case "13":
						{
							TorlaNorMessageRuleActionRemoveAttachment ad = new TorlaNorMessageRuleActionRemoveAttachment();
							lst.Add(ad);
						}
						break;
				}
			}
			return lst;
		}

		/// <summary>
		/// Selects index 1 for OR, 2 for AND, and 0 for NOT or any other value, so GetPredicate on
		/// the resulting index gives back OR, AND, or NOT for everything else.
		/// </summary>
		protected void SetPredicate(MessageRulePredicate p, Telerik.Web.UI.RadComboBox cbpred)
		{
			switch (p)
			{
				case MessageRulePredicate.OR:
					cbpred.SelectedIndex = 1;
					break;
				case MessageRulePredicate.AND:
					cbpred.SelectedIndex = 2;
					break;
				default:
				cbpred.SelectedIndex = 0;
					break;
			}
		}

		/// <summary>
		/// Loads a rule's conditions: each one's fields go to the keys GetConditions reads for its
		/// code, and the checkbox at that same index is ticked. A null list does nothing, and keys
		/// or checkboxes not touched here keep whatever they held before.
		/// </summary>
		protected void SetConditions(string type, List<ITorlaNorMessageRuleCondition> lc, Telerik.Web.UI.RadListBox list1)
		{
			if (lc == null)
				return;

			for (int i = 0; i < lc.Count; i++)
			{
				if (lc[i] is TorlaNorMessageRuleConditionFromField)
				{
					TorlaNorMessageRuleConditionFromField cd = lc[i] as TorlaNorMessageRuleConditionFromField;
					this.Session[type + RuleConFromAddr] = cd.Senders;
					CheckItemAt(list1, 0);
				}
				else if (lc[i] is TorlaNorMessageRuleConditionToField)
				{
					TorlaNorMessageRuleConditionToField cd = lc[i] as TorlaNorMessageRuleConditionToField;
					this.Session[type + RuleConToAddr] = cd.Recipients;
					CheckItemAt(list1, 1);
				}
				else if (lc[i] is TorlaNorMessageRuleConditionCCField)
				{
					TorlaNorMessageRuleConditionCCField cd = lc[i] as TorlaNorMessageRuleConditionCCField;
					this.Session[type + RuleConCCAddr] = cd.CCList;
					CheckItemAt(list1, 2);
				}
				else if (lc[i] is TorlaNorMessageRuleConditionToOrCCFields)
				{
					// Writes the same keys as the To and CC branches, so with both a To condition
					// and a To-or-CC condition in the list, whichever comes later sets the stored
					// recipients.
					TorlaNorMessageRuleConditionToOrCCFields cd = lc[i] as TorlaNorMessageRuleConditionToOrCCFields;
					this.Session[type + RuleConToAddr] = cd.TOList;
					this.Session[type + RuleConCCAddr] = cd.CCList;
					CheckItemAt(list1, 3);
				}
				else if (lc[i] is TorlaNorMessageRuleConditionSubjectField)
				{
					TorlaNorMessageRuleConditionSubjectField cd = lc[i] as TorlaNorMessageRuleConditionSubjectField;
					this.Session[type + RuleConSubject] = cd.Words;
					this.Session[type + RuleConSubjectCaseStive] = cd.IsCaseSensitive;
					CheckItemAt(list1, 4);
				}
				else if (lc[i] is TorlaNorMessageRuleConditionMessageBody)
				{
					TorlaNorMessageRuleConditionMessageBody cd = lc[i] as TorlaNorMessageRuleConditionMessageBody;
					this.Session[type + RuleConMsgBody] = cd.Words;
					this.Session[type + RuleConMsgBodyCaseStive] = cd.IsCaseSensitive;
					CheckItemAt(list1, 5);
				}
				else if (lc[i] is TorlaNorMessageRuleConditionSubjectOrMessageBody)
				{
					TorlaNorMessageRuleConditionSubjectOrMessageBody cd = lc[i] as TorlaNorMessageRuleConditionSubjectOrMessageBody;
					this.Session[type + RuleConSubjectOrMsgBody] = cd.Words;
					this.Session[type + RuleConSubjectOrMsgBodyCaseStive] = cd.IsCaseSensitive;
					CheckItemAt(list1, 6);
				}
				else if (lc[i] is TorlaNorMessageRuleConditionHeader)
				{
					TorlaNorMessageRuleConditionHeader cd = lc[i] as TorlaNorMessageRuleConditionHeader;
					this.Session[type + RuleConHeader] = cd.Words;
					this.Session[type + RuleConHeaderCaseStive] = cd.IsCaseSensitive;
					CheckItemAt(list1, 8);
				}
				else if (lc[i] is TorlaNorMessageRuleConditionNumberOfAttachments)
				{
					TorlaNorMessageRuleConditionNumberOfAttachments cd = lc[i] as TorlaNorMessageRuleConditionNumberOfAttachments;
					this.Session[type + RuleConNoOfAttch] = cd.NumberofAttachments;
					CheckItemAt(list1, 9);
				}
				else if (lc[i] is TorlaNorMessageRuleConditionEmailSize)
				{
					TorlaNorMessageRuleConditionEmailSize cd = lc[i] as TorlaNorMessageRuleConditionEmailSize;
					// GetConditions reads these back with GetConditionValType<int>, so the stored
					// values must be boxed ints for that read to succeed.
					this.Session[type + RuleConMinEmailSize] = cd.minEmailSize;
					this.Session[type + RuleConMaxEmailSize] = cd.maxEmailSize;
					CheckItemAt(list1, 10);
				}
				else if (lc[i] is TorlaNorMessageRuleConditionPriority)
				{
					TorlaNorMessageRuleConditionPriority cd = lc[i] as TorlaNorMessageRuleConditionPriority;
					this.Session[type + RuleConMailPriority] = cd.MailPriority;
					CheckItemAt(list1, 11);
				}
				else if (lc[i] is TorlaNorMessageRuleConditionHasAttachment)
				{
					// This condition and the all-messages one store no values; only the ticked
					// checkbox records them.
					CheckItemAt(list1, 12);
				}
				else if (lc[i] is TorlaNorMessageRuleConditionAttachmentName)
				{
					TorlaNorMessageRuleConditionAttachmentName cd = lc[i] as TorlaNorMessageRuleConditionAttachmentName;
					this.Session[type + RuleConAttchName] = cd.Words;
					this.Session[type + RuleConAttchNameCaseStive] = cd.IsCaseSensitive;
					this.Session[type + RuleConAttchNameCheckZipFile] = cd.CheckInsideZipFile;
					CheckItemAt(list1, 13);
				}
				else if (lc[i] is TorlaNorMessageRuleConditionForAllMessages)
				{
					CheckItemAt(list1, 15);
				}
				else if (lc[i] is TorlaNorMessageRuleConditionReceivedDate)
				{
					TorlaNorMessageRuleConditionReceivedDate cd = lc[i] as TorlaNorMessageRuleConditionReceivedDate;
					this.Session[type + RuleConRecvMinDate] = cd.minEmailReceivedDate;
					this.Session[type + RuleConRecvMaxDate] = cd.maxEmailReceivedDate;
					CheckItemAt(list1, 16);
				}
				else if (lc[i] is TorlaNorMessageRuleConditionSentDate)
				{
					TorlaNorMessageRuleConditionSentDate cd = lc[i] as TorlaNorMessageRuleConditionSentDate;
					this.Session[type + RuleConSendMinDate] = cd.minEmailSentDate;
					this.Session[type + RuleConSendMaxDate] = cd.maxEmailSentDate;
					CheckItemAt(list1, 17);
				}
			}
		}

		/// <summary>
		/// Loads actions the way SetConditions loads conditions, using the action codes of
		/// GetActions as checkbox indices; a null list does nothing.
		/// </summary>
		protected void SetActions(string type, List<ITorlaNorMessageRuleAction> la, Telerik.Web.UI.RadListBox list2)
		{
			if (la == null)
				return;

			for (int i = 0; i < la.Count; i++)
			{
				if (la[i] is TorlaNorMessageRuleActionMoveToFolder)
				{
					TorlaNorMessageRuleActionMoveToFolder ad = la[i] as TorlaNorMessageRuleActionMoveToFolder;
					this.Session[type + RuleActMoveToFolderUser] = ad.User;
					this.Session[type + RuleActMoveToFolderDest] = ad.DestinationFolder;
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
					TorlaNorMessageRuleActionPrefixSubject ad = la[i] as TorlaNorMessageRuleActionPrefixSubject;
					this.Session[type + RuleActPrefixSubject] = ad.PrefixText;
					CheckItemAt(list2, 9);
				}
				else if (la[i] is TorlaNorMessageRuleActionAddLineToHeader)
				{
					TorlaNorMessageRuleActionAddLineToHeader ad = la[i] as TorlaNorMessageRuleActionAddLineToHeader;
					this.Session[type + RuleActFldName] = ad.FieldName;
					this.Session[type + RuleActFldValue] = ad.FieldValue;
					CheckItemAt(list2, 10);
				}
				else if (la[i] is TorlaNorMessageRuleActionPriority)
				{
					// Priority, like Flag, MarkRead and RemoveAttachment, stores nothing and only
					// ticks its checkbox.
					CheckItemAt(list2, 11);
				}
				else if (la[i] is TorlaNorMessageRuleActionRemoveAttachment)
				{
					CheckItemAt(list2, 13);
				}
			}
		}

		/// <summary>
		/// Ticks the item at index by taking its first child control as a CheckBox; it never
		/// unticks. An index past the item count throws, and a first control that is not a CheckBox
		/// leaves chk null, so the next line throws NullReferenceException.
		/// </summary>
		protected void CheckItemAt(Telerik.Web.UI.RadListBox lst, int index)
		{
			System.Web.UI.WebControls.CheckBox chk = lst.Items[index].Controls[0] as System.Web.UI.WebControls.CheckBox;
			chk.Checked = true;
		}
	}
