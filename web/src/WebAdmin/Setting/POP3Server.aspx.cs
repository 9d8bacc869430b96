/*
 * The page lets a system administrator view and edit a mail server's port list, maximum
 * connections, time out and SSL rules (IP, port, certificate). Each value is read and written
 * through the configuration manager under a name built from Protocol. On first load, SetData fills
 * the controls and copies the SSL rule list into session state under Protocol + "ServerSSL". Grid
 * binding, deletion and refresh then work on that session list, not on the configuration, until a
 * save. Client script triggers these actions through RadAjaxManager1_AjaxRequest. "SaveCurrent1"
 * writes each field via ChangeSetting and saves, and on any exception it restores a snapshot taken
 * before the writes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using TaldaTec.TorlaNor.Config;
using System.Web.Security;
using System.Net.Sockets;
using Telerik.Web.UI;
using System.Security.Cryptography.X509Certificates;

public partial class WebAdmin_Setting_POP3Server : CommonPage
{
    // The server the page sets: its settings are named after the protocol ("POP3 Server Port"...).
    // The IMAP server page derives from this page with its own two values.
    protected virtual TorlaNorSettings.SSL_PROTOCOL Protocol { get { return TorlaNorSettings.SSL_PROTOCOL.POP3; } }
    /// <summary>
    /// The single port the port list is reset to when the port's default box is checked on save.
    /// </summary>
    protected virtual ushort DefaultPort { get { return 110; } }

    #region Event Handling

    /// <summary>
    /// Only a SystemAdmin gets past the check: anyone else is redirected to the logout page with
    /// the response ended. Controls are filled only on the first request, so postbacks keep the
    /// user's unsaved edits and the session rule list.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        TorlaNorUser.AccessLevel level = WebAdmin_Utility.GetPermissionLevel(this.Page.User.Identity.Name);

        if (level != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            Response.Redirect("~/Logout.aspx", true);
            return;
        }

        if (!this.IsPostBack)
        {
            // The grid is translated before SetData binds it, so its headers are in the current
            // culture when rows first appear.
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());

            SetData();
        }
    }
   
    #endregion

    #region Handling logic

    /// <summary>
    /// Fills the page from the configuration, or returns with the controls left empty when no
    /// configuration manager is available. Each text box and the grid are disabled while their
    /// setting is locked.
    /// </summary>
    private void SetData()
    {            
        TorlaNorConfigManager configManager = WebAdmin_Config.ConfigManager;

        if (configManager == null)
        {
            return;
        }

        // Protocol is concatenated by its enum name, so for this page the names are "POP3 Server
        // Port", "POP3 Server Max Connections", "POP3 Server Time Out" and "POP3 Server SSL".
        TorlaNorSettingField<List<ushort>> port = configManager.Settings.GetSettingField<List<ushort>>(Protocol + " Server Port");
        TorlaNorSettingField<int> maxcon = configManager.Settings.GetSettingField<int>(Protocol + " Server Max Connections");
        TorlaNorSettingField<int> timeout = configManager.Settings.GetSettingField<int>(Protocol + " Server Time Out");
        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> ssoconfiglist = configManager.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(Protocol + " Server SSL");

        txtport.Text = WebAdmin_Setting.GetStringPorts(port.EffectiveValue);
        txtport.Enabled = !port.Locked;
        txtmaxcon.Text = maxcon.EffectiveValue.ToString();
        txtmaxcon.Enabled = !maxcon.Locked;
        txttimeout.Text = timeout.EffectiveValue.ToString();
        txttimeout.Enabled = !timeout.Locked;
        RadGrid1.Enabled = !ssoconfiglist.Locked;
        // The hidden field carries the SSL list's lock state to the page as "locked", or null when
        // unlocked.
        chklocked.Value = (ssoconfiglist.Locked == true ? "locked" : null);

        // Each setting-info control shows one field's state; inheriting and apply are turned off
        // for all four, and locking is offered only where the current user may lock that field.
        sinfo1.SetSetting<List<ushort>>(port);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<List<ushort>>(port, this.Page.User.Identity.Name);
        sinfo2.SetSetting<int>(maxcon);
        sinfo2.EnableInheriting = false;
        sinfo2.EnableApply = false;
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<int>(maxcon, this.Page.User.Identity.Name);
        sinfo3.SetSetting<int>(timeout);
        sinfo3.EnableInheriting = false;
        sinfo3.EnableApply = false;
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<int>(timeout, this.Page.User.Identity.Name);
        sinfo4.SetSetting<List<TorlaNorSettingField<Dictionary<string, object>>>>(ssoconfiglist);
        sinfo4.EnableInheriting = false;
        sinfo4.EnableApply = false;
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock<List<TorlaNorSettingField<Dictionary<string, object>>>>(ssoconfiglist, this.Page.User.Identity.Name);

        // A new list holds the same rule objects as the configuration's effective value. Removals
        // made by DeleteData therefore change only this copy, but the rule fields inside it are
        // shared references.
        List<TorlaNorSettingField<Dictionary<string, object>>> ssolist = new List<TorlaNorSettingField<Dictionary<string, object>>>(ssoconfiglist.EffectiveValue.Count);
        ssolist.AddRange(ssoconfiglist.EffectiveValue);
        // The key includes the protocol, so this page and the IMAP page derived from it keep
        // separate rule lists in one session.
        Session[Protocol + "ServerSSL"] = ssolist;

        // Rebind makes the grid raise NeedDataSource, which reads the session list just stored.
        RadGrid1.Rebind();
    }

    /// <summary>
    /// Builds grid rows from the session rule list, or binds an empty list when there is none.
    /// Without sort or filter it serves one page itself and sets VirtualItemCount to the full
    /// count, so the pager still shows every page. For example, 23 rules with page size 10 on page
    /// index 2 give 23 − 20 = 3 remaining, 3 / 10 = 0 full pages, so 3 rows (indices 20–22). On
    /// page 0, 23 / 10 = 2 &gt; 0, so a full 10 rows are shown.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (Session[Protocol + "ServerSSL"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_SSLConfigField>();
            return;
        }

        List<TorlaNorSettingField<Dictionary<string, object>>> sslconfiglist = Session[Protocol + "ServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
        List<WebAdmin_SSLConfigField> list = new List<WebAdmin_SSLConfigField>();

        int nFetchingItem = sslconfiglist.Count;
        int iPageIndex = RadGrid1.CurrentPageIndex;
        int iPageSize = this.RadGrid1.PageSize;

        int nNumberOfItem = nFetchingItem - iPageIndex * iPageSize;
        int nNumberOfPage = nNumberOfItem / iPageSize;
        int nShownItem = nNumberOfPage > 0 ? iPageSize : nNumberOfItem;

        // When sorting or filtering is active, every rule is handed to the grid so it sorts or
        // filters across the whole set rather than one page.
        if (ShouldApplySortFilterOrGroup())
        {
            for (int i = 0; i < sslconfiglist.Count; i++)
            {
                TorlaNorSettingField<Dictionary<string, object>> ssoconfig = sslconfiglist[i];
                TorlaNorSettingField<string> sso_ip = ssoconfig.EffectiveValue["SSL Config Rule IP"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<ushort> sso_port = ssoconfig.EffectiveValue["SSL Config Rule Port"] as TorlaNorSettingField<ushort>;
                TorlaNorSettingField<string> sso_cer = ssoconfig.EffectiveValue["SSL Config Rule Certificate"] as TorlaNorSettingField<string>;

                // Each row records its position in the session list; DeleteData reads it back
                // through the row's "Index" data key to find which rule to remove.
                WebAdmin_SSLConfigField ssofield = new WebAdmin_SSLConfigField(sso_ip.EffectiveValue, sso_port.EffectiveValue, sso_cer.EffectiveValue, i);
                list.Add(ssofield);
            }

            RadGrid1.VirtualItemCount = nFetchingItem;
            RadGrid1.DataSource = list;
        }
        else
        {
            for (int i = 0, iEtrayIndex = iPageIndex * iPageSize; i < nShownItem; i++, iEtrayIndex++)
            {
                TorlaNorSettingField<Dictionary<string, object>> ssoconfig = sslconfiglist[iEtrayIndex];
                TorlaNorSettingField<string> sso_ip = ssoconfig.EffectiveValue["SSL Config Rule IP"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<ushort> sso_port = ssoconfig.EffectiveValue["SSL Config Rule Port"] as TorlaNorSettingField<ushort>;
                TorlaNorSettingField<string> sso_cer = ssoconfig.EffectiveValue["SSL Config Rule Certificate"] as TorlaNorSettingField<string>;

                // The paged branch records the absolute list index, not the row's position on the
                // page, so deletion works from any page.
                WebAdmin_SSLConfigField ssofield = new WebAdmin_SSLConfigField(sso_ip.EffectiveValue, sso_port.EffectiveValue, sso_cer.EffectiveValue, iEtrayIndex);
                list.Add(ssofield);
            }

            RadGrid1.VirtualItemCount = nFetchingItem;
            RadGrid1.DataSource = list;
        }
    }

    /// <summary>
    /// True when a filter expression is set or at least one sort expression exists.
    /// </summary>
    public Boolean ShouldApplySortFilterOrGroup()
    {
        return (RadGrid1.MasterTableView.FilterExpression != "" || (RadGrid1.MasterTableView.SortExpressions.Count > 0));
    }

    #region Java Script Handling

    /// <summary>
    /// Dispatches commands sent by client script; an empty argument or an unknown command does
    /// nothing.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        switch (e.Argument)
        {
            case "Delete":
                DeleteData();
                break;
            case "RebindAndNavigate":
                // When the current page shows exactly PageSize rows, the grid advances one page
                // before rebinding, so rows beyond a full page come into view.
                if (RadGrid1.Items.Count == RadGrid1.PageSize)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
                }
                RadGrid1.Rebind();
                break;
            // Locks the SSL list in the page only: the grid and sinfo4's visible and default
            // options are turned off, and the hidden field is marked "locked". Nothing is saved
            // until SaveCurrent1.
            case "DisableGrid":
                RadGrid1.Enabled = false;
                chklocked.Value = "locked";
                sinfo4.EnableInheriting = false;
                sinfo4.EnableVisible = false;
                sinfo4.EnableApply = false;
                sinfo4.EnableSetToDefault = false;
                break;
            // Reverses DisableGrid; the hidden field is set to "" here, whereas SetData uses null
            // for the unlocked state.
            case "EnableGrid":
                RadGrid1.Enabled = true;
                chklocked.Value = "";
                sinfo4.EnableInheriting = false;
                sinfo4.EnableVisible = true;
                sinfo4.EnableApply = false;
                sinfo4.EnableSetToDefault = true;
                break;
            case "Rebind":
                RadGrid1.Rebind();
                break;
            // Reloads the rules from the configuration into session, discarding unsaved additions
            // or deletions, then redraws the grid.
            case "RebindGrid":
                RefreshData();
                RadGrid1.Rebind();
                break;
            case "SaveCurrent1":
                SavePOP3Server();
                // SetData runs after the save so the controls and session list reflect the stored
                // configuration, or the restored one if the save failed.
                SetData();
                break;
        }
    }

    #endregion

    /// <summary>
    /// Removes the selected rules from the session list. Their stored indices are sorted ascending,
    /// and each index is reduced by the number of rules already removed, because every removal
    /// shifts later items down. For example, selecting 2, 5 and 7 removes index 2, then 5 − 1 = 4,
    /// then 7 − 2 = 5, which are the original 5th and 7th rules.
    /// </summary>
    private void DeleteData()
    {
        if (Session[Protocol + "ServerSSL"] == null)
        {
            return;
        }

        int count = 0;

        //Get Selected checkbox GridItem
        List<int> iSelectedTable = new List<int>();
        List<TorlaNorSettingField<Dictionary<string, object>>> ssolist = Session[Protocol + "ServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;

        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            string index = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Index"].ToString();
            int sslindex = Convert.ToInt32(index);
            iSelectedTable.Add(sslindex);
        }

        iSelectedTable.Sort();

        for (int i = 0; i < iSelectedTable.Count; i++)
        {
            int ndx = iSelectedTable[i];

            if (count == 0)
            {
                ssolist.RemoveAt(ndx);
            }
            else
            {
                ssolist.RemoveAt(ndx - count);
            }

            count++;
        }

        if (count > 0)
        {
            // When every row on the current page was deleted, the grid steps back one page, unless
            // it is already on the first page, so it does not land on an empty page.
            if (count == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex - 1;
                }
                else
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
                }
            }
            
            // The list was changed in place; storing it again leaves the same object under the
            // key.
            Session[Protocol + "ServerSSL"] = ssolist;
            RadGrid1.Rebind();
        }
    }

    /// <summary>
    /// Rebuilds the session rule list from the configuration's current SSL setting. It returns
    /// without touching the session when no configuration manager is available.
    /// </summary>
    private void RefreshData()
    {
        TorlaNorConfigManager configManager = WebAdmin_Config.ConfigManager;

        if (configManager == null)
        {
            return;
        }

        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> ssoconfiglist = configManager.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(Protocol + " Server SSL");

        if (Session[Protocol + "ServerSSL"] != null)
        {
            (Session[Protocol + "ServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>).Clear();
        }

        // Each rule is rebuilt from a fresh default Protocol SSL template, with only the setting
        // values copied across. This means the session list holds new field objects rather than
        // the configuration's own ones.
        List<TorlaNorSettingField<Dictionary<string, object>>> newssolist = new List<TorlaNorSettingField<Dictionary<string, object>>>(ssoconfiglist.EffectiveValue.Count);

        // Rules are rebuilt in the configuration's order, so list index i still matches the row
        // index used by the grid and DeleteData.
        for (int i = 0; i < ssoconfiglist.EffectiveValue.Count; i++)
        {
            //
            //Default  configure
            //
            TorlaNorSettingField<Dictionary<string, object>> templeconfig = configManager.Settings.GetSSLConfig(Protocol);
            TorlaNorSettingField<string> config_ip = templeconfig.EffectiveValue["SSL Config Rule IP"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<ushort> config_port = templeconfig.EffectiveValue["SSL Config Rule Port"] as TorlaNorSettingField<ushort>;
            TorlaNorSettingField<string> config_cer = templeconfig.EffectiveValue["SSL Config Rule Certificate"] as TorlaNorSettingField<string>;

            //
            //Copy from ssoconfiglist
            //
            TorlaNorSettingField<string> sso_ip = ssoconfiglist.EffectiveValue[i].EffectiveValue["SSL Config Rule IP"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<ushort> sso_port = ssoconfiglist.EffectiveValue[i].EffectiveValue["SSL Config Rule Port"] as TorlaNorSettingField<ushort>;
            TorlaNorSettingField<string> sso_cer = ssoconfiglist.EffectiveValue[i].EffectiveValue["SSL Config Rule Certificate"] as TorlaNorSettingField<string>;

            //
            //Exchange
            //
            config_ip.SettingValue = sso_ip.SettingValue;
            // Only the SettingValue is copied, so each new rule keeps the template's other field
            // state.
            config_port.SettingValue = sso_port.SettingValue;
            config_cer.SettingValue = sso_cer.SettingValue;
            newssolist.Add(templeconfig);
        }

        // The rebuilt list replaces the one under the key; the previous list object was emptied
        // above.
        Session[Protocol + "ServerSSL"] = newssolist;
    }

    /// <summary>
    /// Saves all four fields. Their values and lock, visibility and locked-by state are captured
    /// first, so any failure in the writes or the save can put them back. When no configuration
    /// manager exists, only an error message is shown.
    /// </summary>
    private void SavePOP3Server()
    {
        TorlaNorConfigManager configManager = WebAdmin_Config.ConfigManager;

        if (configManager == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        TorlaNorSettingField<List<ushort>> port = configManager.Settings.GetSettingField<List<ushort>>(Protocol + " Server Port");
        TorlaNorSettingField<int> maxcon = configManager.Settings.GetSettingField<int>(Protocol + " Server Max Connections");
        TorlaNorSettingField<int> timeout = configManager.Settings.GetSettingField<int>(Protocol + " Server Time Out");
        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> ssoconfiglist = configManager.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(Protocol + " Server SSL");

        // The port list is copied element by element because the default path below clears
        // port.SettingValue in place; keeping only a reference would leave nothing to restore.
        List<ushort> tmpPort = new List<ushort>(port.SettingValue.Count);
        int tmpMaxCon = maxcon.SettingValue;
        int tmpTimeOut = timeout.SettingValue;
        List<TorlaNorSettingField<Dictionary<string, object>>> tmpsscoconfiglist = new List<TorlaNorSettingField<Dictionary<string, object>>>(ssoconfiglist.EffectiveValue.Count);

        // Array positions 0–3 stand for port, max connections, time out and SSL list, in the order
        // the RestoreSetting calls read them.
        bool[] bLocked = new bool[] { port.Locked, maxcon.Locked, timeout.Locked, ssoconfiglist.Locked };
        bool[] bVisible = new bool[] { port.Visible, maxcon.Visible, timeout.Visible, ssoconfiglist.Visible };
        string[] strLockedby = new string[] { port.LockedBy, maxcon.LockedBy, timeout.LockedBy, ssoconfiglist.LockedBy };

        try
        {

            tmpPort.AddRange(port.SettingValue);
            // Copy the rule list before anything can throw or ChangeSetting replaces it with the
            // session list, so that a failed save puts the old rules back.
            tmpsscoconfiglist.AddRange(ssoconfiglist.EffectiveValue);
            List<ushort> defaultPorts = new List<ushort>();
            defaultPorts.Add(DefaultPort);
            // With the default box checked, the current port list is emptied before ChangeSetting
            // applies the one-port default.
            if (sinfo1.DefaultChecked)
            {
                port.SettingValue.Clear();
            }
            // The page's DefaultPort is applied when the default box is checked.
            ChangeSetting<List<ushort>>(port, this.sinfo1, WebAdmin_Setting.GetPorts(txtport.Text), defaultPorts);
            // An empty box keeps the current effective value; non-numeric text makes
            // Convert.ToInt32 throw, which leads to the restore path. The defaults applied are 50
            // connections and a time out of 60.
            ChangeSetting<int>(maxcon, this.sinfo2, string.IsNullOrEmpty(txtmaxcon.Text) ? maxcon.EffectiveValue : Convert.ToInt32(txtmaxcon.Text), 50);
            ChangeSetting<int>(timeout, this.sinfo3, string.IsNullOrEmpty(txttimeout.Text) ? timeout.EffectiveValue : Convert.ToInt32(txttimeout.Text), 60);
            ChangeSetting(ssoconfiglist, this.sinfo4);

            // A false result is turned into an exception so a failed save goes through the same
            // restore and error message as a thrown one.
            bool bret = configManager.Settings.Save();

            if (bret)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex)
        {
            // Each field gets back its captured value, visibility and lock state.
            RestoreSetting<List<ushort>>(port, bLocked[0], bVisible[0], strLockedby[0], tmpPort);
            RestoreSetting<int>(maxcon, bLocked[1], bVisible[1], strLockedby[1], tmpMaxCon);
            RestoreSetting<int>(timeout, bLocked[2], bVisible[2], strLockedby[2], tmpTimeOut);
            RestoreSetting<List<TorlaNorSettingField<Dictionary<string, object>>>>(ssoconfiglist, bLocked[3], bVisible[3], strLockedby[3], tmpsscoconfiglist);

            // The exception text is passed through FormatMessage before being shown.
            RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + WebAdmin_Utility.FormatMessage(ex.Message) + "\");");
        }
    }

    /// <summary>
    /// Applies one control's choice to a field. A checked default box sets defval; otherwise it
    /// sets the visibility and, when OverridingOrInheriting, val. The same step runs before and
    /// after DoLocking. A field being locked gets its value before the lock. A field that DoLocking
    /// unlocks gets it afterwards, since the first pass was skipped while it was still locked.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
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
        catch (Exception e)
        {
            throw e;
        }
    }

    
    /// <summary>
    /// The same two-pass order as the generic overload, for the SSL list. A default resets the
    /// field's properties and sets an empty rule list. An override assigns the session list object
    /// itself, and is skipped when the session holds no list.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> s, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
                }
                else
                {
                    s.Visible = sinfo.visible;

                    if (sinfo.OverridingOrInheriting && Session[Protocol + "ServerSSL"] != null)
                    {
                        List<TorlaNorSettingField<Dictionary<string, object>>> ssoconfiglist = Session[Protocol + "ServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
                        s.SettingValue = ssoconfiglist;
                    }
                }
            }

            sinfo.DoLocking<List<TorlaNorSettingField<Dictionary<string, object>>>>(s);

            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
                }
                else
                {
                    s.Visible = sinfo.visible;

                    if (sinfo.OverridingOrInheriting && Session[Protocol + "ServerSSL"] != null)
                    {
                        List<TorlaNorSettingField<Dictionary<string, object>>> ssoconfiglist = Session[Protocol + "ServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
                        s.SettingValue = ssoconfiglist;
                    }
                }
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// Puts a field back after a failed save, by comparing its lock state then and now. A field
    /// locked before but unlocked now gets its value back and is relocked with the original
    /// locked-by name. A field unlocked before but locked now is unlocked as the current user and
    /// restored only if that unlock succeeds. A field unlocked in both cases is simply restored. A
    /// field locked in both cases is left as it is.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        try
        {
            string username = this.Page.User.Identity.Name;

            // `&` on two bools evaluates both sides and gives the same result as `&&`.
            if (locked & !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }

            if (!locked & s.Locked)
            {
                WebAdmin_Utility.Unlock<T>(s, username);

                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }

            if (!locked & !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
            }
        }
        catch
        {
        }
    }

    #endregion
}
