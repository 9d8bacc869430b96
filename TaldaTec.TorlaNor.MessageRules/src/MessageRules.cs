/*
 * Holds the rule actions and conditions that process a stored mail message. A condition's
 * IsConditionMet returns whether the message matches, and writes a result object through its ref
 * parameter. The attachment-name condition is the only condition here that writes a non-null
 * result: a list of matching attachment indexes, which the remove-attachment action reads from the
 * list passed to its Execute. Each action's Execute reports success as a bool and works in one of
 * three ways. It either reloads the MIME file at PathOfMail, edits a header and saves it back;
 * changes attributes on the passed message; or adds the message to a folder of a user found
 * through TorlaNorConfigManager.Instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Collections.Specialized;
using System.Xml.Serialization;
using TaldaTec.TorlaNor.Config;

namespace TaldaTec.TorlaNor.MessageRules
{
    #region Action Classes
  
    #region Header

    /// <summary>
    /// Sets one header field on the message file. The field name and value come from the
    /// constructor and can be changed through FieldName and FieldValue before Execute runs.
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleActionAddLineToHeader : ITorlaNorMessageRuleAction
    {
        #region Member Variables

        private string m_fieldName;
        private string m_fieldValue;

        private TorlaNorMailMessage m_mail;
        /// <summary>
        /// Path of the message's MIME file on disk. The header-editing actions load from this path
        /// and save back to it, so it must be set before their Execute is called.
        /// </summary>
        private string m_pathOfMail;

        #endregion

        public TorlaNorMessageRuleActionAddLineToHeader(string fieldName, string fieldValue)
        {
            m_fieldName = fieldName;
            m_fieldValue = fieldValue;
        }

        #region ITorlaNorMessageRuleAction Members

        public TorlaNorMailMessage Mail
        {
            get
            {
                return m_mail;
            }
            set
            {
                m_mail = value;
            }
        }

        public string PathOfMail
        {
            get
            {
                return m_pathOfMail;
            }
            set
            {
                m_pathOfMail = value;
            }
        }

        #endregion
        #region TorlaNorMessageRuleActionAddLineToHeader Members

        public string FieldName
        {
            get
            {
                return m_fieldName;

            }
            set
            {
                m_fieldName = value;
            }
        }

        public string FieldValue
        {
            get
            {
                return m_fieldValue;

            }
            set
            {
                m_fieldValue = value;
            }
        }


        #endregion

        /// <summary>
        /// Reloads the message from PathOfMail, changes the named header field on the loaded copy
        /// and writes it back to the same path. The result is the result of the save, so a field
        /// change that is not saved reports false.
        /// </summary>
        public bool Execute(TorlaNorMailMessage mail, List<ITorlaNorMessageRuleConditionOutput> extraInformationFromCondition)
        {
            // The parameter is overwritten with a fresh load from the file, so the edit starts
            // from the stored content and not from the caller's in-memory instance.
            mail = new TorlaNorMailMessage(PathOfMail);

            mail.ChangeHeaderField(FieldName, FieldValue);

            if (mail.SaveToMIMEFile(PathOfMail, true))
            {
                return true;

            }

            return false; 
        }
    }

    #endregion


    #region Utility

    /// <summary>
    /// Stores the message in the user's Inbox and also in a second, named folder of the same user.
    /// The folder name and user name come from the constructor.
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleActionCopyToFolder : ITorlaNorMessageRuleAction
    {
        #region Member Variables
        private string m_destinationFolder;
        private TorlaNorMailMessage m_mail;
        private string m_pathOfMail;
        private string m_user;
        /// <summary>
        /// Configuration singleton, captured when the action is constructed and used later to look
        /// up the user's folders.
        /// </summary>
        TorlaNorConfigManager m_mConfig;

        #endregion

        public TorlaNorMessageRuleActionCopyToFolder(string user, string destinationFolder)
        {
            m_user = user;
            m_destinationFolder = destinationFolder;
            // The field has no initializer, so this branch runs on every construction and always
            // takes the shared instance.
            if (m_mConfig == null)
            {
                m_mConfig = TorlaNorConfigManager.Instance;
            }
        }

        #region ITorlaNorMessageRuleAction Members
        public TorlaNorMailMessage Mail
        {
            get
            {
                return m_mail;
            }
            set
            {
                m_mail = value;
            }
        }

        public string PathOfMail
        {
            get
            {
                return m_pathOfMail;
            }
            set
            {
                m_pathOfMail = value;
            }
        }

        #endregion

        #region TorlaNorMessageRuleActionCopyToFolder Members
        public string DestinationFolder
        {
            get
            {
                return m_destinationFolder;
            }
            set
            {
                m_destinationFolder = value;
            }
        }

        public string User
        {
            get
            {
                return m_user;
            }
            set
            {
                m_user = value;
            }
        }

        #endregion

        /// <summary>
        /// Adds the same message to "Inbox" and then to the destination folder, looking the user up
        /// each time. Both adds run no matter how the first one went. Success needs both AddItem
        /// calls to return a non-empty string. For example, if Inbox returns "a1" and the
        /// destination returns "", the result is false, yet the Inbox copy stays where it was
        /// added.
        /// </summary>
        public bool Execute(TorlaNorMailMessage mail, List<ITorlaNorMessageRuleConditionOutput> extraInformationFromCondition)
        {
            m_mail = mail;
            string AddItemResult = null;
            string DestinationAddItemResult = null;

            ITorlaNorFolder SourceFolder = m_mConfig.GetUser(User).GetFolder<TorlaNorMailBase>("Inbox");
            AddItemResult = SourceFolder.AddItem(Mail);

            ITorlaNorFolder DestinationFolder = m_mConfig.GetUser(User).GetFolder<TorlaNorMailBase>(m_destinationFolder);
            DestinationAddItemResult = DestinationFolder.AddItem(Mail);

            // A null or empty string from AddItem counts as a failed add for either folder.
            if (string.IsNullOrEmpty(AddItemResult) || string.IsNullOrEmpty(DestinationAddItemResult))
            {
                return false;
            }

            return true;
        }
    }

    #endregion

    #region Delete

    /// <summary>
    /// Handles a delete by adding the message to the user's folder named "deleted items". Unlike
    /// the copy action, it does not also add the message to the Inbox.
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleActionDelete : ITorlaNorMessageRuleAction
    {
        #region Member Variables
 
        private TorlaNorMailMessage m_mail;
        private string m_pathOfMail;
        private string m_user;
        TorlaNorConfigManager m_mConfig;

        #endregion

        public TorlaNorMessageRuleActionDelete(string user)
        {
            m_user = user;
            m_mConfig = TorlaNorConfigManager.Instance;
        }

        #region ITorlaNorMessageRuleAction Members
        public TorlaNorMailMessage Mail
        {
            get
            {
                return m_mail;
            }
            set
            {
                m_mail = value;
            }
        }

        public string PathOfMail
        {
            get
            {
                return m_pathOfMail;
            }
            set
            {
                m_pathOfMail = value;
            }
        }

        #endregion

        #region TorlaNorMessageRuleActionDelete Members
        
        public string User
        {
            get
            {
                return m_user;
            }
            set
            {
                m_user = value;
            }
        }

        #endregion

        /// <summary>
        /// Success means AddItem on "deleted items" returned a non-empty string. Nothing else is
        /// checked.
        /// </summary>
        public bool Execute(TorlaNorMailMessage mail, List<ITorlaNorMessageRuleConditionOutput> extraInformationFromCondition)
        {
            m_mail = mail;
            string AddItemResult = null;

            ITorlaNorFolder DestinationFolder = m_mConfig.GetUser(User).GetFolder<TorlaNorMailBase>("deleted items");
            AddItemResult = DestinationFolder.AddItem(Mail);            

            if (string.IsNullOrEmpty(AddItemResult))
            {
                return false;
            }

            return true;
        }
    }

    #endregion

    #region Flag

    /// <summary>
    /// Marks the passed message as flagged by changing an attribute on it. This action does not
    /// load or save the MIME file.
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleActionFlag : ITorlaNorMessageRuleAction
    {
        #region Member Variables

        private TorlaNorMailMessage m_mail;
        private string m_pathOfMail;

        #endregion

        #region ITorlaNorMessageRuleAction Members
        public TorlaNorMailMessage Mail
        {
            get
            {
                return m_mail;
            }
            set
            {
                m_mail = value;
            }
        }

        public string PathOfMail
        {
            get
            {
                return m_pathOfMail;
            }
            set
            {
                m_pathOfMail = value;
            }
        }

        #endregion

        public bool Execute(TorlaNorMailMessage mail, List<ITorlaNorMessageRuleConditionOutput> extraInformationFromCondition)
        {
            m_mail = mail;

            // ChangeAttribute takes a name/value collection; here it holds the single pair
            // FLAGGED=SET.
            NameValueCollection getFlagAttributes = new NameValueCollection();
            getFlagAttributes.Add("FLAGGED", "SET");

            // The result is whatever ChangeAttribute returns.
            if (mail.ChangeAttribute(getFlagAttributes))
            {
                return true;
            }

            return false;
        }
    }
    
    #endregion

    #region Forward

    /// <summary>
    /// Carries the user name and the forwarding address for a forward rule. Both are set in the
    /// constructor and can be replaced through the properties.
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleActionForward : ITorlaNorMessageRuleAction
    {
        #region Member Variables

        /// <summary>
        /// Target address, held as a TorlaNorMailAddress rather than a plain string.
        /// </summary>
        private TorlaNorMailAddress m_forwardToAddress;
        private TorlaNorMailMessage m_mail;
        private string m_pathOfMail;
        private string m_user;

        public TorlaNorMessageRuleActionForward(string user, TorlaNorMailAddress forwardToAddress)
        {
            m_user = user;
            m_forwardToAddress = forwardToAddress;
        }

        #endregion

        #region ITorlaNorMessageRuleAction Members
        public TorlaNorMailMessage Mail
        {
            get
            {
                return m_mail;
            }
            set
            {
                m_mail = value;
            }
        }

        public string PathOfMail
        {
            get
            {
                return m_pathOfMail;
            }
            set
            {
                m_pathOfMail = value;
            }
        }

        #endregion

        #region TorlaNorMessageRuleActionForward Members

        public TorlaNorMailAddress ForwardToAddress
        {
            get
            {
                return m_forwardToAddress;
            }
            set
            {
                m_forwardToAddress = value;
            }
        }

        public string User
        {
            get
            {
                return m_user;
            }
            set
            {
                m_user = value;
            }
        }

        #endregion

        public bool Execute(TorlaNorMailMessage mail, List<ITorlaNorMessageRuleConditionOutput> extraInformationFromCondition)
        {

            return true;
        }
    }
    #endregion


    #region Mark Read

    /// <summary>
    /// Marks the passed message as read by setting its UNREAD attribute to NOTSET. Like the flag
    /// action, it works on the in-memory message and saves nothing to disk.
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleActionMarkRead : ITorlaNorMessageRuleAction
    {
        #region Member Variables

        private TorlaNorMailMessage m_mail;
        private string m_pathOfMail;

        #endregion

        #region ITorlaNorMessageRuleAction Members
        public TorlaNorMailMessage Mail
        {
            get
            {
                return m_mail;
            }
            set
            {
                m_mail = value;
            }
        }

        public string PathOfMail
        {
            get
            {
                return m_pathOfMail;
            }
            set
            {
                m_pathOfMail = value;
            }
        }

        #endregion

        public bool Execute(TorlaNorMailMessage mail, List<ITorlaNorMessageRuleConditionOutput> extraInformationFromCondition)
        {
            m_mail = mail;
            NameValueCollection getMarkAsReadAttributes = new NameValueCollection();
            getMarkAsReadAttributes.Add("UNREAD", "NOTSET");

            // Uses the Mail property's field, set on the line above, so it is the same object as
            // the parameter.
            if (m_mail.ChangeAttribute(getMarkAsReadAttributes))
            {
                return true;
            }

            return false;
        }
    }
    
    #endregion

    #region Move

    /// <summary>
    /// Places the message in one named folder of the user. The Inbox is not touched.
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleActionMoveToFolder : ITorlaNorMessageRuleAction
    {
        #region Member Variables
        private string m_destinationFolder;
        private TorlaNorMailMessage m_mail;
        private string m_pathOfMail;
        private string m_user;
        TorlaNorConfigManager m_mConfig;

        #endregion

        public TorlaNorMessageRuleActionMoveToFolder(string user, string destinationFolder)
        {
            m_user = user;
            m_destinationFolder = destinationFolder;
        }

        #region ITorlaNorMessageRuleAction Members
        public TorlaNorMailMessage Mail
        {
            get
            {
                return m_mail;
            }
            set
            {
                m_mail = value;
            }
        }

        public string PathOfMail
        {
            get
            {
                return m_pathOfMail;
            }
            set
            {
                m_pathOfMail = value;
            }
        }

        #endregion

        #region TorlaNorMessageRuleActionMoveToFolder Members
        public string DestinationFolder
        {
            get
            {
                return m_destinationFolder;
            }
            set
            {
                m_destinationFolder = value;
            }
        }

        public string User
        {
            get
            {
                return m_user;
            }
            set
            {
                m_user = value;
            }
        }

        #endregion

        /// <summary>
        /// Looks up the user's destination folder through the configuration singleton at call time.
        /// Returns true only when AddItem gives back a non-empty string.
        /// </summary>
        public bool Execute(TorlaNorMailMessage mail, List<ITorlaNorMessageRuleConditionOutput> extraInformationFromCondition)
        {
            m_mail = mail;

            // The message is stored in the destination folder in place of the Inbox.
            ITorlaNorFolder DestinationFolder = TorlaNorConfigManager.Instance.GetUser(User).GetFolder<TorlaNorMailBase>(m_destinationFolder);
            return !string.IsNullOrEmpty(DestinationFolder.AddItem(Mail));
        }
    }

    #endregion

    #region Delete

    /// <summary>
    /// Carries the user name for a permanent-delete rule. It is set in the constructor and exposed
    /// through User.
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleActionPermanentlyDelete : ITorlaNorMessageRuleAction
    {
        #region Member Variables

        private TorlaNorMailMessage m_mail;
        private string m_pathOfMail;
        private string m_user;

        #endregion

        public TorlaNorMessageRuleActionPermanentlyDelete(string user)
        {
            m_user = user;
        }

        #region ITorlaNorMessageRuleAction Members
        public TorlaNorMailMessage Mail
        {
            get
            {
                return m_mail;
            }
            set
            {
                m_mail = value;
            }
        }

        public string PathOfMail
        {
            get
            {
                return m_pathOfMail;
            }
            set
            {
                m_pathOfMail = value;
            }
        }

        #endregion

        #region TorlaNorMessageRuleActionPermanentlyDelete Members
        
        public string User
        {
            get
            {
                return m_user;
            }
            set
            {
                m_user = value;
            }
        }

        #endregion

        public bool Execute(TorlaNorMailMessage mail, List<ITorlaNorMessageRuleConditionOutput> extraInformationFromCondition)
        {

            return true;
        }
    }

    #endregion

    #region Change Subject

    /// <summary>
    /// Changes the Subject header of the message file. The configured text is placed after the
    /// existing subject, separated by " - ".
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleActionPrefixSubject : ITorlaNorMessageRuleAction
    {
        #region Member Variables

        private string m_prefixText;
        private TorlaNorMailMessage m_mail;
        private string m_pathOfMail;

        #endregion

        public TorlaNorMessageRuleActionPrefixSubject(string prefixText)
        {
            m_prefixText = prefixText;
        }

        #region ITorlaNorMessageRuleAction Members
        public TorlaNorMailMessage Mail
        {
            get
            {
                return m_mail;
            }
            set
            {
                m_mail = value;
            }
        }

        public string PathOfMail
        {
            get
            {
                return m_pathOfMail;
            }
            set
            {
                m_pathOfMail = value;
            }
        }

        #endregion

        #region TorlaNorMessageRuleActionPrefixSubject Members
        public string PrefixText
        {
            get
            {
                return m_prefixText;
            }
            set
            {
                m_prefixText = value;
            }
        }

        #endregion

        /// <summary>
        /// Reloads the message from PathOfMail, builds the new subject and saves the file back. For
        /// example, subject "Report" with text "URGENT" becomes "Report - URGENT". Returns the save
        /// result.
        /// </summary>
        public bool Execute(TorlaNorMailMessage mail, List<ITorlaNorMessageRuleConditionOutput> extraInformationFromCondition)
        {
            mail = new TorlaNorMailMessage(PathOfMail);

            string name = "Subject";
            // The current subject is read from the freshly loaded copy, so earlier saved edits to
            // the file are included.
            string value = string.Format("{0} - {1}", mail.Subject, m_prefixText);

            mail.ChangeHeaderField(name, value);

            if (mail.SaveToMIMEFile(PathOfMail, true))
            {
                return true;

            }

            return false;
        }
    }
    
    #endregion

    #region Priority

    /// <summary>
    /// Adds an X-Priority header with value "1" to the message file.
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleActionPriority : ITorlaNorMessageRuleAction
    {
        #region Member Variables

        private TorlaNorMailMessage m_mail;
        private string m_pathOfMail;

        #endregion

        #region ITorlaNorMessageRuleAction Members
        public TorlaNorMailMessage Mail
        {
            get
            {
                return m_mail;
            }
            set
            {
                m_mail = value;
            }
        }

        public string PathOfMail
        {
            get
            {
                return m_pathOfMail;
            }
            set
            {
                m_pathOfMail = value;
            }
        }

        #endregion

        /// <summary>
        /// Reloads from PathOfMail, adds the header at the bottom of the header block and saves.
        /// Unlike the other header actions, it calls the save overload that takes only the path.
        /// </summary>
        public bool Execute(TorlaNorMailMessage mail, List<ITorlaNorMessageRuleConditionOutput> extraInformationFromCondition)
        {
            mail = new TorlaNorMailMessage(PathOfMail);
            mail.AddHeaderFieldAtBottom("X-Priority", "1", false);

            if (mail.SaveToMIMEFile(PathOfMail))
            {
                return true;

            }

            return false;
        }
    }
    
    #endregion

    #region Remove Attachment

    /// <summary>
    /// Removes attachments picked out by the attachment-name condition and rewrites the message
    /// file if anything was removed. It finds its targets in the condition outputs passed to
    /// Execute, not in its own settings.
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleActionRemoveAttachment : ITorlaNorMessageRuleAction
    {
        #region Member Variables

        private TorlaNorMailMessage m_mail;
        private string m_pathOfMail;

        #endregion

        #region ITorlaNorMessageRuleAction Members
        public TorlaNorMailMessage Mail
        {
            get
            {
                return m_mail;
            }
            set
            {
                m_mail = value;
            }
        }

        public string PathOfMail
        {
            get
            {
                return m_pathOfMail;
            }
            set
            {
                m_pathOfMail = value;
            }
        }

        #endregion

        /// <summary>
        /// Any exception inside, such as a bad cast or an index past the end of Attachments, makes
        /// the result false. A run that removes nothing still returns true.
        /// </summary>
        public bool Execute(TorlaNorMailMessage mail, List<ITorlaNorMessageRuleConditionOutput> extraInformationFromCondition)
        {
            try
            {
                // Snapshot of the count before any removal, used at the end to decide whether the
                // file needs saving.
                int attachmentCount = mail.Attachments.Count;
                m_mail = mail;

                // Outputs of other types are skipped. Several attachment-name outputs are handled
                // one after another against the same, already shrinking, attachment list.
                foreach(ITorlaNorMessageRuleConditionOutput outp in extraInformationFromCondition)
                {
                    if(outp is TorlaNorMessageRuleConditionAttachmentNameOutput)
                    {
                        object obj = outp.conditionOutput;
                        // The condition stores a List<object> of boxed ints. Any other runtime
                        // type throws here and ends in the catch.
                        List<object> tmpObjList = (List<object>)obj;
                        List<int> indexToRemove = new List<int>(tmpObjList.ConvertAll<int>(Convert.ToInt32));

                        // Indexes are turned into names before anything is removed, because each
                        // removal shifts the positions of the attachments after it.
                        List<string> attachmentsNameToRemove = new List<string>();

                        foreach(int i in indexToRemove)
                        {
                            attachmentsNameToRemove.Add(mail.Attachments[i].Name);
                        }

                        for (int i = 0; i < mail.Attachments.Count; i++)
                        {
                            for (int j = 0; j < attachmentsNameToRemove.Count; j++)
                            {
                                // Matching is by case-insensitive substring, so a stored name
                                // "a.pdf" also removes an attachment named "DATA.PDF".
                                if (mail.Attachments[i].Name.IndexOf(attachmentsNameToRemove[j], StringComparison.OrdinalIgnoreCase) >= 0)
                                {                                                                      
                                    bool removed = mail.RemoveAttachment(mail.Attachments[i]);
                                    if (removed)
                                    {
                                        // After a removal the list has changed, so the scan
                                        // restarts. Setting i to -1 and breaking lets the loop's
                                        // i++ bring it back to 0. The loop ends only after a full
                                        // pass in which nothing is removed.
                                        i = -1;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // The file is rewritten only when the count changed and a path is known. Otherwise
                // the removals stay in the in-memory message only.
                if (mail.Attachments.Count != attachmentCount)
                {
                    if (!string.IsNullOrEmpty(PathOfMail))
                    {
                        mail.SaveToMIMEFile(PathOfMail, true);
                    }
                }
            }
            catch (Exception)
            {

                return false;
            }

            return true;
        }
    }
    #endregion

    #endregion

    #region Conditions

    #region Base Condition

    /// <summary>
    /// Base for all conditions. It declares the matching method and a HasOutput flag that tells
    /// whether a condition produces extra output for the actions.
    /// </summary>
    [Serializable]
    public abstract class TorlaNorMessageRuleCondition :	ITorlaNorMessageRuleCondition
    {
        protected TorlaNorMessageRuleCondition()
        {

        }

        /// <summary>
        /// Returns true when the message matches. The ref parameter receives the condition's output
        /// object, or null when it has none.
        /// </summary>
        public abstract bool IsConditionMet(TorlaNorMailMessage mail, ref ITorlaNorMessageRuleConditionOutput extraInformationFromCondition);

        #region ITorlaNorMessageRuleCondition Members
        private bool m_hasOutput;

        public bool HasOutput
        {
            get
            {
                return m_hasOutput;
            }
            set
            {
                m_hasOutput = value;
            }
        }

        #endregion
    }

    #endregion

    #region Attachment

    /// <summary>
    /// Matches attachment names against a list of words and records which attachments matched. With
    /// zip checking on, the file names inside .zip attachments are examined too.
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleConditionAttachmentName : TorlaNorMessageRuleCondition, ITorlaNorMessageRuleCondition
    {
        #region Member Variables
        /// <summary>
        /// Search words. A match on any one word is enough.
        /// </summary>
        private List<string> m_words;
        bool checkZip;        
        private bool m_isCaseSensitive;
        private object m_extraInfoFromCondition;
              
        #endregion

        public TorlaNorMessageRuleConditionAttachmentName(List<string> words, bool isCaseSensitive, bool checkInsideZipFile)
        {
            checkZip = checkInsideZipFile;
            m_words = words;
            m_isCaseSensitive = isCaseSensitive;
            
        }

        #region ITorlaNorMessageRuleCondition Members
    
        /// <summary>
        /// Defaults to true, since this condition always fills its output with the matched
        /// attachment indexes.
        /// </summary>
        private bool m_hasOutput = true;

        public bool HasOutput
        {
            get
            {
                return m_hasOutput;
            }
            set
            {
                m_hasOutput = value;
            }
        }

        #endregion

        #region TorlaNorMessageRuleConditionAttachmentName Members
        public List<string> Words
        {
            get
            {
                return m_words;
            }
            set
            {
                m_words = value;
            }
        }

        public bool IsCaseSensitive
        {
            get
            {
                return m_isCaseSensitive;
            }
            set
            {
                m_isCaseSensitive = value;
            }
        }

        public bool CheckInsideZipFile
        {
            get
            {
                return checkZip;
            }
            set
            {
                checkZip = value;
            }
        }

        public object ExtraInformationFromCondition
        {
            get
            {
                return m_extraInfoFromCondition;
            }
            set
            {
                m_extraInfoFromCondition = value;
            }
        }

        #endregion

        /// <summary>
        /// Builds one newline-separated text of attachment names. With zip checking on, each .zip
        /// attachment also contributes its entry file names. For example, attachments "a.txt" and
        /// "b.zip" holding "docs/c.doc" give "a.txt", "b.zip" and "c.doc", each on its own line.
        /// </summary>
        private string GetFieldValue(TorlaNorMailMessage mail)
        {
            StringBuilder content = new StringBuilder();
            if (checkZip)
            {
                foreach (TorlaNorAttachment attachment in mail.Attachments)
                {
                    content.Append(attachment.Name);
                    content.AppendLine();

                    //if you want to check compress files
                    if (attachment.Name.ToLower().EndsWith(".zip"))
                    {
                        // A fresh temporary path is used for each archive, so earlier runs do not
                        // collide with it.
                        string zipPath = GetTempZipPath();

                        // Any leftover file is removed first. Delete errors are ignored and do not
                        // stop the check.
                        if (System.IO.File.Exists(zipPath))
                        {
                            try
                            {
                                System.IO.File.Delete(zipPath);
                            }
                            catch (Exception)
                            {

                            }
                        }

                        // If the attachment cannot be saved, only the archive's own name is in the
                        // text.
                        if (mail.SaveAttachment(attachment, zipPath))
                        {
                            content.Append(getZippedFileName(zipPath));
                            content.AppendLine();
                        }

                        // The temporary copy is deleted again whether or not reading it worked.
                        if (System.IO.File.Exists(zipPath))
                        {
                            try
                            {
                                System.IO.File.Delete(zipPath);
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }
            }
            else
            {
                foreach (TorlaNorAttachment attachment in mail.Attachments)
                {
                    content.Append(attachment.Name);
                    content.AppendLine();
                }
            }
            return content.ToString();
        }

        /// <summary>
        /// Opens a zip file with SharpZipLib and lists the file-name part of each entry, one per
        /// line. Directory entries end in a slash, give an empty name from GetFileName and are
        /// skipped. Any error while opening or reading returns an empty string, so an unreadable
        /// archive adds no names.
        /// </summary>
        public string getZippedFileName(string pathTozipFile)
        {
            try
            {
                StringBuilder content = new StringBuilder();
                ICSharpCode.SharpZipLib.Zip.ZipFile zipFile =
                    new ICSharpCode.SharpZipLib.Zip.ZipFile(pathTozipFile);
                foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry ent in zipFile)
                {
                    string name = ent.Name;
                    name = System.IO.Path.GetFileName(name);

                    if (name != String.Empty)
                    {
                        content.Append(name);
                        content.AppendLine();
                    }
                }
                zipFile.Close();
                return content.ToString();
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Builds a unique path in the system temp folder. The "N" format writes the GUID as 32 hex
        /// digits without hyphens.
        /// </summary>
        private static string GetTempZipPath()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
        }

        /// <summary>
        /// Saves one attachment to a temporary file and reports whether any entry's file name
        /// contains the word. The scan stops at the first hit. A read error gives false, the
        /// archive is closed in finally, and the temporary file is deleted at the end.
        /// </summary>
        private bool checkInsideZipFile(TorlaNorMailMessage mail, TorlaNorAttachment attachment, string aWord, bool isCaseSensitive)
        {
            bool found = false;
            string zipPath = GetTempZipPath();

            if (System.IO.File.Exists(zipPath))
            {
                try
                {
                    System.IO.File.Delete(zipPath);
                }
                catch (Exception)
                {

                }
            }

            if (mail.SaveAttachment(attachment, zipPath))
            {
                ICSharpCode.SharpZipLib.Zip.ZipFile zipFile = null;
                try
                {
                zipFile =
                    new ICSharpCode.SharpZipLib.Zip.ZipFile(zipPath);
                foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry ent in zipFile)
                {
                    string name = ent.Name;
                    name = System.IO.Path.GetFileName(name);
                    if (isCaseSensitive)
                    {
                        if (name != String.Empty && name.Contains(aWord))
                        {
                            found = true;

                            break;
                        }
                    }
                    else
                    {
                        // The case-insensitive path lowercases both sides before the substring
                        // test.
                        if (name != String.Empty && name.ToLower().Contains(aWord.ToLower()))
                        {
                            found = true;

                            break;
                        }
                    }
                }
                }
                catch (Exception)
                {
                    found = false;
                }
                finally
                {
                    if (zipFile != null)
                    {
                        zipFile.Close();
                    }
                }
            }
            
            if (System.IO.File.Exists(zipPath))
            {
                try
                {
                    System.IO.File.Delete(zipPath);
                }
                catch (Exception)
                {

                }
            }

            return found;
        }

        /// <summary>
        /// Collects the positions in mail.Attachments of the attachments that match any word. Each
        /// index is stored once, since boxed ints compare by value in Contains. In zip mode a .zip
        /// attachment is judged only by the names inside it, not by its own name. For example,
        /// words ["inv"] with attachments "inv.pdf" and "x.doc" give [0].
        /// </summary>
        private Object getMatchedIndex(TorlaNorMailMessage mail, List<string> words, bool caseSensivity, bool zipChecking)
        {
            List<Object> index = new List<Object>();
            foreach (string aWord in words)
            {
                if (zipChecking)
                {
                    if (caseSensivity)
                    {
                        foreach (TorlaNorAttachment attachment in mail.Attachments)
                        {
                            //checking inside an attachment if zip
                            if (attachment.Name.ToLower().EndsWith(".zip"))
                            {
                                if (checkInsideZipFile(mail, attachment, aWord, caseSensivity))
                                {
                                    Object zippedFileIndex = mail.Attachments.IndexOf(attachment);
                                    if (!index.Contains(zippedFileIndex))
                                        index.Add(zippedFileIndex);
                                }

                            }
                            else
                            {
                                if (attachment.Name.Contains(aWord))
                                {
                                    Object attachmentIndex = mail.Attachments.IndexOf(attachment);
                                    if (!index.Contains(attachmentIndex))
                                        index.Add(attachmentIndex);
                                }
                            }                            
                        }
                    }
                    else
                    {
                        foreach (TorlaNorAttachment attachment in mail.Attachments)
                        {
                            //checking inside an attachment if zip
                            if (attachment.Name.ToLower().EndsWith(".zip"))
                            {
                                if (checkInsideZipFile(mail, attachment, aWord, caseSensivity))
                                {
                                    Object zippedFileIndex = mail.Attachments.IndexOf(attachment);
                                    if (!index.Contains(zippedFileIndex))
                                        index.Add(zippedFileIndex);
                                }

                            }
                            else
                            {
                                if (attachment.Name.ToLower().Contains(aWord.ToLower()))
                                {
                                    Object attachmentIndex = mail.Attachments.IndexOf(attachment);
                                    if (!index.Contains(attachmentIndex))
                                        index.Add(attachmentIndex);
                                }
                            }                                
                        }
                    }
                }
                else
                {
                    if (caseSensivity)
                    {
                        foreach (TorlaNorAttachment attachment in mail.Attachments)
                        {
                            if (attachment.Name.Contains(aWord))
                            {
                                Object attachmentIndex = mail.Attachments.IndexOf(attachment);
                                if (!index.Contains(attachmentIndex))
                                    index.Add(attachmentIndex);
                            }
                        }
                    }
                    else
                    {
                        foreach (TorlaNorAttachment attachment in mail.Attachments)
                        {
                            if (attachment.Name.ToLower().Contains(aWord.ToLower()))
                            {
                                Object attachmentIndex = mail.Attachments.IndexOf(attachment);
                                if (!index.Contains(attachmentIndex))
                                    index.Add(attachmentIndex);
                            }
                        }
                    }
                }
            }
            // Returned as a plain object holding a List<object>, which is the shape the
            // remove-attachment action casts it back to.
            return index;            
        }

        /// <summary>
        /// The output is assigned before matching, so it is filled even when the result is false.
        /// The true/false result comes from the joined name text, which in zip mode also includes
        /// each archive's own name. The result and the index list are therefore computed
        /// separately.
        /// </summary>
        public override bool IsConditionMet(TorlaNorMailMessage mail, ref ITorlaNorMessageRuleConditionOutput o)
        {
            o = new TorlaNorMessageRuleConditionAttachmentNameOutput(getMatchedIndex(mail, Words, IsCaseSensitive, CheckInsideZipFile));

            string fieldValue = GetFieldValue(mail);
            string fieldValueLower = fieldValue.ToLower();
            

            // Returns at the first word found. An empty word list gives false.
            foreach (string aWord in Words)
            {
                if (IsCaseSensitive)
                {
                    if (!fieldValue.Contains(aWord))
                    {
                        continue;
                    }
                    return true;
                }
                if (fieldValueLower.Contains(aWord.ToLower()))
                {
                    return true;
                }
            }

            return false;
        }
    }
    
    /// <summary>
    /// Wraps the object a condition passes to the actions. For the attachment-name condition, that
    /// object is the list of matched attachment indexes.
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleConditionAttachmentNameOutput : ITorlaNorMessageRuleConditionOutput
    {
        #region Member Variables
        
        private Object m_conditionOutput;

        #endregion

        public TorlaNorMessageRuleConditionAttachmentNameOutput(Object ConditionOutput)
        {
            m_conditionOutput = ConditionOutput;
        }

        #region ITorlaNorMessageRuleConditionOutput Members

        public Object conditionOutput
        {
            get
            {
                return m_conditionOutput;
            }
            set
            {
                m_conditionOutput = value;
            }
        }

        #endregion

       
    }
    
    #endregion

    #region CC Field

    /// <summary>
    /// Matches when any carbon-copy recipient's display name or address contains one of the listed
    /// words. The comparison is always case-insensitive, and an empty word list or an empty CC list
    /// gives false.
    /// </summary>
    [Serializable]
	public class TorlaNorMessageRuleConditionCCField : TorlaNorMessageRuleCondition, ITorlaNorMessageRuleCondition
	{
		#region Member Variables		
		private List<string> m_ccList;
		#endregion

		public TorlaNorMessageRuleConditionCCField(List<string> ccList)
		{
			m_ccList = ccList;
		}

		public List<string>	CCList
		{
			get
			{
				return m_ccList;
			}
			set
			{
				m_ccList = value;
			}
        }


        public override bool IsConditionMet(TorlaNorMailMessage mail, ref ITorlaNorMessageRuleConditionOutput extraInfoFromCondition)
		{
            extraInfoFromCondition = null;

			foreach (string aWord in m_ccList) 
			{
				for(int i=0;i<mail.CC.Count;i++)
				{	    
					// The display name and the address are tested separately, so a word that
					// appears in either one is enough.
					if(mail.CC[i].DisplayName.ToLower().Contains(aWord.ToLower()))
					{
						return true;
					}
					if(mail.CC[i].Address.ToLower().Contains(aWord.ToLower()))
					{
						return true;
					}
				}
			}

			return false;
		}
	}
    
    #endregion

    /// <summary>
    /// Matches messages whose size lies in a range whose lower bound is excluded and whose upper
    /// bound is included.
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleConditionEmailSize : TorlaNorMessageRuleCondition, ITorlaNorMessageRuleCondition
    {
        #region Member Variables
        private int m_maxSize;
        private int m_minSize;
        #endregion

        public TorlaNorMessageRuleConditionEmailSize(int minSize, int maxSize)
        {
            m_minSize = minSize;
            m_maxSize = maxSize;
        }
        
        private bool m_hasOutput;

        #region ITorlaNorMessageRuleCondition Members
        public bool HasOutput
        {
            get
            {
                return m_hasOutput;
            }
            set
            {
                m_hasOutput = value;
            }
        }

        #endregion

        #region TorlaNorMessageRuleConditionEmailSize Members
        public int minEmailSize
        {
            get
            {
                return m_minSize;
            }
            set
            {
                m_minSize = value;
            }
        }

        public int maxEmailSize
        {
            get
            {
                return m_maxSize;
            }
            set
            {
                m_maxSize = value;
            }
        }

        #endregion

        public override bool IsConditionMet(TorlaNorMailMessage mail, ref ITorlaNorMessageRuleConditionOutput extraInfoFromCondition)
        {
            extraInfoFromCondition = null;

            Int32 mailSize = (Int32)mail.Size;
            // For example, with min 1000 and max 5000, a size of 1000 fails, while 1001 and 5000
            // both match.
            if (mailSize > m_minSize && mailSize <= m_maxSize)
            {
                return true;
            }
            return false;
        }
    }

    #region For All Messages

    /// <summary>
    /// Matches every message and produces no output.
    /// </summary>
    [Serializable]
	public class TorlaNorMessageRuleConditionForAllMessages : TorlaNorMessageRuleCondition, ITorlaNorMessageRuleCondition
	{
        private bool m_hasOutput;

        #region ITorlaNorMessageRuleCondition Members
        public bool HasOutput
        {
            get
            {
                return m_hasOutput;
            }
            set
            {
                m_hasOutput = value;
            }
        }

        #endregion

        public override bool IsConditionMet(TorlaNorMailMessage mail, ref ITorlaNorMessageRuleConditionOutput extraInfoFromCondition)
        {
            extraInfoFromCondition = null;
            return true;
        }
	}
    
    #endregion

    #region Has Attachment

    /// <summary>
    /// Matches when the message reports that it has attachments. It gives no index list.
    /// </summary>
    [Serializable]
	public class TorlaNorMessageRuleConditionHasAttachment : TorlaNorMessageRuleCondition, ITorlaNorMessageRuleCondition
	{
        public override bool IsConditionMet(TorlaNorMailMessage mail, ref ITorlaNorMessageRuleConditionOutput extraInfoFromCondition)
        {
            extraInfoFromCondition = null;

			if (mail.HasAttachments)
			{
				return true;
			}

			return false;
		}

        private bool m_hasOutput;

        #region ITorlaNorMessageRuleCondition Members
        public bool HasOutput
        {
            get
            {
                return m_hasOutput;
            }
            set
            {
                m_hasOutput = value;
            }
        }

        #endregion
    }
    
    #endregion

    #region String Field

    /// <summary>
    /// Shared word matching for conditions that test one text field. Subclasses only supply the
    /// text through GetFieldValue.
    /// </summary>
    [Serializable]
    public abstract class TorlaNorMessageRuleConditionStringField : TorlaNorMessageRuleCondition, ITorlaNorMessageRuleCondition
    {
        #region Member Variables
        private List<string> m_words;
        private bool m_isCaseSensitive; 
        private object m_extraInfoFromCondition;
        #endregion

        public TorlaNorMessageRuleConditionStringField(List<string> words, bool isCaseSensitive)
        {
            m_words = words;
            m_isCaseSensitive = isCaseSensitive;
            m_extraInfoFromCondition = null;
        }

        private bool m_hasOutput;

        #region ITorlaNorMessageRuleCondition Members
        public bool HasOutput
        {
            get
            {
                return m_hasOutput;
            }
            set
            {
                m_hasOutput = value;
            }
        }

        #endregion

        #region TorlaNorMessageRuleConditionStringField Members
        public List<string> Words
        {
            get
            {
                return m_words;
            }
            set
            {
                m_words = value;
            }
        }

        public bool IsCaseSensitive
        {
            get
            {
                return m_isCaseSensitive;
            }
            set
            {
                m_isCaseSensitive = value;
            }
        }

        public object ExtraInformationFromCondition
        {
            get
            {
                return m_extraInfoFromCondition;
            }
            set
            {
                m_extraInfoFromCondition = value;
            }
        }

        #endregion

        public abstract string GetFieldValue(TorlaNorMailMessage mail);

        /// <summary>
        /// Gets the field text once and tests each word as a substring. The case-sensitive mode
        /// compares the text exactly; otherwise both sides are lowercased. For example, the word
        /// "Invoice" matches "your invoice" only when case-insensitive. The first matching word
        /// returns true, and an empty word list gives false.
        /// </summary>
        public override bool IsConditionMet(TorlaNorMailMessage mail, ref ITorlaNorMessageRuleConditionOutput o)
        {
            o = null;
            string fieldValue = GetFieldValue(mail);
            string fieldValueLower = fieldValue.ToLower();

            foreach (string aWord in Words)
            {
                if (IsCaseSensitive)
                {
                    if (!fieldValue.Contains(aWord))
                    {
                        continue;
                    }
                    return true;
                }
                if (fieldValueLower.Contains(aWord.ToLower()))
                {
                    return true;
                }
            }

            return false;
        }
    }
    /// <summary>
    /// Runs the word match over the message's whole header text, so a word can match a field name
    /// as well as a field value.
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleConditionHeader : TorlaNorMessageRuleConditionStringField, ITorlaNorMessageRuleCondition
    {
        public TorlaNorMessageRuleConditionHeader(List<string> words, bool isCaseSensitive)
            : base(words, isCaseSensitive)
        {
        }

        public override string GetFieldValue(TorlaNorMailMessage mail)
        {
            return mail.HeadersText;
        }
    }
    #endregion

    #region Number of Attachment

    /// <summary>
    /// Matches when the attachment count equals the configured number exactly. For example, a
    /// setting of 2 rejects messages with 1 or 3 attachments. A setting of 0 matches messages with
    /// no attachments.
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleConditionNumberOfAttachments : TorlaNorMessageRuleCondition, ITorlaNorMessageRuleCondition
    {
        #region Member Variables
        private int m_noOfAttachments;

        #endregion

        public TorlaNorMessageRuleConditionNumberOfAttachments(int noOfAttachments)
        {
            m_noOfAttachments = noOfAttachments;
        }

        private bool m_hasOutput;

        #region ITorlaNorMessageRuleCondition Members
        public bool HasOutput
        {
            get
            {
                return m_hasOutput;
            }
            set
            {
                m_hasOutput = value;
            }
        }

        #endregion

        #region TorlaNorMessageRuleConditionNumberOfAttachments Members
        public int NumberofAttachments
        {
            get
            {
                return m_noOfAttachments;
            }
            set
            {
                m_noOfAttachments = value;
            }
        }
        #endregion

        public override bool IsConditionMet(TorlaNorMailMessage mail, ref ITorlaNorMessageRuleConditionOutput extraInfoFromCondition)
        {
            extraInfoFromCondition = null;

            if (mail.Attachments.Count == m_noOfAttachments)
            {
                return true;
			}

			return false;
		}
	}
    
    #endregion

    #endregion
}
