/*
 * Delegate matching the Authenticate event, DispId 13. ComVisible(false) hides it from COM, and
 * the ref Action lets a handler set the outcome.
 */
namespace AllaTia;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IwodSmtpServerComEvents_AuthenticateEventHandler([MarshalAs(UnmanagedType.Interface)] SmtpUser User, [MarshalAs(UnmanagedType.BStr)] string Username, [MarshalAs(UnmanagedType.BStr)] string Password, SmtpAuthentications AuthMethod, ref SmtpActions Action);
