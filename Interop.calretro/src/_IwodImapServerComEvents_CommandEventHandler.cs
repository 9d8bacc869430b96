/*
 * Handler type for the Command event, matching that member's signature, including its [In]
 * by-reference string.
 */
namespace Interop.calretro
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IwodImapServerComEvents_CommandEventHandler([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.BStr), In] ref string Command);
}
