/*
 * Connects the admin domain pages to the remote config manager. It lists domains, in full or one
 * page at a time, looks one up, and adds, renames or deletes domains. After a successful add or
 * delete, the same change is sent to the LDAP manager on a background thread whose outcome the
 * caller never sees. Failures inside the try blocks are swallowed and turned into empty lists,
 * null or false, or into a message through an out parameter. The ConfigManager read happens before
 * each try, so session and remoting errors from it reach the caller.
 */
using System;
using System.Collections.Generic;
using TaldaTec.TorlaNor.Config;
using System.Collections.ObjectModel;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.LDAP;
using System.Threading;
using LumenWorks.Framework.IO.Csv;

public static class WebAdmin_DomainXML
{
    /// <summary>
    /// Returns an empty read-only list, never null, when the manager is missing or the call fails.
    /// </summary>
    public static ReadOnlyCollection<TorlaNorDomainBase> LoadDomains()
    {
        TorlaNorConfigManager configManager = WebAdmin_Config.ConfigManager;
        ReadOnlyCollection<TorlaNorDomainBase> domains = new ReadOnlyCollection<TorlaNorDomainBase>( new List<TorlaNorDomainBase>() );
        try
        {
            if( configManager == null )
                return domains;

            return configManager.GetDomain( TorlaNorDomainBase.SortBy.DomainName, SortingDirection.Ascending );
        }
        catch( System.Exception ex )
        {
        }
        return domains;
    }

    public static ReadOnlyCollection<TorlaNorDomainBase> LoadDomains( int index, int pageSize, out int totalCount )
    {
        return LoadDomainsSortBy( index, pageSize, out totalCount, TorlaNorDomainBase.SortBy.DomainName, SortingDirection.Ascending );
    }

    /// <summary>
    /// The index is a zero-based page number, and the whole sorted list is fetched on every call
    /// and sliced here. Example with 23 domains and pageSize 10: index 1 gives diffIndex 13, count
    /// 10, items 10 to 19; index 2 gives diffIndex 3, count 3, items 20 to 22. An index past the
    /// end makes count negative and the page empty. A pageSize of 0 throws DivideByZeroException,
    /// which is swallowed, so totalCount is set but the page is empty.
    /// </summary>
    public static ReadOnlyCollection<TorlaNorDomainBase> LoadDomainsSortBy( int index, int pageSize, out int totalCount, TorlaNorDomainBase.SortBy sortBy, SortingDirection sortDir )
    {
        TorlaNorConfigManager configManager = WebAdmin_Config.ConfigManager;
        List<TorlaNorDomainBase> domains = new List<TorlaNorDomainBase>();
        totalCount = 0;
        try
        {
            if( configManager == null )
                return domains.AsReadOnly();
            ReadOnlyCollection<TorlaNorDomainBase> tmp = configManager.GetDomain( sortBy, sortDir );
            totalCount = tmp.Count;
            int diffIndex = totalCount - ( index * pageSize );
            int temp = diffIndex / pageSize;
            int count = temp > 0 ? pageSize : diffIndex;
            for( int i = 0, j = index * pageSize; i < count; i++, j++ )
            {
                domains.Add( tmp[j] );
            }
        }
        catch( System.Exception ex )
        {
        }
        return domains.AsReadOnly();
    }

    /// <summary>
    /// Null sorts before any domain, and names compare case-insensitively.
    /// </summary>
    public static int CompareByDomainName( TorlaNorDomainBase d1, TorlaNorDomainBase d2 )
    {
        if( d1 == null )
        {
            if( d2 == null )
                return 0;
            else
                return -1;
        }
        else if( d2 == null )
            return 1;

        return String.Compare( d1.DomainName, d2.DomainName, true );
    }

    public static TorlaNorDomainXML GetDomain( string name )
    {
        TorlaNorConfigManager configMgr = WebAdmin_Config.ConfigManager;
        if( configMgr == null ||
            string.IsNullOrEmpty( name ) )
            return null;

        try
        {   
            // The "as" cast gives null when the stored domain is not a TorlaNorDomainXML.
            return configMgr.GetDomain( name ) as TorlaNorDomainXML;
        }
        catch( System.Exception ex )
        {
        }

        return null;
    }

    public static bool AddDomain( string name, out string errormsg )
    {
        TorlaNorConfigManager configMgr = WebAdmin_Config.ConfigManager;
        errormsg = null;
        try
        {
            if( string.IsNullOrEmpty( name ) )
                throw new Exception( Resources.Translation.ExceptionDomainRequiredName );

            if( configMgr == null )
                throw new Exception( Resources.Translation.ExceptionConfigureNotFound );

            TorlaNorDomainXML domainXML = new TorlaNorDomainXML( name );
            // Registers the domain with the manager before saving it; a false result means nothing
            // is saved.
            bool domain = configMgr.AddDomain( domainXML );
            if( !domain )
                return false;

            // If the save fails, the domain is deleted again so the manager does not keep an
            // unsaved entry. The LDAP copy is only requested after a successful save.
            bool save = domainXML.Save();
            if( !save )
                configMgr.DeleteDomain( name );
            else{
                    AddDomainToLDAP( configMgr.GetDomain( name ) ); 
            }
            
            return save;
        }
        catch( System.Exception ex )
        {
            errormsg = ex.Message;
        }

        return false;
    }
 
    /// <summary>
    /// Runs the LDAP add on a new thread and returns at once. If LDAPManager gives null, the call
    /// inside the thread fails, and that error, like any other there, is swallowed.
    /// </summary>
    static private void AddDomainToLDAP(TorlaNorDomainBase domain)
    { 
        try
        {
               TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
                ThreadStart tStart = delegate
                {
                    try
                    {
                        lm.AddDomain( domain);
                    }
                    catch( System.Exception )
                    {
                    }
                };

                Thread t = new Thread( tStart );
                t.Start();
        }
        catch( System.Exception )
        {
        }
    }

    /// <summary>
    /// Unlike AddDomain, a missing config manager returns false with errormsg still null; oldname
    /// is passed on without being checked.
    /// </summary>
    public static bool EditDomain( string oldname, string newname, out string errormsg )
    {
        TorlaNorConfigManager configMgr = WebAdmin_Config.ConfigManager;
        errormsg = null;
        try
        {
            if( string.IsNullOrEmpty( newname ) )
                throw new Exception( Resources.Translation.ExceptionDomainRequiredName );

            if( configMgr == null )
                return false;
            
            return configMgr.EditDomain(oldname,newname);
        }
        catch( System.Exception ex )
        {
            errormsg = ex.Message;
        }

        return false;
    }

    public static bool DeleteDomain( string name )
    {
        TorlaNorConfigManager configMgr = WebAdmin_Config.ConfigManager;
        if( string.IsNullOrEmpty( name ) )
            return false;

        try
        {
            if( configMgr == null )
                return false;
            // Fetched before the delete so the domain object is still available to hand to LDAP
            // after the manager has removed it.
            TorlaNorDomainBase domain = configMgr.GetDomain( name );
            bool delDomain = configMgr.DeleteDomain( name);
            if( !delDomain )
                return false;
            DeleteDomainInLDAP(domain);
            // Returns true once the config delete succeeds, whatever happens to the background
            // LDAP delete.
            return true;
        }
        catch( System.Exception ex )
        {
        }
        return false;
    }

    /// <summary>
    /// Fire-and-forget like AddDomainToLDAP; all exceptions are swallowed.
    /// </summary>
    static private void DeleteDomainInLDAP(TorlaNorDomainBase domain)
    {
        try
        {
               TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
                ThreadStart tStart = delegate
                {
                    try
                    {
                        lm.DeleteDomain( domain );
                    }
                    catch( System.Exception ex )
                    { }
                };

                Thread t = new Thread( tStart );
                t.Start();
        }
        catch( System.Exception ex )
        { }
    }

    /// <summary>
    /// Only the "DomainName" column maps to a real sort. Any other field, or DomainName with a sort
    /// order that is neither ascending nor descending, leaves SortBy.None and Ascending.
    /// </summary>
    public static void GetSortData( GridSortExpression exp, out TorlaNorDomainBase.SortBy sortBy, out SortingDirection sortDir )
    {
        sortBy = TorlaNorDomainBase.SortBy.None;
        sortDir = SortingDirection.Ascending;

        switch( exp.FieldName )
        {
            case "DomainName":
                {
                    if( exp.SortOrder == GridSortOrder.Ascending )
                    {
                        sortBy = TorlaNorDomainBase.SortBy.DomainName;
                        sortDir = SortingDirection.Ascending;
                    }
                    else if( exp.SortOrder == GridSortOrder.Descending )
                    {
                        sortBy = TorlaNorDomainBase.SortBy.DomainName;
                        sortDir = SortingDirection.Descending;
                    }
                }
                break;
            default:
                sortBy = TorlaNorDomainBase.SortBy.None;
                sortDir = SortingDirection.Ascending;
                break;
        }
    }
}
