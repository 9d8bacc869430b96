/*
 * Backs the contact edit page: it answers AJAX requests, feeds and saves the e-mail grid, clears
 * the form for a new contact, writes the contact and its categories through a web service client,
 * and decides whether closing needs a confirmation prompt. Requests that start with "NewContact"
 * reset the form. Requests of the form "ContactClient|id|action" store the id in HiddenID, call
 * BindContactRecord, and then save or check for changes. Every later step reads the contact id
 * back from HiddenID.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using Thought.vCards;
using companyname.Languages;

public partial class WebAdmin_Domain_EditContact : BasePage
{
    #region Members

    /// <summary>
    /// Every phone, fax, mobile and pager value goes through GetConvertedNumber on this instance
    /// before UpdateContact sends it.
    /// </summary>
    private CPhoneNumRegionCheck phone = new CPhoneNumRegionCheck();

    #endregion

    #region Web events

    /// <summary>
    /// The grid raises this whenever it needs rows, including after the Rebind at the end of
    /// UpdateContact, so the data source is filled again from GetEMails each time.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        RadGrid1.DataSource = GetEMails();
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Both tests run, so an argument that starts with "NewContact" and also contains
        // "ContactClient" would do both.
        if (e.Argument.StartsWith("NewContact"))
            NewContact();

        // IndexOf matches the marker anywhere in the argument. The argument must then have at
        // least three '|' parts: for "ContactClient|42|Save", 42 goes into HiddenID and "Save"
        // picks the action.
        if (e.Argument.IndexOf("ContactClient") > -1)
        {
            HiddenID.Value = e.Argument.Split('|')[1];
            BindContactRecord();

            // "Edit" and "Save" both save the contact; "SaveClose" only checks for changes and
            // leaves the save to the client script.
            if (e.Argument.Split('|')[2] == "Edit")
                UpdateContact();

            if (e.Argument.Split('|')[2] == "SaveClose")
                CheckConfirmation();

            if (e.Argument.Split('|')[2] == "Save")
                UpdateContact();
        }
    }

    /// <summary>
    /// Makes sure the inserted item has the ltrlEmail literal and the hdnemail hidden input, so the
    /// FindControl casts below never get null.
    /// </summary>
    protected void RadGrid1_InsertCommand(object source, GridCommandEventArgs e)
    {
        if (((Literal)e.Item.FindControl("ltrlEmail")) == null)
        {
            Literal Caption = new Literal();
            Caption.ID = "ltrlEmail";
            e.Item.Controls.Add(Caption);
        }

        if (((global::System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("hdnemail")) == null)
        {
            HtmlGenericControl hdnemail = new HtmlGenericControl("input");
            hdnemail.Attributes["type"] = "hidden";
            hdnemail.Attributes["name"] = "hdnemail";
            hdnemail.ID = "hdnemail";
            e.Item.Controls.Add(hdnemail);
        }

        // On an AJAX postback the caption is set only for a "NewContact" request; on any other
        // postback it is always set.
        if (Request.Params["__EVENTTARGET"] == "RadAjaxManager1")
        {
            if (Request.Params["__EVENTARGUMENT"].StartsWith("NewContact"))
            {
                ((Literal)e.Item.FindControl("ltrlEmail")).Text = GlobalResourceStrings.GetString("General", "LblSvEmailAddress");
            }
        }
        else
        {
            ((Literal)e.Item.FindControl("ltrlEmail")).Text = GlobalResourceStrings.GetString("General", "LblSvEmailAddress");
        }
    }

    protected void RadGrid1_UpdateCommand(object source, GridCommandEventArgs e)
    {
        SaveEmail(e.Item);
    }

    #endregion

    #region Methods

    /// <summary>
    /// Creates a new contact
    /// </summary>
    private void NewContact()
    {
        // Text boxes are emptied, and the combo boxes are set to the localized "Auto" value, which
        // UpdateContact later turns into a computed display name or a null country.
        txtfullname.Text = "";
        txtphoneother.Text = "";
        cbDisplayAs.SelectedValue = GlobalResourceStrings.GetString("General", "LblSvrAuto");
        // The hidden name parts are cleared as well, because CheckConfirmation compares them with
        // the stored values.
        HiddenNameFirst.Value = string.Empty;
        HiddenNameLast.Value = string.Empty;
        HiddenNameMiddle.Value = string.Empty;
        HiddenNameSuffix.Value = string.Empty;
        HiddenNameTitle.Value = string.Empty;
        txtphonehome.Text = "";
        txtfaxhome.Text = "";
        txtwebsitepersonal.Text = "";
        txtimaddress.Text = "";
        txtmobile.Text = "";
        txtstreet.Text = "";
        txtcity.Text = "";
        txtstate.Text = "";
        txtpostalcode.Text = "";
        cbCountry.SelectedValue = GlobalResourceStrings.GetString("General", "LblSvrAuto");
        txtnotes.Text = "";
        txtjobtitle.Text = "";
        txtdept.Text = "";
        txtoffice.Text = "";
        txtcompany.Text = "";
        txtphoneoffice.Text = "";
        txtfaxoffice.Text = "";
        txtpager.Text = "";
        txtwebsitebusiness.Text = "";
        txtstreetbusiness.Text = "";
        txtcitybusiness.Text = "";
        txtstatebusiness.Text = "";
        txtpostalcodebusiness.Text = "";
        cbCountryBusiness.SelectedValue = GlobalResourceStrings.GetString("General", "LblSvrAuto");

        chkistCategory.DataSource = GetCategories();
        // Id 0 is passed here because the new contact has no record yet.
        LoadContactCategories(0);

        RadGrid1.DataSource = GetEMails();
    }

    /// <summary>
    /// Saves current contact
    /// </summary>
    private void UpdateContact()
    {
        string Display = cbDisplayAs.SelectedValue;
        // The automatic name is always computed, but it is used only when "Auto" is selected.
        string DisplayAuto = NameDisplayAuto();
        if (Display == GlobalResourceStrings.GetString("General", "LblSvrAuto"))
            Display = DisplayAuto;

        string Country = cbCountry.SelectedValue;
        // "Auto" means no country, so null is sent instead of the label text.
        if (Country == GlobalResourceStrings.GetString("General", "LblSvrAuto"))
            Country = null;

        string CountryBusiness = cbCountryBusiness.SelectedValue;
        if (CountryBusiness == GlobalResourceStrings.GetString("General", "LblSvrAuto"))
            CountryBusiness = null;

        string phoneOther = phone.GetConvertedNumber(txtphoneother.Text);
        string phoneHome = phone.GetConvertedNumber(txtphonehome.Text);
        string phoneOffice = phone.GetConvertedNumber(txtphoneoffice.Text);
        string faxHome = phone.GetConvertedNumber(txtfaxhome.Text);
        string faxOffice = phone.GetConvertedNumber(txtfaxoffice.Text);
        string mobile = phone.GetConvertedNumber(txtmobile.Text);
        string fPager = phone.GetConvertedNumber(txtpager.Text);

        // Each service call opens its own client and disposes of it through using. The 20-minute
        // timeout is set on each channel. int.Parse throws if HiddenID is not numeric.
        using (DataServicesRef.CommunigateWSClient dataClient = new DataServicesRef.CommunigateWSClient())
        {
            dataClient.InnerChannel.OperationTimeout = new TimeSpan(0, 20, 0);
            dataClient.UpdateContact(int.Parse(HiddenID.Value), txtfullname.Text, Display, phoneHome, phoneOffice,
                faxHome, faxOffice, mobile, phoneOther, fPager, txtnotes.Text, txtstreet.Text, txtcity.Text,
                txtstate.Text, txtpostalcode.Text, Country, txtwebsitepersonal.Text, txtimaddress.Text,
                txtjobtitle.Text, txtoffice.Text, txtdept.Text, txtcompany.Text, txtstreetbusiness.Text,
                txtcitybusiness.Text, txtstatebusiness.Text, txtpostalcodebusiness.Text, CountryBusiness,
                txtwebsitebusiness.Text, HiddenNameFirst.Value, HiddenNameLast.Value, HiddenNameMiddle.Value,
                HiddenNameSuffix.Value, HiddenNameTitle.Value, string.Empty, string.Empty, string.Empty, false, string.Empty);
        }

        // Categories are replaced in full: all links are deleted first and the checked ones are
        // inserted afterwards. Running the steps the other way round would delete the new links.
        using (DataServicesRef.CommunigateWSClient dataClient = new DataServicesRef.CommunigateWSClient())
        {
            dataClient.InnerChannel.OperationTimeout = new TimeSpan(0, 20, 0);
            dataClient.DeleteContactCategories(int.Parse(HiddenID.Value));
        }

        // One client and one call per checked item, so three checked categories make three
        // InsertContactCategory calls.
        for (int i = 0; i < chkistCategory.Items.Count; i++)
        {
            if (chkistCategory.Items[i].Selected)
            {
                using (DataServicesRef.CommunigateWSClient dataClientCat = new DataServicesRef.CommunigateWSClient())
                {
                    dataClientCat.InnerChannel.OperationTimeout = new TimeSpan(0, 20, 0);
                    dataClientCat.InsertContactCategory(int.Parse(HiddenID.Value), int.Parse(chkistCategory.Items[i].Value));
                }
            }
        }

        // Rebind raises NeedDataSource, which reloads the e-mails after the save.
        RadGrid1.Rebind();
    }

    /// <summary>
    /// Checks for confirmation before closing EditContact window.
    /// </summary>
    private void CheckConfirmation()
    {
        int changesMade = 0;
        string nameFirst = string.Empty;
        string nameLast = string.Empty;
        string nameMiddle = string.Empty;
        string nameSuffix = string.Empty;
        string nameTitle = string.Empty;
        int categoryCheckCount = 0;

        for (int i = 0; i < chkistCategory.Items.Count; i++)
        {
            if (chkistCategory.Items[i].Selected)
                categoryCheckCount += 1;
        }

        using (DataServicesRef.CommunigateWSClient dataClientCntcts = new DataServicesRef.CommunigateWSClient())
        {
            dataClientCntcts.InnerChannel.OperationTimeout = new TimeSpan(0, 20, 0);
            // One stored value is fetched for each of the five name parts and matched with its
            // hidden field below.
            nameFirst = dataClientCntcts.GetContactVC(int.Parse(HiddenID.Value), 2);
            nameLast = dataClientCntcts.GetContactVC(int.Parse(HiddenID.Value), 5);
            nameMiddle = dataClientCntcts.GetContactVC(int.Parse(HiddenID.Value), 6);
            nameSuffix = dataClientCntcts.GetContactVC(int.Parse(HiddenID.Value), 7);
            nameTitle = dataClientCntcts.GetContactVC(int.Parse(HiddenID.Value), 10);
        }

        // && binds tighter than ||, so this counts a change when the stored value is null, or when
        // it differs from a non-empty hidden value. For example, stored "Ann" with hidden ""
        // counts nothing, while stored "Ann" with hidden "Anna" counts one.
        if (nameFirst == null || nameFirst == string.Empty && HiddenNameFirst.Value != string.Empty ||
            nameFirst != HiddenNameFirst.Value && HiddenNameFirst.Value != string.Empty)
            changesMade += 1;

        if (nameLast == null || nameLast == string.Empty && HiddenNameLast.Value != string.Empty ||
            nameLast != HiddenNameLast.Value && HiddenNameLast.Value != string.Empty)
            changesMade += 1;

        if (nameMiddle == null || nameMiddle == string.Empty && HiddenNameMiddle.Value != string.Empty ||
            nameMiddle != HiddenNameMiddle.Value && HiddenNameMiddle.Value != string.Empty)
            changesMade += 1;

        if (nameSuffix == null || nameSuffix == string.Empty && HiddenNameSuffix.Value != string.Empty ||
            nameSuffix != HiddenNameSuffix.Value && HiddenNameSuffix.Value != string.Empty)
            changesMade += 1;

        if (nameTitle == null || nameTitle == string.Empty && HiddenNameTitle.Value != string.Empty ||
            nameTitle != HiddenNameTitle.Value && HiddenNameTitle.Value != string.Empty)
            changesMade += 1;

        DataTable dtblCategories;
        using (DataServicesRef.CommunigateWSClient dataClient = new DataServicesRef.CommunigateWSClient())
        {
            dataClient.InnerChannel.OperationTimeout = new TimeSpan(0, 20, 0);
            dtblCategories = dataClient.GetCategories();
        }

        // The number of checked boxes is compared with the total number of categories, so with 5
        // categories and 2 checked this adds a change.
        if (dtblCategories.Rows.Count != categoryCheckCount)
            changesMade += 1;

        if (changesMade > 0)
        {
            // Any change makes the client show ModalConfirm with three localized texts. The return
            // keeps NoChanges from also being sent.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ModalConfirm('{0}', '{1}', '{2}');", JavaUserDoYouWantSaveContact, JavaRecordAreYouSure, JavaRecordConfirm));
            
            return;
        }

        // With no placeholders, string.Format returns the script text unchanged.
        RadAjaxManager1.ResponseScripts.Add(string.Format("NoChanges();"));
    }

    #endregion
}
