using System;
using System.Data.Odbc;
using System.IO;

namespace Migration.Tests
{
    /// <summary>
    /// Writes a small TorlaNor 4.5 installation: expmail.ini, config.mdb with two users of one
    /// domain, a group, a group policy, per-user Mail.mdb folder tables with their mail files, and
    /// an address book. The .mdb files are SQLite databases, read as the Access reader's stand-in
    /// reads them (SQLite3 ODBC driver).
    /// </summary>
    public static class Torlanor4DataSet
    {
        public const string Domain = "example.com";

        /// <summary>
        /// Creates the installation folder and returns the path of expmail.ini.
        /// </summary>
        public static string Create(string installPath, string windir)
        {
            if (Directory.Exists(installPath))
                Directory.Delete(installPath, true);
            string alice = Path.Combine(installPath, "users", Domain, "alice");
            string bob = Path.Combine(installPath, "users", Domain, "bob");
            Directory.CreateDirectory(Path.Combine(alice, "Sent Items"));
            Directory.CreateDirectory(bob);
            Directory.CreateDirectory(windir);

            string ini = Path.Combine(windir, "expmail.ini");
            File.WriteAllText(ini, "[Version]\r\nVersion=4.508\r\n[System]\r\nSQLType=0\r\nIMAP4Port=143\r\nPOP3Port=110\r\nSMTPPort=25\r\n" +
                "[Domain]\r\nexample.net=example.com\r\n");

            string config = Path.Combine(installPath, "config.mdb");
            Run(config,
                "CREATE TABLE [User] (ID INTEGER, AccountName TEXT, DomainName TEXT, DescriptionName TEXT, Password TEXT, UserAccess INTEGER, " +
                "BusinessCountry TEXT, BusinessAddState TEXT, BusinessAddCity TEXT, BusinessAddStreet TEXT, BusinessAddPostalCode TEXT, Company TEXT, " +
                "Department TEXT, BusinessFax TEXT, JobTitle TEXT, BusinessTelephone TEXT, Pager TEXT, HomeCountry TEXT, HomeAddState TEXT, " +
                "HomeAddCity TEXT, HomeAddStreet TEXT, HomeAddPostalCode TEXT, HomeFax TEXT, HomePhone TEXT, MobileTelephone TEXT, Notes TEXT)",
                "CREATE TABLE [UserMail] (ID INTEGER, Forwarding BOOLEAN, ForwardingCopy BOOLEAN, ForwardAddress TEXT, MaxMBLimit INTEGER, " +
                "ThresholdLimit INTEGER, IncomingLimit INTEGER, OutgoingLimit INTEGER, POP3Proxy BOOLEAN, POP3ProxyAccount TEXT, " +
                "POP3ProxyPassword TEXT, POP3ProxyServer TEXT, POP3ProxyLeaveMessageOnServer BOOLEAN, UUCP BOOLEAN, InternalAccess2 INTEGER, OmitCC INTEGER)",
                "CREATE TABLE [Group] (AccountName TEXT, DescriptionName TEXT, Internal BOOLEAN, HideFromAddressBook BOOLEAN)",
                "CREATE TABLE [GroupList] (AccountName TEXT, Member TEXT)",
                "CREATE TABLE [GroupPolicy] (AccountName TEXT, DescriptionName TEXT, MaxMBLimit INTEGER, ThresholdLimit INTEGER, IncomingLimit INTEGER, " +
                "IncomingLimitL INTEGER, OutgoingLimit INTEGER, OutgoingLimitL INTEGER, AutoCC TEXT, OmitCC INTEGER)",
                "CREATE TABLE [GroupPolicyList] (AccountName TEXT, Member TEXT)");
            string user = "[User] (ID, AccountName, DomainName, DescriptionName, Password, UserAccess, Company, BusinessTelephone)";
            string userMail = "[UserMail] (ID, Forwarding, ForwardingCopy, ForwardAddress, MaxMBLimit, ThresholdLimit, IncomingLimit, OutgoingLimit, POP3Proxy, POP3ProxyLeaveMessageOnServer, UUCP, InternalAccess2, OmitCC)";
            Insert(config, user, 1, "alice", Domain, "Alice Mary Smith", "secret1", 1, "Acme", "555-1000");
            Insert(config, user, 2, "bob", Domain, "Bob Jones", "secret2", 0, "Acme", "555-2000");
            Insert(config, userMail, 1, false, false, "", 100, 80, 10, 10, false, false, false, 0, 0);
            Insert(config, userMail, 2, true, true, "bob@elsewhere.org", 50, 40, 5, 5, false, false, false, 0, 1);
            Insert(config, "[Group]", "sales@" + Domain, "Sales team", false, false);
            Insert(config, "[GroupList]", "sales@" + Domain, "alice@" + Domain);
            Insert(config, "[GroupList]", "sales@" + Domain, "bob@" + Domain);
            Insert(config, "[GroupPolicy]", "staff@" + Domain, "Staff", 200, 150, 20, 30, 20, 30, "", 0);
            Insert(config, "[GroupPolicyList]", "staff@" + Domain, "bob@" + Domain);

            // Inbox rows hold paths relative to the installation, other folders absolute paths of
            // the old machine (flags: 128 seen, 4 flagged, 64 answered).
            Mail(alice, "00000001.tmp", "Welcome");
            Mail(alice, "00000002.tmp", "Lunch");
            Mail(Path.Combine(alice, "Sent Items"), "00000003.tmp", "Re: Lunch");
            Mail(bob, "00000004.tmp", "Report");
            Run(Path.Combine(alice, "Mail.mdb"),
                "CREATE TABLE [Inbox] (File TEXT, Flag INTEGER, UID INTEGER)",
                "CREATE TABLE [Sent Items] (File TEXT, Flag INTEGER, UID INTEGER)");
            Insert(Path.Combine(alice, "Mail.mdb"), "[Inbox]", @".\users\example.com\alice\00000001.tmp", 0, 1);
            Insert(Path.Combine(alice, "Mail.mdb"), "[Inbox]", @".\users\example.com\alice\00000002.tmp", 128 | 4, 2);
            Insert(Path.Combine(alice, "Mail.mdb"), "[Sent Items]", @"C:\TorlaNor\users\example.com\alice\Sent Items\00000003.tmp", 128 | 64, 1);
            Run(Path.Combine(bob, "Mail.mdb"), "CREATE TABLE [Inbox] (File TEXT, Flag INTEGER, UID INTEGER)");
            Insert(Path.Combine(bob, "Mail.mdb"), "[Inbox]", @".\users\example.com\bob\00000004.tmp", 0, 1);

            File.WriteAllText(Path.Combine(alice, "addrbook.ini"),
                "[Users]\r\nCarol=1\r\nDave=1\r\n[Carol]\r\nEmailAddress=carol@other.org\r\nFirstName=Carol\r\nLastName=White\r\nBusiName=Other Ltd\r\n" +
                "[Dave]\r\nEmailAddress=dave@other.org\r\nFirstName=Dave\r\nLastName=Green\r\n[Groups]\r\nFriends=carol@other.org,dave@other.org\r\n");
            return ini;
        }

        private static void Mail(string folder, string name, string subject)
        {
            File.WriteAllText(Path.Combine(folder, name), "From: someone@other.org\r\nTo: user@example.com\r\nSubject: " + subject +
                "\r\nDate: Mon, 1 Mar 2010 10:00:00 +0000\r\nMessage-ID: <" + name + "@other.org>\r\n\r\n" + subject + " text\r\n");
        }

        private static void Run(string database, params string[] commands)
        {
            using (OdbcConnection connection = new OdbcConnection("Driver=SQLite3;Database=" + database))
            {
                connection.Open();
                foreach (string command in commands)
                    using (OdbcCommand cmd = new OdbcCommand(command, connection))
                        cmd.ExecuteNonQuery();
            }
        }

        private static void Insert(string database, string table, params object[] values)
        {
            using (OdbcConnection connection = new OdbcConnection("Driver=SQLite3;Database=" + database))
            {
                connection.Open();
                string marks = string.Join(", ", Array.ConvertAll(values, v => "?"));
                using (OdbcCommand cmd = new OdbcCommand("INSERT INTO " + table + " VALUES (" + marks + ")", connection))
                {
                    foreach (object value in values)
                        cmd.Parameters.AddWithValue("p" + cmd.Parameters.Count, value is bool ? ((bool)value ? 1 : 0) : value);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
