/*
 * Lets a system administrator view, remove and save the configured SMTP relay entries in a Telerik
 * grid. Each entry's fields are held in a keyed dictionary of setting fields. The working list of
 * entries lives in session under "SMTPRelay": SetData and RefreshData fill it, DeleteData edits
 * it, RadGrid1_NeedDataSource and GetRelayOption read it, and ChangeSetting writes it back into
 * the setting during a save. The browser drives most actions through string arguments sent to
 * RadAjaxManager1_AjaxRequest. Saving first takes a snapshot of the setting's lock state,
 * visibility and entries, so that RestoreSetting can put them back if the save fails.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using System.Collections.Generic;
using TaldaTec.TorlaNor.Config;

/// <summary>
/// Page class. The session list is the only state kept between requests; everything else is rebuilt
/// or comes from the grid's own state.
/// </summary>
public class WebAdmin_Setting_SMTPRelay : CommonPage
{
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadToolBar stoolmain;
    protected System.Web.UI.WebControls.Image immain;
    protected RadGrid RadGrid1;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindow SMTPRelayDialog;
    protected RadWindowManager Singleton;
    protected RadContextMenu RadContextMenu1;
    /// <summary>
    /// Setting header control. It supplies the lock, visibility, default and override choices that
    /// ChangeSetting applies at save time.
    /// </summary>
    protected WebAdmin_Control_SettingInfo sinfo1;
    protected RadToolTip ttmain;
    /// <summary>
    /// Hidden field that holds "locked" while the setting is locked, so the client side can see the
    /// lock state. It is set in SetData and by the DisableGrid and EnableGrid requests.
    /// </summary>
    protected HtmlInputHidden chklocked;
    protected HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Any user below SystemAdmin is sent to the logout page. Passing true ends the response,
        // so nothing after this runs for that user.
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TaldaTec.TorlaNor.Config.TorlaNorUser.AccessLevel.SystemAdmin)
        {
            Response.Redirect("~/Logout.aspx", true);
        }
        // Translation and loading happen only on the first request. Postbacks rely on the session
        // list and on the grid's own state, so unsaved edits in session survive them.
        if (!IsPostBack)
        {
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
            this.SetData();
        }
    }
    private void SetData()
    {
        TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
        if (manager == null) return;
        // Each item of this setting is one relay entry. Its dictionary is keyed by the field names
        // used throughout this page, such as "SMTP Relay Domain" and "SMTP Relay Option".
        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> value = manager.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SMTP Relay");
        sinfo1.SetSetting(value);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        // The lock control is enabled only when CanAccessLock allows it for the current user.
        // Inheriting and apply are always turned off on this page.
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<List<TorlaNorSettingField<Dictionary<string, object>>>>(value, Page.User.Identity.Name);
        // A locked setting makes the grid read-only.
        RadGrid1.Enabled = !value.Locked;
        chklocked.Value = value.Locked ? "locked" : null;
        // A new list holding the setting's current entries. Removing items from it in DeleteData
        // does not remove them from the setting's own list until a save assigns it back.
        List<TorlaNorSettingField<Dictionary<string, object>>> srs = new List<TorlaNorSettingField<Dictionary<string, object>>>(value.EffectiveValue.Count);
        srs.AddRange(value.EffectiveValue);
        Session["SMTPRelay"] = srs;
        // Rebind raises NeedDataSource, which builds the rows from the session list stored just
        // above.
        RadGrid1.Rebind();
    }
    /// <summary>
    /// Builds grid rows from the session list, each holding a domain and an option label. Option 1
    /// gives "route", option 2 gives "resolve", and any other value gives null. Without a session
    /// list the grid gets an empty list.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (Session["SMTPRelay"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_SMTPRelayField>();
            return;
        }
        List<TorlaNorSettingField<Dictionary<string, object>>> srsTmp = Session["SMTPRelay"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
        List<WebAdmin_SMTPRelayField> srs = new List<WebAdmin_SMTPRelayField>();
        int itemscount = srsTmp.Count;
        int currentIndex = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;
        // Number of rows on the current page. Example with 23 entries and a page size of 10: on
        // page index 1, itemsleft is 13 and times is 1, so 10 rows are shown. On page index 2,
        // itemsleft is 3 and times is 0, so 3 rows are shown. If the page index lies past the end,
        // itemsleft is negative and the loop below does not run.
        int itemsleft = itemscount - currentIndex * pageSize;
        int times = itemsleft / pageSize;
        int itemscnt = (times > 0) ? pageSize : itemsleft;
        // Sorting, filtering and grouping need every row. In that case the whole list is projected
        // and the grid does its own paging. Otherwise only the current page's slice is built.
        if (ShouldApplySortFilterOrGroup())
        {
            for (int i = 0; i < srsTmp.Count; i++)
            {
                TorlaNorSettingField<Dictionary<string, object>> srTmp = srsTmp[i];
                // The casts assume each entry has both keys with these field types. A missing or
                // differently typed field fails on the next access.
                TorlaNorSettingField<string> srDomainField = srTmp.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<byte> srOptionField = srTmp.EffectiveValue["SMTP Relay Option"] as TorlaNorSettingField<byte>;
                switch (srOptionField.EffectiveValue)
                {
                    case 1:
                        srs.Add(new WebAdmin_SMTPRelayField(srDomainField.EffectiveValue, "route"));
                        break;
                    case 2:
                        srs.Add(new WebAdmin_SMTPRelayField(srDomainField.EffectiveValue, "resolve"));
                        break;
                    default:
                        srs.Add(new WebAdmin_SMTPRelayField(srDomainField.EffectiveValue, null));
                        break;
                }
            }
            RadGrid1.VirtualItemCount = itemscount;
            // Custom paging must be off here because the data source already contains every entry.
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = srs;
        }
        else
        {
            // idx starts at the first entry of the current page, for example 20 for page index 2
            // with a page size of 10.
            for (int i = 0, idx = currentIndex * pageSize; i < itemscnt; i++, idx++)
            {
                TorlaNorSettingField<string> srDomainField = srsTmp[idx].EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<byte> srOptionField = srsTmp[idx].EffectiveValue["SMTP Relay Option"] as TorlaNorSettingField<byte>;
                switch (srOptionField.EffectiveValue)
                {
                    case 1:
                        srs.Add(new WebAdmin_SMTPRelayField(srDomainField.EffectiveValue, "route"));
                        break;
                    case 2:
                        srs.Add(new WebAdmin_SMTPRelayField(srDomainField.EffectiveValue, "resolve"));
                        break;
                    default:
                        srs.Add(new WebAdmin_SMTPRelayField(srDomainField.EffectiveValue, null));
                        break;
                }
            }
            RadGrid1.VirtualItemCount = itemscount;
            // With custom paging on, VirtualItemCount gives the pager the full total, while the
            // data source holds only this page's rows.
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = srs;
        }
    }
    /// <summary>
    /// Keeps a selection that matches the rows. If any rows exist and none is selected, the first
    /// row is selected. If the grid is empty, any selection is cleared. This way the delete action
    /// normally has a selected row to act on.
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
    /// <summary>
    /// A new page instance is created for each request, so this flag only covers the request in
    /// which grouping changes.
    /// </summary>
    bool isGrouping;
    /// <summary>
    /// Forces the full-list path in NeedDataSource while groups change. The exception is ungrouping
    /// while on a page after the first, which leaves the flag false.
    /// </summary>
    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping = true;
        if (e.Action == GridGroupsChangingAction.Ungroup && RadGrid1.CurrentPageIndex > 0)
        {
            isGrouping = false;
        }
    }
    public bool ShouldApplySortFilterOrGroup()
    {
        // True when there is a filter, any grouping, a grouping change in progress, or any sort
        // expression.
        return RadGrid1.MasterTableView.FilterExpression != "" ||
                    (RadGrid1.MasterTableView.GroupByExpressions.Count > 0) ||
                    isGrouping ||
                    (RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }
    /// <summary>
    /// Runs the action named by the client's argument. Empty or unknown arguments do nothing.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument)) return;

        switch (e.Argument)
        {
            case "Delete":
                this.DeleteData();
                break;
            case "RebindAndNavigate":
                this.RebindAndNavigate();
                break;
            case "DisableGrid":
                RadGrid1.Enabled = false;
                chklocked.Value = "locked";
                sinfo1.EnableInheriting = false;
                // Locking also hides the visibility and reset-to-default controls. EnableGrid
                // below restores both.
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
                // Rebuilds the session list from the stored configuration, which discards any
                // unsaved deletions, and then redraws the grid.
                this.RefreshData();
                RadGrid1.Rebind();
                break;
            case "SaveCurrent1":
                this.SaveSMTPRelay();
                // Reloads from the configuration after saving, so the grid, the lock state and the
                // session list reflect what was actually stored.
                this.SetData();
                break;
        }
    }
    /// <summary>
    /// When the current page shows a full page of rows, it moves to the next page before rebinding.
    /// Example: with a page size of 10 and 10 visible rows, page index 0 becomes 1.
    /// </summary>
    private void RebindAndNavigate()
    {
        if (RadGrid1.Items.Count == RadGrid1.PageSize)
        {
            RadGrid1.MasterTableView.CurrentPageIndex++;
        }
        RadGrid1.Rebind();
    }
    /// <summary>
    /// Removes the entries for the selected rows from the session list only. The configuration
    /// changes only when SaveSMTPRelay runs afterwards.
    /// </summary>
    private void DeleteData()
    {
        if (Session["SMTPRelay"] == null) return;
        int itemsdel = 0;
        List<TorlaNorSettingField<Dictionary<string, object>>> srsTmp = Session["SMTPRelay"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            // Finds the first entry whose domain matches the row's DomainName key, ignoring case.
            // Entries that are null or have an empty domain never match. With duplicate domains,
            // only the first match is removed for each selected row.
            int idx = srsTmp.FindIndex(delegate(TorlaNorSettingField<Dictionary<string, object>> gsrs)
            {
                if (gsrs != null)
                {
                    TorlaNorSettingField<string> srDomainField = gsrs.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>;
                    if (srDomainField != null && !string.IsNullOrEmpty(srDomainField.EffectiveValue))
                    {
                        return item.OwnerTableView.DataKeyValues[item.ItemIndex]["DomainName"].ToString().Equals(srDomainField.EffectiveValue, StringComparison.OrdinalIgnoreCase);
                    }
                }
                return false;
            });
            if (idx >= 0)
            {
                srsTmp.RemoveAt(idx);
                itemsdel++;
            }
        }
        if (itemsdel > 0)
        {
            // When every row on the page was removed, the grid steps back one page so it does not
            // land on an empty page. On page 0 it stays on page 0.
            if (itemsdel == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                    RadGrid1.MasterTableView.CurrentPageIndex--;
                else RadGrid1.MasterTableView.CurrentPageIndex = 0;
            }
            Session["SMTPRelay"] = srsTmp;
            RadGrid1.Rebind();
        }
    }
    /// <summary>
    /// Rebuilds the session list from the stored "SMTP Relay" setting. For each stored entry it
    /// takes a new entry template from GetSMTPRelay and copies in the SettingValue of the domain,
    /// option and DNS list. It then rebuilds the route-to list item by item from
    /// GetSMTPRelayRouteToRemote templates.
    /// </summary>
    private void RefreshData()
    {
        TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
        if (manager == null) return;
        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> setting = manager.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SMTP Relay");
        // Clears the old session list in place. Any other code still holding that list object sees
        // it empty.
        if (Session["SMTPRelay"] != null)
        {
            (Session["SMTPRelay"] as List<TorlaNorSettingField<Dictionary<string, object>>>).Clear();
        }
        List<TorlaNorSettingField<Dictionary<string, object>>> srsTmp = new List<TorlaNorSettingField<Dictionary<string, object>>>(setting.EffectiveValue.Count);
        for (int i = 0; i < setting.EffectiveValue.Count; i++)
        {
            TorlaNorSettingField<Dictionary<string, object>> srsTmpItem = manager.Settings.GetSMTPRelay();
            TorlaNorSettingField<string> srTmpDomainField = srsTmpItem.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<byte> srTmpOptionField = srsTmpItem.EffectiveValue["SMTP Relay Option"] as TorlaNorSettingField<byte>;
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> srTmpRouteToListField = srsTmpItem.EffectiveValue["SMTP Relay Route To List"] as TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>;
            TorlaNorSettingField<List<string>> srTmpDNSListField = srsTmpItem.EffectiveValue["SMTP Relay DNS List"] as TorlaNorSettingField<List<string>>;

            TorlaNorSettingField<string> srDomainField = setting.EffectiveValue[i].EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<byte> srOptionField = setting.EffectiveValue[i].EffectiveValue["SMTP Relay Option"] as TorlaNorSettingField<byte>;
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> srRouteToListField = setting.EffectiveValue[i].EffectiveValue["SMTP Relay Route To List"] as TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>;
            TorlaNorSettingField<List<string>> srDNSListField = setting.EffectiveValue[i].EffectiveValue["SMTP Relay DNS List"] as TorlaNorSettingField<List<string>>;
            // SettingValue is copied here, not EffectiveValue, so the rebuilt entries take their
            // displayed values from the templates' own logic.
            srTmpDomainField.SettingValue = srDomainField.SettingValue;
            srTmpOptionField.SettingValue = srOptionField.SettingValue;

            List<TorlaNorSettingField<Dictionary<string, object>>> srsTmpRouteTo = new List<TorlaNorSettingField<Dictionary<string, object>>>(srRouteToListField.SettingValue.Count);

            for (int j = 0; j < srRouteToListField.SettingValue.Count; j++)
            {
                // Each route target gets a new template, and its 13 fields are copied one by one
                // below. The key strings must match the template's keys exactly.
                TorlaNorSettingField<Dictionary<string, object>> srsTmpRouteItem = manager.Settings.GetSMTPRelayRouteToRemote();
                TorlaNorSettingField<string> srTmpRouteToHostField = srsTmpRouteItem.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<ushort> srTmpRouteToRemotePortField = srsTmpRouteItem.EffectiveValue["SMTP Relay Route To Remote Port"] as TorlaNorSettingField<ushort>;
                TorlaNorSettingField<byte> srTmpRouteToRemoteAuthTypeField = srsTmpRouteItem.EffectiveValue["SMTP Relay Route To Remote Auth Type"] as TorlaNorSettingField<byte>;
                TorlaNorSettingField<string> srTmpRouteToRemoteSMTPAuthAccountField = srsTmpRouteItem.EffectiveValue["SMTP Relay Route To Remote SMTP Auth Account"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> srTmpRouteToRemoteSMTPAuthPasswordField = srsTmpRouteItem.EffectiveValue["SMTP Relay Route To Remote SMTP Auth PAssword"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<bool> srTmpRouteToRemoteUseSslField = srsTmpRouteItem.EffectiveValue["SMTP Relay Route To Remote Use SSL"] as TorlaNorSettingField<bool>;
                TorlaNorSettingField<string> srTmpRouteToRemotePOPAuthAccountField = srsTmpRouteItem.EffectiveValue["SMTP Relay Route To Remote POP Auth Account"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> srTmpRouteToRemotePOPAuthPasswordField = srsTmpRouteItem.EffectiveValue["SMTP Relay Route To Remote POP Auth Password"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> srTmpRouteToRemotePOPAuthServerField = srsTmpRouteItem.EffectiveValue["SMTP Relay Route To Remote POP Auth Server"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<ushort> srTmpRouteToRemotePOPAuthPortField = srsTmpRouteItem.EffectiveValue["SMTP Relay Route To Remote POP Auth Port"] as TorlaNorSettingField<ushort>;
                TorlaNorSettingField<bool> srTmpRouteToRemotePOPAuthUseSslField = srsTmpRouteItem.EffectiveValue["SMTP Relay Route To Remote POP Auth Use SSL"] as TorlaNorSettingField<bool>;
                TorlaNorSettingField<byte> srTmpRouteToRemoteSMTPIgnoreCertErrField = srsTmpRouteItem.EffectiveValue["SMTP Relay Route To Remote SMTP Ignore Cert Error"] as TorlaNorSettingField<byte>;
                TorlaNorSettingField<byte> srTmpRouteToRemotePOPIgnoreCertErrField = srsTmpRouteItem.EffectiveValue["SMTP Relay Route To Remote POP Auth Ignore Cert Error"] as TorlaNorSettingField<byte>;

                TorlaNorSettingField<string> srRouteToHostField = srRouteToListField.SettingValue[j].EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<ushort> srRouteToRemotePortField = srRouteToListField.SettingValue[j].EffectiveValue["SMTP Relay Route To Remote Port"] as TorlaNorSettingField<ushort>;
                TorlaNorSettingField<byte> srRouteToRemoteAuthTypeField = srRouteToListField.SettingValue[j].EffectiveValue["SMTP Relay Route To Remote Auth Type"] as TorlaNorSettingField<byte>;
                TorlaNorSettingField<string> srRouteToRemoteSMTPAuthAccountField = srRouteToListField.SettingValue[j].EffectiveValue["SMTP Relay Route To Remote SMTP Auth Account"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> srRouteToRemoteSMTPAuthPasswordField = srRouteToListField.SettingValue[j].EffectiveValue["SMTP Relay Route To Remote SMTP Auth PAssword"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<bool> srRouteToRemoteUseSslField = srRouteToListField.SettingValue[j].EffectiveValue["SMTP Relay Route To Remote Use SSL"] as TorlaNorSettingField<bool>;
                TorlaNorSettingField<string> srRouteToRemotePOPAuthAccountField = srRouteToListField.SettingValue[j].EffectiveValue["SMTP Relay Route To Remote POP Auth Account"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> srRouteToRemotePOPAuthPasswordField = srRouteToListField.SettingValue[j].EffectiveValue["SMTP Relay Route To Remote POP Auth Password"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> srRouteToRemotePOPAuthServerField = srRouteToListField.SettingValue[j].EffectiveValue["SMTP Relay Route To Remote POP Auth Server"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<ushort> srRouteToRemotePOPAuthPortField = srRouteToListField.SettingValue[j].EffectiveValue["SMTP Relay Route To Remote POP Auth Port"] as TorlaNorSettingField<ushort>;
                TorlaNorSettingField<bool> srRouteToRemotePOPAuthUseSslField = srRouteToListField.SettingValue[j].EffectiveValue["SMTP Relay Route To Remote POP Auth Use SSL"] as TorlaNorSettingField<bool>;
                TorlaNorSettingField<byte> srRouteToRemoteSMTPIgnoreCertErrField = srRouteToListField.SettingValue[j].EffectiveValue["SMTP Relay Route To Remote SMTP Ignore Cert Error"] as TorlaNorSettingField<byte>;
                TorlaNorSettingField<byte> srRouteToRemotePOPIgnoreCertErrField = srRouteToListField.SettingValue[j].EffectiveValue["SMTP Relay Route To Remote POP Auth Ignore Cert Error"] as TorlaNorSettingField<byte>;

                srTmpRouteToHostField.SettingValue = srRouteToHostField.SettingValue;
                srTmpRouteToRemotePortField.SettingValue = srRouteToRemotePortField.SettingValue;
                srTmpRouteToRemoteAuthTypeField.SettingValue = srRouteToRemoteAuthTypeField.SettingValue;
                srTmpRouteToRemoteSMTPAuthAccountField.SettingValue = srRouteToRemoteSMTPAuthAccountField.SettingValue;
                srTmpRouteToRemoteSMTPAuthPasswordField.SettingValue = srRouteToRemoteSMTPAuthPasswordField.SettingValue;
                srTmpRouteToRemoteUseSslField.SettingValue = srRouteToRemoteUseSslField.SettingValue;
                srTmpRouteToRemotePOPAuthAccountField.SettingValue = srRouteToRemotePOPAuthAccountField.SettingValue;
                srTmpRouteToRemotePOPAuthPasswordField.SettingValue = srRouteToRemotePOPAuthPasswordField.SettingValue;
                srTmpRouteToRemotePOPAuthServerField.SettingValue = srRouteToRemotePOPAuthServerField.SettingValue;
                srTmpRouteToRemotePOPAuthPortField.SettingValue = srRouteToRemotePOPAuthPortField.SettingValue;
                srTmpRouteToRemotePOPAuthUseSslField.SettingValue = srRouteToRemotePOPAuthUseSslField.SettingValue;
                srTmpRouteToRemoteSMTPIgnoreCertErrField.SettingValue = srRouteToRemoteSMTPIgnoreCertErrField.SettingValue;
                srTmpRouteToRemotePOPIgnoreCertErrField.SettingValue = srRouteToRemotePOPIgnoreCertErrField.SettingValue;
                srsTmpRouteTo.Add(srsTmpRouteItem);
            }

            // The new route list replaces the template's list. The DNS list is assigned directly
            // from the stored entry.
            srTmpRouteToListField.SettingValue = srsTmpRouteTo;
            srTmpDNSListField.SettingValue = srDNSListField.SettingValue;

            srsTmp.Add(srsTmpItem);
        }
        // Replaces the session list, so later reads see the rebuilt entries.
        Session["SMTPRelay"] = srsTmp;
    }
    /// <summary>
    /// Applies the header control's choices and the session list to the setting, then saves. The
    /// result is reported through the client ShowError function on both success and failure.
    /// </summary>
    private void SaveSMTPRelay()
    {
        TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
        if (manager == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }


        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> value = manager.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SMTP Relay");
        // Snapshot taken before any change: the lock flag, visibility, lock owner, and a new list
        // of the current entries. RestoreSetting uses these if the save throws or returns false.
        List<TorlaNorSettingField<Dictionary<string, object>>> srsTmp = new List<TorlaNorSettingField<Dictionary<string, object>>>(value.EffectiveValue.Count);
        bool tmpLock = value.Locked;
        bool tmpVisible = value.Visible;
        string tmpLockedBy = value.LockedBy;
        try
        {
            srsTmp.AddRange(value.EffectiveValue);
            this.ChangeSetting(value, sinfo1);
            // A false result is turned into an exception, so one catch block handles both a failed
            // save and an exception from ChangeSetting.
            bool result = manager.Settings.Save();
            if (result)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }

            else throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
        }
        catch (Exception ex)
        {
            // Rolls the in-memory setting back to the snapshot before the error is shown.
            this.RestoreSetting(value, tmpLock, tmpVisible, tmpLockedBy, srsTmp);
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
    /// <summary>
    /// Applies the header choices around the lock step. Checking "default" resets the setting's
    /// properties and sets an empty default list. Otherwise it sets visibility and, when overriding
    /// is chosen and a session list exists, makes that list the setting's value.
    /// </summary>
    private void ChangeSetting( TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> s, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            // The first pass applies changes while the setting is still unlocked, before DoLocking
            // can lock it.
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
                    if (sinfo.OverridingOrInheriting && Session["SMTPRelay"] != null)
                    {
                        List<TorlaNorSettingField<Dictionary<string, object>>> srsTmp = Session["SMTPRelay"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
                        s.SettingValue = srsTmp;
                    }
                }
            }
            sinfo.DoLocking<List<TorlaNorSettingField<Dictionary<string, object>>>>(s);
            // The second pass covers a setting that DoLocking has just unlocked. If it was already
            // unlocked, the same values are assigned again.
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
                    if (sinfo.OverridingOrInheriting && Session["SMTPRelay"] != null)
                    {
                        List<TorlaNorSettingField<Dictionary<string, object>>> srsTmp = Session["SMTPRelay"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
                        s.SettingValue = srsTmp;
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
    /// Returns the setting to the snapshot according to how its lock state changed. Exceptions are
    /// swallowed, so the caller's error message is still sent.
    /// </summary>
    private void RestoreSetting(TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> s, bool locked, bool visible, string lockedby, List<TorlaNorSettingField<Dictionary<string, object>>> tmp)
    {
        try
        {
            string username = Page.User.Identity.Name;
            // The setting was locked before and is unlocked now: restore visibility and value,
            // then lock it again for the original owner.
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock(s, lockedby);
            }
            // The setting was unlocked before and is locked now: unlock it as the current user.
            // The values are restored only if that unlock actually succeeded.
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock(s, username);
                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }
            // The setting is unlocked both before and now. This also matches right after a
            // successful unlock above, so the same values are assigned a second time. A setting
            // that was locked and is still locked is left as it is.
            if (!locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
            }
        }
        catch{}
    }
    /// <summary>
    /// Builds the summary text for a row's domain. For option 1 it lists route hosts formatted with
    /// SmtpPgRoute. For option 2 it lists DNS entries formatted with SmtpPgResolve. It returns null
    /// when there is no session list, no matching entry, an empty list, any other option, or any
    /// exception.
    /// </summary>
    protected string GetRelayOption(object dataItem)
    {
        int maxItemLength = 50;
        try
        {
            if (Session["SMTPRelay"] == null) return null;
            string domain = dataItem.ToString();
            List<TorlaNorSettingField<Dictionary<string, object>>> srsTmp = Session["SMTPRelay"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
            // The domain match here is exact and case-sensitive, unlike the match in DeleteData,
            // which ignores case.
            int idx = srsTmp.FindIndex(delegate(TorlaNorSettingField<Dictionary<string, object>> gsrs)
            {
                if (gsrs != null)
                {
                    TorlaNorSettingField<string> srDomainField = gsrs.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>;
                    if (srDomainField != null && !string.IsNullOrEmpty(srDomainField.EffectiveValue))
                    {
                        return domain == srDomainField.EffectiveValue;
                    }
                }
                return false;
            });
            if (idx < 0) return null;
            TorlaNorSettingField<byte> srOptionField = srsTmp[idx].EffectiveValue["SMTP Relay Option"] as TorlaNorSettingField<byte>;
            StringBuilder sb = new StringBuilder();
            if (srOptionField.EffectiveValue == 1)
            {
                TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> srRouteToListField = srsTmp[idx].EffectiveValue["SMTP Relay Route To List"] as TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>;
                if (srRouteToListField.EffectiveValue.Count > 0)
                {
                    // At most the first three items are listed, joined by ", ". For example, five
                    // hosts produce three items with nothing to show that more exist. Only the
                    // length limit below adds a marker.
                    if (srRouteToListField.EffectiveValue.Count > 3)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            TorlaNorSettingField<string> srRouteToHostField = srRouteToListField.EffectiveValue[i].EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>;
                            string route = string.Format(Resources.Translation.SmtpPgRoute, srRouteToHostField.EffectiveValue);
                            if (i < 2) sb.Append(route + ", ");
                            else sb.Append(route);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < srRouteToListField.EffectiveValue.Count; i++)
                        {
                            TorlaNorSettingField<string> srRouteToHostField = srRouteToListField.EffectiveValue[i].EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>;
                            string route = string.Format(Resources.Translation.SmtpPgRoute, srRouteToHostField.EffectiveValue);
                            if (i < srRouteToListField.EffectiveValue.Count - 1) sb.Append(route + ", ");
                            else sb.Append(route);
                        }
                    }
                    // Text longer than 50 characters is cut and marked. A 62-character summary
                    // becomes its first 50 characters plus "...", which is 53 characters in all.
                    if (sb.Length > maxItemLength)
                    {
                        return sb.ToString().Substring(0, maxItemLength) + "...";
                    }
                    return sb.ToString();
                }
            }
            // Reached for option 2, and also for option 1 when the route list is empty. In that
            // second case this check fails and the method returns null.
            if (srOptionField.EffectiveValue == 2)
            {
                TorlaNorSettingField<List<string>> srDNSListField = srsTmp[idx].EffectiveValue["SMTP Relay DNS List"] as TorlaNorSettingField<List<string>>;
                if (srDNSListField.EffectiveValue.Count > 0)
                {
                    if (srDNSListField.EffectiveValue.Count > 3)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            string route = string.Format(Resources.Translation.SmtpPgResolve, srDNSListField.EffectiveValue[i]);
                            if (i < 2) sb.Append(route + ", ");
                            else sb.Append(route);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < srDNSListField.EffectiveValue.Count; i++)
                        {
                            string route = string.Format(Resources.Translation.SmtpPgResolve, srDNSListField.EffectiveValue[i]);
                            if (i < srDNSListField.EffectiveValue.Count - 1) sb.Append(route + ", ");
                            else sb.Append(route);
                        }
                    }
                    if (sb.Length > maxItemLength)
                    {
                        return sb.ToString().Substring(0, maxItemLength) + "...";
                    }
                    return sb.ToString();
                }
            }
        }
        catch (Exception) { }
        return null;
    }
}
