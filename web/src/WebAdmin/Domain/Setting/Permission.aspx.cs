/*
 * Code-behind for an admin page that shows and saves one domain's mail permission settings, with a
 * choice to copy the same edits to chosen domains or to every other domain. Page_Load checks that
 * the user may manage the domain and keeps the domain name and admin flag in ViewState; SetData
 * reads four setting fields and turns them into control states. RadAjaxManager1_AjaxRequest picks
 * a save path from the request argument and then reloads the controls. Each save path backs up a
 * field's value, override flag, lock, visibility and lock owner, and puts them back if writing or
 * Save fails. currStatus and currErr carry the result of the current domain's save into the
 * messages sent back to the browser.
 */
using System;
using System.Collections.Generic;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Domain_Setting_Permission : CommonPage
{
    /// <summary>
    /// Checks access on every request; the domain is taken from the query string only on first load
    /// and from ViewState after that.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // On postback the user is checked again against the domain kept in ViewState; Redirect
        // with true ends the response, so nothing below runs for a rejected user.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            // A missing query value leaves ViewState["domain"] null, and SetData then returns
            // without filling the controls.
            string tmpdomain = Request.QueryString["domain"];
            ViewState["domain"] = tmpdomain;

            bool isdomainadmin;
            // The out flag tells whether the user is a domain admin; it is kept in ViewState so
            // that SetData can turn off the Apply options for such users.
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, tmpdomain, out isdomainadmin))
            {
                Response.Redirect("~/Logout.aspx", true);
            }
            ViewState["isdomainadmin"] = isdomainadmin;

            SetData();
        }
    }

    /// <summary>
    /// Loads the domain and fills the radio lists, check boxes, text boxes and the four
    /// setting-info controls from the effective values. It returns silently, leaving the controls
    /// as they are, if ViewState is not yet set or the domain cannot be found.
    /// </summary>
    private void SetData()
    {
        // Both keys are set together in Page_Load, so a null here means the first load did not
        // complete.
        if (ViewState["domain"] == null || ViewState["isdomainadmin"] == null)
        {
            return;
        }
        TorlaNorDomainXML d = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString()); 
        if (d == null)
        {
            return;
        }        
        bool isdomainadmin = (bool)ViewState["isdomainadmin"];

        // Get settings(s)
        TorlaNorSettingField<byte> sendopt = d.Settings.GetSettingField<byte>("Permission Sending");
        // Both permission settings are bytes: the low two bits hold the mode and bits of value 4
        // and 8 drive the two extra check boxes.
        TorlaNorSettingField<byte> recvopt = d.Settings.GetSettingField<byte>("Permission Receiving");
        // The custom address settings are string lists, shown one entry per line in the text
        // boxes.
        TorlaNorSettingFieldStringList sendaddr = d.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Sending Custom Addresses");
        TorlaNorSettingFieldStringList recvaddr = d.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Receiving Custom Addresses");

        // sending option
        int iso = sendopt.EffectiveValue; 
        // Decodes the low two bits of the sending byte into the radio index; SavePermission writes
        // the index straight back into those bits. For example, a stored 10 (8 + 2) gives index 2
        // with chks2 ticked.
        if ((iso & 1) == 0 && (iso & 2) == 0)
        {
            RadioSendingOption.SelectedIndex = 0; // disabled
        }
        else if ((iso & 3) == 3)
        {
            // The check for both bits has to come before the single-bit checks; otherwise a value
            // of 3 would match the (iso & 1) test and show index 1.
            RadioSendingOption.SelectedIndex = 3; // enabled
        }
        else if ((iso & 1) == 1)
        {
            RadioSendingOption.SelectedIndex = 1; // domain only
        }
        else if ((iso & 2) == 2)
        {
            RadioSendingOption.SelectedIndex = 2; // custom addr
        }
        else
        {
            // Falls back to index 3 if none of the branches above apply.
            RadioSendingOption.SelectedIndex = 3;
        }

        // Bit 4 drives chks1 and bit 8 drives chks2. The hidden inputs are set to match because
        // the save methods read the hidden inputs, not the check boxes.
        chks1.Checked = !((iso & 4) == 0);
        chks1_hiddeninp.Value = chks1.Checked ? "checked" : null;
        chks2.Checked = !((iso & 8) == 0);
        chks2_hiddeninp.Value = chks2.Checked ? "checked" : null;

        // The controls can be edited only when the field is not locked and OverridingOrInheriting
        // is true; a locked field always turns them off.
        RadioSendingOption.Enabled = (!sendopt.Locked) ? (sendopt.OverridingOrInheriting) : false;
        chks1.Disabled = (sendopt.Locked) ? true : !(sendopt.OverridingOrInheriting);
        chks2.Disabled = (sendopt.Locked) ? true : !(sendopt.OverridingOrInheriting);

        // receiving option
        int iro = recvopt.EffectiveValue;
        // Same decoding as for sending, applied to the receiving byte: mode from the low two bits,
        // and the check boxes from the bits of value 4 and 8.
        if ((iro & 1) == 0 && (iro & 2) == 0)
        {
            RadioReceivingOption.SelectedIndex = 0; // disabled
        }
        else if ((iro & 3) == 3)
        {
            RadioReceivingOption.SelectedIndex = 3; // enabled
        }
        else if ((iro & 1) == 1)
        {
            RadioReceivingOption.SelectedIndex = 1; // domain only
        }
        else if ((iro & 2) == 2)
        {
            RadioReceivingOption.SelectedIndex = 2; // custom addr
        }
        else
        {
            RadioReceivingOption.SelectedIndex = 3;
        }

        // Bits 4 and 8 of the receiving byte map to chkr1 and chkr2, each mirrored into its hidden
        // input for the save methods.
        chkr1.Checked = !((iro & 4) == 0);
        chkr1_hiddeninp.Value = chkr1.Checked ? "checked" : null;
        chkr2.Checked = !((iro & 8) == 0);
        chkr2_hiddeninp.Value = chkr2.Checked ? "checked" : null;

        // Editing rule for the receiving controls: unlocked and OverridingOrInheriting true.
        RadioReceivingOption.Enabled = (!recvopt.Locked) ? (recvopt.OverridingOrInheriting) : false;
        chkr1.Disabled = (recvopt.Locked) ? true : !(recvopt.OverridingOrInheriting);
        chkr2.Disabled = (recvopt.Locked) ? true : !(recvopt.OverridingOrInheriting);

        // text box
        txtsendopt.Text = WebAdmin_Setting.GetStringsByNewLine(sendaddr.EffectiveValue);
        // The sending address box can be edited only when chks2 (bit 8) is ticked and the address
        // field itself is unlocked and overriding. It still shows the effective list when it is
        // turned off.
        if (chks2.Checked)
        {
            txtsendopt.Enabled = (!sendaddr.Locked) ? (sendaddr.OverridingOrInheriting) : false; ;
        }
        else
        {
            txtsendopt.Enabled = false;
        }

        // The receiving address box follows the same rule, tied to chkr2 and the receiving address
        // field.
        txtrecvopt.Text = WebAdmin_Setting.GetStringsByNewLine(recvaddr.EffectiveValue);
        if (chkr2.Checked)
        {
            txtrecvopt.Enabled = (!recvaddr.Locked) ? (recvaddr.OverridingOrInheriting) : false; ;
        }
        else
        {
            txtrecvopt.Enabled = false;
        }

        // setting info controls
        sinfo11.SetSetting<byte>(sendopt);
        // Domain admins get no Apply option, so they cannot mark settings to be copied to other
        // domains; EnableLock depends on whether this user may change the field's lock.
        sinfo11.EnableApply = isdomainadmin ? false : true;
        // Each setting-info control is bound to its field, and its DefaultChecked,
        // OverridingOrInheriting, visible, ApplyChecked and locking choices are read back by
        // ChangeSetting and the save methods.
        sinfo11.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(sendopt, Page.User.Identity.Name);

        sinfo12.SetSetting<byte>(recvopt);
        sinfo12.EnableApply = isdomainadmin ? false : true;
        sinfo12.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(recvopt, Page.User.Identity.Name);

        sinfo13.SetSetting<List<string>>(sendaddr);
        sinfo13.EnableApply = isdomainadmin ? false : true;
        sinfo13.EnableLock = WebAdmin_Utility.CanAccessLock<List<string>>(sendaddr, Page.User.Identity.Name);

        sinfo14.SetSetting<List<string>>(recvaddr);
        sinfo14.EnableApply = isdomainadmin ? false : true;
        sinfo14.EnableLock = WebAdmin_Utility.CanAccessLock<List<string>>(recvaddr, Page.User.Identity.Name);
    }

    /// <summary>
    /// Sends each Ajax request to a save path based on e.Argument: a comma-separated list of
    /// domains, a single domain name, "SaveAll", "SaveCurrent1" or "SaveCurrent2". Apart from the
    /// empty argument and "SaveCurrent2", the request ends by reloading the controls through
    /// SetData.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
    {
        // An empty argument saves nothing and leaves the controls as they are.
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        // A comma means a list of selected domains; only the selected domains are saved here, and
        // the message reuses the currStatus and currErr left by earlier requests.
        if (e.Argument.Contains(","))
        {
            SaveSelectedPermissionAjax(e.Argument);
        }
        else if (e.Argument != "SaveAll" && !e.Argument.Contains("SaveCurrent"))
        {
            // Any other argument is taken as one domain name. The current domain is saved first
            // only if currStatus does not already show a successful save, so a second target
            // domain in the same session does not write the current domain again.
            if (!currStatus.Checked)
            {
                SavePermission();
            }
            // Copies the fields marked Apply to the named domain, and reports both results
            // together.
            SavePermissionAjax(e.Argument);
        }

        // "SaveAll" saves the current domain first, so currStatus is up to date before the other
        // domains are written and the combined message is built.
        if (e.Argument == "SaveAll")
        {
            SavePermission();
            SaveAllPermissionAjax();
        }

        // "SaveCurrent1" saves only the current domain and shows the result. currStatus is cleared
        // after a success so that the next request saves the domain again.
        if (e.Argument == "SaveCurrent1")
        {
            SavePermission();
            if (currStatus.Checked)
            {
                // ShowError is used for the success message as well.
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
            }
        }

        // "SaveCurrent2" saves without any message and returns before SetData, so the controls are
        // not reloaded.
        if (e.Argument == "SaveCurrent2")
        {
            SavePermission();
            return;
        }

        // Reloads the controls from the stored settings, so the page shows any values that were
        // restored after a failed save.
        SetData();
    }

    /// <summary>
    /// Writes all four fields of the domain in ViewState from the controls, whether or not Apply is
    /// ticked. The result goes into currStatus and currErr instead of being returned: true with an
    /// empty error text, or false with the exception message.
    /// </summary>
    private void SavePermission()
    {
        // A missing domain is reported through currStatus and currErr, the same way a failed save
        // is.
        if (ViewState["domain"] == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }
        TorlaNorDomainXML d = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (d == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }        
        // Get settings(s)
        TorlaNorSettingField<byte> sendopt = d.Settings.GetSettingField<byte>("Permission Sending");
        TorlaNorSettingField<byte> recvopt = d.Settings.GetSettingField<byte>("Permission Receiving");
        TorlaNorSettingFieldStringList sendaddr = d.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Sending Custom Addresses");
        TorlaNorSettingFieldStringList recvaddr = d.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Receiving Custom Addresses");

        // Backup values
        byte tmp1 = sendopt.SettingValue;
        // Backups are taken before any change so that the catch block can bring the in-memory
        // fields back.
        byte tmp2 = recvopt.SettingValue;
        // The lists are copied so that the backups do not share a list object with the fields.
        List<string> tmp3 = new List<string>(sendaddr.SettingValue);
        List<string> tmp4 = new List<string>(recvaddr.SettingValue);
        // The four arrays use the order send option, receive option, send addresses, receive
        // addresses, matching the RestoreSetting calls below.
        bool[] isNQV = new bool[] { sendopt.OverridingOrInheriting, recvopt.OverridingOrInheriting, sendaddr.OverridingOrInheriting, recvaddr.OverridingOrInheriting };
        bool[] isLock = new bool[] { sendopt.Locked, recvopt.Locked, sendaddr.Locked, recvaddr.Locked };
        bool[] isVsbl = new bool[] { sendopt.Visible, recvopt.Visible, sendaddr.Visible, recvaddr.Visible };
        string[] whlk = new string[] { sendopt.LockedBy, recvopt.LockedBy, sendaddr.LockedBy, recvaddr.LockedBy };

        try
        {
            byte val1 = 0, val2 = 0;
            // The radio index (0 to 3) becomes the low two bits. Each ticked hidden input adds 4
            // or 8: index 1 with both boxes ticked gives 1 + 4 + 8 = 13.
            val1 = (byte)RadioSendingOption.SelectedIndex;
            val2 = (byte)RadioReceivingOption.SelectedIndex;
            if (chks1_hiddeninp.Value == "checked") { val1 += 4;}
            if (chks2_hiddeninp.Value == "checked") { val1 += 8;}
            if (chkr1_hiddeninp.Value == "checked") { val2 += 4;}
            if (chkr2_hiddeninp.Value == "checked") { val2 += 8;}

            // 0x03 is the value written when the setting-info control asks for the default;
            // SetData shows it as index 3 with both check boxes clear.
            ChangeSetting<byte>(sendopt, sinfo11, val1, 0x03);
            ChangeSetting<byte>(recvopt, sinfo12, val2, 0x03);
            // The text boxes are split into lists one line per entry; an empty list is the default
            // for the address fields.
            ChangeSetting<List<string>>(sendaddr, sinfo13, WebAdmin_Setting.GetStringListByNewLine(txtsendopt.Text), new List<string>());
            ChangeSetting<List<string>>(recvaddr, sinfo14, WebAdmin_Setting.GetStringListByNewLine(txtrecvopt.Text), new List<string>());
            
            // Nothing is kept unless Save returns true. A false result is turned into an exception
            // so that it takes the same restore path as an error raised while writing.
            bool isSaved = d.Settings.Save();
            if (isSaved)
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
            // Restores all four fields even if the failure happened before some of them were
            // changed; no further Save is called here.
            RestoreSetting<byte>(sendopt, isLock[0], isNQV[0], isVsbl[0], whlk[0], tmp1);
            RestoreSetting<byte>(recvopt, isLock[1], isNQV[1], isVsbl[1], whlk[1], tmp2);
            RestoreSetting<List<string>>(sendaddr, isLock[2], isNQV[2], isVsbl[2], whlk[2], tmp3);
            RestoreSetting<List<string>>(recvaddr, isLock[3], isNQV[3], isVsbl[3], whlk[3], tmp4);

            currStatus.Checked = false;
            // The message shows in later Ajax responses through currErr.Text.
            currErr.Text = ex.Message;
        }
    }

    /// <summary>
    /// Copies the current page's edits to another domain found by name, but only for the fields
    /// whose setting-info control has Apply ticked. It returns false on an empty name, a user not
    /// allowed for that domain, an unknown domain or a failed save, and true when the save succeeds
    /// or when nothing is marked Apply.
    /// </summary>
    private bool SavePermission(string dom)
    {
        if (String.IsNullOrEmpty(dom))
        {
            return false;
        }

        bool isdomadmin;
        // Access is checked for each target domain, because the page check covers only the current
        // domain.
        if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, dom, out isdomadmin))
        {
            return false;
        }

        TorlaNorDomainXML d = WebAdmin_DomainXML.GetDomain(dom);
        if (d == null)
        {
            return false;
        }

        // Get settings(s)
        TorlaNorSettingField<byte> sendopt = d.Settings.GetSettingField<byte>("Permission Sending");
        TorlaNorSettingField<byte> recvopt = d.Settings.GetSettingField<byte>("Permission Receiving");
        TorlaNorSettingFieldStringList sendaddr = d.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Sending Custom Addresses");
        TorlaNorSettingFieldStringList recvaddr = d.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Receiving Custom Addresses");

        // Backup values
        byte tmp1 = sendopt.SettingValue;
        byte tmp2 = recvopt.SettingValue;
        List<string> tmp3 = new List<string>(sendaddr.SettingValue);
        List<string> tmp4 = new List<string>(recvaddr.SettingValue);
        bool[] isNQV = new bool[] { sendopt.OverridingOrInheriting, recvopt.OverridingOrInheriting, sendaddr.OverridingOrInheriting, recvaddr.OverridingOrInheriting };
        bool[] isLock = new bool[] { sendopt.Locked, recvopt.Locked, sendaddr.Locked, recvaddr.Locked };
        bool[] isVsbl = new bool[] { sendopt.Visible, recvopt.Visible, sendaddr.Visible, recvaddr.Visible };
        string[] whlk = new string[] { sendopt.LockedBy, recvopt.LockedBy, sendaddr.LockedBy, recvaddr.LockedBy };
        // If no field is marked Apply, nothing is written or saved and the method still reports
        // success.
        if (sinfo11.ApplyChecked || sinfo12.ApplyChecked || sinfo13.ApplyChecked || sinfo14.ApplyChecked)
        {
            try
            {
                byte val1 = 0, val2 = 0;            
                val1 = (byte)RadioSendingOption.SelectedIndex;
                val2 = (byte)RadioReceivingOption.SelectedIndex;
                // The byte values are built from the hidden inputs exactly as in SavePermission(),
                // so every target gets the same bits as the current domain.
                if (chks1_hiddeninp.Value == "checked") { val1 += 4; }
                if (chks2_hiddeninp.Value == "checked") { val1 += 8; }
                if (chkr1_hiddeninp.Value == "checked") { val2 += 4; }
                if (chkr2_hiddeninp.Value == "checked") { val2 += 8; }

                // Each field is changed only when its Apply box is ticked; the others keep their
                // stored values in the target domain.
                if (sinfo11.ApplyChecked)
                {
                    ChangeSetting<byte>(sendopt, sinfo11, val1, 0x03);
                }
                if (sinfo12.ApplyChecked)
                {
                    ChangeSetting<byte>(recvopt, sinfo12, val2, 0x03);
                }
                if (sinfo13.ApplyChecked)
                {
                    ChangeSetting<List<string>>(sendaddr, sinfo13, WebAdmin_Setting.GetStringListByNewLine(txtsendopt.Text), new List<string>());
                }
                if (sinfo14.ApplyChecked)
                {
                    ChangeSetting<List<string>>(recvaddr, sinfo14, WebAdmin_Setting.GetStringListByNewLine(txtrecvopt.Text), new List<string>());
                }
              
                bool isSaved = d.Settings.Save();
                if (isSaved)
                {
                    return true;
                }
                else
                {
                    // A failed Save is raised as an exception so that the catch block restores the
                    // backups.
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                // After a restore the method falls through and returns false; the exception is not
                // passed on.
                RestoreSetting<byte>(sendopt, isLock[0], isNQV[0], isVsbl[0], whlk[0], tmp1);
                RestoreSetting<byte>(recvopt, isLock[1], isNQV[1], isVsbl[1], whlk[1], tmp2);
                RestoreSetting<List<string>>(sendaddr, isLock[2], isNQV[2], isVsbl[2], whlk[2], tmp3);
                RestoreSetting<List<string>>(recvaddr, isLock[3], isNQV[3], isVsbl[3], whlk[3], tmp4);
            }
            return false;
        }
        else
        {
            // No Apply box ticked counts as success.
            return true;
        }
    }

    /// <summary>
    /// Same logic as the overload that takes a name, but for a domain object already loaded by
    /// SaveAllPermission; the access check uses dom.DomainName.
    /// </summary>
    private bool SavePermission(TorlaNorDomainBase dom)
    {
        if (dom == null)
        {
            return false;
        }
        bool isdomadmin;
        if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, dom.DomainName, out isdomadmin))
        {
            return false;
        }
        // Only XML-backed domains have the Settings used here; any other kind of domain is counted
        // as a failure.
        TorlaNorDomainXML d = dom as TorlaNorDomainXML;
        if (d == null)
        {
            return false;
        }
        // Get settings(s)
        TorlaNorSettingField<byte> sendopt = d.Settings.GetSettingField<byte>("Permission Sending");
        TorlaNorSettingField<byte> recvopt = d.Settings.GetSettingField<byte>("Permission Receiving");
        TorlaNorSettingFieldStringList sendaddr = d.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Sending Custom Addresses");
        TorlaNorSettingFieldStringList recvaddr = d.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Receiving Custom Addresses");

        // Backup values
        byte tmp1 = sendopt.SettingValue;
        byte tmp2 = recvopt.SettingValue;
        List<string> tmp3 = new List<string>(sendaddr.SettingValue);
        List<string> tmp4 = new List<string>(recvaddr.SettingValue);
        bool[] isNQV = new bool[] { sendopt.OverridingOrInheriting, recvopt.OverridingOrInheriting, sendaddr.OverridingOrInheriting, recvaddr.OverridingOrInheriting };
        bool[] isLock = new bool[] { sendopt.Locked, recvopt.Locked, sendaddr.Locked, recvaddr.Locked };
        bool[] isVsbl = new bool[] { sendopt.Visible, recvopt.Visible, sendaddr.Visible, recvaddr.Visible };
        string[] whlk = new string[] { sendopt.LockedBy, recvopt.LockedBy, sendaddr.LockedBy, recvaddr.LockedBy };

        // If no field is marked Apply, nothing is written for this domain and it counts as saved.
        if (sinfo11.ApplyChecked || sinfo12.ApplyChecked || sinfo13.ApplyChecked || sinfo14.ApplyChecked)
        {
            try
            {
                byte val1 = 0, val2 = 0;
                val1 = (byte)RadioSendingOption.SelectedIndex;
                val2 = (byte)RadioReceivingOption.SelectedIndex;
                // Bits are built the same way as for the current domain: radio index plus 4 and 8
                // for the ticked hidden inputs.
                if (chks1_hiddeninp.Value == "checked") { val1 += 4; }
                if (chks2_hiddeninp.Value == "checked") { val1 += 8; }
                if (chkr1_hiddeninp.Value == "checked") { val2 += 4; }
                if (chkr2_hiddeninp.Value == "checked") { val2 += 8; }

                if (sinfo11.ApplyChecked)
                {
                    ChangeSetting<byte>(sendopt, sinfo11, val1, 0x03);
                }
                if (sinfo12.ApplyChecked)
                {
                    ChangeSetting<byte>(recvopt, sinfo12, val2, 0x03);
                }
                if (sinfo13.ApplyChecked)
                {
                    ChangeSetting<List<string>>(sendaddr, sinfo13, WebAdmin_Setting.GetStringListByNewLine(txtsendopt.Text), new List<string>());
                }
                if (sinfo14.ApplyChecked)
                {
                    ChangeSetting<List<string>>(recvaddr, sinfo14, WebAdmin_Setting.GetStringListByNewLine(txtrecvopt.Text), new List<string>());
                }

                bool isSaved = d.Settings.Save();
                if (isSaved)
                {
                    return true;
                }
                else
                {
                    // A false result from Save goes through the catch block so that the backups
                    // are restored before returning false.
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                RestoreSetting<byte>(sendopt, isLock[0], isNQV[0], isVsbl[0], whlk[0], tmp1);
                RestoreSetting<byte>(recvopt, isLock[1], isNQV[1], isVsbl[1], whlk[1], tmp2);
                RestoreSetting<List<string>>(sendaddr, isLock[2], isNQV[2], isVsbl[2], whlk[2], tmp3);
                RestoreSetting<List<string>>(recvaddr, isLock[3], isNQV[3], isVsbl[3], whlk[3], tmp4);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Applies the Apply-marked fields to every configured domain except the current one. count
    /// receives the number saved, allcount the number tried, and fs the names that failed. It
    /// returns true only when every domain tried succeeded, which includes the case of there being
    /// no other domains.
    /// </summary>
    private bool SaveAllPermission(out int count, out int allcount, List<string> fs)
    {
        count = 0;
        allcount = 0;
        TorlaNorConfigManager cfgmng = WebAdmin_Config.ConfigManager;
        // fs must be supplied by the caller; with no config manager or list, both counts stay zero
        // and false is returned.
        if(cfgmng == null || fs == null)
        {
            return false;
        }
        // The caller's list is emptied so that it holds only this run's failures.
        fs.Clear();
        System.Collections.ObjectModel.ReadOnlyCollection<TorlaNorDomainBase> doms = cfgmng.GetDomain();
        int countdom = doms.Count;

        for (int i = 0; i < doms.Count; i++)
        {
            // The current domain is skipped without regard to case and taken out of the total,
            // because the caller saves it separately. For example, 5 domains with 3 saves gives
            // allcount 4, count 3 and a result of false.
            if (ViewState["domain"] != null && doms[i].DomainName.Equals(ViewState["domain"].ToString(), StringComparison.OrdinalIgnoreCase))
            {
                countdom--;
            }
            else
            {
                if (SavePermission(doms[i]))
                {
                    count++;
                }
                else
                {
                    fs.Add(doms[i].DomainName);
                }
            }
        }
        // allcount is set only after the loop, once the skipped current domain has been taken out.
        allcount = countdom;
        if (count == countdom)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Saves to one named domain and chooses one of four messages by combining that result with
    /// currStatus, the state of the current domain's own save.
    /// </summary>
    private void SavePermissionAjax(string dom)
    {
        // currErr.Text is added as it is here, unlike the SaveAll path, which passes it through
        // FormatMessage.
        if (SavePermission(dom))
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");"); // pop out currently selected domain setting success, lookup window success
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedDomainUpdated + "\");"); // pop out currently selected domain setting failed, lookup window success 
            }
        }
        else
        {
            // The target domain failed; the message still says whether the current domain was
            // saved.
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + Resources.Translation.ErrMsgSelectedDomainUpdatedFailed + "\");"); // pop out currently selected domain setting success, lookup window failed
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");"); // pop out currently selected domain setting failed, lookup window failed
            }
        }
    }

    /// <summary>
    /// Saves to each domain in a comma-separated list and reports the result with the current
    /// domain's status, listing any domains that failed.
    /// </summary>
    private void SaveSelectedPermissionAjax(string arg)
    {
        int count = 0;
        // Entries are not trimmed or filtered. An empty entry, as from a trailing comma, makes
        // SavePermission return false and is listed as a failure.
        string[] doms = arg.Split(",".ToCharArray());
        List<string> fs = new List<string>();
        for (int i = 0; i < doms.Length; i++)
        {
            // Each domain is tried on its own, so earlier successes stay saved when a later one
            // fails.
            if (SavePermission(doms[i]))
            {
                count++;
            }
            else
            {
                fs.Add(doms[i]);
            }
        }
        // The message reports success only if every entry was saved.
        if (count == doms.Length)
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");"); // pop out currently selected domain setting success, lookup window success
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedDomainsUpdated + "\");"); // pop out currently selected domain setting failed, lookup window success 
            }
        }
        else
        {
            // BuildFailList is given the names of the domains that failed.
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");"); // pop out currently selected domain setting success, lookup window failed
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");"); // pop out currently selected domain setting failed, lookup window failed
            }
        }
    }

    /// <summary>
    /// Reports the result of SaveAllPermission together with the current domain's status; the
    /// "SaveAll" branch saves the current domain just before calling this.
    /// </summary>
    private void SaveAllPermissionAjax()
    {
        int count, countall;
        List<string> fs = new List<string>();
        // The counts are filled but not used in the message; only the true or false result and the
        // failure list are.
        if (SaveAllPermission(out count, out countall, fs))
        {
            if (currStatus.Checked)
            {
                // currStatus is cleared after a success so that the next request saves the current
                // domain again.
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");"); // pop out currently selected domain setting success, others success
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgAllDomain + "\");"); // pop out currently selected domain setting failed, others success
            }

        }
        else
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");"); // pop out currently selected domain setting success, others failed
            }
            else
            {
                // Both the current domain's error and the list of failed domains go into one
                // ShowError call.
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");"); // pop out currently selected domain setting failed, others failed
            }
        }
    }

    // other utility functiions //

    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        // Applies one setting-info control to a field. If the field is unlocked, it either resets
        // it to defval or copies the override and visibility flags, assigning val only when
        // overriding. It then hands the lock to DoLocking and writes again if the field is now
        // unlocked. The first pass writes before DoLocking can lock the field; the second covers a
        // field that DoLocking has just unlocked.
        try
        {
            // if not locked
            if (!s.Locked)
            {
                // Default wins over the other flags, so the value and flags chosen on the control
                // are ignored when Default is ticked.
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
            // do locking
            sinfo.DoLocking<T>(s);
            // if not locked 
            if (!s.Locked)
            {
                // Repeats the write after DoLocking, so a field that was locked before this call
                // still gets the new values once it is unlocked.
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
            // Any exception goes on to the calling save method, whose catch block restores the
            // backups.
            throw ex;
        }
    }

    /// <summary>
    /// Puts a field back to its backed-up state and lock. A field that was locked before but is now
    /// unlocked gets its values back and is locked again for the original owner. A field that was
    /// unlocked before but is now locked is unlocked as the current user and refilled if that
    /// worked. A field that was locked before and is still locked is left alone. Errors are
    /// ignored, so a restore can be partial.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp)
    {
        try
        {
            // The current user is needed only to unlock a field that the failed save locked.
            string user = Page.User.Identity.Name;
            // lock the catched value
            // See if original are locked and current are unlocked
            if (locked && !s.Locked)
            {
                // Values are written before the lock is put back, since locking comes last.
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi)
                {
                    s.SettingValue = tmp;
                }
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }
            // Unlock previous value again if there is lock
            if (!locked && s.Locked)
            {
                // Unlocking may not work for this user; in that case the field keeps its lock and
                // its current values.
                WebAdmin_Utility.Unlock<T>(s, user);
                // The values are written only once the lock has actually been removed.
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

            // Neither original locked nor the current
            if (!locked && !s.Locked)
            {
                // Also runs after a successful unlock in the branch above and writes the same
                // values again.
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi)
                {
                    s.SettingValue = tmp;
                }
            }
        }
        catch (Exception) { }
    }
}
