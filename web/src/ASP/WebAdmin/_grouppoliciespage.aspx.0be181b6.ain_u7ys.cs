/*
 * Builds the group-policies admin page on each request, as a tree of controls wrapped in fixed
 * HTML. FrameworkInitialize points the page at a shared string resource and then calls
 * __BuildControlTree. That call creates a head with a localized title and a client script, and a
 * form that holds a script manager, a toolbar, a paged grid, an AJAX manager, a loading panel, two
 * dialog windows and a context menu. The builders for named controls store each control in an
 * inherited field before returning it. Labels come from the Translation global resources. Client
 * behavior is attached by naming JavaScript handlers and by writing rendered client IDs into the
 * head script.
 */
namespace ASP {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Telerik.Web.UI;
    
    
    /// <summary>
    /// This is the page type served for ~/WebAdmin/GroupPoliciesPage.aspx. The event handlers it
    /// wires (RadGrid1_NeedDataSource, RadGrid1_DataBound, RadGrid1_GroupsChanging,
    /// RadAjaxManager1_AjaxRequest) and helpers such as GetUsers are inherited from
    /// WebAdmin_GroupPoliciesPage. This class adds the construction of the controls, the static
    /// resources and request plumbing.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class webadmin_grouppoliciespage_aspx : global::WebAdmin_GroupPoliciesPage, System.Web.IHttpHandler {
        
        /// <summary>
        /// Starts false and becomes true after the first instance has loaded the string resource
        /// and the dependency list. Every later constructor sees true and reuses the two static
        /// values instead of loading them again.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the shared string resource, read once. FrameworkInitialize hands it to each page
        /// instance so that __RenderRadScriptBlock1 can write a byte range of it with
        /// WriteUTF8ResourceString.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Holds the wrapped dependency list for the markup file and its code file. Each request's
        /// page adds this list, so a change to either file invalidates the cached page type.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Every instance records its app-relative path. Only the first instance also fills the
        /// shared statics. The flag is written after both statics are assigned.
        /// </summary>
        public webadmin_grouppoliciespage_aspx() {
            this.AppRelativeVirtualPath = "~/WebAdmin/GroupPoliciesPage.aspx";
            if ((webadmin_grouppoliciespage_aspx.@__initialized == false)) {
                webadmin_grouppoliciespage_aspx.@__stringResource = this.ReadStringResource();
                // The array has exactly two slots, one for the markup file and one for its
                // code-behind file. Adding a dependency means growing the array as well as adding
                // the entry.
                string[] fileDependencies = new string[2];
                fileDependencies[0] = "~/WebAdmin/GroupPoliciesPage.aspx";
                fileDependencies[1] = "~/WebAdmin/GroupPoliciesPage.aspx.cs";
                webadmin_grouppoliciespage_aspx.@__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                webadmin_grouppoliciespage_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// The title element gets no child controls. Its text is written by __Render__control4 at
        /// render time, so the localized title is looked up only when the head is rendered.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }

        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GroupPgLblSvrTitleGroupPolicy"));
        }

        /// <summary>
        /// The control is stored in RadScriptBlock1 and registered under that ID. Its content comes
        /// from __RenderRadScriptBlock1 at render time, because the client IDs it embeds are final
        /// only once the whole control tree exists.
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
        /// Writes a head script that places the rendered client IDs of the toolbar, the grid, the
        /// AJAX manager and the context menu into script assignments. It also defines
        /// SetResourceText to fill localized prompt strings. Each literal closes the previous
        /// quoted value and opens the next assignment, so the ClientID writes must stay in this
        /// order. Renaming a control's server ID changes its ClientID here automatically, but the
        /// script variable names inside the literals do not change.
        /// </summary>
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes the first part of the script from the shared resource: 388 bytes starting at
            // offset 0. That range must match the layout of the resource read in the constructor,
            // so editing the resource shifts every range that refers to it.
            this.WriteUTF8ResourceString(@__w, 0, 388, true);
            @__w.Write(this.stoolmain.ClientID);
            @__w.Write("\";\r\n        RadGrid1 = \"");
            @__w.Write(this.RadGrid1.ClientID);
            @__w.Write("\";\r\n        RadAjaxManager1 = \"");
            @__w.Write(this.RadAjaxManager1.ClientID);
            @__w.Write("\";\r\n        RadContextMenu1 = \"");
            @__w.Write(this.RadContextMenu1.ClientID);
            // After the last client ID, this literal calls SetResourceText, closes the function
            // begun in the resource text, and then opens the SetResourceText function itself. The
            // localized strings are therefore assigned whenever that earlier function runs.
            @__w.Write("\";\r\n        SetResourceText();\r\n    }\r\n\r\n\tfunction SetResourceText()\r\n    {\r\n\t\tJavaRecordAreYouSure = '");
            // The four strings below are read from Translation on every render. They follow the
            // culture that InitializeCulture set for this request, not the culture in use when the
            // page type was first loaded.
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaRecordAreYouSure"));
            @__w.Write("';\r\n\t\tJavaRecordConfirm = '");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaRecordConfirm"));
            @__w.Write("';\r\n\t\tJavaRecordPleaseSelectRecord = '");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord"));
            @__w.Write("';\r\n\t\tJavaGroupPolicyPleaseSelect = '");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGroupPolicyPleaseSelect"));
            @__w.Write("';\r\n    }\r\n    </script>\r\n    ");
        }

        /// <summary>
        /// The head gets two children in order: the title, then the script block. Both are rendered
        /// inside the head element.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            Telerik.Web.UI.RadScriptBlock @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }

        /// <summary>
        /// References a script embedded in the "Scripts" assembly by its manifest resource name. A
        /// renamed or moved resource in that assembly must be renamed here too.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.WebAdmin.Scripts.GroupPoliciesPage.js";
            return @__ctrl;
        }

        /// <summary>
        /// References a second embedded script from the same assembly. It is another entry in the
        /// script manager's collection.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control7() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Utility.js";
            return @__ctrl;
        }

        /// <summary>
        /// Adds the page script first and the utility script second, so the two appear in the
        /// Scripts collection in that order.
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
        /// The script manager is placed first in the form, ahead of the Telerik controls that rely
        /// on it. AsyncPostBackTimeout is in seconds, so an AJAX request from the grid, the context
        /// menu or the AJAX manager is abandoned after 300 seconds.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            @__ctrl.AsyncPostBackTimeout = 300;
            this.@__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }

        /// <summary>
        /// The style sheet manager serves the stylesheets of the Telerik controls on this page. It
        /// sits right after the script manager in the form.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }

        /// <summary>
        /// SkinID is set before ApplyStyleSheetSkin because the skin lookup uses it; in the reverse
        /// order the button would get the default skin. Value is a fixed English string while Text
        /// and ToolTip follow the culture. Code that checks which button was clicked can therefore
        /// compare Value in any language.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control9() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "AddNew";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Add New";
            @__ctrl.Text = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrAddNew"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = Convert.ToString(this.GetGlobalResourceObject("Translation", "GroupPgTlpSvrAddNewGroup"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Follows the same pattern as the Add New button. Its fixed Value is "Edit" and its
        /// localized text and tooltip come from Translation.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control10() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Edit";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Edit";
            @__ctrl.Text = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = Convert.ToString(this.GetGlobalResourceObject("Translation", "GroupPgTlpSvrEditGroupPolicy"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// No SkinID is set, so ApplyStyleSheetSkin applies the default skin for the button type.
        /// This option's Value is also used by the first delete sub-item of the context menu, so
        /// both delete paths carry the same choice string.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control13() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Do not delete sub group policy";
            @__ctrl.Text = Convert.ToString(this.GetGlobalResourceObject("Translation", "GroupPgLblSvrDoNotDeleteSubGroup"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// The delete option that also removes sub group policies. Its Value matches the second
        /// delete sub-item of the context menu.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control14() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Delete sub group policy";
            @__ctrl.Text = Convert.ToString(this.GetGlobalResourceObject("Translation", "GroupPgLblSvrDeleteSubGroup"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private void @__BuildControl__control12(Telerik.Web.UI.RadToolBarButtonCollection @__ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.RadToolBarButton @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control14();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// The Delete entry is a dropdown with localized text but no Value of its own. The choice
        /// comes from its two buttons, which decide whether sub group policies are deleted along
        /// with the selection.
        /// </summary>
        private Telerik.Web.UI.RadToolBarDropDown @__BuildControl__control11() {
            Telerik.Web.UI.RadToolBarDropDown @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarDropDown();
            @__ctrl.SkinID = "Delete";
            @__ctrl.ApplyStyleSheetSkin(this);
            this.@__BuildControl__control12(@__ctrl.Buttons);
            @__ctrl.Text = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control15() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Refresh";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Refresh";
            @__ctrl.Text = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = Convert.ToString(this.GetGlobalResourceObject("Translation", "GroupPgTlpSvrRefreshGroupPolicies"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Adds the toolbar items in display order: Add New, Edit, the Delete dropdown, then
        /// Refresh.
        /// </summary>
        private void @__BuildControl__control8(Telerik.Web.UI.RadToolBarItemCollection @__ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.RadToolBarButton @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.RadToolBarDropDown @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl3);
            Telerik.Web.UI.RadToolBarButton @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control15();
            @__ctrl.Add(@__ctrl4);
        }

        /// <summary>
        /// Sets the dropdown collapse animation to 200 ms with OutQuint easing. The filter menu and
        /// the context menu use the same values through their own copies of this setup.
        /// </summary>
        private void @__BuildControl__control16(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }

        /// <summary>
        /// The toolbar fills its table cell through the width style. OnClientButtonClicked names a
        /// JavaScript function that must exist in the loaded scripts, and its client ID is also
        /// written into the head script.
        /// </summary>
        private Telerik.Web.UI.RadToolBar @__BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBar();
            this.stoolmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "stoolmain";
            @__ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            @__ctrl.Attributes["style"] = "width: 100%;";
            this.@__BuildControl__control8(@__ctrl.Items);
            this.@__BuildControl__control16(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }

        /// <summary>
        /// With ResizeGridOnColumnResize, widening one column makes the whole grid wider instead of
        /// taking width from the neighboring columns.
        /// </summary>
        private void @__BuildControl__control18(Telerik.Web.UI.GridResizing @__ctrl) {
            @__ctrl.AllowColumnResize = true;
            @__ctrl.ResizeGridOnColumnResize = true;
        }

        private void @__BuildControl__control19(Telerik.Web.UI.GridSelecting @__ctrl) {
            @__ctrl.AllowRowSelect = true;
        }

        /// <summary>
        /// Static headers keep the header row fixed while the rows scroll under it.
        /// </summary>
        private void @__BuildControl__control20(Telerik.Web.UI.GridScrolling @__ctrl) {
            @__ctrl.AllowScroll = true;
            @__ctrl.UseStaticHeaders = true;
        }

        /// <summary>
        /// Each string must name a global function defined in the page scripts. Renaming a handler
        /// there requires the same rename here.
        /// </summary>
        private void @__BuildControl__control21(Telerik.Web.UI.GridClientEvents @__ctrl) {
            @__ctrl.OnRowContextMenu = "RadGrid1_RowContextMenu";
            @__ctrl.OnRowDblClick = "RadGrid1_RowDblClick";
            @__ctrl.OnKeyPress = "RadGrid1_KeyPress";
            @__ctrl.OnActiveRowChanged = "RadGrid1_ActiveRowChanged";
            @__ctrl.OnRowSelected = "RadGrid1_RowSelected";
            @__ctrl.OnCommand = "RadGrid1_Command";
            @__ctrl.OnMasterTableViewCreated = "RadGrid1_MasterTableViewCreated";
        }

        /// <summary>
        /// Columns can be hidden, reordered and dragged to the group panel on the client. Drag to
        /// group works with ShowGroupPanel, which is set on the grid.
        /// </summary>
        private void @__BuildControl__control17(Telerik.Web.UI.GridClientSettings @__ctrl) {
            @__ctrl.AllowColumnHide = true;
            @__ctrl.AllowColumnsReorder = true;
            @__ctrl.AllowDragToGroup = true;
            @__ctrl.ReorderColumnsOnClient = true;
            @__ctrl.AllowKeyboardNavigation = true;
            this.@__BuildControl__control18(@__ctrl.Resizing);
            this.@__BuildControl__control19(@__ctrl.Selecting);
            this.@__BuildControl__control20(@__ctrl.Scrolling);
            this.@__BuildControl__control21(@__ctrl.ClientEvents);
        }

        /// <summary>
        /// Advanced pager mode adds inputs for jumping to a page and changing the page size,
        /// besides the page links.
        /// </summary>
        private void @__BuildControl__control22(Telerik.Web.UI.GridPagerStyle @__ctrl) {
            @__ctrl.Mode = Telerik.Web.UI.GridPagerMode.Advanced;
        }

        /// <summary>
        /// Fixes the header width of the row indicator column at 20 pixels. The expand column gets
        /// the same width in __BuildControl__control27.
        /// </summary>
        private void @__BuildControl__control25(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
        }

        private Telerik.Web.UI.GridRowIndicatorColumn @__BuildControl__control24() {
            Telerik.Web.UI.GridRowIndicatorColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridRowIndicatorColumn();
            this.@__BuildControl__control25(@__ctrl.HeaderStyle);
            return @__ctrl;
        }

        private void @__BuildControl__control27(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
        }

        private Telerik.Web.UI.GridExpandColumn @__BuildControl__control26() {
            Telerik.Web.UI.GridExpandColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridExpandColumn();
            this.@__BuildControl__control27(@__ctrl.HeaderStyle);
            return @__ctrl;
        }

        /// <summary>
        /// UniqueName matches DataField, so code that looks the column up by name and code that
        /// binds it by field use the same string, GroupPolicyName.
        /// </summary>
        private WebAdmin.Custom.GroupPoliciesBoundColumn @__BuildControl__control29() {
            WebAdmin.Custom.GroupPoliciesBoundColumn @__ctrl;
            @__ctrl = new WebAdmin.Custom.GroupPoliciesBoundColumn();
            @__ctrl.DataField = "GroupPolicyName";
            @__ctrl.UniqueName = "GroupPolicyName";
            @__ctrl.HeaderText = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPolicyName"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// The description column is built the same way, bound to the Description field with a
        /// localized header.
        /// </summary>
        private WebAdmin.Custom.GroupPoliciesBoundColumn @__BuildControl__control30() {
            WebAdmin.Custom.GroupPoliciesBoundColumn @__ctrl;
            @__ctrl = new WebAdmin.Custom.GroupPoliciesBoundColumn();
            @__ctrl.DataField = "Description";
            @__ctrl.UniqueName = "Description";
            @__ctrl.HeaderText = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDescription"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// The cell content is a literal with two static strings and one bound slot, rendered as
        /// static 0, then bound 0, then static 1. If GetUsers returns "x; y", the cell renders the
        /// span element wrapping "x; y", with the surrounding line breaks.
        /// </summary>
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control33() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                                    <span>");
            @__ctrl.SetStaticString(1, "</span>\r\n                                ");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control33);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs as each grid row data-binds. Eval reads GroupPolicyName from the row's current data
        /// item, and GetUsers turns it into the text for the bound slot. Convert.ToString turns a
        /// null result into an empty string, which renders an empty span.
        /// </summary>
        public void @__DataBind__control33(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Telerik.Web.UI.GridItem @__container;
            @__container = ((Telerik.Web.UI.GridItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, Convert.ToString(this.GetUsers(this.Eval("GroupPolicyName")), System.Globalization.CultureInfo.CurrentCulture));
        }

        private void @__BuildControl__control32(System.Web.UI.Control @__ctrl) {
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control33();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }

        /// <summary>
        /// The Users column shows the output of GetUsers for the row's policy name, not the Users
        /// field directly. Grouping and filtering are off for this column, and wrapping lets a long
        /// user list span several lines.
        /// </summary>
        private Telerik.Web.UI.GridTemplateColumn @__BuildControl__control31() {
            Telerik.Web.UI.GridTemplateColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridTemplateColumn();
            // The template is instantiated in every row by __BuildControl__control32. The null
            // second argument means the template extracts no values back for two-way binding.
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control32), null);
            @__ctrl.DataField = "Users";
            @__ctrl.UniqueName = "Users";
            @__ctrl.Groupable = false;
            @__ctrl.AllowFiltering = false;
            @__ctrl.ItemStyle.Wrap = true;
            @__ctrl.HeaderText = Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrUsers"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// A client delete column that is built but hidden, with a localized confirmation text for
        /// when it is shown.
        /// </summary>
        private Telerik.Web.UI.GridClientDeleteColumn @__BuildControl__control34() {
            Telerik.Web.UI.GridClientDeleteColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridClientDeleteColumn();
            @__ctrl.Visible = false;
            @__ctrl.ConfirmText = Convert.ToString(this.GetGlobalResourceObject("Translation", "JavaDomainAreYouSure"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Adds the columns in display order: name, description, users, then the hidden delete
        /// column.
        /// </summary>
        private void @__BuildControl__control28(Telerik.Web.UI.GridColumnCollection @__ctrl) {
            WebAdmin.Custom.GroupPoliciesBoundColumn @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control29();
            @__ctrl.Add(@__ctrl1);
            WebAdmin.Custom.GroupPoliciesBoundColumn @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control30();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.GridTemplateColumn @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control31();
            @__ctrl.Add(@__ctrl3);
            Telerik.Web.UI.GridClientDeleteColumn @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control34();
            @__ctrl.Add(@__ctrl4);
        }

        /// <summary>
        /// Sorting works on one column at a time, and no command item row is shown. Grouping is
        /// done on the server. ClientDataKeyNames exposes each row's GroupPolicyName to client
        /// script, so the client can name the selected policy without another request.
        /// </summary>
        private void @__BuildControl__control23(Telerik.Web.UI.GridTableView @__ctrl) {
            @__ctrl.AllowMultiColumnSorting = false;
            @__ctrl.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            @__ctrl.GroupLoadMode = Telerik.Web.UI.GridGroupLoadMode.Server;
            @__ctrl.ClientDataKeyNames = new string[] {
                    "GroupPolicyName"};
            Telerik.Web.UI.GridRowIndicatorColumn @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control24();
            @__ctrl.RowIndicatorColumn = @__ctrl1;
            Telerik.Web.UI.GridExpandColumn @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control26();
            @__ctrl.ExpandCollapseColumn = @__ctrl2;
            this.@__BuildControl__control28(@__ctrl.Columns);
        }

        private void @__BuildControl__control36(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }

        private void @__BuildControl__control35(Telerik.Web.UI.GridFilterMenu @__ctrl) {
            @__ctrl.EnableTheming = true;
            this.@__BuildControl__control36(@__ctrl.CollapseAnimation);
        }

        /// <summary>
        /// With AllowCustomPaging the grid does not slice the data into pages itself. The
        /// NeedDataSource handler has to supply only the current page of up to 100 rows and set the
        /// total through VirtualItemCount. For example, with 250 policies the pager shows 3 pages
        /// and page 3 holds rows 201 to 250. AutoGenerateColumns is off, so only the declared
        /// columns appear.
        /// </summary>
        private Telerik.Web.UI.RadGrid @__BuildControlRadGrid1() {
            Telerik.Web.UI.RadGrid @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadGrid();
            this.RadGrid1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadGrid1";
            @__ctrl.ShowGroupPanel = true;
            @__ctrl.AllowFilteringByColumn = true;
            @__ctrl.ShowStatusBar = true;
            @__ctrl.AllowPaging = true;
            @__ctrl.AllowSorting = true;
            @__ctrl.AllowCustomPaging = true;
            @__ctrl.PageSize = 100;
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.None;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
            @__ctrl.AllowMultiRowEdit = false;
            @__ctrl.AllowMultiRowSelection = true;
            @__ctrl.AutoGenerateColumns = false;
            // Passes the browser key event to RadGrid1_KeyDown from the grid's outer element. This
            // is separate from the OnKeyPress client event set in __BuildControl__control21.
            @__ctrl.Attributes["onkeydown"] = "RadGrid1_KeyDown(event)";
            this.@__BuildControl__control17(@__ctrl.ClientSettings);
            this.@__BuildControl__control22(@__ctrl.PagerStyle);
            this.@__BuildControl__control23(@__ctrl.MasterTableView);
            this.@__BuildControl__control35(@__ctrl.FilterMenu);
            // The three server events are handled by inherited methods. NeedDataSource supplies
            // the rows, so paging, sorting, grouping and refresh all depend on it.
            @__ctrl.GroupsChanging += new Telerik.Web.UI.GridGroupsChangingEventHandler(this.RadGrid1_GroupsChanging);
            @__ctrl.NeedDataSource += new Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid1_NeedDataSource);
            @__ctrl.DataBound += new System.EventHandler(this.RadGrid1_DataBound);
            return @__ctrl;
        }

        /// <summary>
        /// Names the grid to refresh and the loading panel to show over it. These IDs are plain
        /// strings matched against the IDs set in the builders, so renaming a control also means
        /// updating them.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control40() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }

        private void @__BuildControl__control39(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control40();
            @__ctrl.Add(@__ctrl1);
        }

        /// <summary>
        /// A request raised through RadAjaxManager1 refreshes only the grid, with the loading panel
        /// shown over it.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control38() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.@__BuildControl__control39(@__ctrl.UpdatedControls);
            return @__ctrl;
        }

        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control43() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }

        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control44() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadContextMenu1";
            return @__ctrl;
        }

        private void @__BuildControl__control42(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control43();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control44();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// A postback from the grid refreshes the grid, with the loading panel, and also the
        /// context menu.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control41() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadGrid1";
            this.@__BuildControl__control42(@__ctrl.UpdatedControls);
            return @__ctrl;
        }

        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control47() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }

        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control48() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadContextMenu1";
            return @__ctrl;
        }

        private void @__BuildControl__control46(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control47();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control48();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// A postback from the context menu refreshes the same two controls as a postback from the
        /// grid.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control45() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadContextMenu1";
            this.@__BuildControl__control46(@__ctrl.UpdatedControls);
            return @__ctrl;
        }

        /// <summary>
        /// Adds the three AJAX settings: the manager first, then the grid, then the context menu.
        /// Only the updates of the grid show the loading panel.
        /// </summary>
        private void @__BuildControl__control37(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control38();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxSetting @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control41();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.AjaxSetting @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control45();
            @__ctrl.Add(@__ctrl3);
        }

        /// <summary>
        /// Inline render mode wraps each updated area in a span rather than a div, so the layout of
        /// the table cells stays unchanged. AjaxRequest is raised for requests sent through the
        /// manager from the client and is handled by RadAjaxManager1_AjaxRequest.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control37(@__ctrl.AjaxSettings);
            @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }

        /// <summary>
        /// Its only child is whitespace. The loading image is centered, and the skin's transparency
        /// is applied over the grid during updates.
        /// </summary>
        private Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }

        /// <summary>
        /// A modal dialog 700 by 400 pixels, placed 150 pixels from the left, with its vertical
        /// position left to default. ReloadOnShow reloads its content every time it opens, and that
        /// content stays hidden until loading ends. The window is not shown on page load, and the
        /// display:none style hides it in the markup.
        /// </summary>
        private Telerik.Web.UI.RadWindow @__BuildControlGroupPolicyDialog() {
            Telerik.Web.UI.RadWindow @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindow();
            this.GroupPolicyDialog = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "GroupPolicyDialog";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(400);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(700);
            @__ctrl.Left = System.Web.UI.WebControls.Unit.Pixel(150);
            @__ctrl.ReloadOnShow = true;
            @__ctrl.ShowContentDuringLoad = false;
            @__ctrl.VisibleOnPageLoad = false;
            @__ctrl.Modal = true;
            @__ctrl.Attributes["style"] = "display:none;";
            @__ctrl.Behaviors = Telerik.Web.UI.WindowBehaviors.Default;
            @__ctrl.InitialBehaviors = Telerik.Web.UI.WindowBehaviors.None;
            @__ctrl.NavigateUrl = "";
            @__ctrl.Top = System.Web.UI.WebControls.Unit.Empty;
            @__ctrl.VisibleStatusbar = false;
            @__ctrl.Title = Convert.ToString(this.GetGlobalResourceObject("Translation", "GroupPgTlpSvrGroupPolicyDialog"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// A non-modal dialog 550 by 400 pixels at 250 pixels left and 50 pixels top. Unlike the
        /// policy dialog, it shows its content while loading.
        /// </summary>
        private Telerik.Web.UI.RadWindow @__BuildControlLookupDialog() {
            Telerik.Web.UI.RadWindow @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindow();
            this.LookupDialog = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LookupDialog";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(400);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(550);
            @__ctrl.Left = System.Web.UI.WebControls.Unit.Pixel(250);
            @__ctrl.ReloadOnShow = true;
            @__ctrl.ShowContentDuringLoad = true;
            @__ctrl.Modal = false;
            @__ctrl.Attributes["style"] = "display:none;";
            @__ctrl.Behaviors = Telerik.Web.UI.WindowBehaviors.Default;
            @__ctrl.InitialBehaviors = Telerik.Web.UI.WindowBehaviors.None;
            @__ctrl.NavigateUrl = "";
            @__ctrl.Top = System.Web.UI.WebControls.Unit.Pixel(50);
            @__ctrl.VisibleStatusbar = false;
            @__ctrl.Title = Convert.ToString(this.GetGlobalResourceObject("Translation", "UserPgLblSvrDialogList"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Both windows are registered with the window manager, so client code can reach them
        /// through it by their IDs.
        /// </summary>
        private void @__BuildControl__control49(Telerik.Web.UI.WindowCollection @__ctrl) {
            Telerik.Web.UI.RadWindow @__ctrl1;
            @__ctrl1 = this.@__BuildControlGroupPolicyDialog();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.RadWindow @__ctrl2;
            @__ctrl2 = this.@__BuildControlLookupDialog();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// Supplies the translated captions for the window buttons and commands, such as OK, Close
        /// and Pin On, for every window the manager hosts.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control50() {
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
        /// The window manager has the ID Singleton. It holds both dialogs and the shared button
        /// captions.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Singleton";
            this.@__BuildControl__control49(@__ctrl.Windows);
            Telerik.Web.UI.RadWindowLocalization @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control50();
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }

        /// <summary>
        /// Context menu items follow the toolbar pattern: a fixed English Value with a localized
        /// Text.
        /// </summary>
        private Telerik.Web.UI.RadMenuItem @__BuildControl__control52() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Add group policy";
            @__ctrl.Text = Convert.ToString(this.GetGlobalResourceObject("Translation", "GroupPgTlpSvrAddGroupPolicy"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private Telerik.Web.UI.RadMenuItem @__BuildControl__control53() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Edit group policy";
            @__ctrl.Text = Convert.ToString(this.GetGlobalResourceObject("Translation", "GroupPgTlpSvrEditGroupPolicy"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private Telerik.Web.UI.RadMenuItem @__BuildControl__control56() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Do not delete sub group policy";
            @__ctrl.Text = Convert.ToString(this.GetGlobalResourceObject("Translation", "GroupPgLblSvrDoNotDeleteSubGroup"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private Telerik.Web.UI.RadMenuItem @__BuildControl__control57() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Delete sub group policy";
            @__ctrl.Text = Convert.ToString(this.GetGlobalResourceObject("Translation", "GroupPgLblSvrDeleteSubGroup"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private void @__BuildControl__control55(Telerik.Web.UI.RadMenuItemCollection @__ctrl) {
            Telerik.Web.UI.RadMenuItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control56();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.RadMenuItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control57();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// The Delete item has two sub-items, and their Values match the toolbar's delete options.
        /// </summary>
        private Telerik.Web.UI.RadMenuItem @__BuildControl__control54() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Delete group policy";
            this.@__BuildControl__control55(@__ctrl.Items);
            @__ctrl.Text = Convert.ToString(this.GetGlobalResourceObject("Translation", "GroupPgTlpSvrDeleteGroupPolicy"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private Telerik.Web.UI.RadMenuItem @__BuildControl__control60() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Add group policy";
            @__ctrl.Text = Convert.ToString(this.GetGlobalResourceObject("Translation", "GroupPgTlpSvrAddGroupPolicy"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private Telerik.Web.UI.RadMenuItem @__BuildControl__control61() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Edit group policy";
            @__ctrl.Text = Convert.ToString(this.GetGlobalResourceObject("Translation", "GroupPgTlpSvrEditGroupPolicy"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private void @__BuildControl__control59(Telerik.Web.UI.RadMenuItemCollection @__ctrl) {
            Telerik.Web.UI.RadMenuItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control60();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.RadMenuItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control61();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// The text "New window" is a literal and is not looked up in Translation. Its sub-items
        /// repeat the Values "Add group policy" and "Edit group policy" of the top-level items, so
        /// the two differ only by their parent item.
        /// </summary>
        private Telerik.Web.UI.RadMenuItem @__BuildControl__control58() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Text = "New window";
            this.@__BuildControl__control59(@__ctrl.Items);
            return @__ctrl;
        }

        /// <summary>
        /// Adds the top-level menu items in order: Add, Edit, Delete, then New window.
        /// </summary>
        private void @__BuildControl__control51(Telerik.Web.UI.RadMenuItemCollection @__ctrl) {
            Telerik.Web.UI.RadMenuItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control52();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.RadMenuItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control53();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.RadMenuItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control54();
            @__ctrl.Add(@__ctrl3);
            Telerik.Web.UI.RadMenuItem @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control58();
            @__ctrl.Add(@__ctrl4);
        }

        private void @__BuildControl__control62(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }

        /// <summary>
        /// OnClientItemClicked names the client handler for the menu. The menu is also an AJAX
        /// initiator in the manager's settings, and its client ID is written into the head script.
        /// </summary>
        private Telerik.Web.UI.RadContextMenu @__BuildControlRadContextMenu1() {
            Telerik.Web.UI.RadContextMenu @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadContextMenu();
            this.RadContextMenu1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadContextMenu1";
            @__ctrl.OnClientItemClicked = "RadContextMenu1_ClientItemClicked";
            this.@__BuildControl__control51(@__ctrl.Items);
            this.@__BuildControl__control62(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }

        /// <summary>
        /// The form's children are added in markup order. The literals carry the layout table that
        /// holds the toolbar in one row and the grid in the next. Controls placed after the table
        /// render in this sequence too.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager @__ctrl1;
            @__ctrl1 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table width=\"100%\">\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            Telerik.Web.UI.RadToolBar @__ctrl3;
            @__ctrl3 = this.@__BuildControlstoolmain();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            Telerik.Web.UI.RadGrid @__ctrl4;
            @__ctrl4 = this.@__BuildControlRadGrid1();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n    "));
            Telerik.Web.UI.RadAjaxManager @__ctrl5;
            @__ctrl5 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl6;
            @__ctrl6 = this.@__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(@__ctrl6);
            // The hidden input is plain HTML, not a server control. It keeps no view state, and
            // the server sees its value only among the posted form fields, under the name
            // radGridClickedRowIndex.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <input type=\"hidden\" id=\"radGridClickedRowIndex\" name=\"radGridClickedRowIndex\" />\r\n    "));
            Telerik.Web.UI.RadWindowManager @__ctrl7;
            @__ctrl7 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadContextMenu @__ctrl8;
            @__ctrl8 = this.@__BuildControlRadContextMenu1();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }

        /// <summary>
        /// The root html element carries the XHTML namespace. Its dir attribute comes from the
        /// TextDirection translation, for example "rtl" to mirror the layout for right-to-left
        /// languages. The attribute is set after the children are added, which has no effect on
        /// output because rendering happens later.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            @__ctrl.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            @__ctrl.Attributes["dir"] = Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// InitializeCulture must run before any builder, because every GetGlobalResourceObject
        /// call happens while the tree is built. If it ran later, the labels built first would use
        /// the default culture. The DOCTYPE literal comes first, then the html element.
        /// </summary>
        private void @__BuildControlTree(webadmin_grouppoliciespage_aspx @__ctrl) {
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                        "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }

        /// <summary>
        /// The string resource pointer is set before the tree is built and rendered, because
        /// __RenderRadScriptBlock1 reads from it. The dependencies are then attached to the page.
        /// ValidateInput turns on request validation for the form, query string and cookie values,
        /// which is checked when those collections are read.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(webadmin_grouppoliciespage_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(webadmin_grouppoliciespage_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value for this page type. The framework folds it into view-state
        /// handling to tell page types apart.
        /// </summary>
        public override int GetTypeHashCode() {
            return 1250095790;
        }
        
        /// <summary>
        /// Hands the request to the base page, which runs the page lifecycle that calls
        /// FrameworkInitialize.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
