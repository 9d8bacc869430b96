using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Group_Setting_Autoreply : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            RadioAutoReply.Attributes.Add("onclick", "CheckRadioAutoreply()");
            string domain = Request.QueryString["domain"];
            string gpName = Request.QueryString["gpName"];
            ViewState["domain"] = domain;
            ViewState["gpName"] = gpName;
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
                Response.Redirect("~/Logout.aspx", true);
            TransalationTool.Transalate_RadEditor(RadEditor1, GetCurrentCulture());
            SetData();
        }
    }
    private void SetData()
    {
        if (ViewState["domain"] == null || ViewState["gpName"] == null)
            return;
        TorlaNorGroupPolicy gp = WebAdmin_Group.GetGroupPolicy(ViewState["domain"].ToString(), ViewState["gpName"].ToString());
        if (gp == null)
            return;
        TorlaNorSettingField<byte> autoreplyenabled = gp.Settings.GetSettingField<byte>("Autoreply Enabled");
        TorlaNorSettingField<bool> autoreplydirect = gp.Settings.GetSettingField<bool>("Autoreply Reply Direct");
        TorlaNorSettingField<byte> autoreplyfreq = gp.Settings.GetSettingField<byte>("Autoreply Frequency");
        TorlaNorSettingField<string> autoreplysubject = gp.Settings.GetSettingField<string>("Autoreply Subject");
        TorlaNorSettingField<DateTime> autoreplyfrom = gp.Settings.GetSettingField<DateTime>("Autoreply From");
        TorlaNorSettingField<DateTime> autoreplyto = gp.Settings.GetSettingField<DateTime>("Autoreply To");
        TorlaNorSettingField<string> autoreplymsg = gp.Settings.GetSettingField<string>("Autoreply Msg");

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

        // The dates are editable only for "send until".
        bool sendUntil = autoreplyenabled.EffectiveValue == (byte)AutoReplyType.NOSENDUNTIL;
        SetDatePicker(RadDatePicker1, !sendUntil || autoreplyfrom.Locked || !autoreplyfrom.OverridingOrInheriting);
        SetDatePicker(RadDatePicker2, !sendUntil || autoreplyto.Locked || !autoreplyto.OverridingOrInheriting);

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
    private void SetDatePicker(RadDatePicker picker, bool disabled)
    {
        if (disabled)
        {
            picker.DateInput.Attributes["disabled"] = "true";
            picker.BackColor = System.Drawing.Color.Red;
        }
        else
        {
            picker.DateInput.Attributes.Remove("disabled");
            picker.BackColor = System.Drawing.Color.Green;
        }
    }
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
            return;
        if (ViewState["domain"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }
        TorlaNorDomainXML obj = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (obj == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }
        if (e.Argument == "SaveCurrent1")
        {
            SaveAutoreply(obj);
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
        }
        if (e.Argument == "SaveCurrent2")
            SaveAutoreply(obj);
        else
            SetData();
    }
    private void SaveAutoreply(TorlaNorDomainXML obj)
    {
        TorlaNorGroupPolicy gp = ViewState["gpName"] == null ? null : obj.GetGroupPolicy(ViewState["gpName"].ToString());
        if (gp == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionGroupPolicyNotFound;
            return;
        }
        TorlaNorSettingField<byte> autoreplyenabled = gp.Settings.GetSettingField<byte>("Autoreply Enabled");
        TorlaNorSettingField<bool> autoreplydirect = gp.Settings.GetSettingField<bool>("Autoreply Reply Direct");
        TorlaNorSettingField<byte> autoreplyfreq = gp.Settings.GetSettingField<byte>("Autoreply Frequency");
        TorlaNorSettingField<string> autoreplysubject = gp.Settings.GetSettingField<string>("Autoreply Subject");
        TorlaNorSettingField<DateTime> autoreplyfrom = gp.Settings.GetSettingField<DateTime>("Autoreply From");
        TorlaNorSettingField<DateTime> autoreplyto = gp.Settings.GetSettingField<DateTime>("Autoreply To");
        TorlaNorSettingField<string> autoreplymsg = gp.Settings.GetSettingField<string>("Autoreply Msg");

        byte oldEnabled = autoreplyenabled.SettingValue;
        bool oldDirect = autoreplydirect.SettingValue;
        byte oldFreq = autoreplyfreq.SettingValue;
        string oldSubject = autoreplysubject.SettingValue;
        DateTime oldFrom = autoreplyfrom.SettingValue;
        DateTime oldTo = autoreplyto.SettingValue;
        string oldMsg = autoreplymsg.SettingValue;
        bool[] _OI = new bool[] { autoreplyenabled.OverridingOrInheriting, autoreplydirect.OverridingOrInheriting, autoreplyfreq.OverridingOrInheriting, autoreplysubject.OverridingOrInheriting, autoreplyfrom.OverridingOrInheriting, autoreplyto.OverridingOrInheriting, autoreplymsg.OverridingOrInheriting };
        bool[] _L = new bool[] { autoreplyenabled.Locked, autoreplydirect.Locked, autoreplyfreq.Locked, autoreplysubject.Locked, autoreplyfrom.Locked, autoreplyto.Locked, autoreplymsg.Locked };
        bool[] _V = new bool[] { autoreplyenabled.Visible, autoreplydirect.Visible, autoreplyfreq.Visible, autoreplysubject.Visible, autoreplyfrom.Visible, autoreplyto.Visible, autoreplymsg.Visible };
        string[] _LB = new string[] { autoreplyenabled.LockedBy, autoreplydirect.LockedBy, autoreplyfreq.LockedBy, autoreplysubject.LockedBy, autoreplyfrom.LockedBy, autoreplyto.LockedBy, autoreplymsg.LockedBy };

        try
        {
            WebAdmin_Utility.ChangeSetting<byte>(autoreplyenabled, sinfo1, Convert.ToByte(RadioAutoReply.SelectedIndex), (byte)0);
            WebAdmin_Utility.ChangeSetting<bool>(autoreplydirect, sinfo2, chkreplyoption1_hiddeninp.Value == "checked", false);
            WebAdmin_Utility.ChangeSetting<byte>(autoreplyfreq, sinfo3, Convert.ToByte(RadioAutoReplyFreq.SelectedIndex), (byte)1);
            WebAdmin_Utility.ChangeSetting<string>(autoreplysubject, sinfo4, txtsubject.Text, "");
            // The dates are saved only for "send until" and when one is chosen.
            bool sendUntil = RadioAutoReply.SelectedIndex == (int)AutoReplyType.NOSENDUNTIL;
            WebAdmin_Utility.ChangeSetting<DateTime>(autoreplyfrom, sinfo5, sendUntil && RadDatePicker1.SelectedDate.HasValue ? RadDatePicker1.SelectedDate.Value : autoreplyfrom.SettingValue, DateTime.MinValue);
            WebAdmin_Utility.ChangeSetting<DateTime>(autoreplyto, sinfo6, sendUntil && RadDatePicker2.SelectedDate.HasValue ? RadDatePicker2.SelectedDate.Value : autoreplyto.SettingValue, DateTime.MinValue);
            WebAdmin_Utility.ChangeSetting<string>(autoreplymsg, sinfo7, RadEditor1.Content, "");
            if (gp.Settings.Save())
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
                throw new Exception(Resources.Translation.ExceptionFileOperation);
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
}
