/*
 * Adds an SSL rule (IP, port and certificate) for POP3, IMAP or SMTP, with the protocol chosen by
 * the query-string type and kept in view state. First load fills the IP and certificate
 * drop-downs. It then reads an SSL config field from the config manager to show descriptions of
 * its three sub-fields and the default port. Save gets a field for the same protocol and refuses
 * an IP and port already in that protocol's session list. Otherwise it fills the field from the
 * controls, appends it to the list and tells the client to close and rebind, or shows the error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Setting_InsertSSLConfig : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string type = Request.QueryString["type"];
            // The type selects both the protocol and the session list key; an unrecognised value
            // leaves the descriptions unset and makes the save fail.
            ViewState["type"] = type;

            WebAdmin_Setting.LoadHostAddresses(DropDownIP);
            WebAdmin_Setting.LoadSSLCertificate(DropDownCert);

            SetDescription();
        }
    }

    private void SetDescription()
    {
        TorlaNorConfigManager mgr = WebAdmin_Config.ConfigManager;
        if (mgr == null || ViewState["type"] == null)
        {
            return;
        }
        string type = ViewState["type"].ToString();
        TorlaNorSettingField<Dictionary<string, object>> sslf = null;
        if (type.Equals("pop3", StringComparison.OrdinalIgnoreCase))
        {
            sslf = mgr.Settings.GetSSLConfig(TorlaNorSettings.SSL_PROTOCOL.POP3);
        }
        else if (type.Equals("imap", StringComparison.OrdinalIgnoreCase))
        {
            sslf = mgr.Settings.GetSSLConfig(TorlaNorSettings.SSL_PROTOCOL.IMAP);
        }
        else if (type.Equals("smtp", StringComparison.OrdinalIgnoreCase))
        {
            sslf = mgr.Settings.GetSSLConfig(TorlaNorSettings.SSL_PROTOCOL.SMTP);
        }
        else
        {
            return;
        }

        // The three sub-fields are looked up by these string keys in the field's dictionary; an
        // `as` cast gives null if the stored type differs.
        TorlaNorSettingField<string> f0 = sslf.EffectiveValue["SSL Config Rule IP"] as TorlaNorSettingField<string>;
        TorlaNorSettingField<ushort> f1 = sslf.EffectiveValue["SSL Config Rule Port"] as TorlaNorSettingField<ushort>;
        TorlaNorSettingField<string> f2 = sslf.EffectiveValue["SSL Config Rule Certificate"] as TorlaNorSettingField<string>;

        sdesc1.SetDescription<string>(f0);
        sdesc2.SetDescription<ushort>(f1);
        sdesc3.SetDescription<string>(f2);

        // The dictionary is cleared only after the sub-fields are captured, so f1 remains usable
        // for the port box below.
        sslf.EffectiveValue.Clear();
        sslf.SettingValue = null;


        // The port box is prefilled with the effective port, so a save normally carries a port
        // unless the user clears it.
        txtport.Text = f1.EffectiveValue.ToString();
    }
   

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {
        // Only validators in the "gu" group run before the save.
        Validate("gu");
        if (!IsValid)
        {
            return;
        }

        try
        {
            if (ViewState["type"] == null)
            {
                throw new Exception(Resources.Translation.ErrMsgSvrAddedFailed);
            }

            List<TorlaNorSettingField<Dictionary<string, object>>> ls = null;
            TorlaNorConfigManager mgr = WebAdmin_Config.ConfigManager;
            if (mgr == null)
            {
                throw new Exception(Resources.Translation.ExceptionConfigureNotFound);
            }
            string type = ViewState["type"].ToString();
            TorlaNorSettingField<Dictionary<string, object>> sslf = null;
            if (type.Equals("pop3", StringComparison.OrdinalIgnoreCase))
            {
                ls = Session["POP3ServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
                sslf = mgr.Settings.GetSSLConfig(TorlaNorSettings.SSL_PROTOCOL.POP3);
            }
            else if (type.Equals("imap", StringComparison.OrdinalIgnoreCase))
            {
                ls = Session["IMAPServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
                sslf = mgr.Settings.GetSSLConfig(TorlaNorSettings.SSL_PROTOCOL.IMAP);
            }
            else if (type.Equals("smtp", StringComparison.OrdinalIgnoreCase))
            {
                ls = Session["SMTPServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
                sslf = mgr.Settings.GetSSLConfig(TorlaNorSettings.SSL_PROTOCOL.SMTP);
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgSvrAddedFailed);
            }

            // If the protocol's list is not in the session, the add fails with the generic
            // message.
            if (ls == null)
            {
                throw new Exception(Resources.Translation.ErrMsgSvrAddedFailed);
            }

            if (ls.Exists(delegate(TorlaNorSettingField<Dictionary<string, object>> e) 
            { 
                if (e != null)
                {
                    TorlaNorSettingField<string> f0 = e.EffectiveValue["SSL Config Rule IP"] as TorlaNorSettingField<string>;
                    TorlaNorSettingField<ushort> f1 = e.EffectiveValue["SSL Config Rule Port"] as TorlaNorSettingField<ushort>;
                    if (f0 != null && !string.IsNullOrEmpty(f0.EffectiveValue))
                    {
                        if (string.IsNullOrEmpty(txtport.Text))
                        {
                            return f0.EffectiveValue.Trim().Equals(DropDownIP.Text.Trim(), StringComparison.OrdinalIgnoreCase);
                        }
                        else if (f1 != null)
                        {
                            // A non-numeric port or one above 65535 throws; the outer catch shows
                            // the message.
                            ushort port = Convert.ToUInt16(txtport.Text);
                            return f0.EffectiveValue.Trim().Equals(DropDownIP.Text.Trim(), StringComparison.OrdinalIgnoreCase) && port == f1.EffectiveValue;
                        }
                        // An entry without a port field is matched on IP alone.
                        return f0.EffectiveValue.Trim().Equals(DropDownIP.Text.Trim(), StringComparison.OrdinalIgnoreCase);
                    }
                }
                return false; 
            }))
            {
                throw new Exception(Resources.Translation.ExceptionIPAddressAndPortAlreadyExist);
            }

            TorlaNorSettingField<string> f0n = sslf.EffectiveValue["SSL Config Rule IP"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<ushort> f1n = sslf.EffectiveValue["SSL Config Rule Port"] as TorlaNorSettingField<ushort>;
            TorlaNorSettingField<string> f2n = sslf.EffectiveValue["SSL Config Rule Certificate"] as TorlaNorSettingField<string>;
            f0n.SettingValue = DropDownIP.Text.Trim();
            // An empty port box keeps the field's existing setting value.
            f1n.SettingValue = string.IsNullOrEmpty(txtport.Text) ? f1n.SettingValue : Convert.ToUInt16(txtport.Text);
            f2n.SettingValue = DropDownCert.Text.Trim();
            // The list is the session's own object, so the appended field is in the session
            // without reassigning it.
            ls.Add(sslf);

            // The client script receives 'navigateToInserted' so it can react to the newly
            // inserted row.
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
        
        
        return;
    }
}
