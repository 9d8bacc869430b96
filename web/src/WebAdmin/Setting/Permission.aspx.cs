/*
 * Backs a system-administrator page that shows and saves four permission settings read from the
 * configuration manager: a sending flag byte, a receiving flag byte, and a custom address list for
 * each. For each flag byte, the low two bits select a radio index from 0 to 3, and bits 4 and 8
 * drive two checkboxes. On first load, SetData copies the effective values and lock states into
 * the controls. An AJAX request with argument "SaveCurrent1" runs SavePermission and then SetData
 * again. SavePermission snapshots each field, applies the edits through ChangeSetting and saves,
 * and on any exception rolls the fields back through RestoreSetting.
 */
using System;
using System.Collections.Generic;
using TaldaTec.TorlaNor.Config;

using Telerik.Web.UI;

public partial class WebAdmin_Setting_Permission : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Any user below SystemAdmin level is sent to the logout page; the true argument ends the
        // response, so nothing below runs for them.
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin) 
        {
            Response.Redirect("~/Logout.aspx", true);
        }
        // Controls are filled only on the first request, so posted-back values are not overwritten
        // before a save reads them.
        if (!IsPostBack) 
        {
            SetData();
        }
    }

    private void SetData() 
    {
        TorlaNorConfigManager c = WebAdmin_Config.ConfigManager;
        // With no configuration manager, the controls keep their markup defaults.
        if (c == null) 
        {	
            return;
        }

        TorlaNorSettingField<byte> RadSendingOption = c.Settings.GetSettingField<byte>("Permission Sending");
        TorlaNorSettingField<byte> RadReceivingOption = c.Settings.GetSettingField<byte>("Permission Receiving");
        TorlaNorSettingFieldStringList txtListSend = c.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Sending Custom Addresses");
        TorlaNorSettingFieldStringList txtListReceive = c.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Receiving Custom Addresses");

        // Only the low two bits pick the radio index. For example, a value of 13 (binary 1101) has
        // low bits 01, so it gives index 1, and it sets both checkbox bits 4 and 8.
        int val = RadSendingOption.EffectiveValue;
        if ((val & 0x0001) == 0 && (val & 0x0002) == 0) 
        {
            RadioSendingOption.SelectedIndex = 0;
        } 
        else if ((val & 0x0003) == 3) 
        {
            // Both low bits set means the value 3, which maps to the last radio index.
            RadioSendingOption.SelectedIndex = 3;
        } 
        else if ((val & 0x0001) == 1) 
        {
            RadioSendingOption.SelectedIndex = 1;
        } 
        else if ((val & 0x0002) == 2) 
        {
            RadioSendingOption.SelectedIndex = 2;
        } 
        else 
        {
            RadioSendingOption.SelectedIndex = 3;
        }

        chks1.Checked = !((val & 0x0004) == 0);

        // The hidden input mirrors the checkbox. SavePermission reads these hidden values, not the
        // checkbox Checked property.
        this.chks1_hiddeninp.Value = (chks1.Checked ? "checked" : null);

        chks2.Checked = !((val & 0x0008) == 0);

        this.chks2_hiddeninp.Value = (chks2.Checked ? "checked" : null);

        // A locked field makes all three sending controls read-only, because the lock covers the
        // whole flag byte.
        RadioSendingOption.Enabled = 
        !RadSendingOption.Locked;
        
        chks1.Disabled = 
        RadSendingOption.Locked; 
        
        chks2.Disabled = 
        RadSendingOption.Locked;



        // The receiving byte is decoded exactly like the sending byte, into its own radio list and
        // checkboxes.
        int val1 = RadReceivingOption.EffectiveValue;
        if ((val1 & 0x0001) == 0 && (val1 & 0x0002) == 0) 
        {
            RadioReceivingOption.SelectedIndex = 0;
        } 
        else if ((val1 & 0x0003) == 3) 
        {
            RadioReceivingOption.SelectedIndex = 3;
        } 
        else if ((val1 & 0x0001) == 1) 
        {
            RadioReceivingOption.SelectedIndex = 1;
        } 
        else if ((val1 & 0x0002) == 2) 
        {
            RadioReceivingOption.SelectedIndex = 2;
        } 
        else 
        {
            RadioReceivingOption.SelectedIndex = 3;
        }

        this.chkr1.Checked = !((val1 & 0x0004) == 0);

        this.chkr1_hiddeninp.Value = (chkr1.Checked ? "checked" : null);

        this.chkr2.Checked = !((val1 & 0x0008) == 0);

        this.chkr2_hiddeninp.Value = (chkr2.Checked ? "checked" : null);

        RadioReceivingOption.Enabled =
        !RadReceivingOption.Locked;
        
        chkr1.Disabled = RadReceivingOption.Locked; 
        
        chkr2.Disabled = RadReceivingOption.Locked;


        this.txtsendopt.Text =
        WebAdmin_Setting.GetStringsByNewLine(txtListSend.EffectiveValue);

        // The custom sending address box can be edited only when bit 8 of the sending byte is set
        // and the address list itself is not locked.
        if (this.chks2.Checked) 
        {
            this.txtsendopt.Enabled = !txtListSend.Locked;
        } 
        else 
        {
            this.txtsendopt.Enabled = false;
        }


        this.txtrecvopt.Text =
        WebAdmin_Setting.GetStringsByNewLine(txtListReceive.EffectiveValue);

        this.txtrecvopt.Enabled = !txtListReceive.Locked;

        // This overrides the assignment just above. The box stays disabled unless bit 8 of the
        // receiving byte is set.
        if (this.chkr2.Checked) 
        {
            this.txtrecvopt.Enabled = !txtListReceive.Locked;
        } 
        else 
        {
            this.txtrecvopt.Enabled = false;
        }


        // Each settings-info control is bound to one field. Inheriting and apply are turned off,
        // and the lock option is offered only if CanAccessLock allows it for the current user.
        this.sinfo11.SetSetting<byte>(RadSendingOption);
        this.sinfo11.EnableInheriting = false;
        this.sinfo11.EnableApply = false;
        this.sinfo11.EnableLock =
        WebAdmin_Utility.CanAccessLock<byte>(RadSendingOption, Page.User.Identity.Name);

        this.sinfo12.SetSetting<byte>(RadReceivingOption);
        this.sinfo12.EnableInheriting = false;
        this.sinfo12.EnableApply = false;
        this.sinfo12.EnableLock =
        WebAdmin_Utility.CanAccessLock<byte>(RadReceivingOption, Page.User.Identity.Name);

        this.sinfo13.SetSetting<List<string>>(txtListSend);
        this.sinfo13.EnableInheriting = false;
        this.sinfo13.EnableApply = false;
        this.sinfo13.EnableLock =
        WebAdmin_Utility.CanAccessLock<List<string>>(txtListSend, Page.User.Identity.Name);

        this.sinfo14.SetSetting<List<string>>(txtListReceive);
        this.sinfo14.EnableInheriting = false;
        this.sinfo14.EnableApply = false;
        this.sinfo14.EnableLock =
        WebAdmin_Utility.CanAccessLock<List<string>>(txtListReceive, Page.User.Identity.Name);
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (String.IsNullOrEmpty(e.Argument)) 
        {
            return;
        }
        
        // Only this argument triggers a save. Calling SetData afterwards reloads the controls from
        // the saved or rolled-back field state.
        if (e.Argument == "SaveCurrent1") 
        {
            this.SavePermission();

            this.SetData();
        }
    }

    private void SavePermission() 
    {
        TorlaNorConfigManager c = WebAdmin_Config.ConfigManager;
        if (c == null) 
        {	
            // With no configuration manager, the error is sent back as a client script and nothing
            // is changed.
            this.RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError('{0}');", Resources.Translation.ExceptionConfigureNotFound));
            return;
        }

        byte val, val1; 
        List<string> lstPerSendingCustomAddr, lstPerReceivingCustomAddr;
        bool[] locks, visibles;
        string[] lockedByArray;

        TorlaNorSettingField<byte> RadSendingOption = c.Settings.GetSettingField<byte>("Permission Sending");
        TorlaNorSettingField<byte> RadReceivingOption = c.Settings.GetSettingField<byte>("Permission Receiving");
        TorlaNorSettingFieldStringList txtListSend = c.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Sending Custom Addresses");
        TorlaNorSettingFieldStringList txtListReceive = c.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Receiving Custom Addresses");

        // The raw setting values, locks, visibility and lock owners are captured before any
        // change, so the catch block can put the fields back. The lists are copied so that later
        // edits to the fields do not alter the snapshot.
        val = RadSendingOption.SettingValue;
        val1 = RadReceivingOption.SettingValue;
        lstPerSendingCustomAddr = new List<string>(txtListSend.SettingValue);
        lstPerReceivingCustomAddr = new List<string>(txtListReceive.SettingValue);
        
        locks = new bool[] {RadSendingOption.Locked,
                            RadReceivingOption.Locked,
                            txtListSend.Locked,
                            txtListReceive.Locked};

        visibles = new bool[] {RadSendingOption.Visible,
                               RadReceivingOption.Visible,
			                   txtListSend.Visible,
			                   txtListReceive.Visible};

        lockedByArray = new string[] {RadSendingOption.LockedBy,
                                      RadReceivingOption.LockedBy,
                                      txtListSend.LockedBy,
                                      txtListReceive.LockedBy};

        try 
        {
            byte somevalue = 0;
            byte receiveValue = 0;
            // The radio index becomes the low bits, and each checked hidden input adds its bit.
            // For example, index 1 with both inputs checked gives 1 + 4 + 8 = 13, which SetData
            // decodes back to the same controls.
            somevalue = (byte)this.RadioSendingOption.SelectedIndex;
		    receiveValue = (byte)this.RadioReceivingOption.SelectedIndex;
		
            if (this.chks1_hiddeninp.Value == "checked") 
            {
                somevalue += (byte)4;
            }

            if (this.chks2_hiddeninp.Value == "checked") 
            {
                somevalue += (byte)8;
            }

            if (this.chkr1_hiddeninp.Value == "checked") 
            {
                receiveValue += (byte)4;
            }

            if(this.chkr2_hiddeninp.Value == "checked") 
            {
                receiveValue += (byte)8;
            }

            // Each field falls back to its own default when the info control asks for it: 3 for
            // the flag bytes and an empty list for the address lists.
            this.ChangeSetting<byte>(RadSendingOption, sinfo11, somevalue, (byte)3);
            this.ChangeSetting<byte>(RadReceivingOption, sinfo12, receiveValue, (byte)3);
            this.ChangeSetting<List<string>>(txtListSend, sinfo13, WebAdmin_Setting.GetStringListByNewLine(this.txtsendopt.Text), new List<string>());
            this.ChangeSetting<List<string>>(txtListReceive, sinfo14, WebAdmin_Setting.GetStringListByNewLine(this.txtrecvopt.Text), new List<string>());

            // A false result from Save is turned into an exception, so a failed save takes the
            // same rollback path as an error thrown while applying changes.
            bool ok = c.Settings.Save();
            if (ok) 
            {
                this.RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", Resources.Translation.SucMsgSvrUpdated));
            }
            else 
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
            
        } 
        catch (Exception ex) 
        {
            // The snapshot is restored in the same order as the four fields were captured; the
            // array indices 0 to 3 match the field order.
            this.RestoreSetting<byte>(RadSendingOption, locks[0], visibles[0], lockedByArray[0], val);
            this.RestoreSetting<byte>(RadReceivingOption, locks[1], visibles[1], lockedByArray[1], val1);
        	this.RestoreSetting<List<string>>(txtListSend, locks[2], visibles[2], lockedByArray[2], lstPerSendingCustomAddr);
            this.RestoreSetting<List<string>>(txtListReceive, locks[3], visibles[3], lockedByArray[3], lstPerReceivingCustomAddr);

            this.RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// The value is applied in two passes around DoLocking. The first pass covers a field that was
    /// unlocked before the lock change. The second pass covers a field that is unlocked afterwards,
    /// so an edit made together with an unlock still takes effect.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try 
        {
            if (!s.Locked) 
            {
                // When the default box is checked, only the default is applied. Otherwise
                // visibility is always copied, but the value is written only while the control is
                // in overriding or inheriting mode.
                if (sinfo.DefaultChecked) 
                {
                    s.SetDefault(defval);
                } 
                else 
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting) 
                    {
                        s.SettingValue = val;
                    }
                }

            }

            sinfo.DoLocking<T>(s);

            if (!s.Locked)
            {
                if (sinfo.DefaultChecked) 
                {
                    s.SetDefault(defval);
                } 
                else 
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting) 
                    {
                        s.SettingValue = val;
                    }
                }
            }

        } 
        catch (Exception e) 
        {
            throw e;
        }
    }

    /// <summary>
    /// The field's lock state is brought back to the snapshot before the value is written. A field
    /// that was locked and is now unlocked gets its value and visibility first and is then
    /// re-locked under its original owner. A field that was unlocked and is now locked is unlocked
    /// as the current user. Any field left unlocked gets the snapshot value. A field that was
    /// locked and is still locked is left as it is.
    /// </summary>
    private void RestoreSetting<T>(
        TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        try 
        {
            string yourname = Page.User.Identity.Name;
 
            if (locked && !s.Locked) 
            {
                s.Visible = visible;
                s.SettingValue = tmp;

                WebAdmin_Utility.Lock<T>(s, lockedby);
            }

            if (!locked && s.Locked) 
            {
                WebAdmin_Utility.Unlock<T>(s, yourname);

                // Unlock may leave the field locked, so the value is written only when the unlock
                // actually took effect.
                if (!s.Locked) 
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }

            if (!locked && !s.Locked) 
            {
                s.Visible = visible;
                s.SettingValue = tmp;
            }

        } 
        catch 
        {
        }
    }
}
