using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_User_Setting_Permission : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            string acc = Request.QueryString["accName"];
            ViewState["domain"] = domain;
            ViewState["accountName"] = acc;
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
                Response.Redirect("~/Logout.aspx", true);
            SetData();
        }
    }
    // The low two bits of a permission pick the radio option (none, own domain, other domains,
    // both); bit 4 and bit 8 are the two check boxes.
    private static int OptionIndex(int option)
    {
        if ((option & 3) == 3)
            return 3;
        if ((option & 1) == 1)
            return 1;
        if ((option & 2) == 2)
            return 2;
        return 0;
    }
    private void SetData()
    {
        if (ViewState["domain"] == null || ViewState["accountName"] == null)
            return;
        TorlaNorUser user = WebAdmin_Users.GetUser(ViewState["domain"].ToString(), ViewState["accountName"].ToString());
        if (user == null)
            return;
        TorlaNorSettingField<byte> permissionSending = user.Settings.GetSettingField<byte>("Permission Sending");
        TorlaNorSettingField<byte> permissionReceiving = user.Settings.GetSettingField<byte>("Permission Receiving");
        TorlaNorSettingFieldStringList permissionSendingCustomAddresses = user.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Sending Custom Addresses");
        TorlaNorSettingFieldStringList permissionReceivingCustomAddresses = user.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Receiving Custom Addresses");

        int sendingOption = permissionSending.EffectiveValue;
        RadioSendingOption.SelectedIndex = OptionIndex(sendingOption);
        chks1.Checked = (sendingOption & 4) != 0;
        chks1_hiddeninp.Value = chks1.Checked ? "checked" : null;
        chks2.Checked = (sendingOption & 8) != 0;
        chks2_hiddeninp.Value = chks2.Checked ? "checked" : null;
        RadioSendingOption.Enabled = !permissionSending.Locked && permissionSending.OverridingOrInheriting;
        chks1.Disabled = permissionSending.Locked || !permissionSending.OverridingOrInheriting;
        chks2.Disabled = permissionSending.Locked || !permissionSending.OverridingOrInheriting;

        int receivingOption = permissionReceiving.EffectiveValue;
        RadioReceivingOption.SelectedIndex = OptionIndex(receivingOption);
        chkr1.Checked = (receivingOption & 4) != 0;
        chkr1_hiddeninp.Value = chkr1.Checked ? "checked" : null;
        chkr2.Checked = (receivingOption & 8) != 0;
        chkr2_hiddeninp.Value = chkr2.Checked ? "checked" : null;
        RadioReceivingOption.Enabled = !permissionReceiving.Locked && permissionReceiving.OverridingOrInheriting;
        chkr1.Disabled = permissionReceiving.Locked || !permissionReceiving.OverridingOrInheriting;
        chkr2.Disabled = permissionReceiving.Locked || !permissionReceiving.OverridingOrInheriting;

        // A custom address box is editable only while its bit-8 option is ticked.
        txtsendopt.Text = WebAdmin_Setting.GetStringsByNewLine(permissionSendingCustomAddresses.EffectiveValue);
        txtsendopt.Enabled = chks2.Checked && !permissionSendingCustomAddresses.Locked && permissionSendingCustomAddresses.OverridingOrInheriting;
        txtrecvopt.Text = WebAdmin_Setting.GetStringsByNewLine(permissionReceivingCustomAddresses.EffectiveValue);
        txtrecvopt.Enabled = chkr2.Checked && !permissionReceivingCustomAddresses.Locked && permissionReceivingCustomAddresses.OverridingOrInheriting;

        sinfo11.SetSetting<byte>(permissionSending);
        sinfo11.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(permissionSending, Page.User.Identity.Name);
        sinfo12.SetSetting<byte>(permissionReceiving);
        sinfo12.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(permissionReceiving, Page.User.Identity.Name);
        sinfo13.SetSetting<List<string>>(permissionSendingCustomAddresses);
        sinfo13.EnableLock = WebAdmin_Utility.CanAccessLock<List<string>>(permissionSendingCustomAddresses, Page.User.Identity.Name);
        sinfo14.SetSetting<List<string>>(permissionReceivingCustomAddresses);
        sinfo14.EnableLock = WebAdmin_Utility.CanAccessLock<List<string>>(permissionReceivingCustomAddresses, Page.User.Identity.Name);
    }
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
        if (e.Argument == "SaveCurrent1")
        {
            SavePermission(obj);
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
        }
        if (e.Argument == "SaveCurrent2")
            SavePermission(obj);
        else
            SetData();
    }
    private void SavePermission(TorlaNorDomainXML obj)
    {
        TorlaNorUser user = ViewState["accountName"] == null ? null : obj.GetUser(ViewState["accountName"].ToString());
        if (user == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionUserNotFound;
            return;
        }
        TorlaNorSettingField<byte> permissionSending = user.Settings.GetSettingField<byte>("Permission Sending");
        TorlaNorSettingField<byte> permissionReceiving = user.Settings.GetSettingField<byte>("Permission Receiving");
        TorlaNorSettingFieldStringList permissionSendingCustomAddresses = user.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Sending Custom Addresses");
        TorlaNorSettingFieldStringList permissionReceivingCustomAddresses = user.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Receiving Custom Addresses");

        byte oldSending = permissionSending.SettingValue;
        byte oldReceiving = permissionReceiving.SettingValue;
        List<string> oldSendingAddresses = new List<string>(permissionSendingCustomAddresses.SettingValue);
        List<string> oldReceivingAddresses = new List<string>(permissionReceivingCustomAddresses.SettingValue);
        bool[] oldOOIs = new bool[] { permissionSending.OverridingOrInheriting, permissionReceiving.OverridingOrInheriting, permissionSendingCustomAddresses.OverridingOrInheriting, permissionReceivingCustomAddresses.OverridingOrInheriting };
        bool[] oldLocks = new bool[] { permissionSending.Locked, permissionReceiving.Locked, permissionSendingCustomAddresses.Locked, permissionReceivingCustomAddresses.Locked };
        bool[] oldVisibles = new bool[] { permissionSending.Visible, permissionReceiving.Visible, permissionSendingCustomAddresses.Visible, permissionReceivingCustomAddresses.Visible };
        string[] oldLockedBys = new string[] { permissionSending.LockedBy, permissionReceiving.LockedBy, permissionSendingCustomAddresses.LockedBy, permissionReceivingCustomAddresses.LockedBy };
        try
        {
            // The radio index is the low two bits; the check boxes add 4 and 8.
            byte sendingValue = (byte)RadioSendingOption.SelectedIndex;
            byte receivingValue = (byte)RadioReceivingOption.SelectedIndex;
            if (chks1_hiddeninp.Value == "checked")
                sendingValue += 4;
            if (chks2_hiddeninp.Value == "checked")
                sendingValue += 8;
            if (chkr1_hiddeninp.Value == "checked")
                receivingValue += 4;
            if (chkr2_hiddeninp.Value == "checked")
                receivingValue += 8;
            WebAdmin_Utility.ChangeSetting<byte>(permissionSending, sinfo11, sendingValue, 3);
            WebAdmin_Utility.ChangeSetting<byte>(permissionReceiving, sinfo12, receivingValue, 3);
            WebAdmin_Utility.ChangeSetting<List<string>>(permissionSendingCustomAddresses, sinfo13, WebAdmin_Setting.GetStringListByNewLine(txtsendopt.Text), new List<string>());
            WebAdmin_Utility.ChangeSetting<List<string>>(permissionReceivingCustomAddresses, sinfo14, WebAdmin_Setting.GetStringListByNewLine(txtrecvopt.Text), new List<string>());
            if (user.Settings.Save())
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
                throw new Exception(Resources.Translation.ExceptionFileOperation);
        }
        catch (Exception ex)
        {
            WebAdmin_Utility.RestoreSetting<byte>(permissionSending, oldLocks[0], oldOOIs[0], oldVisibles[0], oldLockedBys[0], oldSending);
            WebAdmin_Utility.RestoreSetting<byte>(permissionReceiving, oldLocks[1], oldOOIs[1], oldVisibles[1], oldLockedBys[1], oldReceiving);
            WebAdmin_Utility.RestoreSetting<List<string>>(permissionSendingCustomAddresses, oldLocks[2], oldOOIs[2], oldVisibles[2], oldLockedBys[2], oldSendingAddresses);
            WebAdmin_Utility.RestoreSetting<List<string>>(permissionReceivingCustomAddresses, oldLocks[3], oldOOIs[3], oldVisibles[3], oldLockedBys[3], oldReceivingAddresses);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }
}
