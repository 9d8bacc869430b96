// Stand-in for anmar.SharpMimeTools.SharpMimeTools (outside code): the static helpers the project
// calls (047 Decoder and TorlaNorMailMessage, web MailField), written from those callers. It hands
// the decoding on to MimeKit.
using System;
using System.Text;
using MimeKit.Encodings;
using MimeKit.Utils;

namespace anmar.SharpMimeTools
{
    public class SharpMimeTools
    {
        /// <summary>Decodes quoted-printable text and reads the bytes in the given charset.</summary>
        public static string QuotedPrintable2Unicode(string charset, string text)
        {
            Encoding encoding = Encoding.GetEncoding(charset);
            byte[] input = Encoding.GetEncoding("iso-8859-1").GetBytes(text ?? String.Empty);
            QuotedPrintableDecoder decoder = new QuotedPrintableDecoder();
            byte[] output = new byte[decoder.EstimateOutputLength(input.Length)];
            int length = decoder.Decode(input, 0, input.Length, output);
            return encoding.GetString(output, 0, length);
        }

        /// <summary>Reads a mail date (RFC 822 style, as in Date and Received fields) as local time.</summary>
        /// <exception cref="FormatException">The text is not such a date.</exception>
        public static DateTime parseDate(string date)
        {
            DateTimeOffset value;
            if (date == null || !DateUtils.TryParse(date, out value))
                throw new FormatException("Not a valid date: " + date);
            return value.LocalDateTime;
        }

        /// <summary>Decodes the RFC 2047 encoded words in a header value.</summary>
        public static string parserfc2047Header(string header)
        {
            if (String.IsNullOrEmpty(header))
                return header;
            return Rfc2047.DecodeText(Encoding.UTF8.GetBytes(header));
        }
    }
}
