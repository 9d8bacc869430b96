/*
 * A contact entry holding a full name, a list of email addresses, an identifier and a
 * distribution-list flag; name and addresses can be changed later, the identifier and flag only
 * through constructors.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Collections.Generic;

public class WebMail_ContactObject
{
	private string fullname;
	private List<string> email;
	private string uid;
	private bool isDistList;

	/// <summary>
	/// Leaves every field at its default, including a null Email list; the shorter constructors
	/// below set uid to null and isDistList to false.
	/// </summary>
	public WebMail_ContactObject()
	{
	}

	public WebMail_ContactObject(string name, List<string> em)
	{
		fullname = name;
		email = em;
		uid = null;
		isDistList = false;
	}

	public WebMail_ContactObject(string name, List<string> em, string id)
	{
		fullname = name;
		email = em;
		uid = id;
		isDistList = false;
	}

	public WebMail_ContactObject(string name, List<string> em, string id, bool distList)
	{
		fullname = name;
		email = em;
		uid = id;
		isDistList = distList;
	}

	public string FullName
	{
		get
		{
			return fullname;
		}

		set
		{
			fullname = value;
		}
	}

	public List<string> Email
	{
		get
		{
			return email;
		}

		set
		{
			this.email = value;
		}
	}

	public string UID
	{
		get
		{
			return uid;
		}
	}

	public bool IsDistList
	{
		get
		{
			return isDistList;
		}
	}
}
