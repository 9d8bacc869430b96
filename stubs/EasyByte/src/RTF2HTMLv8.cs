// Stand-in for the EasyByte RTF2HTML v8 converter (outside code that can't be had): the members
// TorlaNorUtils.ConvertRTFToHTML sets and calls, handing the conversion on to RtfPipe (NuGet).
// CleanRTF, CleanHTML, UseFontTags, UseSpanTags, DoDebug and LicenseKey are kept but change
// nothing: RtfPipe writes clean HTML with style attributes.
using System;
using System.IO;
using RtfPipe;

namespace EasyByte
{
    public class RTF2HTMLv8
    {
        public string DoDebug { get; set; }
        public string LicenseKey { get; set; }
        public string ImageFormat { get; set; }
        public string ImageName { get; set; }
        public string CleanRTF { get; set; }
        public string CleanHTML { get; set; }
        public string UseFontTags { get; set; }
        public string UseSpanTags { get; set; }
        public string Links { get; set; }
        public string ImageFolder { get; set; }
        public string ConvertImages { get; set; }
        public string Generator { get; set; }
        public string RTF_Text { get; set; }

        /// <summary>
        /// Returns RTF_Text as an HTML document. With ConvertImages "yes" the pictures are written
        /// into ImageFolder as ImageName1, ImageName2... and the document links them by file name.
        /// </summary>
        public string ConvertRTF()
        {
            RtfHtmlSettings settings = new RtfHtmlSettings().WithFullDocument();
            int imageNo = 0;
            if (string.Equals(ConvertImages, "yes", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(ImageFolder))
            {
                settings.ImageUriGetter = picture =>
                {
                    imageNo++;
                    string mime = picture.MimeType() ?? "";
                    string extension = mime.StartsWith("image/") ? mime.Substring(6) : ImageFormat;
                    string fileName = (ImageName ?? "image") + imageNo + "." + extension;
                    File.WriteAllBytes(Path.Combine(ImageFolder, fileName), picture.Bytes);
                    return fileName;
                };
            }

            string html = Rtf.ToHtml(RTF_Text ?? "", settings);
            if (!string.IsNullOrEmpty(Generator) && html.StartsWith("<html>"))
            {
                html = html.Insert(6, "<head><meta name=\"generator\" content=\"" + System.Security.SecurityElement.Escape(Generator) + "\"></head>");
            }
            return html;
        }
    }
}
