/*
 * Code-behind for the personal-info edit page. It declares the control fields that the page
 * builder assigns, and moves four fields of the first tblUsersInfo row in the session dataset
 * DSUserInfo to and from the text boxes. An AJAX request with the argument Save copies the boxes
 * into that row, sends the dataset to WSUserLic.UserInfoUpdate, and replaces the session dataset
 * with the value returned by SetSession.
 */
using System;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class WebAdmin_User_EditPersonalInfo : System.Web.UI.Page
{
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadToolBar stoolmain;
    protected TextBox txtimaddr;
    protected TextBox txtmobile;
    protected TextBox txtphone;
    protected TextBox txtnotes;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
		try
        {   
            // Any argument other than Save matches no case and does nothing.
            switch (e.Argument)
            {
                case "Save":
                {
					SavePersonalinfo();
                }
                break;
            }
        }
        catch (Exception ex)
        {
            // Any exception, including an empty tblUsersInfo, is logged and its message passed to
            // SetErrPage.
            _LogUti.LogErr(ex);
			SetErrPage(ex.Message);
        }
	}

	protected void SetInfo()
    {
		// Rows[0] throws if the table is empty. ToString turns a DBNull column into an empty
		// string.
		DataRow drRPersonalinfo = SessionGet.DSUserInfo.Tables["tblUsersInfo"].Rows[0];
		txtimaddr.Text = drRPersonalinfo["imaddr"].ToString();
		txtmobile.Text = drRPersonalinfo["mobile"].ToString();
		txtphone.Text = drRPersonalinfo["phone"].ToString();
		txtnotes.Text = drRPersonalinfo["notes"].ToString();
	}
	
	protected void SavePersonalinfo()
	{
		DataRow drRPersonalinfo = SessionGet.DSUserInfo.Tables["tblUsersInfo"].Rows[0];
		drRPersonalinfo["imaddr"] = txtimaddr.Text;
		drRPersonalinfo["mobile"] = txtmobile.Text;
		drRPersonalinfo["phone"] = txtphone.Text;
		drRPersonalinfo["notes"] = txtnotes.Text;
		WSUserLic clsWSUserLic = new WSUserLic();
		clsWSUserLic.UserInfoUpdate(SessionGet.DSUserInfo);
		// The session copy is replaced with the value SetSession returns, cast to DataSet.
		SessionGet.DSUserInfo = (DataSet)clsWSUserLic.SetSession();
		SetDefaultPage("User Info Saved");
    }
}
