using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;

public partial class WebAdmin_Group_Setting_Webmail : CommonPage
{
    private delegate void SaveCurrent();
    private delegate void SetDataDelegate(TorlaNorGroupPolicy e);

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
            {
                Response.Redirect("~/Logout.aspx", true);
            }

            WebAdmin_Setting.LoadTimeZone(DropDownTimezone);
            WebAdmin_Setting.LoadTheme(DropDownTheme);
            WebAdmin_Setting.LoadLanguage(DropDownLanguage);

            SetData();
        }
    }

    private void SetData()
    {
        if ((ViewState["domain"] == null) || (ViewState["gpName"] == null))
        {
            return;
        }

        TorlaNorGroupPolicy gp = WebAdmin_Group.GetGroupPolicy((string)ViewState["domain"], (string)ViewState["gpName"]);

        if (gp == null)
        {
            return;
        }

        SetDataGeneral(gp);
        SetDataReading(gp);
        SetDataSending(gp);
        SetDataComposing(gp);
        SetDataMiscellaneous(gp);
    }

    private void SetDataGeneral(TorlaNorGroupPolicy d)
    {
        TorlaNorSettingField<byte> s1 = d.Settings.GetSettingField<byte>("Webmail Gen Initial Page");
        TorlaNorSettingField<byte> s2 = d.Settings.GetSettingField<byte>("Webmail Gen TimeZone");
        TorlaNorSettingField<string> s3 = d.Settings.GetSettingField<string>("Webmail Gen Skin");
        TorlaNorSettingField<string> s4 = d.Settings.GetSettingField<string>("Webmail Gen Language");

        RadioInitOption.SelectedIndex = ((s1.EffectiveValue > 0) && (s1.EffectiveValue < 3)) ? s1.EffectiveValue - 1 : 1;
        RadioInitOption.Enabled = !(s1.Locked | !s1.OverridingOrInheriting);

        DropDownTimezone.SelectedIndex = s2.EffectiveValue;
        DropDownTimezone.Enabled = !(s2.Locked | !s2.OverridingOrInheriting);

        RadComboBoxItem item;
        if (s3.EffectiveValue == "Default")
        {
            item = DropDownTheme.Items.FindItemByText("TorlaNor!");
        }
        else
        {
            item = DropDownTheme.Items.FindItemByText(s3.EffectiveValue);
        }

        int i = DropDownTheme.Items.IndexOf(item);
        DropDownTheme.SelectedIndex = i < 0 ? 0 : i;
        DropDownTheme.Enabled = !(s3.Locked | !s3.OverridingOrInheriting);

        RadComboBoxItem item2 = DropDownLanguage.Items.FindItemByValue(s4.EffectiveValue);
        int j = DropDownLanguage.Items.IndexOf(item2);
        DropDownLanguage.SelectedIndex = j < 0 ? 0 : j;
        DropDownLanguage.Enabled = !(s4.Locked | !s4.OverridingOrInheriting);

        sinfogen1.SetSetting(s1);
        sinfogen1.EnableLock = WebAdmin_Utility.CanAccessLock(s1, Page.User.Identity.Name);

        sinfogen2.SetSetting(s2);
        sinfogen2.EnableLock = WebAdmin_Utility.CanAccessLock(s2, Page.User.Identity.Name);

        sinfogen3.SetSetting(s3);
        sinfogen3.EnableLock = WebAdmin_Utility.CanAccessLock(s3, Page.User.Identity.Name);

        sinfogen4.SetSetting(s4);
        sinfogen4.EnableLock = WebAdmin_Utility.CanAccessLock(s4, Page.User.Identity.Name);
    }

    private void SetDataReading(TorlaNorGroupPolicy d)
    {
        TorlaNorSettingField<ushort> s1 = d.Settings.GetSettingField<ushort>("Webmail Read Msg Per Page");
        TorlaNorSettingField<byte> s2 = d.Settings.GetSettingField<byte>("Webmail Read Sort Field");
        TorlaNorSettingField<bool> s3 = d.Settings.GetSettingField<bool>("Webmail Read Sort Dir");
        TorlaNorSettingField<byte> s4 = d.Settings.GetSettingField<byte>("Webmail Read Check Fre");
        TorlaNorSettingField<byte> s5 = d.Settings.GetSettingField<byte>("Webmail Read Alert");
        TorlaNorSettingField<byte> s6 = d.Settings.GetSettingField<byte>("Webmail Read Pre Pane Location");
        TorlaNorSettingField<bool> s7 = d.Settings.GetSettingField<bool>("Webmail Read Auto Pre");
        TorlaNorSettingField<bool> s8 = d.Settings.GetSettingField<bool>("Webmail Read Plain Text");
        TorlaNorSettingField<bool> s9 = d.Settings.GetSettingField<bool>("Webmail Read Disp Img Att");
        TorlaNorSettingField<bool> s10 = d.Settings.GetSettingField<bool>("Webmail Read Disp Txt Att");

        RadComboBoxItem item = DropDownPageCount.Items.FindItemByText(s1.EffectiveValue.ToString());
        int i = DropDownPageCount.Items.IndexOf(item);
        DropDownPageCount.SelectedIndex = i < 0 ? 1 : i;
        DropDownPageCount.Enabled = !(s1.Locked | !s1.OverridingOrInheriting);

        DropDownSortFolder.SelectedIndex = ((s2.EffectiveValue > 0) && (s2.EffectiveValue < 10)) ? s2.EffectiveValue - 1 : 5;
        DropDownSortFolder.Enabled = !(s2.Locked | !s2.OverridingOrInheriting);

        DropDownSortDir.SelectedIndex = s3.EffectiveValue ? 1 : 0;
        DropDownSortDir.Enabled = !(s3.Locked | !s3.OverridingOrInheriting);

        item = DropDownCheckMailFreq.Items.FindItemByText(s4.EffectiveValue.ToString());
        i = DropDownCheckMailFreq.Items.IndexOf(item);
        DropDownCheckMailFreq.SelectedIndex = i < 0 ? 1 : i;
        DropDownCheckMailFreq.Enabled = !(s4.Locked | !s4.OverridingOrInheriting);

        RadioAlertOption.SelectedIndex = ((s5.EffectiveValue > 0) && (s5.EffectiveValue < 5)) ? s5.EffectiveValue - 1 : 2;
        RadioAlertOption.Enabled = !(s5.Locked | !s5.OverridingOrInheriting);

        RadioPaneOption.SelectedIndex = ((s6.EffectiveValue > 0) && (s6.EffectiveValue < 4)) ? s6.EffectiveValue - 1 : 0;
        RadioPaneOption.Enabled = !(s6.Locked | !s6.OverridingOrInheriting);

        chkautopre.Checked = s7.EffectiveValue;
        chkautopre_hiddeninp.Value = chkautopre.Checked ? "checked" : null;
        chkautopre.Disabled = s7.Locked | !s7.OverridingOrInheriting;
        lblchkautopre.Disabled = s7.Locked | !s7.OverridingOrInheriting;

        chkplaintext.Checked = s8.EffectiveValue;
        chkplaintext_hiddeninp.Value = chkplaintext.Checked ? "checked" : null;
        chkplaintext.Disabled = s8.Locked | !s8.OverridingOrInheriting;
        lblchkplaintext.Disabled = s8.Locked | !s8.OverridingOrInheriting;

        chkdispimg.Checked = s9.EffectiveValue;
        chkdispimg_hiddeninp.Value = chkdispimg.Checked ? "checked" : null;
        chkdispimg.Disabled = s9.Locked | !s9.OverridingOrInheriting;
        lblchkdispimg.Disabled = s9.Locked | !s9.OverridingOrInheriting;

        chkdisptxt.Checked = s10.EffectiveValue;
        chkdisptxt_hiddeninp.Value = chkdisptxt.Checked ? "checked" : null;
        chkdisptxt.Disabled = s10.Locked | !s10.OverridingOrInheriting;
        lblchkdisptxt.Disabled = s10.Locked | !s10.OverridingOrInheriting;

        sinforead1.SetSetting(s1);
        sinforead1.EnableLock = WebAdmin_Utility.CanAccessLock(s1, Page.User.Identity.Name);

        sinforead2.SetSetting(s2);
        sinforead2.EnableLock = WebAdmin_Utility.CanAccessLock(s2, Page.User.Identity.Name);

        sinforead3.SetSetting(s3);
        sinforead3.EnableLock = WebAdmin_Utility.CanAccessLock(s3, Page.User.Identity.Name);

        sinforead4.SetSetting(s4);
        sinforead4.EnableLock = WebAdmin_Utility.CanAccessLock(s4, Page.User.Identity.Name);

        sinforead5.SetSetting(s5);
        sinforead5.EnableLock = WebAdmin_Utility.CanAccessLock(s5, Page.User.Identity.Name);

        sinforead6.SetSetting(s6);
        sinforead6.EnableLock = WebAdmin_Utility.CanAccessLock(s6, Page.User.Identity.Name);

        sinforead7.SetSetting(s7);
        sinforead7.EnableLock = WebAdmin_Utility.CanAccessLock(s7, Page.User.Identity.Name);

        sinforead8.SetSetting(s8);
        sinforead8.EnableLock = WebAdmin_Utility.CanAccessLock(s8, Page.User.Identity.Name);

        sinforead9.SetSetting(s9);
        sinforead9.EnableLock = WebAdmin_Utility.CanAccessLock(s9, Page.User.Identity.Name);

        sinforead10.SetSetting(s10);
        sinforead10.EnableLock = WebAdmin_Utility.CanAccessLock(s10, Page.User.Identity.Name);
    }

    private void SetDataSending(TorlaNorGroupPolicy d)
    {
        TorlaNorSettingField<bool> s1 = d.Settings.GetSettingField<bool>("Webmail Send Save To Sent Items");
        TorlaNorSettingField<bool> s2 = d.Settings.GetSettingField<bool>("Webmail Send Auto Add To Addr Book");

        chksendoption1.Checked = s1.EffectiveValue;
        chksendoption1_hiddeninp.Value = chksendoption1.Checked ? "checked" : null;
        chksendoption1.Disabled = s1.Locked | !s1.OverridingOrInheriting;
        lblchksendopt1.Disabled = s1.Locked | !s1.OverridingOrInheriting;

        chksendoption2.Checked = s2.EffectiveValue;
        chksendoption2_hiddeninp.Value = chksendoption2.Checked ? "checked" : null;
        chksendoption2.Disabled = s2.Locked | !s2.OverridingOrInheriting;
        lblchksendopt2.Disabled = s2.Locked | !s2.OverridingOrInheriting;

        sinfosend1.SetSetting(s1);
        sinfosend1.EnableLock = WebAdmin_Utility.CanAccessLock(s1, Page.User.Identity.Name);

        sinfosend2.SetSetting(s2);
        sinfosend2.EnableLock = WebAdmin_Utility.CanAccessLock(s2, Page.User.Identity.Name);
    }

    private void SetDataComposing(TorlaNorGroupPolicy d)
    {
        TorlaNorSettingField<byte> s1 = d.Settings.GetSettingField<byte>("Webmail Comp Format");
        TorlaNorSettingField<byte> s2 = d.Settings.GetSettingField<byte>("Webmail Comp Fwd Org Ml");
        TorlaNorSettingField<bool> s3 = d.Settings.GetSettingField<bool>("Webmail Comp Fwd Inc");
        TorlaNorSettingField<byte> s4 = d.Settings.GetSettingField<byte>("Webmail Comp Save Draft Fre");

        RadioFormatOption.SelectedIndex = ((s1.EffectiveValue > 0) && (s1.EffectiveValue < 3)) ? s1.EffectiveValue - 1 : 1;
        RadioFormatOption.Enabled = !(s1.Locked | !s1.OverridingOrInheriting);

        RadioFwdOption.SelectedIndex = ((s2.EffectiveValue > 0) && (s2.EffectiveValue < 3)) ? s2.EffectiveValue - 1 : 1;
        RadioFwdOption.Enabled = !(s2.Locked | !s2.OverridingOrInheriting);

        chkincmsg.Checked = s3.EffectiveValue;
        chkincmsg_hiddeninp.Value = chkincmsg.Checked ? "checked" : null;
        chkincmsg.Disabled = s3.Locked | !s3.OverridingOrInheriting;
        lblchkincmsg.Disabled = s3.Locked | !s3.OverridingOrInheriting;

        txtautosave.Text = (s4.EffectiveValue < 1) ? "2" : s4.EffectiveValue.ToString();
        txtautosave.Enabled = !(s4.Locked | !s4.OverridingOrInheriting);

        sinfocomp2.SetSetting(s1);
        sinfocomp2.EnableLock = WebAdmin_Utility.CanAccessLock(s1, Page.User.Identity.Name);

        sinfocomp3.SetSetting(s2);
        sinfocomp3.EnableLock = WebAdmin_Utility.CanAccessLock(s2, Page.User.Identity.Name);

        sinfocomp4.SetSetting(s3);
        sinfocomp4.EnableLock = WebAdmin_Utility.CanAccessLock(s3, Page.User.Identity.Name);

        sinfocomp5.SetSetting(s4);
        sinfocomp5.EnableLock = WebAdmin_Utility.CanAccessLock(s4, Page.User.Identity.Name);
    }

    private void SetDataMiscellaneous(TorlaNorGroupPolicy d)
    {
        TorlaNorSettingField<byte> s1 = d.Settings.GetSettingField<byte>("Webmail RRcpt Action");
        TorlaNorSettingField<bool> s2 = d.Settings.GetSettingField<bool>("Webmail RRcpt Req For RR");
        TorlaNorSettingField<bool> s3 = d.Settings.GetSettingField<bool>("Webmail Maintenance Del Perm");

        RadioActionOption.SelectedIndex = ((s1.EffectiveValue > 0) && (s1.EffectiveValue < 4)) ? s1.EffectiveValue - 1 : 1;
        RadioActionOption.Enabled = !(s1.Locked | !s1.OverridingOrInheriting);

        chkreqreceipt.Checked = s2.EffectiveValue;
        chkreqreceipt_hiddeninp.Value = chkreqreceipt.Checked ? "checked" : null;
        chkreqreceipt.Disabled = s2.Locked | !s2.OverridingOrInheriting;
        lblchkreqreceipt.Disabled = s2.Locked | !s2.OverridingOrInheriting;

        RadioDeleteOption.SelectedIndex = s3.EffectiveValue ? 1 : 0;
        RadioDeleteOption.Enabled = !(s3.Locked | !s3.OverridingOrInheriting);

        sinforr1.SetSetting(s1);
        sinforr1.EnableLock = WebAdmin_Utility.CanAccessLock(s1, Page.User.Identity.Name);

        sinforr2.SetSetting(s2);
        sinforr2.EnableLock = WebAdmin_Utility.CanAccessLock(s2, Page.User.Identity.Name);

        sinfomisc1.SetSetting(s3);
        sinfomisc1.EnableLock = WebAdmin_Utility.CanAccessLock(s3, Page.User.Identity.Name);
    }


    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        if (ViewState["domain"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }

        SaveCurrent[] s = { new SaveCurrent(SaveGeneral), new SaveCurrent(SaveReading), new SaveCurrent(SaveSending), new SaveCurrent(SaveComposing), new SaveCurrent(SaveMiscellaneous) };
        SetDataDelegate[] m3 = { new SetDataDelegate(SetDataGeneral), new SetDataDelegate(SetDataReading), new SetDataDelegate(SetDataSending), new SetDataDelegate(SetDataComposing), new SetDataDelegate(SetDataMiscellaneous) };

        int t = RadTabStrip1.SelectedIndex;

        if (e.Argument == "SaveCurrent1")
        {
            s[t]();
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
            }
        }

        if (e.Argument == "SaveCurrent2")
        {
            s[t]();
            return;
        }

        TorlaNorGroupPolicy gp = GetGroupPolicy();

        if (gp == null)
        {
            return;
        }

        m3[t](gp);
    }

    private void SaveGeneral()
    {
        TorlaNorGroupPolicy d = GetGroupPolicy();
        if (d == null)
        {
            return;
        }
        TorlaNorSettingField<byte> s1 = d.Settings.GetSettingField<byte>("Webmail Gen Initial Page");
        TorlaNorSettingField<byte> s2 = d.Settings.GetSettingField<byte>("Webmail Gen TimeZone");
        TorlaNorSettingField<string> s3 = d.Settings.GetSettingField<string>("Webmail Gen Skin");
        TorlaNorSettingField<string> s4 = d.Settings.GetSettingField<string>("Webmail Gen Language");

        byte tmp1 = s1.SettingValue;
        byte tmp2 = s2.SettingValue;
        string tmp3 = s3.SettingValue;
        string tmp4 = s4.SettingValue;

        bool[] tmp_ooi = { s1.OverridingOrInheriting, s2.OverridingOrInheriting, s3.OverridingOrInheriting, s4.OverridingOrInheriting };
        bool[] tmp_ld = { s1.Locked, s2.Locked, s3.Locked, s4.Locked };
        bool[] tmp_vs = { s1.Visible, s2.Visible, s3.Visible, s4.Visible };
        string[] tmp_ldb = { s1.LockedBy, s2.LockedBy, s3.LockedBy, s4.LockedBy };

        try
        {
            WebAdmin_Utility.ChangeSetting(s1, sinfogen1, (byte)((RadioInitOption.SelectedIndex == 0) ? 1 : 2), (byte)2);
            WebAdmin_Utility.ChangeSetting(s2, sinfogen2, DropDownTimezone.SelectedIndex >= 0 ? System.Convert.ToByte(DropDownTimezone.SelectedIndex) : (byte)0x00, (byte)0x00);

            string theme = DropDownTheme.Text == "TorlaNor!" ? "Default" : DropDownTheme.Text;

            WebAdmin_Utility.ChangeSetting(s3, sinfogen3, DropDownTheme.SelectedIndex >= 0 ? theme : "Default", "Default");
            WebAdmin_Utility.ChangeSetting(s4, sinfogen4, DropDownLanguage.SelectedIndex >= 0 ? DropDownLanguage.SelectedValue : "", "");

            bool retVal = d.Settings.Save();
            if (retVal)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
            {
                throw new Exception(Resources.Translation.ExceptionFileOperation);
            }
        }
        catch (Exception ex)
        {
            WebAdmin_Utility.RestoreSetting(s1, tmp_ld[0], tmp_ooi[0], tmp_vs[0], tmp_ldb[0], tmp1);
            WebAdmin_Utility.RestoreSetting(s2, tmp_ld[1], tmp_ooi[1], tmp_vs[1], tmp_ldb[1], tmp2);
            WebAdmin_Utility.RestoreSetting(s3, tmp_ld[2], tmp_ooi[2], tmp_vs[2], tmp_ldb[2], tmp3);
            WebAdmin_Utility.RestoreSetting(s4, tmp_ld[3], tmp_ooi[3], tmp_vs[3], tmp_ldb[3], tmp4);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }


    private void SaveReading()
    {
        TorlaNorGroupPolicy d = GetGroupPolicy();
        if (d == null)
        {
            return;
        }
        TorlaNorSettingField<ushort> s1 = d.Settings.GetSettingField<ushort>("Webmail Read Msg Per Page");
        TorlaNorSettingField<byte> s2 = d.Settings.GetSettingField<byte>("Webmail Read Sort Field");
        TorlaNorSettingField<bool> s3 = d.Settings.GetSettingField<bool>("Webmail Read Sort Dir");
        TorlaNorSettingField<byte> s4 = d.Settings.GetSettingField<byte>("Webmail Read Check Fre");
        TorlaNorSettingField<byte> s5 = d.Settings.GetSettingField<byte>("Webmail Read Alert");
        TorlaNorSettingField<byte> s6 = d.Settings.GetSettingField<byte>("Webmail Read Pre Pane Location");
        TorlaNorSettingField<bool> s7 = d.Settings.GetSettingField<bool>("Webmail Read Auto Pre");
        TorlaNorSettingField<bool> s8 = d.Settings.GetSettingField<bool>("Webmail Read Plain Text");
        TorlaNorSettingField<bool> s9 = d.Settings.GetSettingField<bool>("Webmail Read Disp Img Att");
        TorlaNorSettingField<bool> s10 = d.Settings.GetSettingField<bool>("Webmail Read Disp Txt Att");

        ushort tmp1 = s1.SettingValue;
        byte tmp2 = s2.SettingValue;
        bool tmp3 = s3.SettingValue;
        byte tmp4 = s4.SettingValue;
        byte tmp5 = s5.SettingValue;
        byte tmp6 = s6.SettingValue;
        bool tmp7 = s7.SettingValue;
        bool tmp8 = s8.SettingValue;
        bool tmp9 = s9.SettingValue;
        bool tmp10 = s10.SettingValue;

        bool[] tmp_ooi = { s1.OverridingOrInheriting, s2.OverridingOrInheriting, s3.OverridingOrInheriting, s4.OverridingOrInheriting, s5.OverridingOrInheriting, s6.OverridingOrInheriting, s7.OverridingOrInheriting, s8.OverridingOrInheriting, s9.OverridingOrInheriting, s10.OverridingOrInheriting };
        bool[] tmp_ld = { s1.Locked, s2.Locked, s3.Locked, s4.Locked, s5.Locked, s6.Locked, s7.Locked, s8.Locked, s9.Locked, s10.Locked };
        bool[] tmp_vs = { s1.Visible, s2.Visible, s3.Visible, s4.Visible, s5.Visible, s6.Visible, s7.Visible, s8.Visible, s9.Visible, s10.Visible };
        string[] tmp_ldb = { s1.LockedBy, s2.LockedBy, s3.LockedBy, s4.LockedBy, s5.LockedBy, s6.LockedBy, s7.LockedBy, s8.LockedBy, s9.LockedBy, s10.LockedBy };

        try
        {
            WebAdmin_Utility.ChangeSetting(s1, sinforead1, System.Convert.ToUInt16(DropDownPageCount.Text), (ushort)50);
            WebAdmin_Utility.ChangeSetting(s2, sinforead2, System.Convert.ToByte((DropDownSortFolder.SelectedIndex) + 1), (byte)6);
            WebAdmin_Utility.ChangeSetting(s3, sinforead3, DropDownSortDir.SelectedIndex == 1 ? true : false, false);
            WebAdmin_Utility.ChangeSetting(s4, sinforead4, System.Convert.ToByte(DropDownCheckMailFreq.Text), (byte)5);
            WebAdmin_Utility.ChangeSetting(s5, sinforead5, (byte)((RadioAlertOption.SelectedIndex >= 0) && (RadioAlertOption.SelectedIndex <= 3) ? RadioAlertOption.SelectedIndex + 1 : 3), (byte)3);
            WebAdmin_Utility.ChangeSetting(s6, sinforead6, (byte)((RadioPaneOption.SelectedIndex >= 0) && (RadioPaneOption.SelectedIndex <= 2) ? RadioPaneOption.SelectedIndex + 1 : 1), (byte)1);
            WebAdmin_Utility.ChangeSetting(s7, sinforead7, chkautopre_hiddeninp.Value == "checked" ? true : false, true);
            WebAdmin_Utility.ChangeSetting(s8, sinforead8, chkplaintext_hiddeninp.Value == "checked" ? true : false, false);
            WebAdmin_Utility.ChangeSetting(s9, sinforead9, chkdispimg_hiddeninp.Value == "checked" ? true : false, true);
            WebAdmin_Utility.ChangeSetting(s10, sinforead10, chkdisptxt_hiddeninp.Value == "checked" ? true : false, false);

            bool retVal = d.Settings.Save();
            if (retVal)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
            {
                throw new Exception(Resources.Translation.ExceptionFileOperation);
            }
        }
        catch (Exception ex)
        {
            WebAdmin_Utility.RestoreSetting(s1, tmp_ld[0], tmp_ooi[0], tmp_vs[0], tmp_ldb[0], tmp1);
            WebAdmin_Utility.RestoreSetting(s2, tmp_ld[1], tmp_ooi[1], tmp_vs[1], tmp_ldb[1], tmp2);
            WebAdmin_Utility.RestoreSetting(s3, tmp_ld[2], tmp_ooi[2], tmp_vs[2], tmp_ldb[2], tmp3);
            WebAdmin_Utility.RestoreSetting(s4, tmp_ld[3], tmp_ooi[3], tmp_vs[3], tmp_ldb[3], tmp4);
            WebAdmin_Utility.RestoreSetting(s5, tmp_ld[4], tmp_ooi[4], tmp_vs[4], tmp_ldb[4], tmp5);
            WebAdmin_Utility.RestoreSetting(s6, tmp_ld[5], tmp_ooi[5], tmp_vs[5], tmp_ldb[5], tmp6);
            WebAdmin_Utility.RestoreSetting(s7, tmp_ld[6], tmp_ooi[6], tmp_vs[6], tmp_ldb[6], tmp7);
            WebAdmin_Utility.RestoreSetting(s8, tmp_ld[7], tmp_ooi[7], tmp_vs[7], tmp_ldb[7], tmp8);
            WebAdmin_Utility.RestoreSetting(s9, tmp_ld[8], tmp_ooi[8], tmp_vs[8], tmp_ldb[8], tmp9);
            WebAdmin_Utility.RestoreSetting(s10, tmp_ld[9], tmp_ooi[9], tmp_vs[9], tmp_ldb[9], tmp10);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }


    private void SaveSending()
    {
        TorlaNorGroupPolicy d = GetGroupPolicy();
        if (d == null)
        {
            return;
        }
        TorlaNorSettingField<bool> s1 = d.Settings.GetSettingField<bool>("Webmail Send Save To Sent Items");
        TorlaNorSettingField<bool> s2 = d.Settings.GetSettingField<bool>("Webmail Send Auto Add To Addr Book");

        bool tmp1 = s1.SettingValue;
        bool tmp2 = s2.SettingValue;

        bool tmp_ooi1 = s1.OverridingOrInheriting;
        bool tmp_ld1 = s1.Locked;
        bool tmp_vs1 = s1.Visible;
        string tmp_ldb1 = s1.LockedBy;

        bool tmp_ooi2 = s2.OverridingOrInheriting;
        bool tmp_ld2 = s2.Locked;
        bool tmp_vs2 = s2.Visible;
        string tmp_ldb2 = s2.LockedBy;

        try
        {
            WebAdmin_Utility.ChangeSetting(s1, sinfosend1, chksendoption1_hiddeninp.Value == "checked" ? true : false, true);
            WebAdmin_Utility.ChangeSetting(s2, sinfosend2, chksendoption2_hiddeninp.Value == "checked" ? true : false, false);
            bool retVal = d.Settings.Save();
            if (retVal)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
            {
                throw new Exception(Resources.Translation.ExceptionFileOperation);
            }
        }
        catch (Exception ex)
        {
            WebAdmin_Utility.RestoreSetting(s1, tmp_ld1, tmp_ooi1, tmp_vs1, tmp_ldb1, tmp1);
            WebAdmin_Utility.RestoreSetting(s2, tmp_ld2, tmp_ooi2, tmp_vs2, tmp_ldb2, tmp2);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }


    private void SaveComposing()
    {
        TorlaNorGroupPolicy d = GetGroupPolicy();
        if (d == null)
        {
            return;
        }
        TorlaNorSettingField<byte> s1 = d.Settings.GetSettingField<byte>("Webmail Comp Format");
        TorlaNorSettingField<byte> s2 = d.Settings.GetSettingField<byte>("Webmail Comp Fwd Org Ml");
        TorlaNorSettingField<bool> s3 = d.Settings.GetSettingField<bool>("Webmail Comp Fwd Inc");
        TorlaNorSettingField<byte> s4 = d.Settings.GetSettingField<byte>("Webmail Comp Save Draft Fre");

        byte tmp1 = s1.SettingValue;
        byte tmp2 = s2.SettingValue;
        bool tmp3 = s3.SettingValue;
        byte tmp4 = s4.SettingValue;

        bool[] tmp_ooi = { s1.OverridingOrInheriting, s2.OverridingOrInheriting, s3.OverridingOrInheriting, s4.OverridingOrInheriting };
        bool[] tmp_ld = { s1.Locked, s2.Locked, s3.Locked, s4.Locked };
        bool[] tmp_vs = { s1.Visible, s2.Visible, s3.Visible, s4.Visible };
        string[] tmp_ldb = { s1.LockedBy, s2.LockedBy, s3.LockedBy, s4.LockedBy };

        try
        {
            WebAdmin_Utility.ChangeSetting(s1, sinfocomp2, (byte)((RadioFormatOption.SelectedIndex == 0) ? 1 : 2), (byte)2);
            WebAdmin_Utility.ChangeSetting(s2, sinfocomp3, (byte)((RadioFwdOption.SelectedIndex == 0) ? 1 : 2), (byte)2);
            WebAdmin_Utility.ChangeSetting(s3, sinfocomp4, chkincmsg_hiddeninp.Value == "checked" ? true : false, true);
            WebAdmin_Utility.ChangeSetting(s4, sinfocomp5, System.Convert.ToByte(txtautosave.Text), (byte)2);

            bool retVal = d.Settings.Save();

            if (retVal)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
            {
                throw new Exception(Resources.Translation.ExceptionFileOperation);
            }
        }
        catch (Exception ex)
        {
            WebAdmin_Utility.RestoreSetting(s1, tmp_ld[0], tmp_ooi[0], tmp_vs[0], tmp_ldb[0], tmp1);
            WebAdmin_Utility.RestoreSetting(s2, tmp_ld[1], tmp_ooi[1], tmp_vs[1], tmp_ldb[1], tmp2);
            WebAdmin_Utility.RestoreSetting(s3, tmp_ld[2], tmp_ooi[2], tmp_vs[2], tmp_ldb[2], tmp3);
            WebAdmin_Utility.RestoreSetting(s4, tmp_ld[3], tmp_ooi[3], tmp_vs[3], tmp_ldb[3], tmp4);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }


    private void SaveMiscellaneous()
    {
        TorlaNorGroupPolicy d = GetGroupPolicy();
        if (d == null)
        {
            return;
        }
        TorlaNorSettingField<byte> s1 = d.Settings.GetSettingField<byte>("Webmail RRcpt Action");
        TorlaNorSettingField<bool> s2 = d.Settings.GetSettingField<bool>("Webmail RRcpt Req For RR");
        TorlaNorSettingField<bool> s3 = d.Settings.GetSettingField<bool>("Webmail Maintenance Del Perm");

        byte tmp1 = s1.SettingValue;
        bool tmp2 = s2.SettingValue;
        bool tmp3 = s3.SettingValue;

        bool[] tmp_ooi = { s1.OverridingOrInheriting, s2.OverridingOrInheriting, s3.OverridingOrInheriting };
        bool[] tmp_ld = { s1.Locked, s2.Locked, s3.Locked };
        bool[] tmp_vs = { s1.Visible, s2.Visible, s3.Visible };
        string[] tmp_ldb = { s1.LockedBy, s2.LockedBy, s3.LockedBy };

        try
        {
            WebAdmin_Utility.ChangeSetting(s1, sinforr1, (byte)((RadioActionOption.SelectedIndex >= 0) && (RadioActionOption.SelectedIndex <= 2) ? RadioActionOption.SelectedIndex + 1 : 2), (byte)2);
            WebAdmin_Utility.ChangeSetting(s2, sinforr2, chkreqreceipt_hiddeninp.Value == "checked" ? true : false, false);
            WebAdmin_Utility.ChangeSetting(s3, sinfomisc1, (RadioDeleteOption.SelectedIndex == 1 ? true : false), false);
            bool retVal = d.Settings.Save();
            if (retVal)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
            {
                throw new Exception(Resources.Translation.ExceptionWebMailReadReceiptSettingFailed);
            }
        }
        catch (Exception ex)
        {
            WebAdmin_Utility.RestoreSetting(s1, tmp_ld[0], tmp_ooi[0], tmp_vs[0], tmp_ldb[0], tmp1);
            WebAdmin_Utility.RestoreSetting(s2, tmp_ld[1], tmp_ooi[1], tmp_vs[1], tmp_ldb[1], tmp2);
            WebAdmin_Utility.RestoreSetting(s3, tmp_ld[2], tmp_ooi[2], tmp_vs[2], tmp_ldb[2], tmp3);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }


    private TorlaNorGroupPolicy GetGroupPolicy()
    {
        if (ViewState["gpName"] == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionGroupPolicyNotFound;
            return null;
        }

        TorlaNorGroupPolicy gp = WebAdmin_Group.GetGroupPolicy((string)ViewState["domain"], (string)ViewState["gpName"]);

        if (gp == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionGroupPolicyNotFound;
            return null;
        }
        return gp;
    }
}
