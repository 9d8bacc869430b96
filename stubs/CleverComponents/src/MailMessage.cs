// Stand-in for CleverComponents.InetSuite.MailMessage (outside code): only the static address
// helpers that the project calls (047 TorlaNorMailMessage), written from those callers.
using System;
using System.Text;

namespace CleverComponents.InetSuite
{
    public class MailMessage
    {
        private const string Specials = "()<>[]:;@\\,.\"";

        /// <summary>Builds a header address such as <c>"Name" &lt;user@host&gt;</c>, or the bare address when there is no name.</summary>
        public static string GetCompleteEmailAddress(string name, string email)
        {
            email = (email ?? "").Trim();
            name = (name ?? "").Trim();
            if (name.Length == 0)
                return email;
            if (name.IndexOfAny(Specials.ToCharArray()) >= 0)
                name = "\"" + name.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
            return name + " <" + email + ">";
        }

        /// <summary>Splits a header address ("Name &lt;addr&gt;", "addr (Name)" or "addr") into display name and address.</summary>
        public static bool GetEmailAddressParts(string completeEmail, ref string name, ref string email)
        {
            name = "";
            email = "";
            if (completeEmail == null)
                return false;
            string s = completeEmail.Trim();
            int lt = LastUnquoted(s, '<');
            if (lt >= 0)
            {
                int gt = s.IndexOf('>', lt + 1);
                if (gt < 0)
                    return false;
                email = s.Substring(lt + 1, gt - lt - 1).Trim();
                name = Unquote(s.Substring(0, lt).Trim());
                return true;
            }
            int paren = LastUnquoted(s, '(');
            if (paren > 0 && s.EndsWith(")"))
            {
                email = s.Substring(0, paren).Trim();
                name = s.Substring(paren + 1, s.Length - paren - 2).Trim();
                return true;
            }
            email = s;
            return true;
        }

        private static int LastUnquoted(string s, char c)
        {
            bool quoted = false;
            int found = -1;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && quoted) { i++; continue; }
                if (s[i] == '"') quoted = !quoted;
                else if (s[i] == c && !quoted) found = i;
            }
            return found;
        }

        private static string Unquote(string s)
        {
            if (s.Length < 2 || s[0] != '"' || s[s.Length - 1] != '"')
                return s;
            StringBuilder sb = new StringBuilder();
            for (int i = 1; i < s.Length - 1; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length - 1) i++;
                sb.Append(s[i]);
            }
            return sb.ToString();
        }
    }
}
