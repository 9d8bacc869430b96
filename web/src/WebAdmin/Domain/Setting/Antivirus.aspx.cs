/*
 * Runs the admin page for one domain's "AV Enabled" setting: it shows the setting and saves it
 * back to that domain, to chosen other domains, or to every domain. Page_Load checks the user and
 * keeps the domain name and the domain-admin flag in ViewState, and SetData reads from there. AJAX
 * requests are dispatched by their argument string to the save methods, which all take the new
 * value from the hidden input and the apply, default, override and lock choices from sinfo1. The
 * currStatus checkbox and currErr literal carry the outcome of saving the current domain into the
 * messages built for other domains.
 */
using System;
using System.Collections.Generic;

using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Domain_Setting_Antivirus : CommonPage
{
    protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected Telerik.Web.UI.RadScriptManager scm;
    protected Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected Telerik.Web.UI.RadToolBar stoolmain;
    protected System.Web.UI.HtmlControls.HtmlInputCheckBox chken;
    protected System.Web.UI.HtmlControls.HtmlGenericControl lblchken;
    protected System.Web.UI.WebControls.Image im1;
    /// <summary>
    /// Saves read the checkbox state from this field and treat only the exact value "checked" as
    /// enabled.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlInputHidden chken_hiddeninp;
    protected WebAdmin_Control_SettingInfo sinfo1;
    protected Telerik.Web.UI.RadToolTip tt1;
    protected System.Web.UI.HtmlControls.HtmlGenericControl container1;
    protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected Telerik.Web.UI.RadWindowManager Singleton;
    /// <summary>
    /// Checked means the last save of the current domain succeeded; cleared on failure, and after
    /// some messages are sent.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox currStatus;
    /// <summary>
    /// Message of the last failed save of the current domain, or null after a success.
    /// </summary>
    protected System.Web.UI.WebControls.Literal currErr;
    protected System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks the domain comes from ViewState rather than the query string, so the user
        // is checked again against the domain first shown.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            this.ViewState["domain"] = domain;

            bool isdomainadmin;
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain, out isdomainadmin))
            {
                Response.Redirect("~/Logout.aspx", true);
            }
            // SetData returns without filling the page unless both ViewState entries are set.
            this.ViewState["isdomainadmin"] = isdomainadmin;

            SetData();
        }
    }

    private void SetData()
    {
        if (ViewState["domain"] == null || ViewState["isdomainadmin"] == null)
        { return; }

        // A missing domain leaves the controls at their markup defaults.
        TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (dom == null) { return; }

        bool isdomainadmin = (bool)ViewState["isdomainadmin"];

        TorlaNorSettingField<bool> fsAVEnabled = dom.Settings.GetSettingField<bool>("AV Enabled");

        // The checkbox shows the effective value, which may come from inheritance, while the save
        // path below writes SettingValue.
        chken.Checked = fsAVEnabled.EffectiveValue;
        chken_hiddeninp.Value = chken.Checked ? "checked" : null;

        // The field can't be edited while locked, or while it inherits instead of overriding.
        chken.Disabled = fsAVEnabled.Locked || !fsAVEnabled.OverridingOrInheriting;
        lblchken.Disabled = fsAVEnabled.Locked || !fsAVEnabled.OverridingOrInheriting;

        sinfo1.SetSetting<bool>(fsAVEnabled);
        // Domain admins get no option to apply the change to other domains.
        sinfo1.EnableApply = isdomainadmin ? false : true;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(fsAVEnabled, Page.User.Identity.Name);
    }


    #region Events Handler

    /// <summary>
    /// Dispatches on the argument: a comma-separated list saves to those domains, "SaveAll" saves
    /// everywhere, "SaveCurrent1" and "SaveCurrent2" save only this domain, and any other text is
    /// taken as one domain name.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        { return; }

        // A single domain name with no comma falls to the next branch; "SaveAll" and the
        // "SaveCurrent" arguments are excluded there so they reach their own blocks below.
        if (e.Argument.Contains(","))
        {
            SaveSelectedAntivirusAjax(e.Argument);
        }
        else if (e.Argument != "SaveAll" && !e.Argument.Contains("SaveCurrent"))
        {
            // The current domain is saved only if currStatus isn't already checked, so a success
            // already recorded is not saved again.
            if (!currStatus.Checked)
            { SaveAntivirus(); }

            SaveAntivirusAjax(e.Argument);
        }

        if (e.Argument == "SaveAll")
        {
            SaveAntivirus();
            SaveAllAntivirusAjax();
        }

        if (e.Argument == "SaveCurrent1")
        {
            // The current domain is saved before the result is shown with ShowError; currStatus is
            // then reset so later requests start fresh.
            SaveAntivirus();

            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed
                    + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
            }
        }

        if (e.Argument == "SaveCurrent2")
        {
            SaveAntivirus();
            // Returns before SetData, so the controls keep what the user entered.
            return;
        }

        // Reloads the field so the controls show what was saved, or the values put back after a
        // failed save.
        SetData();//refresh
    }

    #endregion

    #region Save

    /// <summary>
    /// Saves the page's own domain and records the result in currStatus and currErr instead of
    /// returning it.
    /// </summary>
    private void SaveAntivirus()
    {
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

        TorlaNorSettingField<bool> fsAVEnabled = dom.Settings.GetSettingField<bool>("AV Enabled");

        // Snapshot of the field before any change, kept so RestoreSetting can put it back if the
        // change or the save fails.
        bool tmpAVEnabled = fsAVEnabled.SettingValue;
        bool[] ooiAVEnabled = new bool[] { fsAVEnabled.OverridingOrInheriting };
        bool[] lockedAVEnabled = new bool[] { fsAVEnabled.Locked };
        bool[] visibleAVEnabled = new bool[] { fsAVEnabled.Visible };
        string[] lockebyAVEnabled = new string[] { fsAVEnabled.LockedBy };

        try
        {
            // The default passed to ChangeSetting is true, so choosing "default" turns antivirus
            // on.
            ChangeSetting<bool>(fsAVEnabled, sinfo1, chken_hiddeninp.Value == "checked", true);

            bool status = dom.Settings.Save();
            if (status)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
            {
                // A false result from Save goes through the same restore path as an exception,
                // with a file-operation message.
                throw new Exception(Resources.Translation.ExceptionFileOperation);
            }
        }
        catch (Exception err)
        {
            RestoreSetting<bool>(fsAVEnabled, lockedAVEnabled[0], ooiAVEnabled[0], visibleAVEnabled[0], lockebyAVEnabled[0], tmpAVEnabled);

            currStatus.Checked = false;
            currErr.Text = err.Message;
        }
    }

    /// <summary>
    /// Copies the page's value to another domain found by name; true means saved, or nothing to do
    /// because apply is not checked.
    /// </summary>
    private bool SaveAntivirus(string dom)
    {
        if (string.IsNullOrEmpty(dom))
        { return false; }

        TorlaNorDomainXML mailDom = WebAdmin_DomainXML.GetDomain(dom);
        if (mailDom == null)
        { return false; }


        TorlaNorSettingField<bool> fsAVEnabled = mailDom.Settings.GetSettingField<bool>("AV Enabled");
        bool tmpAVEnabled = fsAVEnabled.SettingValue;
        bool[] ooiAVEnabled = new bool[] { fsAVEnabled.OverridingOrInheriting };
        bool[] lockedAVEnabled = new bool[] { fsAVEnabled.Locked };
        bool[] visibleAVEnabled = new bool[] { fsAVEnabled.Visible };
        string[] lockebyAVEnabled = new string[] { fsAVEnabled.LockedBy };

        // Without the apply option the domain is left untouched and counted as a success.
        if (sinfo1.ApplyChecked)
        {
            try
            {
                if (sinfo1.ApplyChecked)
                {
                    ChangeSetting<bool>(fsAVEnabled, sinfo1, chken_hiddeninp.Value == "checked", true);
                }

                bool status = mailDom.Settings.Save();
                if (status)
                { return true; }
                else
                { throw new Exception(); }
            }
            catch (Exception)
            {
                // The field is reset in memory only; the failed domain is not saved again.
                RestoreSetting<bool>(fsAVEnabled, lockedAVEnabled[0], ooiAVEnabled[0], visibleAVEnabled[0], lockebyAVEnabled[0], tmpAVEnabled);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same as the name-based overload, but for a domain object already loaded; only
    /// TorlaNorDomainXML instances can be saved, others return false.
    /// </summary>
    private bool SaveAntivirus(TorlaNorDomainBase dom)
    {
        if (dom == null)
        { return false; }

        TorlaNorDomainXML mailDom = dom as TorlaNorDomainXML;
        if (mailDom == null)
        { return false; }


        TorlaNorSettingField<bool> fsAVEnabled = mailDom.Settings.GetSettingField<bool>("AV Enabled");
        bool tmpAVEnabled = fsAVEnabled.SettingValue;
        bool[] ooiAVEnabled = new bool[] { fsAVEnabled.OverridingOrInheriting };
        bool[] lockedAVEnabled = new bool[] { fsAVEnabled.Locked };
        bool[] visibleAVEnabled = new bool[] { fsAVEnabled.Visible };
        string[] lockebyAVEnabled = new string[] { fsAVEnabled.LockedBy };

        if (sinfo1.ApplyChecked)
        {
            try
            {
                if (sinfo1.ApplyChecked)
                {
                    ChangeSetting<bool>(fsAVEnabled, sinfo1, chken_hiddeninp.Value == "checked", true);
                }

                bool status = mailDom.Settings.Save();
                if (status)
                { return true; }
                else
                { throw new Exception(); }
            }
            catch (Exception)
            {
                RestoreSetting<bool>(fsAVEnabled, lockedAVEnabled[0], ooiAVEnabled[0], visibleAVEnabled[0], lockebyAVEnabled[0], tmpAVEnabled);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Applies the value to every configured domain except the current one, which its caller saves
    /// first. Example: 5 domains including the current one give allcount 4; if 3 save, count is 3,
    /// fs holds the one failed name and the result is false.
    /// </summary>
    private bool SaveAllAntivirus(out int count, out int allcount, List<string> fs)
    {
        count = 0;
        allcount = 0;

        TorlaNorConfigManager configmanager = WebAdmin_Config.ConfigManager;
        if (configmanager == null || fs == null)
        { return false; }

        // The caller's list is emptied so it holds only this run's failures.
        fs.Clear();

        System.Collections.ObjectModel.ReadOnlyCollection<TorlaNorDomainBase> domains = configmanager.GetDomain();

        int ptotal = domains.Count;
        for (int i = 0; i < domains.Count; i++)
        {
            // The current domain is matched ignoring case and taken out of the total; if it is not
            // in the list, the total stays the full count.
            if (ViewState["domain"] != null && domains[i].DomainName.Equals(ViewState["domain"].ToString(), StringComparison.OrdinalIgnoreCase))
            { ptotal--; continue; }

            if (SaveAntivirus(domains[i]))
            { count++; }
            else
            { fs.Add(domains[i].DomainName); }
        }
        allcount = ptotal;
        // With no other domains, count and ptotal are both 0, so this returns true.
        return count == ptotal;
    }

    /// <summary>
    /// Builds one of four messages from two results: the target domain's save and currStatus for
    /// the current domain.
    /// </summary>
    private void SaveAntivirusAjax(string dom)
    {
        if (SaveAntivirus(dom))
        {
            if (currStatus.Checked)
            { RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");"); }
            else
            { RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " +
                currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedDomainUpdated + "\");"); }
        }
        else
        {
            if (currStatus.Checked)
            { RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" +
                Resources.Translation.ErrMsgSelectedDomainUpdatedFailed + "\");"); }
            else
            { RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");"); }
        }
    }

    /// <summary>
    /// Saves each comma-separated name and reports how many succeeded; unlike the other paths it
    /// doesn't save the current domain here but reads currStatus as it stands.
    /// </summary>
    private void SaveSelectedAntivirusAjax(string arg)
    {
        int pcount = 0;//no. successfully deploy
        // Names are not trimmed, and an empty piece such as after a trailing comma fails the
        // lookup and is listed as a failure.
        string[] doms = arg.Split(",".ToCharArray());
        List<string> fs = new List<string>();

        for (int i = 0; i < doms.Length; i++)
        {
            if (SaveAntivirus(doms[i]))
            { pcount++; }
            else
            { fs.Add(doms[i]); }
        }

        // Example: "a,b" with both saves succeeding gives pcount 2, equal to the length, so the
        // success message is used.
        if (pcount == doms.Length)
        {
            if (currStatus.Checked)
            { RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");"); }
            else
            { RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " +
                currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedDomainsUpdated + "\");"); }
        }
        else
        {
            if (currStatus.Checked)
            { RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" +
                WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");"); }
            else
            { RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " +
                currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");"); }
        }
    }

    /// <summary>
    /// Reports the outcome of SaveAllAntivirus combined with currStatus, which the caller has just
    /// set by saving the current domain.
    /// </summary>
    private void SaveAllAntivirusAjax()
    {
        int ptotal, pcount;
        List<string> fs = new List<string>();
        if (SaveAllAntivirus(out pcount, out ptotal, fs))
        {
            if (currStatus.Checked)
            {
                // Reset after reporting so the next request's status check starts unset.
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" +
                    Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgAllDomain + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" +
                    Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
        }
    }

    /// <summary>
    /// Writes the user's choices into the field twice, around DoLocking: the first pass writes them
    /// while the field is still unlocked, in case DoLocking locks it, and the second writes them if
    /// DoLocking has just unlocked it.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            if (!s.Locked)
            {
                // With default chosen the field is reset to defval, and the override, visibility
                // and value choices are not used.
                if (sinfo.DefaultChecked)
                { s.SetDefault(defval); }
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    // The value is written only when overriding, so an inheriting field keeps its
                    // stored SettingValue.
                    if (sinfo.OverridingOrInheriting)
                    { s.SettingValue = val; }
                }
            }

            sinfo.DoLocking<T>(s);

            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                { s.SetDefault(defval); }
                else
                {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting)
                    { s.SettingValue = val; }
                }
            }
        }
        catch (Exception err)
        { throw err; }
    }

    /// <summary>
    /// Puts a field back to the snapshot taken before a failed save, matching its lock state to the
    /// old one. A field that was locked and is still locked is left as it is.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp)
    {
        try
        {
            string loginUser = Page.User.Identity.Name;

            // Lock was removed by this save: the old values are written while the field is
            // unlocked, then it is locked again under its original owner.
            if (locked && !s.Locked)//try to lock the locked the domain
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi)
                {
                    s.SettingValue = tmp;
                }
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }

            // Lock was added by this save: the current user unlocks it, and the old values are
            // written only if the unlock worked.
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<T>(s, loginUser);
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

            // This also runs after a successful unlock above, writing the same values again.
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


    #endregion
}
