/*
 * Handler for the DeleteMessage event; it has the same parameter shape as CreateMessage, with
 * Action passed back by reference.
 */
namespace Interop.calretro
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IwodImapServerComEvents_DeleteMessageEventHandler([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder, [MarshalAs(UnmanagedType.Interface)] ImapMessage Message, ref ImapActions Action);
}
