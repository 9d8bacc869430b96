/*
 * Turns RFC 2047 encoded-word header text such as =?charset?B?...?= into plain strings.
 * DecodeMimeString is the entry point and wraps DecodeMime, which walks the input one match at a
 * time, keeps the literal text between encoded words and decodes each word with its own charset.
 * The charSet field holds the charset of the most recent match, and HexDecoderEvaluator decodes
 * with it, so that helper depends on an earlier DecodeMime match.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using anmar.SharpMimeTools;

namespace TaldaTec.TorlaNor.Config
{
    public class Decoder
    {
        private string charSet = "";
        private static Regex m_rgxencoded = new Regex(@"=\?(?<charset>.*?)\?(?<encoding>[qQbB])\?(?<value>.*?)\?=");

        /// <summary>
		/// Decode a message header
		/// </summary>
		/// <param name="mimeString">String of mime encoded characters.</param>
		/// <returns>Decoded string</returns>
		public string DecodeMimeString(string mimeString)
		{
			// Any exception, such as bad Base64 or a charset name Encoding.GetEncoding does not
			// know, makes this return the input unchanged.
			try
			{
				return DecodeMime(mimeString);
			}
			catch(Exception )
			{ }
			return mimeString;
		}

	

        private string DecodeMime(string mimeString)
        {
            string actualEncString = mimeString;
            string decodedString = "";

            // Empty input skips the loop and returns the empty decodedString.
            while (actualEncString.Length != 0)
            {
                Match m = m_rgxencoded.Match(actualEncString);
                if (m.Success)
                {
                    charSet = m.Groups["charset"].Value;
                    string encoding = m.Groups["encoding"].Value;
                    string value = m.Groups["value"].Value;
                    byte[] bytes;
                    // The regex finds the leftmost match, so index is where that word starts, and
                    // any text before it is copied as is.
                    int index = actualEncString.IndexOf(m.Value);

                    if (index > 0)
                        decodedString += actualEncString.Substring(0, index);
                    else index = 0;

                    // For example, for "=?utf-8?B?SGk=?=" the value SGk= Base64-decodes to the
                    // bytes of "Hi".
                    if ("b".Equals(encoding, StringComparison.OrdinalIgnoreCase))
                    {
                        bytes = Convert.FromBase64String(value);
                        decodedString += Encoding.GetEncoding(charSet).GetString(bytes);
                    }
                    else if ("q".Equals(encoding, StringComparison.OrdinalIgnoreCase))
                    {
                        // In Q encoding an underscore stands for a space, so it is replaced before
                        // quoted-printable decoding.
                        decodedString += SharpMimeTools.QuotedPrintable2Unicode(charSet, value.Replace('_', ' '));
                    }
                    else
                        return mimeString;

                    // Drops the consumed prefix and the matched word, so the next pass searches
                    // only the remainder.
                    actualEncString = actualEncString.Substring(m.Length + index);
                }
                else
                {
                    // Plain text left after at least one decoded word is appended; if nothing was
                    // decoded, the original string is returned.
                    if (decodedString != "")
                        return decodedString + actualEncString;
                    return mimeString;
                }
            }
            return decodedString;
		}

        /// <summary>
        /// Regex evaluator that parses group 2 as hex into a single byte and decodes it with the
        /// charset from the last match; a value above 255 makes Convert.ToByte throw.
        /// </summary>
        private string HexDecoderEvaluator(Match m)
        {
            string hexNumber = m.Groups[2].Value;
            int decimalValue = Convert.ToInt32(hexNumber, 16);
            byte[] bytes = new byte[1];
            bytes[0] = Convert.ToByte(decimalValue);
            return Encoding.GetEncoding(charSet).GetString(bytes);
        }
    }
}
