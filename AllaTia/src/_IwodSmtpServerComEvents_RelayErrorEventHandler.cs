/*
 * Delegate for RelayError. It passes the SmtpRelay with an integer ErrorCode and its ErrorText
 * string.
 */
namespace AllaTia;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IwodSmtpServerComEvents_RelayErrorEventHandler([MarshalAs(UnmanagedType.Interface)] SmtpRelay Relay, int ErrorCode, [MarshalAs(UnmanagedType.BStr)] string ErrorText);
