/*
 * Builds the control tree for the SMTP security settings page and writes its markup and client
 * script. The constructor loads the shared string resource and file dependencies once for the
 * type. FrameworkInitialize then points the page at those strings and calls __BuildControlTree,
 * which nests the head, the form, a toolbar, a main container of checkboxes, hidden fields and
 * tooltips, and the Ajax and window managers. Named controls are stored in inherited fields and
 * added to their parents in a fixed order, and the render delegates rely on that order when they
 * index child controls. The emitted script reads control ClientIDs and SettingInfo toolbar states.
 * A save goes through RadAjaxManager1 to the inherited RadAjaxManager1_AjaxRequest handler, which
 * refreshes the toolbar and the main container.
 */
namespace ASP {
    using System;
    
    
    /// <summary>
    /// Takes the fields for named controls and the RadAjaxManager1_AjaxRequest handler from
    /// WebAdmin_Setting_SMTPSecurity, and serves requests as its own HTTP handler through
    /// ProcessRequest.
    /// </summary>
    public class webadmin_setting_smtpsecurity_aspx : global::WebAdmin_Setting_SMTPSecurity, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set to true by the first constructor after it has filled the two shared fields below, so
        /// later instances skip that work and reuse the same objects.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// String resource read once per type by ReadStringResource. FrameworkInitialize hands it
        /// to SetStringResourcePointer, so that every WriteUTF8ResourceString call in the render
        /// delegates can copy text out of it by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the four dependency paths listed in the constructor. FrameworkInitialize
        /// attaches it to every instance through AddWrappedFileDependencies.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        /// Builds the head element with the title first and the script block second, so the script
        /// renders after the title inside head. The head itself is unnamed and is not stored in any
        /// field.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead(@"head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            // AddParsedSubObject appends children the way the markup parser would, so the order of
            // these calls is the order in which they render.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            Telerik.Web.UI.RadScriptBlock @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// The title's text is written by a render delegate rather than held in a child control, so
        /// the translated text is looked up each time the page renders, under the culture in effect
        /// at that moment.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control3));
            return @__ctrl;
        }
        
        private void @__Render__control3(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Reads key SmtpPgSecuritySetting from the Translation global resources. If the lookup
            // returns null, HtmlTextWriter.Write(object) writes nothing and the title comes out
            // empty.
            @__w.Write(this.GetGlobalResourceObject("Translation", "SmtpPgSecuritySetting"));
        }
        
        /// <summary>
        /// Creates the script block that carries the page's client script, keeps it in
        /// RadScriptBlock1, and renders its content through __RenderRadScriptBlock1 instead of
        /// through child controls.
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
        /// Writes the page script by splicing the ClientID of each referenced control between fixed
        /// text fragments. The longer fragments come from the stored string resource by offset and
        /// length, so the code between splices is only partly visible here. The visible parts
        /// define Uncheck11, a check that reads SettingInfo toolbars before saving, CheckLocked,
        /// LockSetting2, LockSetting3 and a window.onload hook. If a control's ID changes, the
        /// matching splice has to move with it, or the script looks up the wrong element.
        /// </summary>
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(@"
    <script type=""text/javascript"">
    var ScriptScriptMisc_JavaGeneralSettingIfYouContinue;

    function Uncheck11(arg)
    {
        var c1 = $get(""");
            // The ClientIDs of chkls11, chkls12 and chkls13 become the c1 to c3 lookups. $get
            // resolves elements by their DOM id, so the rendered ClientID is written here and not
            // the server ID.
            @__w.Write(this.chkls11.ClientID);
            @__w.Write(@""");
        var c2 = $get(""");
            @__w.Write(this.chkls12.ClientID);
            @__w.Write(@""");
        var c3 = $get(""");
            @__w.Write(this.chkls13.ClientID);
            @__w.Write(@""");

        var h1 = $get(""");
            // The three hidden inputs paired with the first checkbox group are looked up as h1 to
            // h3 in the same function, next to the checkboxes.
            @__w.Write(this.chkls11_hiddeninp.ClientID);
            @__w.Write(@""");
        var h2 = $get(""");
            @__w.Write(this.chkls12_hiddeninp.ClientID);
            @__w.Write(@""");
        var h3 = $get(""");
            @__w.Write(this.chkls13_hiddeninp.ClientID);
            // Copies the stored text segment at offset 15262, length 546, from the string
            // resource. The code that follows repeats the same six lookups for the first group
            // inside the next script function.
            this.WriteUTF8ResourceString(@__w, 15262, 546, true);
            @__w.Write(this.chkls11.ClientID);
            @__w.Write("\");\r\n        var c2 = $get(\"");
            @__w.Write(this.chkls12.ClientID);
            @__w.Write("\");\r\n        var c3 = $get(\"");
            @__w.Write(this.chkls13.ClientID);
            @__w.Write("\");\r\n\r\n        var h1 = $get(\"");
            @__w.Write(this.chkls11_hiddeninp.ClientID);
            @__w.Write("\");\r\n        var h2 = $get(\"");
            @__w.Write(this.chkls12_hiddeninp.ClientID);
            @__w.Write("\");\r\n        var h3 = $get(\"");
            @__w.Write(this.chkls13_hiddeninp.ClientID);
            // Next stored segment (offset 15808, length 432). The lookups after it use the second
            // group, chkls21 to chkls23 and their hidden inputs, in the same c1 to c3 and h1 to h3
            // pattern.
            this.WriteUTF8ResourceString(@__w, 15808, 432, true);
            @__w.Write(this.chkls21.ClientID);
            @__w.Write("\");\r\n        var c2 = $get(\"");
            @__w.Write(this.chkls22.ClientID);
            @__w.Write("\");\r\n        var c3 = $get(\"");
            @__w.Write(this.chkls23.ClientID);
            @__w.Write("\");\r\n\r\n        var h1 = $get(\"");
            @__w.Write(this.chkls21_hiddeninp.ClientID);
            @__w.Write("\");\r\n        var h2 = $get(\"");
            @__w.Write(this.chkls22_hiddeninp.ClientID);
            @__w.Write("\");\r\n        var h3 = $get(\"");
            @__w.Write(this.chkls23_hiddeninp.ClientID);
            // Stored segment at offset 16240, length 546, followed by a second copy of the
            // second-group lookups for another function.
            this.WriteUTF8ResourceString(@__w, 16240, 546, true);
            @__w.Write(this.chkls21.ClientID);
            @__w.Write("\");\r\n        var c2 = $get(\"");
            @__w.Write(this.chkls22.ClientID);
            @__w.Write("\");\r\n        var c3 = $get(\"");
            @__w.Write(this.chkls23.ClientID);
            @__w.Write("\");\r\n\r\n        var h1 = $get(\"");
            @__w.Write(this.chkls21_hiddeninp.ClientID);
            @__w.Write("\");\r\n        var h2 = $get(\"");
            @__w.Write(this.chkls22_hiddeninp.ClientID);
            @__w.Write("\");\r\n        var h3 = $get(\"");
            @__w.Write(this.chkls23_hiddeninp.ClientID);
            // After the segment at offset 16786 (length 1280), the script reads each SettingInfo
            // toolbar by its ToolbarID. Item 6 gives cN and item 1 gives lckN. Items are taken by
            // position, so reordering the SettingInfo toolbar changes which buttons these checks
            // read.
            this.WriteUTF8ResourceString(@__w, 16786, 1280, true);
            @__w.Write(this.sinfo1.ToolbarID);
            // $find returns the client component registered under that id, not the DOM element.
            // get_items().getItem(n) depends on that toolbar having at least seven items for index
            // 6.
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck1 = $find(\"");
            @__w.Write(this.sinfo1.ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c2 = $find(\"");
            @__w.Write(this.sinfo2.ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck2 = $find(\"");
            @__w.Write(this.sinfo2.ToolbarID);
            // The third pair, c3 and lck3, comes from sinfo3, the SettingInfo control inside
            // tooltip tt3 that belongs to chk3.
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c3 = $find(\"");
            @__w.Write(this.sinfo3.ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck3 = $find(\"");
            @__w.Write(this.sinfo3.ToolbarID);
            // The written condition sends control to CheckLocked when any setting has item 1
            // checked and item 6 unchecked. For example, c1=false and lck1=true make (!c1 && lck1)
            // true, so CheckLocked runs. Only when no pair matches does the script clear changed
            // and send the Ajax request.
            @__w.Write(@""").get_items().getItem(1).get_isChecked();

		if ((!c1 && lck1) || (!c2 && lck2) || (!c3 && lck3))
	        CheckLocked();

	    else
		{
			changed = false;
	        $find(""");
            // The ajaxRequest("SaveCurrent1") call targets RadAjaxManager1 by ClientID. On the
            // server it raises AjaxRequest, which is wired to RadAjaxManager1_AjaxRequest with
            // argument "SaveCurrent1", and the manager's Ajax setting then refreshes stoolmain and
            // maincontainer.
            @__w.Write(this.RadAjaxManager1.ClientID);
            @__w.Write(@""").ajaxRequest(""SaveCurrent1"");
		}
    }

    function CheckLocked()
	{
		var LockSet = '");
            // CheckLocked starts by placing two translated prompts, JavaUserDoYouReally and
            // JavaGeneralConfirmtoApply, inside single-quoted JavaScript literals. The text is
            // written exactly as the resource file holds it.
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaUserDoYouReally"));
            @__w.Write("\';\r\n\t\tvar Confirm = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            // Stored segment (offset 18066, length 272) followed by RadAjaxManager1's ClientID
            // again, used by the rest of CheckLocked.
            this.WriteUTF8ResourceString(@__w, 18066, 272, true);
            @__w.Write(this.RadAjaxManager1.ClientID);
            // Segment at offset 18338, length 844. The code right after it belongs to the first
            // group's lock handler: when its toolbar item is checked, the first group's three
            // checkboxes and three labels are set disabled.
            this.WriteUTF8ResourceString(@__w, 18338, 844, true);
            @__w.Write(this.chkls11.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkls11.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.chkls12.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkls12.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.chkls13.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkls13.ClientID);
            @__w.Write(@""").disabled = true;
		}

		else
		{
			EnableToolbar(toolbar);
			$get(""");
            // Unchecked branch for the first group: it re-enables the toolbar and removes the
            // disabled attribute from the same six elements it disabled above.
            @__w.Write(this.chkls11.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkls11.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.chkls12.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkls12.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.chkls13.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkls13.ClientID);
            @__w.Write(@""").removeAttribute('disabled');
		}
    }

    function LockSetting2(toolbar, toolbarItem)
    {
        if (toolbarItem.get_isChecked())
		{
			DisableToolbar(toolbar);
			$get(""");
            // LockSetting2 follows the same pattern for the second group: DisableToolbar, then
            // chkls21 to chkls23 and their labels disabled when the toolbar item is checked.
            @__w.Write(this.chkls21.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkls21.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.chkls22.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkls22.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.chkls23.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkls23.ClientID);
            @__w.Write(@""").disabled = true;
		}

		else
		{
			EnableToolbar(toolbar);
			$get(""");
            // LockSetting2's unchecked branch calls EnableToolbar and strips the disabled
            // attribute from the second group's six elements.
            @__w.Write(this.chkls21.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkls21.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.chkls22.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkls22.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.chkls23.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkls23.ClientID);
            @__w.Write(@""").removeAttribute('disabled');
		}
    }
	
	function LockSetting3(toolbar, toolbarItem)
    {
        if (toolbarItem.get_isChecked())
		{
			DisableToolbar(toolbar);
			$get(""");
            // LockSetting3 covers only chk3 and its label, since the third section holds a single
            // checkbox.
            @__w.Write(this.chk3.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchk3.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolb" +
                "ar);\r\n\t\t\t$get(\"");
            @__w.Write(this.chk3.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchk3.ClientID);
            // Stored segment at offset 19182, length 349. The ClientID of the hidden field holding
            // the JavaGeneralSettingIfYouContinue text is then written into the script, which
            // gives the client a way to reach that translated text.
            this.WriteUTF8ResourceString(@__w, 19182, 349, true);
            @__w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            // The onload hook calls window.parent.SetSelectedNode with the fixed string "System
            // SMTP Security". It expects a parent window that defines that function, and assigning
            // window.onload replaces any handler assigned the same way earlier.
            @__w.Write("\";\r\n\t}\r\n\r\n    window.onload = function()\r\n    {\r\n        window.parent.SetSelectedNode(\"System SMTP Security\");\r\n    }\r\n    </script>\r\n    ");
        }
        
        /// <summary>
        /// Script reference to the embedded resource Scripts.Scripts.Misc.js in the assembly named
        /// Scripts, served through the script manager instead of a file path.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control9() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Misc.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Puts the one script reference into the manager's Scripts collection so it is emitted
        /// with the page.
        /// </summary>
        private void @__BuildControl__control8(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            System.Web.UI.ScriptReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the RadScriptManager and keeps it in scm. The form adds it as its first control,
        /// ahead of the toolbar, tooltips and Ajax manager, which depend on a script manager being
        /// on the page.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            this.@__BuildControl__control8(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        /// <summary>
        /// Style sheet manager with only its ID set; it is placed in the form right after the
        /// script manager.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Form decorator stored in RadFormDecorator1. ApplyStyleSheetSkin runs before the ID is
        /// assigned, so it takes the page's default skin for this control type.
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
        /// Builds the toolbar's Save button. SkinID and ApplyStyleSheetSkin come first, so the
        /// Value, Text and ToolTip set afterwards override anything the skin supplies.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control13() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Save";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            // Value stays "Save" under every culture, while Text and ToolTip are translated. Code
            // that tells buttons apart should compare Value.
            @__ctrl.Value = "Save";
            // Convert.ToString on a null resource lookup returns an empty string, so a missing key
            // leaves the button without text rather than throwing.
            @__ctrl.Text = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = Convert.ToString(this.GetGlobalResourceObject("Translation", "SmtpPgSaveSystemSecurity"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the single Save button to the toolbar's item collection; stoolmain has no other
        /// items.
        /// </summary>
        private void @__BuildControl__control12(Telerik.Web.UI.RadToolBarItemCollection @__ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Collapse animation for the toolbar: 200 milliseconds with OutQuint easing.
        /// </summary>
        private void @__BuildControl__control14(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Builds stoolmain. Client clicks go to the JavaScript function named
        /// stoolmain_ClientButtonClicked, and the inline style stretches the toolbar to the full
        /// width of its cell.
        /// </summary>
        private Telerik.Web.UI.RadToolBar @__BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBar();
            this.stoolmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "stoolmain";
            @__ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%;");
            // Items are filled before the collapse animation is set. Both steps act on collections
            // and settings owned by this toolbar instance.
            this.@__BuildControl__control12(@__ctrl.Items);
            this.@__BuildControl__control14(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }
        
        /// <summary>
        /// Bold heading for the first section. Its text, SmtpPgRelayExternalMails, is written at
        /// render time by __Render__control15.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control15() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel-bold");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control15));
            return @__ctrl;
        }
        
        private void @__Render__control15(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "SmtpPgRelayExternalMails"));
        }
        
        /// <summary>
        /// Info icon im1, skinned as "Info". Tooltip tt1 names im1 as its target, so this ID and
        /// tt1's TargetControlID must match.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlim1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im1 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im1";
            return @__ctrl;
        }
        
        /// <summary>
        /// First checkbox of the first group. Its onclick calls Uncheck12, as chkls12 does, while
        /// chkls13 calls Uncheck11.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkls11() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkls11 = @__ctrl;
            @__ctrl.ID = "chkls11";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "Uncheck12(this);");
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for chkls11. The for attribute holds the server ID, which matches the rendered id
        /// here because the checkbox sits directly in the form and not in another naming container.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkls11() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"label");
            this.lblchkls11 = @__ctrl;
            @__ctrl.ID = "lblchkls11";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkls11");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkls11));
            return @__ctrl;
        }
        
        /// <summary>
        /// Label text is the SmtpPgTrustedIPAddress resource, written at render time.
        /// </summary>
        private void @__Renderlblchkls11(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "SmtpPgTrustedIPAddress"));
        }
        
        /// <summary>
        /// span1 is rendered inside the first section's OpenTrustedIP link, so its translated text
        /// is the visible link text.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspan1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            this.span1 = @__ctrl;
            @__ctrl.ID = "span1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderspan1));
            return @__ctrl;
        }
        
        private void @__Renderspan1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrView"));
        }
        
        /// <summary>
        /// Second checkbox of the first group, with the same Uncheck12 onclick as chkls11.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkls12() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkls12 = @__ctrl;
            @__ctrl.ID = "chkls12";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "Uncheck12(this);");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkls12() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"label");
            this.lblchkls12 = @__ctrl;
            @__ctrl.ID = "lblchkls12";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkls12");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkls12));
            return @__ctrl;
        }
        
        /// <summary>
        /// Label text for chkls12 comes from SmtpPgAuthenticatedUsers.
        /// </summary>
        private void @__Renderlblchkls12(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "SmtpPgAuthenticatedUsers"));
        }
        
        /// <summary>
        /// Third checkbox of the first group. Its onclick calls Uncheck11, which looks up all three
        /// first-group checkboxes and their hidden inputs by ClientID.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkls13() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkls13 = @__ctrl;
            @__ctrl.ID = "chkls13";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "Uncheck11(this)");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkls13() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"label");
            this.lblchkls13 = @__ctrl;
            @__ctrl.ID = "lblchkls13";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkls13");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkls13));
            return @__ctrl;
        }
        
        /// <summary>
        /// Label text for chkls13 comes from GeneralLblSvrAnyBody.
        /// </summary>
        private void @__Renderlblchkls13(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrAnyBody"));
        }
        
        /// <summary>
        /// Hidden input paired with chkls11. As a server control its posted value can be read
        /// through the chkls11_hiddeninp field, and the client script finds it by ClientID as h1.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchkls11_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkls11_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkls11_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input paired with chkls12, looked up as h2 in the first-group script.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchkls12_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkls12_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkls12_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input paired with chkls13, looked up as h3 in the first-group script.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchkls13_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkls13_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkls13_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Bold heading for the second section, with text from SmtpPgRelayMailsSenderAddress.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control21() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel-bold");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control21));
            return @__ctrl;
        }
        
        private void @__Render__control21(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "SmtpPgRelayMailsSenderAddress"));
        }
        
        /// <summary>
        /// Info icon for the second section. Tooltip tt2 targets it by the server ID im2.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlim2() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im2 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im2";
            return @__ctrl;
        }
        
        /// <summary>
        /// First checkbox of the second group. It mirrors the first group: chkls21 and chkls22 call
        /// Uncheck22, and chkls23 calls Uncheck21.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkls21() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkls21 = @__ctrl;
            @__ctrl.ID = "chkls21";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "Uncheck22(this);");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkls21() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"label");
            this.lblchkls21 = @__ctrl;
            @__ctrl.ID = "lblchkls21";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkls21");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkls21));
            return @__ctrl;
        }
        
        /// <summary>
        /// Uses the same SmtpPgTrustedIPAddress key as the first group's label.
        /// </summary>
        private void @__Renderlblchkls21(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "SmtpPgTrustedIPAddress"));
        }
        
        /// <summary>
        /// Second checkbox of the second group, also wired to Uncheck22.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkls22() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkls22 = @__ctrl;
            @__ctrl.ID = "chkls22";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "Uncheck22(this);");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkls22() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"label");
            this.lblchkls22 = @__ctrl;
            @__ctrl.ID = "lblchkls22";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkls22");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkls22));
            return @__ctrl;
        }
        
        private void @__Renderlblchkls22(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "SmtpPgAuthenticatedUsers"));
        }
        
        /// <summary>
        /// Third checkbox of the second group, wired to Uncheck21.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkls23() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkls23 = @__ctrl;
            @__ctrl.ID = "chkls23";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "Uncheck21(this)");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkls23() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"label");
            this.lblchkls23 = @__ctrl;
            @__ctrl.ID = "lblchkls23";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkls23");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkls23));
            return @__ctrl;
        }
        
        private void @__Renderlblchkls23(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrAnyBody"));
        }
        
        /// <summary>
        /// Hidden inputs chkls21_hiddeninp to chkls23_hiddeninp pair with the second group and are
        /// looked up as h1 to h3 in its script functions.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchkls21_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkls21_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkls21_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchkls22_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkls22_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkls22_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchkls23_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkls23_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkls23_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// The third section's single checkbox. Its onclick calls ToggleCheck, and LockSetting3
        /// disables it while its lock item is checked.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchk3() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chk3 = @__ctrl;
            @__ctrl.ID = "chk3";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchk3() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"label");
            this.lblchk3 = @__ctrl;
            @__ctrl.ID = "lblchk3";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chk3");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchk3));
            return @__ctrl;
        }
        
        /// <summary>
        /// Label text for chk3 comes from SmtpPgDisableAuthentication.
        /// </summary>
        private void @__Renderlblchk3(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "SmtpPgDisableAuthentication"));
        }
        
        /// <summary>
        /// Info icon for the third section, targeted by tooltip tt3.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlim3() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im3 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input paired with chk3, added right after im3 in the main container.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchk3_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chk3_hiddeninp = @__ctrl;
            @__ctrl.ID = "chk3_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates SettingInfo control sinfo1 in code. InitializeAsUserControl attaches it to this
        /// page so it initializes like a declared user control. Its ToolbarID is what the page
        /// script passes to $find.
        /// </summary>
        private webadmin_control_settinginfo_ascx @__BuildControlsinfo1() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip tt1 for icon im1. IsClientID=false makes TargetControlID a server ID. It opens
        /// on mouse-over at the top center of the icon, with no animation or callout. It hides only
        /// when the pointer leaves the tooltip itself, so the user can move into it and use
        /// sinfo1's toolbar.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tt1";
            @__ctrl.TargetControlID = "im1";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnMouseOver;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            // Tooltip content is sinfo1 between two whitespace literals, so the SettingInfo
            // toolbar lives inside the tooltip.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsinfo1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// sinfo2 is the SettingInfo control for the second section. The script reads its toolbar
        /// items 1 and 6 as lck2 and c2.
        /// </summary>
        private webadmin_control_settinginfo_ascx @__BuildControlsinfo2() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo2 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo2";
            return @__ctrl;
        }
        
        /// <summary>
        /// tt2 has the same settings as tt1, but it targets im2 and holds sinfo2.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt2() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tt2";
            @__ctrl.TargetControlID = "im2";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnMouseOver;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsinfo2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// sinfo3 belongs to the third section. Its toolbar supplies c3 and lck3 to the pre-save
        /// check.
        /// </summary>
        private webadmin_control_settinginfo_ascx @__BuildControlsinfo3() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo3 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo3";
            return @__ctrl;
        }
        
        /// <summary>
        /// tt3 targets im3 and holds sinfo3, with the same display settings as the other two
        /// tooltips.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt3() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tt3";
            @__ctrl.TargetControlID = "im3";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnMouseOver;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsinfo3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds maincontainer with 30 children. Their order fixes the indexes used by
        /// __Rendermaincontainer: 0 to 11 are the first section (heading, im1, three checkbox/label
        /// pairs with span1 at index 4, then three hidden inputs), 12 to 22 the second section, 23
        /// to 26 the third, and 27 to 29 the tooltips. Inserting or moving a child shifts every
        /// later index.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlmaincontainer() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"div");
            this.maincontainer = @__ctrl;
            @__ctrl.ID = "maincontainer";
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control15();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.Image @__ctrl2;
            @__ctrl2 = this.@__BuildControlim1();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl3;
            @__ctrl3 = this.@__BuildControlchkls11();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4;
            @__ctrl4 = this.@__BuildControllblchkls11();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5;
            @__ctrl5 = this.@__BuildControlspan1();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl6;
            @__ctrl6 = this.@__BuildControlchkls12();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl7;
            @__ctrl7 = this.@__BuildControllblchkls12();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl8;
            @__ctrl8 = this.@__BuildControlchkls13();
            @__parser.AddParsedSubObject(@__ctrl8);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl9;
            @__ctrl9 = this.@__BuildControllblchkls13();
            @__parser.AddParsedSubObject(@__ctrl9);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl10;
            @__ctrl10 = this.@__BuildControlchkls11_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl10);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl11;
            @__ctrl11 = this.@__BuildControlchkls12_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl11);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl12;
            @__ctrl12 = this.@__BuildControlchkls13_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl12);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl13;
            @__ctrl13 = this.@__BuildControl__control21();
            @__parser.AddParsedSubObject(@__ctrl13);
            System.Web.UI.WebControls.Image @__ctrl14;
            @__ctrl14 = this.@__BuildControlim2();
            @__parser.AddParsedSubObject(@__ctrl14);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl15;
            @__ctrl15 = this.@__BuildControlchkls21();
            @__parser.AddParsedSubObject(@__ctrl15);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl16;
            @__ctrl16 = this.@__BuildControllblchkls21();
            @__parser.AddParsedSubObject(@__ctrl16);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl17;
            @__ctrl17 = this.@__BuildControlchkls22();
            @__parser.AddParsedSubObject(@__ctrl17);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl18;
            @__ctrl18 = this.@__BuildControllblchkls22();
            @__parser.AddParsedSubObject(@__ctrl18);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl19;
            @__ctrl19 = this.@__BuildControlchkls23();
            @__parser.AddParsedSubObject(@__ctrl19);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl20;
            @__ctrl20 = this.@__BuildControllblchkls23();
            @__parser.AddParsedSubObject(@__ctrl20);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl21;
            @__ctrl21 = this.@__BuildControlchkls21_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl21);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl22;
            @__ctrl22 = this.@__BuildControlchkls22_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl22);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl23;
            @__ctrl23 = this.@__BuildControlchkls23_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl23);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl24;
            @__ctrl24 = this.@__BuildControlchk3();
            @__parser.AddParsedSubObject(@__ctrl24);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl25;
            @__ctrl25 = this.@__BuildControllblchk3();
            @__parser.AddParsedSubObject(@__ctrl25);
            System.Web.UI.WebControls.Image @__ctrl26;
            @__ctrl26 = this.@__BuildControlim3();
            @__parser.AddParsedSubObject(@__ctrl26);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl27;
            @__ctrl27 = this.@__BuildControlchk3_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl27);
            Telerik.Web.UI.RadToolTip @__ctrl28;
            @__ctrl28 = this.@__BuildControltt1();
            @__parser.AddParsedSubObject(@__ctrl28);
            Telerik.Web.UI.RadToolTip @__ctrl29;
            @__ctrl29 = this.@__BuildControltt2();
            @__parser.AddParsedSubObject(@__ctrl29);
            Telerik.Web.UI.RadToolTip @__ctrl30;
            @__ctrl30 = this.@__BuildControltt3();
            @__parser.AddParsedSubObject(@__ctrl30);
            // The render delegate replaces default child rendering. Children are written only
            // where the delegate places them, between its literal table markup.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Rendermaincontainer));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the layout table with three rows and then the three tooltips. In the second row,
        /// Controls[15] is lblchkls21 and the link text comes straight from GeneralLblSvrView,
        /// because the second section has no span like span1. Its third checkbox pair is therefore
        /// at 18 and 19, not one index later.
        /// </summary>
        private void @__Rendermaincontainer(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(@"
		<table class=""form-area0"">
			<tr>
				<td valign=""top"">&nbsp;<br />
					");
            // Controls[0] is the first heading and Controls[1] the info icon im1, followed by a
            // line break and an indented block.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("<br />\r\n\t\t\t\t\t<div style=\"margin: 10px 0px 10px 30px;\">\r\n\t\t\t\t\t\t");
            // Controls[2] and [3] are chkls11 and its label. The link that follows wraps
            // Controls[4], which is span1.
            parameterContainer.Controls[2].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[3].RenderControl(@__w);
            // The link's onclick calls OpenTrustedIP and returns false, so the javascript:; href
            // never navigates.
            @__w.Write("&nbsp;<a href=\"javascript:;\" onclick=\"OpenTrustedIP();return false;\" class=\"hyperlink" +
                    "\">");
            parameterContainer.Controls[4].RenderControl(@__w);
            @__w.Write("</a><br />\r\n\t\t\t\t\t\t");
            // Controls[5] and [6] are chkls12 and its label, [7] and [8] are chkls13 and its
            // label, and [9] to [11] are the three first-group hidden inputs.
            parameterContainer.Controls[5].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[6].RenderControl(@__w);
            @__w.Write("<br />\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[7].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[8].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[9].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[10].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[11].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t</div>\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td valign=\"top\">&nbsp;<br" +
                    " />\r\n\t\t\t\t\t");
            // The second row starts with Controls[12], its heading, and Controls[13], im2.
            parameterContainer.Controls[12].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[13].RenderControl(@__w);
            @__w.Write("<br />\r\n\t\t\t\t\t<div style=\"margin: 10px 0px 10px 30px;\">\r\n\t\t\t\t\t\t");
            // Controls[14] is chkls21, written before its label and the trusted-IP link.
            parameterContainer.Controls[14].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[15].RenderControl(@__w);
            @__w.Write("&nbsp;<a href=\"javascript:;\" onclick=\"OpenTrustedIP();return false;\" class=\"hyperlink" +
                    "\">");
            // Text of the second section's trusted-IP link, written directly from the
            // GeneralLblSvrView resource.
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrView"));
            @__w.Write("</a><br />\r\n\t\t\t\t\t\t");
            // Controls[16] and [17] are chkls22 and its label, [18] and [19] are chkls23 and its
            // label, and [20] to [22] are the second-group hidden inputs.
            parameterContainer.Controls[16].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[17].RenderControl(@__w);
            @__w.Write("<br />\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[18].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[19].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[20].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[21].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[22].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t</div>\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td valign=\"top\">\r\n\t\t\t\t\t" +
                    "");
            // Third row: Controls[23] chk3, [24] its label, [25] im3 and [26] its hidden input.
            parameterContainer.Controls[23].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[24].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[25].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t");
            parameterContainer.Controls[26].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t<br />&nbsp;\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t</table>\r\n\t\t");
            // The tooltips tt1 to tt3 render after the table. They position themselves next to
            // their targets, not at this place in the markup.
            parameterContainer.Controls[27].RenderControl(@__w);
            @__w.Write("\r\n\t\t");
            parameterContainer.Controls[28].RenderControl(@__w);
            @__w.Write("\r\n\t\t");
            parameterContainer.Controls[29].RenderControl(@__w);
            @__w.Write("\r\n\t");
        }
        
        /// <summary>
        /// Updated control stoolmain. RadAjaxLoadingPanel1 is shown over it while an Ajax request
        /// started by RadAjaxManager1 is in progress.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control58() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "stoolmain";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Updated control maincontainer, refreshed without a loading panel.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control59() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "maincontainer";
            return @__ctrl;
        }
        
        /// <summary>
        /// Both updated controls belong to one Ajax setting, so a single request refreshes the
        /// toolbar and the main container together.
        /// </summary>
        private void @__BuildControl__control57(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control58();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control59();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// The initiator is RadAjaxManager1 itself, so requests sent from script through its
        /// ajaxRequest method trigger this setting.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control56() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.@__BuildControl__control57(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private void @__BuildControl__control55(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control56();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds RadAjaxManager1. Inline render mode makes update panels render as inline
        /// elements. AjaxRequest is wired to the inherited RadAjaxManager1_AjaxRequest, which
        /// receives arguments such as "SaveCurrent1" from the page script.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadAjaxManager1";
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control55(@__ctrl.AjaxSettings);
            @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }
        
        /// <summary>
        /// Loading panel used over stoolmain during Ajax updates. It uses skin transparency,
        /// centers its background image, and holds only a whitespace literal.
        /// </summary>
        private Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Localized captions for window dialog buttons and commands. Each one uses
        /// Convert.ToString, so a missing resource key gives an empty caption instead of an
        /// exception.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control68() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            @__ctrl.OK = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Cancel = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Close = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Maximize = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Minimize = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.No = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Yes = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOff = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOn = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Reload = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Restore = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Window manager stored in Singleton, with its Localization set to the captions built
        /// above.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control68();
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input whose Value holds the translated JavaGeneralSettingIfYouContinue text, and
        /// whose Name matches its ID. Its ClientID is written into the page script.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Value = Convert.ToString(this.GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds form1. The children are added in this order: script manager, style sheet manager,
        /// form decorator, toolbar inside a layout table, maincontainer, Ajax manager, loading
        /// panel, window manager and the hidden text field, with whitespace literals between them.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager @__ctrl1;
            @__ctrl1 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            Telerik.Web.UI.RadFormDecorator @__ctrl3;
            @__ctrl3 = this.@__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table width=\"100%\">\r\n        <tr>\r\n            <td nowrap=\"nowrap" +
                        "\" valign=\"top\">\r\n                "));
            Telerik.Web.UI.RadToolBar @__ctrl4;
            @__ctrl4 = this.@__BuildControlstoolmain();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5;
            @__ctrl5 = this.@__BuildControlmaincontainer();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxManager @__ctrl6;
            @__ctrl6 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl7;
            @__ctrl7 = this.@__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadWindowManager @__ctrl8;
            @__ctrl8 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl9;
            @__ctrl9 = this.@__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the html element with its xmlns attribute, then adds the head, the literal that
        /// opens body, the form, and the literal that closes body.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"html");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            return @__ctrl;
        }
        
        /// <summary>
        /// Root of the tree. Scroll position is kept across postbacks, and InitializeCulture runs
        /// before any control is built, so the resource lookups made while building use the culture
        /// it sets. The doctype literal comes before the html element.
        /// </summary>
        private void @__BuildControlTree(webadmin_setting_smtpsecurity_aspx @__ctrl) {
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"

<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">

"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control1();
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Order matters here. The string resource pointer is set before the tree is built and
        /// rendered, file dependencies are added afterwards, and request validation is switched on
        /// last.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.webadmin_setting_smtpsecurity_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(@__fileDependencies);
            // ValidateInput marks the request so that its form, query string and cookie
            // collections are validated when they are read.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value for this page type.
        /// </summary>
        public override int GetTypeHashCode() {
            return -1529423207;
        }
        
        /// <summary>
        /// Hands the request to the base page, which runs the full page lifecycle, including
        /// FrameworkInitialize and rendering.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
        /// <summary>
        /// Sets the page's app-relative path on every instance. Only the first instance reads the
        /// string resource and builds the dependency list.
        /// </summary>
        public webadmin_setting_smtpsecurity_aspx() {
            this.AppRelativeVirtualPath = "~/WebAdmin/Setting/SMTPSecurity.aspx";
            if ((global::ASP.webadmin_setting_smtpsecurity_aspx.@__initialized == false)) {
                global::ASP.webadmin_setting_smtpsecurity_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies;
                // The four dependencies are this page's markup and code file plus the SettingInfo
                // control's markup and code file.
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Setting/SMTPSecurity.aspx";
                dependencies[1] = "~/WebAdmin/Setting/SMTPSecurity.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                // Wraps the paths once and stores them in the shared field, which
                // FrameworkInitialize later attaches to each instance.
                ASP.webadmin_setting_smtpsecurity_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.webadmin_setting_smtpsecurity_aspx.@__initialized = true;
            }
        }
    }
}
