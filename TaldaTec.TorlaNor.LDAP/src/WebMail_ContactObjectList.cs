using System;
using System.Runtime.InteropServices;

namespace TaldaTec.TorlaNor.LDAP
{
	/// <summary>
	/// A contact entry of the webmail address book.
	/// </summary>
	[ComVisible(false),
	Guid("b6389754-dccc-4f90-8d31-96f9b5e86084"),
	ClassInterface(ClassInterfaceType.None)]
	public class WebMail_ContactObjectList
	{
		int index;
		string name;
		string email;
		string uid;
		string department;
		/// <summary>
		/// The blank constructor leaves both flags false and every string null, so such an entry
		/// reports itself as a contact.
		/// </summary>
		bool isdistributionlist = false;
		bool isdomaindistributionlist = false;

		/// <summary>
		/// Mandatory blank constructor
		/// </summary>
		public WebMail_ContactObjectList()
		{
		}

		/// <summary>
		/// Construct a list item
		/// </summary>
		/// <param name="n">Display name of user</param>
		/// <param name="em">The users email address</param>
		public WebMail_ContactObjectList(string n, string em) : this(n, em, null)
		{
		}

		/// <summary>
		/// Construct a list item with index
		/// </summary>
		/// <param name="idx">Index of result set.</param>
		/// <param name="n">Display name of user</param>
		/// <param name="em">Email address of user</param>
		public WebMail_ContactObjectList(int idx, string n, string em) : this(n, em, null)
		{
			// Set after the chained constructor runs; every other constructor leaves the index at
			// zero.
			index = idx;
		}
		

		/// <summary>
		/// Construct a list item
		/// </summary>
		/// <param name="n">Display name of user</param>
		/// <param name="em">The users email address</param>
		/// <param name="id">The users UID</param>
		public WebMail_ContactObjectList(string n, string em, string id) : this(n, em, id, false, false)
		{
		}

		/// <summary>
		/// Construct a list item
		/// </summary>
		/// <param name="n">Display name of user</param>
		/// <param name="em">The users email address</param>
		/// <param name="id">The users UID</param>
		/// <param name="i">Is the email a distribution list</param>
		/// <param name="idomain">Is the email a domain distribution list</param>
		public WebMail_ContactObjectList(string n, string em, string id, bool i, Boolean idomain)
		{
			// Set the variables
			name = n;
			email = em;
			// Null when built through the two- or three-argument constructors.
			uid = id;
			isdistributionlist = i;
			isdomaindistributionlist = idomain;
		}
		
		/// <summary>
		/// Get/Set the result set index.
		/// </summary>
		[DispId(1)]
		public int Index
		{
			get
			{
				return index;
			}
			set
			{
				index = value;
			}
		}

		/// <summary>
		/// Read Only name parameter
		/// </summary>
		[DispId(2)]
		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// Read Only email parameter
		/// </summary>
		[DispId(3)]
		public string Email
		{
			get { return email;	}
		}

		/// <summary>
		/// Read Only Escaped email parameter
		/// </summary>
		[DispId(4)]
		public string EscapedEmail
		{
			// A null or empty address is returned as it is, without escaping.
			get 
			{ 
				// Check to see if it's null
				if(email == null || email.Length == 0) return email;
				
				// Escape the single quotations
				string content = email;
				// Only single quotes are escaped, each prefixed with a backslash; e.g. o'neil@host
				// becomes o\'neil@host, other characters pass unchanged.
				content = content.Replace(@"'", @"\'");

				// Return content
				return content;
			}
		}

		/// <summary>
		/// Read Only uid parameter.
		/// </summary>
		[DispId(5)]
		public string UID
		{
			get { return uid; }
		}


		/// <summary>
		/// Department parameter.
		/// </summary>
		[DispId(6)]
		public string Department
		{
			get { return department; }
			// No constructor sets the department, so it stays null until assigned here.
			set { department = value; }
		}

		/// <summary>
		/// Read Only distribution list flag.
		/// </summary>
		[DispId(7)]
		public bool IsDistributionList
		{
			get { return isdistributionlist; }
		}
		
		/// <summary>
		/// Read Only domain distribution list flag.
		/// </summary>
		[DispId(8)]
		public bool IsDomainDistributionList
		{
			get { return isdomaindistributionlist; }
		}

		/// <summary>
		/// True when the entry is neither kind of distribution list.
		/// </summary>
		[DispId(9)]
		public bool IsContact
		{
			// True only when both flags are false; an entry with either flag set is not a contact.
			get { return (!IsDistributionList && !IsDomainDistributionList); }
		}


	}
}
