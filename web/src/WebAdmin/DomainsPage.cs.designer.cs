using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using Telerik.Web.UI;

public partial class WebAdmin_DomainsPage  {

	/// <summary>
	/// RadScriptBlock1 control.
	/// </summary>
	protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
	/// <summary>
	/// scm control.
	/// </summary>
	protected Telerik.Web.UI.RadScriptManager scm;
	/// <summary>
	/// RadStyleSheetManager1 control.
	/// </summary>
	protected Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
	/// <summary>
	/// stoolmain control.
	/// </summary>
	protected Telerik.Web.UI.RadToolBar stoolmain;
	/// <summary>
	/// RadGrid1 control.
	/// </summary>
	protected Telerik.Web.UI.RadGrid RadGrid1;
	/// <summary>
	/// RadAjaxManager1 control.
	/// </summary>
	protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
	/// <summary>
	/// RadAjaxLoadingPanel1 control.
	/// </summary>
	protected Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
	/// <summary>
	/// DomainDialog control.
	/// </summary>
	protected Telerik.Web.UI.RadWindow DomainDialog;
	/// <summary>
	/// Singleton control.
	/// </summary>
	protected Telerik.Web.UI.RadWindowManager Singleton;
	/// <summary>
	/// RadContextMenu1 control.
	/// </summary>
	protected Telerik.Web.UI.RadContextMenu RadContextMenu1;
	/// <summary>
	/// form1 control.
	/// </summary>
	protected System.Web.UI.HtmlControls.HtmlForm form1;
}
