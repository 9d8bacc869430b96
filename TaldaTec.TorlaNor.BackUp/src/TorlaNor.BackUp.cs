/*
 * Wraps the storage engine's backup commands, sent through one shared Api instance: a backup
 * request built from interval, time limit, source and destination, and a status query by token.
 * The blocking variant starts a backup, takes the token from the reply and polls the status every
 * four seconds until it reaches 100. It then returns the first reply, or "Error".
 */
using System;
using System.Net;
using System.Collections.Generic;

using StorageEngineApi;



namespace TaldaTec.TorlaNor.BackUp
{
    public class TorlaNorBackUpMgr
    {
        /// <summary>
        /// Both requests go through this instance's Call method, each with a command name and an
        /// array of string parameters.
        /// </summary>
        private Api obj = new Api();

        public void backupInit(int port, string MailBox)
        {
        }

        public string doBackup(string srcDir, string destDir, int interval, float timeLimit)
        {
            try
            {
                // The parameter order is fixed: interval, time limit, source, destination.
                string[] param = new string[4];
                param[0] = interval.ToString();
                param[1] = timeLimit.ToString();
                param[2] = srcDir;
                param[3] = destDir;
                string res = "";
                res = obj.Call("backup", param);
                // Square brackets are stripped from the reply, so "[12,0]" becomes "12,0". Any
                // exception gives "Error" instead.
                string trimedRes = res.Replace("[", "").Replace("]", "");
                return trimedRes;
            }
            catch (Exception)
            {
                return "Error";
            }
        }

        public string doBackUpBlocking(string srcDir, string destDir, int interval, float timeLimit)
        {
            string retVal = doBackup(srcDir, destDir, interval, timeLimit);
            if (String.Compare(retVal, "error", true) == 0)
            {
                return retVal;
            }
            else
            {
                // The token is the text before the last comma, so "12,0" gives 12. A reply with no
                // comma makes Remove throw here, outside the try, so the exception reaches the
                // caller.
                int token = Convert.ToInt32(retVal.Remove(retVal.LastIndexOf(",")));
                try
                {
                    while (true)
                    {
                        string status = backupStatus(token);
                        if (Convert.ToInt32(status) >= 0)
                        {
                            int p = Convert.ToInt32(status);
                        }
                        // Only "100" or "-1" ends the wait; "-1" gives "Error". "Error" or any other
                        // non-numeric status makes Convert.ToInt32 above throw, which leaves the loop
                        // through the catch below, which also gives "Error".
                        if (status == "-1")
                            return "Error";
                        if (status == "100")
                            break;
                        System.Threading.Thread.Sleep(4000);
                    }
                }
                catch (Exception)
                {
                    return "Error";
                }
                // The original backup reply is returned once the status reaches 100; a failed start,
                // a "-1" status or an unreadable status gives "Error".
                return retVal;
            }
        }

        public string backupStatus(int tokenKey)
        {
            try
            {
                string[] param = new string[1];
                param[0] = tokenKey.ToString();
                string res = "";
                // Only a WebException becomes "Error". Other exceptions reach the caller, and
                // doBackUpBlocking's own handler catches them.
                res = obj.Call("backupstatus", param);
                return res;
            }
            catch (WebException)
            {
                return "Error";
            }
        }
    }
}
