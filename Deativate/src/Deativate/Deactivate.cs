/*
 * Reads the license key and identity token from users\Setting.xml, under the install path stored
 * in the registry, and asks the user whether to deactivate that key on the licensing server. If
 * the registry key, settings file, root node, key or token is missing, the method quietly returns
 * 0 before showing any dialog. It checks the connection with InternetConnection before contacting
 * the server. Main returns -1 only when the user declines to continue after deactivation fails or
 * cannot be attempted. Every other path returns 0.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using TaldaTec.TorlaNor.Licensing;
using System.Diagnostics;

namespace Deativate
{
    internal class Program
    {
        static int Main(string[] args)
        {
            string key = string.Empty;
            string identity = string.Empty;
            string InstallPath = string.Empty;
            string XMLFile = string.Empty;

            Microsoft.Win32.RegistryKey root = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey rk = root.OpenSubKey(@"SOFTWARE\TaldaTec!\TorlaNor! 5\Path");
            if (rk == null)
            {
                Trace.WriteLine("Reading Installation Path From the Registry failed.");
                return 0;
            }
            InstallPath = (string)rk.GetValue("Path");
            // If the Path value is null it becomes an empty string, so the combined path is the
            // relative users\Setting.xml, resolved against the current directory.
            XMLFile = System.IO.Path.Combine(InstallPath ?? string.Empty, "users", "Setting.xml");
            if (!System.IO.File.Exists(XMLFile))
            {
                Trace.WriteLine("Loading Setting.xml Failed.");
                return 0;
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(XMLFile);
            XmlNode root_node = doc.DocumentElement;
            if (root_node == null)
            {
                Trace.WriteLine("Reading the Root node from Setting.XML Failed.");
                return 0;
            }
            // A License/Setting node counts only if it has Name, Value and Properties children. If
            // the same Name appears more than once, the later Value overwrites the earlier one.
            XmlNodeList nodes = root_node.SelectNodes("License/Setting");
            foreach (XmlNode node in nodes)
            {
                if (node["Name"] != null &&
                    node["Value"] != null &&
                    node["Properties"] != null)
                {
                    switch (node["Name"].InnerText)
                    {
                        case "License Key":
                            key = node["Value"].InnerText;
                            break;
                        case "License ID Token":
                            identity = node["Value"].InnerText;
                            break;
                    }
                }
            }

            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(identity))
            {
                Trace.WriteLine("Whether The Key Or Token was null or empty.");
                return 0;
            }

            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(identity))
            {
                DialogResult dlg = MessageBox.Show("Would you like to deactivate your activation key?\nIf you intend to " +
                    "reuse this key (" + key + ")\non another machine after this uninstallation, you must deactivate it.\nIf " +
                    "you are just upgrading the TorlaNor! on this machine to a newer version,\nyou do not need to deactivate." +
                    "The same key will be reused when you \nreinstall TorlaNor! on this machine.", "Deactivation Key",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dlg == DialogResult.No)
                {
                    // Declining ends the process with exit code 0, the same code as success, and
                    // the server is never contacted.
                    Environment.Exit(0);//Simply close the uninstallation of TorlaNor! here
                }

                if (!InternetConnection.IsConnectedToInternet())
                {
                    DialogResult dr = MessageBox.Show(null, "Deactivation of your license key was not successfull due to Internet " +
                        "Connection Problem.Do you want to continue uninstallation?", "Warning!!!"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.No)
                    {
                        return -1;
                    }
                    // Choosing Yes while offline returns 0 without attempting deactivation, so the
                    // key is left active on the server.
                    if (dr == DialogResult.Yes)
                    {
                        return 0;
                    }
                }

                int ret = TorlaNorLicenseManager.Instance.DeactivateKey(key, identity);
                // Any nonzero result, such as 1 when the server rejects the key and token pair,
                // lets the user stop with -1. Answering Yes falls through to return 0.
                if (ret != 0)
                {
                    DialogResult dr = MessageBox.Show(null, "Deactivation of your license key was not successfull.Do you want to continue " +
                        "uninstallation?", "Warning!!!"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.No)
                    {
                        return -1;
                    }
                }
            }

            return 0;
        }
    }

    public static class InternetConnection
    {
        [System.Runtime.InteropServices.DllImport("wininet.dll")]
        static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

        public static bool IsConnectedToInternet()
        {
            // Desc receives the connection flags from wininet, but only the Boolean result is
            // used.
            int Desc;
            // wininet exists only on Windows; elsewhere the state of the network interfaces answers.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
            return InternetGetConnectedState(out Desc, 0);
        }
    }
}
