using System;
using TaldaTec.TorlaNor.Config;
using System.Collections.Generic;


namespace TaldaTec.TorlaNor.MessageRules
{
    /// <summary>
    /// this rule checks the subject of the mail to be contained on
    /// a list with words
    /// </summary>
    [Serializable]
    public class TorlaNorMessageRuleConditionSubjectField : TorlaNorMessageRuleConditionStringField, ITorlaNorMessageRuleCondition
    {
        /// <summary>
        /// standard constructor.
        /// </summary>
        /// <param name="words">the list with words to be find.</param>
        /// <param name="isCaseSensitive">its a bool that will indicate if the search should be cas or not case sensitive</param>
        public TorlaNorMessageRuleConditionSubjectField( List <string> words ,bool isCaseSensitive):
            base(words ,isCaseSensitive)
        {
           
        }
       
        /// <summary>
        //raturn the subject of the message
        /// </summary>
        /// <param name="mail">the mail for whih we want to retrieve the subject</param>
        /// <returns>the subject of the message</returns>
        public override string GetFieldValue(TorlaNorMailMessage mail)
        {
            // Only the subject is returned, so words that appear only in the body are not matched.
            // The search itself is done by the base class.
            return mail.Subject;
        }

    }
}
