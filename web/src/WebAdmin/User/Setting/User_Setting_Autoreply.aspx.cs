using System;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_User_Setting_Autoreply : CommonPage
{
    protected RadAjaxManager RadAjaxManager1;
    protected RadDatePicker RadDatePicker1;
    protected RadDatePicker RadDatePicker2;
    protected RadEditor RadEditor1;
    protected System.Web.UI.WebControls.RadioButtonList RadioAutoReply;
    protected System.Web.UI.WebControls.RadioButtonList RadioAutoReplyFreq;
    protected System.Web.UI.HtmlControls.HtmlInputCheckBox chkreplyoption1;
    protected System.Web.UI.HtmlControls.HtmlInputHidden chkreplyoption1_hiddeninp;
    protected System.Web.UI.HtmlControls.HtmlGenericControl lblchkreplyopt1;
    protected RadTextBox txtsubject;
    protected WebAdmin_Control_SettingInfo sinfo1;
    protected WebAdmin_Control_SettingInfo sinfo2;
    protected WebAdmin_Control_SettingInfo sinfo3;
    protected WebAdmin_Control_SettingInfo sinfo4;
    protected WebAdmin_Control_SettingInfo sinfo5;
    protected WebAdmin_Control_SettingInfo sinfo6;
    protected WebAdmin_Control_SettingInfo sinfo7;
    protected System.Web.UI.WebControls.CheckBox currStatus;
    protected System.Web.UI.WebControls.Literal currErr;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            RadioAutoReply.Attributes.Add("onclick", "CheckRadioAutoreply()");

            string domain = Request.QueryString["domain"];
            string acc = Request.QueryString["accName"];
            ViewState["domain"] = domain;
            ViewState["accountName"] = acc;
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
                Response.Redirect("~/Logout.aspx", true);

            TransalationTool.Transalate_RadEditor(RadEditor1, GetCurrentCulture());
            SetData();
        }
    }

    /// <summary>
    /// Shows the user's effective autoreply; a field locked (here or above) or inheriting shows disabled.
    /// </summary>
    private void SetData()
    {
        if (ViewState["domain"] == null || ViewState["accountName"] == null)
            return;
        TorlaNorUser user = WebAdmin_Users.GetUser(ViewState["domain"].ToString(), ViewState["accountName"].ToString());
        if (user == null)
            return;

        TorlaNorSettingField<byte> autoreplyenabled = user.Settings.GetSettingField<byte>("Autoreply Enabled");
        TorlaNorSettingField<bool> autoreplydirect = user.Settings.GetSettingField<bool>("Autoreply Reply Direct");
        TorlaNorSettingField<byte> autoreplyfreq = user.Settings.GetSettingField<byte>("Autoreply Frequency");
        TorlaNorSettingField<string> autoreplysubject = user.Settings.GetSettingField<string>("Autoreply Subject");
        TorlaNorSettingField<DateTime> autoreplyfrom = user.Settings.GetSettingField<DateTime>("Autoreply From");
        TorlaNorSettingField<DateTime> autoreplyto = user.Settings.GetSettingField<DateTime>("Autoreply To");
        TorlaNorSettingField<string> autoreplymsg = user.Settings.GetSettingField<string>("Autoreply Msg");

        RadioAutoReply.SelectedIndex = autoreplyenabled.EffectiveValue;
        RadioAutoReply.Enabled = !autoreplyenabled.Locked && autoreplyenabled.OverridingOrInheriting;

        chkreplyoption1.Checked = autoreplydirect.EffectiveValue;
        chkreplyoption1_hiddeninp.Value = chkreplyoption1.Checked ? "checked" : null;
        chkreplyoption1.Disabled = autoreplydirect.Locked || !autoreplydirect.OverridingOrInheriting;
        lblchkreplyopt1.Disabled = autoreplydirect.Locked || !autoreplydirect.OverridingOrInheriting;

        RadioAutoReplyFreq.SelectedIndex = autoreplyfreq.EffectiveValue;
        RadioAutoReplyFreq.Enabled = !autoreplyfreq.Locked && autoreplyfreq.OverridingOrInheriting;

        txtsubject.Text = autoreplysubject.EffectiveValue;
        txtsubject.Enabled = !autoreplysubject.Locked && autoreplysubject.OverridingOrInheriting;

        if (autoreplyfrom.EffectiveValue.Date > RadDatePicker1.MinDate && autoreplyfrom.EffectiveValue.Date < RadDatePicker1.MaxDate)
            RadDatePicker1.SelectedDate = autoreplyfrom.EffectiveValue.Date;
        if (autoreplyto.EffectiveValue.Date > RadDatePicker2.MinDate && autoreplyto.EffectiveValue.Date < RadDatePicker2.MaxDate)
            RadDatePicker2.SelectedDate = autoreplyto.EffectiveValue.Date;

        if (!string.IsNullOrEmpty(autoreplymsg.EffectiveValue))
            RadEditor1.Content = autoreplymsg.EffectiveValue;
        RadEditor1.EditModes = autoreplymsg.Locked || !autoreplymsg.OverridingOrInheriting ? EditModes.Preview : EditModes.Design | EditModes.Html | EditModes.Preview;

        // The dates are only for "send until" (NOSENDUNTIL).
        bool until = autoreplyenabled.EffectiveValue == (byte)AutoReplyType.NOSENDUNTIL;
        SetDateEnabled(RadDatePicker1, until && !autoreplyfrom.Locked && autoreplyfrom.OverridingOrInheriting);
        SetDateEnabled(RadDatePicker2, until && !autoreplyto.Locked && autoreplyto.OverridingOrInheriting);

        sinfo1.SetSetting<byte>(autoreplyenabled);
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(autoreplyenabled, Page.User.Identity.Name);
        sinfo2.SetSetting<bool>(autoreplydirect);
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(autoreplydirect, Page.User.Identity.Name);
        sinfo3.SetSetting<byte>(autoreplyfreq);
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(autoreplyfreq, Page.User.Identity.Name);
        sinfo4.SetSetting<string>(autoreplysubject);
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock<string>(autoreplysubject, Page.User.Identity.Name);
        sinfo5.SetSetting<DateTime>(autoreplyfrom);
        sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock<DateTime>(autoreplyfrom, Page.User.Identity.Name);
        sinfo6.SetSetting<DateTime>(autoreplyto);
        sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock<DateTime>(autoreplyto, Page.User.Identity.Name);
        sinfo7.SetSetting<string>(autoreplymsg);
        sinfo7.EnableLock = WebAdmin_Utility.CanAccessLock<string>(autoreplymsg, Page.User.Identity.Name);
    }

    private static void SetDateEnabled(RadDatePicker picker, bool enabled)
    {
        if (enabled)
        {
            picker.DateInput.Attributes.Remove("disabled");
            picker.BackColor = System.Drawing.Color.Green;
        }
        else
        {
            picker.DateInput.Attributes["disabled"] = "true";
            picker.BackColor = System.Drawing.Color.Red;
        }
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

        SaveAutoreply(obj);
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
    private void SaveAutoreply(TorlaNorDomainXML obj)
    {
        TorlaNorUser user = ViewState["accountName"] == null ? null : obj.GetUser(ViewState["accountName"].ToString());
        if (user == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionUserNotFound;
            return;
        }

        TorlaNorSettingField<byte> autoreplyenabled = user.Settings.GetSettingField<byte>("Autoreply Enabled");
        TorlaNorSettingField<bool> autoreplydirect = user.Settings.GetSettingField<bool>("Autoreply Reply Direct");
        TorlaNorSettingField<byte> autoreplyfreq = user.Settings.GetSettingField<byte>("Autoreply Frequency");
        TorlaNorSettingField<string> autoreplysubject = user.Settings.GetSettingField<string>("Autoreply Subject");
        TorlaNorSettingField<DateTime> autoreplyfrom = user.Settings.GetSettingField<DateTime>("Autoreply From");
        TorlaNorSettingField<DateTime> autoreplyto = user.Settings.GetSettingField<DateTime>("Autoreply To");
        TorlaNorSettingField<string> autoreplymsg = user.Settings.GetSettingField<string>("Autoreply Msg");

        // temporary storage
        byte oldEnabled = autoreplyenabled.SettingValue;
        bool oldDirect = autoreplydirect.SettingValue;
        byte oldFreq = autoreplyfreq.SettingValue;
        string oldSubject = autoreplysubject.SettingValue;
        DateTime oldFrom = autoreplyfrom.SettingValue;
        DateTime oldTo = autoreplyto.SettingValue;
        string oldMsg = autoreplymsg.SettingValue;
        bool[] _OI = { autoreplyenabled.OverridingOrInheriting, autoreplydirect.OverridingOrInheriting, autoreplyfreq.OverridingOrInheriting, autoreplysubject.OverridingOrInheriting, autoreplyfrom.OverridingOrInheriting, autoreplyto.OverridingOrInheriting, autoreplymsg.OverridingOrInheriting };
        bool[] _L = { autoreplyenabled.Locked, autoreplydirect.Locked, autoreplyfreq.Locked, autoreplysubject.Locked, autoreplyfrom.Locked, autoreplyto.Locked, autoreplymsg.Locked };
        bool[] _V = { autoreplyenabled.Visible, autoreplydirect.Visible, autoreplyfreq.Visible, autoreplysubject.Visible, autoreplyfrom.Visible, autoreplyto.Visible, autoreplymsg.Visible };
        string[] _LB = { autoreplyenabled.LockedBy, autoreplydirect.LockedBy, autoreplyfreq.LockedBy, autoreplysubject.LockedBy, autoreplyfrom.LockedBy, autoreplyto.LockedBy, autoreplymsg.LockedBy };

        try
        {
            WebAdmin_Utility.ChangeSetting<byte>(autoreplyenabled, sinfo1, Convert.ToByte(RadioAutoReply.SelectedIndex), (byte)0);
            WebAdmin_Utility.ChangeSetting<bool>(autoreplydirect, sinfo2, chkreplyoption1_hiddeninp.Value == "checked", false);
            WebAdmin_Utility.ChangeSetting<byte>(autoreplyfreq, sinfo3, Convert.ToByte(RadioAutoReplyFreq.SelectedIndex), (byte)1);
            WebAdmin_Utility.ChangeSetting<string>(autoreplysubject, sinfo4, txtsubject.Text, "");
            ChangeSettingDateTime(autoreplyfrom, sinfo5, RadDatePicker1.SelectedDate);
            ChangeSettingDateTime(autoreplyto, sinfo6, RadDatePicker2.SelectedDate);
            WebAdmin_Utility.ChangeSetting<string>(autoreplymsg, sinfo7, RadEditor1.Content, "");

            if (!user.Settings.Save())
                throw new Exception(Resources.Translation.ExceptionFileOperation);
            currStatus.Checked = true;
            currErr.Text = null;
        }
        catch (Exception ex)
        {
            WebAdmin_Utility.RestoreSetting<byte>(autoreplyenabled, _L[0], _OI[0], _V[0], _LB[0], oldEnabled);
            WebAdmin_Utility.RestoreSetting<bool>(autoreplydirect, _L[1], _OI[1], _V[1], _LB[1], oldDirect);
            WebAdmin_Utility.RestoreSetting<byte>(autoreplyfreq, _L[2], _OI[2], _V[2], _LB[2], oldFreq);
            WebAdmin_Utility.RestoreSetting<string>(autoreplysubject, _L[3], _OI[3], _V[3], _LB[3], oldSubject);
            WebAdmin_Utility.RestoreSetting<DateTime>(autoreplyfrom, _L[4], _OI[4], _V[4], _LB[4], oldFrom);
            WebAdmin_Utility.RestoreSetting<DateTime>(autoreplyto, _L[5], _OI[5], _V[5], _LB[5], oldTo);
            WebAdmin_Utility.RestoreSetting<string>(autoreplymsg, _L[6], _OI[6], _V[6], _LB[6], oldMsg);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }

    // The dates are written only for "send until" with a date picked.
    private void ChangeSettingDateTime(TorlaNorSettingField<DateTime> s, WebAdmin_Control_SettingInfo sinfo, DateTime? val)
    {
        bool until = RadioAutoReply.SelectedIndex == (int)AutoReplyType.NOSENDUNTIL && val.HasValue;
        WebAdmin_Utility.ChangeSetting<DateTime>(s, sinfo, until ? val.Value : s.SettingValue, DateTime.MinValue);
    }
}
