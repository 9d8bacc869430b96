/*
 * Serves an admin page that lists the SSL certificates stored in the "SSL Cert List" setting. It
 * lets a system administrator delete entries and save the list's lock and visibility state.
 * Page_Load turns away anyone below SystemAdmin, then on first load translates the grid, removes
 * the user's "certs" work folder and loads the setting into the sinfo1 control. The grid fills
 * itself through RadGrid1_NeedDataSource, building certificate info from each entry's stored path
 * and password, either for the whole list or for only the current page. Script-sent AJAX commands
 * drive deletion, rebinding, enabling or disabling the grid, and saving; a failed save puts back
 * the earlier lock and visibility.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using System.Text;

using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.CertMgmnt;

public partial class WebAdmin_Setting_Certificate : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Set by RadGrid1_GroupsChanging so that ShouldApplySortFilterOrGroup treats a grouping change
    /// in this request as needing the full list, even before any group expression is in place. It
    /// is a plain field, so it starts false on every request.
    /// </summary>
    private bool isGrouping;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Redirecting with endResponse true ends the response, so nothing below runs for a user
        // whose level is not SystemAdmin.
        if (WebAdmin_Utility.GetPermissionLevel(this.Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            Response.Redirect("~/Logout.aspx", true);
        }
        // Translation, cleanup and loading the setting run only on the first load, not on
        // postbacks.
        if (!IsPostBack)
        {
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());

            CleanUpFiles();

            SetData();
        }
    }

    /// <summary>
    /// Loads the "SSL Cert List" setting into sinfo1 with inheriting and apply switched off, and
    /// allows the lock option only when WebAdmin_Utility.CanAccessLock permits the current user. A
    /// locked list disables the grid, and chklocked then holds "locked", otherwise null.
    /// </summary>
    private void SetData()
    {
        TorlaNorConfigManager mgr = WebAdmin_Config.ConfigManager;

        // Without a config manager the control and grid are left as they are.
        if (mgr == null)
        {
            return;
        }

        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> _list = mgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SSL Cert List");
        sinfo1.SetSetting(_list);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<List<TorlaNorSettingField<Dictionary<string, object>>>>(_list, this.Page.User.Identity.Name);
        this.RadGrid1.Enabled = !_list.Locked;
        chklocked.Value = _list.Locked ? "locked" : null;
    }

    #region RadGrid
    /// <summary>
    /// Supplies the grid's rows by turning each setting entry's "SSL Cert Path" and "SSL Cert
    /// Password" into certificate info through the cert manager. With sorting, filtering or
    /// grouping active it loads every entry and lets the grid page them; otherwise it loads only
    /// the current page's slice and uses custom paging.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        TorlaNorConfigManager mgr = WebAdmin_Config.ConfigManager;
        TorlaNorCertManager cmgr = WebAdmin_Config.CertManager;

        if (mgr == null || cmgr == null)
        {
            // An empty list still gives the grid something to bind when either manager is missing.
            this.RadGrid1.DataSource = new List<TorlaNorCertInfo>();            
            return;
        }
       
        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> _list
             = mgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SSL Cert List");

        List<TorlaNorSettingField<Dictionary<string, object>>> values = _list.EffectiveValue;
        List<TorlaNorCertInfo> items = new List<TorlaNorCertInfo>();

        int allItemsCount = values.Count;
        int currentPageIndex = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;
        // Entries left from the start of the current page onward. For example, 23 entries with
        // page size 10 on page index 2 give remainCount 3, addTimes 0 and totalAdds 3; on page
        // index 1 they give remainCount 13, addTimes 1 and totalAdds 10.
        int remainCount = allItemsCount - (currentPageIndex * pageSize);
        int addTimes = remainCount / pageSize;
        int totalAdds = (addTimes <= 0) ? remainCount : pageSize;

        // Sorting, filtering and grouping are done by the grid over every row it holds, so all
        // entries are loaded here and custom paging is turned off.
        if (ShouldApplySortFilterOrGroup())
        {
            for (int i = 0; i < values.Count; i++)
            {
                TorlaNorSettingField<Dictionary<string, object>> v = values[i];

                TorlaNorSettingField<string> _path = v.EffectiveValue["SSL Cert Path"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> _passwd = v.EffectiveValue["SSL Cert Password"] as TorlaNorSettingField<string>;
                
                // A null result is skipped, so the grid can show fewer rows than there are entries
                // while VirtualItemCount still counts all of them.
                TorlaNorCertInfo cert = cmgr.GetCertInfo(_path.EffectiveValue, _passwd.EffectiveValue);

                if (cert != null)
                {
                    items.Add(cert);
                }
                
            }

            this.RadGrid1.VirtualItemCount = allItemsCount;
            this.RadGrid1.AllowCustomPaging = false;
            this.RadGrid1.DataSource = items;
        }
        else
        {


            // Only the entries of the current page are read, starting at page index times page
            // size; custom paging with VirtualItemCount set to the full count lets the grid offer
            // pages for entries it was not given.
            int added = 0;
            int i = currentPageIndex * pageSize;
            while (added < totalAdds)
            {
                TorlaNorSettingField<string> _path = values[i].EffectiveValue["SSL Cert Path"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> _passwd = values[i].EffectiveValue["SSL Cert Password"] as TorlaNorSettingField<string>;

                TorlaNorCertInfo cert = cmgr.GetCertInfo(_path.EffectiveValue, _passwd.EffectiveValue);

                if (cert != null)
                {
                    items.Add(cert);
                }

                added++;
                i++;
            }

            this.RadGrid1.VirtualItemCount = allItemsCount;
            this.RadGrid1.AllowCustomPaging = true;
            this.RadGrid1.DataSource = items;
        }
    }

    /// <summary>
    /// Keeps the selection in step with the rows: an empty grid loses any selection, and a grid
    /// with rows gets its first row selected when nothing is.
    /// </summary>
    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        if (RadGrid1.Items.Count < 1)
        {
            if (RadGrid1.SelectedIndexes.Count > 0)
            {
                this.RadGrid1.SelectedIndexes.Clear();
            }
            return;
        }

        if (this.RadGrid1.SelectedIndexes.Count < 1)
        {
            this.RadGrid1.SelectedIndexes.Add(0 /* index */);
        }
    }
    /// <summary>
    /// Marks a grouping change so the next data load takes the full list; an ungroup while past the
    /// first page leaves the decision to the filter, group and sort expressions alone.
    /// </summary>
    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping = true;
        if (e.Action == GridGroupsChangingAction.Ungroup && this.RadGrid1.CurrentPageIndex > 0)
        {
            isGrouping = false;
        }
    }
    /// <summary>
    /// True when a filter, group or sort expression is set on the master table or a grouping change
    /// is under way in this request; NeedDataSource then binds all entries instead of one page.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return (RadGrid1.MasterTableView.FilterExpression != "" ||
                (RadGrid1.MasterTableView.GroupByExpressions.Count > 0) || isGrouping ||
                (RadGrid1.MasterTableView.SortExpressions.Count > 0));
    }

    #endregion

    /// <summary>
    /// Runs the command named by the AJAX argument; an empty or unknown argument does nothing.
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
                {
                    // When the current page is full the grid steps one page forward before
                    // rebinding; otherwise it rebinds on the same page.
                    if (this.RadGrid1.Items.Count == this.RadGrid1.PageSize)
                    {
                        this.RadGrid1.MasterTableView.CurrentPageIndex = this.RadGrid1.MasterTableView.CurrentPageIndex + 1;
                    }

                    this.RadGrid1.Rebind();
                }
                break;
            case "DisableGrid":
                {
                    // Disables the grid, marks chklocked as "locked" and switches off visibility
                    // and set-to-default in sinfo1; EnableGrid below reverses these, and both keep
                    // inheriting and apply off.
                    this.RadGrid1.Enabled = false;
                    chklocked.Value = "locked";

                    this.sinfo1.EnableInheriting = false;
                    this.sinfo1.EnableVisible = false;
                    this.sinfo1.EnableApply = false;
                    this.sinfo1.EnableSetToDefault = false;
                }
                break;
            case "EnableGrid":
                {
                    this.RadGrid1.Enabled = true;
                    chklocked.Value = "";

                    this.sinfo1.EnableInheriting = false;
                    this.sinfo1.EnableVisible = true;
                    this.sinfo1.EnableApply = false;
                    this.sinfo1.EnableSetToDefault = true;
                }
                break;
            // Rebind and RebindGrid do the same thing.
            case "Rebind":
                this.RadGrid1.Rebind();
                break;
            case "RebindGrid":
                this.RadGrid1.Rebind();
                break;
            case "SaveCurrent1":
                {
                    // Saving comes first, and SetData then reloads sinfo1 and the grid's enabled
                    // state from the setting as it stands after the save or after a restore on
                    // failure.
                    SaveSSLCertList();
                    SetData();
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Removes the grid's selected certificates from the "SSL Cert List" setting in memory. Each
    /// selected row is matched to an entry by comparing its FileName data key with the entry's "SSL
    /// Cert Path", ignoring case. A match is removed only if no IMAP, POP3 or SMTP SSL rule names
    /// the certificate; otherwise a message naming the servers that use it is collected. The
    /// changed list is assigned back to SettingValue; this method does not call Save.
    /// </summary>
    private void DeleteData()
    {
        TorlaNorConfigManager cfg = WebAdmin_Config.ConfigManager;

        if (cfg == null)
        {
            return;
        }

        int removed = 0;

        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> _list
             = cfg.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SSL Cert List");

        List<TorlaNorSettingField<Dictionary<string, object>>> values = _list.EffectiveValue;

        List<string> failList = new List<string>();                      

        if (values == null)
        {
            return;
        }

        for (int i = 0; i < this.RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = this.RadGrid1.SelectedItems[i];

            // FindIndex gives the first matching entry or -1; null entries and entries with no
            // path or an empty path never match.
            int index = values.FindIndex(e => 
                                { 
                                    if (e != null)
                                    {
                                        TorlaNorSettingField<string> _path = e.EffectiveValue["SSL Cert Path"] as TorlaNorSettingField<string>;

                                        if ( _path != null && (!String.IsNullOrEmpty(_path.EffectiveValue) ))
                                        {
                                            // The row's "FileName" data key is looked up by its
                                            // ItemIndex, so that key must exist on the row's table
                                            // view.
                                            return item.OwnerTableView.DataKeyValues[item.ItemIndex]["FileName"]
                                                .ToString().Equals(_path.EffectiveValue, StringComparison.OrdinalIgnoreCase);                                            
                                        }                                        
                                   }
                                    return false;
            });

            // A selected row with no matching entry is passed over, counting neither as removed
            // nor as failed.
            if (index >= 0)
            {
                string certName = item.OwnerTableView.DataKeyValues[item.ItemIndex]["FileName"].ToString();

                //Check whether this certificate is using in IMAP, POP3, SMTP servers.
                bool IMAP_USED = IsCertificateUsingIn(certName, cfg, "IMAP Server SSL");
                bool POP_USED = IsCertificateUsingIn(certName, cfg, "POP3 Server SSL");
                bool SMTP_USED = IsCertificateUsingIn(certName, cfg, "SMTP Server SSL");

                // The three flags give seven in-use combinations, each with its own translated
                // message taking the certificate name and the "used in" text; for example, POP3
                // and SMTP set without IMAP picks Pop3AndSmtp_0_1_ServerSetting.
                if (IMAP_USED || POP_USED || SMTP_USED)
                {
                    //Record the unsuccess deletion.
                    string thisUsed = Resources.Translation.CertificatePgLblSvrThisIsUsedIn;
                    if (!SMTP_USED && !POP_USED && IMAP_USED)
                    {
                        failList.Add(string.Format(Resources.Translation.IMapPgLblSvr_0_1_ServerSetting, certName, thisUsed));
                    }
                    else if (!SMTP_USED && POP_USED && !IMAP_USED)
                    {
                        failList.Add(string.Format(Resources.Translation.Pop3PgLblSvr_0_1_ServerSetting, certName, thisUsed));
                    }
                    else if (!SMTP_USED && POP_USED && IMAP_USED)
                    {
                        failList.Add(string.Format(Resources.Translation.IMapAndPop3_0_1_ServerSetting, certName, thisUsed));
                    }
                    else if (SMTP_USED && !POP_USED && !IMAP_USED)
                    {
                        failList.Add(string.Format(Resources.Translation.SmtpPg_0_1_ServerSetting, certName, thisUsed));
                    }
                    else if (SMTP_USED && !POP_USED && IMAP_USED)
                    {
                        failList.Add(string.Format(Resources.Translation.IMapAndSmtp_0_1_ServerSetting, certName, thisUsed));
                    }
                    else if (SMTP_USED && POP_USED && !IMAP_USED)
                    {
                        failList.Add(string.Format(Resources.Translation.Pop3AndSmtp_0_1_ServerSetting, certName, thisUsed));
                    }
                    else if (SMTP_USED && POP_USED && IMAP_USED)
                    {
                        failList.Add(string.Format(Resources.Translation.IMapAndPop3AndSmtp_0_1_ServerSetting, certName, thisUsed));
                    }
                }
                else
                {
                    //Do the deletion.
                    values.RemoveAt(index);
                    removed++;

                }
            }
        }

        if (removed > 0)
        {
            // If every row on the page was removed the page would be empty, so the grid moves back
            // a page; for example, page index 3 goes to 2, while page 0 stays at 0.
            if (removed == this.RadGrid1.Items.Count)
            {
                if (this.RadGrid1.MasterTableView.CurrentPageIndex != 0)
                {
                    this.RadGrid1.MasterTableView.CurrentPageIndex = this.RadGrid1.MasterTableView.CurrentPageIndex - 1;
                }
                else
                {
                    this.RadGrid1.MasterTableView.CurrentPageIndex = 0;
                }
            }

            // Storing the changed list on the setting before the rebind makes NeedDataSource read
            // the shortened list.
            _list.SettingValue = values;
            this.RadGrid1.Rebind();
        }

        if (failList.Count > 0)
        {
            // BuildFailList turns the messages into one HTML block, shown by the page's script
            // under the translated deletion-failed title.
            this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowErrorWithTitle(\"{0}\", \"{1}\");", BuildFailList(failList), Resources.Translation.GeneralLblDeletionFailed));
        }
    }

    /// <summary>
    /// Applies the sinfo1 choices to the "SSL Cert List" setting, saves the configuration and
    /// reports the outcome through a script call. The lock state, visibility and locker name are
    /// taken before any change so that RestoreSetting can put them back when applying throws or
    /// saving fails.
    /// </summary>
    private void SaveSSLCertList()
    {
        TorlaNorConfigManager cfg = WebAdmin_Config.ConfigManager;
        if (cfg == null)
        {
            // Without a config manager an error is shown and nothing is changed.
            this.RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound +"');");
            return;
        }
        
        bool isLocked;
        bool isVisible;
        string lockedBy;

        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> _list
             = cfg.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SSL Cert List");

        isLocked = _list.Locked;
        isVisible = _list.Visible;
        lockedBy = _list.LockedBy;


        try
        {
            //Change settings.
            ChangeSetting(_list, this.sinfo1);

            //Save changes.
            bool f = cfg.Settings.Save();

            if (f)
            {
                this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                // A false result from Save is turned into an exception so it follows the same
                // restore-and-report path as a thrown error.
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }

        }
        catch (Exception ex)
        {
            //Restore previous settings if it is not true.
            RestoreSetting(_list, isLocked, isVisible, lockedBy);
            this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }

    }

    /// <summary>
    /// Applies the control's choices in two passes around DoLocking, each only while the setting is
    /// unlocked: either reset it to default properties and an empty list, or copy the visible
    /// choice. The first pass covers a setting that DoLocking is about to lock, and the second
    /// covers one that DoLocking has just unlocked, so an unlock and a change can take effect in
    /// one save.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> s, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            if (!s.Locked)
            {
                //Only setting if it is not locked.
                if (sinfo.DefaultChecked)
                {
                    //Set options for default values and value options.

                    //First, restore the settings properties to default value to avoid the setting does not change.
                    s.SetDefaultProperties();

                    //Second, restore setting to default value.
                    s.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());

                }
                else
                {
                    s.Visible = sinfo.visible;
                }
            }

            sinfo.DoLocking<List<TorlaNorSettingField<Dictionary<string, object>>>>(s);

            if (!s.Locked)
            {
                //Only setting if it is not locked.
                if (sinfo.DefaultChecked)
                {
                    //Set options for default values and value options.

                    //First, restore the settings properties to default value to avoid the setting does not change.
                    s.SetDefaultProperties();

                    //Second, restore setting to default value.
                    s.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
                }
                else
                {
                    s.Visible = sinfo.visible;
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Puts back the lock state and visibility captured before a failed save. If it was locked
    /// before but is not now, visibility is restored and it is locked again under the captured
    /// locker name; if it was unlocked before but is locked now, it is unlocked as the current user
    /// and visibility is restored only if the unlock took effect. Any error here is swallowed, so
    /// the caller still sends its error message.
    /// </summary>
    private void RestoreSetting(TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> s, bool locked, bool visible, string lockedby)
    {
        try
        {
            string currentUser = this.Page.User.Identity.Name;

            if (locked && (!s.Locked))
            {
                //Previoust Lock.Restore.
                //When current locking is not true, while it is true previously.
                //please set visible property first.
                s.Visible = visible;
                WebAdmin_Utility.Lock<List<TorlaNorSettingField<Dictionary<string, object>>>>(s, lockedby);
            }

            if ((!locked) && s.Locked)
            {
                //Previous Unlock. Restore
                //When current locking is true, while it is not true previously.                
                WebAdmin_Utility.Unlock<List<TorlaNorSettingField<Dictionary<string, object>>>>(s, currentUser);
                if (!s.Locked)
                {
                    s.Visible = visible;
                }
            }

            // Also reached for a setting that stayed unlocked throughout, where only visibility
            // may have changed.
            if (!locked && !s.Locked)
            {
                s.Visible = visible;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Deletes the current user's "certs" folder under the directory from
    /// WebAdmin_Config.GetUserDirectory, including everything inside it; a missing folder is left
    /// alone. Page_Load calls this on first load only.
    /// </summary>
    private void CleanUpFiles()
    {
        string user = this.Page.User.Identity.Name;
        string certFolder = System.IO.Path.Combine(WebAdmin_Config.GetUserDirectory(user), "certs");

        if (System.IO.Directory.Exists(certFolder))
        {
            System.IO.Directory.Delete(certFolder, true);
        }
    }

    /// <summary>
    /// Check whether a certificate is used by IMAP, POP3 or SMTP servers.
    /// </summary>
    private bool IsCertificateUsingIn(string certificate, TorlaNorConfigManager mgr, string fieldName)
    {
        // Scans the rule list stored under fieldName and returns true at the first rule whose "SSL
        // Config Rule Certificate" equals the name, ignoring case. Any exception, such as a rule
        // without that key, gives false, and DeleteData then treats the certificate as unused.
        try
        {
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> _list =
                mgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(fieldName);

            for (int i = 0; i < _list.EffectiveValue.Count; i++)
            {
                TorlaNorSettingField<string> _path = _list.EffectiveValue[i].EffectiveValue["SSL Config Rule Certificate"] as TorlaNorSettingField<string>;
                if (certificate.Equals(_path.EffectiveValue, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Returns null for a null or empty list; otherwise wraps the translated heading and a numbered
    /// list of the messages in a scrolling div. The list passed in is cleared before returning, so
    /// the caller's failList is empty afterwards.
    /// </summary>
    private string BuildFailList(List<string> ls)
    {
        if (ls == null)
        {
            return null;
        }

        if (ls.Count < 1)
        {
            return null;
        }

        StringBuilder sb = new StringBuilder();

        sb.Append("<div style='overflow:auto; height:auto;'>");
        sb.Append(Resources.Translation.CertificatePgFollowingcertificateWereFailed);

        sb.Append("<ol>");
        for (int i = 0; i < ls.Count; i++)
        {
            sb.Append(string.Format("<li>{0}</li>", ls[i]));
        }
        sb.Append("</ol>");

        sb.Append("</div>");

        ls.Clear();

        return sb.ToString();
    }
}
