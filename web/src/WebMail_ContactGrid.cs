/*
 * Provides the column lists for a contact grid as ordered pairs of column key and header text,
 * plus the key names as constants. Both GetColumns methods create a HeaderText to read localized
 * labels from Resources.Translation and add the keys in display order. IsContact and ID get empty
 * header text.
 */
using System.Collections.Specialized;

public static class WebMail_ContactGrid
{
    /// <summary>
    /// Full column set in display order. FolderPath is shown under the Location label. BusinessFax
    /// has a label and a key but is not added.
    /// </summary>
    public static NameValueCollection GetColumns()
    {
        NameValueCollection nvc = new NameValueCollection();
        WebMail_ContactGrid.HeaderText headText = new WebMail_ContactGrid.HeaderText();

        nvc.Add("IsContact", "");
        nvc.Add("NameFull", headText.NameFull);
        nvc.Add("Company", headText.Company);
        nvc.Add("Emails", headText.Emails);
        nvc.Add("BusinessPhone", headText.BusinessPhone);
        nvc.Add("HomePhone", headText.HomePhone);
        nvc.Add("Mobile", headText.Mobile);
        nvc.Add("Categories", headText.Categories);
        nvc.Add("FolderPath", headText.Location);
        nvc.Add("ID", "");

        return nvc;
    }

    /// <summary>
    /// Reduced set holding only the selector, name, emails, location and ID columns, in that order.
    /// </summary>
    public static NameValueCollection GetColumns2()
    {
        NameValueCollection nvc = new NameValueCollection();
        WebMail_ContactGrid.HeaderText headText = new WebMail_ContactGrid.HeaderText();

        nvc.Add("IsContact", "");
        nvc.Add("NameFull", headText.NameFull);
        nvc.Add("Emails", headText.Emails);
        nvc.Add("FolderPath", headText.Location);
        nvc.Add("ID", "");

        return nvc;
    }

    /// <summary>
    /// Each field is read from Resources.Translation when an instance is constructed, so every
    /// GetColumns call fetches its labels anew.
    /// </summary>
    public class HeaderText
    {
        // Header Text
        public string NameFull = Resources.Translation.GeneralLblSvrFullName;
        public string Company = Resources.Translation.UserPageLblSvrCompany;
        public string Emails = Resources.Translation.GeneralLblSvrEmails;
        public string BusinessPhone = Resources.Translation.GeneralLblSvrBusinessPhone;
        public string BusinessFax = Resources.Translation.GeneralLblSvrBusinessFax;
        public string HomePhone = Resources.Translation.GeneralLblSvrHomePhone;
        public string Mobile = Resources.Translation.GeneralLblSvrMobilePhone;
        public string Categories = Resources.Translation.GeneralLblSvrCategories;
        public string Location = Resources.Translation.GeneralLblSvrLocation;
        public HeaderText()
        { }
    }

    /// <summary>
    /// Key names matching the keys added by GetColumns and GetColumns2. It also includes
    /// BusinessFax, which neither method adds.
    /// </summary>
    public struct UniqueName
    {
        // Unique Name
        public const string ID = "ID";
        public const string IsContact = "IsContact";
        public const string NameFull = "NameFull";
        public const string Company = "Company";
        public const string Emails = "Emails";
        public const string BusinessPhone = "BusinessPhone";
        public const string BusinessFax = "BusinessFax";
        public const string HomePhone = "HomePhone";
        public const string Mobile = "Mobile";
        public const string Categories = "Categories";
        public const string FolderPath = "FolderPath";
    }
}
