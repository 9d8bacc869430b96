/*
 * Declares only the Telerik script manager, script block, stylesheet manager and form decorator
 * for a rule-condition dialog page. It adds no load or save handling beyond what
 * WebAdmin_MsgRuleDialog supplies.
 */
using Telerik.Web;
using Telerik.Web.UI;
using Telerik.Web.UI.Widgets;
using System.Web;
using Telerik.Web.UI.Calendar;
using Telerik.Web.UI.Grid;
using Telerik.Web.UI.GridExcelBuilder;
using Telerik.Web.UI.HtmlChart;
using Telerik.Web.UI.PivotGrid;
using Telerik.Web.UI.PivotGrid.Core;
using Telerik.Web.UI.Upload;
using Telerik.Web.UI.Editor;


public partial class WebAdmin_Setting_Message_Rule_MsgRuleConditionMsgSrc : WebAdmin_MsgRuleDialog
{
    protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;

    protected Telerik.Web.UI.RadScriptManager scm;

    protected Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;

    protected Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
}
