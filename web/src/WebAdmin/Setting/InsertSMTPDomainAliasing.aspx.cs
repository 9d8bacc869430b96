/*
 * Collects a new SMTP domain-aliasing rule from a domain typed in txtdmname and a list of aliases
 * built up in RadGrid1. The aliases live in a session list that the first load resets to empty.
 * InsertAlias, DeleteAlias, RadGrid1_UpdateCommand and the Clear command each change that list,
 * write it back to session and rebind. RadAjaxManager1_AjaxRequest routes client commands to these
 * methods, and RadGrid1_NeedDataSource reads the list page by page. SaveData wraps the domain and
 * aliases in a default rule from the config manager and appends it to the session rule list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using TaldaTec.TorlaNor;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;
using Resources;
using System.Web.UI.HtmlControls;

public partial class WebAdmin_Setting_InsertSMTPDomainAliasing : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    #region Event Handlers

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request sets up the page, and the new empty list drops any aliases left
        // from an earlier open of this page.
        if (!IsPostBack)
        {
            txtalias.Attributes.Add("onkeypress", "txtalias_KeyPress(event)");
            // For local list to save aliases added.
            Session["SMTPDARuleAliases"] = new List<string>();

            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
            SetDescription();
        }
    }

    /// <summary>
    /// Uses a default rule from the config manager only to feed its domain and alias fields to
    /// sdesc1 and sdesc2. Afterwards it empties that rule's dictionary and nulls its value; with no
    /// config manager the descriptions stay unset.
    /// </summary>
    private void SetDescription()
    {
        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
        if (cm == null)
            return;

        // Default value on session.
        TorlaNorSettingField<Dictionary<string, object>> value =
            cm.Settings.GetSMTPDomainAliasing();

        TorlaNorSettingField<string> domain = value.EffectiveValue["SMTP Domain Aliasing Rule Domain"]
            as TorlaNorSettingField<string>;
        
        TorlaNorSettingField<List<string>> alias = value.EffectiveValue["SMTP Domain Aliasing Rule Aliases"]
            as TorlaNorSettingField<List<string>>;

        sdesc1.SetDescription<string>(domain);

        sdesc2.SetDescription<List<string>>(alias);

        value.EffectiveValue.Clear();
        value.SettingValue = null;
    }
    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }
    #endregion

    #region RadGrid events

    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (Session["SMTPDARuleAliases"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }

        List<string> list = Session["SMTPDARuleAliases"] as List<string>;
        int recordsCount = list.Count;
        int currentIndex = RadGrid1.CurrentPageIndex;
        int pagesize = RadGrid1.PageSize;

        // With custom paging only the current page's rows are bound. Example: 23 aliases, page
        // size 10, page index 2 gives remain 3, count 0, toGet 3 (items 20 to 22); page index 1
        // gives remain 13, count 1, toGet 10.
        int remain = recordsCount - currentIndex * pagesize;
        int count = remain / pagesize;

        int toGet = count > 0 ? pagesize : remain;

        // While a sort or filter is active the whole list is bound and custom paging is turned
        // off, so the grid sorts, filters and pages all rows itself.
        if (ShouldApplySortFilterOrGroup())
        {
            //no paging
            List<WebAdmin_StringWrapper> items = new List<WebAdmin_StringWrapper>(recordsCount);
            for (int i = 0; i < list.Count; i++)
            {
                items.Add(new WebAdmin_StringWrapper(list[i]));
            }
            RadGrid1.VirtualItemCount = recordsCount;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = items;
        }
        else
        {
            // paging
            List<WebAdmin_StringWrapper> items = new List<WebAdmin_StringWrapper>(toGet);
            for (int i = 0; i < toGet; i++)
                items.Add(new WebAdmin_StringWrapper(list[currentIndex* pagesize + i]));

            RadGrid1.VirtualItemCount = recordsCount;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = items;
        }
    }

    public Boolean ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" ||
            RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }

    //Update alias when edited
	protected void RadGrid1_UpdateCommand(object source, GridCommandEventArgs e)
	{
        // Applies an in-grid edit by finding the row's old alias, its StringValue key, in the
        // session list and replacing it in place; only validators in group gd are checked.
        Validate("gd");
        if (!IsValid) return;

        if (Session["SMTPDARuleAliases"] == null)
			return;
		try
		{
			List<String> servers = Session["SMTPDARuleAliases"] as List<string>;

            GridItem item = RadGrid1.EditItems[0];
			String key = item.OwnerTableView.DataKeyValues[item.ItemIndex]["StringValue"].ToString();
			int index = servers.IndexOf(key);
			if (index < 0)
			{
				// Cancelling the grid command before throwing stops the update while the catch
				// shows the error.
				e.Canceled = true;
				throw new Exception(Translation.ExceptionAliasNotFound);
			}

			GridEditFormItem editform = (GridEditFormItem)e.Item;
			Hashtable values = new Hashtable();
			editform.OwnerTableView.ExtractValuesFromItem(values, editform);

			String val = values["StringValue"] == null ? null : values["StringValue"].ToString();
			// A blank value or one equal to the old alias ignoring case leaves the list as is, so
			// changing only the letter case saves nothing.
			if (string.IsNullOrEmpty(val) || val.Equals(key, StringComparison.OrdinalIgnoreCase))
				return;

			// The edited entry itself can't match here because val already differs from key
			// ignoring case.
			if (servers.Exists(delegate(string s) { return s != null && s.Equals(val, StringComparison.OrdinalIgnoreCase); }))
			{
				e.Canceled = true;
				throw new Exception(Translation.ExceptionAliasAlreadyExist);
			}
			servers[index] = val;

            Session["SMTPDARuleAliases"] = servers;
		}
		catch (Exception ex)
		{
			RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
		}
	}
    #endregion
    #region Misc events
	/// <summary>
	/// Clear, Save and Delete are fixed command words, and any other non-empty argument is added as
	/// an alias, so an alias spelled exactly like one of those words can't be added this way.
	/// </summary>
	protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (String.IsNullOrEmpty(e.Argument)) return;

        switch (e.Argument)
        {
            case "Clear":
                // Clear session aliases.
                (Session["SMTPDARuleAliases"] as List<string>).Clear();
                // Going back to page 0 keeps the emptied grid from staying on a page index that no
                // longer exists.
                RadGrid1.MasterTableView.CurrentPageIndex = 0;
                RadGrid1.Rebind();
                break;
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
    #endregion
    #region Private methods

    private void SaveData()
    {
        Validate("gu");
        if (!IsValid) return;

        // The new domain is rejected if the session rule list already holds it, comparing trimmed
        // text case-insensitively; null entries and entries without a domain never match.
        try
        {
            // Save on the page session object.
            if (Session["SMTPDomainAliasing"] == null)
                throw new Exception(Translation.ErrMsgSvrAddedFailed);

            List<TorlaNorSettingField<Dictionary<string, object>>> smtpDomainAliasings =
                Session["SMTPDomainAliasing"] as List<TorlaNorSettingField<Dictionary<string, object>>>;

            // Check whether the domain has already existed.
            if (smtpDomainAliasings.Exists(delegate(
                TorlaNorSettingField<Dictionary<string, object>> e)
                {
                    if (e != null)
                    {
                        TorlaNorSettingField<string> field = e.EffectiveValue["SMTP Domain Aliasing Rule Domain"]
                             as TorlaNorSettingField<string>;

                        if (field != null && !string.IsNullOrEmpty(field.EffectiveValue))
                            return field.EffectiveValue.Trim().Equals(txtdmname.Text.Trim(),
                                StringComparison.OrdinalIgnoreCase);
                    }
                    return false;
                }))
                throw new Exception(Translation.ExceptionDomainAlreadyExist);
            // Get the most recent version of values out from config manager.
            TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
            if (cm == null)
                throw new Exception(Translation.ExceptionConfigureNotFound);

            // Default value on session.
            TorlaNorSettingField<Dictionary<string, object>> dvalue =
            cm.Settings.GetSMTPDomainAliasing();

            TorlaNorSettingField<string> domain = dvalue.EffectiveValue["SMTP Domain Aliasing Rule Domain"]
                as TorlaNorSettingField<string>;
            TorlaNorSettingField<List<string>> alias = dvalue.EffectiveValue["SMTP Domain Aliasing Rule Aliases"]
                as TorlaNorSettingField<List<string>>;

            domain.SettingValue = txtdmname.Text.Trim();
            List<String> aliass = Session["SMTPDARuleAliases"] as List<string>;
            alias.SettingValue = aliass;

            smtpDomainAliasings.Add(dvalue);
            Session["SMTPDomainAliasing"] = smtpDomainAliasings;

            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
	}

	/// <summary>
	/// Removes each selected row's alias from the session list and counts the removals; if nothing
	/// was removed, there is no rebind.
	/// </summary>
	private void DeleteAlias()
	{
        if (Session["SMTPDARuleAliases"] == null)
            return;
        int count = 0;
        List<string> servers = Session["SMTPDARuleAliases"] as List<string>;
		for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
		{
			GridItem item = RadGrid1.SelectedItems[i];
			bool removed = servers.Remove( item.OwnerTableView.DataKeyValues[item.ItemIndex]["StringValue"].ToString() );
			if (removed) count++;
		}

		if (count > 0)
		{
			// If every row on the current page was removed, the grid steps back one page. Example:
			// 21 aliases with page size 10 put one row on page index 2, and deleting it moves to
			// index 1.
			if (count == RadGrid1.Items.Count)
			{
				if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
					RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex - 1;
				else
					RadGrid1.MasterTableView.CurrentPageIndex = 0;
			}

            Session["SMTPDARuleAliases"] = servers;
			RadGrid1.Rebind();
		}
	}

	/// <summary>
	/// Adds the alias unless the list already holds it ignoring case, creating the list if session
	/// has none.
	/// </summary>
	private void InsertAlias(string alias)
	{
        List<string> servers = Session["SMTPDARuleAliases"] == null ? new List<string>() : Session["SMTPDARuleAliases"] as List<string >;
		if (servers.Exists( delegate(string e)
				{ return e != null && e.Equals(alias, StringComparison.OrdinalIgnoreCase);}))
		{
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Translation.ExceptionAliasAlreadyExist + "');");
			return;
		}

		// Add alais to Client.
		servers.Add(alias);

		// A full current page moves the grid to the next page. Example: 10 rows shown with page
		// size 10 moves from index 0 to 1.
		if (RadGrid1.Items.Count == RadGrid1.PageSize)
		{
			RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
		}

        Session["SMTPDARuleAliases"] = servers;
		RadGrid1.Rebind();
	}

	#endregion
}
