/*
 * Backs an administration page that shows and edits nine antispam settings of one domain and can
 * copy them onto other domains. Page_Load checks the user against the domain named in the query
 * string and keeps that domain and the admin flag in ViewState; SetData then fills the checkboxes,
 * hidden inputs, numeric boxes and one setting-info control per field from the domain's setting
 * fields. Saves arrive through RadAjaxManager1_AjaxRequest, whose argument chooses between the
 * current domain, one named domain, a comma-separated list or all domains. Each field change goes
 * through ChangeSetting, and a failed save rolls every field back with RestoreSetting. The
 * currStatus checkbox and the currErr literal carry the current domain's save result into the
 * client-script messages sent back.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TaldaTec.TorlaNor.Config;

/// <summary>
/// WebAdmin_Domain_Setting_Antispam class.
/// </summary>
public class WebAdmin_Domain_Setting_Antispam: CommonPage, global::System.Web.SessionState.IRequiresSessionState {

    #region Control fields

    /// <summary>
    /// RadScriptBlock1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;

    /// <summary>
    /// scm control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadScriptManager scm;

    /// <summary>
    /// RadStyleSheetManager1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;

    /// <summary>
    /// RadFormDecorator1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;

    /// <summary>
    /// stoolmain control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadToolBar stoolmain;

    /// <summary>
    /// chken control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chken;

    /// <summary>
    /// lblchken control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchken;

    /// <summary>
    /// im1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Image im1;

    /// <summary>
    /// chken_hiddeninp control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chken_hiddeninp;

    /// <summary>
    /// sinfo1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo1;

    /// <summary>
    /// tt1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadToolTip tt1;

    /// <summary>
    /// container1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl container1;

    /// <summary>
    /// RadTabStrip1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadTabStrip RadTabStrip1;

    /// <summary>
    /// chkpurgeen control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkpurgeen;

    /// <summary>
    /// lblchkpurgeen control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkpurgeen;

    /// <summary>
    /// im2 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Image im2;

    /// <summary>
    /// chkpurgeen_hiddeninp control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkpurgeen_hiddeninp;

    /// <summary>
    /// chkpurgelogen control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkpurgelogen;

    /// <summary>
    /// lblchkpurgelogen control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkpurgelogen;

    /// <summary>
    /// im3 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Image im3;

    /// <summary>
    /// chkpurgelogen_hiddeninp control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkpurgelogen_hiddeninp;

    /// <summary>
    /// txtdaystokeep control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadNumericTextBox txtdaystokeep;

    /// <summary>
    /// im4 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Image im4;

    /// <summary>
    /// sinfo2 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo2;

    /// <summary>
    /// tt2 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadToolTip tt2;

    /// <summary>
    /// sinfo3 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo3;

    /// <summary>
    /// tt3 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadToolTip tt3;

    /// <summary>
    /// sinfo4 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo4;

    /// <summary>
    /// tt4 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadToolTip tt4;

    /// <summary>
    /// PageViewPurge control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadPageView PageViewPurge;

    /// <summary>
    /// chkscan1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkscan1;

    /// <summary>
    /// lblchkscan1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkscan1;

    /// <summary>
    /// im5 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Image im5;

    /// <summary>
    /// chkscan1_hiddeninp control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkscan1_hiddeninp;

    /// <summary>
    /// chkscan2 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkscan2;

    /// <summary>
    /// lblchkscan2 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkscan2;

    /// <summary>
    /// im6 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Image im6;

    /// <summary>
    /// chkscan2_hiddeninp control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkscan2_hiddeninp;

    /// <summary>
    /// chkscan3 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkscan3;

    /// <summary>
    /// lblchkscan3 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkscan3;

    /// <summary>
    /// im7 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Image im7;

    /// <summary>
    /// chkscan3_hiddeninp control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkscan3_hiddeninp;

    /// <summary>
    /// txtscanmaxsize control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadNumericTextBox txtscanmaxsize;

    /// <summary>
    /// im8 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Image im8;

    /// <summary>
    /// im9 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Image im9;

    /// <summary>
    /// chksd4 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chksd4;

    /// <summary>
    /// lblchksd4 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchksd4;

    /// <summary>
    /// span1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl span1;

    /// <summary>
    /// chksd5 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chksd5;

    /// <summary>
    /// lblchksd5 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchksd5;

    /// <summary>
    /// span2 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl span2;

    /// <summary>
    /// chksd3 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chksd3;

    /// <summary>
    /// lblchksd3 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchksd3;

    /// <summary>
    /// chksd1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chksd1;

    /// <summary>
    /// lblchksd1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchksd1;

    /// <summary>
    /// chksd2 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chksd2;

    /// <summary>
    /// lblchksd2 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchksd2;

    /// <summary>
    /// chksd1_hiddeninp control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chksd1_hiddeninp;

    /// <summary>
    /// chksd2_hiddeninp control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chksd2_hiddeninp;

    /// <summary>
    /// chksd3_hiddeninp control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chksd3_hiddeninp;

    /// <summary>
    /// chksd4_hiddeninp control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chksd4_hiddeninp;

    /// <summary>
    /// chksd5_hiddeninp control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chksd5_hiddeninp;

    /// <summary>
    /// sinfo5 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo5;

    /// <summary>
    /// tt5 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadToolTip tt5;

    /// <summary>
    /// sinfo6 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo6;

    /// <summary>
    /// tt6 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadToolTip tt6;

    /// <summary>
    /// sinfo7 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo7;

    /// <summary>
    /// tt7 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadToolTip tt7;

    /// <summary>
    /// sinfo8 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo8;

    /// <summary>
    /// tt8 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadToolTip tt8;

    /// <summary>
    /// sinfo9 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo9;

    /// <summary>
    /// tt9 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadToolTip tt9;

    /// <summary>
    /// PageViewScan control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadPageView PageViewScan;

    /// <summary>
    /// RadMultiPage1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadMultiPage RadMultiPage1;

    /// <summary>
    /// RadAjaxManager1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;

    /// <summary>
    /// RadAjaxLoadingPanel1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;

    /// <summary>
    /// Singleton control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::Telerik.Web.UI.RadWindowManager Singleton;

    /// <summary>
    /// currStatus control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.WebControls.CheckBox currStatus;

    /// <summary>
    /// currErr control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Literal currErr;

    /// <summary>
    /// ScriptScriptMisc_JavaGeneralSettingIfYouContinue control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;

    /// <summary>
    /// form1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    #endregion

    #region Page logic

    /// <summary>
    /// Runs on every request. A postback is checked against the domain kept in ViewState, while a
    /// first load takes the domain from the query string and fills the form once.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
        // The check runs on every postback, so a user who loses access to the domain after the
        // first load is sent to the logout page before any Ajax save handler runs.
        // Response.Redirect with true ends the response, so nothing after it runs for that
        // request.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        // The form is filled only on the first load. On a postback the control values come back
        // from the browser, and SetData is called again only by the Ajax handler after a save.
        if (!IsPostBack) {
            // The domain name is stored in ViewState before validation because SetData,
            // SaveAntispam and SaveAllAntispam all read it from there and never from the query
            // string again.
            string domainName = Request.QueryString["domain"];
            ViewState["domain"] = domainName;
            bool isDomainAdmin;
            // This overload also reports whether the user is a domain administrator. SetData uses
            // that flag to decide whether the apply-to-other-domains option is offered.
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domainName, out isDomainAdmin)) {
                Response.Redirect("~/Logout.aspx", true);
            }
            // A boxed bool is stored here. SetData returns early when this key is missing, so it
            // must be set before SetData runs.
            ViewState["isdomainadmin"] = isDomainAdmin;
            // Runs only after both ViewState keys are set, because SetData does nothing when
            // either one is null.
            SetData();
        }
    }

    /// <summary>
    /// Copies the nine antispam setting fields of the ViewState domain into the page controls and
    /// sets up each field's setting-info control. It is called on the first load and again after
    /// any Ajax save except SaveCurrent2, so the form shows the stored state rather than what was
    /// posted.
    /// </summary>
    private void SetData() {
        // Returns quietly, leaving the controls as they are, if the page was never set up through
        // Page_Load.
        if (ViewState["domain"] == null || ViewState["isdomainadmin"] == null) {
            return;
        }
        // The field lookups below use the exact setting names, and SaveAntispam and both overloads
        // of SaveAntispam use the same nine names, so a name must be changed in all four places
        // together.
        TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        // The cast to object makes this a plain reference test, so no == operator overload on the
        // domain type is used.
        if ((object)domain == null) {
            return;
        }
        // Direct unboxing is valid because Page_Load stored a bool under this key and the null
        // case has already returned.
        bool isDomainAdmin = (bool)ViewState["isdomainadmin"];
        var settings = domain.Settings;
        // The nine fields come in the same order as sinfo1 to sinfo9, and the old-value arrays in
        // both save methods use that order as their index (0 for the enabled flag through 8 for
        // direction).
        TorlaNorSettingField<bool> enabled = settings.GetSettingField<bool>("Antispam Enabled");
        TorlaNorSettingField<bool> purgeEnabled = settings.GetSettingField<bool>("Antispam Purge Enabled");
        TorlaNorSettingField<bool> purgeLogging = settings.GetSettingField<bool>("Antispam Purge Logging Enabled");
        TorlaNorSettingField<ushort> daysToKeep = settings.GetSettingField<ushort>("Antispam Purge Days To Keep");
        TorlaNorSettingField<bool> blockRussian = settings.GetSettingField<bool>("Antispam Scan Block Russian");
        TorlaNorSettingField<bool> blockCjk = settings.GetSettingField<bool>("Antispam Scan Block Cjk");
        TorlaNorSettingField<bool> allowNonDelivery = settings.GetSettingField<bool>("Antispam Scan Allow Non Delivery");
        TorlaNorSettingField<int> maxSize = settings.GetSettingField<int>("Antispam Scan Max Size");
        TorlaNorSettingField<byte> direction = settings.GetSettingField<byte>("Antispam Scan Direction");

        // EffectiveValue is shown rather than SettingValue, so an inherited value appears as the
        // checkbox state even when this domain sets none of its own.
        chken.Checked = enabled.EffectiveValue;
        // Every save path reads the hidden input, not the checkbox, and treats only the exact
        // string "checked" as true, so each hidden value is set here to match its box. Because a
        // browser does not post a disabled checkbox, the hidden field is what carries the state in
        // that case.
        chken_hiddeninp.Value = chken.Checked ? "checked" : null;
        // A checkbox is disabled when the field is locked or when OverridingOrInheriting is false.
        // The same rule, written in the opposite sense, enables the numeric boxes below.
        chken.Disabled = enabled.Locked || !enabled.OverridingOrInheriting;
        lblchken.Disabled = enabled.Locked || !enabled.OverridingOrInheriting;

        chkpurgeen.Checked = purgeEnabled.EffectiveValue;
        chkpurgeen_hiddeninp.Value = chkpurgeen.Checked ? "checked" : null;
        chkpurgeen.Disabled = purgeEnabled.Locked || !purgeEnabled.OverridingOrInheriting;
        lblchkpurgeen.Disabled = purgeEnabled.Locked || !purgeEnabled.OverridingOrInheriting;

        chkpurgelogen.Checked = purgeLogging.EffectiveValue;
        chkpurgelogen_hiddeninp.Value = chkpurgelogen.Checked ? "checked" : null;
        chkpurgelogen.Disabled = purgeLogging.Locked || !purgeLogging.OverridingOrInheriting;
        lblchkpurgelogen.Disabled = purgeLogging.Locked || !purgeLogging.OverridingOrInheriting;

        // The numeric box receives the effective value as text. On save an empty box falls back to
        // the effective value and other text goes through Convert.ToUInt16.
        txtdaystokeep.Text = daysToKeep.EffectiveValue.ToString();
        // By De Morgan's law this equals the negation of the checkbox rule above: the box is
        // editable only when the field is unlocked and OverridingOrInheriting is true.
        txtdaystokeep.Enabled = !daysToKeep.Locked && daysToKeep.OverridingOrInheriting;

        chkscan1.Checked = blockRussian.EffectiveValue;
        chkscan1_hiddeninp.Value = chkscan1.Checked ? "checked" : null;
        chkscan1.Disabled = blockRussian.Locked || !blockRussian.OverridingOrInheriting;
        lblchkscan1.Disabled = blockRussian.Locked || !blockRussian.OverridingOrInheriting;

        chkscan2.Checked = blockCjk.EffectiveValue;
        chkscan2_hiddeninp.Value = chkscan2.Checked ? "checked" : null;
        chkscan2.Disabled = blockCjk.Locked || !blockCjk.OverridingOrInheriting;
        lblchkscan2.Disabled = blockCjk.Locked || !blockCjk.OverridingOrInheriting;

        chkscan3.Checked = allowNonDelivery.EffectiveValue;
        chkscan3_hiddeninp.Value = chkscan3.Checked ? "checked" : null;
        chkscan3.Disabled = allowNonDelivery.Locked || !allowNonDelivery.OverridingOrInheriting;
        lblchkscan3.Disabled = allowNonDelivery.Locked || !allowNonDelivery.OverridingOrInheriting;

        txtscanmaxsize.Text = maxSize.EffectiveValue.ToString();
        txtscanmaxsize.Enabled = !maxSize.Locked && maxSize.OverridingOrInheriting;

        // Direction is a bit set with one checkbox per bit: 1, 2, 4, 8 and 16 map to chksd1 to
        // chksd5. For example, a value of 10 (8 + 2) checks chksd2 and chksd4 only.
        int directionValue = direction.EffectiveValue;
        // Bits above 16 have no checkbox here, and ReadScanDirection rebuilds the value only from
        // these five, so a save that writes direction stores at most 31.
        chksd1.Checked = (directionValue & 1) != 0;
        chksd1_hiddeninp.Value = chksd1.Checked ? "checked" : null;
        chksd2.Checked = (directionValue & 2) != 0;
        chksd2_hiddeninp.Value = chksd2.Checked ? "checked" : null;
        chksd3.Checked = (directionValue & 4) != 0;
        chksd3_hiddeninp.Value = chksd3.Checked ? "checked" : null;
        chksd4.Checked = (directionValue & 8) != 0;
        chksd4_hiddeninp.Value = chksd4.Checked ? "checked" : null;
        chksd5.Checked = (directionValue & 16) != 0;
        chksd5_hiddeninp.Value = chksd5.Checked ? "checked" : null;

        // All five direction boxes share one lock and override state because they make up a single
        // setting field.
        bool directionDisabled = direction.Locked || !direction.OverridingOrInheriting;
        chksd1.Disabled = directionDisabled;
        lblchksd1.Disabled = directionDisabled;
        chksd2.Disabled = directionDisabled;
        lblchksd2.Disabled = directionDisabled;
        chksd3.Disabled = directionDisabled;
        lblchksd3.Disabled = directionDisabled;
        chksd4.Disabled = directionDisabled;
        lblchksd4.Disabled = directionDisabled;
        chksd5.Disabled = directionDisabled;
        lblchksd5.Disabled = directionDisabled;

        // The user name is read once here for the nine lock-permission checks below.
        string userName = Page.User.Identity.Name;

        // Each setting-info control gets its field so it can show that field's own state. The
        // ApplyChecked, DefaultChecked, OverridingOrInheriting and visible values read back from
        // these controls drive every save.
        sinfo1.SetSetting<bool>(enabled);
        // A domain administrator cannot push the settings onto other domains. For anyone else the
        // apply box is available, and the SaveAntispam(TorlaNorDomainBase) overload copies only
        // the fields whose apply box is checked.
        sinfo1.EnableApply = !isDomainAdmin;
        // Whether the lock control can be used is decided per field from that field and the
        // current user name, so it can differ between rows.
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(enabled, userName);
        sinfo2.SetSetting<bool>(purgeEnabled);
        sinfo2.EnableApply = !isDomainAdmin;
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(purgeEnabled, userName);
        sinfo3.SetSetting<bool>(purgeLogging);
        sinfo3.EnableApply = !isDomainAdmin;
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(purgeLogging, userName);
        sinfo4.SetSetting<ushort>(daysToKeep);
        sinfo4.EnableApply = !isDomainAdmin;
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock<ushort>(daysToKeep, userName);
        sinfo5.SetSetting<bool>(blockRussian);
        sinfo5.EnableApply = !isDomainAdmin;
        sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(blockRussian, userName);
        sinfo6.SetSetting<bool>(blockCjk);
        sinfo6.EnableApply = !isDomainAdmin;
        sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(blockCjk, userName);
        sinfo7.SetSetting<bool>(allowNonDelivery);
        sinfo7.EnableApply = !isDomainAdmin;
        sinfo7.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(allowNonDelivery, userName);
        sinfo8.SetSetting<int>(maxSize);
        sinfo8.EnableApply = !isDomainAdmin;
        sinfo8.EnableLock = WebAdmin_Utility.CanAccessLock<int>(maxSize, userName);
        sinfo9.SetSetting<byte>(direction);
        sinfo9.EnableApply = !isDomainAdmin;
        sinfo9.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(direction, userName);
    }

    /// <summary>
    /// Dispatches Ajax requests from the page by their argument. "SaveAll" saves the current domain
    /// and then every other domain, and "SaveCurrent1" saves the current domain and reports the
    /// result. "SaveCurrent2" saves it without a message. A comma-separated list saves the listed
    /// domains, and any other text is taken as a single domain name.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, global::Telerik.Web.UI.AjaxRequestEventArgs e) {
        // An empty argument does nothing and does not refresh the form either.
        if (string.IsNullOrEmpty(e.Argument)) {
            return;
        }
        // Any comma sends the argument to the list branch, so a single name followed by a comma
        // ("alpha,") is also handled as a list. This branch does not save the current domain
        // first, so the messages built from currStatus and currErr reflect their state as it came
        // in with the request.
        if (e.Argument.Contains(",")) {
            SaveSelectedAntispamAjax(e.Argument);
        } else if (e.Argument != "SaveAll" && !e.Argument.Contains("SaveCurrent")) {
            // For a single named domain, the current domain is saved first only if currStatus is
            // not already checked. A checked currStatus left over from an earlier save means that
            // save is not repeated.
            if (!currStatus.Checked) {
                SaveAntispam();
            }
            // This runs after the current-domain save so that SaveAntispamAjax can report both
            // outcomes from currStatus and its own result.
            SaveAntispamAjax(e.Argument);
        }
        // The current domain is saved before the loop over all domains, because
        // SaveAllAntispamAjax reports the current domain's result from currStatus and
        // SaveAllAntispam skips the current domain.
        if (e.Argument == "SaveAll") {
            SaveAntispam();
            SaveAllAntispamAjax();
        }
        // Saves and reports only the current domain. currStatus is cleared after a success so that
        // the next request does not see a stale success.
        if (e.Argument == "SaveCurrent1") {
            SaveAntispam();
            // SaveAntispam has just set currStatus, so this branch reflects the save made in this
            // request.
            if (currStatus.Checked) {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            } else {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
            }
        }
        // Saves the current domain without a message and returns before SetData, so the posted
        // control values stay as they are in the response. Callers can then follow with another
        // request that reads currStatus.
        if (e.Argument == "SaveCurrent2") {
            SaveAntispam();
            return;
        }
        // Reloads every control from the stored settings, so that after a save the form shows what
        // was stored. After a rollback it shows the values that were restored.
        SetData();
    }

    /// <summary>
    /// Rebuilds the direction bit set from the five hidden inputs, adding 1, 2, 4, 8 and 16 for
    /// each one holding "checked". For example, chksd1 and chksd4 checked give 1 + 8 = 9. The
    /// largest possible result, 31, always fits in a byte.
    /// </summary>
    private byte ReadScanDirection() {
        // Starts at zero so that a form with no direction box checked yields 0.
        byte value = 0;
        // Only the exact string "checked" counts. Null or any other value leaves the bit clear,
        // which matches how SetData writes the hidden inputs.
        if (chksd1_hiddeninp.Value == "checked") {
            value += 1;
        }
        if (chksd2_hiddeninp.Value == "checked") {
            value += 2;
        }
        if (chksd3_hiddeninp.Value == "checked") {
            value += 4;
        }
        if (chksd4_hiddeninp.Value == "checked") {
            value += 8;
        }
        if (chksd5_hiddeninp.Value == "checked") {
            value += 16;
        }
        // Being the exact inverse of the bit tests in SetData, a load followed by a save leaves
        // the five low bits unchanged.
        return value;
    }

    /// <summary>
    /// Saves all nine fields of the current domain from the posted controls and records the outcome
    /// in currStatus and currErr, which the Ajax message code reads afterwards. If the save fails
    /// or throws, every field is put back to the state captured before any change.
    /// </summary>
    private void SaveAntispam() {
        // Failure here is reported through currStatus and currErr rather than by throwing, so the
        // message code in the handler still runs.
        if (ViewState["domain"] == null) {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }
        // The domain is looked up again from ViewState, so the save uses the same domain that
        // SetData displayed.
        TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if ((object)domain == null) {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }
        // These lookups must stay in the same order as the old-value arrays below, because
        // RestoreSetting is matched to each field by array index.
        var settings = domain.Settings;
        TorlaNorSettingField<bool> enabled = settings.GetSettingField<bool>("Antispam Enabled");
        TorlaNorSettingField<bool> purgeEnabled = settings.GetSettingField<bool>("Antispam Purge Enabled");
        TorlaNorSettingField<bool> purgeLogging = settings.GetSettingField<bool>("Antispam Purge Logging Enabled");
        TorlaNorSettingField<ushort> daysToKeep = settings.GetSettingField<ushort>("Antispam Purge Days To Keep");
        TorlaNorSettingField<bool> blockRussian = settings.GetSettingField<bool>("Antispam Scan Block Russian");
        TorlaNorSettingField<bool> blockCjk = settings.GetSettingField<bool>("Antispam Scan Block Cjk");
        TorlaNorSettingField<bool> allowNonDelivery = settings.GetSettingField<bool>("Antispam Scan Allow Non Delivery");
        TorlaNorSettingField<int> maxSize = settings.GetSettingField<int>("Antispam Scan Max Size");
        TorlaNorSettingField<byte> direction = settings.GetSettingField<byte>("Antispam Scan Direction");

        // SettingValue, the domain's own stored value, is captured rather than EffectiveValue,
        // because a rollback has to put back the stored value and not an inherited one.
        bool oldEnabled = enabled.SettingValue;
        bool oldPurgeEnabled = purgeEnabled.SettingValue;
        bool oldPurgeLogging = purgeLogging.SettingValue;
        ushort oldDaysToKeep = daysToKeep.SettingValue;
        bool oldBlockRussian = blockRussian.SettingValue;
        bool oldBlockCjk = blockCjk.SettingValue;
        bool oldAllowNonDelivery = allowNonDelivery.SettingValue;
        int oldMaxSize = maxSize.SettingValue;
        byte oldDirection = direction.SettingValue;
        // These four arrays hold, at indexes 0 to 8, the override, lock, visibility and lock-owner
        // state of the nine fields, in the same order as the lookups above. The catch block
        // restores from them index by index.
        bool[] oldOverriding = new bool[] { enabled.OverridingOrInheriting, purgeEnabled.OverridingOrInheriting, purgeLogging.OverridingOrInheriting, daysToKeep.OverridingOrInheriting, blockRussian.OverridingOrInheriting, blockCjk.OverridingOrInheriting, allowNonDelivery.OverridingOrInheriting, maxSize.OverridingOrInheriting, direction.OverridingOrInheriting };
        bool[] oldLocked = new bool[] { enabled.Locked, purgeEnabled.Locked, purgeLogging.Locked, daysToKeep.Locked, blockRussian.Locked, blockCjk.Locked, allowNonDelivery.Locked, maxSize.Locked, direction.Locked };
        bool[] oldVisible = new bool[] { enabled.Visible, purgeEnabled.Visible, purgeLogging.Visible, daysToKeep.Visible, blockRussian.Visible, blockCjk.Visible, allowNonDelivery.Visible, maxSize.Visible, direction.Visible };
        string[] oldLockedBy = new string[] { enabled.LockedBy, purgeEnabled.LockedBy, purgeLogging.LockedBy, daysToKeep.LockedBy, blockRussian.LockedBy, blockCjk.LockedBy, allowNonDelivery.LockedBy, maxSize.LockedBy, direction.LockedBy };

        // Every field is passed to ChangeSetting, whether or not its apply box is checked, because
        // this path saves the page's own domain.
        try {
            // The last argument is the value used when the row's default box is checked. The
            // defaults passed here are true, true, false, 7, true, false, false, 1024 and 8, in
            // field order.
            ChangeSetting<bool>(enabled, sinfo1, chken_hiddeninp.Value == "checked", true);
            ChangeSetting<bool>(purgeEnabled, sinfo2, chkpurgeen_hiddeninp.Value == "checked", true);
            ChangeSetting<bool>(purgeLogging, sinfo3, chkpurgelogen_hiddeninp.Value == "checked", false);
            // An empty box keeps the effective value. Other text goes through Convert.ToUInt16,
            // which throws on text that is not a number or lies outside 0 to 65535 (for example
            // "70000" or "-1"). The catch block then rolls every field back, including any already
            // changed above.
            ushort days = string.IsNullOrEmpty(txtdaystokeep.Text) ? daysToKeep.EffectiveValue : Convert.ToUInt16(txtdaystokeep.Text);
            ChangeSetting<ushort>(daysToKeep, sinfo4, days, 7);
            ChangeSetting<bool>(blockRussian, sinfo5, chkscan1_hiddeninp.Value == "checked", true);
            ChangeSetting<bool>(blockCjk, sinfo6, chkscan2_hiddeninp.Value == "checked", false);
            ChangeSetting<bool>(allowNonDelivery, sinfo7, chkscan3_hiddeninp.Value == "checked", false);
            // The same empty-box fallback applies here. Convert.ToInt32 throws on text that is not
            // a whole number in the Int32 range, and that also leads to a full rollback.
            int size = string.IsNullOrEmpty(txtscanmaxsize.Text) ? maxSize.EffectiveValue : Convert.ToInt32(txtscanmaxsize.Text);
            ChangeSetting<int>(maxSize, sinfo8, size, 1024);
            // The direction value is built from the hidden inputs by ReadScanDirection rather than
            // from the checkboxes.
            ChangeSetting<byte>(direction, sinfo9, ReadScanDirection(), 8);

            // Save returning false is turned into an exception so that the false result and a
            // thrown error share the same rollback path below.
            if (settings.Save()) {
                currStatus.Checked = true;
                currErr.Text = null;
            } else {
                // The translated file-operation text becomes ex.Message and so ends up in currErr.
                throw new Exception(Resources.Translation.ExceptionFileOperation);
            }
        } catch (Exception ex) {
            // The rollback only changes the in-memory fields. Save is not called again, so the
            // result depends on what the failed Save left behind.
            RestoreSetting<bool>(enabled, oldLocked[0], oldOverriding[0], oldVisible[0], oldLockedBy[0], oldEnabled);
            RestoreSetting<bool>(purgeEnabled, oldLocked[1], oldOverriding[1], oldVisible[1], oldLockedBy[1], oldPurgeEnabled);
            RestoreSetting<bool>(purgeLogging, oldLocked[2], oldOverriding[2], oldVisible[2], oldLockedBy[2], oldPurgeLogging);
            RestoreSetting<ushort>(daysToKeep, oldLocked[3], oldOverriding[3], oldVisible[3], oldLockedBy[3], oldDaysToKeep);
            RestoreSetting<bool>(blockRussian, oldLocked[4], oldOverriding[4], oldVisible[4], oldLockedBy[4], oldBlockRussian);
            RestoreSetting<bool>(blockCjk, oldLocked[5], oldOverriding[5], oldVisible[5], oldLockedBy[5], oldBlockCjk);
            RestoreSetting<bool>(allowNonDelivery, oldLocked[6], oldOverriding[6], oldVisible[6], oldLockedBy[6], oldAllowNonDelivery);
            RestoreSetting<int>(maxSize, oldLocked[7], oldOverriding[7], oldVisible[7], oldLockedBy[7], oldMaxSize);
            RestoreSetting<byte>(direction, oldLocked[8], oldOverriding[8], oldVisible[8], oldLockedBy[8], oldDirection);
            // Only the failure sets currStatus to false here. The success branch has already set
            // it to true and cleared currErr.
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }

    /// <summary>
    /// Resolves a domain name and copies the checked-apply fields onto it. A null or empty name
    /// returns false, which the callers count as a failure.
    /// </summary>
    private bool SaveAntispam(string dom) {
        // An empty entry from a list such as "alpha,,beta" reaches this check and is reported as a
        // failed domain.
        if (string.IsNullOrEmpty(dom)) {
            return false;
        }
        // The result of GetDomain may be null, and the overload below treats null as a failure.
        return SaveAntispam(WebAdmin_DomainXML.GetDomain(dom));
    }

    /// <summary>
    /// Copies the values from this page's controls onto another domain, but only for the fields
    /// whose setting-info apply box is checked. It returns true when nothing needed saving or the
    /// save succeeded, and false after a rollback. It never touches currStatus or currErr.
    /// </summary>
    private bool SaveAntispam(TorlaNorDomainBase dom) {
        if ((object)dom == null) {
            return false;
        }
        // Only XML-backed domains can be saved here. Any other domain type returns false and
        // counts as a failure for the caller.
        TorlaNorDomainXML domain = dom as TorlaNorDomainXML;
        if ((object)domain == null) {
            return false;
        }
        // The same nine setting names as in SetData, looked up on the target domain's own
        // settings.
        var settings = domain.Settings;
        TorlaNorSettingField<bool> enabled = settings.GetSettingField<bool>("Antispam Enabled");
        TorlaNorSettingField<bool> purgeEnabled = settings.GetSettingField<bool>("Antispam Purge Enabled");
        TorlaNorSettingField<bool> purgeLogging = settings.GetSettingField<bool>("Antispam Purge Logging Enabled");
        TorlaNorSettingField<ushort> daysToKeep = settings.GetSettingField<ushort>("Antispam Purge Days To Keep");
        TorlaNorSettingField<bool> blockRussian = settings.GetSettingField<bool>("Antispam Scan Block Russian");
        TorlaNorSettingField<bool> blockCjk = settings.GetSettingField<bool>("Antispam Scan Block Cjk");
        TorlaNorSettingField<bool> allowNonDelivery = settings.GetSettingField<bool>("Antispam Scan Allow Non Delivery");
        TorlaNorSettingField<int> maxSize = settings.GetSettingField<int>("Antispam Scan Max Size");
        TorlaNorSettingField<byte> direction = settings.GetSettingField<byte>("Antispam Scan Direction");

        // The target domain's own values are captured so that a failure restores that domain, not
        // the page's current one.
        bool oldEnabled = enabled.SettingValue;
        bool oldPurgeEnabled = purgeEnabled.SettingValue;
        bool oldPurgeLogging = purgeLogging.SettingValue;
        ushort oldDaysToKeep = daysToKeep.SettingValue;
        bool oldBlockRussian = blockRussian.SettingValue;
        bool oldBlockCjk = blockCjk.SettingValue;
        bool oldAllowNonDelivery = allowNonDelivery.SettingValue;
        int oldMaxSize = maxSize.SettingValue;
        byte oldDirection = direction.SettingValue;
        bool[] oldOverriding = new bool[] { enabled.OverridingOrInheriting, purgeEnabled.OverridingOrInheriting, purgeLogging.OverridingOrInheriting, daysToKeep.OverridingOrInheriting, blockRussian.OverridingOrInheriting, blockCjk.OverridingOrInheriting, allowNonDelivery.OverridingOrInheriting, maxSize.OverridingOrInheriting, direction.OverridingOrInheriting };
        bool[] oldLocked = new bool[] { enabled.Locked, purgeEnabled.Locked, purgeLogging.Locked, daysToKeep.Locked, blockRussian.Locked, blockCjk.Locked, allowNonDelivery.Locked, maxSize.Locked, direction.Locked };
        bool[] oldVisible = new bool[] { enabled.Visible, purgeEnabled.Visible, purgeLogging.Visible, daysToKeep.Visible, blockRussian.Visible, blockCjk.Visible, allowNonDelivery.Visible, maxSize.Visible, direction.Visible };
        string[] oldLockedBy = new string[] { enabled.LockedBy, purgeEnabled.LockedBy, purgeLogging.LockedBy, daysToKeep.LockedBy, blockRussian.LockedBy, blockCjk.LockedBy, allowNonDelivery.LockedBy, maxSize.LockedBy, direction.LockedBy };

        // The apply boxes belong to the page, so the same selection of fields applies to every
        // target domain in a multi-domain save.
        bool anyApplied = sinfo1.ApplyChecked || sinfo2.ApplyChecked || sinfo3.ApplyChecked || sinfo4.ApplyChecked || sinfo5.ApplyChecked || sinfo6.ApplyChecked || sinfo7.ApplyChecked || sinfo8.ApplyChecked || sinfo9.ApplyChecked;
        // With no apply box checked, nothing is changed or saved, and the domain still counts as a
        // success.
        if (!anyApplied) {
            return true;
        }

        // Each field is changed only if its apply box is checked. The value comes from this page's
        // inputs, not from the target domain.
        try {
            // The default values passed here match those in the parameterless SaveAntispam, so a
            // checked default box gives the same result on any domain.
            if (sinfo1.ApplyChecked) {
                ChangeSetting<bool>(enabled, sinfo1, chken_hiddeninp.Value == "checked", true);
            }
            if (sinfo2.ApplyChecked) {
                ChangeSetting<bool>(purgeEnabled, sinfo2, chkpurgeen_hiddeninp.Value == "checked", true);
            }
            if (sinfo3.ApplyChecked) {
                ChangeSetting<bool>(purgeLogging, sinfo3, chkpurgelogen_hiddeninp.Value == "checked", false);
            }
            if (sinfo4.ApplyChecked) {
                // A blank box falls back to the target domain's own effective value, not the
                // current domain's. A bad number throws and leads to a rollback of this domain
                // only.
                ushort days = string.IsNullOrEmpty(txtdaystokeep.Text) ? daysToKeep.EffectiveValue : Convert.ToUInt16(txtdaystokeep.Text);
                ChangeSetting<ushort>(daysToKeep, sinfo4, days, 7);
            }
            if (sinfo5.ApplyChecked) {
                ChangeSetting<bool>(blockRussian, sinfo5, chkscan1_hiddeninp.Value == "checked", true);
            }
            if (sinfo6.ApplyChecked) {
                ChangeSetting<bool>(blockCjk, sinfo6, chkscan2_hiddeninp.Value == "checked", false);
            }
            if (sinfo7.ApplyChecked) {
                ChangeSetting<bool>(allowNonDelivery, sinfo7, chkscan3_hiddeninp.Value == "checked", false);
            }
            if (sinfo8.ApplyChecked) {
                int size = string.IsNullOrEmpty(txtscanmaxsize.Text) ? maxSize.EffectiveValue : Convert.ToInt32(txtscanmaxsize.Text);
                ChangeSetting<int>(maxSize, sinfo8, size, 1024);
            }
            if (sinfo9.ApplyChecked) {
                // The same five-bit value from the page is written to each target domain whose
                // direction apply box is checked.
                ChangeSetting<byte>(direction, sinfo9, ReadScanDirection(), 8);
            }
            // Save returning false is thrown as an exception so that it shares the rollback path.
            // No message is kept, because this overload reports only true or false.
            if (settings.Save()) {
                return true;
            }
            // This exception has no message and is caught just below; it only routes control into
            // the rollback.
            throw new Exception();
        } catch (Exception) {
            // All nine fields are restored, including those whose apply box was not checked.
            // Restoring those fields writes back the values captured at the start.
            RestoreSetting<bool>(enabled, oldLocked[0], oldOverriding[0], oldVisible[0], oldLockedBy[0], oldEnabled);
            RestoreSetting<bool>(purgeEnabled, oldLocked[1], oldOverriding[1], oldVisible[1], oldLockedBy[1], oldPurgeEnabled);
            RestoreSetting<bool>(purgeLogging, oldLocked[2], oldOverriding[2], oldVisible[2], oldLockedBy[2], oldPurgeLogging);
            RestoreSetting<ushort>(daysToKeep, oldLocked[3], oldOverriding[3], oldVisible[3], oldLockedBy[3], oldDaysToKeep);
            RestoreSetting<bool>(blockRussian, oldLocked[4], oldOverriding[4], oldVisible[4], oldLockedBy[4], oldBlockRussian);
            RestoreSetting<bool>(blockCjk, oldLocked[5], oldOverriding[5], oldVisible[5], oldLockedBy[5], oldBlockCjk);
            RestoreSetting<bool>(allowNonDelivery, oldLocked[6], oldOverriding[6], oldVisible[6], oldLockedBy[6], oldAllowNonDelivery);
            RestoreSetting<int>(maxSize, oldLocked[7], oldOverriding[7], oldVisible[7], oldLockedBy[7], oldMaxSize);
            RestoreSetting<byte>(direction, oldLocked[8], oldOverriding[8], oldVisible[8], oldLockedBy[8], oldDirection);
        }
        // Reached only after the catch block, so a false return always follows a rollback attempt.
        return false;
    }

    /// <summary>
    /// Saves the checked-apply fields onto every configured domain except the current one. count
    /// receives the successes and allcount the number of domains attempted, and fs, a list owned by
    /// the caller, is filled with the names that failed. It returns true only when every attempted
    /// domain saved.
    /// </summary>
    private bool SaveAllAntispam(out int count, out int allcount, List<string> fs) {
        count = 0;
        allcount = 0;
        TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
        // If the manager or the list is missing, both counts stay 0 and false is returned without
        // trying any domain.
        if ((object)manager == null || fs == null) {
            return false;
        }
        // The caller's list is cleared first, so it holds only the failures from this call.
        fs.Clear();
        // The domain list is read once, and the loop indexes into this same collection.
        ReadOnlyCollection<TorlaNorDomainBase> domains = manager.GetDomain();
        // total starts as the full count and is lowered for the current domain, which is left out
        // because the handler saves it separately before this call.
        int total = domains.Count;
        for (int index = 0; index < domains.Count; index++) {
            // The current domain is matched case-insensitively. For example, with 5 domains where
            // one is the current one, 3 save and 1 fails, total ends at 4 and count at 3, so the
            // result is false and fs holds one name.
            if (ViewState["domain"] != null && domains[index].DomainName.Equals(ViewState["domain"].ToString(), StringComparison.OrdinalIgnoreCase)) {
                total--;
            } else if (SaveAntispam(domains[index])) {
                count++;
            } else {
                // A failure here covers a non-XML domain, a failed save and a thrown error,
                // because the overload folds all three into false.
                fs.Add(domains[index].DomainName);
            }
        }
        // With no other domains, total and count are both 0, so the call returns true.
        allcount = total;
        // True only when every domain other than the current one saved. An apply selection that
        // matched nothing still counts each domain as saved.
        return count == total;
    }

    /// <summary>
    /// Saves one named domain and adds one of four lookup messages built from two results: whether
    /// the named domain saved, and whether the current domain's save (currStatus) succeeded.
    /// </summary>
    private void SaveAntispamAjax(string dom) {
        // Called only after the handler has saved the current domain, or skipped it because
        // currStatus was already checked.
        if (SaveAntispam(dom)) {
            // Both saved: the plain success message.
            if (currStatus.Checked) {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
                return;
            }
            RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedDomainUpdated + "\");");
            return;
        }
        // The named domain failed. The message depends on whether the current domain saved.
        if (currStatus.Checked) {
            RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + Resources.Translation.ErrMsgSelectedDomainUpdatedFailed + "\");");
            return;
        }
        // Both the current and the named domain failed.
        RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");");
    }

    /// <summary>
    /// Saves each domain in a comma-separated list and adds a lookup message combining the list
    /// result with the current domain's state in currStatus. Failed names are listed through
    /// BuildFailList.
    /// </summary>
    private void SaveSelectedAntispamAjax(string arg) {
        int saved = 0;
        // For example, "alpha,beta" gives two names. A trailing comma adds an empty entry, which
        // fails in SaveAntispam(string) and shows up as an empty failed name.
        string[] domainNames = arg.Split(",".ToCharArray());
        List<string> failed = new List<string>();
        // Each name is tried in turn, and a failure does not stop the loop, so the later domains
        // are still saved.
        for (int index = 0; index < domainNames.Length; index++) {
            if (SaveAntispam(domainNames[index])) {
                saved++;
            } else {
                failed.Add(domainNames[index]);
            }
        }
        // Every entry saved only when saved equals the number of entries, including any empty
        // ones.
        if (saved == domainNames.Length) {
            if (currStatus.Checked) {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
                return;
            }
            RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedDomainUpdated + "\");");
            return;
        }
        // Some entries failed. The message names them and also says whether the current domain
        // saved.
        if (currStatus.Checked) {
            RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + WebAdmin_Utility.BuildFailList(failed, "domain(s)") + "\");");
            return;
        }
        RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(failed, "domain(s)") + "\");");
    }

    /// <summary>
    /// Reports the result of saving all other domains together with the current domain's save
    /// through ShowError. Unlike the lookup variants, it clears currStatus after a current-domain
    /// success so that the next request starts unchecked.
    /// </summary>
    private void SaveAllAntispamAjax() {
        int saved;
        int total;
        List<string> failed = new List<string>();
        // SaveAllAntispam clears and then fills the failed list, so the list shown here holds only
        // this run's failures.
        if (SaveAllAntispam(out saved, out total, failed)) {
            if (currStatus.Checked) {
                // currStatus is cleared before returning so that a later single-domain request
                // does not skip saving the current domain because of this success.
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
                return;
            }
            RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgAllDomain + "\");");
            return;
        }
        // Some domains failed. When the current domain saved, the message is paired with the list
        // of failed names.
        if (currStatus.Checked) {
            currStatus.Checked = false;
            RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + WebAdmin_Utility.BuildFailList(failed, "domain(s)") + "\");");
            return;
        }
        // Both the current domain and at least one other domain failed. currStatus is already
        // false in this case.
        RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(failed, "domain(s)") + "\");");
    }

    /// <summary>
    /// Writes the values from the form into an unlocked field. A checked default box resets the
    /// field to defval. Otherwise the field takes the override state and visibility from the
    /// setting-info control, and the value is written only when overriding is on, so an inheriting
    /// field keeps its stored value. A locked field is left as it is.
    /// </summary>
    private void ApplyUnlockedSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval) {
        // The lock state is read at call time, which is what lets ChangeSetting call this method
        // before and after DoLocking.
        if (!s.Locked) {
            // The default choice takes precedence, so the posted value and the override state are
            // ignored for that field.
            if (sinfo.DefaultChecked) {
                s.SetDefault(defval);
            } else {
                // The override state and visibility are written before the value, so they still
                // apply when overriding is off and no value is written.
                s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                s.Visible = sinfo.visible;
                // When the field inherits, val is not written, so for example a posted 30 in the
                // days box does not replace the stored value.
                if (sinfo.OverridingOrInheriting) {
                    s.SettingValue = val;
                }
            }
        }
    }

    /// <summary>
    /// Applies the form values on both sides of DoLocking. Whichever way the lock changes, one of
    /// the two calls runs while the field is unlocked: when it is being locked, the first call
    /// writes the values beforehand, and when it is being unlocked, the second call writes them
    /// afterwards.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval) {
        // If the field starts locked, this call does nothing.
        ApplyUnlockedSetting<T>(s, sinfo, val, defval);
        // Lock or unlock as chosen on the setting-info control. The second apply depends on the
        // lock state this leaves.
        sinfo.DoLocking<T>(s);
        // If the field is now locked, this call does nothing. If it is unlocked, it writes the
        // same values again.
        ApplyUnlockedSetting<T>(s, sinfo, val, defval);
    }

    /// <summary>
    /// Puts a field back to its captured lock, override, visibility and value state, choosing a
    /// path from the old and current lock states. Every exception is swallowed, so a problem with
    /// one field does not stop the rollback of the fields after it.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp) {
        // The empty catch below means a failed restore leaves the field partly restored without
        // any report.
        try {
            // Unlocking is done under the current user name, while relocking uses the captured
            // lock owner.
            string userName = Page.User.Identity.Name;
            // The field was locked before and is unlocked now: the values are written while it is
            // still unlocked, and then it is locked again under its original owner.
            if (locked && !s.Locked) {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi) {
                    s.SettingValue = tmp;
                }
                // Locking comes last, because writes after locking would be blocked by the same
                // lock checks used elsewhere on this page.
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }
            // The field was unlocked before and is locked now: it is unlocked first, and the
            // values are written only if the unlock actually took effect.
            if (!locked && s.Locked) {
                // The unlock is attempted as the current user, and s.Locked is tested again
                // afterwards.
                WebAdmin_Utility.Unlock<T>(s, userName);
                // If the field is still locked after the unlock attempt, its value is left
                // untouched.
                if (!s.Locked) {
                    s.OverridingOrInheriting = ooi;
                    s.Visible = visible;
                    if (ooi) {
                        s.SettingValue = tmp;
                    }
                }
            }
            // The field is unlocked now and was unlocked before. This also runs right after a
            // successful unlock above, repeating the same writes. A field that was locked before
            // and is still locked is left as it is.
            if (!locked && !s.Locked) {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi) {
                    s.SettingValue = tmp;
                }
            }
        } catch {
        }
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the Profile property.
    /// </summary>
    /// <remarks>
    /// Auto-generated property.
    /// </remarks>
    protected new global::System.Web.Profile.DefaultProfile Profile {
        // Gives the page the typed profile by casting the context's profile object.
        get {
            // The cast throws InvalidCastException if Context.Profile is of any other type.
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    /// <summary>
    /// Gets the ApplicationInstance property.
    /// </summary>
    /// <remarks>
    /// Auto-generated property.
    /// </remarks>
    protected new global::ASP.global_asax ApplicationInstance {
        // Gives the page the typed application object by casting the context's application
        // instance.
        get {
            // The cast throws InvalidCastException if the application instance is of another type.
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    #endregion
}

#pragma warning restore 1591
