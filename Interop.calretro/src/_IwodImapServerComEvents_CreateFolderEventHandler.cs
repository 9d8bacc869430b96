/*
 * Handler for the CreateFolder event, receiving the parent folder and the new Name string, with
 * Action passed by reference.
 */
namespace Interop.calretro
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IwodImapServerComEvents_CreateFolderEventHandler([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder ParentFolder, [MarshalAs(UnmanagedType.BStr)] string Name, ref ImapActions Action);
}
