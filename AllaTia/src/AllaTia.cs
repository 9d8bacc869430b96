/*
 * Declares the managed COM interop definitions for an SMTP server component. These are an event
 * interface whose handlers receive the owning server plus a user or relay object, a control
 * interface to start, stop and query DNS, creatable classes for headers, relays and users, and the
 * enums passed between them. Nothing here has a managed body: every extern member forwards to the
 * COM object. The Guid, DispId and MarshalAs attributes fix how calls and values cross the
 * boundary. Handlers hand their decisions back by writing to ref parameters such as Action,
 * Response or Accept.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AllaTia
{
    /// <summary>
    /// Flagged FDispatchable without FDual, which marks a dispatch-only interface in the type
    /// library, so late-bound callers select each handler by its DispId, 1 through 21. Renumbering
    /// a DispId routes a notification to the wrong handler or to none.
    /// </summary>
    [ComImport]
    [Guid("98c7d959-77e5-471f-be27-86638efb8a3b")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface IwodSmtpNotify
    {
        /// <summary>
        /// Several handlers take Action by ref, and the value the handler leaves in it is what the
        /// caller reads after the call returns. Deny is 0, so an Action left at
        /// default(SmtpActions) reads as Deny.
        /// </summary>
        [DispId(1)]
        void Connecting(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpUser User,
            ref SmtpActions Action);

        /// <summary>
        /// Command is a BStr passed by ref, so a handler may replace the command text and the new
        /// string is marshalled back to the caller.
        /// </summary>
        [DispId(2)]
        void Command(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpUser User,
            [MarshalAs(UnmanagedType.BStr)] [In] ref string Command);

        [DispId(3)]
        void Connected(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpUser User,
            ref SmtpActions Action);

        [DispId(4)]
        void Disconnected(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpUser User);

        /// <summary>
        /// Both the new and the previous SmtpUserStates value arrive, so a handler can react to one
        /// transition, for example StateLoggedIn (2) to StateSendingMessage (3), without tracking
        /// the prior state itself.
        /// </summary>
        [DispId(5)]
        void StateChange(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpUser User,
            [In] SmtpUserStates NewState,
            [In] SmtpUserStates OldState);

        /// <summary>
        /// Response is a VARIANT passed by ref, so a handler may assign any value a VARIANT can
        /// hold, such as a string, a number or null as an empty VARIANT, and the caller receives
        /// it. ExpandAddress below works the same way.
        /// </summary>
        [DispId(6)]
        void VerifyAddress(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpUser User,
            [MarshalAs(UnmanagedType.BStr)] [In] string Address,
            [MarshalAs(UnmanagedType.Struct)] ref object Response);

        [DispId(7)]
        void ExpandAddress(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpUser User,
            [MarshalAs(UnmanagedType.BStr)] [In] string Address,
            [MarshalAs(UnmanagedType.Struct)] ref object Response);

        /// <summary>
        /// Unlike MailTo, MailFrom marks Action [In][Out] explicitly, but that is already the
        /// default direction for a ref parameter, so both carry the handler's choice back. Address
        /// is also ref, so a handler can rewrite the sender address the caller sees.
        /// </summary>
        [DispId(8)]
        void MailFrom(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpUser User,
            [MarshalAs(UnmanagedType.BStr)] ref string Address,
            [In] [Out] ref SmtpActions Action);

        [DispId(9)]
        void MailTo(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpUser User,
            [MarshalAs(UnmanagedType.BStr)] ref string Address,
            ref SmtpActions Action);

        [DispId(10)]
        void MailReceived(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpUser User,
            ref SmtpActions Action);

        [DispId(11)]
        void MailStart(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpUser User);

        [DispId(12)]
        void MailReset(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpUser User);

        /// <summary>
        /// Username and Password arrive as plain strings together with AuthMethod, and the
        /// handler's verdict goes back through Action.
        /// </summary>
        [DispId(13)]
        void Authenticate(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpUser User,
            [MarshalAs(UnmanagedType.BStr)] [In] string Username,
            [MarshalAs(UnmanagedType.BStr)] [In] string Password,
            [In] SmtpAuthentications AuthMethod,
            ref SmtpActions Action);

        [DispId(14)]
        void RelayError(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpRelay Relay,
            [In] int ErrorCode,
            [MarshalAs(UnmanagedType.BStr)] [In] string ErrorText);

        [DispId(15)]
        void RelayStateChange(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpRelay Relay,
            [In] SmtpRelayStates NewState,
            [In] SmtpRelayStates OldState);

        [DispId(16)]
        void RelayDone(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpRelay Relay);

        /// <summary>
        /// DNSResponse receives no user or relay argument: Address, the Response text, the Success
        /// flag and the ID VARIANT are all it gets. A bool in a COM interface marshals as
        /// VARIANT_BOOL by default.
        /// </summary>
        [DispId(17)]
        void DNSResponse(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.BStr)] [In] string Address,
            [MarshalAs(UnmanagedType.BStr)] [In] string Response,
            [In] bool Success,
            [MarshalAs(UnmanagedType.Struct)] [In] object ID);

        [DispId(18)]
        void HeloReceived(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpUser User,
            [MarshalAs(UnmanagedType.BStr)] [In] string HELOdomain,
            ref SmtpActions Action);

        [DispId(19)]
        void HeadersReceived(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpUser User,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpHeaders Headers);

        /// <summary>
        /// Accept is a ref bool, so whatever true or false the handler leaves in it is read back by
        /// the caller. ErrorCode and ErrorText carry the error values the COM side passes with the
        /// certificate.
        /// </summary>
        [DispId(20)]
        void RelayCertificate(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpRelay Relay,
            [MarshalAs(UnmanagedType.Interface)] [In] ICertificate Cert,
            [In] int ErrorCode,
            [MarshalAs(UnmanagedType.BStr)] [In] string ErrorText,
            ref bool Accept);

        [DispId(21)]
        void RelayConnected(
            [MarshalAs(UnmanagedType.Interface)] [In] solmenixSmtpServerCom Owner,
            [MarshalAs(UnmanagedType.Interface)] [In] SmtpRelay Relay,
            [MarshalAs(UnmanagedType.BStr)] [In] string Hostname,
            [In] int Port,
            [In] int ErrorCode,
            [MarshalAs(UnmanagedType.BStr)] [In] string ErrorText
            );

    }

    /// <summary>
    /// Flagged FDual, so this interface can be called by DispId and also through its vtable, where
    /// the CLR lays out methods in declaration order. Inserting a member above an existing one
    /// shifts the slots of every member after it.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [DefaultMember("Activated")]
    [ComImport]
    [Guid("8856b44c-3def-4ffd-81a9-36dd13cfde12")]
    public interface IwodSmtpServerCom
    {
        [DispId(10)]
        void Start();

        [DispId(11)]
        void Stop();

        [DispId(-552)]
        void About();

        /// <summary>
        /// Timeout is a short, so the largest value it can carry is 32767. ID is an optional
        /// VARIANT that callers may omit, and DNSResponse also receives an ID VARIANT.
        /// </summary>
        [DispId(17)]
        void QueryDNS([In] DnsQueryTypes Type,
            [MarshalAs(UnmanagedType.BStr)] [In] string Address,
            [In] short Timeout,
            [MarshalAs(UnmanagedType.Struct)] [In] [Optional] object ID);
    }

    /// <summary>
    /// lngEnglish takes the implicit value 0 while the other two members are explicit, so a
    /// zero-initialized field of this type reads as lngEnglish.
    /// </summary>
    public enum LanguageEnum
    {
        lngEnglish,
        lngGerman = 1031,
        lngCroatian = 1050,
    }

    /// <summary>
    /// Values follow declaration order, Deny 0, Allow 1, SilentDeny 2 and SilentAllow 3, and cross
    /// COM as those integers. Reordering the members changes what the COM side receives.
    /// </summary>
    public enum SmtpActions
    {
        Deny,
        Allow,
        SilentDeny,
        SilentAllow
    }

    /// <summary>
    /// From AuthNone on, the values are distinct powers of two, so they can be ORed together:
    /// AuthLogin | AuthPlain | AuthCramMD5 gives 4 + 8 + 16 = 28. Without a Flags attribute,
    /// ToString on that combination prints 28 rather than member names. AuthInvalid is 0 and cannot
    /// be tested as a bit.
    /// </summary>
    public enum SmtpAuthentications
    {
        AuthInvalid,
        AuthNone,
        AuthAny = 2,
        AuthLogin = 4,
        AuthPlain = 8,
        AuthCramMD5 = 16
    }

    /// <summary>
    /// Creatable COM class with no class interface of its own. Its extern members are dispatched to
    /// the COM object rather than given a managed body.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [DefaultMember("ToString")]
    [Guid("c9fdcae0-3247-43d1-8c2d-d667e97057fc")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SmtpHeaderClass : ISmtpHeader, SmtpHeader
    {
        /// <summary>
        /// DispId 0 makes ToString the default value member, matching DefaultMember("ToString").
        /// Because it is declared virtual without override, it hides Object.ToString, so only a
        /// call through a reference typed as this class reaches the COM method.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern public virtual string ToString();
    }

    [Guid("1591c661-d6dc-4464-b786-9e11cb5598e7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SmtpHeadersClass : ISmtpHeaders, SmtpHeaders, IEnumerable
    {
        /// <summary>
        /// Here ToString has DispId 2, not 0, so it is not this collection's default member. Like
        /// the header's ToString, it hides Object.ToString.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern public virtual string ToString();

        /// <summary>
        /// The custom marshaler wraps the enumerator the COM object returns for the -4 id in a
        /// managed IEnumerator, which is what lets foreach walk the headers. FRestricted marks the
        /// member as restricted in the type library.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4 /*DISPID.NEWENUM*/)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern public virtual IEnumerator GetEnumerator();

        /// <summary>
        /// Value is an optional VARIANT, so a header can be added by name alone. The new header
        /// comes back as an interface pointer.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern public virtual SmtpHeader Add([MarshalAs(UnmanagedType.BStr)] [In] string Name, [MarshalAs(UnmanagedType.Struct)] [Optional] [In] object Value);

        /// <summary>
        /// Index is a VARIANT, so the kinds of index accepted are decided by the COM object, not by
        /// this signature.
        /// </summary>
        [DispId(4)]
        extern public virtual void Remove([MarshalAs(UnmanagedType.Struct)] [In] object Index);

        [DispId(5)]
        extern public virtual void RemoveAll();
    }

    /// <summary>
    /// States are numbered 0 to 14 in declaration order and RelayStateChange passes these numbers,
    /// so the order must match the COM side. RelayDone is 11, so a test like state &gt;= RelayDone
    /// also matches RelayAuthenticating, RelayNegotiatingSSL and RelayEstablishedSSL.
    /// </summary>
    public enum SmtpRelayStates
    {
        RelayIdleWaiting,
        RelayResolvingMX,
        RelayResolvingA,
        RelayConnecting,
        RelayConnected,
        RelayHello,
        RelayMailFrom,
        RelayRcptTo,
        RelayData,
        RelaySendingHeaders,
        RelaySendingBody,
        RelayDone,
        RelayAuthenticating,
        RelayNegotiatingSSL,
        RelayEstablishedSSL
    }

    [ComImport]
    [Guid("7a848667-c1bf-4b5d-94df-927bb3e74805")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SmtpRelayClass : ISmtpRelay, SmtpRelay
    {
        [DispId(9)]
        extern public virtual void Retry();
    }

    [Guid("ff600465-ddfe-437f-810d-724bc8112f40")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SmtpRelaysClass : ISmtpRelays, SmtpRelays, IEnumerable
    {
        /// <summary>
        /// Add takes an SmtpMessage and returns an SmtpRelay, while Remove takes a relay object
        /// itself rather than an index.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern public virtual SmtpRelay Add([MarshalAs(UnmanagedType.Interface)] [In] SmtpMessage Message);

        [DispId(4)]
        extern public virtual void Remove([MarshalAs(UnmanagedType.Interface)] [In] SmtpRelay Relay);

        [DispId(5)]
        extern public virtual void Clear();

        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern public virtual IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Values run 0 to 3 in declaration order, so a zero-initialized field reads as SecurityNone.
    /// </summary>
    public enum SmtpSecurityEnum
    {
        SecurityNone,
        SecurityAllowed,
        SecurityRequired,
        SecurityImplicit
    }

    [Guid("eb337755-9bc6-47b4-b49d-dd4ff421fc85")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SmtpUserClass : ISmtpUser, SmtpUser
    {
        [DispId(11)]
        extern public virtual void Disconnect();

        [DispId(12)]
        extern public virtual void Send([MarshalAs(UnmanagedType.BStr)] [In] string Text);

        /// <summary>
        /// Only the password is passed in, and the returned BSTR is computed by the COM object, so
        /// this signature shows nothing about any other input to the result.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern public virtual string CalcCramMD5([MarshalAs(UnmanagedType.BStr)] [In] string Password);
    }

    /// <summary>
    /// StateNotConnected is 0, so a default SmtpUserStates reads as not connected. StateChange
    /// delivers these values as NewState and OldState.
    /// </summary>
    public enum SmtpUserStates
    {
        StateNotConnected,
        StateConnecting,
        StateLoggedIn,
        StateSendingMessage,
        StateSendingAuth
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("7fc2e156-91b0-43c6-ad6c-460c23a166de")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SmtpUsersClass : ISmtpUsers, SmtpUsers, IEnumerable
    {
        /// <summary>
        /// The users collection exposes only enumeration here, through the same enumerator
        /// marshaler the header and relay collections use.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4 /*DISPID.NEWENUM*/)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern public virtual IEnumerator GetEnumerator();
    }

    /// <summary>
    /// NoThreads is 0, SafeThreads 1 and FullThreads 2 by declaration order, so a zero-initialized
    /// field reads as NoThreads.
    /// </summary>
    public enum ThreadTypes
    {
        NoThreads,
        SafeThreads,
        FullThreads
    }
}
