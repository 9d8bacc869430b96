/*
 * Lets an administrator edit one existing SSL rule (IP, port and certificate) for the POP3, IMAP
 * or SMTP server. The first request reads the rule's position and protocol from the query string
 * and keeps them in ViewState for later postbacks. The rule list itself lives in session under a
 * separate key for each protocol. SetData copies the chosen entry into the controls. SaveData
 * checks the form, fills a fresh default rule from the config manager and puts it back at the same
 * list position. Results reach the client as script calls queued on RadAjaxManager1.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using TaldaTec.TorlaNor;
using TaldaTec.TorlaNor.Config;
using Resources;
using System.Web.UI.HtmlControls;

public partial class WebAdmin_Setting_EditSSLConfig : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    #region Event Handlers

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Both values go into ViewState because SetData and SaveData read them from there, not
            // from the query string.
            String index = Request.QueryString["index"];
            String type = Request.QueryString["type"];

            // Save view state.
            ViewState["index"] = index;
            ViewState["type"] = type;

            // Load all ip addresses.
            WebAdmin_Setting.LoadHostAddresses(DropDownIP);

            //Load all avaliable SSL certificates.
            WebAdmin_Setting.LoadSSLCertificate(DropDownCert);

            //Retrieve data from session.
            SetData();
        }
    }

    /// <summary>
    /// Fills the IP list, port box and certificate list from the session entry at the stored index.
    /// The type picks the session key, and an unknown type leaves sslList null, so the method
    /// returns and the controls keep what Page_Load loaded.
    /// </summary>
    private void SetData()
    {
        if (ViewState["index"] == null)
            return;

        // Any failure here, such as a non-numeric or out-of-range index or a missing dictionary
        // key, is swallowed, so the form just shows whatever was set before the failing step.
        try
        {
            // Get target server
            List<TorlaNorSettingField<Dictionary<string, object>>> sslList = null;

            String type = ViewState["type"].ToString();

            if (type.Equals("pop3", StringComparison.OrdinalIgnoreCase))
                sslList = Session["POP3ServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;

            else if (type.Equals("imap", StringComparison.OrdinalIgnoreCase))
                sslList = Session["IMAPServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;

            else if (type.Equals("smtp", StringComparison.OrdinalIgnoreCase))
                sslList = Session["SMTPServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;

            if (sslList == null)
                return;

            String index = ViewState["index"].ToString();
            int _index = Convert.ToInt32(index);
            TorlaNorSettingField<Dictionary<string, object>> value = sslList[_index];

            if (value == null)
                return;

            // Each rule is a dictionary of named sub-fields, and SaveData reads the same keys, so
            // the names must stay in step.
            TorlaNorSettingField<string> ip = value.EffectiveValue["SSL Config Rule IP"]
                as TorlaNorSettingField<string>;
            TorlaNorSettingField<UInt16> port = value.EffectiveValue["SSL Config Rule Port"]
                as TorlaNorSettingField<UInt16>;
            TorlaNorSettingField<string> cert = value.EffectiveValue["SSL Config Rule Certificate"]
                as TorlaNorSettingField<string>;


            sdesc1.SetDescription<string>(ip);
            sdesc2.SetDescription<UInt16>(port);
            sdesc3.SetDescription<string>(cert);

            DropDownIP.Text = ip.EffectiveValue;
            txtport.Text = port.EffectiveValue.ToString();

            // Select Certificate.
            int i = DropDownCert.Items.FindItemIndexByValue(cert.EffectiveValue, true);
            DropDownCert.SelectedIndex = i;
        }
        catch (Exception)
        {
        }
    }

    #endregion

    #region Button Events

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    /// <summary>
    /// Save ip/port/certificate mappings.
    /// </summary>
    private void  SaveData()
    {
        // Only validators in group gu are checked, and if any fails the method stops without
        // sending a script.
        Validate("gu");
        if (!IsValid) return;

        // Without both ViewState values there is no entry to replace, so an error script is sent
        // directly.
        if (ViewState["index"] == null || ViewState["type"] == null)
		{
            RadAjaxManager1.ResponseScripts.Add("ShowError('"+ Translation.ErrMsgUpdatedFailed +"');");
			return;
        }
        // Every failure below is thrown as an exception whose message the catch turns into a
        // ShowError script; the session list is only changed at the final assignment, so a failed
        // save leaves it as it was.
        try
        {
            // Get target server.
            List<TorlaNorSettingField<Dictionary<string, object>>> sslList = null;

            // Get the most recent version of values out from config manager.
            TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
            if (cm == null)
                throw new Exception(Translation.ErrMsgUpdatedFailed);

            String index = ViewState["index"].ToString();
            int _index = Convert.ToInt32(index);

            // Default value to be target on session state.
            TorlaNorSettingField<Dictionary<string, object>> dvalue = null;

            // The type picks both the session list and a new default rule for the same protocol
            // from GetSSLConfig; that default becomes the replacement entry.
            String type = ViewState["type"].ToString();
            if (type.Equals("pop3", StringComparison.OrdinalIgnoreCase))
            {
                sslList = Session["POP3ServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
                dvalue = cm.Settings.GetSSLConfig(TorlaNorSettings.SSL_PROTOCOL.POP3);
            }
            else if (type.Equals("imap", StringComparison.OrdinalIgnoreCase))
            {
                sslList = Session["IMAPServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
                dvalue = cm.Settings.GetSSLConfig(TorlaNorSettings.SSL_PROTOCOL.IMAP);
            }
            else if (type.Equals("smtp", StringComparison.OrdinalIgnoreCase))
            {
                sslList = Session["SMTPServerSSL"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
                dvalue = cm.Settings.GetSSLConfig(TorlaNorSettings.SSL_PROTOCOL.SMTP);
            }
            else
                throw new Exception(Translation.ErrMsgUpdatedFailed);

            if (sslList == null)
                throw new Exception(Translation.ErrMsgUpdatedFailed);

            // A stale index makes the list indexer throw ArgumentOutOfRangeException, which also
            // ends in ShowError.
            if (sslList[_index] == null)
                throw new Exception(Translation.ExceptionSSLConfigurationNotFound);

            // Check whether the ip and port pair has existed.
            TorlaNorSettingField<string> ipfield = sslList[_index].EffectiveValue["SSL Config Rule IP"]
                as TorlaNorSettingField<string>;
            TorlaNorSettingField<UInt16> portfield = sslList[_index].EffectiveValue["SSL Config Rule Port"]
                as TorlaNorSettingField<UInt16>;

            // Skip check if value isn't changed.
            if (ipfield.EffectiveValue == null || string.IsNullOrEmpty(txtport.Text) || portfield == null ||
                    !ipfield.EffectiveValue.Trim().Equals(DropDownIP.Text.Trim(), StringComparison.OrdinalIgnoreCase)
                    || Convert.ToUInt16(txtport.Text) != portfield.EffectiveValue)
                if(sslList.Exists(delegate(
                TorlaNorSettingField<Dictionary<string, object>> e)
                {
                    if (e != null)
                    {
                        TorlaNorSettingField<string> ipffield = e.EffectiveValue["SSL Config Rule IP"]
                             as TorlaNorSettingField<string>;

                        TorlaNorSettingField<UInt16> portffield = e.EffectiveValue["SSL Config Rule Port"]
                            as TorlaNorSettingField<UInt16>;

                        // Entries match on trimmed, case-insensitive IP, and the port is compared
                        // only when both the port box and the entry's port field are set, so a
                        // blank port matches any rule on that IP.
                        if (ipffield != null && !string.IsNullOrEmpty(ipffield.EffectiveValue))
                            if(string.IsNullOrEmpty(txtport.Text))
                                return ipffield.EffectiveValue.Trim().Equals(DropDownIP.Text.Trim(),
                                    StringComparison.OrdinalIgnoreCase);
                            else if(portffield!= null)
                                return ipffield.EffectiveValue.Trim().Equals(DropDownIP.Text.Trim(),
                                    StringComparison.OrdinalIgnoreCase) &&
                                    Convert.ToUInt16(txtport.Text) == portffield.EffectiveValue;
                            else
                                return ipffield.EffectiveValue.Trim().Equals(DropDownIP.Text.Trim(),
                                    StringComparison.OrdinalIgnoreCase);
                    }
                    // Null entries and entries without an IP never count as duplicates.
                    return false;
                }))
                throw new Exception(Translation.ExceptionIPAddressAndPortAlreadyExist);

            TorlaNorSettingField<string> ip = dvalue.EffectiveValue["SSL Config Rule IP"]
                as TorlaNorSettingField<string>;
            TorlaNorSettingField<UInt16> port = dvalue.EffectiveValue["SSL Config Rule Port"]
                as TorlaNorSettingField<UInt16>;
            TorlaNorSettingField<string> cert = dvalue.EffectiveValue["SSL Config Rule Certificate"]
                as TorlaNorSettingField<string>;

            // The form values go into the fresh default's sub-fields, not into the old entry.
            ip.SettingValue = DropDownIP.Text.Trim();
            // A blank port box keeps the default's port instead of failing in Convert.ToUInt16.
            port.SettingValue = string.IsNullOrEmpty(txtport.Text) ? port.SettingValue : Convert.ToUInt16(txtport.Text);
            cert.SettingValue = DropDownCert.Text.Trim();

            sslList[_index] = dvalue;

            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }
        catch (Exception ex)
        {
            // The exception text passes through WebAdmin_Utility.FormatMessage before being placed
            // inside a double-quoted ShowError call.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    #endregion
}
