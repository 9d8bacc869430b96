/*
 * Refreshes stored license limits as a scheduled task: it reads the license key and ID token from
 * configuration, asks the license manager for each licensed field, and writes the answers back
 * into the matching configuration settings. The work happens in RunTaskActual, which the base
 * class calls. Any exception during the refresh is swallowed, so a failed run only leaves entry
 * and exit traces and whatever values were written before the failure.
 */
using System;
using System.Net.Mail;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;

using TaldaTec.TorlaNor.Licensing;
using TaldaTec.TorlaNor.Config;


namespace Service
{
    internal class LicenseCheckScheduledTask : TorlaNorScheduledTaskBase
    {
        public const string LICENSE_CHECK_SCHEDULED_TASK = "LICENSE_CHECK_SCHEDULED_TASK";

        /// <summary>
        /// Both managers start as their singletons, but the constructor always overwrites them with
        /// the passed-in instances.
        /// </summary>
        private TorlaNorLicenseManager m_licMgr = TorlaNorLicenseManager.Instance;
        private TorlaNorConfigManager m_configMgr = TorlaNorConfigManager.Instance;

        public LicenseCheckScheduledTask(string taskName, TorlaNorConfigManager configMgr, TorlaNorLicenseManager licMgr) : base(taskName)
        {
            m_configMgr = configMgr;
            m_licMgr = licMgr;
        }

        protected override void RunTaskActual()
        {
            System.Diagnostics.Trace.Write("LicenseCheckScheduledTask - Entering RunTaskActual");
            try
            {
                // The cast assumes Settings is a TorlaNorSettings; a failed cast or lookup jumps
                // to the catch and skips every later step.
                TorlaNorSettingField<string> licenseKeyField = ((TorlaNorSettings)m_configMgr.Settings).GetSettingField<string>("License Key");
                TorlaNorSettingField<string> licenseIDTokenField = ((TorlaNorSettings)m_configMgr.Settings).GetSettingField<string>("License ID Token");
                TorlaNorSettingField<int> MN_NO_OF_DOMAINS = ((TorlaNorSettings)m_configMgr.Settings).GetSettingField<int>("License No Of Domains");
                TorlaNorSettingField<int> MN_NO_OF_MAILBOXES = ((TorlaNorSettings)m_configMgr.Settings).GetSettingField<int>("License No Of Users");
                TorlaNorSettingField<bool> MN_HAVE_ANTISPAM = ((TorlaNorSettings)m_configMgr.Settings).GetSettingField<bool>("License Antispam Purchased");
                TorlaNorSettingField<DateTime> MN_AS_EXPIRY_DATE = ((TorlaNorSettings)m_configMgr.Settings).GetSettingField<DateTime>("License Antispam Expiry Date");
                TorlaNorSettingField<bool> MN_HAVE_ANTIVIRUS = ((TorlaNorSettings)m_configMgr.Settings).GetSettingField<bool>("License Antivirus Purchased");
                TorlaNorSettingField<DateTime> MN_AV_EXPIRY_DATE = ((TorlaNorSettings)m_configMgr.Settings).GetSettingField<DateTime>("License Antivirus Expiry Date");
                TorlaNorSettingField<DateTime> MN_EXPIRY_DATE = ((TorlaNorSettings)m_configMgr.Settings).GetSettingField<DateTime>("License Expiry Date");


                // The same key and token pair is passed to every license read below.
                string licorg = licenseKeyField.EffectiveValue;
                string licno = licenseIDTokenField.EffectiveValue;

                // Reads and writes happen one field at a time in this order, so if, for example,
                // the antispam read throws, the domain and mailbox counts are already updated
                // while the later fields keep their previous values.
                MN_NO_OF_DOMAINS.SettingValue = m_licMgr.ReadIntField(licorg, licno, "MN_NO_OF_DOMAINS");
                MN_NO_OF_MAILBOXES.SettingValue = m_licMgr.ReadIntField(licorg, licno, "MN_NO_OF_MAILBOXES");
                MN_HAVE_ANTISPAM.SettingValue = m_licMgr.ReadBoolField(licorg, licno, "MN_HAVE_ANTISPAM");
                MN_AS_EXPIRY_DATE.SettingValue = m_licMgr.ReadDateTimeField(licorg, licno, "MN_AS_EXPIRY_DATE");
                MN_HAVE_ANTIVIRUS.SettingValue = m_licMgr.ReadBoolField(licorg, licno, "MN_HAVE_ANTIVIRUS");
                MN_AV_EXPIRY_DATE.SettingValue = m_licMgr.ReadDateTimeField(licorg, licno, "MN_AV_EXPIRY_DATE");
                MN_EXPIRY_DATE.SettingValue = m_licMgr.ReadDateTimeField(licorg, licno, "MN_EXPIRY_DATE");

                // Logs the values just assigned, which shows what this run actually stored.
                System.Diagnostics.Trace.Write(string.Format("Domain:{0}, Mailboxes:{1}, AS:{2}, AS expiry:{3}, AV:{4}, AV expiry:{5}, MN expiry:{6}",
                                                    MN_NO_OF_DOMAINS.SettingValue, MN_NO_OF_MAILBOXES.SettingValue, MN_HAVE_ANTISPAM.SettingValue, MN_AS_EXPIRY_DATE.SettingValue,
                                                    MN_HAVE_ANTIVIRUS.SettingValue, MN_AV_EXPIRY_DATE.SettingValue, MN_EXPIRY_DATE.SettingValue));

            }
            catch (Exception)
            {
                //ignore
            }
            // Reached after success and after a swallowed exception alike.
            System.Diagnostics.Trace.Write("LicenseCheckScheduledTask - Leaving RunTaskActual");


        }

    }
}
