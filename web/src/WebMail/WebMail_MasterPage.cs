/*
 * Master page base class that declares protected fields for a script manager, stylesheet manager,
 * form decorator, two content placeholders and the form, with an empty Page_Load.
 */
using System;


public class WebMail_MasterPage : System.Web.UI.MasterPage {

    protected global::Telerik.Web.UI.RadScriptManager scm;

    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;

    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;

    protected global::System.Web.UI.WebControls.ContentPlaceHolder cphHeader;

    protected global::System.Web.UI.WebControls.ContentPlaceHolder cphContent;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e) {
    }
}
