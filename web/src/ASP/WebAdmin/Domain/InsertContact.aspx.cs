/*
 * Builds and renders the control tree for an administrative page that enters one contact's details
 * across four tabs (personal, home, business, categories) and a grid of email addresses.
 * FrameworkInitialize points the page at its shared string resource and then calls
 * __BuildControlTree. That method goes down through nested builder methods, each of which creates
 * one control, sets its properties and adds it to its parent in markup order. Render delegates
 * write translated text at render time. Builders store each named control in the inherited field
 * of the same name, and the inline script, AJAX settings and inherited handler methods find
 * controls by those names, so the names must stay in step.
 */
namespace ASP {
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Telerik.Web.UI;
    using Thought.vCards;
    
    
    /// <summary>
    /// The page type the runtime creates for the InsertContact.aspx path. It inherits its control
    /// fields and its server handlers (RadGrid1_NeedDataSource, RadGrid1_InsertCommand,
    /// RadGrid1_UpdateCommand, RadAjaxManager1_AjaxRequest) from WebAdmin_Domain_InsertContact and
    /// adds only the code that builds the controls and renders them. Because it implements
    /// IHttpHandler, the request pipeline can call ProcessRequest on an instance directly, and each
    /// request gets a new instance.
    /// </summary>
    public class webadmin_domain_insertcontact_aspx : global::WebAdmin_Domain_InsertContact, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag shared by every instance. The first constructor call sets it after filling
        /// the two static fields below, so the string resource and dependency list are read once
        /// per type instead of once per request.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Handle to the page's stored literal text. It is read once in the constructor and given
        /// to each instance through SetStringResourcePointer. WriteUTF8ResourceString and
        /// CreateResourceBasedLiteralControl then read slices of it by offset and length, so every
        /// such call depends on this field being set first.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list holding the markup file and its code file. Each instance passes it to
        /// AddWrappedFileDependencies, so a change to either file marks the compiled page as stale.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs once per request. Every instance records its app-relative path, but only the first
        /// instance of the type fills the static resource and dependency fields.
        /// </summary>
        public webadmin_domain_insertcontact_aspx() {
            string[] dependencies;
            // Set on every instance, not only the first, because AppRelativeVirtualPath is an
            // instance property the page uses when it resolves paths relative to its own location.
            this.AppRelativeVirtualPath = "~/WebAdmin/Domain/InsertContact.aspx";
            // The two static fields are assigned inside this block and the flag is set last, so
            // later instances skip the block only after both values exist.
            if ((webadmin_domain_insertcontact_aspx.@__initialized == false)) {
                webadmin_domain_insertcontact_aspx.@__stringResource = this.ReadStringResource();
                // Holds two entries, the markup file and its code file. Adding a further
                // dependency means enlarging the array as well as adding an assignment.
                dependencies = new string[2];
                dependencies[0] = "~/WebAdmin/Domain/InsertContact.aspx";
                dependencies[1] = "~/WebAdmin/Domain/InsertContact.aspx.cs";
                webadmin_domain_insertcontact_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                webadmin_domain_insertcontact_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Builds the title element for the head. Its text is not stored as a property. The render
        /// delegate writes it, so the translation is looked up under the culture in effect at
        /// render time.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the translated page title from the ContactPgLblSvrAddContact entry of the
        /// Translation global resources. A missing entry writes nothing, because Write of a null
        /// object outputs no text.
        /// </summary>
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrAddContact"));
        }
        
        /// <summary>
        /// Builds the RadScriptBlock that carries the head's inline script. Its content comes from
        /// a render delegate and not from literal children, so control ClientIDs, which are final
        /// only once the tree is complete, can be written into it.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Emits the inline script in three parts. First comes a stored block read from the string
        /// resource. Next is a run of assignments that put each server control's ClientID into a
        /// script variable of the same name. Last come a second stored block, translated message
        /// strings and an unload handler. Each ClientID write sits between literal fragments that
        /// open and close a double-quoted string, so the order of these writes and fragments has to
        /// be kept as is.
        /// </summary>
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // The two numbers are the offset and length of a slice of the string resource set in
            // FrameworkInitialize. The final true tells WriteUTF8ResourceString the slice is
            // ASCII-only text.
            this.WriteUTF8ResourceString(@__w, 18233, 914, true);
            // ClientID is the id rendered in the browser, including the ids of any enclosing
            // naming containers. Script therefore gets the real DOM id and not only the short
            // server ID.
            @__w.Write(this.txtfullname.ClientID);
            @__w.Write("\";\r\n        cbDisplayAs = \"");
            @__w.Write(this.cbDisplayAs.ClientID);
            @__w.Write("\";\r\n        RadGrid1 = \"");
            // The grid's ClientID lets script look up the grid's client object, which the row
            // context-menu and double-click handlers named on the grid can then use.
            @__w.Write(this.RadGrid1.ClientID);
            @__w.Write("\";\r\n        txtstreet = \"");
            @__w.Write(this.txtstreet.ClientID);
            @__w.Write("\";\r\n        txtcity = \"");
            @__w.Write(this.txtcity.ClientID);
            @__w.Write("\";\r\n        txtstate = \"");
            @__w.Write(this.txtstate.ClientID);
            @__w.Write("\";\r\n        txtpostalcode = \"");
            @__w.Write(this.txtpostalcode.ClientID);
            @__w.Write("\";\r\n        cbCountry = \"");
            @__w.Write(this.cbCountry.ClientID);
            @__w.Write("\";\r\n        txtcompany = \"");
            @__w.Write(this.txtcompany.ClientID);
            @__w.Write("\";\r\n        txtwebsitebusiness = \"");
            @__w.Write(this.txtwebsitebusiness.ClientID);
            @__w.Write("\";\r\n        txtstreetbusiness = \"");
            @__w.Write(this.txtstreetbusiness.ClientID);
            @__w.Write("\";\r\n        txtcitybusiness = \"");
            @__w.Write(this.txtcitybusiness.ClientID);
            @__w.Write("\";\r\n        txtstatebusiness = \"");
            @__w.Write(this.txtstatebusiness.ClientID);
            @__w.Write("\";\r\n        txtpostalcodebusiness = \"");
            @__w.Write(this.txtpostalcodebusiness.ClientID);
            @__w.Write("\";\r\n        cbCountryBusiness = \"");
            @__w.Write(this.cbCountryBusiness.ClientID);
            // The AJAX manager's ClientID is published too, so script can reach the manager's
            // client object. Requests started that way arrive at RadAjaxManager1_AjaxRequest and
            // refresh the controls listed in the first AJAX setting.
            @__w.Write("\";\r\n        RadAjaxManager1 = \"");
            @__w.Write(this.RadAjaxManager1.ClientID);
            @__w.Write("\";\r\n        RadContextMenu1 = \"");
            @__w.Write(this.RadContextMenu1.ClientID);
            // The five hidden name fields and HiddenID are exposed to script in the same way.
            // Script can write values into them, and those values post back with the form as
            // ordinary field values.
            @__w.Write("\";\r\n        HiddenNameFirst = \"");
            @__w.Write(this.HiddenNameFirst.ClientID);
            @__w.Write("\";\r\n        HiddenNameLast = \"");
            @__w.Write(this.HiddenNameLast.ClientID);
            @__w.Write("\";\r\n        HiddenNameMiddle = \"");
            @__w.Write(this.HiddenNameMiddle.ClientID);
            @__w.Write("\";\r\n        HiddenNameSuffix = \"");
            @__w.Write(this.HiddenNameSuffix.ClientID);
            @__w.Write("\";\r\n        HiddenNameTitle = \"");
            @__w.Write(this.HiddenNameTitle.ClientID);
            @__w.Write("\";\r\n        HiddenID = \"");
            @__w.Write(this.HiddenID.ClientID);
            // Second stored slice of the string resource. It ends inside an opening single quote,
            // whose contents the next Write supplies.
            this.WriteUTF8ResourceString(@__w, 19147, 738, true);
            // Each translated message is written between single quotes. It becomes a script string
            // constant named after its resource key, so client code reads these texts in the
            // user's language without a server round trip.
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord"));
            @__w.Write("\';\r\n\t\tJavaRecordAreYouSure = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaRecordAreYouSure"));
            @__w.Write("\';\r\n\t\tJavaRecordConfirm = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaRecordConfirm"));
            @__w.Write("\';\r\n\t\tJavaUserDoYouWantSaveContact = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaUserDoYouWantSaveContact"));
            @__w.Write("\';\r\n\t\tJavaGeneralConfirmSave = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmSave"));
            // Closes the script with an unload handler that aborts any pending request held in the
            // script variable webrequest. The empty catch keeps a failed abort from raising an
            // error while the page is being left.
            @__w.Write("\';\r\n\t}\r\n\r\n    window.onunload = function()\r\n    {\r\n\t    try\r\n\t    {\r\n\t\t    if (webrequest != null)\r\n\t\t\t    webrequest.abort();\r\n\t    }\r\n\r\n\t    catch (err)" +
                    "\r\n\t    {\r\n\t    }\r\n    }\r\n    </script>\r\n    ");
        }
        
        /// <summary>
        /// Builds the head. The title is added first and the script block second, which is the
        /// order in which they are rendered.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The string passed to HtmlHead is its tag name. The page uses this head control as
            // its Header, through which style sheets and the title can be set from code.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__parser1;
            @__parser1 = this.@__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__parser1);
            Telerik.Web.UI.RadScriptBlock @__parser5;
            @__parser5 = this.@__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__parser5);
            return @__ctrl;
        }
        
        /// <summary>
        /// Reference to a script embedded as a resource in the assembly named Scripts. Name must
        /// match the resource's full manifest name exactly, or the script manager cannot serve it.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.WebAdmin.Domain.Scripts.InsertContact.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second embedded script, the shared utility script. Client function names used elsewhere
        /// in this class, such as OpenWindow, OpenMap or RadToolBar1_ClientButtonClicked, must be
        /// defined in the scripts the page loads for clicks and events to have any effect.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control7() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Utility.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the contact script before the utility script. The script manager writes references
        /// in collection order, so reordering these changes the load order in the browser.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            System.Web.UI.ScriptReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.ScriptReference @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Builds the RadScriptManager as the first control inside the form. The AJAX manager and
        /// the Telerik controls register their client scripts through the page's script manager,
        /// and the two embedded references are attached to it here.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            this.@__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        /// <summary>
        /// Style sheet manager for the Telerik controls. Only its ID is set, so it runs with its
        /// default settings.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Form decorator, which styles ordinary form elements to match the skin. It runs with
        /// defaults apart from the theme skin applied here.
        /// </summary>
        private Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Collapse animation for the toolbar: 200 milliseconds with OutQuint easing. The filter
        /// menu and the context menu below get the same two values from their own builders, so
        /// changing the look in one place does not change the others.
        /// </summary>
        private void @__BuildControl__control8(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Save button. SkinID is set before ApplyStyleSheetSkin because the skin lookup uses
        /// SkinID. With the two lines swapped, the control would get the default skin and not the
        /// Save skin.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control10() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Save";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            // Value stays fixed at "Save" while Text is translated. Client code that tells the
            // buttons apart by Value therefore keeps working in every language.
            @__ctrl.Value = "Save";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Close button, built like Save but with its own SkinID and a fixed Value of "Close".
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control11() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Close";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Close";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds Save and then Close. The toolbar shows its items in collection order.
        /// </summary>
        private void @__BuildControl__control9(Telerik.Web.UI.RadToolBarItemCollection @__ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.RadToolBarButton @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Builds the full-width toolbar. Button clicks are handled only in the browser by
        /// RadToolBar1_ClientButtonClicked. No server click handler is attached, so any server work
        /// after a click has to come from that client function.
        /// </summary>
        private Telerik.Web.UI.RadToolBar @__BuildControlRadToolBar1() {
            Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBar();
            this.RadToolBar1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadToolBar1";
            @__ctrl.OnClientButtonClicked = "RadToolBar1_ClientButtonClicked";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%;");
            this.@__BuildControl__control8(@__ctrl.CollapseAnimation);
            this.@__BuildControl__control9(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Error label, hidden when built. A control with Visible false does not render at all, so
        /// server code must set Visible to true before a message can show. It is listed as an
        /// updated control in two AJAX settings so a message can appear after a partial update.
        /// </summary>
        private System.Web.UI.WebControls.Label @__BuildControllblerror() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblerror = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblerror";
            // The note-text CSS class sets how the message looks. The text itself is assigned
            // elsewhere, since none is set here.
            @__ctrl.CssClass = "note-text";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// First tab, the only one built with Selected set. It pairs with the Personal page view,
        /// the first view in RadMultiPage1.
        /// </summary>
        private Telerik.Web.UI.RadTab @__BuildControl__control13() {
            Telerik.Web.UI.RadTab @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Selected = true;
            // Tab Values are fixed English keys and Text comes from translation. Code that chooses
            // a tab by Value keeps working under every culture.
            @__ctrl.Value = "Personal Info";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "UserPageLblSvrPersonalInfo"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Second tab, matching the Home page view. Like the remaining tabs it is not preselected.
        /// </summary>
        private Telerik.Web.UI.RadTab @__BuildControl__control14() {
            Telerik.Web.UI.RadTab @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Home Info";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "UserPageLblSvrHomeInfo"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadTab @__BuildControl__control15() {
            Telerik.Web.UI.RadTab @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Business Info";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "UserPageLblSvrBusinessInfo"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadTab @__BuildControl__control16() {
            Telerik.Web.UI.RadTab @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Categories";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCategories"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds four tabs in the same order as the four page views in RadMultiPage1. The tab strip
        /// links a tab to the page view at the same index, so reordering one list without the other
        /// opens the wrong page: moving Business first here would show the Personal view under the
        /// Business tab.
        /// </summary>
        private void @__BuildControl__control12(Telerik.Web.UI.RadTabCollection @__ctrl) {
            Telerik.Web.UI.RadTab @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.RadTab @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control14();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.RadTab @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control15();
            @__ctrl.Add(@__ctrl3);
            Telerik.Web.UI.RadTab @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control16();
            @__ctrl.Add(@__ctrl4);
        }
        
        /// <summary>
        /// MultiPageID names RadMultiPage1 by its server ID, so the tab strip finds the multipage
        /// by ID when the page runs. SelectedIndex 0 here and on the multipage keeps the first tab
        /// and the first view in step on the first load.
        /// </summary>
        private Telerik.Web.UI.RadTabStrip @__BuildControlRadTabStrip1() {
            Telerik.Web.UI.RadTabStrip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTabStrip();
            this.RadTabStrip1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadTabStrip1";
            @__ctrl.SelectedIndex = 0;
            @__ctrl.MultiPageID = "RadMultiPage1";
            this.@__BuildControl__control12(@__ctrl.Tabs);
            return @__ctrl;
        }
        
        /// <summary>
        /// Full-name button. Its type is button, so clicking never submits the form; it runs the
        /// client function OpenWindow. It is also the initiator of one AJAX setting, which names
        /// txtfullname, cbDisplayAs and txtphoneother as the controls to refresh.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnFullName() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.btnFullName = @__ctrl;
            @__ctrl.ID = "btnFullName";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            // CausesValidation false keeps this button out of any validation, including the email
            // group "gd" used in the grid's edit form.
            @__ctrl.CausesValidation = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "OpenWindow();");
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrFullName"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// When the full-name text changes, the browser calls txtfullname_ValueChanged. No server
        /// event is attached to this box.
        /// </summary>
        private void @__BuildControl__control17(Telerik.Web.UI.InputClientEvents @__ctrl) {
            @__ctrl.OnValueChanged = "txtfullname_ValueChanged";
        }
        
        /// <summary>
        /// Full-name box, 300 pixels wide. Its ClientID is published to script as the variable
        /// txtfullname, and two AJAX settings refresh it.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtfullname() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtfullname = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtfullname";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            this.@__BuildControl__control17(@__ctrl.ClientEvents);
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the display-as combo. Like the other formlabel spans below, it gets its
        /// text from its own render delegate and holds no child controls.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control18() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control18));
            return @__ctrl;
        }
        
        private void @__Render__control18(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrDisplayAs"));
        }
        
        /// <summary>
        /// Display-as combo. AllowCustomText lets the user type a value that is not one of its
        /// items, so code that reads it cannot assume the text matches a listed item. No items are
        /// added in this builder.
        /// </summary>
        private Telerik.Web.UI.RadComboBox @__BuildControlcbDisplayAs() {
            Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBox();
            this.cbDisplayAs = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cbDisplayAs";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.AllowCustomText = true;
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control19() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control19));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the translated label for the other-phone box from ContactPgLblSvrOtherPhoneNumber
        /// at render time.
        /// </summary>
        private void @__Render__control19(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrOtherPhoneNumber"));
        }
        
        /// <summary>
        /// Other-phone box. It is one of the three controls the btnFullName AJAX setting refreshes,
        /// together with the full-name box and the display-as combo.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtphoneother() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtphoneother = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtphoneother";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control20() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control20));
            return @__ctrl;
        }
        
        private void @__Render__control20(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrIMAddress"));
        }
        
        /// <summary>
        /// Instant-messaging address box; a plain single-line box, 300 pixels wide like the other
        /// personal fields.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtimaddress() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtimaddress = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtimaddress";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control21() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control21));
            return @__ctrl;
        }
        
        private void @__Render__control21(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrMobileNumber"));
        }
        
        /// <summary>
        /// Mobile-number box, also a plain single-line box. It has no client events and is not a
        /// target of any AJAX setting.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtmobile() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtmobile = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtmobile";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control22() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control22));
            return @__ctrl;
        }
        
        private void @__Render__control22(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrNotes"));
        }
        
        /// <summary>
        /// Notes box. MultiLine mode renders a textarea 300 pixels wide and 115 pixels high in
        /// place of a single-line input.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtnotes() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtnotes = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtnotes";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(115, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.TextMode = Telerik.Web.UI.InputMode.MultiLine;
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control23() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control23));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the translated label shown above the email grid.
        /// </summary>
        private void @__Render__control23(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrEmailAddress"));
        }
        
        /// <summary>
        /// Columns can be resized by dragging. ResizeGridOnColumnResize makes the whole grid grow
        /// or shrink instead of taking width from the neighbouring columns.
        /// </summary>
        private void @__BuildControl__control25(Telerik.Web.UI.GridResizing @__ctrl) {
            @__ctrl.AllowColumnResize = true;
            @__ctrl.ResizeGridOnColumnResize = true;
        }
        
        /// <summary>
        /// A click selects a row. Combined with AllowMultiRowSelection on the grid, more than one
        /// row can be selected at once.
        /// </summary>
        private void @__BuildControl__control26(Telerik.Web.UI.GridSelecting @__ctrl) {
            @__ctrl.AllowRowSelect = true;
        }
        
        /// <summary>
        /// Right-clicking and double-clicking a row call the named client functions. Neither event
        /// posts back by itself.
        /// </summary>
        private void @__BuildControl__control27(Telerik.Web.UI.GridClientEvents @__ctrl) {
            @__ctrl.OnRowContextMenu = "RadGrid1_RowContextMenu";
            @__ctrl.OnRowDblClick = "RadGrid1_RowDblClick";
        }
        
        /// <summary>
        /// Client-side grid behaviour: columns can be hidden and reordered in the browser without a
        /// postback, keyboard navigation is on, grouping by dragging a column header is off, and
        /// rows can be dragged and dropped.
        /// </summary>
        private void @__BuildControl__control24(Telerik.Web.UI.GridClientSettings @__ctrl) {
            @__ctrl.AllowColumnHide = true;
            @__ctrl.AllowColumnsReorder = true;
            @__ctrl.AllowDragToGroup = false;
            @__ctrl.ReorderColumnsOnClient = true;
            @__ctrl.AllowKeyboardNavigation = true;
            // Row drag-and-drop is enabled on the client. No server drop handler is attached in
            // this class.
            @__ctrl.AllowRowsDragDrop = true;
            this.@__BuildControl__control25(@__ctrl.Resizing);
            this.@__BuildControl__control26(@__ctrl.Selecting);
            this.@__BuildControl__control27(@__ctrl.ClientEvents);
        }
        
        /// <summary>
        /// Pager with previous and next arrows plus numbered page links.
        /// </summary>
        private void @__BuildControl__control28(Telerik.Web.UI.GridPagerStyle @__ctrl) {
            @__ctrl.Mode = Telerik.Web.UI.GridPagerMode.NextPrevAndNumeric;
        }
        
        /// <summary>
        /// Icon for the Add New link. SkinID comes before ApplyStyleSheetSkin so the AddNew skin
        /// supplies the image.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControl__control32() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            @__ctrl.SkinID = "AddNew";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imaddnew";
            return @__ctrl;
        }
        
        /// <summary>
        /// Add New link in the grid's command row. Its command bubbles up to the grid instead of
        /// raising a click handler on the page.
        /// </summary>
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control31() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            // TemplateControl is set to this page so the link resolves resources and paths against
            // the page even though it is created inside a template instance.
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "insertlink";
            // "InitInsert" is a RadGrid command name. The grid handles it by opening the insert
            // form built from the edit-form template.
            @__ctrl.CommandName = "InitInsert";
            System.Web.UI.WebControls.Image @__parser1;
            @__parser1 = this.@__BuildControl__control32();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__parser1);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control31));
            return @__ctrl;
        }
        
        /// <summary>
        /// Renders the link's content. Controls[0] is the Image added by the builder, so the icon
        /// comes first and the translated caption follows. If another child were inserted ahead of
        /// the image, that child would render in its place.
        /// </summary>
        private void @__Render__control31(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrAddNew"));
        }
        
        private System.Web.UI.WebControls.Image @__BuildControl__control34() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            @__ctrl.SkinID = "Refresh";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imrefresh";
            return @__ctrl;
        }
        
        /// <summary>
        /// Refresh link in the command row, built like Add New with its own icon.
        /// </summary>
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control33() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "refreshlink";
            // "RebindGrid" makes the grid drop its current data and raise NeedDataSource again, so
            // RadGrid1_NeedDataSource supplies fresh rows.
            @__ctrl.CommandName = "RebindGrid";
            System.Web.UI.WebControls.Image @__parser1;
            @__parser1 = this.@__BuildControl__control34();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__parser1);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control33));
            return @__ctrl;
        }
        
        /// <summary>
        /// Renders the refresh icon and then the translated Refresh caption, with the same reliance
        /// on the image being the first child.
        /// </summary>
        private void @__Render__control33(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh"));
        }
        
        /// <summary>
        /// Builds the command-row template: a padded div holding the Add New and Refresh links
        /// separated by two non-breaking spaces. The grid runs this once for each command row it
        /// creates, so every run makes fresh controls.
        /// </summary>
        private void @__BuildControl__control30(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            <div style=\"padding:5px 0px;\">\r\n                                                                "));
            System.Web.UI.WebControls.LinkButton @__parser1;
            @__parser1 = this.@__BuildControl__control31();
            @__parser.AddParsedSubObject(@__parser1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;&nbsp;\r\n                                                                "));
            System.Web.UI.WebControls.LinkButton @__parser4;
            @__parser4 = this.@__BuildControl__control33();
            @__parser.AddParsedSubObject(@__parser4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            </div>\r\n                                                        "));
        }
        
        /// <summary>
        /// Header width of the row-indicator column, 20 pixels.
        /// </summary>
        private void @__BuildControl__control36(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(20, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        private Telerik.Web.UI.GridRowIndicatorColumn @__BuildControl__control35() {
            Telerik.Web.UI.GridRowIndicatorColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridRowIndicatorColumn();
            this.@__BuildControl__control36(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        private void @__BuildControl__control38(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(20, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        /// <summary>
        /// Expand/collapse column, also 20 pixels wide.
        /// </summary>
        private Telerik.Web.UI.GridExpandColumn @__BuildControl__control37() {
            Telerik.Web.UI.GridExpandColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridExpandColumn();
            this.@__BuildControl__control38(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// The single visible column shows each row's StringValue field under a translated header.
        /// The name StringValue recurs as DataField, UniqueName, client data key, edit-box binding
        /// and extracted-value key. Renaming it in one place breaks the link between what the grid
        /// displays, what browser code reads and what an insert or update receives.
        /// </summary>
        private Telerik.Web.UI.GridBoundColumn @__BuildControl__control40() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "StringValue";
            @__ctrl.UniqueName = "StringValue";
            // The header text comes from the resource key GeneralLblSvEmailAddress. The key must
            // exist in the Translation resources exactly as written, or the header is empty.
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvEmailAddress"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void @__BuildControl__control39(Telerik.Web.UI.GridColumnCollection @__ctrl) {
            Telerik.Web.UI.GridBoundColumn @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control40();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Email box inside the edit form. Both validators and the value extractor find it by the
        /// ID "txtemail", so renaming it breaks validation and value extraction together.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControl__control43() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtemail";
            // 250 pixels wide, narrower than the 300-pixel boxes on the tab pages.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(250, System.Web.UI.WebControls.UnitType.Pixel);
            // The binding handler is attached here, so the box is filled only when the edit form
            // is data-bound. Creating the form alone does not fill it.
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control43);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the email box when its edit form binds. For an existing row Eval reads that row's
        /// StringValue, so editing the row whose value is "x" puts "x" in the box. When there is no
        /// current data item the box keeps its empty default.
        /// </summary>
        public void @__DataBinding__control43(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox bindingTarget;
            Telerik.Web.UI.GridItem container;
            bindingTarget = ((System.Web.UI.WebControls.TextBox)(sender));
            container = ((Telerik.Web.UI.GridItem)(bindingTarget.BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                // Eval reads from the current data item, and Convert.ToString turns a null result
                // into an empty string, so a row without a value shows an empty box and not an
                // error.
                bindingTarget.Text = System.Convert.ToString(this.Eval("StringValue"), System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        /// <summary>
        /// Required check on txtemail in validation group "gd". An empty box shows "*" beside it
        /// and keeps the OK button, which validates the same group, from posting its command.
        /// </summary>
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControl__control44() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "emailRequired";
            // Group "gd" ties these validators to the OK button alone. The page's other buttons
            // use no group or disable validation, so they are never blocked by an empty address.
            @__ctrl.ValidationGroup = "gd";
            @__ctrl.ControlToValidate = "txtemail";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The literal "*" becomes the validator's inline text, shown beside the box. The
            // translated message goes to ErrorMessage and ToolTip, where a summary or a hover can
            // show it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            @__ctrl.ErrorMessage = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionEmailAddressRequired"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionEmailAddressRequired"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Pattern check on the same box and group. The text must be a run of allowed characters,
        /// an "@", a domain part, a dot and a final part of two to four letters, so a final part of
        /// five letters fails. An empty box passes this validator, since pattern validators skip
        /// empty input, and is caught by the required validator instead.
        /// </summary>
        private System.Web.UI.WebControls.RegularExpressionValidator @__BuildControl__control45() {
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RegularExpressionValidator();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "validateEm";
            @__ctrl.ValidationGroup = "gd";
            @__ctrl.ControlToValidate = "txtemail";
            @__ctrl.ValidationExpression = "^[A-Za-z0-9._%&+-=\'*/^~?{}]+@[A-Za-z0-9.-]+\\.[A-Za-z]{2,4}$";
            // Dynamic display takes no space in the layout until the message actually shows, so
            // the form does not shift when the address is valid.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.ErrorMessage = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionEmailAddressInvalid"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// OK button. CausesValidation with group "gd" runs both email validators first, on the
        /// client and on the server, so an invalid address stops the insert or update before any
        /// command handler runs.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControl__control46() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cmdsavem";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 50px;");
            @__ctrl.ValidationGroup = "gd";
            @__ctrl.CausesValidation = true;
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control46);
            return @__ctrl;
        }
        
        /// <summary>
        /// Chooses the button's command when the form binds, based on the grid item that contains
        /// it.
        /// </summary>
        public void @__DataBinding__control46(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Button bindingTarget;
            Telerik.Web.UI.GridItem container;
            bindingTarget = ((System.Web.UI.WebControls.Button)(sender));
            container = ((Telerik.Web.UI.GridItem)(bindingTarget.BindingContainer));
            // Inside the insert form (a GridEditFormInsertItem) the command is "PerformInsert",
            // which the grid sends to RadGrid1_InsertCommand. In the edit form of an existing row
            // it is "Update", which goes to RadGrid1_UpdateCommand. Because the choice is made
            // during data binding, the button has no command name until the form binds.
            bindingTarget.CommandName = System.Convert.ToString(((container is Telerik.Web.UI.GridEditFormInsertItem) ? "PerformInsert" : "Update"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Cancel button. CausesValidation false means an empty or malformed address never stops
        /// the user from leaving the form.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControl__control47() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cmdcancelm";
            @__ctrl.CausesValidation = false;
            // "Cancel" is a grid command that closes the open insert or edit form without calling
            // either server command handler.
            @__ctrl.CommandName = "Cancel";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the edit form. Stored layout text from the string resource is placed between
        /// controls added in this order: the email box, the required validator, the pattern
        /// validator, OK and Cancel. Each insert or edit form the grid opens gets its own set of
        /// controls from this method.
        /// </summary>
        private void @__BuildControl__control42(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Each CreateResourceBasedLiteralControl call turns one offset-and-length slice of the
            // string resource into a literal holding the form's table markup, so the markup sits
            // in the resource and not in code.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(19885, 386, true));
            System.Web.UI.WebControls.TextBox @__parser1;
            @__parser1 = this.@__BuildControl__control43();
            @__parser.AddParsedSubObject(@__parser1);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(20271, 467, true));
            System.Web.UI.WebControls.RequiredFieldValidator @__parser4;
            @__parser4 = this.@__BuildControl__control44();
            @__parser.AddParsedSubObject(@__parser4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t                                                            "));
            System.Web.UI.WebControls.RegularExpressionValidator @__parser7;
            @__parser7 = this.@__BuildControl__control45();
            @__parser.AddParsedSubObject(@__parser7);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(20738, 616, true));
            System.Web.UI.WebControls.Button @__parser10;
            @__parser10 = this.@__BuildControl__control46();
            @__parser.AddParsedSubObject(@__parser10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t                                                                "));
            System.Web.UI.WebControls.Button @__parser13;
            @__parser13 = this.@__BuildControl__control47();
            @__parser.AddParsedSubObject(@__parser13);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(21354, 290, true));
        }
        
        /// <summary>
        /// Reads values back from the edit form when the grid asks for them. It finds txtemail by
        /// ID inside the given container and returns a dictionary with the single key StringValue.
        /// Typing "x" yields StringValue = "x". If the box cannot be found, the dictionary comes
        /// back empty and not with a null entry, so callers must check the key exists.
        /// </summary>
        public System.Collections.Specialized.IOrderedDictionary __ExtractValues__control42(System.Web.UI.Control @__container) {
            System.Collections.Specialized.OrderedDictionary extractedValues;
            System.Web.UI.WebControls.TextBox @__ctrl;
            // FindControl searches within the form's naming container. That is why the short ID is
            // enough even though the same ID appears in every form the grid opens.
            @__ctrl = ((System.Web.UI.WebControls.TextBox)(@__container.FindControl("txtemail")));
            extractedValues = new System.Collections.Specialized.OrderedDictionary();
            if ((@__ctrl != null)) {
                extractedValues["StringValue"] = @__ctrl.Text;
            }
            return extractedValues;
        }
        
        /// <summary>
        /// The edit column gets the unique name EditCommandColumn1, so code can find it by that
        /// name.
        /// </summary>
        private void @__BuildControl__control48(Telerik.Web.UI.GridEditCommandColumn @__ctrl) {
            @__ctrl.UniqueName = "EditCommandColumn1";
        }
        
        private void @__BuildControl__control41(Telerik.Web.UI.GridEditFormSettings @__ctrl) {
            // CompiledBindableTemplateBuilder pairs the build method with the value extractor. The
            // grid can then both create the form and read its values back for the insert and
            // update commands.
            @__ctrl.FormTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control42), new System.Web.UI.ExtractTemplateValuesMethod(this.@__ExtractValues__control42));
            // Template type makes the grid use the FormTemplate above instead of building a form
            // from the columns.
            @__ctrl.EditFormType = Telerik.Web.UI.GridEditFormType.Template;
            this.@__BuildControl__control48(@__ctrl.EditColumn);
        }
        
        /// <summary>
        /// Master table settings: a command row at the top built from the template, sorting on
        /// several columns at once, rows edited through the template form, and StringValue sent to
        /// the client as a data key.
        /// </summary>
        private void @__BuildControl__control29(Telerik.Web.UI.GridTableView @__ctrl) {
            @__ctrl.CommandItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control30));
            @__ctrl.AllowMultiColumnSorting = true;
            @__ctrl.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.Top;
            // Exposing StringValue as a client data key lets browser code read a row's address
            // directly, for example in the row context-menu or double-click handlers, without a
            // postback.
            @__ctrl.ClientDataKeyNames = new string[] {
                    "StringValue"};
            // EditForms mode shows the template as a form under the edited row instead of editing
            // the cells in place.
            @__ctrl.EditMode = Telerik.Web.UI.GridEditMode.EditForms;
            Telerik.Web.UI.GridRowIndicatorColumn @__parser1;
            @__parser1 = this.@__BuildControl__control35();
            @__ctrl.RowIndicatorColumn = @__parser1;
            Telerik.Web.UI.GridExpandColumn @__parser4;
            @__parser4 = this.@__BuildControl__control37();
            @__ctrl.ExpandCollapseColumn = @__parser4;
            this.@__BuildControl__control39(@__ctrl.Columns);
            this.@__BuildControl__control41(@__ctrl.EditFormSettings);
        }
        
        private void @__BuildControl__control50(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Filter menu with theming on and the same collapse animation. Filtering by column is
        /// switched off on the grid, so the menu does not appear unless that setting changes.
        /// </summary>
        private void @__BuildControl__control49(Telerik.Web.UI.GridFilterMenu @__ctrl) {
            ((System.Web.UI.Control)(@__ctrl)).EnableTheming = true;
            this.@__BuildControl__control50(@__ctrl.CollapseAnimation);
        }
        
        /// <summary>
        /// Builds the email grid. Its rows come only from the NeedDataSource handler, which the
        /// grid raises when it first binds and again after rebinds, paging and sorting. Insert and
        /// Update commands from the edit form reach the two server handlers attached at the end.
        /// </summary>
        private Telerik.Web.UI.RadGrid @__BuildControlRadGrid1() {
            Telerik.Web.UI.RadGrid @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadGrid();
            this.RadGrid1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadGrid1";
            @__ctrl.ShowGroupPanel = false;
            @__ctrl.AllowFilteringByColumn = false;
            // The status bar is shown, giving a strip below the grid where loading status appears
            // during AJAX updates.
            @__ctrl.ShowStatusBar = true;
            @__ctrl.AllowPaging = true;
            @__ctrl.AllowSorting = true;
            // With custom paging the pager counts pages from VirtualItemCount and not from the
            // rows bound. The NeedDataSource handler therefore has to return only the current page
            // and keep VirtualItemCount accurate. The count starts at 10 here.
            @__ctrl.AllowCustomPaging = true;
            @__ctrl.VirtualItemCount = 10;
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.None;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
            // Only one row can be in edit mode at a time, while several rows can be selected.
            @__ctrl.AllowMultiRowEdit = false;
            @__ctrl.AllowMultiRowSelection = true;
            // Columns are not generated from the data, so only the StringValue column defined
            // below is shown, whatever fields the data source returns.
            @__ctrl.AutoGenerateColumns = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "RadGrid1_KeyDown(event)");
            this.@__BuildControl__control24(@__ctrl.ClientSettings);
            this.@__BuildControl__control28(@__ctrl.PagerStyle);
            this.@__BuildControl__control29(@__ctrl.MasterTableView);
            this.@__BuildControl__control49(@__ctrl.FilterMenu);
            // The three handlers are attached after all settings are applied and before the grid
            // is returned to its parent.
            @__ctrl.NeedDataSource += new Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid1_NeedDataSource);
            @__ctrl.InsertCommand += new Telerik.Web.UI.GridCommandEventHandler(this.RadGrid1_InsertCommand);
            @__ctrl.UpdateCommand += new Telerik.Web.UI.GridCommandEventHandler(this.RadGrid1_UpdateCommand);
            return @__ctrl;
        }
        
        /// <summary>
        /// Personal tab. It holds the full-name button and box, the display-as combo, other phone,
        /// IM address, mobile, notes and, at the end, the email grid. The surrounding table markup
        /// is partly literal strings and partly slices of the string resource.
        /// </summary>
        private Telerik.Web.UI.RadPageView @__BuildControlPageViewPersonal() {
            Telerik.Web.UI.RadPageView @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewPersonal = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PageViewPersonal";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the tab's table from a stored slice. The page views for Home, Business and
            // Categories open with slices of the same length.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(21644, 361, true));
            System.Web.UI.HtmlControls.HtmlInputButton @__parser1;
            @__parser1 = this.@__BuildControlbtnFullName();
            @__parser.AddParsedSubObject(@__parser1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser4;
            @__parser4 = this.@__BuildControltxtfullname();
            @__parser.AddParsedSubObject(@__parser4);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(22005, 256, true));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser7;
            @__parser7 = this.@__BuildControl__control18();
            @__parser.AddParsedSubObject(@__parser7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadComboBox @__parser8;
            @__parser8 = this.@__BuildControlcbDisplayAs();
            @__parser.AddParsedSubObject(@__parser8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser9;
            @__parser9 = this.@__BuildControl__control19();
            @__parser.AddParsedSubObject(@__parser9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser10;
            @__parser10 = this.@__BuildControltxtphoneother();
            @__parser.AddParsedSubObject(@__parser10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser11;
            @__parser11 = this.@__BuildControl__control20();
            @__parser.AddParsedSubObject(@__parser11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser12;
            @__parser12 = this.@__BuildControltxtimaddress();
            @__parser.AddParsedSubObject(@__parser12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser13;
            @__parser13 = this.@__BuildControl__control21();
            @__parser.AddParsedSubObject(@__parser13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser14;
            @__parser14 = this.@__BuildControltxtmobile();
            @__parser.AddParsedSubObject(@__parser14);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(22261, 257, true));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser15;
            @__parser15 = this.@__BuildControl__control22();
            @__parser.AddParsedSubObject(@__parser15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser16;
            @__parser16 = this.@__BuildControltxtnotes();
            @__parser.AddParsedSubObject(@__parser16);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(22518, 466, true));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser17;
            @__parser17 = this.@__BuildControl__control23();
            @__parser.AddParsedSubObject(@__parser17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadGrid @__parser18;
            // The email grid sits inside this Personal page view, so its ClientID includes the ids
            // of the naming containers around it. That is the reason the script uses ClientID and
            // not the bare ID.
            @__parser18 = this.@__BuildControlRadGrid1();
            @__parser.AddParsedSubObject(@__parser18);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(22984, 274, true));
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control51() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control51));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the translated Phone label for the home phone box. The business tab reuses the
        /// same resource key for its office phone label.
        /// </summary>
        private void @__Render__control51(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrPhone"));
        }
        
        /// <summary>
        /// Home phone box, published to no script variable and targeted by no AJAX setting.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtphonehome() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtphonehome = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtphonehome";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control52() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control52));
            return @__ctrl;
        }
        
        private void @__Render__control52(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrFax"));
        }
        
        /// <summary>
        /// Home fax box. The business tab has a separate fax box, and both labels read the same
        /// resource key.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtfaxhome() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtfaxhome = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtfaxhome";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control53() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control53));
            return @__ctrl;
        }
        
        private void @__Render__control53(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrWebSite"));
        }
        
        /// <summary>
        /// Personal website box, 240 pixels wide and not 300, because it shares its table cell with
        /// the Go button added next.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtwebsitepersonal() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtwebsitepersonal = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtwebsitepersonal";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(240, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Personal Go button. Its type is button, so it does not submit the form. It calls
        /// OpenWebsite with 'Personal', while the business tab's copy passes 'Business', so one
        /// client function serves both tabs and tells them apart by that argument.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnWebsite() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.btnWebsite = @__ctrl;
            @__ctrl.ID = "btnWebsite";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            @__ctrl.CausesValidation = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "OpenWebsite(\'Personal\');");
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrGo"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control54() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control54));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the heading for the home address block, which spans a row above the street, city,
        /// state, postal code and country fields.
        /// </summary>
        private void @__Render__control54(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "UserPageLblSvrHomeAddress"));
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control55() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control55));
            return @__ctrl;
        }
        
        private void @__Render__control55(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrStreet"));
        }
        
        /// <summary>
        /// Home street box, multi-line at 250 by 50 pixels so an address can span more than one
        /// line. Its ClientID, like those of city, state, postal code and country, is published to
        /// script.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtstreet() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtstreet = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtstreet";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(250, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(50, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.TextMode = Telerik.Web.UI.InputMode.MultiLine;
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control56() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control56));
            return @__ctrl;
        }
        
        private void @__Render__control56(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrCity"));
        }
        
        private Telerik.Web.UI.RadTextBox @__BuildControltxtcity() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtcity = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtcity";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(250, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control57() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control57));
            return @__ctrl;
        }
        
        private void @__Render__control57(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrState"));
        }
        
        /// <summary>
        /// Home state box, published to script as txtstate together with the other home address
        /// fields.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtstate() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtstate = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtstate";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(250, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control58() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control58));
            return @__ctrl;
        }
        
        private void @__Render__control58(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrPostalCode"));
        }
        
        private Telerik.Web.UI.RadTextBox @__BuildControltxtpostalcode() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtpostalcode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtpostalcode";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(250, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control59() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control59));
            return @__ctrl;
        }
        
        private void @__Render__control59(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrCountry"));
        }
        
        /// <summary>
        /// Home country combo. AllowCustomText accepts a country that is not in the list, and
        /// MarkFirstMatch highlights the first item that begins with the typed text. No items are
        /// added in this builder.
        /// </summary>
        private Telerik.Web.UI.RadComboBox @__BuildControlcbCountry() {
            Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBox();
            this.cbCountry = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cbCountry";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(250, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.AllowCustomText = true;
            @__ctrl.MarkFirstMatch = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Home Get Map button. It calls OpenMap with 'Home', and the business tab's copy passes
        /// 'Business', so the client function knows which address block to read.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnGetMap() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.btnGetMap = @__ctrl;
            @__ctrl.ID = "btnGetMap";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            @__ctrl.CausesValidation = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "OpenMap(\'Home\');");
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrGetMap"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Home tab: phone, fax, and personal website with its Go button, then the home address
        /// block (street, city, state, postal code, country) and a Get Map button.
        /// </summary>
        private Telerik.Web.UI.RadPageView @__BuildControlPageViewHome() {
            Telerik.Web.UI.RadPageView @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewHome = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PageViewHome";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(23258, 361, true));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser1;
            @__parser1 = this.@__BuildControl__control51();
            @__parser.AddParsedSubObject(@__parser1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser4;
            @__parser4 = this.@__BuildControltxtphonehome();
            @__parser.AddParsedSubObject(@__parser4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser5;
            @__parser5 = this.@__BuildControl__control52();
            @__parser.AddParsedSubObject(@__parser5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser6;
            @__parser6 = this.@__BuildControltxtfaxhome();
            @__parser.AddParsedSubObject(@__parser6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser7;
            @__parser7 = this.@__BuildControl__control53();
            @__parser.AddParsedSubObject(@__parser7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser8;
            @__parser8 = this.@__BuildControltxtwebsitepersonal();
            @__parser.AddParsedSubObject(@__parser8);
            // Only whitespace separates the website box from the Go button, so the two render side
            // by side in one cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlInputButton @__parser9;
            @__parser9 = this.@__BuildControlbtnWebsite();
            @__parser.AddParsedSubObject(@__parser9);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(23619, 509, true));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser10;
            @__parser10 = this.@__BuildControl__control54();
            @__parser.AddParsedSubObject(@__parser10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser11;
            @__parser11 = this.@__BuildControl__control55();
            @__parser.AddParsedSubObject(@__parser11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser12;
            @__parser12 = this.@__BuildControltxtstreet();
            @__parser.AddParsedSubObject(@__parser12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser13;
            @__parser13 = this.@__BuildControl__control56();
            @__parser.AddParsedSubObject(@__parser13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser14;
            @__parser14 = this.@__BuildControltxtcity();
            @__parser.AddParsedSubObject(@__parser14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser15;
            @__parser15 = this.@__BuildControl__control57();
            @__parser.AddParsedSubObject(@__parser15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser16;
            @__parser16 = this.@__BuildControltxtstate();
            @__parser.AddParsedSubObject(@__parser16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser17;
            @__parser17 = this.@__BuildControl__control58();
            @__parser.AddParsedSubObject(@__parser17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser18;
            @__parser18 = this.@__BuildControltxtpostalcode();
            @__parser.AddParsedSubObject(@__parser18);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser19;
            @__parser19 = this.@__BuildControl__control59();
            @__parser.AddParsedSubObject(@__parser19);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadComboBox @__parser20;
            @__parser20 = this.@__BuildControlcbCountry();
            @__parser.AddParsedSubObject(@__parser20);
            // The Get Map button follows the country combo after a stored slice of layout text,
            // which places the button after the address rows.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(24128, 256, true));
            System.Web.UI.HtmlControls.HtmlInputButton @__parser21;
            @__parser21 = this.@__BuildControlbtnGetMap();
            @__parser.AddParsedSubObject(@__parser21);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(24384, 318, true));
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control60() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control60));
            return @__ctrl;
        }
        
        private void @__Render__control60(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrJobTitle"));
        }
        
        /// <summary>
        /// Job title box, first field of the business tab.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtjobtitle() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtjobtitle = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtjobtitle";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control61() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control61));
            return @__ctrl;
        }
        
        private void @__Render__control61(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrDept"));
        }
        
        private Telerik.Web.UI.RadTextBox @__BuildControltxtdept() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtdept = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtdept";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control62() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control62));
            return @__ctrl;
        }
        
        private void @__Render__control62(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrOffice"));
        }
        
        private Telerik.Web.UI.RadTextBox @__BuildControltxtoffice() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtoffice = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtoffice";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control63() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control63));
            return @__ctrl;
        }
        
        private void @__Render__control63(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrCompany"));
        }
        
        private void @__BuildControl__control64(Telerik.Web.UI.InputClientEvents @__ctrl) {
            @__ctrl.OnValueChanged = "txtcompany_ValueChanged";
        }
        
        /// <summary>
        /// Company box. When its value changes, the browser calls txtcompany_ValueChanged, and the
        /// box's ClientID is published to script as txtcompany.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtcompany() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtcompany = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtcompany";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            this.@__BuildControl__control64(@__ctrl.ClientEvents);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control65() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control65));
            return @__ctrl;
        }
        
        private void @__Render__control65(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrPhone"));
        }
        
        /// <summary>
        /// Office phone box. Its label reads the same ContactPgLblSvrPhone key as the home phone.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtphoneoffice() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtphoneoffice = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtphoneoffice";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control66() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control66));
            return @__ctrl;
        }
        
        private void @__Render__control66(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrFax"));
        }
        
        private Telerik.Web.UI.RadTextBox @__BuildControltxtfaxoffice() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtfaxoffice = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtfaxoffice";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control67() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control67));
            return @__ctrl;
        }
        
        private void @__Render__control67(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrPager"));
        }
        
        /// <summary>
        /// Pager-number box, a plain single-line field on the business tab.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtpager() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtpager = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtpager";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control68() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control68));
            return @__ctrl;
        }
        
        private void @__Render__control68(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrWebSite"));
        }
        
        /// <summary>
        /// Business website box, 240 pixels wide so it fits in one cell with its Go button, and
        /// published to script as txtwebsitebusiness.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtwebsitebusiness() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtwebsitebusiness = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtwebsitebusiness";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(240, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Business Go button. It is the same as the personal one except that it passes 'Business'
        /// to OpenWebsite.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnWebsiteBusiness() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.btnWebsiteBusiness = @__ctrl;
            @__ctrl.ID = "btnWebsiteBusiness";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            @__ctrl.CausesValidation = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "OpenWebsite(\'Business\');");
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrGo"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control69() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control69));
            return @__ctrl;
        }
        
        private void @__Render__control69(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrBusinessAddress"));
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control70() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control70));
            return @__ctrl;
        }
        
        private void @__Render__control70(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrStreet"));
        }
        
        /// <summary>
        /// Business street box, multi-line at 250 by 50 pixels like the home street box. All
        /// business address fields are published to script with a business suffix.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtstreetbusiness() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtstreetbusiness = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtstreetbusiness";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(250, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(50, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.TextMode = Telerik.Web.UI.InputMode.MultiLine;
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control71() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control71));
            return @__ctrl;
        }
        
        private void @__Render__control71(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrCity"));
        }
        
        private Telerik.Web.UI.RadTextBox @__BuildControltxtcitybusiness() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtcitybusiness = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtcitybusiness";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(250, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control72() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control72));
            return @__ctrl;
        }
        
        private void @__Render__control72(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrState"));
        }
        
        private Telerik.Web.UI.RadTextBox @__BuildControltxtstatebusiness() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtstatebusiness = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtstatebusiness";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(250, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control73() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control73));
            return @__ctrl;
        }
        
        private void @__Render__control73(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrPostalCode"));
        }
        
        private Telerik.Web.UI.RadTextBox @__BuildControltxtpostalcodebusiness() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtpostalcodebusiness = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtpostalcodebusiness";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(250, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control74() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control74));
            return @__ctrl;
        }
        
        private void @__Render__control74(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrCountry"));
        }
        
        /// <summary>
        /// Business country combo, configured like the home country combo: custom text is allowed
        /// and the first matching item is highlighted. No items are added here.
        /// </summary>
        private Telerik.Web.UI.RadComboBox @__BuildControlcbCountryBusiness() {
            Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBox();
            this.cbCountryBusiness = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cbCountryBusiness";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(250, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.AllowCustomText = true;
            @__ctrl.MarkFirstMatch = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Business Get Map button, which calls OpenMap with 'Business'.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlbtnGetMapBusiness() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.btnGetMapBusiness = @__ctrl;
            @__ctrl.ID = "btnGetMapBusiness";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            @__ctrl.CausesValidation = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "OpenMap(\'Business\');");
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrGetMap"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Business tab: job title, department, office, company, office phone, fax, pager, and
        /// business website with Go, then the business address block and its Get Map button.
        /// </summary>
        private Telerik.Web.UI.RadPageView @__BuildControlPageViewBusiness() {
            Telerik.Web.UI.RadPageView @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewBusiness = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PageViewBusiness";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(24702, 361, true));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser1;
            @__parser1 = this.@__BuildControl__control60();
            @__parser.AddParsedSubObject(@__parser1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser4;
            @__parser4 = this.@__BuildControltxtjobtitle();
            @__parser.AddParsedSubObject(@__parser4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser5;
            @__parser5 = this.@__BuildControl__control61();
            @__parser.AddParsedSubObject(@__parser5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser6;
            @__parser6 = this.@__BuildControltxtdept();
            @__parser.AddParsedSubObject(@__parser6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser7;
            @__parser7 = this.@__BuildControl__control62();
            @__parser.AddParsedSubObject(@__parser7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser8;
            @__parser8 = this.@__BuildControltxtoffice();
            @__parser.AddParsedSubObject(@__parser8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser9;
            @__parser9 = this.@__BuildControl__control63();
            @__parser.AddParsedSubObject(@__parser9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser10;
            @__parser10 = this.@__BuildControltxtcompany();
            @__parser.AddParsedSubObject(@__parser10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser11;
            @__parser11 = this.@__BuildControl__control65();
            @__parser.AddParsedSubObject(@__parser11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser12;
            @__parser12 = this.@__BuildControltxtphoneoffice();
            @__parser.AddParsedSubObject(@__parser12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser13;
            @__parser13 = this.@__BuildControl__control66();
            @__parser.AddParsedSubObject(@__parser13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser14;
            @__parser14 = this.@__BuildControltxtfaxoffice();
            @__parser.AddParsedSubObject(@__parser14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser15;
            @__parser15 = this.@__BuildControl__control67();
            @__parser.AddParsedSubObject(@__parser15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser16;
            @__parser16 = this.@__BuildControltxtpager();
            @__parser.AddParsedSubObject(@__parser16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser17;
            @__parser17 = this.@__BuildControl__control68();
            @__parser.AddParsedSubObject(@__parser17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser18;
            @__parser18 = this.@__BuildControltxtwebsitebusiness();
            @__parser.AddParsedSubObject(@__parser18);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlInputButton @__parser19;
            @__parser19 = this.@__BuildControlbtnWebsiteBusiness();
            @__parser.AddParsedSubObject(@__parser19);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(25063, 509, true));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser20;
            @__parser20 = this.@__BuildControl__control69();
            @__parser.AddParsedSubObject(@__parser20);
            // The street label cell has a width of 25 percent, which fixes the label column's
            // width for the address rows that follow.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td width=\"25%\">\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser21;
            @__parser21 = this.@__BuildControl__control70();
            @__parser.AddParsedSubObject(@__parser21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser22;
            @__parser22 = this.@__BuildControltxtstreetbusiness();
            @__parser.AddParsedSubObject(@__parser22);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser23;
            @__parser23 = this.@__BuildControl__control71();
            @__parser.AddParsedSubObject(@__parser23);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser24;
            @__parser24 = this.@__BuildControltxtcitybusiness();
            @__parser.AddParsedSubObject(@__parser24);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser25;
            @__parser25 = this.@__BuildControl__control72();
            @__parser.AddParsedSubObject(@__parser25);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser26;
            @__parser26 = this.@__BuildControltxtstatebusiness();
            @__parser.AddParsedSubObject(@__parser26);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser27;
            @__parser27 = this.@__BuildControl__control73();
            @__parser.AddParsedSubObject(@__parser27);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadTextBox @__parser28;
            @__parser28 = this.@__BuildControltxtpostalcodebusiness();
            @__parser.AddParsedSubObject(@__parser28);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td>\r\n                                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser29;
            @__parser29 = this.@__BuildControl__control74();
            @__parser.AddParsedSubObject(@__parser29);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                            <td>\r\n                                                "));
            Telerik.Web.UI.RadComboBox @__parser30;
            @__parser30 = this.@__BuildControlcbCountryBusiness();
            @__parser.AddParsedSubObject(@__parser30);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(25572, 256, true));
            System.Web.UI.HtmlControls.HtmlInputButton @__parser31;
            @__parser31 = this.@__BuildControlbtnGetMapBusiness();
            @__parser.AddParsedSubObject(@__parser31);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(25828, 274, true));
            return @__ctrl;
        }
        
        /// <summary>
        /// Category check list. No items are added when it is built, so whatever fills it must do
        /// so before the page renders for any choices to show.
        /// </summary>
        private System.Web.UI.WebControls.CheckBoxList @__BuildControlchkistCategory() {
            System.Web.UI.WebControls.CheckBoxList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBoxList();
            this.chkistCategory = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkistCategory";
            return @__ctrl;
        }
        
        /// <summary>
        /// Categories tab: stored layout text around the single check list.
        /// </summary>
        private Telerik.Web.UI.RadPageView @__BuildControlPageViewCategories() {
            Telerik.Web.UI.RadPageView @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewCategories = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PageViewCategories";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(26102, 361, true));
            System.Web.UI.WebControls.CheckBoxList @__parser1;
            @__parser1 = this.@__BuildControlchkistCategory();
            @__parser.AddParsedSubObject(@__parser1);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(26463, 274, true));
            return @__ctrl;
        }
        
        /// <summary>
        /// Multipage that holds the four page views in tab order, linked to RadTabStrip1 through
        /// that control's MultiPageID.
        /// </summary>
        private Telerik.Web.UI.RadMultiPage @__BuildControlRadMultiPage1() {
            Telerik.Web.UI.RadMultiPage @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMultiPage();
            this.RadMultiPage1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadMultiPage1";
            // SelectedIndex 0 shows the Personal view on first load, matching the tab strip's own
            // SelectedIndex.
            @__ctrl.SelectedIndex = 0;
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            Telerik.Web.UI.RadPageView @__parser1;
            @__parser1 = this.@__BuildControlPageViewPersonal();
            @__parser.AddParsedSubObject(@__parser1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            Telerik.Web.UI.RadPageView @__parser4;
            @__parser4 = this.@__BuildControlPageViewHome();
            @__parser.AddParsedSubObject(@__parser4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            Telerik.Web.UI.RadPageView @__parser5;
            @__parser5 = this.@__BuildControlPageViewBusiness();
            @__parser.AddParsedSubObject(@__parser5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            Telerik.Web.UI.RadPageView @__parser6;
            @__parser6 = this.@__BuildControlPageViewCategories();
            @__parser.AddParsedSubObject(@__parser6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Target of the first AJAX setting: the toolbar, with the shared loading panel shown over
        /// it while the update runs.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control78() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadToolBar1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control79() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control80() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "txtfullname";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control81() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "lblerror";
            return @__ctrl;
        }
        
        /// <summary>
        /// The first setting updates four controls: the toolbar, the grid, the full-name box and
        /// the error label.
        /// </summary>
        private void @__BuildControl__control77(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control78();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control79();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control80();
            @__ctrl.Add(@__ctrl3);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control81();
            @__ctrl.Add(@__ctrl4);
        }
        
        /// <summary>
        /// Requests raised through RadAjaxManager1 itself, such as calls from script to the
        /// manager's client object, reach the server at RadAjaxManager1_AjaxRequest and redraw the
        /// four controls listed above.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control76() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.@__BuildControl__control77(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control84() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "txtfullname";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control85() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "cbDisplayAs";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control86() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "txtphoneother";
            return @__ctrl;
        }
        
        private void @__BuildControl__control83(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control84();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control85();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control86();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Setting started by btnFullName, which updates txtfullname, cbDisplayAs and txtphoneother
        /// after a request from that button.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control82() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "btnFullName";
            this.@__BuildControl__control83(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control89() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control90() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadContextMenu1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control91() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "lblerror";
            return @__ctrl;
        }
        
        private void @__BuildControl__control88(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control89();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control90();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control91();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Postbacks from the grid itself (paging, sorting, insert, update, rebind) redraw the grid
        /// under the loading panel, along with the context menu and the error label. An insert or
        /// update error can therefore show without a full page reload.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control87() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadGrid1";
            this.@__BuildControl__control88(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control94() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control95() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadContextMenu1";
            return @__ctrl;
        }
        
        private void @__BuildControl__control93(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control94();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control95();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Postbacks from the context menu redraw the grid under the loading panel and redraw the
        /// menu itself.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control92() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadContextMenu1";
            this.@__BuildControl__control93(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the four settings. Each names a control that starts a request and the controls
        /// redrawn afterwards. Controls listed in no setting keep whatever the browser already
        /// shows after a partial postback.
        /// </summary>
        private void @__BuildControl__control75(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control76();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxSetting @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control82();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.AjaxSetting @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control87();
            @__ctrl.Add(@__ctrl3);
            Telerik.Web.UI.AjaxSetting @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control92();
            @__ctrl.Add(@__ctrl4);
        }
        
        /// <summary>
        /// Central AJAX manager for the page. It turns postbacks from the listed initiators into
        /// partial updates and raises RadAjaxManager1_AjaxRequest for requests made through its own
        /// client object.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadAjaxManager1";
            // Inline render mode makes the wrappers around updated controls render as span
            // elements instead of div, so they do not add block-level breaks to the layout.
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control75(@__ctrl.AjaxSettings);
            @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }
        
        /// <summary>
        /// Loading panel referenced by the toolbar and grid updates. Its transparency follows the
        /// skin, and its background image is positioned at the top.
        /// </summary>
        private Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Top;
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Contact dialog window. It is hidden when the page loads and by its inline style, is
        /// modal, and measures 450 by 300 pixels, 150 pixels from the left.
        /// </summary>
        private Telerik.Web.UI.RadWindow @__BuildControlContactDialog() {
            Telerik.Web.UI.RadWindow @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindow();
            this.ContactDialog = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ContactDialog";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(450, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Left = new System.Web.UI.WebControls.Unit(150, System.Web.UI.WebControls.UnitType.Pixel);
            // ReloadOnShow reloads the window's content each time it opens. With
            // ShowContentDuringLoad false, the content is hidden until loading finishes.
            @__ctrl.ReloadOnShow = true;
            @__ctrl.ShowContentDuringLoad = false;
            @__ctrl.VisibleOnPageLoad = false;
            @__ctrl.Modal = true;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none;");
            // Seven behaviours combined by bitwise OR: close, move, pin, reload, resize, minimize
            // and maximize. InitialBehaviors None opens the window in its normal state.
            @__ctrl.Behaviors = ((Telerik.Web.UI.WindowBehaviors)((((((Telerik.Web.UI.WindowBehaviors.Close | Telerik.Web.UI.WindowBehaviors.Move)
                        | Telerik.Web.UI.WindowBehaviors.Pin)
                        | Telerik.Web.UI.WindowBehaviors.Reload)
                        | Telerik.Web.UI.WindowBehaviors.Resize)
                        | Telerik.Web.UI.WindowBehaviors.Minimize)
                        | Telerik.Web.UI.WindowBehaviors.Maximize));
            @__ctrl.InitialBehaviors = Telerik.Web.UI.WindowBehaviors.None;
            // NavigateUrl is empty, so the window has no content of its own. Whatever it shows
            // comes from the address client code gives it when opening it.
            @__ctrl.NavigateUrl = "";
            // Top is left empty, so only Left is fixed and the vertical position follows the
            // window's default placement.
            @__ctrl.Top = System.Web.UI.WebControls.Unit.Empty;
            @__ctrl.VisibleStatusbar = false;
            @__ctrl.Title = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrContactDialog"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void @__BuildControl__control96(Telerik.Web.UI.WindowCollection @__ctrl) {
            Telerik.Web.UI.RadWindow @__ctrl1;
            @__ctrl1 = this.@__BuildControlContactDialog();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Localizes the window manager's built-in captions (OK, Cancel, Yes, No and the title-bar
        /// buttons) from the same Translation resources as the rest of the page.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control97() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            @__ctrl.OK = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Cancel = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Close = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Maximize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Minimize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.No = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Yes = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOff = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOn = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Reload = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Restore = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Window manager with the ID Singleton, which holds ContactDialog. The localization object
        /// is assigned after the window collection is filled.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Singleton";
            this.@__BuildControl__control96(@__ctrl.Windows);
            Telerik.Web.UI.RadWindowLocalization @__parser1;
            @__parser1 = this.@__BuildControl__control97();
            @__ctrl.Localization = @__parser1;
            return @__ctrl;
        }
        
        /// <summary>
        /// Context menu Edit item. Value stays "Edit" while Text is translated, so the client click
        /// handler can tell items apart in any language.
        /// </summary>
        private Telerik.Web.UI.RadMenuItem @__BuildControl__control99() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Edit";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Context menu Delete item, built the same way with the fixed Value "Delete".
        /// </summary>
        private Telerik.Web.UI.RadMenuItem @__BuildControl__control100() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Delete";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void @__BuildControl__control98(Telerik.Web.UI.RadMenuItemCollection @__ctrl) {
            Telerik.Web.UI.RadMenuItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control99();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.RadMenuItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control100();
            @__ctrl.Add(@__ctrl2);
        }
        
        private void @__BuildControl__control101(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Row context menu. Item clicks go to RadContextMenu1_ClientItemClicked in the browser,
        /// and the menu is the initiator of the fourth AJAX setting, which redraws the grid.
        /// </summary>
        private Telerik.Web.UI.RadContextMenu @__BuildControlRadContextMenu1() {
            Telerik.Web.UI.RadContextMenu @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadContextMenu();
            this.RadContextMenu1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadContextMenu1";
            @__ctrl.OnClientItemClicked = "RadContextMenu1_ClientItemClicked";
            this.@__BuildControl__control98(@__ctrl.Items);
            this.@__BuildControl__control101(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field for the first name. Like the four name fields and HiddenID below, it starts
        /// empty, keeps its value across postbacks and is written to script under its ClientID.
        /// </summary>
        private System.Web.UI.WebControls.HiddenField @__BuildControlHiddenNameFirst() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.HiddenNameFirst = @__ctrl;
            @__ctrl.ID = "HiddenNameFirst";
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.HiddenField @__BuildControlHiddenNameLast() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.HiddenNameLast = @__ctrl;
            @__ctrl.ID = "HiddenNameLast";
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.HiddenField @__BuildControlHiddenNameMiddle() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.HiddenNameMiddle = @__ctrl;
            @__ctrl.ID = "HiddenNameMiddle";
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.HiddenField @__BuildControlHiddenNameSuffix() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.HiddenNameSuffix = @__ctrl;
            @__ctrl.ID = "HiddenNameSuffix";
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.HiddenField @__BuildControlHiddenNameTitle() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.HiddenNameTitle = @__ctrl;
            @__ctrl.ID = "HiddenNameTitle";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden ID field, published to script as HiddenID. It has no value when built.
        /// </summary>
        private System.Web.UI.WebControls.HiddenField @__BuildControlHiddenID() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.HiddenID = @__ctrl;
            @__ctrl.ID = "HiddenID";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form in render order. The script manager, style sheet manager and decorator
        /// come first. Then a table holds the toolbar, error label, tab strip and multipage,
        /// followed by the AJAX manager, loading panel, window manager, context menu and the hidden
        /// fields.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager @__parser1;
            @__parser1 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__parser1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager @__parser4;
            @__parser4 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__parser4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            Telerik.Web.UI.RadFormDecorator @__parser5;
            @__parser5 = this.@__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(@__parser5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t<table width=\"100%\">\r\n        <tr>\r\n            <td>\r\n                "));
            Telerik.Web.UI.RadToolBar @__parser6;
            @__parser6 = this.@__BuildControlRadToolBar1();
            @__parser.AddParsedSubObject(@__parser6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td>\r\n                "));
            System.Web.UI.WebControls.Label @__parser7;
            @__parser7 = this.@__BuildControllblerror();
            @__parser.AddParsedSubObject(@__parser7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td>\r\n                "));
            Telerik.Web.UI.RadTabStrip @__parser8;
            @__parser8 = this.@__BuildControlRadTabStrip1();
            @__parser.AddParsedSubObject(@__parser8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            Telerik.Web.UI.RadMultiPage @__parser9;
            @__parser9 = this.@__BuildControlRadMultiPage1();
            @__parser.AddParsedSubObject(@__parser9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n    "));
            Telerik.Web.UI.RadAjaxManager @__parser10;
            @__parser10 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__parser10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxLoadingPanel @__parser11;
            @__parser11 = this.@__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(@__parser11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadWindowManager @__parser12;
            @__parser12 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__parser12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadContextMenu @__parser13;
            @__parser13 = this.@__BuildControlRadContextMenu1();
            @__parser.AddParsedSubObject(@__parser13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.HiddenField @__parser14;
            @__parser14 = this.@__BuildControlHiddenNameFirst();
            @__parser.AddParsedSubObject(@__parser14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.HiddenField @__parser15;
            @__parser15 = this.@__BuildControlHiddenNameLast();
            @__parser.AddParsedSubObject(@__parser15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.HiddenField @__parser16;
            @__parser16 = this.@__BuildControlHiddenNameMiddle();
            @__parser.AddParsedSubObject(@__parser16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.HiddenField @__parser17;
            @__parser17 = this.@__BuildControlHiddenNameSuffix();
            @__parser.AddParsedSubObject(@__parser17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.HiddenField @__parser18;
            @__parser18 = this.@__BuildControlHiddenNameTitle();
            @__parser.AddParsedSubObject(@__parser18);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.HiddenField @__parser19;
            @__parser19 = this.@__BuildControlHiddenID();
            @__parser.AddParsedSubObject(@__parser19);
            // A plain hidden input and not a server control. Its fixed id and name make its value
            // arrive in the posted form under radGridClickedRowIndex, but the page has no server
            // object for it and it keeps no value across postbacks.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <input type=\"hidden\" id=\"radGridClickedRowIndex\" name=\"radGridClickedRowIndex\" />\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the html root element with the XHTML namespace, the head and a body with class
        /// admin around the form.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__parser1;
            @__parser1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__parser1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__parser4;
            @__parser4 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__parser4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the whole tree into the page: culture setup first, then the doctype text, then
        /// the html element holding everything else.
        /// </summary>
        private void @__BuildControlTree(webadmin_domain_insertcontact_aspx @__ctrl) {
            // MaintainScrollPositionOnPostBack makes the browser return to its scroll position
            // after a full postback.
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            // Culture is set before any builder runs because the builders copy translated
            // resources straight into properties such as button Text and tab Text. If the culture
            // were set afterwards, those texts would already be in the previous culture.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The doctype declaration is written as a literal ahead of the html element, so the
            // browser reads it before any markup.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__parser1;
            @__parser1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__parser1);
        }
        
        /// <summary>
        /// Runs when the page starts building itself, in a fixed order: base setup, then the string
        /// resource pointer, then the control tree, then file dependencies, then request
        /// validation.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Must come before the control tree is built, because
            // CreateResourceBasedLiteralControl and the render delegates read slices of this
            // resource by offset and length.
            this.SetStringResourcePointer(webadmin_domain_insertcontact_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(webadmin_domain_insertcontact_aspx.@__fileDependencies);
            // ValidateInput turns on request validation, so form, query string and cookie values
            // are checked for markup-like content when they are first read after this point.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a constant hash that identifies this page type to the runtime; it stays the same
        /// across instances.
        /// </summary>
        public override int GetTypeHashCode() {
            return -1879343954;
        }
        
        /// <summary>
        /// Hands the request to the standard page lifecycle, which calls FrameworkInitialize and
        /// then runs the page's events and rendering.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
