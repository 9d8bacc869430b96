/*
 * Deletes auto-saved drafts. Given a folderID request value, it reads a matching .draft file from
 * the attachment cache, in which each line is a mail id, and removes those ids from the signed-in
 * user's Drafts folder. GetAutoSaveDraftID supplies the id list and ProcessRequest does the
 * delete. Any failure ends the request silently with an empty response.
 */
using System;
using System.Web;

using System.Web.SessionState;

using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Threading;
using System.Web.Profile;
using System.Collections.Generic;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.SMTP;
using TaldaTec.TorlaNor;
/// <summary>
/// Summary description for DraftHandler
/// </summary>
public class DraftHandler : IHttpHandler, IReadOnlySessionState, IRequiresSessionState
{
    #region HTTP Handler

    /// <summary>
    /// A missing or empty folderID, an absent or unreadable id file, or any exception all end the
    /// request with nothing deleted and nothing written.
    /// </summary>
    public void ProcessRequest(HttpContext context) 
    {
        if (context.Request["folderID"] == null)
        {
            return;
        }

        string id = context.Request["folderID"];

        if (string.IsNullOrEmpty(id))
            return;

        try
        {
            //Delete draft based on id from auto save folder
            List<string> mailids = GetAutoSaveDraftID(context, id);            
           
            if (mailids != null && mailids.Count > 0)
            {
                // All collected ids are passed to DeleteItem in a single call.
                TorlaNorUser objAccount = WebAdmin_Config.ConfigManager.GetUser(WebMail_Page.GetUserName(context));

                ITorlaNorFolder objFolder = objAccount.GetFolder<TorlaNorMailBase>("Drafts");
                objFolder.DeleteItem(mailids);
            }   
        }
        catch (Exception exc) { }
    }
    #endregion

    public bool IsReusable 
    {
        get {
            return false;
         }
    }

    #region Private Function
    /// <summary>
    /// Returns the lines of cacheRoot + folderID + ".draft" in file order. For example, a file with
    /// lines a1 and b2 gives [a1, b2]. Blank lines are kept as empty ids.
    /// </summary>
    private List<string> GetAutoSaveDraftID(HttpContext context, string folderID)
    {
        // Since file object may handled by different user/thread
        // we use lock-monitor. Thread-obj is not feasible because
        // same thread may process requests from different users.
        object oMutex = context.User.Identity.Name + folderID;
        List<string> mailids = new List<string>();

        lock (oMutex)
        {
            FileStream fs = null;
            StreamReader rd = null;

            string cacheRoot = WebMail_Utility.GetAttachmentPath(false);
            string idMapFile = cacheRoot + folderID + ".draft";
            // An id containing any character not allowed in a file name, such as a path separator,
            // yields an empty list before the file is touched.
            if (folderID.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return mailids;
            }
            
            try
            {
                if (!File.Exists(idMapFile)) 
                {
                    return mailids;
                }

                // FileShare.ReadWrite lets the read go ahead while another request still holds the
                // file open for writing.
                fs = new FileStream(idMapFile, FileMode.Open, FileAccess.Read,
                                    FileShare.ReadWrite);
                rd = new StreamReader(fs);
                while (!rd.EndOfStream)
                {
                    string mailid = rd.ReadLine();
                    mailids.Add(mailid);
                }
            }
            catch { } // other exception, just ignore
            finally
            {
                if (rd != null) 
                {
                    rd.Close();
                }
                if (fs != null) 
                {
                    fs.Close();
                }                
            }
        }

        return mailids;
    }  
    #endregion
}
