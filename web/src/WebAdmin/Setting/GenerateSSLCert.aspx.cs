/*
 * Handles an admin page that generates an SSL certificate and records it in the stored settings.
 * On first load it sets the expiry picker to a default date. On submit it builds the certificate
 * details from the form, replaces any existing certificate file with the same name, and asks the
 * certificate manager to generate it. It then writes the name and password into an SSL certificate
 * setting and appends that setting to the "SSL Cert List" setting. Success closes the dialog
 * through a client script, and any error is shown through a client-side error call.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.IO;
using TaldaTec.TorlaNor.CertMgmnt;
using TaldaTec.TorlaNor.Config;
using Resources;


public partial class WebAdmin_Setting_GenerateSSLCert : CommonPage
{
    #region Methods

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first load sets the default, so postbacks keep the date the user picked.
        if (!IsPostBack)
        {
            DateTime dt = DateTime.Now;
            DateTime nextDate = dt.Date.AddYears(10);
            RadDatePicker1.SelectedDate = nextDate;
        }
    }

    protected void cmdgen_Click(Object sender, EventArgs e)
    {
        // Only validators in the "gu" group are checked, and the click stops if any fail.
        Validate("gu");
        if (!IsValid)
            return;

        DateTime dt = DateTime.Now;
        DateTime nextDate = dt.Date.AddYears(10);

        try
        {
            TorlaNorCertManager cMgr = WebAdmin_Config.CertManager;

            if (cMgr == null)
                throw new Exception(Translation.ExceptionSSLCertificateGenerate);

            TorlaNorConfigManager configManager = WebAdmin_Config.ConfigManager;
            if (configManager == null)
                throw new Exception(Translation.ExceptionConfigureNotFound);

            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> sSSLCertList = configManager.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SSL Cert List");
            List<TorlaNorSettingField<Dictionary<string, object>>> sslCerts = sSSLCertList.SettingValue;
            if (sslCerts == null)
                sslCerts = new List<TorlaNorSettingField<Dictionary<string, object>>>();

            TorlaNorCertGenerationInfo cInfo = new TorlaNorCertGenerationInfo();
            string certName = txtfname.Text;

            // A name without an extension gets ".pfx" added, so "server" becomes "server.pfx",
            // while "server.crt" stays as typed. An empty name is passed on unchanged.
            if (!string.IsNullOrEmpty(certName))
            {
                string ext = Path.GetExtension(certName);
                if (string.IsNullOrEmpty(ext))
                    certName += ".pfx";
            }

            cInfo.CertName = certName;
            cInfo.CommonName = txtcommonname.Text;
            cInfo.IssueTo = txtissuedto.Text;
            cInfo.Password = txtpwd.Text;
            // With no date picked, the expiry is today's midnight plus ten years.
            cInfo.ValidTo = RadDatePicker1.SelectedDate.HasValue ? RadDatePicker1.SelectedDate.Value : nextDate;

            // Any certificate of the same name is removed first. An IOException caused by a
            // FileNotFoundException just means there was nothing to remove, and other IOExceptions
            // go to the outer catch.
            try
            {
                cMgr.Remove(cInfo.CertName);
            }
            catch (IOException exc)
            {
                if (!(exc.InnerException is FileNotFoundException))
                    throw exc;
            }

            cMgr.Generate(cInfo);

            // The certificate's path and password are set inside this setting's effective-value
            // dictionary, and then the setting is added to the list.
            TorlaNorSettingField<Dictionary<string, object>> ssl_cert = configManager.Settings.GetSSLCert();
            TorlaNorSettingField<string> certPath = ssl_cert.EffectiveValue["SSL Cert Path"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<string> certPwd = ssl_cert.EffectiveValue["SSL Cert Password"] as TorlaNorSettingField<string>;

            certPath.SettingValue = cInfo.CertName;
            certPwd.SettingValue = txtpwd.Text;

            sslCerts.Add(ssl_cert);
            sSSLCertList.SettingValue = sslCerts;

            RadAjaxManager1.ResponseScripts.Add(@"CloseAndRebind('navigateToInserted');");
        }
        catch (Exception ex)
        {
            // Every failure, including the manager checks above, ends up here as a formatted error
            // message.
            WebMail_Utility.RunScript(this, string.Format(@"ShowError(""{0}"");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    #endregion    

}
