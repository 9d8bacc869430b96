using System;

namespace TaldaTec.TorlaNor.MessageRules
{
    /// <summary>
    /// Wraps the extra info a condition passes back through its ref parameter. Actions receive
    /// these outputs as a list in Execute.
    /// </summary>
    public interface ITorlaNorMessageRuleConditionOutput
    {
        /// <summary>
        /// it should tell the output of the condition.
        /// </summary>
        Object conditionOutput { get;set;}
    }
}
