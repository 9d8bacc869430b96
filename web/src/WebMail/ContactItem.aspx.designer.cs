// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebMail_ContactItem
{
    protected global::System.Web.UI.WebControls.HiddenField HiddenID;
    protected global::System.Web.UI.WebControls.HiddenField HiddenNameFirst;
    protected global::System.Web.UI.WebControls.HiddenField HiddenNameLast;
    protected global::System.Web.UI.WebControls.HiddenField HiddenNameMiddle;
    protected global::System.Web.UI.WebControls.HiddenField HiddenNameSuffix;
    protected global::System.Web.UI.WebControls.HiddenField HiddenNameTitle;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::Telerik.Web.UI.RadComboBox cbCountry;
    protected global::Telerik.Web.UI.RadComboBox cbCountryBusiness;
    protected global::Telerik.Web.UI.RadComboBox cbDisplayAs;
    protected global::System.Web.UI.WebControls.CheckBoxList chkistCategory;
    protected global::Telerik.Web.UI.RadTextBox txtcity;
    protected global::Telerik.Web.UI.RadTextBox txtcitybusiness;
    protected global::Telerik.Web.UI.RadTextBox txtcompany;
    protected global::Telerik.Web.UI.RadTextBox txtdept;
    protected global::Telerik.Web.UI.RadTextBox txtfaxhome;
    protected global::Telerik.Web.UI.RadTextBox txtfaxoffice;
    protected global::Telerik.Web.UI.RadTextBox txtfullname;
    protected global::Telerik.Web.UI.RadTextBox txtimaddress;
    protected global::Telerik.Web.UI.RadTextBox txtjobtitle;
    protected global::Telerik.Web.UI.RadTextBox txtmobile;
    protected global::Telerik.Web.UI.RadTextBox txtnotes;
    protected global::Telerik.Web.UI.RadTextBox txtoffice;
    protected global::Telerik.Web.UI.RadTextBox txtpager;
    protected global::Telerik.Web.UI.RadTextBox txtphonehome;
    protected global::Telerik.Web.UI.RadTextBox txtphoneoffice;
    protected global::Telerik.Web.UI.RadTextBox txtphoneother;
    protected global::Telerik.Web.UI.RadTextBox txtpostalcode;
    protected global::Telerik.Web.UI.RadTextBox txtpostalcodebusiness;
    protected global::Telerik.Web.UI.RadTextBox txtstate;
    protected global::Telerik.Web.UI.RadTextBox txtstatebusiness;
    protected global::Telerik.Web.UI.RadTextBox txtstreet;
    protected global::Telerik.Web.UI.RadTextBox txtstreetbusiness;
    protected global::Telerik.Web.UI.RadTextBox txtwebsitebusiness;
    protected global::Telerik.Web.UI.RadTextBox txtwebsitepersonal;
}
