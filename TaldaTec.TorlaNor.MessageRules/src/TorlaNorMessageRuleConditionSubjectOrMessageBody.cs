using System;
using TaldaTec.TorlaNor.Config;
using System.Collections.Generic;
using System.Text;



namespace TaldaTec.TorlaNor.MessageRules
{
    /// <summary>
    /// this rule checks the subject or message body of the mail to be contained on
    /// a list with words
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleConditionSubjectOrMessageBody : TorlaNorMessageRuleConditionStringField, ITorlaNorMessageRuleCondition
    {
        /// <summary>
        /// standard constructor.
        /// </summary>
        /// <param name="words">the list with words to be find.</param>
        /// <param name="isCaseSensitive">its a bool that will indicate if the search should be cas or not case sensitive</param>
        public TorlaNorMessageRuleConditionSubjectOrMessageBody(List <string> words ,bool isCaseSensitive):
            base(words ,isCaseSensitive)
        {
           
        }
       
        /// <summary>
        //raturn the message body
        /// </summary>
        /// <param name="mail">the mail for whih we want to retrieve the body</param>
        /// <returns>the message body</returns>
        public override string GetFieldValue(TorlaNorMailMessage mail)
        {
            // Plain body, subject and HTML body are joined into one string, so a word in any of
            // them meets the condition.
            StringBuilder value = new StringBuilder();
            value.Append(mail.BodyPlain);
             // The separator spaces stop a word from being formed across the join between two
             // parts.
             value.Append(" ");
            value.Append(mail.Subject);
             value.Append(" ");
            value.Append(mail.BodyHTML);
            return value.ToString();
        }

    }
}
