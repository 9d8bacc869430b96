/*
 * Delegate for ExpandAddress. Response is a by-ref VARIANT that the handler may replace before
 * returning.
 */
namespace AllaTia;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IwodSmtpServerComEvents_ExpandAddressEventHandler([MarshalAs(UnmanagedType.Interface)] SmtpUser User, [MarshalAs(UnmanagedType.BStr)] string Address, [MarshalAs(UnmanagedType.Struct)] ref object Response);
