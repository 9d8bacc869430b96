/*
 * Edits a user's message-tracking settings and can copy them onto other users of the same domain.
 * On the first request the domain and account come from the query string into ViewState, and
 * SetData fills eight controls and their setting-info controls from the stored settings. Controls
 * are disabled when a setting is locked or not overriding. Saves arrive as Ajax requests whose
 * argument picks the target: the current user, one or more comma-separated accounts, or every
 * account in the domain. Each save snapshots the eight fields, applies them through ChangeSetting
 * and calls Settings.Save; on any failure it puts the snapshot back with RestoreSetting. The
 * currStatus and currErr controls carry the current user's save outcome between the save methods
 * and the client scripts that report it.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using Telerik.Web.UI.GridExcelBuilder;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_User_Setting_MsgTracking : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Every postback re-checks the signed-in identity against the domain kept in ViewState,
        // and a failed check ends the request with a redirect to the logout page.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            opt1.Attributes.Add("onclick", "CheckTrackStyle()");
            opt2.Attributes.Add("onclick", "CheckTrackStyle()");
            opt3.Attributes.Add("onclick", "CheckTrackStyle()");
            // The query-string domain and account are kept in ViewState because later postbacks
            // and Ajax saves read only ViewState to know which user is being edited.
            string dname = Request.QueryString["domain"];
            string accname = Request.QueryString["accName"];
            ViewState["domain"] = dname;
            ViewState["accountName"] = accname;
            // The check runs before SetData, so a rejected first request is redirected before any
            // setting is loaded.
            if (!WebAdmin_Utility.IsValidUser(
                this.Page.User.Identity.Name, dname)) Response.Redirect("~/Logout.aspx", true);
            SetData();
        }
        else if (Request.Form[opt1.GroupName] != null)
        {
            // The style radios, disabled when the page was made (style inherited), load no posted choice themselves.
            opt1.Checked = Request.Form[opt1.GroupName] == opt1.ID;
            opt2.Checked = Request.Form[opt1.GroupName] == opt2.ID;
            opt3.Checked = Request.Form[opt1.GroupName] == opt3.ID;
        }
    }
    /// <summary>
    /// Fills the form from the user's stored settings: each control shows the setting's
    /// EffectiveValue and is disabled when the setting is locked or not OverridingOrInheriting. It
    /// returns without touching any control when the domain or account is missing from ViewState or
    /// the user is not found. It runs on the first request and again at the end of most Ajax
    /// requests, so after a save the form shows the settings as they are now stored.
    /// </summary>
    void SetData()
    {
        if ((null == ViewState["domain"]) || (null == ViewState["accountName"])) return;
        TorlaNorUser user = WebAdmin_Users.GetUser(ViewState["domain"].ToString(), ViewState["accountName"].ToString());
        if (null == user) return;
        TorlaNorSettingField<bool> enabled = user.Settings.GetSettingField<bool>("Msg Tracking Enabled");
        TorlaNorSettingField<string> trackto = user.Settings.GetSettingField<string>("Msg Tracking Track To");
        TorlaNorSettingField<bool> incoming_internal = user.Settings.GetSettingField<bool>("Msg Tracking Track Incoming Internal");
        TorlaNorSettingField<bool> incoming_external = user.Settings.GetSettingField<bool>("Msg Tracking Track Incoming External");
        TorlaNorSettingField<bool> outcoming_internal = user.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming Internal");
        TorlaNorSettingField<bool> outcoming_external = user.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming External");
        TorlaNorSettingField<byte> style = user.Settings.GetSettingField<byte>("Msg Tracking Style");
        TorlaNorSettingField<string> customed_folder = user.Settings.GetSettingField<string>("Msg Tracking Custom Folder");
        chken.Checked = enabled.EffectiveValue;
        // The hidden input mirrors the box as "checked" or null, and most save methods read these
        // inputs. A disabled checkbox is not posted by the browser, so its own Checked would read
        // false on postback.
        chken_hiddeninp.Value = chken.Checked ? "checked" : null;
        // Box and label share one rule: disabled when Locked is true or OverridingOrInheriting is
        // false, so such a setting shows its effective value read-only.
        chken.Disabled = enabled.Locked | !enabled.OverridingOrInheriting;
        lblchken.Disabled = enabled.Locked | !enabled.OverridingOrInheriting;
        txtsend.Text = trackto.EffectiveValue;
        // Server controls use Enabled, the inverse form of the same rule: enabled only when the
        // setting is unlocked and OverridingOrInheriting is true.
        txtsend.Enabled = !trackto.Locked & trackto.OverridingOrInheriting;
        chkinint.Checked = incoming_internal.EffectiveValue;
        chkinint_hiddeninp.Value = chkinint.Checked ? "checked" : null;
        chkinint.Disabled = incoming_internal.Locked | !incoming_internal.OverridingOrInheriting;
        lblchkinint.Disabled = incoming_internal.Locked | !incoming_internal.OverridingOrInheriting;
        chkinext.Checked = incoming_external.EffectiveValue;
        chkinext_hiddeninp.Value = chkinext.Checked ? "checked" : null;
        chkinext.Disabled = incoming_external.Locked | !incoming_external.OverridingOrInheriting;
        lblchkinext.Disabled = incoming_external.Locked | !incoming_external.OverridingOrInheriting;
        chkoutint.Checked = outcoming_internal.EffectiveValue;
        chkoutint_hiddeninp.Value = chkoutint.Checked ? "checked" : null;
        chkoutint.Disabled = outcoming_internal.Locked | !outcoming_internal.OverridingOrInheriting;
        lblchkoutint.Disabled = outcoming_internal.Locked | !outcoming_internal.OverridingOrInheriting;
        chkoutext.Checked = outcoming_external.EffectiveValue;
        chkoutext_hiddeninp.Value = chkoutext.Checked ? "checked" : null;
        chkoutext.Disabled = outcoming_external.Locked | !outcoming_external.OverridingOrInheriting;
        lblchkoutext.Disabled = outcoming_external.Locked | !outcoming_external.OverridingOrInheriting;
        // Style values 0, 1 and 2 select opt1, opt2 and opt3, and exactly one radio ends up
        // checked. Any other value leaves the three radios unchanged.
        switch (style.EffectiveValue)
        {
            case 0:
                opt2.Checked = false;
                opt3.Checked = false;
                opt1.Checked = true;
                break;
            case 1:
                opt1.Checked = false;
                opt3.Checked = false;
                opt2.Checked = true;
                break;
            case 2:
                opt1.Checked = false;
                opt2.Checked = false;
                opt3.Checked = true;
                break;
        }
        // All three radios share the style setting's lock and override state, so they are enabled
        // or disabled together.
        opt1.Enabled = !style.Locked & style.OverridingOrInheriting;
        lblopt1.Disabled = style.Locked | !style.OverridingOrInheriting;
        opt2.Enabled = !style.Locked & style.OverridingOrInheriting;
        lblopt2.Disabled = style.Locked | !style.OverridingOrInheriting;
        opt3.Enabled = !style.Locked & style.OverridingOrInheriting;
        lblopt3.Disabled = style.Locked | !style.OverridingOrInheriting;
        txtfolder.Text = customed_folder.EffectiveValue;
        txtfolder.Enabled = !customed_folder.Locked & customed_folder.OverridingOrInheriting;
        // The folder box's final state is decided here and replaces the value set just above. The
        // box is enabled only when the effective style is 2 (opt3) and the folder setting is
        // unlocked with OverridingOrInheriting true; for example, style 1 with an unlocked folder
        // still disables it.
        if (style.EffectiveValue == 2)
        {
            if (customed_folder.Locked || !customed_folder.OverridingOrInheriting)
            {
                txtfolder.Enabled = false;
            }
            else
            {
                txtfolder.Enabled = true;
            }
        }
        else
        {
            txtfolder.Enabled = false;
        }
        // sinfo1 to sinfo8 pair with the eight settings in the order loaded above, and the save
        // methods rely on the same pairing. Each sinfo control shows its lock toggle only when
        // CanAccessLock allows it for the signed-in identity.
        sinfo1.SetSetting<bool>(enabled);
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(enabled, this.Page.User.Identity.Name);
        sinfo2.SetSetting<string>(trackto);
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<string>(trackto, this.Page.User.Identity.Name);
        sinfo3.SetSetting<bool>(incoming_internal);
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(incoming_internal, this.Page.User.Identity.Name);
        sinfo4.SetSetting<bool>(incoming_external);
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(incoming_external, this.Page.User.Identity.Name);
        sinfo5.SetSetting<bool>(outcoming_internal);
        sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(outcoming_internal, this.Page.User.Identity.Name);
        sinfo6.SetSetting<bool>(outcoming_external);
        sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(outcoming_external, this.Page.User.Identity.Name);
        sinfo7.SetSetting<byte>(style);
        sinfo7.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(style, this.Page.User.Identity.Name);
        sinfo8.SetSetting<string>(customed_folder);
        sinfo8.EnableLock = WebAdmin_Utility.CanAccessLock<string>(customed_folder, this.Page.User.Identity.Name);
    }
    /// <summary>
    /// Routes an Ajax request by its argument. A comma means a list of accounts, SaveAll means
    /// every account, SaveCurrent1 and SaveCurrent2 mean only the current user, and any other text
    /// is taken as one account name. Every path that passes the domain checks, except SaveCurrent2,
    /// ends in SetData.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty or null argument does nothing, not even a reload.
        if (String.IsNullOrEmpty(e.Argument)) return;
        // A domain missing from ViewState or unknown to the domain store is reported through the
        // client ShowError script, and nothing is saved.
        if (null == ViewState["domain"])
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }
        TorlaNorDomainXML dobj = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (null == dobj)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }
        // This path saves only the listed accounts, not the current user. Its messages therefore
        // read currStatus as it stands when the request arrives.
        if (e.Argument.Contains(","))
        {
            SaveSelectedMessageTrackingAjax(dobj, e.Argument);
        }
        else if ((e.Argument != "SaveAll") && (!e.Argument.Contains("SaveCurrent")))
        {
            // A single account name: the current user is first saved from the form only when
            // currStatus is unchecked, then the Apply-ticked fields are copied to that account.
            // Arguments containing SaveCurrent, such as SaveCurrent1, never reach here and are
            // handled below.
            if (!currStatus.Checked)
            {
                SaveMessageTracking(dobj);
            }
            SaveMessageTrackingAjax(dobj, e.Argument);
        }
        // SaveAll first saves the current user from the form, then copies the Apply-ticked fields
        // onto every other account.
        if (e.Argument == "SaveAll")
        {
            SaveMessageTracking(dobj);
            SaveAllMessageTrackingAjax(dobj);
        }
        // SaveCurrent1 saves and reports only the current user. On success, currStatus is reset to
        // unchecked after the success message is queued.
        if (e.Argument == "SaveCurrent1")
        {
            SaveMessageTracking(dobj);
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
            }
        }
        // SaveCurrent2 saves without any message and returns before SetData, so the controls are
        // not reloaded from storage.
        if (e.Argument == "SaveCurrent2")
        {
            SaveMessageTracking(dobj);
            return;
        }
        // Reloads the controls from the user as WebAdmin_Users now returns it.
        SetData();
    }
    /// <summary>
    /// Saves all eight fields of the ViewState account from the form. The outcome goes into
    /// currStatus (checked on success) and currErr (error text otherwise). A missing account,
    /// domain or user sets the matching not-found text and changes nothing.
    /// </summary>
    private void SaveMessageTracking(TorlaNorDomainXML obj)
    {
        if (null == ViewState["accountName"])
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionUserNotFound;
            return;
        }
        if (null == obj)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }
        TorlaNorUser muser = obj.GetUser(ViewState["accountName"].ToString());
        if (null == muser)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionUserNotFound;
            return;
        }
        TorlaNorSettingField<bool> enabled = muser.Settings.GetSettingField<bool>("Msg Tracking Enabled");
        TorlaNorSettingField<string> trackto = muser.Settings.GetSettingField<string>("Msg Tracking Track To");
        TorlaNorSettingField<bool> incoming_internal = muser.Settings.GetSettingField<bool>("Msg Tracking Track Incoming Internal");
        TorlaNorSettingField<bool> incoming_external = muser.Settings.GetSettingField<bool>("Msg Tracking Track Incoming External");
        TorlaNorSettingField<bool> outcoming_internal = muser.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming Internal");
        TorlaNorSettingField<bool> outcoming_external = muser.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming External");
        TorlaNorSettingField<byte> style = muser.Settings.GetSettingField<byte>("Msg Tracking Style");
        TorlaNorSettingField<string> customed_folder = muser.Settings.GetSettingField<string>("Msg Tracking Custom Folder");
        // Each field's stored value, override flag, lock, visibility and locker are captured
        // before any change. The arrays follow the field order, index 0 enabled through index 7
        // the folder, so the catch block can restore them index by index.
        bool _enabled = enabled.SettingValue;
        string _trackto = trackto.SettingValue;
        bool _incoming_internal = incoming_internal.SettingValue;
        bool _incoming_external = incoming_external.SettingValue;
        bool _outcoming_internal = outcoming_internal.SettingValue;
        bool _outcoming_external = outcoming_external.SettingValue;
        byte _style = style.SettingValue;
        string _customed_folder = customed_folder.SettingValue;
        bool[] oois = { enabled.OverridingOrInheriting, trackto.OverridingOrInheriting, incoming_internal.OverridingOrInheriting, incoming_external.OverridingOrInheriting, outcoming_internal.OverridingOrInheriting, outcoming_external.OverridingOrInheriting, style.OverridingOrInheriting, customed_folder.OverridingOrInheriting };
        bool[] locks = { enabled.Locked, trackto.Locked, incoming_internal.Locked, incoming_external.Locked, outcoming_internal.Locked, outcoming_external.Locked, style.Locked, customed_folder.Locked };
        bool[] visibles = { enabled.Visible, trackto.Visible, incoming_internal.Visible, incoming_external.Visible, outcoming_internal.Visible, outcoming_external.Visible, style.Visible, customed_folder.Visible };
        string[] lockedbys = { enabled.LockedBy, trackto.LockedBy, incoming_internal.LockedBy, incoming_external.LockedBy, outcoming_internal.LockedBy, outcoming_external.LockedBy, style.LockedBy, customed_folder.LockedBy };
        try
        {
            // Checkbox values come from the hidden inputs. The last argument is used when the
            // control's Default box is ticked: false for enabled, true for the four direction
            // flags and 1 for the style.
            ChangeSetting<bool>(enabled, sinfo1, chken_hiddeninp.Value == "checked", false);
            ChangeSetting<string>(trackto, sinfo2, txtsend.Text, "");
            ChangeSetting<bool>(incoming_internal, sinfo3, chkinint_hiddeninp.Value == "checked", true);
            ChangeSetting<bool>(incoming_external, sinfo4, chkinext_hiddeninp.Value == "checked", true);
            ChangeSetting<bool>(outcoming_internal, sinfo5, chkoutint_hiddeninp.Value == "checked", true);
            ChangeSetting<bool>(outcoming_external, sinfo6, chkoutext_hiddeninp.Value == "checked", true);
            // The style starts at its effective value and is replaced by the first checked radio,
            // so opt3 alone gives 2. With no radio checked, the effective value is written back.
            byte _radbtn = style.EffectiveValue;
            if (opt1.Checked) _radbtn = 0;
            else if (opt2.Checked) _radbtn = 1;
            else if (opt3.Checked) _radbtn = 2;
            ChangeSetting<byte>(style, sinfo7, _radbtn, 1);
            ChangeSetting<string>(customed_folder, sinfo8, txtfolder.Text, "");
            // A false result from Save is turned into an exception, so a failed write and any
            // exception from ChangeSetting reach the same rollback.
            bool result = muser.Settings.Save();
            if (result)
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
            // Rollback returns only the in-memory fields to the snapshot and saves nothing again.
            // currErr keeps the exception text for the messages built later.
            RestoreSetting<bool>(enabled, locks[0], oois[0], visibles[0], lockedbys[0], _enabled);
            RestoreSetting<string>(trackto, locks[1], oois[1], visibles[1], lockedbys[1], _trackto);
            RestoreSetting<bool>(incoming_internal, locks[2], oois[2], visibles[2], lockedbys[2], _incoming_internal);
            RestoreSetting<bool>(incoming_external, locks[3], oois[3], visibles[3], lockedbys[3], _incoming_external);
            RestoreSetting<bool>(outcoming_internal, locks[4], oois[4], visibles[4], lockedbys[4], _outcoming_internal);
            RestoreSetting<bool>(outcoming_external, locks[5], oois[5], visibles[5], lockedbys[5], _outcoming_external);
            RestoreSetting<byte>(style, locks[6], oois[6], visibles[6], lockedbys[6], _style);
            RestoreSetting<string>(customed_folder, locks[7], oois[7], visibles[7], lockedbys[7], _customed_folder);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }
    /// <summary>
    /// Copies the form to the account named accname, but only the fields whose sinfo Apply box is
    /// ticked; the other fields keep that account's own values. Returns false for a null domain, an
    /// empty name, an unknown user, an exception or a failed Save, and rolls the fields back in the
    /// last two cases. With no Apply box ticked it returns true without changing or saving
    /// anything.
    /// </summary>
    private bool SaveMessageTracking(TorlaNorDomainXML obj, string accname)
    {
        if ((null == obj) || (String.IsNullOrEmpty(accname))) return false;
        TorlaNorUser muser = obj.GetUser(accname);
        if (null == muser) return false;
        TorlaNorSettingField<bool> enabled = muser.Settings.GetSettingField<bool>("Msg Tracking Enabled");
        TorlaNorSettingField<string> trackto = muser.Settings.GetSettingField<string>("Msg Tracking Track To");
        TorlaNorSettingField<bool> incoming_internal = muser.Settings.GetSettingField<bool>("Msg Tracking Track Incoming Internal");
        TorlaNorSettingField<bool> incoming_external = muser.Settings.GetSettingField<bool>("Msg Tracking Track Incoming External");
        TorlaNorSettingField<bool> outcoming_internal = muser.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming Internal");
        TorlaNorSettingField<bool> outcoming_external = muser.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming External");
        TorlaNorSettingField<byte> style = muser.Settings.GetSettingField<byte>("Msg Tracking Style");
        TorlaNorSettingField<string> customed_folder = muser.Settings.GetSettingField<string>("Msg Tracking Custom Folder");
        bool _enabled = enabled.SettingValue;
        string _trackto = trackto.SettingValue;
        bool _incoming_internal = incoming_internal.SettingValue;
        bool _incoming_external = incoming_external.SettingValue;
        bool _outcoming_internal = outcoming_internal.SettingValue;
        bool _outcoming_external = outcoming_external.SettingValue;
        byte _style = style.SettingValue;
        string _customed_folder = customed_folder.SettingValue;
        bool[] oois = { enabled.OverridingOrInheriting, trackto.OverridingOrInheriting, incoming_internal.OverridingOrInheriting, incoming_external.OverridingOrInheriting, outcoming_internal.OverridingOrInheriting, outcoming_external.OverridingOrInheriting, style.OverridingOrInheriting, customed_folder.OverridingOrInheriting };
        bool[] locks = { enabled.Locked, trackto.Locked, incoming_internal.Locked, incoming_external.Locked, outcoming_internal.Locked, outcoming_external.Locked, style.Locked, customed_folder.Locked };
        bool[] visibles = { enabled.Visible, trackto.Visible, incoming_internal.Visible, incoming_external.Visible, outcoming_internal.Visible, outcoming_external.Visible, style.Visible, customed_folder.Visible };
        string[] lockedbys = { enabled.LockedBy, trackto.LockedBy, incoming_internal.LockedBy, incoming_external.LockedBy, outcoming_internal.LockedBy, outcoming_external.LockedBy, style.LockedBy, customed_folder.LockedBy };
        if (sinfo1.ApplyChecked || sinfo2.ApplyChecked || sinfo3.ApplyChecked || sinfo4.ApplyChecked ||
            sinfo5.ApplyChecked || sinfo6.ApplyChecked || sinfo7.ApplyChecked || sinfo8.ApplyChecked)
        {
            try
            {
                // Unlike the other two save methods, this one reads the checkboxes' Checked and
                // not the hidden inputs.
                if (sinfo1.ApplyChecked) { ChangeSetting<bool>(enabled, sinfo1, chken.Checked, false); }
                if (sinfo2.ApplyChecked) { ChangeSetting<string>(trackto, sinfo2, txtsend.Text, ""); }
                if (sinfo3.ApplyChecked) { ChangeSetting<bool>(incoming_internal, sinfo3, chkinint.Checked, true); }
                if (sinfo4.ApplyChecked) { ChangeSetting<bool>(incoming_external, sinfo4, chkinext.Checked, true); }
                if (sinfo5.ApplyChecked) { ChangeSetting<bool>(outcoming_internal, sinfo5, chkoutint.Checked, true); }
                if (sinfo6.ApplyChecked) { ChangeSetting<bool>(outcoming_external, sinfo6, chkoutext.Checked, true); }
                if (sinfo7.ApplyChecked)
                {
                    byte _radbtn = style.EffectiveValue;
                    if (opt1.Checked) _radbtn = 0;
                    else if (opt2.Checked) _radbtn = 1;
                    else if (opt3.Checked) _radbtn = 2;
                    ChangeSetting<byte>(style, sinfo7, _radbtn, 1);
                }
                if (sinfo8.ApplyChecked) { ChangeSetting<string>(customed_folder, sinfo8, txtfolder.Text, ""); }
                bool result = muser.Settings.Save();
                if (result)
                {
                    return true;
                }
                else
                {
                    // A failed Save becomes an exception with no message so it shares the
                    // rollback. No error text is recorded for the account.
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                RestoreSetting<bool>(enabled, locks[0], oois[0], visibles[0], lockedbys[0], _enabled);
                RestoreSetting<string>(trackto, locks[1], oois[1], visibles[1], lockedbys[1], _trackto);
                RestoreSetting<bool>(incoming_internal, locks[2], oois[2], visibles[2], lockedbys[2], _incoming_internal);
                RestoreSetting<bool>(incoming_external, locks[3], oois[3], visibles[3], lockedbys[3], _incoming_external);
                RestoreSetting<bool>(outcoming_internal, locks[4], oois[4], visibles[4], lockedbys[4], _outcoming_internal);
                RestoreSetting<bool>(outcoming_external, locks[5], oois[5], visibles[5], lockedbys[5], _outcoming_external);
                RestoreSetting<byte>(style, locks[6], oois[6], visibles[6], lockedbys[6], _style);
                RestoreSetting<string>(customed_folder, locks[7], oois[7], visibles[7], lockedbys[7], _customed_folder);
            }
            // Reached only after a rollback, so any failure inside the try returns false.
            return false;
        }
        return true;
    }
    /// <summary>
    /// Performs the same Apply-filtered copy as the overload above, for a user object already in
    /// hand, as used by the SaveAll loop. Checkbox values come from the hidden inputs, and a null
    /// user returns false.
    /// </summary>
    private bool SaveMessageTracking(TorlaNorUser user)
    {
        if (null == user) return false;
        TorlaNorSettingField<bool> enabled = user.Settings.GetSettingField<bool>("Msg Tracking Enabled");
        TorlaNorSettingField<string> trackto = user.Settings.GetSettingField<string>("Msg Tracking Track To");
        TorlaNorSettingField<bool> incoming_internal = user.Settings.GetSettingField<bool>("Msg Tracking Track Incoming Internal");
        TorlaNorSettingField<bool> incoming_external = user.Settings.GetSettingField<bool>("Msg Tracking Track Incoming External");
        TorlaNorSettingField<bool> outcoming_internal = user.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming Internal");
        TorlaNorSettingField<bool> outcoming_external = user.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming External");
        TorlaNorSettingField<byte> style = user.Settings.GetSettingField<byte>("Msg Tracking Style");
        TorlaNorSettingField<string> customed_folder = user.Settings.GetSettingField<string>("Msg Tracking Custom Folder");
        bool _enabled = enabled.SettingValue;
        string _trackto = trackto.SettingValue;
        bool _incoming_internal = incoming_internal.SettingValue;
        bool _incoming_external = incoming_external.SettingValue;
        bool _outcoming_internal = outcoming_internal.SettingValue;
        bool _outcoming_external = outcoming_external.SettingValue;
        byte _style = style.SettingValue;
        string _customed_folder = customed_folder.SettingValue;
        bool[] oois = { enabled.OverridingOrInheriting, trackto.OverridingOrInheriting, incoming_internal.OverridingOrInheriting, incoming_external.OverridingOrInheriting, outcoming_internal.OverridingOrInheriting, outcoming_external.OverridingOrInheriting, style.OverridingOrInheriting, customed_folder.OverridingOrInheriting };
        bool[] locks = { enabled.Locked, trackto.Locked, incoming_internal.Locked, incoming_external.Locked, outcoming_internal.Locked, outcoming_external.Locked, style.Locked, customed_folder.Locked };
        bool[] visibles = { enabled.Visible, trackto.Visible, incoming_internal.Visible, incoming_external.Visible, outcoming_internal.Visible, outcoming_external.Visible, style.Visible, customed_folder.Visible };
        string[] lockedbys = { enabled.LockedBy, trackto.LockedBy, incoming_internal.LockedBy, incoming_external.LockedBy, outcoming_internal.LockedBy, outcoming_external.LockedBy, style.LockedBy, customed_folder.LockedBy };
        if (sinfo1.ApplyChecked || sinfo2.ApplyChecked || sinfo3.ApplyChecked || sinfo4.ApplyChecked ||
            sinfo5.ApplyChecked || sinfo6.ApplyChecked || sinfo7.ApplyChecked || sinfo8.ApplyChecked)
        {
            try
            {
                if (sinfo1.ApplyChecked) { ChangeSetting<bool>(enabled, sinfo1, chken_hiddeninp.Value == "checked", false); }
                if (sinfo2.ApplyChecked) { ChangeSetting<string>(trackto, sinfo2, txtsend.Text, ""); }
                if (sinfo3.ApplyChecked) { ChangeSetting<bool>(incoming_internal, sinfo3, chkinint_hiddeninp.Value == "checked", true); }
                if (sinfo4.ApplyChecked) { ChangeSetting<bool>(incoming_external, sinfo4, chkinext_hiddeninp.Value == "checked", true); }
                if (sinfo5.ApplyChecked) { ChangeSetting<bool>(outcoming_internal, sinfo5, chkoutint_hiddeninp.Value == "checked", true); }
                if (sinfo6.ApplyChecked) { ChangeSetting<bool>(outcoming_external, sinfo6, chkoutext_hiddeninp.Value == "checked", true); }
                if (sinfo7.ApplyChecked)
                {
                    byte _radbtn = style.EffectiveValue;
                    if (opt1.Checked) _radbtn = 0;
                    else if (opt2.Checked) _radbtn = 1;
                    else if (opt3.Checked) _radbtn = 2;
                    ChangeSetting<byte>(style, sinfo7, _radbtn, 1);
                }
                if (sinfo8.ApplyChecked) { ChangeSetting<string>(customed_folder, sinfo8, txtfolder.Text, ""); }
                bool result = user.Settings.Save();
                if (result)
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
                RestoreSetting<bool>(enabled, locks[0], oois[0], visibles[0], lockedbys[0], _enabled);
                RestoreSetting<string>(trackto, locks[1], oois[1], visibles[1], lockedbys[1], _trackto);
                RestoreSetting<bool>(incoming_internal, locks[2], oois[2], visibles[2], lockedbys[2], _incoming_internal);
                RestoreSetting<bool>(incoming_external, locks[3], oois[3], visibles[3], lockedbys[3], _incoming_external);
                RestoreSetting<bool>(outcoming_internal, locks[4], oois[4], visibles[4], lockedbys[4], _outcoming_internal);
                RestoreSetting<bool>(outcoming_external, locks[5], oois[5], visibles[5], lockedbys[5], _outcoming_external);
                RestoreSetting<byte>(style, locks[6], oois[6], visibles[6], lockedbys[6], _style);
                RestoreSetting<string>(customed_folder, locks[7], oois[7], visibles[7], lockedbys[7], _customed_folder);
            }
            return false;
        }
        return true;
    }
    /// <summary>
    /// Copies the Apply-ticked fields onto each account the domain returns, except the current one.
    /// count gets the successes, allcount the accounts tried and fs the names that failed; the
    /// result is true only when every tried account succeeded. For example, five accounts including
    /// the current one give allcount 4, and three successes leave one name in fs and return false.
    /// </summary>
    private bool SaveAllMessageTracking(out int count, out int allcount, List<string> fs, TorlaNorDomainXML obj)
    {
        count = 0;
        allcount = 0;
        // A null domain or list returns false with both counts zero. Otherwise fs is cleared, so
        // it lists only this run's failures.
        if ((null == obj) || (null == fs)) return false;
        fs.Clear();
        List<TorlaNorUser> mns = obj.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Anywhere, "");
        int all = mns.Count;
        for (int i = 0; i < mns.Count; i++)
        {
            // The current account, matched by name ignoring case, is saved separately by the
            // SaveAll request. Here it is skipped and taken out of the total.
            if ((ViewState["accountName"] != null) &&
            (mns[i].AccountName.Equals(ViewState["accountName"].ToString(), StringComparison.OrdinalIgnoreCase)))
            {
                all--;
                continue;
            }
            if (SaveMessageTracking(mns[i]))
                count++;
            else
                fs.Add(mns[i].AccountName);
        }
        allcount = all;
        if (count == all) return true;
        return false;
    }
    /// <summary>
    /// Saves one other account and queues a ShowMsgInLookup script that combines two outcomes: that
    /// account's result and the current user's, read from currStatus and currErr. Both succeeding
    /// gives the server-updated text. Only the other account succeeding reports the current user's
    /// error. Only the current user succeeding reports the selected-user failure. Both failing
    /// gives the generic update-failed text.
    /// </summary>
    private void SaveMessageTrackingAjax(TorlaNorDomainXML obj, string accname)
    {
        if (SaveMessageTracking(obj, accname))
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedUserUpdate + "\");");
            }
            return;
        }
        else
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtUserUpdate + "<br/>" + Resources.Translation.ErrMsgSelectedUserUpdateFailed + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");");
            }
        }
        return;
    }
    /// <summary>
    /// Saves each comma-separated account in turn, counting successes and collecting failed names
    /// for BuildFailList. It then reports with the same current-user pairing as
    /// SaveMessageTrackingAjax. Split keeps empty entries and an empty name always fails, so "a,b,"
    /// gives three entries and the empty last one is listed as failed.
    /// </summary>
    private void SaveSelectedMessageTrackingAjax(TorlaNorDomainXML obj, string arg)
    {
        int count = 0;
        string[] args = arg.Split(",".ToCharArray());
        List<string> fs = new List<string>();
        for (int i = 0; i < args.Length; i++)
        {
            if (SaveMessageTracking(obj, args[i]))
                count++;
            else
                fs.Add(args[i]);
        }
        // Success needs count to equal the number of split entries, empty ones included.
        if (count == args.Length)
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedUserUpdate + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtUserUpdate + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
            }
        }
        return;
    }
    /// <summary>
    /// Reports a SaveAll run through ShowError, passing currErr through FormatMessage and listing
    /// failed accounts with BuildFailList. In both branches, currStatus is reset to unchecked
    /// whenever the current user's save had succeeded.
    /// </summary>
    private void SaveAllMessageTrackingAjax(TorlaNorDomainXML obj)
    {
        int all, count;
        List<string> fs = new List<string>();
        if (SaveAllMessageTracking(out count, out all, fs, obj))
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgAllUserUpdate + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtUserUpdate + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
            }
        }
        return;
    }
    /// <summary>
    /// Applies one control's choices to a field. With the Default box ticked the field is reset
    /// through SetDefault(defval); otherwise the override flag and visibility are copied from
    /// sinfo, and val is written only when OverridingOrInheriting is true. A locked field is left
    /// alone.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            if (!s.Locked)
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting) s.SettingValue = val;
                }
            // The same step runs before and after DoLocking. The change therefore lands whether
            // the field is unlocked before the lock step or becomes unlocked by it, and a field
            // locked both times only goes through the lock step.
            sinfo.DoLocking<T>(s);
            if (!s.Locked)
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting) s.SettingValue = val;
                }
        }
        catch (Exception ex)
        {
            // Exceptions go back to the caller, whose catch rolls all eight fields back.
            throw ex;
        }
    }
    /// <summary>
    /// Returns one field to its snapshot, lock state included, in three cases. Was locked but is
    /// now unlocked: the values are set, then the field is relocked under the original LockedBy.
    /// Was unlocked but is now locked: it is unlocked as the signed-in identity, and the values are
    /// set only if the unlock took effect. Unlocked in both: the values are set. Locked in both:
    /// nothing changes. The value itself is written only when the saved override flag is true.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp)
    {
        // Any exception is swallowed here, so a failure on one field never stops the caller from
        // restoring the rest.
        try
        {
            string identity = this.Page.User.Identity.Name;
            if (locked && !s.Locked)
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi) s.SettingValue = tmp;
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<T>(s, identity);
                // After a successful unlock the third check below also matches, so the same values
                // are written a second time.
                if (!s.Locked)
                {
                    s.OverridingOrInheriting = ooi;
                    s.Visible = visible;
                    if (ooi) s.SettingValue = tmp;
                }
            }
            if (!locked && !s.Locked)
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi) s.SettingValue = tmp;
            }
        }
        catch { }
    }
}
