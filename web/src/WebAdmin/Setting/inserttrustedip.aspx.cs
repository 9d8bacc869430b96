/*
 * Adds one entry to the trusted IP list kept in session. Saving rejects the text when an entry
 * already matches it and otherwise appends the trimmed text. It then tells the client by script to
 * close and rebind towards the new entry, or to show the error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using TaldaTec.TorlaNor.Config;
using System.Resources;
using System.Xml.XPath;

public partial class WebAdmin_Setting_InsertTrustedIP : CommonPage
{
    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {
        try
        {
            // The list must already be in session when this dialog saves; otherwise the save fails
            // with an add-failed message.
            if (this.Session["TrustedIPs"] == null) throw new Exception(Resources.Translation.ErrMsgSvrAddedFailed);
            List<string> ipdata = this.Session["TrustedIPs"] as List<string>;
            //插入预处理
            List<string> cmp = ipdata.FindAll(new Predicate<string>((string e) =>
            {
                if (e == null) return false;
                // This is the same match rule as editing: two dashed values compare part by part
                // after trimming, and otherwise the whole trimmed strings are compared.
                if (e.Contains("-") && txtip.Text.Contains("-"))
                {
                    string[] e_ = e.Split(new char[] { '-' });
                    string[] txtip_ = txtip.Text.Split(new char[] { '-' });
                    if (e_ != null && e_.Length == 2 && txtip_ != null && txtip_.Length == 2 && e_[0].Trim() == txtip_[0].Trim() && e_[1].Trim() == txtip_[1].Trim())
                        return true;
                }
                else
                    return e.Trim() == txtip.Text.Trim();
                return false;
            }));
            if (cmp != null && cmp.Count > 0)
                throw new Exception(Resources.Translation.ExceptionTrustedIPAlreadyExists);
            // New entries go to the end of the list.
            ipdata.Add(txtip.Text.Trim());
            Session["TrustedIPs"] = ipdata;
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
        }
        catch (Exception ex)
        {
            // Messages thrown above, such as the duplicate message, reach the client through
            // ShowError after FormatMessage.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
    #endregion
}
