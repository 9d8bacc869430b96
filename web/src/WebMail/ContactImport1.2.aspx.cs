/*
 * Builds the field-mapping grid for a contact import, pairing each contact field with a combo box
 * for choosing a source column from the uploaded file. OnLoad reads the state left in session by
 * earlier import steps: the uploaded file name, the target folder, whether the file has a header
 * row, and a header-mapping table. RadGrid1_NeedDataSource turns
 * TorlaNorCommonConstants.ContactFieldsToShow into csvfield rows, using any selection already
 * recorded in fieldsHt. It also gathers column names for the file type: from
 * AjaxGetEmailHeaderNames for csv, or from a session DataTable and header string for xls.
 * RadGrid1_ItemDataBound then fills each row's combo values and preselects a positional default
 * when the row has no selection.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Telerik.Web.UI.Calendar;
using Telerik.Web.UI;

using TaldaTec.TorlaNor.Config;


public partial class WebMail_ContactImport1 : System.Web.UI.Page
{
    #region Private Fields

    /// <summary>
    /// Filled in OnLoad from session "fileFolder", or from the last mail folder path when that key
    /// is absent.
    /// </summary>
    private string foldername;
    private string filename;
    /// <summary>
    /// Holds 1 when the session says the file has a header row, otherwise 0.
    /// </summary>
    private int containsheaders;

    #endregion

    #region Property

    /// <summary>
    /// Backing store for fieldsHt. It stays null until the getter first runs, then lives for this
    /// page instance only.
    /// </summary>
    private Hashtable _fieldsHt;
    /// <summary>
    /// Built lazily on first read, so the GetSelectFieldName calls happen at most once per request
    /// unless the setter replaces the table.
    /// </summary>
    private Hashtable fieldsHt {
        get {
            if (_fieldsHt == null)
            {
                // Each key is added once. Hashtable.Add throws on a duplicate key, so a new entry
                // here needs a key not already in the list (for example, "cpst" and "cpst1" are
                // distinct).
                _fieldsHt = new Hashtable();
                _fieldsHt.Add("fullname", GetSelectFieldName("contactNameField", "contactNameField"));
                _fieldsHt.Add("dfn", GetSelectFieldName("fileasField", "fileAsField"));
                _fieldsHt.Add("dln", GetSelectFieldName("lastnameField", "lastNameField"));
                _fieldsHt.Add("nn", GetSelectFieldName("firstnameField", "firstNameField"));
                _fieldsHt.Add("cps", GetSelectFieldName("cellField", "cellField"));
                _fieldsHt.Add("ct", GetSelectFieldName("categoryField", "categoryField"));
                _fieldsHt.Add("cpst", GetSelectFieldName("citizenshipField", "citizenshipField"));
                _fieldsHt.Add("cpe", GetSelectFieldName("comemailField", "companyEmailField"));
                _fieldsHt.Add("cpsv", GetSelectFieldName("companyField", "companyField"));
                _fieldsHt.Add("cpst1", GetSelectFieldName("companystreetField", "companyStreetField"));
                _fieldsHt.Add("cpp", GetSelectFieldName("companyzipField", "companyzipField"));
                _fieldsHt.Add("cct", GetSelectFieldName("contacttelField", "companyTelephoneField"));
                _fieldsHt.Add("csp", GetSelectFieldName("countryField", "countryField"));
                _fieldsHt.Add("dc", GetSelectFieldName("descField", "descField"));
                _fieldsHt.Add("em", GetSelectFieldName("emailField", "primaryEmailField"));
                _fieldsHt.Add("ed", GetSelectFieldName("faxField", "faxField"));
                _fieldsHt.Add("fd", GetSelectFieldName("homeField", "homePhoneField"));
                _fieldsHt.Add("hp", GetSelectFieldName("homeemailField", "homeEmailField"));
                _fieldsHt.Add("ddr", GetSelectFieldName("jobpositionField", "jobTitleField"));
                _fieldsHt.Add("dcr", GetSelectFieldName("officeField", "officePhoneField"));
                _fieldsHt.Add("do", GetSelectFieldName("othercontactField", "otherContactField"));
                _fieldsHt.Add("dv", GetSelectFieldName("secondarymailField", "secondaryEmailField"));
                _fieldsHt.Add("dp", GetSelectFieldName("spouseField", "spouseField"));
                _fieldsHt.Add("st", GetSelectFieldName("streethomeField", "streetField"));
                _fieldsHt.Add("sr", GetSelectFieldName("webField", "webPageField"));
                _fieldsHt.Add("ps", GetSelectFieldName("zipField", "zipField"));
            }
            return _fieldsHt;
        }
        set
        {
            _fieldsHt = value;
        }
    }
    /// <summary>
    /// Mapping table taken from session in OnLoad. It is null when the session holds nothing under
    /// that key.
    /// </summary>
    private Hashtable torlanorKeysHt;
    #endregion

    #region Overrides

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // Path of the uploaded file, later passed to AjaxGetEmailHeaderNames, which opens it
        // directly.
        filename = (string)Session["uploadedcsvfilename"];

			torlanorKeysHt = (Hashtable) Session[WebMail_CommonConstants.SESSION_KEY_HEADER_MAPPING_FIELDS];
			
            // Falls back to the last mail folder path so foldername is set even when the upload
            // step stored no folder.
            if (Session["fileFolder"] != null)
            {
                foldername = Session["fileFolder"].ToString();
            }
            else
            {
                foldername = WebMail_Session.GetLastMailFolderPath();
            }
            if (Session["containsheaders"] != null)
            {
                // Only the exact, case-sensitive string "yes" counts as having headers. "Yes", any
                // other value, or a missing key all give 0.
                if (Session["containsheaders"].ToString() == "yes")
                {
                    containsheaders = 1;
                }
                else
                {
                    containsheaders = 0;
                }
            }
            else
            {
                containsheaders = 0;
            }
    }

    #endregion

    #region RadGrid events

    /// <summary>
    /// Supplies the grid rows, one per entry in ContactFieldsToShow, and collects candidate column
    /// names for the uploaded file's type.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object sender, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        ArrayList arr = new ArrayList();
		ArrayList csvlistarr = new ArrayList();
		// The first candidate is an empty entry, so an "unmapped" choice comes before any real
		// column name.
		csvlistarr.Add("");
		string csvStr;
		DataTable csvdt;
		System.Data.DataRow dr;

        foreach (string s in TorlaNorCommonConstants.ContactFieldsToShow)
        {
            string selectedfield;
            // The Hashtable indexer returns null for a missing key, so a field with no recorded
            // selection gets an empty string rather than an exception.
            if (fieldsHt[s] == null){
				selectedfield = "";
	        }
			else{
				selectedfield = fieldsHt[s].ToString();
			}

			// Each row carries the field name and its current selection. RadGrid1_ItemDataBound
			// later reads both through cf.name and cf.csvField.
			arr.Add(new csvfield(s, selectedfield));
        }

		// The string cast gives null when fileType is missing, so no branch matches and only the
		// empty candidate remains. The vcard and olpst branches add nothing either.
		if ((string)Session["fileType"]=="csv")
		{
			// For csv files, the header line comes back comma-joined. It is either the file's own
			// headers or the generated names described in AjaxGetEmailHeaderNames.
			csvStr = AjaxGetEmailHeaderNames(filename);
			string[] csvarr = csvStr.Split(',');
			for(int k=0;k<csvarr.Length;k++){
				csvlistarr.Add(csvarr[k]);
				// Each column name is also sent to the browser as an output script.
				WriteToWindow(csvarr[k]);
		    }
		}
		else if ((string)Session["fileType"]=="vcard")
		{
		}
        else if ((string)Session["fileType"] == "olpst")
        {
        }
		else if ((string)Session["fileType"]=="xls")
		{
			// For xls, the parsed sheet from an earlier step is read from session. Its column
			// names are added first, then every ';'-separated piece of session "headers".
			csvdt = (DataTable) Session["csvDataTable"];
			
			foreach (DataColumn dc in csvdt.Columns)
			{
				csvlistarr.Add(dc.ColumnName.ToString());
			}
			// The headers string is split again on every pass, so the loop bound and element
			// always come from the same split. For example, "a;b" adds "a" then "b".
			for(int n=0;n< Session["headers"].ToString().Split(';').Length;n++)
			{	
				string s = Session["headers"].ToString().Split(';')[n];
				csvlistarr.Add(s);
		}
	}

		((Telerik.Web.UI.RadGrid)sender).Columns.FindByUniqueName("csvField").Visible = true;

		((Telerik.Web.UI.RadGrid)sender).DataSource = arr;

		((Telerik.Web.UI.RadGrid)sender).DataBind();
	}

	/// <summary>
	/// Returns the comma-joined header names for the csv file, replacing them with generated names
	/// when neither the header line nor the data shows an e-mail column and no full-name header
	/// exists. On any exception, it reports the message to the browser and returns whatever tmp
	/// held at that point.
	/// </summary>
	public String AjaxGetEmailHeaderNames(string filename)
	{
        string tmp=string.Empty;
        // 26 is the "no e-mail column found" marker. Any index of 26 or more is treated the same
        // as not found.
        int isvalidEmail = 26;
        string foldername = WebMail_Utility.GetRootFolderPath();

        try
        {
            ContactsExportImportXLS import=new ContactsExportImportXLS();
            tmp=import.readCSVHeaders(filename);
            string[] emailHeadersList = tmp.ToString().Split(',');

            bool isContianFullname = false;
		    for (int j = 0; j < emailHeadersList.Length; j++)
		    {
				// A header counts as an e-mail only when "@" has at least one character on each
				// side. For example, "a@b" has the @ at index 1 with length 3 and passes, while
				// "@b" fails.
				int ncheck = emailHeadersList[j].IndexOf("@"); 
			    if (ncheck > 0 && ncheck < emailHeadersList[j].Length-1)
			    {
				    isvalidEmail = j;
				    break;
			    }
				else if (emailHeadersList[j].Contains("Name") && emailHeadersList[j].Contains("Full"))
				{
					// Only reached for headers without a qualifying "@". A header containing both
					// "Full" and "Name", such as "Full Name", blocks the name generation below.
					isContianFullname = true;
				}
		    }

            // An e-mail-like header, or a Full/Name header, skips this block, and tmp is returned
            // exactly as read from the file.
            if (isvalidEmail >= 26 && !isContianFullname)
            {
                // if no valid header names, then create them

                ArrayList emailHeadersListSameLength = new ArrayList();
                string[] line = null;

				using (FileStream emailfile = File.OpenRead(filename))
                {
                    // The third argument turns on byte-order-mark detection, so a marked file
                    // overrides the given code page.
                    using (StreamReader sr = new StreamReader(emailfile, Encoding.GetEncoding(20127), true))
                    {
                        for (int j = 0; j < emailHeadersList.Length; j++)
                        {
                            // Reads at most as many lines as there were header fields, stopping
                            // early at end of file.
                            string str = sr.ReadLine();
                            if (str == null)
                            {
                                break;
                            }

                            line = str.Split(',');

                            // isvalidEmail is never reset between lines, so it ends as the last
                            // "@" column found in any line scanned. A plain Contains check is used
                            // here, unlike the stricter test on the header line.
                            for (int je = 0; je < line.Length; je++)
                            {
                                if (line[je].Contains("@"))
                                {
                                    isvalidEmail = je;
                                }
                            }
                        }
                    }
                }

				if (isvalidEmail >= 26)
				{
					// With no e-mail column found, the list is replaced by an array of nulls of
					// the same length. The block below then overwrites it.
					emailHeadersList = new string[emailHeadersList.Length];
				}

				// currently we are actuall doing a cleanup, and then a reset of the headers.

                if (isvalidEmail >= 26)
                {
                    // in this case we've been unable to find a valid matchup for a proper email header, so we make them up.
                    // but we must be consistant with our naming and number scheme.
                    for (int j = 0; j < 1; j++)
                    {
                        // Generates one name per column of the last line read. If the file had no
                        // lines, line is still null at this point, and the resulting exception
                        // goes to the catch below.
                        for (int k = 0; k < line.Length; k++)
                        {
							// Names are positional. Their indices are the same strings
							// RadGrid1_ItemDataBound uses as defaults; for example, position 15,
							// "E-Mail Address", matches the emailField default "15".
							switch (k)
							{
								case 0:
									emailHeadersListSameLength.Add("First Name");		//firstNameField
									break;
                                case 1:
                                    emailHeadersListSameLength.Add("Last Name");		//lastNameField
									break;
                                case 2:
                                    emailHeadersListSameLength.Add("Display Name");          //fileAsField
									break;
                                case 3:
                                    emailHeadersListSameLength.Add("Contact Full Name");     //contactNameField 
									break;
                                case 4:
                                    emailHeadersListSameLength.Add("Job Position");          //jobTitleField
									break;
                                case 5:
                                    emailHeadersListSameLength.Add("Company");               //companyField
									break;
                                case 6:
                                    emailHeadersListSameLength.Add("Office Phone");          //officePhoneField
									break;
                                case 7:
                                    emailHeadersListSameLength.Add("Company Telephone");     //companyTelephoneField
									break;
                                case 8:
                                    emailHeadersListSameLength.Add("Company Street");         //companyStreetField
									break;
                                case 9:
                                    emailHeadersListSameLength.Add("Company Zip");           //companyzipField 
									break;
                                case 10:
                                    emailHeadersListSameLength.Add("Home Phone");            //homePhoneField
									break;
                                case 11:
                                    emailHeadersListSameLength.Add("Street");                //streetField
									break;
                                case 12:
                                    emailHeadersListSameLength.Add("Zip");                   //zipField
									break;
                                case 13:
                                    emailHeadersListSameLength.Add("Mobile");                 //cellField
									break;
                                case 14:
                                    emailHeadersListSameLength.Add("Spouse");                //spouseField
									break;
                                case 15:
                                    emailHeadersListSameLength.Add("E-Mail Address");        //primaryEmailField
									break;
                                case 16:
                                    emailHeadersListSameLength.Add("E-Mail 2 Address");      //secondaryEmailField
									break;
                                case 17:
                                    emailHeadersListSameLength.Add("Fax");                   //faxField
									break;
                                case 18:
                                    emailHeadersListSameLength.Add("Category");              //categoryField
									break;
                                case 19:
                                    emailHeadersListSameLength.Add("Web Page");              //webPageField
									break;
                                case 20:
                                    emailHeadersListSameLength.Add("Citizenship");           //citizenshipField
									break;
                                case 21:
                                    emailHeadersListSameLength.Add("Country");               //countryField
									break;
                                case 22:
                                    emailHeadersListSameLength.Add("Other Contact");         //otherContactField
									break;
                                case 23:
                                    emailHeadersListSameLength.Add("Business E-Mail");       //companyEmailField
									break;
                                case 24:
                                    emailHeadersListSameLength.Add("Home E-Mail");           //homeEmailField
									break;
                                case 25:
                                    emailHeadersListSameLength.Add("desc");
									break;
                                case 26:
                                    // Positions 0 to 26 are the only ones named. A line with more
                                    // than 27 columns yields a list shorter than the line.
                                    emailHeadersListSameLength.Add("Fallback Email");
									break;
                            }
                        }
                    }
                    // The generated list replaces the original header names before they are joined
                    // below.
                    emailHeadersList = (string[])emailHeadersListSameLength.ToArray(typeof(string));
                }


                tmp = string.Empty;
                string lineheader = string.Empty;
                if (emailHeadersList != null && emailHeadersList.Length > 0)
                {
                    lineheader = emailHeadersList[0];
					int ntemp = emailHeadersList.Length;
                    // Joins at most 50 names. For example, a 60-column header list keeps the first
                    // 50, and a single-name list is returned unchanged.
                    for (int j = 1; (j< ntemp) && (j<50); j++)
                    {
                        lineheader = lineheader + "," + emailHeadersList[j];
                    }
                    tmp = lineheader;
                }
                else
                {
                    tmp = string.Empty;
                }
            }
        }
        catch (System.Exception ex)
        {
            // The error text goes to the browser rather than being rethrown, so the grid still
            // binds with whatever candidates were collected.
            WriteToWindow("Exception :" + ex.Message.ToString());
        }
        return tmp;
    }

    /// <summary>
    /// Queues the script that Utility.WriteOutputFunctionCallScript builds for the message onto
    /// scm.ResponseScripts.
    /// </summary>
    private void WriteToWindow(string message)
    {
        scm.ResponseScripts.Add(Utility.WriteOutputFunctionCallScript(message));
    }

    /// <summary>
    /// Runs once per bound grid item and prepares that row's "cbcsv" combo. Header, footer and
    /// other item types are skipped.
    /// </summary>
    protected void RadGrid1_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
    {
        GridDataItem gdi = e.Item as GridDataItem;

        if (gdi != null)
        {
            if (gdi.ItemType == GridItemType.AlternatingItem || gdi.ItemType == GridItemType.Item)
            {
                RadComboBox combo = gdi.FindControl("cbcsv") as RadComboBox;
                if (combo != null)
                {
                    csvfield cf = e.Item.DataItem as csvfield;

                    foreach (RadComboBoxItem item in combo.Items)
                    {
                        // Each combo item's value is looked up in ResEnDict by its display text.
                        // Items without an entry get an empty value.
                        item.Value = ((string)ResEnDict[item.Text] != null) ? (string)ResEnDict[item.Text] : String.Empty;
                    }

                    // A row that already has a selection keeps it. Only empty rows receive the
                    // positional default below.
                    if (cf.csvField == null || cf.csvField.Length == 0)
                    {
                        String defaultVal = String.Empty;

                        // Field names not listed here, such as fileasField, keep an empty default,
                        // so nothing is preselected for them.
                        switch (cf.name)
                        {

                            case "firstnameField":

                                defaultVal = "0";

                                break;
                            case "lastnameField":

                                defaultVal = "1";

                                break;
                            case "contactNameField":

                                defaultVal = "3";

                                break;
                            case "jobpositionField":

                                defaultVal = "4";

                                break;
                            case "companyField":

                                defaultVal = "5";

                                break;
                            case "officeField":

                                defaultVal = "6";

                                break;
                            case "contacttelField":

                                defaultVal = "7";

                                break;
                            case "companystreetField":

                                defaultVal = "8";

                                break;
                            case "companyzipField":

                                defaultVal = "9";

                                break;
                            case "homeField":

                                defaultVal = "10";

                                break;
                            case "streethomeField":

                                defaultVal = "11";

                                break;
                            case "zipField":

                                defaultVal = "12";

                                break;
                            case "cellField":

                                defaultVal = "13";

                                break;
                            case "spouseField":

                                defaultVal = "14";

                                break;
                            case "emailField":

                                defaultVal = "15";

                                break;
                            case "secondarymailField":

                                defaultVal = "16";

                                break;
                            case "faxField":

                                defaultVal = "17";

                                break;
                            case "categoryField":

                                defaultVal = "18";

                                break;
                            case "webField":

                                defaultVal = "19";

                                break;
                            case "citizenshipField":

                                defaultVal = "20";

                                break;
                            case "countryField":

                                defaultVal = "21";

                                break;
                            case "othercontactField":

                                defaultVal = "22";

                                break;
                            case "comemailField":

                                defaultVal = "23";

                                break;
                            case "homeemailField":

                                defaultVal = "24";

                                break;
                            case "descField":

                                defaultVal = "25";

                                break;

                        }

                        // The default is written back into the row object, so it is now that row's
                        // selection as well as the value selected below.
                        cf.csvField = defaultVal;
                    }

                    // Selects the combo item whose value equals the stored selection or default.
                    combo.SelectedValue = cf.csvField;

                }
            }
        }
    }

    #endregion

    #region Personal Methods - File Read and Write Methods

    public void CheckEmailIdInEmailHeader(string[] emailHeadersList, string foldername, string filename)
    {
      
    }

    #endregion
}
