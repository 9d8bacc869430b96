/*
 * Declares the IDispatch event interface through which the COM SMTP server component reports
 * session, relay and DNS activity. Each method is matched to the component's callbacks by its
 * DispId, 1 to 21, and not by its name or position, so those numbers must not change. Session
 * events receive the SmtpUser involved, relay events receive the SmtpRelay, and DNSResponse
 * receives neither. Parameters passed by ref, such as Action, Address, Response and Accept, are
 * how a handler hands a decision or a changed value back to the component. The
 * _IwodSmtpServerComEvents_*EventHandler delegates repeat these signatures.
 */
namespace AllaTia;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("82763FA4-949A-48B1-A57E-1C6E0B3CCE61")]
[TypeLibType(4096)]
public interface _IwodSmtpServerComEvents {
	/// <summary>
	/// PreserveSig keeps the raw COM signature, so the runtime does not turn a failure HRESULT into
	/// an exception. InternalCall leaves the body to the runtime's COM interop layer. Every member
	/// below carries the same pair.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(1)]
	void Connecting([MarshalAs(UnmanagedType.Interface)] SmtpUser User, ref SmtpActions Action);

	/// <summary>
	/// Unlike the other ref strings, Command is also marked [In], which tells the marshaler to copy
	/// it only toward the handler, so an edited value is not guaranteed to be sent back.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(2)]
	void Command([MarshalAs(UnmanagedType.Interface)] SmtpUser User, [In][MarshalAs(UnmanagedType.BStr)] ref string Command);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(3)]
	void Connected([MarshalAs(UnmanagedType.Interface)] SmtpUser User, ref SmtpActions Action);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(4)]
	void Disconnected([MarshalAs(UnmanagedType.Interface)] SmtpUser User);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(5)]
	void StateChange([MarshalAs(UnmanagedType.Interface)] SmtpUser User, SmtpUserStates NewState, SmtpUserStates OldState);

	/// <summary>
	/// Response is an object marshaled as a VARIANT and passed by ref, so the handler may place a
	/// value of any VARIANT-compatible type in it. ExpandAddress has the same shape.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(6)]
	void VerifyAddress([MarshalAs(UnmanagedType.Interface)] SmtpUser User, [MarshalAs(UnmanagedType.BStr)] string Address, [MarshalAs(UnmanagedType.Struct)] ref object Response);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(7)]
	void ExpandAddress([MarshalAs(UnmanagedType.Interface)] SmtpUser User, [MarshalAs(UnmanagedType.BStr)] string Address, [MarshalAs(UnmanagedType.Struct)] ref object Response);

	/// <summary>
	/// Address and Action are both ref, so a handler can rewrite the address as well as choose the
	/// action. MailTo follows the same pattern.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(8)]
	void MailFrom([MarshalAs(UnmanagedType.Interface)] SmtpUser User, [MarshalAs(UnmanagedType.BStr)] ref string Address, ref SmtpActions Action);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(9)]
	void MailTo([MarshalAs(UnmanagedType.Interface)] SmtpUser User, [MarshalAs(UnmanagedType.BStr)] ref string Address, ref SmtpActions Action);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(10)]
	void MailReceived([MarshalAs(UnmanagedType.Interface)] SmtpUser User, ref SmtpActions Action);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(11)]
	void MailStart([MarshalAs(UnmanagedType.Interface)] SmtpUser User);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(12)]
	void MailReset([MarshalAs(UnmanagedType.Interface)] SmtpUser User);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(13)]
	void Authenticate([MarshalAs(UnmanagedType.Interface)] SmtpUser User, [MarshalAs(UnmanagedType.BStr)] string Username, [MarshalAs(UnmanagedType.BStr)] string Password, SmtpAuthentications AuthMethod, ref SmtpActions Action);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(14)]
	void RelayError([MarshalAs(UnmanagedType.Interface)] SmtpRelay Relay, int ErrorCode, [MarshalAs(UnmanagedType.BStr)] string ErrorText);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(15)]
	void RelayStateChange([MarshalAs(UnmanagedType.Interface)] SmtpRelay Relay, SmtpRelayStates NewState, SmtpRelayStates OldState);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(16)]
	void RelayDone([MarshalAs(UnmanagedType.Interface)] SmtpRelay Relay);

	/// <summary>
	/// This is the only event without a user or a relay. ID arrives as a by-value VARIANT, the same
	/// marshaled type as the optional ID argument of QueryDNS.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(17)]
	void DNSResponse([MarshalAs(UnmanagedType.BStr)] string Address, [MarshalAs(UnmanagedType.BStr)] string Response, bool Success, [MarshalAs(UnmanagedType.Struct)] object ID);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(18)]
	void HeloReceived([MarshalAs(UnmanagedType.Interface)] SmtpUser User, [MarshalAs(UnmanagedType.BStr)] string HELOdomain, ref SmtpActions Action);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(19)]
	void HeadersReceived([MarshalAs(UnmanagedType.Interface)] SmtpUser User, [MarshalAs(UnmanagedType.Interface)] SmtpHeaders Headers);

	/// <summary>
	/// Accept is a ref bool that the handler sets for the relay's certificate, after seeing
	/// ErrorCode and ErrorText.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(20)]
	void RelayCertificate([MarshalAs(UnmanagedType.Interface)] SmtpRelay Relay, [MarshalAs(UnmanagedType.Interface)] ICertificate Cert, int ErrorCode, [MarshalAs(UnmanagedType.BStr)] string ErrorText, ref bool Accept);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
	[DispId(21)]
	void RelayConnected([MarshalAs(UnmanagedType.Interface)] SmtpRelay Relay, [MarshalAs(UnmanagedType.BStr)] string Hostname, int Port, int ErrorCode, [MarshalAs(UnmanagedType.BStr)] string ErrorText);
}
