/*
 * Delegate for MailFrom. Both Address and Action are ref, so either may be changed.
 */
namespace AllaTia;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IwodSmtpServerComEvents_MailFromEventHandler([MarshalAs(UnmanagedType.Interface)] SmtpUser User, [MarshalAs(UnmanagedType.BStr)] ref string Address, ref SmtpActions Action);
