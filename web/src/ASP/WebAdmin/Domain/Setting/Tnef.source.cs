/*
 * Builds the domain-level TNEF (winmail.dat) settings page of the web administration area entirely
 * in code and serves it as an HTTP handler. FrameworkInitialize drives the build: it points the
 * page at its shared string resource and calls __BuildControlTree, which calls the head and form
 * builders, which in turn call one builder per control. The page has three option groups
 * (incoming, outgoing to local domains, outgoing to non-local domains), each made of a radio list,
 * a checkbox with a label, an info icon and a hidden field, plus six click-opened tooltips that
 * each host a SettingInfo user control. The inline script reads those controls' toolbars in the
 * browser and sends named requests through RadAjaxManager1, whose responses refresh the toolbar
 * and the main container. Static fields hold the string resource and the file dependency list; the
 * first instance fills them and every later one reuses them.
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
    using Telerik.Web.UI;
    
    
    /// <summary>
    /// The page's handler type. It derives from the code-behind class WebAdmin_Domain_Setting_Tnef,
    /// which declares the control fields assigned here (Radio1, sinfo1, RadAjaxManager1 and the
    /// rest) and the RadAjaxManager1_AjaxRequest handler wired below. It also implements
    /// IHttpHandler, so the runtime can hand a request straight to an instance. Every builder
    /// method returns the control it creates, or fills a collection passed in, and its caller
    /// attaches the result to a parent, so the call chain mirrors the page's nesting.
    /// </summary>
    public class webadmin_domain_setting_tnef_aspx : global::WebAdmin_Domain_Setting_Tnef, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first instance has stored both shared fields below. While it is
        /// false, the constructor reads the string resource and wraps the dependency list.
        /// Afterwards, construction only sets the virtual path.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Handle to the page's block of fixed markup and script text. It is read once, then passed
        /// to each instance in FrameworkInitialize. The offset and length pairs given to
        /// WriteUTF8ResourceString and CreateResourceBasedLiteralControl select pieces of this
        /// block, so those numbers only make sense against the resource read here.
        /// </summary>
        private static object @__stringResource;

        /// <summary>
        /// Wrapped list of the source files this page depends on. It is added to each instance so
        /// that a change to any listed file makes the framework discard this page type and build it
        /// again on the next request.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        /// Runs for every request instance. It always sets the app-relative path. The first time
        /// only, it loads the shared string resource and builds the dependency list. Work placed
        /// inside the if block runs only while __initialized is false, not on every request.
        /// </summary>
        public webadmin_domain_setting_tnef_aspx() {
            string[] dependencies;
            // Location of the page's markup relative to the application root. The first dependency
            // entry below repeats this same path.
            this.AppRelativeVirtualPath = "~/WebAdmin/Domain/Setting/Tnef.aspx";
            if ((ASP.webadmin_domain_setting_tnef_aspx.@__initialized == false)) {
                // The resource must be loaded before FrameworkInitialize hands it to the page,
                // since every fixed chunk of markup and script written later is read from it.
                ASP.webadmin_domain_setting_tnef_aspx.@__stringResource = this.ReadStringResource();
                // Four entries: the page markup and its code-behind, and the SettingInfo user
                // control markup and its code. The six sinfo controls are instances of that user
                // control, so editing it also has to rebuild this page.
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Domain/Setting/Tnef.aspx";
                dependencies[1] = "~/WebAdmin/Domain/Setting/Tnef.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                // Wrapping turns the relative paths into the form that AddWrappedFileDependencies
                // in FrameworkInitialize accepts. The flag is raised only after both shared values
                // are stored.
                ASP.webadmin_domain_setting_tnef_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.webadmin_domain_setting_tnef_aspx.@__initialized = true;
            }
        }
        
        #line 23 "..\..\Tnef.aspx"
/// <summary>
/// Creates an empty title element for the head. It carries no text of its own; the translated page
/// Title assigned at the end of __BuildControlTree supplies it.
/// </summary>
protected System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            
            #line 23 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 22 "..\..\Tnef.aspx"
/// <summary>
/// Creates the script block that holds the page's inline JavaScript and stores it in the
/// RadScriptBlock1 field. It has no parsed children; everything it outputs comes from
/// __RenderRadScriptBlock1, attached as its render delegate.
/// </summary>
protected global::Telerik.Web.UI.RadScriptBlock __BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            
            #line 22 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.RadScriptBlock();
            
            #line default
            #line hidden
            
            #line 22 "..\..\Tnef.aspx"
// Storing the control in the inherited field before anything else lets code-behind reach it by
// name.
this.RadScriptBlock1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 22 "..\..\Tnef.aspx"
@__ctrl.ID = "RadScriptBlock1";
            
            #line default
            #line hidden
            
            #line 24 "..\..\Tnef.aspx"
// With a render delegate set, the block does not render children of its own. Its whole output is
// produced at render time by __RenderRadScriptBlock1, so the ClientIDs and toolbar IDs written
// there are the ones the controls carry when the page is rendered.
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderRadScriptBlock1));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 24 "..\..\Tnef.aspx"
/// <summary>
/// Writes the page script by alternating fixed text from the string resource with values known only
/// at render time. Those values are each SettingInfo control's ToolbarID, the ClientIDs of
/// RadAjaxManager1, the radio lists, the checkboxes, the labels and one hidden field, and
/// translated strings from the Translation global resource. Most fixed pieces stop inside an open
/// $find(" or $get(" call, so the next server value lands inside a JavaScript string literal and
/// the piece after it closes that literal. Moving or dropping any single write breaks the script's
/// syntax.
/// </summary>
private void __RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 25 "..\..\Tnef.aspx"
 // First fixed chunk, chosen by its offset and length within the page string resource. It ends
 // where the first toolbar ID is needed.
 base.WriteUTF8ResourceString(@__w, 28448, 1723, true); 
            
            #line default
            #line hidden
            
            #line 49 "..\..\Tnef.aspx"
// sinfo1's toolbar ID goes into the open $find call. The text after it reads whether that
// toolbar's item at index 6 is checked.
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo1)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 49 "..\..\Tnef.aspx"
// Closes the first lookup with the index 6 check and opens lck1, which reads index 1 of the same
// sinfo1 toolbar. Each SettingInfo control gets this pair: its item 6 state goes into a c variable
// and its item 1 state into a lck variable.
__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck1 = $find(\"");
            
            #line default
            #line hidden
            
            #line 50 "..\..\Tnef.aspx"
// Second lookup on sinfo1's toolbar, feeding lck1.
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo1)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 50 "..\..\Tnef.aspx"
// Closes lck1 with the index 1 check and opens c2 for the next toolbar.
__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 51 "..\..\Tnef.aspx"
// The same two-lookup pattern now runs for sinfo2 through sinfo6, giving c2 to c6 from item 6 and
// lck2 to lck6 from item 1. Removing one of the SettingInfo controls means removing its pair of
// writes here and its references later in the script.
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo2)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 51 "..\..\Tnef.aspx"
__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 52 "..\..\Tnef.aspx"
// lck2 reads sinfo2's toolbar at index 1.
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo2)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 52 "..\..\Tnef.aspx"
// Closes lck2 and opens c3.
__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c3 = $find(\"");
            
            #line default
            #line hidden
            
            #line 53 "..\..\Tnef.aspx"
// c3 reads sinfo3's toolbar at index 6.
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo3)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 53 "..\..\Tnef.aspx"
__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck3 = $find(\"");
            
            #line default
            #line hidden
            
            #line 54 "..\..\Tnef.aspx"
// lck3 reads sinfo3's toolbar at index 1.
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo3)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 54 "..\..\Tnef.aspx"
__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c4 = $find(\"");
            
            #line default
            #line hidden
            
            #line 55 "..\..\Tnef.aspx"
// c4 reads sinfo4's toolbar at index 6.
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo4)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 55 "..\..\Tnef.aspx"
__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck4 = $find(\"");
            
            #line default
            #line hidden
            
            #line 56 "..\..\Tnef.aspx"
// lck4 reads sinfo4's toolbar at index 1.
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo4)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 56 "..\..\Tnef.aspx"
__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c5 = $find(\"");
            
            #line default
            #line hidden
            
            #line 57 "..\..\Tnef.aspx"
// c5 reads sinfo5's toolbar at index 6.
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo5)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 57 "..\..\Tnef.aspx"
__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck5 = $find(\"");
            
            #line default
            #line hidden
            
            #line 58 "..\..\Tnef.aspx"
// lck5 reads sinfo5's toolbar at index 1.
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo5)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 58 "..\..\Tnef.aspx"
__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c6 = $find(\"");
            
            #line default
            #line hidden
            
            #line 59 "..\..\Tnef.aspx"
// c6 reads sinfo6's toolbar at index 6.
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo6)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 59 "..\..\Tnef.aspx"
__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck6 = $find(\"");
            
            #line default
            #line hidden
            
            #line 60 "..\..\Tnef.aspx"
// lck6 takes sinfo6's toolbar. The item it reads and the code that follows are in the next fixed
// chunk.
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo6)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 61 "..\..\Tnef.aspx"
 // Second fixed chunk. It completes the lck6 lookup, continues the script, and ends inside the
 // next lookup, which receives sinfo1's toolbar ID.
 base.WriteUTF8ResourceString(@__w, 30171, 257, true); 
            
            #line default
            #line hidden
            
            #line 72 "..\..\Tnef.aspx"
// Start of a second pass over all six toolbars, this time reading the checked state of item 3 of
// each.
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo1)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 72 "..\..\Tnef.aspx"
// sinfo1's item 3 state, then c2 opens on sinfo2.
__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 73 "..\..\Tnef.aspx"
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo2)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 73 "..\..\Tnef.aspx"
// sinfo2's item 3 state, then c3 opens on sinfo3.
__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c3 = $find(\"");
            
            #line default
            #line hidden
            
            #line 74 "..\..\Tnef.aspx"
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo3)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 74 "..\..\Tnef.aspx"
// sinfo3's item 3 state, then c4 opens.
__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c4 = $find(\"");
            
            #line default
            #line hidden
            
            #line 75 "..\..\Tnef.aspx"
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo4)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 75 "..\..\Tnef.aspx"
// sinfo4's item 3 state, then c5 opens.
__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c5 = $find(\"");
            
            #line default
            #line hidden
            
            #line 76 "..\..\Tnef.aspx"
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo5)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 76 "..\..\Tnef.aspx"
// sinfo5's item 3 state, then c6 opens.
__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c6 = $find(\"");
            
            #line default
            #line hidden
            
            #line 77 "..\..\Tnef.aspx"
__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo6)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 77 "..\..\Tnef.aspx"
// If any toolbar has item 3 checked, CheckSelected runs. Otherwise the script clears the changed
// flag and sends the argument SaveCurrent1 through RadAjaxManager1, which raises
// RadAjaxManager1_AjaxRequest on the server. Example: if only sinfo4's item 3 is checked, c4 is
// true, so CheckSelected is called and this branch sends no request.
__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\r\n\t\tif (c1 || c2 || c3 || c4 || c5 || c6)\r\n\t\t\tCheckSelected();\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 85 "..\..\Tnef.aspx"
// RadAjaxManager1's ClientID is the id $find needs to locate the AJAX manager component. It is
// written at render time, so the script uses the id the server actually assigned.
__w.Write(((System.Web.UI.Control)(this.RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            
            #line 85 "..\..\Tnef.aspx"
// Closes the save branch and opens CheckLocked, whose first variable is a translated message.
__w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t}\r\n\t}\r\n\t\r\n\tfunction CheckLocked()\r\n\t{\r\n\t\tvar LockSet = '");
            
            #line default
            #line hidden
            
            #line 91 "..\..\Tnef.aspx"
// CheckLocked's messages come from the Translation resource class, resolved for the request
// culture, and are written directly into single-quoted JavaScript literals.
__w.Write(base.GetGlobalResourceObject("Translation", "JavaDomainSettingLockGrUs"));
            
            #line default
            #line hidden
            
            #line 91 "..\..\Tnef.aspx"
// Closes the first message and opens the next one.
__w.Write("';\r\n        var ProCeed = '");
            
            #line default
            #line hidden
            
            #line 92 "..\..\Tnef.aspx"
// Second CheckLocked message, also from Translation.
__w.Write(base.GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantProceed"));
            
            #line default
            #line hidden
            
            #line 92 "..\..\Tnef.aspx"
__w.Write("';\r\n        var Confirm = '");
            
            #line default
            #line hidden
            
            #line 93 "..\..\Tnef.aspx"
// Third message. The closing quote and the rest of the function are in the next fixed chunk.
__w.Write(base.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            
            #line default
            #line hidden
            
            #line 78 "..\..\Tnef.aspx"
 // Third fixed chunk. It carries the remaining logic up to a RadAjaxManager1 call whose argument
 // is the variable arg rather than a fixed name.
 base.WriteUTF8ResourceString(@__w, 30428, 695, true); 
            
            #line default
            #line hidden
            
            #line 111 "..\..\Tnef.aspx"
// The AJAX manager's ClientID again, this time for the ajaxRequest(arg) call, which forwards
// whatever arg holds to the server handler.
__w.Write(((System.Web.UI.Control)(this.RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            
            #line 111 "..\..\Tnef.aspx"
// Sends arg, then defines Trim, which strips leading and trailing whitespace with a global regular
// expression (for "  a b  " it returns "a b"), and opens CheckSelected.
__w.Write("\").ajaxRequest(arg);\r\n\t\t}\r\n\t}\r\n\t\r\n\tfunction Trim(stringToTrim)\r\n\t{\r\n\t\treturn stringToTrim.replace(/^\\s+|\\s+$/g, \"\");\r\n\t}\r\n\r\n\tfunction CheckSelected()\r\n\t{\r\n\t\tvar YouHaveSelect = '");
            
            #line default
            #line hidden
            
            #line 121 "..\..\Tnef.aspx"
// CheckSelected's first message, telling the user what they selected; resolved through the same
// resource class.
__w.Write(base.GetGlobalResourceObject("Translation", "JavaDomainSettingYouHaveSelected"));
            
            #line default
            #line hidden
            
            #line 121 "..\..\Tnef.aspx"
// Closes that message and opens the prompt asking the user to make a selection.
__w.Write("';\r\n\t\tvar PleaseSelect = '");
            
            #line default
            #line hidden
            
            #line 122 "..\..\Tnef.aspx"
// The selection prompt, from the Translation resource.
__w.Write(base.GetGlobalResourceObject("Translation", "JavaDomainSettingPleaseSelected"));
            
            #line default
            #line hidden
            
            #line 122 "..\..\Tnef.aspx"
__w.Write("';\r\n\t\tvar Confirm = '");
            
            #line default
            #line hidden
            
            #line 123 "..\..\Tnef.aspx"
// Confirmation text reused from the same key CheckLocked uses.
__w.Write(base.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            
            #line default
            #line hidden
            
            #line 124 "..\..\Tnef.aspx"
 // Fourth fixed chunk, continuing the script up to another message variable.
 base.WriteUTF8ResourceString(@__w, 31123, 366, true); 
            
            #line default
            #line hidden
            
            #line 126 "..\..\Tnef.aspx"
// Message asking whether to apply the settings, resolved per request in the culture set by
// InitializeCulture.
__w.Write(base.GetGlobalResourceObject("Translation", "JavaDomainSettingAreYouSureApply"));
            
            #line default
            #line hidden
            
            #line 126 "..\..\Tnef.aspx"
// Closes that message and opens one about saving the domain.
__w.Write("';\r\n\t\tvar DoYouWant = '");
            
            #line default
            #line hidden
            
            #line 127 "..\..\Tnef.aspx"
// Message about saving for the domain, from Translation.
__w.Write(base.GetGlobalResourceObject("Translation", "JavaDomainSettingDoYouWantSaveDomain"));
            
            #line default
            #line hidden
            
            #line 127 "..\..\Tnef.aspx"
__w.Write("';\r\n\t\tvar Confirm = '");
            
            #line default
            #line hidden
            
            #line 128 "..\..\Tnef.aspx"
// Confirmation text again, for the block that follows.
__w.Write(base.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            
            #line default
            #line hidden
            
            #line 128 "..\..\Tnef.aspx"
// When arg equals 'ok', the script clears changed and calls RadAjaxManager1. The text completing
// this call is in the next fixed chunk.
__w.Write("';\r\n\r\n\t\tif (arg == 'ok')\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 133 "..\..\Tnef.aspx"
// The AJAX manager id for the 'ok' branch.
__w.Write(((System.Web.UI.Control)(this.RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            
            #line 132 "..\..\Tnef.aspx"
 // Fifth fixed chunk, continuing from the 'ok' branch up to another RadAjaxManager1 lookup.
 base.WriteUTF8ResourceString(@__w, 31489, 336, true); 
            
            #line default
            #line hidden
            
            #line 138 "..\..\Tnef.aspx"
// The AJAX manager id for the request written next.
__w.Write(((System.Web.UI.Control)(this.RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            
            #line 138 "..\..\Tnef.aspx"
// That call sends the fixed argument SaveAll. The text then opens ConfirmApplyCurrent, which acts
// only when arg == true. That loose comparison also holds for 1 and "1", and fails for 'ok' or
// false.
__w.Write("\").ajaxRequest(\"SaveAll\");\r\n\t\t}\r\n\t}\r\n\r\n\tfunction ConfirmApplyCurrent(arg)\r\n\t{\r\n\t\tif (arg == true)\r\n\t\t{"+"\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 143 "..\..\Tnef.aspx"
// The AJAX manager id inside ConfirmApplyCurrent.
__w.Write(((System.Web.UI.Control)(this.RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            
            #line 143 "..\..\Tnef.aspx"
 // Sixth fixed chunk. It completes ConfirmApplyCurrent and opens the first locking function, up to
 // the point where Radio1's rendered id is needed.
 base.WriteUTF8ResourceString(@__w, 31825, 778, true); 
            
            #line default
            #line hidden
            
            #line 146 "..\..\Tnef.aspx"
// Radio1's ClientID goes into the rd lookup. The function also collects every element named
// 'Radio1' and passes both, together with the toolbar and item it received, to LockRadioBtn.
__w.Write(Radio1.ClientID);
            
            #line default
            #line hidden
            
            #line 149 "..\..\Tnef.aspx"
// Opens LockSetting2, which applies the same locking to the incoming checkbox and its label
// through LockCheckbox.
__w.Write("\");\r\n\t\tvar r = document.getElementsByName('Radio1');\r\n\t\tLockRadioBtn(toolbar, toolbarItem, rd, r);\r\n\t}\r\n\t\r\n\tfunction LockSetting2(toolbar, toolbarItem)\r\n\t{\r\n\t    var chk = $get(\"");
            
            #line default
            #line hidden
            
            #line 157 "..\..\Tnef.aspx"
// chktnefinc1's rendered id, for the checkbox lookup.
__w.Write(chktnefinc1.ClientID);
            
            #line default
            #line hidden
            
            #line 158 "..\..\Tnef.aspx"
__w.Write("\");\r\n\t    var lb = $get(\"");
            
            #line default
            #line hidden
            
            #line 159 "..\..\Tnef.aspx"
// lblchktnefinc1's rendered id, for the matching label.
__w.Write(lblchktnefinc1.ClientID);
            
            #line default
            #line hidden
            
            #line 161 "..\..\Tnef.aspx"
// Opens LockSetting3 for the outgoing-to-local radio list. The function numbers follow the info
// icons: im1 and tt1 head the Radio1 group, im2 sits by chktnefinc1, im3 heads Radio2, im4 sits by
// chktnefout1, im5 heads Radio3 and im6 sits by chktnefout2.
__w.Write("\");\r\n\t    LockCheckbox(toolbar, toolbarItem, chk, lb);\r\n\t}\r\n\t\r\n\tfunction LockSetting3(toolbar, toolbarItem)\r\n\t{\r\n\t    var rd = $get(\"");
            
            #line default
            #line hidden
            
            #line 207 "..\..\Tnef.aspx"
// Radio2's rendered id for LockSetting3.
__w.Write(Radio2.ClientID);
            
            #line default
            #line hidden
            
            #line 210 "..\..\Tnef.aspx"
// Looks up the elements named 'Radio2', then opens LockSetting4 for chktnefout1.
__w.Write("\");\r\n\t\tvar r = document.getElementsByName('Radio2');\r\n\t\tLockRadioBtn(toolbar, toolbarItem, rd, r);\r\n\t}\r\n\t\r\n\tfunction LockSetting4(toolbar, toolbarItem)\r\n\t{\r\n\t    var chk = $get(\"");
            
            #line default
            #line hidden
            
            #line 217 "..\..\Tnef.aspx"
// chktnefout1's rendered id.
__w.Write(chktnefout1.ClientID);
            
            #line default
            #line hidden
            
            #line 218 "..\..\Tnef.aspx"
__w.Write("\");\r\n\t    var lb = $get(\"");
            
            #line default
            #line hidden
            
            #line 219 "..\..\Tnef.aspx"
// lblchktnefout1's rendered id.
__w.Write(lblchktnefout1.ClientID);
            
            #line default
            #line hidden
            
            #line 221 "..\..\Tnef.aspx"
// Opens LockSetting5 for the non-local radio list.
__w.Write("\");\r\n\t    LockCheckbox(toolbar, toolbarItem, chk, lb);\r\n\t}\r\n\t\r\n\tfunction LockSetting5(toolbar, toolbarItem)\r\n\t{\r\n\t    var rd = $get(\"");
            
            #line default
            #line hidden
            
            #line 269 "..\..\Tnef.aspx"
// Radio3's rendered id for LockSetting5.
__w.Write(Radio3.ClientID);
            
            #line default
            #line hidden
            
            #line 272 "..\..\Tnef.aspx"
// Looks up the elements named 'Radio3', then opens LockSetting6 for chktnefout2.
__w.Write("\");\r\n\t\tvar r = document.getElementsByName('Radio3');\r\n\t\tLockRadioBtn(toolbar, toolbarItem, rd, r);\r\n\t}\r\n\t\r\n\tfunction LockSetting6(toolbar, toolbarItem)\r\n\t{\r\n\t    var chk = $get(\"");
            
            #line default
            #line hidden
            
            #line 279 "..\..\Tnef.aspx"
// chktnefout2's rendered id.
__w.Write(chktnefout2.ClientID);
            
            #line default
            #line hidden
            
            #line 280 "..\..\Tnef.aspx"
__w.Write("\");\r\n\t    var lb = $get(\"");
            
            #line default
            #line hidden
            
            #line 281 "..\..\Tnef.aspx"
// lblchktnefout2's rendered id. The call that uses it is in the next chunk.
__w.Write(lblchktnefout2.ClientID);
            
            #line default
            #line hidden
            
            #line 285 "..\..\Tnef.aspx"
 // Seventh fixed chunk. It closes LockSetting6 and begins the enabling functions, which mirror the
 // locking ones but call EnableRadioBtn and EnableCheckbox.
 base.WriteUTF8ResourceString(@__w, 32603, 1571, true); 
            
            #line default
            #line hidden
            
            #line 293 "..\..\Tnef.aspx"
// Radio1's rendered id for the first enabling function.
__w.Write(Radio1.ClientID);
            
            #line default
            #line hidden
            
            #line 295 "..\..\Tnef.aspx"
// Opens EnableSetting2 for the incoming checkbox.
__w.Write("\");\r\n\t\tvar r = document.getElementsByName('Radio1');\r\n\t\tEnableRadioBtn(toolbar, toolbarItem, rd, r);\r\n\t}\r\n\t\r\n\tfunction EnableSetting2(toolbar, toolbarItem)\r\n\t{\r\n\t    var chk = $get(\"");
            
            #line default
            #line hidden
            
            #line 341 "..\..\Tnef.aspx"
// chktnefinc1's rendered id for enabling.
__w.Write(chktnefinc1.ClientID);
            
            #line default
            #line hidden
            
            #line 342 "..\..\Tnef.aspx"
__w.Write("\");\r\n\t    var lb = $get(\"");
            
            #line default
            #line hidden
            
            #line 343 "..\..\Tnef.aspx"
// lblchktnefinc1's rendered id for enabling.
__w.Write(lblchktnefinc1.ClientID);
            
            #line default
            #line hidden
            
            #line 345 "..\..\Tnef.aspx"
// Opens EnableSetting3 for Radio2.
__w.Write("\");\r\n\t    EnableCheckbox(toolbar, toolbarItem, chk, lb);\r\n\t}\r\n\t\r\n\tfunction EnableSetting3(toolbar, toolbarItem)\r\n\t{\r\n\t    var rd = $get(\"");
            
            #line default
            #line hidden
            
            #line 352 "..\..\Tnef.aspx"
// Radio2's rendered id for enabling.
__w.Write(Radio2.ClientID);
            
            #line default
            #line hidden
            
            #line 355 "..\..\Tnef.aspx"
// Opens EnableSetting4 for chktnefout1.
__w.Write("\");\r\n\t\tvar r = document.getElementsByName('Radio2');\r\n\t\tEnableRadioBtn(toolbar, toolbarItem, rd, r);\r\n\t}\r\n\t\r\n\tfunction EnableSetting4(toolbar, toolbarItem)\r\n\t{\r\n    \tvar chk = $get(\"");
            
            #line default
            #line hidden
            
            #line 363 "..\..\Tnef.aspx"
// chktnefout1's rendered id for enabling.
__w.Write(chktnefout1.ClientID);
            
            #line default
            #line hidden
            
            #line 364 "..\..\Tnef.aspx"
__w.Write("\");\r\n\t    var lb = $get(\"");
            
            #line default
            #line hidden
            
            #line 365 "..\..\Tnef.aspx"
// lblchktnefout1's rendered id for enabling.
__w.Write(lblchktnefout1.ClientID);
            
            #line default
            #line hidden
            
            #line 367 "..\..\Tnef.aspx"
// Opens EnableSetting5 for Radio3.
__w.Write("\");\r\n\t    EnableCheckbox(toolbar, toolbarItem, chk, lb);\r\n\t}\r\n\t\r\n\tfunction EnableSetting5(toolbar, toolbarItem)\r\n\t{\r\n\t    var rd = $get(\"");
            
            #line default
            #line hidden
            
            #line 374 "..\..\Tnef.aspx"
// Radio3's rendered id for enabling.
__w.Write(Radio3.ClientID);
            
            #line default
            #line hidden
            
            #line 377 "..\..\Tnef.aspx"
// Opens EnableSetting6 for chktnefout2.
__w.Write("\");\r\n\t    var r = document.getElementsByName('Radio3');\r\n\t    EnableRadioBtn(toolbar, toolbarItem, rd, r);\r\n\t}\r\n\t\r\n\tfunction EnableSetting6(toolbar, toolbarItem)\r\n\t{\r\n    \tvar chk = $get(\"");
            
            #line default
            #line hidden
            
            #line 385 "..\..\Tnef.aspx"
// chktnefout2's rendered id for enabling.
__w.Write(chktnefout2.ClientID);
            
            #line default
            #line hidden
            
            #line 386 "..\..\Tnef.aspx"
__w.Write("\");\r\n\t    var lb = $get(\"");
            
            #line default
            #line hidden
            
            #line 387 "..\..\Tnef.aspx"
// lblchktnefout2's rendered id. The rest of EnableSetting6 is in the next chunk.
__w.Write(lblchktnefout2.ClientID);
            
            #line default
            #line hidden
            
            #line 391 "..\..\Tnef.aspx"
 // Last fixed chunk. It ends inside a string literal that receives the hidden warning field's id.
 base.WriteUTF8ResourceString(@__w, 34174, 1019, true); 
            
            #line default
            #line hidden
            
            #line 400 "..\..\Tnef.aspx"
// The hidden field's ClientID, written as a quoted string value that closes the function before
// window.onload.
__w.Write(ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            
            #line default
            #line hidden
            
            #line 400 "..\..\Tnef.aspx"
// On load, the script takes the query string after '?', splits it on '=', and passes the second
// piece to the parent frame's SetNodeText for the Domains node, then selects the 'Domain
// WinmailDat Parsing' node. Example: for ?d=x.org, arr is ["d","x.org"] and the node text becomes
// x.org. For ?d=a&y=1, arr[1] is "a&y".
__w.Write("\";\r\n\t}\r\n\r\n\twindow.onload = function()\r\n\t{\r\n\t\tvar s = window.location.search.substr(1);\r\n\t\tvar arr = s.split(\"=\");\r\n\t\twindow.parent.SetNodeText(\"Domains\", arr[1]);\r\n\t\twindow.parent.SetSelectedNode(\"Domain WinmailDat Parsing\");\r\n\t}\r\n    </script>\r\n    ");
            
            #line default
            #line hidden
        }
        
        #line 23 "..\..\Tnef.aspx"
/// <summary>
/// Builds the page head in the order it renders: the title first, then the script block. The
/// resulting head is the first control added after the opening literals in __BuildControlTree.
/// </summary>
protected System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            
            #line 23 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            
            #line 23 "..\..\Tnef.aspx"
// The title builder is called before the script block's, and AddParsedSubObject appends, so the
// title comes first in the head.
__ctrl1 = this.__BuildControl__control3();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            // AddParsedSubObject through IParserAccessor appends the child to the container's
            // controls in call order. Every builder here uses it to attach children.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 23 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            Telerik.Web.UI.RadScriptBlock __ctrl2;
            
            #line 24 "..\..\Tnef.aspx"
// The script block's output depends on controls that do not exist yet at this point, which works
// because it reads them only when rendering, after the whole tree is built.
__ctrl2 = this.__BuildControlRadScriptBlock1();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 24 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl2);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 16 "..\..\Tnef.aspx"
/// <summary>
/// Describes a script embedded as a resource named Scripts.Scripts.Misc.js in the assembly named
/// Scripts, so the script manager serves it from that assembly rather than from a file path.
/// </summary>
protected System.Web.UI.ScriptReference __BuildControl__control5() {
            System.Web.UI.ScriptReference @__ctrl;
            
            #line 16 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.ScriptReference();
            
            #line default
            #line hidden
            
            #line 16 "..\..\Tnef.aspx"
@__ctrl.Assembly = "Scripts";
            
            #line default
            #line hidden
            
            #line 16 "..\..\Tnef.aspx"
@__ctrl.Name = "Scripts.Scripts.Misc.js";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 16 "..\..\Tnef.aspx"
/// <summary>
/// Fills the script manager's Scripts collection with that one reference. The collection belongs to
/// the manager and is passed in, so this method only adds to it.
/// </summary>
protected void __BuildControl__control4(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            
            #line default
            #line hidden
            System.Web.UI.ScriptReference __ctrl1;
            
            #line 16 "..\..\Tnef.aspx"
__ctrl1 = this.__BuildControl__control5();
            
            #line default
            #line hidden
            
            #line 16 "..\..\Tnef.aspx"
@__ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
        }
        
        #line 16 "..\..\Tnef.aspx"
/// <summary>
/// Creates the script manager, stores it in scm, and registers the embedded script.
/// __BuildControlform1 adds it as the form's first control, ahead of the toolbar and AJAX controls
/// that rely on its client framework.
/// </summary>
protected global::Telerik.Web.UI.RadScriptManager __BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            
            #line 16 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.RadScriptManager();
            
            #line default
            #line hidden
            
            #line 16 "..\..\Tnef.aspx"
this.scm = @__ctrl;
            
            #line default
            #line hidden
            
            #line 16 "..\..\Tnef.aspx"
@__ctrl.ID = "scm";
            
            #line default
            #line hidden
            
            #line 17 "..\..\Tnef.aspx"
// Scripts is filled after the ID is set. Because the manager owns the collection, the reference is
// registered with no separate assignment.
this.__BuildControl__control4(@__ctrl.Scripts);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 92 "..\..\Tnef.aspx"
/// <summary>
/// Creates the stylesheet manager and stores it in RadStyleSheetManager1. It has no properties
/// beyond its ID.
/// </summary>
protected global::Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            
            #line 92 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            
            #line default
            #line hidden
            
            #line 92 "..\..\Tnef.aspx"
this.RadStyleSheetManager1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 92 "..\..\Tnef.aspx"
@__ctrl.ID = "RadStyleSheetManager1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 94 "..\..\Tnef.aspx"
/// <summary>
/// Creates the form decorator that styles the page's standard form elements, and stores it in
/// RadFormDecorator1.
/// </summary>
protected global::Telerik.Web.UI.RadFormDecorator __BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            
            #line 94 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.RadFormDecorator();
            
            #line default
            #line hidden
            
            #line 94 "..\..\Tnef.aspx"
this.RadFormDecorator1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 94 "..\..\Tnef.aspx"
// Applies the page theme's stylesheet skin to the decorator. The same call appears on most toolkit
// controls below.
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 94 "..\..\Tnef.aspx"
@__ctrl.ID = "RadFormDecorator1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 99 "..\..\Tnef.aspx"
/// <summary>
/// Builds the toolbar's only button. Its Value "Save" identifies it to code reading the item, while
/// its Text and ToolTip are translated for each request.
/// </summary>
protected Telerik.Web.UI.RadToolBarButton __BuildControl__control7() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            
            #line 99 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.RadToolBarButton();
            
            #line default
            #line hidden
            
            #line 99 "..\..\Tnef.aspx"
// SkinID is set before ApplyStyleSheetSkin so that the theme applies the Save skin rather than the
// default button skin.
@__ctrl.SkinID = "Save";
            
            #line default
            #line hidden
            
            #line 99 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 99 "..\..\Tnef.aspx"
@__ctrl.Value = "Save";
            
            #line default
            #line hidden
            
            #line 99 "..\..\Tnef.aspx"
// Translated caption, converted with the current culture. A missing resource entry yields an empty
// caption rather than an error.
@__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 99 "..\..\Tnef.aspx"
@__ctrl.ToolTip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "TnefPgLblSvrSaveDomain"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 99 "..\..\Tnef.aspx"
/// <summary>
/// Adds the Save button to the toolbar's item collection, which is passed in by
/// __BuildControlstoolmain.
/// </summary>
protected void __BuildControl__control6(Telerik.Web.UI.RadToolBarItemCollection @__ctrl) {
            
            #line default
            #line hidden
            Telerik.Web.UI.RadToolBarButton __ctrl1;
            
            #line 99 "..\..\Tnef.aspx"
__ctrl1 = this.__BuildControl__control7();
            
            #line default
            #line hidden
            
            #line 99 "..\..\Tnef.aspx"
@__ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
        }
        
        #line 102 "..\..\Tnef.aspx"
/// <summary>
/// Collapse animation for the toolbar: 200 milliseconds with OutQuint easing.
/// </summary>
protected void __BuildControl__control8(Telerik.Web.UI.AnimationSettings @__ctrl) {
            
            #line 102 "..\..\Tnef.aspx"
@__ctrl.Duration = 200;
            
            #line default
            #line hidden
            
            #line 103 "..\..\Tnef.aspx"
@__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
            
            #line default
            #line hidden
        }
        
        #line 99 "..\..\Tnef.aspx"
/// <summary>
/// Creates the main toolbar, stored in stoolmain, at full width. Clicking its button calls the
/// client function stoolmain_ClientButtonClicked. The AJAX settings name this toolbar as an updated
/// control, so it is redrawn with the loading panel after each AJAX request.
/// </summary>
protected global::Telerik.Web.UI.RadToolBar __BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar @__ctrl;
            
            #line 99 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.RadToolBar();
            
            #line default
            #line hidden
            
            #line 99 "..\..\Tnef.aspx"
this.stoolmain = @__ctrl;
            
            #line default
            #line hidden
            
            #line 99 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 99 "..\..\Tnef.aspx"
@__ctrl.ID = "stoolmain";
            
            #line default
            #line hidden
            
            #line 100 "..\..\Tnef.aspx"
// Only the function name is given here. The function must exist on the client by the time a button
// is clicked.
@__ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            
            #line default
            #line hidden
            
            #line 101 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%;");
            
            #line default
            #line hidden
            
            #line 99 "..\..\Tnef.aspx"
// Items are added after the ID and client handler are set, into the toolbar's own collection.
this.__BuildControl__control6(@__ctrl.Items);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 102 "..\..\Tnef.aspx"
this.__BuildControl__control8(@__ctrl.CollapseAnimation);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 119 "..\..\Tnef.aspx"
/// <summary>
/// Info icon for the incoming group heading. Its server ID im1 is the TargetControlID of tooltip
/// tt1, so renaming it breaks that link.
/// </summary>
protected global::System.Web.UI.WebControls.Image __BuildControlim1() {
            System.Web.UI.WebControls.Image @__ctrl;
            
            #line 119 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.Image();
            
            #line default
            #line hidden
            
            #line 119 "..\..\Tnef.aspx"
this.im1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 119 "..\..\Tnef.aspx"
@__ctrl.SkinID = "Info";
            
            #line default
            #line hidden
            
            #line 120 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 119 "..\..\Tnef.aspx"
@__ctrl.ID = "im1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 116 "..\..\Tnef.aspx"
/// <summary>
/// Incoming group heading: a formlabel div whose only child is im1. Its render delegate writes the
/// translated label first and then the icon.
/// </summary>
protected global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlDiv1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 116 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line default
            #line hidden
            
            #line 116 "..\..\Tnef.aspx"
this.Div1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 116 "..\..\Tnef.aspx"
@__ctrl.ID = "Div1";
            
            #line default
            #line hidden
            
            #line 116 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.WebControls.Image __ctrl1;
            
            #line 119 "..\..\Tnef.aspx"
__ctrl1 = this.__BuildControlim1();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 119 "..\..\Tnef.aspx"
// im1 becomes Controls[0] of the div. __RenderDiv1 renders the icon by that index.
__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 117 "..\..\Tnef.aspx"
// With the delegate set, the div's child is drawn only where __RenderDiv1 asks for it.
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderDiv1));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 117 "..\..\Tnef.aspx"
/// <summary>
/// Writes the incoming heading text, then renders Controls[0], which is im1 because it is the div's
/// only child. Adding a child ahead of it would change which control is drawn.
/// </summary>
private void __RenderDiv1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n                ");
            
            #line 118 "..\..\Tnef.aspx"
 __w.Write(base.GetGlobalResourceObject("Translation", "GeneralPgLblSvrIncoming")); 
            
            #line default
            #line hidden
            
            #line 118 "..\..\Tnef.aspx"
__w.Write("\r\n                ");
            
            #line default
            #line hidden
            
            #line 119 "..\..\Tnef.aspx"
 parameterContainer.Controls[0].RenderControl(__w); 
            
            #line default
            #line hidden
            
            #line 124 "..\..\Tnef.aspx"
__w.Write("\r\n            ");
        }
        
        #line 140 "..\..\Tnef.aspx"
/// <summary>
/// First Radio1 option: value 0, captioned with the disable text.
/// </summary>
protected System.Web.UI.WebControls.ListItem __BuildControl__control10() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 140 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line default
            #line hidden
            
            #line 140 "..\..\Tnef.aspx"
@__ctrl.Value = "0";
            
            #line default
            #line hidden
            
            #line 140 "..\..\Tnef.aspx"
@__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDisable"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 141 "..\..\Tnef.aspx"
/// <summary>
/// Second Radio1 option: value 1, captioned with the GeneralPgLblSvrEnabledWebmail entry.
/// </summary>
protected System.Web.UI.WebControls.ListItem __BuildControl__control11() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 141 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line default
            #line hidden
            
            #line 141 "..\..\Tnef.aspx"
@__ctrl.Value = "1";
            
            #line default
            #line hidden
            
            #line 141 "..\..\Tnef.aspx"
@__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralPgLblSvrEnabledWebmail"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 142 "..\..\Tnef.aspx"
/// <summary>
/// Third Radio1 option: value 2, captioned with the GeneralPgLblSvrEnabledAll entry.
/// </summary>
protected System.Web.UI.WebControls.ListItem __BuildControl__control12() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 142 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line default
            #line hidden
            
            #line 142 "..\..\Tnef.aspx"
@__ctrl.Value = "2";
            
            #line default
            #line hidden
            
            #line 142 "..\..\Tnef.aspx"
@__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralPgLblSvrEnabledAll"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 141 "..\..\Tnef.aspx"
/// <summary>
/// Adds the three Radio1 options in value order 0, 1, 2. A posted selection is reported by these
/// values; the captions change with the culture.
/// </summary>
protected void __BuildControl__control9(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            
            #line default
            #line hidden
            System.Web.UI.WebControls.ListItem __ctrl1;
            
            #line 140 "..\..\Tnef.aspx"
__ctrl1 = this.__BuildControl__control10();
            
            #line default
            #line hidden
            
            #line 140 "..\..\Tnef.aspx"
@__ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.WebControls.ListItem __ctrl2;
            
            #line 141 "..\..\Tnef.aspx"
__ctrl2 = this.__BuildControl__control11();
            
            #line default
            #line hidden
            
            #line 141 "..\..\Tnef.aspx"
@__ctrl.Add(__ctrl2);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.WebControls.ListItem __ctrl3;
            
            #line 142 "..\..\Tnef.aspx"
__ctrl3 = this.__BuildControl__control12();
            
            #line default
            #line hidden
            
            #line 142 "..\..\Tnef.aspx"
@__ctrl.Add(__ctrl3);
            
            #line default
            #line hidden
        }
        
        #line 146 "..\..\Tnef.aspx"
/// <summary>
/// Incoming radio list, stored in Radio1. Its onclick attribute is set on the list's outer element,
/// so a click on any option bubbles up to a single rb_Click call. LockSetting1 and the first
/// enabling function look up its inputs by the name 'Radio1'.
/// </summary>
protected global::System.Web.UI.WebControls.RadioButtonList __BuildControlRadio1() {
            System.Web.UI.WebControls.RadioButtonList @__ctrl;
            
            #line 146 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            
            #line default
            #line hidden
            
            #line 146 "..\..\Tnef.aspx"
this.Radio1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 146 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 146 "..\..\Tnef.aspx"
@__ctrl.ID = "Radio1";
            
            #line default
            #line hidden
            
            #line 147 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "rb_Click();");
            
            #line default
            #line hidden
            
            #line 140 "..\..\Tnef.aspx"
// Options are added last, after the skin, ID and click handler are set.
this.__BuildControl__control9(@__ctrl.Items);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 156 "..\..\Tnef.aspx"
/// <summary>
/// Incoming checkbox, stored in chktnefinc1. A click calls ToggleCheck with the element itself.
/// LockSetting2 and EnableSetting2 reach it by its ClientID.
/// </summary>
protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchktnefinc1() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            
            #line 156 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            
            #line default
            #line hidden
            
            #line 156 "..\..\Tnef.aspx"
this.chktnefinc1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 156 "..\..\Tnef.aspx"
@__ctrl.ID = "chktnefinc1";
            
            #line default
            #line hidden
            
            #line 156 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            
            #line default
            #line hidden
            
            #line 156 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 157 "..\..\Tnef.aspx"
/// <summary>
/// Label element for the incoming checkbox. Its 'for' attribute holds the server ID chktnefinc1,
/// and its text comes from __Renderlblchktnefinc1.
/// </summary>
protected global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchktnefinc1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 157 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            
            #line default
            #line hidden
            
            #line 157 "..\..\Tnef.aspx"
this.lblchktnefinc1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 157 "..\..\Tnef.aspx"
@__ctrl.ID = "lblchktnefinc1";
            
            #line default
            #line hidden
            
            #line 157 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chktnefinc1");
            
            #line default
            #line hidden
            
            #line 158 "..\..\Tnef.aspx"
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchktnefinc1));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 158 "..\..\Tnef.aspx"
/// <summary>
/// Writes the translated checkbox caption. The same resource key labels all three checkboxes.
/// </summary>
private void __Renderlblchktnefinc1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 158 "..\..\Tnef.aspx"
 __w.Write(base.GetGlobalResourceObject("Translation", "GeneralPgLblSvrEnableTNEFAttOnly")); 
            
            #line default
            #line hidden
        }
        
        #line 168 "..\..\Tnef.aspx"
/// <summary>
/// Info icon placed next to the incoming checkbox and targeted by tooltip tt2.
/// </summary>
protected global::System.Web.UI.WebControls.Image __BuildControlim2() {
            System.Web.UI.WebControls.Image @__ctrl;
            
            #line 168 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.Image();
            
            #line default
            #line hidden
            
            #line 168 "..\..\Tnef.aspx"
this.im2 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 168 "..\..\Tnef.aspx"
@__ctrl.SkinID = "Info";
            
            #line default
            #line hidden
            
            #line 169 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 168 "..\..\Tnef.aspx"
@__ctrl.ID = "im2";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 172 "..\..\Tnef.aspx"
/// <summary>
/// Hidden input paired with the incoming checkbox by its name. It starts without a value.
/// </summary>
protected global::System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchktnefinc1_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            
            #line 172 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            
            #line default
            #line hidden
            
            #line 172 "..\..\Tnef.aspx"
this.chktnefinc1_hiddeninp = @__ctrl;
            
            #line default
            #line hidden
            
            #line 172 "..\..\Tnef.aspx"
@__ctrl.ID = "chktnefinc1_hiddeninp";
            
            #line default
            #line hidden
            
            #line 172 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 160 "..\..\Tnef.aspx"
/// <summary>
/// Outgoing section heading. Unlike the other heading divs it has no child controls, so its render
/// delegate writes only the translated text.
/// </summary>
protected global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlDiv2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 160 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line default
            #line hidden
            
            #line 160 "..\..\Tnef.aspx"
this.Div2 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 160 "..\..\Tnef.aspx"
@__ctrl.ID = "Div2";
            
            #line default
            #line hidden
            
            #line 160 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            
            #line default
            #line hidden
            
            #line 160 "..\..\Tnef.aspx"
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderDiv2));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 160 "..\..\Tnef.aspx"
/// <summary>
/// Writes the outgoing heading text, wrapped in the same line breaks and indentation as the other
/// headings.
/// </summary>
private void __RenderDiv2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n                ");
            
            #line 161 "..\..\Tnef.aspx"
 __w.Write(base.GetGlobalResourceObject("Translation", "GeneralPgLblSvrOutgoing")); 
            
            #line default
            #line hidden
            
            #line 162 "..\..\Tnef.aspx"
__w.Write("\r\n            ");
        }
        
        #line 186 "..\..\Tnef.aspx"
/// <summary>
/// Info icon for the outgoing-to-local heading, targeted by tooltip tt3.
/// </summary>
protected global::System.Web.UI.WebControls.Image __BuildControlim3() {
            System.Web.UI.WebControls.Image @__ctrl;
            
            #line 186 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.Image();
            
            #line default
            #line hidden
            
            #line 186 "..\..\Tnef.aspx"
this.im3 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 186 "..\..\Tnef.aspx"
@__ctrl.SkinID = "Info";
            
            #line default
            #line hidden
            
            #line 187 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 186 "..\..\Tnef.aspx"
@__ctrl.ID = "im3";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 226 "..\..\Tnef.aspx"
/// <summary>
/// Heading for the outgoing-to-local group, indented by 25 pixels. Its only child is im3, which
/// __RenderDiv3 draws after the text.
/// </summary>
protected global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlDiv3() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 226 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line default
            #line hidden
            
            #line 226 "..\..\Tnef.aspx"
this.Div3 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 226 "..\..\Tnef.aspx"
@__ctrl.ID = "Div3";
            
            #line default
            #line hidden
            
            #line 226 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "normal-text");
            
            #line default
            #line hidden
            
            #line 226 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin-left: 25px;");
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.WebControls.Image __ctrl1;
            
            #line 186 "..\..\Tnef.aspx"
__ctrl1 = this.__BuildControlim3();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 186 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 227 "..\..\Tnef.aspx"
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderDiv3));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 227 "..\..\Tnef.aspx"
/// <summary>
/// Writes the local-domain heading text, then Controls[0], which is im3.
/// </summary>
private void __RenderDiv3(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n                ");
            
            #line 228 "..\..\Tnef.aspx"
 __w.Write(base.GetGlobalResourceObject("Translation", "GeneralPgLblSvrToLocalDomain")); 
            
            #line default
            #line hidden
            
            #line 228 "..\..\Tnef.aspx"
__w.Write("\r\n                ");
            
            #line 229 "..\..\Tnef.aspx"
 parameterContainer.Controls[0].RenderControl(__w); 
            
            #line default
            #line hidden
            
            #line 230 "..\..\Tnef.aspx"
__w.Write("\r\n            ");
        }
        
        #line 253 "..\..\Tnef.aspx"
/// <summary>
/// First Radio2 option: value 0, captioned with the disable text.
/// </summary>
protected System.Web.UI.WebControls.ListItem __BuildControl__control14() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 253 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line default
            #line hidden
            
            #line 253 "..\..\Tnef.aspx"
@__ctrl.Value = "0";
            
            #line default
            #line hidden
            
            #line 253 "..\..\Tnef.aspx"
@__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDisable"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 254 "..\..\Tnef.aspx"
/// <summary>
/// Second Radio2 option: value 1, captioned with the enabled text. This list has no value 2.
/// </summary>
protected System.Web.UI.WebControls.ListItem __BuildControl__control15() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 254 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line default
            #line hidden
            
            #line 254 "..\..\Tnef.aspx"
@__ctrl.Value = "1";
            
            #line default
            #line hidden
            
            #line 254 "..\..\Tnef.aspx"
@__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrEnabled"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 255 "..\..\Tnef.aspx"
/// <summary>
/// Adds Radio2's two options in value order.
/// </summary>
protected void __BuildControl__control13(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            
            #line default
            #line hidden
            System.Web.UI.WebControls.ListItem __ctrl1;
            
            #line 253 "..\..\Tnef.aspx"
__ctrl1 = this.__BuildControl__control14();
            
            #line default
            #line hidden
            
            #line 253 "..\..\Tnef.aspx"
@__ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.WebControls.ListItem __ctrl2;
            
            #line 254 "..\..\Tnef.aspx"
__ctrl2 = this.__BuildControl__control15();
            
            #line default
            #line hidden
            
            #line 254 "..\..\Tnef.aspx"
@__ctrl.Add(__ctrl2);
            
            #line default
            #line hidden
        }
        
        #line 269 "..\..\Tnef.aspx"
/// <summary>
/// Outgoing-to-local radio list, stored in Radio2. It shares the rb_Click handler with the other
/// lists and is looked up by the name 'Radio2' in LockSetting3.
/// </summary>
protected global::System.Web.UI.WebControls.RadioButtonList __BuildControlRadio2() {
            System.Web.UI.WebControls.RadioButtonList @__ctrl;
            
            #line 269 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            
            #line default
            #line hidden
            
            #line 269 "..\..\Tnef.aspx"
this.Radio2 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 269 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 269 "..\..\Tnef.aspx"
@__ctrl.ID = "Radio2";
            
            #line default
            #line hidden
            
            #line 270 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "rb_Click();");
            
            #line default
            #line hidden
            
            #line 253 "..\..\Tnef.aspx"
this.__BuildControl__control13(@__ctrl.Items);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 279 "..\..\Tnef.aspx"
/// <summary>
/// Outgoing-to-local checkbox, stored in chktnefout1, with the same ToggleCheck click handler as
/// the incoming one.
/// </summary>
protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchktnefout1() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            
            #line 279 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            
            #line default
            #line hidden
            
            #line 279 "..\..\Tnef.aspx"
this.chktnefout1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 279 "..\..\Tnef.aspx"
@__ctrl.ID = "chktnefout1";
            
            #line default
            #line hidden
            
            #line 279 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            
            #line default
            #line hidden
            
            #line 279 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 280 "..\..\Tnef.aspx"
/// <summary>
/// Label for chktnefout1, linked by its server ID and filled by __Renderlblchktnefout1.
/// </summary>
protected global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchktnefout1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 280 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            
            #line default
            #line hidden
            
            #line 280 "..\..\Tnef.aspx"
this.lblchktnefout1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 280 "..\..\Tnef.aspx"
@__ctrl.ID = "lblchktnefout1";
            
            #line default
            #line hidden
            
            #line 280 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chktnefout1");
            
            #line default
            #line hidden
            
            #line 281 "..\..\Tnef.aspx"
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchktnefout1));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 281 "..\..\Tnef.aspx"
/// <summary>
/// Writes the same translated caption as the other checkbox labels.
/// </summary>
private void __Renderlblchktnefout1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 281 "..\..\Tnef.aspx"
 __w.Write(base.GetGlobalResourceObject("Translation", "GeneralPgLblSvrEnableTNEFAttOnly")); 
            
            #line default
            #line hidden
        }
        
        #line 291 "..\..\Tnef.aspx"
/// <summary>
/// Info icon next to chktnefout1, targeted by tooltip tt4.
/// </summary>
protected global::System.Web.UI.WebControls.Image __BuildControlim4() {
            System.Web.UI.WebControls.Image @__ctrl;
            
            #line 291 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.Image();
            
            #line default
            #line hidden
            
            #line 291 "..\..\Tnef.aspx"
this.im4 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 291 "..\..\Tnef.aspx"
@__ctrl.SkinID = "Info";
            
            #line default
            #line hidden
            
            #line 292 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 291 "..\..\Tnef.aspx"
@__ctrl.ID = "im4";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 233 "..\..\Tnef.aspx"
/// <summary>
/// Hidden input for chktnefout1, added to the main container right after im4.
/// </summary>
protected global::System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchktnefout1_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            
            #line 233 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            
            #line default
            #line hidden
            
            #line 233 "..\..\Tnef.aspx"
this.chktnefout1_hiddeninp = @__ctrl;
            
            #line default
            #line hidden
            
            #line 233 "..\..\Tnef.aspx"
@__ctrl.ID = "chktnefout1_hiddeninp";
            
            #line default
            #line hidden
            
            #line 233 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 295 "..\..\Tnef.aspx"
/// <summary>
/// Info icon for the non-local heading, targeted by tooltip tt5.
/// </summary>
protected global::System.Web.UI.WebControls.Image __BuildControlim5() {
            System.Web.UI.WebControls.Image @__ctrl;
            
            #line 295 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.Image();
            
            #line default
            #line hidden
            
            #line 295 "..\..\Tnef.aspx"
this.im5 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 295 "..\..\Tnef.aspx"
@__ctrl.SkinID = "Info";
            
            #line default
            #line hidden
            
            #line 296 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 295 "..\..\Tnef.aspx"
@__ctrl.ID = "im5";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 248 "..\..\Tnef.aspx"
/// <summary>
/// Heading for the outgoing-to-non-local group, indented by 25 pixels. Its only child is im5.
/// </summary>
protected global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlDiv4() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 248 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line default
            #line hidden
            
            #line 248 "..\..\Tnef.aspx"
this.Div4 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 248 "..\..\Tnef.aspx"
@__ctrl.ID = "Div4";
            
            #line default
            #line hidden
            
            #line 248 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "normal-text");
            
            #line default
            #line hidden
            
            #line 248 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin-left: 25px;");
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.WebControls.Image __ctrl1;
            
            #line 295 "..\..\Tnef.aspx"
__ctrl1 = this.__BuildControlim5();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 295 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 249 "..\..\Tnef.aspx"
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderDiv4));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 249 "..\..\Tnef.aspx"
/// <summary>
/// Writes the non-local heading text, then Controls[0], which is im5.
/// </summary>
private void __RenderDiv4(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n                ");
            
            #line 250 "..\..\Tnef.aspx"
 __w.Write(base.GetGlobalResourceObject("Translation", "GeneralPgLblSvrToNonLocalDomains")); 
            
            #line default
            #line hidden
            
            #line 250 "..\..\Tnef.aspx"
__w.Write("\r\n                ");
            
            #line 251 "..\..\Tnef.aspx"
 parameterContainer.Controls[0].RenderControl(__w); 
            
            #line default
            #line hidden
            
            #line 252 "..\..\Tnef.aspx"
__w.Write("\r\n            ");
        }
        
        #line 304 "..\..\Tnef.aspx"
/// <summary>
/// First Radio3 option: value 0, disable text.
/// </summary>
protected System.Web.UI.WebControls.ListItem __BuildControl__control17() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 304 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line default
            #line hidden
            
            #line 304 "..\..\Tnef.aspx"
@__ctrl.Value = "0";
            
            #line default
            #line hidden
            
            #line 304 "..\..\Tnef.aspx"
@__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDisable"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 305 "..\..\Tnef.aspx"
/// <summary>
/// Second Radio3 option: value 1, enabled text.
/// </summary>
protected System.Web.UI.WebControls.ListItem __BuildControl__control18() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            
            #line 305 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line default
            #line hidden
            
            #line 305 "..\..\Tnef.aspx"
@__ctrl.Value = "1";
            
            #line default
            #line hidden
            
            #line 305 "..\..\Tnef.aspx"
@__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrEnabled"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 306 "..\..\Tnef.aspx"
/// <summary>
/// Adds Radio3's two options in value order.
/// </summary>
protected void __BuildControl__control16(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            
            #line default
            #line hidden
            System.Web.UI.WebControls.ListItem __ctrl1;
            
            #line 304 "..\..\Tnef.aspx"
__ctrl1 = this.__BuildControl__control17();
            
            #line default
            #line hidden
            
            #line 304 "..\..\Tnef.aspx"
@__ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.WebControls.ListItem __ctrl2;
            
            #line 305 "..\..\Tnef.aspx"
__ctrl2 = this.__BuildControl__control18();
            
            #line default
            #line hidden
            
            #line 305 "..\..\Tnef.aspx"
@__ctrl.Add(__ctrl2);
            
            #line default
            #line hidden
        }
        
        #line 328 "..\..\Tnef.aspx"
/// <summary>
/// Outgoing-to-non-local radio list, stored in Radio3. LockSetting5 and EnableSetting5 look up its
/// inputs by the name 'Radio3'.
/// </summary>
protected global::System.Web.UI.WebControls.RadioButtonList __BuildControlRadio3() {
            System.Web.UI.WebControls.RadioButtonList @__ctrl;
            
            #line 328 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            
            #line default
            #line hidden
            
            #line 328 "..\..\Tnef.aspx"
this.Radio3 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 328 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 328 "..\..\Tnef.aspx"
@__ctrl.ID = "Radio3";
            
            #line default
            #line hidden
            
            #line 329 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "rb_Click();");
            
            #line default
            #line hidden
            
            #line 304 "..\..\Tnef.aspx"
this.__BuildControl__control16(@__ctrl.Items);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 316 "..\..\Tnef.aspx"
/// <summary>
/// Outgoing-to-non-local checkbox, stored in chktnefout2, with the same ToggleCheck click handler.
/// </summary>
protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchktnefout2() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            
            #line 316 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            
            #line default
            #line hidden
            
            #line 316 "..\..\Tnef.aspx"
this.chktnefout2 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 316 "..\..\Tnef.aspx"
@__ctrl.ID = "chktnefout2";
            
            #line default
            #line hidden
            
            #line 316 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            
            #line default
            #line hidden
            
            #line 316 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 317 "..\..\Tnef.aspx"
/// <summary>
/// Label for chktnefout2, filled by __Renderlblchktnefout2.
/// </summary>
protected global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchktnefout2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 317 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            
            #line default
            #line hidden
            
            #line 317 "..\..\Tnef.aspx"
this.lblchktnefout2 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 317 "..\..\Tnef.aspx"
@__ctrl.ID = "lblchktnefout2";
            
            #line default
            #line hidden
            
            #line 317 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chktnefout2");
            
            #line default
            #line hidden
            
            #line 318 "..\..\Tnef.aspx"
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchktnefout2));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 318 "..\..\Tnef.aspx"
/// <summary>
/// Writes the shared checkbox caption.
/// </summary>
private void __Renderlblchktnefout2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 318 "..\..\Tnef.aspx"
 __w.Write(base.GetGlobalResourceObject("Translation", "GeneralPgLblSvrEnableTNEFAttOnly")); 
            
            #line default
            #line hidden
        }
        
        #line 328 "..\..\Tnef.aspx"
/// <summary>
/// Info icon next to chktnefout2, targeted by tooltip tt6.
/// </summary>
protected global::System.Web.UI.WebControls.Image __BuildControlim6() {
            System.Web.UI.WebControls.Image @__ctrl;
            
            #line 328 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.Image();
            
            #line default
            #line hidden
            
            #line 328 "..\..\Tnef.aspx"
this.im6 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 328 "..\..\Tnef.aspx"
@__ctrl.SkinID = "Info";
            
            #line default
            #line hidden
            
            #line 329 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 328 "..\..\Tnef.aspx"
@__ctrl.ID = "im6";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 332 "..\..\Tnef.aspx"
/// <summary>
/// Hidden input for chktnefout2. It is the last control in the third option group.
/// </summary>
protected global::System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchktnefout2_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            
            #line 332 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            
            #line default
            #line hidden
            
            #line 332 "..\..\Tnef.aspx"
this.chktnefout2_hiddeninp = @__ctrl;
            
            #line default
            #line hidden
            
            #line 332 "..\..\Tnef.aspx"
@__ctrl.ID = "chktnefout2_hiddeninp";
            
            #line default
            #line hidden
            
            #line 332 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 130 "..\..\Tnef.aspx"
/// <summary>
/// First SettingInfo instance, stored in sinfo1 and placed inside tooltip tt1.
/// InitializeAsUserControl binds it to this page before its ID and properties are set. Its
/// ToolbarID is what the inline script passes to $find when reading sinfo1's toolbar items.
/// </summary>
protected webadmin_control_settinginfo_ascx __BuildControlsinfo1() {
            webadmin_control_settinginfo_ascx @__ctrl;
            
            #line 130 "..\..\Tnef.aspx"
@__ctrl = new webadmin_control_settinginfo_ascx();
            
            #line default
            #line hidden
            
            #line 130 "..\..\Tnef.aspx"
this.sinfo1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 130 "..\..\Tnef.aspx"
((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 130 "..\..\Tnef.aspx"
@__ctrl.ID = "sinfo1";
            
            #line default
            #line hidden
            
            #line 135 "..\..\Tnef.aspx"
// Tooltip text for the control's toolbar, from the GeneralLblSvrDomainApply entry. All six
// instances use the same text.
@__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 116 "..\..\Tnef.aspx"
/// <summary>
/// Tooltip opened by clicking im1. It appears above the icon's centre, has no callout or animation,
/// and closes when the pointer leaves it. Its content is sinfo1 between two whitespace literals.
/// </summary>
protected global::Telerik.Web.UI.RadToolTip __BuildControltt1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            
            #line 116 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.RadToolTip();
            
            #line default
            #line hidden
            
            #line 118 "..\..\Tnef.aspx"
this.tt1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 118 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 118 "..\..\Tnef.aspx"
@__ctrl.ID = "tt1";
            
            #line default
            #line hidden
            
            #line 118 "..\..\Tnef.aspx"
// Because IsClientID is false below, im1 is resolved as a server control ID, so it must match the
// image's ID exactly.
@__ctrl.TargetControlID = "im1";
            
            #line default
            #line hidden
            
            #line 118 "..\..\Tnef.aspx"
@__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            
            #line default
            #line hidden
            
            #line 118 "..\..\Tnef.aspx"
@__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            
            #line default
            #line hidden
            
            #line 118 "..\..\Tnef.aspx"
@__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            
            #line default
            #line hidden
            
            #line 118 "..\..\Tnef.aspx"
@__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            
            #line default
            #line hidden
            
            #line 118 "..\..\Tnef.aspx"
@__ctrl.IsClientID = false;
            
            #line default
            #line hidden
            
            #line 118 "..\..\Tnef.aspx"
@__ctrl.ShowCallout = false;
            
            #line default
            #line hidden
            
            #line 118 "..\..\Tnef.aspx"
@__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 129 "..\..\Tnef.aspx"
// Whitespace literal before the user control, kept so the tooltip's markup renders as laid out.
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            webadmin_control_settinginfo_ascx __ctrl1;
            
            #line 130 "..\..\Tnef.aspx"
// The user control is built inside this method, so sinfo1 exists once tt1 exists.
__ctrl1 = this.__BuildControlsinfo1();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 130 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 139 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 179 "..\..\Tnef.aspx"
/// <summary>
/// Second SettingInfo instance, stored in sinfo2, hosted in tt2. The script reads its toolbar for
/// c2 and lck2.
/// </summary>
protected webadmin_control_settinginfo_ascx __BuildControlsinfo2() {
            webadmin_control_settinginfo_ascx @__ctrl;
            
            #line 179 "..\..\Tnef.aspx"
@__ctrl = new webadmin_control_settinginfo_ascx();
            
            #line default
            #line hidden
            
            #line 179 "..\..\Tnef.aspx"
this.sinfo2 = @__ctrl;
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 179 "..\..\Tnef.aspx"
((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 179 "..\..\Tnef.aspx"
@__ctrl.ID = "sinfo2";
            
            #line default
            #line hidden
            
            #line 184 "..\..\Tnef.aspx"
@__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 167 "..\..\Tnef.aspx"
/// <summary>
/// Tooltip opened by clicking im2, configured like tt1 and holding sinfo2.
/// </summary>
protected global::Telerik.Web.UI.RadToolTip __BuildControltt2() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            
            #line 167 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.RadToolTip();
            
            #line default
            #line hidden
            
            #line 169 "..\..\Tnef.aspx"
this.tt2 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 169 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 169 "..\..\Tnef.aspx"
@__ctrl.ID = "tt2";
            
            #line default
            #line hidden
            
            #line 169 "..\..\Tnef.aspx"
@__ctrl.TargetControlID = "im2";
            
            #line default
            #line hidden
            
            #line 169 "..\..\Tnef.aspx"
@__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            
            #line default
            #line hidden
            
            #line 169 "..\..\Tnef.aspx"
@__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            
            #line default
            #line hidden
            
            #line 169 "..\..\Tnef.aspx"
@__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            
            #line default
            #line hidden
            
            #line 169 "..\..\Tnef.aspx"
@__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            
            #line default
            #line hidden
            
            #line 169 "..\..\Tnef.aspx"
@__ctrl.IsClientID = false;
            
            #line default
            #line hidden
            
            #line 169 "..\..\Tnef.aspx"
@__ctrl.ShowCallout = false;
            
            #line default
            #line hidden
            
            #line 169 "..\..\Tnef.aspx"
@__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 178 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            webadmin_control_settinginfo_ascx __ctrl1;
            
            #line 179 "..\..\Tnef.aspx"
__ctrl1 = this.__BuildControlsinfo2();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 179 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 188 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 240 "..\..\Tnef.aspx"
/// <summary>
/// Third SettingInfo instance, stored in sinfo3, hosted in tt3.
/// </summary>
protected webadmin_control_settinginfo_ascx __BuildControlsinfo3() {
            webadmin_control_settinginfo_ascx @__ctrl;
            
            #line 240 "..\..\Tnef.aspx"
@__ctrl = new webadmin_control_settinginfo_ascx();
            
            #line default
            #line hidden
            
            #line 240 "..\..\Tnef.aspx"
this.sinfo3 = @__ctrl;
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 240 "..\..\Tnef.aspx"
((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 240 "..\..\Tnef.aspx"
@__ctrl.ID = "sinfo3";
            
            #line default
            #line hidden
            
            #line 245 "..\..\Tnef.aspx"
@__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 228 "..\..\Tnef.aspx"
/// <summary>
/// Tooltip opened by clicking im3, holding sinfo3.
/// </summary>
protected global::Telerik.Web.UI.RadToolTip __BuildControltt3() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            
            #line 228 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.RadToolTip();
            
            #line default
            #line hidden
            
            #line 230 "..\..\Tnef.aspx"
this.tt3 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 230 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 230 "..\..\Tnef.aspx"
@__ctrl.ID = "tt3";
            
            #line default
            #line hidden
            
            #line 230 "..\..\Tnef.aspx"
@__ctrl.TargetControlID = "im3";
            
            #line default
            #line hidden
            
            #line 230 "..\..\Tnef.aspx"
@__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            
            #line default
            #line hidden
            
            #line 230 "..\..\Tnef.aspx"
@__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            
            #line default
            #line hidden
            
            #line 230 "..\..\Tnef.aspx"
@__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            
            #line default
            #line hidden
            
            #line 230 "..\..\Tnef.aspx"
@__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            
            #line default
            #line hidden
            
            #line 230 "..\..\Tnef.aspx"
@__ctrl.IsClientID = false;
            
            #line default
            #line hidden
            
            #line 230 "..\..\Tnef.aspx"
@__ctrl.ShowCallout = false;
            
            #line default
            #line hidden
            
            #line 230 "..\..\Tnef.aspx"
@__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 239 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            webadmin_control_settinginfo_ascx __ctrl1;
            
            #line 240 "..\..\Tnef.aspx"
__ctrl1 = this.__BuildControlsinfo3();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 240 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 249 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 306 "..\..\Tnef.aspx"
/// <summary>
/// Fourth SettingInfo instance, stored in sinfo4, hosted in tt4.
/// </summary>
protected webadmin_control_settinginfo_ascx __BuildControlsinfo4() {
            webadmin_control_settinginfo_ascx @__ctrl;
            
            #line 306 "..\..\Tnef.aspx"
@__ctrl = new webadmin_control_settinginfo_ascx();
            
            #line default
            #line hidden
            
            #line 306 "..\..\Tnef.aspx"
this.sinfo4 = @__ctrl;
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 306 "..\..\Tnef.aspx"
((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 306 "..\..\Tnef.aspx"
@__ctrl.ID = "sinfo4";
            
            #line default
            #line hidden
            
            #line 311 "..\..\Tnef.aspx"
@__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 294 "..\..\Tnef.aspx"
/// <summary>
/// Tooltip opened by clicking im4, holding sinfo4.
/// </summary>
protected global::Telerik.Web.UI.RadToolTip __BuildControltt4() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            
            #line 294 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.RadToolTip();
            
            #line default
            #line hidden
            
            #line 296 "..\..\Tnef.aspx"
this.tt4 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 296 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 296 "..\..\Tnef.aspx"
@__ctrl.ID = "tt4";
            
            #line default
            #line hidden
            
            #line 296 "..\..\Tnef.aspx"
@__ctrl.TargetControlID = "im4";
            
            #line default
            #line hidden
            
            #line 296 "..\..\Tnef.aspx"
@__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            
            #line default
            #line hidden
            
            #line 296 "..\..\Tnef.aspx"
@__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            
            #line default
            #line hidden
            
            #line 296 "..\..\Tnef.aspx"
@__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            
            #line default
            #line hidden
            
            #line 296 "..\..\Tnef.aspx"
@__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            
            #line default
            #line hidden
            
            #line 296 "..\..\Tnef.aspx"
@__ctrl.IsClientID = false;
            
            #line default
            #line hidden
            
            #line 296 "..\..\Tnef.aspx"
@__ctrl.ShowCallout = false;
            
            #line default
            #line hidden
            
            #line 296 "..\..\Tnef.aspx"
@__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 305 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            webadmin_control_settinginfo_ascx __ctrl1;
            
            #line 306 "..\..\Tnef.aspx"
__ctrl1 = this.__BuildControlsinfo4();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 306 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 315 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 361 "..\..\Tnef.aspx"
/// <summary>
/// Fifth SettingInfo instance, stored in sinfo5, hosted in tt5.
/// </summary>
protected webadmin_control_settinginfo_ascx __BuildControlsinfo5() {
            webadmin_control_settinginfo_ascx @__ctrl;
            
            #line 361 "..\..\Tnef.aspx"
@__ctrl = new webadmin_control_settinginfo_ascx();
            
            #line default
            #line hidden
            
            #line 361 "..\..\Tnef.aspx"
this.sinfo5 = @__ctrl;
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 361 "..\..\Tnef.aspx"
((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 361 "..\..\Tnef.aspx"
@__ctrl.ID = "sinfo5";
            
            #line default
            #line hidden
            
            #line 366 "..\..\Tnef.aspx"
@__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 349 "..\..\Tnef.aspx"
/// <summary>
/// Tooltip opened by clicking im5, holding sinfo5.
/// </summary>
protected global::Telerik.Web.UI.RadToolTip __BuildControltt5() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            
            #line 349 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.RadToolTip();
            
            #line default
            #line hidden
            
            #line 351 "..\..\Tnef.aspx"
this.tt5 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 351 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 351 "..\..\Tnef.aspx"
@__ctrl.ID = "tt5";
            
            #line default
            #line hidden
            
            #line 351 "..\..\Tnef.aspx"
@__ctrl.TargetControlID = "im5";
            
            #line default
            #line hidden
            
            #line 351 "..\..\Tnef.aspx"
@__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            
            #line default
            #line hidden
            
            #line 351 "..\..\Tnef.aspx"
@__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            
            #line default
            #line hidden
            
            #line 351 "..\..\Tnef.aspx"
@__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            
            #line default
            #line hidden
            
            #line 351 "..\..\Tnef.aspx"
@__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            
            #line default
            #line hidden
            
            #line 351 "..\..\Tnef.aspx"
@__ctrl.IsClientID = false;
            
            #line default
            #line hidden
            
            #line 351 "..\..\Tnef.aspx"
@__ctrl.ShowCallout = false;
            
            #line default
            #line hidden
            
            #line 351 "..\..\Tnef.aspx"
@__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 360 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            webadmin_control_settinginfo_ascx __ctrl1;
            
            #line 361 "..\..\Tnef.aspx"
__ctrl1 = this.__BuildControlsinfo5();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 361 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 370 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 328 "..\..\Tnef.aspx"
/// <summary>
/// Sixth SettingInfo instance, stored in sinfo6, hosted in tt6.
/// </summary>
protected webadmin_control_settinginfo_ascx __BuildControlsinfo6() {
            webadmin_control_settinginfo_ascx @__ctrl;
            
            #line 328 "..\..\Tnef.aspx"
@__ctrl = new webadmin_control_settinginfo_ascx();
            
            #line default
            #line hidden
            
            #line 328 "..\..\Tnef.aspx"
this.sinfo6 = @__ctrl;
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 328 "..\..\Tnef.aspx"
((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 328 "..\..\Tnef.aspx"
@__ctrl.ID = "sinfo6";
            
            #line default
            #line hidden
            
            #line 333 "..\..\Tnef.aspx"
@__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 316 "..\..\Tnef.aspx"
/// <summary>
/// Tooltip opened by clicking im6, holding sinfo6. It is the last tooltip added to the main
/// container.
/// </summary>
protected global::Telerik.Web.UI.RadToolTip __BuildControltt6() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            
            #line 316 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.RadToolTip();
            
            #line default
            #line hidden
            
            #line 318 "..\..\Tnef.aspx"
this.tt6 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 318 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 318 "..\..\Tnef.aspx"
@__ctrl.ID = "tt6";
            
            #line default
            #line hidden
            
            #line 318 "..\..\Tnef.aspx"
@__ctrl.TargetControlID = "im6";
            
            #line default
            #line hidden
            
            #line 318 "..\..\Tnef.aspx"
@__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            
            #line default
            #line hidden
            
            #line 318 "..\..\Tnef.aspx"
@__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            
            #line default
            #line hidden
            
            #line 318 "..\..\Tnef.aspx"
@__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            
            #line default
            #line hidden
            
            #line 318 "..\..\Tnef.aspx"
@__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            
            #line default
            #line hidden
            
            #line 318 "..\..\Tnef.aspx"
@__ctrl.IsClientID = false;
            
            #line default
            #line hidden
            
            #line 318 "..\..\Tnef.aspx"
@__ctrl.ShowCallout = false;
            
            #line default
            #line hidden
            
            #line 318 "..\..\Tnef.aspx"
@__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 327 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            webadmin_control_settinginfo_ascx __ctrl1;
            
            #line 328 "..\..\Tnef.aspx"
__ctrl1 = this.__BuildControlsinfo6();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 328 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 337 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 370 "..\..\Tnef.aspx"
/// <summary>
/// Checkbox stored in currStatus. With Visible false it is not rendered to the browser, but server
/// code can still read and set it during the request.
/// </summary>
protected global::System.Web.UI.WebControls.CheckBox __BuildControlcurrStatus() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            
            #line 370 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.CheckBox();
            
            #line default
            #line hidden
            
            #line 370 "..\..\Tnef.aspx"
this.currStatus = @__ctrl;
            
            #line default
            #line hidden
            
            #line 370 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 370 "..\..\Tnef.aspx"
@__ctrl.ID = "currStatus";
            
            #line default
            #line hidden
            
            #line 370 "..\..\Tnef.aspx"
@__ctrl.Visible = false;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 374 "..\..\Tnef.aspx"
/// <summary>
/// Literal stored in currErr. It is also hidden, so any text it holds reaches the page only if
/// server code makes it visible.
/// </summary>
protected global::System.Web.UI.WebControls.Literal __BuildControlcurrErr() {
            System.Web.UI.WebControls.Literal @__ctrl;
            
            #line 374 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.WebControls.Literal();
            
            #line default
            #line hidden
            
            #line 374 "..\..\Tnef.aspx"
this.currErr = @__ctrl;
            
            #line default
            #line hidden
            
            #line 374 "..\..\Tnef.aspx"
@__ctrl.ID = "currErr";
            
            #line default
            #line hidden
            
            #line 374 "..\..\Tnef.aspx"
@__ctrl.Visible = false;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 379 "..\..\Tnef.aspx"
/// <summary>
/// Main content area, stored in maincontainer and updated by AJAX responses. It holds two bordered
/// areas: the first with the incoming group, the second with both outgoing groups. These are
/// followed by the six tooltips and the two hidden status controls. The literals between children
/// carry the surrounding div markup, so children and literals must stay in this order.
/// </summary>
protected global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlmaincontainer() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 379 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line default
            #line hidden
            
            #line 379 "..\..\Tnef.aspx"
this.maincontainer = @__ctrl;
            
            #line default
            #line hidden
            
            #line 379 "..\..\Tnef.aspx"
@__ctrl.ID = "maincontainer";
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 379 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div class=\"form-area-corpsignature2\">\r\n            "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            
            #line 394 "..\..\Tnef.aspx"
// Incoming heading goes first, ahead of the indented div opened by the next literal.
__ctrl1 = this.__BuildControlDiv1();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 394 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 394 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <div style=\"margin-left: 25px;\">\r\n                "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.WebControls.RadioButtonList __ctrl2;
            
            #line 419 "..\..\Tnef.aspx"
// Radio1 opens the indented incoming block, followed by its checkbox, label, icon and hidden
// field.
__ctrl2 = this.__BuildControlRadio1();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 419 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl2);
            
            #line default
            #line hidden
            
            #line 419 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t        "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl3;
            
            #line 420 "..\..\Tnef.aspx"
__ctrl3 = this.__BuildControlchktnefinc1();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 420 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl3);
            
            #line default
            #line hidden
            
            #line 420 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl4;
            
            #line 421 "..\..\Tnef.aspx"
__ctrl4 = this.__BuildControllblchktnefinc1();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 421 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl4);
            
            #line default
            #line hidden
            
            #line 421 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.WebControls.Image __ctrl5;
            
            #line 422 "..\..\Tnef.aspx"
__ctrl5 = this.__BuildControlim2();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 422 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl5);
            
            #line default
            #line hidden
            
            #line 422 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl6;
            
            #line 423 "..\..\Tnef.aspx"
__ctrl6 = this.__BuildControlchktnefinc1_hiddeninp();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 423 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl6);
            
            #line default
            #line hidden
            
            #line 424 "..\..\Tnef.aspx"
// Closes the incoming area and opens the outgoing one.
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n        </div>\r\n        <br />\r\n        <div class=\"form-area-corpsignature2\">\r\n            "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl7;
            
            #line 428 "..\..\Tnef.aspx"
// Outgoing heading, then the local-domain subheading.
__ctrl7 = this.__BuildControlDiv2();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 428 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl7);
            
            #line default
            #line hidden
            
            #line 429 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl8;
            
            #line 430 "..\..\Tnef.aspx"
__ctrl8 = this.__BuildControlDiv3();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 430 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl8);
            
            #line default
            #line hidden
            
            #line 431 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <div style=\"margin-left: 25px;\">\r\n                "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.WebControls.RadioButtonList __ctrl9;
            
            #line 448 "..\..\Tnef.aspx"
// Radio2 and its checkbox, label, icon and hidden field form the local-domain block.
__ctrl9 = this.__BuildControlRadio2();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 448 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl9);
            
            #line default
            #line hidden
            
            #line 448 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t            "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl10;
            
            #line 449 "..\..\Tnef.aspx"
__ctrl10 = this.__BuildControlchktnefout1();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 449 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl10);
            
            #line default
            #line hidden
            
            #line 449 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl11;
            
            #line 450 "..\..\Tnef.aspx"
__ctrl11 = this.__BuildControllblchktnefout1();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 450 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl11);
            
            #line default
            #line hidden
            
            #line 450 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.WebControls.Image __ctrl12;
            
            #line 451 "..\..\Tnef.aspx"
__ctrl12 = this.__BuildControlim4();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 451 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl12);
            
            #line default
            #line hidden
            
            #line 451 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl13;
            
            #line 452 "..\..\Tnef.aspx"
__ctrl13 = this.__BuildControlchktnefout1_hiddeninp();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 452 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl13);
            
            #line default
            #line hidden
            
            #line 453 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n            <br />\r\n            "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl14;
            
            #line 457 "..\..\Tnef.aspx"
// Non-local subheading, followed by Radio3's block.
__ctrl14 = this.__BuildControlDiv4();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 457 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl14);
            
            #line default
            #line hidden
            
            #line 458 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <div style=\"margin-left: 25px;\">\r\n                "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.WebControls.RadioButtonList __ctrl15;
            
            #line 475 "..\..\Tnef.aspx"
__ctrl15 = this.__BuildControlRadio3();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 475 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl15);
            
            #line default
            #line hidden
            
            #line 475 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t            "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl16;
            
            #line 476 "..\..\Tnef.aspx"
__ctrl16 = this.__BuildControlchktnefout2();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 476 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl16);
            
            #line default
            #line hidden
            
            #line 476 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl17;
            
            #line 477 "..\..\Tnef.aspx"
__ctrl17 = this.__BuildControllblchktnefout2();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 477 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl17);
            
            #line default
            #line hidden
            
            #line 477 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.WebControls.Image __ctrl18;
            
            #line 478 "..\..\Tnef.aspx"
__ctrl18 = this.__BuildControlim6();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 478 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl18);
            
            #line default
            #line hidden
            
            #line 478 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl19;
            
            #line 479 "..\..\Tnef.aspx"
__ctrl19 = this.__BuildControlchktnefout2_hiddeninp();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 479 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl19);
            
            #line default
            #line hidden
            
            #line 480 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n        </div>\r\n        "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            Telerik.Web.UI.RadToolTip __ctrl20;
            
            #line 494 "..\..\Tnef.aspx"
// The tooltips are added after all option groups. Each finds its target icon by server ID, so
// their position in the container does not affect which icon opens them.
__ctrl20 = this.__BuildControltt1();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 494 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl20);
            
            #line default
            #line hidden
            
            #line 494 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            Telerik.Web.UI.RadToolTip __ctrl21;
            
            #line 521 "..\..\Tnef.aspx"
__ctrl21 = this.__BuildControltt2();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 521 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl21);
            
            #line default
            #line hidden
            
            #line 521 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            Telerik.Web.UI.RadToolTip __ctrl22;
            
            #line 551 "..\..\Tnef.aspx"
__ctrl22 = this.__BuildControltt3();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 551 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl22);
            
            #line default
            #line hidden
            
            #line 551 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            Telerik.Web.UI.RadToolTip __ctrl23;
            
            #line 578 "..\..\Tnef.aspx"
__ctrl23 = this.__BuildControltt4();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 578 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl23);
            
            #line default
            #line hidden
            
            #line 578 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            Telerik.Web.UI.RadToolTip __ctrl24;
            
            #line 603 "..\..\Tnef.aspx"
__ctrl24 = this.__BuildControltt5();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 603 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl24);
            
            #line default
            #line hidden
            
            #line 603 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            Telerik.Web.UI.RadToolTip __ctrl25;
            
            #line 630 "..\..\Tnef.aspx"
__ctrl25 = this.__BuildControltt6();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 630 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl25);
            
            #line default
            #line hidden
            
            #line 630 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.WebControls.CheckBox __ctrl26;
            
            #line 655 "..\..\Tnef.aspx"
// The hidden status controls come last. They stay inside maincontainer, so AJAX responses that
// refresh the container include them.
__ctrl26 = this.__BuildControlcurrStatus();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 655 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl26);
            
            #line default
            #line hidden
            
            #line 662 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.WebControls.Literal __ctrl27;
            
            #line 662 "..\..\Tnef.aspx"
__ctrl27 = this.__BuildControlcurrErr();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 662 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl27);
            
            #line default
            #line hidden
            
            #line 662 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 673 "..\..\Tnef.aspx"
/// <summary>
/// Marks stoolmain as refreshed by AJAX responses, showing RadAjaxLoadingPanel1 over it while a
/// request is pending.
/// </summary>
protected Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control22() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            
            #line 673 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            
            #line default
            #line hidden
            
            #line 673 "..\..\Tnef.aspx"
@__ctrl.ControlID = "stoolmain";
            
            #line default
            #line hidden
            
            #line 673 "..\..\Tnef.aspx"
@__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 674 "..\..\Tnef.aspx"
/// <summary>
/// Marks maincontainer as refreshed by AJAX responses. No loading panel is named for it.
/// </summary>
protected Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control23() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            
            #line 674 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            
            #line default
            #line hidden
            
            #line 674 "..\..\Tnef.aspx"
@__ctrl.ControlID = "maincontainer";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 672 "..\..\Tnef.aspx"
/// <summary>
/// Both updated controls belong to the single setting built in __BuildControl__control20.
/// </summary>
protected void __BuildControl__control21(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            
            #line default
            #line hidden
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1;
            
            #line 673 "..\..\Tnef.aspx"
__ctrl1 = this.__BuildControl__control22();
            
            #line default
            #line hidden
            
            #line 673 "..\..\Tnef.aspx"
@__ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2;
            
            #line 674 "..\..\Tnef.aspx"
__ctrl2 = this.__BuildControl__control23();
            
            #line default
            #line hidden
            
            #line 674 "..\..\Tnef.aspx"
@__ctrl.Add(__ctrl2);
            
            #line default
            #line hidden
        }
        
        #line 671 "..\..\Tnef.aspx"
/// <summary>
/// One AJAX setting whose initiator is RadAjaxManager1 itself, so the ajaxRequest calls made by the
/// inline script refresh the toolbar and the main container.
/// </summary>
protected Telerik.Web.UI.AjaxSetting __BuildControl__control20() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            
            #line 671 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.AjaxSetting();
            
            #line default
            #line hidden
            
            #line 671 "..\..\Tnef.aspx"
@__ctrl.AjaxControlID = "RadAjaxManager1";
            
            #line default
            #line hidden
            
            #line 671 "..\..\Tnef.aspx"
this.__BuildControl__control21(@__ctrl.UpdatedControls);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 670 "..\..\Tnef.aspx"
/// <summary>
/// Adds that single setting to the manager's collection.
/// </summary>
protected void __BuildControl__control19(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            
            #line default
            #line hidden
            Telerik.Web.UI.AjaxSetting __ctrl1;
            
            #line 671 "..\..\Tnef.aspx"
__ctrl1 = this.__BuildControl__control20();
            
            #line default
            #line hidden
            
            #line 671 "..\..\Tnef.aspx"
@__ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
        }
        
        #line 352 "..\..\Tnef.aspx"
/// <summary>
/// Creates the AJAX manager, stored in RadAjaxManager1. The inline script calls it by ClientID with
/// SaveCurrent1, SaveAll or a variable argument, and each call raises AjaxRequest, handled by
/// RadAjaxManager1_AjaxRequest in the base class.
/// </summary>
protected global::Telerik.Web.UI.RadAjaxManager __BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            
            #line 352 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.RadAjaxManager();
            
            #line default
            #line hidden
            
            #line 352 "..\..\Tnef.aspx"
this.RadAjaxManager1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 352 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 352 "..\..\Tnef.aspx"
@__ctrl.ID = "RadAjaxManager1";
            
            #line default
            #line hidden
            
            #line 352 "..\..\Tnef.aspx"
// Updated regions are rendered inline rather than as block elements.
@__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            
            #line default
            #line hidden
            
            #line 353 "..\..\Tnef.aspx"
// The head is not rewritten by AJAX responses, so the title and the inline script stay as they
// were first rendered.
@__ctrl.EnablePageHeadUpdate = false;
            
            #line default
            #line hidden
            
            #line 654 "..\..\Tnef.aspx"
this.__BuildControl__control19(@__ctrl.AjaxSettings);
            
            #line default
            #line hidden
            
            #line 365 "..\..\Tnef.aspx"
// The handler is attached last, after settings and properties are in place.
@__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 364 "..\..\Tnef.aspx"
/// <summary>
/// Loading panel shown over stoolmain during AJAX requests. It uses skin transparency, anchors its
/// background image to the top, and contains only whitespace.
/// </summary>
protected global::Telerik.Web.UI.RadAjaxLoadingPanel __BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            
            #line 364 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            
            #line default
            #line hidden
            
            #line 364 "..\..\Tnef.aspx"
this.RadAjaxLoadingPanel1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 364 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 364 "..\..\Tnef.aspx"
@__ctrl.ID = "RadAjaxLoadingPanel1";
            
            #line default
            #line hidden
            
            #line 364 "..\..\Tnef.aspx"
@__ctrl.EnableSkinTransparency = true;
            
            #line default
            #line hidden
            
            #line 364 "..\..\Tnef.aspx"
@__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Top;
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 364 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 368 "..\..\Tnef.aspx"
/// <summary>
/// Prompt template for the window manager. Each time the template is instantiated into a container,
/// it adds one fixed block of markup taken from the page string resource.
/// </summary>
protected void __BuildControl__control24(System.Web.UI.Control @__ctrl) {
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 397 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(35193, 799, true));
            
            #line default
            #line hidden
        }
        
        #line 375 "..\..\Tnef.aspx"
/// <summary>
/// Translated captions for the window manager's buttons and commands (OK, Cancel, Close, Maximize,
/// Minimize, No, Yes, pin and unpin, Reload, Restore), one Translation entry each.
/// </summary>
protected Telerik.Web.UI.RadWindowLocalization __BuildControl__control25() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            
            #line 375 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            
            #line default
            #line hidden
            
            #line 375 "..\..\Tnef.aspx"
@__ctrl.OK = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 376 "..\..\Tnef.aspx"
@__ctrl.Cancel = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 377 "..\..\Tnef.aspx"
@__ctrl.Close = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 378 "..\..\Tnef.aspx"
@__ctrl.Maximize = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 379 "..\..\Tnef.aspx"
@__ctrl.Minimize = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 380 "..\..\Tnef.aspx"
@__ctrl.No = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 381 "..\..\Tnef.aspx"
@__ctrl.Yes = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 382 "..\..\Tnef.aspx"
@__ctrl.PinOff = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 383 "..\..\Tnef.aspx"
@__ctrl.PinOn = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 384 "..\..\Tnef.aspx"
@__ctrl.Reload = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 385 "..\..\Tnef.aspx"
@__ctrl.Restore = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 366 "..\..\Tnef.aspx"
/// <summary>
/// Window manager stored in the Singleton field. Its prompt template comes from
/// __BuildControl__control24 and its localization from __BuildControl__control25.
/// </summary>
protected global::Telerik.Web.UI.RadWindowManager __BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            
            #line 366 "..\..\Tnef.aspx"
@__ctrl = new Telerik.Web.UI.RadWindowManager();
            
            #line default
            #line hidden
            
            #line 366 "..\..\Tnef.aspx"
this.Singleton = @__ctrl;
            
            #line default
            #line hidden
            
            #line 366 "..\..\Tnef.aspx"
@__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 368 "..\..\Tnef.aspx"
// The template is wrapped in CompiledTemplateBuilder, so the builder method runs only when the
// manager instantiates the template, not during this build.
@__ctrl.PromptTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control24));
            
            #line default
            #line hidden
            
            #line 366 "..\..\Tnef.aspx"
@__ctrl.ID = "Singleton";
            
            #line default
            #line hidden
            
            #line 375 "..\..\Tnef.aspx"
Telerik.Web.UI.RadWindowLocalization __ctrl1;

            #line default
            #line hidden
            
            #line 375 "..\..\Tnef.aspx"
__ctrl1 = this.__BuildControl__control25();
            
            #line default
            #line hidden
            
            #line 375 "..\..\Tnef.aspx"
// The localization object is assigned, not appended, so this replaces any captions the manager
// had.
@__ctrl.Localization = __ctrl1;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 386 "..\..\Tnef.aspx"
/// <summary>
/// Hidden input that carries a translated warning text to the browser. Its ID and Name are both
/// ScriptScriptMisc_JavaGeneralSettingIfYouContinue, and the inline script writes its ClientID into
/// a string value.
/// </summary>
protected global::System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            
            #line 386 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            
            #line default
            #line hidden
            
            #line 386 "..\..\Tnef.aspx"
this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
            
            #line default
            #line hidden
            
            #line 386 "..\..\Tnef.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            
            #line default
            #line hidden
            
            #line 386 "..\..\Tnef.aspx"
@__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            
            #line default
            #line hidden
            
            #line 386 "..\..\Tnef.aspx"
@__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            
            #line default
            #line hidden
            
            #line 386 "..\..\Tnef.aspx"
// The value is translated for the request culture; with no matching entry it is empty.
@__ctrl.Value = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 11 "..\..\Tnef.aspx"
/// <summary>
/// Builds the form in child order: the script manager first, then the stylesheet manager, form
/// decorator, toolbar table, main container, AJAX manager, loading panel, window manager and the
/// hidden warning field. Literals between children carry the table markup around the toolbar, so
/// the sequence has to stay intact.
/// </summary>
protected global::System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            
            #line 11 "..\..\Tnef.aspx"
@__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            
            #line default
            #line hidden
            
            #line 11 "..\..\Tnef.aspx"
this.form1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 11 "..\..\Tnef.aspx"
@__ctrl.ID = "form1";
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 12 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            Telerik.Web.UI.RadScriptManager __ctrl1;
            
            #line 16 "..\..\Tnef.aspx"
// The script manager comes first in the form, before every control that needs its client
// framework.
__ctrl1 = this.__BuildControlscm();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 16 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 16 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            Telerik.Web.UI.RadStyleSheetManager __ctrl2;
            
            #line 92 "..\..\Tnef.aspx"
__ctrl2 = this.__BuildControlRadStyleSheetManager1();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 92 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl2);
            
            #line default
            #line hidden
            
            #line 92 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            Telerik.Web.UI.RadFormDecorator __ctrl3;
            
            #line 94 "..\..\Tnef.aspx"
__ctrl3 = this.__BuildControlRadFormDecorator1();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 94 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl3);
            
            #line default
            #line hidden
            
            #line 98 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t<table width=\"100%\">\r\n\t\t<tr>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            Telerik.Web.UI.RadToolBar __ctrl4;
            
            #line 99 "..\..\Tnef.aspx"
// The toolbar sits inside the single-cell table opened by the preceding literal and closed by the
// next one.
__ctrl4 = this.__BuildControlstoolmain();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 99 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl4);
            
            #line default
            #line hidden
            
            #line 110 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</td>\r\n\t\t</tr>\r\n    </table>\r\n\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl5;
            
            #line 379 "..\..\Tnef.aspx"
// The main container follows the toolbar table.
__ctrl5 = this.__BuildControlmaincontainer();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 379 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl5);
            
            #line default
            #line hidden
            
            #line 379 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            Telerik.Web.UI.RadAjaxManager __ctrl6;
            
            #line 352 "..\..\Tnef.aspx"
// The AJAX manager is added after the main container and toolbar, which its settings name by ID.
__ctrl6 = this.__BuildControlRadAjaxManager1();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 352 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl6);
            
            #line default
            #line hidden
            
            #line 656 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            Telerik.Web.UI.RadAjaxLoadingPanel __ctrl7;
            
            #line 364 "..\..\Tnef.aspx"
__ctrl7 = this.__BuildControlRadAjaxLoadingPanel1();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 364 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl7);
            
            #line default
            #line hidden
            
            #line 367 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            Telerik.Web.UI.RadWindowManager __ctrl8;
            
            #line 366 "..\..\Tnef.aspx"
__ctrl8 = this.__BuildControlSingleton();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 366 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl8);
            
            #line default
            #line hidden
            
            #line 387 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl9;
            
            #line 386 "..\..\Tnef.aspx"
__ctrl9 = this.__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 386 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl9);
            
            #line default
            #line hidden
            
            #line 388 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 2 "..\..\Tnef.aspx"
/// <summary>
/// Builds the whole page: page settings, the culture, the doctype and html opening literals, the
/// head, the body opening, the form, the closing tags, and finally the translated page Title.
/// </summary>
protected void __BuildControlTree(webadmin_domain_setting_tnef_aspx @__ctrl) {

            #line default
            #line hidden
            
            #line 2 "..\..\Tnef.aspx"
// Keeps the browser's scroll position across postbacks.
@__ctrl.MaintainScrollPositionOnPostBack = true;
            
            #line default
            #line hidden
         
            #line 3 "..\..\Tnef.aspx"
 // Sets the request culture before any resource lookup below, so every GetGlobalResourceObject
 // call on this page returns text for that culture.
 this.InitializeCulture(); 
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 10 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                    "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 12 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n"));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlHead __ctrl1;
            
            #line 23 "..\..\Tnef.aspx"
// The head is attached before the body literal and the form, so it renders ahead of them.
__ctrl1 = this.__BuildControl__control2();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 23 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 23 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlForm __ctrl2;
            
            #line 11 "..\..\Tnef.aspx"
__ctrl2 = this.__BuildControlform1();
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 11 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(__ctrl2);
            
            #line default
            #line hidden
            
            #line 389 "..\..\Tnef.aspx"
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>"));
            
            #line default
            #line hidden
            
            #line 1 "..\..\Tnef.aspx"
// The Title is set once the head exists in the tree, and it fills the empty title element created
// by __BuildControl__control3.
@__ctrl.Title = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WinmailDatPgLblSvrTitleSetting"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Runs once per request instance. The order matters: the string resource pointer is set
        /// first, because the build and the rendering read fixed text from it. The control tree is
        /// built next, and the file dependencies are registered after the tree is built.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Attaches the shared resource loaded by the constructor; offset 0 means the chunk
            // offsets used on this page count from its start.
            this.SetStringResourcePointer(ASP.webadmin_domain_setting_tnef_aspx.@__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.webadmin_domain_setting_tnef_aspx.@__fileDependencies);
            // Turns on request validation, so the form, query string and cookie collections are
            // checked for dangerous markup when they are first read, and an exception is thrown if
            // any is found.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value that the framework uses to identify this page type, for example
        /// when checking posted view state.
        /// </summary>
        public override int GetTypeHashCode() {
            return 909933525;
        }
        
        /// <summary>
        /// Passes the request straight to the base page's processing, which runs the page life
        /// cycle, including FrameworkInitialize and rendering.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
