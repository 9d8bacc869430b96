/*
 * Loads one contact into a tabbed edit form with personal, home and business views, and chooses
 * what to show from the query string. A message_id finds the contact by sender email and jumps to
 * it. An existing contact id fills the text boxes and hidden name fields from the contacts row. An
 * email parameter either hands off to ContactAdd.aspx or searches message headers, and a c_id is
 * first checked against the folder table. All queries run through the lazily built cm helper and
 * its single getcommand, whose text and parameters are replaced before each use, with results read
 * through the shared dr reader. The two Redirect overloads record contact ids in session and send
 * the browser back to ContactItem.aspx with a rebuilt query string.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using StorageEngineGlobal;
using Telerik;
using Telerik.Web.UI;
using System.Data.OleDb;
using System.Globalization;
using System.Resources;

public partial class WebMail_ContactItem : System.Web.UI.Page
{
    #region Members

    /// <summary>
    /// Read in Page_PreRender; when true a completion toast is shown and the flag is cleared, so it
    /// appears at most once per request.
    /// </summary>
    private bool _showtoast = false;

    /// <summary>
    /// Numbering starts at 1, so edit is 2, delete is 3 and none is 4.
    /// </summary>
    public enum enumAction
    {
        add = 1,
        edit,
        delete,
        none
    }

    #endregion

    #region Constructors

    public WebMail_ContactItem()
    {
    }

    #endregion

    #region Methods

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Convert.ToInt32 throws on a non-numeric string and gives 0 for null; the value is stored
        // in application state, which every session shares.
        string maxsize = Global.GetMaxAttachmentMB(this);

        Application["MAXMB"] = Convert.ToInt32(maxsize);

        // This runs before the authentication check, and reading cm.ContactId here creates the
        // helper. Response.Redirect ends the response, so nothing below runs when the redirect
        // fires.
        if (cm.ContactId != "new" && Request.QueryString["c_id"] == null && Request.QueryString["email"] == null)
        {
            if (this.Session["WebContactId"] != null)
            {
                Redirect();
            }
        }

        // When Global.IsAuthenticated returns false, the whole load, including the dialog wiring
        // at the end, is skipped.
        if (!Global.IsAuthenticated(this))
        {
            return;
        }

        // Data is loaded only on the first request; postbacks rely on view state, and only the
        // email dialog wiring below runs on every request.
        if (!IsPostBack)
        {
            // Tab order follows the views: personal 1, home 2, business 3.
            PageViewPersonal.TabIndex = 1;
            PageViewHome.TabIndex = 2;
            PageViewBusiness.TabIndex = 3;

            // Every query in this load reuses this one command, so each one clears Parameters
            // before adding its own, or stale parameters would be sent.
            this.cm.getcommand = new SqlCommand();

            PageViewPersonal.Focus();

            if (Request.QueryString["message_id"] != null)
            {
                // This branch needs an email parameter next to message_id; without one, ToString
                // on null throws.
                string email = Request.QueryString["email"].ToString();

                MyDataAccess ido = new MyDataAccess();

                this.cm.MessageId = Request.QueryString["message_id"].ToString();
                // The email is compared as given, unlike the UPPER comparison used in the email
                // branch further down.
                string sql =
                    @" SELECT * 
                           FROM CONTACTS 
                           WHERE c_TENANT_ID=@c_TENANT_ID
                            AND c_USER_ID=@c_USER_ID
                            AND c_EMAIL=@c_EMAIL ";

                DataTable tb = ido.GetDataTable("WebMail_ContactItem1", sql, new string[,]
                {
                    {"@c_TENANT_ID",Global.GetTenantId(this)},
                    {"@c_USER_ID",Global.GetUserName(this)},
                    {"@c_EMAIL",email}
                });

                if (tb.Rows.Count > 0)
                {
                    // If several contacts share the email, the first row returned is the one
                    // opened.
                    string contactid = tb.Rows[0]["c_ContactId"].ToString();

                    RadGrid1.Rebind();

                    Redirect(contactid);
                    return;
                }

                // No contact has this email, so a blank new contact form is prepared on the
                // personal tab.
                PageViewHome.Selected = false;
                PageViewBusiness.Selected = false;
                PageViewPersonal.Selected = true;

                SetNewImageProperties();

                RadGrid1.Rebind();

                // Drops the display-as choices built as "<< ", the SettingPgLblSvrName resource
                // text, one of the suffixes Middle, +, - or F, and " >>".
                for (var i = 0; i < cbDisplayAs.Items.Count; i++)
                    if (cbDisplayAs.Items[i].Value == "<< " + this.GetLocalResourceObject("SettingPgLblSvrName") + "Middle" + " >>"
                        || cbDisplayAs.Items[i].Value == "<< " + this.GetLocalResourceObject("SettingPgLblSvrName") + "+" + " >>"
                        || cbDisplayAs.Items[i].Value == "<< " + this.GetLocalResourceObject("SettingPgLblSvrName") + "-" + " >>"
                        || cbDisplayAs.Items[i].Value == "<< " + this.GetLocalResourceObject("SettingPgLblSvrName") + "F" + " >>")
                        cbDisplayAs.Items.RemoveAt(i);

                InitializeUserControls();

                return;
            }

            // Existing contact: the contacts row, the contact's emails and its attachments are
            // read in that order, each time reusing getcommand.
            if (cm.ContactId != "new" && Request.QueryString["c_id"] == null)
            {
                SqlDataReader dr;

                string sql = "";

                sql = " Select * "
                        + " from   contacts "
                        + " where  c_Tenant_Id=@c_Tenant_Id "
                        + "        and c_User_Id=@c_User_Id "
                        + "        and c_ContactId=@c_ContactId ";

                cm.getcommand.CommandText = sql;

                cm.getcommand.Parameters.Clear();

                cm.getcommand.Parameters.Add("@c_Tenant_Id", Global.GetTenantId(this));
                cm.getcommand.Parameters.Add("@c_User_Id", Global.GetUserName(this));
                cm.getcommand.Parameters.Add("@c_ContactId", cm.ContactId);

                try
                {
                    dr = cm.GetDataReader(cm.getcommand);

                    // Every matching row overwrites the controls, so with several rows the last
                    // one shown wins; with none, the fields keep their markup values.
                    while (dr.Read())
                    {
                        // A database NULL comes back as DBNull.Value, whose ToString is empty, so
                        // Category ends up "" in both branches.
                        if (dr["c_Label"] == null)
                        {
                            cm.Category = "";
                        }
                        else
                        {
                            cm.Category = dr["c_Label"].ToString();
                        }

                        txtfullname.Text = dr["c_FullName"].ToString();
                        cbDisplayAs.Text =dr["c_DisplayAs"].ToString();

                        // The name parts go into hidden fields, and only the combined full name is
                        // shown in txtfullname.
                        HiddenNameFirst.Value = dr["c_FirstName"].ToString();
                        HiddenNameTitle.Value = dr["c_Title"].ToString();
                        HiddenNameMiddle.Value = dr["c_MiddleName"].ToString();
                        HiddenNameSuffix.Value = dr["c_Suffix"].ToString();
                        HiddenNameLast.Value = dr["c_LastName"].ToString();

                        txtstreet.Text = dr["c_Street"].ToString();
                        txtpostalcode.Text = dr["c_PostalCode"].ToString();
                        txtcity.Text = dr["c_City"].ToString();
                        txtstate.Text = dr["c_State"].ToString();
                        cbCountry.Text = dr["c_Country"].ToString();

                        txtphonehome.Text = dr["c_PhoneHome"].ToString();
                        txtfaxhome.Text = dr["c_FaxHome"].ToString();
                        txtmobile.Text = dr["c_PhoneMobile"].ToString();
                        txtimaddress.Text = dr["c_ImAddress"].ToString();
                        txtphoneother.Text = dr["c_PhoneOther"].ToString();

                        txtdept.Text = dr["c_Department"].ToString();
                        // The same c_Title column feeds both the hidden name title and the job
                        // title box.
                        txtjobtitle.Text = dr["c_Title"].ToString();
                        txtoffice.Text = dr["c_Office"].ToString();
                        txtcompany.Text = dr["c_Company"].ToString();
                        txtstreetbusiness.Text = dr["c_StreetBusiness"].ToString();
                        txtcitybusiness.Text = dr["c_CityBusiness"].ToString();
                        txtstatebusiness.Text = dr["c_StateBusiness"].ToString();
                        txtpostalcodebusiness.Text = dr["c_PostalCodeBusiness"].ToString();
                        cbCountryBusiness.Text = dr["c_CountryBusiness"].ToString();

                        txtphoneoffice.Text = dr["c_PhoneOffice"].ToString();
                        txtfaxoffice.Text = dr["c_FaxOffice"].ToString();
                        txtpager.Text = dr["c_Pager"].ToString();

                        txtwebsitepersonal.Text = dr["c_WebPersonal"].ToString();
                        txtwebsitebusiness.Text = dr["c_WebBusiness"].ToString();

                        txtnotes.Text = dr["c_Note"].ToString();

                    }
                }
                catch (Exception ex)
                {
                    // Any failure while opening or reading the reader shows a message inside the
                    // grid and stops the load.
                    RadGrid1.Controls.Add(new LiteralControl("Unable to connect to SQL Server."));
                    return;
                }

                // The reader is closed before getcommand is given the next query.
                dr.Close();

                this.cm.getcommand.CommandText = "select * from contactemail where c_TENANT_ID=@c_TENANT_ID and c_USER_ID=@c_USER_ID and c_ContactId=@c_ContactId";

                this.cm.getcommand.Parameters.Clear();

                this.cm.getcommand.Parameters.Add("@c_TENANT_ID", Global.GetTenantId(this));
                this.cm.getcommand.Parameters.Add("@c_USER_ID", Global.GetUserName(this));
                this.cm.getcommand.Parameters.Add("@c_ContactId", this.cm.ContactId);

                // cm was created with RadGrid1, and the grid is rebound while getcommand holds the
                // contactemail query and its parameters.
                RadGrid1.Rebind();

                try
                {
                    this.dr = this.cm.GetDataReader(this.cm.getcommand);

                    if (this.dr.HasRows == true)
                    {
                        this.dr.Read();
                    }
                }
                catch (Exception ex)
                {
                    RadGrid1.Controls.Add(new LiteralControl("Unable to connect to SQL Server."));
                    return;
                }

                this.dr.Close();

                // loaditems reads the attachment rows with the same command and gives a contact
                // still marked "new" a generated id.
                loaditems();

                PageViewHome.Selected = false;
                PageViewBusiness.Selected = false;
                PageViewPersonal.Selected = true;
            }
            else
            {
                // With neither c_id nor email, the page opens as a blank new contact.
                if (Request.QueryString["c_id"] == null && Request.QueryString["email"] == null)
                {
                    PageViewHome.Selected = false;
                    PageViewBusiness.Selected = false;
                    PageViewPersonal.Selected = true;

                    SetNewImageProperties();

                    RadGrid1.Rebind();
                }
                else
                {
                    if (Request.QueryString["email"] != null)
                    {
                        string sql =
                            @" SELECT COUNT(1) " +
                            @" FROM CONTACTEMAIL " +
                            @" WHERE c_TENANT_ID=@c_TENANT_ID " +
                            @"        AND c_USER_ID=@c_USER_ID " +
                            @"        AND UPPER(c_EMAIL)=@c_EMAIL ";

                        // Upper-casing the email matches UPPER(c_EMAIL), so two addresses that
                        // differ only in letter case count as the same.
                        var email = Request.QueryString["email"].ToUpper();

                        var tb=new MyDataAccess().GetDataTable("WebMail_ContactItem2", sql, new string[,]
                        {
                                {"@c_TENANT_ID",Global.GetTenantId(this)},
                                {"@c_USER_ID",Global.GetUserName(this)},
                                {"@c_EMAIL",email}
                        });

                        // A COUNT without GROUP BY returns exactly one row, so Rows[0] is present
                        // even when nothing matches.
                        var totalRecord = Convert.ToInt32(tb.Rows[0][0]);

                        if (totalRecord > 0)
                        {
                            tb = default(DataTable);

                            // Server.Transfer runs ContactAdd.aspx on the server without changing
                            // the browser URL and ends this response. Passing false drops the form
                            // and query string collections.
                            Server.Transfer("ContactAdd.aspx", false);
                        }
                        else
                        {
                            this.txtnotes.Text = "";

                            // UNION removes duplicate rows, so a message whose From and Cc both
                            // hold the address is counted once.
                            sql =
                                        @" Select * " +
                                        @" from   messageheader " +
                                        @" where c_TENANT_ID=@c_TENANT_ID " +
                                              @" and c_USER_ID=@c_USER_ID " +
                                              @" and c_FROM like @c_FROM " +

                                        @" UNION " +

                                        @" Select * " +
                                        @" from   messageheader " +
                                        @" where c_TENANT_ID=@c_TENANT_ID " +
                                              @" and c_USER_ID=@c_USER_ID " +
                                              @" and c_TO like @c_TO " +

                                        @" UNION " +

                                        @" Select * " +
                                        @" from   messageheader " +
                                        @" where c_TENANT_ID=@c_TENANT_ID " +
                                              @" and c_USER_ID=@c_USER_ID " +
                                              @" and c_CC like @c_CC " ;

                            tb = new MyDataAccess().GetDataTable("WebMail_ContactItem3", sql, new string[,] 
                             {
                                 {"@c_TENANT_ID",Global.GetTenantId(this)},
                                 {"@c_USER_ID",Global.GetUserName(this)},
                                 {"@c_FROM","%" + email + "%"},
                                 {"@c_TO","%" + email + "%"},
                                 {"@c_CC","%" + email + "%"},
                             });

                            totalRecord = tb.Rows.Count;

                            tb = default(DataTable);

                            // A match in message headers opens the personal tab with empty name
                            // parts; otherwise a not-found alert is written.
                            if (totalRecord > 0)
                            {
                                PageViewPersonal.Selected = true;

                                RadGrid1.Rebind();

                                SetNewImageProperties(email);
                            }
                            else
                            {
                                this.Message(Resources.Resource.ContactPgLblCurrentEmailNotfound);
                            }
                        }
                    }
                    else
                    {
                        string sql = "";

                        sql = " select c_DisplayName "
                                    + " from   folder "
                                    + " where  c_FolderId=@c_FolderId "
                                    + " and    c_Type=3 ";

                        cm.getcommand.CommandText = sql;

                        cm.getcommand.Parameters.Clear();

                        // The c_id value is looked up as a folder id with c_Type 3.
                        cm.getcommand.Parameters.Add("@c_FolderId", Request.QueryString["c_id"].ToString());

                        // An empty scalar result is treated as deleted data: an alert is shown,
                        // Save is disabled and greyed, and the load returns before view-mode
                        // handling and InitializeUserControls.
                        if (cm.ExecuteScalar(cm.getcommand, "") == "")
                        {
                            this.Message(Resources.Resource.ContactPgLblContactDataDeleted);

                            ((Telerik.Web.UI.RadToolBarButton)this.RadToolBar1.FindItemByValue("Save")).Enabled = false;

                            this.RadToolBar1.FindItemByValue("Save").ImageUrl = @"Images/SaveDisable.png";

                            return;
                        }
                        else
                        {
                            // Only c_Label is read from this row, into cm.Category, and the lookup
                            // uses cm.ContactId rather than c_id.
                            sql =
                            " Select * "
                            + " from   contacts "
                            + " where  c_Tenant_Id=@c_Tenant_Id "
                            + "        and c_User_Id=@c_User_Id "
                            + "        and c_ContactId=@c_ContactId ";

                            cm.getcommand.CommandText = sql;

                            cm.getcommand.Parameters.Clear();

                            cm.getcommand.Parameters.Add("@c_Tenant_Id", Global.GetTenantId(this));
                            cm.getcommand.Parameters.Add("@c_User_Id", Global.GetUserName(this));
                            cm.getcommand.Parameters.Add("@c_ContactId", cm.ContactId);

                            this.dr = this.cm.GetDataReader(this.cm.getcommand);

                            while (this.dr.Read())
                            {
                                this.cm.Category = dr["c_Label"].ToString();
                            }
                            this.dr.Close();
                            this.dr = null;
                        }

                        // Only c_choice "0" opens the personal tab; any other value, including a
                        // missing one or the 1 set by the dialog URL below, opens the home tab.
                        if (Request.QueryString["c_choice"] == "0")
                        {
                            PageViewHome.Selected = false;
                            PageViewBusiness.Selected = false;
                            PageViewPersonal.Selected = true;
                        }
                        else
                        {
                            PageViewBusiness.Selected = false;
                            PageViewPersonal.Selected = false;
                            PageViewHome.Selected = true;
                        }
                    }
                }
            }

            // View mode disables the grid, name and address controls and greys out Save, leaving
            // the other fields enabled.
            if (this.Request.QueryString["action"] == "view")
            {
                this.EnableControls(false);

                ((Telerik.Web.UI.RadToolBarButton)this.RadToolBar1.FindItemByValue("Save")).Enabled = false;

                this.RadToolBar1.FindItemByValue("Save").ImageUrl = @"Images/SaveDisable.png";
            }

            InitializeUserControls();
        }

        // Iframe for Edit Mail. Don't Change
        if (Request.QueryString["email"] != null)
        {
            // When an email parameter is present, this runs on every request, postbacks included.
            // It wires the buttons to client script functions and shows a dialog that loads this
            // page again.
            btnFullName.Attributes.Add("onclick", "OpenWindow();");
            btnWebsite.Attributes.Add("onclick", "OpenWebsite('Personal');");
            btnWebsiteBusiness.Attributes.Add("onclick", "OpenWebsite('Business');");
            btnGetMap.Attributes.Add("onclick", "OpenMap('Home');");
            btnGetMapBusiness.Attributes.Add("onclick", "OpenMap('Business');");
            ContactDialog.VisibleOnPageLoad = true;

            // The email is URL-encoded so characters such as & and + survive. A missing c_id is
            // formatted as an empty string, and the URL always asks for c_choice=1 and edit=1.
            var url = String.Format("ContactItem.aspx?c_id={0}&email={1}&c_choice=1&edit={2}",Request.QueryString["c_id"],HttpUtility.UrlEncode(Request.QueryString["email"]),"1");

            this.ContactDialog.NavigateUrl = url;
        }
    }

    /// <summary>
    /// Covers the grid, the name fields, the home address and the business company, website and
    /// address fields. Phones, faxes, IM address, job details and notes are left as they are.
    /// </summary>
    private void EnableControls(bool flag)
    {
        RadGrid1.Enabled = flag;
        txtfullname.Enabled = flag;
        cbDisplayAs.Enabled = flag;

        txtstreet.Enabled = flag;
        txtcity.Enabled = flag;
        txtstate.Enabled = flag;
        txtpostalcode.Enabled = flag;
        cbCountry.Enabled = flag;

        txtcompany.Enabled = flag;
        txtwebsitebusiness.Enabled = flag;
        txtstreetbusiness.Enabled = flag;
        txtcitybusiness.Enabled = flag;
        txtstatebusiness.Enabled = flag;
        txtpostalcodebusiness.Enabled = flag;
        cbCountryBusiness.Enabled = flag;
    }

    /// <summary>
    /// PreRender runs after the postback event handlers, so a flag set in one of them is still seen
    /// here.
    /// </summary>
    protected void Page_PreRender(object sender, System.EventArgs e)
    {
        if (_showtoast)
        {
            Global.DisplayToastMessage(this, Resources.Resource.ToastMsgActionCompleted);
            _showtoast = false;
        }
    }

    /// <summary>
    /// Reads every attachment row of the current contact. Each name becomes its extension
    /// upper-cased with the invariant culture, so "report.pdf" gives ".PDF".
    /// </summary>
    private void loaditems()
    {
        string sql;

        sql =
            @"SELECT *
	            FROM   contactattachment" +
	              @" WHERE  C_TENANT_ID = @TenantId" +
		             @" AND    C_USER_ID = @UserId" +
            @"   AND    C_CONTACTID=@ContactId ";

        cm.getcommand.CommandText = sql;

        cm.getcommand.Parameters.Clear();

        cm.getcommand.Parameters.Add("@TenantId", Global.GetTenantId(this));

        cm.getcommand.Parameters.Add("@UserId", Global.GetUserName(this));

        cm.getcommand.Parameters.Add("@ContactId", cm.ContactId);

        dr = cm.GetDataReader(cm.getcommand);

        while (dr.Read())
        {
            var s = dr["C_ATTACHMENTNAME"].ToString();

            s = Path.GetExtension(s).ToUpper( CultureInfo.InvariantCulture);
        }
        dr.Close();

        // A contact still marked "new" gets an id from cm.GenerateTransactionId, built from "New"
        // and the string returned by MyDataGlobal.GetSortedString(5).
        if (cm.ContactId == "new")
        {
            var s = MyDataGlobal.GetSortedString(5);

            cm.ContactId = cm.GenerateTransactionId("New", "", s);
        }
    }

    /// <summary>
    /// Runs on every request, before Page_Load.
    /// </summary>
    protected void Page_Init(object sender, System.EventArgs e)
    {
        BuildEmailGridTable();
    }

    /// <summary>
    /// Handles exceptions that reach the page. It hides the grid status bar, shows a message in the
    /// grid and clears the error, so ASP.NET's own error page is not shown.
    /// </summary>
    private void Page_Error(Object sender, EventArgs e)
    {
        Exception exc = Server.GetLastError();

        RadGrid1.ShowStatusBar = false;

        RadGrid1.Controls.Add(new LiteralControl("Unable to connect to SQL Server."));

        // Clear the error from the server
        Server.ClearError();
    }

    /// <summary>
    /// Redirects the page to a different location.
    /// </summary>
    private void Redirect()
    {
        // WebContactId and CurrentContactId always take the current id. ContactId, once set, grows
        // as a pipe-separated list: "A" with current id "B" becomes "A|B".
        if (this.Session["ContactId"] == null)
        {
            this.Session["WebContactId"] = cm.ContactId;
            this.Session["CurrentContactId"] = cm.ContactId;
        }
        else
        {
            var s = Session["ContactId"].ToString();

            this.Session["WebContactId"] = cm.ContactId;
            this.Session["ContactId"] = s + "|" + cm.ContactId;
            this.Session["CurrentContactId"] = cm.ContactId;
        }

        string value = "";

        if (Request.QueryString["action"] != null)
        {
            value = Request.QueryString["action"].ToString();
        }

        int contactChoice = MyConvert.ToInt32(Request.QueryString["c_choice"]);

        string key = MyConvert.ToString(Request.QueryString["key"]);

        // With contact id 42, action view and c_choice 1 this gives
        // "c_id=42&action=view&edit=&c_choice=1"; edit is always empty here.
        string qs = "c_id=" + cm.ContactId + "&action=" + value + "&edit=" + "" + "&c_choice=" + contactChoice;

        if (key != "")
        {
            qs += "&key=" + key;
        }

        // Only when the local ContactTitle resource equals "ME" is the query string passed through
        // Auth.CreateQueryString before redirecting.
        if (Convert.ToString(this.GetLocalResourceObject("ContactTitle")) == "ME")
        {
            qs=Auth.CreateQueryString(qs);
        }

        Response.Redirect("ContactItem.aspx?" + qs);
    }

    /// <summary>
    /// Redirects the specified contact id.
    /// </summary>
    /// <param name="contactId">The contact id.</param>
    private void Redirect(string contactId)
    {
        // Unlike the parameterless overload, this leaves CurrentContactId unchanged and carries
        // only c_id and key, dropping action and c_choice.
        if (this.Session["ContactId"] == null)
        {
            this.Session["WebContactId"] = contactId;
        }
        else
        {
            this.Session["WebContactId"] = contactId;

            this.Session["ContactId"] = this.Session["ContactId"].ToString() + "|" + contactId;
        }

        var qs = "c_id=" + contactId;

        if (Request.QueryString["key"] != null)
        {
            qs += "&key=" + Request.QueryString["key"].ToString();
        }

        if (Convert.ToString(this.GetLocalResourceObject("ContactTitle")) == "ME")
        {
            qs = Auth.CreateQueryString(qs);
        }

        Response.Redirect("ContactItem.aspx?" + qs);
    }

    /// <summary>
    /// Resets the name fields for new contacts.
    /// </summary>
    private void SetNewImageProperties()
    {
        // Delegates with an empty email.
        SetNewImageProperties("");
    }

    private void SetNewImageProperties(String email)
    {
        // Makes the name controls editable, empties every hidden name part and puts focus on the
        // full name box.
        txtfullname.Enabled = true;
        cbDisplayAs.Enabled = true;
        HiddenNameFirst.Value = "";
        HiddenNameLast.Value = "";
        HiddenNameMiddle.Value = "";
        HiddenNameSuffix.Value = "";
        HiddenNameTitle.Value = "";
        txtfullname.Focus();
    }

    private void BuildEmailGridTable()
    {
        // Builds a one-column table whose string column is named StringValue.
        DataTable dt = new DataTable();
        DataColumn stringValue;

        stringValue = new DataColumn();
        stringValue.DataType = Type.GetType("System.String");
        stringValue.ColumnName = "StringValue";
        dt.Columns.Add(stringValue);
    }

    private string ResourceString(string key)
    {
        string s;

        // GetLocalResourceObject returns null for an unknown key, so ToString then throws
        // NullReferenceException.
        s = GetLocalResourceObject(key).ToString();

        return s;
    }

    private void Message(string msg)
    {
        // The script tag is written straight into the response output, ahead of the page markup,
        // with the message placed inside double quotes.
        Response.Write("<script language='JavaScript'> alert(\"" + msg + "\");</script>");
    }

    /// <summary>
    /// Determines whether [is valid date] [the specified value].
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns></returns>
    private bool IsValidDate(string value)
    {
        // Any exception from DateTime.Parse gives false, including the ArgumentNullException for
        // null, so "abc" returns false. Parsing uses the current culture.
        bool result = true;
        DateTime tempDate;

        try
        {
            tempDate = DateTime.Parse(value);
        }
        catch
        {
            result = false;
        }

        return result;
    }

    #endregion

    #region Declarations

    private IbaseGlobal _ibase;

    private DataRow _email;

    private MyDataAccess _ido;

    private DataRow _r;

    private DataTable _t;

    /// <summary>
    /// The single reader shared by Page_Load and loaditems through the dr property; each query
    /// opens a new reader here, so the previous one has to be closed first.
    /// </summary>
    private SqlDataReader _dr;

    private SqlDataReader dr
    {
        get { return _dr; }
        set { _dr = value; }
    }

    /// <summary>
    /// Created on first use with RadGrid1 and a new DatabaseConfig, then given this page through
    /// SetHelperFactory. A page object serves one request, so the helper and its getcommand last
    /// one request.
    /// </summary>
    private IbaseGlobal cm
    {
        get
        {
            if (null == _ibase)
            {
                _ibase = new IbaseGlobal(this.RadGrid1, new StorageEngineGlobal.DatabaseConfig());
                _ibase.SetHelperFactory(this);
            }

            return _ibase;
        }
    }

    #endregion
}
