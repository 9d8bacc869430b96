/*
 * Holds one mail rule, made of a list of conditions, a predicate that combines their results, a
 * list of actions and an enabled flag, and tests it against a TorlaNorMailMessage, running every
 * action when the combined result is true. Check gathers the output objects that conditions
 * produce into one list, which each action receives. The static Save and Restore methods convert a
 * list of rules to and from one XML file. Save sends each condition and action, by runtime type,
 * to a writer that emits a Condition or Action element holding a CID or AID string and CValue or
 * AValue children. Restore switches on that same string to rebuild the object from those children.
 * String lists are joined with a single delimiter character and dates are written as
 * day-month-year, so the writer and the reader for each type must agree on element names, the
 * order of values and the text format.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Net.Mail;
using System.Xml;
using TaldaTec.TorlaNor.Config;

namespace TaldaTec.TorlaNor.MessageRules
{

    /// <summary>
    /// This Class is the message rule class for TorlaNor
    /// This class defines the structure for a rule., it holds all the conditions and actions
    /// This class also has a function for checking whether the rule condition is met by the email
    /// and action the rule on the Email
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRule
    {
        #region Members
        /// <summary>
        /// Check runs these in list order, only when the rule passes. The constructor that takes a
        /// mail path also writes that path into each action.
        /// </summary>
        private List<ITorlaNorMessageRuleAction> m_actions;
        /// <summary>
        /// Sets how Check combines condition results: AND needs every condition met, OR needs at
        /// least one, and NOT needs none.
        /// </summary>
        private MessageRulePredicate m_predicate;
        /// <summary>
        /// Check evaluates these in list order and may stop early. With an empty list Check returns
        /// false whatever the predicate is.
        /// </summary>
        private List<ITorlaNorMessageRuleCondition> m_conditions;
        /// <summary>
        /// Save writes this as the RuleName attribute of the Rule element, and Restore requires
        /// that attribute when it reads the rule back.
        /// </summary>
        private string m_name;
        /// <summary>
        /// Both constructors overwrite this initial value. The same default of enabled is applied
        /// by Restore when a Rule element has no isEnabled child.
        /// </summary>
        private bool m_isRuleEnable = true;
        #endregion Members

        #region Constants
        //conditions:
        public const string CONDITION_ATTACHMENTNAME = "TorlaNorMessageRuleConditionAttachmentName";
        /// <summary>
        /// Save writes each CONDITION_ value verbatim as the CID text, and the switch in Restore
        /// matches it exactly. Changing a value makes conditions stored under the old text be
        /// skipped silently on load.
        /// </summary>
        public const string CONDITION_CCFIELD = "TorlaNorMessageRuleConditionCCField";
        public const string CONDITION_EMAILSIZE = "TorlaNorMessageRuleConditionEmailSize";
        public const string CONDITION_HASATTACHMENT= "TorlaNorMessageRuleConditionHasAttachment";
        public const string CONDITION_FORALLMESSAGE = "TorlaNorMessageRuleConditionForAllMessages";
        public const string CONDITION_FROMFIELD = "TorlaNorMessageRuleConditionFromField";
        public const string CONDITION_HEADER = "TorlaNorMessageRuleConditionHeader";
        public const string CONDITION_MESSAGEBODY = "TorlaNorMessageRuleConditionMessageBody";
        /// <summary>
        /// Despite its name, this constant identifies
        /// TorlaNorMessageRuleConditionNumberOfAttachments. Save writes it for that type and
        /// Restore maps it back to that type.
        /// </summary>
        public const string CONDITION_NOATTACHMENT = "TorlaNorMessageRuleConditionNumberOfAttachments";
        public const string CONDITION_PRIORITY = "TorlaNorMessageRuleConditionPriority";
        public const string CONDITION_RECEIVEDDate = "TorlaNorMessageRuleConditionReceivedDate";
        public const string CONDITION_SENTDATE = "TorlaNorMessageRuleConditionSentDate";
        public const string CONDITION_SUBJECTFIELD = "TorlaNorMessageRuleConditionSubjectField";
        public const string CONDITION_SUBJECTORMESSAGEBODY = "TorlaNorMessageRuleConditionSubjectOrMessageBody";
        public const string CONDITION_TOFIELD= "TorlaNorMessageRuleConditionToField";
        public const string CONDITION_TOORCCFIELD = "TorlaNorMessageRuleConditionToOrCCFields";

        //Actions:
        public const string ACTION_ADDLINETOHEADER = "TorlaNorMessageRuleActionAddLineToHeader";
        /// <summary>
        /// Save writes each ACTION_ value as the AID text, and Restore matches it. An AID that
        /// matches none of them is ignored on load, so that action drops out of the restored rule.
        /// </summary>
        public const string ACTION_FLAG = "TorlaNorMessageRuleActionFlag";
        public const string ACTION_MARKASREAD = "TorlaNorMessageRuleActionMarkRead";
        public const string ACTION_MOVETOFOLDER = "TorlaNorMessageRuleActionMoveToFolder";
        public const string ACTION_PREFIXSUBJECT = "TorlaNorMessageRuleActionPrefixSubject";
        public const string ACTION_PRIORITY = "TorlaNorMessageRuleActionPriority";
        public const string ACTION_REMOVEATTACHMENT = "TorlaNorMessageRuleActionRemoveAttachment";

        //separator of list values stored in xml
        private const char delimiter = '\u007F';
        #endregion Constants
         
        /// <summary>
        /// Builds a rule from parts that are already constructed. Both lists are kept by reference,
        /// so items the caller later adds to or removes from them show up in the rule. Restore uses
        /// this overload, so no mail path is written into restored actions.
        /// </summary>
        public TorlaNorMessageRule(List<ITorlaNorMessageRuleCondition> conditions, MessageRulePredicate predicate,
                                List<ITorlaNorMessageRuleAction> actions, String messageRuleName, bool isRuleEnable)
        {
            m_conditions = conditions;
            m_predicate = predicate;
            m_actions = actions;
            m_name = messageRuleName;
            m_isRuleEnable = isRuleEnable;
        }

        /// <summary>
        /// Same as the other constructor, but it also writes pathOfMail into every action present
        /// at construction. Actions added to the list later do not get it. A null actions list
        /// throws NullReferenceException in the loop below.
        /// </summary>
        public TorlaNorMessageRule(List<ITorlaNorMessageRuleCondition> conditions, MessageRulePredicate predicate,
                                List<ITorlaNorMessageRuleAction> actions, String pathOfMail, String messageRuleName,bool isRuleEnable)
        {
            m_conditions = conditions;
            m_predicate = predicate;
            m_actions = actions;
            m_name = messageRuleName;
            m_isRuleEnable = isRuleEnable;

            foreach (ITorlaNorMessageRuleAction action in m_actions)
            {
                action.PathOfMail = pathOfMail;
            }
        }

        // the predicate of the rule
        public MessageRulePredicate Predicate
        {
            // A new predicate takes effect on the next call to Check. No condition is evaluated
            // again when it changes.
            get { return m_predicate; }
            set { m_predicate = value; }
        }

        // the conditions of the rule
        public List<ITorlaNorMessageRuleCondition> Conditions { get { return m_conditions; } }

        // the actions of the rule
        public List<ITorlaNorMessageRuleAction> Actions { get { return m_actions; } }

        /// <summary>
        /// Gets the name of the given rule.
        /// </summary>
        public String Name { get { return m_name; } }

        /// <summary>
        /// Gets/sets the rule Enable status.
        /// </summary>
        public bool IsRuleEnabled 
        {
            get 
            {
                return m_isRuleEnable;
            }
            // When this is false, Check returns false at once, evaluating no condition and running
            // no action. Save keeps the value in the isEnabled element.
            set { m_isRuleEnable = value; }
        }
      

        /// <summary>
        /// This function checks the mail message against the conditions of the rule, and executes actions
        /// </summary>
        ///<param name ="mail">input mail message</param>
        ///<returns>true if mail successfully passes all the conditions of the rule,false otherwise</returns>

        public bool Check(TorlaNorMailMessage mail)
        {
            //check if rule status is enabled
            if (!IsRuleEnabled)
            {
                // A disabled rule reports no match, so a caller cannot tell it apart from an
                // enabled rule whose conditions failed.
                return false;
            }

            // Starts false, so an empty condition list, or a predicate that none of the branches
            // below handles, gives no match and runs no action.
            bool result = false;
            // One slot is shared by every condition. IsConditionMet gets it by ref and may replace
            // it, and whatever reference it holds right after the call is the one added to
            // outputs.
            ITorlaNorMessageRuleConditionOutput conditionOutput = null;
            // Holds the condition outputs that every action receives. Which outputs end up here
            // depends on the predicate, as the branches below show.
            List<ITorlaNorMessageRuleConditionOutput> outputs = new List<ITorlaNorMessageRuleConditionOutput>();
           

            // Conditions run in list order. The loop breaks as soon as the predicate's result is
            // settled, so conditions after that point are not evaluated in this pass.
            foreach (ITorlaNorMessageRuleCondition condition in m_conditions)
            {
                // This one call both tests the mail and fills conditionOutput for the collection
                // step below.
                bool currentResult = condition.IsConditionMet(mail, ref conditionOutput);

                // add only the met conditions if predicate is and
                if (currentResult && m_predicate == MessageRulePredicate.AND)
                    outputs.Add(conditionOutput);

                // add only the not met contition is predicate is not
                else if (!currentResult && m_predicate == MessageRulePredicate.NOT)
                    outputs.Add(conditionOutput);

                // OR: the first met condition sets true and stops the loop, and if none is met
                // result stays false. Outputs are not collected here; the second pass below does
                // that. Example: results false, true, false stop at the second condition with
                // true, and the third is not evaluated in this loop.
                if (m_predicate == MessageRulePredicate.OR)
                {
                    if (currentResult)
                    {
                        result = true;
                        break;
                    }
                }

                else if (m_predicate == MessageRulePredicate.AND)
                {
                    // AND: result stays true while each condition is met, and the first unmet one
                    // sets false and stops. Example: true, true gives true with both outputs
                    // collected. True, true, false gives false after three evaluations, and the
                    // two outputs already collected are never used because no action runs.
                    if (currentResult)
                        result = true;
                    else
                    {
                        result = false;
                        break;
                    }
                }

                else if (m_predicate == MessageRulePredicate.NOT)
                {
                    // NOT: the rule passes only if no condition is met, and the first met one sets
                    // false and stops. Example: false, false gives true with both outputs
                    // collected. False, true gives false, and no action runs.
                    if (currentResult)
                    {
                        result = false;
                        break;
                    }
                    else
                        result = true;

                }
            }

            //if predicate is Or, more than one condition could be met, add all of the met conditions to output
            if (result == true && m_predicate == MessageRulePredicate.OR)
                foreach (ITorlaNorMessageRuleCondition condition in m_conditions)
                {
                    // Second pass for OR. The first loop stopped at the first hit and collected
                    // nothing, so every condition that reports HasOutput is evaluated again, and
                    // each one that is met adds its output. Actions then see matches from all such
                    // conditions, not just the first. A condition without HasOutput adds nothing
                    // under OR, even when it was the one that decided the result.
                    if (condition.HasOutput)
                        if (condition.IsConditionMet(mail, ref conditionOutput))
                            outputs.Add(conditionOutput);
                }


            // Actions run only on a match, in list order. Each action receives the same mail
            // object and the same outputs list.
            if (result)
                foreach (ITorlaNorMessageRuleAction action in m_actions)
                    action.Execute(mail, outputs);

            // Tells the caller whether the actions ran.
            return result;
        }


        /// <summary>
        /// Save the passed in rules set to disk, overwritting any files with the same name.
        /// </summary>
        /// <param name="pathToxmlFile"> 
        /// The path where to store the rules. If the path doesn't exist an exception will be thrown.
        /// </param>
        /// <param name="rules">A list of rules to save to disk.
        /// </param>
        public static void Save(string pathToxmlFile, List<TorlaNorMessageRule> rules)
        {
            // The file is written only after the whole document is built, so an exception while
            // building, for example from a null rule list or a null member, leaves any existing
            // file at the path untouched.
            try
            {
                XmlDocument xmldoc = new XmlDocument();

                // the standard xml preamble
                XmlNode node = xmldoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                XmlDeclaration xmldecl;
                xmldecl = (XmlDeclaration)node;
                // XmlDocument.Save uses the encoding named in this declaration when it writes to a
                // file path.
                xmldecl.Encoding = "utf-8";
                xmldoc.AppendChild(xmldecl);

                //Create the root node TorlaNorMessageRule wich is same for all types of xml file saved
                XmlElement root = xmldoc.CreateElement("", "TorlaNorMessageRule", "");
                // Restore does not check this element's name. It reads the Rule elements that are
                // direct children of whatever the document element is.
                xmldoc.AppendChild(root);

                foreach (TorlaNorMessageRule tmpMR in rules)
                {
                    //Create node for a single Rule
                    XmlElement RuleElement;
                    RuleElement = xmldoc.CreateElement("", "Rule", "");
                    // The name is stored as an attribute, not a child element. Restore reads it
                    // through Attributes and fails if it is absent.
                    RuleElement.SetAttribute("RuleName", tmpMR.Name);
                    root.AppendChild(RuleElement);

                    XmlNode xmlEnabledNode = xmldoc.CreateElement("isEnabled");
                    // bool.ToString writes True or False, which Convert.ToBoolean reads back in
                    // Restore.
                    xmlEnabledNode.InnerText = tmpMR.IsRuleEnabled.ToString();
                    RuleElement.AppendChild(xmlEnabledNode);

                    XmlNode xmlOperandNode = xmldoc.CreateElement("Operand");
                    // Writes the enum name AND, OR or NOT. Restore compares that text exactly and
                    // maps anything other than AND and OR to NOT.
                    xmlOperandNode.InnerText = tmpMR.Predicate.ToString();
                    RuleElement.AppendChild(xmlOperandNode);

                    //Create Condition node
                    XmlElement ConditionsElement;
                    ConditionsElement = xmldoc.CreateElement("", "Conditions", "");
                    RuleElement.AppendChild(ConditionsElement);

                    // Conditions are written in list order, and Restore appends them in document
                    // order, so the order Check evaluates them in survives a save and reload. The
                    // same holds for the actions below.
                    foreach (ITorlaNorMessageRuleCondition tmpCond in tmpMR.Conditions)
                    {
                        ProcessCondition(tmpCond, xmldoc, ConditionsElement);
                    }

                    //Create Action node
                    XmlElement ActionsElement;
                    ActionsElement = xmldoc.CreateElement("", "Actions", "");
                    RuleElement.AppendChild(ActionsElement);

                    foreach (ITorlaNorMessageRuleAction tmpAct in tmpMR.Actions)
                    {
                        ProcessActions(tmpAct, xmldoc, ActionsElement);
                    }
                }
                // Overwrites any file already at the path. A path whose directory does not exist
                // makes this call throw.
                xmldoc.Save(pathToxmlFile);
            }
            catch (Exception e)
            {
                // The catch adds no handling, so the exception reaches the caller of Save.
                throw e;
            }
        }

        /// <summary>
        /// Routes a condition to the writer for its concrete type through a chain of separate type
        /// checks. A condition whose type matches none of them writes nothing and is left out of
        /// the saved file without any error. The checks are not chained with else, so an object
        /// that passes more than one test is written once for each test it passes.
        /// </summary>
        private static void ProcessCondition(ITorlaNorMessageRuleCondition condition, XmlDocument doc, XmlElement element)
        {

            if (condition is TorlaNorMessageRuleConditionAttachmentName)
            {
                ConditionAttachmentName(condition, doc, element);
            }

            if (condition is TorlaNorMessageRuleConditionCCField)
            {
                ConditionCCField(condition, doc, element);
            }

            if (condition is TorlaNorMessageRuleConditionEmailSize)
            {
                ConditionEmailSize(condition, doc, element);
            }

            if (condition is TorlaNorMessageRuleConditionHasAttachment)
            {
                ConditionIfHasAttachment(condition, doc, element);
            }

            if (condition is TorlaNorMessageRuleConditionForAllMessages)
            {
                ConditionForAllMessage(condition, doc, element);
            }

            if (condition is TorlaNorMessageRuleConditionFromField)
            {
                ConditionFromField(condition, doc, element);
            }

            if (condition is TorlaNorMessageRuleConditionHeader)
            {
                ConditionHeader(condition, doc, element);
            }

            if (condition is TorlaNorMessageRuleConditionMessageBody)
            {
                ConditionMessageBody(condition, doc, element);
            }

            if (condition is TorlaNorMessageRuleConditionNumberOfAttachments)
            {
                ConditionNumberOfAttachment(condition, doc, element);
            }

            if (condition is TorlaNorMessageRuleConditionPriority)
            {
                ConditionPriority(condition, doc, element);
            }

            if (condition is TorlaNorMessageRuleConditionReceivedDate)
            {
                ConditionReceivedDate(condition, doc, element);
            }

            if (condition is TorlaNorMessageRuleConditionSentDate)
            {
                ConditionSentDate(condition, doc, element);
            }

            if (condition is TorlaNorMessageRuleConditionSubjectField)
            {
                ConditionSubjectField(condition, doc, element);
            }

            if (condition is TorlaNorMessageRuleConditionSubjectOrMessageBody)
            {
                ConditionSubjectOrMessageBodyFields(condition, doc, element);
            }

            if (condition is TorlaNorMessageRuleConditionToField)
            {
                ConditionTOField(condition, doc, element);
            }

            if (condition is TorlaNorMessageRuleConditionToOrCCFields)
            {
                ConditionToORccFields(condition, doc, element);
            }
        }

        /// <summary>
        /// Restore the set of the rules from disk
        /// </summary>
        /// <param name="pathToXmlFile">The path to the rules file on disk.</param>       
        public static List<TorlaNorMessageRule> Restore(string pathToXmlFile)
        {
            XmlDocument doc = new XmlDocument();
            // Rules come back in document order. A file with no Rule elements gives an empty list.
            List<TorlaNorMessageRule> ruleList = new List<TorlaNorMessageRule>();
            
            try
            {
                // Throws if the file is missing or the XML is malformed. The catch below passes
                // the exception on to the caller.
                doc.Load(pathToXmlFile);

                XmlNode rootNode = doc.DocumentElement;
                // Only Rule elements that are direct children of the document element are read.
                // Rule elements nested deeper are ignored.
                XmlNodeList ruleNodes = rootNode.SelectNodes("Rule");

                foreach (XmlNode ruleNode in ruleNodes)
                {
                    // New lists for each rule. They are handed to the new rule by reference.
                    List<ITorlaNorMessageRuleCondition> conditionList = new List<ITorlaNorMessageRuleCondition>();
                    List<ITorlaNorMessageRuleAction> actionList = new List<ITorlaNorMessageRuleAction>();
                                      
                    bool isEnabled = false;
                    
                    // A rule without an isEnabled child is treated as enabled. When the child is
                    // present, its text must be True or False in any letter case, or
                    // Convert.ToBoolean throws FormatException.
                    if (ruleNode["isEnabled"] == null)
                    {
                        isEnabled = true;
                    }
                    else
                    {
                        isEnabled = Convert.ToBoolean(ruleNode["isEnabled"].InnerText);
                    }
                    // RuleName is required: a Rule element without that attribute throws
                    // NullReferenceException here, and so does a rule without an Operand child on
                    // the next line.
                    String ruleName = ruleNode.Attributes["RuleName"].Value;
                    String ruleOperand = ruleNode["Operand"].InnerText;
                    MessageRulePredicate predicate;
                    // The match is exact and case-sensitive. AND and OR map directly, and any
                    // other text, including lower-case and or an empty string, becomes NOT.
                    if (ruleOperand == "AND")
                        predicate = MessageRulePredicate.AND;
                    else if (ruleOperand == "OR")
                        predicate = MessageRulePredicate.OR;
                    else
                        predicate = MessageRulePredicate.NOT;

                    XmlNodeList conditionNodes;
                    // This relative path selects the Condition elements under this rule's
                    // Conditions child, in document order.
                    conditionNodes = ruleNode.SelectNodes("Conditions/Condition");
                    //forper condtion inside rule
                    foreach (XmlNode conditionNode in conditionNodes)
                    {// to find what type of condition it is...
                        // The CID text picks the reader. A Condition element without a CID child
                        // throws NullReferenceException. One with an unknown CID is skipped, and
                        // the rule is built without it.
                        switch (conditionNode["CID"].InnerText)
                        {
                            case CONDITION_EMAILSIZE:
                                Restore_ConditionEmailSize(conditionList, conditionNode);
                                break;

                            case CONDITION_ATTACHMENTNAME:
                                Restore_ConditionAttachName(conditionList, conditionNode);
                                break;

                            case CONDITION_CCFIELD:
                                Restore_ConditionCCField(conditionList, conditionNode);
                                break;

                            case CONDITION_FORALLMESSAGE:
                                // Conditions that take no parameters are rebuilt from their CID
                                // alone.
                                Restore_ConditionForAllMessage(conditionList);
                                break;

                            case CONDITION_FROMFIELD:
                                Restore_ConditionFromField(conditionList, conditionNode);
                                break;

                            case CONDITION_HASATTACHMENT:
                                Restore_ConditionHasAttachment(conditionList);
                                break;

                            case CONDITION_HEADER:
                                Restore_ConditionHeader(conditionList, conditionNode);
                                break;

                            case CONDITION_MESSAGEBODY:
                                Restore_ConditionMessagebody(conditionList, conditionNode);
                                break;

                            case CONDITION_NOATTACHMENT:
                                Restore_ConditionNumberOfAttachment(conditionList, conditionNode);
                                break;

                            case CONDITION_PRIORITY:
                                Restore_ConditionPriority(conditionList, conditionNode);
                                break;

                            case CONDITION_RECEIVEDDate:
                                Restore_ConditionReceivedDate(conditionList, conditionNode);
                                break;

                            case CONDITION_SENTDATE:
                                Restore_ConditionSentDate(conditionList, conditionNode);
                                break;

                            case CONDITION_SUBJECTFIELD:
                                Restore_ConditionSubjectField(conditionList, conditionNode);
                                break;

                            case CONDITION_SUBJECTORMESSAGEBODY:
                                Restore_ConditionSubjectOrMessageBodyFields(conditionList, conditionNode);
                                break;

                            case CONDITION_TOFIELD:
                                Restore_ConditionToField(conditionList, conditionNode);
                                break;

                            case CONDITION_TOORCCFIELD:
                                Restore_ConditionToOrCCFields(conditionList, conditionNode);
                                break;
                        }
                    }


                    XmlNodeList actionNodes;
                    // This relative path selects the Action elements under this rule's Actions
                    // child, in document order.
                    actionNodes = ruleNode.SelectNodes("Actions/Action");
                    //for preaction inside rule

                    foreach (XmlNode actionNode in actionNodes)
                    {// to find what type of action it is...
                        // The AID text picks the reader. An unknown AID is skipped, and an Action
                        // element without an AID child throws NullReferenceException.
                        switch (actionNode["AID"].InnerText)
                        {
                            case ACTION_ADDLINETOHEADER:
                                Restore_ActionAddLineToHeader(actionList, actionNode);
                                break;

                            case ACTION_FLAG:
                                Restore_ActionFlag(actionList);
                                break;

                            case ACTION_MARKASREAD:
                                Restore_ActionMarkAsRead(actionList);
                                break;

                            case ACTION_MOVETOFOLDER:
                                Restore_ActionMoveToFolder(actionList, actionNode);
                                break;

                            case ACTION_PREFIXSUBJECT:
                                Restore_ActionPrefixSubject(actionList, actionNode);
                                break;

                            case ACTION_PRIORITY:
                                Restore_ActionPriority(actionList);
                                break;

                            case ACTION_REMOVEATTACHMENT:
                                // Built inline rather than through a helper. Like the flag action,
                                // it takes no parameters.
                                TorlaNorMessageRuleActionRemoveAttachment action10 = new TorlaNorMessageRuleActionRemoveAttachment();
                                actionList.Add(action10);
                                break;
                        }

                    }

                    // Uses the constructor without a mail path, so nothing is written into
                    // PathOfMail on the restored actions here.
                    TorlaNorMessageRule rule = new TorlaNorMessageRule(conditionList, predicate, actionList, ruleName, isEnabled);
                    ruleList.Add(rule);
                }
            }
            catch (Exception e)
            {
                // Any failure while parsing or looking up a child aborts the whole load, so the
                // caller never gets a partly filled list.
                throw e;
            }
            return ruleList;
        }

        #region Resore from XML


        /// <summary>
        /// Pairs with ActionPriority, which writes only the AID, so the action is rebuilt with its
        /// parameterless constructor.
        /// </summary>
        private static void Restore_ActionPriority(List<ITorlaNorMessageRuleAction> actionList)
        {
            TorlaNorMessageRuleActionPriority action1 = new TorlaNorMessageRuleActionPriority();
            actionList.Add(action1);
        }

        /// <summary>
        /// AValue1 holds the prefix text written by ActionPrefixSubject. A missing AValue1 child
        /// throws NullReferenceException.
        /// </summary>
        private static void Restore_ActionPrefixSubject(List<ITorlaNorMessageRuleAction> actionList, XmlNode actionNode)
        {
            String prefixText = actionNode["AValue1"].InnerText;
            TorlaNorMessageRuleActionPrefixSubject action1 = new TorlaNorMessageRuleActionPrefixSubject(prefixText);
            actionList.Add(action1);
        }

        /// <summary>
        /// AValue1 is the user and AValue2 the destination folder, the same order
        /// ActionMoveToFolder writes them in. Swapping either side swaps the two values on reload.
        /// </summary>
        private static void Restore_ActionMoveToFolder(List<ITorlaNorMessageRuleAction> actionList, XmlNode actionNode)
        {
            String user = actionNode["AValue1"].InnerText;
            String destinationFolder = actionNode["AValue2"].InnerText;
            TorlaNorMessageRuleActionMoveToFolder action1 = new TorlaNorMessageRuleActionMoveToFolder(user, destinationFolder);
            actionList.Add(action1);
        }

        /// <summary>
        /// Parameterless reader, since the element carries only its AID.
        /// </summary>
        private static void Restore_ActionMarkAsRead(List<ITorlaNorMessageRuleAction> actionList)
        {
            TorlaNorMessageRuleActionMarkRead action1 = new TorlaNorMessageRuleActionMarkRead();
            actionList.Add(action1);
        }

        private static void Restore_ActionFlag(List<ITorlaNorMessageRuleAction> actionList)
        {
            TorlaNorMessageRuleActionFlag action1 = new TorlaNorMessageRuleActionFlag();
            actionList.Add(action1);
        }

        /// <summary>
        /// AValue1 is the header field name and AValue2 its value, matching ActionAddLineToHeader.
        /// </summary>
        private static void Restore_ActionAddLineToHeader(List<ITorlaNorMessageRuleAction> actionList, XmlNode actionNode)
        {
            string fieldName = actionNode["AValue1"].InnerText;
            string fieldValue = actionNode["AValue2"].InnerText;
            TorlaNorMessageRuleActionAddLineToHeader action1 = new TorlaNorMessageRuleActionAddLineToHeader(fieldName, fieldValue);
            actionList.Add(action1);
        }

        /// <summary>
        /// CValue1 holds the To list and CValue2 the CC list. stringTolist splits each one on the
        /// delimiter, and the empty lists created first are replaced by those results.
        /// </summary>
        private static void Restore_ConditionToOrCCFields(List<ITorlaNorMessageRuleCondition> conditionList, XmlNode node)
        {
            List<string> TOlist = new List<string>();
            List<string> CClist = new List<string>();

            TOlist = stringTolist(node["CValue1"].InnerText);
            CClist = stringTolist(node["CValue2"].InnerText);

            TorlaNorMessageRuleConditionToOrCCFields condition4 = new TorlaNorMessageRuleConditionToOrCCFields(TOlist, CClist);
            conditionList.Add(condition4);
        }

        /// <summary>
        /// CValue1 is split into the recipient list. An empty CValue1 gives a list with one empty
        /// string rather than an empty list.
        /// </summary>
        private static void Restore_ConditionToField(List<ITorlaNorMessageRuleCondition> conditionList, XmlNode node)
        {
            List<string> Receipents = new List<string>();

            Receipents = stringTolist(node["CValue1"].InnerText);

            TorlaNorMessageRuleConditionToField condition4 = new TorlaNorMessageRuleConditionToField(Receipents);
            conditionList.Add(condition4);
        }

        /// <summary>
        /// Words are in CValue1. CValue2 must parse as a bool, in the True or False form that
        /// IsCaseSensitive.ToString writes, or bool.Parse throws FormatException.
        /// </summary>
        private static void Restore_ConditionSubjectOrMessageBodyFields(List<ITorlaNorMessageRuleCondition> conditionList, XmlNode node)
        {
            List<string> Words = new List<string>();

            Words = stringTolist(node["CValue1"].InnerText);
            bool isCaseSensitive = bool.Parse(node["CValue2"].InnerText);

            TorlaNorMessageRuleConditionSubjectOrMessageBody condition4 = new TorlaNorMessageRuleConditionSubjectOrMessageBody(Words, isCaseSensitive);
            conditionList.Add(condition4);
        }

        /// <summary>
        /// Same layout as the subject-or-body reader: words in CValue1 and the case flag in
        /// CValue2.
        /// </summary>
        private static void Restore_ConditionSubjectField(List<ITorlaNorMessageRuleCondition> conditionList, XmlNode node)
        {
            List<string> Words = new List<string>();

            Words = stringTolist(node["CValue1"].InnerText);
            bool isCaseSensitive = bool.Parse(node["CValue2"].InnerText);

            TorlaNorMessageRuleConditionSubjectField condition4 = new TorlaNorMessageRuleConditionSubjectField(Words, isCaseSensitive);
            conditionList.Add(condition4);
        }

        /// <summary>
        /// Reads the day-month-year text written by ConditionSentDate. Example: the text 7-11-2000
        /// splits into 7, 11 and 2000 and becomes new DateTime(2000, 11, 7). Text that does not
        /// split into exactly three parts leaves that bound at default(DateTime). Three parts that
        /// are not numbers, or that form an invalid date, throw.
        /// </summary>
        private static void Restore_ConditionSentDate(List<ITorlaNorMessageRuleCondition> conditionList, XmlNode node)
        {
            // default(DateTime), the earliest DateTime value, is kept for each bound whose stored
            // text is not three dash-separated parts.
            DateTime MinEmailDate = new DateTime();
            DateTime MaxEmailDate = new DateTime();
            string[] minDate;
            string[] maxDate;
            minDate = node["CValue1"].InnerText.Split(('-'));
            maxDate = node["CValue2"].InnerText.Split(('-'));

            if (minDate != null && minDate.Length == 3)
                MinEmailDate = new DateTime(Convert.ToInt32(minDate[2]), Convert.ToInt32(minDate[1]), Convert.ToInt32(minDate[0]));
            if (maxDate != null && maxDate.Length == 3)
                MaxEmailDate = new DateTime(Convert.ToInt32(maxDate[2]), Convert.ToInt32(maxDate[1]), Convert.ToInt32(maxDate[0]));

            TorlaNorMessageRuleConditionSentDate condition4 = new TorlaNorMessageRuleConditionSentDate(MinEmailDate, MaxEmailDate);
            conditionList.Add(condition4);
        }

        /// <summary>
        /// Mirrors the sent-date reader for the received-date condition, with the same format and
        /// the same fallback to default(DateTime) for malformed text.
        /// </summary>
        private static void Restore_ConditionReceivedDate(List<ITorlaNorMessageRuleCondition> conditionList, XmlNode node)
        {
            DateTime MinEmailDate = new DateTime();
            DateTime MaxEmailDate = new DateTime();
            string[] minDate;
            string[] maxDate;
            minDate = node["CValue1"].InnerText.Split(('-'));
            maxDate = node["CValue2"].InnerText.Split(('-'));

            if (minDate != null && minDate.Length == 3)
                MinEmailDate = new DateTime(Convert.ToInt32(minDate[2]), Convert.ToInt32(minDate[1]), Convert.ToInt32(minDate[0]));
            if (maxDate != null && maxDate.Length == 3)
                MaxEmailDate = new DateTime(Convert.ToInt32(maxDate[2]), Convert.ToInt32(maxDate[1]), Convert.ToInt32(maxDate[0]));

            TorlaNorMessageRuleConditionReceivedDate condition4 = new TorlaNorMessageRuleConditionReceivedDate(MinEmailDate, MaxEmailDate);
            conditionList.Add(condition4);
        }

        /// <summary>
        /// Uses a substring test, not an exact match. Text containing Low gives Low; otherwise text
        /// containing High gives High; anything else, including Normal or an empty value, gives
        /// Normal. Low is tested first, so text containing both words gives Low. The test is
        /// case-sensitive, so lower-case low falls through to Normal.
        /// </summary>
        private static void Restore_ConditionPriority(List<ITorlaNorMessageRuleCondition> conditionList, XmlNode node)
        {
            string priorityValue = node["CValue1"].InnerText;
            //check if value is something else (not Low or Normal or High('Default')), set it to default value:Normal
            MailPriority priority = new MailPriority();
            if (priorityValue.Contains("Low"))
            {
                priority = MailPriority.Low;
            }
            else if (priorityValue.Contains("High"))
            {
                priority = MailPriority.High;
            }
            else
            {
                priority = MailPriority.Normal;
            }
            TorlaNorMessageRuleConditionPriority condition4 = new TorlaNorMessageRuleConditionPriority(priority);
            conditionList.Add(condition4);
        }

        /// <summary>
        /// CValue1 must parse as an int, the count written from NumberofAttachments. Non-numeric
        /// text throws FormatException, and a value outside the Int32 range throws
        /// OverflowException.
        /// </summary>
        private static void Restore_ConditionNumberOfAttachment(List<ITorlaNorMessageRuleCondition> conditionList, XmlNode node)
        {
            int maxNoOfAttachments = int.Parse(node["CValue1"].InnerText);

            TorlaNorMessageRuleConditionNumberOfAttachments condition4 = new TorlaNorMessageRuleConditionNumberOfAttachments(maxNoOfAttachments);
            conditionList.Add(condition4);
        }

        /// <summary>
        /// Words in CValue1 and the case flag in CValue2, as ConditionMessageBody writes them.
        /// </summary>
        private static void Restore_ConditionMessagebody(List<ITorlaNorMessageRuleCondition> conditionList, XmlNode node)
        {
            List<string> Words = new List<string>();

            Words = stringTolist(node["CValue1"].InnerText);
            bool isCaseSensitive = bool.Parse(node["CValue2"].InnerText);

            TorlaNorMessageRuleConditionMessageBody condition4 = new TorlaNorMessageRuleConditionMessageBody(Words, isCaseSensitive);
            conditionList.Add(condition4);
        }

        /// <summary>
        /// Words in CValue1 and the case flag in CValue2, as ConditionHeader writes them.
        /// </summary>
        private static void Restore_ConditionHeader(List<ITorlaNorMessageRuleCondition> conditionList, XmlNode node)
        {
            List<string> Words = new List<string>();

            Words = stringTolist(node["CValue1"].InnerText);
            bool isCaseSensitive = bool.Parse(node["CValue2"].InnerText);

            TorlaNorMessageRuleConditionHeader condition4 = new TorlaNorMessageRuleConditionHeader(Words, isCaseSensitive);
            conditionList.Add(condition4);
        }

        /// <summary>
        /// Parameterless condition; the CID is all that is stored for it.
        /// </summary>
        private static void Restore_ConditionHasAttachment(List<ITorlaNorMessageRuleCondition> conditionList)
        {
            TorlaNorMessageRuleConditionHasAttachment condition4 = new TorlaNorMessageRuleConditionHasAttachment();
            conditionList.Add(condition4);
        }

        /// <summary>
        /// CValue1 is split into the sender list. An empty value gives one empty string.
        /// </summary>
        private static void Restore_ConditionFromField(List<ITorlaNorMessageRuleCondition> conditionList, XmlNode node)
        {
            List<string> Senders = new List<string>();

            Senders = stringTolist(node["CValue1"].InnerText);

            TorlaNorMessageRuleConditionFromField condition4 = new TorlaNorMessageRuleConditionFromField(Senders);
            conditionList.Add(condition4);
        }

        private static void Restore_ConditionForAllMessage(List<ITorlaNorMessageRuleCondition> conditionList)
        {
            TorlaNorMessageRuleConditionForAllMessages condition4 = new TorlaNorMessageRuleConditionForAllMessages();
            conditionList.Add(condition4);
        }

        /// <summary>
        /// CValue1 is split into the CC list.
        /// </summary>
        private static void Restore_ConditionCCField(List<ITorlaNorMessageRuleCondition> conditionList, XmlNode node)
        {
            List<string> CCList = new List<string>();

            CCList = stringTolist(node["CValue1"].InnerText);

            TorlaNorMessageRuleConditionCCField condition4 = new TorlaNorMessageRuleConditionCCField(CCList);
            conditionList.Add(condition4);
        }

        /// <summary>
        /// Three values: words in CValue1, case sensitivity in CValue2 and the zip-file flag in
        /// CValue3. Both flags go through bool.Parse, so each must be True or False.
        /// </summary>
        private static void Restore_ConditionAttachName(List<ITorlaNorMessageRuleCondition> conditionList, XmlNode node)
        {
            List<string> Words = new List<string>();

            Words = stringTolist(node["CValue1"].InnerText);
            bool isCaseSensitive = bool.Parse(node["CValue2"].InnerText);
            bool checkInsideZipFile = bool.Parse(node["CValue3"].InnerText);

            TorlaNorMessageRuleConditionAttachmentName condition4 = new TorlaNorMessageRuleConditionAttachmentName(Words, isCaseSensitive, checkInsideZipFile);
            conditionList.Add(condition4);
        }

        /// <summary>
        /// The minimum is in CValue1 and the maximum in CValue2, both parsed as int. Text that is
        /// not a number throws FormatException, and a value outside the Int32 range throws
        /// OverflowException.
        /// </summary>
        private static void Restore_ConditionEmailSize(List<ITorlaNorMessageRuleCondition> conditionList, XmlNode node)
        {
            String minEmailSize = node["CValue1"].InnerText;
            String maxEmailSize = node["CValue2"].InnerText;
            TorlaNorMessageRuleConditionEmailSize condition4 = new TorlaNorMessageRuleConditionEmailSize(int.Parse(minEmailSize), int.Parse(maxEmailSize));
            conditionList.Add(condition4);
        }
        #endregion

        #region Save to XML
        /// <summary>
        /// Action counterpart of ProcessCondition. Separate type checks route each action to its
        /// writer, and an action of a type not listed here is left out of the file without error.
        /// </summary>
        private static void ProcessActions(ITorlaNorMessageRuleAction action, XmlDocument doc, XmlElement element)
        {
            if (action is TorlaNorMessageRuleActionAddLineToHeader)
            {
                ActionAddLineToHeader(action, doc, element);
            }

            if (action is TorlaNorMessageRuleActionFlag)
            {
                ActionFlag(action, doc, element);
            }

            if (action is TorlaNorMessageRuleActionMarkRead)
            {
                ActionMarkAsRead(action, doc, element);
            }

            if (action is TorlaNorMessageRuleActionMoveToFolder)
            {
                ActionMoveToFolder(action, doc, element);
            }

            if (action is TorlaNorMessageRuleActionPrefixSubject)
            {
                ActionPrefixSubject(action, doc, element);
            }

            if (action is TorlaNorMessageRuleActionPriority)
            {
                ActionPriority(action, doc, element);
            }

            if (action is TorlaNorMessageRuleActionRemoveAttachment)
            {
                // Writes the action ID to the console, then builds the same element shape the
                // parameterless writers produce: an Action element holding only an AID child.
                Console.WriteLine(ACTION_REMOVEATTACHMENT);
                XmlElement ActionElement = doc.CreateElement("", "Action", "");
                XmlNode xmlAIDNode = doc.CreateElement("AID");
                xmlAIDNode.InnerText = ACTION_REMOVEATTACHMENT;
                element.AppendChild(ActionElement);
                ActionElement.AppendChild(xmlAIDNode);
            }
        }

        /// <summary>
        /// Writes only the AID and no value, so Restore rebuilds this action with its parameterless
        /// constructor.
        /// </summary>
        private static void ActionPriority(ITorlaNorMessageRuleAction tmpAct, XmlDocument xmldoc, XmlElement ActionsElement)
        {
            TorlaNorMessageRuleActionPriority tmpAction = (TorlaNorMessageRuleActionPriority)tmpAct;
            XmlElement ActionElement = xmldoc.CreateElement("", "Action", "");

            XmlNode xmlAIDNode = xmldoc.CreateElement("AID");
            xmlAIDNode.InnerText = ACTION_PRIORITY;

            ActionsElement.AppendChild(ActionElement);
            ActionElement.AppendChild(xmlAIDNode);
        }

        /// <summary>
        /// AValue1 carries PrefixText, which Restore_ActionPrefixSubject reads back.
        /// </summary>
        private static void ActionPrefixSubject(ITorlaNorMessageRuleAction tmpAct, XmlDocument xmldoc, XmlElement ActionsElement)
        {
            TorlaNorMessageRuleActionPrefixSubject tmpAction = (TorlaNorMessageRuleActionPrefixSubject)tmpAct;
            XmlElement ActionElement = xmldoc.CreateElement("", "Action", "");

            XmlNode xmlAIDNode = xmldoc.CreateElement("AID");
            xmlAIDNode.InnerText = ACTION_PREFIXSUBJECT;
            XmlNode xmlAValue1 = xmldoc.CreateElement("AValue1");
            xmlAValue1.InnerText = tmpAction.PrefixText;

            ActionsElement.AppendChild(ActionElement);
            ActionElement.AppendChild(xmlAIDNode);
            ActionElement.AppendChild(xmlAValue1);
        }

        /// <summary>
        /// User goes into AValue1 and DestinationFolder into AValue2. The reader expects exactly
        /// this pairing.
        /// </summary>
        private static void ActionMoveToFolder(ITorlaNorMessageRuleAction tmpAct, XmlDocument xmldoc, XmlElement ActionsElement)
        {
            TorlaNorMessageRuleActionMoveToFolder tmpAction = (TorlaNorMessageRuleActionMoveToFolder)tmpAct;
            XmlElement ActionElement = xmldoc.CreateElement("", "Action", "");

            XmlNode xmlAIDNode = xmldoc.CreateElement("AID");
            xmlAIDNode.InnerText = ACTION_MOVETOFOLDER;
            XmlNode xmlAValue1 = xmldoc.CreateElement("AValue1");
            xmlAValue1.InnerText = tmpAction.User;
            XmlNode xmlAValue2 = xmldoc.CreateElement("AValue2");
            xmlAValue2.InnerText = tmpAction.DestinationFolder;

            ActionsElement.AppendChild(ActionElement);
            ActionElement.AppendChild(xmlAIDNode);
            ActionElement.AppendChild(xmlAValue1);
            ActionElement.AppendChild(xmlAValue2);
        }

        /// <summary>
        /// Parameterless action; the element holds only the AID.
        /// </summary>
        private static void ActionMarkAsRead(ITorlaNorMessageRuleAction tmpAct, XmlDocument xmldoc, XmlElement ActionsElement)
        {
            TorlaNorMessageRuleActionMarkRead tmpAction = (TorlaNorMessageRuleActionMarkRead)tmpAct;
            XmlElement ActionElement = xmldoc.CreateElement("", "Action", "");

            XmlNode xmlAIDNode = xmldoc.CreateElement("AID");
            xmlAIDNode.InnerText = ACTION_MARKASREAD;
            ActionsElement.AppendChild(ActionElement);
            ActionElement.AppendChild(xmlAIDNode);

        }

        /// <summary>
        /// Parameterless action; the element holds only the AID.
        /// </summary>
        private static void ActionFlag(ITorlaNorMessageRuleAction tmpAct, XmlDocument xmldoc, XmlElement ActionsElement)
        {
            TorlaNorMessageRuleActionFlag tmpAction = (TorlaNorMessageRuleActionFlag)tmpAct;
            XmlElement ActionElement = xmldoc.CreateElement("", "Action", "");

            XmlNode xmlAIDNode = xmldoc.CreateElement("AID");
            xmlAIDNode.InnerText = ACTION_FLAG;

            ActionsElement.AppendChild(ActionElement);
            ActionElement.AppendChild(xmlAIDNode);

        }

        /// <summary>
        /// FieldName goes into AValue1 and FieldValue into AValue2, the pairing
        /// Restore_ActionAddLineToHeader expects.
        /// </summary>
        private static void ActionAddLineToHeader(ITorlaNorMessageRuleAction tmpAct, XmlDocument xmldoc, XmlElement ActionsElement)
        {
            TorlaNorMessageRuleActionAddLineToHeader tmpAction = (TorlaNorMessageRuleActionAddLineToHeader)tmpAct;
            XmlElement ActionElement = xmldoc.CreateElement("", "Action", "");

            XmlNode xmlAIDNode = xmldoc.CreateElement("AID");
            xmlAIDNode.InnerText = ACTION_ADDLINETOHEADER;
            XmlNode xmlAValue1 = xmldoc.CreateElement("AValue1");
            xmlAValue1.InnerText = tmpAction.FieldName;
            XmlNode xmlAValue2 = xmldoc.CreateElement("AValue2");
            xmlAValue2.InnerText = tmpAction.FieldValue;

            ActionsElement.AppendChild(ActionElement);
            ActionElement.AppendChild(xmlAIDNode);
            ActionElement.AppendChild(xmlAValue1);
            ActionElement.AppendChild(xmlAValue2);
        }

        /// <summary>
        /// Both address lists are joined with listTostring, To list first and CC list second, the
        /// order the reader splits them back in.
        /// </summary>
        private static void ConditionToORccFields(ITorlaNorMessageRuleCondition tmpCond, XmlDocument xmldoc, XmlElement ConditionsElement)
        {
            TorlaNorMessageRuleConditionToOrCCFields tmpCondition = (TorlaNorMessageRuleConditionToOrCCFields)tmpCond;
            XmlElement ConditionElement = xmldoc.CreateElement("", "Condition", "");

            XmlNode xmlCIDNode = xmldoc.CreateElement("CID");
            xmlCIDNode.InnerText = CONDITION_TOORCCFIELD;
            XmlNode xmlCValue1 = xmldoc.CreateElement("CValue1");
            xmlCValue1.InnerText = listTostring(tmpCondition.TOList);
            XmlNode xmlCValue2 = xmldoc.CreateElement("CValue2");
            xmlCValue2.InnerText = listTostring(tmpCondition.CCList);

            ConditionsElement.AppendChild(ConditionElement);
            ConditionElement.AppendChild(xmlCIDNode);
            ConditionElement.AppendChild(xmlCValue1);
            ConditionElement.AppendChild(xmlCValue2);
        }

        /// <summary>
        /// The recipient list is joined into CValue1. Addresses that contain the delimiter
        /// character would come back split.
        /// </summary>
        private static void ConditionTOField(ITorlaNorMessageRuleCondition tmpCond, XmlDocument xmldoc, XmlElement ConditionsElement)
        {
            TorlaNorMessageRuleConditionToField tmpCondition = (TorlaNorMessageRuleConditionToField)tmpCond;
            XmlElement ConditionElement = xmldoc.CreateElement("", "Condition", "");

            XmlNode xmlCIDNode = xmldoc.CreateElement("CID");
            xmlCIDNode.InnerText = CONDITION_TOFIELD;
            XmlNode xmlCValue1 = xmldoc.CreateElement("CValue1");
            xmlCValue1.InnerText = listTostring(tmpCondition.Recipients);

            ConditionsElement.AppendChild(ConditionElement);
            ConditionElement.AppendChild(xmlCIDNode);
            ConditionElement.AppendChild(xmlCValue1);
        }

        /// <summary>
        /// Words are joined into CValue1, and the case flag is written as True or False in CValue2,
        /// the form bool.Parse reads back.
        /// </summary>
        private static void ConditionSubjectOrMessageBodyFields(ITorlaNorMessageRuleCondition tmpCond, XmlDocument xmldoc, XmlElement ConditionsElement)
        {
            TorlaNorMessageRuleConditionSubjectOrMessageBody tmpCondition = (TorlaNorMessageRuleConditionSubjectOrMessageBody)tmpCond;
            XmlElement ConditionElement = xmldoc.CreateElement("", "Condition", "");

            XmlNode xmlCIDNode = xmldoc.CreateElement("CID");
            xmlCIDNode.InnerText = CONDITION_SUBJECTORMESSAGEBODY;
            XmlNode xmlCValue1 = xmldoc.CreateElement("CValue1");
            xmlCValue1.InnerText = listTostring(tmpCondition.Words);
            XmlNode xmlCValue2 = xmldoc.CreateElement("CValue2");
            xmlCValue2.InnerText = tmpCondition.IsCaseSensitive.ToString();

            ConditionsElement.AppendChild(ConditionElement);
            ConditionElement.AppendChild(xmlCIDNode);
            ConditionElement.AppendChild(xmlCValue1);
            ConditionElement.AppendChild(xmlCValue2);
        }

        /// <summary>
        /// Same layout as the subject-or-body writer, with this condition's own CID.
        /// </summary>
        private static void ConditionSubjectField(ITorlaNorMessageRuleCondition tmpCond, XmlDocument xmldoc, XmlElement ConditionsElement)
        {
            TorlaNorMessageRuleConditionSubjectField tmpCondition = (TorlaNorMessageRuleConditionSubjectField)tmpCond;
            XmlElement ConditionElement = xmldoc.CreateElement("", "Condition", "");

            XmlNode xmlCIDNode = xmldoc.CreateElement("CID");
            xmlCIDNode.InnerText = CONDITION_SUBJECTFIELD;
            XmlNode xmlCValue1 = xmldoc.CreateElement("CValue1");
            xmlCValue1.InnerText = listTostring(tmpCondition.Words);
            XmlNode xmlCValue2 = xmldoc.CreateElement("CValue2");
            xmlCValue2.InnerText = tmpCondition.IsCaseSensitive.ToString();

            ConditionsElement.AppendChild(ConditionElement);
            ConditionElement.AppendChild(xmlCIDNode);
            ConditionElement.AppendChild(xmlCValue1);
            ConditionElement.AppendChild(xmlCValue2);
        }

        /// <summary>
        /// Writes each bound as day-month-year without zero padding. Example: Day 7, Month 11 and
        /// Year 2000 give 7-11-2000. Only the date part is stored, so any time of day on the bounds
        /// is lost, and a reloaded bound falls at midnight.
        /// </summary>
        private static void ConditionSentDate(ITorlaNorMessageRuleCondition tmpCond, XmlDocument xmldoc, XmlElement ConditionsElement)
        {
            TorlaNorMessageRuleConditionSentDate tmpCondition = (TorlaNorMessageRuleConditionSentDate)tmpCond;
            XmlElement ConditionElement = xmldoc.CreateElement("", "Condition", "");

            XmlNode xmlCIDNode = xmldoc.CreateElement("CID");
            xmlCIDNode.InnerText = CONDITION_SENTDATE;
            XmlNode xmlCValue1 = xmldoc.CreateElement("CValue1");
            xmlCValue1.InnerText = string.Format("{0}-{1}-{2}", tmpCondition.minEmailSentDate.Day.ToString(),
                tmpCondition.minEmailSentDate.Month.ToString(), tmpCondition.minEmailSentDate.Year.ToString());
            XmlNode xmlCValue2 = xmldoc.CreateElement("CValue2");
            xmlCValue2.InnerText = string.Format("{0}-{1}-{2}", tmpCondition.maxEmailSentDate.Day.ToString(),
                tmpCondition.maxEmailSentDate.Month.ToString(), tmpCondition.maxEmailSentDate.Year.ToString());

            ConditionsElement.AppendChild(ConditionElement);
            ConditionElement.AppendChild(xmlCIDNode);
            ConditionElement.AppendChild(xmlCValue1);
            ConditionElement.AppendChild(xmlCValue2);
        }

        /// <summary>
        /// Same day-month-year format as the sent-date writer, applied to the received-date bounds.
        /// Time of day is dropped in the same way.
        /// </summary>
        private static void ConditionReceivedDate(ITorlaNorMessageRuleCondition tmpCond, XmlDocument xmldoc, XmlElement ConditionsElement)
        {
            TorlaNorMessageRuleConditionReceivedDate tmpCondition = (TorlaNorMessageRuleConditionReceivedDate)tmpCond;
            XmlElement ConditionElement = xmldoc.CreateElement("", "Condition", "");

            XmlNode xmlCIDNode = xmldoc.CreateElement("CID");
            xmlCIDNode.InnerText = CONDITION_RECEIVEDDate;
            XmlNode xmlCValue1 = xmldoc.CreateElement("CValue1");
            xmlCValue1.InnerText = string.Format("{0}-{1}-{2}", tmpCondition.minEmailReceivedDate.Day.ToString(),
                tmpCondition.minEmailReceivedDate.Month.ToString(), tmpCondition.minEmailReceivedDate.Year.ToString());
            XmlNode xmlCValue2 = xmldoc.CreateElement("CValue2");
            xmlCValue2.InnerText = string.Format("{0}-{1}-{2}", tmpCondition.maxEmailReceivedDate.Day.ToString(),
                tmpCondition.maxEmailReceivedDate.Month.ToString(), tmpCondition.maxEmailReceivedDate.Year.ToString());

            ConditionsElement.AppendChild(ConditionElement);
            ConditionElement.AppendChild(xmlCIDNode);
            ConditionElement.AppendChild(xmlCValue1);
            ConditionElement.AppendChild(xmlCValue2);
        }

        /// <summary>
        /// MailPriority.ToString writes the enum name Low, Normal or High, and the reader matches
        /// that name by substring.
        /// </summary>
        private static void ConditionPriority(ITorlaNorMessageRuleCondition tmpCond, XmlDocument xmldoc, XmlElement ConditionsElement)
        {
            TorlaNorMessageRuleConditionPriority tmpCondition = (TorlaNorMessageRuleConditionPriority)tmpCond;
            XmlElement ConditionElement = xmldoc.CreateElement("", "Condition", "");

            XmlNode xmlCIDNode = xmldoc.CreateElement("CID");
            xmlCIDNode.InnerText = CONDITION_PRIORITY;
            XmlNode xmlCValue1 = xmldoc.CreateElement("CValue1");
            xmlCValue1.InnerText = tmpCondition.MailPriority.ToString();

            ConditionsElement.AppendChild(ConditionElement);
            ConditionElement.AppendChild(xmlCIDNode);
            ConditionElement.AppendChild(xmlCValue1);
        }

        /// <summary>
        /// The count is written as a plain integer string for int.Parse on load.
        /// </summary>
        private static void ConditionNumberOfAttachment(ITorlaNorMessageRuleCondition tmpCond, XmlDocument xmldoc, XmlElement ConditionsElement)
        {
            TorlaNorMessageRuleConditionNumberOfAttachments tmpCondition = (TorlaNorMessageRuleConditionNumberOfAttachments)tmpCond;
            XmlElement ConditionElement = xmldoc.CreateElement("", "Condition", "");

            XmlNode xmlCIDNode = xmldoc.CreateElement("CID");
            xmlCIDNode.InnerText = CONDITION_NOATTACHMENT;
            XmlNode xmlCValue1 = xmldoc.CreateElement("CValue1");
            xmlCValue1.InnerText = tmpCondition.NumberofAttachments.ToString();

            ConditionsElement.AppendChild(ConditionElement);
            ConditionElement.AppendChild(xmlCIDNode);
            ConditionElement.AppendChild(xmlCValue1);
        }

        /// <summary>
        /// Words go into CValue1 and the case flag into CValue2.
        /// </summary>
        private static void ConditionMessageBody(ITorlaNorMessageRuleCondition tmpCond, XmlDocument xmldoc, XmlElement ConditionsElement)
        {
            TorlaNorMessageRuleConditionMessageBody tmpCondition = (TorlaNorMessageRuleConditionMessageBody)tmpCond;
            XmlElement ConditionElement = xmldoc.CreateElement("", "Condition", "");

            XmlNode xmlCIDNode = xmldoc.CreateElement("CID");
            xmlCIDNode.InnerText = CONDITION_MESSAGEBODY;
            XmlNode xmlCValue1 = xmldoc.CreateElement("CValue1");
            xmlCValue1.InnerText = listTostring(tmpCondition.Words);
            XmlNode xmlCValue2 = xmldoc.CreateElement("CValue2");
            xmlCValue2.InnerText = tmpCondition.IsCaseSensitive.ToString();

            ConditionsElement.AppendChild(ConditionElement);
            ConditionElement.AppendChild(xmlCIDNode);
            ConditionElement.AppendChild(xmlCValue1);
            ConditionElement.AppendChild(xmlCValue2);
        }

        /// <summary>
        /// Words go into CValue1 and the case flag into CValue2, with the header CID.
        /// </summary>
        private static void ConditionHeader(ITorlaNorMessageRuleCondition tmpCond, XmlDocument xmldoc, XmlElement ConditionsElement)
        {
            TorlaNorMessageRuleConditionHeader tmpCondition = (TorlaNorMessageRuleConditionHeader)tmpCond;
            XmlElement ConditionElement = xmldoc.CreateElement("", "Condition", "");

            XmlNode xmlCIDNode = xmldoc.CreateElement("CID");
            xmlCIDNode.InnerText = CONDITION_HEADER;
            XmlNode xmlCValue1 = xmldoc.CreateElement("CValue1");
            xmlCValue1.InnerText = listTostring(tmpCondition.Words);
            XmlNode xmlCValue2 = xmldoc.CreateElement("CValue2");
            xmlCValue2.InnerText = tmpCondition.IsCaseSensitive.ToString();

            ConditionsElement.AppendChild(ConditionElement);
            ConditionElement.AppendChild(xmlCIDNode);
            ConditionElement.AppendChild(xmlCValue1);
            ConditionElement.AppendChild(xmlCValue2);
        }

        /// <summary>
        /// The sender list is joined into CValue1.
        /// </summary>
        private static void ConditionFromField(ITorlaNorMessageRuleCondition tmpCond, XmlDocument xmldoc, XmlElement ConditionsElement)
        {
            TorlaNorMessageRuleConditionFromField tmpCondition = (TorlaNorMessageRuleConditionFromField)tmpCond;
            XmlElement ConditionElement = xmldoc.CreateElement("", "Condition", "");

            XmlNode xmlCIDNode = xmldoc.CreateElement("CID");
            xmlCIDNode.InnerText = CONDITION_FROMFIELD;
            XmlNode xmlCValue1 = xmldoc.CreateElement("CValue1");
            xmlCValue1.InnerText = listTostring(tmpCondition.Senders);

            ConditionsElement.AppendChild(ConditionElement);
            ConditionElement.AppendChild(xmlCIDNode);
            ConditionElement.AppendChild(xmlCValue1);
        }

        /// <summary>
        /// Parameterless condition; only the CID is stored.
        /// </summary>
        private static void ConditionForAllMessage(ITorlaNorMessageRuleCondition tmpCond, XmlDocument xmldoc, XmlElement ConditionsElement)
        {
            TorlaNorMessageRuleConditionForAllMessages tmpCondition = (TorlaNorMessageRuleConditionForAllMessages)tmpCond;
            XmlElement ConditionElement = xmldoc.CreateElement("", "Condition", "");

            XmlNode xmlCIDNode = xmldoc.CreateElement("CID");
            xmlCIDNode.InnerText = CONDITION_FORALLMESSAGE;

            ConditionsElement.AppendChild(ConditionElement);
            ConditionElement.AppendChild(xmlCIDNode);
        }

        /// <summary>
        /// Parameterless condition; only the CID is stored.
        /// </summary>
        private static void ConditionIfHasAttachment(ITorlaNorMessageRuleCondition tmpCond, XmlDocument xmldoc, XmlElement ConditionsElement)
        {
            TorlaNorMessageRuleConditionHasAttachment tmpCondition = (TorlaNorMessageRuleConditionHasAttachment)tmpCond;
            XmlElement ConditionElement = xmldoc.CreateElement("", "Condition", "");

            XmlNode xmlCIDNode = xmldoc.CreateElement("CID");
            xmlCIDNode.InnerText = CONDITION_HASATTACHMENT;

            ConditionsElement.AppendChild(ConditionElement);
            ConditionElement.AppendChild(xmlCIDNode);
        }

        /// <summary>
        /// The minimum and maximum sizes are written with ToString so that int.Parse can read them
        /// on load, minimum in CValue1 and maximum in CValue2.
        /// </summary>
        private static void ConditionEmailSize(ITorlaNorMessageRuleCondition tmpCond, XmlDocument xmldoc, XmlElement ConditionsElement)
        {
            TorlaNorMessageRuleConditionEmailSize tmpCondition = (TorlaNorMessageRuleConditionEmailSize)tmpCond;
            XmlElement ConditionElement = xmldoc.CreateElement("", "Condition", "");

            XmlNode xmlCIDNode = xmldoc.CreateElement("CID");
            xmlCIDNode.InnerText = CONDITION_EMAILSIZE;
            XmlNode xmlCValue1 = xmldoc.CreateElement("CValue1");
            xmlCValue1.InnerText = tmpCondition.minEmailSize.ToString();
            XmlNode xmlCValue2 = xmldoc.CreateElement("CValue2");
            xmlCValue2.InnerText = tmpCondition.maxEmailSize.ToString();

            ConditionsElement.AppendChild(ConditionElement);
            ConditionElement.AppendChild(xmlCIDNode);
            ConditionElement.AppendChild(xmlCValue1);
            ConditionElement.AppendChild(xmlCValue2);
        }

        /// <summary>
        /// The CC list is joined into CValue1.
        /// </summary>
        private static void ConditionCCField(ITorlaNorMessageRuleCondition tmpCond, XmlDocument xmldoc, XmlElement ConditionsElement)
        {
            TorlaNorMessageRuleConditionCCField tmpCondition = (TorlaNorMessageRuleConditionCCField)tmpCond;
            XmlElement ConditionElement = xmldoc.CreateElement("", "Condition", "");

            XmlNode xmlCIDNode = xmldoc.CreateElement("CID");
            xmlCIDNode.InnerText = CONDITION_CCFIELD;
            XmlNode xmlCValue1 = xmldoc.CreateElement("CValue1");
            xmlCValue1.InnerText = listTostring(tmpCondition.CCList);

            ConditionsElement.AppendChild(ConditionElement);
            ConditionElement.AppendChild(xmlCIDNode);
            ConditionElement.AppendChild(xmlCValue1);
        }

        /// <summary>
        /// Writes three children under fixed names, words, case flag and zip flag, in the order
        /// Restore_ConditionAttachName reads them.
        /// </summary>
        private static void ConditionAttachmentName(ITorlaNorMessageRuleCondition tmpCond, XmlDocument xmldoc, XmlElement ConditionsElement)
        {
            TorlaNorMessageRuleConditionAttachmentName tmpCondition = (TorlaNorMessageRuleConditionAttachmentName)tmpCond;
            XmlElement ConditionElement = xmldoc.CreateElement("", "Condition", "");

            XmlNode xmlCIDNode = xmldoc.CreateElement("CID");
            xmlCIDNode.InnerText = CONDITION_ATTACHMENTNAME;
            XmlNode xmlCValue1 = xmldoc.CreateElement("CValue1");
            xmlCValue1.InnerText = listTostring(tmpCondition.Words);
            XmlNode xmlCValue2 = xmldoc.CreateElement("CValue2");
            xmlCValue2.InnerText = tmpCondition.IsCaseSensitive.ToString();
            XmlNode xmlCValue3 = xmldoc.CreateElement("CValue3");
            xmlCValue3.InnerText = tmpCondition.CheckInsideZipFile.ToString();

            ConditionsElement.AppendChild(ConditionElement);
            ConditionElement.AppendChild(xmlCIDNode);
            ConditionElement.AppendChild(xmlCValue1);
            ConditionElement.AppendChild(xmlCValue2);
            ConditionElement.AppendChild(xmlCValue3);
        }

        /// <summary>
        /// to convert a list into string of values seperated by the delimiter character
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private static string listTostring(List<String> list)
        {
            string temp = string.Empty;
            // A null list throws NullReferenceException here.
            foreach (string item in list)
            {
                // Every item is followed by the delimiter, so a non-empty list always yields one
                // extra delimiter at the end.
                temp += item + delimiter;
            }
            // Removes that trailing delimiter. Example: items a and b first become a, D, b, D and
            // then a, D, b, where D is the delimiter. An empty list stays empty. A list holding
            // one empty string becomes a single D and is trimmed to the empty string, so it saves
            // the same way as an empty list.
            if (temp.Length > 0)
            {
                temp = temp.Substring(0, temp.LastIndexOf(delimiter));
            }
            return temp;
        }

        /// <summary>
        /// Reverses listTostring by splitting on the delimiter. Split never returns an empty array,
        /// so empty text gives a list with one empty string. An item that itself contained the
        /// delimiter comes back as two items.
        /// </summary>
        private static List<string> stringTolist(string str)
        {
            List<string> templist = new List<string>();


            string[] strings = str.Split(delimiter);
            foreach (string temp in strings)
            {
                templist.Add(temp);
            }


            return templist;
        }
        #endregion
    }
}
