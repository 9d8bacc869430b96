/*
 * Lets a user view, reorder, enable, delete and save their message rules, editing a session-held
 * working copy of the rule list before writing it back to the user's settings. On first load,
 * SetData reads the user's rule setting, sets control visibility and locking, and stores a copy of
 * the setting's effective value in session under a key tied to the impersonation parameter. Ajax
 * requests and list reordering then change only that session copy, and ReloadList rebinds the list
 * box from it. Saving pushes the session copy, with checkbox states applied, into the setting and
 * restores the earlier value if saving fails.
 */
using System;
using System.Collections.Generic;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.MessageRules;
using Telerik.Web.UI;

public partial class WebMail_Setting_MsgRule : WebMail_Page
{
    /// <summary>
    /// Session key of the working copy of the rule list; every read and write also passes the
    /// impersonation parameter.
    /// </summary>
    private const string UserMsgRules = "UserMsgRules";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
            SetData();
    }

    private void SetData()
    {
        string param = GetImpersonateParam();

        WebMail_Session.SetSessionRefType("SettingPage", "MsgRule", param);
        // Clears the working copy first, so when the user is missing or the setting is hidden,
        // later ajax and reorder handlers find null and do nothing.
        WebMail_Session.SetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, null, param);

        TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        if (user == null)
            return;

        TorlaNorSettingField<List<TorlaNorMessageRule>> mr = user.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule User");

        sinfo1.SetSetting<List<TorlaNorMessageRule>>(mr);
        sinfo1.EnableInheriting = false;

        lst1.Enabled = !mr.Locked;
        lst1.Visible = mr.Visible;

        immain.Visible = mr.Visible;
        stoolmain.Visible = mr.Visible;
        // The first toolbar item works only when the setting is both visible and unlocked.
        stoolmain.Items[0].Enabled = mr.Visible & !mr.Locked;

        if (!mr.Visible)
            return;

        // Copies the effective value into a new list so edits in session do not change the setting
        // until a save assigns it.
        List<TorlaNorMessageRule> tmp = new List<TorlaNorMessageRule>(mr.EffectiveValue);
        WebMail_Session.SetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, tmp, param);
        ReloadList();
    }

    private void ReloadList()
    {
        string param = GetImpersonateParam();
        if (WebMail_Session.GetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, param) == null)
            return;

        List<TorlaNorMessageRule> rules = WebMail_Session.GetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, param);
        List<WebAdmin_MsgRuleField> ls = new List<WebAdmin_MsgRuleField>();
        for (int i = 0; i < rules.Count; i++)
        {
            
            string s = rules[i].Name;
            bool e = rules[i].IsRuleEnabled;
            // Index is the rule's position in the session list; DeleteData reads it back as the
            // item value to find which rule to remove.
            ls.Add(new WebAdmin_MsgRuleField(e, s, i));
        }

        lst1.DataKeyField = "Index";
        lst1.DataTextField = "RuleName";
        lst1.DataValueField = "Index";
        lst1.DataSource = ls;
        lst1.DataBind();
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
            return;

        // These three arguments work on the session copy only and need no user lookup; any other
        // argument goes on to the user check, and only SaveCurrent then saves.
        switch (e.Argument)
        {
            case "Delete":
                DeleteData();
                return;
            case "ReloadList":
                ReloadList();
                return;
            case "RefreshList":
                RefreshData();
                ReloadList();
                return;
        }

        TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        if(user == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionUserNotFound + "');");
            return;
        }

        if (e.Argument == "SaveCurrent")
        {       
            SaveMsgRules(user);
            // Rebuilds the page from the stored setting, replacing the session copy with the saved
            // or restored rules.
            SetData();
        }
        
    }
    private void DeleteData()
    {
        string param = GetImpersonateParam();
        if (WebMail_Session.GetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, param) == null)
            return;

        int count = 0;
        List<TorlaNorMessageRule> tmp = WebMail_Session.GetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, param);
        for (int i = 0; i < lst1.SelectedItems.Count; i++)
        {
            RadListBoxItem rad = lst1.SelectedItems[i];
            int index = Convert.ToInt32(rad.Value);
            // Each removal shifts later rules down by one, so subtracting the number already
            // removed finds the right rule when selections come in ascending order: selected
            // indices 1 and 3 remove position 1, then position 3 - 1 = 2, which holds the old rule
            // 3.
            tmp.RemoveAt(index - i);
            count++;
        }
        
        if (count > 0)
        {
            WebMail_Session.SetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, tmp, param);
            ReloadList();
        }
    }
    private void RefreshData()
    {
        TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        if(user == null)
            return;

        string param = GetImpersonateParam();

        TorlaNorSettingField<List<TorlaNorMessageRule>> mr = user.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule User");
        // Empties the old session list before a fresh copy of the stored effective value replaces
        // it.
        if (WebMail_Session.GetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, param) != null)
            WebMail_Session.GetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, param).Clear();
    
        List<TorlaNorMessageRule> tmp = new List<TorlaNorMessageRule>(mr.EffectiveValue);
        WebMail_Session.SetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, tmp, param);
    }
    
    private void SaveMsgRules(TorlaNorUser user)
    {
        TorlaNorSettingField<List<TorlaNorMessageRule>> mrs = user.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule User");
        // Keeps a copy of the current effective value so RestoreSetting can put it back if
        // assigning or saving fails.
        List<TorlaNorMessageRule> tmp = new List<TorlaNorMessageRule>(mrs.EffectiveValue.Count);
        try
        {
            tmp.AddRange(mrs.EffectiveValue);
        
            // Any exception here or a false result from SaveMessageRule lands in the catch, which
            // restores the earlier rules and shows the message.
            ChangeSetting(mrs, sinfo1);

            bool done = user.Settings.SaveMessageRule();
            if (done)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
        }
        catch (Exception ee)
        {
            RestoreSetting(mrs, tmp);
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ee.Message)));
        }
    }
    private void ChangeSetting(TorlaNorSettingField<List<TorlaNorMessageRule>> s, WebMail_Control_SettingInfo sinfo)
    {
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    // With the default box checked, the field is reset to default properties and
                    // an empty default list; the session copy is not used.
                    s.SetDefaultProperties();
                    s.SetDefault(new List<TorlaNorMessageRule>());
                }
                else
                {
                    string param = GetImpersonateParam();
                    // The session copy is assigned only when the field is overriding or inheriting
                    // and a working copy exists; otherwise the setting is left as it was.
                    if (s.OverridingOrInheriting && WebMail_Session.GetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, param) != null)
                    {
                        List<TorlaNorMessageRule> tmp = WebMail_Session.GetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, param);
                        ApplyRuleEnabled(tmp);
                        s.SettingValue = tmp;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
    private void RestoreSetting(TorlaNorSettingField<List<TorlaNorMessageRule>> s, List<TorlaNorMessageRule> tmp)
    {
        try
        {
            if (!s.Locked && s.OverridingOrInheriting)
                s.SettingValue = tmp;
        }
        catch { }
    }
    protected void lst1_Reordering(object sender, RadListBoxReorderingEventArgs e)
    {
        string param = GetImpersonateParam();
        if (WebMail_Session.GetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, param) == null)
        {
            e.Cancel = true;
            return;
        }
        List<TorlaNorMessageRule> tmp = WebMail_Session.GetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, param);
        // Offsets of -1 and 1 swap each moved rule with its neighbour, while larger offsets remove
        // and reinsert; items moving up are handled first to last and items moving down last to
        // first, so adjacent selected rules each move and keep their order.
        if (e.Offset == -1)
        {
            for (int i = 0; i < e.Items.Count; i++)
            {
                int index = e.Items[i].Index;
                TorlaNorMessageRule rule = tmp[index];
                // The top rule cannot move up, so index 0 is skipped.
                if (index > 0)
                {
                    int temp = index + e.Offset;
                    TorlaNorMessageRule temprule = tmp[temp];
                    tmp[temp] = rule;
                    tmp[index] = temprule;
                }
            }
        }
        else if (e.Offset == 1)
        {
            for (int i = e.Items.Count - 1; i >= 0; i--)
            {
                int index = e.Items[i].Index;
                TorlaNorMessageRule rule = tmp[index];
                // The last rule cannot move down, so it is skipped.
                if (index < this.lst1.Items.Count - 1)
                {
                    int temp = index + e.Offset;
                    TorlaNorMessageRule temprule = tmp[temp];
                    tmp[temp] = rule;
                    tmp[index] = temprule;
                }
            }
        }
        else if (e.Offset < -1)
        {
            for (int i = 0; i < e.Items.Count; i++)
            {
                int index = e.Items[i].Index;
                TorlaNorMessageRule rule = tmp[index];
                tmp.RemoveAt(index);
                // Example: a rule at index 4 with offset -2 is removed and reinserted at index 2,
                // pushing the rules that were at 2 and 3 down one place.
                tmp.Insert(index + e.Offset, rule);
            }
        }
        else if (e.Offset > 1)
        {
            for (int i = e.Items.Count - 1; i >= 0; i--)
            {
                int index = e.Items[i].Index;
                TorlaNorMessageRule rule = tmp[index];
                tmp.RemoveAt(index);
                tmp.Insert(index + e.Offset, rule);
            }
        }    
        // The reordered list is written back under the session key so later saves and reloads read
        // the new order.
        WebMail_Session.SetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, tmp, param);
    }
    private void ApplyRuleEnabled(List<TorlaNorMessageRule> ls)
    {
        if (ls == null)
            return ;

        for (int i = 0; i < ls.Count; i++)
        {
            // Pairs list box item i with session rule i, so it relies on the list box showing the
            // session rules in the same order and count; each item's chkenabled checkbox sets that
            // rule's enabled flag.
            System.Web.UI.WebControls.CheckBox ch = lst1.Items[i].FindControl("chkenabled") as System.Web.UI.WebControls.CheckBox; 
            ls[i].IsRuleEnabled = ch.Checked;
        }
    }
}
