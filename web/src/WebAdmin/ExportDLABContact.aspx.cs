/*
 * Handles an admin request that exports one contact folder, and all of its subfolders, to a CSV
 * file in a new uniquely named export directory, then sends back a download link. The query string
 * selects the domain, the folder path and the export type: contacts or distribution lists. The
 * response is buffered and flushed in pieces, so the browser shows a progress bar while the file
 * is written. The writers report progress through two delegates that Export binds to methods
 * writing inline script calls. Those calls rely on functions and elements that InitResponse writes
 * first. Errors inside an export come back as a message string instead of an exception.
 */
using System;
using System.IO;
using System.Text;

using TaldaTec.TorlaNor.Config;

using LumenWorks.Framework.IO.Csv;

using Resources;

using Telerik.Web.UI;


public partial class WebAdmin_ExportDLABContact : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
	#region Delegates
	/// <summary>
	/// These let the recursive CSV writers report progress and folder names without writing to
	/// Response themselves; Export binds them to WriteStatus and WriteCurrentFolder.
	/// </summary>
	private delegate void WriteStatusDelegate(double percentage);
	private delegate void WriteCurrentFolderDelegate(string folder);
	#endregion
	
	/// <summary>
	/// Set by InitDomain. objFolder is set by InitFolder and stays null when the domain parameter
	/// is absent.
	/// </summary>
	private TorlaNorDomainXML obj;
	private ITorlaNorFolder objFolder;
	
	protected new System.Web.Profile.DefaultProfile Profile
	{
		get
		{
			return (System.Web.Profile.DefaultProfile) this.Context.Profile;
		}
	}
	
	protected new ASP.global_asax ApplicationInstance
	{
		get
		{
			return (ASP.global_asax) this.Context.ApplicationInstance;
		}
	}
	
	/// <summary>
	/// Runs only on the first request, not on postbacks. Its query parameters are type, domain and
	/// fp.
	/// </summary>
	protected void Page_Load(object sender, System.EventArgs e)
	{
		if (!IsPostBack)
		{
			var varExportedType = Request.QueryString["type"];
			
			Export(varExportedType);
		}
	}
	
	/// <summary>
	/// Returns false without throwing when the domain parameter is missing. A domain or folder that
	/// cannot be found throws instead.
	/// </summary>
	private bool InitializeComponent()
	{
		if (InitDomain())
		{
			if (InitFolder())
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		else
		{
			return false;
		}
	}
	
	private bool InitDomain()
	{
		string varDomainUID = Request.QueryString["domain"];
		if (varDomainUID == null)
		{
			// With no domain the folder is never resolved; the null objFolder then makes the
			// export return the folder-not-found message.
			return false;
		}
		try
		{
			this.obj = WebAdmin_DomainXML.GetDomain(varDomainUID);
			if (this.obj == null)
			{
				throw new System.Exception(Translation.ExceptionDomainNotFound);
			}
			return true;
		}
		catch (System.Exception ex)
		{
			throw ex;
		}
	}
	
	private bool InitFolder()
	{
		try
		{
			string varFolderPath = Request.QueryString["fp"];
			// The fp value is passed as is, including null, to the domain's folder lookup.
			this.objFolder = this.obj.GetFolder<TorlaNorContactBase>(varFolderPath);
			if (objFolder == null)
			{
				throw new System.Exception(string.Format(Translation.ExceptionFolderUnableToGet, varFolderPath));
			}
			return true;
		}
		catch (System.Exception ex)
		{
			throw ex;
		}
	}
	
	private void Export(string ExportedType)
	{
		try
		{
			string varErrorMessage = null;
			string varFolder = null;
			
			// Must run before any status call, because the showStatus, showCurrentFolder and
			// hideStatus calls need the functions and elements written here.
			this.InitResponse();
			this.InitializeComponent();
			// Type "0" exports contacts and "1" exports distribution lists. For any other value
			// neither branch runs, the message stays null, and the link is written with no folder
			// value.
			if (ExportedType == "0")
			{
				varErrorMessage = this.ExportCSVDLABContact(this.objFolder, out varFolder, new WriteStatusDelegate(this.WriteStatus), new WriteCurrentFolderDelegate(this.WriteCurrentFolder));
			}
			else if (ExportedType == "1")
			{
				varErrorMessage = this.ExportCSVDLABDistributionList(this.objFolder, out varFolder, new WriteStatusDelegate(this.WriteStatus), new WriteCurrentFolderDelegate(this.WriteCurrentFolder));
			}
			
			// The link is written only when there is no error message; the message itself is not
			// written to the response.
			if (string.IsNullOrEmpty(varErrorMessage))
			{
				Response.Write(this.GetFileLink(varFolder));
				Response.Flush();
			}
		}
		catch (System.Exception ex)
		{
			// The progress bar is hidden before the exception is rethrown.
			this.HideStatus();
			throw ex;
		}
	}
	
	private string ExportCSVDLABContact(ITorlaNorFolder objFolder, out string folder, WriteStatusDelegate ws, WriteCurrentFolderDelegate wcf)
	{
		string varErrorMessage = null;
		folder = "";
		try
		{
			if (objFolder == null)
			{
				throw new System.Exception(Translation.ExceptionFolderNotFound);
			}
			varErrorMessage = this.CreateCSVFileContact(objFolder, out folder, ws, wcf);
			return varErrorMessage;
		}
		catch (System.Exception ex)
		{
			// Exceptions, including the null-folder case above, become the returned message, which
			// Export uses only to decide whether to write the link.
			return ex.Message;
		}
	}
	
	private string ExportCSVDLABDistributionList(ITorlaNorFolder objFolder, out string folder, WriteStatusDelegate ws, WriteCurrentFolderDelegate wcf)
	{
		string varErrorMessage = null;
		folder = "";
		try
		{
			if (objFolder == null)
			{
				throw new System.Exception(Translation.ExceptionFolderNotFound);
			}
			varErrorMessage = this.CreateCSVFileDistributionList(objFolder, out folder, ws, wcf);
			return varErrorMessage;
		}
		catch (System.Exception ex)
		{
			return ex.Message;
		}
	}
	
	private string CreateCSVFileContact(ITorlaNorFolder objFolder, out string folder, WriteStatusDelegate ws, WriteCurrentFolderDelegate wcf)
	{
		string varFilePath = null;
		// The ID is generated before the try block, so the out value is set even if creating the
		// directory or file fails.
		folder = TorlaNorUtils.GenerateUniqueID();
		string varErrorMessage = null;
		
		System.IO.StreamWriter sw = null;
		
		try
		{
			string varParentPath = WebMail_Utility.GetContactExportPath(true);
			// Produces <contact export path>/<unique ID>/, and the file inside it is export.csv.
			// The writer overwrites any existing file because append is false.
			string varPath = Path.Combine(varParentPath, folder) + Path.DirectorySeparatorChar;
			
			if (!Directory.Exists(varPath))
			{
				Directory.CreateDirectory(varPath);
			}
			
			varFilePath = varPath + "export.csv";
			sw = new StreamWriter(varFilePath, false);
			this.WriteContact(sw, objFolder, ws, wcf);
			varErrorMessage = null;
		}
		catch (System.Exception e)
		{
			varErrorMessage = e.Message;
		}
		finally
		{
			// Closing in finally flushes what was written and releases the file, on failure as
			// well.
			if (sw != null)
			{
				sw.Close();
			}
		}
		return varErrorMessage;
	}
	
	private string CreateCSVFileDistributionList(ITorlaNorFolder objFolder, out string folder, WriteStatusDelegate ws, WriteCurrentFolderDelegate wcf)
	{
		string varFilePath = null;

		folder = TorlaNorUtils.GenerateUniqueID();
		string varErrorMessage = null;

		System.IO.StreamWriter sw = null;
		
		try
		{
			string varParentPath = WebMail_Utility.GetContactExportPath(true);
			string varPath = Path.Combine(varParentPath, folder) + Path.DirectorySeparatorChar;
			
			if (!Directory.Exists(varPath))
			{
				Directory.CreateDirectory(varPath);
			}
			
			varFilePath = varPath + "export.csv";
			sw = new StreamWriter(varFilePath, false);
			this.WriteDistributionList(sw, objFolder, ws, wcf);
			varErrorMessage = null;
		}
		catch (System.Exception e)
		{
			varErrorMessage = e.Message;
		}
		finally
		{
			if (sw != null)
			{
				sw.Close();
			}
		}
		return varErrorMessage;
	}

	private void WriteContact(StreamWriter sw, ITorlaNorFolder objFolder, WriteStatusDelegate ws, WriteCurrentFolderDelegate wcf)
	{
		System.Collections.Generic.List<ITorlaNorFolderItem> ls = new System.Collections.Generic.List<ITorlaNorFolderItem>();
		
		string path = null;
		
		wcf("Currently exporting : " + objFolder.Name);
		
		// Drops the first segment and joins the rest in reverse order: the name "a/b/c" gives
		// "c/b". A name with no '/' leaves path null.
		string[] pfolder = objFolder.Name.Split('/');
		for (int i = pfolder.Length - 1; i > 0; i--)
		{
			if (i == pfolder.Length - 1)
			{
				path = pfolder[i];
			}
			else
			{
				path = path + "/" + pfolder[i];
			}
		}
		// Progress starts again for each folder visited, since recursion calls this method afresh.
		ws(1);

		ls = objFolder.GetItemSummary(0, objFolder.ItemsCount);
		
		ws(2);
	
		// An empty folder jumps straight to 100%.
		if (ls.Count < 1)
		{
			ws(100);
		}
		
		for (int i = 0; i < ls.Count; i++)
		{
			string varPath = "";
			string varEmail = "";
			string varJobTitle = "";
			string varCompany = "";
			string varDepartment = "";
			string varName = "";
			string varCity = "";
			string varPhone = "";
			string varFax = "";
			try
			{
				TorlaNorContact mc = ls[i] as TorlaNorContact;
				TorlaNorDistList mdl = ls[i] as TorlaNorDistList;
				// Only items that are contacts and not distribution lists become rows.
				if (mc != null && mdl == null)
				{
					if (mc.PersonalInfo != null)
					{
						varName = WebAdmin_Utility.FormatStringForCSV2(mc.PersonalInfo.Name.NameFull);
						if (!string.IsNullOrEmpty(varName))
						{
							varName = varName.Trim();
						}
						if (mc.PersonalInfo.Emails != null)
						{
							if (mc.PersonalInfo.Emails.Count > 0)
							{
								varEmail = WebAdmin_Utility.FormatStringForCSV2(mc.PersonalInfo.Emails[0]);
							}
						}
					}
					if (mc.BusinessInfo != null)
					{
						varJobTitle = WebAdmin_Utility.FormatStringForCSV2(mc.BusinessInfo.JobTitle);
						varCompany = WebAdmin_Utility.FormatStringForCSV2(mc.BusinessInfo.Company);
						varDepartment = WebAdmin_Utility.FormatStringForCSV2(mc.BusinessInfo.Department);
						varPhone = WebAdmin_Utility.FormatStringForCSV2(mc.BusinessInfo.Phone);
						varFax = WebAdmin_Utility.FormatStringForCSV2(mc.BusinessInfo.Fax);
						if (mc.BusinessInfo.Address != null)
						{
							varCity = WebAdmin_Utility.FormatStringForCSV2(mc.BusinessInfo.Address.City);
						}
					}
					varPath = WebAdmin_Utility.FormatStringForCSV2(path);

					// Each row holds path, email, job title, company, department, name, phone,
					// city and fax, in that order. No header row is written.
					sw.Write(varPath + ",");
					sw.Write(varEmail + ",");
					sw.Write(varJobTitle + ",");
					sw.Write(varCompany + ",");
					sw.Write(varDepartment + ",");
					sw.Write(varName + ",");
					sw.Write(varPhone + ",");
					sw.Write(varCity + ",");
					sw.Write(varFax);
					sw.Write(sw.NewLine);
				}
			}
			catch (System.Exception)
			{
			}
			// An item that throws before its row is written is skipped by the empty catch, and the
			// loop goes on. Every item waits 10 ms, so 1000 items add at least 10 seconds.
			System.Threading.Thread.Sleep(10);

			// Maps items to 5–100%: with 5 items, i=0 gives 5, i=2 gives 52.5 and i=4 gives 100.
			double percentage = (double) i / (double) (ls.Count - 1) * 95 + 5;
			ws(percentage);
		}
		
		System.Collections.ObjectModel.ReadOnlyCollection<ITorlaNorFolder> folders = objFolder.Subfolders;

		// COMPLETED is sent by every folder that has no subfolders, so a tree with several leaves
		// sends it several times.
		if (folders == null)
		{
			wcf("COMPLETED");
			return;
		}

		if (folders.Count < 1)
		{
			wcf("COMPLETED");
			return;
		}

		// Subfolders are written depth-first into the same writer and file.
		for (int i = 0; i < folders.Count; i++)
		{
			this.WriteContact(sw, folders[i], ws, wcf);
		}
	}
	
	private void WriteDistributionList(StreamWriter sw, ITorlaNorFolder objFolder, WriteStatusDelegate ws, WriteCurrentFolderDelegate wcf)
	{
		System.Collections.Generic.List<ITorlaNorFolderItem> ls = new System.Collections.Generic.List<ITorlaNorFolderItem>();
		string path = null;

		wcf("Currently exporting : " + objFolder.Name);
		
		string[] pfolder = objFolder.Name.Split('/');
		for (int i = pfolder.Length - 1; i > 0; i--)
		{
			if (i == pfolder.Length - 1)
			{
				path = pfolder[i];
			}
			else
			{
				path = path + "/" + pfolder[i];
			}
		}

		ls = objFolder.GetItemSummary(0, objFolder.ItemsCount);

		ws(2);
		
		if (ls.Count < 1)
		{
			ws(100);
		}
		
		for (int i = 0; i < ls.Count; i++)
		{
			string varPath = "";
			string varEmail = "";
			string varName = "";
			string varMembers = "";
			try
			{
				TorlaNorDistList mdl = ls[i] as TorlaNorDistList;
				if (mdl != null)
				{
					varPath = WebAdmin_Utility.FormatStringForCSV2(path);
					varEmail = "";
					varName = WebAdmin_Utility.FormatStringForCSV2(mdl.Name);
					// Members are read from the item fetched again by UID. If that fetch is not a
					// distribution list, the row is still written with an empty members column.
					TorlaNorDistList mdl2 = objFolder.GetItem(mdl.UID) as TorlaNorDistList;
					if (mdl2 != null)
					{
						varMembers = this.GetDistributionListMembers(mdl2.Members);
						System.Threading.Thread.Sleep(90);
					}

					sw.Write(varPath + ",");
					// The email column is always empty for distribution lists.
					sw.Write(varEmail + ",");
					sw.Write(varName + ",");
					sw.Write(varMembers);
					sw.Write(sw.NewLine);
				}
			}
			catch (System.Exception)
			{
			}
			System.Threading.Thread.Sleep(10);

			// Gives (i+3)/(count+2)·100: with 5 items, i=0 gives about 42.9 (shown as 42) and i=4
			// gives 100.
			double percentage = (double) (i + 3) / (double) (ls.Count - 1 + 3) * 100;
			ws(percentage);
		}
		
		System.Collections.ObjectModel.ReadOnlyCollection<ITorlaNorFolder> folders = objFolder.Subfolders;

		if (folders == null)
		{
			wcf("COMPLETED");
			return;
		}

		if (folders.Count < 1)
		{
			wcf("COMPLETED");
			return;
		}

		for (int i = 0; i < folders.Count; i++)
		{
			WriteDistributionList(sw, folders[i], ws, wcf);
		}
	}
	
	private string GetDistributionListMembers(System.Collections.ObjectModel.ReadOnlyCollection<TorlaNorContactBase> ls)
	{
		string name = "";
		System.Collections.Generic.List<string> addresses = new System.Collections.Generic.List<string>();
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		for (int i = 0; i < ls.Count; i++)
		{
			name = WebAdmin_Utility.FormatStringForCSV2(ls[i].PersonalInfo.Name.NameFull);
			addresses = ls[i].PersonalInfo.Emails;
			// Each member becomes Name<first email>, for example "Ann<ann@x>"; the email itself is
			// not passed through the CSV formatter. A member with no email keeps just the name,
			// and an empty name still adds an empty entry between commas.
			if (!string.IsNullOrEmpty(name) && addresses != null && addresses.Count > 0)
			{
				name = name + "<" + addresses[0] + ">";
			}
			if (i < ls.Count - 1)
			{
				sb.Append(name + ",");
			}
			else
			{
				sb.Append(name);
			}
		}
		return sb.ToString();
	}
	
	private void WriteStatus(double percentage)
	{
		// The value is truncated toward zero, and values of 0 or less send nothing; for example,
		// 42.9 is sent as 42.
		int p = (int) percentage;
		if (p > 0)
		{
			Response.Write("<script language=\"javascript\">showStatus(" + p + ")</script>");
			Response.Flush();
		}
	}
	
	private void WriteCurrentFolder(string folder)
	{
		// The folder text is HTML-encoded before it is placed in the script's string argument and
		// then into innerHTML.
		folder = System.Web.HttpUtility.HtmlEncode(folder);
		Response.Write(String.Format("<script language=\"javascript\">showCurrentFolder(\"{0}\")</script>", folder));
		Response.Flush();
	}
	
	private void HideStatus()
	{
		Response.Write("<script language=\"javascript\">hideStatus()</script>");
		Response.Flush();
	}
	
	private string GetShowStatusFunction()
	{
		// These functions target the caption, statusbar and folderlbl elements from
		// GetStatusBarHTML, and hideStatus targets basebar.
		string s = "<script language=\"javascript\">" + 
			"function showStatus(percentage)" + 
			"{" + 
				"document.getElementById('caption').innerHTML = percentage + '%';" + 
				"document.getElementById('statusbar').style.width = percentage + '%';" + 
			"}" + 
			"function showCurrentFolder(arg)" + 
			"{" + 
				"document.getElementById('folderlbl').innerHTML = arg;" + 
			"}" + 
			"</script>";
		return s;
	}
	
	private string GetHideStatusFunction()
	{
		string s = "<script language=\"javascript\">" + 
			"function hideStatus()" + 
			"{" + 
				"document.getElementById('basebar').style.display = 'none';" + 
			"}" + 
			"</script>";
		return s;
	}
	
	private string GetStatusBarHTML()
	{
		string s = "<div id=\"basebar\" style=\"border-right:black 1px solid; border-top:black 1px solid; left:100px; border-left:black 1px solid; width:200px; border-bottom:black 1px solid; position:absolute; top:100px; height:20px; text-align:center;\"><div id=\"statusbar\" style=\"left:0px; position:absolute; top:0px; height:20px; background-color:" + WebAdmin_Utility.GetProgressBarColor(Request) + ";\"></div><div id=\"caption\" style=\"z-index:100; left:0px; width:200px; position:absolute; top:25px; height:10px; text-align:center; font: 11px Verdana;\">0%</div>&nbsp;</div><div id=\"folderlbl\" style=\"z-index:100; left:100px; position:absolute; top:50px; height:10px; font: 11px Verdana;\"></div>";
		return s;
	}
	
	private string GetFileLink(string folder)
	{
		// Points the download at ExportHandler.ashx with the URL-encoded export folder ID.
		string s = String.Format("<a href=\"ExportHandler.ashx?folder={0}\" target=\"_blank\" style=\"position:absolute; left:100px; top:150px; font: 11px Verdana;\">{1}</a>", Server.UrlEncode(folder), "Click here to download");
		return s;
	}
	
	private void InitResponse()
	{
		// Output is buffered, and each Flush sends what has been written so far, which lets the
		// progress scripts reach the browser while the export is still running.
		Response.Buffer = true;
		Response.Write(this.GetShowStatusFunction());
		Response.Write(this.GetHideStatusFunction());
		Response.Write(this.GetStatusBarHTML());
		Response.Flush();
	}
}
