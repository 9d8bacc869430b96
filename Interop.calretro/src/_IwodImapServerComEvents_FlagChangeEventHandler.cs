/*
 * Handler for the FlagChange event, receiving the message's new and old ImapMessageFlags by value,
 * so it can only observe them.
 */
namespace Interop.calretro
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IwodImapServerComEvents_FlagChangeEventHandler([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder, [MarshalAs(UnmanagedType.Interface)] ImapMessage Message, ImapMessageFlags NewFlags, ImapMessageFlags OldFlags);
}
