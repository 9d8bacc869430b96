/*
 * Delegate for the Disconnected event. It receives only the SmtpUser and has no ref parameter.
 */
namespace AllaTia;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IwodSmtpServerComEvents_DisconnectedEventHandler([MarshalAs(UnmanagedType.Interface)] SmtpUser User);
