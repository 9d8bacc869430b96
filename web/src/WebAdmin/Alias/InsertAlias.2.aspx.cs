/*
 * Handles Telerik grid and combo box events for a class derived from PageBase. All four handlers
 * have empty bodies, so none of these events binds, saves or adds items.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;

/// Sumary
/// Insert Alias page
///

public partial class WebAdmin_Alias_InsertAlias : PageBase
{
    #region Events

    #region RadGrid events
    /// <summary>
    /// The grid gets no data source from this handler.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
    }
    protected void RadGrid1_UpdateCommand(object source, Telerik.Web.UI.GridCommandEventArgs e)
    {
    }
    #endregion RadGrid events

    protected void cbem_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {

    }
    #endregion

    #region ComboBox events
    /// <summary>
    /// Requests for more combo box items come back with no items added.
    /// </summary>
    protected void cbm_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        //Do nothing
    }
    #endregion
}
