/*
 * Loads and saves BlackBerry direct-sync connection settings kept in the server.dat INI file under
 * the session's configuration folder. On first load, Page_Load reads the file and fills the text
 * boxes. An Ajax request with argument "SaveCurrent1" reads the file again, writes the box values
 * into the matching keys and redirects to the main page. Both passes act only on sections whose
 * C_Type_Server is 9. C_Type_ServerLock then picks the keys: the listen keys for 0, the connection
 * keys for 1.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using IniParser;

public partial class WebAdmin_Setting_BBDirectSync : Page
{
	/// <summary>
	/// Set only in Page_Load's catch. An Ajax save runs on a new page instance where that branch
	/// does not run, so the save alert shows just the exception message.
	/// </summary>
	string emsg = "";

	/*=======================================================================*/

	protected void Page_Load(object sender, EventArgs e)
	{
		IniParser.Configuration.IniParserConfiguration iniconfig = new IniParser.Configuration.IniParserConfiguration();
		// Repeated keys and sections are accepted instead of making the parse fail.
		iniconfig.AllowDuplicateKeys = true;
		iniconfig.AllowDuplicateSections = true;
		
		FileIniDataParser parser1 = new FileIniDataParser();
		parser1.Configuration = iniconfig;

		// Fills the boxes only on first load, so a postback does not overwrite what the user typed
		// before saving.
		if (!IsPostBack)
		{
			sinfo1.SetInfo = "BBDirectSync";
			sinfo2.SetInfo = "BBDirectSync";

			try
			{
				IniData data = parser1.ReadFile(Session["ConfigurationFile"] + "\\server.dat");

				foreach (var sectionData in data.Sections)
				{
					string section = sectionData.SectionName;
					// A missing or empty type key counts as "0". For example, a section without
					// C_Type_Server gets "0", fails the "9" test and is skipped.
					string csrvtype = (string.IsNullOrEmpty(data.Sections[section]["C_Type_Server"]) ? "0" : data.Sections[section]["C_Type_Server"]);
					string clstype = (string.IsNullOrEmpty(data.Sections[section]["C_Type_ServerLock"]) ? "0" : data.Sections[section]["C_Type_ServerLock"]);

					if (csrvtype == "9" && clstype == "0")
					{
						if (section == ".BlackBerryServer")
						{
							// In listen mode the host box shows this machine's own name, because
							// the file holds no host for this mode.
							txthostname.Text = System.Net.Dns.GetHostName();
							txtport.Text = data.Sections[".BlackBerryServer"]["ListenPort"];
							// AuthList is stored comma-separated and shown one entry per line, so
							// "a,b" becomes "a\nb".
							txtauthls.Text = (data.Sections[".BlackBerryServer"]["AuthList"]).Replace(",", "\n");
						}

						else if (section == ".AuthenticationServer")
						{
							txtldapport.Text = data.Sections[".AuthenticationServer"]["ListenPort"];
						}
					}

					else if (csrvtype == "9" && clstype == "1")
					{
						if (section == ".BlackBerryServer")
						{
							txthostname.Text = data.Sections[".BlackBerryServer"]["ConnectionSocket"];
							txtport.Text = data.Sections[".BlackBerryServer"]["ConnectionPort"];
							txtauthls.Text = (data.Sections[".BlackBerryServer"]["AuthList"]).Replace(",", "\n");
						}

						else if (section == ".AuthenticationServer")
						{
							txtldapport.Text = data.Sections[".AuthenticationServer"]["ConnectionPort"];
						}
					}
				}
			}

			catch (Exception ex)
			{
				emsg = "Error while reading config from server.dat" + "\n";
				Singleton.RadAlert(emsg + Environment.NewLine + ex.Message, 420, 200, "Information", "");
			}
		}
	}

	protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
	{
		if (e.Argument == "SaveCurrent1")
		{
			IniParser.Configuration.IniParserConfiguration iniconfig = new IniParser.Configuration.IniParserConfiguration();
			iniconfig.AllowDuplicateKeys = true;
			iniconfig.AllowDuplicateSections = true;

			FileIniDataParser parser1 = new FileIniDataParser();
			parser1.Configuration = iniconfig;

			try
			{
				IniData data = parser1.ReadFile(Session["ConfigurationFile"] + "\\server.dat");

				foreach (var sectionData in data.Sections)
				{
					string section = sectionData.SectionName;
					string csrvtype = (string.IsNullOrEmpty(data.Sections[section]["C_Type_Server"]) ? "0" : data.Sections[section]["C_Type_Server"]);
					string clstype = (string.IsNullOrEmpty(data.Sections[section]["C_Type_ServerLock"]) ? "0" : data.Sections[section]["C_Type_ServerLock"]);

					if (csrvtype == "9" && clstype == "0")
					{
						// CRLF is collapsed to LF first so each Windows line end yields one comma,
						// for example "a\r\nb" becomes "a,b". In this mode the host and port boxes
						// are not written back.
						if (section == ".BlackBerryServer") data.Sections[".BlackBerryServer"]["AuthList"] = txtauthls.Text.Replace("\r\n", "\n").Replace("\n", ",");
						else if (section == ".AuthenticationServer") data.Sections[".AuthenticationServer"]["ListenPort"] = txtldapport.Text;
					}

					else if (csrvtype == "9" && clstype == "1")
					{
						if (section == ".BlackBerryServer")
						{
							data.Sections[".BlackBerryServer"]["ConnectionSocket"] = txthostname.Text;
							data.Sections[".BlackBerryServer"]["ConnectionPort"] = txtport.Text;
							data.Sections[".BlackBerryServer"]["AuthList"] = txtauthls.Text.Replace("\r\n", "\n").Replace("\n", ",");
						}

						else if (section == ".AuthenticationServer")
						{
							data.Sections[".AuthenticationServer"]["ConnectionPort"] = txtldapport.Text;
						}
					}
				}
				
				// The whole parsed data is written back, so unmatched sections keep their values.
				// The redirect happens only after the write succeeds.
				parser1.WriteFile(Session["ConfigurationFile"] + "\\server.dat", data);
				Response.Redirect("../main.aspx");
			}
				
			catch (Exception ex)
			{
				Singleton.RadAlert(emsg + Environment.NewLine + ex.Message, 380, 100, "Information", "");
			}
		}
	}
}
