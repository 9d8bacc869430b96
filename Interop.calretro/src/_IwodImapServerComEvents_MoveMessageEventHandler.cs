/*
 * Handler for the MoveMessage event; it has the same parameters as CopyMessage, including
 * Destination and the by-reference Action.
 */
namespace Interop.calretro
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IwodImapServerComEvents_MoveMessageEventHandler([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder, [MarshalAs(UnmanagedType.Interface)] ImapMessage Message, [MarshalAs(UnmanagedType.Interface)] ImapFolder Destination, ref ImapActions Action);
}
