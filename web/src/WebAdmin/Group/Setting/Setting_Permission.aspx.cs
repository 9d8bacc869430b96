/*
 * Loads one group policy's sending and receiving permission settings into the page controls and
 * writes edits back to that policy, and optionally to other policies in the same domain. Page_Load
 * stores the domain and group names from the query string in ViewState, checks the user, and fills
 * the controls through SetData; later AJAX requests go through RadAjaxManager1_AjaxRequest, which
 * picks a save path from the request argument. Each byte setting holds a radio index in its low
 * two bits plus two flag bits (4 and 8) taken from hidden inputs. Every save first copies the old
 * values, lock state and visibility, and rolls them back if applying or saving fails.
 * currStatus.Checked and currErr.Text carry the outcome of saving the current group to the AJAX
 * methods that build the response messages.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Collections.Generic;

using Telerik.Web.UI;
using Resources;

using Config = TaldaTec.TorlaNor.Config;
using System.Web.SessionState;

public partial class WebAdmin_Group_Setting_Permission : CommonPage, IRequiresSessionState
{
    /// <summary>
    /// Fills the radio lists, check boxes, hidden inputs, text boxes and the four sinfo controls
    /// from the group policy named in ViewState. It reads each field's EffectiveValue for display,
    /// while the save methods read and restore SettingValue.
    /// </summary>
    private void SetData()
    {
        // Both names come from the query string on first load, so a request without either one
        // leaves the controls as they are.
        if (ViewState["domain"] == null ||
            ViewState["gpName"] == null)
        {
            return;
        }

        // The policy is looked up through WebAdmin_Group here, while the save methods look it up
        // through the domain object passed to them.
        Config.TorlaNorGroupPolicy obj = WebAdmin_Group.GetGroupPolicy(
            ViewState["domain"].ToString(), ViewState["gpName"].ToString());
        if (obj == null)
        {
            return;
        }
        // The four field names here must match those used in every SavePermission overload,
        // because the same fields are written back there.
        Config.TorlaNorSettingField<byte> permissionSending = obj.Settings.GetSettingField<byte>("Permission Sending");
        Config.TorlaNorSettingField<byte> permissionReceiving = obj.Settings.GetSettingField<byte>("Permission Receiving");
        Config.TorlaNorSettingFieldStringList permissionSendingCustomAddresses = obj.Settings.GetSettingField<List<string>, Config.TorlaNorSettingFieldStringList>("Permission Sending Custom Addresses");
        Config.TorlaNorSettingFieldStringList permissionReceivingCustomAddresses = obj.Settings.GetSettingField<List<string>, Config.TorlaNorSettingFieldStringList>("Permission Receiving Custom Addresses");

        // The low two bits pick the radio index, the reverse of the save path, which writes
        // SelectedIndex into those bits. For example, a stored 6 has bit 1 clear and bit 2 set, so
        // index 2 is selected, chks1 is ticked (6 & 4 = 4) and chks2 is not (6 & 8 = 0).
        int sendingOption = permissionSending.EffectiveValue;
        // Both low bits clear selects index 0; both set selects index 3, tested before the
        // single-bit cases so that a value such as 3 or 7 does not stop at index 1.
        if (((sendingOption & 1) == 0)
            && ((sendingOption & 2) == 0))
        {
            RadioSendingOption.SelectedIndex = 0;
        }
        else if ((sendingOption & 3) == 3)
        {
            RadioSendingOption.SelectedIndex = 3;
        }
        else if ((sendingOption & 1) == 1)
        {
            RadioSendingOption.SelectedIndex = 1;
        }
        else if ((sendingOption & 2) == 2)
        {
            RadioSendingOption.SelectedIndex = 2;
        }
        else
        {
            RadioSendingOption.SelectedIndex = 3;
        }
        // Bit 4 drives chks1 and bit 8 drives chks2; a stored 12 ticks both and, with its low bits
        // clear, selects index 0.
        chks1.Checked = (sendingOption & 4) != 0;
        // The save methods read the hidden inputs, not the check boxes, so each input has to
        // mirror its box as "checked" or null for the flag to survive a save.
        chks1_hiddeninp.Value = chks1.Checked ? "checked" : null; ;
        chks2.Checked = (sendingOption & 8) != 0;
        chks2_hiddeninp.Value = chks2.Checked ? "checked" : null; ;
        // The radio list and its boxes can be edited only while the field is unlocked and
        // overriding; a locked or inheriting field is shown read-only.
        RadioSendingOption.Enabled = (!permissionSending.Locked) && permissionSending.OverridingOrInheriting;
        chks1.Disabled = permissionSending.Locked || (!permissionSending.OverridingOrInheriting);
        chks2.Disabled = permissionSending.Locked || (!permissionSending.OverridingOrInheriting);

        // Same decoding as for sending: low two bits to the radio index, bit 4 to chkr1, bit 8 to
        // chkr2.
        int receivingOption = permissionReceiving.EffectiveValue;
        if (((receivingOption & 1) == 0)
            && ((receivingOption & 2) == 0))
        {
            RadioReceivingOption.SelectedIndex = 0;
        }
        else if ((receivingOption & 3) == 3)
        {
            RadioReceivingOption.SelectedIndex = 3;
        }
        else if ((receivingOption & 1) == 1)
        {
            RadioReceivingOption.SelectedIndex = 1;
        }
        else if ((receivingOption & 2) == 2)
        {
            RadioReceivingOption.SelectedIndex = 2;
        }
        else
        {
            RadioReceivingOption.SelectedIndex = 3;
        }
        // A receiving value of 9 gives index 1 (9 & 3 = 1), chkr1 clear (9 & 4 = 0) and chkr2
        // ticked (9 & 8 = 8).
        chkr1.Checked = (receivingOption & 4) != 0;
        chkr1_hiddeninp.Value = chkr1.Checked ? "checked" : null; ;
        chkr2.Checked = (receivingOption & 8) != 0;
        chkr2_hiddeninp.Value = chkr2.Checked ? "checked" : null; ;
        RadioReceivingOption.Enabled = (!permissionReceiving.Locked) && permissionReceiving.OverridingOrInheriting;
        chkr1.Disabled = permissionReceiving.Locked || (!permissionReceiving.OverridingOrInheriting);
        chkr2.Disabled = permissionReceiving.Locked || (!permissionReceiving.OverridingOrInheriting);

        // The address list is shown one entry per line; the save methods split the text back into
        // a list with GetStringListByNewLine.
        txtsendopt.Text = WebAdmin_Setting.GetStringsByNewLine(permissionSendingCustomAddresses.EffectiveValue);
        // The sending address box is editable only when bit 8 is set and its own field is unlocked
        // and overriding; with bit 8 clear it is disabled whatever the field's state.
        if (chks2.Checked)
        {
            txtsendopt.Enabled = (!permissionSendingCustomAddresses.Locked) && permissionSendingCustomAddresses.OverridingOrInheriting;
        }
        else
        {
            txtsendopt.Enabled = false;
        }

        // Same rule for receiving: the box is editable only when chkr2 (bit 8) is ticked and its
        // field is unlocked and overriding.
        txtrecvopt.Text = WebAdmin_Setting.GetStringsByNewLine(permissionReceivingCustomAddresses.EffectiveValue);
        if (chkr2.Checked)
        {
            txtrecvopt.Enabled = (!permissionReceivingCustomAddresses.Locked) && permissionReceivingCustomAddresses.OverridingOrInheriting;
        }
        else
        {
            txtrecvopt.Enabled = false;
        }

        // Each sinfo control takes the field it describes, and EnableLock is set per field from
        // whether the signed-in user may change that field's lock.
        sinfo11.SetSetting<byte>(permissionSending);
        sinfo11.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(permissionSending, Page.User.Identity.Name);
        sinfo12.SetSetting<byte>(permissionReceiving);
        sinfo12.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(permissionReceiving, Page.User.Identity.Name);
        sinfo13.SetSetting<List<string>>(permissionSendingCustomAddresses);
        sinfo13.EnableLock = WebAdmin_Utility.CanAccessLock<List<string>>(permissionSendingCustomAddresses, Page.User.Identity.Name);
        sinfo14.SetSetting<List<string>>(permissionReceivingCustomAddresses);
        sinfo14.EnableLock = WebAdmin_Utility.CanAccessLock<List<string>>(permissionReceivingCustomAddresses, Page.User.Identity.Name);
    }
    /// <summary>
    /// Runs the access check on every request: on postbacks against the domain kept in ViewState,
    /// on first load against the query string value.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.Redirect with true ends the request, so nothing after it runs for a user who
        // fails the check.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            string gpname = Request.QueryString["gpName"];

            // The names are kept in ViewState so that later postbacks and AJAX requests use the
            // same domain and group without reading the query string again.
            ViewState["domain"] = domain;
            ViewState["gpName"] = gpname;

            //Access Control
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
            {
                Response.Redirect("~/Logout.aspx", true);
            }

            // Controls are filled only on first load; postbacks keep the posted control state
            // until an AJAX handler calls SetData again.
            SetData();
        }
    }
    /// <summary>
    /// Dispatches on the AJAX argument: a comma-separated list saves to those groups, "SaveAll"
    /// saves to every other group, "SaveCurrent1" and "SaveCurrent2" save only the current group,
    /// and any other value is taken as one group name. The current group is saved before the others
    /// so that currStatus holds its outcome when the messages are built.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty argument does nothing, not even a reload of the controls.
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        if (ViewState["domain"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add(
                "ShowError('" + Translation.ExceptionDomainNotFound + "');");
            return;
        }

        // The domain object is loaded once here and shared by every save in this request, so all
        // group policies are read from the same object.
        Config.TorlaNorDomainXML obj = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (obj == null)
        {
            RadAjaxManager1.ResponseScripts.Add(
                "ShowError('" + Translation.ExceptionDomainNotFound + "');");
            return;
        }

        // A comma marks a list of group names; this path does not save the current group and
        // reports from currStatus as it stands.
        if (e.Argument.Contains(","))
        {
            this.SaveSelectedPermissionAjax(obj, e.Argument);
        }
        else if (e.Argument != "SaveAll" && (!e.Argument.Contains("SaveCurrent")))
        {
            // A single group name: the current group is saved first unless currStatus shows an
            // earlier save in this sequence already succeeded, then the named group is saved from
            // the same control values.
            if (!currStatus.Checked)
            {
                SavePermission(obj);
            }
            this.SavePermissionAjax(obj, e.Argument);
        }

        // Saves the current group, then every other policy in the domain, and reports both
        // outcomes.
        if (e.Argument == "SaveAll")
        {
            SavePermission(obj);
            SaveAllPermissionAjax(obj);
        }

        // Saves the current group and reports the result right away; currStatus is cleared on
        // success so that the next request starts with no earlier outcome.
        if (e.Argument == "SaveCurrent1")
        {
            SavePermission(obj);

            // Here currStatus is exactly the result of the save just above, since
            // SavePermission(obj) sets it on every path.
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.ErrMsgCrtGroupUpdateFailed +
                    "<br/>" + Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
            }
        }

        // "SaveCurrent2" saves without reloading the controls and leaves currStatus set, so a
        // following single-group request skips saving the current group a second time.
        if (e.Argument == "SaveCurrent2")
        {
            SavePermission(obj);
        }
        else
        {
            // Every other argument reloads the controls from the stored settings, so the page then
            // shows what was actually saved or rolled back.
            SetData();
        }
    }
    #region SavePermission
    /// <summary>
    /// Saves the current group (the name in ViewState) from the control values, applying all four
    /// fields whatever their sinfo Apply ticks are. It never throws: the outcome goes to
    /// currStatus.Checked, and any error text goes to currErr.Text.
    /// </summary>
    private void SavePermission(Config.TorlaNorDomainXML obj)
    {
        if (ViewState["gpName"] == null)
        {
            currStatus.Checked = false;
            currErr.Text = Translation.ExceptionGroupPolicyNotFound;
            return;
        }

        if (obj == null)
        {
            currStatus.Checked = false;
            currErr.Text = Translation.ExceptionDomainNotFound;
            return;
        }
        // Each failed lookup clears currStatus and sets an error text, so callers can always read
        // a result.
        Config.TorlaNorGroupPolicy gpobj = obj.GetGroupPolicy(ViewState["gpName"].ToString());
        if (gpobj == null)
        {
            currStatus.Checked = false;
            currErr.Text = Translation.ExceptionGroupPolicyNotFound;
            return;
        }
        Config.TorlaNorSettingField<byte> permissionSending = gpobj.Settings.GetSettingField<byte>("Permission Sending");
        Config.TorlaNorSettingField<byte> permissionReceiving = gpobj.Settings.GetSettingField<byte>("Permission Receiving");
        Config.TorlaNorSettingFieldStringList permissionSendingCustomAddresses = gpobj.Settings.GetSettingField<List<string>, Config.TorlaNorSettingFieldStringList>("Permission Sending Custom Addresses");
        Config.TorlaNorSettingFieldStringList permissionReceivingCustomAddresses = gpobj.Settings.GetSettingField<List<string>, Config.TorlaNorSettingFieldStringList>("Permission Receiving Custom Addresses");

        // The old lists are copied into new lists so that later changes to a field's list cannot
        // also change the copies used for rollback.
        byte oldPermissionSendingValue = permissionSending.SettingValue;
        byte oldPermissionReceivingValue = permissionReceiving.SettingValue;
        List<string> oldPermissionSendingCustomAddressesValue = new List<string>(permissionSendingCustomAddresses.SettingValue);
        List<string> oldPermissionReceivingCustomAddressesValue = new List<string>(permissionReceivingCustomAddresses.SettingValue);

        // The four arrays use the same index order throughout: 0 sending, 1 receiving, 2 sending
        // addresses, 3 receiving addresses; RestoreSetting calls must keep that order.
        bool[] oldOOIs = new bool[]{
            permissionSending.OverridingOrInheriting,
            permissionReceiving.OverridingOrInheriting,
            permissionSendingCustomAddresses.OverridingOrInheriting,
            permissionReceivingCustomAddresses.OverridingOrInheriting
        };
        bool[] oldLocks = new bool[]{
            permissionSending.Locked,
            permissionReceiving.Locked,
            permissionSendingCustomAddresses.Locked,
            permissionReceivingCustomAddresses.Locked
        };
        bool[] oldVisibles = new bool[]{
            permissionSending.Visible,
            permissionReceiving.Visible,
            permissionSendingCustomAddresses.Visible,
            permissionReceivingCustomAddresses.Visible
        };
        string[] oldLockedBys = new string[]{
            permissionSending.LockedBy,
            permissionReceiving.LockedBy,
            permissionSendingCustomAddresses.LockedBy,
            permissionReceivingCustomAddresses.LockedBy
        };

        try
        {
            //permission sending
            byte permissionSendingValue = 0;
            byte permissionReceivingValue = 0;
            // The radio index gives the low two bits; the hidden inputs add 4 and 8. For example,
            // index 1 with only chks2 checked gives 1 + 8 = 9.
            permissionSendingValue = (byte)RadioSendingOption.SelectedIndex;
            permissionReceivingValue = (byte)RadioReceivingOption.SelectedIndex;

            if (chks1_hiddeninp.Value == "checked")
            {
                permissionSendingValue += 4;
            }
            if (chks2_hiddeninp.Value == "checked")
            {
                permissionSendingValue += 8;
            }

            if (chkr1_hiddeninp.Value == "checked")
            {
                permissionReceivingValue += 4;
            }
            if (chkr2_hiddeninp.Value == "checked")
            {
                permissionReceivingValue += 8;
            }

            // 3 is the value used when the sinfo control asks for the default; SetData shows a 3
            // as radio index 3 with both boxes clear.
            this.ChangeSetting<byte>(permissionSending, sinfo11, permissionSendingValue, 3);
            this.ChangeSetting<byte>(permissionReceiving, sinfo12, permissionReceivingValue, 3);

            // Each address text box is split into a list; an empty list is the default for these
            // fields.
            this.ChangeSetting<List<string>>(permissionSendingCustomAddresses, sinfo13,
                WebAdmin_Setting.GetStringListByNewLine(txtsendopt.Text), new List<string>());
            this.ChangeSetting<List<string>>(permissionReceivingCustomAddresses, sinfo14,
                WebAdmin_Setting.GetStringListByNewLine(txtrecvopt.Text), new List<string>());

            // Changes stay in memory until this save; a false result is turned into an exception
            // so the catch below rolls back the fields.
            bool status = gpobj.Settings.Save();

            if (status)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
            {
                throw new Exception(Translation.ExceptionFileOperation);
            }
        }
        catch (Exception ex)
        {
            // Rolls all four fields back to the copies taken above, including lock, overriding and
            // visibility, so the in-memory policy matches what was stored before the attempt.
            this.RestoreSetting<byte>(permissionSending, oldLocks[0], oldOOIs[0], oldVisibles[0], oldLockedBys[0], oldPermissionSendingValue);
            this.RestoreSetting<byte>(permissionReceiving, oldLocks[1], oldOOIs[1], oldVisibles[1], oldLockedBys[1], oldPermissionReceivingValue);
            this.RestoreSetting<List<string>>(permissionSendingCustomAddresses, oldLocks[2], oldOOIs[2], oldVisibles[2], oldLockedBys[2], oldPermissionSendingCustomAddressesValue);
            this.RestoreSetting<List<string>>(permissionReceivingCustomAddresses, oldLocks[3], oldOOIs[3], oldVisibles[3], oldLockedBys[3], oldPermissionReceivingCustomAddressesValue);

            // The exception message is kept for the AJAX messages, which show it through
            // currErr.Text.
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }
    /// <summary>
    /// Saves the control values to another group named by gpname, applying only the fields whose
    /// sinfo control has Apply ticked. It returns true when no field is ticked, since nothing has
    /// to change, and false for a null domain, an empty name or an unknown group. Exceptions are
    /// caught, so callers see only the result.
    /// </summary>
    private bool SavePermission(Config.TorlaNorDomainXML obj, string gpname)
    {
        if (obj == null || (string.IsNullOrEmpty(gpname)))
        {
            return false;
        }

        Config.TorlaNorGroupPolicy gpobj = obj.GetGroupPolicy(gpname);

        if (gpobj == null)
        {
            return false;
        }

        Config.TorlaNorSettingField<byte> permissionSending = gpobj.Settings.GetSettingField<byte>("Permission Sending");
        Config.TorlaNorSettingField<byte> permissionReceiving = gpobj.Settings.GetSettingField<byte>("Permission Receiving");
        Config.TorlaNorSettingFieldStringList permissionSendingCustomAddresses = gpobj.Settings.GetSettingField<List<string>, Config.TorlaNorSettingFieldStringList>("Permission Sending Custom Addresses");
        Config.TorlaNorSettingFieldStringList permissionReceivingCustomAddresses = gpobj.Settings.GetSettingField<List<string>, Config.TorlaNorSettingFieldStringList>("Permission Receiving Custom Addresses");

        byte oldPermissionSendingValue = permissionSending.SettingValue;
        byte oldPermissionReceivingValue = permissionReceiving.SettingValue;
        List<string> oldPermissionSendingCustomAddressesValue = new List<string>(permissionSendingCustomAddresses.SettingValue);
        List<string> oldPermissionReceivingCustomAddressesValue = new List<string>(permissionReceivingCustomAddresses.SettingValue);
        bool[] oldOOIs = new bool[]{
            permissionSending.OverridingOrInheriting,
            permissionReceiving.OverridingOrInheriting,
            permissionSendingCustomAddresses.OverridingOrInheriting,
            permissionReceivingCustomAddresses.OverridingOrInheriting
        };
        bool[] oldLocks = new bool[]{
            permissionSending.Locked,
            permissionReceiving.Locked,
            permissionSendingCustomAddresses.Locked,
            permissionReceivingCustomAddresses.Locked
        };
        bool[] oldVisibles = new bool[]{
            permissionSending.Visible,
            permissionReceiving.Visible,
            permissionSendingCustomAddresses.Visible,
            permissionReceivingCustomAddresses.Visible
        };
        string[] oldLockedBys = new string[]{
            permissionSending.LockedBy,
            permissionReceiving.LockedBy,
            permissionSendingCustomAddresses.LockedBy,
            permissionReceivingCustomAddresses.LockedBy
        };

        // With no Apply tick on any of the four controls, nothing is changed or saved and the
        // method still reports success.
        if (sinfo11.ApplyChecked || sinfo12.ApplyChecked || sinfo13.ApplyChecked || sinfo14.ApplyChecked)
        {
            try
            {
                //permission sending
                byte permissionSendingValue = 0;
                byte permissionReceivingValue = 0;
                permissionSendingValue = (byte)RadioSendingOption.SelectedIndex;
                permissionReceivingValue = (byte)RadioReceivingOption.SelectedIndex;

                // The stored byte is built exactly as for the current group, so every target group
                // gets the same value, for example 2 + 4 = 6 for index 2 with only chks1 checked.
                if (chks1_hiddeninp.Value == "checked")
                {
                    permissionSendingValue += 4;
                }
                if (chks2_hiddeninp.Value == "checked")
                {
                    permissionSendingValue += 8;
                }

                if (chkr1_hiddeninp.Value == "checked")
                {
                    permissionReceivingValue += 4;
                }
                if (chkr2_hiddeninp.Value == "checked")
                {
                    permissionReceivingValue += 8;
                }

                // Only ticked fields are changed, but the rollback below restores all four;
                // unticked fields were not touched, so restoring them writes back their own
                // values.
                if (sinfo11.ApplyChecked)
                {
                    this.ChangeSetting<byte>(permissionSending, sinfo11, permissionSendingValue, 3);
                }
                if (sinfo12.ApplyChecked)
                {
                    this.ChangeSetting<byte>(permissionReceiving, sinfo12, permissionReceivingValue, 3);
                }
                if (sinfo13.ApplyChecked)
                {
                    this.ChangeSetting<List<string>>(permissionSendingCustomAddresses, sinfo13,
                    WebAdmin_Setting.GetStringListByNewLine(txtsendopt.Text), new List<string>());
                }
                if (sinfo14.ApplyChecked)
                {
                    this.ChangeSetting<List<string>>(permissionReceivingCustomAddresses, sinfo14,
                    WebAdmin_Setting.GetStringListByNewLine(txtrecvopt.Text), new List<string>());
                }

                bool status = gpobj.Settings.Save();

                if (status)
                {
                    return true;
                }
                else
                {
                    // A false save result goes through the same rollback as any other exception.
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                this.RestoreSetting<byte>(permissionSending, oldLocks[0], oldOOIs[0], oldVisibles[0], oldLockedBys[0], oldPermissionSendingValue);
                this.RestoreSetting<byte>(permissionReceiving, oldLocks[1], oldOOIs[1], oldVisibles[1], oldLockedBys[1], oldPermissionReceivingValue);
                this.RestoreSetting<List<string>>(permissionSendingCustomAddresses, oldLocks[2], oldOOIs[2], oldVisibles[2], oldLockedBys[2], oldPermissionSendingCustomAddressesValue);
                this.RestoreSetting<List<string>>(permissionReceivingCustomAddresses, oldLocks[3], oldOOIs[3], oldVisibles[3], oldLockedBys[3], oldPermissionReceivingCustomAddressesValue);
            }

            // Reached only after a rollback, so the group is reported as failed.
            return false;
        }

        return true;
    }
    /// <summary>
    /// Same as the overload by name, but takes the policy object itself, which lets
    /// SaveAllPermission skip a second lookup for each group. It returns true when no Apply tick is
    /// set and false for a null policy or any failure after rollback.
    /// </summary>
    private bool SavePermission(Config.TorlaNorGroupPolicy gp)
    {
        if (gp == null)
        {
            return false;
        }

        Config.TorlaNorSettingField<byte> permissionSending = gp.Settings.GetSettingField<byte>("Permission Sending");
        Config.TorlaNorSettingField<byte> permissionReceiving = gp.Settings.GetSettingField<byte>("Permission Receiving");
        Config.TorlaNorSettingFieldStringList permissionSendingCustomAddresses = gp.Settings.GetSettingField<List<string>, Config.TorlaNorSettingFieldStringList>("Permission Sending Custom Addresses");
        Config.TorlaNorSettingFieldStringList permissionReceivingCustomAddresses = gp.Settings.GetSettingField<List<string>, Config.TorlaNorSettingFieldStringList>("Permission Receiving Custom Addresses");

        byte oldPermissionSendingValue = permissionSending.SettingValue;
        byte oldPermissionReceivingValue = permissionReceiving.SettingValue;
        List<string> oldPermissionSendingCustomAddressesValue = new List<string>(permissionSendingCustomAddresses.SettingValue);
        List<string> oldPermissionReceivingCustomAddressesValue = new List<string>(permissionReceivingCustomAddresses.SettingValue);

        bool[] oldOOIs = new bool[]{
            permissionSending.OverridingOrInheriting,
            permissionReceiving.OverridingOrInheriting,
            permissionSendingCustomAddresses.OverridingOrInheriting,
            permissionReceivingCustomAddresses.OverridingOrInheriting
        };
        bool[] oldLocks = new bool[]{
            permissionSending.Locked,
            permissionReceiving.Locked,
            permissionSendingCustomAddresses.Locked,
            permissionReceivingCustomAddresses.Locked
        };
        bool[] oldVisibles = new bool[]{
            permissionSending.Visible,
            permissionReceiving.Visible,
            permissionSendingCustomAddresses.Visible,
            permissionReceivingCustomAddresses.Visible
        };
        string[] oldLockedBys = new string[]{
            permissionSending.LockedBy,
            permissionReceiving.LockedBy,
            permissionSendingCustomAddresses.LockedBy,
            permissionReceivingCustomAddresses.LockedBy
        };

        // The Apply ticks decide which of the four fields are copied to this policy; with none
        // ticked the policy is left as it is.
        if (sinfo11.ApplyChecked || sinfo12.ApplyChecked || sinfo13.ApplyChecked || sinfo14.ApplyChecked)
        {
            try
            {
                //permission sending
                byte permissionSendingValue = 0;
                byte permissionReceivingValue = 0;
                permissionSendingValue = (byte)RadioSendingOption.SelectedIndex;
                permissionReceivingValue = (byte)RadioReceivingOption.SelectedIndex;

                if (chks1_hiddeninp.Value == "checked")
                {
                    permissionSendingValue += 4;
                }
                if (chks2_hiddeninp.Value == "checked")
                {
                    permissionSendingValue += 8;
                }

                if (chkr1_hiddeninp.Value == "checked")
                {
                    permissionReceivingValue += 4;
                }
                if (chkr2_hiddeninp.Value == "checked")
                {
                    permissionReceivingValue += 8;
                }

                if (sinfo11.ApplyChecked)
                {
                    this.ChangeSetting<byte>(permissionSending, sinfo11, permissionSendingValue, 3);
                }
                if (sinfo12.ApplyChecked)
                {
                    this.ChangeSetting<byte>(permissionReceiving, sinfo12, permissionReceivingValue, 3);
                }
                if (sinfo13.ApplyChecked)
                {
                    this.ChangeSetting<List<string>>(permissionSendingCustomAddresses, sinfo13,
                    WebAdmin_Setting.GetStringListByNewLine(txtsendopt.Text), new List<string>());
                }
                if (sinfo14.ApplyChecked)
                {
                    this.ChangeSetting<List<string>>(permissionReceivingCustomAddresses, sinfo14,
                    WebAdmin_Setting.GetStringListByNewLine(txtrecvopt.Text), new List<string>());
                }

                // The save runs on this policy's own settings, so a failure rolls back only this
                // group and SaveAllPermission goes on to the next one.
                bool status = gp.Settings.Save();

                if (status)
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
                this.RestoreSetting<byte>(permissionSending, oldLocks[0], oldOOIs[0], oldVisibles[0], oldLockedBys[0], oldPermissionSendingValue);
                this.RestoreSetting<byte>(permissionReceiving, oldLocks[1], oldOOIs[1], oldVisibles[1], oldLockedBys[1], oldPermissionReceivingValue);
                this.RestoreSetting<List<string>>(permissionSendingCustomAddresses, oldLocks[2], oldOOIs[2], oldVisibles[2], oldLockedBys[2], oldPermissionSendingCustomAddressesValue);
                this.RestoreSetting<List<string>>(permissionReceivingCustomAddresses, oldLocks[3], oldOOIs[3], oldVisibles[3], oldLockedBys[3], oldPermissionReceivingCustomAddressesValue);
            }

            return false;
        }

        return true;
    }
    /// <summary>
    /// Saves the control values to every policy in the domain except the current one and collects
    /// the names that failed in fs. count is the number of successful saves, and allcount is the
    /// number of policies attempted once the current group is left out. It returns true only when
    /// every attempted policy was saved; a null domain or list returns false with both counts at
    /// zero.
    /// </summary>
    private bool SaveAllPermission(out int count, out int allcount, List<string> fs, Config.TorlaNorDomainXML obj)
    {
        count = 0; allcount = 0;
        if (obj == null || fs == null)
        {
            return false;
        }
        // fs is cleared first, so it ends up holding only this run's failures.
        fs.Clear();

        // The policies are fetched by an empty search string matched anywhere across all fields.
        List<Config.TorlaNorGroupPolicy> list = obj.GetGroupPolicy(
            Config.TorlaNorDomainXML.GetGroupPolicyBy.AllFields,
            Config.TorlaNorDomainXML.MatchingCondition.Anywhere, "");

        // temp starts at the full count and loses one for each entry that matches the current
        // group; with 5 policies, one of them the current group, temp ends at 4.
        int temp = list.Count;
        for (int i = 0; i < list.Count; i++)
        {
            // The current group is compared case-insensitively and skipped, because the caller has
            // already saved it through SavePermission(obj).
            if (ViewState["gpName"] != null &&
                list[i].GroupPolicyName.Equals(ViewState["gpName"].ToString(), StringComparison.OrdinalIgnoreCase))
            {
                --temp;
                continue;
            }
            if (SavePermission(list[i]))
            {
                ++count; ;
            }
            else
            {
                fs.Add(list[i].GroupPolicyName);
            }
        }

        // Continuing the example of 4 attempted policies: 3 successes and one failure give count
        // 3, allcount 4 and one name in fs, so the method returns false.
        allcount = temp;
        if (count == temp)
        {
            return true;
        }

        return false;
    }

    #endregion
    #region SavePermissionAjax

    /// <summary>
    /// Saves the control values to one named group and sends a message combining that result with
    /// currStatus, which holds the current group's result from the save done before this call.
    /// </summary>
    private void SavePermissionAjax(Config.TorlaNorDomainXML obj,string gpname)
    {
        // A true result here also covers a group where no Apply tick was set and nothing was
        // written.
        if (SavePermission(obj, gpname))
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.ErrMsgCrtGroupUpdateFailed +
                    "<br/>" + Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Translation.SucMsgSelectedGroupUpdate + "\");");
            }
        }
        else
        {
            // The named group failed; the message still says whether the current group was
            // updated.
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.SucMsgCrtGroupUpdate +
                    "<br/>" + Translation.ErrMsgSelectedGroupUpdateFailed + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.ErrMsgUpdatedFailed + "\");");
            }
        }
        // Cleared after every report, so the next single-group request saves the current group
        // again before the named one.
        currStatus.Checked = false;
    }
    /// <summary>
    /// Saves to each comma-separated group name and builds one message from the number of
    /// successes, the failed names and currStatus.
    /// </summary>
    private void SaveSelectedPermissionAjax(Config.TorlaNorDomainXML obj, string arg)
    {
        int count = 0;
      
        // Empty pieces are kept by Split, so "A,B," gives three entries; the empty one fails
        // SavePermission's name check and is listed in fs, making count 2 of 3.
        string[] s = arg.Split(",".ToCharArray());

        List<string> fs = new List<string>();
        for (int i = 0; i < s.Length; ++i)
        {
            // Each group is saved on its own, so a failure in one does not stop the others or roll
            // them back.
            if (SavePermission(obj, s[i]))
            {
                ++count;
            }
            else
            {
                fs.Add(s[i]);
            }
        }

        // Every name succeeded; the message then depends only on whether the current group was
        // saved.
        if (count == s.Length)
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.ErrMsgCrtGroupUpdateFailed +
                    "<br/>" + Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Translation.SucMsgSelectedGroupUpdate + "\");");
            }
        }
        else
        {
            // Some names failed; BuildFailList is given fs to list them beside the current group's
            // result.
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.SucMsgCrtGroupUpdate +
                    "<br/>" + WebAdmin_Utility.BuildFailList(fs, "group policies") + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.ErrMsgCrtGroupUpdateFailed +
                    "<br/>" + Translation.ErrMsgError + " " + currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "group policies") + "\");");
            }
        }
    }
    /// <summary>
    /// Runs the save to every other group and shows the result through ShowError, which combines
    /// currStatus, the error text and the failed names.
    /// </summary>
    private void SaveAllPermissionAjax(Config.TorlaNorDomainXML obj)
    {
        int count, allcount;
        List<string> fs = new List<string>();
        // Succeeds only when every other group saved, including the case where the domain holds no
        // other group.
        if (SaveAllPermission(out count, out allcount, fs, obj))
        {
            if (currStatus.Checked)
            {
                // currStatus is cleared only when the current group succeeded, so a failed current
                // save keeps it clear for the next request as well.
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.ErrMsgCrtGroupUpdateFailed +
                   "<br/>" + Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" +
                    Translation.SucMsgAllGroupUpdate + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;

                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.SucMsgCrtGroupUpdate +
                    "<br/>" + WebAdmin_Utility.BuildFailList(fs, "group policies") + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.ErrMsgCrtGroupUpdateFailed +
                   "<br/>" + Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" +
                    WebAdmin_Utility.BuildFailList(fs, "group policies") + "\");");
            }
        }
    }

    #endregion

    #region Auxilliary Funcs

    /// <summary>
    /// Applies one field's change from its sinfo control: either a reset to defval, or the
    /// overriding flag, visibility and, only while overriding, val. It then lets the control change
    /// the lock and applies the same change a second time if the field is unlocked. Any exception
    /// reaches the calling SavePermission, which rolls the fields back.
    /// </summary>
    private void ChangeSetting<T>(Config.TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val,T defval)
    {
        try
        {
            // A locked field is left as it is in this pass; its value can only change after
            // DoLocking has unlocked it.
            if (!s.Locked)
            {
                // A ticked default wins over the control's overriding flag and value; defval is 3
                // for the byte fields and an empty list for the address fields.
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    // An inheriting field keeps its stored value; only the overriding flag and
                    // visibility change.
                    if (sinfo.OverridingOrInheriting)
                    {
                        s.SettingValue = val;
                    }
                }
            }
            // DoLocking runs between the two passes, so a field that was unlocked gets its change
            // before a new lock is set, and a field unlocked here gets it in the pass below.
            sinfo.DoLocking<T>(s);

            //Second try
            if (!s.Locked)
            {
                // When the field was unlocked both before and after DoLocking, this repeats the
                // first pass with the same values and leaves the same result.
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
            // The exception is thrown on so that the calling save method runs its rollback.
            throw ex;
        }
    }
    /// <summary>
    /// Puts a field back to its snapshot of lock, overriding flag, visibility, LockedBy and value.
    /// It handles each way the lock may have changed, because an unlocked field must be changed
    /// before it is locked again, and a locked one must be unlocked first. Exceptions are swallowed
    /// so that the other fields of the same save are still restored.
    /// </summary>
    private void RestoreSetting<T>(Config.TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp)
    {
        try
        {
            string lu = Page.User.Identity.Name;
            // Locked before but unlocked now: restore the values while the field is open, then
            // lock it again under the user who held the lock before.
            if (locked && (!s.Locked))
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi)
                {
                    s.SettingValue = tmp;
                }
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }

            // Unlocked before but locked now: unlock as the signed-in user, and restore the values
            // only if the unlock took effect.
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<T>(s, lu);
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

            // Also runs after a successful unlock above, writing the same values again; a field
            // that was and still is locked is left alone by all three cases.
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
        catch (Exception)
        {
            //restoring failure should not be of our concern
        }
    }

    #endregion
}
