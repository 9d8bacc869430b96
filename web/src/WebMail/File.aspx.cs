/*
 * Sends mail attachments to the browser as downloads, with the action chosen from query-string
 * values on the first request only. A message is loaded either from the signed-in user's mail
 * folder by ID or by parsing a saved .eml file, both through GetMail. One attachment can be saved
 * under a unique name and streamed, an already saved file can be streamed by name from the
 * download or winmail directory, or every attachment can be saved to a folder, zipped and
 * streamed. Path helpers return null for non-plain names or missing files, and a null path means
 * nothing is sent.
 */
using System;
using System.Web;
using System.Web.UI;
using System.IO;

using ICSharpCode.SharpZipLib.Zip ;

using TaldaTec.TorlaNor.Config;

using Resources;


public partial class WebMail_File : WebMail_Page
{

    /// <summary>
    /// Filled by InitializeComponent, and read only when a message is fetched by its ID.
    /// </summary>
    TorlaNorUser objAccount;
    ITorlaNorFolder objFolder;


    #region Methods

    protected override void OnPreRender(EventArgs e)
    {

        base.OnPreRender(e);

    }

    #endregion


    #region Event handlers

    protected void Page_PreInit(object sender, EventArgs e)
    {

    }

    protected void Page_Load(object sender, EventArgs e)
    {

        // Downloads are served only on the initial GET, so a postback sends no file.
        if (!this.IsPostBack)
        {

            string mailID = Request.QueryString["id"];
            string attachNo = Request.QueryString["file"];
            string emlFile = Request.QueryString["eml"];
            string file = Request.QueryString["f"];

            string dat = Request.QueryString["wdat"];
            string folder = Request.QueryString["wfolder"];
            string wfile = Request.QueryString["wf"];

            string all = Request.QueryString["all"];

            //download attachment
            if ((!String.IsNullOrEmpty(mailID) || !String.IsNullOrEmpty(emlFile)) &&
                !String.IsNullOrEmpty(attachNo) && String.IsNullOrEmpty(file))
            {
                // The branches are tried in order and the first match returns. If both "file" and
                // "f" are given, TransmitFile runs instead.
                this.DownloadAttachment(mailID, emlFile, attachNo);
                return;
            }

            //transmit file
            if ((!String.IsNullOrEmpty(mailID) || !String.IsNullOrEmpty(emlFile)) &&
                !String.IsNullOrEmpty(attachNo) && !String.IsNullOrEmpty(file))
            {
                this.TransmitFile(mailID, emlFile, attachNo, file);
                return;
            }

            //transmit winmail file
            if (!String.IsNullOrEmpty(dat) && !String.IsNullOrEmpty(folder) &&
                !String.IsNullOrEmpty(wfile))
            {
                // "wdat" only has to be non-empty; the file is located from "wfolder" and "wf".
                this.TransmitWinmailAttachmentFile(folder, wfile);
                return;
            }

            //download all
            if ((!String.IsNullOrEmpty(mailID) || !String.IsNullOrEmpty(emlFile)) &&
                !String.IsNullOrEmpty(all))
            {
                // Reached only when no earlier branch matched. If "id" and "file" are also set,
                // the single-attachment branches take over.
                this.DownloadAllAttachments(mailID, emlFile);
            }

        }


    }

    #endregion

    #region Download Attachment

    void DownloadAttachment(string mailID, string emlFile, string attachNo)
    {

        TorlaNorMailBase objMail = this.GetMail(mailID, emlFile);
        if (objMail == null)
            return ;

        // Either the header flag or a non-empty collection is enough to go on.
        if (objMail.HasAttachments || objMail.Attachments.Count > 0)
        {

            // A non-numeric "file" value makes Convert.ToInt32 throw a FormatException, which is
            // not caught here.
            int nAttachNo = Convert.ToInt32(attachNo);

            TorlaNorAttachment objAttach = objMail.Attachments[nAttachNo];

            string file = null;
            string attachName = TorlaNorUtils.ReplaceInvalidFileNameChar(objAttach.Name,'_');

            string id = TorlaNorUtils.GenerateUniqueID();

            string sFileName = TorlaNorUtils.ReplaceInvalidFileNameChar(objAttach.Name, '_');
            if (".eml".Equals(Path.GetExtension(sFileName), StringComparison.OrdinalIgnoreCase))
            {
                // The saved copy keeps an .eml extension when the attachment has one. For example,
                // "fwd.EML" is stored as the generated ID plus ".eml", and the check ignores case.
                id = id + ".eml";
            }

            string folderPath = WebMail_Utility.GetDownloadPath(true);

            // The directory and the ID are joined by plain string concatenation, with no separator
            // added.
            file = folderPath + id;

            bool res = objMail.SaveAttachment(objAttach, file);
            if (res == false)
            {
                // The message shown to the user contains the full server-side path of the save
                // target.
                WebMail_Utility.ShowError(this, String.Format(Translation.GeneralLbSvrFailedToSaveAttachment, file));
                return;
            }

            //download
            if (!String.IsNullOrEmpty(file))
            {
                this.Response.Clear();
                // The browser is offered the cleaned attachment name, not the generated name on
                // disk.
                this.Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + attachName + "\"");
                this.Response.ContentType = objAttach.ContentType_MediaType;

                this.Response.TransmitFile(file);
                // Response.End stops the rest of the page from running, so no page markup follows
                // the file bytes.
                this.Response.End();
            }

        }

    }

    void TransmitFile(string mailID, string emlFile, string attachNo, string f)
    {

        TorlaNorMailBase objMail = this.GetMail(mailID, emlFile);
        if (objMail == null)
            return;

        if (objMail.HasAttachments || objMail.Attachments.Count > 0)
        {

            int nAttachNo = Convert.ToInt32(attachNo);

            TorlaNorAttachment objAttach = objMail.Attachments[nAttachNo];


            // "f" names a file already saved in the download directory. If it is rejected or
            // missing, the response is left untouched.
            string file = this.GetFilePath(f);
            string attachName = TorlaNorUtils.ReplaceInvalidFileNameChar(objAttach.Name, '_'); 

            if (!String.IsNullOrEmpty(file))
            {
                    this.Response.Clear();
                    this.Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + attachName + "\"");
                    this.Response.ContentType = objAttach.ContentType_MediaType;

                    this.Response.TransmitFile(file);
                    this.Response.End();
            }

        }

    }

    void TransmitWinmailAttachmentFile(string folder, string f)
    {

        string file = this.GetWinmailFilePath(folder, f);
        // Path.GetFileName gives null for a null path, and the check below then skips sending.
        string attachName = Path.GetFileName(file);

        if (!String.IsNullOrEmpty(file))
        {
            this.Response.Clear();
            this.Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + attachName + "\"");
            this.Response.ContentType = "application/octet-stream";

            this.Response.TransmitFile(file);
            this.Response.End();
        }

    }

    void DownloadAllAttachments(string mailID, string emlFile)
    {

        TorlaNorMailBase objMail = this.GetMail(mailID, emlFile);
        if (objMail == null)
            return;

        if (String.IsNullOrEmpty(mailID) && !String.IsNullOrEmpty(emlFile))
        {
            string file = WebMail_Utility.GetEmlFilePath(emlFile);
        }

        if (objMail.HasAttachments || objMail.Attachments.Count > 0)
        {
            // Attachments are written to folderName. The zip is built from that folder but is
            // stored in the download directory under a new unique ID.
            string folderName = WebMail_Utility.GetDownloadAllPath();
            string folderPath = WebMail_Utility.GetDownloadPath(true);

            string id = TorlaNorUtils.GenerateUniqueID();
            string file = String.Format("{0}{1}.zip", folderPath, id);

            string fileName = objMail.Subject;

            // The download name comes from the subject. An empty subject gets a random name from
            // Path.GetRandomFileName instead, so ".zip" is always added to a non-empty base.
            fileName = String.IsNullOrEmpty(fileName) ? Path.GetRandomFileName() : TorlaNorUtils.ReplaceInvalidFileNameChar(fileName, '_');
            fileName = String.Format("{0}.zip", fileName);

            bool res = objMail.SaveAllAttachments(folderName);
            if(res)
            {

                FastZip objFastZip = new FastZip();
	            objFastZip.CreateEmptyDirectories = true;
                // Recursion is off and the filter is empty, so only files directly inside
                // folderName go into the archive.
                objFastZip.CreateZip(file, folderName, false, "");

                //download file
                this.Response.Clear();
                this.Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
                this.Response.ContentType = "application/zip";

                this.Response.TransmitFile(file);
                this.Response.End();

            }

        }

    }

    #endregion

    #region Helper

    /// <summary>
    /// Returns null when both keys are empty, when folder setup or MIME parsing fails, or when
    /// anything throws. Every caller then returns without writing a response.
    /// </summary>
    TorlaNorMailBase GetMail(string mailID, string emlFile)
    {

        try
        {

            if (String.IsNullOrEmpty(mailID) && String.IsNullOrEmpty(emlFile))
                return null;

            // This instance is used as-is only on the .eml path; the ID path replaces it with the
            // folder item.
            TorlaNorMailBase objMail = new TorlaNorMailMessage();

            if (!String.IsNullOrEmpty(mailID))
            {
                // Must run before objFolder is read, because it is what assigns objFolder.
                bool res = this.InitializeComponent();
                if (res == false)
                    return null;

                // The "as" cast gives null when the item is not a TorlaNorMailBase, and callers
                // check for that null.
                objMail = this.objFolder.GetItem(mailID) as TorlaNorMailBase;

            }
            else if (!String.IsNullOrEmpty(emlFile))
            {
                string file = WebMail_Utility.GetEmlFilePath(emlFile);

                bool res = objMail.ParseMIMEFile(file); 
                if (res == false)
                    return null ;

            }

            return objMail;

        }
        catch (Exception)
        { }

        return null;

    }

    /// <summary>
    /// Looks up the user by the current user name and opens that user's mail folder. Returns false
    /// when the user or folder is missing or when an exception occurs.
    /// </summary>
    bool InitializeComponent()
    {

        try
        {

            this.objAccount = WebAdmin_Config.ConfigManager.GetUser(this.GetUserName());
            if (objAccount != null)
            {

                this.objFolder = this.objAccount.GetFolder<TorlaNorMailBase>(this.GetMailFolder(true));
                if (this.objFolder == null)
                    return false;

                return true;

            }

            return false;

        }
        catch (Exception)
        { }

        return false;

    }

    string GetFilePath(string f)
    {
        // Looks directly in the download directory, with no subfolder.
        return this.GetFilePath(null, f);
    }

    string GetFilePath(string folder, string f)
    {
        if (String.IsNullOrEmpty(f))
            return null;

        // Both parts must be single name segments, so the joined path cannot step out of the base
        // directory. For example, "..\x" or "C:x" is refused.
        if (!IsPlainName(f) || (!String.IsNullOrEmpty(folder) && !IsPlainName(folder)))
            return null;

        string folderPath = WebMail_Utility.GetDownloadPath(true);

        if (!Directory.Exists(folderPath))
        {
            return null;
        }

        string filePath = folderPath + f;
        if (!String.IsNullOrEmpty(folder))
        {
            // A subfolder is joined with a backslash to give base + folder + "\" + f.
            filePath = folderPath + folder + @"\" + f;
        }

        // Existence is checked last, so null covers bad names, a missing base directory and a
        // missing file alike.
        if (!File.Exists(filePath))
        {
            return null;
        }

        return filePath;

    }

    /// <summary>
    /// Follows the same rules as GetFilePath, but the base is the winmail save directory.
    /// </summary>
    string GetWinmailFilePath(string folder, string f)
    {
        if (String.IsNullOrEmpty(f))
            return null;

        if (!IsPlainName(f) || (!String.IsNullOrEmpty(folder) && !IsPlainName(folder)))
            return null;

        string folderPath = WebMail_Utility.GetWinmailSavePath(true);

        if (!Directory.Exists(folderPath))
        {
            return null;
        }


        string filePath = folderPath + f;
        if (!String.IsNullOrEmpty(folder))
        {
            filePath = folderPath + folder + @"\" + f;
        }

        if (!File.Exists(filePath))
        {
            return null;
        }

        return filePath;

    }

    static bool IsPlainName(string name)
    {
        // Example: "a.pdf" passes. "sub/a.pdf", "." and ".." fail, because of the '/' or because
        // they are exact matches.
        return name.IndexOfAny(new char[] { '\\', '/', ':' }) < 0 && name != "." && name != "..";
    }

    #endregion


}
