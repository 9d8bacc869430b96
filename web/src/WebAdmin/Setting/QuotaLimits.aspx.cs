using System;
using Telerik.Web.UI;
using Resources;
using TaldaTec.TorlaNor.Config;

// System Quota limits (the tree's System setting › Quota limits): the quota defaults of the system
// level that domains, group policies and users inherit. Written from the domain page
// (041 QuotaLimits.aspx.cs) at system level, as the system Autoreply page is to the domain's.
public class WebAdmin_Setting_QuotaLimits : CommonPage
{
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadToolBar stoolmain;
    protected RadNumericTextBox txtmboxsize;
    protected System.Web.UI.WebControls.Image im1;
    protected RadNumericTextBox txtwarnth;
    protected System.Web.UI.WebControls.Image im2;
    protected RadNumericTextBox txtincint;
    protected System.Web.UI.WebControls.Image im3;
    protected RadNumericTextBox txtincext;
    protected System.Web.UI.WebControls.Image im4;
    protected RadNumericTextBox txtoutint;
    protected System.Web.UI.WebControls.Image im5;
    protected RadNumericTextBox txtoutext;
    protected System.Web.UI.WebControls.Image im6;
    protected RadNumericTextBox txtdmmboxsize;
    protected System.Web.UI.WebControls.Image im7;
    protected RadNumericTextBox txtdmsmtpqsize;
    protected System.Web.UI.WebControls.Image im8;
    protected RadNumericTextBox txtdmsmtpqcount;
    protected System.Web.UI.WebControls.Image im9;
    protected RadComboBox DropDownLimitsAction;
    protected System.Web.UI.WebControls.Image im10;
    protected WebAdmin_Control_SettingInfo sinfo1;
    protected RadToolTip tt1;
    protected WebAdmin_Control_SettingInfo sinfo2;
    protected RadToolTip tt2;
    protected WebAdmin_Control_SettingInfo sinfo3;
    protected RadToolTip tt3;
    protected WebAdmin_Control_SettingInfo sinfo4;
    protected RadToolTip tt4;
    protected WebAdmin_Control_SettingInfo sinfo5;
    protected RadToolTip tt5;
    protected WebAdmin_Control_SettingInfo sinfo6;
    protected RadToolTip tt6;
    protected WebAdmin_Control_SettingInfo sinfo7;
    protected RadToolTip tt7;
    protected WebAdmin_Control_SettingInfo sinfo8;
    protected RadToolTip tt8;
    protected WebAdmin_Control_SettingInfo sinfo9;
    protected RadToolTip tt9;
    protected WebAdmin_Control_SettingInfo sinfo10;
    protected RadToolTip tt10;
    protected System.Web.UI.HtmlControls.HtmlGenericControl maincontainer;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(Object sender, EventArgs e)
    {
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            Response.Redirect("~/Logout.aspx", true);
        }
        if (!IsPostBack)
        {
            WebAdmin_Setting.LoadQuotaLimitsAction(DropDownLimitsAction);
            SetData();
        }
    }

    private void SetData()
    {
        TorlaNorConfigManager mncmanager = WebAdmin_Config.ConfigManager;
        if (mncmanager == null)
            return;
        TorlaNorSettingFieldMaximumLimitInt mailbox = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");
        TorlaNorSettingFieldMaximumLimitInt warnthold = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota Warning Threshold");
        TorlaNorSettingFieldMaximumLimitInt incin = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt incex = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming External Limit");
        TorlaNorSettingFieldMaximumLimitInt outin = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt outex = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing External Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqqa = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain MailBox Quota Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqq = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain SMTP Queue Size Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqc = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain SMTP Queue Count Limit");
        TorlaNorSettingField<byte> action = mncmanager.Settings.GetSettingField<byte>("MailBox Quota Limits Action");

        txtmboxsize.Text = mailbox.EffectiveValue.ToString();
        txtmboxsize.Enabled = !mailbox.Locked;

        txtwarnth.Text = warnthold.EffectiveValue.ToString();
        txtwarnth.Enabled = !warnthold.Locked;

        txtincint.Text = incin.EffectiveValue.ToString();
        txtincint.Enabled = !incin.Locked;

        txtincext.Text = incex.EffectiveValue.ToString();
        txtincext.Enabled = !incex.Locked;

        txtoutint.Text = outin.EffectiveValue.ToString();
        txtoutint.Enabled = !outin.Locked;

        txtoutext.Text = outex.EffectiveValue.ToString();
        txtoutext.Enabled = !outex.Locked;

        txtdmmboxsize.Text = dmqqa.EffectiveValue.ToString();
        txtdmmboxsize.Enabled = !dmqqa.Locked;

        txtdmsmtpqsize.Text = dmqq.EffectiveValue.ToString();
        txtdmsmtpqsize.Enabled = !dmqq.Locked;

        txtdmsmtpqcount.Text = dmqc.EffectiveValue.ToString();
        txtdmsmtpqcount.Enabled = !dmqc.Locked;

        DropDownLimitsAction.SelectedIndex = action.EffectiveValue;
        DropDownLimitsAction.Enabled = !action.Locked;

        SetInfo<int>(sinfo1, mailbox);
        SetInfo<int>(sinfo2, warnthold);
        SetInfo<int>(sinfo3, incin);
        SetInfo<int>(sinfo4, incex);
        SetInfo<int>(sinfo5, outin);
        SetInfo<int>(sinfo6, outex);
        SetInfo<int>(sinfo7, dmqqa);
        SetInfo<int>(sinfo8, dmqq);
        SetInfo<int>(sinfo9, dmqc);
        SetInfo<byte>(sinfo10, action);
    }

    private void SetInfo<T>(WebAdmin_Control_SettingInfo sinfo, TorlaNorSettingField<T> s)
    {
        sinfo.SetSetting<T>(s);
        sinfo.EnableInheriting = false;
        sinfo.EnableApply = false;
        sinfo.EnableLock = WebAdmin_Utility.CanAccessLock<T>(s, Page.User.Identity.Name);
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (String.IsNullOrEmpty(e.Argument))
            return;
        if (e.Argument == "SaveCurrent1")
        {
            SaveQuotaLimits();
            SetData();
        }
    }

    private void SaveQuotaLimits()
    {
        TorlaNorConfigManager mncmanager = WebAdmin_Config.ConfigManager;
        if (mncmanager == null) { RadAjaxManager1.ResponseScripts.Add("ShowError('" + Translation.ExceptionConfigureNotFound + "');"); return; }

        TorlaNorSettingFieldMaximumLimitInt mailbox = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");
        TorlaNorSettingFieldMaximumLimitInt warnthold = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota Warning Threshold");
        TorlaNorSettingFieldMaximumLimitInt incin = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt incex = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming External Limit");
        TorlaNorSettingFieldMaximumLimitInt outin = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt outex = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing External Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqqa = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain MailBox Quota Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqq = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain SMTP Queue Size Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqc = mncmanager.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain SMTP Queue Count Limit");
        TorlaNorSettingField<byte> action = mncmanager.Settings.GetSettingField<byte>("MailBox Quota Limits Action");

        int[] tmpvalue = new int[] { mailbox.SettingValue, warnthold.SettingValue, incin.SettingValue, incex.SettingValue, outin.SettingValue, outex.SettingValue, dmqqa.SettingValue, dmqq.SettingValue, dmqc.SettingValue };
        byte tmpaction = action.SettingValue;

        bool[] tmplocked = new bool[] {mailbox.Locked,warnthold.Locked,
                                            incin.Locked,incex.Locked,outin.Locked,
                                            outex.Locked,dmqqa.Locked,dmqq.Locked,
                                            dmqc.Locked,action.Locked };

        bool[] tmpvisible = new bool[] {mailbox.Visible,warnthold.Visible,
                                            incin.Visible,incex.Visible,outin.Visible,
                                            outex.Visible,dmqqa.Visible,dmqq.Visible,
                                            dmqc.Visible,action.Visible };

        string[] tmplockedby = new string[] {mailbox.LockedBy,warnthold.LockedBy,
                                            incin.LockedBy,incex.LockedBy,outin.LockedBy,
                                            outex.LockedBy,dmqqa.LockedBy,dmqq.LockedBy,
                                            dmqc.LockedBy,action.LockedBy };

        try
        {
            ChangeSetting<int>(mailbox, sinfo1, String.IsNullOrEmpty(txtmboxsize.Text) ? mailbox.EffectiveValue : Convert.ToInt32(txtmboxsize.Text), 0);
            ChangeSetting<int>(warnthold, sinfo2, String.IsNullOrEmpty(txtwarnth.Text) ? warnthold.EffectiveValue : Convert.ToInt32(txtwarnth.Text), 0);
            ChangeSetting<int>(incin, sinfo3, String.IsNullOrEmpty(txtincint.Text) ? incin.EffectiveValue : Convert.ToInt32(txtincint.Text), 0);
            ChangeSetting<int>(incex, sinfo4, String.IsNullOrEmpty(txtincext.Text) ? incex.EffectiveValue : Convert.ToInt32(txtincext.Text), 0);
            ChangeSetting<int>(outin, sinfo5, String.IsNullOrEmpty(txtoutint.Text) ? outin.EffectiveValue : Convert.ToInt32(txtoutint.Text), 0);
            ChangeSetting<int>(outex, sinfo6, String.IsNullOrEmpty(txtoutext.Text) ? outex.EffectiveValue : Convert.ToInt32(txtoutext.Text), 0);
            ChangeSetting<int>(dmqqa, sinfo7, String.IsNullOrEmpty(txtdmmboxsize.Text) ? dmqqa.EffectiveValue : Convert.ToInt32(txtdmmboxsize.Text), 0);
            ChangeSetting<int>(dmqq, sinfo8, String.IsNullOrEmpty(txtdmsmtpqsize.Text) ? dmqq.EffectiveValue : Convert.ToInt32(txtdmsmtpqsize.Text), 0);
            ChangeSetting<int>(dmqc, sinfo9, String.IsNullOrEmpty(txtdmsmtpqcount.Text) ? dmqc.EffectiveValue : Convert.ToInt32(txtdmsmtpqcount.Text), 0);
            ChangeSetting<byte>(action, sinfo10, Convert.ToByte(DropDownLimitsAction.SelectedIndex), 0);

            if (mncmanager.Settings.Save())
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                throw new Exception(Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex)
        {
            RestoreSetting<int>(mailbox, tmplocked[0], tmpvisible[0], tmplockedby[0], tmpvalue[0]);
            RestoreSetting<int>(warnthold, tmplocked[1], tmpvisible[1], tmplockedby[1], tmpvalue[1]);
            RestoreSetting<int>(incin, tmplocked[2], tmpvisible[2], tmplockedby[2], tmpvalue[2]);
            RestoreSetting<int>(incex, tmplocked[3], tmpvisible[3], tmplockedby[3], tmpvalue[3]);
            RestoreSetting<int>(outin, tmplocked[4], tmpvisible[4], tmplockedby[4], tmpvalue[4]);
            RestoreSetting<int>(outex, tmplocked[5], tmpvisible[5], tmplockedby[5], tmpvalue[5]);
            RestoreSetting<int>(dmqqa, tmplocked[6], tmpvisible[6], tmplockedby[6], tmpvalue[6]);
            RestoreSetting<int>(dmqq, tmplocked[7], tmpvisible[7], tmplockedby[7], tmpvalue[7]);
            RestoreSetting<int>(dmqc, tmplocked[8], tmpvisible[8], tmplockedby[8], tmpvalue[8]);
            RestoreSetting<byte>(action, tmplocked[9], tmpvisible[9], tmplockedby[9], tmpaction);

            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        if (!s.Locked)
        {
            if (sinfo.DefaultChecked)
                s.SetDefault(defval);
            else
            {
                s.Visible = sinfo.visible;
                if (sinfo.OverridingOrInheriting)
                    s.SettingValue = val;
            }
        }
        sinfo.DoLocking<T>(s);
        if (!s.Locked)
        {
            if (sinfo.DefaultChecked)
                s.SetDefault(defval);
            else
            {
                s.Visible = sinfo.visible;
                if (sinfo.OverridingOrInheriting)
                    s.SettingValue = val;
            }
        }
    }

    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        try
        {
            string user = Page.User.Identity.Name;
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<T>(s, user);
                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }
            if (!locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
            }
        }
        catch
        {
        }
    }
}
