// The byte values of settings that TorlaNorSettings.SetDefault* and TorlaNorSettingsFactory name
// through enums. The values are those the factory gives the same fields as literals and that the
// WebAdmin/WebMail pages read (bits, combo indexes).

namespace TaldaTec.TorlaNor.Config
{
    public enum TorlaNorMessageTrackingStyle : byte
    {
        TransactionLog = 1
    }

    /// <summary>
    /// Bits of "Antispam Scan Direction", as the domain antispam page sums them: 4 outgoing mail,
    /// 8 incoming mail from hosts that are not trusted.
    /// </summary>
    public enum ScanDirection : byte
    {
        OutgoingNonLocalDomains = 4,
        Incoming = 8
    }

    /// <summary>
    /// "Permission Sending/Receiving": bit 1 the own domain, bit 2 other domains; both = anyone.
    /// </summary>
    public enum TorlaNorEmailDomains : byte
    {
        Self = 0,
        MyDomain = 1,
        Global = 2
    }
}

namespace TaldaTec.TorlaNor.DataModels.WinMime
{
    public class Mime
    {
        public enum MimeEncoding : byte
        {
            Base64 = 1
        }
    }

    public class Message
    {
        public enum MsgFormatFwdType : byte
        {
            MIME = 2
        }
    }
}

namespace TaldaTec.TorlaNor.DataModels.MessageInfo
{
    public class MsgBody
    {
        public enum TextFormat : byte
        {
            Plain = 2
        }

        public enum Frequency : byte
        {
            TenMinutes = 2
        }

        public enum ProcessAction : byte
        {
            Ignore = 0,
            Decode = 1
        }
    }

    public class MsgHeader
    {
        public enum ResponseAction : byte
        {
            NoAnswerNoSend = 2
        }
    }
}

namespace TaldaTec.TorlaNor
{
    public class TorlaNorMailboxQuotaHandler
    {
        public enum QuotaValue : byte
        {
            NO_ACTION = 0
        }
    }
}

namespace TaldaTec.TorlaNor.POP
{
    public class TorlaNorPOP3DownloadAccount
    {
        public enum DownloadOptionIgnoreSSLCertError : byte
        {
            No = 0,
            Yes = 1
        }

        /// <summary>
        /// 0 no deletion, 1 deletion at once (the downloader also knows 2, batch deletion).
        /// </summary>
        public enum DownloadOptionDeleteMessage : byte
        {
            No = 0,
            Yes = 1
        }
    }
}

namespace TaldaTec.TorlaNor.SMTP
{
    public class TorlaNorSMTPServerConfiguration
    {
        /// <summary>
        /// "SMTP Server Mode", the index of the server page's mode combo.
        /// </summary>
        public enum SmtpServerMode : byte
        {
            Normal = 0,
            Relay = 1,
            BridgeHead = 2,
            LOBTidal = 3
        }

        public enum SmtpServerVRFYSupport : byte
        {
            No = 0,
            Yes = 1
        }

        public enum SmtpForeignDomainSenderAcceptanceLimitation
        {
            None = 0
        }

        public enum GatewayUserVerification : byte
        {
            Off = 0
        }
    }
}
