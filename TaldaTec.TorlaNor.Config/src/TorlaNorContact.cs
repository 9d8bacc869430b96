/*
 * Defines the contact model: an abstract base with a UID and abstract accessors for categories,
 * personal, business and home info and group membership, a concrete contact that keeps them in
 * fields, and a distribution list that adds member contacts. Attributes holds the short attribute
 * keys, grouped by prefix, and gathers them in listAllowedAttributes. Contact copying makes new
 * lists and calls the info classes' copy constructors, while a distribution list copy shares its
 * member contacts with the source. A distribution list's Name is stored as the last name in its
 * personal info.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace TaldaTec.TorlaNor.Config
{
	#region TorlaNorContactBase
	[Serializable]
	public abstract class TorlaNorContactBase : MarshalByRefObject, ITorlaNorFolderItem
	{
		#region Attributes

		/// <summary>
		/// Business, home and personal keys start with "biz-", "hm-" and "psnl-"; Categories and
		/// "memberof" carry none of these prefixes.
		/// </summary>
		public class Attributes
		{
			//Address attribute prefix
			internal const string Home = "hm-";

			//Contact info attribute prefix
			internal const string Personal = "psnl-";

			//Business info attribute prefix
			internal const string Business = "biz-";

			//Business info attributes
			public const string BusinessCity = "biz-cty";
			public const string BusinessCountry = "biz-ctry";
			public const string BusinessPostalCode = "biz-pcode";
			public const string BusinessState = "biz-state";
			public const string BusinessStreet = "biz-strt";
			public const string Company = "biz-cpny";
			public const string Department = "biz-dpt";
			public const string BusinessFax = "biz-fax";
			public const string JobTitle = "biz-job";
			public const string Office = "biz-off";
			public const string BusinessPager = "biz-pgr";
			public const string BusinessPhone = "biz-phon";
			public const string BusinessWebsite = "biz-web";

			//Home info attributes
			public const string HomeCity = "hm-cty";
			public const string HomeCountry = "hm-ctry";
			public const string HomePostalCode = "hm-pcode";
			public const string HomeState = "hm-state";
			public const string HomeStreet = "hm-strt";
			public const string HomeFax = "hm-fax";
			public const string HomePhone = "hm-phon";
			public const string HomeWebsite = "hm-web";

			//Personal info attributes
			public const string IMAddress = "psnl-im";
			public const string Mobile = "psnl-mobile";
			public const string NameFirst = "psnl-nfirst";
			public const string NameFull = "psnl-nfull";
			public const string NameLast = "psnl-nlast";
			public const string NameMiddle = "psnl-nmid";
			public const string NameSuffix = "psnl-nsuff";
			public const string NameTitle = "psnl-ntitle";
			public const string Notes = "psnl-notes";
			public const string OtherPhone = "psnl-otherphone";
			public const string Emails = "psnl-emails";
			public const string DisplayAs = "psnl-display";
			/// <summary>
			/// Unlike the other personal keys, this one has no "psnl-" prefix.
			/// </summary>
			public const string Categories = "categories";

			//list of all attributes allowed
			internal static string[] listAllowedAttributes = {
				BusinessCity,
				BusinessCountry,
				BusinessFax,
				BusinessPager,
				BusinessPhone,
				BusinessPostalCode,
				BusinessState,
				BusinessStreet,
				BusinessWebsite,
				Categories,
				Company,
				Department,
				DisplayAs,
				Emails,
				HomeCity,
				HomeCountry,
				HomeFax,
				HomePhone,
				HomePostalCode,
				HomeState,
				HomeStreet,
				HomeWebsite,
				IMAddress,
				JobTitle,
				Mobile,
				NameFirst,
				NameFull,
				NameLast,
				NameMiddle,
				NameSuffix,
				NameTitle,
				Notes,
				Office,
				OtherPhone,
				"memberof"
			};
		}
		#endregion
		#region Fields

		/// <summary>
		/// Copied across by TorlaNorContact's copy constructor.
		/// </summary>
		private string m_UID;

		#endregion

		#region IMAttributeManager Members

		public string UID
		{
			get
			{
				return m_UID;
			}
			set
			{
				m_UID = value;
			}
		}

		public abstract bool ChangeAttribute(NameValueCollection newValues);

		#endregion

		public abstract List<string> Categories
		{
			get;set;
		}

		public abstract TorlaNorPersonalInfoContact PersonalInfo
		{
			get;set;
		}

		public abstract TorlaNorBusinessInfo BusinessInfo
		{
			get;set;
		}

		public abstract TorlaNorHomeInfo HomeInfo
		{
			get;set;
		}

		public abstract List<string> MemberOf
		{
			get;set;
		}
	}
	#endregion
	#region TorlaNorContact
	[Serializable]
	public class TorlaNorContact : TorlaNorContactBase
	{
		#region Fields

		private List<string> m_categories;
		private TorlaNorBusinessInfo m_businessInfo;
		private TorlaNorHomeInfo m_homeInfo;
		private TorlaNorPersonalInfoContact m_personalInfo;
		private List<string> m_memberOf;

		#endregion

		#region Constructors

		/// <summary>
		/// Starts with empty lists and fresh info objects, so the accessors return non-null values
		/// until a setter assigns null.
		/// </summary>
		public TorlaNorContact()
		{
			m_categories = new List<string>();
			m_businessInfo = new TorlaNorBusinessInfo();
			m_homeInfo = new TorlaNorHomeInfo();
			m_personalInfo = new TorlaNorPersonalInfoContact();
			m_memberOf = new List<string>();
		}

		/// <summary>
		/// copy and its Categories and MemberOf must be non-null, since new
		/// List&lt;string&gt;(null) throws ArgumentNullException. The lists are new, but
		/// TorlaNorBusinessInfo's copy constructor shares the source's Address object.
		/// </summary>
		public TorlaNorContact(TorlaNorContact copy)
		{
			this.UID = copy.UID;
			m_categories = new List<string>(copy.Categories);
			m_businessInfo = new TorlaNorBusinessInfo(copy.BusinessInfo);
			m_homeInfo = new TorlaNorHomeInfo(copy.HomeInfo);
			m_personalInfo = new TorlaNorPersonalInfoContact(copy.PersonalInfo);
			m_memberOf = new List<string>(copy.MemberOf);
		}
		#endregion

		#region TorlaNorContactBase

		public override bool ChangeAttribute(NameValueCollection newValues)
		{
			return true;
		}

		public override TorlaNorBusinessInfo BusinessInfo
		{
			get
			{
				return m_businessInfo;
			}
			set
			{
				m_businessInfo = value;
			}
		}

		public override TorlaNorHomeInfo HomeInfo
		{
			get
			{
				return m_homeInfo;
			}
			set
			{
				m_homeInfo = value;
			}
		}

		public override TorlaNorPersonalInfoContact PersonalInfo
		{
			get
			{
				return m_personalInfo;
			}
			set
			{
				m_personalInfo = value;
			}
		}

		public override List<string> Categories
		{
			get
			{
				return m_categories;
			}
			set
			{
				m_categories = value;
			}
		}

		public override List<string> MemberOf
		{
			get
			{
				return m_memberOf;
			}
			set
			{
				m_memberOf = value;
			}
		}

		#endregion
	}
	#endregion
	#region TorlaNorDistList
	[Serializable]
	public class TorlaNorDistList : TorlaNorContact
	{
		#region Fields

		/// <summary>
		/// Holds member contacts by reference; AddMember blocks entries that compare equal to one
		/// already present.
		/// </summary>
		private List<TorlaNorContactBase> m_mContactMembers = new List<TorlaNorContactBase>();

		#endregion

		#region Constructors

		public TorlaNorDistList()
		{
		}

		/// <summary>
		/// base(copy) copies the contact parts first; the member list then gets the same contact
		/// objects, not copies, and Name writes copy's last name into this list's own PersonalInfo.
		/// </summary>
		public TorlaNorDistList(TorlaNorDistList copy) : base(copy)
		{
			foreach(TorlaNorContactBase member in copy.m_mContactMembers)
			{
				m_mContactMembers.Add(member);
			}
			this.Name = copy.Name;
		}

		#endregion

		#region Properties/Methods

		/// <summary>
		/// A read-only view that reflects later AddMember and DeleteMember calls.
		/// </summary>
		public ReadOnlyCollection<TorlaNorContactBase> Members
		{
			get
			{
				return m_mContactMembers.AsReadOnly();
			}
		}

		/// <summary>
		/// Reads and writes PersonalInfo.Name.NameLast, so the list name and that last name are one
		/// value.
		/// </summary>
		public string Name
		{
			get
			{
				return PersonalInfo.Name.NameLast;
			}
			set
			{
				PersonalInfo.Name.NameLast = value;
			}
		}

		/// <summary>
		/// Null throws ArgumentNullException; a contact already present by Equals is ignored rather
		/// than added twice.
		/// </summary>
		public void AddMember(TorlaNorContactBase contact)
		{
			if (contact == null)
			{
				throw new ArgumentNullException("Null reference cannot be passed as a parameter");
			}

			if (m_mContactMembers.IndexOf(contact) == -1)
			{
				m_mContactMembers.Add(contact);
			}
		}

		/// <summary>
		/// Null throws ArgumentNullException; a contact that is not present is ignored, and only
		/// the first equal entry is removed.
		/// </summary>
		public void DeleteMember(TorlaNorContactBase contact)
		{
			if (contact == null)
			{
				throw new ArgumentNullException("Null reference cannot be passed as a parameter");
			}

			if (m_mContactMembers.IndexOf(contact) != -1)
			{
				m_mContactMembers.Remove(contact);
			}
		}
		#endregion
	}
	#endregion
}
