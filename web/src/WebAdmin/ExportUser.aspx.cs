/*
 * Exports a domain's users to a CSV file on the server while streaming an HTML page that shows a
 * progress bar, then a download link. On the first request, query string values choose either
 * every user or one page of users. InitResponse writes the bar and its script functions first;
 * WriteStatus and HideStatus then emit calls to those functions, so they need InitResponse to have
 * run. CreateCSVFile writes a header from an XML mapping file and one row per user into export.csv
 * inside a freshly named folder. A failed write comes back as a message, becomes an exception,
 * hides the bar and is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LumenWorks.Framework.IO.Csv;
using System.IO;

using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_ExportUser : System.Web.UI.Page
{
    /// <summary>
    /// The export runs only on the first request, never on postback. The query values are handed
    /// over as raw strings and parsed later.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            string idx = Request.QueryString["idx"];
            string size = Request.QueryString["size"];

            ExportUser(domain, idx, size);
        }
    }

    private void ExportUser(string domain, string idx, string size)
    {
        string errorMessage = null;
        string folder = null;

        InitResponse();
        try
        {
            // If either paging value is missing or empty, every user in the domain is exported.
            if (string.IsNullOrEmpty(idx) || string.IsNullOrEmpty(size))
            {
                WriteStatus(1);
                List<TorlaNorUser> torlanorUsers = WebAdmin_Users.LoadUsers(domain);

                errorMessage = CreateCSVFile(torlanorUsers, out folder);
            }
            else
            {
                // Any exception in this block falls back to a full export, not only a failed parse
                // such as "abc" or an overflowing number. That includes an exception from the
                // paged LoadUsers call or from the XML load in CreateCSVFile.
                try
                {
                    int i = Convert.ToInt32(idx);
                    int s = Convert.ToInt32(size);
                    // The bar shows 1% before the possibly slow user load, just as on the other
                    // two paths.
                    WriteStatus(1);

                    int numPages = 0;
                    List<TorlaNorUser> torlanorUsers = WebAdmin_Users.LoadUsers(domain, i, s, out numPages);

                    errorMessage = CreateCSVFile(torlanorUsers, out folder);
                }
                catch (Exception)
                {
                    WriteStatus(1);
                    List<TorlaNorUser> torlanorUsers = WebAdmin_Users.LoadUsers(domain);
                    errorMessage = CreateCSVFile(torlanorUsers, out folder);
                }
            }

            // An empty message means the file was written, so the link to it is sent. Any other
            // message is raised as an exception so the outer catch hides the bar.
            if (string.IsNullOrEmpty(errorMessage))
            {
                Response.Write(GetFileLink(folder));
                Response.Flush();
            }
            else
            {
                throw new Exception(errorMessage);
            }
        }
        catch (Exception ex)
        {
            // The page has already been flushed in pieces, so the browser keeps the partial
            // output. Hiding the bar first stops it from being left half-filled.
            HideStatus();
            throw ex;
        }
    }

    /// <summary>
    /// Returns null on success or the caught exception's message on failure. The folder out value
    /// is set before the try, so it is assigned even when writing fails. The XML load and the XPath
    /// query sit outside the try, so their exceptions reach the caller instead of becoming a
    /// message.
    /// </summary>
    private string CreateCSVFile(List<TorlaNorUser> ls, out string folder)
    {
        string fieldMapPath = Server.MapPath("~/App_Data/UserMapping.xml");
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        doc.Load(fieldMapPath);

        System.Xml.XmlNode root = doc.DocumentElement;
        // This absolute XPath takes every torlanor element under each field. Each one must carry a
        // value attribute; if one lacks it, the header write throws inside the try and the failure
        // is returned as a message.
        System.Xml.XmlNodeList requestField = root.SelectNodes("/fields/field/torlanor");

        string filePath = null;
        folder = TorlaNorUtils.GenerateUniqueID();

        string errorMessage = null;
        StreamWriter sw = null;
        try
        {
            string tempPath = WebMail_Utility.GetContactExportPath(true);

            // The trailing separator lets the file name be appended by plain concatenation.
            string folderPath = Path.Combine(tempPath, folder) + Path.DirectorySeparatorChar;
            if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);

            filePath = folderPath + "export.csv";

            // Passing false overwrites any existing export.csv instead of appending to it.
            sw = new StreamWriter(filePath, false);
                    
            for (int i = 0; i < requestField.Count; i++)
            {
                sw.Write(requestField[i].Attributes["value"].Value);
                                
                // Header names are separated by commas, with none after the last.
                if (i < requestField.Count - 1)
                    sw.Write(",");
            }
            sw.Write(sw.NewLine);

            // 2% marks the header as done. An empty list jumps straight to 100%, and the file then
            // holds only the header.
            WriteStatus(2);
            if (ls == null)
            {
                WriteStatus(100);
            }
            else if (ls.Count < 1)
            {
                WriteStatus(100);
            }
                    
            for (int i = 0; i < ls.Count; i++)
            {
                TorlaNorUser u = ls[i];

                string mailbox = "";
                string groups = "";
                string FirstName = "";
                string MiddleName = "";
                string LastName = "";
                string DisplayName = "";
                string PermissionLevel = "";
                string Mobile = "";
                string OtherPhone = "";
                string IMAddress = "";
                string Notes = "";
                string HomeFax = "";
                string HomePhone = "";
                string HomeWebsite = "";
                string HomeStreet = "";
                string HomeCity = "";
                string HomeState = "";
                string HomeZip = "";
                string HomeCountry = "";
                string Comapny = "";
                string Department = "";
                string JobTitle = "";
                string Office = "";
                string BusinessFax = "";
                string BusinessPhone = "";
                string BusinessPaper = "";
                string BusinessWebsite = "";
                string BusinessStreet = "";
                string BusinessCity = "";
                string BusinessState = "";
                string BusinessZip = "";
                string BusinessCountry = "";
                                        
                // Every value goes through FormatStringForCSV before it is written. Fields under a
                // missing PersonalInfo, HomeInfo, BusinessInfo or Address keep their empty-string
                // defaults, so each row still has the same number of columns.
                mailbox = WebAdmin_Utility.FormatStringForCSV(u.AccountName);
                FirstName = WebAdmin_Utility.FormatStringForCSV(u.FirstName);
                MiddleName = WebAdmin_Utility.FormatStringForCSV(u.MiddleName);
                LastName = WebAdmin_Utility.FormatStringForCSV(u.LastName);
                DisplayName = WebAdmin_Utility.FormatStringForCSV(u.FullName);
                PermissionLevel = WebAdmin_Utility.FormatStringForCSV(u.PermissionLevel.ToString());

                if (u.PersonalInfo != null)
                {
                    Mobile = WebAdmin_Utility.FormatStringForCSV(u.PersonalInfo.Mobile);
                    OtherPhone = WebAdmin_Utility.FormatStringForCSV(u.PersonalInfo.OtherPhone);
                    IMAddress = WebAdmin_Utility.FormatStringForCSV(u.PersonalInfo.IMAddress);
                    Notes = WebAdmin_Utility.FormatStringForCSV(u.PersonalInfo.Notes);
                }

                if (u.HomeInfo != null)
                {
                    HomeFax = WebAdmin_Utility.FormatStringForCSV(u.HomeInfo.Fax);
                    HomePhone = WebAdmin_Utility.FormatStringForCSV(u.HomeInfo.Phone);
                    HomeWebsite = WebAdmin_Utility.FormatStringForCSV(u.HomeInfo.Website);

                    if (u.HomeInfo.Address != null)
                    {
                        HomeStreet = WebAdmin_Utility.FormatStringForCSV(u.HomeInfo.Address.Street);
                        HomeCity = WebAdmin_Utility.FormatStringForCSV(u.HomeInfo.Address.City);
                        HomeState = WebAdmin_Utility.FormatStringForCSV(u.HomeInfo.Address.State);
                        HomeZip = WebAdmin_Utility.FormatStringForCSV(u.HomeInfo.Address.PostalCode);
                        HomeCountry = WebAdmin_Utility.FormatStringForCSV(u.HomeInfo.Address.Country);
                    }
                }

                if (u.BusinessInfo != null)
                {
                    Comapny = WebAdmin_Utility.FormatStringForCSV(u.BusinessInfo.Company);
                    Department = WebAdmin_Utility.FormatStringForCSV(u.BusinessInfo.Department);
                    JobTitle = WebAdmin_Utility.FormatStringForCSV(u.BusinessInfo.JobTitle);
                    Office = WebAdmin_Utility.FormatStringForCSV(u.BusinessInfo.Office);
                    BusinessFax = WebAdmin_Utility.FormatStringForCSV(u.BusinessInfo.Fax);
                    BusinessPhone = WebAdmin_Utility.FormatStringForCSV(u.BusinessInfo.Phone);
                    BusinessPaper = WebAdmin_Utility.FormatStringForCSV(u.BusinessInfo.Pager);
                    BusinessWebsite = WebAdmin_Utility.FormatStringForCSV(u.BusinessInfo.Website);

                    if (u.BusinessInfo.Address != null)
                    {
                        BusinessStreet = WebAdmin_Utility.FormatStringForCSV(u.BusinessInfo.Address.Street);
                        BusinessCity = WebAdmin_Utility.FormatStringForCSV(u.BusinessInfo.Address.City);
                        BusinessState = WebAdmin_Utility.FormatStringForCSV(u.BusinessInfo.Address.State);
                        BusinessZip = WebAdmin_Utility.FormatStringForCSV(u.BusinessInfo.Address.PostalCode);
                        BusinessCountry = WebAdmin_Utility.FormatStringForCSV(u.BusinessInfo.Address.Country);
                    }
                }

                // Columns are written in a fixed order that must match the order of the torlanor
                // entries in UserMapping.xml, since the header row comes from that file and not
                // from this code.
                sw.Write(mailbox + ",");
                // The groups value is written empty, but its comma keeps the later columns in line
                // with the header.
                sw.Write(groups + ",");
                sw.Write(FirstName + ",");
                sw.Write(MiddleName + ",");
                sw.Write(LastName + ",");
                sw.Write(DisplayName + ",");
                sw.Write(PermissionLevel + ",");
                sw.Write(Mobile + ",");
                sw.Write(OtherPhone + ",");
                sw.Write(IMAddress + ",");
                sw.Write(Notes + ",");
                sw.Write(HomeFax + ",");
                sw.Write(HomePhone + ",");
                sw.Write(HomeWebsite + ",");
                sw.Write(HomeStreet + ",");
                sw.Write(HomeCity + ",");
                sw.Write(HomeState + ",");
                sw.Write(HomeZip + ",");
                sw.Write(HomeCountry + ",");
                sw.Write(Comapny + ",");
                sw.Write(Department + ",");
                sw.Write(JobTitle + ",");
                sw.Write(Office + ",");
                sw.Write(BusinessFax + ",");
                sw.Write(BusinessPhone + ",");
                sw.Write(BusinessPaper + ",");
                sw.Write(BusinessWebsite + ",");
                sw.Write(BusinessStreet + ",");
                sw.Write(BusinessCity + ",");
                sw.Write(BusinessState + ",");
                sw.Write(BusinessZip + ",");
                // The last column has no trailing comma, matching the header.
                sw.Write(BusinessCountry);
                                        
                // A newline goes only between rows, so the file ends without one.
                if (i < ls.Count - 1)
                {
                    sw.Write(sw.NewLine);
                }

                // With one user, Count - 1 is zero and the percentage formula below would divide
                // by zero, so 100% is sent directly.
                if (ls.Count == 1)
                {
                    WriteStatus(100);
                }
                else
                {
                    // Each row waits 10 ms when there is more than one user, so 1,000 users add
                    // about 10 seconds.
                    System.Threading.Thread.Sleep(10);

                    // This maps row indexes onto 2 to 100 percent. For 5 users, i = 0 gives 2, i =
                    // 2 gives 2/4*98+2 = 51, and i = 4 gives 100.
                    double percentage = ((double)i / (double)(ls.Count - 1)) * 98 + 2;
                    WriteStatus(percentage);
                }
            }

            errorMessage = null;
        }
        catch (Exception ex)
        {
            errorMessage = ex.Message;
        }
        finally
        {
            // The writer is closed on success and on failure, so the file handle is released
            // either way.
            if (sw != null) sw.Close();
        }

        return errorMessage;
    }

    /// <summary>
    /// The value is truncated to an int, so 51.9 becomes 51, and any value at or below 0 writes
    /// nothing. Each call flushes, so the browser runs the script as soon as it arrives.
    /// </summary>
    private void WriteStatus(double percentage)
    {
        int i = (int)percentage;

        if (i <= 0) return;

        string text = "<script language=\"javascript\">showStatus(" + i + ")</script>";
        Response.Write(text);
        Response.Flush();
    }

    private void HideStatus()
    {
        string text = "<script language=\"javascript\">hideStatus()</script>";
        Response.Write(text);
        Response.Flush();
    }
    
    private string GetShowStatusFunction()
    {
        // The caption text and the inner bar's width are set to the same percentage. It finds them
        // by the caption and statusbar ids that GetStatusBarHTML emits.
        string html = "<script language=\"javascript\">function showStatus(percentage){document.getElementById('caption').innerHTML = percentage + '%';document.getElementById('statusbar').style.width = percentage + '%';}</script>";
            
        return html;
    }

    private string GetHideStatusFunction()
    {
        // Hiding the outer basebar also hides the inner bar and caption nested inside it.
        string html = "<script language=\"javascript\">function hideStatus(){document.getElementById('basebar').style.display = 'none';}</script>";
            
        return html;
    }

    private string GetStatusBarHTML()
    {
        // The inner statusbar starts with no width and is widened only by showStatus. Its fill
        // colour comes from GetProgressBarColor for the current request.
        string html = "<div id=\"basebar\" style=\"border-right:black 1px solid; border-top:black 1px solid; left:100px; border-left:black 1px solid; width:200px; border-bottom:black 1px solid; position:absolute; top:100px; height:20px; text-align:center;\"><div id=\"statusbar\" style=\"left:0px; position:absolute; top:0px; height:20px; background-color:" + WebAdmin_Utility.GetProgressBarColor(Request) + ";\"></div><div id=\"caption\" style=\"z-index:100; left:0px; width:200px; position:absolute; top:25px; height:10px; text-align:center; font: 11px Verdana;\">0%</div>&nbsp;</div>";

        return html;
    }

    private string GetFileLink(string folder)
    {
        // The link carries only the URL-encoded folder name, not a file path. ExportHandler.ashx
        // receives that name as the folder parameter.
        string html = string.Format("<a href=\"ExportHandler.ashx?folder={0}\" target=\"_blank\" style=\"position:absolute; left:100px; top:150px; font: 11px Verdana;\">{1}</a>", Server.UrlEncode(folder), "Click here to download");
        
        return html;
    }
        
    private void InitResponse()
    {
        // Buffering is turned on, and every write in this page is followed by an explicit Flush,
        // so the client receives the output step by step.
        Response.Buffer = true; 
        Response.Write(GetShowStatusFunction());
        Response.Write(GetHideStatusFunction());
        Response.Write(GetStatusBarHTML());
        Response.Flush();
    }
}
