/*
 * Builds a field-mapping grid for importing domain users and saves the chosen mapping in the
 * session. Each grid row pairs a target field listed by UserMapping.xml with the field name that
 * GetMapping returns from the session list "ListFieldMap_DomainUser". On first load the grid is
 * translated and the session names are joined into a hidden field. Finish turns each row's choice
 * into an index into that same session list, stores the indexes in the session, then redirects to
 * the status page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

public partial class WebAdmin_ImportUser1 : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
            SetData();
        }
    }

    private void SetData()
    {
        List<string> listFieldMap = Session["ListFieldMap_DomainUser"] as List<string>;
        if (listFieldMap == null)
        {
            return;
        }
        for (int i = 0; i < listFieldMap.Count; i++)
        {
            // Each name gets a leading comma, so ["Name","Mail"] appended to an empty value gives
            // ",Name,Mail".
            comboHidden.Value += "," + listFieldMap[i];
        }
    }

    protected void RadGrid1_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        List<WebMail_Contact_Import> lstContactImport = new List<WebMail_Contact_Import>();
        List<string> LstContactFieldImport = WebMail_Contact_Import.GetContactField("UserMapping.xml");
        List<string> listFieldMap = ((Session["ListFieldMap_DomainUser"] == null) ? (new List<string>()) : Session["ListFieldMap_DomainUser"] as List<string>);
        XmlNode xn = WebMail_Contact_Import.GetMapping("UserMapping.xml");
        for (int i = 0; i < LstContactFieldImport.Count; i++)
        {
            // Each row keeps the target field alongside whatever GetMapping returns for it from xn
            // and the session list.
            string csvField = WebMail_Contact_Import.GetMapping(xn, LstContactFieldImport[i], listFieldMap);
            lstContactImport.Add(new WebMail_Contact_Import(LstContactFieldImport[i], csvField));
        }
        RadGrid1.VirtualItemCount = lstContactImport.Count;
        RadGrid1.DataSource = lstContactImport;
    }

    protected void RadGrid1_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
    {
        if (e.Item is Telerik.Web.UI.GridDataItem)
        {
            Telerik.Web.UI.RadComboBox cb = e.Item.FindControl("cbcsv") as Telerik.Web.UI.RadComboBox;
            HiddenField cbHidden = e.Item.FindControl("csvFieldHidden") as HiddenField;
            // The combo box is seeded with one item whose text and value are the row's mapped
            // name, and that item is selected, so the row starts out showing the mapping.
            Telerik.Web.UI.RadComboBoxItem item = new Telerik.Web.UI.RadComboBoxItem(cbHidden.Value, cbHidden.Value);
            cb.Items.Add(item);
            cb.SelectedValue = cbHidden.Value;
        }
    }

    protected void cmdfinish_Click(object sender, EventArgs e)
    {
        List<int> lstIndex = GetMappingIndex();
        // The list holds one index per grid row, in row order.
        Session["ListMapIndex_DomainUser"] = lstIndex;
        Response.Redirect("ImportUserStatus.aspx?" + GetQueryString());
    }

    private List<int> GetMappingIndex()
    {
        List<int> index = new List<int>();
        List<string> listFieldMap = ((Session["ListFieldMap_DomainUser"] == null) ? (new List<string>()) : Session["ListFieldMap_DomainUser"] as List<string>);
        for (int k = 0; k < RadGrid1.Items.Count; k++)
        {
            Telerik.Web.UI.RadComboBox cbImportField = RadGrid1.Items[k].FindControl("cbcsv") as Telerik.Web.UI.RadComboBox;
            // A blank row is stored as -1, the same value FindIndex gives when nothing matches.
            if (cbImportField.Text.Trim() == "")
            {
                index.Add(-1);
                continue;
            }
            // A non-empty SelectedValue is matched case-insensitively, otherwise the trimmed text
            // is. For example, "email" against ["Name","Mail","Email"] gives 2.
            int j =
                listFieldMap.FindIndex(
                                     v =>
                                     !string.IsNullOrEmpty(cbImportField.SelectedValue)
                                         ? cbImportField.SelectedValue.Equals(v, StringComparison.OrdinalIgnoreCase)
                                         : (!string.IsNullOrEmpty(cbImportField.Text) &&
                                            cbImportField.Text.Trim().Equals(v, StringComparison.OrdinalIgnoreCase)));
            index.Add(j);
        }
        return index;
    }
    private string GetQueryString()
    {
        string strDomain = Request.QueryString["domain"];
        if (!string.IsNullOrEmpty(strDomain))
            return string.Format("domain={0}", strDomain);
        // With no domain, this returns null and the redirect URL ends with a bare "?".
        return null;
    }
}
