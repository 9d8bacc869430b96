/*
 * Fills a Telerik grid with the signed-in user's contacts from the current folder, with grid text
 * translated for the current culture on the first load. The grid's NeedDataSource calls LoadData,
 * which looks up the account and fetches contacts using the impersonation parameter. It then binds
 * the full list when a filter or sort is set, or only one page slice with custom paging otherwise.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;
using static WebAdmin_Config;


public partial class WebMail_LookupContact1 : WebMail_Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
        }

    }
    private void LoadData()
    {
        List<WebMail_ContactObjectList> contacts = null;

        TorlaNorUser objAccount = ConfigManager.GetUser(GetUserName());
        if (objAccount != null)
        {
            contacts = WebMail_Common_Contact.GetAllContactsFromCurrentFolder(objAccount,GetImpersonateParam());
            
         
        }
      
        
        // A missing account or a null result binds an empty list, so the grid shows no rows.
        if (objAccount==null || contacts == null)
        {
            RadGrid1.DataSource = new List<WebMail_ContactObjectList>();
            return;
        }

        int totalContacts;
        int pageIndex = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;

        // With a filter or sort set, the grid works on all items itself. Otherwise
        // VirtualItemCount carries the full count, so the pager spans every page while only one
        // slice is bound.
        if (ShouldApplySortFilterOrGroup())
        {
            RadGrid1.VirtualItemCount = contacts.Count;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = contacts;
        }

        else
        {
            List<WebMail_ContactObjectList> contactsPartial = WebMail_ContactObjectList.GetPartialList(contacts, pageIndex, pageSize, out totalContacts);
            RadGrid1.VirtualItemCount = totalContacts;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = contactsPartial;

        }
    }
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        LoadData();
    }

     public bool ShouldApplySortFilterOrGroup()
    {
        return (RadGrid1.MasterTableView.FilterExpression != "" || (RadGrid1.MasterTableView.SortExpressions.Count > 0));
    }
    
}
