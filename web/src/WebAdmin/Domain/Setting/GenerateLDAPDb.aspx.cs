/*
 * Page with the buttons and labels of an LDAP database generation dialog; its server code does no
 * work on load and only exposes the domain taken from the query string.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Telerik.Web.UI;
using TaldaTec.TorlaNor.MessageRules;
using System.Data.SqlClient;

   public class WebAdmin_Domain_Setting_GenerateLDAPDb : CommonPage, System.Web.SessionState.IRequiresSessionState
    {
        protected RadScriptBlock RadScriptBlock1;
        protected RadScriptManager scm;
        protected RadStyleSheetManager RadStyleSheetManager1;
        protected RadFormDecorator RadFormDecorator1;
        protected HtmlGenericControl lblchkgen2;
        protected HtmlGenericControl lblchkgen1;
        protected HtmlGenericControl lblchkgen3;
        protected HtmlInputButton cmdgen;
        protected HtmlInputButton cmdcancel;
        protected RadAjaxManager RadAjaxManager1;
        protected RadWindowManager Singleton;
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
           

        }  

        /// <summary>
        /// Returns the domain query parameter as given, or null when the request has none.
        /// </summary>
        protected string GetDomain()
        {
            return Request.QueryString["domain"];
        }

    }
