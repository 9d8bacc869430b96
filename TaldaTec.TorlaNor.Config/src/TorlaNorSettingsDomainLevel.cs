/*
 * Holds the domain-level settings: a fixed set of typed setting fields, plus reading, writing and
 * defaulting the antispam, antivirus and LDAP-server groups as XML. The constructor registers
 * every field through TorlaNorSettingsFactory. All later methods fetch those same fields by name
 * constant through GetSettingField<T>, so a field must be registered before any load, save or
 * default call reaches it, and the type argument used to fetch it must match the one it was
 * registered with. Loading walks the Setting elements under a group element and updates matching
 * fields one by one, swallowing per-item errors. Saving writes a group element whose name matches
 * the path its loader selects.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using TaldaTec.TorlaNor.Logging;
using TaldaTec.TorlaNor.SMTP;

namespace TaldaTec.TorlaNor.Config
{
	/// <summary>
	/// Domain-level variant of TorlaNorSettings. Beyond the fields the constructor registers, this
	/// class overrides loading, saving and defaults only for the antispam, antivirus and LDAP
	/// publish settings.
	/// </summary>
	[Serializable]
	public class TorlaNorSettingsDomainLevel: TorlaNorSettings
	{
		#region Internal methods
		/// <summary>
		/// Internal, so instances are created only from inside this assembly; owner is passed
		/// unchanged to the base constructor. The constructor only registers fields and assigns no
		/// values; values come later from SetDefault calls or a load.
		/// </summary>
		internal TorlaNorSettingsDomainLevel(object owner) : base(owner)
		{

            #region Mailbox default settings

			// Each factory call receives this class as the field's container and returns a typed
			// field. The type argument given to AddSettingField<T> here is the one every later
			// GetSettingField<T> call for that name has to use.
			this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldMailboxQuota(this));
			this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMailboxQuotaLimitsAction(this));
			this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldWarningThreshold(this));

			this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldIncomingInternalLimit(this));
			this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldIncomingExternalLimit(this));
			this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldOutgoingInternalLimit(this));
			this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldOutgoingExternalLimit(this));

			this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldDomainMailboxLimit(this));
			this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldDomainSMTPQueueSizeLimit(this));
			this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldDomainSMTPQueueCountLimit(this));

			this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyEnabled(this));
			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyReplyDirect(this));
			this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyFrequency(this));
			this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplySubject(this));
			this.AddSettingField<DateTime>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyFrom(this));
			this.AddSettingField<DateTime>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyTo(this));
			this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyMsg(this));
			// Autoreply attachments are kept as a list of strings rather than a single value.
			this.AddSettingField<List<string>>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyAttachments(this));

            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailGenInitialPage(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailGenTimeZone(this));
			this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldWebmailGenSkin(this));
			this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldWebmailGenLanguage(this));

			this.AddSettingField<ushort>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadMsgPerPage(this));
			this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadSortField(this));
			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadSortDir(this));
			this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadCheckFre(this));
			this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadAlert(this));
			this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadPrePaneLocation(this));
			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadAutoPre(this));
			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadPlainText(this));
			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadDispImgAtt(this));
			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadDispTxtAtt(this));

			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailSendSaveToSentItems(this));
			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailSendAutoAddToAddrBook(this));

			this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompDefEncoding(this));
			this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompFormat(this));
			this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompFwdOrgMl(this));
			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompFwdInc(this));
			this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompSaveDraftFre(this));

			this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailRRcptAction(this));
			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailRRcptReqForRR(this));

			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailMaintenanceDelPerm(this));

			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldSignEnabled(this));
			this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldSignText(this));
			this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldSignPlain(this));
	
			// Domain blacklist and whitelist are each stored as one list-valued field, not as one
			// field per entry.
			this.AddSettingField<List<string>>(TorlaNorSettingsFactory.MakeSettingFieldBlacklistDomain(this));
			this.AddSettingField<List<string>>(TorlaNorSettingsFactory.MakeSettingFieldWhitelistDomain(this));

			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkEnabled(this));
			this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackTo(this));
			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackIncomingInternal(this));
			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackIncomingExternal(this));
			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackOutcomingInternal(this));
			this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackOutcomingExternal(this));
			this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkStyle(this));
			this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkCustomFolder(this));

            #endregion

            #region Antispam default settings

            // These nine antispam registrations fix the types that LoadAntispam, SaveAntispam and
            // SetDefaultAntispam depend on: bool flags, ushort for days to keep, int for scan max
            // size and byte for scan direction.
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAntispamEnabled(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAntispamPurgeEnabled(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAntispamPurgeLoggingEnabled(this));
            this.AddSettingField<ushort>(TorlaNorSettingsFactory.MakeSettingFieldAntispamPurgeDaysToKeep(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAntispamScanBlockRussian(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAntispamScanBlockCjk(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAntispamScanAllowNonDelivery(this));
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldAntispamScanMaxSize(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldAntispamScanDirection(this));

            #endregion

            #region IM default settings

            // Sending and receiving permissions are byte codes. The matching custom-address fields
            // hold lists of strings.
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldPermissionSending(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldPermissionReceiving(this));
            this.AddSettingField<List<string>>(TorlaNorSettingsFactory.MakeSettingFieldPermissionSendingCustomAddr(this));
            this.AddSettingField<List<string>>(TorlaNorSettingsFactory.MakeSettingFieldPermissionReceivingCustomAddr(this));

            #endregion

            #region Antivirus default settings

            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAVEnabled(this));
            // The LDAP publish field is registered in the antivirus block, but LoadLDAPServer and
            // SaveLDAPServer handle it under its own LDAPServer element.
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldLDAPPublishPersonalAddressBook(this));

            #endregion

            #region Message rule default settings

            // Message rules are held as a single field whose value is the whole list of rule
            // objects.
            this.AddSettingField<List<MessageRules.TorlaNorMessageRule>>(TorlaNorSettingsFactory.MakeSettingFieldMessageRule(this));

            #endregion

            #region Message processing default settings

            // All six TNEF parsing options are registered as byte, not bool, so they carry numeric
            // codes.
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingIncomingEnabled(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingIncomingExtractAttsOnly(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingOutgoingLocalDomainsEnabled(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingOutgoingLocalDomainsExtractAttsOnly(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingOutgoingNonLocalDomainsEnabled(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingOutgoingNonLocalDomainsExtractAttsOnly(this));

            #endregion

		}

		#endregion

		#region Protected methods

		#region Load
        
		/// <summary>
		/// Reads antispam values from the Setting children of an Antispam element under node.
		/// Fields with no matching Setting keep whatever value they already had.
		/// </summary>
		protected override void LoadAntispam(XmlNode node)
        {
            // A null node leaves every antispam field untouched instead of resetting it.
            if (node == null)
            {
                return;
            }

            // The relative path selects Setting elements only from an Antispam child of node. If
            // there is none, the list is empty and nothing changes.
            XmlNodeList nodes = node.SelectNodes("Antispam/Setting");
            foreach (XmlNode n in nodes)
            {
                // A Setting needs both a Name and a Properties child to be considered. LockedBy
                // and AccessLevel are optional and are passed on as elements, which may be null.
                if (n["Name"] != null && n["Properties"] != null)
                {
                    // The try wraps a single Setting, so a bad value or a failing field call drops
                    // only that item and the loop moves on to the next Setting.
                    try
                    {
                        // The Name text must match a constant exactly. Unknown names fall through
                        // the switch and are ignored. If a name appears twice, the later Setting
                        // is applied after the earlier one and overwrites its value.
                        switch (n["Name"].InnerText)
                        {
                            case ANTISPAM_ENABLED:
                                // Here continue moves the foreach on to the next Setting. Because
                                // it runs before SetLockedBy, a Setting with no Value changes
                                // neither the lock, the properties nor the value.
                                if (n["Value"] == null) continue;
                                TorlaNorSettingField<bool> antispamEnabled = this.GetSettingField<bool>(ANTISPAM_ENABLED);
                                // Lock and properties are applied before the value is converted. A
                                // value that fails to convert still leaves these two updated.
                                antispamEnabled.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                antispamEnabled.SetProperties(n["Properties"].InnerText);
                                // Convert.ToBoolean accepts "true" or "false" in any letter case.
                                // Text such as "1" throws FormatException, which the catch
                                // swallows, so the previous value stays.
                                antispamEnabled.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;

                            case ANTISPAM_PURGE_ENABLED:
                                if (n["Value"] == null) continue;
                                TorlaNorSettingField<bool> antispamPurgeEnabled = this.GetSettingField<bool>(ANTISPAM_PURGE_ENABLED);
                                antispamPurgeEnabled.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                antispamPurgeEnabled.SetProperties(n["Properties"].InnerText);
                                antispamPurgeEnabled.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;

                            case ANTISPAM_PURGE_LOGGING_ENABLED:
                                if (n["Value"] == null) continue;
                                TorlaNorSettingField<bool> antispamPurgeLoggingEnabled = this.GetSettingField<bool>(ANTISPAM_PURGE_LOGGING_ENABLED);
                                antispamPurgeLoggingEnabled.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                antispamPurgeLoggingEnabled.SetProperties(n["Properties"].InnerText);
                                antispamPurgeLoggingEnabled.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;

                            case ANTISPAM_PURGE_DAYS_TO_KEEP:
                                if (n["Value"] == null) continue;
                                TorlaNorSettingField<ushort> antispamPurgeDaysToKeep = this.GetSettingField<ushort>(ANTISPAM_PURGE_DAYS_TO_KEEP);
                                antispamPurgeDaysToKeep.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                antispamPurgeDaysToKeep.SetProperties(n["Properties"].InnerText);
                                // The value must fit 0 to 65535. For example, "70000" throws
                                // OverflowException: the lock and properties have been set by
                                // then, but the days-to-keep value is not.
                                antispamPurgeDaysToKeep.SettingValue = Convert.ToUInt16(n["Value"].InnerText);
                                break;

                            case ANTISPAM_SCAN_BLOCK_RUSSIAN:
                                if (n["Value"] == null) continue;
                                TorlaNorSettingField<bool> antispamScanBlockRussian = this.GetSettingField<bool>(ANTISPAM_SCAN_BLOCK_RUSSIAN);
                                antispamScanBlockRussian.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                antispamScanBlockRussian.SetProperties(n["Properties"].InnerText);
                                antispamScanBlockRussian.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;

                            case ANTISPAM_SCAN_BLOCK_CJK:
                                if (n["Value"] == null) continue;
                                TorlaNorSettingField<bool> antispamScanBlockCjk = this.GetSettingField<bool>(ANTISPAM_SCAN_BLOCK_CJK);
                                antispamScanBlockCjk.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                antispamScanBlockCjk.SetProperties(n["Properties"].InnerText);
                                antispamScanBlockCjk.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;

                            case ANTISPAM_SCAN_ALLOW_NON_DELIVERY:
                                if (n["Value"] == null) continue;
                                TorlaNorSettingField<bool> antispamScanAllowNonDelivery = this.GetSettingField<bool>(ANTISPAM_SCAN_ALLOW_NON_DELIVERY);
                                antispamScanAllowNonDelivery.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                antispamScanAllowNonDelivery.SetProperties(n["Properties"].InnerText);
                                antispamScanAllowNonDelivery.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;

                            case ANTISPAM_SCAN_MAX_SIZE:
                                if (n["Value"] == null) continue;
                                TorlaNorSettingField<int> antispamScanMaxSize = this.GetSettingField<int>(ANTISPAM_SCAN_MAX_SIZE);
                                antispamScanMaxSize.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                antispamScanMaxSize.SetProperties(n["Properties"].InnerText);
                                // Parsed as a signed 32-bit integer to match the int type this
                                // field was registered with.
                                antispamScanMaxSize.SettingValue = Convert.ToInt32(n["Value"].InnerText);
                                break;

                            case ANTISPAM_SCAN_DIRECTION:
                                if (n["Value"] == null) continue;
                                TorlaNorSettingField<byte> antispamScanDirection = this.GetSettingField<byte>(ANTISPAM_SCAN_DIRECTION);
                                antispamScanDirection.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                antispamScanDirection.SetProperties(n["Properties"].InnerText);
                                // Must parse to 0 to 255. Values outside that range throw and are
                                // skipped, as in the other cases.
                                antispamScanDirection.SettingValue = Convert.ToByte(n["Value"].InnerText);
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
        /// Same pattern as LoadAntispam, applied to the Setting children of an Antivirus element.
        /// AV_ENABLED is the only name it recognises.
        /// </summary>
        protected override void LoadAntivirus(XmlNode node)
        {
            // A null node leaves the antivirus field at its current value.
            if (node == null)
            {
                return;
            }

            XmlNodeList nodes = node.SelectNodes("Antivirus/Setting");
            foreach (XmlNode n in nodes)
            {
                if (n["Name"] != null && n["Properties"] != null)
                {
                    try
                    {
                        switch (n["Name"].InnerText)
                        {
                            case AV_ENABLED:
                                // A Setting named for AV_ENABLED that has no Value is skipped
                                // entirely.
                                if (n["Value"] == null) continue;
                                TorlaNorSettingField<bool> avEnabled = this.GetSettingField<bool>(AV_ENABLED);
                                avEnabled.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                avEnabled.SetProperties(n["Properties"].InnerText);
                                avEnabled.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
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
        /// Same pattern again for an LDAPServer element, where only the
        /// publish-personal-address-book flag is recognised.
        /// </summary>
        protected override void LoadLDAPServer(XmlNode node)
        {
            if (node == null)
            {
                return;
            }
            // This path must match the element name SaveLDAPServer writes, or saved values would
            // not be read back.
            XmlNodeList nodes = node.SelectNodes("LDAPServer/Setting");
            foreach (XmlNode n in nodes)
            {
                if (n["Name"] != null && n["Properties"] != null)
                {
                    try
                    {
                        switch (n["Name"].InnerText)
                        {
                            case LDAP_SERVER_PUBLISH_PERSONAL_ADDRESS_BOOK:
                                // Skipped without any change when Value is absent, as in the other
                                // loaders.
                                if (n["Value"] == null) continue;
                                TorlaNorSettingField<bool> ldaPublishPersonalAddressBook = this.GetSettingField<bool>(LDAP_SERVER_PUBLISH_PERSONAL_ADDRESS_BOOK);
                                ldaPublishPersonalAddressBook.SetLockedBy(n["LockedBy"], n["AccessLevel"]);
                                ldaPublishPersonalAddressBook.SetProperties(n["Properties"].InnerText);
                                ldaPublishPersonalAddressBook.SettingValue = Convert.ToBoolean(n["Value"].InnerText);
                                break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

		#endregion
		
		#region Save

		/// <summary>
		/// Writes the nine antispam fields inside one Antispam element, which is the element
		/// LoadAntispam later selects.
		/// </summary>
		protected override void SaveAntispam(XmlWriter writer)
		{
			// A null writer writes nothing and raises no error.
			if (writer == null)
			{
				return;
			}

            // All fields are fetched before the try, using the same name and type pairs the
            // constructor registered and the loader uses.
            TorlaNorSettingField<bool> antispamEnabled = this.GetSettingField<bool>(ANTISPAM_ENABLED);
            TorlaNorSettingField<bool> antispamPurgeEnabled = this.GetSettingField<bool>(ANTISPAM_PURGE_ENABLED);
            TorlaNorSettingField<bool> antispamPurgeLoggingEnabled = this.GetSettingField<bool>(ANTISPAM_PURGE_LOGGING_ENABLED);
            TorlaNorSettingField<ushort> antispamPurgeDaysToKeep = this.GetSettingField<ushort>(ANTISPAM_PURGE_DAYS_TO_KEEP);
            TorlaNorSettingField<bool> antispamScanBlockRussian = this.GetSettingField<bool>(ANTISPAM_SCAN_BLOCK_RUSSIAN);
            TorlaNorSettingField<bool> antispamScanBlockCjk = this.GetSettingField<bool>(ANTISPAM_SCAN_BLOCK_CJK);
            TorlaNorSettingField<bool> antispamScanAllowNonDelivery = this.GetSettingField<bool>(ANTISPAM_SCAN_ALLOW_NON_DELIVERY);
            TorlaNorSettingField<int> antispamScanMaxSize = this.GetSettingField<int>(ANTISPAM_SCAN_MAX_SIZE);
            TorlaNorSettingField<byte> antispamScanDirection = this.GetSettingField<byte>(ANTISPAM_SCAN_DIRECTION);
            
			// Any exception while writing is swallowed, so the caller gets no sign that the
			// Antispam block was incomplete.
			try
			{
            	// Every field's SaveToFile output is nested inside this element. LoadAntispam
            	// matches entries by Name, so the order in which they are written here does not
            	// need to follow the loader's switch.
            	writer.WriteStartElement("Antispam");
                antispamEnabled.SaveToFile(writer);
                antispamPurgeEnabled.SaveToFile(writer);
                antispamPurgeLoggingEnabled.SaveToFile(writer);
                antispamPurgeDaysToKeep.SaveToFile(writer);
                antispamScanBlockRussian.SaveToFile(writer);
                antispamScanBlockCjk.SaveToFile(writer);
                antispamScanAllowNonDelivery.SaveToFile(writer);
                antispamScanMaxSize.SaveToFile(writer);
                antispamScanDirection.SaveToFile(writer);
            	writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes the single antivirus field inside an Antivirus element, the counterpart of
		/// LoadAntivirus.
		/// </summary>
		protected override void SaveAntivirus(XmlWriter writer)
		{
			if (writer == null)
			{
				return;
			}

            // Fetched outside the try, using the same name and bool type as the loader and the
            // defaults.
            TorlaNorSettingField<bool> avEnabled = this.GetSettingField<bool>(AV_ENABLED);
			try
			{
				writer.WriteStartElement("Antivirus");
                avEnabled.SaveToFile(writer);
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}

        /// <summary>
        /// Writes the publish-personal-address-book flag inside an LDAPServer element, the
        /// counterpart of LoadLDAPServer.
        /// </summary>
        protected override void SaveLDAPServer(XmlWriter writer)
        {
            // A null writer returns at once, as in the other save methods.
            if (writer == null)
            {
                return;
            }

            TorlaNorSettingField<bool> publishPersonalAddressBook = this.GetSettingField<bool>(LDAP_SERVER_PUBLISH_PERSONAL_ADDRESS_BOOK);
            try
            {
                writer.WriteStartElement("LDAPServer");
                publishPersonalAddressBook.SaveToFile(writer);
                writer.WriteEndElement();
            }
            catch (Exception)
            {
            }
        }

		#endregion

		#region Set defaults

        /// <summary>
        /// Assigns fixed default values to the nine antispam fields through each field's
        /// SetDefault.
        /// </summary>
        public override void SetDefaultAntispam()
        {
            TorlaNorSettingField<bool> antispamEnabled = this.GetSettingField<bool>(ANTISPAM_ENABLED);
            TorlaNorSettingField<bool> antispamPurgeEnabled = this.GetSettingField<bool>(ANTISPAM_PURGE_ENABLED);
            TorlaNorSettingField<bool> antispamPurgeLoggingEnabled = this.GetSettingField<bool>(ANTISPAM_PURGE_LOGGING_ENABLED);
            TorlaNorSettingField<ushort> antispamPurgeDaysToKeep = this.GetSettingField<ushort>(ANTISPAM_PURGE_DAYS_TO_KEEP);
            TorlaNorSettingField<bool> antispamScanBlockRussian = this.GetSettingField<bool>(ANTISPAM_SCAN_BLOCK_RUSSIAN);
            TorlaNorSettingField<bool> antispamScanBlockCjk = this.GetSettingField<bool>(ANTISPAM_SCAN_BLOCK_CJK);
            TorlaNorSettingField<bool> antispamScanAllowNonDelivery = this.GetSettingField<bool>(ANTISPAM_SCAN_ALLOW_NON_DELIVERY);
            TorlaNorSettingField<int> antispamScanMaxSize = this.GetSettingField<int>(ANTISPAM_SCAN_MAX_SIZE);
            TorlaNorSettingField<byte> antispamScanDirection = this.GetSettingField<byte>(ANTISPAM_SCAN_DIRECTION);

            // Antispam and purging start enabled, while purge logging starts disabled.
            antispamEnabled.SetDefault(true);
            antispamPurgeEnabled.SetDefault(true);
            antispamPurgeLoggingEnabled.SetDefault(false);
            // The constant 7 converts implicitly to ushort because it fits the range. A literal
            // above 65535 would not compile here.
            antispamPurgeDaysToKeep.SetDefault(7);
            antispamScanBlockRussian.SetDefault(true);
            antispamScanBlockCjk.SetDefault(false);
            antispamScanAllowNonDelivery.SetDefault(false);
            // The int default for scan max size is 1024.
            antispamScanMaxSize.SetDefault(1024);
            // The scan direction default is passed as the byte code 8 with no named constant.
            antispamScanDirection.SetDefault(8);
        }

        /// <summary>
        /// Antivirus starts enabled by default.
        /// </summary>
        public override void SetDefaultAntivirus()
        {
            TorlaNorSettingField<bool> avEnabled = this.GetSettingField<bool>(AV_ENABLED);

            avEnabled.SetDefault(true);
        }

        /// <summary>
        /// Publishing the personal address book over LDAP is off by default.
        /// </summary>
        public override void SetDefaultLDAPServer()
        {
            TorlaNorSettingField<bool> ldapPublishPersonalAddressBook = this.GetSettingField<bool>(LDAP_SERVER_PUBLISH_PERSONAL_ADDRESS_BOOK);

            // Same field name and bool type as LoadLDAPServer and SaveLDAPServer use.
            ldapPublishPersonalAddressBook.SetDefault(false);
        }

		#endregion

		#endregion
	}
}
