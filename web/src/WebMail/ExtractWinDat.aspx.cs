/*
 * Unpacks a winmail.dat-style attachment from a stored or .eml mail and streams back a page that
 * lists the extracted files as links. Page_Load first flushes script helpers and a progress bar.
 * InitializeComponent then loads the account and folder into fields that GetMail needs,
 * DownloadAttachment writes the attachment to a temp file, and TorlaNorTNEF.Decode extracts it
 * into a fresh download subdirectory. Output is flushed piece by piece, so the browser sees each
 * line as soon as it is written.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using Thought.vCards;
using TaldaTec.TorlaNor.SMTP;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor;
using System.Web.Profile;
using System.Collections.Generic;
public partial class WebMail_ExtractWinDat : WebMail_Page
{
    /// <summary>
    /// Set by InitializeComponent and read by GetMail, so InitializeComponent must run before any
    /// mail lookup.
    /// </summary>
    private TorlaNorUser objAccount = null;
    private ITorlaNorFolder objFolder = null;

    #region Event Handler

    protected void Page_Load(object sender, EventArgs e)
    {
        // Work happens only on the first request. It needs idx and at least one of id or eml, and
        // id wins when both are given.
        if (!IsPostBack)
        {
            //Query string and page idendity check
            if ((Request.QueryString["id"] == null && Request.QueryString["eml"] == null) || Request.QueryString["idx"] == null)
            {
                return;
            }

            string mailid = Request.QueryString["id"];
            string idx = Request.QueryString["idx"];
            string emlFile = Request.QueryString["eml"];

            // Must precede every later write, because HideStatus and the generated links call the
            // script functions it emits.
            InitResponse();

            // Pauses 400 ms in total after the progress bar is on screen and before any work
            // starts.
            System.Threading.Thread.Sleep(200);
            System.Threading.Thread.Sleep(200);

            try
            {
                if (!InitializeComponent())
                {
                    HideStatus();
                    return;
                }

                TorlaNorMailBase objMail = GetMail(mailid, emlFile);
                if (objMail == null)
                {
                    return;
                }

                // A non-numeric idx throws here and is reported by the outer catch as "Error :
                // ..." with the message.
                int int_idx = Convert.ToInt32(idx);
                TorlaNorAttachment objAtt = objMail.Attachments[int_idx];
                if (objAtt == null)
                {
                    return;
                }
                
                string tnefMailPath = DownloadAttachment(objAtt, objMail);                
                string downloadRoot = WebMail_Utility.GetDownloadPath(true);               
                // Each extraction gets its own directory, named by a new unique id. The same id is
                // later passed to openFile as the folder.
                string unzipContainer = TorlaNorUtils.GenerateUniqueID();
                               
                string apath = downloadRoot + unzipContainer;

                if (!System.IO.Directory.Exists(apath))
                    System.IO.Directory.CreateDirectory(apath);

                List<anmar.SharpMimeTools.SharpAttachment> sharpAtts = null;
                try
                {
                    sharpAtts = TorlaNorTNEF.Decode(tnefMailPath, apath);
                }
                catch (NullReferenceException nre) { }

                // A NullReferenceException from Decode leaves sharpAtts null, so no count or links
                // are written and only the progress bar is hidden.
                if (sharpAtts != null)
                {
                    string statusResult = string.Format("{0} {1}", sharpAtts.Count, Resources.Translation.GeneralLblSvrattachments);
                    string statusHTML = string.Format("<span style=\"font: 11px Verdana;\">{0}</span><br />", statusResult);
                    Response.Write(statusHTML);
                    Response.Flush();

                    for (int i = 0; i < sharpAtts.Count; i++)
                    {
                        string size = null;
                        FileInfo fi;
                        try
                        {
                            // The size is read from the extracted file on disk. If that fails for
                            // any reason, the link is shown without a size.
                            fi = new FileInfo(apath + "\\" + sharpAtts[i].Name);
                            size = GetFileSize(Convert.ToUInt64(fi.Length));
                            size = string.Format(" ({0})", size);
                        }
                        catch (Exception ee)
                        {
                            size = null;
                        }
                        // Both values are URL-encoded for openFile, which opens File.aspx with
                        // wdat=1, wfolder and wf in a new window. The visible name is
                        // HTML-encoded.
                        string jsText = string.Format("return openFile('{0}', '{1}');",
                                                        Server.UrlEncode(unzipContainer), Server.UrlEncode(sharpAtts[i].Name));
                        string aHref = string.Format("<a href=\"javascript:;\" style=\"font: 11px Verdana;\" onclick=\"{0}\">{1}{2}</a>",
                                                        jsText, Server.HtmlEncode(sharpAtts[i].Name), size);
                        if (i < sharpAtts.Count - 1)
                        {
                            Response.Write(aHref + "<br />");
                        }
                        else
                        {
                            Response.Write(aHref);
                        }
                        Response.Flush();
                    }
                }

                HideStatus();
            }
            catch (Exception ex)
            {
                // Any other failure hides the progress bar and writes the HTML-encoded exception
                // message.
                HideStatus();
                Response.Write("Error : " + Server.HtmlEncode(ex.Message));
            }
        }
    }

    protected override void OnPreRender(EventArgs e)
    {
    }

    protected void Page_PreInit(object sender, EventArgs e)
    {
    }
    #endregion

    #region Private Function
    /// <summary>
    /// Returns true or throws. A missing user or a folder that cannot be opened raises an Exception
    /// with a localized message, which Page_Load catches and writes out.
    /// </summary>
    private bool InitializeComponent()
    {
        // Get user data
        objAccount = WebAdmin_Config.ConfigManager.GetUser(GetUserName());

        if (objAccount != null)
        {
            // Reset WMI propertities

            GetImpersonateParam();
            string folder = GetMailFolder(true);

            objFolder = objAccount.GetFolder<TorlaNorMailBase>(folder);
            if (objFolder == null)
            {
                throw new Exception(
                    string.Format(
                        Resources.Translation.ExceptionFolderUnableGetUser,
                        folder, GetUserName()));
            }

            return true;
        }
        else
            throw new Exception(
                string.Format(
                    Resources.Translation.ExceptionUserNotExistInSystem,
                    GetUserName()));
    }
    /// <summary>
    /// Returns null when neither value is given. A mail id is looked up in objFolder; otherwise the
    /// .eml file is parsed. A StorageEngineException, including the not-found one raised here, is
    /// swallowed and yields null, while a parse failure throws a plain Exception that reaches
    /// Page_Load.
    /// </summary>
    private TorlaNorMailBase GetMail(string mailID, string emlFile)
    {
        if (string.IsNullOrEmpty(mailID) && string.IsNullOrEmpty(emlFile))
        {
            return null;
        }

        TorlaNorMailBase objMail = null;
        try
        {
            // get mail from mail file system
            if (!string.IsNullOrEmpty(mailID))
            {
                objMail = objFolder.GetItem(mailID) as TorlaNorMailBase;
                if (objMail == null)
                {
                    throw new StorageEngineApi.StorageEngineException(Resources.Translation.ExceptionMailNotFound, new Exception());
                }
            }
            // get mail file with .eml extension
            else if (!string.IsNullOrEmpty(emlFile))
            {
                string emlFilePath = WebMail_Utility.GetEmlFilePath(emlFile);
                objMail = new TorlaNorMailMessage();
                bool ret = objMail.ParseMIMEFile(emlFilePath);
                if (!ret)
                {
                    throw new Exception(string.Format(Resources.Translation.ExceptionFileUnableToParase, emlFile, GetUserName()));
                }
            }
        }
        catch (StorageEngineApi.StorageEngineException) { }

        return objMail;
    }

    /// <summary>
    /// Saves the attachment under the download root with a random name and returns that full path.
    /// If saving fails, it shows an error on the page and returns null.
    /// </summary>
    private string DownloadAttachment(TorlaNorAttachment attachment, TorlaNorMailBase objMail)
    {
        if (attachment == null || objMail == null)
        {
            return null;
        }

        string saveName = null;
        TorlaNorUtils.ReplaceInvalidFileNameChar(attachment.Name, '_');

        // Random ID for the attachment
        string rndID = TorlaNorUtils.GenerateUniqueID();

        // Save file with random name
        string downloadRoot = WebMail_Utility.GetDownloadPath(true);
        saveName = downloadRoot + rndID;

        // Download the attached file from mail message
        if (!objMail.SaveAttachment(attachment, saveName))
        {
            // Error
            WebMail_Utility.ShowError(this,
                string.Format(Resources.Translation.ExceptionAttachedSaveFailed, saveName));
            return null;
        }

        return saveName;
    }

    /// <summary>
    /// Formats a byte count with integer arithmetic. For 1,572,864 bytes the MB remainder is
    /// (524,288 × 1,000,000) / 1,048,576 = 500,000, which is padded to six digits and cut to "50",
    /// giving "1.50" plus the MB label. That value is already a string, so the ##.## pattern leaves
    /// it as built.
    /// </summary>
    private string GetFileSize(ulong byteCount)
    {
        string size = "0" + Resources.Translation.GeneralLblSvrGeneralBytes;
        ulong remainder;

        // The remainder is below 2^30, so multiplying it by 10^9 stays far under the ulong limit.
        if (byteCount >= 1073741824UL)
        {
            remainder = ((byteCount % 1073741824UL) * 1000000000) / 1073741824UL;
            if (remainder > 0)
            {
                size = string.Format("{0:##.##}", byteCount / 1073741824UL + "." + remainder.ToString().PadLeft(9, '0').Substring(0, 2)) +
                        " " + Resources.Translation.GeneralLblSvrGB;
            }
            else
            {
                size = string.Format("{0:##.##}", byteCount / 1073741824UL) +
                        " " + Resources.Translation.GeneralLblSvrGB;
            }
        }
        else if (byteCount >= 1048576UL)
        {
            remainder = ((byteCount % 1048576UL) * 1000000) / 1048576UL;
            if (remainder > 0)
            {
                size = string.Format("{0:##.##}", byteCount / 1048576UL + "." + remainder.ToString().PadLeft(6, '0').Substring(0, 2)) +
                        " " + Resources.Translation.GeneralLblSvrMB;
            }
            else
            {
                size = string.Format("{0:##.##}", byteCount / 1048576UL) +
                        " " + Resources.Translation.GeneralLblSvrMB;
            }
        }
        else if (byteCount >= 1024UL)
        {
            // Only whole kilobytes are shown from 1 KB up to 1 MB, so 1,536 bytes gives "1 KB".
            size = string.Format("{0:##.##}", byteCount / 1024UL) +
                    " " + Resources.Translation.GeneralLblSvrKB;
        }
        else
        {
            // Anything under 1024 bytes, zero included, is shown as 1 KB.
            size = "1 " + Resources.Translation.GeneralLblSvrKB;
        }

        return size;
    }

    private void ShowStatus()
    {
        Response.Write("<script language=\"javascript\">showStatus()</script>");
        Response.Flush();
    }

    /// <summary>
    /// Relies on the hideStatus function that InitResponse wrote earlier. The flush sends the call
    /// at once.
    /// </summary>
    private void HideStatus()
    {
        Response.Write("<script language=\"javascript\">hideStatus()</script>");
        Response.Flush();
    }

    private string GetShowStatusFunction()
    {
        string jsFunction = "<script language=\"javascript\">function showStatus(){"
                          + "document.getElementById('pb').style.display = 'block';}</script>";
        return jsFunction;
    }

    private string GetHideStatusFunction()
    {
        string jsFunction = "<script language=\"javascript\">function hideStatus(){"
                          + "document.getElementById('pb').style.display = 'none';}</script>";
        return jsFunction;
    }

    private string GetOpenFileFunction()
    {
        string jsFunction = "<script language=\"javascript\">function openFile(folder, f){"
                          + "window.open(\"File.aspx?wdat=1&wfolder=\" + folder + \"&wf=\" + f, \"_blank\");return false;}</script>";
        return jsFunction;
    }
    /// <summary>
    /// The div with id pb is the element that showStatus and hideStatus toggle. It has no display
    /// rule, so it is visible when first written.
    /// </summary>
    private string GetStatusBarHTML()
    {
        string html = "<div id=\"pb\" style=\"left:5px; top:0px; border-left: position:absolute;\">"
                         + "<img src=\"../App_Themes/Common/ajax-loader.gif\" alt=\"loading\" />"
                         + "<br /><span style=\"font: 11px Verdana;\">Winmail.dat conversion in progress....</span>"
                    + "</div>";

        return html;
    }
    /// <summary>
    /// Turns buffering on, then writes and flushes the three script helpers and the progress bar so
    /// the browser shows progress while extraction runs.
    /// </summary>
    private void InitResponse()
    {
        Response.Buffer = true;
        Response.Write(GetShowStatusFunction());
        Response.Write(GetHideStatusFunction());
        Response.Write(GetOpenFileFunction());
        Response.Write(GetStatusBarHTML());
        Response.Flush();
    }
    #endregion

}
