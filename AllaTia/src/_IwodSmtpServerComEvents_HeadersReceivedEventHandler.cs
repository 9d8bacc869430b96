/*
 * Delegate for HeadersReceived. It passes the SmtpUser and an SmtpHeaders interface, with no ref
 * result parameter.
 */
namespace AllaTia;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IwodSmtpServerComEvents_HeadersReceivedEventHandler([MarshalAs(UnmanagedType.Interface)] SmtpUser User, [MarshalAs(UnmanagedType.Interface)] SmtpHeaders Headers);
