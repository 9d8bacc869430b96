/*
 * Loads and saves one organisation's setting values, keyed by each form control's ID, through the
 * DBO store's get and set calls. Page_Load reads the organisation id from the "id" query value and
 * branches on the request. A first GET walks the form with PopulateControl to fill the controls. A
 * script-sent POST sets one control from "sel", saves the whole form with UpdateControl and ends
 * the response. A postback on tab "0" saves and logs. Both walks share the page fields, so _orgid
 * must be set before either runs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using System.IO;

using System.Web.UI.WebControls;
using System.Web.UI;
using System.Data.SqlClient;
using System.Web.Security;
using HurricaneLibrary;
using LDAPMgmnt;
using CertMgmnt;

public partial class WebAdmin_Setting_Webmail : AdminBasedPage
{
    //-------------------------- DEFINITION AND IMPLEMENTATION ----------------------------
    #region Private - Variables

    string _ldalllang;
    /// <summary>
    /// Each checkbox visited by PopulateControl adds one "$ML_..." assignment to this field and one
    /// to _ldalllang, so both end as a chain of statements such as "$ML_chkx = 'YES';".
    /// </summary>
    string _ldmlang;
    string _Scriptall;
    string _key;
    /// <summary>
    /// Holds the ID of the control PopulateControl is visiting, which doubles as the setting key it
    /// reads.
    /// </summary>
    string _pass;
    string _value;
    /// <summary>
    /// Organisation id from the "id" query value, set to "0" when that value is empty; every read
    /// and write of a setting is scoped by it.
    /// </summary>
    string _orgid;
    string strstring;
    int _ai;
    int _ad;
    /// <summary>
    /// Filled only when the language dropdown is not the one named by the request's "type" value;
    /// it then holds the supported language and _webmailskinsel holds that dropdown's ID.
    /// </summary>
    string _webmailskin;
    string _webmailskinsel;

    #endregion

    #region Private - Functions

    /// <summary>
    /// Walks the controls depth first and copies the stored value for each control's ID into it.
    /// Recursive calls pass null for radpanbar, so only the top level is checked for panel items.
    /// Any exception is caught here and the walk stops at that control, so later controls keep
    /// their markup values.
    /// </summary>
    protected void PopulateControl(System.Web.UI.ControlCollection Controls, RadPanelBar radpanbar)
    {
        try
        {
            foreach (Control c in Controls)
            {
                if (c is TextBox)
                {
                    TextBox txtB = (TextBox)c;
                    _pass = txtB.ID;

                    _value = DBO.GetSystemKeyValue(_pass, _orgid);
                    txtB.Text = _value;
                }
                else if (c is CheckBox)
                {
                    CheckBox chkB = (CheckBox)c;
                    _pass = chkB.ID;
                    _value = DBO.GetSystemKeyValue(_pass, _orgid);
                    // Only a case-insensitive "true" ticks the box. Any other value, including a
                    // missing one, leaves the box as the markup declared it.
                    if (string.Compare(_value, "true", true) == 0)
                    {
                        chkB.Checked = true;
                    }

                    // The access checkbox maps to "$ML_All" in the all-language script. Every
                    // other checkbox maps to its own "$WMS_<id>", so a stored "TRUE" for chkfoo
                    // appends "$WMS_chkfoo = 'YES';".
                    if (string.Compare(_pass, "chkwebmailaccess", true) == 0)
                    {
                        if (string.Compare(_value, "true", true) == 0)
                        {
                            _ldalllang += "$ML_All = 'YES';";
                            _ldmlang += "$ML_" + _pass + " = 'YES';";
                        }
                        else
                        {
                            _ldalllang += "$ML_All = 'NO';";
                            _ldmlang += "$ML_" + _pass + " = 'NO';";
                        }
                    }
                    else
                    {
                        if (string.Compare(_value, "true", true) == 0)
                        {
                            _ai++;
                            _ad++;
                            _ldalllang += "$WMS_" + _pass + " = 'YES';";
                            _ldmlang += "$ML_" + _pass + " = 'YES';";
                        }
                        else
                        {
                            _ldalllang += "$WMS_" + _pass + " = 'NO';";
                            _ldmlang += "$ML_" + _pass + " = 'NO';";
                        }
                    }
                }
                else if (c is DropDownList)
                {
                    DropDownList ddl = (DropDownList)c;

                    // The ID compare here is case-sensitive, but the compare with the request's
                    // "type" value below is not.
                    if (string.Compare(ddl.ID, "ddllang") == 0)
                    {
                        // The language comes from the "lang" query value after IfSupportLanguage,
                        // not from the store as it does for other dropdowns.
                        string langvalue = IfSupportLanguage(RequestUtil.GetStringFromQS(Request, "lang"));

                        if (string.Compare(RequestUtil.GetStringFromQS(Request, "type"), ddl.ID, true) == 0)
                        {
                            ddl.SelectedValue = langvalue;
                        }
                        else
                        {
                            _webmailskin = langvalue;
                            _webmailskinsel = ddl.ID;
                        }
                    }
                    else
                    {
                        _pass = ddl.ID;
                        _value = DBO.GetSystemKeyValue(_pass, _orgid);
                        // Setting SelectedValue to a value that is not in the list makes the
                        // DropDownList throw, which ends the walk in the catch below.
                        ddl.SelectedValue = _value;
                    }
                }

                // When the organisation id is "0", the "pnlLogin" panel is expanded. Children of a
                // panel item are still populated through the recursive call.
                if (radpanbar != null && c is RadPanelItem)
                {
                    //Only For Log In Settings
                    if (_orgid == "0")
                    {
                        RadPanelItem panelItem = (RadPanelItem)c;
                        if (string.Compare(panelItem.ID, "pnlLogin") == 0)
                        {
                            panelItem.Expanded = true;
                        }
                    }
                    //---------------------------------------------
                    this.PopulateControl(c.Controls, null);
                }
                else if (c.HasControls())
                {
                    this.PopulateControl(c.Controls, null);
                }
            }
        }
        catch (Exception exp)
        {
        }
    }

    /// <summary>
    /// Writes each TextBox's text, each CheckBox as "true" or "false", and each DropDownList's
    /// selected value under the control's ID. It recurses only into controls that are none of these
    /// three. An exception ends the walk, so controls after the failing one are not saved.
    /// </summary>
    protected void UpdateControl(System.Web.UI.ControlCollection Controls)
    {
        try
        {
            foreach (Control c in Controls)
            {
                if (c is TextBox)
                {
                    TextBox txtB = (TextBox)c;
                    _key = txtB.ID;
                    _value = txtB.Text;
                    DBO.SetSystemKeyValue(_key, _value, _orgid);
                }
                else if (c is CheckBox)
                {
                    CheckBox chkB = (CheckBox)c;
                    _key = chkB.ID;
                    if (chkB.Checked)
                        _value = "true";
                    else
                        _value = "false";
                    DBO.SetSystemKeyValue(_key, _value, _orgid);
                }
                else if (c is DropDownList)
                {
                    DropDownList ddl = (DropDownList)c;
                    _key = ddl.ID;
                    // Only the session timeout dropdown triggers the extra work: the language is
                    // saved, the favicon is copied, and the timeout is applied to organisations
                    // and user sessions.
                    if (string.Compare(_key, "ddlldsessiontimeout") == 0)
                    {
                        // The language comes from the hidden field, not from a dropdown, and it is
                        // saved even when no timeout is selected.
                        string stlang = webskins_lang_hidden.Value;
                        DBO.SetSystemKeyValue("ldcurrentlanguage", stlang, _orgid);
                        if (ddl.SelectedValue.Length > 0)
                        {
                            // For organisation "3" this looks for "3_favicon.ico" in the folder
                            // given by the ApplicationConfigFiles app setting. If that file
                            // exists, it overwrites the favicon.ico mapped from the current
                            // request with FileMode.Create.
                            string fname = _orgid + "_favicon" + ".ico";
                            string webskinsfpath = HttpContext.Current.Request.MapPath(config.AppSettings.Settings["ApplicationConfigFiles"].Value) + @"\" + fname;
                            if (File.Exists(webskinsfpath))
                            {
                                FileStream fs1 = new FileStream(System.Web.HttpContext.Current.Server.MapPath("favicon.ico"), FileMode.Create);
                                FileStream fs2 = new FileStream(webskinsfpath, FileMode.Open);
                                fs2.CopyTo(fs1);
                                fs1.Close();
                                fs2.Close();
                            }

                            // This stores the item's text, but the write at the end of the
                            // dropdown branch runs afterwards under the same key, so the key ends
                            // up holding SelectedValue.
                            DBO.SetSystemKeyValue(_key, ddl.SelectedItem.ToString(), _orgid);

                            // With the org chart flag "true", the comma-separated hidOrg list is
                            // used; for example, "2,5" makes two UpdateOrg calls. Otherwise only
                            // the current organisation is updated.
                            if (hidOrgChart.Value == "true" && hidOrg.Value != "")
                            {
                                string[] orgna = hidOrg.Value.Split(',');
                                for (int k = 0; k < orgna.Length; k++)
                                {
                                    Organization org_database = new Organization();
                                    org_database.ldfforgid = orgna[k];
                                    org_database.ldfsessiontimeout = ddl.SelectedItem.Value;
                                    Organization.UpdateOrg(org_database);
                                }
                            }
                            else
                            {
                                Organization org_database = new Organization();
                                org_database.ldfforgid = _orgid;
                                org_database.ldfsessiontimeout = ddl.SelectedItem.Value;
                                Organization.UpdateOrg(org_database);
                            }

                            // The per-user session timeout update runs only when this app setting
                            // is exactly "true", a User is in the session and its ucdefault is
                            // "1".
                            if (config.AppSettings.Settings["enabledifkentcertificate"].Value == "true")
                            {
                                if (Session["User"] != null)
                                {
                                    User user = (User)Session["User"];
                                    if (user.ucdefault == "1")
                                    {
                                        // The prefix defaults to "4". For a workgroup such as
                                        // "ca,x" (two parts), the first part "ca" gives "1". A
                                        // single part also accepts "ki" for "8". Three or more
                                        // parts, an empty workgroup or an unmatched first part
                                        // keep "4".
                                        string oid = "4";
                                        if (user.ucworkgroup != "")
                                        {
                                            string[] strs = user.ucworkgroup.Split(',');
                                            if (strs.Length < 3)
                                            {
                                                if (strs.Length == 2)
                                                {
                                                    switch (strs[0])
                                                    {
                                                        case "ca":
                                                            oid = "1";
                                                            break;
                                                        case "company":
                                                            oid = "7";
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    switch (strs[0])
                                                    {
                                                        case "ki":
                                                            oid = "8";
                                                            break;
                                                        case "ca":
                                                            oid = "1";
                                                            break;
                                                        case "company":
                                                            oid = "7";
                                                            break;
                                                    }
                                                }
                                            }
                                        }

                                        // The bare prefix is kept for the per-organisation loop.
                                        // For organisation "5" and prefix "1", oid becomes
                                        // "1.2.5", while organisation "1" keeps just "1".
                                        string oidprefix = oid;
                                        if (_orgid != "1")
                                        {
                                            oid += ".2." + _orgid;
                                        }

                                        // Mirrors the organisation update above. Each listed id
                                        // gets its own "<prefix>.2.<id>" value, except id "1",
                                        // which uses the prefix alone.
                                        if (hidOrgChart.Value == "true" && hidOrg.Value != "")
                                        {
                                            string[] orgna = hidOrg.Value.Split(',');
                                            for (int k = 0; k < orgna.Length; k++)
                                            {
                                                string orgoid = oidprefix;
                                                if (orgna[k] != "1")
                                                {
                                                    orgoid = oidprefix + ".2." + orgna[k];
                                                }
                                                UserStatistics.UpdateUserSessionTimeout(orgoid, ddl.SelectedItem.Value);
                                            }
                                        }
                                        else
                                        {
                                            UserStatistics.UpdateUserSessionTimeout(oid, ddl.SelectedItem.Value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // This runs for every dropdown, including the session timeout one, so the last
                    // write for any dropdown key is its SelectedValue.
                    _value = ddl.SelectedValue;
                    DBO.SetSystemKeyValue(_key, _value, _orgid);
                }
                else if (c.HasControls())
                {
                    this.UpdateControl(c.Controls);
                }
            }
        }
        catch (Exception exp)
        {
            // The message of the first failure is shown in lblinfo, and the remaining controls are
            // left unsaved.
            ErrorMessage.SetErrorMessage(lblinfo, exp.Message, ErrorMessage.MessageType.Error);
        }
    }
    #endregion

    //------------------------------ USER INTERFACE INTERACTION LOGIC -------------------
    #region Protected - UserInterfaceInteractionEvent

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // The org chart flag and the organisation list are kept in hidden fields so that
            // UpdateControl can read them on the later postback.
            hidOrgChart.Value = RequestUtil.GetStringFromQS(Request, "orgchart");
            hidOrg.Value = RequestUtil.GetStringFromQS(Request, "org");
            _orgid = RequestUtil.GetStringFromQS(Request, "id");
            if (_orgid == "") _orgid = "0";

            if (!IsPostBack)
            {

                // A POST that is not a postback comes from script rather than from this form.
                // Whatever its query values, the request ends at Response.End below and no page is
                // rendered.
                if (Request.HttpMethod == "POST")
                {
                    if (RequestUtil.GetStringFromQS(Request, "src") == "Transwitch")
                    {
                        if (RequestUtil.GetStringFromQS(Request, "type") == "ddlskin")
                        {
                            // The matching item is found by its display text, compared
                            // case-insensitively, and its Value is selected. UpdateControl then
                            // saves every control in the form with the values they hold on this
                            // request, because PopulateControl has not run here.
                            string skinvalue = RequestUtil.GetStringFromQS(Request, "sel");
                            DropDownList ddlskin = (DropDownList)Registrationform.FindControl("ddlskin");
                            foreach (ListItem listitem in ddlskin.Items)
                            {
                                if (string.Compare(skinvalue, listitem.Text, true) == 0)
                                {
                                    DropDownList ddlvalue = (DropDownList)Registrationform.FindControl(RequestUtil.GetStringFromQS(Request, "type"));
                                    ddlvalue.SelectedValue = listitem.Value;
                                    UpdateControl(Registrationform.Controls);
                                    break;
                                }
                            }
                        }
                        else if (RequestUtil.GetStringFromQS(Request, "type") == "ddllang")
                        {
                            string langvalue = RequestUtil.GetStringFromQS(Request, "sel");
                            DropDownList ddllang = (DropDownList)Registrationform.FindControl("ddllang");
                            foreach (ListItem listitem in ddllang.Items)
                            {
                                if (string.Compare(langvalue, listitem.Text, true) == 0)
                                {
                                    DropDownList ddlvalue = (DropDownList)Registrationform.FindControl(RequestUtil.GetStringFromQS(Request, "type"));
                                    ddlvalue.SelectedValue = listitem.Value;
                                    UpdateControl(Registrationform.Controls);
                                    break;
                                }
                            }
                        }
                        else if (RequestUtil.GetStringFromQS(Request, "type") == "ddlmltextdir")
                        {
                            string dirvalue = RequestUtil.GetStringFromQS(Request, "sel");
                            DropDownList ddldir = (DropDownList)Registrationform.FindControl("ddlmltextdir");
                            foreach (ListItem listitem in ddldir.Items)
                            {
                                if (string.Compare(dirvalue, listitem.Text, true) == 0)
                                {
                                    DropDownList ddlvalue = (DropDownList)Registrationform.FindControl(RequestUtil.GetStringFromQS(Request, "type"));
                                    ddlvalue.SelectedValue = listitem.Value;
                                    UpdateControl(Registrationform.Controls);
                                    break;
                                }
                            }
                        }
                        else if (RequestUtil.GetStringFromQS(Request, "type") == "chklddefaultalldomainsearch")
                        {
                            CheckBox chk = (CheckBox)Registrationform.FindControl(RequestUtil.GetStringFromQS(Request, "type"));
                            // Only "sel" equal to "1" ticks the box; any other value unticks it
                            // before the save.
                            chk.Checked = (RequestUtil.GetStringFromQS(Request, "sel") == "1") ? true : false;
                            UpdateControl(Registrationform.Controls);
                        }

                    }
                    Response.End();
                }

                // The script accumulators start empty so that PopulateControl's appends build the
                // strings for this request only.
                _ldalllang = "";
                _ldmlang = "";
                _ai = 0;
                _ad = 0;
                _webmailskin = "";
                _webmailskinsel = "";
                PopulateControl(Registrationform.Controls, Radpanelbar1);
                // This resource text is only read on the first load; the logging call with a
                // message is made on the save path below.
                strstring = (string)GetGlobalResourceObject("Translation", "GeneralLog368");
            }
            else
            {
                // The save runs only when the posted tab strip value is "0". Postbacks with any
                // other value neither save nor log.
                if (Request.Form["ctl00$ToolMain$RadTabStrip1"] == "0")
                {
                    UpdateControl(Registrationform.Controls);
                    strstring = (string)GetGlobalResourceObject("Translation", "LogUpdated368");
                    Log.WriteEventLogs444(Session["User"], Request.Url.ToString(), strstring);
                }
            }
        }
        catch (Exception exp)
        {
        }
    }

    /// <summary>
    /// Only a button whose text is exactly "Log off" shows the logout message; every other button
    /// does nothing here.
    /// </summary>
    protected void ToolMain_ButtonClick(object sender, RadToolBarEventArgs e)
    {
        RadToolBarButton button = (RadToolBarButton)e.Item;
        switch (button.Text)
        {
            case "Log off":
                ErrorMessage.SetErrorMessage(lblinfo, (string)GetGlobalResourceObject("Translation", "JavaGeneralLogOut"), ErrorMessage.MessageType.Error);
                break;
            default:
                break;
        }

    }
    #endregion

    //-------------------------- DEFINITION AND IMPLEMENTATION ----------------------------
    #region Private - Properties
    #endregion

    #region Private - Variables

    private System.Configuration.Configuration config = WebConfigurationManager.OpenWebConfiguration("/LMWebAdminV2");

    #endregion

    #region Private - Classes
    #endregion

    #region Private - Functions
    #endregion

    #region Private - Subs
    #endregion

    //------------------------------ USER INTERFACE INTERACTION LOGIC -------------------
    #region Protected - UserInterfaceInteractionEvent
    #endregion
}
