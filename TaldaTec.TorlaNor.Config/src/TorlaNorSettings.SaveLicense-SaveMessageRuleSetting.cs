/*
 * Serializes sections of TorlaNorSettings to disk. Section writers such as SaveLicense,
 * SaveAntivirus, SaveBackup(XmlWriter) and SaveMsgProcessingTNEFParsing each emit one named XML
 * element from fields fetched with GetSettingField, and each writes nothing when handed a null
 * writer. The public SaveBackup, SaveBlackberryDirectSync and SaveMessageRule take
 * m_xmlFileSyncObj and then run a ThreadUnsafe routine. For each file, that routine copies the
 * live path to a .bak path, writes the new content to a .tmp path, and then either deletes the
 * .tmp on failure or hands live, .tmp and .ori paths to TrySaveRenameFile. In every routine, a
 * file after the first is written only when the first file succeeded, and the routine returns the
 * AND of its per-file flags.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Reflection;
using TaldaTec.TorlaNor.MessageRules;
using System.Windows.Forms;

namespace TaldaTec.TorlaNor.Config
{
    public partial class TorlaNorSettings : MarshalByRefObject
    {
        #region Others

        #region SaveLicenseSetting

        /// <summary>
        /// Writes a License element filled from ten license fields in a fixed order; a null writer
        /// writes nothing. DateTime fields go through SaveDateTimeSetting, and the other fields
        /// call their own SaveToFile. Whatever they write lands inside License in the order of the
        /// calls below, so reordering the calls reorders the saved content.
        /// </summary>
        protected virtual void SaveLicense(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            // Every field is fetched before the element is opened; the key constant picks the
            // stored setting, and the generic argument names the value type requested for it.
            TorlaNorSettingField<string> licenseKeyField = GetSettingField<string>(LICENSE_KEY);
            TorlaNorSettingField<string> licenseIdTokenField = GetSettingField<string>(LICENSE_ID_TOKEN);
            TorlaNorSettingField<int> noOfDomainsField = GetSettingField<int>(LICENSE_NO_OF_DOMAINS);
            TorlaNorSettingField<int> noOfUsersField = GetSettingField<int>(LICENSE_NO_OF_USERS);
            TorlaNorSettingField<bool> antispamPurchasedField = GetSettingField<bool>(LICENSE_ANTISPAM_PURCHASED);
            TorlaNorSettingField<DateTime> antispamLicExpiryDateField = GetSettingField<DateTime>(LICENSE_ANTISPAM_EXPIRY_DATE);
            TorlaNorSettingField<bool> antivirusPurchasedField = GetSettingField<bool>(LICENSE_ANTIVIRUS_PURCHASED);
            TorlaNorSettingField<DateTime> antivirusLicExpiryDateField = GetSettingField<DateTime>(LICENSE_ANTIVIRUS_EXPIRY_DATE);
            TorlaNorSettingField<bool> hideWebmailanNewVersionAlertField = GetSettingField<bool>(LICENSE_HIDE_WEBMAIL_ALERT);
            TorlaNorSettingField<DateTime> licenseExpiryDateField = GetSettingField<DateTime>(LICENSE_EXPIRY_DATE);

            try
            {
                // Opens the License element; every write that follows becomes its content until
                // WriteEndElement closes it.
                writer.WriteStartElement("License");

                licenseKeyField.SaveToFile(writer);
                licenseIdTokenField.SaveToFile(writer);
                noOfDomainsField.SaveToFile(writer);
                noOfUsersField.SaveToFile(writer);
                antispamPurchasedField.SaveToFile(writer);
                DateTime antispamSettingValue = antispamLicExpiryDateField.SettingValue;
                // The antispam expiry date is passed to SaveDateTimeSetting rather than its own
                // SaveToFile, and so are the antivirus and licence expiry dates further down.
                SaveDateTimeSetting(writer, antispamLicExpiryDateField);
                antivirusPurchasedField.SaveToFile(writer);
                DateTime antivirusSettingValue = antivirusLicExpiryDateField.SettingValue;
                SaveDateTimeSetting(writer, antivirusLicExpiryDateField);
                hideWebmailanNewVersionAlertField.SaveToFile(writer);
                DateTime settingValue = licenseExpiryDateField.SettingValue;
                SaveDateTimeSetting(writer, licenseExpiryDateField);


                writer.WriteEndElement();
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region Antivirus

        /// <summary>
        /// Writes an Antivirus element holding the AV_ENABLED flag, the last update check time and
        /// the update schedule, in that order; a null writer writes nothing.
        /// </summary>
        protected virtual void SaveAntivirus(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            TorlaNorSettingField<bool> enabled = GetSettingField<bool>(AV_ENABLED);
            TorlaNorSettingField<DateTime> avUpdateLastChecked = GetSettingField<DateTime>(AV_UPDATE_LAST_CHECKED_DATETIME);
            TorlaNorSettingField<TorlaNorScheduleRuleCollection> updateScheduledTask = GetSettingField<TorlaNorScheduleRuleCollection>(AV_UPDATE_SCHEDULED_TASK);

            try
            {
                writer.WriteStartElement("Antivirus");

                enabled.SaveToFile(writer);

                DateTime settingValue = avUpdateLastChecked.SettingValue;
                // The DateTime field goes through SaveDateTimeSetting, the same helper SaveLicense
                // uses for its dates, instead of the field's SaveToFile.
                SaveDateTimeSetting(writer, avUpdateLastChecked);

                // The schedule collection is passed to SaveScheduleRuleSetting with the name
                // UpdateSchTaskRuleList, whereas the Backup section passes RuleList for its own
                // schedule.
                SaveScheduleRuleSetting(writer, updateScheduledTask, "UpdateSchTaskRuleList");
                writer.WriteEndElement();
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region SaveBackupSetting

        /// <summary>
        /// Saves Backup.xml, backup.includelist and backup.excludelist under the users directory,
        /// and returns true only when all three were written and renamed successfully.
        /// SaveBlackberryDirectSync and SaveMessageRule take the same m_xmlFileSyncObj, so no two
        /// of these saves run at once on that lock object.
        /// </summary>
        public bool SaveBackup()
        {
            lock (m_xmlFileSyncObj)
            {
                // Returning from inside the lock still releases it, including when
                // SaveBackupThreadUnsafe throws.
                return this.SaveBackupThreadUnsafe();
            }
        }

        /// <summary>
        /// Does the work of SaveBackup and expects the caller to hold m_xmlFileSyncObj already.
        /// Each file goes through the same steps: copy the live path to .bak, write new content to
        /// .tmp, then delete the .tmp if writing failed, or pass the live, .tmp and .ori paths to
        /// TrySaveRenameFile. Whichever step runs last sets that file's flag.
        /// </summary>
        private bool SaveBackupThreadUnsafe()
        {
            // UsersDirectory is read once into a local, so every path built below shares the same
            // root.
            string usersRoot = UsersDirectory;
            string settingFilename = "Backup.xml";
            // For Backup.xml these names become Backup.xml.tmp, Backup.xml.ori and Backup.xml.bak.
            // The .tmp receives the new content, the .ori is the third argument to
            // TrySaveRenameFile, and the .bak is the target of the copy made before writing.
            string settingFilenameTmp = string.Format("{0}.tmp", settingFilename);
            string settingFilenameOri = string.Format("{0}.ori", settingFilename);
            string settingFilenameBak = string.Format("{0}.bak", settingFilename);
            // These four names and the four paths below are reused for each list file in turn, so
            // they always refer to the file currently being saved.
            string fileName = null;
            string fileNameTmp = null;
            string fileNameOri = null;
            string fileNameBak = null;

            string oriFullPath = null;
            string tmpFullPath = null;
            string oriBackupFullPath = null;
            string bakFullPath = null;

            // All three flags start false, so any file that is never attempted counts as a failure
            // in the final AND.
            bool settingFileSaveOk = false;
            bool includeListFileSaveOk = false;
            bool excludeListFileSaveOk = false;

            #region Check Directory exists

            // Check Directory exists if not exits cancel the save

            if (Directory.Exists(usersRoot) == false)
            {
                // A missing users directory throws before any file is touched, so the caller gets
                // an exception rather than a false return.
                throw new Exception("Configuration not found.");
            }

            #endregion

            try
            {
                #region Backup Setting

                #region Make Path Objects

                oriFullPath = Path.Combine(usersRoot, settingFilename);
                tmpFullPath = Path.Combine(usersRoot, settingFilenameTmp);
                oriBackupFullPath = Path.Combine(usersRoot, settingFilenameOri);
                bakFullPath = Path.Combine(usersRoot, settingFilenameBak);

                #endregion

                #region Make Backup

                // The copy to .bak is made before the new content is written, so whatever it
                // copies reflects the file before this save. The copy happens whether or not the
                // write that follows succeeds.
                TorlaNorUtils.CopyFile(oriFullPath, bakFullPath);

                #endregion

                #region Save Setting

                // SaveBackupSetting reports a failed XML write by returning false rather than
                // throwing. In that case the partial .tmp is removed, and TrySaveRenameFile is not
                // called for this file.
                settingFileSaveOk = SaveBackupSetting(tmpFullPath);
                if (settingFileSaveOk == false)
                {
                    TorlaNorUtils.QuietFileDelete(tmpFullPath);
                }

                else
                {
                    // Only a fully written .tmp reaches TrySaveRenameFile. Its result overwrites
                    // the flag, so a write that succeeded but could not be renamed still counts as
                    // a failure.
                    settingFileSaveOk = TorlaNorUtils.TrySaveRenameFile(oriFullPath, tmpFullPath, oriBackupFullPath);
                }

                #endregion

                #endregion

                // The include list is attempted only when Backup.xml was saved.
                if (settingFileSaveOk == true)
                {
                    #region Backup Include List

                    // The suffixes here are appended with + rather than string.Format, but they
                    // give the same pattern, e.g. backup.includelist.tmp, .ori and .bak.
                    fileName = "backup.includelist";
                    fileNameTmp = fileName + ".tmp";
                    fileNameOri = fileName + ".ori";
                    fileNameBak = fileName + ".bak";

                    #region Make Path Objects

                    oriFullPath = Path.Combine(usersRoot, fileName);
                    tmpFullPath = Path.Combine(usersRoot, fileNameTmp);
                    oriBackupFullPath = Path.Combine(usersRoot, fileNameOri);
                    bakFullPath = Path.Combine(usersRoot, fileNameBak);

                    #endregion

                    #region Make Backup

                    TorlaNorUtils.CopyFile(oriFullPath, bakFullPath);

                    #endregion

                    #region Save Setting

                    // tmpFullPath is a string, so this call binds to the path overload. That
                    // overload opens the file and calls the StreamWriter overload, which writes
                    // one entry per line.
                    includeListFileSaveOk = SaveBackupIncludeList(tmpFullPath);
                    if (includeListFileSaveOk == false)
                    {
                        TorlaNorUtils.QuietFileDelete(tmpFullPath);
                    }

                    else
                    {
                        includeListFileSaveOk = TorlaNorUtils.TrySaveRenameFile(oriFullPath, tmpFullPath, oriBackupFullPath);
                    }

                    #endregion

                    #endregion
                }

                // The exclude list is gated on Backup.xml alone, not on the include list. A failed
                // include list therefore does not stop the exclude list from being written.
                if (settingFileSaveOk == true)
                {
                    #region Backup Exclude List

                    fileName = "backup.excludelist";
                    fileNameTmp = fileName + ".tmp";
                    fileNameOri = fileName + ".ori";
                    fileNameBak = fileName + ".bak";

                    #region Make Path Objects

                    oriFullPath = Path.Combine(usersRoot, fileName);
                    tmpFullPath = Path.Combine(usersRoot, fileNameTmp);
                    oriBackupFullPath = Path.Combine(usersRoot, fileNameOri);
                    bakFullPath = Path.Combine(usersRoot, fileNameBak);

                    #endregion

                    #region Make Backup

                    TorlaNorUtils.CopyFile(oriFullPath, bakFullPath);

                    #endregion

                    #region Save Setting

                    // Same steps as the include list: write the .tmp, delete it on failure,
                    // otherwise rename it into place.
                    excludeListFileSaveOk = SaveBackupExcludeList(tmpFullPath);
                    if (excludeListFileSaveOk == false)
                    {
                        TorlaNorUtils.QuietFileDelete(tmpFullPath);
                    }

                    else
                    {
                        excludeListFileSaveOk = TorlaNorUtils.TrySaveRenameFile(oriFullPath, tmpFullPath, oriBackupFullPath);
                    }

                    #endregion

                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the path, copy, delete and rename helpers leave the method here
                // instead of producing a false return.
                throw ex;
            }

            // The non-short-circuit & combines three flags that are already computed. For example,
            // true, false, true gives false, and a failed Backup.xml leaves both list flags at
            // their initial false.
            return settingFileSaveOk & includeListFileSaveOk & excludeListFileSaveOk;
        }

        /// <summary>
        /// Writes a complete XML document, with a TorlaNorSettings root holding the Backup section,
        /// to path; any exception in the try yields false instead of propagating. FileMode.Create
        /// truncates a leftover .tmp from an earlier run, and FileShare.None blocks other opens of
        /// the file while it is written.
        /// </summary>
        private bool SaveBackupSetting(string path)
        {

            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.Indent = true;
            writerSettings.IndentChars = "\t";
            // ConformanceLevel.Document makes the writer enforce a well-formed document with one
            // root element. CheckCharacters false turns off its check for characters that are
            // invalid in XML.
            writerSettings.ConformanceLevel = ConformanceLevel.Document;
            writerSettings.CheckCharacters = false;
            // With CloseOutput false, closing the XmlWriter leaves the FileStream open, which is
            // why the finally block closes the stream separately.
            writerSettings.CloseOutput = false;
            writerSettings.OmitXmlDeclaration = false;

            FileStream xmlFileStream = null;
            XmlWriter writer = null;
            bool retVal = false;

            try
            {
                xmlFileStream = new FileStream(
                            path,
                            FileMode.Create,
                            FileAccess.Write,
                            FileShare.None);

                writer = XmlWriter.Create(xmlFileStream, writerSettings);

                // The XML declaration is written here because OmitXmlDeclaration is false.
                writer.WriteStartDocument();
                // The root element is always "TorlaNorSettings", whichever section is inside it.
                writer.WriteStartElement("TorlaNorSettings");

                // This binds to the private XmlWriter overload of SaveBackup, not the public
                // parameterless one, so the lock is not requested again.
                SaveBackup(writer);

                writer.WriteEndElement();
                writer.WriteEndDocument();
                // Flush pushes buffered output into the stream before retVal is set, so an I/O
                // error raised here still produces false.
                writer.Flush();
                retVal = true;
            }
            catch (Exception ex)
            {
                retVal = false;
            }
            finally
            {
                // The writer is closed before the stream, so any output still buffered reaches the
                // stream while the stream is open.
                if (writer != null)
                {
                    writer.Close();
                }

                if (xmlFileStream != null)
                {
                    xmlFileStream.Close();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Writes the backup include list as plain text to path. Returns false if creating the
        /// file, building the writer or flushing throws; otherwise returns true.
        /// </summary>
        private bool SaveBackupIncludeList(string path)
        {

            FileStream filestream = null;
            StreamWriter writer = null;
            bool retVal = false;

            try
            {
                // FileMode.Create truncates any .tmp left by an earlier run, and FileShare.None
                // keeps other handles off the file during the write.
                filestream = new FileStream(
                            path,
                            FileMode.Create,
                            FileAccess.Write,
                            FileShare.None);

                // The StreamWriter uses its default UTF-8 encoding.
                writer = new StreamWriter(filestream);

                // writer is typed as StreamWriter, so this binds to the text overload below.
                // Changing the variable's type would change which overload runs.
                SaveBackupIncludeList(writer);

                writer.Flush();
                retVal = true;
            }
            catch (Exception ex)
            {
                retVal = false;
            }
            finally
            {
                if (writer != null)
                {
                    // Closing the StreamWriter closes filestream as well, so the Close that
                    // follows has no further effect.
                    writer.Close();
                }

                if (filestream != null)
                {
                    filestream.Close();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Works like SaveBackupIncludeList(string) but writes the exclude list: truncate and write
        /// the file, return false if opening or flushing throws.
        /// </summary>
        private bool SaveBackupExcludeList(string path)
        {

            FileStream filestream = null;
            StreamWriter writer = null;
            bool retVal = false;

            try
            {
                filestream = new FileStream(
                            path,
                            FileMode.Create,
                            FileAccess.Write,
                            FileShare.None);

                writer = new StreamWriter(filestream);

                // Binds to the StreamWriter overload for the exclude list, because writer is a
                // StreamWriter.
                SaveBackupExcludeList(writer);

                writer.Flush();
                retVal = true;
            }
            catch (Exception ex)
            {
                retVal = false;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }

                if (filestream != null)
                {
                    filestream.Close();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Writes the Backup element. The BACKUP_SETTING flag, destination directory, rollback
        /// interval and duration limit go through SaveToFile; both path lists go through
        /// SaveToFileWithoutSettingValue; the schedule is written last under RuleList. A null
        /// writer writes nothing.
        /// </summary>
        private void SaveBackup(XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            TorlaNorSettingField<bool> backupSetting = GetSettingField<bool>(BACKUP_SETTING);
            // The string lists use the two-argument GetSettingField form, which returns them typed
            // as TorlaNorSettingFieldStringList instead of TorlaNorSettingField.
            TorlaNorSettingFieldStringList backupIncludeList = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(BACKUP_INCLUDE_LIST);
            TorlaNorSettingFieldStringList backupExcludeList = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(BACKUP_EXCLUDE_LIST);
            TorlaNorSettingField<TorlaNorScheduleRuleCollection> scheduledTask = GetSettingField<TorlaNorScheduleRuleCollection>(BACKUP_SCHEDULE);
            TorlaNorSettingField<string> backupDir = GetSettingField<string>(BACKUP_DESTINATION_DIR);
            // The rollback interval is a byte, so it ranges from 0 to 255; the duration limit is a
            // float.
            TorlaNorSettingField<byte> rollbackInterval = GetSettingField<byte>(BACKUP_ROLLBACK_INTERVAL);
            TorlaNorSettingField<float> backupDurationLimit = GetSettingField<float>(BACKUP_DURATION_LIMIT);

            try
            {
                writer.WriteStartElement("Backup");

                backupSetting.SaveToFile(writer);
                backupDir.SaveToFile(writer);
                rollbackInterval.SaveToFile(writer);

                backupDurationLimit.SaveToFile(writer);

                // These same two lists are also written to their own text files by
                // SaveBackupIncludeList and SaveBackupExcludeList during SaveBackupThreadUnsafe.
                backupIncludeList.SaveToFileWithoutSettingValue(writer);
                backupExcludeList.SaveToFileWithoutSettingValue(writer);

                // The schedule goes through the same SaveScheduleRuleSetting that SaveAntivirus
                // uses, with RuleList as the name.
                SaveScheduleRuleSetting(writer, scheduledTask, "RuleList");

                writer.WriteEndElement();
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Writes each include-list entry on its own line, in list order. A null list writes
        /// nothing, so the caller's freshly created file stays empty. For example, a list of two
        /// entries gives a two-line file.
        /// </summary>
        private void SaveBackupIncludeList(StreamWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            TorlaNorSettingFieldStringList backupIncludeList = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(BACKUP_INCLUDE_LIST);

            try
            {
                // SettingValue is checked for null before Count is read.
                if (backupIncludeList.SettingValue != null)
                {
                    // Indexing by i keeps the output in list order. WriteLine writes a null entry
                    // as an empty line.
                    for (int i = 0; i < backupIncludeList.SettingValue.Count; i++)
                    {
                        writer.WriteLine(backupIncludeList.SettingValue[i]);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes each exclude-list entry on its own line, in list order. A null list writes
        /// nothing and leaves the caller's file empty.
        /// </summary>
        private void SaveBackupExcludeList(StreamWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            TorlaNorSettingFieldStringList backupExcludeList = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(BACKUP_EXCLUDE_LIST);

            try
            {
                // SettingValue is checked for null before Count is read.
                if (backupExcludeList.SettingValue != null)
                {
                    for (int i = 0; i < backupExcludeList.SettingValue.Count; i++)
                    {
                        writer.WriteLine(backupExcludeList.SettingValue[i]);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region SaveMsgProcessingTNEFParsing
        /// <summary>
        /// Writes the MsgProcTNEF element from six byte fields, in three groups: INCOMING,
        /// OUTGOING_LOCAL_DOMAINS and OUTGOING_NON_LOCAL_DOMAINS. Each group has an ENABLED field
        /// followed by an EXTRACT_ATTS_ONLY field. A null writer writes nothing.
        /// </summary>
        protected void SaveMsgProcessingTNEFParsing(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            // All six values are requested as byte rather than bool, so each can hold any value
            // from 0 to 255.
            TorlaNorSettingField<byte> incomingEnabledField = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_INCOMING_ENABLED);
            TorlaNorSettingField<byte> incomingExtractAttsOnlyField = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_INCOMING_EXTRACT_ATTS_ONLY);
            TorlaNorSettingField<byte> outgoingLocalDomainsEnabledField = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_OUTGOING_LOCAL_DOMAINS_ENABLED);
            TorlaNorSettingField<byte> outgoingLocalDomainsExtractAttsOnlyField = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_OUTGOING_LOCAL_DOMAINS_EXTRACT_ATTS_ONLY);
            TorlaNorSettingField<byte> outgoingNonLocalDomainsEnabledField = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_OUTGOING_NON_LOCAL_DOMAINS_ENABLED);
            TorlaNorSettingField<byte> outgoingNonLocalDomainsExtractAttsOnlyField = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_OUTGOING_NON_LOCAL_DOMAINS_EXTRACT_ATTS_ONLY);

            try
            {
                writer.WriteStartElement("MsgProcTNEF");

                // The writes go incoming, outgoing local, outgoing non-local, each as the enabled
                // field and then the extract field; reordering these calls reorders the saved
                // content.
                incomingEnabledField.SaveToFile(writer);
                incomingExtractAttsOnlyField.SaveToFile(writer);
                outgoingLocalDomainsEnabledField.SaveToFile(writer);
                outgoingLocalDomainsExtractAttsOnlyField.SaveToFile(writer);
                outgoingNonLocalDomainsEnabledField.SaveToFile(writer);
                outgoingNonLocalDomainsExtractAttsOnlyField.SaveToFile(writer);

                writer.WriteEndElement();
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region SaveBlackberryDirectSyncSetting

        /// <summary>
        /// Runs SaveBlackberryDirectSyncConfigThreadUnsafe and then
        /// SaveBlackberryDirectSyncAuthListThreadUnsafe under one hold of m_xmlFileSyncObj, and
        /// returns true only if both return true. The auth list save runs even when the config save
        /// returned false, because both results are stored before they are combined. If the first
        /// call throws, the second is skipped and the lock is released as the exception leaves.
        /// </summary>
        public bool SaveBlackberryDirectSync()
        {
            bool saveConfigCheck;
            bool saveAuthListCheck;
            bool saveOk;
            lock (m_xmlFileSyncObj)
            {
                saveConfigCheck = this.SaveBlackberryDirectSyncConfigThreadUnsafe();
                saveAuthListCheck = this.SaveBlackberryDirectSyncAuthListThreadUnsafe();
                saveOk = saveConfigCheck & saveAuthListCheck;
            }
            return saveOk;
        }

        /// <summary>
        /// Saves BlackberryDirectSyncConfig.xml in the users directory and then, only if that
        /// succeeded, the text file variable.ldapblackberry.config in the SE folder next to the
        /// executing assembly. Both files go through the same .bak, .tmp and .ori steps as
        /// SaveBackupThreadUnsafe. The caller must hold m_xmlFileSyncObj.
        /// </summary>
        private bool SaveBlackberryDirectSyncConfigThreadUnsafe()
        {
            string usersRoot = UsersDirectory;
            // The SE folder is resolved from the location of the assembly containing this code,
            // not from UsersDirectory. The trailing separator does not change the paths that
            // Path.Combine builds from it later.
            string settingRoot = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SE") + Path.DirectorySeparatorChar;
            string settingFilename = "BlackberryDirectSyncConfig.xml";
            string settingFilenameTmp = string.Format("{0}.tmp", settingFilename);
            string settingFilenameOri = string.Format("{0}.ori", settingFilename);
            string settingFilenameBak = string.Format("{0}.bak", settingFilename);
            string fileName = null;
            string fileNameTmp = null;
            string fileNameOri = null;
            string fileNameBak = null;

            string oriFullPath = null;
            string tmpFullPath = null;
            string oriBackupFullPath = null;
            string bakFullPath = null;

            bool settingFileSaveOk = false;
            bool configFileSaveOk = false;

            #region Check Directory exists

            // Check Directory exists if not exits cancel the save

            if (Directory.Exists(usersRoot) == false)
            {
                // The users directory must exist before either file is attempted; otherwise the
                // caller gets an exception.
                throw new Exception("Configuration not found.");
            }

            #endregion

            try
            {
                #region Blackberry Config
                #region Backup Setting

                #region Make Path Objects

                oriFullPath = Path.Combine(usersRoot, settingFilename);
                tmpFullPath = Path.Combine(usersRoot, settingFilenameTmp);
                oriBackupFullPath = Path.Combine(usersRoot, settingFilenameOri);
                bakFullPath = Path.Combine(usersRoot, settingFilenameBak);

                #endregion

                #region Make Backup

                // The copy to .bak is taken before the new XML is written, so whatever it copies
                // predates this save.
                TorlaNorUtils.CopyFile(oriFullPath, bakFullPath);

                #endregion

                #region Save Setting

                // SaveBlackberryDirectSyncConfigSetting writes the XML form of the config section
                // and reports failure through its return value.
                settingFileSaveOk = SaveBlackberryDirectSyncConfigSetting(tmpFullPath);
                if (settingFileSaveOk == false)
                {
                    TorlaNorUtils.QuietFileDelete(tmpFullPath);
                }

                else
                {
                    // TrySaveRenameFile's result replaces the flag, so a failed rename also blocks
                    // the second file.
                    settingFileSaveOk = TorlaNorUtils.TrySaveRenameFile(oriFullPath, tmpFullPath, oriBackupFullPath);
                }

                #endregion

                #endregion

                if (settingFileSaveOk == true)
                {
                    #region Backup Blackberry Setting
                    fileName = "variable.ldapblackberry.config";
                    fileNameTmp = fileName + ".tmp";
                    fileNameOri = fileName + ".ori";
                    fileNameBak = fileName + ".bak";

                    #region Make Path Objects

                    // These paths are built from settingRoot, so this file's .tmp, .ori and .bak
                    // also live in the SE folder.
                    oriFullPath = Path.Combine(settingRoot, fileName);
                    tmpFullPath = Path.Combine(settingRoot, fileNameTmp);
                    oriBackupFullPath = Path.Combine(settingRoot, fileNameOri);
                    bakFullPath = Path.Combine(settingRoot, fileNameBak);

                    #endregion

                    #region Make Backup

                    TorlaNorUtils.CopyFile(oriFullPath, bakFullPath);

                    #endregion

                    #region Save Setting

                    // This is the path overload SaveBlackberryDirectSyncConfig(string). It writes
                    // the port, the LDAP server port and the host as three plain text lines rather
                    // than XML.
                    configFileSaveOk = SaveBlackberryDirectSyncConfig(tmpFullPath);
                    if (configFileSaveOk == false)
                    {
                        TorlaNorUtils.QuietFileDelete(tmpFullPath);
                    }

                    else
                    {
                        configFileSaveOk = TorlaNorUtils.TrySaveRenameFile(oriFullPath, tmpFullPath, oriBackupFullPath);
                    }

                    #endregion

                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions from the path, copy, delete and rename helpers leave the method here.
                throw ex;
            }

            // Both flags must be true. When the XML file fails, configFileSaveOk keeps its initial
            // false.
            return settingFileSaveOk & configFileSaveOk;
        }

        /// <summary>
        /// Same two-step save for the authentication list. BlackberryDirectSyncAuthList.xml is
        /// written in the users directory first; only if it succeeds is
        /// variable.ldapblackberry.authentication.list written in the SE folder, one entry per
        /// line. The caller must hold m_xmlFileSyncObj.
        /// </summary>
        private bool SaveBlackberryDirectSyncAuthListThreadUnsafe()
        {
            string usersRoot = UsersDirectory;
            string settingRoot = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SE") + Path.DirectorySeparatorChar;
            string settingFilename = "BlackberryDirectSyncAuthList.xml";
            string settingFilenameTmp = string.Format("{0}.tmp", settingFilename);
            string settingFilenameOri = string.Format("{0}.ori", settingFilename);
            string settingFilenameBak = string.Format("{0}.bak", settingFilename);
            string fileName = null;
            string fileNameTmp = null;
            string fileNameOri = null;
            string fileNameBak = null;

            string oriFullPath = null;
            string tmpFullPath = null;
            string oriBackupFullPath = null;
            string bakFullPath = null;

            bool settingFileSaveOk = false;
            bool authListSaveOk = false;

            #region Check Directory exists

            // Check Directory exists if not exits cancel the save

            if (Directory.Exists(usersRoot) == false)
            {
                throw new Exception("Configuration not found.");
            }

            #endregion

            try
            {
                #region Blackberry Auth List
                #region Backup Setting

                #region Make Path Objects

                oriFullPath = Path.Combine(usersRoot, settingFilename);
                tmpFullPath = Path.Combine(usersRoot, settingFilenameTmp);
                oriBackupFullPath = Path.Combine(usersRoot, settingFilenameOri);
                bakFullPath = Path.Combine(usersRoot, settingFilenameBak);

                #endregion

                #region Make Backup

                TorlaNorUtils.CopyFile(oriFullPath, bakFullPath);

                #endregion

                #region Save Setting

                // SaveBlackberryDirectSyncAuthListSetting writes the XML form of the list and
                // returns false instead of throwing when that fails.
                settingFileSaveOk = SaveBlackberryDirectSyncAuthListSetting(tmpFullPath);
                if (settingFileSaveOk == false)
                {
                    TorlaNorUtils.QuietFileDelete(tmpFullPath);
                }

                else
                {
                    settingFileSaveOk = TorlaNorUtils.TrySaveRenameFile(oriFullPath, tmpFullPath, oriBackupFullPath);
                }

                #endregion

                #endregion

                if (settingFileSaveOk == true)
                {
                    #region Blackberry Auth List
                    fileName = "variable.ldapblackberry.authentication.list";
                    fileNameTmp = fileName + ".tmp";
                    fileNameOri = fileName + ".ori";
                    fileNameBak = fileName + ".bak";

                    #region Make Path Objects

                    // As in the config save, the list file and its .tmp, .ori and .bak paths sit
                    // in the SE folder.
                    oriFullPath = Path.Combine(settingRoot, fileName);
                    tmpFullPath = Path.Combine(settingRoot, fileNameTmp);
                    oriBackupFullPath = Path.Combine(settingRoot, fileNameOri);
                    bakFullPath = Path.Combine(settingRoot, fileNameBak);

                    #endregion

                    #region Make Backup

                    TorlaNorUtils.CopyFile(oriFullPath, bakFullPath);

                    #endregion

                    #region Save Setting

                    // The string argument selects the path overload, which writes the list as
                    // plain text lines.
                    authListSaveOk = SaveBlackberryDirectSyncAuthList(tmpFullPath);
                    if (authListSaveOk == false)
                    {
                        TorlaNorUtils.QuietFileDelete(tmpFullPath);
                    }

                    else
                    {
                        authListSaveOk = TorlaNorUtils.TrySaveRenameFile(oriFullPath, tmpFullPath, oriBackupFullPath);
                    }

                    #endregion

                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Returns true only when both the XML file and the text list were written and renamed.
            return settingFileSaveOk & authListSaveOk;
        }

        /// <summary>
        /// Writes a full XML document with the BBDirectSyncConfig section inside the
        /// TorlaNorSettings root, returning false if anything in the try throws.
        /// </summary>
        private bool SaveBlackberryDirectSyncConfigSetting(string path)
        {

            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.Indent = true;
            writerSettings.IndentChars = "\t";
            writerSettings.ConformanceLevel = ConformanceLevel.Document;
            // As in SaveBackupSetting, CheckCharacters is off and CloseOutput is false, so the
            // stream is closed separately in finally.
            writerSettings.CheckCharacters = false;
            writerSettings.CloseOutput = false;
            writerSettings.OmitXmlDeclaration = false;

            FileStream xmlFileStream = null;
            XmlWriter writer = null;
            bool retVal = false;

            try
            {
                xmlFileStream = new FileStream(
                            path,
                            FileMode.Create,
                            FileAccess.Write,
                            FileShare.None);

                writer = XmlWriter.Create(xmlFileStream, writerSettings);

                writer.WriteStartDocument();
                writer.WriteStartElement("TorlaNorSettings");

                // Binds to the XmlWriter overload; the same method name also has path and
                // StreamWriter overloads that produce the plain text form.
                SaveBlackberryDirectSyncConfig(writer);

                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
                retVal = true;
            }
            catch (Exception ex)
            {
                retVal = false;
            }
            finally
            {
                if (writer != null)
                {
                    // The writer is closed before the stream so its buffered output reaches the
                    // open stream.
                    writer.Close();
                }

                if (xmlFileStream != null)
                {
                    xmlFileStream.Close();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Writes a full XML document with the BBDirectSyncAuthList section inside the
        /// TorlaNorSettings root, returning false if anything in the try throws.
        /// </summary>
        private bool SaveBlackberryDirectSyncAuthListSetting(string path)
        {

            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.Indent = true;
            writerSettings.IndentChars = "\t";
            writerSettings.ConformanceLevel = ConformanceLevel.Document;
            writerSettings.CheckCharacters = false;
            writerSettings.CloseOutput = false;
            writerSettings.OmitXmlDeclaration = false;

            FileStream xmlFileStream = null;
            XmlWriter writer = null;
            bool retVal = false;

            try
            {
                xmlFileStream = new FileStream(
                            path,
                            FileMode.Create,
                            FileAccess.Write,
                            FileShare.None);

                writer = XmlWriter.Create(xmlFileStream, writerSettings);

                writer.WriteStartDocument();
                writer.WriteStartElement("TorlaNorSettings");

                // Binds to the XmlWriter overload of SaveBlackberryDirectSyncAuthList.
                SaveBlackberryDirectSyncAuthList(writer);

                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
                retVal = true;
            }
            catch (Exception ex)
            {
                retVal = false;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }

                if (xmlFileStream != null)
                {
                    xmlFileStream.Close();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Writes the whole config dictionary inside a BBDirectSyncConfig element using
        /// SaveToFileWithoutSettingValue; a null writer writes nothing.
        /// </summary>
        private void SaveBlackberryDirectSyncConfig(XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            // The field's value is a dictionary keyed by setting constants whose values are
            // themselves setting fields, which is why the StreamWriter overload casts its entries.
            TorlaNorSettingField<Dictionary<string, object>> directSyncConfig = GetSettingField<Dictionary<string, object>>(BLACKBERRY_CONFIG);

            try
            {
                writer.WriteStartElement("BBDirectSyncConfig");
                directSyncConfig.SaveToFileWithoutSettingValue(writer);
                writer.WriteEndElement();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes the authentication list inside a BBDirectSyncAuthList element using
        /// SaveToFileWithoutSettingValue; a null writer writes nothing.
        /// </summary>
        private void SaveBlackberryDirectSyncAuthList(XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            // Unlike the backup lists, this list is fetched with the one-argument GetSettingField
            // and typed as TorlaNorSettingField of List<string>.
            TorlaNorSettingField<List<string>> authList = GetSettingField<List<string>>(BLACKBERRY_AUTH_LIST);

            try
            {
                writer.WriteStartElement("BBDirectSyncAuthList");
                authList.SaveToFileWithoutSettingValue(writer);
                writer.WriteEndElement();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes the plain text config to path. Returns false if creating the file or flushing
        /// throws, and true otherwise.
        /// </summary>
        private bool SaveBlackberryDirectSyncConfig(string path)
        {

            FileStream filestream = null;
            StreamWriter writer = null;
            bool retVal = false;

            try
            {
                filestream = new FileStream(
                            path,
                            FileMode.Create,
                            FileAccess.Write,
                            FileShare.None);

                writer = new StreamWriter(filestream);

                // writer is a StreamWriter, so this binds to the text overload, not the XmlWriter
                // one.
                SaveBlackberryDirectSyncConfig(writer);

                writer.Flush();
                retVal = true;
            }
            catch (Exception ex)
            {
                retVal = false;
            }
            finally
            {
                if (writer != null)
                {
                    // Closing the StreamWriter also closes filestream, so the next Close has no
                    // further effect.
                    writer.Close();
                }

                if (filestream != null)
                {
                    filestream.Close();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Writes the authentication list as plain text to path. Returns false if creating the file
        /// or flushing throws.
        /// </summary>
        private bool SaveBlackberryDirectSyncAuthList(string path)
        {

            FileStream filestream = null;
            StreamWriter writer = null;
            bool retVal = false;

            try
            {
                filestream = new FileStream(
                            path,
                            FileMode.Create,
                            FileAccess.Write,
                            FileShare.None);

                writer = new StreamWriter(filestream);

                // Binds to the StreamWriter overload, which writes one entry per line.
                SaveBlackberryDirectSyncAuthList(writer);

                writer.Flush();
                retVal = true;
            }
            catch (Exception ex)
            {
                retVal = false;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }

                if (filestream != null)
                {
                    filestream.Close();
                }
            }

            return retVal;
        }

        private void SaveBlackberryDirectSyncConfig(StreamWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            TorlaNorSettingField<Dictionary<string, object>> directSyncConfig = GetSettingField<Dictionary<string, object>>(BLACKBERRY_CONFIG);

            try
            {
                // The dictionary indexer throws on a missing key, and as returns null when an
                // entry is not a field of the expected type. Either way the failure ends up in the
                // catch below.
                TorlaNorSettingField<UInt16> port = directSyncConfig.SettingValue[BLACKBERRY_PORT] as TorlaNorSettingField<ushort>;
                TorlaNorSettingField<UInt16> ldapPort = directSyncConfig.SettingValue[BLACKBERRY_LDAP_SERVER_PORT] as TorlaNorSettingField<ushort>;
                TorlaNorSettingField<string> host = directSyncConfig.SettingValue[BLACKBERRY_HOST] as TorlaNorSettingField<string>;
                // Ushort values are written in their default decimal text form.
                writer.WriteLine(port.SettingValue);
                writer.WriteLine(ldapPort.SettingValue);
                writer.WriteLine(host.SettingValue);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes each authentication-list entry on its own line, in list order. A null list writes
        /// nothing.
        /// </summary>
        private void SaveBlackberryDirectSyncAuthList(StreamWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            TorlaNorSettingField<List<string>> authList = GetSettingField<List<string>>(BLACKBERRY_AUTH_LIST);

            try
            {
                // The null check comes before Count is read; with a null list, the caller's newly
                // created file stays empty.
                if (authList.SettingValue != null)
                {
                    for (int i = 0; i < authList.SettingValue.Count; i++)
                    {
                        writer.WriteLine(authList.SettingValue[i]);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region SaveMessageRuleSetting

        /// <summary>
        /// Saves the message rule files for the owner of this settings object, holding the same
        /// lock as the other public saves.
        /// </summary>
        public bool SaveMessageRule()
        {
            lock (m_xmlFileSyncObj)
            {
                return this.SaveMessageRuleThreadUnsafe();
            }
        }

        /// <summary>
        /// Picks folders and file names from the runtime type of Owner. TorlaNorConfigManager uses
        /// the users directory with MessageRule.system.xml, TorlaNorDomainBase the domain folder
        /// with MessageRule.domain.xml, TorlaNorUser the user folder with MessageRule.user.xml, and
        /// TorlaNorGroupPolicy the domain folder with names prefixed by the policy name. In each
        /// branch the settings file is saved first, and the second file only if the first
        /// succeeded.
        /// </summary>
        private bool SaveMessageRuleThreadUnsafe()
        {
            string usersRoot = UsersDirectory;
            string settingFilename = "MessageRule.xml";
            string settingFilenameTmp = string.Format("{0}.tmp", settingFilename);
            string settingFilenameOri = string.Format("{0}.ori", settingFilename);
            string settingFilenameBak = string.Format("{0}.bak", settingFilename);
            string fileName = null;
            string fileNameTmp = null;
            string fileNameOri = null;
            string fileNameBak = null;

            string oriFullPath = null;
            string tmpFullPath = null;
            string oriBackupFullPath = null;
            string bakFullPath = null;

            // Both flags start false, so an Owner of none of the four types gives a false return
            // without any file being written.
            bool settingFileSaveOk = false;
            bool messageRuleFileSaveOk = false;

            #region Check Directory exists

            // Check Directory exists if not exits cancel the save

            if (Directory.Exists(usersRoot) == false)
            {
                throw new Exception("Configuration not found.");
            }

            #endregion

            #region System Message Rule
            // The four owner checks are separate ifs, not else-ifs. Each branch that runs
            // overwrites settingFileSaveOk, but it overwrites messageRuleFileSaveOk only if it
            // reaches its second file.
            if (Owner is TorlaNorConfigManager)
            {
                try
                {
                    #region Message Rule Setting

                    #region Make Path Objects

                    oriFullPath = Path.Combine(usersRoot, settingFilename);
                    tmpFullPath = Path.Combine(usersRoot, settingFilenameTmp);
                    oriBackupFullPath = Path.Combine(usersRoot, settingFilenameOri);
                    bakFullPath = Path.Combine(usersRoot, settingFilenameBak);

                    #endregion

                    #region Make Backup

                    // The copy to .bak runs before the new content is written, so whatever it
                    // copies predates this save.
                    TorlaNorUtils.CopyFile(oriFullPath, bakFullPath);

                    #endregion

                    #region Save Setting

                    // SaveMessageRuleSetting writes the XML settings document; the
                    // SaveMessageRule(tmpFullPath) call below writes the second file.
                    settingFileSaveOk = SaveMessageRuleSetting(tmpFullPath);
                    if (settingFileSaveOk == false)
                    {
                        TorlaNorUtils.QuietFileDelete(tmpFullPath);
                    }

                    else
                    {
                        settingFileSaveOk = TorlaNorUtils.TrySaveRenameFile(oriFullPath, tmpFullPath, oriBackupFullPath);
                    }

                    #endregion

                    #endregion

                    if (settingFileSaveOk == true)
                    {
                        #region Save Message Rule

                        // In the system case, the second file sits beside MessageRule.xml in the
                        // users directory.
                        fileName = "MessageRule.system.xml";
                        fileNameTmp = fileName + ".tmp";
                        fileNameOri = fileName + ".ori";
                        fileNameBak = fileName + ".bak";

                        #region Make Path Objects

                        oriFullPath = Path.Combine(usersRoot, fileName);
                        tmpFullPath = Path.Combine(usersRoot, fileNameTmp);
                        oriBackupFullPath = Path.Combine(usersRoot, fileNameOri);
                        bakFullPath = Path.Combine(usersRoot, fileNameBak);

                        #endregion

                        #region Make Backup

                        TorlaNorUtils.CopyFile(oriFullPath, bakFullPath);

                        #endregion

                        #region Save Setting

                        // The string argument selects the path overload of SaveMessageRule rather
                        // than the public parameterless method, so the lock is not requested
                        // again.
                        messageRuleFileSaveOk = SaveMessageRule(tmpFullPath);
                        if (messageRuleFileSaveOk == false)
                        {
                            TorlaNorUtils.QuietFileDelete(tmpFullPath);
                        }

                        else
                        {
                            messageRuleFileSaveOk = TorlaNorUtils.TrySaveRenameFile(oriFullPath, tmpFullPath, oriBackupFullPath);
                        }

                        #endregion

                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from this branch's helpers leave the method here, and no later
                    // owner branch runs.
                    throw ex;
                }
            }
            #endregion

            if (Owner is TorlaNorDomainBase)
            {
                try
                {
                    TorlaNorDomainBase owner = Owner as TorlaNorDomainBase;
                    // The domain folder is the users root combined with DomainName; for example,
                    // root R and domain d give Path.Combine(R, d).
                    string domainRoot = Path.Combine(usersRoot, owner.DomainName);
                    // A missing domain folder is not created. Instead the branch throws Domain not
                    // found, and the catch passes that exception on to the caller.
                    if (Directory.Exists(domainRoot) == false)
                    {
                        throw new Exception("Domain not found.");
                    }

                    #region Message Rule Setting

                    #region Make Path Objects

                    oriFullPath = Path.Combine(domainRoot, settingFilename);
                    tmpFullPath = Path.Combine(domainRoot, settingFilenameTmp);
                    oriBackupFullPath = Path.Combine(domainRoot, settingFilenameOri);
                    bakFullPath = Path.Combine(domainRoot, settingFilenameBak);

                    #endregion

                    #region Make Backup

                    TorlaNorUtils.CopyFile(oriFullPath, bakFullPath);

                    #endregion

                    #region Save Setting

                    // The steps match the system branch, but every path is built from domainRoot.
                    settingFileSaveOk = SaveMessageRuleSetting(tmpFullPath);
                    if (settingFileSaveOk == false)
                    {
                        TorlaNorUtils.QuietFileDelete(tmpFullPath);
                    }

                    else
                    {
                        settingFileSaveOk = TorlaNorUtils.TrySaveRenameFile(oriFullPath, tmpFullPath, oriBackupFullPath);
                    }

                    #endregion

                    #endregion

                    if (settingFileSaveOk == true)
                    {
                        #region Save Message Rule

                        // The domain's second file is MessageRule.domain.xml inside the domain
                        // folder.
                        fileName = "MessageRule.domain.xml";
                        fileNameTmp = fileName + ".tmp";
                        fileNameOri = fileName + ".ori";
                        fileNameBak = fileName + ".bak";

                        #region Make Path Objects

                        oriFullPath = Path.Combine(domainRoot, fileName);
                        tmpFullPath = Path.Combine(domainRoot, fileNameTmp);
                        oriBackupFullPath = Path.Combine(domainRoot, fileNameOri);
                        bakFullPath = Path.Combine(domainRoot, fileNameBak);

                        #endregion

                        #region Make Backup

                        TorlaNorUtils.CopyFile(oriFullPath, bakFullPath);

                        #endregion

                        #region Save Setting

                        // The path overload again writes the second file to the .tmp, which is
                        // renamed into place only if the write succeeds.
                        messageRuleFileSaveOk = SaveMessageRule(tmpFullPath);
                        if (messageRuleFileSaveOk == false)
                        {
                            TorlaNorUtils.QuietFileDelete(tmpFullPath);
                        }

                        else
                        {
                            messageRuleFileSaveOk = TorlaNorUtils.TrySaveRenameFile(oriFullPath, tmpFullPath, oriBackupFullPath);
                        }

                        #endregion

                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            if (Owner is TorlaNorUser)
            {
                try
                {
                    TorlaNorUser owner = Owner as TorlaNorUser;
                    // The user's domain comes from owner.Domain, so the full path is users root,
                    // then domain name, then account name.
                    string domainRoot = Path.Combine(usersRoot, owner.Domain.DomainName);
                    if (Directory.Exists(domainRoot) == false)
                    {
                        throw new Exception("Domain not found.");
                    }

                    // A missing user folder is created here, whereas a missing domain folder above
                    // throws.
                    string userRoot = Path.Combine(domainRoot, owner.AccountName);
                    if (Directory.Exists(userRoot) == false)
                    {
                        Directory.CreateDirectory(userRoot);
                    }
                    #region Message Rule Setting

                    #region Make Path Objects

                    oriFullPath = Path.Combine(userRoot, settingFilename);
                    tmpFullPath = Path.Combine(userRoot, settingFilenameTmp);
                    oriBackupFullPath = Path.Combine(userRoot, settingFilenameOri);
                    bakFullPath = Path.Combine(userRoot, settingFilenameBak);

                    #endregion

                    #region Make Backup

                    TorlaNorUtils.CopyFile(oriFullPath, bakFullPath);

                    #endregion

                    #region Save Setting

                    settingFileSaveOk = SaveMessageRuleSetting(tmpFullPath);
                    if (settingFileSaveOk == false)
                    {
                        TorlaNorUtils.QuietFileDelete(tmpFullPath);
                    }

                    else
                    {
                        settingFileSaveOk = TorlaNorUtils.TrySaveRenameFile(oriFullPath, tmpFullPath, oriBackupFullPath);
                    }

                    #endregion

                    #endregion

                    if (settingFileSaveOk == true)
                    {
                        #region Save Message Rule

                        // The user's second file is MessageRule.user.xml inside the user folder.
                        fileName = "MessageRule.user.xml";
                        fileNameTmp = fileName + ".tmp";
                        fileNameOri = fileName + ".ori";
                        fileNameBak = fileName + ".bak";

                        #region Make Path Objects

                        oriFullPath = Path.Combine(userRoot, fileName);
                        tmpFullPath = Path.Combine(userRoot, fileNameTmp);
                        oriBackupFullPath = Path.Combine(userRoot, fileNameOri);
                        bakFullPath = Path.Combine(userRoot, fileNameBak);

                        #endregion

                        #region Make Backup

                        TorlaNorUtils.CopyFile(oriFullPath, bakFullPath);

                        #endregion

                        #region Save Setting

                        messageRuleFileSaveOk = SaveMessageRule(tmpFullPath);
                        if (messageRuleFileSaveOk == false)
                        {
                            TorlaNorUtils.QuietFileDelete(tmpFullPath);
                        }

                        else
                        {
                            messageRuleFileSaveOk = TorlaNorUtils.TrySaveRenameFile(oriFullPath, tmpFullPath, oriBackupFullPath);
                        }

                        #endregion

                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            if (Owner is TorlaNorGroupPolicy)
            {
                try
                {
                    TorlaNorGroupPolicy owner = Owner as TorlaNorGroupPolicy;
                    // Group policies have no folder of their own; their files go directly into the
                    // domain folder of owner.Domain.
                    string domainRoot = Path.Combine(usersRoot, owner.Domain.DomainName);
                    if (Directory.Exists(domainRoot) == false)
                    {
                        throw new Exception("Domain not found.");
                    }

                    #region Message Rule Setting

                    #region Make Path Objects

                    // Because policy files share the domain folder, the policy name prefix keeps
                    // them apart. For example, a policy named P gives P.MessageRule.xmlgp and
                    // P.MessageRule.xmlgp.tmp, .ori and .bak.
                    oriFullPath = Path.Combine(domainRoot, string.Format("{0}.MessageRule.xmlgp", owner.GroupPolicyName));
                    tmpFullPath = Path.Combine(domainRoot, string.Format("{0}.MessageRule.xmlgp.tmp", owner.GroupPolicyName));
                    oriBackupFullPath = Path.Combine(domainRoot, string.Format("{0}.MessageRule.xmlgp.ori", owner.GroupPolicyName));
                    bakFullPath = Path.Combine(domainRoot, string.Format("{0}.MessageRule.xmlgp.bak", owner.GroupPolicyName));

                    #endregion

                    #region Make Backup

                    TorlaNorUtils.CopyFile(oriFullPath, bakFullPath);

                    #endregion

                    #region Save Setting

                    settingFileSaveOk = SaveMessageRuleSetting(tmpFullPath);
                    if (settingFileSaveOk == false)
                    {
                        TorlaNorUtils.QuietFileDelete(tmpFullPath);
                    }

                    else
                    {
                        settingFileSaveOk = TorlaNorUtils.TrySaveRenameFile(oriFullPath, tmpFullPath, oriBackupFullPath);
                    }

                    #endregion

                    #endregion

                    if (settingFileSaveOk == true)
                    {
                        #region Save Message Rule

                        // The second file uses the same prefix in the .group.xml form, e.g.
                        // P.MessageRule.group.xml.
                        fileName = string.Format("{0}.MessageRule.group.xml", owner.GroupPolicyName);
                        fileNameTmp = fileName + ".tmp";
                        fileNameOri = fileName + ".ori";
                        fileNameBak = fileName + ".bak";

                        #region Make Path Objects

                        oriFullPath = Path.Combine(domainRoot, fileName);
                        tmpFullPath = Path.Combine(domainRoot, fileNameTmp);
                        oriBackupFullPath = Path.Combine(domainRoot, fileNameOri);
                        bakFullPath = Path.Combine(domainRoot, fileNameBak);

                        #endregion

                        #region Make Backup

                        TorlaNorUtils.CopyFile(oriFullPath, bakFullPath);

                        #endregion

                        #region Save Setting

                        messageRuleFileSaveOk = SaveMessageRule(tmpFullPath);
                        if (messageRuleFileSaveOk == false)
                        {
                            TorlaNorUtils.QuietFileDelete(tmpFullPath);
                        }

                        else
                        {
                            messageRuleFileSaveOk = TorlaNorUtils.TrySaveRenameFile(oriFullPath, tmpFullPath, oriBackupFullPath);
                        }

                        #endregion

                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            // Combines the flags as the branches left them; if no branch ran, both are still
            // false.
            return settingFileSaveOk & messageRuleFileSaveOk;
        }

        /// <summary>
        /// Writes a full XML document with the message rule section inside the TorlaNorSettings
        /// root, returning false if anything in the try throws.
        /// </summary>
        private bool SaveMessageRuleSetting(string path)
        {

            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.Indent = true;
            writerSettings.IndentChars = "\t";
            writerSettings.ConformanceLevel = ConformanceLevel.Document;
            writerSettings.CheckCharacters = false;
            writerSettings.CloseOutput = false;
            writerSettings.OmitXmlDeclaration = false;

            FileStream xmlFileStream = null;
            XmlWriter writer = null;
            bool retVal = false;

            try
            {
                // FileMode.Create truncates any leftover .tmp, and FileShare.None keeps it
                // exclusive while it is written.
                xmlFileStream = new FileStream(
                            path,
                            FileMode.Create,
                            FileAccess.Write,
                            FileShare.None);

                writer = XmlWriter.Create(xmlFileStream, writerSettings);

                writer.WriteStartDocument();
                writer.WriteStartElement("TorlaNorSettings");

                // Binds to the XmlWriter overload of SaveMessageRule, which fills in the section
                // content.
                SaveMessageRule(writer);

                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
                retVal = true;
            }
            catch (Exception ex)
            {
                retVal = false;
            }
            finally
            {
                if (writer != null)
                {
                    // The writer is closed before the stream; CloseOutput false means the stream
                    // still needs its own Close.
                    writer.Close();
                }

                if (xmlFileStream != null)
                {
                    xmlFileStream.Close();
                }
            }

            return retVal;
        }

        #endregion
        #endregion
    }
}
