/*
 * Edits one POP3 download account taken from the session list stored under POP3Download for the
 * current impersonation context. The account is picked by the userName query value, which is saved
 * in ViewState on first load and matched case-insensitively against each entry's username field.
 * SetData copies that entry's twelve setting fields into the form and its description controls.
 * cmdsave_Click validates the input, refuses a rename to a username another entry already uses,
 * and writes the form values into the same field objects through SettingValue. Every failure,
 * including bad numeric input, is shown through ShowError, and success calls CloseAndRebind.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using TaldaTec.TorlaNor.Config;

public partial class WebMail_Setting_EditPOP3 : WebMail_Page
{
    /// <summary>
    /// Session key for the list of POP3 account entries. Each entry is a dictionary of setting
    /// fields, keyed by the display names read below.
    /// </summary>
    private const string POP3Download = "POP3Download";

    #region Event handler

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // All three delete options run the client-side CheckDelOption when clicked. They are
            // wired only on the first load.
            opt1.Attributes.Add("onclick", "CheckDelOption()");
            opt2.Attributes.Add("onclick", "CheckDelOption()");
            opt3.Attributes.Add("onclick", "CheckDelOption()");

            string userName = Request.QueryString["userName"];

            // Kept in ViewState so that the postback save still knows which account is being
            // edited after the query string is no longer read.
            ViewState["userName"] = userName;

            WebAdmin_Setting.LoadIgnoreCertErrorOption(DropDownIgnoreCertError);
            SetData();
        }
    }

    #endregion

    #region Method

    private void SetData()
    {
        string impersonateUser = GetImpersonateParam();
        // Without a target username or a session list there is nothing to show, and the form stays
        // blank.
        if (ViewState["userName"] == null || WebMail_Session.GetSessionRefType<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3Download, impersonateUser) == null)
        {
            return;
        }

        try
        {
            #region Get from configuration

            List<TorlaNorSettingField<Dictionary<string, object>>> pop3list = WebMail_Session.GetSessionRefType<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3Download, impersonateUser);
            string username = ViewState["userName"].ToString();
            // Entries that are null, or whose username field is missing or empty, never match. The
            // comparison ignores case, so a query value of "Bob" finds an entry stored as "bob".
            TorlaNorSettingField<Dictionary<string, object>> pop3 = pop3list.Find(
                delegate(TorlaNorSettingField<Dictionary<string, object>> e)
                {
                    if (e != null)
                    {
                        var userField = e.EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>;
                        if (userField != null && !string.IsNullOrEmpty(userField.EffectiveValue))
                        {
                            return userField.EffectiveValue.Equals(username, StringComparison.OrdinalIgnoreCase);
                        }
                    }
                    return false;
                }
            );

            if (pop3 == null)
            {
                return;
            }

            // Each lookup uses as, so a key whose value has a different field type gives null. The
            // dereferences below would then throw and be swallowed by the catch, which leaves the
            // form partly filled.
            var enable = pop3.EffectiveValue["POP3 Download Account Enabled"] as TorlaNorSettingField<bool>;
            var user = pop3.EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>;
            var pwd = pop3.EffectiveValue["POP3 Download Account Password"] as TorlaNorSettingField<string>;
            var svr = pop3.EffectiveValue["POP3 Download Account Server"] as TorlaNorSettingField<string>;
            var port = pop3.EffectiveValue["POP3 Download Account Port"] as TorlaNorSettingField<ushort>;
            var ssl = pop3.EffectiveValue["POP3 Download Account SSL"] as TorlaNorSettingField<bool>;
            var deletepop = pop3.EffectiveValue["POP3 Download Account Delete Option"] as TorlaNorSettingField<byte>;
            var parsehdrs = pop3.EffectiveValue["POP3 Download Account Parse Headers"] as TorlaNorSettingField<bool>;
            var desc = pop3.EffectiveValue["POP3 Download Account Description"] as TorlaNorSettingField<string>;
            var deletedays = pop3.EffectiveValue["POP3 Download Account Delete After No. Of Days"] as TorlaNorSettingField<ushort>;
            var ignoreerror = pop3.EffectiveValue["POP3 Download Account Ignore Cert Error"] as TorlaNorSettingField<byte>;
            var dropnonlocalrcpt = pop3.EffectiveValue["POP3 Download Account Parse Drop Non Local Recipients"] as TorlaNorSettingField<bool>;

            sdesc1.SetDescription(enable);
            sdesc2.SetDescription(user);
            sdesc3.SetDescription(pwd);
            sdesc4.SetDescription(svr);
            sdesc5.SetDescription(port);
            sdesc6.SetDescription(ssl);
            sdesc7.SetDescription(deletepop);
            sdesc8.SetDescription(parsehdrs);
            sdesc9.SetDescription(desc);
            sdesc10.SetDescription(deletedays);
            sdesc11.SetDescription(ignoreerror);
            sdesc12.SetDescription(dropnonlocalrcpt);

            #endregion

            chk1.Checked = enable.EffectiveValue;
            txtusername.Text = user.EffectiveValue;
            // The value attribute is set as well as Text because a password-mode TextBox does not
            // render its Text, so this lets the stored password appear in the field.
            txtpwd.Attributes["value"] = pwd.EffectiveValue;
            txtpwd.Text = pwd.EffectiveValue;
            txtserver.Text = svr.EffectiveValue;
            txtport.Text = port.EffectiveValue.ToString();
            chk2.Checked = ssl.EffectiveValue;

            // The stored option is 1, 2 or 3, which selects opt1, opt2 or opt3. Any other value
            // leaves all three unchecked.
            if (deletepop.EffectiveValue == 1)
            {
                opt1.Checked = true;
            }

            if (deletepop.EffectiveValue == 2)
            {
                opt2.Checked = true;
            }

            if (deletepop.EffectiveValue == 3)
            {
                opt3.Checked = true;
            }

            chk3.Checked = parsehdrs.EffectiveValue;
            txtdesc.Text = desc.EffectiveValue;
            txtday.Text = deletedays.EffectiveValue.ToString();
            // The day count can be edited only when option 2 is chosen.
            txtday.Enabled = opt2.Checked;
            // The stored byte is used directly as the item position in the dropdown. The save
            // converts SelectedIndex back, so the item order filled by LoadIgnoreCertErrorOption
            // must match the stored values.
            DropDownIgnoreCertError.SelectedIndex = ignoreerror.EffectiveValue;
            chk4.Checked = dropnonlocalrcpt.EffectiveValue;
        }
        catch (Exception)
        {
            return;
        }
    }

    #endregion

    #region Control event handler

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        // Only validators in the "gu" group run, which includes CheckOption below.
        Validate("gu");

        if (!IsValid)
        {
            return;
        }

        string impersonateUser = GetImpersonateParam();
        if (ViewState["userName"] == null || WebMail_Session.GetSessionRefType<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3Download, impersonateUser) == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ErrMsgUpdatedFailed + "');");

            return;
        }

        try
        {
            #region Get from configuration

            List<TorlaNorSettingField<Dictionary<string, object>>> pop3list = WebMail_Session.GetSessionRefType<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3Download, impersonateUser);
            string username = ViewState["userName"].ToString();
            TorlaNorSettingField<Dictionary<string, object>> pop3 = pop3list.Find(
                delegate(TorlaNorSettingField<Dictionary<string, object>> el)
                {
                    if (el != null)
                    {
                        var field = el.EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>;
                        if (field != null && !string.IsNullOrEmpty(field.EffectiveValue))
                        {
                            return field.EffectiveValue.Equals(username, StringComparison.OrdinalIgnoreCase);
                        }
                    }
                    return false;
                }
            );

            // At save time a missing entry is an error, while SetData silently shows nothing in
            // that case.
            if (pop3 == null)
            {
                throw new Exception(Resources.Translation.ExceptionPop3UserNotFound);
            }

            // The duplicate check runs only when the trimmed name actually changes. For example,
            // renaming "bob" to "alice" fails if another entry is named "Alice", but changing
            // "bob" to " BOB " skips the check.
            if (!username.Trim().Equals(txtusername.Text.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                if (pop3list.Exists(el =>
                    {
                        if (el != null)
                        {
                            var field = el.EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>;
                            if (field != null && !string.IsNullOrEmpty(field.EffectiveValue))
                            {
                                return field.EffectiveValue.Trim().Equals(txtusername.Text.Trim(), StringComparison.OrdinalIgnoreCase);
                            }
                        }
                        return false;
                    }
                ))
                {
                    throw new Exception(Resources.Translation.ExceptionUserNameExistAlready);
                }
            }

            var enable = pop3.EffectiveValue["POP3 Download Account Enabled"] as TorlaNorSettingField<bool>;
            var user = pop3.EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>;
            var pwd = pop3.EffectiveValue["POP3 Download Account Password"] as TorlaNorSettingField<string>;
            var svr = pop3.EffectiveValue["POP3 Download Account Server"] as TorlaNorSettingField<string>;
            var port = pop3.EffectiveValue["POP3 Download Account Port"] as TorlaNorSettingField<ushort>;
            var ssl = pop3.EffectiveValue["POP3 Download Account SSL"] as TorlaNorSettingField<bool>;
            var deletepop = pop3.EffectiveValue["POP3 Download Account Delete Option"] as TorlaNorSettingField<byte>;
            var parsehdrs = pop3.EffectiveValue["POP3 Download Account Parse Headers"] as TorlaNorSettingField<bool>;
            var desc = pop3.EffectiveValue["POP3 Download Account Description"] as TorlaNorSettingField<string>;
            var deletedays = pop3.EffectiveValue["POP3 Download Account Delete After No. Of Days"] as TorlaNorSettingField<ushort>;
            var ignoreerror = pop3.EffectiveValue["POP3 Download Account Ignore Cert Error"] as TorlaNorSettingField<byte>;
            var dropnonlocalrcpt = pop3.EffectiveValue["POP3 Download Account Parse Drop Non Local Recipients"] as TorlaNorSettingField<bool>;

            enable.SettingValue = chk1.Checked;
            user.SettingValue = txtusername.Text.Trim();
            pwd.SettingValue = txtpwd.Text;
            svr.SettingValue = txtserver.Text.Trim();
            // Convert.ToUInt16 throws on non-numeric text or on values outside 0 to 65535. For
            // example, "70000" raises OverflowException, and the catch reports it. Fields assigned
            // before that point keep their new values.
            port.SettingValue = Convert.ToUInt16(txtport.Text);
            ssl.SettingValue = chk2.Checked;

            if (opt1.Checked)
            {
                deletepop.SettingValue = 1;
            }

            // The day count is written only with option 2. Otherwise the stored count stays
            // unchanged.
            if (opt2.Checked)
            {
                deletepop.SettingValue = 2;
                deletedays.SettingValue = Convert.ToUInt16(txtday.Text);
            }

            if (opt3.Checked)
            {
                deletepop.SettingValue = 3;
            }

            parsehdrs.SettingValue = chk3.Checked;
            desc.SettingValue = txtdesc.Text.Trim();
            ignoreerror.SettingValue = Convert.ToByte(DropDownIgnoreCertError.SelectedIndex);
            dropnonlocalrcpt.SettingValue = chk4.Checked;

            #endregion

            // Tells the opening window to close this dialog and refresh its list.
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }
        catch (Exception ex)
        {
            // The exception message passes through WebAdmin_Utility.FormatMessage before it is
            // placed in the script string.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Fails validation only when option 2 is selected and the day box has no value. A day count
    /// with the other options is not checked.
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
