/*
 * Shows the current user's contacts from the current folder in a grid, loading them whenever the
 * grid asks for data. While a filter or sort is active, the full list is bound and the grid pages
 * it itself. Otherwise only the requested page is bound, and the grid is given the total count so
 * its pager stays correct.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;


public partial class WebMail_LookupContact : WebMail_Page
{
   protected void Page_Load(object sender, EventArgs e)
    {
        
        if (!Page.IsPostBack)
        {
            TransalationTool.Transalate_Grid(this.RadGrid1, GetCurrentCulture());
        }
    }
   private void LoadData()
   {
       List<WebMail_ContactObjectList> List = null;
       TorlaNorUser user =
           WebAdmin_Config.ConfigManager.GetUser(GetUserName());
       if (user != null)
       {
           List = WebMail_Common_Contact.GetAllContactsFromCurrentFolder(user, GetImpersonateParam());
       }

       // An unknown user or a null contact list binds an empty list and skips the paging setup
       // below.
       if (user == null || List == null)
       {
         RadGrid1.DataSource=(new List<WebMail_ContactObjectList>());
         return;
       }


       int index = this.RadGrid1.CurrentPageIndex;
       int size = this.RadGrid1.PageSize;

       if (ShouldApplySortFilterOrGroup())
       {
           RadGrid1.VirtualItemCount = List.Count;
           // Custom paging is switched off so that the grid holds every row and can filter or sort
           // across all pages.
           RadGrid1.AllowCustomPaging = false;
           RadGrid1.DataSource=(List);
       }

       else
       {
           int totalcount = 0;
           List<WebMail_ContactObjectList> list =
               WebMail_ContactObjectList.GetPartialList(List, index, size, out totalcount);

           // The total comes from GetPartialList, so the pager counts every contact even though
           // only one page is bound.
           RadGrid1.VirtualItemCount = totalcount;
           RadGrid1.AllowCustomPaging = true;
           RadGrid1.DataSource = (list);

       }
   }

   protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
   {
       LoadData();
   }
   public bool ShouldApplySortFilterOrGroup()
   {

       // True when a filter expression is set or at least one sort expression exists.
       return RadGrid1.MasterTableView.FilterExpression != "" || (RadGrid1.MasterTableView.SortExpressions.Count > 0);
   }
   
}
