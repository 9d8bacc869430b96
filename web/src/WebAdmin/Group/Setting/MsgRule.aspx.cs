/*
 * Backs an admin page that edits one group policy's ordered list of message rules and saves it to
 * that policy or copies it to other policies in the same domain. The working list lives in Session
 * under "GroupMsgRules": SetData and RefreshData fill it with a new list built from the setting's
 * effective value, reordering and deleting edit it in place, and ReloadList rebinds lst1 from it.
 * Ajax arguments pick the action. Each save runs ChangeSetting, then SaveMessageRule, and on an
 * exception rolls the field back with RestoreSetting. The current policy's result is kept in
 * currStatus and currErr, which the message builders read to build the script returned to the
 * browser.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Telerik.Web.UI;

using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.MessageRules;

public partial class WebAdmin_Group_Setting_MsgRule : CommonPage
{
    #region controls

    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected RadToolBar stoolmain;
    protected System.Web.UI.WebControls.Image immain;
    /// <summary>
    /// Shows one row per rule in the session list, in the same order; row positions double as list
    /// indices in reordering, deleting and ApplyRuleEnabled.
    /// </summary>
    protected RadListBox lst1;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindow RuleDialog;
    protected RadWindowManager Singleton;
    protected RadContextMenu RadContextMenu1;
    /// <summary>
    /// Setting-info control whose Apply, Default, visibility and override choices drive
    /// ChangeSetting and both group-save overloads.
    /// </summary>
    protected ASP.webadmin_control_settinginfo_ascx sinfo1;
    protected RadToolTip ttmain;
    /// <summary>
    /// Holds "locked" while the list is locked and is cleared otherwise, so the page's script can
    /// read the lock state.
    /// </summary>
    protected HtmlInputHidden chklocked;
    /// <summary>
    /// Success flag of the last current-policy save: SaveMsgRules(obj) sets it, and the Ajax
    /// message builders read it and sometimes reset it.
    /// </summary>
    protected CheckBox currStatus;
    /// <summary>
    /// Error text from the last failed current-policy save, or null after a success; it is shown in
    /// the failure messages.
    /// </summary>
    protected Literal currErr;
    protected HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected HtmlForm form1;

    #endregion controls

    #region properties

    /// <summary>
    /// Typed view of the request profile; the cast throws if the profile is of another type.
    /// </summary>
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)this.Context.Profile;
        }
    }

    /// <summary>
    /// Typed view of the running application object, cast the same way as Profile.
    /// </summary>
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }

    #endregion properties

    #region event handler

    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks the domain comes from ViewState, saved on first load, so the user is
        // checked again on every request; Redirect with true ends the response here.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        // The first load reads domain and group name from the query string and keeps them in
        // ViewState, because later Ajax postbacks do not carry the query values.
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            string gpname = Request.QueryString["gpName"];

            ViewState["domain"] = domain;
            ViewState["gpName"] = gpname;

            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
                Response.Redirect("~/Logout.aspx", true);

            // Translation runs before SetData, which rebinds lst1 from the session list.
            TransalationTool.Transalate_ListBox(lst1, GetCurrentCulture());

            SetData();
        }
    }

    /// <summary>
    /// The argument is either a fixed command, a comma-separated list of group names, a single
    /// group name, "SaveAll", or a value containing "SaveCurrent"; the fixed commands return before
    /// the domain is loaded.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
            return;

        switch (e.Argument)
        {
            case "Delete":
                DeleteData();
                return;

            case "DisableList":
                // Locking only changes the UI here (list, hidden flag and sinfo1 switches); the
                // setting itself is locked or unlocked when a save calls ChangeSetting.
                lst1.Enabled = false;
                chklocked.Value = "locked";

                sinfo1.EnableInheriting = false;
                sinfo1.EnableVisible = false;
                sinfo1.EnableApply = false;
                sinfo1.EnableSetToDefault = false;
                return;

            case "EnableList":
                lst1.Enabled = true;
                chklocked.Value = string.Empty;

                sinfo1.EnableInheriting = false;
                sinfo1.EnableVisible = true;
                sinfo1.EnableApply = true;
                sinfo1.EnableSetToDefault = true;
                return;

            case "ReloadList":
                ReloadList();
                return;

            case "RefreshList":
                // RefreshData only replaces the session list, so ReloadList is needed to show it.
                RefreshData();
                ReloadList();
                return;
        }

        // A null result means GetDomain has already queued an error script, so nothing else is
        // saved or rebound.
        TorlaNorDomainXML intendedd = GetDomain(ViewState["domain"]);

        if (intendedd == null)
            return;

        // A comma marks a list of target group names; for example "Sales,Support" is split into
        // two names and each is saved by the per-group overload.
        if (e.Argument.Contains(","))
            SaveSelectedMsgRulesAjax(intendedd, e.Argument);
        else
        {
            // Any other argument that is not "SaveAll" and does not contain "SaveCurrent" is taken
            // as one target group name.
            if ((e.Argument != "SaveAll")
                && (!e.Argument.Contains("SaveCurrent")))
            {
                //only save scroll list data only when it is needed
                if (!currStatus.Checked)
                    SaveMsgRules(intendedd);
                // SaveMsgRulesAjax reads currStatus, so its message reflects the current-policy
                // save above or the flag value already held when that save was skipped.
                SaveMsgRulesAjax(intendedd, e.Argument);
            }
        }

        if (e.Argument == "SaveAll")
        {
            // The current policy is saved first, so currStatus is set before SaveAllMsgRulesAjax
            // builds its message.
            SaveMsgRules(intendedd);
            SaveAllMsgRulesAjax(intendedd);
        }

        if (e.Argument == "SaveCurrent1")
        {
            SaveMsgRules(intendedd);

            string script;
            if (currStatus.Checked)
            {
                // The flag is reset after reporting success, so a later request does not read an
                // old success.
                currStatus.Checked = false;
                script = "ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");";
                RadAjaxManager1.ResponseScripts.Add(script);
            }
            else
            {
                // FormatMessage is applied to the error text before it is placed in the script
                // string.
                script = "ShowError(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed
                    + "<br/>"
                    + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");";
                RadAjaxManager1.ResponseScripts.Add(script);
            }
        }

        // SaveCurrent2 saves silently and returns, so it skips the message and the SetData reload
        // below.
        if (e.Argument == "SaveCurrent2")
        {
            SaveMsgRules(intendedd);
            return;
        }

        // Every other path ends by reloading the setting, which resets the session list to the
        // stored rules.
        SetData();
    }

    /// <summary>
    /// Keeps the session list in step with a drag or button reorder in lst1. Item indices are the
    /// positions before the move, and e.Offset is the signed distance each selected item moves.
    /// </summary>
    protected void lst1_Reordering(object sender, RadListBoxReorderingEventArgs e)
    {
        // Without the session list the two would drift apart, so the move is cancelled.
        if (Session["GroupMsgRules"] == null)
        {
            e.Cancel = true;
            return;
        }

        List<TorlaNorMessageRule> list = Session["GroupMsgRules"] as List<TorlaNorMessageRule>;

        // A one-step move up swaps each item with the one above it, handled top to bottom. For
        // selected indices 2 and 3: 2 swaps with 1, then 3 swaps with the new 2, leaving them at 1
        // and 2 in their old order.
        if (e.Offset == -1)
        {
            for (int i = 0; i < e.Items.Count; i++)
            {
                int index = e.Items[i].Index;
                TorlaNorMessageRule item = list[index];

                // An item at index 0 cannot move up and is left where it is.
                if (index > 0)
                {
                    int fellowIndex = index + e.Offset;
                    TorlaNorMessageRule fellowItem = list[fellowIndex];

                    list[fellowIndex] = item;
                    list[index] = fellowItem;
                }
            }
        }
        else if (e.Offset == 1)
        {
            // A one-step move down works from the bottom up, so the lower item moves first and is
            // not swapped back by the item above it.
            for (int i = e.Items.Count - 1; i >= 0; i--)
            {
                int index = e.Items[i].Index;
                TorlaNorMessageRule item = list[index];

                // The last row cannot move down; the bound is taken from lst1, which has as many
                // rows as the list.
                if (index < lst1.Items.Count - 1)
                {
                    int fellowIndex = index + e.Offset;
                    TorlaNorMessageRule fellowItem = list[fellowIndex];

                    list[fellowIndex] = item;
                    list[index] = fellowItem;
                }
            }
        }
        else if (e.Offset < -1)
        {
            for (int n = 0; n < e.Items.Count; n++)
            {
                int i = e.Items[n].Index;
                TorlaNorMessageRule item = list[i];

                list.RemoveAt(i);
                list.Insert(i + e.Offset, item);
            }
        }
        else if (e.Offset > 1)
        {
            // Longer moves down work bottom to top, so moving a lower item first does not shift
            // the stored indices of the items above it.
            for (int n = e.Items.Count - 1; n >= 0; n--)
            {
                int i = e.Items[n].Index;
                TorlaNorMessageRule item = list[i];

                list.RemoveAt(i);
                list.Insert(i + e.Offset, item);
            }
        }

        Session["GroupMsgRules"] = list;
    }

    #endregion event handler

    #region private method

    /// <summary>
    /// Loads the group policy setting, applies its lock state to the UI and sinfo1, and puts a new
    /// list of its effective rules into Session. Edits to list order and membership then stay off
    /// the setting until a save writes them back.
    /// </summary>
    private void SetData()
    {
        //reset session state
        Session["GroupMsgRules"] = null;

        if (ViewState["domain"] == null || ViewState["gpName"] == null)
            return;

        TorlaNorGroupPolicy gp = WebAdmin_Group.GetGroupPolicy(ViewState["domain"].ToString(), ViewState["gpName"].ToString());

        if (gp == null)
            return;

        TorlaNorSettingField<List<TorlaNorMessageRule>> se = gp.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule Group");

        sinfo1.SetSetting(se);
        sinfo1.EnableInheriting = false;
        // The lock option is enabled only when CanAccessLock allows it for this user on this
        // setting.
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<List<TorlaNorMessageRule>>(se, Page.User.Identity.Name);

        lst1.Enabled = !se.Locked;
        if (!se.Locked)
            chklocked.Value = null;
        else
            chklocked.Value = "locked";

        List<TorlaNorMessageRule> copy = new List<TorlaNorMessageRule>(se.EffectiveValue);

        Session["GroupMsgRules"] = copy;

        ReloadList();
    }

    /// <summary>
    /// Rebinds lst1 from the session list. Each row carries its list position as both key and
    /// value, and DeleteData reads that value back.
    /// </summary>
    private void ReloadList()
    {
        if (Session["GroupMsgRules"] == null)
            return;

        List<TorlaNorMessageRule> ls = Session["GroupMsgRules"] as List<TorlaNorMessageRule>;

        #region new items
        List<WebAdmin_MsgRuleField> myitems = new List<WebAdmin_MsgRuleField>();

        for (int i = 0; i < ls.Count; i++)
        {
            string n = ls[i].Name;
            bool c = ls[i].IsRuleEnabled;

            // The position i is stored with each row. With rules [A, B, C], row B has the value 1,
            // and that number is the index used when the row is deleted.
            myitems.Add(new WebAdmin_MsgRuleField(c, n, i));
        }
        #endregion new items

        lst1.DataKeyField = "Index";
        lst1.DataTextField = "RuleName";
        lst1.DataValueField = "Index";

        lst1.DataSource = myitems;
        lst1.DataBind();
    }

    /// <summary>
    /// Removes the selected rows from the session list and rebinds the list if anything was
    /// removed.
    /// </summary>
    private void DeleteData()
    {
        if (Session["GroupMsgRules"] == null)
            return;

        int count = 0;

        List<TorlaNorMessageRule> ls = Session["GroupMsgRules"] as List<TorlaNorMessageRule>;

        for (int i = 0; i < lst1.SelectedItems.Count; i++)
        {
            RadListBoxItem item = lst1.SelectedItems[i];

            int index = Convert.ToInt32(item.Value);

            // Each earlier removal shifts later rules left by one, so i is subtracted from the
            // bound index. Selected values 1 and 3: the first pass removes index 1, and the old
            // index 3 is now at 2, which is 3 minus 1.
            ls.RemoveAt(index - i);

            count++;
        }

        if (count > 0)
        {
            Session["GroupMsgRules"] = ls;
            ReloadList();
        }
    }

    /// <summary>
    /// Reloads the session copy from the stored policy and discards unsaved edits. The old session
    /// entry is reset before it is replaced.
    /// </summary>
    private void RefreshData()
    {
        if (ViewState["domain"] == null)
            return;

        TorlaNorGroupPolicy gp = WebAdmin_Group.GetGroupPolicy(ViewState["domain"].ToString(), ViewState["gpName"].ToString());

        if (gp == null)
            return;

        TorlaNorSettingField<List<TorlaNorMessageRule>> se = gp.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule Group");

        //reset session state
        if (Session["GroupMsgRules"] != null)
        {
            List<TorlaNorMessageRule> ls0 = Session["GroupMsgRules"] as List<TorlaNorMessageRule>;
            Session["GroupMsgRules"] = null;
        }

        // Only Session changes here; the RefreshList command calls ReloadList afterward to rebind
        // lst1.
        List<TorlaNorMessageRule> copy = new List<TorlaNorMessageRule>(se.EffectiveValue);

        Session["GroupMsgRules"] = copy;
    }

    /// <summary>
    /// Saves the edited list to the current group policy and reports the result through currStatus
    /// and currErr rather than a return value.
    /// </summary>
    private void SaveMsgRules(TorlaNorDomainXML obj)
    {
        if (ViewState["gpName"] == null)
        {
            currStatus.Checked = false;

            currErr.Text = Resources.Translation.ExceptionGroupPolicyNotFound;
            return;
        }

        if (obj == null)
        {
            currStatus.Checked = false;

            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }

        TorlaNorGroupPolicy sourceObj = obj.GetGroupPolicy(ViewState["gpName"].ToString());

        if (sourceObj == null)
        {
            currStatus.Checked = false;

            currErr.Text = Resources.Translation.ExceptionGroupPolicyNotFound;
            return;
        }

        TorlaNorSettingField<List<TorlaNorMessageRule>> se = sourceObj.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule Group");

        // Snapshot of the effective rules and of the lock, visibility and owner state, taken
        // before ChangeSetting changes the field, so the catch block can put it back.
        List<TorlaNorMessageRule> tmp = new List<TorlaNorMessageRule>(se.EffectiveValue.Count);

        bool locked = se.Locked;
        bool visible = se.Visible;
        string lockedby = se.LockedBy;
        try
        {
            tmp.AddRange(se.EffectiveValue);

            ChangeSetting(se, sinfo1);

            // A false return from SaveMessageRule is turned into an exception, so that failure
            // takes the same rollback path as a thrown one.
            if (sourceObj.Settings.SaveMessageRule())
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
                throw new Exception(Resources.Translation.ExceptionFileOperation);
        }
        catch (Exception ex)
        {
            // The snapshot is passed as a new list, so clearing tmp in finally does not empty the
            // value just restored.
            RestoreSetting(se, locked, visible, lockedby, new List<TorlaNorMessageRule>(tmp));

            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
        finally
        {
            tmp.Clear();
        }
    }

    /// <summary>
    /// not so important whether result is true or not
    /// </summary>
    private bool SaveMsgRules(TorlaNorDomainXML obj, string gpname)
    {
        // Used for each target group named in an Ajax argument. Errors are not written to currErr;
        // a false return is the only failure signal.
        if (obj == null || string.IsNullOrEmpty(gpname))
            return false;

        TorlaNorGroupPolicy sourceObj = obj.GetGroupPolicy(gpname);

        if (sourceObj == null)
            return false;

        TorlaNorSettingField<List<TorlaNorMessageRule>> se = sourceObj.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule Group");

        List<TorlaNorMessageRule> tmp = new List<TorlaNorMessageRule>(se.EffectiveValue.Count);

        bool locked = se.Locked;
        bool visible = se.Visible;
        string lockedby = se.LockedBy;

        // When Apply is not checked, the target policy is left unchanged and true is returned, so
        // the callers count it as saved.
        if (!sinfo1.ApplyChecked)
            return true;

        try
        {
            tmp.AddRange(se.EffectiveValue);

            if (sinfo1.ApplyChecked)
                ChangeSetting(se, sinfo1);

            // A false result is thrown so that the catch restores the field and the method returns
            // false.
            if (sourceObj.Settings.SaveMessageRule())
                return true;
            else
                throw new Exception();
        }
        catch (Exception)
        {
            RestoreSetting(se, locked, visible, lockedby, new List<TorlaNorMessageRule>(tmp));
        }
        finally
        {
            tmp.Clear();
        }

        return false;
    }

    /// <summary>
    /// not so important whether result is true or not
    /// </summary>
    private bool SaveMsgRules(TorlaNorGroupPolicy gp)
    {
        if (gp == null)
            return false;

        TorlaNorSettingField<List<TorlaNorMessageRule>> se = gp.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule Group");

        List<TorlaNorMessageRule> tmp = new List<TorlaNorMessageRule>(se.EffectiveValue.Count);

        bool locked = se.Locked;
        bool visible = se.Visible;
        string lockedby = se.LockedBy;

        if (!sinfo1.ApplyChecked)
            return true;

        try
        {
            tmp.AddRange(se.EffectiveValue);

            if (sinfo1.ApplyChecked)
                ChangeSetting(se, sinfo1);

            if (gp.Settings.SaveMessageRule())
                return true;
            else
                throw new Exception();
        }
        catch (Exception)
        {
            RestoreSetting(se, locked, visible, lockedby, new List<TorlaNorMessageRule>(tmp));
        }
        finally
        {
            tmp.Clear();
        }

        return false;
    }

    /// <summary>
    /// success if true
    /// if not, out failed policies
    /// </summary>
    /// <param name="count">do not care</param>
    /// <param name="allcount">updating policies' count</param>
    /// <param name="fs">failed policies</param>
    private bool SaveAllMsgRules(out int count, out int allcount, List<string> fs, TorlaNorDomainXML obj)
    {
        count = 0;
        allcount = 0;

        // fs must be supplied by the caller; it is cleared here and then filled with the names of
        // policies that fail.
        if (obj == null || fs == null)
            return false;

        fs.Clear();

        List<TorlaNorGroupPolicy> gps = obj.GetGroupPolicy(TorlaNorDomainXML.GetGroupPolicyBy.AllFields, TorlaNorDomainXML.MatchingCondition.Exact, string.Empty);

        int itotal = gps.Count;

        for (int i = 0; i < gps.Count; i++)
        {
            // The current policy is skipped by name, ignoring case, and is not counted, because
            // the SaveAll branch saves it separately first.
            if (ViewState["gpName"] != null && gps[i].GroupPolicyName.Equals(ViewState["gpName"].ToString(), StringComparison.OrdinalIgnoreCase))
            {
                itotal--;
                continue;
            }

            if (SaveMsgRules(gps[i]))
                count++;
            else
                fs.Add(gps[i].GroupPolicyName);
        }

        // Success means every counted policy saved. Example: 5 policies, one of them current, so
        // itotal is 4; 3 saved and 1 failed returns false with that one name in fs.
        allcount = itotal;
        if (count == itotal)
            return true;

        return false;
    }

    /// <summary>
    /// Builds one of four messages from two results: the target group's save (the return value) and
    /// the current policy's save (currStatus).
    /// </summary>
    private void SaveMsgRulesAjax(TorlaNorDomainXML obj, string gpname)
    {
        string script;
        if (SaveMsgRules(obj, gpname))
        {
            if (currStatus.Checked == true)
            {
                script = "ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");";
                RadAjaxManager1.ResponseScripts.Add(script);
            }
            else
            {
                script = "ShowMsgInLookup(\""
                    + Resources.Translation.ErrMsgCrtGroupUpdateFailed
                    + "<br/>"
                    + Resources.Translation.ErrMsgError
                    + " " + currErr.Text
                    + "<br/>"
                    + Resources.Translation.SucMsgSelectedGroupUpdate + "\");";
                RadAjaxManager1.ResponseScripts.Add(script);
            }
        }
        else
        {
            if (currStatus.Checked == true)
                script = "ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtGroupUpdate
                    + "<br/>"
                    + Resources.Translation.ErrMsgSelectedGroupUpdateFailed
                    + "\");";
            else
                script = "ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");";
            RadAjaxManager1.ResponseScripts.Add(script);
        }
    }

    /// <summary>
    /// Saves each comma-separated name in turn and gathers the names that fail. The current policy
    /// is not saved in this path, so currStatus holds whatever it was before.
    /// </summary>
    private void SaveSelectedMsgRulesAjax(TorlaNorDomainXML obj, string arg)
    {
        int count = 0;

        // Empty parts from a trailing or doubled comma are passed on as empty names, which the
        // per-group overload rejects with false, so they are listed as failures.
        string[] gps = arg.Split(",".ToCharArray());

        List<string> fss1 = new List<string>();

        for (int i = 0; i < gps.Length; i++)
        {
            if (SaveMsgRules(obj, gps[i]))
                count++;
            else
                fss1.Add(gps[i]);
        }

        string script;

        // Full success requires every part of the split to be saved; for "A,B,C" with B failing,
        // count is 2 against 3, and the list shown names B.
        if (count == gps.Length)
        {
            if (currStatus.Checked)
            {
                script = "ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");";
                RadAjaxManager1.ResponseScripts.Add(script);
            }
            else
            {
                script = "ShowMsgInLookup(\""
                    + Resources.Translation.ErrMsgCrtGroupUpdateFailed
                    + "<br/>"
                    + Resources.Translation.ErrMsgError
                    + " " + currErr.Text
                    + "<br/>"
                    + Resources.Translation.SucMsgSelectedGroupUpdate + "\");";
                RadAjaxManager1.ResponseScripts.Add(script);
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                script = "ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtGroupUpdate
                    + "<br/>"
                    + WebAdmin_Utility.BuildFailList(fss1, "group policies")
                    + "\");";
                RadAjaxManager1.ResponseScripts.Add(script);
            }
            else
            {
                script = "ShowMsgInLookup(\""
                    + Resources.Translation.ErrMsgCrtGroupUpdateFailed
                    + "<br/>"
                    + Resources.Translation.ErrMsgError
                    + " " + currErr.Text
                    + "<br/>"
                    + WebAdmin_Utility.BuildFailList(fss1, "group policies")
                    + "\");";
                RadAjaxManager1.ResponseScripts.Add(script);
            }
        }
    }

    /// <summary>
    /// Reports the result of SaveAllMsgRules combined with the current-policy flag and resets
    /// currStatus after reporting its success.
    /// </summary>
    private void SaveAllMsgRulesAjax(TorlaNorDomainXML obj)
    {
        int allcount, check;
        List<string> fss = new List<string>();

        if (SaveAllMsgRules(out check, out allcount, fss, obj))
        {
            string script;
            if (currStatus.Checked == true)
            {
                currStatus.Checked = false;

                script = "ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");";
                RadAjaxManager1.ResponseScripts.Add(script);
            }
            else
            {
                script = "ShowError(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed
                    + "<br/>"
                    + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text)
                    + "<br/>"
                    + Resources.Translation.SucMsgAllGroupUpdate + "\");";
                RadAjaxManager1.ResponseScripts.Add(script);
            }
        }
        else
        {
            string script;
            if (currStatus.Checked == true)
            {
                currStatus.Checked = false;

                script = "ShowError(\"" + Resources.Translation.SucMsgCrtGroupUpdate
                    + "<br/>"
                    + WebAdmin_Utility.BuildFailList(fss, "group policies") + "\");";
                RadAjaxManager1.ResponseScripts.Add(script);
            }
            else
            {
                script = "ShowError(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed
                    + "<br/>"
                    + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text)
                    + "<br/>"
                    + WebAdmin_Utility.BuildFailList(fss, "group policies") + "\");";
                RadAjaxManager1.ResponseScripts.Add(script);
            }
        }
    }

    /// <summary>
    /// Looks up the domain named in ViewState and queues an error script when the name or the
    /// domain is missing, so callers only need to check for null.
    /// </summary>
    private TorlaNorDomainXML GetDomain(object vstate)
    {
        if (vstate == null)
        {
            string script = "ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');";
            RadAjaxManager1.ResponseScripts.Add(script);
            return null;
        }

        TorlaNorDomainXML obj = WebAdmin_DomainXML.GetDomain(vstate.ToString());

        if (obj == null)
        {
            string script = "ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');";
            RadAjaxManager1.ResponseScripts.Add(script);
            return null;
        }

        return obj;
    }

    /// <summary>
    /// Writes sinfo1's choices into the field. The update block runs before and after DoLocking, so
    /// it is applied when the field is unlocked before locking runs and also when DoLocking unlocks
    /// it. If the field is locked both times, only the locking change is made.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingField<List<TorlaNorMessageRule>> s, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    // Resetting to default restores the default properties and sets an empty local
                    // list instead of the session rules.
                    s.SetDefaultProperties();
                    s.SetDefault(new List<TorlaNorMessageRule>());
                }
                else
                {
                    //important:
                    //first need to determine the visibility of local item supressed or not
                    s.Visible = sinfo.visible;
                    //then simply udpate local item value
                    //do not update inherited setting here
                    if (sinfo.OverridingOrInheriting && Session["GroupMsgRules"] != null)
                    {
                        List<TorlaNorMessageRule> ms = Session["GroupMsgRules"] as List<TorlaNorMessageRule>;
                        // The checkbox states are copied into the rule objects first, so the
                        // assigned list holds the enabled flags as they appear on screen.
                        ApplyRuleEnabled(ms);

                        s.SettingValue = ms;
                    }
                }
            }

            sinfo.DoLocking<List<TorlaNorMessageRule>>(s);

            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new List<TorlaNorMessageRule>());
                }
                else
                {
                    //important:
                    //first need to determine the visibility of local item supressed or not
                    s.Visible = sinfo.visible;
                    //then simply udpate local item value
                    //do not update inherited setting here
                    if (sinfo.OverridingOrInheriting && Session["GroupMsgRules"] != null)
                    {
                        List<TorlaNorMessageRule> ms = Session["GroupMsgRules"] as List<TorlaNorMessageRule>;
                        ApplyRuleEnabled(ms);

                        s.SettingValue = ms;
                    }
                }
            }
        }
        catch (Exception e)
        {
            // Rethrowing passes the failure to the caller's catch block, which runs
            // RestoreSetting.
            throw e;
        }
    }

    /// <summary>
    /// Puts back the lock, visibility and value captured before a failed save. Which branch runs
    /// depends on the old lock state compared with the current one.
    /// </summary>
    private void RestoreSetting(TorlaNorSettingField<List<TorlaNorMessageRule>> s, bool locked, bool visible, string lockedby, List<TorlaNorMessageRule> tmp)
    {
        try
        {
            string user = Page.User.Identity.Name;
            // Was locked but is unlocked now: value and visibility are restored first, while
            // writes are still possible, and the lock is given back to its earlier owner.
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;

                WebAdmin_Utility.Lock<List<TorlaNorMessageRule>>(s, lockedby);
            }
            // Was unlocked but is locked now: the lock is released as the current user, and the
            // value is restored only if the unlock succeeded.
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<List<TorlaNorMessageRule>>(s, user);

                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }
            // After the branch above releases the lock, this branch runs too and assigns the same
            // value again.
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

    /// <summary>
    /// Copies each row's "chkenabled" checkbox state onto the rule at the same position. This
    /// relies on lst1 rows matching the list one-to-one and in order, as ReloadList and
    /// lst1_Reordering keep them.
    /// </summary>
    private void ApplyRuleEnabled(List<TorlaNorMessageRule> ls)
    {
        if (ls == null)
            return;

        for (int i = 0; i < ls.Count; i++)
        {
            CheckBox chk = lst1.Items[i].FindControl("chkenabled") as CheckBox;

            ls[i].IsRuleEnabled = chk.Checked;
        }
    }

    #endregion private method
}
