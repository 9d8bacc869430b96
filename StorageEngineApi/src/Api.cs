/*
 * Client for one or more local storage engine processes, which it reaches by sending a bare
 * HTTP/1.0 GET over TCP and reading the reply until the connection closes. Init stores the shared
 * static settings, reads the engine count from a file beside the application and sends "init" to
 * every engine. Call builds an "api/param/param" path and picks a port by hashing the first
 * parameter, except that "init" and "quit" go to every engine. _RequestStorageEngine tries each
 * request at most twice, parses the reply and throws StorageEngineException on failure.
 * CreateParameterFile writes larger parameters into the temp folder.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using System.Text;
using System.Web;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;
using System.Security.Permissions;

///<summary>
///StorageEngineApi namespace
///</summary>
namespace StorageEngineApi
{
    /// <summary>
    /// StorageEngine exception class
    /// </summary>
    [Serializable]
    public class StorageEngineException : Exception
    {
        /// <summary>
        /// _RequestStorageEngine throws this with the engine's status text or the transport error's
        /// message, wrapping the underlying exception.
        /// </summary>
        public StorageEngineException(string message, Exception innerException) : base(message, innerException)
        { }

        protected StorageEngineException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The class adds no fields of its own, so the base data is all that needs serializing.
            base.GetObjectData(info, context);
        }
    }

    /// <summary>
    /// All settings are static, so every Api instance shares one set of engines, and calls made
    /// before Init use the defaults below.
    /// </summary>
    public class Api
    {
        /// <summary>
        /// Base port. The engines listen on consecutive ports from here up to m_iPort +
        /// m_NumberOfSE - 1.
        /// </summary>
        static int m_iPort = 12080;
        static string m_strAddress = "127.0.0.1";
        static string m_tempPath = "c:\\temp";
        static string m_mailBox = "c:\\mailbox";
        static int m_NumberOfSE = 1;

        public int GetWhichSEPort(string name)
        {
            name = name.ToLower();
            uint hashCode = (uint)name.GetHashCode();
            // The index is the lower-cased name's hash modulo the engine count, so it needs
            // m_NumberOfSE to be at least 1. For example, with 3 engines and a hash of 10 the
            // index is 1, which gives port 12081 with the default base.
            int index = (int)((unchecked(hashCode)) % m_NumberOfSE);
            return m_iPort + index;
        }
        private int GetInstancesRequired()
        {
            return m_NumberOfSE;
        }

        // temporary folder is used for dynamically transmitting larger parameters
        public string Init(int Port, string Address, string MailBox, string TempPath)
        {
            m_iPort = Port;
            m_strAddress = Address;
            m_tempPath = TempPath;
            m_mailBox = MailBox;

            // Each double forward slash becomes one backslash.
            m_tempPath = m_tempPath.Replace("//", "\\");
            // The trailing separator is required because CreateParameterFile joins the folder and
            // file name by plain concatenation.
            if (!m_tempPath.EndsWith(Path.DirectorySeparatorChar.ToString())) m_tempPath += Path.DirectorySeparatorChar;
            m_mailBox = m_mailBox.Replace("//", "\\");
            if (!m_mailBox.EndsWith(Path.DirectorySeparatorChar.ToString())) m_mailBox += Path.DirectorySeparatorChar;

            // read how many instances are required
            string strExePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            // The count file sits in the application base folder. Without it the count falls back
            // to a single engine.
            string strFullFilename = System.IO.Path.Combine(strExePath, "variable.storage.engine.count");
            if (!System.IO.File.Exists(strFullFilename))
            {
                m_NumberOfSE = 1;
            }
            else
            {
                using (StreamReader file = new StreamReader(strFullFilename))
                {
                    try
                    {
                        string ln = file.ReadLine();
                        // An empty file gives a null line, so Trim throws. Like a non-numeric
                        // line, that is swallowed below and leaves the previous count in place.
                        m_NumberOfSE = System.Convert.ToInt32(ln.Trim());
                        // Counts above 32 are capped to 8, not 32: a file holding 40 gives 8,
                        // while 32 stays 32.
                        if (m_NumberOfSE > 32) m_NumberOfSE = 8;
                    }
                    catch (Exception) { }
                    
                        
                }
            }

            // Because the API name is "init", Call sends "init/<mailbox>|<temp>" to every engine
            // and returns only the last engine's reply.
            string strResult = Call("init", string.Format("{0}|{1}", m_mailBox, m_tempPath));
            return strResult;
        }

        public bool IsEngineActive()
        {
            try
            {
                TcpClient client = new TcpClient();
                // Only the base port is probed, so this reports on the first engine alone.
                client.Connect(m_strAddress, m_iPort);
                client.Close();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public string Call(string ApiName, params string[] Parameters)
        {
            // With no parameters the path is "name/" and the request goes to the base port.
            string arguments = ApiName + "/";
            int usePort = m_iPort;
            if (Parameters.Length > 0)
            {
                arguments += String.Join("/", Parameters);
                usePort = GetWhichSEPort(Parameters[0]);
            }

            // Broadcast calls ignore the hashed port and visit every engine in port order, and a
            // failure on any engine throws and stops the loop.
            if (ApiName == "init" || ApiName == "quit")
            {
                string strResult = "";
                for (int i = 0; i < m_NumberOfSE; ++i)
                {
                    strResult = _RequestStorageEngine(arguments, m_iPort + i);

                }
                return strResult;
            }

            return _RequestStorageEngine(arguments, usePort);
        }

        private class HttpResponse
        {
            public HttpStatusCode HttpStatusCode;
            public string HttpStatusDescription;
            public string HttpMessage;
            public string Body;
        }

        private HttpResponse _ParseHttpResponse(string data)
        {
            HttpResponse response = new HttpResponse();
            response.HttpStatusCode = HttpStatusCode.BadRequest;
            response.HttpMessage = "Invalid response";
            response.Body = "";

            try
            {
                // Replies with fewer than two lines keep the defaults, and BadRequest makes the
                // caller treat them as a failure.
                string[] lines = Regex.Split(data, "\r\n");
                if (lines.Length < 2)
                    return response;

                string[] status = Regex.Split(lines[0], " ");
                //HTTP-Version SP Status-Code SP Reason-Phrase CRLF
                response.HttpStatusCode = (HttpStatusCode)Convert.ToInt32(status[1]);
                // For "HTTP/1.0 200 OK", status[1] is "200" and the description is "OK", the text
                // after the code and one space.
                response.HttpStatusDescription = lines[0].Substring(lines[0].IndexOf(status[1]) + status[1].Length + 1);

                // The caller has already trimmed trailing whitespace, so a reply with an empty
                // body has no blank line left and its Body stays "".
                int bodyBegins = data.IndexOf("\r\n\r\n");
                if (bodyBegins == -1)
                    return response;

                bodyBegins += 4;
                response.Body = data.Substring(bodyBegins).TrimEnd(new[] { '\0' });
            }
            catch (Exception)
            {
            }

            return response;
        }

        private string _RequestStorageEngine(string arguments, int porttouse)
        {
            bool bFailed = false;
            Exception pEx = null;
            string msg = "";
            string responseBody = "";

            // workaround to attempt a connection a second time upon failure
            for (int i = 0; i < 2; i++)
            {
                bFailed = false;
                try
                {
                    TcpClient Client = new TcpClient(m_strAddress, porttouse);
                    NetworkStream stream = Client.GetStream();

                    // HTTP/1.0 lets the engine close the connection after replying, and the read
                    // loop below relies on that to end.
                    string header = String.Format("GET /{0} HTTP/1.0 \r\n\r\n", HttpUtility.UrlPathEncode(arguments));
                    Byte[] HeaderByte = Encoding.ASCII.GetBytes(header);
                    stream.Write(HeaderByte, 0, HeaderByte.Length);

                    int bufferSize = Client.ReceiveBufferSize;

                    uint iWait = 0;
                    // This gives up after 100 waits of 50 ms, about 5 seconds, and returns an
                    // empty string rather than throwing.
                    while (!stream.CanRead)
                    {
                        Thread.Sleep(50);
                        iWait++;
                        if (iWait == 100)
                            return "";
                    }

                    StreamReader r = new StreamReader(stream);
                    string line;
                    // The reply is rebuilt line by line with CRLF endings, so _ParseHttpResponse
                    // can split it as HTTP.
                    do
                    {
                        line = null;
                        line = r.ReadLine();
                        if (line != null)
                            responseBody += line + "\r\n";
                    }
                    while (line != null);

                    responseBody = responseBody.TrimEnd(null);
                    stream.Close();
                    Client.Close();

                }
                catch (Exception exp)
                {
                    pEx = exp;
                    msg = exp.Message == null ? msg : exp.Message;
                    // The inner exception's message, when there is one, takes the place of the
                    // outer one.
                    msg = exp.InnerException == null ? msg : exp.InnerException.Message;
                    bFailed = true;
                }
                if (!bFailed)
                    break;

                // wait for two seconds after first try
                Thread.Sleep(2000);
            }

            if (!bFailed)
            {
                HttpResponse response = _ParseHttpResponse(responseBody);
                // workaround!
                if (response.HttpStatusCode == HttpStatusCode.BadRequest || response.HttpStatusCode == HttpStatusCode.NotFound)
                {
                    msg = response.HttpStatusDescription;
                    bFailed = true;
                }
                else
                {
                    return response.Body;
                }
            }

            if (bFailed)
            {
                if (null == pEx)
                {
                    // A status-code failure has no caught exception, so an empty one stands in as
                    // the inner exception.
                    pEx = new Exception();
                }
                throw new StorageEngineException(msg, pEx);
            }

            return "";
        }

        /// <summary>
        /// Create a parameter file in the parameter transfer folder
        /// </summary>
        /// <param name="Lines">List of strings</param>
        /// <returns>Filename</returns>
        public static string CreateParameterFile(List<string> Lines)
        {
            // The name is 32 hex digits plus ".temp", and it is returned without the folder, so
            // the receiver must know the temp path that Init sent to the engines.
            string FileName = Guid.NewGuid().ToString("N") + ".temp";
            try
            {
                // The folder and name are joined by plain concatenation, which is why Init ensures
                // a trailing separator.
                using (StreamWriter fs = new StreamWriter(m_tempPath + FileName))
                {
                    foreach (string line in Lines)
                    {
                        fs.WriteLine(line);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                // A write failure is only traced, and the empty name tells the caller that no file
                // exists.
                return "";
            }

            return FileName;


        }
    }
}
