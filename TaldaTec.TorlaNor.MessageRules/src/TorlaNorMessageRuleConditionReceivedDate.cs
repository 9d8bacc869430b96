using System;
using TaldaTec.TorlaNor.Config;


namespace TaldaTec.TorlaNor.MessageRules
{
    /// <summary>
    /// this condition checks the received date to be put in a certain range
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleConditionReceivedDate : TorlaNorMessageRuleCondition, ITorlaNorMessageRuleCondition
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
        /// <param name="minDate">the min date of a received email</param>
        /// <param name="maxDate">the max date of a received email</param>
        public TorlaNorMessageRuleConditionReceivedDate( DateTime minDate , DateTime maxDate)
        {
            // The two bounds are not checked against each other; if minDate is not before maxDate,
            // no mail can ever match.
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
        /// set/get the min email received date
        /// </summary>
        public DateTime minEmailReceivedDate
        {
            get { return m_minDate; }
            set { m_minDate = value; }
        }
        /// <summary>
        /// set/get the max email received date
        /// </summary>
        public DateTime maxEmailReceivedDate
        {
            get { return m_maxDate; }
            set { m_maxDate = value; }
        }

        /// <summary>
        /// this method checks if the received data of the email to be between the class level members m_minDate and
        /// m_MaxDate
        /// </summary>
        /// <param name="mail">the email to be checked</param>
        /// <returns>a bool telling weather the email to be conform to the condition or not.</returns>
        public override bool IsConditionMet(TorlaNorMailMessage mail, ref ITorlaNorMessageRuleConditionOutput extraInfoFromCondition)
        {
            // This condition never produces extra info, so the output is always null.
            extraInfoFromCondition = null;
            // The time of day is dropped, so only the calendar day of receipt is compared.
            DateTime receiveDate = mail.ReceiveDateTime.Date;
            // The lower bound is exclusive and the upper inclusive. With min 1st and max 3rd, mail
            // received on the 2nd or 3rd matches, but not mail received on the 1st.
            if (receiveDate > m_minDate && receiveDate <= m_maxDate) return true;
            return false;
        }

    }
}
