/*
 * Turns one line of a mail server's message summary, with fields separated by "||", into a
 * read-only message record, and supplies static comparers for sorting such records. The
 * constructor hands the line to ParseData, which splits it, fills the private fields in enum order
 * and builds the From and To display strings through the two protected formatters. Every parse
 * step swallows its own errors, so a bad field keeps its default value instead of failing the
 * whole record. The Compare methods each order records by one property, ascending or descending,
 * and place null records first or last.
 */
using System;
using System.Net.Mail;
using System.Collections.Generic;
using System.Text;

using System.Text.RegularExpressions;

public class WebMail_MailField
{
    #region ENUM

    /// <summary>
    /// ParseData reads only the positions ID through UNREAD. The line must still hold at least 15
    /// fields (indices 0 to 14), or nothing is parsed.
    /// </summary>
    public enum MailField// index pos in a line
    {
        ID = 0,
        FROM = 1,
        TO = 2,
        SUBJECT = 3,
        SIZE = 4,
        DATE = 5,
        FILE = 6,
        RECEIVED = 7,
        PRIORITY = 8,
        FLAGGED = 9,
        ATTACHMENT = 10,
        REPLIED = 11,
        FORWARDED = 12,
        UNREAD = 13,
        CATEGORY = 14,
        IMAPFLAGS = 15
    }

    #endregion

    #region Regular Expressions
    /// <summary>
    /// Splits a summary line at each "||" and trims the whitespace around it, so "7 || Hi || 120"
    /// yields "7", "Hi" and "120".
    /// </summary>
    private static Regex m_regexSummarySeparator = new Regex(@"\s*\|\|\s*", RegexOptions.Compiled);
    /// <summary>
    /// Splits an address list only at commas that lie outside double quotes: the lookahead requires
    /// an even number of quotes between the comma and the end of the text. For `"Lee, Ann"
    /// &lt;p&gt;, q` the comma inside the quotes is kept, giving two entries.
    /// </summary>
    private static Regex m_regexCommaSeparator = new Regex(@"\s*,\s*(?=(?:[^""]*""[^""]*"")*[^""]*$)", RegexOptions.Compiled);
    #endregion

    #region Private Member
    private string id;
    private string from;
    private string to;
    private string subject;
    private string file;
    /// <summary>
    /// Set by the constructor only after ParseData returns. It stays null when the constructor is
    /// given an empty line.
    /// </summary>
    private string folderpath;
    private uint size;
    /// <summary>
    /// date and received keep DateTime.MinValue when their text cannot be parsed.
    /// </summary>
    private DateTime date;
    private DateTime received;
    private MailPriority priority;
    private bool flagged;
    private bool attachment;
    private bool replied;
    private bool forwarded;
    private bool unread;

    /// <summary>
    /// Parsed forms of the FROM and TO fields. getEmailAddressFrom and getEmailAddressTo build the
    /// from and to strings from these.
    /// </summary>
    private MailAddress fromaddr;
    private List<MailAddress> toaddr;
    #endregion

    #region CTOR
    /// <summary>
    /// result is one summary line and f the folder path stored with it. An empty line returns at
    /// once and leaves every field, FolderPath included, at its default.
    /// </summary>
    public WebMail_MailField(string result, string f)
    {
        if (string.IsNullOrEmpty(result))
            return; // empty line. There must be something wrong with mail server's response.
        ParseData(result);
        folderpath = f;
    }
    #endregion

    #region Parse Line  
    /// <summary>
    /// Each field is parsed inside its own try, so one unparsable value leaves only that field at
    /// its default. A line with fewer than 15 parts leaves every field unset.
    /// </summary>
    private void ParseData(string line)
    {
        if (string.IsNullOrEmpty(line)) return;
        TaldaTec.TorlaNor.Config.Decoder mpd = new TaldaTec.TorlaNor.Config.Decoder();
        try
        {
            string[] list = m_regexSummarySeparator.Split(line);
            if (list != null)
            {
                // With too few parts the method returns before anything is assigned, but the
                // constructor still stores the folder path.
                if (list.Length < 15)
                    return;

                 id=list[(int)MailField.ID];
                try
                {
                    // The decoded FROM text must form one valid address; otherwise fromaddr and
                    // from both stay null.
                    fromaddr = new MailAddress(mpd.DecodeMimeString(list[(int)MailField.FROM]));
                    from = getEmailAddressFrom();
                }
                catch (Exception ex)
                {}
                try
                {
                    List<MailAddress> addlist = new List<MailAddress>();
                    // The decoded TO text is split with the quote-aware comma regex before each
                    // piece becomes an address.
                    string[] addrec = m_regexCommaSeparator.Split(mpd.DecodeMimeString(list[(int)MailField.TO]));
                    for (int i = 0; i < addrec.Length; i++)
                    {
                        try
                        {
                            // An invalid entry is skipped and the remaining entries are still
                            // kept, so To lists only the recipients that parsed.
                            addlist.Add(new MailAddress(addrec[i]));
                        }
                        catch (Exception exx)
                        { }

                    }
                    toaddr = addlist;
                    to = getEmailAddressTo();
                }
                catch (Exception ex)
                {}

                // Subject has no try of its own. If decoding throws, the outer catch ends parsing,
                // and size, the dates, priority and all flags stay at their defaults.
                subject = mpd.DecodeMimeString(list[(int)MailField.SUBJECT]);
                try
                {
                    // Convert.ToUInt32 throws on negative, non-numeric or too-large text, which
                    // leaves size at 0.
                    size=Convert.ToUInt32(list[(int)MailField.SIZE]);
                }
                catch (Exception ex)
                {}

                try
                {
                    date= DateTime.Parse(list[(int)MailField.DATE]);
                }
                catch (Exception ex)
                {}

                file = list[(int)MailField.FILE];
                try
                {
                    
                // The RECEIVED text may hold a prefix before a semicolon. With one part the whole
                // text is parsed. With two parts only the text after the semicolon is parsed.
                // Three or more parts leave received unset.
                string[] strx_rec = System.Text.RegularExpressions.Regex.Split(list[(int)MailField.RECEIVED],
                      @"\s*;\s*", System.Text.RegularExpressions.RegexOptions.Compiled);
                    if (strx_rec.Length == 1)
                        received = DateTime.Parse(strx_rec[0]);
                    else if (strx_rec.Length == 2)
                        received = DateTime.Parse(strx_rec[1]);
                }
                catch (Exception ex)
                {}
                

                try
                {
                    // Maps the numeric priority: 0 and 3 become Normal, 1, 2 and any negative
                    // value become High, and 4 or more becomes Low. For example, 5 gives Low and 2
                    // gives High.
                    int p = Convert.ToInt32(list[(int)MailField.PRIORITY]);
                    if (p == 0)
                        priority = MailPriority.Normal;
                    else if (p < 3)
                        priority = MailPriority.High;
                    else if (p > 3)
                        priority = MailPriority.Low;
                    else priority = MailPriority.Normal;
                }
                catch (Exception ex)
                {}

                try
                {
                    // Convert.ToBoolean on a string accepts only "true" or "false", ignoring case.
                    // Any other text, such as "1", throws and leaves the flag false. The same
                    // holds for the four flags below.
                    flagged=Convert.ToBoolean(list[(int)MailField.FLAGGED]);
                }
                catch (Exception ex)
                {}

                try
                {
                    attachment=Convert.ToBoolean(list[(int)MailField.ATTACHMENT]);
                }
                catch (Exception ex)
                {}

                try
                {
                    replied=Convert.ToBoolean(list[(int)MailField.REPLIED]);
                }
                catch (Exception ex)
                {}

                try
                {
                    forwarded=Convert.ToBoolean(list[(int)MailField.FORWARDED]);
                }
                catch (Exception ex)
                {}

                try
                {
                    unread=Convert.ToBoolean(list[(int)MailField.UNREAD]);
                }
                catch (Exception ex)
                {}
            }
        }
        catch (Exception ex)
        {
        }
    }
    #endregion

    #region Public Properties for access    
    public string ID
    {
        get { return id; }
    }
    public string From
    {
        get { return from; }
    }
    public string To
    {
        get { return to; }
    }
    public string Subject
    {
        get { return subject; }
    }
    public UInt32 Size
    {
        get { return size; }
    }
    public DateTime Date
    {
        get { return date; }
    }
    public DateTime Received
    {
        get { return received; }
    }
    public MailPriority Priority
    {
        get { return priority; }
    }
    public bool Flagged
    {
        get { return flagged; }
    }
    public bool Attachment
    {
        get { return attachment; }
    }
    public bool Replied
    {
        get { return replied; }
    }
    public bool Forwarded
    {
        get { return forwarded; }
    }
    public bool Unread
    {
        get { return unread; }
    }
    public string FolderPath
    {
        get { return folderpath; }
    }
    #endregion

    #region Protected Properties
    /// <summary>
    /// Returns "Name &lt;address&gt;" when a display name exists, the bare address when it does
    /// not, and an empty string when FROM did not parse.
    /// </summary>
    protected string getEmailAddressFrom()
    {
        string ms = string.Empty;
        if (fromaddr != null)
        {
            if (!string.IsNullOrEmpty(fromaddr.DisplayName))
                ms = fromaddr.DisplayName + " <" + fromaddr.Address + ">";
            else ms = fromaddr.Address;
        }

        return ms;
    }

    /// <summary>
    /// Joins every parsed recipient with "; " between entries and nothing after the last. Display
    /// names are wrapped with HTML entities, so the name Ann with address p becomes "Ann
    /// &amp;lt;p&amp;gt;", unlike the literal angle brackets in getEmailAddressFrom. Returns an
    /// empty string when TO did not parse.
    /// </summary>
    protected string getEmailAddressTo()
    {
        if (toaddr == null)
            return string.Empty;
        string rec = "";
        StringBuilder strb = new StringBuilder();
        for (int i = 0; i < toaddr.Count; i++)
        {
            string rec0 = toaddr[i].Address;
            if (!string.IsNullOrEmpty(toaddr[i].DisplayName))
                rec = toaddr[i].DisplayName + " &lt;" + rec0 + "&gt;";
            else rec = rec0;

            if (i == (toaddr.Count - 1)) strb.Append(rec);
            else strb.Append(rec + "; ");
        }

        return strb.ToString();
    }

    #endregion

    #region test
    private string testsharpmimetool()
    {
        return anmar.SharpMimeTools.SharpMimeTools.parserfc2047Header("test");
    }
    #endregion

    #region IComparer Member
    #region ASC
    /// <summary>
    /// All ascending comparers share one rule: two nulls are equal and a null record sorts before
    /// any non-null one; otherwise the named property decides. Each one fits
    /// Comparison&lt;WebMail_MailField&gt;, for example for List.Sort.
    /// </summary>
    public static int CompareByPriorityAsc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return -1;
        }
        if (s2 == null)
            return 1;

        // MailPriority compares by its underlying enum value, so ascending order is Normal, Low,
        // High rather than order of urgency.
        return s1.Priority.CompareTo(s2.Priority);
    }

    public static int CompareByUnreadAsc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return -1;
        }
        if (s2 == null)
            return 1;

        // false sorts before true, so read messages come first.
        return s1.Unread.CompareTo(s2.Unread);
    }

    public static int CompareByFlaggedAsc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return -1;
        }
        if (s2 == null)
            return 1;

        return s1.Flagged.CompareTo(s2.Flagged);
    }

    public static int CompareByAttachmentAsc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return -1;
        }
        if (s2 == null)
            return 1;

        return s1.Attachment.CompareTo(s2.Attachment);
    }

    public static int CompareByFromAsc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return -1;
        }
        if (s2 == null)
            return 1;

        // Compares ignoring case. A null From, which results when FROM did not parse, sorts before
        // any text.
        return string.Compare(s1.From, s2.From, true);
    }

    public static int CompareByToAsc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return -1;
        }
        if (s2 == null)
            return 1;

        return string.Compare(s1.To, s2.To, true);
    }

    public static int CompareBySubjectAsc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return -1;
        }
        if (s2 == null)
            return 1;

        // Reads the subject field directly, which holds the same value the Subject property
        // returns.
        return string.Compare(s1.subject, s2.subject, true);
    }

    public static int CompareByReceivedAsc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return -1;
        }
        if (s2 == null)
            return 1;

        // Received dates that did not parse are DateTime.MinValue and so sort first.
        return s1.Received.CompareTo(s2.Received);
    }

    public static int CompareBySentAsc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return -1;
        }
        if (s2 == null)
            return 1;

        return s1.Date.CompareTo(s2.Date);
    }

    public static int CompareBySizeAsc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return -1;
        }
        if (s2 == null)
            return 1;

        return s1.Size.CompareTo(s2.Size);
    }

    public static int CompareByFolderPathAsc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return -1;
        }
        if (s2 == null)
            return 1;

        return string.Compare(s1.FolderPath, s2.FolderPath, true);
    }
    #endregion

    #region DESC

    /// <summary>
    /// Descending comparers swap the operands, and for nulls the results as well, so null records
    /// sort last and larger values come first.
    /// </summary>
    public static int CompareByPriorityDesc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return 1;
        }
        if (s2 == null)
            return -1;

        return s2.Priority.CompareTo(s1.Priority);
    }

    public static int CompareByUnreadDesc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return 1;
        }
        if (s2 == null)
            return -1;

        return s2.Unread.CompareTo(s1.Unread);
    }

    public static int CompareByFlaggedDesc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return 1;
        }
        if (s2 == null)
            return -1;

        return s2.Flagged.CompareTo(s1.Flagged);
    }

    public static int CompareByAttachmentDesc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return 1;
        }
        if (s2 == null)
            return -1;

        return s2.Attachment.CompareTo(s1.Attachment);
    }

    public static int CompareByFromDesc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return 1;
        }
        if (s2 == null)
            return -1;

        return string.Compare(s2.From, s1.From, true);
    }

    public static int CompareByToDesc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return 1;
        }
        if (s2 == null)
            return -1;

        return string.Compare(s2.To, s1.To, true);
    }

    public static int CompareBySubjectDesc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return 1;
        }
        if (s2 == null)
            return -1;

        return string.Compare(s2.Subject, s1.Subject, true);
    }

    public static int CompareByReceivedDesc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return 1;
        }
        if (s2 == null)
            return -1;

        return s2.Received.CompareTo(s1.Received);
    }

    public static int CompareBySentDesc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return 1;
        }
        if (s2 == null)
            return -1;

        return s2.Date.CompareTo(s1.Date);
    }

    public static int CompareBySizeDesc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return 1;
        }
        if (s2 == null)
            return -1;

        return s2.Size.CompareTo(s1.Size);
    }

    public static int CompareByFolderPathDesc(WebMail_MailField s1, WebMail_MailField s2)
    {
        if (s1 == null)
        {
            if (s2 == null)
                return 0;
            else
                return 1;
        }
        if (s2 == null)
            return -1;

        return string.Compare(s2.FolderPath, s1.FolderPath, true);
    }
    #endregion

    #endregion
}
