// Stand-in for the wodImapServer COM component's type library (outside code, interop namespace
// Interop.calretro): the enums and the notification interface the project's IMAP handler uses,
// written from its callers in TaldaTec.TorlaNor.Imap.
namespace Interop.calretro
{
    using System;

    /// <summary>
    /// Answer a handler gives through its Action parameter.
    /// </summary>
    public enum ImapActions
    {
        wodImapActionAllow,
        wodImapActionDisconnect
    }

    /// <summary>
    /// Message flags; the handler walks bits 1 &lt;&lt; 0 .. 1 &lt;&lt; 5 in this order.
    /// </summary>
    [Flags]
    public enum ImapMessageFlags
    {
        wodImapMessageFlagNone = 0,
        wodImapMessageFlagFlagged = 1,
        wodImapMessageFlagSeen = 2,
        wodImapMessageFlagAnswered = 4,
        wodImapMessageFlagDeleted = 8,
        wodImapMessageFlagDraft = 16,
        wodImapMessageFlagIsRecent = 32
    }

    /// <summary>
    /// Connection states of RFC 3501 section 3, passed to StateChange.
    /// </summary>
    public enum ImapUserStates
    {
        NotAuthenticated,
        Authenticated,
        Selected,
        Logout
    }

    /// <summary>
    /// SecVia: plain connection. ImplicitTLS: TLS from the first byte, with Certificate.
    /// </summary>
    public enum ImapSecurityEnum
    {
        wodImapServerSecVia,
        wodImapServerImplicitTLS
    }

    /// <summary>
    /// Threading model; every connection gets its own thread.
    /// </summary>
    public enum ThreadTypes
    {
        wodImapServerTTMixed
    }

    /// <summary>
    /// The server object as handed to the handler (Owner).
    /// </summary>
    public interface wodImapServerCom
    {
        string LicenseKey { get; set; }
        string BindIP { get; set; }
        int Port { get; set; }
        int Timeout { get; set; }
        bool AllowIdling { get; set; }
        ThreadTypes Threads { get; set; }
        IwodImapNotify Notification { get; set; }
        string GreetingMessage { get; set; }
        string GoodbyeMessage { get; set; }
        string DebugFile { get; set; }
        object Certificate { get; set; }
        ImapSecurityEnum Security { get; set; }
        bool Activated { get; }
        ImapUsers Users { get; }
        void Start();
        void Stop();
    }

    /// <summary>
    /// Callbacks the server makes into the application. Command comes first for every command
    /// line; a handler that answers by itself sets User.Silent.
    /// </summary>
    public interface IwodImapNotify
    {
        void Connecting(wodImapServerCom Owner, ImapUser User, ref ImapActions Action);
        void Command(wodImapServerCom Owner, ImapUser User, ref string Command);
        void Connected(wodImapServerCom Owner, ImapUser User, string Username, string Password, ref ImapActions Action);
        void Disconnected(wodImapServerCom Owner, ImapUser User);
        void StateChange(wodImapServerCom Owner, ImapUser User, ImapUserStates NewState, ImapUserStates OldState);
        void ListFolders(wodImapServerCom Owner, ImapUser User, ImapFolder ParentFolder);
        void SubscribeFolder(wodImapServerCom Owner, ImapUser User, ImapFolder Folder);
        void CreateFolder(wodImapServerCom Owner, ImapUser User, ImapFolder ParentFolder, string Name, ref ImapActions Action);
        void DeleteFolder(wodImapServerCom Owner, ImapUser User, ImapFolder ParentFolder, ImapFolder Folder, ref ImapActions Action);
        void MoveFolder(wodImapServerCom Owner, ImapUser User, ImapFolder ParentFolder, ImapFolder Folder, ImapFolder DestinationFolder, string DestinationName, ref ImapActions Action);
        void ListMessages(wodImapServerCom Owner, ImapUser User, ImapFolder Folder);
        void ReadMessage(wodImapServerCom Owner, ImapUser User, ImapFolder Folder, ImapMessage Message);
        void FlagChange(wodImapServerCom Owner, ImapUser User, ImapFolder Folder, ImapMessage Message, ImapMessageFlags NewFlags, ImapMessageFlags OldFlags);
        void CopyMessage(wodImapServerCom Owner, ImapUser User, ImapFolder Folder, ImapMessage Message, ImapFolder Destination, ref ImapActions Action);
        void MoveMessage(wodImapServerCom Owner, ImapUser User, ImapFolder Folder, ImapMessage Message, ImapFolder Destination, ref ImapActions Action);
        void DeleteMessage(wodImapServerCom Owner, ImapUser User, ImapFolder Folder, ImapMessage Message, ref ImapActions Action);
        void CreateMessage(wodImapServerCom Owner, ImapUser User, ImapFolder Folder, ImapMessage Message, ref ImapActions Action);
        void WriteMessage(wodImapServerCom Owner, ImapUser User, ImapFolder Folder, ImapMessage Message, ref ImapActions Action);
    }
}
