/*
 * Swaps a grid column's filter control for a load-on-demand combo box that suggests user name
 * values from the domain named in the page's "domain" query string. When the combo asks for items,
 * List_ItemsRequested uses the column's UniqueName to choose a FilterBy method for account, first,
 * middle or last name. Each FilterBy method loads users and keeps the non-null values of its field
 * that contain the typed text. It then appends the next page of up to ten values to the combo. The
 * hidden inputs txtnodeval and txtnodecat decide whether users come from the whole domain or from
 * one node of the group hierarchy. Any exception raised while loading is caught and reported
 * through the zero-count status message.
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
using TaldaTec.TorlaNor.Config;

namespace WebAdmin.Custom.AddressBook {
    #region UsersBoundColumn

    /// <summary>
    /// Selection changes go to the inherited List_SelectedIndexChanged, which is wired up below;
    /// only item loading is defined in this class.
    /// </summary>
    public class UsersBoundColumn : WebAdmin_GridBoundColumn {
        protected override void SetupFilterControls(TableCell cell) {
            base.SetupFilterControls(cell);
            // The base call fills the cell first. Removing index 0, inserting the combo at 0 and
            // then removing index 1 replaces the first two base controls with the combo: [A, B, C]
            // becomes [B, C], then [combo, B, C], then [combo, C].
            cell.Controls.RemoveAt(0);

            RadComboBox comboBox = new RadComboBox();
            // The inherited InitComboBox and SetupComboBox run before the width and handlers are
            // set, so the width set below wins over any width those methods set.
            InitComboBox(comboBox);
            SetupComboBox(comboBox);
            comboBox.Width = Unit.Percentage(100);
            comboBox.ItemsRequested += new RadComboBoxItemsRequestedEventHandler(this.List_ItemsRequested);
            comboBox.SelectedIndexChanged += new RadComboBoxSelectedIndexChangedEventHandler(this.List_SelectedIndexChanged);
            
            // Inserting at 0 before removing at 1 is what shifts the base's second control into
            // index 1 so that it is the one removed.
            cell.Controls.AddAt(0, comboBox);
            cell.Controls.RemoveAt(1);
        }

        private void List_ItemsRequested(object source, RadComboBoxItemsRequestedEventArgs e) {
            // An empty entry adds no items and sets no message, so the combo is left as it was.
            if (string.IsNullOrEmpty(e.Text)) {
                return;
            }
            try {
                // A column whose UniqueName matches none of the four names adds nothing and sets
                // no message.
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
                // Any failure in the chosen filter lands here, for example when a hidden field is
                // not found on the page. Items already added before the failure stay in the combo.
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
            }
        }

        private void FilterByAccountName(object sender, RadComboBoxItemsRequestedEventArgs e) {
            Page page = Owner.Page;
            // The domain to search comes from the request's query string, not from the combo.
            string domain = page.Request.QueryString["domain"];
            string userRef = e.Text;

            // These hidden inputs hold a node value and a category set elsewhere on the page. If
            // either is not found, reading Value throws and List_ItemsRequested reports the zero
            // status.
            HtmlInputHidden txtnodeval = page.FindControl("txtnodeval") as HtmlInputHidden;
            HtmlInputHidden txtnodecat = page.FindControl("txtnodecat") as HtmlInputHidden;
            
            List<TorlaNorUser> users = null;
            string searchValue = txtnodeval.Value;
            string searchCategory = txtnodecat.Value;
            // An empty category or the global address book category searches the whole domain for
            // account names beginning with the typed text. Any other category loads the users
            // under the node in txtnodeval, and the typed text is applied only by the substring
            // test below.
            if (string.IsNullOrEmpty (searchCategory) || searchCategory == WebMail_Common_Contact.GlobalAddressBook) {
                users = WebAdmin_Users.LoadUsersSortBy(
                    domain,
                    TorlaNorDomainBase.GetUserBy.AccountName,
                    TorlaNorDomainBase.MatchingCondition.Beginning,
                    userRef,
                    TorlaNorUser.SortBy.AccountName, SortingDirection.Ascending);
            }
            else {
                users = WebAdmin_GroupHierarchy.LoadUsers(domain, searchValue);
            }

            // With no users loaded, the zero status is shown and no items are added.
            if (users.Count < 1) {
                e.Message = WebAdmin_Utility.GetStatusMessage(0,0);
                return;
            }

            // account name is nullable, remove nulls
            List<string> accounts = new List<string>();
            // Keeps an account that contains the typed text anywhere, ignoring case: typing "an"
            // keeps "jan" and "ANNA" but not "jo". Duplicate names become separate entries.
            for (int i = 0; i < users.Count; i++) {
                if (users[i].AccountName != null && users[i].AccountName.IndexOf(userRef, StringComparison.OrdinalIgnoreCase) >= 0)  
                    accounts.Add(users[i].AccountName);
            }

            // NumberOfItems is how many items the combo already holds, so each request appends the
            // next ten from the filtered list. With 23 matches and 20 shown, endOffset is min(30,
            // 23) = 23, items 20 to 22 are added, and EndOfItems becomes true.
            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            int endOffset = Math.Min(itemOffset + itemsPerRequest, accounts.Count);
            e.EndOfItems = (endOffset == accounts.Count);

            RadComboBox ddl = sender as RadComboBox;
            for (int i = itemOffset; i < endOffset; i++) {
                RadComboBoxItem item = new RadComboBoxItem(accounts[i], accounts[i]);
                ddl.Items.Add(item);
            }
            // The status message is given the count shown so far and the total number of matches.
            e.Message = WebAdmin_Utility.GetStatusMessage(endOffset, accounts.Count);
        }

        /// <summary>
        /// Follows the same flow as FilterByAccountName but searches by first name, and in the
        /// group branch it also loads the node's users sorted by first name.
        /// </summary>
        private void FilterByFirstName(object sender, RadComboBoxItemsRequestedEventArgs e) {
            Page page = Owner.Page;
            string domain = page.Request.QueryString["domain"];
            string firstName = e.Text;

            HtmlInputHidden txtnodeval = page.FindControl("txtnodeval") as HtmlInputHidden;
            HtmlInputHidden txtnodecat = page.FindControl("txtnodecat") as HtmlInputHidden;

            List<TorlaNorUser> users = null;            
            string searchValue = txtnodeval.Value;
            string searchCategory = txtnodecat.Value;
            if (string.IsNullOrEmpty(searchCategory) || searchCategory == WebMail_Common_Contact.GlobalAddressBook) {
                users = WebAdmin_Users.LoadUsersSortBy(
                    domain,
                    TorlaNorDomainBase.GetUserBy.FirstName,
                    TorlaNorDomainBase.MatchingCondition.Beginning,
                    firstName,
                    TorlaNorUser.SortBy.FirstName, SortingDirection.Ascending);
            }
            else {
                // The group branch ignores the typed text when loading; the substring test below
                // narrows the result.
                users = WebAdmin_GroupHierarchy.LoadUsersSortBy(domain, searchValue, TorlaNorUser.SortBy.FirstName, SortingDirection.Ascending); 
            }

            if (users.Count < 1) {
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return;
            }

            // first name is nullable so remove nulls
            List<string> fnames = new List<string>();
            for (int i = 0; i < users.Count; i++) {
                // Filtering only drops entries, so the ascending order requested from the loader
                // carries through to the suggestions.
                if (users[i].FirstName != null && users[i].FirstName.IndexOf(firstName, StringComparison.OrdinalIgnoreCase) >= 0) 
                    fnames.Add(users[i].FirstName);
            }

            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            // If NumberOfItems is already at or past the number of matches, endOffset equals the
            // count, no item is added and EndOfItems is true.
            int endOffset = Math.Min(itemOffset + itemsPerRequest, fnames.Count);
            e.EndOfItems = (endOffset == fnames.Count);

            RadComboBox ddl = sender as RadComboBox;
            for (int i = itemOffset; i < endOffset; i++) {
                RadComboBoxItem item = new RadComboBoxItem(fnames[i], fnames[i]);
                ddl.Items.Add(item);
            }
            e.Message = WebAdmin_Utility.GetStatusMessage(endOffset, fnames.Count);
        }

        /// <summary>
        /// This is the middle-name counterpart of FilterByFirstName. Users with no middle name are
        /// skipped rather than listed as empty entries.
        /// </summary>
        private void FilterByMiddleName(object sender, RadComboBoxItemsRequestedEventArgs e) {
            Page page = Owner.Page;
            string domain = page.Request.QueryString["domain"];
            string middleName = e.Text;

            HtmlInputHidden txtnodeval = page.FindControl("txtnodeval") as HtmlInputHidden;
            HtmlInputHidden txtnodecat = page.FindControl("txtnodecat") as HtmlInputHidden;

            List<TorlaNorUser> users = null;
            string searchValue = txtnodeval.Value;
            string searchCategory = txtnodecat.Value;
            if (string.IsNullOrEmpty(searchCategory) || searchCategory == WebMail_Common_Contact.GlobalAddressBook) {
                users = WebAdmin_Users.LoadUsersSortBy(
                    domain,
                    TorlaNorDomainBase.GetUserBy.MiddleName,
                    TorlaNorDomainBase.MatchingCondition.Beginning,
                    middleName,
                    TorlaNorUser.SortBy.MiddleName, SortingDirection.Ascending);
            }
            else {
                // Node users are loaded sorted by middle name, so the filtered list below keeps
                // that order.
                users = WebAdmin_GroupHierarchy.LoadUsersSortBy(domain, searchValue, TorlaNorUser.SortBy.MiddleName, SortingDirection.Ascending);
            }

            if (users.Count < 1) {
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return;
            }

            // middle name is nullable so remove nulls
            List<string> mnames = new List<string>();
            for (int i = 0; i < users.Count; i++) {
                if (users[i].MiddleName != null && users[i].MiddleName.IndexOf(middleName, StringComparison.OrdinalIgnoreCase) >= 0) 
                    mnames.Add(users[i].MiddleName);
            }

            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            // Offsets index into mnames, not users, so each page holds up to ten matching names
            // regardless of how many users were loaded.
            int endOffset = Math.Min(itemOffset + itemsPerRequest, mnames.Count);
            e.EndOfItems = (endOffset == mnames.Count);

            RadComboBox ddl = sender as RadComboBox;
            for (int i = itemOffset; i < endOffset; i++) {
                RadComboBoxItem item = new RadComboBoxItem(mnames[i], mnames[i]);
                ddl.Items.Add(item);
            }
            e.Message = WebAdmin_Utility.GetStatusMessage(endOffset, mnames.Count);
        }

        /// <summary>
        /// This is the last-name counterpart of FilterByFirstName, using the same hidden-field
        /// choice of source and the same paging.
        /// </summary>
        private void FilterByLastName(object sender, RadComboBoxItemsRequestedEventArgs e) {
            Page page = Owner.Page;
            string domain = page.Request.QueryString["domain"];
            string lastName = e.Text;

            HtmlInputHidden txtnodeval = page.FindControl("txtnodeval") as HtmlInputHidden;
            HtmlInputHidden txtnodecat = page.FindControl("txtnodecat") as HtmlInputHidden;

            List<TorlaNorUser> users = null;
            string searchValue = txtnodeval.Value;
            string searchCategory = txtnodecat.Value;
            if (string.IsNullOrEmpty(searchCategory) || searchCategory == WebMail_Common_Contact.GlobalAddressBook) {
                users = WebAdmin_Users.LoadUsersSortBy(
                    domain,
                    TorlaNorDomainBase.GetUserBy.LastName,
                    TorlaNorDomainBase.MatchingCondition.Beginning,
                    lastName,
                    TorlaNorUser.SortBy.LastName, SortingDirection.Ascending);
            }
            else {
                // Outside the global address book, the last-name order comes from the group
                // hierarchy loader.
                users = WebAdmin_GroupHierarchy.LoadUsersSortBy(domain, searchValue, TorlaNorUser.SortBy.LastName, SortingDirection.Ascending);
            }

            if (users.Count < 1) {
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return;
            }

            // last name is nullable so remove nulls
            List<string> lnames = new List<string>();
            for (int i = 0; i < users.Count; i++) {
                // A user without a last name never reaches the combo, and its absence shifts the
                // paging offsets for later pages.
                if (users[i].LastName != null && users[i].LastName.IndexOf(lastName, StringComparison.OrdinalIgnoreCase) >= 0) 
                    lnames.Add(users[i].LastName);
            }

            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            int endOffset = Math.Min(itemOffset + itemsPerRequest, lnames.Count);
            e.EndOfItems = (endOffset == lnames.Count);

            RadComboBox ddl = sender as RadComboBox;
            for (int i = itemOffset; i < endOffset; i++) {
                RadComboBoxItem item = new RadComboBoxItem(lnames[i], lnames[i]);
                ddl.Items.Add(item);
            }
            // When fewer than ten matches remain, this last call reports a shown count equal to
            // the total.
            e.Message = WebAdmin_Utility.GetStatusMessage(endOffset, lnames.Count);
        }
    }
    #endregion UsersBoundColumn  
}
