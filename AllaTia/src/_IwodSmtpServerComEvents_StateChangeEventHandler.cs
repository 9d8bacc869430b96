/*
 * Delegate for StateChange. NewState comes before OldState, so the argument order matters when
 * handling it.
 */
namespace AllaTia;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IwodSmtpServerComEvents_StateChangeEventHandler([MarshalAs(UnmanagedType.Interface)] SmtpUser User, SmtpUserStates NewState, SmtpUserStates OldState);
