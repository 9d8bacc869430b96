/*
 * Shows a domain's current webmail defaults on an admin page. On the first request it reads the
 * domain ID from the query string, fetches that domain's settings and selects the matching start
 * page, language, theme and timezone. The alert windows and the timezone, language and theme
 * combos are set up on every request, while the radio texts and the page-count dropdown are set
 * only on the first.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SmarterMail.Internals.WebmailImAPI;
using Telerik.Web.UI;

public partial class WebAdmin_Domain_Setting_Webmail : WebAdminPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string pageKey = GetPageKey();
        string domainID = null;
        if(!IsPostBack)
        {
            domainID = Request.QueryString["ID"];
            DisplayCurrentState(domainID, 0);

            RadioInitOption.Items[0].Text = GetGlobalResourceObject("Translation", "WebMailInitialPageSummary").ToString();
            RadioInitOption.Items[1].Text = GetGlobalResourceObject("Translation", "WebMailInitialPageInbox").ToString();
        }

        DisplayRadWindowAlert(RadWindowManager1);
        DisplayRadWindowAlert(RadWindowManager2);
        DisplayRadWindowConfirm(RadWindowManager3);

        ComboBox_CreateDDLiteralOptions(DropDownTimezone, pageKey, "Timezone", PREPEND_TYPE.NONE);
        
        ComboBox_CreateDDLiteralOptions(DropDownLanguage, pageKey, "Language", PREPEND_TYPE.NONE);
        ComboBox_CreateDDLiteralOptions(DropDownTheme, pageKey, "Theme", PREPEND_TYPE.NONE);

        if(!IsPostBack)
        {
            SetupPageCountDropDown();
        }
    }

    private void DisplayCurrentState(string domainID, int ticket)
    {
        Hashtable htinfo = sman.Domain.GetDomainSettings(domainID);
        // The values sit in a nested table under "Result"; a missing key makes the later casts or
        // ToString calls throw.
        Hashtable htinfoResult = (Hashtable)htinfo["Result"];

        // The InboxOnStart flag maps to the radio values "Inbox" or "Summary".
        string inboxOnStart = ((bool)htinfoResult["InboxOnStart"]) ? "Inbox" : "Summary";
        string timezone = htinfoResult["Timezone"].ToString();
        string language = htinfoResult["Language"].ToString();
        string pageCount = htinfoResult["PageSize"].ToString();
        string theme = htinfoResult["Theme"].ToString();

        // When no item matches, FindByValue returns null, IndexOf gives -1 and the selection is
        // cleared.
        RadioInitOption.SelectedIndex = RadioInitOption.Items.IndexOf(RadioInitOption.Items.FindByValue(inboxOnStart));
        DropDownLanguage.SelectedIndex = DropDownLanguage.Items.IndexOf(DropDownLanguage.Items.FindItemByValue(language));
        DropDownTheme.SelectedIndex = DropDownTheme.Items.IndexOf(DropDownTheme.Items.FindItemByValue(theme));

        System.TimeZoneInfo timeZoneInfo = System.TimeZoneInfo.FindSystemTimeZoneById(timezone);
        DateTime GMTTime = DateTime.UtcNow;
        TimeSpan offset = timeZoneInfo.GetUtcOffset(GMTTime);
        // For an offset of -05:00, ToString gives "-05:00:00", the first six characters give
        // "GMT-05:00". For +01:00, "01:00:00" gives "GMT+01:00". The timezone ID is the item's
        // value.
        DropDownTimezone.Items.Insert(0, new RadComboBoxItem(GetGlobalResourceObject("Translation", "WebMailInitialProp1").ToString() + "-(" + (offset < TimeSpan.Zero ? "GMT" : "GMT+") + offset.ToString().Substring(0, offset < TimeSpan.Zero ? 6 : 5) + ") " + timeZoneInfo.DisplayName + GetGlobalResourceObject("Translation", "WebMailInitialProp2").ToString(), timezone));

        // First throws if no item's text contains the WebMailInitialProp3 text.
        RadComboBoxItem timeZoneDefault = (DropDownTimezone.Items.Cast<RadComboBoxItem>().Where(item => item.Text.Contains(GetGlobalResourceObject("Translation", "WebMailInitialProp3").ToString()))).First();
        DropDownTimezone.SelectedIndex = DropDownTimezone.Items.IndexOf(timeZoneDefault);

        if(DropDownLanguage.SelectedIndex == -1)
        {
            // If the exact match failed, this retries the lookup ignoring case.
            RadComboBoxItem languageItem = DropDownLanguage.FindItemByValue(language, true);
            if(languageItem != null)
            {
                languageItem.Selected = true;
            }
        }

        ShowPageCountDropDownToolTip(pageCount);

        RadTabStrip1.Tabs[0].Selected = true;
        RadMultiPage1.SelectedIndex = 0;
    }
}
