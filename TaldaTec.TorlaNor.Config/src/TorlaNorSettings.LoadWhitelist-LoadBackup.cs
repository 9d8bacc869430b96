/*
 * Reads configuration sections from an XML document into the settings object's typed fields. Most
 * section loaders select the Setting elements under their section, skip any that lack the child
 * elements they require, and switch on the Name text. For a matching name they fetch the field
 * through GetSettingField, apply the LockedBy and AccessLevel elements and the Properties text,
 * then convert and store the Value text. In the section loops an exception inside one setting is
 * caught, so the remaining settings still load. Whitelist entries are read from a separate text
 * file, and LoadBackup applies a backup file's Backup section under a lock, and only for a
 * system-level instance owned by TorlaNorConfigManager.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Timers;


namespace TaldaTec.TorlaNor.Config
{
    #region class TorlaNorSettings
    public partial class TorlaNorSettings : MarshalByRefObject
    {

        #region private methods
        /// <summary>
        /// Lock and properties come from the first Whitelist/Setting element under node, and the
        /// entries come from the text file at listPath. A null node, no such element, or an element
        /// missing Name or Properties returns early, leaving the field untouched and the file
        /// unread.
        /// </summary>
        private void LoadWhitelist(XmlNode node, TorlaNorFoldersManager.ListLevel listLevel, string listPath)
        {
            if (node == null) {
                return;
            }

            // SelectSingleNode returns only the first match, so any further Whitelist/Setting
            // elements are ignored; the Name text is checked for presence but never compared with
            // a constant here.
            XmlNode n = node.SelectSingleNode("Whitelist/Setting");
            if (n == null) {
                return;
            }

            // Unlike the section loops below, a malformed element here ends the whole load instead
            // of skipping to a next setting, because there is only one element to read.
            if (n["Name"] == null || n["Properties"] == null) {
                return;	// mis-formatted setting in configuration file
            }

            TorlaNorSettingFieldStringList s = null;
            // The list level alone decides which of the three whitelist fields receives the data,
            // so one routine serves system, domain and user configuration files.
            switch (listLevel) {
                case TorlaNorFoldersManager.ListLevel.System:
                    s = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(TorlaNorSettings.WHITELIST_SYSTEM);
                    break;
                case TorlaNorFoldersManager.ListLevel.Domain:
                    s = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(TorlaNorSettings.WHITELIST_DOMAIN);
                    break;
                case TorlaNorFoldersManager.ListLevel.User:
                    s = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(TorlaNorSettings.WHITELIST_USER);
                    break;
            }

            // Lock and properties are applied before the file is opened, so they take effect even
            // when the file at listPath is missing; in that case the field keeps its earlier
            // entries with the new lock and properties.
            s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
            s.SetProperties(n["Properties"].InnerText);

            // The file read is shared with any other caller of LoadBlackWhitelist, so the line
            // rules described there apply to whitelists too.
            LoadBlackWhitelist(s, listPath);
        }
        
        /// <summary>
        /// Replaces the list value of s with the non-empty lines of the text file at listPath, kept
        /// in file order and untrimmed. For a file holding the lines "a", "", " ", "b" the result
        /// is ["a", " ", "b"]. Every exception is swallowed, so the caller gets no signal that the
        /// file was missing or unreadable.
        /// </summary>
        private void LoadBlackWhitelist(TorlaNorSettingFieldStringList s, string listPath)
        {
            FileStream fs = null;
            StreamReader sr = null;

            try
            {
                // If opening fails, for example because the file doesn't exist or can't be read,
                // the exception jumps to the catch before Clear runs, so the field keeps the
                // entries it had.
                fs = new FileStream(listPath, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs);
                // From this point the old entries are gone: the new list is assigned only after
                // the whole file has been read, so an exception while reading leaves the field
                // holding an empty list.
                s.SettingValue.Clear();	// clears default values

                // Entries are gathered in a fresh list and stored in one assignment, so the field
                // is never seen half filled from this file.
                List<string> newList = new List<string>();
                string line = null;
                while ((line = sr.ReadLine()) != null)
                {
                    // IsNullOrEmpty drops only zero-length lines; a line of spaces or tabs passes
                    // and is stored as is. Duplicate lines are all kept.
                    if (!string.IsNullOrEmpty(line))
                    {
                        newList.Add(line);
                    }
                }

                s.SettingValue = newList;
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closing here runs on every path, including after an exception, so the file
                // handle is released even when reading fails partway.
                if (sr != null)
                    sr.Close();
                if (fs != null)
                    fs.Close();
            }
        }
        #endregion

        /// <summary>
        /// For each Miscellaneous/Setting element with Name and Properties, stores the raw Value
        /// text into the matching string field; names with no case are ignored. Only
        /// MISC_DEFAULT_DOMAIN checks for a Value element first. For the other names a missing
        /// Value makes the InnerText access throw, and the catch then skips the setting after its
        /// lock and properties were already applied.
        /// </summary>
        protected virtual void LoadMiscellaneous(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList nl = node.SelectNodes("Miscellaneous/Setting");

            foreach (XmlNode n in nl)
            {
                // Value is left out of this shared check because each case decides on its own
                // whether it needs one.
                if (n["Name"] == null || n["Properties"] == null)
                {
                    continue;	// mis-formatted setting in configuration file
                }

                // The try sits inside the loop, so an exception in one setting ends only that
                // setting and the loop goes on with the next element.
                try
                {
                    switch (n["Name"].InnerText)
                    {
                        case TorlaNorSettings.MISC_DEFAULT_DOMAIN:
                            {
                                if (n["Value"] == null)
                                {
                                    // Inside the switch, continue moves to the next Setting
                                    // element of the loop; this setting is skipped before its
                                    // field is touched at all.
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<string> s = this.GetSettingField<string>(TorlaNorSettings.MISC_DEFAULT_DOMAIN);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                // The text is stored exactly as found, with no trimming and no
                                // validation.
                                s.SettingValue = n["Value"].InnerText;
                                break;
                            }
                        case TorlaNorSettings.MISC_ADMIN_PASSWORD:
                            {
                                TorlaNorSettingField<string> s = this.GetSettingField<string>(TorlaNorSettings.MISC_ADMIN_PASSWORD);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                // With no Value element this line throws; because SetLockedBy and
                                // SetProperties ran first, the field ends up with new lock and
                                // properties but its old value.
                                s.SettingValue = n["Value"].InnerText;
                                break;
                            }
                        case TorlaNorSettings.MISC_HTTP_PROXY_HOST:
                            {
                                TorlaNorSettingField<string> s = this.GetSettingField<string>(TorlaNorSettings.MISC_HTTP_PROXY_HOST);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = n["Value"].InnerText;
                                break;
                            }
                        case TorlaNorSettings.MISC_HTTP_PROXY_PORT:
                            {
                                TorlaNorSettingField<string> s = this.GetSettingField<string>(TorlaNorSettings.MISC_HTTP_PROXY_PORT);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                // The port is kept as a string: no numeric check is made, so text
                                // such as "abc" loads without error.
                                s.SettingValue = n["Value"].InnerText;
                                break;
                            }
                        case TorlaNorSettings.MISC_HOST_NAME:
                            {
                                TorlaNorSettingField<string> s = this.GetSettingField<string>(TorlaNorSettings.MISC_HOST_NAME);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = n["Value"].InnerText;
                                break;
                            }
                        case TorlaNorSettings.MISC_WEBMAIL_ADDRESS:
                            {
                                TorlaNorSettingField<string> s = this.GetSettingField<string>(TorlaNorSettings.MISC_WEBMAIL_ADDRESS);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = n["Value"].InnerText;
                                break;
                            }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Name, Value and Properties are all required up front, so no case needs its own Value
        /// check. Boolean entries go through Convert.ToBoolean, which accepts "True" or "False" in
        /// any letter case; other text such as "1" or "yes" throws FormatException, and the catch
        /// leaves the old value while the lock and properties just set remain.
        /// </summary>
        protected virtual void LoadMessageTracking(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList nl = node.SelectNodes("MessageTracking/Setting");

            foreach (XmlNode n in nl)
            {
                if (n["Name"] == null || n["Value"] == null || n["Properties"] == null)
                {
                    continue;	// mis-formatted setting in configuration file
                }

                try
                {
                    switch (n["Name"].InnerText)
                    {
                        case MSG_TRACKING_ENABLED:
                            {
                                TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.MSG_TRACKING_ENABLED);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                // Example: "true" stores true, "FALSE" stores false, and "1"
                                // throws and is skipped as described above.
                                s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            }
                        case MSG_TRACKING_TRACK_TO:
                            {
                                TorlaNorSettingField<string> s = this.GetSettingField<string>(TorlaNorSettings.MSG_TRACKING_TRACK_TO);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                // The tracking target is stored as raw text; no format check is
                                // applied here.
                                s.SettingValue = n["Value"].InnerText;
                                break;
                            }
                        case MSG_TRACKING_TRACK_INCOMING_INTERNAL:
                            {
                                TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.MSG_TRACKING_TRACK_INCOMING_INTERNAL);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            }
                        case MSG_TRACKING_TRACK_INCOMING_EXTERNAL:
                            {
                                TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.MSG_TRACKING_TRACK_INCOMING_EXTERNAL);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            }
                        case MSG_TRACKING_TRACK_OUTGOING_INTERNAL:
                            {
                                TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.MSG_TRACKING_TRACK_OUTGOING_INTERNAL);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            }
                        case MSG_TRACKING_TRACK_OUTGOING_EXTERNAL:
                            {
                                TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.MSG_TRACKING_TRACK_OUTGOING_EXTERNAL);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            }
                        case MSG_TRACKING_STYLE:
                            {
                                TorlaNorSettingField<byte> s = this.GetSettingField<byte>(TorlaNorSettings.MSG_TRACKING_STYLE);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                // Convert.ToByte accepts 0 through 255; "256" or "-1" throws
                                // OverflowException, the catch skips the setting, and the stored
                                // style keeps its previous value.
                                s.SettingValue = Convert.ToByte(n["Value"].InnerText);
                                break;
                            }
                        case MSG_TRACKING_CUSTOM_FOLDER:
                            {
                                TorlaNorSettingField<string> s = this.GetSettingField<string>(TorlaNorSettings.MSG_TRACKING_CUSTOM_FOLDER);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                // The folder is stored as text only; nothing here checks that it
                                // exists.
                                s.SettingValue = n["Value"].InnerText;
                                break;
                            }
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// Only the LOGGING_LOGS_PATH name is acted on; every other name in the Logging section
        /// falls through the switch without effect. The path is stored as raw text and not checked
        /// against the file system.
        /// </summary>
        protected virtual void LoadLogging(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList nl = node.SelectNodes("Logging/Setting");

            foreach (XmlNode n in nl)
            {
                if (n["Name"] == null || n["Value"] == null || n["Properties"] == null)
                {
                    continue;	// mis-formatted setting in configuration file
                }

                try
                {
                    switch (n["Name"].InnerText)
                    {
                        case TorlaNorSettings.LOGGING_LOGS_PATH:
                            {
                                TorlaNorSettingField<string> s = this.GetSettingField<string>(TorlaNorSettings.LOGGING_LOGS_PATH);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = n["Value"].InnerText;
                                break;
                            }
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// Name and Properties are required for every setting, while each non-schedule case checks
        /// for Value on its own; the two schedule cases read their rules from a sibling rule list
        /// and don't use Value. Date and time entries are handed to LoadDateTimeSetting together
        /// with the whole Setting element.
        /// </summary>
        protected virtual void LoadAntispam(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList nl = node.SelectNodes("Antispam/Setting");
            // Used by the two schedule cases; each assigns it right before use, so no list from an
            // earlier element carries over.
            XmlNodeList nlRuleList;

            foreach (XmlNode n in nl)
            {
                if (n["Name"] == null || n["Properties"] == null)
                {
                    continue;	// mis-formatted setting in configuration file
                }

                try
                {
                    switch (n["Name"].InnerText)
                    {
                        case TorlaNorSettings.ANTISPAM_ENABLED:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.ANTISPAM_ENABLED);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_UPDATE_LAST_CHECKED_DATETIME:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<DateTime> s = this.GetSettingField<DateTime>(TorlaNorSettings.ANTISPAM_UPDATE_LAST_CHECKED_DATETIME);
                                // The whole Setting element is passed, not its Value text, and
                                // lock and properties aren't set in this case itself; whatever
                                // LoadDateTimeSetting does with them governs.
                                LoadDateTimeSetting(n, s);
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_UPDATE_LAST_CHECKED_OUTCOME:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<string> s = this.GetSettingField<string>(TorlaNorSettings.ANTISPAM_UPDATE_LAST_CHECKED_OUTCOME);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = n["Value"].InnerText;
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_UPDATE_VR_LASTMODIFIEDDATETIME:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<DateTime> s = this.GetSettingField<DateTime>(TorlaNorSettings.ANTISPAM_UPDATE_VR_LASTMODIFIEDDATETIME);
                                LoadDateTimeSetting(n, s);
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_UPDATE_DB_LASTMODIFIEDDATETIME:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<DateTime> s = this.GetSettingField<DateTime>(TorlaNorSettings.ANTISPAM_UPDATE_DB_LASTMODIFIEDDATETIME);
                                LoadDateTimeSetting(n, s);
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_UPDATE_ENABLED:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.ANTISPAM_UPDATE_ENABLED);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_UPDATE_SCHEDULE:
                            {
                                // The query is relative to node, the parent of the Antispam
                                // section, not to this Setting element, so rules are taken from
                                // Antispam/UpdateRuleList/Rule wherever the Setting appears in the
                                // section.
                                nlRuleList = node.SelectNodes("Antispam/UpdateRuleList/Rule");
                                TorlaNorSettingField<TorlaNorScheduleRuleCollection> s = this.GetSettingField<TorlaNorScheduleRuleCollection>(TorlaNorSettings.ANTISPAM_UPDATE_SCHEDULE);
                                // The Setting element, the rule nodes and the schedule field all
                                // go to LoadScheduleRuleSetting; an empty rule list is passed on
                                // as is.
                                LoadScheduleRuleSetting(n, nlRuleList, s);
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_SUBSCRIPTION_LAST_CHECKED_DATETIME:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<DateTime> s = this.GetSettingField<DateTime>(TorlaNorSettings.ANTISPAM_SUBSCRIPTION_LAST_CHECKED_DATETIME);
                                LoadDateTimeSetting(n, s);
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_SUBSCRIPTION_LAST_CHECKED_OUTCOME:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<string> s = this.GetSettingField<string>(TorlaNorSettings.ANTISPAM_SUBSCRIPTION_LAST_CHECKED_OUTCOME);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = n["Value"].InnerText;
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_PURGE_ENABLED:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.ANTISPAM_PURGE_ENABLED);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_PURGE_SCHEDULE:
                            {
                                // Purge rules come from a separate PurgeRuleList, so the update
                                // and purge schedules are built from different element sets.
                                nlRuleList = node.SelectNodes("Antispam/PurgeRuleList/Rule");
                                TorlaNorSettingField<TorlaNorScheduleRuleCollection> s = this.GetSettingField<TorlaNorScheduleRuleCollection>(TorlaNorSettings.ANTISPAM_PURGE_SCHEDULE);
                                LoadScheduleRuleSetting(n, nlRuleList, s);
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_PURGE_LOGGING_ENABLED:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.ANTISPAM_PURGE_LOGGING_ENABLED);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_PURGE_DAYS_TO_KEEP:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<ushort> s = this.GetSettingField<ushort>(TorlaNorSettings.ANTISPAM_PURGE_DAYS_TO_KEEP);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                // Convert.ToUInt16 accepts 0 through 65535; "-5" or "70000" throws
                                // OverflowException and the stored day count stays as it was.
                                s.SettingValue = Convert.ToUInt16(n["Value"].InnerText);
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_SCAN_BLOCK_RUSSIAN:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.ANTISPAM_SCAN_BLOCK_RUSSIAN);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_SCAN_BLOCK_CJK:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.ANTISPAM_SCAN_BLOCK_CJK);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_SCAN_ALLOW_NON_DELIVERY:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.ANTISPAM_SCAN_ALLOW_NON_DELIVERY);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_SCAN_MAX_SIZE:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;
                                }
                                TorlaNorSettingField<int> field = this.GetSettingField<int>(TorlaNorSettings.ANTISPAM_SCAN_MAX_SIZE);
                                field.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                field.SetProperties(n["Properties"].InnerText);
                                // Convert.ToInt32 needs a whole number: "10.5" throws
                                // FormatException and "3000000000" throws OverflowException, both
                                // caught, leaving the earlier size in place.
                                field.SettingValue = Convert.ToInt32(n["Value"].InnerText);
                                break;
                            }
                        case TorlaNorSettings.ANTISPAM_SCAN_DIRECTION:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;
                                }
                                TorlaNorSettingField<byte> field = this.GetSettingField<byte>(TorlaNorSettings.ANTISPAM_SCAN_DIRECTION);
                                field.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                field.SetProperties(n["Properties"].InnerText);
                                // Same byte range as other byte settings: values outside 0 through
                                // 255 throw and the previous direction stays.
                                field.SettingValue = Convert.ToByte(n["Value"].InnerText);
                                break;
                            }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Name, Value and Properties are required up front. The scalar permissions are bytes,
        /// while the two custom-address entries are lists built from the children of the Value
        /// element: a Value with two child elements holding the texts "a" and "b" yields ["a",
        /// "b"].
        /// </summary>
        protected virtual void LoadPermission(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList nl = node.SelectNodes("Permission/Setting");

            foreach (XmlNode n in nl)
            {
                if (n["Name"] == null || n["Value"] == null || n["Properties"] == null)
                {
                    continue;	// mis-formatted setting in configuration file
                }

                try
                {
                    switch (n["Name"].InnerText)
                    {
                        case TorlaNorSettings.PERMISSION_SENDING:
                            {
                                TorlaNorSettingField<byte> s = this.GetSettingField<byte>(TorlaNorSettings.PERMISSION_SENDING);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                // A Value outside 0 through 255 or not numeric throws in
                                // Convert.ToByte and leaves the earlier permission, with the new
                                // lock and properties already applied.
                                s.SettingValue = Convert.ToByte(n["Value"].InnerText);
                                break;
                            }
                        case TorlaNorSettings.PERMISSION_RECEIVING:
                            {
                                TorlaNorSettingField<byte> s = this.GetSettingField<byte>(TorlaNorSettings.PERMISSION_RECEIVING);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = Convert.ToByte(n["Value"].InnerText);
                                break;
                            }

                        case TorlaNorSettings.PERMISSION_SENDING_CUSTOM_ADDRESSES:
                            {
                                // SelectSingleNode("Value") finds the same first Value child that
                                // the shared check already proved present, so listNode is not null
                                // here.
                                XmlNode listNode = n.SelectSingleNode("Value");
                                TorlaNorSettingFieldStringList s = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(
                                    TorlaNorSettings.PERMISSION_SENDING_CUSTOM_ADDRESSES);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                // The list is cleared and refilled in place rather than replaced;
                                // entries keep document order, duplicates included, with no
                                // trimming.
                                s.SettingValue.Clear();
                                // ChildNodes covers every child node, whatever its name: a Value
                                // holding only text yields that text as one entry, and an empty
                                // Value leaves the list empty.
                                foreach (XmlNode itemNode in listNode.ChildNodes)
                                {
                                    s.SettingValue.Add(itemNode.InnerText);
                                }
                                break;
                            }

                        case TorlaNorSettings.PERMISSION_RECEIVING_CUSTOM_ADDRESSES:
                            {
                                XmlNode listNode = n.SelectSingleNode("Value");
                                TorlaNorSettingFieldStringList s = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(
                                    TorlaNorSettings.PERMISSION_RECEIVING_CUSTOM_ADDRESSES);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue.Clear();
                                foreach (XmlNode itemNode in listNode.ChildNodes)
                                {
                                    s.SettingValue.Add(itemNode.InnerText);
                                }
                                break;
                            }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Name, Value and Properties are required for every license setting. The direct cases set
        /// only the value, apart from LICENSE_HIDE_WEBMAIL_ALERT, which also applies lock and
        /// properties; the expiry dates are handed to LoadDateTimeSetting with the whole Setting
        /// element.
        /// </summary>
        protected virtual void LoadLicense(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList nl = node.SelectNodes("License/Setting");

            foreach (XmlNode n in nl)
            {
                if (n["Name"] == null || n["Value"] == null || n["Properties"] == null)
                {
                    continue;	// mis-formatted setting in configuration file
                }

                try
                {
                    switch (n["Name"].InnerText)
                    {
                        case TorlaNorSettings.LICENSE_KEY:
                            {
                                TorlaNorSettingField<string> s = this.GetSettingField<string>(TorlaNorSettings.LICENSE_KEY);
                                // The key text is stored unchanged; Properties was required to get
                                // here, yet neither it nor LockedBy is read in this case.
                                s.SettingValue = n["Value"].InnerText;
                                break;
                            }
                        // 1.3.0 , Allow for license ID to be separate from license key
                        case TorlaNorSettings.LICENSE_ID_TOKEN:
                            {
                                TorlaNorSettingField<string> s = this.GetSettingField<string>(TorlaNorSettings.LICENSE_ID_TOKEN);
                                s.SettingValue = n["Value"].InnerText;
                                break;
                            }
                        case TorlaNorSettings.LICENSE_NO_OF_DOMAINS:
                            {
                                TorlaNorSettingField<int> s = this.GetSettingField<int>(TorlaNorSettings.LICENSE_NO_OF_DOMAINS);
                                // "5" stores 5; an empty or non-numeric Value throws
                                // FormatException and the count keeps its earlier value.
                                s.SettingValue = Convert.ToInt32(n["Value"].InnerText);
                                break;
                            }
                        case TorlaNorSettings.LICENSE_NO_OF_USERS:
                            {
                                TorlaNorSettingField<int> s = this.GetSettingField<int>(TorlaNorSettings.LICENSE_NO_OF_USERS);
                                s.SettingValue = Convert.ToInt32(n["Value"].InnerText);
                                break;
                            }
                        case TorlaNorSettings.LICENSE_ANTISPAM_PURCHASED:
                            {
                                TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.LICENSE_ANTISPAM_PURCHASED);
                                // Text other than "True" or "False", in any letter case, throws
                                // and leaves the purchased flag unchanged.
                                s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            }
                        case TorlaNorSettings.LICENSE_ANTISPAM_EXPIRY_DATE:
                            {
                                TorlaNorSettingField<DateTime> s = this.GetSettingField<DateTime>(TorlaNorSettings.LICENSE_ANTISPAM_EXPIRY_DATE);
                                LoadDateTimeSetting(n, s);
                                break;
                            }
                        case TorlaNorSettings.LICENSE_ANTIVIRUS_PURCHASED:
                            {
                                TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.LICENSE_ANTIVIRUS_PURCHASED);
                                s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            }
                        case TorlaNorSettings.LICENSE_ANTIVIRUS_EXPIRY_DATE:
                            {
                                TorlaNorSettingField<DateTime> s = this.GetSettingField<DateTime>(TorlaNorSettings.LICENSE_ANTIVIRUS_EXPIRY_DATE);
                                LoadDateTimeSetting(n, s);
                                break;
                            }
                        case TorlaNorSettings.LICENSE_HIDE_WEBMAIL_ALERT:
                            {
                                TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.LICENSE_HIDE_WEBMAIL_ALERT);
                                // Unlike the other license entries handled directly, this one
                                // takes lock and properties from the XML before its value.
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            }
                        case TorlaNorSettings.LICENSE_EXPIRY_DATE:
                            {
                                TorlaNorSettingField<DateTime> s = this.GetSettingField<DateTime>(TorlaNorSettings.LICENSE_EXPIRY_DATE);
                                LoadDateTimeSetting(n, s);
                                break;
                            }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Name and Properties are required for every setting; the enabled flag and the
        /// last-checked time check for Value on their own, while the scheduled-task case builds its
        /// rules from Antivirus/UpdateSchTaskRuleList/Rule under node.
        /// </summary>
        protected virtual void LoadAntivirus(XmlNode node)
        {
            if (node == null)
            {
                return;
            }

            XmlNodeList nl = node.SelectNodes("Antivirus/Setting");
            XmlNodeList nlRuleList;

            foreach (XmlNode n in nl)
            {
                if (n["Name"] == null || n["Properties"] == null)
                {
                    continue;	// mis-formatted setting in configuration file
                }

                try
                {
                    switch (n["Name"].InnerText)
                    {
                        case TorlaNorSettings.AV_ENABLED:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.AV_ENABLED);
                                s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                s.SetProperties(n["Properties"].InnerText);
                                // A Value that Convert.ToBoolean rejects throws here, after lock
                                // and properties were applied, and the flag keeps its previous
                                // value.
                                s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                            }
                        case TorlaNorSettings.AV_UPDATE_LAST_CHECKED_DATETIME:
                            {
                                if (n["Value"] == null)
                                {
                                    continue;	// mis-formatted setting in configuration file
                                }
                                TorlaNorSettingField<DateTime> s = this.GetSettingField<DateTime>(TorlaNorSettings.AV_UPDATE_LAST_CHECKED_DATETIME);
                                LoadDateTimeSetting(n, s);
                                break;
                            }
                        case TorlaNorSettings.AV_UPDATE_SCHEDULED_TASK:
                            {
                                // As with the antispam schedules, the rule query is relative to
                                // node rather than to this Setting element.
                                nlRuleList = node.SelectNodes("Antivirus/UpdateSchTaskRuleList/Rule");
                                TorlaNorSettingField<TorlaNorScheduleRuleCollection> s = this.GetSettingField<TorlaNorScheduleRuleCollection>(TorlaNorSettings.AV_UPDATE_SCHEDULED_TASK);
                                LoadScheduleRuleSetting(n, nlRuleList, s);
                                break;
                            }
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// Restores backup settings from the XML file at settingPath, passing includelistPath and
        /// excludelistPath on for the include and exclude lists. The lock on m_xmlFileSyncObj
        /// serializes this with any other code locking the same object. The result reports only
        /// whether the file was opened and parsed with a root element, not whether any field
        /// changed.
        /// </summary>
        public bool LoadBackup(string settingPath,
            string includelistPath, string excludelistPath)
        {
            lock (m_xmlFileSyncObj)
            {
                return LoadBackupThreadUnsafe(settingPath,
                                    includelistPath, excludelistPath);
            }
        }

        /// <summary>
        /// Assumes the caller holds m_xmlFileSyncObj. Any exception while opening or parsing, such
        /// as a missing file or malformed XML, yields false; failures while applying individual
        /// settings are caught deeper and don't change the result.
        /// </summary>
        private bool LoadBackupThreadUnsafe(string settingPath,
            string includelistPath, string excludelistPath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, references in the document to external DTDs or entities are not
            // fetched during Load.
            xmlDoc.XmlResolver = null;
            FileStream fs = null;

            bool ret = false;
            try
            {
                // FileMode.Open throws when the file doesn't exist, which the catch turns into
                // false; FileAccess.Read opens it for reading only.
                fs = new FileStream(settingPath, FileMode.Open, FileAccess.Read);
                xmlDoc.Load(fs);
                XmlNode nodeRoot = xmlDoc.DocumentElement;
                if (nodeRoot != null)
                {
                    // Backup settings are applied only for a system-level instance owned by
                    // TorlaNorConfigManager. Any other instance still returns true, but none of its
                    // fields change.
                    if (this is TorlaNorSettingsSystemLevel &&
                        this.Owner is TorlaNorConfigManager)
                    {
                        LoadBackup(nodeRoot, includelistPath, excludelistPath);
                    }

                    // Reached whether or not the type and owner test passed, so an instance of
                    // another kind still gets true with no fields changed.
                    ret = true;
                }
            }
            catch (Exception)
            {
                // The catch covers opening and parsing here; exceptions thrown while applying
                // backup settings are swallowed inside LoadBackup and never reach this point.
                ret = false;
            }
            finally
            {
                // The stream is closed on every path once Load has finished with it; the parsed
                // XmlDocument no longer needs the file.
                if (fs != null)
                    fs.Close();
            }
            return ret;
        }

        /// <summary>
        /// Applies each Backup/Setting element under the root. The outer try covers the query
        /// itself, while the inner try per setting lets one bad setting be skipped without ending
        /// the loop. Only BACKUP_SETTING checks for Value; DESTINATION_DIR, ROLLBACK_INTERVAL and
        /// DURATION_LIMIT throw without one, caught after lock and properties were already set.
        /// </summary>
        private void LoadBackup(XmlNode node, string includelistPath,
            string excludelistPath)
        {
            if (node == null)
            {
                return;
            }

            try
            {
                XmlNodeList nl = node.SelectNodes("Backup/Setting");
                // Assigned only in the schedule case, immediately before use.
                XmlNodeList nlRuleList;


                foreach (XmlNode n in nl)
                {
                    if (n["Name"] == null || n["Properties"] == null)
                    {
                        continue;	// mis-formatted setting in configuration file
                    }

                    try
                    {
                        switch (n["Name"].InnerText)
                        {
                            case TorlaNorSettings.BACKUP_SETTING:
                                {
                                    if (n["Value"] == null)
                                    {
                                        continue;	// mis-formatted setting in configuration file
                                    }
                                    TorlaNorSettingField<bool> s = this.GetSettingField<bool>(TorlaNorSettings.BACKUP_SETTING);
                                    s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                    s.SetProperties(n["Properties"].InnerText);
                                    // "True" or "False" in any letter case converts; other text
                                    // throws and the flag keeps its old value.
                                    s.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                    break;
                                }
                            case TorlaNorSettings.BACKUP_INCLUDE_LIST:
                                {
                                    TorlaNorSettingFieldStringList s = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(TorlaNorSettings.BACKUP_INCLUDE_LIST);
                                    s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                    s.SetProperties(n["Properties"].InnerText);
                                    // After lock and properties are set from the XML, the field
                                    // and includelistPath go to the LoadBackup overload that takes
                                    // a string-list field and a path.
                                    LoadBackup(s, includelistPath);
                                    break;
                                }
                            case TorlaNorSettings.BACKUP_EXCLUDE_LIST:
                                {
                                    TorlaNorSettingFieldStringList s = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(TorlaNorSettings.BACKUP_EXCLUDE_LIST);
                                    s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                    s.SetProperties(n["Properties"].InnerText);
                                    // Mirrors the include case with excludelistPath and the
                                    // exclude-list field.
                                    LoadBackup(s, excludelistPath);
                                    break;
                                }
                            case TorlaNorSettings.BACKUP_SCHEDULE:
                                {
                                    // Rules come from Backup/RuleList/Rule relative to the root
                                    // node, not from inside this Setting element.
                                    nlRuleList = node.SelectNodes("Backup/RuleList/Rule");
                                    TorlaNorSettingField<TorlaNorScheduleRuleCollection> s = this.GetSettingField<TorlaNorScheduleRuleCollection>(TorlaNorSettings.BACKUP_SCHEDULE);
                                    LoadScheduleRuleSetting(n, nlRuleList, s);
                                    break;
                                }
                            case TorlaNorSettings.BACKUP_DESTINATION_DIR:
                                {
                                    TorlaNorSettingField<string> s = this.GetSettingField<string>(TorlaNorSettings.BACKUP_DESTINATION_DIR);
                                    s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                    s.SetProperties(n["Properties"].InnerText);
                                    // Stored as raw text; the directory isn't checked for
                                    // existence here.
                                    s.SettingValue = n["Value"].InnerText;
                                    break;
                                }
                            case TorlaNorSettings.BACKUP_ROLLBACK_INTERVAL:
                                {
                                    TorlaNorSettingField<byte> s = this.GetSettingField<byte>(TorlaNorSettings.BACKUP_ROLLBACK_INTERVAL);
                                    s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                    s.SetProperties(n["Properties"].InnerText);
                                    // Convert.ToByte accepts 0 through 255; "300" throws
                                    // OverflowException and the rollback interval keeps its
                                    // earlier value.
                                    s.SettingValue = Convert.ToByte(n["Value"].InnerText);
                                    break;
                                }
                            case TorlaNorSettings.BACKUP_DURATION_LIMIT:
                                {
                                    TorlaNorSettingField<float> s = this.GetSettingField<float>(TorlaNorSettings.BACKUP_DURATION_LIMIT);
                                    s.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                    s.SetProperties(n["Properties"].InnerText);
                                    // Convert.ToSingle parses with the current culture's number
                                    // format, so the decimal separator expected in the Value text
                                    // follows that culture; unparseable text throws and the limit
                                    // stays unchanged.
                                    s.SettingValue = Convert.ToSingle(n["Value"].InnerText);
                                    break;
                                }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
    #endregion
}
