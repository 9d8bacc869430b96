/*
 * Swaps the grid column's filter controls for a RadComboBox that suggests contact names or email
 * addresses as the user types. The column's UniqueName picks name or email search. Both searches
 * read the domain from the query string and the selected node from two hidden page fields, then
 * load every user and alias of the domain or of one group. They sort that list in place, keep the
 * entries that contain the typed text, and add the next 10 to the combo.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Telerik.Web.UI;

namespace WebAdmin.Custom.AddressBook
{
	public class UsersAliasesBoundColumn : WebAdmin_GridBoundColumn
	{
		protected override void SetupFilterControls(TableCell cell)
		{
			base.SetupFilterControls(cell);
			// As in the aliases column, the base's first two controls are replaced by the combo
			// box, so the base must add at least two.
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
			// With no typed text the handler returns without adding items or setting a message.
			if (String.IsNullOrEmpty(e.Text))
				return;

			try
			{
				if (UniqueName == "Name")
					FilterByName(source, e);
				else if (UniqueName == "Email")
					FilterByEmail(source, e);
			}
			catch
			{
				// Exceptions set the message from GetStatusMessage(0, 0). Examples are a missing
				// hidden field, or a contact whose Name or Email is null during matching.
				e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
			}
		}

		private void FilterByName(object sender, RadComboBoxItemsRequestedEventArgs e)
		{
			Page page = Owner.Page;
			string domainName = page.Request.QueryString["domain"];
			string filterByText = e.Text;
			HtmlInputHidden h_nodeval = page.FindControl("txtnodeval") as HtmlInputHidden;
			HtmlInputHidden h_nodecat = page.FindControl("txtnodecat") as HtmlInputHidden;
			List<WebMail_ContactObjectList> sc = null;
			string nodeval = h_nodeval.Value;
			string nodecat = h_nodecat.Value;

			// Neither loader receives the typed text, so every contact of the domain or group is
			// loaded and the loop below does all the filtering.
			if (string.IsNullOrEmpty(nodecat) || nodecat == WebMail_Common_Contact.GlobalAddressBook)
			{
				//Get aliases and users from global address book
				sc = WebAdmin_AddressBook.LoadUsersAndAliasesFromDomain(domainName);
			}
			else
			{
				sc = WebAdmin_AddressBook.LoadUsersAndAliasesFromGroup(domainName, nodeval);
			}

			if (sc.Count < 1)
			{
				e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
				return;
			}

			//Sort by name in ascending order
			sc.Sort(WebMail_ContactObjectList.CompareByName);

			List<string> filteredList = new List<string>();
			for (int index = 0; index < sc.Count; index++)
			{
				// Matching is a case-insensitive substring test, and contacts that share a name
				// each add an entry.
				if (sc[index].Name.IndexOf(filterByText, StringComparison.OrdinalIgnoreCase) >= 0)
					filteredList.Add(sc[index].Name);
			}

			//Get the number of items
			int itemOffset = 10;
			// With 4 matches and none shown, endOffset = min(10, 4) = 4, so all four are added and
			// EndOfItems is true.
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

		private void FilterByEmail(object sender, RadComboBoxItemsRequestedEventArgs e)
		{
			Page page = Owner.Page;
			string domainName = page.Request.QueryString["domain"];
			string filterByText = e.Text;
			HtmlInputHidden h_nodeval = page.FindControl("txtnodeval") as HtmlInputHidden;
			HtmlInputHidden h_nodecat = page.FindControl("txtnodecat") as HtmlInputHidden;
			List<WebMail_ContactObjectList> sc = null;
			string nodeval = h_nodeval.Value;
			string nodecat = h_nodecat.Value;

			if (string.IsNullOrEmpty(nodecat) || nodecat == WebMail_Common_Contact.GlobalAddressBook)
			{
				//Get aliases and users from global address book
				sc = WebAdmin_AddressBook.LoadUsersAndAliasesFromDomain(domainName);
			}
			else
			{
				sc = WebAdmin_AddressBook.LoadUsersAndAliasesFromGroup(domainName, nodeval);
			}
		
			if (sc.Count < 1)
			{
				e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
				return;
			}

			//Sort by email in ascending order
			sc.Sort(WebMail_ContactObjectList.CompareByEmail);

			List<string> filteredList = new List<string>();
			for (int index = 0; index < sc.Count; index++)
			{
				// Filtering and paging work as in the name search, but on the list sorted by
				// email.
				if (sc[index].Email.IndexOf(filterByText, StringComparison.OrdinalIgnoreCase) >= 0)
					filteredList.Add(sc[index].Email);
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
