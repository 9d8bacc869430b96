/*
 * Lets an admin view and save six per-user message-processing settings (incoming, outgoing to
 * local domains, outgoing to non-local domains, each with an enabled value and an
 * extract-attachments-only flag) for one account, and copy them to other accounts. The first load
 * reads domain and account from the query string into ViewState, checks the logged-in user, and
 * fills the controls through SetData. Later RadAjaxManager requests carry an argument that picks a
 * save path: a comma list of accounts, a single account name, "SaveAll", "SaveCurrent1" or
 * "SaveCurrent2". The currStatus checkbox and currErr label hold the outcome of the
 * current-account save. The message builders read them afterwards, so SaveTnef(domain) must run
 * before they report.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_User_Setting_Tnef : CommonPage
{
    #region Events

    #region Page Events
    /// <summary>
    /// Any failed access check redirects with endResponse true, so nothing after the redirect runs
    /// for that request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks the domain is taken from ViewState, so the check uses the value captured at
        // first load rather than the current query string.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            string acc = Request.QueryString["accName"];

            // Every other method reads domain and account from ViewState, which is how the values
            // survive the AJAX requests and postbacks that follow.
            ViewState["domain"] = domain;
            ViewState["accountName"] = acc;
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
                Response.Redirect("~/Logout.aspx", true);

            // Controls are filled only on first load; postbacks keep whatever the user has
            // changed.
            SetData();
        }
    }
    #endregion

    #region RadAjaxManager
    /// <summary>
    /// Dispatches on the AJAX argument. For example, "alice,bob" saves only those two accounts.
    /// "alice" first saves the current account if currStatus is unchecked, then saves alice.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
    {
        #region empty check
        // An empty argument returns at once, without saving or reloading the controls.
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }
        #endregion

        #region get domain
        if (ViewState["domain"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }
        // The domain object is fetched again on every request and passed down, so all saves in one
        // request act on the same object.
        TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (domain == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }
        #endregion

        #region SaveSelectedAjax
        // A comma marks a list of accounts. The current account is not saved on this path, so the
        // message reflects whatever currStatus already holds.
        if (e.Argument.Contains(","))
        {
            SaveSelectedTnefAjax(domain, e.Argument);
        }
        #endregion

        #region Save

        else if (e.Argument != "SaveAll" && !e.Argument.Contains("SaveCurrent"))
        {
            // Any other argument is taken as one account name. The current account is saved first
            // only while currStatus is not already checked from an earlier request.
            if (currStatus.Checked == false)
            {
                SaveTnef(domain);
            }
            SaveTnefAjax(domain, e.Argument);
        }

        #endregion

        #region SaveAll

        // Saves the current account, then every other account of the domain, using the fields
        // whose apply box is ticked.
        if (e.Argument == "SaveAll")
        {
            SaveTnef(domain);
            SaveAllTnefAjax(domain);
        }

        #endregion

        #region SaveCurrent1

        // Saves only the current account and reports the outcome. On success it clears currStatus
        // so later requests start unchecked.
        if (e.Argument == "SaveCurrent1")
        {
            SaveTnef(domain);

            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
        }

        #endregion

        #region SaveCurrent2

        // The else below pairs only with this if. SetData therefore runs for every argument except
        // "SaveCurrent2", including after the branches above, and the controls are reloaded from
        // stored settings. "SaveCurrent2" saves silently and leaves the posted control values in
        // place.
        if (e.Argument == "SaveCurrent2")
        {
            SaveTnef(domain);
        }
        #endregion
        else
        {
            SetData();
        }
    }
    #endregion

    #endregion

    #region Methods

    #region data - setdata, etc

    /// <summary>
    /// display current user info
    /// </summary>
    private void SetData()
    {
        // With no domain or account in ViewState, or no matching user, the controls keep their
        // current state.
        if (ViewState["domain"] == null || ViewState["accountName"] == null)
        {
            return;
        }

        // Loads the user through WebAdmin_Users, not through the domain object that the save paths
        // use.
        TorlaNorUser user = WebAdmin_Users.GetUser(ViewState["domain"].ToString(), ViewState["accountName"].ToString());
        if (user == null)
        {
            return;
        }
        
        // The six fields form three pairs. The same names are read in the same order in every save
        // method, and the backup arrays and sinfo1 to sinfo6 depend on that order.
        TorlaNorSettingField<byte> enable = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Enabled");
        TorlaNorSettingField<byte> atchonly1 = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Extract Atts Only");
        
        TorlaNorSettingField<byte> enable2 = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Enabled");
        TorlaNorSettingField<byte> atchonly2 = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Extract Atts Only");
        
        TorlaNorSettingField<byte> enable3 = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Enabled");
        TorlaNorSettingField<byte> atchonly3 = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Extract Atts Only");


        // The byte value is used directly as the radio list index, so a stored 1 selects the
        // second item.
        this.Radio1.SelectedIndex = enable.EffectiveValue;
        // The list is editable only when the field is unlocked and its OverridingOrInheriting flag
        // is true.
        this.Radio1.Enabled = (!enable.Locked) & enable.OverridingOrInheriting;
        this.chktnefinc1.Checked = (atchonly1.EffectiveValue == 1);
        // The save methods read this hidden input, not the checkbox. A stored 1 becomes "checked"
        // here and is written back as 1; any other value is written back as 0.
        chktnefinc1_hiddeninp.Value = chktnefinc1.Checked ? "checked" : null;
        this.chktnefinc1.Disabled = atchonly1.Locked | !atchonly1.OverridingOrInheriting;
        this.lblchktnefinc1.Disabled = atchonly1.Locked | !atchonly1.OverridingOrInheriting;

        this.Radio2.SelectedIndex = enable2.EffectiveValue;
        this.Radio2.Enabled = !enable2.Locked & enable2.OverridingOrInheriting;
        this.chktnefout1.Checked = (atchonly2.EffectiveValue == 1);
        chktnefout1_hiddeninp.Value = chktnefout1.Checked ? "checked" : null;
        this.chktnefout1.Disabled = atchonly2.Locked | !atchonly2.OverridingOrInheriting;
        this.lblchktnefout1.Disabled = atchonly2.Locked | !atchonly2.OverridingOrInheriting;

        this.Radio3.SelectedIndex = enable3.EffectiveValue;
        this.Radio3.Enabled = !enable3.Locked & enable3.OverridingOrInheriting;
        this.chktnefout2.Checked = (atchonly3.EffectiveValue == 1);
        chktnefout2_hiddeninp.Value = chktnefout2.Checked ? "checked" : null;
        this.chktnefout2.Disabled = atchonly3.Locked | !atchonly3.OverridingOrInheriting; 
        this.lblchktnefout2.Disabled = atchonly3.Locked | !atchonly3.OverridingOrInheriting;

        // Each sinfo control is bound to one field, in the same order the save methods pair them.
        // Whether its lock control is usable is decided per field for the logged-in name.
        sinfo1.SetSetting(enable);
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(enable, Page.User.Identity.Name);
        sinfo2.SetSetting(atchonly1);
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock(atchonly1, Page.User.Identity.Name);
        sinfo3.SetSetting(enable2);
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock(enable2, Page.User.Identity.Name);
        sinfo4.SetSetting(atchonly2);
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock(atchonly2, Page.User.Identity.Name);
        sinfo5.SetSetting(enable3);
        sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock(enable3, Page.User.Identity.Name);
        sinfo6.SetSetting(atchonly3);
        sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock(atchonly3, Page.User.Identity.Name);
    }

    #endregion

    #region SaveTnef

    /// <summary>
    /// Saves all six fields of the current account unconditionally. It reports through currStatus
    /// and currErr instead of a return value, and the AJAX handlers read those afterwards.
    /// </summary>
    private void SaveTnef(TorlaNorDomainXML obj)
    {
        // Every failure path unchecks currStatus and puts the reason in currErr for the messages
        // built later.
        if (ViewState["accountName"] == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionUserNotFound;
            return;
        }
        if (obj == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }

        // The user comes from the domain object passed in, so the in-memory changes below are made
        // on that object.
        TorlaNorUser user = obj.GetUser(ViewState["accountName"].ToString());
        if (user == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionUserNotFound;
            return;
        }

        TorlaNorSettingField<byte> enable = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Enabled");
        TorlaNorSettingField<byte> atchonly1 = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Extract Atts Only");

        TorlaNorSettingField<byte> enable2 = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Enabled");
        TorlaNorSettingField<byte> atchonly2 = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Extract Atts Only");

        TorlaNorSettingField<byte> enable3 = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Enabled");
        TorlaNorSettingField<byte> atchonly3 = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Extract Atts Only");

        #region store old setting as backup

        // save attributes before modification
        // to restore when modification failed
        byte[] tmp = { enable.SettingValue, atchonly1.SettingValue, enable2.SettingValue, atchonly2.SettingValue, enable3.SettingValue, atchonly3.SettingValue };
        // These arrays snapshot five attributes per field, indexed 0 to 5 in field order, so a
        // failed save can roll each field back.
        bool[] ooi = { enable.OverridingOrInheriting, atchonly1.OverridingOrInheriting, enable2.OverridingOrInheriting, atchonly2.OverridingOrInheriting, enable3.OverridingOrInheriting, atchonly3.OverridingOrInheriting };
        bool[] locked = { enable.Locked, atchonly1.Locked, enable2.Locked, atchonly2.Locked, enable3.Locked, atchonly3.Locked };
        bool[] visibles = { enable.Visible, atchonly1.Visible, enable2.Visible, atchonly2.Visible, enable3.Visible, atchonly3.Visible };
        string[] lockedbys = { enable.LockedBy, atchonly1.LockedBy, enable2.LockedBy, atchonly2.LockedBy, enable3.LockedBy, atchonly3.LockedBy };

        #endregion

        try
        {
            #region update setting and save

            // The last argument is the value used when the sinfo default box is checked. It is 1
            // for every field except enable3, which uses 0.
            ChangeSetting<byte>(enable, sinfo1, Convert.ToByte(Radio1.SelectedIndex), 1);
            ChangeSetting<byte>(atchonly1, sinfo2, this.chktnefinc1_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, 1);
            ChangeSetting<byte>(enable2, sinfo3, Convert.ToByte(Radio2.SelectedIndex), 1);
            ChangeSetting<byte>(atchonly2, sinfo4, this.chktnefout1_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, 1);
            ChangeSetting<byte>(enable3, sinfo5, Convert.ToByte(Radio3.SelectedIndex), 0);
            ChangeSetting<byte>(atchonly3, sinfo6, this.chktnefout2_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, 1);

            // A false result from Save is turned into an exception, so the same catch block
            // restores the in-memory fields.
            bool result = user.Settings.Save();
            if (result)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
                throw new Exception(Resources.Translation.ExceptionFileOperation);

            #endregion
        }
        catch (Exception ex)
        {
            #region restore

            // Rolls back the in-memory values and lock state only; nothing is saved again.
            RestoreSetting<byte>(enable, locked[0], ooi[0], visibles[0], lockedbys[0], tmp[0]);
            RestoreSetting<byte>(atchonly1, locked[1], ooi[1], visibles[1], lockedbys[1], tmp[1]);
            RestoreSetting<byte>(enable2, locked[2], ooi[2], visibles[2], lockedbys[2], tmp[2]);
            RestoreSetting<byte>(atchonly2, locked[3], ooi[3], visibles[3], lockedbys[3], tmp[3]);
            RestoreSetting<byte>(enable3, locked[4], ooi[4], visibles[4], lockedbys[4], tmp[4]);
            RestoreSetting<byte>(atchonly3, locked[5], ooi[5], visibles[5], lockedbys[5], tmp[5]);

            #endregion

            // The exception message becomes currErr, which the reporting methods pass through
            // FormatMessage.
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }

    }

    /// <summary>
    /// Returns false for a null domain or an empty name. A name that matches no user is handled by
    /// the next overload returning false.
    /// </summary>
    private bool SaveTnef(TorlaNorDomainXML obj, string accname)
    {
        if (obj == null || string.IsNullOrEmpty(accname))
        {
            return false;
        }
        TorlaNorUser user = obj.GetUser(accname);

        return SaveTnef(user);
    }

    /// <summary>
    /// Copies the page's values onto another user, but only for fields whose matching sinfo apply
    /// box is ticked. It returns true without saving when none are ticked, and it never touches
    /// currStatus.
    /// </summary>
    private bool SaveTnef(TorlaNorUser user)
    {
        if (user == null)
        {
            return false;
        }

        TorlaNorSettingField<byte> enable = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Enabled");
        TorlaNorSettingField<byte> atchonly1 = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Extract Atts Only");

        TorlaNorSettingField<byte> enable2 = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Enabled");
        TorlaNorSettingField<byte> atchonly2 = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Extract Atts Only");

        TorlaNorSettingField<byte> enable3 = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Enabled");
        TorlaNorSettingField<byte> atchonly3 = user.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Extract Atts Only");

        #region store old setting as backup

        // save attributes before modification
        // to restore when modification failed
        byte[] tmp = { enable.SettingValue, atchonly1.SettingValue, enable2.SettingValue, atchonly2.SettingValue, enable3.SettingValue, atchonly3.SettingValue };
        bool[] ooi = { enable.OverridingOrInheriting, atchonly1.OverridingOrInheriting, enable2.OverridingOrInheriting, atchonly2.OverridingOrInheriting, enable3.OverridingOrInheriting, atchonly3.OverridingOrInheriting };
        bool[] locked = { enable.Locked, atchonly1.Locked, enable2.Locked, atchonly2.Locked, enable3.Locked, atchonly3.Locked };
        bool[] visibles = { enable.Visible, atchonly1.Visible, enable2.Visible, atchonly2.Visible, enable3.Visible, atchonly3.Visible };
        string[] lockedbys = { enable.LockedBy, atchonly1.LockedBy, enable2.LockedBy, atchonly2.LockedBy, enable3.LockedBy, atchonly3.LockedBy };

        #endregion

        // For example, if only sinfo2 is ticked, only atchonly1 changes and the settings are then
        // saved.
        if (sinfo1.ApplyChecked || sinfo2.ApplyChecked || sinfo3.ApplyChecked || sinfo4.ApplyChecked || sinfo5.ApplyChecked || sinfo6.ApplyChecked)
        {
            try
            {
                #region update setting and save

                if (sinfo1.ApplyChecked)
                {
                    ChangeSetting<byte>(enable, sinfo1, Convert.ToByte(Radio1.SelectedIndex), 1);
                }
                if (sinfo2.ApplyChecked)
                {
                    ChangeSetting<byte>(atchonly1, sinfo2, this.chktnefinc1_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, 1);
                }
                if (sinfo3.ApplyChecked)
                {
                    ChangeSetting<byte>(enable2, sinfo3, Convert.ToByte(Radio2.SelectedIndex), 1);
                }
                if (sinfo4.ApplyChecked)
                {
                    ChangeSetting<byte>(atchonly2, sinfo4, this.chktnefout1_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, 1);
                }
                if (sinfo5.ApplyChecked)
                {
                    ChangeSetting<byte>(enable3, sinfo5, Convert.ToByte(Radio3.SelectedIndex), 0);
                }
                if (sinfo6.ApplyChecked)
                {
                    ChangeSetting<byte>(atchonly3, sinfo6, this.chktnefout2_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, 1);
                }
                //save xml
                bool result = user.Settings.Save();
                // The exception thrown on failure carries no message, because the catch only turns
                // it into a false return.
                if (result)
                    return true;
                else
                    throw new Exception();

                #endregion
            }
            catch (Exception)
            {
                #region restore
                // All six fields are restored, including ones this call did not change; their
                // backups equal their current values.
                RestoreSetting<byte>(enable, locked[0], ooi[0], visibles[0], lockedbys[0], tmp[0]);
                RestoreSetting<byte>(atchonly1, locked[1], ooi[1], visibles[1], lockedbys[1], tmp[1]);
                RestoreSetting<byte>(enable2, locked[2], ooi[2], visibles[2], lockedbys[2], tmp[2]);
                RestoreSetting<byte>(atchonly2, locked[3], ooi[3], visibles[3], lockedbys[3], tmp[3]);
                RestoreSetting<byte>(enable3, locked[4], ooi[4], visibles[4], lockedbys[4], tmp[4]);
                RestoreSetting<byte>(atchonly3, locked[5], ooi[5], visibles[5], lockedbys[5], tmp[5]);
                #endregion
            }

            return false;
        }
        else
            return true;
    }

    /// <summary>
    /// Counts per-user outcomes, leaving out the current account. For example, with 5 users
    /// including the current one, ut becomes 4. If 3 saves succeed, count is 3 and allcount is 4,
    /// fs holds the one failed name, and the method returns false.
    /// </summary>
    private bool SaveAllTnef(out int count, out int allcount, List<string> fs, TorlaNorDomainXML obj)
    {
        count = 0;
        allcount = 0;
        if (obj == null || fs == null)
        {
            return false;
        }
        // Cleared so fs lists only this call's failures.
        fs.Clear();
        List<TorlaNorUser> uList = obj.GetUser(TorlaNorDomainBase.GetUserBy.AllFields, TorlaNorDomainBase.MatchingCondition.Exact, "");
        int ut = uList.Count;
        for (int i = 0; i < uList.Count; i++)
        {
            // The current account is skipped, compared case-insensitively, because
            // SaveTnef(domain) has already saved it in this request.
            if (ViewState["accountName"] != null && uList[i].AccountName.Equals(ViewState["accountName"].ToString(), StringComparison.OrdinalIgnoreCase))
            {
                ut--;
                continue;
            }
            if (SaveTnef(uList[i]))
            {
                count++;
            }
            else
            {
                fs.Add(uList[i].AccountName);
            }
        }

        allcount = ut;

        // Success requires every counted user to have saved. With no other users, 0 equals 0 and
        // the method returns true.
        if (count == ut)
            return true;
        else
            return false;
    }

    #region AJAX save
    /// <summary>
    /// Chooses one of four messages from the named account's result and the current account's
    /// status in currStatus. The messages are shown through ShowMsgInLookup.
    /// </summary>
    private void SaveTnefAjax(TorlaNorDomainXML obj, string accname)
    {
        if (SaveTnef(obj, accname))
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgSelectedUserUpdate + "\");");
            }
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
    }

    private void SaveSelectedTnefAjax(TorlaNorDomainXML obj, string arg)
    {
        int count = 0;
        // Each piece is passed on as it is. An empty piece, as in "a,b,", fails the empty check,
        // is counted as a failure and appears in the fail list.
        string[] accs = arg.Split(",".ToCharArray());
        List<string> fs = new List<string>();
        for (int i = 0; i < accs.Length; i++)
        {
            if (SaveTnef(obj, accs[i]))
                count++;
            else
                fs.Add(accs[i]);
        }

        // True only when every piece saved. With "a,b", count must be 2.
        if (count == accs.Length)
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgAllUserUpdate + "\");");
            }
        }
        else if (currStatus.Checked)
        {
            // The current account is fine, so only the failed names are listed.
            RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtUserUpdate + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
        }
        else
        {
            RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
        }
    }

    /// <summary>
    /// Reports through ShowError instead of ShowMsgInLookup. After a successful current-account
    /// save it unchecks currStatus, so the next request does not reuse the success.
    /// </summary>
    private void SaveAllTnefAjax(TorlaNorDomainXML obj)
    {
        int count, allcount;
        List<string> fs = new List<string>();
        if (SaveAllTnef(out count, out allcount, fs, obj))
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgAllUserUpdate + "\");");
        }
        else
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtUserUpdate + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
        }
    }
    #endregion
   
    #endregion

    #region setting operation

    /// <summary>
    /// Applies the sinfo state twice around DoLocking. If a field is locked before and DoLocking
    /// unlocks it, the first pass is skipped and the second writes the new value. If the field is
    /// locked afterwards, only the first pass's changes remain.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            #region set unlocked setting
            if (!s.Locked)
            {
                // When default is ticked, defval is set through SetDefault. Otherwise the flags
                // are copied, and SettingValue is written only when OverridingOrInheriting is
                // true, so the old value stays in place otherwise.
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting)
                        s.SettingValue = val;
                }
            }
            #endregion

            // Lets the sinfo control apply its lock choice to the field between the two passes.
            sinfo.DoLocking<T>(s);

            #region set locking setting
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
                        s.SettingValue = val;
                }
            }
            #endregion
        }
        catch (Exception ex)
        {
            // Rethrown so the calling save method's catch rolls back all six fields.
            throw ex;
        }
    }

    /// <summary>
    /// Compares the backed-up locked flag with the field's current lock. A field that was locked
    /// and is still locked is left as it is.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp)
    {
        // Errors are swallowed, so one failing field does not stop the caller from restoring the
        // next.
        try
        {
            #region old is locked but current unlock

            string current_user = Page.User.Identity.Name;

            // The field was locked before but is unlocked now: it gets its old values back and is
            // relocked under the original LockedBy name.
            if (locked && !s.Locked)
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi)
                    s.SettingValue = tmp;

                WebAdmin_Utility.Lock<T>(s, lockedby);
            }

            #endregion

            #region old is unlocked but current lock

            // The field was unlocked before but is locked now: it is unlocked as the logged-in
            // user, and values are written back only if the unlock took effect.
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<T>(s, current_user);

                if (!s.Locked)
                {
                    s.OverridingOrInheriting = ooi;
                    s.Visible = visible;
                    if (ooi)
                        s.SettingValue = tmp;
                }
            }

            #endregion

            #region if old is unlock and current is unlock

            // Also runs after the previous block succeeded, since the field is then unlocked, and
            // writes the same values again.
            if (!locked && !s.Locked)
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi)
                    s.SettingValue = tmp;
            }
            #endregion
        }
        catch
        {
        }
    }

    #endregion
    #endregion

}
