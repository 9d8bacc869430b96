/*
 * Fills a name editing form from query string values. First, middle and last names go straight
 * into text boxes, while suffix and title each rebuild a combo box of fixed choices with the
 * incoming value selected. Both combo builders follow the same pattern: clear, add one leading
 * item that is either the unlisted incoming value or a blank, then add the fixed choices in a set
 * order and mark the one equal to the value. Matching is case-sensitive string equality, so "jr."
 * counts as unlisted and shows as its own leading item. Fields are filled only on the first
 * request, not on postbacks, so the user's edits are kept.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Telerik.Web.UI;

public partial class WebMail_FullName : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string formRefreshExtraParams = Request.QueryString["id"];
            string paramNameFirst = Request.QueryString["NameFirst"];
            string paramNameLast = Request.QueryString["NameLast"];
            string paramNameMiddle = Request.QueryString["NameMiddle"];
            string paramNameSuffix = Request.QueryString["NameSuffix"];
            string paramNameTitle = Request.QueryString["NameTitle"];
            // Missing query keys pass null through, which selects the blank leading item in each
            // combo box.
            SetData(paramNameFirst, paramNameMiddle, paramNameLast, paramNameSuffix, paramNameTitle);
        }
    }   

    private void SetData(string nameFirst, string nameMiddle, string nameLast, string suffix, string title)
    {
        txtNameFirst.Text = nameFirst;
        txtNameMiddle.Text = nameMiddle;
        txtNameLast.Text = nameLast;
        DisplayDropDownSuffix(suffix);
        DisplayDropDownNameTitle(title);
        }

    private void DisplayDropDownSuffix(string suffix)
    {                                                   
        // Cleared first so that calling this again does not duplicate the items.
        DropDownNameSuffix.Items.Clear();
        // A suffix outside the fixed choices goes first and is selected, so it is kept without
        // joining the standard list; "PhD" gives PhD (selected), I, II, III, Jr., Sr.
        if ((suffix != null) && (suffix != "") && (suffix != "I") && (suffix != "II") && (suffix != "III") && (suffix != "Jr.") && (suffix != "Sr."))
        {
            RadComboBoxItem item1 = new RadComboBoxItem();
            item1.Text = suffix;
            item1.Selected = true;
            DropDownNameSuffix.Items.Add(item1);
        }
        else
        {
            RadComboBoxItem item0 = new RadComboBoxItem();
            item0.Text = "";
            // For a fixed suffix such as "II" the blank item is still added but left unselected,
            // giving blank, I, II (selected), III, Jr., Sr.; a null or empty suffix selects the
            // blank instead.
            if ((suffix == null) || (suffix == ""))
            {
                item0.Selected = true;
            }
            DropDownNameSuffix.Items.Add(item0);
        }
        RadComboBoxItem itemI = new RadComboBoxItem();
        itemI.Text = "I";
        if (suffix == "I")
        {
            itemI.Selected = true;
        }
        DropDownNameSuffix.Items.Add(itemI);
        RadComboBoxItem itemII = new RadComboBoxItem();
        itemII.Text = "II";
        if (suffix == "II")
        {
            itemII.Selected = true;
        }
        DropDownNameSuffix.Items.Add(itemII);
        RadComboBoxItem itemIII = new RadComboBoxItem();
        itemIII.Text = "III";
        if (suffix == "III")
        {
            itemIII.Selected = true;
        }
        DropDownNameSuffix.Items.Add(itemIII);
        RadComboBoxItem itemJr = new RadComboBoxItem();
        itemJr.Text = "Jr.";
        if (suffix == "Jr.")
        {
            itemJr.Selected = true;
        }
        DropDownNameSuffix.Items.Add(itemJr);
        RadComboBoxItem itemSr = new RadComboBoxItem();
        itemSr.Text = "Sr.";
        if (suffix == "Sr.")
        {
            itemSr.Selected = true;
        }
        DropDownNameSuffix.Items.Add(itemSr);
    }

    private void DisplayDropDownNameTitle(string title)
    {

        DropDownNameTitle.Items.Clear();

        // Same rule as for suffix: an unlisted title such as "Rev." leads and is selected,
        // followed by Dr., Miss, Mr., Mrs., Ms., Prof.
        if ((title != null) && (title != "") && (title != "Dr.") && (title != "Miss") &&
                (title != "Mr.") && (title != "Mrs.") && (title != "Ms.") && (title != "Prof."))
        {
            RadComboBoxItem item1 = new RadComboBoxItem();
            item1.Text = title;
            item1.Selected = true;
            DropDownNameTitle.Items.Add(item1);
        }
        else
        {
            RadComboBoxItem item0 = new RadComboBoxItem();
            item0.Text = "";
            if ((title == null) || (title == ""))
            {
                item0.Selected = true;
            }
            DropDownNameTitle.Items.Add(item0);

        }
        // Exactly one item ends up selected, because the leading item and each fixed item are
        // matched on conditions that cannot both hold.
        RadComboBoxItem itemDr = new RadComboBoxItem();
        itemDr.Text = "Dr.";
        if (title == "Dr.")
        {
            itemDr.Selected = true;
        }
        DropDownNameTitle.Items.Add(itemDr);
        RadComboBoxItem itemMiss = new RadComboBoxItem();
        itemMiss.Text = "Miss";
        if (title == "Miss")
        {
            itemMiss.Selected = true;
        }
        DropDownNameTitle.Items.Add(itemMiss);
        RadComboBoxItem itemMr = new RadComboBoxItem();
        itemMr.Text = "Mr.";
        if (title == "Mr.")
        {
            itemMr.Selected = true;
        }
        DropDownNameTitle.Items.Add(itemMr);
        RadComboBoxItem itemMrs = new RadComboBoxItem();
        itemMrs.Text = "Mrs.";
        if (title == "Mrs.")
        {
            itemMrs.Selected = true;
        }
        DropDownNameTitle.Items.Add(itemMrs);
        RadComboBoxItem itemMs = new RadComboBoxItem();
        itemMs.Text = "Ms.";
        if (title == "Ms.")
        {
            itemMs.Selected = true;
        }
        DropDownNameTitle.Items.Add(itemMs);
        RadComboBoxItem itemProf = new RadComboBoxItem();
        itemProf.Text = "Prof.";
        if (title == "Prof.")
        {
            itemProf.Selected = true;
        }
        DropDownNameTitle.Items.Add(itemProf);
       
    }
}
