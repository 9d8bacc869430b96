using System;
using System.Collections.Generic;
using System.Text;

using System.Threading;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;
using TaldaTec.TorlaNor.SMTP;

using System.Net.Mail;
using System.Collections.Specialized;
using CleverComponents.InetSuite;
using System.IO;
using TaldaTec.TorlaNor.POP3.Downloader.Lib;

namespace TaldaTec.TorlaNor.POP3.Downloader
{
    /// <summary>
    /// Downloads one assigned POP3 account on its own thread and turns each kept message into a
    /// local delivery job in .\smtpqueue\new.
    /// </summary>
    public class TorlaNorPOP3Downloader
    {
        const string TEMP_PATH = @"temp";
        const string INBOX_FOLDER = @"inbox";

        TorlaNorPOP3DownloadManager m_pop3DownloadManager;
        KeyValuePair<string, TorlaNorSettingField<Dictionary<string, object>>> m_userNameAndPop3AccountPair;
        TorlaNorSettingField<bool> m_pop3AccountEnabledSetting;                //false to ignore this setting
        TorlaNorSettingField<string> m_serverNameSetting;                     //no default value
        TorlaNorSettingField<ushort> m_portSetting;                           //110,995
        TorlaNorSettingField<string> m_usernameSetting;                           //no default value
        TorlaNorSettingField<string> m_passwordSetting;                           //no default value
        TorlaNorSettingField<bool> m_sslSetting;                               //false
        TorlaNorSettingField<byte> m_deleteOptionSetting;                         // 0-> no deltion, 1-> instant at a time, 2-> batch deletion
        TorlaNorSettingField<ushort> m_deleteAfterNoOfDaysSetting;                 //0 -> don't delete, 1+ --> delet after X number of days
        TorlaNorSettingField<bool> m_parseHeaderSetting;                      //if ture, the the download will parse the header to locate the recipent address instead of assuming its the username        
        TorlaNorSettingField<bool> m_checkDuplicateMsgID;                      //if ture, the the download will parse the header to locate the "Message-ID" and skip if it was already downloaded and if "Parse header is ture" then also skip if "To" is the same also        
        TorlaNorSettingField<string> m_lastDownloadedMsgUID;                          // last uid of the mail downloaded from this account
        TorlaNorSettingField<bool> m_dropNonLocalRecipients;                   //when true, message are not put in local mail folder if recipents are not local

        CleverComponents.InetSuite.Pop3 m_pop3Client;
        TorlaNorLogTicketPOP3Download m_logTicket;

        public TorlaNorPOP3Downloader(TorlaNorPOP3DownloadManager manager)
        {
            m_pop3DownloadManager = manager;            
        }

        /// <summary>
        /// Each setting is looked up by exact key and cast with "as", so a missing or mistyped
        /// entry gives null and fails only when it is later used.
        /// </summary>
        public void AssignPOP3Account(KeyValuePair<string, TorlaNorSettingField<Dictionary<string, object>>> userNameAndPop3AccountPair)
        {
            m_userNameAndPop3AccountPair = userNameAndPop3AccountPair;

            m_pop3AccountEnabledSetting = m_userNameAndPop3AccountPair.Value.EffectiveValue["POP3 Download Account Enabled"] as TorlaNorSettingField<bool>;                //false to ignore this setting
            m_serverNameSetting = m_userNameAndPop3AccountPair.Value.EffectiveValue["POP3 Download Account Server"] as TorlaNorSettingField<string>;                     //no default value
            m_portSetting = m_userNameAndPop3AccountPair.Value.EffectiveValue["POP3 Download Account Port"] as TorlaNorSettingField<ushort>;                           //110,995
            m_usernameSetting = m_userNameAndPop3AccountPair.Value.EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>;                           //no default value
            m_passwordSetting = m_userNameAndPop3AccountPair.Value.EffectiveValue["POP3 Download Account Password"] as TorlaNorSettingField<string>;                           //no default value
            m_sslSetting = m_userNameAndPop3AccountPair.Value.EffectiveValue["POP3 Download Account SSL"] as TorlaNorSettingField<bool>;                               //false
            m_deleteOptionSetting = m_userNameAndPop3AccountPair.Value.EffectiveValue["POP3 Download Account Delete Option"] as TorlaNorSettingField<byte>;                         // 0-> no deltion, 1-> instant at a time, 2-> batch deletion
            m_deleteAfterNoOfDaysSetting = m_userNameAndPop3AccountPair.Value.EffectiveValue["POP3 Download Account Delete After No. Of Days"] as TorlaNorSettingField<ushort>;                 //0 -> don't delete, 1+ --> delet after X number of days
            m_parseHeaderSetting = m_userNameAndPop3AccountPair.Value.EffectiveValue["POP3 Download Account Parse Headers"] as TorlaNorSettingField<bool>;                      //if ture, the the download will parse the header to locate the recipent address instead of assuming its the username
            m_lastDownloadedMsgUID = m_userNameAndPop3AccountPair.Value.EffectiveValue["The UID of the last message downloaded from this POP3 account"] as TorlaNorSettingField<string>;                          // last uid of the mail downloaded from this account
            m_dropNonLocalRecipients = m_userNameAndPop3AccountPair.Value.EffectiveValue["POP3 Download Account Parse Drop Non Local Recipients"] as TorlaNorSettingField<bool>;                   //when true, message are not put in local mail folder if recipents are not local
            
        }

        public void StartDownloading()
        {
            Thread pop3DownloadThread = new Thread(SafeDoDownloading);
            pop3DownloadThread.Start();
        }


        /// <summary>
        /// Replaces any open log ticket, runs the download, logs any exception, and always hands
        /// this downloader back to the manager.
        /// </summary>
        private void SafeDoDownloading()
        {
            try
            {
                if (m_logTicket != null)
                {
                    m_logTicket.Close();
                    m_logTicket = null;
                }
                m_logTicket = (TorlaNorLogTicketPOP3Download)m_pop3DownloadManager.LogManager.CreateTicket(TorlaNorLogType.POP3Download, "Combined", string.Format("POP3 Download. O:{0}, A:{1}, S:{2}", m_userNameAndPop3AccountPair.Key, m_usernameSetting.EffectiveValue, m_serverNameSetting.EffectiveValue));
                m_logTicket.Owner = m_userNameAndPop3AccountPair.Key;
                m_logTicket.POP3Account = m_usernameSetting.EffectiveValue;
                m_logTicket.POP3Server = m_serverNameSetting.EffectiveValue;
                DoDownloading();
            }
            catch (Exception ex)
            {                
                m_pop3DownloadManager.LogManager.Error(TorlaNorLogType.POP3Download, "Combined", null, string.Format("Error while downloading POP3 mails. Error - {0}", ex.ToString()));
            }
            finally
            {
                if (m_logTicket != null)
                {
                    m_logTicket.Close();
                }
                // Must run even on failure, or the manager never sees this downloader as free
                // again.
                m_pop3DownloadManager.RegisterAvailablePOP3Downloader(this);
            }

        }
        private void DoDownloading()
        {
            int noOfMessagesDownloaded = 0;
            int noOfMessagesOnServerInitially = 0;                                              //contains the no of messages currently present on the server
            List<string> MessageIDList = new List<string>();                                    //used to store the message-ID of un-deleted already downloaded messages
            
            // A count of 0 means "all messages"; larger counts are capped at the server count.
            int noOfMessagesToDownloadFromServer = ((TorlaNorSettings)m_pop3DownloadManager.ConfigManager.Settings).GetSettingField<int>("POP3 Download No Of Messages").EffectiveValue;
            bool checkDuplicateMsgID = ((TorlaNorSettings)m_pop3DownloadManager.ConfigManager.Settings).GetSettingField<bool>("POP3 Download Msg ID Duplicate Check").EffectiveValue;
            int nonActivityTimeOut = ((TorlaNorSettings)m_pop3DownloadManager.ConfigManager.Settings).GetSettingField<int>("POP3 Download Time Out").EffectiveValue;
            CreatePOP3ClientObj(nonActivityTimeOut);
            try
            {
                m_pop3Client.Open();
                m_logTicket.Info("Connection established");
                noOfMessagesOnServerInitially = m_pop3Client.MessageCount;
                m_logTicket.Info(string.Format("Mails on server: {0}", noOfMessagesOnServerInitially));
                m_logTicket.NoOfMailsOnServer = noOfMessagesOnServerInitially;
                if(noOfMessagesToDownloadFromServer == 0)
                {
                    noOfMessagesToDownloadFromServer = noOfMessagesOnServerInitially;
                    m_logTicket.Debug("Told to download all");
                }
                else
                {                    
                    m_logTicket.Debug(string.Format("Told to download {0}", noOfMessagesToDownloadFromServer));
                    if(noOfMessagesOnServerInitially< noOfMessagesToDownloadFromServer)
                    {
                        noOfMessagesToDownloadFromServer = noOfMessagesOnServerInitially;
                    }
                }

                List<int> listOfIndexOfMessagesToDownload = new List<int>();
                GetIndexOfMessagesToDownload(ref listOfIndexOfMessagesToDownload, m_lastDownloadedMsgUID.EffectiveValue, noOfMessagesOnServerInitially, noOfMessagesToDownloadFromServer);
                // The planned count is replaced by the real index count, which can be smaller when
                // earlier messages were already downloaded.
                noOfMessagesToDownloadFromServer = listOfIndexOfMessagesToDownload.Count;

                m_logTicket.Debug(string.Format("Downloading {0} mails", noOfMessagesToDownloadFromServer));
                m_logTicket.NoOfMailsSupposedToDownload = noOfMessagesToDownloadFromServer;
                for (int i = 0; i < listOfIndexOfMessagesToDownload.Count; i++)
                {
                    int currentMsgIndex = listOfIndexOfMessagesToDownload[i];
                    List<string> recipientList = new List<string>(); //used to store the recipent info of current messages
                    NameValueCollection currentMsgHeader = null;
                    bool msgHandled = false;
                    try
                    {
                        m_pop3Client.Retrieve(currentMsgIndex);
                        m_logTicket.NoOfMailsSuccessfullyDownloaded++;
                        noOfMessagesDownloaded++;
                        string mailHeader = GetMailHeader(m_pop3Client.Response);
                        currentMsgHeader = TorlaNorMailMessage.ParseEmailHeader(mailHeader);
                        if (checkDuplicateMsgID)
                        {                            
                            // The Message-ID list covers only this session, so duplicates from
                            // earlier runs are not caught.
                            if (MessageIDList.IndexOf(currentMsgHeader["Message-ID"]) != -1)
                            {
                                //its a duplicate mail
                                m_logTicket.NoOfDuplicateMailsDropped++;
                                m_logTicket.Debug(string.Format("Msg #{0}: Dropped. Duplicate MSG-ID:{1}, S:{2}, SJ:{3}", currentMsgIndex, currentMsgHeader.Get("Message-ID"), currentMsgHeader.Get("From"), currentMsgHeader.Get("Subject")));
                                // A dropped duplicate is still deleted under option 1 so it is not
                                // fetched again.
                                _DeleteMailIfInstructedTo(m_deleteOptionSetting, currentMsgIndex);
                                msgHandled = true;
                                continue;
                            }
                            else
                            {
                                // Messages with no Message-ID are never recorded, so they are
                                // never treated as duplicates.
                                if(string.IsNullOrEmpty(currentMsgHeader.Get("Message-ID")) == false)
                                    MessageIDList.Add(currentMsgHeader.Get("Message-ID"));
                            }
                        }
                        if (m_parseHeaderSetting.EffectiveValue)
                        {
                            _ExtractRecipientAddressesFromMailHeader(currentMsgHeader, recipientList);
                            m_logTicket.Debug(string.Format("Msg #{0}: Recipients parsed:({1})", currentMsgIndex, string.Join(",", recipientList.ToArray())));
                            if(recipientList.Count == 0)
                            {
                                m_logTicket.Debug(string.Format("Msg #{0}: No recipients found in this header: {1}", currentMsgIndex, mailHeader));
                            }
                            
                        }
                        else
                        {
                            // Without header parsing, the account owner key is the only recipient.
                            recipientList.Add(m_userNameAndPop3AccountPair.Key);
                        }

                        if (m_dropNonLocalRecipients.EffectiveValue)
                        {
                            List<string> newList = new List<string>();
                            foreach (string emailAddress in recipientList)
                            {
                                TorlaNorUser user = m_pop3DownloadManager.ConfigManager.GetUser(emailAddress);
                                TorlaNorAlias alias = m_pop3DownloadManager.ConfigManager.GetAlias(emailAddress);

                                // A recipient is kept if it is a user, or an alias with
                                // VisibleInternally false.
                                if (user != null || (alias != null && alias.VisibleInternally == false) )
                                {
                                    newList.Add(emailAddress);
                                }
                                else
                                {
                                    m_logTicket.Info(string.Format("Told to drop non-local repicients: {0} dropped", emailAddress));
                                }
                            }
                            recipientList = newList;
                        }

                        //STEP FOUR: Add the message, finally!
                        if (recipientList.Count > 0)
                        {
                            string fromAddress = currentMsgHeader.Get("from");
                            MailAddress fromMailAddress = null;
                            if (TorlaNorUtils.IsValidEmailAddress(fromAddress, ref fromMailAddress))
                            {
                                fromAddress = fromMailAddress.Address;
                            }
                            else
                            {
                                // A From that can't be parsed is swapped for a fixed sender so the
                                // job can still be built.
                                fromAddress = "invalidaddress@provided.com";
                            }
							
                            // The raw response is saved as the message body; the returned flag
                            // decides if the server copy is deleted.
                            if (_AddMessageToUserInbox(fromAddress, recipientList, m_pop3Client.Response, currentMsgIndex, currentMsgHeader) == true)
                            {
                                _DeleteMailIfInstructedTo(m_deleteOptionSetting, currentMsgIndex);
                            }
                            

                        }
                        else
                        {
                            // A message left with no recipients is still deleted under option 1.
                            _DeleteMailIfInstructedTo(m_deleteOptionSetting, currentMsgIndex);
                        }
                        msgHandled = true;
                    }
                    finally
                    {
                        //we should update the index of the last downloaded mail at this point
                        if(msgHandled && (m_deleteOptionSetting.EffectiveValue == 2 || //batch deletion 
                            m_deleteOptionSetting.EffectiveValue == 3)   //or keep on server
                            )
                        {
                            // Options 2 and 3 store the UID of each message handled, including
                            // dropped ones, and save it at once, so the next run starts
                            // after it.
                            m_lastDownloadedMsgUID.SettingValue = m_pop3Client.GetUID(currentMsgIndex);
                            ((TorlaNorSettings)m_pop3DownloadManager.ConfigManager.GetUser(m_userNameAndPop3AccountPair.Key).Settings).Save();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_logTicket.Error(string.Format("Error: {0}", ex));
            }
            finally
            {
                // Close runs even after an error, and the client is cleared so the next run makes
                // a new one.
                m_pop3Client.Close();
                m_pop3Client = null;
                m_logTicket.Info("Connection closed");
            }


        }

        /// <summary>
        /// Gets indexies the of messages to download.
        /// </summary>
        /// <param name="indexOfMessagesToDownload">Index of messages to download.</param>
        /// <param name="UIDOfLastDownloadedMessage">The UID of last downloaded message.</param>
        /// <param name="noOfMessagesOnServerInitially">No of messages on server.</param>
        /// <param name="noOfMessagesToDownload">No of messages to download.</param>
        private void GetIndexOfMessagesToDownload(ref List<int> indexOfMessagesToDownload, string UIDOfLastDownloadedMessage, int noOfMessagesOnServerInitially, int noOfMessagesToDownload)
        {
            
            // Returns 1-based POP3 message numbers. Under option 1 or with no saved UID it takes
            // the first N messages.
            indexOfMessagesToDownload.Clear();
            if (noOfMessagesToDownload == 0)
            {
                noOfMessagesToDownload = noOfMessagesOnServerInitially;
            }
            // Option 1 deletes each message right away, so what is left on the server is all new
            // and no UID is needed.
            if (string.IsNullOrEmpty(UIDOfLastDownloadedMessage) || m_deleteOptionSetting.EffectiveValue == 1)// delete option == 1, not set dependent 
            {
                //we just never downloaded this mailbox. Download all the mails, upto noOfMessagesToDownload or, the number of messages in the mailbox whichever is less
                for (int i = 0; i < noOfMessagesToDownload && i < noOfMessagesOnServerInitially; i++)
                {
                    indexOfMessagesToDownload.Add(i + 1); //start at 1
                }
            }
            else if (m_deleteOptionSetting.EffectiveValue == 2 || m_deleteOptionSetting.EffectiveValue == 3) //when we need UID
            {
                //Our concern would be which messages to download. We would like to download from the top of the POP3 download messages.
                //upto "noOfMessagesToDownload".
                string[] UIDsInServer =  m_pop3Client.GetUIDList();
                bool foundLastDownloadedMailInServer = false;
                // Every message after the saved UID is taken, up to the limit. UIDs match
                // case-sensitively.
                for (int i = 0; i < UIDsInServer.Length; i++)
                {
                    if (foundLastDownloadedMailInServer)
                    {
                        indexOfMessagesToDownload.Add(i + 1); //start at 1
                        if (indexOfMessagesToDownload.Count == noOfMessagesToDownload)
                        {
                            //wee dont have any more to download
                            break;
                        }
                        continue;
                    }

                    if (string.Compare(UIDsInServer[i], UIDOfLastDownloadedMessage) == 0)
                    {
                        //mark as found. Next mails need to be downloaded
                        foundLastDownloadedMailInServer = true;                        
                    }
                    
                    
                }

                // If the saved UID is gone from the server, the first N messages are taken again.
                if (foundLastDownloadedMailInServer == false) //it means we are looking for a message that got deleted
                {
                    for (int i = 0; i < noOfMessagesToDownload && i < noOfMessagesOnServerInitially; i++)
                    {
                        indexOfMessagesToDownload.Add(i + 1); //start at 1
                    }
                }

                //EXAMPLE 
                //number of mails in mailbox = 4
                //number of mails to download = 3
                //last downloaded message UID is 3B3F-9C2D-3CHD-EF12
                //Current mails in server = 3B3F-9C2D-3CHD-EF12, 6F3A-A3D5-FD3D-1C31, 68AF-A3D5-ABA7-1C31, 5B3F-A3D5-ABA7-6C32
                //indexOfMessagesToDownload should now = 2, 3, 4
            }
        }

        private void CreatePOP3ClientObj(int nonActivityTimeOut)
        {
            m_pop3Client = new CleverComponents.InetSuite.Pop3();
            m_pop3Client.Server = m_serverNameSetting.EffectiveValue;
            m_pop3Client.Port = (int)m_portSetting.EffectiveValue;
            m_pop3Client.UserName = m_usernameSetting.EffectiveValue;
            m_pop3Client.Password = m_passwordSetting.EffectiveValue;
            // SSL means implicit TLS from the first byte, which usually goes with port 995.
            m_pop3Client.UseTls = m_sslSetting.EffectiveValue ? CleverComponents.InetSuite.ClientTlsMode.ImplicitTls : CleverComponents.InetSuite.ClientTlsMode.None;
            // The setting is in seconds; the client uses milliseconds, so 30 becomes 30000.
            m_pop3Client.TimeOut = nonActivityTimeOut * 1000;
        }
        /// <summary>
        /// Only option 1 deletes here; option 2 only tracks the UID in this code.
        /// </summary>
        private void _DeleteMailIfInstructedTo(TorlaNorSettingField<byte> deleteOptionSetting, int currentMsgIndex)
        {
            if (deleteOptionSetting.EffectiveValue == 1)
            {
                //it means we need to delete the email we just downloaded ASAP
                m_pop3Client.Delete(currentMsgIndex);
            }
        }
        /// <summary>
        /// Header field names come from a setting split on commas and spaces. Only addresses on the
        /// account owner's host are kept.
        /// </summary>
        private void _ExtractRecipientAddressesFromMailHeader(NameValueCollection header, List<string> recipientList)
        {
            string[] fieldsToParse = ((TorlaNorSettings)m_pop3DownloadManager.ConfigManager.Settings).GetSettingField<string>("POP3 Download Fields To Parse").EffectiveValue.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> fieldsList = new List<string>(fieldsToParse);
            TorlaNorMailAddress pop3UserAddress = new TorlaNorMailAddress(m_userNameAndPop3AccountPair.Key);
            _ParseHeaderForRecipients(fieldsList, header, pop3UserAddress.Host, recipientList);
            
        }
        /// <summary>
        /// Header lines end at the first empty line, the header/body divider. The trailing newline
        /// is removed.
        /// </summary>
        private string GetMailHeader(DataStringCollection dataStringCollection)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dataStringCollection.Count; i++)
            {
                if (string.IsNullOrEmpty(dataStringCollection[i]))
                {
                    break;
                }
                else
                {
                    sb.AppendLine(dataStringCollection[i]);
                }
            }
            if (sb.Length > Environment.NewLine.Length)
            {
                sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }
            return sb.ToString();
        }
        /// <summary>
        /// The message goes to a temp file first, then is copied as LIN&lt;id&gt;.DAT next to its
        /// job file so the watcher picks it up. The temp file is always deleted.
        /// </summary>
        private bool _AddMessageToUserInbox(string senderAddress, List<string> recipientAddresses, DataStringCollection dataStringCollection, int messageIndex, NameValueCollection header)
        {
            //STEP 1 get file name generate
            string fileName = TorlaNorUtils.GenerateUniqueID();
            string tempPath = Path.Combine(".", TEMP_PATH);
            string tempFile = Path.Combine(tempPath, fileName + ".p3d");
            FileStream fileStream = null;
            //checking if directories exist
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            try
            {
                //STEP 2 save file to temp folder
                fileStream = new FileStream(tempFile, FileMode.CreateNew, FileAccess.Write);
                dataStringCollection.SaveToStream(fileStream);
                fileStream.Close();

                //STEP 4 
                TorlaNorSMTPJob job = TorlaNorSMTPJob.SafelyCreateSMTPJob(senderAddress, recipientAddresses, (byte)TorlaNorSMTPJob.SMTPAllJobPriority.Normal, "", DateTime.MinValue, true, System.Net.IPAddress.Broadcast, "");
                job.LogTicketID = m_logTicket.TicketID;
                job.LogFileName = m_logTicket.LogFileName;
                job.LogDirectory = m_logTicket.LogFileDirectory;
                string jobFileName = TorlaNorUtils.GenerateUniqueID();
                string dstPath = Path.Combine(".", "smtpqueue", "new", string.Format("{0}{1}.{2}", "LIN", jobFileName, "DAT"));
                // The data file is copied before the job file is written, so the watcher never
                // sees a job file whose data file is missing.
                File.Copy(tempFile, dstPath);
                job.SaveJobFile(jobFileName, Path.Combine(".", "smtpqueue", "new"));
                FileInfo finfo = new FileInfo(tempFile);

                m_logTicket.Info(string.Format("Msg #{0}: Downloaded & queued:{1}, S:{2}, SJ:{3} SZ:{4}", messageIndex, jobFileName, header.Get("From"), header.Get("Subject"), finfo.Length));

            }
            catch (Exception ex)
            {
                m_logTicket.Error(string.Format("Msg #{0}: Error creating queue job file: {1}", messageIndex, ex));
                // Rethrowing stops the whole download loop, not just this message.
                throw ex;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream = null;
                }
                //delete the temporary mail file
                if (File.Exists(tempFile))
                {
                    TorlaNorUtils.QuietFileDelete(tempFile);
                }
                
            }
            return true;
        }

        private void _ParseHeaderForRecipients(List<string> fieldList, NameValueCollection header, string domain, List<string> result)
        {
            for (int i = 0; i < fieldList.Count; i++)
            {
                string[] valuesForThisKey = header.GetValues(fieldList[i]);
                if (valuesForThisKey != null)
                {
                    foreach (string fieldValue in valuesForThisKey)
                    {
                        //STEP 1 first see if the split is valid if yes then its a list
                        string[] subList = fieldValue.Split(',', '<', '>');
                        MailAddress mailAddress = null;
                        foreach (string validToken in subList)
                        {

                            //STEP 2 process each token                            
                            if (TorlaNorUtils.IsValidEmailAddress(validToken.Trim(), ref mailAddress))
                            {
                                // Host match ignores case; duplicate check is case-sensitive.
                                if (string.Compare(mailAddress.Host, domain, true) == 0 &&
                                    result.IndexOf(mailAddress.Address) == -1
                                    )
                                {
                                    //this mail is destined for our domain
                                    result.Add(mailAddress.Address);
                                }
                            }
                        }

                    }
                }
            }
        }

        private static Lib.AlphanumComparatorFast m_comparer = new Lib.AlphanumComparatorFast();
    }
}
