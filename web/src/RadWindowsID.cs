/// <summary>
/// Numbers of the message-rule dialog windows that CloseWindow closes: a condition's position
/// in the condition list, as WebAdmin_MsgRuleDialog.GetConditions reads them (0 From, 1 To,
/// 2 Cc, 5 body, 10 size); the secure-message condition has no entry there and takes the first
/// disabled position.
/// </summary>
public static class RadWindowsID
{
    public const int MsgRuleConditionFrom = 0;
    public const int MsgRuleConditionTo = 1;
    public const int MsgRuleConditionCc = 2;
    public const int MsgRuleConditionBody = 5;
    public const int MsgRuleConditionSecure = 7;
    public const int MsgRuleConditionSize = 10;
}
