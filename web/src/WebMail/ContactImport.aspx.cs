using System;
using System.Collections.Generic;
using System.IO;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

/// <summary>
/// Step 1 of the contact import (the Contact page's import dialog): the uploaded CSV file's
/// columns go to ContactImport1.aspx for mapping, a vCard file straight to ContactImportStatus.aspx.
/// Both read the file and the columns from the session (ImportFile, ListFieldMap).
/// </summary>
public partial class WebMail_ContactImport : WebMail_Page
{
    protected RadUpload RadUpload1;
    protected RadProgressArea RadProgressArea1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
            TransalationTool.Transalate_Update(RadUpload1, RadProgressArea1, GetCurrentCulture());
    }

    protected void cmdnext_Click(object sender, EventArgs e)
    {
        string param = GetImpersonateParam();
        foreach (UploadedFile f in RadUpload1.UploadedFiles)
        {
            string serverPath = Path.Combine(WebMail_Utility.GetContactImportPath(true), TorlaNorUtils.GenerateUniqueID());
            string serverfile = Path.Combine(serverPath, Path.GetFileName(f.GetName()));
            Directory.CreateDirectory(serverPath);
            f.SaveAs(serverfile, true);
            WebMail_Session.SetSessionRefType(SessionKey.ImportFile, serverfile, param);

            string qs = string.IsNullOrEmpty(param) ? "" : "&" + param;
            if (f.GetExtension().Equals(".vcf", StringComparison.OrdinalIgnoreCase))
                Response.Redirect("ContactImportStatus.aspx?t=vcf" + qs);
            WebMail_Session.SetSessionRefType(SessionKey.ListFieldMap, WebAdmin_Utility.GetCSVHeaders(serverfile), param);
            Response.Redirect("ContactImport1.aspx" + (string.IsNullOrEmpty(param) ? "" : "?" + param));
        }
    }
}
