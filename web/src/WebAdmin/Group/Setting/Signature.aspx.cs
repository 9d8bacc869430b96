using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Group_Setting_Signature : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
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
        TorlaNorSettingField<bool> settingidsigenabled = gp.Settings.GetSettingField<bool>("Sign Enabled");
        TorlaNorSettingField<string> settingsigtext = gp.Settings.GetSettingField<string>("Sign Text");
        TorlaNorSettingField<string> settingsigplain = gp.Settings.GetSettingField<string>("Sign Plain");

        chken.Checked = settingidsigenabled.EffectiveValue;
        chken_hiddeninp.Value = chken.Checked ? "checked" : null;
        chken.Disabled = settingidsigenabled.Locked || !settingidsigenabled.OverridingOrInheriting;
        lblchken.Disabled = settingidsigenabled.Locked || !settingidsigenabled.OverridingOrInheriting;
        if (!string.IsNullOrEmpty(settingsigtext.EffectiveValue))
            RadEditor1.Content = settingsigtext.EffectiveValue;
        RadEditor1.EditModes = (settingsigtext.Locked || !settingsigtext.OverridingOrInheriting) ? EditModes.Preview : EditModes.All;
        if (!string.IsNullOrEmpty(settingsigplain.EffectiveValue))
            txt.Value = settingsigplain.EffectiveValue;
        txt.Disabled = settingsigplain.Locked || !settingsigplain.OverridingOrInheriting;

        sinfo1.SetSetting<bool>(settingidsigenabled);
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(settingidsigenabled, Page.User.Identity.Name);
        sinfo2.SetSetting<string>(settingsigtext);
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<string>(settingsigtext, Page.User.Identity.Name);
        sinfo3.SetSetting<string>(settingsigplain);
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<string>(settingsigplain, Page.User.Identity.Name);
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
            SaveSignature(obj);
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
        }
        if (e.Argument == "SaveCurrent2")
            SaveSignature(obj);
        else
            SetData();
    }
    private void SaveSignature(TorlaNorDomainXML obj)
    {
        TorlaNorGroupPolicy gp = ViewState["gpName"] == null ? null : obj.GetGroupPolicy(ViewState["gpName"].ToString());
        if (gp == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionGroupPolicyNotFound;
            return;
        }
        TorlaNorSettingField<bool> settingidsigenabled = gp.Settings.GetSettingField<bool>("Sign Enabled");
        TorlaNorSettingField<string> settingsigtext = gp.Settings.GetSettingField<string>("Sign Text");
        TorlaNorSettingField<string> settingsigplain = gp.Settings.GetSettingField<string>("Sign Plain");

        bool o_val = settingidsigenabled.SettingValue;
        string o_txt = settingsigtext.SettingValue;
        string o_pln = settingsigplain.SettingValue;
        bool[] o_ooi = new bool[] { settingidsigenabled.OverridingOrInheriting, settingsigtext.OverridingOrInheriting, settingsigplain.OverridingOrInheriting };
        bool[] o_lk = new bool[] { settingidsigenabled.Locked, settingsigtext.Locked, settingsigplain.Locked };
        bool[] o_vs = new bool[] { settingidsigenabled.Visible, settingsigtext.Visible, settingsigplain.Visible };
        string[] o_lkby = new string[] { settingidsigenabled.LockedBy, settingsigtext.LockedBy, settingsigplain.LockedBy };
        try
        {
            WebAdmin_Utility.ChangeSetting<bool>(settingidsigenabled, sinfo1, chken_hiddeninp.Value == "checked", false);
            WebAdmin_Utility.ChangeSetting<string>(settingsigtext, sinfo2, RadEditor1.Content, "");
            WebAdmin_Utility.ChangeSetting<string>(settingsigplain, sinfo3, txt.Value, "");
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
            WebAdmin_Utility.RestoreSetting<bool>(settingidsigenabled, o_lk[0], o_ooi[0], o_vs[0], o_lkby[0], o_val);
            WebAdmin_Utility.RestoreSetting<string>(settingsigtext, o_lk[1], o_ooi[1], o_vs[1], o_lkby[1], o_txt);
            WebAdmin_Utility.RestoreSetting<string>(settingsigplain, o_lk[2], o_ooi[2], o_vs[2], o_lkby[2], o_pln);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }
}
