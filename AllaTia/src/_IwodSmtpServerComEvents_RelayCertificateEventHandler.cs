/*
 * Delegate for RelayCertificate. The handler sees the ICertificate with ErrorCode and ErrorText
 * and answers through the ref bool Accept.
 */
namespace AllaTia;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IwodSmtpServerComEvents_RelayCertificateEventHandler([MarshalAs(UnmanagedType.Interface)] SmtpRelay Relay, [MarshalAs(UnmanagedType.Interface)] ICertificate Cert, int ErrorCode, [MarshalAs(UnmanagedType.BStr)] string ErrorText, ref bool Accept);
