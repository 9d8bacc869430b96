/*
 * Builds and renders the form for adding a user: account name, password with confirmation, first,
 * middle and last names, and a permission level. FrameworkInitialize points the page at the shared
 * string resource, then __BuildControlTree assembles the document from the top down, with each
 * element made by its own build method and attached to its parent in render order. The first
 * instance created fills the static resource and dependency fields, and later instances reuse
 * them. Resource text set in build methods is resolved while the tree is built, under the culture
 * chosen by InitializeCulture; the title, the field labels and the script block look up their text
 * only at render time. The validators share the group "gu" with the save button, which posts
 * through RadAjaxManager1.
 */
namespace ASP {
    
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using Telerik.Web.UI;
    using Telerik.Web.UI.Calendar;
    using System.Globalization;
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class webadmin_user_insertuser_aspx : WebAdmin_User_InsertUser, System.Web.IHttpHandler {
        
        /// <summary>
        /// Guards the one-time static setup in the constructor. The constructor sets it only after
        /// the other two statics are assigned, so a true value means both are already filled.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the object returned by ReadStringResource. FrameworkInitialize passes it to
        /// SetStringResourcePointer, and the script block's render delegate reads its opening text
        /// from it by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// The wrapped form of the two dependency paths made in the constructor.
        /// FrameworkInitialize adds it to the page on every request, not only the first.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// The page path is set on every instance. The resource and dependency setup runs only
        /// while __initialized is false, and later instances reuse the static values.
        /// </summary>
        public webadmin_user_insertuser_aspx() {
            // Identifies the markup this handler serves. It is assigned before the one-time block,
            // so every instance carries the path whether or not it runs that block.
            this.AppRelativeVirtualPath = "~/WebAdmin/User/InsertUser.aspx";
            if ((webadmin_user_insertuser_aspx.@__initialized == false)) {
                webadmin_user_insertuser_aspx.@__stringResource = this.ReadStringResource();
                // The array size matches the two entries below: the markup page and its
                // code-behind file. Both become dependencies of the page.
                string[] dependencies = new string[2];
                dependencies[0] = "~/WebAdmin/User/InsertUser.aspx";
                dependencies[1] = "~/WebAdmin/User/InsertUser.aspx.cs";
                // The plain path array is turned into the form that AddWrappedFileDependencies
                // expects in FrameworkInitialize.
                webadmin_user_insertuser_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set last, so a later instance skips the block only after both statics hold their
                // values.
                webadmin_user_insertuser_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Makes the title element. It has no ID and no field, and its only content comes from the
        /// render delegate attached below.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            #line 3 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            #line default
            #line hidden
            // With a render delegate set, the title's content is written by @__Render__control4 at
            // render time instead of by child controls.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the title text. The lookup happens during rendering, so it uses the culture in
        /// effect when the response is written, not when the tree was built.
        /// </summary>
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 3 "WebAdmin/User/InsertUser.aspx"
            
            // TextWriter.Write(object) writes nothing for a null object, so a missing resource key
            // gives an empty title rather than an exception.
            @__w.Write(this.GetGlobalResourceObject("Translation", "UserPageLblTitleAddUser"));
            
            #line default
            #line hidden
            
        }
        
        private Telerik.Web.UI.RadScriptBlock __BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            #line 35 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            #line default
            #line hidden
            this.RadScriptBlock1 = @__ctrl;
            #line 35 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "RadScriptBlock1";
            #line default
            #line hidden
            // The delegate reads ClientID values of controls that are created later, inside the
            // form. That works only because rendering happens after the whole tree has been built.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Emits client script that tells the page script the rendered client IDs of the form's
        /// inputs and validators, then defines SetResourceText, which copies three translated
        /// strings into script variables. Fixed script text alternates with values read from server
        /// controls.
        /// </summary>
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            #line 36 "WebAdmin/User/InsertUser.aspx"
            
            // Writes the opening part of the script: 476 bytes from offset 0 of the shared string
            // resource. This depends on FrameworkInitialize having called SetStringResourcePointer
            // before rendering.
            this.WriteUTF8ResourceString(@__w, 0, 476, true);
            
            #line default
            #line hidden
            #line 42 "WebAdmin/User/InsertUser.aspx"
            
            // ClientID is read here, at render time, so it includes any naming-container prefix.
            // At the moment the head was built this field was still unassigned, because the form
            // is built after the head.
            @__w.Write(this.txtaccname.ClientID);
            
            #line default
            #line hidden
            #line 43 "WebAdmin/User/InsertUser.aspx"
            
            // Each literal from here on closes the previous quoted value with "; and opens the
            // next assignment. Every ClientID therefore lands between a pair of double quotes.
            @__w.Write("\";\r\n        accnameRequired = \"");
            
            #line default
            #line hidden
            #line 44 "WebAdmin/User/InsertUser.aspx"
            
            // The validator's client ID is passed as well as the text box's, so the page script
            // can reach the validator element directly.
            @__w.Write(this.accnameRequired.ClientID);
            
            #line default
            #line hidden
            #line 45 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write("\";\r\n        txtpwd = \"");
            
            #line default
            #line hidden
            #line 46 "WebAdmin/User/InsertUser.aspx"
            
            // The password box's ID goes out even though the box is in Password mode. Only the
            // element's ID is written, never its value.
            @__w.Write(this.txtpwd.ClientID);
            
            #line default
            #line hidden
            #line 47 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write("\";\r\n        pwdRequired = \"");
            
            #line default
            #line hidden
            #line 48 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write(this.pwdRequired.ClientID);
            
            #line default
            #line hidden
            #line 49 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write("\";\r\n        txtcpwd = \"");
            
            #line default
            #line hidden
            #line 50 "WebAdmin/User/InsertUser.aspx"
            
            // Confirm-password box. The script receives both password IDs plus validatePwd's ID,
            // which compares them.
            @__w.Write(this.txtcpwd.ClientID);
            
            #line default
            #line hidden
            #line 51 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write("\";\r\n        cpwdRequired = \"");
            
            #line default
            #line hidden
            #line 52 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write(this.cpwdRequired.ClientID);
            
            #line default
            #line hidden
            #line 53 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write("\";\r\n        txtfnm = \"");
            
            #line default
            #line hidden
            #line 54 "WebAdmin/User/InsertUser.aspx"
            
            // First name is the only name field with a validator, and its ID follows on the next
            // assignment.
            @__w.Write(this.txtfnm.ClientID);
            
            #line default
            #line hidden
            #line 55 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write("\";\r\n        firstNameRequired = \"");
            
            #line default
            #line hidden
            #line 56 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write(this.firstNameRequired.ClientID);
            
            #line default
            #line hidden
            #line 57 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write("\";\r\n        txtmnm = \"");
            
            #line default
            #line hidden
            #line 58 "WebAdmin/User/InsertUser.aspx"
            
            // The middle and last name boxes are written without validator IDs to match, because
            // neither has a validator on this page.
            @__w.Write(this.txtmnm.ClientID);
            
            #line default
            #line hidden
            #line 59 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write("\";\r\n        txtlnm = \"");
            
            #line default
            #line hidden
            #line 60 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write(this.txtlnm.ClientID);
            
            #line default
            #line hidden
            #line 61 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write("\";\r\n        cbpm = \"");
            
            #line default
            #line hidden
            #line 62 "WebAdmin/User/InsertUser.aspx"
            
            // The combo box's rendered ID goes to the script with the same quoting as the plain
            // inputs.
            @__w.Write(this.cbpm.ClientID);
            
            #line default
            #line hidden
            #line 63 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write("\";\r\n        validatePwd = \"");
            
            #line default
            #line hidden
            #line 64 "WebAdmin/User/InsertUser.aspx"
            
            // ID of the compare validator that checks the confirmation against the password.
            @__w.Write(this.validatePwd.ClientID);
            
            #line default
            #line hidden
            #line 65 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write("\";\r\n        vs = \"");
            
            #line default
            #line hidden
            #line 66 "WebAdmin/User/InsertUser.aspx"
            
            // The validation summary's ID closes the list of element IDs handed to the script.
            @__w.Write(this.vs.ClientID);
            
            #line default
            #line hidden
            #line 67 "WebAdmin/User/InsertUser.aspx"
            
            // Closes the last ID assignment and calls SetResourceText() before the enclosing
            // function ends. It then starts SetResourceText, whose values are single-quoted,
            // unlike the double-quoted IDs above.
            @__w.Write("\";\r\n        SetResourceText();\r\n    }\r\n\r\n\tfunction SetResourceText()\r\n    {\r" +
                    "\n\t\tUserPageLblTitleAddUser = \'");
            
            #line default
            #line hidden
            #line 73 "WebAdmin/User/InsertUser.aspx"
            
            // Same resource key as the page title. The title text is written once into the title
            // element and once into a script variable.
            @__w.Write(this.GetGlobalResourceObject("Translation", "UserPageLblTitleAddUser"));
            
            #line default
            #line hidden
            #line 74 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write("\';\r\n        JavaGeneralDoYouWantSaveChange = \'");
            
            #line default
            #line hidden
            #line 75 "WebAdmin/User/InsertUser.aspx"
            
            // Translated text for a save-changes prompt, written into the script variable of the
            // same name.
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantSaveChange"));
            
            #line default
            #line hidden
            #line 76 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write("\';\r\n        JavaGeneralConfirmSaveChanges = \'");
            
            #line default
            #line hidden
            #line 77 "WebAdmin/User/InsertUser.aspx"
            
            // Translated confirmation text for saving changes, again placed inside single quotes
            // by the surrounding literals.
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmSaveChanges"));
            
            #line default
            #line hidden
            #line 78 "WebAdmin/User/InsertUser.aspx"
            
            // Closes SetResourceText and the script element. The trailing whitespace keeps the
            // head's layout.
            @__w.Write("\';\r\n    }\r\n    </script>\r\n    ");
            
            #line default
            #line hidden
            
        }
        
        /// <summary>
        /// Builds the head element. The title goes in first and the script block second, and that
        /// order of AddParsedSubObject calls is the order in which they render.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            #line 2 "WebAdmin/User/InsertUser.aspx"
            // HtmlHead is given the tag name explicitly, so it renders as a head element.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 34 "WebAdmin/User/InsertUser.aspx"
            
            Telerik.Web.UI.RadScriptBlock @__ctrl2;
            // The script block is made here, before the form exists. Its render delegate reads the
            // form's controls only later, at render time.
            @__ctrl2 = this.__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// First script reference. It names an embedded resource in the assembly "Scripts" rather
        /// than a file path, and the script manager serves it from that assembly.
        /// </summary>
        private System.Web.UI.ScriptReference __BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            #line 82 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.ScriptReference();
            #line default
            #line hidden
            
            #line 82 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.Assembly = "Scripts";
            
            #line default
            #line hidden
            
            #line 82 "WebAdmin/User/InsertUser.aspx"
            // The resource name is the assembly's default namespace plus the folder path of the
            // embedded file. It must match the embedded name exactly, or the reference fails to
            // resolve.
            @__ctrl.Name = "Scripts.WebAdmin.User.Scripts.InsertUser.js";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Second script reference, also embedded in "Scripts". It is added after the InsertUser
        /// script.
        /// </summary>
        private System.Web.UI.ScriptReference __BuildControl__control7() {
            System.Web.UI.ScriptReference @__ctrl;
            #line 83 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.ScriptReference();
            #line default
            #line hidden
            
            #line 83 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.Assembly = "Scripts";
            
            #line default
            #line hidden
            
            #line 83 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.Name = "Scripts.Scripts.Utility.js";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the script manager's Scripts collection. InsertUser.js is added before Utility.js,
        /// and that is the order in which the collection holds them.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            System.Web.UI.ScriptReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
            
            #line 83 "WebAdmin/User/InsertUser.aspx"
            System.Web.UI.ScriptReference @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl2);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Makes the script manager and stores it in scm. The form adds it ahead of every other
        /// child, before the AJAX and window managers that rely on it.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager __BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            #line 81 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            #line default
            #line hidden
            this.scm = @__ctrl;
            #line 81 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "scm";
            #line default
            #line hidden
            // The script references are added before the manager is returned, so they are already
            // in place when the manager joins the form.
            this.@__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        /// <summary>
        /// Makes the style sheet manager. Only its ID is set here, so it runs with its default
        /// settings.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            #line 86 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            #line default
            #line hidden
            this.RadStyleSheetManager1 = @__ctrl;
            #line 86 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "RadStyleSheetManager1";
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Makes the form decorator that styles the page's form elements. Beyond the skin and the
        /// ID, nothing is configured.
        /// </summary>
        private Telerik.Web.UI.RadFormDecorator __BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            #line 89 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            #line default
            #line hidden
            this.RadFormDecorator1 = @__ctrl;
            #line 89 "WebAdmin/User/InsertUser.aspx"
            // The stylesheet skin is applied before ID and other properties are assigned. Values
            // set afterwards, here and in every build method with this call, override whatever the
            // skin supplies.
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 89 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "RadFormDecorator1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            #line 97 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            #line default
            #line hidden
            // The "formlabel" class is shared by all seven label spans, so one CSS rule styles
            // every field caption.
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control8));
            return @__ctrl;
        }
        
        private void @__Render__control8(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 97 "WebAdmin/User/InsertUser.aspx"
            
            // The account-name caption is looked up at render time, so a culture change made after
            // the tree is built still takes effect here.
            @__w.Write(this.GetGlobalResourceObject("Translation", "UserPageLblSvrAccountName"));
            
            #line default
            #line hidden
            
        }
        
        /// <summary>
        /// Account-name input, first in the tab order. Unlike the other text boxes it sets no
        /// MaxLength, so the browser puts no length limit on it.
        /// </summary>
        private System.Web.UI.WebControls.TextBox __BuildControltxtaccname() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 98 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            #line default
            #line hidden
            this.txtaccname = @__ctrl;
            #line 98 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 98 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "txtaccname";
            
            #line default
            #line hidden
            
            #line 98 "WebAdmin/User/InsertUser.aspx"
            // The tab order runs from 1 for the account name, through 2 and 3 for the two
            // passwords, 4 to 6 for the three names, to 7, 8 and 9 for save, cancel and clear. The
            // permission combo has no TabIndex.
            @__ctrl.TabIndex = ((short)(1));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Required-field check on the account name. It joins group "gu", so the save button's
        /// validation includes it.
        /// </summary>
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlaccnameRequired() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            #line 99 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            #line default
            #line hidden
            this.accnameRequired = @__ctrl;
            #line 99 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 99 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "accnameRequired";
            
            #line default
            #line hidden
            
            #line 99 "WebAdmin/User/InsertUser.aspx"
            // "gu" is shared by all four required validators, the compare validator, the save
            // button and the summary, so pressing save runs all five checks.
            @__ctrl.ValidationGroup = "gu";
            
            #line default
            #line hidden
            
            #line 99 "WebAdmin/User/InsertUser.aspx"
            // The target is named by server ID, not by a field reference. Renaming txtaccname
            // without changing this string makes the validator fail to find its control.
            @__ctrl.ControlToValidate = "txtaccname";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 99 "WebAdmin/User/InsertUser.aspx"
            // A lone literal added to a Label-derived validator becomes its Text, so the asterisk
            // is what appears beside the field. The full message goes to the summary.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            
            #line default
            #line hidden
            
            #line 99 "WebAdmin/User/InsertUser.aspx"
            // ErrorMessage feeds the validation summary. The ToolTip repeats the same translated
            // text, so hovering over the asterisk shows the reason.
            @__ctrl.ErrorMessage = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionUserAccountNameRequire"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 99 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionUserAccountNameRequire"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control9() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            #line 104 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            #line default
            #line hidden
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control9));
            return @__ctrl;
        }
        
        /// <summary>
        /// Renders the password caption, looked up at render time like the other labels.
        /// </summary>
        private void @__Render__control9(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 104 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPassword"));
            
            #line default
            #line hidden
            
        }
        
        /// <summary>
        /// Password input, second in the tab order, built with the same skin-first order as the
        /// other fields.
        /// </summary>
        private System.Web.UI.WebControls.TextBox __BuildControltxtpwd() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 105 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            #line default
            #line hidden
            this.txtpwd = @__ctrl;
            #line 105 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 105 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "txtpwd";
            
            #line default
            #line hidden
            
            #line 105 "WebAdmin/User/InsertUser.aspx"
            // Limits typing in the browser to 20 characters. txtcpwd has the same limit, so both
            // boxes accept the same maximum length.
            @__ctrl.MaxLength = 20;
            
            #line default
            #line hidden
            
            #line 105 "WebAdmin/User/InsertUser.aspx"
            // In Password mode the text box does not write its value back into the page. After any
            // postback, including a failed validation, the user has to type it again.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            
            #line default
            #line hidden
            
            #line 105 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.TabIndex = ((short)(2));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Required check on the password box. The compare validator cannot take its place, because
        /// it passes when its own target is empty.
        /// </summary>
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlpwdRequired() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            #line 106 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            #line default
            #line hidden
            this.pwdRequired = @__ctrl;
            #line 106 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 106 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "pwdRequired";
            
            #line default
            #line hidden
            
            #line 106 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ValidationGroup = "gu";
            
            #line default
            #line hidden
            
            #line 106 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ControlToValidate = "txtpwd";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 106 "WebAdmin/User/InsertUser.aspx"
            // The asterisk again becomes the validator's in-place Text, while the translated
            // message below goes to the summary and the tooltip.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            
            #line default
            #line hidden
            
            #line 106 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ErrorMessage = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionPasswordRequired"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 106 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionPasswordRequired"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            #line 111 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            #line default
            #line hidden
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control10));
            return @__ctrl;
        }
        
        /// <summary>
        /// Renders the confirm-password caption at render time.
        /// </summary>
        private void @__Render__control10(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 111 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrConfirmPass"));
            
            #line default
            #line hidden
            
        }
        
        /// <summary>
        /// Confirmation input. Its 20-character limit and Password mode match txtpwd, so what the
        /// user can type in the two boxes is the same.
        /// </summary>
        private System.Web.UI.WebControls.TextBox __BuildControltxtcpwd() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 112 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            #line default
            #line hidden
            this.txtcpwd = @__ctrl;
            #line 112 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 112 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "txtcpwd";
            
            #line default
            #line hidden
            
            #line 112 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.MaxLength = 20;
            
            #line default
            #line hidden
            
            #line 112 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            
            #line default
            #line hidden
            
            #line 112 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.TabIndex = ((short)(3));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Required check on the confirmation. An empty confirmation is caught only here, because
        /// validatePwd treats an empty target as valid.
        /// </summary>
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlcpwdRequired() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            #line 113 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            #line default
            #line hidden
            this.cpwdRequired = @__ctrl;
            #line 113 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 113 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "cpwdRequired";
            
            #line default
            #line hidden
            
            #line 113 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ValidationGroup = "gu";
            
            #line default
            #line hidden
            
            #line 113 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ControlToValidate = "txtcpwd";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 113 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            
            #line default
            #line hidden
            
            #line 113 "WebAdmin/User/InsertUser.aspx"
            // The confirmation's own missing-value message, separate from the mismatch message
            // that validatePwd shows.
            @__ctrl.ErrorMessage = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionPasswordConfirmRequired"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 113 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionPasswordConfirmRequired"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control11() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            #line 118 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            #line default
            #line hidden
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control11));
            return @__ctrl;
        }
        
        private void @__Render__control11(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 118 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write(this.GetGlobalResourceObject("Translation", "UserPageLblSvrFirstName"));
            
            #line default
            #line hidden
            
        }
        
        /// <summary>
        /// First-name input, limited to 50 characters in the browser and fourth in the tab order.
        /// </summary>
        private System.Web.UI.WebControls.TextBox __BuildControltxtfnm() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 119 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            #line default
            #line hidden
            this.txtfnm = @__ctrl;
            #line 119 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 119 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "txtfnm";
            
            #line default
            #line hidden
            
            #line 119 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.MaxLength = 50;
            
            #line default
            #line hidden
            
            #line 119 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.TabIndex = ((short)(4));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// First name is the only one of the three name fields that must be filled.
        /// </summary>
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlfirstNameRequired() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            #line 120 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            #line default
            #line hidden
            this.firstNameRequired = @__ctrl;
            #line 120 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 120 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "firstNameRequired";
            
            #line default
            #line hidden
            
            #line 120 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ValidationGroup = "gu";
            
            #line default
            #line hidden
            
            #line 120 "WebAdmin/User/InsertUser.aspx"
            // Refers to the text box by its ID "txtfnm", which is looked up in the same naming
            // container as the validator.
            @__ctrl.ControlToValidate = "txtfnm";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 120 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            
            #line default
            #line hidden
            
            #line 120 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ErrorMessage = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionUserFirstNameRequire"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 120 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionUserFirstNameRequire"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control12() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            #line 125 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            #line default
            #line hidden
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control12));
            return @__ctrl;
        }
        
        private void @__Render__control12(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 125 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write(this.GetGlobalResourceObject("Translation", "UserPageLblSvrMiddleName"));
            
            #line default
            #line hidden
            
        }
        
        /// <summary>
        /// Middle-name input with the same 50-character limit. Nothing validates it, so an empty
        /// value passes.
        /// </summary>
        private System.Web.UI.WebControls.TextBox __BuildControltxtmnm() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 126 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            #line default
            #line hidden
            this.txtmnm = @__ctrl;
            #line 126 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 126 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "txtmnm";
            
            #line default
            #line hidden
            
            #line 126 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.MaxLength = 50;
            
            #line default
            #line hidden
            
            #line 126 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.TabIndex = ((short)(5));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control13() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            #line 130 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            #line default
            #line hidden
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control13));
            return @__ctrl;
        }
        
        private void @__Render__control13(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 130 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write(this.GetGlobalResourceObject("Translation", "UserPageLblSvrLastName"));
            
            #line default
            #line hidden
            
        }
        
        /// <summary>
        /// Last-name input, also limited to 50 characters and also without a validator, so it can
        /// be left empty.
        /// </summary>
        private System.Web.UI.WebControls.TextBox __BuildControltxtlnm() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 131 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            #line default
            #line hidden
            this.txtlnm = @__ctrl;
            #line 131 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 131 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "txtlnm";
            
            #line default
            #line hidden
            
            #line 131 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.MaxLength = 50;
            
            #line default
            #line hidden
            
            #line 131 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.TabIndex = ((short)(6));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control14() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            #line 136 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            #line default
            #line hidden
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control14));
            return @__ctrl;
        }
        
        /// <summary>
        /// Renders the permission-level caption at render time.
        /// </summary>
        private void @__Render__control14(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 136 "WebAdmin/User/InsertUser.aspx"
            
            @__w.Write(this.GetGlobalResourceObject("Translation", "UserPageLblSvrPermissionLevel"));
            
            #line default
            #line hidden
            
        }
        
        /// <summary>
        /// Permission-level combo box. No items, selection or tab index are configured in this
        /// build method, only the skin and the ID.
        /// </summary>
        private Telerik.Web.UI.RadComboBox __BuildControlcbpm() {
            Telerik.Web.UI.RadComboBox @__ctrl;
            #line 137 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new Telerik.Web.UI.RadComboBox();
            #line default
            #line hidden
            this.cbpm = @__ctrl;
            #line 137 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 137 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "cbpm";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Checks that the confirmation matches the password, sharing group "gu" with the other
        /// validators.
        /// </summary>
        private System.Web.UI.WebControls.CompareValidator __BuildControlvalidatePwd() {
            System.Web.UI.WebControls.CompareValidator @__ctrl;
            #line 142 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.WebControls.CompareValidator();
            #line default
            #line hidden
            this.validatePwd = @__ctrl;
            #line 142 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 142 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "validatePwd";
            
            #line default
            #line hidden
            
            #line 142 "WebAdmin/User/InsertUser.aspx"
            // No Operator or Type is set, so the default string equality is used. For example,
            // "abc1" in txtpwd and "abc2" in txtcpwd fails, while "abc1" in both passes.
            @__ctrl.ControlToCompare = "txtpwd";
            
            #line default
            #line hidden
            
            #line 142 "WebAdmin/User/InsertUser.aspx"
            // This validator is attached to the confirmation box, so an empty confirmation is
            // treated as valid here. cpwdRequired is what rejects that case.
            @__ctrl.ControlToValidate = "txtcpwd";
            
            #line default
            #line hidden
            
            #line 142 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ValidationGroup = "gu";
            
            #line default
            #line hidden
            
            #line 142 "WebAdmin/User/InsertUser.aspx"
            // With Dynamic display the validator takes no layout space until it fails, so the
            // centred row below the fields stays empty while the passwords match.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            
            #line default
            #line hidden
            
            #line 142 "WebAdmin/User/InsertUser.aspx"
            // No Text or inner content is set, so the validator shows this message in place when
            // it fails. The summary lists it as well.
            @__ctrl.ErrorMessage = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionPasswordAndCofirmMustMatch"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Save button. It is the only control that starts "gu" validation and the only one with a
        /// server-side handler on this page.
        /// </summary>
        private System.Web.UI.WebControls.Button __BuildControlcmdsave() {
            System.Web.UI.WebControls.Button @__ctrl;
            #line 148 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();
            #line default
            #line hidden
            this.cmdsave = @__ctrl;
            #line 148 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 148 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "cmdsave";
            
            #line default
            #line hidden
            
            #line 148 "WebAdmin/User/InsertUser.aspx"
            // Clicking validates only the "gu" group. If any of the five validators fails, the
            // click handler is not run.
            @__ctrl.ValidationGroup = "gu";
            
            #line default
            #line hidden
            
            #line 148 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.TabIndex = ((short)(7));
            
            #line default
            #line hidden
            
            #line 148 "WebAdmin/User/InsertUser.aspx"
            // The caption is resolved from resources at build time, under the culture set by
            // InitializeCulture.
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            #line 148 "WebAdmin/User/InsertUser.aspx"
            // cmdsave_Click is inherited. It runs only after a postback whose "gu" validation
            // succeeded.
            @__ctrl.Click += new System.EventHandler(cmdsave_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Cancel button. It works only in the browser, through the script named in its onclick
        /// attribute.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputButton __BuildControlcmdcancel() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            #line 149 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            #line default
            #line hidden
            this.cmdcancel = @__ctrl;
            #line 149 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "cmdcancel";
            #line default
            #line hidden
            // With type "button" the element does not submit the form, and no server click handler
            // is attached, so nothing posts back.
            @__ctrl.Attributes["type"] = "button";
            #line 149 "WebAdmin/User/InsertUser.aspx"
            // Turning validation off keeps a click on this button from triggering any validator.
            @__ctrl.CausesValidation = false;
            @__ctrl.Attributes["onclick"] = "CancelEdit();";
            // HtmlInputButton has no TabIndex property, so the tab position is written as a raw
            // attribute string. It continues the sequence after save's 7.
            @__ctrl.Attributes["tabindex"] = "8";
            #line 149 "WebAdmin/User/InsertUser.aspx"
            // The button label is resolved at build time from the same key that the window
            // manager's Cancel caption uses.
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Clear button, built the same way as cancel but calling ClearForm(). It is ninth in the
        /// tab order.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputButton __BuildControlcmdclr() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            #line 150 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            #line default
            #line hidden
            this.cmdclr = @__ctrl;
            #line 150 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "cmdclr";
            #line default
            #line hidden
            @__ctrl.Attributes["type"] = "button";
            #line 150 "WebAdmin/User/InsertUser.aspx"
            // Validation is off, so clearing a half-filled form does not display any
            // required-field errors.
            @__ctrl.CausesValidation = false;
            @__ctrl.Attributes["onclick"] = "ClearForm();";
            @__ctrl.Attributes["tabindex"] = "9";
            #line 150 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClear"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Summary of the "gu" group. It lists the ErrorMessage of each failing validator: the
        /// three required checks on account name, password and confirmation, the required check on
        /// first name, and the password comparison.
        /// </summary>
        private System.Web.UI.WebControls.ValidationSummary __BuildControlvs() {
            System.Web.UI.WebControls.ValidationSummary @__ctrl;
            #line 151 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.WebControls.ValidationSummary();
            #line default
            #line hidden
            this.vs = @__ctrl;
            #line 151 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 151 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "vs";
            
            #line default
            #line hidden
            
            #line 151 "WebAdmin/User/InsertUser.aspx"
            // The messages are written into the page as a list instead of being shown in a browser
            // alert box.
            @__ctrl.ShowMessageBox = false;
            
            #line default
            #line hidden
            
            #line 151 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ValidationGroup = "gu";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Names cmdsave as the control to re-render when the AJAX setting below fires.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control18() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            #line 155 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            #line default
            #line hidden
            
            #line 155 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ControlID = "cmdsave";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the single updated control, so cmdsave is the only control in this setting's update
        /// list.
        /// </summary>
        private void @__BuildControl__control17(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            #line 155 "WebAdmin/User/InsertUser.aspx"
            @__ctrl1 = this.@__BuildControl__control18();
            #line default
            #line hidden
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Makes the save button the trigger of an AJAX request. Together with the updated control
        /// above, a save click re-renders only the button and not the rest of the form.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting __BuildControl__control16() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            #line 154 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            #line default
            #line hidden
            
            #line 154 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.AjaxControlID = "cmdsave";
            
            #line default
            #line hidden
            this.@__BuildControl__control17(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// Registers that one setting with the AJAX manager. It is the only entry in the
        /// collection.
        /// </summary>
        private void @__BuildControl__control15(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1;
            #line 154 "WebAdmin/User/InsertUser.aspx"
            @__ctrl1 = this.@__BuildControl__control16();
            #line default
            #line hidden
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// AJAX manager for the page. It carries the save-button setting and passes
        /// client-initiated requests to RadAjaxManager1_AjaxRequest.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager __BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            #line 152 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            #line default
            #line hidden
            this.RadAjaxManager1 = @__ctrl;
            #line 152 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 152 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "RadAjaxManager1";
            
            #line default
            #line hidden
            
            #line 152 "WebAdmin/User/InsertUser.aspx"
            // Update panels made by the manager render inline instead of as block elements, so
            // wrapping the save button does not break its row layout.
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            
            #line default
            #line hidden
            // The settings are filled before the handler is attached and before the manager is
            // returned to the form.
            this.@__BuildControl__control15(@__ctrl.AjaxSettings);
            #line 152 "WebAdmin/User/InsertUser.aspx"
            // RadAjaxManager1_AjaxRequest is inherited and receives requests raised from client
            // script rather than from control clicks.
            @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }
        
        /// <summary>
        /// Translated captions for the window manager's buttons and commands. All ten are read at
        /// build time under the culture set by InitializeCulture.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization __BuildControl__control19() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            #line 160 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            #line default
            #line hidden
            
            #line 160 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.OK = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 160 "WebAdmin/User/InsertUser.aspx"
            // Reuses GeneralLblSvrCancel, so the window Cancel caption and the page's cancel
            // button always show the same text.
            @__ctrl.Cancel = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 160 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.Close = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 160 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.Maximize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 160 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.Minimize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 160 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.No = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 160 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.Yes = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 160 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.PinOff = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 160 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.PinOn = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 160 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.Reload = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 160 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.Restore = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Makes the window manager stored in Singleton and gives it the translated captions.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager __BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            #line 158 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            #line default
            #line hidden
            this.Singleton = @__ctrl;
            #line 158 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 158 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "Singleton";
            
            #line default
            #line hidden
            
            Telerik.Web.UI.RadWindowLocalization @__ctrl2;
            #line 160 "WebAdmin/User/InsertUser.aspx"
            @__ctrl2 = this.@__BuildControl__control19();
            #line default
            #line hidden
            #line 160 "WebAdmin/User/InsertUser.aspx"
            // The localization object is built first and then assigned as a whole, so the manager
            // receives all ten captions in a single assignment.
            @__ctrl.Localization = @__ctrl2;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form, which holds every interactive control and the layout table. Each child
        /// is added in the order it should render, with whitespace literals in between.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            #line 73 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            #line default
            #line hidden
            this.form1 = @__ctrl;
            #line 73 "WebAdmin/User/InsertUser.aspx"
            @__ctrl.ID = "form1";
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 73 "WebAdmin/User/InsertUser.aspx"
            // The whitespace literals keep the markup's line breaks and indentation in the
            // rendered output; they have no effect on behaviour.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line 79 "WebAdmin/User/InsertUser.aspx"
            
            Telerik.Web.UI.RadScriptManager @__ctrl2;
            // The script manager is the first control added to the form, ahead of the style
            // manager, the decorator and every control that needs script support.
            @__ctrl2 = this.__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 79 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line 84 "WebAdmin/User/InsertUser.aspx"
            
            Telerik.Web.UI.RadStyleSheetManager @__ctrl3;
            @__ctrl3 = this.__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line 84 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            
            #line 87 "WebAdmin/User/InsertUser.aspx"
            
            Telerik.Web.UI.RadFormDecorator @__ctrl4;
            @__ctrl4 = this.__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line 87 "WebAdmin/User/InsertUser.aspx"
            // Opens the layout table. Each row that follows pairs a label span in the left cell
            // with its input and validator in the right cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table>\r\n        <tr>\r" +
                        "\n\t\t    <td nowrap=\"nowrap\" valign=\"top\">&nbsp;<br />\r\n\t\t\t    "));
            
            #line 96 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control8();
            @__parser.AddParsedSubObject(@__ctrl5);
            
            #line 96 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\">&nbsp;<br />\r\n\t\t\t    "));
            
            #line 97 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.WebControls.TextBox @__ctrl6;
            @__ctrl6 = this.@__BuildControltxtaccname();
            @__parser.AddParsedSubObject(@__ctrl6);
            
            #line 97 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t    "));
            
            #line 98 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl7;
            @__ctrl7 = this.__BuildControlaccnameRequired();
            @__parser.AddParsedSubObject(@__ctrl7);
            
            #line 98 "WebAdmin/User/InsertUser.aspx"
            // Closes the account-name row and opens the password row. The row markup appears only
            // in these literals, so the table's structure can be changed only here.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t    "));
            
            #line 103 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl8;
            @__ctrl8 = this.@__BuildControl__control9();
            @__parser.AddParsedSubObject(@__ctrl8);
            
            #line 103 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t    "));
            
            #line 104 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.WebControls.TextBox @__ctrl9;
            @__ctrl9 = this.@__BuildControltxtpwd();
            @__parser.AddParsedSubObject(@__ctrl9);
            
            #line 104 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t    "));
            
            #line 105 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl10;
            @__ctrl10 = this.__BuildControlpwdRequired();
            @__parser.AddParsedSubObject(@__ctrl10);
            
            #line 105 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r" +
                        "\n\t            "));
            
            #line 110 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl11;
            @__ctrl11 = this.@__BuildControl__control10();
            @__parser.AddParsedSubObject(@__ctrl11);
            
            #line 110 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            
            #line 111 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.WebControls.TextBox @__ctrl12;
            @__ctrl12 = this.@__BuildControltxtcpwd();
            @__parser.AddParsedSubObject(@__ctrl12);
            
            #line 111 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t            "));
            
            #line 112 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl13;
            @__ctrl13 = this.__BuildControlcpwdRequired();
            @__parser.AddParsedSubObject(@__ctrl13);
            
            #line 112 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t        </tr>\r\n\t    <tr>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\">\r\n" +
                        "\t\t\t    "));
            
            #line 117 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl14;
            @__ctrl14 = this.@__BuildControl__control11();
            @__parser.AddParsedSubObject(@__ctrl14);
            
            #line 117 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t    "));
            
            #line 118 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.WebControls.TextBox @__ctrl15;
            @__ctrl15 = this.@__BuildControltxtfnm();
            @__parser.AddParsedSubObject(@__ctrl15);
            
            #line 118 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t    "));
            
            #line 119 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl16;
            @__ctrl16 = this.__BuildControlfirstNameRequired();
            @__parser.AddParsedSubObject(@__ctrl16);
            
            #line 119 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\">\r\n" +
                        "\t\t\t    "));
            
            #line 124 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl17;
            @__ctrl17 = this.@__BuildControl__control12();
            @__parser.AddParsedSubObject(@__ctrl17);
            
            #line 124 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t    "));
            
            #line 125 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.WebControls.TextBox @__ctrl18;
            @__ctrl18 = this.@__BuildControltxtmnm();
            @__parser.AddParsedSubObject(@__ctrl18);
            
            #line 125 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\">\r\n" +
                        "\t\t\t    "));
            
            #line 129 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl19;
            @__ctrl19 = this.@__BuildControl__control13();
            @__parser.AddParsedSubObject(@__ctrl19);
            
            #line 129 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            
            #line 130 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.WebControls.TextBox @__ctrl20;
            @__ctrl20 = this.@__BuildControltxtlnm();
            @__parser.AddParsedSubObject(@__ctrl20);
            
            #line 130 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r" +
                        "\n\t\t\t    "));
            
            #line 135 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl21;
            @__ctrl21 = this.@__BuildControl__control14();
            @__parser.AddParsedSubObject(@__ctrl21);
            
            #line 135 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t    "));
            
            #line 136 "WebAdmin/User/InsertUser.aspx"
            
            Telerik.Web.UI.RadComboBox @__ctrl22;
            @__ctrl22 = this.__BuildControlcbpm();
            @__parser.AddParsedSubObject(@__ctrl22);
            
            #line 136 "WebAdmin/User/InsertUser.aspx"
            // Closes the permission row and opens a full-width centred cell that holds only the
            // password compare validator.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td colspan=\"2\" nowrap=\"nowr" +
                        "ap\" style=\"text-align: center\" valign=\"top\">\r\n\t            "));
            
            #line 141 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.WebControls.CompareValidator @__ctrl23;
            @__ctrl23 = this.__BuildControlvalidatePwd();
            @__parser.AddParsedSubObject(@__ctrl23);
            
            #line 141 "WebAdmin/User/InsertUser.aspx"
            // Opens the button row: an empty left cell keeps the three buttons aligned under the
            // inputs.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\"" +
                        "></td>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t    "));
            
            #line 147 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.WebControls.Button @__ctrl24;
            @__ctrl24 = this.__BuildControlcmdsave();
            @__parser.AddParsedSubObject(@__ctrl24);
            
            #line 147 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t    "));
            
            #line 148 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl25;
            @__ctrl25 = this.__BuildControlcmdcancel();
            @__parser.AddParsedSubObject(@__ctrl25);
            
            #line 148 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            
            #line 149 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl26;
            @__ctrl26 = this.__BuildControlcmdclr();
            @__parser.AddParsedSubObject(@__ctrl26);
            
            #line 149 "WebAdmin/User/InsertUser.aspx"
            // Opens a full-width row for the validation summary beneath the buttons.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t    </td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td colspan=\"2\" nowrap=\"no" +
                        "wrap\" valign=\"top\">\r\n\t            "));
            
            #line 154 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.WebControls.ValidationSummary @__ctrl27;
            @__ctrl27 = this.__BuildControlvs();
            @__parser.AddParsedSubObject(@__ctrl27);
            
            #line 154 "WebAdmin/User/InsertUser.aspx"
            // Closes the table. The AJAX and window managers added next sit in the form but
            // outside the layout.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t        </td>\r\n\t    </tr>\r\n    </table>\r\n    "));
            
            #line 157 "WebAdmin/User/InsertUser.aspx"
            
            // The AJAX manager is added after the save button it refers to. Its settings name that
            // button only by the string ID "cmdsave".
            Telerik.Web.UI.RadAjaxManager @__ctrl28;
            @__ctrl28 = this.__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl28);
            
            #line 157 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            
            #line 159 "WebAdmin/User/InsertUser.aspx"
            
            Telerik.Web.UI.RadWindowManager @__ctrl29;
            @__ctrl29 = this.__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl29);
            
            #line 159 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line 168 "WebAdmin/User/InsertUser.aspx"
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the root html element, holding the head, the body markup and the form.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            #line 1 "WebAdmin/User/InsertUser.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            #line default
            #line hidden
            // Sets the XHTML namespace attribute that matches the transitional doctype written
            // before this element.
            @__ctrl.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 1 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
            #line 2 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 73 "WebAdmin/User/InsertUser.aspx"
            // The body element exists only as literal text, so its class "admin" cannot be changed
            // from server code.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            
            #line 75 "WebAdmin/User/InsertUser.aspx"
            
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 75 "WebAdmin/User/InsertUser.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            
            #line 1 "WebAdmin/User/InsertUser.aspx"
            // The text direction comes from the TextDirection resource under the build-time
            // culture. It is set after the children are added, but attributes render with the
            // start tag, so the position makes no difference.
            @__ctrl.Attributes["dir"] = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Root of the build. It sets page options and the culture, writes the doctype, then
        /// attaches the html element, which in turn builds the head and the form.
        /// </summary>
        private void @__BuildControlTree(webadmin_user_insertuser_aspx @__ctrl) {
            // Keeps the user's scroll position across postbacks. On a failed save, for example,
            // the page returns to where the user was.
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            // Has to run before any build method. Their ErrorMessage, Text, Value and caption
            // lookups are resolved immediately under CurrentCulture, so moving this call later
            // would give those controls text in the wrong language.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 1 "WebAdmin/User/InsertUser.aspx"
            // The doctype is added as the first literal, so it renders before the html element.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://w" +
                        "ww.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl1);
            #line 169 "WebAdmin/User/InsertUser.aspx"
            
        }
        
        /// <summary>
        /// Per-request setup. The base runs first, then the resource pointer is set, the tree is
        /// built, the dependencies are added, and request validation is switched on.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Must come before rendering, because the script block's delegate reads its opening
            // text from this resource by offset. Without it, that read has no source.
            this.SetStringResourcePointer(webadmin_user_insertuser_aspx.@__stringResource, 0);
            // The page itself is the root container, so every control built from here ends up in
            // its Controls collection.
            this.@__BuildControlTree(this);
            // Attaches the markup and code-behind dependencies that the constructor prepared.
            this.AddWrappedFileDependencies(webadmin_user_insertuser_aspx.@__fileDependencies);
            // Turns on request validation, so form, query string and cookie values are checked
            // when the page reads them.
            this.Request.ValidateInput();
        }
        
        public override int GetTypeHashCode() {
            // A fixed number, so every instance and every process reports the same type hash for
            // this page.
            return -1771972434;
        }
        
        /// <summary>
        /// Entry point for the IHttpHandler interface. The whole page life cycle, including
        /// FrameworkInitialize, runs inside the base implementation.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
