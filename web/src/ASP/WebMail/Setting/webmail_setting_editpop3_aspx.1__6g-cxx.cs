/*
 * Builds and serves the page for editing one POP3 download entry in the web mail settings. The
 * form holds checkboxes, user name, password, server and port boxes, a certificate-error combo
 * box, three radio choices for downloaded messages, a description box, and OK and Cancel buttons.
 * FrameworkInitialize points each instance at a shared string resource and then calls
 * __BuildControlTree. That call nests the html element, head and form; each __BuildControl method
 * creates one control, stores it in the matching inherited field and returns it to its parent.
 * Render delegates write localized text from the "Translation" global resource and render a
 * parent's children by index. Validators in group "gu" guard the save button, and each of the
 * twelve info images opens a tooltip holding a setting-description user control.
 */
namespace ASP {
    using System;
    using System.Configuration;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using Telerik.Web.UI;
    
    
    /// <summary>
    /// The page type derives from WebMail_Setting_EditPOP3 and is also the IHttpHandler that serves
    /// the request. It declares no event logic of its own: handlers such as cmdsave_Click and
    /// CheckOption, and fields such as txtusername, opt2 or tt1, belong to the base type. The
    /// methods here only create controls, fill those fields and wire the handlers to them. The
    /// attributes keep the type out of debugger stepping and out of editor member lists.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public class webmail_setting_editpop3_aspx : global::WebMail_Setting_EditPOP3, System.Web.IHttpHandler {
        
        /// <summary>
        /// Starts false and is set to true once an instance has loaded the string resource and the
        /// dependency list. Every constructor checks it, so the static setup runs only while it is
        /// still false.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Handle to the page's stored string resource, shared by every instance.
        /// FrameworkInitialize passes it to SetStringResourcePointer. Each later
        /// WriteUTF8ResourceString or CreateResourceBasedLiteralControl call then copies a slice of
        /// it, chosen by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the four files this page depends on. It is built once in the constructor
        /// and attached to each instance in FrameworkInitialize, so the runtime can tell when any
        /// of those files changes.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the page's app-relative path on every instance. Only while __initialized is still
        /// false does it also load the static string resource and dependency list. That setup block
        /// writes the same values each time it runs, so the flag only saves repeated work.
        /// </summary>
        public webmail_setting_editpop3_aspx() {
            string[] dependencies;
            // This is set before the static check so that every instance, not just the first one,
            // carries its own virtual path. The framework resolves relative paths on this page
            // against it.
            this.AppRelativeVirtualPath = "~/WebMail/Setting/EditPOP3.aspx";
            if ((webmail_setting_editpop3_aspx.@__initialized == false)) {
                // ReadStringResource loads the string resource stored with this type. Every offset
                // and length used later by the render and literal methods indexes into this one
                // resource, so it must be loaded before any instance builds its control tree.
                webmail_setting_editpop3_aspx.@__stringResource = global::System.Web.UI.TemplateControl.ReadStringResource(typeof(webmail_setting_editpop3_aspx));
                // There are four entries: the page markup and its code file, then the
                // setting-description user control placed inside each tooltip and that control's
                // code file. Adding another embedded control or file would need both a larger
                // array and a new entry.
                dependencies = new string[4];
                dependencies[0] = "~/WebMail/Setting/EditPOP3.aspx";
                dependencies[1] = "~/WebMail/Setting/EditPOP3.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingDescInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingDescInfo.ascx.cs";
                // GetWrappedFileDependencies converts the virtual paths into the form that
                // AddWrappedFileDependencies expects. The result is kept in a static field so the
                // conversion happens once and is then shared.
                webmail_setting_editpop3_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set last, after both static fields hold their values, so a later
                // constructor that reads true finds both fields already filled.
                webmail_setting_editpop3_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Creates the title element. It gets no child controls, only a render delegate, so its
        /// text is produced while rendering rather than read from a stored property.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes the page title from the "Translation" global resource. The lookup uses the
            // culture that InitializeCulture set before the tree was built.
            @__w.Write(this.GetGlobalResourceObject("Translation", "Pop3PgLblSvrEditPop3Account"));
        }
        
        /// <summary>
        /// Creates the script block that goes into the head, stores it in RadScriptBlock1, and
        /// hooks up the render method below. That method writes the page script with the client IDs
        /// of the live controls spliced into it.
        /// </summary>
        private global::Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            global::Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the head script in five pieces. Fixed text and stored slices alternate with the
        /// ClientID of opt2 and txtday, each spliced in twice. The IDs are written while rendering
        /// because the ids seen on the client can differ from the server IDs. The script looks up
        /// opt2 with $get, which returns a DOM element, and txtday with $find, which returns the
        /// client component of the numeric box. Each lookup must therefore stay paired with the
        /// right kind of control.
        /// </summary>
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Opens the script. pageLoad is the ASP.NET AJAX hook that runs after each full load
            // and after each partial update, and it calls InitRequest. The text then opens
            // CheckDelOption and starts reading opt2.
            @__w.Write("\r\n    <script type=\"text/javascript\">\r\n\tvar webrequest = null;\r\n\r\n\tfunction pageLoad(sender, eventArgs)\r\n\t{\r\n\t\tInitRequest();\r\n\t}\r\n\r\n    function CheckDelOption()\r\n    {\r\n        var opt2 = $get(\"");
            @__w.Write(this.opt2.ClientID);
            @__w.Write("\");\r\n        var txtday = $find(\"");
            @__w.Write(this.txtday.ClientID);
            // Copies 1512 characters of script from offset 1106 of the stored resource. The slice
            // must end exactly where the second opt2 client ID is spliced in. Its offset must also
            // match the resource loaded in the constructor, or the script comes out garbled.
            this.WriteUTF8ResourceString(@__w, 1106, 1512, true);
            // Second place in the script that reads opt2 and txtday. Both places use the same
            // ClientID values, so renaming either control changes the script in both places.
            @__w.Write(this.opt2.ClientID);
            @__w.Write("\");\r\n\t    var txtday = $find(\"");
            @__w.Write(this.txtday.ClientID);
            // Copies the closing part of the script. The slices are back to back in the resource:
            // 1106 + 1512 = 2618, which is this offset. The page-markup slices in form1 continue
            // from 2618 + 874 = 3492, so editing one slice's length shifts every later offset.
            this.WriteUTF8ResourceString(@__w, 2618, 874, true);
        }
        
        /// <summary>
        /// Builds the head element with two children: the title first, then the script block. The
        /// order of the two AddParsedSubObject calls decides their order in the head.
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
        
        /// <summary>
        /// Creates the script manager. form1 adds it as its first server control, ahead of the
        /// numeric boxes, combo box, tooltips and AJAX manager that register client script.
        /// </summary>
        private global::Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            global::Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the style sheet manager, stored in RadStyleSheetManager1. form1 adds it right
        /// after the script manager.
        /// </summary>
        private global::Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            global::Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// The form decorator styles the plain form elements on the page. Like most builders here,
        /// it calls ApplyStyleSheetSkin(this) before the ID is set, so the theme's default skin for
        /// the control type is applied.
        /// </summary>
        private global::Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            global::Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        /// <summary>
        /// First checkbox, at tab stop 1. The tab indexes follow the visual order: txtusername 2,
        /// txtpwd 3, txtserver 4, txtport 5, chk2 6, combo box 7, opt1 8, opt2 9, txtday 10, opt3
        /// 11, chk3 12, chk4 13, txtdesc 14, cmdsave 15 and cmdcancel 16.
        /// </summary>
        private global::System.Web.UI.WebControls.CheckBox @__BuildControlchk1() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            this.chk1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chk1";
            @__ctrl.TabIndex = ((short)(1));
            // Convert.ToString with CurrentCulture turns the resource object into the label text.
            // If the key is missing, the lookup yields null, which Convert.ToString turns into an
            // empty string rather than throwing.
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "Pop3PgLblSvrEnableDownLoadAccount"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon beside chk1. SkinID "Info" is set before ApplyStyleSheetSkin, so the theme's
        /// Info skin is the one applied; reversing those two lines would apply the default image
        /// skin instead. tt1 later finds this image by its server ID "im1".
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlim1() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im1 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the user name row. It has no children, only a render delegate, so the
        /// resource text is the only thing written inside the span.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control5));
            return @__ctrl;
        }
        
        private void @__Render__control5(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "UserPgSvrLblUserName"));
        }
        
        /// <summary>
        /// User name box, 300 pixels wide. Unlike txtpwd it sets no MaxLength, so the browser does
        /// not limit how much can be typed.
        /// </summary>
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtusername() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.txtusername = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtusername";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.TabIndex = ((short)(2));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fails when txtusername is empty or holds only whitespace, because RequiredFieldValidator
        /// trims the value before comparing it with its initial value, which is empty here. Group
        /// "gu" ties it to cmdsave and vs. The same localized text is used for both ErrorMessage
        /// and ToolTip.
        /// </summary>
        private global::System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlusernameRequired() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            this.usernameRequired = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "usernameRequired";
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.ControlToValidate = "txtusername";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The "*" literal becomes the validator's inline text, so only the star appears beside
            // the field. The full ErrorMessage appears in the vs summary.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            @__ctrl.ErrorMessage = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionUserNameRequire"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionUserNameRequire"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private global::System.Web.UI.WebControls.Image @__BuildControlim2() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im2 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the password row, written by the render delegate below.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control6));
            return @__ctrl;
        }
        
        private void @__Render__control6(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPassword"));
        }
        
        /// <summary>
        /// Password box. Password mode masks the typed characters, and a TextBox in this mode never
        /// writes its value back into the page. The box therefore comes back empty after every
        /// postback, and pwdRequired fails again unless the user types the password once more.
        /// MaxLength 20 stops the browser from accepting more than 20 characters.
        /// </summary>
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtpwd() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.txtpwd = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtpwd";
            @__ctrl.MaxLength = 20;
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.TabIndex = ((short)(3));
            return @__ctrl;
        }
        
        /// <summary>
        /// Requires a non-blank password in group "gu". It has the same shape as usernameRequired:
        /// a "*" shown inline and the localized message used as both ErrorMessage and ToolTip.
        /// </summary>
        private global::System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlpwdRequired() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            this.pwdRequired = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "pwdRequired";
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.ControlToValidate = "txtpwd";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            @__ctrl.ErrorMessage = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionPasswordRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionPasswordRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private global::System.Web.UI.WebControls.Image @__BuildControlim3() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im3 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the server row.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control7() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control7));
            return @__ctrl;
        }
        
        private void @__Render__control7(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrServer"));
        }
        
        /// <summary>
        /// Server box, 300 pixels wide, at tab stop 4. No length limit is set, and serverRequired
        /// checks only that it is not blank.
        /// </summary>
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtserver() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.txtserver = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtserver";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.TabIndex = ((short)(4));
            return @__ctrl;
        }
        
        /// <summary>
        /// Requires a non-blank server name in group "gu". As with the other required validators,
        /// the star shows inline and the message goes to vs.
        /// </summary>
        private global::System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlserverRequired() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            this.serverRequired = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "serverRequired";
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.ControlToValidate = "txtserver";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            @__ctrl.ErrorMessage = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionServerRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionServerRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private global::System.Web.UI.WebControls.Image @__BuildControlim4() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im4 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im4";
            return @__ctrl;
        }
        
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control8() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control8));
            return @__ctrl;
        }
        
        private void @__Render__control8(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPort"));
        }
        
        /// <summary>
        /// Port box: whole numbers only (DecimalDigits 0), no lower than 0, and no MaxValue set
        /// here. The value 110 is set while the tree is built, before posted data is loaded. On a
        /// postback the value the user sent replaces it, and 110 shows only on a fresh load unless
        /// other code sets the box. Telerik numeric boxes hold a double?, hence the
        /// Nullable&lt;double&gt;.
        /// </summary>
        private global::Telerik.Web.UI.RadNumericTextBox @__BuildControltxtport() {
            global::Telerik.Web.UI.RadNumericTextBox @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadNumericTextBox();
            this.txtport = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtport";
            @__ctrl.MinValue = 0D;
            @__ctrl.Type = Telerik.Web.UI.NumericType.Number;
            @__ctrl.NumberFormat.DecimalDigits = 0;
            @__ctrl.TabIndex = ((short)(5));
            @__ctrl.Value = new System.Nullable<double>(110D);
            return @__ctrl;
        }
        
        private global::System.Web.UI.WebControls.Image @__BuildControlim5() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im5 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im5";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second checkbox, at tab stop 6, with its text taken from the resource when the control
        /// is built.
        /// </summary>
        private global::System.Web.UI.WebControls.CheckBox @__BuildControlchk2() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            this.chk2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chk2";
            @__ctrl.TabIndex = ((short)(6));
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "Pop3PgLblSvrConnectUsingSecured"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private global::System.Web.UI.WebControls.Image @__BuildControlim6() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im6 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im6";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the combo box row.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control9() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control9));
            return @__ctrl;
        }
        
        private void @__Render__control9(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "SmtpPgIgnoreCertError"));
        }
        
        /// <summary>
        /// Combo box, 300 pixels wide, at tab stop 7. This builder adds no items to it, so its list
        /// is empty unless entries are added to DropDownIgnoreCertError at run time.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBox @__BuildControlDropDownIgnoreCertError() {
            global::Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadComboBox();
            this.DropDownIgnoreCertError = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownIgnoreCertError";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.TabIndex = ((short)(7));
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon placed after the combo box, separated from it by three non-breaking spaces.
        /// tt11 targets it.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlim11() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im11 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im11";
            return @__ctrl;
        }
        
        /// <summary>
        /// Unlike the other icons, form1 does not add this one directly. __BuildControl__control10
        /// adds it to its div, which makes the icon index 0 of that div's Controls.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlim7() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im7 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im7";
            return @__ctrl;
        }
        
        /// <summary>
        /// Div that shows a label text followed by im7. It has one child and a render delegate, so
        /// the delegate decides where the child appears relative to the text.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control10() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            @__ctrl.Attributes["class"] = "formlabel";
            global::System.Web.UI.WebControls.Image @__ctrl1;
            @__ctrl1 = this.@__BuildControlim7();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control10));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the label text, then renders Controls[0], which is im7 because it is the only
        /// child. Adding another child ahead of im7 in the builder would make this line render that
        /// child instead.
        /// </summary>
        private void @__Render__control10(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "Pop3PgLblSvrOnceAMessageDownLoad"));
            @__w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t");
        }
        
        /// <summary>
        /// All three radio buttons share GroupName "select_action", so the browser allows only one
        /// of them to be checked and the post carries a single choice for the group. None is set as
        /// checked here.
        /// </summary>
        private global::System.Web.UI.WebControls.RadioButton @__BuildControlopt1() {
            global::System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            this.opt1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "opt1";
            @__ctrl.GroupName = "select_action";
            @__ctrl.TabIndex = ((short)(8));
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for opt1. The for attribute is the literal string "opt1", which matches the
        /// radio's rendered id only while its ClientID equals its ID. That holds here because opt1
        /// sits directly in form1 with no naming container around it.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblopt1() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblopt1 = @__ctrl;
            @__ctrl.ID = "lblopt1";
            @__ctrl.Attributes["for"] = "opt1";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Renderlblopt1));
            return @__ctrl;
        }
        
        private void @__Renderlblopt1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "Pop3PgLblSvrDeleteIt"));
        }
        
        /// <summary>
        /// Second radio option. It sits in a table row styled display:none, so it is not shown but
        /// is still posted when checked. The head script reads it by client ID, and txtday,
        /// daysRequired and im10 live in the same hidden row.
        /// </summary>
        private global::System.Web.UI.WebControls.RadioButton @__BuildControlopt2() {
            global::System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            this.opt2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "opt2";
            @__ctrl.GroupName = "select_action";
            @__ctrl.TabIndex = ((short)(9));
            return @__ctrl;
        }
        
        /// <summary>
        /// Days box: whole numbers not below 0, and no default value, so it stays empty until
        /// something sets it. It becomes Controls[0] of the span built by
        /// __BuildControl__control11.
        /// </summary>
        private global::Telerik.Web.UI.RadNumericTextBox @__BuildControltxtday() {
            global::Telerik.Web.UI.RadNumericTextBox @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadNumericTextBox();
            this.txtday = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtday";
            @__ctrl.MinValue = 0D;
            @__ctrl.Type = Telerik.Web.UI.NumericType.Number;
            @__ctrl.NumberFormat.DecimalDigits = 0;
            @__ctrl.TabIndex = ((short)(10));
            return @__ctrl;
        }
        
        /// <summary>
        /// CustomValidator with no ControlToValidate, so it runs on every validation of group "gu",
        /// even when txtday is empty. On the client it calls the script function named
        /// "CheckOption"; on the server it raises ServerValidate. The client function is found by
        /// this string, so renaming the script function breaks client validation without any build
        /// error.
        /// </summary>
        private global::System.Web.UI.WebControls.CustomValidator @__BuildControldaysRequired() {
            global::System.Web.UI.WebControls.CustomValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CustomValidator();
            this.daysRequired = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "daysRequired";
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.ClientValidationFunction = "CheckOption";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            @__ctrl.ErrorMessage = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionDaysRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionDaysRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            // The server check goes to this.CheckOption. It must match ServerValidateEventHandler,
            // taking an object and a ServerValidateEventArgs, and it reports its result by setting
            // IsValid on those args.
            @__ctrl.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.CheckOption);
            return @__ctrl;
        }
        
        /// <summary>
        /// Span holding the days text, txtday and daysRequired. txtday is added first and
        /// daysRequired second, which fixes the indexes that __Render__control11 uses.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control11() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            global::Telerik.Web.UI.RadNumericTextBox @__ctrl1;
            @__ctrl1 = this.@__BuildControltxtday();
            global::System.Web.UI.WebControls.CustomValidator @__ctrl2;
            @__ctrl2 = this.@__BuildControldaysRequired();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(@__ctrl2);
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control11));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the prefix text, then Controls[0] (txtday), then Controls[1] (daysRequired and
        /// its star), then the unit text. Swapping the two AddParsedSubObject calls in the builder
        /// would put the star before the box.
        /// </summary>
        private void @__Render__control11(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "Pop3PgLblSvrDeleteItOnlyAfter"));
            parameterContainer.Controls[0].RenderControl(@__w);
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write(this.GetGlobalResourceObject("Translation", "LoginPgLblSvrDays"));
        }
        
        /// <summary>
        /// Info icon in the hidden days row, targeted by tt10. It is hidden with its row, so its
        /// tooltip cannot be opened while the row stays display:none.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlim10() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im10 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im10";
            return @__ctrl;
        }
        
        /// <summary>
        /// Third radio option, in the same "select_action" group as opt1 and opt2, at tab stop 11.
        /// </summary>
        private global::System.Web.UI.WebControls.RadioButton @__BuildControlopt3() {
            global::System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButton();
            this.opt3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "opt3";
            @__ctrl.GroupName = "select_action";
            @__ctrl.TabIndex = ((short)(11));
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for opt3, using the same literal-id rule as lblopt1: "opt3" matches the radio's
        /// rendered id because its ClientID equals its ID.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblopt3() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblopt3 = @__ctrl;
            @__ctrl.ID = "lblopt3";
            @__ctrl.Attributes["for"] = "opt3";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Renderlblopt3));
            return @__ctrl;
        }
        
        private void @__Renderlblopt3(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "Pop3PgLblSvrLeaveItOnServer"));
        }
        
        /// <summary>
        /// Third checkbox, at tab stop 12, with its text taken from the resource when the control
        /// is built.
        /// </summary>
        private global::System.Web.UI.WebControls.CheckBox @__BuildControlchk3() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            this.chk3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chk3";
            @__ctrl.TabIndex = ((short)(12));
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "Pop3PgLblSvrParseHeader"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private global::System.Web.UI.WebControls.Image @__BuildControlim8() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im8 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im8";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fourth checkbox, at tab stop 13. Its info icon im12 follows it in form1.
        /// </summary>
        private global::System.Web.UI.WebControls.CheckBox @__BuildControlchk4() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            this.chk4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chk4";
            @__ctrl.TabIndex = ((short)(13));
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "Pop3PgLblSvrParseDropRecipients"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private global::System.Web.UI.WebControls.Image @__BuildControlim12() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im12 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im12";
            return @__ctrl;
        }
        
        /// <summary>
        /// Added by __BuildControl__control12 into its div, so this icon is that div's Controls[0].
        /// tt9 targets it.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlim9() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im9 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im9";
            return @__ctrl;
        }
        
        /// <summary>
        /// Div with the description label and im9. It works like __BuildControl__control10: one
        /// child, rendered by index from the delegate.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control12() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            @__ctrl.Attributes["class"] = "formlabel";
            global::System.Web.UI.WebControls.Image @__ctrl1;
            @__ctrl1 = this.@__BuildControlim9();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control12));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the label text, a line break with tabs, then Controls[0] (im9), then closing
        /// whitespace.
        /// </summary>
        private void @__Render__control12(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDescription"));
            @__w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t");
        }
        
        /// <summary>
        /// Multi-line description box, 300 by 50 pixels. No length limit or validator is attached
        /// to it, so an empty or long description passes validation.
        /// </summary>
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtdesc() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.txtdesc = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtdesc";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(50, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.TabIndex = ((short)(14));
            return @__ctrl;
        }
        
        /// <summary>
        /// Submit button in group "gu". A click runs only the validators of that group
        /// (usernameRequired, pwdRequired, serverRequired and daysRequired) before posting. On the
        /// server the Click event reaches cmdsave_Click whatever those validators decided, and
        /// Page.IsValid holds their combined result.
        /// </summary>
        private global::System.Web.UI.WebControls.Button @__BuildControlcmdsave() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.cmdsave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdsave";
            // The width is set as a raw style attribute, so it is written straight into the
            // rendered tag and does not go through the Width property.
            @__ctrl.Attributes["style"] = "width: 50px;";
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.TabIndex = ((short)(15));
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.cmdsave_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Plain HTML input of type "button", so it never submits the form: a click runs only the
        /// client function CancelEdit. CausesValidation false also keeps it out of validation. Its
        /// tab index is written as the raw attribute "16", following cmdsave's 15.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlcmdcancel() {
            global::System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputButton();
            this.cmdcancel = @__ctrl;
            @__ctrl.ID = "cmdcancel";
            @__ctrl.Attributes["type"] = "button";
            @__ctrl.CausesValidation = false;
            @__ctrl.Attributes["onclick"] = "CancelEdit();";
            @__ctrl.Attributes["tabindex"] = "16";
            @__ctrl.Value = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Lists, inline on the page, the ErrorMessage of every failed validator in group "gu".
        /// ShowMessageBox false stops it from also showing a browser alert.
        /// </summary>
        private global::System.Web.UI.WebControls.ValidationSummary @__BuildControlvs() {
            global::System.Web.UI.WebControls.ValidationSummary @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ValidationSummary();
            this.vs = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "vs";
            @__ctrl.ShowMessageBox = false;
            @__ctrl.ValidationGroup = "gu";
            return @__ctrl;
        }
        
        /// <summary>
        /// Names cmdsave as the one control that is re-rendered when the AJAX request below
        /// finishes.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control16() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "cmdsave";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds that single updated control to the setting's UpdatedControls collection.
        /// </summary>
        private void @__BuildControl__control15(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control16();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// One AJAX setting: cmdsave starts the request and cmdsave alone is updated. A save click
        /// therefore becomes a partial postback that re-renders the button, while every other
        /// control keeps its current markup in the browser.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control14() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "cmdsave";
            this.@__BuildControl__control15(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the one setting to the AJAX manager's AjaxSettings collection.
        /// </summary>
        private void @__BuildControl__control13(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control14();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// AJAX manager for the page, filled with the single setting built above.
        /// UpdatePanelsRenderMode Inline makes the wrapper around each updated control render as an
        /// inline element, so wrapping cmdsave does not push it onto a line of its own.
        /// </summary>
        private global::Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            global::Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control13(@__ctrl.AjaxSettings);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the window manager's button captions from resources. Each caption goes through
        /// Convert.ToString, so a missing key leaves that caption empty rather than null.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control17() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            @__ctrl.OK = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Cancel = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Close = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Maximize = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Minimize = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.No = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Yes = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOff = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOn = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Reload = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Restore = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Window manager stored in the field Singleton, which takes its captions from the
        /// localization object built just before it is returned.
        /// </summary>
        private global::Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            global::Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control17();
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }
        
        /// <summary>
        /// InitializeAsUserControl(this.Page) is called right after the user control is created and
        /// before its ID is set. This prepares the control's own tree and events before it is
        /// placed inside tt1.
        /// </summary>
        private global::ASP.webadmin_control_settingdescinfo_ascx @__BuildControlsdesc1() {
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settingdescinfo_ascx();
            this.sdesc1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sdesc1";
            return @__ctrl;
        }
        
        /// <summary>
        /// tt1 opens when im1 is clicked and hides when the pointer leaves the tooltip. IsClientID
        /// false means TargetControlID "im1" is a server ID, which the tooltip resolves to the
        /// image's client ID. It appears top-center relative to the image, with no animation and no
        /// callout. The builders for tt2 to tt12 repeat these settings with their own target and
        /// content.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt1() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt1";
            @__ctrl.TargetControlID = "im1";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The whitespace literals around sdesc1 are kept as children, so sdesc1 is Controls[1]
            // of the tooltip, not Controls[0].
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsdesc1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Description control for tt2. Like all eleven of its siblings, it is created, attached to
        /// the page, and then given its ID.
        /// </summary>
        private global::ASP.webadmin_control_settingdescinfo_ascx @__BuildControlsdesc2() {
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settingdescinfo_ascx();
            this.sdesc2 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sdesc2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Targets im2, which sits after the user name box and its validator.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt2() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt2";
            @__ctrl.TargetControlID = "im2";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsdesc2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        private global::ASP.webadmin_control_settingdescinfo_ascx @__BuildControlsdesc3() {
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settingdescinfo_ascx();
            this.sdesc3 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sdesc3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Targets im3, beside the password box.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt3() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt3";
            @__ctrl.TargetControlID = "im3";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsdesc3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        private global::ASP.webadmin_control_settingdescinfo_ascx @__BuildControlsdesc4() {
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settingdescinfo_ascx();
            this.sdesc4 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sdesc4";
            return @__ctrl;
        }
        
        /// <summary>
        /// Targets im4, beside the server box.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt4() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt4";
            @__ctrl.TargetControlID = "im4";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsdesc4();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        private global::ASP.webadmin_control_settingdescinfo_ascx @__BuildControlsdesc5() {
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settingdescinfo_ascx();
            this.sdesc5 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sdesc5";
            return @__ctrl;
        }
        
        /// <summary>
        /// Targets im5, beside the port box.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt5() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt5";
            @__ctrl.TargetControlID = "im5";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsdesc5();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        private global::ASP.webadmin_control_settingdescinfo_ascx @__BuildControlsdesc6() {
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settingdescinfo_ascx();
            this.sdesc6 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sdesc6";
            return @__ctrl;
        }
        
        /// <summary>
        /// Targets im6, beside the second checkbox.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt6() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt6";
            @__ctrl.TargetControlID = "im6";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsdesc6();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        private global::ASP.webadmin_control_settingdescinfo_ascx @__BuildControlsdesc7() {
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settingdescinfo_ascx();
            this.sdesc7 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sdesc7";
            return @__ctrl;
        }
        
        /// <summary>
        /// Targets im7, which sits inside the label div for the downloaded-message options rather
        /// than directly in the form.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt7() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt7 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt7";
            @__ctrl.TargetControlID = "im7";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsdesc7();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        private global::ASP.webadmin_control_settingdescinfo_ascx @__BuildControlsdesc8() {
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settingdescinfo_ascx();
            this.sdesc8 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sdesc8";
            return @__ctrl;
        }
        
        /// <summary>
        /// Targets im8, beside the third checkbox.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt8() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt8 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt8";
            @__ctrl.TargetControlID = "im8";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsdesc8();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        private global::ASP.webadmin_control_settingdescinfo_ascx @__BuildControlsdesc9() {
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settingdescinfo_ascx();
            this.sdesc9 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sdesc9";
            return @__ctrl;
        }
        
        /// <summary>
        /// Targets im9, inside the description label div.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt9() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt9 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt9";
            @__ctrl.TargetControlID = "im9";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsdesc9();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        private global::ASP.webadmin_control_settingdescinfo_ascx @__BuildControlsdesc10() {
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settingdescinfo_ascx();
            this.sdesc10 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sdesc10";
            return @__ctrl;
        }
        
        /// <summary>
        /// Targets im10 in the hidden days row, so this tooltip stays unreachable until that row is
        /// shown.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt10() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt10 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt10";
            @__ctrl.TargetControlID = "im10";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsdesc10();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        private global::ASP.webadmin_control_settingdescinfo_ascx @__BuildControlsdesc11() {
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settingdescinfo_ascx();
            this.sdesc11 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sdesc11";
            return @__ctrl;
        }
        
        /// <summary>
        /// Targets im11, placed after the combo box.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt11() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt11 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt11";
            @__ctrl.TargetControlID = "im11";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsdesc11();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        private global::ASP.webadmin_control_settingdescinfo_ascx @__BuildControlsdesc12() {
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settingdescinfo_ascx();
            this.sdesc12 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sdesc12";
            return @__ctrl;
        }
        
        /// <summary>
        /// Targets im12, beside the fourth checkbox. It is the last tooltip; form1 adds it after
        /// tt11.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt12() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt12 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt12";
            @__ctrl.TargetControlID = "im12";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsdesc12();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds form1's children in page order: script manager, style sheet manager and form
        /// decorator first, then the settings table, then the AJAX manager, window manager and
        /// twelve tooltips. The literal controls between them carry the table markup, so the layout
        /// depends on both the literals and the order of calls. Moving a control call without its
        /// neighbouring literals breaks the table nesting.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadScriptManager @__ctrl1;
            @__ctrl1 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadStyleSheetManager @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            global::Telerik.Web.UI.RadFormDecorator @__ctrl3;
            @__ctrl3 = this.@__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Opens the settings table; the first row spans both columns and holds chk1 and im1.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table>\r\n        <tr>\r\n            <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl4;
            @__ctrl4 = this.@__BuildControlchk1();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::System.Web.UI.WebControls.Image @__ctrl5;
            @__ctrl5 = this.@__BuildControlim1();
            @__parser.AddParsedSubObject(@__ctrl5);
            // Takes markup for this spot from the string resource at offset 3492, where the script
            // slices ended (2618 + 874 = 3492). The markup slices then follow each other: 3492 +
            // 290 = 3782 for the next one.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3492, 290, true));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t    "));
            global::System.Web.UI.WebControls.TextBox @__ctrl7;
            @__ctrl7 = this.@__BuildControltxtusername();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t    "));
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl8;
            @__ctrl8 = this.@__BuildControlusernameRequired();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::System.Web.UI.WebControls.Image @__ctrl9;
            @__ctrl9 = this.@__BuildControlim2();
            @__parser.AddParsedSubObject(@__ctrl9);
            // Closes the user name row and opens the password row; each two-cell row holds a label
            // span on the left and the input, validator and icon on the right.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</td>\r\n        </tr>\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl10;
            @__ctrl10 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            global::System.Web.UI.WebControls.TextBox @__ctrl11;
            @__ctrl11 = this.@__BuildControltxtpwd();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl12;
            @__ctrl12 = this.@__BuildControlpwdRequired();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::System.Web.UI.WebControls.Image @__ctrl13;
            @__ctrl13 = this.@__BuildControlim3();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n         <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl14;
            @__ctrl14 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            global::System.Web.UI.WebControls.TextBox @__ctrl15;
            @__ctrl15 = this.@__BuildControltxtserver();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl16;
            @__ctrl16 = this.@__BuildControlserverRequired();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::System.Web.UI.WebControls.Image @__ctrl17;
            @__ctrl17 = this.@__BuildControlim4();
            @__parser.AddParsedSubObject(@__ctrl17);
            // Closes the server row and opens the port row. The port has no validator; its minimum
            // and whole-number format act only inside the numeric box.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl18;
            @__ctrl18 = this.@__BuildControl__control8();
            @__parser.AddParsedSubObject(@__ctrl18);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            global::Telerik.Web.UI.RadNumericTextBox @__ctrl19;
            @__ctrl19 = this.@__BuildControltxtport();
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::System.Web.UI.WebControls.Image @__ctrl20;
            @__ctrl20 = this.@__BuildControlim5();
            @__parser.AddParsedSubObject(@__ctrl20);
            // The secure-connection row spans both columns, like the other checkbox rows.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl21;
            @__ctrl21 = this.@__BuildControlchk2();
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::System.Web.UI.WebControls.Image @__ctrl22;
            @__ctrl22 = this.@__BuildControlim6();
            @__parser.AddParsedSubObject(@__ctrl22);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n\t\t<tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl23;
            @__ctrl23 = this.@__BuildControl__control9();
            @__parser.AddParsedSubObject(@__ctrl23);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            global::Telerik.Web.UI.RadComboBox @__ctrl24;
            @__ctrl24 = this.@__BuildControlDropDownIgnoreCertError();
            @__parser.AddParsedSubObject(@__ctrl24);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                &nbsp;&nbsp;&nbsp;"));
            global::System.Web.UI.WebControls.Image @__ctrl25;
            @__ctrl25 = this.@__BuildControlim11();
            @__parser.AddParsedSubObject(@__ctrl25);
            // Resource markup from offset 3782 with length 311, directly after the 290-character
            // slice (3492 + 290 = 3782). It ends at 3782 + 311 = 4093.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3782, 311, true));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl26;
            @__ctrl26 = this.@__BuildControl__control10();
            @__parser.AddParsedSubObject(@__ctrl26);
            // Opens a nested table for the three radio options, each option in its own row with
            // the radio in one cell and its label in the next.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\t\r\n\t\t\t\t<table>\r\n\t\t\t\t    <tr>\r\n\t\t\t\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t            "));
            global::System.Web.UI.WebControls.RadioButton @__ctrl27;
            @__ctrl27 = this.@__BuildControlopt1();
            @__parser.AddParsedSubObject(@__ctrl27);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t        </td>\r\n\t\t\t\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t            "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl28;
            @__ctrl28 = this.@__BuildControllblopt1();
            @__parser.AddParsedSubObject(@__ctrl28);
            // The row opened here is styled display:none. It hides opt2, the days span and im10,
            // while they stay in the form and are still posted.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t        </td>\r\n\t\t\t\t    </tr>\r\n\t\t\t\t    <tr style=\"display: none;\">\r\n\t\t\t\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t            "));
            global::System.Web.UI.WebControls.RadioButton @__ctrl29;
            @__ctrl29 = this.@__BuildControlopt2();
            @__parser.AddParsedSubObject(@__ctrl29);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t        </td>\r\n\t\t\t\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t            "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl30;
            @__ctrl30 = this.@__BuildControl__control11();
            @__parser.AddParsedSubObject(@__ctrl30);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t            "));
            global::System.Web.UI.WebControls.Image @__ctrl31;
            @__ctrl31 = this.@__BuildControlim10();
            @__parser.AddParsedSubObject(@__ctrl31);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t        </td>\r\n\t\t\t\t    </tr>\r\n\t\t\t\t    <tr>\r\n\t\t\t\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t            "));
            global::System.Web.UI.WebControls.RadioButton @__ctrl32;
            @__ctrl32 = this.@__BuildControlopt3();
            @__parser.AddParsedSubObject(@__ctrl32);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t        </td>\r\n\t\t\t\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t            "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl33;
            @__ctrl33 = this.@__BuildControllblopt3();
            @__parser.AddParsedSubObject(@__ctrl33);
            // Resource markup at 4093 with length 266, continuing the chain (4093 + 266 = 4359).
            // It closes the radio table and leads into the chk3 row.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(4093, 266, true));
            global::System.Web.UI.WebControls.CheckBox @__ctrl34;
            @__ctrl34 = this.@__BuildControlchk3();
            @__parser.AddParsedSubObject(@__ctrl34);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::System.Web.UI.WebControls.Image @__ctrl35;
            @__ctrl35 = this.@__BuildControlim8();
            @__parser.AddParsedSubObject(@__ctrl35);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n\t\t<tr>\r\n            <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl36;
            @__ctrl36 = this.@__BuildControlchk4();
            @__parser.AddParsedSubObject(@__ctrl36);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            global::System.Web.UI.WebControls.Image @__ctrl37;
            @__ctrl37 = this.@__BuildControlim12();
            @__parser.AddParsedSubObject(@__ctrl37);
            // Last resource slice, from 4359 with length 311, ending at 4359 + 311 = 4670. Every
            // resource offset on the page depends on the earlier slice lengths.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(4359, 311, true));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl38;
            @__ctrl38 = this.@__BuildControl__control12();
            @__parser.AddParsedSubObject(@__ctrl38);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</td>\r\n        </tr>\r\n\t\t<tr>\r\n\t\t\t<td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            global::System.Web.UI.WebControls.TextBox @__ctrl39;
            @__ctrl39 = this.@__BuildControltxtdesc();
            @__parser.AddParsedSubObject(@__ctrl39);
            // Save and Cancel share one row; cmdsave is added before cmdcancel, which matches
            // their tab stops 15 and 16.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n\t\t</tr>\r\n\t\t<tr>\r\n\t\t    <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t    "));
            global::System.Web.UI.WebControls.Button @__ctrl40;
            @__ctrl40 = this.@__BuildControlcmdsave();
            @__parser.AddParsedSubObject(@__ctrl40);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t    "));
            global::System.Web.UI.HtmlControls.HtmlInputButton @__ctrl41;
            @__ctrl41 = this.@__BuildControlcmdcancel();
            @__parser.AddParsedSubObject(@__ctrl41);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t    </td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            global::System.Web.UI.WebControls.ValidationSummary @__ctrl42;
            @__ctrl42 = this.@__BuildControlvs();
            @__parser.AddParsedSubObject(@__ctrl42);
            // Closes the settings table; everything added after this point is outside it but still
            // inside form1.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t        </td>\r\n\t    </tr>\r\n    </table>\r\n    "));
            global::Telerik.Web.UI.RadAjaxManager @__ctrl43;
            @__ctrl43 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl43);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadWindowManager @__ctrl44;
            @__ctrl44 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl44);
            // The tooltips are added last, in number order tt1 to tt12, after the controls they
            // target.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadToolTip @__ctrl45;
            @__ctrl45 = this.@__BuildControltt1();
            @__parser.AddParsedSubObject(@__ctrl45);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl46;
            @__ctrl46 = this.@__BuildControltt2();
            @__parser.AddParsedSubObject(@__ctrl46);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl47;
            @__ctrl47 = this.@__BuildControltt3();
            @__parser.AddParsedSubObject(@__ctrl47);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl48;
            @__ctrl48 = this.@__BuildControltt4();
            @__parser.AddParsedSubObject(@__ctrl48);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl49;
            @__ctrl49 = this.@__BuildControltt5();
            @__parser.AddParsedSubObject(@__ctrl49);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl50;
            @__ctrl50 = this.@__BuildControltt6();
            @__parser.AddParsedSubObject(@__ctrl50);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl51;
            @__ctrl51 = this.@__BuildControltt7();
            @__parser.AddParsedSubObject(@__ctrl51);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl52;
            @__ctrl52 = this.@__BuildControltt8();
            @__parser.AddParsedSubObject(@__ctrl52);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl53;
            @__ctrl53 = this.@__BuildControltt9();
            @__parser.AddParsedSubObject(@__ctrl53);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl54;
            @__ctrl54 = this.@__BuildControltt10();
            @__parser.AddParsedSubObject(@__ctrl54);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl55;
            @__ctrl55 = this.@__BuildControltt11();
            @__parser.AddParsedSubObject(@__ctrl55);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl56;
            @__ctrl56 = this.@__BuildControltt12();
            @__parser.AddParsedSubObject(@__ctrl56);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the html element with the head first and the body second. The body tag itself is
        /// plain literal text rather than a control, so form1 is the only server control inside the
        /// body.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("html");
            @__ctrl.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            // dir is set from the "TextDirection" resource after the children are added, so the
            // whole document follows the reading direction of the current culture. A missing key
            // gives an empty dir value.
            @__ctrl.Attributes["dir"] = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Root of the build. It turns on scroll position keeping, sets the culture, then adds the
        /// doctype literal and the html element as the page's only two children.
        /// </summary>
        private void @__BuildControlTree(global::ASP.webmail_setting_editpop3_aspx @__ctrl) {
            // MaintainScrollPositionOnPostBack makes the browser return to its previous scroll
            // position after a full postback.
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            // InitializeCulture runs before any GetGlobalResourceObject call in the builders, so
            // every label, caption and validator message built below uses the culture it sets.
            // Calling it after the tree is built would leave those texts in the previous culture.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1" +
                        "/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Runs early in the page life cycle. The steps are ordered: set the resource pointer,
        /// build the tree, register the file dependencies, then turn on request validation.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The resource pointer must be set before __BuildControlTree, because
            // CreateResourceBasedLiteralControl reads from it while the tree is built. Offset 0
            // means every slice is counted from the start of the resource.
            this.SetStringResourcePointer(webmail_setting_editpop3_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // Attaches the four dependencies shared through the static field, so each instance
            // registers the same files.
            this.AddWrappedFileDependencies(webmail_setting_editpop3_aspx.@__fileDependencies);
            // Request.ValidateInput turns on request validation for this page. Later reads of form
            // values, query string or cookies then check for markup-like input and throw
            // HttpRequestValidationException on a match.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed number that the framework uses to identify this page type, for example
        /// when it checks that posted view state belongs to the same page. The value must stay the
        /// same for posted view state to be accepted.
        /// </summary>
        public override int GetTypeHashCode() {
            return -1346596513;
        }
        
        /// <summary>
        /// Hides the base ProcessRequest with new and calls straight through, so every request runs
        /// the normal page life cycle. Being virtual, it lets a subclass step in here.
        /// </summary>
        public virtual new void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
