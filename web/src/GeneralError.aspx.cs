/*
 * Renders the general error page after pausing the request thread for a random time.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;

public partial class GeneralError : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        byte[] rndBytes = new byte[1];
        using (RandomNumberGenerator rng = new RNGCryptoServiceProvider())
        {
            rng.GetBytes(rndBytes);
        }
        
        // One random byte gives a delay of 0 to 255 milliseconds; for example, a byte of 200
        // sleeps 200 ms.
        System.Threading.Thread.Sleep(rndBytes[0]);
    }
}
