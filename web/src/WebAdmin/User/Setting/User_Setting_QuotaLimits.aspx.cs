using System;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_User_Setting_QuotaLimits : CommonPage
{
    protected RadAjaxManager RadAjaxManager1;
    protected RadNumericTextBox txtmboxsize;
    protected RadNumericTextBox txtwarnth;
    protected RadNumericTextBox txtincint;
    protected RadNumericTextBox txtincext;
    protected RadNumericTextBox txtoutint;
    protected RadNumericTextBox txtoutext;
    protected RadComboBox DropDownLimitsAction;
    protected WebAdmin_Control_SettingInfo sinfo1;
    protected WebAdmin_Control_SettingInfo sinfo2;
    protected WebAdmin_Control_SettingInfo sinfo3;
    protected WebAdmin_Control_SettingInfo sinfo4;
    protected WebAdmin_Control_SettingInfo sinfo5;
    protected WebAdmin_Control_SettingInfo sinfo6;
    protected WebAdmin_Control_SettingInfo sinfo7;
    protected System.Web.UI.WebControls.CheckBox currStatus;
    protected System.Web.UI.WebControls.Literal currErr;

    // The quota fields of a user, in the order of their text boxes and SettingInfo controls (sinfo1 to sinfo6).
    private static readonly string[] Fields = { "MailBox Quota", "MailBox Quota Warning Threshold", "Incoming Internal Limit", "Incoming External Limit", "Outgoing Internal Limit", "Outgoing External Limit" };

    private RadNumericTextBox[] Boxes { get { return new RadNumericTextBox[] { txtmboxsize, txtwarnth, txtincint, txtincext, txtoutint, txtoutext }; } }

    private WebAdmin_Control_SettingInfo[] Infos { get { return new WebAdmin_Control_SettingInfo[] { sinfo1, sinfo2, sinfo3, sinfo4, sinfo5, sinfo6 }; } }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            string acc = Request.QueryString["accName"];
            ViewState["domain"] = domain;
            ViewState["accountName"] = acc;
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
                Response.Redirect("~/Logout.aspx", true);

            WebAdmin_Setting.LoadQuotaLimitsAction(DropDownLimitsAction);
            SetData();
        }
    }

    /// <summary>
    /// Shows the user's effective values; a field locked (here or above) or inheriting shows disabled.
    /// </summary>
    private void SetData()
    {
        if (ViewState["domain"] == null || ViewState["accountName"] == null)
            return;
        TorlaNorUser user = WebAdmin_Users.GetUser(ViewState["domain"].ToString(), ViewState["accountName"].ToString());
        if (user == null)
            return;

        for (int i = 0; i < Fields.Length; i++)
        {
            TorlaNorSettingFieldMaximumLimitInt f = user.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(Fields[i]);
            Boxes[i].Text = f.EffectiveValue.ToString();
            Boxes[i].Enabled = !f.Locked && f.OverridingOrInheriting;
            Infos[i].SetSetting<int>(f);
            Infos[i].EnableLock = WebAdmin_Utility.CanAccessLock(f, Page.User.Identity.Name);
        }
        TorlaNorSettingField<byte> action = user.Settings.GetSettingField<byte>("MailBox Quota Limits Action");
        DropDownLimitsAction.SelectedIndex = action.EffectiveValue;
        DropDownLimitsAction.Enabled = !action.Locked && action.OverridingOrInheriting;
        sinfo7.SetSetting<byte>(action);
        sinfo7.EnableLock = WebAdmin_Utility.CanAccessLock(action, Page.User.Identity.Name);
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (e.Argument != "SaveCurrent1" && e.Argument != "SaveCurrent2")
            return;
        TorlaNorDomainXML obj = ViewState["domain"] == null ? null : WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (obj == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }

        SaveQuotaLimits(obj);
        if (e.Argument == "SaveCurrent2")
            return;
        if (currStatus.Checked)
        {
            currStatus.Checked = false;
            RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
        }
        else
            RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
        SetData();
    }

    /// <summary>
    /// Saves the page's values to the user; on a failure every field is put back and the error left in currErr.
    /// </summary>
    private void SaveQuotaLimits(TorlaNorDomainXML obj)
    {
        TorlaNorUser user = ViewState["accountName"] == null ? null : obj.GetUser(ViewState["accountName"].ToString());
        if (user == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionUserNotFound;
            return;
        }

        TorlaNorSettingFieldMaximumLimitInt[] fields = new TorlaNorSettingFieldMaximumLimitInt[Fields.Length];
        for (int i = 0; i < Fields.Length; i++)
            fields[i] = user.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>(Fields[i]);
        TorlaNorSettingField<byte> action = user.Settings.GetSettingField<byte>("MailBox Quota Limits Action");

        // The state before the change, to restore when it fails (index 6 is the action).
        int[] temps = new int[Fields.Length];
        bool[] tempbO = new bool[Fields.Length + 1], tempbL = new bool[Fields.Length + 1], tempbV = new bool[Fields.Length + 1];
        string[] temps2 = new string[Fields.Length + 1];
        for (int i = 0; i < Fields.Length; i++)
        {
            temps[i] = fields[i].SettingValue;
            tempbO[i] = fields[i].OverridingOrInheriting; tempbL[i] = fields[i].Locked; tempbV[i] = fields[i].Visible; temps2[i] = fields[i].LockedBy;
        }
        byte tempa = action.SettingValue;
        tempbO[6] = action.OverridingOrInheriting; tempbL[6] = action.Locked; tempbV[6] = action.Visible; temps2[6] = action.LockedBy;

        try
        {
            // An empty box keeps the effective value.
            for (int i = 0; i < Fields.Length; i++)
                WebAdmin_Utility.ChangeSetting<int>(fields[i], Infos[i], String.IsNullOrEmpty(Boxes[i].Text) ? fields[i].EffectiveValue : Convert.ToInt32(Boxes[i].Text), 0);
            WebAdmin_Utility.ChangeSetting<byte>(action, sinfo7, Convert.ToByte(DropDownLimitsAction.SelectedIndex), 0);

            if (!user.Settings.Save())
                throw new Exception(Resources.Translation.ExceptionFileOperation);
            currStatus.Checked = true;
            currErr.Text = null;
        }
        catch (Exception ex)
        {
            for (int i = 0; i < Fields.Length; i++)
                WebAdmin_Utility.RestoreSetting<int>(fields[i], tempbL[i], tempbO[i], tempbV[i], temps2[i], temps[i]);
            WebAdmin_Utility.RestoreSetting<byte>(action, tempbL[6], tempbO[6], tempbV[6], temps2[6], tempa);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }
}
