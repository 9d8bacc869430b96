/*
 * Provides grid columns whose filter control is replaced by a RadComboBox that suggests domain,
 * user, group policy or alias values as the user types. Each column's List_ItemsRequested checks
 * the column's UniqueName and loads matching records through a WebAdmin loader. It then appends
 * the next page of up to ten values to the combo and sets a status message from the count shown
 * and the total. Users, group policies and aliases are searched within the domain named in the
 * page's "domain" query string, while domain names are filtered from the full domain list. Every
 * column repeats the same control swap in SetupFilterControls and reports failures through the
 * zero-count status message.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using TaldaTec.TorlaNor.Config;

namespace WebAdmin.Custom {
    #region DomainsBoundColumn

    /// <summary>
    /// Only the DomainName column gets load-on-demand suggestions. Other columns of this type get a
    /// free-text box that posts back when its text changes.
    /// </summary>
    public class DomainsBoundColumn : WebAdmin_GridBoundColumn {
        protected override void SetupFilterControls(TableCell cell) {
            base.SetupFilterControls(cell);
            // After the base call, this removal together with the insert and second removal below
            // turns [A, B, C] into [combo, C], replacing the base's first two controls.
            cell.Controls.RemoveAt(0);

            RadComboBox comboBox = new RadComboBox();
            InitComboBox(comboBox);
            // SetupComboBox and the item handlers apply only to the DomainName column, so no other
            // column ever raises List_ItemsRequested.
            if (UniqueName == "DomainName") {
                SetupComboBox(comboBox);
                comboBox.ItemsRequested += new RadComboBoxItemsRequestedEventHandler(this.List_ItemsRequested);
                comboBox.SelectedIndexChanged += new RadComboBoxSelectedIndexChangedEventHandler(this.List_SelectedIndexChanged);
            }
            else {
                // The other columns use the combo as a plain text box with no load on demand,
                // dropdown toggle or first-match marking, and with case-insensitive matching.
                // AutoPostBack with TextChanged sends each edit to the inherited
                // Combo_TextChanged.
                comboBox.EmptyMessage = null;
                comboBox.AllowCustomText = true;

                comboBox.EnableLoadOnDemand = false;
                comboBox.MarkFirstMatch = false;
                comboBox.ShowMoreResultsBox = false;
                comboBox.EnableVirtualScrolling = false;
                comboBox.EnableScreenBoundaryDetection = true;
                comboBox.ShowDropDownOnTextboxClick = false;
                comboBox.IsCaseSensitive = false;
                comboBox.ShowToggleImage = false;
                comboBox.ChangeTextOnKeyBoardNavigation = true;
                comboBox.EnableTextSelection = false;
                comboBox.EnableItemCaching = false;
                comboBox.AutoPostBack = true;
                comboBox.TextChanged += new EventHandler(this.Combo_TextChanged);
            }

            cell.Controls.AddAt(0, comboBox);
            cell.Controls.RemoveAt(1);
        }

        private void List_ItemsRequested(object source, RadComboBoxItemsRequestedEventArgs e) {
            // An empty entry returns before any domains are loaded, adding no items and setting no
            // message.
            if (string.IsNullOrEmpty(e.Text)) {
                return;
            }
            try {
                if (UniqueName == "DomainName") {
                    string text = e.Text;
                    if (string.IsNullOrEmpty(text)) {
                        return;
                    }

                    // Domains are not loaded by prefix. The whole list is read and filtered here
                    // with a case-insensitive substring test, so typing "or" keeps "north" and
                    // "Order".
                    ReadOnlyCollection<TorlaNorDomainBase> domains = WebAdmin_DomainXML.LoadDomains();
                    // With no domains configured, the zero status is shown and nothing is added.
                    if (domains.Count < 1) {
                        e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                        return;
                    }
                    List<string> domainNames = new List<string>();
                    for (int i = 0; i < domains.Count; i++) {
                        // A domain whose DomainName is null makes IndexOf throw, which ends in the
                        // catch below with the zero status.
                        if (domains[i].DomainName.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                            domainNames.Add(domains[i].DomainName);
                    }

                    // With 4 matching domains and none yet shown, endOffset is min(10, 4) = 4, all
                    // four are added and EndOfItems is true.
                    int itemsPerRequest = 10;
                    int itemOffset = e.NumberOfItems;
                    int endOffset = Math.Min(itemOffset + itemsPerRequest, domainNames.Count);
                    e.EndOfItems = (endOffset == domainNames.Count);

                    RadComboBox ddl = source as RadComboBox;
                    for (int i = itemOffset; i < endOffset; i++) {
                        RadComboBoxItem item = new RadComboBoxItem(domainNames[i], domainNames[i]);
                        ddl.Items.Add(item);
                    }
                    e.Message = WebAdmin_Utility.GetStatusMessage(endOffset, domainNames.Count);
                }
            }
            catch {
                // Any exception while loading or filtering domains is reported as the zero-count
                // status.
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
            }
        }

        /// <summary>
        /// Selecting a suggestion in the DomainName filter raises the grid's "Filter" command on
        /// the filtering item with the pair ("Contains", column name), the form Telerik grid filter
        /// commands take, so the grid applies a Contains filter on this column. Selections in other
        /// columns do nothing here.
        /// </summary>
        protected override void List_SelectedIndexChanged(object source, RadComboBoxSelectedIndexChangedEventArgs e) {
            GridFilteringItem filterItem = ((RadComboBox)source).NamingContainer as GridFilteringItem;
            if (UniqueName == "DomainName") {
                filterItem.FireCommandEvent("Filter", new Pair("Contains", UniqueName));
            }
        }
    }     
    #endregion DomainsBoundColumn


    #region UsersBoundColumn

    /// <summary>
    /// The FilterBy methods page the loader's results exactly as returned. Users are read from the
    /// whole query-string domain by prefix, with no category check, null removal or further
    /// substring test.
    /// </summary>
    public class UsersBoundColumn : WebAdmin_GridBoundColumn {
        protected override void SetupFilterControls(TableCell cell) {
            base.SetupFilterControls(cell);
            cell.Controls.RemoveAt(0);

            RadComboBox comboBox = new RadComboBox();
            InitComboBox(comboBox);
            SetupComboBox(comboBox);
            comboBox.ItemsRequested += new RadComboBoxItemsRequestedEventHandler(this.List_ItemsRequested);
            comboBox.SelectedIndexChanged += new RadComboBoxSelectedIndexChangedEventHandler(this.List_SelectedIndexChanged);
            
            cell.Controls.AddAt(0, comboBox);
            // As in the other columns, these two steps replace the base's first two filter
            // controls with the combo.
            cell.Controls.RemoveAt(1);
        }

        private void List_ItemsRequested(object source, RadComboBoxItemsRequestedEventArgs e) {
            if (string.IsNullOrEmpty(e.Text)) {
                return;
            }
            try {
                // UniqueName picks the field to search; any other column name adds no items and
                // sets no message.
                if (UniqueName == "AccountName") {
                    FilterByAccountName(source,e);
                }
                else if (UniqueName == "FirstName") {
                    FilterByFirstName(source, e);
                }
                else if (UniqueName == "MiddleName") {
                    FilterByMiddleName(source, e);
                }
                else if (UniqueName == "LastName") {
                    FilterByLastName(source, e);
                }
            }
            catch {
                // A failure in any FilterBy method is reported as the zero-count status; items
                // added before it remain.
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
            }
        }

        private void FilterByAccountName(object sender, RadComboBoxItemsRequestedEventArgs e) {
            Page page = Owner.Page;
            string domain = page.Request.QueryString["domain"];
            string userRef = e.Text;

            // Returns users whose account name begins with the typed text, sorted ascending by
            // account name, which is the order the combo shows.
            List<TorlaNorUser> users = WebAdmin_Users.LoadUsersSortBy(
                    domain, TorlaNorDomainBase.GetUserBy.AccountName, 
                    TorlaNorDomainBase.MatchingCondition.Beginning,
                    userRef,
                    TorlaNorUser.SortBy.AccountName, SortingDirection.Ascending);
            // With no matching users, the zero status is shown and the combo gets no items.
            if (users.Count < 1) {
                e.Message = WebAdmin_Utility.GetStatusMessage(0,0);
                return;
            }
            // Pages run over the loader's list directly. With 35 users and 30 already in the
            // combo, endOffset is min(40, 35) = 35, users 30 to 34 are added, and EndOfItems tells
            // the combo to stop asking.
            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            int endOffset = Math.Min(itemOffset + itemsPerRequest, users.Count);
            e.EndOfItems = (endOffset == users.Count);

            RadComboBox ddl = sender as RadComboBox;
            for (int i = itemOffset; i < endOffset; i++) {
                // The account name is used as both item text and value.
                RadComboBoxItem item = new RadComboBoxItem(users[i].AccountName, users[i].AccountName);
                ddl.Items.Add(item);
            }
            e.Message = WebAdmin_Utility.GetStatusMessage(endOffset, users.Count);
        }

        /// <summary>
        /// Uses the same prefix search, paging and status as FilterByAccountName, but on first
        /// names.
        /// </summary>
        private void FilterByFirstName(object sender, RadComboBoxItemsRequestedEventArgs e) {
            Page page = Owner.Page;
            string domain = page.Request.QueryString["domain"];
            string firstName = e.Text;

            List<TorlaNorUser> users = WebAdmin_Users.LoadUsersSortBy(
                    domain, TorlaNorDomainBase.GetUserBy.FirstName,
                    TorlaNorDomainBase.MatchingCondition.Beginning,
                    firstName,
                    TorlaNorUser.SortBy.FirstName, SortingDirection.Ascending);
            if (users.Count < 1) {
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return;
            }
            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            int endOffset = Math.Min(itemOffset + itemsPerRequest, users.Count);
            e.EndOfItems = (endOffset == users.Count);

            RadComboBox ddl = sender as RadComboBox;
            for (int i = itemOffset; i < endOffset; i++) {
                // Each user gives one item, so two users sharing a first name appear twice.
                RadComboBoxItem item = new RadComboBoxItem(users[i].FirstName, users[i].FirstName);
                ddl.Items.Add(item);
            }
            e.Message = WebAdmin_Utility.GetStatusMessage(endOffset, users.Count);
        }

        /// <summary>
        /// Uses the same prefix search and paging, but on middle names, sorted ascending.
        /// </summary>
        private void FilterByMiddleName(object sender, RadComboBoxItemsRequestedEventArgs e) {
            Page page = Owner.Page;
            string domain = page.Request.QueryString["domain"];
            string middleName = e.Text;

            List<TorlaNorUser> users = WebAdmin_Users.LoadUsersSortBy(
                    domain, TorlaNorDomainBase.GetUserBy.MiddleName,
                    TorlaNorDomainBase.MatchingCondition.Beginning,
                    middleName,
                    TorlaNorUser.SortBy.MiddleName, SortingDirection.Ascending);
            if (users.Count < 1) {
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return;
            }
            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            int endOffset = Math.Min(itemOffset + itemsPerRequest, users.Count);
            // EndOfItems is true once endOffset reaches the user count, including when
            // NumberOfItems already exceeds it and nothing is added.
            e.EndOfItems = (endOffset == users.Count);

            RadComboBox ddl = sender as RadComboBox;
            for (int i = itemOffset; i < endOffset; i++) {
                RadComboBoxItem item = new RadComboBoxItem(users[i].MiddleName, users[i].MiddleName);
                ddl.Items.Add(item);
            }
            e.Message = WebAdmin_Utility.GetStatusMessage(endOffset, users.Count);
        }

        /// <summary>
        /// Uses the same prefix search and paging, but on last names, sorted ascending.
        /// </summary>
        private void FilterByLastName(object sender, RadComboBoxItemsRequestedEventArgs e) {
            Page page = Owner.Page;
            string domain = page.Request.QueryString["domain"];
            string lastName = e.Text;

            List<TorlaNorUser> users = WebAdmin_Users.LoadUsersSortBy(
                    domain, TorlaNorDomainBase.GetUserBy.LastName,
                    TorlaNorDomainBase.MatchingCondition.Beginning,
                    lastName,
                    TorlaNorUser.SortBy.LastName, SortingDirection.Ascending);
            if (users.Count < 1) {
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return;
            }
            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            int endOffset = Math.Min(itemOffset + itemsPerRequest, users.Count);
            e.EndOfItems = (endOffset == users.Count);

            RadComboBox ddl = sender as RadComboBox;
            for (int i = itemOffset; i < endOffset; i++) {
                RadComboBoxItem item = new RadComboBoxItem(users[i].LastName, users[i].LastName);
                ddl.Items.Add(item);
            }
            // The status message is given the number of items shown after this page and the total
            // number of users loaded.
            e.Message = WebAdmin_Utility.GetStatusMessage(endOffset, users.Count);
        }
    }
    #endregion


    #region GroupPoliciesBoundColumn

    /// <summary>
    /// Suggests group policy names or descriptions in the query-string domain, selected by
    /// UniqueName, using the same control swap and ten-item paging as the other columns.
    /// </summary>
    public class GroupPoliciesBoundColumn : WebAdmin_GridBoundColumn {
        protected override void SetupFilterControls(TableCell cell) {
            base.SetupFilterControls(cell);
            cell.Controls.RemoveAt(0);

            RadComboBox comboBox = new RadComboBox();
            InitComboBox(comboBox);
            SetupComboBox(comboBox);
            comboBox.ItemsRequested += new RadComboBoxItemsRequestedEventHandler(this.List_ItemsRequested);
            comboBox.SelectedIndexChanged += new RadComboBoxSelectedIndexChangedEventHandler(this.List_SelectedIndexChanged);

            cell.Controls.AddAt(0, comboBox);
            cell.Controls.RemoveAt(1);
        }

        private void List_ItemsRequested(object source, RadComboBoxItemsRequestedEventArgs e) {
            // An empty entry adds no items and sets no message.
            if (string.IsNullOrEmpty(e.Text)) {
                return;
            }
            try {
                // Only the GroupPolicyName and Description columns load items; other column names
                // fall through with no effect.
                if (UniqueName == "GroupPolicyName") {
                    FilterByGroupPolicyName(source, e);
                }
                else if (UniqueName == "Description") {
                    FilterByDescription(source, e);
                }
            }
            catch {
                // A loader failure or other exception in either filter is reported as the
                // zero-count status.
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
            }
        }

        private void FilterByGroupPolicyName(object sender, RadComboBoxItemsRequestedEventArgs e) {
            Page page = Owner.Page;
            string domain = page.Request.QueryString["domain"];
            string groupPolicyName = e.Text;

            // Loads group policies whose name begins with the typed text, sorted ascending by
            // name.
            List<TorlaNorGroupPolicy> groups = WebAdmin_Group.LoadGroupsSortBy(
                    domain, TorlaNorDomainBase.GetGroupPolicyBy.GroupPolicyName,
                    TorlaNorDomainBase.MatchingCondition.Beginning,
                    groupPolicyName,
                    TorlaNorGroupPolicy.SortBy.GroupPolicyName, SortingDirection.Ascending);
            if (groups.Count < 1) {
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return;
            }
            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            // For example, 12 policies with 10 already shown give endOffset = min(20, 12) = 12, so
            // policies 10 and 11 are added and EndOfItems is true.
            int endOffset = Math.Min(itemOffset + itemsPerRequest, groups.Count);
            e.EndOfItems = (endOffset == groups.Count);

            RadComboBox ddl = sender as RadComboBox;
            for (int i = itemOffset; i < endOffset; i++) {
                // The policy name serves as both the text and the value of the item.
                RadComboBoxItem item = new RadComboBoxItem(groups[i].GroupPolicyName, groups[i].GroupPolicyName);
                ddl.Items.Add(item);
            }
            e.Message = WebAdmin_Utility.GetStatusMessage(endOffset, groups.Count);
        }

        private void FilterByDescription(object sender, RadComboBoxItemsRequestedEventArgs e) {
            Page page = Owner.Page;
            string domain = page.Request.QueryString["domain"];
            string description = e.Text;

            // Matches descriptions that begin with the typed text and sorts them ascending by
            // description; each policy gives one item even when descriptions repeat.
            List<TorlaNorGroupPolicy> groups = WebAdmin_Group.LoadGroupsSortBy(
                    domain, TorlaNorDomainBase.GetGroupPolicyBy.Description,
                    TorlaNorDomainBase.MatchingCondition.Beginning,
                    description,
                    TorlaNorGroupPolicy.SortBy.Description, SortingDirection.Ascending);
            if (groups.Count < 1) {
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return;
            }
            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            int endOffset = Math.Min(itemOffset + itemsPerRequest, groups.Count);
            // Once endOffset equals the number of loaded policies, EndOfItems stops further
            // requests.
            e.EndOfItems = (endOffset == groups.Count);

            RadComboBox ddl = sender as RadComboBox;
            for (int i = itemOffset; i < endOffset; i++) {
                RadComboBoxItem item = new RadComboBoxItem(groups[i].Description, groups[i].Description);
                ddl.Items.Add(item);
            }
            e.Message = WebAdmin_Utility.GetStatusMessage(endOffset, groups.Count);
        }
    }
    #endregion



    #region AliasesBoundColumn

    /// <summary>
    /// Suggests alias names or descriptions in the query-string domain, selected by UniqueName,
    /// with the same control swap, paging and error handling as the other columns.
    /// </summary>
    public class AliasesBoundColumn : WebAdmin_GridBoundColumn {
        protected override void SetupFilterControls(TableCell cell) {
            base.SetupFilterControls(cell);
            cell.Controls.RemoveAt(0);

            RadComboBox comboBox = new RadComboBox();
            InitComboBox(comboBox);
            SetupComboBox(comboBox);
            comboBox.ItemsRequested += new RadComboBoxItemsRequestedEventHandler(this.List_ItemsRequested);
            comboBox.SelectedIndexChanged += new RadComboBoxSelectedIndexChangedEventHandler(this.List_SelectedIndexChanged);

            cell.Controls.AddAt(0, comboBox);
            cell.Controls.RemoveAt(1);
        }

        private void List_ItemsRequested(object source, RadComboBoxItemsRequestedEventArgs e) {
            if (string.IsNullOrEmpty(e.Text)) {
                return;
            }
            try {
                // Only the AliasName and Description columns load items; any other UniqueName adds
                // nothing.
                if (UniqueName == "AliasName") {
                    FilterByAliasName(source, e);
                }
                else if (UniqueName == "Description") {
                    FilterByDescription(source, e);
                }
            }
            catch {
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
            }
        }

        private void FilterByAliasName(object sender, RadComboBoxItemsRequestedEventArgs e) {
            Page page = Owner.Page;
            string domain = page.Request.QueryString["domain"];
            string aliasName = e.Text;

            // Loads aliases whose name begins with the typed text, sorted ascending by alias name.
            List<TorlaNorAlias> aliases = WebAdmin_Alias.LoadAliasesSortBy(
                    domain, TorlaNorDomainBase.GetAliasBy.AliasName,
                    TorlaNorDomainBase.MatchingCondition.Beginning,
                    aliasName,
                    TorlaNorAlias.SortBy.AliasName, SortingDirection.Ascending);
            if (aliases.Count < 1) {
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return;
            }
            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            // NumberOfItems gives the starting index, so each request appends at most ten aliases
            // after those already shown.
            int endOffset = Math.Min(itemOffset + itemsPerRequest, aliases.Count);
            e.EndOfItems = (endOffset == aliases.Count);

            RadComboBox ddl = sender as RadComboBox;
            for (int i = itemOffset; i < endOffset; i++) {
                RadComboBoxItem item = new RadComboBoxItem(aliases[i].AliasName, aliases[i].AliasName);
                ddl.Items.Add(item);
            }
            e.Message = WebAdmin_Utility.GetStatusMessage(endOffset, aliases.Count);
        }

        private void FilterByDescription(object sender, RadComboBoxItemsRequestedEventArgs e) {
            Page page = Owner.Page;
            string domain = page.Request.QueryString["domain"];
            string description = e.Text;

            // Matches alias descriptions that begin with the typed text, sorted ascending by
            // description.
            List<TorlaNorAlias> aliases = WebAdmin_Alias.LoadAliasesSortBy(
                    domain, TorlaNorDomainBase.GetAliasBy.Description,
                    TorlaNorDomainBase.MatchingCondition.Beginning,
                    description,
                    TorlaNorAlias.SortBy.Description, SortingDirection.Ascending);
            if (aliases.Count < 1) {
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return;
            }
            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            int endOffset = Math.Min(itemOffset + itemsPerRequest, aliases.Count);
            e.EndOfItems = (endOffset == aliases.Count);

            RadComboBox ddl = sender as RadComboBox;
            for (int i = itemOffset; i < endOffset; i++) {
                // The description is used as both item text and value, so aliases with equal
                // descriptions give identical entries.
                RadComboBoxItem item = new RadComboBoxItem(aliases[i].Description, aliases[i].Description);
                ddl.Items.Add(item);
            }
            // The status message is given the shown count and the total number of loaded aliases.
            e.Message = WebAdmin_Utility.GetStatusMessage(endOffset, aliases.Count);
        }
    }
    #endregion AliasesBoundColumn
}
