/*
 * Delegate for MailStart. Like MailReset, it carries just the SmtpUser and returns nothing.
 */
namespace AllaTia;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IwodSmtpServerComEvents_MailStartEventHandler([MarshalAs(UnmanagedType.Interface)] SmtpUser User);
