/*
 * Edits the webmail default settings of one mail domain from an admin page, and can copy the same
 * values onto other domains. On first load the domain name comes from the query string and is kept
 * in view state. The lookup lists are filled, and five tab loaders write each setting's effective
 * value, lock state and inherit state into the form. Saves arrive as ajax requests whose argument
 * picks the target: the current domain alone, a list of named domains, or every domain. Each save
 * covers only the tab selected at that moment. A save copies each setting's value and lock fields,
 * applies the form through ChangeSetting, writes the settings, and on any failure puts the copied
 * fields back through RestoreSetting; the current-domain result is recorded in currStatus and
 * currErr for the ajax handlers to report.
 */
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

public partial class WebAdmin_Domain_Setting_Webmail : CommonPage
{
    /// <summary>
    /// Matches the string overloads of the Save methods, which save the selected tab's settings
    /// into the domain of that name and return whether it worked. Because the five Save names are
    /// overloaded, the delegate type decides which overload each array entry binds to.
    /// </summary>
    private delegate bool SaveDelegate(string domain);
    /// <summary>
    /// Matches the overloads that take a domain object already loaded from the config manager's
    /// list, used when the same tab is pushed to every domain.
    /// </summary>
    private delegate bool SaveObjDelegate(TorlaNorDomainBase e);
    /// <summary>
    /// Matches SaveAllWebmail: two counts come back through the out parameters, the list collects
    /// names of domains that failed, and the last argument is the per-domain save to run.
    /// </summary>
    private delegate bool SaveAllDelegate(out int x, out int y, List<string> fs, SaveObjDelegate m);
    /// <summary>
    /// Matches the parameterless Save methods, which write the form into the page's own domain and
    /// record the outcome in currStatus and currErr instead of returning it.
    /// </summary>
    private delegate void SaveCurrent();
    /// <summary>
    /// Matches the SetData tab loaders, so the ajax handler can refresh only the selected tab after
    /// a save.
    /// </summary>
    private delegate void SetDataDelegate(TorlaNorDomainXML e);

    /// <summary>
    /// Runs the access check on every request, but the one-time load of the form only on the first
    /// one; later requests rely on postback state and the ajax handler.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // On a postback the user is checked again against the domain stored in view state.
        // Redirect with true ends the response, so nothing below runs for a rejected user.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            // The domain name is read from the query string only here. After this point every
            // handler reads it from view state, so all saves target the domain the page was opened
            // for.
            string domain = Request.QueryString["domain"];

            ViewState["domain"] = domain;

            bool isDomainAdmin;

            // This overload also reports whether the user is a domain admin. The flag is stored
            // because every tab loader reads it to decide whether the apply option of each setting
            // is enabled.
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain, out isDomainAdmin))
            {
                Response.Redirect("~/Logout.aspx", true);
            }
            ViewState["isdomainadmin"] = isDomainAdmin;

            // The lookup lists must be filled before SetData, because the loaders select entries
            // in them by index, text or value.
            WebAdmin_Setting.LoadTimeZone(DropDownTimezone);
            WebAdmin_Setting.LoadTheme(DropDownTheme);
            WebAdmin_Setting.LoadLanguage(DropDownLanguage);

            SetData();
        }
    }

    /// <summary>
    /// Returns without touching the form when view state lacks the domain or the admin flag, or
    /// when the domain can't be loaded; in those cases the controls keep their markup values.
    /// </summary>
    private void SetData()
    {
        if ((ViewState["domain"] == null) || (ViewState["isdomainadmin"] == null))
        {
            return;
        }

        TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain((string)ViewState["domain"]);

        if (dom == null)
        {
            return;
        }

        // All five loaders read the same domain object and each writes only its own tab's
        // controls, so their order among themselves does not matter.
        SetDataGeneral(dom);
        SetDataReading(dom);
        SetDataSending(dom);
        SetDataComposing(dom);
        SetDataMiscellaneous(dom);
    }

    /// <summary>
    /// Loads the four general settings. Each input control gets EffectiveValue and is enabled from
    /// the setting's lock and inherit flags. Each info control next to it gets the setting itself
    /// and permission flags for apply and lock.
    /// </summary>
    private void SetDataGeneral(TorlaNorDomainXML d)
    {
        TorlaNorSettingField<byte> s1 = d.Settings.GetSettingField<byte>("Webmail Gen Initial Page");
        TorlaNorSettingField<byte> s2 = d.Settings.GetSettingField<byte>("Webmail Gen TimeZone");
        TorlaNorSettingField<string> s3 = d.Settings.GetSettingField<string>("Webmail Gen Skin");
        TorlaNorSettingField<string> s4 = d.Settings.GetSettingField<string>("Webmail Gen Language");
        bool isDomainAdmin = (bool)ViewState["isdomainadmin"];

        // Stored values 1 and 2 map to radio index 0 and 1. Any other value, 0 included, selects
        // index 1, which the save writes back as 2, its default. For example, 7 shows index 1.
        RadioInitOption.SelectedIndex = ((s1.EffectiveValue > 0) && (s1.EffectiveValue < 3)) ? s1.EffectiveValue - 1 : 1;
        // By De Morgan this enables the control only when the setting is unlocked and
        // OverridingOrInheriting is true. The same expression is used for every control on the
        // page.
        RadioInitOption.Enabled = !(s1.Locked | !s1.OverridingOrInheriting);

        // The time zone is stored as the list index itself, and the save writes SelectedIndex back
        // the same way. The order of items that LoadTimeZone adds must therefore stay in step with
        // the stored numbers.
        DropDownTimezone.SelectedIndex = s2.EffectiveValue;
        DropDownTimezone.Enabled = !(s2.Locked | !s2.OverridingOrInheriting);

        RadComboBoxItem item;
        // The stored skin "Default" is listed under a different display text. The save methods map
        // that text back to "Default", so the two literals must be changed together.
        if (s3.EffectiveValue == "Default")
        {
            item = DropDownTheme.Items.FindItemByText("TorlaNor!");
        }
        else
        {
            item = DropDownTheme.Items.FindItemByText(s3.EffectiveValue);
        }

        // When no item matched, the index is negative and the first theme is selected instead.
        int i = DropDownTheme.Items.IndexOf(item);
        DropDownTheme.SelectedIndex = i < 0 ? 0 : i;
        DropDownTheme.Enabled = !(s3.Locked | !s3.OverridingOrInheriting);

        // Language is matched by item value, not by text, and the save writes SelectedValue back,
        // so stored values round-trip even when the display texts differ.
        RadComboBoxItem item2 = DropDownLanguage.Items.FindItemByValue(s4.EffectiveValue);
        int j = DropDownLanguage.Items.IndexOf(item2);
        DropDownLanguage.SelectedIndex = j < 0 ? 0 : j;
        DropDownLanguage.Enabled = !(s4.Locked | !s4.OverridingOrInheriting);

        // Apply is offered only when the user is not a domain admin, and the lock option depends
        // on CanAccessLock for the signed-in name. The save methods later read DefaultChecked,
        // OverridingOrInheriting, visible and ApplyChecked from these info controls.
        sinfogen1.SetSetting(s1);
        sinfogen1.EnableApply = !isDomainAdmin;
        sinfogen1.EnableLock = WebAdmin_Utility.CanAccessLock(s1, Page.User.Identity.Name);

        sinfogen2.SetSetting(s2);
        sinfogen2.EnableApply = !isDomainAdmin;
        sinfogen2.EnableLock = WebAdmin_Utility.CanAccessLock(s2, Page.User.Identity.Name);

        sinfogen3.SetSetting(s3);
        sinfogen3.EnableApply = !isDomainAdmin;
        sinfogen3.EnableLock = WebAdmin_Utility.CanAccessLock(s3, Page.User.Identity.Name);

        sinfogen4.SetSetting(s4);
        sinfogen4.EnableApply = !isDomainAdmin;
        sinfogen4.EnableLock = WebAdmin_Utility.CanAccessLock(s4, Page.User.Identity.Name);
    }

    /// <summary>
    /// Loads the ten reading settings. Each list fallback is chosen so that a stored value outside
    /// the expected range shows the option that the save would write as its default.
    /// </summary>
    private void SetDataReading(TorlaNorDomainXML d)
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
        bool isDomainAdmin = (bool)ViewState["isdomainadmin"];

        // The page count is matched by its text, so a stored 50 selects the item whose text is
        // "50". If no item matches, index 1 is selected.
        RadComboBoxItem item = DropDownPageCount.Items.FindItemByText(s1.EffectiveValue.ToString());
        int i = DropDownPageCount.Items.IndexOf(item);
        DropDownPageCount.SelectedIndex = i < 0 ? 1 : i;
        DropDownPageCount.Enabled = !(s1.Locked | !s1.OverridingOrInheriting);

        // Sort field values 1 to 9 map to index 0 to 8. Anything else selects index 5, which the
        // save turns back into 6; 6 is also the default the save passes for this setting.
        DropDownSortFolder.SelectedIndex = ((s2.EffectiveValue > 0) && (s2.EffectiveValue < 10)) ? s2.EffectiveValue - 1 : 5;
        DropDownSortFolder.Enabled = !(s2.Locked | !s2.OverridingOrInheriting);

        // True selects index 1, and the save writes index 1 back as true, so the list must keep
        // that order.
        DropDownSortDir.SelectedIndex = s3.EffectiveValue ? 1 : 0;
        DropDownSortDir.Enabled = !(s3.Locked | !s3.OverridingOrInheriting);

        // Same text match as the page count: a stored 5 selects the item whose text is "5", and no
        // match selects index 1.
        item = DropDownCheckMailFreq.Items.FindItemByText(s4.EffectiveValue.ToString());
        i = DropDownCheckMailFreq.Items.IndexOf(item);
        DropDownCheckMailFreq.SelectedIndex = i < 0 ? 1 : i;
        DropDownCheckMailFreq.Enabled = !(s4.Locked | !s4.OverridingOrInheriting);

        // Alert values 1 to 4 map to index 0 to 3. Any other value selects index 2, which saves as
        // 3, the same value the save uses as default.
        RadioAlertOption.SelectedIndex = ((s5.EffectiveValue > 0) && (s5.EffectiveValue < 5)) ? s5.EffectiveValue - 1 : 2;
        RadioAlertOption.Enabled = !(s5.Locked | !s5.OverridingOrInheriting);

        // Pane values 1 to 3 map to index 0 to 2. Any other value selects index 0, which saves as
        // 1, again matching the save's default.
        RadioPaneOption.SelectedIndex = ((s6.EffectiveValue > 0) && (s6.EffectiveValue < 4)) ? s6.EffectiveValue - 1 : 0;
        RadioPaneOption.Enabled = !(s6.Locked | !s6.OverridingOrInheriting);

        // The box state is mirrored into a hidden input holding "checked" or null. The save
        // methods read only that hidden value, never the box, so the hidden input must carry the
        // box's state when the form posts back. The box and its label are disabled when the
        // setting is locked or not overriding.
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

        // Every info control on this tab is paired with the setting of the same number, and the
        // save methods use the same pairing when they call ChangeSetting.
        sinforead1.SetSetting(s1);
        sinforead1.EnableApply = !isDomainAdmin;
        sinforead1.EnableLock = WebAdmin_Utility.CanAccessLock(s1, Page.User.Identity.Name);

        sinforead2.SetSetting(s2);
        sinforead2.EnableApply = !isDomainAdmin;
        sinforead2.EnableLock = WebAdmin_Utility.CanAccessLock(s2, Page.User.Identity.Name);

        sinforead3.SetSetting(s3);
        sinforead3.EnableApply = !isDomainAdmin;
        sinforead3.EnableLock = WebAdmin_Utility.CanAccessLock(s3, Page.User.Identity.Name);

        sinforead4.SetSetting(s4);
        sinforead4.EnableApply = !isDomainAdmin;
        sinforead4.EnableLock = WebAdmin_Utility.CanAccessLock(s4, Page.User.Identity.Name);

        sinforead5.SetSetting(s5);
        sinforead5.EnableApply = !isDomainAdmin;
        sinforead5.EnableLock = WebAdmin_Utility.CanAccessLock(s5, Page.User.Identity.Name);

        sinforead6.SetSetting(s6);
        sinforead6.EnableApply = !isDomainAdmin;
        sinforead6.EnableLock = WebAdmin_Utility.CanAccessLock(s6, Page.User.Identity.Name);

        sinforead7.SetSetting(s7);
        sinforead7.EnableApply = !isDomainAdmin;
        sinforead7.EnableLock = WebAdmin_Utility.CanAccessLock(s7, Page.User.Identity.Name);

        sinforead8.SetSetting(s8);
        sinforead8.EnableApply = !isDomainAdmin;
        sinforead8.EnableLock = WebAdmin_Utility.CanAccessLock(s8, Page.User.Identity.Name);

        sinforead9.SetSetting(s9);
        sinforead9.EnableApply = !isDomainAdmin;
        sinforead9.EnableLock = WebAdmin_Utility.CanAccessLock(s9, Page.User.Identity.Name);

        sinforead10.SetSetting(s10);
        sinforead10.EnableApply = !isDomainAdmin;
        sinforead10.EnableLock = WebAdmin_Utility.CanAccessLock(s10, Page.User.Identity.Name);
    }

    /// <summary>
    /// Loads the two sending checkboxes with the same hidden-input mirroring used on the reading
    /// tab.
    /// </summary>
    private void SetDataSending(TorlaNorDomainXML d)
    {
        TorlaNorSettingField<bool> s1 = d.Settings.GetSettingField<bool>("Webmail Send Save To Sent Items");
        TorlaNorSettingField<bool> s2 = d.Settings.GetSettingField<bool>("Webmail Send Auto Add To Addr Book");
        bool isDomainAdmin = (bool)ViewState["isdomainadmin"];

        chksendoption1.Checked = s1.EffectiveValue;
        chksendoption1_hiddeninp.Value = chksendoption1.Checked ? "checked" : null;
        chksendoption1.Disabled = s1.Locked | !s1.OverridingOrInheriting;
        lblchksendopt1.Disabled = s1.Locked | !s1.OverridingOrInheriting;

        chksendoption2.Checked = s2.EffectiveValue;
        chksendoption2_hiddeninp.Value = chksendoption2.Checked ? "checked" : null;
        chksendoption2.Disabled = s2.Locked | !s2.OverridingOrInheriting;
        lblchksendopt2.Disabled = s2.Locked | !s2.OverridingOrInheriting;

        sinfosend1.SetSetting(s1);
        sinfosend1.EnableApply = !isDomainAdmin;
        sinfosend1.EnableLock = WebAdmin_Utility.CanAccessLock(s1, Page.User.Identity.Name);

        sinfosend2.SetSetting(s2);
        sinfosend2.EnableApply = !isDomainAdmin;
        sinfosend2.EnableLock = WebAdmin_Utility.CanAccessLock(s2, Page.User.Identity.Name);
    }

    /// <summary>
    /// Loads the four composing settings. The info controls for this tab are numbered 2 to 5 and
    /// pair with s1 to s4 in that order, here and in the save methods.
    /// </summary>
    private void SetDataComposing(TorlaNorDomainXML d)
    {
        TorlaNorSettingField<byte> s1 = d.Settings.GetSettingField<byte>("Webmail Comp Format");
        TorlaNorSettingField<byte> s2 = d.Settings.GetSettingField<byte>("Webmail Comp Fwd Org Ml");
        TorlaNorSettingField<bool> s3 = d.Settings.GetSettingField<bool>("Webmail Comp Fwd Inc");
        TorlaNorSettingField<byte> s4 = d.Settings.GetSettingField<byte>("Webmail Comp Save Draft Fre");
        bool isDomainAdmin = (bool)ViewState["isdomainadmin"];

        // Format and forward options use the same mapping as the initial page option: 1 gives
        // index 0, 2 gives index 1, and any other value gives index 1.
        RadioFormatOption.SelectedIndex = ((s1.EffectiveValue > 0) && (s1.EffectiveValue < 3)) ? s1.EffectiveValue - 1 : 1;
        RadioFormatOption.Enabled = !(s1.Locked | !s1.OverridingOrInheriting);

        RadioFwdOption.SelectedIndex = ((s2.EffectiveValue > 0) && (s2.EffectiveValue < 3)) ? s2.EffectiveValue - 1 : 1;
        RadioFwdOption.Enabled = !(s2.Locked | !s2.OverridingOrInheriting);

        chkincmsg.Checked = s3.EffectiveValue;
        chkincmsg_hiddeninp.Value = chkincmsg.Checked ? "checked" : null;
        chkincmsg.Disabled = s3.Locked | !s3.OverridingOrInheriting;
        lblchkincmsg.Disabled = s3.Locked | !s3.OverridingOrInheriting;

        // A stored auto-save value of 0 is shown as "2", the value the save passes as default. Any
        // other byte is shown as its digits, for example 10 as "10".
        txtautosave.Text = (s4.EffectiveValue < 1) ? "2" : s4.EffectiveValue.ToString();
        txtautosave.Enabled = !(s4.Locked | !s4.OverridingOrInheriting);

        sinfocomp2.SetSetting(s1);
        sinfocomp2.EnableApply = !isDomainAdmin;
        sinfocomp2.EnableLock = WebAdmin_Utility.CanAccessLock(s1, Page.User.Identity.Name);

        sinfocomp3.SetSetting(s2);
        sinfocomp3.EnableApply = !isDomainAdmin;
        sinfocomp3.EnableLock = WebAdmin_Utility.CanAccessLock(s2, Page.User.Identity.Name);

        sinfocomp4.SetSetting(s3);
        sinfocomp4.EnableApply = !isDomainAdmin;
        sinfocomp4.EnableLock = WebAdmin_Utility.CanAccessLock(s3, Page.User.Identity.Name);

        sinfocomp5.SetSetting(s4);
        sinfocomp5.EnableApply = !isDomainAdmin;
        sinfocomp5.EnableLock = WebAdmin_Utility.CanAccessLock(s4, Page.User.Identity.Name);
    }

    /// <summary>
    /// Loads the miscellaneous tab: one read-receipt radio, one read-receipt checkbox and the
    /// delete option radio.
    /// </summary>
    private void SetDataMiscellaneous(TorlaNorDomainXML d)
    {
        TorlaNorSettingField<byte> s1 = d.Settings.GetSettingField<byte>("Webmail RRcpt Action");
        TorlaNorSettingField<bool> s2 = d.Settings.GetSettingField<bool>("Webmail RRcpt Req For RR");
        TorlaNorSettingField<bool> s3 = d.Settings.GetSettingField<bool>("Webmail Maintenance Del Perm");
        bool isDomainAdmin = (bool)ViewState["isdomainadmin"];

        // Action values 1 to 3 map to index 0 to 2. Any other value selects index 1, which saves
        // as 2, the save's default.
        RadioActionOption.SelectedIndex = ((s1.EffectiveValue > 0) && (s1.EffectiveValue < 4)) ? s1.EffectiveValue - 1 : 1;
        RadioActionOption.Enabled = !(s1.Locked | !s1.OverridingOrInheriting);

        chkreqreceipt.Checked = s2.EffectiveValue;
        chkreqreceipt_hiddeninp.Value = chkreqreceipt.Checked ? "checked" : null;
        chkreqreceipt.Disabled = s2.Locked | !s2.OverridingOrInheriting;
        lblchkreqreceipt.Disabled = s2.Locked | !s2.OverridingOrInheriting;

        // True selects index 1, matching the save, which writes index 1 as true.
        RadioDeleteOption.SelectedIndex = s3.EffectiveValue ? 1 : 0;
        RadioDeleteOption.Enabled = !(s3.Locked | !s3.OverridingOrInheriting);

        sinforr1.SetSetting(s1);
        sinforr1.EnableApply = !isDomainAdmin;
        sinforr1.EnableLock = WebAdmin_Utility.CanAccessLock(s1, Page.User.Identity.Name);

        sinforr2.SetSetting(s2);
        sinforr2.EnableApply = !isDomainAdmin;
        sinforr2.EnableLock = WebAdmin_Utility.CanAccessLock(s2, Page.User.Identity.Name);

        sinfomisc1.SetSetting(s3);
        sinfomisc1.EnableApply = !isDomainAdmin;
        sinfomisc1.EnableLock = WebAdmin_Utility.CanAccessLock(s3, Page.User.Identity.Name);
    }


    /// <summary>
    /// The ajax argument picks the target: a comma-separated list of domain names, a single domain
    /// name, "SaveAll", "SaveCurrent1" or "SaveCurrent2". Every form saves only the tab selected
    /// now. Unless the argument is "SaveCurrent2", the tab is then reloaded from storage.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty argument does nothing, not even a reload.
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        // Without a domain in view state there is nothing to save; the reply is a script call to
        // ShowError with the not-found message.
        if (ViewState["domain"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }

        // Five parallel delegate arrays are indexed by the selected tab: s saves the current
        // domain, m1 saves a named domain, m2 saves a domain object, and m3 reloads the tab. The
        // order General, Reading, Sending, Composing, Miscellaneous must match the tab strip, and
        // a tab index outside 0 to 4 throws.
        SaveCurrent[] s = { new SaveCurrent(SaveGeneral), new SaveCurrent(SaveReading), new SaveCurrent(SaveSending), new SaveCurrent(SaveComposing), new SaveCurrent(SaveMiscellaneous) };
        SaveDelegate[] m1 = { new SaveDelegate(SaveGeneral), new SaveDelegate(SaveReading), new SaveDelegate(SaveSending), new SaveDelegate(SaveComposing), new SaveDelegate(SaveMiscellaneous) };
        SaveObjDelegate[] m2 = { new SaveObjDelegate(SaveGeneral), new SaveObjDelegate(SaveReading), new SaveObjDelegate(SaveSending), new SaveObjDelegate(SaveComposing), new SaveObjDelegate(SaveMiscellaneous) };
        SetDataDelegate[] m3 = { new SetDataDelegate(SetDataGeneral), new SetDataDelegate(SetDataReading), new SetDataDelegate(SetDataSending), new SetDataDelegate(SetDataComposing), new SetDataDelegate(SetDataMiscellaneous) };

        // Settings on tabs other than this one are neither saved nor refreshed by this request.
        int t = RadTabStrip1.SelectedIndex;

        // A comma marks a list of domain names, such as "a,b". This branch does not save the
        // current domain, so the report reads currStatus as it already stands.
        if (e.Argument.Contains(","))
        {
            SaveSelectedWebmailAjax(e.Argument, m1[t]);
        }
        else if ((e.Argument != "SaveAll") && (!e.Argument.Contains("SaveCurrent")))
        {
            // A single domain name with no comma reaches this branch. The current domain is saved
            // first only when currStatus is not already checked, so a success recorded earlier is
            // not repeated.
            if (!currStatus.Checked)
            {
                s[t]();
            }
            SaveWebmailAjax(e.Argument, m1[t]);
        }

        // Saves the current domain first, then every other domain in the config manager's list
        // through the object overload for the same tab.
        if (e.Argument == "SaveAll")
        {
            s[t]();
            SaveAllWebmailAjax(SaveAllWebmail, m2[t]);
        }

        // Saves only the current domain and reports the result. On success currStatus is cleared,
        // so a later request does not read a stale success.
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
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
            }
        }

        // Saves the current domain without any message and returns before the tab refresh.
        if (e.Argument == "SaveCurrent2")
        {
            s[t]();
            return;
        }

        if (ViewState["domain"] == null)
        {
            return;
        }

        // The domain is loaded again and only the selected tab's loader rewrites its controls. The
        // form then shows what is actually stored, including lock changes and any rolled-back
        // values.
        TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain((string)ViewState["domain"]);

        if (domain == null)
        {
            return;
        }

        m3[t](domain);
    }

    /// <summary>
    /// Writes all four general settings of the page's own domain, whether or not their apply boxes
    /// are checked. It reports through currStatus and currErr; when the domain is missing,
    /// GetDomain has already set both.
    /// </summary>
    private void SaveGeneral()
    {
        TorlaNorDomainXML d = GetDomain();
        if (d == null)
        {
            return;
        }
        TorlaNorSettingField<byte> s1 = d.Settings.GetSettingField<byte>("Webmail Gen Initial Page");
        TorlaNorSettingField<byte> s2 = d.Settings.GetSettingField<byte>("Webmail Gen TimeZone");
        TorlaNorSettingField<string> s3 = d.Settings.GetSettingField<string>("Webmail Gen Skin");
        TorlaNorSettingField<string> s4 = d.Settings.GetSettingField<string>("Webmail Gen Language");

        // These copies hold each setting's own value plus its inherit, lock, visibility and locker
        // fields. ChangeSetting sets these properties on the field objects, and the catch uses the
        // copies to put them back after a failed write.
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
            // Radio index 0 stores 1 and any other index stores 2. The last argument is the value
            // SetDefault receives when the info control's default box is checked.
            ChangeSetting(s1, sinfogen1, (byte)((RadioInitOption.SelectedIndex == 0) ? 1 : 2), (byte)2);
            // No selection stores 0. An index above 255 makes Convert.ToByte throw, which takes
            // the catch path and puts back all four settings.
            ChangeSetting(s2, sinfogen2, DropDownTimezone.SelectedIndex >= 0 ? System.Convert.ToByte(DropDownTimezone.SelectedIndex) : (byte)0x00, (byte)0x00);

            // Reverses the display-text mapping done by the loader, so the special theme entry is
            // stored as "Default".
            string theme = DropDownTheme.Text == "TorlaNor!" ? "Default" : DropDownTheme.Text;

            ChangeSetting(s3, sinfogen3, DropDownTheme.SelectedIndex >= 0 ? theme : "Default", "Default");
            // With no language selected an empty string is stored; an empty string is also the
            // default.
            ChangeSetting(s4, sinfogen4, DropDownLanguage.SelectedIndex >= 0 ? DropDownLanguage.SelectedValue : "", "");

            // A false result from Save becomes an exception, so a failed write takes the same
            // rollback path as a conversion error and leaves its message in currErr.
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
            RestoreSetting(s1, tmp_ld[0], tmp_ooi[0], tmp_vs[0], tmp_ldb[0], tmp1);
            RestoreSetting(s2, tmp_ld[1], tmp_ooi[1], tmp_vs[1], tmp_ldb[1], tmp2);
            RestoreSetting(s3, tmp_ld[2], tmp_ooi[2], tmp_vs[2], tmp_ldb[2], tmp3);
            RestoreSetting(s4, tmp_ld[3], tmp_ooi[3], tmp_vs[3], tmp_ldb[3], tmp4);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }

    /// <summary>
    /// Writes the general tab into another domain looked up by name. Only settings whose apply box
    /// is checked are changed. With none checked, it returns true without writing, so the domain
    /// counts as updated. An unknown or empty name returns false. Failures are undone and reported
    /// only through the false result; currStatus and currErr are left alone.
    /// </summary>
    private bool SaveGeneral(string dom)
    {
        TorlaNorDomainXML d = GetDomain(dom);
        if (d == null)
        {
            return false;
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

        // At least one apply box must be checked before anything is changed or saved.
        if (sinfogen1.ApplyChecked || sinfogen2.ApplyChecked || sinfogen3.ApplyChecked || sinfogen4.ApplyChecked)
        {
            try
            {
                if (sinfogen1.ApplyChecked)
                {
                    ChangeSetting(s1, sinfogen1, (byte)((RadioInitOption.SelectedIndex == 0) ? 1 : 2), (byte)2);
                }
                if (sinfogen2.ApplyChecked)
                {
                    ChangeSetting(s2, sinfogen2, DropDownTimezone.SelectedIndex >= 0 ? System.Convert.ToByte(DropDownTimezone.SelectedIndex) : (byte)0x00, (byte)0x00);
                }
                if (sinfogen3.ApplyChecked)
                {
                    string theme = DropDownTheme.Text == "TorlaNor!" ? "Default" : DropDownTheme.Text;

                    ChangeSetting(s3, sinfogen3, DropDownTheme.SelectedIndex >= 0 ? theme : "Default", "Default");
                }
                if (sinfogen4.ApplyChecked)
                {
                    ChangeSetting(s4, sinfogen4, DropDownLanguage.SelectedIndex >= 0 ? DropDownLanguage.SelectedValue : "", "");
                }
                bool retVal = d.Settings.Save();
                if (retVal)
                {
                    return true;
                }
                else
                {
                    // The message is not used: the catch only puts the settings back and the
                    // method returns false.
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                RestoreSetting(s1, tmp_ld[0], tmp_ooi[0], tmp_vs[0], tmp_ldb[0], tmp1);
                RestoreSetting(s2, tmp_ld[1], tmp_ooi[1], tmp_vs[1], tmp_ldb[1], tmp2);
                RestoreSetting(s3, tmp_ld[2], tmp_ooi[2], tmp_vs[2], tmp_ldb[2], tmp3);
                RestoreSetting(s4, tmp_ld[3], tmp_ooi[3], tmp_vs[3], tmp_ldb[3], tmp4);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same rules as the string overload, but it takes a domain object from the config manager's
    /// list. An object that is not the XML domain type fails the cast, returns false and is listed
    /// as a failed domain.
    /// </summary>
    private bool SaveGeneral(TorlaNorDomainBase dom)
    {
        TorlaNorDomainXML d = dom as TorlaNorDomainXML;
        if (d == null)
        {
            return false;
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

        // An untouched domain still counts as a success here, which keeps the all-domain count
        // equal to the number of domains visited.
        if (sinfogen1.ApplyChecked || sinfogen2.ApplyChecked || sinfogen3.ApplyChecked || sinfogen4.ApplyChecked)
        {
            try
            {
                if (sinfogen1.ApplyChecked)
                {
                    ChangeSetting(s1, sinfogen1, (byte)((RadioInitOption.SelectedIndex == 0) ? 1 : 2), (byte)2);
                }
                if (sinfogen2.ApplyChecked)
                {
                    ChangeSetting(s2, sinfogen2, DropDownTimezone.SelectedIndex >= 0 ? System.Convert.ToByte(DropDownTimezone.SelectedIndex) : (byte)0x00, (byte)0x00);
                }
                if (sinfogen3.ApplyChecked)
                {
                    string theme = DropDownTheme.Text == "TorlaNor!" ? "Default" : DropDownTheme.Text;

                    ChangeSetting(s3, sinfogen3, DropDownTheme.SelectedIndex >= 0 ? theme : "Default", "Default");
                }
                if (sinfogen4.ApplyChecked)
                {
                    ChangeSetting(s4, sinfogen4, DropDownLanguage.SelectedIndex >= 0 ? DropDownLanguage.SelectedValue : "", "");
                }
                bool retVal = d.Settings.Save();
                if (retVal)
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
                RestoreSetting(s1, tmp_ld[0], tmp_ooi[0], tmp_vs[0], tmp_ldb[0], tmp1);
                RestoreSetting(s2, tmp_ld[1], tmp_ooi[1], tmp_vs[1], tmp_ldb[1], tmp2);
                RestoreSetting(s3, tmp_ld[2], tmp_ooi[2], tmp_vs[2], tmp_ldb[2], tmp3);
                RestoreSetting(s4, tmp_ld[3], tmp_ooi[3], tmp_vs[3], tmp_ldb[3], tmp4);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Writes all ten reading settings of the page's own domain. Numbers come from list texts and
    /// list indexes, and booleans from the hidden inputs.
    /// </summary>
    private void SaveReading()
    {
        TorlaNorDomainXML d = GetDomain();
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

        // The ten copies and the four arrays use the same order, s1 to s10 at index 0 to 9, which
        // the catch relies on.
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
            // The page count text is parsed as a ushort; "50" stores 50. Text that is not a
            // number, or is above 65535, throws and rolls back the whole tab. The default is 50.
            ChangeSetting(s1, sinforead1, System.Convert.ToUInt16(DropDownPageCount.Text), (ushort)50);
            // Index plus one: index 5 stores 6. With no selection, -1 plus one stores 0, which the
            // loader later shows as index 5.
            ChangeSetting(s2, sinforead2, System.Convert.ToByte((DropDownSortFolder.SelectedIndex) + 1), (byte)6);
            ChangeSetting(s3, sinforead3, DropDownSortDir.SelectedIndex == 1 ? true : false, false);
            // The check frequency text is parsed as a byte; "10" stores 10, and anything above 255
            // throws. The default is 5.
            ChangeSetting(s4, sinforead4, System.Convert.ToByte(DropDownCheckMailFreq.Text), (byte)5);
            // Alert index 0 to 3 stores 1 to 4, and any other index stores 3.
            ChangeSetting(s5, sinforead5, (byte)((RadioAlertOption.SelectedIndex >= 0) && (RadioAlertOption.SelectedIndex <= 3) ? RadioAlertOption.SelectedIndex + 1 : 3), (byte)3);
            // Pane index 0 to 2 stores 1 to 3, and any other index stores 1.
            ChangeSetting(s6, sinforead6, (byte)((RadioPaneOption.SelectedIndex >= 0) && (RadioPaneOption.SelectedIndex <= 2) ? RadioPaneOption.SelectedIndex + 1 : 1), (byte)1);
            // Each boolean is true only when its hidden input holds exactly "checked". The
            // defaults for the four boxes are true, false, true and false.
            ChangeSetting(s7, sinforead7, chkautopre_hiddeninp.Value == "checked" ? true : false, true);
            ChangeSetting(s8, sinforead8, chkplaintext_hiddeninp.Value == "checked" ? true : false, false);
            ChangeSetting(s9, sinforead9, chkdispimg_hiddeninp.Value == "checked" ? true : false, true);
            ChangeSetting(s10, sinforead10, chkdisptxt_hiddeninp.Value == "checked" ? true : false, false);

            // A false write is turned into an exception with a file-operation message, so it is
            // undone like any other failure.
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
            RestoreSetting(s1, tmp_ld[0], tmp_ooi[0], tmp_vs[0], tmp_ldb[0], tmp1);
            RestoreSetting(s2, tmp_ld[1], tmp_ooi[1], tmp_vs[1], tmp_ldb[1], tmp2);
            RestoreSetting(s3, tmp_ld[2], tmp_ooi[2], tmp_vs[2], tmp_ldb[2], tmp3);
            RestoreSetting(s4, tmp_ld[3], tmp_ooi[3], tmp_vs[3], tmp_ldb[3], tmp4);
            RestoreSetting(s5, tmp_ld[4], tmp_ooi[4], tmp_vs[4], tmp_ldb[4], tmp5);
            RestoreSetting(s6, tmp_ld[5], tmp_ooi[5], tmp_vs[5], tmp_ldb[5], tmp6);
            RestoreSetting(s7, tmp_ld[6], tmp_ooi[6], tmp_vs[6], tmp_ldb[6], tmp7);
            RestoreSetting(s8, tmp_ld[7], tmp_ooi[7], tmp_vs[7], tmp_ldb[7], tmp8);
            RestoreSetting(s9, tmp_ld[8], tmp_ooi[8], tmp_vs[8], tmp_ldb[8], tmp9);
            RestoreSetting(s10, tmp_ld[9], tmp_ooi[9], tmp_vs[9], tmp_ldb[9], tmp10);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }

    /// <summary>
    /// Writes the reading tab into a domain looked up by name, changing only the settings whose
    /// apply box is checked. A conversion error in any checked setting puts back all ten and
    /// returns false, even settings that were already applied.
    /// </summary>
    private bool SaveReading(string dom)
    {
        TorlaNorDomainXML d = GetDomain(dom);
        if (d == null)
        {
            return false;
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

        // When no apply box on this tab is checked, the domain is left unsaved and the method
        // returns true.
        if (sinforead1.ApplyChecked || sinforead2.ApplyChecked || sinforead3.ApplyChecked || sinforead4.ApplyChecked || sinforead5.ApplyChecked
            || sinforead6.ApplyChecked || sinforead7.ApplyChecked || sinforead8.ApplyChecked || sinforead9.ApplyChecked || sinforead10.ApplyChecked)
        {
            try
            {
                if (sinforead1.ApplyChecked)
                {
                    ChangeSetting(s1, sinforead1, System.Convert.ToUInt16(DropDownPageCount.Text), (ushort)50);
                }
                if (sinforead2.ApplyChecked)
                {
                    ChangeSetting(s2, sinforead2, System.Convert.ToByte((DropDownSortFolder.SelectedIndex) + 1), (byte)6);
                }
                if (sinforead3.ApplyChecked)
                {
                    ChangeSetting(s3, sinforead3, DropDownSortDir.SelectedIndex == 1 ? true : false, false);
                }
                if (sinforead4.ApplyChecked)
                {
                    ChangeSetting(s4, sinforead4, System.Convert.ToByte(DropDownCheckMailFreq.Text), (byte)5);
                }
                if (sinforead5.ApplyChecked)
                {
                    ChangeSetting(s5, sinforead5, (byte)((RadioAlertOption.SelectedIndex >= 0) && (RadioAlertOption.SelectedIndex <= 3) ? RadioAlertOption.SelectedIndex + 1 : 3), (byte)3);
                }
                if (sinforead6.ApplyChecked)
                {
                    ChangeSetting(s6, sinforead6, (byte)((RadioPaneOption.SelectedIndex >= 0) && (RadioPaneOption.SelectedIndex <= 2) ? RadioPaneOption.SelectedIndex + 1 : 1), (byte)1);
                }
                if (sinforead7.ApplyChecked)
                {
                    ChangeSetting(s7, sinforead7, chkautopre_hiddeninp.Value == "checked" ? true : false, true);
                }
                if (sinforead8.ApplyChecked)
                {
                    ChangeSetting(s8, sinforead8, chkplaintext_hiddeninp.Value == "checked" ? true : false, false);
                }
                if (sinforead9.ApplyChecked)
                {
                    ChangeSetting(s9, sinforead9, chkdispimg_hiddeninp.Value == "checked" ? true : false, true);
                }
                if (sinforead10.ApplyChecked)
                {
                    ChangeSetting(s10, sinforead10, chkdisptxt_hiddeninp.Value == "checked" ? true : false, false);
                }
                // The domain's settings are written once, after all checked settings are applied,
                // so either all of them reach storage or the in-memory fields are put back.
                bool retVal = d.Settings.Save();
                if (retVal)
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
                RestoreSetting(s1, tmp_ld[0], tmp_ooi[0], tmp_vs[0], tmp_ldb[0], tmp1);
                RestoreSetting(s2, tmp_ld[1], tmp_ooi[1], tmp_vs[1], tmp_ldb[1], tmp2);
                RestoreSetting(s3, tmp_ld[2], tmp_ooi[2], tmp_vs[2], tmp_ldb[2], tmp3);
                RestoreSetting(s4, tmp_ld[3], tmp_ooi[3], tmp_vs[3], tmp_ldb[3], tmp4);
                RestoreSetting(s5, tmp_ld[4], tmp_ooi[4], tmp_vs[4], tmp_ldb[4], tmp5);
                RestoreSetting(s6, tmp_ld[5], tmp_ooi[5], tmp_vs[5], tmp_ldb[5], tmp6);
                RestoreSetting(s7, tmp_ld[6], tmp_ooi[6], tmp_vs[6], tmp_ldb[6], tmp7);
                RestoreSetting(s8, tmp_ld[7], tmp_ooi[7], tmp_vs[7], tmp_ldb[7], tmp8);
                RestoreSetting(s9, tmp_ld[8], tmp_ooi[8], tmp_vs[8], tmp_ldb[8], tmp9);
                RestoreSetting(s10, tmp_ld[9], tmp_ooi[9], tmp_vs[9], tmp_ldb[9], tmp10);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Object overload of the named-domain reading save, used once per domain by SaveAllWebmail. A
    /// cast failure returns false, and so does any error raised while parsing or writing.
    /// </summary>
    private bool SaveReading(TorlaNorDomainBase dom)
    {
        TorlaNorDomainXML d = dom as TorlaNorDomainXML;
        if (d == null)
        {
            return false;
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

        if (sinforead1.ApplyChecked || sinforead2.ApplyChecked || sinforead3.ApplyChecked || sinforead4.ApplyChecked || sinforead5.ApplyChecked
            || sinforead6.ApplyChecked || sinforead7.ApplyChecked || sinforead8.ApplyChecked || sinforead9.ApplyChecked || sinforead10.ApplyChecked)
        {
            try
            {
                if (sinforead1.ApplyChecked)
                {
                    // Each checked setting reads the same page controls as the current-domain
                    // save, so every target domain receives exactly the values shown on the form.
                    ChangeSetting(s1, sinforead1, System.Convert.ToUInt16(DropDownPageCount.Text), (ushort)50);
                }
                if (sinforead2.ApplyChecked)
                {
                    ChangeSetting(s2, sinforead2, System.Convert.ToByte((DropDownSortFolder.SelectedIndex) + 1), (byte)6);
                }
                if (sinforead3.ApplyChecked)
                {
                    ChangeSetting(s3, sinforead3, DropDownSortDir.SelectedIndex == 1 ? true : false, false);
                }
                if (sinforead4.ApplyChecked)
                {
                    ChangeSetting(s4, sinforead4, System.Convert.ToByte(DropDownCheckMailFreq.Text), (byte)5);
                }
                if (sinforead5.ApplyChecked)
                {
                    ChangeSetting(s5, sinforead5, (byte)((RadioAlertOption.SelectedIndex >= 0) && (RadioAlertOption.SelectedIndex <= 3) ? RadioAlertOption.SelectedIndex + 1 : 3), (byte)3);
                }
                if (sinforead6.ApplyChecked)
                {
                    ChangeSetting(s6, sinforead6, (byte)((RadioPaneOption.SelectedIndex >= 0) && (RadioPaneOption.SelectedIndex <= 2) ? RadioPaneOption.SelectedIndex + 1 : 1), (byte)1);
                }
                if (sinforead7.ApplyChecked)
                {
                    ChangeSetting(s7, sinforead7, chkautopre_hiddeninp.Value == "checked" ? true : false, true);
                }
                if (sinforead8.ApplyChecked)
                {
                    ChangeSetting(s8, sinforead8, chkplaintext_hiddeninp.Value == "checked" ? true : false, false);
                }
                if (sinforead9.ApplyChecked)
                {
                    ChangeSetting(s9, sinforead9, chkdispimg_hiddeninp.Value == "checked" ? true : false, true);
                }
                if (sinforead10.ApplyChecked)
                {
                    ChangeSetting(s10, sinforead10, chkdisptxt_hiddeninp.Value == "checked" ? true : false, false);
                }
                bool retVal = d.Settings.Save();
                if (retVal)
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
                RestoreSetting(s1, tmp_ld[0], tmp_ooi[0], tmp_vs[0], tmp_ldb[0], tmp1);
                RestoreSetting(s2, tmp_ld[1], tmp_ooi[1], tmp_vs[1], tmp_ldb[1], tmp2);
                RestoreSetting(s3, tmp_ld[2], tmp_ooi[2], tmp_vs[2], tmp_ldb[2], tmp3);
                RestoreSetting(s4, tmp_ld[3], tmp_ooi[3], tmp_vs[3], tmp_ldb[3], tmp4);
                RestoreSetting(s5, tmp_ld[4], tmp_ooi[4], tmp_vs[4], tmp_ldb[4], tmp5);
                RestoreSetting(s6, tmp_ld[5], tmp_ooi[5], tmp_vs[5], tmp_ldb[5], tmp6);
                RestoreSetting(s7, tmp_ld[6], tmp_ooi[6], tmp_vs[6], tmp_ldb[6], tmp7);
                RestoreSetting(s8, tmp_ld[7], tmp_ooi[7], tmp_vs[7], tmp_ldb[7], tmp8);
                RestoreSetting(s9, tmp_ld[8], tmp_ooi[8], tmp_vs[8], tmp_ldb[8], tmp9);
                RestoreSetting(s10, tmp_ld[9], tmp_ooi[9], tmp_vs[9], tmp_ldb[9], tmp10);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Writes the two sending checkboxes of the page's own domain. Separate locals replace the
    /// arrays used on the other tabs, but the rollback works the same way.
    /// </summary>
    private void SaveSending()
    {
        TorlaNorDomainXML d = GetDomain();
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
            // Save-to-sent defaults to true and add-to-address-book to false.
            ChangeSetting(s1, sinfosend1, chksendoption1_hiddeninp.Value == "checked" ? true : false, true);
            ChangeSetting(s2, sinfosend2, chksendoption2_hiddeninp.Value == "checked" ? true : false, false);
            bool retVal = d.Settings.Save();
            if (retVal)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
            {
                // The failure message goes into currErr after both fields are put back.
                throw new Exception(Resources.Translation.ExceptionFileOperation);
            }
        }
        catch (Exception ex)
        {
            RestoreSetting(s1, tmp_ld1, tmp_ooi1, tmp_vs1, tmp_ldb1, tmp1);
            RestoreSetting(s2, tmp_ld2, tmp_ooi2, tmp_vs2, tmp_ldb2, tmp2);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }

    /// <summary>
    /// Writes the sending tab into a named domain, changing only the checkboxes whose apply box is
    /// checked. With neither checked it returns true without writing.
    /// </summary>
    private bool SaveSending(string dom)
    {
        TorlaNorDomainXML d = GetDomain(dom);
        if (d == null)
        {
            return false;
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

        if (sinfosend1.ApplyChecked || sinfosend2.ApplyChecked)
        {
            try
            {
                if (sinfosend1.ApplyChecked)
                {
                    ChangeSetting(s1, sinfosend1, chksendoption1_hiddeninp.Value == "checked" ? true : false, true);
                }
                if (sinfosend2.ApplyChecked)
                {
                    ChangeSetting(s2, sinfosend2, chksendoption2_hiddeninp.Value == "checked" ? true : false, false);
                }
                bool retVal = d.Settings.Save();
                if (retVal)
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
                RestoreSetting(s1, tmp_ld1, tmp_ooi1, tmp_vs1, tmp_ldb1, tmp1);
                RestoreSetting(s2, tmp_ld2, tmp_ooi2, tmp_vs2, tmp_ldb2, tmp2);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Object overload of the named-domain sending save, used by SaveAllWebmail. A domain that
    /// fails the cast counts as failed.
    /// </summary>
    private bool SaveSending(TorlaNorDomainBase dom)
    {
        TorlaNorDomainXML d = dom as TorlaNorDomainXML;
        if (d == null)
        {
            return false;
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

        if (sinfosend1.ApplyChecked || sinfosend2.ApplyChecked)
        {
            try
            {
                if (sinfosend1.ApplyChecked)
                {
                    ChangeSetting(s1, sinfosend1, chksendoption1_hiddeninp.Value == "checked" ? true : false, true);
                }
                if (sinfosend2.ApplyChecked)
                {
                    ChangeSetting(s2, sinfosend2, chksendoption2_hiddeninp.Value == "checked" ? true : false, false);
                }
                bool retVal = d.Settings.Save();
                if (retVal)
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
                RestoreSetting(s1, tmp_ld1, tmp_ooi1, tmp_vs1, tmp_ldb1, tmp1);
                RestoreSetting(s2, tmp_ld2, tmp_ooi2, tmp_vs2, tmp_ldb2, tmp2);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Writes the four composing settings of the page's own domain.
    /// </summary>
    private void SaveComposing()
    {
        TorlaNorDomainXML d = GetDomain();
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
            // For both radios, index 0 stores 1 and any other index stores 2; the default for both
            // is 2.
            ChangeSetting(s1, sinfocomp2, (byte)((RadioFormatOption.SelectedIndex == 0) ? 1 : 2), (byte)2);
            ChangeSetting(s2, sinfocomp3, (byte)((RadioFwdOption.SelectedIndex == 0) ? 1 : 2), (byte)2);
            // Includes the original message when the hidden input holds "checked"; the default is
            // true.
            ChangeSetting(s3, sinfocomp4, chkincmsg_hiddeninp.Value == "checked" ? true : false, true);
            // The auto-save text is parsed as a byte; "5" stores 5. Empty text, text that is not a
            // number, or a value above 255 throws, and the whole tab is put back. The default is
            // 2.
            ChangeSetting(s4, sinfocomp5, System.Convert.ToByte(txtautosave.Text), (byte)2);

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
            RestoreSetting(s1, tmp_ld[0], tmp_ooi[0], tmp_vs[0], tmp_ldb[0], tmp1);
            RestoreSetting(s2, tmp_ld[1], tmp_ooi[1], tmp_vs[1], tmp_ldb[1], tmp2);
            RestoreSetting(s3, tmp_ld[2], tmp_ooi[2], tmp_vs[2], tmp_ldb[2], tmp3);
            RestoreSetting(s4, tmp_ld[3], tmp_ooi[3], tmp_vs[3], tmp_ldb[3], tmp4);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }

    /// <summary>
    /// Writes the composing tab into a named domain for the settings whose apply box is checked,
    /// using the same conversions as the current-domain save.
    /// </summary>
    private bool SaveComposing(string dom)
    {
        TorlaNorDomainXML d = GetDomain(dom);
        if (d == null)
        {
            return false;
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

        if (sinfocomp2.ApplyChecked || sinfocomp3.ApplyChecked || sinfocomp4.ApplyChecked || sinfocomp5.ApplyChecked)
        {
            try
            {
                if (sinfocomp2.ApplyChecked)
                {
                    ChangeSetting(s1, sinfocomp2, (byte)((RadioFormatOption.SelectedIndex == 0) ? 1 : 2), (byte)2);
                }
                if (sinfocomp3.ApplyChecked)
                {
                    ChangeSetting(s2, sinfocomp3, (byte)((RadioFwdOption.SelectedIndex == 0) ? 1 : 2), (byte)2);
                }
                if (sinfocomp4.ApplyChecked)
                {
                    ChangeSetting(s3, sinfocomp4, chkincmsg_hiddeninp.Value == "checked" ? true : false, true);
                }
                if (sinfocomp5.ApplyChecked)
                {
                    ChangeSetting(s4, sinfocomp5, System.Convert.ToByte(txtautosave.Text), (byte)2);
                }
                bool retVal = d.Settings.Save();
                if (retVal)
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
                RestoreSetting(s1, tmp_ld[0], tmp_ooi[0], tmp_vs[0], tmp_ldb[0], tmp1);
                RestoreSetting(s2, tmp_ld[1], tmp_ooi[1], tmp_vs[1], tmp_ldb[1], tmp2);
                RestoreSetting(s3, tmp_ld[2], tmp_ooi[2], tmp_vs[2], tmp_ldb[2], tmp3);
                RestoreSetting(s4, tmp_ld[3], tmp_ooi[3], tmp_vs[3], tmp_ldb[3], tmp4);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Object overload of the named-domain composing save. A bad auto-save text fails every domain
    /// in turn, because every domain parses the same form value.
    /// </summary>
    private bool SaveComposing(TorlaNorDomainBase dom)
    {
        TorlaNorDomainXML d = dom as TorlaNorDomainXML;
        if (d == null)
        {
            return false;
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

        if (sinfocomp2.ApplyChecked || sinfocomp3.ApplyChecked || sinfocomp4.ApplyChecked || sinfocomp5.ApplyChecked)
        {
            try
            {
                if (sinfocomp2.ApplyChecked)
                {
                    ChangeSetting(s1, sinfocomp2, (byte)((RadioFormatOption.SelectedIndex == 0) ? 1 : 2), (byte)2);
                }
                if (sinfocomp3.ApplyChecked)
                {
                    ChangeSetting(s2, sinfocomp3, (byte)((RadioFwdOption.SelectedIndex == 0) ? 1 : 2), (byte)2);
                }
                if (sinfocomp4.ApplyChecked)
                {
                    ChangeSetting(s3, sinfocomp4, chkincmsg_hiddeninp.Value == "checked" ? true : false, true);
                }
                if (sinfocomp5.ApplyChecked)
                {
                    ChangeSetting(s4, sinfocomp5, System.Convert.ToByte(txtautosave.Text), (byte)2);
                }
                bool retVal = d.Settings.Save();
                if (retVal)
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
                RestoreSetting(s1, tmp_ld[0], tmp_ooi[0], tmp_vs[0], tmp_ldb[0], tmp1);
                RestoreSetting(s2, tmp_ld[1], tmp_ooi[1], tmp_vs[1], tmp_ldb[1], tmp2);
                RestoreSetting(s3, tmp_ld[2], tmp_ooi[2], tmp_vs[2], tmp_ldb[2], tmp3);
                RestoreSetting(s4, tmp_ld[3], tmp_ooi[3], tmp_vs[3], tmp_ldb[3], tmp4);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Writes the miscellaneous settings of the page's own domain. A failed write uses a
    /// read-receipt message instead of the file-operation message used on the other tabs.
    /// </summary>
    private void SaveMiscellaneous()
    {
        TorlaNorDomainXML d = GetDomain();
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
            // Action index 0 to 2 stores 1 to 3, and any other index stores 2.
            ChangeSetting(s1, sinforr1, (byte)((RadioActionOption.SelectedIndex >= 0) && (RadioActionOption.SelectedIndex <= 2) ? RadioActionOption.SelectedIndex + 1 : 2), (byte)2);
            ChangeSetting(s2, sinforr2, chkreqreceipt_hiddeninp.Value == "checked" ? true : false, false);
            // Delete option index 1 stores true, and any other index stores false.
            ChangeSetting(s3, sinfomisc1, (RadioDeleteOption.SelectedIndex == 1 ? true : false), false);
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
            RestoreSetting(s1, tmp_ld[0], tmp_ooi[0], tmp_vs[0], tmp_ldb[0], tmp1);
            RestoreSetting(s2, tmp_ld[1], tmp_ooi[1], tmp_vs[1], tmp_ldb[1], tmp2);
            RestoreSetting(s3, tmp_ld[2], tmp_ooi[2], tmp_vs[2], tmp_ldb[2], tmp3);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }

    /// <summary>
    /// Writes the miscellaneous tab into a named domain. The two read-receipt settings and the
    /// delete option are each gated by their own apply box.
    /// </summary>
    private bool SaveMiscellaneous(string dom)
    {
        TorlaNorDomainXML d = GetDomain(dom);
        if (d == null)
        {
            return false;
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

        if (sinforr1.ApplyChecked || sinforr2.ApplyChecked || sinfomisc1.ApplyChecked)
        {
            try
            {
                if (sinforr1.ApplyChecked)
                {
                    ChangeSetting(s1, sinforr1, (byte)((RadioActionOption.SelectedIndex >= 0) && (RadioActionOption.SelectedIndex <= 2) ? RadioActionOption.SelectedIndex + 1 : 2), (byte)2);
                }
                if (sinforr2.ApplyChecked)
                {
                    ChangeSetting(s2, sinforr2, chkreqreceipt_hiddeninp.Value == "checked" ? true : false, false);
                }
                if (sinfomisc1.ApplyChecked)
                {
                    ChangeSetting(s3, sinfomisc1, (RadioDeleteOption.SelectedIndex == 1 ? true : false), false);
                }
                bool retVal = d.Settings.Save();
                if (retVal)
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
                RestoreSetting(s1, tmp_ld[0], tmp_ooi[0], tmp_vs[0], tmp_ldb[0], tmp1);
                RestoreSetting(s2, tmp_ld[1], tmp_ooi[1], tmp_vs[1], tmp_ldb[1], tmp2);
                RestoreSetting(s3, tmp_ld[2], tmp_ooi[2], tmp_vs[2], tmp_ldb[2], tmp3);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Object overload of the named-domain miscellaneous save, used by SaveAllWebmail.
    /// </summary>
    private bool SaveMiscellaneous(TorlaNorDomainBase dom)
    {
        TorlaNorDomainXML d = dom as TorlaNorDomainXML;
        if (d == null)
        {
            return false;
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

        if (sinforr1.ApplyChecked || sinforr2.ApplyChecked || sinfomisc1.ApplyChecked)
        {
            try
            {
                if (sinforr1.ApplyChecked)
                {
                    ChangeSetting(s1, sinforr1, (byte)((RadioActionOption.SelectedIndex >= 0) && (RadioActionOption.SelectedIndex <= 2) ? RadioActionOption.SelectedIndex + 1 : 2), (byte)2);
                }
                if (sinforr2.ApplyChecked)
                {
                    ChangeSetting(s2, sinforr2, chkreqreceipt_hiddeninp.Value == "checked" ? true : false, false);
                }
                if (sinfomisc1.ApplyChecked)
                {
                    ChangeSetting(s3, sinfomisc1, (RadioDeleteOption.SelectedIndex == 1 ? true : false), false);
                }
                bool retVal = d.Settings.Save();
                if (retVal)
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
                RestoreSetting(s1, tmp_ld[0], tmp_ooi[0], tmp_vs[0], tmp_ldb[0], tmp1);
                RestoreSetting(s2, tmp_ld[1], tmp_ooi[1], tmp_vs[1], tmp_ldb[1], tmp2);
                RestoreSetting(s3, tmp_ld[2], tmp_ooi[2], tmp_vs[2], tmp_ldb[2], tmp3);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Applies one tab's save to every domain known to the config manager, except the page's own
    /// domain, which the caller has already saved. It returns true only when every other domain
    /// succeeded. The names of failed domains are collected in fs.
    /// </summary>
    private bool SaveAllWebmail(out int count, out int allcount, List<string> fs, SaveObjDelegate m)
    {
        count = 0;
        allcount = 0;

        TorlaNorConfigManager ncm = WebAdmin_Config.ConfigManager;
        // Without a config manager or a list to fill, it returns false with both counts at zero.
        if ((ncm == null) || (fs == null))
        {
            return false;
        }
        // The list is cleared so it holds only this run's failures.
        fs.Clear();
        ReadOnlyCollection<TorlaNorDomainBase> doms = ncm.GetDomain();
        int tcount = doms.Count;
        // Every domain in the list is visited once, in list order.
        for (int i = 0; i < doms.Count; i++)
        {
            // The page's own domain is matched ignoring case, skipped, and removed from the
            // expected total.
            if ((ViewState["domain"] != null) && (doms[i].DomainName.Equals((string)ViewState["domain"], StringComparison.OrdinalIgnoreCase)))
            {
                tcount--;
                continue;
            }
            // A domain counts as a success when the tab's object save returns true. That includes
            // a domain left unchanged because no apply box was checked.
            if (m(doms[i]))
            {
                count++;
            }
            else
            {
                fs.Add(doms[i].DomainName);
            }
        }
        // Example: five domains including the current one give an expected total of 4. If three
        // saves succeed, count is 3, the method returns false and fs holds one name. With no other
        // domains, 0 equals 0 and the result is true.
        allcount = tcount;

        if (count == tcount)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Reports a single named-domain save. It combines the target's result with currStatus into one
    /// of four messages, shown through ShowMsgInLookup.
    /// </summary>
    private void SaveWebmailAjax(string dom, SaveDelegate m)
    {
        if (m(dom))
        {
            // Both sides succeeded, so the plain success message is enough.
            if (currStatus.Checked)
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
            // The named domain failed. The message then depends only on whether the current
            // domain's save succeeded.
            if (currStatus.Checked)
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
    /// Saves the tab into each name from a comma-separated list. The current domain is not saved
    /// here; its part of the report comes from currStatus.
    /// </summary>
    private void SaveSelectedWebmailAjax(string arg, SaveDelegate m)
    {
        int count = 0;
        // Split keeps empty entries. For example, "a,b," gives three names, and the empty third
        // one fails GetDomain and is listed as a failure.
        string[] doms = arg.Split(",".ToCharArray());
        List<string> fs = new List<string>();

        for (int i = 0; i < doms.Length; i++)
        {
            if (m(doms[i]))
            {
                count++;
            }
            else
            {
                fs.Add(doms[i]);
            }
        }

        // The operation counts as a full success only when every name in the list saved, empty
        // entries included.
        if (count == doms.Length)
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                // This message mixes fixed English text with translated resources.
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"Setting for current domain failed to be updated.<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedDomainsUpdated + "\");");
            }
        }
        else
        {
            // BuildFailList receives the failed names together with a label for them.
            if (currStatus.Checked)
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
    /// Runs the all-domain save and reports through ShowError. When the current domain had
    /// succeeded, currStatus is cleared after the report is built.
    /// </summary>
    private void SaveAllWebmailAjax(SaveAllDelegate m1, SaveObjDelegate m2)
    {
        int actcount, allcount;
        List<string> tmp = new List<string>();

        // The counts returned by m1 are not part of the message; only the result and the failure
        // list are.
        if (m1(out actcount, out allcount, tmp, m2))
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgAllDomain + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + WebAdmin_Utility.BuildFailList(tmp, "domain(s)") + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(tmp, "domain(s)") + "\");");
            }
        }
    }

    /// <summary>
    /// Looks up the page's own domain. When the name is missing or no domain is found, it sets
    /// currStatus to false and currErr to the not-found text. The parameterless saves then return
    /// silently and the caller still sees a failure.
    /// </summary>
    private TorlaNorDomainXML GetDomain()
    {
        if (ViewState["domain"] == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return null;
        }

        TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain((string)ViewState["domain"]);

        if (dom == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return null;
        }
        return dom;
    }

    /// <summary>
    /// Looks up a domain by name for the named-domain saves. An empty name or an unknown domain
    /// returns null without touching currStatus.
    /// </summary>
    private TorlaNorDomainXML GetDomain(string dom)
    {
        if (string.IsNullOrEmpty(dom))
        {
            return null;
        }
        TorlaNorDomainXML d = WebAdmin_DomainXML.GetDomain(dom);

        if (d == null)
        {
            return null;
        }
        return d;
    }

    /// <summary>
    /// Copies one info control's choices onto a setting. If the default box is checked, SetDefault
    /// receives defval; otherwise the inherit and visible flags are copied, and val is stored only
    /// when the setting is overriding. Locked settings receive nothing.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            // A locked setting is skipped here, so its value and flags stay as they were before
            // the lock step.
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
                    {
                        s.SettingValue = val;
                    }
                }
            }
            // After DoLocking the lock state is read again. A setting that was locked and is now
            // unlocked gets the form values only in the second block. One that is now locked
            // already received them in the first block.
            sinfo.DoLocking(s);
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
                    {
                        s.SettingValue = val;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception propagates to the calling save method, whose catch rolls back every
            // setting of the tab.
            throw ex;
        }
    }

    /// <summary>
    /// Puts a setting's value, inherit, visibility and lock fields back to the copies taken before
    /// ChangeSetting. How it does this depends on the lock state then and now.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp)
    {
        // Any exception in here is dropped, so the caller's remaining RestoreSetting calls still
        // run for the other settings.
        try
        {
            string username = Page.User.Identity.Name;

            // The setting was locked before and is unlocked now. The fields are restored first,
            // while they can still be set, and the setting is then locked again under the original
            // locker's name.
            if (locked && !s.Locked)
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi)
                {
                    s.SettingValue = tmp;
                }
                WebAdmin_Utility.Lock(s, lockedby);
            }
            // The setting was unlocked before and is locked now. It is unlocked as the signed-in
            // user, and the fields are restored only if that unlock actually took effect.
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock(s, username);
                if (!s.Locked)
                {
                    s.OverridingOrInheriting = ooi;
                    s.Visible = visible;
                    if (ooi)
                    {
                        s.SettingValue = tmp;
                    }
                }
            }
            // The setting is unlocked both before and now, so the fields are restored directly. If
            // it was locked both before and now, nothing changes.
            if (!locked && !s.Locked)
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi)
                {
                    s.SettingValue = tmp;
                }
            }
        }
        catch 
        {
        }
    }
}
