/*
 * Replaces the grid column's filter controls with a RadComboBox that loads suggestions on demand
 * as the user types. The column's UniqueName decides whether alias names or descriptions are
 * searched. Both searches read the domain from the query string and the selected address-book node
 * from two hidden page fields. They load aliases from the whole domain or from one group, keep the
 * entries that contain the typed text, and add the next page of up to 10 entries to the combo.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

namespace WebAdmin.Custom.AddressBook
{
    public class AliasesBoundColumn : WebAdmin_GridBoundColumn
    {
        protected override void SetupFilterControls(TableCell cell)
        {
            base.SetupFilterControls(cell);

            // The base call must leave at least two controls in the cell. Removing index 0,
            // inserting the combo at 0 and then removing index 1 replaces the base's first two
            // controls with the combo box alone.
            cell.Controls.RemoveAt(0);
            RadComboBox list = new RadComboBox();
            InitComboBox(list);
            SetupComboBox(list);
            list.Width = Unit.Percentage(100);
            list.ItemsRequested += new RadComboBoxItemsRequestedEventHandler(List_ItemsRequested);
            list.SelectedIndexChanged += new RadComboBoxSelectedIndexChangedEventHandler(List_SelectedIndexChanged);

            cell.Controls.AddAt(0, list);
            cell.Controls.RemoveAt(1);
        }

        private void List_ItemsRequested(object source, RadComboBoxItemsRequestedEventArgs e)
        {
            // An empty search text adds no items and sets no message.
            if (String.IsNullOrEmpty(e.Text))
                return;

            try
            {
                // Columns with any other UniqueName get no suggestions.
                if (UniqueName == "AliasName")
                    FilterByAliasName(source, e);
                else if (UniqueName == "Description")
                    FilterByDescription(source, e);
            }
            catch
            {
                // Any exception sets the message from GetStatusMessage(0, 0) and does not leave
                // this handler. That includes the NullReferenceException raised when a hidden
                // field is missing from the page.
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
            }
        }

        private void FilterByAliasName(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            Page page = Owner.Page;
            string domainName = page.Request.QueryString["domain"];
            string filterByText = e.Text;
            HtmlInputHidden h_nodeval = page.FindControl("txtnodeval") as HtmlInputHidden;
            HtmlInputHidden h_nodecat = page.FindControl("txtnodecat") as HtmlInputHidden;
        
            List<TorlaNorAlias> aliasList = null;
            string nodeval = h_nodeval.Value;
            string nodecat = h_nodecat.Value;
        
            // An empty node category, or the global address book category, searches the whole
            // domain with the typed text matched anywhere. Any other category loads every alias of
            // the group named by the node value, so only the loop below narrows those results.
            if (string.IsNullOrEmpty(nodecat) || nodecat == WebMail_Common_Contact.GlobalAddressBook)
            {
                //Get aliases from global address book
                aliasList = WebAdmin_Alias.LoadAliasesSortBy(domainName, TorlaNorDomainBase.GetAliasBy.AliasName, TorlaNorDomainBase.MatchingCondition.Anywhere, filterByText, TorlaNorAlias.SortBy.AliasName, SortingDirection.Ascending);
            }
            else
            {
                aliasList = WebAdmin_GroupHierarchy.LoadAliases(domainName, nodeval);
            }

            if (aliasList.Count < 1)
            {
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return;
            }

            List<string> filteredList = new List<string>();
            for (int index = 0; index < aliasList.Count; index++)
            {
                // Aliases with a null name are skipped, matching ignores case, and duplicate names
                // stay as separate entries.
                if(aliasList[index].AliasName != null
                    && aliasList[index].AliasName.IndexOf(filterByText, StringComparison.OrdinalIgnoreCase) >= 0)
                    filteredList.Add(aliasList[index].AliasName);
            }

            //Get the number of items
            int itemOffset = 10;
            // e.NumberOfItems is how many items the combo already holds. With 23 matches and 10
            // shown, endOffset = min(20, 23) = 20, so items 10 to 19 are added and EndOfItems is
            // false. The next request starts at 20, ends at 23 and sets EndOfItems.
            int endOffset = Math.Min(e.NumberOfItems + itemOffset, filteredList.Count);
            e.EndOfItems = endOffset == filteredList.Count;

            RadComboBox comboBox = sender as RadComboBox;
            for (int i = e.NumberOfItems; i < endOffset; i++)
            {
                // Text and value are both the matched string.
                RadComboBoxItem combo_item = new RadComboBoxItem(filteredList[i], filteredList[i]);
                comboBox.Items.Add(combo_item);
            }
            e.Message = WebAdmin_Utility.GetStatusMessage(endOffset, filteredList.Count);
        }

        private void FilterByDescription(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            Page page = Owner.Page;
            string domainName = page.Request.QueryString["domain"];
            string filterByText = e.Text;
            HtmlInputHidden h_nodeval = page.FindControl("txtnodeval") as HtmlInputHidden;
            HtmlInputHidden h_nodecat = page.FindControl("txtnodecat") as HtmlInputHidden;

            List<TorlaNorAlias> aliasList = null;
            string nodeval = h_nodeval.Value;
            string nodecat = h_nodecat.Value;
        
            if (string.IsNullOrEmpty(nodecat) || nodecat == WebMail_Common_Contact.GlobalAddressBook)
            {
                //Get aliases from global address book
                aliasList = WebAdmin_Alias.LoadAliasesSortBy(domainName, TorlaNorDomainBase.GetAliasBy.Description, TorlaNorDomainBase.MatchingCondition.Anywhere, filterByText, TorlaNorAlias.SortBy.Description, SortingDirection.Ascending);
            }
            else
            {
                // The group branch loads the group's aliases sorted by description but unfiltered,
                // so the loop below does the matching.
                aliasList = WebAdmin_GroupHierarchy.LoadAliasesSortBy(domainName, nodeval, TorlaNorAlias.SortBy.Description, SortingDirection.Ascending);
            }

            if (aliasList.Count < 1)
            {
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return;
            }

            List<string> filteredList = new List<string>();
            for (int index = 0; index < aliasList.Count; index++)
            {
                // Null descriptions are skipped and matching ignores case, as in the alias-name
                // search.
                if(aliasList[index].Description != null
                    && aliasList[index].Description.IndexOf(filterByText, StringComparison.OrdinalIgnoreCase) >= 0)
                    filteredList.Add(aliasList[index].Description);
            }

            //Get the number of items
            int itemOffset = 10;
            int endOffset = Math.Min(e.NumberOfItems + itemOffset, filteredList.Count);
            e.EndOfItems = endOffset == filteredList.Count;

            RadComboBox comboBox = sender as RadComboBox;
            for (int i = e.NumberOfItems; i < endOffset; i++)
            {
                RadComboBoxItem combo_item = new RadComboBoxItem(filteredList[i], filteredList[i]);
                comboBox.Items.Add(combo_item);
            }

            e.Message = WebAdmin_Utility.GetStatusMessage(endOffset, filteredList.Count);
        }
    }
}
