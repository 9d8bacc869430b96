/*
 * Holds fixed license field names as string constants, grouped on a struct so callers reference
 * them by a readable member name.
 */
namespace TaldaTec.TorlaNor.Licensing
{
    public struct TorlaNorLicenseFields
    {
        public const string numberOfDomains = "MN_NO_OF_DOMAINS";
        public const string numberOfMailboxes = "MN_NO_OF_MAILBOXES";
        public const string antispamPurchased = "MN_HAVE_ANTISPAM";
        public const string antivirusPurchased = "MN_HAVE_ANTIVIRUS";
        public const string canUseAsGateway = "MN_CAN_USE_AS_GATEWAY";
        /// <summary>
        /// There are three separate expiry fields: an overall one and one each for the antispam and
        /// antivirus add-ons.
        /// </summary>
        public const string expiryDate = "MN_EXPIRY_DATE";
        public const string antispamExpiryDate = "MN_AS_EXPIRY_DATE";
        public const string antivirusExpiryDate = "MN_AV_EXPIRY_DATE";
    }
}
