using System;
using System.Xml;

namespace TaldaTec.TorlaNor.Config
{
	/// <summary>
	/// This class represents the business information of a torlanor user account.
	/// </summary>
	[Serializable]
	public class TorlaNorBusinessInfo
	{
		string m_jobTitle;
		string m_department;
		string m_office;
		string m_company;
		string m_phone;
		string m_fax;
		string m_pager;
		string m_website;
		TorlaNorPhysicalAddress m_address;

		/// <summary>
		/// Constructs a torlanor business information class
		/// </summary>
		public TorlaNorBusinessInfo()
		{
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="copy">Business information to be copied</param>
		public TorlaNorBusinessInfo(TorlaNorBusinessInfo copy)
		{
			// Address is copied by reference, so editing it through the copy also changes the
			// original.
			JobTitle = copy.JobTitle;
			Department = copy.Department;
			Office = copy.Office;
			Company = copy.Company;
			Phone = copy.Phone;
			Fax = copy.Fax;
			Pager = copy.Pager;
			Website = copy.Website;
			Address = copy.Address;
		}

		/// <summary>
		/// The job title of the user
		/// </summary>
		public string JobTitle
		{
			get
			{
				return m_jobTitle;
			}
			set
			{
				m_jobTitle = value;
			}
		}

		/// <summary>
		/// Department of the user
		/// </summary>
		public string Department
		{
			get
			{
				return m_department;
			}
			set
			{
				m_department = value;
			}
		}

		/// <summary>
		/// Office of the user
		/// </summary>
		public string Office
		{
			get
			{
				return m_office;
			}
			set
			{
				m_office = value;
			}
		}

		/// <summary>
		/// Company of the user
		/// </summary>
		public string Company
		{
			get
			{
				return m_company;
			}
			set
			{
				m_company = value;
			}
		}

		/// <summary>
		/// Contact phone number of the user
		/// </summary>
		public string Phone
		{
			get
			{
				return m_phone;
			}
			set
			{
				m_phone = value;
			}
		}

		/// <summary>
		/// Contact fax number of the user
		/// </summary>
		public string Fax
		{
			get
			{
				return m_fax;
			}
			set
			{
				m_fax = value;
			}
		}

		/// <summary>
		/// Pager number of the user
		/// </summary>
		public string Pager
		{
			get
			{
				return m_pager;
			}
			set
			{
				m_pager = value;
			}
		}

		/// <summary>
		/// Webpage of the user
		/// </summary>
		public string Website
		{
			get
			{
				return m_website;
			}
			set
			{
				m_website = value;
			}
		}

		/// <summary>
		/// Mail address of the user
		/// </summary>
		public TorlaNorPhysicalAddress Address
		{
			get
			{
				return m_address;
			}
			set
			{
				m_address = value;
			}
		}

		#region Load/Save
		/// <summary>
		/// Reads the TorlaNorBusinessInfo child of node, not node itself. Returns null when that
		/// child is absent or when any of the eight text elements is missing, because the indexer
		/// then yields null and the InnerText exception is caught below.
		/// </summary>
		internal static TorlaNorBusinessInfo GetInfo(XmlNode node)
		{
			if (node == null)
			{
				return null;
			}

			try
			{
				XmlNode bInfoNode = node.SelectSingleNode("TorlaNorBusinessInfo");
				if (bInfoNode != null)
				{
					TorlaNorBusinessInfo bInfo = new TorlaNorBusinessInfo();

					bInfo.JobTitle = bInfoNode["JobTitle"].InnerText;
					bInfo.Department = bInfoNode["Department"].InnerText;
					bInfo.Office = bInfoNode["Office"].InnerText;
					bInfo.Company = bInfoNode["Company"].InnerText;
					bInfo.Phone = bInfoNode["Phone"].InnerText;
					bInfo.Fax = bInfoNode["Fax"].InnerText;
					bInfo.Pager = bInfoNode["Pager"].InnerText;
					bInfo.Website = bInfoNode["Website"].InnerText;
					
					// The address is read from inside the business element, which is where
					// SaveToFile writes it.
					TorlaNorPhysicalAddress address = TorlaNorPhysicalAddress.GetAddress(bInfoNode);
					bInfo.Address = address;
					return bInfo;
				}
			}
			catch(Exception)
			{

			}
			return null;
		}

		/// <summary>
		/// Element names and nesting must match GetInfo. A null string field is written as an empty
		/// element, so it reads back as an empty string, not null.
		/// </summary>
		public void SaveToFile(XmlWriter writer)
		{
			if (writer == null)
				return;

			writer.WriteStartElement("TorlaNorBusinessInfo");
			writer.WriteElementString("JobTitle", JobTitle);
			writer.WriteElementString("Department", Department);
			writer.WriteElementString("Office", Office);
			writer.WriteElementString("Company", Company);
			writer.WriteElementString("Phone", Phone);
			writer.WriteElementString("Fax", Fax);
			writer.WriteElementString("Pager", Pager);
			writer.WriteElementString("Website", Website);

			// A null address writes no element at all.
			if (Address != null)
			{
				Address.SaveToFile(writer);
			}
			writer.WriteEndElement();
		}
		#endregion
	}
}
