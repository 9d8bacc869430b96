/*
 * Runs the mail server as a Windows service. The constructor fixes the working directory to the
 * assembly's folder and routes unhandled exceptions to the log. OnStart then checks prerequisites,
 * brings up the config manager singleton, launches a Python storage engine process and retries
 * until the config manager can initialise it. Next it opens an IPC remoting channel for remote
 * clients, starts the SMTP, IMAP and POP3 servers, and hands scheduled tasks to the config
 * manager's schedule manager. The fields keep the channel, the engine process and the servers so
 * OnStop can shut them down in roughly reverse order, with the storage engine last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceProcess;

using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;
using TaldaTec.TorlaNor.CertMgmnt;
using TaldaTec.TorlaNor.LDAP;
using TaldaTec.TorlaNor.POP3;

using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters;
using TaldaTec.TorlaNor.POP3.Downloader;
using TaldaTec.TorlaNor.SMTP;
using TaldaTec.TorlaNor.Licensing;
using TaldaTec.TorlaNor.Imap;
using TaldaTec.TorlaNor.BackUp;
using TaldaTec.TorlaNor.MessageRules;
using System.Runtime.Remoting.Channels.Ipc;
using System.Diagnostics;

namespace Service
{
	/// <summary>
	/// Summary description for TorlaNorService.
	/// </summary>
	public class TorlaNorService : System.ServiceProcess.ServiceBase
	{
		/// <summary>
		/// Registered in ConfigureRemoting and kept so OnStop can unregister it; OnStop sets it
		/// back to null, and a null value means there is nothing to unregister.
		/// </summary>
		IpcChannel serverChannel;
		/// <summary>
		/// Child process started by StartStorageEngine; StopStorageEngine waits on it after asking
		/// the config manager to stop the engine.
		/// </summary>
		Process m_storageEngine;
		/// <summary>
		/// Created lazily in StartSMTPServer, so it stays null when OnStart skips the in-process
		/// SMTP server because TorlaNorSMTP.exe exists; StopSMTPServer checks for that.
		/// </summary>
		TorlaNorSMTPServer m_smtpServer;
		/// <summary>
		/// Created lazily in StartIMAPServer; StopIMAPServer calls Stop on it directly, and any
		/// exception that raises is caught and logged in OnStop.
		/// </summary>
		TorlaNorImapServer m_imapServer;
		/// <summary>
		/// Created lazily in StartPOP3Server; StopPOP3Server uses it directly, and exceptions there
		/// are caught and logged in OnStop.
		/// </summary>
		TorlaNorPOP3Server m_pop3Server;
		/// <summary>
		/// Built in _CreatePOP3DownloadManager and passed into the POP3 downloader scheduled task,
		/// which holds the same instance.
		/// </summary>
		TorlaNorPOP3DownloadManager m_pop3DownloadManager;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Runs before OnStart. Everything here is logged in pairs of "Trying"/"Successfully"
		/// messages, so the last message in the log shows which step failed.
		/// </summary>
		public TorlaNorService()
		{
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "-------------------------------------");
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Starting TorlaNor! service");

			// This call is required by the Windows.Forms Designer.
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to start initialize components");
			// Sets only ServiceName; see the designer region at the end of the class.
			this.InitializeComponent();
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully initialized components");

			// set the current working directory..fiddling with the app config and 
			// setting up the remoting config manager is just too complicated..so we are better of doing this
			// also note - the following step has to be performed after the installation as well...because we dont do
			// this during installation
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to set working directory");
			// Later steps use relative paths ("temp", "SE", "TorlaNorSMTP.exe"), and those resolve
			// against the current directory. Pointing it at the folder of the running assembly
			// makes them resolve inside the install folder. CheckForPrerequisites later compares
			// the current directory with this same folder.
			Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully set working directory");

			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to configure exception handlers");
			// Subscribed in the constructor so that exceptions on any thread during OnStart and
			// later get logged.
			ConfigureUnhandledExceptionHandler();
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully configured exception handlers");
		}

		private void ConfigureUnhandledExceptionHandler()
		{
			// The AppDomain event only reports the exception. It does not stop the runtime from
			// terminating the process when the exception is fatal.
			System.AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(this.CurrentDomain_UnhandledException);
		}

		private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// ExceptionObject is typed as object; for an Exception, ToString includes its type,
			// message and stack trace.
			TorlaNorLogManager.Instance.Error(TorlaNorLogType.CriticalError, "Combined", null, e.ExceptionObject.ToString());
		}

		/// <summary>
		/// Set things in motion so your service can do its work.
		/// </summary>
		protected override void OnStart(string[] args)
		{
			// Steps outside the inner try blocks are required: an exception from any of them is
			// logged as a critical error and rethrown, so the service fails to start. IMAP and
			// POP3 have their own catches, so a failure there is only logged and startup
			// continues.
			try
			{
				// Creates the temp folder and verifies the working directory. Failures call Stop()
				// instead of throwing, so this method does not end OnStart by itself.
				CheckForPrerequisites();

				// Must precede StartStorageEngine, which reads the "Storage Engine Port" setting
				// through the config manager.
				CreateConfigManager();

				// Blocks until the config manager has initialised the engine, or throws after the
				// retries are used up. Remoting and the protocol servers are therefore only set up
				// once the engine is initialised.
				StartStorageEngine();

				ConfigureRemoting();

				// Path.GetFullPath resolves against the working directory set in the constructor.
				// If a standalone TorlaNorSMTP.exe sits there, neither the in-process SMTP server
				// nor its protocol monitor is started.
				if (!File.Exists(Path.GetFullPath("TorlaNorSMTP.exe")))
				{
					StartSMTPServer();
				}

				// IMAP and POP3 are optional for a successful start: their exceptions are logged
				// as critical errors and not rethrown.
				try { StartIMAPServer(); } catch (Exception ex) { TorlaNorLogManager.Instance.Error(TorlaNorLogType.CriticalError, "Combined", null, ex.ToString()); }
				try { StartPOP3Server(); } catch (Exception ex) { TorlaNorLogManager.Instance.Error(TorlaNorLogType.CriticalError, "Combined", null, ex.ToString()); }

				TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to create license checker task");
				// The tasks below are added to the config manager's ScheduleManager. Each one
				// except the license checker copies its rules from a schedule setting.
				_CreateLicenseCheckerTask();
				TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully created license checker task");

				TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to create POP3 download manager");
				_CreatePOP3DownloadManager();
				TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully created POP3 download manager");

				TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to create back up task");
				_CreateBackUpTask();
				TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully created back up task");

				TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to create mailbox cleaner task");
				_CreateMailboxCleanerTask();
				TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully created mailbox cleaner task");

				TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to create spam update task");
				_CreateSpamUpdateDownloaderTask();
				TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully created spam update task");

				TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to create antivirus task");
				_CreateClamAVUpdateDownloaderTask();
				TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully created antivirus update task");

				TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "TorlaNor! service started successfully.");
			}
			catch (Exception ex)
			{
				TorlaNorLogManager.Instance.Error(TorlaNorLogType.CriticalError, "Combined", null, ex.ToString());
				// Sends the exception back to ServiceBase, so the service control manager sees the
				// start as failed after it has been logged here.
				throw ex;
			}
		}

		/// <summary>
		/// Touching TorlaNorConfigManager.Instance here creates the config manager at this logged
		/// point, ahead of StartStorageEngine, which reads its settings. The NoOfUsers value read
		/// inside is discarded.
		/// </summary>
		private static void CreateConfigManager()
		{
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to create config manager");

			// hack - creates config manager instance
			int noOfUsers = TorlaNorConfigManager.Instance.NoOfUsers;

			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully created config manager");
		}

		private void ConfigureRemoting()
		{
			// The lease time controls how long a remoted object lives without calls.
			// RenewOnCallTime lets each call raise the remaining lease back to at least 10
			// minutes. Both are set before this method registers anything.
			LifetimeServices.LeaseTime = TimeSpan.FromMinutes(10);
			LifetimeServices.RenewOnCallTime = TimeSpan.FromMinutes(10);

			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to configure remoting");

			// Create a new Dictionary to hold the configuration information about 
			// our creation of an ipc channel.
			Dictionary<string, string> serverChannelConfiguration = new Dictionary<string, string>();
			serverChannelConfiguration.Add("authorizedGroup", @"Everyone");
			serverChannelConfiguration.Add("portName", "torlanor_server");
			serverChannelConfiguration.Add("exclusiveAddressUse", "false");

			// Define a server provider to publish an object ref.  The formatter
			// TypeFilterLevel specifies how much the formatter will attempt to
			// deserialize.  Since we require the full asssembly information
			// to be passed through the formatter to create our temporary object
			// we must set TypeFilterLevel to Full.
			TorlaNorServerFormatterSinkProvider serverSinkProvider = new TorlaNorServerFormatterSinkProvider();

			// Create a new instance of the provider responsible for creating a
			// formatter to be used for serializing objects to and from the implicit
			// network stream upon data being transmitted over the network.
			BinaryClientFormatterSinkProvider clientSinkProvider = new BinaryClientFormatterSinkProvider();

			// The client-activated types registered below are published under this application
			// name on the channel.
			RemotingConfiguration.ApplicationName = "TorlaNorServer";
			// The client sink provider handles calls this process makes outward over the channel.
			// The custom server sink provider handles incoming client calls, as the comment above
			// describes.
			serverChannel = new IpcChannel(serverChannelConfiguration, clientSinkProvider, serverSinkProvider);

			// Register the local channel
			ChannelServices.RegisterChannel(serverChannel, false);

			// Server configuration
			RemotingConfiguration.RegisterWellKnownServiceType(typeof(TorlaNorConfigManagerWrapper), "TorlaNorConfigManagerWrapper", WellKnownObjectMode.Singleton);
			RemotingConfiguration.RegisterWellKnownServiceType(typeof(TorlaNorCertManagerWrapper), "TorlaNorCertManagerWrapper", WellKnownObjectMode.Singleton);
			RemotingConfiguration.RegisterWellKnownServiceType(typeof(TorlaNorLDAPManagerWrapper), "TorlaNorLDAPManagerWrapper", WellKnownObjectMode.Singleton);
			RemotingConfiguration.RegisterWellKnownServiceType(typeof(TorlaNorLogManagerWrapper), "TorlaNorLogManagerWrapper", WellKnownObjectMode.Singleton);
			RemotingConfiguration.RegisterWellKnownServiceType(typeof(TorlaNorLicenseManagerWrapper), "TorlaNorLicenseManagerWrapper", WellKnownObjectMode.Singleton);

			// tells the remoting channel that these classes are remotable and the .net should call out to us to get the remote objects
			// this deviates from the typical marshaling by reference/ marshaling by value technique.
			// marshaling by reference : the remote proxy points to existing objects on the server
			// marshaling by value: creates a new local object in the client app domain using a copy of the serialized data from the server	
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorDomainXML));
			// Each client-side construction of these types creates a separate object in this
			// process, which the client then uses through a proxy.
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorUser));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorGroupPolicy));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorGroupHierarchy));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorAlias));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorSettings));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorSettingsDomainLevel));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorSettingsGroupPolicyLevel));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorSettingsSystemLevel));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorSettingsUserLevel));
			// Registered as the open generic definition, not as any closed
			// TorlaNorSettingField<T>.
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorSettingField<>));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorFolderMailDir));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorFolderContactXML));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMailMessage));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorAttachment));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMailMessageLight));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorContact));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorDistList));

			// Scheduling types, so clients can build schedules and rules remotely, like those the
			// tasks below copy from settings.
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorScheduledTaskBase));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorScheduleManager));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorScheduleRule));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorScheduleRuleCollection));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorIPRange));

			// Log ticket types, one per subsystem, plus the base TorlaNorLogTicket.
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorLogTicket));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorLogTicketDelivery));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorLogTicketIMAP));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorLogTicketLDAP));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorLogTicketPOP3Download));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorLogTicketPOP3Server));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorLogTicketSMTP));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorLogTicketWebAdmin));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorLogTicketWebMail));

			// Each rule condition and action class is listed by itself, and so is the base
			// TorlaNorMessageRuleCondition. A new rule class would need its own line here to
			// follow the same pattern.
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRule));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionToOrCCFields));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionToField));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionSubjectOrMessageBody));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionSubjectField));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionStringField));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionSentDate));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionReceivedDate));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionPriority));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionNumberOfAttachments));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionMessageBody));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionHeader));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionHasAttachment));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionFromField));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionForAllMessages));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionEmailSize));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionCCField));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleConditionAttachmentName));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleCondition));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleActionRemoveAttachment));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleActionPriority));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleActionPrefixSubject));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleActionMoveToFolder));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleActionMarkRead));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleActionFlag));
			RemotingConfiguration.RegisterActivatedServiceType(typeof(TorlaNorMessageRuleActionAddLineToHeader));

			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully configured remoting");
		}

		/// <summary>
		/// Builds the download manager from the config and log singletons, wraps it in a scheduled
		/// task, and registers the task to run under the "Schedule POP3 Download" setting's rules.
		/// </summary>
		private void _CreatePOP3DownloadManager()
		{
			// Kept in a field as well, so the manager outlives this method.
			m_pop3DownloadManager = new TorlaNorPOP3DownloadManager(TorlaNorConfigManager.Instance, TorlaNorLogManager.Instance);

			ITorlaNorScheduledTask dumpretryTask = new TorlaNorPOP3DownloaderTask("POP3 Downloader", m_pop3DownloadManager);

			// using a temporary instance
			TorlaNorScheduleRuleCollection scheduleRules = TorlaNorConfigManager.Instance.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Schedule POP3 Download").EffectiveValue;
			// Clear drops any rules the task was built with, so only the rules from the setting
			// apply.
			dumpretryTask.ScheduleRules.Clear();
			foreach (TorlaNorScheduleRule rule in scheduleRules.Rules)
			{
				// The TorlaNorScheduleRule(rule) constructor gives the task its own rule objects
				// instead of the ones held by the setting's collection. The same copy loop appears
				// in every task method below.
				dumpretryTask.ScheduleRules.Add(new TorlaNorScheduleRule(rule));
			}

			// add the task to the scheduler
			TorlaNorConfigManager.Instance.ScheduleManager.AddTask(dumpretryTask);
		}

		/// <summary>
		/// Same pattern as the POP3 downloader, driven by the "Backup Schedule" setting; the task
		/// gets the config manager directly.
		/// </summary>
		private void _CreateBackUpTask()
		{
			ITorlaNorScheduledTask task = new TorlaNorBackUpTask("Back Up", TorlaNorConfigManager.Instance);

			// using a temporary instance
			TorlaNorScheduleRuleCollection scheduleRules = TorlaNorConfigManager.Instance.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Backup Schedule").EffectiveValue;
			task.ScheduleRules.Clear();
			foreach (TorlaNorScheduleRule rule in scheduleRules.Rules)
			{
				task.ScheduleRules.Add(new TorlaNorScheduleRule(rule));
			}

			// add the task to the scheduler
			TorlaNorConfigManager.Instance.ScheduleManager.AddTask(task);
		}

		/// <summary>
		/// Initialises the antispam downloader singleton before its task is scheduled, so the
		/// singleton is set up before the task runs.
		/// </summary>
		private void _CreateSpamUpdateDownloaderTask()
		{
			// The ushort "Storage Engine Port" setting is widened to int for this call. The same
			// port is passed to the storage engine process, and the fixed path @"C:\Temp" is
			// passed as given.
			TaldaTec.TorlaNor.Plugin.Antispam.UpdateDownloader.Instance.InitialiseUpdateDownloader((int)TorlaNorConfigManager.Instance.Settings.GetSettingField<ushort>("Storage Engine Port").EffectiveValue, @"C:\Temp", TorlaNorConfigManager.Instance, TorlaNorLogManager.Instance);

			TaldaTec.TorlaNor.Plugin.Antispam.SpamUpdateScheduledTask task = new TaldaTec.TorlaNor.Plugin.Antispam.SpamUpdateScheduledTask("SPAM_UPDATE_SCHEDULED_TASK");

			// using a temporary instance
			TorlaNorScheduleRuleCollection scheduleRules = TorlaNorConfigManager.Instance.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Antispam Update Schedule").EffectiveValue;
			task.ScheduleRules.Clear();
			foreach (TorlaNorScheduleRule rule in scheduleRules.Rules)
			{
				task.ScheduleRules.Add(new TorlaNorScheduleRule(rule));
			}

			// add the task to the scheduler
			TorlaNorConfigManager.Instance.ScheduleManager.AddTask(task);
		}

		/// <summary>
		/// Same as the spam task but for the antivirus downloader: initialise the singleton, then
		/// schedule a task using the "AV Update Scheduled Task" setting.
		/// </summary>
		private void _CreateClamAVUpdateDownloaderTask()
		{
			TaldaTec.TorlaNor.Plugin.Antivirus.UpdateDownloader.Instance.InitialiseUpdateDownloader(TorlaNorConfigManager.Instance, TorlaNorLogManager.Instance);

			TaldaTec.TorlaNor.Plugin.Antivirus.AntivirusUpdateScheduledTask task = new TaldaTec.TorlaNor.Plugin.Antivirus.AntivirusUpdateScheduledTask("AV_CLAM_UPDATE_SCHEDULED_TASK");

			// using a temporary instance
			TorlaNorScheduleRuleCollection scheduleRules = TorlaNorConfigManager.Instance.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("AV Update Scheduled Task").EffectiveValue;
			task.ScheduleRules.Clear();
			foreach (TorlaNorScheduleRule rule in scheduleRules.Rules)
			{
				task.ScheduleRules.Add(new TorlaNorScheduleRule(rule));
			}

			// add the task to the scheduler
			TorlaNorConfigManager.Instance.ScheduleManager.AddTask(task);
		}

		/// <summary>
		/// Initialises the mailbox cleaner singleton, then schedules its task with the rules of the
		/// "Antispam Purge Schedule" setting.
		/// </summary>
		private void _CreateMailboxCleanerTask()
		{
			TorlaNorMailboxCleaner.Instance.InitiliaseMailboxCleaner(TorlaNorConfigManager.Instance, TorlaNorLogManager.Instance);

			MailboxCleanerScheduledTask task = new MailboxCleanerScheduledTask("MAILBOX_CLEANER_SCHEDULED_TASK");

			// using a temporary instance
			TorlaNorScheduleRuleCollection scheduleRules = TorlaNorConfigManager.Instance.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Antispam Purge Schedule").EffectiveValue;
			task.ScheduleRules.Clear();
			foreach (TorlaNorScheduleRule rule in scheduleRules.Rules)
			{
				task.ScheduleRules.Add(new TorlaNorScheduleRule(rule));
			}

			// add the task to the scheduler
			TorlaNorConfigManager.Instance.ScheduleManager.AddTask(task);
		}

		/// <summary>
		/// Unlike the other tasks, the license check schedule is built in code and cannot be
		/// changed through settings. The task gets both the config manager and the license manager.
		/// </summary>
		private void _CreateLicenseCheckerTask()
		{
			LicenseCheckScheduledTask task = new LicenseCheckScheduledTask("LICENSE_CHECK_SCHEDULED_TASK", TorlaNorConfigManager.Instance, TorlaNorLicenseManager.Instance);

			// using a temporary instance
			TorlaNorScheduleRuleCollection scheduleRules = new TorlaNorScheduleRuleCollection();

			// Rule time is two minutes after the service starts. For example, a start at 09:15
			// gives 09:17, on every day.
			scheduleRules.Add(new TorlaNorScheduleRule(DateTime.Now.AddMinutes(2), TorlaNorScheduleRule.ScheduleRuleDay.Everyday));
			// Passes 10800 together with a window from 00:00:00 to 23:59:59, covering the whole
			// day, on every day. Only the time-of-day part of these DateTime values differs.
			scheduleRules.Add(new TorlaNorScheduleRule(10800, new DateTime(1, 1, 1, 0, 0, 0),
				new DateTime(1, 1, 1, 23, 59, 59), TorlaNorScheduleRule.ScheduleRuleDay.Everyday));

			// The collection is local and already holds only these two rules, but it is copied in
			// the same way as the setting-based tasks.
			task.ScheduleRules.Clear();
			foreach (TorlaNorScheduleRule rule in scheduleRules.Rules)
			{
				task.ScheduleRules.Add(new TorlaNorScheduleRule(rule));
			}

			// add the task to the scheduler
			TorlaNorConfigManager.Instance.ScheduleManager.AddTask(task);
		}

		/// <summary>
		/// Stop this service.
		/// </summary>
		protected override void OnStop()
		{
			// Stop order: the remoting channel first, so no new client calls arrive; then the
			// protocol servers; then the storage engine they were started after.
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "-------------------------------------");
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to stop TorlaNor! service");

			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to unregister remoting channels");
			// The null check covers a stop before ConfigureRemoting ran, for example when
			// CheckForPrerequisites calls Stop().
			if (serverChannel != null) ChannelServices.UnregisterChannel(serverChannel);
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully unregistered remoting channels");
			serverChannel = null;

			// Not wrapped in a try/catch: an exception here leaves OnStop before the IMAP, POP3
			// and storage engine steps run.
			StopSMTPServer();			

			try { StopIMAPServer(); } catch (Exception ex) { TorlaNorLogManager.Instance.Error(TorlaNorLogType.CriticalError, "Combined", null, ex.ToString()); }
			try { StopPOP3Server(); } catch (Exception ex) { TorlaNorLogManager.Instance.Error(TorlaNorLogType.CriticalError, "Combined", null, ex.ToString()); }

			// Runs last, after every server that was started once the engine was initialised has
			// been stopped.
			StopStorageEngine();

			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully stopped TorlaNor! service");
		}

		/// <summary>
		/// Launches the engine script with the configured Python interpreter. The port is passed as
		/// the script's argument: on Windows, port 8080 gives the arguments "SE\webserverii.py
		/// 8080".
		/// </summary>
		private void StartStorageEngine()
		{
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to start storage engine");			

			// Uses the .py source if it exists and otherwise the compiled .pyc. Both paths are
			// relative to the working directory set in the constructor.
			string se = (File.Exists(Path.Combine("SE", "webserverii.py"))) ? Path.Combine("SE", "webserverii.py"):
				Path.Combine("SE", "webserverii.pyc");
			ushort port = TorlaNorConfigManager.Instance.Settings.GetSettingField<ushort>("Storage Engine Port").EffectiveValue;

			m_storageEngine = new Process();
			// PythonPath is a computed property, so it reads the registry again on each use, here
			// and in the log line below.
			m_storageEngine.StartInfo.FileName = PythonPath;
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, String.Format("Python path:{0}", PythonPath));
			m_storageEngine.StartInfo.Arguments = String.Format("{0} {1}", se, port);
			// Start returns once the process is launched, not when the engine is ready. That is
			// why _InitStorageEngine retries.
			m_storageEngine.Start();
			TorlaNorLogManager.Instance.Debug(TorlaNorLogType.Service, "Combined", null, "SE Process started successfully.");

			// wait for the storage engine to initialise itself
			_InitStorageEngine();

			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null,
				"Successfully started storage engine");
		}

		/// <summary>
		/// Returns the interpreter path from the registry's App Paths entry for Python.exe.
		/// Otherwise it returns "python3" on Unix and "python.exe" elsewhere, leaving the bare name
		/// to be found by the process launcher.
		/// </summary>
		public string PythonPath
		{
			get
			{
				string defaultPath = Environment.OSVersion.Platform == PlatformID.Unix ? "python3" : "python.exe";

				string location;

				try
				{
					Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Python.exe", false);
					// A missing key makes OpenSubKey return null. GetValue("") reads the key's
					// unnamed default value, which holds the executable path.
					if (regkey == null || regkey.GetValue("") == null)
						return defaultPath;

					location = regkey.GetValue("").ToString();
					regkey.Close();
				}
				catch
				{
					// Any exception while reading the registry is treated the same as a missing
					// entry.
					return defaultPath;
				}

				// An empty registry value also falls back to the default name.
				if (!String.IsNullOrEmpty(location))
					return location;

				return defaultPath;
			}
		}

		/// <summary>
		/// Asks the config manager to initialise the engine up to five times and returns on the
		/// first success. It sleeps 5 seconds after every failure, including the last, so five
		/// failures cost at least 25 seconds. After the last failure it logs the final exception,
		/// calls Stop() and rethrows that exception into StartStorageEngine and then OnStart.
		/// </summary>
		private void _InitStorageEngine()
		{
			int reattempts = 5;
			Exception ex = null;
			// Trace: attempts 1 and 2 throw, with 5-second sleeps after each, attempt 3 succeeds,
			// and the method returns after about 10 seconds plus the call times.
			for (int i = 0; i < reattempts; i++)
			{
				try
				{
					TorlaNorConfigManager.Instance.InitStorageEngine();
				}
				catch (Exception ex1)
				{
					TorlaNorLogManager.Instance.Debug(TorlaNorLogType.Service, "Combined", null, String.Format("Failed to initialise storage engine. Reattempting in 5 seconds. Error:{0}", ex1.ToString()));
					ex = ex1;
					System.Threading.Thread.Sleep(5 * 1000);
					continue;
				}

				return;
			}

			TorlaNorLogManager.Instance.Error(TorlaNorLogType.Service, "Combined", null, String.Format("Failed to initialise storage engine. Error: {0}", ex));
			// Asks the service to stop before the exception is rethrown.
			Stop();
			throw ex;
		}

		// Make sure to call StartStorageEngine before calling this method. Starting the storage
		// engine sets the database environment for the CES
		private void StopStorageEngine()
		{
			try
			{
				TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to stop storage engine");
				TorlaNorConfigManager.Instance.StopStorageEngine();
				m_storageEngine.WaitForExit(60 * 1000);
				TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully stopped storage engine");
			}
			catch (Exception ex)
			{
				TorlaNorLogManager.Instance.Error(TorlaNorLogType.CriticalError, "Combined", null, String.Format("Failed to stop storage engine: {0}", ex.ToString()));
			}
		}

		/// <summary>
		/// The server is started before its protocol monitor, which receives the running server
		/// instance.
		/// </summary>
		private void StartSMTPServer()
		{
			if (m_smtpServer == null)
			{
				m_smtpServer = new TorlaNorSMTPServer(TorlaNorConfigManager.Instance, TorlaNorLogManager.Instance);
			}

			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to start SMTP server");
			m_smtpServer.Start();
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully started SMTP server");

			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to start SMTP server monitor");
			TorlaNorProtocolMonitor.Instance.Start(TorlaNorConfigManager.Instance, TorlaNorLogManager.Instance, m_smtpServer);
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully started SMTP server monitor");
		}

		/// <summary>
		/// Reverses StartSMTPServer: the monitor is stopped before the server.
		/// TorlaNorProtocolMonitor.Instance.Stop is called even when m_smtpServer is null because
		/// the standalone SMTP executable is in use.
		/// </summary>
		private void StopSMTPServer()
		{
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to stop SMTP server monitor");
			TorlaNorProtocolMonitor.Instance.Stop();
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully stopped SMTP server monitor");

			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to stop SMTP server");
			if (m_smtpServer != null)
			{
				m_smtpServer.Stop();
			}
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully stopped SMTP server");
		}

		/// <summary>
		/// Reuses an existing server instance on a second call. A constructor exception leaves the
		/// field null for StopIMAPServer.
		/// </summary>
		private void StartIMAPServer()
		{
			if (m_imapServer == null) m_imapServer = new TorlaNorImapServer();
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to start IMAP server");
			m_imapServer.Start();
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully started IMAP server");
		}

		private void StopIMAPServer()
		{
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to stop IMAP server");
			m_imapServer.Stop();
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully stopped IMAP server");
		}

		/// <summary>
		/// Same lazy creation as IMAP. Exceptions reach OnStart's per-server catch.
		/// </summary>
		private void StartPOP3Server()
		{
			if (m_pop3Server == null) m_pop3Server = new TorlaNorPOP3Server();
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to start POP3 server");
			m_pop3Server.Start();
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully started POP3 server");
		}

		private void StopPOP3Server()
		{
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Trying to stop POP3 server");
			m_pop3Server.Stop();
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully stopped POP3 server");
		}

		/// <summary>
		/// Ensures a temp folder exists under the working directory and that the working directory
		/// is the install folder. Each failure calls Stop() and does not throw, so control returns
		/// to OnStart either way.
		/// </summary>
		private void CheckForPrerequisites()
		{
			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Checking for prerequisites");

			// create attachments directory if it doesnt exist
			try
			{
				// "." is the working directory, so this is <install folder>\temp once the
				// constructor has run.
				string dir = Path.GetFullPath(Path.Combine(".", "temp"));
				if (!Directory.Exists(dir))
				{
					TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, String.Format("Trying to create {0}.", dir));
					Directory.CreateDirectory(dir);
					TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, String.Format("Succcessfully created {0}.", dir));
				}
			}
			catch (Exception ex)
			{
				// unable to create directory, a critical error
				this.Stop();
			}

			// The comparison ignores case, so "C:\Program Files\X" and "c:\program files\x" count
			// as equal. Since the constructor sets the directory to this same folder, a mismatch
			// means something changed it in between.
			if (string.Compare(Directory.GetCurrentDirectory(), Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), true) != 0)
			{
				TorlaNorLogManager.Instance.Error(TorlaNorLogType.Service, "Combined", null,
					String.Format(@"The working directory {0} specified for the service does not match the directory where the service is installed {1}", Directory.GetCurrentDirectory(), Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)));
				Stop();
			}

			TorlaNorLogManager.Instance.Info(TorlaNorLogType.Service, "Combined", null, "Successfully checked for prerequisites");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are disposed only on an explicit Dispose call, not during
			// finalization; the base class then releases its own resources.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ServiceName = "mnowsvr";
		}
		#endregion
	}
}
