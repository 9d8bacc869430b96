// Stand-in for Chilkat.Mht (outside code): the members the project calls (047 TorlaNorDataUtils
// ConvertHTMLToEml), written from that caller. It turns a local HTML file into an .eml whose images
// travel inside it, and hands the MIME work on to MimeKit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using MimeKit;
using MimeKit.Utils;

namespace Chilkat
{
    public class Mht
    {
        // src="..." or background="..." inside a tag: 1 = text before the value, 2 = quote, 3 = value.
        private static readonly Regex ImageReference = new Regex(@"(<[^>]*?\b(?:src|background)\s*=\s*)([""']?)([^""'\s>]+)\2", RegexOptions.IgnoreCase);
        private static readonly Regex Title = new Regex(@"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private string m_lastErrorText = String.Empty;

        /// <summary>Embedded images are referred to by cid: URLs (otherwise by their Content-Location).</summary>
        public bool UseCids { get; set; }

        /// <summary>Embedded images are marked inline (otherwise attachment).</summary>
        public bool UseInline { get; set; }

        /// <summary>Images the page refers to are put into the message.</summary>
        public bool EmbedImages { get; set; }

        public string LastErrorText
        {
            get { return m_lastErrorText; }
        }

        /// <summary>Component unlock: the stand-in has no licensing of its own.</summary>
        public bool UnlockComponent(string unlockCode)
        {
            return true;
        }

        /// <summary>
        /// Reads the HTML page (a local file path or file: URL), embeds the local images it refers
        /// to, and saves the result as an .eml file.
        /// </summary>
        public bool GetAndSaveEML(string url, string emlPath)
        {
            m_lastErrorText = String.Empty;
            try
            {
                string htmlPath = url.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url;
                string html = File.ReadAllText(htmlPath);
                string folder = Path.GetDirectoryName(Path.GetFullPath(htmlPath));

                BodyBuilder builder = new BodyBuilder();
                if (EmbedImages)
                {
                    Dictionary<string, string> embedded = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    html = ImageReference.Replace(html, delegate(Match m)
                    {
                        string reference = Embed(m.Groups[3].Value, folder, builder, embedded);
                        return reference == null ? m.Value : m.Groups[1].Value + m.Groups[2].Value + reference + m.Groups[2].Value;
                    });
                }
                builder.HtmlBody = html;

                MimeMessage message = new MimeMessage();
                Match title = Title.Match(html);
                if (title.Success)
                    message.Subject = WebUtility.HtmlDecode(title.Groups[1].Value.Trim());
                message.Body = builder.ToMessageBody();

                FormatOptions options = FormatOptions.Default.Clone();
                options.NewLineFormat = NewLineFormat.Dos;
                using (FileStream stream = File.Create(emlPath))
                    message.WriteTo(options, stream);
                return true;
            }
            catch (Exception ex)
            {
                m_lastErrorText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Adds the local file an image reference names to the message and returns the reference
        /// to write in its place, or null to leave it (remote, already a cid, or no such file).
        /// </summary>
        private string Embed(string reference, string folder, BodyBuilder builder, Dictionary<string, string> embedded)
        {
            if (Regex.IsMatch(reference, @"^(cid|data|https?|ftp|mailto|javascript):", RegexOptions.IgnoreCase))
                return null;

            string path;
            if (reference.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                path = new Uri(reference).LocalPath;
            else
                path = Path.Combine(folder, WebUtility.UrlDecode(reference).Replace('\\', Path.DirectorySeparatorChar));
            if (!File.Exists(path))
                return null;

            string newReference;
            if (embedded.TryGetValue(path, out newReference))
                return newReference;

            MimeEntity resource = builder.LinkedResources.Add(path);
            resource.ContentDisposition = new ContentDisposition(UseInline ? ContentDisposition.Inline : ContentDisposition.Attachment);
            resource.ContentDisposition.FileName = Path.GetFileName(path);
            if (UseCids)
            {
                resource.ContentId = MimeUtils.GenerateMessageId();
                newReference = "cid:" + resource.ContentId;
            }
            else
            {
                resource.ContentLocation = new Uri(reference, UriKind.RelativeOrAbsolute);
                newReference = reference;
            }
            embedded[path] = newReference;
            return newReference;
        }
    }
}
