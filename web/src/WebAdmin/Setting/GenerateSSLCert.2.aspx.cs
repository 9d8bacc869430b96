/*
 * Generates a self-signed certificate from the form input as a password-protected .pfx file in the
 * page's own folder, loads it with machine-level, persisted, exportable keys, alerts with the
 * resulting path and then resets the form. The click handler drives the whole flow, and ClearForm
 * only resets fields and validator visibility.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using CertMgmnt;
using System.IO;

public partial class WebAdmin_Setting_GenerateSSLCert : System.Web.UI.Page
{
    protected void cmdgen_Click(object sender, EventArgs e)
    {
        string fpath = Server.MapPath(".");
        if (!IsDirectory(fpath))
        {
            if (!CreateDirectory(fpath))
            {
                Singleton.RadAlert("Failed to create certificate file. Certificate Path could be invalid", 330, 100, "Warning", "");
                return;
            }
        }
        // The file name is used as typed, so entering "site" yields "<page folder>\site.pfx".
        fpath = fpath + "\\" + txtfname.Text + ".pfx";
        X509CertificateCreation certCreation = new X509CertificateCreation();
        certCreation.CreateSelfSignedCertificate(fpath, txtcommonname.Text.Trim(), txtissuedto.Text.Trim(), txtpwd.Text.Trim(), RadDatePicker1.SelectedDate.ToString());

        // The password is trimmed exactly as when the file was created, so both calls use the same
        // value.
        X509Certificate2 selfSelfSignedCert = new X509Certificate2(fpath, txtpwd.Text.Trim(), X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.Exportable);

        if (File.Exists(fpath))
        {
            Singleton.RadAlert("Created certificate at path " + fpath, 330, 100, "Warning", "");
        }
        else
        {
            
            Singleton.RadAlert("Failed to create certificate file. Certificate Path could be invalid", 330, 100, "Warning", "");
        }

        ClearForm();
    }

    public void ClearForm()
    {
        txtfname.Text = "";
        txtcommonname.Text = "";
        txtissuedto.Text = "";
        txtpwd.Text = "";
        
        // Hiding the validators keeps earlier required-field messages off the cleared form.
        fnameRequired.Visible = false;
		commonNameRequired.Visible = false;
        issuedToRequired.Visible = false;
        vs.Visible = false;
    }
}
