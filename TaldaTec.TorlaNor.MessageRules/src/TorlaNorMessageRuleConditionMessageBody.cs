using System;
using TaldaTec.TorlaNor.Config;
using System.Collections.Generic;
using System.Text;



namespace TaldaTec.TorlaNor.MessageRules
{
    /// <summary>
    /// this condition check the body of the email for a certain fields. The subject of the mail
    /// is not taken into consideration here.
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleConditionMessageBody : TorlaNorMessageRuleConditionStringField, ITorlaNorMessageRuleCondition
    {
        /// <summary>
        /// standard constructor.
        /// </summary>
        /// <param name="words">the list with words to be find.</param>
        /// <param name="isCaseSensitive">its a bool that will indicate if the search should be cas or not case sensitive</param>
        public TorlaNorMessageRuleConditionMessageBody(List<string> words, bool isCaseSensitive)
            : base(words, isCaseSensitive)
        {

        }

        /// <summary>
        //raturn the message body
        /// </summary>
        /// <param name="mail">the mail for whih we want to retrieve the body</param>
        /// <returns>the message body</returns>
        public override string GetFieldValue(TorlaNorMailMessage mail)
        {
            // The plain and HTML bodies are joined into one string, so a word found in either of
            // them meets the condition.
            StringBuilder value = new StringBuilder();
            value.Append(mail.BodyPlain);
            // The space stops a word from being formed across the end of the plain body and the
            // start of the HTML body.
            value.Append(" ");
            value.Append(mail.BodyHTML);
            return value.ToString();
        }

    }
}
