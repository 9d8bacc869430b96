/*
 * Code-behind for a user control whose Page_Load is empty, so the control adds no server-side
 * behaviour of its own when it loads on a page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using aceSql;
using aceCommon;
using BusinessObjectLimitation;
using BusinessObjectDomain;
using BusinessObjectHistory_Setting;
using BusinessObjectAceAdmin;
using System.Resources;

/// <summary>
/// UserControl table class.
/// </summary>
public partial class WebAdmin_Control_SettingDescInfo : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

}
