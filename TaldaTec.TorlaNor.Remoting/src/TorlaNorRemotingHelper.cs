namespace TaldaTec.TorlaNor.Remoting
{
	using System;
	using System.Collections;
	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Channels;
	using System.Runtime.Remoting.Channels.Http;
	using System.Runtime.Remoting.Channels.Ipc;

	using Config = TaldaTec.TorlaNor.Config;
	using Licensing = TaldaTec.TorlaNor.Licensing;
	using Logging = TaldaTec.TorlaNor.Logging;
	using MessageRules = TaldaTec.TorlaNor.MessageRules;
	using CertMgmnt = TaldaTec.TorlaNor.CertMgmnt;
	using LDAP = TaldaTec.TorlaNor.LDAP;

	/// <summary>
	/// This class sets up client-side remoting to the mail server. Each setup method keeps the same
	/// order: register an IPC client channel, redirect a wrapper type to a well-known object on the
	/// server, then ask that wrapper for the server's singleton manager. Repeated registration
	/// errors are swallowed, so the methods may be called again in one process.
	/// </summary>
	public static class TorlaNorRemotingHelper
	{
		private const string urlBeginning = "ipc://";

		/// <summary>
		/// This connects to the configuration manager and then registers the server-activated types
		/// for configuration, log tickets and message rules. The channel is registered but not
		/// returned, so the caller cannot unregister it later.
		/// </summary>
		public static void SetUpClientRemoting(out Config.TorlaNorConfigManager configMgr)
		{
			IDictionary ipcProps = new Hashtable();
			// This timeout is in milliseconds and passed as a string. 60000 ms gives the server's
			// pipe 60 seconds to accept a connection.
			ipcProps["connectionTimeout"] = "60000";
			// Every call generates a fresh name, so each setup call registers one more channel in
			// the process instead of reusing an earlier one. The catch below swallows any
			// RemotingException from registration, not only a name clash.
			ipcProps["name"] = Config.TorlaNorUtils.GenerateUniqueID();
			// Calls are encoded with the binary formatter, so the server's IPC channel must accept
			// binary messages.
			IpcClientChannel clientChannel = new IpcClientChannel(ipcProps, new BinaryClientFormatterSinkProvider()); //Returns serialized objects

			try
			{
				// ensureSecurity is false: Mono cannot secure an IPC channel and refuses true.
				ChannelServices.RegisterChannel(clientChannel, false);
			}
			catch (RemotingException)
			{
				//A channel with the given name is already registered.
			}

			//The configuration object will be managed by the server - notice it is a "Singleton"
            try
            {
                // Redirecting a type that is already redirected in this process throws a
                // RemotingException whose message contains the text tested below. That match is
                // what lets these setup methods be called more than once. The test reads the
                // runtime's message wording, so any other wording is rethrown.
                RemotingConfiguration.RegisterWellKnownClientType(typeof(Config.TorlaNorConfigManagerWrapper),
                                                                   string.Format("{0}torlanor_server/TorlaNorConfigManagerWrapper", urlBeginning)
                                                                 );
            }
            catch (RemotingException re)
            {
                //Maybe already defined.  Ignore this exception
                if (re.Message.Contains("Attempt to redirect activation of type"))
                {
                    //Do nothing - this client object must already be registered with the remoting system
                }
                else
                {
                    //Some other error - rethrow exception
                    throw re;
                }
            }

            // The type was redirected above, so this new returns a proxy to the server object and
            // not a local instance. The registration must come first, or a local wrapper is built.
            // Creating the proxy does not contact the server, so an unreachable server first shows
            // up as an exception from the next call.
            Config.TorlaNorConfigManagerWrapper configMgrWrapper = new Config.TorlaNorConfigManagerWrapper();
            // This is the first real round trip to the server. It waits up to the 60-second
            // connection timeout when the server is not listening.
            configMgr = configMgrWrapper.GetSingletonConfigManager();

			// A RemotingException from any one registration ends this block, so every type listed
			// after the one that threw stays unregistered for this call. Only the "Attempt to
			// redirect activation of type" message is swallowed. Any other failure is rethrown to
			// the caller.
			try
			{
				// This URL is shared by every client-activated type below. All of them are created
				// by the object the server exposes as TorlaNorServer.
				string s = string.Format("{0}torlanor_server/TorlaNorServer", urlBeginning);
				// Client-activated: after this, each new on a listed type creates a separate
				// instance on the server behind s and returns a proxy to it. Types not listed here
				// are created locally.
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorDomainXML), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorUser), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorGroupPolicy), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorGroupHierarchy), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorAlias), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorSettings), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorSettingsDomainLevel), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorSettingsGroupPolicyLevel), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorSettingsSystemLevel), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorSettingsUserLevel), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorFolderMailDir), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorFolderContactXML), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorMailMessage), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorAttachment), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorMailMessageLight), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorContact), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorDistList), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorScheduledTaskBase), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorScheduleManager), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorScheduleRule), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorScheduleRuleCollection), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorIPRange), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicket), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicketDelivery), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicketIMAP), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicketLDAP), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicketPOP3Download), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicketPOP3Server), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicketSMTP), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicketWebAdmin), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicketWebMail), s);
                // The message rule and rule condition types are registered only by the
                // one-argument SetUpClientRemoting. The overload that returns the channel leaves
                // them out.
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRule), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionToOrCCFields), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionToField), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionSubjectOrMessageBody), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionSubjectField), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionStringField), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionSentDate), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionReceivedDate), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionPriority), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionNumberOfAttachments), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionMessageBody), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionHeader), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionHasAttachment), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionFromField), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionForAllMessages), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionEmailSize), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionCCField), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleConditionAttachmentName), s);
                // This base condition type comes after its subtypes. If an earlier type in the
                // list threw, it stays unregistered along with everything that follows it.
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleCondition), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleActionRemoveAttachment), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleActionPriority), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleActionPrefixSubject), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleActionMoveToFolder), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleActionMarkRead), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleActionFlag), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(MessageRules.TorlaNorMessageRuleActionAddLineToHeader), s);
            }
			catch (RemotingException re)
			{
				//Maybe already defined.  Ignore this exception
                if (re.Message.Contains("Attempt to redirect activation of type"))
				{
					//Do nothing - this client object must already be registered with the remoting system
				}
				else
				{
					//Some other error - rethrow exception
					throw re;
				}
			}
		}

		/// <summary>
		/// This connects to the server's certificate manager only and registers no client-activated
		/// types. The channel is not returned.
		/// </summary>
		public static void SetUpClientRemotingForCertManager(out CertMgmnt.TorlaNorCertManager certMgr)
		{
			IDictionary ipcProps = new Hashtable();
			ipcProps["connectionTimeout"] = "60000";
			ipcProps["name"] = Config.TorlaNorUtils.GenerateUniqueID();
			IpcClientChannel clientChannel = new IpcClientChannel(ipcProps, new BinaryClientFormatterSinkProvider()); //Returns serialized objects

			try
			{
				ChannelServices.RegisterChannel(clientChannel, false);
			}
			catch (RemotingException)
			{
				//A channel with the given name is already registered.
			}

            //The certificate manager object will be managed by the server - notice it is a "Singleton"
            try
            {
                // Redirect failures are tolerated here, as they are for the configuration wrapper,
                // so a second call reuses the existing redirect.
                RemotingConfiguration.RegisterWellKnownClientType(typeof(CertMgmnt.TorlaNorCertManagerWrapper),
                                                                   string.Format("{0}torlanor_server/TorlaNorCertManagerWrapper", urlBeginning)
                                                                 );
            }
            catch (RemotingException re)
            {
                //Maybe already defined.  Ignore this exception
                if (re.Message.Contains("Attempt to redirect activation of type"))
                {
                    //Do nothing - this client object must already be registered with the remoting system
                }
                else
                {
                    //Some other error - rethrow exception
                    throw re;
                }
            }

            // This new returns a proxy to the server's wrapper because of the redirect above. The
            // call on the next line is the first one that reaches the server.
            CertMgmnt.TorlaNorCertManagerWrapper certMgrWrapper = new CertMgmnt.TorlaNorCertManagerWrapper();
            certMgr = certMgrWrapper.GetSingletonConfigManager();
        }

        /// <summary>
        /// This connects to the server's LDAP manager only, without client-activated types. The
        /// channel is not returned.
        /// </summary>
        public static void SetUpClientRemotingForLDAPManager(out LDAP.TorlaNorLDAPManager ldapMgr)
        {
            IDictionary ipcProps = new Hashtable();
            ipcProps["connectionTimeout"] = "60000";
            ipcProps["name"] = Config.TorlaNorUtils.GenerateUniqueID();
            IpcClientChannel clientChannel = new IpcClientChannel(ipcProps, new BinaryClientFormatterSinkProvider()); //Returns serialized objects

            try
            {
                ChannelServices.RegisterChannel(clientChannel, false);
            }
            catch (RemotingException)
            {
                //A channel with the given name is already registered.
            }

            //The LDAP manager object will be managed by the server - notice it is a "Singleton"
            try
            {
                RemotingConfiguration.RegisterWellKnownClientType(typeof(LDAP.TorlaNorLDAPManagerWrapper),
                                                                   string.Format("{0}torlanor_server/TorlaNorLDAPManagerWrapper", urlBeginning)
                                                                 );
            }
            catch (RemotingException re)
            {
                //Maybe already defined.  Ignore this exception
                if (re.Message.Contains("Attempt to redirect activation of type"))
                {
                    //Do nothing - this client object must already be registered with the remoting system
                }
                else
                {
                    //Some other error - rethrow exception
                    throw re;
                }
            }

            // This is a proxy created by the redirect above. The next call is the first round trip
            // to the server.
            LDAP.TorlaNorLDAPManagerWrapper ldapMgrWrapper = new LDAP.TorlaNorLDAPManagerWrapper();
            ldapMgr = ldapMgrWrapper.GetSingletonLDAPManager();
        }

		/// <summary>
		/// This connects to the server's log manager only. The log ticket types are registered by
		/// SetUpClientRemoting, not here.
		/// </summary>
		public static void SetUpClientRemotingForLogManager(out Logging.TorlaNorLogManager logMgr)
		{
			IDictionary ipcProps = new Hashtable();
			ipcProps["connectionTimeout"] = "60000";
			ipcProps["name"] = Config.TorlaNorUtils.GenerateUniqueID();
			IpcClientChannel clientChannel = new IpcClientChannel(ipcProps, new BinaryClientFormatterSinkProvider()); //Returns serialized objects

			try
			{
				ChannelServices.RegisterChannel(clientChannel, false);
			}
			catch (RemotingException)
			{
				//A channel with the given name is already registered.
			}

			//The log manager object will be managed by the server - notice it is a "Singleton"
            try
            {
                RemotingConfiguration.RegisterWellKnownClientType(typeof(Logging.TorlaNorLogManagerWrapper),
                                                                   string.Format("{0}torlanor_server/TorlaNorLogManagerWrapper", urlBeginning)
                                                                 );
            }
            catch (RemotingException re)
            {
                //Maybe already defined.  Ignore this exception
                if (re.Message.Contains("Attempt to redirect activation of type"))
                {
                    //Do nothing - this client object must already be registered with the remoting system
                }
                else
                {
                    //Some other error - rethrow exception
                    throw re;
                }
            }

			// This is a proxy created by the redirect above. The next call is the first round trip
			// to the server.
			Logging.TorlaNorLogManagerWrapper logMgrWrapper = new Logging.TorlaNorLogManagerWrapper();
			logMgr = logMgrWrapper.GetSingletonLogManager();
		}

		/// <summary>
		/// This connects to the server's licence manager only, without client-activated types. The
		/// channel is not returned.
		/// </summary>
		public static void SetUpClientRemotingForLicenseManager(out Licensing.TorlaNorLicenseManager licMgr)
		{
			IDictionary ipcProps = new Hashtable();
			ipcProps["connectionTimeout"] = "60000";
			ipcProps["name"] = Config.TorlaNorUtils.GenerateUniqueID();
			IpcClientChannel clientChannel = new IpcClientChannel(ipcProps, new BinaryClientFormatterSinkProvider()); //Returns serialized objects

			try
			{
				ChannelServices.RegisterChannel(clientChannel, false);
			}
			catch (RemotingException)
			{
				//A channel with the given name is already registered.
			}

			//The license manager object will be managed by the server - notice it is a "Singleton"
            try
            {
                RemotingConfiguration.RegisterWellKnownClientType(typeof(Licensing.TorlaNorLicenseManagerWrapper),
                                                                   string.Format("{0}torlanor_server/TorlaNorLicenseManagerWrapper", urlBeginning)
                                                                 );
            }
            catch (RemotingException re)
            {
                //Maybe already defined.  Ignore this exception
                if (re.Message.Contains("Attempt to redirect activation of type"))
                {
                    //Do nothing - this client object must already be registered with the remoting system
                }
                else
                {
                    //Some other error - rethrow exception
                    throw re;
                }
            }

            // This is a proxy created by the redirect above. The next call is the first round trip
            // to the server.
            Licensing.TorlaNorLicenseManagerWrapper licMgrWrapper = new Licensing.TorlaNorLicenseManagerWrapper();
            licMgr = licMgrWrapper.GetSingletonLicenseManager();
		}

		/// <summary>
		/// This works like the one-argument overload, but it hands back the registered channel,
		/// which ChannelServices.UnregisterChannel accepts to remove it again. Its activated types
		/// end at the log tickets, and it registers no MessageRules types.
		/// </summary>
		public static void SetUpClientRemoting(out Config.TorlaNorConfigManager configMgr, out IpcClientChannel clientChannel)
		{
			IDictionary ipcProps = new Hashtable();
			ipcProps["connectionTimeout"] = "60000";
			ipcProps["name"] = Config.TorlaNorUtils.GenerateUniqueID();
			// The out channel is assigned before registration, so the caller receives it even when
			// registration threw a swallowed RemotingException.
			clientChannel = new IpcClientChannel(ipcProps, new BinaryClientFormatterSinkProvider()); //Returns serialized objects

			try
			{
				ChannelServices.RegisterChannel(clientChannel, false);
			}
			catch (RemotingException)
			{
				//A channel with the given name is already registered.
			}

			//The configuration object will be managed by the server - notice it is a "Singleton"
            try
            {
                // Redirect failures are tolerated here, so a second call reuses the redirect made
                // by either configuration setup overload.
                RemotingConfiguration.RegisterWellKnownClientType(typeof(Config.TorlaNorConfigManagerWrapper),
                                                                   string.Format("{0}torlanor_server/TorlaNorConfigManagerWrapper", urlBeginning)
                                                                 );
            }
            catch (RemotingException re)
            {
                //Maybe already defined.  Ignore this exception
                if (re.Message.Contains("Attempt to redirect activation of type"))
                {
                    //Do nothing - this client object must already be registered with the remoting system
                }
                else
                {
                    //Some other error - rethrow exception
                    throw re;
                }
            }

            Config.TorlaNorConfigManagerWrapper configMgrWrapper = new Config.TorlaNorConfigManagerWrapper();
            // This is the first round trip to the server. It waits up to the 60-second connection
            // timeout when the server is not listening.
            configMgr = configMgrWrapper.GetSingletonConfigManager();

			// This block throws on its first type if the one-argument overload already ran, and
			// the reverse is also true. If this overload runs first, a later one-argument call
			// stops at TorlaNorDomainXML, and the MessageRules types are then never registered in
			// this process.
			try
			{
				// This is the same activation URL as the one-argument overload, so both overloads
				// compete to redirect the same types.
				string s = string.Format("{0}torlanor_server/TorlaNorServer", urlBeginning);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorDomainXML), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorUser), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorGroupPolicy), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorGroupHierarchy), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorAlias), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorSettings), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorSettingsDomainLevel), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorSettingsGroupPolicyLevel), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorSettingsSystemLevel), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorSettingsUserLevel), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorFolderMailDir), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorFolderContactXML), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorMailMessage), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorAttachment), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorMailMessageLight), s);
                RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorContact), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorDistList), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorScheduledTaskBase), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorScheduleManager), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorScheduleRule), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorScheduleRuleCollection), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Config.TorlaNorIPRange), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicket), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicketDelivery), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicketIMAP), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicketLDAP), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicketPOP3Download), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicketPOP3Server), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicketSMTP), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicketWebAdmin), s);
				RemotingConfiguration.RegisterActivatedClientType(typeof(Logging.TorlaNorLogTicketWebMail), s);
			}
			catch (RemotingException re)
			{
				//Maybe already defined.  Ignore this exception
                if (re.Message.Contains("Attempt to redirect activation of type"))
				{
					//Do nothing - this client object must already be registered with the remoting system
				}
				else
				{
					//Some other error - rethrow exception
					throw re;
				}
			}
		}

		/// <summary>
		/// This is the certificate manager setup, with the registered channel handed back so the
		/// caller can unregister it.
		/// </summary>
		public static void SetUpClientRemotingForCertManager(out CertMgmnt.TorlaNorCertManager certMgr, out IpcClientChannel clientChannel)
		{
			IDictionary ipcProps = new Hashtable();
			ipcProps["connectionTimeout"] = "60000";
			ipcProps["name"] = Config.TorlaNorUtils.GenerateUniqueID();
			// The out channel is assigned before registration, so the caller receives it even when
			// registration failed with a swallowed RemotingException.
			clientChannel = new IpcClientChannel(ipcProps, new BinaryClientFormatterSinkProvider()); //Returns serialized objects

			try
			{
				ChannelServices.RegisterChannel(clientChannel, false);
			}
			catch (RemotingException)
			{
				//A channel with the given name is already registered.
			}

            //The certificate manager object will be managed by the server - notice it is a "Singleton"
            try
            {
                // Redirect failures are tolerated here, so a second call reuses the redirect made
                // by either certificate setup overload.
                RemotingConfiguration.RegisterWellKnownClientType(typeof(CertMgmnt.TorlaNorCertManagerWrapper),
                                                                   string.Format("{0}torlanor_server/TorlaNorCertManagerWrapper", urlBeginning)
                                                                 );
            }
            catch (RemotingException re)
            {
                //Maybe already defined.  Ignore this exception
                if (re.Message.Contains("Attempt to redirect activation of type"))
                {
                    //Do nothing - this client object must already be registered with the remoting system
                }
                else
                {
                    //Some other error - rethrow exception
                    throw re;
                }
            }

            CertMgmnt.TorlaNorCertManagerWrapper certMgrWrapper = new CertMgmnt.TorlaNorCertManagerWrapper();
            certMgr = certMgrWrapper.GetSingletonConfigManager();
        }

        /// <summary>
        /// This is the LDAP manager setup, with the registered channel handed back so the caller
        /// can unregister it.
        /// </summary>
        public static void SetUpClientRemotingForLDAPManager(out LDAP.TorlaNorLDAPManager ldapMgr, out IpcClientChannel clientChannel)
        {
            IDictionary ipcProps = new Hashtable();
            ipcProps["connectionTimeout"] = "60000";
            ipcProps["name"] = Config.TorlaNorUtils.GenerateUniqueID();
            // The out channel is assigned before registration, so the caller receives it even when
            // registration failed with a swallowed RemotingException.
            clientChannel = new IpcClientChannel(ipcProps, new BinaryClientFormatterSinkProvider()); //Returns serialized objects

            try
            {
                ChannelServices.RegisterChannel(clientChannel, false);
            }
            catch (RemotingException)
            {
                //A channel with the given name is already registered.
            }

            //The LDAP manager object will be managed by the server - notice it is a "Singleton"
            try
            {
                // Redirect failures are tolerated here, so a second call reuses the redirect made
                // by either LDAP setup overload.
                RemotingConfiguration.RegisterWellKnownClientType(typeof(LDAP.TorlaNorLDAPManagerWrapper),
                                                                    string.Format("{0}torlanor_server/TorlaNorLDAPManagerWrapper", urlBeginning)
                                                                 );
            }
            catch (RemotingException re)
            {
                //Maybe already defined.  Ignore this exception
                if (re.Message.Contains("Attempt to redirect activation of type"))
                {
                    //Do nothing - this client object must already be registered with the remoting system
                }
                else
                {
                    //Some other error - rethrow exception
                    throw re;
                }
            }

            LDAP.TorlaNorLDAPManagerWrapper ldapMgrWrapper = new LDAP.TorlaNorLDAPManagerWrapper();
            ldapMgr = ldapMgrWrapper.GetSingletonLDAPManager();
        }

		/// <summary>
		/// This is the log manager setup, with the registered channel handed back so the caller can
		/// unregister it.
		/// </summary>
		public static void SetUpClientRemotingForLogManager(out Logging.TorlaNorLogManager logMgr, out IpcClientChannel clientChannel)
		{
			IDictionary ipcProps = new Hashtable();
			ipcProps["connectionTimeout"] = "60000";
			ipcProps["name"] = Config.TorlaNorUtils.GenerateUniqueID();
			// The out channel is assigned before registration, so the caller receives it even when
			// registration failed with a swallowed RemotingException.
			clientChannel = new IpcClientChannel(ipcProps, new BinaryClientFormatterSinkProvider()); //Returns serialized objects

			try
			{
				ChannelServices.RegisterChannel(clientChannel, false);
			}
			catch (RemotingException)
			{
				//A channel with the given name is already registered.
			}

			//The log manager object will be managed by the server - notice it is a "Singleton"
            try
            {
                // Redirect failures are tolerated here, so a second call reuses the redirect made
                // by either log setup overload.
                RemotingConfiguration.RegisterWellKnownClientType(typeof(Logging.TorlaNorLogManagerWrapper),
                                                                    string.Format("{0}torlanor_server/TorlaNorLogManagerWrapper", urlBeginning)
                                                                 );
            }
            catch (RemotingException re)
            {
                //Maybe already defined.  Ignore this exception
                if (re.Message.Contains("Attempt to redirect activation of type"))
                {
                    //Do nothing - this client object must already be registered with the remoting system
                }
                else
                {
                    //Some other error - rethrow exception
                    throw re;
                }
            }

			Logging.TorlaNorLogManagerWrapper logMgrWrapper = new Logging.TorlaNorLogManagerWrapper();
			logMgr = logMgrWrapper.GetSingletonLogManager();
		}

		/// <summary>
		/// This is the licence manager setup, with the registered channel handed back so the caller
		/// can unregister it.
		/// </summary>
		public static void SetUpClientRemotingForLicenseManager(out Licensing.TorlaNorLicenseManager licMgr, out IpcClientChannel clientChannel)
		{
			IDictionary ipcProps = new Hashtable();
			ipcProps["connectionTimeout"] = "60000";
			ipcProps["name"] = Config.TorlaNorUtils.GenerateUniqueID();
			// The out channel is assigned before registration, so the caller receives it even when
			// registration failed with a swallowed RemotingException.
			clientChannel = new IpcClientChannel(ipcProps, new BinaryClientFormatterSinkProvider()); //Returns serialized objects

			try
			{
				ChannelServices.RegisterChannel(clientChannel, false);
			}
			catch (RemotingException)
			{
				//A channel with the given name is already registered.
			}

			//The license manager object will be managed by the server - notice it is a "Singleton"
            try
            {
                // Redirect failures are tolerated here, so a second call reuses the redirect made
                // by either licence setup overload.
                RemotingConfiguration.RegisterWellKnownClientType(typeof(Licensing.TorlaNorLicenseManagerWrapper),
                                                                    string.Format("{0}torlanor_server/TorlaNorLicenseManagerWrapper", urlBeginning)
                                                                 );
            }
            catch (RemotingException re)
            {
                //Maybe already defined.  Ignore this exception
                if (re.Message.Contains("Attempt to redirect activation of type"))
                {
                    //Do nothing - this client object must already be registered with the remoting system
                }
                else
                {
                    //Some other error - rethrow exception
                    throw re;
                }
            }

            Licensing.TorlaNorLicenseManagerWrapper licMgrWrapper = new Licensing.TorlaNorLicenseManagerWrapper();
            licMgr = licMgrWrapper.GetSingletonLicenseManager();
		}

		public static void SetUpServerRemoting()
		{
		}
	}
}
