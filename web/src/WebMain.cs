/*
 * Serves the admin pages' AJAX calls and defines the small data types they exchange. The
 * script-enabled service pages domain and mailbox matches into a combo box ten at a time. It
 * returns log tickets and child-log detail deltas as LogObject records. It starts, cancels and
 * polls address-book regeneration through the shared LDAP manager. It activates a license key and
 * saves the returned limits, backing up the previous setting values and restoring them if anything
 * fails, while the business-info helper saves a user's details and pushes them to the directory
 * only after a successful save.
 */
using System;
using System.Web.UI;
using System.IO;
using System.Text;
using System.Threading;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Web.Services;
using System.Web.Script.Services;
using System.Security.Cryptography;

using System.Resources;

using Telerik.Web.UI;

using TaldaTec.TorlaNor.Licensing;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;
using TaldaTec.TorlaNor.LDAP;

// data structure for storing information of a particular SMTP smart relay route
public class WebAdmin_SMTPRelayRTRField 
{
    /// <summary>
    /// Fields are set only by the full constructor and exposed through read-only properties, so a
    /// route value cannot change after it is built. The 1 and 2 suffixes keep the port, SSL and
    /// certificate flags of the SMTP credential group apart from those sitting with the POP3
    /// credentials and server.
    /// </summary>
    string host;
    ushort port1;
    byte authtype;     
    string usernamesmtp;
    string passwordsmtp;
    bool useSSL1;
    byte ignorecerterror1;

    string usernamepop3;
    string passwordpop3;
    string server;
    ushort port2;
    bool useSSL2;
    byte ignorecerterror2;

    /// <summary>
    /// Leaves every string null and every number and flag at zero or false.
    /// </summary>
    public WebAdmin_SMTPRelayRTRField()
    {
    }

    /// <summary>
    /// Parameter order differs from field order: the two certificate-error bytes come last, after
    /// the POP3 group, so callers must pass them in that position. The ip argument is stored as
    /// Host.
    /// </summary>
    public WebAdmin_SMTPRelayRTRField(string ip, ushort port1, byte authtype, 
        string unamesmtp, string pwdsmtp, bool usessl1, string unamepop3, string pwdpop3, 
        string server, ushort port2, bool usessl2, byte ignorecerterror1, byte ignorecerterror2)
    {
        host = ip;
        this.port1 = port1;
        this.authtype = authtype;
        this.usernamesmtp = unamesmtp;
        this.passwordsmtp = pwdsmtp;
        this.useSSL1= usessl1;
        this.usernamepop3 = unamepop3;
        this.passwordpop3 = pwdpop3;
        this.server = server;
        this.port2 = port2;
        this.useSSL2=usessl2;
        this.ignorecerterror1=ignorecerterror1;
        this.ignorecerterror2=ignorecerterror2;
    }

    public string Host
    {
        get { return host;}
    }

    public ushort Port1 
    {
        get { return port1;}
    }

    public byte AuthType 
    {
        get { return authtype;}
    }

    public string UsernameSMTP
    {
        get { return usernamesmtp;}
    }

    public string PasswordSMTP 
    {
        get { return passwordsmtp;}
    }

    public bool UseSSL1 
    {
        get { return useSSL1;}
    }

    public byte IgnoreCertError1 
    {
        get { return ignorecerterror1;}
    }

    public string UsernamePOP3 
    {
        get { return usernamepop3;}
    }

    public string PasswordPOP3
    {
        get { return passwordpop3;}
    }

    public string Server 
    {
        get { return server;}
    }

    public ushort Port2 
    {
        get { return port2;}
    }

    public bool UseSSL2 
    {
        get { return useSSL2;}
    }

    public byte IgnoreCertError2 
    {
        get { return ignorecerterror2;}
    }
}

// data structure for storing absence scheduling information
public class WebAdmin_ScheduleRuleField 
{
    /// <summary>
    /// Day, time and range are kept as the strings the caller passed, with no parsing or
    /// validation; Index is a plain integer stored alongside them.
    /// </summary>
    string day;
    string when;
    string between;
    int index;

    /// <summary>
    /// Leaves all strings null and Index at zero.
    /// </summary>
    public WebAdmin_ScheduleRuleField() 
    {
    }

    public WebAdmin_ScheduleRuleField(string mday, string mwhen, string btw, int idx)
    {
        day=mday;
        when=mwhen;
        between=btw;
        index=idx;
    }

    public string Day
    {
        get { return day;}
    }

    public string When
    {
        get { return when;}
    }

    public string Between
    {
        get { return between;}
    }

    public int Index
    {
        get { return index;}
    }
}

// web service for processing AJAX requests from admin
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[ScriptService]
public class AdminService : System.Web.Services.WebService 
{
    public AdminService() 
    {
        // Culture setup for the current request runs once per service instance, before any web
        // method reads the translated resource strings used in its messages.
        CommonPage.InitializeCulture(Context);
    }

    // autofill domain names for RadComboBox
    // at admin end, auto filtering of domains are performed at client-side through Javascript,
    // the AJAX of RadComboBox is used to provide a more responsive domain filtering behavior
    // even if there are a lot of domains
    [WebMethod(true)]
    public RadComboBoxData GetDomains(RadComboBoxContext context)
    {
        // An empty filter text returns a fresh result without the empty item array and status
        // message prepared below.
        if (string.IsNullOrEmpty(context.Text))
        { 
            return new RadComboBoxData(); 
        }
        RadComboBoxData result = new RadComboBoxData();
        result.Items = new RadComboBoxItemData[0];

        try
        {
            string text = context.Text; if (string.IsNullOrEmpty(text)) { return result; }

            // When the config manager is unavailable or holds no domains, the reply carries no
            // items and the status message for zero of zero.
            TorlaNorConfigManager csm = WebAdmin_Config.ConfigManager;

            if (csm == null)
            {
                result.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return result;
            }

            ReadOnlyCollection<TorlaNorDomainBase> rools = csm.GetDomain();

            if (rools.Count < 1)
            {
                result.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return result;
            }            

            List<string> listsln = new List<string>();

            for (int i = 0; i < rools.Count; i++)
            {
                // Matching is a case-insensitive substring test, so typing ex finds both
                // example.com and NEXT.org. Matches keep the order the config manager returned
                // them in.
                if (rools[i].DomainName.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    listsln.Add(rools[i].DomainName);
                }
            }

            // Paging example with 25 matches: a client already holding 10 items gets endIndex
            // min(20, 25) = 20, receives matches 10 to 19 and EndOfItems false. Its next call with
            // 20 gets endIndex 25 and EndOfItems true.
            int numberItemsToLoad = 10;
            int startIndex = context.NumberOfItems;
            int endIndex = Math.Min(startIndex + numberItemsToLoad, listsln.Count);

            result.EndOfItems = (endIndex == listsln.Count);

            // If the client's item count is past the number of matches, the capacity here is
            // negative and List throws ArgumentOutOfRangeException, which the catch below turns
            // into the empty zero-of-zero reply.
            List<RadComboBoxItemData> radComboBoxItems = new List<RadComboBoxItemData>(endIndex - startIndex);

            for (int i = startIndex; i < endIndex; i++)
            {
                RadComboBoxItemData item = new RadComboBoxItemData();
                item.Text = listsln[i];
                item.Value = listsln[i];
                radComboBoxItems.Add(item);
            }
            
            // The status message receives the count shown so far and the total, for example 20 and
            // 25.
            result.Message = WebAdmin_Utility.GetStatusMessage(endIndex, listsln.Count);
            result.Items = radComboBoxItems.ToArray();

            return result;            
        }
        catch
        {
            // Any failure in lookup or paging gives the same empty reply as having no matches, so
            // no exception reaches the client from this call.
            result.Message = WebAdmin_Utility.GetStatusMessage(0, 0);

            return result;
        }
    }

    // autofill mailbox names for RadComboBox
    // at admin end, auto filtering of mailboxes are performed at client-side through Javascript,
    // the AJAX of RadComboBox is used to provide a more responsive mailbox filtering behavior
    // even if there are a lot of mailboxes
    [WebMethod(true)]
    public RadComboBoxData GetUsers(RadComboBoxContext context)
    {
        if (string.IsNullOrEmpty(context.Text))
        {
            return new RadComboBoxData();
        }
        RadComboBoxData result = new RadComboBoxData();
        result.Items = new RadComboBoxItemData[0];

        try
        {
            // The domain comes from a custom attribute on the combo box context. A missing or
            // non-string value becomes null and is passed to LoadUsers as is.
            string domain = context["domain"] as string;
            string text = context.Text;

            if (string.IsNullOrEmpty(text))
            {
                return result;
            }

            List<TorlaNorUser> rools = WebAdmin_Users.LoadUsers(domain);

            if (rools.Count < 1)
            {
                result.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return result;
            }

            List<string> listsln = new List<string>();

            for (int i = 0; i < rools.Count; i++)
            {
                // Accounts with a null name are skipped before the case-insensitive substring
                // test. The paging below works exactly as in GetDomains: ten names per request,
                // starting at the number of items the client already holds.
                if (rools[i].AccountName != null && rools[i].AccountName.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    listsln.Add(rools[i].AccountName);
                }
            }

            int numberItemsToLoad = 10;
            int startIndex = context.NumberOfItems;
            int endIndex = Math.Min(startIndex + numberItemsToLoad, listsln.Count);

            result.EndOfItems = (endIndex == listsln.Count);

            List<RadComboBoxItemData> radComboBoxItems = new List<RadComboBoxItemData>(endIndex - startIndex);

            for (int i = startIndex; i < endIndex; i++)
            {
                RadComboBoxItemData item = new RadComboBoxItemData();
                item.Text = listsln[i];
                item.Value = listsln[i];
                radComboBoxItems.Add(item);
            }
            result.Message = WebAdmin_Utility.GetStatusMessage(endIndex, listsln.Count);
            result.Items = radComboBoxItems.ToArray();

            return result;
        }
        catch
        {
            result.Message = WebAdmin_Utility.GetStatusMessage(0, 0);

            return result;
        }
    }

    // obtain initial log messages for log auto-refresh process
    [WebMethod]
    public List<LogObject> GetInitData()
    {
        // Always returns an empty list; log content reaches the client through GetLog.
        List<LogObject> ret = new List<LogObject>();
        return ret;
    }

    // obtain log messages for log auto-refresh process
    // main format of the log message is in a pair of text, first is a parent log, 
    // the second is its child log message. the reason that we use child message is that
    // sometimes the mail message is too large that we cannot put all of it in the main log
    // message for error reporting (otherwize the log message is too lengthy)
    [WebMethod(true)]
    [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
    public List<LogObject> GetLog(int n)
    {
        int last = 0;
        List<TorlaNorLogTicket> tickets = new List<TorlaNorLogTicket>();
        List<LogObject> ret = new List<LogObject>();

        TorlaNorLogManager log = WebAdmin_Config.LogManager;

        if (log == null) return ret;

        // Passes the client's n and a limit of 10 to the log manager, which fills tickets and
        // returns a marker. The same marker is stamped on every record so the client can send it
        // back on its next poll.
        last = log.GetLatestTickets(n, ref tickets, 10);

        foreach (TorlaNorLogTicket sln in tickets)
        {
            string fpath = null;
            // A bad directory or file name makes Path.Combine throw. The error is dropped and the
            // record carries a null child-log path instead of failing the whole batch.
            try
            {
                fpath = Path.Combine(sln.LogFileDirectory, sln.LogFileName);
            }
            catch (Exception) { }
            // Each record gets a fresh unique ID, the ticket's master lines as main text and no
            // details, so DetailsCount starts at 0. RefreshDetails later fills the details from
            // the child log at fpath.
            LogObject field = new LogObject(TorlaNorUtils.GenerateUniqueID(), sln.MasterLines, null, last, fpath);
            ret.Add(field);
        }

        return ret;
    }

    // refresh log details
    [WebMethod(true)]
    [ScriptMethod(UseHttpGet = false, ResponseFormat = ResponseFormat.Json)]
    public LogObject RefreshDetails(string id, string currCount, string path)
    {
        try
        {
            TorlaNorLogManager log = WebAdmin_Config.LogManager;
            // Returns null instead of a record when the log manager is unavailable.
            if (log == null) return null;

            // Convert.ToInt32 turns a null count into 0 and throws FormatException on non-numeric
            // text, which the catch rethrows to the caller.
            int ccount = Convert.ToInt32(currCount);
            List<string> ls = log.ReadChildLog(path);
            string lsReplyData = LogObject.GetText(ls, ccount);

            LogObject lsRet = new LogObject();
            lsRet.ID = id;
            // When no line list comes back, the count stays at the value the client sent, so the
            // next call reads from the same position.
            lsRet.DetailsCount = ls == null ? ccount : ls.Count;
            lsRet.Details = lsReplyData;

            return lsRet;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    // start generating ldap db (address book)
    [WebMethod(true)]
    public bool StartGenerateLDAPDB(bool generateDLAB, bool generateGlobal, bool generatePersonal)
    {
        try
        {
            // grab the one and only instance of torlanor ldap management unit
            TorlaNorLDAPManager lManager = WebAdmin_Config.LDAPManager;

            // something terribly wrong, no torlanor ldap management unit found
            if (lManager == null)
                throw new Exception(Resources.Translation.ExceptionLdapManagerNull);
           
            // start regeneration process
            TorlaNorLDAPRegenerationRequest request = new TorlaNorLDAPRegenerationRequest();
            // The three flags choose which address-book kinds the request asks to regenerate. No
            // domain list is set here, unlike the per-domain variant.
            request.regenDomainLevelAddressBook = generateDLAB;
            request.regenGlobalAddressBook = generateGlobal;
            request.regenPersonalAddressBook = generatePersonal;            
            lManager.RegenerateLDAPAddressBook(request);
                                  
            // True only reports that the call returned without an exception; progress is read
            // through CheckGenerateStatus.
            return true;
        }
        catch(InvalidOperationException)
        {
            // An InvalidOperationException becomes a false result rather than an error; every
            // other exception reaches the caller.
            return false;
        }
        catch (Exception ex)
        {
            // special treatment for exception triggered by Ldap null
            if (ex.Message == Resources.Translation.ExceptionLdapManagerNull)
            {
                // The null-manager case is recognised by comparing the message text with the
                // resource string thrown above, and is replaced by the more general
                // generation-failed message.
                throw new Exception(Resources.Translation.ExceptionLdapDatabaseFailedGenerate);
            }
            else
            {
                throw ex;
            }
        }
    }

    // start generating ldap db (address book)
    [WebMethod(true)]
    public bool StartGenerateLDAPDBForDomain(bool generateDLAB, bool generateGlobal, bool generatePersonal, string domain)
    {
        try
        {
            // grab the one and only instance of torlanor ldap management unit
            TorlaNorLDAPManager lManager = WebAdmin_Config.LDAPManager;

            // something terribly wrong, no torlanor ldap management unit found
            if (lManager == null)
                throw new Exception(Resources.Translation.ExceptionLdapManagerNull);

            // start regeneration process
            List<String> domainList = new List<String>();
            // The single given domain becomes the global address book domain list; a null domain
            // is added as a null entry.
            domainList.Add(domain);

            TorlaNorLDAPRegenerationRequest request = new TorlaNorLDAPRegenerationRequest();
            request.regenDomainLevelAddressBook = generateDLAB;
            request.regenGlobalAddressBook = generateGlobal;
            request.regenPersonalAddressBook = generatePersonal;
            // Setting the domain list is the only difference from StartGenerateLDAPDB; the error
            // handling and the true, false or rethrow outcomes are identical.
            request.globalAddressBookDomainList = domainList;
            
            lManager.RegenerateLDAPAddressBook(request);

            return true;
        }
        catch (InvalidOperationException)
        {
            return false;
        }
        catch (Exception ex)
        {
            // special treatment for exception triggered by Ldap null
            if (ex.Message == Resources.Translation.ExceptionLdapManagerNull)
            {
                throw new Exception(Resources.Translation.ExceptionLdapDatabaseFailedGenerate);
            }
            else
            {
                throw ex;
            }
        }
    }

    // cancel address book regeneration
    [WebMethod(true)]
    public void CancelGenerateLDAPDB()
    {
        try
        {
            // grab the one and only instance of torlanor ldap management unit
            TorlaNorLDAPManager lManager = WebAdmin_Config.LDAPManager;

            // something terribly wrong, no torlanor ldap management unit found
            if (lManager == null)
                throw new Exception(Resources.Translation.ExceptionLdapCancelGenerateFailed);

            // A missing manager throws the cancel-failed message, which the catch passes on
            // unchanged. There is no return value, so success shows only as the absence of an
            // error.
            lManager.CancelRegenerateLDAPAddressBook();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    // check address book regeneration status
    [WebMethod(true)]
    public int CheckGenerateStatus()
    {
        // The one-second sleep blocks the request thread before every status query. A client
        // polling in a loop therefore gets at most one answer per second per outstanding request.
        try
        {
            // throttle the query rate, culprit else
            Thread.Sleep(1000);

            // grab the one and only instance of torlanor ldap management unit
            TorlaNorLDAPManager lManager = WebAdmin_Config.LDAPManager;

            // something terribly wrong, no torlanor ldap management unit found
            if (lManager == null)
                throw new Exception(Resources.Translation.ExceptionLdapGetGenerateStatusFailed);

            // return back the current address book regeneration status
            int status = lManager.GetLdapGenerateStatus();
                        
            // The status integer is passed through unchanged; its meaning comes from the LDAP
            // manager.
            return status;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    // call directory synch
    [WebMethod(true)]
    public string CallLdapRegenerate()
    {
        try
        {
            // grab the one and only instance of torlanor ldap management unit
            TorlaNorLDAPManager lManager = WebAdmin_Config.LDAPManager;

            // something terribly wrong, no torlanor ldap management unit found
            if (lManager == null)
                throw new Exception(Resources.Translation.ExceptionLdapCallGenerateFailed);

            // start regeneration process
            string sessionToken = lManager.CallLdapRegenerate();
                        
            // The returned token identifies this synchronisation run and is the argument
            // CheckCompleteStatus expects.
            return sessionToken;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    // check external agent plugin synch status
    [WebMethod(true)]
    public int CheckCompleteStatus(string token)
    {
        try
        {
            // throttle the query rate, culprit else
            Thread.Sleep(1000);

            // grab the one and only instance of torlanor ldap management unit
            TorlaNorLDAPManager lManager = WebAdmin_Config.LDAPManager;

            // something terribly wrong, no torlanor ldap management unit found
            if (lManager == null)
                throw new Exception(Resources.Translation.ExceptionLdapCheckCompletionStatus);

            // return back the current synch completion status
            int status = lManager.GetLdapCompletionStatus(token);

            // Same one-second delay and pass-through status as CheckGenerateStatus, but scoped to
            // the token from CallLdapRegenerate.
            return status;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    // activate new license key
    [WebMethod(true)]
    public int ActivateKey(string key)
    {
        // The manager is read before the try, so an error raised by this property escapes without
        // the message formatting below. A null manager instead surfaces inside the try as a
        // NullReferenceException and is formatted.
        TorlaNorLicenseManager lman = WebAdmin_Config.LicenseManager;

        // will eventually signal activation fail by default
        int ret = 1;

        try
        {
            // key not entered
            if (string.IsNullOrEmpty(key)) throw new Exception(Resources.Translation.ExceptionActivationKeyRequire);

            WebAdmin_Config.GetLicenseKey();
            WebAdmin_Config.GetLicenseIdentityToken();

            // data to be returned
            string newit = string.Empty;
            // The license manager fills data. info starts empty and must hold every MN_ key that
            // SaveKeyAndToken casts once UpdateInfo has run; otherwise the save throws and all
            // settings are restored.
            Dictionary<string, string> data = new Dictionary<string, string>();
            Dictionary<string, object> info = new Dictionary<string, object>();

            // invoke the license key activation
            ret = lman.ActivateKeyAndGetInfo(key, ref newit, ref data);

            // key activation succeeded
            if (ret == 0)
            {
                // Settings are saved only after a zero result. A save failure still reaches the
                // client as an exception even though activation itself returned 0.
                WebAdmin_Config.UpdateInfo(data, info);

                // update config setting
                this.SaveKeyAndToken(key, newit, data, info);

                return ret;
            }
            // key activation failed
            else
            {
                // key has been used 
                if (ret == 1) throw new Exception(Resources.Translation.LicensePgTheKeyHasBessUsedBefore);
                // legit but not recognised key
                else if (ret == 2) throw new Exception(Resources.Translation.LicensePgTheKeyNotRecognisedByLicensingServer);
            }
        }
        catch (Exception sin)
        {
            // Every error, including the ones thrown just above, is rewrapped with its message
            // passed through FormatMessage. The client sees only the formatted message, not the
            // original exception type.
            string text = WebAdmin_Utility.FormatMessage(sin.Message);
            throw new Exception(text);
        }

        return ret;
    }

    // save configuration and key identity token
    private void SaveKeyAndToken(string key, string identityToken, Dictionary<string, string> data, Dictionary<string, object> info)
    {
        // Works as a manual transaction over nine license settings. Current values are copied, new
        // ones are written and saved once, and on any failure the in-memory values are put back
        // before the error is rethrown.
        TorlaNorConfigManager csm = WebAdmin_Config.ConfigManager;

        if (csm == null) throw new Exception(Resources.Translation.ExceptionConfigureNotFound);

        // backup first
        string key0, idtoken0;
        int dom0, maxcount0;
        bool antispam0, antivirus0;
        DateTime assubcr0, antivsubcr0, orisubcr0;

        // get key setting
        TorlaNorSettingField<string> field0 = csm.Settings.GetSettingField<string>("License Key");
        // get license ID token
        TorlaNorSettingField<string> field1 = csm.Settings.GetSettingField<string>("License ID Token");
        // get max number of domains
        TorlaNorSettingField<int> field2 = csm.Settings.GetSettingField<int>("License No Of Domains");
        // get max number of mailboxes
        TorlaNorSettingField<int> field3 = csm.Settings.GetSettingField<int>("License No Of Users");
        // get antispam status
        TorlaNorSettingField<bool> field4 = csm.Settings.GetSettingField<bool>("License Antispam Purchased");
        // get antispam expiry date
        TorlaNorSettingField<DateTime> field5 = csm.Settings.GetSettingField<DateTime>("License Antispam Expiry Date");
        // get antivirus status
        TorlaNorSettingField<bool> field6 = csm.Settings.GetSettingField<bool>("License Antivirus Purchased");
        // get antivirus expiry date
        TorlaNorSettingField<DateTime> field7 = csm.Settings.GetSettingField<DateTime>("License Antivirus Expiry Date");
        // get license expiry date
        TorlaNorSettingField<DateTime> field8 = csm.Settings.GetSettingField<DateTime>("License Expiry Date");

        // backup
        key0 = field0.SettingValue;
        // The copies must be taken before any ChangeSetting call, since the restore path writes
        // them back unconditionally.
        idtoken0 = field1.SettingValue;
        dom0 = field2.SettingValue;
        maxcount0 = field3.SettingValue;
        antispam0 = field4.SettingValue;
        assubcr0 = field5.SettingValue;
        antivirus0 = field6.SettingValue;
        antivsubcr0 = field7.SettingValue;
        orisubcr0 = field8.SettingValue;

        try
        {
            // attempt save key and id
            this.ChangeSetting<string>(field0, key);
            this.ChangeSetting<string>(field1, identityToken);
            // These unboxing casts need the exact stored type, so an int stored as long, or a
            // missing key, throws. That lands in the catch and restores everything.
            this.ChangeSetting<int>(field2, (int)info["MN_NO_OF_DOMAINS"]);
            this.ChangeSetting<int>(field3, (int)info["MN_NO_OF_MAILBOXES"]);
            this.ChangeSetting<bool>(field4, (bool)info["MN_HAVE_ANTISPAM"]);
            this.ChangeSetting<DateTime>(field5, (DateTime)info["MN_AS_EXPIRY_DATE"]);
            this.ChangeSetting<bool>(field6, (bool)info["MN_HAVE_ANTIVIRUS"]);
            this.ChangeSetting<DateTime>(field7, (DateTime)info["MN_AV_EXPIRY_DATE"]);
            this.ChangeSetting<DateTime>(field8, (DateTime)info["MN_EXPIRY_DATE"]);

            // One Save call follows all nine writes. A false result is turned into an exception so
            // that the restore path below runs.
            bool saveOk = csm.Settings.Save();

            if (!saveOk)
            {
                throw new Exception(Resources.Translation.ExceptionLicenseKey);
            }
        }
        catch (Exception sin)
        {
            // restore
            this.RestoreSetting<string>(field0, key0);
            // Restoring writes each old value back even where ChangeSetting skipped it, and does
            // not call Save, so only the in-memory settings are rolled back.
            this.RestoreSetting<string>(field1, idtoken0);
            this.RestoreSetting<int>(field2, dom0);
            this.RestoreSetting<int>(field3, maxcount0);
            this.RestoreSetting<bool>(field4, antispam0);
            this.RestoreSetting<DateTime>(field5, assubcr0);
            this.RestoreSetting<bool>(field6, antivirus0);
            this.RestoreSetting<DateTime>(field7, antivsubcr0);
            this.RestoreSetting<DateTime>(field8, orisubcr0);

            // Rethrows the original exception so that ActivateKey formats its message.
            throw sin;
        }
    }

    private void ChangeSetting<T>(TorlaNorSettingField<T> s, T val)
    {
        try
        {
            // A field is written only when OverridingOrInheriting is true. Otherwise the new value
            // is skipped without an error, the old value stays in place and Save still runs
            // afterwards.
            if (s.OverridingOrInheriting) { s.SettingValue = val; }
        }
        catch (Exception sin)
        {
            throw sin;
        }
    }

    private void RestoreSetting<T>(TorlaNorSettingField<T> s, T tmp)
    {
        try
        {
            // Errors are swallowed so that one failing field does not stop the remaining fields
            // from being restored.
            s.SettingValue = tmp;
        }
        catch
        { }
    }
}

// data structure for log message auto-refresh
public class LogObject
{
    /// <summary>
    /// id ties a record to later RefreshDetails calls. detailscount is the number of child-log
    /// lines the client already holds, used as the starting index for the next detail read.
    /// </summary>
    string id;
    string txt;
    string details;
    string pathToChildLog;
    int lastticket;
    int detailscount;

    /// <summary>
    /// Chains to the full constructor with nulls, so MainText and Details become empty strings
    /// rather than null and both counters are 0.
    /// </summary>
    public LogObject()
        : this(null, null, null, 0, null)
    {
    }

    public LogObject(string uid, List<string> ls, List<string> dls, int last, string path)
    {
        this.id = uid;
        // Both texts go through the same joining and HTML normalisation; a null list gives an
        // empty string.
        this.txt = this.GetText(ls);
        this.details = this.GetText(dls);
        this.lastticket = last;
        this.detailscount = dls == null ? 0 : dls.Count;
        this.pathToChildLog = path;
    }

    public string MainText 
    {
        get { return this.txt;}
        set { this.txt = value;}
    }

    public string Details
    {
        get { return this.details;}
        set { this.details = value;}
    }

    public string ID
    {
        get { return this.id;}
        set { this.id = value;}
    }

    public int LastTicket 
    {
        get { return this.lastticket;}
        set { this.lastticket = value;}
    }

    public int DetailsCount 
    {
        get { return this.detailscount;}
        set { this.detailscount = value;}
    }

    public string PathToChildLog 
    {
        get { return this.pathToChildLog;}
        set { this.pathToChildLog = value;}
    }

    /// <summary>
    /// Joins lines from index n to the end with CRLF between them and none after the last, then
    /// converts the result to HTML. For lines a, b, c and n of 1, the text before conversion is b,
    /// CRLF, c. An n at or past the end passes an empty string on, while a negative n throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static string GetText(List<string> ls, int n)
    {
        System.Text.StringBuilder builder = new System.Text.StringBuilder();

        if (ls == null) { return string.Empty; }

        for (int i = n; i < ls.Count; i++)
        {
            if (i == ls.Count-1) 
            { 
                builder.Append(ls[i]); 
            }
            else
            { 
                builder.Append(ls[i] + "\r\n"); 
            }
        }

        return WebMail_Utility.NormalizeToHTML(builder.ToString());
    }

    private string GetText(List<string> ls)
    {
        // Instance shortcut used by the constructor to convert whole lists from the first line.
        return GetText(ls, 0);
    }
}

// structure to hold business information
public static class WebAdmin_BusinessInfo
{
    // retrieve business information of a particular user account
    public static TorlaNorBusinessInfo GetInfo(string domain, string accname)
    {
        // A null or empty domain or account name and an unknown user all yield null, so callers
        // cannot tell these cases apart.
        if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(accname)) { return null; }

        // load user object with the given information
        TorlaNorUser user = WebAdmin_Users.GetUser(domain, accname);

        if (user == null) { return null; }

        return user.BusinessInfo;
    }

    // save business information of a particular user account
    public static bool EditInfo(string domain, string accname, TorlaNorBusinessInfo info, out string errormsg)
    {
        errormsg = null;
        TorlaNorBusinessInfo oldinfo = null;
        TorlaNorUser modified = null;

        // A null info returns false before the try and leaves errormsg null, unlike the other
        // failures, which set it.
        if (info == null) { return false; }

        try
        {
            if (string.IsNullOrEmpty(domain)) { throw new Exception(Resources.Translation.ExceptionDomainNotFound); }
            if (string.IsNullOrEmpty(accname)) { throw new Exception(Resources.Translation.ExceptionUserNotFound); }

            // The user is read from the domain object, and SaveInfo is later called on that same
            // instance.
            TorlaNorDomainXML d = WebAdmin_DomainXML.GetDomain(domain);

            if (d == null) { throw new Exception(Resources.Translation.ExceptionDomainNotFound); }

            // save old information preemptively
            modified = d.GetUser(accname);

            if (modified == null) { throw new Exception(Resources.Translation.ExceptionUserNotFound); }

            // Holds the previous value so the catch can put it back on the in-memory user if any
            // later step throws.
            oldinfo = modified.BusinessInfo;

            // update user setting in torlanor
            modified.BusinessInfo = info;

            // A false save returns false with errormsg still null and the new info left on the
            // in-memory user, because only an exception triggers the restore.
            bool ret = modified.SaveInfo();

            // update user setting in ldap
            if (ret)
            {
                // The directory is updated only after a successful save. If this call throws, the
                // catch reverts the in-memory info and the method returns false after the save has
                // already happened.
                WebAdmin_Users.EditUserInLDAP(modified);
            }

            return ret;
        }
        catch (Exception sin)
        {
            // restore old if recoverable
            if (modified != null) { modified.BusinessInfo = oldinfo;  }

            // The exception message becomes errormsg, and the method falls through to return
            // false.
            errormsg = sin.Message;
        }

        return false;
    }
}
