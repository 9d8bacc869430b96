#pragma warning disable 1591

namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Compilation;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    public class webadmin_domain_contactimportreport_aspx : global::WebAdmin_Domain_ContactImportReport, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        private static object @__fileDependencies;
        
        public webadmin_domain_contactimportreport_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/WebAdmin/Domain/ContactImportReport.aspx";
            // The resource and the dependency list are loaded by the first instance and kept in
            // static fields, so later requests reuse them. Running this block twice only writes
            // the same values again.
            if ((global::ASP.webadmin_domain_contactimportreport_aspx.@__initialized == false)) {
                global::ASP.webadmin_domain_contactimportreport_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[2];
                dependencies[0] = "~/WebAdmin/Domain/ContactImportReport.aspx";
                dependencies[1] = "~/WebAdmin/Domain/ContactImportReport.aspx.cs";
                // The wrapped list is what FrameworkInitialize later attaches to the page as its
                // file dependencies.
                global::ASP.webadmin_domain_contactimportreport_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.webadmin_domain_contactimportreport_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        ///Control control4.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control4));
            return @__ctrl;
        }
        
        private void __Render__control4(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // The title text is looked up each time the page renders, so it follows the request
            // culture.
            __w.Write(this.GetGlobalResourceObject("Translation", "ContactPgLblSvrImportContactTitle"));
        }
        
        /// <summary>
        ///Control RadScriptBlock1.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private Telerik.Web.UI.RadScriptBlock __BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1635, 1403, true));
            return @__ctrl;
        }
        
        /// <summary>
        ///Control head.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1 = this.__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            Telerik.Web.UI.RadScriptBlock __ctrl2 = this.__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control6.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.ScriptReference __BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Utility.js";
            return @__ctrl;
        }
        
        private void __BuildControl__control5(System.Web.UI.ScriptReferenceCollection __ctrl) {
            System.Web.UI.ScriptReference @__ctrl1;
            @__ctrl1 = this.__BuildControl__control6();
            __ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        ///Control scm.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private Telerik.Web.UI.RadScriptManager __BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            ((System.Web.UI.ScriptManager)(@__ctrl)).AsyncPostBackTimeout = 1800;
            // The Utility.js script is loaded from the "Scripts" assembly as an embedded resource.
            // The resource name must match the one in that assembly exactly, or the script
            // reference fails at render time.
            this.__BuildControl__control5(((System.Web.UI.ScriptManager)(@__ctrl)).Scripts);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control10.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control10() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            // "container" must stay equal to the ID of the summary table. Otherwise a grid
            // callback will not refresh the counts.
            @__ctrl.ControlID = "container";
            // The loading panel is found by this ID, so it has to match RadAjaxLoadingPanel1
            // declared further down in the form.
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private void __BuildControl__control9(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.__BuildControl__control10();
            __ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        ///Control control8.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private Telerik.Web.UI.AjaxSetting __BuildControl__control8() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            // Only postbacks raised by RadGrid1, such as paging, go through this Ajax setting.
            // They update the container table, not the whole page.
            @__ctrl.AjaxControlID = "RadGrid1";
            this.__BuildControl__control9(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private void __BuildControl__control7(Telerik.Web.UI.AjaxSettingsCollection __ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.__BuildControl__control8();
            __ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        ///Control RadAjaxManager1.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private Telerik.Web.UI.RadAjaxManager __BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            this.__BuildControl__control7(@__ctrl.AjaxSettings);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control RadStyleSheetManager1.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        ///Control RadFormDecorator1.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private Telerik.Web.UI.RadFormDecorator __BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control15.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control15() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control15));
            return @__ctrl;
        }
        
        private void __Render__control15(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("<b>");
            // Only the resource text sits inside the bold tag. The trailing space separates it
            // from whatever follows in the cell.
            __w.Write(this.GetGlobalResourceObject("Translation", "ImportPgLblImportedCompleted"));
            __w.Write("</b> ");
        }
        
        /// <summary>
        ///Control control14.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control14() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            // The title cell spans 4 columns so that it covers the label cell and the three value
            // cells in each row below.
            @__ctrl.ColSpan = 4;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control15();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        private void __BuildControl__control13(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.__BuildControl__control14();
            __ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        ///Control control12.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control12() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.__BuildControl__control13(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control18.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control18() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control20.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control20() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control20));
            return @__ctrl;
        }
        
        private void __Render__control20(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrTotal"));
        }
        
        /// <summary>
        ///Control control19.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control19() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 51px");
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control20();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control22.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control22() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control22));
            return @__ctrl;
        }
        
        private void __Render__control22(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrImported"));
        }
        
        /// <summary>
        ///Control control21.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control21() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control22();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control24.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control24() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control24));
            return @__ctrl;
        }
        
        private void __Render__control24(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrError"));
        }
        
        /// <summary>
        ///Control control23.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control23() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control24();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// The first cell is left empty so that the Total, Imported and Error headers line up above
        /// the number columns of the user and distribution rows.
        /// </summary>
        private void __BuildControl__control17(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.__BuildControl__control18();
            __ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl2;
            __ctrl2 = this.__BuildControl__control19();
            __ctrl.Add(__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl3;
            __ctrl3 = this.__BuildControl__control21();
            __ctrl.Add(__ctrl3);
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl4;
            __ctrl4 = this.__BuildControl__control23();
            __ctrl.Add(__ctrl4);
        }
        
        /// <summary>
        ///Control control16.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control16() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.__BuildControl__control17(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control28.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control28() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control28));
            return @__ctrl;
        }
        
        private void __Render__control28(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject("Translation", "ImportPgSvrImportUsers"));
        }
        
        /// <summary>
        ///Control control27.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control27() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: 25px");
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control28();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control lblTotalUsers.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.WebControls.Label __BuildControllblTotalUsers() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblTotalUsers = @__ctrl;
            // The page theme's stylesheet skin is applied before the ID and CssClass are set.
            // Properties set here therefore override the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblTotalUsers";
            @__ctrl.CssClass = "note-text";
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control29.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control29() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 51px; height: 25px");
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControllblTotalUsers();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control lblImportedUsers.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.WebControls.Label __BuildControllblImportedUsers() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblImportedUsers = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblImportedUsers";
            @__ctrl.CssClass = "note-text";
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control30.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control30() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: 25px");
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControllblImportedUsers();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control lblerrimportuser.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.WebControls.Label __BuildControllblerrimportuser() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblerrimportuser = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblerrimportuser";
            @__ctrl.CssClass = "note-text";
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control31.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control31() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: 25px");
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControllblerrimportuser();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// The cell order is label, total, imported, then errors, matching the header row. The
        /// labels are filled in by code-behind.
        /// </summary>
        private void __BuildControl__control26(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.__BuildControl__control27();
            __ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl2;
            __ctrl2 = this.__BuildControl__control29();
            __ctrl.Add(__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl3;
            __ctrl3 = this.__BuildControl__control30();
            __ctrl.Add(__ctrl3);
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl4;
            __ctrl4 = this.__BuildControl__control31();
            __ctrl.Add(__ctrl4);
        }
        
        /// <summary>
        ///Control control25.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control25() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.__BuildControl__control26(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control35.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control35() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control35));
            return @__ctrl;
        }
        
        private void __Render__control35(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject("Translation", "ImportPgSvrImportDistributions"));
        }
        
        /// <summary>
        ///Control control34.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control34() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control35();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control lblTotalDistribution.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.WebControls.Label __BuildControllblTotalDistribution() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblTotalDistribution = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblTotalDistribution";
            @__ctrl.CssClass = "note-text";
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control36.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control36() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 51px");
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControllblTotalDistribution();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control lblImportedDistribution.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.WebControls.Label __BuildControllblImportedDistribution() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblImportedDistribution = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblImportedDistribution";
            @__ctrl.CssClass = "note-text";
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control37.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control37() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControllblImportedDistribution();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control lblerrimportdis.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.WebControls.Label __BuildControllblerrimportdis() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblerrimportdis = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblerrimportdis";
            @__ctrl.CssClass = "note-text";
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control38.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control38() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControllblerrimportdis();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// This row uses the same column order as the user row, but for distribution lists.
        /// </summary>
        private void __BuildControl__control33(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.__BuildControl__control34();
            __ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl2;
            __ctrl2 = this.__BuildControl__control36();
            __ctrl.Add(__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl3;
            __ctrl3 = this.__BuildControl__control37();
            __ctrl.Add(__ctrl3);
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl4;
            __ctrl4 = this.__BuildControl__control38();
            __ctrl.Add(__ctrl4);
        }
        
        /// <summary>
        ///Control control32.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control32() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.__BuildControl__control33(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Rows are added in order: the title, the column headers, the user counts, then the
        /// distribution list counts. Any new row or cell must keep four columns to stay aligned.
        /// </summary>
        private void __BuildControl__control11(System.Web.UI.HtmlControls.HtmlTableRowCollection __ctrl) {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1;
            @__ctrl1 = this.__BuildControl__control12();
            __ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl2;
            __ctrl2 = this.__BuildControl__control16();
            __ctrl.Add(__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl3;
            __ctrl3 = this.__BuildControl__control25();
            __ctrl.Add(__ctrl3);
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl4;
            __ctrl4 = this.__BuildControl__control32();
            __ctrl.Add(__ctrl4);
        }
        
        /// <summary>
        ///Control container.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlTable __BuildControlcontainer() {
            System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTable();
            this.container = @__ctrl;
            @__ctrl.ID = "container";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 342px; height: 231px;");
            @__ctrl.CellPadding = 0;
            @__ctrl.CellSpacing = 0;
            this.__BuildControl__control11(@__ctrl.Rows);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control lblError.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.WebControls.Label __BuildControllblError() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblError = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblError";
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control41.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control41() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            // The data fields Order, KeyName and Line must match property or column names on the
            // objects the NeedDataSource handler binds. A name that does not match fails when the
            // grid binds its data.
            @__ctrl.DataField = "Order";
            @__ctrl.UniqueName = "Order";
            // The header text is converted with the current culture. A missing resource gives an
            // empty header rather than an exception.
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrErrNbr"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control42.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control42() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "KeyName";
            @__ctrl.UniqueName = "KeyName";
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrName"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control43.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control43() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "Line";
            @__ctrl.UniqueName = "Line";
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrLine"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void __BuildControl__control40(Telerik.Web.UI.GridColumnCollection __ctrl) {
            Telerik.Web.UI.GridBoundColumn @__ctrl1;
            @__ctrl1 = this.__BuildControl__control41();
            __ctrl.Add(@__ctrl1);
            Telerik.Web.UI.GridBoundColumn __ctrl2;
            __ctrl2 = this.__BuildControl__control42();
            __ctrl.Add(__ctrl2);
            Telerik.Web.UI.GridBoundColumn __ctrl3;
            __ctrl3 = this.__BuildControl__control43();
            __ctrl.Add(__ctrl3);
        }
        
        private void __BuildControl__control39(Telerik.Web.UI.GridTableView __ctrl) {
            this.__BuildControl__control40(__ctrl.Columns);
        }
        
        /// <summary>
        ///Control control44.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private void __BuildControl__control44(Telerik.Web.UI.GridPagerStyle __ctrl) {
            // The pager shows both previous and next links and page numbers.
            __ctrl.Mode = Telerik.Web.UI.GridPagerMode.NextPrevAndNumeric;
        }
        
        /// <summary>
        ///Control control46.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private void __BuildControl__control46(Telerik.Web.UI.GridScrolling __ctrl) {
            __ctrl.AllowScroll = true;
            // The first column, the error number, stays fixed while the other columns scroll
            // sideways.
            __ctrl.FrozenColumnsCount = 1;
        }
        
        /// <summary>
        ///Control control45.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private void __BuildControl__control45(Telerik.Web.UI.GridClientSettings __ctrl) {
            this.__BuildControl__control46(__ctrl.Scrolling);
        }
        
        /// <summary>
        ///Control RadGrid1.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private Telerik.Web.UI.RadGrid __BuildControlRadGrid1() {
            Telerik.Web.UI.RadGrid @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadGrid();
            this.RadGrid1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadGrid1";
            // Automatic column generation is off, so only the three columns declared below (Order,
            // KeyName, Line) are shown. Any other fields on the bound items are ignored.
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.VirtualItemCount = 10;
            @__ctrl.ShowStatusBar = true;
            this.__BuildControl__control39(@__ctrl.MasterTableView);
            this.__BuildControl__control44(@__ctrl.PagerStyle);
            this.__BuildControl__control45(@__ctrl.ClientSettings);
            // The grid gets its rows only through this handler. It is called again on every page
            // change and rebind, so the error list has to be available on each postback, not just
            // on the first load.
            @__ctrl.NeedDataSource += new Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid1_NeedDataSource);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control cmdfinish.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.WebControls.Button __BuildControlcmdfinish() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.cmdfinish = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdfinish";
            // The button's text comes from the Translation resources. Its Click handler in
            // code-behind closes the report.
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.cmdfinish_Click);
            return @__ctrl;
        }
        
        /// <summary>
        ///Control RadAjaxLoadingPanel1.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private Telerik.Web.UI.RadAjaxLoadingPanel __BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            // The loading panel is shown centred over the container while a grid callback runs.
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        ///Control form1.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager __ctrl1 = this.__BuildControlscm();
            // The script manager is added before the Ajax manager and the grid. The Telerik Ajax
            // controls need it to exist on the page before they register their scripts.
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxManager __ctrl2 = this.__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager __ctrl3 = this.__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadFormDecorator __ctrl4 = this.__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlTable __ctrl5 = this.__BuildControlcontainer();
            @__parser.AddParsedSubObject(__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.Label __ctrl6 = this.__BuildControllblError();
            @__parser.AddParsedSubObject(__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadGrid __ctrl7 = this.__BuildControlRadGrid1();
            @__parser.AddParsedSubObject(__ctrl7);
            // The line break keeps the Close button below the grid.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t<br />\r\n\t"));
            System.Web.UI.WebControls.Button __ctrl8 = this.__BuildControlcmdfinish();
            @__parser.AddParsedSubObject(__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxLoadingPanel __ctrl9 = this.__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        ///Control control2.
        ///</summary>
        ///<remarks>
        ///Auto-generated field.
        ///To modify move field declaration from designer file to code-behind file.
        ///</remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead __ctrl1 = this.__BuildControl__control3();
            @__parser.AddParsedSubObject(__ctrl1);
            // The body uses the "admin" class, and the form sits inside it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm __ctrl2 = this.__BuildControlform1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            return @__ctrl;
        }
        
        private void __BuildControlTree(webadmin_domain_contactimportreport_aspx __ctrl) {
            // Culture is set first so that every GetGlobalResourceObject call below picks the
            // Translation strings in the request's language.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtm" +
                    "l1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControl__control2();
            @__parser.AddParsedSubObject(__ctrl1);
        }
        
        /// <summary>
        ///FrameworkInitialize.
        ///</summary>
        ///<remarks>
        ///Auto-generated method.
        ///Do not modify the contents of this method.
        ///Do not attempt to access controls here.
        ///To customize control tree initial condition, modify __BuildControlTree().
        ///</remarks>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The string resource must be in place before the control tree is built. The literal
            // in RadScriptBlock1 reads its markup from it at offset 1635 with length 1403, so
            // those two numbers must match the resource the constructor loaded.
            this.SetStringResourcePointer(__stringResource, 0);
            // This builds the whole page, from the doctype down to the form and its controls,
            // before any code-behind event runs. The named fields, such as RadGrid1 and
            // lblTotalUsers, are only set once this call returns.
            this.__BuildControlTree(this);
            // This attaches the .aspx and .aspx.cs paths gathered in the constructor. A change to
            // either file therefore invalidates the compiled page.
            this.AddWrappedFileDependencies(__fileDependencies);
            // This runs after the tree is built, so request validation applies whenever form,
            // query string or cookie values are read later in the request.
            this.Request.ValidateInput();
        }
        
        #pragma warning disable 1591
        
        public override int GetTypeHashCode() {
            // This is a fixed value that identifies this page type. It has no meaning as a count
            // or a size.
            return 1489861418;
        }
        
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
        
        #pragma warning restore 1591
    }
}
