/*
 * Lists backup schedules from the XML element stored in Context.Items["XDocument"], once Page_Load
 * has sent users without a valid session to the logout page. RadGrid1_NeedDataSource builds a
 * four-column table, and PopulateDataTable fills it with one row for each Schedule element that
 * has an Index, translating day numbers into names. RadGrid1_DataBound then shows only the Day,
 * When and Between columns and selects the row whose Index is 0, passing its ids to sinfo1.
 * Grouping is allowed only by Location or Features.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Data;
using Resources;


public partial class WebAdmin_Schedule_Backup : System.Web.UI.Page
{
    #region Events


    protected void Page_Load(object sender, EventArgs e)
    {
        if ((Session["Login"] == null) || (Session.IsNewSession))
        {
            // The true argument ends the request at the redirect, so the rest of the page does not
            // run for a session that is not logged in.
            Response.Redirect("../Logout.aspx?state=inactive", true);
        }

        Context.Items.Add("XmlRoot", "ScheduleBackup");
        Context.Items.Add("Mode", "uc");
    }


    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        XElement root = (XElement)Context.Items["XDocument"];

        // The count includes Schedule elements that have no Index, which PopulateDataTable skips,
        // so with five elements and one missing its Index, the count is 5 but only 4 rows are
        // built.
        RadGrid1.MasterTableView.VirtualItemCount = root.Elements("Schedule").Count();

        DataTable dt = new DataTable();

        DataColumn dtc = new DataColumn("Index");
        dt.Columns.Add(dtc);

        dtc = new DataColumn("Day");
        dt.Columns.Add(dtc);

        dtc = new DataColumn("When");
        dt.Columns.Add(dtc);

        dtc = new DataColumn("Between");
        dt.Columns.Add(dtc);

        PopulateDataTable(ref dt, root);


        // DataSourceID is cleared because a data-bound control rejects having both DataSourceID
        // and DataSource set.
        RadGrid1.DataSourceID = null;
        RadGrid1.AutoGenerateColumns = false;
        RadGrid1.DataSource = dt;
    }


    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        GridDataItem gditem;

        foreach (GridColumn col in RadGrid1.MasterTableView.Columns)
        {
            // Index stays in the data keys used below even though its column is hidden.
            if ((col.UniqueName != "Day") && (col.UniqueName != "When") && (col.UniqueName != "Between"))
            {
                col.Visible = false;
            }
        }

        // The hidden field is reset on every bind, so it reads "locked" only when the loop below
        // finds a row with Index 0.
        chklocked.Value = "";
        ToolsRelatedEmployee.setFilterText(RadGrid1);
        ToolsRelatedEmployee.SetPostbackItem(RadGrid1);

        foreach (GridDataItem item in RadGrid1.MasterTableView.Items)
        {
            // int.Parse throws if an Index value is not a whole number.
            if (int.Parse(item.GetDataKeyValue("Index").ToString()) == 0)
            {
                gditem = item;
                gditem.ToolTip = Translation.BackupPgLblMsgWhenSchedule;
                RadGrid1.SelectedIndexes.Clear();
                gditem.Selected = true;

                sinfo1.ToolbarID = "stoolmain";
                sinfo1.CurrentID = gditem.ClientID;
                // The index is prefixed with a bar, so Index 0 gives "|0".
                sinfo1.CurrentItemIndex = "|" + gditem.GetDataKeyValue("Index").ToString();
                sinfo1.KeyValues = gditem.GetDataKeyValue("Index").ToString();

                chklocked.Value = "locked";
            }
        }
    }


    protected void RadGrid1_GroupsChanging(object sender, GridGroupsChangingEventArgs e)
    {
        if (e.Action == GridGroupsChangingAction.Group)
        {
            // Only adding a group is checked, so other grouping actions always go through.
            if ((e.GroupCriteria.FieldName != "Location") && (e.GroupCriteria.FieldName != "Features"))
            {
                e.Cancel = true;
            }
        }
    }

    #endregion
    #region Function


    private void PopulateDataTable(ref DataTable dt, XElement root)
    {
        var elements = root.Elements("Schedule");

        foreach (XElement elems in elements)
        {
            // Schedule elements with no Index child produce no row.
            if (Convert.ToInt32(elems.XPathEvaluate("count(Index)")) != 0)
            {
                var elem = elems.XPathSelectElement("Index");

                DataRow dr = dt.NewRow();

                dr["Index"] = elem.Value;
                // The raw day text stays in the row only when the switch below does not match 0 to
                // 6. A missing Day gives an empty string, and Convert.ToInt32 throws on it.
                dr["Day"] = Convert.ToString(elems.XPathEvaluate("string(Day)"));
                
                switch (Convert.ToInt32(elems.XPathEvaluate("string(Day)")))
                {
                    case 0: // Sunday
                        dr["Day"] = Translation.GeneralLblMsgSunday;
                        break;

                    case 1: // Monday 
                        dr["Day"] = Translation.GeneralLblMsgMonday;
                        break;

                    case 2: // Tuesday 
                        dr["Day"] = Translation.GeneralLblMsgTuesday;
                        break;

                    case 3: // Wednesday 
                        dr["Day"] = Translation.GeneralLblMsgWednesday;
                        break;

                    case 4: // Thursday 
                        dr["Day"] = Translation.GeneralLblMsgThursday;
                        break;

                    case 5: // Friday
                        dr["Day"] = Translation.GeneralLblMsgFriday;
                        break;

                    case 6: // Saturday
                        dr["Day"] = Translation.GeneralLblMsgSaturday;
                        break;
                }

                dr["When"] = Convert.ToString(elems.XPathEvaluate("string(When)"));
                dr["Between"] = Convert.ToString(elems.XPathEvaluate("string(Between)"));

                // The comparison is exact and case-sensitive, so only the text "False" adds this
                // Index to EnabledItems.
                if (Convert.ToString(elems.XPathEvaluate("string(Enabled)")) == "False")
                {
                    this.EnabledItems.Add(elem.Value);
                }

                dt.Rows.Add(dr);
            }
        }
    }


    #endregion
}
