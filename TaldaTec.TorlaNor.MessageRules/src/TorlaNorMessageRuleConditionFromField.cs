using System;
using TaldaTec.TorlaNor.Config;
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.MessageRules
{
    /// <summary>
    /// this condition checks the from field of the email to be contained
    /// on
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleConditionFromField : TorlaNorMessageRuleCondition, ITorlaNorMessageRuleCondition
    {
        //save the strings to be found in from field
        private List<string> m_senders;
        /// <summary>
        /// Only read and written through HasOutput; IsConditionMet does not use it.
        /// </summary>
        private bool m_hasOutput;
        /// <summary>
        /// The list is stored by reference, so later changes the caller makes to it also change
        /// what this condition matches.
        /// </summary>
        public TorlaNorMessageRuleConditionFromField(List<string> senders)
        {
            m_senders = senders;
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
        /// the names/emails of senders to be found in the email from field.
        /// </summary>
        public List<string> Senders
        {
            get
            {
                return m_senders;
            }
            set
            {
                m_senders = value;
            }
        }

        /// <summary>
        /// this method checks if the email from field of the email contains one of
        /// the emails from m_senders
        /// </summary>
        /// <param name="mail">the email to be checked if the from is found in list of senders</param>
        /// <returns>a bool telling weather the mail is conform to the condition or not</returns>
        public override bool IsConditionMet(TorlaNorMailMessage mail, ref ITorlaNorMessageRuleConditionOutput extraInfoFromCondition)
        {
            extraInfoFromCondition = null;
            // An empty sender list means the loop never runs and the condition is never met.
            foreach (string f in m_senders)
            {
                if (mail.From.DisplayName.ToLower().Contains(f.ToLower()))
                    return true;
                // A sender entry is tried against the address when it is not found in the display
                // name.
                if (mail.From.Address.ToLower().Contains(f.ToLower()))
                    return true;
            }
            return false;
        }
    }
}
