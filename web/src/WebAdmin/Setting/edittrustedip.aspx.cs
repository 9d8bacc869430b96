/*
 * Edits one entry of the trusted IP list kept in session. The first load stores the ip query value
 * in view state, so postbacks still know which entry was opened, and shows it in the text box.
 * Saving finds that entry by its original value and rejects the new text if another entry already
 * matches it. Otherwise it replaces the entry and tells the client by script to close and rebind,
 * or to show the error.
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

public partial class WebAdmin_Setting_EditTrustedIP : CommonPage
{
    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string ip = Request.QueryString["ip"];
            // The text box may change before saving, and view state keeps the original value so
            // the entry can still be found.
            this.ViewState["ip"] = ip;

            SetData();
        }
    }

    private void SetData()
    {
        if (this.ViewState["ip"] == null || this.Session["TrustedIPs"] == null) return;

        try
        {
            txtip.Text = this.ViewState["ip"].ToString();
        }
        catch (Exception) { return; }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {
        if (this.ViewState["ip"] == null || this.Session["TrustedIPs"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ErrMsgUpdatedFailed + "');");
            return;
        }

        try
        {
            List<string> tmp = this.Session["TrustedIPs"] as List<string>;
            string ip = this.ViewState["ip"].ToString();
            //查找指定者
            int index = tmp.FindIndex(new Predicate<string>((string e) =>
            {
                if (e == null) return false;
                if (e.Contains("-") && ip.Contains("-"))
                {
                    string[] e_ = e.Split(new char[] { '-' });
                    string[] ip_ = ip.Split(new char[] { '-' });
                    // A value with two or more dashes splits into more than two parts and so
                    // matches nothing.
                    if (e_ != null && e_.Length == 2 && ip_ != null && ip_.Length == 2 && e_[0].Trim() == ip_[0].Trim() && e_[1].Trim() == ip_[1].Trim())
                        return true;
                }
                else
                    return e.Trim() == ip.Trim();
                return false;
            }));
            if (index < 0) throw new Exception(Resources.Translation.ExceptionTrustedIpNotFound);
            //更换条目
            if (ip.Trim() != txtip.Text.Trim())
            {
                //当且仅当当前编辑的条目与待更新的值不相同时查找相同条目
                if (tmp.Exists(new Predicate<string>((string e) =>
                {
                    // This duplicate check runs only when the trimmed text changed, because the
                    // edited entry always matches its own unchanged value.
                    if (e == null) return false;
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
                })))
                    throw new Exception(Resources.Translation.ExceptionTrustedIPAlreadyExists);
            }
            // The entry is replaced at the found index, so list order is kept.
            tmp[index] = txtip.Text.Trim();
            Session["TrustedIP"] = tmp;
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
    #endregion
}
