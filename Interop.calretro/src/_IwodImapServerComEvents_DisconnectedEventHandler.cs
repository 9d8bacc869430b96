/*
 * Handler for the Disconnected event; it receives only the user and returns nothing.
 */
namespace Interop.calretro
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IwodImapServerComEvents_DisconnectedEventHandler([MarshalAs(UnmanagedType.Interface)] ImapUser User);
}
