/*
 * Edits a stored list of trusted IP addresses. On first load, the semicolon-separated list from
 * the query string is shown one entry per line. On save, the lines are joined back into one
 * semicolon-separated string, validated, written to the ldap_trust row matching id, and logged
 * with the acting user. The display and save formats undo each other, so changing the separator in
 * one needs the same change in the other.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

using System.Web.UI.WebControls;
using System.Web.UI;
using System.Data.SqlClient;
using System.Web.Security;
using HurricaneLibrary;
using LDAPMgmnt;

public partial class WebAdmin_Setting_EditTrustedIP : AdminBasedPage
{
    //-------------------------- DEFINITION AND IMPLEMENTATION ----------------------------
    #region Private - Variables
    string id;
    string Executorid;
    #endregion

    //------------------------------ USER INTERFACE INTERACTION LOGIC -------------------
    #region Protected - Events

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            string trustip = RequestUtil.GetStringFromQS(Request, "trustip");
            if (trustip != "") { PopluateNotify(trustip); }

            // With no id, the save button and IP box are enabled; otherwise the raw query-string
            // value replaces the text PopluateNotify formatted.
            if ((id == "") || (id == null))
            {
                cmdsave.Visible = true;
                cmdsave.Enabled = true;

                txtip.Enabled = true;
            }
            else
            {
                txtip.Text = trustip;
            }
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        string datetime = LMWADateTimeToDB(LMWAGetDateTime());
        string strstring = (string)GetGlobalResourceObject("Translation", "GeneralLog372");
        string lastlogon = ServerDateToOffSetDate(datetime);

        string trutips = "";
        foreach (string s in txtip.Text.Split('\n'))
        {
            if (s.Trim().Length > 0)
                trutips += s.Trim().Replace(";", "") + ";";
        }
        // Removes the trailing separator; the length check keeps Substring from getting a negative
        // length when every line was blank.
        if (trutips.Length > 0)
            trutips = trutips.Substring(0, trutips.Length - 1);

        if (!ValidateIPAddresses(trutips))
        {
            ErrorMessage.SetErrorMessage(lblinfo, (string)GetGlobalResourceObject("Translation", "TrustedIPIncorrectFormat"), ErrorMessage.MessageType.Error);
            return;
        }
        first();
        // Alternating column names and values for the single update of the row selected by ldfid.
        object[] vals = { "ldfip", trutips, "ldfnotifymodifiedon", lastlogon };
        ws.WS_SetTable(DBO.GetDBNameFromConnectionString(Session["DBConnection"].ToString()), "ldap_trust",
            "ldfid=" + id,
            vals);

        strstring += "\n\r" + "Set trusted IP : " + trutips;
        ErrorMessage.SetErrorMessage(lblinfo, (string)GetGlobalResourceObject("Translation", "LogUpdated372"), ErrorMessage.MessageType.Information);

        Log.WriteEventLogs444(Session["User"], Executorid, strstring);
        last();
    }
    #endregion

    //-------------------------- DEFINITION AND IMPLEMENTATION ----------------------------
    #region Private - Properties
    #endregion

    #region Private - Variables
    #endregion

    #region Private - Classes
    #endregion

    #region Private - Functions
    private void PopluateNotify(string trustip)
    {
        string[] trustips;
        if (trustip.Contains(";"))
            trustips = trustip.Split(';');
        else
            trustips = new string[] { trustip };

        txtip.Text = "";
        // Puts ';' plus a line break between entries but not after the last, so "a;b" becomes
        // "a;\n\rb".
        for (int i = 0; i < trustips.Length; i++)
        {
            txtip.Text += trustips[i];
            if ((i + 1) != trustips.Length)
                txtip.Text += ";\n\r";
        }
    }
    #endregion

}
