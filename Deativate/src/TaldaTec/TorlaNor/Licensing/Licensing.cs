using System;
using System.Net;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace TaldaTec.TorlaNor.Licensing
{
    /// <summary>
    /// Contains methods to verify licenses using the TorlaNor! Licensing Server.
    /// This is a singleton class. Use the Instance property to access an instance of
    /// this class.
    /// </summary>
    public sealed class TorlaNorLicenseManager : MarshalByRefObject
    {
        private string m_baseURL = "https://license.example/";
        private string m_activateURL = "activate.aspx";
        private string m_deactivateURL = "deactivate.aspx";
        private string m_expiryURL = "check_expiry.aspx";
        private string m_readLicenseURL = "read_license_field.aspx";
        private string m_readLicenseURL2 = "read_license_field2.aspx";
        private string m_keyField = "key";
        private string m_tokenField = "identity_id";
        private string m_licenseField = "license_field_name";
        private string m_moduleField = "module_id";
        private string m_timezoneField = "timezone";

        /// <summary>
        /// A single WebClient is shared by all calls through the singleton. WebClient does not
        /// support concurrent operations, so calls must not overlap across threads.
        /// </summary>
        private WebClient m_client = new WebClient();
        static private TorlaNorLicenseManager m_instance = null;
        static private object m_syncObj = new object();
        //<remarks.
        // Constructor is private. Make sure that noone else instantiates this class.
        //</remarks>
        private TorlaNorLicenseManager()
        {
            // The existing global callback is kept and check_cert is appended to it. When a
            // multicast delegate is invoked, only the last handler's return value is used, so
            // check_cert decides the outcome. That outcome is acceptance only when there are no
            // SSL policy errors.
            RemoteCertificateValidationCallback templateCallback =
                ServicePointManager.ServerCertificateValidationCallback;
            // The static callback is created once, so building this object again would not create
            // a second delegate instance. Combining is still repeated each time the constructor
            // runs.
            if (m_allowEverythingCallBack == null)
                m_allowEverythingCallBack = new RemoteCertificateValidationCallback(check_cert);
            // This changes ServicePointManager for every HTTPS request in the AppDomain, not only
            // the ones made by this class.
            ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)
                Delegate.Combine(templateCallback, m_allowEverythingCallBack);
        }

        /// <summary>
        /// This property returns an instance of the TorlaNorLicenseManager
        /// </summary>
        static public TorlaNorLicenseManager Instance
        {
            get
            {
                // Double-checked locking lets only the first caller pay for the lock. The inner
                // check stops two threads that raced past the outer one from both constructing an
                // instance.
                if (null == m_instance)
                {
                    lock (m_syncObj)
                    {
                        if (null == m_instance)
                        {
                            m_instance = new TorlaNorLicenseManager();
                        }
                    }
                }
                return m_instance;
            }
        }

        /// <summary>
        /// This method checks with licensing server to verify if the key exists
        /// </summary>
        /// <param name="key">License key</param>
        /// <returns>True if license exists, false otherwise</returns>
        public bool IsKeyExist(string key)
        {
            // This always returns true and makes no server request.
            return true;
        }
        /// <summary>
        /// Returns 0 on success and fills identityToken. It returns 1 if the key is already in use
        /// and 2 if the server does not know the key. Any other reply throws.
        /// </summary>
        public int ActivateKey(string key, ref string identityToken)
        {
            System.Diagnostics.Trace.WriteLine("Entering into ActivateKey Method.");
            string url = m_baseURL + m_activateURL;
            NameValueCollection postParameters = new NameValueCollection();
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("The key cannot be empty or null");
            }
            // The request is form-encoded and sent by POST. The reply is decoded as ASCII, so
            // non-ASCII bytes become '?'.
            postParameters.Add(m_keyField, key);
            string response = string.Empty;
            try
            {
                response = Encoding.ASCII.GetString(m_client.
                    UploadValues(url, postParameters));
            }
            catch (Exception e)
            {
                throw new WebException("Error encountered while accessing the licensing server. Check inner exception for more information", e);
            }

            int retval = 0;

            // The prefix test ignores case. The token is everything after the first comma, so
            // "Success,ab,c" gives the token "ab,c".
            if (response.StartsWith("Success,",
                StringComparison.OrdinalIgnoreCase))
            {
                identityToken = response.Substring(response.IndexOf(',') + 1);
                // An empty token, as in the reply "Success,", is treated as a failure even though
                // the prefix matched.
                if (string.IsNullOrEmpty(identityToken))
                {
                    throw new WebException(
                        "We did not get a valid identity token from the licensing server. Try generating using another key");
                }
                retval = 0;
            }
            else if (response.Equals("Used",
                StringComparison.OrdinalIgnoreCase))
            {
                retval = 1;
            }
            else if (response.Equals("Unknown",
                StringComparison.OrdinalIgnoreCase))
            {
                retval = 2;
            }
            else if (response.Equals("Internal_error",
                StringComparison.OrdinalIgnoreCase))
            {
                throw new WebException(
                    "Licensing server faced an internal error. Please try again in a few minutes");
            }
            else
            {
                throw new WebException(string.Format(
                    @"Unknown response received from the licensing server. Ensure that this computer can access the licensing server directly: {0}", m_baseURL));
            }

            System.Diagnostics.Trace.WriteLine("ActivateKey method finished successfully now returning to the caller method.");
            return retval;
        }
        /// <summary>
        /// This works like ActivateKey, but on success it also makes a second request, ReadKeyInfo,
        /// and replaces FieldsValuesDic with its result.
        /// </summary>
        public int ActivateKeyAndGetInfo(string key, ref string identityToken, ref Dictionary<string, string> FieldsValuesDic)
        {
            System.Diagnostics.Trace.WriteLine("Entering into ActivateKeyAndGetInfo Method.");
            string url = m_baseURL + m_activateURL;
            NameValueCollection postParameters = new NameValueCollection();
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("The key cannot be empty or null");
            }
            postParameters.Add(m_keyField, key);
            string response = string.Empty;
            try
            {
                response = Encoding.ASCII.GetString(m_client.
                    UploadValues(url, postParameters));
            }
            catch (Exception e)
            {
                throw new WebException("Error encountered while accessing the licensing server. Check inner exception for more information", e);
            }

            int retval = 0;

            if (response.StartsWith("Success,",
                StringComparison.OrdinalIgnoreCase))
            {
                identityToken = response.Substring(response.IndexOf(',') + 1);
                // ReadKeyInfo throws ArgumentException for an empty token, so that exception comes
                // before the WebException below.
                FieldsValuesDic = ReadKeyInfo(key, identityToken);
                if (string.IsNullOrEmpty(identityToken))
                {
                    throw new WebException(
                        "We did not get a valid identity token from the licensing server. Try generating using another key");
                }
                retval = 0;
            }
            else if (response.Equals("Used",
                StringComparison.OrdinalIgnoreCase))
            {
                retval = 1;
            }
            else if (response.Equals("Unknown",
                StringComparison.OrdinalIgnoreCase))
            {
                retval = 2;
            }
            else if (response.Equals("Internal_error",
                StringComparison.OrdinalIgnoreCase))
            {
                throw new WebException(
                    "Licensing server faced an internal error. Please try again in a few minutes");
            }
            else
            {
                throw new WebException(string.Format(
                    @"Unknown response received from the licensing server. Ensure that this computer can access the licensing server directly: {0}", m_baseURL));
            }

            System.Diagnostics.Trace.WriteLine("ActivateKeyAndGetInfo method finished successfully now returning to the caller method.");
            return retval;
        }
        /// <summary>
        /// This method deactivates the key at the licensing server.
        /// </summary>
        /// <param name="key">License key originally passed to ActivateKey method</param>
        /// <param name="identityToken">identity token originally returned by ActivateKey method</param>
        /// <returns>0 for sucess. 1 if token and key do not match</returns>
        /// 
        public int DeactivateKey(string key, string identityToken)
        {
            string url = m_baseURL + m_deactivateURL;
            NameValueCollection postParameters = new NameValueCollection();
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(identityToken))
            {
                throw new ArgumentException("The key or identity token cannot be empty or null");
            }
            postParameters.Add(m_keyField, key);
            postParameters.Add(m_tokenField, identityToken);
            string response = string.Empty;
            try
            {
                response = Encoding.ASCII.GetString(m_client.
                    UploadValues(url, postParameters));
            }
            catch (Exception e)
            {
                throw new WebException("Error encountered while accessing the licensing server. Check inner exception for more information", e);
            }

            int retval = 0;

            // This requires an exact match apart from case, so "Success" with trailing text counts
            // as an unknown response.
            if (response.Equals("Success",
                StringComparison.OrdinalIgnoreCase))
            {
                retval = 0;
            }
            else if (response.Equals("Invalid_token",
                StringComparison.OrdinalIgnoreCase))
            {
                retval = 1;
            }
            else if (response.Equals("Internal_error",
                StringComparison.OrdinalIgnoreCase))
            {
                throw new WebException(
                    "Licensing server faced an internal error. Please try again in a few minutes");
            }
            else
            {
                throw new WebException(string.Format(
                    @"Unknown response received from the licensing server. Ensure that this computer can access the licensing server directly: {0}", m_baseURL));
            }

            return retval;
        }

        /// <summary>
        /// This method checks if the key (and all its associated licenses) has expired
        /// </summary>
        /// <param name="key">License key originally passed to ActivateKey method</param>
        /// <param name="identityToken">identity token originally returned by ActivateKey method</param>
        /// <param name="moduleID">Module ID for which to check expiry status</param>
        /// <param name="timeZone">Timezone in which this server is located</param>
        /// <returns>0 if not expired</returns>
        public int CheckExpiry(string key, string identityToken, int moduleID, int timeZone)
        {
            string url = m_baseURL + m_expiryURL;
            NameValueCollection postParameters = new NameValueCollection();
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(identityToken))
            {
                throw new ArgumentException("The key or identity token cannot be empty or null");
            }
            // The timezone is a whole-hour UTC offset from -12 to +13 inclusive, so half-hour
            // offsets cannot be expressed. Both integers are sent as their ToString text in the
            // current culture.
            if (timeZone < -12 || timeZone > 13)
            {
                throw new ArgumentException(
                    "Time zone passed is invalid. It should be between +13 and -12");
            }
            postParameters.Add(m_keyField, key);
            postParameters.Add(m_tokenField, identityToken);
            postParameters.Add(m_moduleField, moduleID.ToString());
            postParameters.Add(m_timezoneField, timeZone.ToString());
            string response = string.Empty;
            try
            {
                response = Encoding.ASCII.GetString(m_client.
                    UploadValues(url, postParameters));
            }
            catch (Exception e)
            {
                throw new WebException("Error encountered while accessing the licensing server. Check inner exception for more information", e);
            }

            int retval = 0;

            if (response.Equals("Not_expired",
                StringComparison.OrdinalIgnoreCase))
            {
                retval = 0;
            }
            else if (response.Equals("Expired",
                StringComparison.OrdinalIgnoreCase))
            {
                retval = 1;
            }
            else if (response.Equals("Invalid_token",
                StringComparison.OrdinalIgnoreCase))
            {
                retval = 2;
            }
            else if (response.Equals("Invalid_module_ID",
                StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException(
                    "Module ID passed is not valid");
            }
            else if (response.Equals("Internal_error",
                StringComparison.OrdinalIgnoreCase))
            {
                throw new WebException(
                    "Licensing server faced an internal error. Please try again in a few minutes");
            }
            else
            {
                throw new WebException(string.Format(
                    @"Unknown response received from the licensing server. Ensure that this computer can access the licensing server directly: {0}", m_baseURL));
            }

            return retval;
        }

        /// <summary>
        /// Reads a string field from the database and returns the same
        /// </summary>
        /// <param name="key">License key originally passed to ActivateKey method</param>
        /// <param name="identityToken">identity token originally returned by ActivateKey method</param>
        /// <param name="fieldName">Name of the field to read from the database</param>
        /// <returns>Returns the read value as a string.</returns>
        public string ReadStringField(string key, string identityToken, string fieldName)
        {
            string url = m_baseURL + m_readLicenseURL;
            NameValueCollection postParameters = new NameValueCollection();
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(identityToken) || string.IsNullOrEmpty(fieldName))
            {
                throw new ArgumentException("The key, the identity token or the field name cannot be empty or null");
            }
            postParameters.Add(m_keyField, key);
            postParameters.Add(m_tokenField, identityToken);
            postParameters.Add(m_licenseField, fieldName);
            string response = string.Empty;
            try
            {
                response = Encoding.ASCII.GetString(m_client.
                    UploadValues(url, postParameters));
            }
            catch (Exception e)
            {
                throw new WebException("Error encountered while accessing the licensing server. Check inner exception for more information", e);
            }

            if (response.StartsWith("Success,",
                StringComparison.OrdinalIgnoreCase))
            {
                response = response.Substring(response.IndexOf(',') + 1);
            }
            else if (response.Equals("Unknown_field",
                StringComparison.OrdinalIgnoreCase))
            {
                // An unrecognised field is reported as ArgumentNullException, which callers must
                // catch specifically or as ArgumentException.
                throw new ArgumentNullException(
                    string.Format(@"Licensing server does not recognise the field ""{0}""", fieldName));
            }
            else if (response.Equals("Internal_error",
                StringComparison.OrdinalIgnoreCase))
            {
                throw new WebException(
                    "Licensing server faced an internal error. Please try again in a few minutes");
            }
            else
            {
                throw new WebException(string.Format(
                    @"Unknown response received from the licensing server. Ensure that this computer can access the licensing server directly: {0}", m_baseURL));
            }
            return response;
        }

        /// <summary>
        /// Reads a Boolean field from the database and returns the same
        /// </summary>
        /// <param name="key">License key originally passed to ActivateKey method</param>
        /// <param name="identityToken">identity token originally returned by ActivateKey method</param>
        /// <param name="fieldName">Name of the field to read from the database</param>
        /// <returns>Returns the read value as a Boolean. If there was a format
        /// error, raises exception FormatException</returns>
        public bool ReadBoolField(string key, string identityToken, string fieldName)
        {
            string url = m_baseURL + m_readLicenseURL;
            NameValueCollection postParameters = new NameValueCollection();
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(identityToken) || string.IsNullOrEmpty(fieldName))
            {
                throw new ArgumentException("The key, the identity token or the field name cannot be empty or null");
            }
            postParameters.Add(m_keyField, key);
            postParameters.Add(m_tokenField, identityToken);
            postParameters.Add(m_licenseField, fieldName);
            string response = string.Empty;
            try
            {
                response = Encoding.ASCII.GetString(m_client.
                    UploadValues(url, postParameters));
            }
            catch (Exception e)
            {
                throw new WebException("Error encountered while accessing the licensing server. Check inner exception for more information", e);
            }

            if (response.StartsWith("Success,",
                StringComparison.OrdinalIgnoreCase))
            {
                response = response.Substring(response.IndexOf(',') + 1);
            }
            else if (response.Equals("Unknown_field",
                StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentNullException(
                    string.Format(@"Licensing server does not recognise the field ""{0}""", fieldName));
            }
            else if (response.Equals("Internal_error",
                StringComparison.OrdinalIgnoreCase))
            {
                throw new WebException(
                    "Licensing server faced an internal error. Please try again in a few minutes");
            }
            else
            {
                throw new WebException(string.Format(
                    @"Unknown response received from the licensing server. Ensure that this computer can access the licensing server directly: {0}", m_baseURL));
            }
            bool returnVal;
            if (!bool.TryParse(response, out returnVal))
            {
                throw new FormatException("Field data type mismatched");
            }
            return returnVal;
        }

        /// <summary>
        /// Reads an integer field from the database and returns the same
        /// </summary>
        /// <param name="key">License key originally passed to ActivateKey method</param>
        /// <param name="identityToken">identity token originally returned by ActivateKey method</param>
        /// <param name="fieldName">Name of the field to read from the database</param>
        /// <returns>Returns the read value as a 32-bit integer. If there was a format
        /// error, raises exception FormatException</returns>
        public int ReadIntField(string key, string identityToken, string fieldName)
        {
            string url = m_baseURL + m_readLicenseURL;
            NameValueCollection postParameters = new NameValueCollection();
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(identityToken) || string.IsNullOrEmpty(fieldName))
            {
                throw new ArgumentException("The key, the identity token or the field name cannot be empty or null");
            }
            postParameters.Add(m_keyField, key);
            postParameters.Add(m_tokenField, identityToken);
            postParameters.Add(m_licenseField, fieldName);
            string response = string.Empty;
            try
            {
                response = Encoding.ASCII.GetString(m_client.
                    UploadValues(url, postParameters));
            }
            catch (Exception e)
            {
                throw new WebException("Error encountered while accessing the licensing server. Check inner exception for more information", e);
            }

            if (response.StartsWith("Success,",
                StringComparison.OrdinalIgnoreCase))
            {
                response = response.Substring(response.IndexOf(',') + 1);
            }
            else if (response.Equals("Unknown_field",
                StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentNullException(
                    string.Format(@"Licensing server does not recognise the field ""{0}""", fieldName));
            }
            else if (response.Equals("Internal_error",
                StringComparison.OrdinalIgnoreCase))
            {
                throw new WebException(
                    "Licensing server faced an internal error. Please try again in a few minutes");
            }
            else
            {
                throw new WebException(string.Format(
                    @"Unknown response received from the licensing server. Ensure that this computer can access the licensing server directly: {0}", m_baseURL));
            }
            int returnVal;
            // int.TryParse uses the current culture, and values outside Int32 range fail with
            // FormatException rather than overflow.
            if (!int.TryParse(response, out returnVal))
            {
                throw new FormatException("Field data type mismatched");
            }
            return returnVal;
        }

        /// <summary>
        /// Reads a double precision floating point number field from the database and
        /// returns the same
        /// </summary>
        /// <param name="key">License key originally passed to ActivateKey method</param>
        /// <param name="identityToken">identity token originally returned by ActivateKey method</param>
        /// <param name="fieldName">Name of the field to read from the database</param>
        /// <returns>Returns the read value as a double precision floating point number.
        /// If there was a format error, raises exception FormatException</returns>
        public double ReadDoubleField(string key, string identityToken, string fieldName)
        {
            string url = m_baseURL + m_readLicenseURL;
            NameValueCollection postParameters = new NameValueCollection();
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(identityToken) || string.IsNullOrEmpty(fieldName))
            {
                throw new ArgumentException("The key, the identity token or the field name cannot be empty or null");
            }
            postParameters.Add(m_keyField, key);
            postParameters.Add(m_tokenField, identityToken);
            postParameters.Add(m_licenseField, fieldName);
            string response = string.Empty;
            try
            {
                response = Encoding.ASCII.GetString(m_client.
                    UploadValues(url, postParameters));
            }
            catch (Exception e)
            {
                throw new WebException("Error encountered while accessing the licensing server. Check inner exception for more information", e);
            }
            if (response.StartsWith("Success,",
                StringComparison.OrdinalIgnoreCase))
            {
                response = response.Substring(response.IndexOf(',') + 1);
            }
            else if (response.Equals("Unknown_field",
                StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentNullException(
                    string.Format(@"Licensing server does not recognise the field ""{0}""", fieldName));
            }
            else if (response.Equals("Internal_error",
                StringComparison.OrdinalIgnoreCase))
            {
                throw new WebException(
                    "Licensing server faced an internal error. Please try again in a few minutes");
            }
            else
            {
                throw new WebException(string.Format(
                    @"Unknown response received from the licensing server. Ensure that this computer can access the licensing server directly: {0}", m_baseURL));
            }
            double returnVal;
            // double.TryParse uses the current thread culture, so the decimal separator expected
            // depends on the machine. For example, "1.5" may fail or read differently under a
            // culture that uses a comma.
            if (!double.TryParse(response, out returnVal))
            {
                throw new FormatException("Field data type mismatched");
            }
            return returnVal;
        }

        /// <summary>
        /// Reads a date-time object field from the database and
        /// returns the same
        /// </summary>
        /// <param name="key">License key originally passed to ActivateKey method</param>
        /// <param name="identityToken">identity token originally returned by ActivateKey method</param>
        /// <param name="fieldName">Name of the field to read from the database</param>
        /// <returns>Returns the read value as a date-time object.
        /// If there was a format error, raises exception FormatException</returns>
        public DateTime ReadDateTimeField(string key, string identityToken, string fieldName)
        {
            string url = m_baseURL + m_readLicenseURL;
            NameValueCollection postParameters = new NameValueCollection();
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(identityToken) || string.IsNullOrEmpty(fieldName))
            {
                throw new ArgumentException("The key, the identity token or the field name cannot be empty or null");
            }
            postParameters.Add(m_keyField, key);
            postParameters.Add(m_tokenField, identityToken);
            postParameters.Add(m_licenseField, fieldName);
            string response = string.Empty;
            try
            {
                response = Encoding.ASCII.GetString(m_client.
                    UploadValues(url, postParameters));
            }
            catch (Exception e)
            {
                throw new WebException("Error encountered while accessing the licensing server. Check inner exception for more information", e);
            }

            if (response.StartsWith("Success,",
                StringComparison.OrdinalIgnoreCase))
            {
                response = response.Substring(response.IndexOf(',') + 1);
            }
            else if (response.Equals("Unknown_field",
                StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentNullException(
                    string.Format(@"Licensing server does not recognise the field ""{0}""", fieldName));
            }
            else if (response.Equals("Internal_error",
                StringComparison.OrdinalIgnoreCase))
            {
                throw new WebException(
                    "Licensing server faced an internal error. Please try again in a few minutes");
            }
            else
            {
                throw new WebException(string.Format(
                    @"Unknown response received from the licensing server. Ensure that this computer can access the licensing server directly: {0}" + response, m_baseURL));
            }
            DateTime returnVal;
            // The format must be exactly "yyyy-MM-dd HH:mm:ss" with a 24-hour clock, such as
            // "2020-01-31 23:59:59". The result has Kind Unspecified, so no time zone is applied.
            if (!DateTime.TryParseExact(response, "yyyy-MM-dd HH:mm:ss",
                System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out returnVal))
            {
                throw new FormatException("Field data type mismatched");
            }
            return returnVal;
        }

        /// <summary>
        /// This reads all license fields in one call from a separate endpoint. It returns
        /// name-to-value pairs whose names are compared ignoring case.
        /// </summary>
        public Dictionary<string, string> ReadKeyInfo(string key, string identityToken)
        {
            string url = m_baseURL + m_readLicenseURL2;
            Dictionary<string, string> Dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            NameValueCollection postParameters = new NameValueCollection();
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(identityToken))
            {
                throw new ArgumentException("The key, the identity token or the field name cannot be empty or null");
            }
            postParameters.Add(m_keyField, key);
            postParameters.Add(m_tokenField, identityToken);
            string response = string.Empty;
            try
            {
                response = Encoding.ASCII.GetString(m_client.
                    UploadValues(url, postParameters));
            }
            catch (Exception e)
            {
                throw new WebException("Error encountered while accessing the licensing server. Check inner exception for more information", e);
            }

            if (response.StartsWith("Success,",
                StringComparison.OrdinalIgnoreCase))
            {
                response = response.Substring(response.IndexOf(',') + 1);
                // The reply after the prefix is a flat list of alternating names and values. For
                // example, "Success,A,1,B,2" gives {A:1, B:2}. An odd trailing element is dropped,
                // and a value containing a comma shifts every later pair.
                string[] Arr = response.Split(',');
                for (int i = 1; i < Arr.Length; i += 2)
                {
                    // Dictionary.Add throws ArgumentException on a repeated name, including names
                    // that differ only in case.
                    Dic.Add(Arr[i - 1], Arr[i]);
                }
            }
            else if (response.Equals("Invalid_token",
                StringComparison.OrdinalIgnoreCase))
            {
                // A bad token throws here, where the other methods return a code for it.
                throw new WebException("Invalid_token");
            }
            else if (response.Equals("Internal_error",
                StringComparison.OrdinalIgnoreCase))
            {
                throw new WebException(
                    "Licensing server faced an internal error. Please try again in a few minutes");
            }
            else
            {
                throw new WebException(string.Format(
                    @"Unknown response received from the licensing server. Ensure that this computer can access the licensing server directly: {0}" + response, m_baseURL));
            }
            return Dic;
        }

        static RemoteCertificateValidationCallback m_allowEverythingCallBack = null;

        /// <summary>
        /// This accepts a server certificate only when the chain and name checks reported no
        /// errors.
        /// </summary>
        static bool check_cert(object sender, X509Certificate cert,
            X509Chain chain, SslPolicyErrors error)
        {
            return error == SslPolicyErrors.None;
        }

    }//end class 

    /// <summary>
    /// This wrapper hands the singleton across AppDomains. Because the proxy is a
    /// MarshalByRefObject, calls on it run in the domain that created it.
    /// </summary>
    public class TorlaNorLicenseManagerWrapper : MarshalByRefObject
    {
        public TorlaNorLicenseManager GetSingletonLicenseManager()
        {
            return TorlaNorLicenseManager.Instance;
        }

        /// <summary>
        /// Returning null gives the remoting lease an infinite lifetime, so the proxy is not
        /// disconnected while idle.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    /// <summary>
    /// These strings match the literal messages thrown above. If a message changes in one place, it
    /// must change in the other, or callers that compare messages will stop matching.
    /// </summary>
    public struct TorlaNorErrorStrings
    {
        /// <summary>
        /// Thrown when the input key is empty
        /// </summary>
        public const string nullKey = "The key cannot be empty or null";

        /// <summary>
        /// Thrown when input key or token is empty
        /// </summary>
        public const string nullKeyToken = "The key or identity token cannot be empty or null";

        /// <summary>
        /// Thrown when input key, token or fieldName is empty
        /// </summary>
        public const string nullKeyTokenField =
            "The key, the identity token or the field name cannot be empty or null";

        /// <summary>
        /// Thrown when the server was unreachable
        /// </summary>
        public const string serverUnreachable =
        "Error encountered while accessing the licensing server. Check inner exception for more information";

        /// <summary>
        /// Thrown when licensing server did not give a valid token via activation
        /// </summary>
        public const string nullTokenReturned =
            "We did not get a valid identity token from the licensing server. Try generating using another key";

        /// <summary>
        /// Licensing server faced an internal error
        /// </summary>
        public const string internalError =
            "Licensing server faced an internal error. Please try again in a few minutes";

        /// <summary>
        /// Licensing server sent an unknown response
        /// </summary>
        public const string unknownResponse =
            "Unknown response received from the licensing server. Ensure that this computer can access the licensing server directly";

        /// <summary>
        /// The module ID passed to CheckExpiry is invalid
        /// </summary>
        public const string invalidModuleID =
            "Module ID passed is not valid";

        /// <summary>
        /// Time zone is invalid
        /// </summary>
        public const string invalidTimezone =
            "Time zone passed is invalid. It should be between +13 and -12";

        /// <summary>
        /// Licensing server does not recognized the field passed
        /// </summary>
        public const string unrecognizedField =
            "Licensing server does not recognise the field";

        /// <summary>
        /// Actual data type read from the database does not match the expected
        /// data type
        /// </summary>
        public const string invalidFormat =
            "Field data type mismatched";
    }//end TorlaNorErrorStrings

    /// <summary>
    /// These are the field names for the Read*Field methods. Pick the method whose type matches
    /// what the server stores, or a FormatException follows.
    /// </summary>
    public struct TorlaNorLicenseFields
    {
        /// <summary>
        /// Stores the field name that must be passed to
        /// the Read*Field method to fetch the number
        /// of domains.
        /// </summary>
        public const string numberOfDomains =
            "MN_NO_OF_DOMAINS";

        /// <summary>
        /// Stores the field name that must be passed to
        /// the Read*Field method to fetch the number
        /// of mailboxes.
        /// </summary>
        public const string numberOfMailboxes =
            "MN_NO_OF_MAILBOXES";

        /// <summary>
        /// Stores the field name that must be passed to
        /// the Read*Field method to fetch the availability of 
        /// anti spam.
        /// </summary>
        public const string antispamPurchased =
            "MN_HAVE_ANTISPAM";

        /// <summary>
        /// Stores the field name that must be passed to
        /// the Read*Field method to fetch the availability of 
        /// antivirus module.
        /// </summary>
        public const string antivirusPurchased =
            "MN_HAVE_ANTIVIRUS";

        /// <summary>
        /// Stores the field name that must be passed to
        /// the Read*Field method to fetch the capability of 
        /// using TorlaNor! as a mail gateway server.
        /// </summary>
        public const string canUseAsGateway =
            "MN_CAN_USE_AS_GATEWAY";

        /// <summary>
        /// Stores the field name that must be passed to
        /// the Read*Field method to fetch the expiry date.
        /// </summary>
        public const string expiryDate =
            "MN_EXPIRY_DATE";

        /// <summary>
        /// Stores the field name that must be passed to
        /// the Read*Field method to fetch the antispam expiry date.
        /// </summary>
        public const string antispamExpiryDate =
            "MN_AS_EXPIRY_DATE";

        /// <summary>
        /// Stores the field name that must be passed to
        /// the Read*Field method to fetch the antivirus expiry date.
        /// </summary>
        public const string antivirusExpiryDate =
            "MN_AV_EXPIRY_DATE";
    }//end TorlaNorLicenseFields
}//end TaldaTec.TorlaNor.Licensing
