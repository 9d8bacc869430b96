/*
 * Delegate for RelayConnected. It reports the Hostname and Port together with an ErrorCode and
 * ErrorText for the relay.
 */
namespace AllaTia;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IwodSmtpServerComEvents_RelayConnectedEventHandler([MarshalAs(UnmanagedType.Interface)] SmtpRelay Relay, [MarshalAs(UnmanagedType.BStr)] string Hostname, int Port, int ErrorCode, [MarshalAs(UnmanagedType.BStr)] string ErrorText);
