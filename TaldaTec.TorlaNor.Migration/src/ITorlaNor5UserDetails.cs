/*
 * Read-only user account record for migration: identity and name parts, password and access level,
 * then business, home and personal contact fields, one string per field.
 */
namespace TaldaTec.TorlaNor.Migration
{	
	public interface ITorlaNor5UserDetails
	{	
		string AccountName { get;}
		string DomainName { get;}
		string FirstName { get;}
		string FullName { get;}
		string LastName { get;}
		string MiddleName { get;}

		string Password { get;}
		/// <summary>
		/// PermissionLevel uses AccessLevel, whose values run from 0 for NormalUser to 2 for
		/// SystemAdmin.
		/// </summary>
		AccessLevel PermissionLevel { get;}

        /// <summary>
        /// The business address is split into street, city, state, postal code and country,
        /// followed by company, department and contact numbers.
        /// </summary>
        string BizInfoAddressStreet { get; }
        string BizInfoAddressCity { get; }
        string BizInfoAddressState { get; }
        string BizInfoAddressPostalCode { get; }
        string BizInfoAddressCountry { get; }
        string BizInfoCompany { get; }
        string BizInfoDepartment { get; }
        string BizInfoFax { get; }
        string BizInfoJobTitle { get; }
        string BizInfoOffice { get; }
        string BizInfoPager { get; }
        string BizInfoPhone { get; }
        string BizInfoWebsite { get; }

        /// <summary>
        /// Home fields repeat the business address split but have no company, department, job
        /// title, office or pager.
        /// </summary>
        string HomeInfoAddressStreet { get; }
        string HomeInfoAddressCity { get; }
        string HomeInfoAddressState { get; }
        string HomeInfoAddressPostalCode { get; }
        string HomeInfoAddressCountry { get; }
        string HomeInfoFax { get; }
        string HomeInfoPhone { get; }
        string HomeInfoWebsite { get; }

        /// <summary>
        /// These personal fields also appear as TorlaNorPersonalInfo on contacts.
        /// </summary>
        string PersonalInfoIMAddress { get; }
        string PersonalInfoMobile { get; }
        string PersonalInfoNotes { get; }
        string PersonalInfoOtherPhone { get; }
	}
}
