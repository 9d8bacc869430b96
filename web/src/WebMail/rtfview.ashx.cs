/*
 * Shows an RTF attachment saved for webmail as HTML. The `folder` parameter names a file under the
 * winmail save path, `TorlaNorUtils` converts it, and the resulting file is written back as
 * `text/html`. Any exception is replaced by a fixed error message.
 */
using System;
using System.IO;
using System.Web;
using System.Threading;
using System.Drawing.Imaging;
using TaldaTec.TorlaNor.Config;
using static WebAdmin_Config;


    public class RtfHandler : IHttpHandler, System.Web.SessionState.IReadOnlySessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            if (context.Request["folder"] == null) return;
            // `string.Intern` makes identical user-plus-folder text yield one shared object.
            // Concurrent requests from the same user for the same file therefore run one at a
            // time, while different pairs do not block each other.
            object objlock = string.Intern(context.User.Identity.Name + context.Request["folder"]);
            lock (objlock)
            {
                ProcessResponse(context);
            }
        }

        public bool IsReusable
        {
            get { return false; }
        }

        private void ProcessResponse(HttpContext context)
        {
            // Each request waits 200 ms while holding the lock before converting.
            System.Threading.Thread.Sleep(200);
            
            
            string filename = context.Request["folder"];
            if (filename.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || filename == "." || filename == "..") return;
            string session_dir1 = WebMail_Utility.GetWinmailSavePath(false);

            try
            {
                string strresult = TorlaNorUtils.GetHTMLFileFromRTFForWebmail(session_dir1, filename);
                // An empty result writes no body at all.
                if (!string.IsNullOrEmpty(strresult))
                {
                    context.Response.Clear();
                    context.Response.ContentType = "text/html";
                    context.Response.WriteFile(strresult);
                }
               
            }
            catch(Exception exc)
            {
                context.Response.Clear();
                context.Response.ContentType = "text/html";
                context.Response.Write(WebAdmin_Utility.FormatMessage("The document could not be displayed."));
            }
        }
  }
