using TaldaTec.TorlaNor.Config;
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.MessageRules
{
    /// <summary>
    /// interface for message rules actions
    /// </summary>
    public interface ITorlaNorMessageRuleAction
    {
        /// <summary>
        /// the mail to be changed
        /// </summary>
        TorlaNorMailMessage Mail{ get; set;}
        /// <summary>
        /// the path for the mail that should be changed
        /// </summary>
        string PathOfMail { get; set; }
        /// <summary>
        /// this method will perform the action
        /// </summary>
        /// <returns>a bool telling if the actionw as successful or not </returns>
        bool Execute(TorlaNorMailMessage mail, List<ITorlaNorMessageRuleConditionOutput> extraInformationFromCondition);
    }
}
