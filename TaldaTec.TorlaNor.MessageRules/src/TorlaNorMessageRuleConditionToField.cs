using System;
using TaldaTec.TorlaNor.Config;
using System.Collections.Generic;



namespace TaldaTec.TorlaNor.MessageRules
{
    /// <summary>
    /// this condition checks if the recipients list of a mail contains one 
    /// of the mail addresses on a list. It will drop the cc. To check the cc we
    /// can use @TorlaNorMessageRuleConditionToOrCCFields condition
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleConditionToField : TorlaNorMessageRuleCondition, ITorlaNorMessageRuleCondition
    {
        /// <summary>
        /// Entries are matched as substrings, so a domain fragment such as "example.com" matches
        /// every recipient at that domain.
        /// </summary>
        private List<string> m_toList;
        /// <summary>
        /// Only read and written through HasOutput; IsConditionMet does not use it.
        /// </summary>
        private bool m_hasOutput;
        /// <summary>
        /// standard constructor
        /// </summary>
        /// <param name="toList">the list of email addresses or words part of email addresses to be found on the recipients list of the mail</param>
        public TorlaNorMessageRuleConditionToField(List<string> toList)
        {
            // The list is stored by reference, with no copy made.
            m_toList = toList;
        }

        /// <summary>
        /// returns the rcipients list
        /// </summary>
        public List<string> Recipients
        {
            get
            {
                return m_toList;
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
        /// this method checks if the To list of the mail contains one of the emaila addresses
        /// on a list.
        /// </summary>
        /// <param name="mail">the email to be checked</param>
        /// <returns>a bool telling weathet the mail meets the condition or not</returns>
        public override bool IsConditionMet(TorlaNorMailMessage mail, ref ITorlaNorMessageRuleConditionOutput extraInfoFromCondition)
        {
            // This condition never produces extra info, so the output is always null.
            extraInfoFromCondition = null;
            // Each entry is tried against every To recipient, and the first hit returns at once.
            // An empty list, or mail with no To recipients, never matches.
            foreach (string d in m_toList)
            {
                for (int i = 0; i < mail.To.Count; i++) 
                {
                    // Matching is case-insensitive on both the display name and the address. An
                    // empty entry matches any mail that has at least one recipient.
                    if (mail.To[i].DisplayName.ToLower().Contains(d.ToLower()))
                        return true;
                    if (mail.To[i].Address.ToLower().Contains(d.ToLower()))
                        return true;
                }
            }
            return false;
        }

    }
}
