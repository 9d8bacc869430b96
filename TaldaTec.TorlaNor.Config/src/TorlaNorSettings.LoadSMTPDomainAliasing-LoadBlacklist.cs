/*
 * Copies settings from an XML configuration tree into the typed setting fields of this object, one
 * section per loader: SMTP domain aliasing, SMTP security, SMTP gateway, POP3 download and server,
 * IMAP and LDAP server, quota limits, storage engine, SSL certificates and the blacklist. The
 * section loaders find their Setting elements under the given node and dispatch on the Name text
 * to a field fetched by GetSettingField with a TorlaNorSettings key. They then apply LockedBy and
 * AccessLevel, then the Properties text, and finally the converted Value. A Name matching no case
 * is skipped, and where entries are read in a loop each one has its own try, so a conversion error
 * loses only that entry. List settings are cleared before refilling, and rule lists get one
 * TorlaNorSettingsFactory composite per XML rule. The POP3 and IMAP loaders pass their SSL rules
 * to LoadSSLConfiguration, and LoadBlacklist finishes in LoadBlackWhitelist.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

using System.Windows.Forms;

namespace TaldaTec.TorlaNor.Config 
{
	public partial class TorlaNorSettings : MarshalByRefObject
	{
        /// <summary>
        /// Rebuilds the SMTP domain aliasing rule list from the SMTPDomainAliasing section under
        /// node. If node, the header Setting, or that Setting's Name or Properties child is absent,
        /// the method returns before the list is cleared, so rules loaded earlier stay in place.
        /// </summary>
        protected virtual void LoadSMTPDomainAliasing(XmlNode node)
        {
            if(node == null)
            {
                return;
            }

            // SelectSingleNode returns the first match in document order, so only the first header
            // Setting supplies the lock and properties; any later one is ignored.
            XmlNode setting = node.SelectSingleNode("SMTPDomainAliasing/Setting");

            if(setting == null)
            {
                return;
            }
            // Name is only tested for presence here; its text is never compared with a key.
            if(setting["Name"] == null || setting["Properties"] == null)
            {
                return;
            }
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> smtpDaSetting;
            // Lock and properties are applied to the list field as a whole, not to the individual
            // rules built below.
            smtpDaSetting = GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(TorlaNorSettings.SMTP_DOMAIN_ALIASING);
            smtpDaSetting.SetLockedBy(setting["LockedBy"],
                setting["AccessLevel"]);
            smtpDaSetting.SetProperties(setting["Properties"].InnerText);

            // Clearing here makes the XML fully replace the list: a document with the header
            // Setting but no rule elements leaves an empty list, and loading twice does not double
            // the rules.
            smtpDaSetting.SettingValue.Clear();
            // Rules are visited in document order, so the list order matches the XML order.
            XmlNodeList daRules = node.SelectNodes("SMTPDomainAliasing/SMTPDomainAliasingRules/SMTPDomainAliasingRule");
            foreach(XmlNode daRule in daRules)
            {
                XmlNodeList daSettings = daRule.SelectNodes("Setting");
                // A fresh composite per rule keeps rules from sharing sub-fields; its Dictionary
                // holds sub-fields keyed by TorlaNorSettings constants, and the as-casts give
                // typed access to the domain and aliases entries.
                TorlaNorSettingField<Dictionary<string, object>> nodeDaSettingField = TorlaNorSettingsFactory.MakeSettingFieldSMTPDomainAliasingComposite(this);
                TorlaNorSettingField<string> daDomainSettingField = nodeDaSettingField.SettingValue[TorlaNorSettings.SMTP_DOMAIN_ALIASING_RULE_DOMAIN]
                    as TorlaNorSettingField<string>;
                // Only entries whose Name is the rule domain key are used; any other Name falls
                // through the switch. If two entries name the domain, the later one's value is the
                // one kept.
                foreach(XmlNode daNode in daSettings)
                {
                    // An entry lacking Name or Value is skipped without any error.
                    if(daNode["Name"] != null && daNode["Value"] != null)
                    {
                        // The try covers a single entry, so a failure there leaves the domain at
                        // its prior value and the next entry still loads.
                        try
                        {
                            switch (daNode["Name"].InnerText)
                            {
                                case TorlaNorSettings.SMTP_DOMAIN_ALIASING_RULE_DOMAIN:
                                    daDomainSettingField.SettingValue = daNode["Value"].InnerText;
                                    break;
                            }
                        }
                        catch (Exception)
                        { }
                    }
                }


                // Aliases come from a separate SMTPDomainAliasingRuleAliases/Alias path beneath
                // the rule, not from its Setting entries.
                TorlaNorSettingField<List<string>> daAliasesField = nodeDaSettingField.SettingValue[TorlaNorSettings.SMTP_DOMAIN_ALIASING_RULE_ALIASES]
                    as TorlaNorSettingField<List<string>>;
                XmlNodeList aliases = daRule.SelectNodes("SMTPDomainAliasingRuleAliases/Alias");
                // Each Alias element's text is appended as-is, with no trimming, validation or
                // duplicate check: two Alias elements with the same text give two identical
                // entries, and an empty Alias adds an empty string.
                foreach(XmlNode alias in aliases)
                {
                    daAliasesField.SettingValue.Add(alias.InnerText);
                }

                // The rule is appended even if no domain entry was read, in which case its domain
                // holds whatever value the factory gave it.
                smtpDaSetting.SettingValue.Add(nodeDaSettingField);
            }
        }

        /// <summary>
        /// Reads SMTPSecurity/Setting entries into two integer relay settings and one boolean SMTP
        /// authentication switch. An entry needs Name, Value and Properties; without any one of
        /// them it is ignored entirely, including its lock and properties.
        /// </summary>
        protected virtual void LoadSMTPSecurity(XmlNode node)
        {
            if(node == null)
            {
                return;
            }

            // Setting elements are processed in document order, so for a key listed twice the
            // later entry's lock, properties and value are what remain.
            XmlNodeList smtpSecurity = node.SelectNodes("SMTPSecurity/Setting");
            foreach(XmlNode setting in smtpSecurity)
            {
                if(setting["Name"] != null && setting["Value"] != null && setting["Properties"] != null)
                {
                    try
                    {
                        switch (setting["Name"].InnerText)
                        {
                            case TorlaNorSettings.SMTP_SECURITY_RELAY_EXTERNAL_MAILS_FOR:
                                TorlaNorSettingField<int> smtpSecurityExternalRelayingField = GetSettingField<int>(TorlaNorSettings.SMTP_SECURITY_RELAY_EXTERNAL_MAILS_FOR);
                                smtpSecurityExternalRelayingField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                smtpSecurityExternalRelayingField.SetProperties(setting["Properties"].InnerText);
                                // Convert.ToInt32 runs after SetLockedBy and SetProperties, so
                                // text such as 12a, or a number above Int32.MaxValue, throws into
                                // the catch with the lock and properties already applied but the
                                // previous integer kept.
                                smtpSecurityExternalRelayingField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.SMTP_SECURITY_RELAY_FOREIGN_SENDER_ADDRESS:
                                TorlaNorSettingField<int> smtpSecurityForeignSenderRelayingField = GetSettingField<int>(TorlaNorSettings.SMTP_SECURITY_RELAY_FOREIGN_SENDER_ADDRESS);
                                smtpSecurityForeignSenderRelayingField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                smtpSecurityForeignSenderRelayingField.SetProperties(setting["Properties"].InnerText);
                                smtpSecurityForeignSenderRelayingField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.SMTP_SECURITY_DISABLE_SMTP_AUTH:
                                TorlaNorSettingField<bool> smtpSecurityAuthField = GetSettingField<bool>(TorlaNorSettings.SMTP_SECURITY_DISABLE_SMTP_AUTH);
                                smtpSecurityAuthField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                smtpSecurityAuthField.SetProperties(setting["Properties"].InnerText);
                                // Convert.ToBoolean accepts True or False in any letter case,
                                // ignoring surrounding whitespace; text such as 1 or yes throws,
                                // and the field keeps its earlier value.
                                smtpSecurityAuthField.SettingValue = Convert.ToBoolean(setting["Value"].InnerText);
                                break;
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// Reads SMTPGateway/Setting entries: a byte for the verification choice and a list of user
        /// names. Value must be present as an element even for the list, whose items are that
        /// element's children.
        /// </summary>
        protected virtual void LoadSMTPGateway(XmlNode node)
        {
            if(node == null)
            {
                return;
            }

            XmlNodeList smtpGateway = node.SelectNodes("SMTPGateway/Setting");
            foreach(XmlNode setting in smtpGateway)
            {
                if(setting["Name"] != null && setting["Value"] != null && setting["Properties"] != null)
                {
                    try
                    {
                        switch (setting["Name"].InnerText)
                        {
                            case TorlaNorSettings.SMTP_GATEWAY_VERIFY_USING:
                                TorlaNorSettingField<byte> smtpGatewayVerifyUsingField = GetSettingField<byte>(TorlaNorSettings.SMTP_GATEWAY_VERIFY_USING);
                                smtpGatewayVerifyUsingField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                smtpGatewayVerifyUsingField.SetProperties(setting["Properties"].InnerText);
                                // Convert.ToByte limits the value to 0 through 255; 256 raises
                                // OverflowException, which is caught, leaving the previous byte in
                                // place.
                                smtpGatewayVerifyUsingField.SettingValue = Convert.ToByte(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.SMTP_GATEWAY_VERIFY_USER_LIST:
                                // SelectSingleNode("Value") fetches the same first Value child
                                // element that the indexer checked above.
                                XmlNode userListNode = setting.SelectSingleNode("Value");
                                TorlaNorSettingField<List<string>> smtpGatewayUserListField =
                                    GetSettingField<List<string>>(TorlaNorSettings.SMTP_GATEWAY_VERIFY_USER_LIST);
                                smtpGatewayUserListField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                smtpGatewayUserListField.SetProperties(setting["Properties"].InnerText);
                                // Clearing before the loop means the list holds only this
                                // document's users; an empty Value element leaves it empty.
                                smtpGatewayUserListField.SettingValue.Clear();
                                // Every child node counts, not only elements: a Value holding only
                                // text contributes one entry with that text.
                                foreach (XmlNode user in userListNode.ChildNodes)
                                {
                                    smtpGatewayUserListField.SettingValue.Add(user.InnerText);
                                }
                                break;
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// Reads the POP3Download section into five integer settings, one string of fields to parse
        /// and one boolean for the message ID duplicate check. Each entry requires Name, Value and
        /// Properties before anything is applied.
        /// </summary>
        protected virtual void LoadPOP3Download(XmlNode node)
        {
            if(node == null)
            {
                return;
            }

            XmlNodeList pop3Download = node.SelectNodes("POP3Download/Setting");
            foreach(XmlNode setting in pop3Download)
            {
                if(setting["Name"] != null && setting["Value"] != null && setting["Properties"] != null)
                {
                    try
                    {
                        // A Name matching none of the seven keys below is ignored.
                        switch (setting["Name"].InnerText)
                        {
                            case TorlaNorSettings.POP3_DOWNLOAD_MAX_CONCURRENT_DOWNLOAD:
                                TorlaNorSettingField<int> pop3MaxConcurrentDownloadField = GetSettingField<int>(TorlaNorSettings.POP3_DOWNLOAD_MAX_CONCURRENT_DOWNLOAD);
                                pop3MaxConcurrentDownloadField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                pop3MaxConcurrentDownloadField.SetProperties(setting["Properties"].InnerText);
                                // Convert.ToInt32 allows a leading sign and surrounding
                                // whitespace, so " 5 " yields 5, while 5.0 throws FormatException
                                // and that entry is dropped.
                                pop3MaxConcurrentDownloadField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.POP3_DOWNLOAD_CONNECTION_RETRY:
                                TorlaNorSettingField<int> pop3DownloadRetryField =
                                    GetSettingField<int>(TorlaNorSettings.POP3_DOWNLOAD_CONNECTION_RETRY);
                                pop3DownloadRetryField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                pop3DownloadRetryField.SetProperties(setting["Properties"].InnerText);
                                pop3DownloadRetryField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.POP3_DOWNLOAD_RETRY_TIME:
                                TorlaNorSettingField<int> pop3DownloadRetryTimeField = GetSettingField<int>(TorlaNorSettings.POP3_DOWNLOAD_RETRY_TIME);
                                pop3DownloadRetryTimeField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                pop3DownloadRetryTimeField.SetProperties(setting["Properties"].InnerText);
                                pop3DownloadRetryTimeField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.POP3_DOWNLOAD_TIME_OUT:
                                TorlaNorSettingField<int> pop3DownloadTimeoutField = GetSettingField<int>(TorlaNorSettings.POP3_DOWNLOAD_TIME_OUT);
                                pop3DownloadTimeoutField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                pop3DownloadTimeoutField.SetProperties(setting["Properties"].InnerText);
                                pop3DownloadTimeoutField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.POP3_DOWNLOAD_FIELDS_TO_PARSE:
                                TorlaNorSettingField<string> pop3DownloadParseField = GetSettingField<string>(TorlaNorSettings.POP3_DOWNLOAD_FIELDS_TO_PARSE);
                                pop3DownloadParseField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                pop3DownloadParseField.SetProperties(setting["Properties"].InnerText);
                                // The text is stored verbatim without conversion, so any
                                // whitespace around it in the XML becomes part of the value.
                                pop3DownloadParseField.SettingValue = setting["Value"].InnerText; 
                                break;
                            case TorlaNorSettings.POP3_DOWNLOAD_NO_OF_MESSAGES:
                                TorlaNorSettingField<int> popDownloadNoOfMsgField = GetSettingField<int>(TorlaNorSettings.POP3_DOWNLOAD_NO_OF_MESSAGES);
                                popDownloadNoOfMsgField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                popDownloadNoOfMsgField.SetProperties(setting["Properties"].InnerText);
                                popDownloadNoOfMsgField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.POP3_DOWNLOAD_MSG_ID_DUPLICATE_CHECK:
                                TorlaNorSettingField<bool> popDownloadMsgIdDuplicateCheckField = GetSettingField<bool>(TorlaNorSettings.POP3_DOWNLOAD_MSG_ID_DUPLICATE_CHECK);
                                popDownloadMsgIdDuplicateCheckField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                popDownloadMsgIdDuplicateCheckField.SetProperties(setting["Properties"].InnerText);
                                // Parsed with the same True/False rules as the SMTP authentication
                                // switch.
                                popDownloadMsgIdDuplicateCheckField.SettingValue = Convert.ToBoolean(setting["Value"].InnerText);
                                break;
                        }
                    }
                    catch(Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// Reads POP3Server entries. Only Name and Properties are required up front: the three
        /// value-based cases each check for Value themselves, and the SSL case needs no Value
        /// because its rules sit elsewhere in the section.
        /// </summary>
        protected virtual void LoadPOP3Server(XmlNode node)
        {
            if(node == null)
            {
                return;
            }

            XmlNodeList pop3Server = node.SelectNodes("POP3Server/Setting");
            foreach(XmlNode setting in pop3Server)
            {
                if(setting["Name"] != null && setting["Properties"] != null)
                {
                    try
                    {
                        switch(setting["Name"].InnerText)
                        {
                            case TorlaNorSettings.POP3_SERVER_PORT:
                                // Without a Value element this case does nothing, leaving the
                                // lock, properties and ports unchanged.
                                if(setting["Value"] != null)
                                {
                                    XmlNode popServerPortValueNode = setting.SelectSingleNode("Value");
                                    TorlaNorSettingField<List<UInt16>> popServerPortField =
                                        GetSettingField<List<UInt16>>(TorlaNorSettings.POP3_SERVER_PORT);
                                    popServerPortField.SetLockedBy(setting["LockedBy"],
                                        setting["AccessLevel"]);
                                    popServerPortField.SetProperties(setting["Properties"].InnerText);
                                    // The port list is cleared and then filled in child order.
                                    // With children 110, abc and 995 it ends as [110]: abc throws
                                    // FormatException, the catch ends this entry, and 995 is never
                                    // added.
                                    popServerPortField.SettingValue.Clear();
                                    foreach(XmlNode port in popServerPortValueNode.ChildNodes)
                                    {
                                        // Convert.ToUInt16 limits each port to 0 through 65535;
                                        // 70000 throws OverflowException, with the same effect on
                                        // the remaining children.
                                        popServerPortField.SettingValue.Add(Convert.ToUInt16(port.InnerText));
                                    }
                                }
                                break;
                            case TorlaNorSettings.POP3_SERVER_MAX_CONNECTIONS:
                                if(setting["Value"] != null)
                                {
                                    TorlaNorSettingField<int> pop3MaxConnectionsField =
                                        GetSettingField<int>(TorlaNorSettings.POP3_SERVER_MAX_CONNECTIONS);
                                    pop3MaxConnectionsField.SetLockedBy(setting["LockedBy"],
                                        setting["AccessLevel"]);
                                    pop3MaxConnectionsField.SetProperties(setting["Properties"].InnerText);
                                    pop3MaxConnectionsField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                }
                                break;
                            case TorlaNorSettings.POP3_SERVER_TIME_OUT:
                                if(setting["Value"] != null)
                                {
                                    TorlaNorSettingField<int> pop3ServerTimeoutField =
                                        GetSettingField<int>(TorlaNorSettings.POP3_SERVER_TIME_OUT);
                                    pop3ServerTimeoutField.SetLockedBy(setting["LockedBy"],
                                        setting["AccessLevel"]);
                                    pop3ServerTimeoutField.SetProperties(setting["Properties"].InnerText);
                                    pop3ServerTimeoutField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                }
                                break;
                            case TorlaNorSettings.POP3_SERVER_SSL:
                                // This case runs only when a Setting with the POP3 SSL name
                                // exists, so SSL rules in a document without that Setting leave
                                // the SSL list untouched.
                                TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> pop3SslField =
                                        GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(TorlaNorSettings.POP3_SERVER_SSL);
                                pop3SslField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                pop3SslField.SetProperties(setting["Properties"].InnerText);

                                // The rules are read from POP3Server/SSLConfigRules under node, a
                                // path beside the Setting elements rather than inside this
                                // setting, which is why node and the section name are passed
                                // instead of setting.
                                LoadSSLConfiguration(pop3SslField, node, "POP3Server", TorlaNorSettings.SSL_PROTOCOL.POP3);

                                break;
                        }
                    }
                    catch(Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// Mirrors LoadPOP3Server for the IMAPServer section: a port list, maximum connections, a
        /// timeout and SSL rules, with the same per-case Value checks and the IMAP protocol value
        /// passed on for the SSL rules.
        /// </summary>
        protected virtual void LoadIMAPServer(XmlNode node)
        {
            if(node == null)
            {
                return;
            }

            XmlNodeList imapServer = node.SelectNodes("IMAPServer/Setting");
            foreach(XmlNode setting in imapServer)
            {
                if(setting["Name"] != null && setting["Properties"] != null)
                {
                    try
                    {
                        switch(setting["Name"].InnerText)
                        {
                            case TorlaNorSettings.IMAP_SERVER_PORT:
                                if(setting["Value"] != null)
                                {
                                    XmlNode imapServerPortValueNode = setting.SelectSingleNode("Value");
                                    TorlaNorSettingField<List<UInt16>> imapServerPortField =
                                        GetSettingField<List<UInt16>>(TorlaNorSettings.IMAP_SERVER_PORT);
                                    imapServerPortField.SetLockedBy(setting["LockedBy"],
                                        setting["AccessLevel"]);
                                    imapServerPortField.SetProperties(setting["Properties"].InnerText);
                                    // Cleared first, so the IMAP ports become exactly those parsed
                                    // before any failing child.
                                    imapServerPortField.SettingValue.Clear();
                                    foreach(XmlNode port in imapServerPortValueNode.ChildNodes)
                                    {
                                        imapServerPortField.SettingValue.Add(Convert.ToUInt16(port.InnerText));
                                    }
                                }
                                break;
                            case TorlaNorSettings.IMAP_SERVER_MAX_CONNECTIONS:
                                if(setting["Value"] != null)
                                {
                                    TorlaNorSettingField<int> imapMaxConnectionsField =
                                        GetSettingField<int>(TorlaNorSettings.IMAP_SERVER_MAX_CONNECTIONS);
                                    imapMaxConnectionsField.SetLockedBy(setting["LockedBy"],
                                        setting["AccessLevel"]);
                                    imapMaxConnectionsField.SetProperties(setting["Properties"].InnerText);
                                    imapMaxConnectionsField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                }
                                break;
                            case TorlaNorSettings.IMAP_SERVER_TIME_OUT:
                                if(setting["Value"] != null)
                                {
                                    TorlaNorSettingField<int> imapServerTimeoutField =
                                        GetSettingField<int>(TorlaNorSettings.IMAP_SERVER_TIME_OUT);
                                    imapServerTimeoutField.SetLockedBy(setting["LockedBy"],
                                        setting["AccessLevel"]);
                                    imapServerTimeoutField.SetProperties(setting["Properties"].InnerText);
                                    imapServerTimeoutField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                }
                                break;
                            case TorlaNorSettings.IMAP_SERVER_SSL:
                                TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> imapSslField =
                                        GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(TorlaNorSettings.IMAP_SERVER_SSL);
                                imapSslField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                imapSslField.SetProperties(setting["Properties"].InnerText);

                                // Reads IMAPServer/SSLConfigRules/SSLConfigRule under node;
                                // SSL_PROTOCOL.IMAP reaches the factory for each rule composite.
                                LoadSSLConfiguration(imapSslField, node, "IMAPServer", TorlaNorSettings.SSL_PROTOCOL.IMAP);

                                break;
                        }
                    }
                    catch(Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// Reads LDAPServer entries: a port list and a boolean for publishing the personal address
        /// book, each guarded by its own Value check.
        /// </summary>
        protected virtual void LoadLDAPServer(XmlNode node)
        {
            if(node == null)
            {
                return;
            }

            XmlNodeList ldapServer = node.SelectNodes("LDAPServer/Setting");
            foreach(XmlNode setting in ldapServer)
            {
                if(setting["Name"] != null && setting["Properties"] != null)
                {
                    try
                    {
                        switch(setting["Name"].InnerText)
                        {
                            case TorlaNorSettings.LDAP_SERVER_PORT:
                                if(setting["Value"] != null)
                                {
                                    XmlNode ldapServerPortValueNode = setting.SelectSingleNode("Value");
                                    TorlaNorSettingField<List<UInt16>> ldapServerPortField =
                                        GetSettingField<List<UInt16>>(TorlaNorSettings.LDAP_SERVER_PORT);
                                    ldapServerPortField.SetLockedBy(setting["LockedBy"],
                                        setting["AccessLevel"]);
                                    ldapServerPortField.SetProperties(setting["Properties"].InnerText);
                                    // Port handling matches the POP3 and IMAP loaders: clear the
                                    // list, then append each child's parsed text until one fails.
                                    ldapServerPortField.SettingValue.Clear();
                                    foreach(XmlNode port in ldapServerPortValueNode.ChildNodes)
                                    {
                                        ldapServerPortField.SettingValue.Add(Convert.ToUInt16(port.InnerText));
                                    }
                                }
                                break;
                            case TorlaNorSettings.LDAP_SERVER_PUBLISH_PERSONAL_ADDRESS_BOOK:
                                if(setting["Value"] != null)
                                {
                                    TorlaNorSettingField<bool> ldapPublishPersonalAddressBookField =
                                        GetSettingField<bool>(TorlaNorSettings.LDAP_SERVER_PUBLISH_PERSONAL_ADDRESS_BOOK);
                                    ldapPublishPersonalAddressBookField.SetLockedBy(setting["LockedBy"],
                                        setting["AccessLevel"]);
                                    ldapPublishPersonalAddressBookField.SetProperties(setting["Properties"].InnerText);
                                    // Only True or False text is accepted, in any letter case;
                                    // anything else is caught and the flag keeps its earlier
                                    // value.
                                    ldapPublishPersonalAddressBookField.SettingValue = 
                                        Convert.ToBoolean(setting["Value"].InnerText);
                                }
                                break;
                        }
                    }
                    catch(Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// Reads the size, count and quota limits. The two-type-argument GetSettingField returns
        /// the field typed as TorlaNorSettingFieldMaximumLimitInt, and SettingValue is set through
        /// that type.
        /// </summary>
        protected virtual void LoadQuotaLimits(XmlNode node)
        {
            if(node == null)
            {
                return;
            }

            // The QuotaLimits section is read entry by entry in document order.
            XmlNodeList quotaLimits = node.SelectNodes("QuotaLimits/Setting");
            foreach(XmlNode setting in quotaLimits)
            {
                // All three children are required here, so an entry missing Value does not have
                // its lock and properties applied either.
                if(setting["Name"] != null && setting["Value"] != null && setting["Properties"] != null)
                {
                    try
                    {
                        switch (setting["Name"].InnerText)
                        {
                            case TorlaNorSettings.MAILBOX_QUOTA:
                                // Nine integer limits follow the same sequence of fetching by key,
                                // applying the lock and properties, then parsing the integer, so a
                                // parse failure keeps the previous limit.
                                TorlaNorSettingFieldMaximumLimitInt maxPerDomainStorage = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(TorlaNorSettings.MAILBOX_QUOTA);
                                maxPerDomainStorage.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                maxPerDomainStorage.SetProperties(setting["Properties"].InnerText);
                                maxPerDomainStorage.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.MAILBOX_QUOTA_WARNING_THRESHOLD:
                                TorlaNorSettingFieldMaximumLimitInt maxPerDomainQuotaWarning = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(TorlaNorSettings.MAILBOX_QUOTA_WARNING_THRESHOLD);
                                maxPerDomainQuotaWarning.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                maxPerDomainQuotaWarning.SetProperties(setting["Properties"].InnerText);
                                maxPerDomainQuotaWarning.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.INCOMING_INTERNAL_LIMIT:
                                TorlaNorSettingFieldMaximumLimitInt maxIncomingInternalMsgSizeField = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(TorlaNorSettings.INCOMING_INTERNAL_LIMIT);
                                maxIncomingInternalMsgSizeField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                maxIncomingInternalMsgSizeField.SetProperties(setting["Properties"].InnerText);
                                maxIncomingInternalMsgSizeField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.INCOMING_EXTERNAL_LIMIT:
                                TorlaNorSettingFieldMaximumLimitInt maxIncomingExternalMsgSizeField = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(TorlaNorSettings.INCOMING_EXTERNAL_LIMIT);
                                maxIncomingExternalMsgSizeField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                maxIncomingExternalMsgSizeField.SetProperties(setting["Properties"].InnerText);
                                maxIncomingExternalMsgSizeField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.OUTGOING_INTERNAL_LIMIT:
                                TorlaNorSettingFieldMaximumLimitInt maxOutgoingInternalMsgSizeField = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(TorlaNorSettings.OUTGOING_INTERNAL_LIMIT);
                                maxOutgoingInternalMsgSizeField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                maxOutgoingInternalMsgSizeField.SetProperties(setting["Properties"].InnerText);
                                maxOutgoingInternalMsgSizeField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.OUTGOING_EXTERNAL_LIMIT:
                                TorlaNorSettingFieldMaximumLimitInt maxOutgoingExternalMsgSizeField = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(TorlaNorSettings.OUTGOING_EXTERNAL_LIMIT);
                                maxOutgoingExternalMsgSizeField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                maxOutgoingExternalMsgSizeField.SetProperties(setting["Properties"].InnerText);
                                maxOutgoingExternalMsgSizeField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.DOMAIN_MAILBOX_LIMIT:
                                TorlaNorSettingFieldMaximumLimitInt maxMailboxInDomainField = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(TorlaNorSettings.DOMAIN_MAILBOX_LIMIT);
                                maxMailboxInDomainField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                maxMailboxInDomainField.SetProperties(setting["Properties"].InnerText);
                                maxMailboxInDomainField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.DOMAIN_SMTP_QUEUE_SIZE_LIMIT:
                                TorlaNorSettingFieldMaximumLimitInt maxDomainSmtpQueueSizeField = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(TorlaNorSettings.DOMAIN_SMTP_QUEUE_SIZE_LIMIT);
                                maxDomainSmtpQueueSizeField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                maxDomainSmtpQueueSizeField.SetProperties(setting["Properties"].InnerText);
                                maxDomainSmtpQueueSizeField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.DOMAIN_SMTP_QUEUE_COUNT_LIMIT:
                                TorlaNorSettingFieldMaximumLimitInt maxDomainSmtpQueueUsageField = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(TorlaNorSettings.DOMAIN_SMTP_QUEUE_COUNT_LIMIT);
                                maxDomainSmtpQueueUsageField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                maxDomainSmtpQueueUsageField.SetProperties(setting["Properties"].InnerText);
                                maxDomainSmtpQueueUsageField.SettingValue = Convert.ToInt32(setting["Value"].InnerText);
                                break;
                            case TorlaNorSettings.QUOTA_LIMITS_ACTION_MAILBOX:
                                // The mailbox quota action is the one entry in this section held
                                // in a plain byte field; values outside 0 to 255 throw and are
                                // discarded.
                                TorlaNorSettingField<byte> maxMailBoxUsageAction = GetSettingField<byte>(TorlaNorSettings.QUOTA_LIMITS_ACTION_MAILBOX);
                                maxMailBoxUsageAction.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                maxMailBoxUsageAction.SetProperties(setting["Properties"].InnerText);
                                maxMailBoxUsageAction.SettingValue = Convert.ToByte(setting["Value"].InnerText);
                                break;
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// Reads the StorageEngine section, a 16-bit port and a path string, each requiring Name,
        /// Value and Properties.
        /// </summary>
        protected virtual void LoadStorageEngine(XmlNode node)
        {
            if(node == null)
            {
                return;
            }

            XmlNodeList storageEngines = node.SelectNodes("StorageEngine/Setting");
            foreach(XmlNode setting in storageEngines)
            {
                if(setting["Name"] != null && setting["Value"] != null && setting["Properties"] != null)
                {
                    try
                    {
                        switch(setting["Name"].InnerText)
                        {
                            case TorlaNorSettings.STORAGE_ENGINE_PORT:
                                TorlaNorSettingField<UInt16> storageEnginePortField = GetSettingField<UInt16>(TorlaNorSettings.STORAGE_ENGINE_PORT);
                                storageEnginePortField.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                storageEnginePortField.SetProperties(setting["Properties"].InnerText);
                                // The port here is a single UInt16 rather than a list, so the
                                // Value text is parsed directly; 65536 overflows and the old port
                                // stays.
                                storageEnginePortField.SettingValue = (Convert.ToUInt16(setting["Value"].InnerText));
                                break;
                            case TorlaNorSettings.STORAGE_ENGINE_PATH:
                                TorlaNorSettingField<string> storageEnginePath = GetSettingField<string>(TorlaNorSettings.STORAGE_ENGINE_PATH);
                                storageEnginePath.SetLockedBy(setting["LockedBy"],
                                    setting["AccessLevel"]);
                                storageEnginePath.SetProperties(setting["Properties"].InnerText);
                                // The path is taken verbatim from the element text.
                                storageEnginePath.SettingValue = setting["Value"].InnerText;
                                break;
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// Rebuilds the SSL certificate list from SSLCertList. As in the domain aliasing loader,
        /// one header Setting supplies the lock and properties, and the method returns before
        /// clearing if that Setting, its Name or its Properties is absent.
        /// </summary>
        protected virtual void LoadSSLCertList(XmlNode node)
        {
            if(node == null)
            {
                return;
            }

            XmlNode setting = node.SelectSingleNode("SSLCertList/Setting");

            if(setting == null)
            {
                return;
            }
            if(setting["Name"] == null || setting["Properties"] == null)
            {
                return;
            }
            
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> sslCertList;
            sslCertList = GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(TorlaNorSettings.SSL_CERT_LIST);
            sslCertList.SetLockedBy(setting["LockedBy"],
                setting["AccessLevel"]);
            sslCertList.SetProperties(setting["Properties"].InnerText);

            // Clearing here makes the XML the whole source of the list; each SSLCert element then
            // yields one entry in document order.
            sslCertList.SettingValue.Clear();
            XmlNodeList nodes = node.SelectNodes("SSLCertList/SSLCerts/SSLCert");
            foreach(XmlNode sslCert in nodes)
            {
                XmlNodeList sslCertSettings = sslCert.SelectNodes("Setting");
                // The factory composite supplies the path and password sub-fields, reached by key
                // and cast to string fields.
                TorlaNorSettingField<Dictionary<string, object>> nodeSslCert = TorlaNorSettingsFactory.MakeSettingFieldSSLCertListComposite(this);
                TorlaNorSettingField<string> sslCertPathField = nodeSslCert.SettingValue[TorlaNorSettings.SSL_CERT_PATH]
                    as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> sslCertPasswordField = nodeSslCert.SettingValue[TorlaNorSettings.SSL_CERT_PASSWORD]
                    as TorlaNorSettingField<string>;
                foreach(XmlNode sslCertNode in sslCertSettings)
                {
                    if(sslCertNode["Name"] != null && sslCertNode["Value"] != null)
                    {
                        try
                        {
                            // Names other than the path and password keys are ignored, and a
                            // repeated key overwrites the earlier value.
                            switch (sslCertNode["Name"].InnerText)
                            {
                                case TorlaNorSettings.SSL_CERT_PATH:
                                    sslCertPathField.SettingValue = sslCertNode["Value"].InnerText;
                                    break;
                                case TorlaNorSettings.SSL_CERT_PASSWORD:
                                    // The password text goes through GetDecryptedSettingValue
                                    // before assignment, so the field holds that method's result
                                    // rather than the raw XML text; if it throws, only this entry
                                    // is lost and the path already read stays.
                                    sslCertPasswordField.SettingValue = GetDecryptedSettingValue(sslCertNode["Value"].InnerText);
                                    break;
                            }
                        }
                        catch (Exception)
                        { }
                    }
                }
                // The certificate is appended whether or not any path or password entry was found.
                sslCertList.SettingValue.Add(nodeSslCert);
            }
        }

        /// <summary>
        /// Fills the rule list in s from headnode/SSLConfigRules/SSLConfigRule under node, building
        /// one composite per rule for protocol t. A null s or node, or an empty or null headnode,
        /// returns before the list is touched; otherwise the list is cleared first, so it ends with
        /// one entry per rule element.
        /// </summary>
        private void LoadSSLConfiguration(TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> s, XmlNode node, string headnode, TorlaNorSettings.SSL_PROTOCOL t)
        {
            if(s == null || node == null || string.IsNullOrEmpty(headnode))
            {
                return;
            }

            s.SettingValue.Clear();
            // The query is built by concatenation; with headnode POP3Server it becomes
            // POP3Server/SSLConfigRules/SSLConfigRule.
            XmlNodeList configRule = node.SelectNodes(headnode + "/SSLConfigRules/SSLConfigRule");

            foreach(XmlNode rule in configRule)
            {
                XmlNodeList configSetting = rule.SelectNodes("Setting");
                
                // t is used only here, where it is forwarded to the factory.
                TorlaNorSettingField<Dictionary<string, object>> sslConfigRule = TorlaNorSettingsFactory.MakeSettingFieldSSLConfigComposite(this, t);

                TorlaNorSettingField<string> sslRuleIpField =
                    sslConfigRule.SettingValue[TorlaNorSettings.SSL_CONFIG_RULE_IP]
                    as TorlaNorSettingField<string>;
                // Port is a UInt16 sub-field, while the IP and certificate are strings stored
                // without validation.
                TorlaNorSettingField<UInt16> sslRulePortField =
                    sslConfigRule.SettingValue[TorlaNorSettings.SSL_CONFIG_RULE_PORT]
                    as TorlaNorSettingField<UInt16>;
                TorlaNorSettingField<string> sslRuleCertField =
                    sslConfigRule.SettingValue[TorlaNorSettings.SSL_CONFIG_RULE_CERTIFICATE]
                    as TorlaNorSettingField<string>;

                // Each rule's Setting entries fill the three sub-fields; unknown names are skipped
                // and a repeated name overwrites the earlier value.
                foreach(XmlNode node2 in configSetting)
                {
                    if(node2["Name"] != null && node2["Value"] != null)
                    {
                        try
                        {
                            switch (node2["Name"].InnerText)
                            {
                                case TorlaNorSettings.SSL_CONFIG_RULE_IP:
                                    sslRuleIpField.SettingValue = node2["Value"].InnerText;
                                    break;
                                case TorlaNorSettings.SSL_CONFIG_RULE_PORT:
                                    // Port text that is non-numeric or outside 0 to 65535 throws,
                                    // but only that entry is lost, and the IP and certificate
                                    // entries of the same rule still load.
                                    sslRulePortField.SettingValue = Convert.ToUInt16(node2["Value"].InnerText);
                                    break;
                                case TorlaNorSettings.SSL_CONFIG_RULE_CERTIFICATE:
                                    sslRuleCertField.SettingValue = node2["Value"].InnerText;
                                    break;
                            }
                        }
                        catch (Exception)
                        { }
                    }
                }

                // The rule is appended even when some of its entries were missing or failed,
                // keeping the values the factory gave those sub-fields.
                s.SettingValue.Add(sslConfigRule);
            }
        }

        /// <summary>
        /// Picks the blacklist field for the given list level, applies its header lock and
        /// properties, then hands the field and listPath to LoadBlackWhitelist. Without
        /// Blacklist/Setting under node, or without that Setting's Name or Properties, nothing is
        /// loaded.
        /// </summary>
        private void LoadBlacklist(XmlNode node, TorlaNorFoldersManager.ListLevel listLevel, string listPath)
        {
            if (node == null)
            {
                return;
            }

            XmlNode setting = node.SelectSingleNode("Blacklist/Setting");

            if (setting == null)
            {
                return;
            }
            if (setting["Name"] == null || setting["Properties"] == null)
            {
                return;
            }

            TorlaNorSettingFieldStringList blacklist = null;
            // System, Domain and User each map to their own key, so the three levels keep separate
            // fields.
            switch (listLevel)
            {
                case TorlaNorFoldersManager.ListLevel.System:
                    blacklist = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(TorlaNorSettings.BLACKLIST_SYSTEM);
                    break;

                case TorlaNorFoldersManager.ListLevel.Domain:
                    blacklist = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(TorlaNorSettings.BLACKLIST_DOMAIN);
                    break;

                case TorlaNorFoldersManager.ListLevel.User:
                    blacklist = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(TorlaNorSettings.BLACKLIST_USER);
                    break;
            }
            // Lock and properties come from the XML node, whereas LoadBlackWhitelist receives only
            // the field and listPath, not node.
            blacklist.SetLockedBy(setting["LockedBy"],
                setting["AccessLevel"]);
            blacklist.SetProperties(setting["Properties"].InnerText);
            LoadBlackWhitelist(blacklist, listPath);
        }
    }
}
