/*
 * Reads a settings XML file into this object's typed setting fields, choosing which sections to
 * load by the concrete settings level (system, domain, group policy or user). LoadFromFile,
 * LoadBlacklist and LoadWhitelist take the lock on m_xmlFileSyncObj, open the file read-only and
 * hand its root element to section loaders. Each loader such as LoadAutoReply or LoadWebReading
 * walks named Setting elements and copies lock information, properties and a converted value into
 * the matching field. Before the main read, ConvertPasswordIfNecessary may rewrite stored
 * passwords in the same file and mark it with PasswordInB64.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace TaldaTec.TorlaNor.Config
{
    public partial class TorlaNorSettings : MarshalByRefObject
    {
        #region METHODS

        /// <summary>
        /// Empties the list returned by EffectiveValue for BLACKBERRY_AUTH_LIST, then passes a new
        /// empty list to SetDefault, so both the effective and the default values end up empty.
        /// </summary>
        public virtual void SetDefaultBlackberryDirectSyncAuthList()
        {
            TorlaNorSettingField<List<string>> sfield = GetSettingField<List<string>>(TorlaNorSettings.BLACKBERRY_AUTH_LIST);
            sfield.EffectiveValue.Clear();
            sfield.SetDefault(new List<string>());
        }

        /// <summary>
        /// Holds m_xmlFileSyncObj for the whole load, including any password rewrite, so it cannot
        /// interleave with LoadBlacklist or LoadWhitelist calls that take the same lock. Returns
        /// true once the document has a root element and every section loader has returned without
        /// throwing.
        /// </summary>
        public bool LoadFromFile(string path)
        {
            lock (m_xmlFileSyncObj)
            {
                return LoadFromFileThreadUnsafe(path);
            }
        }

        /// <summary>
        /// Must only run while m_xmlFileSyncObj is held. Loaders are picked by runtime type checks
        /// on this, so a subclass that is none of the four level types gets no sections loaded but
        /// still returns true when the root element exists.
        /// </summary>
        private bool LoadFromFileThreadUnsafe(string path)
        {
            XmlDocument doc = new XmlDocument();
            // With a null resolver, XmlDocument does not fetch external DTDs or entities that the
            // file refers to.
            doc.XmlResolver = null;
            FileStream fs = null;
            bool ret = false;
            try
            {
                // Runs before the read stream is opened, because the conversion may save over this
                // same path. If the stream were open first, that save would conflict with the open
                // handle and this load would read the unconverted content.
                ConvertPasswordIfNecessary(path);

                fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                doc.Load(fs);
                XmlNode root = doc.DocumentElement;
                // A document without a root element is left unloaded and reports false.
                if (root != null)
                {
                    // System, domain and group-policy levels share this common set of sections.
                    // Group policy gets only these; the system and domain levels add more below.
                    // Signature is loaded here, while the user level loads WebSignature instead.
                    if (((this is TorlaNorSettingsSystemLevel) || (this is TorlaNorSettingsDomainLevel)) || (this is TorlaNorSettingsGroupPolicyLevel))
                    {
                        LoadQuotaLimits(root);
                        LoadAutoReply(root);
                        LoadWebGeneral(root);
                        LoadWebReading(root);
                        LoadWebSending(root);
                        LoadWebComposing(root);
                        LoadWebReadReceipt(root);
                        LoadWebMaintenanceDelPerm(root);
                        LoadSignature(root);

                        LoadMessageTracking(root);
                        LoadPermission(root);
                        LoadMsgProcessingTNEFParsing(root);

                        // Server-wide sections such as SMTP, POP3, IMAP, LDAP, storage, logging,
                        // license, relay and SSL certificates are read only at the system level.
                        if (this is TorlaNorSettingsSystemLevel)
                        {
                            LoadSMTPServer(root);
                            LoadSMTPDelivery(root);
                            LoadSMTPSecurity(root);
                            LoadSMTPGateway(root);
                            LoadPOP3Server(root);
                            LoadIMAPServer(root);
                            LoadLDAPServer(root);
                            LoadStorageEngine(root);
                            LoadMiscellaneous(root);
                            LoadPOP3Download(root);
                            LoadLogging(root);
                            LoadLicense(root);
                            LoadAntispam(root);
                            LoadAntivirus(root);
                            LoadSecurityTrustedIP(root);
                            LoadSMTPRelay(root);
                            LoadSchedulePOP3Download(root);
                            LoadSMTPDomainAliasing(root);
                            LoadSSLCertList(root);
                        }
                        else if (this is TorlaNorSettingsDomainLevel)
                        {
                            // The domain level adds only its own antispam and antivirus sections
                            // to the common set.
                            LoadAntispam(root);
                            LoadAntivirus(root);
                        }
                    }
                    else if (this is TorlaNorSettingsUserLevel)
                    {
                        // The user level reads its own set. Forwarding, WebSignature and POP3
                        // download accounts appear only here, and none of the server or Signature
                        // sections are read.
                        LoadQuotaLimits(root);
                        LoadForwarding(root);
                        LoadAutoReply(root);
                        LoadWebGeneral(root);
                        LoadWebReading(root);
                        LoadWebSending(root);
                        LoadWebComposing(root);
                        LoadWebSignature(root);
                        LoadWebReadReceipt(root);
                        LoadWebMaintenanceDelPerm(root);

                        LoadMessageTracking(root);
                        LoadPermission(root);
                        LoadMsgProcessingTNEFParsing(root);

                        // Download-account passwords stored in the file were already passed
                        // through ConvertPasswordIfNecessary, and LoadPOP3DownloadAccount reads
                        // them back with GetDecryptedSettingValue.
                        LoadPOP3DownloadAccount(root);
                    }
                    // Reached only when every chosen loader returned. Loaders catch failures per
                    // setting, so a single bad value does not turn this into false.
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                // A missing file, unreadable XML or an exception that escapes a loader all end
                // here. Fields already loaded before the failure keep their new values.
                ret = false;
            }
            finally
            {
                // The stream is closed whether loading succeeded or failed, so the file is not
                // left open.
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return ret;
        }
        
        /// <summary>
        /// For system and user levels, rewrites the password values in the settings file in place
        /// by passing each one through TorlaNorUser.EP with the ADMIN value, but only when the file
        /// does not already carry a PasswordInB64 element reading true. The work happens on an
        /// in-memory copy and is written to disk only at the end, so any exception, which is caught
        /// here, leaves the file unchanged and lets the caller go on loading.
        /// </summary>
        private void ConvertPasswordIfNecessary(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            FileStream fs = null;
            try
            {
                // Group-policy and domain files are never rewritten; only system and user levels
                // continue.
                if (this is TorlaNorSettingsGroupPolicyLevel)
                {
                    return;
                }
                
                if (this is TorlaNorSettingsDomainLevel)
                {
                    return;
                }
                
                // A missing file is not an error here. The caller's own FileStream open then fails
                // and reports false.
                if (!File.Exists(file))
                {
                    return;
                }

                fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                doc.Load(fs);

                // The read handle is released before any change, because doc.Save later writes to
                // the same path.
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }

                XmlNode settingsNode = doc.DocumentElement;

                // Convert.ToBoolean accepts "True" or "false" in any letter case, so the marker
                // written below, true.ToString() giving "True", reads back as set. A value such as
                // "yes" throws FormatException, which the outer catch absorbs, so nothing is
                // converted. No marker at all counts as false.
                XmlNode passwordInB64Node = settingsNode.SelectSingleNode("PasswordInB64");
                bool pwd = false;
                if (passwordInB64Node != null)
                {
                    pwd = Convert.ToBoolean(passwordInB64Node.InnerText);
                }
                
                // Without the marker, all three password groups below are processed in one pass.
                // The marker is then added so that the same check reads true on a later call.
                if (!pwd)
                {
                    // convert
                    XmlNodeList nodes = settingsNode.SelectNodes("POP3DownloadAccount/POP3DownloadAccountList/POP3DownloadAccount");
                    string encrypted, decrypted;
                    // Every password type is converted with the same key passed to TorlaNorUser.EP.
                    // Whatever reads these values back has to use the matching form, as
                    // GetDecryptedSettingValue does for download accounts.
                    string ADMIN = TorlaNorConfigManager.ADMIN;
                    // Only user-level files hold POP3 download accounts. The password Setting is
                    // located by its Name text, and the Value element's text is replaced.
                    if (nodes != null && this is TorlaNorSettingsUserLevel)
                    {
                        foreach (XmlNode node in nodes)
                        {
                            XmlNodeList childNodes = node.SelectNodes("Setting");
                            foreach (XmlNode cnode in childNodes)
                            {
                                if (cnode["Name"] != null && cnode["Value"] != null)
                                {
                                    // Only the Setting whose Name equals
                                    // POP3_DOWNLOAD_ACCOUNT_PASSWORD is changed. Other settings in
                                    // the account, such as the username or the server, keep their
                                    // text.
                                    if (cnode["Name"].InnerText == POP3_DOWNLOAD_ACCOUNT_PASSWORD)
                                    {
                                        encrypted = cnode["Value"].InnerText;
                                        decrypted = TorlaNorUser.EP(encrypted, ADMIN);
                                        cnode["Value"].InnerText = decrypted;
                                    }
                                }
                            }
                        }
                    }

                    // At the system level, each SMTP relay may have several route entries, and
                    // each of those entries may hold two kinds of password.
                    nodes = settingsNode.SelectNodes("SMTPRelay/SMTPRelayList/SMTPRelay");
                    if (nodes != null && this is TorlaNorSettingsSystemLevel)
                    {
                        foreach (XmlNode node in nodes)
                        {
                            XmlNodeList childNodes = node.SelectNodes("SMTPRelayRTRList/SMTPRelayRTR");
                            foreach (XmlNode cnode in childNodes)
                            {
                                XmlNodeList setNodes = cnode.SelectNodes("Setting");
                                foreach (XmlNode setNode in setNodes)
                                {
                                    if (setNode["Name"] != null && setNode["Value"] != null)
                                    {
                                        // Both the SMTP auth password and the POP auth password of
                                        // a route are passed through the same EP call with ADMIN.
                                        if (setNode["Name"].InnerText == SMTP_RELAY_ROUTE_TO_REMOTE_SMTP_AUTH_PASSWORD ||
                                            setNode["Name"].InnerText == SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_PASSWORD)
                                        {
                                            encrypted = setNode["Value"].InnerText;
                                            decrypted = TorlaNorUser.EP(encrypted, ADMIN);
                                            setNode["Value"].InnerText = decrypted;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // SSL certificate passwords at the system level are rewritten in the same way,
                    // one Setting per certificate.
                    nodes = settingsNode.SelectNodes("SSLCertList/SSLCerts/SSLCert");
                    if (nodes != null && this is TorlaNorSettingsSystemLevel)
                    {
                        foreach (XmlNode node in nodes)
                        {
                            XmlNodeList setNodes = node.SelectNodes("Setting");
                            foreach (XmlNode setNode in setNodes)
                            {
                                if (setNode["Name"] != null && setNode["Value"] != null)
                                {
                                    if (setNode["Name"].InnerText == TorlaNorSettings.SSL_CERT_PASSWORD)
                                    {
                                        encrypted = setNode["Value"].InnerText;
                                        decrypted = TorlaNorUser.EP(encrypted, ADMIN);
                                        setNode["Value"].InnerText = decrypted;
                                    }
                                }
                            }
                        }
                    }

                    // Marks the document with PasswordInB64 set to True, the value the check above
                    // reads to skip this rewrite.
                    XmlElement pwdin64Element = doc.CreateElement("PasswordInB64");
                    pwdin64Element.InnerText = true.ToString();
                    settingsNode.AppendChild(pwdin64Element);

                    {
                        // Overwrites the original file with the changed document. Any exception
                        // raised earlier in this block skips this save, so the file on disk is
                        // never half-converted.
                        doc.Save(file);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Covers an exception thrown by doc.Load, when the handle has not yet been closed
                // by the explicit close above.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Takes the same lock as LoadFromFile, so reading a blacklist never overlaps a settings
        /// load or a password rewrite on this lock object.
        /// </summary>
        public bool LoadBlacklist(string settingPath, string listPath)
        {
            lock (m_xmlFileSyncObj)
            {
                return LoadBlacklistThreadUnsafe(settingPath, listPath);
            }
        }

        /// <summary>
        /// Reads the settings XML at settingPath and passes its root, a list level and listPath to
        /// the LoadBlacklist overload that takes those three arguments. Returns false if the file
        /// cannot be opened or parsed, or if that overload throws.
        /// </summary>
        private bool LoadBlacklistThreadUnsafe(string settingPath, string listPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            FileStream fs = null;
            bool ret = false;
            try
            {
                fs = new FileStream(settingPath, FileMode.Open, FileAccess.Read);
                doc.Load(fs);
                XmlNode root = doc.DocumentElement;
                if (root != null)
                {
                    // A level is chosen only when both the settings type and the Owner type match.
                    // For example, a TorlaNorSettingsUserLevel whose Owner is not a TorlaNorUser
                    // loads no list, yet the method still returns true.
                    if ((this is TorlaNorSettingsSystemLevel) && (Owner is TorlaNorConfigManager))
                    {
                        LoadBlacklist(root, TorlaNorFoldersManager.ListLevel.System, listPath);
                    }

                    if ((this is TorlaNorSettingsDomainLevel) && (Owner is TorlaNorDomainBase))
                    {
                        LoadBlacklist(root, TorlaNorFoldersManager.ListLevel.Domain, listPath);
                    }

                    if ((this is TorlaNorSettingsUserLevel) && (Owner is TorlaNorUser))
                    {
                        LoadBlacklist(root, TorlaNorFoldersManager.ListLevel.User, listPath);
                    }
                    // True means only that the root was found and no exception escaped. It does
                    // not mean that any list was loaded.
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                ret = false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return ret;
        }

        /// <summary>
        /// Mirrors LoadBlacklist under the same lock, but for whitelists.
        /// </summary>
        public bool LoadWhitelist(string settingPath, string listPath)
        {
            lock (m_xmlFileSyncObj)
            {
                return LoadWhitelistThreadUnsafe(settingPath, listPath);
            }
        }

        /// <summary>
        /// Same steps as LoadBlacklistThreadUnsafe. The level is picked from the settings type
        /// together with the Owner type, and the LoadWhitelist overload receives the root, the
        /// level and listPath.
        /// </summary>
        private bool LoadWhitelistThreadUnsafe(string settingPath, string listPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            FileStream fs = null;
            bool ret = false;
            try
            {
                fs = new FileStream(settingPath, FileMode.Open, FileAccess.Read);
                doc.Load(fs);
                XmlNode root = doc.DocumentElement;
                if (root != null)
                {
                    if ((this is TorlaNorSettingsSystemLevel) && (Owner is TorlaNorConfigManager))
                    {
                        LoadWhitelist(root, TorlaNorFoldersManager.ListLevel.System, listPath);
                    }

                    if ((this is TorlaNorSettingsDomainLevel) && (Owner is TorlaNorDomainBase))
                    {
                        LoadWhitelist(root, TorlaNorFoldersManager.ListLevel.Domain, listPath);
                    }

                    // With no match between the settings type and the Owner type, nothing is
                    // loaded, and true is still returned while the root exists.
                    if ((this is TorlaNorSettingsUserLevel) && (Owner is TorlaNorUser))
                    {
                        LoadWhitelist(root, TorlaNorFoldersManager.ListLevel.User, listPath);
                    }
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                ret = false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return ret;
        }

        /// <summary>
        /// Rebuilds the POP3_DOWNLOAD_ACCOUNT list from the document. The header Setting supplies
        /// lock information and properties, and then each POP3DownloadAccount element becomes one
        /// new composite field, added in document order.
        /// </summary>
        protected virtual void LoadPOP3DownloadAccount(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            // The header Setting must exist with both Name and Properties. Otherwise the method
            // returns before the list is cleared, and the accounts already held stay as they were.
            XmlNode popDownloadNode = node.SelectSingleNode("POP3DownloadAccount/Setting");
            if (popDownloadNode == null) return;

            if ((popDownloadNode["Name"] == null || popDownloadNode["Properties"] == null))
            {
                return;
            }

            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> root = GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3_DOWNLOAD_ACCOUNT);
            root.SetLockedBy(popDownloadNode["LockedBy"], popDownloadNode["AccessLevel"]);
            root.SetProperties(popDownloadNode["Properties"].InnerText);
            // Clearing happens only after the header checks pass. A file with a valid header but
            // no account elements therefore leaves the list empty.
            root.SettingValue.Clear();

            XmlNodeList popDownloadAccountNodeList = node.SelectNodes("POP3DownloadAccount/POP3DownloadAccountList/POP3DownloadAccount");

            // Each account starts from a fresh composite made by the factory, so any setting
            // missing from the XML keeps whatever value the factory gave it.
            foreach (XmlNode popDownloadAccountNode in popDownloadAccountNodeList)
            {
                XmlNodeList childNodeList = popDownloadAccountNode.SelectNodes("Setting");

                // The typed sub-fields are fetched once per account by their key and filled in by
                // the switch below.
                TorlaNorSettingField<Dictionary<string, object>> subRoot = TorlaNorSettingsFactory.MakeSettingFieldPOP3DownloadComposite(this);
                TorlaNorSettingField<bool> enabled = subRoot.SettingValue[POP3_DOWNLOAD_ACCOUNT_ENABLED] as TorlaNorSettingField<bool>;
                TorlaNorSettingField<string> username = subRoot.SettingValue[POP3_DOWNLOAD_ACCOUNT_USERNAME] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> password = subRoot.SettingValue[POP3_DOWNLOAD_ACCOUNT_PASSWORD] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> server = subRoot.SettingValue[POP3_DOWNLOAD_ACCOUNT_SERVER] as TorlaNorSettingField<string>;
                TorlaNorSettingField<ushort> port = subRoot.SettingValue[POP3_DOWNLOAD_ACCOUNT_PORT] as TorlaNorSettingField<ushort>;
                TorlaNorSettingField<bool> ssl = subRoot.SettingValue[POP3_DOWNLOAD_ACCOUNT_SSL] as TorlaNorSettingField<bool>;
                TorlaNorSettingField<byte> deleteOption = subRoot.SettingValue[POP3_DOWNLOAD_ACCOUNT_DELETE_OPTION] as TorlaNorSettingField<byte>;
                TorlaNorSettingField<bool> parseHeaders = subRoot.SettingValue[POP3_DOWNLOAD_ACCOUNT_PARSE_HEADERS] as TorlaNorSettingField<bool>;
                TorlaNorSettingField<string> description = subRoot.SettingValue[POP3_DOWNLOAD_ACCOUNT_DESCRIPTION] as TorlaNorSettingField<string>;
                TorlaNorSettingField<ushort> deleteAfterNoOfDays = subRoot.SettingValue[POP3_DOWNLOAD_ACCOUNT_DELETE_AFTER_NO_OF_DAYS] as TorlaNorSettingField<ushort>;
                TorlaNorSettingField<string> lastDownloadedMsgUID = subRoot.SettingValue[POP3_DOWNLOAD_ACCOUNT_LAST_DOWNLOADED_MSG_UID] as TorlaNorSettingField<string>;
                TorlaNorSettingField<byte> ignoreCertError = subRoot.SettingValue[POP3_DOWNLOAD_ACCOUNT_IGNORE_CERT_ERROR] as TorlaNorSettingField<byte>;
                TorlaNorSettingField<bool> dropNonLocalRcpts = subRoot.SettingValue[POP3_DOWNLOAD_ACCOUNT_PARSE_DROP_NON_LOCAL_RECIPIENTS] as TorlaNorSettingField<bool>;

                // Settings are applied in document order. A name that appears twice ends with the
                // later value, and names not listed in the switch are ignored.
                foreach (XmlNode childNode in childNodeList)
                {
                    if ((childNode["Name"] != null) && (childNode["Value"] != null))
                    {
                        // The try wraps one setting at a time. A bad value only skips that
                        // setting: for example, Port "70000" overflows UInt16 and throws
                        // OverflowException. The port keeps its factory value, and the account is
                        // still added.
                        try
                        {
                            switch (childNode["Name"].InnerText)
                            {
                                case POP3_DOWNLOAD_ACCOUNT_ENABLED:
                                    enabled.SettingValue = Convert.ToBoolean(childNode["Value"].InnerText);
                                    break;

                                case POP3_DOWNLOAD_ACCOUNT_USERNAME:
                                    username.SettingValue = childNode["Value"].InnerText;
                                    break;

                                case POP3_DOWNLOAD_ACCOUNT_PASSWORD:
                                    // The stored text goes through GetDecryptedSettingValue,
                                    // matching the EP form written by ConvertPasswordIfNecessary.
                                    password.SettingValue = GetDecryptedSettingValue(childNode["Value"].InnerText);
                                    break;

                                case POP3_DOWNLOAD_ACCOUNT_SERVER:
                                    server.SettingValue = childNode["Value"].InnerText;
                                    break;

                                case POP3_DOWNLOAD_ACCOUNT_PORT:
                                    // Convert.ToUInt16 accepts 0 to 65535. Text such as "abc"
                                    // throws FormatException and is skipped by the catch.
                                    port.SettingValue = Convert.ToUInt16(childNode["Value"].InnerText);
                                    break;

                                case POP3_DOWNLOAD_ACCOUNT_SSL:
                                    ssl.SettingValue = Convert.ToBoolean(childNode["Value"].InnerText);
                                    break;

                                case POP3_DOWNLOAD_ACCOUNT_DELETE_OPTION:
                                    deleteOption.SettingValue = Convert.ToByte(childNode["Value"].InnerText);
                                    break;

                                case POP3_DOWNLOAD_ACCOUNT_PARSE_HEADERS:
                                    parseHeaders.SettingValue = Convert.ToBoolean(childNode["Value"].InnerText);
                                    break;

                                case POP3_DOWNLOAD_ACCOUNT_DESCRIPTION:
                                    description.SettingValue = childNode["Value"].InnerText;
                                    break;

                                case POP3_DOWNLOAD_ACCOUNT_DELETE_AFTER_NO_OF_DAYS:
                                    deleteAfterNoOfDays.SettingValue = Convert.ToUInt16(childNode["Value"].InnerText);
                                    break;

                                case POP3_DOWNLOAD_ACCOUNT_LAST_DOWNLOADED_MSG_UID:
                                    lastDownloadedMsgUID.SettingValue = childNode["Value"].InnerText;
                                    break;

                                case POP3_DOWNLOAD_ACCOUNT_IGNORE_CERT_ERROR:
                                    ignoreCertError.SettingValue = Convert.ToByte(childNode["Value"].InnerText);
                                    break;

                                case POP3_DOWNLOAD_ACCOUNT_PARSE_DROP_NON_LOCAL_RECIPIENTS:
                                    dropNonLocalRcpts.SettingValue = Convert.ToBoolean(childNode["Value"].InnerText);
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }

                // The account is added even when some or all of its settings failed to parse.
                root.SettingValue.Add(subRoot);
            }
        }

        /// <summary>
        /// Updates the sub-fields inside the FORWARDING composite. Unlike the POP3 loader, nothing
        /// is cleared, so a sub-field that is absent from the XML keeps its current value.
        /// </summary>
        protected virtual void LoadForwarding(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            // The header Setting needs Name and Properties. Without them, nothing is changed, not
            // even lock information.
            XmlNode forwardingNode = node.SelectSingleNode("Forwarding/Setting");
            if (forwardingNode == null) return;

            if ((forwardingNode["Name"] == null || forwardingNode["Properties"] == null))
            {
                return;
            }

            TorlaNorSettingField<Dictionary<string, object>> root = GetSettingField<Dictionary<string, object>>(TorlaNorSettings.FORWARDING);
            root.SetLockedBy(forwardingNode["LockedBy"], forwardingNode["AccessLevel"]);
            root.SetProperties(forwardingNode["Properties"].InnerText);

            // Sub-settings are read from ForwardingTypes, a sibling of the header Setting, rather
            // than from beneath it.
            XmlNodeList childNodeList = node.SelectNodes("Forwarding/ForwardingTypes/Setting");

            foreach (XmlNode childNode in childNodeList)
            {
                if ((childNode["Name"] != null) && (childNode["Value"] != null))
                {
                    // The sub-field lookup sits inside the try. A missing key or an unparsable
                    // boolean skips only that one setting.
                    try
                    {
                        switch (childNode["Name"].InnerText)
                        {
                            case FORWARDING_ENABLED:
                                TorlaNorSettingField<bool> enabled = root.SettingValue[TorlaNorSettings.FORWARDING_ENABLED] as TorlaNorSettingField<bool>;
                                enabled.SettingValue = Convert.ToBoolean(childNode["Value"].InnerText);
                                break;

                            case FORWARDING_ADDRESS:
                                TorlaNorSettingField<string> forwardTo = root.SettingValue[TorlaNorSettings.FORWARDING_ADDRESS] as TorlaNorSettingField<string>;
                                forwardTo.SettingValue = childNode["Value"].InnerText;
                                break;

                            case FORWARDING_LEAVE_COPY:
                                TorlaNorSettingField<bool> leaveCopy = root.SettingValue[TorlaNorSettings.FORWARDING_LEAVE_COPY] as TorlaNorSettingField<bool>;
                                leaveCopy.SettingValue = Convert.ToBoolean(childNode["Value"].InnerText);
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Each AutoReply Setting maps to its own top-level field found through GetSettingField.
        /// Settings that lack Name, Value or Properties are skipped completely.
        /// </summary>
        protected virtual void LoadAutoReply(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList nodeList = node.SelectNodes("AutoReply/Setting");
            foreach (XmlNode childNode in nodeList)
            {
                // Properties is required here, unlike the Forwarding sub-settings, which need only
                // Name and Value.
                if ((childNode["Name"] != null) && (childNode["Value"] != null) && (childNode["Properties"] != null))
                {
                    try
                    {
                        string name = childNode["Name"].InnerText;
                        switch (name)
                        {
                            case AUTOREPLY_ENABLED:
                                {
                                    TorlaNorSettingField<byte> enabled = GetSettingField<byte>(TorlaNorSettings.AUTOREPLY_ENABLED);
                                    // Lock information and properties are applied before the value
                                    // is converted. If Convert.ToByte then throws, for instance on
                                    // "256", the lock and properties stay updated while the value
                                    // keeps its old content.
                                    enabled.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    enabled.SetProperties(childNode["Properties"].InnerText);
                                    enabled.SettingValue = Convert.ToByte(childNode["Value"].InnerText);
                                }
                                break;

                            case AUTOREPLY_REPLY_DIRECT:
                                {
                                    TorlaNorSettingField<bool> replyDirect = GetSettingField<bool>(TorlaNorSettings.AUTOREPLY_REPLY_DIRECT);
                                    replyDirect.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    replyDirect.SetProperties(childNode["Properties"].InnerText);
                                    replyDirect.SettingValue = Convert.ToBoolean(childNode["Value"].InnerText);
                                }
                                break;

                            case AUTOREPLY_FREQUENCY:
                                {
                                    TorlaNorSettingField<byte> frequency = GetSettingField<byte>(TorlaNorSettings.AUTOREPLY_FREQUENCY);
                                    frequency.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    frequency.SetProperties(childNode["Properties"].InnerText);
                                    frequency.SettingValue = Convert.ToByte(childNode["Value"].InnerText);
                                }
                                break;

                            case AUTOREPLY_SUBJECT:
                                {
                                    TorlaNorSettingField<string> subject = GetSettingField<string>(TorlaNorSettings.AUTOREPLY_SUBJECT);
                                    subject.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    subject.SetProperties(childNode["Properties"].InnerText);
                                    subject.SettingValue = childNode["Value"].InnerText;
                                }
                                break;

                            case AUTOREPLY_FROM:
                                {
                                    TorlaNorSettingField<DateTime> from = GetSettingField<DateTime>(TorlaNorSettings.AUTOREPLY_FROM);
                                    // The whole Setting element is handed to LoadDateTimeSetting,
                                    // which reads the date value and its lock information itself.
                                    LoadDateTimeSetting(childNode, from);
                                }
                                break;

                            case AUTOREPLY_TO:
                                {
                                    TorlaNorSettingField<DateTime> to = GetSettingField<DateTime>(TorlaNorSettings.AUTOREPLY_TO);
                                    LoadDateTimeSetting(childNode, to);
                                }
                                break;

                            case AUTOREPLY_MSG:
                                {
                                    TorlaNorSettingField<string> msg = GetSettingField<string>(TorlaNorSettings.AUTOREPLY_MSG);
                                    msg.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    msg.SetProperties(childNode["Properties"].InnerText);
                                    msg.SettingValue = childNode["Value"].InnerText;
                                }
                                break;

                            case AUTOREPLY_ATTACHMENTS:
                                {
                                    // The Value element's child nodes become the attachment list.
                                    // For example, a Value with three child elements gives three
                                    // strings in order. A Value holding only text gives one entry,
                                    // because that text is a single child node.
                                    XmlNode valueNode = childNode.SelectSingleNode("Value");
                                    TorlaNorSettingField<List<string>> attachments = GetSettingField<List<string>>(TorlaNorSettings.AUTOREPLY_ATTACHMENTS);
                                    attachments.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    attachments.SetProperties(childNode["Properties"].InnerText);
                                    // The list is cleared before it is refilled, so an empty Value
                                    // element leaves no attachments.
                                    attachments.SettingValue.Clear();

                                    foreach (XmlNode attNode in valueNode.ChildNodes)
                                    {
                                        attachments.SettingValue.Add(attNode.InnerText);
                                    }
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Loads the webmail general settings. Initial page and time zone are bytes, while skin and
        /// language are plain strings copied as written.
        /// </summary>
        protected virtual void LoadWebGeneral(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList nodeList = node.SelectNodes("WebmailGeneral/Setting");
            foreach (XmlNode childNode in nodeList)
            {
                if ((childNode["Name"] != null) && (childNode["Value"] != null) && (childNode["Properties"] != null))
                {
                    try
                    {
                        switch (childNode["Name"].InnerText)
                        {
                            case WEBMAIL_GEN_INITIAL_PAGE:
                                {
                                    TorlaNorSettingField<byte> newField = GetSettingField<byte>(TorlaNorSettings.WEBMAIL_GEN_INITIAL_PAGE);
                                    newField.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    newField.SetProperties(childNode["Properties"].InnerText);
                                    // Convert.ToByte accepts 0 to 255. A value such as "300"
                                    // throws OverflowException, which is caught, and the field
                                    // keeps its previous value.
                                    newField.SettingValue = Convert.ToByte(childNode["Value"].InnerText);
                                }
                                break;

                            case WEBMAIL_GEN_TIMEZONE:
                                {
                                    TorlaNorSettingField<byte> newField = GetSettingField<byte>(TorlaNorSettings.WEBMAIL_GEN_TIMEZONE);
                                    newField.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    newField.SetProperties(childNode["Properties"].InnerText);
                                    newField.SettingValue = Convert.ToByte(childNode["Value"].InnerText);
                                }
                                break;

                            case WEBMAIL_GEN_SKIN:
                                {
                                    TorlaNorSettingField<string> newField = GetSettingField<string>(TorlaNorSettings.WEBMAIL_GEN_SKIN);
                                    newField.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    newField.SetProperties(childNode["Properties"].InnerText);
                                    newField.SettingValue = childNode["Value"].InnerText;
                                }
                                break;

                            case WEBMAIL_GEN_LANGUAGE:
                                {
                                    TorlaNorSettingField<string> newField = GetSettingField<string>(TorlaNorSettings.WEBMAIL_GEN_LANGUAGE);
                                    newField.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    newField.SetProperties(childNode["Properties"].InnerText);
                                    newField.SettingValue = childNode["Value"].InnerText;
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Loads the webmail reading settings from WebmailReading. Each recognised name maps to a
        /// UInt16, byte or bool field, and unknown names are ignored.
        /// </summary>
        protected virtual void LoadWebReading(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList nodeList = node.SelectNodes("WebmailReading/Setting");
            foreach (XmlNode childNode in nodeList)
            {
                if ((childNode["Name"] != null) && (childNode["Value"] != null) && (childNode["Properties"] != null))
                {
                    try
                    {
                        switch (childNode["Name"].InnerText)
                        {
                            case WEBMAIL_READ_MSG_PER_PAGE:
                                {
                                    // The only UInt16 setting in this section, so messages per
                                    // page can range from 0 to 65535, whereas the byte settings
                                    // stop at 255.
                                    TorlaNorSettingField<UInt16> newField = GetSettingField<UInt16>(TorlaNorSettings.WEBMAIL_READ_MSG_PER_PAGE);
                                    newField.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    newField.SetProperties(childNode["Properties"].InnerText);
                                    newField.SettingValue = Convert.ToUInt16(childNode["Value"].InnerText);
                                }
                                break;

                            case WEBMAIL_READ_SORT_FIELD:
                                {
                                    TorlaNorSettingField<byte> newField = GetSettingField<byte>(TorlaNorSettings.WEBMAIL_READ_SORT_FIELD);
                                    newField.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    newField.SetProperties(childNode["Properties"].InnerText);
                                    newField.SettingValue = Convert.ToByte(childNode["Value"].InnerText);
                                }
                                break;

                            case WEBMAIL_READ_SORT_DIR:
                                {
                                    TorlaNorSettingField<bool> newField = GetSettingField<bool>(TorlaNorSettings.WEBMAIL_READ_SORT_DIR);
                                    newField.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    newField.SetProperties(childNode["Properties"].InnerText);
                                    // Convert.ToBoolean accepts only "true" or "false" in any
                                    // letter case. A value of "1" throws FormatException and
                                    // leaves the sort direction unchanged.
                                    newField.SettingValue = Convert.ToBoolean(childNode["Value"].InnerText);
                                }
                                break;

                            case WEBMAIL_READ_CHECK_FRE:
                                {
                                    TorlaNorSettingField<byte> newField = GetSettingField<byte>(TorlaNorSettings.WEBMAIL_READ_CHECK_FRE);
                                    newField.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    newField.SetProperties(childNode["Properties"].InnerText);
                                    newField.SettingValue = Convert.ToByte(childNode["Value"].InnerText);
                                }
                                break;

                            case WEBMAIL_READ_ALERT:
                                {
                                    TorlaNorSettingField<byte> newField = GetSettingField<byte>(TorlaNorSettings.WEBMAIL_READ_ALERT);
                                    newField.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    newField.SetProperties(childNode["Properties"].InnerText);
                                    newField.SettingValue = Convert.ToByte(childNode["Value"].InnerText);
                                }
                                break;

                            case WEBMAIL_READ_PRE_PANE_LOCATION:
                                {
                                    TorlaNorSettingField<byte> newField = GetSettingField<byte>(TorlaNorSettings.WEBMAIL_READ_PRE_PANE_LOCATION);
                                    newField.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    newField.SetProperties(childNode["Properties"].InnerText);
                                    newField.SettingValue = Convert.ToByte(childNode["Value"].InnerText);
                                }
                                break;

                            case WEBMAIL_READ_AUTO_PRE:
                                {
                                    TorlaNorSettingField<bool> newField = GetSettingField<bool>(TorlaNorSettings.WEBMAIL_READ_AUTO_PRE);
                                    newField.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    newField.SetProperties(childNode["Properties"].InnerText);
                                    newField.SettingValue = Convert.ToBoolean(childNode["Value"].InnerText);
                                }
                                break;

                            case WEBMAIL_READ_PLAIN_TEXT:
                                {
                                    TorlaNorSettingField<bool> newField = GetSettingField<bool>(TorlaNorSettings.WEBMAIL_READ_PLAIN_TEXT);
                                    newField.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    newField.SetProperties(childNode["Properties"].InnerText);
                                    newField.SettingValue = Convert.ToBoolean(childNode["Value"].InnerText);
                                }
                                break;

                            case WEBMAIL_READ_DISP_IMG_ATT:
                                {
                                    TorlaNorSettingField<bool> newField = GetSettingField<bool>(TorlaNorSettings.WEBMAIL_READ_DISP_IMG_ATT);
                                    newField.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    newField.SetProperties(childNode["Properties"].InnerText);
                                    newField.SettingValue = Convert.ToBoolean(childNode["Value"].InnerText);
                                }
                                break;

                            case WEBMAIL_READ_DISP_TXT_ATT:
                                {
                                    TorlaNorSettingField<bool> newField = GetSettingField<bool>(TorlaNorSettings.WEBMAIL_READ_DISP_TXT_ATT);
                                    newField.SetLockedBy(childNode["LockedBy"], childNode["AccessLevel"]);
                                    newField.SetProperties(childNode["Properties"].InnerText);
                                    newField.SettingValue = Convert.ToBoolean(childNode["Value"].InnerText);
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }
        #endregion
    }
}
