/*
 * Imports a CSV file of user accounts into one domain and streams a progress bar to the browser
 * while it runs. On first load, Import reads the uploaded file path and the column map from
 * session and hands them to ImportCSV. ImportCSV buffers every CSV record, then builds, adds,
 * saves and publishes one user per row. It collects a per-row error list into session and returns
 * the counts as a query string for the page. InitResponse must write the script functions and bar
 * markup before WriteStatus or HideStatus emit calls to them.
 */
using System;
using System.Collections.Generic;
using System.Web;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.LDAP;
using LumenWorks.Framework.IO.Csv;
using System.IO;
using System.Security.Principal;
using System.Threading;

public partial class WebAdmin_ImportUserStatus : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e)
	{
		// The import runs only on the first GET, so a postback from the finished page does not
		// import the file a second time.
		if (!IsPostBack)
		{
			Import();
		}
	}

	private void Import()
	{
		// The status functions and bar markup are flushed first, because every later showStatus or
		// hideStatus call depends on them already being in the page.
		InitResponse();

		try
		{
			// Entry i of this list holds the CSV column index for the field numbered i in USER.AL,
			// with -1 meaning the field is not mapped.
			List<int> lstMapIndex = Session["ListMapIndex_DomainUser"] as List<int>;
			string query = null;

			ImportCSV(Session["ImportedFile_Users"] as string, lstMapIndex, true, this.Page.User.Identity, out query);
			// The counts from ImportCSV end up in the qry control, so the page can pass them on as
			// a query string.
			qry.Value = query;
		}
		catch (Exception x)
		{
			// On failure the bar is hidden before the exception is rethrown, so the page does not
			// show a frozen partial percentage.
			HideStatus();
			throw x;
		}
	}

	/// <summary>
	/// Returns the number of users created. It reads the target domain from the "domain" query
	/// parameter and reports its counts through query. Any exception thrown for a single row is
	/// caught and recorded, so only setup failures escape.
	/// </summary>
	private int ImportCSV(string strFile, List<int> lstMapIndex, bool canSetPermission, IIdentity identity, out string query)
	{
		query = "";

		string domainName = Request.QueryString["domain"];

		// With no file or no column map it returns 0 and leaves query empty, so no import is run.
		if (string.IsNullOrEmpty(strFile) || lstMapIndex == null)
		{
			return 0;
		}

		if (string.IsNullOrEmpty(domainName))
		{
			throw new Exception(Resources.Translation.ExceptionDomainNotFound);
		}

		TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(domainName);
		if (domain == null)
		{
			throw new Exception(Resources.Translation.ExceptionDomainNotFound);
		}

		List<string[]> listBuff = new List<string[]>();
		List<DetailError> listDetailError = new List<DetailError>();

		string defaultPassword = "user123";
		int totalRows = 0;
		int countError = 0;
		int countSuccessful = 0;
		int countNoPermission = 0;
		string key = "";

		WriteStatus(1);

		// The second argument marks the first line as a header, so data record i sits on file line
		// i + 2.
		using (CsvReader csv = new CsvReader(new StreamReader(strFile), true))
		{
			int fieldCount = csv.FieldCount;

			csv.SupportsMultiline = true;
			csv.DefaultParseErrorAction = ParseErrorAction.AdvanceToNextLine;
			// Short rows yield null for their missing fields, not an exception.
			csv.MissingFieldAction = MissingFieldAction.ReplaceByNull;
			while (csv.ReadNextRecord())
			{
				// Every buffered row has the header's width, whatever the record holds.
				string[] row = new string[fieldCount];

				for (int i = 0; i < fieldCount; i++)
				{
					try
					{
						// A cell that throws stays null. The loop ignores it and goes on, so one
						// bad cell never drops the row.
						row[i] = csv[i];
					}
					catch (Exception)
					{
						// Don't throw exception here
					}
				}

				listBuff.Add(row);
			}
		}

		// Reading the whole file counts as the first 5% of the bar, and rows fill the remaining
		// 95%.
		WriteStatus(5);

		totalRows = listBuff.Count;
		// With no data rows the bar jumps straight to 100 and the loop below never runs.
		if (totalRows < 1)
		{
			WriteStatus(100);
		}

		for (int i = 0; i < listBuff.Count; ++i)
		{
			bool add = false;
			string account = "";

			try
			{
				// key is cleared at the start of each row. If a lookup throws before it is set,
				// the error report shows an empty name.
				key = "";
				account = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.ACCOUNT);
				string password = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.PASSWORD);
				string firstName = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.FIRST);
				string middleName = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.MIDDLE);
				string lastName = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.LAST);
				// deprecated
				GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.PASSWORD_EXPIRED_DAYS);
				string level = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.LEVEL);

				TorlaNorUser existedUser = null;
				TorlaNorAlias existedAlias = null;

				// An unmapped account column reads as "", just like an empty cell. This index
				// check tells the two cases apart, so the import still fails the row when no
				// account column was chosen.
				if (lstMapIndex[(int)USER.AL.ACCOUNT] == -1)
				{
					throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpUser_EmptyAccount);
				}

				// check duplicated
				existedUser = domain.GetUser(account);
				existedAlias = domain.GetAlias(account);

				// key is set only now, so later errors for this row carry the account name.
				key = account;

				if (string.IsNullOrEmpty(account))
				{
					throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpUser_EmptyAccount);
				}

				if (WebAdmin_Utility.IsReservedName(account))
				{
					throw new WebAdmin_Import_Exception(string.Format(Resources.Translation.ExceptionUser_AccountReserve, account));
				}

				if (existedUser != null)
				{
					throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpUser_ExistAccount);
				}

				if (existedAlias != null)
				{
					throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpUser_ExistAlias);
				}

				// Create new user
				TorlaNorUser user = new TorlaNorUser(account);

				// Set user info
				user.Password = string.IsNullOrEmpty(password) ? defaultPassword : password;

				// First name
				if (lstMapIndex[(int)USER.AL.FIRST] == -1)
				{
					throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpUser_EmptyFirstName);
				}
				// First name is required, both as a mapped column and as a non-empty value.
				user.FirstName = firstName;
				if (string.IsNullOrEmpty(user.FirstName))
				{
					throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpUser_EmptyFirstName);
				}

				user.MiddleName = middleName;
				user.LastName = lastName;
				// Set default group permission
				TorlaNorUser.AccessLevel newLevel;
				if (lstMapIndex[(int)USER.AL.LEVEL] == -1)
				{
					newLevel = TorlaNorUser.AccessLevel.NormalUser;
				}
				else
				{
					if (string.IsNullOrEmpty(level))
					{
						newLevel = TorlaNorUser.AccessLevel.NormalUser;
					}
					else
					{
						// The level text must match the enum name exactly and with the same case.
						// For example, "domainadmin" or any unknown text falls back to NormalUser.
						if (level == TorlaNorUser.AccessLevel.DomainAdmin.ToString())
						{
							newLevel = TorlaNorUser.AccessLevel.DomainAdmin;
						}
						else if (level == TorlaNorUser.AccessLevel.SystemAdmin.ToString())
						{
							newLevel = TorlaNorUser.AccessLevel.SystemAdmin;
						}
						else
						{
							newLevel = TorlaNorUser.AccessLevel.NormalUser;
						}
					}
				}

				// Get User personal info
				string mobile = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.MOBILE);
				string otherPhone = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.OTHER_PHONE);
				string imAddress = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.IM_ADDRESS);
				string notes = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.NOTE);

				TorlaNorPersonalInfo personalInfo = new TorlaNorPersonalInfo();
				personalInfo.Mobile = mobile;
				personalInfo.OtherPhone = otherPhone;
				personalInfo.IMAddress = imAddress;
				personalInfo.Notes = notes;

				// Set personal info
				user.PersonalInfo = personalInfo;

				// Get user home info
				string fax = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.H_FAX);
				string phone = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.H_PHONE);
				string website = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.H_WEBSITE);
				string street = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.H_ADDRESS);
				string city = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.H_CITY);
				string state = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.H_STATE);
				string zipcode = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.H_ZIP);
				string country = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.H_COUNTRY);

				TorlaNorHomeInfo homeInfo = new TorlaNorHomeInfo();
				TorlaNorPhysicalAddress address = new TorlaNorPhysicalAddress();

				homeInfo.Fax = fax;
				homeInfo.Phone = phone;
				homeInfo.Website = website;

				address.Street = street;
				address.City = city;
				address.State = state;
				address.Country = country;
				address.PostalCode = zipcode;

				homeInfo.Address = address;

				// Set home info
				user.HomeInfo = homeInfo;

				// Get user business info
				string company = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.B_COMPANY);
				string department = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.B_DEPARTMENT);
				string jobTitle = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.B_JOBTITLE);
				string office = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.B_OFFICE);
				string bfax = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.B_FAX);
				string bphone = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.B_PHONE);
				string pager = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.B_PAGER);
				string bwebsite = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.B_WEBSITE);
				string bstreet = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.B_ADDRESS);
				string bcity = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.B_CITY);
				string bstate = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.B_STATE);
				string bzipcode = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.B_ZIP);
				string bcountry = GetFromMapIndex(listBuff[i], lstMapIndex, (int)USER.AL.B_COUNTRY);

				TorlaNorBusinessInfo businessInfo = new TorlaNorBusinessInfo();
				TorlaNorPhysicalAddress businessAddress = new TorlaNorPhysicalAddress();

				businessInfo.Company = company;
				businessInfo.Department = department;
				businessInfo.JobTitle = jobTitle;
				businessInfo.Office = office;
				businessInfo.Fax = bfax;
				businessInfo.Phone = bphone;
				businessInfo.Pager = pager;
				businessInfo.Website = bwebsite;

				businessAddress.Street = bstreet;
				businessAddress.City = bcity;
				businessAddress.State = bstate;
				businessAddress.PostalCode = bzipcode;
				businessAddress.Country = bcountry;

				businessInfo.Address = businessAddress;

				// Set business info
				user.BusinessInfo = businessInfo;

				// Add to domain
				add = domain.AddUser(user);
				// add records that the user is now in the domain, so the typed-exception handler
				// knows to delete it again.
				if (!add)
				{
					throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpUser_FailedUserAdd);
				}

				// SetPermissionLevel runs only when the level differs from the user's current one,
				// because the && check short-circuits.
				if (canSetPermission && user.PermissionLevel != newLevel && !user.SetPermissionLevel(identity, newLevel))
					throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpUser_FailedLevelAdd);

				bool save = domain.Save();
				if (!save)
				{
					// This is a plain Exception, not the import type, so the general handler below
					// counts it as an error.
					throw new Exception(Resources.Translation.ExceptionSaveUnable);
				}

				if (!user.SaveInfo())
				{
					throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpUser_FailedInforAdd);
				}

				WebAdmin_Users.AddUserToLDAP(user);

				countSuccessful++;
			}
			catch (WebAdmin_Import_Exception ex)
			{
				// Delete user if it added
				if (add && domain != null)
				{
					domain.DeleteUser(account);
				}

				DetailError dError = new DetailError();

				// Failures to save the user info or set the level are counted as permission
				// problems. Every other import error counts as an error.
				if (ex.Message == Resources.Translation.ExceptionImpUser_FailedInforAdd
					|| ex.Message == Resources.Translation.ExceptionImpUser_FailedLevelAdd)
				{
					countNoPermission++;
				}
				else
				{
					countError++;
				}

				int line = i + 2;
				dError.Reason = ex.Message;
				dError.Line = line.ToString();
				dError.Order = countError.ToString();
				dError.KeyName = key;
				listDetailError.Add(dError);
			}
			catch (Exception ex)
			{
				DetailError dError = new DetailError();

				int line = i + 2;
				countError++;
				dError.Reason = ex.Message;
				dError.Line = line.ToString();
				dError.Order = countError.ToString();
				dError.KeyName = key;
				listDetailError.Add(dError);
			}

			// The short pause between rows gives each flushed status update time to reach the
			// browser.
			Thread.Sleep(10);

			double percentage;
			if (listBuff.Count > 1)
			{
				// Progress runs from 5 to 100 over the rows. For example, with 3 rows: i=0 gives
				// 5, i=1 gives 52.5 (shown as 52), and i=2 gives 100.
				percentage = (double)i / (double)(listBuff.Count - 1);
				percentage = percentage * 95 + 5;
			}
			else
			{
				percentage = 100;
			}

			this.WriteStatus(percentage);
		}

		// The detailed error list is kept in session for the report page. The query string carries
		// only the totals.
		Session["UserImport_Report"] = listDetailError;

		// it is all rows, ital the successful rows, ithaf the permission failures, and iter the
		// other errors.
		query = "?it=" + totalRows + "&ital=" + countSuccessful + "&ithaf=" + countNoPermission + "&iter=" + countError;

		return countSuccessful;
	}

	/// <summary>
	/// Returns the cell mapped to field idx. An unmapped field (-1) or an out-of-range index throws
	/// inside the try and comes back as "". A null cell is returned as null.
	/// </summary>
	private string GetFromMapIndex(string[] buff, List<int> lsmap, int idx)
	{
		try
		{
			return buff[lsmap[idx]];
		}
		catch (Exception)
		{
			return "";
		}
	}

	private void WriteStatus(double percentage)
	{
		// The fraction is truncated, so 52.5 is shown as 52, and anything below 1 is not written
		// at all.
		int current = (int)percentage;

		if (current <= 0) return;

		Response.Write("<script language=\"javascript\">showStatus(" + current.ToString() +
		")</script>");

		// Flushing pushes the script tag to the browser at once, so the bar moves while the import
		// is still running.
		Response.Flush();
	}

	private void HideStatus()
	{
		Response.Write("<script language=\"javascript\">hideStatus()</script>");
		Response.Flush();
	}

	private string GetShowStatusFunction()
	{
		string js = "<script language=\"javascript\">function showStatus(percentage){" +
			"document.getElementById('caption').innerHTML = percentage + '%';" +
			"document.getElementById('statusbar').style.width = percentage + '%';" +
			"}</script>";

		return js;
	}

	private string GetHideStatusFunction()
	{
		string js = "<script language=\"javascript\">function hideStatus(){" +
			"document.getElementById('basebar').style.display = 'none';" +
			"}</script>";

		return js;
	}

	private string GetStatusBarHTML()
	{
		// The outer div is the frame that hideStatus hides. The statusbar div grows in width to
		// show progress, and the caption div shows the percentage text.
		string html = "<div id=\"basebar\" style=\"border-right:black 1px solid; border-top:black 1px solid; left:60px; border-left:black 1px solid; width:200px; border-bottom:black 1px solid; position:absolute; top:100px; height:20px; text-align:center;\">"
			+ "<div id=\"statusbar\" style=\"left:0px; position:absolute; top:0px; height:20px; background-color:" + WebAdmin_Utility.GetProgressBarColor(Request) + ";\"></div>"
			+ "<div id=\"caption\" style=\"z-index:100; left:0px; width:200px; position:absolute; top:25px; height:10px; text-align:center; font: 11px Verdana;\">0%</div>&nbsp;</div>";

		return html;
	}

	private void InitResponse()
	{
		// Buffering is kept on, and each explicit Flush decides when a chunk is sent.
		Response.Buffer = true;
		Response.Write(GetShowStatusFunction());
		Response.Write(GetHideStatusFunction());
		Response.Write(GetStatusBarHTML());
		Response.Flush();
	}
}
