/*
 * Serves a contact export file that was prepared earlier as a download. With only `folder` given
 * it sends `export.csv`; with `folder`, `idx` and `vcf=1` it sends the numbered vCard
 * `export_{idx}.vcf`. Both `folder` and `idx` must pass `IsSinglePathSegment` before
 * `WebMail_Utility.GetContactExportFilePath` resolves them. The file is streamed only when that
 * call returns a non-empty path; otherwise the response stays empty.
 */
using System.IO;
using System.Web;

using System.Data.SqlClient;
using static WebAdmin_Config;
using TaldaTec.TorlaNor.Config;

    public class ContactExportHandler : IHttpHandler, System.Web.SessionState.IReadOnlySessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            // This returns early only when `folder` is absent and `idx` or `vcf` is missing. If
            // `folder` is absent but both `idx` and `vcf` are present, execution continues, fails
            // the `folder` check below and writes nothing.
            if (context.Request["folder"] == null)
            {
                if (context.Request["idx"] == null || context.Request["vcf"] == null)
                {
                    return;
                }
            }
           

            string folder = context.Request["folder"];
            string idx = context.Request["idx"];
            string vcf = context.Request["vcf"];

            // If `idx` or `vcf` is empty, the CSV branch is chosen; for example, `folder=abc`
            // alone yields `export.csv`.
            if (string.IsNullOrEmpty(idx) || string.IsNullOrEmpty(vcf))
            {
                if (!string.IsNullOrEmpty(folder) && IsSinglePathSegment(folder))
                {
                    string sessionPath = WebMail_Utility.GetContactExportFilePath("export.csv", folder);
                    if (!string.IsNullOrEmpty(sessionPath))
                    {
                        context.Response.Clear();
                        context.Response.AppendHeader("Content-Disposition", "attachment; filename=\"export.csv\"");
                        context.Response.ContentType = "application/octet-stream";
                        context.Response.TransmitFile(sessionPath);
                        // `End` stops further processing of the request once the file has been
                        // queued for transmission.
                        context.Response.End();
                    }
                }
            }
            else
            {
            
                // `vcf` must be exactly "1"; with `idx=3` the file and the download name both
                // become `export_3.vcf`.
                if (!string.IsNullOrEmpty(folder) && vcf == "1" && IsSinglePathSegment(folder) && IsSinglePathSegment(idx))
                {
                    string sessionPath = WebMail_Utility.GetContactExportFilePath(string.Format("export_{0}.vcf", @idx), folder);
                    if (!string.IsNullOrEmpty(sessionPath))
                    {
                        context.Response.Clear();
                        context.Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + string.Format("export_{0}.vcf", @idx) + "\"");
                        context.Response.ContentType = "application/octet-stream";
                        context.Response.TransmitFile(sessionPath);
                        context.Response.End();
                    }
                }
            }
        }
        
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Rejects names that contain invalid file-name characters, which include the directory
        /// separators, and rejects "." and "..". This keeps the value to one name inside the export
        /// location.
        /// </summary>
        private static bool IsSinglePathSegment(string name)
        {
            return name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && name != "." && name != "..";
        }

       
      
  }
