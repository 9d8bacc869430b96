/*
 * Builds the contact picker window of the web mail client. It loads a user's contacts from a
 * storage folder, an external contact service and an XML person list into one "List" table, binds
 * that table to a Telerik grid, and shows the mailbox quota as a coloured message. The grid's
 * NeedDataSource handler chooses a plain load or a search load from a session search term and the
 * LinkSearch flag. Search paths reload through PopulateContacts and then narrow the rows with
 * DataTable.Select or the mFilter list. The ds field, replaced on each load, carries rows between
 * methods, and most loads rebuild the shared global::Singleton.Sesscontvec, which freenow
 * releases.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using WebMail;
using WebMail.Classes;
using System.Collections.Generic;
using System.Drawing;

using StorageEngineApi;
using SharpMimeTools;

using SMTP;
using SimpleDB;
using Telerik.Web.UI;
using Telerik.Web.UI.Widgets;

using System.Text;
using SMTP.lib;
using Microsoft.SqlServer.Server;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using muxServices;

    public partial class WebMail_ContactWindow : BasePage
    {
        /// <summary>
        /// Within this file it is only set to null, in freenow.
        /// </summary>
        String mPhoto9Case1;
        String sSql;
        /// <summary>
        /// Holds the DataSet last returned by the quota check in Page_Load or the Ajax refresh; its
        /// "QUOTA" table's first row supplies every quota value.
        /// </summary>
        DataSet myDs;
        /// <summary>
        /// Raw QuotaRemaining value before the division by 1024 that produces the figure shown to
        /// the user.
        /// </summary>
        Int64 sRemainingQuotaB;

        /// <summary>
        /// The theme is chosen in PreInit because ASP.NET only accepts a Page.Theme change before
        /// initialisation; setting it in Page_Load would throw.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            String defaultTheme;
            defaultTheme = global::Singleton.DefaultTheme;
            // Swaps the "Web20" part of the shared default theme name for "Default", so "Web20"
            // becomes "Default" and any other name passes through unchanged.
            defaultTheme = defaultTheme.Replace("Web20", "Default");

            Page.Theme = defaultTheme;
        }

        public string strMyPageName()
        {
            return "ContactWindow";
        }

        /// <summary>
        /// Releases per-page resources. Locks tracked by the shared contact vector are released
        /// first, while the vector still exists, and only then is the vector cleared and dropped,
        /// so the next load starts from a new one.
        /// </summary>
        protected override void freenow(Boolean bDisposing)
        {
            try
            {
                global::Singleton.RemoveLocks(global::Singleton.Sesscontvec);

                if (global::Singleton.Sesscontvec != null)
                {
                    global::Singleton.Sesscontvec.Clear();
                    global::Singleton.Sesscontvec = null;
                }                  

                if (LinkSearch != null)
                {
                    LinkSearch = null;
                }

                if (txtnodeval.Value != null)
                    txtnodeval.Value = null;    

                
                // Binding an empty string leaves the grid with no rows before the controls below
                // are disposed.
                if (RadGrid1 != null)
                {
                    RadGrid1.DataSource = string.Empty;
                    
                    RadGrid1.DataBind();
                }
               

                if (RadAjaxManager1 != null)
                    RadAjaxManager1.Dispose();

                if (scm != null)
                    scm.Dispose();

                if (mPhoto9Case1 != null)
                    mPhoto9Case1 = null;

                if (sSql != null)
                    sSql = null;

                if (myDs != null)
                    myDs = null;

                if (stoolmain != null)
                    stoolmain.Dispose();

                // Forces a full garbage collection after the references above are dropped; the
                // empty catch below means a failure in any step ends the clean-up quietly instead
                // of failing the request.
                GC.Collect();
               

            }
            catch
            {

            }
        }

        /// <summary>
        /// All work runs only on the first request; postbacks and Ajax calls rely on the grid's
        /// NeedDataSource and the Ajax refresh handler instead.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
           
      
            if (!IsPostBack)
            {

                int sRemainingQuota;
                int sQuotaLimit;
                int sQuotaUsed;
                int inQuotaUse;

                Rectangle rec = global::Singleton.Recc;

                // Tells the browser to resize the window to the shared rectangle's size; the grid
                // gets that height minus 160, so a 700-unit rectangle gives a 540-unit grid.
                ClientScript.RegisterStartupScript(this.GetType(), "SizeToFit",
                    "ResizeContactWindow(" + rec.Width.ToString() + "," + rec.Height.ToString() + ");", true);
                RadGrid1.Height = new Unit(rec.Height - 160);
                          
                  
                
                try
                {
                    
                    mUserLanguageNumber = Convert.ToInt16(Session["LANGID"]);
                    
                    
                    // Any failure from here on, such as a missing QUOTA table or a value int.Parse
                    // cannot read, falls to the catch, which hides the quota link.
                    myDs = global::Singleton.ExchangeMailbox.CheckMailboxQuota(Convert.ToString(CurrentUser.Id));
                    sRemainingQuotaB = int.Parse(myDs.Tables["QUOTA"].Rows[0]["QuotaRemaining"].ToString());
                    
                    // Integer division by 1024 drops the remainder: a QuotaRemaining of 5000
                    // displays as 4.
                    sRemainingQuota = int.Parse(myDs.Tables["QUOTA"].Rows[0]["QuotaRemaining"].ToString()) / 1024;
                    sQuotaLimit = int.Parse(myDs.Tables["QUOTA"].Rows[0]["QuotaLimit"].ToString());
                    sQuotaUsed = int.Parse(myDs.Tables["QUOTA"].Rows[0]["QuotaUsed"].ToString());
                    inQuotaUse = int.Parse(myDs.Tables["QUOTA"].Rows[0]["InQuotaUse"].ToString());
                    
                    // Resets the stored display count before the toolbar text is first written;
                    // the grid has not been filled yet at this point.
                    ViewState["NoContacts"] = "0";
                    UpdateNoOfContact(RadGrid1.MasterTableView.Items.Count - 1, Convert.ToInt16(ViewState["NoContacts"]));

                       
                    String snippet;
                    // The localised template carries placeholders: ###1 becomes the user's full
                    // name, ###3 the remaining quota and ###5 the limit, both divided by 1024 and
                    // formatted with thousands separators.
                    snippet = Convert.ToString(GetLocalResourceObject("Property_Snippets_Success.Text"));
                    snippet = snippet.Replace("###1", CurrentUser.ForeName + " " + CurrentUser.LastName);
                    snippet = snippet.Replace("###3", sRemainingQuota.ToString("#,0"));
                    snippet = snippet.Replace("###5", (sQuotaLimit / 1024).ToString("#,0"));

                    // range for quota 0%-69%
                    // 70%-89%
                    // 90%-100%
                    if (sQuotaLimit == 0) {
                        refreshlink.ForeColor = System.Drawing.ColorTranslator.FromHtml("#40A84E");
                        refreshlink.Text = snippet;
                    }
                    else {
                        // When PercentQuotaUsed is DBNull, none of the branches below run, so
                        // neither colour nor text is set on the link.
                        if (!Convert.IsDBNull(myDs.Tables["QUOTA"].Rows[0]["PercentQuotaUsed"]))
                        {

                            Int64 varQuotaLimit;
                            Int64 varQuotaUsed;

                            // Only a WarningQuota value whose text is exactly "False" forces the
                            // plain green message; any other text goes on to the percentage test.
                            if (myDs.Tables["QUOTA"].Rows[0]["WarningQuota"].ToString() == "False")
                            {
                                refreshlink.ForeColor = System.Drawing.ColorTranslator.FromHtml("#40A84E");
                                refreshlink.Text = snippet;
                            }
                            else
                            {
                                varQuotaLimit = Convert.ToInt64(myDs.Tables["QUOTA"].Rows[0]["QuotaLimit"]);
                                // Usage counts both QuotaUsed and InQuotaUse, so 600 used plus 150
                                // in use against a limit of 1000 counts as 750.
                                varQuotaUsed = Convert.ToInt64(myDs.Tables["QUOTA"].Rows[0]["inQuotaUse"]) +
                                               Convert.ToInt64(myDs.Tables["QUOTA"].Rows[0]["QuotaUsed"]);

                                Decimal pq;
                                // The division is done on Int64 before the result becomes a
                                // Decimal, so the fraction is cut off: 100 × 899 / 1000 gives 89,
                                // not 89.9.
                                if (varQuotaLimit != 0)
                                    pq = (100 * varQuotaUsed / varQuotaLimit);
                                else
                                    pq = 0;

                                // Below 70 gives green text; 90 or more and 70 to 89 both give red
                                // text on yellow, each with its own localised warning appended.
                                // With the 750 of 1000 example, 75 selects the 70 to 89 warning.
                                if (pq < 70)
                                {
                                    refreshlink.ForeColor = System.Drawing.ColorTranslator.FromHtml("#40A84E");
                                    refreshlink.Text = snippet;
                                }
                                else if (pq >= 90)
                                {
                                    refreshlink.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFF00");
                                    refreshlink.ForeColor = System.Drawing.Color.Red;
                                    refreshlink.Text = snippet + Convert.ToString(GetLocalResourceObject("Property_Snippets1_Success90_100.Text"));
                                }
                                else if (pq < 90)
                                {
                                    refreshlink.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFF00");
                                    refreshlink.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FF0000");
                                    refreshlink.Text = snippet + Convert.ToString(GetLocalResourceObject("Property_Snippets1_Success70_89.Text"));
                                }

                            }
                        }
                    }

                  
                }
                catch (Exception exSnippet)
                {
                    refreshlink.Visible = false;
                }
           }
        }

        /// <summary>
        /// Triggered from the client with an argument containing "Refresh_gv1". The grid is rebound
        /// first, which raises NeedDataSource, and then the quota message is recomputed the same
        /// way as on first load.
        /// </summary>
        protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
        {
            if (e.Argument.IndexOf("Refresh_gv1") >= 0)
            {
                RadGrid1.Rebind();
                int sRemainingQuota;
                int sQuotaLimit;
                int sQuotaUsed;
                int inQuotaUse;
                Int64 varQuotaLimit;
                Int64 varQuotaUsed;

                try
                {
                    myDs = global::Singleton.ExchangeMailbox.CheckMailboxQuota(Convert.ToString(CurrentUser.Id));
                    sRemainingQuotaB = int.Parse(myDs.Tables["QUOTA"].Rows[0]["QuotaRemaining"].ToString());
                    sRemainingQuota = int.Parse(myDs.Tables["QUOTA"].Rows[0]["QuotaRemaining"].ToString()) / 1024;
                    sQuotaLimit = int.Parse(myDs.Tables["QUOTA"].Rows[0]["QuotaLimit"].ToString());
                    sQuotaUsed = int.Parse(myDs.Tables["QUOTA"].Rows[0]["QuotaUsed"].ToString());
                    inQuotaUse = int.Parse(myDs.Tables["QUOTA"].Rows[0]["InQuotaUse"].ToString());


                    String snippet;
                    snippet = Convert.ToString(GetLocalResourceObject("Property_Snippets_Success.Text"));

                    snippet = snippet.Replace("###1", CurrentUser.ForeName + " " + CurrentUser.LastName);
                    snippet = snippet.Replace("###3", sRemainingQuota.ToString("#,0"));
                    snippet = snippet.Replace("###5", (sQuotaLimit / 1024).ToString("#,0"));
                    
                    // Unlike Page_Load, the percentage here is always computed from the parsed
                    // integers; the WarningQuota and PercentQuotaUsed columns are not consulted.
                    varQuotaLimit = Convert.ToInt64(sQuotaLimit);
                    varQuotaUsed = Convert.ToInt64(inQuotaUse) + Convert.ToInt64(sQuotaUsed);

                    Decimal PercentQuotaUsed;
                    if (varQuotaLimit!=0 )
                        PercentQuotaUsed = (100 * varQuotaUsed / varQuotaLimit);
                    else
                        PercentQuotaUsed = 0;

                    // range for quota 0%-69%
                    // 70%-89%
                    // 90%-100%

                    if (PercentQuotaUsed < 70 || varQuotaLimit == 0)
                    {
                        refreshlink.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                        refreshlink.ForeColor = System.Drawing.ColorTranslator.FromHtml("#40A84E");
                        refreshlink.Text = snippet;
                    }
                    else if (PercentQuotaUsed >= 90)
                    {
                        refreshlink.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFF00");
                        refreshlink.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FF0000");
                        refreshlink.Text = snippet + Convert.ToString(GetLocalResourceObject("Property_Snippets1_Success90_100.Text"));
                    }
                    else if (PercentQuotaUsed < 90)
                    {
                        refreshlink.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFF00");
                        refreshlink.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FF0000");
                        refreshlink.Text = snippet + Convert.ToString(GetLocalResourceObject("Property_Snippets1_Success70_89.Text"));
                    }

                }
                catch (Exception exSnippet)
                {
                    refreshlink.Visible = false;
                }


            }
        }


        /// <summary>
        /// Search mode is on when the session holds a search term or LinkSearch is "Do"; otherwise
        /// LinkSearch is reset to "No". An empty grid, as on the first bind, passes "1" to the
        /// search loader, which enables the selection and scrolling logic there.
        /// </summary>
        protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            if (System.Web.HttpContext.Current.Session["srch_contacts"] != null
                || LinkSearch == "Do")
            {
                ViewState["srchcontact"] = "ON";
            } else {

                ViewState["srchcontact"] = "OFF";
                LinkSearch = "No";

            }

            if (ViewState["srchcontact"].ToString() == "ON")
            {
                if (RadGrid1.MasterTableView.Items.Count == 0)
                {
                    PopulateContacts_search("1");
                }
                else
                {
                    
                        PopulateContacts_search("0");
                    
                    
                }
            }
            else
            {
                if (RadGrid1.MasterTableView.Items.Count == 0)
                {
                    PopulateContacts();
                }
                else
                {
                    // Once the grid has items, every rebind still reloads the contacts, because
                    // the data source is not kept between requests.
                    PopulateContacts();

                }
            }
            

            

        }

        /// <summary>
        /// Returns an empty string for every value of o; o must not be null, because ToString is
        /// called on it.
        /// </summary>
        protected string GetPic(object o)
        {
            if (o.ToString() == "NO")
            {
                return "";
            }
            return "";
        }
        
            
        /// <summary>
        /// Loads every contact for the folder named by the "id" query value, or for the user's
        /// personal root folder when that value is missing or empty. It also records the chosen
        /// folder in the hidden fields that SearchCommandContact reads later.
        /// </summary>
        protected void PopulateContacts()
        {
            int i;
            String mEmailAddress;
            String mCommonName;
            String mUID;
            Generalfx gFunctions;
            String mNodeFolder;

            try
            {
                RadGrid1.UseContextMenus = true;
                // Get Table
                gFunctions = new Generalfx();
                gFunctions.UpdateLastMailAccess(CurrentUser.UID);
                // Replacing ds discards rows from any earlier load; the folder query and the
                // external contact read below both add into this new DataSet.
                ds = new DataSet();

                try
                {
                    String mRootFolder;
                    mRootFolder = global::Singleton.ApiSettings.CurrentUser.PersonalFolders.Attribute("nodeid").Value;
                    
                    
                    mNodeFolder = Convert.ToString(Request.QueryString["id"]);
                    if (mNodeFolder == null || mNodeFolder == "")
                        mNodeFolder = mRootFolder;


                    txtnodeval.Value = mNodeFolder;

                    txtnodecat.Value = "System";
                    txtnodegpname.Value = mNodeFolder;
                    
                    // The first argument tells the query whether the root folder is being read;
                    // the returned number is not used.
                    Int64 micros = global::Singleton.QueryFolderContact((mNodeFolder == mRootFolder), ref ds, mNodeFolder);

                    global::Singleton.ServiceContact.readContact("ExtContacts", ds);
                    if (ViewState["NoContacts"] == null)
                        ViewState["NoContacts"] = "0";
                
                }
                catch (Exception exOutside)
                {
                    
                }
                

                int count;
                // When no "List" table came back, Tables["List"] is null and reading Rows throws.
                // The catch then creates an empty table with five string columns, Department last.
                try
                {
                    count = ds.Tables["List"].Rows.Count;
                }
                catch (Exception)
                {
                    ds.Tables.Add("List");
                    ds.Tables["List"].Columns.Add("DisplayName", typeof (string));
                    ds.Tables["List"].Columns.Add("EmailAddress", typeof (string));
                    ds.Tables["List"].Columns.Add("UID", typeof (string));
                    ds.Tables["List"].Columns.Add("IsContact", typeof (string));
                    ds.Tables["List"].Columns.Add("Department", typeof (string));

                }

                XmlNode n;
                Int32 icount;
                // Each Person node adds one row. Nodes with a Department child fill all five
                // columns, and nodes without one leave the fifth column unset. Name, Email, UID
                // and IsContact must all be present, or SelectSingleNode returns null and the
                // outer catch ends the load.
                icount = GetContactList().SelectNodes("//Person").Count;
                XmlNodeList nl;
                nl = GetContactList().SelectNodes("//Person");
                
                for (i = 0; i <= icount - 1; i++)
                {
                    n = nl[i];
                    
                    if (n.SelectSingleNode("Department") != null)
                    {
                        ds.Tables["List"].Rows.Add(
                            n.SelectSingleNode("Name").InnerText,
                            n.SelectSingleNode("Email").InnerText,
                            n.SelectSingleNode("UID").InnerText,
                            n.SelectSingleNode("IsContact").InnerText,
                            n.SelectSingleNode("Department").InnerText
                            );
                    } else {
                        ds.Tables["List"].Rows.Add(
                            n.SelectSingleNode("Name").InnerText,
                            n.SelectSingleNode("Email").InnerText,
                            n.SelectSingleNode("UID").InnerText,
                            n.SelectSingleNode("IsContact").InnerText                         
                            );
                    }

                } 


                // With a search active, SearchContacts filters these rows into a new ds and binds
                // that; otherwise the full List table is bound.
                if (searchActivated)               
                    SearchContacts();
                else 
                    RadGrid1.DataSource = ds.Tables["List"];
                    
                global::Singleton.Sesscontvec = new Vector();
                try
                {

                    // Clearing sorting and grouping makes the freshly bound data show in source
                    // order and ungrouped.
                    RadGrid1.MasterTableView.SortExpressions.Clear();
                    RadGrid1.MasterTableView.GroupByExpressions.Clear();


                }
                catch (Exception Ex)
                {

                }
                
                
                ViewState["NoContacts"] = ds.Tables["List"].Rows.Count;
                
                // After a plain load, the total and the displayed count are the same number: 40
                // rows give "40 / 40".
                UpdateNoOfContact(Convert.ToInt32(ViewState["NoContacts"]), Convert.ToInt32(ViewState["NoContacts"]));

                int cnt;
               
                    
                    cnt = ds.Tables["List"].Rows.Count;
                    global::Singleton.Sesscontvec.Clear();

                    for (i = 0; i <= cnt-1; i++)
                    {
                        mEmailAddress = ds.Tables["List"].Rows[i]["EmailAddress"].ToString();
                        mCommonName = ds.Tables["List"].Rows[i]["DisplayName"].ToString();
                        mUID = ds.Tables["List"].Rows[i]["UID"].ToString();
                        


                        // Each shared-vector entry is email, display name and UID, each followed
                        // by a null character, in the same order as the table rows.
                        global::Singleton.Sesscontvec.Add(mEmailAddress + "\0" + 
                            mCommonName + "\0" + mUID + "\0");
                    }
                    
            }
            catch (Exception e)
            {
                
            }
        }

        /// <summary>
        /// Writes the fourth toolbar item's text as the localised total label, the first number, "
        /// / ", the localised display label and the second number; 12 and 5 give "&lt;total
        /// label&gt; 12 / &lt;display label&gt; 5". The toolbar must have at least four items, and
        /// that item must be a RadToolBarButton.
        /// </summary>
        protected void UpdateNoOfContact(Int32 totalNoOfContacts, Int32 TotalNoOfDisplayContact)
        {

            (stoolmain.Items[3] as RadToolBarButton).Text = Convert.ToString(GetLocalResourceObject("TotalContact.Text")) 
                + " " + Convert.ToString(totalNoOfContacts) + " / "
                + Convert.ToString(GetLocalResourceObject("Display.Text"))
                + " " + Convert.ToString(TotalNoOfDisplayContact);
        }



        /// <summary>
        /// Reloads the folder contacts and XML persons like PopulateContacts, keeps only rows whose
        /// email or display name contains the search text, and binds them at once with DataBind.
        /// The folder comes from the hidden txtnodeval field, so PopulateContacts must have stored
        /// it on an earlier request.
        /// </summary>
        public void SearchCommandContact(String seacontact)
        {

            int i;
            int cnt;
            String mEmailAddress;
            String mCommonName;
            String mUID;

            Generalfx gFunctions;
            String mNodeFolder;

            
                RadGrid1.UseContextMenus = true;
                // Get Table
                gFunctions = new Generalfx();
                gFunctions.UpdateLastMailAccess(CurrentUser.UID);
                ds = new DataSet();

                try
                {
                    String mRootFolder;
                    mRootFolder = global::Singleton.ApiSettings.CurrentUser.PersonalFolders.Attribute("nodeid").Value;

                mNodeFolder = Convert.ToString(txtnodeval.Value);
                Int64 micros = global::Singleton.QueryFolderContact((mNodeFolder == mRootFolder), ref ds, mNodeFolder);
                
                global::Singleton.ServiceContact.readContact("ExtContacts", ds);
                if (ViewState["NoContacts"] == null)
                    ViewState["NoContacts"] = "0";

                }
                catch (Exception exOutside)
                {

                }

              
                int count;
                DataSet dsOrg;
                // dsOrg refers to the same DataSet as ds, not a copy, so it sees every row added
                // below.
                dsOrg = ds;
                try {
                    count = ds.Tables["List"].Rows.Count;
                } catch (Exception) {
                    // This fallback table has only four columns, unlike the five built in
                    // PopulateContacts.
                    ds.Tables.Add("List");

                    ds.Tables["List"].Columns.Add("DisplayName", typeof(string));
                    ds.Tables["List"].Columns.Add("EmailAddress", typeof(string));
                    ds.Tables["List"].Columns.Add("UID", typeof(string));
                    ds.Tables["List"].Columns.Add("IsContact", typeof(string));

                }

                
                XmlNode n;
                Int32 icount;
                icount = GetContactList().SelectNodes("//Person").Count;
                XmlNodeList nl;
                nl = GetContactList().SelectNodes("//Person");
                
                for (i = 0; i <= icount - 1; i++)
                {
                    n = nl[i];
                    
                    if (n.SelectSingleNode("Department") != null)
                    {
                        ds.Tables["List"].Rows.Add(
                            n.SelectSingleNode("Name").InnerText,
                            n.SelectSingleNode("Email").InnerText,
                            n.SelectSingleNode("UID").InnerText,
                            n.SelectSingleNode("IsContact").InnerText,
                            n.SelectSingleNode("Department").InnerText
                            );
                    } else {
                        ds.Tables["List"].Rows.Add(
                            n.SelectSingleNode("Name").InnerText,
                            n.SelectSingleNode("Email").InnerText,
                            n.SelectSingleNode("UID").InnerText,
                            n.SelectSingleNode("IsContact").InnerText                     
                            );
                    }

                }


                

                // The search text is escaped before going into the DataTable LIKE filter: "jo"
                // gives EmailAddress like '%jo%' or DisplayName like '%jo%'.
                string filterValue = "EmailAddress like '%" + EscapeFilterValue(seacontact) + "%' " +
                                  "or DisplayName like '%" + EscapeFilterValue(seacontact) + "%'";
                DataRow[] foundRows;
                foundRows = ds.Tables["List"].Select(filterValue);

                DataTable ndt = new DataTable();
                // Clone copies only the schema, so ImportRow can then copy each matching row into
                // a table with identical columns.
                ndt = ds.Tables["List"].Clone();
                
                for (i = 0; i < (foundRows.Length); i++)
                {
                    ndt.ImportRow(foundRows[i]);
                }
                
                RadGrid1.DataSource = ndt;

                // A new vector replaces the shared one here; it is then filled with one entry per
                // matching row.
                global::Singleton.Sesscontvec = new Vector();
                
                try
                {
                    
                    RadGrid1.MasterTableView.SortExpressions.Clear();
                    RadGrid1.MasterTableView.GroupByExpressions.Clear();
                    
                    
                } catch (Exception Ex) {
                    
                }
               RadGrid1.DataBind();
             
               
                cnt = foundRows.Length;
                ViewState["NoContacts"] = Convert.ToString(cnt - 1);
                UpdateNoOfContact(Convert.ToInt32(dsOrg.Tables["List"].Rows.Count + 1), Convert.ToInt32(cnt - 1));

                
                
                global::Singleton.Sesscontvec.Clear();

                for (i = 0; i < (cnt ); i++)
                {
                    mEmailAddress = foundRows[i]["EmailAddress"].ToString();
                    mCommonName = foundRows[i]["DisplayName"].ToString();
                    mUID = foundRows[i]["UID"].ToString();

                    global::Singleton.Sesscontvec.Add(mEmailAddress + "\0" +
                        mCommonName + "\0" + mUID + "\0");
                }

            
                
        }

        /// <summary>
        /// Counts only the contacts in the current folder, using the query's extra argument 1;
        /// external contacts and the XML persons are not added. It stores the count in
        /// ViewState["NoContacts"] and leaves the grid unbound.
        /// </summary>
        public void CnactCount()
        {
            Generalfx gFunctions;
            String mNodeFolder;

            try
            {
                RadGrid1.UseContextMenus = true;
                // Get Table
                gFunctions = new Generalfx();
                gFunctions.UpdateLastMailAccess(CurrentUser.UID);
                ds = new DataSet();

                try
                {
                    String mRootFolder;
                    mRootFolder = global::Singleton.ApiSettings.CurrentUser.PersonalFolders.Attribute("nodeid").Value;


                    mNodeFolder = Convert.ToString(Request.QueryString["id"]);
                    if (mNodeFolder == null || mNodeFolder == "")
                        mNodeFolder = mRootFolder;


                    txtnodeval.Value = mNodeFolder;

                    txtnodecat.Value = "System";
                    txtnodegpname.Value = mNodeFolder;

                    // The trailing 1 selects a different form of the folder query from the
                    // three-argument calls elsewhere in this file.
                    Int64 micros = global::Singleton.QueryFolderContact((mNodeFolder == mRootFolder), ref ds, mNodeFolder, 1);

               


                }
                catch (Exception exOutside)
                {

                }


                int count;
                try
                {
                    count = ds.Tables["List"].Rows.Count;
                }
                catch (Exception)
                {
                    ds.Tables.Add("List");
                    ds.Tables["List"].Columns.Add("DisplayName", typeof(string));
                    ds.Tables["List"].Columns.Add("EmailAddress", typeof(string));
                    ds.Tables["List"].Columns.Add("UID", typeof(string));
                    ds.Tables["List"].Columns.Add("IsContact", typeof(string));

                }


               

                // This default is overwritten two lines later whenever the List table exists.
                if (ViewState["NoContacts"] == null)
                    ViewState["NoContacts"] = "0";

               
                Int32 icount;
                icount = 0;

                icount = ds.Tables["List"].Rows.Count;

                ViewState["NoContacts"] = icount;

            }
            catch (Exception e)
            {

            }
        }
        #region Webservies
        /// <summary>
        /// Chooses the contact source from the shared display setting. The personal-address setting
        /// merges organisation users marked IsContact='YES' with folder contacts. The other setting
        /// merges the organisation's non-deleted users with an empty OU, plus XML persons of the
        /// user's organisation, and then binds the first table.
        /// </summary>
        public void PopulateContacts_Webservies()
        {
            String ssql;
            // This local myDs hides the field of the same name, so setting it to null at the end
            // leaves the field untouched.
            DataSet myDs;
            Generalfx gFunctions;

            try
            {
                RadGrid1.UseContextMenus = true;
                // Get Table
                gFunctions = new Generalfx();
                gFunctions.UpdateLastMailAccess(CurrentUser.UID);

                if (global::Singleton.ViewMyContactFrom == DisplaySetting.viewContactFromPersonalAddress) {
                
                    try
                    {
                        //Get All Organization User at first

                        ssql = "SELECT CommonName,EmailAddress,USER_ID,IsContact FROM KerioUser_Tbl WHERE" +
                                    " (DomainName='" + EscapeSqlValue(CurrentUser.ExchDomain) + "' and OrgName='" + EscapeSqlValue(CurrentUser.OrgName) + "'" +
                                    " and EmailAddress<>'' and USER_ID<>'" + EscapeSqlValue(CurrentUser.Id) + "') and IsContact='YES'" +
                                    " ORDER BY CommonName";

                        myDs = GetSystemData(ssql);

                        // Results are merged into the page-level ds, so rows already there from an
                        // earlier load stay alongside the new ones.
                        ds = fc_Merge_DataSet(ds, myDs);
                    }
                    catch (Exception exOutside)
                    {

                    }

                    try
                    {
                        //Get Personnal Address        
                        String mRootFolder;
                        mRootFolder = global::Singleton.ApiSettings.CurrentUser.PersonalFolders.Attribute("nodeid").Value;

                        String mNodeFolder;
                        mNodeFolder = Convert.ToString(Request.QueryString["id"]);


                        if (mNodeFolder == null || mNodeFolder == "")
                            mNodeFolder = mRootFolder;

                        txtnodeval.Value = mNodeFolder;

                        Int64 micros = global::Singleton.QueryFolderContact((mNodeFolder == mRootFolder), ref ds, mNodeFolder);

                        global::Singleton.ServiceContact.readContact("ExtContacts", ds);

                        if (ViewState["NoContacts"] == null)
                            ViewState["NoContacts"] = "0";


                        if (ds.Tables.Count > 0)
                            UpdateNoOfContact((ds.Tables[0].Rows.Count) * 2 + Convert.ToInt32(ViewState["NoContacts"]), Convert.ToInt32(ViewState["NoContacts"]));
                    }
                    catch (Exception exOutside)
                    {

                    }


                } else { //DisplaySetting.viewContactFromExchangeAddressBook
                    ssql ="SELECT CommonName,EmailAddress,USER_ID,IsContact FROM KerioUser_Tbl WHERE "
                              + "(Deleted<>'1' and DomainName='" + EscapeSqlValue(CurrentUser.ExchDomain) + "' and OrgName='" + EscapeSqlValue(CurrentUser.OrgName) + "'" +
                              " and EmailAddress<>'' and USER_ID<>'" + EscapeSqlValue(CurrentUser.Id) + "')" + " and OU=''" + " "
                              + "ORDER BY CommonName";

                    myDs = GetSystemData(ssql);
                    ds = fc_Merge_DataSet(ds, myDs);
                    
                    // Only persons whose Organization text equals the user's OrgName are added.
                    // Both branches add the same four values, so Department is never copied on
                    // this path.
                    foreach (XmlNode oNode in GetContactList().SelectNodes("//Person"))
                    {
                        String strVal;
                        strVal = oNode.SelectSingleNode("Organization").InnerText;
                        
                        if (strVal == CurrentUser.OrgName)
                        {
                            if (oNode.SelectSingleNode("Department") != null)
                            {
                                ds.Tables[0].Rows.Add(
                                    oNode.SelectSingleNode("Name").InnerText,
                                    oNode.SelectSingleNode("Email").InnerText,
                                    oNode.SelectSingleNode("UID").InnerText,
                                    oNode.SelectSingleNode("IsContact").InnerText                                   

                                    );
                            }
                            else
                            {
                                ds.Tables[0].Rows.Add(
                                    oNode.SelectSingleNode("Name").InnerText,
                                    oNode.SelectSingleNode("Email").InnerText,
                                    oNode.SelectSingleNode("UID").InnerText,
                                    oNode.SelectSingleNode("IsContact").InnerText                                    

                                    );
                            }
                        }
                    }

                }

                RadGrid1.DataSource = ds.Tables[0];
                
                global::Singleton.Sesscontvec = new Vector();

                myDs = null;

            }
            catch (Exception ex)
            {
                
            }
        }


        /// <summary>
        /// Runs a query against the configured storage engine SQL server and returns the resulting
        /// DataSet.
        /// </summary>
        private DataSet GetSystemData(string sSql)
        {

            DataSet myDs;
            SQL obj = new SQL(Config.FXStorageEngineApiSqlServer);
            myDs = obj.QueryDataset(sSql);

            return myDs;


        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal; a value of
        /// O'Brien becomes O''Brien.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        #endregion

        #region Search Process
        /// <summary>
        /// Copies rows from pds into ds's List table when any mFilter entry's eada or seaname
        /// contains the row's display name or email, ignoring case. ds must already be the new
        /// table built by SearchContacts, because rows are added to whatever ds points to.
        /// </summary>
        protected void GetContactsSearchResult(XmlNode xnlRoot, DataSet pds)
        {
            foreach (DataRow dr in pds.Tables[0].Rows)
            {
                String display_name = dr["DisplayName"].ToString();
                String email_address = dr["EmailAddress"].ToString();

                // The test checks whether the filter text contains the row value, not the other
                // way round: a filter seaname of "john smith" matches a row named "john". An empty
                // display name or email matches every filter entry, because IndexOf of an empty
                // string returns 0.
                IList<ContactsDetails> fil = mFilter.Where(
                    fc =>
                        (((fc.eada.ToLower().IndexOf(display_name.ToLower(), 0) >= 0) ||
                        (fc.seaname.ToLower().IndexOf(display_name.ToLower(), 0) >= 0) ||
                        (fc.eada.ToLower().IndexOf(email_address.ToLower(), 0) >= 0) ||
                        (fc.seaname.ToLower().IndexOf(email_address.ToLower(), 0) >= 0))

                    )).ToList();

                if (fil.Count > 0)
                {
                    if (dr["Department"] != null)
                    {
                        ds.Tables["List"].Rows.Add(
                            dr["DisplayName"].ToString(),
                            dr["EmailAddress"].ToString(),
                            dr["UID"].ToString(),
                            dr["IsContact"].ToString(),
                            dr["Department"].ToString()
                            );
                    }
                    else
                    {
                        ds.Tables["List"].Rows.Add(
                        dr["DisplayName"].ToString(),
                        dr["EmailAddress"].ToString(),
                        dr["UID"].ToString(),
                        dr["IsContact"].ToString()
                        );
                    }
                }

            }
          
           
        }

        /// <summary>
        /// Search-mode loader called from NeedDataSource. "1" applies the session search settings,
        /// sets cb1 and can scroll to a selected contact; any other value just reloads. Both paths
        /// end by rebuilding the bound table and the shared vector from the grid's current items.
        /// </summary>
        protected void PopulateContacts_search(String istrsrch)
        {
            Generalfx gFunctions;
            gFunctions = new Generalfx();
            gFunctions.UpdateLastMailAccess(CurrentUser.UID);

            // This table is replaced when PopulateContacts runs below, since that method assigns a
            // new DataSet to ds.
            ds = new DataSet();
            ds.Tables.Add("List");
            ds.Tables["List"].Columns.Add("DisplayName");
            ds.Tables["List"].Columns.Add("EmailAddress");
            ds.Tables["List"].Columns.Add("UID");
            ds.Tables["List"].Columns.Add("IsContact");
            ds.Tables["List"].Columns.Add("Department");
            
            int i;
            int cnt=0;
            String mEmailAddress;
            String mCommonName;
            String mUID;

            DataTable ndt = new DataTable();
            if (istrsrch == "1")
            {
                RadGrid1.SelectedItems.Clear();
                if (System.Web.HttpContext.Current.Session["srch_contacts"] != null
                  || LinkSearch == "Do")
                {
                    {
                        // Defaults the selector to "All"; a LinkSearch of "Do" then picks
                        // "EContact" when the hidden folder field holds the personal address node
                        // id and "SContact" otherwise.
                        cb1.SelectedValue = "All";
                    }

                    if (LinkSearch == "Do")
                    {
                        string myval;
                        myval = Convert.ToString(txtnodeval.Value);

                        if (myval == CurrentUser.PersonalAddress.Attribute("nodeid").Value)
                        {
                            cb1.SelectedValue = "EContact";
                        }
                        else
                        {
                            cb1.SelectedValue = "SContact";
                        }
                    }

               
                        // The session's srch_sender chooses the loader. "EContact" always does a
                        // full reload. "SContact" with search_in_selection set runs the text
                        // search on the session term. "SContact" without it does a full reload
                        // only outside the personal address folder.
                        if (Convert.ToString(System.Web.HttpContext.Current.Session["srch_sender"]) == "EContact")
                        {

                            if (MyFolderView == CurrentUser.PersonalAddress.Attribute("nodeid").Value)
                            {
                               
                                {

                                    PopulateContacts();
                                }
                            }
                            else
                            {
                                PopulateContacts();
                            }

                        }
                        else
                        {

                            if (MyFolderView == CurrentUser.PersonalAddress.Attribute("nodeid").Value)
                            {
                                if (Convert.ToString(System.Web.HttpContext.Current.Session["srch_sender"]) == "SContact")
                                {
                                    {

                                        if (search_in_selection)
                                        {
                                            SearchCommandContact(Convert.ToString(System.Web.HttpContext.Current.Session["srch_contacts"]));
                                        }
                                    }


                                }
                               
                            }
                            else
                            {

                                if (Convert.ToString(System.Web.HttpContext.Current.Session["srch_sender"]) == "SContact")
                                {

                                    if (search_in_selection)
                                    {
                                        SearchCommandContact(Convert.ToString(System.Web.HttpContext.Current.Session["srch_contacts"]));

                                    }
                                    else
                                    {

                                        PopulateContacts();

                                    }
                                }
                            }



                        }

                }
                else
                {
                    PopulateContacts();
                }

                DataRow[] foundRows;
                String shSQL;


                // Only when Session["center"] equals "yes" in any letter case does this act, and
                // only on the first selected item. It counts rows whose email contains the item's
                // email, updates the toolbar, and registers scripts that jump to the row's anchor
                // and resize the window.
                foreach (Telerik.Web.UI.GridDataItem item in RadGrid1.SelectedItems)
                {
                    Rectangle rec = global::Singleton.Recc;
                    String sign = Convert.ToString(Session["center"]);
                    if (String.Compare(sign, "yes", true) == 0)
                    {
                        item.Selected = true;
                        shSQL = "EmailAddress like '%" + EscapeFilterValue(item["Email"].Text) + "%' ";
                        foundRows = ds.Tables["List"].Select(shSQL);
                        try
                        {
                            ViewState["NoContacts"] = Convert.ToString(foundRows.Length);
                        }
                        catch (Exception e) {

                            ViewState["NoContacts"] = "0";
                        }
                        UpdateNoOfContact(ds.Tables["List"].Rows.Count, Convert.ToInt32(ViewState["NoContacts"].ToString()));

                        String str;
                        str = String.Format("location.href='#{0}';", item.ClientID);
                        ClientScript.RegisterStartupScript(GetType(), "anchor", str, true);

                        ClientScript.RegisterClientScriptBlock(GetType(), "SizeToFit", "ResizeContactWindow(" + rec.Width.ToString() + "," + rec.Height.ToString() + ");", true);
                        break;


                    }
                }




            }
            else {
                try
                {
                    PopulateContacts();
                }
                catch (Exception e)
                { }}

            DataRow[] foundRows1;
             cnt = RadGrid1.Items.Count-1 ;
            ndt = ds.Tables["List"].Clone();
            // Rebuilds the bound table in grid order from the grid's items. Email and name are
            // read from cells 4 and 3 with <b> and </b> tags removed, and the UID from cell 5. The
            // first List row whose email contains that text is imported.
            for (i = 0; i <= RadGrid1.Items.Count - 1; i++)
            {
                mEmailAddress = RadGrid1.Items[i].Cells[4].Text;
                mEmailAddress = mEmailAddress.Replace("<b>", "");
                mEmailAddress = mEmailAddress.Replace("</b>", "");
                mCommonName = RadGrid1.Items[i].Cells[3].Text;
                mCommonName = mCommonName.Replace("<b>", "");
                mCommonName = mCommonName.Replace("</b>", "");
                mUID = RadGrid1.Items[i].Cells[5].Text;
                string shSQL;
                shSQL = "EmailAddress like '%" + EscapeFilterValue(mEmailAddress) + "%' ";
                foundRows1 = ds.Tables["List"].Select(shSQL);
                ndt.ImportRow(foundRows1[0]);
            }

            RadGrid1.DataSource = ndt;

            global::Singleton.Sesscontvec.Clear();
            
            // The loop runs cnt + 1 times, once per grid item, and writes a shared-vector entry
            // for each imported row.
            for (i = 0; i <= cnt ; i++)
            {
                mEmailAddress = ndt.Rows[i]["EmailAddress"].ToString();
                mCommonName = ndt.Rows[i]["DisplayName"].ToString();
                mUID = ndt.Rows[i]["UID"].ToString();


                global::Singleton.Sesscontvec.Add(mEmailAddress + "\0" +
                    mCommonName + "\0" + mUID + "\0");

            }
            int foundrowcnt;
            foundrowcnt = ds.Tables["List"].Rows.Count;

            ViewState["NoContacts"] = foundrowcnt;
            UpdateNoOfContact(Convert.ToInt32(ViewState["NoContacts"]) +1 , Convert.ToInt32(cnt+1));
           

        }


        /// <summary>
        /// Filters the rows just loaded into ds through the mFilter list. It swaps in a new List
        /// table, fills it through GetContactsSearchResult and binds that table; the previous
        /// DataSet is kept only in dsSource for the matching.
        /// </summary>
        private void SearchContacts()
        {
            Rectangle rec = global::Singleton.Recc;
            DataSet dsSource = ds;
           
            ds = new DataSet();
            ds.Tables.Add("List");
            ds.Tables["List"].Columns.Add("DisplayName");
            ds.Tables["List"].Columns.Add("EmailAddress");
            ds.Tables["List"].Columns.Add("UID");
            ds.Tables["List"].Columns.Add("IsContact");

            try
            {
                ds.Tables["List"].Columns.Add("Department");
                // With an empty mFilter nothing is copied, so the new table stays empty and the
                // no-result alert below fires.
                if (mFilter.Count > 0)
                    GetContactsSearchResult(GetContactList(), dsSource);

                if (cb1.SelectedValue == "EContact")
                {
                    if (ds.Tables[0].Rows.Count < 1)
                    {
                        Rectangle Rec = global::Singleton.Recc;
                        string eservermsg = (string)GetGlobalResourceObject("Translation", "ComposePgMsgSrvNoResultFound");                       
                        // Both selector branches show the same translated "no result" alert; its
                        // width is 30% of the shared rectangle's width, so 1000 gives 300, with a
                        // height of 70.
                        ClientScript.RegisterClientScriptBlock(GetType(), "Refresh", "radalert('" + eservermsg + "'," + ((int)(Rec.Width * 0.3)).ToString() + ",70,'Mail Admin');", true);
                        
                   }
                }
                else
                {
                    if (ds.Tables[0].Rows.Count < 1)
                    {
                        Rectangle Rec = global::Singleton.Recc;
                        string eservermsg = (string)GetGlobalResourceObject("Translation", "ComposePgMsgSrvNoResultFound");
                        ClientScript.RegisterClientScriptBlock(GetType(), "Refresh", "radalert('" + eservermsg + "'," + ((int)(Rec.Width * 0.3)).ToString() + ",70,'Mail Admin');", true);
                    }
                }
            }
            catch (Exception ex)
            {
                Rectangle Rec = global::Singleton.Recc;
                // A failure inside the search shows the exception message in an alert, and the
                // table, possibly partly filled, is still bound below.
                ClientScript.RegisterClientScriptBlock(GetType(), "PopulateFailed", "radalert('" + ex.Message + "'," + ((int)(Rec.Width * 0.3)).ToString() + ",70,'Mail Admin');", true);

            }

            RadGrid1.DataSource = ds.Tables["List"];
        }

        /// <summary>
        /// Escapes text for a DataTable LIKE pattern. *, %, [ and ] are wrapped in brackets so they
        /// match literally, and single quotes are doubled: "a%b'c" becomes "a[%]b''c". Null gives
        /// an empty string, so a pattern of '%%' results.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            if (value == null)
                return "";

            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
        #endregion
    }
