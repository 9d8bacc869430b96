/*
 * Lets a system administrator view and edit the webmail settings held by the configuration
 * manager, grouped into General, Reading, Sending, Composing and Miscellaneous tabs. On the first
 * load the dropdown lists are filled, and then each SetData method copies every setting's
 * effective value and lock state into its controls and sets up the matching setting-info control.
 * Saving arrives as an AJAX request that saves only the tab currently selected. Each Save method
 * first takes a snapshot of its fields, then writes the control values through ChangeSetting and
 * persists them with Settings.Save. On any exception it rolls each field back with RestoreSetting.
 * In both cases the tab is reloaded from the settings and a message script is queued for the
 * client.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Setting_Webmail : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // This check runs on every request, including postbacks and AJAX callbacks, so no save
        // method runs for a user whose permission level is below system administrator.
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            // Passing true ends the response at once (ASP.NET raises ThreadAbortException), so the
            // code below never runs for a rejected user.
            Response.Redirect("~/Logout.aspx", true);
            return;
        }
        // Controls are filled only on the first GET. On a postback their posted state is what the
        // save methods read, and refilling them here would throw away the user's edits.
        if (!IsPostBack)
        {
            // Load Everythings
            WebAdmin_Setting.LoadTimeZone(DropDownTimezone);
            // The lists must be filled before SetData, because SetData selects items by index,
            // text or value inside them. In an empty list every lookup ends at its fallback index.
            WebAdmin_Setting.LoadTheme(DropDownTheme);
            WebAdmin_Setting.LoadLanguage(DropDownLanguage);

            // Set Data
            SetData();
        }
    }

    // Data Population here
    private void SetData()
    {
        // When no configuration manager is available the method returns without a message, and the
        // controls keep whatever state the markup gives them.
        TorlaNorConfigManager m = WebAdmin_Config.ConfigManager;
        if (m == null) return;

        //  "General"
        SetDataGeneral(m);
        //  "Reading"
        SetDataReading(m);
        //  "Sending"
        SetDataSending(m);
        //  "Composing"
        SetDataComposing(m);
        //  "Miscellaneous"
        SetDataMiscellaneous(m);
    }

    /// <summary>
    /// Copies the four General settings into their controls. Each control shows the field's
    /// EffectiveValue and is disabled while the field is Locked. An out-of-range stored value falls
    /// back to a fixed index instead of throwing.
    /// </summary>
    private void SetDataGeneral(TorlaNorConfigManager m)
    {
        // Settings: general
        TorlaNorSettingField<byte> msgInitOpttion = m.Settings.GetSettingField<byte>("Webmail Gen Initial Page");
        TorlaNorSettingField<byte> msgTimezone = m.Settings.GetSettingField<byte>("Webmail Gen TimeZone");
        TorlaNorSettingField<string> msgTheme = m.Settings.GetSettingField<string>("Webmail Gen Skin");
        TorlaNorSettingField<string> msgLanguage = m.Settings.GetSettingField<string>("Webmail Gen Language");

        // Stored values 1 and 2 map to radio indexes 0 and 1, and anything else, 0 included,
        // selects index 1. For example, stored 1 gives index 0 and stored 7 gives index 1.
        // SaveGeneral writes index 0 back as 1 and any other index as 2.
        RadioInitOption.SelectedIndex = (msgInitOpttion.EffectiveValue > 0 && msgInitOpttion.EffectiveValue < 3) ? (msgInitOpttion.EffectiveValue - 1) : 1;
        RadioInitOption.Enabled = !msgInitOpttion.Locked;

        // The stored byte is used directly as the list position, so the order of the items
        // LoadTimeZone adds must match the stored numbers. SaveGeneral writes SelectedIndex back
        // as the same byte.
        DropDownTimezone.SelectedIndex = (int)msgTimezone.EffectiveValue;
        DropDownTimezone.Enabled = !msgTimezone.Locked;

        // The stored value "Default" is shown as an item with a different label and is looked up
        // by that label's text. Any other value is looked up by its own text. SaveGeneral reverses
        // this mapping.
        RadComboBoxItem useritem = (msgTheme.EffectiveValue == "Default") ? DropDownTheme.Items.FindItemByText("TorlaNor!") : DropDownTheme.Items.FindItemByText(msgTheme.EffectiveValue);
        int inx = DropDownTheme.Items.IndexOf(useritem);
        // FindItemByText yields no item for an unknown theme name, IndexOf then gives -1, and the
        // first item is selected instead.
        DropDownTheme.SelectedIndex = (inx < 0) ? 0 : inx;
        DropDownTheme.Enabled = !msgTheme.Locked;

        // Languages are matched by item value, not by text. An unknown or empty value selects
        // index 0.
        RadComboBoxItem itm = DropDownLanguage.Items.FindItemByValue(msgLanguage.EffectiveValue);
        int ix = DropDownLanguage.Items.IndexOf(itm);
        DropDownLanguage.SelectedIndex = (ix < 0) ? 0 : ix;
        DropDownLanguage.Enabled = !msgLanguage.Locked;

        // Setting Info
        sinfogen1.SetSetting<byte>(msgInitOpttion);
        // Each setting-info control is bound to its field with inheriting and apply switched off.
        // It offers locking only when CanAccessLock allows the signed-in user to lock that field.
        // ChangeSetting later reads this control's default, visibility, overriding and lock state.
        sinfogen1.EnableInheriting = false;
        sinfogen1.EnableApply = false;
        sinfogen1.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(msgInitOpttion, Page.User.Identity.Name);

        sinfogen2.SetSetting<byte>(msgTimezone);
        sinfogen2.EnableInheriting = false;
        sinfogen2.EnableApply = false;
        sinfogen2.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(msgTimezone, Page.User.Identity.Name);

        sinfogen3.SetSetting<string>(msgTheme);
        sinfogen3.EnableInheriting = false;
        sinfogen3.EnableApply = false;
        sinfogen3.EnableLock = WebAdmin_Utility.CanAccessLock<string>(msgTheme, Page.User.Identity.Name);

        sinfogen4.SetSetting<string>(msgLanguage);
        sinfogen4.EnableInheriting = false;
        sinfogen4.EnableApply = false;
        sinfogen4.EnableLock = WebAdmin_Utility.CanAccessLock<string>(msgLanguage, Page.User.Identity.Name);
    }

    /// <summary>
    /// Fills the Reading tab with ten settings: two dropdowns matched by text, three index-mapped
    /// lists or radio groups, the sort direction, and four checkboxes. Every control is disabled
    /// while its field is Locked.
    /// </summary>
    private void SetDataReading(TorlaNorConfigManager m)
    {
        // Settings: reading
        TorlaNorSettingField<ushort> msgpagecnt = m.Settings.GetSettingField<ushort>("Webmail Read Msg Per Page");
        TorlaNorSettingField<byte> msgsortfield = m.Settings.GetSettingField<byte>("Webmail Read Sort Field");
        TorlaNorSettingField<bool> msgsortcending = m.Settings.GetSettingField<bool>("Webmail Read Sort Dir");
        TorlaNorSettingField<byte> msgFre = m.Settings.GetSettingField<byte>("Webmail Read Check Fre");
        TorlaNorSettingField<byte> msgalert = m.Settings.GetSettingField<byte>("Webmail Read Alert");
        TorlaNorSettingField<byte> msgpanelocation = m.Settings.GetSettingField<byte>("Webmail Read Pre Pane Location");
        TorlaNorSettingField<bool> msgautopre = m.Settings.GetSettingField<bool>("Webmail Read Auto Pre");
        TorlaNorSettingField<bool> msgplaintext = m.Settings.GetSettingField<bool>("Webmail Read Plain Text");
        TorlaNorSettingField<bool> msgdispimg = m.Settings.GetSettingField<bool>("Webmail Read Disp Img Att");
        TorlaNorSettingField<bool> msgdisptxt = m.Settings.GetSettingField<bool>("Webmail Read Disp Txt Att");

        // The page count is matched against item text, so a stored 50 selects the item whose text
        // is "50". When nothing matches, index 1 is selected.
        RadComboBoxItem itm = DropDownPageCount.Items.FindItemByText(msgpagecnt.EffectiveValue.ToString());
        int ix = DropDownPageCount.Items.IndexOf(itm);
        DropDownPageCount.SelectedIndex = (ix < 0) ? 1 : ix;
        DropDownPageCount.Enabled = !msgpagecnt.Locked;



        // Values 1 to 9 map to indexes 0 to 8. Any other value selects index 5, which SaveReading
        // writes back as 6, the same number it passes as the default.
        this.DropDownSortFolder.SelectedIndex = (msgsortfield.EffectiveValue > 0 && msgsortfield.EffectiveValue < 10) ? (msgsortfield.EffectiveValue - 1) : 5;
        this.DropDownSortFolder.Enabled = !msgsortfield.Locked;

        // true selects index 1 and false selects index 0. SaveReading maps index 1 back to true
        // and every other index to false.
        this.DropDownSortDir.SelectedIndex = msgsortcending.EffectiveValue ? 1 : 0;
        this.DropDownSortDir.Enabled = !msgsortcending.Locked;

        // Like the page count, the check frequency is found by item text and falls back to index
        // 1. SaveReading converts the selected text back to a byte.
        itm = DropDownCheckMailFreq.Items.FindItemByText(msgFre.EffectiveValue.ToString());
        ix = DropDownCheckMailFreq.Items.IndexOf(itm);
        DropDownCheckMailFreq.SelectedIndex = (ix < 0) ? 1 : ix;
        DropDownCheckMailFreq.Enabled = !msgFre.Locked;

        // Values 1 to 4 map to indexes 0 to 3. Any other value selects index 2, which saves back
        // as 3, the default SaveReading passes for this field.
        this.RadioAlertOption.SelectedIndex = (msgalert.EffectiveValue > 0 && msgalert.EffectiveValue < 5) ? (msgalert.EffectiveValue - 1) : 2;
        this.RadioAlertOption.Enabled = !msgalert.Locked;

        // Values 1 to 3 map to indexes 0 to 2. Any other value selects index 0, which saves back
        // as 1.
        this.RadioPaneOption.SelectedIndex = (msgpanelocation.EffectiveValue > 0 && msgpanelocation.EffectiveValue < 4) ? (msgpanelocation.EffectiveValue - 1) : 0;
        this.RadioPaneOption.Enabled = !msgpanelocation.Locked;

        chkautopre.Checked = msgautopre.EffectiveValue;
        // The hidden input holds "checked" or null to match the checkbox. The save methods read
        // this input, not the checkbox, so any value other than "checked" is saved as false. While
        // the field is locked, both the checkbox and its label are disabled.
        chkautopre_hiddeninp.Value = chkautopre.Checked ? "checked" : null;
        chkautopre.Disabled = msgautopre.Locked;
        lblchkautopre.Disabled = msgautopre.Locked;

        chkplaintext.Checked = msgplaintext.EffectiveValue;
        chkplaintext_hiddeninp.Value = chkplaintext.Checked ? "checked" : null;
        chkplaintext.Disabled = msgplaintext.Locked;
        lblchkplaintext.Disabled = msgplaintext.Locked;

        chkdispimg.Checked = msgdispimg.EffectiveValue;
        chkdispimg_hiddeninp.Value = chkdispimg.Checked ? "checked" : null;
        chkdispimg.Disabled = msgdispimg.Locked;
        lblchkdispimg.Disabled = msgdispimg.Locked;

        chkdisptxt.Checked = msgdisptxt.EffectiveValue;
        chkdisptxt_hiddeninp.Value = chkdisptxt.Checked ? "checked" : null;
        chkdisptxt.Disabled = msgdisptxt.Locked;
        lblchkdisptxt.Disabled = msgdisptxt.Locked;



        // Setting Info
        sinforead1.SetSetting<ushort>(msgpagecnt);
        // This binds the controls the same way as the General tab, with one setting-info control
        // per field in the order the fields were read above.
        sinforead1.EnableInheriting = false;
        sinforead1.EnableApply = false;
        sinforead1.EnableLock = WebAdmin_Utility.CanAccessLock<ushort>(msgpagecnt, Page.User.Identity.Name);

        sinforead2.SetSetting<byte>(msgsortfield);
        sinforead2.EnableInheriting = false;
        sinforead2.EnableApply = false;
        sinforead2.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(msgsortfield, Page.User.Identity.Name);

        sinforead3.SetSetting<bool>(msgsortcending);
        sinforead3.EnableInheriting = false;
        sinforead3.EnableApply = false;
        sinforead3.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(msgsortcending, Page.User.Identity.Name);

        sinforead4.SetSetting<byte>(msgFre);
        sinforead4.EnableInheriting = false;
        sinforead4.EnableApply = false;
        sinforead4.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(msgFre, Page.User.Identity.Name);

        sinforead5.SetSetting<byte>(msgalert);
        sinforead5.EnableInheriting = false;
        sinforead5.EnableApply = false;
        sinforead5.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(msgalert, Page.User.Identity.Name);

        sinforead6.SetSetting<byte>(msgpanelocation);
        sinforead6.EnableInheriting = false;
        sinforead6.EnableApply = false;
        sinforead6.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(msgpanelocation, Page.User.Identity.Name);

        sinforead7.SetSetting<bool>(msgautopre);
        sinforead7.EnableInheriting = false;
        sinforead7.EnableApply = false;
        sinforead7.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(msgautopre, Page.User.Identity.Name);

        sinforead8.SetSetting<bool>(msgplaintext);
        sinforead8.EnableInheriting = false;
        sinforead8.EnableApply = false;
        sinforead8.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(msgplaintext, Page.User.Identity.Name);

        sinforead9.SetSetting<bool>(msgdispimg);
        sinforead9.EnableInheriting = false;
        sinforead9.EnableApply = false;
        sinforead9.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(msgdispimg, Page.User.Identity.Name);

        sinforead10.SetSetting<bool>(msgdisptxt);
        sinforead10.EnableInheriting = false;
        sinforead10.EnableApply = false;
        sinforead10.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(msgdisptxt, Page.User.Identity.Name);
    }

    /// <summary>
    /// Fills the Sending tab's two checkbox settings using the same hidden-input mirroring and lock
    /// disabling as the Reading checkboxes.
    /// </summary>
    private void SetDataSending(TorlaNorConfigManager m)
    {
        // Settings: sending
        TorlaNorSettingField<bool> msgsavesentopt = m.Settings.GetSettingField<bool>("Webmail Send Save To Sent Items");
        TorlaNorSettingField<bool> msgsaveaddr = m.Settings.GetSettingField<bool>("Webmail Send Auto Add To Addr Book");

        chksendoption1.Checked = msgsavesentopt.EffectiveValue;
        chksendoption1_hiddeninp.Value = chksendoption1.Checked ? "checked" : null;
        chksendoption1.Disabled = msgsavesentopt.Locked;
        lblchksendopt1.Disabled = msgsavesentopt.Locked;

        chksendoption2.Checked = msgsaveaddr.EffectiveValue;
        chksendoption2_hiddeninp.Value = chksendoption2.Checked ? "checked" : null;
        chksendoption2.Disabled = msgsaveaddr.Locked;
        lblchksendopt2.Disabled = msgsaveaddr.Locked;

        // Setting Info
        sinfosend1.SetSetting<bool>(msgsavesentopt);
        sinfosend1.EnableInheriting = false;
        sinfosend1.EnableApply = false;
        sinfosend1.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(msgsavesentopt, Page.User.Identity.Name);

        sinfosend2.SetSetting<bool>(msgsaveaddr);
        sinfosend2.EnableInheriting = false;
        sinfosend2.EnableApply = false;
        sinfosend2.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(msgsaveaddr, Page.User.Identity.Name);
    }

    /// <summary>
    /// Fills the Composing tab: two radio groups with two options each, one checkbox, and the draft
    /// auto-save interval as free text.
    /// </summary>
    private void SetDataComposing(TorlaNorConfigManager m)
    {
        // Settings: composing
        TorlaNorSettingField<byte> msgdefformat = m.Settings.GetSettingField<byte>("Webmail Comp Format");
        TorlaNorSettingField<byte> msgfwdopt = m.Settings.GetSettingField<byte>("Webmail Comp Fwd Org Ml");
        TorlaNorSettingField<bool> msgincoption = m.Settings.GetSettingField<bool>("Webmail Comp Fwd Inc");
        TorlaNorSettingField<byte> msgsavedraft = m.Settings.GetSettingField<byte>("Webmail Comp Save Draft Fre");

        // Values 1 and 2 map to indexes 0 and 1, and anything else selects index 1. SaveComposing
        // saves index 0 as 1 and any other index as 2.
        RadioFormatOption.SelectedIndex = (msgdefformat.EffectiveValue > 0 && msgdefformat.EffectiveValue < 3) ? (msgdefformat.EffectiveValue - 1) : 1;
        RadioFormatOption.Enabled = !msgdefformat.Locked;

        // This uses the same two-option mapping as the format radio group, with index 1 as the
        // fallback.
        RadioFwdOption.SelectedIndex = (msgfwdopt.EffectiveValue > 0 && msgfwdopt.EffectiveValue < 3) ? (msgfwdopt.EffectiveValue - 1) : 1;
        RadioFwdOption.Enabled = !msgfwdopt.Locked;

        chkincmsg.Checked = msgincoption.EffectiveValue;
        chkincmsg_hiddeninp.Value = chkincmsg.Checked ? "checked" : null;
        chkincmsg.Disabled = msgincoption.Locked;
        lblchkincmsg.Disabled = msgincoption.Locked;

        // A stored 0 is shown as "2", the same value SaveComposing uses as the default for this
        // field. Values from 1 to 255 are shown as they are.
        this.txtautosave.Text = (msgsavedraft.EffectiveValue < 1) ? "2" : msgsavedraft.EffectiveValue.ToString();
        this.txtautosave.Enabled = !msgsavedraft.Locked;

        // Setting Info
        sinfocomp2.SetSetting<byte>(msgdefformat);
        sinfocomp2.EnableInheriting = false;
        sinfocomp2.EnableApply = false;
        sinfocomp2.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(msgdefformat, Page.User.Identity.Name);

        sinfocomp3.SetSetting<byte>(msgfwdopt);
        sinfocomp3.EnableInheriting = false;
        sinfocomp3.EnableApply = false;
        sinfocomp3.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(msgfwdopt, Page.User.Identity.Name);

        sinfocomp4.SetSetting<bool>(msgincoption);
        sinfocomp4.EnableInheriting = false;
        sinfocomp4.EnableApply = false;
        sinfocomp4.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(msgincoption, Page.User.Identity.Name);

        sinfocomp5.SetSetting<byte>(msgsavedraft);
        sinfocomp5.EnableInheriting = false;
        sinfocomp5.EnableApply = false;
        sinfocomp5.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(msgsavedraft, Page.User.Identity.Name);
    }

    /// <summary>
    /// Fills the Miscellaneous tab: the read-receipt action radio group, the read-receipt request
    /// checkbox, and the delete option radio group.
    /// </summary>
    private void SetDataMiscellaneous(TorlaNorConfigManager m)
    {
        // Settings: Miscellaneous
        TorlaNorSettingField<byte> msgrraction = m.Settings.GetSettingField<byte>("Webmail RRcpt Action");
        TorlaNorSettingField<bool> msgrrreq = m.Settings.GetSettingField<bool>("Webmail RRcpt Req For RR");
        TorlaNorSettingField<bool> msgmainperm = m.Settings.GetSettingField<bool>("Webmail Maintenance Del Perm");

        // Values 1 to 3 map to indexes 0 to 2. Any other value selects index 1, which
        // SaveMiscellaneous writes back as 2.
        this.RadioActionOption.SelectedIndex = (msgrraction.EffectiveValue > 0 && msgrraction.EffectiveValue < 4) ? (msgrraction.EffectiveValue - 1) : 1;
        this.RadioActionOption.Enabled = !msgrraction.Locked;

        chkreqreceipt.Checked = msgrrreq.EffectiveValue;
        chkreqreceipt_hiddeninp.Value = chkreqreceipt.Checked ? "checked" : null;
        chkreqreceipt.Disabled = msgrrreq.Locked;
        lblchkreqreceipt.Disabled = msgrrreq.Locked;

        // true selects index 1 and false selects index 0. SaveMiscellaneous maps index 1 back to
        // true.
        this.RadioDeleteOption.SelectedIndex = msgmainperm.EffectiveValue ? 1 : 0;
        this.RadioDeleteOption.Enabled = !msgmainperm.Locked;

        // Setting Info
        sinforr1.SetSetting<byte>(msgrraction);
        sinforr1.EnableInheriting = false;
        sinforr1.EnableApply = false;
        sinforr1.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(msgrraction, Page.User.Identity.Name);

        sinforr2.SetSetting<bool>(msgrrreq);
        sinforr2.EnableInheriting = false;
        sinforr2.EnableApply = false;
        sinforr2.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(msgrrreq, Page.User.Identity.Name);

        sinfomisc1.SetSetting<bool>(msgmainperm);
        sinfomisc1.EnableInheriting = false;
        sinfomisc1.EnableApply = false;
        sinfomisc1.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(msgmainperm, Page.User.Identity.Name);
    }


    /// <summary>
    /// Only the argument "SaveCurrent1" starts a save. Null, empty or any other argument is
    /// ignored.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (String.IsNullOrEmpty(e.Argument)) return;

        if (e.Argument == "SaveCurrent1")
        {
            // Only the visible tab is written, so edits made on other tabs in the same request are
            // not saved. Index 0, and any index not listed here, saves General.
            switch (RadTabStrip1.SelectedIndex)
            {
                case 1: // Reading
                    SaveReading();
                    break;
                case 2: // Sending
                    SaveSending();
                    break;
                case 3: // Composing
                    SaveComposing();
                    break;
                case 4: // Miscellaneous
                    SaveMiscellaneous();
                    break;
                default: // General
                    SaveGeneral();
                    break;
            }
        }
    }

    // Save current
    private void SaveGeneral()
    {
        // Each save reads the configuration manager again. When it is null, an error script is
        // queued and no setting is touched.
        TorlaNorConfigManager m = WebAdmin_Config.ConfigManager;
        if (m == null) { RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');"); return; } 

        byte initopt;
        byte tmzone;
        string theme;
        string lang;

        // These arrays are declared outside the try so the catch can still reach the snapshot
        // after a failure.
        bool[] locks;
        bool[] visibles;
        string[] lockby;

        {
            // The snapshot takes SettingValue, not EffectiveValue, together with Locked, Visible
            // and LockedBy, because RestoreSetting writes these same properties back. The position
            // of each field in the arrays must match the indexes used in the catch.
            TorlaNorSettingField<byte> msgInitOpttion = m.Settings.GetSettingField<byte>("Webmail Gen Initial Page");
            TorlaNorSettingField<byte> msgTimezone = m.Settings.GetSettingField<byte>("Webmail Gen TimeZone");
            TorlaNorSettingField<string> msgTheme = m.Settings.GetSettingField<string>("Webmail Gen Skin");
            TorlaNorSettingField<string> msgLanguage = m.Settings.GetSettingField<string>("Webmail Gen Language");

            initopt = msgInitOpttion.SettingValue;
            tmzone = msgTimezone.SettingValue;
            theme = msgTheme.SettingValue;
            lang = msgLanguage.SettingValue;

            locks = new bool[] { msgInitOpttion.Locked, msgTimezone.Locked, msgTheme.Locked, msgLanguage.Locked };
            visibles = new bool[] { msgInitOpttion.Visible, msgTimezone.Visible, msgTheme.Visible, msgLanguage.Visible };
            lockby = new string[] { msgInitOpttion.LockedBy, msgTimezone.LockedBy, msgTheme.LockedBy, msgLanguage.LockedBy };
        }

        // Each field is fetched again by name and passed to ChangeSetting along with the control's
        // value and a default. The initial page maps radio index 0 to 1 and any other index to 2,
        // and the time zone falls back to 0 when nothing is selected. Any exception from here to
        // the end of the save jumps to the catch.
        try
        {
            // login initial page
            ChangeSetting<byte>(
                m.Settings.GetSettingField<byte>("Webmail Gen Initial Page"),
                sinfogen1,
                RadioInitOption.SelectedIndex == 0 ? (byte)1 : (byte)2,
                2);

            // Timezone
            ChangeSetting<byte>(
                m.Settings.GetSettingField<byte>("Webmail Gen TimeZone"),
                sinfogen2,
                (DropDownTimezone.SelectedIndex >= 0) ? Convert.ToByte(DropDownTimezone.SelectedIndex) : (byte)0,
                (byte)0);

            // Theme
            string setval = (DropDownTheme.Text == "TorlaNor!") ? "Default" : DropDownTheme.Text;
            // Display text equal to the special label is stored as "Default". When no item is
            // selected, "Default" is written. The last argument is what SetDefault receives when
            // the default box of the setting-info control is ticked.
            ChangeSetting<string>(
                m.Settings.GetSettingField<string>("Webmail Gen Skin"),
                sinfogen3,
                (DropDownTheme.SelectedIndex >= 0) ? setval : "Default",
                "Default");

            // language
            ChangeSetting<string>(
                m.Settings.GetSettingField<string>("Webmail Gen Language"),
                sinfogen4,
                (DropDownLanguage.SelectedIndex >= 0) ? DropDownLanguage.SelectedValue : "",
                "");



            // final save to database
            bool res = m.Settings.Save();
            // A false result is turned into an exception, so a failed save takes the same rollback
            // path as a conversion or locking error.
            if (res)
            {
                // The tab is reloaded from a fresh read of the configuration manager, so the
                // controls show the saved values and any lock changes that were just made.
                SetDataGeneral(WebAdmin_Config.ConfigManager);
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else { throw new Exception(Resources.Translation.ErrMsgUpdatedFailed); }
        }
        catch (Exception ex)
        {
            // Each field is rolled back using the snapshot entry at its own index: 0 is the
            // initial page, 1 the time zone, 2 the skin and 3 the language.
            RestoreSetting<byte>(m.Settings.GetSettingField<byte>("Webmail Gen Initial Page"), locks[0], visibles[0], lockby[0], initopt);
            RestoreSetting<byte>(m.Settings.GetSettingField<byte>("Webmail Gen TimeZone"), locks[1], visibles[1], lockby[1], tmzone);
            RestoreSetting<string>(m.Settings.GetSettingField<string>("Webmail Gen Skin"), locks[2], visibles[2], lockby[2], theme);
            RestoreSetting<string>(m.Settings.GetSettingField<string>("Webmail Gen Language"), locks[3], visibles[3], lockby[3], lang);
            // After the rollback the controls are reloaded, so the page shows the restored state
            // instead of the rejected input.
            SetDataGeneral(WebAdmin_Config.ConfigManager);
            // The exception message goes through FormatMessage before it is placed inside the
            // double-quoted script argument.
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message))); return;
        }
    }

    /// <summary>
    /// Saves the ten Reading settings using the same snapshot, write, save and rollback sequence as
    /// SaveGeneral.
    /// </summary>
    private void SaveReading()
    {
        TorlaNorConfigManager m = WebAdmin_Config.ConfigManager;
        if (m == null) { RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');"); return; } 


        ushort pgcount;
        byte sortfld;
        bool sortdir;
        byte checkfre;
        byte alert;
        byte panelocation;
        bool autopre;
        bool plaintext;
        bool dispimg;
        bool disptxt;

        bool[] locks;
        bool[] visibles;
        string[] lockby;

        {
            TorlaNorSettingField<ushort> msgpagecnt = m.Settings.GetSettingField<ushort>("Webmail Read Msg Per Page");
            TorlaNorSettingField<byte> msgsortfield = m.Settings.GetSettingField<byte>("Webmail Read Sort Field");
            TorlaNorSettingField<bool> msgsortcending = m.Settings.GetSettingField<bool>("Webmail Read Sort Dir");
            TorlaNorSettingField<byte> msgFre = m.Settings.GetSettingField<byte>("Webmail Read Check Fre");
            TorlaNorSettingField<byte> msgalert = m.Settings.GetSettingField<byte>("Webmail Read Alert");
            TorlaNorSettingField<byte> msgpanelocation = m.Settings.GetSettingField<byte>("Webmail Read Pre Pane Location");
            TorlaNorSettingField<bool> msgautopre = m.Settings.GetSettingField<bool>("Webmail Read Auto Pre");
            TorlaNorSettingField<bool> msgplaintext = m.Settings.GetSettingField<bool>("Webmail Read Plain Text");
            TorlaNorSettingField<bool> msgdispimg = m.Settings.GetSettingField<bool>("Webmail Read Disp Img Att");
            TorlaNorSettingField<bool> msgdisptxt = m.Settings.GetSettingField<bool>("Webmail Read Disp Txt Att");

            // As in SaveGeneral, the snapshot keeps the field's own SettingValue so the rollback
            // writes back exactly what was stored before.
            pgcount = msgpagecnt.SettingValue;
            sortfld = msgsortfield.SettingValue;
            sortdir = msgsortcending.SettingValue;
            checkfre = msgFre.SettingValue;
            alert = msgalert.SettingValue;
            panelocation = msgpanelocation.SettingValue;
            autopre = msgautopre.SettingValue;
            plaintext = msgplaintext.SettingValue;
            dispimg = msgdispimg.SettingValue;
            disptxt = msgdisptxt.SettingValue;

            // The order here (page count, sort field, sort direction, frequency, alert, pane
            // location, then the four checkboxes) fixes the indexes the catch block uses.
            locks = new bool[] { msgpagecnt.Locked, msgsortfield.Locked, msgsortcending.Locked, msgFre.Locked, msgalert.Locked, msgpanelocation.Locked, 
                                    msgautopre.Locked, msgplaintext.Locked, msgdispimg.Locked, msgdisptxt.Locked };

            visibles = new bool[] { msgpagecnt.Visible, msgsortfield.Visible, msgsortcending.Visible, msgFre.Visible, msgalert.Visible, msgpanelocation.Visible, 
                                    msgautopre.Visible, msgplaintext.Visible, msgdispimg.Visible, msgdisptxt.Visible };

            lockby = new string[] { msgpagecnt.LockedBy, msgsortfield.LockedBy, msgsortcending.LockedBy, msgFre.LockedBy, msgalert.LockedBy, msgpanelocation.LockedBy, 
                                    msgautopre.LockedBy, msgplaintext.LockedBy, msgdispimg.LockedBy, msgdisptxt.LockedBy };
        }

        // The page count and check frequency are parsed from the dropdown text. Text such as "abc"
        // throws FormatException, and "70000" throws OverflowException for the page count, which
        // sends the whole tab into the rollback. The sort field is saved as index plus 1, so index
        // 5 becomes 6. The alert and pane location fall back to 3 and 1 when the index is out of
        // range.
        try
        {
            // Page Count
            ChangeSetting<ushort>(
                m.Settings.GetSettingField<ushort>("Webmail Read Msg Per Page"),
                sinforead1,
                Convert.ToUInt16(DropDownPageCount.Text), (ushort)50);

            // sort by
            ChangeSetting<byte>(
                m.Settings.GetSettingField<byte>("Webmail Read Sort Field"),
                sinforead2,
                Convert.ToByte((DropDownSortFolder.SelectedIndex) + 1),
                Convert.ToByte(6));

            // ascending / descending
            ChangeSetting<bool>(
                m.Settings.GetSettingField<bool>("Webmail Read Sort Dir"),
                sinforead3,
                (DropDownSortDir.SelectedIndex == 1) ? true : false, false);

            // Checking Email Frequency
            ChangeSetting<byte>(
                m.Settings.GetSettingField<byte>("Webmail Read Check Fre"),
                sinforead4,
                Convert.ToByte(DropDownCheckMailFreq.Text), (byte)5);

            // Alert - New
            ChangeSetting<byte>(
                m.Settings.GetSettingField<byte>("Webmail Read Alert"),
                sinforead5,
                ((RadioAlertOption.SelectedIndex >= 0) && (RadioAlertOption.SelectedIndex <= 3)) ? (byte)(RadioAlertOption.SelectedIndex + 1) : (byte)3,
                (byte)3);

            // Preview Display
            ChangeSetting<byte>(
                m.Settings.GetSettingField<byte>("Webmail Read Pre Pane Location"),
                sinforead6,
                ((RadioPaneOption.SelectedIndex >= 0) && (RadioPaneOption.SelectedIndex <= 2)) ? (byte)(RadioPaneOption.SelectedIndex + 1) : (byte)1,
                (byte)1);

            // Auto Preview
            ChangeSetting<bool>(
                m.Settings.GetSettingField<bool>("Webmail Read Auto Pre"),
                sinforead7,
                (chkautopre_hiddeninp.Value == "checked") ? true : false, true);

            // Always show plain text
            ChangeSetting<bool>(
                m.Settings.GetSettingField<bool>("Webmail Read Plain Text"),
                sinforead8,
                (chkplaintext_hiddeninp.Value == "checked") ? true : false, false);

            // Display images as attachment 
            ChangeSetting<bool>(
                m.Settings.GetSettingField<bool>("Webmail Read Disp Img Att"),
                sinforead9,
                (chkdispimg_hiddeninp.Value == "checked") ? true : false, true);

            // Display text as attachment
            ChangeSetting<bool>(
                m.Settings.GetSettingField<bool>("Webmail Read Disp Txt Att"),
                sinforead10,
                (chkdisptxt_hiddeninp.Value == "checked") ? true : false, false);


            // final save to database
            bool res = m.Settings.Save();
            // A false result becomes an exception, which sends it to the shared rollback below.
            if (res)
            {
                // The controls are refreshed only after a successful save, and they show the
                // values as stored.
                SetDataReading(WebAdmin_Config.ConfigManager);
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else { throw new Exception(Resources.Translation.ErrMsgUpdatedFailed); }

        }
        catch (Exception ex)
        {
            // All ten fields are restored from the snapshot in array order, even those whose write
            // may have succeeded, so the tab ends up as it was before the request.
            RestoreSetting<ushort>(m.Settings.GetSettingField<ushort>("Webmail Read Msg Per Page"), locks[0], visibles[0], lockby[0], pgcount);
            RestoreSetting<byte>(m.Settings.GetSettingField<byte>("Webmail Read Sort Field"), locks[1], visibles[1], lockby[1], sortfld);
            RestoreSetting<bool>(m.Settings.GetSettingField<bool>("Webmail Read Sort Dir"), locks[2], visibles[2], lockby[2], sortdir);
            RestoreSetting<byte>(m.Settings.GetSettingField<byte>("Webmail Read Check Fre"), locks[3], visibles[3], lockby[3], checkfre);
            RestoreSetting<byte>(m.Settings.GetSettingField<byte>("Webmail Read Alert"), locks[4], visibles[4], lockby[4], alert);
            RestoreSetting<byte>(m.Settings.GetSettingField<byte>("Webmail Read Pre Pane Location"), locks[5], visibles[5], lockby[5], panelocation);
            RestoreSetting<bool>(m.Settings.GetSettingField<bool>("Webmail Read Auto Pre"), locks[6], visibles[6], lockby[6], autopre);
            RestoreSetting<bool>(m.Settings.GetSettingField<bool>("Webmail Read Plain Text"), locks[7], visibles[7], lockby[7], plaintext);
            RestoreSetting<bool>(m.Settings.GetSettingField<bool>("Webmail Read Disp Img Att"), locks[8], visibles[8], lockby[8], dispimg);
            RestoreSetting<bool>(m.Settings.GetSettingField<bool>("Webmail Read Disp Txt Att"), locks[9], visibles[9], lockby[9], disptxt);
            // The controls are reloaded after the restore so they match the rolled-back settings.
            SetDataReading(WebAdmin_Config.ConfigManager);
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Saves the two Sending checkboxes. With only two fields, the snapshot is kept in separate
    /// variables rather than in arrays.
    /// </summary>
    private void SaveSending()
    {
        TorlaNorConfigManager m = WebAdmin_Config.ConfigManager;
        if (m == null) { RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');"); return; } 

        bool addsentopt;
        bool addcontactopt;

        bool locksentopt;
        bool visisentopt;
        string lockbysentopt;

        bool lockcontopt;
        bool viscontopt;
        string lockbycontopt;
            
        {
            // The snapshot is taken before any change so the catch can restore both fields.
            TorlaNorSettingField<bool> msgsavesentopt = m.Settings.GetSettingField<bool>("Webmail Send Save To Sent Items");
            TorlaNorSettingField<bool> msgsaveaddr = m.Settings.GetSettingField<bool>("Webmail Send Auto Add To Addr Book");


            addsentopt = msgsavesentopt.SettingValue;
            addcontactopt = msgsaveaddr.SettingValue;

            locksentopt = msgsavesentopt.Locked;
            visisentopt = msgsavesentopt.Visible;
            lockbysentopt = msgsavesentopt.LockedBy;

            lockcontopt = msgsaveaddr.Locked;
            viscontopt = msgsaveaddr.Visible;
            lockbycontopt = msgsaveaddr.LockedBy;
        }

        // Each value comes from its hidden input. Saving to sent items defaults to true and
        // auto-adding to the address book defaults to false when the default box is ticked.
        try
        {
            // save sent items
            ChangeSetting<bool>(
                m.Settings.GetSettingField<bool>("Webmail Send Save To Sent Items"),
                sinfosend1,
                (chksendoption1_hiddeninp.Value == "checked") ? true : false,
                true);


            // autocapture email address
            ChangeSetting<bool>(
               m.Settings.GetSettingField<bool>("Webmail Send Auto Add To Addr Book"),
               sinfosend2,
               (chksendoption2_hiddeninp.Value == "checked") ? true : false,
               false);


            // A false result is thrown so it shares the rollback in the catch.
            bool res = m.Settings.Save();
            if (res)
            {
                SetDataSending(WebAdmin_Config.ConfigManager);
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else { throw new Exception(Resources.Translation.ErrMsgUpdatedFailed); }
        }
        catch (Exception ex)
        {
            // Both fields are restored together, so a failure on the second field also undoes the
            // first.
            RestoreSetting<bool>(m.Settings.GetSettingField<bool>("Webmail Send Save To Sent Items"), locksentopt, visisentopt, lockbysentopt, addsentopt);
            RestoreSetting<bool>(m.Settings.GetSettingField<bool>("Webmail Send Auto Add To Addr Book"), lockcontopt, viscontopt, lockbycontopt, addcontactopt);
            SetDataSending(WebAdmin_Config.ConfigManager);
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Saves the four Composing settings using the same snapshot and rollback sequence.
    /// </summary>
    private void SaveComposing()
    {
        TorlaNorConfigManager m = WebAdmin_Config.ConfigManager;
        if (m == null) { RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');"); return; } 

        byte defmsgformat;
        byte fwdopt;
        bool inc;
        byte savedraft;

        bool[] locks;
        bool[] visibles;
        string[] lockby;

        {
            TorlaNorSettingField<byte> msgdefformat = m.Settings.GetSettingField<byte>("Webmail Comp Format");
            TorlaNorSettingField<byte> msgfwdopt = m.Settings.GetSettingField<byte>("Webmail Comp Fwd Org Ml");
            TorlaNorSettingField<bool> msgincoption = m.Settings.GetSettingField<bool>("Webmail Comp Fwd Inc");
            TorlaNorSettingField<byte> msgsavedraft = m.Settings.GetSettingField<byte>("Webmail Comp Save Draft Fre");

            // The snapshot order of format, forward option, include and draft interval matches the
            // indexes used in the catch.
            defmsgformat = msgdefformat.SettingValue;
            fwdopt = msgfwdopt.SettingValue;
            inc = msgincoption.SettingValue;
            savedraft = msgsavedraft.SettingValue;

            locks = new bool[] { msgdefformat.Locked, msgfwdopt.Locked, msgincoption.Locked, msgsavedraft.Locked };
            visibles = new bool[] { msgdefformat.Visible, msgfwdopt.Visible, msgincoption.Visible, msgsavedraft.Visible };
            lockby = new string[] { msgdefformat.LockedBy, msgfwdopt.LockedBy, msgincoption.LockedBy, msgsavedraft.LockedBy };
        }

        // The draft interval is parsed from free text. An empty entry throws FormatException, and
        // "300" throws OverflowException because it does not fit in a byte; either one rolls back
        // all four fields. The radio groups save index 0 as 1 and any other index as 2.
        try
        {
            // format option
            ChangeSetting<byte>(
                m.Settings.GetSettingField<byte>("Webmail Comp Format"),
                sinfocomp2,
                RadioFormatOption.SelectedIndex == 0 ? (byte)1 : (byte)2,
                (byte)2);

            // forward option
            ChangeSetting<byte>(
                m.Settings.GetSettingField<byte>("Webmail Comp Fwd Org Ml"),
                sinfocomp3,
                RadioFwdOption.SelectedIndex == 0 ? (byte)1 : (byte)2,
                (byte)2);

            // forward - include
            ChangeSetting<bool>(
                m.Settings.GetSettingField<bool>("Webmail Comp Fwd Inc"),
                sinfocomp4,
                (chkincmsg_hiddeninp.Value == "checked") ? true : false, true);

            // save draft interval
            ChangeSetting<byte>(
                m.Settings.GetSettingField<byte>("Webmail Comp Save Draft Fre"),
                sinfocomp5,
                Convert.ToByte(txtautosave.Text),
                (byte)2);

            // final save to database
            bool res = m.Settings.Save();
            // A false result is thrown so it goes through the same rollback.
            if (res)
            {
                SetDataComposing(WebAdmin_Config.ConfigManager);
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else { throw new Exception(Resources.Translation.ErrMsgUpdatedFailed); }
        }
        catch (Exception ex)
        {
            // All four fields are restored in snapshot order, and then the controls are reloaded.
            RestoreSetting<byte>(m.Settings.GetSettingField<byte>("Webmail Comp Format"), locks[0], visibles[0], lockby[0], defmsgformat);
            RestoreSetting<byte>(m.Settings.GetSettingField<byte>("Webmail Comp Fwd Org Ml"), locks[1], visibles[1], lockby[1], fwdopt);
            RestoreSetting<bool>(m.Settings.GetSettingField<bool>("Webmail Comp Fwd Inc"), locks[2], visibles[2], lockby[2], inc);
            RestoreSetting<byte>(m.Settings.GetSettingField<byte>("Webmail Comp Save Draft Fre"), locks[3], visibles[3], lockby[3], savedraft);
            SetDataComposing(WebAdmin_Config.ConfigManager);
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Saves the three Miscellaneous settings using the same snapshot and rollback sequence.
    /// </summary>
    private void SaveMiscellaneous()
    {
        TorlaNorConfigManager m = WebAdmin_Config.ConfigManager;
        if (m == null) { RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');"); return; } 

        byte rract;
        bool rrreq;
        bool mainperm;

        bool[] locks;
        bool[] visibles;
        string[] lockby;

        {
            TorlaNorSettingField<byte> msgrraction = m.Settings.GetSettingField<byte>("Webmail RRcpt Action");
            TorlaNorSettingField<bool> msgrrreq = m.Settings.GetSettingField<bool>("Webmail RRcpt Req For RR");
            TorlaNorSettingField<bool> msgmainperm = m.Settings.GetSettingField<bool>("Webmail Maintenance Del Perm");

            rract = msgrraction.SettingValue;
            rrreq = msgrrreq.SettingValue;
            mainperm = msgmainperm.SettingValue;

            locks = new bool[] { msgrraction.Locked, msgrrreq.Locked, msgmainperm.Locked };
            visibles = new bool[] { msgrraction.Visible, msgrrreq.Visible, msgmainperm.Visible };
            lockby = new string[] { msgrraction.LockedBy, msgrrreq.LockedBy, msgmainperm.LockedBy };
        }

        // The read-receipt action saves index 0 to 2 as 1 to 3 and falls back to 2. Permanent
        // delete is true only for radio index 1.
        try
        {
            // read reciept action option
            ChangeSetting<byte>(
                m.Settings.GetSettingField<byte>("Webmail RRcpt Action"),
                sinforr1,
                ((RadioActionOption.SelectedIndex >= 0) && (RadioActionOption.SelectedIndex <= 2)) ? (byte)(RadioActionOption.SelectedIndex + 1) : (byte)2,
                (byte)2);

            // sending request
            ChangeSetting<bool>(
                m.Settings.GetSettingField<bool>("Webmail RRcpt Req For RR"),
                sinforr2,
                (chkreqreceipt_hiddeninp.Value == "checked") ? true : false, false);

            // delete permanently
            ChangeSetting<bool>(
                m.Settings.GetSettingField<bool>("Webmail Maintenance Del Perm"),
                sinfomisc1,
                (RadioDeleteOption.SelectedIndex == 1) ? true : false, false);

            // final save to database
            bool res = m.Settings.Save();
            // A false result is thrown so it goes through the same rollback.
            if (res)
            {
                SetDataMiscellaneous(WebAdmin_Config.ConfigManager);
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else { throw new Exception(Resources.Translation.ErrMsgUpdatedFailed); }
        }
        catch (Exception ex)
        {
            // The three fields are restored from their snapshot indexes: 0 is the action, 1 the
            // request and 2 permanent delete.
            RestoreSetting<byte>(m.Settings.GetSettingField<byte>("Webmail RRcpt Action"), locks[0], visibles[0], lockby[0], rract);
            RestoreSetting<bool>(m.Settings.GetSettingField<bool>("Webmail RRcpt Req For RR"), locks[1], visibles[1], lockby[1], rrreq);
            RestoreSetting<bool>(m.Settings.GetSettingField<bool>("Webmail Maintenance Del Perm"), locks[2], visibles[2], lockby[2], mainperm);
            SetDataMiscellaneous(WebAdmin_Config.ConfigManager);
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }


    // disallow inheriting and save a value
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        // Writes one field from its setting-info control. When the default box is ticked, the
        // field gets SetDefault(defval). Otherwise it gets the control's visibility, and the
        // posted value only when OverridingOrInheriting is true. No write happens while the field
        // is Locked.
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked == true) { s.SetDefault(defval); } else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting) { s.SettingValue = val; }
                }  
            }

            // Lock state is applied between the two write passes. A field that was locked before
            // DoLocking skips the first pass and gets the value in the second pass if it is
            // unlocked by then. A field that becomes locked keeps what the first pass wrote.
            sinfo.DoLocking<T>(s);

            // This second pass repeats the first one exactly. For a field that was unlocked
            // throughout, it writes the same values a second time.
            if (!s.Locked) 
            { 
                if (sinfo.DefaultChecked == true) { s.SetDefault(defval); } else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting) { s.SettingValue = val; }
                }  
            }
        }
        catch (Exception ex) { throw ex; }
    }

    // restore to the old value when an exception occured while saving the new one
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        // Puts a field back to its snapshot. How it does this depends on how the field's current
        // Locked state compares with the state recorded in the snapshot.
        try
        {
            string curuserid = Page.User.Identity.Name;

            // The field was locked before but is unlocked now: its visibility and value are
            // written while it is still writable, and then it is locked again under the original
            // LockedBy name.
            if (locked && !s.Locked) 
            { 
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }

            // The field was unlocked before but is locked now: it is unlocked as the signed-in
            // user, and the old values are written only if that unlock actually cleared Locked.
            if (!locked && s.Locked) 
            { 
                WebAdmin_Utility.Unlock<T>(s, curuserid); 
                if (!s.Locked) 
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }

            // The field was unlocked before and is unlocked now: the values are written directly.
            // This also runs after a successful unlock in the branch above, which writes the same
            // values again. A field that was locked and is still locked is left unchanged.
            if (!locked && !s.Locked) 
            {
                s.Visible = visible;
                s.SettingValue = tmp;
            }
        }
        catch  { }
    }











    #region Page Global Definition

    /// <summary>
    /// Hides the inherited Profile with a typed view of the request's profile. The cast throws
    /// InvalidCastException if the context holds a different profile type.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    /// <summary>
    /// Hides the inherited ApplicationInstance with a typed view of the running application object,
    /// cast in the same way as Profile.
    /// </summary>
    protected new ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }
    #endregion
}
