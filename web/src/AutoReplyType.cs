/// <summary>
/// Values of "Autoreply Enabled" (the index of the autoreply radio list): 2 replies from
/// "Autoreply From" until "Autoreply To", as the postman reads it.
/// </summary>
public enum AutoReplyType : byte
{
    NOSENDUNTIL = 2
}
