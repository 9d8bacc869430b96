/*
 * Sends the bytes of a saved file from the winmail save path back to the client. Both "folder" and
 * "f" must be present. With no "i" value the file is read from the folder's rtffiles subfolder;
 * otherwise it is read from the folder itself, with the name cut at its last '@'. A path that
 * resolves outside the save root, or any error while reading, leaves the response empty.
 */
using System;
using System.IO;
using System.Web;

public class RtfImgHandler : IHttpHandler,System.Web.SessionState.IRequiresSessionState,System.Web.SessionState.IReadOnlySessionState
{
    public void ProcessRequest(HttpContext context)
    {
        // The check happens before the response is cleared, so a request missing either value gets
        // whatever the response already held.
        if (context.Request["folder"] == null || context.Request["f"] == null)
            return;

        string folder = context.Request["folder"];
        string filename = context.Request["f"];
        string inline = context.Request["i"];
			
        context.Response.Clear();
        WriteImage(context.Response, folder, filename, inline);
    }

    public bool IsReusable
    {
        get { return false; }
    }

    private void WriteImage(HttpResponse response, string folder, string file, string inline)
    {
        FileStream fs = null;
        try
        {
            string _DiskUserFolderName = WebMail_Utility.GetWinmailSavePath(false);
            string fullName;
            if (string.IsNullOrEmpty(inline))
                fullName = _DiskUserFolderName + folder + "\\rtffiles\\" + file;
            else
                fullName = _DiskUserFolderName + folder + "\\" + FilterFilename(file);

            // Both paths are fully resolved before comparing, so a folder value like "..\\other"
            // that climbs above the save root is rejected here.
            if (!Path.GetFullPath(fullName).StartsWith(Path.GetFullPath(_DiskUserFolderName), StringComparison.OrdinalIgnoreCase))
                return;

            fs = new FileStream(fullName, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read);

            // The whole file is read into one buffer sized from the stream length.
            byte[] bytes = new byte[fs.Length];
            fs.Read(bytes, 0, bytes.Length);

            response.BinaryWrite(bytes);
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        finally
        {
            if (fs != null)
                fs.Close();
        }
    }
    /// <summary>
    /// For "pic.png@12" this returns "pic.png". Because pos must be greater than zero, a name that
    /// starts with '@' is returned unchanged.
    /// </summary>
    private string FilterFilename(string s)
    {
        int pos = s.LastIndexOf('@');
        if (pos > 0)
            return s.Substring(0, pos);
        else
            return s;
    }
}
