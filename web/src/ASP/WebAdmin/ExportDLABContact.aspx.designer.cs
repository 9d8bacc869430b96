namespace ASP {
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
public class webadmin_exportdlabcontact_aspx : global::WebAdmin_ExportDLABContact, System.Web.IHttpHandler {
    
    private static bool __initialized;

    private static object __stringResource;

    private static object __fileDependencies;
    
    public webadmin_exportdlabcontact_aspx() {
		string[] dependencies;
        this.AppRelativeVirtualPath = "~/WebAdmin/ExportDLABContact.aspx";
        if ((__initialized == false)) {
            __stringResource = this.ReadStringResource();
            dependencies = new string[2];
            dependencies[0] = "~/WebAdmin/ExportDLABContact.aspx";
            dependencies[1] = "~/WebAdmin/ExportDLABContact.aspx.cs";
            __fileDependencies = this.GetWrappedFileDependencies(dependencies);
            __initialized = true;
        }
    }
    
    private void __BuildControlTree(webadmin_exportdlabcontact_aspx __ctrl) {
        this.EnableTheming = false;
        this.Theme = "";
        this.InitializeCulture();
    }
    
    protected override void FrameworkInitialize() {
        // The page writes its own response and has no head: no style sheet theme (web.config names one), set
        // before the base reads it, as a page directive's StyleSheetTheme="" is.
        this.StyleSheetTheme = "";
        base.FrameworkInitialize();
        this.SetStringResourcePointer(__stringResource, 0);
        this.__BuildControlTree(this);
        this.AddWrappedFileDependencies(__fileDependencies);
        this.Request.ValidateInput();
    }
    
    public override int GetTypeHashCode() {
        return 5381;
    }
    
    public override void ProcessRequest(HttpContext context) {
        base.ProcessRequest(context);
    }
}
}
