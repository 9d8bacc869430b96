/*
 * Handler for the StateChange event, receiving the new and old user states by value.
 */
namespace Interop.calretro
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IwodImapServerComEvents_StateChangeEventHandler([MarshalAs(UnmanagedType.Interface)] ImapUser User, ImapUserStates NewState, ImapUserStates OldState);
}
