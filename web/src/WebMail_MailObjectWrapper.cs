/*
 * Holds a data string together with a folder path. Both are set once in the constructor and
 * exposed read-only, and the parameterless constructor leaves both null.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.CertMgmnt;

/// <summary>
/// Summary description for WebMail_MailObjectWrapper
/// </summary>
public class WebMail_MailObjectWrapper
{
    private string data;
    private string folderpath;

    public WebMail_MailObjectWrapper()
        :this(null, null){
    
    }

    public WebMail_MailObjectWrapper(string d, string f)
    {
        data = d;
        folderpath = f;
    }

    public string Data
    {
        get { return data; }
    }

    public string FolderPath
    {
        get { return folderpath; }
    }
}
