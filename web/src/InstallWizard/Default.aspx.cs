/*
 * Runs a first-run setup page for the configuration held by WebAdmin_Config.ConfigManager. On the
 * first load it fills the path boxes from the stored settings, and it sends the user to the login
 * page once an admin password is set. A "Save" AJAX request validates group "gu" and snapshots
 * eight settings. It then writes the password, relay, trusted IPs, paths, default domain and host
 * name, saves the settings and adds the domain. If a step throws, every snapshotted value is
 * written back and the failure panel shows the message; panel_6 is shown in both cases.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.Expressions;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;

public partial class _Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only on the first request, so a postback does not overwrite what the user typed into the
        // text boxes.
        if (!IsPostBack)
        {
            SetData();       
        }
    }
    private void SetData()
    {
        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;

        // With no config manager there is nothing to prefill, and the boxes stay as the markup
        // left them.
        if (cm == null)
        {
            return;
        }

        string key = WebAdmin_Config.GetLicenseKey();

        if (!string.IsNullOrEmpty(key))
        {
            this.txtkey.Text = key;
        }

        TorlaNorSettingField<string> adminpass = cm.Settings.GetSettingField<string>("Misc Admin Password");

        // A non-empty effective admin password marks the install as finished. Redirect with
        // endResponse true ends the request, so the path boxes below are never filled.
        if (!string.IsNullOrEmpty(adminpass.EffectiveValue))
        {
            Response.Redirect("~/Login.aspx", true);
        }

        TorlaNorSettingField<string> mailbox = cm.Settings.GetSettingField<string>("Storage Engine Path");
        TorlaNorSettingField<string> spool = cm.Settings.GetSettingField<string>("SMTP Server Spool Path");
        TorlaNorSettingField<string> log = cm.Settings.GetSettingField<string>("Logging Logs Path");

        // The bare default folder name is shown as an absolute path under the service directory: a
        // service directory C:\Svc gives C:\Svc\Mailbox. Any other value is shown exactly as
        // stored. The two blocks below follow the same rule.
        if (mailbox.EffectiveValue == "Mailbox")
        {
            this.txtmailbox.Text = System.IO.Path.Combine(cm.TorlaNorServiceDirectory, mailbox.EffectiveValue);
        }
        else
        {
            this.txtmailbox.Text = mailbox.EffectiveValue;
        }

        if (spool.EffectiveValue == "SMTPQueue")
        {
            this.txtsmtpqueue.Text = System.IO.Path.Combine(cm.TorlaNorServiceDirectory, spool.EffectiveValue);
        }
        else
        {
            this.txtsmtpqueue.Text = spool.EffectiveValue;
        }

        if (log.EffectiveValue == "Logs")
        {
            this.txtlog.Text = System.IO.Path.Combine(cm.TorlaNorServiceDirectory, log.EffectiveValue);
        }
        else
        {
            this.txtlog.Text = log.EffectiveValue;
        }

    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {

        // Empty arguments are ignored, and arguments other than "Save" fall through the switch
        // with no effect.
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }
        
        switch (e.Argument)
        {
            case "Save":
                // Runs only the validators in group "gu"; IsValid then reflects just those, and a
                // failure returns without saving.
                Validate("gu");

                if (!IsValid)
                {
                    return;
                }

                Save();
                break;
        }
    }

    private void Save()
    {
        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;

        // Even without a config manager the page still moves to the final panel, but with the
        // failure section showing the not-found message.
        if (cm == null)
        {
            ShowActivatePanel();

            s6header.Visible = false;
            tableSuccess.Visible = false;
            activateBtnPanel.Visible = false;
            panelFail.Visible = true;
            lblerror.Text = Resources.Translation.ExceptionConfigureNotFound;

            return;
        }

        TorlaNorSettingField<string> adminpass = cm.Settings.GetSettingField<string>("Misc Admin Password");
        TorlaNorSettingField<string> defaultdm = cm.Settings.GetSettingField<string>("Misc Default Domain");
        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> relay = cm.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SMTP Relay");
        TorlaNorSettingFieldIPRange iprange = cm.Settings.GetSettingField<TorlaNorIPRange, TorlaNorSettingFieldIPRange>("Security Trusted IP");
        TorlaNorSettingField<string> mailbox = cm.Settings.GetSettingField<string>("Storage Engine Path");
        TorlaNorSettingField<string> spool = cm.Settings.GetSettingField<string>("SMTP Server Spool Path");
        TorlaNorSettingField<string> log = cm.Settings.GetSettingField<string>("Logging Logs Path");
        TorlaNorSettingField<string> hname = cm.Settings.GetSettingField<string>("Misc Host Name");

        // Same guard as in SetData, so a later save cannot replace an existing password. The
        // return is never reached after Redirect ends the request.
        if (!string.IsNullOrEmpty(adminpass.EffectiveValue))
        {
            Response.Redirect("~/Login.aspx", true);
            return;
        }

        #region BackUp
        // Snapshots are taken before anything changes so the catch block can restore them. Strings
        // keep SettingValue, the field's own value, while relay and trusted IPs copy
        // EffectiveValue.
        string adminpasstmp = adminpass.SettingValue;
        string defaultdmtmp = defaultdm.SettingValue;
        // The lists are only sized here; they are filled at the top of the try block.
        List<TorlaNorSettingField<Dictionary<string, object>>> relaytmp = new List<TorlaNorSettingField<Dictionary<string, object>>>(relay.EffectiveValue.Count);
        List<string> iprangetmp = new List<string>(iprange.EffectiveValue.TrustedIPs.Count);
        string mailboxtmp = mailbox.SettingValue;
        string spooltmp = spool.SettingValue;
        string logtmp = log.SettingValue;
        string hnametmp = hname.SettingValue;
        #endregion

        try
        {
            relaytmp.AddRange(relay.EffectiveValue);
            iprangetmp.AddRange(iprange.EffectiveValue.TrustedIPs);

            string adminPass = txtpwd.Text;

            // The password is written first. If a later step throws, the catch restores it from
            // adminpasstmp like every other field.
            cm.SetAdminPassword(adminPass);

            List<TorlaNorSettingField<Dictionary<string, object>>> msfLs = new List<TorlaNorSettingField<Dictionary<string, object>>>();

            // Builds one relay entry with domain "*", option 2 and the DNS list parsed from
            // txtdns. Because msfLs holds only this entry, it replaces every earlier relay entry.
            TorlaNorSettingField<Dictionary<string, object>> msf = cm.Settings.GetSMTPRelay();

            TorlaNorSettingField<string> domain = msf.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<byte> relayOption = msf.EffectiveValue["SMTP Relay Option"] as TorlaNorSettingField<byte>;
            TorlaNorSettingField<List<string>> dnsIPs = msf.EffectiveValue["SMTP Relay DNS List"] as TorlaNorSettingField<List<string>>;

            domain.SettingValue = "*";
            relayOption.SettingValue = 2;
            dnsIPs.SettingValue = WebAdmin_Setting.GetStringList(txtdns.Text);

            msfLs.Add(msf);

            List<string> ips = GetTrustedIPs(this.txtiplist.Text);

            // Each ChangeSetting writes only when OverridingOrInheriting is true; otherwise that
            // field keeps its old value.
            ChangeSetting(defaultdm, txtdmname.Text.Trim());
            ChangeSetting(relay, msfLs);
            ChangeSetting(iprange, ips);
            ChangeSetting(mailbox, txtmailbox.Text.Trim());
            ChangeSetting(spool, txtsmtpqueue.Text.Trim());
            ChangeSetting(log, txtlog.Text.Trim());

            string hostname = WebAdmin_Setting.GetServerHostName();

            // Host name is the server name plus the default domain: "mail" and "example.com" give
            // "mail.example.com". It reads defaultdm.SettingValue, which holds the new domain only
            // if the write above happened.
            if (!string.IsNullOrEmpty(hostname))
            {
                hostname = string.Format("{0}.{1}", hostname, defaultdm.SettingValue);

                ChangeSetting(hname, hostname);
            }

            // Settings are saved before the domain is added. A domain failure therefore comes
            // after the save, and the catch restores the fields in memory without calling Save
            // again.
            bool isSaveSettingSuccess = cm.Settings.Save();
            string err;
            bool isAddDomainSuccess = WebAdmin_DomainXML.AddDomain(txtdmname.Text.Trim(), out err);

            // Success when both calls succeed, or when the settings saved and AddDomain failed
            // without returning any error text.
            if (isSaveSettingSuccess && isAddDomainSuccess || (isSaveSettingSuccess && !isAddDomainSuccess && string.IsNullOrEmpty(err)))
            {
                panelFail.Visible = false;

                this.s6header.Visible = true;
                tableSuccess.Visible = true;
                activateBtnPanel.Visible = true;
            }
            else if(!string.IsNullOrEmpty(err))
            {
                // The license domain-limit message, matched as a case-insensitive substring, is
                // still treated as success.
                if(err.IndexOf("You have reached the limit of number of domains supported by the license.", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    panelFail.Visible = false;

                    this.s6header.Visible = true;
                    tableSuccess.Visible = true;
                    activateBtnPanel.Visible = true;
                }
                else
                {
                    // Thrown into the catch below, so the restore and the failure panel are
                    // handled in one place.
                    throw new Exception(Resources.Translation.ExceptionDefaultDomainFail + "<br/>" + err);
                }
            }
            else
            {
                // Reached when the settings save failed and AddDomain gave no error text.
                throw new Exception(Resources.Translation.ExceptionAnError);
            }
        }
        catch (Exception ex)
        {
            #region Restore Setting
            // All eight fields are restored even if the failure came before they were changed.
            // Each RestoreSetting swallows its own exception, so one failing restore does not stop
            // the rest.
            RestoreSetting(adminpass, adminpasstmp);
            RestoreSetting(defaultdm, defaultdmtmp);
            RestoreSetting(relay, relaytmp);
            RestoreSetting(iprange, iprangetmp);
            RestoreSetting(mailbox, mailboxtmp);
            RestoreSetting(spool, spooltmp);
            RestoreSetting(log, logtmp);
            RestoreSetting(hname, hnametmp);
            #endregion

            s6header.Visible = false;
            tableSuccess.Visible = false;
            activateBtnPanel.Visible = false;
            panelFail.Visible = true;
            // The message goes through FormatMessage; the default-domain error built above
            // contains "<br/>".
            lblerror.Text = WebAdmin_Utility.FormatMessage(ex.Message);
        }

        ShowActivatePanel();
    }

    /// <summary>
    /// Writes val only when the field is overriding or inheriting. Exceptions are rethrown to
    /// Save's catch.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, T val)
    {
        try
        {
            if (s.OverridingOrInheriting)
            {
                s.SettingValue = val;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// A null list leaves the relay setting untouched.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> s, List<TorlaNorSettingField<Dictionary<string, object>>> ls)
    {
        try
        {
            if (s.OverridingOrInheriting && ls != null)
            {
                s.SettingValue = ls;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    private void ChangeSetting(TorlaNorSettingFieldIPRange s, List<string> ls)
    {
        try
        {
            if (s.OverridingOrInheriting && ls != null)
            {
                s.SettingValue.Clear();

                TorlaNorIPRange r = new TorlaNorIPRange();
                string[] arr;

                foreach (string str in ls)
                {
                    if (str.Contains("-"))
                    {
                        arr = str.Split('-');

                        if (arr != null && arr.Length == 2)
                        {
                            r.AddRange(arr[0].Trim(), arr[1].Trim());
                        }
                    }
                    else
                    {
                        r.Add(str);
                    }
                }

                s.SettingValue = r;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Unlike ChangeSetting this writes without checking OverridingOrInheriting, and it ignores any
    /// failure.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, T tmp)
    {
        try
        {
            s.SettingValue = tmp;
        }
        catch { }
    }

    private void RestoreSetting(TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> s, List<TorlaNorSettingField<Dictionary<string, object>>> tmp)
    {
        try
        {
            s.SettingValue = tmp;
        }
        catch { }
    }

    /// <summary>
    /// Rebuilds the range from the snapshot strings, using the same dash parsing as the IP
    /// ChangeSetting.
    /// </summary>
    private void RestoreSetting(TorlaNorSettingFieldIPRange s, List<string> tmp)
    {
        try
        {
            s.SettingValue.Clear();

            TorlaNorIPRange r = new TorlaNorIPRange();
            string[] arr;

            foreach (string str in tmp)
            {
                if (str.Contains("-"))
                {
                    arr = str.Split('-');

                    if (arr != null && arr.Length == 2)
                    {
                        r.AddRange(arr[0].Trim(), arr[1].Trim());
                    }
                }
                else
                {
                    r.Add(str);
                }
            }

            s.SettingValue = r;
        }
        catch
        {
        }
    }

    /// <summary>
    /// Splits on a comma plus any following whitespace, skips blank entries, and adds each trimmed
    /// entry unless it is already in the list. For example, "a, b,a" gives ["a","b"].
    /// </summary>
    private List<string> GetTrustedIPs(string s)
    {
        List<string> ls = new List<string>();

        if (string.IsNullOrEmpty(s))
        {
            return ls;
        }

        string[] arr = Regex.Split(s, @",\s*");

        if (arr != null)
        {
            for (int i = 0; i < arr.Length; i++)
            {
                if (string.IsNullOrEmpty(arr[i]) || string.IsNullOrEmpty(arr[i].Trim()))
                {
                    continue;
                }

                if (!ls.Exists(delegate(string str)
                {
                    if (str == null)
                    {
                        return (false);
                    }

                    if (str.Contains("-") && arr[i].Contains("-"))
                    {
                        string[] lowerUpper = str.Split('-');
                        string[] nextLowerUpper = arr[i].Split('-');

                        if (lowerUpper != null && lowerUpper.Length == 2 && nextLowerUpper != null && nextLowerUpper.Length == 2
                            && lowerUpper[0].Trim() == nextLowerUpper[0].Trim() && lowerUpper[1].Trim() == nextLowerUpper[1].Trim())
                        {
                            return (true);
                        }
                    }
                    else
                    {
                        return (str.Trim() == arr[i].Trim());
                    }

                    return (false);
                }
                ))
                {
                    ls.Add(arr[i].Trim());
                }
            }

            return ls;
        }

        return ls;
    }

    /// <summary>
    /// Hides panels 1 to 5 and 7 and shows panel 6 through the inline display style. This is
    /// separate from the Visible flags set in Save.
    /// </summary>
    private void ShowActivatePanel()
    {
        string str = "none";
        panel_1.Style["display"] = str;
        panel_2.Style["display"] = str;
        panel_3.Style["display"] = str;
        panel_4.Style["display"] = str;
        panel_5.Style["display"] = str;
        panel_7.Style["display"] = str;
        str = "block";
        panel_6.Style["display"] = str;
    }
}
