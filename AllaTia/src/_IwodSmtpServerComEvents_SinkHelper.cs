/*
 * Routes callbacks from the _IwodSmtpServerComEvents interface to .NET delegates: the class
 * implements that interface and keeps one public delegate field per callback. Each callback method
 * checks its own field and, when it is set, invokes it with the same arguments; when the field is
 * null the call does nothing. Parameters passed by ref, such as action or accept, flow back to the
 * caller, so a handler's changes reach whoever raised the callback, and with no handler the
 * caller's value comes back untouched.
 */
using System.Runtime.InteropServices;

namespace AllaTia {

/// <summary>
/// FHidden marks the type as hidden in a type library, and ClassInterfaceType.None stops COM from
/// generating a class interface, so COM clients reach this object only through the interfaces it
/// implements.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class _IwodSmtpServerComEvents_SinkHelper : _IwodSmtpServerComEvents {
  /// <summary>
  /// Integer that starts at 0; nothing in this class reads or changes it afterwards, so its value
  /// is whatever outside code stores in it.
  /// </summary>
  public int m_dwCookie;
  /// <summary>
  /// Each delegate field backs exactly one callback method below. A null field turns that callback
  /// into a no-op, and a multicast delegate stored here runs every handler it holds, in order.
  /// </summary>
  public _IwodSmtpServerComEvents_ConnectingEventHandler m_ConnectingDelegate;
  public _IwodSmtpServerComEvents_CommandEventHandler m_CommandDelegate;
  public _IwodSmtpServerComEvents_ConnectedEventHandler m_ConnectedDelegate;
  public _IwodSmtpServerComEvents_DisconnectedEventHandler m_DisconnectedDelegate;
  public _IwodSmtpServerComEvents_StateChangeEventHandler m_StateChangeDelegate;
  public _IwodSmtpServerComEvents_VerifyAddressEventHandler m_VerifyAddressDelegate;
  public _IwodSmtpServerComEvents_ExpandAddressEventHandler m_ExpandAddressDelegate;
  public _IwodSmtpServerComEvents_MailFromEventHandler m_MailFromDelegate;
  public _IwodSmtpServerComEvents_MailToEventHandler m_MailToDelegate;
  public _IwodSmtpServerComEvents_MailReceivedEventHandler m_MailReceivedDelegate;
  public _IwodSmtpServerComEvents_MailStartEventHandler m_MailStartDelegate;
  public _IwodSmtpServerComEvents_MailResetEventHandler m_MailResetDelegate;
  public _IwodSmtpServerComEvents_AuthenticateEventHandler m_AuthenticateDelegate;
  public _IwodSmtpServerComEvents_RelayErrorEventHandler m_RelayErrorDelegate;
  public _IwodSmtpServerComEvents_RelayStateChangeEventHandler m_RelayStateChangeDelegate;
  public _IwodSmtpServerComEvents_RelayDoneEventHandler m_RelayDoneDelegate;
  public _IwodSmtpServerComEvents_DNSResponseEventHandler m_DNSResponseDelegate;
  public _IwodSmtpServerComEvents_HeloReceivedEventHandler m_HeloReceivedDelegate;
  public _IwodSmtpServerComEvents_HeadersReceivedEventHandler m_HeadersReceivedDelegate;
  public _IwodSmtpServerComEvents_RelayCertificateEventHandler m_RelayCertificateDelegate;
  public _IwodSmtpServerComEvents_RelayConnectedEventHandler m_RelayConnectedDelegate;

  /// <summary>
  /// Starts every delegate field as null and the cookie at 0, so every callback is a no-op until a
  /// delegate is assigned. Because the constructor is internal, only code in this assembly can
  /// create the helper.
  /// </summary>
  internal _IwodSmtpServerComEvents_SinkHelper() {
    m_dwCookie = 0;
    m_ConnectingDelegate = null;
    m_CommandDelegate = null;
    m_ConnectedDelegate = null;
    m_DisconnectedDelegate = null;
    m_StateChangeDelegate = null;
    m_VerifyAddressDelegate = null;
    m_ExpandAddressDelegate = null;
    m_MailFromDelegate = null;
    m_MailToDelegate = null;
    m_MailReceivedDelegate = null;
    m_MailStartDelegate = null;
    m_MailResetDelegate = null;
    m_AuthenticateDelegate = null;
    m_RelayErrorDelegate = null;
    m_RelayStateChangeDelegate = null;
    m_RelayDoneDelegate = null;
    m_DNSResponseDelegate = null;
    m_HeloReceivedDelegate = null;
    m_HeadersReceivedDelegate = null;
    m_RelayCertificateDelegate = null;
    m_RelayConnectedDelegate = null;
  }

  /// <summary>
  /// A handler may overwrite action through ref. With a multicast delegate, each handler sees the
  /// value left by the one before it, and the last write is what the caller receives. With no
  /// handler, an action passed in as X comes back as X.
  /// </summary>
  public void Connecting(SmtpUser user, ref SmtpActions action) {
    if (m_ConnectingDelegate != null) {
       m_ConnectingDelegate(user, ref action);
       return;
    }
  }

  /// <summary>
  /// command is passed by ref, so a handler can replace the text the caller receives back; without
  /// a handler the text returns unchanged.
  /// </summary>
  public void Command(SmtpUser user, ref string command) {
    if (m_CommandDelegate != null) {
       m_CommandDelegate(user, ref command);
       return;
    }
  }

  public void Connected(SmtpUser user, ref SmtpActions action) {
    if (m_ConnectedDelegate != null) {
       m_ConnectedDelegate(user, ref action);
       return;
    }
  }

  public void Disconnected(SmtpUser user) {
    if (m_DisconnectedDelegate != null) {
       m_DisconnectedDelegate(user);
       return;
    }
  }

  public void StateChange(SmtpUser user, SmtpUserStates state1, SmtpUserStates state2) {
    if (m_StateChangeDelegate != null) {
       m_StateChangeDelegate(user, state1, state2);
       return;
    }
  }

  /// <summary>
  /// address is passed by value but result by ref, so only result can carry an answer back. With no
  /// handler, result keeps whatever the caller put in it.
  /// </summary>
  public void VerifyAddress(SmtpUser user, string address, ref object result) {
    if (m_VerifyAddressDelegate != null) {
       m_VerifyAddressDelegate(user, address, ref result);
       return;
    }
  }

  /// <summary>
  /// Same shape as VerifyAddress: result is the only value a handler can return.
  /// </summary>
  public void ExpandAddress(SmtpUser user, string address, ref object result) {
    if (m_ExpandAddressDelegate != null) {
       m_ExpandAddressDelegate(user, address, ref result);
       return;
    }
  }

  /// <summary>
  /// Both address and action are ref, so one handler can rewrite the sender address and choose an
  /// action in the same call.
  /// </summary>
  public void MailFrom(SmtpUser user, ref string address, ref SmtpActions action) {
    if (m_MailFromDelegate != null) {
       m_MailFromDelegate(user, ref address, ref action);
       return;
    }
  }

  /// <summary>
  /// Mirrors MailFrom for the recipient: the address and the action can both be changed by the
  /// handler.
  /// </summary>
  public void MailTo(SmtpUser user, ref string address, ref SmtpActions action) {
    if (m_MailToDelegate != null) {
       m_MailToDelegate(user, ref address, ref action);
       return;
    }
  }

  public void MailReceived(SmtpUser user, ref SmtpActions action) {
    if (m_MailReceivedDelegate != null) {
       m_MailReceivedDelegate(user, ref action);
       return;
    }
  }

  public void MailStart(SmtpUser user) {
    if (m_MailStartDelegate != null) {
       m_MailStartDelegate(user);
       return;
    }
  }

  public void MailReset(SmtpUser user) {
    if (m_MailResetDelegate != null) {
       m_MailResetDelegate(user);
       return;
    }
  }

  /// <summary>
  /// login, password and authentication arrive by value; the handler's verdict goes back only
  /// through action.
  /// </summary>
  public void Authenticate(SmtpUser user, string login, string password, SmtpAuthentications authentication, ref SmtpActions action) {
    if (m_AuthenticateDelegate != null) {
       m_AuthenticateDelegate(user, login, password, authentication, ref action);
       return;
    }
  }

  public void RelayError(SmtpRelay relay, int errorCode, string errorText) {
    if (m_RelayErrorDelegate != null) {
       m_RelayErrorDelegate(relay, errorCode, errorText);
       return;
    }
  }

  public void RelayStateChange(SmtpRelay relay, SmtpRelayStates state1, SmtpRelayStates state2) {
    if (m_RelayStateChangeDelegate != null) {
       m_RelayStateChangeDelegate(relay, state1, state2);
       return;
    }
  }

  public void RelayDone(SmtpRelay relay) {
    if (m_RelayDoneDelegate != null) {
       m_RelayDoneDelegate(relay);
       return;
    }
  }

  /// <summary>
  /// The only callback here that carries no SmtpUser or SmtpRelay; data is passed through untouched
  /// as an untyped object.
  /// </summary>
  public void DNSResponse(string query, string response, bool success, object data) {
    if (m_DNSResponseDelegate != null) {
       m_DNSResponseDelegate(query, response, success, data);
       return;
    }
  }

  public void HeloReceived(SmtpUser user, string hostName, ref SmtpActions action) {
    if (m_HeloReceivedDelegate != null) {
       m_HeloReceivedDelegate(user, hostName, ref action);
       return;
    }
  }

  public void HeadersReceived(SmtpUser user, SmtpHeaders headers) {
    if (m_HeadersReceivedDelegate != null) {
       m_HeadersReceivedDelegate(user, headers);
       return;
    }
  }

  /// <summary>
  /// accept is the only bool passed by ref. If no handler is set, accept is returned exactly as the
  /// caller set it.
  /// </summary>
  public void RelayCertificate(SmtpRelay relay, ICertificate certificate, int errorCode, string errorText, ref bool accept) {
    if (m_RelayCertificateDelegate != null) {
       m_RelayCertificateDelegate(relay, certificate, errorCode, errorText, ref accept);
       return;
    }
  }

  /// <summary>
  /// No argument here is by ref, so nothing is passed back to the caller through this call.
  /// </summary>
  public void RelayConnected(SmtpRelay relay, string address, int port, int code, string text) {
    if (m_RelayConnectedDelegate != null) {
       m_RelayConnectedDelegate(relay, address, port, code, text);
       return;
    }
  }

}
}
