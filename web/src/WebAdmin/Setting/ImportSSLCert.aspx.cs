/*
 * Lets a signed-in admin upload SSL certificate files with a password and records them in the
 * configuration. On the first load the page stores a unique folder ID in ViewState. On upload,
 * each file is saved under the user's "certs" folder in that subfolder and imported through the
 * certificate manager. The handler then fills an SSL cert setting entry with the file name and
 * password and appends it to the "SSL Cert List" setting. Finally it asks the client script to
 * close the window, or shows the error message if any step throws.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using System.IO;
using System.Collections.Generic;

using TaldaTec.TorlaNor;
using TaldaTec.TorlaNor.Config;
using CertManager = TaldaTec.TorlaNor.CertMgmnt;

using Resources;

public class WebAdmin_Setting_ImportSSLCert : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected RadProgressManager RadProgressManager1;
    protected Telerik.Web.UI.RadUpload RadUpload1;
    protected TextBox txtpwd;
    protected RadProgressArea RadProgressArea1;
    protected Label lblNoInvalidResults;
    protected Repeater repeaterInvalidResults;
    protected Button btnUpload;
    protected HtmlInputButton cmdcancel;
    protected RadAjaxManager RadAjaxManager1;
    protected RadWindowManager Singleton;
    protected HtmlForm form1;

    protected new DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    protected new ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The ID is created only on the first request and kept in ViewState, so every postback
            // from this page instance saves into the same subfolder.
            ViewState["folderID"] = TorlaNorUtils.GenerateUniqueID();
        }
    }

    protected void btnUpload_Click(object sender, EventArgs e)
    {
        try
        {
            CertManager.TorlaNorCertManager cm = WebAdmin_Config.CertManager;
            // This check runs before any folder is created, so a missing manager leaves the disk
            // untouched.
            if (cm == null)
                throw new Exception(Translation.ExceptionSSLCertificateImported);

            string userDir = WebAdmin_Config.GetUserDirectory(Page.User.Identity.Name);

            string certFolder = Path.Combine(userDir, "certs");
            if (!Directory.Exists(certFolder))
                Directory.CreateDirectory(certFolder);

            // Uploads land in <user dir>/certs/<folderID>, and each folder level is created on
            // demand.
            string filePath = Path.Combine(certFolder, ViewState["folderID"].ToString());
            if (!Directory.Exists(filePath))
                Directory.CreateDirectory(filePath);

            TorlaNorConfigManager config = WebAdmin_Config.ConfigManager;
            if (config == null)
                throw new Exception(Translation.ExceptionConfigureNotFound);

            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> sslCertList;
            List<TorlaNorSettingField<Dictionary<string, object>>> currentSSLCertList;

            sslCertList = ((TorlaNorSettings)config.Settings).GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SSL Cert List");
            currentSSLCertList = sslCertList.SettingValue;
            // A setting that has never held a value becomes an empty list, so the new entries can
            // still be appended.
            if (currentSSLCertList == null)
                currentSSLCertList = new List<TorlaNorSettingField<Dictionary<string, object>>>();

            if (RadUpload1.UploadedFiles.Count > 0)
            {
                string savedFile = null;
                TorlaNorSettingField<Dictionary<string, object>> sslEntry;
                TorlaNorSettingField<string> sslPath;
                TorlaNorSettingField<string> sslPassword;

                foreach (UploadedFile upFile in RadUpload1.UploadedFiles)
                {
                    savedFile = Path.Combine(filePath, upFile.GetName());

                    upFile.SaveAs(savedFile, true);

                    // Every file in one upload is imported with the same password from the text
                    // box.
                    cm.Import(savedFile, txtpwd.Text);
                    // The entry is fetched after the import. Its path is then set to the bare file
                    // name rather than the full saved path, and its password to the typed text.
                    sslEntry = config.Settings.GetSSLCert();

                    sslPath = sslEntry.EffectiveValue["SSL Cert Path"] as TorlaNorSettingField<string>;
                    sslPassword = sslEntry.EffectiveValue["SSL Cert Password"] as TorlaNorSettingField<string>;

                    sslPath.SettingValue = upFile.GetName();
                    sslPassword.SettingValue = this.txtpwd.Text;

                    currentSSLCertList.Add(sslEntry);
                }
                // The list is assigned back once after the loop. When no file was uploaded,
                // nothing is assigned and no close script is sent.
                sslCertList.SettingValue = currentSSLCertList;
                
                RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');"); 

            }
        }
        catch (Exception ex)
        {
            // An exception from folder creation, saving or importing stops here and reaches the
            // user as a ShowError script call instead of propagating.
            WebMail_Utility.RunScript(this, String.Format(@"ShowError(""{0}"");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
}
