/*
 * Holds the results of inspecting one mail: the spam verdict, score, engine version and reason,
 * the virus verdict and name, a path to a modified copy of the mail, and whether a corporate
 * signature was added. Each result is a plain settable property with no checks. Both verdicts
 * default to NotYetDone, the first member of their enums, so a new object reads as not yet
 * scanned, and its strings start as null.
 */
using System;
using System.Collections.Specialized;

namespace TaldaTec.TorlaNor.SMTP {
    public class TorlaNorIndependentInspectionInfo {
        public enum SpamScanResult {
            NotYetDone,
            IsSpam,
            NotSpam
        }

        public enum VirusScanResult {
            NotYetDone,
            IsVirus,
            NotVirus
        }

        private SpamScanResult m_spamScanResult;
        /// <summary>
        /// Stays 0 until something sets it, so a score of 0 alone does not show that a scan ran;
        /// SpamScanOutcome says whether one did.
        /// </summary>
        private int m_spamScanScore;
        private String m_spamEngineVersion;
        private String m_spamReason;

        private VirusScanResult m_virusScanResult;
        private String m_virusName;

        private String m_pathToModifiedEmail;

        private NameValueCollection m_parsedHeader;

        private bool m_corporateSignatureAdded;

        public SpamScanResult SpamScanOutcome {
            get { return m_spamScanResult; }
            set { m_spamScanResult = value; }
        }

        public int SpamScore {
            get { return m_spamScanScore; }
            set { m_spamScanScore = value; }
        }

        public String SpamEngineVersion {
            get { return m_spamEngineVersion; }
            set { m_spamEngineVersion = value; }
        }

        public String SpamReason {
            get { return m_spamReason; }
            set { m_spamReason = value; }
        }

        public VirusScanResult VirusScanOutcome {
            get { return m_virusScanResult; }
            set { m_virusScanResult = value; }
        }

        public String VirusName {
            get { return m_virusName; }
            set { m_virusName = value; }
        }

        public String PathToModifiedEmail {
            get { return m_pathToModifiedEmail; }
            set { m_pathToModifiedEmail = value; }
        }

        public bool CorporateSignatureAdded {
            get { return m_corporateSignatureAdded; }
            set { m_corporateSignatureAdded = value; }
        }
    }
}
