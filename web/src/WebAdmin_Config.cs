/*
 * Builds the remote manager objects and file-system paths the web admin pages work with. The
 * config manager proxy is cached in application state shared by every request;
 * ValidateConfigManager probes it and rebuilds it, with retries, when a remoting call fails. The
 * cert and LDAP proxies are created fresh on each access, and the log and license proxies are too,
 * after a retry sequence. The path helpers split an "account@domain" id and lay out per-user
 * folders under the service directory, a caller-supplied root, or the web Temp folder. The license
 * helpers read setting fields through the config manager and swallow failures.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.IO;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Remoting;
using TaldaTec.TorlaNor.CertMgmnt;
using TaldaTec.TorlaNor.Licensing;
using TaldaTec.TorlaNor.Logging;
using TaldaTec.TorlaNor.LDAP;

using Resources;

public static class WebAdmin_Config
{
    /// <summary>
    /// Every read checks the session first and then validates or rebuilds the shared proxy, so one
    /// access can block for roughly three seconds while the service is unreachable.
    /// </summary>
    public static TorlaNorConfigManager ConfigManager
    {
        get
        {
            return GetTorlaNorConfigManager(true);
        }
    }
    /// <summary>
    /// checkSessionExpired is false only for TorlaNorServiceDirectory in this class, which lets
    /// that path be resolved without the session check.
    /// </summary>
    private static TorlaNorConfigManager GetTorlaNorConfigManager( bool checkSessionExpired )
    {
        try
        {
            if( checkSessionExpired )
                Global.IsSessionExpired();
            // The boolean result is not looked at; the proxy is read back from application state,
            // so validation that ends without a new proxy leaves the previously stored entry to be
            // returned.
            ValidateConfigManager();
            TorlaNorConfigManager cm = HttpContext.Current.Application["TorlaNorConfigManager"] as TorlaNorConfigManager;
            return cm;
        }
        catch( System.Exception ex )
        {
            throw ex;
        }
    }

    /// <summary>
    /// Returns true once a proxy answers a remote property read. If any retry threw a
    /// RemotingException and none succeeded, it rethrows the last one. It returns false if the
    /// retries only produced null proxies.
    /// </summary>
    static bool ValidateConfigManager()
    {
        // Application state is shared across all sessions, so a proxy stored here is used, and
        // replaced, for every user at once.
        TorlaNorConfigManager cm = HttpContext.Current.Application["TorlaNorConfigManager"] as TorlaNorConfigManager;
        bool retry = true;
        try
        {
            if( cm == null )
            {
                TorlaNorRemotingHelper.SetUpClientRemoting( out cm );
                if( cm != null )
                {
                    // The new proxy is stored before it is probed, so a proxy that fails the probe
                    // stays in application state until a later rebuild replaces it.
                    HttpContext.Current.Application["TorlaNorConfigManager"] = cm;

                    // The value is discarded; the read exists only to make a call on the proxy.
                    int value = cm.NoOfDomains;
                    return true;
                }
            }
            // Probes the cached proxy. A dead connection shows up as a RemotingException and leads
            // to the retry loop; any other exception goes straight to the caller.
            int datavalue = cm.NoOfDomains;

            retry = false;
            return true;
        }
        catch( System.Runtime.Remoting.RemotingException rEx )
        {
            retry = true;
        }

        if( retry )
        {
            bool remotingFailed = false;
            Exception fEx = null;
            // Three attempts, each preceded by a one-second pause, so a service that stays down
            // delays the caller by about three seconds.
            for( int i = 0 ; i < 3 ; i++ )
            {
                try
                {
                    TorlaNorConfigManager mgr = null;
                    System.Threading.Thread.Sleep( 1000 );
                    TorlaNorRemotingHelper.SetUpClientRemoting( out mgr );
                    if( mgr != null )
                    {
                        HttpContext.Current.Application["TorlaNorConfigManager"] = mgr;
                        int value = mgr.NoOfDomains;

                        return true;
                    }
                }
                catch( System.Runtime.Remoting.RemotingException remEx )
                {
                    remotingFailed = true;
                    fEx = remEx;
                }
            }
            // Set whenever any attempt threw, even if a later attempt only returned null; if no
            // attempt threw, control falls through to return false.
            if( remotingFailed )
                throw fEx;
        }
        return false;
    }

    /// <summary>
    /// A new proxy is set up on each read and nothing is cached. Any exception, including one from
    /// the session check, is logged and turns into null, so callers must check for null.
    /// </summary>
    public static TorlaNorCertManager CertManager
    {
        get
        {
            try
            {
                Global.IsSessionExpired();

                TorlaNorCertManager mgr = null;
                TorlaNorRemotingHelper.SetUpClientRemotingForCertManager( out mgr );
                return mgr;

            }
            catch( System.Exception ex )
            {
                Global.LogError( ex );
            }
            return null;
        }
    }

    /// <summary>
    /// Same per-read setup as CertManager; failures are logged and give null.
    /// </summary>
    public static TorlaNorLDAPManager LDAPManager
    {
        get
        {
            try
            {
                Global.IsSessionExpired();

                TorlaNorLDAPManager mgr = null;
                TorlaNorRemotingHelper.SetUpClientRemotingForLDAPManager( out mgr );
                return mgr;
            }
            catch( System.Exception ex )
            {
                Global.LogError( ex );
            }
            return null;
        }
    }

    /// <summary>
    /// First two direct setup attempts are made. If both give null, a RemotingException is thrown
    /// on purpose to reach the retry loop: up to three rounds, each a one-second pause and then two
    /// more attempts, for at most eight setup calls. Returns null when all fail. Exceptions other
    /// than RemotingException from the first phase, such as from the session check, propagate.
    /// </summary>
    public static TorlaNorLogManager LogManager
    {
        get
        {
            bool retry = true;
            try
            {
                Global.IsSessionExpired();

                TorlaNorLogManager mgr = null;
                TorlaNorRemotingHelper.SetUpClientRemotingForLogManager( out mgr );

                if( mgr != null )
                {
                    // The value is discarded; the read makes a remote call on the new proxy before
                    // it is handed out.
                    int value = mgr.NoOfLatestTicketsRemembered;
                    return mgr;
                }
                TorlaNorRemotingHelper.SetUpClientRemotingForLogManager( out mgr );
                if( mgr != null )
                {
                    int value = mgr.NoOfLatestTicketsRemembered;
                    return mgr;
                }
                throw new System.Runtime.Remoting.RemotingException();//to jump in catch block and execute the following code

            }
            catch( System.Runtime.Remoting.RemotingException remEx )
            {
                retry = true;
            }

            if( retry )
            {
                TorlaNorLogManager mgr = null;
                for( int i = 0 ; i < 3 ; i++ )
                {
                    System.Threading.Thread.Sleep( 1000 );
                    try
                    {
                        TorlaNorRemotingHelper.SetUpClientRemotingForLogManager( out mgr );
                        if( mgr != null )
                        {
                            int value = mgr.NoOfLatestTicketsRemembered;
                            return mgr;
                        }
                        TorlaNorRemotingHelper.SetUpClientRemotingForLogManager( out mgr );
                        if( mgr != null )
                        {
                            int value = mgr.NoOfLatestTicketsRemembered;
                            return mgr;
                        }
                    }
                    catch( System.Runtime.Remoting.RemotingException remEx )
                    {
                        // Failures inside the loop are only logged, so the loop keeps trying until
                        // its three rounds are used up.
                        Global.LogError( remEx );
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Same two-phase retry sequence as LogManager, with a GetHashCode call on the new proxy whose
    /// result is discarded.
    /// </summary>
    public static TorlaNorLicenseManager LicenseManager
    {
        get
        {
            bool retry = true;
            try
            {
                Global.IsSessionExpired();

                TorlaNorLicenseManager mgr = null;
                TorlaNorRemotingHelper.SetUpClientRemotingForLicenseManager( out mgr );
                if( mgr != null )
                {
                    mgr.GetHashCode();
                    return mgr;
                }
                TorlaNorRemotingHelper.SetUpClientRemotingForLicenseManager( out mgr );
                if( mgr != null )
                {
                    mgr.GetHashCode();
                    return mgr;
                }
                throw new System.Runtime.Remoting.RemotingException();//to jump in catch block and execute the following code

            }
            catch( System.Runtime.Remoting.RemotingException remEx )
            {
                retry = true;
            }

            if( retry )
            {
                TorlaNorLicenseManager mgr = null;
                for( int i = 0 ; i < 3 ; i++ )
                {
                    System.Threading.Thread.Sleep( 1000 );
                    try
                    {
                        TorlaNorRemotingHelper.SetUpClientRemotingForLicenseManager( out mgr );
                        if( mgr != null )
                        {
                            mgr.GetHashCode();
                            return mgr;
                        }
                        TorlaNorRemotingHelper.SetUpClientRemotingForLicenseManager( out mgr );
                        if( mgr != null )
                        {
                            mgr.GetHashCode();
                            return mgr;
                        }
                    }
                    catch( System.Runtime.Remoting.RemotingException remEx )
                    {
                        Global.LogError( remEx );
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Mapped from the current request on every read, so it needs a live HttpContext; each helper
    /// below calls it several times.
    /// </summary>
    public static String TempDirectory
    {
        get
        {
            string temp = HttpContext.Current.Server.MapPath( "~/Temp" );
            return temp;
        }
    }

    /// <summary>
    /// Skips the session check but still goes through proxy validation, then reads the directory
    /// from the remote config manager.
    /// </summary>
    public static String TorlaNorServiceDirectory
    {
        get
        {
            return GetTorlaNorConfigManager( false ).TorlaNorServiceDirectory;
        }
    }

    public static String TorlaNorSMTPQueueDirectory
    {
        get
        {
            return ConfigManager.TorlaNorSMTPQueueDirectory;
        }
    }

    /// <summary>
    /// An id with exactly one '@' maps to a per-domain user folder. A bare id maps to a folder only
    /// when it is the admin account. Null or empty input, an empty service directory, or any other
    /// account gives null.
    /// </summary>
    public static String GetUserDirectory( string id )
    {
        if( string.IsNullOrEmpty( id ) )
            return null;

        string[] splitIds = id.Split( new char[] { '@' } );
        if( splitIds != null && splitIds.Length == 2 )
        {
            string account = splitIds[0];
            string domain = splitIds[1];

            // Each access of TorlaNorServiceDirectory goes through the config service again.
            if( string.IsNullOrEmpty( TorlaNorServiceDirectory ) )
                return null;

            string path = System.IO.Path.Combine( "Users", domain, account );
            return System.IO.Path.Combine( TorlaNorServiceDirectory, path );
        }
        else
        {
            // Reached for ids without '@' and also for ids with two or more '@'; only the text
            // before the first '@' is used, so "a@b@c" yields account "a".
            string account = splitIds[0];
            if( string.IsNullOrEmpty( TorlaNorServiceDirectory ) )
                return null;

            // The comparison ignores case, so "Admin" and "ADMIN" both match if the constant is
            // spelled that way.
            if( !TorlaNorConfigManager.ADMIN.Equals( account, StringComparison.OrdinalIgnoreCase ) )
                return null;

            string path = System.IO.Path.Combine( "Users", account );
            string userDir = System.IO.Path.Combine( TorlaNorServiceDirectory, path );
            // Created on demand, so callers can rely on the admin folder existing whenever a path
            // is returned.
            if( !Directory.Exists( userDir ) )
                Directory.CreateDirectory( userDir );
            return userDir;
        }
    }

    /// <summary>
    /// Same layout and rules as the single-argument overload, but rooted at the caller's dir, so it
    /// makes no remote call.
    /// </summary>
    public static String GetUserDirectory( string id, string dir )
    {
        if( string.IsNullOrEmpty( id ) )
            return null;

        string[] splitIds = id.Split( new char[] { '@' } );
        if( splitIds != null && splitIds.Length == 2 )
        {
            string account = splitIds[0];
            string domain = splitIds[1];

            if( string.IsNullOrEmpty( dir ) )
                return null;

            string path = System.IO.Path.Combine( "Users", domain, account );
            return System.IO.Path.Combine( dir, path );
        }
        else
        {
            string account = splitIds[0];
            if( string.IsNullOrEmpty( dir ) )
                return null;

            if( !TorlaNorConfigManager.ADMIN.Equals( account, StringComparison.OrdinalIgnoreCase ) )
                return null;

            string path = System.IO.Path.Combine( "Users", account );
            string userDir = System.IO.Path.Combine( dir, path );
            if( !Directory.Exists( userDir ) )
                Directory.CreateDirectory( userDir );
            return userDir;
        }
    }

    public static String GetTempUsersDirectory( string id )
    {
        if( string.IsNullOrEmpty( id ) )
            return null;

        string[] splitIds = id.Split( new char[] { '@' } );
        if( splitIds != null && splitIds.Length == 2 )
        {
            string account = splitIds[0];
            string domain = splitIds[1];

            if( string.IsNullOrEmpty( TempDirectory ) )
                return null;

            string domainPath = System.IO.Path.Combine( TempDirectory, domain );
            if( !Directory.Exists( domainPath ) )
                Directory.CreateDirectory( domainPath );

            string uTempDir = System.IO.Path.Combine( domainPath, account );
            if( !Directory.Exists( uTempDir ) )
                Directory.CreateDirectory( uTempDir );
            return uTempDir;
        }
        else
        {
            string account = splitIds[0];
            if( string.IsNullOrEmpty( TempDirectory ) )
                return null;

            if( !TorlaNorConfigManager.ADMIN.Equals( account, StringComparison.OrdinalIgnoreCase ) )
                return null;

            string adminPath = System.IO.Path.Combine( TempDirectory, account );
            if( !Directory.Exists( adminPath ) )
                Directory.CreateDirectory( adminPath );
            return adminPath;
        }
    }
    /// <summary>
    /// Goes through ConfigManager, so it includes the session check and proxy validation. Any
    /// failure, such as a missing field or an unreachable service, is swallowed and gives null.
    /// </summary>
    public static string GetLicenseKey()
    {
        try
        {
            TorlaNorConfigManager cm = ConfigManager;
            return cm.Settings.GetSettingField<string>( "License Key" ).EffectiveValue;
        }
        catch( System.Exception ex )
        {
        }
        return null;
    }
    /// <summary>
    /// Same lookup and failure handling as GetLicenseKey, for the identity token setting.
    /// </summary>
    public static string GetLicenseIdentityToken()
    {
        try
        {
            TorlaNorConfigManager cm = ConfigManager;
            return cm.Settings.GetSettingField<string>( "License ID Token" ).EffectiveValue;
        }
        catch( System.Exception ex )
        {
        }

        return null;
    }

    /// <summary>
    /// All seven values are parsed before any is written. A missing key (KeyNotFoundException) or a
    /// bad value (FormatException) therefore leaves info untouched, and the error is swallowed.
    /// Convert.ToInt32 turns a null string into 0. Convert.ToBoolean accepts "true"/"false" in any
    /// case but rejects "1".
    /// </summary>
    public static void UpdateInfo( Dictionary<string, string> data, Dictionary<string, object> info )
    {
        try
        {
            int NoOfDomains = System.Convert.ToInt32( data["MN_NO_OF_DOMAINS"] );
            int NoOfMailboxes = System.Convert.ToInt32( data["MN_NO_OF_MAILBOXES"] );
            DateTime ASpamExpiryDate = WebAdmin_Utility.GetDateTimeFromDBString( data["MN_AS_EXPIRY_DATE"] );
            DateTime AVirusExpiryDate = WebAdmin_Utility.GetDateTimeFromDBString( data["MN_AV_EXPIRY_DATE"] );
            DateTime LicenseExpiryDate = WebAdmin_Utility.GetDateTimeFromDBString( data["MN_EXPIRY_DATE"] );
            bool haveAntiSpam = System.Convert.ToBoolean( data["MN_HAVE_ANTISPAM"] );
            bool haveAntiVirus = System.Convert.ToBoolean( data["MN_HAVE_ANTIVIRUS"] );
            info["MN_NO_OF_DOMAINS"] = NoOfDomains;
            info["MN_NO_OF_MAILBOXES"] = NoOfMailboxes;
            info["MN_AS_EXPIRY_DATE"] = ASpamExpiryDate;
            info["MN_AV_EXPIRY_DATE"] = AVirusExpiryDate;
            info["MN_EXPIRY_DATE"] = LicenseExpiryDate;
            info["MN_HAVE_ANTISPAM"] = haveAntiSpam;
            info["MN_HAVE_ANTIVIRUS"] = haveAntiVirus;
        }
        catch
        {
        }
    }

    /// <summary>
    /// Returns early on an empty argument or when either manager is null. Otherwise it looks up
    /// seven typed license setting fields by name without storing the results, and swallows any
    /// exception from the lookups.
    /// </summary>
    public static void UpdateSetting_bak( string key, string identityToken )
    {
        if( String.IsNullOrEmpty( key ) || string.IsNullOrEmpty( identityToken ) )
            return ;
        TorlaNorLicenseManager licMgr = LicenseManager;
        TorlaNorConfigManager configMgr = ConfigManager;
        if( licMgr == null || configMgr == null )
            return;
        try
        {
            configMgr.Settings.GetSettingField<int>("License No Of Domains");
            configMgr.Settings.GetSettingField<int>("License No Of Users");
            configMgr.Settings.GetSettingField<bool>("License Antispam Purchased");
            configMgr.Settings.GetSettingField<DateTime>("License Antispam Expiry Date");
            configMgr.Settings.GetSettingField<bool>("License Antivirus Purchased");
            configMgr.Settings.GetSettingField<DateTime>("License Antivirus Expiry Date");
            configMgr.Settings.GetSettingField<DateTime>("License Expiry Date");
        }
        catch( System.Exception ex )
        {
        }
    }
}
