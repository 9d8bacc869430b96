/*
 * Loads the message tracking settings of one group policy into checkboxes, text boxes and radio
 * buttons, and writes them back through Ajax requests. On the first request Page_Load keeps the
 * domain and group policy name from the query string in ViewState and calls SetData; every later
 * postback and Ajax request reads them from ViewState. RadAjaxManager1_AjaxRequest picks a save
 * path from its argument: the current policy, a list of named policies, or every other policy in
 * the domain. Each save takes a snapshot of eight setting fields, applies the posted values
 * through ChangeSetting, calls Settings.Save, and on any exception puts the snapshot back with
 * RestoreSetting. The currStatus and currErr controls carry the result of the current-policy save
 * to the code that builds the response messages.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.SMTP;
using Telerik.Web.UI;

public partial class WebAdmin_Group_Setting_MsgTracking : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {     
        // On postbacks the domain comes from ViewState, so the user is checked against the domain
        // stored on the first request; passing true ends the response, so nothing after the
        // redirect runs.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            // The three style radios call the client-side CheckTrackStyle on click; the attribute
            // is added only when the page is first built.
            opt1.Attributes.Add("onclick", "CheckTrackStyle()");
            opt2.Attributes.Add("onclick", "CheckTrackStyle()");
            opt3.Attributes.Add("onclick", "CheckTrackStyle()");
            // Both values may be null; SetData then returns without filling any control, and the
            // Ajax handler reports the domain as not found.
            String domain = Request.QueryString["domain"];
            String gpName = Request.QueryString["gpName"];
            ViewState["domain"] = domain;
            ViewState["gpName"] = gpName;
            //Check if current user can update this domain
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
                Response.Redirect("~/Logout.aspx");
            // Runs only after the user check passes, so controls are filled only for a domain the
            // user may update.
            SetData();
        }
        else if (Request.Form[opt1.GroupName] != null)
        {
            // The style radios, disabled when the page was made (style inherited), load no posted choice themselves.
            opt1.Checked = Request.Form[opt1.GroupName] == opt1.ID;
            // Each radio is checked only if the posted group value equals its ID, so at most one
            // of the three ends up checked.
            opt2.Checked = Request.Form[opt1.GroupName] == opt2.ID;
            opt3.Checked = Request.Form[opt1.GroupName] == opt3.ID;
        }
    }

    #region "Control Methods"
    #region "UI Setting"
    /// <summary>
    /// Reads the eight message tracking fields of the policy from WebAdmin_Group.GetGroupPolicy and
    /// copies each effective value and its editable state into the controls, then gives each field
    /// to its setting-info control. If the domain or group name is missing, or the policy is not
    /// found, it returns and leaves the controls as they are.
    /// </summary>
    private void SetData()
    {
        //Validate group policy exist
        if (ViewState["domain"] == null || ViewState["gpName"] == null)
            return;
        TorlaNorGroupPolicy gp = WebAdmin_Group.GetGroupPolicy(ViewState["domain"].ToString(), ViewState["gpName"].ToString());
        if (gp == null) return;

        // These eight setting names and their types (bool, string, byte) must match the ones read
        // in all three SaveMessageTracking overloads; a name that differs in one place reads and
        // writes different fields.
        var mpenabled = gp.Settings.GetSettingField<bool>("Msg Tracking Enabled");
        var mpsendto = gp.Settings.GetSettingField<string>("Msg Tracking Track To");
        var mpintin = gp.Settings.GetSettingField<bool>("Msg Tracking Track Incoming Internal");
        var mpextin = gp.Settings.GetSettingField<bool>("Msg Tracking Track Incoming External");
        var mpintout = gp.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming Internal");
        var mpextout = gp.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming External");
        var mpstyle = gp.Settings.GetSettingField<byte>("Msg Tracking Style");
        var mpfolder = gp.Settings.GetSettingField<string>("Msg Tracking Custom Folder");

        // The save methods read the hidden input, not the checkbox, so both must be set together.
        // Example: EffectiveValue true gives Value "checked", and a save compares Value ==
        // "checked" and writes true.
        chken.Checked = mpenabled.EffectiveValue;
        chken_hiddeninp.Value = chken.Checked ? "checked" : null;
        // A field is editable only when it is unlocked and OverridingOrInheriting. Example: Locked
        // false and OverridingOrInheriting false gives Disabled true. The Enabled form used for
        // text boxes below is the same rule negated.
        chken.Disabled = mpenabled.Locked || !mpenabled.OverridingOrInheriting;
        lblchken.Disabled = mpenabled.Locked || !mpenabled.OverridingOrInheriting;

        txtsend.Text = mpsendto.EffectiveValue;
        txtsend.Enabled = !mpsendto.Locked && mpsendto.OverridingOrInheriting;

        chkinint.Checked = mpintin.EffectiveValue;
        chkinint_hiddeninp.Value = chkinint.Checked ? "checked" : null;
        chkinint.Disabled = mpintin.Locked || !mpintin.OverridingOrInheriting;
        lblchkinint.Disabled = mpintin.Locked || !mpintin.OverridingOrInheriting;

        chkinext.Checked = mpextin.EffectiveValue;
        chkinext_hiddeninp.Value = chkinext.Checked ? "checked" : null;
        chkinext.Disabled = mpextin.Locked || !mpextin.OverridingOrInheriting;
        lblchkinext.Disabled = mpextin.Locked || !mpextin.OverridingOrInheriting;

        chkoutint.Checked = mpintout.EffectiveValue;
        chkoutint_hiddeninp.Value = chkoutint.Checked ? "checked" : null;
        chkoutint.Disabled = mpintout.Locked || !mpintout.OverridingOrInheriting;
        lblchkoutint.Disabled = mpintout.Locked || !mpintout.OverridingOrInheriting;

        chkoutext.Checked = mpextout.EffectiveValue;
        chkoutext_hiddeninp.Value = chkoutext.Checked ? "checked" : null;
        chkoutext.Disabled = mpextout.Locked || !mpextout.OverridingOrInheriting;
        lblchkoutext.Disabled = mpextout.Locked || !mpextout.OverridingOrInheriting;

        // The byte value is compared with the enum cast to int. A value that matches no case
        // leaves the three radios as they already were.
        switch (mpstyle.EffectiveValue)
        {
            case (int)MessageTrackingStlye.IntoInbox:
                opt2.Checked = false;
                opt3.Checked = false;
                opt1.Checked = true;
                break;
            case (int)MessageTrackingStlye.SeparateFolders:
                opt1.Checked = false;
                opt3.Checked = false;
                opt2.Checked = true;
                break;
            case (int)MessageTrackingStlye.CustomFolder:
                opt1.Checked = false;
                opt2.Checked = false;
                opt3.Checked = true;
                break;
        }
        // All three radios depend on the one style field, so they are enabled or disabled
        // together.
        opt1.Enabled = !mpstyle.Locked && mpstyle.OverridingOrInheriting;
        lblopt1.Disabled = mpstyle.Locked || !mpstyle.OverridingOrInheriting;
        opt2.Enabled = !mpstyle.Locked && mpstyle.OverridingOrInheriting;
        lblopt2.Disabled = mpstyle.Locked || !mpstyle.OverridingOrInheriting;
        opt3.Enabled = !mpstyle.Locked && mpstyle.OverridingOrInheriting;
        lblopt3.Disabled = mpstyle.Locked || !mpstyle.OverridingOrInheriting;

        txtfolder.Text = mpfolder.EffectiveValue;
        // This value is replaced by the block below; the folder box stays editable only when the
        // style is CustomFolder.
        txtfolder.Enabled = !mpfolder.Locked && mpfolder.OverridingOrInheriting;

        // Example: style SeparateFolders leaves the box disabled even when the folder field is
        // unlocked and overriding; style CustomFolder with a locked folder field also disables it.
        if (mpstyle.EffectiveValue == (int)MessageTrackingStlye.CustomFolder)
        {
            if (mpfolder.Locked || !mpfolder.OverridingOrInheriting)
                txtfolder.Enabled = false;
            else txtfolder.Enabled = true;
        }
        else txtfolder.Enabled = false;

        // The pairing sinfo1 to sinfo8 with the eight fields, in this order, is the same in every
        // save method; changing it in one place makes a save read the lock, default and apply
        // choices of another field.
        sinfo1.SetSetting<bool>(mpenabled);
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(mpenabled, Page.User.Identity.Name);
        sinfo2.SetSetting<string>(mpsendto);
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<string>(mpsendto, Page.User.Identity.Name);
        sinfo3.SetSetting<bool>(mpintin);
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(mpintin, Page.User.Identity.Name);
        sinfo4.SetSetting<bool>(mpextin);
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(mpextin, Page.User.Identity.Name);
        sinfo5.SetSetting<bool>(mpintout);
        sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(mpintout, Page.User.Identity.Name);
        sinfo6.SetSetting<bool>(mpextout);
        sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(mpextout, Page.User.Identity.Name);
        sinfo7.SetSetting<byte>(mpstyle);
        sinfo7.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(mpstyle, Page.User.Identity.Name);
        sinfo8.SetSetting<string>(mpfolder);
        sinfo8.EnableLock = WebAdmin_Utility.CanAccessLock<string>(mpfolder, Page.User.Identity.Name);
    }
    #endregion
    #region "Event handlers"
    /// <summary>
    /// An empty argument does nothing. Arguments "SaveAll", "SaveCurrent1" and "SaveCurrent2" have
    /// their own branches below; an argument with a comma is a list of policy names; any other
    /// argument that does not contain "SaveCurrent" is taken as one policy name.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument)) return;
            //load data
        if (this.ViewState["domain"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }

        // The domain object is loaded once per request, and every save in this request works on
        // it.
        TorlaNorDomainXML obj = WebAdmin_DomainXML.GetDomain(this.ViewState["domain"].ToString());

        if (obj == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }

        // currStatus is not updated on this path, so the messages built after it use whatever
        // value currStatus already holds.
        if (e.Argument.Contains(",")) //save this for selected
            this.SaveSelectedMessageTrackingAjax(obj, e.Argument);
        else if (e.Argument != "SaveAll" && !e.Argument.Contains("SaveCurrent"))//save initiated within popup window
        {
            // The current policy is saved first only when currStatus shows no earlier successful
            // save; its result then appears in the message.
            if (!currStatus.Checked) //save current before update
                this.SaveMessageTracking(obj);
            // The argument is used as it stands as the name of the one policy to update.
            this.SaveMessageTrackingAjax(obj, e.Argument);
        }

        // The current policy is saved first so currStatus and currErr hold its result for the
        // message; the policy named in ViewState is then skipped in the loop over all policies.
        if (e.Argument == "SaveAll")//save all
        {
            this.SaveMessageTracking(obj);
            this.SaveAllMessageTrackingAjax(obj);
        }

        // Saves only the current policy. After a success currStatus is set back to false, so the
        // popup path above saves the current policy again on its next request.
        if (e.Argument == "SaveCurrent1")//only save current
        {
            SaveMessageTracking(obj);
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
        }

        // Saves the current policy and returns before SetData and without any message script, so
        // the controls keep the posted values.
        if (e.Argument == "SaveCurrent2")//reset to default value
        {
            SaveMessageTracking(obj);
            return;
        }

        // Re-reads the fields through WebAdmin_Group.GetGroupPolicy so the controls show the
        // stored state after the save.
        SetData();
    }
    #endregion
    #region "Save Data"
    //Save Data to disk
    private void SaveMessageTracking(TorlaNorDomainXML obj)
    {
        // Saves all eight fields of the current policy, whatever the ApplyChecked state of the
        // info controls. It writes the result to currStatus (true only after a successful Save)
        // and to currErr. Every failure path sets currStatus to false with a message.
        if (this.ViewState["gpName"] == null)
        {
            this.currStatus.Checked = false;
            this.currErr.Text = Resources.Translation.ExceptionGroupPolicyNotFound;
            return;
        }
        if (obj == null)
        {
            this.currStatus.Checked = false;
            this.currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }
        TorlaNorGroupPolicy gp = obj.GetGroupPolicy(this.ViewState["gpName"].ToString());
        if (gp == null)
        {
            this.currStatus.Checked = false;
            this.currErr.Text = Resources.Translation.ExceptionGroupPolicyNotFound;
            return;
        }
        #region "tmp"
        // The snapshot below is taken before anything changes: value, OverridingOrInheriting,
        // Locked, Visible and LockedBy of each field, so the catch block can put each one back.
        var mpenabled = gp.Settings.GetSettingField<bool>("Msg Tracking Enabled");
        var mpsendto = gp.Settings.GetSettingField<string>("Msg Tracking Track To");
        var mpintin = gp.Settings.GetSettingField<bool>("Msg Tracking Track Incoming Internal");
        var mpextin = gp.Settings.GetSettingField<bool>("Msg Tracking Track Incoming External");
        var mpintout = gp.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming Internal");
        var mpextout = gp.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming External");
        var mpstyle = gp.Settings.GetSettingField<byte>("Msg Tracking Style");
        var mpfolder = gp.Settings.GetSettingField<string>("Msg Tracking Custom Folder");

        bool tmp_enabled = mpenabled.SettingValue;
        string tmp_sendto = mpsendto.SettingValue;
        bool tmp_intin = mpintin.SettingValue;
        bool tmp_extin = mpextin.SettingValue;
        bool tmp_intout = mpintout.SettingValue;
        bool tmp_extout = mpextout.SettingValue;
        byte tmp_style = mpstyle.SettingValue;
        string tmp_folder = mpfolder.SettingValue;

        bool tmp_enabled_ooi = mpenabled.OverridingOrInheriting;
        bool tmp_sendto_ooi = mpsendto.OverridingOrInheriting;
        bool tmp_intin_ooi = mpintin.OverridingOrInheriting;
        bool tmp_extin_ooi = mpextin.OverridingOrInheriting;
        bool tmp_intout_ooi = mpintout.OverridingOrInheriting;
        bool tmp_extout_ooi = mpextout.OverridingOrInheriting;
        bool tmp_style_ooi = mpstyle.OverridingOrInheriting;
        bool tmp_folder_ooi = mpfolder.OverridingOrInheriting;

        bool tmp_enabled_locked = mpenabled.Locked;
        bool tmp_sendto_locked = mpsendto.Locked;
        bool tmp_intin_locked = mpintin.Locked;
        bool tmp_extin_locked = mpextin.Locked;
        bool tmp_intout_locked = mpintout.Locked;
        bool tmp_extout_locked = mpextout.Locked;
        bool tmp_style_locked = mpstyle.Locked;
        bool tmp_folder_locked = mpfolder.Locked;

        bool tmp_enabled_visible = mpenabled.Visible;
        bool tmp_sendto_visible = mpsendto.Visible;
        bool tmp_intin_visible = mpintin.Visible;
        bool tmp_extin_visible = mpextin.Visible;
        bool tmp_intout_visible = mpintout.Visible;
        bool tmp_extout_visible = mpextout.Visible;
        bool tmp_style_visible = mpstyle.Visible;
        bool tmp_folder_visible = mpfolder.Visible;

        string tmp_enabled_lockedby = mpenabled.LockedBy;
        string tmp_sendto_lockedby = mpsendto.LockedBy;
        string tmp_intin_lockedby = mpintin.LockedBy;
        string tmp_extin_lockedby = mpextin.LockedBy;
        string tmp_intout_lockedby = mpintout.LockedBy;
        string tmp_extout_lockedby = mpextout.LockedBy;
        string tmp_style_lockedby = mpstyle.LockedBy;
        string tmp_folder_lockedby = mpfolder.LockedBy;
        #endregion
        try
        {
            #region "Setting values"
            // The last argument is the default applied when the info control asks for defaults:
            // false for enabled, empty for the address, true for the four direction flags, 1 for
            // the style, empty for the folder.
            this.ChangeSetting<bool>(mpenabled, sinfo1, chken_hiddeninp.Value=="checked", false);
            this.ChangeSetting<string>(mpsendto, sinfo2, txtsend.Text, "");
            this.ChangeSetting<bool>(mpintin, sinfo3, chkinint_hiddeninp.Value=="checked", true);
            this.ChangeSetting<bool>(mpextin, sinfo4, chkinext_hiddeninp.Value=="checked", true);
            this.ChangeSetting<bool>(mpintout, sinfo5, chkoutint_hiddeninp.Value=="checked", true);
            this.ChangeSetting<bool>(mpextout, sinfo6, chkoutext_hiddeninp.Value == "checked", true);

            // Starts from the stored effective style, so with no radio checked that value is
            // written back unchanged. Example: effective value 2 and no radio checked gives 2.
            byte tmpStyle = mpstyle.EffectiveValue;
            if (opt1.Checked) tmpStyle = (int)MessageTrackingStlye.IntoInbox;
            else if (opt2.Checked) tmpStyle = (int)MessageTrackingStlye.SeparateFolders;
            else if (opt3.Checked) tmpStyle = (int)MessageTrackingStlye.CustomFolder;
            this.ChangeSetting<byte>(mpstyle, sinfo7, tmpStyle, 1);
            // GetFolderValue keeps the stored folder when the typed text is neither empty nor a
            // valid local folder.
            this.ChangeSetting<string>(mpfolder, sinfo8, GetFolderValue(mpfolder), "");
            // A false result from Save is turned into an exception, so a failed save and a thrown
            // error both use the same rollback.
            bool result = gp.Settings.Save();
            if (result)
            {
                this.currStatus.Checked = true;
                this.currErr.Text = null;
            }
            else throw new System.Exception(Resources.Translation.ExceptionFileOperation);
            #endregion
        }
        catch (System.Exception e)
        {
            #region "Recover values"
            // Rollback runs for all eight fields, even those not yet changed when the exception
            // was thrown; the exception message then goes to currErr for the Ajax messages.
            RestoreSetting<bool>(mpenabled, tmp_enabled_locked, tmp_enabled_ooi, tmp_enabled_visible, tmp_enabled_lockedby, tmp_enabled);
            RestoreSetting<string>(mpsendto, tmp_sendto_locked, tmp_sendto_ooi, tmp_sendto_visible, tmp_sendto_lockedby, tmp_sendto);
            RestoreSetting<bool>(mpintin, tmp_intin_locked, tmp_intin_ooi, tmp_intin_visible, tmp_intin_lockedby, tmp_intin);
            RestoreSetting<bool>(mpextin, tmp_extin_locked, tmp_extin_ooi, tmp_extin_visible, tmp_extin_lockedby, tmp_extin);
            RestoreSetting<bool>(mpintout, tmp_intout_locked, tmp_intout_ooi, tmp_intout_visible, tmp_intout_lockedby, tmp_intout);
            RestoreSetting<bool>(mpextout, tmp_extout_locked, tmp_extout_ooi, tmp_extout_visible, tmp_extout_lockedby, tmp_extout);
            RestoreSetting<byte>(mpstyle, tmp_style_locked, tmp_style_ooi, tmp_style_visible, tmp_style_lockedby, tmp_style);
            RestoreSetting<string>(mpfolder, tmp_folder_locked, tmp_folder_ooi, tmp_folder_visible, tmp_folder_lockedby, tmp_folder);
            
            this.currStatus.Checked = false;
            this.currErr.Text = e.Message;
            #endregion
        }
    }
    //Save Data to disk
    private bool SaveMessageTracking(TorlaNorDomainXML obj, string gpname)
    {
        // Saves to the named policy only the fields whose info control has ApplyChecked set.
        // Returns false for a null domain, an empty name, a missing policy or a failed save; it
        // never touches currStatus or currErr.
        if (obj == null || string.IsNullOrEmpty(gpname))
            return false;

        TorlaNorGroupPolicy gp = obj.GetGroupPolicy(gpname);
        if (gp == null)
        {
            return false;
        }
        #region "tmp"
        var mpenabled = gp.Settings.GetSettingField<bool>("Msg Tracking Enabled");
        var mpsendto = gp.Settings.GetSettingField<string>("Msg Tracking Track To");
        var mpintin = gp.Settings.GetSettingField<bool>("Msg Tracking Track Incoming Internal");
        var mpextin = gp.Settings.GetSettingField<bool>("Msg Tracking Track Incoming External");
        var mpintout = gp.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming Internal");
        var mpextout = gp.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming External");
        var mpstyle = gp.Settings.GetSettingField<byte>("Msg Tracking Style");
        var mpfolder = gp.Settings.GetSettingField<string>("Msg Tracking Custom Folder");

        bool tmp_enabled = mpenabled.SettingValue;
        string tmp_sendto = mpsendto.SettingValue;
        bool tmp_intin = mpintin.SettingValue;
        bool tmp_extin = mpextin.SettingValue;
        bool tmp_intout = mpintout.SettingValue;
        bool tmp_extout = mpextout.SettingValue;
        byte tmp_style = mpstyle.SettingValue;
        string tmp_folder = mpfolder.SettingValue;

        bool tmp_enabled_ooi = mpenabled.OverridingOrInheriting;
        bool tmp_sendto_ooi = mpsendto.OverridingOrInheriting;
        bool tmp_intin_ooi = mpintin.OverridingOrInheriting;
        bool tmp_extin_ooi = mpextin.OverridingOrInheriting;
        bool tmp_intout_ooi = mpintout.OverridingOrInheriting;
        bool tmp_extout_ooi = mpextout.OverridingOrInheriting;
        bool tmp_style_ooi = mpstyle.OverridingOrInheriting;
        bool tmp_folder_ooi = mpfolder.OverridingOrInheriting;

        bool tmp_enabled_locked = mpenabled.Locked;
        bool tmp_sendto_locked = mpsendto.Locked;
        bool tmp_intin_locked = mpintin.Locked;
        bool tmp_extin_locked = mpextin.Locked;
        bool tmp_intout_locked = mpintout.Locked;
        bool tmp_extout_locked = mpextout.Locked;
        bool tmp_style_locked = mpstyle.Locked;
        bool tmp_folder_locked = mpfolder.Locked;

        bool tmp_enabled_visible = mpenabled.Visible;
        bool tmp_sendto_visible = mpsendto.Visible;
        bool tmp_intin_visible = mpintin.Visible;
        bool tmp_extin_visible = mpextin.Visible;
        bool tmp_intout_visible = mpintout.Visible;
        bool tmp_extout_visible = mpextout.Visible;
        bool tmp_style_visible = mpstyle.Visible;
        bool tmp_folder_visible = mpfolder.Visible;

        string tmp_enabled_lockedby = mpenabled.LockedBy;
        string tmp_sendto_lockedby = mpsendto.LockedBy;
        string tmp_intin_lockedby = mpintin.LockedBy;
        string tmp_extin_lockedby = mpextin.LockedBy;
        string tmp_intout_lockedby = mpintout.LockedBy;
        string tmp_extout_lockedby = mpextout.LockedBy;
        string tmp_style_lockedby = mpstyle.LockedBy;
        string tmp_folder_lockedby = mpfolder.LockedBy;
        #endregion
        // With no ApplyChecked set, nothing is changed or saved and the method returns true, so
        // callers count the policy as updated.
        if (sinfo1.ApplyChecked || sinfo2.ApplyChecked ||
            sinfo3.ApplyChecked || sinfo4.ApplyChecked ||
            sinfo5.ApplyChecked || sinfo6.ApplyChecked ||
            sinfo7.ApplyChecked || sinfo8.ApplyChecked)
        {
            try
            {
                #region "Setting values"
                if (sinfo1.ApplyChecked)
                    this.ChangeSetting<bool>(mpenabled, sinfo1, chken_hiddeninp.Value=="checked", false);
                if (sinfo2.ApplyChecked)
                    this.ChangeSetting<string>(mpsendto, sinfo2, txtsend.Text, "");
                if (sinfo3.ApplyChecked)
                    this.ChangeSetting<bool>(mpintin, sinfo3, chkinint_hiddeninp.Value == "checked", true);
                if (sinfo4.ApplyChecked)
                    this.ChangeSetting<bool>(mpextin, sinfo4, chkinext_hiddeninp.Value == "checked", true);
                if (sinfo5.ApplyChecked)
                    this.ChangeSetting<bool>(mpintout, sinfo5, chkoutint_hiddeninp.Value == "checked", true);
                if (sinfo6.ApplyChecked)
                    this.ChangeSetting<bool>(mpextout, sinfo6, chkoutext_hiddeninp.Value == "checked", true);
                if (sinfo7.ApplyChecked)
                {
                    byte tmpStyle = mpstyle.EffectiveValue;
                    if (opt1.Checked) tmpStyle = (int)MessageTrackingStlye.IntoInbox;
                    else if (opt2.Checked) tmpStyle = (int)MessageTrackingStlye.SeparateFolders;
                    else if (opt3.Checked) tmpStyle = (int)MessageTrackingStlye.CustomFolder;
                    this.ChangeSetting<byte>(mpstyle, sinfo7, tmpStyle, 1);
                }
                if (sinfo8.ApplyChecked)
                    this.ChangeSetting<string>(mpfolder, sinfo8, GetFolderValue(mpfolder), "");
               
                // Same rule as the current-policy save: a false result becomes an exception so the
                // snapshot is restored.
                bool result = gp.Settings.Save();
                if (result)
                {
                    return true;
                }
                else throw new System.Exception();
                #endregion
            }
            catch (System.Exception)
            {
                #region "Recover values"
                RestoreSetting<bool>(mpenabled, tmp_enabled_locked, tmp_enabled_ooi, tmp_enabled_visible, tmp_enabled_lockedby, tmp_enabled);
                RestoreSetting<string>(mpsendto, tmp_sendto_locked, tmp_sendto_ooi, tmp_sendto_visible, tmp_sendto_lockedby, tmp_sendto);
                RestoreSetting<bool>(mpintin, tmp_intin_locked, tmp_intin_ooi, tmp_intin_visible, tmp_intin_lockedby, tmp_intin);
                RestoreSetting<bool>(mpextin, tmp_extin_locked, tmp_extin_ooi, tmp_extin_visible, tmp_extin_lockedby, tmp_extin);
                RestoreSetting<bool>(mpintout, tmp_intout_locked, tmp_intout_ooi, tmp_intout_visible, tmp_intout_lockedby, tmp_intout);
                RestoreSetting<bool>(mpextout, tmp_extout_locked, tmp_extout_ooi, tmp_extout_visible, tmp_extout_lockedby, tmp_extout);
                RestoreSetting<byte>(mpstyle, tmp_style_locked, tmp_style_ooi, tmp_style_visible, tmp_style_lockedby, tmp_style);
                RestoreSetting<string>(mpfolder, tmp_folder_locked, tmp_folder_ooi, tmp_folder_visible, tmp_folder_lockedby, tmp_folder);
              
                #endregion
            }
            // Reached only after the rollback has run.
            return false;
        }
        return true;
    }
    //Save message tracking setting to disk
    private bool SaveMessageTracking(TorlaNorGroupPolicy gp)
    {
        // Works like the overload that takes a domain and a name, but on a policy object already
        // loaded; SaveAllMessageTracking calls it for each policy.
        if (gp == null)
            return false;
        #region "tmp"
        var mpenabled = gp.Settings.GetSettingField<bool>("Msg Tracking Enabled");
        var mpsendto = gp.Settings.GetSettingField<string>("Msg Tracking Track To");
        var mpintin = gp.Settings.GetSettingField<bool>("Msg Tracking Track Incoming Internal");
        var mpextin = gp.Settings.GetSettingField<bool>("Msg Tracking Track Incoming External");
        var mpintout = gp.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming Internal");
        var mpextout = gp.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming External");
        var mpstyle = gp.Settings.GetSettingField<byte>("Msg Tracking Style");
        var mpfolder = gp.Settings.GetSettingField<string>("Msg Tracking Custom Folder");

        bool tmp_enabled = mpenabled.SettingValue;
        string tmp_sendto = mpsendto.SettingValue;
        bool tmp_intin = mpintin.SettingValue;
        bool tmp_extin = mpextin.SettingValue;
        bool tmp_intout = mpintout.SettingValue;
        bool tmp_extout = mpextout.SettingValue;
        byte tmp_style = mpstyle.SettingValue;
        string tmp_folder = mpfolder.SettingValue;

        bool tmp_enabled_ooi = mpenabled.OverridingOrInheriting;
        bool tmp_sendto_ooi = mpsendto.OverridingOrInheriting;
        bool tmp_intin_ooi = mpintin.OverridingOrInheriting;
        bool tmp_extin_ooi = mpextin.OverridingOrInheriting;
        bool tmp_intout_ooi = mpintout.OverridingOrInheriting;
        bool tmp_extout_ooi = mpextout.OverridingOrInheriting;
        bool tmp_style_ooi = mpstyle.OverridingOrInheriting;
        bool tmp_folder_ooi = mpfolder.OverridingOrInheriting;

        bool tmp_enabled_locked = mpenabled.Locked;
        bool tmp_sendto_locked = mpsendto.Locked;
        bool tmp_intin_locked = mpintin.Locked;
        bool tmp_extin_locked = mpextin.Locked;
        bool tmp_intout_locked = mpintout.Locked;
        bool tmp_extout_locked = mpextout.Locked;
        bool tmp_style_locked = mpstyle.Locked;
        bool tmp_folder_locked = mpfolder.Locked;

        bool tmp_enabled_visible = mpenabled.Visible;
        bool tmp_sendto_visible = mpsendto.Visible;
        bool tmp_intin_visible = mpintin.Visible;
        bool tmp_extin_visible = mpextin.Visible;
        bool tmp_intout_visible = mpintout.Visible;
        bool tmp_extout_visible = mpextout.Visible;
        bool tmp_style_visible = mpstyle.Visible;
        bool tmp_folder_visible = mpfolder.Visible;

        string tmp_enabled_lockedby = mpenabled.LockedBy;
        string tmp_sendto_lockedby = mpsendto.LockedBy;
        string tmp_intin_lockedby = mpintin.LockedBy;
        string tmp_extin_lockedby = mpextin.LockedBy;
        string tmp_intout_lockedby = mpintout.LockedBy;
        string tmp_extout_lockedby = mpextout.LockedBy;
        string tmp_style_lockedby = mpstyle.LockedBy;
        string tmp_folder_lockedby = mpfolder.LockedBy;
        #endregion
        if (sinfo1.ApplyChecked || sinfo2.ApplyChecked ||
            sinfo3.ApplyChecked || sinfo4.ApplyChecked ||
            sinfo5.ApplyChecked || sinfo6.ApplyChecked ||
            sinfo7.ApplyChecked || sinfo8.ApplyChecked)
        {
            try
            {
                #region "Setting values"
                if (sinfo1.ApplyChecked)
                    this.ChangeSetting<bool>(mpenabled, sinfo1, chken_hiddeninp.Value == "checked", false);
                if (sinfo2.ApplyChecked)
                    this.ChangeSetting<string>(mpsendto, sinfo2, txtsend.Text, "");
                if (sinfo3.ApplyChecked)
                    this.ChangeSetting<bool>(mpintin, sinfo3, chkinint_hiddeninp.Value == "checked", true);
                if (sinfo4.ApplyChecked)
                    this.ChangeSetting<bool>(mpextin, sinfo4, chkinext_hiddeninp.Value == "checked", true);
                if (sinfo5.ApplyChecked)
                    this.ChangeSetting<bool>(mpintout, sinfo5, chkoutint_hiddeninp.Value == "checked", true);
                if (sinfo6.ApplyChecked)
                    this.ChangeSetting<bool>(mpextout, sinfo6, chkoutext_hiddeninp.Value == "checked", true);
                if (sinfo7.ApplyChecked)
                {
                    byte tmpStyle = mpstyle.EffectiveValue;
                    if (opt1.Checked) tmpStyle = (int)MessageTrackingStlye.IntoInbox;
                    else if (opt2.Checked) tmpStyle = (int)MessageTrackingStlye.SeparateFolders;
                    else if (opt3.Checked) tmpStyle = (int)MessageTrackingStlye.CustomFolder;
                    this.ChangeSetting<byte>(mpstyle, sinfo7, tmpStyle, 1);
                }
                if (sinfo8.ApplyChecked)
                    this.ChangeSetting<string>(mpfolder, sinfo8, GetFolderValue(mpfolder), "");
                bool result = gp.Settings.Save();
                if (result)
                {
                    return true;
                }
                else throw new System.Exception();
                #endregion
            }
            catch (System.Exception)
            {
                #region "Recover values"
                RestoreSetting<bool>(mpenabled, tmp_enabled_locked, tmp_enabled_ooi, tmp_enabled_visible, tmp_enabled_lockedby, tmp_enabled);
                RestoreSetting<string>(mpsendto, tmp_sendto_locked, tmp_sendto_ooi, tmp_sendto_visible, tmp_sendto_lockedby, tmp_sendto);
                RestoreSetting<bool>(mpintin, tmp_intin_locked, tmp_intin_ooi, tmp_intin_visible, tmp_intin_lockedby, tmp_intin);
                RestoreSetting<bool>(mpextin, tmp_extin_locked, tmp_extin_ooi, tmp_extin_visible, tmp_extin_lockedby, tmp_extin);
                RestoreSetting<bool>(mpintout, tmp_intout_locked, tmp_intout_ooi, tmp_intout_visible, tmp_intout_lockedby, tmp_intout);
                RestoreSetting<bool>(mpextout, tmp_extout_locked, tmp_extout_ooi, tmp_extout_visible, tmp_extout_lockedby, tmp_extout);
                RestoreSetting<byte>(mpstyle, tmp_style_locked, tmp_style_ooi, tmp_style_visible, tmp_style_lockedby, tmp_style);
                RestoreSetting<string>(mpfolder, tmp_folder_locked, tmp_folder_ooi, tmp_folder_visible, tmp_folder_lockedby, tmp_folder);
                #endregion
            }
            return false;
        }
        return true;
    }
    //Save message tracking setting to all group polices
    private bool SaveAllMessageTracking(out int count, out int allcount, List<string> fs, TorlaNorDomainXML obj)
    {
        // count ends as the number of policies saved and allcount as the number of policies other
        // than the current one; fs is cleared and then gets the name of each policy that failed.
        // Example: 5 policies including the current one, 3 saved and 1 failed gives cnt 4, count
        // 3, fs with one name, and a false result.
        count = 0; allcount = 0;
        if ( obj == null || fs == null) 
            return false;
        fs.Clear();

        // Each policy in the returned list is processed, except the one named in ViewState.
        List<TorlaNorGroupPolicy> gps = obj.GetGroupPolicy(
            TorlaNorDomainXML.GetGroupPolicyBy.AllFields,
            TorlaNorDomainXML.MatchingCondition.Exact, "");
        int cnt = gps.Count;
        for (int i = 0; i < gps.Count; i++)
        {
            // The name is compared ignoring case, so the current policy is skipped even if its
            // stored name differs in case; each skip lowers the expected total cnt by one.
            if (this.ViewState["gpName"] != null && 
                gps[i].GroupPolicyName.Equals(this.ViewState["gpName"].ToString(), StringComparison.OrdinalIgnoreCase))
            {
                cnt--;
                continue;
            }
            if (SaveMessageTracking(gps[i]))//saved already
            {
                count++;
            }
            else
                fs.Add(gps[i].GroupPolicyName);
        }
        allcount = cnt;
        if (count == cnt) return true;
        else return false;
    }
    //Save Data and call ajax 
    private void SaveMessageTrackingAjax(TorlaNorDomainXML obj, string gpname)
    {
        // The message combines two results: the named policy from the return value and the current
        // policy from currStatus, giving four possible messages.
        if (SaveMessageTracking(obj, gpname))
        {
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            else
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed +
                    "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgSelectedGroupUpdate + "\");");
        }
        else
        {
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtGroupUpdate +
                    "<br/>" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "\");");
            else
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");");
        }
    }
    //Save Data and call ajax 
    private void SaveSelectedMessageTrackingAjax(TorlaNorDomainXML obj, string arg)
    {
        // The argument is split on commas with no trimming, so spaces stay part of the names. An
        // empty part, as after a trailing comma, fails because SaveMessageTracking returns false
        // for an empty name. Example: "A,B," gives three parts, and at most two can succeed.
        int count = 0;
        string[] gps = arg.Split(",".ToCharArray());
        List<string> f = new List<string>();
        for (int i = 0; i < gps.Length; i++)
        {
            if (this.SaveMessageTracking(obj, gps[i]))
                count++;
            else
                f.Add(gps[i]);
        }

        // Full success means every part was saved; otherwise the names in f are listed in the
        // message.
        if (count == gps.Length)
        {
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            else
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed +
                    "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgSelectedGroupUpdate + "\");");
        }
        else
        {
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtGroupUpdate +
                    "<br/>" + WebAdmin_Utility.BuildFailList(f, "group policies") + "\");");
            else
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed +
                    "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(f, "group policies") + "\");");
        }
    }
    //Save data and call ajax
    private void SaveAllMessageTrackingAjax(TorlaNorDomainXML obj)
    {
        int count=0, allcount=0;
        List<string> f = new List<string>();
        // Only the return value and the failure list f are used to build the messages; the two
        // counts are not read afterward.
        if (SaveAllMessageTracking(out allcount,out count,f, obj))
        {
            if (currStatus.Checked)
            {
                // currStatus is set back to false after the result is reported, as in the
                // SaveCurrent1 branch.
                this.currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed +
                    "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgAllGroupUpdate + "\");");
        }
        else
        {
            if (currStatus.Checked)
            {
                this.currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtGroupUpdate +
                    "<br/>" + WebAdmin_Utility.BuildFailList(f, "group policies") + "\");");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed +
                    "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(f, "group policies") + "\");");
        }
    }
    #endregion
    #region "Utility methods for save"
    /// <summary>
    /// An empty text or a valid local folder is returned as typed; any other text gives back the
    /// field's current SettingValue. Example: an empty box gives an empty string, which clears the
    /// custom folder.
    /// </summary>
    private string GetFolderValue(TorlaNorSettingField<string> s)
    {
        if (string.IsNullOrEmpty(txtfolder.Text) || Utility.IsValidLocalFolder(txtfolder.Text))
            return txtfolder.Text;
        return s.SettingValue;
    }
    /// <summary>
    /// The field is changed both before and after DoLocking. The first pass writes while the field
    /// is still unlocked; the second applies the posted choice if DoLocking has just unlocked it. A
    /// field locked both times gets only the lock handling. Any exception goes on to the caller,
    /// which then rolls back.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            if (!s.Locked)
            {
                // DefaultChecked takes precedence: SetDefault gets the default and the posted
                // value is ignored.
                if (sinfo.DefaultChecked)
                    s.SetDefault(defval);
                else
                {
                    // The value is written only while the field is OverridingOrInheriting, so a
                    // field turned off keeps its previous SettingValue.
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting)
                        s.SettingValue = val;
                }
            }
            sinfo.DoLocking<T>(s);
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                    s.SetDefault(defval);
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting)
                        s.SettingValue = val;
                }
            }
        }
        catch (System.Exception e1)
        {
            throw e1;
        }
    }
    /// <summary>
    /// Puts one field back to its snapshot according to how its lock changed. A field locked before
    /// and still locked is left alone. A field locked before but unlocked now gets its state back
    /// and is locked again for the original LockedBy. A field unlocked before but locked now is
    /// unlocked as the current user, and its state is restored only if that unlock took effect. Any
    /// exception is swallowed, so the caller's next RestoreSetting call still runs.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp)
    {
        try
        {
            string user = Page.User.Identity.Name;

            // Values are assigned before Lock is called, while the field is still unlocked.
            if (locked && !s.Locked) // restore lock
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi) s.SettingValue = tmp;
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }

            if (!locked && s.Locked) // restore "unlock"
            {
                WebAdmin_Utility.Unlock<T>(s, user);
                // If the unlock did not take effect, the field stays locked with its current
                // values.
                if (!s.Locked) //restore ooi only when "unlock" status
                {
                    s.OverridingOrInheriting = ooi;
                    s.Visible = visible;
                    if (ooi) s.SettingValue = tmp;
                }
            }
            //Not change lock status
            if (!locked && !s.Locked)
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi) s.SettingValue = tmp;
            }
        }
        catch { }
    }
    #endregion
    #endregion
}
