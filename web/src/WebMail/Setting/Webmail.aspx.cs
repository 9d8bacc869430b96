/*
 * Loads the signed-in user's webmail settings into the page's form controls on the first request,
 * and saves the settings of one tab when an AJAX request arrives. Page_Load fills the drop-down
 * lists and then calls SetData, which runs the six tab-specific SetData methods. Each of these
 * copies a group of setting fields into controls, visibility, enabled state and SettingInfo
 * controls, and reports whether any field in its group can be edited. On a "SaveCurrent" request,
 * the handler picks the Save and SetData methods for the selected tab by the same index. The Save
 * method snapshots the fields, applies the form values through the shared ChangeSetting helpers,
 * persists them, and rolls the fields back if anything fails; the SetData method then redraws the
 * tab.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Telerik.Web.UI;

using TaldaTec.TorlaNor.Config;

public partial class WebMail_Setting_Webmail : WebMail_Page
{
    #region << page events >>
    /// <summary>
    /// Fills the time zone, theme and language lists before SetData runs, because SetData selects
    /// items in those lists by index, text or value.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip the setup, so the values the user entered are not overwritten before the
        // AJAX save handler reads them.
        if (IsPostBack) return;

        // initialize the time zone drop down list
        WebAdmin_Setting.LoadTimeZone(DropDownTimezone);

        // initialize the theme drop down list
        WebAdmin_Setting.LoadTheme(DropDownTheme);

        // initialize the language drop down list
        WebAdmin_Setting.LoadLanguage(DropDownLanguage);

        // initialize the htmleditor translation
        TransalationTool.Transalate_RadEditor(RadEditor1, GetCurrentCulture());

        // fill out settings
        SetData();
    }
    #endregion

    #region << set setting methods >>
    /// <summary>
    /// Fetches the user once and hands the same object to every tab method, so all tabs reflect one
    /// consistent set of setting fields.
    /// </summary>
    private void SetData()
    {
        // first load all settings for the current user
        TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        // With no user found, the controls keep their markup defaults and the save toolbar item
        // keeps its markup state.
        if (user == null) return;

        WebMail_Session.SetSessionRefType<string>("SettingPage", "Webmail", GetImpersonateParam());

        // call each setting methods
        // no short circuit here, since the new value need to be set regardless of whether other settings are disabled
        bool enableSave;
        enableSave = SetDataGeneral(user);
        enableSave |= SetDataReading(user);
        enableSave |= SetDataSending(user);
        enableSave |= SetDataComposing(user);
        enableSave |= SetDataSignature(user);
        enableSave |= SetDataMiscellaneous(user);

        // The first toolbar item is enabled only if at least one tab has a visible, unlocked
        // setting; if every field on every tab is locked or hidden, the page has nothing to save.
        stoolmain.Items[0].Enabled = enableSave;
    }

    /// <summary>
    /// Matches the signature of the six SetData methods so the AJAX handler can call them by tab
    /// index.
    /// </summary>
    private delegate bool SetDataDelegate(TorlaNorUser e);
    /// <summary>
    /// Maps the four general fields to their controls and SettingInfo controls, and returns true if
    /// any of them is both visible and unlocked.
    /// </summary>
    private bool SetDataGeneral(TorlaNorUser u)
    {
        TorlaNorSettingField<byte> s1 = u.Settings.GetSettingField<byte>("Webmail Gen Initial Page");
        TorlaNorSettingField<byte> s2 = u.Settings.GetSettingField<byte>("Webmail Gen TimeZone");
        TorlaNorSettingField<string> s3 = u.Settings.GetSettingField<string>("Webmail Gen Skin");
        TorlaNorSettingField<string> s4 = u.Settings.GetSettingField<string>("Webmail Gen Language");
        string theme = s3.EffectiveValue.ToString();

        // setting 1
        ctgen1.Visible = s1.Visible;
        // Stored values 1 and 2 become radio indexes 0 and 1. Any other value falls back to index
        // 1; for example, 0 or 7 selects the second option, the same value SaveGeneral writes as
        // its default of 2.
        RadioInitOption.SelectedIndex = s1.EffectiveValue > 0 && s1.EffectiveValue < 3 ? s1.EffectiveValue - 1 : 1;
        // A control is editable only when the field is not locked and its OverridingOrInheriting
        // flag is set; the same rule is used for most controls on the page.
        RadioInitOption.Enabled = !s1.Locked & s1.OverridingOrInheriting;

        // setting 2
        ctgen2.Visible = s2.Visible;
        // The stored time zone is the list index itself, and SaveGeneral writes SelectedIndex
        // back, so the order built by LoadTimeZone is the stored encoding.
        DropDownTimezone.SelectedIndex = s2.EffectiveValue;
        DropDownTimezone.Enabled = !s2.Locked & s2.OverridingOrInheriting;

        // setting 3
        string displaytext = s3.EffectiveValue == "Default" ? "TorlaNor!" : s3.EffectiveValue;
        // The theme "Default" appears in the list as "TorlaNor!", so lookup is by display text.
        // SaveGeneral maps "TorlaNor!" back to "Default".
        RadComboBoxItem item = DropDownTheme.Items.FindItemByText(displaytext);
        // When no item has the display text, the index is negative and the first item is selected
        // instead.
        int index = DropDownTheme.Items.IndexOf(item);
        ctgen3.Visible = s3.Visible;
        DropDownTheme.SelectedIndex = index < 0 ? 0 : index;
        DropDownTheme.Enabled = !s3.Locked & s3.OverridingOrInheriting;

        // setting 4
        item = DropDownLanguage.Items.FindItemByValue(s4.EffectiveValue);
        // Language items are matched by value rather than text; an unmatched value also falls back
        // to the first item.
        index = DropDownLanguage.Items.IndexOf(item);
        ctgen4.Visible = s4.Visible;
        DropDownLanguage.SelectedIndex = index < 0 ? 0 : index;
        DropDownLanguage.Enabled = !s4.Locked & s4.OverridingOrInheriting;

        // initialize the SettingInfo control
        sinfogen1.SetSetting(s1);
        sinfogen2.SetSetting(s2);
        sinfogen3.SetSetting(s3);
        sinfogen4.SetSetting(s4);

        // Because & binds tighter than |, this is the OR of (Visible and not Locked) for each
        // field; for example, s1 hidden and s2 visible and unlocked gives true.
        bool enableSave = s1.Visible & !s1.Locked | s2.Visible & !s2.Locked | s3.Visible & !s3.Locked | s4.Visible & !s4.Locked;
        return enableSave;
    }

    /// <summary>
    /// Maps the ten reading fields to drop-downs, radio lists and checkboxes, using the same
    /// visibility and lock rules as the general tab.
    /// </summary>
    private bool SetDataReading(TorlaNorUser u)
    {
        TorlaNorSettingField<ushort> s1 = u.Settings.GetSettingField<ushort>("Webmail Read Msg Per Page");
        TorlaNorSettingField<byte> s2 = u.Settings.GetSettingField<byte>("Webmail Read Sort Field");
        TorlaNorSettingField<bool> s3 = u.Settings.GetSettingField<bool>("Webmail Read Sort Dir");
        TorlaNorSettingField<byte> s4 = u.Settings.GetSettingField<byte>("Webmail Read Check Fre");
        TorlaNorSettingField<byte> s5 = u.Settings.GetSettingField<byte>("Webmail Read Alert");
        TorlaNorSettingField<byte> s6 = u.Settings.GetSettingField<byte>("Webmail Read Pre Pane Location");
        TorlaNorSettingField<bool> s7 = u.Settings.GetSettingField<bool>("Webmail Read Auto Pre");
        TorlaNorSettingField<bool> s8 = u.Settings.GetSettingField<bool>("Webmail Read Plain Text");
        TorlaNorSettingField<bool> s9 = u.Settings.GetSettingField<bool>("Webmail Read Disp Img Att");
        TorlaNorSettingField<bool> s10 = u.Settings.GetSettingField<bool>("Webmail Read Disp Txt Att");

        // setting 1
        RadComboBoxItem item = DropDownPageCount.Items.FindItemByText(s1.EffectiveValue.ToString());
        int index = DropDownPageCount.Items.IndexOf(item);
        // The page size is matched by item text; if it is not in the list, the second item is
        // selected.
        DropDownPageCount.SelectedIndex = index < 0 ? 1 : index;
        DropDownPageCount.Enabled = !s1.Locked & s1.OverridingOrInheriting;
        ctread1.Visible = s1.Visible;

        // setting 2
        DropDownSortFolder.SelectedIndex = s2.EffectiveValue > 0 && s2.EffectiveValue < 10 ? s2.EffectiveValue - 1 : 5;
        DropDownSortFolder.Enabled = !s2.Locked & s2.OverridingOrInheriting;
        ctread2.Visible = s2.Visible;

        // setting 3
        DropDownSortDir.SelectedIndex = s3.EffectiveValue ? 1 : 0;
        DropDownSortDir.Enabled = !s3.Locked & s3.OverridingOrInheriting;
        ctread3.Visible = s3.Visible;

        // setting 4
        item = DropDownCheckMailFreq.Items.FindItemByText(s4.EffectiveValue.ToString());
        index = DropDownCheckMailFreq.Items.IndexOf(item);
        // The check frequency is matched by text like the page size, and also falls back to the
        // second item.
        DropDownCheckMailFreq.SelectedIndex = index < 0 ? 1 : index;
        DropDownCheckMailFreq.Enabled = !s4.Locked & s4.OverridingOrInheriting;
        ctread4.Visible = s4.Visible;

        // setting 5
        RadioAlertOption.SelectedIndex = s5.EffectiveValue > 0 && s5.EffectiveValue < 5 ? s5.EffectiveValue - 1 : 2;
        RadioAlertOption.Enabled = !s5.Locked & s5.OverridingOrInheriting;
        ctread5.Visible = s5.Visible;

        // setting 6
        RadioPaneOption.SelectedIndex = s6.EffectiveValue > 0 && s6.EffectiveValue < 4 ? s6.EffectiveValue - 1 : 0;
        RadioPaneOption.Enabled = !s6.Locked & s6.OverridingOrInheriting;
        ctread6.Visible = s6.Visible;

        // setting 7
        chkautopre.Checked = s7.EffectiveValue;
        // The save methods read this hidden input, not the checkbox, so it must hold "checked"
        // exactly when the box is ticked; null clears it.
        chkautopre_hiddeninp.Value = chkautopre.Checked ? "checked" : null;
        // These checkboxes expose Disabled instead of Enabled, so the lock rule appears inverted:
        // disabled when locked or when OverridingOrInheriting is off.
        chkautopre.Disabled = s7.Locked | !s7.OverridingOrInheriting;
        lblchkautopre.Disabled = s7.Locked | !s7.OverridingOrInheriting;
        // The box, its label and its image are hidden one by one instead of through a single
        // container.
        chkautopre.Visible = s7.Visible;
        lblchkautopre.Visible = s7.Visible;
        imread7.Visible = s7.Visible;

        // setting 8
        chkplaintext.Checked = s8.EffectiveValue;
        chkplaintext_hiddeninp.Value = chkplaintext.Checked ? "checked" : null;
        chkplaintext.Disabled = s8.Locked | !s8.OverridingOrInheriting;
        lblchkplaintext.Disabled = s8.Locked | !s8.OverridingOrInheriting;
        chkplaintext.Visible = s8.Visible;
        lblchkplaintext.Visible = s8.Visible;
        imread8.Visible = s8.Visible;

        // setting disp image att
        chkdispimg.Checked = s9.EffectiveValue;
        chkdispimg_hiddeninp.Value = chkdispimg.Checked ? "checked" : null;
        chkdispimg.Disabled = s9.Locked | !s9.OverridingOrInheriting;
        lblchkdispimg.Disabled = s9.Locked | !s9.OverridingOrInheriting;
        chkdispimg.Visible = s9.Visible;
        lblchkdispimg.Visible = s9.Visible;
        imread9.Visible = s9.Visible;

        // setting disp text att
        chkdisptxt.Checked = s10.EffectiveValue;
        chkdisptxt_hiddeninp.Value = chkdisptxt.Checked ? "checked" : null;
        chkdisptxt.Disabled = s10.Locked | !s10.OverridingOrInheriting;
        lblchkdisptxt.Disabled = s10.Locked | !s10.OverridingOrInheriting;
        chkdisptxt.Visible = s10.Visible;
        lblchkdisptxt.Visible = s10.Visible;
        imread10.Visible = s10.Visible;

        // initialize the SettingInfo control
        sinforead1.SetSetting(s1);
        sinforead2.SetSetting(s2);
        sinforead3.SetSetting(s3);
        sinforead4.SetSetting(s4);
        sinforead5.SetSetting(s5);
        sinforead6.SetSetting(s6);
        sinforead7.SetSetting(s7);
        sinforead8.SetSetting(s8);
        sinforead9.SetSetting(s9);
        sinforead10.SetSetting(s10);

        // The OR covers all ten fields; one visible, unlocked checkbox is enough to make this tab
        // savable.
        bool enableSave = s1.Visible & !s1.Locked | s2.Visible & !s2.Locked | s3.Visible & !s3.Locked
            | s4.Visible & !s4.Locked | s5.Visible & !s5.Locked | s6.Visible & !s6.Locked | s7.Visible & !s7.Locked
            | s8.Visible & !s8.Locked | s9.Visible & !s9.Locked | s10.Visible & !s10.Locked;
        return enableSave;
    }

    /// <summary>
    /// Maps the four sending fields. The two text fields use only the lock flag, because they are
    /// saved without an inheritance flag.
    /// </summary>
    private bool SetDataSending(TorlaNorUser u)
    {
        TorlaNorSettingField<string> s1 = u.Settings.GetSettingField<string>("Webmail Send Disp Name");
        TorlaNorSettingField<string> s2 = u.Settings.GetSettingField<string>("Webmail Send Reply To");
        TorlaNorSettingField<bool> s3 = u.Settings.GetSettingField<bool>("Webmail Send Save To Sent Items");
        TorlaNorSettingField<bool> s4 = u.Settings.GetSettingField<bool>("Webmail Send Auto Add To Addr Book");

        // setting 1
        txtdispname.Text = s1.EffectiveValue;
        // Unlike most controls, this box ignores OverridingOrInheriting and is editable whenever
        // the field is unlocked.
        txtdispname.Enabled = !s1.Locked;
        ctsend1.Visible = s1.Visible;

        // setting 2
        txtreplyto.Text = s2.EffectiveValue;
        txtreplyto.Enabled = !s2.Locked;
        ctsend2.Visible = s2.Visible;

        // setting 3
        chksendoption1.Checked = s3.EffectiveValue;
        chksendoption1_hiddeninp.Value = chksendoption1.Checked ? "checked" : null;
        chksendoption1.Disabled = s3.Locked | !s3.OverridingOrInheriting;
        lblchksendopt1.Disabled = s3.Locked | !s3.OverridingOrInheriting;
        chksendoption1.Visible = s3.Visible;
        lblchksendopt1.Visible = s3.Visible;
        imsend3.Visible = s3.Visible;

        // setting 4
        chksendoption2.Checked = s4.EffectiveValue;
        chksendoption2_hiddeninp.Value = chksendoption2.Checked ? "checked" : null;
        chksendoption2.Disabled = s4.Locked | !s4.OverridingOrInheriting;
        lblchksendopt2.Disabled = s4.Locked | !s4.OverridingOrInheriting;
        chksendoption2.Visible = s4.Visible;
        lblchksendopt2.Visible = s4.Visible;
        imsend4.Visible = s4.Visible;

        // initialize the SettingInfo control
        sinfosend1.SetSetting(s1);
        // The inheriting option is turned off for the display name, matching SaveSending, which
        // saves it through ChangeSettingNoOOI.
        sinfosend1.EnableInheriting = false;
        sinfosend2.SetSetting(s2);
        sinfosend2.EnableInheriting = false;
        sinfosend3.SetSetting(s3);
        sinfosend4.SetSetting(s4);

        bool enableSave = s1.Visible & !s1.Locked | s2.Visible & !s2.Locked | s3.Visible & !s3.Locked | s4.Visible & !s4.Locked;
        return enableSave;
    }

    /// <summary>
    /// Maps the composing fields; the control names start at 2 (ctcomp2, sinfocomp2) while the
    /// fields start at s1.
    /// </summary>
    private bool SetDataComposing(TorlaNorUser u)
    {
        TorlaNorSettingField<byte> s1 = u.Settings.GetSettingField<byte>("Webmail Comp Format");
        TorlaNorSettingField<byte> s2 = u.Settings.GetSettingField<byte>("Webmail Comp Fwd Org Ml");
        TorlaNorSettingField<bool> s3 = u.Settings.GetSettingField<bool>("Webmail Comp Fwd Inc");
        TorlaNorSettingField<byte> s4 = u.Settings.GetSettingField<byte>("Webmail Comp Save Draft Fre");

        // setting 1
        RadioFormatOption.SelectedIndex = s1.EffectiveValue > 0 && s1.EffectiveValue < 3 ? s1.EffectiveValue - 1 : 1;
        RadioFormatOption.Enabled = !s1.Locked & s1.OverridingOrInheriting;
        ctcomp2.Visible = s1.Visible;

        // setting 2
        RadioFwdOption.SelectedIndex = s2.EffectiveValue > 0 && s2.EffectiveValue < 3 ? s2.EffectiveValue - 1 : 1;
        RadioFwdOption.Enabled = !s2.Locked & s2.OverridingOrInheriting;
        ctcomp3.Visible = s2.Visible;

        // setting 3
        chkincmsg.Checked = s3.EffectiveValue;
        chkincmsg_hiddeninp.Value = chkincmsg.Checked ? "checked" : null;
        chkincmsg.Disabled = s3.Locked | !s3.OverridingOrInheriting;
        lblchkincmsg.Disabled = s3.Locked | !s3.OverridingOrInheriting;
        ctcomp4.Visible = s3.Visible;

        // setting 4
        txtautosave.Text = s4.EffectiveValue < 1 ? "2" : s4.EffectiveValue.ToString();
        txtautosave.Enabled = !s4.Locked & s4.OverridingOrInheriting;
        ctcomp5.Visible = s4.Visible;

        // initialize the SettingInfo control
        sinfocomp2.SetSetting(s1);
        sinfocomp3.SetSetting(s2);
        sinfocomp4.SetSetting(s3);
        sinfocomp5.SetSetting(s4);

        bool enableSave = s1.Visible & !s1.Locked | s2.Visible & !s2.Locked | s3.Visible & !s3.Locked
            | s4.Visible & !s4.Locked;
        return enableSave;
    }

    /// <summary>
    /// Loads the signature into the HTML editor and makes the editor read-only when the field is
    /// locked.
    /// </summary>
    private bool SetDataSignature(TorlaNorUser u)
    {
        TorlaNorSettingField<string> s1 = u.Settings.GetSettingField<string>("Webmail Sign Text");

        // setting 1
        if (!string.IsNullOrEmpty(s1.EffectiveValue)) RadEditor1.Content = s1.EffectiveValue;
        // A locked signature allows only preview mode; otherwise design, HTML and preview modes
        // are all offered.
        RadEditor1.EditModes = s1.Locked ? EditModes.Preview : EditModes.Design | EditModes.Html | EditModes.Preview;
        ctsign1.Visible = s1.Visible;

        // initialize the SettingInfo control
        sinfosign1.SetSetting(s1);
        sinfosign1.EnableInheriting = false;

        bool enableSave = s1.Visible & !s1.Locked;
        return enableSave;
    }

    /// <summary>
    /// Maps the read-receipt and permanent-delete fields; the first two share the ctrr containers
    /// and the third uses ctmisc1.
    /// </summary>
    private bool SetDataMiscellaneous(TorlaNorUser u)
    {
        TorlaNorSettingField<byte> s1 = u.Settings.GetSettingField<byte>("Webmail RRcpt Action");
        TorlaNorSettingField<bool> s2 = u.Settings.GetSettingField<bool>("Webmail RRcpt Req For RR");
        TorlaNorSettingField<bool> s3 = u.Settings.GetSettingField<bool>("Webmail Maintenance Del Perm");

        // setting 1
        RadioActionOption.SelectedIndex = s1.EffectiveValue > 0 && s1.EffectiveValue < 4 ? s1.EffectiveValue - 1 : 1;
        RadioActionOption.Enabled = !s1.Locked & s1.OverridingOrInheriting;
        ctrr1.Visible = s1.Visible;

        // setting 2
        chkreqreceipt.Checked = s2.EffectiveValue;
        chkreqreceipt_hiddeninp.Value = chkreqreceipt.Checked ? "checked" : null;
        chkreqreceipt.Disabled = s2.Locked | !s2.OverridingOrInheriting;
        lblchkreqreceipt.Disabled = s2.Locked | !s2.OverridingOrInheriting;
        ctrr2.Visible = s2.Visible;

        // setting 3
        RadioDeleteOption.SelectedIndex = s3.EffectiveValue ? 1 : 0;
        RadioDeleteOption.Enabled = !s3.Locked & s3.OverridingOrInheriting;
        ctmisc1.Visible = s3.Visible;

        // initialize the SettingInfo control
        sinforr1.SetSetting(s1);
        sinforr2.SetSetting(s2);
        sinfomisc1.SetSetting(s3);

        bool enableSave = s1.Visible & !s1.Locked | s2.Visible & !s2.Locked | s3.Visible & !s3.Locked;
        return enableSave;
    }
    #endregion

    #region << save methods >>
    /// <summary>
    /// Handles client AJAX calls, and for "SaveCurrent" saves and then redraws only the selected
    /// tab.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty argument is ignored before any user lookup is made.
        if (string.IsNullOrEmpty(e.Argument)) return;

        // get the user first         
        TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        if (user == null)
        {
            // The translated message is inserted between single quotes in the script call.
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionUserNotFound + "');");
            return;
        }

        // create delegates array corresponding to each settings
        SaveCurrent[] savedlg = new SaveCurrent[]
        {
            SaveGeneral, SaveReading, SaveSending, SaveComposing, SaveSignature, SaveMiscellaneous
        };

        // Both arrays must stay in the tab strip's order, because the same selected index picks
        // from each array.
        SetDataDelegate[] setdatadlg = new SetDataDelegate[] 
        {
            SetDataGeneral, SetDataReading, SetDataSending, SetDataComposing, SetDataSignature, SetDataMiscellaneous
        };

        // get the selected index
        int selindex = RadTabStrip1.SelectedIndex;

        // Other non-empty arguments do nothing once the arrays have been built.
        if (e.Argument == "SaveCurrent")
        {
            // Saving first and then re-running SetData updates the controls to the new effective
            // values, for example a value replaced by its default.
            savedlg[selindex](user);
            setdatadlg[selindex](user);
        }
    }

    /// <summary>
    /// Matches the signature of the six Save methods so the handler can call them by tab index.
    /// </summary>
    private delegate void SaveCurrent(TorlaNorUser obj);
    /// <summary>
    /// Saves the general tab; unlike the other tabs, it may reload the parent window when the theme
    /// changes.
    /// </summary>
    private void SaveGeneral(TorlaNorUser user)
    {
        // keep the original values
        TorlaNorSettingField<byte> s1 = user.Settings.GetSettingField<byte>("Webmail Gen Initial Page");
        TorlaNorSettingField<byte> s2 = user.Settings.GetSettingField<byte>("Webmail Gen TimeZone");
        TorlaNorSettingField<string> s3 = user.Settings.GetSettingField<string>("Webmail Gen Skin");
        TorlaNorSettingField<string> s4 = user.Settings.GetSettingField<string>("Webmail Gen Language");
        // The raw values and inheritance flags are captured before any change, so the catch block
        // can put the in-memory fields back if a conversion or the save fails.
        byte orgvalue1 = s1.SettingValue;
        byte orgvalue2 = s2.SettingValue;
        string orgvalue3 = s3.SettingValue;
        string orgvalue4 = s4.SettingValue;
        bool orgooi1 = s1.OverridingOrInheriting;
        bool orgooi2 = s2.OverridingOrInheriting;
        bool orgooi3 = s3.OverridingOrInheriting;
        bool orgooi4 = s4.OverridingOrInheriting;
        try
        {
            // Radio index 0 stores 1, and any other index, including -1, stores 2; 2 is also the
            // default used when the default box is checked.
            ChangeSetting<byte>(s1, sinfogen1, (byte)(RadioInitOption.SelectedIndex == 0 ? 1 : 2), 2);
            // The selected index is stored as a byte; an index above 255 would make Convert.ToByte
            // throw and send control to the rollback.
            ChangeSetting<byte>(s2, sinfogen2, DropDownTimezone.SelectedIndex >= 0 ? Convert.ToByte(DropDownTimezone.SelectedIndex) : (byte)0, 0);
            // Reverses the display mapping from SetDataGeneral, so the "TorlaNor!" entry is stored
            // as "Default".
            string theme = DropDownTheme.Text == "TorlaNor!" ? "Default" : DropDownTheme.Text;
            ChangeSetting<string>(s3, sinfogen3, DropDownTheme.SelectedIndex >= 0 ? theme : "Default", "Default");
            // An empty string is stored when no language is selected, and is also the default
            // value.
            ChangeSetting<string>(s4, sinfogen4, DropDownLanguage.SelectedIndex >= 0 ? DropDownLanguage.SelectedValue : "", "");

            // update the model
            bool success = user.Settings.Save();

            if (success)
            {
                // If the new effective skin differs from the page's current Theme, the parent
                // window is reloaded so the new theme applies; otherwise the success text is shown
                // through ShowError.
                if (Theme != s3.EffectiveValue)
                    RadAjaxManager1.ResponseScripts.Add("window.parent.location.reload(true);");
                else
                    RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                // A failed save is turned into an exception so that it goes through the same
                // rollback and message path as a thrown error.
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex)
        {
            // Each field gets back its original inheritance flag, and also its original value when
            // that flag was set.
            RestoreSetting<byte>(s1, orgooi1, orgvalue1);
            RestoreSetting<byte>(s2, orgooi2, orgvalue2);
            RestoreSetting<string>(s3, orgooi3, orgvalue3);
            RestoreSetting<string>(s4, orgooi4, orgvalue4);

            // The exception text goes through FormatMessage before it is inserted between the
            // double quotes of the script call.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage
                (ex.Message)));
        }
    }

    /// <summary>
    /// Saves the ten reading fields using the same pattern of snapshot, change, save, and roll back
    /// on failure.
    /// </summary>
    private void SaveReading(TorlaNorUser user)
    {
        ushort orgvalue1;
        byte orgvalue2, orgvalue4, orgvalue5, orgvalue6;
        bool orgvalue3, orgvalue7, orgvalue8, orgvalue9, orgvalue10;
        bool[] orgooi;

        // get current values 
        TorlaNorSettingField<ushort> s1 = user.Settings.GetSettingField<ushort>("Webmail Read Msg Per Page");
        TorlaNorSettingField<byte> s2 = user.Settings.GetSettingField<byte>("Webmail Read Sort Field");
        TorlaNorSettingField<bool> s3 = user.Settings.GetSettingField<bool>("Webmail Read Sort Dir");
        TorlaNorSettingField<byte> s4 = user.Settings.GetSettingField<byte>("Webmail Read Check Fre");
        TorlaNorSettingField<byte> s5 = user.Settings.GetSettingField<byte>("Webmail Read Alert");
        TorlaNorSettingField<byte> s6 = user.Settings.GetSettingField<byte>("Webmail Read Pre Pane Location");
        TorlaNorSettingField<bool> s7 = user.Settings.GetSettingField<bool>("Webmail Read Auto Pre");
        TorlaNorSettingField<bool> s8 = user.Settings.GetSettingField<bool>("Webmail Read Plain Text");
        TorlaNorSettingField<bool> s9 = user.Settings.GetSettingField<bool>("Webmail Read Disp Img Att");
        TorlaNorSettingField<bool> s10 = user.Settings.GetSettingField<bool>("Webmail Read Disp Txt Att");
        orgvalue1 = s1.SettingValue;
        orgvalue2 = s2.SettingValue;
        orgvalue3 = s3.SettingValue;
        orgvalue4 = s4.SettingValue;
        orgvalue5 = s5.SettingValue;
        orgvalue6 = s6.SettingValue;
        orgvalue7 = s7.SettingValue;
        orgvalue8 = s8.SettingValue;
        orgvalue9 = s9.SettingValue;
        orgvalue10 = s10.SettingValue;
        // The flag array is indexed 0 to 9 in the order s1 to s10, and the restore calls depend on
        // that order.
        orgooi = new bool[] { s1.OverridingOrInheriting, s2.OverridingOrInheriting, s3.OverridingOrInheriting,
            s4.OverridingOrInheriting, s5.OverridingOrInheriting, s6.OverridingOrInheriting, s7.OverridingOrInheriting,
            s8.OverridingOrInheriting, s9.OverridingOrInheriting, s10.OverridingOrInheriting};

        // change the setting model
        try
        {
            // The page size is parsed from the drop-down text; text that is not a number throws
            // and triggers the rollback.
            ChangeSetting<ushort>(s1, sinforead1, Convert.ToUInt16(DropDownPageCount.Text), 50);
            // Index + 1 reverses the load mapping; index 5 stores 6, and no selection (-1) stores
            // 0.
            ChangeSetting<byte>(s2, sinforead2, Convert.ToByte(DropDownSortFolder.SelectedIndex + 1), 6);
            ChangeSetting<bool>(s3, sinforead3, DropDownSortDir.SelectedIndex == 1 ? true : false, false);
            ChangeSetting<byte>(s4, sinforead4, Convert.ToByte(DropDownCheckMailFreq.Text), 5);
            // Indexes 0 to 3 are stored as 1 to 4, and anything out of range stores 3.
            ChangeSetting<byte>(s5, sinforead5, RadioAlertOption.SelectedIndex >= 0 && RadioAlertOption.SelectedIndex <= 3 ?
                (byte)(RadioAlertOption.SelectedIndex + 1) : (byte)3, 3);
            // Indexes 0 to 2 are stored as 1 to 3, and anything out of range stores 1.
            ChangeSetting<byte>(s6, sinforead6, RadioPaneOption.SelectedIndex >= 0 && RadioPaneOption.SelectedIndex <= 2 ?
                (byte)(RadioPaneOption.SelectedIndex + 1) : (byte)1, 1);
            // Checkbox states come from the hidden inputs, where "checked" means true and anything
            // else, including null, means false.
            ChangeSetting<bool>(s7, sinforead7, chkautopre_hiddeninp.Value == "checked", true);
            ChangeSetting<bool>(s8, sinforead8, chkplaintext_hiddeninp.Value == "checked", false);
            ChangeSetting<bool>(s9, sinforead9, chkdispimg_hiddeninp.Value == "checked", true);
            ChangeSetting<bool>(s10, sinforead10, chkdisptxt_hiddeninp.Value == "checked", false);

            // update the model
            bool success = user.Settings.Save();

            if (success)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex)
        {
            RestoreSetting<ushort>(s1, orgooi[0], orgvalue1);
            RestoreSetting<byte>(s2, orgooi[1], orgvalue2);
            RestoreSetting<bool>(s3, orgooi[2], orgvalue3);
            RestoreSetting<byte>(s4, orgooi[3], orgvalue4);
            RestoreSetting<byte>(s5, orgooi[4], orgvalue5);
            RestoreSetting<byte>(s6, orgooi[5], orgvalue6);
            RestoreSetting<bool>(s7, orgooi[6], orgvalue7);
            RestoreSetting<bool>(s8, orgooi[7], orgvalue8);
            RestoreSetting<bool>(s9, orgooi[8], orgvalue9);
            RestoreSetting<bool>(s10, orgooi[9], orgvalue10);

            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage
                (ex.Message)));
        }
    }

    /// <summary>
    /// Saves the sending fields. Only the two checkbox fields keep an inheritance flag, so the
    /// snapshot skips it for the two text fields.
    /// </summary>
    private void SaveSending(TorlaNorUser user)
    {
        // keep the original settings
        string orgvalue1, orgvalue2;
        bool orgvalue3, orgvalue4;
        bool ooi3, ooi4;
        TorlaNorSettingField<string> s1 = user.Settings.GetSettingField<string>("Webmail Send Disp Name");
        TorlaNorSettingField<string> s2 = user.Settings.GetSettingField<string>("Webmail Send Reply To");
        TorlaNorSettingField<bool> s3 = user.Settings.GetSettingField<bool>("Webmail Send Save To Sent Items");
        TorlaNorSettingField<bool> s4 = user.Settings.GetSettingField<bool>("Webmail Send Auto Add To Addr Book");
        orgvalue1 = s1.SettingValue;
        orgvalue2 = s2.SettingValue;
        orgvalue3 = s3.SettingValue;
        orgvalue4 = s4.SettingValue;
        ooi3 = s3.OverridingOrInheriting;
        ooi4 = s4.OverridingOrInheriting;

        // process and update
        try
        {
            // update the values
            ChangeSettingNoOOI(s1, sinfosend1, txtdispname.Text, null);
            ChangeSettingNoOOI(s2, sinfosend2, txtreplyto.Text, null);
            // T is inferred as bool from the arguments, giving the same call as the explicit forms
            // used elsewhere.
            ChangeSetting(s3, sinfosend3, chksendoption1_hiddeninp.Value == "checked", true);
            ChangeSetting(s4, sinfosend4, chksendoption2_hiddeninp.Value == "checked", false);

            // update the model
            bool success = user.Settings.Save();

            if (success)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex)
        {
            // restore data
            RestoreSettingNoOOI(s1, orgvalue1);
            RestoreSettingNoOOI(s2, orgvalue2);
            RestoreSetting(s3, ooi3, orgvalue3);
            RestoreSetting(s4, ooi4, orgvalue4);

            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage
                (ex.Message)));
        }
    }

    /// <summary>
    /// Saves the composing fields, pairing the s1 to s4 fields with the SettingInfo controls
    /// numbered 2 to 5.
    /// </summary>
    private void SaveComposing(TorlaNorUser user)
    {
        // keep the original values
        byte orgvalue1, orgvalue2, orgvalue4;
        bool orgvalue3;
        bool[] orgooi;
        TorlaNorSettingField<byte> s1 = user.Settings.GetSettingField<byte>("Webmail Comp Format");
        TorlaNorSettingField<byte> s2 = user.Settings.GetSettingField<byte>("Webmail Comp Fwd Org Ml");
        TorlaNorSettingField<bool> s3 = user.Settings.GetSettingField<bool>("Webmail Comp Fwd Inc");
        TorlaNorSettingField<byte> s4 = user.Settings.GetSettingField<byte>("Webmail Comp Save Draft Fre");
        orgvalue1 = s1.SettingValue;
        orgvalue2 = s2.SettingValue;
        orgvalue3 = s3.SettingValue;
        orgvalue4 = s4.SettingValue;
        orgooi = new bool[] { s1.OverridingOrInheriting, s2.OverridingOrInheriting, s3.OverridingOrInheriting, 
            s4.OverridingOrInheriting };

        // process and update
        try
        {
            // update the values
            ChangeSetting<byte>(s1, sinfocomp2, (byte)(RadioFormatOption.SelectedIndex == 0 ? 1 : 2), 2);
            ChangeSetting<byte>(s2, sinfocomp3, (byte)(RadioFwdOption.SelectedIndex == 0 ? 1 : 2), 2);
            ChangeSetting<bool>(s3, sinfocomp4, chkincmsg_hiddeninp.Value == "checked", true);
            // The auto-save interval is parsed from free text, so empty, non-numeric or over-255
            // input throws and rolls the tab back.
            ChangeSetting<byte>(s4, sinfocomp5, Convert.ToByte(txtautosave.Text), 2);

            // update the model
            bool success = user.Settings.Save();

            if (success)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex)
        {
            RestoreSetting<byte>(s1, orgooi[0], orgvalue1);
            RestoreSetting<byte>(s2, orgooi[1], orgvalue2);
            RestoreSetting<bool>(s3, orgooi[2], orgvalue3);
            RestoreSetting<byte>(s4, orgooi[3], orgvalue4);

            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage
                (ex.Message)));
        }
    }

    /// <summary>
    /// Saves the signature as the editor's current HTML content, with only the value snapshotted
    /// because the field has no inheritance flag.
    /// </summary>
    private void SaveSignature(TorlaNorUser user)
    {
        // keep the original settings
        string orgvalue;
        TorlaNorSettingField<string> s1 = user.Settings.GetSettingField<string>("Webmail Sign Text");
        orgvalue = s1.SettingValue;

        // process and save
        try
        {
            // update the values
            ChangeSettingNoOOI(s1, sinfosign1, RadEditor1.Content, null);

            // update the model
            bool success = user.Settings.Save();

            if (success)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex)
        {
            // restore settings
            RestoreSettingNoOOI(s1, orgvalue);

            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage
                (ex.Message)));
        }
    }

    /// <summary>
    /// Saves the miscellaneous fields with the same snapshot, change, save and rollback steps as
    /// the other tabs.
    /// </summary>
    private void SaveMiscellaneous(TorlaNorUser user)
    {
        byte orgvalue1;
        bool orgvalue2, orgvalue3;
        bool[] orgooi;
        TorlaNorSettingField<byte> s1 = user.Settings.GetSettingField<byte>("Webmail RRcpt Action");
        TorlaNorSettingField<bool> s2 = user.Settings.GetSettingField<bool>("Webmail RRcpt Req For RR");
        TorlaNorSettingField<bool> s3 = user.Settings.GetSettingField<bool>("Webmail Maintenance Del Perm");
        orgvalue1 = s1.SettingValue;
        orgvalue2 = s2.SettingValue;
        orgvalue3 = s3.SettingValue;
        orgooi = new bool[] { s1.OverridingOrInheriting, s2.OverridingOrInheriting, s3.OverridingOrInheriting };

        // process and save
        try
        {
            // update the values
            ChangeSetting<byte>(s1, sinforr1,
                RadioActionOption.SelectedIndex >= 0 && RadioActionOption.SelectedIndex <= 2 ? (byte)(RadioActionOption.SelectedIndex + 1) :
                (byte)2, 2);
            ChangeSetting<bool>(s2, sinforr2, chkreqreceipt_hiddeninp.Value == "checked", false);
            // Delete option index 1 stores true and any other index stores false.
            ChangeSetting<bool>(s3, sinfomisc1, RadioDeleteOption.SelectedIndex == 1 ? true : false, false);

            // update the model
            bool success = user.Settings.Save();

            if (success)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex)
        {
            // restore settings
            RestoreSetting<byte>(s1, orgooi[0], orgvalue1);
            RestoreSetting<bool>(s2, orgooi[1], orgvalue2);
            RestoreSetting<bool>(s3, orgooi[2], orgvalue3);

            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage
                (ex.Message)));
        }
    }
    #endregion

    #region << helper methods >>
    // use this method for updating settings where saving inheritance is given
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebMail_Control_SettingInfo sinfo, T val, T defval)
    {
        // Locked fields are never changed. When the default box is checked, the field gets
        // SetDefault(defval) and the form value is ignored. Otherwise the field takes the
        // SettingInfo flag, and the form value is written only when that flag is set. For example,
        // an unchecked flag leaves SettingValue as it was.
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    if (sinfo.OverridingOrInheriting) s.SettingValue = val;
                }
            }
        }
        catch (Exception e) { throw e; }
    }

    // use this method for updating settings that lacks saving inheritance
    private void ChangeSettingNoOOI<T>(TorlaNorSettingField<T> s, WebMail_Control_SettingInfo sinfo, T val, T defval)
    {
        // Works like ChangeSetting, except that it never writes the field's OverridingOrInheriting
        // flag; it only checks the SettingInfo flag to decide whether to write the value.
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(defval);
                }
                else if (sinfo.OverridingOrInheriting)
                {
                    s.SettingValue = val;
                }
            }
        }
        catch (Exception e) { throw e; }
    }

    // use this method for updating settings where saving inheritance is given
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool ooi, T tmp)
    {
        // Any exception is swallowed so that one failed restore does not stop the other fields
        // from being restored or the error message from being shown.
        try
        {
            if (!s.Locked)
            {
                // The flag is restored before the value, so a snapshot taken while inheriting puts
                // back the flag and leaves the value unchanged.
                s.OverridingOrInheriting = ooi;
                if (ooi) s.SettingValue = tmp;
            }
        }
        catch { }
    }

    // use this method for updating settings where saving inheritance is not given
    private void RestoreSettingNoOOI<T>(TorlaNorSettingField<T> s, T tmp)
    {
        // Uses the field's current flag, since these fields have no saved flag to restore; while
        // the flag is off, the original value is not written back.
        try
        {
            if (!s.Locked)
            {
                if (s.OverridingOrInheriting) s.SettingValue = tmp;
            }
        }
        catch { }
    }
    #endregion
}
