using System;
using TaldaTec.TorlaNor.Config;

using System.Net.Mail;//priority enum


namespace TaldaTec.TorlaNor.MessageRules
{
    /// <summary>
    /// this condition check the priority setting of the email. The 
    /// supported levels are Normal, High ,Low
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleConditionPriority : TorlaNorMessageRuleCondition, ITorlaNorMessageRuleCondition
    {
        //save a value for the priority of the email the should make the condition to be met
        private MailPriority m_priority;
        /// <summary>
        /// Only read and written through HasOutput; IsConditionMet never looks at it, so it stays
        /// false unless a caller sets it.
        /// </summary>
        private bool m_hasOutput;
        /// <summary>
        /// standard constructor
        /// </summary>
        /// <param name="priority">the priority of the mail that should met this condition. it is an enum and can
        /// be Normal, High and Low
        /// </param>
        public TorlaNorMessageRuleConditionPriority(System.Net.Mail.MailPriority priority)
        {
            // Any MailPriority value is stored as given, and only that exact value will match
            // later.
            m_priority = priority;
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
        /// the priority of the mail that should make this condition to be true.
        /// </summary>
        public System.Net.Mail.MailPriority MailPriority
        {
            get
            {
                return m_priority;
            }
            set
            {
                m_priority = value;
            }
        }

        /// <summary>
        /// this method checks if the mail priority is equal the class level member for priority
        /// </summary>
        /// <param name="mail">the mail that we should check</param>
        /// <returns>a bool telling if the check is successful or not</returns>
        public override bool IsConditionMet(TorlaNorMailMessage mail, ref ITorlaNorMessageRuleConditionOutput extraInfoFromCondition)
        {
            // This condition never produces extra info, so the output is always cleared to null
            // even when the condition is met.
            extraInfoFromCondition = null;
            // An exact match on the enum value: a rule for High will not match Normal or Low mail.
            if (mail.Priority.CompareTo(m_priority) == 0) return true;
            return false;
        }
    }
}
