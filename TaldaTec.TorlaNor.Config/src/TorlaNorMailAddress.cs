/*
 * Wraps the framework mail address so that a failed validation swaps in a fixed placeholder
 * instead of using the rejected text, and serializes just the address and display name.
 */
using System;
using System.Net.Mail;
using System.Runtime.Serialization;
using System.Text;

namespace TaldaTec.TorlaNor.Config
{
	[Serializable]
	public class TorlaNorMailAddress : MailAddress, ISerializable
	{
		public TorlaNorMailAddress(string address) : base(CheckEmailAddress(address))
		{
		}

		public TorlaNorMailAddress(string address, string displayName) : base(CheckEmailAddress(address), displayName)
		{
		}

		public TorlaNorMailAddress(
			string address, string displayName, Encoding displayNameEncoding) :
			base(CheckEmailAddress(address), displayName, displayNameEncoding)
		{
		}

		/// <summary>
		/// Rebuilds from the two stored strings without passing them through CheckEmailAddress, and
		/// any display-name encoding is not restored.
		/// </summary>
		public TorlaNorMailAddress(SerializationInfo info, StreamingContext context) :
			base(info.GetString("address"), info.GetString("displayName"))
		{
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("address", Address);
			info.AddValue("displayName", DisplayName);
		}

		/// <summary>
		/// Returns the input unchanged when it validates; otherwise returns INVALID_EMAIL_ADDRESS.
		/// The parsed address from the validator is not used.
		/// </summary>
		public static string CheckEmailAddress(string emailAddress)
		{
			MailAddress address = null;
			if (TorlaNorUtils.IsValidEmailAddress(emailAddress, ref address) == false) {
				emailAddress = INVALID_EMAIL_ADDRESS;
			}
			return emailAddress;
		}

		public const string EMPTY_EMAIL_ADDRESS = "noaddress@provided.com";
		public const string INVALID_EMAIL_ADDRESS = "invalidaddress@provided.com";
	}
}
