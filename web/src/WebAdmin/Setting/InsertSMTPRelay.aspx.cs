/*
 * Backs an admin page that builds one new SMTP relay entry and appends it to a relay list kept in
 * session state. Two Telerik grids edit working lists that also live in session: route-to-remote
 * entries, each a dictionary of typed setting fields, and plain DNS strings. The insert, update
 * and delete handlers change those lists, and each NeedDataSource call rebuilds the grid rows from
 * them. New entries, default form values and help descriptions come from fresh templates supplied
 * by the config manager. Saving checks the domain for duplicates, fills a relay template from the
 * domain box, the chosen option and the matching working list, and appends it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.UI.HtmlControls;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;
using RelayField = TaldaTec.TorlaNor.Config.TorlaNorSettingField<System.Collections.Generic.Dictionary<string, object>>;

public partial class WebAdmin_Setting_InsertSMTPRelay : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Session key of the relay list this page appends to on save; SaveData shows an error when
    /// nothing is stored under it.
    /// </summary>
    private const string RelayListKey = "SMTPRelay";
    /// <summary>
    /// Session key of the route-to-remote entries edited in RadGrid1 before saving.
    /// </summary>
    private const string RouteToRemoteListKey = "SMTPRelayRTRList";
    /// <summary>
    /// Session key of the DNS strings edited in RadGrid2 before saving.
    /// </summary>
    private const string DnsListKey = "SMTPRelayDNSList";

    /// <summary>
    /// Keys into a route-to-remote entry's EffectiveValue dictionary. The dictionary indexer
    /// matches exactly and throws KeyNotFoundException for an absent key, so each string must agree
    /// with the config library's key character for character, letter case included.
    /// </summary>
    private const string HostKey = "SMTP Relay Route To Remote Host";
    private const string PortKey = "SMTP Relay Route To Remote Port";
    private const string AuthTypeKey = "SMTP Relay Route To Remote Auth Type";
    private const string SmtpAccountKey = "SMTP Relay Route To Remote SMTP Auth Account";
    private const string SmtpPasswordKey = "SMTP Relay Route To Remote SMTP Auth PAssword";
    private const string UseSslKey = "SMTP Relay Route To Remote Use SSL";
    private const string SmtpIgnoreCertKey = "SMTP Relay Route To Remote SMTP Ignore Cert Error";
    private const string PopAccountKey = "SMTP Relay Route To Remote POP Auth Account";
    private const string PopPasswordKey = "SMTP Relay Route To Remote POP Auth Password";
    private const string PopServerKey = "SMTP Relay Route To Remote POP Auth Server";
    private const string PopPortKey = "SMTP Relay Route To Remote POP Auth Port";
    private const string PopUseSslKey = "SMTP Relay Route To Remote POP Auth Use SSL";
    private const string PopIgnoreCertKey = "SMTP Relay Route To Remote POP Auth Ignore Cert Error";

    /// <summary>
    /// Only the first request resets the working lists to empty ones; postbacks keep them, so grid
    /// edits survive from one request to the next.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Session[RouteToRemoteListKey] = new List<RelayField>();
            Session[DnsListKey] = new List<string>();
            TransalationTool.Transalate_Grid(RadGrid1, RadGrid2, GetCurrentCulture());
            SetDescription();
        }
    }

    /// <summary>
    /// Shows the help descriptions for the domain, option, route list and DNS list settings, read
    /// from a relay template from the config manager; with no config manager nothing is shown.
    /// </summary>
    private void SetDescription()
    {
        TorlaNorConfigManager config = WebAdmin_Config.ConfigManager;
        if (config == null)
        {
            return;
        }

        RelayField relay = config.Settings.GetSMTPRelay();
        // Each lookup uses as, so a sub-field stored with another generic type arrives as null
        // rather than throwing.
        var domain = relay.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>;
        var option = relay.EffectiveValue["SMTP Relay Option"] as TorlaNorSettingField<byte>;
        var routeToList = relay.EffectiveValue["SMTP Relay Route To List"] as TorlaNorSettingField<List<RelayField>>;
        var dnsList = relay.EffectiveValue["SMTP Relay DNS List"] as TorlaNorSettingField<List<string>>;

        sdesc1.SetDescription<string>(domain);
        sdesc2.SetDescription<byte>(option);
        sdesc3.SetDescription<List<RelayField>>(routeToList);
        sdesc4.SetDescription<List<string>>(dnsList);

        // Once the descriptions are set, the template's dictionary is emptied and its SettingValue
        // nulled, leaving the template with no contents.
        relay.EffectiveValue.Clear();
        relay.SettingValue = null;
    }

    /// <summary>
    /// Server-side save button; it takes the same path as the Save argument of the AJAX handler.
    /// </summary>
    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    /// <summary>
    /// Returns the host string of one route-to-remote entry, or null when the entry is null or its
    /// host field is not a string setting field. The host is the identity used for duplicate
    /// checks, updates and deletes in RadGrid1.
    /// </summary>
    private static string GetRouteHost(RelayField item)
    {
        if (item == null)
        {
            return null;
        }

        var host = item.EffectiveValue[HostKey] as TorlaNorSettingField<string>;
        return host == null ? null : host.EffectiveValue;
    }

    /// <summary>
    /// Flattens the thirteen typed fields of an entry into one grid row. Every field must be
    /// present with exactly the type used here: an absent key throws, and a mismatched type leaves
    /// the variable null so the EffectiveValue read below throws NullReferenceException.
    /// </summary>
    private static WebAdmin_SMTPRelayRTRField CreateRouteToRemoteRow(RelayField item)
    {
        var host = item.EffectiveValue[HostKey] as TorlaNorSettingField<string>;
        var port = item.EffectiveValue[PortKey] as TorlaNorSettingField<ushort>;
        var authType = item.EffectiveValue[AuthTypeKey] as TorlaNorSettingField<byte>;
        var smtpAccount = item.EffectiveValue[SmtpAccountKey] as TorlaNorSettingField<string>;
        var smtpPassword = item.EffectiveValue[SmtpPasswordKey] as TorlaNorSettingField<string>;
        var useSsl = item.EffectiveValue[UseSslKey] as TorlaNorSettingField<bool>;
        var smtpIgnoreCert = item.EffectiveValue[SmtpIgnoreCertKey] as TorlaNorSettingField<byte>;
        var popAccount = item.EffectiveValue[PopAccountKey] as TorlaNorSettingField<string>;
        var popPassword = item.EffectiveValue[PopPasswordKey] as TorlaNorSettingField<string>;
        var popServer = item.EffectiveValue[PopServerKey] as TorlaNorSettingField<string>;
        var popPort = item.EffectiveValue[PopPortKey] as TorlaNorSettingField<ushort>;
        var popUseSsl = item.EffectiveValue[PopUseSslKey] as TorlaNorSettingField<bool>;
        var popIgnoreCert = item.EffectiveValue[PopIgnoreCertKey] as TorlaNorSettingField<byte>;

        // Argument order differs from the key declaration order: the two ignore-certificate values
        // come last, after the POP SSL flag.
        return new WebAdmin_SMTPRelayRTRField(
            host.EffectiveValue,
            port.EffectiveValue,
            authType.EffectiveValue,
            smtpAccount.EffectiveValue,
            smtpPassword.EffectiveValue,
            useSsl.EffectiveValue,
            popAccount.EffectiveValue,
            popPassword.EffectiveValue,
            popServer.EffectiveValue,
            popPort.EffectiveValue,
            popUseSsl.EffectiveValue,
            smtpIgnoreCert.EffectiveValue,
            popIgnoreCert.EffectiveValue);
    }

    /// <summary>
    /// Builds RadGrid1's rows from the session route list. Without a filter or sort only the
    /// current page is converted and custom paging is on, with VirtualItemCount giving the pager
    /// the full count; with one, every entry is converted and the grid sorts, filters and pages the
    /// full set itself.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // No session list yields an empty grid instead of an error.
        if (Session[RouteToRemoteListKey] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_SMTPRelayRTRField>();
            return;
        }

        var list = Session[RouteToRemoteListKey] as List<RelayField>;
        int total = list.Count;
        int pageIndex = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;
        // Entries left from the current page's first index to the end. Example: 23 entries,
        // PageSize 10, page index 2 gives 23 - 20 = 3, and 3 / 10 is 0 in integer division, so
        // pageCount is 3 (entries 20 to 22); page index 1 gives 13, 13 / 10 = 1, so a full page of
        // 10.
        int remaining = total - pageIndex * pageSize;
        int pageCount = remaining / pageSize > 0 ? pageSize : remaining;

        List<WebAdmin_SMTPRelayRTRField> rows;
        if (ShouldApplySortFilterOrGroup1())
        {
            rows = new List<WebAdmin_SMTPRelayRTRField>(total);
            for (int i = 0; i < list.Count; i++)
            {
                rows.Add(CreateRouteToRemoteRow(list[i]));
            }

            // Custom paging is switched off here so the grid's own sort and filter see every entry
            // rather than one page.
            RadGrid1.VirtualItemCount = total;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = rows;
            return;
        }

        rows = new List<WebAdmin_SMTPRelayRTRField>(pageCount);
        // index starts at the page's first entry in the session list and advances together with i.
        for (int i = 0, index = pageIndex * pageSize; i < pageCount; i++, index++)
        {
            rows.Add(CreateRouteToRemoteRow(list[index]));
        }

        RadGrid1.VirtualItemCount = total;
        RadGrid1.AllowCustomPaging = true;
        RadGrid1.DataSource = rows;
    }

    /// <summary>
    /// Finds a description control by ID inside a grid item and hands it the entry's field of type
    /// T; the control must be a WebAdmin_Control_SettingDescInfo, and a field of another type is
    /// passed as null.
    /// </summary>
    private static void Describe<T>(GridItem item, string controlId, RelayField relay, string key)
    {
        var description = item.FindControl(controlId) as WebAdmin_Control_SettingDescInfo;
        description.SetDescription<T>(relay.EffectiveValue[key] as TorlaNorSettingField<T>);
    }

    /// <summary>
    /// Pairs the edit form's thirteen description controls with entry keys; sdescsub12 and
    /// sdescsub13 take the ignore-certificate fields, matching the row constructor's order rather
    /// than the key declaration order.
    /// </summary>
    private static void SetRouteToRemoteDescriptions(GridItem item, RelayField relay)
    {
        Describe<string>(item, "sdescsub1", relay, HostKey);
        Describe<ushort>(item, "sdescsub2", relay, PortKey);
        Describe<byte>(item, "sdescsub3", relay, AuthTypeKey);
        Describe<string>(item, "sdescsub4", relay, SmtpAccountKey);
        Describe<string>(item, "sdescsub5", relay, SmtpPasswordKey);
        Describe<bool>(item, "sdescsub6", relay, UseSslKey);
        Describe<string>(item, "sdescsub7", relay, PopAccountKey);
        Describe<string>(item, "sdescsub8", relay, PopPasswordKey);
        Describe<string>(item, "sdescsub9", relay, PopServerKey);
        Describe<ushort>(item, "sdescsub10", relay, PopPortKey);
        Describe<bool>(item, "sdescsub11", relay, PopUseSslKey);
        Describe<byte>(item, "sdescsub12", relay, SmtpIgnoreCertKey);
        Describe<byte>(item, "sdescsub13", relay, PopIgnoreCertKey);
    }

    /// <summary>
    /// Prepares RadGrid1's edit form. An insert form gets its defaults from a fresh route-to-remote
    /// template; an edit form restores combo selections from hidden fields and shows the panel that
    /// fits the authentication type. Both fill the description controls from a template and clear
    /// it afterwards.
    /// </summary>
    protected void RadGrid1_ItemDataBound(object sender, GridItemEventArgs e)
    {
        // Plain data rows and forms that are not in edit mode need nothing here.
        if (!(e.Item is GridEditFormItem) || !e.Item.IsInEditMode)
        {
            return;
        }

        if (e.Item.OwnerTableView.IsItemInserted)
        {
            TorlaNorConfigManager config = WebAdmin_Config.ConfigManager;
            if (config == null)
            {
                return;
            }

            RelayField relay = config.Settings.GetSMTPRelayRouteToRemote();
            var port = relay.EffectiveValue[PortKey] as TorlaNorSettingField<ushort>;
            var authType = relay.EffectiveValue[AuthTypeKey] as TorlaNorSettingField<byte>;
            var popPort = relay.EffectiveValue[PopPortKey] as TorlaNorSettingField<ushort>;
            var smtpIgnoreCert = relay.EffectiveValue[SmtpIgnoreCertKey] as TorlaNorSettingField<byte>;
            var popIgnoreCert = relay.EffectiveValue[PopIgnoreCertKey] as TorlaNorSettingField<byte>;

            var txtPort1 = e.Item.FindControl("txtport1edit") as RadNumericTextBox;
            var authTypeCombo = e.Item.FindControl("DropDownAuthTypeedit") as RadComboBox;
            var txtPort2 = e.Item.FindControl("txtport2edit") as RadNumericTextBox;
            var ignoreCert1Combo = e.Item.FindControl("DropDownIgnoreCertError1edit") as RadComboBox;
            var ignoreCert2Combo = e.Item.FindControl("DropDownIgnoreCertError2edit") as RadComboBox;

            // Any exception in this block, such as a missing control or field, is caught and
            // dropped, so the form stays filled only up to that point.
            try
            {
                txtPort1.Text = port.EffectiveValue.ToString();
                WebAdmin_Setting.LoadSMTPRTRAuthType(authTypeCombo);
                // SelectedIndex takes the stored byte directly, so the combo items loaded just
                // above must be in the order of the stored codes.
                authTypeCombo.SelectedIndex = authType.EffectiveValue;
                txtPort2.Text = popPort.EffectiveValue.ToString();
                WebAdmin_Setting.LoadIgnoreCertErrorOption(ignoreCert1Combo);
                ignoreCert1Combo.SelectedIndex = smtpIgnoreCert.EffectiveValue;
                WebAdmin_Setting.LoadIgnoreCertErrorOption(ignoreCert2Combo);
                ignoreCert2Combo.SelectedIndex = popIgnoreCert.EffectiveValue;

                SetRouteToRemoteDescriptions(e.Item, relay);

                // The template is only read for defaults and descriptions; it is emptied
                // afterwards and not kept in any list.
                relay.EffectiveValue.Clear();
                relay.SettingValue = null;
            }
            catch (Exception)
            {
            }
        }
        else
        {
            // The bound password text is also written to the value attribute so it appears in the
            // rendered input; a text box in password mode does not render its Text by itself.
            var txtPwdSmtp = e.Item.FindControl("txtpwdsmtpedit") as System.Web.UI.WebControls.TextBox;
            string smtpPassword = txtPwdSmtp.Text;
            txtPwdSmtp.Attributes["value"] = smtpPassword;
            var txtPwdPop3 = e.Item.FindControl("txtpwdpop3edit") as System.Web.UI.WebControls.TextBox;
            string pop3Password = txtPwdPop3.Text;
            txtPwdPop3.Attributes["value"] = pop3Password;

            var smtpPanel = e.Item.FindControl("smtp_panel") as HtmlGenericControl;
            var pop3Panel = e.Item.FindControl("pop3_panel") as HtmlGenericControl;
            var authTypeHidden = e.Item.FindControl("authtypeedit") as System.Web.UI.WebControls.HiddenField;
            var authTypeCombo = e.Item.FindControl("DropDownAuthTypeedit") as RadComboBox;
            var ignoreCert1Hidden = e.Item.FindControl("ignorecerterror1edit") as System.Web.UI.WebControls.HiddenField;
            var ignoreCert1Combo = e.Item.FindControl("DropDownIgnoreCertError1edit") as RadComboBox;
            var ignoreCert2Hidden = e.Item.FindControl("ignorecerterror2edit") as System.Web.UI.WebControls.HiddenField;
            var ignoreCert2Combo = e.Item.FindControl("DropDownIgnoreCertError2edit") as RadComboBox;

            try
            {
                WebAdmin_Setting.LoadSMTPRTRAuthType(authTypeCombo);
                // The hidden field carries the auth type across requests; empty means a first
                // display and defaults to 1, which shows the SMTP panel below. The value is
                // written back so the next request finds it.
                int authType = string.IsNullOrEmpty(authTypeHidden.Value) ? 1 : Convert.ToInt32(authTypeHidden.Value);
                authTypeCombo.SelectedIndex = authType;
                authTypeHidden.Value = authType.ToString();

                WebAdmin_Setting.LoadIgnoreCertErrorOption(ignoreCert1Combo);
                // Ignore-certificate choices default to index 0 when their hidden fields are
                // empty, and are written back the same way.
                int ignoreCert1 = string.IsNullOrEmpty(ignoreCert1Hidden.Value) ? 0 : Convert.ToInt32(ignoreCert1Hidden.Value);
                ignoreCert1Combo.SelectedIndex = ignoreCert1;
                ignoreCert1Hidden.Value = ignoreCert1.ToString();

                WebAdmin_Setting.LoadIgnoreCertErrorOption(ignoreCert2Combo);
                int ignoreCert2 = string.IsNullOrEmpty(ignoreCert2Hidden.Value) ? 0 : Convert.ToInt32(ignoreCert2Hidden.Value);
                ignoreCert2Combo.SelectedIndex = ignoreCert2;
                ignoreCert2Hidden.Value = ignoreCert2.ToString();

                // 0 hides both credential panels, 1 shows only the SMTP panel and 2 only the POP3
                // panel; any other value leaves the panel styles as they were.
                if (authType == 0)
                {
                    smtpPanel.Style["display"] = "none";
                    pop3Panel.Style["display"] = "none";
                }
                else if (authType == 1)
                {
                    pop3Panel.Style["display"] = "none";
                    smtpPanel.Style["display"] = "block";
                }
                else if (authType == 2)
                {
                    smtpPanel.Style["display"] = "none";
                    pop3Panel.Style["display"] = "block";
                }

                // A missing config manager ends the method here, after combos and panels are set
                // but before the descriptions are filled.
                TorlaNorConfigManager config = WebAdmin_Config.ConfigManager;
                if (config == null)
                {
                    return;
                }

                RelayField relay = config.Settings.GetSMTPRelayRouteToRemote();
                SetRouteToRemoteDescriptions(e.Item, relay);

                relay.EffectiveValue.Clear();
                relay.SettingValue = null;
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Replaces the grid's own InitInsert: the original command is cancelled and InsertItem is
    /// called with UseSSL1 and UseSSL2 set to false, so the new form's two SSL values start as
    /// false instead of empty.
    /// </summary>
    protected void RadGrid1_ItemCommand(object sender, GridCommandEventArgs e)
    {
        if (e.CommandName == "InitInsert")
        {
            e.Canceled = true;
            var defaults = new ListDictionary();
            defaults["UseSSL1"] = false;
            defaults["UseSSL2"] = false;
            e.Item.OwnerTableView.InsertItem(defaults);
        }
    }

    /// <summary>
    /// True when RadGrid1 has a filter expression or at least one sort expression; grouping is not
    /// examined. NeedDataSource uses it to choose between custom paging and handing the grid the
    /// full list.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup1()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" || RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }

    /// <summary>
    /// Copies edit-form values into the SettingValue of each field of a route-to-remote entry. A
    /// null value in the table keeps the field's current SettingValue, so columns absent from the
    /// form leave fields unchanged. Host, SMTP account and POP account are trimmed; passwords and
    /// POP server are stored as typed.
    /// </summary>
    private void ApplyRouteToRemoteValues(RelayField target, Hashtable values)
    {
        var host = target.EffectiveValue[HostKey] as TorlaNorSettingField<string>;
        var port = target.EffectiveValue[PortKey] as TorlaNorSettingField<ushort>;
        var authType = target.EffectiveValue[AuthTypeKey] as TorlaNorSettingField<byte>;
        var smtpAccount = target.EffectiveValue[SmtpAccountKey] as TorlaNorSettingField<string>;
        var smtpPassword = target.EffectiveValue[SmtpPasswordKey] as TorlaNorSettingField<string>;
        var useSsl = target.EffectiveValue[UseSslKey] as TorlaNorSettingField<bool>;
        var popAccount = target.EffectiveValue[PopAccountKey] as TorlaNorSettingField<string>;
        var popPassword = target.EffectiveValue[PopPasswordKey] as TorlaNorSettingField<string>;
        var popServer = target.EffectiveValue[PopServerKey] as TorlaNorSettingField<string>;
        var popPort = target.EffectiveValue[PopPortKey] as TorlaNorSettingField<ushort>;
        var popUseSsl = target.EffectiveValue[PopUseSslKey] as TorlaNorSettingField<bool>;
        var smtpIgnoreCert = target.EffectiveValue[SmtpIgnoreCertKey] as TorlaNorSettingField<byte>;
        var popIgnoreCert = target.EffectiveValue[PopIgnoreCertKey] as TorlaNorSettingField<byte>;

        host.SettingValue = values["Host"] == null ? host.SettingValue : values["Host"].ToString().Trim();
        // Convert.ToUInt16 throws for text that is not a number or lies outside 0 to 65535, such
        // as 70000; the calling handlers catch it and show its message.
        port.SettingValue = values["Port1"] == null ? port.SettingValue : Convert.ToUInt16(values["Port1"].ToString());
        // Auth type and both ignore-certificate choices come from the page-level hidden inputs,
        // not from the values table or the grid item's own hidden fields; an empty input keeps the
        // current value.
        authType.SettingValue = string.IsNullOrEmpty(authtypeedit.Value) ? authType.SettingValue : Convert.ToByte(authtypeedit.Value);
        smtpAccount.SettingValue = values["UsernameSMTP"] == null ? smtpAccount.SettingValue : values["UsernameSMTP"].ToString().Trim();
        smtpPassword.SettingValue = values["PasswordSMTP"] == null ? smtpPassword.SettingValue : values["PasswordSMTP"].ToString();
        useSsl.SettingValue = values["UseSSL1"] == null ? useSsl.SettingValue : Convert.ToBoolean(values["UseSSL1"].ToString());
        popAccount.SettingValue = values["UsernamePOP3"] == null ? popAccount.SettingValue : values["UsernamePOP3"].ToString().Trim();
        popPassword.SettingValue = values["PasswordPOP3"] == null ? popPassword.SettingValue : values["PasswordPOP3"].ToString();
        popServer.SettingValue = values["Server"] == null ? popServer.SettingValue : values["Server"].ToString();
        popPort.SettingValue = values["Port2"] == null ? popPort.SettingValue : Convert.ToUInt16(values["Port2"].ToString());
        popUseSsl.SettingValue = values["UseSSL2"] == null ? popUseSsl.SettingValue : Convert.ToBoolean(values["UseSSL2"].ToString());
        smtpIgnoreCert.SettingValue = string.IsNullOrEmpty(ignorecerterror1edit.Value) ? smtpIgnoreCert.SettingValue : Convert.ToByte(ignorecerterror1edit.Value);
        popIgnoreCert.SettingValue = string.IsNullOrEmpty(ignorecerterror2edit.Value) ? popIgnoreCert.SettingValue : Convert.ToByte(ignorecerterror2edit.Value);
    }

    /// <summary>
    /// Queues a client-side ShowError call in the AJAX response; the message passes through
    /// WebAdmin_Utility.FormatMessage before being placed inside the script's double-quoted
    /// argument.
    /// </summary>
    private void ShowError(string message)
    {
        RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(message)));
    }

    /// <summary>
    /// Adds a route-to-remote entry built from the insert form to the session list. Validation
    /// group gd1 must pass, an empty host adds nothing, and a host already present is rejected with
    /// the form kept open.
    /// </summary>
    protected void RadGrid1_InsertCommand(object source, GridCommandEventArgs e)
    {
        Validate("gd1");
        if (!IsValid)
        {
            return;
        }

        try
        {
            // A missing session list is replaced by a new one, which is stored back at the end.
            List<RelayField> list = Session[RouteToRemoteListKey] == null
                ? new List<RelayField>()
                : Session[RouteToRemoteListKey] as List<RelayField>;

            var editItem = e.Item as GridEditFormItem;
            var values = new Hashtable();
            editItem.OwnerTableView.ExtractValuesFromItem(values, editItem);

            string ip = values["Host"] == null ? null : values["Host"].ToString();
            // An empty host returns without adding anything and without an error.
            if (string.IsNullOrEmpty(ip))
            {
                return;
            }

            // Hosts are compared trimmed on both sides and ignoring case, so " Relay1 " counts as
            // a duplicate of "relay1".
            if (list.Exists(obj =>
            {
                string host = GetRouteHost(obj);
                return !string.IsNullOrEmpty(host) && host.Trim().Equals(ip.Trim(), StringComparison.OrdinalIgnoreCase);
            }))
            {
                // e.Canceled keeps the insert form open; the throw jumps to the catch below, which
                // shows the message.
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionHostNameIpAddressAlreadyExist);
            }

            TorlaNorConfigManager config = WebAdmin_Config.ConfigManager;
            if (config == null)
            {
                throw new Exception(Resources.Translation.ExceptionConfigureNotFound);
            }

            // Each insert starts from a fresh template, so fields the form does not supply keep
            // the template's values.
            RelayField relay = config.Settings.GetSMTPRelayRouteToRemote();
            ApplyRouteToRemoteValues(relay, values);
            list.Add(relay);

            // When the shown page is already full, for example 10 rows with PageSize 10, the grid
            // moves to the next page index.
            if (RadGrid1.Items.Count == RadGrid1.PageSize)
            {
                RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
            }

            Session[RouteToRemoteListKey] = list;
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
    }

    /// <summary>
    /// Rewrites the edited route-to-remote entry in place. The original host comes from the grid's
    /// data key for the edited item and locates the entry; a changed host must not match another
    /// entry.
    /// </summary>
    protected void RadGrid1_UpdateCommand(object source, GridCommandEventArgs e)
    {
        Validate("gd1");
        if (!IsValid)
        {
            return;
        }

        if (Session[RouteToRemoteListKey] == null)
        {
            return;
        }

        try
        {
            var list = Session[RouteToRemoteListKey] as List<RelayField>;
            // Only the first edit item is considered, and the grid's data keys must include Host.
            GridItem editedItem = RadGrid1.EditItems[0];
            string val = editedItem.OwnerTableView.DataKeyValues[editedItem.ItemIndex]["Host"].ToString();

            int index = list.FindIndex(obj =>
            {
                string host = GetRouteHost(obj);
                // This lookup compares the stored host untrimmed with the key, ignoring case.
                return !string.IsNullOrEmpty(host) && host.Equals(val, StringComparison.OrdinalIgnoreCase);
            });
            if (index < 0)
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionHostNameIpAddressNotFound);
            }

            var editItem = e.Item as GridEditFormItem;
            var values = new Hashtable();
            editItem.OwnerTableView.ExtractValuesFromItem(values, editItem);

            string ip = values["Host"] == null ? null : values["Host"].ToString();
            if (string.IsNullOrEmpty(ip))
            {
                return;
            }

            // The duplicate check runs only when the host changed beyond letter case; renaming
            // relay1 to RELAY1 skips it.
            if (!val.Equals(ip, StringComparison.OrdinalIgnoreCase) && list.Exists(obj =>
            {
                string host = GetRouteHost(obj);
                return !string.IsNullOrEmpty(host) && host.Trim().Equals(ip, StringComparison.OrdinalIgnoreCase);
            }))
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionHostNameIpAddressAlreadyExist);
            }

            // The entry object inside the session list is modified directly, so the list is not
            // stored again.
            ApplyRouteToRemoteValues(list[index], values);
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
    }

    /// <summary>
    /// Same paging scheme as RadGrid1_NeedDataSource, applied to the DNS strings, each wrapped in a
    /// WebAdmin_StringWrapper row.
    /// </summary>
    protected void RadGrid2_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (Session[DnsListKey] == null)
        {
            RadGrid2.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }

        var list = Session[DnsListKey] as List<string>;
        int total = list.Count;
        int pageIndex = RadGrid2.CurrentPageIndex;
        int pageSize = RadGrid2.PageSize;
        int remaining = total - pageIndex * pageSize;
        // Example: 12 strings, PageSize 10, page index 1 leaves 2, and 2 / 10 is 0, so two rows
        // are built from indexes 10 and 11.
        int pageCount = remaining / pageSize > 0 ? pageSize : remaining;

        List<WebAdmin_StringWrapper> rows;
        if (ShouldApplySortFilterOrGroup2())
        {
            rows = new List<WebAdmin_StringWrapper>(total);
            for (int i = 0; i < list.Count; i++)
            {
                rows.Add(new WebAdmin_StringWrapper(list[i]));
            }

            RadGrid2.VirtualItemCount = total;
            RadGrid2.AllowCustomPaging = false;
            RadGrid2.DataSource = rows;
            return;
        }

        rows = new List<WebAdmin_StringWrapper>(pageCount);
        for (int i = 0, index = pageIndex * pageSize; i < pageCount; i++, index++)
        {
            rows.Add(new WebAdmin_StringWrapper(list[index]));
        }

        RadGrid2.VirtualItemCount = total;
        RadGrid2.AllowCustomPaging = true;
        RadGrid2.DataSource = rows;
    }

    /// <summary>
    /// Same test as ShouldApplySortFilterOrGroup1, applied to RadGrid2: a filter expression or any
    /// sort expression.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup2()
    {
        return RadGrid2.MasterTableView.FilterExpression != "" || RadGrid2.MasterTableView.SortExpressions.Count > 0;
    }

    /// <summary>
    /// Adds one DNS string to the session list after validation group gd2 passes; the value is
    /// stored untrimmed, and one equal to an existing string ignoring case is rejected with the
    /// form kept open.
    /// </summary>
    protected void RadGrid2_InsertCommand(object source, GridCommandEventArgs e)
    {
        Validate("gd2");
        if (!IsValid)
        {
            return;
        }

        try
        {
            List<string> list = Session[DnsListKey] == null
                ? new List<string>()
                : Session[DnsListKey] as List<string>;

            var editItem = e.Item as GridEditFormItem;
            var values = new Hashtable();
            editItem.OwnerTableView.ExtractValuesFromItem(values, editItem);

            string dns = values["StringValue"] == null ? null : values["StringValue"].ToString();
            if (string.IsNullOrEmpty(dns))
            {
                return;
            }

            if (list.Exists(s => s != null && s.Equals(dns, StringComparison.OrdinalIgnoreCase)))
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionDnsAlreadyExist);
            }

            list.Add(dns);

            // Advances the page when the shown page is full, as for RadGrid1.
            if (RadGrid2.Items.Count == RadGrid2.PageSize)
            {
                RadGrid2.MasterTableView.CurrentPageIndex = RadGrid2.MasterTableView.CurrentPageIndex + 1;
            }

            Session[DnsListKey] = list;
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
    }

    /// <summary>
    /// Replaces the edited DNS string. The old value from the grid's data key is found with
    /// List.IndexOf, which matches exactly and with case, while the new value is compared with
    /// others ignoring case.
    /// </summary>
    protected void RadGrid2_UpdateCommand(object source, GridCommandEventArgs e)
    {
        Validate("gd2");
        if (!IsValid)
        {
            return;
        }

        if (Session[DnsListKey] == null)
        {
            return;
        }

        try
        {
            var list = Session[DnsListKey] as List<string>;
            GridItem editedItem = RadGrid2.EditItems[0];
            string oldValue = editedItem.OwnerTableView.DataKeyValues[editedItem.ItemIndex]["StringValue"].ToString();

            int index = list.IndexOf(oldValue);
            if (index < 0)
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionDnsNotFound);
            }

            var editItem = e.Item as GridEditFormItem;
            var values = new Hashtable();
            editItem.OwnerTableView.ExtractValuesFromItem(values, editItem);

            string dns = values["StringValue"] == null ? null : values["StringValue"].ToString();
            // A new value equal to the old one ignoring case ends the update with no change, so
            // editing dns1 to DNS1 is discarded.
            if (string.IsNullOrEmpty(dns) || dns.Equals(oldValue, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // The edited string is still in the list here, but it cannot match, because the new
            // value already differs from it ignoring case.
            if (list.Exists(s => s != null && s.Equals(dns, StringComparison.OrdinalIgnoreCase)))
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionDnsAlreadyExist);
            }

            // The string is replaced at the same position, so the list keeps its order.
            list[index] = dns;
            Session[DnsListKey] = list;
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
    }

    /// <summary>
    /// Handles commands sent from client script through the AJAX manager; an empty or unknown
    /// argument does nothing.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        switch (e.Argument)
        {
            // Clear empties both working lists in place, then returns both grids to the first page
            // and rebinds them.
            case "Clear":
                (Session[RouteToRemoteListKey] as List<RelayField>).Clear();
                (Session[DnsListKey] as List<string>).Clear();
                RadGrid1.MasterTableView.CurrentPageIndex = 0;
                RadGrid2.MasterTableView.CurrentPageIndex = 0;
                RadGrid1.Rebind();
                RadGrid2.Rebind();
                break;
            case "Save":
                SaveData();
                break;
            // Delete1 and Delete2 remove the selected rows of RadGrid1 and RadGrid2.
            case "Delete1":
                DeleteRouteToRemote();
                break;
            case "Delete2":
                DeleteDNS();
                break;
        }
    }

    /// <summary>
    /// Builds the new relay from the page and appends it to the session relay list. Validation
    /// group gu must pass, the relay list must exist in session and the domain must not already be
    /// used; each failure shows a message through ShowError.
    /// </summary>
    private void SaveData()
    {
        Validate("gu");
        if (!IsValid)
        {
            return;
        }

        try
        {
            if (Session[RelayListKey] == null)
            {
                throw new Exception(Resources.Translation.ErrMsgSvrAddedFailed);
            }

            var relays = Session[RelayListKey] as List<RelayField>;
            // Existing domains are compared trimmed and ignoring case; null entries and entries
            // with no domain never count as matches.
            if (relays.Exists(item =>
            {
                if (item != null)
                {
                    var existingDomain = item.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>;
                    if (existingDomain != null && !string.IsNullOrEmpty(existingDomain.EffectiveValue))
                    {
                        return existingDomain.EffectiveValue.Trim().Equals(txtdmname.Text.Trim(), StringComparison.OrdinalIgnoreCase);
                    }
                }
                return false;
            }))
            {
                throw new Exception(Resources.Translation.ExceptionDomainAlreadyExist);
            }

            TorlaNorConfigManager config = WebAdmin_Config.ConfigManager;
            if (config == null)
            {
                throw new Exception(Resources.Translation.ExceptionConfigureNotFound);
            }

            // The new relay is a fresh template from the config manager; domain, option and a
            // working list are written into its SettingValues.
            RelayField relay = config.Settings.GetSMTPRelay();
            var domain = relay.EffectiveValue["SMTP Relay Domain"] as TorlaNorSettingField<string>;
            var option = relay.EffectiveValue["SMTP Relay Option"] as TorlaNorSettingField<byte>;
            var routeToList = relay.EffectiveValue["SMTP Relay Route To List"] as TorlaNorSettingField<List<RelayField>>;
            var dnsList = relay.EffectiveValue["SMTP Relay DNS List"] as TorlaNorSettingField<List<string>>;

            domain.SettingValue = txtdmname.Text.Trim();

            // opt1 selects option 1 with the route-to-remote list and opt2 option 2 with the DNS
            // list. The checks are separate: if both were checked, option ends as 2 with both
            // lists set; if neither, option keeps the template's value and no list is set.
            if (opt1.Checked)
            {
                option.SettingValue = 1;
                if (Session[RouteToRemoteListKey] != null)
                {
                    routeToList.SettingValue = Session[RouteToRemoteListKey] as List<RelayField>;
                }
            }

            if (opt2.Checked)
            {
                option.SettingValue = 2;
                if (Session[DnsListKey] != null)
                {
                    dnsList.SettingValue = Session[DnsListKey] as List<string>;
                }
            }

            // The session entry is reassigned after the add; the client script then runs
            // CloseAndRebind with navigateToInserted.
            relays.Add(relay);
            Session[RelayListKey] = relays;
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
    }

    /// <summary>
    /// Removes each route-to-remote entry whose host matches a selected RadGrid1 row's Host key,
    /// trimmed and ignoring case; only the first match per selected row is removed.
    /// </summary>
    private void DeleteRouteToRemote()
    {
        if (Session[RouteToRemoteListKey] == null)
        {
            return;
        }

        int removed = 0;
        var list = Session[RouteToRemoteListKey] as List<RelayField>;

        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem selected = RadGrid1.SelectedItems[i];
            string ip = selected.OwnerTableView.DataKeyValues[selected.ItemIndex]["Host"].ToString();
            int index = list.FindIndex(item =>
            {
                string host = GetRouteHost(item);
                return !string.IsNullOrEmpty(host) && host.Trim().Equals(ip, StringComparison.OrdinalIgnoreCase);
            });
            if (index >= 0)
            {
                list.RemoveAt(index);
                removed++;
            }
        }

        if (removed > 0)
        {
            // If every row on the shown page was removed the page is now empty, so the grid steps
            // back one page; page index 2 with three rows all deleted goes to index 1, and page 0
            // stays at 0.
            if (removed == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex - 1;
                }
                else
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
                }
            }

            Session[RouteToRemoteListKey] = list;
            RadGrid1.Rebind();
        }
    }

    /// <summary>
    /// Removes the DNS strings of the selected RadGrid2 rows; List.Remove drops the first exact,
    /// case-sensitive match, and strings not found are not counted.
    /// </summary>
    private void DeleteDNS()
    {
        if (Session[DnsListKey] == null)
        {
            return;
        }

        int removed = 0;
        var list = Session[DnsListKey] as List<string>;

        for (int i = 0; i < RadGrid2.SelectedItems.Count; i++)
        {
            GridItem selected = RadGrid2.SelectedItems[i];
            if (list.Remove(selected.OwnerTableView.DataKeyValues[selected.ItemIndex]["StringValue"].ToString()))
            {
                removed++;
            }
        }

        if (removed > 0)
        {
            // Same step back as in DeleteRouteToRemote when the shown page has been emptied.
            if (removed == RadGrid2.Items.Count)
            {
                if (RadGrid2.MasterTableView.CurrentPageIndex != 0)
                {
                    RadGrid2.MasterTableView.CurrentPageIndex = RadGrid2.MasterTableView.CurrentPageIndex - 1;
                }
                else
                {
                    RadGrid2.MasterTableView.CurrentPageIndex = 0;
                }
            }

            Session[DnsListKey] = list;
            RadGrid2.Rebind();
        }
    }
}
