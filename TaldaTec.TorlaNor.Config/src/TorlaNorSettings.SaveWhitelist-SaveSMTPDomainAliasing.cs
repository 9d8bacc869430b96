/*
 * Writes the owner's settings to disk and to XML. One method rewrites the two whitelist files for
 * the owner's level. The other methods each write one group of setting fields into an XmlWriter
 * that the caller supplies. For the whitelist save, the runtime type of Owner picks the folder.
 * For each file it copies the current file to .bak, writes a .tmp, then passes both to
 * TorlaNorUtils.TrySaveRenameFile along with an .ori name. The writer methods follow one pattern:
 * return at once on a null writer, fetch fields by their constant keys with GetSettingField, open
 * an element, let each field write itself, then close it. List settings write a header through
 * SaveToFileWithoutSettingValue, then a list element with one child per entry.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using TaldaTec.TorlaNor;
using System.Threading;
using System.Web;

namespace TaldaTec.TorlaNor.Config
{
    public partial class TorlaNorSettings : MarshalByRefObject
    {
        #region Special Settings

        /// <summary>
        /// Saves two files for the owner's level: Whitelist.xml through SaveWhitelistSetting, then
        /// whitelist.system, whitelist.domain or whitelist.user through SaveWhitelist. It returns
        /// true only when both files were written and renamed into place. The method takes no lock
        /// of its own.
        /// </summary>
        private bool SaveWhitelistThreadUnsafe()
        {
            // UsersDirectory is the root for every level: the manager writes straight into it, a
            // domain into a subfolder named after the domain, and a user into a further subfolder
            // named after the account.
            string userConfigurationsDirectory = UsersDirectory;

            // The four names follow one scheme. From "Whitelist.xml" the code derives
            // "Whitelist.xml.tmp" for the new content, "Whitelist.xml.ori" as the name handed to
            // the rename helper, and "Whitelist.xml.bak" for the copy taken before writing.
            string mainFileName = "Whitelist.xml";
            string temporaryMainFileName = mainFileName + ".tmp";
            string newMainFileName = mainFileName + ".ori";
            string backupMainFileName = mainFileName + ".bak";

            // These names stay null until the main file has been saved, since the second file is
            // only built inside that success branch.
            string whitelistSysFileName = null;
            string whitelistSysTemporaryFileName = null;
            string whitelistSysNewFileName = null;
            string whitelistSysBackupFileName = null;

            // The same four path variables serve both files in a block. They are first set for
            // Whitelist.xml, then overwritten with the paths of the level's whitelist file.
            string configFilePath = null;
            string configTemporaryFilePath = null;
            string configNewFilePath = null;
            string configBackupFilePath = null;

            // Both flags start false, so an Owner that matches none of the three type checks below
            // leaves the method returning false without touching any file.
            bool settingMainWhitelistSaved = false;
            bool systemWhitelistSaved = false;

            // A missing root folder ends the save with an exception before any owner check or file
            // copy.
            if (!Directory.Exists(userConfigurationsDirectory))
            {
                throw new Exception("Configuration not found.");
            }
            // The three owner checks are separate ifs rather than else-ifs. An owner that passes
            // more than one check runs each matching block in order, and the flags keep the values
            // from the last block that ran.
            if (this.Owner is TorlaNorConfigManager)
            {
                // Exceptions from the copy, write or rename steps leave this block through the
                // catch below, so the caller sees an exception instead of a false result.
                try
                {
                    // save setting whitelist settings (main whitelist settings)
                    configFilePath = Path.Combine(userConfigurationsDirectory, mainFileName);
                    // All four paths sit in the root folder. For the manager, the main file is
                    // saved with ListLevel.System.
                    configTemporaryFilePath = Path.Combine(userConfigurationsDirectory, temporaryMainFileName);
                    configNewFilePath = Path.Combine(userConfigurationsDirectory, newMainFileName);
                    configBackupFilePath = Path.Combine(userConfigurationsDirectory, backupMainFileName);

                    // create backup file
                    TorlaNorUtils.CopyFile(configFilePath, configBackupFilePath);

                    // save new file
                    settingMainWhitelistSaved = SaveWhitelistSetting(configTemporaryFilePath, TorlaNorFoldersManager.ListLevel.System);
                    // A failed write removes the temporary file so that no partial .tmp is left
                    // beside the live file. The flag stays false, which also skips the second
                    // file.
                    if (!settingMainWhitelistSaved)
                    {
                        TorlaNorUtils.QuietFileDelete(configTemporaryFilePath);
                    }
                    else
                    {
                        // move and delete
                        settingMainWhitelistSaved = TorlaNorUtils.TrySaveRenameFile(configFilePath, configTemporaryFilePath, configNewFilePath);
                    }

                    // The level's whitelist file is only written after Whitelist.xml has been
                    // renamed into place. If the first file fails, systemWhitelistSaved keeps its
                    // initial false and the method returns false.
                    if (settingMainWhitelistSaved)
                    {
                        // save system whitelist

                        // system whitelist file name
                        whitelistSysFileName = "whitelist.system";
                        // For example, "whitelist.system" gives "whitelist.system.tmp",
                        // "whitelist.system.ori" and "whitelist.system.bak" in the same root
                        // folder.
                        whitelistSysTemporaryFileName = whitelistSysFileName + ".tmp";
                        whitelistSysNewFileName = whitelistSysFileName + ".ori";
                        whitelistSysBackupFileName = whitelistSysFileName + ".bak";

                        // The variables used for Whitelist.xml are reused from here on, so the
                        // backup, write and rename steps below act on whitelist.system.
                        configFilePath = Path.Combine(userConfigurationsDirectory, whitelistSysFileName);
                        configTemporaryFilePath = Path.Combine(userConfigurationsDirectory, whitelistSysTemporaryFileName);
                        configNewFilePath = Path.Combine(userConfigurationsDirectory, whitelistSysNewFileName);
                        configBackupFilePath = Path.Combine(userConfigurationsDirectory, whitelistSysBackupFileName);

                        // create backup file
                        TorlaNorUtils.CopyFile(configFilePath, configBackupFilePath);

                        // save system whitelist to new file
                        systemWhitelistSaved = SaveWhitelist(configTemporaryFilePath, TorlaNorFoldersManager.ListLevel.System);
                        // The same cleanup as for the main file: on a failed write only the .tmp
                        // is removed, and the .bak copy made just above stays in place.
                        if (!systemWhitelistSaved)
                        {
                            TorlaNorUtils.QuietFileDelete(configTemporaryFilePath);
                        }
                        else
                        {
                            // move and delete
                            systemWhitelistSaved = TorlaNorUtils.TrySaveRenameFile(configFilePath, configTemporaryFilePath, configNewFilePath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The caught exception is thrown again unchanged, so this try adds no handling
                    // of its own.
                    throw ex;
                }
            }
            // The domain block repeats the manager sequence, but inside the domain's folder and
            // with ListLevel.Domain for both files.
            if (this.Owner is TorlaNorDomainBase)
            {
                try
                {
                    // get domain base
                    TorlaNorDomainBase domain = this.Owner as TorlaNorDomainBase;
                    // The domain folder must already exist; unlike the user folder further down,
                    // it is not created here and its absence raises "Domain not found.".
                    string domainPath = System.IO.Path.Combine(userConfigurationsDirectory, domain.DomainName);
                    if (!Directory.Exists(domainPath))
                    {
                        throw new Exception("Domain not found.");
                    }

                    // save setting whitelist settings (main whitelist settings)
                    configFilePath = Path.Combine(domainPath, mainFileName);
                    // With a domain named, for example, "example.com", the temporary main file is
                    // <UsersDirectory>/example.com/Whitelist.xml.tmp.
                    configTemporaryFilePath = Path.Combine(domainPath, temporaryMainFileName);
                    configNewFilePath = Path.Combine(domainPath, newMainFileName);
                    configBackupFilePath = Path.Combine(domainPath, backupMainFileName);

                    // create backup file
                    TorlaNorUtils.CopyFile(configFilePath, configBackupFilePath);

                    // save setting settings to new file
                    settingMainWhitelistSaved = SaveWhitelistSetting(configTemporaryFilePath, TorlaNorFoldersManager.ListLevel.Domain);
                    // On a failed write of the domain's main file only its .tmp is deleted, and
                    // the domain whitelist below is not attempted.
                    if (!settingMainWhitelistSaved)
                    {
                        TorlaNorUtils.QuietFileDelete(configTemporaryFilePath);
                    }
                    else
                    {
                        // move and delete
                        settingMainWhitelistSaved = TorlaNorUtils.TrySaveRenameFile(configFilePath, configTemporaryFilePath, configNewFilePath);
                    }

                    // The domain whitelist file is only written once Whitelist.xml in the domain
                    // folder was saved and renamed.
                    if (settingMainWhitelistSaved)
                    {
                        // save domain whitelist

                        // domain whitelist file name
                        whitelistSysFileName = "whitelist.domain";
                        // The domain whitelist uses the base name "whitelist.domain", with the
                        // same .tmp, .ori and .bak suffixes.
                        whitelistSysTemporaryFileName = whitelistSysFileName + ".tmp";
                        whitelistSysNewFileName = whitelistSysFileName + ".ori";
                        whitelistSysBackupFileName = whitelistSysFileName + ".bak";

                        // The path variables now point at the domain whitelist files in the same
                        // domain folder.
                        configFilePath = Path.Combine(domainPath, whitelistSysFileName);
                        configTemporaryFilePath = Path.Combine(domainPath, whitelistSysTemporaryFileName);
                        configNewFilePath = Path.Combine(domainPath, whitelistSysNewFileName);
                        configBackupFilePath = Path.Combine(domainPath, whitelistSysBackupFileName);

                        // create backup file
                        TorlaNorUtils.CopyFile(configFilePath, configBackupFilePath);

                        // save domain whitelist to new file
                        systemWhitelistSaved = SaveWhitelist(configTemporaryFilePath, TorlaNorFoldersManager.ListLevel.Domain);
                        if (!systemWhitelistSaved)
                        {
                            TorlaNorUtils.QuietFileDelete(configTemporaryFilePath);
                        }
                        else
                        {
                            // move and delete
                            systemWhitelistSaved = TorlaNorUtils.TrySaveRenameFile(configFilePath, configTemporaryFilePath, configNewFilePath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // As in the manager block, the exception goes back to the caller unchanged.
                    throw ex;
                }
            }
            // The user block nests one level deeper: the user's domain folder must exist, while
            // the user's own folder is made on demand.
            if (this.Owner is TorlaNorUser)
            {
                try
                {
                    // get user
                    TorlaNorUser user = this.Owner as TorlaNorUser;
                    // The domain is reached through user.Domain, so the user's files sit under
                    // that domain's folder.
                    string domainPath = System.IO.Path.Combine(userConfigurationsDirectory, user.Domain.DomainName);
                    if (!Directory.Exists(domainPath))
                    {
                        throw new Exception("Domain not found.");
                    }
                    // The user folder is named by AccountName. A user who has never saved settings
                    // gets the folder created here, so the first save can succeed.
                    string userPath = System.IO.Path.Combine(domainPath, user.AccountName);
                    if (!Directory.Exists(userPath))
                    {
                        Directory.CreateDirectory(userPath);
                    }

                    // save setting whitelist settings (main whitelist settings)
                    configFilePath = Path.Combine(userPath, mainFileName);
                    // All four user paths sit in the user folder, and the main file is saved with
                    // ListLevel.User.
                    configTemporaryFilePath = Path.Combine(userPath, temporaryMainFileName);
                    configNewFilePath = Path.Combine(userPath, newMainFileName);
                    configBackupFilePath = Path.Combine(userPath, backupMainFileName);

                    // create backup file
                    TorlaNorUtils.CopyFile(configFilePath, configBackupFilePath);

                    // save setting settings to new file
                    settingMainWhitelistSaved = SaveWhitelistSetting(configTemporaryFilePath, TorlaNorFoldersManager.ListLevel.User);
                    // On a failed write of the user's main file only its .tmp is removed, and the
                    // user whitelist below is skipped.
                    if (!settingMainWhitelistSaved)
                    {
                        TorlaNorUtils.QuietFileDelete(configTemporaryFilePath);
                    }
                    else
                    {
                        // move and delete
                        settingMainWhitelistSaved = TorlaNorUtils.TrySaveRenameFile(configFilePath, configTemporaryFilePath, configNewFilePath);
                    }

                    // The user whitelist file is only written after the user's Whitelist.xml has
                    // been renamed into place.
                    if (settingMainWhitelistSaved)
                    {
                        // save user whitelist

                        // user whitelist file name
                        whitelistSysFileName = "whitelist.user";
                        // The user whitelist uses the base name "whitelist.user".
                        whitelistSysTemporaryFileName = whitelistSysFileName + ".tmp";
                        whitelistSysNewFileName = whitelistSysFileName + ".ori";
                        whitelistSysBackupFileName = whitelistSysFileName + ".bak";

                        // The path variables now point at the user whitelist files inside the user
                        // folder.
                        configFilePath = Path.Combine(userPath, whitelistSysFileName);
                        configTemporaryFilePath = Path.Combine(userPath, whitelistSysTemporaryFileName);
                        configNewFilePath = Path.Combine(userPath, whitelistSysNewFileName);
                        configBackupFilePath = Path.Combine(userPath, whitelistSysBackupFileName);

                        // create backup file
                        TorlaNorUtils.CopyFile(configFilePath, configBackupFilePath);

                        // save user whitelist to new file
                        systemWhitelistSaved = SaveWhitelist(configTemporaryFilePath, TorlaNorFoldersManager.ListLevel.User);
                        if (!systemWhitelistSaved)
                        {
                            TorlaNorUtils.QuietFileDelete(configTemporaryFilePath);
                        }
                        else
                        {
                            // move and delete
                            systemWhitelistSaved = TorlaNorUtils.TrySaveRenameFile(configFilePath, configTemporaryFilePath, configNewFilePath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            // True needs both steps of the last block that ran to succeed. A false result leaves
            // behind whatever state TrySaveRenameFile produced, along with the .bak copies.
            return (settingMainWhitelistSaved && systemWhitelistSaved);
        }

        /// <summary>
        /// Writes the POP3 download accounts as a POP3DownloadAccount element. It holds the list
        /// setting's own entry, then a POP3DownloadAccountList with one POP3DownloadAccount child
        /// per account.
        /// </summary>
        protected virtual void SavePOP3DownloadAccount(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            // Each list item is a setting field whose value is a dictionary mapping a
            // POP3_DOWNLOAD_ACCOUNT_* key to that account's sub-field.
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> settingfield = GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3_DOWNLOAD_ACCOUNT);
            try
            {
                // The outer element and each per-account element share the name
                // POP3DownloadAccount and are told apart only by nesting.
                writer.WriteStartElement("POP3DownloadAccount");
                settingfield.SaveToFileWithoutSettingValue(writer);

                // The account list is a sibling of the list setting's own entry inside the outer
                // element.
                writer.WriteStartElement("POP3DownloadAccountList");

                // The sub-field variables are declared once and reassigned for each account in the
                // loop.
                TorlaNorSettingField<bool> __Enabled;
                TorlaNorSettingField<string> __UserName, __Password, __Server;
                TorlaNorSettingField<ushort> __Port;
                TorlaNorSettingField<bool> __Use_SSL;
                TorlaNorSettingField<byte> __DeleteOption;
                TorlaNorSettingField<bool> __ParseHeaders;
                TorlaNorSettingField<string> __Description;
                TorlaNorSettingField<ushort> __DeleteAfterNoOfDays;
                TorlaNorSettingField<string> __LastDownloadedMessageUID;
                TorlaNorSettingField<byte> __SSLIgnoreCertErrors;
                TorlaNorSettingField<bool> __ParseDropNonLocalRcpts;
                string password;

                // Accounts are written in list order. An empty list yields an empty
                // POP3DownloadAccountList element.
                foreach (TorlaNorSettingField<Dictionary<string, object>> popSetting in settingfield.SettingValue)
                {
                    // Each lookup casts with as. A missing key throws, and an entry of another
                    // type gives null, which fails at its SaveToFileSettingValue call; both
                    // failures end in the outer catch.
                    __Enabled = popSetting.SettingValue[POP3_DOWNLOAD_ACCOUNT_ENABLED]
                        as TorlaNorSettingField<bool>;
                    __UserName = popSetting.SettingValue[POP3_DOWNLOAD_ACCOUNT_USERNAME]
                        as TorlaNorSettingField<string>;
                    __Password = popSetting.SettingValue[POP3_DOWNLOAD_ACCOUNT_PASSWORD]
                        as TorlaNorSettingField<string>;
                    __Server = popSetting.SettingValue[POP3_DOWNLOAD_ACCOUNT_SERVER]
                        as TorlaNorSettingField<string>;
                    __Port = popSetting.SettingValue[POP3_DOWNLOAD_ACCOUNT_PORT]
                        as TorlaNorSettingField<ushort>;
                    __Use_SSL = popSetting.SettingValue[POP3_DOWNLOAD_ACCOUNT_SSL]
                        as TorlaNorSettingField<bool>;
                    __DeleteOption = popSetting.SettingValue[POP3_DOWNLOAD_ACCOUNT_DELETE_OPTION]
                        as TorlaNorSettingField<byte>;
                    __ParseHeaders = popSetting.SettingValue[POP3_DOWNLOAD_ACCOUNT_PARSE_HEADERS]
                        as TorlaNorSettingField<bool>;
                    __Description = popSetting.SettingValue[POP3_DOWNLOAD_ACCOUNT_DESCRIPTION]
                        as TorlaNorSettingField<string>;
                    __DeleteAfterNoOfDays = popSetting.SettingValue[POP3_DOWNLOAD_ACCOUNT_DELETE_AFTER_NO_OF_DAYS]
                        as TorlaNorSettingField<ushort>;
                    __LastDownloadedMessageUID = popSetting.SettingValue[POP3_DOWNLOAD_ACCOUNT_LAST_DOWNLOADED_MSG_UID]
                        as TorlaNorSettingField<string>;
                    __SSLIgnoreCertErrors = popSetting.SettingValue[POP3_DOWNLOAD_ACCOUNT_IGNORE_CERT_ERROR]
                        as TorlaNorSettingField<byte>;
                    __ParseDropNonLocalRcpts = popSetting.SettingValue[POP3_DOWNLOAD_ACCOUNT_PARSE_DROP_NON_LOCAL_RECIPIENTS]
                        as TorlaNorSettingField<bool>;

                    // The plain password is kept in a local so that the finally block below can
                    // restore it into the shared setting field after writing.
                    password = __Password.SettingValue;
                    try
                    {
                        // The field's value is replaced in place with the encrypted form, because
                        // SaveToFileSettingValue writes whatever the field currently holds.
                        __Password.SettingValue = GetEncryptedSettingValue(password);
                    }
                    catch (Exception)
                    {
                        //Do Nothing
                    }
                    try
                    {
                        // The thirteen sub-fields are written as children of this per-account
                        // element. The order of the calls below sets their order in the XML.
                        writer.WriteStartElement("POP3DownloadAccount");

                        __Enabled.SaveToFileSettingValue(writer);
                        __UserName.SaveToFileSettingValue(writer);
                        // The password field writes its current value here, which is the result of
                        // the swap above.
                        __Password.SaveToFileSettingValue(writer);
                        __Server.SaveToFileSettingValue(writer);
                        __Port.SaveToFileSettingValue(writer);
                        __Use_SSL.SaveToFileSettingValue(writer);
                        __DeleteOption.SaveToFileSettingValue(writer);
                        __ParseHeaders.SaveToFileSettingValue(writer);
                        __Description.SaveToFileSettingValue(writer);
                        __DeleteAfterNoOfDays.SaveToFileSettingValue(writer);
                        __LastDownloadedMessageUID.SaveToFileSettingValue(writer);
                        __SSLIgnoreCertErrors.SaveToFileSettingValue(writer);
                        __ParseDropNonLocalRcpts.SaveToFileSettingValue(writer);

                        // Closes the per-account element before the finally block restores the
                        // password.
                        writer.WriteEndElement();
                    }
                    finally
                    {
                        // The plain value is put back so later code using this setting sees the
                        // unencrypted password, also when the write above throws.
                        try
                        {
                            __Password.SettingValue = password;
                        }
                        catch (Exception)
                        {
                            //Do Nothing
                        }
                    }
                }
                // Closes POP3DownloadAccountList.
                writer.WriteEndElement();
                // Closes the outer POP3DownloadAccount element. Any exception from the try is
                // caught and ignored, so this method always returns normally to its caller.
                writer.WriteEndElement();
            }
            catch (Exception)
            {
                //Do Nothing
            }
        }

        /// <summary>
        /// Writes the forwarding setting: an element named by the FORWARDING constant, the
        /// setting's own entry, then a ForwardingTypes element with the enabled flag, address and
        /// leave-a-copy flag.
        /// </summary>
        protected virtual void SaveForwarding(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            // FORWARDING holds one dictionary of sub-fields rather than a list, so there is
            // exactly one forwarding rule.
            TorlaNorSettingField<Dictionary<string, object>> settingfield = GetSettingField<Dictionary<string, object>>(FORWARDING);

            // These lookups run before the try. A missing key throws to the caller here instead of
            // being ignored like errors during writing.
            TorlaNorSettingField<bool> __Enabled = settingfield.SettingValue[FORWARDING_ENABLED]
                as TorlaNorSettingField<bool>;
            TorlaNorSettingField<string> __Address = settingfield.SettingValue[FORWARDING_ADDRESS]
                as TorlaNorSettingField<string>;
            TorlaNorSettingField<bool> __LeaveACopy = settingfield.SettingValue[FORWARDING_LEAVE_COPY]
                as TorlaNorSettingField<bool>;
            try
            {
                // The element name comes from the FORWARDING constant, not from a literal string
                // like most of the other sections.
                writer.WriteStartElement(FORWARDING);
                settingfield.SaveToFileWithoutSettingValue(writer);

                // The three sub-fields are written with SaveToFileSettingValue inside
                // ForwardingTypes, in the order enabled, address, leave-a-copy.
                writer.WriteStartElement("ForwardingTypes");
                __Enabled.SaveToFileSettingValue(writer);
                __Address.SaveToFileSettingValue(writer);
                __LeaveACopy.SaveToFileSettingValue(writer);
                writer.WriteEndElement();

                // Closes the FORWARDING element. The ForwardingTypes element was already closed
                // just above.
                writer.WriteEndElement();
            }
            catch (Exception)
            {
                //Do Nothing
            }
        }

        /// <summary>
        /// Writes the auto-reply group under an AutoReply element. Most fields are written by the
        /// fields themselves, but the attachment list is written by hand.
        /// </summary>
        protected virtual void SaveAutoReply(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            // Each auto-reply value is its own top-level setting fetched by key, not a sub-field
            // of one dictionary.
            TorlaNorSettingField<byte> __Enabled = GetSettingField<byte>(AUTOREPLY_ENABLED);
            TorlaNorSettingField<bool> __Reply_Direct = GetSettingField<bool>(AUTOREPLY_REPLY_DIRECT);
            TorlaNorSettingField<byte> __Frequency = GetSettingField<byte>(AUTOREPLY_FREQUENCY);
            TorlaNorSettingField<string> __Subject = GetSettingField<string>(AUTOREPLY_SUBJECT);
            TorlaNorSettingField<DateTime> __From = GetSettingField<DateTime>(AUTOREPLY_FROM);
            TorlaNorSettingField<DateTime> __To = GetSettingField<DateTime>(AUTOREPLY_TO);
            TorlaNorSettingField<string> __Msg = GetSettingField<string>(AUTOREPLY_MSG);
            TorlaNorSettingField<List<string>> __AttachmentPaths = GetSettingField<List<string>>(AUTOREPLY_ATTACHMENTS);

            try
            {
                // The order of the calls below sets the child order: enabled, reply-direct,
                // frequency, subject, from, to, message, then attachments.
                writer.WriteStartElement("AutoReply");
                __Enabled.SaveToFile(writer);
                __Reply_Direct.SaveToFile(writer);
                __Frequency.SaveToFile(writer);
                __Subject.SaveToFile(writer);
                // The two DateTime fields go through SaveDateTimeSetting instead of their own
                // SaveToFile.
                SaveDateTimeSetting(writer, __From);
                SaveDateTimeSetting(writer, __To);
                __Msg.SaveToFile(writer);

                // Attachment Paths

                writer.WriteStartElement("Setting");
                // The attachment Setting element is built by hand: a Name child, then LockedBy and
                // AccessLevel only when locked, then a Value child, then a Properties child.
                writer.WriteElementString("Name", __AttachmentPaths.FieldName);

                // LockedBy and AccessLevel appear together or not at all, and only when LockedBy
                // is non-empty.
                if (!string.IsNullOrEmpty(__AttachmentPaths.LockedBy))
                {
                    writer.WriteElementString("LockedBy", __AttachmentPaths.LockedBy);
                    writer.WriteElementString("AccessLevel", __AttachmentPaths.LockedAccessLevel.ToString());
                }

                // Value holds one Attachment child per path. Two stored paths give two Attachment
                // elements in list order.
                writer.WriteStartElement("Value");

                // A null list still writes an empty Value element, so the Setting element keeps
                // the same shape.
                if (__AttachmentPaths.SettingValue != null)
                {
                    foreach (string attachment in __AttachmentPaths.SettingValue)
                    {
                        writer.WriteElementString("Attachment", attachment);
                    }
                }
                writer.WriteEndElement();
                // Properties comes from the field's GetProperties and follows Value inside the
                // Setting element.
                writer.WriteElementString("Properties", __AttachmentPaths.GetProperties());
                // Closes the attachment Setting element.
                writer.WriteEndElement();

                // Closes AutoReply. Errors inside the try are caught and ignored, and nothing is
                // reported to the caller.
                writer.WriteEndElement();
            }
            catch (Exception)
            {

                //Do Nothing
            }
        }

        /// <summary>
        /// Writes the webmail general preferences under WebmailGeneral: start page, time zone, skin
        /// and language, each saved by its own field.
        /// </summary>
        protected virtual void SaveWebGeneral(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            // The start page and time zone are stored as byte codes, and skin and language as
            // strings.
            TorlaNorSettingField<byte> __StartPage = GetSettingField<byte>(WEBMAIL_GEN_INITIAL_PAGE);
            TorlaNorSettingField<byte> __TimeZone = GetSettingField<byte>(WEBMAIL_GEN_TIMEZONE);
            TorlaNorSettingField<string> __Skin = GetSettingField<string>(WEBMAIL_GEN_SKIN);
            TorlaNorSettingField<string> __Language = GetSettingField<string>(WEBMAIL_GEN_LANGUAGE);

            try
            {
                // The order of the four SaveToFile calls below is the order of the children inside
                // WebmailGeneral.
                writer.WriteStartElement("WebmailGeneral");
                __StartPage.SaveToFile(writer);
                __TimeZone.SaveToFile(writer);
                __Skin.SaveToFile(writer);
                __Language.SaveToFile(writer);
                writer.WriteEndElement();
            }
            catch (Exception)
            {
                //Do Nothing
            }
        }

        /// <summary>
        /// Writes the ten webmail reading preferences under WebmailReading, in the order they are
        /// fetched.
        /// </summary>
        protected virtual void SaveWebReading(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            // Messages per page is a ushort. The sort direction is a bool, and the remaining
            // choices are byte codes or bools.
            TorlaNorSettingField<ushort> __MsgPerPage = GetSettingField<ushort>(WEBMAIL_READ_MSG_PER_PAGE);
            TorlaNorSettingField<byte> __SortField = GetSettingField<byte>(WEBMAIL_READ_SORT_FIELD);
            TorlaNorSettingField<bool> __SortDir = GetSettingField<bool>(WEBMAIL_READ_SORT_DIR);
            TorlaNorSettingField<byte> __CheckFreq = GetSettingField<byte>(WEBMAIL_READ_CHECK_FRE);
            TorlaNorSettingField<byte> __Alert = GetSettingField<byte>(WEBMAIL_READ_ALERT);
            TorlaNorSettingField<byte> __PreviewPaneLocation = GetSettingField<byte>(WEBMAIL_READ_PRE_PANE_LOCATION);
            TorlaNorSettingField<bool> __AutoPreview = GetSettingField<bool>(WEBMAIL_READ_AUTO_PRE);
            TorlaNorSettingField<bool> __PlainTextMessages = GetSettingField<bool>(WEBMAIL_READ_PLAIN_TEXT);
            TorlaNorSettingField<bool> __DisplayImg = GetSettingField<bool>(WEBMAIL_READ_DISP_IMG_ATT);
            TorlaNorSettingField<bool> __DisplayTxt = GetSettingField<bool>(WEBMAIL_READ_DISP_TXT_ATT);

            try
            {
                // The children follow the call order: paging and sorting first, then checking and
                // alerts, then preview and display options.
                writer.WriteStartElement("WebmailReading");
                __MsgPerPage.SaveToFile(writer);
                __SortField.SaveToFile(writer);
                __SortDir.SaveToFile(writer);
                __CheckFreq.SaveToFile(writer);
                __Alert.SaveToFile(writer);
                __PreviewPaneLocation.SaveToFile(writer);
                __AutoPreview.SaveToFile(writer);
                __PlainTextMessages.SaveToFile(writer);
                __DisplayImg.SaveToFile(writer);
                __DisplayTxt.SaveToFile(writer);
                writer.WriteEndElement();
            }
            catch (Exception)
            {
                //Do Nothing
            }
        }

        /// <summary>
        /// Writes the two webmail sending flags under WebmailSending: save to sent items, and add
        /// recipients to the address book.
        /// </summary>
        protected virtual void SaveWebSending(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            TorlaNorSettingField<bool> __SaveToSentItems = GetSettingField<bool>(WEBMAIL_SEND_SAVE_TO_SENT_ITEMS);
            TorlaNorSettingField<bool> __AutoAddToAddrBook = GetSettingField<bool>(WEBMAIL_SEND_AUTO_ADD_TO_ADDR_BOOK);
            try
            {
                writer.WriteStartElement("WebmailSending");
                __SaveToSentItems.SaveToFile(writer);
                __AutoAddToAddrBook.SaveToFile(writer);
                writer.WriteEndElement();
            }
            catch (Exception)
            {
                //Do Nothing
            }
        }

        /// <summary>
        /// Writes the five webmail composing preferences under WebmailComposing, each saved by its
        /// own field in the order fetched.
        /// </summary>
        protected virtual void SaveWebComposing(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            TorlaNorSettingField<byte> __DefEncoding = GetSettingField<byte>(WEBMAIL_COMP_DEF_ENCODING);
            TorlaNorSettingField<byte> __ComposeFormat = GetSettingField<byte>(WEBMAIL_COMP_FORMAT);
            TorlaNorSettingField<byte> __FwdOrgMsg = GetSettingField<byte>(WEBMAIL_COMP_FWD_ORG_ML);
            TorlaNorSettingField<bool> __FwdIncAtt = GetSettingField<bool>(WEBMAIL_COMP_FWD_INC);
            TorlaNorSettingField<byte> __SaveDrafrFreq = GetSettingField<byte>(WEBMAIL_COMP_SAVE_DRAFT_FRE);

            try
            {
                writer.WriteStartElement("WebmailComposing");
                __DefEncoding.SaveToFile(writer);
                __ComposeFormat.SaveToFile(writer);
                __FwdOrgMsg.SaveToFile(writer);
                __FwdIncAtt.SaveToFile(writer);
                __SaveDrafrFreq.SaveToFile(writer);
                writer.WriteEndElement();
            }
            catch (Exception)
            {
                //Do Nothing
            }
        }

        /// <summary>
        /// Writes the webmail signature text alone under WebmailSignature. This is separate from
        /// the Signature section written by SaveSignature.
        /// </summary>
        protected virtual void SaveWebSignature(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            TorlaNorSettingField<string> __SignatureText = GetSettingField<string>(WEBMAIL_SIGN_TEXT);

            try
            {
                writer.WriteStartElement("WebmailSignature");
                __SignatureText.SaveToFile(writer);
                writer.WriteEndElement();
            }
            catch (Exception)
            {
                //Do Nothing
            }
        }

        /// <summary>
        /// Writes the read-receipt preferences under WebmailReadReceipt: the action code on a
        /// received read receipt, and whether to request read receipts.
        /// </summary>
        protected virtual void SaveWebReadReceipt(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            TorlaNorSettingField<byte> __OnReadReceipt = GetSettingField<byte>(WEBMAIL_RRCPT_ACTION);
            TorlaNorSettingField<bool> __RequestForRR = GetSettingField<bool>(WEBMAIL_RRCPT_REQ_FOR_RR);

            try
            {
                writer.WriteStartElement("WebmailReadReceipt");
                __OnReadReceipt.SaveToFile(writer);
                __RequestForRR.SaveToFile(writer);
                writer.WriteEndElement();
            }
            catch (Exception)
            {
                //Do Nothing
            }
        }

        /// <summary>
        /// Writes the permanent-delete flag under an element named WebmailMaintenance.
        /// </summary>
        protected virtual void SaveWebMaintenanceDelPerm(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            TorlaNorSettingField<bool> __DeletePermanently = GetSettingField<bool>(WEBMAIL_MAINTENANCE_DEL_PERM);

            try
            {
                // WebmailMaintenance holds only this one field.
                writer.WriteStartElement("WebmailMaintenance");
                __DeletePermanently.SaveToFile(writer);
                writer.WriteEndElement();
            }
            catch (Exception)
            {
                //Do Nothing
            }
        }

        /// <summary>
        /// Writes the Signature element with the enabled flag and the formatted and plain signature
        /// texts, in that order.
        /// </summary>
        protected virtual void SaveSignature(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            TorlaNorSettingField<bool> __Enabled = GetSettingField<bool>(SIGN_ENABLED);
            TorlaNorSettingField<string> __Text = GetSettingField<string>(SIGN_TEXT);
            TorlaNorSettingField<string> __PlainTest = GetSettingField<string>(SIGN_PLAIN);

            try
            {
                writer.WriteStartElement("Signature");
                __Enabled.SaveToFile(writer);
                __Text.SaveToFile(writer);
                __PlainTest.SaveToFile(writer);
                writer.WriteEndElement();
            }
            catch (Exception)
            {
                //Do Nothing
            }
        }

        /// <summary>
        /// Writes SMTP relay rules. The outer SMTPRelay holds the list setting's own entry and an
        /// SMTPRelayList. Each per-domain SMTPRelay inside it holds the domain and option, an
        /// SMTPRelayRTRList of remote routes and an SMTPRelayDNSList.
        /// </summary>
        protected virtual void SaveSMTPRelay(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            // Each relay rule is a setting field whose dictionary holds the domain, the option, a
            // nested list of route dictionaries and a DNS string list.
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> relaysettings = GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(SMTP_RELAY);
            try
            {
                // The outer element and each per-rule element share the name SMTPRelay and are
                // told apart only by nesting.
                writer.WriteStartElement("SMTPRelay");
                relaysettings.SaveToFileWithoutSettingValue(writer);

                // SMTPRelayList follows the relay setting's own entry inside the outer element.
                writer.WriteStartElement("SMTPRelayList");

                // These variables are declared once and reassigned for every rule and every route
                // in the two loops below.
                TorlaNorSettingField<string> __Domain;
                TorlaNorSettingField<byte> __Option;
                TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> __RouteToRemote;

                TorlaNorSettingField<string> __RouteToRemoteHost;
                TorlaNorSettingField<ushort> __RouteToRemotePort;
                TorlaNorSettingField<byte> __RouteToRemoteAuthType;
                TorlaNorSettingField<string> __RouteToRemoteSMTPAuthAcct;
                TorlaNorSettingField<string> __RouteToRemoteSMTPAuthPass;
                TorlaNorSettingField<bool> __RouteToRemoteUseSSL;
                TorlaNorSettingField<string> __RouteToRemotePOPAuthAcct;
                TorlaNorSettingField<string> __RouteToRemotePOPAuthPass;
                TorlaNorSettingField<string> __RouteToRemotePOPAuthSrvr;
                TorlaNorSettingField<ushort> __RouteToRemotePOPAuthPort;
                TorlaNorSettingField<bool> __RouteToRemotePOPAuthUseSSL;
                TorlaNorSettingField<byte> __RouteToRemoteSMTPIgnoreCertErrors;
                TorlaNorSettingField<byte> __RouteToRemotePOPIgnoreCertErrors;
                string remotesmtppass;
                string rremotepoppass;
                TorlaNorSettingField<List<string>> __DnsList;

                // Rules are written in list order. An empty list gives an empty SMTPRelayList.
                foreach (TorlaNorSettingField<Dictionary<string, object>> relaySetting in relaysettings.SettingValue)
                {
                    __Domain = relaySetting.SettingValue[SMTP_RELAY_DOMAIN]
                        as TorlaNorSettingField<string>;
                    __Option = relaySetting.SettingValue[SMTP_RELAY_OPTION]
                        as TorlaNorSettingField<byte>;

                    // Domain and option are written first, before the route and DNS lookups, so a
                    // failed lookup later leaves this rule's element open when the outer catch
                    // runs.
                    writer.WriteStartElement("SMTPRelay");
                    __Domain.SaveToFileSettingValue(writer);
                    __Option.SaveToFileSettingValue(writer);

                    // The route list is itself a list of dictionary fields, one per remote host.
                    __RouteToRemote = relaySetting.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_LIST]
                        as TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>;

                    // One SMTPRelayRTR child is written per route. A rule with no routes still
                    // gets an empty SMTPRelayRTRList.
                    writer.WriteStartElement("SMTPRelayRTRList");
                    // The inner loop repeats the per-field pattern used for POP3 accounts, with
                    // two passwords to swap instead of one.
                    foreach (TorlaNorSettingField<Dictionary<string, object>> rtr in __RouteToRemote.SettingValue)
                    {
                        __RouteToRemoteHost = rtr.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_HOST]
                            as TorlaNorSettingField<string>;
                        __RouteToRemotePort = rtr.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_PORT]
                            as TorlaNorSettingField<ushort>;
                        __RouteToRemoteAuthType = rtr.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_AUTH_TYPE]
                            as TorlaNorSettingField<byte>;
                        __RouteToRemoteSMTPAuthAcct = rtr.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_SMTP_AUTH_ACCOUNT]
                            as TorlaNorSettingField<string>;
                        __RouteToRemoteSMTPAuthPass = rtr.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_SMTP_AUTH_PASSWORD]
                            as TorlaNorSettingField<string>;
                        __RouteToRemoteUseSSL = rtr.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_USE_SSL]
                            as TorlaNorSettingField<bool>;
                        __RouteToRemotePOPAuthAcct = rtr.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_ACCOUNT]
                            as TorlaNorSettingField<string>;
                        __RouteToRemotePOPAuthPass = rtr.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_PASSWORD]
                            as TorlaNorSettingField<string>;
                        __RouteToRemotePOPAuthSrvr = rtr.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_SERVER]
                            as TorlaNorSettingField<string>;
                        __RouteToRemotePOPAuthPort = rtr.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_PORT]
                            as TorlaNorSettingField<ushort>;
                        __RouteToRemotePOPAuthUseSSL = rtr.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_USE_SSL]
                            as TorlaNorSettingField<bool>;
                        __RouteToRemoteSMTPIgnoreCertErrors = rtr.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_SMTP_IGNORE_CERT_ERROR]
                            as TorlaNorSettingField<byte>;
                        __RouteToRemotePOPIgnoreCertErrors = rtr.SettingValue[SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_IGNORE_CERT_ERROR]
                            as TorlaNorSettingField<byte>;
                        // Both plain passwords are kept before encryption so that the finally
                        // block can restore both.
                        remotesmtppass = __RouteToRemoteSMTPAuthPass.SettingValue;
                        rremotepoppass = __RouteToRemotePOPAuthPass.SettingValue;
                        try
                        {
                            // The SMTP and POP passwords are replaced in place with encrypted
                            // text. If the first call throws, the second is not attempted.
                            __RouteToRemoteSMTPAuthPass.SettingValue = GetEncryptedSettingValue(__RouteToRemoteSMTPAuthPass.SettingValue);
                            __RouteToRemotePOPAuthPass.SettingValue = GetEncryptedSettingValue(__RouteToRemotePOPAuthPass.SettingValue);
                        }
                        catch (Exception)
                        {
                            //Do Nothing
                        }
                        try
                        {
                            // The thirteen route sub-fields are written in the order of the calls
                            // below: host and SMTP settings, then POP settings, then the two
                            // certificate-error options.
                            writer.WriteStartElement("SMTPRelayRTR");
                            __RouteToRemoteHost.SaveToFileSettingValue(writer);
                            __RouteToRemotePort.SaveToFileSettingValue(writer);
                            __RouteToRemoteAuthType.SaveToFileSettingValue(writer);
                            __RouteToRemoteSMTPAuthAcct.SaveToFileSettingValue(writer);
                            // The SMTP auth password is written as it stands after the swap above.
                            __RouteToRemoteSMTPAuthPass.SaveToFileSettingValue(writer);
                            __RouteToRemoteUseSSL.SaveToFileSettingValue(writer);
                            __RouteToRemotePOPAuthAcct.SaveToFileSettingValue(writer);
                            __RouteToRemotePOPAuthPass.SaveToFileSettingValue(writer);
                            __RouteToRemotePOPAuthSrvr.SaveToFileSettingValue(writer);
                            __RouteToRemotePOPAuthPort.SaveToFileSettingValue(writer);
                            __RouteToRemotePOPAuthUseSSL.SaveToFileSettingValue(writer);
                            __RouteToRemoteSMTPIgnoreCertErrors.SaveToFileSettingValue(writer);
                            __RouteToRemotePOPIgnoreCertErrors.SaveToFileSettingValue(writer);
                            writer.WriteEndElement();
                        }
                        finally
                        {
                            // Both plain values are put back together, also when the write above throws.
                            try
                            {
                                __RouteToRemoteSMTPAuthPass.SettingValue = remotesmtppass;
                                __RouteToRemotePOPAuthPass.SettingValue = rremotepoppass;
                            }
                            catch (Exception)
                            {
                                //Do Nothing
                            }
                        }
                    }
                    // Closes SMTPRelayRTRList for this rule.
                    writer.WriteEndElement();

                    // The DNS entries are a plain string list held under SMTP_RELAY_DNS_LIST.
                    __DnsList = relaySetting.SettingValue[SMTP_RELAY_DNS_LIST]
                        as TorlaNorSettingField<List<string>>;

                    writer.WriteStartElement("SMTPRelayDNSList");
                    // Each entry becomes one DNS element. Two entries give two DNS children in
                    // list order.
                    foreach (string dnsEntry in __DnsList.SettingValue)
                    {
                        writer.WriteElementString("DNS", dnsEntry);
                    }
                    writer.WriteEndElement();

                    // Closes the per-rule SMTPRelay element.
                    writer.WriteEndElement();
                }
                // Closes SMTPRelayList, and the next line closes the outer SMTPRelay. Any
                // exception from the try is caught and ignored.
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            catch (Exception)
            {
                //Do Nothing
            }
        }

        /// <summary>
        /// Writes the POP3 download schedule under SchedulePOP3Download. The rule collection itself
        /// is written by SaveScheduleRuleSetting.
        /// </summary>
        protected void SaveSchedulePOP3Download(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            TorlaNorSettingField<TorlaNorScheduleRuleCollection> Rule = GetSettingField<TorlaNorScheduleRuleCollection>(SCHEDULE_POP3DOWNLOAD);
            try
            {
                writer.WriteStartElement("SchedulePOP3Download");

                // "RuleList" is the element name passed to SaveScheduleRuleSetting for the rule
                // collection.
                SaveScheduleRuleSetting(writer, Rule, "RuleList");

                writer.WriteEndElement();
            }
            catch (Exception)
            {
                //Do Nothing
            }
        }

        /// <summary>
        /// Writes the trusted IP setting: the setting's own entry, then a TrustedIPs element with
        /// one TrustedIP child per address string.
        /// </summary>
        protected void SaveSecurityTrustedIP(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            // This overload takes the value type and the field type, and returns the specialized
            // TorlaNorSettingFieldIPRange so that its TrustedIPs list can be read.
            TorlaNorSettingFieldIPRange trustedIPs = GetSettingField<TorlaNorIPRange, TorlaNorSettingFieldIPRange>(SECURITY_TRUSTED_IP);

            try
            {
                writer.WriteStartElement("SecurityTrustedIP");

                // The setting's own entry comes before the address list inside SecurityTrustedIP.
                trustedIPs.SaveToFileWithoutSettingValue(writer);

                writer.WriteStartElement("TrustedIPs");
                // Addresses are written as strings, in the order TrustedIPs returns them.
                foreach (string trustedIP in trustedIPs.SettingValue.TrustedIPs)
                {
                    writer.WriteElementString("TrustedIP", trustedIP);
                }
                writer.WriteEndElement();

                writer.WriteEndElement();
                
            }
            catch (Exception)
            {
                //Do Nothing;
            }
        }

        /// <summary>
        /// Writes the SMTP server group under SMTPServer: mode, ports, timeout, connection limit,
        /// SSL configuration, spool path, VRFY mode and maximum message size, in that order.
        /// </summary>
        protected void SaveSMTPServer(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }
            
            // The fields are fetched before the try, and each is written in the order given in the
            // method summary.
            TorlaNorSettingField<byte> Mode = GetSettingField<byte>(SMTP_SERVER_MODE);
            TorlaNorSettingField<List<ushort>> Ports = GetSettingField<List<ushort>>(SMTP_SERVER_PORT);
            TorlaNorSettingField<int> Timeout = GetSettingField<int>(SMTP_SERVER_TIME_OUT);
            TorlaNorSettingField<int> MaxConnections = GetSettingField<int>(SMTP_SERVER_MAX_CONNECTIONS);
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> SSLConfig = GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(SMTP_SERVER_SSL);
            TorlaNorSettingField<string> spoolPath = GetSettingField<string>(SMTP_SERVER_SPOOL_PATH);
            TorlaNorSettingField<byte> VfyMode = GetSettingField<byte>(SMTP_SERVER_SUPPORT_VRFY);
            // The maximum message size uses the two-type overload, which returns the specialized
            // TorlaNorSettingFieldMaximumLimitInt field.
            TorlaNorSettingFieldMaximumLimitInt max_msg_size = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(SMTP_SERVER_MAX_MAIL_SIZE);

            try
            {
                writer.WriteStartElement("SMTPServer");

                Mode.SaveToFile(writer);

                // Ports are written by hand in the same Setting layout used for auto-reply
                // attachments: Name, optional LockedBy and AccessLevel, Value, then Properties.
                writer.WriteStartElement("Setting");
                writer.WriteElementString("Name", Ports.FieldName);

                // The lock entries are written only when LockedBy is non-empty.
                if (!string.IsNullOrEmpty(Ports.LockedBy))
                {
                    writer.WriteElementString("LockedBy", Ports.LockedBy);
                    writer.WriteElementString("AccessLevel", Ports.LockedAccessLevel.ToString());
                }

                writer.WriteStartElement("Value");

                // Each port becomes one Port element. The ports 25 and 587 give two Port children
                // in list order.
                foreach (ushort port in Ports.SettingValue)
                {
                    // string.Format with "{0}" turns the ushort into its decimal text, so port 25
                    // is written as "25".
                    writer.WriteElementString("Port", string.Format("{0}", port));
                }
                writer.WriteEndElement();
                writer.WriteElementString("Properties", Ports.GetProperties());
                
                // Closes the ports Setting element before the remaining server fields follow as
                // its siblings.
                writer.WriteEndElement();

                Timeout.SaveToFile(writer);
                MaxConnections.SaveToFile(writer);

                // The SSL list is written by SaveSSLConfiguration, which takes the field first and
                // the writer second.
                SaveSSLConfiguration(SSLConfig, writer);

                spoolPath.SaveToFile(writer);

                VfyMode.SaveToFile(writer);
                // The maximum size field is written through its own SaveToFile, like the other
                // scalar fields.
                max_msg_size.SaveToFile(writer);

                writer.WriteEndElement();
            }
            catch (Exception)
            {
                //Do Nothing;
            }
        }

        /// <summary>
        /// Writes the delivery settings under SMTPDelivery: local and external thread limits, retry
        /// count, retry interval and the scheduled flag.
        /// </summary>
        protected void SaveSMTPDelivery(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            // All five are top-level setting fields, written in the order they are fetched.
            TorlaNorSettingField<int> LocalDeliveryThreads = GetSettingField<int>(SMTP_DELIVERY_MAX_LOCAL_DELIVERY_THREADS);
            TorlaNorSettingField<int> ExternalDeliveryThreads = GetSettingField<int>(SMTP_DELIVERY_MAX_EXTERNAL_DELIVERY_THREADS);
            TorlaNorSettingField<int> RetryCount = GetSettingField<int>(SMTP_DELIVERY_RETRY_COUNT);
            TorlaNorSettingField<int> RetryInterval = GetSettingField<int>(SMTP_DELIVERY_RETRY_INTERVAL);
            TorlaNorSettingField<bool> Scheduled = GetSettingField<bool>(SMTP_DELIVERY_SCHEDULED);

            try
            {
                writer.WriteStartElement("SMTPDelivery");

                LocalDeliveryThreads.SaveToFile(writer);
                ExternalDeliveryThreads.SaveToFile(writer);
                RetryCount.SaveToFile(writer);
                RetryInterval.SaveToFile(writer);
                Scheduled.SaveToFile(writer);

                writer.WriteEndElement();
            }
            catch (Exception)
            {
                //Do Nothing;
            }
        }

        /// <summary>
        /// Writes SMTP domain aliasing: the list setting's own entry, then SMTPDomainAliasingRules
        /// with one SMTPDomainAliasingRule per rule. Each rule holds its domain and an
        /// SMTPDomainAliasingRuleAliases element.
        /// </summary>
        protected void SaveSMTPDomainAliasing(System.Xml.XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            // Each rule is a dictionary field holding a domain sub-field and a string list of
            // aliases.
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> DomainAliasingSetting = GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(SMTP_DOMAIN_ALIASING);

            try
            {
                writer.WriteStartElement("SMTPDomainAliasing");

                // The aliasing setting's own entry comes before the rules element.
                DomainAliasingSetting.SaveToFileWithoutSettingValue(writer);

                writer.WriteStartElement("SMTPDomainAliasingRules");

                TorlaNorSettingField<string> domain;
                TorlaNorSettingField<List<string>> aliases;

                // Rules are written in list order. An empty list gives an empty
                // SMTPDomainAliasingRules element.
                foreach (TorlaNorSettingField<Dictionary<string, object>> AliasingSetting in DomainAliasingSetting.SettingValue)
                {
                    // The casts use as, so a sub-field of another type gives null and fails at its
                    // first use below; that exception is swallowed by the catch at the end.
                    domain = AliasingSetting.SettingValue[SMTP_DOMAIN_ALIASING_RULE_DOMAIN]
                        as TorlaNorSettingField<string>;

                    aliases = AliasingSetting.SettingValue[SMTP_DOMAIN_ALIASING_RULE_ALIASES]
                        as TorlaNorSettingField<List<string>>;

                    // A rule for "example.com" with aliases "a.example.com" and "b.example.com" is
                    // written as this element, holding the domain value and then an aliases
                    // element with two Alias children.
                    writer.WriteStartElement("SMTPDomainAliasingRule");

                    domain.SaveToFileSettingValue(writer);

                    writer.WriteStartElement("SMTPDomainAliasingRuleAliases");

                    // Each alias string becomes one Alias element, in list order.
                    foreach (string alias in aliases.SettingValue)
                    {
                        writer.WriteElementString("Alias", alias);
                    }

                    // Closes SMTPDomainAliasingRuleAliases for this rule.
                    writer.WriteEndElement();

                    // Closes this SMTPDomainAliasingRule.
                    writer.WriteEndElement();
                }

                // Closes SMTPDomainAliasingRules.
                writer.WriteEndElement();


                // Closes SMTPDomainAliasing. Errors inside the try are caught and ignored, as in
                // the other writer methods.
                writer.WriteEndElement();
            }
            catch (Exception)
            {
                //Do Nothing;
            }
        }
        #endregion
    }
}
