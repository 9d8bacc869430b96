/*
 * Edits a site's SMTP server domain name and its list of domain aliases, both read from and
 * written to an XmlFile opened with the request's "siteid" value. On first load the domain name
 * box is filled from that file, and the grid rebuilds a one-column table of aliases whenever it
 * asks for data. Saving validates and writes the domain name, then appends the alias text and
 * stores the list only while it stays within a configured limit. Editing a grid row checks the new
 * text against the other rows, ignoring case, before overwriting that row and storing the list.
 * Each handler opens its own XmlFile rather than sharing one.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using Altp2cAdmin;
using System.Resources;

public partial class WebAdmin_Setting_InsertSMTPDomainAliasing : System.Web.UI.Page
{
    #region "Fuction"

    private void LoadXml()
    {
        XmlFile xmlobj = new XmlFile(Request["siteid"]);
        txtdmname.Text = xmlobj.GetSvrDomainName();

    }

    private void SaveSvrObj()
    {
        XmlFile xmlobj = new XmlFile(Request["siteid"]);
        xmlobj.SetSvrDomainName(txtdmname.Text);

    }
    #endregion

    #region Grid

    protected void RadGrid1_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        XmlFile xmlobj = new XmlFile(Request["siteid"]);
        // The virtual count follows the alias array length and is 0 when the array is null.
        RadGrid1.VirtualItemCount = xmlobj.SvrAliasingArray == null ? 0 : xmlobj.SvrAliasingArray.Length;
        DataTable dt = new DataTable();
        dt.Columns.Add("StringValue");
        // A null or empty alias array leaves the table with its column but no rows, so the grid
        // shows nothing.
        if (xmlobj.SvrAliasingArray != null && xmlobj.SvrAliasingArray.Length > 0)
        {
            for (int i = 0; i < xmlobj.SvrAliasingArray.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr["StringValue"] = xmlobj.SvrAliasingArray[i];
                dt.Rows.Add(dr);
            }
        }

        RadGrid1.DataSource = dt;
    }

    protected void RadGrid1_UpdateCommand(object sender, GridCommandEventArgs e)
    {
        XmlFile xmlobj = new XmlFile(Request["siteid"]);
        GridEditableItem editedItem = (GridEditableItem)e.Item;
        TextBox txtaliasedit = (TextBox)editedItem.FindControl("txtaliasedit");
        string Alias = txtaliasedit.Text;
        // With no stored aliases there is no row to edit, so the update is reported as failed.
        if (xmlobj.SvrAliasingArray != null && xmlobj.SvrAliasingArray.Length > 0)
        {
            // The row's ItemIndex is passed so the edited row is not reported as a duplicate of
            // its own old value.
            if (AliasName(xmlobj.SvrAliasingArray, Alias, editedItem.ItemIndex))
            {
                if (SetAlias(xmlobj.SvrAliasingArray, Alias, editedItem.ItemIndex))
                {
                    xmlobj.SvrAliasing.Set(xmlobj.SvrAliasingArray);
                    // The alias is passed through JavaScriptStringEncode before going inside the
                    // single-quoted script text, so quotes in it cannot end the literal.
                    ltlAlert.Text = WebUtility.GetScriptAlert(this.Page, true, "var Aioobj = window.radopenner ? window.radopenner.Window : window.opener.top.main.Home.Right.filebpm.Aioobj; Aioobj.Audit.Insert(Aioobj.UserId, 'SMTP Setting', Aioobj.UserId + \" admin modify '" + HttpUtility.JavaScriptStringEncode(Alias.Trim()) + "' SMTP Domain Name Alias.\");", "GeneralMsgSvrUpdateSucess");
                }
                else
                {
                    ltlAlert.Text = WebUtility.GetScriptAlert(this.Page, false, "", "GeneralMsgSvrUpdateFail");
                }

            }
            else
            {
                ltlAlert.Text = WebUtility.GetScriptAlert(this.Page, false, "", "WebAdminMsgSvrDmAliasingDup");
            }
        }
        else
        {
            ltlAlert.Text = WebUtility.GetScriptAlert(this.Page, false, "", "GeneralMsgSvrUpdateFail");
        }
    }

    #endregion

    #region "測試帳號是否存在"
    /// <summary>
    /// Returns a copy of the array without the first entry that matches testValue exactly and
    /// case-sensitively, or null when nothing matches or the array is null or empty; for example
    /// {"a","b","c"} with "b" gives {"a","c"}.
    /// </summary>
    public string[] CheckAlias(string[] valueArray, string testValue)
    {
        if (valueArray != null && valueArray.Length > 0)
        {
            for (int i = 0; i < valueArray.Length; i++)
            {
                if (testValue == valueArray[i])
                {
                    int count = 0;
                    List<string> newValueArray = new List<string>();
                    foreach (string value in valueArray)
                    {
                        if (count != i)
                        {
                            newValueArray.Add(value);
                        }
                        count++;
                    }
                    return newValueArray.ToArray<string>();
                }
            }
        }
        return null;
    }
    #endregion

    #region "Insert Alias String"
    /// <summary>
    /// Copies the array and appends the new name, so {"a"} plus "b" gives {"a","b"}; a null or
    /// empty array gives a one-element array.
    /// </summary>
    public string[] InsertAlias(string[] valueArray, string aliasname)
    {
        List<string> valueList = new List<string>();
        if (valueArray != null && valueArray.Length > 0)
        {
            foreach (string value in valueArray)
            {
                valueList.Add(value);
            }
        }
        valueList.Add(aliasname);
        return valueList.ToArray<string>();
    }
    #endregion

    #region "Insert Alias To XML"
    public bool InsertAlias(string aliasname)
    {
        XmlFile xmlobj = new XmlFile(Request["siteid"]);
        string[] aliasArray = InsertAlias(xmlobj.SvrAliasingArray, aliasname);
        // The limit is read from configuration on every call; with a limit of 5 and five stored
        // aliases the new length is 6, so false is returned and nothing is stored.
        if (aliasArray.Length > int.Parse(Altp2cAdmin.Resource.GetWebConfigValue("msg.SvrMaxAliasingLimit").ToString()))
        {
            return false;
        }
        else
        {
            xmlobj.SvrAliasing.Set(aliasArray);
            // Rebinding makes the grid call NeedDataSource again, so the new alias appears.
            RadGrid1.Rebind();
            return true;
        }
    }
    #endregion

    #region "Test Alias is Yesn"
    /// <summary>
    /// Returns false when any index other than fromsite holds the same text, ignoring case;
    /// {"Mail.x","y"} with "mail.x" gives false for fromsite 1 and true for fromsite 0.
    /// </summary>
    public bool AliasName(string[] valueArray, string testValue, int fromsite)
    {
        if (valueArray != null && valueArray.Length > 0)
        {
            for (int i = 0; i < valueArray.Length; i++)
            {
                if (testValue.ToLower() == valueArray[i].ToLower() && i != fromsite)
                {
                    return false;
                }
            }
        }
        return true;
    }
    #endregion

    #region "Set Alias"
    /// <summary>
    /// Writes aliasname at index sitenumber in place; an index outside the array leaves it
    /// unchanged, and the result is true in every case.
    /// </summary>
    public bool SetAlias(string[] valueArray, string aliasname, int sitenumber)
    {
        if (valueArray != null)
        {
            for (int i = 0; i < valueArray.Length; i++)
            {
                if (i == sitenumber)
                {
                    valueArray[i] = aliasname;
                    break;
                }
            }
        }
        return true;
    }
    #endregion

    #region "Set Grid Sessoion"
    /// <summary>
    /// Stores an int in session under a fixed key and reads 0 when nothing is stored.
    /// </summary>
    public int SelectRowIndex
    {
        set { Session["SESSION_GRID_FTPAUTH_AZ_I"] = value; }
        get
        {
            if (Session["SESSION_GRID_FTPAUTH_AZ_I"] == null)
                return 0;
            return (int)Session["SESSION_GRID_FTPAUTH_AZ_I"];
        }
    }
    #endregion

    #region "Back To Main"
    public void BackToMain()
    {
        Response.Redirect("main.aspx");
    }
    #endregion

    #region "Clear Grid Item Selection"
    public void ClearSelected()
    {
        foreach (GridItem item in RadGrid1.MasterTableView.Items)
        {
            item.Selected = false;
        }
    }
    #endregion

    #region "event"
    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        // OnPreRender runs after click handlers, so reloading only on the first request keeps a
        // typed domain name from being replaced on postback.
        if (!Page.IsPostBack)
        {

            LoadXml();

        }
    }
    #endregion

    #region "Button Click"

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        try
        {
            string txtdmnameText = (txtdmname.Text == "" ? string.Empty : txtdmname.Text);
            WebUtility webUtility = new WebUtility();

            // A true result from the validator means the name is rejected, and nothing is saved.
            if (webUtility.ValidFilterCharOnlyRateRateDomain(txtdmnameText))
            {
                ltlAlert.Text = WebUtility.GetScriptAlert(this.Page, false, "", "ExceptionWebAdminValidDomainName");
                return;
            }
            // The domain name is written before the alias is added, so it stays saved even when
            // the alias limit rejects the insert.
            SaveSvrObj();
            if (InsertAlias(txtalias.Text))
            {
                ltlAlert.Text = WebUtility.GetScriptAlert(this.Page, true, "var Aioobj = window.radopenner ? window.radopenner.Window : window.opener.top.main.Home.Right.filebpm.Aioobj; Aioobj.Audit.Insert(Aioobj.UserId, 'SMTP Setting', Aioobj.UserId + \" admin create '" + HttpUtility.JavaScriptStringEncode(txtalias.Text.Trim()) + "' SMTP Domain Name Alias.\");", "WebAdminMsgSvrDmAliasingOk");
            }
            else
                ltlAlert.Text = WebUtility.GetScriptAlert(this.Page, false, "", "WebAdminMsgSvrDmAliasingFail");
        }
        catch (Exception ex)
        {
            // Any exception, including a limit setting that int.Parse cannot read, is shown
            // together with its message.
            ltlAlert.Text = WebUtility.GetScriptAlert(this.Page, false, "cmdsave Exception:" + ex.Message, "WebAdminMsgSvrDmAliasingFail");
        }
    }
    #endregion

    /// <summary>
    /// A client-side "Save" request runs the same save path as the button; cmdsave_Click does not
    /// read its arguments, so passing null is enough, and other arguments do nothing.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        switch (e.Argument)
        {
            case "Save":
                cmdsave_Click(null, null);
                break;
        }
    }
}
