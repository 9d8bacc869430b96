/*
 * Lets a system administrator view and edit the SMTP server settings held by the configuration
 * manager: mode, ports, time-out, maximum connections, the SSL rule list, VRFY support and maximum
 * mail size. SetData copies each setting field into its control and its setting-info control, and
 * keeps a working copy of the SSL rules in the session under "SMTPServerSSL". The grid pages that
 * session list, and AJAX requests rebind it, delete rows from it or reload it from the stored
 * configuration. Saving takes a snapshot of each field's value, lock and visibility, writes the
 * form values through ChangeSetting, calls Save, and puts the snapshot back if any step throws.
 */
#region

using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;

#endregion

public partial class WebAdmin_Setting_SMTPServer : CommonPage
{
    #region Events

    /// <summary>
    /// Runs on every request, so the access check also covers postbacks and AJAX requests. The
    /// controls are filled only on the first load, so values the user has typed survive postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Any user below SystemAdmin is sent to the logout page. Passing true ends the response,
        // so nothing after the redirect runs for that user.
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            Response.Redirect("~/Logout.aspx", true);
        }
        if (!IsPostBack)
        {
            // The grid is translated and the mode list is filled before SetData, because SetData
            // selects the mode by index in DropDownServerMode.
            TransalationTool.Transalate_Grid(RadGrid1,
                GetCurrentCulture());
            WebAdmin_Setting.LoadServerMode(DropDownServerMode);

            SetData();
        }
    }


    #region Data

    /// <summary>
    /// Reads the seven SMTP setting fields and shows each one's effective value, disabling any
    /// control whose field is locked. Each setting-info control gets its field, has inheriting and
    /// apply turned off, and allows locking only when CanAccessLock permits it for the current
    /// user. If the configuration manager is null, every control keeps its current state.
    /// </summary>
    private void SetData()
    {
        TorlaNorConfigManager configMgr = WebAdmin_Config.ConfigManager;
        if (null == configMgr)
        {
            return;
        }

        TorlaNorSettingField<byte> mode = configMgr.Settings.GetSettingField<byte>("SMTP Server Mode");
        TorlaNorSettingField<List<ushort>> ports = configMgr.Settings.GetSettingField<List<ushort>>("SMTP Server Port");
        TorlaNorSettingField<int> timeout = configMgr.Settings.GetSettingField<int>("SMTP Server Time Out");
        TorlaNorSettingField<int> maxcon = configMgr.Settings.GetSettingField<int>("SMTP Server Max Connections");
        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> ssl =
            configMgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(
                "SMTP Server SSL");

        TorlaNorSettingField<byte> supportvrfy = configMgr.Settings.GetSettingField<byte>(
            "SMTP Server Support VRFY");
        TorlaNorSettingFieldMaximumLimitInt maxmailsize =
            configMgr.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(
                "SMTP Server Max Mail Size");

        // The mode byte is used directly as the list index, so the order of items loaded by
        // LoadServerMode must match the stored mode values.
        DropDownServerMode.SelectedIndex = mode.EffectiveValue;
        DropDownServerMode.Enabled = !mode.Locked;

        txtport.Text = WebAdmin_Setting.GetStringPorts(ports.EffectiveValue);
        txtport.Enabled = !ports.Locked;

        txttimeout.Text = timeout.EffectiveValue.ToString();
        txttimeout.Enabled = !timeout.Locked;

        txtmaxcon.Text = maxcon.EffectiveValue.ToString();
        txtmaxcon.Enabled = !maxcon.Locked;


        RadGrid1.Enabled = !ssl.Locked;
        // The lock state of the SSL rules is also kept in a hidden value. The DisableGrid and
        // EnableGrid requests change that value without a reload.
        chklocked.Value = (ssl.Locked ? "locked" : null);

        chksupportvrfy.Checked = (1 == supportvrfy.EffectiveValue ? true : false);
        // The hidden value mirrors the checkbox. SaveSMTPServer reads this hidden value, not the
        // checkbox, when it builds the VRFY setting.
        chksupportvrfy_hiddeninp.Value = (chksupportvrfy.Checked ? "checked" : null);
        chksupportvrfy.Disabled = supportvrfy.Locked;
        lblchksupportvrfy.Disabled = supportvrfy.Locked;

        txtmaxmailsize.Text = maxmailsize.EffectiveValue.ToString();
        txtmaxmailsize.Enabled = !maxmailsize.Locked;

        sinfo1.SetSetting(mode);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(mode, Page.User.Identity.Name);

        sinfo2.SetSetting(ports);
        sinfo2.EnableInheriting = false;
        sinfo2.EnableApply = false;
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock(ports, Page.User.Identity.Name);

        sinfo3.SetSetting(timeout);
        sinfo3.EnableInheriting = false;
        sinfo3.EnableApply = false;
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock(timeout, Page.User.Identity.Name);

        sinfo4.SetSetting(maxcon);
        sinfo4.EnableInheriting = false;
        sinfo4.EnableApply = false;
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock(maxcon, Page.User.Identity.Name);

        sinfo5.SetSetting(ssl);
        sinfo5.EnableInheriting = false;
        sinfo5.EnableApply = false;
        sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock(ssl, Page.User.Identity.Name);
        
        sinfo6.SetSetting(supportvrfy);
        sinfo6.EnableInheriting = false;
        sinfo6.EnableApply = false;
        sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock(supportvrfy, Page.User.Identity.Name);

        sinfo7.SetSetting(maxmailsize);
        sinfo7.EnableInheriting = false;
        sinfo7.EnableApply = false;
        sinfo7.EnableLock = WebAdmin_Utility.CanAccessLock(maxmailsize, Page.User.Identity.Name);

        // The rules are copied into a separate list, so deleting rows in the session does not
        // remove entries from ssl.EffectiveValue until the user saves.
        List<TorlaNorSettingField<Dictionary<string, object>>> tempSSL = new List<TorlaNorSettingField<Dictionary<string, object>>>(ssl.EffectiveValue.Count);
        tempSSL.AddRange(ssl.EffectiveValue);
        Session["SMTPServerSSL"] = tempSSL;
        RadGrid1.Rebind();
    }
    #endregion

    #region Grid_Event
    /// <summary>
    /// Fills the grid from the session list, or with an empty list when the session holds none.
    /// Each row is built from three fields (IP, port and certificate) plus its position in the
    /// session list, which DeleteData later reads back.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source,
        GridNeedDataSourceEventArgs e)
    {
        if (null == Session["SMTPServerSSL"])
        {
            RadGrid1.DataSource = new List<WebAdmin_SSLConfigField>();
        }
        else
        {
            List<TorlaNorSettingField<Dictionary<string, object>>> ssl = Session["SMTPServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
            List<WebAdmin_SSLConfigField> filteredArray = new List<WebAdmin_SSLConfigField>();

            int allSSLData = ssl.Count;
            int pageIndex = RadGrid1.CurrentPageIndex;
            int pageSize = RadGrid1.PageSize;
            // lastIndex is the number of rows from the start of the current page to the end of the
            // list. For example, with 23 rules and a page size of 10: on page index 1, lastIndex
            // is 13, numFullData is 1 and numData is 10; on page index 2, lastIndex is 3,
            // numFullData is 0 and numData is 3.
            int lastIndex = (allSSLData - (pageIndex * pageSize));
            int numFullData = (lastIndex / pageSize);
            int numData = ((numFullData > 0) ? pageSize : lastIndex);

            // When a filter or sort is active, every rule is handed to the grid so it can filter
            // or sort across the whole list. Each row keeps its original list index, so deletion
            // still finds the right entry.
            if (ShouldApplySortFilterOrGroup())
            {
                for (int i = 0; i < ssl.Count; i++)
                {
                    TorlaNorSettingField<Dictionary<string, object>> row = ssl[i];
                    TorlaNorSettingField<string> ip = row.EffectiveValue["SSL Config Rule IP"] as TorlaNorSettingField<string>;
                    TorlaNorSettingField<ushort> port = row.EffectiveValue["SSL Config Rule Port"] as TorlaNorSettingField<ushort>;
                    TorlaNorSettingField<string> certificate = row.EffectiveValue["SSL Config Rule Certificate"] as TorlaNorSettingField<string>;

                    filteredArray.Add(new WebAdmin_SSLConfigField(ip.EffectiveValue, port.EffectiveValue, certificate.EffectiveValue, i));
                }

                // VirtualItemCount is always the full rule count, so the pager shows every page
                // even though only one page of rows is bound.
                RadGrid1.VirtualItemCount = allSSLData;
                RadGrid1.DataSource = filteredArray;
            }
            else
            {
                int i = 0;
                int startingIndex = (pageIndex * pageSize);
                // Builds only the rows of the current page. Each row is tagged with its absolute
                // index in the session list, not with its position on the page.
                while (i < numData)
                {
                    TorlaNorSettingField<string> ip = ssl[startingIndex].EffectiveValue["SSL Config Rule IP"] as TorlaNorSettingField<string>;
                    TorlaNorSettingField<ushort> port = ssl[startingIndex].EffectiveValue["SSL Config Rule Port"] as TorlaNorSettingField<ushort>;
                    TorlaNorSettingField<string> certificate = ssl[startingIndex].EffectiveValue["SSL Config Rule Certificate"] as TorlaNorSettingField<string>;

                    filteredArray.Add(new WebAdmin_SSLConfigField(ip.EffectiveValue, port.EffectiveValue, certificate.EffectiveValue, startingIndex));
                    i++;
                    startingIndex++;
                }

                RadGrid1.VirtualItemCount = allSSLData;
                RadGrid1.DataSource = filteredArray;
            }
        }
    }

    /// <summary>
    /// Attaches the page-script handler RadGrid1_KeyDown to the keydown event of each data row.
    /// Header, footer and other grid items are skipped.
    /// </summary>
    protected void RadGrid1_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem dataItem = (GridDataItem)e.Item;
            dataItem.Attributes.Add("onkeydown", "RadGrid1_KeyDown(event)");

        }

    }

    /// <summary>
    /// Returns true when the master table has a non-empty filter expression or at least one sort
    /// expression. That choice decides which branch of RadGrid1_NeedDataSource runs.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return (RadGrid1.MasterTableView.FilterExpression != ""
                || RadGrid1.MasterTableView.SortExpressions.Count
                > 0);
    }

    /// <summary>
    /// Handles commands sent by page script. An empty argument or an unknown one does nothing.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender,
        AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        switch (e.Argument)
        {
            case "RebindAndNavigate":
                // When the current page already holds PageSize rows, the grid moves to the
                // following page before rebinding.
                if (RadGrid1.Items.Count == RadGrid1.PageSize)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex =
                        (RadGrid1.MasterTableView.CurrentPageIndex + 1);
                }

                RadGrid1.Rebind();
                break;

            // Turning the grid off also hides the visibility and set-to-default options of the SSL
            // setting-info control. The hidden lock value tells page script that the grid is
            // locked.
            case "DisableGrid":
                RadGrid1.Enabled = false;
                chklocked.Value = "locked";

                sinfo5.EnableInheriting = false;
                sinfo5.EnableVisible = false;
                sinfo5.EnableApply = false;
                sinfo5.EnableSetToDefault = false;
                break;

            case "EnableGrid":
                RadGrid1.Enabled = true;
                chklocked.Value = "";

                sinfo5.EnableInheriting = false;
                sinfo5.EnableVisible = true;
                sinfo5.EnableApply = false;
                sinfo5.EnableSetToDefault = true;
                break;

            case "Rebind":
                RadGrid1.Rebind();                
                break;

            case "RebindGrid":
                // Reloads the rules from the stored configuration into the session before
                // rebinding. This discards any unsaved row deletions.
                RefreshData();

                RadGrid1.Rebind();
                break;
            case "SaveCurrent1":
                // The controls are reloaded after saving, so they show the effective values and
                // lock states that resulted from the save or from the restore.
                SaveSMTPServer();

                SetData();
                break;
            case "Delete":
                DeleteData();
                break;
        }
    }


    /// <summary>
    /// Removes the selected grid rows from the session list by the list index stored in each row's
    /// "Index" data key. It then rebinds the grid, stepping back a page when the current page has
    /// been emptied.
    /// </summary>
    private void DeleteData()
    {
        if (null == Session["SMTPServerSSL"])
        {
            return;
        }

        int deleteCount = 0;
        List<int> deleteIndexes = new List<int>();
        List<TorlaNorSettingField<Dictionary<string, object>>> ssls = Session["SMTPServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;

        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            string deleteString = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Index"].ToString();
            int deleteIndex = Convert.ToInt32(deleteString);
            deleteIndexes.Add(deleteIndex);
        }

        // Indexes are removed in ascending order, and each earlier removal shifts later entries
        // down by one. With selected indexes 2, 5 and 7, the code removes 2, then 5-1=4, then
        // 7-2=5, which are the original entries 2, 5 and 7.
        deleteIndexes.Sort();

        for (int i = 0; i < deleteIndexes.Count; i++)
        {
            int index = deleteIndexes[i];
            if (0 == deleteCount)
            {
                ssls.RemoveAt(index);
            }
            else
            {
                ssls.RemoveAt(index - deleteCount);
            }

            deleteCount++;
        }

        if (deleteCount > 0)
        {
            // If every row shown on the page was deleted and this is not the first page, the grid
            // moves back one page so it does not land on a page past the end.
            if (deleteCount == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                {
                    //Go to previous page
                    RadGrid1.MasterTableView.CurrentPageIndex =
                        (RadGrid1.MasterTableView.CurrentPageIndex - 1);
                }
                else
                {
                    //Stay on current page
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
                }
            }
            
            // Stores the list back under the same session key. It is the object read at the start
            // of the method, now with the rows removed.
            Session["SMTPServerSSL"] = ssls;
            RadGrid1.Rebind();
        }
    }

    /// <summary>
    /// Rebuilds the session list from the stored "SMTP Server SSL" setting. For each stored rule it
    /// creates a fresh SMTP SSL row with GetSSLConfig and copies the SettingValue of the IP, port
    /// and certificate fields into it. If the configuration manager is null, the session is left
    /// untouched.
    /// </summary>
    private void RefreshData()
    {
        TorlaNorConfigManager configMgr = WebAdmin_Config.ConfigManager;
        if (null == configMgr)
        {
            return;
        }

        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> ssl =
            configMgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(
                "SMTP Server SSL");

        // The current session list is emptied in place before it is replaced, so any other
        // reference to that list object also sees it empty.
        if (Session["SMTPServerSSL"] != null)
        {
            (Session["SMTPServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>).Clear();
        }

        List<TorlaNorSettingField<Dictionary<string, object>>> tempSSL = new List<TorlaNorSettingField<Dictionary<string, object>>>(ssl.EffectiveValue.Count);

        for (int i = 0; i < ssl.EffectiveValue.Count; i++)
        {
            TorlaNorSettingField<Dictionary<string, object>> newRow = configMgr.Settings.GetSSLConfig(TorlaNorSettings.SSL_PROTOCOL.SMTP);

            TorlaNorSettingField<string> newIp = newRow.EffectiveValue["SSL Config Rule IP"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<ushort> newPort = newRow.EffectiveValue["SSL Config Rule Port"] as TorlaNorSettingField<ushort>;
            TorlaNorSettingField<string> newCertificate = newRow.EffectiveValue["SSL Config Rule Certificate"] as TorlaNorSettingField<string>;

            TorlaNorSettingField<string> ip = ssl.EffectiveValue[i].EffectiveValue["SSL Config Rule IP"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<ushort> port = ssl.EffectiveValue[i].EffectiveValue["SSL Config Rule Port"] as TorlaNorSettingField<ushort>;
            TorlaNorSettingField<string> certificate = ssl.EffectiveValue[i].EffectiveValue["SSL Config Rule Certificate"] as TorlaNorSettingField<string>;

            // SettingValue is copied, not EffectiveValue, so the new rows take the stored values
            // of each rule.
            newIp.SettingValue = ip.SettingValue;
            newPort.SettingValue = port.SettingValue;
            newCertificate.SettingValue = certificate.SettingValue;

            tempSSL.Add(newRow);
        }

        Session["SMTPServerSSL"] = tempSSL;
    }
    #endregion

    /// <summary>
    /// Writes the form values into the seven setting fields and saves them. The outer catch handles
    /// every failure the same way: a conversion error, a ChangeSetting error, or Save returning
    /// false each restore the snapshot and send the message to the page.
    /// </summary>
    private void SaveSMTPServer()
    {
        #region Common

        TorlaNorConfigManager configMgr = WebAdmin_Config.ConfigManager;
        if (null == configMgr)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        #region Current Settings
        TorlaNorSettingField<byte> mode = configMgr.Settings.GetSettingField<byte>("SMTP Server Mode");
        TorlaNorSettingField<List<ushort>> ports = configMgr.Settings.GetSettingField<List<ushort>>("SMTP Server Port");
        TorlaNorSettingField<int> timeout = configMgr.Settings.GetSettingField<int>("SMTP Server Time Out");
        TorlaNorSettingField<int> maxcon = configMgr.Settings.GetSettingField<int>("SMTP Server Max Connections");
        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> ssl =
            configMgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(
                "SMTP Server SSL");
        TorlaNorSettingField<byte> svrfy = configMgr.Settings.GetSettingField<byte>("SMTP Server Support VRFY");
        TorlaNorSettingFieldMaximumLimitInt maxmailsize =
            configMgr.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(
                "SMTP Server Max Mail Size");
        #endregion

        #region Use to Restore
        // Snapshots of value, lock state, visibility and lock owner, in the order mode, ports,
        // timeout, maxcon, ssl, svrfy, maxmailsize. The catch block indexes the arrays in that
        // same order.
        byte currentMode = mode.SettingValue;
        List<ushort> currentPorts = new List<ushort>(ports.SettingValue.Count);          
        int currentTimeout = timeout.SettingValue;
        int currentMaxcon = maxcon.SettingValue;
        List<TorlaNorSettingField<Dictionary<string, object>>> currentSsl = new List<TorlaNorSettingField<Dictionary<string, object>>>(ssl.EffectiveValue.Count);
        byte currentsvrfy = svrfy.SettingValue;
        int currentmaxmailsize = maxmailsize.SettingValue;

        bool[] locked = new bool[7] { 
            mode.Locked, 
            ports.Locked, 
            timeout.Locked, 
            maxcon.Locked, 
            ssl.Locked, 
            svrfy.Locked,
            maxmailsize.Locked};
        bool[] visible = new bool[7] { 
            mode.Visible, 
            ports.Visible, 
            timeout.Visible, 
            maxcon.Visible, 
            ssl.Visible, 
            svrfy.Visible,
            maxmailsize.Visible};
        string[] lockBy = new string[7] {
            mode.LockedBy, 
            ports.LockedBy, 
            timeout.LockedBy, 
            maxcon.LockedBy, 
            ssl.LockedBy, 
            svrfy.LockedBy,
            maxmailsize.LockedBy};
        #endregion

        #endregion

        #region Save
        try
        {
            currentPorts.AddRange(ports.SettingValue);
            currentSsl.AddRange(ssl.EffectiveValue);

            // Each ChangeSetting call passes the form value and the default applied when "set to
            // default" is checked: mode 0, ports [25], time-out 60, max connections 100, VRFY 0
            // and mail size 0x5000.
            ChangeSetting(mode, sinfo1, Convert.ToByte(DropDownServerMode.SelectedIndex), (byte)0);

            List<ushort> def = new List<ushort>();
            def.Add(25);
            if (sinfo2.DefaultChecked)
            {
                ports.SettingValue.Clear();
            }
            ChangeSetting(ports, sinfo2,
            	WebAdmin_Setting.GetPorts(txtport.Text), def);

            // An empty box keeps the current effective value. Non-numeric text makes
            // Convert.ToInt32 throw a FormatException, which sends the save into the restore path.
            int val = (string.IsNullOrEmpty(txttimeout.Text) ? timeout.EffectiveValue : Convert.ToInt32(txttimeout.Text));
            ChangeSetting(timeout, sinfo3, val, 60);


            val = (string.IsNullOrEmpty(txtmaxcon.Text) ? maxcon.EffectiveValue : Convert.ToInt32(txtmaxcon.Text));
            ChangeSetting(maxcon, sinfo4, val, 100);

            ChangeSetting(ssl, sinfo5);

            byte val2 = (chksupportvrfy_hiddeninp.Value == "checked" ? (byte)1 : (byte)0);
            ChangeSetting(svrfy, sinfo6, val2, (byte)0);

            val = (string.IsNullOrEmpty(txtmaxmailsize.Text) ? maxmailsize.EffectiveValue : Convert.ToInt32(txtmaxmailsize.Text));
            ChangeSetting(maxmailsize, sinfo7, val, 0x5000);


            // A false result from Save is turned into an exception, so it goes through the same
            // restore and error path as any thrown error. The success text is sent through the
            // same ShowError script.
            bool ret = configMgr.Settings.Save();
            if (ret)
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
            //Restore
            RestoreSetting(mode, locked[0], visible[0], lockBy[0], currentMode);
            // Each field is restored on its own. RestoreSetting discards its own exceptions, so a
            // failure on one field does not stop the rest from being restored.
            RestoreSetting(ports, locked[1], visible[1], lockBy[1], currentPorts);
            RestoreSetting(timeout, locked[2], visible[2], lockBy[2], currentTimeout);
            RestoreSetting(maxcon, locked[3], visible[3], lockBy[3], currentMaxcon);
            RestoreSetting(ssl, locked[4], visible[4], lockBy[4], currentSsl);
            RestoreSetting(svrfy, locked[5], visible[5], lockBy[5], currentsvrfy);
            RestoreSetting(maxmailsize, locked[6], visible[6], lockBy[6], currentmaxmailsize);


            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }

        #endregion
    }

    /// <summary>
    /// Writes one setting field from its setting-info control. "Set to default" applies defval;
    /// otherwise it sets visibility, and sets the value only when the control is in overriding or
    /// inheriting mode. Changes are applied only while the field is unlocked.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            if (!s.Locked)
            {
                //Apply only the changes that is not locked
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

            // Locking is applied between the two passes. A field that is locked now took the first
            // pass and then gets locked. A field that was locked and is unlocked by DoLocking
            // skipped the first pass, so the second pass gives it the user's changes.
            sinfo.DoLocking(s);

            //Need to apply settings again to the setting that has been unlocked
            if (!s.Locked)
            {
                //Apply only the changes that is not locked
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
        catch (Exception ex)
        {
            // Any exception is passed up to SaveSMTPServer, which restores the snapshot.
            throw ex;
        }
    }

    /// <summary>
    /// Works the same way as the generic ChangeSetting, but for the SSL list. "Set to default"
    /// resets the field's properties and sets an empty list as the default. Otherwise the session
    /// list becomes the setting value, and when the session holds no list the value is left
    /// unchanged.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> s, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            if (!s.Locked)
            {
                //Apply only the changes that is not locked
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
                }
                else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting && Session["SMTPServerSSL"] != null)
                    {
                        List<TorlaNorSettingField<Dictionary<string, object>>> sessionSSL = Session["SMTPServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
                        // The session list itself is assigned, not a copy. Later changes to the
                        // session list before the next reload therefore act on the object that was
                        // saved.
                        s.SettingValue = sessionSSL;
                    }
                }
            }

            sinfo.DoLocking(s);

            //Need to apply settings again to the setting that has been unlocked
            if (!s.Locked)
            {
                //Apply only the changes that is not locked
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
                }
                else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting && Session["SMTPServerSSL"] != null)
                    {
                        List<TorlaNorSettingField<Dictionary<string, object>>> sessionSSL = Session["SMTPServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
                        s.SettingValue = sessionSSL;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Puts back a field's snapshot according to how its lock changed. If it was locked before and
    /// is unlocked now, it restores the old value and locks it again for the original owner. If it
    /// was unlocked before and is locked now, it unlocks it as the current user and restores the
    /// value only when the unlock succeeded. If it is unlocked both before and now, it restores
    /// visibility and value directly.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        try
        {
            string user = Page.User.Identity.Name;

            //Restoring the old setting if the setting was not locked before 
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock(s, lockedby);
            }

            //Restoring the old setting if the setting belong to other person before
            if (!locked && s.Locked)
            {
                // The unlock may not take effect, for example when the current user cannot unlock
                // this field, so the lock is checked again before restoring.
                WebAdmin_Utility.Unlock(s, user);
                //Check once, can really unlock?
                if (!s.Locked)
                {
                    //Yes, restore the setting
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }

            //Normal restore, because it is not locked by others
            if (!locked && !s.Locked)
            {
                // This also runs just after a successful unlock in the case above, so the same
                // value is written twice.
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
