/*
 * Lets a user pair each contact field with a column from an imported file, then passes that
 * pairing on to the import status page. The list of column names read from session under
 * "ListFieldMap" drives every step: it is copied into a hidden field on first load, used for each
 * grid row's mapping, and searched at finish to turn each row's combo choice into a column index.
 * Those indices, in grid row order, are stored in session under "ListMapIndex" before the
 * redirect. The impersonation parameter is passed to every session call and appended to the
 * redirect URL.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Web;
using System.Net.Mail;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Collections.Generic;
using System.Data.SqlClient;
using ICSharpCode.SharpZipLib.Zip;
using TaldaTec.TorlaNor.Config;
public partial class WebMail_ContactImport1 :  WebMail_Page 
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            SetData();
            TransalationTool.Transalate_Grid(this.RadGrid1, GetCurrentCulture());
        }
    }

    private void SetData()
    {
  
        List<string> temp =
    WebMail_Session.GetSessionRefType<List<string>>("ListFieldMap", GetImpersonateParam());
        // With no session list the hidden field keeps whatever value it already has.
        if (temp == null)
        {
            return;
        }
        for (int i = 0; i < temp.Count; i++)
        {
            
            // Each name is appended after a comma, so ["Name","Email"] added to an empty value
            // gives ",Name,Email".
            this.comboHidden.Value += "," + temp[i];
        }
    }


    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        List<WebMail_Contact_Import> listC = new List<WebMail_Contact_Import>();

        List<string> list = WebMail_Contact_Import.GetContactField("ContactMappingFile.xml");

         // A missing session list is replaced by an empty one, so GetMapping still runs once for
         // every contact field.
         List<string> temp =
    WebMail_Session.GetSessionRefType<List<string>>("ListFieldMap", GetImpersonateParam()) == null ?
    new List<string>() : WebMail_Session.GetSessionRefType<List<string>>("ListFieldMap", GetImpersonateParam());

         XmlNode node = WebMail_Contact_Import.GetMapping("ContactMappingFile.xml");

        
        for (int i = 0; i < list.Count; i++)
        {
            string t = WebMail_Contact_Import.GetMapping(node, list[i], temp);

            listC.Add(new WebMail_Contact_Import(list[i], t));
        }

        // Set to the full row count because the whole list is handed to the grid at once.
        RadGrid1.VirtualItemCount = listC.Count;
        RadGrid1.DataSource = listC;
    }
    protected void RadGrid1_ItemDataBound(object sender, GridItemEventArgs e)
    {

        
        if (e.Item is GridDataItem)
        {
           
            RadComboBox cb = e.Item.FindControl("cbcsv") as RadComboBox;
            HiddenField field = e.Item.FindControl("csvFieldHidden") as HiddenField;
           // The row's hidden value is added as the only item here and selected, so the combo
           // starts on that value.
           cb.Items.Add(new RadComboBoxItem(field.Value,field.Value));
           cb.SelectedValue = field.Value;
        }

       
    }

    protected void cmdfinish_Click(object sender, EventArgs e)
    {
        // Indices must be computed from the grid before the session write and redirect, since the
        // status page reads them from session.
        List<int> indexList = GetMappingIndex();
        string url = GetImpersonateParam();
        WebMail_Session.SetSessionRefType<List<int>>("ListMapIndex", indexList, url);

        // Without an impersonation parameter the status page is opened with no query string;
        // otherwise the parameter follows "?".
        if (string.IsNullOrEmpty(url))
        {
            Response.Redirect("ContactImportStatus.aspx");
        }
        else
        {
            Response.Redirect("ContactImportStatus.aspx?" + url);
        }

    }

    private List<int> GetMappingIndex()
    {

        List<int> re = new List<int>();
        List<string> list = WebMail_Session.GetSessionRefType<List<string>>("ListFieldMap", GetImpersonateParam()) == null ?
    new List<string>() : WebMail_Session.GetSessionRefType<List<string>>("ListFieldMap", GetImpersonateParam());


        for (int i = 0; i < RadGrid1.Items.Count; i++)
        {
            RadComboBox ccb = RadGrid1.Items[i].FindControl("cbcsv") as RadComboBox;

            // FindIndex gives -1 when nothing matches, including a row whose combo has neither a
            // value nor text, so the result may hold -1 entries. The selected value wins over
            // typed text, and typed text is trimmed. Both compare ignoring case, so typed " email
            // " matches "Email" at index 1 of ["Name","Email"].
            int index = list.FindIndex(delegate(String v)
            {
                if (!string.IsNullOrEmpty(ccb.SelectedValue))
                {
                    return ccb.SelectedValue.Equals(v, StringComparison.OrdinalIgnoreCase);
                }
                else if (!string.IsNullOrEmpty(ccb.Text))
                {
                    
                    return ccb.Text.Trim().Equals(v, StringComparison.OrdinalIgnoreCase);
                }
                else
                {
                    return false;
                }
               
            });

            re.Add(index);

        }

        return re;
    }

   
}
