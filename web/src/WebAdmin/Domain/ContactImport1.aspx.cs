/*
 * Imports an address book file into a domain's contact folder and then sends the browser to a
 * report page. On first load, Page_Load keeps the domain and folder query values in ViewState. A
 * later AJAX request runs Process, which reads the file value and a flag from Session, reverses
 * the folder path and hands it, with the domain appended, to the importer. The importer's error
 * object is stored in Session for the report page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TaldaTec.TorlaNor.LDAP;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;

public partial class WebAdmin_Domain_ContactImport1 : CommonPage
{

    TorlaNorDomainXML obj;
    ITorlaNorFolder objFolder;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            string folder = Request.QueryString["fp"];

            ViewState["domain"] = domain;
            ViewState["folder"] = folder;
        }
    }

    /// <summary>
    /// Returns false when either ViewState value is missing, and throws when the domain or its
    /// contact folder cannot be resolved, so true means obj and objFolder are both set.
    /// </summary>
    bool InitializeComponent()
    {
        if (ViewState["domain"] == null || ViewState["folder"] == null)
            return false;

        try
        {
            obj = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());

            if (obj == null)
                throw new Exception(Resources.Translation.ExceptionDomainNotFound);

            objFolder = ((TorlaNorDomainBase)obj).GetFolder<TorlaNorContactBase>(ViewState["folder"].ToString());

            if (objFolder == null)
                throw new Exception(string.Format(Resources.Translation.ExceptionFolderUnableToGet, ViewState["folder"].ToString()));

            return true;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    void Process()
    {
        // A missing session value counts as false; the importer receives the negation, so it gets
        // true unless the flag was explicitly stored as true.
        bool noOverwrite = Session["ImportDistListFile_DomainContact"] != null && (bool)Session["ImportDistListFile_DomainContact"];

        string folder = ViewState["folder"].ToString();
        string[] sep = folder.Split('/');
        // Rebuilds the path with its segments in reverse order; for "a/b/c" the loop yields "c",
        // then "c/b", then "c/b/a", and the importer then receives "c/b/a/" followed by the
        // domain.
        for (int i = sep.Length - 1; i >= 0; i--)
        {

            if (i == sep.Length - 1)
                folder = sep[i];
            else
                folder = folder + "/" + sep[i];
        }
        TorlaNorImportAddressBook objE = new TorlaNorImportAddressBook();

        TorlaNorConfigManager objCM = WebAdmin_Config.ConfigManager;
        // Without a config manager the import is never attempted, and only an error script is sent
        // back.
        if (objCM != null)
        {
            objE.InitalMailCofig(objCM);
            objE.ImportAddressBookWeb(Session["ImportFile_DomainContact"] as string, !noOverwrite, folder + "/" + ViewState["domain"], null);
            Session["ImportFile_Error"] = objE.GetErrorObj();
            RadAjaxManager1.Redirect("ContactImportReport.aspx?" + objE.Error);
        }
        else
            RadAjaxManager1.ResponseScripts.Add("ShowErrorInfor('" + Resources.Translation.LicensePgUnexpectedErrConfigManager + "');");
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        Process();
    }
}
