/*
 * Edits one SMTP relay domain entry, picked by the "domain" query string, inside the relay list
 * held in session key "SMTPRelay". SetData copies that entry's route-to-remote list and DNS list
 * into session keys "SMTPRelayRTRList" and "SMTPRelayDNSList", and RadGrid1 and RadGrid2 edit only
 * those working copies, setting ViewState flag "changed1" or "changed2" on each change. A
 * "RebindGrid" command reloads a copy from the stored entry and clears its flag. SaveData builds a
 * fresh relay entry from the form plus each changed working list, or else the stored list, and
 * puts it at the stored entry's index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;
using Resources;
using TaldaTec;

public partial class WebAdmin_Setting_EditSMTPRelay : CommonPage
{
    /// <summary>
    /// Setup runs only on the first request: grid translation, storing the domain, resetting both
    /// change flags and loading data. Later postbacks rely on the ViewState values and session
    /// lists set up here, so a postback never reloads the working lists on its own.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // initialize the Grid and web; may because of SP1 that causes domain become capital 'D';
            TransalationTool.Transalate_Grid(RadGrid1, RadGrid2, GetCurrentCulture());
            // retrive the SMTPRelay domain name
            string domain = Request.QueryString["domain"];
            // Keeping the domain in ViewState lets later postbacks, such as save, rebind and
            // delete, find the same entry without the query string. A missing query value stores
            // null, which makes SetData, SaveData and both GetLatest methods return early.
            this.ViewState["domain"] = domain;
            // Both flags start false. SaveData reads them to choose between the edited working
            // list and the stored entry's own list, so a grid that was never touched saves the
            // stored list unchanged.
            this.ViewState["changed1"] = false;
            this.ViewState["changed2"] = false;
            // SetData must run after the domain is stored in ViewState, because its first step
            // reads it back from there.
            SetData();
        }
    }

    /// <summary>
    /// Request the data from webservice and display on controls
    /// </summary>
    private void SetData()
    {
        // Both the domain and the session relay list are needed. If either is missing, the method
        // returns quietly and leaves the text box, option buttons and grids unbound.
        if (this.ViewState["domain"] == null || Session["SMTPRelay"] == null) return;
        // The catch below has an empty body, so any exception in this block, such as a missing
        // dictionary key or a failed cast, ends the load quietly with only part of the page
        // filled.
        try
        {
            List<TorlaNorSettingField<Dictionary<string, object>>> settinglist = (Session["SMTPRelay"] as List<TorlaNorSettingField<Dictionary<string, object>>>);
            // The stored domain is matched exactly apart from letter case. It is not trimmed here,
            // while SaveData trims when it checks for a renamed domain.
            string domain = this.ViewState["domain"].ToString();
            // filter data with the smtpdomain name
            TorlaNorSettingField<Dictionary<string, object>> obj = settinglist.Find(delegate(TorlaNorSettingField<Dictionary<string, object>> e)
            {
                // Null entries, entries whose "SMTP Relay Domain" field is not a string field, and
                // entries with an empty domain are skipped instead of compared. Find returns the
                // first match, so with two entries differing only in case the first one is edited.
                if (e != null &&
                    (e.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>) != null &&
                    !string.IsNullOrEmpty((e.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>).EffectiveValue))
                {
                    return (e.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>).EffectiveValue.Equals(domain, StringComparison.OrdinalIgnoreCase);
                }
                return false;
            });
            // No matching entry leaves the page blank with no error shown.
            if (obj == null) return;

            // retrieve SMTPRelay domain's detail settings
            TorlaNorSettingField<string> dm = obj.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>;
            // Each field is read by its exact key and cast with "as", so a field stored under a
            // different generic type comes back as null rather than throwing at this point.
            TorlaNorSettingField<byte> option = obj.EffectiveValue["SMTP Relay Option"] as TorlaNorSettingField<byte>;
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> routetolist = obj.EffectiveValue["SMTP Relay Route To List"] as TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>;
            TorlaNorSettingField<List<string>> dnslist = obj.EffectiveValue["SMTP Relay DNS List"] as TorlaNorSettingField<List<string>>;
            // retrieve the setting descriptions
            sdesc1.SetDescription<string>(dm);
            sdesc2.SetDescription<byte>(option);
            sdesc3.SetDescription<List<TorlaNorSettingField<Dictionary<string, object>>>>(routetolist);
            sdesc4.SetDescription<List<string>>(dnslist);

            // The manager is not used further in this method. It only acts as a gate: when it is
            // null, the descriptions above are already set but the domain text, option and grids
            // stay unbound.
            TorlaNorConfigManager mngr = WebAdmin_Config.ConfigManager;
            if (mngr == null) return;
            // bind data
            txtdmname.Text = dm.EffectiveValue;
            // Option 1 shows the route-to-remote panel and option 2 the DNS panel. Any other value
            // checks neither button and leaves both panels styled as the markup has them.
            if (option.EffectiveValue == 1)
            {
                opt1.Checked = true;
                opt2panel.Style["display"] = "none";
                opt1panel.Style["display"] = "block";
            }
            if (option.EffectiveValue == 2)
            {
                opt2.Checked = true;
                opt1panel.Style["display"] = "none";
                opt2panel.Style["display"] = "block";
            }

            // save the setting lists in session (clone the lists to avoid the change reference the session);
            // when update each grid(same meaning as insert & delete)  if called reBind function, the list will rebind from web service directly;
            List<TorlaNorSettingField<Dictionary<string, object>>> templist1 = new List<TorlaNorSettingField<Dictionary<string, object>>>(routetolist.EffectiveValue.Count);
            // The grids edit these copies, not the lists inside the session relay entry. Adds and
            // deletes therefore stay out of the stored entry until SaveData copies them across.
            // The entries themselves are shared, so a host row edit builds a new entry instead of
            // changing the object held by the relay entry.
            templist1.AddRange(routetolist.EffectiveValue);
            // The DNS strings are copied into a new list the same way, so adds, edits and deletes
            // in RadGrid2 do not reach the stored entry's list before a save.
            List<string> templist2 = new List<string>(dnslist.EffectiveValue.Count);
            templist2.AddRange(dnslist.EffectiveValue);
            // These two session keys are shared by both NeedDataSource handlers, every insert,
            // update and delete handler, and SaveData. They must be set before the rebinds below,
            // which read them.
            this.Session["SMTPRelayRTRList"] = templist1;
            this.Session["SMTPRelayDNSList"] = templist2;

            // rebind the datagrids
            RadGrid1.Rebind();
            // Each Rebind raises the grid's NeedDataSource, which builds rows from the session
            // lists just stored.
            RadGrid2.Rebind();
        }
        catch (Exception ex)
        {
            // any kind of error
        }
    }
    #region form action event
    /// <summary>
    /// Save button click
    /// </summary>
    protected void cmdsave_Click(object sender, EventArgs e)
    {
        // A button click takes the same save path as the "Save" argument sent to
        // RadAjaxManager1_AjaxRequest.
        SaveData();
    }
    #endregion
    #region grid 1 for smtp relay route to remote settings
    /// <summary>
    /// Called when a grid [grid#1] needs to be populated with data, collection from session "SMTPRelayRTRList"
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // With no working list in session, for example when SetData returned early, the grid binds
        // to an empty list instead of failing.
        if (Session["SMTPRelayRTRList"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_SMTPRelayRTRField>();
            return;
        }

        // The working list from SetData holds the relay entry's own setting objects, so the rows
        // read below are the live values that a save would send on.
        List<TorlaNorSettingField<Dictionary<string, object>>> list = Session["SMTPRelayRTRList"] as List<TorlaNorSettingField<Dictionary<string, object>>>;

        // The page slice size is worked out here. With 23 rows and page size 10: page 0 gives temp
        // 23, division 2, querysize 10; page 1 gives temp 13, division 1, querysize 10; page 2
        // gives temp 3, division 0, querysize 3.
        int count = list.Count;
        int pageindex = RadGrid1.CurrentPageIndex; // current page index
        int pagesize = RadGrid1.PageSize; // grid's page size
        int temp = count - pageindex * pagesize;
        int division = temp / pagesize;
        int querysize = division > 0 ? pagesize : temp;
        // the larger number of records, the more memory it will use
        //Create the list that will be used to populate the grid from the user list
        List<WebAdmin_SMTPRelayRTRField> gridlist;

        // Filtering, Sorting or Grouping is enabled
        if (ShouldApplySortFilterOrGroup1())
        {
            // must create a new list to fill grid, because the grid's datasouce can't reference to the original large list, (will cause wrong set);
            gridlist = new List<WebAdmin_SMTPRelayRTRField>(count);
            // With a filter or sort active, every row is converted and the grid pages the full
            // list itself, which is why AllowCustomPaging is turned off below.
            for (int i = 0; i < list.Count; i++)
            {
                TorlaNorSettingField<Dictionary<string, object>> config = list[i];
                // These key strings are dictionary lookups and must match, character for
                // character, the keys used in the insert, update and delete handlers and in
                // ItemDataBound.
                TorlaNorSettingField<string> h = config.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<ushort> p1 = config.EffectiveValue["SMTP Relay Route To Remote Port"] as TorlaNorSettingField<ushort>;
                TorlaNorSettingField<byte> a = config.EffectiveValue["SMTP Relay Route To Remote Auth Type"] as TorlaNorSettingField<byte>;
                TorlaNorSettingField<string> smtpuser = config.EffectiveValue["SMTP Relay Route To Remote SMTP Auth Account"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> smtppwd = config.EffectiveValue["SMTP Relay Route To Remote SMTP Auth PAssword"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<bool> s1 = config.EffectiveValue["SMTP Relay Route To Remote Use SSL"] as TorlaNorSettingField<bool>;
                TorlaNorSettingField<byte> cert1 = config.EffectiveValue["SMTP Relay Route To Remote SMTP Ignore Cert Error"] as TorlaNorSettingField<byte>;
                TorlaNorSettingField<string> p3user = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Account"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> p3pwd = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Password"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> p3s = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Server"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<ushort> p3p = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Port"] as TorlaNorSettingField<ushort>;
                TorlaNorSettingField<bool> s2 = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Use SSL"] as TorlaNorSettingField<bool>;
                TorlaNorSettingField<byte> cert2 = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Ignore Cert Error"] as TorlaNorSettingField<byte>;

                // The constructor takes the two ignore-certificate values last, after the POP SSL
                // flag, even though they are read in a different order above.
                gridlist.Add(new WebAdmin_SMTPRelayRTRField(h.EffectiveValue, p1.EffectiveValue, a.EffectiveValue, smtpuser.EffectiveValue, smtppwd.EffectiveValue, s1.EffectiveValue,
                                                       p3user.EffectiveValue, p3pwd.EffectiveValue, p3s.EffectiveValue, p3p.EffectiveValue, s2.EffectiveValue, cert1.EffectiveValue, cert2.EffectiveValue));
            }

            // VirtualItemCount is set to the full count in both branches. In this branch it goes
            // with a complete data source, so the grid does its own paging.
            RadGrid1.VirtualItemCount = count;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = gridlist;
        }
        else
        {
            // No Filtering, Sorting or Grouping:
            // must create a new list to fill grid, because the grid's datasouce can't reference to the session object(the large list), result will wrong;
            gridlist = new List<WebAdmin_SMTPRelayRTRField>(querysize);
            int j = 0;
            // Reading starts at the first row of the current page. With page index 2 and page size
            // 10, k starts at 20 and querysize rows are copied from there.
            int k = pageindex * pagesize;
            while (j < querysize)
            {
                TorlaNorSettingField<string> h = list[k].EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<ushort> p1 = list[k].EffectiveValue["SMTP Relay Route To Remote Port"] as TorlaNorSettingField<ushort>;
                TorlaNorSettingField<byte> a = list[k].EffectiveValue["SMTP Relay Route To Remote Auth Type"] as TorlaNorSettingField<byte>;
                TorlaNorSettingField<string> smtpuser = list[k].EffectiveValue["SMTP Relay Route To Remote SMTP Auth Account"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> smtppwd = list[k].EffectiveValue["SMTP Relay Route To Remote SMTP Auth PAssword"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<bool> s1 = list[k].EffectiveValue["SMTP Relay Route To Remote Use SSL"] as TorlaNorSettingField<bool>;
                TorlaNorSettingField<string> p3user = list[k].EffectiveValue["SMTP Relay Route To Remote POP Auth Account"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> p3pwd = list[k].EffectiveValue["SMTP Relay Route To Remote POP Auth Password"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> p3s = list[k].EffectiveValue["SMTP Relay Route To Remote POP Auth Server"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<ushort> p3p = list[k].EffectiveValue["SMTP Relay Route To Remote POP Auth Port"] as TorlaNorSettingField<ushort>;
                TorlaNorSettingField<bool> s2 = list[k].EffectiveValue["SMTP Relay Route To Remote POP Auth Use SSL"] as TorlaNorSettingField<bool>;
                TorlaNorSettingField<byte> cert1 = list[k].EffectiveValue["SMTP Relay Route To Remote SMTP Ignore Cert Error"] as TorlaNorSettingField<byte>;
                TorlaNorSettingField<byte> cert2 = list[k].EffectiveValue["SMTP Relay Route To Remote POP Auth Ignore Cert Error"] as TorlaNorSettingField<byte>;

                // Each row becomes a new WebAdmin_SMTPRelayRTRField holding plain values, so the
                // grid's data source is separate from the session list.
                gridlist.Add(new WebAdmin_SMTPRelayRTRField(h.EffectiveValue, p1.EffectiveValue, a.EffectiveValue, smtpuser.EffectiveValue, smtppwd.EffectiveValue, s1.EffectiveValue,
                                                       p3user.EffectiveValue, p3pwd.EffectiveValue, p3s.EffectiveValue, p3p.EffectiveValue, s2.EffectiveValue, cert1.EffectiveValue, cert2.EffectiveValue));

                j++;
                k++;
            }

            // With custom paging on, the grid receives only this page's rows and uses
            // VirtualItemCount to draw the pager for the whole list.
            RadGrid1.VirtualItemCount = count;
            // AllowCustomPaging = true
            RadGrid1.AllowCustomPaging = true;
            // you can either use the list as the grid's datasource
            RadGrid1.DataSource = gridlist;
        }
    }

    /// <summary>
    /// Called when an action creates a new item in the grid [grid#1]
    /// Here, use to add the custom controls to the grid
    /// </summary>
    protected void RadGrid1_ItemDataBound(object sender, GridItemEventArgs e)
    {
        // Only the edit form of an item in edit mode is handled here. The inserted form fills in
        // defaults, and the edit form restores password text, dropdown selections and panel
        // visibility.
        if (e.Item is GridEditFormItem && e.Item.IsInEditMode)
        {
            // The insert form is filled from a fresh default route-to-remote entry from the config
            // manager, not from any row in the working list.
            if (e.Item.OwnerTableView.IsItemInserted) // Display the editors for inserting, Called one time only when click insert
            {
                TorlaNorConfigManager mngr = WebAdmin_Config.ConfigManager;
                if (mngr == null) return;
                // This entry serves only as a source of default values and descriptions. It is
                // never added to the working list.
                TorlaNorSettingField<Dictionary<string, object>> config = mngr.Settings.GetSMTPRelayRouteToRemote();
                TorlaNorSettingField<string> h = config.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<ushort> p1 = config.EffectiveValue["SMTP Relay Route To Remote Port"] as TorlaNorSettingField<ushort>;
                TorlaNorSettingField<byte> a = config.EffectiveValue["SMTP Relay Route To Remote Auth Type"] as TorlaNorSettingField<byte>;
                TorlaNorSettingField<string> smtpuser = config.EffectiveValue["SMTP Relay Route To Remote SMTP Auth Account"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> smtppwd = config.EffectiveValue["SMTP Relay Route To Remote SMTP Auth PAssword"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<bool> s1 = config.EffectiveValue["SMTP Relay Route To Remote Use SSL"] as TorlaNorSettingField<bool>;
                TorlaNorSettingField<string> p3user = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Account"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> p3pwd = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Password"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> p3s = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Server"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<ushort> p3p = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Port"] as TorlaNorSettingField<ushort>;
                TorlaNorSettingField<bool> s2 = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Use SSL"] as TorlaNorSettingField<bool>;
                TorlaNorSettingField<byte> cert1 = config.EffectiveValue["SMTP Relay Route To Remote SMTP Ignore Cert Error"] as TorlaNorSettingField<byte>;
                TorlaNorSettingField<byte> cert2 = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Ignore Cert Error"] as TorlaNorSettingField<byte>;

                // use default value to populate controls, be care of NULL value
                RadNumericTextBox txtPort1 = (e.Item.FindControl("txtport1edit")) as RadNumericTextBox;
                // Controls are found by ID inside the form template. A missing ID gives null, and
                // its first use throws inside the try below, ending the fill at that point.
                RadComboBox dropdownType = (e.Item.FindControl("DropDownAuthTypeedit")) as RadComboBox;
                CheckBox chkbox1 = (e.Item.FindControl("chkssl1edit")) as CheckBox;
               
                RadNumericTextBox txtPort2 = (e.Item.FindControl("txtport2edit")) as RadNumericTextBox;
                CheckBox chkbox2 = (e.Item.FindControl("chkssl2edit")) as CheckBox;

                RadComboBox dropdown1 = (e.Item.FindControl("DropDownIgnoreCertError1edit")) as RadComboBox;
                RadComboBox dropdown2 = (e.Item.FindControl("DropDownIgnoreCertError2edit")) as RadComboBox;

                WebAdmin_Control_SettingDescInfo sdesc1 = e.Item.FindControl("sdescsub1") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc2 = e.Item.FindControl("sdescsub2") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc3 = e.Item.FindControl("sdescsub3") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc4 = e.Item.FindControl("sdescsub4") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc5 = e.Item.FindControl("sdescsub5") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc6 = e.Item.FindControl("sdescsub6") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc7 = e.Item.FindControl("sdescsub7") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc8 = e.Item.FindControl("sdescsub8") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc9 = e.Item.FindControl("sdescsub9") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc10 = e.Item.FindControl("sdescsub10") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc11 = e.Item.FindControl("sdescsub11") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc12 = e.Item.FindControl("sdescsub12") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc13 = e.Item.FindControl("sdescsub13") as WebAdmin_Control_SettingDescInfo;
                try
                {
                    // Only the two port boxes and the three dropdowns get default values. Host,
                    // account, password and server boxes keep whatever the template gives them.
                    txtPort1.Text = p1.EffectiveValue.ToString();
                    WebAdmin_Setting.LoadSMTPRTRAuthType(dropdownType);
                    // The stored byte is used directly as the item index, so the items added by
                    // LoadSMTPRTRAuthType must be in the same order as the auth type values.
                    dropdownType.SelectedIndex = a.EffectiveValue;
                    txtPort2.Text = p3p.EffectiveValue.ToString();
                    WebAdmin_Setting.LoadIgnoreCertErrorOption(dropdown1);
                    // The ignore-certificate default is likewise used as an item index into the
                    // list built by LoadIgnoreCertErrorOption, for both the SMTP and the POP
                    // dropdown.
                    dropdown1.SelectedIndex = cert1.EffectiveValue;
                    WebAdmin_Setting.LoadIgnoreCertErrorOption(dropdown2);
                    dropdown2.SelectedIndex = cert2.EffectiveValue;
                    // descriptions
                    sdesc1.SetDescription<string>(h);
                    // Each description control gets the setting field of the same key from the
                    // default entry, pairing sdescsub1 through sdescsub13 with host, port, auth
                    // type, SMTP account and password, SMTP SSL, POP account, password, server,
                    // port, SSL and the two certificate options.
                    sdesc2.SetDescription<ushort>(p1);
                    sdesc3.SetDescription<byte>(a);
                    sdesc4.SetDescription<string>(smtpuser);
                    sdesc5.SetDescription<string>(smtppwd);
                    sdesc6.SetDescription<bool>(s1);
                    sdesc7.SetDescription<string>(p3user);
                    sdesc8.SetDescription<string>(p3pwd);
                    sdesc9.SetDescription<string>(p3s);
                    sdesc10.SetDescription<ushort>(p3p);
                    sdesc11.SetDescription<bool>(s2);
                    sdesc12.SetDescription<byte>(cert1);
                    sdesc13.SetDescription<byte>(cert2);

                    // must set in the end
                    config.EffectiveValue.Clear();
                    config.SettingValue = null; // must set to null to avoid save the value list to web service
                }
                catch (Exception ex)
                {
                    // any kind of error, write to log file
                }
            }
            else // display the editors for editing
            {
                // handle txtpwd textbox(set then refix the smtp passwordtextbox's value), bacause on post back(after page reload/from uppdatecommand from 'see insert event')
                // the password textbox can not keep it's original text value; set it to our stored value;
                TextBox txtpwdsmtp = (e.Item.FindControl("txtpwdsmtpedit")) as TextBox;
                // The value just read is written back as the HTML value attribute. A password-mode
                // TextBox does not otherwise render its Text, so the box would appear empty after
                // a postback.
                string authsmtppwd = txtpwdsmtp.Text;
                txtpwdsmtp.Attributes["value"] = authsmtppwd;
                // pop3                
                TextBox txtpwdpop3 = (e.Item.FindControl("txtpwdpop3edit")) as TextBox;
                // The POP password box is restored the same way as the SMTP password box.
                string authpop3pwd = txtpwdpop3.Text;
                txtpwdpop3.Attributes["value"] = authpop3pwd;


                // The hidden fields hold the dropdown selections as numbers. They are read here to
                // select the dropdown items and are written back normalized.
                HtmlGenericControl panelsmtp = (e.Item.FindControl("smtp_panel")) as HtmlGenericControl;
                HtmlGenericControl panelpop3 = (e.Item.FindControl("pop3_panel")) as HtmlGenericControl;
                HiddenField hidtype = (e.Item.FindControl("authtypeedit")) as HiddenField;
                RadComboBox dropdownType = (e.Item.FindControl("DropDownAuthTypeedit")) as RadComboBox;
                HiddenField hidErrorCert1 = (e.Item.FindControl("ignorecerterror1edit")) as HiddenField;
                RadComboBox dropdownError1 = (e.Item.FindControl("DropDownIgnoreCertError1edit")) as RadComboBox;
                HiddenField hidErrorCert2 = (e.Item.FindControl("ignorecerterror2edit")) as HiddenField;
                RadComboBox dropdownError2 = (e.Item.FindControl("DropDownIgnoreCertError2edit")) as RadComboBox;

                WebAdmin_Control_SettingDescInfo sdesc1 = e.Item.FindControl("sdescsub1") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc2 = e.Item.FindControl("sdescsub2") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc3 = e.Item.FindControl("sdescsub3") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc4 = e.Item.FindControl("sdescsub4") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc5 = e.Item.FindControl("sdescsub5") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc6 = e.Item.FindControl("sdescsub6") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc7 = e.Item.FindControl("sdescsub7") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc8 = e.Item.FindControl("sdescsub8") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc9 = e.Item.FindControl("sdescsub9") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc10 = e.Item.FindControl("sdescsub10") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc11 = e.Item.FindControl("sdescsub11") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc12 = e.Item.FindControl("sdescsub12") as WebAdmin_Control_SettingDescInfo;
                WebAdmin_Control_SettingDescInfo sdesc13 = e.Item.FindControl("sdescsub13") as WebAdmin_Control_SettingDescInfo;

                try
                {
                    WebAdmin_Setting.LoadSMTPRTRAuthType(dropdownType);
                    // An empty hidden value falls back to auth type 1. A non-numeric value makes
                    // Convert.ToInt32 throw, and the catch below ends the fill with the panels and
                    // descriptions unset.
                    int s = String.IsNullOrEmpty(hidtype.Value) ? 1 : Convert.ToInt32(hidtype.Value);
                    dropdownType.SelectedIndex = s;
                    // Writing the number back turns an empty hidden field into "1", so the next
                    // postback and the insert and update handlers see an explicit value.
                    hidtype.Value = s.ToString();

                    WebAdmin_Setting.LoadIgnoreCertErrorOption(dropdownError1);
                    // Both certificate options fall back to 0 when their hidden field is empty,
                    // and are then written back in the same way as the auth type.
                    int c1 = String.IsNullOrEmpty(hidErrorCert1.Value) ? 0 : Convert.ToInt32(hidErrorCert1.Value);
                    dropdownError1.SelectedIndex = c1;
                    hidErrorCert1.Value = c1.ToString();

                    WebAdmin_Setting.LoadIgnoreCertErrorOption(dropdownError2);
                    int c2 = String.IsNullOrEmpty(hidErrorCert2.Value) ? 0 : Convert.ToInt32(hidErrorCert2.Value);
                    dropdownError2.SelectedIndex = c2;
                    hidErrorCert2.Value = c2.ToString();

                    // do show-hide
                    if (s == (byte)TorlaNor_SMTPRelayRouteToRemoteSMTPAuthType.None)
                    {
                        // Auth type None hides both credential panels, Plain shows only the SMTP
                        // panel, and POPB4SMTP shows only the POP panel. Any other value leaves
                        // both panel styles unchanged.
                        panelsmtp.Style["display"] = "none";
                        panelpop3.Style["display"] = "none";
                    }
                    else if (s == (byte)TorlaNor_SMTPRelayRouteToRemoteSMTPAuthType.Plain)
                    {
                        panelpop3.Style["display"] = "none";
                        panelsmtp.Style["display"] = "block";
                    }
                    else if (s == (byte)TorlaNor_SMTPRelayRouteToRemoteSMTPAuthType.POPB4SMTP)
                    {
                        panelsmtp.Style["display"] = "none";
                        panelpop3.Style["display"] = "block";
                    }

                    // do description:
                    // it like insert item, handling below is to make that the ajax rebind in ItemDataBound event can get description info properly
                    // normal ajax rebind will call the observe/ check list in collectionchanged event

                    TorlaNorConfigManager mngr = WebAdmin_Config.ConfigManager;
                    // A missing manager ends the method here, after the panels are set but before
                    // any description is filled.
                    if (mngr == null) return;
                    // retrieve the settings directly from the API, do not read the session list
                    TorlaNorSettingField<Dictionary<string, object>> config = mngr.Settings.GetSMTPRelayRouteToRemote();
                    TorlaNorSettingField<string> h = config.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>;
                    TorlaNorSettingField<ushort> p1 = config.EffectiveValue["SMTP Relay Route To Remote Port"] as TorlaNorSettingField<ushort>;
                    TorlaNorSettingField<byte> a = config.EffectiveValue["SMTP Relay Route To Remote Auth Type"] as TorlaNorSettingField<byte>;
                    TorlaNorSettingField<string> smtpuser = config.EffectiveValue["SMTP Relay Route To Remote SMTP Auth Account"] as TorlaNorSettingField<string>;
                    TorlaNorSettingField<string> smtppwd = config.EffectiveValue["SMTP Relay Route To Remote SMTP Auth PAssword"] as TorlaNorSettingField<string>;
                    TorlaNorSettingField<bool> s1 = config.EffectiveValue["SMTP Relay Route To Remote Use SSL"] as TorlaNorSettingField<bool>;
                    TorlaNorSettingField<string> p3user = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Account"] as TorlaNorSettingField<string>;
                    TorlaNorSettingField<string> p3pwd = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Password"] as TorlaNorSettingField<string>;
                    TorlaNorSettingField<string> p3s = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Server"] as TorlaNorSettingField<string>;
                    TorlaNorSettingField<ushort> p3p = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Port"] as TorlaNorSettingField<ushort>;
                    TorlaNorSettingField<bool> s2 = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Use SSL"] as TorlaNorSettingField<bool>;
                    TorlaNorSettingField<byte> cert1 = config.EffectiveValue["SMTP Relay Route To Remote SMTP Ignore Cert Error"] as TorlaNorSettingField<byte>;
                    TorlaNorSettingField<byte> cert2 = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Ignore Cert Error"] as TorlaNorSettingField<byte>;

                    // descriptions
                    sdesc1.SetDescription<string>(h);
                    sdesc2.SetDescription<ushort>(p1);
                    sdesc3.SetDescription<byte>(a);
                    sdesc4.SetDescription<string>(smtpuser);
                    sdesc5.SetDescription<string>(smtppwd);
                    sdesc6.SetDescription<bool>(s1);
                    sdesc7.SetDescription<string>(p3user);
                    sdesc8.SetDescription<string>(p3pwd);
                    sdesc9.SetDescription<string>(p3s);
                    sdesc10.SetDescription<ushort>(p3p);
                    sdesc11.SetDescription<bool>(s2);
                    sdesc12.SetDescription<byte>(cert1);
                    sdesc13.SetDescription<byte>(cert2);

                    // must set in the end, clear and heap
                    config.EffectiveValue.Clear();
                    // Clearing and nulling come after all thirteen SetDescription calls above,
                    // which read the fields held in this dictionary.
                    config.SettingValue = null; // must set to null to avoid save the value list to web service
                }
                catch (Exception ex)
                {
                    // any kind of error, write to log file
                }
            }
        }
    }

    /// <summary>
    /// Called when we are about to handle any kind of an event in the grid
    /// It is associated with the CommandName property of a button or with sorting, grouping, filtering, and so on
    /// </summary>
    protected void RadGrid1_ItemCommand(object source, GridCommandEventArgs e)
    {
        // The default insert start is cancelled and replaced by InsertItem with given values, so
        // both SSL checkboxes in the insert form bind to false instead of to no value.
        if (e.CommandName == RadGrid.InitInsertCommandName) /*Perforem insert or inittatize
           /*cancel the default operation*/
        {
            e.Canceled = true;
            //Prepare an IDictionary with the predefined values
            ListDictionary newValues = new ListDictionary();
            newValues["UseSSL1"] = false;
            newValues["UseSSL2"] = false;
            //Insert the item and rebind 
            e.Item.OwnerTableView.InsertItem(newValues);
        }
        else if (e.CommandName == "RebindGrid")
        {
            // Without a working list there is nothing to reload, and the grid is left as it is.
            if (Session["SMTPRelayRTRList"] == null) return;
            // Reloading copies the stored entry's route list into the working list and clears
            // changed1, which drops any grid changes not yet saved.
            GetLatestSMTPRelayRTRList();
            RadGrid1.Rebind();
        }
    }
    /// <summary>
    /// If the current Grid is to be reloaded, should different code from "we are not using sorting etc"
    /// </summary>
    public bool ShouldApplySortFilterOrGroup1()
    {
        // This is true when a filter expression is set or at least one sort expression exists. The
        // NeedDataSource handler then binds the full list instead of a single page.
        return RadGrid1.MasterTableView.FilterExpression != string.Empty ||
                (RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }

    /// <summary>
    ///  Perform Insert command; the default edit form template is not present when performing add new operation,
    ///  instead of it, RadGrid exposes the features of <InsertItemTemplate>, just as ASP.NET 2.0 FormView.
    /// </summary>
    protected void RadGrid1_InsertCommand(object source, GridCommandEventArgs e)
    {
        // Only validators in group "gd1" are checked. A failed check returns without a message
        // from this handler.
        Page.Validate("gd1");
        if (!IsValid) return;
        try
        {
            // When no working list exists, a new empty one is used, and it is stored back into the
            // session at the end of a successful insert.
            List<TorlaNorSettingField<Dictionary<string, object>>> list = Session["SMTPRelayRTRList"] == null ? new List<TorlaNorSettingField<Dictionary<string, object>>>() :
                                                                          Session["SMTPRelayRTRList"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
            GridEditFormItem item = e.Item as GridEditFormItem;
            Hashtable values = new Hashtable();
            item.OwnerTableView.ExtractValuesFromItem(values, item);

            // A missing or empty host ends the insert quietly. No row is added and no error script
            // is sent.
            string _host = values["Host"] == null ? null : values["Host"].ToString();
            if (string.IsNullOrEmpty(_host)) return;
            // check exist
            bool exist = list.Exists(delegate(TorlaNorSettingField<Dictionary<string, object>> obj)
            {
                if (obj != null &&
                  (obj.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>) != null &&
                  !string.IsNullOrEmpty((obj.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>).EffectiveValue))
                {
                    // Both sides are trimmed and compared without regard to case, so " Relay1 " in
                    // the form matches a stored "relay1".
                    return (obj.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>).EffectiveValue.Trim().Equals(_host.Trim(), StringComparison.OrdinalIgnoreCase);
                }
                return false;
            }); if (exist)
            {
                // Cancelling keeps the insert form open, and the throw carries the translated
                // message to the catch below, which shows it in the browser.
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionHostNameIpAddressAlreadyExist);
            }

            TorlaNorConfigManager mngr = WebAdmin_Config.ConfigManager;
            if (mngr == null) throw new Exception(Resources.Translation.ExceptionConfigureNotFound);
            // The new row is a fresh default entry from the manager, whose fields are then
            // overwritten with the submitted values.
            TorlaNorSettingField<Dictionary<string, object>> config = mngr.Settings.GetSMTPRelayRouteToRemote();
            TorlaNorSettingField<string> h = config.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<ushort> p1 = config.EffectiveValue["SMTP Relay Route To Remote Port"] as TorlaNorSettingField<ushort>;
            TorlaNorSettingField<byte> a = config.EffectiveValue["SMTP Relay Route To Remote Auth Type"] as TorlaNorSettingField<byte>;
            TorlaNorSettingField<string> smtpuser = config.EffectiveValue["SMTP Relay Route To Remote SMTP Auth Account"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<string> smtppwd = config.EffectiveValue["SMTP Relay Route To Remote SMTP Auth PAssword"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<bool> s1 = config.EffectiveValue["SMTP Relay Route To Remote Use SSL"] as TorlaNorSettingField<bool>;
            TorlaNorSettingField<string> p3user = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Account"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<string> p3pwd = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Password"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<string> p3s = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Server"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<ushort> p3p = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Port"] as TorlaNorSettingField<ushort>;
            TorlaNorSettingField<bool> s2 = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Use SSL"] as TorlaNorSettingField<bool>;
            TorlaNorSettingField<byte> cert1 = config.EffectiveValue["SMTP Relay Route To Remote SMTP Ignore Cert Error"] as TorlaNorSettingField<byte>;
            TorlaNorSettingField<byte> cert2 = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Ignore Cert Error"] as TorlaNorSettingField<byte>;

            // Each form value replaces the default only when present. A null value keeps the
            // default. Port text that is not a number or is above 65535 makes Convert.ToUInt16
            // throw, and the error is shown.
            h.SettingValue = values["Host"] == null ? h.SettingValue : values["Host"].ToString().Trim();
            p1.SettingValue = values["Port1"] == null ? p1.SettingValue : Convert.ToUInt16(values["Port1"].ToString());
            // Auth type and both certificate options come from the page-level hidden fields
            // authtypeedit, ignorecerterror1edit and ignorecerterror2edit, not from the extracted
            // form values.
            a.SettingValue = String.IsNullOrEmpty(authtypeedit.Value) ? a.SettingValue : Convert.ToByte(authtypeedit.Value); ;
            smtpuser.SettingValue = values["UsernameSMTP"] == null ? smtpuser.SettingValue : values["UsernameSMTP"].ToString().Trim();
            smtppwd.SettingValue = values["PasswordSMTP"] == null ? smtppwd.SettingValue : values["PasswordSMTP"].ToString();
            s1.SettingValue = values["UseSSL1"] == null ? s1.SettingValue : Convert.ToBoolean(values["UseSSL1"].ToString());
            p3user.SettingValue = values["UsernamePOP3"] == null ? p3user.SettingValue : values["UsernamePOP3"].ToString().Trim();
            p3pwd.SettingValue = values["PasswordPOP3"] == null ? p3pwd.SettingValue : values["PasswordPOP3"].ToString();
            p3s.SettingValue = values["Server"] == null ? p3s.SettingValue : values["Server"].ToString();
            p3p.SettingValue = values["Port2"] == null ? p3p.SettingValue : Convert.ToUInt16(values["Port2"].ToString());
            s2.SettingValue = values["UseSSL2"] == null ? s2.SettingValue : Convert.ToBoolean(values["UseSSL2"].ToString());
            cert1.SettingValue = String.IsNullOrEmpty(ignorecerterror1edit.Value) ? cert1.SettingValue : Convert.ToByte(ignorecerterror1edit.Value);
            cert2.SettingValue = String.IsNullOrEmpty(ignorecerterror2edit.Value) ? cert2.SettingValue : Convert.ToByte(ignorecerterror2edit.Value);

            // New rows go at the end of the working list, after every existing row.
            list.Add(config);

            // above will not rise CollectionChanged event in config, so it can not check current grid page index
            // you few move to the next page, if not exceed
            if (RadGrid1.Items.Count == RadGrid1.PageSize)
            {
                // When the displayed page is already full, the next page is selected. For example,
                // with page size 10 and 10 rows shown, the index moves from 0 to 1.
                RadGrid1.MasterTableView.CurrentPageIndex++;
            }
            // reset
            Session["SMTPRelayRTRList"] = list;
            // Setting changed1 makes SaveData send this working list instead of the stored entry's
            // route list.
            ViewState["changed1"] = true;

        }
        catch (Exception ex)
        {
            // The exception message passes through FormatMessage before it is placed inside the
            // quoted ShowError argument of the response script.
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Replaces one route-to-remote row, found by its original host key, with a new entry that
    /// combines its current values with the submitted form.
    /// </summary>
    protected void RadGrid1_UpdateCommand(object source, GridCommandEventArgs e)
    {
        Page.Validate("gd1");
        if (!IsValid) return;
        if (Session["SMTPRelayRTRList"] == null) return;
        try
        {
            List<TorlaNorSettingField<Dictionary<string, object>>> list = Session["SMTPRelayRTRList"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
            // The first edit item is used, which assumes a single row is in edit mode at a time.
            GridItem item = RadGrid1.EditItems[0];
            // The key is the host the row was bound with, before any edit. It locates the row even
            // when the host itself is being changed.
            string equalhash = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Host"].ToString();
            int match = list.FindIndex(delegate(TorlaNorSettingField<Dictionary<string, object>> obj)
            {
                if (obj != null &&
                  (obj.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>) != null &&
                  !string.IsNullOrEmpty((obj.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>).EffectiveValue))
                {
                    // Only the list side is trimmed here. The key is compared as bound, without
                    // regard to case, and the first matching row is used.
                    return (obj.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>).EffectiveValue.Trim().Equals(equalhash, StringComparison.OrdinalIgnoreCase);
                }
                return false;
            });
            if (match < 0)
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionHostNameIpAddressNotFound);
            }


            GridEditFormItem item2 = e.Item as GridEditFormItem;
            Hashtable values = new Hashtable();
            item2.OwnerTableView.ExtractValuesFromItem(values, item2);
            string _host = values["Host"] == null ? null : values["Host"].ToString().Trim();
            // A blank host ends the update quietly, leaving the row unchanged.
            if (string.IsNullOrEmpty(_host)) return;
            // A host that is unchanged apart from case skips the duplicate check. Any other new
            // host blocks the update if a row, including the one being edited, already has it.
            if (!equalhash.Equals(_host, StringComparison.OrdinalIgnoreCase))
            {
                // check exist
                bool exist = list.Exists(delegate(TorlaNorSettingField<Dictionary<string, object>> obj)
                {
                    if (obj != null &&
                      (obj.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>) != null &&
                      !string.IsNullOrEmpty((obj.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>).EffectiveValue))
                    {
                        return (obj.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>).EffectiveValue.Trim().Equals(_host, StringComparison.OrdinalIgnoreCase);
                    }
                    return false;
                });
                if (exist)
                {
                    e.Canceled = true;
                    throw new Exception(Resources.Translation.ExceptionHostNameIpAddressAlreadyExist);
                }
            }
            // The row is replaced at its index, so the working list keeps its order and length.
            TorlaNorConfigManager mngr = WebAdmin_Config.ConfigManager;
            if (mngr == null) throw new Exception(Resources.Translation.ExceptionConfigureNotFound);
            // The row is not changed in place. A fresh entry receives all of the row's current
            // values first, so fields absent from the form keep the row's values instead of the
            // defaults.
            TorlaNorSettingField<Dictionary<string, object>> config = mngr.Settings.GetSMTPRelayRouteToRemote();
            CopyRouteToRemoteValues(list[match], config);
            TorlaNorSettingField<string> h = config.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<ushort> p1 = config.EffectiveValue["SMTP Relay Route To Remote Port"] as TorlaNorSettingField<ushort>;
            TorlaNorSettingField<byte> a = config.EffectiveValue["SMTP Relay Route To Remote Auth Type"] as TorlaNorSettingField<byte>;
            TorlaNorSettingField<string> smtpuser = config.EffectiveValue["SMTP Relay Route To Remote SMTP Auth Account"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<string> smtppwd = config.EffectiveValue["SMTP Relay Route To Remote SMTP Auth PAssword"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<bool> s1 = config.EffectiveValue["SMTP Relay Route To Remote Use SSL"] as TorlaNorSettingField<bool>;
            TorlaNorSettingField<string> p3user = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Account"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<string> p3pwd = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Password"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<string> p3s = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Server"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<ushort> p3p = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Port"] as TorlaNorSettingField<ushort>;
            TorlaNorSettingField<bool> s2 = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Use SSL"] as TorlaNorSettingField<bool>;
            TorlaNorSettingField<byte> cert1 = config.EffectiveValue["SMTP Relay Route To Remote SMTP Ignore Cert Error"] as TorlaNorSettingField<byte>;
            TorlaNorSettingField<byte> cert2 = config.EffectiveValue["SMTP Relay Route To Remote POP Auth Ignore Cert Error"] as TorlaNorSettingField<byte>;

            // The field updates follow the same rules as insert: present values replace, null
            // keeps the copied value, and auth type and certificate options come from the
            // page-level hidden fields.
            h.SettingValue = values["Host"] == null ? h.SettingValue : values["Host"].ToString().Trim();
            p1.SettingValue = values["Port1"] == null ? p1.SettingValue : Convert.ToUInt16(values["Port1"].ToString());
            a.SettingValue = String.IsNullOrEmpty(authtypeedit.Value) ? a.SettingValue : Convert.ToByte(authtypeedit.Value); ;
            smtpuser.SettingValue = values["UsernameSMTP"] == null ? smtpuser.SettingValue : values["UsernameSMTP"].ToString().Trim();
            smtppwd.SettingValue = values["PasswordSMTP"] == null ? smtppwd.SettingValue : values["PasswordSMTP"].ToString();
            s1.SettingValue = values["UseSSL1"] == null ? s1.SettingValue : Convert.ToBoolean(values["UseSSL1"].ToString());
            p3user.SettingValue = values["UsernamePOP3"] == null ? p3user.SettingValue : values["UsernamePOP3"].ToString().Trim();
            p3pwd.SettingValue = values["PasswordPOP3"] == null ? p3pwd.SettingValue : values["PasswordPOP3"].ToString();
            p3s.SettingValue = values["Server"] == null ? p3s.SettingValue : values["Server"].ToString();
            p3p.SettingValue = values["Port2"] == null ? p3p.SettingValue : Convert.ToUInt16(values["Port2"].ToString());
            s2.SettingValue = values["UseSSL2"] == null ? s2.SettingValue : Convert.ToBoolean(values["UseSSL2"].ToString());
            cert1.SettingValue = String.IsNullOrEmpty(ignorecerterror1edit.Value) ? cert1.SettingValue : Convert.ToByte(ignorecerterror1edit.Value);
            cert2.SettingValue = String.IsNullOrEmpty(ignorecerterror2edit.Value) ? cert2.SettingValue : Convert.ToByte(ignorecerterror2edit.Value);


            // The original row object is left untouched and only the slot in the working list now
            // points to the new entry.
            list[match] = config;
            ViewState["changed1"] = true; // do not call rebind in the edit event; or will cause item refer to a wrong index;
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }


    /// <summary>
    /// Walks the source entry's dictionary and, for each key also present in the destination,
    /// copies SettingValue through the typed field. Null source values and missing or null
    /// destination fields are skipped. Only string, ushort, byte and bool fields are copied, and
    /// any other field type is passed over.
    /// </summary>
    private static void CopyRouteToRemoteValues(TorlaNorSettingField<Dictionary<string, object>> from, TorlaNorSettingField<Dictionary<string, object>> to)
    {
        // The fields are remoting proxies, so each value is copied through its typed field.
        Dictionary<string, object> dest = to.EffectiveValue;
        foreach (KeyValuePair<string, object> kv in from.EffectiveValue)
        {
            object target;
            if (kv.Value == null || !dest.TryGetValue(kv.Key, out target) || target == null) continue;
            if (kv.Value is TorlaNorSettingField<string>) ((TorlaNorSettingField<string>)target).SettingValue = ((TorlaNorSettingField<string>)kv.Value).SettingValue;
            else if (kv.Value is TorlaNorSettingField<ushort>) ((TorlaNorSettingField<ushort>)target).SettingValue = ((TorlaNorSettingField<ushort>)kv.Value).SettingValue;
            else if (kv.Value is TorlaNorSettingField<byte>) ((TorlaNorSettingField<byte>)target).SettingValue = ((TorlaNorSettingField<byte>)kv.Value).SettingValue;
            else if (kv.Value is TorlaNorSettingField<bool>) ((TorlaNorSettingField<bool>)target).SettingValue = ((TorlaNorSettingField<bool>)kv.Value).SettingValue;
        }
    }

    #endregion
    #region grid 2 for smtp relay remote DNS
    /// <summary>
    /// Called when a grid [grid#2] needs to be populated with data, collection from session "SMTPRelayDNSList"
    /// </summary>
    protected void RadGrid2_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // Same paging scheme as RadGrid1, with each DNS string wrapped in a WebAdmin_StringWrapper
        // row.
        if (Session["SMTPRelayDNSList"] == null)
        {
            RadGrid2.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }

        List<string> list = Session["SMTPRelayDNSList"] as List<string>;

        // With 15 servers, page size 10 and page index 1: temp is 5, division is 0, and querysize
        // is 5.
        int count = list.Count;
        int pageindex = RadGrid2.CurrentPageIndex; // current page index
        int pagesize = RadGrid2.PageSize; // grid's page size
        int temp = count - pageindex * pagesize;
        int division = temp / pagesize;
        int querysize = division > 0 ? pagesize : temp;
        // the larger number of records, the more memory it will use
        //Create the list that will be used to populate the grid from the user list
        List<WebAdmin_StringWrapper> gridlist;

        // Filtering, Sorting or Grouping is enabled
        if (ShouldApplySortFilterOrGroup2())
        {
            // must create a new list to fill grid, because the grid's datasouce can't reference to the original large list, (will cause wrong set);
            gridlist = new List<WebAdmin_StringWrapper>(count);
            for (int i = 0; i < list.Count; i++)
            {
                // Each string is wrapped in a new row object, so the grid never holds the session
                // list itself.
                gridlist.Add(new WebAdmin_StringWrapper(list[i]));
            }

            // VirtualItemCount = count
            RadGrid2.VirtualItemCount = count;
            RadGrid2.AllowCustomPaging = false;
            RadGrid2.DataSource = gridlist;
        }
        else
        {
            // No Filtering, Sorting or Grouping:
            // must create a new list to fill grid, because the grid's datasouce can't reference to the session object(the large list), result will wrong;
            gridlist = new List<WebAdmin_StringWrapper>(querysize);
            int j = 0;
            // Reading starts at page index times page size and copies querysize consecutive
            // strings.
            int k = pageindex * pagesize;
            while (j < querysize)
            {
                gridlist.Add(new WebAdmin_StringWrapper(list[k]));
                j++;
                k++;
            }

            // As with RadGrid1, the total count with custom paging lets the pager span the whole
            // list while only this page is bound.
            RadGrid2.VirtualItemCount = count;
            // AllowCustomPaging = true
            RadGrid2.AllowCustomPaging = true;
            RadGrid2.DataSource = gridlist;
        }
    }

    /// <summary>
    /// Only "RebindGrid" is handled here. Insert start keeps the grid's default behaviour, with no
    /// preset values.
    /// </summary>
    protected void RadGrid2_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName == "RebindGrid")
        {
            if (Session["SMTPRelayDNSList"] == null) return;
            // Reloading drops unsaved DNS edits and clears changed2, after which SaveData uses the
            // stored entry's DNS list again.
            GetLatestSMTPRelayDNSList();
            RadGrid2.Rebind();
        }
    }
    /// <summary>
    /// If the current Grid is to be reloaded, should different code from "we are not using sorting etc"
    /// </summary>
    public bool ShouldApplySortFilterOrGroup2()
    {
        // This is true when a filter expression or any sort expression is set, which makes
        // NeedDataSource bind every DNS string.
        return RadGrid2.MasterTableView.FilterExpression != string.Empty ||
                (RadGrid2.MasterTableView.SortExpressions.Count > 0);
    }

    /// <summary>
    ///  Perform Insert command; the default edit form template is not present when performing add new operation,
    ///  instead of it, RadGrid exposes the features of <InsertItemTemplate>, just as ASP.NET 2.0 FormView.
    /// </summary>
    protected void RadGrid2_InsertCommand(object source, GridCommandEventArgs e)
    {
        // Validator group "gd2" covers the DNS insert and update forms.
        Page.Validate("gd2");
        if (!IsValid) return;
        try
        {
            List<string> list = Session["SMTPRelayDNSList"] == null ? new List<string>() : Session["SMTPRelayDNSList"] as List<string>;
            GridEditFormItem item = e.Item as GridEditFormItem;
            Hashtable values = new Hashtable();
            item.OwnerTableView.ExtractValuesFromItem(values, item);
            // The DNS value is taken as entered, without trimming, unlike host and domain names
            // elsewhere in this file.
            string dns = values["StringValue"] == null ? null : values["StringValue"].ToString();
            if (string.IsNullOrEmpty(dns)) return;
            // check exist
            bool exist = list.Exists(delegate(string s)
            {
                // Null entries are skipped, and the comparison ignores case, so "NS1" is a
                // duplicate of a stored "ns1".
                return s != null && s.Equals(dns, StringComparison.OrdinalIgnoreCase);
            });
            if (exist)
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionDnsAlreadyExist);
            }

            // update, here no need to Add & Remove 
            list.Add(dns);
            // above will not rise CollectionChanged event in config, so it can not check current grid page index
            // you few move to the next page, if not exceed
            if (RadGrid2.Items.Count == RadGrid2.PageSize)
            {
                // Moving to the next page when the current one is full lets the newly appended
                // server show after the grid rebinds.
                RadGrid2.MasterTableView.CurrentPageIndex++;
            }
            // reset            
            Session["SMTPRelayDNSList"] = list;
            // Marking the DNS list as changed makes SaveData store this working list when option 2
            // is saved.
            ViewState["changed2"] = true;
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    protected void RadGrid2_UpdateCommand(object source, GridCommandEventArgs e)
    {
        Page.Validate("gd2");
        if (!IsValid) return;
        if (Session["SMTPRelayDNSList"] == null) return;
        try
        {
            List<string> list = Session["SMTPRelayDNSList"] as List<string>;
            GridItem item = RadGrid2.EditItems[0];
            // The key is the DNS string the row was bound with, used to find the slot to replace.
            string equalhash = item.OwnerTableView.DataKeyValues[item.ItemIndex]["StringValue"].ToString();
            // IndexOf uses ordinary string equality, which is case-sensitive, unlike the duplicate
            // checks in this region, which ignore case.
            int match = list.IndexOf(equalhash);
            if (match < 0)
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionDnsNotFound);
            }

            GridEditFormItem item2 = e.Item as GridEditFormItem;
            Hashtable values = new Hashtable();
            item2.OwnerTableView.ExtractValuesFromItem(values, item2);
            string dns = values["StringValue"] == null ? null : values["StringValue"].ToString();
            // An empty value or one equal to the old string apart from case returns without
            // change. Renaming "ns1" to "NS1" leaves the list and changed2 as they were.
            if (string.IsNullOrEmpty(dns) || dns.Equals(equalhash, StringComparison.OrdinalIgnoreCase)) return;

            // check exist
            bool exist = list.Exists(delegate(string s)
            {
                // Every entry, including the one being edited, takes part in this check. The old
                // value cannot match because a case-only change has already returned above.
                return s != null && s.Equals(dns, StringComparison.OrdinalIgnoreCase);
            });
            if (exist)
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionDnsAlreadyExist);
            }

            // Replacing in place keeps the server's position in the list.
            list[match] = dns;

            // reset            
            Session["SMTPRelayDNSList"] = list;
            ViewState["changed2"] = true;
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    #endregion
    #region ajax request control
    /// <summary>
    /// Handles client calls through RadAjaxManager1 by argument: "Save" saves, "Delete1" removes
    /// selected route rows, and "Delete2" removes selected DNS rows. Other arguments, and an empty
    /// one, do nothing.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (String.IsNullOrEmpty(e.Argument)) return;
        switch (e.Argument)
        {
            case "Save":
                SaveData();
                break;
            case "Delete1":
                DeleteRouteToRemote();
                break;
            case "Delete2":
                DeleteDNS();
                break;
        }
    }
    private void SaveData()
    {
        // Only the "gu" validator group is checked, so grid form validators do not block a save.
        Page.Validate("gu");
        if (!IsValid) return;
        // Without the domain or the session relay list there is nothing to replace, so a
        // translated failure message is shown.
        if (ViewState["domain"] == null || Session["SMTPRelay"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ErrMsgUpdatedFailed + "');");
            return;
        }
        try
        {
            List<TorlaNorSettingField<Dictionary<string, object>>> list = Session["SMTPRelay"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
            string domain = this.ViewState["domain"].ToString();
            // find old dommain's index & check new domain exist
            int index = list.FindIndex(delegate(TorlaNorSettingField<Dictionary<string, object>> e)
            {
                if (e != null &&
                    (e.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>) != null &&
                    !string.IsNullOrEmpty((e.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>).EffectiveValue))
                {
                    return (e.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>).EffectiveValue.Equals(domain, StringComparison.OrdinalIgnoreCase);
                }
                return false;
            });
            if (index < 0)
            {
                throw new Exception(Resources.Translation.ExceptionSmtpRelayDomainNotFound);
            }
            // The domain is checked for duplicates only when its trimmed text changes, ignoring
            // case. Then an entry anywhere in the list with the new name blocks the save.
            if (!domain.Trim().Equals(txtdmname.Text.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                bool exist = list.Exists(delegate(TorlaNorSettingField<Dictionary<string, object>> e)
                {
                    if (e != null &&
                    (e.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>) != null &&
                    !string.IsNullOrEmpty((e.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>).EffectiveValue))
                    {
                        return (e.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>).EffectiveValue.Trim().Equals(txtdmname.Text.Trim(), StringComparison.OrdinalIgnoreCase);
                    }
                    return false;
                });
                if (exist)
                {
                    throw new Exception(Resources.Translation.ExceptionDomainAlreadyExist);
                }
            }

            TorlaNorConfigManager mngr = WebAdmin_Config.ConfigManager;
            if (mngr == null) throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            // A fresh relay entry from the manager replaces the stored one, so fields not set
            // below keep the manager's defaults.
            TorlaNorSettingField<Dictionary<string, object>> config = mngr.Settings.GetSMTPRelay();
            TorlaNorSettingField<string> dm = config.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<byte> option = config.EffectiveValue["SMTP Relay Option"] as TorlaNorSettingField<byte>;
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> routetolist = config.EffectiveValue["SMTP Relay Route To List"] as TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>;
            TorlaNorSettingField<List<string>> dnslist = config.EffectiveValue["SMTP Relay DNS List"] as TorlaNorSettingField<List<string>>;

            // The domain name is stored trimmed.
            dm.SettingValue = txtdmname.Text.Trim();
            // With option 1 only the route list is filled. The DNS list field keeps whatever the
            // fresh entry holds, and the option 2 block does the reverse.
            if (opt1.Checked)
            {
                option.SettingValue = 1;
                // The working list is used only when it exists and changed1 is true. Otherwise the
                // stored entry's route list is passed on as it is.
                if (Session["SMTPRelayRTRList"] != null && (bool)ViewState["changed1"])
                {
                    List<TorlaNorSettingField<Dictionary<string, object>>> tlist = Session["SMTPRelayRTRList"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
                    routetolist.SettingValue = tlist;
                }
                else
                {
                    // if not change: pass; 
                    // if grid rebind twice, will cause pass error value(same issue to grid 2, 2 ways to fix it;)
                    TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> routetolist1 = list[index].EffectiveValue["SMTP Relay Route To List"] as TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>;
                    // Reusing the stored entry's SettingValue passes on the route list that was
                    // saved before, without going through the grid's working copy.
                    routetolist.SettingValue = routetolist1.SettingValue;
                }
            }
            if (opt2.Checked)
            {
                option.SettingValue = 2;
                // The DNS list follows the same rule with changed2 and the DNS working list.
                if (Session["SMTPRelayDNSList"] != null && (bool)ViewState["changed2"])
                {
                    List<string> tlist = Session["SMTPRelayDNSList"] as List<string>;
                    dnslist.SettingValue = tlist;
                }
                else
                {
                    // if not change: pass; 
                    // if grid rebind twice, will cause pass error value(same issue to grid 2, 2 ways to fix it;)
                    TorlaNorSettingField<List<string>> dnslist1 = list[index].EffectiveValue["SMTP Relay DNS List"] as TorlaNorSettingField<List<string>>;
                    dnslist.SettingValue = dnslist1.SettingValue;
                }                
            }

            // The new entry takes the old one's index, so later lookups by domain in SetData and
            // the GetLatest methods find the saved values.
            list[index] = config;
            // Only a save that reaches this point asks the browser to close the editor and rebind.
            // Every failure above ends in ShowError instead.
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
    /// <summary>
    /// Removes each selected route row from the working list, matching by the row's host key. It
    /// counts the rows removed, adjusts the page, and rebinds only when at least one was removed.
    /// </summary>
    private void DeleteRouteToRemote()
    {
        if (Session["SMTPRelayRTRList"] == null) return;
        int rc = 0; // row count
        List<TorlaNorSettingField<Dictionary<string, object>>> list = Session["SMTPRelayRTRList"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            // The key comes from the grid's data keys for the selected row's index, that is, the
            // host the row was bound with.
            string equalhash = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Host"].ToString();
            int index = list.FindIndex(delegate(TorlaNorSettingField<Dictionary<string, object>> e)
            {
                if (e != null &&
                  (e.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>) != null &&
                  !string.IsNullOrEmpty((e.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>).EffectiveValue))
                {
                    // Matching trims the stored host and ignores case. Only the first match is
                    // removed for each selected row.
                    return (e.EffectiveValue["SMTP Relay Route To Remote Host"] as TorlaNorSettingField<string>).EffectiveValue.Trim().Equals(equalhash, StringComparison.OrdinalIgnoreCase);
                }
                return false;
            });
            if (index >= 0)
            {
                list.RemoveAt(index);
                rc++;
            }
        }
        if (rc > 0)
        {
            // When every row on the current page was removed, the grid steps back one page. For
            // example, deleting both rows on page index 2 shows page index 1. On the first page it
            // stays at 0.
            if (rc == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex--;
                }
                else
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
                }
            }
            Session["SMTPRelayRTRList"] = list;
            // Any removal marks the route list as changed, so the next save sends the shortened
            // list.
            ViewState["changed1"] = true;
            RadGrid1.Rebind();
        }
    }
    /// <summary>
    /// Removes each selected DNS row from the working list, counting the successful removals, and
    /// rebinds only when at least one string was removed.
    /// </summary>
    private void DeleteDNS()
    {
        if (Session["SMTPRelayDNSList"] == null) return;
        int rc = 0; // row count
        List<string> list = Session["SMTPRelayDNSList"] as List<string>;
        for (int i = 0; i < RadGrid2.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid2.SelectedItems[i];
            string stringVal = item.OwnerTableView.DataKeyValues[item.ItemIndex]["StringValue"].ToString();
            // List.Remove deletes the first entry equal to the key by ordinary, case-sensitive
            // string equality, and returns false when none matches.
            bool success = list.Remove(stringVal);
            if (success)
            {
                rc++;
            }
        }
        if (rc > 0)
        {
            // The same page step-back as for the route grid applies when all visible DNS rows were
            // deleted.
            if (rc == RadGrid2.Items.Count)
            {
                if (RadGrid2.MasterTableView.CurrentPageIndex != 0)
                {
                    RadGrid2.MasterTableView.CurrentPageIndex--;
                }
                else
                {
                    RadGrid2.MasterTableView.CurrentPageIndex = 0;
                }
            }
            Session["SMTPRelayDNSList"] = list;
            // Marking changed2 makes SaveData send the reduced DNS list.
            ViewState["changed2"] = true;
            RadGrid2.Rebind();
        }
    }
    #endregion

    #region GetLatestLists
    /// <summary>
    ///  get the latest SMTPRelayRTRList setting from session(by enbale change the view state), 
    ///  (because we store the lists' changed operation in session not in the url-domain list in session;
    ///   In case, when click save; the url-dorrect list don't effect the changes in smtpdomian list; so we update is first.)
    /// </summary>
    private void GetLatestSMTPRelayRTRList()
    {
        // The same domain lookup as SetData is used. A missing domain, relay list or matching
        // entry leaves the working list as it was.
        if (this.ViewState["domain"] == null || Session["SMTPRelay"] == null) return;
        // Errors inside are swallowed by the empty catch, so a failed reload keeps the previous
        // working list and flag.
        try
        {
            List<TorlaNorSettingField<Dictionary<string, object>>> settinglist = (Session["SMTPRelay"] as List<TorlaNorSettingField<Dictionary<string, object>>>);
            string domain = this.ViewState["domain"].ToString();
            // filter data with the smtpdomain name
            TorlaNorSettingField<Dictionary<string, object>> obj = settinglist.Find(delegate(TorlaNorSettingField<Dictionary<string, object>> e)
            {
                if (e != null &&
                    (e.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>) != null &&
                    !string.IsNullOrEmpty((e.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>).EffectiveValue))
                {
                    // After a save, the stored entry at this domain is the entry SaveData built,
                    // so the reload picks up the values just saved.
                    return (e.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>).EffectiveValue.Equals(domain, StringComparison.OrdinalIgnoreCase);
                }
                return false;
            });
            if (obj == null) return;
            // retrieve SMTPRelay domain's detail settings
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> routetolist = obj.EffectiveValue["SMTP Relay Route To List"] as TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>;
            //recreat the list
            List<TorlaNorSettingField<Dictionary<string, object>>> templist1 = new List<TorlaNorSettingField<Dictionary<string, object>>>(routetolist.EffectiveValue.Count);
            // The copy is a new list of the same route entries, so a later add or remove in the
            // grid does not change the stored entry's list.
            templist1.AddRange(routetolist.EffectiveValue);
            //updae
            Session["SMTPRelayRTRList"] = templist1;
            // special reset:
            ViewState["changed1"] = false;
        }
        catch (Exception ex)
        {
            // any kind of error, write to log file
        }
    }

    /// <summary>
    ///  get the latest SMTPRelayDNSList setting from session(by enbale change the view state)
    /// </summary>
    private void GetLatestSMTPRelayDNSList()
    {
        // Mirrors GetLatestSMTPRelayRTRList for the DNS list, copying it into a fresh working list
        // and clearing changed2.
        if (this.ViewState["domain"] == null || Session["SMTPRelay"] == null) return;
        try
        {
            List<TorlaNorSettingField<Dictionary<string, object>>> settinglist = (Session["SMTPRelay"] as List<TorlaNorSettingField<Dictionary<string, object>>>);
            string domain = this.ViewState["domain"].ToString();
            // filter data with the smtpdomain name
            TorlaNorSettingField<Dictionary<string, object>> obj = settinglist.Find(delegate(TorlaNorSettingField<Dictionary<string, object>> e)
            {
                if (e != null &&
                    (e.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>) != null &&
                    !string.IsNullOrEmpty((e.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>).EffectiveValue))
                {
                    return (e.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>).EffectiveValue.Equals(domain, StringComparison.OrdinalIgnoreCase);
                }
                return false;
            });
            if (obj == null) return;
            // retrieve SMTPRelay domain's detail settings
            TorlaNorSettingField<List<string>> dnslist = obj.EffectiveValue["SMTP Relay DNS List"] as TorlaNorSettingField<List<string>>;
            //recreat the list
            List<string> templist2 = new List<string>(dnslist.EffectiveValue.Count);
            // The strings are copied into a new list, so grid edits stay out of the stored entry
            // until SaveData assigns them.
            templist2.AddRange(dnslist.EffectiveValue);
            //updae
            Session["SMTPRelayDNSList"] = templist2;
            // special reset:
            ViewState["changed2"] = false;
        }
        catch (Exception ex)
        {
            // any kind of error, write to log file
        }
    }

    #endregion
}
