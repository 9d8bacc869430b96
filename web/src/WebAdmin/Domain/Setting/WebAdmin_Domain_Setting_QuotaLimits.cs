/*
 * Server-side code for the quota limits page, built as overrides of DomainPageBase.
 * RenderInitCalled pairs the Domains columns with page controls and hands the load queries to
 * InitializeControls, and it can reset values through ManageResetSettings. RenderSettingSave
 * writes the form values into the Domains row of the domain that owns the query-string mailbox.
 * RenderCommonSave writes each of the ten values with its lock flags into the RemoteSettings rows
 * of the session's selected domain, inside one transaction. The load overrides set tooltip texts
 * and hide the AddLock items, while the two event methods echo a client argument as a script
 * block.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Security.Cryptography;
using System.Web.UI;
using Telerik.Web.UI;
using SyberioDataAccess;
using SyberioEncryptLib;
using SyberioConfiguration;
using SyberioDataHelper;
using SyberioInfoLib;

public partial class WebAdmin_Domain_Setting_QuotaLimits : DomainPageBase
{

    # region " - public sub procedures - "

    /// <summary>
    /// Saves to the Domains table. The target row is found by the mailbox in the query string, so a
    /// MailboxID that matches no mailbox updates no rows.
    /// </summary>
    protected override void RenderSettingSave() 
    {
        // --- execute command
        string commandText = "UPDATE Domains SET DomainMaxMailBox = @DomainMaxMailBox, DomainWarningSize = @DomainWarningSize, "
                           + "DomainMaxInEmailPerHr = @DomainMaxInEmailPerHr, DomainMaxOutEmailPerHr = @DomainMaxOutEmailPerHr, "
                           + "IEEMaxSize = @IEEMaxSize, IIEMaxSize = @IIEMaxSize, OEEMaxSize = @OEEMaxSize, OIEMaxSize = @OIEMaxSize, "
                           + "SMTPQueueSize = @SMTPQueueSize, SMTPQueueCount = @SMTPQueueCount, LimitAction = @LimitAction "
                           + "WHERE DomainID IN (SELECT DomainID FROM Mailboxes WHERE MailboxID = @DataMailboxID)";

        SqlDatabase database = new SqlDatabase(SyberioConfig.DataConnection);

        SqlCommand command = database.CreateSqlCommand(commandText);
        // The raw query-string text is passed as an Int32 parameter.
        database.AddInParameter(command, "@DataMailboxID", DbType.Int32,      Request.QueryString["MailboxID"]);

        database.AddInParameter(command, "@DomainMaxMailBox",    DbType.Decimal, txtmboxsize.Value);
        database.AddInParameter(command, "@DomainWarningSize",   DbType.Decimal, txtwarnth.Value);
        // Column names pair direction with origin: txtincint maps to IIEMaxSize, txtincext to
        // IEEMaxSize, txtoutint to OIEMaxSize and txtoutext to OEEMaxSize, the same pairing
        // RenderInitCalled uses.
        database.AddInParameter(command, "@IIEMaxSize",          DbType.Decimal, txtincint.Value);
        database.AddInParameter(command, "@IEEMaxSize",          DbType.Decimal, txtincext.Value);
        database.AddInParameter(command, "@OIEMaxSize",          DbType.Decimal, txtoutint.Value);
        database.AddInParameter(command, "@OEEMaxSize",          DbType.Decimal, txtoutext.Value);
        database.AddInParameter(command, "@SMTPQueueSize",       DbType.Decimal, txtdmsmtpqsize.Value);
        database.AddInParameter(command, "@SMTPQueueCount",      DbType.UInt32, txtdmsmtpqcount.Value);
        // The hourly limits have no control on the page and are set to 0 on every save.
        database.AddInParameter(command, "@DomainMaxInEmailPerHr", DbType.Decimal, 0);
        database.AddInParameter(command, "@DomainMaxOutEmailPerHr", DbType.Decimal, 0);
        // Convert.ToByte throws a FormatException for an empty or non-numeric selection and an
        // OverflowException above 255.
        database.AddInParameter(command, "@LimitAction", DbType.Byte, Convert.ToByte(DropDownLimitsAction.SelectedValue));
        database.ExecuteNonQuery(command);
    }

    /*******************************************************/

    protected override void RenderCommonSave() 
    {
        // valueN is "1" when info N's AddLock item is checked. These items are hidden by
        // RenderCommonLoad but still read here.
        string value1 = sinfo1.ToolbarItems.FindItemByValue("AddLock").Checked ? "1" : "0";
        string value2 = sinfo2.ToolbarItems.FindItemByValue("AddLock").Checked ? "1" : "0";
        string value3 = sinfo3.ToolbarItems.FindItemByValue("AddLock").Checked ? "1" : "0";
        string value4 = sinfo4.ToolbarItems.FindItemByValue("AddLock").Checked ? "1" : "0";
        string value5 = sinfo5.ToolbarItems.FindItemByValue("AddLock").Checked ? "1" : "0";
        string value6 = sinfo6.ToolbarItems.FindItemByValue("AddLock").Checked ? "1" : "0";
        string value7 = sinfo7.ToolbarItems.FindItemByValue("AddLock").Checked ? "1" : "0";
        string value8 = sinfo8.ToolbarItems.FindItemByValue("AddLock").Checked ? "1" : "0";
        string value9 = sinfo9.ToolbarItems.FindItemByValue("AddLock").Checked ? "1" : "0";
        string value10 = sinfo10.ToolbarItems.FindItemByValue("AddLock").Checked ? "1" : "0";

        // lockN is "1" when info N's Lock item is checked.
        string lock1 = sinfo1.ToolbarItems.FindItemByValue("Lock").Checked ? "1" : "0";
        string lock2 = sinfo2.ToolbarItems.FindItemByValue("Lock").Checked ? "1" : "0";
        string lock3 = sinfo3.ToolbarItems.FindItemByValue("Lock").Checked ? "1" : "0";
        string lock4 = sinfo4.ToolbarItems.FindItemByValue("Lock").Checked ? "1" : "0";
        string lock5 = sinfo5.ToolbarItems.FindItemByValue("Lock").Checked ? "1" : "0";
        string lock6 = sinfo6.ToolbarItems.FindItemByValue("Lock").Checked ? "1" : "0";
        string lock7 = sinfo7.ToolbarItems.FindItemByValue("Lock").Checked ? "1" : "0";
        string lock8 = sinfo8.ToolbarItems.FindItemByValue("Lock").Checked ? "1" : "0";
        string lock9 = sinfo9.ToolbarItems.FindItemByValue("Lock").Checked ? "1" : "0";
        string lock10 = sinfo10.ToolbarItems.FindItemByValue("Lock").Checked ? "1" : "0";

        // Each info gives the Name of the RemoteSettings row it stands for; info N pairs with box
        // N, and info 10 pairs with the combo box.
        string target1 = sinfo1.RadTooltipTargetControlID;
        string target2 = sinfo2.RadTooltipTargetControlID;
        string target3 = sinfo3.RadTooltipTargetControlID;
        string target4 = sinfo4.RadTooltipTargetControlID;
        string target5 = sinfo5.RadTooltipTargetControlID;
        string target6 = sinfo6.RadTooltipTargetControlID;
        string target7 = sinfo7.RadTooltipTargetControlID;
        string target8 = sinfo8.RadTooltipTargetControlID;
        string target9 = sinfo9.RadTooltipTargetControlID;
        string target10 = sinfo10.RadTooltipTargetControlID;

        // --- batch update command
        SqlDatabase database = new SqlDatabase(SyberioConfig.DataConnection);
        // All twenty updates below run in this transaction and are committed together at the end.
        database.BeginTransaction();

        string commandText = "UPDATE RemoteSettings SET Value = @Value1, Locked = @Lock_Value, RemoteSettingComment = @RemoteSettingComment "
                           + "WHERE DomainID = @DomainID AND Name = @Name1";

        SqlCommand command = database.CreateSqlCommand(commandText);

        // Throws if the session has no LoginUser entry.
        database.AddInParameter(command, "@RemoteSettingComment", DbType.String, HttpContext.Current.Session["LoginUser"].ToString());
        database.AddInParameter(command, "@DomainID", DbType.Int32, Session["SelectedDomainID"]);
        database.AddInParameter(command, "@Value1", DbType.String, txtmboxsize.Value);
        database.AddInParameter(command, "@Lock_Value", DbType.Byte, value1);
        database.AddInParameter(command, "@Name1", DbType.String, target1);
        // The first run adds the parameters, and each later block reuses the same command,
        // changing only the value, the flag and the row name.
        database.ExecuteNonQuery(command);

        command.Parameters["@Value1"].Value = txtwarnth.Value;
        command.Parameters["@Lock_Value"].Value = value2;
        command.Parameters["@Name1"].Value = target2;
        database.ExecuteNonQuery(command);

        command.Parameters["@Value1"].Value = txtincint.Value;
        command.Parameters["@Lock_Value"].Value = value3;
        command.Parameters["@Name1"].Value = target3;
        database.ExecuteNonQuery(command);

        command.Parameters["@Value1"].Value = txtincext.Value;
        command.Parameters["@Lock_Value"].Value = value4;
        command.Parameters["@Name1"].Value = target4;
        database.ExecuteNonQuery(command);

        command.Parameters["@Value1"].Value = txtoutint.Value;
        command.Parameters["@Lock_Value"].Value = value5;
        command.Parameters["@Name1"].Value = target5;
        database.ExecuteNonQuery(command);

        command.Parameters["@Value1"].Value = txtoutext.Value;
        command.Parameters["@Lock_Value"].Value = value6;
        command.Parameters["@Name1"].Value = target6;
        database.ExecuteNonQuery(command);

        command.Parameters["@Value1"].Value = txtdmmboxsize.Value;
        command.Parameters["@Lock_Value"].Value = value7;
        command.Parameters["@Name1"].Value = target7;
        database.ExecuteNonQuery(command);

        command.Parameters["@Value1"].Value = txtdmsmtpqsize.Value;
        command.Parameters["@Lock_Value"].Value = value8;
        command.Parameters["@Name1"].Value = target8;
        database.ExecuteNonQuery(command);

        command.Parameters["@Value1"].Value = txtdmsmtpqcount.Value;
        command.Parameters["@Lock_Value"].Value = value9;
        command.Parameters["@Name1"].Value = target9;
        database.ExecuteNonQuery(command);

        // SelectedItem is null when nothing is selected, so this line then throws.
        command.Parameters["@Value1"].Value = DropDownLimitsAction.SelectedItem.Value;
        command.Parameters["@Lock_Value"].Value = value10;
        command.Parameters["@Name1"].Value = target10;
        database.ExecuteNonQuery(command);

        /*******************************************************/

        commandText = "UPDATE RemoteSettings SET Lock = @Lock_Value, RemoteSettingComment = @RemoteSettingComment "
                    + "WHERE DomainID = @DomainID AND Name = @Name1";

        // A second command with its own parameters writes lockN into the same ten named rows, in
        // the same order.
        command = database.CreateSqlCommand(commandText);
        database.AddInParameter(command, "@RemoteSettingComment", DbType.String, HttpContext.Current.Session["LoginUser"].ToString());
        database.AddInParameter(command, "@DomainID", DbType.Int32, Session["SelectedDomainID"]);

        database.AddInParameter(command, "@Lock_Value", DbType.Byte, lock1);
        database.AddInParameter(command, "@Name1", DbType.String, target1);
        database.ExecuteNonQuery(command);

        command.Parameters["@Lock_Value"].Value = lock2;
        command.Parameters["@Name1"].Value = target2;
        database.ExecuteNonQuery(command);

        command.Parameters["@Lock_Value"].Value = lock3;
        command.Parameters["@Name1"].Value = target3;
        database.ExecuteNonQuery(command);

        command.Parameters["@Lock_Value"].Value = lock4;
        command.Parameters["@Name1"].Value = target4;
        database.ExecuteNonQuery(command);

        command.Parameters["@Lock_Value"].Value = lock5;
        command.Parameters["@Name1"].Value = target5;
        database.ExecuteNonQuery(command);

        command.Parameters["@Lock_Value"].Value = lock6;
        command.Parameters["@Name1"].Value = target6;
        database.ExecuteNonQuery(command);

        command.Parameters["@Lock_Value"].Value = lock7;
        command.Parameters["@Name1"].Value = target7;
        database.ExecuteNonQuery(command);

        command.Parameters["@Lock_Value"].Value = lock8;
        command.Parameters["@Name1"].Value = target8;
        database.ExecuteNonQuery(command);

        command.Parameters["@Lock_Value"].Value = lock9;
        command.Parameters["@Name1"].Value = target9;
        database.ExecuteNonQuery(command);

        command.Parameters["@Lock_Value"].Value = lock10;
        command.Parameters["@Name1"].Value = target10;
        database.ExecuteNonQuery(command);

        // --- commit transaction
        database.CommitTransaction();
    }

    /*******************************************************/

    protected override void RenderSettingLoad()
    {
        // Alternate texts come from the page's local resources; a missing key gives an empty
        // string.
        im1.AlternateText  = Convert.ToString(GetLocalResourceObject("IncomingMailboxQuotaToolTip"));
        im2.AlternateText  = Convert.ToString(GetLocalResourceObject("WarningThresholdQuotaToolTip"));
        im3.AlternateText  = Convert.ToString(GetLocalResourceObject("IncomingInternalEmailSizeToolTip"));
        im4.AlternateText  = Convert.ToString(GetLocalResourceObject("IncomingExternalEmailSizeToolTip"));
        im5.AlternateText  = Convert.ToString(GetLocalResourceObject("OutgoingInternalEmailSizeToolTip"));
        im6.AlternateText  = Convert.ToString(GetLocalResourceObject("OutgoingExternalEmailSizeToolTip"));
        im7.AlternateText  = Convert.ToString(GetLocalResourceObject("DomainMailboxSizeToolTip"));
        im8.AlternateText  = Convert.ToString(GetLocalResourceObject("QueueDomainSMTPSizeToolTip"));
        im9.AlternateText  = Convert.ToString(GetLocalResourceObject("QueueDomainSMTPCountToolTip"));
        im10.AlternateText = Convert.ToString(GetLocalResourceObject("DomainLimitActionToolTip"));
    }

    /*******************************************************/

    protected override void RenderCommonLoad()
    {
            // Every info's toolbar must contain an AddLock item, because FindItemByValue gives
            // null otherwise and setting Visible then throws.
            sinfo1.ToolbarItems.FindItemByValue("AddLock").Visible = false;
            sinfo2.ToolbarItems.FindItemByValue("AddLock").Visible = false;
            sinfo3.ToolbarItems.FindItemByValue("AddLock").Visible = false;
            sinfo4.ToolbarItems.FindItemByValue("AddLock").Visible = false;
            sinfo5.ToolbarItems.FindItemByValue("AddLock").Visible = false;
            sinfo6.ToolbarItems.FindItemByValue("AddLock").Visible = false;
            sinfo7.ToolbarItems.FindItemByValue("AddLock").Visible = false;
            sinfo8.ToolbarItems.FindItemByValue("AddLock").Visible = false;
            sinfo9.ToolbarItems.FindItemByValue("AddLock").Visible = false;
            sinfo10.ToolbarItems.FindItemByValue("AddLock").Visible = false;
    }

    /*******************************************************/

    const string rsColumn  = "r.RemoteSettingID, r.Locked, r.Value, r.RemoteSettingComment, r.RemoteSettingLastModified, s.Lock";
    /// <summary>
    /// Left-joins RemoteSettings to Settings by setting name, so a remote setting with no Settings
    /// row still appears with a null s.Lock.
    /// </summary>
    string rsTable   = "SELECT " + rsColumn + " FROM RemoteSettings r LEFT JOIN Settings s ON r.Name = s.Name"; 
    /// <summary>
    /// Placeholders {0} name, {1} reference and {2} domain. The text ends open at "s.AccountType =
    /// ", so an account type must follow it before rsFilter2.
    /// </summary>
    string rsFilter1 = "WHERE r.Name = '{0}' AND r.ReferenceID = {1} AND r.DomainID = {2} "
                     + "AND s.SvrID = " + ConfVars.AssignedPRIMARYSVR + " AND s.AccountType = ";
    /// <summary>
    /// Limits the matched Settings rows to the domain group.
    /// </summary>
    string rsFilter2 = "AND s.GroupID = " + (int)SettingGroup.Domain;
    string uParams   = "@DataMailboxID";

    /*******************************************************/

    protected override void RenderInitCalled(bool loadSettings, bool resetSettings)
	{
	    // Index i of dFields pairs with index i of boxes; only indexes 0 to 10 are filled.
	    string[] dFields = new string[16];
	    dFields[ 0] = "DomainMaxMailBox";
	    dFields[ 1] = "DomainWarningSize";
	    dFields[ 2] = "DomainMaxInEmailPerHr";
	    dFields[ 3] = "DomainMaxOutEmailPerHr";
	    dFields[ 4] = "IEEMaxSize";
	    dFields[ 5] = "IIEMaxSize";
	    dFields[ 6] = "OEEMaxSize";
	    dFields[ 7] = "OIEMaxSize";
	    dFields[ 8] = "SMTPQueueSize";
	    dFields[ 9] = "SMTPQueueCount";
        dFields[10] = "LimitAction";

 	    Control[] boxes = new Control[16];
	    boxes[ 0] = txtmboxsize;
	    boxes[ 1] = txtwarnth;
	    // The two hourly columns have no control, so their loaded values are not shown.
	    boxes[ 2] = null;
	    boxes[ 3] = null;
	    boxes[ 4] = txtincext;
	    boxes[ 5] = txtincint;
	    boxes[ 6] = txtoutext;
	    boxes[ 7] = txtoutint;
	    boxes[ 8] = txtdmsmtpqsize;
	    boxes[ 9] = txtdmsmtpqcount;
        boxes[10] = DropDownLimitsAction;

        // The five ResetIndex values given to ManageResetSettings when a reset is requested.
        int[] resetIndex = new int[5];
        resetIndex[0] = (int)ResetIndex.MAXMBOX;
        resetIndex[1] = (int)ResetIndex.WARNTH;
        resetIndex[2] = (int)ResetIndex.IIESIZE;
        resetIndex[3] = (int)ResetIndex.IEESIZE;
        resetIndex[4] = (int)ResetIndex.OIESIZE;
    
        // --- load settings -------------------------
        if (loadSettings) 
        {
            int mailboxID;
            // A missing or non-numeric MailboxID leaves mailboxID at 0.
            int.TryParse(Request.QueryString["MailboxID"], out mailboxID);

            // With mailbox 42, the subquery reads "SELECT DomainID FROM Mailboxes WHERE MailboxID
            // = 42".
            string dQuery = "SELECT " + StringParser.SerializeStringArray(dFields, ", ")
                          + " FROM Domains WHERE DomainID IN (SELECT DomainID "
                          + "FROM Mailboxes WHERE MailboxID = " + mailboxID + ")";

            // {0} stays open for a setting name, and TOP 1 returns one default value from the
            // primary server's domain group.
            string vQuery = "SELECT TOP 1 Value FROM Settings WHERE Name = '{0}' "
                          + "AND SvrID = " + ConfVars.AssignedPRIMARYSVR + " AND GroupID = " + (int)SettingGroup.Domain;

            // Putting "{0}" back as argument 0 keeps the name placeholder open. Mailbox 42 and
            // domain 7 give "WHERE r.Name = '{0}' AND r.ReferenceID = 42 AND r.DomainID = 7 ...".
            // The field is overwritten, so a second call on the same page instance keeps the first
            // call's values.
            rsFilter1 = String.Format(rsFilter1, "{0}", mailboxID, Session["SelectedDomainID"]); 
            InitializeControls(boxes, null, dQuery, vQuery, rsTable, rsFilter1, rsFilter2, "");
        }

	    // --- reset settings ------------------------
	    if (resetSettings) 
        {
	        ManageResetSettings(boxes, resetIndex);
	   	}
		
		// Runs after loading and resetting, so it reads the combo box's final selection.
		RenderSecurityModel();
    }

    /*******************************************************/

    public void stoolmain_OnClientButtonClicking(object sender, RadToolBarEventArgs e)
    {
        // The script wrapper is always written, and the clicked item's value is placed inside it
        // only when IsSafeScriptContent returns true.
        Response.Write("<script language=\"javascript\" type=\"text/javascript\">\n<!--\n");
        if (SyberioWebMisc.IsSafeScriptContent(e.Item.Value)) Response.Write("\t" + e.Item.Value + "\n");
        Response.Write("//-->\n</script>\n");
    }

    /*******************************************************/

    public string RenderSecurityModel()
    {
        // Builds HTML with two messages, each followed by a status icon. Non-hosted models take
        // the texts from SecurityModelMessage; hosted ones take them from the Message resource.
        string message = "";
        int value = ConvertUtility.ConvertToInt32(DropDownLimitsAction.SelectedValue);

        message = !ConfigInfo.IsHosted(ConfVars.ServiceModel) ? ConfigInfo.SecurityModelMessage(ConfVars.ServiceModel, true) : Convert.ToString(GetGlobalResourceObject("Message", "CommonMsgDomainQuotaLimitsSecModelIss1"));
        // The icons are opposite: a selected value of 0 marks the first message exclamatory and
        // the second confirmed, and for 1 it is the other way round.
        message += "<img src=\"images/" + (value == 0 ? "exclamatory" : "confirmed") + ".gif\" alt=\"\" style=\"position: relative; top: 3px;\"/>";

        message += !ConfigInfo.IsHosted(ConfVars.ServiceModel) ? ConfigInfo.SecurityModelMessage(ConfVars.ServiceModel, false) : Convert.ToString(GetGlobalResourceObject("Message", "CommonMsgDomainQuotaLimitsSecModelIss2"));
        message += "<img src=\"images/" + (value != 0 ? "exclamatory" : "confirmed") + ".gif\" alt=\"\" style=\"position: relative; top: 3px;\"/>";

        return message;
    }

    /*******************************************************/

    protected override void WebForm_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Writes the AJAX argument as a script statement only when IsSafeScriptContent returns
        // true; otherwise an empty script block is written.
        Response.Write("<script language=\"javascript\" type=\"text/javascript\">\n<!--\n");
        if (SyberioWebMisc.IsSafeScriptContent(e.Argument)) Response.Write("\t" + e.Argument + "\n");
        Response.Write("//-->\n</script>\n");
    }

    # endregion


}
