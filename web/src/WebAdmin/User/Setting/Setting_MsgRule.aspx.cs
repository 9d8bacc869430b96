/*
 * Edits the ordered list of message rules of one mail account in a domain and saves it, optionally
 * to other accounts of that domain too. The domain and account come from the query string, are
 * kept in ViewState and the caller is rechecked against the domain on every postback. The rules
 * are copied into the session list "UserMsgRules", which the list box binds to, and deletes,
 * reorders and enabled flags change only that copy. Ajax commands then write the copy into the
 * account setting through ChangeSetting, report the outcome through the currStatus checkbox and
 * currErr text, and roll back with RestoreSetting when a save fails. List edits do nothing while
 * the session list is null, so SetData has to run first.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Collections.Generic;
using TaldaTec.TorlaNor.Config;
using Resources;
using TorlaNor = TaldaTec.TorlaNor;


public partial class WebAdmin_User_Setting_MsgRule : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks the domain comes from ViewState rather than the query string, so the access
        // check uses the value stored on first load.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            string accName = Request.QueryString["accName"];

            // Both values are stored before the validity check so that every later postback and
            // Ajax callback can read them from ViewState.
            ViewState["domain"] = domain;
            ViewState["accountName"] = accName;

            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))     //check for validity (anti-tempering with querystring)
            {
                Response.Redirect("~/Logout.aspx", true);
            }

            // Translates the list box for the current culture before SetData binds the rules into
            // it.
            TransalationTool.Transalate_ListBox(lst1, base.GetCurrentCulture());

            SetData();
        }
    }

    #region "Setting"

    /// <summary>
    /// Loads the account's "Message Rule User" setting, sets up the setting control and lock state,
    /// and puts a copy of the effective rules into the session list before binding it.
    /// </summary>
    private void SetData()
    {
        // Cleared first so that any early return below leaves no list from a previous account;
        // ReloadList, DeleteData and lst1_Reordering then do nothing.
        Session["UserMsgRules"] = null;

        if ((ViewState["domain"] == null) | (ViewState["accountName"] == null))
        {
            return;
        }

        TorlaNorUser user = WebAdmin_Users.GetUser(ViewState["domain"].ToString(), ViewState["accountName"].ToString());

        if (user == null)
        {
            return;
        }

        TorlaNorSettingField<List<TorlaNor.MessageRules.TorlaNorMessageRule>> s = user.Settings.GetSettingField<List<TorlaNor.MessageRules.TorlaNorMessageRule>>("Message Rule User");

        sinfo1.SetSetting<List<TorlaNor.MessageRules.TorlaNorMessageRule>>(s);
        // Inheriting is always turned off here; the Ajax "EnableList" and "DisableList" commands
        // also keep it off.
        sinfo1.EnableInheriting = false;

        // Whether the lock control is usable depends on the signed-in administrator and the
        // setting, while editing the list itself depends only on whether the setting is locked.
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<List<TorlaNor.MessageRules.TorlaNorMessageRule>>(s, Page.User.Identity.Name);
        lst1.Enabled = !s.Locked;
        // The hidden field holds "locked" or nothing; the "DisableList" and "EnableList" commands
        // set it to "locked" or an empty string.
        chklocked.Value = (s.Locked ? "locked" : null);

        List<TorlaNor.MessageRules.TorlaNorMessageRule> effrules = new List<TorlaNor.MessageRules.TorlaNorMessageRule>(s.EffectiveValue);   //effective value returns a live reference 
        // Deletes, reorders and enabled flags are made on this copy and reach the setting only
        // when ChangeSetting assigns it during a save.
        Session["UserMsgRules"] = effrules;

        ReloadList();
    }

    /// <summary>
    /// Binds the session list to the list box, one row per rule, in list order.
    /// </summary>
    private void ReloadList()
    {
        if (Session["UserMsgRules"] == null)
        {
            return;
        }

        List<TorlaNor.MessageRules.TorlaNorMessageRule> what = (Session["UserMsgRules"] as List<TorlaNor.MessageRules.TorlaNorMessageRule>);

        List<WebAdmin_MsgRuleField> enabledstats = new List<WebAdmin_MsgRuleField>();

        for (int i = 0; i < what.Count; i++)
        {
            string name = what[i].Name;
            bool enabled = what[i].IsRuleEnabled;
            // The position i is stored as Index and used as both key and value, so the value of a
            // selected item is the rule's position in the session list; DeleteData depends on
            // this, and ApplyRuleEnabled matches rows to rules by the same position.
            enabledstats.Add(new WebAdmin_MsgRuleField(enabled, name, i));
        }

        lst1.DataKeyField = "Index";
        lst1.DataTextField = "RuleName";
        lst1.DataValueField = "Index";
        lst1.DataSource = enabledstats;
        lst1.DataBind();
    }

    #endregion

    #region "Ajax Callback"
    /// <summary>
    /// Dispatches client commands: fixed words are handled in the switch and return at once; any
    /// other argument needs a valid domain and is treated as a save command or as account names.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (String.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        switch (e.Argument)
        {
            case ("Delete"):
                DeleteData();
                return;
            case ("DisableList"):
                lst1.Enabled = false;
                chklocked.Value = "locked";
                sinfo1.EnableInheriting = false;
                sinfo1.EnableVisible = false;
                sinfo1.EnableApply = false;
                sinfo1.EnableSetToDefault = false;
                return;
            case ("EnableList"):
                lst1.Enabled = true;
                chklocked.Value = "";
                sinfo1.EnableInheriting = false;
                sinfo1.EnableVisible = true;
                sinfo1.EnableApply = true;
                sinfo1.EnableSetToDefault = true;
                return;
            case ("ReloadList"):
                ReloadList();
                return;
            case ("RefreshList"):
                RefreshData();
                ReloadList();
                return;
        }


        // GetDomain has already queued an error script when it returns null.
        TorlaNorDomainXML obj = GetDomain(ViewState["domain"]);
        if ((obj == null))
        {
            return;
        }

        //Regular MultiSelect
        if (e.Argument.Contains(","))
        {
            // A comma-separated argument is a list of account names, e.g. "anna,ben" saves the
            // rules to two accounts.
            SaveSelectedMsgRulesAjax(obj, e.Argument);
        }
        else if ((e.Argument != "SaveAll" & !e.Argument.Contains("SaveCurrent")))
        {
            // Any other argument without "SaveAll" or "SaveCurrent" is a single account name. The
            // current account is saved first only when currStatus does not already show success,
            // and SaveMsgRulesAjax then reports both results together.
            if (!currStatus.Checked)
            {
                SaveMsgRules(obj);
            }
            SaveMsgRulesAjax(obj, e.Argument);
        }
        if (e.Argument == "SaveAll")
        {
            SaveMsgRules(obj);    //save the local copy first
            SaveAllMsgRulesAjax(obj);
        }
        // "SaveCurrent1" saves only the displayed account and reports the result; currStatus is
        // cleared after a success, so the single-account branch saves the current account again on
        // a later request.
        if (e.Argument == "SaveCurrent1")
        {
            SaveMsgRules(obj);
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
            }
        }
        if (e.Argument == "SaveCurrent2")
        {
            // Returning here skips SetData, so the session list keeps its edits rather than being
            // reloaded from the stored setting.
            SaveMsgRules(obj);    //save but no error messase
            return;
        }
        // Every path that reaches here reloads the rules from the saved setting, so the list shows
        // what was actually stored or restored.
        SetData();
        return;
    }

    /// <summary>
    /// Removes the selected rules from the session list and rebinds the list box.
    /// </summary>
    private void DeleteData()
    {
        if (Session["UserMsgRules"] == null)
        {
            return;
        }

        int deleted = 0;
        List<TorlaNor.MessageRules.TorlaNorMessageRule> rules = (Session["UserMsgRules"] as List<TorlaNor.MessageRules.TorlaNorMessageRule>);

        for (int i = 0; i < lst1.SelectedItems.Count; i++)
        {
            RadListBoxItem it = lst1.SelectedItems[i];
            int index = Convert.ToInt32(it.Value);

            // Each earlier removal shifts later rules down by one, so the i-th removal subtracts
            // i; this requires the selected items in ascending order. E.g. [A,B,C,D] with 1 and 3
            // selected: RemoveAt(1) gives [A,C,D], then RemoveAt(3-1=2) removes D, giving [A,C].
            rules.RemoveAt(index - i);                              //use this to accompany (in case of multi select)
            deleted++;
        }

        if (deleted > 0)
        {
            Session["UserMsgRules"] = rules;
            ReloadList();
        }
    }

    /// <summary>
    /// Replaces the session list with a fresh copy of the stored effective rules, dropping unsaved
    /// edits; the caller rebinds afterwards.
    /// </summary>
    private void RefreshData()
    {
        if (ViewState["domain"] == null)
        {
            return;
        }

        TorlaNorUser user = WebAdmin_Users.GetUser(ViewState["domain"].ToString(), ViewState["accountName"].ToString());

        if (user == null)
        {
            return;
        }

        TorlaNorSettingField<List<TorlaNor.MessageRules.TorlaNorMessageRule>> s = user.Settings.GetSettingField<List<TorlaNor.MessageRules.TorlaNorMessageRule>>("Message Rule User");
        if ((Session["UserMsgRules"] != null))
        {
            (Session["UserMsgRules"] as List<TorlaNor.MessageRules.TorlaNorMessageRule>).Clear();
        }
        List<TorlaNor.MessageRules.TorlaNorMessageRule> effrules = new List<TorlaNor.MessageRules.TorlaNorMessageRule>(s.EffectiveValue);
        Session["UserMsgRules"] = effrules;
    }

    #endregion

    # region "Save"
    /// <summary>
    /// Saves the session rules to the displayed account and records the outcome in currStatus and
    /// currErr, which the Ajax reporting methods read later instead of a return value.
    /// </summary>
    private void SaveMsgRules(TorlaNorDomainXML obj)
    {

        if ((ViewState["accountName"] == null))
        {
            currStatus.Checked = false;
            currErr.Text = Translation.ExceptionUserNotFound;
            return;
        }

        if ((obj == null))
        {
            currStatus.Checked = false;
            currErr.Text = Translation.ExceptionDomainNotFound;
            return;
        }
        TorlaNorUser user = obj.GetUser(ViewState["accountName"].ToString());
        if ((user == null))
        {
            currStatus.Checked = false;
            currErr.Text = Translation.ExceptionUserNotFound;
            return;
        }
        TorlaNorSettingField<List<TorlaNor.MessageRules.TorlaNorMessageRule>> s = user.Settings.GetSettingField<List<TorlaNor.MessageRules.TorlaNorMessageRule>>("Message Rule User");

        // The lock state, visibility, locker and a snapshot of the rules are kept before any
        // change, so RestoreSetting can put them back if saving fails.
        List<TorlaNor.MessageRules.TorlaNorMessageRule> tmp = new List<TorlaNor.MessageRules.TorlaNorMessageRule>(s.EffectiveValue.Count);

        bool locked = s.Locked;
        bool visible = s.Visible;
        string lockedby = s.LockedBy;

        try
        {
            tmp.AddRange(s.EffectiveValue);

            ChangeSetting(s, sinfo1);

            bool b = user.Settings.SaveMessageRule();
            if (b)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
            {
                // A false result from SaveMessageRule is turned into an exception so that it takes
                // the same rollback path as any other failure, with this text ending up in
                // currErr.
                throw new Exception(Translation.ExceptionFileOperation);
            }
        }
        catch (Exception ex)
        {
            RestoreSetting(s, locked, visible, lockedby, tmp);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }

        tmp.Clear();
    }

    /// <summary>
    /// Copies the displayed account's edited rules to another account of the domain; returns false
    /// when the domain, name or account is missing or the save fails after rollback.
    /// </summary>
    private bool SaveMsgRules(TorlaNorDomainXML obj, string accname)
    {
        if (obj == null || String.IsNullOrEmpty(accname))
        {
            return false;
        }

        TorlaNorUser user = obj.GetUser(accname);
        if (user == null)
        {
            return false;
        }

        TorlaNorSettingField<List<TorlaNor.MessageRules.TorlaNorMessageRule>> s = user.Settings.GetSettingField<List<TorlaNor.MessageRules.TorlaNorMessageRule>>("Message Rule User");
        List<TorlaNor.MessageRules.TorlaNorMessageRule> tmp = new List<TorlaNor.MessageRules.TorlaNorMessageRule>(s.EffectiveValue.Count);

        bool locked = s.Locked;
        bool visible = s.Visible;
        string lockedby = s.LockedBy;

        // When Apply is not checked the account is left untouched and still counts as a success,
        // so callers count it as saved.
        if (sinfo1.ApplyChecked)
        {
            try
            {
                tmp.AddRange(s.EffectiveValue);
                if (sinfo1.ApplyChecked)
                {
                    ChangeSetting(s, sinfo1);
                }

                bool b = user.Settings.SaveMessageRule();
                if (b)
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
                RestoreSetting(s, locked, visible, lockedby, tmp);
            }
            finally
            {
                tmp.Clear();
            }

            return false;
        }
        else
        { return true; }
    }

    /// <summary>
    /// Same as the account-name overload but takes the account object directly; used by
    /// SaveAllMsgRules for each account of the domain.
    /// </summary>
    private bool SaveMsgRules(TorlaNorUser user)
    {

        if (user == null)
        {
            return false;
        }

        TorlaNorSettingField<List<TorlaNor.MessageRules.TorlaNorMessageRule>> s = user.Settings.GetSettingField<List<TorlaNor.MessageRules.TorlaNorMessageRule>>("Message Rule User");

        List<TorlaNor.MessageRules.TorlaNorMessageRule> tmp = new List<TorlaNor.MessageRules.TorlaNorMessageRule>(s.EffectiveValue.Count);

        bool locked = s.Locked;
        bool visible = s.Visible;
        string lockedby = s.LockedBy;

        if (sinfo1.ApplyChecked)
        {
            try
            {
                tmp.AddRange(s.EffectiveValue);
                if (sinfo1.ApplyChecked)
                {
                    ChangeSetting(s, sinfo1);
                }

                bool b = user.Settings.SaveMessageRule();
                if (b)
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
                RestoreSetting(s, locked, visible, lockedby, tmp);
            }
            finally
            {
                tmp.Clear();
            }

            return false;
        }
        else
        { return true; }
    }

    /// <summary>
    /// Saves the rules to every account of the domain except the displayed one; count receives the
    /// successes, allcount the number of accounts tried, and fs the names of the failed ones.
    /// </summary>
    private bool SaveAllMsgRules(out int count, out int allcount, List<string> fs, TorlaNorDomainXML obj)
    {
        count = 0;
        allcount = 0;

        if (obj == null || fs == null)
        {
            return false;
        }

        fs.Clear();
        // An empty search string with the Anywhere condition is used to fetch the accounts of the
        // domain.
        List<TorlaNorUser> users = obj.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Anywhere, "");
        int cnt = users.Count;
        for (int i = 0; i < users.Count; i++)
        {
            // The displayed account is skipped, compared without regard to case, and removed from
            // the total, because the "SaveAll" command has already saved it. E.g. 5 accounts
            // including the displayed one give cnt 4; if 3 save, fs holds one name and the result
            // is false.
            if ((ViewState["accountName"] != null) && users[i].AccountName.Equals(ViewState["accountName"].ToString(), System.StringComparison.OrdinalIgnoreCase))
            {
                cnt--;
            }
            else if (SaveMsgRules(users[i]))
            {
                count++;
                continue;
            }
            else
            {
                fs.Add(users[i].AccountName);
            }
        }

        allcount = cnt;

        if (count == cnt)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// Reports the combined result of the current account (currStatus) and one other account as a
    /// message script, one for each of the four combinations of success and failure.
    /// </summary>
    private void SaveMsgRulesAjax(TorlaNorDomainXML obj, string accname)
    {
        if (SaveMsgRules(obj, accname))
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.SucMsgSvrUpdated + "\");");
                return;
            }
            RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Translation.SucMsgSelectedUserUpdate + "\");");
            return;
        }
        if (currStatus.Checked)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.SucMsgCrtUserUpdate + "<br/>" + Translation.ErrMsgSelectedUserUpdateFailed + "\");");
            return;
        }
        RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.ErrMsgUpdatedFailed + "\");");
        return;
    }

    /// <summary>
    /// Saves to every name in the comma list and reports the combined result with the current
    /// account's status.
    /// </summary>
    private void SaveSelectedMsgRulesAjax(TorlaNorDomainXML obj, string arg)
    {
        int count = 0;
        // Empty entries are kept by Split, e.g. "anna,ben," gives three names; the empty one fails
        // in SaveMsgRules and is listed in fs.
        string[] users = arg.Split(",".ToCharArray());
        List<string> fs = new List<string>();
        for (int i = 0; i < users.Length; i++)
        {
            if (SaveMsgRules(obj, users[i]))
            {
                count++;
                continue;
            }
            else
            {
                fs.Add(users[i]);
                continue;
            }
        }

        // Full success needs every entry to be saved, including accounts skipped because Apply was
        // not checked.
        if (count == users.Length)
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.SucMsgSvrUpdated + "\");");
                return;
            }
            RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Translation.SucMsgAllUserUpdate + "\");");
            return;
        }
        if (currStatus.Checked)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.SucMsgCrtUserUpdate + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
            return;
        }
        RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Translation.ErrMsgError + " " + currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
        return;
    }

    /// <summary>
    /// Reports the outcome of SaveAllMsgRules together with the current account's status in an
    /// error dialog, listing the failed accounts when some saves did not succeed.
    /// </summary>
    private void SaveAllMsgRulesAjax(TorlaNorDomainXML obj)
    {

        int count, allcount;
        List<string> fs = new List<string>();
        if (SaveAllMsgRules(out count, out allcount, fs, obj))
        {
            if (currStatus.Checked)
            {
                // Cleared after reporting, in the same way as "SaveCurrent1", so a later
                // single-account request saves the current account again.
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.SucMsgSvrUpdated + "\");");
                return;
            }
            RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Translation.SucMsgUserUpdateAllUser + "\");");
            return;
        }
        else
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.SucMsgCrtUserUpdate + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
                return;
            }
            RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
            return;
        }
    }
    #endregion

    #region "Others"
    /// <summary>
    /// Resolves the domain name kept in ViewState, queuing a client error script and returning null
    /// when it is missing or unknown.
    /// </summary>
    private TorlaNorDomainXML GetDomain(object vstate)
    {
        if (vstate == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Translation.ExceptionDomainNotFound + "');");
            return null;
        }

        TorlaNorDomainXML obj = WebAdmin_DomainXML.GetDomain(vstate.ToString());
        if (obj == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Translation.ExceptionDomainNotFound + "');");
            return null;
        }

        return obj;
    }

    /// <summary>
    /// Writes the page's choices into the setting: reset to an empty default, or visibility and
    /// then the edited rules with their enabled flags, then the lock state from the setting
    /// control.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingField<List<TorlaNor.MessageRules.TorlaNorMessageRule>> s, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new List<TorlaNor.MessageRules.TorlaNorMessageRule>());
                }

                else
                {
                    //must do this order : 
                    s.Visible = sinfo.visible; //add it otherwise when it overrides the visible settings will be unmodified

                    // must match at the first place (since it's a seamless operation over here) because this page can only try to override the value
                    if (sinfo.OverridingOrInheriting & (Session["UserMsgRules"] != null))
                    {
                        List<TorlaNor.MessageRules.TorlaNorMessageRule> ill = Session["UserMsgRules"] as List<TorlaNor.MessageRules.TorlaNorMessageRule>;
                        ApplyRuleEnabled(ill);
                        s.SettingValue = ill;
                    }
                }
            }

            // The change is applied both before and after locking: a setting unlocked beforehand
            // takes the values in the first pass, and a setting that DoLocking unlocks gets them
            // in the second pass; a setting locked after DoLocking gets neither.
            sinfo.DoLocking<List<TorlaNor.MessageRules.TorlaNorMessageRule>>(s);

            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new List<TorlaNor.MessageRules.TorlaNorMessageRule>());
                }

                else
                {
                    //must do this order : 
                    s.Visible = sinfo.visible; //add it otherwise when it overrides the visible settings will be unmodified

                    // must match at the first place (since it's a seamless operation over here) because this page can only try to override the value
                    if (sinfo.OverridingOrInheriting & (Session["UserMsgRules"] != null))
                    {
                        List<TorlaNor.MessageRules.TorlaNorMessageRule> ill = Session["UserMsgRules"] as List<TorlaNor.MessageRules.TorlaNorMessageRule>;
                        ApplyRuleEnabled(ill);
                        s.SettingValue = ill;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;               //rethrow exception so that lock settings don't get the changes
        }
    }

    /// <summary>
    /// Rolls a setting back to the state saved before ChangeSetting, keyed on whether the lock
    /// changed. Locked before but unlocked now: restore the values, then re-lock with the original
    /// locker. Unlocked before but locked now: unlock as the signed-in user and restore only if
    /// that worked. Unlocked in both: restore. Locked in both: nothing is written.
    /// </summary>
    private void RestoreSetting(TorlaNorSettingField<List<TorlaNor.MessageRules.TorlaNorMessageRule>> s, bool locked, bool visible, string lockedby, List<TorlaNor.MessageRules.TorlaNorMessageRule> tmp)
    {
        try
        {
            string username = Page.User.Identity.Name;
            if (locked && (!s.Locked))
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock(s, lockedby);
            }

            if ((!locked) && s.Locked)
            {
                WebAdmin_Utility.Unlock(s, username);
                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }

            if ((!locked) && (!s.Locked))
            {
                s.Visible = visible;
                s.SettingValue = tmp;
            }
        }
        catch
        {        }

    }

    #endregion

    #region "Control Event"
    /// <summary>
    /// Mirrors a client reorder in the session list so that its order matches the list box; with no
    /// session list the reorder is cancelled.
    /// </summary>
    protected void lst1_Reordering(object sender, RadListBoxReorderingEventArgs e)
    {
        if (Session["UserMsgRules"] == null)
        {
            e.Cancel = true;
            return;
        }

        List<TorlaNor.MessageRules.TorlaNorMessageRule> rules = (Session["UserMsgRules"] as List<TorlaNor.MessageRules.TorlaNorMessageRule>);
        // The offset is -1 or 1 for a one-step move; a larger offset is a move to the top or
        // bottom.
        if (e.Offset == -1)
        {
            //Move Up 1
            for (int i = 0; i < e.Items.Count; i++)
            {
                int index = e.Items[i].Index;
                TorlaNor.MessageRules.TorlaNorMessageRule obj = rules[index];
                if (index > 0)
                {
                    int target = index + e.Offset;
                    TorlaNor.MessageRules.TorlaNorMessageRule temp = rules[target];
                    rules[target] = obj;
                    rules[index] = temp;
                }
            }
        }
        else if (e.Offset == 1)
        {
            //Move Down 1
            for (int i = e.Items.Count - 1; i >= 0; i--)
            {
                int index = e.Items[i].Index;
                TorlaNor.MessageRules.TorlaNorMessageRule obj = rules[index];
                if (index < lst1.Items.Count - 1)
                {
                    int target = index + e.Offset;
                    TorlaNor.MessageRules.TorlaNorMessageRule temp = rules[target];
                    rules[target] = obj;
                    rules[index] = temp;
                }
            }
        }
        else if (e.Offset < -1)
        {
            //Move Up All The Way
            for (int i = 0; i < e.Items.Count; i++)
            {
                int index = e.Items[i].Index;
                TorlaNor.MessageRules.TorlaNorMessageRule obj = rules[index];
                rules.RemoveAt(index);
                // The rule is taken out and reinserted at index plus offset; e.g. [A,B,C,D] with D
                // at 3 and offset -3 inserts it at 0, giving [D,A,B,C].
                rules.Insert((index + e.Offset), obj);
            }
        }
        else if (e.Offset > 1)
        {
            //Move Down All The Way
            for (int i = e.Items.Count - 1; i >= 0; i--)
            {
                int index = e.Items[i].Index;
                TorlaNor.MessageRules.TorlaNorMessageRule obj = rules[index];
                rules.RemoveAt(index);
                rules.Insert((index + e.Offset), obj);
            }
        }

        Session["UserMsgRules"] = rules;
    }
    #endregion

    #region "Internal Management"
    /// <summary>
    /// Copies each row's "chkenabled" checkbox into the rule at the same position, so the list box
    /// must have been bound from this list with at least as many rows as rules.
    /// </summary>
    private void ApplyRuleEnabled(List<TorlaNor.MessageRules.TorlaNorMessageRule> ls)
    {
        if (ls == null) {
            return;
        }

        for (int i = 0; i < ls.Count; i++) {
            CheckBox chk = (lst1.Items[i].FindControl("chkenabled") as CheckBox);
            ls[i].IsRuleEnabled = chk.Checked;
        }
    }
    #endregion
}
