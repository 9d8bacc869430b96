/*
 * Shows and saves one user's mail forwarding settings: whether forwarding is on, the target
 * address text, and whether a copy is kept. On the first request SetData reads the user's
 * "Forwarding" setting group and fills the controls, disabling them when the group is locked or
 * forwarding is off. An AJAX request with argument "SaveCurrent" runs validation group "gu", then
 * SaveForwarding copies the posted values into the setting fields and saves them. SetData then
 * runs again so the page reflects the stored result. If applying or saving fails, the earlier
 * values are restored and an error script is sent to the browser.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;
using System.Web.SessionState;

public partial class WebMail_Setting_Forwarding : WebMail_Page, IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Controls are filled only on the first request, so on postbacks the values the user
        // posted are not overwritten.
        if (!IsPostBack)
            SetData();
    }

    private void SetData()
    {

        TaldaTec.TorlaNor.Config.TorlaNorUser objUser = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        // With no matching user the page is left unfilled and no error is shown.
        if (objUser == null)
            return;


        WebMail_Session.SetSessionRefType<String>("SettingPage", "Forwarding", GetImpersonateParam());


        TaldaTec.TorlaNor.Config.TorlaNorSettingField<Dictionary<string, object>> objSetting = ((TorlaNorSettings)objUser.Settings).GetSettingField<Dictionary<string, object>>("Forwarding");
        // Each of the three keys must hold a field of the cast type; otherwise `as` yields null
        // and the reads below throw.
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool> objEnabled = objSetting.EffectiveValue["Forwarding Enabled"] as TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool>;
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<string> objAddress = objSetting.EffectiveValue["Forwarding Address"] as TaldaTec.TorlaNor.Config.TorlaNorSettingField<string>;
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool> objKeep = objSetting.EffectiveValue["Forwarding Leave Copy"] as TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool>;

        maincontainer.Visible = objSetting.Visible;
        maincontainer.Disabled = objSetting.Locked;
        // The first toolbar item works only when the group is both visible and unlocked.
        stoolmain.Items[0].Enabled = objSetting.Visible && !objSetting.Locked;

        if (!objSetting.Visible)
            return;

        //##################################################################################################################
        chkforward.Checked = objEnabled.EffectiveValue;
        // The hidden inputs mirror the checkbox state as "checked" or null, and ChangeSetting
        // reads these rather than the checkboxes.
        chkforward_hiddeninp.Value = chkforward.Checked ? "checked" : null;
        chkforward.Disabled = objSetting.Locked;
        lblchkforward.Disabled = objSetting.Locked;
        txtforward.Text = objAddress.EffectiveValue;
        // The address is editable only when the group is unlocked and forwarding is on. For
        // example, unlocked with forwarding off leaves it disabled.
        txtforward.Enabled = !objSetting.Locked && objEnabled.EffectiveValue;

        chkleavecopy.Checked = objKeep.EffectiveValue;
        chkleavecopy_hiddeninp.Value = chkleavecopy.Checked ? "checked" : null;
        chkleavecopy.Disabled = objSetting.Locked || !objEnabled.EffectiveValue;
        lblchkleavecopy.Disabled = objSetting.Locked || !objEnabled.EffectiveValue;


        //##################################################################################################################
        sinfo1.SetSetting(objSetting);
        sinfo1.EnableInheriting = false;

        sdesc1.SetDescription(objEnabled);
        sdesc2.SetDescription(objAddress);
        sdesc3.SetDescription(objKeep);
    }


    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty argument is ignored. After the user lookup, any argument other than
        // "SaveCurrent" does nothing.
        if (string.IsNullOrEmpty(e.Argument))
            return;

        TaldaTec.TorlaNor.Config.TorlaNorUser objUser = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        if (objUser == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionUserNotFound + "');");
            return;
        }

        if (e.Argument == "SaveCurrent")
        {
            // Only validators in group "gu" run. If any fails, nothing is saved and the posted
            // values stay on the page.
            Validate("gu");
            if (!IsValid)
                return;

            SaveForwarding(objUser);
            SetData();
        }
    }


    //##################################################################################################################
    private void SaveForwarding(TaldaTec.TorlaNor.Config.TorlaNorUser user)
    {
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<Dictionary<string, object>> objSetting = ((TorlaNorSettings)user.Settings).GetSettingField<Dictionary<string, object>>("Forwarding");
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool> objEnabled = objSetting.EffectiveValue["Forwarding Enabled"] as TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool>;
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<string> objAddress = objSetting.EffectiveValue["Forwarding Address"] as TaldaTec.TorlaNor.Config.TorlaNorSettingField<string>;
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool> objKeep = objSetting.EffectiveValue["Forwarding Leave Copy"] as TaldaTec.TorlaNor.Config.TorlaNorSettingField<bool>;

        // SettingValue is captured here so RestoreSetting can put the in-memory fields back if
        // applying or saving throws.
        bool tmp1 = objEnabled.SettingValue;
        string tmp2 = objAddress.SettingValue;
        bool tmp3 = objKeep.SettingValue;

        try
        {
            ChangeSetting(objSetting, sinfo1,
                objEnabled,
                objAddress,
                objKeep);

            // A false result from Save is turned into an exception, so it takes the same
            // restore-and-report path as a thrown error.
            bool val = ((TorlaNorSettings)user.Settings).Save();
            if (val)
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            else
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
        }
        catch (Exception ex)
        {
            RestoreSetting(objSetting, objEnabled,
                objAddress,
                objKeep,
                tmp1, tmp2, tmp3);
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Does nothing when the group is locked. If the default option is checked, the group is reset:
    /// forwarding off, no address, no copy. Otherwise, when overriding or inheriting, it writes the
    /// posted values. When forwarding is unchecked, only the enabled flag changes, and the address
    /// and keep-copy keep their old values.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebMail_Control_SettingInfo sinfo,
        TorlaNorSettingField<bool> s1, TorlaNorSettingField<string> s2, TorlaNorSettingField<bool> s3)
    {
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s1.SetDefault(false);
                    s2.SetDefault(null);
                    s3.SetDefault(false);
                }
                else if (sinfo.OverridingOrInheriting)
                {
                    s1.SettingValue = chkforward_hiddeninp.Value == "checked";

                    if (chkforward_hiddeninp.Value == "checked")
                    {
                        // An empty text box is stored as null rather than as an empty string.
                        s2.SettingValue = string.IsNullOrEmpty(txtforward.Text) ? null : txtforward.Text;
                        s3.SettingValue = chkleavecopy_hiddeninp.Value == "checked";
                    }
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    private void RestoreSetting<T>(TorlaNorSettingField<T> s, TorlaNorSettingField<bool> s1, TorlaNorSettingField<string> s2, TorlaNorSettingField<bool> s3, bool tmp1, string tmp2, bool tmp3)
    {
        try
        {
            if (!s.Locked)
            {
                // This tests the field's own OverridingOrInheriting flag, not the control's, so a
                // reset taken through the default branch is not undone here.
                if (s.OverridingOrInheriting)
                {
                    s1.SettingValue = tmp1;
                    s2.SettingValue = tmp2;
                    s3.SettingValue = tmp3;
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// This is the required check used while forwarding is checked. Empty or whitespace-only text
    /// fails, so "   " is invalid.
    /// </summary>
    protected void ValidateEmail(object source, ServerValidateEventArgs args)
    {
        if (chkforward.Checked)
        {
            if (string.IsNullOrEmpty(txtforward.Text))
            {
                args.IsValid = false;
                return;
            }

            if (string.IsNullOrEmpty(txtforward.Text.Trim()))
            {
                args.IsValid = false;
                return;
            }

            args.IsValid = true;
        }
        else
            args.IsValid = true;
    }

    /// <summary>
    /// This is the format check. Empty text passes here, leaving the required check to
    /// ValidateEmail.
    /// </summary>
    protected void ValidateEmails(object source, ServerValidateEventArgs args)
    {
        if (chkforward.Checked)
        {
            if (string.IsNullOrEmpty(txtforward.Text))
            {
                args.IsValid = true;
                return;
            }

            if (string.IsNullOrEmpty(txtforward.Text.Trim()))
            {
                args.IsValid = true;
                return;
            }

            string[] arremail = txtforward.Text.Replace(',', ';').Split(';');
            if (arremail == null)
            {
                args.IsValid = true;
                return;
            }
            bool isvalid = true;
            for (int i = 0; i < arremail.Length; i++)
            {
                // Empty entries, such as one left by a trailing separator, are skipped. Other
                // entries are trimmed before the check, and the loop stops at the first invalid
                // address.
                if (!string.IsNullOrEmpty(arremail[i]))
                    if (!WebMail_CommonFunctions.IsValidEmail(arremail[i].Trim()))
                    {
                        isvalid = false;
                        break;
                    }
            }

            args.IsValid = isvalid;
        }
        else
            args.IsValid = true;
    }
}
