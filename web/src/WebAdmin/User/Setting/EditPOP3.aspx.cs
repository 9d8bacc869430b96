/*
 * Lets an administrator edit one POP3 download account held in the session's "POP3Download" list.
 * On first load the domain, account name and user name come from the query string and are kept in
 * ViewState, and SetData fills the form from the list entry whose username matches. On save,
 * cmdsave_Click looks up the same entry again, rejects a new username already used by another
 * entry, builds a fresh setting from the form and puts it in the entry's list slot. The page
 * writes only to that session list, and it tells the browser what to do next through ShowError or
 * CloseAndRebind scripts.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using TaldaTec.TorlaNor.Config;

using Resources;
using Telerik.Web.UI;

public class WebAdmin_User_Setting_EditPOP3 : CommonPage
{
    #region Controls

    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected CheckBox chk1;
    protected System.Web.UI.WebControls.Image im1;
    protected TextBox txtusername;
    protected RequiredFieldValidator usernameRequired;
    protected System.Web.UI.WebControls.Image im2;
    protected TextBox txtpwd;
    protected RequiredFieldValidator pwdRequired;
    protected System.Web.UI.WebControls.Image im3;
    protected TextBox txtserver;
    protected RequiredFieldValidator serverRequired;
    protected System.Web.UI.WebControls.Image im4;
    protected RadNumericTextBox txtport;
    protected System.Web.UI.WebControls.Image im5;
    protected CheckBox chk2;
    protected System.Web.UI.WebControls.Image im6;
    protected RadComboBox DropDownIgnoreCertError;
    protected System.Web.UI.WebControls.Image im11;
    protected System.Web.UI.WebControls.Image im7;
    protected RadioButton opt1;
    protected HtmlGenericControl lblopt1;
    protected RadioButton opt2;
    protected RadNumericTextBox txtday;
    protected CustomValidator daysRequired;
    protected System.Web.UI.WebControls.Image im10;
    protected RadioButton opt3;
    protected HtmlGenericControl lblopt3;
    protected CheckBox chk3;
    protected System.Web.UI.WebControls.Image im8;
    protected CheckBox chk4;
    protected System.Web.UI.WebControls.Image im12;
    protected System.Web.UI.WebControls.Image im9;
    protected TextBox txtdesc;
    protected Button cmdsave;
    protected HtmlInputButton cmdcancel;
    protected ValidationSummary vs;
    protected RadAjaxManager RadAjaxManager1;
    protected RadWindowManager Singleton;
    protected ASP.webadmin_control_settingdescinfo_ascx sdesc1;
    protected RadToolTip tt1;
    protected ASP.webadmin_control_settingdescinfo_ascx sdesc2;
    protected RadToolTip tt2;
    protected ASP.webadmin_control_settingdescinfo_ascx sdesc3;
    protected RadToolTip tt3;
    protected ASP.webadmin_control_settingdescinfo_ascx sdesc4;
    protected RadToolTip tt4;
    protected ASP.webadmin_control_settingdescinfo_ascx sdesc5;
    protected RadToolTip tt5;
    protected ASP.webadmin_control_settingdescinfo_ascx sdesc6;
    protected RadToolTip tt6;
    protected ASP.webadmin_control_settingdescinfo_ascx sdesc7;
    protected RadToolTip tt7;
    protected ASP.webadmin_control_settingdescinfo_ascx sdesc8;
    protected RadToolTip tt8;
    protected ASP.webadmin_control_settingdescinfo_ascx sdesc9;
    protected RadToolTip tt9;
    protected ASP.webadmin_control_settingdescinfo_ascx sdesc10;
    protected RadToolTip tt10;
    protected ASP.webadmin_control_settingdescinfo_ascx sdesc11;
    protected RadToolTip tt11;
    protected ASP.webadmin_control_settingdescinfo_ascx sdesc12;
    protected RadToolTip tt12;
    protected HtmlForm form1;

    #endregion

    #region Properties

    /// <summary>
    /// Gives the request's profile as the typed DefaultProfile; the cast fails if Context.Profile
    /// is some other type.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)Context.Profile;
        }
    }

    protected new ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)Context.ApplicationInstance;
        }
    }

    #endregion

    #region Page Events

    /// <summary>
    /// Only the first request sets up the page; on postbacks the ViewState keys and control values
    /// carry over unchanged.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // All three delete-option radios call the same client function, which decides whether
            // the day-count box can be used.
            opt1.Attributes.Add("onclick", "CheckDelOption()");
            opt2.Attributes.Add("onclick", "CheckDelOption()");
            opt3.Attributes.Add("onclick", "CheckDelOption()");

            string domain = Request.QueryString["domain"];
            string accName = Request.QueryString["accName"];
            string userName = Request.QueryString["userName"];

            // ViewState keeps these values for the save postback, where their absence is reported
            // as domain, user or POP3 user not found.
            ViewState["domain"] = domain;
            ViewState["accountName"] = accName;
            ViewState["userName"] = userName;

            // The combo box items must be loaded before SetData, because SetData picks the
            // selected item by index.
            WebAdmin_Setting.LoadIgnoreCertErrorOption(DropDownIgnoreCertError);

            SetData();
        }
    }

    #endregion

    #region Common

    /// <summary>
    /// Fills every control from the matching session entry. If a key is missing, no entry matches
    /// or anything throws, it returns quietly, and the controls keep their markup values or
    /// whatever was set before the failure.
    /// </summary>
    private void SetData()
    {
        // Sanity checks
        if ((ViewState["domain"] == null) || (ViewState["accountName"] == null) || (ViewState["userName"] == null) || (Session["POP3Download"] == null))
        {
            return;
        }

        // Get user

        try
        {
            List<TorlaNorSettingField<Dictionary<string, object>>> pop3s = Session["POP3Download"] as List<TorlaNorSettingField<Dictionary<string, object>>>;

            string userName = ViewState["userName"].ToString();

            // The match skips null entries and entries with no username or an empty one, and
            // ignores case without trimming, so a query userName of "bob" finds a stored "Bob" but
            // not "bob ".
            TorlaNorSettingField<Dictionary<string, object>> pop3 = pop3s.Find(el =>
                {
                    if ((el != null) && ((el.EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>) != null) && (!string.IsNullOrEmpty(((TorlaNorSettingField<string>)el.EffectiveValue["POP3 Download Account Username"]).EffectiveValue)))
                    {
                        return ((TorlaNorSettingField<string>)el.EffectiveValue["POP3 Download Account Username"]).EffectiveValue.Equals(userName, StringComparison.OrdinalIgnoreCase);
                    }
                    return false;
                });

            if (pop3 == null)
            {
                return;
            }

            // Each "as" cast gives null if a key holds another field type, and the first use of
            // that null field throws into the empty catch.
            TorlaNorSettingField<bool> enabled = pop3.EffectiveValue["POP3 Download Account Enabled"] as TorlaNorSettingField<bool>;

            TorlaNorSettingField<string> username = pop3.EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>;

            TorlaNorSettingField<string> password = pop3.EffectiveValue["POP3 Download Account Password"] as TorlaNorSettingField<string>;

            TorlaNorSettingField<string> server = pop3.EffectiveValue["POP3 Download Account Server"] as TorlaNorSettingField<string>;

            TorlaNorSettingField<ushort> port = pop3.EffectiveValue["POP3 Download Account Port"] as TorlaNorSettingField<ushort>;

            TorlaNorSettingField<bool> ssl = pop3.EffectiveValue["POP3 Download Account SSL"] as TorlaNorSettingField<bool>;

            TorlaNorSettingField<byte> deloption = pop3.EffectiveValue["POP3 Download Account Delete Option"] as TorlaNorSettingField<byte>;

            TorlaNorSettingField<bool> parse_headers = pop3.EffectiveValue["POP3 Download Account Parse Headers"] as TorlaNorSettingField<bool>;

            TorlaNorSettingField<string> description = pop3.EffectiveValue["POP3 Download Account Description"] as TorlaNorSettingField<string>;

            TorlaNorSettingField<ushort> delnoofdays = pop3.EffectiveValue["POP3 Download Account Delete After No. Of Days"] as TorlaNorSettingField<ushort>;

            TorlaNorSettingField<byte> ignorecerterrors = pop3.EffectiveValue["POP3 Download Account Ignore Cert Error"] as TorlaNorSettingField<byte>;

            TorlaNorSettingField<bool> parsedroprecipients = pop3.EffectiveValue["POP3 Download Account Parse Drop Non Local Recipients"] as TorlaNorSettingField<bool>;

            // Each description control is given the field with its matching type parameter, such
            // as ushort for the port and byte for the delete option.
            sdesc1.SetDescription<bool>(enabled);

            sdesc2.SetDescription<string>(username);

            sdesc3.SetDescription<string>(password);

            sdesc4.SetDescription<string>(server);

            sdesc5.SetDescription<ushort>(port);

            sdesc6.SetDescription<bool>(ssl);

            sdesc7.SetDescription<byte>(deloption);

            sdesc8.SetDescription<bool>(parse_headers);

            sdesc9.SetDescription<string>(description);

            sdesc10.SetDescription<ushort>(delnoofdays);

            sdesc11.SetDescription<byte>(ignorecerterrors);

            sdesc12.SetDescription<bool>(parsedroprecipients);

            chk1.Checked = enabled.EffectiveValue;

            txtusername.Text = username.EffectiveValue;

            // Both the value attribute and Text are set, because a TextBox in password mode
            // renders only the attribute, so the stored password still shows in the box.
            txtpwd.Attributes["value"] = password.EffectiveValue;
            txtpwd.Text = password.EffectiveValue;

            txtserver.Text = server.EffectiveValue;

            // The port is a ushort, so the box gets a value from 0 to 65535 as text.
            txtport.Text =  port.EffectiveValue.ToString();

            chk2.Checked = ssl.EffectiveValue;

            // The stored option is 1, 2 or 3; any other value leaves the markup's first option checked.
            if (deloption.EffectiveValue == 1)
            {
                opt1.Checked = true;
            }

            if (deloption.EffectiveValue == 2)
            {
                opt2.Checked = true;
            }

            if (deloption.EffectiveValue == 3)
            {
                opt3.Checked = true;
            }

            chk3.Checked = parse_headers.EffectiveValue;

            txtdesc.Text = description.EffectiveValue;

            // The stored day count is shown for every option, but it can only be edited while
            // option 2 is checked.
            txtday.Text = delnoofdays.EffectiveValue.ToString();

            txtday.Enabled = opt2.Checked;

            // The stored byte is used as a position among the combo box items, so 2 selects the
            // third item; save turns the selected index back into a byte the same way.
            DropDownIgnoreCertError.SelectedIndex = (int)(ignorecerterrors.EffectiveValue);

            chk4.Checked = parsedroprecipients.EffectiveValue;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Checks the "gu" validation group, the ViewState keys and the session list in that order,
    /// then rebuilds the entry from the form. Any exception inside the try, such as a bad number or
    /// a taken username, becomes a ShowError call with the formatted message.
    /// </summary>
    protected void cmdsave_Click(object sender, EventArgs e)
    {
        Validate("gu");

        if (!IsValid)
        {
            return;
        }

        if (ViewState["domain"] == null)
        {
            // The resource text is placed between single quotes in the script.
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }

        if (ViewState["accountName"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionUserNotFound + "');");
            return;
        }

        if ((ViewState["userName"] == null) || (Session["POP3Download"] == null))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionPop3UserNotFound + "');");
            return;
        }

        try
        {
            List<TorlaNorSettingField<Dictionary<string, object>>> pop3s = Session["POP3Download"] as List<TorlaNorSettingField<Dictionary<string, object>>>;

            string userName = ViewState["userName"].ToString();

            // Uses the same match rule as SetData, so the slot replaced here is the entry that was
            // loaded for editing.
            int index = pop3s.FindIndex(el =>
                {
                    if ((el != null) && ((el.EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>) != null) && (!string.IsNullOrEmpty(((TorlaNorSettingField<string>)el.EffectiveValue["POP3 Download Account Username"]).EffectiveValue)))
                    {
                        return ((TorlaNorSettingField<string>)el.EffectiveValue["POP3 Download Account Username"]).EffectiveValue.Equals(userName, StringComparison.OrdinalIgnoreCase);
                    }
                    return false;
                });

            if (index < 0)
            {
                throw new Exception(Resources.Translation.ExceptionPop3UserNotFound);
            }

            // Prevent adding multiple POP3 download accounts with the same username

            if (!userName.Trim().Equals(txtusername.Text.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                if (pop3s.Exists(el => 
                    {
                        if ((el != null) && ((el.EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>) != null) && (!string.IsNullOrEmpty(((TorlaNorSettingField<string>)el.EffectiveValue["POP3 Download Account Username"]).EffectiveValue)))
                        {
                            return ((TorlaNorSettingField<string>)el.EffectiveValue["POP3 Download Account Username"]).EffectiveValue.Trim().Equals(txtusername.Text.Trim(), StringComparison.OrdinalIgnoreCase);
                        }
                        return false;
                    }))
                {
                    throw new Exception(Resources.Translation.ExceptionUserAlreadyExist);
                }
            }

            // A throwaway user is created only to get a new POP3 download setting whose fields are
            // then filled from the form.
            TorlaNorUser tempUser = new TorlaNorUser("temp");

            TorlaNorSettingField<Dictionary<string, object>> setting = tempUser.Settings.GetPOP3Download();

            TorlaNorSettingField<bool> enabled = setting.EffectiveValue["POP3 Download Account Enabled"] as TorlaNorSettingField<bool>;

            TorlaNorSettingField<string> username = setting.EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>;

            TorlaNorSettingField<string> password = setting.EffectiveValue["POP3 Download Account Password"] as TorlaNorSettingField<string>;

            TorlaNorSettingField<string> server = setting.EffectiveValue["POP3 Download Account Server"] as TorlaNorSettingField<string>;

            TorlaNorSettingField<ushort> port = setting.EffectiveValue["POP3 Download Account Port"] as TorlaNorSettingField<ushort>;

            TorlaNorSettingField<bool> ssl = setting.EffectiveValue["POP3 Download Account SSL"] as TorlaNorSettingField<bool>;

            TorlaNorSettingField<byte> deleteoption = setting.EffectiveValue["POP3 Download Account Delete Option"] as TorlaNorSettingField<byte>;

            TorlaNorSettingField<bool> parsehdrs = setting.EffectiveValue["POP3 Download Account Parse Headers"] as TorlaNorSettingField<bool>;

            TorlaNorSettingField<string> description = setting.EffectiveValue["POP3 Download Account Description"] as TorlaNorSettingField<string>;

            TorlaNorSettingField<ushort> delnoofdays = setting.EffectiveValue["POP3 Download Account Delete After No. Of Days"] as TorlaNorSettingField<ushort>;

            TorlaNorSettingField<byte> ignorecerterrors = setting.EffectiveValue["POP3 Download Account Ignore Cert Error"] as TorlaNorSettingField<byte>;

            TorlaNorSettingField<bool> parsedroprecipients = setting.EffectiveValue["POP3 Download Account Parse Drop Non Local Recipients"] as TorlaNorSettingField<bool>;

            enabled.SettingValue = chk1.Checked;

            username.SettingValue = txtusername.Text.Trim();
            
            password.SettingValue = txtpwd.Text;

            server.SettingValue = txtserver.Text.Trim();

            // Convert.ToUInt16 throws on empty or non-numeric text and on values above 65535; for
            // example "70000" raises an OverflowException, which ends up in ShowError.
            port.SettingValue = Convert.ToUInt16(txtport.Text);

            ssl.SettingValue = chk2.Checked;

            // At most one radio is checked, so only one of these blocks sets the option. The day
            // count is read only for option 2; for the other options the new setting keeps the day
            // count it was created with.
            if (opt1.Checked)
            {
                deleteoption.SettingValue = 1;
            }

            if (opt2.Checked)
            {
                deleteoption.SettingValue = 2;

                delnoofdays.SettingValue = Convert.ToUInt16(txtday.Text);
            }

            if (opt3.Checked)
            {
                deleteoption.SettingValue = 3;
            }

            parsehdrs.SettingValue = chk3.Checked;

            description.SettingValue = txtdesc.Text.Trim();

            // The selected index becomes the stored byte, matching the index assignment in
            // SetData.
            ignorecerterrors.SettingValue = Convert.ToByte(DropDownIgnoreCertError.SelectedIndex);

            parsedroprecipients.SettingValue = chk4.Checked;

            // The whole entry is replaced, so any field not assigned above holds the new setting's
            // value and not the old entry's.
            pop3s[index] = setting;

            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Server validator for the day count: fails only when option 2 is checked and the numeric box
    /// has no value, for example when it is empty; with options 1 or 3 the box is not checked.
    /// </summary>
    protected void CheckOption(object source, ServerValidateEventArgs args)
    {
        if (opt2.Checked)
        {
            if (txtday.Value == null)
            {
                args.IsValid = false;
                return;
            }
        }

        args.IsValid = true;
    }

    #endregion
}
