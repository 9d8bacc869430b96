/*
 * Hooks the ASP.NET application lifecycle. At startup it sets up client remoting, keeps the
 * resulting config manager in application state and stops the runtime's file-change monitor
 * through reflection. At shutdown it reads the runtime's private shutdown message and stack for
 * the log. Unhandled request errors are routed by kind to one of four error pages with
 * Server.Transfer. Static session helpers keep the user under "CurrentUser" and compare it with
 * the authenticated identity to force a logout.
 */
using System;
using System.Web;
using System.Web.SessionState;
using TaldaTec.TorlaNor.Config;

public class Global : System.Web.HttpApplication
{
    #region Events

    private void Application_Start(object sender, EventArgs e)
    {
        // Code that runs on application startup
        try
        {
            LogError("Application started on " + DateTime.Now.ToLongDateString() + ", " + DateTime.Now.ToLongTimeString());

            // Initialize remoting
            TorlaNorConfigManager configManagerTemp;
            // Remoting setup runs first inside the try, so if it throws, nothing is stored and the
            // file-change monitor keeps running; the exception goes to LogError.
            TaldaTec.TorlaNor.Remoting.TorlaNorRemotingHelper.SetUpClientRemoting(out configManagerTemp);
            // The remoting config manager is stored in application state only when setup produced
            // one, so readers of "TorlaNorConfigManager" must handle a missing entry.
            if (configManagerTemp != null)
            {
                Application["TorlaNorConfigManager"] = configManagerTemp;
            }

            //This prevents IIS from recycling the application when modifying web.config
            System.Reflection.PropertyInfo p = null;
            System.Reflection.MethodInfo m = null;

            // FileChangesMonitor is a non-public static property, so it is read with a null
            // target; if the property or its Stop method is not found, p or m is null and the
            // NullReferenceException lands in the catch below.
            p = typeof(HttpRuntime).GetProperty("FileChangesMonitor", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
            object o = p.GetValue(null, null);

            m = o.GetType().GetMethod("Stop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            m.Invoke(o, new object[] { });
        }
        catch (Exception ex)
        {
            LogError(ex);
        }
    }

    private void Application_End(object sender, EventArgs e)
    {
        // Code that runs on application shutdown
        string logmessage = "Application ended on " + DateTime.Now.ToLongDateString() + ", " + DateTime.Now.ToLongTimeString();

        //Shutdown reason
        HttpRuntime runtime = (HttpRuntime)typeof(System.Web.HttpRuntime).InvokeMember("_theRuntime", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.GetField, null, null, null);

        // The runtime comes from the private static _theRuntime field; without it the shutdown
        // fields cannot be read, so only the timestamp line is logged.
        if (runtime == null)
        {
            //No runtime object - log and exit
            LogError(logmessage);
            return;
        }

        // Both fields are private instance fields, so each InvokeMember passes the runtime as
        // target; a null value is rendered as empty by String.Format.
        string shutDownMessage = (string)runtime.GetType().InvokeMember("_shutDownMessage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetField, null, runtime, null);

        string shutDownStack = (string)runtime.GetType().InvokeMember("_shutDownStack", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetField, null, runtime, null);

        // The result is the timestamp line, a blank line, the shutdown message, a blank line and
        // the stack.
        string msg = String.Format(logmessage + "\r\n\r\n_shutDownMessage={0}\r\n\r\n_shutDownStack={1}", shutDownMessage, shutDownStack);

        LogError(msg);
    }

    private void Application_Error(object sender, EventArgs e)
    {
        // Code that runs when an unhandled error occurs
        try
        {
            Exception exc = HttpContext.Current.Server.GetLastError();

            Exception innerException = exc.InnerException;

            // 404s are handled before anything is logged, so missing pages reach the not-found
            // page without a log entry.
            if (exc is HttpException)
            {
                HttpException httpException = exc as HttpException;
                if (httpException.GetHttpCode() == 404)
                {
                    Server.ClearError();
                    this.ShowError404();
                    return;
                }
            }

            if (innerException != null)
            {
                LogError(innerException);

                // Ordinal substring match on the IPC connection failure text; a match goes to the
                // service error page and LastError is not set.
                if (innerException.Message.IndexOf(@"Failed to connect to an IPC Port: The system cannot find the file specified", StringComparison.Ordinal) >= 0)
                {
                    Server.ClearError();
                    ShowServiceError();
                    return;
                }

                // Stored before the transfer so it is already in session when ErrorPage.aspx runs;
                // if Session is null, the exception falls to the catch and the general error page
                // is shown.
                HttpContext.Current.Session["LastError"] = innerException;
                Server.ClearError();
                ShowError();
            }
            else
            {
                Server.ClearError();
                ShowGeneralError();
            }
        }
        catch (System.Threading.ThreadAbortException)
        {
            // Server.Transfer ends the request by aborting the thread; rethrowing keeps the catch
            // below from starting a second transfer.
            throw;
        }
        catch (Exception)
        {
            ShowGeneralError();
        }
    }

    private void Session_Start(object sender, EventArgs e)
    {
        // Code that runs when a new session is started

    }

    private void Session_End(object sender, EventArgs e)
    {
        // Code that runs when a session ends. 
        // Note: The Session_End event is raised only when the sessionstate mode
        // is set to InProc in the Web.config file. If session mode is set to StateServer 
        // or SQLServer, the event is not raised.

    }

    #endregion

    #region Log Content

    public static void LogError(Exception e)
    {
    }

    public static void LogError(string err)
    {
        try
        {
            if (String.IsNullOrEmpty(err)) return;
        }
        catch (Exception)
        {
            // Ignore
        }
    }

    public static void LogError(string err, string id)
    {
        try
        {
            if (String.IsNullOrEmpty(err)) return;
        }
        catch (Exception)
        {
            // Ignore
        }
    }

    #endregion

    #region Error Content

    private void ShowServiceError()
    {
        HttpContext.Current.Server.Transfer("~/ServiceError.aspx");
    }

    private void ShowError()
    {
        HttpContext.Current.Server.Transfer("~/ErrorPage.aspx");
    }

    private void ShowGeneralError()
    {
        HttpContext.Current.Server.Transfer("~/GeneralError.aspx");
    }

    private void ShowError404()
    {
        HttpContext.Current.Server.Transfer("~/Error_404.aspx");
    }

    private void Write(string s)
    {
        HttpContext.Current.Response.Write(s);
        HttpContext.Current.Response.Write(Environment.NewLine);
    }

    #endregion

    #region Check Session

    public static void Logout()
    {
        // With endResponse true the redirect ends the current response, so code after Logout in
        // this request does not run.
        HttpContext.Current.Response.Redirect("~/Logout.aspx", true);
    }

    public static string CurrentUser
    {
        get
        {
            // The as cast turns a non-string session value into null, the same as a missing one.
            if (HttpContext.Current.Session["CurrentUser"] != null)
            {
                return HttpContext.Current.Session["CurrentUser"] as string;
            }
            return null;
        }
        set
        {
            HttpContext.Current.Session["CurrentUser"] = value;
        }
    }

    public static bool IsSessionExpired()
    {
        string user = CurrentUser;
        // An empty CurrentUser while the identity is still authenticated counts as expiry.
        if (String.IsNullOrEmpty(user) && HttpContext.Current.User.Identity.IsAuthenticated)
        {
            //Session Expired
            LogError("Session expired : " + HttpContext.Current.User.Identity.Name);
            Logout();
            return true;
        }
        return false;
    }

    #endregion
}
