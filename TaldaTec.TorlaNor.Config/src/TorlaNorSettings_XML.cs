/*
 * Loads list-style settings and TNEF parsing options into a settings object, and writes the
 * settings and blacklist files back to disk. Each public loader and saver takes m_xmlFileSyncObj
 * and hands off to a ThreadUnsafe twin. A loader opens the XML settings file and passes its root
 * to a node overload, which applies LockedBy, AccessLevel and Properties and then fills the value
 * from a separate plain-text or rule file. A saver picks a folder from the Owner's type, copies
 * the live file to .bak, writes .tmp, and passes the paths to TrySaveRenameFile. Load failures are
 * swallowed and show up, if at all, only as a false result.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace TaldaTec.TorlaNor.Config
{
    public partial class TorlaNorSettings : MarshalByRefObject
    {

        #region StringList related

        /// <summary>
        /// Replaces the list with the non-empty lines of the file at listPath, keeping their order.
        /// If opening or reading fails after Clear, the list is left empty, or unchanged if the
        /// open itself fails, and no error is reported.
        /// </summary>
        private void LoadBackup(TorlaNorSettingFieldStringList s, string listPath)
        {
            // Both handles start null so the finally block can tell which ones were opened. If the
            // FileStream constructor throws, for example because listPath does not exist, both
            // stay null, nothing is closed, and the list keeps its old contents.
            FileStream listFileStream = null;
            StreamReader listStreamReader = null;
            try
            {
                listFileStream = new FileStream(listPath, FileMode.Open, FileAccess.Read);
                listStreamReader = new StreamReader(listFileStream);
                // The list is cleared before the new one is assigned, so the old list object,
                // which other code may still reference, is emptied too.
                s.SettingValue.Clear();
                // Lines are collected in a fresh list that is assigned only after the whole file
                // has been read. A failure partway through therefore never assigns a partial list.
                List<string> ls = new List<string>();
                string strTemp = null;
                // ReadLine returns null at end of file, which ends the loop. IsNullOrEmpty does
                // not trim, so a line holding only spaces is kept. A file "a", "", "  ", "b" gives
                // ["a", "  ", "b"]. Duplicate lines are kept as well.
                while ((strTemp = listStreamReader.ReadLine()) != null)
                {
                    if (!string.IsNullOrEmpty(strTemp))
                    {
                        ls.Add(strTemp);
                    }
                }
                s.SettingValue = ls;
            }
            catch (Exception) { }
            finally
            {
                // The reader is closed before the stream it wraps. The stream is closed again in
                // case the reader was never created.
                if (listStreamReader != null) { listStreamReader.Close(); }
                if (listFileStream != null) { listFileStream.Close(); }
            }
        }

        #endregion StringList related

        #region Tools

        /// <summary>
        /// Reads the TNEF parsing records under MsgProcTNEF/Setting. Old boolean records and newer
        /// per-direction byte records are both accepted, and old files are converted into the byte
        /// fields. A null node leaves every field unchanged.
        /// </summary>
        protected void LoadMsgProcessingTNEFParsing(XmlNode node)
        {
            if (node == null) { return; }
            // SelectNodes returns an empty list when there is no MsgProcTNEF/Setting, and the loop
            // is then skipped. hasDetailedRecord stays false, so a system-level object still runs
            // the old-format conversion, using the false and null defaults below.
            XmlNodeList settingNodes = node.SelectNodes("MsgProcTNEF/Setting");
            //
            TorlaNorSettingField<byte> mainIncomingEnabled = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_INCOMING_ENABLED);
            TorlaNorSettingField<byte> mainIncomingExtractAttsOnly = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_INCOMING_EXTRACT_ATTS_ONLY);
            TorlaNorSettingField<byte> mainOutgoingLocalDomainsEnabled = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_OUTGOING_LOCAL_DOMAINS_ENABLED);
            TorlaNorSettingField<byte> mainOutgoingLocalDomainsExtractAttsOnly = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_OUTGOING_LOCAL_DOMAINS_EXTRACT_ATTS_ONLY);
            TorlaNorSettingField<byte> mainOutgoingNonLocalDomainsEnabled = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_OUTGOING_NON_LOCAL_DOMAINS_ENABLED);
            TorlaNorSettingField<byte> mainOutgoingNonLocalDomainsExtractAttsOnly = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_OUTGOING_NON_LOCAL_DOMAINS_EXTRACT_ATTS_ONLY);
            //
            XmlElement xTNEFParsingLockedBy = null;
            // The LockedBy element above, this AccessLevel element, the Properties text and the
            // parsed value of the old main record are kept so that the conversion after the loop
            // can copy them onto the byte fields. They stay null and false when that record is
            // absent.
            XmlElement xTNEFParsingAccessLevel = null;
            string tsTNEFParsingProporties = null;
            bool tsTNEFParsing = false;
            //
            XmlElement xTNEFParsingWebmailOnlyLockedBy = null;
            // The old webmail-only record's lock, properties and value are kept in the same way.
            // The conversion uses them only for the incoming field, and only when the old main
            // setting was ON.
            XmlElement xTNEFParsingWebmailOnlyAccessLevel = null;
            string tsTNEFParsingWebmailOnlyProporties = null;
            bool tsTNEFParsingWebmailOnly = false;
            //
            XmlElement xTNEFParsingExtractAttsOnlyLockedBy = null;
            // The old extract-attachments-only record's lock, properties and value are kept in the
            // same way. The conversion copies them onto all three ExtractAttsOnly byte fields.
            XmlElement xTNEFParsingExtractAttsOnlyAccessLevel = null;
            string tsTNEFParsingExtractAttsOnlyProporties = null;
            bool tsTNEFParsingExtractAttsOnly = false;
            //
            bool hasDetailedRecord = false;
            //
            foreach (XmlNode settingNode in settingNodes)
            {
                // A record missing Name, Value or Properties is skipped. LockedBy and AccessLevel
                // may be absent and are passed on as null.
                if ((settingNode["Name"] != null) && (settingNode["Value"] != null) && (settingNode["Properties"] != null))
                {
                    // A bad Value, such as a non-boolean text or a number outside 0..255 for
                    // Convert.ToByte, skips only this record. Fields already set earlier in the
                    // same case keep their new LockedBy and Properties.
                    try
                    {
                        // The Name text is matched exactly and case-sensitively against the
                        // constants. A record whose name matches no case is ignored. If a name
                        // appears twice, the later record overwrites the field and the captured
                        // values.
                        switch (settingNode["Name"].InnerText)
                        {
                            case MSG_PROCESSING_TNEF_PARSING:
                                // The old main record is applied to its own bool field as well as
                                // captured for conversion. Lock and properties are set before the
                                // value is parsed, so a bad Value leaves the field's lock updated
                                // while the captured variables below stay at their earlier values.
                                TorlaNorSettingField<bool> tsMsgProcessingTNEFParsing = GetSettingField<bool>(MSG_PROCESSING_TNEF_PARSING);
                                tsMsgProcessingTNEFParsing.SetLockedBy(settingNode["LockedBy"], settingNode["AccessLevel"]);
                                tsMsgProcessingTNEFParsing.SetProperties(settingNode["Properties"].InnerText);
                                // Convert.ToBoolean on a string accepts only "true" or "false",
                                // ignoring case and surrounding spaces. A Value of "1" throws
                                // FormatException, and this record is skipped before the capture
                                // lines run.
                                tsMsgProcessingTNEFParsing.SettingValue = Convert.ToBoolean(settingNode["Value"].InnerText);
                                //
                                xTNEFParsingLockedBy = settingNode["LockedBy"];
                                xTNEFParsingAccessLevel = settingNode["AccessLevel"];
                                tsTNEFParsingProporties = settingNode["Properties"].InnerText;
                                // The captured value is read back from the field after assignment,
                                // and it is what decides which conversion branch runs after the
                                // loop.
                                tsTNEFParsing = tsMsgProcessingTNEFParsing.SettingValue;
                                break;

                            case MSG_PROCESSING_TNEF_PARSING_WEBMAIL_ONLY:
                                // This case follows the same steps as the main record, for the
                                // webmail-only setting, and captures its lock, properties and
                                // value for the incoming conversion.
                                TorlaNorSettingField<bool> tsMsgProcessingTNEFParsingWebmailOnly = GetSettingField<bool>(MSG_PROCESSING_TNEF_PARSING_WEBMAIL_ONLY);
                                tsMsgProcessingTNEFParsingWebmailOnly.SetLockedBy(settingNode["LockedBy"], settingNode["AccessLevel"]);
                                tsMsgProcessingTNEFParsingWebmailOnly.SetProperties(settingNode["Properties"].InnerText);
                                tsMsgProcessingTNEFParsingWebmailOnly.SettingValue = Convert.ToBoolean(settingNode["Value"].InnerText);
                                //
                                xTNEFParsingWebmailOnlyLockedBy = settingNode["LockedBy"];
                                xTNEFParsingWebmailOnlyAccessLevel = settingNode["AccessLevel"];
                                tsTNEFParsingWebmailOnlyProporties = settingNode["Properties"].InnerText;
                                tsTNEFParsingWebmailOnly = tsMsgProcessingTNEFParsingWebmailOnly.SettingValue;
                                break;

                            case MSG_PROCESSING_TNEF_PARSING_EXTRACT_ATTS_ONLY:
                                // This case follows the same steps for the
                                // extract-attachments-only setting, whose captured value later
                                // sets all three ExtractAttsOnly byte fields to 1 or 0.
                                TorlaNorSettingField<bool> tsMsgProcessingTNEFParsingExtractAttsOnly = GetSettingField<bool>(MSG_PROCESSING_TNEF_PARSING_EXTRACT_ATTS_ONLY);
                                tsMsgProcessingTNEFParsingExtractAttsOnly.SetLockedBy(settingNode["LockedBy"], settingNode["AccessLevel"]);
                                tsMsgProcessingTNEFParsingExtractAttsOnly.SetProperties(settingNode["Properties"].InnerText);
                                tsMsgProcessingTNEFParsingExtractAttsOnly.SettingValue = Convert.ToBoolean(settingNode["Value"].InnerText);
                                //
                                xTNEFParsingExtractAttsOnlyLockedBy = settingNode["LockedBy"];
                                xTNEFParsingExtractAttsOnlyAccessLevel = settingNode["AccessLevel"];
                                tsTNEFParsingExtractAttsOnlyProporties = settingNode["Properties"].InnerText;
                                tsTNEFParsingExtractAttsOnly = tsMsgProcessingTNEFParsingExtractAttsOnly.SettingValue;
                                break;

                            case MSG_PROCESSING_TNEF_PARSING_INCOMING_ENABLED:
                                // Any one detailed record marks the file as new format, so the
                                // old-format conversion below is skipped even if the other
                                // detailed records are missing.
                                hasDetailedRecord = true;
                                mainIncomingEnabled.SetLockedBy(settingNode["LockedBy"], settingNode["AccessLevel"]);
                                mainIncomingEnabled.SetProperties(settingNode["Properties"].InnerText);
                                // Convert.ToByte parses decimal text in the range 0 to 255. A
                                // Value of "2" sets 2, while "256" or "-1" throws
                                // OverflowException and this record is skipped. Lock and
                                // properties set on the two lines above stay applied.
                                mainIncomingEnabled.SettingValue = Convert.ToByte(settingNode["Value"].InnerText);
                                break;

                            case MSG_PROCESSING_TNEF_PARSING_INCOMING_EXTRACT_ATTS_ONLY:
                                // Each of the detailed cases sets hasDetailedRecord before it
                                // parses anything. A detailed record with an unparsable Value
                                // therefore still stops the old-format conversion.
                                hasDetailedRecord = true;
                                mainIncomingExtractAttsOnly.SetLockedBy(settingNode["LockedBy"], settingNode["AccessLevel"]);
                                mainIncomingExtractAttsOnly.SetProperties(settingNode["Properties"].InnerText);
                                mainIncomingExtractAttsOnly.SettingValue = Convert.ToByte(settingNode["Value"].InnerText);
                                break;

                            case MSG_PROCESSING_TNEF_PARSING_OUTGOING_LOCAL_DOMAINS_ENABLED:
                                // This is the outgoing local-domain counterpart of the incoming
                                // enabled record, with the same byte parsing and skip rules.
                                hasDetailedRecord = true;
                                mainOutgoingLocalDomainsEnabled.SetLockedBy(settingNode["LockedBy"], settingNode["AccessLevel"]);
                                mainOutgoingLocalDomainsEnabled.SetProperties(settingNode["Properties"].InnerText);
                                mainOutgoingLocalDomainsEnabled.SettingValue = Convert.ToByte(settingNode["Value"].InnerText);
                                break;

                            case MSG_PROCESSING_TNEF_PARSING_OUTGOING_LOCAL_DOMAINS_EXTRACT_ATTS_ONLY:
                                hasDetailedRecord = true;
                                mainOutgoingLocalDomainsExtractAttsOnly.SetLockedBy(settingNode["LockedBy"], settingNode["AccessLevel"]);
                                mainOutgoingLocalDomainsExtractAttsOnly.SetProperties(settingNode["Properties"].InnerText);
                                mainOutgoingLocalDomainsExtractAttsOnly.SettingValue = Convert.ToByte(settingNode["Value"].InnerText);
                                break;

                            case MSG_PROCESSING_TNEF_PARSING_OUTGOING_NON_LOCAL_DOMAINS_ENABLED:
                                // This is the outgoing non-local-domain counterpart, parsed the
                                // same way. A Value outside 0 to 255 leaves the earlier byte value
                                // in place.
                                hasDetailedRecord = true;
                                mainOutgoingNonLocalDomainsEnabled.SetLockedBy(settingNode["LockedBy"], settingNode["AccessLevel"]);
                                mainOutgoingNonLocalDomainsEnabled.SetProperties(settingNode["Properties"].InnerText);
                                mainOutgoingNonLocalDomainsEnabled.SettingValue = Convert.ToByte(settingNode["Value"].InnerText);
                                break;

                            case MSG_PROCESSING_TNEF_PARSING_OUTGOING_NON_LOCAL_DOMAINS_EXTRACT_ATTS_ONLY:
                                hasDetailedRecord = true;
                                mainOutgoingNonLocalDomainsExtractAttsOnly.SetLockedBy(settingNode["LockedBy"], settingNode["AccessLevel"]);
                                mainOutgoingNonLocalDomainsExtractAttsOnly.SetProperties(settingNode["Properties"].InnerText);
                                mainOutgoingNonLocalDomainsExtractAttsOnly.SettingValue = Convert.ToByte(settingNode["Value"].InnerText);
                                break;
                        }
                    }
                    catch (Exception) { }
                }
            }
            // No detailed TNEF record was read, so the file is in the old format. The three old
            // boolean settings are mapped onto the six byte fields, reusing each old setting's
            // LockedBy, AccessLevel and Properties. Without this step an old system-level file
            // would load with the byte fields left at whatever they held before.
            if (hasDetailedRecord == false)
            {
                // Old config
                if (this is TorlaNorSettingsSystemLevel)
                {
                    // Only system level needs to fix, since we load parent setting before adding this node.
                    try
                    {
                        // Old ON with webmail-only gives incoming 1 and leaves both outgoing
                        // fields untouched. Old ON without webmail-only gives incoming 2 and both
                        // outgoing fields 1. Old OFF sets all three to 0, whatever webmail-only
                        // held.
                        if (tsTNEFParsing)
                        {
                            // TNEF-conversion is ON before..
                            if (tsTNEFParsingWebmailOnly)
                            {
                                // In the webmail-only branch the incoming field takes its lock and
                                // properties from the webmail-only record, not from the main
                                // record. The two outgoing enabled fields are not assigned here.
                                mainIncomingEnabled.SetLockedBy(xTNEFParsingWebmailOnlyLockedBy, xTNEFParsingWebmailOnlyAccessLevel);
                                mainIncomingEnabled.SetProperties(tsTNEFParsingWebmailOnlyProporties);
                                mainIncomingEnabled.SettingValue = (byte)1;
                            }
                            else
                            {
                                // Old ON without webmail-only is converted with the main record's
                                // lock and properties. For example, main "true" and webmail-only
                                // "false" give incoming 2, outgoing local 1 and outgoing non-local
                                // 1.
                                mainIncomingEnabled.SetLockedBy(xTNEFParsingLockedBy, xTNEFParsingAccessLevel);
                                mainIncomingEnabled.SetProperties(tsTNEFParsingProporties);
                                mainIncomingEnabled.SettingValue = (byte)2;
                                //
                                mainOutgoingLocalDomainsEnabled.SetLockedBy(xTNEFParsingLockedBy, xTNEFParsingAccessLevel);
                                mainOutgoingLocalDomainsEnabled.SetProperties(tsTNEFParsingProporties);
                                mainOutgoingLocalDomainsEnabled.SettingValue = (byte)1;
                                //
                                mainOutgoingNonLocalDomainsEnabled.SetLockedBy(xTNEFParsingLockedBy, xTNEFParsingAccessLevel);
                                mainOutgoingNonLocalDomainsEnabled.SetProperties(tsTNEFParsingProporties);
                                mainOutgoingNonLocalDomainsEnabled.SettingValue = (byte)1;
                            }
                        }
                        else
                        {
                            // TNEF-conversion is OFF before..
                            mainIncomingEnabled.SetLockedBy(xTNEFParsingLockedBy, xTNEFParsingAccessLevel);
                            mainIncomingEnabled.SetProperties(tsTNEFParsingProporties);
                            // When the old main record is absent, tsTNEFParsing stays false, so
                            // this OFF branch also runs for a file with no TNEF records at all. It
                            // writes 0 with null lock elements and null properties text.
                            mainIncomingEnabled.SettingValue = (byte)0;
                            //
                            mainOutgoingLocalDomainsEnabled.SetLockedBy(xTNEFParsingLockedBy, xTNEFParsingAccessLevel);
                            mainOutgoingLocalDomainsEnabled.SetProperties(tsTNEFParsingProporties);
                            mainOutgoingLocalDomainsEnabled.SettingValue = (byte)0;
                            //
                            mainOutgoingNonLocalDomainsEnabled.SetLockedBy(xTNEFParsingLockedBy, xTNEFParsingAccessLevel);
                            mainOutgoingNonLocalDomainsEnabled.SetProperties(tsTNEFParsingProporties);
                            mainOutgoingNonLocalDomainsEnabled.SettingValue = (byte)0;
                        }
                        //
                        mainIncomingExtractAttsOnly.SetLockedBy(xTNEFParsingExtractAttsOnlyLockedBy, xTNEFParsingExtractAttsOnlyAccessLevel);
                        // The extract-only mapping runs after either branch and is independent of
                        // the enabled values. Old "true" gives 1 and old "false" or absent gives 0
                        // on all three fields. An exception in any setter stops the remaining
                        // assignments, and the earlier ones stay.
                        mainIncomingExtractAttsOnly.SetProperties(tsTNEFParsingExtractAttsOnlyProporties);
                        mainIncomingExtractAttsOnly.SettingValue = (tsTNEFParsingExtractAttsOnly ? (byte)1 : (byte)0);
                        //
                        mainOutgoingLocalDomainsExtractAttsOnly.SetLockedBy(xTNEFParsingExtractAttsOnlyLockedBy, xTNEFParsingExtractAttsOnlyAccessLevel);
                        mainOutgoingLocalDomainsExtractAttsOnly.SetProperties(tsTNEFParsingExtractAttsOnlyProporties);
                        mainOutgoingLocalDomainsExtractAttsOnly.SettingValue = (tsTNEFParsingExtractAttsOnly ? (byte)1 : (byte)0);
                        //
                        mainOutgoingNonLocalDomainsExtractAttsOnly.SetLockedBy(xTNEFParsingExtractAttsOnlyLockedBy, xTNEFParsingExtractAttsOnlyAccessLevel);
                        mainOutgoingNonLocalDomainsExtractAttsOnly.SetProperties(tsTNEFParsingExtractAttsOnlyProporties);
                        mainOutgoingNonLocalDomainsExtractAttsOnly.SettingValue = (tsTNEFParsingExtractAttsOnly ? (byte)1 : (byte)0);
                    }
                    catch (Exception) { }
                }
            }

        }

        #endregion Tools

        #region Blackberry direct sync config

        /// <summary>
        /// Blackberry Direct Sync configuration
        /// </summary>
        /// <param name="settingPath"></param>
        /// <param name="configPath"></param>
        /// <returns></returns>
        public bool LoadBlackberryDirectSyncConfig(string settingPath, string configPath)
        {
            // The load runs under m_xmlFileSyncObj, the same lock used by Save and SaveBlacklist,
            // so reading and writing the settings files never overlap.
            lock (m_xmlFileSyncObj)
            {
                // The result reports only whether settingPath could be opened and loaded as XML
                // and the node overload did not throw. A missing BBDirectSyncConfig section or an
                // unreadable config file still gives true.
                return LoadBlackberryDirectSyncConfigThreadUnsafe(settingPath, configPath);
            }
        }

        /// <summary>
        /// Blackberry Direct Sync configuration
        /// </summary>
        /// <param name="settingPath"></param>
        /// <param name="configPath"></param>
        /// <returns></returns>
        private bool LoadBlackberryDirectSyncConfigThreadUnsafe(string settingPath, string configPath)
        {
            // A fresh XmlDocument is built on each call. A missing settingPath, a locked file or
            // malformed XML throws and is turned into false.
            XmlDocument xmlDocument = new XmlDocument();
            FileStream sourceFileStream = null;
            bool result = false;
            try
            {
                sourceFileStream = new FileStream(settingPath, FileMode.Open, FileAccess.Read);
                xmlDocument.Load(sourceFileStream);
                XmlNode xmlRootNode = xmlDocument.DocumentElement;
                // The node overload gets the document root and does all the work. result is set
                // only after it returns without throwing.
                LoadBlackberryDirectSyncConfig(xmlRootNode, configPath);
                result = true;
            }
            catch (Exception) { result = false; }
            finally
            {
                // The file stream is closed whether loading succeeded or failed, and before the
                // lock in the public wrapper is released.
                if (sourceFileStream != null) { sourceFileStream.Close(); }
            }
            return result;
        }

        /// <summary>
        /// Applies the lock and properties from the single BBDirectSyncConfig/Setting node, then
        /// loads its values from the separate config file. Without that node, or with Name or
        /// Properties missing, nothing changes.
        /// </summary>
        private void LoadBlackberryDirectSyncConfig(XmlNode node, string configPath)
        {
            // A null root leaves the settings untouched.
            if (node == null) { return; }
            XmlNode xActionsNode = node.SelectSingleNode("BBDirectSyncConfig/Setting");
            if (xActionsNode == null) { return; }
            // Value is not required here, unlike the TNEF records, because the values come from
            // the file at configPath. LockedBy and AccessLevel may be absent and are passed on as
            // null.
            if ((xActionsNode["Name"] == null) || (xActionsNode["Properties"] == null)) { return; }
            TorlaNorSettingField<Dictionary<string, object>> mainSetting = GetSettingField<Dictionary<string, object>>(BLACKBERRY_CONFIG);
            mainSetting.SetLockedBy(xActionsNode["LockedBy"], xActionsNode["AccessLevel"]);
            mainSetting.SetProperties(xActionsNode["Properties"].InnerText);
            // This call resolves to the overload that takes the setting field, which reads port,
            // LDAP port and host from configPath.
            LoadBlackberryDirectSyncConfig(mainSetting, configPath);
        }

        /// <summary>
        /// Fills port, LDAP port and host from the plain-text file at configPath. Any failure is
        /// swallowed, and values already read stay set.
        /// </summary>
        private void LoadBlackberryDirectSyncConfig(TorlaNorSettingField<Dictionary<string, object>> mainSetting, string configPath)
        {
            FileStream configFileStream = null;
            StreamReader configStreamReader = null;
            try
            {
                // The three subfields must exist in the dictionary. A missing key throws before
                // the file is opened, so nothing is loaded.
                TorlaNorSettingField<UInt16> mainPort = mainSetting.SettingValue[BLACKBERRY_PORT] as TorlaNorSettingField<UInt16>;
                // The as casts yield null when an entry holds a field of a different type. The
                // assignment for that line then throws NullReferenceException, and the inner catch
                // skips only that position.
                TorlaNorSettingField<UInt16> mainLDAPServerPort = mainSetting.SettingValue[BLACKBERRY_LDAP_SERVER_PORT] as TorlaNorSettingField<UInt16>;
                TorlaNorSettingField<string> mainHostName = mainSetting.SettingValue[BLACKBERRY_HOST] as TorlaNorSettingField<string>;

                // The config file is opened only after all three subfields have been looked up, so
                // a missing key leaves no handle to close.
                configFileStream = new FileStream(configPath, FileMode.Open, FileAccess.Read);
                configStreamReader = new StreamReader(configFileStream);
                string strTemp = null;
                // The file is read by position: line 1 is the port, line 2 is the LDAP server
                // port, line 3 is the host name. Lines after the third are ignored.
                for (int i = 0; (i < 3) && (!configStreamReader.EndOfStream); ++i)
                {
                    // A value outside 0..65535 or non-numeric text skips only that line.
                    try
                    {
                        // ReadLine runs inside the per-line try, so a read error skips only that
                        // position. An error from the EndOfStream check in the loop condition
                        // reaches the outer catch and ends the load.
                        strTemp = configStreamReader.ReadLine();
                        // An empty line still uses up its position. For example, a blank first
                        // line leaves the port unchanged and the next line is still read as the
                        // LDAP port.
                        if (string.IsNullOrEmpty(strTemp))
                        {
                            continue;
                        }
                        // The loop counter alone decides which field a line fills. Lines "110",
                        // "abc", "x" set the port to 110, leave the LDAP port unchanged after
                        // FormatException, and set the host to "x".
                        switch (i)
                        {
                            case 0:
                                mainPort.SettingValue = Convert.ToUInt16(strTemp);
                                break;
                            case 1:
                                mainLDAPServerPort.SettingValue = Convert.ToUInt16(strTemp);
                                break;
                            case 2:
                                // The host line is stored as read, with no trimming or validation,
                                // so spaces around a name are kept.
                                mainHostName.SettingValue = strTemp;
                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
            finally
            {
                // The reader and the stream are closed in that order, and each only if it was
                // created.
                if (configStreamReader != null) { configStreamReader.Close(); }
                if (configFileStream != null) { configFileStream.Close(); }
            }
        }

        #endregion Blackberry direct sync config


        #region Blackberry direct sync authentication domain list

        /// <summary>
        /// Blackberry Direct Sync authentication domain list
        /// </summary>
        /// <param name="settingPath"></param>
        /// <param name="configPath"></param>
        /// <returns></returns>
        public bool LoadBlackberryDirectSyncAuthList(string settingPath, string configPath)
        {
            // The same m_xmlFileSyncObj lock as the other loaders and the savers keeps this read
            // from overlapping a save.
            lock (m_xmlFileSyncObj)
            {
                return LoadBlackberryDirectSyncAuthListThreadUnsafe(settingPath, configPath);
            }
        }

        /// <summary>
        /// Blackberry Direct Sync authentication domain list
        /// </summary>
        /// <param name="settingPath"></param>
        /// <param name="configPath"></param>
        /// <returns></returns>
        private bool LoadBlackberryDirectSyncAuthListThreadUnsafe(string settingPath, string configPath)
        {
            // This follows the same pattern as the sync config loader: false only when settingPath
            // cannot be opened or parsed or the node overload throws.
            XmlDocument xmlDocument = new XmlDocument();
            FileStream sourceFileStream = null;
            bool result = false;
            try
            {
                sourceFileStream = new FileStream(settingPath, FileMode.Open, FileAccess.Read);
                xmlDocument.Load(sourceFileStream);
                XmlNode xmlRootNode = xmlDocument.DocumentElement;
                LoadBlackberryDirectSyncAuthList(xmlRootNode, configPath);
                result = true;
            }
            catch (Exception) { result = false; }
            finally
            {
                if (sourceFileStream != null) { sourceFileStream.Close(); }
            }
            return result;
        }

        /// <summary>
        /// Reads the single BBDirectSyncAuthList/Setting node, applies its lock and properties to
        /// the auth-list field, then loads the domains from configPath. A null root, a missing
        /// node, or a missing Name or Properties leaves everything unchanged.
        /// </summary>
        private void LoadBlackberryDirectSyncAuthList(XmlNode node, string configPath)
        {
            if (node == null) { return; }
            XmlNode xActionsNode = node.SelectSingleNode("BBDirectSyncAuthList/Setting");
            if (xActionsNode == null) { return; }
            // As with the sync config, Value is not required because the list content comes from
            // configPath.
            if ((xActionsNode["Name"] == null) || (xActionsNode["Properties"] == null)) { return; }
            TorlaNorSettingField<List<string>> mainSetting = GetSettingField<List<string>>(BLACKBERRY_AUTH_LIST);
            mainSetting.SetLockedBy(xActionsNode["LockedBy"], xActionsNode["AccessLevel"]);
            mainSetting.SetProperties(xActionsNode["Properties"].InnerText);
            // This resolves to the overload taking a List<string> field, which replaces the list
            // with the lines of configPath.
            LoadBlackberryDirectSyncAuthList(mainSetting, configPath);
        }

        /// <summary>
        /// Replaces the domain list with the non-empty lines of configPath. As with LoadBackup, a
        /// read failure after Clear leaves the list empty.
        /// </summary>
        private void LoadBlackberryDirectSyncAuthList(TorlaNorSettingField<List<string>> s, string configPath)
        {
            FileStream listFileStream = null;
            StreamReader listStreamReader = null;
            try
            {
                listFileStream = new FileStream(configPath, FileMode.Open, FileAccess.Read);
                listStreamReader = new StreamReader(listFileStream);
                s.SettingValue.Clear();
                List<string> lsNew = new List<string>();
                string strTemp = null;
                // The loop tests EndOfStream before each ReadLine. A file "a", "b" with a trailing
                // newline yields exactly ["a", "b"]. Duplicates and lines of spaces are kept,
                // since only empty lines are dropped.
                while (!listStreamReader.EndOfStream)
                {
                    strTemp = listStreamReader.ReadLine();
                    if (!string.IsNullOrEmpty(strTemp))
                    {
                        lsNew.Add(strTemp);
                    }
                }
                // The new list replaces the field's value only after the whole file has been read.
                // The old list object was already cleared on entry.
                s.SettingValue = lsNew;
            }
            catch (Exception) { }
            finally
            {
                if (listStreamReader != null) { listStreamReader.Close(); }
                if (listFileStream != null) { listFileStream.Close(); }
            }
        }

        #endregion Blackberry direct sync authentication domain list


        #region Message rule related

        /// <summary>
        /// Takes the shared file lock around the rule load. The result is false when the settings
        /// file cannot be opened or parsed, or when the node overload throws.
        /// </summary>
        public bool LoadMessageRule(string settingPath, string listPath)
        {
            lock (m_xmlFileSyncObj)
            {
                return LoadMessageRuleThreadUnsafe(settingPath, listPath);
            }
        }


        /// <summary>
        /// Unlike the sync loaders, an XML document with no root element returns false.
        /// </summary>
        private bool LoadMessageRuleThreadUnsafe(string settingPath, string listPath)
        {
            XmlDocument xmlDocument = new XmlDocument();
            FileStream sourceFileStream = null;
            bool result = false;
            try
            {
                sourceFileStream = new FileStream(settingPath, FileMode.Open, FileAccess.Read);
                xmlDocument.Load(sourceFileStream);
                XmlNode xmlRootNode = xmlDocument.DocumentElement;
                if (xmlRootNode != null)
                {
                    // Only the rule section of the root is used. listPath is passed through to the
                    // rule restore step.
                    LoadMessageRule(xmlRootNode, listPath);
                    result = true;
                }
            }
            catch (Exception) { result = false; }
            finally
            {
                if (sourceFileStream != null) { sourceFileStream.Close(); }
            }
            return result;
        }

        /// <summary>
        /// Applies the lock and properties from MessageRule/Setting to the rule field for this
        /// object's level, then restores the rules from listPath. A missing node, or a missing Name
        /// or Properties, returns without changes.
        /// </summary>
        private void LoadMessageRule(XmlNode node, string listPath)
        {
            if (node == null) { return; }
            XmlNode xActionsNode = node.SelectSingleNode("MessageRule/Setting");
            if (xActionsNode == null) { return; }
            if ((xActionsNode["Name"] == null) || (xActionsNode["Properties"] == null)) { return; }
            // Each level reads a different rule constant, so a domain-level object never touches
            // the system rule list.
            TorlaNorSettingField<List<MessageRules.TorlaNorMessageRule>> mainSetting = null;
            // The rule field depends on the concrete level. Any other subclass leaves mainSetting
            // null, and the next line then throws, which the caller catches and turns into false.
            if (this is TorlaNorSettingsSystemLevel)
            {
                mainSetting = GetSettingField<List<MessageRules.TorlaNorMessageRule>>(MESSAGE_RULE_SYSTEM);
            }
            else if (this is TorlaNorSettingsDomainLevel)
            {
                mainSetting = GetSettingField<List<MessageRules.TorlaNorMessageRule>>(MESSAGE_RULE_DOMAIN);
            }
            else if (this is TorlaNorSettingsGroupPolicyLevel)
            {
                mainSetting = GetSettingField<List<MessageRules.TorlaNorMessageRule>>(MESSAGE_RULE_GROUP);
            }
            else if (this is TorlaNorSettingsUserLevel)
            {
                mainSetting = GetSettingField<List<MessageRules.TorlaNorMessageRule>>(MESSAGE_RULE_USER);
            }
            mainSetting.SetLockedBy(xActionsNode["LockedBy"], xActionsNode["AccessLevel"]);
            // Properties must be present, as checked above. LockedBy and AccessLevel may be null.
            mainSetting.SetProperties(xActionsNode["Properties"].InnerText);
            LoadMessageRule(mainSetting, listPath);
        }

        /// <summary>
        /// Clear runs before Restore, so if Restore throws, the existing rule list is left empty
        /// rather than unchanged.
        /// </summary>
        private void LoadMessageRule(TorlaNorSettingField<List<MessageRules.TorlaNorMessageRule>> s, string listPath)
        {

            try
            {
                s.SettingValue.Clear();
                // The list returned by Restore replaces the field's value. The cleared old list
                // object is not refilled.
                List<MessageRules.TorlaNorMessageRule> ls = MessageRules.TorlaNorMessageRule.Restore(listPath);
                s.SettingValue = ls;
            }
            catch (Exception) { }
        }

        #endregion

        #region Save

        /// <summary>
        /// Save shares the file lock with the loaders and SaveBlacklist. Exceptions thrown inside,
        /// such as a missing users directory, pass out through the lock, which is released on the
        /// way.
        /// </summary>
        public bool Save()
        {
            lock (m_xmlFileSyncObj)
            {
                return SaveThreadUnsafe();
            }
        }

        /// <summary>
        /// Each owner type writes Setting.xml in its own folder: the users directory for the
        /// manager, a domain folder for a domain, domain/account for a user. A group policy writes
        /// &lt;name&gt;.xmlgp in its domain folder. In each case the current file is copied to
        /// .bak, the new content is written to .tmp, and that .tmp is moved into place through
        /// TrySaveRenameFile with .ori. A failed write deletes .tmp and leaves the live file
        /// untouched. If Owner matches none of these types, nothing is written and the method
        /// returns false.
        /// </summary>
        private bool SaveThreadUnsafe()
        {
            // Every path below is built under UsersDirectory, which must already exist.
            string usersPath = UsersDirectory;
            string settingFileName = "Setting.xml";
            // The four names share one stem: the live file, .tmp for the new content, .ori passed
            // to the rename step, and .bak for the copy taken before writing.
            string settingFileNameForTemp = settingFileName + ".tmp";
            string settingFileNameForOri = settingFileName + ".ori";
            string settingFileNameForBackup = settingFileName + ".bak";
            string filePath = null;
            string fileTempPath = null;
            string fileOriPath = null;
            string backupFilePath = null;
            // saveResult stays false unless some owner branch runs and writes.
            bool saveResult = false;

            if (!Directory.Exists(usersPath))
            {
                // A missing users directory is reported by throwing, not by returning false.
                throw new Exception("Configuration not found.");
            }

            // These checks are separate ifs, not else-ifs. An owner matching more than one type is
            // saved more than once, and the return value reflects only the last save.
            if (Owner is TorlaNorConfigManager)
            {
                // Each owner branch rethrows whatever it catches, so Save either returns the
                // rename result or throws.
                try
                {
                    filePath = Path.Combine(usersPath, settingFileName);
                    fileTempPath = Path.Combine(usersPath, settingFileNameForTemp);
                    fileOriPath = Path.Combine(usersPath, settingFileNameForOri);
                    backupFilePath = Path.Combine(usersPath, settingFileNameForBackup);

                    // The backup is taken before the new content is written, so .bak keeps the
                    // last good file even if the rename below fails.
                    TorlaNorUtils.CopyFile(filePath, backupFilePath);
                    // The new content goes to .tmp first, so a write that fails midway never
                    // touches Setting.xml.
                    saveResult = SaveToFile(fileTempPath);
                    if (saveResult == false)
                    {
                        TorlaNorUtils.QuietFileDelete(fileTempPath);
                    }
                    else
                    {
                        // The result of the rename step becomes the save result. A .tmp that wrote
                        // successfully is never deleted here.
                        saveResult = TorlaNorUtils.TrySaveRenameFile(filePath, fileTempPath, fileOriPath);
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            if (Owner is TorlaNorDomainBase)
            {
                try
                {
                    TorlaNorDomainBase domainBase = Owner as TorlaNorDomainBase;
                    // The domain folder is named by DomainName directly under the users directory.
                    // Unlike the user folder, it is never created here.
                    string domainPath = Path.Combine(usersPath, domainBase.DomainName);
                    if (!Directory.Exists(domainPath))
                    {
                        throw new Exception("Domain not found.");
                    }
                    filePath = Path.Combine(domainPath, settingFileName);
                    fileTempPath = Path.Combine(domainPath, settingFileNameForTemp); ;
                    fileOriPath = Path.Combine(domainPath, settingFileNameForOri);
                    backupFilePath = Path.Combine(domainPath, settingFileNameForBackup);

                    TorlaNorUtils.CopyFile(filePath, backupFilePath);
                    // This uses the same .bak, .tmp and rename sequence as the manager branch,
                    // with all four files inside the domain folder.
                    saveResult = SaveToFile(fileTempPath);
                    if (saveResult == false)
                    {
                        TorlaNorUtils.QuietFileDelete(fileTempPath);
                    }
                    else
                    {
                        saveResult = TorlaNorUtils.TrySaveRenameFile(filePath, fileTempPath, fileOriPath);
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            if (Owner is TorlaNorUser)
            {
                try
                {
                    TorlaNorUser user = Owner as TorlaNorUser;
                    // The user's file lives at users/<domain>/<account>/Setting.xml. The domain
                    // comes from the user's Domain, not from the account name.
                    string userDomainPath = Path.Combine(usersPath, user.Domain.DomainName);
                    if (!Directory.Exists(userDomainPath))
                    {
                        throw new Exception("Domain not found.");
                    }
                    string usersPathUser = Path.Combine(userDomainPath, user.AccountName);
                    if (!Directory.Exists(usersPathUser))
                    {
                        // The user folder is created on demand, but the domain folder must already
                        // exist.
                        Directory.CreateDirectory(usersPathUser);
                    }
                    filePath = Path.Combine(usersPathUser, settingFileName);
                    fileTempPath = Path.Combine(usersPathUser, settingFileNameForTemp);
                    fileOriPath = Path.Combine(usersPathUser, settingFileNameForOri);
                    backupFilePath = Path.Combine(usersPathUser, settingFileNameForBackup);

                    TorlaNorUtils.CopyFile(filePath, backupFilePath);
                    // This uses the same write-then-rename sequence for the user folder. The
                    // directory created above may hold only the new files.
                    saveResult = SaveToFile(fileTempPath);
                    if (saveResult == false)
                    {
                        TorlaNorUtils.QuietFileDelete(fileTempPath);
                    }
                    else
                    {
                        saveResult = TorlaNorUtils.TrySaveRenameFile(filePath, fileTempPath, fileOriPath);
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            if (Owner is TorlaNorGroupPolicy)
            {
                try
                {
                    TorlaNorGroupPolicy gp = Owner as TorlaNorGroupPolicy;
                    string gpDomainPath = Path.Combine(usersPath, gp.Domain.DomainName);
                    if (!Directory.Exists(gpDomainPath))
                    {
                        throw new Exception("Domain not found.");
                    }
                    // The group policy name forms the file stem. A policy named gp1 uses gp1.xmlgp
                    // with gp1.xmlgp.tmp, .ori and .bak alongside it in the domain folder.
                    filePath = Path.Combine(gpDomainPath, string.Format("{0}.xmlgp", gp.GroupPolicyName));
                    fileTempPath = Path.Combine(gpDomainPath, string.Format("{0}.xmlgp.tmp", gp.GroupPolicyName));
                    fileOriPath = Path.Combine(gpDomainPath, string.Format("{0}.xmlgp.ori", gp.GroupPolicyName));
                    backupFilePath = Path.Combine(gpDomainPath, string.Format("{0}.xmlgp.bak", gp.GroupPolicyName));

                    TorlaNorUtils.CopyFile(filePath, backupFilePath);
                    saveResult = SaveToFile(fileTempPath);
                    if (saveResult == false)
                    {
                        TorlaNorUtils.QuietFileDelete(fileTempPath);
                    }
                    else
                    {
                        saveResult = TorlaNorUtils.TrySaveRenameFile(filePath, fileTempPath, fileOriPath);
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            // This is the result of the last owner branch that ran, or false if none did.
            return saveResult;
        }

        /// <summary>
        /// Writes the whole settings tree to path and returns false on any error. Which sections
        /// are written depends on the level: system, domain and group share a common set, system
        /// adds its server sections, domain adds antispam and antivirus, and user has its own set.
        /// </summary>
        private bool SaveToFile(string path)
        {
            XmlWriterSettings xmlSettings = new XmlWriterSettings();
            xmlSettings.Indent = true;
            xmlSettings.IndentChars = "\t";
            xmlSettings.ConformanceLevel = ConformanceLevel.Document;
            // With CheckCharacters off, the writer does not reject characters that are invalid in
            // XML, so such a value is written instead of failing the save.
            xmlSettings.CheckCharacters = false;
            // CloseOutput is false, so the writer leaves the file stream open. The finally block
            // closes it separately.
            xmlSettings.CloseOutput = false;
            xmlSettings.OmitXmlDeclaration = false;

            FileStream fileStream = null;
            XmlWriter xmlWriter = null;
            bool result = false;
            try
            {
                // FileMode.Create truncates any stale .tmp from an earlier attempt. FileShare.None
                // keeps other opens out while writing.
                fileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
                xmlWriter = XmlWriter.Create(fileStream, xmlSettings);
                xmlWriter.WriteStartDocument();
                // Every section is written inside a single TorlaNorSettings root element, in the
                // order of the calls below.
                xmlWriter.WriteStartElement("TorlaNorSettings");
                //
                xmlWriter.WriteStartElement("PasswordInB64");
                // PasswordInB64 is always written as true, so every saved file is marked as using
                // Base64 passwords.
                xmlWriter.WriteValue(true);
                xmlWriter.WriteEndElement();
                //
                if (this is TorlaNorSettingsSystemLevel || this is TorlaNorSettingsDomainLevel || this is TorlaNorSettingsGroupPolicyLevel)
                {
                    // Each Save call writes its own section into the open writer. An exception
                    // from any of them fails the whole file, and the caller then deletes the .tmp.
                    SaveQuotaLimits(xmlWriter);
                    SaveAutoReply(xmlWriter);
                    SaveWebGeneral(xmlWriter);
                    SaveWebReading(xmlWriter);
                    SaveWebSending(xmlWriter);
                    SaveWebComposing(xmlWriter);
                    SaveWebReadReceipt(xmlWriter);
                    SaveWebMaintenanceDelPerm(xmlWriter);
                    SaveSignature(xmlWriter);
                    SaveMessageTracking(xmlWriter);
                    SavePermission(xmlWriter);
                    SaveMsgProcessingTNEFParsing(xmlWriter);
                    if (this is TorlaNorSettingsSystemLevel)
                    {
                        // The system level appends its server, logging, license, list and
                        // certificate sections after the shared set.
                        SaveSMTPServer(xmlWriter);
                        SaveSMTPDelivery(xmlWriter);
                        SaveSMTPSecurity(xmlWriter);
                        SaveSMTPGateway(xmlWriter);
                        SavePOP3Server(xmlWriter);
                        SaveIMAPServer(xmlWriter);
                        SaveLDAPServer(xmlWriter);
                        SaveStorageEngine(xmlWriter);
                        SaveMiscellaneous(xmlWriter);
                        SavePOP3Download(xmlWriter);
                        SaveLogging(xmlWriter);
                        SaveLicense(xmlWriter);
                        SaveMsgProcessingTNEFParsing(xmlWriter);
                        SaveAntispam(xmlWriter);
                        SaveAntivirus(xmlWriter);
                        SaveSecurityTrustedIP(xmlWriter);
                        SaveSMTPRelay(xmlWriter);
                        SaveSchedulePOP3Download(xmlWriter);
                        SaveSMTPDomainAliasing(xmlWriter);
                        SaveSSLCertificateList(xmlWriter);
                    }
                    else if (this is TorlaNorSettingsDomainLevel)
                    {
                        SaveAntispam(xmlWriter);
                        SaveAntivirus(xmlWriter);
                    }
                }
                else if (this is TorlaNorSettingsUserLevel)
                {
                    // The user level writes Forwarding, WebSignature and POP3DownloadAccount,
                    // which no other level writes here, and does not write Signature.
                    SaveQuotaLimits(xmlWriter);
                    SaveForwarding(xmlWriter);
                    SaveAutoReply(xmlWriter);
                    SaveWebGeneral(xmlWriter);
                    SaveWebReading(xmlWriter);
                    SaveWebSending(xmlWriter);
                    SaveWebComposing(xmlWriter);
                    SaveWebSignature(xmlWriter);
                    SaveWebReadReceipt(xmlWriter);
                    SaveWebMaintenanceDelPerm(xmlWriter);
                    SaveMessageTracking(xmlWriter);
                    SavePermission(xmlWriter);
                    SaveMsgProcessingTNEFParsing(xmlWriter);
                    SavePOP3DownloadAccount(xmlWriter);
                }
                // If this object is none of the four levels, the file holds only the root and
                // PasswordInB64, and the method still returns true.
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();
                // Flush pushes the buffered XML to the file stream before result is set. A flush
                // failure therefore returns false.
                xmlWriter.Flush();
                result = true;
            }
            catch (Exception) { result = false; }
            finally
            {
                // The writer is closed before the stream. Because CloseOutput is false, the stream
                // needs its own Close.
                if (xmlWriter != null) { xmlWriter.Close(); }
                if (fileStream != null) { fileStream.Close(); }
            }
            return result;
        }

        #region Save Backup

        /// <summary>
        /// Takes the same lock as Save, so the settings file and the blacklist files are never
        /// written at the same time.
        /// </summary>
        public bool SaveBlacklist()
        {
            lock (m_xmlFileSyncObj)
            {
                return SaveBlacklistThreadUnsafe();
            }
        }

        /// <summary>
        /// Each save writes two files: Blacklist.xml, the setting file, and a level-named blacklist
        /// file. The second is written only after the first succeeds, and both use the same .bak,
        /// .tmp and .ori steps.
        /// </summary>
        private bool SaveBlacklistThreadUnsafe()
        {
            string usersPath = UsersDirectory;
            string settingFileName = "Blacklist.xml";
            string settingFileNameForTemp = settingFileName + ".tmp";
            string settingFileNameForOri = settingFileName + ".ori";
            string settingFileNameForBackup = settingFileName + ".bak";
            // These four names are for the second file, the level-named blacklist, whose stem is
            // chosen in each owner branch.
            string backupFileName = null;
            string backupTempFileName = null;
            string backupOriFileName = null;
            string backupBackupFileName = null;
            string filePath = null;
            string fileTempPath = null;
            string fileOriPath = null;
            string backupFilePath = null;
            bool saveResult = false;
            // backupSaveResult stays false unless the setting file was saved, which makes the
            // combined result false in that case too.
            bool backupSaveResult = false;

            if (!Directory.Exists(usersPath))
            {
                throw new Exception("Configuration not found.");
            }

            if (Owner is TorlaNorConfigManager)
            {
                // Obtain path and save to temp for setting file.
                try
                {
                    filePath = Path.Combine(usersPath, settingFileName);
                    fileTempPath = Path.Combine(usersPath, settingFileNameForTemp);
                    fileOriPath = Path.Combine(usersPath, settingFileNameForOri);
                    backupFilePath = Path.Combine(usersPath, settingFileNameForBackup);

                    TorlaNorUtils.CopyFile(filePath, backupFilePath);
                    // The ListLevel argument tells SaveBlacklistSetting which level it is writing:
                    // System here, Domain and User in the later branches.
                    saveResult = SaveBlacklistSetting(fileTempPath, TorlaNorFoldersManager.ListLevel.System);
                    if (saveResult == false)
                    {
                        TorlaNorUtils.QuietFileDelete(fileTempPath);
                    }
                    else
                    {
                        saveResult = TorlaNorUtils.TrySaveRenameFile(filePath, fileTempPath, fileOriPath);
                    }

                    // Backup file
                    if (saveResult == true)
                    {
                        // For the manager, the second file is blacklist.system in the users
                        // directory, with .tmp, .ori and .bak next to it.
                        backupFileName = "blacklist.system";
                        backupTempFileName = backupFileName + ".tmp";
                        backupOriFileName = backupFileName + ".ori";
                        backupBackupFileName = backupFileName + ".bak";
                        filePath = Path.Combine(usersPath, backupFileName);
                        fileTempPath = Path.Combine(usersPath, backupTempFileName);
                        fileOriPath = Path.Combine(usersPath, backupOriFileName);
                        backupFilePath = Path.Combine(usersPath, backupBackupFileName);

                        TorlaNorUtils.CopyFile(filePath, backupFilePath);
                        // This is the two-argument SaveBlacklist overload, not the public
                        // parameterless one, and it writes the level blacklist into the .tmp path.
                        backupSaveResult = SaveBlacklist(fileTempPath, TorlaNorFoldersManager.ListLevel.System);
                        if (backupSaveResult == false)
                        {
                            TorlaNorUtils.QuietFileDelete(fileTempPath);
                        }
                        else
                        {
                            backupSaveResult = TorlaNorUtils.TrySaveRenameFile(filePath, fileTempPath, fileOriPath);
                        }
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            if (Owner is TorlaNorDomainBase)
            {
                try
                {
                    TorlaNorDomainBase domainBase = Owner as TorlaNorDomainBase;
                    // The domain branch writes both files in the domain folder and throws if that
                    // folder is missing.
                    string domainPath = Path.Combine(usersPath, domainBase.DomainName);
                    if (!Directory.Exists(domainPath))
                    {
                        throw new Exception("Domain not found.");
                    }
                    filePath = Path.Combine(domainPath, settingFileName);
                    fileTempPath = Path.Combine(domainPath, settingFileNameForTemp); ;
                    fileOriPath = Path.Combine(domainPath, settingFileNameForOri);
                    backupFilePath = Path.Combine(domainPath, settingFileNameForBackup);

                    TorlaNorUtils.CopyFile(filePath, backupFilePath);
                    saveResult = SaveBlacklistSetting(fileTempPath, TorlaNorFoldersManager.ListLevel.Domain);
                    if (saveResult == false)
                    {
                        TorlaNorUtils.QuietFileDelete(fileTempPath);
                    }
                    else
                    {
                        saveResult = TorlaNorUtils.TrySaveRenameFile(filePath, fileTempPath, fileOriPath);
                    }

                    // Backup file
                    if (saveResult == true)
                    {
                        // For a domain the second file is blacklist.domain, written only after
                        // Blacklist.xml was renamed into place.
                        backupFileName = "blacklist.domain";
                        backupTempFileName = backupFileName + ".tmp";
                        backupOriFileName = backupFileName + ".ori";
                        backupBackupFileName = backupFileName + ".bak";
                        filePath = Path.Combine(domainPath, backupFileName);
                        fileTempPath = Path.Combine(domainPath, backupTempFileName);
                        fileOriPath = Path.Combine(domainPath, backupOriFileName);
                        backupFilePath = Path.Combine(domainPath, backupBackupFileName);

                        TorlaNorUtils.CopyFile(filePath, backupFilePath);
                        backupSaveResult = SaveBlacklist(fileTempPath, TorlaNorFoldersManager.ListLevel.Domain);
                        if (backupSaveResult == false)
                        {
                            TorlaNorUtils.QuietFileDelete(fileTempPath);
                        }
                        else
                        {
                            backupSaveResult = TorlaNorUtils.TrySaveRenameFile(filePath, fileTempPath, fileOriPath);
                        }
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            if (Owner is TorlaNorUser)
            {
                // Obtain user document path.
                try
                {
                    TorlaNorUser user = Owner as TorlaNorUser;
                    string userDomainPath = Path.Combine(usersPath, user.Domain.DomainName);
                    if (!Directory.Exists(userDomainPath))
                    {
                        throw new Exception("Domain not found.");
                    }
                    string usersPathUser = Path.Combine(userDomainPath, user.AccountName);
                    if (!Directory.Exists(usersPathUser))
                    {
                        // As in Save, a missing user folder is created, but a missing domain
                        // folder throws.
                        Directory.CreateDirectory(usersPathUser);
                    }
                    filePath = Path.Combine(usersPathUser, settingFileName);
                    fileTempPath = Path.Combine(usersPathUser, settingFileNameForTemp);
                    fileOriPath = Path.Combine(usersPathUser, settingFileNameForOri);
                    backupFilePath = Path.Combine(usersPathUser, settingFileNameForBackup);

                    TorlaNorUtils.CopyFile(filePath, backupFilePath);
                    saveResult = SaveBlacklistSetting(fileTempPath, TorlaNorFoldersManager.ListLevel.User);
                    if (saveResult == false)
                    {
                        TorlaNorUtils.QuietFileDelete(fileTempPath);
                    }
                    else
                    {
                        saveResult = TorlaNorUtils.TrySaveRenameFile(filePath, fileTempPath, fileOriPath);
                    }

                    // Backup file
                    if (saveResult == true)
                    {
                        // For a user the second file is blacklist.user in the account folder.
                        backupFileName = "blacklist.user";
                        backupTempFileName = backupFileName + ".tmp";
                        backupOriFileName = backupFileName + ".ori";
                        backupBackupFileName = backupFileName + ".bak";
                        filePath = Path.Combine(usersPathUser, backupFileName);
                        fileTempPath = Path.Combine(usersPathUser, backupTempFileName);
                        fileOriPath = Path.Combine(usersPathUser, backupOriFileName);
                        backupFilePath = Path.Combine(usersPathUser, backupBackupFileName);

                        TorlaNorUtils.CopyFile(filePath, backupFilePath);
                        backupSaveResult = SaveBlacklist(fileTempPath, TorlaNorFoldersManager.ListLevel.User);
                        if (backupSaveResult == false)
                        {
                            TorlaNorUtils.QuietFileDelete(fileTempPath);
                        }
                        else
                        {
                            // If Blacklist.xml is replaced but this rename fails, the method
                            // returns false even though the setting file on disk is already new.
                            backupSaveResult = TorlaNorUtils.TrySaveRenameFile(filePath, fileTempPath, fileOriPath);
                        }
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }


            // True only when both the setting file and the level blacklist file were saved. Owners
            // other than the manager, a domain or a user write nothing and return false.
            return saveResult & backupSaveResult;
        }


        /// <summary>
        /// SaveWhitelist takes the same m_xmlFileSyncObj lock as the other savers and loaders
        /// before it delegates.
        /// </summary>
        public bool SaveWhitelist()
        {
            lock (m_xmlFileSyncObj)
            {
                return SaveWhitelistThreadUnsafe();
            }
        }

        #endregion Save Backup

        #endregion Save
    }
}
