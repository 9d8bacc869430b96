/*
 * Reads several sections of an XML configuration tree into this class's typed setting fields: web
 * mail sending, composing, signature, read receipt and maintenance, the signature block, SMTP
 * relay routes, scheduled POP3 download, trusted IP ranges, the SMTP server and SMTP delivery.
 * Each loader takes a parent node, returns at once when it is null, selects its section's Setting
 * elements and matches each Name text against the class's name constants. A matched field is
 * fetched with GetSettingField, then gets its LockedBy and AccessLevel, then its Properties, then
 * its converted Value, in that order. Each Setting is wrapped in its own try with an empty catch,
 * so one unreadable value is skipped and the loop carries on with the next Setting.
 */
using System;
using System.Collections.Generic;

using System.Web.Security;
using System.Xml;

namespace TaldaTec.TorlaNor.Config
{
    public partial class TorlaNorSettings : MarshalByRefObject
    {
        /// <summary>
        /// Loads the two boolean web mail sending options from the WebmailSending section. Settings
        /// with an unknown Name fall through the switch and leave no trace.
        /// </summary>
        protected virtual void LoadWebSending(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            // The path is relative to node, so node must be the parent of WebmailSending; a
            // missing section gives an empty list and the method changes nothing.
            XmlNodeList settings = node.SelectNodes("WebmailSending/Setting");
            foreach (XmlNode n in settings)
            {
                // Name, Value and Properties must all be present, while LockedBy and AccessLevel
                // are optional: the XmlNode indexer yields null for an absent child element and
                // that null is passed on to SetLockedBy.
                if (n["Name"] != null && n["Value"] != null && n["Properties"] != null)
                {
                    // The try is inside the loop, so an exception on one Setting abandons only
                    // that Setting and the next one is still read.
                    try
                    {
                        switch (n["Name"].InnerText)
                        {
                            case WEBMAIL_SEND_SAVE_TO_SENT_ITEMS:
                                TorlaNorSettingField<bool> f_r1 = GetSettingField<bool>(WEBMAIL_SEND_SAVE_TO_SENT_ITEMS);
                                // Lock data and properties are applied before the value is
                                // converted, so when the conversion throws, the field keeps its
                                // new lock and properties but its previous value.
                                f_r1.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f_r1.SetProperties(n["Properties"].InnerText);
                                // Convert.ToBoolean on a string ignores case and surrounding white
                                // space, so "True" and " false " parse, while "1" or "yes" throws
                                // a FormatException that the empty catch swallows.
                                f_r1.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            case WEBMAIL_SEND_AUTO_ADD_TO_ADDR_BOOK:
                                TorlaNorSettingField<bool> f_r2 = GetSettingField<bool>(WEBMAIL_SEND_AUTO_ADD_TO_ADDR_BOOK);
                                f_r2.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f_r2.SetProperties(n["Properties"].InnerText);
                                f_r2.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Loads the web mail composing options: four byte-valued settings and one boolean, each
        /// keyed by its Name constant.
        /// </summary>
        protected virtual void LoadWebComposing(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList settings = node.SelectNodes("WebmailComposing/Setting");
            foreach (XmlNode n in settings)
            {
                if (n["Name"] != null && n["Value"] != null && n["Properties"] != null)
                {
                    try
                    {
                        switch (n["Name"].InnerText)
                        {
                            case WEBMAIL_COMP_DEF_ENCODING:
                                TorlaNorSettingField<byte> f_5_r1 = GetSettingField<byte>(WEBMAIL_COMP_DEF_ENCODING);
                                f_5_r1.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f_5_r1.SetProperties(n["Properties"].InnerText);
                                // Convert.ToByte accepts 0 to 255 only; "300" or "-1" throws an
                                // OverflowException and "abc" a FormatException, and either way
                                // this field keeps its earlier value.
                                f_5_r1.SettingValue = Convert.ToByte(n["Value"].InnerText);
                                break;

                            case WEBMAIL_COMP_FORMAT:
                                TorlaNorSettingField<byte> f_5_r3 = GetSettingField<byte>(WEBMAIL_COMP_FORMAT);
                                f_5_r3.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f_5_r3.SetProperties(n["Properties"].InnerText);
                                f_5_r3.SettingValue = Convert.ToByte(n["Value"].InnerText);
                                break;

                            case WEBMAIL_COMP_FWD_ORG_ML:
                                TorlaNorSettingField<byte> f_5_r2 = GetSettingField<byte>(WEBMAIL_COMP_FWD_ORG_ML);
                                f_5_r2.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f_5_r2.SetProperties(n["Properties"].InnerText);
                                f_5_r2.SettingValue = Convert.ToByte(n["Value"].InnerText);
                                break;

                            // This is the only boolean in the section; the same Convert.ToBoolean
                            // parsing rules apply as in the sending options.
                            case WEBMAIL_COMP_FWD_INC:
                                TorlaNorSettingField<bool> f_5_r4 = GetSettingField<bool>(WEBMAIL_COMP_FWD_INC);
                                f_5_r4.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f_5_r4.SetProperties(n["Properties"].InnerText);
                                f_5_r4.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;

                            case WEBMAIL_COMP_SAVE_DRAFT_FRE:
                                TorlaNorSettingField<byte> f_5_r5 = GetSettingField<byte>(WEBMAIL_COMP_SAVE_DRAFT_FRE);
                                f_5_r5.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f_5_r5.SetProperties(n["Properties"].InnerText);
                                f_5_r5.SettingValue = Convert.ToByte(n["Value"].InnerText);
                                break;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Loads the web mail signature text, the one setting this section is read for.
        /// </summary>
        protected virtual void LoadWebSignature(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList settings = node.SelectNodes("WebmailSignature/Setting");
            foreach (XmlNode n in settings)
            {
                if (n["Name"] != null && n["Value"] != null && n["Properties"] != null)
                {
                    try
                    {
                        // The break leaves the foreach, not just the try, so only the first
                        // Setting that has Name, Value and Properties is examined; if its Name
                        // differs, no later Setting in the section is read.
                        if (n["Name"].InnerText != WEBMAIL_SIGN_TEXT)
                        {
                            break;
                        }

                        TorlaNorSettingField<string> f = GetSettingField<string>(WEBMAIL_SIGN_TEXT);
                        f.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                        f.SetProperties(n["Properties"].InnerText);
                        // The text is stored as is, with no trimming or conversion, so an empty
                        // Value element sets an empty string.
                        f.SettingValue = n["Value"].InnerText;

                        // After the signature text is stored the loop ends here as well, so a
                        // second Setting with the same Name is not read.
                        break;
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Loads the web mail read receipt options: a byte-valued action and a boolean request
        /// flag.
        /// </summary>
        protected virtual void LoadWebReadReceipt(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList settings = node.SelectNodes("WebmailReadReceipt/Setting");
            foreach (XmlNode n in settings)
            {
                if (n["Name"] != null && n["Value"] != null && n["Properties"] != null)
                {
                    try
                    {
                        switch (n["Name"].InnerText)
                        {
                            case WEBMAIL_RRCPT_ACTION:
                                TorlaNorSettingField<byte> f5r11 = GetSettingField<byte>(WEBMAIL_RRCPT_ACTION);
                                f5r11.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f5r11.SetProperties(n["Properties"].InnerText);
                                // The action is a raw byte; this method does not check which
                                // values in 0 to 255 are meaningful.
                                f5r11.SettingValue = Convert.ToByte(n["Value"].InnerText);
                                break;
                            case WEBMAIL_RRCPT_REQ_FOR_RR:
                                TorlaNorSettingField<bool> f5r12 = GetSettingField<bool>(WEBMAIL_RRCPT_REQ_FOR_RR);
                                f5r12.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f5r12.SetProperties(n["Properties"].InnerText);
                                f5r12.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Loads the single web mail maintenance flag from the WebmailMaintenance section.
        /// </summary>
        protected virtual void LoadWebMaintenanceDelPerm(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList settings = node.SelectNodes("WebmailMaintenance/Setting");
            foreach (XmlNode n in settings)
            {
                if (n["Name"] != null && n["Value"] != null && n["Properties"] != null)
                {
                    try
                    {
                        // As in LoadWebSignature, break ends the whole loop, so only the first
                        // complete Setting can set the flag, and only when its Name matches.
                        if (n["Name"].InnerText != WEBMAIL_MAINTENANCE_DEL_PERM)
                        {
                            break;
                        }

                        TorlaNorSettingField<bool> f = GetSettingField<bool>(WEBMAIL_MAINTENANCE_DEL_PERM);
                        f.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                        f.SetProperties(n["Properties"].InnerText);
                        // A value that Convert.ToBoolean cannot parse leaves the flag at its
                        // earlier value, with the lock and properties already applied.
                        f.SettingValue = Convert.ToBoolean(n["Value"].InnerText);

                        break;
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Loads the signature enabled flag, signature text and plain signature, and afterwards
        /// turns signing on when text was given without any enabled setting.
        /// </summary>
        protected virtual void LoadSignature(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList settings = node.SelectNodes("Signature/Setting");
            // These two locals record what the loop saw, so the check after the loop can tell an
            // absent enabled setting from one that was present.
            bool keySignEnabled = false;
            string keySignText = null;
            foreach (XmlNode n in settings)
            {
                if (n["Name"] != null && n["Value"] != null && n["Properties"] != null)
                {
                    try
                    {
                        switch (n["Name"].InnerText)
                        {
                            case SIGN_ENABLED:
                                // The flag is set before the conversion, so a present but
                                // unparsable enabled value still counts as seen and blocks the
                                // fallback after the loop.
                                keySignEnabled = true;
                                TorlaNorSettingField<bool> f_r1 = GetSettingField<bool>(SIGN_ENABLED);
                                f_r1.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f_r1.SetProperties(n["Properties"].InnerText);
                                f_r1.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            case SIGN_TEXT:
                                TorlaNorSettingField<string> f_r2 = GetSettingField<string>(SIGN_TEXT);
                                f_r2.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f_r2.SetProperties(n["Properties"].InnerText);
                                f_r2.SettingValue = n["Value"].InnerText;
                                // keySignText is recorded only after the assignment above
                                // succeeds; if an earlier step throws, it stays null.
                                keySignText=n["Value"].InnerText;
                                break;
                            // The plain signature is stored but not tracked, so it has no part in
                            // the fallback below.
                            case SIGN_PLAIN:
                                TorlaNorSettingField<string> f_r3 = GetSettingField<string>(SIGN_PLAIN);
                                f_r3.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f_r3.SetProperties(n["Properties"].InnerText);
                                f_r3.SettingValue = n["Value"].InnerText;
                                break;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            // Example: a section with only a SIGN_TEXT Setting whose Value is "Regards" leaves
            // keySignEnabled false and keySignText non-empty, so SIGN_ENABLED becomes true; with
            // an empty text, or with any SIGN_ENABLED Setting present, the field is left as the
            // loop set it.
            if (!keySignEnabled && !string.IsNullOrEmpty(keySignText))
            {
                TorlaNorSettingField<bool> f_r1 = GetSettingField<bool>(SIGN_ENABLED);
                // Only the value is set here; the enabled field's lock and properties are left as
                // they were.
                f_r1.SettingValue = true;
            }
        }
        
        /// <summary>
        /// Rebuilds the SMTP relay list from SMTPRelay/SMTPRelayList: each SMTPRelay element
        /// becomes a composite field holding a domain, an option, a list of route-to-remote entries
        /// and a DNS list, and is added unless an entry with the same domain is already in the
        /// list.
        /// </summary>
        protected virtual void LoadSMTPRelay(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNode setting = node.SelectSingleNode("SMTPRelay/Setting");
            if (setting == null)
            {
                return;
            }

            // Unlike the flat loaders, this Setting needs no Value, since its content comes from
            // the relay list elements, not from a single value.
            if (setting["Name"] == null || setting["Properties"] == null)
            {
                return;
            }

            TorlaNorSettingField<List<TorlaNorSettingField<System.Collections.Generic.Dictionary<string, object>>>> smtpRelaySetting = 
                this.GetSettingField<List<TorlaNorSettingField<System.Collections.Generic.Dictionary<string, object>>>>(SMTP_RELAY);
            smtpRelaySetting.SetLockedBy(setting["LockedBy"], setting["AccessLevel"]);
            smtpRelaySetting.SetProperties(setting["Properties"].InnerText);
            // The list is emptied before the relay elements are read, so after this call it holds
            // only relays from this node; a section with no relay elements leaves it empty.
            smtpRelaySetting.SettingValue.Clear();

            // This path starts from node, not from the Setting element, so the relay list is a
            // sibling of Setting inside SMTPRelay.
            XmlNodeList smtpRelays = node.SelectNodes("SMTPRelay/SMTPRelayList/SMTPRelay");
            foreach (XmlNode r in smtpRelays)
            {
                XmlNodeList settings = r.SelectNodes("Setting");

                // The factory builds a fresh composite for each relay, and its dictionary is read
                // by the class's name constants; the values written below go into the fields it
                // holds.
                TorlaNorSettingField<Dictionary<string, object>> rto = TorlaNorSettingsFactory.MakeSettingFieldSMTPRelayComposite(this);

                // The as casts give null when the dictionary holds a field of another type; the
                // assignments that use them sit inside the try below, where such an exception is
                // swallowed.
                TorlaNorSettingField<string> smtpRelaySettingRTODomain = rto.SettingValue[SMTP_RELAY_DOMAIN] as TorlaNorSettingField<string>;
                TorlaNorSettingField<byte> smtpRelaySettingRTOOption = rto.SettingValue[SMTP_RELAY_OPTION] as TorlaNorSettingField<byte>;

                foreach (XmlNode s in settings)
                {
                    // Relay sub-settings need only Name and Value; they carry no lock or
                    // properties of their own.
                    if (s["Name"] != null && s["Value"] != null)
                    {
                        try
                        {
                            switch (s["Name"].InnerText)
                            {
                                case SMTP_RELAY_DOMAIN:
                                    smtpRelaySettingRTODomain.SettingValue = s["Value"].InnerText;
                                    break;
                                case SMTP_RELAY_OPTION:
                                    // The option is parsed as a byte with the same 0 to 255 range
                                    // as the other byte settings.
                                    smtpRelaySettingRTOOption.SettingValue = Convert.ToByte(s["Value"].InnerText);
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // Route entries are appended to the list field that the relay's own composite
                // already holds, so each relay has its own route list.
                TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> smtpRelaySettingRTORTOListField =
                    rto.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_LIST] as TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>;

                // Each SMTPRelayRTR element under the current relay gives one route entry, in
                // document order.
                XmlNodeList smtpRelayRTOList = r.SelectNodes("SMTPRelayRTRList/SMTPRelayRTR");
                foreach (XmlNode n in smtpRelayRTOList)
                {
                    XmlNodeList settings1 = n.SelectNodes("Setting");

                    // A new route composite per element, so its fields start from what the factory
                    // puts in them and are overwritten only by the settings read below.
                    TorlaNorSettingField<Dictionary<string, object>> rtor = TorlaNorSettingsFactory.MakeSettingFieldSMTPRelayRTRComposite(this);

                    TorlaNorSettingField<string> smtpRelaySettingRTORTOHost =
                        rtor.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_HOST] as TorlaNorSettingField<string>;

                    TorlaNorSettingField<ushort> smtpRelaySettingRTORTOPort =
                        rtor.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_PORT] as TorlaNorSettingField<ushort>;
                        
                    TorlaNorSettingField<byte> smtpRelaySettingRTORTOAuthType =
                        rtor.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_AUTH_TYPE] as TorlaNorSettingField<byte>;

                    TorlaNorSettingField<string> smtpRelaySettingRTORTOSMTPAuthAccount =
                        rtor.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_SMTP_AUTH_ACCOUNT] as TorlaNorSettingField<string>;

                    TorlaNorSettingField<string> smtpRelaySettingRTORTOSMTPAuthPassword =
                        rtor.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_SMTP_AUTH_PASSWORD] as TorlaNorSettingField<string>;

                    TorlaNorSettingField<bool> smtpRelaySettingRTORTOUseSSL =
                        rtor.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_USE_SSL] as TorlaNorSettingField<bool>;

                    TorlaNorSettingField<string> smtpRelaySettingRTORTOPOPAuthAccount =
                        rtor.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_ACCOUNT] as TorlaNorSettingField<string>;

                    TorlaNorSettingField<string> smtpRelaySettingRTORTOPOPAuthPassword =
                        rtor.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_PASSWORD] as TorlaNorSettingField<string>;

                    TorlaNorSettingField<string> smtpRelaySettingRTORTOPOPAuthServer =
                        rtor.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_SERVER] as TorlaNorSettingField<string>;

                    TorlaNorSettingField<ushort> smtpRelaySettingRTORTOPOPAuthPort =
                        rtor.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_PORT] as TorlaNorSettingField<ushort>;

                    TorlaNorSettingField<bool> smtpRelaySettingRTORTOPOPAuthUseSSL =
                        rtor.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_USE_SSL] as TorlaNorSettingField<bool>;

                    TorlaNorSettingField<byte> smtpRelaySettingRTORTOSMTPIgnoreCertError =
                        rtor.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_SMTP_IGNORE_CERT_ERROR] as TorlaNorSettingField<byte>;

                    TorlaNorSettingField<byte> smtpRelaySettingRTORTOPOPAuthIgnoreCertError =
                        rtor.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_IGNORE_CERT_ERROR] as TorlaNorSettingField<byte>;

                    // Each route setting has its own try, so an unparsable port or flag skips only
                    // that one value and the rest of the route is still filled.
                    foreach (XmlNode s in settings1)
                    {
                        if (s["Name"] != null && s["Value"] != null)
                        {
                            try
                            {
                                switch (s["Name"].InnerText)
                                {
                                    case SMTP_RELAY_ROUTE_TO_REMOTE_HOST:
                                        smtpRelaySettingRTORTOHost.SettingValue = s["Value"].InnerText;
                                        break;
                                    case SMTP_RELAY_ROUTE_TO_REMOTE_PORT:
                                        // Convert.ToUInt16 accepts 0 to 65535; "70000" throws an
                                        // OverflowException and the port keeps its factory value.
                                        smtpRelaySettingRTORTOPort.SettingValue = Convert.ToUInt16(s["Value"].InnerText);
                                        break;
                                    case SMTP_RELAY_ROUTE_TO_REMOTE_AUTH_TYPE:
                                        smtpRelaySettingRTORTOAuthType.SettingValue = Convert.ToByte(s["Value"].InnerText);
                                        break;
                                    case SMTP_RELAY_ROUTE_TO_REMOTE_SMTP_AUTH_ACCOUNT:
                                        smtpRelaySettingRTORTOSMTPAuthAccount.SettingValue = s["Value"].InnerText;
                                        break;
                                    case SMTP_RELAY_ROUTE_TO_REMOTE_SMTP_AUTH_PASSWORD:
                                        // The stored text is passed through
                                        // GetDecryptedSettingValue first, so the field holds the
                                        // decrypted form, not the text found in the XML.
                                        smtpRelaySettingRTORTOSMTPAuthPassword.SettingValue = GetDecryptedSettingValue(s["Value"].InnerText);
                                        break;
                                    case SMTP_RELAY_ROUTE_TO_REMOTE_USE_SSL:
                                        smtpRelaySettingRTORTOUseSSL.SettingValue = Convert.ToBoolean(s["Value"].InnerText);
                                        break;
                                    case SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_ACCOUNT:
                                        smtpRelaySettingRTORTOPOPAuthAccount.SettingValue = s["Value"].InnerText;
                                        break;
                                    case SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_PASSWORD:
                                        // The POP password is decrypted in the same way as the
                                        // SMTP password above.
                                        smtpRelaySettingRTORTOPOPAuthPassword.SettingValue = GetDecryptedSettingValue(s["Value"].InnerText);
                                        break;
                                    case SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_SERVER:
                                        smtpRelaySettingRTORTOPOPAuthServer.SettingValue = s["Value"].InnerText;
                                        break;
                                    case SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_PORT:
                                        smtpRelaySettingRTORTOPOPAuthPort.SettingValue = Convert.ToUInt16(s["Value"].InnerText);
                                        break;
                                    case SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_USE_SSL:
                                        smtpRelaySettingRTORTOPOPAuthUseSSL.SettingValue = Convert.ToBoolean(s["Value"].InnerText);
                                        break;
                                    case SMTP_RELAY_ROUTE_TO_REMOTE_SMTP_IGNORE_CERT_ERROR:
                                        smtpRelaySettingRTORTOSMTPIgnoreCertError.SettingValue = Convert.ToByte(s["Value"].InnerText);
                                        break;
                                    case SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_IGNORE_CERT_ERROR:
                                        smtpRelaySettingRTORTOPOPAuthIgnoreCertError.SettingValue = Convert.ToByte(s["Value"].InnerText);
                                        break;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    // The route is appended even when every one of its settings failed to load; it
                    // then carries only the factory values.
                    smtpRelaySettingRTORTOListField.SettingValue.Add(rtor);
                }

                // The DNS list field comes from the same relay composite, so each relay keeps its
                // own DNS entries.
                TorlaNorSettingField<List<string>> smtpRelayDNSField = rto.SettingValue[SMTP_RELAY_DNS_LIST] as TorlaNorSettingField<List<string>>;

                XmlNodeList smtpRelayDNSList = r.SelectNodes("SMTPRelayDNSList/DNS");
                foreach (XmlNode s in smtpRelayDNSList)
                {
                    // Each DNS text is added as is: no trimming, no duplicate check and no try, so
                    // repeated entries are kept.
                    smtpRelayDNSField.SettingValue.Add(s.InnerText);
                }
            
                // ADD
                if (!smtpRelaySetting.SettingValue.Exists((TorlaNorSettingField<Dictionary<string, object>> obj) =>
                    {
                        // Because the list was cleared above, this check sees only relays added
                        // earlier in this call, so the first relay with a given domain wins;
                        // existing entries whose domain is null or empty never match.
                        if (obj != null)
                        {
                            TorlaNorSettingField<string> domain = (obj.EffectiveValue[SMTP_RELAY_DOMAIN] as TorlaNorSettingField<string>);
                            if (domain != null)
                            {
                                if (!string.IsNullOrEmpty(domain.EffectiveValue))
                                {
                                    // Example: a relay already in the list with domain "ABC" and a
                                    // new one read as "abc" compare equal under OrdinalIgnoreCase,
                                    // so Exists is true and the new relay with its routes and DNS
                                    // entries is dropped; a new relay with an empty domain matches
                                    // nothing and is added.
                                    return domain.EffectiveValue.Equals(smtpRelaySettingRTODomain.SettingValue, StringComparison.OrdinalIgnoreCase);
                                }
                            }
                        }

                        return false;
                    }))
                {
                    // Only a relay whose domain matches no entry already in the list reaches this
                    // line.
                    smtpRelaySetting.SettingValue.Add(rto);
                }
            }
        }

        /// <summary>
        /// Loads the scheduled POP3 download rules, handing the Setting element, the rule list and
        /// the target field to LoadScheduleRuleSetting.
        /// </summary>
        protected virtual void LoadSchedulePOP3Download(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            // The section is skipped when it has no Setting element, even when rules are present.
            XmlNode setting = node.SelectSingleNode("SchedulePOP3Download/Setting");
            if (setting == null)
            {
                return;
            }

            // The rule list is read from node, as a sibling of Setting; an absent RuleList gives
            // an empty list, which is still passed on.
            XmlNodeList list = node.SelectNodes("SchedulePOP3Download/RuleList/Rule");
            TorlaNorSettingField<TorlaNorScheduleRuleCollection> field = GetSettingField<TorlaNorScheduleRuleCollection>(SCHEDULE_POP3DOWNLOAD);
            LoadScheduleRuleSetting(setting, list, field);
        }

        /// <summary>
        /// Loads the trusted IP section: the Setting element gives lock and properties, then the
        /// range list is emptied and refilled from the TrustedIP elements.
        /// </summary>
        protected virtual void LoadSecurityTrustedIP(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNode setting = node.SelectSingleNode("SecurityTrustedIP/Setting");
            if (setting == null)
            {
                return;
            }

            if (setting["Name"] == null || setting["Properties"] == null)
            {
                // Value is not required here, since the ranges come from the TrustedIP list, not
                // from the Setting.
                return;
            }

            TorlaNorSettingFieldIPRange field = GetSettingField<TorlaNorIPRange, TorlaNorSettingFieldIPRange>(SECURITY_TRUSTED_IP);
            field.SetLockedBy(setting["LockedBy"], setting["AccessLevel"]);
            field.SetProperties(setting["Properties"].InnerText);
            // The range list is emptied even when no TrustedIP elements follow, which leaves it
            // empty.
            field.SettingValue.Clear();

            XmlNodeList trustedIPs = node.SelectNodes("SecurityTrustedIP/TrustedIPs/TrustedIP");
            foreach (XmlNode r in trustedIPs)
            {
                // Each entry has its own try, so one entry that fails to parse is skipped and the
                // rest are still added.
                try
                {
                    string range = r.InnerText;
                    // Example: "A - B" holds a dash, splits into "A " and " B", and after trimming
                    // is passed as AddRange("A", "B"); text with no dash goes to Add as a single
                    // entry.
                    if (range.Contains("-"))
                    {
                        string[] range_i = range.Split(new char[] { '-' });
                        // Text with more than one dash splits into three or more parts and is
                        // skipped without an error.
                        if (range_i != null && range_i.Length == 2)
                        {
                            field.SettingValue.AddRange(range_i[0].Trim(), range_i[1].Trim());
                        }
                    }
                    else
                    {
                        // The single entry is passed as read, without the trimming applied to
                        // range ends.
                        field.SettingValue.Add(range);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        
        /// <summary>
        /// Loads the SMTP server options: mode, listening ports, time-out, connection limit, SSL
        /// configuration, spool path, VRFY support and maximum mail size.
        /// </summary>
        protected virtual void LoadSMTPServer(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList settings = node.SelectNodes("SMTPServer/Setting");
            foreach (XmlNode n in settings)
            {
                // Value is not required at this level: some cases check for it themselves, and the
                // SSL case reads its data from elsewhere in the section.
                if (n["Name"] != null && n["Properties"] != null)
                {
                    try
                    {
                        switch (n["Name"].InnerText)
                        {
                            case SMTP_SERVER_MODE:
                                // Without a Value element the case does nothing, so the field's
                                // lock and properties are left unchanged too.
                                if (n["Value"] != null)
                                {
                                    TorlaNorSettingField<byte> f1 = GetSettingField<byte>(SMTP_SERVER_MODE);
                                    f1.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                    f1.SetProperties(n["Properties"].InnerText);
                                    f1.SettingValue = Convert.ToByte(n["Value"].InnerText);
                                }
                                break;
                            case SMTP_SERVER_PORT:
                                if (n["Value"] != null)
                                {
                                    // The list is cleared before the ports are read, so a
                                    // conversion error part way through leaves only the ports read
                                    // before it.
                                    XmlNode v = n.SelectSingleNode("Value");
                                    TorlaNorSettingField<List<ushort>> f2 = GetSettingField<List<ushort>>(SMTP_SERVER_PORT);
                                    f2.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                    f2.SetProperties(n["Properties"].InnerText);
                                    f2.SettingValue.Clear();
                                    // Each child node of Value gives one port. Example: Value with
                                    // child elements "25" and "587" yields the list [25, 587]; a
                                    // Value holding only the text "25" has one text child and
                                    // yields [25].
                                    foreach (XmlNode p in v.ChildNodes)
                                    {
                                        f2.SettingValue.Add(Convert.ToUInt16(p.InnerText));
                                    }
                                }
                                break;
                            case SMTP_SERVER_TIME_OUT:
                                if (n["Value"] != null)
                                {
                                    TorlaNorSettingField<int> f3 = GetSettingField<int>(SMTP_SERVER_TIME_OUT);
                                    f3.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                    f3.SetProperties(n["Properties"].InnerText);
                                    f3.SettingValue = Convert.ToInt32(n["Value"].InnerText);
                                }
                                break;
                            case SMTP_SERVER_MAX_CONNECTIONS:
                                if (n["Value"] != null)
                                {
                                    TorlaNorSettingField<int> f4 = GetSettingField<int>(SMTP_SERVER_MAX_CONNECTIONS);
                                    f4.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                    f4.SetProperties(n["Properties"].InnerText);
                                    f4.SettingValue = Convert.ToInt32(n["Value"].InnerText);
                                }
                                break;
                            case SMTP_SERVER_SSL:
                                // The SSL field's value is filled by LoadSSLConfiguration, which
                                // is given the section's parent node, the section name and the
                                // SMTP protocol tag.
                                TorlaNorSettingField<List<TorlaNorSettingField<System.Collections.Generic.Dictionary<string, object>>>> sslOfSMTPServer =
                                    GetSettingField<List<TorlaNorSettingField<System.Collections.Generic.Dictionary<string, object>>>>(SMTP_SERVER_SSL);
                                sslOfSMTPServer.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                sslOfSMTPServer.SetProperties(n["Properties"].InnerText);

                                LoadSSLConfiguration(sslOfSMTPServer, node, "SMTPServer", SSL_PROTOCOL.SMTP);
                                
                                break;
                            // This case does not check for Value; when it is absent, reading
                            // InnerText throws after the lock and properties are set, and the
                            // catch drops the exception.
                            case SMTP_SERVER_SPOOL_PATH:
                                TorlaNorSettingField<string> f5 = GetSettingField<string>(SMTP_SERVER_SPOOL_PATH);
                                f5.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f5.SetProperties(n["Properties"].InnerText);
                                f5.SettingValue = n["Value"].InnerText;
                                break;
                            case SMTP_SERVER_SUPPORT_VRFY:
                                // The VRFY option is a raw byte, parsed under the same 0 to 255
                                // range and with no Value check either.
                                TorlaNorSettingField<byte> f6 = GetSettingField<byte>(SMTP_SERVER_SUPPORT_VRFY);
                                f6.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f6.SetProperties(n["Properties"].InnerText);
                                f6.SettingValue = Convert.ToByte(n["Value"].InnerText);
                                break;
                            case SMTP_SERVER_MAX_MAIL_SIZE:
                                // This overload of GetSettingField takes the value type and the
                                // field type separately and returns the maximum limit int field,
                                // on which the same steps are made.
                                TorlaNorSettingFieldMaximumLimitInt f9 = this.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(SMTP_SERVER_MAX_MAIL_SIZE);
                                f9.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f9.SetProperties(n["Properties"].InnerText);
                                f9.SettingValue = Convert.ToInt32(n["Value"].InnerText);
                                break;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }


        }

        /// <summary>
        /// Loads the SMTP delivery options: two thread limits, the retry count and interval as
        /// ints, and the scheduled delivery flag.
        /// </summary>
        protected virtual void LoadSMTPDelivery(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList settings = node.SelectNodes("SMTPDelivery/Setting");
            foreach (XmlNode n in settings)
            {
                if (n["Name"] != null && n["Value"] != null && n["Properties"] != null)
                {
                    try
                    {
                        switch (n["Name"].InnerText)
                        {
                            case SMTP_DELIVERY_MAX_LOCAL_DELIVERY_THREADS:
                                TorlaNorSettingField<int> f5r11 = GetSettingField<int>(SMTP_DELIVERY_MAX_LOCAL_DELIVERY_THREADS);
                                f5r11.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f5r11.SetProperties(n["Properties"].InnerText);
                                // Convert.ToInt32 accepts values from -2147483648 to 2147483647,
                                // so a negative count parses here; a value outside that range
                                // throws an OverflowException and the field keeps its previous
                                // value.
                                f5r11.SettingValue = Convert.ToInt32(n["Value"].InnerText);
                                break;
                            case SMTP_DELIVERY_MAX_EXTERNAL_DELIVERY_THREADS:
                                TorlaNorSettingField<int> f5r12 = GetSettingField<int>(SMTP_DELIVERY_MAX_EXTERNAL_DELIVERY_THREADS);
                                f5r12.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f5r12.SetProperties(n["Properties"].InnerText);
                                f5r12.SettingValue = Convert.ToInt32(n["Value"].InnerText);
                                break;
                            case SMTP_DELIVERY_RETRY_COUNT:
                                TorlaNorSettingField<int> f5r13 = GetSettingField<int>(SMTP_DELIVERY_RETRY_COUNT);
                                f5r13.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f5r13.SetProperties(n["Properties"].InnerText);
                                f5r13.SettingValue = Convert.ToInt32(n["Value"].InnerText);
                                break;
                            case SMTP_DELIVERY_RETRY_INTERVAL:
                                TorlaNorSettingField<int> f5r14 = GetSettingField<int>(SMTP_DELIVERY_RETRY_INTERVAL);
                                f5r14.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f5r14.SetProperties(n["Properties"].InnerText);
                                f5r14.SettingValue = Convert.ToInt32(n["Value"].InnerText);
                                break;
                            case SMTP_DELIVERY_SCHEDULED:
                                TorlaNorSettingField<bool> f5r15 = GetSettingField<bool>(SMTP_DELIVERY_SCHEDULED);
                                f5r15.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                f5r15.SetProperties(n["Properties"].InnerText);
                                // The scheduled flag follows the same Convert.ToBoolean rules as
                                // the other boolean settings in this file.
                                f5r15.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }
    }
}
