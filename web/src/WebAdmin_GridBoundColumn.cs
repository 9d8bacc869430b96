/*
 * Defines a grid bound column whose filter cell holds a RadComboBox. The filter value is copied
 * between the column and the combo's text, and combo events fire the grid's Filter command for
 * this column.
 */
#region Using
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

using TaldaTec.TorlaNor.Config;
#endregion

#region WebAdmin_GridBoundColumn
public class WebAdmin_GridBoundColumn : GridBoundColumn
{
    #region Override
    protected void InitComboBox(RadComboBox combo)
    {
        // Appending UniqueName gives each column's combo a distinct ID within the grid.
        combo.ID = "RadComboBox1" + UniqueName;
        combo.EmptyMessage = Resources.Translation.GeneralLblSvrTypeHereToSearch;

        combo.Height = Unit.Pixel(100);
    }

    protected void SetupComboBox(RadComboBox combo)
    {
        // Custom text with load-on-demand lets the user type any filter value; AutoPostBack posts
        // each change back.
        combo.AllowCustomText = true;
        combo.EnableLoadOnDemand = true;
        combo.MarkFirstMatch = true;
        combo.ItemRequestTimeout = 200;
        combo.ShowMoreResultsBox = true;
        combo.EnableVirtualScrolling = false;
        combo.EnableScreenBoundaryDetection = true;
        combo.Filter = RadComboBoxFilter.Contains;
        combo.ShowDropDownOnTextboxClick = false;
        combo.LoadingMessage = Resources.Translation.GeneralLbSvrLoading;
        combo.IsCaseSensitive = false;
        combo.ShowToggleImage = true;
        combo.ChangeTextOnKeyBoardNavigation = true;
        combo.EnableTextSelection = false;
        combo.EnableItemCaching = false;
        combo.AutoPostBack = true;

    }

    protected override void SetCurrentFilterValueToControl(TableCell cell)
    {
        base.SetCurrentFilterValueToControl(cell);
        // The filter cell's first control must be the combo; an empty filter value leaves the
        // combo text unchanged.
        RadComboBox combo = (RadComboBox)cell.Controls[0];

        if (CurrentFilterValue != string.Empty)
        {
            combo.Text = CurrentFilterValue;            
        }
    }

    protected override string GetCurrentFilterValueFromControl(TableCell cell)
    {
        RadComboBox combo = (RadComboBox)cell.Controls[0];
        return combo.Text;
    }

    protected virtual void List_SelectedIndexChanged(object source, RadComboBoxSelectedIndexChangedEventArgs e)
    {        
        GridFilteringItem filteringItem = (GridFilteringItem)((RadComboBox)source).NamingContainer;
        
        // Picking an item filters this column, identified by UniqueName, with Contains; a text
        // change filters with EqualTo instead.
        filteringItem.FireCommandEvent("Filter", new Pair("Contains", UniqueName));
    }

    protected void Combo_TextChanged(object source, EventArgs e)
    {
        GridFilteringItem filteringItem = (GridFilteringItem)((RadComboBox)source).NamingContainer;        
        filteringItem.FireCommandEvent("Filter", new Pair("EqualTo", UniqueName));
    }

    #endregion
}
#endregion
