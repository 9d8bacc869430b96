/*
 * Streams one mail attachment as an image, taken either from a stored mail or from a parsed .eml
 * file. ProcessRequest resolves the account, folder and mail from request values and the session.
 * WriteImage then saves the attachment to a temporary file and sends either its raw bytes or a
 * copy scaled down to 600 pixels wide. The temporary file is closed and deleted in a finally
 * block, and failures end the response without an error message.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Drawing;
using System.IO;
using TaldaTec;
using TaldaTec.TorlaNor.SMTP;
using TaldaTec.TorlaNor.Config;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

/// <summary>
/// Summary description for ImageHandler
/// </summary>
public class ImageHandler : IHttpHandler, IReadOnlySessionState, IRequiresSessionState
{
    #region HTTP Handler

    public void ProcessRequest(HttpContext context) 
    {
        //Query string and page idendity check
        if ((context.Request["id"] == null && context.Request["eml"] == null) || 
            context.Request["idx"] == null)
        {
            return;
        }

        string mailid = context.Request["id"];
        string folder = context.Request["fpath"];
        string idx    = context.Request["idx"];
        string emlFile = context.Request["eml"];

        // Indicate draw resized image or not
        string dr = context.Request["dr"];

        string domain = context.Request["domain"];
        string account = context.Request["acc"];

        string query = null;
        string username = context.User.Identity.Name;
        // When both domain and acc are set, the mail is read from account@domain. This happens
        // only if that address equals the caller's name or WebAdmin_Utility.IsValidUser accepts
        // the caller for that domain; otherwise nothing is sent. The same pair becomes query for
        // the session lookup.
        if (!string.IsNullOrEmpty(domain) && !string.IsNullOrEmpty(account))
        {
            username = string.Format("{0}@{1}", account, domain);
            if (!string.Equals(username, context.User.Identity.Name, StringComparison.OrdinalIgnoreCase) && !WebAdmin_Utility.IsValidUser(context.User.Identity.Name, domain))
            {
                return;
            }
            query = string.Format("domain={0}&acc={1}", domain, account);
        }

        // Get user data
        TorlaNorUser objAccount = WebAdmin_Config.ConfigManager.GetUser(username);
        TorlaNorMailBase objMail = null;
       

        // get mail from mail file system
        if (!string.IsNullOrEmpty(mailid))
        {
            // Without fpath, the folder comes from the session's SelectedFolderPath for this
            // account. A supplied fpath is URL-decoded first.
            if (string.IsNullOrEmpty(folder))
            {
                folder = WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", query);
            }
            else
            {
                folder = context.Server.UrlDecode(folder);
            }
            ITorlaNorFolder objFolder = objAccount.GetFolder<TorlaNorMailBase>(folder);
            objMail = objFolder.GetItem(mailid) as TorlaNorMailBase;            
        }
        // get mail file with .eml extension
        else if (!string.IsNullOrEmpty(emlFile))
        {
            objMail = new TorlaNorMailMessage();
            string emlFilePath = WebMail_Utility.GetEmlFilePath(emlFile);

            bool ret = objMail.ParseMIMEFile(emlFilePath);
            if (!ret)
            {
                return;
            }
        }

        if (objMail == null)
        {
            return;
        }

        int int_idx = Convert.ToInt32(idx);

        // dr=1 sends the attachment unchanged, and any other value allows resizing.
        bool wnoresize = (dr== "1") ? true : false;
       

        TorlaNorAttachment objAtt = objMail.Attachments[int_idx];
        if (objAtt == null)
        {
            return;
        }

        context.Response.Clear();
        // The content type comes from the attachment's media type and is set before any bytes are
        // written.
        context.Response.ContentType = objAtt.ContentType_MediaType;

        WriteImage(context.Response, objAtt, objMail, wnoresize);
    }

    #endregion

    public bool IsReusable 
    {
        get {
            return false;
        }
    }

    /// <summary>
    /// Saves the attachment to a uniquely named file, allocates a buffer of its full length, and
    /// writes either those bytes or a resized bitmap.
    /// </summary>
    private void WriteImage(HttpResponse response, TorlaNorAttachment objAtt, TorlaNorMailBase objMail, bool noresize) 
    {
        int thumbSize = 600;

        FileStream thumb_stream = null;
        string thumbName = WebMail_Utility.GetDownloadPath(true) + TorlaNorUtils.GenerateUniqueID();

        try
        {
            if (!objMail.SaveAttachment(objAtt, thumbName))
            {
                // Error
                throw new Exception(string.Format("Failed to save attachment to {0}", thumbName));
            }

            thumb_stream = new FileStream(thumbName, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] oByt = new byte[thumb_stream.Length];

            if (noresize)
            {
                thumb_stream.Read(oByt, 0, oByt.Length);
                response.BinaryWrite(oByt);
            }
            else
            {
                try
                {
                    Image imgPhoto = Image.FromStream(thumb_stream);

                    if (imgPhoto.Width > thumbSize && noresize == false)
                    {
                        // Width is fixed at 600 and height scales by the same factor, truncated. A
                        // 1200×900 image becomes 600×450, and 1000×333 becomes 600×199.
                        decimal mult = (decimal)thumbSize / (decimal)imgPhoto.Width;
                        int newWidth = thumbSize;

                        decimal hTemp = (decimal)imgPhoto.Height * mult;

                        int newHeight = (int)hTemp;
                        Bitmap bmPhoto = new Bitmap(newWidth, newHeight);
                        Graphics grPhoto = Graphics.FromImage(bmPhoto);
                        
                        grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        // Filling with white first makes transparent areas come out white in the
                        // scaled copy.
                        grPhoto.FillRectangle(Brushes.White, 0, 0, newWidth, newHeight);
                        grPhoto.DrawImage(imgPhoto, 0 , 0, newWidth, newHeight);

                        // The output format follows the attachment's file extension, not its
                        // content.
                        ImageFormat imgf = GetImageFormat(objAtt.Name);
                        // PNG and BMP are encoded into a MemoryStream and then copied to the
                        // response. Other formats are saved straight to the output stream.
                        if (imgf == ImageFormat.Png || imgf == ImageFormat.Bmp)
                        {
                            MemoryStream ms = new MemoryStream();
                            bmPhoto.Save(ms, imgf);
                            ms.WriteTo(response.OutputStream);
                        }
                        else
                        {
                            bmPhoto.Save(response.OutputStream, imgf);
                        }
                    }
                    else
                    {
                        // Images 600 pixels wide or narrower are sent unchanged. The stream is
                        // rewound because Image.FromStream has already read from it.
                        thumb_stream.Seek(0, SeekOrigin.Begin);
                        thumb_stream.Read(oByt, 0, oByt.Length);
                        response.BinaryWrite(oByt);
                    }
                }
                catch (Exception ex)
                {
                    // If the data cannot be decoded as an image, the raw bytes are sent instead.
                    thumb_stream.Seek(0, SeekOrigin.Begin);
                    thumb_stream.Read(oByt, 0, oByt.Length);
                    response.BinaryWrite(oByt);
                }
            }
        }
        catch (Exception ex)
        {
        }
        finally
        {
            // The outer catch swallows failures such as a failed save, leaving only the content
            // type set. This cleanup removes the temp file either way.
            if (thumb_stream != null)
            {
                thumb_stream.Close();
            }
            if (File.Exists(thumbName))
            {
                // Delete temp image file
                File.Delete(thumbName);
            }
        }
    }

    /// <summary>
    /// Maps a file extension, compared in lower case, to an ImageFormat. No extension, an unlisted
    /// one such as .tif, or an exception all fall back to Jpeg.
    /// </summary>
    private ImageFormat GetImageFormat(string fname)
    {
        try
        {
            string ext = Path.GetExtension(fname);
            if (string.IsNullOrEmpty(ext))
            {
                return ImageFormat.Jpeg;
            }

            ext = ext.ToLower();
            switch (ext)
            {
                case ".bmp"  : return ImageFormat.Bmp;
                case ".gif"  : return ImageFormat.Gif;
                case ".jpg"  : return ImageFormat.Jpeg;
                case ".jpeg" : return ImageFormat.Jpeg;
                case ".png"  : return ImageFormat.Png;
                case ".tiff" : return ImageFormat.Tiff;                
            }
        }
        catch (Exception ex)
        {
        }

        return ImageFormat.Jpeg;
    }
}
