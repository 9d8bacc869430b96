/*
 * Backs a log search page: the user picks a search type, fills in sender and recipient addresses
 * or a date range, and matching entries are shown in a grid. State lives in the session.
 * "searchOption" holds the criteria as a small XML-like string, "status" is "Search" while a
 * search is active, and "SearchLogs" holds a serialized log list. RadAjaxManager1_AjaxRequest
 * writes these values, and RadGrid1_NeedDataSource reads them each time the grid rebinds.
 * SearchClicked checks the form and, when it passes, queues the client script Search().
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using System.Windows;
using System.Web.Services;

using IPCop;
using Utilities = IPCop.Utilities;
using LogFilesClassAlias = IPCop.Status.LogFilesClass;

public partial class WebAdmin_ServerStatus_SearchLogs : System.Web.UI.Page
{

    protected override void InitializeCulture()
    {
        base.InitializeCulture();
    }

    protected void Page_PreInit(object sender, EventArgs e)
    {
    }


    /// <summary>
    /// Runs on every grid rebind. Results are bound only while status is "Search"; otherwise the
    /// grid's DataSource is left unset.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        //o formata dati vecchie versioni

        if (Session["SearchLogs"] != null)
        {
            // The stored string goes through unserialize and then serialize, and is written back
            // to the session before it is used below.
            LogFilesClassAlias ilogList = unserialize((string)Session["SearchLogs"]);
            Session["SearchLogs"] = serialize(ilogList);
        }

        if ((string)Session["status"] == "Search")
        {
            if (Session["SearchLogs"] != null)
            {
                LogFilesClassAlias ilogList = unserialize((string)Session["SearchLogs"]);
                // Drops entries whose sMainText is exactly "" or a single space. Two spaces or a
                // null sMainText still pass, because the comparison is exact.
                RadGrid1.DataSource = ilogList.aStatus.Where(x => x.sMainText != " " && x.sMainText != "");
            }
            else
            {
                RadGrid1.DataSource = "";
            }
        }
    }

    /// <summary>
    /// Called after searches. An active search with a null or empty "SearchLogs" value clears
    /// "status" and calls GotoSearch.
    /// </summary>
    public void checkSearchExpression()
    {
        //a volte problemi su risultato ricerca
        if (((string)Session["status"] == "Search") && (((string)Session["SearchLogs"] == "") || ((string)Session["SearchLogs"] == null)))
        {
            Session["status"] = "";
            GotoSearch();
        }
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (e.Argument == "Search")
        {
            // Index 0 (addresses) and index 1 (dates) take this branch. A value of -1, meaning
            // nothing is selected, also passes the < 2 test.
            if (RadioOption.SelectedIndex < 2)
            {

                string tString = "";
                tString += "<search>";
                tString += "   <option>" + RadioOption.SelectedIndex + "</option>";
                // A picker left without a date is written as an empty value. The "DoSearch"
                // branch fills in defaults first; this branch does not.
                tString += "   <searchfor>" + (RadDatePicker1.SelectedDate.HasValue ? RadDatePicker1.SelectedDate.Value.ToString("dd/MM/yyyy") : "") + "</searchfor>";
                tString += "   <rangeto>" + (RadDatePicker2.SelectedDate.HasValue ? RadDatePicker2.SelectedDate.Value.ToString("dd/MM/yyyy") : "") + "</rangeto>";
                tString += "</search>";

                Session["searchOption"] = tString;
                Session["status"] = "Search";
                RadAjaxManager1.ResponseScripts.Add("OpenWindow('SearchLogsMessages.aspx','Messages','true');");
                RadGrid1.Rebind();

                // Validation runs only after the session values are written, the messages window
                // script is queued and the grid is rebound. An early return here does not undo
                // those steps.
                if (RadioOption.SelectedIndex == 0)
                {
                    if (!IsSearchSenderValidated())
                    {
                        e.Updated = this.RadAjaxLoadingPanel1;
                        return;
                    }
                }
                else
                {
                    if (!IsSearchEitherValidated())
                    {
                        e.Updated = this.RadAjaxLoadingPanel1;
                        return;
                    }
                }
                checkSearchExpression();
                
            }
            else
            {
                RadWindowParameters parameters = new RadWindowParameters();
                parameters.Add("MainText", Convert.ToString(GetGlobalResourceObject("Translation", "DefaultPgLblErr")));
                parameters.Add("Details", Convert.ToString(GetGlobalResourceObject("Translation", "GeneralMsgErr")));
                parameters.Add("MessageType", "Error");
                LinkButton tLink = new LinkButton();
                parameters.Add("linkButton", tLink.ClientID);
                OpenDefaultMsgDialog(parameters);
            }
        }
        else if (e.Argument == "DoSearch")
        {
            // Runs a new search only when there are no stored results or "status" is "". If
            // "status" is null, the cast gives null, which is not equal to "", so that test alone
            // does not trigger a search.
            if (Session["SearchLogs"] == null || ((string)Session["SearchLogs"]) == "" || ((string)Session["status"] == ""))
            {
                Session["status"] = "Search";
                // Empty pickers are filled in before the string is built. If both are empty, the
                // range becomes yesterday to today, which also updates the controls the user sees.
                if (RadDatePicker1.SelectedDate == null)
                {
                    RadDatePicker1.SelectedDate = System.DateTime.Today.AddDays(-1);
                }
                if (RadDatePicker2.SelectedDate == null)
                {
                    RadDatePicker2.SelectedDate = System.DateTime.Today;
                }
                string tString = "";
                tString += "<search>";
                tString += "   <option>" + RadioOption.SelectedIndex + "</option>";
                tString += "   <searchfor>" + RadDatePicker1.SelectedDate.Value.ToString("dd/MM/yyyy") + "</searchfor>";
                tString += "   <rangeto>" + RadDatePicker2.SelectedDate.Value.ToString("dd/MM/yyyy") + "</rangeto>";
                tString += "</search>";
                Session["searchOption"] = tString;

                RadAjaxManager1.ResponseScripts.Add("OpenWindow('SearchLogsMessages.aspx','Search','true');");
                RadGrid1.Rebind();

                // Scrolls the search options dock zone into view on the client after the rebind.
                RadAjaxManager1.ResponseScripts.Add("$find('" + RadDockZone1.ClientID + "').scrollIntoView();");
            }
            else
            {
                checkSearchExpression();
            }
        }
        else if (e.Argument == "UpDate")
        {
            // Clearing both keys makes the next rebind bind "" while status stays "Search".
            Session["searchOption"] = null;
            Session["SearchLogs"] = null;
            RadGrid1.Rebind();
        }

    }

    /// <summary>
    /// Passes the dialog parameters on with RadAjaxManager1's client ID as the second argument.
    /// </summary>
    public void OpenDefaultMsgDialog(RadWindowParameters parameters)
    {
        DefaultMsgDialog(parameters, RadAjaxManager1.ClientID);
    }

    protected void RadioOption_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The grid is rebound before the inputs are switched. When index 0 is chosen, the date
        // pickers are disabled but keep their values.
        RadGrid1.Rebind();
        // Index 0 enables the address fields, index 1 the date range, and any other index disables
        // both and clears their values.
        if (RadioOption.SelectedIndex == 0)
        {
            RadDatePicker1.Enabled = false;
            RadDatePicker2.Enabled = false;
            txtsend.Enabled = true;
            txtrecp.Enabled = true;
        }
        else if (RadioOption.SelectedIndex == 1)
        {
            RadDatePicker1.Enabled = true;
            RadDatePicker2.Enabled = true;
            txtsend.Enabled = false;
            txtrecp.Enabled = false;
            txtsend.Text = "";
            txtrecp.Text = "";
        }

        else
        {
            RadDatePicker1.Enabled = false;
            RadDatePicker2.Enabled = false;
            txtsend.Enabled = false;
            txtrecp.Enabled = false;
            RadDatePicker1.SelectedDate = null;
            RadDatePicker2.SelectedDate = null;
            txtsend.Text = "";
            txtrecp.Text = "";
        }
    }

    protected void stoolmain_ClientButtonClicked(object sender, RadToolBarEventArgs e)
    {
        RadToolBarButton item = (RadToolBarButton)e.Item;
        // Only the toolbar button whose Value is "Search" is handled; clicks on any other button
        // do nothing.
        if (item.Value == "Search")
        {
            SearchClicked();
        }


    }

    public void SearchClicked()
    {
        // Clearing status here meets the "status" == "" condition of the "DoSearch" branch in
        // RadAjaxManager1_AjaxRequest.
        Session["status"] = "";
        string ErrMsg = "";
        switch (RadioOption.SelectedIndex)
        {
            //SEARCH FOR A MAIL SENT OUT
            case (0):
                // An address that is empty and one that fails Utilities.IsMail produce the same
                // message. For example, an empty sender plus an invalid recipient gives two lines,
                // the From message and then the To message.
                if (String.IsNullOrEmpty(txtsend.Text))
                {
                    ErrMsg += "<b>" + Convert.ToString(GetGlobalResourceObject("Translation", "SearchPgErrSearchSenderFrom")) + "</b><br />";
                }
                else
                {
                    if (!Utilities.IsMail(txtsend.Text))
                    {
                        ErrMsg += "<b>" + Convert.ToString(GetGlobalResourceObject("Translation", "SearchPgErrSearchSenderFrom")) + "</b><br />";
                    }
                }

                if (String.IsNullOrEmpty(txtrecp.Text))
                {
                    ErrMsg += "<b>" + Convert.ToString(GetGlobalResourceObject("Translation", "SearchPgErrSearchSenderTo")) + "</b><br />";
                }
                else
                {
                    if (!Utilities.IsMail(txtrecp.Text))
                    {
                        ErrMsg += "<b>" + Convert.ToString(GetGlobalResourceObject("Translation", "SearchPgErrSearchSenderTo")) + "</b>";
                    }
                }
                break;

            //SEARCH FOR A MAIL BY DATES
            case (1):
                if (RadDatePicker1.SelectedDate == null)
                {
                    ErrMsg += "<b>" + Convert.ToString(GetGlobalResourceObject("Translation", "SearchPgErrSearchFrom")) + "</b><br />";
                }
                if (RadDatePicker2.SelectedDate == null)
                {
                    ErrMsg += "<b>" + Convert.ToString(GetGlobalResourceObject("Translation", "SearchPgErrSearchTo")) + "</b>";
                }
                if ((RadDatePicker1.SelectedDate != null) && (RadDatePicker2.SelectedDate != null))
                {
                    // A start date later than the end date adds the out-of-range message. This
                    // check runs only when both dates are set, so a missing date never triggers
                    // it.
                    if (RadDatePicker1.SelectedDate > RadDatePicker2.SelectedDate)
                    {
                        ErrMsg += "<b>" + Convert.ToString(GetGlobalResourceObject("Translation", "SearchPgErrSearchOutOfRange")) + "</b>";
                    }
                }
                break;

            // Any other index skips validation, leaves ErrMsg empty and goes straight to queuing
            // Search().
            default:
                break;
        }

        // All messages collected above are shown together in one warning dialog, and the search
        // script is not queued.
        if (!String.IsNullOrEmpty(ErrMsg))
        {
            RadWindowParameters parameters = new RadWindowParameters();
            parameters.Add("MainText", ErrMsg);
            parameters.Add("Details", "");
            parameters.Add("MessageType", "Warning");
            LinkButton tLink = new LinkButton();
            parameters.Add("linkButton", tLink.ClientID);
            OpenDefaultMsgDialog(parameters);
            return;
        }
        else
        {
            RadAjaxManager1.ResponseScripts.Add("Search();");
        }
    }

    /// <summary>
    /// Converts a bound value to text for the item template's visible attribute. Null gives "".
    /// </summary>
    protected string CheckDetails(object info)
    {
        if(info != null)
        {
            return Convert.ToString(info);
        }
        else
        {
            return "";
        }
    }
    /// <summary>
    /// Builds the element id that the item template's details link toggles. An ID of 7 gives
    /// "Details7"; a null or empty value gives "", so the link and the div share an empty id.
    /// </summary>
    protected string GetDetailsID(object info)
    {
        if (info != null)
        {
            if (!String.IsNullOrEmpty(Convert.ToString(info)))
            {
                return "Details" + Convert.ToString(info);
            }
            else
            {
                return "";
            }
        }
        else
        {
            return "";
        }

    }
}
