/*
 * Code-behind for a contact page built on Telerik controls. Before the page is built it chooses a
 * master page from DefaultPage, and on load it hides the folder label when that label is empty.
 * While the RadGrid runs, it rewrites header text as each column is created and adjusts the image,
 * checkbox and mail link of each data row as it is bound. The nested ExportGridWrapper is an
 * XML-serializable list of grid column settings.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MN_Security;
using System.Data.SqlClient ;
using DBOperations ;
using Microsoft.VisualBasic;
using System.Data;
using MN_Resource;
using System.Resources;
using Telerik.Web.UI;
using Telerik.Web.UI.GridExcelBuilder;
using Telerik.Web.UI.Upload;
using Telerik.Web.UI.PersistenceFramework;
using Telerik.Web.UI.Calendar;
using DayOfWeek = System.DayOfWeek;
using System.Collections.Generic;
using System.Xml.Serialization;

public partial class WebMail_Contact : PageBaseClass
{
    public static string GRID_CLICKED_ROW_INDEX = "radGridClickedRowIndex";

    public static int EVERYONE = -3;
    public static int AUTHENTICATED_USERS = -4;

    public static int CONTACT_MAX_SEARCH_ROW = 500;

    bool CTRLKEY, DELKEY;

	/// <summary>
	/// The master page has to be assigned in PreInit, because ASP.NET rejects a MasterPageFile
	/// change once the page's controls have been built. Any DefaultPage value not matched below
	/// falls back to the contact master page.
	/// </summary>
	protected void Page_PreInit(object sender, EventArgs e)
	{
        switch (this.DefaultPage)
        {
            case MYMOBILEATHOME:
                this.MasterPageFile = "~/WebMail/MasterPageMyMobileAtHome.master";
                break;
            case MYWEBAPPSATHOME:
                this.MasterPageFile = "~/WebMail/MasterPageMyWebAppsAtHome.master";
                break;
            case OMAWAP20FPDA:
                this.MasterPageFile = "~/WebMail/MasterPageOmaWap20Fpda.master";
                break;
            case WINMOLITE:
                this.MasterPageFile = "~/WebMail/MasterPageWinMoLite.master";
                break;
            case WINMOPOCKETPC:
                this.MasterPageFile = "~/WebMail/MasterPageWinMoPocketPC.master";
                break;
            case WINMOPOCKETPCSMARTPHONE:
                this.MasterPageFile = "~/WebMail/MasterPageWinMoPocketPCSmartPhone.master";
                break;
            case IPHONE:
                this.MasterPageFile = "~/WebMail/MasterPageiPhone.master";
                break;
            default:
                this.MasterPageFile = "~/WebMail/MasterPageContact.master";
                break;
        }
	}

	protected void Page_Load(object sender, EventArgs e)
	{
        // This only ever hides the label. A non-empty label keeps whatever visibility it already
        // had.
        if (lblFolderName.Text == "")
            lblFolderName.Visible = false;
    }

    #region Grid Functions
    protected void mainToolBar_ButtonClick(object sender, RadToolBarEventArgs e)
    {

    }

    protected void RadGrid1_ItemDataBound(object sender, GridItemEventArgs e)
    {
        // Header, footer and pager items are skipped, so only rows backed by a DataRowView reach
        // the casts below.
        if (e.Item is GridDataItem)
        {
            HtmlImage img = ((HtmlImage)e.Item.FindControl("Image1"));


            // Field<string> returns null for a database null, and that lands in the default case.
            // Only an exact "Birthday" value swaps in the cake icon; every other row keeps the
            // image from the markup.
            switch (((DataRowView)(e.Item.DataItem)).Row.Field<string>("FileAs"))
            {

                case "Birthday":
                    img.Src = "Images/bdaycake_16x16.png";
                    break;
                default:
                    break;
            }

            Telerik.Web.UI.GridDataItem dataItem = (Telerik.Web.UI.GridDataItem)e.Item;
            GridTableCell checkBoxCell = (GridTableCell)dataItem["groupColumn"];

            // This assumes the checkbox is the first control in the groupColumn cell.
            CheckBox CheckAll = ((CheckBox)checkBoxCell.Controls[0]);
            CheckAll.Attributes.Add("onchange", "HeaderClick(this); return false");
            checkBoxCell.Attributes["style"] = "padding-bottom: 0px; padding-left: 2px; padding-right: 2px; width:30px;";

            HtmlAnchor Anchor = ((HtmlAnchor)e.Item.FindControl("AnchorEmail"));
            if (Anchor != null)
            {
                // HRef has to be read before it is overwritten on the next line. For example, an
                // href of "Foo(1)" becomes onClick "javascript:return Foo(1)" with href "#", so
                // the click runs that script and the return value decides whether the browser
                // follows "#".
                Anchor.Attributes.Add("onClick", "javascript:return " + Anchor.HRef);
                Anchor.HRef = "#";
            }
        }
    }

    protected void RadGrid1_ColumnCreated(object sender, GridColumnCreatedEventArgs e)
    {
        switch (e.Column.UniqueName)
        {
            case "groupColumn":
                // The header is raw HTML, with a CheckAll box that calls the same HeaderClick
                // script the row checkboxes use.
                e.Column.HeaderText = "<div id='ChkAllCnt'><input onchange='HeaderClick(this);return false' id='CheckAll' type='checkBox' name='CheckAll' /></div>";
                break;
            case "Flags":
                GridTemplateColumn gridColumn;
                // The cast throws InvalidCastException if a column with this unique name is not a
                // template column.
                gridColumn = (GridTemplateColumn)e.Column;
                e.Column.HeaderText = "<span class='icon-flag'>";
                break;
            case "Attachments":
                gridColumn = (GridTemplateColumn)e.Column;
                e.Column.HeaderText = "<span class='icon-columns'>";
                break;
       
            default:
                break;
        }
    }

    #endregion

    #region SideNav Functions
    protected void RadTreeViewSideNav_NodeClick(object sender, RadTreeViewEventArgs e)
    {

    }

    protected void RadTreeViewSideNav_NodeEdit(object sender, RadTreeViewEditEventArgs e)
    {

    }
    #endregion

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {

    }

    #region Nested type: ExportGridWrapper
    /// <summary>
    /// The fields are public so that XmlSerializer writes them. Each wrapper holds one set of name,
    /// sort, filter, width, index and visibility values.
    /// </summary>
    [XmlRoot]
    public class ExportGridWrapper
    {
        #region Nested type: wrapper
        [Serializable]
        public class wrapper
        {
            public bool sorted;
            public string name;
            public string sortOrder;
            public bool filtered;
            public string filter;
            public string width;
            public int index;
            public bool visible;
        }
        #endregion

        public List<wrapper> wrappers = new List<wrapper>();
    }
    #endregion
}
