/*
 * Edits the eight message tracking settings of one domain and can copy the same form values to
 * other domains. On the first request, Page_Load takes the domain from the query string, checks
 * the user, keeps the domain and the admin flag in ViewState, and SetData fills the controls from
 * each field's effective value, lock state and override state. Later work arrives as Ajax
 * arguments in RadAjaxManager1_AjaxRequest, which saves the current domain, selected domains or
 * all domains. Each save snapshots every field first, so a failed change or a failed Save can be
 * rolled back through RestoreSetting. currStatus and currErr hold the current domain's save
 * result, so the status messages built afterwards can combine it with the results for other
 * domains.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;

using TaldaTec.TorlaNor.Config;

/// <summary>
/// Page class; it implements IRequiresSessionState, so it always runs with session state available.
/// </summary>
public class WebAdmin_Domain_Setting_MsgTracking : CommonPage, IRequiresSessionState
{
    protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected Telerik.Web.UI.RadScriptManager scm;
    protected Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected Telerik.Web.UI.RadToolBar stoolmain;
    protected HtmlInputCheckBox chken;
    protected HtmlGenericControl lblchken;
    protected Image im1;
    /// <summary>
    /// SetData writes "checked" or null here, and every save path reads this value rather than
    /// chken.Checked, so the browser side must keep it in step with the checkbox.
    /// </summary>
    protected HtmlInputHidden chken_hiddeninp;
    protected Telerik.Web.UI.RadTextBox txtsend;
    protected Image im2;
    protected HtmlInputCheckBox chkinint;
    protected HtmlGenericControl lblchkinint;
    protected Image im3;
    protected HtmlInputCheckBox chkinext;
    protected HtmlGenericControl lblchkinext;
    protected Image im4;
    protected HtmlInputCheckBox chkoutint;
    protected HtmlGenericControl lblchkoutint;
    protected Image im5;
    protected HtmlInputCheckBox chkoutext;
    protected HtmlGenericControl lblchkoutext;
    protected Image im6;
    /// <summary>
    /// These four hidden inputs work like chken_hiddeninp: a save sets each direction flag only
    /// when its value equals "checked" exactly.
    /// </summary>
    protected HtmlInputHidden chkinint_hiddeninp;
    protected HtmlInputHidden chkinext_hiddeninp;
    protected HtmlInputHidden chkoutint_hiddeninp;
    protected HtmlInputHidden chkoutext_hiddeninp;
    protected Image im7;
    /// <summary>
    /// opt1, opt2 and opt3 stand for tracking style bytes 0, 1 and 2; the save paths test them in
    /// that order and use the first one that is checked.
    /// </summary>
    protected RadioButton opt1;
    protected HtmlGenericControl lblopt1;
    protected RadioButton opt2;
    protected HtmlGenericControl lblopt2;
    protected RadioButton opt3;
    protected HtmlGenericControl lblopt3;
    protected Telerik.Web.UI.RadTextBox txtfolder;
    protected Image im8;
    /// <summary>
    /// Each sinfoN control is paired with one setting field, in the order s to s8. It supplies the
    /// Default, override, visibility, lock and Apply choices that ChangeSetting and the
    /// multi-domain saves read.
    /// </summary>
    protected WebAdmin_Control_SettingInfo sinfo1;
    protected Telerik.Web.UI.RadToolTip tt1;
    protected WebAdmin_Control_SettingInfo sinfo2;
    protected Telerik.Web.UI.RadToolTip tt2;
    protected WebAdmin_Control_SettingInfo sinfo3;
    protected Telerik.Web.UI.RadToolTip tt3;
    protected WebAdmin_Control_SettingInfo sinfo4;
    protected Telerik.Web.UI.RadToolTip tt4;
    protected WebAdmin_Control_SettingInfo sinfo5;
    protected Telerik.Web.UI.RadToolTip tt5;
    protected WebAdmin_Control_SettingInfo sinfo6;
    protected Telerik.Web.UI.RadToolTip tt6;
    protected WebAdmin_Control_SettingInfo sinfo7;
    protected Telerik.Web.UI.RadToolTip tt7;
    protected WebAdmin_Control_SettingInfo sinfo8;
    protected Telerik.Web.UI.RadToolTip tt8;
    /// <summary>
    /// Set true only after a successful Save of the current domain in SaveMessageTracking(). The
    /// Ajax reporting code reads it to choose a message, and some paths reset it to false after
    /// reporting.
    /// </summary>
    protected CheckBox currStatus;
    /// <summary>
    /// Holds the error text from the last failed save of the current domain. It is inserted into
    /// the status messages and cleared on success.
    /// </summary>
    protected Literal currErr;
    protected HtmlGenericControl maincontainer;
    /// <summary>
    /// Its AjaxRequest event is handled by RadAjaxManager1_AjaxRequest. Result messages go back to
    /// the browser through its ResponseScripts as calls to ShowError or ShowMsgInLookup.
    /// </summary>
    protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected Telerik.Web.UI.RadWindowManager Singleton;
    protected HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected HtmlForm form1;
    
    /// <summary>
    /// Every postback is checked against the domain kept in ViewState, and a user who fails is sent
    /// to the logout page. On the first request the page records the domain and the admin flag and
    /// fills the form.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // the style radios are rendered disabled while the style is inherited and enabled in the browser by its override: read their choice all the same
        this.Page.RegisterRequiresPostBack(this.opt1);
        this.Page.RegisterRequiresPostBack(this.opt2);
        this.Page.RegisterRequiresPostBack(this.opt3);
        // endResponse is true, so an invalid user's request stops at the redirect and no handler
        // runs.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (this.IsPostBack == false)
        {
            // The client-side CheckTrackStyle is wired to each style radio only while the page is
            // first rendered.
            this.opt1.Attributes.Add("onclick", "CheckTrackStyle()");
            this.opt2.Attributes.Add("onclick", "CheckTrackStyle()");
            this.opt3.Attributes.Add("onclick", "CheckTrackStyle()");

            // The domain kept in ViewState is what SetData, the current-domain save and the skip
            // test in SaveAllMessageTracking rely on later.
            String domain = Request.QueryString["domain"];
            this.ViewState["domain"] = domain;
            // check if the login user is valid
            bool isdomainadmin;
            if (WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain, out isdomainadmin) == false) Response.Redirect("~/Logout.aspx", true);
            // SetData reads this flag to turn the Apply option off for domain administrators.
            ViewState["isdomainadmin"] = isdomainadmin;

            // if the user is valid, then get the setting of the specified domain
            SetData();
        }
    }

    /// <summary>
    /// Copies the eight fields of the domain in ViewState into the controls and the SettingInfo
    /// panels. It returns early, leaving the controls unchanged, when either ViewState entry is
    /// missing or the domain cannot be loaded.
    /// </summary>
    private void SetData()
    {
        // if there is no data in the view state, do nothing
        if ((this.ViewState["domain"] == null) || (this.ViewState["isdomainadmin"] == null)) return;

        // else, try to get the domain
        TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain((String)this.ViewState["domain"]);
        // if such domain is not found, do nothing
        if (dom == null) return;

        bool isdomainadmin = (bool)ViewState["isdomainadmin"];

        // The same eight setting names appear in each save method, so a renamed setting must be
        // changed in all four places.
        TorlaNorSettingField<bool> s = dom.Settings.GetSettingField<bool>("Msg Tracking Enabled");
        TorlaNorSettingField<String> s2 = dom.Settings.GetSettingField<String>("Msg Tracking Track To");
        TorlaNorSettingField<bool> s3 = dom.Settings.GetSettingField<bool>("Msg Tracking Track Incoming Internal");
        TorlaNorSettingField<bool> s4 = dom.Settings.GetSettingField<bool>("Msg Tracking Track Incoming External");
        TorlaNorSettingField<bool> s5 = dom.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming Internal");
        TorlaNorSettingField<bool> s6 = dom.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming External");

        // message trackign style
        TorlaNorSettingField<Byte> s7 = dom.Settings.GetSettingField<Byte>("Msg Tracking Style");

        // custom folder for tracking
        TorlaNorSettingField<String> s8 = dom.Settings.GetSettingField<String>("Msg Tracking Custom Folder");

        // Each checkbox follows the same pattern: it shows EffectiveValue and is disabled when the
        // field is Locked or not OverridingOrInheriting. For example, Locked=false with
        // OverridingOrInheriting=true leaves it enabled.
        this.chken.Checked = s.EffectiveValue;
        // Mirroring the checked state into the hidden input keeps an untouched checkbox at its
        // displayed value when the form is saved.
        this.chken_hiddeninp.Value = (this.chken.Checked ? "checked" : null);
        this.chken.Disabled = s.Locked || (!s.OverridingOrInheriting);
        this.lblchken.Disabled = s.Locked || (!s.OverridingOrInheriting);

        this.txtsend.Text = s2.EffectiveValue;
        // RadTextBox has Enabled rather than Disabled, so the same test appears in negated form.
        this.txtsend.Enabled = (!s2.Locked) && (s2.OverridingOrInheriting);

        this.chkinint.Checked = s3.EffectiveValue;
        this.chkinint_hiddeninp.Value = (this.chkinint.Checked ? "checked" : null);
        this.chkinint.Disabled = s3.Locked || (!s3.OverridingOrInheriting);
        this.lblchkinint.Disabled = s3.Locked || (!s3.OverridingOrInheriting);

        this.chkinext.Checked = s4.EffectiveValue;
        this.chkinext_hiddeninp.Value = (this.chkinext.Checked ? "checked" : null);
        this.chkinext.Disabled = s4.Locked || (!s4.OverridingOrInheriting);
        this.lblchkinext.Disabled = s4.Locked || (!s4.OverridingOrInheriting);

        this.chkoutint.Checked = s5.EffectiveValue;
        this.chkoutint_hiddeninp.Value = (this.chkoutint.Checked ? "checked" : null);
        this.chkoutint.Disabled = s5.Locked || (!s5.OverridingOrInheriting);
        this.lblchkoutint.Disabled = s5.Locked || (!s5.OverridingOrInheriting);

        this.chkoutext.Checked = s6.EffectiveValue;
        this.chkoutext_hiddeninp.Value = (this.chkoutext.Checked ? "checked" : null);
        this.chkoutext.Disabled = s6.Locked || (!s6.OverridingOrInheriting);
        this.lblchkoutext.Disabled = s6.Locked || (!s6.OverridingOrInheriting);

        // Only the byte values 0, 1 and 2 are mapped; any other value leaves all three radios as
        // they were.
        switch (s7.EffectiveValue)
        {
            case 0: // save one header per message
                this.opt2.Checked = false;
                this.opt3.Checked = false;
                this.opt1.Checked = true;
                break;
            case 1: // save one header & log entry per recipient
                this.opt1.Checked = false;
                this.opt3.Checked = false;
                this.opt2.Checked = true;
                break;
            case 2: // save to custom folder
                this.opt1.Checked = false;
                this.opt2.Checked = false;
                this.opt3.Checked = true;
                break;
        }
        // All three radios and their labels share the single style field s7, so they are enabled
        // or disabled together.
        this.opt1.Enabled = (!s7.Locked) && (s7.OverridingOrInheriting);
        this.lblopt1.Disabled = s7.Locked || (!s7.OverridingOrInheriting);

        this.opt2.Enabled = (!s7.Locked) && (s7.OverridingOrInheriting);
        this.lblopt2.Disabled = s7.Locked || (!s7.OverridingOrInheriting);

        this.opt3.Enabled = (!s7.Locked) && (s7.OverridingOrInheriting);
        this.lblopt3.Disabled = s7.Locked || (!s7.OverridingOrInheriting);

        this.txtfolder.Text = s8.EffectiveValue;
        this.txtfolder.Enabled = (!s8.Locked) && (s8.OverridingOrInheriting);

        // besides Okay, if save to custom folder (2) is not checked, the custom folder should also be disabled
        if (s7.EffectiveValue == 2)
        {
            if (s8.Locked || (!s8.OverridingOrInheriting))
            {
                this.txtfolder.Enabled = false;
            }
            else
            {
                this.txtfolder.Enabled = true;
            }
        }
        else
        {
            this.txtfolder.Enabled = false;
        }

        // Each panel receives its field, and the Apply option is offered only when the user is not
        // a domain admin. Lock access is decided per field by CanAccessLock for the logged-in
        // user.
        this.sinfo1.SetSetting<bool>(s);
        this.sinfo1.EnableApply = (isdomainadmin ? false : true);
        this.sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(s, Page.User.Identity.Name);

        this.sinfo2.SetSetting<String>(s2);
        this.sinfo2.EnableApply = (isdomainadmin ? false : true);
        this.sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<String>(s2, Page.User.Identity.Name);

        this.sinfo3.SetSetting<bool>(s3);
        this.sinfo3.EnableApply = (isdomainadmin ? false : true);
        this.sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(s3, Page.User.Identity.Name);

        this.sinfo4.SetSetting<bool>(s4);
        this.sinfo4.EnableApply = (isdomainadmin ? false : true);
        this.sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(s4, Page.User.Identity.Name);

        this.sinfo5.SetSetting<bool>(s5);
        this.sinfo5.EnableApply = (isdomainadmin ? false : true);
        this.sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(s5, Page.User.Identity.Name);

        this.sinfo6.SetSetting<bool>(s6);
        this.sinfo6.EnableApply = (isdomainadmin ? false : true);
        this.sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(s6, Page.User.Identity.Name);

        this.sinfo7.SetSetting<Byte>(s7);
        this.sinfo7.EnableApply = (isdomainadmin ? false : true);
        this.sinfo7.EnableLock = WebAdmin_Utility.CanAccessLock<Byte>(s7, Page.User.Identity.Name);

        this.sinfo8.SetSetting<String>(s8);
        this.sinfo8.EnableApply = (isdomainadmin ? false : true);
        this.sinfo8.EnableLock = WebAdmin_Utility.CanAccessLock<String>(s8, Page.User.Identity.Name);
    }
    
    /// <summary>
    /// Dispatches on the argument. "a,b" saves the listed domains only. A single name such as "x"
    /// saves the current domain first, unless currStatus is already set, and then saves x.
    /// "SaveAll" saves the current domain and then every other domain. "SaveCurrent1" saves and
    /// reports. "SaveCurrent2" saves without re-displaying the page. Any argument except
    /// SaveCurrent2 ends with SetData.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
    {
        // if the argument is empty, do nothing
        if (String.IsNullOrEmpty(e.Argument)) return;

        // if the argument contains "," then it is for selected domains
        if (e.Argument.Contains(",") == true)
        {
            // This path does not save the current domain, so the message reflects currStatus as it
            // already stands.
            SaveSelectedMessageTrackingAjax(e.Argument);
        }
        else if ((e.Argument != "SaveAll") && (e.Argument.Contains("SaveCurrent") == false))
        {
            // if the currStatus is not checked, i.e., the current domain has not been saved
            // then, only when its status can be found, record it.
            if (this.currStatus.Checked == false)
            {
                // When currStatus is already true, the current domain is not saved a second time.
                SaveMessageTracking();
            }
            SaveMessageTrackingAjax(e.Argument);
        }

        // else, it is for saving all domains
        if (e.Argument == "SaveAll")
        {
            // The current domain is saved first because SaveAllMessageTracking skips it by name.
            SaveMessageTracking();
            SaveAllMessageTrackingAjax();
        }

        // if it is for saving current domain, then perform SaveCurrent1 
        if (e.Argument == "SaveCurrent1")
        {
            // save the current domain
            SaveMessageTracking();

            // check if the current domain has been saved, and report the result
            if (this.currStatus.Checked == true)
            {
                // currStatus is cleared after reporting, so a later request starts without a stale
                // success.
                this.currStatus.Checked = false;
                // The resource text is placed inside a double-quoted JavaScript string passed to
                // ShowError.
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
            }
        }

        // if it is for saving current domain and ok the page, then perform SaveCurrent 2
        if (e.Argument == "SaveCurrent2")
        {
            // Only SaveCurrent2 skips SetData, so the controls keep what the user posted.
            SaveMessageTracking();
        }
        else // in all other cases, re-display the page
        {
            // Reloads the controls from the stored settings, so the form shows what was actually
            // saved or rolled back.
            SetData();
        }
    }
    
    /// <summary>
    /// Saves all eight fields of the current domain without any Apply check, taking values from the
    /// posted controls. The outcome goes to currStatus and currErr instead of a return value.
    /// </summary>
    private void SaveMessageTracking()
    {
        // read in the domain
        if (this.ViewState["domain"] == null)
        {
            // A missing domain is reported the same way as a domain that cannot be loaded.
            this.currStatus.Checked = false;
            this.currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }
        TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain((String)this.ViewState["domain"]);
        if (dom == null)
        {
            this.currStatus.Checked = false;
            this.currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }
        TorlaNorSettingField<bool> s = dom.Settings.GetSettingField<bool>("Msg Tracking Enabled");
        TorlaNorSettingField<String> s2 = dom.Settings.GetSettingField<String>("Msg Tracking Track To");
        TorlaNorSettingField<bool> s3 = dom.Settings.GetSettingField<bool>("Msg Tracking Track Incoming Internal");
        TorlaNorSettingField<bool> s4 = dom.Settings.GetSettingField<bool>("Msg Tracking Track Incoming External");
        TorlaNorSettingField<bool> s5 = dom.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming Internal");
        TorlaNorSettingField<bool> s6 = dom.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming External");
        TorlaNorSettingField<Byte> s7 = dom.Settings.GetSettingField<Byte>("Msg Tracking Style");
        TorlaNorSettingField<String> s8 = dom.Settings.GetSettingField<String>("Msg Tracking Custom Folder");

        // next, record the old settings
        bool t1 = s.SettingValue;
        // Values and flags are snapshotted before any change so the catch block can put them back.
        String t2 = s2.SettingValue;
        bool t3 = s3.SettingValue;
        bool t4 = s4.SettingValue;
        bool t5 = s5.SettingValue;
        bool t6 = s6.SettingValue;
        Byte t7 = s7.SettingValue;
        String t8 = s8.SettingValue;

        // Index 0 to 7 of each array matches s to s8, and the catch block uses the same indices.
        bool[] tmpooi = new bool[]{s.OverridingOrInheriting,s2.OverridingOrInheriting,s3.OverridingOrInheriting, s4.OverridingOrInheriting,s5.OverridingOrInheriting,s6.OverridingOrInheriting, s7.OverridingOrInheriting,s8.OverridingOrInheriting};
        bool[] tmplocked = new bool[]{s.Locked,s2.Locked,s3.Locked, s4.Locked,s5.Locked,s6.Locked, s7.Locked,s8.Locked};
        bool[] tmpvisible = new bool[]{s.Visible,s2.Visible,s3.Visible, s4.Visible,s5.Visible,s6.Visible, s7.Visible,s8.Visible};
        String[] tmplockedby = new String[]{s.LockedBy,s2.LockedBy,s3.LockedBy, s4.LockedBy,s5.LockedBy,s6.LockedBy, s7.LockedBy,s8.LockedBy};

        try
        {
            // The last argument is the value used when Default is chosen: false for enabled, ""
            // for strings, true for the four direction flags and 1 for the style.
            ChangeSetting<bool>(s, sinfo1, this.chken_hiddeninp.Value == "checked", false);
            ChangeSetting<String>(s2, sinfo2, this.txtsend.Text,"");
            ChangeSetting<bool>(s3, sinfo3, this.chkinint_hiddeninp.Value == "checked", true);
            ChangeSetting<bool>(s4, sinfo4, this.chkinext_hiddeninp.Value == "checked", true);
            ChangeSetting<bool>(s5, sinfo5, this.chkoutint_hiddeninp.Value == "checked", true);
            ChangeSetting<bool>(s6, sinfo6, this.chkoutext_hiddeninp.Value == "checked", true);

            // bt starts at the current effective style, so when no radio is checked the style is
            // written back unchanged. For example, opt2 checked gives 1.
            Byte bt = s7.EffectiveValue;
            if (opt1.Checked)
            {
                bt = 0;
            }
            else if (opt2.Checked)
            {
                bt = 1;
            }
            else if (opt3.Checked)
            {
                bt = 2;
            }
            ChangeSetting<byte>(s7, sinfo7, bt, 1);

            ChangeSetting<String>(s8, sinfo8, this.txtfolder.Text, "");

            // save
            bool b = dom.Settings.Save();
            // ungdate the status field
            if (b == true)
            {
                this.currStatus.Checked = true;
                this.currErr.Text = null;
            }
            else
            {
                // A false return from Save is turned into an exception, so both kinds of failure
                // reach the same restore path.
                throw new Exception(Resources.Translation.ExceptionFileOperation);
            }
        }
        catch (Exception ex)
        {
            // restore the settings
            RestoreSetting<bool>(s, tmplocked[0], tmpooi[0], tmpvisible[0], tmplockedby[0],t1);
            RestoreSetting<String>(s2, tmplocked[1], tmpooi[1], tmpvisible[1], tmplockedby[1],t2);
            RestoreSetting<bool>(s3, tmplocked[2], tmpooi[2], tmpvisible[2], tmplockedby[2],t3);
            RestoreSetting<bool>(s4, tmplocked[3], tmpooi[3], tmpvisible[3], tmplockedby[3],t4);
            RestoreSetting<bool>(s5, tmplocked[4], tmpooi[4], tmpvisible[4], tmplockedby[4],t5);
            RestoreSetting<bool>(s6, tmplocked[5], tmpooi[5], tmpvisible[5], tmplockedby[5],t6);
            RestoreSetting<Byte>(s7, tmplocked[6], tmpooi[6], tmpvisible[6], tmplockedby[6],t7);
            RestoreSetting<String>(s8, tmplocked[7], tmpooi[7], tmpvisible[7], tmplockedby[7],t8);

            this.currStatus.Checked = false;
            // The exception message is kept for the status messages built later.
            this.currErr.Text = ex.Message;
        }
    }


    /// <summary>
    /// Saves to the domain named by the string, using the values posted for the current domain.
    /// Only fields whose panel has Apply checked are changed. It returns false for an empty name, a
    /// user not valid for that domain, a domain that cannot be loaded, or a failed change or Save.
    /// It returns true when no Apply box is checked.
    /// </summary>
    private bool SaveMessageTracking(String dom)
    {
        // if it is not found, return false
        if (String.IsNullOrEmpty(dom)) return false;
        bool isadmin;
        if (WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, dom, out isadmin) == false) return false;

        // read in the domain
        TorlaNorDomainXML d = WebAdmin_DomainXML.GetDomain(dom);
        if (d == null) return false;

        TorlaNorSettingField<bool> s = d.Settings.GetSettingField<bool>("Msg Tracking Enabled");
        TorlaNorSettingField<String> s2 = d.Settings.GetSettingField<String>("Msg Tracking Track To");
        TorlaNorSettingField<bool> s3 = d.Settings.GetSettingField<bool>("Msg Tracking Track Incoming Internal");
        TorlaNorSettingField<bool> s4 = d.Settings.GetSettingField<bool>("Msg Tracking Track Incoming External");
        TorlaNorSettingField<bool> s5 = d.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming Internal");
        TorlaNorSettingField<bool> s6 = d.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming External");
        TorlaNorSettingField<Byte> s7 = d.Settings.GetSettingField<Byte>("Msg Tracking Style");
        TorlaNorSettingField<String> s8 = d.Settings.GetSettingField<String>("Msg Tracking Custom Folder");

        // next, record the old settings
        bool t1 = s.SettingValue;
        String t2 = s2.SettingValue;
        bool t3 = s3.SettingValue;
        bool t4 = s4.SettingValue;
        bool t5 = s5.SettingValue;
        bool t6 = s6.SettingValue;
        Byte t7 = s7.SettingValue;
        String t8 = s8.SettingValue;

        bool[] tmpooi = new bool[]{s.OverridingOrInheriting,s2.OverridingOrInheriting,s3.OverridingOrInheriting, s4.OverridingOrInheriting,s5.OverridingOrInheriting,s6.OverridingOrInheriting, s7.OverridingOrInheriting,s8.OverridingOrInheriting};
        bool[] tmplocked = new bool[]{s.Locked,s2.Locked,s3.Locked, s4.Locked,s5.Locked,s6.Locked, s7.Locked,s8.Locked};
        bool[] tmpvisible = new bool[]{s.Visible,s2.Visible,s3.Visible, s4.Visible,s5.Visible,s6.Visible, s7.Visible,s8.Visible};
        String[] tmplockedby = new String[]{s.LockedBy,s2.LockedBy,s3.LockedBy, s4.LockedBy,s5.LockedBy,s6.LockedBy, s7.LockedBy,s8.LockedBy};

        // save setting only when apply is checked
        if ((this.sinfo1.ApplyChecked == true) ||
            (this.sinfo2.ApplyChecked == true) ||
            (this.sinfo3.ApplyChecked == true) ||
            (this.sinfo4.ApplyChecked == true) ||
            (this.sinfo5.ApplyChecked == true) ||
            (this.sinfo6.ApplyChecked == true) ||
            (this.sinfo7.ApplyChecked == true) ||
            (this.sinfo8.ApplyChecked == true))
        {
            try
            {
                // change the settings
                if (this.sinfo1.ApplyChecked == true) ChangeSetting<bool>(s, sinfo1, this.chken_hiddeninp.Value == "checked", false);
                // For example, with only sinfo3's Apply checked, only s3 is changed before Save.
                if (this.sinfo2.ApplyChecked == true) ChangeSetting<String>(s2, sinfo2, this.txtsend.Text,"");
                if (this.sinfo3.ApplyChecked == true) ChangeSetting<bool>(s3, sinfo3, this.chkinint_hiddeninp.Value == "checked", true);
                if (this.sinfo4.ApplyChecked == true) ChangeSetting<bool>(s4, sinfo4, this.chkinext_hiddeninp.Value == "checked", true);
                if (this.sinfo5.ApplyChecked == true) ChangeSetting<bool>(s5, sinfo5, this.chkoutint_hiddeninp.Value == "checked", true);
                if (this.sinfo6.ApplyChecked == true) ChangeSetting<bool>(s6, sinfo6, this.chkoutext_hiddeninp.Value == "checked", true);

                // message tracking style
                if (this.sinfo7.ApplyChecked == true)
                {
                    Byte bt = s7.EffectiveValue;
                    if (opt1.Checked)
                    {
                        bt = 0;
                    }
                    else if (opt2.Checked)
                    {
                        bt = 1;
                    }
                    else if (opt3.Checked)
                    {
                        bt = 2;
                    }
                    ChangeSetting<byte>(s7, sinfo7, bt, 1);
                }

                if (this.sinfo8.ApplyChecked == true) ChangeSetting<String>(s8, sinfo8, this.txtfolder.Text, "");

                // save
                bool b = d.Settings.Save();
                if (b == true)
                {
                    return true;
                }
                else
                {
                    // The empty exception only routes a failed Save into the restore block; the
                    // caller sees false from the return below.
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                // restore the settings    
                RestoreSetting<bool>(s, tmplocked[0], tmpooi[0], tmpvisible[0], tmplockedby[0], t1);
                RestoreSetting<String>(s2, tmplocked[1], tmpooi[1], tmpvisible[1], tmplockedby[1], t2);
                RestoreSetting<bool>(s3, tmplocked[2], tmpooi[2], tmpvisible[2], tmplockedby[2], t3);
                RestoreSetting<bool>(s4, tmplocked[3], tmpooi[3], tmpvisible[3], tmplockedby[3], t4);
                RestoreSetting<bool>(s5, tmplocked[4], tmpooi[4], tmpvisible[4], tmplockedby[4], t5);
                RestoreSetting<bool>(s6, tmplocked[5], tmpooi[5], tmpvisible[5], tmplockedby[5], t6);
                RestoreSetting<Byte>(s7, tmplocked[6], tmpooi[6], tmpvisible[6], tmplockedby[6], t7);
                RestoreSetting<String>(s8, tmplocked[7], tmpooi[7], tmpvisible[7], tmplockedby[7], t8);
            }
            return false;
        }
        // else, there is no settings needed to be saved, returning true directly
        return true;
    }

    // a overloader, cooperating with saving all domains
    private bool SaveMessageTracking(TorlaNorDomainBase dom)
    {
        // Same work as the string overload, but the domain object comes from the config manager.
        // Only a TorlaNorDomainXML can be saved, so any other domain type returns false.
        if (dom == null) return false;
        bool isadmin;
        if (WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, dom.DomainName, out isadmin) == false) return false;

        // dom is already non-null here, so d is null only when the cast fails.
        TorlaNorDomainXML d = dom as TorlaNorDomainXML;

        if (d == null) return false;

        TorlaNorSettingField<bool> s = d.Settings.GetSettingField<bool>("Msg Tracking Enabled");
        TorlaNorSettingField<String> s2 = d.Settings.GetSettingField<String>("Msg Tracking Track To");
        TorlaNorSettingField<bool> s3 = d.Settings.GetSettingField<bool>("Msg Tracking Track Incoming Internal");
        TorlaNorSettingField<bool> s4 = d.Settings.GetSettingField<bool>("Msg Tracking Track Incoming External");
        TorlaNorSettingField<bool> s5 = d.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming Internal");
        TorlaNorSettingField<bool> s6 = d.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming External");
        TorlaNorSettingField<byte> s7 = d.Settings.GetSettingField<byte>("Msg Tracking Style");
        TorlaNorSettingField<String> s8 = d.Settings.GetSettingField<String>("Msg Tracking Custom Folder");

        // next, record the old settings
        bool t1 = s.SettingValue;
        String t2 = s2.SettingValue;
        bool t3 = s3.SettingValue;
        bool t4 = s4.SettingValue;
        bool t5 = s5.SettingValue;
        bool t6 = s6.SettingValue;
        Byte t7 = s7.SettingValue;
        String t8 = s8.SettingValue;

        bool[] tmpooi = new bool[]{s.OverridingOrInheriting,s2.OverridingOrInheriting,s3.OverridingOrInheriting, s4.OverridingOrInheriting,s5.OverridingOrInheriting,s6.OverridingOrInheriting, s7.OverridingOrInheriting,s8.OverridingOrInheriting};
        bool[] tmplocked = new bool[]{s.Locked,s2.Locked,s3.Locked, s4.Locked,s5.Locked,s6.Locked, s7.Locked,s8.Locked};
        bool[] tmpvisible = new bool[]{s.Visible,s2.Visible,s3.Visible, s4.Visible,s5.Visible,s6.Visible, s7.Visible,s8.Visible};
        String[] tmplockedby = new String[]{s.LockedBy,s2.LockedBy,s3.LockedBy, s4.LockedBy,s5.LockedBy,s6.LockedBy, s7.LockedBy,s8.LockedBy};

        // save setting only when apply is checked
        if ((this.sinfo1.ApplyChecked == true) ||
            (this.sinfo2.ApplyChecked == true) ||
            (this.sinfo3.ApplyChecked == true) ||
            (this.sinfo4.ApplyChecked == true) ||
            (this.sinfo5.ApplyChecked == true) ||
            (this.sinfo6.ApplyChecked == true) ||
            (this.sinfo7.ApplyChecked == true) ||
            (this.sinfo8.ApplyChecked == true))
        {
            try
            {
                // change the settings
                if (this.sinfo1.ApplyChecked == true) ChangeSetting<bool>(s, sinfo1, this.chken_hiddeninp.Value == "checked", false);
                if (this.sinfo2.ApplyChecked == true) ChangeSetting<String>(s2, sinfo2, this.txtsend.Text,"");
                if (this.sinfo3.ApplyChecked == true) ChangeSetting<bool>(s3, sinfo3, this.chkinint_hiddeninp.Value == "checked", true);
                if (this.sinfo4.ApplyChecked == true) ChangeSetting<bool>(s4, sinfo4, this.chkinext_hiddeninp.Value == "checked", true);
                if (this.sinfo5.ApplyChecked == true) ChangeSetting<bool>(s5, sinfo5, this.chkoutint_hiddeninp.Value == "checked", true);
                if (this.sinfo6.ApplyChecked == true) ChangeSetting<bool>(s6, sinfo6, this.chkoutext_hiddeninp.Value == "checked", true);

                // message tracking sytle
                if (this.sinfo7.ApplyChecked == true)
                {
                    Byte bt = s7.EffectiveValue;
                    if (opt1.Checked)
                    {
                        bt = 0;
                    }
                    else if (opt2.Checked)
                    {
                        bt = 1;
                    }
                    else if (opt3.Checked)
                    {
                        bt = 2;
                    }
                    ChangeSetting<byte>(s7, sinfo7, bt, 1);
                }

                if (this.sinfo8.ApplyChecked == true) ChangeSetting<String>(s8, sinfo8, this.txtfolder.Text, "");

                // save
                bool b = d.Settings.Save();
                
                if (b == true)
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
                // restore the settings    
                RestoreSetting<bool>(s, tmplocked[0], tmpooi[0], tmpvisible[0], tmplockedby[0], t1);
                RestoreSetting<String>(s2, tmplocked[1], tmpooi[1], tmpvisible[1], tmplockedby[1], t2);
                RestoreSetting<bool>(s3, tmplocked[2], tmpooi[2], tmpvisible[2], tmplockedby[2], t3);
                RestoreSetting<bool>(s4, tmplocked[3], tmpooi[3], tmpvisible[3], tmplockedby[3], t4);
                RestoreSetting<bool>(s5, tmplocked[4], tmpooi[4], tmpvisible[4], tmplockedby[4], t5);
                RestoreSetting<bool>(s6, tmplocked[5], tmpooi[5], tmpvisible[5], tmplockedby[5], t6);
                RestoreSetting<Byte>(s7, tmplocked[6], tmpooi[6], tmpvisible[6], tmplockedby[6], t7);
                RestoreSetting<String>(s8, tmplocked[7], tmpooi[7], tmpvisible[7], tmplockedby[7], t8);
            }
            return false;
        }
        // else, there is no settings needed to be saved, returning true directly
        return true;
    }

    /// <summary>
    /// Saves every domain except the current one, which is matched by name ignoring case. count
    /// receives the successes, fs the names of failures, and allcount the number of domains tried.
    /// For example, with 5 domains where one is current and 3 succeed, allcount is 4, count is 3
    /// and the method returns false.
    /// </summary>
    private bool SaveAllMessageTracking(out int count, out int allcount, List<String> fs)
    {
        count = 0;
        allcount = 0;
        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
        // With no config manager or no list, both counts stay 0 and the method returns false.
        if ((cm == null) || (fs == null)) return false;

        // fs is cleared first, so it holds only this run's failures.
        fs.Clear();

        ReadOnlyCollection<TorlaNorDomainBase> doms = cm.GetDomain();

        int size = doms.Count;

        for (int i = 0; i < doms.Count; i++)
        {
            // skip the current domain
            if ((this.ViewState["domain"] == null) || (doms[i].DomainName.Equals(this.ViewState["domain"].ToString(), StringComparison.OrdinalIgnoreCase) == false))
            {
                if (SaveMessageTracking(doms[i]) == true)
                {
                    count++;
                }
                else
                {
                    fs.Add(doms[i].DomainName);
                }
            }
            else // current domain should be skipped.
            {
                size--;
            }
        }
        allcount = size;
        if (count == size)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    
    /// <summary>
    /// Picks one of four messages from two outcomes: the save of the named domain and currStatus
    /// for the current domain.
    /// </summary>
    private void SaveMessageTrackingAjax(String dom)
    {
        if (SaveMessageTracking(dom) == true)
        {
            if (this.currStatus.Checked == true)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedDomainUpdated + "\");");
            }
        }
        else
        {
            if (this.currStatus.Checked == true)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + Resources.Translation.ErrMsgSelectedDomainUpdatedFailed + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");");
            }
        }
    }
    
    /// <summary>
    /// Each comma-separated name is saved with the string overload. For example, "a,,b" splits into
    /// three entries, and the empty middle one fails and is added to fs as "".
    /// </summary>
    private void SaveSelectedMessageTrackingAjax(String arg)
    {
        int count = 0;
        String[] doms = arg.Split(",".ToCharArray());
        List<String> fs = new List<String>();
        for (int i = 0; i < doms.Length; i++)
        {
            if (SaveMessageTracking(doms[i]) == true)
            {
                count++;
            }
            else
            {
                fs.Add(doms[i]);
            }
        }

        // Success requires every entry, including any empty ones, to have saved or to have had
        // nothing to apply.
        if (count == doms.Length)
        {
            if (this.currStatus.Checked == true)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedDomainsUpdated + "\");");
            }
        }
        else
        {
            if (this.currStatus.Checked == true)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
        }
    }

    /// <summary>
    /// t receives the success count and c the number of domains tried; neither is read after the
    /// call, and only the boolean result and fs shape the message.
    /// </summary>
    private void SaveAllMessageTrackingAjax()
    {
        // save all domains
        int c;
        int t;
        List<String> fs = new List<String>();
        if (SaveAllMessageTracking(out t, out c, fs) == true)
        {
            if (this.currStatus.Checked == true)
            {
                // currStatus is cleared after reporting, as in the SaveCurrent1 path.
                this.currStatus.Checked = false;
                this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgAllDomain + "\");");
            }
        }
        else
        {
            if (this.currStatus.Checked == true)
            {
                this.currStatus.Checked = false;
                this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
        }
    }


    /// <summary>
    /// Applies one form choice to a field. When Default is checked, the field is reset to defval.
    /// Otherwise the override flag and visibility are copied, and val is written only when
    /// overriding. DoLocking then runs. If the field was locked at entry and DoLocking unlocks it,
    /// the second block is what applies the form choice. A field that stays locked is never
    /// changed.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            // try to change the setting, if and only if it is not locked.
            if (!s.Locked)
            {
                // handling default settings
                if (sinfo.DefaultChecked == true)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting == true) s.SettingValue = val;
                }
            }

            // do locking as required
            sinfo.DoLocking<T>(s);

            // besides locking, if it has not been locked, the above setting must be applied again.
            if (!s.Locked)
            {
                // handling default settings
                if (sinfo.DefaultChecked == true)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting == true) s.SettingValue = val;
                }
            }
        }
        catch (Exception ex)
        {
            // Rethrows so the caller's catch block rolls back all eight fields.
            throw ex;
        }
    }

    // locking is simple
    // but the unlocker will change the current settings
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, String lockedby, T tmp)
    {
        try
        {
            String user = Page.User.Identity.Name;
            // if it has been locked, but its setting pervious, restore it and lock again
            if (locked && !s.Locked)
            {
                // restore the settings
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                // The value is written only when the snapshot was overriding. An inheriting field
                // gets back only its flag and visibility.
                if (ooi == true)
                {
                    s.SettingValue = tmp;
                }

                WebAdmin_Utility.Lock<T>(s, lockedby);
            }

            // it is unlocked
            // otherwise, if it is current locked and it is not previous locked, restore 	settings
            if (!locked && s.Locked)
            {
                // The unlock is done as the logged-in user. If the field is still locked
                // afterwards, neither restore below runs.
                WebAdmin_Utility.Unlock<T>(s,user);

                if (!s.Locked)
                {
                    // restore the settings
                    s.OverridingOrInheriting = ooi;
                    s.Visible = visible;
                    if (ooi == true)
                    {
                        s.SettingValue = tmp;
                    }
                }
            }

            // if it is not locked, but its setting has been changed, restore it
            if (!locked && !s.Locked)
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi == true)
                {
                    s.SettingValue = tmp;
                }
            }
        }
        catch
        {
            // Any error is swallowed, leaving this field partly restored, and the caller moves on
            // to the next field.
            ;
        }
    }
}
