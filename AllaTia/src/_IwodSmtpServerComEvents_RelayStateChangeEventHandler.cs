/*
 * Delegate for RelayStateChange. It gets the SmtpRelay plus the new and then the previous
 * SmtpRelayStates value, in that order.
 */
namespace AllaTia;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IwodSmtpServerComEvents_RelayStateChangeEventHandler([MarshalAs(UnmanagedType.Interface)] SmtpRelay Relay, SmtpRelayStates NewState, SmtpRelayStates OldState);
