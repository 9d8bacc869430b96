/*
 * Shows and edits a domain's webmail character-set settings and mail-signature option in an
 * ASP.NET admin page. Page_Load sends the request to the registration or upgrade page when the
 * domain database is missing, outdated or being upgraded. On the first GET it clears a session
 * "changed" flag and fills the controls from the domain settings and webmail limit queries. The
 * change handlers raise that flag, and the Apply and signature buttons call SaveData only when it
 * is set, then redirect. SaveData gathers values into a Hashtable for DMSetting.UpdateDMSetting
 * and writes a log entry only when the update succeeds.
 */
using System; 
using System.Web; 
using System.Web.UI; 
using System.Web.UI.WebControls; 
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;

public partial class WebAdmin_Domain_Setting_Webmail : System.Web.UI.Page
{
    #region Page Event Handler

    /// <summary>
    /// Load data once.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.Redirect with a single argument ends the response, so no later step runs for a
        // missing or outdated database.
        if (!DMInfo.ExistDMDb())
            Response.Redirect(ConstValue.BROWSER_REGDM_PATH);

        if ((DMInfo.DBVersion != ConstValue.CurrentVer) || DMInfo.Upgrading)
            Response.Redirect(ConstValue.BROWSER_UPGRADE_PATH);

        if (!IsPostBack)
        {
            // Resetting the flag on the first GET means a true value left from an earlier visit
            // cannot make Apply save values the user never changed.
            Session["Webmail_Config"] = false;
            LoadData();
        }
    }

    /// <summary>
    /// Save data or just redirect page.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnApply_Click(Object sender, ImageClickEventArgs e)
    {
        // Needs the flag set by Page_Load in this session; unboxing a missing entry to Boolean
        // would throw.
        if ((Boolean)Session["Webmail_Config"] == true)
            SaveData();

        Response.Redirect("setting.aspx", true);
    }

    /// <summary>
    /// Just redirect page.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnBack_Click(Object sender, ImageClickEventArgs e)
    {
        // The flag is dropped because leaving by Back discards any edits.
        Session.Remove("Webmail_Config");
        Response.Redirect("setting.aspx", true);
    }

    #endregion

    #region Method
    /// <summary>
    /// Save data of the page controls to Domain DB.
    /// </summary>
    void SaveData()
    {
        Hashtable htSettings = new Hashtable();

        // Settings are only collected when the method list is shown; otherwise an empty table is
        // sent to UpdateDMSetting.
        if (rdbtnlstCsetMethod.Visible == true)
        {
            htSettings["rdbtnlstCsetMethod"] = rdbtnlstCsetMethod.SelectedValue;

            //Check value
            if (rdbtnlstCsetMethod.SelectedValue == "1")
            {
                string strRegValue = "";
                string strRegOriValue = "";
                string strCOSJudge;

                //WM_USECHARSET
                strRegOriValue = txtUseCharset.Text.Trim();
                strRegValue = strRegOriValue.Replace(" ", "");

                // Empty input shows the error text and returns, so nothing is saved and no log
                // entry is written.
                if (strRegValue == "")
                {
                    strRegValue = "0";
                    lbUseCharMsg.Text = lbError.Text;
                    lbUseCharMsg.CssClass = "tdCollectionError";
                    return;
                }
                else if (strRegValue.Length > 8)
                {
                    // Values longer than 8 characters return without a message or a save.
                    return;
                }
                else if (strRegValue.Length < 8)
                    strCOSJudge = "0";
                else
                    strCOSJudge = strRegValue.Substring(0, 1);

                // The space-stripped value is written back so the box shows exactly what is
                // stored.
                this.txtUseCharset.Text = strRegValue;
                htSettings["WM_USECHARSET"] = strRegValue;

                //WM_HTCSET
                strRegOriValue = txtHTCset.Text.Trim();
                strRegValue = strRegOriValue.Replace(" ", "");
                this.txtHTCset.Text = strRegValue;
                htSettings["WM_HTCSET"] = strRegValue;

                //WM_DEFHTCSET
                if (strCOSJudge == "1")
                {
                    strRegOriValue = txtDefHTCset.Text.Trim();
                    strRegValue = strRegOriValue.Replace(" ", "");

                    // An oversized default aborts the save, although the earlier boxes already
                    // show their normalized text.
                    if (strRegValue.Length > 8)
                        return;
                }
                else
                    strRegValue = "";

                this.txtDefHTCset.Text = strRegValue;
                htSettings["WM_DEFHTCSET"] = strRegValue;
            }
            else
            {
                // Any method other than "1" stores "0", and WM_HTCSET and WM_DEFHTCSET are not
                // included in the update. LoadData maps "0" back to method 2.
                htSettings["WM_USECHARSET"] = "0";
            }
        }

        // On failure the rollback text is shown and the log step is skipped.
        if (!DMSetting.UpdateDMSetting(htSettings))
        {
            lbUseCharMsg.Text = lbRollBackError.Text;
            lbUseCharMsg.CssClass = "tdCollectionError";
            return;
        }

        DMLog.WriteToDMLog(ConstValue.DM_LOG_OP_EDIT, DMSetting.EDITDM_LOGINIFO, lbLogFuncRoot.Text + "-" + lbLogFuncName.Text, null, null, null, null);
    }

    /// <summary>
    /// Load data of Domain DB into the page controls.
    /// </summary>
    void LoadData()
    {
        String strUseCharset = "", strHTCset = "", strDefHTCset = "", strMailSignSet = ""; 
        int nSetting_maillist_maxnum, nMail_maxnum, settingRadiobuttonlistCsetMethod;
        DataSet dsInfo = null;
        DataSet dsSetting = null;

        if (!DMInfo.GetWebMailLimitNum(DMInfo.EditDMID, out dsInfo))
            Response.Redirect(ConstValue.BROWSER_ERR_PATH);

        if (!DMSetting.GetDMSetting(out dsSetting))
            Response.Redirect(ConstValue.BROWSER_ERR_PATH);

        // Only the first row of the first table is read. DBNull leaves the empty defaults in
        // place.
        if (dsSetting.Tables[0].Rows[0]["WM_DEFHTCSET"] != DBNull.Value)
        {
            strDefHTCset = dsSetting.Tables[0].Rows[0]["WM_DEFHTCSET"].ToString();
        }

        if (dsSetting.Tables[0].Rows[0]["WM_USECHARSET"] != DBNull.Value)
        {
            strUseCharset = dsSetting.Tables[0].Rows[0]["WM_USECHARSET"].ToString();
        }

        if (dsSetting.Tables[0].Rows[0]["WM_HTCSET"] != DBNull.Value)
        {
            strHTCset = dsSetting.Tables[0].Rows[0]["WM_HTCSET"].ToString();
        }

        if (dsSetting.Tables[0].Rows[0]["WM_ADDSIGNUSER"] != DBNull.Value)
        {
            strMailSignSet = dsSetting.Tables[0].Rows[0]["WM_ADDSIGNUSER"].ToString();
        }

        // The stored charset picks the radio value: "0" gives 2, "" gives 0, and anything else
        // gives 1.
        if (strUseCharset.Equals("0"))
        {
            settingRadiobuttonlistCsetMethod = 2;
        }
        else if (strUseCharset.Equals(""))
        {
            settingRadiobuttonlistCsetMethod = 0;
        }
        else
        {
            settingRadiobuttonlistCsetMethod = 1;
        }

        // Int32.Parse throws if the limit columns are not numeric.
        nSetting_maillist_maxnum = Int32.Parse(dsInfo.Tables[0].Rows[0]["WM_GROUP"].ToString());
        nMail_maxnum = Int32.Parse(dsInfo.Tables[0].Rows[0]["WM_USER"].ToString());

        txtUseCharset.Text = strUseCharset;
        txtHTCset.Text = strHTCset;
        txtDefHTCset.Text = strDefHTCset;
        rdbtnlstCsetMethod.SelectedValue = settingRadiobuttonlistCsetMethod.ToString();
        // A stored limit of 0 is replaced by the UNLIMITED count.
        if (nSetting_maillist_maxnum == 0)
            nSetting_maillist_maxnum = _ML.Discretion.ResourceLimit.Count.UNLIMITED;

        // Escaped before display because the label text is rendered as markup.
        labelMaxSigMailNum.Text = System.Security.SecurityElement.Escape("" + dsSetting.Tables[0].Rows[0]["WM_SIGNLIMIT"]);

        if (nMail_maxnum == 0)
            nMail_maxnum = _ML.Discretion.ResourceLimit.Count.UNLIMITED;
        // The limits reach the data source as default insert parameters, not as control values.
        dsMail_maxnum.InsertParameters["ResourceLimit"].DefaultValue = Convert.ToString(nMail_maxnum);
        dsMail_maxnum.InsertParameters["ResourceLimit_Group"].DefaultValue = Convert.ToString(nSetting_maillist_maxnum);


        string strAddSignUser = strMailSignSet;
        if (strAddSignUser.Length > 0)
        {
            radbuttonlistMailSignSet.SelectedValue = strAddSignUser;
            // The item is also marked Selected explicitly once the assignment has matched the
            // stored value.
            if (radbuttonlistMailSignSet.SelectedValue.Equals(strAddSignUser))
                radbuttonlistMailSignSet.Items.FindByValue(strAddSignUser).Selected = true;
        }
        else
        {
            // No stored signature setting selects the "0" item.
            radbuttonlistMailSignSet.SelectedValue = "0";
            radbuttonlistMailSignSet.Items.FindByValue("0").Selected = true;
        }
        
    }
    #endregion

    /// <summary>
    /// Change Ischanged value
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void RadTextBoxChanged(Object sender, EventArgs e)
    {
        Session["Webmail_Config"] = true;
    }

    /// <summary>
    /// This overload lets numeric text box change events raise the same flag as plain text boxes.
    /// </summary>
    protected void RadTextBoxChanged(Object sender, NumericTextBoxEventArgs e)
    {
        Session["Webmail_Config"] = true;
    }

    protected void btnMailSign_Click(Object sender, ImageClickEventArgs e)
    {
        if ((Boolean)Session["Webmail_Config"] == true)
            SaveData();

        // The redirect runs after SaveData returns, whichever path it returned by.
        Response.Redirect("MailSignature.aspx", true);
    }

}//WebAdmin_Domain_Setting_Webmail
