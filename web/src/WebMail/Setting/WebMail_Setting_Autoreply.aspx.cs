/*
 * Shows and saves a mail user's autoreply settings: status, reply-direct flag, frequency, subject,
 * date range and message body. On first load, SetData reads each setting field for the current
 * user and copies its effective value, lock, visibility and override flag into the page controls
 * and the matching sinfo controls. An AJAX request with the argument "SaveCurrent" runs
 * SaveAutoreply, which snapshots the stored values and override flags, writes the control values
 * back through ChangeSetting and ChangeSettingDateTime, and saves. If anything throws, it puts the
 * snapshot back with RestoreSetting. SetData then runs again so the controls show the state that
 * is now held.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Logging;
using TaldaTec.TorlaNor.Config;
using static WebAdmin_Config;

public partial class WebMail_Setting_Autoreply : WebMail_Page
{
    /// <summary>
    /// Controls are filled only on the first request; later requests keep their state from
    /// postback, and saving goes through the AJAX handler rather than through this method.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            RadioAutoReply.Attributes.Add("onclick", "CheckRadioAutoreply()");

            //translation
            TransalationTool.Transalate_RadEditor(RadEditor1, GetCurrentCulture());
            SetData();
        }
    }

    /// <summary>
    /// Returns without touching any control when the user cannot be found, so the page keeps its
    /// markup defaults.
    /// </summary>
    private void SetData()
    {
        TorlaNorUser user = ConfigManager.GetUser(GetUserName());

        if (user == null)
        {
            return;
        }

        WebMail_Session.SetSessionRefType<string>("SettingPage", "Autoreply", GetImpersonateParam());

        TorlaNorSettingField<byte> fldStatus = user.Settings.GetSettingField<byte>("Autoreply Enabled");
        TorlaNorSettingField<bool> replyOptDefaultFld = user.Settings.GetSettingField<bool>("Autoreply Reply Direct");
        TorlaNorSettingField<byte> freqOptDefaultFld = user.Settings.GetSettingField<byte>("Autoreply Frequency");
        TorlaNorSettingField<string> subjectFld = user.Settings.GetSettingField<string>("Autoreply Subject");
        TorlaNorSettingField<DateTime> dateFromFld = user.Settings.GetSettingField<DateTime>("Autoreply From");
        TorlaNorSettingField<DateTime> dateToFld = user.Settings.GetSettingField<DateTime>("Autoreply To");
        TorlaNorSettingField<string> msgFld = user.Settings.GetSettingField<string>("Autoreply Msg");
        TorlaNorSettingField<List<string>> attsFld = user.Settings.GetSettingField<List<string>>("Autoreply Attachments");

        // The byte status is used directly as the radio index, so stored values must match the
        // list order; index 2 is the status that enables the date pickers further down.
        RadioAutoReply.SelectedIndex = fldStatus.EffectiveValue;
        RadioAutoReply.Enabled = !fldStatus.Locked && fldStatus.OverridingOrInheriting;
        container1.Visible = fldStatus.Visible;

        chkreplyoption1.Checked = replyOptDefaultFld.EffectiveValue;
        // SaveAutoreply reads this hidden input rather than the checkbox, so the two must be set
        // together: "checked" when on, null when off.
        chkreplyoption1_hiddeninp.Value = (chkreplyoption1.Checked ? "checked" : null);
        chkreplyoption1.Disabled = (replyOptDefaultFld.Locked || !replyOptDefaultFld.OverridingOrInheriting);
        lblchkreplyopt1.Disabled = (replyOptDefaultFld.Locked || !replyOptDefaultFld.OverridingOrInheriting);

        chkreplyoption1.Visible = replyOptDefaultFld.Visible;
        lblchkreplyopt1.Visible = replyOptDefaultFld.Visible;
        im2.Visible = replyOptDefaultFld.Visible;

        RadioAutoReplyFreq.SelectedIndex = freqOptDefaultFld.EffectiveValue;
        RadioAutoReplyFreq.Enabled = !freqOptDefaultFld.Locked && freqOptDefaultFld.OverridingOrInheriting;
        container2.Visible = freqOptDefaultFld.Visible;

        txtsubject.Text = subjectFld.EffectiveValue;
        txtsubject.Enabled = !subjectFld.Locked && subjectFld.OverridingOrInheriting;
        container3.Visible = subjectFld.Visible;

        // A date is applied only when it lies strictly between the picker's MinDate and MaxDate.
        // The DateTime default written by ChangeSettingDateTime's default branch can never be
        // greater than MinDate, so it leaves the picker empty.
        if (dateFromFld.EffectiveValue.Date > RadDatePicker1.MinDate && dateFromFld.EffectiveValue.Date < RadDatePicker1.MaxDate)
            RadDatePicker1.SelectedDate = dateFromFld.EffectiveValue.Date;

        if (dateToFld.EffectiveValue.Date > RadDatePicker2.MinDate && dateToFld.EffectiveValue.Date < RadDatePicker2.MaxDate)
            RadDatePicker2.SelectedDate = dateToFld.EffectiveValue.Date;

        // A null or empty stored message keeps whatever content the editor already has.
        if (!string.IsNullOrEmpty(msgFld.EffectiveValue))
            RadEditor1.Content = msgFld.EffectiveValue; 
        
        /* http://www.telerik.com/help/aspnet-ajax/editorpreventeditingmode.html */
        RadEditor1.EditModes = (msgFld.Locked || !msgFld.OverridingOrInheriting) ? EditModes.Preview : EditModes.All;
        container4.Visible = msgFld.Visible;

        //in case of Settings per-user, the fields dateFromFld.Locked and dateToFld.Locked could be FALSE even though master value is "Disable" 
        if (fldStatus.EffectiveValue == 2)
        {
            if (!dateFromFld.Locked && dateFromFld.OverridingOrInheriting && fldStatus.EffectiveValue == 2)
            {
                RadDatePicker1.DateInput.Attributes.Remove("disabled");
                RadDatePicker1.BackColor = System.Drawing.Color.Green;
            }
            else
            {
                RadDatePicker1.DateInput.Attributes["disabled"] = "true";
                RadDatePicker1.BackColor = System.Drawing.Color.Red;
            }

            if (!dateToFld.Locked && dateToFld.OverridingOrInheriting && fldStatus.EffectiveValue == 2)
            {
                RadDatePicker2.DateInput.Attributes.Remove("disabled");
                RadDatePicker2.BackColor = System.Drawing.Color.Green;
            }
            else
            {
                RadDatePicker2.DateInput.Attributes["disabled"] = "true";
                RadDatePicker2.BackColor = System.Drawing.Color.Red;
            }
            
        }
        else
        {
            RadDatePicker1.DateInput.Attributes["disabled"] = "true";
            RadDatePicker1.BackColor = System.Drawing.Color.Red;

            RadDatePicker2.DateInput.Attributes["disabled"] = "true";
            RadDatePicker2.BackColor = System.Drawing.Color.Red;
        }
  
        // Client script receives the date fields' lock and override state through these hidden
        // inputs, as "locked"/"override" or empty strings.
        tb5locked.Value = (dateFromFld.Locked ? "locked" : "");
        tb5ooi.Value = (dateFromFld.OverridingOrInheriting ? "override" : "");

        tb6locked.Value = (dateToFld.Locked ? "locked" : "");
        tb6ooi.Value = (dateToFld.OverridingOrInheriting ? "override" : "");

        /* init for the info */
        sinfo1.SetSetting<byte>(fldStatus);
        sinfo2.SetSetting<bool>(replyOptDefaultFld);
        sinfo3.SetSetting<byte>(freqOptDefaultFld);
        sinfo4.SetSetting<string>(subjectFld);
        sinfo5.SetSetting<DateTime>(dateFromFld);
        sinfo6.SetSetting<DateTime>(dateToFld);
        sinfo7.SetSetting<string>(msgFld);

        /* if no setting to save then disable the lalbel "Save" in the toolbar */
        bool one = fldStatus.Visible && !fldStatus.Locked;
        bool two = replyOptDefaultFld.Visible && !replyOptDefaultFld.Locked;
        bool three = freqOptDefaultFld.Visible && !freqOptDefaultFld.Locked;
        bool four = subjectFld.Visible && !subjectFld.Locked;
        bool five = fldStatus.Visible && !dateFromFld.Locked;
        bool six = fldStatus.Visible && !dateToFld.Locked;
        bool seven = msgFld.Visible && !msgFld.Locked;
        stoolmain.Items[0].Enabled = (one || two || three || four || five || six || seven);
    }

    /// <summary>
    /// An empty argument is ignored. A missing user is reported through ShowError. Only
    /// "SaveCurrent" triggers any work; any other argument returns after the user lookup.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument)) return;

        TorlaNorUser user = ConfigManager.GetUser(GetUserName());
        if (user == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionUserNotFound + "');");
            return;
        }

        if (e.Argument == "SaveCurrent")
        {
            SaveAutoreply(user);
            // Reloading after the save makes the controls reflect the held values, including
            // values put back by a rollback.
            SetData();
            return;
        }
    }

    private void SaveAutoreply(TorlaNorUser user)
    {
        byte fldOptCurr = 0;
        bool fldCg3OptCurr = false;
        byte fldCg4OptCurr = 0;
        string fldCg5OptCurr = "";
        DateTime fldCg6OptCurr = DateTime.Now.Date;
        DateTime fldCg7OptCurr = DateTime.Now.Date;
        string fldCg8OptCurr = "";

        TorlaNorSettingField<byte> fldStatus = user.Settings.GetSettingField<byte>("Autoreply Enabled");
        TorlaNorSettingField<bool> replyOptDefaultFld = user.Settings.GetSettingField<bool>("Autoreply Reply Direct");
        TorlaNorSettingField<byte> freqOptDefaultFld = user.Settings.GetSettingField<byte>("Autoreply Frequency");
        TorlaNorSettingField<string> subjectFld = user.Settings.GetSettingField<string>("Autoreply Subject");
        TorlaNorSettingField<DateTime> dateFromFld = user.Settings.GetSettingField<DateTime>("Autoreply From");
        TorlaNorSettingField<DateTime> dateToFld = user.Settings.GetSettingField<DateTime>("Autoreply To");
        TorlaNorSettingField<string> msgFld = user.Settings.GetSettingField<string>("Autoreply Msg");
        TorlaNorSettingField<List<string>> attsFld = user.Settings.GetSettingField<List<string>>("Autoreply Attachments");

        // The snapshot takes SettingValue, the user's own stored value, not EffectiveValue, so a
        // rollback restores exactly what was held before.
        fldOptCurr = fldStatus.SettingValue;
        fldCg3OptCurr = replyOptDefaultFld.SettingValue;
        fldCg4OptCurr = freqOptDefaultFld.SettingValue;
        fldCg5OptCurr = subjectFld.SettingValue;
        fldCg6OptCurr = dateFromFld.SettingValue;
        fldCg7OptCurr = dateToFld.SettingValue;
        fldCg8OptCurr = msgFld.SettingValue;

        // Index order here must match the RestoreSetting calls in the catch block.
        bool[] ooiTmp = { fldStatus.OverridingOrInheriting, 
                            replyOptDefaultFld.OverridingOrInheriting, 
                            freqOptDefaultFld.OverridingOrInheriting, 
                            subjectFld.OverridingOrInheriting, 
                            dateFromFld.OverridingOrInheriting, 
                            dateToFld.OverridingOrInheriting, 
                            msgFld.OverridingOrInheriting };

        try
        {
            /* change setting */
            ChangeSetting(fldStatus, sinfo1, Convert.ToByte(RadioAutoReply.SelectedIndex), (byte)0);
            ChangeSetting(replyOptDefaultFld, sinfo2, chkreplyoption1_hiddeninp.Value == "checked", false);
            ChangeSetting(freqOptDefaultFld, sinfo3, Convert.ToByte(RadioAutoReplyFreq.SelectedIndex), (byte)1);
            ChangeSetting(subjectFld, sinfo4, txtsubject.Text, "");
            ChangeSettingDateTime(dateFromFld, sinfo5, RadDatePicker1.SelectedDate);
            ChangeSettingDateTime(dateToFld, sinfo6, RadDatePicker2.SelectedDate);
            ChangeSetting(msgFld, sinfo7, RadEditor1.Content, "");

            // A false result is turned into an exception so that a failed save and a thrown error
            // both go through the same rollback.
            bool result = user.Settings.Save();
            if (result == true)
            {
                /* notify */
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception exx)
        {
            /* unchange setting */
            RestoreSetting(fldStatus, ooiTmp[0], fldOptCurr);
            RestoreSetting(replyOptDefaultFld, ooiTmp[1], fldCg3OptCurr);
            RestoreSetting(freqOptDefaultFld, ooiTmp[2], fldCg4OptCurr);
            RestoreSetting(subjectFld, ooiTmp[3], fldCg5OptCurr);
            RestoreSetting(dateFromFld, ooiTmp[4], fldCg6OptCurr);
            RestoreSetting(dateToFld, ooiTmp[5], fldCg7OptCurr);
            RestoreSetting(msgFld, ooiTmp[6], fldCg8OptCurr);

            /* notify the admin of the error occured */
            RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + WebAdmin_Utility.FormatMessage(exx.Message) + "\");");
        }
    }

    /// <summary>
    /// Locked fields are left untouched. With Default checked, the field is reset to defval.
    /// Otherwise the override flag is copied from sinfo, and val is assigned only when that flag is
    /// true, so turning the flag off keeps the old stored value.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebMail_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            if (!s.Locked)
            {
                /* BEFORE changing the OOI flags */
                if (sinfo.DefaultChecked)
                {
                    /* Default */
                    s.SetDefault(defval);
                }
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    if (s.OverridingOrInheriting)
                    {
                        s.SettingValue = val;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Rethrows so that SaveAutoreply's catch block performs the rollback.
            throw ex;
        }
    }

    /// <summary>
    /// Works like ChangeSetting, except that the default is an empty DateTime. A date is written
    /// only when the status radio is at index 2 and the picker holds a date. For example, with
    /// status 1 and a date picked, only the override flag changes.
    /// </summary>
    private void ChangeSettingDateTime(TorlaNorSettingField<DateTime> s, WebMail_Control_SettingInfo sinfo, DateTime? val)
    {
        try
        {
            if (!s.Locked)
            {
                /* BEFORE changing the OOI flags */
                if (sinfo.DefaultChecked)
                {
                    /* Default */
                    s.SetDefault(new DateTime());
                }
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    if (sinfo.OverridingOrInheriting)
                    {
                        /* save */
                        if ((RadioAutoReply.SelectedIndex == 2) && (val != null))
                        {
                            s.SettingValue = (DateTime)val;
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Rethrows so that SaveAutoreply's catch block performs the rollback.
            throw ex;
        }
    }

    /// <summary>
    /// Puts back a snapshot taken by SaveAutoreply and skips locked fields. The value is written
    /// only when the saved flag was true, and every exception is swallowed so that one failed
    /// restore does not stop the others.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool ooi, T tmp)
    {
        try
        {
            if (!s.Locked)
            {
                s.OverridingOrInheriting = ooi;
                if (ooi) s.SettingValue = tmp;
            }
        }
        catch { }
    }
}
