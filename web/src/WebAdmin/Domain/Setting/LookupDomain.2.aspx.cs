/*
 * Feeds the Telerik RadGrid with domain rows each time it asks for data, using the database path
 * that GetDbPath returns for getDomains.
 */
using System;
using Telerik.Web.UI;
using WebAdmin;

public partial class WebAdmin_Domain_Setting_LookupDomain : WebAdminPage
{
    protected void RadGrid1_NeedDataSource(System.Object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        string sPath = GetDbPath("getDomains");
        // The two one-element arrays pair "DontShowWizard" with true by position, and the grid's
        // own DataKeyNames are passed in.
        GetDataSource(sPath, "domain", RadGrid1, null, new string[1] { "DontShowWizard" }, new bool[1] { true }, null, RadGrid1.MasterTableView.DataKeyNames);
    }
}
