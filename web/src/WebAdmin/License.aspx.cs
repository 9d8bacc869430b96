/*
 * Shows the state of the product license on an admin page and lets an administrator activate or
 * deactivate a license key and toggle one license-related setting. On first load SetData reads the
 * stored key and identity token from WebAdmin_Config, asks the license manager for the key's
 * limits and expiry states, and fills the labels. With no token it falls back to SetDefaultData
 * and the configured default limits. Activation and deactivation run as button postbacks that talk
 * to the license manager and answer through client scripts queued on RadAjaxManager1, while the
 * checkbox setting is saved through an AJAX request. Both configuration writes, SaveKeyAndToken
 * and SaveSetting, snapshot the old values first and put them back if saving fails.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TaldaTec.TorlaNor.Licensing;
using Telerik.Web.UI;
using TorlaNor = TaldaTec.TorlaNor;

/// <summary>
/// Page class; every handler reaches the license and configuration managers through the static
/// WebAdmin_Config members and gets a null check or a catch before using them.
/// </summary>
public class WebAdmin_License : CommonPage
{
    /// <summary>
    /// Localized message texts rebuilt by InitString on every request, so they are set before any
    /// click or AJAX handler formats them into client scripts.
    /// </summary>
    private string LICENSE_GENERAL_ERROR;
    private string CONFIG_GENERAL_ERROR;
    private string ACTIVATION_SUCCESSFUL;
    private string ACTIVATION_UNSUCCESSFUL;
    private string DEACTIVATION_SUCCESSFUL;
    private string DEACTIVATION_UNSUCCESSFUL;

    /// <summary>
    /// Protected fields whose names match control IDs in the markup; ASP.NET wires them to those
    /// controls when the page is built.
    /// </summary>
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected TextBox txt;
    protected RequiredFieldValidator keyRequired;
    protected HtmlAnchor keylink;
    protected Button cmdactivate;
    protected Button cmddeactivate;
    protected Label lbltxt;
    protected HtmlTableRow rowhead;
    protected Label lbl0;
    protected HtmlTableRow row0;
    protected Label lbl1;
    protected Label lbl2;
    protected Label lbl3;
    protected Label lbl4;
    protected Label lbl5;
    protected HtmlTableRow row5;
    protected Panel panel1;
    protected HtmlInputCheckBox chk1;
    protected HtmlGenericControl lblchk1;
    protected System.Web.UI.WebControls.Image im1;
    protected HtmlInputHidden chk1_hiddeninp;
    protected HtmlInputButton cmdsave;
    protected WebAdmin_Control_SettingInfo sinfo1;
    protected RadToolTip tt1;
    protected Panel panel2;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected HtmlForm form1;

    /// <summary>
    /// InitString must run on every request, postbacks included, because a fresh page instance is
    /// created each time and the message fields start out null.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        this.InitString();

        // Labels are filled only on the first GET; on postbacks the controls keep their values
        // through view state, and the click handlers overwrite the labels they change.
        if (!IsPostBack)
        {
            SetData();
        }
    }

    /// <summary>
    /// Fills the page from the stored license. The key text box is loaded first because every later
    /// license manager call passes this.txt.Text as the key. Any exception, such as a missing entry
    /// in keyInfo or an unparsable value, is swallowed, so the labels set before the failure stay
    /// and the rest keep their markup defaults.
    /// </summary>
    private void SetData()
    {
        this.txt.Text = WebAdmin_Config.GetLicenseKey();
        SetSetting();

        TorlaNorLicenseManager manager = WebAdmin_Config.LicenseManager;
        // Without a license manager only the general error row is shown and none of the value
        // labels are filled.
        if (manager == null)
        {
            this.lbltxt.Text = LICENSE_GENERAL_ERROR;
            this.rowhead.Visible = true;
        }
        else
        {
            try
            {
                string identityToken = WebAdmin_Config.GetLicenseIdentityToken();
                // An empty or null token means no key has been activated, so the page shows the
                // default limits from configuration instead of asking the license manager.
                if (string.IsNullOrEmpty(identityToken))
                {
                    SetDefaultData();
                }
                else
                {
                    Dictionary<string, string> keyInfo = new Dictionary<string, string>();
                    keyInfo = manager.ReadKeyInfo(this.txt.Text, identityToken);

                    // Every value comes back as a string keyed by name. A missing key throws
                    // KeyNotFoundException, which ends in the empty catch below.
                    int noOfDomains = Convert.ToInt32(keyInfo["MN_NO_OF_DOMAINS"]);
                    int noOfMailboxes = Convert.ToInt32(keyInfo["MN_NO_OF_MAILBOXES"]);
                    DateTime antiSpamExpiry = WebAdmin_Utility.GetDateTimeFromDBString(keyInfo["MN_AS_EXPIRY_DATE"]);
                    DateTime antiVirusExpiry = WebAdmin_Utility.GetDateTimeFromDBString(keyInfo["MN_AV_EXPIRY_DATE"]);
                    DateTime licenseExpiry = WebAdmin_Utility.GetDateTimeFromDBString(keyInfo["MN_EXPIRY_DATE"]);
                    bool haveAntiSpam = Convert.ToBoolean(keyInfo["MN_HAVE_ANTISPAM"]);
                    bool haveAntiVirus = Convert.ToBoolean(keyInfo["MN_HAVE_ANTIVIRUS"]);

                    // The third argument picks what is checked: 0 here for the main license, 1 for
                    // anti-spam and 2 for anti-virus further down. Only states 0 and 1 change the
                    // label.
                    int licenseState = manager.CheckExpiry(this.txt.Text, identityToken, 0, 8);
                    TimeSpan t2Expiry = licenseExpiry.ToUniversalTime() - DateTime.UtcNow;
                    // Order matters. State 0 with a real date shows the date, and state 1 shows
                    // the date with an expired note. State 0 with the maximum date falls through
                    // to the third branch and hides the row, which treats it as a license without
                    // an end date. Any other state leaves the row as it was.
                    if (licenseState == 0 && !EqualsMaxDateValue(licenseExpiry))
                    {
                        // Format gives a two-digit day, the full month name and a four-digit year,
                        // followed by the literal text (GMT), always in UTC.
                        this.lbl0.Text = string.Format("{0:dd MMMM yyyy '(GMT)'}", licenseExpiry.ToUniversalTime());                            
                        this.row0.Visible = true;
                    }
                    else if (licenseState == 1)
                    {
                        this.lbl0.Text = string.Format("{0:dd MMMM yyyy '(GMT)'} <span class=\"note-text\">" + Resources.Translation.GeneralLblSvExpired + "</span>", licenseExpiry.ToUniversalTime());
                        this.row0.Visible = true;                            
                    }
                    else if (EqualsMaxDateValue(licenseExpiry))
                    {
                       this.row0.Visible = false;
                    }

                    int currentDomains = GetNumOfDomains();
                    int currentUsers = GetNumOfUsers();

                    // LicensePgCreated receives the licensed count first and the created count
                    // second; for example 10 licensed and 3 created domains pass (10, 3).
                    this.lbl1.Text = string.Format(Resources.Translation.LicensePgCreated, noOfDomains, currentDomains);
                    this.lbl2.Text = string.Format(Resources.Translation.LicensePgCreated, noOfMailboxes, currentUsers);
                    // A module not purchased shows the not-purchased text and skips its expiry
                    // check. A purchased module whose state is neither 0 nor 1 keeps its previous
                    // label text.
                    if (haveAntiSpam)
                    {
                        int asState = manager.CheckExpiry(this.txt.Text, identityToken, 1, 8);
                        TimeSpan ts = antiSpamExpiry.ToUniversalTime() - DateTime.UtcNow;
                        if (asState == 0)
                        {
                            this.lbl3.Text = string.Format("{0:dd MMMM yyyy '(GMT)'}", antiSpamExpiry.ToUniversalTime());
                        }
                        else if (asState == 1)
                        {
                            this.lbl3.Text = string.Format("{0:dd MMMM yyyy '(GMT)'} <span class=\"note-text\">" + Resources.Translation.GeneralLblSvExpired + "</span>", antiSpamExpiry.ToUniversalTime());
                        }
                    }
                    else
                    {
                        this.lbl3.Text = Resources.Translation.LicensePgNotPurchase;
                    }
                    if (haveAntiVirus)
                    {
                        int avState = manager.CheckExpiry(this.txt.Text, identityToken, 2, 8);
                        TimeSpan tv = antiVirusExpiry.ToUniversalTime() - DateTime.UtcNow;
                        if (avState == 0)
                        {
                            this.lbl4.Text = string.Format("{0:dd MMMM yyyy '(GMT)'}", antiVirusExpiry.ToUniversalTime());
                        }
                        else if (avState == 1)
                        {
                            this.lbl4.Text = string.Format("{0:dd MMMM yyyy '(GMT)'} <span class=\"note-text\">" + Resources.Translation.GeneralLblSvExpired + "</span>", antiVirusExpiry.ToUniversalTime());
                        }
                    }
                    else
                    {
                        this.lbl4.Text = Resources.Translation.LicensePgNotPurchase;
                    }
                    // Arguments are passed as created count first, then licensed count: with 5
                    // domains licensed and 7 created the message receives (7, 5). The check is
                    // strictly less than, so being exactly at the limit shows no warning.
                    if (noOfDomains < currentDomains)
                    {
                        this.lbl5.Text = string.Format("<p>" + Resources.Translation.LicensePgInsufficientNumberOfDomains
                            + "<br />" + Resources.Translation.LicensePgYouHaveCreatedDomains
                            + "<br />" + Resources.Translation.LicensePgPleaseEnterOtherKeyOrDeleteDomains + "</p>", currentDomains, noOfDomains);
                        
                        this.row5.Visible = true;
                    }
                    if (noOfMailboxes < currentUsers)
                    {
                        // When the domain warning was already written, the user warning is
                        // appended so both paragraphs show in the same row.
                        if (string.IsNullOrEmpty(this.lbl5.Text))
                        {
                            this.lbl5.Text = string.Format("<p>" + Resources.Translation.LicensePgInsufficientNumberOfUsers
                            + "<br />" + Resources.Translation.LicensePgYouHaveCreatedUsers
                            + "<br />" + Resources.Translation.LicensePgPleaseEnterOtherKeyOrDeleteUsers + "</p>", currentUsers, noOfMailboxes);
                        }
                        else
                        {
                            this.lbl5.Text += string.Format("<p>" + Resources.Translation.LicensePgInsufficientNumberOfUsers
                            + "<br />" + Resources.Translation.LicensePgYouHaveCreatedUsers
                            + "<br />" + Resources.Translation.LicensePgPleaseEnterOtherKeyOrDeleteUsers + "</p>", currentUsers, noOfMailboxes);
                        }
                        
                        this.row5.Visible = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Used when no identity token is stored. It shows the default-license notice with the key link
    /// and fills the limits from the configured License No Of Domains and License No Of Users
    /// settings; expiry and module labels read N/A. With no config manager it returns without
    /// touching any label.
    /// </summary>
    private void SetDefaultData()
    {
        TorlaNor.Config.TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
        if (manager == null) return;

        TorlaNor.Config.TorlaNorSettingField<int> NoOfDomains = manager.Settings.GetSettingField<int>("License No Of Domains");
        TorlaNor.Config.TorlaNorSettingField<int> NoOfUsers = manager.Settings.GetSettingField<int>("License No Of Users");

        lbltxt.Text = Resources.Translation.LicensePgUsingDefaultLicense;
        keylink.Visible = true;
        rowhead.Visible = true;
       
        int currentDomains = GetNumOfDomains();
        int currentUsers = GetNumOfUsers();

        this.lbl0.Text = Resources.Translation.GeneralLblSvNA;
        this.lbl1.Text = string.Format(Resources.Translation.LicensePgCreated, NoOfDomains.EffectiveValue, currentDomains);
        this.lbl2.Text = string.Format(Resources.Translation.LicensePgCreated, NoOfUsers.EffectiveValue, currentUsers);
        this.lbl3.Text = Resources.Translation.GeneralLblSvNA;
        this.lbl4.Text = Resources.Translation.GeneralLblSvNA;
    }

    /// <summary>
    /// Loads the License Hide Webmail Alert setting into the checkbox and the setting info control.
    /// It is called on first load and again after each save, so the controls show the stored state,
    /// including one restored after a failed save.
    /// </summary>
    private void SetSetting()
    {
        TorlaNor.Config.TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
        if (manager == null) return;

        TorlaNor.Config.TorlaNorSettingField<bool> s1 = manager.Settings.GetSettingField<bool>("License Hide Webmail Alert");

        this.chk1.Checked = s1.EffectiveValue;
        // SaveSetting reads this hidden input rather than the checkbox, and treats the setting as
        // on only when the value equals checked.
        this.chk1_hiddeninp.Value = this.chk1.Checked ? "checked" : null;
        // A locked setting disables both the checkbox and its label so the value cannot be edited
        // here.
        this.chk1.Disabled = s1.Locked;            
        this.lblchk1.Disabled = s1.Locked;            
        this.sinfo1.SetSetting(s1);
        this.sinfo1.EnableInheriting = false;
        this.sinfo1.EnableApply = false;
        // Lock editing is offered only when CanAccessLock allows it for the signed-in user name.
        this.sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(s1, Page.User.Identity.Name);
    }
    private void InitString()
    {
        // The two error texts join two resource strings with an HTML line break because they are
        // shown inside client-side message boxes.
        this.LICENSE_GENERAL_ERROR = Resources.Translation.LicensePgUnexpectedErrLicenseManager + "<br />" + Resources.Translation.LicensePgPleaseEnsureServiceRunning;
        this.CONFIG_GENERAL_ERROR = Resources.Translation.LicensePgUnexpectedErrConfigManager + "<br />" + Resources.Translation.LicensePgPleaseEnsureServiceRunning;
        this.ACTIVATION_SUCCESSFUL = Resources.Translation.LicensePgActiveSuscess;
        this.ACTIVATION_UNSUCCESSFUL = Resources.Translation.LicensePgActiveFailed;
        this.DEACTIVATION_SUCCESSFUL = Resources.Translation.LicensePgDeactiveSuccess;
        this.DEACTIVATION_UNSUCCESSFUL = Resources.Translation.LicensePgDeactiveFailed;
    }

    /// <summary>
    /// Activates the key typed in the text box. On success it saves the key, token and limits to
    /// configuration, then redraws the license labels from the returned values and queues an expiry
    /// alert for the client. Error results and exceptions are turned into ShowError scripts.
    /// </summary>
    protected void cmdactivate_Click(object sender, EventArgs e)
    {
        // Runs only the validators in group gu; if any fails, nothing is sent to the license
        // manager.
        this.Validate("gu");
        if (!Page.IsValid) return;

        TorlaNorLicenseManager manager = WebAdmin_Config.LicenseManager;
        if (manager == null)
        {
            this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\", \"{1}\");", LICENSE_GENERAL_ERROR, this.ACTIVATION_UNSUCCESSFUL));
        }
        else
        {
            try
            {
                string alertText = string.Empty;
                string identityTokenForSave = string.Empty;
                Dictionary<string, string> keyInfo = new Dictionary<string, string>();
                // Seeded with the seven names that are read back below by casting. The casts rely
                // on UpdateInfo having replaced each null with a typed value; a null left in place
                // makes the cast throw, and the catch reports it as an activation error.
                Dictionary<string, object> info = new Dictionary<string, object>();
                info.Add("MN_NO_OF_DOMAINS", null);
                info.Add("MN_NO_OF_MAILBOXES", null);
                info.Add("MN_AS_EXPIRY_DATE", null);
                info.Add("MN_AV_EXPIRY_DATE", null);
                info.Add("MN_EXPIRY_DATE", null);
                info.Add("MN_HAVE_ANTISPAM", null);
                info.Add("MN_HAVE_ANTIVIRUS", null);

                // The manager returns the new identity token and the key's raw data through the
                // two ref arguments; result 0 means success.
                int result = manager.ActivateKeyAndGetInfo(this.txt.Text, ref identityTokenForSave, ref keyInfo);
                if (result == 0)
                {
                    WebAdmin_Config.UpdateInfo(keyInfo, info);
                    // The key and token are stored before the labels are redrawn. If saving fails,
                    // SaveKeyAndToken restores the old settings and queues its own error, but the
                    // code below still runs and shows the success message.
                    SaveKeyAndToken(this.txt.Text, identityTokenForSave, keyInfo, info);

                    this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowInfo('" + Resources.Translation.LicensePgTheKeySuccessfullyActived + "', \"{0}\");", this.ACTIVATION_SUCCESSFUL));
                    int noOfDomains = (int)info["MN_NO_OF_DOMAINS"];
                    int noOfMailboxes = (int)info["MN_NO_OF_MAILBOXES"];
                    DateTime antiSpamExpiry = (DateTime)info["MN_AS_EXPIRY_DATE"];
                    DateTime antiVirusExpiry = (DateTime)info["MN_AV_EXPIRY_DATE"];
                    DateTime licenseExpiry = (DateTime)info["MN_EXPIRY_DATE"];
                    bool haveAntiSpam = (bool)info["MN_HAVE_ANTISPAM"];
                    bool haveAntiVirus = (bool)info["MN_HAVE_ANTIVIRUS"];

                    int licenseState = manager.CheckExpiry(this.txt.Text, identityTokenForSave, 0, 8);
                    TimeSpan t2Expiry = licenseExpiry.ToUniversalTime() - DateTime.UtcNow;
                    if (licenseState == 0 && !EqualsMaxDateValue(licenseExpiry))
                    {
                        this.lbl0.Text = string.Format("{0:dd MMMM yyyy '(GMT)'}", licenseExpiry.ToUniversalTime());
                        this.row0.Visible = true;
                        // TimeSpan.Days truncates, so an expiry 10 days and 5 hours away gives 10
                        // and raises the alert. Anything under one full day gives 0 and raises no
                        // expiring alert, and 15 or more days gives none either.
                        if (t2Expiry.Days <= 14 && t2Expiry.Days > 0)
                            alertText = Resources.Translation.LoginPgLblSvrTorlaNorExpiring + t2Expiry.Days + " " + Resources.Translation.LoginPgLblSvrDays;
                    }
                    else if (licenseState == 1)
                    {
                        this.lbl0.Text = string.Format("{0:dd MMMM yyyy '(GMT)'} <span class=\"note-text\">" + Resources.Translation.GeneralLblSvExpired + "</span>", licenseExpiry.ToUniversalTime());
                        this.row0.Visible = true;
                        // An expired license replaces any expiring text with the expired alert.
                        alertText = Resources.Translation.LoginPgLblSvrTorlaNorExpired;
                    }
                    else if (EqualsMaxDateValue(licenseExpiry))
                    {
                        this.row0.Visible = false;
                    }

                    int currentDomains = GetNumOfDomains();
                    int currentUsers = GetNumOfUsers();

                    this.lbl1.Text = string.Format(Resources.Translation.LicensePgCreated, noOfDomains, currentDomains);
                    this.lbl2.Text = string.Format(Resources.Translation.LicensePgCreated, noOfMailboxes, currentUsers);

                    if (haveAntiSpam)
                    {
                        int asState = manager.CheckExpiry(this.txt.Text, identityTokenForSave, 1, 8);
                        TimeSpan ts = antiSpamExpiry.ToUniversalTime() - DateTime.UtcNow;
                        if (asState == 0)
                        {
                            this.lbl3.Text = string.Format("{0:dd MMMM yyyy '(GMT)'}", antiSpamExpiry.ToUniversalTime());
                        }
                        else if (asState == 1)
                        {
                            this.lbl3.Text = string.Format("{0:dd MMMM yyyy '(GMT)'} <span class=\"note-text\">" + Resources.Translation.GeneralLblSvExpired + "</span>", antiSpamExpiry.ToUniversalTime());
                        }
                    }
                    else
                    {
                        this.lbl3.Text = Resources.Translation.LicensePgNotPurchase;
                    }

                    if (haveAntiVirus)
                    {
                        int avState = manager.CheckExpiry(this.txt.Text, identityTokenForSave, 2, 8);
                        TimeSpan tv = antiVirusExpiry.ToUniversalTime() - DateTime.UtcNow;
                        if (avState == 0)
                        {
                            this.lbl4.Text = string.Format("{0:dd MMMM yyyy '(GMT)'}", antiVirusExpiry.ToUniversalTime());
                        }
                        else if (avState == 1)
                        {
                            this.lbl4.Text = string.Format("{0:dd MMMM yyyy '(GMT)'} <span class=\"note-text\">" + Resources.Translation.GeneralLblSvExpired + "</span>", antiVirusExpiry.ToUniversalTime());
                        }
                    }
                    else
                    {
                        this.lbl4.Text = Resources.Translation.LicensePgNotPurchase;
                    }

                    // Same over-limit check as in SetData, here using the limits just returned by
                    // activation.
                    if (noOfDomains < currentDomains)
                    {
                        this.lbl5.Text = string.Format("<p>" + Resources.Translation.LicensePgInsufficientNumberOfDomains
                            + "<br />" + Resources.Translation.LicensePgYouHaveCreatedDomains
                            + "<br />" + Resources.Translation.LicensePgPleaseEnterOtherKeyOrDeleteDomains + "</p>", currentDomains, noOfDomains);

                        this.row5.Visible = true;
                    }
                    if (noOfMailboxes < currentUsers)
                    {
                        if (string.IsNullOrEmpty(this.lbl5.Text))
                        {
                            this.lbl5.Text = string.Format("<p>" + Resources.Translation.LicensePgInsufficientNumberOfUsers
                                + "<br />" + Resources.Translation.LicensePgYouHaveCreatedUsers
                                + "<br />" + Resources.Translation.LicensePgPleaseEnterOtherKeyOrDeleteUsers + "</p>", currentUsers, noOfMailboxes);
                        }
                        else
                        {
                            this.lbl5.Text += string.Format("<p>" + Resources.Translation.LicensePgInsufficientNumberOfUsers
                                + "<br />" + Resources.Translation.LicensePgYouHaveCreatedUsers
                                + "<br />" + Resources.Translation.LicensePgPleaseEnterOtherKeyOrDeleteUsers + "</p>", currentUsers, noOfMailboxes);
                        }

                        this.row5.Visible = true;
                    }

                    // Always sent on success, so an empty alertText is passed when the license is
                    // neither near expiry nor expired.
                    this.RadAjaxManager1.ResponseScripts.Add(string.Format("SetAlertText(\"{0}\");", alertText));
                }
                else if (result == 1)
                {
                    this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError('" + Resources.Translation.LicensePgTheKeyHasBessUsedBefore + "', \"{0}\");", this.ACTIVATION_UNSUCCESSFUL));
                }
                else if (result == 2)
                {
                    this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError('" + Resources.Translation.LicensePgTheKeyNotRecognisedByLicensingServer + "', \"{0}\");", this.ACTIVATION_UNSUCCESSFUL));                        
                }
            }
            catch(Exception ex)
            {
                // FormatMessage is applied to the exception text before it is placed inside the
                // quoted script argument.
                this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\", \"{1}\");", WebAdmin_Utility.FormatMessage(ex.Message), this.ACTIVATION_UNSUCCESSFUL));
            }
            
        }
    }

    /// <summary>
    /// Deactivates the key currently in the text box together with the stored identity token. Only
    /// results 0 and 1 produce a message; other results queue nothing.
    /// </summary>
    protected void cmddeactivate_Click(object sender, EventArgs e)
    {
        this.Validate("gu");
        if (!Page.IsValid) return;

        TorlaNorLicenseManager manager = WebAdmin_Config.LicenseManager;
        if (manager == null)
        {
            this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\", \"{1}\");", LICENSE_GENERAL_ERROR, this.DEACTIVATION_UNSUCCESSFUL));
        }
        else
        {
            try
            {
                // The default-license notice is cleared before the call, so it stays hidden even
                // if deactivation fails.
                this.lbltxt.Text = null;
                this.rowhead.Visible = false;
                string identityToken = WebAdmin_Config.GetLicenseIdentityToken();
                int result = manager.DeactivateKey(this.txt.Text, identityToken);
                if (result == 0)
                {
                    // On success the over-limit warning is cleared. The other labels keep the
                    // values they had before deactivation.
                    this.lbl5.Text = null;                         
                    this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowInfo('" + Resources.Translation.LicensePgTheKeySuccessfullyDeactived + "', \"{0}\");", this.DEACTIVATION_SUCCESSFUL));
                }
                else if (result == 1)
                {
                    this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError('" + Resources.Translation.LicensePgYouAreTryDeactiveKey + "', \"{0}\");", this.DEACTIVATION_UNSUCCESSFUL));
                }
            }
            catch (Exception ex)
            {
                this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\", \"{1}\");", WebAdmin_Utility.FormatMessage(ex.Message), this.DEACTIVATION_UNSUCCESSFUL));
            }
        }
    }

    /// <summary>
    /// Handles AJAX requests from the client. Only the argument SaveCurrent1 does anything: it
    /// saves the checkbox setting and then reloads it into the controls.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
            return;

        if (e.Argument == "SaveCurrent1")
        {
            SaveSetting();
            SetSetting();
        }
    }

    /// <summary>
    /// Returns the number of domains created. Any exception, including a null config manager,
    /// yields 0, which can never trip the over-limit checks.
    /// </summary>
    private int GetNumOfDomains()
    {
        try
        {
            TorlaNor.Config.TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
            return manager.NoOfDomains;
        }
        catch (Exception)
        {
        }
        return 0;
    }

    /// <summary>
    /// Same as GetNumOfDomains but for users: any failure returns 0.
    /// </summary>
    private int GetNumOfUsers()
    {
        try
        {
            TorlaNor.Config.TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
            return manager.NoOfUsers;
        }
        catch (Exception)
        {
        }
        return 0;
    }

    /// <summary>
    /// Writes the activated key, token and the seven typed values from info into the configuration
    /// settings and saves them. Old values are read first so that a failed save or a failed cast
    /// restores every field before the error is sent to the client. On success it hides the
    /// default-license notice.
    /// </summary>
    private void SaveKeyAndToken(string key, string token, Dictionary<string, string> data, Dictionary<string, object> info)
    {
        TorlaNor.Config.TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
        if (manager == null)
        {
            this.RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.LicensePgUnableToSave + "');");
        }

        TorlaNor.Config.TorlaNorSettingField<string> keyField = manager.Settings.GetSettingField<String>("License Key");                        
        TorlaNor.Config.TorlaNorSettingField<String> tokenField = manager.Settings.GetSettingField<String>("License ID Token");
        TorlaNor.Config.TorlaNorSettingField<Int32> domainField = manager.Settings.GetSettingField<Int32>("License No Of Domains");
        TorlaNor.Config.TorlaNorSettingField<Int32> mailboxField = manager.Settings.GetSettingField<Int32>("License No Of Users");
        TorlaNor.Config.TorlaNorSettingField<bool> haveAntispamField = manager.Settings.GetSettingField<bool>("License Antispam Purchased");
        TorlaNor.Config.TorlaNorSettingField<DateTime> antispamExpiryField = manager.Settings.GetSettingField<DateTime>("License Antispam Expiry Date");
        TorlaNor.Config.TorlaNorSettingField<bool> haveAntivirusField = manager.Settings.GetSettingField<bool>("License Antivirus Purchased");
        TorlaNor.Config.TorlaNorSettingField<DateTime> antivirusExpiryField = manager.Settings.GetSettingField<DateTime>("License Antivirus Expiry Date");
        TorlaNor.Config.TorlaNorSettingField<DateTime> licenseExpiryField = manager.Settings.GetSettingField<DateTime>("License Expiry Date");

        // Snapshot of the values before any change; these are what the catch block writes back.
        string tmpKey = keyField.SettingValue;
        string tmpToken = tokenField.SettingValue;
        int tmpDomain = domainField.SettingValue;
        int tmpMailbox = mailboxField.SettingValue;
        bool tmpHaveAS = haveAntispamField.SettingValue;
        DateTime tmpAntispamExpiry = antispamExpiryField.SettingValue;
        bool tmpHaveAV = haveAntivirusField.SettingValue;
        DateTime tmpAntivirusExpiry = antivirusExpiryField.SettingValue;
        DateTime tmpLicenseExpiry = licenseExpiryField.SettingValue;

        try
        {
            // The casts assume info holds typed values for all seven names; a wrong type or null
            // throws and triggers the restore.
            keyField.SettingValue = key;
            tokenField.SettingValue = token;
            domainField.SettingValue = (int)info["MN_NO_OF_DOMAINS"];
            mailboxField.SettingValue = (int)info["MN_NO_OF_MAILBOXES"];
            haveAntispamField.SettingValue = (bool)info["MN_HAVE_ANTISPAM"];
            antispamExpiryField.SettingValue = (DateTime)info["MN_AS_EXPIRY_DATE"];
            haveAntivirusField.SettingValue = (bool)info["MN_HAVE_ANTIVIRUS"];
            antivirusExpiryField.SettingValue = (DateTime)info["MN_AV_EXPIRY_DATE"];
            licenseExpiryField.SettingValue = (DateTime)info["MN_EXPIRY_DATE"];

            // Save returning false is turned into an exception so the same restore path handles
            // both a failed save and a failed assignment.
            bool bsaved = manager.Settings.Save();
            if (!bsaved)
            {
                throw new Exception(Resources.Translation.LicensePgKeyandTokenFailed);                    
            }

            this.keylink.Visible = false;
            this.lbltxt.Text = null;
            this.rowhead.Visible = false;
         }
         catch (Exception ex)
         {
             // RestoreSetting1 swallows its own errors, so each field is attempted even if an
             // earlier one fails.
             this.RestoreSetting1(keyField, tmpKey);
             this.RestoreSetting1(tokenField, tmpToken);
             this.RestoreSetting1(domainField, tmpDomain);
             this.RestoreSetting1(mailboxField, tmpMailbox);
             this.RestoreSetting1(haveAntispamField, tmpHaveAS);
             this.RestoreSetting1(antispamExpiryField, tmpAntispamExpiry);
             this.RestoreSetting1(haveAntivirusField, tmpHaveAV);
             this.RestoreSetting1(antivirusExpiryField, tmpAntivirusExpiry);
             this.RestoreSetting1(licenseExpiryField, tmpLicenseExpiry);
             this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
         }
    }

    /// <summary>
    /// Saves the License Hide Webmail Alert setting from the hidden input. The setting's value,
    /// lock state, visibility and locker are recorded first so RestoreSetting can put them back if
    /// the change or the save fails.
    /// </summary>
    private void SaveSetting()
    {
        TorlaNor.Config.TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
        if (manager == null)
        {
            // Without a config manager the error is shown and nothing is changed.
            this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", CONFIG_GENERAL_ERROR));

            return;
        }

        TorlaNor.Config.TorlaNorSettingField<bool> s1 = manager.Settings.GetSettingField<bool>("License Hide Webmail Alert");

        bool s1oval = s1.SettingValue;            
        bool s1olock = s1.Locked;
        bool s1ovisible = s1.Visible;
        string s1lockby = s1.LockedBy;


        try
        {
            // The value is true only when the hidden input holds exactly checked; false is passed
            // as the default used when the default option is selected.
            this.ChangeSetting<bool>(s1, this.sinfo1, this.chk1_hiddeninp.Value == "checked", false);

            // Save the settings
            bool bsaved = manager.Settings.Save();
            if (bsaved)
            {
                this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }

        }
        catch (Exception ex)
        {
            // Any failure, whether from ChangeSetting or a save returning false, restores the
            // recorded state before the message is sent.
            this.RestoreSetting(s1, s1olock, s1ovisible, s1lockby, s1oval);                

            this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Applies a value to a setting around the lock step. The value is written both before and
    /// after DoLocking, each time only if the field is unlocked at that moment. For example, a
    /// locked field that the user unlocks is skipped before locking and written afterwards, while
    /// an unlocked field that the user locks is written first and then locked. A default choice
    /// resets the field to defval instead of writing val.
    /// </summary>
    private void ChangeSetting<T>(TorlaNor.Config.TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            // PreLocking
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.Visible = sinfo.visible;

                    // Only change setting value if this setting is selected for Overriding or Inheriting
                    if (sinfo.OverridingOrInheriting) s.SettingValue = val;
                }
            }

            // Locking
            sinfo.DoLocking<T>(s);

            // PostLocking
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.Visible = sinfo.visible;

                    // Only change setting value if this setting is selected for Overriding or Inheriting
                    if (sinfo.OverridingOrInheriting) s.SettingValue = val;
                }
            }
        }
        catch (Exception ex)
        {
            // Exceptions are passed on to the caller, which restores the previous state.
            throw ex;
        }
    }

    /// <summary>
    /// Puts a setting back to its recorded lock state, visibility and value. If it was locked and
    /// is now unlocked, the values are written back and the field is locked again under the
    /// original locker. If it was unlocked and is now locked, it is unlocked as the current user,
    /// and the values are restored only if that worked. A field that was locked and still is gets
    /// no change. Errors are swallowed.
    /// </summary>
    private void RestoreSetting<T>(TorlaNor.Config.TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        try
        {
            String username = Page.User.Identity.Name;

            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock(s, lockedby);
            }

            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock(s, username);
                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }

            }

            // This also runs after a successful unlock in the previous block, writing the same
            // values a second time.
            if (!locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Writes back a single value without touching lock state; any error is ignored so the caller
    /// can continue restoring other fields.
    /// </summary>
    private void RestoreSetting1<T>(TorlaNor.Config.TorlaNorSettingField<T> s, T tmp)
    {
        try
        {
            s.SettingValue = tmp;
        }
        catch
        {
        }
    }

    /// <summary>
    /// Compares only year through second, so any value in the last second of DateTime.MaxValue
    /// counts as equal whatever its fractional ticks or Kind. For example, a stored maximum date
    /// that lost its sub-second part still matches.
    /// </summary>
    private bool EqualsMaxDateValue(DateTime dt)
    {
        return dt.Year == DateTime.MaxValue.Year &&
            dt.Month == DateTime.MaxValue.Month &&
            dt.Day == DateTime.MaxValue.Day &&
            dt.Hour == DateTime.MaxValue.Hour &&
            dt.Minute == DateTime.MaxValue.Minute &&
            dt.Second == DateTime.MaxValue.Second;
    }
}
