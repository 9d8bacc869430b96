/*
 * Lists domains in a Telerik RadGrid whose column texts are translated to the current culture on
 * the first request. Whenever the grid needs data, LoadData picks how to fetch it. A sorted grid
 * gets one server-sorted page, a filtered but unsorted grid gets the whole list, and a plain grid
 * gets one server page.
 */
using System;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.Security;
using System.Web.UI; 
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;


public partial class WebAdmin_Domain_Setting_LookupDomain : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            TransalationTool.Transalate_Grid(this.RadGrid1,this.GetCurrentCulture());
        }
        
    }

    #region "RadGrid"
    private void LoadData()
    {
        ReadOnlyCollection<TorlaNorDomainBase> DomainList;
        int intTotalCount;        
        int intPageIndex = this.RadGrid1.CurrentPageIndex;
        int intPageSize = this.RadGrid1.PageSize;
        // With a filter but no sort, the filter is left to the grid, so it must see every row.
        if (this.ShouldApplySortFilterOrGroup())
        {
            if (this.RadGrid1.MasterTableView.SortExpressions.Count > 0)
            {
                TorlaNorDomainBase.SortBy SortField;
                SortingDirection SortDirec;
                // Only the first sort expression is used; any further sort columns are ignored.
                WebAdmin_DomainXML.GetSortData(this.RadGrid1.MasterTableView.SortExpressions[0], out SortField, out SortDirec);
                DomainList = WebAdmin_DomainXML.LoadDomainsSortBy(intPageIndex, intPageSize, out intTotalCount, SortField, SortDirec);
                
                // VirtualItemCount carries the full total so the pager can show all pages even
                // though DataSource holds a single page.
                this.RadGrid1.VirtualItemCount = intTotalCount;
                this.RadGrid1.AllowCustomPaging = true;
                this.RadGrid1.DataSource = DomainList;

            }
            else {
                // The grid filters and pages this full list itself, which is why custom paging is
                // turned off.
                DomainList = WebAdmin_DomainXML.LoadDomains();
                this.RadGrid1.VirtualItemCount = DomainList.Count;
                this.RadGrid1.AllowCustomPaging = false;                
                this.RadGrid1.DataSource = DomainList;
            }
        }
        else
        {
            DomainList = WebAdmin_DomainXML.LoadDomains(intPageIndex, intPageSize, out intTotalCount);            
            this.RadGrid1.VirtualItemCount = intTotalCount;
            this.RadGrid1.AllowCustomPaging = true;
            this.RadGrid1.DataSource = DomainList;
        }
    }


    protected void RadGrid1_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        this.LoadData();
    }
    public bool ShouldApplySortFilterOrGroup()
    {
        // True when the filter text is non-empty or any sort column is set.
        return (this.RadGrid1.MasterTableView.FilterExpression != "" ||
            (this.RadGrid1.MasterTableView.SortExpressions.Count > 0));
    }
    #endregion RadGrid


    #region 相依性屬性
    /// <summary>
    /// Hides the base Profile property with a typed cast of the context profile.
    /// </summary>
    protected new DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    protected new ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }

    #endregion
}
