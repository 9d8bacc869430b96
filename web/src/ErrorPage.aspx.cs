/*
 * Shows details of the exception that an earlier request left in session under LastError, writing
 * them into the txt control on the first load only. With nothing stored, the control keeps its
 * markup content.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class ErrorPage : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Exception ex = Session["LastError"] as Exception;
            if (ex != null)
            {
                DateTime curTime = DateTime.Now;
                // Times use the server's local clock and current culture. The base exception line
                // gives the stack trace of the innermost exception in the chain.
                string strError = "Error time : " + curTime.ToLongDateString() + ", " + curTime.ToLongTimeString()
                    + "\r\n\r\nError details :\r\n\r\n"
                    + "Error : " + ex.Message + "\r\n"
                    + "Source : " + ex.Source + "\r\n"
                    + "Stack Trace : " + ex.StackTrace + "\r\n"
                    + "Base Exception : " + ex.GetBaseException().StackTrace + "\r\n"
                    + "Target Site : " + ex.TargetSite.ToString();

                txt.Text = strError;
            }
        }
    }
}
