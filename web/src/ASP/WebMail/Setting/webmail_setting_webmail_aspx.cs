/*
 * Builds the control tree for a webmail settings page: a head with a localized title and a block
 * of browser script, a script manager with one service and two script references, a Save toolbar,
 * a six-tab strip, and the first rows of the General tab. Each build method creates one control,
 * sets its properties, stores it in the matching page field when it has an ID, and returns it to
 * its parent builder, which attaches it with AddParsedSubObject or a collection Add. Render
 * delegates write text only at render time, mixing literal markup, strings from the "Translation"
 * global resource, and ClientID values that let browser script locate server controls. Static
 * fields hold the string resource and file dependencies, filled by the first instance constructed.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Web.Configuration;
using System.Globalization;
using System.Resources;
using Telerik.Web.UI;

namespace ASP
{
    public partial class webmail_setting_webmail_aspx : global::WebMail_Setting_Webmail, System.Web.IHttpHandler
    {
        /// <summary>
        /// Becomes true once the first constructor has filled both static caches below, so later
        /// page instances skip reading the resource and wrapping the dependency list again.
        /// </summary>
        private static bool __initialized = false;
        /// <summary>
        /// Holds the object returned by ReadStringResource; because it is static, every instance of
        /// this page type shares the one copy.
        /// </summary>
        private static object __stringResource;
        /// <summary>
        /// Wrapped form of the four virtual paths listed in the constructor: the page, its code
        /// file, a user control and that control's code file.
        /// </summary>
        private static object __fileDependencies;

        /// <summary>
        /// Runs once for every request that creates this page; the one-time work inside the guard
        /// is shared through the static fields.
        /// </summary>
        public webmail_setting_webmail_aspx()
        {
            // Set on every instance, outside the guard, because it is per-object state rather than
            // one of the shared caches.
            AppRelativeVirtualPath = "~/WebMail/Setting/Webmail.aspx";
            // The guard is false only until the first construction completes; after that the block
            // is skipped and the cached objects are reused.
            if ((global::ASP.webmail_setting_webmail_aspx.__initialized == false))
            {
                global::ASP.webmail_setting_webmail_aspx.__stringResource = ReadStringResource();
                // The dependency list names the .aspx page, its code-behind, and the SettingInfo
                // user control with its code-behind, in that order.
                string[] dependencies = new string[]
                        {
                            "~/WebMail/Setting/Webmail.aspx","~/WebMail/Setting/Webmail.aspx.cs","~/WebMail/Control/SettingInfo.ascx","~/WebMail/Control/SettingInfo.ascx.cs"
                        };
                global::ASP.webmail_setting_webmail_aspx.__fileDependencies = GetWrappedFileDependencies(dependencies);
                // Set last, after both caches have been assigned, so a true flag always implies
                // that both fields hold their values.
                global::ASP.webmail_setting_webmail_aspx.__initialized = true;
            }
        }

        /// <summary>
        /// The title gets no text property; its content comes from the render delegate, so the
        /// localized string is looked up each time the page renders.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control4()
        {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            // Replaces the title's normal child rendering with __Render__control4, which writes
            // the text directly to the response.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control4));
            return @__ctrl;
        }

        private void __Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer)
        {
            // Reads the "WebMailPgLblSvrSetting" entry from the "Translation" global resource for
            // the current culture and writes it as the title text.
            @__w.Write(((string)(GetGlobalResourceObject("Translation", "WebMailPgLblSvrSetting"))));
        }

        /// <summary>
        /// Assigns the new block to the RadScriptBlock1 field before returning it, so page code can
        /// reach the block by that field.
        /// </summary>
        private global::Telerik.Web.UI.RadScriptBlock __BuildControlRadScriptBlock1()
        {
            global::Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderRadScriptBlock1));
            return @__ctrl;
        }

        /// <summary>
        /// Writes the page's browser script as a sequence of pieces: literal text, slices of the
        /// string resource, and ClientID values. Each ClientID lands inside a $find("...") or
        /// $get("...") call that the preceding piece opens, so the pieces must keep this exact
        /// order. $find returns a client component such as a Telerik combo box, while $get returns
        /// a plain DOM element.
        /// </summary>
        private void __RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer)
        {
            // The emitted pageLoad stores one control's client ID in a script variable and then
            // calls InitRequest; ASP.NET AJAX calls pageLoad after every load, including partial
            // postbacks.
            @__w.Write("\r\n    <script type=\"text/javascript\">\r\n\tvar webrequest = null;\r\n    var ScriptSc" +
                "riptMisc_JavaGeneralSettingIfYouContinue;\r\n\r\n\tfunction pageLoad(sender, eventA" +
                "rgs)\r\n\t{\r\n\t    ScriptScriptMisc_JavaGeneralSettingIfYouContinue = \"");
            // ClientID carries the naming-container prefix, so the script receives the id actually
            // rendered in the HTML rather than the server-side ID.
            @__w.Write(ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            @__w.Write("\";\r\n\t\tInitRequest();\r\n\t}\r\n\r\n    function ShowError(arg)\r\n    {\r\n\t\tvar th" +
                "eme = $find(\"");
            // Closes the $find call opened in ShowError, so ShowError reads the display text of
            // the theme combo box.
            @__w.Write(this.DropDownTheme.ClientID);
            // ShowError writes the chosen theme into a cookie that lasts 365 days before it shows
            // the alert. The theme "TorlaNor!" is stored as "Default", and every other theme name
            // is stored as it is.
            @__w.Write("\").get_text();\r\n\t    CreateCookie(\"Theme\", (theme == \"TorlaNor!\" ? \"Default\" : theme), 365);\r\n" +
                "        radalert(arg, 230, 100);\r\n    }\r\n\r\n\tfunction DropDownTheme_ClientSelectedIndexChanged(sender, eventArgs)\r\n" +
                "    {\r\n        var ooi = $find(\"");
            // ToolbarID of sinfogen3 completes the $find call opened just before it inside
            // DropDownTheme_ClientSelectedIndexChanged, handing that script the client id of the
            // toolbar belonging to that settings-info control.
            @__w.Write(this.sinfogen3.ToolbarID);
            // WriteUTF8ResourceString copies the slice starting at the given offset with the given
            // length from the page's string resource; here that is 395 characters from offset
            // 5779, and the final true marks the slice as ASCII-only.
            this.WriteUTF8ResourceString(@__w, 5779, 395, true);
            @__w.Write(this.sinfogen4.ToolbarID);
            this.WriteUTF8ResourceString(@__w, 6174, 344, true);
            @__w.Write(this.DropDownTheme.ClientID);
            @__w.Write("\").get_text();\r\n\t\t\t//var theme = $find(\"");
            @__w.Write(this.DropDownTheme.ClientID);
            this.WriteUTF8ResourceString(@__w, 6518, 323, true);
            @__w.Write(this.DropDownLanguage.ClientID);
            this.WriteUTF8ResourceString(@__w, 6841, 1352, true);
            // The AJAX manager's client id is written into the script so the script can look the
            // manager up with $find.
            @__w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(@__w, 8193, 932, true);
            // RadioInitOption's client id is embedded in the script near the rb_Click handler that
            // the radio list's onclick attribute invokes.
            @__w.Write(this.RadioInitOption.ClientID);
            this.WriteUTF8ResourceString(@__w, 9125, 624, true);
            // Closes a $find on the time zone combo box; the emitted function enables the box when
            // the toolbar item is checked and disables it otherwise.
            @__w.Write(this.DropDownTimezone.ClientID);
            @__w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            @__w.Write(this.DropDownTimezone.ClientID);
            // Each EnableSetting function follows one pattern: it takes the clicked toolbar and
            // its item, reads item.get_isChecked(), and calls enable() or disable() on one combo
            // box. EnableSettingGen3 does this for the theme box.
            @__w.Write("\").disable();\r\n\t}\r\n\r\n\tfunction EnableSettingGen3(toolbar, toolbarItem)\r\n\t{\r\n" +
                "\t\tif (toolbarItem.get_isChecked())\r\n\t\t\t$find(\"");
            @__w.Write(this.DropDownTheme.ClientID);
            @__w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            @__w.Write(this.DropDownTheme.ClientID);
            // EnableSettingGen4 toggles the language combo box the same way.
            @__w.Write("\").disable();\r\n\t}\r\n\r\n\tfunction EnableSettingGen4(toolbar, toolbarItem)\r\n\t{\r\n" +
                "\t    if (toolbarItem.get_isChecked())\r\n\t\t\t$find(\"");
            @__w.Write(this.DropDownLanguage.ClientID);
            @__w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            @__w.Write(this.DropDownLanguage.ClientID);
            this.WriteUTF8ResourceString(@__w, 9749, 965, true);
            @__w.Write(this.DropDownPageCount.ClientID);
            @__w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            @__w.Write(this.DropDownPageCount.ClientID);
            // EnableSettingRead2 toggles the folder sort combo box.
            @__w.Write("\").disable();\r\n\t}\r\n\r\n\tfunction EnableSettingRead2(toolbar, toolbarItem)\r\n\t{\r\n" +
                "\t\tif (toolbarItem.get_isChecked())\r\n\t\t\t$find(\"");
            @__w.Write(this.DropDownSortFolder.ClientID);
            @__w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            @__w.Write(this.DropDownSortFolder.ClientID);
            // EnableSettingRead3 toggles the sort direction combo box.
            @__w.Write("\").disable();\r\n\t}\r\n\r\n\tfunction EnableSettingRead3(toolbar, toolbarItem)\r\n\t{\r\n" +
                "\t\tif (toolbarItem.get_isChecked())\r\n\t\t\t$find(\"");
            @__w.Write(this.DropDownSortDir.ClientID);
            @__w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            @__w.Write(this.DropDownSortDir.ClientID);
            // EnableSettingRead4 toggles the mail check frequency combo box.
            @__w.Write("\").disable();\r\n\t}\r\n\r\n\tfunction EnableSettingRead4(toolbar, toolbarItem)\r\n\t{\r\n" +
                "\t\tif (toolbarItem.get_isChecked())\r\n\t\t\t$find(\"");
            @__w.Write(this.DropDownCheckMailFreq.ClientID);
            @__w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            @__w.Write(this.DropDownCheckMailFreq.ClientID);
            // EnableSettingRead5 uses $get instead of $find because a RadioButtonList renders as
            // plain HTML with no client component to find.
            @__w.Write("\").disable();\r\n\t}\r\n\r\n\tfunction EnableSettingRead5(toolbar, toolbarItem)\r\n\t{\r\n" +
                "\t\tvar rd = $get(\"");
            @__w.Write(this.RadioAlertOption.ClientID);
            this.WriteUTF8ResourceString(@__w, 10714, 597, true);
            @__w.Write(this.RadioPaneOption.ClientID);
            this.WriteUTF8ResourceString(@__w, 11311, 629, true);
            // Plain checkboxes have no enable() method, so the script removes the disabled
            // attribute to turn them on and sets disabled = true to turn them off; each checkbox
            // and its label are switched together so both reflect the same state.
            @__w.Write(this.chkautopre.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkautopre.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkautopre.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkautopre.ClientID);
            // EnableSettingRead8, Read9 and Read10 repeat the checkbox pattern for the plain-text,
            // image display and text display options.
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t}\r\n\r\n\tfunction EnableSettingRead8(toolbar, toolbarItem)\r\n\t{\r\n" +
                "\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkplaintext.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkplaintext.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkplaintext.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkplaintext.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSettingRead9(toolbar, toolbarItem)\r\n\t{\r\n" +
                "\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkdispimg.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkdispimg.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkdispimg.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkdispimg.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSettingRead10(toolbar, toolbarItem)\r\n\t{\r\n" +
                "\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkdisptxt.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkdisptxt.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkdisptxt.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkdisptxt.ClientID);
            this.WriteUTF8ResourceString(@__w, 11940, 361, true);
            @__w.Write(this.chksendoption1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksendopt1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chksendoption1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksendopt1.ClientID);
            // EnableSettingSend4 applies the checkbox pattern to the second send option and its
            // label.
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSettingSend4(toolbar, toolbarItem)\r\n\t{\r\n" +
                "\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chksendoption2.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksendopt2.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chksendoption2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksendopt2.ClientID);
            this.WriteUTF8ResourceString(@__w, 12301, 486, true);
            @__w.Write(this.RadioFormatOption.ClientID);
            this.WriteUTF8ResourceString(@__w, 12787, 598, true);
            @__w.Write(this.RadioFwdOption.ClientID);
            this.WriteUTF8ResourceString(@__w, 13385, 628, true);
            @__w.Write(this.chkincmsg.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkincmsg.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkincmsg.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkincmsg.ClientID);
            // EnableSettingComp5 returns to the combo pattern, since txtautosave is looked up with
            // $find and switched with enable() and disable().
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSettingComp5(toolbar, toolbarItem)\r\n\t{\r\n" +
                "\t\tif (toolbarItem.get_isChecked())\r\n\t\t\t$find(\"");
            @__w.Write(this.txtautosave.ClientID);
            @__w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            @__w.Write(this.txtautosave.ClientID);
            this.WriteUTF8ResourceString(@__w, 14013, 316, true);
            @__w.Write(this.RadioActionOption.ClientID);
            this.WriteUTF8ResourceString(@__w, 14329, 629, true);
            // The receipt-request checkbox and its label are switched by the same attribute
            // pattern as the other checkboxes.
            @__w.Write(this.chkreqreceipt.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkreqreceipt.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkreqreceipt.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkreqreceipt.ClientID);
            this.WriteUTF8ResourceString(@__w, 14958, 263, true);
            @__w.Write(this.RadioDeleteOption.ClientID);
            // The last write of the block: 1586 characters from offset 15221 of the string
            // resource.
            this.WriteUTF8ResourceString(@__w, 15221, 1586, true);
        }

        /// <summary>
        /// Builds the head element and adds the title before the script block, so the title renders
        /// first inside head.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control3()
        {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // Passing "head" fixes the tag name that HtmlHead renders.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            __ctrl1 = this.__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            global::Telerik.Web.UI.RadScriptBlock __ctrl2;
            __ctrl2 = this.__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(__ctrl2);
            return @__ctrl;
        }

        /// <summary>
        /// A relative path resolves against the page's folder: from ~/WebMail/Setting/Webmail.aspx,
        /// "../MailService.asmx" points to ~/WebMail/MailService.asmx. The script manager emits a
        /// client proxy for that service so page script can call it.
        /// </summary>
        private global::System.Web.UI.ServiceReference __BuildControl__control6()
        {
            global::System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ServiceReference();
            @__ctrl.Path = "../MailService.asmx";
            return @__ctrl;
        }

        private void __BuildControl__control5(global::System.Web.UI.ServiceReferenceCollection @__ctrl)
        {
            System.Web.UI.ServiceReference __ctrl2;
            __ctrl2 = this.__BuildControl__control6();
            @__ctrl.Add(__ctrl2);
        }

        /// <summary>
        /// Refers to a script embedded in the "Scripts" assembly by its manifest resource name
        /// rather than to a file on disk.
        /// </summary>
        private global::System.Web.UI.ScriptReference __BuildControl__control8()
        {
            global::System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Misc.js";
            return @__ctrl;
        }

        private global::System.Web.UI.ScriptReference __BuildControl__control9()
        {
            global::System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Utility.js";
            return @__ctrl;
        }

        /// <summary>
        /// Misc.js is added before Utility.js; the script manager emits references in collection
        /// order, so that is the order they load in the browser.
        /// </summary>
        private void __BuildControl__control7(global::System.Web.UI.ScriptReferenceCollection @__ctrl)
        {
            System.Web.UI.ScriptReference __ctrl2;
            __ctrl2 = this.__BuildControl__control8();
            @__ctrl.Add(__ctrl2);
            System.Web.UI.ScriptReference __ctrl3;
            __ctrl3 = this.__BuildControl__control9();
            @__ctrl.Add(__ctrl3);
        }

        /// <summary>
        /// Fills the manager's Services and Scripts collections before returning it, so the
        /// references exist before the manager renders.
        /// </summary>
        private global::Telerik.Web.UI.RadScriptManager __BuildControlscm()
        {
            global::Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            // Services is built before Scripts; each helper adds to the live collection passed in
            // rather than returning a new one.
            this.__BuildControl__control5(@__ctrl.Services);
            this.__BuildControl__control7(@__ctrl.Scripts);
            return @__ctrl;
        }

        private global::Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1()
        {
            global::Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }

        /// <summary>
        /// ApplyStyleSheetSkin runs before the ID and other properties are set, so any value set
        /// after it overrides the skin's value for that property.
        /// </summary>
        private global::Telerik.Web.UI.RadFormDecorator __BuildControlRadFormDecorator1()
        {
            global::Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }

        /// <summary>
        /// SkinID must be set before ApplyStyleSheetSkin, because the skin applied is chosen by
        /// that ID.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBarButton __BuildControl__control11()
        {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            // Value stays the fixed string "Save" in every culture, while Text and ToolTip are
            // localized, so client code can recognise the button by its value.
            @__ctrl.SkinID = "Save";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Save";
            ((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = global::System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            // Text and ToolTip both come from the "GeneralLblSvrSave" resource key and are
            // converted with the current culture.
            @__ctrl.ToolTip = global::System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private void __BuildControl__control10(global::Telerik.Web.UI.RadToolBarItemCollection @__ctrl)
        {
            global::Telerik.Web.UI.RadToolBarButton __ctrl1;
            __ctrl1 = this.__BuildControl__control11();
            @__ctrl.Add(((global::Telerik.Web.UI.RadToolBarItem)(__ctrl1)));
        }

        /// <summary>
        /// Collapse animation of 200 milliseconds using the OutQuint easing curve.
        /// </summary>
        private void __BuildControl__control12(global::Telerik.Web.UI.AnimationSettings @__ctrl)
        {
            @__ctrl.Duration = 200;
            @__ctrl.Type = global::Telerik.Web.UI.AnimationType.OutQuint;
        }

        /// <summary>
        /// The toolbar names a client function through OnClientButtonClicked, so a button click is
        /// first handled by script in the browser.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBar __BuildControlstoolmain()
        {
            global::Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBar();
            this.stoolmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "stoolmain";
            // stoolmain_ClientButtonClicked is named only as a string here; it has to exist in the
            // page's script when a button is clicked.
            @__ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%;");
            // Items are added before the collapse animation is configured; the two settings do not
            // depend on each other.
            this.__BuildControl__control10(@__ctrl.Items);
            this.__BuildControl__control12(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }

        /// <summary>
        /// Only this tab is marked Selected, which agrees with the strip's SelectedIndex of 0.
        /// </summary>
        private global::Telerik.Web.UI.RadTab __BuildControl__control14()
        {
            global::Telerik.Web.UI.RadTab @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "General";
            @__ctrl.Selected = true;
            ((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = global::System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrGeneral"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private global::Telerik.Web.UI.RadTab __BuildControl__control15()
        {
            global::Telerik.Web.UI.RadTab @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Reading";
            ((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = global::System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrReading"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private global::Telerik.Web.UI.RadTab __BuildControl__control16()
        {
            global::Telerik.Web.UI.RadTab @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Sending";
            ((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = global::System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrSending"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private global::Telerik.Web.UI.RadTab __BuildControl__control17()
        {
            global::Telerik.Web.UI.RadTab @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Composing";
            ((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = global::System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrComposing"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private global::Telerik.Web.UI.RadTab __BuildControl__control18()
        {
            global::Telerik.Web.UI.RadTab @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Signature";
            ((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = global::System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrSignature"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private global::Telerik.Web.UI.RadTab __BuildControl__control19()
        {
            global::Telerik.Web.UI.RadTab @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Miscellaneous";
            ((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = global::System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrMiscellaneous"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Tabs are added in this order, giving indexes 0 to 5: General, Reading, Sending,
        /// Composing, Signature, Miscellaneous. Reordering the calls changes which index each tab
        /// has.
        /// </summary>
        private void __BuildControl__control13(global::Telerik.Web.UI.RadTabCollection @__ctrl)
        {
            global::Telerik.Web.UI.RadTab __ctrl1;
            __ctrl1 = this.__BuildControl__control14();
            @__ctrl.Add(__ctrl1);
            global::Telerik.Web.UI.RadTab __ctrl2;
            __ctrl2 = this.__BuildControl__control15();
            @__ctrl.Add(__ctrl2);
            global::Telerik.Web.UI.RadTab __ctrl3;
            __ctrl3 = this.__BuildControl__control16();
            @__ctrl.Add(__ctrl3);
            global::Telerik.Web.UI.RadTab __ctrl4;
            __ctrl4 = this.__BuildControl__control17();
            @__ctrl.Add(__ctrl4);
            global::Telerik.Web.UI.RadTab __ctrl5;
            __ctrl5 = this.__BuildControl__control18();
            @__ctrl.Add(__ctrl5);
            global::Telerik.Web.UI.RadTab __ctrl6;
            __ctrl6 = this.__BuildControl__control19();
            @__ctrl.Add(__ctrl6);
        }

        /// <summary>
        /// Links the strip to RadMultiPage1 by ID string, so tabs map to page views by position;
        /// tab 2, Sending, shows the third page view.
        /// </summary>
        private global::Telerik.Web.UI.RadTabStrip __BuildControlRadTabStrip1()
        {
            global::Telerik.Web.UI.RadTabStrip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadTabStrip();
            this.RadTabStrip1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadTabStrip1";
            // Starts on index 0, the General tab.
            @__ctrl.SelectedIndex = 0;
            @__ctrl.MultiPageID = "RadMultiPage1";
            this.__BuildControl__control13(@__ctrl.Tabs);
            return @__ctrl;
        }

        /// <summary>
        /// A span with class formlabel1 whose text is written by __Render__control22 at render
        /// time.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control22()
        {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel1");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control22));
            return @__ctrl;
        }

        private void __Render__control22(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer)
        {
            @__w.Write(((string)(GetGlobalResourceObject("Translation", "WebMailInitialPageWhen"))));
        }

        /// <summary>
        /// Label cell for the first General row: no wrapping and top-aligned, so the label lines up
        /// with the first radio option.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control21()
        {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Literal whitespace is added before the span to keep the markup layout as written in
            // the page.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControl__control22();
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }

        /// <summary>
        /// Only Text is set, so ListItem.Value falls back to Text; the submitted value is the
        /// localized word, such as "Summary" in an English culture, and it changes with the
        /// culture.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control25()
        {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = global::System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrSummary"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private global::System.Web.UI.WebControls.ListItem __BuildControl__control26()
        {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = global::System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrInbox"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Summary is added first and Inbox second, giving them indexes 0 and 1 in RadioInitOption.
        /// </summary>
        private void __BuildControl__control24(global::System.Web.UI.WebControls.ListItemCollection @__ctrl)
        {
            System.Web.UI.WebControls.ListItem __ctrl1;
            __ctrl1 = this.__BuildControl__control25();
            @__ctrl.Add(__ctrl1);
            System.Web.UI.WebControls.ListItem __ctrl2;
            __ctrl2 = this.__BuildControl__control26();
            @__ctrl.Add(__ctrl2);
        }

        /// <summary>
        /// onclick is set as a raw attribute on the list's outer element, so a click on any option
        /// bubbles up and calls rb_Click().
        /// </summary>
        private global::System.Web.UI.WebControls.RadioButtonList __BuildControlRadioInitOption()
        {
            global::System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButtonList();
            this.RadioInitOption = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadioInitOption";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "rb_Click();");
            this.__BuildControl__control24(@__ctrl.Items);
            return @__ctrl;
        }

        /// <summary>
        /// Info icon whose appearance comes entirely from the "Info" skin; SkinID is set before the
        /// skin is applied.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimgen1()
        {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.imgen1 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgen1";
            return @__ctrl;
        }

        /// <summary>
        /// Content cell holding a nested one-row table, so the radio list and the info icon sit
        /// side by side without wrapping.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control23()
        {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The literal opens the nested table, row and first cell; the literal added after the
            // radio list closes that cell and opens the second.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        <table>\r\n                            <tr>\r\n               " +
                        "                 <td nowrap=\"nowrap\" valign=\"top\">\r\n                         " +
                        "           "));
            global::System.Web.UI.WebControls.RadioButtonList __ctrl1;
            __ctrl1 = this.__BuildControlRadioInitOption();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap" +
                        "=\"nowrap\" valign=\"top\">\r\n                                    "));
            global::System.Web.UI.WebControls.Image __ctrl2;
            __ctrl2 = this.__BuildControlimgen1();
            @__parser.AddParsedSubObject(__ctrl2);
            // Closes the icon's cell, the row and the nested table, so the three literals together
            // must stay balanced.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n    " +
                        "                    </table>\r\n                    "));
            return @__ctrl;
        }

        /// <summary>
        /// Adds the label cell before the content cell, which sets their left-to-right order in the
        /// row.
        /// </summary>
        private void __BuildControl__control20(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl)
        {
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1;
            __ctrl1 = this.__BuildControl__control21();
            @__ctrl.Add(__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl2;
            __ctrl2 = this.__BuildControl__control23();
            @__ctrl.Add(__ctrl2);
        }

        /// <summary>
        /// The row gets an ID and is stored in ctgen1, so page code can reach the whole row through
        /// that field.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctgen1()
        {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.ctgen1 = @__ctrl;
            @__ctrl.ID = "ctgen1";
            this.__BuildControl__control20(@__ctrl.Cells);
            return @__ctrl;
        }

        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control29()
        {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control29));
            return @__ctrl;
        }

        private void __Render__control29(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer)
        {
            @__w.Write(((string)(GetGlobalResourceObject("Translation", "GeneralLblSvrTimeZone"))));
        }

        /// <summary>
        /// Label cell for the time zone row, built the same way as the first row's label cell.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control28()
        {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControl__control29();
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }

        /// <summary>
        /// Stores the combo in DropDownTimezone, the field whose ClientID the script block embeds
        /// in its enable and disable calls.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBox __BuildControlDropDownTimezone()
        {
            global::Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadComboBox();
            this.DropDownTimezone = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DropDownTimezone";
            // combobox_ClientSelectedIndexChanged is named only as a string and runs in the
            // browser when the selection changes.
            @__ctrl.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";
            // Fixed width of 350 pixels.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(350, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }

        /// <summary>
        /// Second info icon, skinned the same way as imgen1 and stored in imgen2.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimgen2()
        {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.imgen2 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgen2";
            return @__ctrl;
        }
    }
}
