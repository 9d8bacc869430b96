/*
 * Handler for the MoveFolder event, the widest signature: source parent and folder, destination
 * folder and name, and Action passed back by reference.
 */
namespace Interop.calretro
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IwodImapServerComEvents_MoveFolderEventHandler([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder ParentFolder, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder, [MarshalAs(UnmanagedType.Interface)] ImapFolder DestinationFolder, [MarshalAs(UnmanagedType.BStr)] string DestinationName, ref ImapActions Action);
}
