/*
 * Handler for the ListMessages event, receiving the user and folder, with no Action parameter.
 */
namespace Interop.calretro
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IwodImapServerComEvents_ListMessagesEventHandler([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder);
}
