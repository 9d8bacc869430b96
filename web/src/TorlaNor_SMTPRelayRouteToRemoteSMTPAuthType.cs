/// <summary>
/// Values of "SMTP Relay Route To Remote Auth Type" (the index of the auth type list; 1, the
/// default, is SMTP AUTH with the route's account, as the postman reads it).
/// </summary>
public enum TorlaNor_SMTPRelayRouteToRemoteSMTPAuthType : byte
{
    None = 0,
    Plain = 1,
    POPB4SMTP = 2
}
