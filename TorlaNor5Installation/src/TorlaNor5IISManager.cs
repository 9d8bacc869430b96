using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Management;
using System.DirectoryServices;
using System.Diagnostics;

namespace TorlaNor5Installation
{

    public class TorlaNor5IISManager
    {
        /// <summary>
        /// Bit values written to a site's AccessSSLFlags metabase property. [Flags] allows OR-ing
        /// them: RequireSsl | RequireSsl128 gives 8 + 256 = 264. SslAny is zero and sets no bit,
        /// and it is the only member this class writes.
        /// </summary>
        [Flags]
        internal enum SslAccessFlags
        {
            // These are IISAdmin properties don't change
            SslAny = 0,
            RequireSsl = 8,
            RequireSsl128 = 256,
            MapClientCert = 128,
            RequestClientCert = 32,
            RequireClientCert = 64
        }

        /// <summary>
        /// Each method that runs a command stores a new Process here, waits for it to exit and
        /// closes it before returning. EnableASPNetForIIS6 declares a local of the same name that
        /// hides this field.
        /// </summary>
        private static Process process;
        /// <summary>
        /// These three collections are assigned only in setCertificateForIIS56. They take the
        /// SSLCertHash, SSLStoreName and AccessSSLFlags properties of the site entry it picked, and
        /// are cleared and refilled there before that entry's CommitChanges.
        /// </summary>
        private static PropertyValueCollection sslCertHash;
        private static PropertyValueCollection sslStoreName;
        private static PropertyValueCollection sslFlags;
        /// <summary>
        /// Adds a virtual directory called name under the root of site 1, pointing at path with
        /// Default.aspx as its default document, and makes it an application. It then binds site 1
        /// to the given port twice: through the metabase entry and through adsutil.vbs. Any failure
        /// is reported with SetDetails and rethrown as an Exception with a fixed message, without
        /// the original as inner exception.
        /// </summary>
        public static void CreateVirtualDirectory(string name, string path,ushort port)
        {
            
            Program.mainform.Output("Create virtual directory method started..");

            string schemaClassName = "IIsWebVirtualDir";
            // Site 1 is addressed by number, so the directory always lands under that site,
            // whatever ServerComment it has.
            string root = "/W3SVC/1/Root";

            DirectoryEntry rootEntry = new
                DirectoryEntry("IIS://localhost" + root);

            try
            {
                // RefreshCache binds to the metabase object now, so a missing IIS or path fails
                // here inside the try rather than at a later property access.
                rootEntry.RefreshCache();

                // Children.Add only creates the entry in the local cache. It is written to the
                // metabase when mywebsite.CommitChanges runs a few lines below.
                DirectoryEntry mywebsite = rootEntry.Children.Add(name, schemaClassName);
                // Insert at index 0 places the value first in the property's value collection.
                mywebsite.Properties["Path"].Insert(0, path);
                mywebsite.Properties["DefaultDoc"].Insert(0, "Default.aspx");
                mywebsite.CommitChanges();
                rootEntry.CommitChanges();
                
                // AppCreate is invoked only after the first commits, so the virtual directory
                // already exists in the metabase when it is made an application.
                mywebsite.Invoke("AppCreate", new object[] { true });
                // This entry is site 1 itself (W3SVC/1), not the new directory; its ServerBindings
                // is changed next.
                DirectoryEntry newVDir = new DirectoryEntry("IIS://localhost/W3SVC/1");

                Program.mainform.Output("The port which is used for this installation is " + port.ToString());

                // A metabase binding reads IP:port:host header. With both ends empty, port 8080
                // gives ":8080:", meaning any address and no host header. Insert at 0 puts it
                // ahead of bindings already on the site without removing them.
                newVDir.Properties["ServerBindings"].Insert(0, ":" + port.ToString() + ":");
                newVDir.CommitChanges();
                mywebsite.CommitChanges();
                rootEntry.CommitChanges();
                mywebsite.Close();
                rootEntry.Close();



                process = new Process();
                // The same binding is then written through the adsutil.vbs admin script under the
                // IIS root from GetIISPath. With C:\Inetpub and port 8080 the arguments are
                // C:\Inetpub\AdminScripts\adsutil.vbs set w3svc/1/serverbindings ":8080:".
                // GetIISPath() is joined into the format string before formatting.
                process.StartInfo.Arguments = string.Format(GetIISPath()+"\\AdminScripts\\adsutil.vbs set w3svc/1/serverbindings \":{0}:\"", port);
               
                process.StartInfo.FileName = "cscript.exe";
                // UseShellExecute must be false for the output and error streams to be redirected;
                // CreateNoWindow keeps the console window hidden.
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardInput = true;
                process.StartInfo.CreateNoWindow = true;
                // The handler must be attached before BeginOutputReadLine starts the asynchronous
                // reads. Each line is delivered on a thread other than the caller's.
                process.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);
                process.Start();
                // BeginOutputReadLine is valid only after Start. WaitForExit without a timeout
                // blocks until cscript exits and its redirected output has been handed to
                // OutputHandler. The exit code is not read, so a script that reports an error does
                // not make this method throw.
                process.BeginOutputReadLine();
                process.WaitForExit();
                process.Close();            
            }
            catch (Exception ex)
            {
                // Only the exception's message reaches the form; the caller sees just the fixed
                // message below.
                Program.mainform.SetDetails(ex.Message);
                throw new Exception("Creating virtual directory failed");
            }


            Program.mainform.Output("Create virtual directory method ended..");
        

        }

        /// <summary>
        /// Writes each property of entry to the form as name=value1;value2. For example,
        /// ServerBindings holding ":80:" and ":8080:" becomes ServerBindings=:80:;:8080:. sComment
        /// is not used.
        /// </summary>
        public static void PrintDirectoryEntryProperties(DirectoryEntry entry,string sComment)
        {
            


            foreach(String prop in entry.Properties.PropertyNames)

            {
                string sValues=string.Empty;

                foreach(Object value in entry.Properties[prop])
                {
                    sValues=sValues+Convert.ToString(value)+";";
                }

                // Drops the trailing ';' added after the last value. A property with no values
                // leaves sValues empty, and Substring(0, -1) then throws
                // ArgumentOutOfRangeException, which is not caught here.
                sValues=sValues.Substring(0,sValues.Length-1);

                Program.mainform.Output(prop+"="+sValues);

            }

        }
        /// <summary>
        /// Removes the virtual directory called name from the root of site 1, logging through Trace
        /// rather than the main form. Errors, including a name that does not exist, go only to
        /// Trace and are never thrown, so the caller cannot tell whether anything was removed.
        /// </summary>
        public static void DeleteVirtualDirectory(string name)
        {           
            Trace.WriteLine("Delete virtual directory method started..");


            string schemaClassName = "IIsWebVirtualDir";
            string root = "/W3SVC/1/Root";

            DirectoryEntry rootEntry = new
                DirectoryEntry("IIS://localhost" + root);

            try
            {
                rootEntry.RefreshCache();

                // Find throws when no child with that name and schema class exists, which ends the
                // try before Remove.
                DirectoryEntry mywebsite = rootEntry.Children.Find(name, schemaClassName);            
                rootEntry.Children.Remove(mywebsite);            
                rootEntry.CommitChanges();
                rootEntry.Close();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            Trace.WriteLine("Delete virtual directory method ended..");
        }
        /// <summary>
        /// Creates an IIS 5 website by running mkw3site.vbs from System32 with the home directory,
        /// server comment and port. A failure to start or wait for cscript is reported and rethrown
        /// with a fixed message. The script's own result is only shown through OutputHandler.
        /// </summary>
        public static void CreateWebsiteIIS5(string servername, ushort port, string homeDirectory)
        {

            Program.mainform.Output("CreateWebsiteIIS5 method started..");
            try
            {
                // OldValue receives whatever TorlaNor5OSManager.Wow64DisableWow64FsRedirection
                // hands back through ref, and is not read afterwards in this method. That call is
                // made only when is_x64() is true, and before the System32 script path is used.
                IntPtr OldValue; // assigns memory address for future use
                OldValue = new IntPtr();
                
                if(TorlaNor5OSManager.is_x64())// works only for 64 bits
                {
                    TorlaNor5OSManager.Wow64DisableWow64FsRedirection(ref OldValue);
                }
                
                // Using VBS Instead of ActiveDirectory (help from CodeProject)
                process = new Process();
                // Example: with SystemDirectory C:\Windows\system32, home D:\Site, name torlanor
                // and port 8080, this gives C:\Windows\system32\mkw3site.vbs -r "D:\Site" -t
                // "torlanor" -o 8080.
                process.StartInfo.Arguments = string.Format("{0}\\mkw3site.vbs -r \"{1}\" -t \"{2}\" -o {3}", Environment.SystemDirectory, homeDirectory, servername, port);
                process.StartInfo.FileName = "cscript.exe";
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardInput = true;
                process.StartInfo.CreateNoWindow = true;
                process.OutputDataReceived += new DataReceivedEventHandler (OutputHandler);
                process.Start();
                process.BeginOutputReadLine();
                process.WaitForExit();
                process.Close();
            }
            catch (Exception ex)
            {
                Program.mainform.SetDetails(ex.Message);
                throw new Exception("Creating website on IIS 5 failed");
            }


            Program.mainform.Output("CreateWebsiteIIS5 method ended..");
        }
        /// <summary>
        /// Same flow as CreateWebsiteIIS5 but with iisweb.vbs. Its /create takes the root and the
        /// site name as quoted positional arguments, with the port after /b.
        /// </summary>
        public static void CreateWebsiteIIS6(string servername, ushort port, string homeDirectory)
        {

            Program.mainform.Output("CreateWebsiteIIS6 method started..");
            try
            {

                IntPtr OldValue; // assigns memory address for future use
                OldValue = new IntPtr();

                if (TorlaNor5OSManager.is_x64())// works only for 64 bits
                {
                    TorlaNor5OSManager.Wow64DisableWow64FsRedirection(ref OldValue);
                }

                // Using VBS Instead of ActiveDirectory (help from CodeProject)
                process = new Process();
                // With the same inputs as the IIS 5 example this yields
                // C:\Windows\system32\iisweb.vbs /create "D:\Site" "torlanor" /b 8080.
                process.StartInfo.Arguments = string.Format("{0}\\iisweb.vbs /create \"{1}\" \"{2}\" /b {3}", Environment.SystemDirectory, homeDirectory, servername, port);
                process.StartInfo.FileName = "cscript.exe";
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardInput = true;
                process.StartInfo.CreateNoWindow = true;
                process.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);
                process.Start();
                process.BeginOutputReadLine();

                process.WaitForExit();
                process.Close();
                              
            }
            catch (Exception ex)
            {
                Program.mainform.SetDetails(ex.Message);
                throw new Exception("Creating website on IIS 6 failed");
            }


            Program.mainform.Output("CreateWebsiteIIS6 method ended..");
        }
        /// <summary>
        /// Creates an IIS 7 site through ServerManager instead of a script, so no System32 script
        /// or redirection call is involved. Failures are reported and rethrown with a fixed
        /// message.
        /// </summary>
        public static void CreateWebsiteIIS7(string servername, ushort port, string homeDirectory)
        {

            Program.mainform.Output("CreateWebsiteIIS7 method started..");
            try
            {

                // ServerManager works on the IIS 7 configuration directly; the new site is added
                // to its Sites collection in memory first.
                Microsoft.Web.Administration.ServerManager manager = new Microsoft.Web.Administration.ServerManager();
    

                // Binding information "*:8080:" for port 8080 means every IP address, that port
                // and no host header; the protocol is plain http.
                manager.Sites.Add(servername, "http", string.Format("*:{0}:", port), homeDirectory);

                // Nothing reaches the IIS configuration until CommitChanges, so an exception from
                // Add leaves it unchanged.
                manager.CommitChanges();
            }
            catch (Exception ex)
            {
                Program.mainform.SetDetails(ex.Message);
                throw new Exception("Creating website on IIS 7 failed");
            }


            Program.mainform.Output("CreateWebsiteIIS7 method ended..");
        }
        /// <summary>
        /// Stops and removes the IIS 5 site whose ServerComment equals name, ignoring case. Every
        /// error ends in Trace and nothing is thrown; a name that matches no site just lets the
        /// loop finish.
        /// </summary>
        public static void DeleteWebsiteIIS5(string name)
        {
            Trace.WriteLine("DeleteWebsiteIIS5 method started..");

            try
            {


                DirectoryEntry W3Svc = new DirectoryEntry("IIS://localhost/W3SVC");

                W3Svc.RefreshCache();
                // Children of W3SVC include entries that are not sites. For any child without a
                // ServerComment value, Value is null and ToString throws, which the inner empty
                // catch swallows so the search moves on.
                foreach (DirectoryEntry child in W3Svc.Children)
                {
                    try
                    {
                        // String.Compare with ignoreCase true, so "TorlaNor" matches "torlanor".
                        if (String.Compare((child.Properties["ServerComment"].Value).ToString(), name, true) == 0)
                        {
                            // The site is stopped before it is removed from W3SVC.
                            child.Invoke("Stop", null);
                            W3Svc.Children.Remove(child);
                            W3Svc.CommitChanges();
                            W3Svc.Close();
                            // Only the first matching site is removed, and returning here also
                            // skips the closing trace line below.
                            return;
                        }
                    }
                    catch
                    {
                        //just ignore
                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            Trace.WriteLine("DeleteWebsiteIIS5 method ended..");
        }
        /// <summary>
        /// Same search as DeleteWebsiteIIS5, but the matched site entry is removed with DeleteTree,
        /// which deletes the entry together with everything beneath it.
        /// </summary>
        public static void DeleteWebsiteIIS6(string name)
        {
            Trace.WriteLine("DeleteWebsiteIIS6 method started..");

            try
            {


                DirectoryEntry W3Svc = new DirectoryEntry("IIS://localhost/W3SVC");

                W3Svc.RefreshCache();
                foreach (DirectoryEntry child in W3Svc.Children)
                {
                    try
                    {
                        if (String.Compare((child.Properties["ServerComment"].Value).ToString(), name, true) == 0)
                        {
                            child.Invoke("Stop", null);
                            child.DeleteTree();
                            W3Svc.CommitChanges();
                            W3Svc.Close();

                            return;
                        }
                    }
                    catch
                    {
                        //just ignore
                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            Trace.WriteLine("DeleteWebsiteIIS6 method ended..");
        
        }
        /// <summary>
        /// Stops and removes the IIS 7 site called name through ServerManager. A missing site, or
        /// one that cannot be stopped, ends in an exception that is only traced, and then nothing
        /// is committed.
        /// </summary>
        public static void DeleteWebsiteIIS7(string name)
        {
            Trace.WriteLine("DeleteWebsiteIIS7 method started..");


            try
            {

                Microsoft.Web.Administration.ServerManager manager = new Microsoft.Web.Administration.ServerManager();

                manager.Sites[name].Stop();
                manager.Sites.Remove(manager.Sites[name]);
                // The removal takes effect only once CommitChanges writes the configuration.
                manager.CommitChanges();

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            Trace.WriteLine("DeleteWebsiteIIS7 method ended..");

        }

        /// <summary>
        /// Runs aspnet_regiis.exe -i from the .NET runtime folder and streams its output to the
        /// form. Unlike the create methods, errors are only reported through SetDetails and never
        /// rethrown, so Enable32BitAppOnWin64ForIIS6x64 carries on after a failed registration.
        /// </summary>
        public static void RegisterIISASP()
        {
            // No separator is inserted, so DotNetRunTimePath() must return a folder path ending in
            // a backslash for the file name to be appended directly.
            string cmd = string.Format("{0}aspnet_regiis.exe", TorlaNor5OSManager.DotNetRunTimePath());
            Program.mainform.Output(string.Format("IIS registration started ({0})..", cmd));
            try
            {
                process = new Process();
                process.StartInfo.Arguments = "-i";
                process.StartInfo.FileName = cmd;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardInput = true;
                process.StartInfo.CreateNoWindow = true;
                process.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);
                process.Start();
                process.BeginOutputReadLine();
                process.WaitForExit();
                process.Close();          
            }
            catch(Exception ex)
            {
                Program.mainform.SetDetails(ex.Message);
                Program.mainform.SetDetails("Error in IIS registration");
            }

            Program.mainform.Output("IIS registration ended..");
        
        }
        #region private
        
        /// <summary>
        /// Receives each line a child command writes to standard output and passes it, trimmed, to
        /// SetDetails. It runs on the thread that reads the output, not on the caller's thread.
        /// </summary>
        static void OutputHandler(Object sendingProcess, DataReceivedEventArgs outLine)
        {
            // Data is null for the event raised when the output stream closes; that final event is
            // skipped.
            if (outLine.Data != null)
            {
                string sText = outLine.Data.ToString().Trim();

                Program.mainform.SetDetails(sText);
            }
        }

        /// <summary>
        /// Returns the IIS root folder, the parent of wwwroot, from the InetStp registry key:
        /// PathWWWRoot C:\Inetpub\wwwroot gives C:\Inetpub. Any failure, and an empty result, fall
        /// back to C:\Inetpub.
        /// </summary>
        public static string GetIISPath()
        {
            string sIISPath = "";
            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\InetStp");
                sIISPath = key.GetValue("PathWWWRoot").ToString();
                // Remove cuts everything from the first \wwwroot on, so D:\Web\wwwroot becomes
                // D:\Web. The search is case-sensitive: for D:\Web\WWWROOT, IndexOf returns -1,
                // Remove throws and the catch returns the default. A missing key or value also
                // throws and ends the same way.
                sIISPath = sIISPath.Remove(sIISPath.IndexOf(@"\wwwroot"));
            }
            catch
            {
                return @"C:\Inetpub";
            }
            // The string is empty only when the registry value began with \wwwroot, leaving
            // nothing before it.
            if (!string.IsNullOrEmpty(sIISPath))
                return sIISPath;
            else
                return @"C:\Inetpub";


        }

        /// <summary>
        /// Copies each embedded resource whose name ends in .vbs into Environment.SystemDirectory.
        /// Files that already exist there are left untouched. On x64 the same
        /// TorlaNor5OSManager.Wow64DisableWow64FsRedirection call used in the create methods comes
        /// first, before any System32 path is built.
        /// </summary>
        public static void ExtractScripts()
        {
            IntPtr OldValue; // assigns memory address for future use
            OldValue = new IntPtr();
            if (TorlaNor5OSManager.is_x64())// works only for 64 bits
            {
                TorlaNor5OSManager.Wow64DisableWow64FsRedirection(ref OldValue);
            }

            Program.mainform.Output("Extract scripts method started..");
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resources = asm.GetManifestResourceNames();

            foreach (string fullresource in resources)
            {
                // EndsWith without a comparison argument is case-sensitive, so a resource ending
                // in .VBS is skipped.
                if (fullresource.EndsWith(".vbs"))
                {
                    // Strips everything up to and including the first dot.
                    // TorlaNor5Installation.iisweb.vbs becomes iisweb.vbs, while
                    // TorlaNor5Installation.Scripts.iisweb.vbs becomes Scripts.iisweb.vbs.
                    string resource = fullresource.Remove(0, fullresource.IndexOf('.') + 1);
                    FileInfo fi = new FileInfo(Environment.SystemDirectory + "\\" + resource);
                    // An existing file is never replaced, so a script already in System32 stays as
                    // it is even if the embedded copy differs.
                    if (!fi.Exists)
                    {
                        System.IO.FileStream writer = fi.OpenWrite();
                        Stream stream = asm.GetManifestResourceStream(fullresource);

                        // Copies in 4096-byte chunks until Read returns 0. Only bytesRead bytes of
                        // each chunk are written, so the last partial chunk is not padded.
                        byte[] buffer = new byte[4096];
                        int bytesRead;
                        while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                            writer.Write(buffer, 0, bytesRead);

                        writer.Close();
                        stream.Close();
                    }
                }

            }
        }

        /// <summary>
        /// Registers aspnet_isapi.dll from the .NET runtime folder with IIS 6 through iisext.vbs
        /// /EnFile. It runs only when OS_Name is "Windows Server 2003", or "Windows XP" on x64;
        /// otherwise it reports that and returns. There is no try/catch here, so an exception from
        /// starting cscript goes straight to the caller.
        /// </summary>
        public static void EnableASPNetForIIS6()
        {

            //need win2003 or win xp pro x64
            if (TorlaNor5OSManager.OS_Name == "Windows Server 2003" || (TorlaNor5OSManager.OS_Name == "Windows XP" && TorlaNor5OSManager.is_x64()))
                Program.mainform.Output("Enabling ASP.Net for IIS 6...");
            else
            {
                Program.mainform.Output("Not allowed to try to enable ASP.Net if not running Windows 2003 or XP Pro x64");

                return;
            }

            // On x64 the script runs only if the redirection call returns true. When it returns
            // false nothing is run, yet the finishing message below is still written.
            if (TorlaNor5OSManager.is_x64())
            {
                IntPtr OldValue = new IntPtr();
                if (TorlaNor5OSManager.Wow64DisableWow64FsRedirection(ref OldValue))
                {
                    // This local process hides the static field, so the field keeps whatever it
                    // held before.
                    Process process = new Process();
                    process.StartInfo.FileName = @"Cscript.exe";
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.CreateNoWindow = true;
                    // The arguments are the System32 iisext.vbs path, /EnFile, then the runtime
                    // path with aspnet_isapi.dll appended. The same trailing-backslash rule as in
                    // RegisterIISASP applies.
                    process.StartInfo.Arguments = System.Environment.SystemDirectory + @"\iisext.vbs /EnFile " + string.Format("{0}aspnet_isapi.dll", TorlaNor5OSManager.DotNetRunTimePath());
                    
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.RedirectStandardError = true;
                    process.StartInfo.RedirectStandardInput = true;
                    process.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);
                  
                    process.Start();
                    process.BeginOutputReadLine();
                    process.WaitForExit();
                    process.Close();
                }
                
            }
            else
            {
                // The non-x64 branch runs the same command without the redirection call.
                Process process = new Process();
                process.StartInfo.FileName = @"Cscript.exe";
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.Arguments = System.Environment.SystemDirectory + @"\iisext.vbs /EnFile " + string.Format("{0}aspnet_isapi.dll", TorlaNor5OSManager.DotNetRunTimePath());
               
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardInput = true;
                process.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);
                process.Start();
                process.BeginOutputReadLine();
                process.WaitForExit();
                process.Close();
            }

            Program.mainform.Output("Finished enabling ASP.Net for IIS 6...");
        }
        /// <summary>
        /// Sets the Enable32BitAppOnWin64 flag under W3SVC/AppPools through adsutil.vbs, then runs
        /// RegisterIISASP. A failure to run the script throws before registration, so aspnet_regiis
        /// only runs after the script has run.
        /// </summary>
        public static void Enable32BitAppOnWin64ForIIS6x64(bool enable)
        {
            Program.mainform.Output("Enabling 32-bit app on Win64 started..");
            try
            {
                process = new Process();
                // With enable true this gives <IIS root>\AdminScripts\adsutil.vbs set
                // W3SVC/AppPools/Enable32BitAppOnWin64 "true". The value is set on the AppPools
                // node, not on a single pool.
                process.StartInfo.Arguments = string.Format(GetIISPath()+"\\AdminScripts\\adsutil.vbs set W3SVC/AppPools/Enable32BitAppOnWin64 \"{0}\"", (enable ? "true" : "false"));
                process.StartInfo.FileName = "cscript.exe";

                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardInput = true;
                process.StartInfo.CreateNoWindow = true;
                process.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);
                process.Start();
                process.BeginOutputReadLine();
                process.WaitForExit();
                process.Close();
            }
            catch (Exception ex)
            {
                Program.mainform.SetDetails(ex.Message);
                throw new Exception("Enabling 32-bit app on Win64 failed");
            }

            // Registration comes after the flag change. Because RegisterIISASP never throws, its
            // failures do not change this method's outcome.
            RegisterIISASP();
            Program.mainform.Output("Enabling 32-bit app on Win64 ended..");
        }
        /// <summary>
        /// IIS 7 counterpart: runs appcmd.exe to set Enable32BitAppOnWin64 on DefaultAppPool only,
        /// so other application pools keep their setting. Unlike the IIS 6 version it does not
        /// re-register ASP.NET afterwards.
        /// </summary>
        public static void Enable32BitAppOnWin64ForIIS7x64(bool enable)
        {
            Program.mainform.Output("Enabling 32-bit app on Win64 (IIS7) started..");
            try
            {
                process = new Process();
                process.StartInfo.Arguments = string.Format("set apppool /apppool.name:DefaultAppPool /Enable32BitAppOnWin64:{0}",  (enable ? "true" : "false"));
                // appcmd.exe is taken from System32\inetsrv, for example
                // C:\Windows\system32\inetsrv\appcmd.exe. No redirection call is made before this
                // path is used.
                process.StartInfo.FileName =string.Format("{0}\\inetsrv\\appcmd.exe", Environment.SystemDirectory);
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardInput = true;
                process.StartInfo.CreateNoWindow = true;
                process.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);
                process.Start();
                process.BeginOutputReadLine();
                process.WaitForExit();
                process.Close();
               
            }
            catch (Exception ex)
            {
                Program.mainform.SetDetails(ex.Message);
                throw new Exception("Enabling 32-bit app on Win64 (IIS7) failed");
            }

            Program.mainform.Output("Enabling 32-bit app on Win64 (IIS7) ended..");
        }
        /// <summary>
        /// Puts a fixed HttpExpires value on the root of the "torlanor" site (matched
        /// case-insensitively). If that site is missing it uses "Default Web Site", and site 1 when
        /// neither is found. Errors are only reported.
        /// </summary>
        public static void EnableCachingForIIS5_6()
        {
            Program.mainform.Output("Enabling caching for IIS 5 or 6 started..");

            // Site 1 stays the target when neither named site is found.
            string siteNumber = "1";
            string w3SvcPath = "IIS://localhost/W3SVC";
            try
            {
                bool targetWebSiteExists = false;
                DirectoryEntry w3svc = new DirectoryEntry(w3SvcPath);

                foreach (DirectoryEntry entry in w3svc.Children)
                {
                    // The null checks skip children without a ServerComment value; this first
                    // comparison ignores case.
                    if (entry.Properties["ServerComment"] != null
                        && entry.Properties["ServerComment"].Value != null
                        && string.Compare(
                        entry.Properties["ServerComment"].Value.ToString(), "torlanor", true) == 0)
                    {
                        siteNumber = entry.Name;
                        targetWebSiteExists = true;
                        break;
                    }

                }

                if (!targetWebSiteExists)
                {
                    // This pass compares with ==, so only the exact spelling Default Web Site
                    // matches.
                    foreach (DirectoryEntry entry in w3svc.Children)
                    {
                        if (entry.Properties["ServerComment"] != null
                            && entry.Properties["ServerComment"].Value != null
                            && entry.Properties["ServerComment"].Value.ToString() == "Default Web Site")
                        {
                            siteNumber = entry.Name;
                            break;
                        }

                    }
                }
               
                // The string is written unchanged, trailing space included, as the only
                // HttpExpires value.
                string cachingValue = "S, Mon, 31 Dec 2035 05:00:00 GMT "; // caching set on
                string SPath = string.Format( "IIS://localhost/W3SVC/{0}/root", siteNumber);
                DirectoryEntry entry1 = new DirectoryEntry(SPath);

                {
                    // Setting Value replaces whatever values HttpExpires held with this single
                    // string, and CommitChanges writes it to the metabase.
                    PropertyValueCollection pvc = entry1.Properties["HttpExpires"];
                    pvc.Value = cachingValue;
                    entry1.CommitChanges();
                }

            }
            catch (Exception ex)
            {
               
                Program.mainform.Output(ex.Message);
                Program.mainform.Output("Enabling caching for IIS 5 or 6 faild.");
            }

            Program.mainform.Output("Enabling caching for IIS 5 or 6 ended.");

        }

        /// <summary>
        /// Sets static-content client caching to UseExpires with a fixed httpExpires date. The
        /// target is the "torlanor" site, or "Default Web Site" when no torlanor site is listed.
        /// Names come from ServerComments and both are compared ignoring case. Errors are reported
        /// and end the method early, and if neither site exists nothing is changed.
        /// </summary>
        public static void EnableCachingForIIS7()
        {
            Program.mainform.Output("Enabling caching for IIS7 started..");

            string w3SvcPath = "IIS://localhost/W3SVC";

            try
            {
                bool targetWebSiteExists = false;
                DirectoryEntry w3svc = new DirectoryEntry(w3SvcPath);

                foreach (string serverComment in ServerComments(w3svc))
                {
                    if (string.Compare(serverComment, "torlanor", true) == 0)
                    {
                        //commit the change
                        using (Microsoft.Web.Administration.ServerManager manager = new Microsoft.Web.Administration.ServerManager())
                        {
                            // The literal name "torlanor" is passed, not the matched serverComment
                            // text. The clientCache element of that site's
                            // system.webServer/staticContent section is then edited.
                            Microsoft.Web.Administration.Configuration config = manager.GetWebConfiguration("torlanor");

                            Microsoft.Web.Administration.ConfigurationSection sectionCaching = config.GetSection("system.webServer/staticContent");


                            Microsoft.Web.Administration.ConfigurationElement elemCaching = sectionCaching.GetChildElement("clientCache");
                            // UseExpires makes the httpExpires date the caching rule; both values
                            // are written as strings.
                            elemCaching["cacheControlMode"] = "UseExpires";
                            elemCaching["httpExpires"] = "Tue, 18 Jan 2050 03:14:07 GMT";
                            
                            // Each ServerManager is disposed by its using block after its own
                            // commit.
                            manager.CommitChanges();
                        }
                        targetWebSiteExists = true;
                        break;
                    }

                }

                // The second ServerComments call enumerates the sites again rather than reusing
                // the first list.
                if (!targetWebSiteExists)
                {
                    foreach (string serverComment in ServerComments(w3svc))
                    {
                        if (string.Compare(serverComment, "Default Web Site", true) == 0)
                        {
                            //commit the change
                            using (Microsoft.Web.Administration.ServerManager manager = new Microsoft.Web.Administration.ServerManager())
                            {
                                Microsoft.Web.Administration.Configuration config = manager.GetWebConfiguration("Default Web Site");
                                Microsoft.Web.Administration.ConfigurationSection sectionCaching = config.GetSection("system.webServer/staticContent");
                                Microsoft.Web.Administration.ConfigurationElement elemCaching = sectionCaching.GetChildElement("clientCache");

                                elemCaching["cacheControlMode"] = "UseExpires";
                                elemCaching["httpExpires"] = "Tue, 18 Jan 2050 03:14:07 GMT";

                                manager.CommitChanges();
                            }

                            break;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                Program.mainform.Output(ex.Message);
                Program.mainform.Output("Enabling caching for IIS7 failed.");
                // Returning here skips the ended message, so the log shows failed without ended.
                return;
            }

            Program.mainform.Output("Enabling caching for IIS7 ended.");
        }

        /// <summary>
        /// The ServerComment of each site under the metabase's W3SVC entry. The IIS 6 metabase
        /// (IIS://) exists only on Windows; elsewhere a site's ServerComment is its name among the
        /// ServerManager's sites.
        /// </summary>
        private static System.Collections.Generic.List<string> ServerComments(DirectoryEntry w3svc)
        {
            System.Collections.Generic.List<string> comments = new System.Collections.Generic.List<string>();
            // Platform is Win32NT on NT-based Windows, so the ServerManager branch is taken only
            // on other platforms, and the w3svc argument is then not read.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                foreach (Microsoft.Web.Administration.Site site in new Microsoft.Web.Administration.ServerManager().Sites)
                    comments.Add(site.Name);
                return comments;
            }
            // Children without a ServerComment value are left out, so the list can be shorter than
            // the number of children.
            foreach (DirectoryEntry entry in w3svc.Children)
                if (entry.Properties["ServerComment"] != null && entry.Properties["ServerComment"].Value != null)
                    comments.Add(entry.Properties["ServerComment"].Value.ToString());
            return comments;
        }

        /// <summary>
        /// Restores SSL settings for IIS 5/6 from MN5Installer.ini in the Windows folder. First the
        /// certificate named by IIS56HashString is put on the site, then the SecureBindings entries
        /// are added. It returns at once when SecureBindings is empty or missing.
        /// </summary>
        public static void RememberCertificateForIIS6sp1()
        {
            string windir = Environment.ExpandEnvironmentVariables("%WinDir%");
            // %WinDir% expands to the Windows folder, so C:\Windows gives
            // C:\Windows\MN5Installer.ini.
            string filename = string.Format("{0}\\MN5Installer.ini", windir);

            InfFile inf = new InfFile(filename);
           
            //secured bindings

            string sslPorts = string.Empty;
            string hashString = string.Empty;

            sslPorts = inf.InfReadValue("IISSetting", "SecureBindings");

            if (string.IsNullOrEmpty(sslPorts))
                return;

            hashString = inf.InfReadValue("IISSetting", "IIS56HashString");
            // SecureBindings is a comma list: ":443:,:8443:" gives two entries, each added as its
            // own value.
            string[] sslPortsBigArray = sslPorts.Split(new char[] { ',' });
            // IIS56HashString is a comma list of hex bytes, parsed as hex in
            // setCertificateForIIS56: "0A,FF" gives the bytes 10 and 255.
            string[] hashStringArray = hashString.Split(new char[] { ',' });
            Program.mainform.Output("stage1-setting back the certificate started.");
            setCertificateForIIS56(hashStringArray);
            Program.mainform.Output("stage1-setting back the certificate done.");
            // Pauses two seconds between the certificate stage and the bindings stage.
            Thread.Sleep(2000);
            Program.mainform.Output("stage2-setting back ssl port(s) started.");
            // SecureBindings entries are added to the "torlanor" site, or to "Default Web Site"
            // when no "torlanor" site exists. Entries already present are skipped, so running this
            // again adds no duplicates.
            SetArrayValuePropertyForIIS56("IIS://localhost/W3SVC", "SecureBindings", sslPortsBigArray);
            Program.mainform.Output("stage2-setting back ssl port(s) done.");

        }

        /// <summary>
        /// For IIS 7 the certificate and ports are restored together by SetIIS7SSLport, which reads
        /// the same ini file.
        /// </summary>
        public static void RememberCertificateForIIS7()
        {
            SetIIS7SSLport();
        }

        #region IIS56
        /// <summary>
        /// Set the array value property of an IIS 5.0 or 6.0
        /// </summary>
        /// <param name="metabasePath">
        /// The metabase path of an IIS 5.0 or 6.0 object
        /// </param>
        /// <param name="propertyName">
        /// The property name of an IIS 5.0 or 6.0 object
        /// </param>
        /// <param name="newArrayValue">
        /// The array value of a property of an IIS5.0 or 6.0 object
        /// </param>
        private static void SetArrayValuePropertyForIIS56(
            string metabasePath,
            string propertyName,
            string[] newArrayValue)
        {
            //just use server comment 'torlanor' to locate the newly created web site
            //otherwise pick up the default web site one whose server comment is 
            // 'Default Web Site'
            DirectoryEntry iis = new DirectoryEntry(
                metabasePath);

            // First pass: the site whose ServerComment is exactly "torlanor". The comparison uses
            // ==, so case matters here.
            foreach (DirectoryEntry entry in iis.Children)
            {
                try
                {
                    if (entry.Properties["ServerComment"] != null
                        && entry.Properties["ServerComment"].Value != null
                        && entry.Properties["ServerComment"].Value.ToString() == "torlanor")
                    {
                        for (int i = 0; i < newArrayValue.Length; i++)
                        {
                            // Contains checks the property's existing values, so entries already
                            // present are skipped and the rest are appended in input order.
                            if (!entry.Properties[propertyName].Contains(
                                newArrayValue[i]))
                            {
                                entry.Properties[propertyName].Add(
                                    newArrayValue[i]);
                            }
                        }
                        // All new values go out in one CommitChanges, and returning here means the
                        // fallback pass does not run.
                        entry.CommitChanges();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in this try ends the method after committing that child and
                    // printing the exception, even one from reading ServerComment on a child that
                    // is not the target. The remaining children and the fallback pass are then not
                    // visited.
                    entry.CommitChanges();
                    Program.mainform.Output(ex.ToString());
                    return;
                }
            }

            // Second pass, reached only when no child matched torlanor: the same update on the
            // site whose ServerComment is exactly "Default Web Site". If neither site exists
            // nothing is changed.
            foreach (DirectoryEntry entry in iis.Children)
            {
                try
                {
                    if (entry.Properties["ServerComment"] != null
                        && entry.Properties["ServerComment"].Value != null
                        && entry.Properties["ServerComment"].Value.ToString() == "Default Web Site")
                    {
                        for (int i = 0; i < newArrayValue.Length; i++)
                        {
                            if (!entry.Properties[propertyName].Contains(
                                newArrayValue[i]))
                            {
                                entry.Properties[propertyName].Add(
                                    newArrayValue[i]);
                            }
                        }
                        entry.CommitChanges();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    entry.CommitChanges();
                    Program.mainform.Output(ex.ToString());
                    return;
                }
            }
        }

        /// <summary>
        /// Finds the LocalMachine\My certificate whose hash bytes match the given hex strings. It
        /// sets that certificate on the torlanor site entry, or else on the Default Web Site entry,
        /// with store name MY and AccessSSLFlags SslAny. Errors are printed to the form and end the
        /// method.
        /// </summary>
        private static void setCertificateForIIS56(string[] hashStringArrayCertificate)
        {

            //just use server comment 'torlanor' to locate the newly created web site
            //otherwise pick up the default web site one whose server comment is 
            // 'Default Web Site'
            DirectoryEntry iis = new DirectoryEntry(
                "IIS://localhost/W3SVC");

            foreach (DirectoryEntry entry in iis.Children)
            {
                // The site match uses exact, case-sensitive ==, and children without a
                // ServerComment value are skipped.
                if (entry.Properties["ServerComment"] != null
                    && entry.Properties["ServerComment"].Value != null
                    && entry.Properties["ServerComment"].Value.ToString() == "torlanor")
                {

                    try
                    {
                        byte[] byArrayCertificate = new byte[hashStringArrayCertificate.Length];
                        for (int ic = 0; ic < byArrayCertificate.Length; ic++)
                        {
                            // Each element is parsed as hexadecimal, so "1f" gives 31. An empty or
                            // non-hex entry throws FormatException, which the catch below reports.
                            byArrayCertificate[ic] = (byte.Parse((hashStringArrayCertificate[ic].ToString()), System.Globalization.NumberStyles.HexNumber));

                        }

                        System.Security.Cryptography.X509Certificates.X509Store store = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.My, System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine);
                        if (store == null)
                        {
                            Console.WriteLine("store is null");
                            return;
                        }
                        // OpenExistingOnly without ReadWrite opens the store for reading only; the
                        // store is just searched here.
                        store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.OpenExistingOnly);

                        System.Security.Cryptography.X509Certificates.X509Certificate2 foundcertificate = null;
                        // Every certificate is compared, and the last one whose hash matches is
                        // kept.
                        foreach (System.Security.Cryptography.X509Certificates.X509Certificate2 enumeratedCert in store.Certificates)
                        {
                            byte[] byArray = enumeratedCert.GetCertHash();
                            if (isArrayEqual(byArray, byArrayCertificate))
                            {
                                foundcertificate = enumeratedCert;// we have the desired certificate..

                            }
                        }

                        //******Now we have the certificate

                        string hashString = foundcertificate.Thumbprint;



                        //******************
                        Console.WriteLine("reaching to IIS");
                        {
                            // If no certificate matched, foundcertificate is still null and
                            // reading its Thumbprint above throws. The catch then reports it and
                            // returns before any site property is touched.
                            sslCertHash = entry.Properties["SSLCertHash"];
                            Console.WriteLine("Inside the checking for storeName");
                            sslStoreName = entry.Properties["SSLStoreName"];
                            Console.WriteLine("sslStoreName " + sslStoreName.ToString());
                            sslFlags = entry.Properties["AccessSSLFlags"];

                            // Thumbprint is a hex string with two characters per byte, cut into
                            // pairs: a 40-character thumbprint gives 20 elements such as "0A" and
                            // "FF".
                            int lengthCertificate = hashString.Length / 2;
                            string[] elemArray = new string[lengthCertificate];
                            try
                            {
                                for (int i = 0; i < lengthCertificate; i++)
                                {
                                    elemArray[i] = hashString.Substring(i * 2, 2);
                                }
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine("after for : " + ex.ToString());
                            }
                            object[] ba = new object[elemArray.Length];
                            elemArray.CopyTo(ba, 0);
                            // All three properties are cleared first, so after the commit each
                            // holds only the value added below.
                            sslStoreName.Clear();
                            sslCertHash.Clear();
                            sslFlags.Clear();
                            Console.WriteLine("Adding StoreName");
                            sslStoreName.Add("MY");
                            Console.WriteLine("Adding sslCerHash");
                            sslCertHash.Add(ba);
                            Console.WriteLine("Adding sslFlags");
                            // SslAny is 0, so no SSL requirement bit is set on the site.
                            sslFlags.Add(SslAccessFlags.SslAny);
                            Console.WriteLine("Commiting the changes to the IIS");
                            // One CommitChanges writes all three properties. The store is closed
                            // only on this successful path.
                            entry.CommitChanges();
                            store.Close();
                            return;
                        }

                    }
                    catch (Exception exp)
                    {

                        Program.mainform.Output(exp.ToString());
                        return;

                    }
                    
                    
                }
            }
            // Fallback pass, reached only when no torlanor site exists: the same steps on the site
            // whose ServerComment is exactly "Default Web Site".
            foreach (DirectoryEntry entry in iis.Children)
            {
                if (entry.Properties["ServerComment"] != null
                    && entry.Properties["ServerComment"].Value != null
                    && entry.Properties["ServerComment"].Value.ToString() == "Default Web Site")
                {
                    try
                    {
                        byte[] byArrayCertificate = new byte[hashStringArrayCertificate.Length];
                        for (int ic = 0; ic < byArrayCertificate.Length; ic++)
                        {
                            byArrayCertificate[ic] = (byte.Parse((hashStringArrayCertificate[ic].ToString()), System.Globalization.NumberStyles.HexNumber));

                        }

                        System.Security.Cryptography.X509Certificates.X509Store store = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.My, System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine);
                        if (store == null)
                        {
                            Console.WriteLine("store is null");
                            return;
                        }                       
                        store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.OpenExistingOnly);
                        
                        System.Security.Cryptography.X509Certificates.X509Certificate2 foundcertificate = null;
                        foreach (System.Security.Cryptography.X509Certificates.X509Certificate2 enumeratedCert in store.Certificates)
                        {
                            byte[] byArray = enumeratedCert.GetCertHash();
                            if (isArrayEqual(byArray, byArrayCertificate))
                            {
                                foundcertificate = enumeratedCert;// we have the desired certificate..
                              
                            }
                        }

                        //******Now we have the certificate

                        string hashString = foundcertificate.Thumbprint;
                        
                        

                        //******************
                        Console.WriteLine("reaching to IIS");
                        {
                            sslCertHash = entry.Properties["SSLCertHash"];
                            Console.WriteLine("Inside the checking for storeName");
                            sslStoreName = entry.Properties["SSLStoreName"];
                            Console.WriteLine("sslStoreName " + sslStoreName.ToString());
                            sslFlags = entry.Properties["AccessSSLFlags"];

                            int lengthCertificate = hashString.Length / 2;
                            string[] elemArray = new string[lengthCertificate];
                            try
                            {
                                for (int i = 0; i < lengthCertificate; i++)
                                {
                                    elemArray[i] = hashString.Substring(i * 2, 2);
                                }
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine("after for : " + ex.ToString());
                            }
                            object[] ba = new object[elemArray.Length];
                            elemArray.CopyTo(ba, 0);
                            sslStoreName.Clear();
                            sslCertHash.Clear();
                            sslFlags.Clear();
                            Console.WriteLine("Adding StoreName");
                            sslStoreName.Add("MY");
                            Console.WriteLine("Adding sslCerHash");
                            sslCertHash.Add(ba);
                            Console.WriteLine("Adding sslFlags");
                            sslFlags.Add(SslAccessFlags.SslAny);
                            Console.WriteLine("Commiting the changes to the IIS");
                            entry.CommitChanges();
                            store.Close();
                            return;
                        }
                      
                    }
                    catch (Exception exp)
                    {

                        Program.mainform.Output(exp.ToString());
                        return;

                    }
                }
            }
        }
        #endregion

        #region IIS7
        /// <summary>
        /// For each saved port, finds the LocalMachine\My certificate whose hash matches the saved
        /// bytes and adds an https binding with it. The "torlanor" site is used first, then "Default
        /// Web Site".
        /// </summary>
        private static void SetIIS7SSLport()
        {
            // All binding additions go into this ServerManager. They are written only by its
            // CommitChanges, either on success or in the catch below.
            Microsoft.Web.Administration.ServerManager win7 = new Microsoft.Web.Administration.ServerManager();
            try
            {
                //Ports to be Secured
                string windir = Environment.ExpandEnvironmentVariables("%WinDir%");
                // This is the same MN5Installer.ini in the Windows folder that
                // RememberCertificateForIIS6sp1 reads.
                string filename = Path.Combine(windir, "MN5Installer.ini");
                
                {
                    foreach (Microsoft.Web.Administration.Site site in win7.Sites)
                    {
                        // A site named "torlanor" (compared case-insensitively) takes priority. The
                        // "Default Web Site" pass below runs only when no such site exists.
                        if (string.Compare(site.Name, "torlanor", true) == 0)
                        {
                            string securedbindings = string.Empty;
                            string hashstring = string.Empty;
                            InfFile inf = new InfFile(filename);
                            securedbindings = inf.InfReadValue("IISSetting", "SecureBindings");
                            // IIS7HashString uses a different layout from IIS56HashString:
                            // certificates are separated by '&', and the bytes within one
                            // certificate are decimal and comma-separated.
                            hashstring = inf.InfReadValue("IISSetting", "IIS7HashString");
                            // An empty or missing SecureBindings ends the method with nothing
                            // changed.
                            if (string.IsNullOrEmpty(securedbindings))
                                return;
                            System.Security.Cryptography.X509Certificates.X509Store store = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.My, System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine);
                            System.Diagnostics.Trace.WriteLine("Opening the store");
                            // The store is opened for writing as well as reading, and it must
                            // already exist.
                            store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.OpenExistingOnly | System.Security.Cryptography.X509Certificates.OpenFlags.ReadWrite);
                            // Ports and hashes pair by position, so the i-th SecureBindings entry
                            // uses the i-th '&' group. For example, "*:443:,*:8443:" with
                            // "12,200,...&7,9,..." pairs 443 with the certificate whose hash bytes
                            // are 12, 200 and so on. There must be at least as many hash groups as
                            // entries.
                            string[] sslPortsBigArray = securedbindings.Split(new char[] { ',' });
                            string[] hashStringBigArray = hashstring.Split(new char[] { '&' }); // this we get from inf file
                            {
                                Console.WriteLine("Going into Main LOOP.");
                                for (int i = 0; i < sslPortsBigArray.Length; i++)
                                {
                                    {
                                        string portsToBeSecuredElement = sslPortsBigArray[i];
                                        string hashStringElementCertificate = hashStringBigArray[i];
                                        string[] hashStringArrayCertificate = hashStringElementCertificate.Split(new char[] { ',' });
                                        byte[] byArrayCertificate = new byte[hashStringArrayCertificate.Length];
                                        for (int ic = 0; ic < byArrayCertificate.Length; ic++)
                                        {
                                            // Convert.ToByte(string) reads decimal, so "200" gives
                                            // 200. A value over 255 throws OverflowException,
                                            // which goes to the catch.
                                            byArrayCertificate[ic] = Convert.ToByte(hashStringArrayCertificate[ic]);
                                        }
                                        System.Security.Cryptography.X509Certificates.X509Certificate2 foundcertificate = null;
                                        foreach (System.Security.Cryptography.X509Certificates.X509Certificate2 enumeratedCert in store.Certificates)
                                        {
                                            byte[] byArray = enumeratedCert.GetCertHash();
                                            // isArrayEqual compares as many bytes as the
                                            // certificate's hash has, so the saved bytes must be
                                            // at least that long.
                                            if (isArrayEqual(byArray, byArrayCertificate))
                                            {
                                                Console.WriteLine("Found a Match in the certificate.");
                                                foundcertificate = enumeratedCert;
                                            }
                                        }
                                        // When a certificate is missing, the method returns
                                        // without CommitChanges. No binding from this call is
                                        // saved, including those added for earlier entries.
                                        if (foundcertificate == null)
                                        {
                                            Console.WriteLine("certificate null so we return.");
                                            return;
                                        }


                                        Console.WriteLine("Adding Binding.");
                                        // Bindings.Add with a hash and a store name attaches the
                                        // found certificate to the new binding. store.Name is the
                                        // name of the LocalMachine store opened above. Bindings
                                        // already on the site are kept.
                                        Microsoft.Web.Administration.Binding newBinding = site.Bindings.Add(portsToBeSecuredElement, foundcertificate.GetCertHash(), store.Name);
                                        newBinding.Protocol = "https";

                                    }
                                }
                            }
                            Console.WriteLine("closing the store.");
                            store.Close();
                            Console.WriteLine("Commiting the changes.");
                            // One CommitChanges saves every binding added in the loop, and
                            // returning here means the Default Web Site pass does not run.
                            win7.CommitChanges();
                            return;
                        }
                    }
                }

                {
                    // Reached only when no site is named torlanor: the same steps run on "Default
                    // Web Site", matched ignoring case. If neither site exists nothing is changed.
                    foreach (Microsoft.Web.Administration.Site site in win7.Sites)
                    {
                        if (string.Compare(site.Name, "Default Web Site", true) == 0)
                        {
                            string securedbindings = string.Empty;
                            string hashstring = string.Empty;
                            InfFile inf = new InfFile(filename);
                            securedbindings = inf.InfReadValue("IISSetting", "SecureBindings");
                            hashstring = inf.InfReadValue("IISSetting", "IIS7HashString");
                            if (string.IsNullOrEmpty(securedbindings))
                                return;
                            System.Security.Cryptography.X509Certificates.X509Store store = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.My, System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine);
                            System.Diagnostics.Trace.WriteLine("Opening the store");
                            store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.OpenExistingOnly | System.Security.Cryptography.X509Certificates.OpenFlags.ReadWrite);
                            string[] sslPortsBigArray = securedbindings.Split(new char[] { ',' });
                            string[] hashStringBigArray = hashstring.Split(new char[] { '&' }); // this we get from inf file
                            {
                                Console.WriteLine("Going into Main LOOP.");
                                for (int i = 0; i < sslPortsBigArray.Length; i++)
                                {
                                    {
                                        string portsToBeSecuredElement = sslPortsBigArray[i];
                                        string hashStringElementCertificate = hashStringBigArray[i];
                                        string[] hashStringArrayCertificate = hashStringElementCertificate.Split(new char[] { ',' });
                                        byte[] byArrayCertificate = new byte[hashStringArrayCertificate.Length];
                                        for (int ic = 0; ic < byArrayCertificate.Length; ic++)
                                        {
                                            byArrayCertificate[ic] = Convert.ToByte(hashStringArrayCertificate[ic]);
                                        }
                                        System.Security.Cryptography.X509Certificates.X509Certificate2 foundcertificate = null;
                                        foreach (System.Security.Cryptography.X509Certificates.X509Certificate2 enumeratedCert in store.Certificates)
                                        {
                                            byte[] byArray = enumeratedCert.GetCertHash();
                                            if (isArrayEqual(byArray, byArrayCertificate))
                                            {
                                                Console.WriteLine("Found a Match in the certificate.");
                                                foundcertificate = enumeratedCert;
                                            }
                                        }
                                        if (foundcertificate == null)
                                        {
                                            Console.WriteLine("certificate null so we return.");
                                            return;
                                        }


                                        Console.WriteLine("Adding Binding.");
                                        Microsoft.Web.Administration.Binding newBinding = site.Bindings.Add(portsToBeSecuredElement, foundcertificate.GetCertHash(), store.Name);
                                        newBinding.Protocol = "https";

                                    }
                                }
                            }
                            Console.WriteLine("closing the store.");
                            store.Close();
                            Console.WriteLine("Commiting the changes.");
                            win7.CommitChanges();
                            return;
                        }
                    }
                }

            }
            catch (Exception)
            {
                // On any exception, the changes already made through win7 are still committed, so
                // bindings added before the failure are kept. If this commit throws, that
                // exception leaves the method.
                win7.CommitChanges();
                
            }

        }
        #endregion

         /// <summary>
         /// Compares array1.Length bytes position by position and returns true only when all of
         /// them match. An empty array1 gives false. Extra bytes at the end of array2 are not
         /// compared, so {1,2} against {1,2,3} gives true, while {1,2} against {1,3} stops at index
         /// 1 with false. An array2 shorter than array1 whose bytes all match makes array2[i] throw
         /// IndexOutOfRangeException.
         /// </summary>
         private static bool isArrayEqual(byte[] array1, byte[] array2)
            {
                bool result = false;
                for (int i = 0; i < array1.Length; i++)
                {
                    if (array1[i] == array2[i])
                    {
                        
                        // The result becomes true only when the last index is reached with every
                        // byte equal.
                        if (i == (array1.Length-1))
                        {
                            result=true;
                            break;
                        }
                    }
                    else
                    {
                        result=false;
                        
                        break;
                    }
                }
                return result;
            }
        #endregion
    }

}
