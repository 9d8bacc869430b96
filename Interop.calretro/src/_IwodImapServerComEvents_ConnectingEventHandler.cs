/*
 * Handler for the Connecting event, with only the user and the by-reference Action.
 */
namespace Interop.calretro
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IwodImapServerComEvents_ConnectingEventHandler([MarshalAs(UnmanagedType.Interface)] ImapUser User, ref ImapActions Action);
}
