/*
 * Holds fixed error message texts as constants on a struct with no instance state, so callers use
 * them as TorlaNorErrorStrings.name without creating an instance.
 */
namespace TaldaTec.TorlaNor.Licensing
{
    /// <summary>
    /// These are const values, so their text is copied into each referencing assembly at compile
    /// time, and changing a message needs those callers rebuilt.
    /// </summary>
    public struct TorlaNorErrorStrings
    {
        public const string nullKey = "The key cannot be empty or null";
        public const string nullKeyToken = "The key or identity token cannot be empty or null";
        public const string nullKeyTokenField = "The key, the identity token or the field name cannot be empty or null";
        /// <summary>
        /// The text sends readers to an inner exception, so it only fits errors that carry one.
        /// </summary>
        public const string serverUnreachable = "Error encountered while accessing the licensing server. Check inner exception for more information";
        public const string nullTokenReturned = "We did not get a valid identity token from the licensing server. Try generating using another key";
        public const string internalError = "Licensing server faced an internal error. Please try again in a few minutes";
        public const string unknownResponse = "Unknown response received from the licensing server. Ensure that this computer can access the licensing server directly";
        public const string invalidModuleID = "Module ID passed is not valid";
        /// <summary>
        /// The +13 to -12 range lives only in this text; nothing here checks it.
        /// </summary>
        public const string invalidTimezone = "Time zone passed is invalid. It should be between +13 and -12";
        public const string unrecognizedField = "Licensing server does not recognise the field";
        public const string invalidFormat = "Field data type mismatched";
    }
}
