/*
 * Lets a system administrator search mail delivery and SMTP logs by sender and recipient over a
 * date range, showing the hits in a paged grid. On first load the date pickers are set to today
 * and the grid gets an empty list, so no search runs yet. A client Ajax request with the argument
 * "Search1" rebinds the grid. On that postback NeedDataSource calls FindLog, which picks a search
 * by radio option, and SetDataSource then cuts out the current page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;

public partial class WebAdmin_ServerStatus_SearchLogs : CommonPage
{
    #region Page Events
    protected void Page_Load(object sender, EventArgs e)
    {
        // Anyone below SystemAdmin is sent to the logout page, and passing true ends the response
        // at once.
        if (WebAdmin_Utility.GetPermissionLevel(this.Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin) { Response.Redirect("~/Logout.aspx", true); }
        if (!IsPostBack)
        {
            this.RadioOption.Attributes.Add("onclick", "CheckRadioOption()");

            TransalationTool.Transalate_Grid(this.RadGrid1, this.GetCurrentCulture());
            this.SetData();
        }
    }

    private void SetData()
    {
        this.RadDatePicker1.SelectedDate = DateTime.Now.Date;
        this.RadDatePicker2.SelectedDate = DateTime.Now.Date;
    }
    #endregion

    #region RadGrid1 Events
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // On the first request the grid binds to an empty list, so the log search runs only after
        // a postback.
        if (!IsPostBack)
        {
            this.RadGrid1.DataSource = new List<LogObject>();
            return;
        }

        List<TorlaNorLogTicket> lm = this.FindLog();
        this.SetDataSource(lm);
    }
    #endregion

    #region RadAjaxManager1 Events
    protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument)) { return; }

        // Only the "Search1" argument triggers a search; any other argument is ignored.
        if (e.Argument == "Search1")
        {
            this.RadGrid1.Rebind();
        }
    }
    #endregion

    #region Methods
    private void SetDataSource(List<TorlaNorLogTicket> lm)
    {
        int totalCount = 0;
        int currentpage = this.RadGrid1.CurrentPageIndex;
        int pagesize = this.RadGrid1.PageSize;
        List<LogObject> ldatasource = new List<LogObject>();

        // A null result, as FindLog2 gives, is treated as no hits.
        if (lm == null) { lm = new List<TorlaNorLogTicket>(); }

        totalCount = lm.Count;
        // Example: 25 hits, page size 10, page index 2 gives rec 5 and morerecords 0, so 5 rows (i
        // = 20 to 24). Page index 0 gives rec 25 and morerecords 2, so a full 10 rows.
        int rec = totalCount - currentpage * pagesize;
        int morerecords = rec / pagesize;
        int howmanyrecords = morerecords > 0 ? pagesize : rec;

        for (int index = 0, i = currentpage * pagesize; index < howmanyrecords; index++, i++)
        {
            LogObject iLog = new LogObject(TorlaNorUtils.GenerateUniqueID(), lm[i].MasterLines, lm[i].ChildLines, 0, null);
            ldatasource.Add(iLog);
        }

        // Only one page of rows is supplied, so VirtualItemCount gives the grid the full total for
        // its pager.
        this.RadGrid1.VirtualItemCount = totalCount;
        this.RadGrid1.DataSource = ldatasource;
    }

    private List<TorlaNorLogTicket> FindLog()
    {
        // Index 0 runs the sender/recipient search, and any other index goes to FindLog2.
        if (this.RadioOption.SelectedIndex == 0) { return this.FindLog1(); }
        return this.FindLog2();
    }

    private List<TorlaNorLogTicket> FindLog1()
    {
        List<TorlaNorLogTicket> ldefault = new List<TorlaNorLogTicket>();
        try
        {
            // An empty box becomes the match-all pattern ".*". The emptiness test runs before
            // Trim, so input of only spaces becomes an empty string instead.
            string sender = (string.IsNullOrEmpty(this.txtsend.Text) ? @".*" : this.txtsend.Text.Trim());
            string recp = (string.IsNullOrEmpty(this.txtrecp.Text) ? @".*" : this.txtrecp.Text.Trim());

            // The time of day is dropped from each picked date, and a missing selection falls back
            // to today.
            DateTime fromDate = !this.RadDatePicker1.SelectedDate.HasValue ? DateTime.Now.Date : new DateTime(this.RadDatePicker1.SelectedDate.Value.Year, this.RadDatePicker1.SelectedDate.Value.Month, this.RadDatePicker1.SelectedDate.Value.Day);
            DateTime toDate = !this.RadDatePicker2.SelectedDate.HasValue ? DateTime.Now.Date : new DateTime(this.RadDatePicker2.SelectedDate.Value.Year, this.RadDatePicker2.SelectedDate.Value.Month, this.RadDatePicker2.SelectedDate.Value.Day);
            // These values sit on year 1, so they carry only a time of day, from 00:00 to 23:59.
            DateTime fromTime = new DateTime(1, 1, 1, 0, 0, 0);
            DateTime toTime = new DateTime(1, 1, 1, 23, 59, 0);

            TorlaNorLogManager mnLog = WebAdmin_Config.LogManager;
            if (mnLog == null) { return ldefault; }

            Dictionary<string, object> searchKeywords = new Dictionary<string, object>();
            searchKeywords.Add("SENDER_ADDRESS", sender);
            searchKeywords.Add("RECIPIENT_ADDRESS", recp);
            searchKeywords.Add("SENDER_IP", @".*");

            List<TorlaNorLogTicket> ldownload = mnLog.SearchLogFiles(TorlaNorLogType.Delivery, fromDate, toDate, fromTime, toTime, searchKeywords);
            List<TorlaNorLogTicket> lpickup = mnLog.SearchLogFiles(TorlaNorLogType.SMTP, fromDate, toDate, fromTime, toTime, searchKeywords);

            // When both searches return lists, the SMTP hits are appended to the delivery list,
            // and that merged list is returned.
            if (ldownload == null && lpickup == null) { return new List<TorlaNorLogTicket>(); }
            else if (ldownload == null && lpickup != null) { return lpickup; }
            else if (ldownload != null && lpickup == null) { return ldownload; }
            else if (ldownload != null && lpickup != null)
            {
                ldownload.AddRange(lpickup);
                return ldownload;
            }
        }
        catch (Exception ex)
        {
            // The exception message goes to the client's ShowError script, and the search yields
            // an empty list.
            this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
        
        return ldefault;
    }

    private List<TorlaNorLogTicket> FindLog2()
    {
        return null;
    }

    protected bool CheckDetails(object dataItem)
    {
        // True only when the item's string form is non-empty; GetDetailsID applies the same test.
        if (dataItem == null) { return false; }
        string pid = dataItem.ToString();
        if (string.IsNullOrEmpty(pid)) { return false; }
        return true;
    }

    protected string GetDetailsID(object dataItem)
    {
        if (dataItem == null) { return "log_null"; }

        string pid = dataItem.ToString();

        if (string.IsNullOrEmpty(pid)) { return "log_null"; }
        // For example an item whose string is "42" gives "log_42".
        return "log_" + pid;
    }
    #endregion
}
