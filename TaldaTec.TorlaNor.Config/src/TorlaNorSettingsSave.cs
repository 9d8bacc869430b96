/*
 * Serialises the settings held by TorlaNorSettings as XML, one method per section, each wrapping
 * its fields in a named element on an XmlWriter that the caller supplies. Each section method
 * fetches its typed fields with GetSettingField and then writes them in a fixed order. Scalar
 * fields mostly write themselves through SaveToFile. List-valued fields are built by hand, with
 * one child element per entry. Every section method returns at once on a null writer and swallows
 * any exception while writing, so whatever was written before a failure stays in the output and
 * the caller is not told. The blacklist and whitelist methods can also produce standalone files:
 * either an XML file holding only the list's metadata, or a plain text file with one entry per
 * line.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace TaldaTec.TorlaNor.Config
{
	public partial class TorlaNorSettings : MarshalByRefObject
	{
		/// <summary>
		/// Writes the two relay fields and the SMTP AUTH flag inside an SMTPSecurity element, each
		/// through its own SaveToFile, in that order.
		/// </summary>
		protected void SaveSMTPSecurity(XmlWriter writer)
		{
			// A null writer returns before any field is looked up, so nothing is fetched or
			// written; every section method below starts with the same guard.
			if (writer == null)
			{
				return;
			}
			// Fields are fetched before the try, so an exception thrown by GetSettingField reaches
			// the caller instead of being swallowed by the catch below.
			TorlaNorSettingField<int> relayEMFor = this.GetSettingField<int>(SMTP_SECURITY_RELAY_EXTERNAL_MAILS_FOR);
			TorlaNorSettingField<int> relayFSA = this.GetSettingField<int>(SMTP_SECURITY_RELAY_FOREIGN_SENDER_ADDRESS);
			TorlaNorSettingField<bool> authDisabled = this.GetSettingField<bool>(SMTP_SECURITY_DISABLE_SMTP_AUTH);
			// Any exception while writing is swallowed and the method returns normally, leaving in
			// the output whatever was written up to that point.
			try
			{
				writer.WriteStartElement("SMTPSecurity");
				relayEMFor.SaveToFile(writer);
				relayFSA.SaveToFile(writer);
				authDisabled.SaveToFile(writer);
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes the verify-using field through SaveToFile, then builds the user-list Setting
		/// element by hand because its value is a list: Name, optional lock data, a Value holding
		/// one User per entry, and Properties.
		/// </summary>
		protected void SaveSMTPGateway(XmlWriter writer)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingField<byte> smtpGwyVerifyUsing = this.GetSettingField<byte>(SMTP_GATEWAY_VERIFY_USING);
			TorlaNorSettingField<List<string>> smtpGwyVerifyUserList = this.GetSettingField<List<string>>(SMTP_GATEWAY_VERIFY_USER_LIST);
			try
			{
				writer.WriteStartElement("SMTPGateway");
				smtpGwyVerifyUsing.SaveToFile(writer);
				writer.WriteStartElement("Setting");
				writer.WriteElementString("Name", smtpGwyVerifyUserList.FieldName);
				// LockedBy and AccessLevel are written together, and only when LockedBy is neither
				// null nor empty; an unlocked field gets neither element.
				if (!String.IsNullOrEmpty(smtpGwyVerifyUserList.LockedBy))
				{
					writer.WriteElementString("LockedBy", smtpGwyVerifyUserList.LockedBy);
					writer.WriteElementString("AccessLevel", smtpGwyVerifyUserList.LockedAccessLevel.ToString());
				}
				writer.WriteStartElement("Value");
				// Each entry becomes one User element, e.g. the entries "one" and "two" give two
				// User children inside Value; an empty list still writes an empty Value element.
				foreach (string user in smtpGwyVerifyUserList.SettingValue)
				{
					writer.WriteElementString("User", user);
				}
				// Closes Value; the next end closes Setting and the last closes SMTPGateway, so
				// these three ends must stay paired with the starts above.
				writer.WriteEndElement();
				writer.WriteElementString("Properties", smtpGwyVerifyUserList.GetProperties());
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes seven scalar POP3 download fields inside POP3Download; the order of the
		/// SaveToFile calls sets the order of the child elements in the file.
		/// </summary>
		protected void SavePOP3Download(XmlWriter writer)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingField<int> pop3DwnMaxConDwnload = this.GetSettingField<int>(POP3_DOWNLOAD_MAX_CONCURRENT_DOWNLOAD);
			TorlaNorSettingField<int> pop3DwnConRetry = this.GetSettingField<int>(POP3_DOWNLOAD_CONNECTION_RETRY);
			TorlaNorSettingField<int> pop3DwnRetryTime = this.GetSettingField<int>(POP3_DOWNLOAD_RETRY_TIME);
			TorlaNorSettingField<int> pop3DwnTimeOut = this.GetSettingField<int>(POP3_DOWNLOAD_TIME_OUT);
			TorlaNorSettingField<string> pop3DwnFieldsToParse = this.GetSettingField<string>(POP3_DOWNLOAD_FIELDS_TO_PARSE);
			TorlaNorSettingField<int> pop3DwnNoOfMsgs = this.GetSettingField<int>(POP3_DOWNLOAD_NO_OF_MESSAGES);
			TorlaNorSettingField<bool> pop3DwnMIDCheck = this.GetSettingField<bool>(POP3_DOWNLOAD_MSG_ID_DUPLICATE_CHECK);
			try
			{
				writer.WriteStartElement("POP3Download");
				pop3DwnMaxConDwnload.SaveToFile(writer);
				pop3DwnConRetry.SaveToFile(writer);
				pop3DwnRetryTime.SaveToFile(writer);
				pop3DwnTimeOut.SaveToFile(writer);
				pop3DwnFieldsToParse.SaveToFile(writer);
				pop3DwnNoOfMsgs.SaveToFile(writer);
				pop3DwnMIDCheck.SaveToFile(writer);
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes the POP3Server section: the port list as a hand-built Setting, then the
		/// connection limit and timeout, then the SSL rules through SaveSSLConfiguration, all
		/// inside one POP3Server element.
		/// </summary>
		protected void SavePOP3Server(XmlWriter writer)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingField<List<ushort>> pop3SrvPorts = this.GetSettingField<List<ushort>>(POP3_SERVER_PORT);
			TorlaNorSettingField<int> pop3SrvMaxCon = this.GetSettingField<int>(POP3_SERVER_MAX_CONNECTIONS);
			TorlaNorSettingField<int> pop3SrvTimeOut = this.GetSettingField<int>(POP3_SERVER_TIME_OUT);
			// The SSL setting is a list of fields whose values are dictionaries of nested fields;
			// it is passed whole to SaveSSLConfiguration, which reads each row by key.
			TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> pop3Ssl = this.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3_SERVER_SSL);
			try
			{
				writer.WriteStartElement("POP3Server");
				writer.WriteStartElement("Setting");
				writer.WriteElementString("Name", pop3SrvPorts.FieldName);
				if (!String.IsNullOrEmpty(pop3SrvPorts.LockedBy))
				{
					writer.WriteElementString("LockedBy", pop3SrvPorts.LockedBy);
					writer.WriteElementString("AccessLevel", pop3SrvPorts.LockedAccessLevel.ToString());
				}
				writer.WriteStartElement("Value");
				// Each port is written as its own Port element in decimal, e.g. the ports 110 and
				// 995 give two Port children holding "110" and "995".
				foreach (ushort port in pop3SrvPorts.SettingValue)
				{
					writer.WriteElementString("Port", String.Format("{0}", port));
				}
				writer.WriteEndElement();
				writer.WriteElementString("Properties", pop3SrvPorts.GetProperties());
				// Closes the hand-built Setting element, so the fields that follow are written as
				// its siblings inside POP3Server.
				writer.WriteEndElement();
				pop3SrvMaxCon.SaveToFile(writer);
				pop3SrvTimeOut.SaveToFile(writer);
				// SaveSSLConfiguration catches its own exceptions, so execution reaches the
				// WriteEndElement below even when an SSL row fails.
				SaveSSLConfiguration(pop3Ssl, writer);
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same layout as SavePOP3Server, written under an IMAPServer element from the IMAP port,
		/// connection, timeout and SSL fields.
		/// </summary>
		protected void SaveIMAPServer(XmlWriter writer)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingField<List<ushort>> imapSrvPorts = this.GetSettingField<List<ushort>>(IMAP_SERVER_PORT);
			TorlaNorSettingField<int> imapSrvMaxCon = this.GetSettingField<int>(IMAP_SERVER_MAX_CONNECTIONS);
			TorlaNorSettingField<int> imapSrvTimeOut = this.GetSettingField<int>(IMAP_SERVER_TIME_OUT);
			TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> imapSsl = this.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(IMAP_SERVER_SSL);
			try
			{
				writer.WriteStartElement("IMAPServer");
				writer.WriteStartElement("Setting");
				writer.WriteElementString("Name", imapSrvPorts.FieldName);
				if (!String.IsNullOrEmpty(imapSrvPorts.LockedBy))
				{
					writer.WriteElementString("LockedBy", imapSrvPorts.LockedBy);
					writer.WriteElementString("AccessLevel", imapSrvPorts.LockedAccessLevel.ToString());
				}
				writer.WriteStartElement("Value");
				foreach (ushort port in imapSrvPorts.SettingValue)
				{
					writer.WriteElementString("Port", String.Format("{0}", port));
				}
				writer.WriteEndElement();
				writer.WriteElementString("Properties", imapSrvPorts.GetProperties());
				writer.WriteEndElement();
				imapSrvMaxCon.SaveToFile(writer);
				imapSrvTimeOut.SaveToFile(writer);
				SaveSSLConfiguration(imapSsl, writer);
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes the LDAP port list as a hand-built Setting with one Port child per port, then the
		/// personal address book flag, inside LDAPServer; being virtual, a derived class can
		/// replace this section.
		/// </summary>
		protected virtual void SaveLDAPServer(XmlWriter writer)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingField<List<ushort>> ldapSrvPorts = this.GetSettingField<List<ushort>>(LDAP_SERVER_PORT);
			TorlaNorSettingField<bool> ldapPublishPAB = this.GetSettingField<bool>(LDAP_SERVER_PUBLISH_PERSONAL_ADDRESS_BOOK);
			try
			{
				writer.WriteStartElement("LDAPServer");
				writer.WriteStartElement("Setting");
				writer.WriteElementString("Name", ldapSrvPorts.FieldName);
				if (!String.IsNullOrEmpty(ldapSrvPorts.LockedBy))
				{
					writer.WriteElementString("LockedBy", ldapSrvPorts.LockedBy);
					writer.WriteElementString("AccessLevel", ldapSrvPorts.LockedAccessLevel.ToString());
				}
				writer.WriteStartElement("Value");
				foreach (ushort port in ldapSrvPorts.SettingValue)
				{
					writer.WriteElementString("Port", String.Format("{0}", port));
				}
				writer.WriteEndElement();
				writer.WriteElementString("Properties", ldapSrvPorts.GetProperties());
				writer.WriteEndElement();
				ldapPublishPAB.SaveToFile(writer);
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes ten fields inside QuotaLimits. Nine are fetched with the two-type GetSettingField
		/// overload, which hands them back as TorlaNorSettingFieldMaximumLimitInt; the last is the
		/// byte action field.
		/// </summary>
		protected virtual void SaveQuotaLimits(XmlWriter writer)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingFieldMaximumLimitInt mbxQuota = this.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(MAILBOX_QUOTA);
			TorlaNorSettingFieldMaximumLimitInt mbxQuotaWarningThreshold = this.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(MAILBOX_QUOTA_WARNING_THRESHOLD);
			TorlaNorSettingFieldMaximumLimitInt incomingInternalLimit = this.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(INCOMING_INTERNAL_LIMIT);
			TorlaNorSettingFieldMaximumLimitInt incomingExternalLimit = this.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(INCOMING_EXTERNAL_LIMIT);
			TorlaNorSettingFieldMaximumLimitInt outgoingInternalLimit = this.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(OUTGOING_INTERNAL_LIMIT);
			TorlaNorSettingFieldMaximumLimitInt outgoingExternalLimit = this.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(OUTGOING_EXTERNAL_LIMIT);
			TorlaNorSettingFieldMaximumLimitInt domainMailboxLimit = this.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(DOMAIN_MAILBOX_LIMIT);
			TorlaNorSettingFieldMaximumLimitInt smtpQueueSizeLimit = this.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(DOMAIN_SMTP_QUEUE_SIZE_LIMIT);
			TorlaNorSettingFieldMaximumLimitInt smtpQueueCountLimit = this.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(DOMAIN_SMTP_QUEUE_COUNT_LIMIT);
			TorlaNorSettingField<byte> quotaActionMbx = this.GetSettingField<byte>(QUOTA_LIMITS_ACTION_MAILBOX);
			try
			{
				writer.WriteStartElement("QuotaLimits");
				mbxQuota.SaveToFile(writer);
				mbxQuotaWarningThreshold.SaveToFile(writer);
				incomingInternalLimit.SaveToFile(writer);
				incomingExternalLimit.SaveToFile(writer);
				outgoingInternalLimit.SaveToFile(writer);
				outgoingExternalLimit.SaveToFile(writer);
				domainMailboxLimit.SaveToFile(writer);
				smtpQueueSizeLimit.SaveToFile(writer);
				smtpQueueCountLimit.SaveToFile(writer);
				quotaActionMbx.SaveToFile(writer);
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes the storage engine port and path, in that order, as the StorageEngine section.
		/// </summary>
		protected virtual void SaveStorageEngine(XmlWriter writer)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingField<ushort> storageEnginePort = this.GetSettingField<ushort>(STORAGE_ENGINE_PORT);
			TorlaNorSettingField<string> storageEnginePath = this.GetSettingField<string>(STORAGE_ENGINE_PATH);
			try
			{
				writer.WriteStartElement("StorageEngine");
				storageEnginePort.SaveToFile(writer);
				storageEnginePath.SaveToFile(writer);
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Writes the certificate list: first the list field's own metadata, then an SSLCerts
		/// element with one SSLCert per row, holding that row's path and password values.
		/// </summary>
		protected void SaveSSLCertificateList(XmlWriter writer)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<String, object>>>> sslCertList = this.GetSettingField<List<TorlaNorSettingField<Dictionary<String, object>>>>(SSL_CERT_LIST);
			try
			{
				writer.WriteStartElement("SSLCertList");
				// Only the list's metadata is written here, without its value, because the rows
				// follow below as separate SSLCert elements.
				sslCertList.SaveToFileWithoutSettingValue(writer);
				writer.WriteStartElement("SSLCerts");
				foreach (TorlaNorSettingField<Dictionary<String, Object>> row in sslCertList.SettingValue)
				{
					// Each row is a dictionary of nested fields keyed by constants; the as-casts
					// give null when a stored entry has a different field type.
					TorlaNorSettingField<string> sslCertPath = row.SettingValue[SSL_CERT_PATH] as TorlaNorSettingField<string>;
					TorlaNorSettingField<string> sslCertPassword = row.SettingValue[SSL_CERT_PASSWORD] as TorlaNorSettingField<string>;
					// The field object sits in the settings' own list, so the original password is
					// saved here and put back after the row is written; otherwise the live setting
					// would keep the encrypted text.
					string currentValue = sslCertPassword.SettingValue;
					try
					{
						// The value is swapped for GetEncryptedSettingValue's output only while
						// the row is written, so SaveToFileSettingValue puts that output into the
						// file.
						sslCertPassword.SettingValue = GetEncryptedSettingValue(sslCertPassword.SettingValue);
					}
					catch (Exception)
					{
					}
					try
					{
						writer.WriteStartElement("SSLCert");
						sslCertPath.SaveToFileSettingValue(writer);
						sslCertPassword.SaveToFileSettingValue(writer);
						writer.WriteEndElement();
					}
					finally
					{
						// Runs even when writing the row throws, so the in-memory setting gets its
						// original value back before the next row is processed.
						try
						{
							sslCertPassword.SettingValue = currentValue;
						}
						catch (Exception)
						{
						}
					}
				}
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Shared by the POP3 and IMAP sections. It writes the rule list's metadata, then an
		/// SSLConfigRules element with one SSLConfigRule per row holding its IP, port and
		/// certificate values; a null field or writer writes nothing.
		/// </summary>
		private void SaveSSLConfiguration(TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<String, object>>>> s, XmlWriter writer)
		{
			if (writer == null || s == null)
			{
				return;
			}
			try
			{
				s.SaveToFileWithoutSettingValue(writer);
				writer.WriteStartElement("SSLConfigRules");
				// A row lacking one of the three keys throws KeyNotFoundException, and the catch
				// below then ends the method, so no later rows are written.
				foreach (TorlaNorSettingField<Dictionary<String, object>> row in s.SettingValue)
				{
					TorlaNorSettingField<string> sslConfigRuleIP = row.SettingValue[SSL_CONFIG_RULE_IP] as TorlaNorSettingField<string>;
					TorlaNorSettingField<ushort> sslConfigRulePort = row.SettingValue[SSL_CONFIG_RULE_PORT] as TorlaNorSettingField<ushort>;
					TorlaNorSettingField<string> sslConfigRuleCert = row.SettingValue[SSL_CONFIG_RULE_CERTIFICATE] as TorlaNorSettingField<string>;
					writer.WriteStartElement("SSLConfigRule");
					sslConfigRuleIP.SaveToFileSettingValue(writer);
					sslConfigRulePort.SaveToFileSettingValue(writer);
					sslConfigRuleCert.SaveToFileSettingValue(writer);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Writes a standalone XML file that holds only the list's metadata element, wrapped in a
		/// TorlaNorSettings root. It returns true only when every step succeeded. On any exception
		/// it returns false, and the file may already have been created empty or left partly
		/// written.
		/// </summary>
		private bool SaveBlacklistSetting(string path, TorlaNorFoldersManager.ListLevel listLevel)
		{
			// Save the settings in the TorlaNor Messaging Server 5 format
			XmlWriterSettings writerSettings = new XmlWriterSettings();
			// Output is tab-indented and starts with an XML declaration. CloseOutput is false, so
			// closing the XmlWriter leaves the FileStream open, and the finally closes the stream
			// separately.
			writerSettings.Indent = true;
			writerSettings.IndentChars = "\t";
			writerSettings.ConformanceLevel = ConformanceLevel.Document;
			// With CheckCharacters off, the writer does not reject characters that fall outside
			// the XML character range.
			writerSettings.CheckCharacters = false;
			writerSettings.CloseOutput = false;
			writerSettings.OmitXmlDeclaration = false;
			System.IO.FileStream writerStream = null;
			System.Xml.XmlWriter writer = null;
			bool result = false;
			try
			{
				// FileMode.Create truncates an existing file, and FileShare.None keeps other opens
				// out while the file is being written.
				writerStream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
				writer = XmlWriter.Create(writerStream, writerSettings);
				writer.WriteStartDocument();
				writer.WriteStartElement("TorlaNorSettings");
				// The XmlWriter overload of SaveBlacklist swallows its own exceptions, so a true
				// result only shows that the file, root element and declaration were written and
				// flushed.
				this.SaveBlacklist(writer, listLevel);
				writer.WriteEndElement();
				writer.WriteEndDocument();
				writer.Flush();
				result = true;
			}
			catch (Exception)
			{
				result = false;
			}
			finally
			{
				if (writer != null)
				{
					// Closing the writer first flushes anything it still buffers, before the
					// stream underneath is closed.
					writer.Close();
				}
				if (writerStream != null)
				{
					writerStream.Close();
				}
			}
			return result;
		}
		
		/// <summary>
		/// Writes the chosen blacklist as plain text, one entry per line, replacing any existing
		/// file. It returns false only when creating, writing or flushing the file throws; the
		/// StreamWriter overload catches its own errors, so those still yield true.
		/// </summary>
		private bool SaveBlacklist(string path, TorlaNorFoldersManager.ListLevel listLevel)
		{
			System.IO.FileStream writerStream = null;
			System.IO.StreamWriter writer = null;
			bool result = false;
			try
			{
				writerStream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
				// A StreamWriter built without an encoding argument writes UTF-8 without a byte
				// order mark.
				writer = new System.IO.StreamWriter(writerStream);
				this.SaveBlacklist(writer, listLevel);
				writer.Flush();
				result = true;
			}
			catch (Exception)
			{
				result = false;
			}
			finally
			{
				if (writer != null)
				{
					// Closing the StreamWriter also closes writerStream, so the later Close on the
					// stream has no further effect.
					writer.Close();
				}
				if (writerStream != null)
				{
					writerStream.Close();
				}
			}
			return result;
		}
		
		/// <summary>
		/// Picks the blacklist field for the given level and writes only its metadata inside a
		/// Blacklist element; the entries themselves are not written by this overload.
		/// </summary>
		private void SaveBlacklist(XmlWriter writer, TorlaNorFoldersManager.ListLevel listLevel)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingFieldStringList blacklistSetting = null;
			// Only System, Domain and User select a field; any other level leaves blacklistSetting
			// null, and the exception that follows is swallowed by the catch below.
			switch (listLevel)
			{
				case TorlaNorFoldersManager.ListLevel.System:
					blacklistSetting = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(BLACKLIST_SYSTEM);
					break;
				case TorlaNorFoldersManager.ListLevel.Domain:
					blacklistSetting = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(BLACKLIST_DOMAIN);
					break;
				case TorlaNorFoldersManager.ListLevel.User:
					blacklistSetting = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(BLACKLIST_USER);
					break;
			}
			try
			{
				writer.WriteStartElement("Blacklist");
				blacklistSetting.SaveToFileWithoutSettingValue(writer);
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Writes each blacklist entry on its own line, e.g. the entries "one" and "two" give two
		/// lines, in list order.
		/// </summary>
		private void SaveBlacklist(System.IO.StreamWriter writer, TorlaNorFoldersManager.ListLevel listLevel)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingFieldStringList blacklistSetting = null;
			switch (listLevel)
			{
				case TorlaNorFoldersManager.ListLevel.System:
					blacklistSetting = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(BLACKLIST_SYSTEM);
					break;
				case TorlaNorFoldersManager.ListLevel.Domain:
					blacklistSetting = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(BLACKLIST_DOMAIN);
					break;
				case TorlaNorFoldersManager.ListLevel.User:
					blacklistSetting = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(BLACKLIST_USER);
					break;
			}
			try
			{
				// A null list is skipped without error, which leaves an empty file when this is
				// reached through SaveBlacklist(path).
				if (blacklistSetting.SettingValue != null)
				{
					for (int index = 0; index < blacklistSetting.SettingValue.Count; index++)
					{
						writer.WriteLine(blacklistSetting.SettingValue[index]);
					}
				}
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Whitelist counterpart of SaveBlacklistSetting. It creates or truncates the file, wraps
		/// the whitelist metadata in a TorlaNorSettings root, and returns true only if no exception
		/// escapes.
		/// </summary>
		private bool SaveWhitelistSetting(string path, TorlaNorFoldersManager.ListLevel listLevel)
		{
			// Save the settings in the TorlaNor Messaging Server 5 format
			XmlWriterSettings writerSettings = new XmlWriterSettings();
			writerSettings.Indent = true;
			writerSettings.IndentChars = "\t";
			writerSettings.ConformanceLevel = ConformanceLevel.Document;
			writerSettings.CheckCharacters = false;
			writerSettings.CloseOutput = false;
			writerSettings.OmitXmlDeclaration = false;
			System.IO.FileStream writerStream = null;
			System.Xml.XmlWriter writer = null;
			bool result = false;
			try
			{
				writerStream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
				writer = XmlWriter.Create(writerStream, writerSettings);
				writer.WriteStartDocument();
				writer.WriteStartElement("TorlaNorSettings");
				this.SaveWhitelist(writer, listLevel);
				writer.WriteEndElement();
				writer.WriteEndDocument();
				writer.Flush();
				result = true;
			}
			catch (Exception)
			{
				result = false;
			}
			finally
			{
				if (writer != null)
				{
					writer.Close();
				}
				if (writerStream != null)
				{
					writerStream.Close();
				}
			}
			return result;
		}
		
		/// <summary>
		/// Whitelist counterpart of SaveBlacklist(path): plain text with one entry per line,
		/// replacing any existing file; it returns false only when opening, writing or flushing the
		/// file throws.
		/// </summary>
		private bool SaveWhitelist(string path, TorlaNorFoldersManager.ListLevel listLevel)
		{
			System.IO.FileStream writerStream = null;
			System.IO.StreamWriter writer = null;
			bool result = false;
			try
			{
				writerStream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
				writer = new System.IO.StreamWriter(writerStream);
				this.SaveWhitelist(writer, listLevel);
				writer.Flush();
				result = true;
			}
			catch (Exception)
			{
				result = false;
			}
			finally
			{
				if (writer != null)
				{
					writer.Close();
				}
				if (writerStream != null)
				{
					writerStream.Close();
				}
			}
			return result;
		}
		
		/// <summary>
		/// Writes only the whitelist field's metadata inside a Whitelist element, choosing the
		/// field by level the same way as SaveBlacklist.
		/// </summary>
		private void SaveWhitelist(XmlWriter writer, TorlaNorFoldersManager.ListLevel listLevel)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingFieldStringList whitelistSetting = null;
			// Levels other than System, Domain and User leave whitelistSetting null, and the
			// resulting exception is swallowed by the catch below.
			switch (listLevel)
			{
				case TorlaNorFoldersManager.ListLevel.System:
					whitelistSetting = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(WHITELIST_SYSTEM);
					break;
				case TorlaNorFoldersManager.ListLevel.Domain:
					whitelistSetting = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(WHITELIST_DOMAIN);
					break;
				case TorlaNorFoldersManager.ListLevel.User:
					whitelistSetting = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(WHITELIST_USER);
					break;
			}
			try
			{
				writer.WriteStartElement("Whitelist");
				whitelistSetting.SaveToFileWithoutSettingValue(writer);
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Writes each whitelist entry on its own line in list order; a null list writes nothing,
		/// and any write error is swallowed.
		/// </summary>
		private void SaveWhitelist(System.IO.StreamWriter writer, TorlaNorFoldersManager.ListLevel listLevel)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingFieldStringList whitelistSetting = null;
			switch (listLevel)
			{
				case TorlaNorFoldersManager.ListLevel.System:
					whitelistSetting = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(WHITELIST_SYSTEM);
					break;
				case TorlaNorFoldersManager.ListLevel.Domain:
					whitelistSetting = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(WHITELIST_DOMAIN);
					break;
				case TorlaNorFoldersManager.ListLevel.User:
					whitelistSetting = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(WHITELIST_USER);
					break;
			}
			try
			{
				if (whitelistSetting.SettingValue != null)
				{
					for (int index = 0; index < whitelistSetting.SettingValue.Count; index++)
					{
						writer.WriteLine(whitelistSetting.SettingValue[index]);
					}
				}
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Writes six string fields inside Miscellaneous, each through its own SaveToFile, in the
		/// order they are fetched.
		/// </summary>
		protected virtual void SaveMiscellaneous(XmlWriter writer)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingField<string> defaultDomain = this.GetSettingField<string>(MISC_DEFAULT_DOMAIN);
			TorlaNorSettingField<string> adminPassword = this.GetSettingField<string>(MISC_ADMIN_PASSWORD);
			TorlaNorSettingField<string> httpProxyHost = this.GetSettingField<string>(MISC_HTTP_PROXY_HOST);
			TorlaNorSettingField<string> httpProxyPort = this.GetSettingField<string>(MISC_HTTP_PROXY_PORT);
			TorlaNorSettingField<string> hostName = this.GetSettingField<string>(MISC_HOST_NAME);
			TorlaNorSettingField<string> webmailAddress = this.GetSettingField<string>(MISC_WEBMAIL_ADDRESS);
			try
			{
				writer.WriteStartElement("Miscellaneous");
				defaultDomain.SaveToFile(writer);
				adminPassword.SaveToFile(writer);
				httpProxyHost.SaveToFile(writer);
				httpProxyPort.SaveToFile(writer);
				hostName.SaveToFile(writer);
				webmailAddress.SaveToFile(writer);
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Writes the eight message tracking fields inside MessageTracking: the enable flag, the
		/// target, four direction flags, the style and the custom folder, in that order.
		/// </summary>
		protected virtual void SaveMessageTracking(XmlWriter writer)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingField<bool> messageTrackingEnabled = this.GetSettingField<bool>(MSG_TRACKING_ENABLED);
			TorlaNorSettingField<string> messageTrackTo = this.GetSettingField<string>(MSG_TRACKING_TRACK_TO);
			TorlaNorSettingField<bool> messageTrackIncomingInternal = this.GetSettingField<bool>(MSG_TRACKING_TRACK_INCOMING_INTERNAL);
			TorlaNorSettingField<bool> messageTrackIncomingExternal = this.GetSettingField<bool>(MSG_TRACKING_TRACK_INCOMING_EXTERNAL);
			TorlaNorSettingField<bool> messageTrackOutgoingInternal = this.GetSettingField<bool>(MSG_TRACKING_TRACK_OUTGOING_INTERNAL);
			TorlaNorSettingField<bool> messageTrackOutgoingExternal = this.GetSettingField<bool>(MSG_TRACKING_TRACK_OUTGOING_EXTERNAL);
			TorlaNorSettingField<byte> messageTrackStyle = this.GetSettingField<byte>(MSG_TRACKING_STYLE);
			TorlaNorSettingField<string> messageTrackFolder = this.GetSettingField<string>(MSG_TRACKING_CUSTOM_FOLDER);
			try
			{
				writer.WriteStartElement("MessageTracking");
				messageTrackingEnabled.SaveToFile(writer);
				messageTrackTo.SaveToFile(writer);
				messageTrackIncomingInternal.SaveToFile(writer);
				messageTrackIncomingExternal.SaveToFile(writer);
				messageTrackOutgoingInternal.SaveToFile(writer);
				messageTrackOutgoingExternal.SaveToFile(writer);
				messageTrackStyle.SaveToFile(writer);
				messageTrackFolder.SaveToFile(writer);
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}
		
		/// <summary>
		/// Writes the logs path as the only child of the Logging element.
		/// </summary>
		protected virtual void SaveLogging(XmlWriter writer)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingField<string> loggingLogsPath = this.GetSettingField<string>(LOGGING_LOGS_PATH);
			try
			{
				writer.WriteStartElement("Logging");
				loggingLogsPath.SaveToFile(writer);
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes the Antispam section from eighteen fields. DateTime fields go through
		/// SaveDateTimeSetting, and schedule collections go through SaveScheduleRuleSetting with an
		/// element name for their rules; each other field writes itself through SaveToFile.
		/// </summary>
		protected virtual void SaveAntispam(XmlWriter writer)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingField<bool> antispamEnabled = this.GetSettingField<bool>(ANTISPAM_ENABLED);
			TorlaNorSettingField<DateTime> antispamUpdLastChkDt = this.GetSettingField<DateTime>(ANTISPAM_UPDATE_LAST_CHECKED_DATETIME);
			TorlaNorSettingField<string> antispamUpdLastChkOtc = this.GetSettingField<string>(ANTISPAM_UPDATE_LAST_CHECKED_OUTCOME);
			TorlaNorSettingField<DateTime> antispamUpdLastVRmodTime = this.GetSettingField<DateTime>(ANTISPAM_UPDATE_VR_LASTMODIFIEDDATETIME);
			TorlaNorSettingField<DateTime> antispamUpdLastDBmodTime = this.GetSettingField<DateTime>(ANTISPAM_UPDATE_DB_LASTMODIFIEDDATETIME);
			TorlaNorSettingField<bool> antispamUpdEnabled = this.GetSettingField<bool>(ANTISPAM_UPDATE_ENABLED);
			TorlaNorSettingField<TorlaNorScheduleRuleCollection> antispamUpdSchedule = this.GetSettingField<TorlaNorScheduleRuleCollection>(ANTISPAM_UPDATE_SCHEDULE);
			TorlaNorSettingField<DateTime> antispamSubLastChkTime = this.GetSettingField<DateTime>(ANTISPAM_SUBSCRIPTION_LAST_CHECKED_DATETIME);
			TorlaNorSettingField<string> antispamSubLastChkOutcome = this.GetSettingField<string>(ANTISPAM_SUBSCRIPTION_LAST_CHECKED_OUTCOME);
			TorlaNorSettingField<bool> antispamPurgeEnabled = this.GetSettingField<bool>(ANTISPAM_PURGE_ENABLED);
			TorlaNorSettingField<TorlaNorScheduleRuleCollection> antispamPurgeSchedule = this.GetSettingField<TorlaNorScheduleRuleCollection>(ANTISPAM_PURGE_SCHEDULE);
			TorlaNorSettingField<bool> antispamPurgeLogging = this.GetSettingField<bool>(ANTISPAM_PURGE_LOGGING_ENABLED);
			TorlaNorSettingField<UInt16> antispamPurgeDaysToKeep = this.GetSettingField<UInt16>(ANTISPAM_PURGE_DAYS_TO_KEEP);
			TorlaNorSettingField<bool> antispamScanBlkRussian = this.GetSettingField<bool>(ANTISPAM_SCAN_BLOCK_RUSSIAN);
			TorlaNorSettingField<bool> antispamScanBlkCjk = this.GetSettingField<bool>(ANTISPAM_SCAN_BLOCK_CJK);
			TorlaNorSettingField<bool> antispamScanAllowNonDelivery = this.GetSettingField<bool>(ANTISPAM_SCAN_ALLOW_NON_DELIVERY);
			TorlaNorSettingField<Int32> antispamScaMaxSize = this.GetSettingField<Int32>(ANTISPAM_SCAN_MAX_SIZE);
			TorlaNorSettingField<byte> antispamScanDirection = this.GetSettingField<byte>(ANTISPAM_SCAN_DIRECTION);
			try
			{
				writer.WriteStartElement("Antispam");
				antispamEnabled.SaveToFile(writer);
				DateTime dt = antispamUpdLastChkDt.SettingValue;
				SaveDateTimeSetting(writer, antispamUpdLastChkDt);
				antispamUpdLastChkOtc.SaveToFile(writer);
				dt = antispamUpdLastVRmodTime.SettingValue;
				SaveDateTimeSetting(writer, antispamUpdLastVRmodTime);
				dt = antispamUpdLastDBmodTime.SettingValue;
				SaveDateTimeSetting(writer, antispamUpdLastDBmodTime);
				antispamUpdEnabled.SaveToFile(writer);
				// The third argument is the element name used for this schedule's rules:
				// UpdateRuleList here, and PurgeRuleList for the purge schedule further down.
				SaveScheduleRuleSetting(writer, antispamUpdSchedule, "UpdateRuleList");
				dt = antispamSubLastChkTime.SettingValue;
				SaveDateTimeSetting(writer, antispamSubLastChkTime);
				antispamSubLastChkOutcome.SaveToFile(writer);
				antispamPurgeEnabled.SaveToFile(writer);
				SaveScheduleRuleSetting(writer, antispamPurgeSchedule, "PurgeRuleList");
				antispamPurgeLogging.SaveToFile(writer);
				antispamPurgeDaysToKeep.SaveToFile(writer);
				antispamScanBlkRussian.SaveToFile(writer);
				antispamScanBlkCjk.SaveToFile(writer);
				antispamScanAllowNonDelivery.SaveToFile(writer);
				antispamScaMaxSize.SaveToFile(writer);
				antispamScanDirection.SaveToFile(writer);
				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes the sending and receiving permission fields, then both custom address lists as
		/// hand-built Setting elements with one Email child per address, all inside Permission.
		/// </summary>
		protected virtual void SavePermission(XmlWriter writer)
		{
			if (writer == null)
			{
				return;
			}
			TorlaNorSettingField<byte> permissionSending = this.GetSettingField<byte>(PERMISSION_SENDING);
			TorlaNorSettingField<byte> permissionReceiving = this.GetSettingField<byte>(PERMISSION_RECEIVING);
			TorlaNorSettingFieldStringList permissionSendCustAddr = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(PERMISSION_SENDING_CUSTOM_ADDRESSES);
			TorlaNorSettingFieldStringList permissionRecvCustAddr = this.GetSettingField<List<string>, TorlaNorSettingFieldStringList>(PERMISSION_RECEIVING_CUSTOM_ADDRESSES);
			try
			{
				writer.WriteStartElement("Permission");
				permissionSending.SaveToFile(writer);
				permissionReceiving.SaveToFile(writer);

				writer.WriteStartElement("Setting");
				writer.WriteElementString("Name", permissionSendCustAddr.FieldName);
				if (!String.IsNullOrEmpty(permissionSendCustAddr.LockedBy))
				{
					writer.WriteElementString("LockedBy", permissionSendCustAddr.LockedBy);
					writer.WriteElementString("AccessLevel", permissionSendCustAddr.LockedAccessLevel.ToString());
				}
				writer.WriteStartElement("Value");
				// Each address becomes one Email element inside Value; an empty list still writes
				// an empty Value element.
				foreach (string custAddr in permissionSendCustAddr.SettingValue)
				{
					writer.WriteElementString("Email", custAddr);
				}
				writer.WriteEndElement();
				writer.WriteElementString("Properties", permissionSendCustAddr.GetProperties());
				writer.WriteEndElement();

				// Same layout for the receiving list; the two Setting elements are told apart in
				// the file only by their Name value.
				writer.WriteStartElement("Setting");
				writer.WriteElementString("Name", permissionRecvCustAddr.FieldName);
				if (!String.IsNullOrEmpty(permissionRecvCustAddr.LockedBy))
				{
					writer.WriteElementString("LockedBy", permissionRecvCustAddr.LockedBy);
					writer.WriteElementString("AccessLevel", permissionRecvCustAddr.LockedAccessLevel.ToString());
				}
				writer.WriteStartElement("Value");
				foreach (string custAddr in permissionRecvCustAddr.SettingValue)
				{
					writer.WriteElementString("Email", custAddr);
				}
				writer.WriteEndElement();
				writer.WriteElementString("Properties", permissionRecvCustAddr.GetProperties());
				writer.WriteEndElement();

				writer.WriteEndElement();
			}
			catch (Exception)
			{
			}
		}
	}
}
