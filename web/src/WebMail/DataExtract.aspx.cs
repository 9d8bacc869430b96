/*
 * Turns mail and contact folder items into DataTables for a grid, and renders stored cell values
 * back as HTML icon markup. Each public table builder first creates columns from the keys of a
 * NameValueCollection. It returns the empty table when the item list is null, and otherwise fills
 * one DataRow per item. Each row goes through an outer method that catches failures and a common
 * method that writes the cells and appends the row. Mail tables get a trailing Unread column;
 * contact tables do not. The Get* helpers parse cell values during binding and fall back to a
 * default when parsing fails.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TaldaTec.TorlaNor.Config;
using System.Data.Common;
using Thought.vCards;

using System.Net.Mail;
using System.Collections.Generic;
using System.Collections.Specialized;

public class WebMail_DataExtract {
#region Mail
    /// <summary>
    /// Builds the mail grid table from folder items. Columns are created before the null check, so
    /// a null list still yields the full schema with no rows. The folder argument feeds both the
    /// Sent Items status rule and the FolderPath cell.
    /// </summary>
    public static DataTable GetMailDatatable(List<ITorlaNorFolderItem> objSummary, NameValueCollection columns, string folder, byte timezoneIndex) {
        DataTable dt = new DataTable();

        DTCreateColumn(dt, columns);
        if (objSummary == null) return dt;
        DTAssignData(dt, columns, objSummary, folder, timezoneIndex);
        return dt;
    }

    /// <summary>
    /// Creates one typed column per key in key order, so column index i matches key index i; the
    /// positional writes in the WebMail_MailField path rely on this. Unknown keys become string
    /// columns. Unread is appended last, so its index equals columns.Count; with eight configured
    /// keys, Unread sits at index 8.
    /// </summary>
    protected static void DTCreateColumn(DataTable dt, NameValueCollection columns) {
        for (int loop1 = 0; loop1 < columns.Keys.Count; loop1++) {
            DataColumn dc = new DataColumn(columns.Keys[loop1]);
            switch (columns.Keys[loop1]) {
                case "ReceiveDateTime":
                case "SendDateTime":
                    dc.DataType = typeof(DateTime);
                    break;
                case "Priority":
                    dc.DataType = typeof(MailPriority);
                    break;
                case "Icon":
                    dc.DataType = typeof(MailStatus);
                    break;
                case "Flagged":
                case "HasAttachments":
                    dc.DataType = typeof(byte);
                    break;
                case "Size":
                    dc.DataType = typeof(uint);
                    break;
                default:
                    dc.DataType = typeof(string);
                    break;
            }
            dt.Columns.Add(dc);
        }

        dt.Columns.Add("Unread", typeof(bool));
    }

    /// <summary>
    /// Items are processed in list order, so rows keep the order of objSummary. Each item is cast
    /// with as to TorlaNorMailBase before its row is filled.
    /// </summary>
    protected static void DTAssignData(DataTable dt, NameValueCollection columns, List<ITorlaNorFolderItem> objSummary, string folder, byte timezoneIndex) {
        for (int loop1 = 0; loop1 < objSummary.Count; loop1++) {
            DataRow dr = dt.NewRow();
            TorlaNorMailBase tmpmsg = objSummary[loop1] as TorlaNorMailBase;
            DRAssignData(tmpmsg, columns, dr, dt, folder, loop1, timezoneIndex);
        }
    }

    protected static void DTAddRow(DataTable dt, DataRow dr) {
        dt.Rows.Add(dr);
    }

    /// <summary>
    /// Fills the row in up to two attempts. The first passes null From and To, which tells the
    /// common method to compute them from the message, along with the real subject. If anything
    /// throws, the same DataRow is filled again with empty From and To and a subject carrying the
    /// UID, so the message still appears in the grid.
    /// </summary>
    protected static void DRAssignData(TorlaNorMailBase tmpmsg, NameValueCollection columns, DataRow dr, DataTable dt, string folder, int theRow, byte timezoneIndex) {
        try {
            DRAssignDataCommon(tmpmsg, columns, dr, dt, folder, theRow, null, null, tmpmsg.Subject, timezoneIndex);
        } catch (Exception) {
            DRAssignDataCommon(tmpmsg, columns, dr, dt, folder, theRow, "", "", "(Error encountered while displaying this mail " +
                " - UID: " + tmpmsg.UID + ")", timezoneIndex);
        }
    }

    /// <summary>
    /// Writes ID, Priority, Icon, Flagged, HasAttachments, Subject, Size, FolderPath and Unread by
    /// name without checking columns, so those keys must be present or the DataRow indexer throws.
    /// From, To and the two dates are written only when their key exists. Flags are stored as 1 or
    /// 0 to match the byte columns and the "1" test in the binding helpers.
    /// </summary>
    protected static void DRAssignDataCommon(TorlaNorMailBase tmpmsg, NameValueCollection columns, DataRow dr, DataTable dt, string folder,
        int theRow, string strFrom, string strTo, string strSubject, byte timezoneIndex) {
        dr["ID"] = tmpmsg.UID;
        dr["Priority"] = tmpmsg.Priority;
        bool Unread = tmpmsg.Unread;
        bool Replied = tmpmsg.Replied;
        bool Forwarded = tmpmsg.Forwarded;
        bool HasAttachments = tmpmsg.HasAttachments;
        dr["Icon"] = GetMailStatus(Unread, Replied, Forwarded, folder);
        dr["Flagged"] = tmpmsg.Flagged ? 1 : 0;
        dr["HasAttachments"] = HasAttachments ? 1 : 0;
        if (columns["From"] != null) {
            // A null strFrom marks the first attempt, so the sender is formatted from the message;
            // the retry passes an empty string, which is kept as is.
            dr["From"] = strFrom ?? getEmailAddressFrom(tmpmsg);
        }
        if (columns["To"] != null) {
            dr["To"] = strTo ?? WebMail_Common_Mail.getEmailAddressTo(tmpmsg.To, false);
        }
        dr["Subject"] = strSubject;
        // On the first attempt (strFrom null), date conversion errors are rethrown so the caller
        // retries with the error subject. On the retry they are swallowed, and any date cell not
        // yet written stays empty.
        try {
            if (columns["ReceiveDateTime"] != null) {
                dr["ReceiveDateTime"] = WebAdmin_Setting.GetDateTimeIn(tmpmsg.ReceiveDateTime, timezoneIndex);
            }
            if (columns["SendDateTime"] != null) {
                dr["SendDateTime"] = WebAdmin_Setting.GetDateTimeIn(tmpmsg.SendDateTime, timezoneIndex);
            }
        } catch (Exception) {
            if (strFrom == null) throw;
        }
        dr["Size"] = tmpmsg.Size;
        // HttpUtility.UrlEncode turns spaces into '+', so a folder named Sent Items is stored as
        // Sent+Items.
        dr["FolderPath"] = System.Web.HttpUtility.UrlEncode(folder);
        dr["Unread"] = Unread;
        // The row is added only after every cell is set, so an exception earlier in this method
        // leaves no partial row in the table.
        DTAddRow(dt, dr);
    }

    /// <summary>
    /// Navigation List mail
    /// </summary>
    /// <param name="ls"></param>
    /// <param name="columns"></param>
    /// <returns></returns>
    public static DataTable GetMailDatatable(List<WebMail_MailField> ls, NameValueCollection columns, byte timezoneIndex) {
        // Uses the same schema as the folder item overload, but rows come from WebMail_MailField
        // records. A null list still returns the empty typed table.
        DataTable dt = new DataTable();

        DTCreateColumn(dt, columns);
        if (ls == null) return dt;
        DTAssignData(dt, columns, ls, timezoneIndex);
        return dt;
    }


    /// <summary>
    /// Rows follow the order of ls.
    /// </summary>
    protected static void DTAssignData(DataTable dt, NameValueCollection columns, List<WebMail_MailField> ls, byte timezoneIndex) {
        for (int loop1 = 0; loop1 < ls.Count; loop1++) {
            DataRow dr = dt.NewRow();
            WebMail_MailField tmpmsg = ls[loop1];
            DRAssignData(tmpmsg, columns, dr, dt, loop1, timezoneIndex);
        }
    }

    /// <summary>
    /// Here From and To come ready-made from the record. On any exception, the row is refilled with
    /// empty From and To and a subject naming the record ID.
    /// </summary>
    protected static void DRAssignData(WebMail_MailField tmpmsg, NameValueCollection columns, DataRow dr, DataTable dt, int theRow, byte timezoneIndex) {
        try {
            string strFrom = tmpmsg.From;
            string strTo = tmpmsg.To;

            DRAssignDataCommon(tmpmsg, columns, dr, dt, theRow, strFrom, strTo, tmpmsg.Subject, timezoneIndex);
        } catch (Exception) {
            DRAssignDataCommon(tmpmsg, columns, dr, dt, theRow, "", "", "(Error encountered while displaying this mail " +
                " - UID: " + tmpmsg.ID + ")", timezoneIndex);
        }
    }

    /// <summary>
    /// Writes cells by position, relying on DTCreateColumn having created columns in the same key
    /// order. Only recognised keys are set; null, empty or unknown keys leave their cells empty.
    /// The status icon uses the record's own FolderPath for the Sent Items rule. Date conversion is
    /// not guarded here, so a failure reaches DRAssignData.
    /// </summary>
    protected static void DRAssignDataCommon(WebMail_MailField tmpmsg, NameValueCollection columns, DataRow dr, DataTable dt,
        int theRow, string strFrom, string strTo, string strSubject, byte timezoneIndex) {
        for (int loop1 = 0; loop1 < columns.Keys.Count; loop1++) {
            if (string.IsNullOrEmpty(columns.Keys[loop1])) continue;
            switch (columns.Keys[loop1]) {
                case "ID":
                    dr[loop1] = tmpmsg.ID;
                    break;
                case "Priority":
                    dr[loop1] = tmpmsg.Priority;
                    break;
                case "Icon":
                    dr[loop1] = GetMailStatus(tmpmsg.Unread, tmpmsg.Replied, tmpmsg.Forwarded, tmpmsg.FolderPath);
                    break;
                case "Flagged":
                    dr[loop1] = tmpmsg.Flagged ? 1 : 0;
                    break;
                case "HasAttachments":
                    dr[loop1] = tmpmsg.Attachment ? 1 : 0;
                    break;
                case "From":
                    dr[loop1] = strFrom;
                    break;
                case "To":
                    dr[loop1] = strTo;
                    break;
                case "Subject":
                    dr[loop1] = strSubject;
                    break;
                case "ReceiveDateTime":
                    dr[loop1] = WebAdmin_Setting.GetDateTimeIn(tmpmsg.Received, timezoneIndex);
                    break;
                case "SendDateTime":
                    dr[loop1] = WebAdmin_Setting.GetDateTimeIn(tmpmsg.Date, timezoneIndex);
                    break;
                case "Size":
                    dr[loop1] = tmpmsg.Size;
                    break;
                case "FolderPath":
                    // Server.UrlEncode relies on HttpContext.Current; outside a request that is
                    // null and this line throws.
                    dr[loop1] = System.Web.HttpContext.Current.Server.UrlEncode(tmpmsg.FolderPath);
                    break;
            }
        }
        // The trailing Unread column added by DTCreateColumn sits at index columns.Count, just
        // past the configured columns.
        dr[columns.Count] = tmpmsg.Unread;
        DTAddRow(dt, dr);
    }

    /// <summary>
    /// Formats the sender as the display name followed by the address in angle brackets when a
    /// display name exists, and as the bare address otherwise. With no From at all it returns an
    /// empty string. For display name D and address A, the result is "D &lt;A&gt;".
    /// </summary>
    protected static string getEmailAddressFrom(TorlaNorMailBase tmpmsg) {
        String strFrom = string.Empty;
        if (tmpmsg.From != null) {
            if (!String.IsNullOrEmpty(tmpmsg.From.DisplayName)) {
                strFrom = tmpmsg.From.DisplayName + " <" + tmpmsg.From.Address + ">";
            } else {
                strFrom = tmpmsg.From.Address;
            }
        }
        return strFrom;
    }

    /// <summary>
    /// Grid column bind
    /// </summary>
    /// <param name="dataItem"></param>
    /// <returns></returns>
    public static string GetPriority(object dataItem) {
        // Enum.Parse accepts a member name or a number, so "High" and "2" both parse. A null item
        // or an unknown name throws and leaves the default Normal. A number outside the named
        // members parses to an undefined value, which the private overload renders as the blank
        // icon.
        MailPriority d = MailPriority.Normal;
        try {
            d = (MailPriority)Enum.Parse(typeof(MailPriority), dataItem.ToString());
        } catch (Exception) { }
        return GetPriority(d);
    }

    /// <summary>
    /// Maps each priority to an icon div. High and Low carry alt text, while Normal and the
    /// fallback do not.
    /// </summary>
    private static string GetPriority(MailPriority p) {
        MailPriority d = p;
        switch (d) {
            case MailPriority.High:
                return "<div class='rgContentIconWrapper'><img class='rgContentIcon rgContentPriorityHigh' src='../App_Themes/Common/blank16.gif' alt='High'/></div>";
            case MailPriority.Low:
                return "<div class='rgContentIconWrapper'><img class='rgContentIcon rgContentPriorityLow' src='../App_Themes/Common/blank16.gif' alt='Low'/></div>";
            case MailPriority.Normal:
                return "<div class='rgContentIconWrapper'><img class='rgContentIcon rgContentPriorityNormal' src='../App_Themes/Common/blank16.gif'/></div>";
            default:
                return "<div class='rgContentIconWrapper'><img class='rgContentIcon rgContentBlank' src='../App_Themes/Common/blank16.gif'/></div>";
        }
    }

    /// <summary>
    /// Grid column Bind
    /// </summary>
    /// <param name="dataItem"></param>
    /// <returns></returns>
    public static string GetMailStatus(object dataItem) {
        // Parsed the same way as priority. Any failure leaves Read, so an unparsable cell shows
        // the read icon.
        MailStatus s = MailStatus.Read;
        try {
            s = (MailStatus)Enum.Parse(typeof(MailStatus), dataItem.ToString());
        } catch (Exception) { }
        return GetMailStatus(s);
    }

    /// <summary>
    /// Undefined values fall through to the same markup as Read.
    /// </summary>
    private static string GetMailStatus(MailStatus s) {
        MailStatus d = s;
        switch (d) {
            case MailStatus.Unread:
                return "<div class='rgContentIconWrapper'><img class='rgContentIcon rgContentUnread' src='../App_Themes/Common/blank16.gif'/></div>";
            case MailStatus.RepliedForwarded:
                return "<div class='rgContentIconWrapper'><img class='rgContentIcon rgContentReplyForward' src='../App_Themes/Common/blank16.gif'/></div>";
            case MailStatus.Replied:
                return "<div class='rgContentIconWrapper'><img class='rgContentIcon rgContentReply' src='../App_Themes/Common/blank16.gif'/></div>";
            case MailStatus.Forwarded:
                return "<div class='rgContentIconWrapper'><img class='rgContentIcon rgContentForward' src='../App_Themes/Common/blank16.gif'/></div>";
            case MailStatus.Read:
                return "<div class='rgContentIconWrapper'><img class='rgContentIcon rgContentRead' src='../App_Themes/Common/blank16.gif'/></div>";
            default:
                return "<div class='rgContentIconWrapper'><img class='rgContentIcon rgContentRead' src='../App_Themes/Common/blank16.gif'/></div>";
        }
    }

    /// <summary>
    /// .Net select
    /// </summary>
    /// <param name="Unread"></param>
    /// <param name="Replied"></param>
    /// <param name="Forwarded"></param>
    /// <param name="folder"></param>
    /// <returns></returns>
    public static MailStatus GetMailStatus(bool Unread, bool Replied, bool Forwarded, string folder) {
        // Unread wins only outside the folder named exactly Sent Items, compared case-sensitively.
        // Otherwise Replied and Forwarded pick the status: both give RepliedForwarded, one gives
        // its own status, and neither gives Read. For example, an unread, replied message in Sent
        // Items yields Replied.
        if (Unread && folder != "Sent Items") {
            return MailStatus.Unread;
        } else {
            if (Replied) {
                if (Forwarded) {
                    return MailStatus.RepliedForwarded;
                } else {
                    return MailStatus.Replied;
                }
            } else {
                if (Forwarded) {
                    return MailStatus.Forwarded;
                } else {
                    return MailStatus.Read;
                }
            }
        }
    }

    /// <summary>
    /// Grid column bind
    /// </summary>
    /// <param name="dataItem"></param>
    /// <param name="uid"></param>
    /// <returns></returns>
    public static string GetFlagged(object dataItem, string uid, int idx, string folder) {
        // Only the exact text "1" counts as flagged, matching the 1 or 0 stored in the table. A
        // null item or any other text, such as True, gives the unflagged icon.
        bool f = false;
        try {
            if (dataItem.ToString() == "1") {
                f = true;
            }
        } catch (Exception) { }
        return GetFlagged(f, uid, idx, folder);
    }

    private static string GetFlagged(bool Flagged, string uid, int idx, string folder) {
        // uid is placed in the script call without quotes, while folder is wrapped in single
        // quotes. Both icon states carry the same handler, so only the CSS class differs between
        // them.
        string FunctionCall = string.Format("UpdateFollowupClick({0}, '{1}', this);", uid, folder);
        if (Flagged) {
            return "<div class='rgContentIconWrapper'><img class='rgContentIcon rgContentFollowUp' src='../App_Themes/Common/blank16.gif' onclick=\"" + FunctionCall + "\"" +
                " style=\"cursor: pointer;\"/></div>";
        } else {
            return "<div class='rgContentIconWrapper'><img class='rgContentIcon rgContentNoFollowUp' src='../App_Themes/Common/blank16.gif' onclick=\"" + FunctionCall + "\"" +
                " style=\"cursor: pointer;\"/></div>";
        }
    }

    /// <summary>
    /// Grid column bind
    /// </summary>
    /// <param name="dataItem"></param>
    /// <returns></returns>
    public static string GetHasAttachments(object dataItem) {
        // Same rule as the flag: only the text "1" means the mail has attachments.
        bool h = false;
        try {
            if (dataItem.ToString() == "1") {
                h = true;
            }
        } catch (Exception) { }
        return GetHasAttachments(h);
    }

    private static string GetHasAttachments(bool HasAttachments) {
        if (HasAttachments) {
            return "<div class='rgContentIconWrapper'><img class='rgContentIcon rgContentHasAttachment' src='../App_Themes/Common/blank16.gif'/></div>";
        } else {
            return "<div class='rgContentIconWrapper'><img class='rgContentIcon rgContentNoAttachment' src='../App_Themes/Common/blank16.gif'/></div>";
        }
    }

    /// <summary>
    /// Grid column bind
    /// </summary>
    /// <param name="dataItem"></param>
    /// <returns></returns>
    public static string GetSizeText(object dataItem) {
        // Converts via the text form. Null, non-numeric, negative or values above 4294967295 throw
        // and yield "0" instead of a formatted size.
        try {
            uint d = Convert.ToUInt32(dataItem.ToString());
            return WebMail_CommonFunctions.GetSizeText(d);
        } catch (Exception) {
            return "0";
        }
    }
#endregion
#region Contact
    /// <summary>
    /// Builds the contact grid table from folder items. Unlike the mail table, no Unread column is
    /// added, and a null list returns the table with columns only.
    /// </summary>
    public static DataTable GetContactDataTable(List<ITorlaNorFolderItem> objSummary, NameValueCollection columns, string folder, string theme) {
        DataTable dt = new DataTable();

        DTCreateContactColumn(dt, columns);
        if (objSummary == null) return dt;
        DTAssignData(dt, columns, objSummary, folder, theme);
        return dt;
    }


    /// <summary>
    /// Every contact column is a string, and the IsContact case sets the same type as the default.
    /// Columns follow key order so that positional writes line up.
    /// </summary>
    protected static void DTCreateContactColumn(DataTable dt, NameValueCollection columns) {
        for (int loop1 = 0; loop1 < columns.Count; loop1++) {
            DataColumn dc = new DataColumn(columns.Keys[loop1]);
            switch (columns.Keys[loop1]) {
                case "IsContact":
                    dc.DataType = typeof(string);
                    break;
                default:
                    dc.DataType = typeof(string);
                    break;
            }
            dt.Columns.Add(dc);
        }
    }

    /// <summary>
    /// Each item is cast with as to TorlaNorContactBase; distribution lists are told apart later
    /// from the same object.
    /// </summary>
    protected static void DTAssignData(DataTable dt, NameValueCollection columns, List<ITorlaNorFolderItem> objSummary, string folder, string theme) {
        for (int loop1 = 0; loop1 < objSummary.Count; loop1++) {
            DataRow dr = dt.NewRow();
            TorlaNorContactBase tmp = objSummary[loop1] as TorlaNorContactBase;
            DRAssignData(tmp, columns, dr, dt, folder, theme);
        }
    }


    /// <summary>
    /// Any exception is swallowed, and because DTAddRow runs last in the common method the row is
    /// never added. A contact that fails to render is therefore silently left out of the grid.
    /// </summary>
    protected static void DRAssignData(TorlaNorContactBase tmp, NameValueCollection columns, DataRow dr, DataTable dt, string folder, string theme) {
        try {
            DRAssignDataCommon(tmp, columns, dr, dt, folder, theme);
        } catch(Exception) { }
    }

    /// <summary>
    /// A distribution list is detected by casting to TorlaNorDistList. For a list, IsContact gets
    /// the distribution list image, NameFull its Name, and the person fields are null. For an
    /// ordinary contact, IsContact is null and fields come from its personal, business and home
    /// info. FolderPath is URL-encoded from the folder argument, and ID is the UID in both cases.
    /// </summary>
    protected static void DRAssignDataCommon(TorlaNorContactBase tmp, NameValueCollection columns, DataRow dr, DataTable dt, string folder, string theme) {
        TorlaNorDistList distlist = tmp as TorlaNorDistList;
        for (int loop1 = 0; loop1 < columns.Keys.Count; loop1++) {
            if (string.IsNullOrEmpty(columns.Keys[loop1])) continue;
            switch (columns.Keys[loop1]) {
                case "IsContact":
                    // Passing false makes GetIsContactImage return the image, since false means
                    // not a contact.
                    dr[loop1] = distlist != null ? GetIsContactImage(false, theme) : null;
                    break;
                case "NameFull":
                    dr[loop1] = distlist == null ? tmp.PersonalInfo.Name.NameFull : distlist.Name;
                    break;
                case "Company":
                    dr[loop1] = distlist == null ? tmp.BusinessInfo.Company : null;
                    break;
                case "Emails":
                    dr[loop1] = distlist == null ? WebMail_ContactField.GetEmails(tmp.PersonalInfo.Emails) : null;
                    break;
                case "BusinessPhone":
                    dr[loop1] = distlist == null ? tmp.BusinessInfo.Phone : null;
                    break;
                case "BusinessFax":
                    dr[loop1] = distlist == null ? tmp.BusinessInfo.Fax : null;
                    break;
                case "HomePhone":
                    dr[loop1] = distlist == null ? tmp.HomeInfo.Phone : null;
                    break;
                case "Mobile":
                    dr[loop1] = distlist == null ? tmp.PersonalInfo.Mobile : null;
                    break;
                case "Categories":
                    dr[loop1] = distlist == null ? WebMail_ContactField.GetCategories(tmp.Categories) : null;
                    break;
                case "FolderPath":
                    dr[loop1] = System.Web.HttpContext.Current.Server.UrlEncode(folder);
                    break;
                case "ID":
                    dr[loop1] = tmp.UID;
                    break;
            }
        }
        DTAddRow(dt, dr);
    }

    /// <summary>
    /// 连络人分群列表
    /// </summary>
    /// <param name="ls"></param>
    /// <param name="columns"></param>
    /// <returns></returns>
    public static DataTable GetContactDatatable(List<WebMail_ContactField> ls, NameValueCollection columns, string theme) {
        // Builds the contact table for WebMail_ContactField records, with the same string schema
        // as the folder item builder.
        DataTable dt = new DataTable();

        DTCreateContactColumn(dt, columns);
        if (ls == null) return dt;
        DTAssignData(dt, columns, ls, theme);
        return dt;
    }

    protected static void DTAssignData(DataTable dt, NameValueCollection columns, List<WebMail_ContactField> ls, string theme) {
        for (int loop1 = 0; loop1 < ls.Count; loop1++) {
            DataRow dr = dt.NewRow();
            WebMail_ContactField tmp = ls[loop1];
            DRAssignData(tmp, columns, dr, dt, theme);
        }
    }

    protected static void DRAssignData(WebMail_ContactField tmp, NameValueCollection columns, DataRow dr, DataTable dt, string theme) {
        try {
            DRAssignDataCommon(tmp, columns, dr, dt, theme);
        } catch (Exception) { }
    }

    /// <summary>
    /// Copies ready-made fields by position. IsContact true gives null and false gives the
    /// distribution list image. FolderPath is stored exactly as the record holds it, without URL
    /// encoding.
    /// </summary>
    protected static void DRAssignDataCommon(WebMail_ContactField tmp, NameValueCollection columns, DataRow dr, DataTable dt, string theme) {
        for (int loop1 = 0; loop1 < columns.Keys.Count; loop1++) {
            if (string.IsNullOrEmpty(columns.Keys[loop1])) continue;
            switch (columns.Keys[loop1]) {
                case "IsContact":
                    dr[loop1] = tmp.IsContact ? null : GetIsContactImage(false, theme);
                    break;
                case "NameFull":
                    dr[loop1] = tmp.NameFull;
                    break;
                case "Company":
                    dr[loop1] = tmp.Company;
                    break;
                case "Emails":
                    dr[loop1] = tmp.Emails;
                    break;
                case "BusinessPhone":
                    dr[loop1] = tmp.BusinessPhone;
                    break;
                case "BusinessFax":
                    dr[loop1] = tmp.BusinessFax;
                    break;
                case "HomePhone":
                    dr[loop1] = tmp.HomePhone;
                    break;
                case "Mobile":
                    dr[loop1] = tmp.Mobile;
                    break;
                case "Categories":
                    dr[loop1] = tmp.Categories;
                    break;
                case "FolderPath":
                    dr[loop1] = tmp.FolderPath;
                    break;
                case "ID":
                    dr[loop1] = tmp.ID;
                    break;
            }
        }
        DTAddRow(dt, dr);
    }

    /// <summary>
    /// Convert.ToBoolean on the text accepts True or False in any case. False yields the
    /// distribution list image under the given theme, while true, null or unparsable input yields
    /// null. Called with the bool false, ToString gives "False", so the image is returned.
    /// </summary>
    public static string GetIsContactImage(object dataItem, string theme) {
        try {
            bool b = Convert.ToBoolean(dataItem.ToString());
            if (!b) {
                return "<img src=\"../App_Themes/" + theme + "/Images/WebMail/DistributionList.gif\" title=\"Distribution List\" />";
            } else {
                return null;
            }
        } catch (Exception) {
            return null;
        }
    }
#endregion
}
