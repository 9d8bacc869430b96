/*
 * Builds a new group policy from a member list that lives in Session under a dialog-scoped key
 * until it is saved. The first request reads the domain from the query string into ViewState and
 * starts an empty list. Ajax manager requests then insert, replace, delete or clear members, or
 * save, and each change writes the list back to Session and rebinds the grid. The grid's
 * data-source handler pages that list itself unless a sort, filter or grouping is active, in which
 * case the whole list goes to the grid. Combo boxes load domain users and group policies ten at a
 * time as the user types, and SaveData hands the name, description, members and any policy typed
 * into cbgp to WebAdmin_Group.AddGroupPolicy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;
using T = Resources.Translation;

public partial class WebAdmin_Group_InsertGroupPolicy : CommonPage
{
    /// <summary>
    /// Session key for the member list, built by DialogSessionKey from "Users"; every handler here
    /// reads and writes the list through it.
    /// </summary>
    private string UsersKey
    {
        get { return DialogSessionKey("Users"); }
    }

    #region Page Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request seeds the domain and an empty list; postbacks keep whatever list
        // Session already holds, so edits survive across Ajax requests.
        if (!Page.IsPostBack)
        {
            string domainname = Request.QueryString["domain"];
            // Later handlers read the domain name from ViewState rather than from the query
            // string.
            ViewState["domain"] = domainname;
            List<TorlaNorUser> users = new List<TorlaNorUser>();
            Session[UsersKey] = users;

            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());

            RadGrid1.DataSource = users;
        }
    }
    #endregion

    #region bottom buttons
    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }
    #endregion

    #region RadGrid
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // A lost session shows an empty grid instead of failing.
        if (Session[UsersKey] == null)
        {
            RadGrid1.DataSource = new List<TorlaNorUser>();
            return;
        }

        List<TorlaNorUser> users = Session[UsersKey] as List<TorlaNorUser>;

        int allItemRows = users.Count;

        int pageIndex = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;

        // Worked example: 23 members, page size 10. On page index 2, availableItemRows = 23 - 20 =
        // 3 and pages = 0, so rowsToFetch = 3. On page index 1 it is 13 and pages = 1, so a full
        // page of 10 is fetched.
        int availableItemRows = allItemRows - (pageIndex * pageSize);
        int pages = (availableItemRows / pageSize);
        int rowsToFetch = (pages > 0 ? pageSize : availableItemRows);

        // Sorting, filtering or grouping needs every row, so the full list is bound with custom
        // paging off and the grid pages it itself.
        if (ShouldApplySortFilterOrGroup())
        {
            RadGrid1.VirtualItemCount = allItemRows;
            RadGrid1.AllowCustomPaging = false;

            RadGrid1.DataSource = users;
        }
        else
        {
            // Otherwise only the current page's slice is bound, and VirtualItemCount gives the
            // pager the full count. GetRange assumes the page index still addresses existing rows,
            // which is why DeleteUser and InsertUser adjust the index before rebinding.
            users = users.GetRange(pageSize * pageIndex, rowsToFetch);
            RadGrid1.VirtualItemCount = allItemRows;
            RadGrid1.AllowCustomPaging = true;

            RadGrid1.DataSource = users;
        }
    }
    /// <summary>
    /// Set during a GroupsChanging event so the data-source handler in the same request treats the
    /// grid as grouped; each request gets a new page object, so it starts as false.
    /// </summary>
    bool isGrouping = false;
    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping = true;
        // Ungrouping while past the first page clears the flag, leaving the decision to the
        // remaining sort, filter and group expressions.
        if (e.Action == GridGroupsChangingAction.Ungroup)
        {
            if (RadGrid1.CurrentPageIndex > 0)
            {
                isGrouping = false;
                return;
            }
        }
    }
    public bool ShouldApplySortFilterOrGroup()
    {
        // True when any filter, group-by or sort expression is present or a grouping change is
        // under way; NeedDataSource chooses between full binding and sliced paging on this.
        if (RadGrid1.MasterTableView.FilterExpression != "" || RadGrid1.MasterTableView.GroupByExpressions.Count > 0 || isGrouping || RadGrid1.MasterTableView.SortExpressions.Count > 0)
        {
            return true;
        }
        return false;
    }
    #endregion

    #region RadAjaxManager1
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }
        // The "Update,<old account>,<new account>" form replaces a member; it is tested before the
        // switch because it carries values that no case label can match.
        if (e.Argument.StartsWith("Update,"))
        {
            ChangeUser(e.Argument);
            return;
        }

        switch (e.Argument)
        {
            // Clear empties the list in place and returns to the first page, so the slice in
            // NeedDataSource starts at row zero.
            case "Clear":
                (Session[UsersKey] as List<TorlaNorUser>).Clear();
                RadGrid1.MasterTableView.CurrentPageIndex = 0;
                RadGrid1.Rebind();
                break;
            case "Save":
                SaveData();
                break;
            case "Delete":
                DeleteUser();
                break;
            // Any other argument is taken as an account name to add.
            default:
                InsertUser(e.Argument);
                break;
        }

    }
    #endregion

    #region grid command event
    protected void RadGrid1_UpdateCommand(object source, GridCommandEventArgs e)
    {
        // Validation group "gd" covers the edit form; a failure leaves the list untouched.
        Validate("gd");
        if (!IsValid)
        {
            return;
        }

        if (Session[UsersKey] == null || ViewState["domain"] == null)
        {
            return;
        }

        try
        {
            List<TorlaNorUser> users = Session[UsersKey] as List<TorlaNorUser>;
            GridItem item = RadGrid1.EditItems[0];
            // The row's data key holds the account name from before the edit, which locates the
            // member being replaced.
            string userName = item.OwnerTableView.DataKeyValues[item.ItemIndex]["AccountName"].ToString();

            //  get old index
            int oldIndex = users.FindIndex(x => x != null && !string.IsNullOrEmpty(x.AccountName) && userName.Equals(x.AccountName, StringComparison.OrdinalIgnoreCase));
            if (oldIndex < 0)
            {
                e.Canceled = true;
                // Each check cancels the command and then throws; every such error lands in the
                // catch below and is shown on the client.
                throw new Exception(T.ExceptionUserNotFound);
            }

            GridEditFormItem editedItem = e.Item as GridEditFormItem;
            //'Extract new values from the edit form;
            Hashtable newValues = new Hashtable();
            editedItem.OwnerTableView.ExtractValuesFromItem(newValues, editedItem);

            //  read new user name
            string newUserName = newValues["AccountName"] == null ? null : newValues["AccountName"].ToString();
            // An empty or unchanged name ends the edit without touching the list.
            if (string.IsNullOrEmpty(newUserName) || userName.Equals(newUserName, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            //  domain
            TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
            if (domain == null)
            {
                e.Canceled = true;
                throw new Exception(T.ExceptionDomainNotFound);
            }

            //  read new user
            TorlaNorUser item22 = domain.GetUser(newUserName);
            if (item22 == null)
            {
                e.Canceled = true;
                throw new Exception(T.ExceptionUserNotFound);
            }

            //  is in other policy
            string o = null;
            // A user already in any group policy cannot join this one; the error names that
            // policy.
            if (item22.GroupPolicy != null)
            {
                e.Canceled = true;
                o = item22.GroupPolicy.GroupPolicyName;
                throw new Exception(T.ExceptionGroupPolicyUserBelongs + " " + o);
            }

            //  already in policy
            if (users.Exists(x => x != null && !string.IsNullOrEmpty(x.AccountName) && item22.AccountName.Equals(x.AccountName, StringComparison.OrdinalIgnoreCase)))
            {
                e.Canceled = true;
                throw new Exception(T.ExceptionUserAlreadyExist);
            }

            // Replacing at the old index keeps the member's position in the list, so the grid
            // order does not shift.
            users[oldIndex] = item22;
            Session[UsersKey] = users;

        }
        catch (Exception ex)
        {
            // Every failure above reaches the client as a ShowError call built from the exception
            // message.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
    #endregion

    #region radcombobox async load
    /// <summary>
    /// Fills cbm with domain users whose account name begins with the typed text, ten per request.
    /// e.NumberOfItems is how many items the combo already holds. With 25 matches, the third
    /// request starts at 20, clamps the end from 30 to 25, sets EndOfItems and reports 25 of 25.
    /// </summary>
    protected void cbm_ItemsRequested(object source, RadComboBoxItemsRequestedEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Text))
        {
            return;
        }

        TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (domain == null)
        {
            e.Message = T.ErrMsgEmailAddressNoMatches;
            return;
        }

        try
        {
            List<TorlaNorUser> ItemList = domain.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Beginning, e.Text);

            int itemsPerRequest = 10;

            int itemOffset = e.NumberOfItems;

            int endOffset = itemOffset + itemsPerRequest;
            if (endOffset > ItemList.Count)
            {
                endOffset = ItemList.Count;
            }
            if (endOffset == ItemList.Count)
            {
                e.EndOfItems = true;
            }
            else
            {
                e.EndOfItems = false;
            }

            for (int i = itemOffset; i < endOffset; i++)
            {
                // The tooltip shows the policy a user already belongs to, because InsertUser
                // refuses such users.
                string s = ItemList[i].GroupPolicy == null ? null : ItemList[i].GroupPolicy.GroupPolicyName;
                RadComboBoxItem item = new RadComboBoxItem(string.Format("{0}", ItemList[i].AccountName), string.Format("{0}", ItemList[i].AccountName));
                //  add user group policy to tooltip
                item.Attributes["title"] = s == null ? "" : string.Format(T.GeneralLblSvrGroup_Policy + " : {0}", s);

                cbm.Items.Add(item);
            }

            if (ItemList.Count > 0)
            {
                e.Message = string.Format(T.AliasPgLblSvrItems, endOffset, ItemList.Count);
            }
            else
            {
                e.Message = T.ErrMsgEmailAddressNoMatches;
            }
        }
        catch
        {
            // Any failure during the lookup is shown as no matches rather than as an error.
            e.Message = T.ErrMsgEmailAddressNoMatches;
        }
    }

    /// <summary>
    /// Same lookup and paging as cbm_ItemsRequested, but items go into whichever combo raised the
    /// event rather than a fixed control.
    /// </summary>
    protected void cbem_ItemsRequested(object source, RadComboBoxItemsRequestedEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Text))
        {
            return;
        }

        TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (domain == null)
        {
            e.Message = T.ErrMsgEmailAddressNoMatches;
            return;
        }

        try
        {
            List<TorlaNorUser> ItemList = domain.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Beginning, e.Text);

            int itemsPerRequest = 10;

            int itemOffset = e.NumberOfItems;

            int endOffset = itemOffset + itemsPerRequest;
            if (endOffset > ItemList.Count)
            {
                endOffset = ItemList.Count;
            }
            if (endOffset == ItemList.Count)
            {
                e.EndOfItems = true;
            }
            else
            {
                e.EndOfItems = false;
            }

            RadComboBox cmbo = (RadComboBox)source;
            for (int i = itemOffset; i < endOffset; i++)
            {
                string s = ItemList[i].GroupPolicy == null ? null : ItemList[i].GroupPolicy.GroupPolicyName;
                RadComboBoxItem item = new RadComboBoxItem(string.Format("{0}", ItemList[i].AccountName), string.Format("{0}", ItemList[i].AccountName));
                //  add user group policy to tooltip
                item.Attributes["title"] = s == null ? "" : string.Format(T.GeneralLblSvrGroup_Policy + " : {0}", s);

                cmbo.Items.Add(item);

            }

            if (ItemList.Count > 0)
            {
                e.Message = string.Format(T.AliasPgLblSvrItems, endOffset, ItemList.Count);
            }
            else
            {
                e.Message = T.ErrMsgEmailAddressNoMatches;
            }
        }
        catch
        {
            e.Message = T.ErrMsgEmailAddressNoMatches;
        }
    }

    /// <summary>
    /// Lists group policies whose name begins with the typed text, with the same ten-per-request
    /// paging as the user combos; SaveData passes the chosen text on.
    /// </summary>
    protected void cbgp_ItemsRequested(object source, RadComboBoxItemsRequestedEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Text))
        {
            return;
        }

        TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (domain == null)
        {
            e.Message = T.ErrMsgEmailAddressNoMatches;
            return;
        }

        try
        {
            List<TorlaNorGroupPolicy> ItemList = domain.GetGroupPolicy(TorlaNorDomainBase.GetGroupPolicyBy.GroupPolicyName, TorlaNorDomainBase.MatchingCondition.Beginning, e.Text);

            int itemsPerRequest = 10;

            int itemOffset = e.NumberOfItems;

            int endOffset = itemOffset + itemsPerRequest;
            if (endOffset > ItemList.Count)
            {
                endOffset = ItemList.Count;
            }
            if (endOffset == ItemList.Count)
            {
                e.EndOfItems = true;
            }
            else
            {
                e.EndOfItems = false;
            }

            for (int i = itemOffset; i < endOffset; i++)
            {
                RadComboBoxItem item = new RadComboBoxItem(ItemList[i].GroupPolicyName, ItemList[i].GroupPolicyName);

                cbgp.Items.Add(item);
            }

            if (ItemList.Count > 0)
            {
                e.Message = string.Format(T.AliasPgLblSvrItems, endOffset, ItemList.Count);
            }
            else
            {
                e.Message = T.ErrMsgEmailAddressNoMatches;
            }
        }
        catch
        {
            e.Message = T.ErrMsgEmailAddressNoMatches;
        }
    }
    #endregion

    #region helper methods
    /// <summary>
    /// Handles "Update,old,new" from the client with the same checks as RadGrid1_UpdateCommand.
    /// Errors are sent as ShowError scripts, and success leaves edit mode and rebinds.
    /// </summary>
    private void ChangeUser(string s)
    {
        if (Session[UsersKey] == null || ViewState["domain"] == null)
        {
            return;
        }

        string[] split = s.Split(',');
        // Exactly three parts are required, so an account name containing a comma makes the
        // request do nothing.
        if (split != null && split.Length == 3)
        {
            string olduser = split[1];
            string newuser = split[2];

            // Choosing the same account only leaves edit mode.
            if (olduser.Equals(newuser, StringComparison.OrdinalIgnoreCase))
            {
                RadAjaxManager1.ResponseScripts.Add("CancelEditMode();");
                return;
            }

            List<TorlaNorUser> users = Session[UsersKey] as List<TorlaNorUser>;
            int oldIndex = users.FindIndex(x => x != null && !string.IsNullOrEmpty(x.AccountName) && olduser.Equals(x.AccountName, StringComparison.OrdinalIgnoreCase));
            if (oldIndex < 0)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + T.ExceptionUserNotFound + "');");
                return;
            }

            //  domain
            TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
            if (domain == null)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + T.ExceptionDomainNotFound + "');");
                return;
            }

            //  read new user
            TorlaNorUser user = domain.GetUser(newuser);
            if (user == null)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + T.ExceptionUserNotFound + "');");
                return;
            }

            //  is in other POLICY
            string policyname = null;
            if (user.GroupPolicy != null)
            {
                policyname = user.GroupPolicy.GroupPolicyName;
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + T.ExceptionGroupPolicyUserBelongs + " " + HttpUtility.JavaScriptStringEncode(policyname) + "');");
                return;
            }

            //  already in policy
            if (users.Exists(x => x != null && !string.IsNullOrEmpty(x.AccountName) && user.AccountName.Equals(x.AccountName, StringComparison.OrdinalIgnoreCase)))
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + T.ExceptionUserAlreadyExist + "');");
                return;
            }

            users[oldIndex] = user;
            Session[UsersKey] = users;

            RadAjaxManager1.ResponseScripts.Add("CancelEditMode();");
            RadGrid1.Rebind();

        }
    }

    /// <summary>
    /// Validation group "gu" covers the policy fields. If Session lost the member list, it is
    /// passed on as null.
    /// </summary>
    private void SaveData()
    {
        Validate("gu");
        if (!IsValid)
        {
            return;
        }

        if (ViewState["domain"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + T.ExceptionDomainNotFound + "');");
            return;
        }

        string error;
        bool f;

        List<TorlaNorUser> users = Session[UsersKey] == null ? null : Session[UsersKey] as List<TorlaNorUser>;

        // With nothing typed into cbgp the shorter overload is used; otherwise the trimmed cbgp
        // text goes as the last argument.
        if (string.IsNullOrEmpty(cbgp.Text))
        {
            f = WebAdmin_Group.AddGroupPolicy(ViewState["domain"].ToString(), txtgpname.Text.Trim(), users, out error, txtdesc.Text.Trim());
        }
        else
        {
            f = WebAdmin_Group.AddGroupPolicy(ViewState["domain"].ToString(), txtgpname.Text.Trim(), users, out error, txtdesc.Text.Trim(), cbgp.Text.Trim());
        }

        // There are four outcomes. Failure with a message shows that message, and failure without
        // one shows a generic message. Success with a message shows it and still closes. Success
        // closes through CloseAndRebind('navigateToInserted').
        if (!f && !string.IsNullOrEmpty(error))
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(error)));
            return;
        }
        if (!f && string.IsNullOrEmpty(error))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + T.ExceptionGroupPolicyFailedToAdd + "');");

            return;
        }
        if (f && !string.IsNullOrEmpty(error))
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(error)));
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
        }
        if (f)
        {
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
            return;
        }
    }

    /// <summary>
    /// Removes every selected grid row from the list, matching by the row's account data key
    /// without regard to case.
    /// </summary>
    private void DeleteUser()
    {
        if (Session[UsersKey] == null)
        {
            return;
        }

        int del_count = 0;
        List<TorlaNorUser> users = Session[UsersKey] as List<TorlaNorUser>;
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem currentItem = RadGrid1.SelectedItems[i];
            int selectedIndex = users.FindIndex(x => x != null && !string.IsNullOrEmpty(x.AccountName) && (currentItem.OwnerTableView.DataKeyValues[currentItem.ItemIndex]["AccountName"].ToString()).Equals(x.AccountName, StringComparison.OrdinalIgnoreCase));
            if (selectedIndex >= 0)
            {
                users.RemoveAt(selectedIndex);
                del_count++;
            }
        }
        if (del_count > 0)
        {
            // If every row on the current page was removed, that page no longer exists, so the
            // grid moves back one page. Example: with 21 members and page size 10, deleting the
            // single row on page index 2 leaves 20 members and moves to page index 1.
            if (del_count == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex -= 1;
                }
                else
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
                }
            }
            Session[UsersKey] = users;
            RadGrid1.Rebind();
        }
    }

    /// <summary>
    /// Adds account u only after confirming that the domain has it, that it belongs to no group
    /// policy and that the list does not already hold it.
    /// </summary>
    private void InsertUser(string u)
    {
        if (ViewState["domain"] == null)
        {
            return;
        }

        TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (domain == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + T.ExceptionDomainNotFound + "');");
            return;
        }

        TorlaNorUser user = domain.GetUser(u);
        if (user == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + T.ExceptionUserNotFound + "');");
            return;
        }

        //  already in policy
        if (user.GroupPolicy != null)
        {
            string groupPolicyName = user.GroupPolicy.GroupPolicyName;
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + T.ExceptionGroupPolicyUserBelongs + " " + HttpUtility.JavaScriptStringEncode(groupPolicyName) + "');");
            return;
        }

        //  already in group
        List<TorlaNorUser> users = Session[UsersKey] == null ? new List<TorlaNorUser>() : Session[UsersKey] as List<TorlaNorUser>;
        if (users.Exists(x => x != null && !string.IsNullOrEmpty(x.AccountName) && user.AccountName.Equals(x.AccountName, StringComparison.OrdinalIgnoreCase)))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + T.ExceptionUserAlreadyExist + "');");
            return;
        }

        users.Add(user);
        // A full current page means the new member goes onto the next page, so the grid moves
        // there. Example: with 10 members and page size 10, the eleventh member lands on page
        // index 1.
        if (RadGrid1.Items.Count == RadGrid1.PageSize)
        {
            RadGrid1.MasterTableView.CurrentPageIndex += 1;
        }
        Session[UsersKey] = users;
        RadGrid1.Rebind();
    }
    #endregion
}
