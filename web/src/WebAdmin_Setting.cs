using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net;
using System.IO;
using Telerik.Web.UI;
using System.Xml;
using System.Text;
using TaldaTec.TorlaNor.Config;
using System.Collections.Generic;

/// <summary>
    /// Summary description for WebAdmin_Setting
    /// </summary>
    public static class WebAdmin_Setting
    {
 
        /// <summary>
        /// Loads the time zone into RadComboBox control.
        /// </summary>
        /// <param name="cb">RadComboBox object.</param>
        /// <remarks></remarks>
        public static void LoadTimeZone(RadComboBox cb)
        {
            // The combo items follow the order of this list, so a selected index can be passed to
            // GetDateTimeIn, which reads the same list. This holds only if the combo starts empty.
            List<TorlaNorTimeZoneInfo> zones = TorlaNorTimeZoneInfo.GetTimeZones();

            for (int x = 0; x < zones.Count; x++)
            {
                // The display name is shown to the user, and the standard name is stored as the
                // value and repeated in the tooltip.
                RadComboBoxItem item = new RadComboBoxItem(zones[x].DisplayName, zones[x].StandardName);
                item.ToolTip = zones[x].StandardName;
                cb.Items.Add(item);
            }
        }
  
        /// <summary>
        /// Loads the theme into RadComboBox control.
        /// </summary>
        /// <param name="cb">RadComboBox object.</param>
        /// <remarks></remarks>
        public static void LoadTheme(RadComboBox cb)
        {
            //// Theme	

            XmlDocument doc = new XmlDocument();
            // The file is read from disk on every call. A missing file or malformed XML throws to
            // the caller, and no items are added.
            doc.Load(HttpContext.Current.Server.MapPath("~/App_Data/theme.xml"));
            XmlNodeList themeList = doc.SelectNodes("/theme/name");

            for (int x = 0; x < themeList.Count; x++)
            {
                // Text and value are the same node text, so whatever the page saves is exactly
                // what the file lists.
                RadComboBoxItem item = new RadComboBoxItem(themeList[x].InnerText, themeList[x].InnerText);
                cb.Items.Add(item);
            }
        }
 
        /// <summary>
        /// Loads the encoding into RadComboBox control.
        /// </summary>
        /// <param name="cb">RadComboBox object.</param>
        /// <remarks></remarks>
        public static void LoadEncoding(RadComboBox cb)
        {

            XmlDocument doc = new XmlDocument();
            // The saved value is the encoding name as written in the file. GetEncoding keeps its
            // own fixed list, which is separate from this one.
            doc.Load(HttpContext.Current.Server.MapPath("~/App_Data/encoding.xml"));
            XmlNodeList encodingList = doc.SelectNodes("/encoding/name");

            for (int x = 0; x < encodingList.Count; x++)
            {
                RadComboBoxItem item = new RadComboBoxItem(encodingList[x].InnerText, encodingList[x].InnerText);
                cb.Items.Add(item);
            }
        }
 
        /// <summary>
        /// Loads the server mode into RadComboBox control.
        /// </summary>
        /// <param name="cb">RadComboBox object.</param>
        /// <remarks></remarks>
        public static void LoadServerMode(RadComboBox cb)
        {
            XmlDocument defPages = new XmlDocument();
            defPages.Load(HttpContext.Current.Server.MapPath("~/App_Data/servermode.xml"));
            // The path reads "/mode/value" even though the file is servermode.xml. Renaming either
            // the root element or the child element leaves the combo empty without any error.
            XmlNodeList serverModes = defPages.SelectNodes("/mode/value");

            for (int x = 0; x < serverModes.Count; x++)
            {
                RadComboBoxItem item = new RadComboBoxItem(serverModes[x].InnerText, serverModes[x].InnerText);
                cb.Items.Add(item);
            }
        }
 
        /// <summary>
        /// Loads the verify using option into RadComboBox control.
        /// </summary>
        /// <param name="cb">RadComboBox object.</param>
        /// <remarks></remarks>
        public static void LoadVerifyUsing(RadComboBox cb)
        {
            XmlDocument defPages = new XmlDocument();
            // The XML comes from a translated resource string, so the text shown is localized. The
            // value attribute stays the same across languages.
            defPages.LoadXml(Resources.Translation.verifyusing);
            XmlNodeList serverModes = defPages.SelectNodes("/verify/value");

            for (int x = 0; x < serverModes.Count; x++)
            {
                // Every value node must carry a "value" attribute. If one lacks it, the indexer
                // returns null and this line throws, stopping the list partway.
                RadComboBoxItem item = new RadComboBoxItem(serverModes[x].InnerText, serverModes[x].Attributes["value"].Value);
                cb.Items.Add(item);
            }
        }
 
        /// <summary>
        /// Loads the SMTP/RTR authentication type into RadComboBox control.
        /// </summary>
        /// <param name="cb">RadComboBox object.</param>
        /// <remarks></remarks>
        public static void LoadSMTPRTRAuthType(RadComboBox cb)
        {
            XmlDocument defPages = new XmlDocument();
            defPages.Load(HttpContext.Current.Server.MapPath("~/App_Data/authtype.xml"));
            XmlNodeList serverModes = defPages.SelectNodes("/type/value");
            for (int x = 0; x < serverModes.Count; x++)
            {
                RadComboBoxItem item = new RadComboBoxItem(serverModes[x].InnerText, serverModes[x].InnerText);
                cb.Items.Add(item);
            }
        }
 
        /// <summary>
        /// Loads the ignore certificate error option into RadComboBox control.
        /// </summary>
        /// <param name="cb">RadComboBox object.</param>
        /// <remarks></remarks>
        public static void LoadIgnoreCertErrorOption(RadComboBox cb)
        {
            XmlDocument defPages = new XmlDocument();
            defPages.Load(HttpContext.Current.Server.MapPath("~/App_Data/ignorecerterroroption.xml"));
            XmlNodeList serverModes = defPages.SelectNodes("/option/value");
            for (int x = 0; x < serverModes.Count; x++)
            {
                RadComboBoxItem item = new RadComboBoxItem(serverModes[x].InnerText, serverModes[x].InnerText);
                cb.Items.Add(item);
            }
        }


        /// <summary>
        /// Loads the quota limits' action into RadComboBox control.
        /// </summary>
        /// <param name="cb">RadComboBox object.</param>
        /// <remarks></remarks>
        public static void LoadQuotaLimitsAction(RadComboBox cb)
        {
            XmlDocument defPages = new XmlDocument();
            // The XML comes from a localized resource, like LoadVerifyUsing. Each /action/value
            // node needs a "value" attribute, or this throws.
            defPages.LoadXml(Resources.Translation.quotalimitsaction);
            XmlNodeList serverModes = defPages.SelectNodes("/action/value");
            for (int x = 0; x < serverModes.Count; x++)
            {
                // The translated text is shown, and the language-independent attribute is stored.
                RadComboBoxItem item = new RadComboBoxItem(serverModes[x].InnerText, serverModes[x].Attributes["value"].Value);
                cb.Items.Add(item);
            }
        }

        /// <summary>
        /// Loads the language into RadComboBox control.
        /// </summary>
        /// <param name="cb">RadComboBox object.</param>
        /// <remarks></remarks>
        public static void LoadLanguage(RadComboBox cb)
        {
            XmlDocument encodingPages = new XmlDocument();
            encodingPages.Load(HttpContext.Current.Server.MapPath("~/App_Data/language.xml"));
            // Every /language/name node needs a "value" attribute holding the code. The node text
            // is only the label shown.
            XmlNodeList langCodes = encodingPages.SelectNodes("/language/name");

            for (int x = 0; x < langCodes.Count; x++)
            {
                RadComboBoxItem item = new RadComboBoxItem(langCodes[x].InnerText, langCodes[x].Attributes["value"].Value);
                cb.Items.Add(item);
            }
        }

        #region Version 5.9.11
        /// <summary>
        /// Gets the date in d/m/Y format.
        /// </summary>
        /// <param name="dt">DateTime object to represent.</param>
        /// <returns>System.String.</returns>
        /// <remarks></remarks>
        public static string GetDate(DateTime dt)
        {
            // The parts are not zero-padded and come in day, month, year order. Day 5 of month 3
            // gives "5/3/" followed by the year.
            return string.Format("{0}/{1}/{2}", dt.Day, dt.Month, dt.Year);
        }
        /// <summary>
        /// Translates port numbers from List to string.
        /// </summary>
        /// <param name="ls">List.</param>
        /// <returns>Strings including port numbers.</returns>
        public static string GetStringPorts(List<UInt16> ls)
        {
            // Both null and an empty list give null, not an empty string, so callers must handle
            // null.
            if (ls == null)
                return null;

            if (ls.Count < 1)
                return null;

            StringBuilder s = new StringBuilder();

            for (int i = 0; i < ls.Count; ++i)
            {
                // The separator is ", ", which GetPorts splits back apart. The list 25, 587
                // becomes "25, 587".
                if (i == ls.Count - 1)
                    s.Append(ls[i]);
                else
                    s.Append(ls[i] + ", ");
            }

            return s.ToString();
        }
        /// <summary>
        /// Translates port numbers from string to List.
        /// </summary>
        /// <param name="s">String which is the objective to parse.</param>
        /// <returns>Collection of UInt16.</returns>
        public static List<UInt16> GetPorts(string s)
        {
            List<UInt16> ret = new List<UInt16>();

            if (string.IsNullOrEmpty(s))
                return ret;

            // The split is on a comma plus any whitespace after it. Leading whitespace on the
            // first entry is left for Convert.ToUInt16, which allows it.
            string[] lines = System.Text.RegularExpressions.Regex.Split(s, ",\\s*");

            // Regex.Split never returns null, so this check never triggers.
            if (lines == null)
                return ret;

            for (int i = 0; i < lines.Length; ++i)
            {
                try
                {
                    //Convert " 100"(contained space) to 100
                    UInt16 u = Convert.ToUInt16(lines[i]);
                    ret.Add(u);
                }
                catch (Exception)
                {
                }
            }

            return ret;
        }

        /// <summary>
        /// Translates address string from List to string.
        /// </summary>
        /// <param name="ls">List.</param>
        /// <returns>Strings including address strings.</returns>
        public static string GetStrings(List<string> ls)
        {
            // Null and empty input both return null, matching GetStringPorts.
            if (ls == null)
                return null;

            if (ls.Count < 1)
                return null;

            StringBuilder s = new StringBuilder();

            for (int i = 0; i < ls.Count; ++i)
            {
                // The output uses ", " so that GetStringList can split it back into the same
                // entries.
                if (i == ls.Count - 1)
                    s.Append(ls[i]);
                else
                    s.Append(ls[i] + ", ");
            }

            return s.ToString();
        }

        /// <summary>
        /// Translates string to List.
        /// Delimiter is a comma followed by optional white space.
        /// </summary>
        /// <param name="s">String which is the objective to parse.</param>
        /// <returns>List.</returns>
        public static List<string> GetStringList(string s)
        {
            List<string> ret = new List<string>();

            if (string.IsNullOrEmpty(s))
                return ret;

            // Empty entries are kept, so "a,,b" gives "a", "", "b". Only whitespace after a comma
            // is removed.
            string[] lines = System.Text.RegularExpressions.Regex.Split(s, ",\\s*");

            if (lines == null)
                return ret;

            ret.AddRange(lines);

            return ret;
        }

        /// <summary>
        /// Translates address string from List<string> to string.
        /// </summary>
        /// <param name="ls">List.</param>
        /// <returns>Strings including address strings.</returns>
        public static string GetStringsByNewLine(List<string> ls)
        {
            // Null and empty input both return null.
            if (ls == null)
                return null;

            if (ls.Count < 1)
                return null;

            StringBuilder s = new StringBuilder();

            for (int i = 0; i < ls.Count; ++i)
            {
                if (i == ls.Count - 1)
                    s.Append(ls[i]);
                else
                    s.Append(ls[i] + "\n");
            }

            return s.ToString();
        }

        /// <summary>
        /// Translates string to List<string>.
        /// Delimiter is a new line; empty lines are skipped.
        /// </summary>
        /// <param name="s">String which is the objective to parse.</param>
        /// <returns>List.</returns>
        public static List<string> GetStringListByNewLine(string s)
        {
            List<string> ret = new List<string>();

            if (string.IsNullOrEmpty(s))
                return ret;

            // Environment.NewLine is listed first so a CRLF pair is matched whole and no "\r" is
            // left behind. Blank lines are dropped, so "a\r\n\r\nb" gives "a", "b". Lines holding
            // only spaces are kept.
            string[] lines = s.Split(new string[] { Environment.NewLine, "\n" }, StringSplitOptions.RemoveEmptyEntries);

            if (lines == null)
                return ret;

            ret.AddRange(lines);

            return ret;
        }
        #endregion
 
        /// <summary>
        /// Loads all host addresses which belong to this application server.
        /// </summary>
        /// <param name="cb">RadComboBox.</param>
        public static void LoadHostAddresses(RadComboBox cb)
        {
            try
            {
                System.Net.IPAddress[] ipAddr;
                // Every address the host name resolves to is listed, including IPv6 ones, in the
                // order DNS returns them.
                ipAddr = Dns.GetHostAddresses(Dns.GetHostName());
                foreach (IPAddress s in ipAddr)
                {
                    string item = s.ToString();
                    RadComboBoxItem newitem = new RadComboBoxItem(item, item);
                    cb.Items.Add(newitem);
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Loads ssl certificate file path from list to Telerik RadComboBox.
        /// </summary>
        /// <param name="cb">Telerik.Web.UI.RadComboBox control.</param>
        public static void LoadSSLCertificate(RadComboBox cb)
        {
            TorlaNorConfigManager configManager = WebAdmin_Config.ConfigManager;
            if (configManager == null)
                return;

            // This reads the nested setting "SSL Cert List", where each entry is a dictionary of
            // fields keyed by name.
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> Listsslcert = configManager.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SSL Cert List");
            List<TorlaNorSettingField<Dictionary<string, object>>> sslcertsList = Listsslcert.EffectiveValue;
            if (sslcertsList == null) return;

            for (int i = 0; i < sslcertsList.Count; ++i)
            {
                //Store returned data
                TorlaNorSettingField<string> sslcertpath =
                          sslcertsList[i].EffectiveValue["SSL Cert Path"] as TorlaNorSettingField<string>;

                // Entries with an empty or null path are skipped, so the item count can be lower
                // than the list count.
                if (!string.IsNullOrEmpty(sslcertpath.EffectiveValue))
                {
                    RadComboBoxItem item = new RadComboBoxItem(sslcertpath.EffectiveValue, sslcertpath.EffectiveValue);
                    cb.Items.Add(item);
                }
            }
        }

    /// <summary>
    /// Converts the date time into the time zone at the given index.
    /// </summary>
    /// <param name="dt">DateTime object.</param>
    /// <param name="i">Index of the time zone.</param>
    /// <returns>
    /// Converted DateTime object.
    /// </returns>
    /// <remarks></remarks>
    public static DateTime GetDateTimeIn(DateTime dt, int i)
    {
        List<TorlaNorTimeZoneInfo> zones = TorlaNorTimeZoneInfo.GetTimeZones();

        // An index out of range returns the input unchanged rather than throwing. Callers cannot
        // tell a conversion from a fallback.
        if (i < 0 || (i >= zones.Count))
            return dt;

        try
        {
            TorlaNorTimeZoneInfo info = zones[i];
            DateTime ret = info.ConvertFrom(dt);
            return ret;
        }
        catch (Exception )
        {
            // A failed conversion also falls back to the unconverted value.
            return dt;
        }
    }

    /// <summary>
    /// The order here is the meaning of the index passed to GetEncoding. Reordering these entries
    /// changes which encoding stored indexes map to.
    /// </summary>
    private static string[] encodings =
        {
            "iso-8859-1",
            "windows-874",
            "gb2312",
            "big5",
            "iso-2022-jp",
            "ks_c_5601-1987",
            "utf-8"
        };

    /// <summary>
    /// Gets the encoding based on the offset value.
    /// </summary>
    /// <param name="i">Offset value.</param>
    /// <returns>Encoding value.</returns>
    /// <remarks></remarks>
    public static string GetEncoding(int i)
    {
        // Any out-of-range index, including negative ones, gives the first entry.
        if (i < 0 || (i >= encodings.Length))
            return encodings[0];

        return encodings[i];
    }

    /// <summary>
    /// Gets the name of the server machine.
    /// </summary>
    /// <returns>server machine name.</returns>
    /// <remarks></remarks>
    public static string GetServerHostName()
    {
        try
        {
            return Dns.GetHostName();
        }
        catch (Exception )
        {
            // Null signals failure, so callers must check for it before using the name.
            return null;
        }
    }

    /// <summary>
    /// Loads the message rule conditions to RadListBox control.
    /// </summary>
    /// <param name="lst">RadListBox.</param>
    /// <remarks></remarks>
    public static void LoadMessageRuleConditions2(RadListBox lst)
    {
        //Get Conditions
        XmlDocument actionDocument = new XmlDocument();
        actionDocument.Load(HttpContext.Current.Server.MapPath("~/App_Data/conditions.xml"));
        //Load Conditions into CheckBoxes[]
        XmlNodeList chkList = actionDocument.SelectNodes("/conditions/value");

        //Create new CheckBoxes
        for (int ii = 0; ii < chkList.Count; ++ii)
        {
            RadListBoxItem item = new RadListBoxItem();

            CheckBox chk = new CheckBox();
            chk.ID = "chk";

            HyperLink hl = new HyperLink();
            hl.ID = "hl";
            hl.Text = chkList[ii].InnerText;
            hl.NavigateUrl = "javascript:;";
            hl.CssClass = "hyperlink";
            hl.ToolTip = "TODO : Comments";
            // The position in the file is passed to ShowDialog1, so the script side depends on the
            // order of the XML nodes.
            hl.Attributes.Add("onclick", string.Format("ShowDialog1({0})", ii));

            // These positions are hard-coded. Inserting or removing a node in the file shifts
            // which conditions get disabled.
            if (ii == 7 ||
                ii == 14 ||
                ii == 18)
            {
                chk.Enabled = false;
                hl.Enabled = false;
                // Clearing the attributes also removes the onclick added above, so the disabled
                // entries open no dialog.
                hl.Attributes.Clear();
            }

            if (ii == 12 || ii == 15)
            {
                // Positions 12 and 15 stay checkable but have no link target and no dialog.
                hl.NavigateUrl = null;
                hl.Attributes.Clear();
            }

            item.Controls.Add(chk);
            item.Controls.Add(hl);

            lst.Items.Add(item);
        }
    }

    /// <summary>
    /// Loads the message rule conditions to RadListBox control.
    /// </summary>
    /// <param name="lst">RadListBox.</param>
    /// <remarks></remarks>
    public static void LoadMessageRuleConditions(RadListBox lst)
    {
        XmlDocument doc = new XmlDocument();
        // This is the localized version: each /conditions/data node must have both a value child
        // and a comments child, or the lines below throw.
        doc.LoadXml(Resources.Translation.conditions);
        XmlNodeList nodelist = doc.SelectNodes("/conditions/data");

        for (int ii = 0; ii < nodelist.Count; ++ii)
        {
            XmlElement element = nodelist[ii]["value"];
            XmlElement comments = nodelist[ii]["comments"];

            RadListBoxItem item = new RadListBoxItem();
            CheckBox chk = new CheckBox();
            chk.ID = "chk";

            HyperLink hl = new HyperLink();
            hl.ID = "hl";
            hl.Text = element.InnerText;
            hl.NavigateUrl = "javascript:;";
            hl.CssClass = "hyperlink";
            hl.ToolTip = comments.InnerText;
            hl.Attributes.Add("onclick", string.Format("ShowDialog1({0})", ii));

            // These are the same hard-coded positions as LoadMessageRuleConditions2, so both XML
            // sources must list conditions in the same order.
            if (ii == 7 ||
                ii == 14 ||
                ii == 18)
            {
                chk.Enabled = false;
                hl.Enabled = false;
                hl.Attributes.Clear();
            }

            if (ii == 12 || ii == 15)
            {
                hl.NavigateUrl = null;
                hl.Attributes.Clear();
            }

            item.Controls.Add(chk);
            item.Controls.Add(hl);

            lst.Items.Add(item);
        }
    }

    /// <summary>
    /// Loads the message rule actions to RadListBox control.
    /// </summary>
    /// <param name="lst">RadListBox.</param>
    /// <remarks></remarks>
    public static void LoadMessageRuleActions2(RadListBox lst)
    {
        //Get Actions
        XmlDocument actionDocument = new XmlDocument();
        actionDocument.Load(HttpContext.Current.Server.MapPath("~/App_Data/actions.xml"));

        //Load Actions into CheckBoxes[]
        XmlNodeList chkList = actionDocument.SelectNodes("/actions/value");

        //Create new CheckBoxes
        for (int ii = 0; ii < chkList.Count; ++ii)
        {
            RadListBoxItem item = new RadListBoxItem();

            CheckBox chk = new CheckBox();
            chk.ID = "chk";

            HyperLink hl = new HyperLink();
            hl.ID = "hl";
            hl.Text = chkList[ii].InnerText;
            hl.NavigateUrl = "javascript:;";
            hl.CssClass = "hyperlink";
            hl.ToolTip = "TODO : Comments";
            // The index is passed to ShowDialog2 here, while conditions use ShowDialog1.
            hl.Attributes.Add("onclick", string.Format("ShowDialog2({0})", ii));

            //do not support actions
            //SET AS PRIORITY, SET IMPORTANCE, SET SENSITIVITY, PERFORM CUSTOM ACTION, ACTIVE CLIENT, SET REPLY TEMPLATE, SET SUBJECT FIELD
            if (ii == 0 || ii == 1 || ii == 2 || ii == 4 || ii == 5 || ii == 8 || ii == 12)
            {
                chk.Enabled = false;
                hl.Enabled = false;
                hl.Attributes.Clear();
            }

            //MOVE TO MAILBOX, MOVE TO HOLD FILTER, DELETE ON POP3 SERVER,SERVER
            if (ii == 6 || ii == 7 || ii == 11 || ii == 13)
            {
                hl.NavigateUrl = null;
                hl.Attributes.Clear();
            }

            item.Controls.Add(chk);
            item.Controls.Add(hl);

            lst.Items.Add(item);
        }
    }


    /// <summary>
    /// Loads the message rule actions to RadListBox control.
    /// </summary>
    /// <param name="lst">RadListBox.</param>
    /// <remarks></remarks>
    public static void LoadMessageRuleActions(RadListBox lst)
    {
        XmlDocument doc = new XmlDocument();
        // Each /actions/data node needs both a value child and a comments child.
        doc.LoadXml(Resources.Translation.actions);
        XmlNodeList nodelist = doc.SelectNodes("/actions/data");

        for (int ii = 0; ii < nodelist.Count; ++ii)
        {
            XmlElement element = nodelist[ii]["value"];
            XmlElement comments = nodelist[ii]["comments"];

            RadListBoxItem item = new RadListBoxItem();
            CheckBox chk = new CheckBox();
            chk.ID = "chk";

            HyperLink hl = new HyperLink();
            hl.ID = "hl";
            hl.Text = element.InnerText;
            hl.NavigateUrl = "javascript:;";
            hl.CssClass = "hyperlink";
            hl.ToolTip = comments.InnerText;
            hl.Attributes.Add("onclick", string.Format("ShowDialog2({0})", ii));

            //do not support actions
            //SET AS PRIORITY, SET IMPORTANCE, SET SENSITIVITY, PERFORM CUSTOM ACTION, ACTIVE CLIENT, SET REPLY TEMPLATE, SET SUBJECT FIELD
            if (ii == 0 || ii == 1 || ii == 2 || ii == 4 || ii == 5 || ii == 8 || ii == 12)
            {
                chk.Enabled = false;
                hl.Enabled = false;
                hl.Attributes.Clear();
            }

            //MOVE TO MAILBOX, MOVE TO HOLD FILTER, DELETE ON POP3 SERVER,SERVER
            if (ii == 6 || ii == 7 || ii == 11 || ii == 13)
            {
                hl.NavigateUrl = null;
                hl.Attributes.Clear();
            }

            item.Controls.Add(chk);
            item.Controls.Add(hl);

            lst.Items.Add(item);
        }
    }
}
