/*
 * Handler for the DeleteFolder event, receiving both ParentFolder and the Folder itself, with
 * Action passed by reference.
 */
namespace Interop.calretro
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IwodImapServerComEvents_DeleteFolderEventHandler([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder ParentFolder, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder, ref ImapActions Action);
}
