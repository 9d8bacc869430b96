/*
 * Shows and saves two LDAP server settings on an admin page: the list of listening ports and
 * whether personal address books are published. Page_Load sends anyone who is not a system
 * administrator to logout and fills the controls on the first request. An AJAX request with
 * argument "SaveCurrent1" runs SaveLDAPServer and then SetData to refresh the form. Saving works
 * in steps. It snapshots each setting's value, lock, visibility and locker, applies the form
 * through ChangeSetting, and saves the configuration. It then passes the first port to the LDAP
 * manager. Any exception restores the snapshots, and the outcome goes back as a ShowError script.
 */
using System;
using System.Collections.Generic;

using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using Telerik.Web.UI;
using System.Web.Configuration;
using System.Net.Sockets;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.LDAP;
using Resources;

public partial class WebAdmin_Setting_LDAPServer : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // Only the SystemAdmin level passes; the return stops the rest of the page code for
        // everyone else.
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            Response.Redirect("~/Logout.aspx");
            return;
        }

        if (!IsPostBack)
        {
            SetData();
        }
    }

    void SetData()
    {
        TorlaNorConfigManager config = WebAdmin_Config.ConfigManager;

        // Without a configuration the controls keep their markup defaults.
        if (config == null)
        {
            return;
        }

        TorlaNorSettingField<List<ushort>> s_port = config.Settings.GetSettingField<List<ushort>>("LDAP Server Port");
        TorlaNorSettingField<bool> s_PublishPersPab = config.Settings.GetSettingField<bool>("LDAP Server Publish Personal Address Book");

        txtport.Text = WebAdmin_Setting.GetStringPorts(s_port.EffectiveValue);
        txtport.Enabled = !s_port.Locked;

        chk1.Checked = s_PublishPersPab.EffectiveValue;
        // SaveLDAPServer reads this hidden input rather than chk1, so it must mirror the checkbox
        // as "checked" or null.
        chk1_hiddeninp.Value = chk1.Checked ? "checked" : null;
        chk1.Disabled = s_PublishPersPab.Locked;
        lblchk1.Disabled = s_PublishPersPab.Locked;

        // Inheriting and apply are turned off, and the lock control is offered only when
        // CanAccessLock allows the current user.
        sinfo1.SetSetting(s_port);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(s_port, Page.User.Identity.Name);

        sinfo2.SetSetting(s_PublishPersPab);
        sinfo2.EnableInheriting = false;
        sinfo2.EnableApply = false;
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock(s_PublishPersPab, Page.User.Identity.Name);
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        switch (e.Argument)
        {
            // Other arguments are ignored. The SetData call afterwards reloads the controls with
            // whatever values the save left in place, including restored ones.
            case "SaveCurrent1":
                SaveLDAPServer();
                SetData();
                break;
        }
    }


    void SaveLDAPServer()
    {
        TorlaNorConfigManager config = WebAdmin_Config.ConfigManager;

        if (config == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        TorlaNorSettingField<List<ushort>> s_port = config.Settings.GetSettingField<List<ushort>>("LDAP Server Port");
        TorlaNorSettingField<Boolean> s_PublishPersPab = config.Settings.GetSettingField<Boolean>("LDAP Server Publish Personal Address Book");

        // tmp_port is its own list, filled inside the try. Clearing s_port.SettingValue later
        // therefore does not empty the copy used for rollback.
        List<ushort> tmp_port = new List<ushort>(s_port.SettingValue.Count);
        bool tmp_PublishPersPab = s_PublishPersPab.SettingValue;


        // Index 0 holds the port setting and index 1 holds the publish flag, matching the
        // RestoreSetting calls in the catch.
        bool[] tmp_locked = new bool[2] { s_port.Locked, s_PublishPersPab.Locked };
        bool[] tmp_visible = new bool[2] { s_port.Visible, s_PublishPersPab.Visible };
        string[] tmp_lockedby = new string[2] { s_port.LockedBy, s_PublishPersPab.LockedBy };

        try
        {
            tmp_port.AddRange(s_port.SettingValue);


            // The default port list is the single well-known LDAP port 389.
            List<ushort> defeVal = new List<ushort>();
            defeVal.Add(389);
            if (sinfo1.DefaultChecked)
            {
                s_port.SettingValue.Clear();   
            }
            ChangeSetting(s_port, sinfo1, WebAdmin_Setting.GetPorts(txtport.Text), defeVal);

            ChangeSetting(s_PublishPersPab, sinfo2, chk1_hiddeninp.Value == "checked", false);



            // A false result is turned into an exception so the catch rolls the in-memory settings
            // back.
            bool saveresult = config.Settings.Save();

            if (saveresult)
            {
                // UpdateLDAPPort returns null on success or an exception message. Both branches
                // report that the settings were saved, so the configuration stays saved even when
                // the port update fails.
                string isgood = UpdateLDAPPort(s_port.SettingValue);
                if (string.IsNullOrEmpty(isgood))
                {
                    RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "<br />" + Resources.Translation.ExceptionLdapRestartServer + "\");");
                }
                else
                {
                    RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "<br />" + Resources.Translation.ExceptionLdapServerPort + WebAdmin_Utility.FormatMessage(isgood) + "\");");
                }
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception exception)
        {
            // Rollback changes only the in-memory fields; Save is not called again.
            RestoreSetting(s_port, tmp_locked[0], tmp_visible[0], tmp_lockedby[0], tmp_port);
            RestoreSetting(s_PublishPersPab, tmp_locked[1], tmp_visible[1], tmp_lockedby[1], tmp_PublishPersPab);

            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(exception.Message)));
        }
    }

    /// <summary>
    /// The form is applied both before and after DoLocking, so a change lands whichever way the
    /// lock moves. Example: a field that starts locked and is unlocked by the user skips the first
    /// block, DoLocking unlocks it, and the second block sets the value. With the default box
    /// checked, SetDefault(defval) is used. Otherwise visibility is copied, and the value is
    /// replaced only when OverridingOrInheriting is set.
    /// </summary>
    void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting)
                    {
                        s.SettingValue = val;
                    }
                }
            }

            sinfo.DoLocking<T>(s);

            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting)
                    {
                        s.SettingValue = val;
                    }
                }
            }

        }
        catch (Exception exc)
        {
            throw exc;
        }
    }

    /// <summary>
    /// Three cases are handled. A setting that was locked and is now unlocked gets its old value
    /// back and is relocked under its original locker. One that was unlocked and is now locked is
    /// unlocked as the current user and restored if that worked. One that is unlocked in both
    /// states is simply restored. Errors are swallowed so the caller can still send its message.
    /// </summary>
    void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        try
        {
            string by = Page.User.Identity.Name;
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock(s, lockedby);
            }

            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock(s, by);
                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }

            if (!locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
            }
        }
        catch
        {
        }
    }

    string UpdateLDAPPort(List<ushort> ls)
    {
        TorlaNorLDAPManager manager = null;
        try
        {
            manager = WebAdmin_Config.LDAPManager; 
                        
            // The directory manager's name and password are the site's appSettings (web.config).
            string username = WebConfigurationManager.AppSettings["LDAPManagerName"];
            string password = WebConfigurationManager.AppSettings["LDAPManagerPassword"];
            // Only the first port is passed, as a string. An empty list throws here, and that
            // message is returned.
            manager.SetLdapNamePass(username, password, string.Format("{0}", ls[0]));
            return null;
        }
        catch(Exception exc)
        {
            return exc.Message;
        }
    }
}
