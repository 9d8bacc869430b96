/*
 * Serves an HTML fragment listing the files packed inside one winmail (TNEF) attachment of a mail,
 * with one link per file. ProcessRequest checks that the request names a mail, by id or eml file,
 * and an attachment index. ProcessResponse then loads the mail and picks the attachment. It either
 * lists an existing cache folder for that attachment, or saves the attachment through
 * DownloadAttachment and decodes it into that folder. WriteResponse renders the folder's files as
 * links, and work on one cache folder is serialized by a lock on an interned string.
 */
using System;
using System.Web;
using System.Web.SessionState;

using TaldaTec.TorlaNor.Config;
using static WebAdmin_Config;
using anmar.SharpMimeTools;
using System.Collections.Generic;
using System.IO;
using TaldaTec.TorlaNor.SMTP;


public class WinmailHandler : IHttpHandler, IReadOnlySessionState, IRequiresSessionState
{
    /// <summary>
    /// Forwards to ProcessResponse only when a mail source (id or eml) and idx are both present;
    /// otherwise the response stays empty.
    /// </summary>
    public void ProcessRequest(HttpContext context)
    {
        if (context.Request["id"] == null && context.Request["eml"] == null)
        {
            return;
        }

        if (context.Request["idx"] == null)
        {
            return;
        }
        ProcessResponse(context);
    }

    /// <summary>
    /// False, so ASP.NET does not reuse one instance for later requests.
    /// </summary>
    public bool IsReusable
    {
        get
        {
            return false;
        }
    }

    private void ProcessResponse(HttpContext context)
    {
        string mailID = context.Request["id"];
        string mailFolderPath = context.Request["fpath"];
        string indexstr = context.Request["idx"];
        string emlfileName = context.Request["eml"];

        string domain = context.Request["domain"];
        string account = context.Request["acc"];
        string session = null;        
        string userName = context.User.Identity.Name;
        if (!string.IsNullOrEmpty(domain) && !string.IsNullOrEmpty(account))
        {
            userName = string.Format("{0}@{1}", account, domain);
            if (!string.Equals(userName, context.User.Identity.Name, StringComparison.OrdinalIgnoreCase) && !WebAdmin_Utility.IsValidUser(context.User.Identity.Name, domain))
            {
                return;
            }
            // Passed to GetSessionRefType when fpath is absent; it stays null when the signed-in
            // user's own mailbox is read.
            session = string.Format("domain={0}&acc={1}", domain, account);
        }

        // Wait for client side callback
        System.Threading.Thread.Sleep(200);
        try
        {
            TorlaNorUser user = ConfigManager.GetUser(userName);
            TorlaNorMailBase objMail = null;

			// A mail id takes precedence over an eml name; the folder comes from the URL-decoded
			// fpath or, when fpath is empty, from the SelectedFolderPath session value.
			if (!string.IsNullOrEmpty(mailID))
			{
                if (String.IsNullOrEmpty(mailFolderPath))
                { // Using the client compatible way
                    mailFolderPath = WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", session); ;
                }
                else
                {
                    mailFolderPath = context.Server.UrlDecode(mailFolderPath);
                }
				ITorlaNorFolder folder = user.GetFolder<TorlaNorMailBase>(mailFolderPath);
				objMail = folder.GetItem(mailID) as TorlaNorMailBase;
			}
			else if (!string.IsNullOrEmpty(emlfileName))
			{
				// The eml name is turned into a file path by WebMail_Utility, and a failed parse
				// ends the request with an empty response.
				objMail = new TorlaNorMailMessage();
				string filenamestr = WebMail_Utility.GetEmlFilePath(emlfileName);
				bool success = objMail.ParseMIMEFile(filenamestr);
				if (!success)
				{
					return;
				}
			}

            if (objMail == null)
            {
                return;
            }            

            // A non-numeric idx throws FormatException here, which the outer catch turns into an
            // error fragment.
            int index = Convert.ToInt32(indexstr);
            TorlaNorAttachment attachment = objMail.Attachments[index];
            if(attachment == null)
            {
                return;
            }

            // This name is used both as the cache folder under the winmail save path and as the
            // folder argument of every OpenFile link.
            string subFolder = TorlaNorUtils.GetWinmailCacheFolderNameForAMail(objMail, mailID, emlfileName, indexstr);
            // To prevent duplicate write by multiple thread of cached files
            // Duplicate Write would cause "cannot access file being used by another process error:
            object lockKey = string.Intern(context.User.Identity.Name + subFolder);
            lock (lockKey)
			{
                string basePath = WebMail_Utility.GetWinmailSavePath(true);
                string saveFolderPath = basePath + subFolder;
                FileInfo[] finfoarr = null;

                // If cache exist, simply read the cached files
                if (Directory.Exists(saveFolderPath))
                {
                    DirectoryInfo dinfo = new DirectoryInfo(saveFolderPath);
                    finfoarr = dinfo.GetFiles();
                }
                else
                {
                    // Save the tnef attachment to download folder as a temp file
                    string tnefFilePath = DownloadAttachment(attachment, objMail);

                    if (!Directory.Exists(saveFolderPath))
                    {
                        Directory.CreateDirectory(saveFolderPath);
                    }
                    try
                    {
                        // finfoarr stays null when Decode returns null or throws
                        // NullReferenceException, and WriteResponse then writes nothing.
                        List<SharpAttachment> attachments = TorlaNorTNEF.Decode(tnefFilePath, saveFolderPath);
                        if (attachments != null)
                        {
                            DirectoryInfo dinfo = new DirectoryInfo(saveFolderPath);
                            finfoarr = dinfo.GetFiles();
                        }
                    }
                    catch (NullReferenceException)
                    {
                    }
				}
				WriteResponse(context, finfoarr, subFolder);
                }

        }
        catch (Exception e)
        {
            // Any other failure replaces the listing with the HTML-normalized exception message
            // and stack trace.
            context.Response.ContentType = "text/html";

            context.Response.Write("Error : " + WebMail_Utility.NormalizeToHTML(e.Message));
            context.Response.Write("<br/>" + WebMail_Utility.NormalizeToHTML(e.StackTrace));


        }
    }

    /// <summary>
    /// Saves the attachment in the download folder under a freshly generated unique ID and returns
    /// that full path. Returns null when either argument is null, and throws with the translated
    /// message when SaveAttachment reports failure.
    /// </summary>
    private string DownloadAttachment(TorlaNorAttachment attachment, TorlaNorMailBase objMail)
    {
        if (attachment == null || objMail == null)
        {
            return null;
        }

        string fileName = null;

        // Get safe filename
        string safeName = TorlaNorUtils.ReplaceInvalidFileNameChar(attachment.Name, '_');
        string uid = TorlaNorUtils.GenerateUniqueID();
		string path = WebMail_Utility.GetDownloadPath(true);
		fileName = path + uid;
		if (!objMail.SaveAttachment(attachment, fileName))
		{
			throw new Exception(string.Format(Resources.Translation.ExceptionAttachedSaveFailed, fileName));
		}

		return fileName;
    }

    /// <summary>
    /// Writes one anchor per file, holding an icon chosen by extension, the HTML-encoded name and
    /// the size in parentheses. Anchors are separated by three non-breaking spaces, with none after
    /// the last. Folder and file names are URL-encoded into the OpenFile call, and a null array
    /// writes nothing.
    /// </summary>
    private void WriteResponse(HttpContext context, FileInfo[] finfoarr, string foldername)
    {
        if (finfoarr != null)
        {
            context.Response.ContentType = "text/html";
            for (int i = 0; i < finfoarr.Length; i++)
            {
                string sizestr = null;
                // An exception is expected to be thrown here for manually placed files within Winmail File Folder
                try
                {
                    // If the length can't be read, the link is written without a size suffix.
                    sizestr = WebMail_CommonFunctions.GetFileSize(Convert.ToUInt64(finfoarr[i].Length));
                    sizestr = string.Format(" ({0})", sizestr);
                }
                catch (Exception)
                {
                    // Temporary Fix for cannot read file length bug (intermittent)
                    sizestr = null;
                }
                string onclickstr = string.Format("return OpenFile('{0}', '{1}');", HttpUtility.UrlEncode(foldername), HttpUtility.UrlEncode(finfoarr[i].Name));
                string imgstr = string.Format("<img src=\"{0}\"> ", WebMail_CommonFunctions.GetImageURL(finfoarr[i].Extension));
                string output = string.Format("<a href=\"javascript:;\" onclick=\"{0}\">{1}{2}{3}</a>", 
                    onclickstr, imgstr, HttpUtility.HtmlEncode(finfoarr[i].Name), sizestr);
                context.Response.Write(output);
                if (i < finfoarr.Length - 1)
                {
                    context.Response.Write("&nbsp;&nbsp;&nbsp;");
                }
            }
        }
    }

}
