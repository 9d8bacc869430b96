// Stand-in for the WeOnlyDo wodSmtpServer COM component (outside code): the interfaces of its type
// library that the 051 interop names without declaring them. The methods of the user, header and
// relay interfaces are exactly those of the coclasses in 051 AllaTia.cs (which implement them);
// their properties are in SmtpProperties.cs. The server interface carries the properties of the
// component object.
using System;
using System.Collections;

namespace AllaTia
{
    /// <summary>
    /// The component object: listener settings, outbound relay settings and the running state.
    /// Start may be called again with other BindIP/Port/Security/Certificate values to open one
    /// more listener; Stop closes all of them.
    /// </summary>
    public interface wodSmtpServerCom : IwodSmtpServerCom, _IwodSmtpServerComEvents_Event
    {
        /// <summary>Kept only; the stand-in has no licence of its own.</summary>
        string LicenseKey { get; set; }
        /// <summary>Address to listen on; 127.0.0.1 when empty ("0.0.0.0" listens on all).</summary>
        string BindIP { get; set; }
        int Port { get; set; }
        /// <summary>Seconds of inactivity before a connection is dropped (0: never); also the relay's timeout.</summary>
        int Timeout { get; set; }
        /// <summary>NoThreads and SafeThreads raise the callbacks one at a time; FullThreads concurrently.</summary>
        ThreadTypes Threads { get; set; }
        IwodSmtpNotify Notification { get; set; }
        /// <summary>Host name given in the greeting, the EHLO reply and the relay's EHLO.</summary>
        string Hostname { get; set; }
        string GreetingMessage { get; set; }
        string GoodbyeMessage { get; set; }
        /// <summary>When set, each line sent and received is appended to this file.</summary>
        string DebugFile { get; set; }
        /// <summary>An X509Certificate2 (with private key), an ICertificate, or an object exposing an X509Certificate2 property.</summary>
        object Certificate { get; set; }
        SmtpSecurityEnum Security { get; set; }
        /// <summary>AUTH methods offered: AuthNone for none, AuthAny for all, else a mix of AuthLogin, AuthPlain, AuthCramMD5.</summary>
        SmtpAuthentications Authentication { get; set; }
        /// <summary>Largest message accepted by DATA, in bytes (0: no limit).</summary>
        int MaxMessageSize { get; set; }
        /// <summary>Folder for received messages that MailStart did not direct elsewhere (User.MessageFile).</summary>
        string SpoolPath { get; set; }
        bool Activated { get; }
        SmtpUsers Users { get; }
        SmtpRelays Relays { get; }
        /// <summary>Smart host: when set, relays go to this host instead of the recipients' MX hosts.</summary>
        string RelayHost { get; set; }
        /// <summary>Port used for the smart host and for MX hosts (25).</summary>
        int RelayPort { get; set; }
        string RelayLogin { get; set; }
        string RelayPassword { get; set; }
        /// <summary>SecurityNone, SecurityAllowed (STARTTLS when offered), SecurityRequired (STARTTLS), SecurityImplicit (SSL on connect).</summary>
        SmtpSecurityEnum RelaySecurity { get; set; }
        /// <summary>DNS servers for MX look-ups ("ip" or "ip:port", separated by ',', ';' or spaces); the system's when empty.</summary>
        string DNSServer { get; set; }
    }

    /// <summary>The component as the notification interface (IwodSmtpNotify) hands it to each callback.</summary>
    public interface solmenixSmtpServerCom : wodSmtpServerCom
    {
    }

    /// <summary>The component's events: the same 21 as IwodSmtpNotify, without the Owner argument.</summary>
    public interface _IwodSmtpServerComEvents_Event
    {
        event _IwodSmtpServerComEvents_ConnectingEventHandler Connecting;
        event _IwodSmtpServerComEvents_CommandEventHandler Command;
        event _IwodSmtpServerComEvents_ConnectedEventHandler Connected;
        event _IwodSmtpServerComEvents_DisconnectedEventHandler Disconnected;
        event _IwodSmtpServerComEvents_StateChangeEventHandler StateChange;
        event _IwodSmtpServerComEvents_VerifyAddressEventHandler VerifyAddress;
        event _IwodSmtpServerComEvents_ExpandAddressEventHandler ExpandAddress;
        event _IwodSmtpServerComEvents_MailFromEventHandler MailFrom;
        event _IwodSmtpServerComEvents_MailToEventHandler MailTo;
        event _IwodSmtpServerComEvents_MailReceivedEventHandler MailReceived;
        event _IwodSmtpServerComEvents_MailStartEventHandler MailStart;
        event _IwodSmtpServerComEvents_MailResetEventHandler MailReset;
        event _IwodSmtpServerComEvents_AuthenticateEventHandler Authenticate;
        event _IwodSmtpServerComEvents_RelayErrorEventHandler RelayError;
        event _IwodSmtpServerComEvents_RelayStateChangeEventHandler RelayStateChange;
        event _IwodSmtpServerComEvents_RelayDoneEventHandler RelayDone;
        event _IwodSmtpServerComEvents_DNSResponseEventHandler DNSResponse;
        event _IwodSmtpServerComEvents_HeloReceivedEventHandler HeloReceived;
        event _IwodSmtpServerComEvents_HeadersReceivedEventHandler HeadersReceived;
        event _IwodSmtpServerComEvents_RelayCertificateEventHandler RelayCertificate;
        event _IwodSmtpServerComEvents_RelayConnectedEventHandler RelayConnected;
    }

    /// <summary>One connected client.</summary>
    public interface ISmtpUser
    {
        void Disconnect();
        /// <summary>Sends a raw reply line (CRLF added when missing), e.g. before a Silent* action.</summary>
        void Send(string Text);
        /// <summary>The CRAM-MD5 digest (hex) this password gives for the user's current challenge; compare it with the Password of an AuthCramMD5 Authenticate.</summary>
        string CalcCramMD5(string Password);
    }

    public interface SmtpUser : ISmtpUser
    {
    }

    public interface ISmtpUsers
    {
        IEnumerator GetEnumerator();
    }

    public interface SmtpUsers : ISmtpUsers, IEnumerable
    {
    }

    /// <summary>One header line of a received message.</summary>
    public interface ISmtpHeader
    {
        /// <summary>"Name: Value".</summary>
        string ToString();
    }

    public interface SmtpHeader : ISmtpHeader
    {
    }

    /// <summary>The header block of the message being received, in order; changes made in HeadersReceived are written to the message file.</summary>
    public interface ISmtpHeaders
    {
        string ToString();
        IEnumerator GetEnumerator();
        /// <summary>Appends a header.</summary>
        SmtpHeader Add(string Name, object Value);
        /// <summary>Index: a 0-based position, or a name (every header of that name goes).</summary>
        void Remove(object Index);
        void RemoveAll();
    }

    public interface SmtpHeaders : ISmtpHeaders, IEnumerable
    {
    }

    /// <summary>One message being relayed to its recipients.</summary>
    public interface ISmtpRelay
    {
        /// <summary>Runs the relay again for the recipients that failed (for all when none failed).</summary>
        void Retry();
    }

    public interface SmtpRelay : ISmtpRelay
    {
    }

    public interface ISmtpRelays
    {
        /// <summary>Starts relaying the message at once, with the component's relay settings.</summary>
        SmtpRelay Add(SmtpMessage Message);
        void Remove(SmtpRelay Relay);
        void Clear();
        IEnumerator GetEnumerator();
    }

    public interface SmtpRelays : ISmtpRelays, IEnumerable
    {
    }

    /// <summary>The certificate a relay's remote server presented (RelayCertificate).</summary>
    public interface ICertificate
    {
        string CommonName { get; }
        string IssuerCommonName { get; }
        DateTime ValidFrom { get; }
        DateTime ValidTo { get; }
    }

    /// <summary>Record types QueryDNS answers; the values are the DNS type codes.</summary>
    public enum DnsQueryTypes
    {
        DnsA = 1,
        DnsMX = 15
    }
}
