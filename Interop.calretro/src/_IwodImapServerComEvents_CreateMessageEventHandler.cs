/*
 * Handler for the CreateMessage event, receiving user, folder and message, with Action passed back
 * by reference.
 */
namespace Interop.calretro
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IwodImapServerComEvents_CreateMessageEventHandler([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder, [MarshalAs(UnmanagedType.Interface)] ImapMessage Message, ref ImapActions Action);
}
