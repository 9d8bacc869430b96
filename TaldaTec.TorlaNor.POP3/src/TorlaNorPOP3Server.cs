/*
 * Runs a POP3 service on a component library. One plain listener uses the first configured port,
 * and each SSL rule adds an implicit-TLS listener whose certificate comes from a PFX file. Every
 * listener is wired to the same handlers. A PASS command stores the password in a map keyed by
 * connection, and Authenticate needs that entry before it attaches an account. Mailbox listing,
 * retrieval and deletion read and change the user's Inbox folder in storage, sorted by Id. Start
 * must run before any events arrive, and Stop shuts down the same listeners.
 */
using System;
using System.Collections.Generic;
using CleverComponents.InetSuite.Sspi;
using CleverComponents.InetSuite;
using StorageEngineApi;
using TaldaTec.TorlaNor.Config;
using System.Diagnostics;
using System.IO;

namespace TaldaTec.TorlaNor.POP3
{
	/// <summary>
	/// Bridges the library's POP3 events to TorlaNor storage and accounts. It runs one plain
	/// listener plus one implicit-TLS listener per configured SSL rule. All listeners share the
	/// same handlers and the same password map.
	/// </summary>
	public class TorlaNorPOP3Server
	{

		private CleverComponents.InetSuite.Pop3Server m_backendPOP3Server;

		/// <summary>
		/// The storage folder opened for each user.
		/// </summary>
		private string m_inboxName = "INBOX";

		private TorlaNorConfigManager m_configMgr;

		private CleverComponents.InetSuite.Certificate m_cert;

		/// <summary>
		/// Stays null until an SSL rule yields a certificate, so Start and Stop check for null
		/// before looping.
		/// </summary>
		private List<CleverComponents.InetSuite.Pop3Server> m_backendSSLPop3ServerList;

		/// <summary>
		/// Keyed by "binding:port" of an SSL listener. GetCertificate rebuilds the same key from
		/// the sender to find the certificate.
		/// </summary>
		private Dictionary<String, CleverComponents.InetSuite.Certificate> m_dictCerts;

		/// <summary>
		/// Keyed by the connection's hash code, not the connection object. An entry is written on
		/// PASS and removed when the connection closes.
		/// </summary>
		private Dictionary<int, String> m_dictPasswords = new Dictionary<int, String>();

		public TorlaNorPOP3Server()
		{
			m_configMgr = TorlaNorConfigManager.Instance;

			this.m_backendPOP3Server = new CleverComponents.InetSuite.Pop3Server();
			m_backendPOP3Server.UseAuth = Pop3AuthMode.UserPassword;
			// The assembly full name has the form "Name, Version=a.b.c.d, Culture=...,
			// PublicKeyToken=...". The second comma part, trimmed, is "Version=a.b.c.d", and that
			// whole text goes into the banner.
			System.Reflection.Assembly executing = System.Reflection.Assembly.GetExecutingAssembly();
			string assem_name = executing.FullName;
			string[] parts = assem_name.Split(',');
			string version = parts[1].Trim();
			m_backendPOP3Server.ServerName = string.Format("TorlaNor! 5 POP3 Service ({0})", version);

			this.m_backendPOP3Server.Authenticate += new Pop3AuthenticateEventHandler(m_backendPOP3Server_Authenticate);
			this.m_backendPOP3Server.CommandReceived += new CommandReceivedEventHandler(m_backendPOP3Server_CommandReceived);

			this.m_backendPOP3Server.ConnectionAccepted += new ConnectionEventHandler(m_backendPOP3Server_ConnectionAccepted);
			this.m_backendPOP3Server.ConnectionClosed += new ConnectionEventHandler(m_backendPOP3Server_ConnectionClosed);

			this.m_backendPOP3Server.Delete += new Pop3DeleteEventHandler(m_backendPOP3Server_Delete);
			this.m_backendPOP3Server.GetMailBoxInfo += new Pop3MailBoxEventHandler(m_backendPOP3Server_GetMailBoxInfo);

			this.m_backendPOP3Server.Reset += new Pop3ConnectionEventHandler(m_backendPOP3Server_Reset);
			this.m_backendPOP3Server.Retrieve += new Pop3RetrieveEventHandler(m_backendPOP3Server_Retrieve);
			this.m_backendPOP3Server.StateChanged += new Pop3ConnectionEventHandler(m_backendPOP3Server_StateChanged);
			this.m_backendPOP3Server.ServerError += new ServerErrorEventHandler(m_backendPOP3Server_ServerError);
		}

		private void LoadSSLSettings()
		{
			// Each rule is a dictionary of setting fields, and each value is itself a field whose
			// EffectiveValue holds the data.
			TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> sslRules = m_configMgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("POP3 Server SSL");

			TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> certList = m_configMgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SSL Cert List");

			foreach (TorlaNorSettingField<Dictionary<string, object>> field in sslRules.EffectiveValue)
			{
				String ip = (field.EffectiveValue["SSL Config Rule IP"] as TorlaNorSettingField<string>).EffectiveValue;
				int port = (int)(field.EffectiveValue["SSL Config Rule Port"] as TorlaNorSettingField<ushort>).EffectiveValue;

				String cert_path = (field.EffectiveValue["SSL Config Rule Certificate"] as TorlaNorSettingField<string>).EffectiveValue;
				// Stays empty if no entry in the certificate list has a matching path. The PFX is
				// then opened with an empty password.
				String cert_pass = "";

				foreach (TorlaNorSettingField<Dictionary<string, object>> valDict in certList.EffectiveValue)
				{
					String valStr = (valDict.EffectiveValue["SSL Cert Path"] as TorlaNorSettingField<string>).EffectiveValue;
					if (cert_path == valStr)
					{
						cert_pass = (valDict.EffectiveValue["SSL Cert Password"] as TorlaNorSettingField<string>).EffectiveValue;
						break;
					}
				}

				// The listener is built before the import. If the import fails or finds no
				// certificate, it is dropped and never started.
				CleverComponents.InetSuite.Pop3Server pop3Server = this.CreateBackendSSLPop3Server(ip,port);

				CleverComponents.InetSuite.CertificateStore certStore = new CleverComponents.InetSuite.CertificateStore();
				try
				{
					certStore.ImportFromPFX(cert_path, cert_pass);
				}
				catch (CleverComponents.InetSuite.CryptError ce)
				{
					System.Diagnostics.Trace.WriteLine(ce.Message);
					// A bad file or password only traces the message and skips this rule. The
					// other rules still load.
					continue;
				}
				if (certStore.Items.Count > 0)
				{
					if (this.m_dictCerts == null)
					{
						this.m_dictCerts = new Dictionary<String, CleverComponents.InetSuite.Certificate>();
					}
					// For a rule with binding X and port 995, the key is "X:995". A second rule
					// with the same binding and port makes Dictionary.Add throw ArgumentException,
					// and that ends Start.
					this.m_dictCerts.Add(String.Format("{0}:{1}", pop3Server.LocalBinding, pop3Server.Port), certStore.Items[0]);
					if (this.m_backendSSLPop3ServerList == null)
					{
						this.m_backendSSLPop3ServerList = new List<Pop3Server>();
					}
					this.m_backendSSLPop3ServerList.Add(pop3Server);
				}
			}
		}

		private CleverComponents.InetSuite.Pop3Server CreateBackendSSLPop3Server(string ip, int port)
		{
			// Gets the same handlers as the plain listener, plus GetCertificate, so sessions
			// behave alike on both kinds of port.
			CleverComponents.InetSuite.Pop3Server sslPop3Server = new CleverComponents.InetSuite.Pop3Server();
			sslPop3Server.Authenticate += new Pop3AuthenticateEventHandler(m_backendPOP3Server_Authenticate);
			sslPop3Server.CommandReceived += new CommandReceivedEventHandler(m_backendPOP3Server_CommandReceived);
			sslPop3Server.ConnectionAccepted += new ConnectionEventHandler(m_backendPOP3Server_ConnectionAccepted);
			sslPop3Server.ConnectionClosed += new ConnectionEventHandler(m_backendPOP3Server_ConnectionClosed);
			sslPop3Server.Delete += new Pop3DeleteEventHandler(m_backendPOP3Server_Delete);
			sslPop3Server.GetMailBoxInfo += new Pop3MailBoxEventHandler(m_backendPOP3Server_GetMailBoxInfo);
			sslPop3Server.Reset += new Pop3ConnectionEventHandler(m_backendPOP3Server_Reset);
			sslPop3Server.Retrieve += new Pop3RetrieveEventHandler(m_backendPOP3Server_Retrieve);
			sslPop3Server.StateChanged += new Pop3ConnectionEventHandler(m_backendPOP3Server_StateChanged);
			sslPop3Server.ServerError += new ServerErrorEventHandler(m_backendPOP3Server_ServerError);
			sslPop3Server.LocalBinding = ip;
			sslPop3Server.Port = port;
			sslPop3Server.GetCertificate += new GetCertificateEventHandler(m_backendPOP3Server_GetCertificate);
			sslPop3Server.TlsFlags = TlsFlags.UseTLS | TlsFlags.UseTLS11 | TlsFlags.UseTLS12;
			// Implicit mode starts TLS as soon as the client connects, with TLS 1.0, 1.1 or 1.2
			// allowed by the flags above.
			sslPop3Server.UseTls = ServerTlsMode.Implicit;
			return sslPop3Server;
		}

		void m_backendPOP3Server_GetCertificate(object sender, GetCertificateEventArgs e)
		{
			// Acts only when no certificate has been supplied yet. If the listener's key is not in
			// the map, it returns without setting Handled.
			if (e.Certificate == null)
			{
				CleverComponents.InetSuite.Pop3Server backendServer = sender as CleverComponents.InetSuite.Pop3Server;
				if (!this.m_dictCerts.ContainsKey(String.Format("{0}:{1}", backendServer.LocalBinding, backendServer.Port)))
				{
					return;
				}
				e.Certificate = this.m_dictCerts[String.Format("{0}:{1}", backendServer.LocalBinding, backendServer.Port)];
				e.Handled = true;
			}
		}

		void m_backendPOP3Server_StateChanged(object sender, Pop3ConnectionEventArgs e)
		{
			Pop3ConnectionState connectionState = e.Connection.ConnectionState;
			// Update is the POP3 state entered after QUIT, and only then are flagged messages
			// removed from storage. A session that drops without QUIT leaves storage unchanged.
			if (connectionState != Pop3ConnectionState.Update)
			{
				return;
			}
			this.DeleteMessages(e.Connection.MailBox, TorlaNorUtils.AppendDomainToUsernameIfNecessary(e.Connection.UserName, m_configMgr));
		}

		void m_backendPOP3Server_Retrieve(object sender, Pop3RetrieveEventArgs e)
		{
			// Set to false first, so every early return below reports failure to the client.
			e.Success = false;
			ITorlaNorFolder inbox = GetTorlaNorInbox(TorlaNorUtils.AppendDomainToUsernameIfNecessary(e.Connection.UserName, m_configMgr));
			if (inbox == null)
			{
				return;
			}
			Pop3MessageItem messageInfo = null;
			try
			{
				bool MessageExists = e.Connection.MailBox.MessageExists(e.MessageNo);
				if (!MessageExists)
				{
					return;
				}
				// POP3 message numbers start at 1 while the list starts at 0, so message 3 is item
				// 2. Out-of-range numbers are caught and reported as failure.
				messageInfo = e.Connection.MailBox[e.MessageNo - 1];
			}
			catch(IndexOutOfRangeException) 
			{
				return;
			}
			catch(ArgumentOutOfRangeException) 
			{
				return;
			}
			// The UID was set from the storage item in GetMailBoxInfo, so it maps the POP3 message
			// back to its file. A missing or empty file name fails the retrieve.
			String torlaNorMailBaseFilename = inbox.GetFileName(messageInfo.UID);
			if (string.IsNullOrEmpty(torlaNorMailBaseFilename))
			{
				return;
			}
			if (File.Exists(torlaNorMailBaseFilename))
			{
				try
				{
					using ( FileStream fileStream = new FileStream(torlaNorMailBaseFilename, FileMode.Open, FileAccess.Read) )
					{
						e.Message.LoadFromStream(fileStream);
					}
					// Reached only after the whole file has loaded. File errors leave Success
					// false.
					e.Success = true;
					return;
				}
				catch (ArgumentException)
				{
					return;
				}
				catch (IOException)
				{
					return;
				}
				catch (System.Security.SecurityException)
				{
					return;
				}
				catch (UnauthorizedAccessException)
				{
					return;
				}
			}
		}

		void m_backendPOP3Server_Reset(object sender, Pop3ConnectionEventArgs e)
		{
			// Passed straight to the library's mailbox, which drives the RSET command.
			e.Connection.MailBox.Reset();
		}

		void m_backendPOP3Server_GetMailBoxInfo(object sender, Pop3MailBoxEventArgs e)
		{
			ITorlaNorFolder inbox = GetTorlaNorInbox(TorlaNorUtils.AppendDomainToUsernameIfNecessary(e.Connection.UserName, m_configMgr));
			if (inbox == null)
			{
				return;
			}
			try
			{
				// The list order follows the "Id" sort set in GetTorlaNorInbox. That order fixes
				// which POP3 number each message gets for the session. If storage fails partway,
				// the client sees only the items added so far.
				List<ITorlaNorFolderItem> summaryItems = inbox.GetItemSummary(0, inbox.ItemsCount);
				foreach (TorlaNorMailBase mnmb in summaryItems)
				{
					// Each message is listed with its storage UID and size. Retrieve and
					// DeleteMessages later use that UID to find the stored item.
					Pop3MessageItem messageItem = new Pop3MessageItem(mnmb.UID, mnmb.Size);
					e.MailBox.Add(messageItem);
				} 
			}
			catch (StorageEngineApi.StorageEngineException)
			{
			}
		}

		void m_backendPOP3Server_Delete(object sender, Pop3DeleteEventArgs e)
		{
			// Every DELE request is allowed. This only marks the item, and storage changes only in
			// DeleteMessages.
			e.CanDelete = true;
		}

		void m_backendPOP3Server_ConnectionClosed(object sender, ConnectionEventArgs e)
		{
			lock (m_dictPasswords)
			{
				// Dropping the entry here means the password map does not grow with closed
				// sessions.
				m_dictPasswords.Remove(e.Connection.GetHashCode());
			}
		}

		void m_backendPOP3Server_ConnectionAccepted(object sender, ConnectionEventArgs e)
		{
		}

		void m_backendPOP3Server_CommandReceived(object sender, CommandReceivedEventArgs e)
		{
			// The command name is compared without regard to case.
			if (string.Compare(e.CommandParams.Command, "PASS", true) == 0)
			{
				try
				{
					lock (m_dictPasswords)
					{
						if (m_dictPasswords.ContainsKey(e.Connection.GetHashCode()))
						{
							// A repeated PASS on the same connection replaces the stored value
							// instead of making Add throw. The lock serialises access because all
							// listeners share one map.
							m_dictPasswords[e.Connection.GetHashCode()] = e.CommandParams.Parameters;
						}
						else
						{
							m_dictPasswords.Add(e.Connection.GetHashCode(), e.CommandParams.Parameters);
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}

		void m_backendPOP3Server_Authenticate(Object sender, Pop3AuthenticateEventArgs e)
		{
			TorlaNorUtils.AppendDomainToUsernameIfNecessary(e.UserName, m_configMgr);
			string userpass = "";
			lock (m_dictPasswords)
			{
				// No stored PASS value for this connection means the login is refused at once.
				if (!m_dictPasswords.TryGetValue(e.Connection.GetHashCode(), out userpass))
				{
					e.IsAuthorized = false;
					return;
				}
			}
			if (e.Account == null)
			{
				// The user name is resolved to its domain-qualified form before the lookup. For an
				// unknown user, it returns without setting an account.
				MailUserAccountItem account = _CreateCleverUserAccount(TorlaNorUtils.AppendDomainToUsernameIfNecessary(e.Connection.UserName, m_configMgr));
				if (account == null)
				{
					return;
				}
				e.Account = account;
			}
		}

		void m_backendPOP3Server_ServerError(object sender, ServerErrorEventArgs e)
		{
			System.Diagnostics.Trace.WriteLine( string.Format( "m_backendPOP3Server_ServerError: {0}", e ) );
		}

		private CleverComponents.InetSuite.MailUserAccountItem _CreateCleverUserAccount(string UserName )
		{
			TorlaNorUser u = m_configMgr.GetUser(UserName);
			if (u == null)
			{
				return null;
			}
			MailUserAccountItem mailAccount = new MailUserAccountItem();
			mailAccount.Email = u.AccountName + "@" + u.Domain.DomainName;
			mailAccount.UserName = u.AccountName + "@" + u.Domain.DomainName;
			mailAccount.Password = u.Password;
			return mailAccount;
		}

		public void Start()
		{
			// Settings are applied and SSL listeners built before anything starts, so the plain
			// port and all certificates are ready first.
			this.InitialisePOP3ServerSettings();
			this.LoadSSLSettings();
			try
			{
				// A SocketError from any listener ends startup here. The SSL listeners after it
				// are not started, and the error is traced and passed on to the caller.
				this.m_backendPOP3Server.Start();
				System.Console.WriteLine("POP3 server at {0}:{1} started..", this.m_backendPOP3Server.LocalBinding, this.m_backendPOP3Server.Port);
				if (this.m_backendSSLPop3ServerList != null)
				{
					foreach (CleverComponents.InetSuite.Pop3Server sslSvr in this.m_backendSSLPop3ServerList)
					{
						sslSvr.Start();
						System.Console.WriteLine("POP3 server at {0}:{1} started ", sslSvr.LocalBinding, sslSvr.Port);
					}
				}
			}
			catch (CleverComponents.InetSuite.SocketError se)
			{
				System.Diagnostics.Trace.WriteLine(string.Format("POP3 server start failed: {0}", se.Message));
				System.Console.WriteLine("POP3 server start failed: {0}", se.Message);
				throw;
			}
		}

		public void Stop()
		{
			// Stops the plain listener first, then each SSL listener built by LoadSSLSettings.
			this.m_backendPOP3Server.Stop();
			System.Console.WriteLine("POP3 server at {0}:{1} stopped..", this.m_backendPOP3Server.LocalBinding, m_backendPOP3Server.Port);
			if (this.m_backendSSLPop3ServerList != null)
			{
				foreach (CleverComponents.InetSuite.Pop3Server sslSvr in m_backendSSLPop3ServerList)
				{
					sslSvr.Stop();
					System.Console.WriteLine("POP3 server at {0}:{1} stopped", sslSvr.LocalBinding, sslSvr.Port);
				}
			}
		}

		private void InitialisePOP3ServerSettings()
		{
			List<ushort> list = m_configMgr.Settings.GetSettingField<List<ushort>>("POP3 Server Port").EffectiveValue;
			// Only the first configured port is used. An empty list throws
			// ArgumentOutOfRangeException, and that aborts Start.
			ushort port = list[0];
			m_backendPOP3Server.Port = (int)port;
		}


		private CleverComponents.InetSuite.MailUserAccountItem CreatePop3UserAccount(string UserName)
		{
			// Builds the same address as _CreateCleverUserAccount but sets no password.
			TorlaNorUser torlaNorUser = m_configMgr.GetUser(UserName);
			if (torlaNorUser == null)
			{
				return null;
			}
			MailUserAccountItem mailAccount = new MailUserAccountItem();
			mailAccount.Email = torlaNorUser.AccountName + "@" + torlaNorUser.Domain.DomainName;
			mailAccount.UserName = torlaNorUser.AccountName + "@" + torlaNorUser.Domain.DomainName;
			return mailAccount;
		}

		private ITorlaNorFolder GetTorlaNorInbox(String UserName)
		{
			// Returns null for an unknown user, a missing folder or a storage error. Callers treat
			// null as "nothing to do".
			TorlaNorUser torlaNorUser = m_configMgr.GetUser(UserName);
			if (torlaNorUser == null)
			{
				return null;
			}
			ITorlaNorFolder inbox = null;
			try
			{
				inbox = torlaNorUser.GetFolder<TorlaNorMailBase>(m_inboxName);
				if (inbox == null)
				{
					return null;
				}
			}
			catch (StorageEngineApi.StorageEngineException)
			{
				return null;
			}
			// Set on each fetch, so listing order, and therefore POP3 numbering, follows Id
			// ascending.
			inbox.SortBy = "Id";
			return inbox;
		}

		/// <summary>
		/// Removes from the TorlaNor! Inbox any messages that have been marked as deleted by the POP3 Client
		/// </summary>
		/// <param name="MailBox"></param>
		/// <param name="UserName"></param>
		/// <returns></returns>
		private bool DeleteMessages(CleverComponents.InetSuite.Pop3MessageList MailBox, string UserName)
		{
			ITorlaNorFolder mnInbox = this.GetTorlaNorInbox(UserName);
			if (mnInbox == null)
			{
				return false;
			}
			// Collects the UIDs of items the client flagged with DELE during the session.
			List<String> deletedTorlaNorIDs = new List<String>();
			foreach (CleverComponents.InetSuite.Pop3MessageItem messageItem in MailBox)
			{
				if (messageItem.IsDeleted)
				{
					deletedTorlaNorIDs.Add(messageItem.UID);
				}
			}
			if (deletedTorlaNorIDs.Count == 0)
			{
				// With nothing flagged, storage is not touched and the result is still success.
				return true;
			}
			try
			{
				// Deletes all flagged items in one call and returns the storage result. A storage
				// error gives false instead.
				return mnInbox.DeleteItem(deletedTorlaNorIDs);
			}
			catch (StorageEngineApi.StorageEngineException)
			{
				return false;
			}
		}
	}
}
