/*
 * Delegate for DNSResponse. It receives the Address, the Response string, a Success flag and a
 * VARIANT ID.
 */
namespace AllaTia;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IwodSmtpServerComEvents_DNSResponseEventHandler([MarshalAs(UnmanagedType.BStr)] string Address, [MarshalAs(UnmanagedType.BStr)] string Response, bool Success, [MarshalAs(UnmanagedType.Struct)] object ID);
