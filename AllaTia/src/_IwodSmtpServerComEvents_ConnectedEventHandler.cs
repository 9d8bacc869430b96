/*
 * Delegate for the Connected event. The handler may set Action through its ref parameter.
 */
namespace AllaTia;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IwodSmtpServerComEvents_ConnectedEventHandler([MarshalAs(UnmanagedType.Interface)] SmtpUser User, ref SmtpActions Action);
