/*
 * Code-behind for an ASP.NET page that creates a distribution list and adds its members through a
 * Telerik RadGrid. The list's id is kept in view state, and 0 means the list has not been saved
 * yet. Save-and-add creates the list on first use, inserts the member typed into the entry boxes
 * and rebinds the grid. The grid loads one page at a time from WebMailServer by that id. Save
 * creates a new list with the grid's rows, writes a summary to session and redirects.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;
using Telerik.Web.UI;

public partial class WebMail_InsertDistList : System.Web.UI.Page
{
    #region "Properties"

    /// <summary>
    /// The list id is held in ViewState so it survives postbacks, and it reads as 0 when nothing
    /// has been stored.
    /// </summary>
    private int iUID
    {
        get
        {
            if ( ViewState["UID"]!=null)
                return (Int32)ViewState["UID"];
            else
                return 0;
        }
        set { ViewState["UID"]=value; }
    }

    #endregion

    #region "Methods"
    void SetErrorMessage(string sErrorStatus)
    {
        if (sErrorStatus  != "")
        {

            // The message is wrapped in a script block so that, once added to RadScriptBlock1, the
            // browser shows it as an alert.
            string sScript = @"<script language=""JavaScript"" type=""text/javascript"">
                               <!--
                               alert(""" + sErrorStatus  + @""");
                               //-->
                               </script>";
            RadScriptBlock1.Controls.Add(new LiteralControl(sScript));
        }
    }
    #endregion

    #region "Event handlers"

    /// <summary>
    /// Page load event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request resets the id to 0, marking the page as a new list.
        if (!Page.IsPostBack )
        {
            iUID=0;
        }
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        RadGrid1.Rebind();
    }

    protected void RadGrid1_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        // The grid's page index starts at 0 but the server call is given index + 1, so page index
        // 0 with PageSize 10 asks for page 1.
        RadGrid1.DataSource =WebMailServer.GetDistListItems(iUID,RadGrid1.CurrentPageIndex + 1, RadGrid1.PageSize);
        // The total count lets the grid show its pager even though only one page of rows was
        // loaded.
        RadGrid1.VirtualItemCount = WebMailServer.GetDistListItemCount(iUID);
    }
    protected void RadGrid1_UpdateCommand(object source, GridCommandEventArgs e)
    {
        GridEditableItem item = (GridEditableItem)e.Item;
        // The row is found by its Name data key, and only its e-mail is changed.
        WebMailServer.UpdateDistListItems(iUID, (string)item.GetDataKeyValue("Name"),
          ((TextBox)item.FindControl("txtemail2")).Text);
        e.Canceled = false;
        RadGrid1.DataBind();

    }
    #endregion

    #region "EventHandling"

    /// <summary>
    /// SAVE button click event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void cmdsave_Click(object sender, EventArgs e)
    {
        // A duplicate name is rejected only while the list is new, since an existing list keeps
        // its name.
        if (iUID == 0 && WebMailServer.DistributionListExists(txtname.Text) == true)
        {
            SetErrorMessage(Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionDistListNameExists")));
            return;
        }

        System.Text.StringBuilder sErrorStatus = new System.Text.StringBuilder();
        try
        {
            sErrorStatus.Append(Convert.ToString(Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvMsgAddName"))) + " '" + HttpUtility.HtmlEncode(Convert.ToString(txtname.Text).Trim()) + "'.<br>");
            int uid = iUID;
            // This flag is taken before iUID is overwritten with the id returned by the insert.
            bool bNewList = iUID == 0;
            // If creating the list fails, the method returns early, but the finally block still
            // stores the partial summary.
            if (iUID == 0 && WebMailServer.InsertDistributionList(txtname.Text, ref uid) == false)
            {
                iUID = uid;
                return;
            }
            iUID = uid;

            foreach ( GridDataItem item  in RadGrid1.Items)
            {
                TextBox name = (TextBox)item.FindControl("txtname2");
                TextBox email = (TextBox)item.FindControl("txtemail2");
                sErrorStatus.Append(Convert.ToString(Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvMsgAddMember"))) + " '" + HttpUtility.HtmlEncode(Convert.ToString(name.Text).Trim()) + "', " + Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvMsgAnd")) + " email '" + HttpUtility.HtmlEncode(Convert.ToString(email.Text.Trim())) + "'.<br>");
                // Members are inserted only for a new list, while rows of an existing list are
                // just added to the summary.
                if (bNewList && WebMailServer.InsertDistListItems(iUID, name.Text, email.Text) == false)
                {
                    return;
                }
            }

            // Passing false lets the request go on rather than being ended at the redirect.
            Response.Redirect("maintainqlist.aspx", false);
        }
        finally
        {
            // The summary is saved on every exit after it was created, including both early
            // returns.
            Session["ErrorStatusU"] = sErrorStatus;
        }
    }

    protected void cmdsaveadd_Click(object sender, EventArgs e)
    {
        if (iUID == 0 && WebMailServer.DistributionListExists(txtname.Text) == true)
        {
            SetErrorMessage(Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionDistListNameExists")));
            return;
        }


        // If the validators fail, nothing is saved.
        if (!vs.IsValid)
        {
        }
        else
        {
            if (iUID == 0)
            {
                int uid = iUID;
                // The list is created on the first add and its id is kept, so later adds go to the
                // same list.
                WebMailServer.InsertDistributionList(txtname.Text, ref  uid);
                iUID = uid;
            }
            WebMailServer.InsertDistListItems(iUID, txtname1.Text, txtemail1.Text);
            // The name box is locked once the list exists, and the entry boxes are cleared for the
            // next member.
            txtname.Enabled = false;
            txtname1.Text = "";
            txtemail1.Text = "";
            this.RadGrid1.Rebind();
        }

    }
    #endregion
 
}
