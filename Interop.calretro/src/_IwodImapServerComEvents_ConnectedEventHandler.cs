/*
 * Handler for the Connected event; it receives the username and password strings and may set
 * Action by reference.
 */
namespace Interop.calretro
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IwodImapServerComEvents_ConnectedEventHandler([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.BStr)] string Username, [MarshalAs(UnmanagedType.BStr)] string Password, ref ImapActions Action);
}
