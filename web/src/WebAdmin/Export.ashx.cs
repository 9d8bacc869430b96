/*
 * Sends a contact export file as a download: export.csv, or export_{idx}.vcf when both idx and vcf
 * are given. WebMail_Utility.GetContactExportFilePath resolves the file inside the requested
 * folder.
 */
using System.Security;
using System.Security.Permissions;
using System.Web;
using System.Web.SessionState;

/// <summary>
/// The handler only reads session state. IsReusable is false, so each request gets a new handler.
/// </summary>
public class ExportHandler : IHttpHandler, IReadOnlySessionState, IRequiresSessionState
{
    /// <summary>
    /// Process the request and output file from file storage.
    /// </summary>
    public void ProcessRequest(System.Web.HttpContext context)
    {
         // If Request paramater not find, return
        if (context.Request["folder"] == null)
        {
            // When folder is missing but idx and vcf are both present, the method continues. Both
            // branches below still require a folder, so nothing is sent.
            if ((context.Request["idx"] == null) || (context.Request["vcf"] == null)) return;
        }

        string sFolder = context.Request["folder"];
        string sIdx = context.Request["idx"];
        string sVCF = context.Request["vcf"];
        string sFileName_Csv = "export.csv";
        string sFileName_VCF = string.Format("export_{0}.vcf", sIdx);
        string sExportFilePath;
        
        // Example: folder=a with no idx sends export.csv. With idx=3 and vcf=1 it sends
        // export_3.vcf. With idx=3 and vcf=0 neither branch matches, and nothing is sent.
        if (string.IsNullOrEmpty(sIdx) || string.IsNullOrEmpty(sVCF))
        {
            //Export CSV file
            if (!string.IsNullOrEmpty(sFolder))
            {
                sExportFilePath = WebMail_Utility.GetContactExportFilePath(sFileName_Csv, sFolder);
                if (!string.IsNullOrEmpty(sExportFilePath))
                {
                    context.Response.Clear();
                    context.Response.AppendHeader("Content-Disposition", @"attachment; filename=""" + sFileName_Csv + @"""");
                    context.Response.ContentType = "application/octet-stream";
                    // TransmitFile writes the file without buffering it in memory. End then stops
                    // all further processing of the request.
                    context.Response.TransmitFile(sExportFilePath);
                    context.Response.End();

                }
            }
        }
        else
        {
            //Export VCF file
            if (!string.IsNullOrEmpty(sFolder) && (sVCF == "1"))
            {
                sExportFilePath = WebMail_Utility.GetContactExportFilePath(sFileName_VCF, sFolder);
                if (!string.IsNullOrEmpty(sExportFilePath))
                {
                    context.Response.Clear();
                    context.Response.AppendHeader("Content-Disposition", @"attachment; filename=""" + sFileName_VCF + @"""");
                    context.Response.ContentType = "application/octet-stream";
                    context.Response.TransmitFile(sExportFilePath);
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
}
