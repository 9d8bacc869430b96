/*
 * Shows and edits a user's "Whitelist User" setting as a paged grid backed by a working copy of
 * the list kept in session. SetData loads the user's effective list into session on first load,
 * and every grid rebind rebuilds the grid's data from that session copy in
 * RadGrid1_NeedDataSource. Client-side AJAX commands delete selected rows, reload from the stored
 * setting, move pages, or save. Saving writes the session copy into the setting field, persists
 * it, and puts the old value back if persisting fails. Session entries are keyed by the
 * impersonation parameter, so each impersonated user gets a separate working list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using TaldaTec.TorlaNor.Config;
using Resources;
using Telerik.Web.UI;

public partial class WebMail_Setting_Whitelist : WebMail_Page
{
    /// <summary>
    /// Session key for the working whitelist copy; the edit page uses the same key, so edits made
    /// there show up here on the next rebind.
    /// </summary>
    private const string UserWhitelist = "UserWhitelist";
    /// <summary>
    /// Set only by RadGrid1_GroupsChanging during the current request; a page instance lasts one
    /// request, so this starts false on every postback.
    /// </summary>
    private bool isGrouping;
    
	protected void Page_Load(object sender, EventArgs e)
	{
        if (!IsPostBack)
        {
            // Grid translation and data loading run only on the first GET; on postbacks the grid
            // relies on NeedDataSource and the session copy.
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
            SetData();
        } // End if
    }
	/// <summary>
	/// Clear all session references so that the reference
	/// to user settings can be retrieved from database
	/// </summary>
	private void SetData()
	{
        string impersonate = GetImpersonateParam();

        WebMail_Session.SetSessionRefType<string>("SettingPage", "Whitelist", impersonate);
        // Clears the working copy first, so that if the user is missing or the setting is hidden,
        // the session list stays null and NeedDataSource binds an empty grid.
        WebMail_Session.SetSessionRefType<List<string>>(UserWhitelist, null, impersonate);
      
        TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
	    if (null == user)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        } // End if																								
        TorlaNorSettingFieldStringList f = user.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist User");
        this.sinfo1.SetSetting(f);

        // Disable inherit by default
        sinfo1.EnableInheriting = false;
        // A locked setting leaves the grid visible but disabled; a hidden setting hides the grid,
        // its toolbar and the related control together.
        RadGrid1.Enabled = !f.Locked;
        RadGrid1.Visible = f.Visible;
        this.immain.Visible = f.Visible;
        this.stoolmain.Visible = f.Visible;
        // The first toolbar item is enabled only when the setting is both visible and unlocked.
        stoolmain.Items[0].Enabled = f.Visible & !f.Locked;

        if (false == f.Visible)
            return;

		// Copies EffectiveValue so that grid edits change only the session list and not the
		// setting field itself until a save.
		List<string> tmpList = new List<string>(f.EffectiveValue);
        WebMail_Session.SetSessionRefType<List<string>>(UserWhitelist, tmpList, impersonate);
        RadGrid1.Rebind();
    }
    
	protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
	{
        string impersonate = GetImpersonateParam();
        List<string> tmpList = WebMail_Session.GetSessionRefType<List<string>>(UserWhitelist, impersonate);
        if (null == tmpList)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        } // End if

        int currentPageIndex = RadGrid1.CurrentPageIndex;
        int recordsInPage = RadGrid1.PageSize;
        int recordsCount = tmpList.Count;
        // Despite its name, this is the number of records from the start of the current page to
        // the end of the list. With 25 records, page size 10 and page index 2, it is 25 - 20 = 5.
        int totalPages = recordsCount - currentPageIndex * recordsInPage;
        // Holds a full page when at least PageSize records remain; otherwise it holds the
        // remainder. In the example above, 5 / 10 = 0, so the value is 5.
        int recordsInCurrentPage = totalPages / recordsInPage > 0 ? recordsInPage : totalPages;

        // Sorting, filtering and grouping need every row, so the whole list is bound with custom
        // paging off and the grid pages it itself. Otherwise only the current page's slice is
        // bound, and VirtualItemCount tells the grid the total.
        if (ShouldApplySortFilterOrGroup())
        {
            List<WebAdmin_StringWrapper> tmpListAll = new List<WebAdmin_StringWrapper>(recordsCount);
            for (int i = 0; i < tmpList.Count; i++)
            {
                tmpListAll.Add(new WebAdmin_StringWrapper(tmpList[i]));
            } // End for
        	RadGrid1.VirtualItemCount = recordsCount;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = tmpListAll;
        } // End if
        else
        {            
            List<WebAdmin_StringWrapper> tmpList2 = new List<WebAdmin_StringWrapper>(recordsInCurrentPage);
            // k starts at the first record of the current page; with page index 2 and size 10 it
            // copies tmpList[20] onward.
            for (int i = 0, k = currentPageIndex * recordsInPage; i < recordsInCurrentPage; i++, k++)
            {
                tmpList2.Add(new WebAdmin_StringWrapper(tmpList[k]));
            } // End for
            RadGrid1.VirtualItemCount = recordsCount;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = tmpList2;
        } // End else
    }

    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        // Keeps the selection in step with the rows: it is cleared when the grid is empty, and the
        // first row is selected when rows exist and nothing is selected.
        if (RadGrid1.Items.Count < 1)
        {
            if (RadGrid1.SelectedIndexes.Count > 0)
                RadGrid1.SelectedIndexes.Clear();
        }
        else
        {
            if (RadGrid1.SelectedIndexes.Count < 1)
            {
                RadGrid1.SelectedIndexes.Add(new int[] { 0 });
            }
        } // End else
    }

    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        // Forces the full-list binding path for the rebind that follows a grouping change.
        // Ungrouping while past the first page switches it back to sliced paging.
        isGrouping = true;

        if (e.Action == GridGroupsChangingAction.Ungroup && RadGrid1.CurrentPageIndex > 0)
            isGrouping = false;
    }

    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" || RadGrid1.MasterTableView.GroupByExpressions.Count > 0 || isGrouping || RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Arguments are command names sent from the client page; unknown non-empty arguments fall
        // through to the default branch, which only acts on "SaveCurrent".
        if (string.IsNullOrEmpty(e.Argument))
            return;
        switch (e.Argument)
        {
            case "Delete":
                DeleteData();
                break;
            case "Rebind":
                RadGrid1.Rebind();
                break;
            case "RebindGrid":
                RefreshData();
                RadGrid1.Rebind();
                break;
            case "RebindAndNavigate":
                // Moves to the next page only when the current page is already full, for example
                // so that an entry appended to the end can be shown.
                if (RadGrid1.Items.Count == RadGrid1.PageSize)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex++;
                } // End if
                RadGrid1.Rebind();
                break;
            default:
                TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
                if (null == user)
                {
                    RadAjaxManager1.ResponseScripts.Add("ShowError('" + Translation.ExceptionUserNotFound + "');");
                    return;
                } // End if
                if (e.Argument == "SaveCurrent")
                {
                    SaveWhitelist(user);
                    // Reloads after saving because the effective value can come from an inherited
                    // group rather than the saved list.
                    SetData(); // For the case inherit from runtime group, re-set the data 
                } // End if
                break;
        } // End switch
    }

    private void DeleteData()
    {
        string impersonate = GetImpersonateParam();
        if (null == WebMail_Session.GetSessionRefType<List<string>>(UserWhitelist, impersonate))
            return;
        //  Remove multiple items at once			
        int count = 0;
        List<string> tmpList = WebMail_Session.GetSessionRefType<List<string>>(UserWhitelist, impersonate);
        for (int i = 0; i < RadGrid1.SelectedItems.Count; ++i)
        {
            GridItem currentItem = RadGrid1.SelectedItems[i];
            // Rows are matched back to list entries through the grid's "StringValue" data key.
            // List.Remove deletes only the first equal entry and returns false when none is found,
            // so count includes only actual removals.
            bool result = tmpList.Remove(currentItem.OwnerTableView.DataKeyValues[currentItem.ItemIndex]["StringValue"].ToString());
            if (result)
                ++count;
        } // End for

        if (count > 0)
        {
            // When every row on the page was deleted, it steps back one page so the grid does not
            // land on an empty page; the first page stays at index 0.
            if (count == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                    RadGrid1.MasterTableView.CurrentPageIndex--;
                else
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
            }
            WebMail_Session.SetSessionRefType<List<string>>(UserWhitelist, tmpList, impersonate);
            RadGrid1.Rebind();
        }
    }

    private void RefreshData()
    {
        TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
	    if (null == user)
	        return;
        string impersonate = GetImpersonateParam();
        TorlaNorSettingFieldStringList f = user.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist User");
        // Empties the existing session list before it is replaced by a fresh copy of the stored
        // effective value.
        if (WebMail_Session.GetSessionRefType<List<string>>(UserWhitelist, impersonate) != null)
            WebMail_Session.GetSessionRefType<List<string>>(UserWhitelist, impersonate).Clear();
        List<string> tmpList = new List<string>(f.EffectiveValue);
        WebMail_Session.SetSessionRefType<List<string>>(UserWhitelist, tmpList, impersonate);
    }
    
	private void SaveWhitelist(TorlaNorUser user)
	{
		// Backup original																						   
	    TorlaNorSettingFieldStringList f = user.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist User");
        // Copies the current effective value before any change, so that RestoreSetting can put it
        // back if the update or the save throws.
        List<string> tmp = new List<string>(f.EffectiveValue.Count);
		try
		{
		    tmp.AddRange(f.EffectiveValue);
		    // Modify the data																							
		    ChangeSetting(f, sinfo1);
			// Persist settings																						
		    bool result = user.Settings.SaveWhitelist();
		    // The success message goes through the same client ShowError function as errors. A
		    // false result is turned into an exception so that it takes the restore path in the
		    // catch block.
		    if (result)
	            RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.SucMsgSvrUpdated + "\");");
		    else
                throw new Exception(Translation.ErrMsgUpdatedFailed);
		}
		catch (Exception ex)
		{
		    RestoreSetting(f, tmp);
			RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
		}
	}
	
	private void ChangeSetting(TorlaNorSettingFieldStringList s, WebMail_Control_SettingInfo sinfo)
	{
		try
		{
		    // Locked settings are left untouched. If the default checkbox is set, the field is
		    // reset to its defaults with an empty list; otherwise the session list becomes the
		    // setting value, but only when the field is overriding or inheriting and a session
		    // list exists.
		    if (!s.Locked)
		    {
		        if (sinfo.DefaultChecked)
		        {
		            s.SetDefaultProperties();
		            s.SetDefault(new List<string>());
		        } // End if
                else
                {
                    string impersonate = GetImpersonateParam();
                    // Set new person setting values
                    if (s.OverridingOrInheriting && WebMail_Session.GetSessionRefType<List<string>>(UserWhitelist, impersonate) != null)
					{
						List<string> tmp = WebMail_Session.GetSessionRefType<List<string>>(UserWhitelist, impersonate);
						s.SettingValue = tmp;
					} // End if
                } // End else
            } // End if
        }
		catch (Exception ex)
		{
		    throw ex;
		}
	}
	
	private void RestoreSetting(TorlaNorSettingFieldStringList s, List<string> tmp)
	{
		try
		{
		    // Restores only under the same conditions in which ChangeSetting could have assigned a
		    // value; errors during the restore are swallowed so that the original error message
		    // still reaches the client.
		    if (!s.Locked && s.OverridingOrInheriting)
		    {
                s.SettingValue = tmp;											
		    }
		}
		catch (Exception)
		{		
		}
	}
}
