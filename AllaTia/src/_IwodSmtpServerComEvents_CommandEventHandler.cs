/*
 * Delegate for the Command event. Command is ref but marked [In], as on the interface.
 */
namespace AllaTia;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IwodSmtpServerComEvents_CommandEventHandler([MarshalAs(UnmanagedType.Interface)] SmtpUser User, [MarshalAs(UnmanagedType.BStr), In] ref string Command);
