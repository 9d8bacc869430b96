/*
 * Edits the SMTP relay rules of one domain: a domain text box plus RadGrid1, whose rows come from
 * GeneralFunc.MergSmtpRelayData for the domain taken from the query string or the text box. Rows
 * staged in Session["SmtpRelayData"] are appended to the grid's table when a NeedDataSource event
 * fires, and the slot is then cleared. Session["SmtpRelayAction"] decides whether Bind and
 * RadGrid2_NeedDataSource touch the grid. Saving runs through cmdsave_Click, from the button or
 * from the AJAX argument "Save". A modify replaces the domain and its grid rows and writes admin
 * log entries, an add validates the name and refuses duplicates, and both paths then ask aceS3APIs
 * to save the relay for the domain.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using aceCommon;
using aceSql;
using Telerik.Web.UI;
using BusinessObjectLimitation;
using BusinessObjectDomain;
using BusinessObjectStatistics;
using BusinessObjectCluster;
using BusinessObjectS3;
using BusinessObjectHistory_Setting;
using BusinessObjectAceAdmin;
using System.Web.Configuration;
using System.Resources;

/// <summary>
/// Setting page.
/// </summary>
public partial class WebAdmin_Setting_InsertSMTPRelay : AcemailPage
{
    /// <summary>
    /// A query flag updated=true marks the master page as updated on any request; focus and Bind
    /// run only on the first load, and postbacks rely on the grid's own data events.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["updated"] == "true")
        {
            Master.SetUpdatedStatus(true);
        }
        if (!Page.IsPostBack)
        {
            this.txtdmname.Focus();
            Bind();
        }
    }

    protected void Bind()
    {
        // A domain in the query string takes priority: it fills the text box and binds the grid to
        // that domain's merged relay data.
        if (Request.QueryString["domain"] != null)
        {
            this.txtdmname.Text = Request.QueryString["domain"].ToString().Trim();
            this.RadGrid1.DataSource = GeneralFunc.MergSmtpRelayData(Request.QueryString["domain"].ToString().Trim());
            this.RadGrid1.DataBind();
        }
        else
        {
            // Session["SmtpRelayAction"] must be set before this runs, because a missing value
            // throws on ToString; only "UPDATE" rebinds here, using whatever the text box holds.
            switch (this.Session["SmtpRelayAction"].ToString())
            {
                case "NOCHANGE":    // No Change
                    break;

                case "UPDATE":      // INSERT or UPDATE
                    this.RadGrid1.DataSource = GeneralFunc.MergSmtpRelayData(this.txtdmname.Text.Trim());
                    this.RadGrid1.DataBind();
                    break;

                case "DELETE":      // DELETE
                    break;

                default:            // Unknown
                    break;
            }
        }
    }

    #region for Button Events

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        try
        {
            // Save data
            string action = "ADD";
            // With no action in the query string the save is an add; any value other than "MODIFY"
            // also takes the add path.
            if (Request.QueryString["action"] != null) { action = Request.QueryString["action"].ToString().Trim(); }

            if (action == "MODIFY")
            {
                // The modify path needs the domain query value; the stored row is read first so
                // its old values can go into the log before the row is deleted.
                DataRow dr = BusObjectSmtpRelay.LoadData(Request.QueryString["domain"].ToString().Trim());
                // The staged row is cleared so a later NeedDataSource does not append it again.
                Session["SmtpRelayData"] = null;

                // ObjectsLogUpdate
                string LogStrOld = "";
                // Each non-null column adds one tag to the old-value log, so Host "relay1" and
                // Port1 25 give "<host>relay1</host><port1>25</port1>"; both password columns are
                // logged only as asterisks.
                if (!(dr["Host"] == DBNull.Value)) { LogStrOld += "<host>" + dr["Host"].ToString().Trim() + "</host>"; }
                if (!(dr["Port1"] == DBNull.Value)) { LogStrOld += "<port1>" + dr["Port1"].ToString().Trim() + "</port1>"; }
                if (!(dr["AuthType"] == DBNull.Value)) { LogStrOld += "<authtype>" + dr["AuthType"].ToString().Trim() + "</authtype>"; }
                if (!(dr["UsernameSMTP"] == DBNull.Value)) { LogStrOld += "<usernamesmtp>" + dr["UsernameSMTP"].ToString().Trim() + "</usernamesmtp>"; }
                if (!(dr["PasswordSMTP"] == DBNull.Value)) { LogStrOld += "<passwordsmtp>******</passwordsmtp>"; }
                if (!(dr["UseSSL1"] == DBNull.Value)) { LogStrOld += "<usessl1>" + dr["UseSSL1"].ToString().Trim() + "</usessl1>"; }
                if (!(dr["IgnoreCertError1"] == DBNull.Value)) { LogStrOld += "<ignorecerterror1>" + dr["IgnoreCertError1"].ToString().Trim() + "</ignorecerterror1>"; }
                if (!(dr["UsernamePOP3"] == DBNull.Value)) { LogStrOld += "<usernamepop3>" + dr["UsernamePOP3"].ToString().Trim() + "</usernamepop3>"; }
                if (!(dr["PasswordPOP3"] == DBNull.Value)) { LogStrOld += "<passwordpop3>******</passwordpop3>"; }
                if (!(dr["Server"] == DBNull.Value)) { LogStrOld += "<server>" + dr["Server"].ToString().Trim() + "</server>"; }
                if (!(dr["Port2"] == DBNull.Value)) { LogStrOld += "<port2>" + dr["Port2"].ToString().Trim() + "</port2>"; }
                if (!(dr["UseSSL2"] == DBNull.Value)) { LogStrOld += "<usessl2>" + dr["UseSSL2"].ToString().Trim() + "</usessl2>"; }
                if (!(dr["IgnoreCertError2"] == DBNull.Value)) { LogStrOld += "<ignorecerterror2>" + dr["IgnoreCertError2"].ToString().Trim() + "</ignorecerterror2>"; }

                // The old record is deleted under the query-string domain and saved again under
                // the text-box name, so a changed name replaces the old key; opt1 checked stores
                // mode "normal", otherwise "mxlist".
                BusObjectSmtpRelay.DeleteData(Request.QueryString["domain"].ToString().Trim());
                if (BusObjectSmtpRelay.SaveData(this.txtdmname.Text.Trim(), "MODIFY", this.opt1.Checked == true ? "normal" : "mxlist") == true)
                {
                    // Grid rows are written only in "normal" mode; in "mxlist" mode only
                    // SaveSmtpRelayData runs for the domain.
                    if (opt1.Checked == true)
                    {
                        GeneralFunc.SaveSmtpRelayData("", this.txtdmname.Text.Trim());
                        // The type check skips every grid item that is not a data row, so each
                        // data row becomes one stored record.
                        foreach (GridItem item in RadGrid1.MasterTableView.Items)
                        {
                            if ((item is GridDataItem))
                            {
                                GridDataItem dataitem = (GridDataItem)item as GridDataItem;

                                DataRow dw = BusObjectSmtpRelay.NewDataRow();
                                dw["DomainName"] = this.txtdmname.Text.Trim();
                                dw["Host"] = dataitem["Host"].Text;
                                // Port cells go through int.Parse and flag cells through
                                // bool.Parse, so "True" or "false" parse but an empty or other
                                // text throws FormatException; the catch below reports it, and
                                // rows saved before the failing one stay stored.
                                dw["Port1"] = int.Parse(dataitem["Port1"].Text);
                                dw["AuthType"] = dataitem["AuthType"].Text;
                                dw["UsernameSMTP"] = dataitem["UsernameSMTP"].Text;
                                dw["PasswordSMTP"] = dataitem["PasswordSMTP"].Text;
                                dw["UseSSL1"] = bool.Parse(dataitem["UseSSL1"].Text);
                                dw["IgnoreCertError1"] = bool.Parse(dataitem["IgnoreCertError1"].Text);
                                dw["UsernamePOP3"] = dataitem["UsernamePOP3"].Text;
                                dw["PasswordPOP3"] = dataitem["PasswordPOP3"].Text;
                                dw["Server"] = dataitem["Server"].Text;
                                dw["Port2"] = int.Parse(dataitem["Port2"].Text);
                                dw["UseSSL2"] = bool.Parse(dataitem["UseSSL2"].Text);
                                dw["IgnoreCertError2"] = bool.Parse(dataitem["IgnoreCertError2"].Text);

                                BusObjectSmtpRelay.SaveData(dw);

                                // ObjectsLogInsert
                                string LogStrNew = "<domain>" + this.txtdmname.Text.Trim().ToLower() + "</domain>";
                                LogStrNew += "<host>" + dataitem["Host"].Text + "</host>";
                                LogStrNew += "<port1>" + dataitem["Port1"].Text + "</port1>";
                                LogStrNew += "<authtype>" + dataitem["AuthType"].Text + "</authtype>";
                                LogStrNew += "<usernamesmtp>" + dataitem["UsernameSMTP"].Text + "</usernamesmtp>";
                                LogStrNew += "<passwordsmtp>******</passwordsmtp>";
                                LogStrNew += "<usessl1>" + dataitem["UseSSL1"].Text + "</usessl1>";
                                LogStrNew += "<ignorecerterror1>" + dataitem["IgnoreCertError1"].Text + "</ignorecerterror1>";
                                LogStrNew += "<usernamepop3>" + dataitem["UsernamePOP3"].Text + "</usernamepop3>";
                                LogStrNew += "<passwordpop3>******</passwordpop3>";
                                LogStrNew += "<server>" + dataitem["Server"].Text + "</server>";
                                LogStrNew += "<port2>" + dataitem["Port2"].Text + "</port2>";
                                LogStrNew += "<usessl2>" + dataitem["UseSSL2"].Text + "</usessl2>";
                                LogStrNew += "<ignorecerterror2>" + dataitem["IgnoreCertError2"].Text + "</ignorecerterror2>";

                                // The log gets the session user id and the client address with
                                // double quotes stripped; the code strings "05" and "040501" are
                                // passed as they stand.
                                BusObjectAdminLog.InsertAdminLog(Session[GlobalConstants.USERID].ToString(),
                                                                 Request.ServerVariables["REMOTE_ADDR"].Replace("\"", ""),
                                                                 "05",
                                                                 "040501",
                                                                 "MODIFY",
                                                                 "Relay Setting",
                                                                 LogStrOld,
                                                                 LogStrNew,
                                                                 "0",
                                                                 "Update SMTP Relay Rule.");
                            }
                        }
                    }
                    else
                    {
                        GeneralFunc.SaveSmtpRelayData("", this.txtdmname.Text.Trim());
                    }
                }

                // The updated status is set even when SaveData returned false.
                Master.SetUpdatedStatus(true);

                #region Asynchronous sets services and syncs setting file

                // The relay save request uses the text-box name, so after a rename it names the
                // new domain.
                aceS3APIs myApi = new aceS3APIs();
                bool rtn = myApi.RequestSaveSmtpRelay(this.txtdmname.Text.Trim());

                #endregion


                // With radalert=true the message goes to alertWindow and the script clicks the
                // master AJAX panel's "Save"; otherwise a script that alerts and closes the window
                // is written and Response.End stops the page.
                if (Request.QueryString["radalert"] == "true")
                {
                    alertWindow("<script language='javascript'>alert('" + base.GetResourceObject("ExceptionWriteDomainSucc") + "');clickButton('" + Master.RadAjaxPanel.ClientID + "', 'Save');</script>",
                                "width=400,height=150,top=75,left=250,resizable=no,scrollbars=no,location=no,menu=no,toolbar=no,status=no");
                }
                else
                {
                    Response.Write("<script language='javascript'>alert('" + base.GetResourceObject("ExceptionWriteDomainSucc") + "');window.close();</script>");
                    Response.Flush();
                    Response.End();
                }
            }
            else
            {
                // AppendFalseToken
                this.Master.AppendFalseToken = false;

                // The add path requires a non-empty name that passes GeneralFunc.IsValid with the
                // DOMAIN rule; the existence check and the save request use the trimmed text,
                // while SaveData receives it after RemoveJunkChar.
                if (this.txtdmname.Text != "" && GeneralFunc.IsValid(this.txtdmname.Text.Trim(), GeneralFunc.ValidLitmit.DOMAIN) == true)
                {
                    // A domain that already exists gets the "ExceptionExistDomain" alert and
                    // returns without saving or resetting SmtpRelayAction.
                    if (BusObjectSmtpRelay.DataExists(this.txtdmname.Text.Trim()) == false)
                    {
                        Session["SmtpRelayData"] = null;

                        // When SaveData fails the failure alert is shown, but without radalert
                        // Response.End stops the page; with radalert the save request below still
                        // runs.
                        if (BusObjectSmtpRelay.SaveData(GeneralFunc.RemoveJunkChar(this.txtdmname.Text.Trim()), "ADD", this.opt1.Checked == true ? "normal" : "mxlist") == false)
                        {
                            if (Request.QueryString["radalert"] == "true")
                            {
                                alertWindow("<script language='javascript'>alert('" + base.GetResourceObject("ExceptionWriteDomainFail") + "');clickButton('" + Master.RadAjaxPanel.ClientID + "', 'Save');</script>",
                                            "width=400,height=150,top=75,left=250,resizable=no,scrollbars=no,location=no,menu=no,toolbar=no,status=no");
                            }
                            else
                            {
                                Response.Write("<script language='javascript'>alert('" + base.GetResourceObject("ExceptionWriteDomainFail") + "');window.close();</script>");
                                Response.Flush();
                                Response.End();
                            }
                        }
                        else
                        {
                            Master.SetUpdatedStatus(true);
                        }
                        #region Asynchronous sets services and syncs setting file

                        aceS3APIs myApi = new aceS3APIs();
                        bool rtn = myApi.RequestSaveSmtpRelay(this.txtdmname.Text.Trim());

                        #endregion
                    }
                    else
                    {
                        if (Request.QueryString["radalert"] == "true")
                        {
                            alertWindow("<script language='javascript'>alert('" + base.GetResourceObject("ExceptionExistDomain") + "');</script>",
                                        "width=400,height=150,top=75,left=250,resizable=no,scrollbars=no,location=no,menu=no,toolbar=no,status=no");
                        }
                        else
                        {
                            Response.Write("<script language='javascript'>alert('" + base.GetResourceObject("ExceptionExistDomain") + "');</script>");
                            Response.Flush();
                            Response.End();
                        }

                        return;
                    }
                }
                else
                {
                    if (Request.QueryString["radalert"] == "true")
                    {
                        alertWindow("<script language='javascript'>alert('" + base.GetResourceObject("ExceptionInvalidDomain") + "');</script>",
                                    "width=400,height=150,top=75,left=250,resizable=no,scrollbars=no,location=no,menu=no,toolbar=no,status=no");
                    }
                    else
                    {
                        Response.Write("<script language='javascript'>alert('" + base.GetResourceObject("ExceptionInvalidDomain") + "');</script>");
                        Response.Flush();
                        Response.End();
                    }

                    return;
                }

                // After a completed add the action is reset to "NOCHANGE", so Bind and
                // RadGrid2_NeedDataSource leave the grid alone on later requests.
                Session["SmtpRelayAction"] = "NOCHANGE";
            }
        }
        catch (Exception ex)
        {
            // AppendFalseToken
            this.Master.AppendFalseToken = false;

            // Any exception, including a parse error from a grid cell, is shown with its message
            // JS-encoded, in a popup when radalert=true and otherwise in an alert that closes the
            // window.
            if (Request.QueryString["radalert"] == "true")
            {
                alertWindow(GeneralFunc.GetJSEncode(ex.Message),
                            "width=400,height=150,top=75,left=250,resizable=no,scrollbars=no,location=no,menu=no,toolbar=no,status=no");
            }
            else
            {
                Response.Write("<script language='javascript'>alert('" + GeneralFunc.GetJSEncode(ex.Message) + "');window.close()</script>");
                Response.Flush();
                Response.End();
            }
        }
    }
    #endregion

    #region for RadGrid1

    protected void RadGrid1_NeedDataSource(object sender, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        // A row staged in Session is appended once to the grid's current table and then cleared,
        // so later rebinds do not add it again. The table is reloaded for the domain when the grid
        // has no DataTable source. Values are stored as strings.
        DataRow dr = Session["SmtpRelayData"] as DataRow;
        // The source is fetched before the staged-row check, so the grid gets a table even when
        // nothing is staged.
        DataTable dSrc = GetSmtpRelaySource();
        if (dr != null)
        {
            DataRow nDataRow = dSrc.NewRow();

            nDataRow["Host"] = dr["Host"].ToString();
            nDataRow["Port1"] = dr["Port1"].ToString();
            nDataRow["AuthType"] = dr["AuthType"].ToString();
            nDataRow["UsernameSMTP"] = dr["UsernameSMTP"].ToString();
            nDataRow["PasswordSMTP"] = dr["PasswordSMTP"].ToString();
            nDataRow["UseSSL1"] = dr["UseSSL1"].ToString();
            nDataRow["IgnoreCertError1"] = dr["IgnoreCertError1"].ToString();

            nDataRow["UsernamePOP3"] = dr["UsernamePOP3"].ToString();
            nDataRow["PasswordPOP3"] = dr["PasswordPOP3"].ToString();
            nDataRow["Server"] = dr["Server"].ToString();
            nDataRow["Port2"] = dr["Port2"].ToString();
            nDataRow["UseSSL2"] = dr["UseSSL2"].ToString();
            nDataRow["IgnoreCertError2"] = dr["IgnoreCertError2"].ToString();

            dSrc.Rows.Add(nDataRow);

            // Every cell is copied as text, so ports and flags sit in the table as strings such as
            // "25" or "True", the forms cmdsave_Click later parses.
            this.RadGrid1.DataSource = dSrc;

            Session["SmtpRelayData"] = null;
        }
    }

    private DataTable GetSmtpRelaySource()
    {
        // The grid's current DataTable is reused, so callers that add rows change the table the
        // grid already shows.
        DataTable dSrc = RadGrid1.DataSource as DataTable;
        if (dSrc == null)
        {
            // With no DataTable yet, data is loaded for the query-string domain or, failing that,
            // the text-box name; if the merged data is not a DataTable the cast yields null, which
            // is returned.
            string domain = Request.QueryString["domain"] != null ? Request.QueryString["domain"].ToString().Trim() : this.txtdmname.Text.Trim();
            dSrc = GeneralFunc.MergSmtpRelayData(domain) as DataTable;
            this.RadGrid1.DataSource = dSrc;
        }
        return dSrc;
    }

    protected void RadGrid1_ItemCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
    {
        // Only "RebindGrid" is handled; Rebind makes the grid raise NeedDataSource again.
        if(e.CommandName == "RebindGrid")
        {
            this.RadGrid1.Rebind();
        }
    }

    /// <summary>
    /// No handling happens on item binding, insert or update in this grid.
    /// </summary>
    protected void RadGrid1_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
    {
    }

    protected void RadGrid1_InsertCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
    {
    }
    
    protected void RadGrid1_UpdateCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
    {
    }

    #endregion

    #region for RadGrid2

    protected void RadGrid2_NeedDataSource(object sender, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        // Like Bind, this needs Session["SmtpRelayAction"] to be set; only "UPDATE" with a staged
        // row changes anything.
        switch (this.Session["SmtpRelayAction"].ToString())
        {
            case "NOCHANGE":    // No Change
                break;

            case "UPDATE":      // INSERT or UPDATE
                DataRow dr = Session["SmtpRelayData"] as DataRow;
                if (dr != null)
                {
                    // The staged row is appended to RadGrid1's table, not to a table of RadGrid2.
                    DataTable dSrc = GetSmtpRelaySource();
                    DataRow nDataRow = dSrc.NewRow();

                    nDataRow["Host"] = dr["Host"].ToString();
                    nDataRow["Port1"] = dr["Port1"].ToString();
                    nDataRow["AuthType"] = dr["AuthType"].ToString();
                    nDataRow["UsernameSMTP"] = dr["UsernameSMTP"].ToString();
                    nDataRow["PasswordSMTP"] = dr["PasswordSMTP"].ToString();
                    nDataRow["UseSSL1"] = dr["UseSSL1"].ToString();
                    nDataRow["IgnoreCertError1"] = dr["IgnoreCertError1"].ToString();

                    nDataRow["UsernamePOP3"] = dr["UsernamePOP3"].ToString();
                    nDataRow["PasswordPOP3"] = dr["PasswordPOP3"].ToString();
                    nDataRow["Server"] = dr["Server"].ToString();
                    nDataRow["Port2"] = dr["Port2"].ToString();
                    nDataRow["UseSSL2"] = dr["UseSSL2"].ToString();
                    nDataRow["IgnoreCertError2"] = dr["IgnoreCertError2"].ToString();

                    dSrc.Rows.Add(nDataRow);

                    this.RadGrid1.DataSource = dSrc;

                    // Clearing the row and resetting the action to "NOCHANGE" makes the append
                    // happen once; the master page is then marked as updated.
                    Session["SmtpRelayData"] = null;
                    Session["SmtpRelayAction"] = "NOCHANGE";

                    Master.SetUpdatedStatus(true);
                }

                break;

            case "DELETE":      // DELETE
                break;

            default:            // Unknown
                break;
        }
    }
    
    /// <summary>
    /// No insert or update handling happens in RadGrid2.
    /// </summary>
    protected void RadGrid2_InsertCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
    {
    }
    
    protected void RadGrid2_UpdateCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
    {
    }
    #endregion

    #region for RadAjaxManager

    protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
    {
        // The AJAX argument "Save" runs the same save as the button, which is how the script
        // written after a radalert save triggers it; "Delete1" does nothing.
        switch (e.Argument)
        {
            case "Save":
                cmdsave_Click(this, new EventArgs());
                break;

            case "Delete1":
                break;
        }
    }
    #endregion
}
