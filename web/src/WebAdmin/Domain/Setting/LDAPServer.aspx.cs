/*
 * Shows and saves the domain setting "LDAP Server Publish Personal Address Book" for the domain
 * named in the query string, and can copy the same change to other domains. Page_Load checks the
 * user against the domain kept in ViewState and fills the checkbox and the sinfo1 setting-info
 * control through SetData. RadAjaxManager1 requests are dispatched on their argument: a comma list
 * saves the selected domains, "SaveAll" saves the current domain and then every other one,
 * "SaveCurrent1" and "SaveCurrent2" save only the current domain, and any other value is taken as
 * one domain name. Each save first records the field's value, override, visible, lock and
 * locked-by state, then applies the form through ChangeSetting, and calls RestoreSetting if the
 * save fails. The result of saving the current domain is kept in currStatus and currErr, which the
 * Ajax methods read to build their messages.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Domain_Setting_LDAPServer : CommonPage 
{
    #region page load
    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks the domain comes from ViewState, not the query string, so the check always
        // uses the domain the page was first loaded for.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            // The domain name is read only on first load; later postbacks and every save rely on
            // the ViewState copy.
            string dom = Request.QueryString["domain"];
            ViewState["domain"] = dom;
            bool isdomainadmin = false;
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, dom, out isdomainadmin))
            {
                Response.Redirect("~/Logout.aspx", true);
            }
            // Stored so that SetData can decide whether the apply option is offered.
            ViewState["isdomainadmin"] = isdomainadmin;

            SetData();
        }
    }

    private void SetData()
    {
        // If either value is missing, the controls keep their markup defaults.
        if (ViewState["domain"] == null || ViewState["isdomainadmin"] == null)
        {
            return;
        }

        TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (domain == null)
        {
            return;
        }
        bool isdomainadmin = (bool)ViewState["isdomainadmin"];

        TorlaNorSettingField<bool> setting0 = domain.Settings.GetSettingField<bool>("LDAP Server Publish Personal Address Book");

        // The checkbox shows the effective value, while the hidden input mirrors it as "checked"
        // or null; the save methods read the hidden input, not the checkbox.
        this.chk1.Checked = setting0.EffectiveValue;
        this.chk1_hiddeninp.Value = this.chk1.Checked ? "checked" : null;
        // Editing is disabled when the field is locked or when OverridingOrInheriting is false.
        this.chk1.Disabled = setting0.Locked || (!setting0.OverridingOrInheriting);
        this.lblchk1.Disabled = setting0.Locked || (!setting0.OverridingOrInheriting);

        this.sinfo1.SetSetting(setting0);
        // Apply is turned off for domain admins, so only other users can reach the multi-domain
        // saves that depend on sinfo1.ApplyChecked.
        this.sinfo1.EnableApply = isdomainadmin ? false : true;
        this.sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(setting0, Page.User.Identity.Name);
    }
    #endregion

    #region page objects event

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty argument does nothing, not even the SetData refresh at the end.
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        // A comma marks a list of domain names, such as "a,b". This path does not save the current
        // domain, so the messages rely on whatever currStatus already holds.
        if (e.Argument.Contains(","))
        {
            SaveSelectedLDAPServerAjax(e.Argument);
        }
        else if ((e.Argument != "SaveAll") && (!e.Argument.Contains("SaveCurrent")))
        {
            // Any other argument is a single domain name. The current domain is saved first only
            // when currStatus is not already checked, so a save that has already succeeded is not
            // repeated.
            if (!this.currStatus.Checked)
            {
                SaveLDAPServer();
            }
            SaveLDAPServerAjax(e.Argument);
        }

        // Saves the current domain first, so currStatus is set before SaveAllLDAPServerAjax reads
        // it.
        if (e.Argument == "SaveAll")
        {
            SaveLDAPServer();
            SaveAllLDAPServerAjax();
        }

        // Saves and reports only the current domain; currStatus is cleared after a success so the
        // next request starts unsaved.
        if (e.Argument == "SaveCurrent1")
        {
            SaveLDAPServer();

            if (this.currStatus.Checked)
            {
                this.currStatus.Checked = false;
                this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed
                    + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(this.currErr.Text) + "\");");
            }            
        }

        // Saves without a message and returns before SetData, so the controls keep their posted
        // state.
        if (e.Argument == "SaveCurrent2")
        {
            SaveLDAPServer();
            return;
        }

        // Reloads the controls from the stored settings, so the page shows what was saved or
        // restored.
        SetData();
    }

    /// <summary>
    /// Saves the form into the current domain and records the outcome: currStatus true on success,
    /// otherwise false with the error text in currErr.
    /// </summary>
    private void SaveLDAPServer()
    {
        if (ViewState["domain"] == null)
        {
            currStatus.Checked = false;
            this.currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }

        TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (domain == null)
        {
            currStatus.Checked = false;
            this.currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }

        TorlaNorSettingField<bool> setting0 = domain.Settings.GetSettingField<bool>("LDAP Server Publish Personal Address Book"); 

        // The state before the change is captured so RestoreSetting can roll the field back if the
        // save fails.
        bool oldval0 = setting0.SettingValue;
        bool[] oldsvalooi0 = new bool[] { setting0.OverridingOrInheriting };
        bool[] oldsvallocked0 = new bool[] { setting0.Locked };
        bool[] oldsvalvisible0 = new bool[] { setting0.Visible };
        string[] oldsvallockedby0 = new string[] { setting0.LockedBy };

        try
        {        
            // The new value comes from the hidden input; false is the value used when the default
            // option is checked.
            ChangeSetting<bool>(setting0, this.sinfo1, chk1_hiddeninp.Value == "checked", false); 

            bool issaved = domain.Settings.Save();

            if (issaved)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
            {
                // A false return from Save becomes an exception, so the catch below handles both
                // kinds of failure in the same way.
                throw new Exception(Resources.Translation.ExceptionFileOperation);
            }
        }
        catch (Exception exp)
        {
            // The field is rolled back before the failure is recorded, so it does not keep the
            // half-applied change.
            RestoreSetting<bool>(setting0, oldsvallocked0[0], oldsvalooi0[0], oldsvalvisible0[0], oldsvallockedby0[0], oldval0);

            currStatus.Checked = false;
            this.currErr.Text = exp.Message;
        }        
    }

    /// <summary>
    /// Saves the form into the named domain only when sinfo1.ApplyChecked is set. With apply
    /// unchecked it returns true without touching the domain, so that case counts as a success. It
    /// returns false for an empty name, an unknown domain, or a failed save, after restoring the
    /// field.
    /// </summary>
    private bool SaveLDAPServer(string dom)
    {
        if (string.IsNullOrEmpty(dom))
        {
            return false;
        }

        TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(dom);
        if (domain == null)
        {
            return false;
        }

        TorlaNorSettingField<bool> setting0 = domain.Settings.GetSettingField<bool>("LDAP Server Publish Personal Address Book"); 

        bool oldval0 = setting0.SettingValue;
        bool[] oldsvalooi0 = new bool[] { setting0.OverridingOrInheriting };
        bool[] oldsvallocked0 = new bool[] { setting0.Locked };
        bool[] oldsvalvisible0 = new bool[] { setting0.Visible };
        string[] oldsvallockedby0 = new string[] { setting0.LockedBy };

        if (sinfo1.ApplyChecked)
        {
            try
            {       
                if (sinfo1.ApplyChecked)
                {
                    ChangeSetting<bool>(setting0, this.sinfo1, chk1_hiddeninp.Value == "checked", false);
                }

                bool issaved = domain.Settings.Save();
                if (issaved)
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
                this.RestoreSetting<bool>(setting0, oldsvallocked0[0], oldsvalooi0[0], oldsvalvisible0[0], oldsvallockedby0[0], oldval0);
            }

            return false;
        }
        return true;
    }

    /// <summary>
    /// Works like the string overload but takes a domain object from the config manager; a domain
    /// that is not a TorlaNorDomainXML counts as a failure.
    /// </summary>
    private bool SaveLDAPServer(TorlaNorDomainBase dom) // use by SaveAll
    {
        if (dom == null)
        {
            return false;
        }

        TorlaNorDomainXML domain = dom as TorlaNorDomainXML;
        if (domain == null)
        {
            return false;
        }

        TorlaNorSettingField<bool> setting0 = domain.Settings.GetSettingField<bool>("LDAP Server Publish Personal Address Book");

        bool oldval0 = setting0.SettingValue;
        bool[] oldsvalooi0 = new bool[] { setting0.OverridingOrInheriting };
        bool[] oldsvallocked0 = new bool[] { setting0.Locked };
        bool[] oldsvalvisible0 = new bool[] { setting0.Visible };
        string[] oldsvallockedby0 = new string[] { setting0.LockedBy };

        if (sinfo1.ApplyChecked)
        {
            try
            {       
                if (sinfo1.ApplyChecked)
                {
                    ChangeSetting<bool>(setting0, this.sinfo1, chk1_hiddeninp.Value == "checked", false);
                }

                bool issaved = domain.Settings.Save();
                if (issaved)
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
                this.RestoreSetting<bool>(setting0, oldsvallocked0[0], oldsvalooi0[0], oldsvalvisible0[0], oldsvallockedby0[0], oldval0);
            }

            return false;
        }
        return true;
    }

    /// <summary>
    /// Saves the form into every configured domain except the current one. count receives the
    /// successes, allcount the number of domains tried, and fs the names that failed. It returns
    /// true only if every tried domain succeeded. Example: 5 domains including the current one give
    /// allc = 4, and true needs count = 4. If only the current domain exists, allc = 0 = count, so
    /// the result is true. A null config manager or fs returns false with both counts at zero.
    /// </summary>
    private bool SaveAllLDAPServer(out int count, out int allcount, List<string> fs)
    {
        count = 0;
        allcount = 0;

        TorlaNorConfigManager cfgmgr = WebAdmin_Config.ConfigManager;
        if (cfgmgr == null || fs == null)
        {
            return false;
        }

        // Cleared so that fs holds only the failures from this run.
        fs.Clear();

        ReadOnlyCollection<TorlaNorDomainBase> domains = cfgmgr.GetDomain();
        int allc = domains.Count; 

        for (int i = 0; i < domains.Count; i++)
        {
            // The names are compared without regard to letter case, so the current domain is
            // skipped even if its case differs.
            if (ViewState["domain"] != null && (domains[i].DomainName.Equals(ViewState["domain"].ToString(), StringComparison.OrdinalIgnoreCase)))
            {
                allc--;
                continue; //skip current
            }

            if (SaveLDAPServer(domains[i]))
            {
                count++;
            }  
            else
            {
                fs.Add(domains[i].DomainName);         
            }
        }

        allcount = allc;

        if (count == allc)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Chooses one of four ShowMsgInLookup messages from two results: whether the named domain
    /// saved, and whether the current domain saved (currStatus).
    /// </summary>
    private void SaveLDAPServerAjax(string dom)
    {
        if (SaveLDAPServer(dom))
        {
            if (this.currStatus.Checked)
            {
                this.RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                this.RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed
                    + "<br/>" + Resources.Translation.ErrMsgError + " " + this.currErr.Text
                    + "<br/>" + Resources.Translation.SucMsgSelectedDomainUpdated + "\");");
            }
        }
        else
        {
            if (this.currStatus.Checked)
            {
                this.RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated
                    + "<br/>" + Resources.Translation.ErrMsgSelectedDomainUpdatedFailed + "\");");
            }
            else
            {
                this.RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");");
            }
        }
    }

    private void SaveSelectedLDAPServerAjax(string arg)
    {
        int count = 0;
        // Names are split on commas and not trimmed. "a,b," gives three items, and the empty third
        // one fails in SaveLDAPServer(string), so it appears in the fail list.
        string[] doms = arg.Split(",".ToCharArray());

        List<string> fs = new List<string>();

        for (int i = 0; i < doms.Length; i++)
        {
            if (SaveLDAPServer(doms[i]))
            {
                count++;
            }
            else
            {
                fs.Add(doms[i]);
            }
        }

        // Success means every item saved, including those skipped because apply was unchecked.
        if (count == doms.Length)
        {
            if (this.currStatus.Checked)
            {
                this.RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                this.RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + "Setting for current domain failed to be updated."
                    + "<br/>" + Resources.Translation.ErrMsgError + " " + this.currErr.Text
                    + "<br/>" + Resources.Translation.SucMsgSelectedDomainUpdated + "\");");
            }
        }
        else
        {
            if (this.currStatus.Checked)
            {
                this.RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>"
                     + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
            else
            {
                this.RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed
                    + "<br/>" + Resources.Translation.ErrMsgError + " " + this.currErr.Text + "<br/>"
                     + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
        }
    }

    /// <summary>
    /// Reports the SaveAll outcome through ShowError; here currErr passes through FormatMessage,
    /// which the lookup messages do not do. currStatus is cleared after a current-domain success.
    /// </summary>
    private void SaveAllLDAPServerAjax()
    {
        int count, allcount;
        List<string> fs = new List<string>();
        if (SaveAllLDAPServer(out count, out allcount, fs))
        {
            if (this.currStatus.Checked)
            {
                this.currStatus.Checked = false;
                this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed
                    + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(this.currErr.Text)
                    + "<br/>" + Resources.Translation.SucMsgAllDomain + "\");");
            }
        }
        else
        {
            if (this.currStatus.Checked)
            {
                this.currStatus.Checked = false;

                this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtDomainUpdated
                    + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
            else
            {
                this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed
                    + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(this.currErr.Text)
                    + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
        }       
    }
    #endregion

    #region private methods
    /// <summary>
    /// Copies the form state into the field in two passes around sinfo.DoLocking. Each pass writes
    /// only while the field is unlocked: either it resets to defval through SetDefault when the
    /// default option is checked, or it copies the override and visible flags, and the value too
    /// when overriding. The second pass means a field that was locked before DoLocking and unlocked
    /// by it still gets the new values.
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

            sinfo.DoLocking(s);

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
        catch (Exception e)
        {
            // Any exception goes on to the caller, whose catch restores the field.
            throw e;
        }
    }

    /// <summary>
    /// Puts back the captured lock, override, visible and value state, choosing a branch by
    /// comparing the captured lock flag with the field's current one. The value is written only
    /// when ooi is true. Exceptions are caught and ignored, so a failed restore leaves the field as
    /// it is and the caller still reports its own error.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp)
    {
        try
        {
            string u = Page.User.Identity.Name;

            // The field was locked and is now unlocked: the old values are written while it is
            // still unlocked, then it is locked again for the original owner.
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

            // The field was unlocked and is now locked: it is unlocked as the current user, and
            // the values are restored only if that unlock took effect.
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<T>(s, u);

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

            // The field was unlocked and still is. This branch also runs after a successful unlock
            // in the branch above, which writes the same values a second time.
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
        catch
        {

        }
    }
    #endregion
}
