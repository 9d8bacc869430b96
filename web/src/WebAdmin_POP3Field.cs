/*
 * A read-only record of a POP3 entry's enabled flag, user name and description, set once by the
 * three-argument constructor; the parameterless constructor leaves them false and null.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;
using System.Xml.Xsl;

	public class WebAdmin_POP3Field
	{
		private bool enabled;
		private string username;
		private string description;

		public WebAdmin_POP3Field()
		{
		}

		public WebAdmin_POP3Field(bool enb, string uname, string desc)
		{
			enabled = enb;
			username = uname;
			description = desc;
		}

		public bool Enabled
		{
			get
			{
				return enabled;
			}
		}

		public string UserName
		{
			get
			{
				return username;
			}
		}

		public string Description
		{
			get
			{
				return description;
			}
		}
	}
