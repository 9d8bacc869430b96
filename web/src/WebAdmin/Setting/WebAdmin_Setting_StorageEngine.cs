/*
 * An admin page for system administrators that shows and edits two storage engine settings, a port
 * and a path, taken from the shared config manager. On first load SetData fills the text boxes and
 * the two setting-info controls. An AJAX request with the argument "SaveCurrent1" saves and then
 * reloads. Saving first records each field's stored value, lock state, visibility and lock owner.
 * It then applies the edits through ChangeSetting, and on any exception RestoreSetting puts those
 * recorded values back before the message is sent to the client script.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Setting_StorageEngine : CommonPage
{
  protected void Page_Load( object sender, EventArgs e )
  {
    // Anyone below system admin is sent to the logout page, and the one-argument Response.Redirect
    // ends the response there.
    if ( WebAdmin_Utility.GetPermissionLevel( Page.User.Identity.Name ) != TorlaNorUser.AccessLevel.SystemAdmin )
    {
      Response.Redirect( "~/Logout.aspx" );
    }
    // Postbacks skip SetData so the values the user has typed are not overwritten before the save
    // handler reads them.
    if ( ! IsPostBack )
    {
      SetData();
    }
  }

  private void SetData()
  {
    TorlaNorConfigManager cman = WebAdmin_Config.ConfigManager;
    if ( null == cman ) return;

    TorlaNorSettingField<UInt16> iPort = cman.Settings.GetSettingField<UInt16>( "Storage Engine Port" );
    TorlaNorSettingField<string> sPath = cman.Settings.GetSettingField<string>( "Storage Engine Path" );
    
    txtport.Text = iPort.EffectiveValue.ToString();
    // Locked fields are shown with their effective value but cannot be edited.
    txtport.Enabled = !iPort.Locked;

    txtpath.Text = sPath.EffectiveValue;
    txtpath.Enabled = !sPath.Locked;

    sinfo1.SetSetting<UInt16>( iPort );
    // Inheriting and apply are turned off on both info controls; the lock option appears only if
    // the user may lock that field.
    sinfo1.EnableInheriting = false;
    sinfo1.EnableApply = false;
    sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<UInt16>( iPort,  Page.User.Identity.Name );
    
    sinfo2.SetSetting<string>( sPath );
    sinfo2.EnableInheriting = false;
    sinfo2.EnableApply = false;
    sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<string>( sPath, Page.User.Identity.Name );
  }
  protected void RadAjaxManager1_AjaxRequest( object sender, AjaxRequestEventArgs e )
  {
    if ( string.IsNullOrEmpty( e.Argument ) ) return;

    if ( e.Argument == "SaveCurrent1" )
    {
      SaveStorageEngine();
      // Reloading after the save shows the saved state, or the restored state if the save failed.
      SetData();
    }
  }

  private void SaveStorageEngine()
  {
    TorlaNorConfigManager config = WebAdmin_Config.ConfigManager;
    if ( null == config )
    {
      RadAjaxManager1.ResponseScripts.Add( "ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');" );
      return;
    }

    // save the original value locked, visible and lockby.
    TorlaNorSettingField<UInt16> iPort = config.Settings.GetSettingField<UInt16>( "Storage Engine Port" );
    TorlaNorSettingField<string> sPath = config.Settings.GetSettingField<string>( "Storage Engine Path" );

    // SettingValue is recorded rather than EffectiveValue, so a rollback writes back the stored
    // value itself.
    UInt16 tPort = iPort.SettingValue;
    string tPath = sPath.SettingValue;

    bool[] locked = new bool[] { iPort.Locked, sPath.Locked };
    bool[] visible = new bool[] { iPort.Visible, sPath.Visible };
    string[] lockedbylocked = new string[] { iPort.LockedBy, sPath.LockedBy };

    try
    {
      // An empty box keeps the current effective value. Non-numeric text, or a number above 65535
      // such as "70000", makes Convert.ToUInt16 throw, and the catch below rolls both fields back.
      UInt16 sport = string.IsNullOrEmpty( txtport.Text ) ? iPort.EffectiveValue : Convert.ToUInt16( txtport.Text );
      string spath = string.IsNullOrEmpty( txtpath.Text ) ? sPath.EffectiveValue : txtpath.Text;

      // storage engine port
      ChangeSetting<UInt16>( iPort, sinfo1, sport, 12080 );
      ChangeSetting<string>( sPath, sinfo2, spath, "");

      bool bsaved = config.Settings.Save();
      // A false result from Save is turned into an exception so that the same rollback path runs.
      if ( bsaved ) RadAjaxManager1.ResponseScripts.Add( "ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");" );
      else throw new Exception( Resources.Translation.ErrMsgUpdatedFailed );
    }
    catch ( Exception ex )
    {
      RestoreSetting<UInt16>( iPort, locked[0], visible[0], lockedbylocked[0], tPort );
      RestoreSetting<string>( sPath, locked[1], visible[1], lockedbylocked[1], tPath );
      RadAjaxManager1.ResponseScripts.Add( string.Format( "ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage( ex.Message ) ) );
    }
  }
  
  /// <summary>
  /// Applies the edit both before and after DoLocking. The first pass writes the value while the
  /// field is still unlocked, and the second covers a field that DoLocking has just unlocked.
  /// Checking Default replaces the value with defval.
  /// </summary>
  private void ChangeSetting<T>( TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval )
  {
    try
    {
      // set value for non-locked item from external controls
      if ( ! s.Locked )
      {
        if ( sinfo.DefaultChecked ) s.SetDefault( defval );
        else
        {
          s.Visible = sinfo.visible;
          if ( sinfo.OverridingOrInheriting ) s.SettingValue = val;
        }
      }

      // update the locking and unlock the lock
      sinfo.DoLocking<T>( s );

      // re-load the setting
      if ( ! s.Locked )
      {
        if ( sinfo.DefaultChecked ) s.SetDefault( defval );
        else
        {
          s.Visible = sinfo.visible;
          if ( sinfo.OverridingOrInheriting ) s.SettingValue = val;
        }
      }
    }
    catch ( Exception e )
    {
      throw e;
    }
  }

  /// <summary>
  /// Restores the recorded state by comparing the old lock with the current one. It relocks under
  /// the old owner, unlocks as the current user, or writes the values directly; a field that was
  /// locked and is still locked is left as it is. All exceptions are swallowed, so the second field
  /// and the error report still run.
  /// </summary>
  private void RestoreSetting<T>( TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp )
  {
    try
    {
      string name = Page.User.Identity.Name;

      if ( locked && !s.Locked )
      {
        s.Visible = visible;
        s.SettingValue = tmp;
        WebAdmin_Utility.Lock<T>( s, lockedby );
      }

      if ( !locked && s.Locked )
      {
        WebAdmin_Utility.Unlock<T>( s, name ); // may throw an exception
        if ( !s.Locked )
        {
          s.Visible = visible;
          s.SettingValue = tmp;
        }
      }

      if ( !locked && !s.Locked )
      {
        s.Visible = visible;
        s.SettingValue = tmp;
      }
    }
    catch { }
  }
}
