/*
 * Backs an edit page for one SMTP domain-aliasing rule, picked by the "domain" query-string value
 * and looked up case-insensitively in the rule list kept in session under "SMTPDomainAliasing". On
 * first load the rule's aliases are copied into a separate working list in session under
 * "SMTPDARuleAliases". The grid pages, sorts and filters that working list, and the insert, edit
 * and delete handlers change it in place and set the ViewState "changed" flag. Saving checks that
 * a renamed domain doesn't collide with another rule, then fills a fresh rule object from the
 * config manager and puts it in place of the old entry in the session list. Failures reach the
 * browser as a queued ShowError script call, and a successful save queues CloseAndRebind.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using Resources;
using System.Web.Services;

using TaldaTec.TorlaNor.Config;

/// <summary>
/// The page needs session state because both the rule list and the working alias list are read from
/// and written to Session on every request.
/// </summary>
public class WebAdmin_Setting_EditSMTPDomainAliasing :  CommonPage, System.Web.SessionState.IRequiresSessionState
{
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected TextBox txtdmname;
    protected RequiredFieldValidator dmnameRequired;
    protected Image im1;
    protected TextBox txtalias;
    protected Image im2;
    protected RadGrid RadGrid1;
    protected Button cmdsave;
    protected HtmlInputButton cmdcancel;
    protected ValidationSummary vs;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected RadContextMenu RadContextMenu1;
    protected WebAdmin_Control_SettingDescInfo sdesc1;
    protected RadToolTip tt1;
    protected WebAdmin_Control_SettingDescInfo sdesc2;
    protected RadToolTip tt2;
    protected HtmlForm form1;

    /// <summary>
    /// Setup runs only on the first request; postbacks rely on the domain and flag already stored
    /// in ViewState.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!this.IsPostBack)
        {
            // Wires the alias box to client-side script. New aliases come back through the AJAX
            // request handler, which treats any unrecognised argument as alias text.
            txtalias.Attributes.Add("onkeypress", "txtalias_KeyPress(event)");
            string domain = Request.QueryString["domain"];
            ViewState["domain"] = domain;
            // The flag starts false and is set by each edit, insert and delete. SaveData reads it
            // to choose between the working list and the stored aliases.
            ViewState["changed"] = false;
            SetData();
        }

    }

    /// <summary>
    /// Returns quietly when the domain or rule list is absent. Any exception is swallowed as well,
    /// so the page can show an empty form and grid without an error.
    /// </summary>
    private void SetData()
    {
        if (ViewState["domain"] == null || Session["SMTPDomainAliasing"] == null)
        {
            return;
        }

        try
        {
            List<TorlaNorSettingField<Dictionary<string, object>>> domainAliasing = Session["SMTPDomainAliasing"] as List<TorlaNorSettingField<Dictionary<string, object>>>;

            string domain = ViewState["domain"].ToString();
            // Entries that are null or have an empty domain are skipped. The match ignores case,
            // so a stored "Mail.Example.com" matches a query value of "mail.example.com".
            TorlaNorSettingField<Dictionary<string, object>> rule = domainAliasing.Find(delegate(TorlaNorSettingField<Dictionary<string, object>> e)
            {
                if (e != null)
                {
                    TorlaNorSettingField<String> d = e.EffectiveValue["SMTP Domain Aliasing Rule Domain"] as TorlaNorSettingField<String>;
                    if (d != null && !String.IsNullOrEmpty(d.EffectiveValue))
                    {
                        return d.EffectiveValue.Equals(domain, StringComparison.OrdinalIgnoreCase);
                    }
                }
                return false;
            });

            if (rule == null)
            {
                return;
            }

            TorlaNorSettingField<String> ruleDomain = rule.EffectiveValue["SMTP Domain Aliasing Rule Domain"] as TorlaNorSettingField<String>;
            TorlaNorSettingField<List<String>> aliases = rule.EffectiveValue["SMTP Domain Aliasing Rule Aliases"] as TorlaNorSettingField<List<String>>;

            sdesc1.SetDescription<String>(ruleDomain);
            sdesc2.SetDescription<List<String>>(aliases);

            txtdmname.Text = ruleDomain.EffectiveValue;

            // Copies the aliases into a new list, so grid edits change this copy and not the list
            // object returned by the rule's EffectiveValue.
            List<string> lu = new List<string>(aliases.EffectiveValue.Count);
            lu.AddRange(aliases.EffectiveValue);
            Session["SMTPDARuleAliases"] = lu;
            // Rebinding raises NeedDataSource, which reads the working list just stored.
            RadGrid1.Rebind();
        }
        catch (Exception)
        {
        }

    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    /// <summary>
    /// Builds the grid's data from the working list, or binds an empty list when there is none.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {

        if (Session["SMTPDARuleAliases"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
        }
        else
        {
            List<string> aliases = Session["SMTPDARuleAliases"] as List<string>;

            int count = aliases.Count;
            int pageIndex = RadGrid1.CurrentPageIndex;
            int pageSize = RadGrid1.PageSize;

            // q1 counts the aliases from the current page onward, and q2 is positive only when at
            // least a full page remains. With 23 aliases and a page size of 10, page 1 gives
            // q1=13, so 10 items are shown. Page 2 gives q1=3, so 3 items are shown. Page 3 gives
            // q1=-7 and q2=0, and Math.Max clamps this to 0.
            int q1 = count - pageIndex * pageSize;
            int q2 = q1 / pageSize;

            int itemCount = q2 > 0 ? pageSize : Math.Max(q1, 0);

            List<WebAdmin_StringWrapper> data;
            int index;

            // With a sort or filter active, the grid gets every alias and custom paging is turned
            // off, so the grid sorts, filters and pages by itself. Otherwise only the current
            // page's slice is bound, and VirtualItemCount tells the grid the total.
            if (ShouldApplySortFilterOrGroup())
            {
                data = new List<WebAdmin_StringWrapper>(count);

                for (index = 0; index < aliases.Count; index++)
                {
                    data.Add(new WebAdmin_StringWrapper(aliases[index]));
                }

                RadGrid1.VirtualItemCount = count;
                RadGrid1.AllowCustomPaging = false;
                RadGrid1.DataSource = data;
            }
            else
            {
                data = new List<WebAdmin_StringWrapper>(itemCount);

                // k is the working-list position of the current page's first alias.
                int k = pageIndex * pageSize;
                for (index = 0; index < itemCount; index++, k++)
                {
                    data.Add(new WebAdmin_StringWrapper(aliases[k]));
                }

                RadGrid1.VirtualItemCount = count;
                RadGrid1.AllowCustomPaging = true;
                RadGrid1.DataSource = data;
            }


        }

    }

    /// <summary>
    /// Only the grid's rebind command is handled here. It throws away unsaved alias edits by
    /// reloading them from the session rule, which also clears the changed flag.
    /// </summary>
    protected void RadGrid1_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName != RadGrid.RebindGridCommandName || Session["SMTPDARuleAliases"] == null)
        {
            return;
        }

        GetLatestSMTPDARuleAliases();

        RadGrid1.Rebind();
    }

    public bool ShouldApplySortFilterOrGroup()
    {
        // Filtering counts as active when the filter expression is not the empty string.
        return RadGrid1.MasterTableView.FilterExpression != "" || RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }

    protected void RadGrid1_UpdateCommand(object source, GridCommandEventArgs e)
    {

        // Uses validation group "gd" for the inline editor, which is separate from the "gu" group
        // that SaveData checks.
        this.Validate("gd");
        if (!IsValid)
        {
            return;
        }

        if (Session["SMTPDARuleAliases"] == null)
        {
            return;
        }

        try
        {
            List<string> aliases = Session["SMTPDARuleAliases"] as List<string>;

            // The original alias is read from the data key of the first row in edit mode. Its
            // position in the working list is where the new value goes.
            GridItem item = RadGrid1.EditItems[0];
            string key = item.OwnerTableView.DataKeyValues[item.ItemIndex]["StringValue"].ToString();

            int index = aliases.IndexOf(key);
            if (index < 0)
            {
                e.Canceled = true;
                throw new Exception(Translation.ExceptionAliasNotFound);
            }

            GridEditFormItem itemEdit = e.Item as GridEditFormItem;

            Hashtable newValues = new Hashtable();
            itemEdit.OwnerTableView.ExtractValuesFromItem(newValues, itemEdit);
            // A missing field becomes null, which the next check treats as "no change".
            string alias = newValues["StringValue"] == null ? null : newValues["StringValue"].ToString();

            // if no change, return
            if (string.IsNullOrEmpty(alias) || alias.Equals(key, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // Duplicates are checked case-insensitively against the whole list, including
            // null-safe skipping of null entries.
            if (aliases.Exists(delegate(String s)
            {
                return s != null && s.Equals(alias, StringComparison.OrdinalIgnoreCase);
            }))
            {
                e.Canceled = true;
                throw new Exception(Translation.ExceptionAliasAlreadyExist);
            }

            aliases[index] = alias;

            Session["SMTPDARuleAliases"] = aliases;
            ViewState["changed"] = true;
        }
        catch (Exception ex)
        {
            // Every failure, including the two thrown above, ends up here as a quoted ShowError
            // call with the formatted message.
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");",
                WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// An empty argument is ignored. Because "Save" and "Delete" are matched first, an alias
    /// spelled exactly that way runs the command instead of being inserted.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {

        if (String.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        string arg = e.Argument;
        switch (arg)
        {
            case "Save":
                SaveData();
                break;

            case "Delete":
                DeleteAlias();
                break;

            default:
                InsertAlias(e.Argument);
                break;
        }

    }

    private void SaveData()
    {
        // Validation group "gu" covers the domain form fields.
        this.Validate("gu");
        if (!IsValid)
        {
            return;
        }

        if (ViewState["domain"] == null || Session["SMTPDomainAliasing"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Translation.ErrMsgUpdatedFailed + "');");
            return;
        }

        try
        {
            List<TorlaNorSettingField<Dictionary<string, object>>> domainAliasing = Session["SMTPDomainAliasing"] as List<TorlaNorSettingField<Dictionary<string, object>>>;

            string domain = ViewState["domain"].ToString();
            int index = domainAliasing.FindIndex(delegate(TorlaNorSettingField<Dictionary<string, object>> e)
            {
                if (e != null)
                {
                    TorlaNorSettingField<String> ruleDomain = e.EffectiveValue["SMTP Domain Aliasing Rule Domain"] as TorlaNorSettingField<String>;
                    if (ruleDomain != null && !String.IsNullOrEmpty(ruleDomain.EffectiveValue))
                    {
                        return ruleDomain.EffectiveValue.Equals(domain, StringComparison.OrdinalIgnoreCase);
                    }
                }
                return false;
            });

            // The rule may have been removed from the session list since the page loaded. In that
            // case the save fails with an error.
            if (index < 0)
            {
                throw new Exception(Translation.ExceptionSmtpAliasRuleDonmainNotFound);
            }

            // The collision check runs only when the trimmed domain text differs from the
            // original, ignoring case. For that reason the rule being edited can never match
            // itself.
            if (!domain.Trim().Equals(txtdmname.Text.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                if (domainAliasing.Exists(delegate(TorlaNorSettingField<Dictionary<string, object>> e)
                {
                    if (e != null)
                    {
                        TorlaNorSettingField<String> ruleDomain = e.EffectiveValue["SMTP Domain Aliasing Rule Domain"] as TorlaNorSettingField<String>;
                        if (ruleDomain != null && !String.IsNullOrEmpty(ruleDomain.EffectiveValue))
                        {
                            return ruleDomain.EffectiveValue.Trim().Equals(txtdmname.Text.Trim(), StringComparison.OrdinalIgnoreCase);
                        }
                    }
                    return false;
                }))
                {
                    throw new Exception(Translation.ExceptionDomainAlreadyExist);
                }
            }

            TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
            if (manager == null)
            {
                throw new Exception(Translation.ErrMsgUpdatedFailed);
            }

            // A fresh rule field is taken from the config manager's settings and filled with the
            // new domain and aliases. It then goes in place of the old entry at index.
            TorlaNorSettingField<Dictionary<string, object>> rule = manager.Settings.GetSMTPDomainAliasing();

            TorlaNorSettingField<String> ruleDomain1 = rule.EffectiveValue["SMTP Domain Aliasing Rule Domain"] as TorlaNorSettingField<String>;
            TorlaNorSettingField<List<String>> aliases1 = rule.EffectiveValue["SMTP Domain Aliasing Rule Aliases"] as TorlaNorSettingField<List<String>>;

            ruleDomain1.SettingValue = txtdmname.Text.Trim();

            // The working list is used only when the changed flag is true. Otherwise the old
            // entry's alias SettingValue is carried over, so the new rule doesn't keep whatever
            // the fresh field held.
            if (Session["SMTPDARuleAliases"] != null && (bool)ViewState["changed"])
            {
                List<String> newAliases = Session["SMTPDARuleAliases"] as List<String>;
                aliases1.SettingValue = newAliases;
            }
            else
            {
                // Don't forget to set SMTPDomainAliasingAliases if no changes!!!
                TorlaNorSettingField<List<String>> lu = domainAliasing[index].EffectiveValue["SMTP Domain Aliasing Rule Aliases"] as TorlaNorSettingField<List<String>>;
                aliases1.SettingValue = lu.SettingValue;
            }

            // Only the session rule list is updated here. The queued script then closes the editor
            // and rebinds the caller.
            domainAliasing[index] = rule;

            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");",
                WebAdmin_Utility.FormatMessage(ex.Message)));
        }

    }

    /// <summary>
    /// Removes the alias of each selected row, matching by its data key.
    /// </summary>
    private void DeleteAlias()
    {
        if (Session["SMTPDARuleAliases"] == null)
        {
            return;
        }

        int count = 0;
        List<String> aliases = Session["SMTPDARuleAliases"] as List<String>;

        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            string key = item.OwnerTableView.DataKeyValues[item.ItemIndex]["StringValue"].ToString();

            // List.Remove deletes the first element equal under the default string comparison,
            // which is case-sensitive. It returns false when nothing matched, and such misses are
            // not counted.
            bool ok = aliases.Remove(key);
            if (ok)
            {
                count++;
            }
        }

        if (count > 0)
        {
            //post-delete actions                
            if (count == RadGrid1.Items.Count)
            {
                //if all items were deleted
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex - 1;
                }
                else
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
                }
            }

            Session["SMTPDARuleAliases"] = aliases;

            // The list and flag are updated only when at least one alias was removed, so a delete
            // with no effect leaves the saved state alone.
            ViewState["changed"] = true;
            RadGrid1.Rebind();
        }

    }

    /// <summary>
    /// Starts a new list when there is no working list yet. A case-insensitive duplicate is refused
    /// with an error instead of being added.
    /// </summary>
    private void InsertAlias(String alias)
    {

        List<String> aliases = 
            Session["SMTPDARuleAliases"] == null ? new List<String>() : Session["SMTPDARuleAliases"] as List<String>;

        if (aliases.Exists(delegate(String e)
        {
            return e != null && e.Equals(alias, StringComparison.OrdinalIgnoreCase);
        }))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Translation.ExceptionAliasAlreadyExist + "');");
            return;
        }

        // Appends at the end. When the current page is already full, the grid moves forward one
        // page.
        aliases.Add(alias);

        if (RadGrid1.Items.Count == RadGrid1.PageSize)
        {
            RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
        }

        Session["SMTPDARuleAliases"] = aliases;

        ViewState["changed"] = true;
        RadGrid1.Rebind();

    }

    /// <summary>
    /// Reloads the aliases using the same lookup as SetData, without touching the form fields or
    /// descriptions.
    /// </summary>
    private void GetLatestSMTPDARuleAliases()
    {
        if (ViewState["domain"] == null || Session["SMTPDomainAliasing"] == null)
        {
            return;
        }

        try
        {
            List<TorlaNorSettingField<Dictionary<string, object>>> domainAliasing = Session["SMTPDomainAliasing"] as List<TorlaNorSettingField<Dictionary<string, object>>>;

            string domain = ViewState["domain"].ToString();
            TorlaNorSettingField<Dictionary<string, object>> rule = domainAliasing.Find(delegate(TorlaNorSettingField<Dictionary<string, object>> e)
            {
                if (e != null)
                {
                    TorlaNorSettingField<String> ruleDomain = e.EffectiveValue["SMTP Domain Aliasing Rule Domain"] as TorlaNorSettingField<String>;
                    if (ruleDomain != null && !String.IsNullOrEmpty(ruleDomain.EffectiveValue))
                    {
                        return ruleDomain.EffectiveValue.Equals(domain, StringComparison.OrdinalIgnoreCase);
                    }
                }
                return false;
            });

            if (rule == null)
            {
                return;
            }

            TorlaNorSettingField<List<String>> aliases = rule.EffectiveValue["SMTP Domain Aliasing Rule Aliases"] as TorlaNorSettingField<List<String>>;

            List<string> lu = new List<string>(aliases.EffectiveValue.Count);
            lu.AddRange(aliases.EffectiveValue);

            Session["SMTPDARuleAliases"] = lu;
            // Resetting the flag makes a later save use the stored aliases again, unless further
            // edits are made. Exceptions are swallowed, which leaves the previous working list in
            // place.
            ViewState["changed"] = false;
        }
        catch (Exception)
        {
        }
    }

}
