using TaldaTec.TorlaNor.Config;

namespace TaldaTec.TorlaNor.MessageRules
{
    /// <summary>
    /// this class represents the interface of the conditions to be found on the message rules.
    /// </summary>
    public interface ITorlaNorMessageRuleCondition
    {
        /// <summary>
        /// A flag for whether the condition supplies an output. The conditions shown only store it
        /// and never use it in IsConditionMet.
        /// </summary>
        bool HasOutput { get; set;}
        /// <summary>
        /// there are multiple type of conditions. The user can customize the app for his specific needs 
        /// if neccesary. One usecase that can be encounter is if there exists a condition that looks gor emails
        /// with attachment that are pdf. 
        /// </summary>
        /// <param name="mail">the email to be tested if met the criteria defined by the implementation of this method on subclasses.</param>
        /// <param name="extraInformationFromCondition">a message rule condition can return extra info with this param. For exemple
        /// teh contition could have a list of attachments that met the criteria</param>
        bool IsConditionMet(TorlaNorMailMessage mail, ref ITorlaNorMessageRuleConditionOutput extraInformationFromCondition);
    }
}
