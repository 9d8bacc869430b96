/*
 * Resets each group of TorlaNor settings to built-in defaults, one public virtual method per
 * group. Every method fetches typed field objects from GetSettingField by key constant, then
 * passes each a default value through SetDefault. Collection-valued fields are reset in a fixed
 * order: nested dictionaries are emptied first, then the live collection, and then a newly built
 * collection becomes the default. None of the methods calls another, so each group can be reset on
 * its own. The message-rule method picks its key from the runtime type of the settings object, and
 * the blacklist and whitelist methods pick theirs from a level argument.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TaldaTec.TorlaNor.MessageRules;

namespace TaldaTec.TorlaNor.Config
{
	public partial class TorlaNorSettings : MarshalByRefObject
	{
		#region Public Methods

		#region 0.0 - WebMail

		#region 0.1 - Sending

		/// <summary>
		/// Sets defaults for the two web-sending flags: saving to sent items is on and the
		/// automatic address-book add is off. This method only calls SetDefault, so, unlike the
		/// list methods further down, it clears nothing in EffectiveValue.
		/// </summary>
		public virtual void SetDefaultWebSending()
		{
			// Each field is fetched by its key constant, and the generic argument gives its value
			// type; the defaults below go to the objects returned here.
			TorlaNorSettingField<bool> saveToSentItems = GetSettingField<bool>(WEBMAIL_SEND_SAVE_TO_SENT_ITEMS);
			TorlaNorSettingField<bool> autoAddAddressToPAB = GetSettingField<bool>(WEBMAIL_SEND_AUTO_ADD_TO_ADDR_BOOK);

			saveToSentItems.SetDefault(true);
			autoAddAddressToPAB.SetDefault(false);
		}

		#endregion

		#region 0.2 - Composing

		/// <summary>
		/// Every composing field stores an enum as a byte, so each default is a DataModels enum
		/// member cast to byte. Code that reads one back must cast the byte to the same enum type.
		/// The defaults are Base64 encoding, plain-text format, MIME for forwarded originals,
		/// attachments included when forwarding, and TenMinutes for the frequency field.
		/// </summary>
		public virtual void SetDefaultwebComposing()
		{
			TorlaNorSettingField<byte> defaultEncoding = GetSettingField<byte>(WEBMAIL_COMP_DEF_ENCODING);
			TorlaNorSettingField<byte> format = GetSettingField<byte>(WEBMAIL_COMP_FORMAT);
			TorlaNorSettingField<byte> forwardingOriginalMessageType = GetSettingField<byte>(WEBMAIL_COMP_FWD_ORG_ML);
			TorlaNorSettingField<bool> forwardingIncludeAttachments = GetSettingField<bool>(WEBMAIL_COMP_FWD_INC);
			TorlaNorSettingField<byte> logFrequency = GetSettingField<byte>(WEBMAIL_COMP_SAVE_DRAFT_FRE);

			defaultEncoding.SetDefault((byte)TorlaNor.DataModels.WinMime.Mime.MimeEncoding.Base64);
			format.SetDefault((byte)TorlaNor.DataModels.MessageInfo.MsgBody.TextFormat.Plain);
			forwardingOriginalMessageType.SetDefault((byte)TorlaNor.DataModels.WinMime.Message.MsgFormatFwdType.MIME);
			forwardingIncludeAttachments.SetDefault(true);
			logFrequency.SetDefault((byte)TorlaNor.DataModels.MessageInfo.MsgBody.Frequency.TenMinutes);
		}

		#endregion

		#region 0.3 - Signature

		/// <summary>
		/// The web signature text defaults to null, while SetDefaultSignature below gives its text
		/// fields empty strings. Code that reads both must handle either form.
		/// </summary>
		public virtual void SetDefaultWebSignature()
		{
			TorlaNorSettingField<string> signature = GetSettingField<string>(WEBMAIL_SIGN_TEXT);
			signature.SetDefault(null);
		}

		#endregion

		#region 0.4 - Read Receipt

		/// <summary>
		/// Read-receipt handling defaults to the NoAnswerNoSend action, cast to byte like the
		/// composing enums, and the request prompt is off.
		/// </summary>
		public virtual void SetDefaultWebReadReceipt()
		{
			TorlaNorSettingField<byte> action = GetSettingField<byte>(WEBMAIL_RRCPT_ACTION);
			TorlaNorSettingField<bool> promptForReadReceipt = GetSettingField<bool>(WEBMAIL_RRCPT_REQ_FOR_RR);

			action.SetDefault((byte)TorlaNor.DataModels.MessageInfo.MsgHeader.ResponseAction.NoAnswerNoSend);
			promptForReadReceipt.SetDefault(false);
		}

		#endregion

		#region 0.5 - Maintenance

		/// <summary>
		/// Permanent delete from webmail is off by default; this is the only field in the
		/// maintenance group.
		/// </summary>
		public virtual void SetDefaultWebMaintenanceDelPerm()
		{
			TorlaNorSettingField<bool> allowPermanentDelete = GetSettingField<bool>(WEBMAIL_MAINTENANCE_DEL_PERM);

			allowPermanentDelete.SetDefault(false);
		}
		#endregion
		#endregion

		#region 1. General

		#region 1.1 - Signature

		/// <summary>
		/// The general signature is disabled. Its rich and plain text fields default to empty
		/// strings rather than null, which is the reverse of the web signature above.
		/// </summary>
		public virtual void SetDefaultSignature()
		{
			TorlaNorSettingField<bool> general_signature_enabled = GetSettingField<bool>(SIGN_ENABLED);
			TorlaNorSettingField<string> general_signature_text = GetSettingField<string>(SIGN_TEXT);
			TorlaNorSettingField<string> general_signature_text_plain = GetSettingField<string>(SIGN_PLAIN);

			general_signature_enabled.SetDefault(false);
			general_signature_text.SetDefault("");
			general_signature_text_plain.SetDefault("");
		}

		#endregion

		#region 1.2 - SMTP Relaying

		/// <summary>
		/// Resets a list of dictionary-valued fields in three steps and in this order: empty each
		/// host's dictionary, empty the list, then install a new empty list as the default. The
		/// per-host loop must run first, because once the list is cleared its nested dictionaries
		/// can no longer be reached through it.
		/// </summary>
		public virtual void SetDefaultSMTPRelay()
		{
			TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> general_smtpRelay = GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(SMTP_RELAY);

			// Clear host settings
			foreach (TorlaNorSettingField<Dictionary<string, object>> host in general_smtpRelay.EffectiveValue)
			{
				// Clearing inside the foreach is allowed because it changes each element's own
				// dictionary, not the list being enumerated. Adding or removing list items here
				// would make the List enumerator throw InvalidOperationException.
				host.EffectiveValue.Clear();
			}

			// Clear list of hosts
			general_smtpRelay.EffectiveValue.Clear();

			// Set an empty default value
			general_smtpRelay.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
		}

		#endregion

		#region 1.3 - Schedule POP3 Download

		public virtual void SetDefaultSchedulePOP3Download()
		{
			// The live schedule collection is emptied in place, and a separate new
			// TorlaNorScheduleRuleCollection becomes the default, so both hold no rules after the
			// reset.
			TorlaNorSettingField<TorlaNorScheduleRuleCollection> general_schedulePop3Download = GetSettingField<TorlaNorScheduleRuleCollection>(SCHEDULE_POP3DOWNLOAD);

			// Clear schedule
			general_schedulePop3Download.EffectiveValue.Clear();

			// Set an empty default value
			general_schedulePop3Download.SetDefault(new TorlaNorScheduleRuleCollection());
		}

		#endregion

		#region 1.4 - Security - Trusted IP Addresses
		/// <summary>
		/// Clears the trusted addresses. The default is a new, empty TorlaNorIPRange rather than
		/// null.
		/// </summary>
		public virtual void SetDefaultSecurityTrustedIP()
		{
			// With the two-argument GetSettingField, the second type argument names the concrete
			// field class, so the result is assigned without a cast; the first argument,
			// TorlaNorIPRange, is the value type that Clear and SetDefault work on.
			TorlaNorSettingFieldIPRange general_trustedIpAddresses = GetSettingField<TorlaNorIPRange, TorlaNorSettingFieldIPRange>(SECURITY_TRUSTED_IP);

			// Clear list of trusted IP
			general_trustedIpAddresses.EffectiveValue.Clear();

			// Set an empty default value
			general_trustedIpAddresses.SetDefault(new TorlaNorIPRange());
		}

		#endregion
		#endregion

		#region 2. SMTP Server

		#region 2.1 - General

		/// <summary>
		/// Resets the SMTP listener group. Plain scalar fields get a direct SetDefault, while the
		/// port list and the SSL list are cleared first and then replaced with new lists.
		/// </summary>
		public virtual void SetDefaultSMTPServer()
		{
			TorlaNorSettingField<byte> server_smtpMode = GetSettingField<byte>(SMTP_SERVER_MODE);
			// Ports are held as a List<ushort>, so several listening ports can be configured;
			// after this reset the default holds exactly one port.
			TorlaNorSettingField<List<ushort>> server_smtpPort = GetSettingField<List<ushort>>(SMTP_SERVER_PORT);
			TorlaNorSettingField<int> server_smtpDialogueTimeOut = GetSettingField<int>(SMTP_SERVER_TIME_OUT);
			TorlaNorSettingField<int> server_smtpMaxConnections = GetSettingField<int>(SMTP_SERVER_MAX_CONNECTIONS);
			TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> server_smtpSSL = GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(SMTP_SERVER_SSL);
			TorlaNorSettingField<string> server_smtpSpoolPath = GetSettingField<string>(SMTP_SERVER_SPOOL_PATH);
			TorlaNorSettingField<byte> server_supportVRFY = GetSettingField<byte>(SMTP_SERVER_SUPPORT_VRFY);
			// The maximum mail size uses the TorlaNorSettingFieldMaximumLimitInt field class,
			// fetched through the two-argument GetSettingField, unlike the plain int fields above
			// it.
			TorlaNorSettingFieldMaximumLimitInt server_smtpMaxMailSize = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(SMTP_SERVER_MAX_MAIL_SIZE);

			// Mode and the VRFY byte below are raw 0 literals with no enum cast, so their meaning
			// is set wherever these fields are read.
			server_smtpMode.SetDefault(0);

			// Clear list of ports
			List<ushort> defaultPorts = new List<ushort>();
			// The new list is built before the old ports are cleared, and this new list object,
			// not the cleared one, becomes the default. Port 25 fits well inside the ushort range
			// of 0 to 65535.
			defaultPorts.Add(25);
			server_smtpPort.EffectiveValue.Clear();
			server_smtpPort.SetDefault(defaultPorts);

			// A timeout of 60 and a connection cap of 100; the POP3 and IMAP servers below use the
			// same 60 timeout but a cap of 50.
			server_smtpDialogueTimeOut.SetDefault(60);
			server_smtpMaxConnections.SetDefault(100);

			// Clear SSL settings
			foreach (TorlaNorSettingField<Dictionary<string, object>> sslSettings in server_smtpSSL.EffectiveValue)
			{
				// Each SSL entry's dictionary is emptied before the list itself is cleared, in the
				// same order as SetDefaultSMTPRelay.
				sslSettings.EffectiveValue.Clear();
			}

			// Clear list of SSL settings
			server_smtpSSL.EffectiveValue.Clear();

			// A fresh empty list becomes the default, so the default shares no object with the
			// list just cleared.
			server_smtpSSL.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
			// Path.GetFullPath resolves the relative name "SMTPQueue" against the process's
			// current directory at the moment this runs. The stored default is therefore absolute,
			// but it depends on the current directory when the method is called.
			server_smtpSpoolPath.SetDefault(Path.GetFullPath("SMTPQueue"));
			server_supportVRFY.SetDefault(0);
			// 20480 is handed to the maximum-limit field class as a plain int.
			server_smtpMaxMailSize.SetDefault(20480);
		}

		#endregion

		#region 2.2 - Delivery

		/// <summary>
		/// Delivery gets separate thread caps: 10 for local delivery and 25 for external delivery.
		/// It also gets five retries, a retry interval of 0, and scheduled delivery off.
		/// </summary>
		public virtual void SetDefaultSMTPDelivery()
		{
			TorlaNorSettingField<int> delivery_maxLocalDeliveryThreads = GetSettingField<int>(SMTP_DELIVERY_MAX_LOCAL_DELIVERY_THREADS);
			TorlaNorSettingField<int> delivery_maxExternalDeliveryThreads = GetSettingField<int>(SMTP_DELIVERY_MAX_EXTERNAL_DELIVERY_THREADS);
			TorlaNorSettingField<int> delivery_retryCount = GetSettingField<int>(SMTP_DELIVERY_RETRY_COUNT);
			TorlaNorSettingField<int> delivery_retryInterval = GetSettingField<int>(SMTP_DELIVERY_RETRY_INTERVAL);
			TorlaNorSettingField<bool> delivery_scheduled = GetSettingField<bool>(SMTP_DELIVERY_SCHEDULED);

			delivery_maxLocalDeliveryThreads.SetDefault(10);
			delivery_maxExternalDeliveryThreads.SetDefault(25);
			delivery_retryCount.SetDefault(5);
			delivery_retryInterval.SetDefault(0);
			delivery_scheduled.SetDefault(false);
		}

		#endregion

		#region 2.3 - Domain Aliasing

		public virtual void SetDefaultSMTPDomainAliasing()
		{
			// Domain aliases are stored as a list of dictionary fields, like SMTP relay hosts, and
			// are reset with the same clear-inner, clear-outer, new-default sequence.
			TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> server_domainAliasList = GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(SMTP_DOMAIN_ALIASING);

			// Clear domain aliases
			foreach (TorlaNorSettingField<Dictionary<string, object>> domainAlias in server_domainAliasList.EffectiveValue)
			{
				// Each alias dictionary must be emptied here, before the list clear below makes it
				// unreachable.
				domainAlias.EffectiveValue.Clear();
			}

			server_domainAliasList.EffectiveValue.Clear();
			server_domainAliasList.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
		}

		#endregion

		#region 2.4 - SSL

		public virtual void SetDefaultSSLCertList()
		{
			// SSL certificates use the same list-of-dictionary shape and the same three-step reset
			// as the other dictionary lists in this class.
			TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> server_sslCertList = GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(SSL_CERT_LIST);

			// Clear certs
			foreach (TorlaNorSettingField<Dictionary<string, object>> cert in server_sslCertList.EffectiveValue)
			{
				// Each certificate's dictionary is emptied before the list itself is cleared.
				cert.EffectiveValue.Clear();
			}

			server_sslCertList.EffectiveValue.Clear();
			server_sslCertList.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
		}

		#endregion

		#region 2.5 - Security

		public virtual void SetDefaultSMTPSecurity()
		{
			// Both relay levels are plain ints set to 3 and 0 with no enum, so their meaning lies
			// in the code that reads these fields. SMTP AUTH stays enabled, because the disable
			// flag defaults to false.
			TorlaNorSettingField<int> security_relayExternalMailsAuthLevel = GetSettingField<int>(SMTP_SECURITY_RELAY_EXTERNAL_MAILS_FOR);
			TorlaNorSettingField<int> security_forigenSenderAddressAuthLevel = GetSettingField<int>(SMTP_SECURITY_RELAY_FOREIGN_SENDER_ADDRESS);
			TorlaNorSettingField<bool> security_disableSmtpAuth = GetSettingField<bool>(SMTP_SECURITY_DISABLE_SMTP_AUTH);

			security_relayExternalMailsAuthLevel.SetDefault(3);
			security_forigenSenderAddressAuthLevel.SetDefault(0);
			security_disableSmtpAuth.SetDefault(false);
		}

		#endregion

		#region 2.6 - Gateway Address Verification

		public virtual void SetDefaultSMTPGateway()
		{
			TorlaNorSettingField<byte> gateway_verifyMailboxUsing = GetSettingField<byte>(SMTP_GATEWAY_VERIFY_USING);
			// The gateway user list is a List<string> with no nested fields, so one Clear is
			// enough before a new empty list becomes the default. The verification method byte
			// gets 0.
			TorlaNorSettingField<List<string>> gateway_userList = GetSettingField<List<string>>(SMTP_GATEWAY_VERIFY_USER_LIST);

			gateway_verifyMailboxUsing.SetDefault(0);

			gateway_userList.EffectiveValue.Clear();
			gateway_userList.SetDefault(new List<string>());
		}

		#endregion

		#endregion

		#region 3. POP3

		#region 3.1 - Download

		public virtual void SetDefaultPOP3Download()
		{
			// POP3 download defaults. Both the concurrent-download total and the message count
			// start at 0, connection retry is 3, and the retry time and timeout are both 60.
			// Duplicate checking by message ID is off.
			TorlaNorSettingField<int> download_maxConcurrentTotal = GetSettingField<int>(POP3_DOWNLOAD_MAX_CONCURRENT_DOWNLOAD);
			TorlaNorSettingField<int> download_connectionRetry = GetSettingField<int>(POP3_DOWNLOAD_CONNECTION_RETRY);
			TorlaNorSettingField<int> download_retryTime = GetSettingField<int>(POP3_DOWNLOAD_RETRY_TIME);
			TorlaNorSettingField<int> download_timeOut = GetSettingField<int>(POP3_DOWNLOAD_TIME_OUT);
			TorlaNorSettingField<string> download_fieldsToParse = GetSettingField<string>(POP3_DOWNLOAD_FIELDS_TO_PARSE);
			TorlaNorSettingField<int> download_numMessages = GetSettingField<int>(POP3_DOWNLOAD_NO_OF_MESSAGES);
			TorlaNorSettingField<bool> download_msgidDuplicateCheck = GetSettingField<bool>(POP3_DOWNLOAD_MSG_ID_DUPLICATE_CHECK);

			download_maxConcurrentTotal.SetDefault(0);
			download_connectionRetry.SetDefault(3);
			download_retryTime.SetDefault(60);
			download_timeOut.SetDefault(60);
			// The header names are kept as a single comma-separated string, not a list. Adding or
			// removing a header means editing this literal and keeping its comma-separated format
			// with no spaces.
			download_fieldsToParse.SetDefault("to,cc,received,x-rcpt-to,bcc,Apparently-To,Delivered-To,Envelope-Recipients,Apparently-Resent-To,X-Envelope-To,Envelope-To,X-Delivered-To,X-Original-To,X-Rcpt-To,X-Real-To,x-pop3-rcpt");
			download_numMessages.SetDefault(0);
			download_msgidDuplicateCheck.SetDefault(false);
		}

		#endregion

		#region 3.2 - POP3 Server

		public virtual void SetDefaultPOP3Server()
		{
			// The POP3 server is reset like the SMTP server: one default port, 110, replaces the
			// port list, and the SSL list goes through the three-step clear.
			TorlaNorSettingField<List<ushort>> server_pop3Port = GetSettingField<List<ushort>>(POP3_SERVER_PORT);
			TorlaNorSettingField<int> pop3Server_maxConnections = GetSettingField<int>(POP3_SERVER_MAX_CONNECTIONS);
			TorlaNorSettingField<int> pop3Server_timeOut = GetSettingField<int>(POP3_SERVER_TIME_OUT);
			TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> pop3Server_ssl = GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3_SERVER_SSL);

			List<ushort> defaultPorts = new List<ushort>();
			defaultPorts.Add(110);
			server_pop3Port.EffectiveValue.Clear();
			server_pop3Port.SetDefault(defaultPorts);

			pop3Server_maxConnections.SetDefault(50);
			pop3Server_timeOut.SetDefault(60);


			// Clear host settings
			foreach (TorlaNorSettingField<Dictionary<string, object>> host in pop3Server_ssl.EffectiveValue)
			{
				// Each SSL entry's dictionary is emptied before the outer list is cleared.
				host.EffectiveValue.Clear();
			}

			// Clear list of hosts
			pop3Server_ssl.EffectiveValue.Clear();

			// Set an empty default value
			pop3Server_ssl.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
		}

		#endregion
		#endregion

		#region 4 - IMAP4

		public virtual void SetDefaultIMAPServer()
		{
			// IMAP follows the POP3 server shape exactly, except that the default port is 143.
			TorlaNorSettingField<List<ushort>> server_imapPort = GetSettingField<List<ushort>>(IMAP_SERVER_PORT);
			TorlaNorSettingField<int> imapServer_maxConnections = GetSettingField<int>(IMAP_SERVER_MAX_CONNECTIONS);
			TorlaNorSettingField<int> imapServer_timeOut = GetSettingField<int>(IMAP_SERVER_TIME_OUT);
			TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> imapServer_ssl = GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(IMAP_SERVER_SSL);

			List<ushort> defaultPorts = new List<ushort>();
			defaultPorts.Add(143);
			server_imapPort.EffectiveValue.Clear();
			server_imapPort.SetDefault(defaultPorts);

			imapServer_maxConnections.SetDefault(50);
			imapServer_timeOut.SetDefault(60);


			// Clear host settings
			foreach (TorlaNorSettingField<Dictionary<string, object>> host in imapServer_ssl.EffectiveValue)
			{
				// Each IMAP SSL dictionary is cleared before the list clear below, as in the POP3
				// method.
				host.EffectiveValue.Clear();
			}

			// Clear list of hosts
			imapServer_ssl.EffectiveValue.Clear();

			// Set an empty default value
			imapServer_ssl.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
		}

		#endregion

		#region 5. LDAP

		public virtual void SetDefaultLDAPServer()
		{
			// LDAP has no SSL list here, so only the port list is replaced, with 389. Publishing
			// the personal address book is off.
			TorlaNorSettingField<List<ushort>> server_ldapPort = GetSettingField<List<ushort>>(LDAP_SERVER_PORT);
			TorlaNorSettingField<bool> server_publishPAB = GetSettingField<bool>(LDAP_SERVER_PUBLISH_PERSONAL_ADDRESS_BOOK);

			List<ushort> defaultPorts = new List<ushort>();
			defaultPorts.Add(389);
			server_ldapPort.EffectiveValue.Clear();
			server_ldapPort.SetDefault(defaultPorts);

			server_publishPAB.SetDefault(false);
		}

		#endregion

		#region 6. Limits and Restrictions

		public virtual void SetDefaultQuotaLimits()
		{
			// All nine limits use the maximum-limit field class and, like the action byte, start
			// at 0.
			TorlaNorSettingFieldMaximumLimitInt mailboxQuotaKb = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(MAILBOX_QUOTA);
			TorlaNorSettingFieldMaximumLimitInt mailboxQuotaThresholdWarningKb = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(MAILBOX_QUOTA_WARNING_THRESHOLD);
			TorlaNorSettingFieldMaximumLimitInt incomingInternalMaxLimit = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(INCOMING_INTERNAL_LIMIT);
			TorlaNorSettingFieldMaximumLimitInt incomingExternalMaxLimit = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(INCOMING_EXTERNAL_LIMIT);
			TorlaNorSettingFieldMaximumLimitInt outgoingInternalMaxLimit = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(OUTGOING_INTERNAL_LIMIT);
			TorlaNorSettingFieldMaximumLimitInt outgoingExternalMaxLimit = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(OUTGOING_EXTERNAL_LIMIT);
			TorlaNorSettingFieldMaximumLimitInt maxNumberMailbox = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(DOMAIN_MAILBOX_LIMIT);
			TorlaNorSettingFieldMaximumLimitInt smtpQueueSizeLimit = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(DOMAIN_SMTP_QUEUE_SIZE_LIMIT);
			TorlaNorSettingFieldMaximumLimitInt smtpQueueCountLimit = GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(DOMAIN_SMTP_QUEUE_COUNT_LIMIT);
			TorlaNorSettingField<byte> limitsAction = GetSettingField<byte>(QUOTA_LIMITS_ACTION_MAILBOX);

			mailboxQuotaKb.SetDefault(0);
			mailboxQuotaThresholdWarningKb.SetDefault(0);
			incomingInternalMaxLimit.SetDefault(0);
			incomingExternalMaxLimit.SetDefault(0);
			outgoingInternalMaxLimit.SetDefault(0);
			outgoingExternalMaxLimit.SetDefault(0);
			maxNumberMailbox.SetDefault(0);
			smtpQueueSizeLimit.SetDefault(0);
			smtpQueueCountLimit.SetDefault(0);
			limitsAction.SetDefault(0);
		}

		#endregion

		#region 7. Storage Engine

		public virtual void SetDefaultStorageEngine()
		{
			// The storage engine port is a single ushort field, not a list like the server ports,
			// and 12080 is within its range.
			TorlaNorSettingField<ushort> mailStoreport = GetSettingField<ushort>(STORAGE_ENGINE_PORT);
			TorlaNorSettingField<string> mailStorePath = GetSettingField<string>(STORAGE_ENGINE_PATH);

			mailStoreport.SetDefault(12080);
			// Resolved through Path.GetFullPath like the SMTP spool path, so the absolute result
			// depends on the current directory when this method runs.
			mailStorePath.SetDefault(Path.GetFullPath("Mailbox"));
		}

		#endregion

		#region 8. Content Filtering

		#region 8.1 - Blacklist

		/// <summary>
		/// Resets one blacklist, chosen by listLevel, to an empty list. listLevel must be System,
		/// Domain or User. For any other value no case matches, blacklistField stays null, and the
		/// Clear call below throws NullReferenceException.
		/// </summary>
		public virtual void SetDefaultBlacklist(TorlaNorFoldersManager.ListLevel listLevel)
		{
			TorlaNorSettingFieldStringList blacklistField = null;

			// initializes the field
			switch (listLevel)
			{
				case TorlaNorFoldersManager.ListLevel.System:
					// Each level has its own key constant, so resetting one level leaves the
					// blacklists at the other two levels unchanged.
					blacklistField = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(BLACKLIST_SYSTEM);
					break;

				case TorlaNorFoldersManager.ListLevel.Domain:
					blacklistField = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(BLACKLIST_DOMAIN);
					break;

				case TorlaNorFoldersManager.ListLevel.User:
					blacklistField = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(BLACKLIST_USER);
					break;
			}

			// Clear blacklist
			blacklistField.EffectiveValue.Clear();

			// Set an empty default value
			blacklistField.SetDefault(new List<string>());
		}

		#endregion

		#region 8.2 - Whitelist

		/// <summary>
		/// Works like SetDefaultBlacklist but with the WHITELIST keys, and has the same rule: any
		/// level other than the three cases leaves the field null and the Clear call throws.
		/// </summary>
		public virtual void SetDefaultWhitelist(TorlaNorFoldersManager.ListLevel listLevel)
		{
			TorlaNorSettingFieldStringList whitelistField = null;

			// initializes the field
			switch (listLevel)
			{
				case TorlaNorFoldersManager.ListLevel.System:
					whitelistField = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(WHITELIST_SYSTEM);
					break;

				case TorlaNorFoldersManager.ListLevel.Domain:
					whitelistField = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(WHITELIST_DOMAIN);
					break;

				case TorlaNorFoldersManager.ListLevel.User:
					whitelistField = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(WHITELIST_USER);
					break;
			}

			// Clear whitelist
			whitelistField.EffectiveValue.Clear();

			// Set an empty default value
			whitelistField.SetDefault(new List<string>());
		}

		#endregion

		#region 8.3 - Message Rules

		/// <summary>
		/// Chooses the rule key from the runtime type of this settings object. Because an is-check
		/// also matches subclasses, the first matching branch in this order wins. If the object is
		/// none of the four level types, messageRules stays null and the Clear call throws
		/// NullReferenceException.
		/// </summary>
		public virtual void SetDefaultMessageRule()
		{
			TorlaNorSettingField<List<TorlaNorMessageRule>> messageRules = null;

			if (this is TorlaNorSettingsSystemLevel)
			{
				messageRules = GetSettingField<List<TorlaNorMessageRule>>(MESSAGE_RULE_SYSTEM);
			}
			else if (this is TorlaNorSettingsDomainLevel)
			{
				messageRules = GetSettingField<List<TorlaNorMessageRule>>(MESSAGE_RULE_DOMAIN);
			}
			else if (this is TorlaNorSettingsGroupPolicyLevel)
			{
				messageRules = GetSettingField<List<TorlaNorMessageRule>>(MESSAGE_RULE_GROUP);
			}
			else if (this is TorlaNorSettingsUserLevel)
			{
				messageRules = GetSettingField<List<TorlaNorMessageRule>>(MESSAGE_RULE_USER);
			}

			// This method and the permission lists clear SettingValue, while the other collection
			// resets in this class clear EffectiveValue.
			messageRules.SettingValue.Clear();
			messageRules.SetDefault(new List<TorlaNorMessageRule>());
		}

		#endregion
		#endregion

		#region 9. Misc

		public virtual void SetDefaultMiscellaneous()
		{
			// All six miscellaneous strings default to null, not empty strings, including the
			// port, which is stored as a string rather than a number.
			TorlaNorSettingField<string> defaultDomain = GetSettingField<string>(MISC_DEFAULT_DOMAIN);
			TorlaNorSettingField<string> adminPassword = GetSettingField<string>(MISC_ADMIN_PASSWORD);
			TorlaNorSettingField<string> httpProxyHost = GetSettingField<string>(MISC_HTTP_PROXY_HOST);
			TorlaNorSettingField<string> httpProxyPort = GetSettingField<string>(MISC_HTTP_PROXY_PORT);
			TorlaNorSettingField<string> hostName = GetSettingField<string>(MISC_HOST_NAME);
			TorlaNorSettingField<string> webmailAddress = GetSettingField<string>(MISC_WEBMAIL_ADDRESS);

			defaultDomain.SetDefault(null);
			adminPassword.SetDefault(null);
			httpProxyHost.SetDefault(null);
			httpProxyPort.SetDefault(null);
			hostName.SetDefault(null);
			webmailAddress.SetDefault(null);
		}

		#endregion

		#region 10. Message Tracking

		public virtual void SetDefaultMessageTracking()
		{
			// Tracking is off by default, yet all four category flags default to true, so turning
			// on only the enabled flag leaves every category already selected. The target and
			// custom-folder strings are empty, and the style is TransactionLog cast to byte.
			TorlaNorSettingField<bool> messageTracking_enabled = GetSettingField<bool>(MSG_TRACKING_ENABLED);
			TorlaNorSettingField<string> messageTracking_trackTo = GetSettingField<string>(MSG_TRACKING_TRACK_TO);
			TorlaNorSettingField<bool> messageTracking_trackCategory_incomingInternal = GetSettingField<bool>(MSG_TRACKING_TRACK_INCOMING_INTERNAL);
			TorlaNorSettingField<bool> messageTracking_trackCategory_incomingExternal = GetSettingField<bool>(MSG_TRACKING_TRACK_INCOMING_EXTERNAL);
			TorlaNorSettingField<bool> messageTracking_trackCategory_outgoingInternal = GetSettingField<bool>(MSG_TRACKING_TRACK_OUTGOING_INTERNAL);
			TorlaNorSettingField<bool> messageTracking_trackCategory_outgoingExternal = GetSettingField<bool>(MSG_TRACKING_TRACK_OUTGOING_EXTERNAL);
			TorlaNorSettingField<byte> messageTracking_style = GetSettingField<byte>(MSG_TRACKING_STYLE);
			TorlaNorSettingField<string> messageTracking_customFolder = GetSettingField<string>(MSG_TRACKING_CUSTOM_FOLDER);

			messageTracking_enabled.SetDefault(false);
			messageTracking_trackTo.SetDefault("");
			messageTracking_trackCategory_incomingInternal.SetDefault(true);
			messageTracking_trackCategory_incomingExternal.SetDefault(true);
			messageTracking_trackCategory_outgoingInternal.SetDefault(true);
			messageTracking_trackCategory_outgoingExternal.SetDefault(true);
			messageTracking_style.SetDefault((byte)TorlaNorMessageTrackingStyle.TransactionLog);
			messageTracking_customFolder.SetDefault("");
		}

		#endregion

		#region 11. Logging

		public virtual void SetDefaultLogging()
		{
			// "Logs" is stored as given, without Path.GetFullPath, unlike the spool and mailbox
			// paths, so this default stays a relative path.
			TorlaNorSettingField<string> logging_logPath = GetSettingField<string>(LOGGING_LOGS_PATH);

			logging_logPath.SetDefault("Logs");
		}

		#endregion

		#region 12. AntiSpam

		public virtual void SetDefaultAntispam()
		{
			// Antispam defaults: scanning, updates and purging are all on. Every last-checked or
			// last-modified timestamp starts at DateTime.MinValue, and the two outcome strings
			// start at null.
			TorlaNorSettingField<bool> antispam_enabled = GetSettingField<bool>(ANTISPAM_ENABLED);
			TorlaNorSettingField<DateTime> update_lastCheckedDateTime = GetSettingField<DateTime>(ANTISPAM_UPDATE_LAST_CHECKED_DATETIME);
			TorlaNorSettingField<string> update_lastCheckedOutcome = GetSettingField<string>(ANTISPAM_UPDATE_LAST_CHECKED_OUTCOME);
			TorlaNorSettingField<DateTime> update_vrLastModifiedDateTime = GetSettingField<DateTime>(ANTISPAM_UPDATE_VR_LASTMODIFIEDDATETIME);
			TorlaNorSettingField<DateTime> update_dbLastModifiedDateTime = GetSettingField<DateTime>(ANTISPAM_UPDATE_DB_LASTMODIFIEDDATETIME);
			TorlaNorSettingField<bool> update_enabled = GetSettingField<bool>(ANTISPAM_UPDATE_ENABLED);
			TorlaNorSettingField<TorlaNorScheduleRuleCollection> update_schedule = GetSettingField<TorlaNorScheduleRuleCollection>(ANTISPAM_UPDATE_SCHEDULE);
			TorlaNorSettingField<DateTime> subscription_lastCheckedDateTime = GetSettingField<DateTime>(ANTISPAM_SUBSCRIPTION_LAST_CHECKED_DATETIME);
			TorlaNorSettingField<string> subscription_lastCheckedOutcome = GetSettingField<string>(ANTISPAM_SUBSCRIPTION_LAST_CHECKED_OUTCOME);
			TorlaNorSettingField<bool> purge_enabled = GetSettingField<bool>(ANTISPAM_PURGE_ENABLED);
			TorlaNorSettingField<TorlaNorScheduleRuleCollection> purge_schedule = GetSettingField<TorlaNorScheduleRuleCollection>(ANTISPAM_PURGE_SCHEDULE);
			TorlaNorSettingField<bool> purge_logging_enabled = GetSettingField<bool>(ANTISPAM_PURGE_LOGGING_ENABLED);
			TorlaNorSettingField<ushort> purge_daysToKeep = GetSettingField<ushort>(ANTISPAM_PURGE_DAYS_TO_KEEP);
			TorlaNorSettingField<bool> scan_blockRussianContent = GetSettingField<bool>(ANTISPAM_SCAN_BLOCK_RUSSIAN);
			TorlaNorSettingField<bool> scan_blockCjkContent = GetSettingField<bool>(ANTISPAM_SCAN_BLOCK_CJK);
			TorlaNorSettingField<bool> scan_allowNonDeliveryMessages = GetSettingField<bool>(ANTISPAM_SCAN_ALLOW_NON_DELIVERY);
			TorlaNorSettingField<Int32> scan_maximumSize = GetSettingField<Int32>(ANTISPAM_SCAN_MAX_SIZE);
			TorlaNorSettingField<byte> scan_direction = GetSettingField<byte>(ANTISPAM_SCAN_DIRECTION);

			antispam_enabled.SetDefault(true);
			// DateTime.MinValue, the earliest representable DateTime, gives these non-nullable
			// timestamp fields a default.
			update_lastCheckedDateTime.SetDefault(DateTime.MinValue);
			update_lastCheckedOutcome.SetDefault(null);
			update_vrLastModifiedDateTime.SetDefault(DateTime.MinValue);
			update_dbLastModifiedDateTime.SetDefault(DateTime.MinValue);
			update_enabled.SetDefault(true);

			// The live update schedule is emptied before a separate new collection with one rule
			// is built as the default.
			update_schedule.EffectiveValue.Clear();

			TorlaNorScheduleRuleCollection updateCollection = new TorlaNorScheduleRuleCollection();
			// Both DateTime arguments use the date 1/1/0001 and differ only in time of day, 00:00
			// and 23:59. The 900 and Everyday arguments are passed as they stand, and the
			// antivirus schedule below is built with the same values.
			TorlaNorScheduleRule updateCollectionRule = new TorlaNorScheduleRule(900,
				new DateTime(1, 1, 1, 0, 0, 0), new DateTime(1, 1, 1, 23, 59, 0),
				TorlaNorScheduleRule.ScheduleRuleDay.Everyday);
			updateCollection.Add(updateCollectionRule);

			update_schedule.SetDefault(updateCollection);
			subscription_lastCheckedDateTime.SetDefault(DateTime.MinValue);
			subscription_lastCheckedOutcome.SetDefault(null);
			purge_enabled.SetDefault(true);

			purge_schedule.EffectiveValue.Clear();

			TorlaNorScheduleRuleCollection purgeCollection = new TorlaNorScheduleRuleCollection();
			// The purge rule uses a two-argument constructor with one time, 00:00, and Everyday.
			// Unlike the update rule, it has no leading number and no end time.
			TorlaNorScheduleRule purgeCollectionRule = new TorlaNorScheduleRule(
				new DateTime(1, 1, 1, 0, 0, 0),
				TorlaNorScheduleRule.ScheduleRuleDay.Everyday);
			purgeCollection.Add(purgeCollectionRule);

			purge_schedule.SetDefault(purgeCollection);

			purge_logging_enabled.SetDefault(false);
			// Purged items are kept for 7 days, stored in a ushort field; purge logging is off.
			purge_daysToKeep.SetDefault(7);
			// Russian content blocking is on, CJK content blocking is off, and non-delivery
			// messages are not allowed.
			scan_blockRussianContent.SetDefault(true);
			scan_blockCjkContent.SetDefault(false);
			scan_allowNonDeliveryMessages.SetDefault(false);
			scan_maximumSize.SetDefault(1024);
			// Adding the two byte-cast ScanDirection members gives an int. It can be passed to a
			// byte field because both operands are constants whose sum fits in a byte, through
			// C#'s implicit constant conversion. If the members are distinct bit values, the sum
			// equals their bitwise OR.
			scan_direction.SetDefault((byte)ScanDirection.Incoming + (byte)ScanDirection.OutgoingNonLocalDomains);
		}

		#endregion

		#region 13. Permissions

		public virtual void SetDefaultPermission()
		{
			// Each variable holds the field for the key passed to it. Both permission bytes get
			// the same value, and both custom-address lists are reset the same way, so the pairing
			// of variable names to keys does not change the resulting defaults.
			TorlaNorSettingField<byte> receivingPermission = GetSettingField<byte>(PERMISSION_SENDING);
			TorlaNorSettingField<byte> sendingPermission = GetSettingField<byte>(PERMISSION_RECEIVING);
			TorlaNorSettingFieldStringList permission_receivingCustomAddress = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(PERMISSION_SENDING_CUSTOM_ADDRESSES);
			TorlaNorSettingFieldStringList permission_sendingCustomAddress = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(PERMISSION_RECEIVING_CUSTOM_ADDRESSES);


			// Like the scan direction, three byte-cast TorlaNorEmailDomains constants are added
			// into one value that fits in a byte.
			receivingPermission.SetDefault((byte)TorlaNorEmailDomains.Self + (byte)TorlaNorEmailDomains.MyDomain + (byte)TorlaNorEmailDomains.Global);
			sendingPermission.SetDefault((byte)TorlaNorEmailDomains.Self + (byte)TorlaNorEmailDomains.MyDomain + (byte)TorlaNorEmailDomains.Global);

			// Each custom-address list is cleared through SettingValue and then given a new empty
			// list as its default.
			permission_receivingCustomAddress.SettingValue.Clear();
			permission_receivingCustomAddress.SetDefault(new List<string>());

			permission_sendingCustomAddress.SettingValue.Clear();
			permission_sendingCustomAddress.SetDefault(new List<string>());
		}

		#endregion

		#region 14. License

		public virtual void SetDefaultLicense()
		{
			TorlaNorSettingField<bool> license_hideWebmailAlert = GetSettingField<bool>(LICENSE_HIDE_WEBMAIL_ALERT);

			// The webmail license alert is shown by default, because its hide flag starts false.
			license_hideWebmailAlert.SetDefault(false);
		}

		#endregion

		#region 15. Antivirus

		public virtual void SetDefaultAntivirus()
		{
			// Antivirus is enabled, its last update check starts at DateTime.MinValue, and its
			// update schedule is rebuilt with one rule.
			TorlaNorSettingField<bool> av_enabled = GetSettingField<bool>(AV_ENABLED);
			TorlaNorSettingField<DateTime> av_update_lastCheckedDateTime = GetSettingField<DateTime>(AV_UPDATE_LAST_CHECKED_DATETIME);
			TorlaNorSettingField<TorlaNorScheduleRuleCollection> av_updateScheduledTask = GetSettingField<TorlaNorScheduleRuleCollection>(AV_UPDATE_SCHEDULED_TASK);


			av_enabled.SetDefault(true);
			av_update_lastCheckedDateTime.SetDefault(DateTime.MinValue);
			av_updateScheduledTask.EffectiveValue.Clear();

			TorlaNorScheduleRuleCollection av_schedule_fields_collection = new TorlaNorScheduleRuleCollection();
			// The rule uses the same 900, 00:00 to 23:59 and Everyday arguments as the antispam
			// update rule.
			TorlaNorScheduleRule av_schedule_fields = new TorlaNorScheduleRule(900,
				new DateTime(1, 1, 1, 0, 0, 0), new DateTime(1, 1, 1, 23, 59, 0),
				TorlaNorScheduleRule.ScheduleRuleDay.Everyday);
			av_schedule_fields_collection.Add(av_schedule_fields);

			av_updateScheduledTask.SetDefault(av_schedule_fields_collection);
		}

		#endregion

		#region 16. Backup

		/// <summary>
		/// Backup is on, with empty include and exclude lists and no schedule. The destination is
		/// C:\TorlaNorBackup, the rollback value is 14 and the duration limit is 6.
		/// </summary>
		public virtual void SetDefaultBackup()
		{
			TorlaNorSettingField<bool> general_backup = GetSettingField<bool>(BACKUP_SETTING);
			TorlaNorSettingFieldStringList backup_includeList = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(BACKUP_INCLUDE_LIST);
			TorlaNorSettingFieldStringList backup_excludeList = GetSettingField<List<string>, TorlaNorSettingFieldStringList>(BACKUP_EXCLUDE_LIST);
			TorlaNorSettingField<TorlaNorScheduleRuleCollection> backup_schedule = GetSettingField<TorlaNorScheduleRuleCollection>(BACKUP_SCHEDULE);
			TorlaNorSettingField<string> backup_destinationDir = GetSettingField<string>(BACKUP_DESTINATION_DIR);
			TorlaNorSettingField<byte> backup_rollbackInterval = GetSettingField<byte>(BACKUP_ROLLBACK_INTERVAL);
			// The duration limit is a float field, so the int literal 6 passed below is converted
			// implicitly to 6.0f.
			TorlaNorSettingField<float> backup_durationLimit = GetSettingField<float>(BACKUP_DURATION_LIMIT);

			general_backup.SetDefault(true);

			// include and exclude list
			backup_includeList.EffectiveValue.Clear();
			backup_includeList.SetDefault(new List<string>());

			backup_excludeList.EffectiveValue.Clear();
			backup_excludeList.SetDefault(new List<string>());

			backup_schedule.EffectiveValue.Clear();
			backup_schedule.SetDefault(new TorlaNorScheduleRuleCollection());
			// This destination is a fixed absolute Windows path; it does not go through
			// Path.GetFullPath.
			backup_destinationDir.SetDefault("C:\\TorlaNorBackup");
			backup_rollbackInterval.SetDefault(14);
			backup_durationLimit.SetDefault(6);
		}

		#endregion

		#region 17. Message Processing

		public virtual void SetDefaultMsgProcessingTNEFParsing()
		{
			// Each direction has an enabled byte and an extract-attachments-only byte, and both
			// hold ProcessAction values, not bools.
			TorlaNorSettingField<byte> incoming_enabled = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_INCOMING_ENABLED);
			TorlaNorSettingField<byte> incoming_extractAttsOnly = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_INCOMING_EXTRACT_ATTS_ONLY);
			TorlaNorSettingField<byte> outgoingLocalDomains_enabled = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_OUTGOING_LOCAL_DOMAINS_ENABLED);
			TorlaNorSettingField<byte> outgoingLocalDomains_extractAttsOnly = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_OUTGOING_LOCAL_DOMAINS_EXTRACT_ATTS_ONLY);
			TorlaNorSettingField<byte> outgoingNonLocalDomains_enabled = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_OUTGOING_NON_LOCAL_DOMAINS_ENABLED);
			TorlaNorSettingField<byte> outgoingNonLocalDomains_extractAttsOnly = GetSettingField<byte>(MSG_PROCESSING_TNEF_PARSING_OUTGOING_NON_LOCAL_DOMAINS_EXTRACT_ATTS_ONLY);

			// Incoming uses Decode for both bytes. For outgoing mail to local and to non-local
			// domains, the enabled byte is Ignore while the extract-only byte stays Decode.
			incoming_enabled.SetDefault((byte)TorlaNor.DataModels.MessageInfo.MsgBody.ProcessAction.Decode);
			incoming_extractAttsOnly.SetDefault((byte)TorlaNor.DataModels.MessageInfo.MsgBody.ProcessAction.Decode);
			outgoingLocalDomains_enabled.SetDefault((byte)TorlaNor.DataModels.MessageInfo.MsgBody.ProcessAction.Ignore);
			outgoingLocalDomains_extractAttsOnly.SetDefault((byte)TorlaNor.DataModels.MessageInfo.MsgBody.ProcessAction.Decode);
			outgoingNonLocalDomains_enabled.SetDefault((byte)TorlaNor.DataModels.MessageInfo.MsgBody.ProcessAction.Ignore);
			outgoingNonLocalDomains_extractAttsOnly.SetDefault((byte)TorlaNor.DataModels.MessageInfo.MsgBody.ProcessAction.Decode);
		}

		#endregion

		#region 18. SyncML Notification Settings

		#region 18.2 - Blackberry Direct Sync

		public virtual void SetDefaultBlackberryDirectSyncConfig()
		{
			// The Blackberry settings are one field whose value is a dictionary of sub-fields
			// keyed by BLACKBERRY constants.
			TorlaNorSettingField<Dictionary<string, object>> blackberry = GetSettingField<Dictionary<string, object>>(BLACKBERRY_CONFIG);
			// The Dictionary indexer throws KeyNotFoundException if a key is missing. The as-cast
			// returns null if the stored object is not a field of the expected type, and the
			// SetDefault call on that sub-field then throws NullReferenceException.
			TorlaNorSettingField<ushort> bb_port = blackberry.EffectiveValue[BLACKBERRY_PORT] as TorlaNorSettingField<ushort>;
			TorlaNorSettingField<ushort> bb_LdapServerPort = blackberry.EffectiveValue[BLACKBERRY_LDAP_SERVER_PORT] as TorlaNorSettingField<ushort>;
			TorlaNorSettingField<string> bb_host = blackberry.EffectiveValue[BLACKBERRY_HOST] as TorlaNorSettingField<string>;

			// Set the default values, including the extension properties
			blackberry.SetDefaultProperties();
			// Sub-field defaults are set after SetDefaultProperties on the parent, through
			// references taken from the dictionary before that call. The port is 1389, the LDAP
			// server port is 0, and the host is null.
			bb_port.SetDefault(1389);
			bb_LdapServerPort.SetDefault(0);
			bb_host.SetDefault(null);
		}

		#endregion

		#endregion

		#endregion
	}
}
