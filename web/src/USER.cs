/// <summary>
/// The user import's fields, in the order of the entries of ~/App_Data/UserMapping.xml: the
/// import page maps each of them to a column of the CSV file (ListMapIndex_DomainUser).
/// </summary>
public class USER
{
    public enum AL
    {
        ACCOUNT, PASSWORD, FIRST, MIDDLE, LAST, PASSWORD_EXPIRED_DAYS, LEVEL,
        MOBILE, OTHER_PHONE, IM_ADDRESS, NOTE,
        H_FAX, H_PHONE, H_WEBSITE, H_ADDRESS, H_CITY, H_STATE, H_ZIP, H_COUNTRY,
        B_COMPANY, B_DEPARTMENT, B_JOBTITLE, B_OFFICE, B_FAX, B_PHONE, B_PAGER, B_WEBSITE,
        B_ADDRESS, B_CITY, B_STATE, B_ZIP, B_COUNTRY
    }
}
