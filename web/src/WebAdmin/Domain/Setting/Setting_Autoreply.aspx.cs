/*
 * This page shows and saves a domain's autoreply settings: the enabled mode, the reply-direct
 * flag, frequency, subject, from/to dates and message. On first load it checks the user against
 * the domain in the query string and stores the domain and the admin flag in ViewState. SetData
 * then fills each control from its setting field and disables controls whose field is locked or
 * not overriding/inheriting. Saves arrive through RadAjaxManager1_AjaxRequest. The current domain
 * is saved by the parameterless SaveAutoreply, which records its outcome in currStatus and
 * currErr. Other domains are saved by overloads that copy only fields whose sinfo control has
 * Apply checked, and every save snapshots each field and rolls it back on failure.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Domain_Setting_Autoreply : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // On postback the domain kept in ViewState is checked again for the signed-in user, and a
        // failed check ends the response with a redirect to logout.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        // The setup below runs only on the first request; postbacks rely on the ViewState values
        // it stores.
        if (!Page.IsPostBack)
        {
            RadioAutoReply.Attributes.Add("onclick", "CheckRadioAutoreply()");
            
            // The domain comes only from the query string and is kept in ViewState, so later
            // postbacks and AJAX calls keep working on the same domain.
            string domain = Request.QueryString["domain"];
            ViewState["domain"] = domain;

            bool isdomainadmin;
            // The same check also reports through isdomainadmin whether the user administers this
            // domain, which later decides if the Apply boxes are offered.
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain, out isdomainadmin))
            {
                // The single-argument Redirect also ends the response, so SetData is not reached
                // for a user who fails the check.
                Response.Redirect("~/Logout.aspx");
            }
            // SetData reads this flag back and returns early while it is missing.
            ViewState["isdomainadmin"] = isdomainadmin;

            // The editor is translated before SetData assigns content and edit modes to it.
            TransalationTool.Transalate_RadEditor(RadEditor1, GetCurrentCulture());

            SetData();
        }
    }

    private void SetData()
    {
        // Without both ViewState values the controls are left as they are, with no error shown.
        if (ViewState["domain"] == null || ViewState["isdomainadmin"] == null) return;

        // An unknown domain also returns silently, leaving the controls unchanged.
        TorlaNorDomainXML d = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (d == null)
        {
            return;
        }
        bool isdomainadmin = (bool)ViewState["isdomainadmin"];

        // Fields are looked up by their configuration names, and the generic type must match the
        // stored type of each field.
        TorlaNorSettingField<byte> autoreplyenabled = d.Settings.GetSettingField<byte>("Autoreply Enabled");
        TorlaNorSettingField<bool> autoreplydirect = d.Settings.GetSettingField<bool>("Autoreply Reply Direct");
        TorlaNorSettingField<byte> autoreplyfreq = d.Settings.GetSettingField<byte>("Autoreply Frequency");
        TorlaNorSettingField<string> autoreplysubject = d.Settings.GetSettingField<string>("Autoreply Subject");
        TorlaNorSettingField<DateTime> autoreplyfrom = d.Settings.GetSettingField<DateTime>("Autoreply From");
        TorlaNorSettingField<DateTime> autoreplyto = d.Settings.GetSettingField<DateTime>("Autoreply To");
        TorlaNorSettingField<string> autoreplymsg = d.Settings.GetSettingField<string>("Autoreply Msg");
        TorlaNorSettingField<List<string>> autoreplyattachment = d.Settings.GetSettingField<List<string>>("Autoreply Attachments");
        
        //Autoreply Enabled
        RadioAutoReply.SelectedIndex = autoreplyenabled.EffectiveValue;
        // A control can be edited only when its field is unlocked and overriding or inheriting.
        // The same rule is applied to every control below.
        RadioAutoReply.Enabled = !autoreplyenabled.Locked && autoreplyenabled.OverridingOrInheriting;

        //Autoreply Direct
        chkreplyoption1.Checked = autoreplydirect.EffectiveValue;
        // The hidden input mirrors the checkbox, and the save methods read this hidden value
        // (compared with "checked") rather than the checkbox itself.
        chkreplyoption1_hiddeninp.Value = chkreplyoption1.Checked?"checked":null;
        // HTML controls take Disabled, so the rule is written in its inverted form here.
        chkreplyoption1.Disabled = autoreplydirect.Locked || !autoreplydirect.OverridingOrInheriting;
        lblchkreplyopt1.Disabled = autoreplydirect.Locked || !autoreplydirect.OverridingOrInheriting;

        //autoreply freq
        RadioAutoReplyFreq.SelectedIndex = autoreplyfreq.EffectiveValue;
        // Frequency follows the same edit rule as the enabled mode, with the stored byte used
        // directly as the radio index.
        RadioAutoReplyFreq.Enabled = !autoreplyfreq.Locked && autoreplyfreq.OverridingOrInheriting;

        //autoreply subject
        txtsubject.Text = autoreplysubject.EffectiveValue;
        // The subject box takes the effective value, which may come from an inherited level.
        txtsubject.Enabled = !autoreplysubject.Locked && autoreplysubject.OverridingOrInheriting;

        //auto reply from
        if (autoreplyfrom.EffectiveValue.Date > RadDatePicker1.MinDate && autoreplyfrom.EffectiveValue.Date < RadDatePicker1.MaxDate)
        {
            // A date is selected only when it falls strictly between the picker's MinDate and
            // MaxDate. A stored value outside that range, such as DateTime.MinValue, leaves the
            // picker empty.
            RadDatePicker1.SelectedDate = autoreplyfrom.EffectiveValue.Date;
        }

        //autoreply to
        if (autoreplyto.EffectiveValue.Date > RadDatePicker2.MinDate && autoreplyto.EffectiveValue.Date < RadDatePicker2.MaxDate)
        {
            RadDatePicker2.SelectedDate = autoreplyto.EffectiveValue.Date;
        }

        if (!string.IsNullOrEmpty(autoreplymsg.EffectiveValue))
        {
            // An empty or null message keeps whatever content the editor already holds rather than
            // clearing it.
            RadEditor1.Content = autoreplymsg.EffectiveValue;
        }
        // A locked or non-overriding message allows only Preview mode; otherwise Design, Html and
        // Preview are all offered.
        RadEditor1.EditModes = autoreplymsg.Locked || !autoreplymsg.OverridingOrInheriting ? Telerik.Web.UI.EditModes.Preview : Telerik.Web.UI.EditModes.Design | Telerik.Web.UI.EditModes.Html | Telerik.Web.UI.EditModes.Preview;

        // The date inputs can be edited only when the enabled mode is NOSENDUNTIL. A red
        // background marks a disabled input and a green one marks an editable input.
        if (autoreplyenabled.EffectiveValue == (byte)AutoReplyType.NOSENDUNTIL)//this is for send until
        {
            // Inside this branch the mode test always holds, so the picker is disabled only when
            // its field is locked or not overriding/inheriting.
            if (autoreplyfrom.Locked || !autoreplyfrom.OverridingOrInheriting || autoreplyenabled.EffectiveValue != (byte)AutoReplyType.NOSENDUNTIL)
            {
                RadDatePicker1.DateInput.Attributes["disabled"] = "true";
                RadDatePicker1.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                RadDatePicker1.DateInput.Attributes.Remove("disabled");
                RadDatePicker1.BackColor = System.Drawing.Color.Green;
            }

            if (autoreplyto.Locked || !autoreplyto.OverridingOrInheriting || autoreplyenabled.EffectiveValue != (byte)AutoReplyType.NOSENDUNTIL)
            {
                RadDatePicker2.DateInput.Attributes["disabled"] = "true";
                RadDatePicker2.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                RadDatePicker2.DateInput.Attributes.Remove("disabled");
                RadDatePicker2.BackColor = System.Drawing.Color.Green;
            }
        }
        else
        {
            // Any other mode disables both date inputs and marks them red, whatever their fields'
            // lock state.
            RadDatePicker1.DateInput.Attributes["disabled"] = "true";
            RadDatePicker1.BackColor = System.Drawing.Color.Red;
            RadDatePicker2.DateInput.Attributes["disabled"] = "true";
            RadDatePicker2.BackColor = System.Drawing.Color.Red;
        }

        //AUTO REPLY ENABLED
        sinfo1.SetSetting<byte>(autoreplyenabled);
        // The Apply box is turned off for domain admins and on for everyone else. The multi-domain
        // saves copy only fields whose Apply box is checked.
        sinfo1.EnableApply = (isdomainadmin) ? false : true;
        // Whether the lock control is usable depends on CanAccessLock for this field and the
        // signed-in user.
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(autoreplyenabled, Page.User.Identity.Name);

        //AUTO REPLY DIRECT
        sinfo2.SetSetting<bool>(autoreplydirect);
        // The same Apply and lock rules are repeated for each of the remaining six fields.
        sinfo2.EnableApply = (isdomainadmin) ? false : true;
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(autoreplydirect, Page.User.Identity.Name);

        //AUTO REPLY FREQ
        sinfo3.SetSetting<byte>(autoreplyfreq);
        sinfo3.EnableApply = (isdomainadmin) ? false : true;
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(autoreplyfreq, Page.User.Identity.Name);

        //AUTO REPLY SUBJECT
        sinfo4.SetSetting<string>(autoreplysubject);
        sinfo4.EnableApply = (isdomainadmin) ? false : true;
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock<string>(autoreplysubject, Page.User.Identity.Name);

        //AUTO REPLY FROM
        sinfo5.SetSetting<DateTime>(autoreplyfrom);
        sinfo5.EnableApply = (isdomainadmin) ? false : true;
        sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock<DateTime>(autoreplyfrom, Page.User.Identity.Name);

        //AUTO REPLY TO
        sinfo6.SetSetting<DateTime>(autoreplyto);
        sinfo6.EnableApply = (isdomainadmin) ? false : true;
        sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock<DateTime>(autoreplyto, Page.User.Identity.Name);

        //AUTO REPLY MESSAGE
        sinfo7.SetSetting<string>(autoreplymsg);
        sinfo7.EnableApply = (isdomainadmin) ? false : true;
        sinfo7.EnableLock = WebAdmin_Utility.CanAccessLock<string>(autoreplymsg, Page.User.Identity.Name);
    }
        
    /// <summary>
    /// The argument chooses the action. Any text with a comma is a list of domains, "SaveAll" means
    /// every domain, "SaveCurrent1" and "SaveCurrent2" mean the current one, and any other text is
    /// taken as one domain name. For example "a.com,b.com" takes the first branch and "a.com" takes
    /// the second.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument)) return;

        // A comma list does not save the current domain here. Its messages read currStatus as left
        // by an earlier request.
        if (e.Argument.Contains(","))
        {
            SaveSelectedAutoreplyAjax(e.Argument);
        }
        else if (e.Argument != "SaveAll" && !e.Argument.Contains("SaveCurrent"))
        {
            // For a single name the current domain is saved first, unless an earlier save has
            // already left currStatus checked.
            if (!currStatus.Checked)
            {
                SaveAutoreply();
            }
            SaveAutoreplyAjax(e.Argument);
        }

        // "SaveAll" saves the current domain and then every other configured domain.
        if (e.Argument == "SaveAll")
        {
            SaveAutoreply();

            SaveAllAutoreplyAjax();
        }

        if (e.Argument == "SaveCurrent1")
        {
            // The current domain's save result, held in currStatus and currErr, is turned into a
            // message for ShowError.
            SaveAutoreply();

            if (currStatus.Checked)
            {
                // Clearing the status means the next single-name request saves the current domain
                // again.
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\""+Resources.Translation.SucMsgSvrUpdated+"\");");
            }
            else 
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\""+Resources.Translation.ErrMsgCrtDomainUpdatedFailed+"<br/>"+Resources.Translation.ErrMsgError+" " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
            }
        }

        // "SaveCurrent2" saves without any message.
        if (e.Argument == "SaveCurrent2")
        {
            SaveAutoreply();
            // Returning here skips SetData, so the controls keep what the user entered.
            return;
        }

        // Every other path reloads the controls from the stored settings, showing the values as
        // saved or as restored after a failure.
        SetData();
    }

    /// <summary>
    /// This overload saves the current domain, writes all seven fields whatever their Apply state,
    /// and reports through currStatus and currErr instead of a return value.
    /// </summary>
    private void SaveAutoreply()
    {
        // A missing domain is reported as not found, so the callers' messages have an error text
        // to show.
        if (ViewState["domain"] == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }

        TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (dom == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }

        TorlaNorSettingField<byte> autoreplyenabled = dom.Settings.GetSettingField<byte>("Autoreply Enabled");
        TorlaNorSettingField<bool> autoreplydirect = dom.Settings.GetSettingField<bool>("Autoreply Reply Direct");
        TorlaNorSettingField<byte> autoreplyfreq = dom.Settings.GetSettingField<byte>("Autoreply Frequency");
        TorlaNorSettingField<string> autoreplysubject = dom.Settings.GetSettingField<string>("Autoreply Subject");
        TorlaNorSettingField<DateTime> autoreplyfrom = dom.Settings.GetSettingField<DateTime>("Autoreply From");
        TorlaNorSettingField<DateTime> autoreplyto = dom.Settings.GetSettingField<DateTime>("Autoreply To");
        TorlaNorSettingField<string> autoreplymsg = dom.Settings.GetSettingField<string>("Autoreply Msg");
        TorlaNorSettingField<List<string>> autoreplyattachment = dom.Settings.GetSettingField<List<string>>("Autoreply Attachments");

        // temporary storage
        byte oldEnabled = autoreplyenabled.SettingValue;
        bool oldDirect = autoreplydirect.SettingValue;
        byte oldFreq = autoreplyfreq.SettingValue;
        string oldSubject = autoreplysubject.SettingValue;
        DateTime oldFrom = autoreplyfrom.SettingValue;
        DateTime oldTo = autoreplyto.SettingValue;
        string oldMsg = autoreplymsg.SettingValue;
        
        // These arrays and the old values snapshot each field before any change. Indices 0 to 6
        // follow the fixed order enabled, direct, freq, subject, from, to and message, and the
        // restore calls use the same indices.
        bool[] _OI = new bool[]{autoreplyenabled.OverridingOrInheriting
            ,autoreplydirect.OverridingOrInheriting
            ,autoreplyfreq.OverridingOrInheriting
            ,autoreplysubject.OverridingOrInheriting
            ,autoreplyfrom.OverridingOrInheriting
            ,autoreplyto.OverridingOrInheriting
            ,autoreplymsg.OverridingOrInheriting};

        bool[] _L = new bool[]{autoreplyenabled.Locked
            ,autoreplydirect.Locked
            ,autoreplyfreq.Locked
            ,autoreplysubject.Locked
            ,autoreplyfrom.Locked
            ,autoreplyto.Locked
            ,autoreplymsg.Locked};

        bool[] _V = new bool[]{autoreplyenabled.Visible
            ,autoreplydirect.Visible
            ,autoreplyfreq.Visible
            ,autoreplysubject.Visible
            ,autoreplyfrom.Visible
            ,autoreplyto.Visible
            ,autoreplymsg.Visible};

        string[] _LB = new string[]{autoreplyenabled.LockedBy
            ,autoreplydirect.LockedBy
            ,autoreplyfreq.LockedBy
            ,autoreplysubject.LockedBy
            ,autoreplyfrom.LockedBy
            ,autoreplyto.LockedBy
            ,autoreplymsg.LockedBy};

        // The defaults applied when a field's default box is ticked are 0 for enabled, false for
        // direct, 1 for frequency, and an empty string for subject and message.
        try
        {
            //AUTO REPLY ENABLED
            ChangeSetting<byte>(autoreplyenabled, sinfo1, Convert.ToByte(RadioAutoReply.SelectedIndex), (byte)0);
           
            //AUTO REPLY DIRECT
            ChangeSetting<bool>(autoreplydirect, sinfo2, chkreplyoption1_hiddeninp.Value == "checked", false);

            //AUTO REPLY FREQ
            ChangeSetting<byte>(autoreplyfreq, sinfo3, Convert.ToByte(RadioAutoReplyFreq.SelectedIndex), (byte)1);

            //AUTO REPLY SUBJECT
            ChangeSetting<string>(autoreplysubject, sinfo4, txtsubject.Text, "");

            //AUTO REPLY FROM
            ChangeSettingDateTime(autoreplyfrom, sinfo5, RadDatePicker1.SelectedDate);

            //AUTO REPLY TO
            ChangeSettingDateTime(autoreplyto, sinfo6, RadDatePicker2.SelectedDate);

            //AUTO REPLY MESSAGE
            ChangeSetting<string>(autoreplymsg, sinfo7, RadEditor1.Content, "");

            // The settings are written in memory first, and only Save persists them, so a false
            // result must undo the in-memory changes as well.
            bool bResult = dom.Settings.Save();
            if (bResult)
            {
                currStatus.Checked = true;
                currErr.Text = null;
                return;
            }
            // A failed Save becomes an exception with a translated message, so the catch restores
            // the fields and stores that text in currErr.
            throw new Exception(Resources.Translation.ExceptionFileOperation);
        }
        catch (Exception ex)
        {
            //For setting restoration
            RestoreSetting<byte>(autoreplyenabled, _L[0], _OI[0], _V[0], _LB[0], oldEnabled);
            RestoreSetting<bool>(autoreplydirect, _L[1], _OI[1], _V[1], _LB[1], oldDirect);
            RestoreSetting<byte>(autoreplyfreq, _L[2], _OI[2], _V[2], _LB[2], oldFreq);
            RestoreSetting<string>(autoreplysubject, _L[3], _OI[3], _V[3], _LB[3], oldSubject);
            RestoreSetting<DateTime>(autoreplyfrom, _L[4], _OI[4], _V[4], _LB[4], oldFrom);
            RestoreSetting<DateTime>(autoreplyto, _L[5], _OI[5], _V[5], _LB[5], oldTo);
            RestoreSetting<string>(autoreplymsg, _L[6], _OI[6], _V[6], _LB[6], oldMsg);

            // The failure and its message are left in the controls for the AJAX handlers to show.
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }

    /// <summary>
    /// This overload saves another domain by name, using the values in this page's controls. It
    /// returns false for an empty name, a user without access, an unknown domain, or a failed
    /// change or save.
    /// </summary>
    private bool SaveAutoreply(string dom)
    {
        if (string.IsNullOrEmpty(dom)) return false;
        bool isdomainadmin;
        if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, dom, out isdomainadmin)) return false;

        TorlaNorDomainXML d = WebAdmin_DomainXML.GetDomain(dom);
        if (d == null)
        {
            return false;
        }

        TorlaNorSettingField<byte> autoreplyenabled = d.Settings.GetSettingField<byte>("Autoreply Enabled");
        TorlaNorSettingField<bool> autoreplydirect = d.Settings.GetSettingField<bool>("Autoreply Reply Direct");
        TorlaNorSettingField<byte> autoreplyfreq = d.Settings.GetSettingField<byte>("Autoreply Frequency");
        TorlaNorSettingField<string> autoreplysubject = d.Settings.GetSettingField<string>("Autoreply Subject");
        TorlaNorSettingField<DateTime> autoreplyfrom = d.Settings.GetSettingField<DateTime>("Autoreply From");
        TorlaNorSettingField<DateTime> autoreplyto = d.Settings.GetSettingField<DateTime>("Autoreply To");
        TorlaNorSettingField<string> autoreplymsg = d.Settings.GetSettingField<string>("Autoreply Msg");
        TorlaNorSettingField<List<string>> autoreplyattachment = d.Settings.GetSettingField<List<string>>("Autoreply Attachments");

        // temporary storage
        byte oldEnabled = autoreplyenabled.SettingValue;
        bool oldDirect = autoreplydirect.SettingValue;
        byte oldFreq = autoreplyfreq.SettingValue;
        string oldSubject = autoreplysubject.SettingValue;
        DateTime oldFrom = autoreplyfrom.SettingValue;
        DateTime oldTo = autoreplyto.SettingValue;
        string oldMsg = autoreplymsg.SettingValue;

        bool[] _OI = new bool[]{autoreplyenabled.OverridingOrInheriting
            ,autoreplydirect.OverridingOrInheriting
            ,autoreplyfreq.OverridingOrInheriting
            ,autoreplysubject.OverridingOrInheriting
            ,autoreplyfrom.OverridingOrInheriting
            ,autoreplyto.OverridingOrInheriting
            ,autoreplymsg.OverridingOrInheriting};

        bool[] _L = new bool[]{autoreplyenabled.Locked
            ,autoreplydirect.Locked
            ,autoreplyfreq.Locked
            ,autoreplysubject.Locked
            ,autoreplyfrom.Locked
            ,autoreplyto.Locked
            ,autoreplymsg.Locked};

        bool[] _V = new bool[]{autoreplyenabled.Visible
            ,autoreplydirect.Visible
            ,autoreplyfreq.Visible
            ,autoreplysubject.Visible
            ,autoreplyfrom.Visible
            ,autoreplyto.Visible
            ,autoreplymsg.Visible};

        string[] _LB = new string[]{autoreplyenabled.LockedBy
            ,autoreplydirect.LockedBy
            ,autoreplyfreq.LockedBy
            ,autoreplysubject.LockedBy
            ,autoreplyfrom.LockedBy
            ,autoreplyto.LockedBy
            ,autoreplymsg.LockedBy};

            // Only fields with a checked Apply box are changed. When none is checked, nothing is
            // written and true is returned without calling Save.
            if (sinfo1.ApplyChecked || sinfo2.ApplyChecked || sinfo3.ApplyChecked || sinfo4.ApplyChecked || sinfo5.ApplyChecked || sinfo6.ApplyChecked || sinfo7.ApplyChecked)
            {
                try
                {
                    //AUTO REPLY ENABLED
                    if (sinfo1.ApplyChecked)
                    {
                        ChangeSetting<byte>(autoreplyenabled, sinfo1, Convert.ToByte(RadioAutoReply.SelectedIndex), (byte)0);
                    }

                    //AUTO REPLY DIRECT
                    if (sinfo2.ApplyChecked)
                    {
                        ChangeSetting<bool>(autoreplydirect, sinfo2, chkreplyoption1_hiddeninp.Value == "checked", false);
                    }

                    //AUTO REPLY FREQ
                    if (sinfo3.ApplyChecked)
                    {
                        ChangeSetting<byte>(autoreplyfreq, sinfo3, Convert.ToByte(RadioAutoReplyFreq.SelectedIndex), (byte)1);
                    }

                    //AUTO REPLY SUBJECT
                    if (sinfo4.ApplyChecked)
                    {
                        ChangeSetting<string>(autoreplysubject, sinfo4, txtsubject.Text, "");
                    }

                    //AUTO REPLY FROM
                    if (sinfo5.ApplyChecked)
                    {
                        ChangeSettingDateTime(autoreplyfrom, sinfo5, RadDatePicker1.SelectedDate);
                    }

                    //AUTO REPLY TO
                    if (sinfo6.ApplyChecked)
                    {
                       ChangeSettingDateTime(autoreplyto, sinfo6, RadDatePicker2.SelectedDate);
                    }

                    //AUTO REPLY MESSAGE
                    if (sinfo7.ApplyChecked)
                    {
                        ChangeSetting<string>(autoreplymsg, sinfo7, RadEditor1.Content, "");
                    }

                    bool bResult = d.Settings.Save();
                    if (bResult)
                    {
                        return true;
                    }
                    // A failed Save throws a bare exception only to reach the restore code. Its
                    // message is not shown.
                    throw new Exception();
                }
                catch (Exception ex1)
                {
                    //For setting restoration
                    RestoreSetting<byte>(autoreplyenabled, _L[0], _OI[0], _V[0], _LB[0], oldEnabled);
                    RestoreSetting<bool>(autoreplydirect, _L[1], _OI[1], _V[1], _LB[1], oldDirect);
                    RestoreSetting<byte>(autoreplyfreq, _L[2], _OI[2], _V[2], _LB[2], oldFreq);
                    RestoreSetting<string>(autoreplysubject, _L[3], _OI[3], _V[3], _LB[3], oldSubject);
                    RestoreSetting<DateTime>(autoreplyfrom, _L[4], _OI[4], _V[4], _LB[4], oldFrom);
                    RestoreSetting<DateTime>(autoreplyto, _L[5], _OI[5], _V[5], _LB[5], oldTo);
                    RestoreSetting<string>(autoreplymsg, _L[6], _OI[6], _V[6], _LB[6], oldMsg);
                }
                // Reached only after a restore, so a false result always follows a rollback.
                return false;
            }
            
        return true;
    }

    /// <summary>
    /// This overload does the same for a domain object taken from the configuration list, checking
    /// access by its DomainName.
    /// </summary>
    private bool SaveAutoreply(TorlaNorDomainBase dom)
    {
        if (dom == null) return false;
        bool isdomainadmin;
        if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, dom.DomainName, out isdomainadmin)) return false;

        // Only XML-backed domains carry the Settings used below; any other domain type returns
        // false.
        TorlaNorDomainXML d = dom as TorlaNorDomainXML;
        if (d == null)
        {
            return false;
        }

        TorlaNorSettingField<byte> autoreplyenabled = d.Settings.GetSettingField<byte>("Autoreply Enabled");
        TorlaNorSettingField<bool> autoreplydirect = d.Settings.GetSettingField<bool>("Autoreply Reply Direct");
        TorlaNorSettingField<byte> autoreplyfreq = d.Settings.GetSettingField<byte>("Autoreply Frequency");
        TorlaNorSettingField<string> autoreplysubject = d.Settings.GetSettingField<string>("Autoreply Subject");
        TorlaNorSettingField<DateTime> autoreplyfrom = d.Settings.GetSettingField<DateTime>("Autoreply From");
        TorlaNorSettingField<DateTime> autoreplyto = d.Settings.GetSettingField<DateTime>("Autoreply To");
        TorlaNorSettingField<string> autoreplymsg = d.Settings.GetSettingField<string>("Autoreply Msg");
        TorlaNorSettingField<List<string>> autoreplyattachment = d.Settings.GetSettingField<List<string>>("Autoreply Attachments");

        // temporary storage
        byte oldEnabled = autoreplyenabled.SettingValue;
        bool oldDirect = autoreplydirect.SettingValue;
        byte oldFreq = autoreplyfreq.SettingValue;
        string oldSubject = autoreplysubject.SettingValue;
        DateTime oldFrom = autoreplyfrom.SettingValue;
        DateTime oldTo = autoreplyto.SettingValue;
        string oldMsg = autoreplymsg.SettingValue;

        bool[] _OI = new bool[]{autoreplyenabled.OverridingOrInheriting
            ,autoreplydirect.OverridingOrInheriting
            ,autoreplyfreq.OverridingOrInheriting
            ,autoreplysubject.OverridingOrInheriting
            ,autoreplyfrom.OverridingOrInheriting
            ,autoreplyto.OverridingOrInheriting
            ,autoreplymsg.OverridingOrInheriting};

        bool[] _L = new bool[]{autoreplyenabled.Locked
            ,autoreplydirect.Locked
            ,autoreplyfreq.Locked
            ,autoreplysubject.Locked
            ,autoreplyfrom.Locked
            ,autoreplyto.Locked
            ,autoreplymsg.Locked};

        bool[] _V = new bool[]{autoreplyenabled.Visible
            ,autoreplydirect.Visible
            ,autoreplyfreq.Visible
            ,autoreplysubject.Visible
            ,autoreplyfrom.Visible
            ,autoreplyto.Visible
            ,autoreplymsg.Visible};

        string[] _LB = new string[]{autoreplyenabled.LockedBy
            ,autoreplydirect.LockedBy
            ,autoreplyfreq.LockedBy
            ,autoreplysubject.LockedBy
            ,autoreplyfrom.LockedBy
            ,autoreplyto.LockedBy
            ,autoreplymsg.LockedBy};

        // The Apply selection is the same page-wide set of boxes for every domain, so all domains
        // in one run receive the same fields.
        if (sinfo1.ApplyChecked || sinfo2.ApplyChecked || sinfo3.ApplyChecked || sinfo4.ApplyChecked || sinfo5.ApplyChecked || sinfo6.ApplyChecked || sinfo7.ApplyChecked)
        {
            try
            {
                //AUTO REPLY ENABLED
                if (sinfo1.ApplyChecked)
                {
                    ChangeSetting<byte>(autoreplyenabled, sinfo1, Convert.ToByte(RadioAutoReply.SelectedIndex), (byte)0);
                }

                //AUTO REPLY DIRECT
                if (sinfo2.ApplyChecked)
                {
                    ChangeSetting<bool>(autoreplydirect, sinfo2, chkreplyoption1_hiddeninp.Value == "checked", false);
                }

                //AUTO REPLY FREQ
                if (sinfo3.ApplyChecked)
                {
                    ChangeSetting<byte>(autoreplyfreq, sinfo3, Convert.ToByte(RadioAutoReplyFreq.SelectedIndex), (byte)1);
                }

                //AUTO REPLY SUBJECT
                if (sinfo4.ApplyChecked)
                {
                    ChangeSetting<string>(autoreplysubject, sinfo4, txtsubject.Text, "");
                }

                //AUTO REPLY FROM
                if (sinfo5.ApplyChecked)
                {
                    ChangeSettingDateTime(autoreplyfrom, sinfo5, RadDatePicker1.SelectedDate);
                }

                //AUTO REPLY TO
                if (sinfo6.ApplyChecked)
                {
                    ChangeSettingDateTime(autoreplyto, sinfo6, RadDatePicker2.SelectedDate);
                }

                //AUTO REPLY MESSAGE
                if (sinfo7.ApplyChecked)
                {
                    ChangeSetting<string>(autoreplymsg, sinfo7, RadEditor1.Content, "");
                }

                bool bResult = d.Settings.Save();
                if (bResult)
                {
                    return true;
                }
                // As in the string overload, this exception exists only to send control to the
                // rollback.
                throw new Exception();
            }
            catch (Exception ex1)
            {
                //For setting restoration
                RestoreSetting<byte>(autoreplyenabled, _L[0], _OI[0], _V[0], _LB[0], oldEnabled);
                RestoreSetting<bool>(autoreplydirect, _L[1], _OI[1], _V[1], _LB[1], oldDirect);
                RestoreSetting<byte>(autoreplyfreq, _L[2], _OI[2], _V[2], _LB[2], oldFreq);
                RestoreSetting<string>(autoreplysubject, _L[3], _OI[3], _V[3], _LB[3], oldSubject);
                RestoreSetting<DateTime>(autoreplyfrom, _L[4], _OI[4], _V[4], _LB[4], oldFrom);
                RestoreSetting<DateTime>(autoreplyto, _L[5], _OI[5], _V[5], _LB[5], oldTo);
                RestoreSetting<string>(autoreplymsg, _L[6], _OI[6], _V[6], _LB[6], oldMsg);
            }
            return false;
        }

        return true;
    }

    /// <summary>
    /// Every configured domain except the current one is saved through the object overload.
    /// Successes are counted and failed names are collected in fs. The result is true only when
    /// every domain processed was saved.
    /// </summary>
    private bool SaveAllAutoreply(out int count, out int allcount, List<string> fs)
    {
        count = 0;
        allcount = 0;

        TorlaNorConfigManager config = WebAdmin_Config.ConfigManager;
        // A missing config or list gives false with both counts at zero.
        if (config == null || fs == null)
        {
            return false;
        }

        // The list is cleared so it names only the failures of this run.
        fs.Clear();

        ReadOnlyCollection<TorlaNorDomainBase> c = config.GetDomain();
        // The starting count covers all domains and is reduced for the skipped current domain. For
        // example, with 5 domains of which one is current, len becomes 4, and 3 successes give
        // count 3, one name in fs and a false result.
        int len = c.Count;
        for (int x = 0; x < c.Count; x++)
        {
            // The current domain is matched case-insensitively and skipped, because the callers
            // save it on their own.
            if (ViewState["domain"] != null && c[x].DomainName.Equals(ViewState["domain"].ToString(), StringComparison.OrdinalIgnoreCase))
            {
                len--;
            }
            else
            {
                if (SaveAutoreply(c[x]))
                {
                    count++;
                }
                else
                {
                    fs.Add(c[x].DomainName);
                }
            }
        }
        allcount = len;
        if (count == len)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Combines the named domain's result with the current domain's status in currStatus into one
    /// of four messages shown by ShowMsgInLookup.
    /// </summary>
    private void SaveAutoreplyAjax(string dom)
    {
        if (SaveAutoreply(dom))
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                // The named domain succeeded but the current one did not, so the current error
                // text is shown with the success note.
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\""+Resources.Translation.ErrMsgCrtDomainUpdatedFailed+"<br/>"+Resources.Translation.ErrMsgError+" " + currErr.Text + "<br/>"+Resources.Translation.SucMsgSelectedDomainUpdated+"\");");
            }
            return;
        }

        if (currStatus.Checked)
        {
            // The current domain succeeded and the named one failed.
            RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\""+Resources.Translation.SucMsgCrtDomainUpdated+"<br/>"+Resources.Translation.ErrMsgSelectedDomainUpdatedFailed+"\");");
        }
        else 
        {
            RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\""+Resources.Translation.ErrMsgUpdatedFailed+"\");");
        }
    }

    private void SaveSelectedAutoreplyAjax(string arg)
    {
        int count = 0;

        // Names are split on commas without trimming or removing empty entries. For "a.com,,b.com"
        // the empty middle entry fails the empty-name check and is added to the failure list.
        string[] doms = arg.Split(",".ToCharArray());
        List<string> fs = new List<string>();
        for (int x = 0; x < doms.Length; x++)
        {
            if (SaveAutoreply(doms[x]))
            {
                count++;
            }
            else
            {
                fs.Add(doms[x]);
            }
        }

        // Success means every entry saved, empty entries included.
        if (count == doms.Length)
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\""+Resources.Translation.SucMsgSvrUpdated+"\");");
            }
            else 
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\""+Resources.Translation.ErrMsgCrtDomainUpdatedFailed+"<br/>"+Resources.Translation.ErrMsgError+" " + currErr.Text + "<br/>"+Resources.Translation.SucMsgSelectedDomainUpdated+"\");");
            }
            return;
        }

        if (currStatus.Checked)
        {
            // BuildFailList turns the collected names into the part of the message that lists the
            // failed domains.
            RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\""+Resources.Translation.SucMsgCrtDomainUpdated+"<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
        }
        else
        {
            RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\""+Resources.Translation.ErrMsgCrtDomainUpdatedFailed+"<br/>"+Resources.Translation.ErrMsgError+" " + currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
        }
    }

    /// <summary>
    /// The message for all domains is shown through ShowError and built only from the boolean
    /// result and fs. A checked status is cleared, so the next request saves the current domain
    /// again.
    /// </summary>
    private void SaveAllAutoreplyAjax()
    {
        int count, allcount;
        List<string> fs = new List<string>();
        if (SaveAllAutoreply(out allcount, out count, fs))
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                // Every other domain saved, but the current domain's error is shown, formatted by
                // FormatMessage.
                RadAjaxManager1.ResponseScripts.Add("ShowError(\""+Resources.Translation.ErrMsgCrtDomainUpdatedFailed+"<br/>"+Resources.Translation.ErrMsgError+" " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>"+Resources.Translation.SucMsgAllDomain+"\");");
            }
            return;
        }

        if (currStatus.Checked)
        {
            currStatus.Checked = false;
            RadAjaxManager1.ResponseScripts.Add("ShowError(\""+Resources.Translation.SucMsgCrtDomainUpdated+"<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
        }
        else
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError(\""+Resources.Translation.ErrMsgCrtDomainUpdatedFailed+"<br/>"+Resources.Translation.ErrMsgError+" " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
        }
    }

    /// <summary>
    /// Copies one form value into a field while respecting its lock. The apply step runs before and
    /// again after DoLocking. The first pass writes while the field is still unlocked, and the
    /// second writes if DoLocking has just unlocked it. A field locked both times keeps its value,
    /// a ticked default box calls SetDefault, and with overriding off only the flag and visibility
    /// change.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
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

            // DoLocking applies the lock state chosen on the sinfo control, which can lock or
            // unlock the field between the two passes.
            sinfo.DoLocking<T>(s);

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
        catch (Exception ex1)
        {
            // The exception is passed on so the calling save method can run its rollback.
            throw ex1;
        }
    }

    //AUTO REPLEY FROM & TO
    private void ChangeSettingDateTime(TorlaNorSettingField<DateTime> s, WebAdmin_Control_SettingInfo sinfo, DateTime? val)
    {
        // The date variant uses DateTime.MinValue as its default. A date is written only when the
        // field is overriding, the selected mode is NOSENDUNTIL and the picker holds a date. For
        // example, with any other mode the stored date stays as it was even if a date is picked.
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(DateTime.MinValue);
                }
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting && RadioAutoReply.SelectedIndex == (int)AutoReplyType.NOSENDUNTIL && val.HasValue)
                    {
                        s.SettingValue = val.Value;
                    }
                }
            }

            // Same two-pass lock handling as ChangeSetting.
            sinfo.DoLocking<DateTime>(s);

            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(DateTime.MinValue);
                }
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting && RadioAutoReply.SelectedIndex == (int)AutoReplyType.NOSENDUNTIL && val.HasValue)
                    {
                        s.SettingValue = val.Value;
                    }
                }
            }
        }
        catch (Exception ex1)
        {
            throw ex1;
        }
    }

    /// <summary>
    /// Puts a field back to its snapshot: locked state, overriding flag, visibility, lock owner and
    /// value. Errors inside are swallowed, so a failure on one field does not stop the restore of
    /// the others.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp)
    {
        try
        {
            // The unlock below is made in the name of the current user.
            string username = Page.User.Identity.Name;

            // The field was locked and is now unlocked, so the values are written while it can
            // still be changed, and then it is locked again under its original owner.
            if (locked && !s.Locked)
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi)
                {
                    s.SettingValue = tmp;
                }

                WebAdmin_Utility.Lock<T>(s, lockedby);
            }
            
            // The field was unlocked and is now locked, so it is unlocked first, and the values
            // are restored only if the unlock took effect.
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<T>(s, username);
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
            
            // This also runs right after a successful unlock above, writing the same values a
            // second time.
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
        catch { }
    }
}
