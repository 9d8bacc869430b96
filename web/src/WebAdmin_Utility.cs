/*
 * Serves the admin pages. It converts between access-level enum names, translated labels and user
 * records from WebAdmin_Config.ConfigManager. It fills Telerik combo boxes with the levels the
 * signed-in user may assign, and it decides whether a user may act on a domain or on a locked
 * setting field. ChangeSetting and RestoreSetting write page values into setting fields in a fixed
 * order around locking: values are written whenever the field is unlocked, and a failed lock or
 * unlock ends up as false or a skipped write. The ADMIN id is recognised before any user lookup
 * and gets full rights in the level, permission and lock checks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Xml;
using System.Security.Principal;
using Telerik.Web.UI;
using Thought.vCards;
using TaldaTec.TorlaNor;
using TaldaTec.TorlaNor.Config;
using LumenWorks.Framework.IO.Csv;
using System.IO;

 public static class WebAdmin_Utility
 {

     public const string PasswordString = "**********";

     /// <summary>
     /// IsReservedName compares against these ignoring case, so "PostMan" or "AUTOREPLY" also count
     /// as reserved.
     /// </summary>
     public static string[] ReservedName = new string[] { "postman", "usersettings", "userinfo", "autoreply" };

     /// <summary>
     /// Returns null when the list is null or empty or when m is null or empty; otherwise it
     /// returns an HTML block of m between the two translated phrases, followed by an ordered list.
     /// </summary>
     public static string BuildFailList(List<string> ls, string m)
     {
         if (ls == null)
             return null;
         if (ls.Count < 1 || String.IsNullOrEmpty(m))
             return null;

         StringBuilder sb = new StringBuilder();
         sb.Append("<div style='overflow:auto; height:100px;'>");
         sb.Append(Resources.Translation.ExceptionFollowing1 + " " + m + " " + Resources.Translation.ExceptionFollowing2);
         sb.Append("<ol>");
         // Items are placed into the markup exactly as they are in the list.
         for (int i = 0; i < ls.Count; ++i)
             sb.Append(String.Format("<li>{0}</li>", ls[i]));
         sb.Append("</ol>");
         sb.Append("</div>");
         // Empties the caller's list once it is rendered, so the same failures are not reported
         // twice.
         ls.Clear();
         return sb.ToString();
     }

     /// <summary>
     /// Same markup as the other overload, but it lists each user's AccountName under a single
     /// translated phrase.
     /// </summary>
     public static string BuildFailList(List<TorlaNorUser> ls)
     {
         if (ls == null)
             return null;
         if (ls.Count < 1)
             return null;

         StringBuilder sb = new StringBuilder();
         sb.Append("<div style='overflow:auto; height:100px;'>");
         sb.Append(Resources.Translation.ExceptionFollowing3);
         sb.Append("<ol>");
         for (int i = 0; i < ls.Count; ++i)
             sb.Append(String.Format("<li>{0}</li>", ls[i].AccountName));
         sb.Append("</ol>");
         sb.Append("</div>");
         ls.Clear();
         return sb.ToString();
     }
     /// <summary>
     /// Matches enum names such as "DomainAdmin". Any other text, including null, yields
     /// NormalUser.
     /// </summary>
     public static TorlaNorUser.AccessLevel GetExactAccessLevel(string accessName)
     {
         if (accessName == TorlaNorUser.AccessLevel.SystemAdmin.ToString())
             return TorlaNorUser.AccessLevel.SystemAdmin;
         else if (accessName == TorlaNorUser.AccessLevel.DomainAdmin.ToString())
             return TorlaNorUser.AccessLevel.DomainAdmin;
         return TorlaNorUser.AccessLevel.NormalUser;
     }
     /// <summary>
     /// Matches the translated labels that GetAccessName produces, so it reads back a combo item's
     /// text. Unmatched text yields NormalUser.
     /// </summary>
     public static TorlaNorUser.AccessLevel GetAccessLevel(string accessName)
     {
         if (accessName == Resources.Translation.GeneralLblSvrSystemAdministrator)
             return TorlaNorUser.AccessLevel.SystemAdmin;
         else if (accessName == Resources.Translation.GeneralLblSvrDomainAdministrator)
             return TorlaNorUser.AccessLevel.DomainAdmin;
         return TorlaNorUser.AccessLevel.NormalUser;
     }

     /// <summary>
     /// Appends the levels the user id may assign and selects the first one. Items are added to
     /// whatever the combo already holds; only the failure paths clear it. Returns true only when
     /// items were added.
     /// </summary>
     public static bool LoadAccessLevel(RadComboBox cb, string id)
     {
         // Enum.GetNames supplies each item value, and GetAccessName supplies the visible text.
         string[] names = Enum.GetNames(typeof(TorlaNorUser.AccessLevel));
         if (id == TorlaNorConfigManager.ADMIN)
         {
             for (int i = 0; i < names.Length; ++i)
                 cb.Items.Add(new RadComboBoxItem(GetAccessName(names[i]), names[i]));
             cb.SelectedIndex = 0;
          
             return true;
         }
         TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(id);
         if (user == null)
         {
             // An id with no stored user gets an empty combo and false.
             cb.Items.Clear();
             return false;
         }
         if (user.PermissionLevel == TorlaNorUser.AccessLevel.SystemAdmin)
         {
             for (int i = 0; i < names.Length; ++i)
                 cb.Items.Add(new RadComboBoxItem(GetAccessName(names[i]), names[i]));
              cb.SelectedIndex = 0;
             return true;
         }
         else if (user.PermissionLevel == TorlaNorUser.AccessLevel.DomainAdmin)
         {
             // A domain admin is offered every level except SystemAdmin.
             for (int i = 0; i < names.Length; ++i)
             {
                 if (names[i] != TorlaNorUser.AccessLevel.SystemAdmin.ToString())
                     cb.Items.Add(new RadComboBoxItem(GetAccessName(names[i]), names[i]));
             }
             cb.SelectedIndex = 0;
             return true;
         }
         else if (user.PermissionLevel == TorlaNorUser.AccessLevel.NormalUser)
         {

             // A normal user may assign nothing, so the combo is cleared. A level not matched by
             // any branch returns false without clearing.
             cb.Items.Clear();
         }
         return false;
     }
     /// <summary>
     /// Works like the overload above, but it selects useredit's current level instead of the first
     /// item. It returns false at once when there is no user to edit, leaving the combo untouched.
     /// </summary>
     public static bool LoadAccessLevel(RadComboBox cb, string id, TorlaNorUser useredit)
     {
         string[] names = Enum.GetNames(typeof(TorlaNorUser.AccessLevel));
         if (useredit == null)
             return false;
         if (id == TorlaNorConfigManager.ADMIN)
         {
             for (int i = 0; i < names.Length; ++i)
                 cb.Items.Add(new RadComboBoxItem(GetAccessName(names[i]), names[i]));
             SetPermissionIndex(cb, useredit);
             return true;
         }
         TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(id);
         if (user == null)
         {
             cb.Items.Clear();
             return false;
         }
         if (user.PermissionLevel == TorlaNorUser.AccessLevel.SystemAdmin)
         {
             for (int i = 0; i < names.Length; ++i)
                 cb.Items.Add(new RadComboBoxItem(GetAccessName(names[i]), names[i]));
             SetPermissionIndex(cb, useredit);
             return true;
         }
         else if (user.PermissionLevel == TorlaNorUser.AccessLevel.DomainAdmin)
         {
             // When a domain admin opens a system admin, the combo holds only the SystemAdmin
             // item. The method returns false even though that item is filled in and selected.
             if (useredit.PermissionLevel == TorlaNorUser.AccessLevel.SystemAdmin)
             {
                 cb.Items.Add(new RadComboBoxItem(GetAccessName(TorlaNorUser.AccessLevel.SystemAdmin.ToString()), TorlaNorUser.AccessLevel.SystemAdmin.ToString()));
                 cb.SelectedIndex= 0;
                 return false;
             }
             for (int i = 0; i < names.Length; ++i)
             {
                 if (names[i] != TorlaNorUser.AccessLevel.SystemAdmin.ToString())
                     cb.Items.Add(new RadComboBoxItem(GetAccessName(names[i]), names[i]));
             }
             SetPermissionIndex(cb, useredit);
             return true;
         }
         else if (user.PermissionLevel == TorlaNorUser.AccessLevel.NormalUser)
         {
             cb.Items.Clear();
         }
         return false;
     }

     /// <summary>
     /// Returns null for a string that is not one of the enum names.
     /// </summary>
     public static string GetAccessName(string s)
     {
         if (s == TorlaNorUser.AccessLevel.SystemAdmin.ToString())
             return Resources.Translation.GeneralLblSvrSystemAdministrator;
         else if (s == TorlaNorUser.AccessLevel.DomainAdmin.ToString())
             return Resources.Translation.GeneralLblSvrDomainAdministrator;
         else if (s == TorlaNorUser.AccessLevel.NormalUser.ToString())
             return Resources.Translation.GeneralLblSvrNormalUser;
         return null;
     }

     /// <summary>
     /// The ADMIN id gets the system-administrator label without a lookup. An unknown id gets null.
     /// </summary>
     public static string GetUserLevel(string id)
     {
         if (id == TorlaNorConfigManager.ADMIN)
             return Resources.Translation.GeneralLblSvrSystemAdministrator;
         TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(id);
         if (user != null)
             return GetAccessName(user.PermissionLevel.ToString());
         return null;
     }
     /// <summary>
     /// An unknown id falls to NormalUser, the level that the checks below reject.
     /// </summary>
     public static TorlaNorUser.AccessLevel GetPermissionLevel(string id)
     {
         if (id == TorlaNorConfigManager.ADMIN)
             return TorlaNorUser.AccessLevel.SystemAdmin;
         TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(id);
         if (user != null)
             return user.PermissionLevel;
         return TorlaNorUser.AccessLevel.NormalUser;
     }
     public static bool IsValidUser( string id, string dom2)
     {
         TorlaNorUser.AccessLevel perm = GetPermissionLevel(id);
         if (perm == TorlaNorUser.AccessLevel.SystemAdmin)
             return true;
         else if (perm == TorlaNorUser.AccessLevel.DomainAdmin)
         {
             string s = GetDomain(id);
             if (String.IsNullOrEmpty(s))
                 return false;
             return s.Equals(dom2, StringComparison.OrdinalIgnoreCase);
         }
         return false;
     }

     /// <summary>
     /// isdomainadmin is true only for the DomainAdmin level, even when the domain does not match
     /// and false is returned.
     /// </summary>
     public static bool IsValidUser(string id, string dom2, out bool isdomainadmin)
     {
         isdomainadmin = true;
         TorlaNorUser.AccessLevel perm = GetPermissionLevel(id);
         if (perm == TorlaNorUser.AccessLevel.SystemAdmin)
         {
             isdomainadmin = false;
             return true;
         }
         else if (perm == TorlaNorUser.AccessLevel.DomainAdmin)
         {
             isdomainadmin = true;
             string s = GetDomain(id);
             if (String.IsNullOrEmpty(s))
                 return false;
             return s.Equals(dom2, StringComparison.OrdinalIgnoreCase);
         }
         isdomainadmin = false;
         return false;
     }
     /// <summary>
     /// Returns the text after '@' only when there is exactly one '@'. "a@b@c" and "admin" both
     /// give null, which IsValidUser treats as no domain.
     /// </summary>
     public static string GetDomain(string id)
     {
         string[] s = id.Split('@');
         if (s != null && s.Length == 2)
             return s[1];
         return null;
     }
     /// <summary>
     /// ADMIN and system admins always pass. Another non-normal user passes when the field is
     /// unlocked, or when it is locked at exactly that user's level. For example, a domain admin
     /// facing a field locked at SystemAdmin gets false.
     /// </summary>
     public static bool CanAccessLock<T>(TorlaNorSettingField<T> s, string id)
     {
         if (id == TorlaNorConfigManager.ADMIN)
             return true;
         TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(id);
         if (user != null)
         {
             if (user.PermissionLevel == TorlaNorUser.AccessLevel.SystemAdmin)
                 return true;
             else if (user.PermissionLevel == s.LockedAccessLevel && user.PermissionLevel != TorlaNorUser.AccessLevel.NormalUser && s.Locked)
                 return true;
             else if (user.PermissionLevel != TorlaNorUser.AccessLevel.NormalUser && !s.Locked)
                 return true;
         }
         return false;
     }
     /// <summary>
     /// Any exception from the field's Lock is caught and reported as false.
     /// </summary>
     public static bool Lock<T>(TorlaNorSettingField<T> s, IIdentity identity)
     {
         try
         {
             return s.Lock(identity);
         }
         catch (Exception)
         {
         }
         return false;
     }
     /// <summary>
     /// The ADMIN id locks with a null password. Other ids send the password stored on their user
     /// record. An unknown id, or an exception, gives false.
     /// </summary>
     public static bool Lock<T>(TorlaNorSettingField<T> s, string id)
     {
         try
         {
             if (id == TorlaNorConfigManager.ADMIN)
                 return s.Lock(id, null);       // admin does not need to send password
             TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(id);
             if (user != null)
                 return s.Lock(id, user.Password);
         }
         catch (Exception)
         {
         }
         return false;
     }
     public static bool Unlock<T>(TorlaNorSettingField<T> s, IIdentity identity)
     {
         try
         {
             return s.Unlock(identity);
         }
         catch (Exception)
         {
         }
         return false;
     }
     /// <summary>
     /// Mirrors Lock with Unlock. The ADMIN id sends no password, other users send their stored
     /// one, and any exception gives false.
     /// </summary>
     public static bool Unlock<T>(TorlaNorSettingField<T> s, string id)
     {

         try
         {
             if (id == TorlaNorConfigManager.ADMIN)
                 return s.Unlock(id, null);       // admin does not need to send password
             TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(id);
             if (user != null)
                 return s.Unlock(id, user.Password);
         }
         catch (Exception)
         {
         }
         return false;
     }
     /// <summary>
     /// Puts a settings page's value into a field as its SettingInfo control asks (the default, or its
     /// override and visibility with the value when overriding), locks or unlocks the field, and puts
     /// the value again once the field is unlocked. The level pages save the field afterwards.
     /// </summary>
     public static void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
     {
         // A locked field is left untouched here; DoLocking decides whether it becomes writable.
         if (!s.Locked)
         {
             if (sinfo.DefaultChecked)
                 s.SetDefault(defval);
             else
             {
                 s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                 s.Visible = sinfo.visible;
                 if (sinfo.OverridingOrInheriting)
                     s.SettingValue = val;
             }
         }
         // DoLocking can lock or unlock the field, so its state must be checked again afterwards.
         sinfo.DoLocking<T>(s);
         // When the field was locked and DoLocking unlocked it, this pass is the one that applies
         // the page's value. When the field stayed unlocked, the same values are written a second
         // time.
         if (!s.Locked)
         {
             if (sinfo.DefaultChecked)
                 s.SetDefault(defval);
             else
             {
                 s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                 s.Visible = sinfo.visible;
                 if (sinfo.OverridingOrInheriting)
                     s.SettingValue = val;
             }
         }
     }
     /// <summary>
     /// Puts back a field's lock, override, visibility and value as they were before a save that
     /// failed (the signed-in user unlocks what it had locked).
     /// </summary>
     public static void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp)
     {
         try
         {
             // Was locked but now unlocked: the values are written while the field can still take
             // them, then it is locked again for lockedby.
             if (locked && !s.Locked)
             {
                 s.OverridingOrInheriting = ooi;
                 s.Visible = visible;
                 if (ooi)
                     s.SettingValue = tmp;
                 Lock<T>(s, lockedby);
             }
             // Was unlocked but now locked: the current request's user unlocks it, and values are
             // written only if the unlock took effect.
             if (!locked && s.Locked)
             {
                 Unlock<T>(s, HttpContext.Current.User.Identity.Name);
                 if (!s.Locked)
                 {
                     s.OverridingOrInheriting = ooi;
                     s.Visible = visible;
                     if (ooi)
                         s.SettingValue = tmp;
                 }
             }
             // This also runs right after a successful unlock above, so in that case the same
             // values are written twice. Any exception in the restore, including one with no
             // current HttpContext, is swallowed.
             if (!locked && !s.Locked)
             {
                 s.OverridingOrInheriting = ooi;
                 s.Visible = visible;
                 if (ooi)
                     s.SettingValue = tmp;
             }
         }
         catch
         {
         }
     }
     /// <summary>
     /// Empty or null text gives null rather than an empty HTML string.
     /// </summary>
     public static string FormatMessage(string s)
     {
         if (String.IsNullOrEmpty(s))
             return null;
         return WebMail_Utility.NormalizeToHTML(s);
     }
     /// <summary>
     /// Joins items with ", " and cuts the trailing separator, so ["a","b"] becomes "a, b". A null
     /// or empty list gives null.
     /// </summary>
     public static string GetStringList(List<string> ls)
     {
         if (ls == null)
             return null;
         if (ls.Count < 1)
             return null;
         StringBuilder sb = new StringBuilder();
         for (int i = 0; i < ls.Count; ++i)
             sb.Append(ls[i] + ", ");
         sb.Remove(sb.Length - 2, 2);
         return sb.ToString();
     }

     /// <summary>
     /// Selects the item whose value is the user's level name. A negative index leaves the current
     /// selection in place.
     /// </summary>
     private static void SetPermissionIndex(RadComboBox cb, TorlaNorUser useredit)
     {
         if (useredit != null)
         {
             RadComboBoxItem myitem = cb.Items.FindItemByValue(useredit.PermissionLevel.ToString());
             int index = cb.Items.IndexOf(myitem);
             if (index >= 0)
                 cb.SelectedIndex = index;
         }
     }

     /// <summary>
     /// True for the ADMIN id, system admins and domain admins. False for normal users and unknown
     /// ids.
     /// </summary>
     public static bool CanSetAccessLevel(string id)
     {
         string[] names = Enum.GetNames(typeof(TorlaNorUser.AccessLevel));
         if (id == TorlaNorConfigManager.ADMIN)
             return true;
         TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(id);
         if (user == null)
             return false;
         if (user.PermissionLevel == TorlaNorUser.AccessLevel.SystemAdmin)
             return true;
         if (user.PermissionLevel == TorlaNorUser.AccessLevel.DomainAdmin)
             return true;
         return false;
     }

     /// <summary>
     /// Null or empty input comes back unchanged and unquoted. Otherwise CR and LF become spaces,
     /// double quotes become single quotes, and the result is wrapped in double quotes, so He said
     /// "hi"\r\n becomes "He said 'hi'  ".
     /// </summary>
     public static string FormatStringForCSV(string s)
     {
         if (String.IsNullOrEmpty(s))
             return s;
         if (s.IndexOf("\r") >= 0)
            s = s.Replace("\r", " ");
         if (s.IndexOf("\n") >= 0)
            s = s.Replace("\n", " ");
         if (s.IndexOf("\"") >= 0)
            s = s.Replace("\"", "'");

         return '"' + s + '"';
     }

     /// <summary>
     /// Escapes each comma with a backslash instead of quoting, so "a,b" becomes a\,b. Line breaks
     /// become spaces.
     /// </summary>
     public static string FormatStringForCSV2(string s)
     {
         if (String.IsNullOrEmpty(s))
             return s;
         if (s.IndexOf(',') >= 0)
             s = s.Replace(",", @"\,");
         if (s.IndexOf("\r") >= 0)
             s = s.Replace("\r", " ");
         if (s.IndexOf("\n") >= 0)
             s = s.Replace("\n", " ");

         return s;
     }
     /// <summary>
     /// The true argument tells CsvReader that the first row holds the headers. A missing file
     /// makes StreamReader throw, and the exception is not caught here.
     /// </summary>
     public static List<string> GetCSVHeaders(string filename)
     {
         List<string> listHeaders = new List<string>();
         using (CsvReader csv =
             new CsvReader(new StreamReader(filename), true))
         {
             // Retrieve field header names
             string[] heads = csv.GetFieldHeaders();
             listHeaders.AddRange(heads);
         }
         return listHeaders;
     }
     /// <summary>
     /// A zero or negative total shows the no-matches text. Otherwise offset and total fill the
     /// translated items pattern.
     /// </summary>
     public static string GetStatusMessage(int offset, int total)
     {
         if (total <= 0)
             return Resources.Translation.ErrMsgEmailAddressNoMatches;
         return String.Format(Resources.Translation.AliasPgLblSvrItems, offset, total);
     }

     /// <summary>
     /// Reads the progress bar color from the current theme's customstyle.xml. Any failure, such as
     /// a missing file or missing node, gives "blue".
     /// </summary>
     public static string GetProgressBarColor(HttpRequest request)
     {
         try
         {
             // The Theme cookie picks the folder, with "Default" when the cookie is absent.
             string theme = (request.Cookies["Theme"] == null) ? "Default" : request.Cookies["Theme"].Value;
             string relPath = String.Format("~/App_Themes/{0}/customstyle.xml", theme);

             string themesRoot = Path.GetFullPath(HttpContext.Current.Server.MapPath("~/App_Themes/"));
             // The trailing separator keeps a sibling folder such as "App_ThemesX" from passing
             // the prefix test below.
             if (!themesRoot.EndsWith(Path.DirectorySeparatorChar.ToString()))
                 themesRoot += Path.DirectorySeparatorChar;
             string fullPath = Path.GetFullPath(HttpContext.Current.Server.MapPath(relPath));
             // A cookie value such as "../x" that resolves outside App_Themes gets the fallback
             // color instead of a file read.
             if (!fullPath.StartsWith(themesRoot, StringComparison.OrdinalIgnoreCase))
                 return "blue";

             XmlDocument doc = new XmlDocument();
             // With no resolver, the load does not fetch external DTDs or entities.
             doc.XmlResolver = null;
             doc.Load(fullPath);
             XmlNode xRoot = doc.DocumentElement;
             XmlNode xTable = xRoot.SelectSingleNode("/styles/style/progressbar");

             // A missing progressbar node or color attribute throws here and ends in the catch.
             return xTable.Attributes["color"].Value;
         }
         catch
         {
             return "blue";
         }
     }
     /// <summary>
     /// Null sorts before any string and equals only null. Two strings are compared ignoring case
     /// under the current culture, so "abc" and "ABC" give 0.
     /// </summary>
     public static int CompareString(string s1, string s2)
     {
         if (s1 == null)
         {
             if (s2 == null)
                 return 0;
             else
                 return -1;    // s2 greater
         }
         else
         {
             if (s2 == null)
                 return 1;
             else
             {
                 return String.Compare(s1, s2, true);
             }
         }
     }
     public static bool IsReservedName(string s)
     {
         return Array.Exists(ReservedName, delegate(string e) { return e.Equals(s, StringComparison.OrdinalIgnoreCase); });
     }
     /// <summary>
     /// Accepts only the exact "yyyy-MM-dd HH:mm:ss" shape under the invariant culture. Null, a 'T'
     /// separator or missing seconds yield DateTime.MinValue, which callers must treat as no date.
     /// </summary>
     public static DateTime GetDateTimeFromDBString(string s)
     {
         try
         {
             DateTime d;
             bool ret = DateTime.TryParseExact(s, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture,
                                                 System.Globalization.DateTimeStyles.None, out d);

             if (ret)
                 return d;
             else
                 return DateTime.MinValue;
         }
         catch
         {
             return DateTime.MinValue;
         }
     }
 }
