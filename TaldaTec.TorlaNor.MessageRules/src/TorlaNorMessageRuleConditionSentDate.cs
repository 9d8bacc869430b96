using System;
using TaldaTec.TorlaNor.Config;


namespace TaldaTec.TorlaNor.MessageRules
{
    /// <summary>
    /// this condition checks the sent date to be put in a certain range
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleConditionSentDate : TorlaNorMessageRuleCondition, ITorlaNorMessageRuleCondition
    {
        //save the max date
        private DateTime m_maxDate;
        //save the min date
        private DateTime m_minDate;
        /// <summary>
        /// Only read and written through HasOutput; IsConditionMet does not use it.
        /// </summary>
        private bool m_hasOutput;
        /// <summary>
        /// standard constructor.
        /// </summary>
        /// <param name="minDate">the min date of a sent email</param>
        /// <param name="maxDate">the max date of a sent email</param>
        public TorlaNorMessageRuleConditionSentDate(DateTime minDate, DateTime maxDate)
        {
            // The two bounds are not checked against each other; if minDate is not before maxDate,
            // nothing matches.
            m_minDate = minDate;
            m_maxDate = maxDate;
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
        /// set/get the min email sent date
        /// </summary>
        public DateTime minEmailSentDate
        {
            get { return m_minDate; }
            set { m_minDate = value; }
        }
        /// <summary>
        /// set/get the max email sent date
        /// </summary>
        public DateTime maxEmailSentDate
        {
            get { return m_maxDate; }
            set { m_maxDate = value; }
        }
        /// <summary>
        /// thsi method checks if the sent date of the mail is between the m_minDate and m_maxDate
        /// </summary>
        /// <param name="mail">the mail to be checked</param>
        /// <returns>a bool telling weather the email to be conform to the condition or not.</returns>
        public override bool IsConditionMet(TorlaNorMailMessage mail, ref ITorlaNorMessageRuleConditionOutput extraInfoFromCondition)
        {
            // This condition never produces extra info, so the output is always null.
            extraInfoFromCondition = null;
            // The time of day is dropped, so only the calendar day the mail was sent is compared.
            DateTime sentDate = mail.SendDateTime.Date;
            // The lower bound is exclusive and the upper inclusive. With min 1st and max 3rd, mail
            // sent on the 1st is rejected and mail sent on the 3rd is accepted.
            if (sentDate > m_minDate && sentDate <= m_maxDate) return true;
            return false;
        }

    }
}
