/*
 * Shows system administrators the configured SMTP domain aliasing rules in a grid and lets them
 * delete rules, lock or unlock the setting, reload it and save it. The rule list is copied from
 * the configuration into the session under "SMTPDomainAliasing", and every grid bind, delete and
 * save works on that session list rather than on the configuration. Paging is done by hand unless
 * the grid is sorting, filtering or grouping. Saving writes the session list back into the setting
 * and, if anything fails, restores the lock, visibility and value captured just before the change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;

public partial class WebAdmin_Setting_SMTPDomainAliasing : CommonPage
{
    /// <summary>
    /// Set while a group change is under way, so that the next bind hands the grid the full list
    /// and not just one page.
    /// </summary>
    private bool isGrouping;

    protected void Page_Load(object sender, System.EventArgs e)
    {        
        // Any user below SystemAdmin is sent to logout, and passing true ends the response so
        // nothing below runs for them.
        if (WebAdmin_Utility.GetPermissionLevel(this.Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            Response.Redirect("~/Logout.aspx", true);
        }
        // Translation and loading happen only on the first request; postbacks rely on the list
        // already held in session.
        if (!IsPostBack)
        {
            TransalationTool.Transalate_Grid(RadGrid1, this.GetCurrentCulture());
            SetData();
        }
    }

    private void SetData()
    {
        // With no config manager the grid gets nothing, and NeedDataSource then binds an empty
        // list.
        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
        if (cm == null)
        {
            return;
        }

        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> msf = cm.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SMTP Domain Aliasing");
        sinfo1.SetSetting<List<TorlaNorSettingField<Dictionary<string, object>>>>(msf);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<List<TorlaNorSettingField<Dictionary<string, object>>>>(msf, this.Page.User.Identity.Name);
        // A locked setting disables the grid; chklocked carries the same state into the page's
        // hidden value.
        RadGrid1.Enabled = !msf.Locked;
        chklocked.Value = msf.Locked ? "locked" : null;

        // This is a new list holding the same rule objects, so removing entries from the session
        // list leaves the setting's own list unchanged.
        List<TorlaNorSettingField<Dictionary<string, object>>> msfs = new List<TorlaNorSettingField<Dictionary<string, object>>>(msf.EffectiveValue.Count);
        msfs.AddRange(msf.EffectiveValue);

        Session["SMTPDomainAliasing"] = msfs;

        RadGrid1.Rebind();
    }

    /// <summary>
    /// Binds the grid from the session list, turning each rule's domain and aliases fields into
    /// display rows.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (Session["SMTPDomainAliasing"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_SMTPDomainAliasingField>();
            return;
        }

        List<TorlaNorSettingField<Dictionary<string, object>>> sd = Session["SMTPDomainAliasing"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
        List<WebAdmin_SMTPDomainAliasingField> wsd = new List<WebAdmin_SMTPDomainAliasingField>();

        int count = sd.Count;
        int page = RadGrid1.CurrentPageIndex;
        int size = RadGrid1.PageSize;
        // Works out how many rows the current page holds: with 23 rules and a page size of 10,
        // page 1 gives left 13 and a full page of 10, while page 2 gives left 3, times 0, and so 3
        // rows.
        int left = count - page * size;
        int times = left / size;
        int loop = times > 0 ? size : left;

        if (ShouldApplySortFilterOrGroup())
        {
            //IT doesn't do any sorting, grouping, or filtering.
            for (int i = 0; i < sd.Count; i++)
            {
                TorlaNorSettingField<Dictionary<string, object>> item = sd[i];
                TorlaNorSettingField<string> msf_d = item.EffectiveValue["SMTP Domain Aliasing Rule Domain"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<List<string>> msf_a = item.EffectiveValue["SMTP Domain Aliasing Rule Aliases"] as TorlaNorSettingField<List<string>>;
                wsd.Add(new WebAdmin_SMTPDomainAliasingField(msf_d.EffectiveValue, msf_a.EffectiveValue));
            }
            RadGrid1.VirtualItemCount = count;
            // With custom paging off, the grid gets every row and does its own paging, sorting,
            // filtering and grouping.
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = wsd;
        }
        else
        {
            // Reads loop rows starting at the first index of the current page, for example indexes
            // 20 to 22 on page 2 in the case above.
            int k = 0;
            int j = page * size;
            while (k < loop)
            {
                TorlaNorSettingField<string> msf_d = sd[j].EffectiveValue["SMTP Domain Aliasing Rule Domain"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<List<string>> msf_a = sd[j].EffectiveValue["SMTP Domain Aliasing Rule Aliases"] as TorlaNorSettingField<List<string>>;
                wsd.Add(new WebAdmin_SMTPDomainAliasingField(msf_d.EffectiveValue, msf_a.EffectiveValue));
                k++;
                j++;
            }
            RadGrid1.VirtualItemCount = count;
            // Custom paging makes the grid treat these rows as the current page and use
            // VirtualItemCount to count the pages.
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = wsd;
        }

       
    }
    
    /// <summary>
    /// Keeps exactly one selection state in step with the rows: with no rows, selections are
    /// cleared, and otherwise the first row is selected if nothing is.
    /// </summary>
    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        if (RadGrid1.Items.Count < 1)
        {
            if (RadGrid1.SelectedIndexes.Count > 0)
            {
                RadGrid1.SelectedIndexes.Clear();
            }
        }
        else
        {
            if (RadGrid1.SelectedIndexes.Count < 1)
            {
                RadGrid1.SelectedIndexes.Add(0);
            }
        }
    }

    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping = true;
        if (e.Action == GridGroupsChangingAction.Ungroup)
        {
            // Ungrouping while on a page other than the first clears the flag again, so that bind
            // uses paged data unless a sort, filter or group is still active.
            if (RadGrid1.CurrentPageIndex > 0)
            {
                isGrouping = false;
            }
        }
    }

    /// <summary>
    /// True when a filter, a group, a pending group change or a sort is active; NeedDataSource then
    /// binds the whole list.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" || RadGrid1.MasterTableView.GroupByExpressions.Count > 0 || isGrouping || RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        // Handles commands the client posts through the AJAX manager; an unknown argument does
        // nothing.
        switch (e.Argument)
        {
            case "Delete":
                DeleteData();
                break;
            case "RebindAndNavigate":
                // When the current page is full, the grid moves on to the next page before
                // rebinding.
                if (RadGrid1.Items.Count == RadGrid1.PageSize)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
                }
                RadGrid1.Rebind();
                break;
            case "DisableGrid":
                RadGrid1.Enabled = false;
                chklocked.Value = "locked";
                sinfo1.EnableInheriting = false;
                sinfo1.EnableVisible = false;
                sinfo1.EnableApply = false;
                sinfo1.EnableSetToDefault = false;
                break;
            case "EnableGrid":
                RadGrid1.Enabled = true;
                chklocked.Value = "";
                sinfo1.EnableInheriting = false;
                sinfo1.EnableVisible = true;
                sinfo1.EnableApply = false;
                sinfo1.EnableSetToDefault = true;
                break;
            case "Rebind":
                RadGrid1.Rebind();
                break;
            case "RebindGrid":
                RefreshData();
                RadGrid1.Rebind();
                break;
            // After saving, the setting is read again so the grid and controls show what is now
            // stored.
            case "SaveCurrent1":
                SaveSMTPDomainAliasing();
                SetData(); 
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Removes the selected rows' rules from the session list, matching each row's DomainName key
    /// against rule domains without regard to case.
    /// </summary>
    private void DeleteData()
    {
        if (Session["SMTPDomainAliasing"] == null)
        {
            return;
        }

        int count = 0;
        List<TorlaNorSettingField<Dictionary<string, object>>> dai = Session["SMTPDomainAliasing"] as List<TorlaNorSettingField<Dictionary<string, object>>>;

        for (int k = 0; k < RadGrid1.SelectedItems.Count; k++)
        {
            GridItem gi = RadGrid1.SelectedItems[k];
            int id = dai.FindIndex(
                delegate(TorlaNorSettingField<Dictionary<string, object>> da)
                {
                    // Null entries and rules with a missing or empty domain never match, so such
                    // rows cannot be removed here.
                    if (da != null)
                    {
                        TorlaNorSettingField<string> d = da.EffectiveValue["SMTP Domain Aliasing Rule Domain"] as TorlaNorSettingField<string>;
                        if (d != null && !string.IsNullOrEmpty(d.EffectiveValue))
                        {
                            return gi.OwnerTableView.DataKeyValues[gi.ItemIndex]["DomainName"].ToString().Equals(d.EffectiveValue, StringComparison.OrdinalIgnoreCase);
                        }
                    }

                    return false;
                }
            );
            
            if (id >= 0)
            {
                // Only the first matching rule is removed, so a domain listed twice needs two
                // deletes.
                dai.RemoveAt(id);
                count++;
            }
        }

        if (count > 0)
        {
            // If every row on the page was deleted, the grid steps back one page so it does not
            // land on an empty page; page 0 stays at 0.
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

            Session["SMTPDomainAliasing"] = dai;
            RadGrid1.Rebind();
        }
    }

    /// <summary>
    /// Rebuilds the session list from the stored setting, throwing away unsaved deletions.
    /// </summary>
    private void RefreshData()
    {
        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
        if (cm == null)
        {
            return;
        }

        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> msf = cm.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SMTP Domain Aliasing");

        // The old list is cleared in place, which also empties it for anything else still holding
        // a reference to it.
        if (Session["SMTPDomainAliasing"] != null)
        {
            (Session["SMTPDomainAliasing"] as List<TorlaNorSettingField<Dictionary<string, object>>>).Clear();
        }

        List<TorlaNorSettingField<Dictionary<string, object>>> msfs = new List<TorlaNorSettingField<Dictionary<string, object>>>(msf.EffectiveValue.Count);
        for (int i = 0; i < msf.EffectiveValue.Count; i++)
        {
            // For each stored rule, a rule object is taken from GetSMTPDomainAliasing and given
            // the stored domain and aliases values.
            TorlaNorSettingField<Dictionary<string, object>> tmps = cm.Settings.GetSMTPDomainAliasing();
            TorlaNorSettingField<string> msf_d = tmps.EffectiveValue["SMTP Domain Aliasing Rule Domain"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<List<string>> msf_a = tmps.EffectiveValue["SMTP Domain Aliasing Rule Aliases"] as TorlaNorSettingField<List<string>>;
            TorlaNorSettingField<string> smsf_d = msf.EffectiveValue[i].EffectiveValue["SMTP Domain Aliasing Rule Domain"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<List<string>> smsf_a = msf.EffectiveValue[i].EffectiveValue["SMTP Domain Aliasing Rule Aliases"] as TorlaNorSettingField<List<string>>;
            msf_d.SettingValue = smsf_d.SettingValue;
            msf_a.SettingValue = smsf_a.SettingValue;
            msfs.Add(tmps);
        }

        Session["SMTPDomainAliasing"] = msfs;
    }

    private void SaveSMTPDomainAliasing()
    {
        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
        if (cm == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> msf = cm.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SMTP Domain Aliasing");
        List<TorlaNorSettingField<Dictionary<string, object>>> tmp = new List<TorlaNorSettingField<Dictionary<string, object>>>(msf.EffectiveValue.Count);
        // Lock state, visibility, lock owner and current rules are captured before any change, so
        // RestoreSetting can put them back if the save fails.
        bool locked = msf.Locked;
        bool visible = msf.Visible;
        string lockedby = msf.LockedBy;
      
        try
        {            
            tmp.AddRange(msf.EffectiveValue);
            ChangeSetting(msf,sinfo1);       

            bool b = cm.Settings.Save();

            if (b)
            {
                // Success is reported through the same ShowError script used for errors.
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                // A false result from Save is turned into an exception so that it takes the same
                // restore path as a thrown error.
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception exp)
        {
            RestoreSetting(msf,locked,visible,lockedby,tmp);
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(exp.Message)));
        }
    }
    /// <summary>
    /// Applies the form's choices to the setting: reset to default with an empty list, or set
    /// visibility and, when overriding, take the session list as the value.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> msf, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            // The changes are applied before DoLocking and again after it, so a setting that was
            // locked and is unlocked by DoLocking still gets the form's values.
            if (!msf.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    msf.SetDefaultProperties();
                    msf.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
                }
                else
                {
                    msf.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting)
                    {
                        if (Session["SMTPDomainAliasing"] != null)
                        {
                            List<TorlaNorSettingField<Dictionary<string, object>>> tmp = Session["SMTPDomainAliasing"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
                            msf.SettingValue = tmp;
                        }
                    }
                }
            }

            sinfo.DoLocking<List<TorlaNorSettingField<Dictionary<string, object>>>>(msf);

            if (!msf.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    msf.SetDefaultProperties();
                    msf.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
                }
                else
                {
                    msf.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting)
                    {
                        if (Session["SMTPDomainAliasing"] != null)
                        {
                            List<TorlaNorSettingField<Dictionary<string, object>>> tmp = Session["SMTPDomainAliasing"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
                            msf.SettingValue = tmp;
                        }
                    }
                }
            }

        }
        catch (Exception exp)
        {
            throw exp;
        }
    }
    /// <summary>
    /// Puts the setting back to the captured state, handling each combination of the lock state
    /// before and after the failed save.
    /// </summary>
    private void RestoreSetting(TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> msf, bool locked, bool visible, string lockedby, List<TorlaNorSettingField<Dictionary<string, object>>> tmp)
    {
        try
        {
            string loginname = this.Page.User.Identity.Name;
            // The setting was locked before but no longer is: its values are restored and it is
            // locked again for the original owner.
            if (locked && !msf.Locked)
            {
                msf.Visible = visible;
                msf.SettingValue = tmp;
                WebAdmin_Utility.Lock<List<TorlaNorSettingField<Dictionary<string, object>>>>(msf, lockedby);
            }

            if (!locked && msf.Locked)
            {
                // The setting is now locked but was not before: the current user unlocks it, and
                // values are restored only if the unlock worked.
                WebAdmin_Utility.Unlock<List<TorlaNorSettingField<Dictionary<string, object>>>>(msf, loginname);
                if (!msf.Locked)
                {
                    msf.Visible = visible;
                    msf.SettingValue = tmp;
                }
            }

            // Neither locked before nor locked now, so visibility and rules are simply restored.
            if (!locked && !msf.Locked)
            {
                msf.Visible = visible;
                msf.SettingValue = tmp;
            }
        }
        catch
        {

        }
    }
   
    /// <summary>
    /// Shortens the aliases text for the grid: a 100-character value becomes its first 80
    /// characters plus "...", 83 characters in all, and null stays null.
    /// </summary>
    protected string GetAliases(object dataItem)
    {
        int size = 80;
        if (dataItem == null)
        {
            return null;
        }
        if (dataItem.ToString().Length > size)
        {
            return dataItem.ToString().Substring(0, size) + "...";
        }
        else
        {
            return dataItem.ToString();
        }
    }
}
