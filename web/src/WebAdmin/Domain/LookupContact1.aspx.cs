/*
 * Fills a Telerik RadGrid with the contacts of one mail domain folder, which the query string
 * names through "domain" and "fp". Page_Load translates the grid only on the first request. The
 * grid raises NeedDataSource whenever it wants rows, and that handler calls LoadData. LoadData
 * reads the domain settings and the folder's contacts. It then binds either the full list or only
 * the current page's slice, depending on whether a filter or sort is active.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;

using Telerik.Web.UI;
using Thought.vCards;

using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Domain_LookupContact1 : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack == false)
        {
            //Translation
            TransalationTool.Transalate_Grid(RadGrid1, this.GetCurrentCulture());
        }
    }
    private void LoadData()
    {
        List<WebMail_ContactObjectList> oContactEntityList = null;
        int ivirtualcount;
        string domain = Request.QueryString["domain"];
        string folderpath = Request.QueryString["fp"];

        // A missing domain or folder path binds an empty list, so the grid shows no rows instead
        // of failing.
        if (String.IsNullOrEmpty(domain) || String.IsNullOrEmpty(folderpath))
        {
            // This should not happen... but I guess someone can always query our querystring to breack our program...
            RadGrid1.DataSource = new List<WebMail_ContactObjectList>();
            return;
        }
        // Get domain settings
        TorlaNorDomainXML oMailDomain = WebAdmin_DomainXML.GetDomain(domain);
        if (oMailDomain != null)
            oContactEntityList = WebMail_Common_Contact.GetAllContactsFromFolder(oMailDomain, folderpath);
        // An unknown domain and a folder that yields no list are handled the same way, by showing
        // an empty grid.
        if (oMailDomain == null || oContactEntityList == null)
        {
            RadGrid1.DataSource = new List<WebMail_ContactObjectList>();
            return;
        }

        //Partial Loading
        int intcurrentpage = RadGrid1.CurrentPageIndex;		//The index of the current page
        int intpagesize = RadGrid1.PageSize;			//The number of the rows to show on each page
        // A filter or sort needs every row for the grid to apply it, so custom paging is turned
        // off and the whole list is bound.
        if (ShouldApplySortFilterOrGroup() == true)
        {
            RadGrid1.VirtualItemCount = oContactEntityList.Count;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = oContactEntityList;
        }
        else
        {
            List<WebMail_ContactObjectList> oPartialList = null;
            // Only the current page's rows are bound, and ivirtualcount gives the grid the total
            // so its pager still offers every page.
            oPartialList = WebMail_ContactObjectList.GetPartialList(oContactEntityList, intcurrentpage, intpagesize, out ivirtualcount);
            RadGrid1.VirtualItemCount = ivirtualcount;  //Set the virtual item count
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = oPartialList;
        }
    }
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        LoadData();
    }
    public Boolean ShouldApplySortFilterOrGroup()
    {
        // Returns true when filter text is set or at least one sort expression exists.
        return RadGrid1.MasterTableView.FilterExpression != "" ||
            (RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }
}
