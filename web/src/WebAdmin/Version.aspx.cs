/*
 * Builds the version page, which shows a main version followed by a two-column table of component
 * names and versions. GetAssemblies supplies the file names, with the main executable first. The
 * configuration manager's stats service turns those names into a name-to-version dictionary.
 * SetData renders that dictionary as HTML into the txt control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;
using System.Text;

public partial class WebAdmin_Version : CommonPage
{
	protected void Page_Load(object sender, EventArgs e)
	{
		if (!IsPostBack)
		{
			SetData();
		}
	}

	private void SetData()
	{
		List<string> assemblyNames = GetAssemblies();
		
		TorlaNorConfigManager torlaNorConfigManager = WebAdmin_Config.ConfigManager;
		// The returned dictionary is keyed by file name, and its value is that file's version
		// string.
		Dictionary<string, string> dictAssemblyVersions = torlaNorConfigManager.StatsManager.LoadStatAssembliesVersion(assemblyNames);
		
		string mainVersion = null;
		try
		{
			// The first name in the list is taken as the main program. If it is not in the
			// dictionary, mainVersion stays null and its cell renders empty.
			bool found = dictAssemblyVersions.TryGetValue(assemblyNames[0], out mainVersion);
			
			if (found)
			{
				// The main entry is removed so it is not listed again in the component table.
				dictAssemblyVersions.Remove(assemblyNames[0]);
			}
		}
		catch (Exception)
		{
			// The version shows "N/A" if reading the main entry throws, for example on a null
			// dictionary.
			mainVersion = "N/A";
		}

		StringBuilder strBlder = new StringBuilder();

		strBlder.Append("<table>");
		strBlder.Append("<tr>");
		strBlder.Append("<td><span class=\"formlabel\" style=\"font-weight: bold;\">TorlaNor! 5 Version : </span></td>");
		strBlder.Append("<td><span class=\"formlabel\" style=\"font-weight: bold;\">" + mainVersion + "</span></td>");
		strBlder.Append("</tr>");
		strBlder.Append("</table>");
		strBlder.Append("<br />");
		strBlder.Append("<table>");
		strBlder.Append("<tr>");
		strBlder.Append("<td><span class=\"formlabel\" style=\"font-weight: bold; text-decoration: underline;\">Component</span></td>");
		strBlder.Append("<td><span class=\"formlabel\" style=\"font-weight: bold; text-decoration: underline;\">Version No.</span></td>");
		strBlder.Append("</tr>");
		foreach (KeyValuePair<string, string> pair in dictAssemblyVersions)
		{
			strBlder.Append("<tr>");
			strBlder.Append("<td><span class=\"formlabel\">" + pair.Key + "</span></td>");
			// An empty or null version is shown as "N/A", so every row has text in its version
			// cell.
			strBlder.Append("<td><span class=\"formlabel\">" + (string.IsNullOrEmpty(pair.Value) ? "N/A" : pair.Value) + "</span></td>");
			strBlder.Append("</tr>");
		}
		strBlder.Append("</table>");

		txt.Text = strBlder.ToString();
	}

	private List<string> GetAssemblies()
	{
		List<string> assemblies = new List<string>();
		// The program's own assemblies by the file names they are built as (in the service's folder).
		string[] names = new string[] {
									 "mnowsvr.exe",
									 "TaldaTec.TorlaNor.Plugin.Antispam.dll",
									 "Antivirus.dll",
									 "TaldaTec.TorlaNor.BackUp.dll",
									 "TaldaTec.TorlaNor.CertMgmnt.dll",
									 "TaldaTec.TorlaNor.Config.dll",
									 "TaldaTec.TorlaNor.Imap.dll",
									 "TaldaTec.TorlaNor.LDAP.dll",
									 "TaldaTec.TorlaNor.Licensing.dll",
									 "TaldaTec.TorlaNor.Logging.dll",
									 "TaldaTec.TorlaNor.Migration.dll",
									 "TaldaTec.TorlaNor.POP3.dll",
									 "TaldaTec.TorlaNor.Remoting.dll",
									 "TaldaTec.TorlaNor.dll",
									 "StorageEngineApi.dll",
									 
									 "ChilkatDotNet2.dll",
									 "CleverComponents.InetSuite.dll",
									 "ICSharpCode.SharpZipLib.dll",
									 "Interop.WODCERTMNGLib.dll",
									 "Interop.calretro.dll",
									 "Interop.AllaTia.dll",
									 "mn5encrypt.dll",
									 "SharpMimeTools.dll",
									 "vrcpp.dll",
									 "wodCertificate.dll",
									 "calreTro.dll",
									 "wodSmtpSrv.dll"
								 };

		assemblies.AddRange(names);

		return assemblies;
	}
}
