using System;
using TaldaTec.TorlaNor.Config;
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.MessageRules
{
    /// <summary>
    /// this condition checks if the recipients list or CC list of the mail contains one 
    /// of the mail addresses on a list
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleConditionToOrCCFields : TorlaNorMessageRuleCondition, ITorlaNorMessageRuleCondition
    {
        //save the To list
        private List<string> m_toList;
        //save the CC list
        private List<string> m_ccList;
        /// <summary>
        /// Only read and written through HasOutput; IsConditionMet does not use it.
        /// </summary>
        private bool m_hasOutput;
        /// <summary>
        /// standard constructor
        /// </summary>
        /// <param name="toList">the list of email addresses or words part of email addresses to be found on the recipients list of the mail</param>
        /// <param name="ccList">the list of email addresses or words part of email addresses to be found on the CC list of the mail</param>
        public TorlaNorMessageRuleConditionToOrCCFields(List<string> toList, List<string> ccList)
        {
            // The two lists stay separate: toList entries are tried only against To and ccList
            // entries only against CC, never crossed.
            m_toList = toList;
            m_ccList = ccList;
        }
        /// <summary>
        /// returns the To list
        /// </summary>
        public List<string> TOList
        {
            get
            {
                return m_toList;
            }
        }
        /// <summary>
        /// returns the CC list
        /// </summary>
        public List<string> CCList
        {
            get
            {
                return m_ccList;
            }
        }
        /// <summary>
        /// the extra info maintained by this condition
        /// </summary>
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

        /// <summary>
        /// this method checks if the To or CC list of the mail contains one of the emaila addresses
        /// on a list.
        /// </summary>
        /// <param name="mail">the email to be checked</param>
        /// <returns>a bool telling weathet the mail meets the condition or not</returns>
        public override bool IsConditionMet(TorlaNorMailMessage mail, ref ITorlaNorMessageRuleConditionOutput extraInfoFromCondition)
        {
            // This condition never produces extra info, so the output is always null.
            extraInfoFromCondition = null;
            // The To list is checked first, and the first hit returns true without looking at CC.
            foreach (string d in m_toList)
            {
                for (int i = 0; i < mail.To.Count; i++)
                {
                    if (mail.To[i].DisplayName.ToLower().Contains(d.ToLower()))
                        return true;
                    if (mail.To[i].Address.ToLower().Contains(d.ToLower()))
                        return true;
                }
            }
            // CC is checked only when no To entry matched. If both lists are empty, or the mail
            // has no To and no CC recipients, the result is false.
            foreach (string d in m_ccList)
            {
                for (int i = 0; i < mail.CC.Count; i++)
                {
                    // Matching is the same case-insensitive substring test on the display name and
                    // the address as for To.
                    if (mail.CC[i].DisplayName.ToLower().Contains(d.ToLower()))
                        return true;
                    if (mail.CC[i].Address.ToLower().Contains(d.ToLower()))
                        return true;
                }
            }
            return false;
        }
    }
}
