/*
 * Delegate for RelayDone. It receives only the SmtpRelay and returns no value.
 */
namespace AllaTia;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IwodSmtpServerComEvents_RelayDoneEventHandler([MarshalAs(UnmanagedType.Interface)] SmtpRelay Relay);
