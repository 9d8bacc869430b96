/*
 * Replaces the filter box of a contact grid column with a RadComboBox that loads matching values
 * on demand. When the combo asks for items, the column's UniqueName picks a filter for names,
 * emails or departments. Each filter reads three hidden fields on the page that describe the
 * selected node of the contact tree and fetches that node's contacts. It then sorts them, keeps
 * the values of one field that contain the typed text, and returns the next ten. The combo's count
 * of already-loaded items serves as the offset, so repeated requests page through the same sorted
 * list, and the status message reports how many of the total are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Telerik.Web.UI;
using static WebAdmin_Config;
using TaldaTec.TorlaNor.Config;



namespace WebMail.Custom.ContactWindow
{
    public class ContactsBoundColumn : WebAdmin_GridBoundColumn
    {
        protected override void SetupFilterControls(TableCell cell)
        {
            base.SetupFilterControls(cell);

            // The base setup puts its own filter control first in the cell. That control is
            // removed so the combo can take index 0.
            cell.Controls.RemoveAt(0);
            RadComboBox List = new RadComboBox();
            InitComboBox(List);
            SetupComboBox(List);

            List.Width = Unit.Percentage(100);
            // Items are supplied by the server through ItemsRequested, so the combo holds nothing
            // until the user types.
            List.ItemsRequested += new RadComboBoxItemsRequestedEventHandler(List_ItemsRequested);
            List.SelectedIndexChanged += new RadComboBoxSelectedIndexChangedEventHandler(List_SelectedIndexChanged);
           
            // Inserting at index 0 shifts the remaining base controls, so the RemoveAt(1) below
            // acts on the control that followed the removed one.
            cell.Controls.AddAt(0, List);

            //remove the second filter button
            cell.Controls.RemoveAt(1);
        }

        #region List_ItemsRequested
        private void List_ItemsRequested(object source, RadComboBoxItemsRequestedEventArgs e)
        {
            // Empty text adds no items and sets no message, so clearing the box never lists every
            // contact.
            if (String.IsNullOrEmpty(e.Text))
            {
                return;
            }

            // Columns other than Name, Email and Department add nothing. Any exception from a
            // filter is caught, and the message is replaced with the zero-count status.
            try
            {
                if (UniqueName == "Name")
                {
                    FilterByName(source, e);
                }
                else if (UniqueName == "Email")
                {
                    FilterByEmail(source, e);
                }
                else if (UniqueName == "Department")
                {
                    FilterByDepartment(source, e);
                }
            }
            catch
            {
                //error occur, return to default
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
            }
        }

        /// <summary>
        /// Offers the display names of contacts in the selected tree node that contain the typed
        /// text, ten per request.
        /// </summary>
        private void FilterByName(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            WebMail_Page Base = Owner.Page as WebMail_Page;

            string strSearch = e.Text;
            // These hidden inputs hold the selected node's value, category and group name.
            // FindControl must locate all three on the page, because their Value is read
            // unconditionally below.
            HtmlInputHidden nodeval = Base.FindControl("txtnodeval") as HtmlInputHidden;
            HtmlInputHidden nodecat = Base.FindControl("txtnodecat") as HtmlInputHidden;
            HtmlInputHidden nodegpname = Base.FindControl("txtnodegpname") as HtmlInputHidden;

            TorlaNorUser user = null;
            List<WebMail_ContactObjectList> contacts = null;

            string nodename_val = nodeval.Value;
            string nodename_cat = nodecat.Value;
            string nodename_gp = nodegpname.Value;

            // Both folder categories read contacts through the signed-in user's account, so that
            // user is resolved first. An unknown user ends with the zero-count status.
            if (nodename_cat == WebMail_Common_Contact.DomainFolder || nodename_cat == WebMail_Common_Contact.PersonalContactFolder)
            {
                user = ConfigManager.GetUser(Base.GetUserName());
                if (user == null)
                {
                    e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                    return;
                }

                if (nodename_cat == WebMail_Common_Contact.DomainFolder)
                {
                    // A domain folder is located by the user's domain and the node's group name. A
                    // personal folder is located by the user and the node value. Both also receive
                    // the search text.
                    contacts = WebMail_Common_Contact.GetAllContactsAndDistListFromFolder(user.Domain, nodename_gp, strSearch);
                }
                else
                {
                    contacts = WebMail_Common_Contact.GetAllContactsAndDistListFromFolder(user, nodename_val, strSearch);
                }
            }
            else if (nodename_cat == WebMail_Common_Contact.DomainList || nodename_cat == WebMail_Common_Contact.GlobalAddressBook)
            {
                // For directory categories the node value is passed as the domain. A group
                // additionally needs the group name.
                contacts = WebMail_Common_Contact.GetAllUsersAndAliasesFromDomain(nodename_val);
            }
            else if (nodename_cat == WebMail_Common_Contact.UserList)
            {
                contacts = WebMail_Common_Contact.GetAllUsersFromDomain(nodename_val);
            }
            else if (nodename_cat == WebMail_Common_Contact.AliasList)
            {
                contacts = WebMail_Common_Contact.GetAllAliasesFromDomain(nodename_val);
            }
            else if (nodename_cat == WebMail_Common_Contact.Group)
            {
                contacts = WebMail_Common_Contact.GetAllUsersAndAliasesFromGroup(nodename_val, nodename_gp);
            }

            //No user or contact found
            if (contacts.Count < 1)
            {
                // An empty result, for example a folder with no contacts, ends with the zero-count
                // status and adds no items.
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return;
            }

            // Sorting before filtering gives every request the same order, so the NumberOfItems
            // offset continues exactly where the previous page stopped.
            contacts.Sort(WebMail_ContactObjectList.CompareByName);

            List<string> NameList = new List<string>();

            for (int i = 0; i < contacts.Count; i++)
            {
                // Matching is a case-insensitive ordinal substring test, so "ann" matches
                // "Joanna". Contacts with no name are skipped.
                if (!String.IsNullOrEmpty(contacts[i].Name)
                    && contacts[i].Name.IndexOf(strSearch, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    NameList.Add(contacts[i].Name);
                }
            }
            
            int itemsPerRequest = 10;
            int itemOffSet = e.NumberOfItems;
            // Worked example: with 23 matches and 20 items already loaded, endOffSet is min(30,
            // 23) = 23, so items 20 to 22 are added and EndOfItems becomes true.
            int endOffSet = Math.Min(itemOffSet + itemsPerRequest, NameList.Count);

            e.EndOfItems = endOffSet == NameList.Count;

            RadComboBox combo = sender as RadComboBox;

            for (int i = itemOffSet; i < endOffSet; i++)
            {
                // The name serves as both the item text and its value, so the chosen filter value
                // is the name string itself.
                RadComboBoxItem item = new RadComboBoxItem(NameList[i], NameList[i]);

                //Attach the item to the combobox
                combo.Items.Add(item);
            }

            // The status reports items shown so far against total matches, for example 23 of 23
            // after the last page.
            e.Message = WebAdmin_Utility.GetStatusMessage(endOffSet, NameList.Count);
        }

        /// <summary>
        /// Offers email addresses from the selected node that contain the typed text. The node
        /// lookup is the same as in FilterByName, but results are ordered and matched on Email.
        /// </summary>
        private void FilterByEmail(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            WebMail_Page Base = Owner.Page as WebMail_Page;

            string strSearch = e.Text;
            HtmlInputHidden nodeval = Base.FindControl("txtnodeval") as HtmlInputHidden;
            HtmlInputHidden nodecat = Base.FindControl("txtnodecat") as HtmlInputHidden;
            HtmlInputHidden nodegpname = Base.FindControl("txtnodegpname") as HtmlInputHidden;

            TorlaNorUser user = null;
            List<WebMail_ContactObjectList> contacts = null;

            string nodename_val = nodeval.Value;
            string nodename_cat = nodecat.Value;
            string nodename_gp = nodegpname.Value;

            if (nodename_cat == WebMail_Common_Contact.DomainFolder || nodename_cat == WebMail_Common_Contact.PersonalContactFolder)
            {
                user = ConfigManager.GetUser(Base.GetUserName());
                if (user == null)
                {
                    e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                    return;
                }

                if (nodename_cat == WebMail_Common_Contact.DomainFolder)
                {
                    contacts = WebMail_Common_Contact.GetAllContactsAndDistListFromFolder(user.Domain, nodename_gp, strSearch);
                }
                else
                {
                    contacts = WebMail_Common_Contact.GetAllContactsAndDistListFromFolder(user, nodename_val, strSearch);
                }
            }
            else if (nodename_cat == WebMail_Common_Contact.DomainList || nodename_cat == WebMail_Common_Contact.GlobalAddressBook)
            {
                contacts = WebMail_Common_Contact.GetAllUsersAndAliasesFromDomain(nodename_val);
            }
            else if (nodename_cat == WebMail_Common_Contact.UserList)
            {
                contacts = WebMail_Common_Contact.GetAllUsersFromDomain(nodename_val);
            }
            else if (nodename_cat == WebMail_Common_Contact.AliasList)
            {
                contacts = WebMail_Common_Contact.GetAllAliasesFromDomain(nodename_val);
            }
            else if (nodename_cat == WebMail_Common_Contact.Group)
            {
                contacts = WebMail_Common_Contact.GetAllUsersAndAliasesFromGroup(nodename_val, nodename_gp);
            }

            
            //No user or contact found
            if(contacts == null)
            {
                // When the category matches none of the branches, contacts stays null. The method
                // then returns without items and without setting a message.
                return;
            }
            if (contacts.Count < 1)
            {
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return;
            }

            // Sorting by email keeps the paging offsets consistent from one request to the next
            // for this column.
            contacts.Sort(WebMail_ContactObjectList.CompareByEmail);

            List<string> EmailList = new List<string>();

            for (int i = 0; i < contacts.Count; i++)
            {
                // Contacts without an email address are skipped, so aliases or lists with no
                // address never appear as choices.
                if (!String.IsNullOrEmpty(contacts[i].Email)
                    && contacts[i].Email.IndexOf(strSearch, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    EmailList.Add(contacts[i].Email);
                }
            }

            int itemsPerRequest = 10;
            int itemOffSet = e.NumberOfItems;
            // With 7 matches and 0 items loaded, endOffSet is 7. All seven are added at once and
            // EndOfItems is true.
            int endOffSet = Math.Min(itemOffSet + itemsPerRequest, EmailList.Count);

            e.EndOfItems = endOffSet == EmailList.Count;
            
            RadComboBox combo = sender as RadComboBox;

            for (int i = itemOffSet; i < endOffSet; i++)
            {
                RadComboBoxItem item = new RadComboBoxItem(EmailList[i], EmailList[i]);

                //Attach the item to the combobox
                combo.Items.Add(item);
            }
            e.Message = WebAdmin_Utility.GetStatusMessage(endOffSet, EmailList.Count);
        }

        /// <summary>
        /// Offers department values from the selected node that contain the typed text. The lookup
        /// is the same as for names; ordering and matching use Department.
        /// </summary>
        private void FilterByDepartment(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            WebMail_Page Base = Owner.Page as WebMail_Page;

            string strSearch = e.Text;
            HtmlInputHidden nodeval = Base.FindControl("txtnodeval") as HtmlInputHidden;
            HtmlInputHidden nodecat = Base.FindControl("txtnodecat") as HtmlInputHidden;
            HtmlInputHidden nodegpname = Base.FindControl("txtnodegpname") as HtmlInputHidden;

            TorlaNorUser user = null;
            List<WebMail_ContactObjectList> contacts = null;

            string nodename_val = nodeval.Value;
            string nodename_cat = nodecat.Value;
            string nodename_gp = nodegpname.Value;

            if (nodename_cat == WebMail_Common_Contact.DomainFolder || nodename_cat == WebMail_Common_Contact.PersonalContactFolder)
            {
                user = ConfigManager.GetUser(Base.GetUserName());
                if (user == null)
                {
                    e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                    return;
                }

                if (nodename_cat == WebMail_Common_Contact.DomainFolder)
                {
                    contacts = WebMail_Common_Contact.GetAllContactsAndDistListFromFolder(user.Domain, nodename_gp, strSearch);
                }
                else
                {
                    contacts = WebMail_Common_Contact.GetAllContactsAndDistListFromFolder(user, nodename_val, strSearch);
                }
            }
            else if (nodename_cat == WebMail_Common_Contact.DomainList || nodename_cat == WebMail_Common_Contact.GlobalAddressBook)
            {
                contacts = WebMail_Common_Contact.GetAllUsersAndAliasesFromDomain(nodename_val);
            }
            else if (nodename_cat == WebMail_Common_Contact.UserList)
            {
                contacts = WebMail_Common_Contact.GetAllUsersFromDomain(nodename_val);
            }
            else if (nodename_cat == WebMail_Common_Contact.AliasList)
            {
                contacts = WebMail_Common_Contact.GetAllAliasesFromDomain(nodename_val);
            }
            else if (nodename_cat == WebMail_Common_Contact.Group)
            {
                contacts = WebMail_Common_Contact.GetAllUsersAndAliasesFromGroup(nodename_val, nodename_gp);
            }
            
            //No user or contact found
            if (contacts.Count < 1)
            {
                e.Message = WebAdmin_Utility.GetStatusMessage(0, 0);
                return;
            }

            // Sorting by department groups equal departments together in the list.
            contacts.Sort(WebMail_ContactObjectList.CompareByDepartment);

            List<string> DepartmentList = new List<string>();

            for (int i = 0; i < contacts.Count; i++)
            {
                // Each contact whose department matches adds its own entry, so a department shared
                // by several contacts appears once per contact.
                if (!String.IsNullOrEmpty(contacts[i].Department)
                    && contacts[i].Department.IndexOf(strSearch, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    DepartmentList.Add(contacts[i].Department);
                }
            }

            int itemsPerRequest = 10;
            int itemOffSet = e.NumberOfItems;
            int endOffSet = Math.Min(itemOffSet + itemsPerRequest, DepartmentList.Count);

            e.EndOfItems = endOffSet == DepartmentList.Count;

            RadComboBox combo = sender as RadComboBox;

            for (int i = itemOffSet; i < endOffSet; i++)
            {
                RadComboBoxItem item = new RadComboBoxItem(DepartmentList[i], DepartmentList[i]);

                //Attach the item to the combobox
                combo.Items.Add(item);
            }

            // The status reports departments loaded so far against all matching entries, counting
            // repeats.
            e.Message = WebAdmin_Utility.GetStatusMessage(endOffSet, DepartmentList.Count);
        }
        #endregion
    }
}
