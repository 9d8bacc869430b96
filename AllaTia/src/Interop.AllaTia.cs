/*
 * Connects .NET delegates to COM connection-point events on one source object, with one COM
 * subscription for each handler. The constructor only stores the connection point container. The
 * first add_ call runs Init, which looks up a single connection point and creates the helper list
 * that all event kinds share. Each add_ method creates a sink helper, calls Advise on it, stores
 * the returned cookie and its one delegate, and appends it to that list. Each remove_ method finds
 * the first helper whose matching delegate field equals the handler and calls Unadvise with its
 * cookie. When that helper was the only one in the list, it releases the connection point and
 * drops the list, so the next add_ starts again from Init.
 */
namespace AllaTia {
    using System.Collections;
    using System;
    using System.Runtime.InteropServices;
    internal sealed partial class _IwodSmtpServerComEvents_EventProvider:
      _IwodSmtpServerComEvents_Event, IDisposable {
        /// <summary>
        /// Set once by the constructor and read only by Init; it is the object asked for the
        /// connection point each time the subscription has to be rebuilt.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.
          IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Every live sink helper for every event kind is held in this one list. It is null until
        /// the first add_ and becomes null again after the last remove_. Its count decides when the
        /// connection point is released.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no handler of any event is registered; every add_ tests this field to decide
        /// whether Init must run first. In the shown code it is null exactly when
        /// m_aEventSinkHelpers is null, because Init sets both and the release branch clears both.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint
          m_ConnectionPoint;

        /// <summary>
        /// Runs only while m_ConnectionPoint is null, so it builds the subscription state from
        /// scratch. If FindConnectionPoint throws, neither field is assigned, and the next add_
        /// call tries Init again.
        /// </summary>
        void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint cp = null;
            // The sixteen bytes are passed to the Guid(byte[]) constructor, which needs exactly
            // sixteen, and the result is the interface identifier requested from the container
            // below.
            System.Guid guid = new System.Guid(new byte[] {
            0xa4, 0x3f, 0x76, 130, 0x9a, 0x94, 0xb1, 0x48, 0xa5, 0x7e, 0x1c,
                    110, 11, 60, 0xce, 0x61
            });
            // The ComTypes signature takes the identifier by ref and returns the connection point
            // through the out parameter.
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out cp);
            // Assigned only after the lookup returned, so a failed lookup leaves the field null
            // rather than half set.
            m_ConnectionPoint = cp;
            // The list is always new here, so no helper from an earlier subscription cycle can be
            // found by a later remove_ call.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call subscribes one handler with its own helper and cookie. Adding the same
        /// delegate twice creates two helpers and two COM connections, and each one needs its own
        /// remove_Connecting call.
        /// </summary>
        public void add_Connecting(_IwodSmtpServerComEvents_ConnectingEventHandler
          mulDel) {
            // The lock on the instance keeps Init, Advise and the list append together, so they
            // cannot interleave with another add_ or with a remove_ that is releasing the
            // connection point.
            lock(this) {
                // Lazy setup: the connection point is looked up on the first subscription after
                // construction, or after a remove_ emptied the list.
                if (m_ConnectionPoint == null) Init();
                // The new helper carries only the Connecting delegate, so the remove_ methods of
                // other events skip it, because their own delegate field on it stays null.
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the helper with the COM source and returns the cookie that
                // Unadvise needs later. If Advise throws, the helper never reaches the list and no
                // cookie is kept.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ConnectingDelegate = mulDel;
                // The list entry is the only way the remove_ methods can find this helper and its
                // cookie again.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Does nothing when the list is null, either before any add_ or after the last handler was
        /// removed, and does nothing when no helper matches. Passing null removes nothing, because
        /// the match needs a non-null stored delegate that equals the argument.
        /// </summary>
        public void remove_Connecting(_IwodSmtpServerComEvents_ConnectingEventHandler
          mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    // The count is read before any removal and serves two purposes: it is the loop
                    // bound, and it tells whether the matched helper was the last one in the list.
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        // The null check skips helpers that belong to other events. Delegate
                        // Equals compares target and method, so a new delegate built from the same
                        // method on the same object also matches.
                        if (sinkHelper.m_ConnectingDelegate != null &&
                          sinkHelper.m_ConnectingDelegate.Equals(mulDel)) {
                            // The helper leaves the list before Unadvise runs. If Unadvise throws,
                            // the helper is already gone and the release branch is skipped.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // A count of 1 or less means this helper was alone, so the list is now
                            // empty. In that case the connection point runtime callable wrapper is
                            // released and both fields are set to null, so the next add_ runs Init
                            // again. Example: a single Connecting handler gives cnt 1, and the
                            // connection point is released.
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // The break is required. RemoveAt moved the later items down one place
                            // while cnt stayed the same, so going on would skip an item and could
                            // read past the end. It also limits each call to removing the first
                            // match only.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the same subscribe path as add_Connecting, but it fills m_CommandDelegate. A
        /// Command handler and a Connecting handler therefore become separate helpers with separate
        /// cookies in the one shared list.
        /// </summary>
        public void add_Command(_IwodSmtpServerComEvents_CommandEventHandler
          mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_CommandDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Example: with the list holding a Connecting helper and then a Command helper, cnt is 2.
        /// The loop skips index 0 because its m_CommandDelegate is null, removes index 1, and calls
        /// Unadvise with its cookie. The connection point is kept because cnt was 2.
        /// </summary>
        public void remove_Command(_IwodSmtpServerComEvents_CommandEventHandler
          mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_CommandDelegate != null &&
                          sinkHelper.m_CommandDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Release happens only when the shared list empties, so a remaining
                            // handler of any other event keeps the connection point alive.
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Init runs here only when no handler of any event is registered. Otherwise the Connected
        /// helper is advised on the connection point that already exists.
        /// </summary>
        public void add_Connected(_IwodSmtpServerComEvents_ConnectedEventHandler
          mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ConnectedDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// The search starts at index 0. With two helpers holding equal Connected delegates, the
        /// one added first is unadvised first, and the second stays subscribed until another call.
        /// </summary>
        public void remove_Connected(_IwodSmtpServerComEvents_ConnectedEventHandler
          mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_ConnectedDelegate != null &&
                          sinkHelper.m_ConnectedDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: one Connected handler and nothing else gives cnt 1, so
                            // after Unadvise the connection point is released and both fields
                            // become null.
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cookie is stored on the helper before the helper is listed, so any helper that
        /// remove_Disconnected can find already holds the cookie that Unadvise needs.
        /// </summary>
        public void add_Disconnected(
          _IwodSmtpServerComEvents_DisconnectedEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DisconnectedDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// If Unadvise throws while a Disconnected handler is being removed, the exception leaves
        /// the method after RemoveAt. The list has shrunk, but the connection point is still held
        /// even if the list is now empty.
        /// </summary>
        public void remove_Disconnected(
          _IwodSmtpServerComEvents_DisconnectedEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_DisconnectedDelegate != null &&
                          sinkHelper.m_DisconnectedDelegate.Equals(
                          mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The lock covers Init, Advise and Add as one unit, so two threads adding handlers at the
        /// same time cannot both see a null connection point and both run Init.
        /// </summary>
        public void add_StateChange(
          _IwodSmtpServerComEvents_StateChangeEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_StateChangeDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// A call made after every handler is gone finds m_aEventSinkHelpers null and returns
        /// without touching the connection point.
        /// </summary>
        public void remove_StateChange(
          _IwodSmtpServerComEvents_StateChangeEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_StateChangeDelegate != null &&
                          sinkHelper.m_StateChangeDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// If Init or Advise throws, the VerifyAddress delegate is never stored and the list keeps
        /// its earlier contents.
        /// </summary>
        public void add_VerifyAddress(
          _IwodSmtpServerComEvents_VerifyAddressEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_VerifyAddressDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matching uses delegate equality, not the helper's identity. Any delegate equal to the
        /// one passed to add_VerifyAddress removes that subscription.
        /// </summary>
        public void remove_VerifyAddress(
          _IwodSmtpServerComEvents_VerifyAddressEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_VerifyAddressDelegate != null &&
                          sinkHelper.m_VerifyAddressDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an ExpandAddress handler through its own helper and cookie. Nothing combines
        /// it with other ExpandAddress handlers already in the list.
        /// </summary>
        public void add_ExpandAddress(
          _IwodSmtpServerComEvents_ExpandAddressEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ExpandAddressDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// When no helper holds an equal ExpandAddress delegate, the loop runs to cnt and exits,
        /// leaving the list and the connection point unchanged.
        /// </summary>
        public void remove_ExpandAddress(
          _IwodSmtpServerComEvents_ExpandAddressEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_ExpandAddressDelegate != null &&
                          sinkHelper.m_ExpandAddressDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each MailFrom handler adds one entry to the shared list and one connection on the COM
        /// source, so the list length equals the number of handlers currently added across all
        /// events.
        /// </summary>
        public void add_MailFrom(
          _IwodSmtpServerComEvents_MailFromEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MailFromDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Example: with MailFrom, MailTo and MailFrom helpers at indexes 0 to 2, removing an equal
        /// MailFrom handler takes index 0 only. The third entry moves to index 1 and stays
        /// subscribed.
        /// </summary>
        public void remove_MailFrom(
          _IwodSmtpServerComEvents_MailFromEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_MailFromDelegate != null &&
                          sinkHelper.m_MailFromDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The release decision uses the count taken before RemoveAt, so cnt 1
                            // here means the list is empty after this removal.
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same order as the other add_ methods: lazy Init, Advise, store the cookie,
        /// store the MailTo delegate, then append to the list.
        /// </summary>
        public void add_MailTo(
          _IwodSmtpServerComEvents_MailToEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MailToDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Helpers for other events pass the null test untouched. Only a helper created by
        /// add_MailTo has a non-null m_MailToDelegate.
        /// </summary>
        public void remove_MailTo(
          _IwodSmtpServerComEvents_MailToEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_MailToDelegate != null &&
                          sinkHelper.m_MailToDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A MailReceived handler added after the list was emptied triggers a fresh
        /// FindConnectionPoint through Init, because the release branch set m_ConnectionPoint to
        /// null.
        /// </summary>
        public void add_MailReceived(
          _IwodSmtpServerComEvents_MailReceivedEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MailReceivedDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removing a MailReceived handler while handlers of other events remain only calls
        /// Unadvise for this helper's cookie. The connection point stays until the list is empty.
        /// </summary>
        public void remove_MailReceived(
          _IwodSmtpServerComEvents_MailReceivedEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_MailReceivedDelegate != null &&
                          sinkHelper.m_MailReceivedDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a MailStart handler with one Advise call, so the cookie belongs to this
        /// helper alone.
        /// </summary>
        public void add_MailStart(
          _IwodSmtpServerComEvents_MailStartEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MailStartDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// The early null test on the list prevents a null dereference when remove_MailStart is
        /// called before any add_ or after a full release.
        /// </summary>
        public void remove_MailStart(
          _IwodSmtpServerComEvents_MailStartEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_MailStartDelegate != null &&
                          sinkHelper.m_MailStartDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each MailReset subscription is independent, and its helper keeps the cookie until a
        /// matching remove_MailReset calls Unadvise with it.
        /// </summary>
        public void add_MailReset(
          _IwodSmtpServerComEvents_MailResetEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MailResetDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Example: two helpers, one for MailReset and one for Connected, give cnt 2. Removing the
        /// MailReset handler leaves one helper, and the connection point stays held.
        /// </summary>
        public void remove_MailReset(
          _IwodSmtpServerComEvents_MailResetEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_MailResetDelegate != null &&
                          sinkHelper.m_MailResetDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The Authenticate delegate is stored on the helper after Advise returns, and the helper
        /// is listed only after both the cookie and the delegate are set.
        /// </summary>
        public void add_Authenticate(
          _IwodSmtpServerComEvents_AuthenticateEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_AuthenticateDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Only the first helper with an equal Authenticate delegate is removed. Any duplicate
        /// registration needs another call.
        /// </summary>
        public void remove_Authenticate(
          _IwodSmtpServerComEvents_AuthenticateEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_AuthenticateDelegate != null &&
                          sinkHelper.m_AuthenticateDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a RelayError subscription. Init is skipped whenever any earlier subscription of any
        /// event is still live.
        /// </summary>
        public void add_RelayError(
          _IwodSmtpServerComEvents_RelayErrorEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_RelayErrorDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// When the matched RelayError helper was the only entry, this call also ends the whole
        /// subscription by releasing the connection point.
        /// </summary>
        public void remove_RelayError(
          _IwodSmtpServerComEvents_RelayErrorEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_RelayErrorDelegate != null &&
                          sinkHelper.m_RelayErrorDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shares the one connection point found by Init with every other event; only the helper
        /// and its cookie are specific to RelayStateChange.
        /// </summary>
        public void add_RelayStateChange(
          _IwodSmtpServerComEvents_RelayStateChangeEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_RelayStateChangeDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// The lock makes the search, RemoveAt and Unadvise one unit with respect to the add_
        /// methods, so no helper is appended while the list is being scanned.
        /// </summary>
        public void remove_RelayStateChange(
          _IwodSmtpServerComEvents_RelayStateChangeEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_RelayStateChangeDelegate != null &&
                          sinkHelper.m_RelayStateChangeDelegate.Equals(
                          mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a RelayDone handler. The cookie from Advise is the only link between this
        /// helper and its COM connection.
        /// </summary>
        public void add_RelayDone(
          _IwodSmtpServerComEvents_RelayDoneEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_RelayDoneDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Example: a single RelayDone helper at index 0 gives cnt 1. It is removed, unadvised and
        /// the connection point released, and the loop stops at the break.
        /// </summary>
        public void remove_RelayDone(
          _IwodSmtpServerComEvents_RelayDoneEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_RelayDoneDelegate != null &&
                          sinkHelper.m_RelayDoneDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a DNSResponse subscription through a new helper. Advise failure leaves no list
        /// entry and no stored delegate.
        /// </summary>
        public void add_DNSResponse(
          _IwodSmtpServerComEvents_DNSResponseEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DNSResponseDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Once a release has happened, the list field is null, so a repeated remove_DNSResponse
        /// call returns at the null test.
        /// </summary>
        public void remove_DNSResponse(
          _IwodSmtpServerComEvents_DNSResponseEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_DNSResponseDelegate != null &&
                          sinkHelper.m_DNSResponseDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same lazy setup as the other add_ methods. A HeloReceived handler can be the first
        /// subscription and trigger Init.
        /// </summary>
        public void add_HeloReceived(
          _IwodSmtpServerComEvents_HeloReceivedEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_HeloReceivedDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Searches all helpers, not only HeloReceived ones, and relies on the null delegate field
        /// to skip the others.
        /// </summary>
        public void remove_HeloReceived(
          _IwodSmtpServerComEvents_HeloReceivedEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_HeloReceivedDelegate != null &&
                          sinkHelper.m_HeloReceivedDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The HeadersReceived delegate is stored on a helper of its own, so its cookie is never
        /// shared with handlers of other events.
        /// </summary>
        public void add_HeadersReceived(
          _IwodSmtpServerComEvents_HeadersReceivedEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_HeadersReceivedDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Equality of delegates decides the match, so the argument must equal the delegate
        /// originally added, or nothing is removed.
        /// </summary>
        public void remove_HeadersReceived(
          _IwodSmtpServerComEvents_HeadersReceivedEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_HeadersReceivedDelegate != null &&
                          sinkHelper.m_HeadersReceivedDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a RelayCertificate handler under the same lock as all other subscription
        /// changes on this instance.
        /// </summary>
        public void add_RelayCertificate(
          _IwodSmtpServerComEvents_RelayCertificateEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_RelayCertificateDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// When the matched RelayCertificate helper was alone in the list, the runtime callable
        /// wrapper for the connection point is released and the list dropped.
        /// </summary>
        public void remove_RelayCertificate(
          _IwodSmtpServerComEvents_RelayCertificateEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_RelayCertificateDelegate != null &&
                          sinkHelper.m_RelayCertificateDelegate.Equals(
                          mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a RelayConnected handler. After a full release, this call rebuilds the connection
        /// point through Init.
        /// </summary>
        public void add_RelayConnected(
          _IwodSmtpServerComEvents_RelayConnectedEventHandler mulDel) {
            lock(this) {
                if (m_ConnectionPoint == null) Init();
                _IwodSmtpServerComEvents_SinkHelper sinkHelper = new
                  _IwodSmtpServerComEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_RelayConnectedDelegate = mulDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// The break after the match stops at the first equal RelayConnected delegate and avoids
        /// reading past the shortened list.
        /// </summary>
        public void remove_RelayConnected(
          _IwodSmtpServerComEvents_RelayConnectedEventHandler mulDel) {
            lock(this) {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++) {
                        _IwodSmtpServerComEvents_SinkHelper sinkHelper =
                        (_IwodSmtpServerComEvents_SinkHelper)
                          m_aEventSinkHelpers[i];
                        if (sinkHelper.m_RelayConnectedDelegate != null &&
                          sinkHelper.m_RelayConnectedDelegate.Equals(mulDel)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only casts and stores the container. An object that does not implement
        /// IConnectionPointContainer throws InvalidCastException here, while the connection point
        /// lookup waits for the first add_ call.
        /// </summary>
        public _IwodSmtpServerComEvents_EventProvider(object
          ConnectionPointContainer) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.
              ComTypes.IConnectionPointContainer)ConnectionPointContainer;
        }

        /// <summary>
        /// Calls Finalize directly, then GC.SuppressFinalize, so the garbage collector does not
        /// queue this object's finalizer afterward.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
