/*
 * Lets a user upload files into a per-compose attachment folder and then closes the dialog.
 * WebMail_Compose_Attach holds the logic. Page_Load stores the folderID query value in ViewState
 * on the first request. On the postback, btnUpload_Click reads it back, builds the target folder
 * under the attachment path and saves each uploaded file into its own uniquely named subfolder,
 * with IsInsideFolder checking both the folder and each file path. ASP.webmail_compose_attach_aspx
 * derives from it, builds the page's control tree (title, upload and progress controls, hidden
 * invalid-file report, OK button), fills the inherited control fields and wires the button's Click
 * to btnUpload_Click.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.IO;
using System.Web.UI.WebControls;

using TaldaTec.TorlaNor.Config;


/// <summary>
/// Code-behind for the attachment upload page; GetCurrentCulture is inherited rather than declared
/// here. IRequiresSessionState gives each request read-write session access.
/// </summary>
public class WebMail_Compose_Attach : CommonPage, IRequiresSessionState {

    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;

    protected global::Telerik.Web.UI.RadScriptManager RadScriptManager1;

    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;

    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;

    protected global::Telerik.Web.UI.RadProgressManager RadProgressManager1;

    /// <summary>
    /// Upload control whose UploadedFiles collection btnUpload_Click saves; the derived class
    /// creates it with three file inputs at first.
    /// </summary>
    protected global::Telerik.Web.UI.RadUpload RadUpload1;

    /// <summary>
    /// Passed together with RadUpload1 to TransalationTool.Transalate_Update, only on the first
    /// request.
    /// </summary>
    protected global::Telerik.Web.UI.RadProgressArea RadProgressArea1;

    /// <summary>
    /// Both this label and repeaterInvalidResults start hidden when built; the label renders the
    /// ErrMsgNoInvalidFiles text, and the repeater lists FileName, ContentLength and ContentType
    /// for each item.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label labelNoInvalidResults;

    protected global::System.Web.UI.WebControls.Repeater repeaterInvalidResults;

    protected global::System.Web.UI.WebControls.Button btnUpload;

    /// <summary>
    /// Used only to send the closing client script after an upload pass that had at least one file.
    /// </summary>
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// The one-time setup runs only on the first request; on postbacks ViewState already carries
    /// folderID, so the query string is not read again.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
        if (!this.IsPostBack) {
            // folderID may be absent from the query string; it is stored as is and used only
            // later, when the folder path is built.
            string folderID = this.Request.QueryString["folderID"];
            // Kept in ViewState so btnUpload_Click, which runs on a postback, uses the value
            // captured on the first request rather than the current query string.
            this.ViewState["folderID"] = folderID;
            TransalationTool.Transalate_Update(this.RadUpload1, this.RadProgressArea1, this.GetCurrentCulture());
        }
    }

    /// <summary>
    /// Handles the OK button, which the derived class wires up. The steps run in a fixed order:
    /// resolve and check the compose folder, create it, save each file, then queue the close
    /// script. The compose folder is created even when no files were uploaded.
    /// </summary>
    protected void btnUpload_Click(object sender, EventArgs e) {
        // The folder ID is appended directly to this path with nothing in between, and a separator
        // is added after it, so folderPath always ends with one.
        string attachmentPath = WebMail_Utility.GetAttachmentPath(true);
        string folderPath = attachmentPath + this.ViewState["folderID"].ToString() + Path.DirectorySeparatorChar;
        // Rejects a folderID that resolves outside the attachment path. For example, with
        // attachment path /data/att/ and folderID ../x, folderPath /data/att/../x/ normalizes to
        // /data/x/ and fails the prefix test. The handler then returns without creating, saving or
        // closing anything.
        if (!IsInsideFolder(attachmentPath, folderPath)) {
            return;
        }
        // CreateDirectory would also succeed on an existing folder; the check only skips a
        // needless call.
        if (!Directory.Exists(folderPath)) {
            Directory.CreateDirectory(folderPath);
        }
        // With no uploaded files nothing is saved and no close script is sent, so the dialog stays
        // open.
        if (this.RadUpload1.UploadedFiles.Count > 0) {
            string filePath = null;
            string fileFolder = null;
            foreach (global::Telerik.Web.UI.UploadedFile file in this.RadUpload1.UploadedFiles) {
                // Each file gets a fresh subfolder named by GenerateUniqueID. As long as the IDs
                // differ, two files with the same name, in this upload or a later one into the
                // same compose folder, keep their original names without overwriting each other.
                fileFolder = folderPath + TorlaNorUtils.GenerateUniqueID();
                Directory.CreateDirectory(fileFolder);
                // file.GetName() supplies the name sent by the client; Path.Combine returns that
                // name unchanged if it is rooted, a case the next check catches.
                filePath = Path.Combine(fileFolder, file.GetName());
                // A name that escapes the unique folder (rooted, or containing ..) is skipped. The
                // subfolder already created for it stays empty, and the loop goes on with the next
                // file.
                if (!IsInsideFolder(fileFolder, filePath)) {
                    continue;
                }
                // true lets SaveAs overwrite a file already at filePath.
                file.SaveAs(filePath, true);
            }
            // Queued once after the loop, even if some files were skipped, so the response calls
            // the client function CloseAndReloadParent.
            this.RadAjaxManager1.ResponseScripts.Add("CloseAndReloadParent();");
        }
    }

    /// <summary>
    /// Returns true when path, made absolute and normalized, lies under basePath. An empty or null
    /// basePath means the current directory. The test is an ordinal, case-insensitive prefix match,
    /// so casing differences between the two strings do not change the result.
    /// </summary>
    private static bool IsInsideFolder(string basePath, string path) {
        string fullBase = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath);
        // A trailing separator is forced so that a sibling with a longer name does not pass. Base
        // /data/att would prefix /data/attic/f, but /data/att/ does not.
        if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString())) {
            fullBase += Path.DirectorySeparatorChar;
        }
        // A path equal to the base itself, such as /data/att, returns false because /data/att/ is
        // not a prefix of it; only paths below the base pass.
        string fullPath = Path.GetFullPath(path);
        return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
    }
}

namespace ASP {
    using System;


    /// <summary>
    /// Builds the page's control tree and registers its file dependencies. Each control it creates
    /// is also assigned to the matching inherited field, so Page_Load and btnUpload_Click work on
    /// the live controls.
    /// </summary>
    public class webmail_compose_attach_aspx : global::WebMail_Compose_Attach, System.Web.IHttpHandler {

        /// <summary>
        /// This flag, the string resource and the dependency list are static and shared by every
        /// instance; the first instance constructed fills them, and later instances reuse them.
        /// </summary>
        private static bool @__initialized = false;

        private static object @__stringResource;

        private static object @__fileDependencies;

        public webmail_compose_attach_aspx() {
            // Set on every instance, before the one-time static setup.
            this.AppRelativeVirtualPath = "~/WebMail/Compose_attach.aspx";
            if ((global::ASP.webmail_compose_attach_aspx.@__initialized == false)) {
                // Read once here; FrameworkInitialize points each instance at it before building
                // controls that take their literal text from it.
                global::ASP.webmail_compose_attach_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies = new string[2];
                dependencies[0] = "~/WebMail/Compose_attach.aspx";
                dependencies[1] = "~/WebMail/Compose_Attach.aspx.cs";
                global::ASP.webmail_compose_attach_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.webmail_compose_attach_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// The title has no static text. Its render delegate writes the AttachFilePgLblSvrTitle
        /// entry of the Translation global resources at render time, so the text follows the
        /// culture in effect then.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(GetGlobalResourceObject("Translation", "AttachFilePgLblSvrTitle"));
        }
        
        private global::Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            global::Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The script block's entire content is one literal taken from the shared string
            // resource. This works only because FrameworkInitialize sets the resource pointer
            // before the tree is built.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 1660, true));
            return @__ctrl;
        }
        
        /// <summary>
        /// The head holds the title first and the script block second, in document order.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control4();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::Telerik.Web.UI.RadScriptBlock @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        private global::Telerik.Web.UI.RadScriptManager @__BuildControlRadScriptManager1() {
            global::Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptManager();
            this.RadScriptManager1 = @__ctrl;
            @__ctrl.ID = "RadScriptManager1";
            // Adds one script, referenced by name as an embedded resource of the Scripts assembly.
            @__ctrl.Scripts.Add(new global::System.Web.UI.ScriptReference("Scripts.WebMail.Scripts.Compose.js", "Scripts"));
            return @__ctrl;
        }
        
        private global::Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            global::Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        private global::Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            global::Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            // ApplyStyleSheetSkin(this) applies the page's stylesheet theme before the properties
            // below are set, so those explicit settings take precedence over the theme.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        private global::Telerik.Web.UI.RadProgressManager @__BuildControlRadProgressManager1() {
            global::Telerik.Web.UI.RadProgressManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadProgressManager();
            this.RadProgressManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadProgressManager1";
            return @__ctrl;
        }
        
        private global::Telerik.Web.UI.RadUpload @__BuildControlRadUpload1() {
            global::Telerik.Web.UI.RadUpload @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadUpload();
            this.RadUpload1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadUpload1";
            // Shows three file inputs at first; the visibility flags OR together checkboxes,
            // remove buttons, an add button and a delete button.
            @__ctrl.InitialFileInputsCount = 3;
            @__ctrl.ControlObjectsVisibility = global::Telerik.Web.UI.ControlObjectsVisibility.CheckBoxes|global::Telerik.Web.UI.ControlObjectsVisibility.RemoveButtons|global::Telerik.Web.UI.ControlObjectsVisibility.AddButton|global::Telerik.Web.UI.ControlObjectsVisibility.DeleteButton;
            return @__ctrl;
        }
        
        private global::Telerik.Web.UI.RadProgressArea @__BuildControlRadProgressArea1() {
            global::Telerik.Web.UI.RadProgressArea @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadProgressArea();
            this.RadProgressArea1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadProgressArea1";
            return @__ctrl;
        }
        
        private global::System.Web.UI.WebControls.Label @__BuildControllabelNoInvalidResults() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.labelNoInvalidResults = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "labelNoInvalidResults";
            // Starts hidden; when shown, its render delegate writes the ErrMsgNoInvalidFiles text
            // instead of rendering child controls.
            @__ctrl.Visible = false;
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderlabelNoInvalidResults));
            return @__ctrl;
        }
        
        private void @__RenderlabelNoInvalidResults(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(GetGlobalResourceObject("Translation", "ErrMsgNoInvalidFiles"));
        }
        
        /// <summary>
        /// Header template: each time the repeater renders its header, a render delegate writes the
        /// ErrMsgInvalidFiles text followed by two line breaks.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.Control @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control5));
        }
        
        private void @__Render__control5(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n                        ");
            @__w.Write(GetGlobalResourceObject("Translation", "ErrMsgInvalidFiles"));
            @__w.Write("<br />\r\n                        <br />\r\n                    ");
        }
        
        /// <summary>
        /// One literal with four static pieces and three bound slots, rendered alternately: static
        /// 0, value 0, static 1, value 1, static 2, value 2, static 3.
        /// </summary>
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control7() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(4, 3);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                        File:\r\n                        ");
            @__ctrl.SetStaticString(1, "\r\n                        <br />\r\n                        File Size:\r\n                        ");
            @__ctrl.SetStaticString(2, "\r\n                        <br />\r\n                        Mime-type:\r\n                        ");
            @__ctrl.SetStaticString(3, "\r\n                        <br />\r\n                        <br />\r\n                    ");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control7);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs on each item's DataBinding. The binding container is the RepeaterItem, so
        /// Container.DataItem is that row's object, and it must expose FileName, ContentLength and
        /// ContentType for DataBinder.Eval. ContentLength is joined with " bytes" before
        /// conversion, so 2048 becomes "2048 bytes".
        /// </summary>
        public void @__DataBind__control7(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.RepeaterItem Container;
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, global::System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "FileName"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(1, global::System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "ContentLength")+" bytes", global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(2, global::System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "ContentType"), global::System.Globalization.CultureInfo.CurrentCulture));
        }
        
        /// <summary>
        /// Item template: every RepeaterItem gets its own fresh DataBoundLiteralControl.
        /// </summary>
        private void @__BuildControl__control6(System.Web.UI.Control @__ctrl) {
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control7();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        private global::System.Web.UI.WebControls.Repeater @__BuildControlrepeaterInvalidResults() {
            global::System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Repeater();
            this.repeaterInvalidResults = @__ctrl;
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control5));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control6));
            @__ctrl.ID = "repeaterInvalidResults";
            // Starts hidden, like labelNoInvalidResults.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnUpload() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.btnUpload = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnUpload";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 50px;");
            // The button text is resolved from GeneralLblSvrOk while the tree is being built,
            // which is why __BuildControlTree runs InitializeCulture before any child is created.
            @__ctrl.Text = global::System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), global::System.Globalization.CultureInfo.CurrentCulture);
            // This is the only link from the button to the upload handler.
            @__ctrl.Click += new System.EventHandler(this.btnUpload_Click);
            return @__ctrl;
        }
        
        private global::Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            global::Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Children are added in page order: the two managers, then a table holding the decorator,
        /// progress manager, upload, progress area and invalid-file report, then the OK button row;
        /// the ajax manager comes after the table.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadScriptManager @__ctrl1;
            @__ctrl1 = this.@__BuildControlRadScriptManager1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadStyleSheetManager @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <table>\r\n        <tr>\r\n            <td width=\"2%\"></td>\r\n            <td>\r\n                "));
            global::Telerik.Web.UI.RadFormDecorator @__ctrl3;
            @__ctrl3 = this.@__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            global::Telerik.Web.UI.RadProgressManager @__ctrl4;
            @__ctrl4 = this.@__BuildControlRadProgressManager1();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            global::Telerik.Web.UI.RadUpload @__ctrl5;
            @__ctrl5 = this.@__BuildControlRadUpload1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            global::Telerik.Web.UI.RadProgressArea @__ctrl6;
            @__ctrl6 = this.@__BuildControlRadProgressArea1();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                <hr />\r\n                "));
            global::System.Web.UI.WebControls.Label @__ctrl7;
            @__ctrl7 = this.@__BuildControllabelNoInvalidResults();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            global::System.Web.UI.WebControls.Repeater @__ctrl8;
            @__ctrl8 = this.@__BuildControlrepeaterInvalidResults();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td></td>\r\n            <td>\r\n                "));
            global::System.Web.UI.WebControls.Button @__ctrl9;
            @__ctrl9 = this.@__BuildControlbtnUpload();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n    "));
            global::Telerik.Web.UI.RadAjaxManager @__ctrl10;
            @__ctrl10 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", global::System.Convert.ToString(GetGlobalResourceObject("Translation", "TextDirection"), global::System.Globalization.CultureInfo.CurrentCulture));
            return @__ctrl;
        }
        
        /// <summary>
        /// Root of the tree. It turns on scroll position restore for postbacks and runs the culture
        /// setup before any child is built, so build-time resource lookups use that culture. Then
        /// it adds the doctype text and the html element.
        /// </summary>
        private void @__BuildControlTree(global::ASP.webmail_compose_attach_aspx @__ctrl) {
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Order matters here. The resource pointer must be set before __BuildControlTree reads
        /// resource-based literals, and dependencies are registered after the build. ValidateInput
        /// turns on request validation, so form, query string and cookie values are checked when
        /// they are later read.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.webmail_compose_attach_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.webmail_compose_attach_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        public override int GetTypeHashCode() {
            return 1260446538;
        }
        
        /// <summary>
        /// Forwards to the base page handler, which runs the page life cycle, including Page_Load
        /// and the button click.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
