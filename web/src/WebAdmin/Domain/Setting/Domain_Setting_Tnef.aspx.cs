/*
 * Shows and saves six per-domain TNEF parsing settings as byte values: an enable radio list and an
 * "extract attachments only" checkbox for each of incoming mail, outgoing mail to local domains
 * and outgoing mail to non-local domains. Page_Load checks the user and stores the domain and the
 * domain-admin flag in ViewState, and SetData reads those back to fill the controls. Ajax requests
 * save the current domain through SaveTnef() and may then copy the form to other domains through
 * the SaveTnef overloads, which write only the settings whose Apply box is ticked. Both save paths
 * go through ChangeSetting and use RestoreSetting to undo in-memory changes when saving fails.
 * currStatus and currErr carry the current domain's result from SaveTnef() to the message
 * builders, so those builders report whatever the last save left there.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

public partial class WebAdmin_Domain_Setting_Tnef : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks the domain comes from ViewState and not from the query string, and the user
        // is checked again on every postback; Redirect with true ends the response, so nothing
        // below runs for a rejected user.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            // The domain is stored in ViewState so that later postbacks and ajax requests act on
            // the domain checked here.
            string dom = Request.QueryString["domain"];
            ViewState["domain"] = dom;
            bool isdomainadmin;
            // The out flag is kept in ViewState because SetData uses it to decide whether the
            // Apply option is offered.
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, dom, out isdomainadmin))
                Response.Redirect("~/Logout.aspx", true);
            ViewState["isdomainadmin"] = isdomainadmin;
            SetData();
        }
    }

    private void SetData()
    {
        // If either value is missing or the domain cannot be loaded, the controls keep their
        // markup defaults.
        if ((ViewState["domain"] == null) || (ViewState["isdomainadmin"] == null))
            return;
        TaldaTec.TorlaNor.Config.TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (dom == null)
            return;
        bool isdomainadmin = (bool) ViewState["isdomainadmin"];

        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s1 = dom.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Enabled");
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s2 = dom.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Extract Atts Only");
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s3 = dom.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Enabled");
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s4 = dom.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Extract Atts Only");
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s5 = dom.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Enabled");
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s6 = dom.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Extract Atts Only");

        // The radio index is taken from EffectiveValue, not SettingValue, so a value of 0 selects
        // the first item and 1 selects the second.
        Radio1.SelectedIndex = (int)s1.EffectiveValue;
        // The radio can be edited only when the setting is not locked and OverridingOrInheriting
        // is true.
        Radio1.Enabled = !s1.Locked && s1.OverridingOrInheriting;
        chktnefinc1.Checked = s2.EffectiveValue == 1;
        // The hidden input mirrors the checkbox, holding "checked" or null, and the save methods
        // read this input rather than the checkbox: "checked" becomes 1 and anything else becomes
        // 0.
        chktnefinc1_hiddeninp.Value = chktnefinc1.Checked ? "checked" : null;
        // Disabled is the inverse of the radio's Enabled rule, so the checkbox and its label
        // follow the same lock and override logic.
        chktnefinc1.Disabled = s2.Locked || !s2.OverridingOrInheriting;
        lblchktnefinc1.Disabled = s2.Locked || !s2.OverridingOrInheriting;

        Radio2.SelectedIndex = (int)s3.EffectiveValue;
        Radio2.Enabled = !s3.Locked && s3.OverridingOrInheriting;
        chktnefout1.Checked = s4.EffectiveValue == 1;
        chktnefout1_hiddeninp.Value = chktnefout1.Checked ? "checked" : null;
        chktnefout1.Disabled = s4.Locked || !s4.OverridingOrInheriting;
        lblchktnefout1.Disabled = s4.Locked || !s4.OverridingOrInheriting;

        Radio3.SelectedIndex = (int)s5.EffectiveValue;
        Radio3.Enabled = !s5.Locked && s5.OverridingOrInheriting;
        chktnefout2.Checked = s6.EffectiveValue == 1;
        chktnefout2_hiddeninp.Value = chktnefout2.Checked ? "checked" : null;
        chktnefout2.Disabled = s6.Locked || !s6.OverridingOrInheriting;
        lblchktnefout2.Disabled = s6.Locked || !s6.OverridingOrInheriting;

        // Each info control shows one setting; Apply is offered only to users who are not domain
        // admins, and the lock option depends on CanAccessLock for the current user.
        sinfo1.SetSetting<byte>(s1);
        sinfo1.EnableApply = !isdomainadmin;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(s1, Page.User.Identity.Name);

        sinfo2.SetSetting<byte>(s2);
        sinfo2.EnableApply = !isdomainadmin;
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(s2, Page.User.Identity.Name);

        sinfo3.SetSetting<byte>(s3);
        sinfo3.EnableApply = !isdomainadmin;
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(s3, Page.User.Identity.Name);

        sinfo4.SetSetting<byte>(s4);
        sinfo4.EnableApply = !isdomainadmin;
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(s4, Page.User.Identity.Name);

        sinfo5.SetSetting<byte>(s5);
        sinfo5.EnableApply = !isdomainadmin;
        sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(s5, Page.User.Identity.Name);

        sinfo6.SetSetting<byte>(s6);
        sinfo6.EnableApply = !isdomainadmin;
        sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(s6, Page.User.Identity.Name);

    }

    /// <summary>
    /// The argument selects the action: a comma-separated list means the selected domains,
    /// "SaveAll" means every other domain, "SaveCurrent1" and "SaveCurrent2" mean the current
    /// domain only, and any other single value is treated as one domain name. For example, "a,b"
    /// saves the form to domains a and b.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
            return;

        if (e.Argument.Contains(","))
        {
            SaveSelectedTnefAjax(e.Argument);
        }
        else if ((e.Argument != "SaveAll") && (!e.Argument.Contains("SaveCurrent")) )
        {
            // For a single domain name, the current domain is saved first unless currStatus
            // already shows success.
            if (!currStatus.Checked)
                SaveTnef();
            SaveTnefAjax(e.Argument);
        }

        // "SaveAll" saves the current domain and then applies the form to every other domain.
        if (e.Argument == "SaveAll")
        {
            SaveTnef();
            SaveAllTnefAjax();
        }

        if (e.Argument == "SaveCurrent1")
        {
            SaveTnef();
            // After a success is reported, currStatus is reset so the next request starts from a
            // cleared status.
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\""
                        + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\""
                        + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>"
                        + Resources.Translation.ErrMsgError + " "
                        + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
            }
        }

        // "SaveCurrent2" saves without a message and without reloading; every other argument ends
        // with SetData, which refreshes the controls from the stored settings.
        if (e.Argument == "SaveCurrent2")
        {
            SaveTnef();
        }
        else
            SetData();
    }

    /// <summary>
    /// Writes all six settings of the current domain without looking at the Apply boxes, and
    /// records the outcome in currStatus and currErr instead of returning it.
    /// </summary>
    private void SaveTnef()
    {
        if (ViewState["domain"] == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }

        TaldaTec.TorlaNor.Config.TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (dom == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }

        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s1 = dom.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Enabled");
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s2 = dom.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Extract Atts Only");
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s3 = dom.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Enabled");
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s4 = dom.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Extract Atts Only");
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s5 = dom.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Enabled");
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s6 = dom.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Extract Atts Only");

        // Value, override flag, lock, visibility and locker are snapshotted per setting; index 0
        // to 5 matches s1 to s6 and is used by the catch block to undo changes.
        byte[] backup = new byte[] {s1.SettingValue, s2.SettingValue, s3.SettingValue, 
                            s4.SettingValue, s5.SettingValue, s6.SettingValue};
        bool[] backup_ooi = new bool[] {s1.OverridingOrInheriting, s2.OverridingOrInheriting,
                                      s3.OverridingOrInheriting, s4.OverridingOrInheriting,
                                      s5.OverridingOrInheriting, s6.OverridingOrInheriting};
        bool[] backup_locked = new bool[] {s1.Locked, s2.Locked,
                                      s3.Locked, s4.Locked,
                                      s5.Locked, s6.Locked};
        bool[] backup_visible = new bool[] {s1.Visible, s2.Visible,
                                      s3.Visible, s4.Visible,
                                      s5.Visible, s6.Visible};
        string[] backup_lockedby = new string[] {s1.LockedBy, s2.LockedBy,
                                      s3.LockedBy, s4.LockedBy,
                                      s5.LockedBy, s6.LockedBy};
        
        try
        {
            // The last argument is the default used when the info control's Default box is ticked;
            // it is 1 for every setting except s5, whose default is 0.
            ChangeSetting<byte>(s1, sinfo1, Convert.ToByte(Radio1.SelectedIndex), 1);
            ChangeSetting<byte>(s2, sinfo2, chktnefinc1_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, 1);
            ChangeSetting<byte>(s3, sinfo3, Convert.ToByte(Radio2.SelectedIndex), 1);
            ChangeSetting<byte>(s4, sinfo4, chktnefout1_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, 1);
            ChangeSetting<byte>(s5, sinfo5, Convert.ToByte(Radio3.SelectedIndex), 0);
            ChangeSetting<byte>(s6, sinfo6, chktnefout2_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, 1);

            // A false result from Save() is turned into an exception so that it follows the same
            // rollback path as a thrown error.
            bool ret = dom.Settings.Save();
            if (ret)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
                throw new Exception(Resources.Translation.ExceptionFileOperation);
        }
        catch (Exception ex)
        {
            RestoreSetting<byte>(s1, backup_locked[0], backup_ooi[0], backup_visible[0], backup_lockedby[0], backup[0]);
            RestoreSetting<byte>(s2, backup_locked[1], backup_ooi[1], backup_visible[1], backup_lockedby[1], backup[1]);
            RestoreSetting<byte>(s3, backup_locked[2], backup_ooi[2], backup_visible[2], backup_lockedby[2], backup[2]);
            RestoreSetting<byte>(s4, backup_locked[3], backup_ooi[3], backup_visible[3], backup_lockedby[3], backup[3]);
            RestoreSetting<byte>(s5, backup_locked[4], backup_ooi[4], backup_visible[4], backup_lockedby[4], backup[4]);
            RestoreSetting<byte>(s6, backup_locked[5], backup_ooi[5], backup_visible[5], backup_lockedby[5], backup[5]);
            currStatus.Checked = false;
            // The message is kept in currErr so that the ajax message builders can include it
            // later.
            currErr.Text = ex.Message;
        }
    }

    /// <summary>
    /// Empty names return false; any other name is looked up and passed to the domain overload,
    /// which returns false when no domain is found.
    /// </summary>
    private bool SaveTnef(string dom)
    {
        if (string.IsNullOrEmpty(dom))
            return false;
        TaldaTec.TorlaNor.Config.TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(dom);
        return SaveTnef(domain);
    }

    /// <summary>
    /// Applies the form to another domain and writes only the settings whose Apply box is ticked.
    /// It returns false for a domain that is not XML-backed, for a user not valid for that domain,
    /// or when saving fails. It returns true when no Apply box is ticked, because nothing needed to
    /// be written.
    /// </summary>
    private bool SaveTnef(TaldaTec.TorlaNor.Config.TorlaNorDomainBase dom)
    {
        if (dom == null)
            return false;
        TaldaTec.TorlaNor.Config.TorlaNorDomainXML domain = dom as TaldaTec.TorlaNor.Config.TorlaNorDomainXML;
        if (domain == null)
            return false;
        bool isdomainadmin;
        if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, dom.DomainName, out isdomainadmin))
            return false;

        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s1 = domain.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Enabled");
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s2 = domain.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Extract Atts Only");
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s3 = domain.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Enabled");
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s4 = domain.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Extract Atts Only");
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s5 = domain.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Enabled");
        TaldaTec.TorlaNor.Config.TorlaNorSettingField<byte> s6 = domain.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Extract Atts Only");

        byte[] backup = new byte[] {s1.SettingValue, s2.SettingValue, s3.SettingValue, 
                            s4.SettingValue, s5.SettingValue, s6.SettingValue};
        bool[] backup_ooi = new bool[] {s1.OverridingOrInheriting, s2.OverridingOrInheriting,
                                      s3.OverridingOrInheriting, s4.OverridingOrInheriting,
                                      s5.OverridingOrInheriting, s6.OverridingOrInheriting};
        bool[] backup_locked = new bool[] {s1.Locked, s2.Locked,
                                      s3.Locked, s4.Locked,
                                      s5.Locked, s6.Locked};
        bool[] backup_visible = new bool[] {s1.Visible, s2.Visible,
                                      s3.Visible, s4.Visible,
                                      s5.Visible, s6.Visible};
        string[] backup_lockedby = new string[] {s1.LockedBy, s2.LockedBy,
                                      s3.LockedBy, s4.LockedBy,
                                      s5.LockedBy, s6.LockedBy};

        // When no Apply box is ticked, the try block is skipped and the method falls through to
        // return true.
        if (sinfo1.ApplyChecked || sinfo2.ApplyChecked || sinfo3.ApplyChecked ||
            sinfo4.ApplyChecked || sinfo5.ApplyChecked || sinfo6.ApplyChecked)
        {
            try
            {
                if (sinfo1.ApplyChecked)
                    ChangeSetting<byte>(s1, sinfo1, Convert.ToByte(Radio1.SelectedIndex), 1);
                if (sinfo2.ApplyChecked)
                    ChangeSetting<byte>(s2, sinfo2, chktnefinc1_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, 1);
                if (sinfo3.ApplyChecked)
                    ChangeSetting<byte>(s3, sinfo3, Convert.ToByte(Radio2.SelectedIndex), 1);
                if (sinfo4.ApplyChecked)
                    ChangeSetting<byte>(s4, sinfo4, chktnefout1_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, 1);
                if (sinfo5.ApplyChecked)
                    ChangeSetting<byte>(s5, sinfo5, Convert.ToByte(Radio3.SelectedIndex), 0);
                if (sinfo6.ApplyChecked)
                    ChangeSetting<byte>(s6, sinfo6, chktnefout2_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, 1);

                bool ret = domain.Settings.Save();
                if (ret)
                    return true;
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                RestoreSetting<byte>(s1, backup_locked[0], backup_ooi[0], backup_visible[0], backup_lockedby[0], backup[0]);
                RestoreSetting<byte>(s2, backup_locked[1], backup_ooi[1], backup_visible[1], backup_lockedby[1], backup[1]);
                RestoreSetting<byte>(s3, backup_locked[2], backup_ooi[2], backup_visible[2], backup_lockedby[2], backup[2]);
                RestoreSetting<byte>(s4, backup_locked[3], backup_ooi[3], backup_visible[3], backup_lockedby[3], backup[3]);
                RestoreSetting<byte>(s5, backup_locked[4], backup_ooi[4], backup_visible[4], backup_lockedby[4], backup[4]);
                RestoreSetting<byte>(s6, backup_locked[5], backup_ooi[5], backup_visible[5], backup_lockedby[5], backup[5]);
            }
            // This line is reached only after the rollback, so a failed save always returns false.
            return false;
        }

        return true;
    }

    /// <summary>
    /// Walks every domain from the config manager, skips the current one with a case-insensitive
    /// name match, and counts successes; fs is cleared first and receives the names that fail. For
    /// example, 5 domains including the current one give max 4; if 3 succeed, count is 3, allcount
    /// is 4, fs holds one name and the method returns false.
    /// </summary>
    private bool SaveAllTnef(out int count, out int allcount, List<string> fs)
    {
        count = 0;
        allcount = 0;

        TaldaTec.TorlaNor.Config.TorlaNorConfigManager m = WebAdmin_Config.ConfigManager;
        // Returns false with both counts at 0 when the manager or the failure list is null.
        if ((m == null) || (fs == null))
            return false;

        fs.Clear();

        ReadOnlyCollection<TaldaTec.TorlaNor.Config.TorlaNorDomainBase> doms = m.GetDomain();
        // max starts at the total number of domains and drops by one for the current domain, so
        // allcount counts only the other domains.
        int max = doms.Count;
        for (int i = 0; i < doms.Count; i++)
        {
            if ((ViewState["domain"] != null) &&
                doms[i].DomainName.Equals(ViewState["domain"].ToString(), StringComparison.OrdinalIgnoreCase))
            {
                --max;
                continue;
            }

            if (!SaveTnef(doms[i]))
            {
                fs.Add(doms[i].DomainName);
            }
            else
                ++count;
        }

        allcount = max;
        if (count == max)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Builds one of four lookup messages by combining the current domain's result from currStatus
    /// and currErr with the result for the named domain.
    /// </summary>
    private void SaveTnefAjax(string dom)
    {
        if (SaveTnef(dom))
        {
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            else
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed
                            + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text
                            + "<br/>" + Resources.Translation.SucMsgSelectedDomainUpdated + "\");");
        }
        else
        {
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\""
                    + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>"
                    + Resources.Translation.ErrMsgSelectedDomainUpdatedFailed + "\");");
            else
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\""
                    + Resources.Translation.ErrMsgUpdatedFailed + "\");");
        }
    }

    /// <summary>
    /// Each comma-separated piece is used exactly as written, so an empty piece such as the tail of
    /// "a," reaches SaveTnef(string), which returns false, and the piece is added to the failure
    /// list.
    /// </summary>
    private void SaveSelectedTnefAjax(string arg)
    {
        int count = 0;
        string[] doms = arg.Split(",".ToCharArray());
        List<string> fail = new List<string>();
        for (int i = 0; i < doms.Length; i++)
        {
            if (SaveTnef(doms[i]))
                ++count;
            else
                fail.Add(doms[i]);
        }

        // The success text is chosen only when every piece saved; otherwise the failed names are
        // listed through BuildFailList.
        if (count == doms.Length)
        {
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            else
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed
                            + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text
                            + "<br/>" + Resources.Translation.SucMsgSelectedDomainUpdated + "\");");
        }
        else
        {
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>"
                    + WebAdmin_Utility.BuildFailList(fail, "domain(s)") + "\");");
            else
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed
                            + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>"
                            + WebAdmin_Utility.BuildFailList(fail, "domain(s)") + "\");");
        }
    }

    /// <summary>
    /// Reports through ShowError with FormatMessage applied to currErr, unlike the lookup messages,
    /// and resets currStatus after a success for the current domain.
    /// </summary>
    private void SaveAllTnefAjax()
    {
        int count, count2;
        List<string> fail = new List<string>();
        if (SaveAllTnef(out count, out count2, fail))
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError(\""
                           + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>"
                           + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>"
                           + Resources.Translation.SucMsgAllDomain + "\");");
        }
        else
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>"
                    + WebAdmin_Utility.BuildFailList(fail, "domain(s)") + "\");");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>"
                    + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>"
                    + WebAdmin_Utility.BuildFailList(fail, "domain(s)") + "\");");
        }
    }

    /// <summary>
    /// Applies the form state to a setting in two passes, one before and one after DoLocking. The
    /// first pass writes while the setting is still unlocked, so a lock applied by DoLocking keeps
    /// the new value. The second pass covers a setting that is unlocked after DoLocking. A ticked
    /// Default box writes defval instead of val, and val is written only when
    /// OverridingOrInheriting is true. If the setting is locked both before and after DoLocking,
    /// only its lock state can change.
    /// </summary>
    private void ChangeSetting<T>(TaldaTec.TorlaNor.Config.TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                    s.SetDefault(defval);   // Use default value
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting)
                        s.SettingValue = val;
                }
            }

            sinfo.DoLocking<T>(s);

            if (!s.Locked)   // Some settings may not be locked by calling DoLocking
            {
                if (sinfo.DefaultChecked)
                    s.SetDefault(defval);   // Use default value
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting)
                        s.SettingValue = val;
                }
            }
        }
        catch (Exception e)
        {
            // The exception is rethrown so that the caller's catch block runs its rollback.
            throw e;
        }
    }

    /// <summary>
    /// Compares the saved lock state with the current one and restores the setting. Locked then but
    /// unlocked now: restore the fields, then lock again for the original locker. Unlocked then but
    /// locked now: unlock as the current user and restore if the unlock worked. Unlocked in both:
    /// restore directly. Locked in both: nothing changes.
    /// </summary>
    private void RestoreSetting<T>(TaldaTec.TorlaNor.Config.TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp)
    {
        try
        {
            string usr = Page.User.Identity.Name;
            // The fields are set before Lock is called so that the lock covers the restored
            // values.
            if (locked && !s.Locked)
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi)
                    s.SettingValue = tmp;
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }

            // When the unlock succeeds, the third block below also runs and writes the same values
            // a second time.
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<T>(s, usr);
                if (!s.Locked)
                {
                    s.OverridingOrInheriting = ooi;
                    s.Visible = visible;
                    if (ooi)
                        s.SettingValue = tmp;
                }
            }

            // Exceptions are swallowed, so a failed restore of one setting does not stop the
            // caller from restoring the others.
            if (!locked && !s.Locked)
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi)
                    s.SettingValue = tmp;
            }
        }
        catch
        {
        }
    }
}
