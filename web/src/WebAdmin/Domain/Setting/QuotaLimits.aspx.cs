/*
 * Lets an administrator edit ten quota and limit settings of one domain, named by the domain
 * query-string value, and copy chosen settings to other domains. Page_Load checks the user and
 * fills the form through SetData. Later actions arrive as AJAX requests, and the argument picks
 * the path: save the current domain, save one named domain or a comma-separated list of them, or
 * save all other domains. Each save method snapshots the fields, writes form values through
 * ChangeSetting, calls Save, and on any exception puts the snapshot back with RestoreSetting. The
 * outcome of saving the current domain is kept in currStatus and currErr, which the other-domain
 * reports read to build a combined message.
 */
using System;
using Telerik.Web.UI;
using Resources;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using TaldaTec.TorlaNor.Config;

/// <summary>
/// Code-behind page whose protected fields are its server controls; ViewState carries the domain
/// name and the domain-admin flag between requests.
/// </summary>
public class WebAdmin_Domain_Setting_QuotaLimits : CommonPage
{
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadToolBar stoolmain;
    /// <summary>
    /// The nine numeric boxes map one to one, in declaration order, to the integer settings read in
    /// SetData, from mailbox quota through SMTP queue count limit; each box is followed by an image
    /// control.
    /// </summary>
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
    /// <summary>
    /// Its SelectedIndex is used directly as the byte value of the limits action setting, so the
    /// item order loaded by LoadQuotaLimitsAction must match those byte values.
    /// </summary>
    protected RadComboBox DropDownLimitsAction;
    protected System.Web.UI.WebControls.Image im10;
    /// <summary>
    /// sinfo1 to sinfo10 pair with the ten settings in the same order as the input controls, with
    /// sinfo10 belonging to the action; ChangeSetting and the multi-domain saves read their
    /// default, overriding, visible, lock and apply choices.
    /// </summary>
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
    /// <summary>
    /// Records whether the last save of the current domain succeeded; SaveQuotaLimits sets it, the
    /// AJAX reports read it, and currErr holds the matching error text.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox currStatus;
    protected System.Web.UI.WebControls.Literal currErr;
    protected System.Web.UI.HtmlControls.HtmlGenericControl maincontainer;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// On a postback the user must still be valid for the domain kept in ViewState; on the first
    /// request the domain comes from the query string instead.
    /// </summary>
    protected void Page_Load(Object sender, EventArgs e)
    {
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        // First request only: the domain and the domain-admin flag are stored in ViewState because
        // SetData and every later postback read them from there rather than from the query string.
        if (!IsPostBack)
        {
            String ss = Request.QueryString["domain"];
            ViewState["domain"] = ss;
            bool isdomainadmin;
            if (!WebAdmin_Utility.IsValidUser(this.Page.User.Identity.Name, ss, out isdomainadmin))
            {
                Response.Redirect("~/Logout.aspx", true);
            }
            ViewState["isdomainadmin"] = isdomainadmin;
            // The action items are loaded before SetData so that the SelectedIndex it assigns has
            // items to point at.
            WebAdmin_Setting.LoadQuotaLimitsAction(DropDownLimitsAction);
            SetData();
    }
    }
    /// <summary>
    /// Copies each setting's effective value into its control and decides which controls may be
    /// edited. It does nothing when the domain or the admin flag is missing from ViewState or when
    /// the domain cannot be found.
    /// </summary>
    private void SetData()
    {
        if (ViewState["domain"] == null || ViewState["isdomainadmin"]==null)
            return;
        TorlaNorDomainXML dsettinginfo = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (dsettinginfo == null)
            return;
        bool isdomainadmin = (bool)ViewState["isdomainadmin"];
        // Settings are looked up by these display names; the three SaveQuotaLimits overloads use
        // the same ten names, so a rename has to be made in all four methods.
        TorlaNorSettingFieldMaximumLimitInt mailbox = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");
        TorlaNorSettingFieldMaximumLimitInt warnthold = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota Warning Threshold");
        TorlaNorSettingFieldMaximumLimitInt incin = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt incex = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming External Limit");
        TorlaNorSettingFieldMaximumLimitInt outin = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt outex = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing External Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqqa = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain MailBox Quota Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqq = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain SMTP Queue Size Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqc = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain SMTP Queue Count Limit");
        TorlaNorSettingField<byte> action = dsettinginfo.Settings.GetSettingField<byte>("MailBox Quota Limits Action");

        // The box shows EffectiveValue, not SettingValue, and is editable only when the field is
        // unlocked and OverridingOrInheriting is true.
        txtmboxsize.Text = mailbox.EffectiveValue.ToString();
        txtmboxsize.Enabled = !mailbox.Locked && mailbox.OverridingOrInheriting;

        txtwarnth.Text = warnthold.EffectiveValue.ToString();
        txtwarnth.Enabled = !warnthold.Locked && warnthold.OverridingOrInheriting;

        txtincint.Text = incin.EffectiveValue.ToString();
        txtincint.Enabled = !incin.Locked && incin.OverridingOrInheriting;
      
        txtincext.Text = incex.EffectiveValue.ToString();
        txtincext.Enabled = !incex.Locked && incex.OverridingOrInheriting;
       
        txtoutint.Text = outin.EffectiveValue.ToString();
        txtoutint.Enabled = !outin.Locked && outin.OverridingOrInheriting;

        txtoutext.Text = outex.EffectiveValue.ToString();
        txtoutext.Enabled = !outex.Locked && outex.OverridingOrInheriting;

        txtdmmboxsize.Text = dmqqa.EffectiveValue.ToString();
        txtdmmboxsize.Enabled = !dmqqa.Locked && dmqqa.OverridingOrInheriting;

        txtdmsmtpqsize.Text = dmqq.EffectiveValue.ToString();
        txtdmsmtpqsize.Enabled = !dmqq.Locked && dmqq.OverridingOrInheriting;

        txtdmsmtpqcount.Text = dmqc.EffectiveValue.ToString();
        txtdmsmtpqcount.Enabled = !dmqc.Locked && dmqc.OverridingOrInheriting;

        // The stored byte becomes the list index; for example, a stored value of 2 selects the
        // third item.
        DropDownLimitsAction.SelectedIndex = action.EffectiveValue;
        DropDownLimitsAction.Enabled = !action.Locked && action.OverridingOrInheriting;

        sinfo1.SetSetting(mailbox);
        // The apply-to-other-domains option is enabled only for users who are not domain admins of
        // this domain, while CanAccessLock decides per setting whether the current user is offered
        // the lock option.
        sinfo1.EnableApply = !isdomainadmin;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<int>(mailbox, this.Page.User.Identity.Name);
        sinfo2.SetSetting(warnthold);
        sinfo2.EnableApply = !isdomainadmin;
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<int>(warnthold, this.Page.User.Identity.Name);
        sinfo3.SetSetting(incin);
        sinfo3.EnableApply = !isdomainadmin;
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<int>(incin, this.Page.User.Identity.Name);
        sinfo4.SetSetting(incex);
        sinfo4.EnableApply = !isdomainadmin;
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock<int>(incex, this.Page.User.Identity.Name);
        sinfo5.SetSetting(outin);
        sinfo5.EnableApply = !isdomainadmin;
        sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock<int>(outin, this.Page.User.Identity.Name);
        sinfo6.SetSetting(outex);
        sinfo6.EnableApply = !isdomainadmin;
        sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock<int>(outex, this.Page.User.Identity.Name);
        sinfo7.SetSetting(dmqqa);
        sinfo7.EnableApply = !isdomainadmin;
        sinfo7.EnableLock = WebAdmin_Utility.CanAccessLock<int>(dmqqa, this.Page.User.Identity.Name);
        sinfo8.SetSetting(dmqq);
        sinfo8.EnableApply = !isdomainadmin;
        sinfo8.EnableLock = WebAdmin_Utility.CanAccessLock<int>(dmqq, this.Page.User.Identity.Name);
        sinfo9.SetSetting(dmqc);
        sinfo9.EnableApply = !isdomainadmin;
        sinfo9.EnableLock = WebAdmin_Utility.CanAccessLock<int>(dmqc, this.Page.User.Identity.Name);
        sinfo10.SetSetting(action);
        sinfo10.EnableApply = !isdomainadmin;
        sinfo10.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(action, this.Page.User.Identity.Name);
    }
    
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty argument returns at once, so the form is not refreshed from the settings.
        if (String.IsNullOrEmpty(e.Argument))
            return;
        // A single name has no comma and takes the next branch; a list such as "a,b" goes to
        // SaveSelectedQuotaLimitsAjax, which does not save the current domain itself and reports
        // whatever currStatus holds.
        if (e.Argument.Contains(","))
        {
            SaveSelectedQuotaLimitsAjax(e.Argument);
        }
        else if (e.Argument != "SaveAll" && (!e.Argument.Contains("SaveCurrent")))
        {
            // Any argument other than SaveAll or one containing SaveCurrent is treated as one
            // domain name. The current domain is saved first only when currStatus, as posted with
            // this request, does not already report success.
            if (!currStatus.Checked)
            {
                SaveQuotaLimits();
            }
            SaveQuotaLimitsAjax(e.Argument);
        }
        // SaveAll saves the current domain before the others so that SaveAllQuotaLimitsAjax can
        // report both outcomes together.
        if (e.Argument == "SaveAll")
        {
            SaveQuotaLimits();
            SaveAllQuotaLimitsAjax();
        }
        // After a successful save currStatus is cleared again, so the next request starts without
        // a recorded success; on failure it stays false and the message shows currErr.
        if (e.Argument == "SaveCurrent1")
        {
            SaveQuotaLimits();
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.SucMsgSvrUpdated + ".\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");

            }

        }
        // SaveCurrent2 saves and returns before SetData, which leaves currStatus and currErr set
        // for a later request to report and leaves the form as the user entered it.
        if (e.Argument == "SaveCurrent2")
        {
            SaveQuotaLimits();
            return;
        }
        // Reloads every control from the field objects so the form reflects them after any save or
        // restore.
        SetData();

    }

    /// <summary>
    /// Writes all ten form values to the current domain and saves. Unlike the other overloads it
    /// ignores the apply boxes, and it reports through currStatus and currErr instead of a return
    /// value.
    /// </summary>
    private void SaveQuotaLimits()
    {
        // A missing domain name and an unknown domain both end with currStatus false and the
        // domain-not-found text in currErr.
        if (ViewState["domain"] == null)
        {
            currStatus.Checked = false;
            currErr.Text = Translation.ExceptionDomainNotFound;
            return;
        }
        TorlaNorDomainXML dsettinginfo = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (dsettinginfo == null)
        {
            currStatus.Checked = false;
            currErr.Text = Translation.ExceptionDomainNotFound;
            return;
        }
        TorlaNorSettingFieldMaximumLimitInt mailbox = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");
        TorlaNorSettingFieldMaximumLimitInt warnthold = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota Warning Threshold");
        TorlaNorSettingFieldMaximumLimitInt incin = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt incex = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming External Limit");
        TorlaNorSettingFieldMaximumLimitInt outin = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt outex = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing External Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqqa = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain MailBox Quota Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqq = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain SMTP Queue Size Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqc = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain SMTP Queue Count Limit");
        TorlaNorSettingField<byte> action = dsettinginfo.Settings.GetSettingField<byte>("MailBox Quota Limits Action");

        // Snapshot taken before any change. tmpvalue follows the nine integer fields in order.
        // Index 9 of the bool and string arrays is the action, whose byte value is kept separately
        // in tmpaction.
        int[] tmpvalue = new int[] { mailbox.SettingValue, warnthold.SettingValue, incin.SettingValue, incex.SettingValue, outin.SettingValue, outex.SettingValue, dmqqa.SettingValue ,dmqq.SettingValue , dmqc.SettingValue};
        byte tmpaction = action.SettingValue;
        
        bool[] tmpoverriding = new bool[] {mailbox.OverridingOrInheriting,warnthold.OverridingOrInheriting,
                                            incin.OverridingOrInheriting,incex.OverridingOrInheriting,outin.OverridingOrInheriting,
                                            outex.OverridingOrInheriting,dmqqa.OverridingOrInheriting,dmqq.OverridingOrInheriting,
                                            dmqc.OverridingOrInheriting,action.OverridingOrInheriting };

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
            int tmp1;
            // An empty box keeps the effective value; otherwise Convert.ToInt32 parses the text
            // and throws on text that is not a whole number or lies outside the int range, e.g.
            // "3000000000", which lands in the catch and undoes every change.
            tmp1 = String.IsNullOrEmpty(txtmboxsize.Text) ? mailbox.EffectiveValue : Convert.ToInt32(txtmboxsize.Text);
            // Every field passes 0 as the value SetDefault receives when the default box is
            // ticked.
            ChangeSetting<int>(mailbox, sinfo1, tmp1, 0);
            int tmp2;
            tmp2 = String.IsNullOrEmpty(txtwarnth.Text) ? warnthold.EffectiveValue : Convert.ToInt32(txtwarnth.Text);
            ChangeSetting<int>(warnthold, sinfo2, tmp2, 0);
            int tmp3;
            tmp3 = String.IsNullOrEmpty(txtincint.Text) ? incin.EffectiveValue : Convert.ToInt32(txtincint.Text);
            ChangeSetting<int>(incin, sinfo3, tmp3, 0);
            int tmp4;
            tmp4 = String.IsNullOrEmpty(txtincext.Text) ? incex.EffectiveValue : Convert.ToInt32(txtincext.Text);
            ChangeSetting<int>(incex, sinfo4, tmp4, 0);
            int tmp5;
            tmp5 = String.IsNullOrEmpty(txtoutint.Text) ? outin.EffectiveValue : Convert.ToInt32(txtoutint.Text);
            ChangeSetting<int>(outin, sinfo5, tmp5, 0);
            int tmp6;
            tmp6 = String.IsNullOrEmpty(txtoutext.Text) ? outex.EffectiveValue : Convert.ToInt32(txtoutext.Text);
            ChangeSetting<int>(outex, sinfo6, tmp6, 0);
            int tmp7;
            tmp7 = String.IsNullOrEmpty(txtdmmboxsize.Text) ? dmqqa.EffectiveValue : Convert.ToInt32(txtdmmboxsize.Text);
            ChangeSetting<int>(dmqqa, sinfo7, tmp7, 0);
            int tmp8;
            tmp8 = String.IsNullOrEmpty(txtdmsmtpqsize.Text) ? dmqq.EffectiveValue : Convert.ToInt32(txtdmsmtpqsize.Text);
            ChangeSetting<int>(dmqq, sinfo8, tmp8, 0);
            int tmp9;
            tmp9 = String.IsNullOrEmpty(txtdmsmtpqcount.Text) ? dmqc.EffectiveValue : Convert.ToInt32(txtdmsmtpqcount.Text);
            ChangeSetting<int>(dmqc, sinfo9, tmp9, 0);
            // The action value is the list position converted to a byte; Convert.ToByte throws for
            // a negative index such as -1, which also leads to the restore.
            ChangeSetting<byte>(action, sinfo10, Convert.ToByte(DropDownLimitsAction.SelectedIndex), 0);
            
            // A false result from Save is turned into an exception so it takes the same restore
            // path as a parse failure, with the file-operation text as the error message.
            bool tmp10 = dsettinginfo.Settings.Save();
            if (tmp10)
            {
                currStatus.Checked = true;
                currErr.Text = String.Empty;
            }
            else
            {
                throw new Exception(Translation.ExceptionFileOperation);
            }

        }
        catch (Exception ex)
        {
            // Every field is restored, including any the sequence above never reached. The restore
            // changes only the field objects and does not call Save.
            RestoreSetting<int>(mailbox, tmplocked[0], tmpoverriding[0], tmpvisible[0], tmplockedby[0], tmpvalue[0]);
            RestoreSetting<int>(warnthold, tmplocked[1], tmpoverriding[1], tmpvisible[1], tmplockedby[1], tmpvalue[1]);
            RestoreSetting<int>(incin, tmplocked[2], tmpoverriding[2], tmpvisible[2], tmplockedby[2], tmpvalue[2]);
            RestoreSetting<int>(incex, tmplocked[3], tmpoverriding[3], tmpvisible[3], tmplockedby[3], tmpvalue[3]);
            RestoreSetting<int>(outin, tmplocked[4], tmpoverriding[4], tmpvisible[4], tmplockedby[4], tmpvalue[4]);
            RestoreSetting<int>(outex, tmplocked[5], tmpoverriding[5], tmpvisible[5], tmplockedby[5], tmpvalue[5]);
            RestoreSetting<int>(dmqqa, tmplocked[6], tmpoverriding[6], tmpvisible[6], tmplockedby[6], tmpvalue[6]);
            RestoreSetting<int>(dmqq, tmplocked[7], tmpoverriding[7], tmpvisible[7], tmplockedby[7], tmpvalue[7]);
            RestoreSetting<int>(dmqc, tmplocked[8], tmpoverriding[8], tmpvisible[8], tmplockedby[8], tmpvalue[8]);
            RestoreSetting<byte>(action, tmplocked[9], tmpoverriding[9], tmpvisible[9], tmplockedby[9], tmpaction);
            // currErr receives the exception message, for example the parse error text or the
            // file-operation message thrown above.
            currStatus.Checked = false;
            currErr.Text = ex.Message;

        }
    }

    /// <summary>
    /// Applies to the named domain only the settings whose apply box is ticked, reading the values
    /// from this page's controls. It returns true when nothing is ticked or Save succeeds. It
    /// returns false for an empty name, an unknown domain or any failure, and in the failure case
    /// it first restores the snapshot.
    /// </summary>
    private bool SaveQuotaLimits(string dom)
    {
        if (String.IsNullOrEmpty(dom))
            return false;
        TorlaNorDomainXML dsettinginfo = WebAdmin_DomainXML.GetDomain(dom);
        if (dsettinginfo == null)
            return false;
        TorlaNorSettingFieldMaximumLimitInt mailbox = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");
        TorlaNorSettingFieldMaximumLimitInt warnthold = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota Warning Threshold");
        TorlaNorSettingFieldMaximumLimitInt incin = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt incex = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming External Limit");
        TorlaNorSettingFieldMaximumLimitInt outin = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt outex = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing External Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqqa = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain MailBox Quota Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqq = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain SMTP Queue Size Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqc = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain SMTP Queue Count Limit");
        TorlaNorSettingField<byte> action = dsettinginfo.Settings.GetSettingField<byte>("MailBox Quota Limits Action");

        int[] tmpvalue = new int[] { mailbox.SettingValue, warnthold.SettingValue, incin.SettingValue, incex.SettingValue, outin.SettingValue, outex.SettingValue, dmqqa.SettingValue, dmqq.SettingValue, dmqc.SettingValue };
        byte tmpaction = action.SettingValue;

        bool[] tmpoverriding = new bool[] {mailbox.OverridingOrInheriting,warnthold.OverridingOrInheriting,
                                            incin.OverridingOrInheriting,incex.OverridingOrInheriting,outin.OverridingOrInheriting,
                                            outex.OverridingOrInheriting,dmqqa.OverridingOrInheriting,dmqq.OverridingOrInheriting,
                                            dmqc.OverridingOrInheriting,action.OverridingOrInheriting };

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

        // With no apply box ticked, nothing is written or saved and the method reports success.
        if (sinfo1.ApplyChecked ||
        sinfo2.ApplyChecked ||
        sinfo3.ApplyChecked ||
        sinfo4.ApplyChecked ||
        sinfo5.ApplyChecked ||
        sinfo6.ApplyChecked ||
        sinfo7.ApplyChecked ||
        sinfo8.ApplyChecked ||
        sinfo9.ApplyChecked ||
        sinfo10.ApplyChecked)
            try
            {
                if (sinfo1.ApplyChecked)
                {
                    int tmp1;
                    // An empty box falls back to the target domain's own effective value, not the
                    // current domain's, because mailbox here belongs to the domain being updated.
                    tmp1 = String.IsNullOrEmpty(txtmboxsize.Text) ? mailbox.EffectiveValue : Convert.ToInt32(txtmboxsize.Text);
                    ChangeSetting<int>(mailbox, sinfo1, tmp1, 0);
                }
                if (sinfo2.ApplyChecked)
                {
                    int tmp2;
                    tmp2 = String.IsNullOrEmpty(txtwarnth.Text) ? warnthold.EffectiveValue : Convert.ToInt32(txtwarnth.Text);
                    ChangeSetting<int>(warnthold, sinfo2, tmp2, 0);
                }
                if (sinfo3.ApplyChecked)
                {
                    int tmp3;
                    tmp3 = String.IsNullOrEmpty(txtincint.Text) ? incin.EffectiveValue : Convert.ToInt32(txtincint.Text);
                    ChangeSetting<int>(incin, sinfo3, tmp3, 0);
                }
                if (sinfo4.ApplyChecked)
                {
                    int tmp4;
                    tmp4 = String.IsNullOrEmpty(txtincext.Text) ? incex.EffectiveValue : Convert.ToInt32(txtincext.Text);
                    ChangeSetting<int>(incex, sinfo4, tmp4, 0);
                }
                if (sinfo5.ApplyChecked)
                {
                    int tmp5;
                    tmp5 = String.IsNullOrEmpty(txtoutint.Text) ? outin.EffectiveValue : Convert.ToInt32(txtoutint.Text);
                    ChangeSetting<int>(outin, sinfo5, tmp5, 0);
                }
                if (sinfo6.ApplyChecked)
                {
                    int tmp6;
                    tmp6 = String.IsNullOrEmpty(txtoutext.Text) ? outex.EffectiveValue : Convert.ToInt32(txtoutext.Text);
                    ChangeSetting<int>(outex, sinfo6, tmp6, 0);
                }
                if (sinfo7.ApplyChecked)
                {
                    int tmp7;
                    tmp7 = String.IsNullOrEmpty(txtdmmboxsize.Text) ? dmqqa.EffectiveValue : Convert.ToInt32(txtdmmboxsize.Text);
                    ChangeSetting<int>(dmqqa, sinfo7, tmp7, 0);
                }
                if (sinfo8.ApplyChecked)
                {
                    int tmp8;
                    tmp8 = String.IsNullOrEmpty(txtdmsmtpqsize.Text) ? dmqq.EffectiveValue : Convert.ToInt32(txtdmsmtpqsize.Text);
                    ChangeSetting<int>(dmqq, sinfo8, tmp8, 0);
                }
                if (sinfo9.ApplyChecked)
                {
                    int tmp9;
                    tmp9 = String.IsNullOrEmpty(txtdmsmtpqcount.Text) ? dmqc.EffectiveValue : Convert.ToInt32(txtdmsmtpqcount.Text);
                    ChangeSetting<int>(dmqc, sinfo9, tmp9, 0);
                }
                if (sinfo10.ApplyChecked)
                {
                    ChangeSetting<byte>(action, sinfo10, Convert.ToByte(DropDownLimitsAction.SelectedIndex), 0);
                }

                // A failed Save throws a plain exception so the catch restores the fields; control
                // then leaves the if statement and returns false.
                bool tmp10 = dsettinginfo.Settings.Save();
                if (tmp10)
                {
                    return true;
                }
                else
                {
                    throw new Exception();
                }

            }
            catch (Exception)
            {
                RestoreSetting<int>(mailbox, tmplocked[0], tmpoverriding[0], tmpvisible[0], tmplockedby[0], tmpvalue[0]);
                RestoreSetting<int>(warnthold, tmplocked[1], tmpoverriding[1], tmpvisible[1], tmplockedby[1], tmpvalue[1]);
                RestoreSetting<int>(incin, tmplocked[2], tmpoverriding[2], tmpvisible[2], tmplockedby[2], tmpvalue[2]);
                RestoreSetting<int>(incex, tmplocked[3], tmpoverriding[3], tmpvisible[3], tmplockedby[3], tmpvalue[3]);
                RestoreSetting<int>(outin, tmplocked[4], tmpoverriding[4], tmpvisible[4], tmplockedby[4], tmpvalue[4]);
                RestoreSetting<int>(outex, tmplocked[5], tmpoverriding[5], tmpvisible[5], tmplockedby[5], tmpvalue[5]);
                RestoreSetting<int>(dmqqa, tmplocked[6], tmpoverriding[6], tmpvisible[6], tmplockedby[6], tmpvalue[6]);
                RestoreSetting<int>(dmqq, tmplocked[7], tmpoverriding[7], tmpvisible[7], tmplockedby[7], tmpvalue[7]);
                RestoreSetting<int>(dmqc, tmplocked[8], tmpoverriding[8], tmpvisible[8], tmplockedby[8], tmpvalue[8]);
                RestoreSetting<byte>(action, tmplocked[9], tmpoverriding[9], tmpvisible[9], tmplockedby[9], tmpaction);
            }
        else
            return true;
        // Reached only after the catch, since the success path and the nothing-ticked path both
        // return earlier.
        return false;
    }

    /// <summary>
    /// Same as the name-based overload, but it takes a domain object from the configuration
    /// manager; a domain that is not a TorlaNorDomainXML returns false, so SaveAllQuotaLimits lists
    /// it as failed.
    /// </summary>
    private bool SaveQuotaLimits(TorlaNorDomainBase dom)
    {
        if (dom == null)
            return false;
        TorlaNorDomainXML dsettinginfo = dom as TorlaNorDomainXML;
        if (dsettinginfo == null)
            return false;
        TorlaNorSettingFieldMaximumLimitInt mailbox = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");
        TorlaNorSettingFieldMaximumLimitInt warnthold = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota Warning Threshold");
        TorlaNorSettingFieldMaximumLimitInt incin = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt incex = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming External Limit");
        TorlaNorSettingFieldMaximumLimitInt outin = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt outex = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing External Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqqa = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain MailBox Quota Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqq = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain SMTP Queue Size Limit");
        TorlaNorSettingFieldMaximumLimitInt dmqc = dsettinginfo.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Domain SMTP Queue Count Limit");
        TorlaNorSettingField<byte> action = dsettinginfo.Settings.GetSettingField<byte>("MailBox Quota Limits Action");

        int[] tmpvalue = new int[] { mailbox.SettingValue, warnthold.SettingValue, incin.SettingValue, incex.SettingValue, outin.SettingValue, outex.SettingValue, dmqqa.SettingValue, dmqq.SettingValue, dmqc.SettingValue };
        byte tmpaction = action.SettingValue;

        bool[] tmpoverriding = new bool[] {mailbox.OverridingOrInheriting,warnthold.OverridingOrInheriting,
                                            incin.OverridingOrInheriting,incex.OverridingOrInheriting,outin.OverridingOrInheriting,
                                            outex.OverridingOrInheriting,dmqqa.OverridingOrInheriting,dmqq.OverridingOrInheriting,
                                            dmqc.OverridingOrInheriting,action.OverridingOrInheriting };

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

        if (sinfo1.ApplyChecked ||
        sinfo2.ApplyChecked ||
        sinfo3.ApplyChecked ||
        sinfo4.ApplyChecked ||
        sinfo5.ApplyChecked ||
        sinfo6.ApplyChecked ||
        sinfo7.ApplyChecked ||
        sinfo8.ApplyChecked ||
        sinfo9.ApplyChecked ||
        sinfo10.ApplyChecked)
            try
            {
                if (sinfo1.ApplyChecked)
                {
                    int tmp1;
                    // In a save-all run the text read from the controls is the same for every
                    // domain; only the fallback for an empty box differs from one domain to the
                    // next.
                    tmp1 = String.IsNullOrEmpty(txtmboxsize.Text) ? mailbox.EffectiveValue : Convert.ToInt32(txtmboxsize.Text);
                    ChangeSetting<int>(mailbox, sinfo1, tmp1, 0);
                }
                if (sinfo2.ApplyChecked)
                {
                    int tmp2;
                    tmp2 = String.IsNullOrEmpty(txtwarnth.Text) ? warnthold.EffectiveValue : Convert.ToInt32(txtwarnth.Text);
                    ChangeSetting<int>(warnthold, sinfo2, tmp2, 0);
                }
                if (sinfo3.ApplyChecked)
                {
                    int tmp3;
                    tmp3 = String.IsNullOrEmpty(txtincint.Text) ? incin.EffectiveValue : Convert.ToInt32(txtincint.Text);
                    ChangeSetting<int>(incin, sinfo3, tmp3, 0);
                }
                if (sinfo4.ApplyChecked)
                {
                    int tmp4;
                    tmp4 = String.IsNullOrEmpty(txtincext.Text) ? incex.EffectiveValue : Convert.ToInt32(txtincext.Text);
                    ChangeSetting<int>(incex, sinfo4, tmp4, 0);
                }
                if (sinfo5.ApplyChecked)
                {
                    int tmp5;
                    tmp5 = String.IsNullOrEmpty(txtoutint.Text) ? outin.EffectiveValue : Convert.ToInt32(txtoutint.Text);
                    ChangeSetting<int>(outin, sinfo5, tmp5, 0);
                }
                if (sinfo6.ApplyChecked)
                {
                    int tmp6;
                    tmp6 = String.IsNullOrEmpty(txtoutext.Text) ? outex.EffectiveValue : Convert.ToInt32(txtoutext.Text);
                    ChangeSetting<int>(outex, sinfo6, tmp6, 0);
                }
                if (sinfo7.ApplyChecked)
                {
                    int tmp7;
                    tmp7 = String.IsNullOrEmpty(txtdmmboxsize.Text) ? dmqqa.EffectiveValue : Convert.ToInt32(txtdmmboxsize.Text);
                    ChangeSetting<int>(dmqqa, sinfo7, tmp7, 0);
                }
                if (sinfo8.ApplyChecked)
                {
                    int tmp8;
                    tmp8 = String.IsNullOrEmpty(txtdmsmtpqsize.Text) ? dmqq.EffectiveValue : Convert.ToInt32(txtdmsmtpqsize.Text);
                    ChangeSetting<int>(dmqq, sinfo8, tmp8, 0);
                }
                if (sinfo9.ApplyChecked)
                {
                    int tmp9;
                    tmp9 = String.IsNullOrEmpty(txtdmsmtpqcount.Text) ? dmqc.EffectiveValue : Convert.ToInt32(txtdmsmtpqcount.Text);
                    ChangeSetting<int>(dmqc, sinfo9, tmp9, 0);
                }
                if (sinfo10.ApplyChecked)
                {
                    ChangeSetting<byte>(action, sinfo10, Convert.ToByte(DropDownLimitsAction.SelectedIndex), 0);
                }

                // As in the other overloads, a false Save becomes an exception so the snapshot is
                // put back before false is returned.
                bool tmp10 = dsettinginfo.Settings.Save();
                if (tmp10)
                {
                    return true;
                }
                else
                {
                    throw new Exception();
                }

            }
            catch (Exception)
            {
                RestoreSetting<int>(mailbox, tmplocked[0], tmpoverriding[0], tmpvisible[0], tmplockedby[0], tmpvalue[0]);
                RestoreSetting<int>(warnthold, tmplocked[1], tmpoverriding[1], tmpvisible[1], tmplockedby[1], tmpvalue[1]);
                RestoreSetting<int>(incin, tmplocked[2], tmpoverriding[2], tmpvisible[2], tmplockedby[2], tmpvalue[2]);
                RestoreSetting<int>(incex, tmplocked[3], tmpoverriding[3], tmpvisible[3], tmplockedby[3], tmpvalue[3]);
                RestoreSetting<int>(outin, tmplocked[4], tmpoverriding[4], tmpvisible[4], tmplockedby[4], tmpvalue[4]);
                RestoreSetting<int>(outex, tmplocked[5], tmpoverriding[5], tmpvisible[5], tmplockedby[5], tmpvalue[5]);
                RestoreSetting<int>(dmqqa, tmplocked[6], tmpoverriding[6], tmpvisible[6], tmplockedby[6], tmpvalue[6]);
                RestoreSetting<int>(dmqq, tmplocked[7], tmpoverriding[7], tmpvisible[7], tmplockedby[7], tmpvalue[7]);
                RestoreSetting<int>(dmqc, tmplocked[8], tmpoverriding[8], tmpvisible[8], tmplockedby[8], tmpvalue[8]);
                RestoreSetting<byte>(action, tmplocked[9], tmpoverriding[9], tmpvisible[9], tmplockedby[9], tmpaction);
            }
        else
            return true;
        return false;
    }

    /// <summary>
    /// Applies the ticked settings to every domain the configuration manager returns except the
    /// current one. count receives the successes, allcount the number of domains tried and fs the
    /// names that failed; the result is true when every domain tried succeeded.
    /// </summary>
    private bool SaveAllQuotaLimits(out int count, out int allcount, List<string> fs)
    {
        count = 0; allcount = 0;
        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
        // A null manager or a null list returns false with both counts at 0, before fs is cleared.
        if (cm == null || fs == null)
            return false;
        fs.Clear();
        ReadOnlyCollection<TorlaNorDomainBase> doms = cm.GetDomain();
        int allcountk = doms.Count;
        for (int i = 0; i < doms.Count; i++)
        {
            // The current domain is matched case-insensitively and dropped from the total because
            // it is saved separately. For example, with five domains that include the current one,
            // allcount is 4, and three successes return false with one name in fs.
            if (ViewState["domain"] != null && doms[i].DomainName.Equals(ViewState["domain"].ToString(), StringComparison.OrdinalIgnoreCase))
            {
                allcountk--;
                continue;
            }
            // A failure in one domain does not stop the loop; its name is recorded and the next
            // domain is tried.
            if (SaveQuotaLimits(doms[i]))
                count++;
            else
                fs.Add(doms[i].DomainName);
        }
        allcount = allcountk;
        // With no other domains, 0 equals 0 and the method returns true.
        if (count == allcountk)
            return true;
        else
            return false;

    }

    /// <summary>
    /// Saves one named domain and queues a lookup message that combines both outcomes. The target
    /// result comes from the return value and the current-domain result from currStatus, which
    /// gives four possible texts.
    /// </summary>
    private void SaveQuotaLimitsAjax(string dom)
    {
        if (SaveQuotaLimits(dom))
        {
            // success
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.SucMsgSvrUpdated + "\");");
            else
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Translation.SucMsgSelectedDomainUpdated + "\");");
        }
        else
        {
            // failed
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.SucMsgCrtDomainUpdated + "<br/>" + Translation.ErrMsgSelectedDomainUpdatedFailed + "\");");
            else
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.ErrMsgUpdatedFailed + "\");");
        }
    }

    /// <summary>
    /// Saves each comma-separated name in turn and counts the successes; every name that fails is
    /// collected for BuildFailList.
    /// </summary>
    private void SaveSelectedQuotaLimitsAjax(string arg)
    {
        int c = 0;
        // Pieces are not trimmed. An empty piece from "a,,b" or from a trailing comma is passed on
        // and fails, because the name-based overload returns false for empty names.
        string[] doms = arg.Split(",".ToCharArray());
        List<string> failed = new List<string>();
        for (int i = 0; i < doms.Length; i++)
        {
            if (SaveQuotaLimits(doms[i]))
                c++;
            else
                failed.Add(doms[i]);
        }
        // Success means every piece saved; for example, "a,b," has three pieces, so two successes
        // are not enough.
        if (c == doms.Length)
        {
            // success
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.SucMsgSvrUpdated + "\");");
            else
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Translation.SucMsgSelectedDomainUpdated + "\");");
        }
        else
        {
            // failed
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.SucMsgCrtDomainUpdated + "<br/>" + WebAdmin_Utility.BuildFailList(failed, "domain(s)") + "\");");
            else
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Translation.ErrMsgError + " " + currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(failed, "domain(s)") + "\");");
        }
    }

    /// <summary>
    /// Runs SaveAllQuotaLimits and reports through ShowError rather than the lookup message; here
    /// currErr is passed through FormatMessage, unlike in the single and selected reports.
    /// </summary>
    private void SaveAllQuotaLimitsAjax()
    {
        int count,allcount;
        List<string> failed = new List<string>();
        if (SaveAllQuotaLimits(out count,out allcount, failed))
        {
            // success
            if (currStatus.Checked)
            {
                // currStatus is cleared once it has been read, so this success is not carried into
                // the next request.
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.SucMsgSvrUpdated + "\");");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Translation.SucMsgAllDomain + "\");");
        }
        else
        {
            // failed
            if (currStatus.Checked)
            {
                // Cleared in the failure branch too, so every save-all run ends with currStatus
                // false.
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.SucMsgCrtDomainUpdated + "<br/>" + WebAdmin_Utility.BuildFailList(failed, "domain(s)") + "\");");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(failed, "domain(s)") + "\");");
        }
    }

    /// <summary>
    /// Writes one form value into a setting according to its sinfo choices and applies the lock
    /// choice through DoLocking. The write runs both before and after DoLocking: before, so a field
    /// about to be locked still receives its new value; after, so a field locked on entry but left
    /// unlocked by DoLocking receives it too.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            if (!s.Locked)
            {
                // A ticked default box replaces the whole write with SetDefault(defval). Otherwise
                // overriding and visibility are copied, and the value is stored only when
                // overriding is on, so with overriding off val is ignored.
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting)
                        s.SettingValue = val;
                }
            }
            sinfo.DoLocking<T>(s);
            // For example, a field locked on entry and unlocked by DoLocking skips the first block
            // and is written here. A field unlocked on entry and locked by DoLocking was written
            // above and is skipped here. A field unlocked throughout gets the same values twice.
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting)
                        s.SettingValue = val;
                }
            }
        }
        catch (Exception ex)
        {
            // Rethrows so the caller's catch runs its restore of all fields.
            throw ex;
        }

    }
   
    /// <summary>
    /// Brings a field back to a snapshot of its lock state, lock owner, overriding flag, visibility
    /// and value. Values are written only while the field is unlocked, so the order of unlock,
    /// write and lock depends on how the lock state changed.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp)
    {
        // Any exception is caught and ignored, so the caller goes on restoring the remaining
        // fields.
        try
        {
            string user = this.Page.User.Identity.Name;
            // Locked before, unlocked now: the snapshot is written first, then the field is locked
            // again under the original owner from lockedby, not the current user.
            if (locked && !s.Locked)
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi)
                    s.SettingValue = tmp;
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }
            // Unlocked before, locked now: the field is unlocked as the current user and written
            // only if that left it unlocked; the next block then writes the same values again.
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<T>(s, user);
                if (!s.Locked)
                {
                    s.OverridingOrInheriting = ooi;
                    s.Visible = visible;
                    if (ooi)
                        s.SettingValue = tmp;
                }
            }
            // Unlocked before and now; a field that was locked before and is still locked is not
            // touched at all.
            if (!locked && !s.Locked)
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi)
                    s.SettingValue = tmp;
            }
        }
        catch
        {
        }

    }
}
