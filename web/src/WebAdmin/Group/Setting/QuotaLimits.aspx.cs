/*
 * Edits seven quota settings of one group policy: the mailbox quota, its warning threshold, four
 * incoming and outgoing limits, and a byte-valued limits action. The domain and policy name are
 * read from the query string once and then kept in ViewState, and SetData copies each field's
 * effective value, editability and lock access into the form. Later changes arrive as Ajax
 * requests whose argument selects what to save: the current policy, one named policy, a comma list
 * of policies, or all policies in the domain. Every save snapshots the fields, applies the form
 * through ChangeSetting, calls Settings.Save and rolls back with RestoreSetting on any exception.
 * currStatus and currErr carry the current policy's save result to the methods that build the
 * client messages, so that save must run before those messages are built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Group_Setting_QuotaLimits : CommonPage
{
    /// <summary>
    /// Runs on every request. The first request stores the query-string values. Postbacks re-check
    /// the user against the domain stored in ViewState, not the query string.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // A user who fails the check on a postback is sent to logout. The true argument ends the
        // response, so nothing after this line runs for them.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            // Both values are copied into ViewState so that later postbacks and Ajax requests,
            // which may not carry the query string, can still find the domain and policy.
            string domain = Request.QueryString["domain"];
            string gpName = Request.QueryString["gpName"];
            ViewState["domain"] = domain;
            ViewState["gpName"] = gpName;

            // The check runs after the ViewState writes. Because the redirect ends the response, a
            // rejected user never reaches SetData.
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
            {
                Response.Redirect("~/Logout.aspx", true);
            }

            // The drop-down must be filled before SetData assigns SelectedIndex. On an empty list,
            // any index other than -1 makes ListControl throw ArgumentOutOfRangeException.
            WebAdmin_Setting.LoadQuotaLimitsAction(DropDownLimitsAction);
            SetData();
        }
    }

    /// <summary>
    /// Reloads the policy by domain and name and pushes each field's effective value and state into
    /// the controls. It returns silently, leaving the controls as they are, when either ViewState
    /// key is missing or the policy is not found.
    /// </summary>
    private void SetData()
    {
        if (ViewState["domain"] == null || ViewState["gpName"] == null)
        {
            return;
        }

        TorlaNorGroupPolicy gp = WebAdmin_Group.GetGroupPolicy(
            ViewState["domain"].ToString(), ViewState["gpName"].ToString());

        if (gp == null)
        {
            return;
        }

        // The seven field names must match the lookups in all three SaveQuotaLimits overloads.
        // Those overloads read and write the same fields by these strings.
        TorlaNorSettingFieldMaximumLimitInt fmboxsize = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");
        TorlaNorSettingFieldMaximumLimitInt fwarnth = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota Warning Threshold");
        TorlaNorSettingFieldMaximumLimitInt fincint = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt fincext = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming External Limit");
        TorlaNorSettingFieldMaximumLimitInt foutint = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt foutext = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing External Limit");
        TorlaNorSettingField<byte> flmtaction = gp.Settings.GetSettingField<byte>("MailBox Quota Limits Action");

        // The box shows the effective value even when it is disabled. A field that is locked, or
        // whose OverridingOrInheriting flag is false, is displayed read-only.
        txtmboxsize.Text = fmboxsize.EffectiveValue.ToString();
        // Both operands are always evaluated. For example, Locked false with
        // OverridingOrInheriting true enables the box, and any other combination disables it.
        txtmboxsize.Enabled = !fmboxsize.Locked & fmboxsize.OverridingOrInheriting;

        txtwarnth.Text = fwarnth.EffectiveValue.ToString();
        txtwarnth.Enabled = !fwarnth.Locked & fwarnth.OverridingOrInheriting;

        txtincint.Text = fincint.EffectiveValue.ToString();
        txtincint.Enabled = !fincint.Locked & fincint.OverridingOrInheriting;

        txtincext.Text = fincext.EffectiveValue.ToString();
        txtincext.Enabled = !fincext.Locked & fincext.OverridingOrInheriting;

        txtoutint.Text = foutint.EffectiveValue.ToString();
        txtoutint.Enabled = !foutint.Locked & foutint.OverridingOrInheriting;

        txtoutext.Text = foutext.EffectiveValue.ToString();
        txtoutext.Enabled = !foutext.Locked & foutext.OverridingOrInheriting;

        // The stored byte is used directly as the list position, so value 2 selects the third
        // item. Saving reverses this with Convert.ToByte(SelectedIndex), so the item order set by
        // LoadQuotaLimitsAction must match the stored values.
        DropDownLimitsAction.SelectedIndex = flmtaction.EffectiveValue;
        DropDownLimitsAction.Enabled = !flmtaction.Locked & flmtaction.OverridingOrInheriting;

        // Each setting-info control is bound to its matching field, sinfo1 to sinfo7 in the same
        // order as the text boxes. The save methods pair them the same way.
        sinfo1.SetSetting<int>(fmboxsize);
        sinfo2.SetSetting<int>(fwarnth);
        sinfo3.SetSetting<int>(fincint);
        sinfo4.SetSetting<int>(fincext);
        sinfo5.SetSetting<int>(foutint);
        sinfo6.SetSetting<int>(foutext);
        sinfo7.SetSetting<byte>(flmtaction);

        // Lock access is decided per field for the signed-in user, so some fields on the page may
        // allow locking while others do not.
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(fmboxsize, Page.User.Identity.Name);
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock(fwarnth, Page.User.Identity.Name);
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock(fincint, Page.User.Identity.Name);
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock(fincext, Page.User.Identity.Name);
        sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock(foutint, Page.User.Identity.Name);
        sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock(foutext, Page.User.Identity.Name);
        sinfo7.EnableLock = WebAdmin_Utility.CanAccessLock(flmtaction, Page.User.Identity.Name);
    }

    //live save
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty argument does nothing. It also skips the SetData refresh at the end of this
        // method.
        if (String.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        // Without a stored domain, or when the domain cannot be loaded, an error script is
        // returned and nothing is saved.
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

        // A comma means the argument is a list of policy names. This branch does not save the
        // current policy first, so its messages use whatever currStatus and currErr already hold.
        if (e.Argument.Contains(","))
        {
            //ajax livesave
            SaveSelectedQuotaLimitsAjax(obj, e.Argument);
        }
        else if (e.Argument != "SaveAll" && !e.Argument.Contains("SaveCurrent"))
        {
            //ajax livesave
            if (!currStatus.Checked)
            {
                // The current policy is saved only while currStatus is unchecked. Once an earlier
                // save has set it, this step is skipped. Any argument other than SaveAll that has
                // no comma and does not contain "SaveCurrent" is treated as a single policy name.
                SaveQuotaLimits(obj);
            }
            SaveQuotaLimitsAjax(obj, e.Argument);
        }

        if (e.Argument == "SaveAll")
        {
            // The current policy is saved before all the others. SaveAllQuotaLimitsAjax then
            // reports both results and skips the current policy when it saves the rest.
            SaveQuotaLimits(obj);
            SaveAllQuotaLimitsAjax(obj);
        }

        if (e.Argument == "SaveCurrent1")
        {
            // After this save, currStatus decides which message is sent. A successful result is
            // reset to unchecked so the next request starts from a clear state.
            SaveQuotaLimits(obj);

            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "<br/>" +
                     Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
            }
        }

        if (e.Argument == "SaveCurrent2")
        {
            // Saves the current policy and returns without any script and without refreshing the
            // controls. The result stays in currStatus and currErr.
            SaveQuotaLimits(obj);
            return;
        }

        // Every path that gets this far re-reads the policy through SetData, so the form shows the
        // stored values, including any rollback.
        SetData();
    }

    /// <summary>
    /// Saves the policy named in ViewState with every field's form values, not only the fields
    /// whose apply box is checked. It reports the outcome through currStatus and currErr instead of
    /// a return value: checked with empty text on success, unchecked with a message on any failure.
    /// </summary>
    private void SaveQuotaLimits(TorlaNorDomainXML obj)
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

        TorlaNorSettingFieldMaximumLimitInt fmboxsize = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");
        TorlaNorSettingFieldMaximumLimitInt fwarnth = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota Warning Threshold");
        TorlaNorSettingFieldMaximumLimitInt fincint = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt fincext = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming External Limit");
        TorlaNorSettingFieldMaximumLimitInt foutint = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt foutext = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing External Limit");
        TorlaNorSettingField<byte> flmtaction = gp.Settings.GetSettingField<byte>("MailBox Quota Limits Action");

        // The snapshot is taken before any change so the catch block can put the in-memory fields
        // back. Indexes 0 to 5 follow the six integer fields in order, and index 6 of the bool and
        // string arrays belongs to the action field.
        int[] temps = 
        { 
            fmboxsize.SettingValue, 
            fwarnth.SettingValue,
            fincint.SettingValue,
            fincext.SettingValue,
            foutint.SettingValue,
            foutext.SettingValue
        };

        // The action field is a byte, so its value is kept apart from the int array.
        byte tempa = flmtaction.SettingValue;

        bool[] tempbO = 
        {
            fmboxsize.OverridingOrInheriting, 
            fwarnth.OverridingOrInheriting,
            fincint.OverridingOrInheriting,
            fincext.OverridingOrInheriting,
            foutint.OverridingOrInheriting,
            foutext.OverridingOrInheriting,
            flmtaction.OverridingOrInheriting
        };

        bool[] tempbL = 
        {
            fmboxsize.Locked, 
            fwarnth.Locked,
            fincint.Locked,
            fincext.Locked,
            foutint.Locked,
            foutext.Locked,
            flmtaction.Locked
        };

        bool[] tempbV = 
        {
            fmboxsize.Visible, 
            fwarnth.Visible,
            fincint.Visible,
            fincext.Visible,
            foutint.Visible,
            foutext.Visible,
            flmtaction.Visible
        };

        string[] temps2 = 
        {
            fmboxsize.LockedBy, 
            fwarnth.LockedBy,
            fincint.LockedBy,
            fincext.LockedBy,
            foutint.LockedBy,
            foutext.LockedBy,
            flmtaction.LockedBy
        };

        try
        {
            // An empty box keeps the current effective value. Text such as "abc" makes
            // Convert.ToInt32 throw FormatException, and a value beyond Int32 throws
            // OverflowException. Either way the catch rolls back and shows the exception message.
            int boxsize = String.IsNullOrEmpty(txtmboxsize.Text) ? fmboxsize.EffectiveValue : Convert.ToInt32(txtmboxsize.Text);
            ChangeSetting<int>(fmboxsize, sinfo1, boxsize, 0);

            int warnth = String.IsNullOrEmpty(txtwarnth.Text) ? fwarnth.EffectiveValue : Convert.ToInt32(txtwarnth.Text);
            ChangeSetting<int>(fwarnth, sinfo2, warnth, 0);

            int incint = String.IsNullOrEmpty(txtincint.Text) ? fincint.EffectiveValue : Convert.ToInt32(txtincint.Text);
            ChangeSetting<int>(fincint, sinfo3, incint, 0);

            int incext = String.IsNullOrEmpty(txtincext.Text) ? fincext.EffectiveValue : Convert.ToInt32(txtincext.Text);
            ChangeSetting<int>(fincext, sinfo4, incext, 0);

            int outint = String.IsNullOrEmpty(txtoutint.Text) ? foutint.EffectiveValue : Convert.ToInt32(txtoutint.Text);
            ChangeSetting<int>(foutint, sinfo5, outint, 0);

            int outext = String.IsNullOrEmpty(txtoutext.Text) ? foutext.EffectiveValue : Convert.ToInt32(txtoutext.Text);
            ChangeSetting<int>(foutext, sinfo6, outext, 0);

            // An unselected list has SelectedIndex -1, and Convert.ToByte then throws
            // OverflowException. The fields are applied in order, so a failure here comes after
            // the six integer fields have already been changed.
            ChangeSetting<byte>(flmtaction, sinfo7, Convert.ToByte(DropDownLimitsAction.SelectedIndex), 0);

            // A false result from Save is turned into an exception so the failure goes through the
            // same rollback and error text as a conversion error.
            bool save = gp.Settings.Save();

            if (save)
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
            // Each field is restored from the same index it was captured at. Adding a field means
            // extending every snapshot array and every restore call in step.
            RestoreSetting<int>(fmboxsize, tempbL[0], tempbO[0], tempbV[0], temps2[0], temps[0]);
            RestoreSetting<int>(fwarnth, tempbL[1], tempbO[1], tempbV[1], temps2[1], temps[1]);
            RestoreSetting<int>(fincint, tempbL[2], tempbO[2], tempbV[2], temps2[2], temps[2]);
            RestoreSetting<int>(fincext, tempbL[3], tempbO[3], tempbV[3], temps2[3], temps[3]);
            RestoreSetting<int>(foutint, tempbL[4], tempbO[4], tempbV[4], temps2[4], temps[4]);
            RestoreSetting<int>(foutext, tempbL[5], tempbO[5], tempbV[5], temps2[5], temps[5]);
            RestoreSetting<byte>(flmtaction, tempbL[6], tempbO[6], tempbV[6], temps2[6], tempa);

            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }

    /// <summary>
    /// Applies the current page's form values to another policy named by gpname. Only fields whose
    /// setting-info apply box is checked are changed, and the method returns true when it saves or
    /// finds nothing checked. It returns false for a null domain, an empty name, an unknown policy,
    /// or a failed change or save after rolling back. It writes no status controls and no messages.
    /// </summary>
    private bool SaveQuotaLimits(TorlaNorDomainXML obj, string gpname)
    {
        if (obj == null || String.IsNullOrEmpty(gpname))
        {
            return false;
        }

        TorlaNorGroupPolicy gp = obj.GetGroupPolicy(gpname);
        if (gp == null)
        {
            return false;
        }

        TorlaNorSettingFieldMaximumLimitInt fmboxsize = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");
        TorlaNorSettingFieldMaximumLimitInt fwarnth = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota Warning Threshold");
        TorlaNorSettingFieldMaximumLimitInt fincint = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt fincext = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming External Limit");
        TorlaNorSettingFieldMaximumLimitInt foutint = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt foutext = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing External Limit");
        TorlaNorSettingField<byte> flmtaction = gp.Settings.GetSettingField<byte>("MailBox Quota Limits Action");

        int[] temps = 
        { 
            fmboxsize.SettingValue, 
            fwarnth.SettingValue,
            fincint.SettingValue,
            fincext.SettingValue,
            foutint.SettingValue,
            foutext.SettingValue
        };

        byte tempa = flmtaction.SettingValue;

        bool[] tempbO = 
        {
            fmboxsize.OverridingOrInheriting, 
            fwarnth.OverridingOrInheriting,
            fincint.OverridingOrInheriting,
            fincext.OverridingOrInheriting,
            foutint.OverridingOrInheriting,
            foutext.OverridingOrInheriting,
            flmtaction.OverridingOrInheriting
        };

        bool[] tempbL = 
        {
            fmboxsize.Locked, 
            fwarnth.Locked,
            fincint.Locked,
            fincext.Locked,
            foutint.Locked,
            foutext.Locked,
            flmtaction.Locked
        };

        bool[] tempbV = 
        {
            fmboxsize.Visible, 
            fwarnth.Visible,
            fincint.Visible,
            fincext.Visible,
            foutint.Visible,
            foutext.Visible,
            flmtaction.Visible
        };

        string[] temps2 = 
        {
            fmboxsize.LockedBy, 
            fwarnth.LockedBy,
            fincint.LockedBy,
            fincext.LockedBy,
            foutint.LockedBy,
            foutext.LockedBy,
            flmtaction.LockedBy
        };

        // When no apply box is checked, nothing is changed, Save is not called, and the method
        // still reports success at the end.
        if (sinfo1.ApplyChecked || sinfo2.ApplyChecked || sinfo3.ApplyChecked ||
             sinfo4.ApplyChecked || sinfo5.ApplyChecked || sinfo6.ApplyChecked ||
             sinfo7.ApplyChecked)
        {
            try
            {
                if (sinfo1.ApplyChecked)
                {
                    // The empty-text fallback uses this policy's own effective value, not the
                    // current policy's.
                    int boxsize = String.IsNullOrEmpty(txtmboxsize.Text) ? fmboxsize.EffectiveValue : Convert.ToInt32(txtmboxsize.Text);
                    ChangeSetting<int>(fmboxsize, sinfo1, boxsize, 0);
                }

                if (sinfo2.ApplyChecked)
                {
                    int warnth = String.IsNullOrEmpty(txtwarnth.Text) ? fwarnth.EffectiveValue : Convert.ToInt32(txtwarnth.Text);
                    ChangeSetting<int>(fwarnth, sinfo2, warnth, 0);
                }

                if (sinfo3.ApplyChecked)
                {
                    int incint = String.IsNullOrEmpty(txtincint.Text) ? fincint.EffectiveValue : Convert.ToInt32(txtincint.Text);
                    ChangeSetting<int>(fincint, sinfo3, incint, 0);
                }

                if (sinfo4.ApplyChecked)
                {
                    int incext = String.IsNullOrEmpty(txtincext.Text) ? fincext.EffectiveValue : Convert.ToInt32(txtincext.Text);
                    ChangeSetting<int>(fincext, sinfo4, incext, 0);
                }

                if (sinfo5.ApplyChecked)
                {
                    int outint = String.IsNullOrEmpty(txtoutint.Text) ? foutint.EffectiveValue : Convert.ToInt32(txtoutint.Text);
                    ChangeSetting<int>(foutint, sinfo5, outint, 0);
                }

                if (sinfo6.ApplyChecked)
                {
                    int outext = String.IsNullOrEmpty(txtoutext.Text) ? foutext.EffectiveValue : Convert.ToInt32(txtoutext.Text);
                    ChangeSetting<int>(foutext, sinfo6, outext, 0);
                }

                if (sinfo7.ApplyChecked)
                {
                    ChangeSetting<byte>(flmtaction, sinfo7, Convert.ToByte(DropDownLimitsAction.SelectedIndex), 0);
                }

                bool save = gp.Settings.Save();

                if (save)
                {
                    return true;
                }
                else
                {
                    // A false Save becomes an exception so the rollback below runs. The result
                    // reaches the caller only as false, with no message.
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                RestoreSetting<int>(fmboxsize, tempbL[0], tempbO[0], tempbV[0], temps2[0], temps[0]);
                RestoreSetting<int>(fwarnth, tempbL[1], tempbO[1], tempbV[1], temps2[1], temps[1]);
                RestoreSetting<int>(fincint, tempbL[2], tempbO[2], tempbV[2], temps2[2], temps[2]);
                RestoreSetting<int>(fincext, tempbL[3], tempbO[3], tempbV[3], temps2[3], temps[3]);
                RestoreSetting<int>(foutint, tempbL[4], tempbO[4], tempbV[4], temps2[4], temps[4]);
                RestoreSetting<int>(foutext, tempbL[5], tempbO[5], tempbV[5], temps2[5], temps[5]);
                RestoreSetting<byte>(flmtaction, tempbL[6], tempbO[6], tempbV[6], temps2[6], tempa);
            }

            return false;
        }

        return true;
    }

    /// <summary>
    /// Same selective apply, save and rollback as the overload above, but for a policy object the
    /// caller already holds. SaveAllQuotaLimits uses it to avoid a lookup by name for each policy.
    /// </summary>
    private bool SaveQuotaLimits(TorlaNorGroupPolicy gp)
    {
        if (gp == null)
        {
            return false;
        }

        TorlaNorSettingFieldMaximumLimitInt fmboxsize = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");
        TorlaNorSettingFieldMaximumLimitInt fwarnth = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota Warning Threshold");
        TorlaNorSettingFieldMaximumLimitInt fincint = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt fincext = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Incoming External Limit");
        TorlaNorSettingFieldMaximumLimitInt foutint = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing Internal Limit");
        TorlaNorSettingFieldMaximumLimitInt foutext = gp.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("Outgoing External Limit");
        TorlaNorSettingField<byte> flmtaction = gp.Settings.GetSettingField<byte>("MailBox Quota Limits Action");

        int[] temps = 
        { 
            fmboxsize.SettingValue, 
            fwarnth.SettingValue,
            fincint.SettingValue,
            fincext.SettingValue,
            foutint.SettingValue,
            foutext.SettingValue
        };

        byte tempa = flmtaction.SettingValue;

        bool[] tempbO = 
        {
            fmboxsize.OverridingOrInheriting, 
            fwarnth.OverridingOrInheriting,
            fincint.OverridingOrInheriting,
            fincext.OverridingOrInheriting,
            foutint.OverridingOrInheriting,
            foutext.OverridingOrInheriting,
            flmtaction.OverridingOrInheriting
        };

        bool[] tempbL = 
        {
            fmboxsize.Locked, 
            fwarnth.Locked,
            fincint.Locked,
            fincext.Locked,
            foutint.Locked,
            foutext.Locked,
            flmtaction.Locked
        };

        bool[] tempbV = 
        {
            fmboxsize.Visible, 
            fwarnth.Visible,
            fincint.Visible,
            fincext.Visible,
            foutint.Visible,
            foutext.Visible,
            flmtaction.Visible
        };

        string[] temps2 = 
        {
            fmboxsize.LockedBy, 
            fwarnth.LockedBy,
            fincint.LockedBy,
            fincext.LockedBy,
            foutint.LockedBy,
            foutext.LockedBy,
            flmtaction.LockedBy
        };

        if (sinfo1.ApplyChecked || sinfo2.ApplyChecked || sinfo3.ApplyChecked ||
             sinfo4.ApplyChecked || sinfo5.ApplyChecked || sinfo6.ApplyChecked ||
             sinfo7.ApplyChecked)
        {
            try
            {
                if (sinfo1.ApplyChecked)
                {
                    int boxsize = String.IsNullOrEmpty(txtmboxsize.Text) ? fmboxsize.EffectiveValue : Convert.ToInt32(txtmboxsize.Text);
                    ChangeSetting<int>(fmboxsize, sinfo1, boxsize, 0);
                }

                if (sinfo2.ApplyChecked)
                {
                    int warnth = String.IsNullOrEmpty(txtwarnth.Text) ? fwarnth.EffectiveValue : Convert.ToInt32(txtwarnth.Text);
                    ChangeSetting<int>(fwarnth, sinfo2, warnth, 0);
                }

                if (sinfo3.ApplyChecked)
                {
                    int incint = String.IsNullOrEmpty(txtincint.Text) ? fincint.EffectiveValue : Convert.ToInt32(txtincint.Text);
                    ChangeSetting<int>(fincint, sinfo3, incint, 0);
                }

                if (sinfo4.ApplyChecked)
                {
                    int incext = String.IsNullOrEmpty(txtincext.Text) ? fincext.EffectiveValue : Convert.ToInt32(txtincext.Text);
                    ChangeSetting<int>(fincext, sinfo4, incext, 0);
                }

                if (sinfo5.ApplyChecked)
                {
                    int outint = String.IsNullOrEmpty(txtoutint.Text) ? foutint.EffectiveValue : Convert.ToInt32(txtoutint.Text);
                    ChangeSetting<int>(foutint, sinfo5, outint, 0);
                }

                if (sinfo6.ApplyChecked)
                {
                    int outext = String.IsNullOrEmpty(txtoutext.Text) ? foutext.EffectiveValue : Convert.ToInt32(txtoutext.Text);
                    ChangeSetting<int>(foutext, sinfo6, outext, 0);
                }

                if (sinfo7.ApplyChecked)
                {
                    ChangeSetting<byte>(flmtaction, sinfo7, Convert.ToByte(DropDownLimitsAction.SelectedIndex), 0);
                }

                bool save = gp.Settings.Save();

                if (save)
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
                RestoreSetting<int>(fmboxsize, tempbL[0], tempbO[0], tempbV[0], temps2[0], temps[0]);
                RestoreSetting<int>(fwarnth, tempbL[1], tempbO[1], tempbV[1], temps2[1], temps[1]);
                RestoreSetting<int>(fincint, tempbL[2], tempbO[2], tempbV[2], temps2[2], temps[2]);
                RestoreSetting<int>(fincext, tempbL[3], tempbO[3], tempbV[3], temps2[3], temps[3]);
                RestoreSetting<int>(foutint, tempbL[4], tempbO[4], tempbV[4], temps2[4], temps[4]);
                RestoreSetting<int>(foutext, tempbL[5], tempbO[5], tempbV[5], temps2[5], temps[5]);
                RestoreSetting<byte>(flmtaction, tempbL[6], tempbO[6], tempbV[6], temps2[6], tempa);
            }

            return false;
        }

        return true;
    }

    /// <summary>
    /// Applies the checked fields to every policy in the domain except the current one. It returns
    /// true only when all of them succeed, and it outputs the success count, the number attempted
    /// and the names of failed policies in fs. fs is cleared first, so the caller's list holds only
    /// this run's failures.
    /// </summary>
    private bool SaveAllQuotaLimits(out int count, out int allcount, List<string> fs, TorlaNorDomainXML obj)
    {
        count = 0;
        allcount = 0;
        if (obj == null || fs == null)
        {
            return false;
        }

        fs.Clear();

        // The query matches on all fields from the beginning with an empty string. The list it
        // returns is taken as the full set of policies to update.
        List<TorlaNorGroupPolicy> gps = obj.GetGroupPolicy(
            TorlaNorDomainBase.GetGroupPolicyBy.AllFields,
            TorlaNorDomainBase.MatchingCondition.Beginning, "");

        int total = gps.Count;
        for (int i = 0; i < gps.Count; i++)
        {
            // The current policy is compared without regard to case. It is skipped because the
            // caller has already saved it, and it is removed from the total. For example, 5
            // policies including the current one give a total of 4.
            if (ViewState["gpName"] != null && gps[i].GroupPolicyName.Equals(
                ViewState["gpName"].ToString(), StringComparison.OrdinalIgnoreCase))
            {
                total--;
                continue;
            }

            // A policy with no apply box checked still counts as a success, because the overload
            // returns true without saving.
            if (SaveQuotaLimits(gps[i]))
            {
                count++;
            }
            else
            {
                fs.Add(gps[i].GroupPolicyName);
            }
        }

        allcount = total;

        // Continuing the example, 3 successes against a total of 4 returns false with one name in
        // fs. A domain holding only the current policy gives 0 of 0 and returns true.
        if (count == total)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Builds one of four messages from two results: the named policy's save and the current
    /// policy's save held in currStatus. Unlike the SaveAll and SaveCurrent1 paths, currStatus is
    /// left as it is.
    /// </summary>
    private void SaveQuotaLimitsAjax(TorlaNorDomainXML obj, string gpname)
    {
        if (SaveQuotaLimits(obj, gpname))
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
                return;
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "<br/>" +
                     Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" +
                     Resources.Translation.SucMsgSelectedGroupUpdate + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtGroupUpdate + "<br/>" +
                    Resources.Translation.ErrMsgSelectedGroupUpdateFailed + "\");");
                return;
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");");
            }
        }
    }

    private void SaveSelectedQuotaLimitsAjax(TorlaNorDomainXML obj, string arg)
    {
        int count = 0;
        // Names are split on commas with no trimming. An empty entry, as in "a,,b", reaches
        // SaveQuotaLimits as an empty name, returns false and is listed as a failure.
        string[] gps = arg.Split(",".ToCharArray());
        List<string> fs = new List<string>();

        for (int i = 0; i < gps.Length; i++)
        {
            if (SaveQuotaLimits(obj, gps[i]))
            {
                count++;
            }
            else
            {
                // Failed names come from the client, so they are encoded before being placed
                // inside the script string below.
                fs.Add(EncodeForScript(gps[i]));
            }
        }

        // Success needs every listed name to save. For "a,b" with only b saved, count is 1 of 2
        // and the failure list names a.
        if (count == gps.Length)
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
                return;
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "<br/>" +
                     Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" +
                     Resources.Translation.SucMsgSelectedGroupUpdate + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtGroupUpdate + "<br/>" +
                    WebAdmin_Utility.BuildFailList(fs, "group policies") + "\");");
                return;
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "<br/>" +
                     Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" +
                     WebAdmin_Utility.BuildFailList(fs, "group policies") + "\");");
            }
        }
    }

    /// <summary>
    /// HTML-encodes first, then escapes the result for a JavaScript string. The literal in the
    /// double-quoted script therefore decodes to HTML-encoded text next to the &lt;br/&gt; markup
    /// in the message.
    /// </summary>
    private static string EncodeForScript(string text)
    {
        return HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(text));
    }

    /// <summary>
    /// Reports the save-all result together with the current policy's result through ShowError. It
    /// resets currStatus after reporting a successful current save so a later request does not
    /// reuse it.
    /// </summary>
    private void SaveAllQuotaLimitsAjax(TorlaNorDomainXML obj)
    {
        int allcount, count;
        List<string> fs = new List<string>();

        // allcount and count are filled but not used in any message. Only the boolean result and
        // the fail list shape the text.
        if (SaveAllQuotaLimits(out count, out allcount, fs, obj))
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
                return;
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "<br/>" +
                     Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgAllGroupUpdate + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtGroupUpdate + "<br/>" +
                    WebAdmin_Utility.BuildFailList(fs, "group policies") + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtGroupUpdateFailed + "<br/>" +
                     Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" +
                     WebAdmin_Utility.BuildFailList(fs, "group policies") + "\");");
            }
        }
    }

    /// <summary>
    /// Copies one setting-info control's choices into a field: reset to defval when the default box
    /// is checked, otherwise copy the override flag and visibility. The value is written only when
    /// the control's OverridingOrInheriting is true. All callers pass 0 as defval. Exceptions go to
    /// the caller's rollback.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            // A locked field is not changed before DoLocking. If the field was already unlocked,
            // the edit is applied here first, before DoLocking can lock it.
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

            // DoLocking may lock or unlock the field according to the control. The block below
            // repeats the edit so that a field unlocked here still receives it. For example, a
            // locked field being unlocked skips the first block and is changed by the second.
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
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Puts a field back to its snapshot, handling the change in lock state. If it was locked
    /// before and is unlocked now, values are restored and it is locked again with the original
    /// LockedBy. If it was unlocked and is locked now, it is unlocked as the current user and then
    /// restored if the unlock took effect. If it was unlocked and still is, it is just restored. A
    /// field locked both before and now is left as it is.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp)
    {
        try
        {
            string username = this.Page.User.Identity.Name;

            if (locked && !s.Locked)
            {
                s.OverridingOrInheriting = ooi;
                s.Visible = visible;

                // The value is written back only when the snapshot's override flag is set.
                // Otherwise only the flag and visibility are restored.
                if (ooi)
                {
                    s.SettingValue = tmp;
                }

                WebAdmin_Utility.Lock(s, lockedby);
            }

            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock(s, username);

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

            // After a successful unlock in the previous block, this condition is also true, so the
            // same values are written a second time with the same result.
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
}
