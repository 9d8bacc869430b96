// Stand-in for the Thought.vCards library: reading a .vcf file (vCard 2.1 and 3.0: folded lines,
// QUOTED-PRINTABLE values, TYPE parameters, escaped characters) into the vCard model.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Thought.vCards
{
    public partial class vCard
    {
        /// <summary>Reads the first vCard of the file.</summary>
        public vCard(string path) : this()
        {
            using (StreamReader reader = new StreamReader(path, Encoding.UTF8, true))
                Read(reader);
        }

        public vCard(TextReader input) : this()
        {
            Read(input);
        }

        private void Read(TextReader input)
        {
            foreach (string line in UnfoldLines(input))
            {
                int colon = FindColon(line);
                if (colon < 0) continue;
                string[] head = line.Substring(0, colon).Split(';');
                string name = head[0];
                int dot = name.LastIndexOf('.');
                if (dot >= 0) name = name.Substring(dot + 1); // group prefix such as item1.
                name = name.ToUpperInvariant();
                if (name == "END") break;

                List<string> types = new List<string>();
                string encoding = null, charset = null;
                for (int i = 1; i < head.Length; i++)
                {
                    string p = head[i];
                    int eq = p.IndexOf('=');
                    string pname = eq < 0 ? "TYPE" : p.Substring(0, eq).ToUpperInvariant();
                    string pvalue = eq < 0 ? p : p.Substring(eq + 1);
                    if (pname == "ENCODING") encoding = pvalue.ToUpperInvariant();
                    else if (pname == "CHARSET") charset = pvalue;
                    else if (pname == "TYPE")
                        foreach (string t in pvalue.Split(',')) types.Add(t.Trim('"').ToUpperInvariant());
                }

                string raw = line.Substring(colon + 1);
                if (encoding == "QUOTED-PRINTABLE")
                    raw = DecodeQuotedPrintable(raw, charset);
                else if (encoding == "B" || encoding == "BASE64")
                    continue; // photos, logos, sounds: not used by the pages
                Apply(name, types, raw);
            }
        }

        private void Apply(string name, List<string> types, string raw)
        {
            switch (name)
            {
                case "FN": FormattedName = Unescape(raw); break;
                case "NAME": DisplayName = Unescape(raw); break;
                case "N":
                    {
                        string[] n = SplitValues(raw, ';');
                        FamilyName = Part(n, 0); GivenName = Part(n, 1); AdditionalNames = Part(n, 2);
                        NamePrefix = Part(n, 3); NameSuffix = Part(n, 4);
                        break;
                    }
                case "NICKNAME": foreach (string s in SplitValues(raw, ',')) if (s.Length > 0) Nicknames.Add(s); break;
                case "CATEGORIES": foreach (string s in SplitValues(raw, ',')) if (s.Length > 0) Categories.Add(s); break;
                case "ORG":
                    {
                        string[] o = SplitValues(raw, ';');
                        Organization = Part(o, 0); Department = Part(o, 1); Office = Part(o, 2);
                        break;
                    }
                case "TITLE": Title = Unescape(raw); break;
                case "ROLE": Role = Unescape(raw); break;
                case "MAILER": Mailer = Unescape(raw); break;
                case "PRODID": ProductId = Unescape(raw); break;
                case "TZ": TimeZone = Unescape(raw); break;
                case "UID": UniqueId = Unescape(raw); break;
                case "BDAY": BirthDate = ParseDate(raw); break;
                case "REV": RevisionDate = ParseDate(raw); break;
                case "CLASS":
                    switch (raw.Trim().ToUpperInvariant())
                    {
                        case "PUBLIC": AccessClassification = vCardAccessClassification.Public; break;
                        case "PRIVATE": AccessClassification = vCardAccessClassification.Private; break;
                        case "CONFIDENTIAL": AccessClassification = vCardAccessClassification.Confidential; break;
                    }
                    break;
                case "X-WAB-GENDER":
                    Gender = raw.Trim() == "1" ? vCardGender.Female : raw.Trim() == "2" ? vCardGender.Male : vCardGender.Unknown;
                    break;
                case "GEO":
                    {
                        string[] g = raw.Split(';', ',');
                        float f;
                        if (g.Length == 2 && float.TryParse(g[0], NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                        {
                            Latitude = f;
                            if (float.TryParse(g[1], NumberStyles.Float, CultureInfo.InvariantCulture, out f)) Longitude = f;
                        }
                        break;
                    }
                case "NOTE": Notes.Add(new vCardNote(Unescape(raw))); break;
                case "URL":
                    {
                        vCardWebSite site = new vCardWebSite(Unescape(raw));
                        site.IsWorkSite = types.Contains("WORK");
                        site.IsPersonalSite = types.Contains("HOME");
                        WebSites.Add(site);
                        break;
                    }
                case "EMAIL":
                    {
                        vCardEmailAddress email = new vCardEmailAddress(Unescape(raw).Trim());
                        email.IsPreferred = types.Contains("PREF");
                        foreach (vCardEmailAddressType t in Enum.GetValues(typeof(vCardEmailAddressType)))
                            if (types.Contains(t.ToString().ToUpperInvariant())) email.EmailType = t;
                        EmailAddresses.Add(email);
                        break;
                    }
                case "TEL":
                    {
                        vCardPhone phone = new vCardPhone(Unescape(raw).Trim());
                        phone.IsBBS = types.Contains("BBS"); phone.IsCar = types.Contains("CAR");
                        phone.IsCellular = types.Contains("CELL"); phone.IsFax = types.Contains("FAX");
                        phone.IsHome = types.Contains("HOME"); phone.IsISDN = types.Contains("ISDN");
                        phone.IsMessagingService = types.Contains("MSG"); phone.IsModem = types.Contains("MODEM");
                        phone.IsPager = types.Contains("PAGER"); phone.IsPreferred = types.Contains("PREF");
                        phone.IsVideo = types.Contains("VIDEO"); phone.IsVoice = types.Contains("VOICE");
                        phone.IsWork = types.Contains("WORK");
                        Phones.Add(phone);
                        break;
                    }
                case "ADR":
                    {
                        string[] a = SplitValues(raw, ';');
                        vCardDeliveryAddress adr = new vCardDeliveryAddress();
                        // post office box; extended address; street; city; region; postal code; country
                        string street = Part(a, 2);
                        if (Part(a, 1).Length > 0) street = street.Length > 0 ? Part(a, 1) + "\r\n" + street : Part(a, 1);
                        adr.Street = street; adr.City = Part(a, 3); adr.Region = Part(a, 4);
                        adr.PostalCode = Part(a, 5); adr.Country = Part(a, 6);
                        adr.IsDomestic = types.Contains("DOM"); adr.IsHome = types.Contains("HOME");
                        adr.IsInternational = types.Contains("INTL"); adr.IsParcel = types.Contains("PARCEL");
                        adr.IsPostal = types.Contains("POSTAL"); adr.IsWork = types.Contains("WORK");
                        DeliveryAddresses.Add(adr);
                        break;
                    }
                case "LABEL":
                    {
                        vCardDeliveryLabel label = new vCardDeliveryLabel();
                        label.Text = Unescape(raw);
                        label.IsDomestic = types.Contains("DOM"); label.IsHome = types.Contains("HOME");
                        label.IsInternational = types.Contains("INTL"); label.IsParcel = types.Contains("PARCEL");
                        label.IsPostal = types.Contains("POSTAL"); label.IsWork = types.Contains("WORK");
                        DeliveryLabels.Add(label);
                        break;
                    }
                case "SOURCE":
                    {
                        Uri uri;
                        if (Uri.TryCreate(raw.Trim(), UriKind.RelativeOrAbsolute, out uri))
                        {
                            vCardSource source = new vCardSource();
                            source.Uri = uri;
                            Sources.Add(source);
                        }
                        break;
                    }
            }
        }

        private static string Part(string[] parts, int i)
        {
            return i < parts.Length ? parts[i] : string.Empty;
        }

        /// <summary>Lines with folding undone: a line starting with a blank continues the one before,
        /// and a QUOTED-PRINTABLE line ending in '=' goes on in the next.</summary>
        private static IEnumerable<string> UnfoldLines(TextReader input)
        {
            StringBuilder current = null;
            string line;
            while ((line = input.ReadLine()) != null)
            {
                if (current != null && line.Length > 0 && (line[0] == ' ' || line[0] == '\t'))
                {
                    current.Append(line.Substring(1));
                    continue;
                }
                if (current != null && current.Length > 0 && current[current.Length - 1] == '='
                    && current.ToString().IndexOf("QUOTED-PRINTABLE", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    current.Length--;
                    current.Append(line);
                    continue;
                }
                if (current != null) yield return current.ToString();
                current = new StringBuilder(line);
            }
            if (current != null) yield return current.ToString();
        }

        /// <summary>Position of the colon ending the name and parameters (a quoted parameter may hold one).</summary>
        private static int FindColon(string line)
        {
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '"') quoted = !quoted;
                else if (line[i] == ':' && !quoted) return i;
            }
            return -1;
        }

        private static string[] SplitValues(string raw, char separator)
        {
            List<string> parts = new List<string>();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < raw.Length; i++)
            {
                char c = raw[i];
                if (c == '\\' && i + 1 < raw.Length) { sb.Append(c).Append(raw[++i]); continue; }
                if (c == separator) { parts.Add(Unescape(sb.ToString())); sb.Length = 0; continue; }
                sb.Append(c);
            }
            parts.Add(Unescape(sb.ToString()));
            return parts.ToArray();
        }

        private static string Unescape(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                if (c == '\\' && i + 1 < value.Length)
                {
                    char n = value[++i];
                    sb.Append(n == 'n' || n == 'N' ? "\r\n" : n.ToString());
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        private static string DecodeQuotedPrintable(string value, string charset)
        {
            Encoding enc = Encoding.UTF8;
            if (!string.IsNullOrEmpty(charset))
            {
                try { enc = Encoding.GetEncoding(charset); } catch (ArgumentException) { }
            }
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < value.Length; i++)
            {
                int hi, lo;
                if (value[i] == '=' && i + 2 < value.Length + 0 && i + 2 <= value.Length - 1
                    && (hi = HexValue(value[i + 1])) >= 0 && (lo = HexValue(value[i + 2])) >= 0)
                {
                    bytes.Add((byte)(hi * 16 + lo));
                    i += 2;
                }
                else bytes.AddRange(enc.GetBytes(value.Substring(i, 1))); // text left unencoded stays as it reads
            }
            return enc.GetString(bytes.ToArray());
        }

        private static int HexValue(char c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'A' && c <= 'F') return c - 'A' + 10;
            if (c >= 'a' && c <= 'f') return c - 'a' + 10;
            return -1;
        }

        private static DateTime? ParseDate(string raw)
        {
            string s = raw.Trim();
            string[] formats = { "yyyyMMdd", "yyyy-MM-dd", "yyyyMMdd'T'HHmmss'Z'", "yyyy-MM-dd'T'HH:mm:ss'Z'", "yyyyMMdd'T'HHmmss", "yyyy-MM-dd'T'HH:mm:ss" };
            DateTime d;
            if (DateTime.TryParseExact(s, formats, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out d))
                return d;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            return null;
        }
    }
}
