/*
 * Handler for the CopyMessage event; its parameters mirror the interface member, with source and
 * Destination folders and Action by reference.
 */
namespace Interop.calretro
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IwodImapServerComEvents_CopyMessageEventHandler([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder, [MarshalAs(UnmanagedType.Interface)] ImapMessage Message, [MarshalAs(UnmanagedType.Interface)] ImapFolder Destination, ref ImapActions Action);
}
