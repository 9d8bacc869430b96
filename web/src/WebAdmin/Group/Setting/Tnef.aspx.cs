/*
 * Lets an administrator view and edit six byte-valued TNEF parsing settings of one group policy,
 * and copy them to other groups of the same domain. The first page load reads the domain and group
 * name from the query string and keeps them in ViewState. SetData then fills the radio lists,
 * checkboxes and setting-info controls from the stored fields. Saving arrives as RadAjaxManager
 * requests: RadAjaxManager1_AjaxRequest routes each one to an overload of SaveTnef, and the Ajax
 * helpers turn the outcome into client script messages. currStatus and currErr carry the current
 * group's save result from SaveTnef to those message builders within one request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Collections.Generic;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Group_Setting_Tnef : CommonPage
{
    /// <summary>
    /// Checks on every request that the signed-in user may manage the domain. A failed check
    /// redirects to logout, and the `true` argument ends the response, so no code after it runs.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // On a postback the query string is not reread, so the check uses the domain saved in
        // ViewState on the first load.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            string gpName = Request.QueryString["gpName"];
            // Both values are kept in ViewState so that later postbacks and Ajax requests still
            // know which domain and group to work on.
            ViewState["domain"] = domain;
            ViewState["gpName"] = gpName;
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
                Response.Redirect("~/Logout.aspx", true);
            SetData();
        }
    }
    /// <summary>
    /// Shows the stored settings of the current group in the form. If the domain, the group name or
    /// the group policy is missing, it returns and leaves the controls as they are.
    /// </summary>
    private void SetData()
    {
        if (ViewState["domain"] == null || ViewState["gpName"] == null)
            return;
        TorlaNorGroupPolicy gp = WebAdmin_Group.GetGroupPolicy(ViewState["domain"].ToString(), ViewState["gpName"].ToString());
        if (gp == null)
            return;
        // The six fields are looked up by the same names, in the same order, as in both SaveTnef
        // overloads, and index 0–5 of the snapshot arrays there follows this order.
        TorlaNorSettingField<byte> s1 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Enabled");
        TorlaNorSettingField<byte> s2 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Extract Atts Only");
        TorlaNorSettingField<byte> s3 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Enabled");
        TorlaNorSettingField<byte> s4 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Extract Atts Only");
        TorlaNorSettingField<byte> s5 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Enabled");
        TorlaNorSettingField<byte> s6 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Extract Atts Only");

        // The effective byte value is used directly as the radio index, so a value of 0 selects
        // the first item and 1 the second.
        Radio1.SelectedIndex = s1.EffectiveValue;
        Radio1.Enabled = !s1.Locked && s1.OverridingOrInheriting;
        chktnefinc1.Checked = s2.EffectiveValue == 1;
        // The hidden input mirrors the checkbox as "checked" or null. The save code reads this
        // hidden value, not the checkbox itself.
        chktnefinc1_hiddeninp.Value = chktnefinc1.Checked ? "checked" : null;
        // The checkbox and its label are disabled when the field is locked or is not overriding or
        // inheriting. This is the same condition that enables the radio list above, negated.
        chktnefinc1.Disabled = s2.Locked | !s2.OverridingOrInheriting;
        lblchktnefinc1.Disabled = s2.Locked | !s2.OverridingOrInheriting;

        Radio2.SelectedIndex = s3.EffectiveValue;
        Radio2.Enabled = !s3.Locked && s3.OverridingOrInheriting;
        chktnefout1.Checked = s4.EffectiveValue == 1;
        chktnefout1_hiddeninp.Value = chktnefout1.Checked ? "checked" : null;
        chktnefout1.Disabled = s4.Locked | !s4.OverridingOrInheriting;
        lblchktnefout1.Disabled = s4.Locked | !s4.OverridingOrInheriting;

        Radio3.SelectedIndex = s5.EffectiveValue;
        Radio3.Enabled = !s5.Locked && s5.OverridingOrInheriting;
        chktnefout2.Checked = s6.EffectiveValue == 1;
        chktnefout2_hiddeninp.Value = chktnefout2.Checked ? "checked" : null;
        chktnefout2.Disabled = s6.Locked | !s6.OverridingOrInheriting;
        lblchktnefout2.Disabled = s6.Locked | !s6.OverridingOrInheriting;

        // Each setting-info control gets its field, and its lock option is enabled only when
        // WebAdmin_Utility.CanAccessLock allows the current user.
        sinfo1.SetSetting<byte>(s1);
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(s1, Page.User.Identity.Name);

        sinfo2.SetSetting<byte>(s2);
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(s2, Page.User.Identity.Name);

        sinfo3.SetSetting<byte>(s3);
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(s3, Page.User.Identity.Name);

        sinfo4.SetSetting<byte>(s4);
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(s4, Page.User.Identity.Name);

        sinfo5.SetSetting<byte>(s5);
        sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(s5, Page.User.Identity.Name);

        sinfo6.SetSetting<byte>(s6);
        sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(s6, Page.User.Identity.Name);
    }
    /// <summary>
    /// Routes an Ajax save by its argument. A comma means a list of group names. "SaveAll" targets
    /// every other group in the domain. "SaveCurrent1" and "SaveCurrent2" save only the current
    /// group. Any other non-empty text is taken as a single group name. An empty argument does
    /// nothing.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
            return;
        if (ViewState["domain"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }
        TorlaNorDomainXML obj = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (obj == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }
        // For example, "Sales,Support" saves to both groups. Because it is not "SaveCurrent2", the
        // form is reloaded at the end.
        if (e.Argument.Contains(","))
            SaveSelectedTnefAjax(obj, e.Argument);
        else if ((e.Argument != "SaveAll") && (!e.Argument.Contains("SaveCurrent")))
        {
            // A single target group: the current group is saved first only if currStatus is not
            // already set. SaveTnefAjax then reports both results.
            if (!currStatus.Checked)
                SaveTnef(obj);
            SaveTnefAjax(obj, e.Argument);
        }
        if (e.Argument == "SaveAll")
        {
            SaveTnef(obj);
            SaveAllTnefAjax(obj);
        }
        // Saves the current group and reports the result. currStatus is cleared after a success,
        // so the next request does not take it as a fresh result.
        if (e.Argument == "SaveCurrent1")
        {
            SaveTnef(obj);
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
        }
        // Every path except "SaveCurrent2" ends by reloading the form from the stored settings.
        if (e.Argument == "SaveCurrent2")
            SaveTnef(obj);
        else
            SetData();
    }
    #region save
    /// <summary>
    /// Writes all six form values into the current group, whatever the ApplyChecked boxes say, and
    /// saves. The outcome goes to currStatus and currErr rather than a return value. A missing
    /// group name, domain or group sets currStatus to false with a matching message.
    /// </summary>
    private void SaveTnef(TorlaNorDomainXML obj)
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
        TorlaNorGroupPolicy gp = obj.GetGroupPolicy(ViewState["gpName"].ToString());
        if (gp == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionGroupPolicyNotFound;
            return;
        }

        TorlaNorSettingField < byte > s1 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Enabled");
        TorlaNorSettingField<byte> s2 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Extract Atts Only");
        TorlaNorSettingField<byte> s3 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Enabled");
        TorlaNorSettingField<byte> s4 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Extract Atts Only");
        TorlaNorSettingField<byte> s5 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Enabled");
        TorlaNorSettingField<byte> s6 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Extract Atts Only");

        // Snapshots each field's value, override flag, lock, visibility and lock owner, so that a
        // failed save can put all six back.
        byte[] tmps = new byte[] { s1.SettingValue, s2.SettingValue, s3.SettingValue, s4.SettingValue, s5.SettingValue, s6.SettingValue };
        bool[] tmpooi = new bool[] { s1.OverridingOrInheriting, s2.OverridingOrInheriting, s3.OverridingOrInheriting, s4.OverridingOrInheriting, s5.OverridingOrInheriting, s6.OverridingOrInheriting };
        bool[] tmplocked = new bool[] { s1.Locked, s2.Locked, s3.Locked, s4.Locked, s5.Locked, s6.Locked };
        bool[] tmpvisible = new bool[] { s1.Visible, s2.Visible, s3.Visible, s4.Visible, s5.Visible, s6.Visible };
        string[] tmplockedby = new string[] { s1.LockedBy, s2.LockedBy, s3.LockedBy, s4.LockedBy, s5.LockedBy, s6.LockedBy };

        try
        {
            // The last argument is the value used when the control's default option is checked: 1
            // for every field except the fifth, which uses 0.
            ChangeSetting<byte>(s1, sinfo1, Convert.ToByte(Radio1.SelectedIndex), (byte)1);
            ChangeSetting<byte>(s2, sinfo2, chktnefinc1_hiddeninp.Value == "checked"?(byte)1:(byte)0, (byte)1);
            ChangeSetting<byte>(s3, sinfo3, Convert.ToByte(Radio2.SelectedIndex), (byte)1);
            ChangeSetting<byte>(s4, sinfo4, chktnefout1_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, (byte)1);
            ChangeSetting<byte>(s5, sinfo5, Convert.ToByte(Radio3.SelectedIndex), (byte)0);
            ChangeSetting<byte>(s6, sinfo6, chktnefout2_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, (byte)1);
            // A false result from Save is turned into an exception, so that it takes the same
            // restore path as a thrown error.
            bool issaved = gp.Settings.Save();
            if (issaved)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
                throw new Exception(Resources.Translation.ExceptionFileOperation);
        }
        catch (Exception ex)
        {
            // Restores every field from the snapshot, then records the exception message for the
            // caller's status text.
            RestoreSetting<byte>(s1, tmplocked[0], tmpooi[0], tmpvisible[0], tmplockedby[0], tmps[0]);
            RestoreSetting<byte>(s2, tmplocked[1], tmpooi[1], tmpvisible[1], tmplockedby[1], tmps[1]);
            RestoreSetting<byte>(s3, tmplocked[2], tmpooi[2], tmpvisible[2], tmplockedby[2], tmps[2]);
            RestoreSetting<byte>(s4, tmplocked[3], tmpooi[3], tmpvisible[3], tmplockedby[3], tmps[3]);
            RestoreSetting<byte>(s5, tmplocked[4], tmpooi[4], tmpvisible[4], tmplockedby[4], tmps[4]);
            RestoreSetting<byte>(s6, tmplocked[5], tmpooi[5], tmpvisible[5], tmplockedby[5], tmps[5]);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }
    /// <summary>
    /// Saves to a named group of the domain. Returns false for a null domain, an empty name or an
    /// unknown group.
    /// </summary>
    private bool SaveTnef(TorlaNorDomainXML obj, string gpname)
    {
        if ((obj == null) || string.IsNullOrEmpty(gpname))
            return false;
        TorlaNorGroupPolicy gp = obj.GetGroupPolicy(gpname);
        if (gp == null)
            return false;
        return SaveTnef(gp);
    }
    /// <summary>
    /// Copies into another group only the fields whose setting-info control has ApplyChecked set.
    /// Returns true when nothing is selected, without calling Save. Returns false after restoring
    /// the snapshot if saving fails or throws.
    /// </summary>
    private bool SaveTnef(TorlaNorGroupPolicy gp)
    {
        TorlaNorSettingField<byte> s1 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Enabled");
        TorlaNorSettingField<byte> s2 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Extract Atts Only");
        TorlaNorSettingField<byte> s3 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Enabled");
        TorlaNorSettingField<byte> s4 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Local Domains Extract Atts Only");
        TorlaNorSettingField<byte> s5 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Enabled");
        TorlaNorSettingField<byte> s6 = gp.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Outgoing Non Local Domains Extract Atts Only");

        byte[] tmps = new byte[] { s1.SettingValue, s2.SettingValue, s3.SettingValue, s4.SettingValue, s5.SettingValue, s6.SettingValue };
        bool[] tmpooi = new bool[] { s1.OverridingOrInheriting, s2.OverridingOrInheriting, s3.OverridingOrInheriting, s4.OverridingOrInheriting, s5.OverridingOrInheriting, s6.OverridingOrInheriting };
        bool[] tmplocked = new bool[] { s1.Locked, s2.Locked, s3.Locked, s4.Locked, s5.Locked, s6.Locked };
        bool[] tmpvisible = new bool[] { s1.Visible, s2.Visible, s3.Visible, s4.Visible, s5.Visible, s6.Visible };
        string[] tmplockedby = new string[] { s1.LockedBy, s2.LockedBy, s3.LockedBy, s4.LockedBy, s5.LockedBy, s6.LockedBy };

        // If none of the six is ticked, the group counts as saved with no write.
        if (sinfo1.ApplyChecked || sinfo2.ApplyChecked || sinfo3.ApplyChecked || sinfo4.ApplyChecked || sinfo5.ApplyChecked || sinfo6.ApplyChecked)
        {
            try
            {
                if (sinfo1.ApplyChecked)
                    ChangeSetting<byte>(s1, sinfo1, Convert.ToByte(Radio1.SelectedIndex), (byte)1);
                if (sinfo2.ApplyChecked)
                    ChangeSetting<byte>(s2, sinfo2, chktnefinc1_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, (byte)1);
                if (sinfo3.ApplyChecked)
                    ChangeSetting<byte>(s3, sinfo3, Convert.ToByte(Radio2.SelectedIndex), (byte)1);
                if (sinfo4.ApplyChecked)
                    ChangeSetting<byte>(s4, sinfo4, chktnefout1_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, (byte)1);
                if (sinfo5.ApplyChecked)
                    ChangeSetting<byte>(s5, sinfo5, Convert.ToByte(Radio3.SelectedIndex), (byte)0);
                if (sinfo6.ApplyChecked)
                    ChangeSetting<byte>(s6, sinfo6, chktnefout2_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, (byte)1);
                bool issaved = gp.Settings.Save();
                if (issaved)
                    return true;
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                RestoreSetting<byte>(s1, tmplocked[0], tmpooi[0], tmpvisible[0], tmplockedby[0], tmps[0]);
                RestoreSetting<byte>(s2, tmplocked[1], tmpooi[1], tmpvisible[1], tmplockedby[1], tmps[1]);
                RestoreSetting<byte>(s3, tmplocked[2], tmpooi[2], tmpvisible[2], tmplockedby[2], tmps[2]);
                RestoreSetting<byte>(s4, tmplocked[3], tmpooi[3], tmpvisible[3], tmplockedby[3], tmps[3]);
                RestoreSetting<byte>(s5, tmplocked[4], tmpooi[4], tmpvisible[4], tmplockedby[4], tmps[4]);
                RestoreSetting<byte>(s6, tmplocked[5], tmpooi[5], tmpvisible[5], tmplockedby[5], tmps[5]);
            }
            return false;
        }
        else
            return true;
    }
    /// <summary>
    /// Applies the selected fields to every group policy in the domain except the current one.
    /// Returns true when all of them succeed, and collects the names of failed groups in fs, which
    /// is cleared first.
    /// </summary>
    private bool SaveAllTnef(out int count, out int allcount, List<string> fs, TorlaNorDomainXML obj)
    {
        count = 0;
        allcount = 0;
        if (obj == null || fs == null)
            return false;
        fs.Clear();
        // An empty search string matched Anywhere on all fields is used to get the full group
        // list.
        List<TorlaNorGroupPolicy> allgroup = obj.GetGroupPolicy(TorlaNorDomainBase.GetGroupPolicyBy.AllFields, TorlaNorDomainBase.MatchingCondition.Anywhere, "");
        int all = allgroup.Count;
        for (int i = 0; i < allgroup.Count; i++)
        {
            // The current group is matched case-insensitively and removed from the expected total
            // instead of being saved. For example, 5 groups including the current one give all =
            // 4.
            if (ViewState["gpName"] != null && allgroup[i].GroupPolicyName.Equals(ViewState["gpName"].ToString(), StringComparison.OrdinalIgnoreCase))
                all--;
            else
            {
                if (SaveTnef(allgroup[i]) == true)
                    count += 1;
                else
                    fs.Add(allgroup[i].GroupPolicyName);
            }
        }
        allcount = all;
        // For example, with all = 4 and 3 successes, count is 3, so the method returns false with
        // one name in fs. An empty domain gives 0 == 0, which returns true.
        if (count == all)
            return true;
        else
            return false;
    }
    #endregion

    #region ajax
    /// <summary>
    /// Builds one of four messages from two results: the current-group outcome (currStatus) and the
    /// target-group outcome returned by SaveTnef.
    /// </summary>
    private void SaveTnefAjax(TorlaNorDomainXML obj, string gpname)
    {
        if (SaveTnef(obj, gpname) == true)
        {
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            else
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedGroupUpdate + "\");");
        }
        else
        {
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtGroupUpdate + "<br/>" + Resources.Translation.ErrMsgSelectedGroupUpdateFailed + "\");");
            else
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");");
        }
    }
    /// <summary>
    /// Saves to each comma-separated group name and collects the names that fail. For example,
    /// "A,B" with B missing gives count = 1 and fs = ["B"].
    /// </summary>
    private void SaveSelectedTnefAjax(TorlaNorDomainXML obj, string arg)
    {
        int count = 0;
        // Names are used as split, with no trimming, so a space after a comma becomes part of the
        // name passed to GetGroupPolicy.
        string[] ths = arg.Split(",".ToCharArray());
        List<string> fs = new List<string>();
        for (int i = 0; i < ths.Length; i++)
        {
            if (SaveTnef(obj, ths[i]) == true)
                count++;
            else
                fs.Add(ths[i]);
        }
        // Complete success lists no failures. Otherwise BuildFailList adds the failed names to the
        // message.
        if (count == ths.Length)
        {
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            else
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedGroupUpdate + "\");");
        }
        else
        {
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtGroupUpdate + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "group policies") + "\");");
            else
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "group policies") + "\");");
        }
    }
    /// <summary>
    /// Reports a save to all other groups together with the current group's outcome. It uses
    /// ShowError rather than ShowMsgInLookup, and passes currErr through FormatMessage.
    /// </summary>
    private void SaveAllTnefAjax(TorlaNorDomainXML obj)
    {
        int count, allcount;
        List<string> fs = new List<string>();
        if (SaveAllTnef(out count, out allcount, fs, obj) == true)
        {
            if (currStatus.Checked)
            {
                // currStatus is cleared once reported, as in the "SaveCurrent1" branch.
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgAllGroupUpdate + "\");");
        }
        else
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtGroupUpdate + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "group policies") + "\");");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "group policies") + "\");");
        }
    }
    #endregion

    #region utility
    /// <summary>
    /// Applies one form value to a field only while it is unlocked. With DefaultChecked the field
    /// is reset to defval. Otherwise the override flag and visibility are copied, and the value is
    /// written only when overriding.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            // This first pass runs before locking, so a field that DoLocking is about to lock
            // still gets the new value.
            if (!(s.Locked))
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
            // DoLocking may lock or unlock the field. The same pass is repeated afterwards so that
            // a field it just unlocked also takes the new value.
            sinfo.DoLocking<T>(s);
            if (!(s.Locked))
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
        catch (Exception ex)
        {
            throw ex;
        }
    }
    /// <summary>
    /// Puts a field back to its snapshot state after a failed save, including its lock. Any
    /// exception is ignored, so the remaining fields can still be restored.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp)
    {
        try
        {
            string user = Page.User.Identity.Name;
            // Was locked before but is unlocked now: restore the values while unlocked, then lock
            // again under the original owner.
            if (locked && !(s.Locked))
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi)
                    s.SettingValue = tmp;
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }
            // Was unlocked before but is locked now: unlock as the current user, and restore the
            // values only if the unlock took effect.
            if (!locked && (s.Locked))
            {
                WebAdmin_Utility.Unlock<T>(s, user);
                if (!s.Locked)
                {
                    s.OverridingOrInheriting = ooi;
                    s.Visible = visible;
                    if (ooi)
                        s.SettingValue = tmp;
                }
            }
            // Unlocked both before and now: restore the values. This also runs right after a
            // successful unlock above. A field locked both before and now is left untouched.
            if (!locked && !(s.Locked))
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;
                if (ooi)
                    s.SettingValue = tmp;
            }
        }
        catch { }
    }
    #endregion
}
