/// <summary>
/// Builds one new POP3 download account entry from the form and appends it to a list kept in
/// session under "POP3Download"; nothing is written anywhere else here. On the first request,
/// Page_Load keeps the domain and accName query values in ViewState, wires the delete-option radios
/// to a client script, loads the ignore-cert-error choices and fills the help descriptions. A save
/// starts from either the button click or an Ajax request whose argument is "Save", and both routes
/// run the same SaveData path. SaveData validates, rejects a username already in the session list,
/// fills a fresh setting field from the controls and adds it. Every outcome is reported back only
/// as client script queued on RadAjaxManager1.
/// </summary>
public class WebAdmin_User_Setting_InsertPOP3 : global::CommonPage, System.Web.SessionState.IRequiresSessionState {

    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;

    protected global::Telerik.Web.UI.RadScriptManager scm;

    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;

    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;

    protected global::System.Web.UI.WebControls.CheckBox chk1;

    protected global::System.Web.UI.WebControls.Image im1;

    protected global::System.Web.UI.WebControls.TextBox txtusername;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator usernameRequired;

    protected global::System.Web.UI.WebControls.Image im2;

    protected global::System.Web.UI.WebControls.TextBox txtpwd;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator pwdRequired;

    protected global::System.Web.UI.WebControls.Image im3;

    protected global::System.Web.UI.WebControls.TextBox txtserver;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator serverRequired;

    protected global::System.Web.UI.WebControls.Image im4;

    /// <summary>
    /// Its Text is converted with Convert.ToUInt16 in SaveData, so the stored port must fit 0 to
    /// 65535.
    /// </summary>
    protected global::Telerik.Web.UI.RadNumericTextBox txtport;

    protected global::System.Web.UI.WebControls.Image im5;

    protected global::System.Web.UI.WebControls.CheckBox chk2;

    protected global::System.Web.UI.WebControls.Image im6;

    /// <summary>
    /// Its SelectedIndex, not its item value, becomes the stored ignore-cert-error byte, so the
    /// order of its items sets the saved number.
    /// </summary>
    protected global::Telerik.Web.UI.RadComboBox DropDownIgnoreCertError;

    protected global::System.Web.UI.WebControls.Image im11;

    protected global::System.Web.UI.WebControls.Image im7;

    /// <summary>
    /// SaveData maps opt1, opt2 and opt3 to delete options 1, 2 and 3; only opt2 also saves the day
    /// count from txtday.
    /// </summary>
    protected global::System.Web.UI.WebControls.RadioButton opt1;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblopt1;

    protected global::System.Web.UI.WebControls.RadioButton opt2;

    protected global::Telerik.Web.UI.RadNumericTextBox txtday;

    protected global::System.Web.UI.WebControls.CustomValidator daysRequired;

    protected global::System.Web.UI.WebControls.Image im10;

    protected global::System.Web.UI.WebControls.RadioButton opt3;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblopt3;

    protected global::System.Web.UI.WebControls.CheckBox chk3;

    protected global::System.Web.UI.WebControls.Image im8;

    protected global::System.Web.UI.WebControls.CheckBox chk4;

    protected global::System.Web.UI.WebControls.Image im12;

    protected global::System.Web.UI.WebControls.Image im9;

    protected global::System.Web.UI.WebControls.TextBox txtdesc;

    protected global::System.Web.UI.WebControls.Button cmdsave;

    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdcancel;

    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdclr;

    protected global::System.Web.UI.WebControls.ValidationSummary vs;

    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;

    protected global::Telerik.Web.UI.RadWindowManager Singleton;

    /// <summary>
    /// SetDescription fills sdesc1 to sdesc12 in a fixed pairing: enabled, username, password,
    /// server, port, SSL, delete option, parse headers, description, days, ignore cert error, drop
    /// non-local recipients.
    /// </summary>
    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc1;

    protected global::Telerik.Web.UI.RadToolTip tt1;

    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc2;

    protected global::Telerik.Web.UI.RadToolTip tt2;

    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc3;

    protected global::Telerik.Web.UI.RadToolTip tt3;

    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc4;

    protected global::Telerik.Web.UI.RadToolTip tt4;

    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc5;

    protected global::Telerik.Web.UI.RadToolTip tt5;

    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc6;

    protected global::Telerik.Web.UI.RadToolTip tt6;

    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc7;

    protected global::Telerik.Web.UI.RadToolTip tt7;

    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc8;

    protected global::Telerik.Web.UI.RadToolTip tt8;

    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc9;

    protected global::Telerik.Web.UI.RadToolTip tt9;

    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc10;

    protected global::Telerik.Web.UI.RadToolTip tt10;

    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc11;

    protected global::Telerik.Web.UI.RadToolTip tt11;

    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc12;

    protected global::Telerik.Web.UI.RadToolTip tt12;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Profile property.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            // A direct cast, so it throws InvalidCastException if the context profile is of
            // another type.
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    /// <summary>
    /// ApplicationInstance property.
    /// </summary>
    protected ASP.global_asax ApplicationInstance {
        get {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    /// <summary>
    /// Page_Load(object sender, EventArgs e) Method.
    /// </summary>
    protected void Page_Load(object sender, global::System.EventArgs e) {
        // Runs only on the first request; the ViewState values and control setup set here carry
        // across the postbacks that later save.
        if ((this.IsPostBack == false)) {
            // Each radio click runs the client function CheckDelOption, for the client-side
            // handling of the delete option.
            this.opt1.Attributes.Add("onclick", "CheckDelOption()");
            this.opt2.Attributes.Add("onclick", "CheckDelOption()");
            this.opt3.Attributes.Add("onclick", "CheckDelOption()");
            // A missing query value is stored as null, and SaveData then answers with a domain or
            // user not-found error instead of saving.
            string dn = this.Request.QueryString["domain"];
            string un = this.Request.QueryString["accName"];
            this.ViewState["domain"] = dn;
            this.ViewState["accountName"] = un;
            // The combo's item order matters because SaveData stores the selected index as the
            // value.
            global::WebAdmin_Setting.LoadIgnoreCertErrorOption(this.DropDownIgnoreCertError);

            // Set setting descriptions
            this.SetDescription();
        }
    }

    /// <summary>
    /// SetDescription() Method.
    /// </summary>
    private void SetDescription() {
        // The user named "temp" is only a source of the default POP3 setting structure; the fields
        // are read for their descriptions and nothing here saves them.
        global::TaldaTec.TorlaNor.Config.TorlaNorUser user = new global::TaldaTec.TorlaNor.Config.TorlaNorUser("temp");
        global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<global::System.Collections.Generic.Dictionary<string, object>> pop3 = user.Settings.GetPOP3Download();
        // Each `as` cast yields null if the key maps to a field of another generic type, and that
        // null is what the matching description control receives.
        global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool> en = pop3.EffectiveValue["POP3 Download Account Enabled"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool>;
        global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string> un = pop3.EffectiveValue["POP3 Download Account Username"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string>;
        global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string> pwd = pop3.EffectiveValue["POP3 Download Account Password"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string>;
        global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string> sr = pop3.EffectiveValue["POP3 Download Account Server"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string>;
        global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<ushort> port = pop3.EffectiveValue["POP3 Download Account Port"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<ushort>;
        global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool> ssl = pop3.EffectiveValue["POP3 Download Account SSL"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool>;
        global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> doption = pop3.EffectiveValue["POP3 Download Account Delete Option"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte>;
        global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool> parseheaders = pop3.EffectiveValue["POP3 Download Account Parse Headers"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool>;
        global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string> desc = pop3.EffectiveValue["POP3 Download Account Description"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string>;
        global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<ushort> days = pop3.EffectiveValue["POP3 Download Account Delete After No. Of Days"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<ushort>;
        global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> ignrorecerterrorvalid = pop3.EffectiveValue["POP3 Download Account Ignore Cert Error"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte>;
        global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool> dropnonlocalrecipients = pop3.EffectiveValue["POP3 Download Account Parse Drop Non Local Recipients"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool>;

        // Each description control gets one field; swapping a pair here shows the wrong help text
        // beside a setting.
        this.sdesc1.SetDescription<bool>(en);
        this.sdesc2.SetDescription<string>(un);
        this.sdesc3.SetDescription<string>(pwd);
        this.sdesc4.SetDescription<string>(sr);
        this.sdesc5.SetDescription<ushort>(port);
        this.sdesc6.SetDescription<bool>(ssl);
        this.sdesc7.SetDescription<byte>(doption);
        this.sdesc8.SetDescription<bool>(parseheaders);
        this.sdesc9.SetDescription<string>(desc);
        this.sdesc10.SetDescription<ushort>(days);
        this.sdesc11.SetDescription<byte>(ignrorecerterrorvalid);
        this.sdesc12.SetDescription<bool>(dropnonlocalrecipients);

        // Release references
        pop3.EffectiveValue.Clear();
        // The clearing runs only after all twelve SetDescription calls, so the description
        // controls have already received their fields.
        pop3.SettingValue = null;

        // Release references
        user = null;
    }

    /// <summary>
    /// cmdsave_Click(object sender, EventArgs e) Method.
    /// </summary>
    protected void cmdsave_Click(object sender, global::System.EventArgs e) {
        // The same SaveData path the Ajax "Save" request uses.
        this.SaveData();
    }

    /// <summary>
    /// RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e) Method.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, global::Telerik.Web.UI.AjaxRequestEventArgs e) {
        // A null or empty argument is ignored, and any argument other than "Save" also does
        // nothing.
        if ((string.IsNullOrEmpty(e.Argument) == true)) {
            return;
        }

        if ((e.Argument == "Save")) {
            this.SaveData();
        }
    }

    /// <summary>
    /// SaveData() Method.
    /// </summary>
    private void SaveData() {
        // Runs only the validators of group "gu", which includes the CheckOption day check when it
        // is in that group; on failure it returns without queuing any script.
        base.Validate("gu");
        if ((base.IsValid == false)) {
            return;
        }

        // Check invalid account
        if ((this.ViewState["domain"] == null)) {
            // The message is placed inside a single-quoted script string and, unlike the catch
            // below, is not passed through FormatMessage.
            this.RadAjaxManager1.ResponseScripts.Add("ShowError(\'" +
                    global::Resources.Translation.ExceptionDomainNotFound +
                    "\');");

            return;
        }

        if ((this.ViewState["accountName"] == null)) {
            this.RadAjaxManager1.ResponseScripts.Add("ShowError(\'" +
                    global::Resources.Translation.ExceptionUserNotFound +
                    "\');");

            return;
        }

        /****
        ===============================
        Setting Not Auto Save Process
        ===============================
        ****/
        try {
            // Check POP3 download session
            if ((this.Session["POP3Download"] == null)) {
                // The session list must already exist; if it is missing the exception is caught
                // below and shown as a server-add failure.
                throw new global::System.Exception(global::Resources.Translation.ErrMsgSvrAddedFailed);
            }

            // load POP3 download list
            global::System.Collections.Generic.List<global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<global::System.Collections.Generic.Dictionary<string, object>>> pop3list = this.Session["POP3Download"] as global::System.Collections.Generic.List<global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<global::System.Collections.Generic.Dictionary<string, object>>>;

            // Check existing username (if any)
            if ((pop3list.Exists(delegate (global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<global::System.Collections.Generic.Dictionary<string, object>> pop3download) 
                        {
                            if ((pop3download != null)) {
                                global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string> username = pop3download.EffectiveValue["POP3 Download Account Username"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string>;
                                if (((username != null) 
                                            && (string.IsNullOrEmpty(username.EffectiveValue) == false))) {
                                    return username.EffectiveValue.Trim().Equals(this.txtusername.Text.Trim(), global::System.StringComparison.OrdinalIgnoreCase);
                                }
                            }

                            return false;
                        }) == true)) {
                // Thrown before any field is built, so the list is left unchanged.
                throw new global::System.Exception(global::Resources.Translation.ExceptionUserAlreadyExist);
            }

            // create pop3 download account setting field
            global::TaldaTec.TorlaNor.Config.TorlaNorUser user = new global::TaldaTec.TorlaNor.Config.TorlaNorUser("temp");
            // Each save takes a fresh setting field from a new "temp" user, so the entry added to
            // the list is a separate object with default values for anything the form does not
            // set.
            global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<global::System.Collections.Generic.Dictionary<string, object>> pop3 = user.Settings.GetPOP3Download();
            global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool> en = pop3.EffectiveValue["POP3 Download Account Enabled"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool>;
            global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string> un = pop3.EffectiveValue["POP3 Download Account Username"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string>;
            global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string> pwd = pop3.EffectiveValue["POP3 Download Account Password"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string>;
            global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string> sr = pop3.EffectiveValue["POP3 Download Account Server"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string>;
            global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<ushort> port = pop3.EffectiveValue["POP3 Download Account Port"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<ushort>;
            global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool> ssl = pop3.EffectiveValue["POP3 Download Account SSL"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool>;
            global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> doption = pop3.EffectiveValue["POP3 Download Account Delete Option"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte>;
            global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool> parseheaders = pop3.EffectiveValue["POP3 Download Account Parse Headers"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool>;
            global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string> desc = pop3.EffectiveValue["POP3 Download Account Description"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<string>;
            global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<ushort> days = pop3.EffectiveValue["POP3 Download Account Delete After No. Of Days"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<ushort>;
            global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> ignrorecerterrorvalid = pop3.EffectiveValue["POP3 Download Account Ignore Cert Error"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte>;
            global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool> dropnonlocalrecipients = pop3.EffectiveValue["POP3 Download Account Parse Drop Non Local Recipients"] as global::TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool>;

            // Assign data
            en.SettingValue = this.chk1.Checked;
            // Username and server are trimmed, but the password is kept exactly as typed,
            // including spaces.
            un.SettingValue = this.txtusername.Text.Trim();
            pwd.SettingValue = this.txtpwd.Text;
            sr.SettingValue = this.txtserver.Text.Trim();
            // Non-numeric text or a value above 65535 throws here; the catch shows the message,
            // and nothing has been added to the list yet.
            port.SettingValue = global::System.Convert.ToUInt16(this.txtport.Text);
            ssl.SettingValue = this.chk2.Checked;
            // If no radio is checked, the delete option keeps its default from GetPOP3Download.
            if ((this.opt1.Checked == true)) {
                doption.SettingValue = 1;
            }
            if ((this.opt2.Checked == true)) {
                doption.SettingValue = 2;
                // Days are set only for option 2; for options 1 and 3 the default day count stays.
                // CheckOption fails validation when opt2 is checked and txtday has no value.
                days.SettingValue = global::System.Convert.ToUInt16(this.txtday.Text);
            }
            if ((this.opt3.Checked == true)) {
                doption.SettingValue = 3;
            }
            parseheaders.SettingValue = this.chk3.Checked;
            desc.SettingValue = this.txtdesc.Text.Trim();
            // SelectedIndex -1 (no selection) or above 255 makes Convert.ToByte throw
            // OverflowException, which the catch below reports.
            ignrorecerterrorvalid.SettingValue = global::System.Convert.ToByte(this.DropDownIgnoreCertError.SelectedIndex);
            dropnonlocalrecipients.SettingValue = this.chk4.Checked;

            // Add to list
            pop3list.Add(pop3);

            // Store to session.
            this.Session["POP3Download"] = pop3list;

            // Queued only on success; the client script is told to close the window and rebind
            // with the argument 'navigateToInserted'.
            this.RadAjaxManager1.ResponseScripts.Add("CloseAndRebind(\'navigateToInserted\');");
        }
        catch (global::System.Exception ex) {
            // Every failure inside the try, including the duplicate-username and missing-session
            // cases, ends here. The message passes through WebAdmin_Utility.FormatMessage and is
            // placed in a double-quoted script string.
            this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", global::WebAdmin_Utility.FormatMessage(ex.Message)));
            return;
        }
    }

    /// <summary>
    /// CheckOption(object source, ServerValidateEventArgs args) Method.
    /// </summary>
    protected void CheckOption(object source, global::System.Web.UI.WebControls.ServerValidateEventArgs args) {
        // The day count is required only when opt2 is checked. For example, opt2 checked with an
        // empty txtday sets IsValid false, while opt1 or opt3 passes whatever txtday holds.
        if ((this.opt2.Checked == true)) {
            if ((this.txtday.Value.HasValue == false)) {
                args.IsValid = false;
                return;
            }
        }

        args.IsValid = true;
    }
}
