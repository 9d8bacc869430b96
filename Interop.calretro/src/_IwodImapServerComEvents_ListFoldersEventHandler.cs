/*
 * Handler for the ListFolders event, receiving the user and parent folder, with no Action.
 */
namespace Interop.calretro
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IwodImapServerComEvents_ListFoldersEventHandler([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder ParentFolder);
}
