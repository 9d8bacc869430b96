/*
 * Exports a domain's contact folder as a CSV file when the page raises an Ajax request. The Ajax
 * handler first resolves the domain and folder from the query string into instance fields. It then
 * passes the folder to the CSV exporter that the Type parameter selects. The result goes back to
 * the browser as a script call: one that opens the produced file on success, or one that shows the
 * exporter's error message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;
using System.Web.Profile;
using System.Web.SessionState;
using Resources;


public partial class WebAdmin_ExportAddress : CommonPage, IRequiresSessionState
{
    /// <summary>
    /// Initial fills these fields on each Ajax request and Export reads them, so Export depends on
    /// Initial having run first.
    /// </summary>
    private TorlaNorDomainXML obj;
    private ITorlaNorFolder objFolder;
    private string Type;
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Initial throws when the domain or folder cannot be resolved, so Export does not run in
        // that case.
        Initial();
        Export();
    }
    private void Export()
    {
        try
        {
            string FullFileName = string.Empty;
            string MsgErr = string.Empty;
            if (Type == "cont")
            {
                WebAdmin_Export objExport = new WebAdmin_Export();
                MsgErr = objExport.ExportCSVCont(objFolder, out FullFileName);
            }
            if (Type == "dist")
            {
                WebAdmin_Export objExport = new WebAdmin_Export();
                MsgErr = objExport.ExportCsvDist(objFolder, out FullFileName);
            }
            // An empty message from the exporter counts as success. The file name is
            // JavaScript-encoded so that a quote in it cannot end the single-quoted argument
            // early.
            if (MsgErr == "")
            {
                RadAjaxManager1.ResponseScripts.Add("OpenContactFile('" + HttpUtility.JavaScriptStringEncode(FullFileName) + "');");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("DisplayError('" + HttpUtility.JavaScriptStringEncode(MsgErr) + "');");
            }
        }
        catch (Exception E)
        {
            throw E;
        }
    }
    private void Initial()
    {
        this.Type = Page.Request.QueryString["Type"];
        string fd = Page.Request.QueryString["domain"];
        string searchField = Page.Request.QueryString["fp"];

        this.obj = WebAdmin_DomainXML.GetDomain(fd);
        if (this.obj == null)
        {
            throw new Exception(Resources.Translation.ExceptionDomainNotFound);
        }

        this.objFolder = this.obj.GetFolder<TorlaNorContactBase>(searchField);
        if (this.objFolder == null)
        {
            throw new Exception(string.Format(Resources.Translation.ExceptionFolderUnableToGet, searchField));
        }
    }
    private void SaveData(string FileName)
    {
        HttpContext context = System.Web.HttpContext.Current;
        // Clearing any buffered output first keeps page content from being sent ahead of the
        // file's bytes.
        context.Response.Clear();
        context.Response.AppendHeader("Content-Disposition", string.Format("file"));
        context.Response.ContentType = "application/csv";
        context.Response.TransmitFile(FileName);
    }
}
