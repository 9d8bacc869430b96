namespace TaldaTec.TorlaNor.MessageRules
{
    /// <summary>
    /// This enum defines the type of joining we will do for the conditions to apply th e
    /// action for a message. The user can join the conditions with &amp;&amp;&lt;-&gt;AND, ||&lt;-&gt;OR or !&lt;-&gt;NOT
    /// </summary>
    public enum MessageRulePredicate { AND, OR ,NOT }
}
