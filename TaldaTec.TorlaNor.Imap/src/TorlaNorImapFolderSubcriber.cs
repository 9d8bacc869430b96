/*
 * Keeps a per-user record of which IMAP folders are subscribed, as a text file of folder=flag
 * lines under a users directory relative to the working directory. IsSubscribed and Subscribe each
 * build the user's file path, load the whole file into a NameValueCollection, change it, then
 * rewrite the whole file. A folder not yet in the file counts as subscribed and is recorded with
 * flag "1" on its first lookup. A failed read leaves the file as it is, and most write failures
 * are swallowed without reaching the caller.
 */
namespace TaldaTec.TorlaNor.Imap
{
    using System;
    using System.IO;
    using System.Security;
    using System.Threading;
    using System.Text.RegularExpressions;
    using System.Collections.Specialized;
    using TaldaTec.TorlaNor.Config;
    
    public class TorlaNorImapFolderSubcriber
    {
        private const string m_baseSubscribedFile = @"Folders.subscribed";
        private const string m_baseStorageDir = @".\users";
        /// <summary>
        /// Flag values stored per folder; IsSubscribed treats any stored value other than exactly
        /// "1" as unsubscribed.
        /// </summary>
        private const string SUBSCRIBED = "1";
        private const string UNSUBSCRIBED = "0";
        
        /// <summary>
        /// Returns true unless the folder is already listed with a value other than "1"; every
        /// failure path also returns true, so errors never hide a folder.
        /// </summary>
        public bool IsSubscribed(TorlaNorUser user, string foldername)
        {
            string SubscribedFileName = GetSubscribedFileName(user);
            NameValueCollection nvc = new NameValueCollection();
            // No file yet: create it holding just this folder as subscribed; the catch also covers
            // directory-creation errors, which WriteKeyValuesToFile does not catch itself.
            if(! File.Exists(SubscribedFileName))
            {                
                try
                {
                    nvc.Add(foldername.ToLower(), "1");
                    WriteKeyValuesToFile(nvc, SubscribedFileName);
                    return true;
                }
                catch(Exception)
                {
                    return true;
                }             
            }
            else
            {
               nvc = LoadKeyValuesFromFile(SubscribedFileName);
               // Null means the read failed, so the file is not rewritten and the folder defaults
               // to subscribed.
               if(nvc == null)
               {
                   return true;
               }
               if(nvc[foldername.ToLower()] == null)
               {
                    try
                    {
                        nvc.Add(foldername.ToLower(), "1");
                        WriteKeyValuesToFile(nvc, SubscribedFileName);
                        return true;
                    }
                    catch(Exception)
                    {
                        return true;
                    }
               }
               else
               {
                   // A key added twice by LoadKeyValuesFromFile reads back comma-joined, e.g.
                   // "1,0", so it counts as unsubscribed here.
                   if(nvc[foldername.ToLower()] != "1")
                   {
                       return false;
                   }
                   else
                   {
                       return true;
                   }
               }
            }            
        }
        
        public void Subscribe(TorlaNorUser user, string foldername, bool subscribed)
        {
            string SubscribedFileName = GetSubscribedFileName(user);       
            NameValueCollection nvc = new NameValueCollection();
            if(! File.Exists(SubscribedFileName))
            {
                nvc.Add(foldername, subscribed? SUBSCRIBED : UNSUBSCRIBED);
                WriteKeyValuesToFile(nvc, SubscribedFileName);
            }
            else
            {
               nvc = LoadKeyValuesFromFile(SubscribedFileName);
               // A failed read skips the update, so the stored file never loses entries it could
               // not read.
               if(nvc == null)
               {
                   return;
               }
               nvc[foldername.ToLower()] = subscribed? SUBSCRIBED : UNSUBSCRIBED;
               WriteKeyValuesToFile(nvc, SubscribedFileName);
            }
        }
        
        private string GetSubscribedFileName(TorlaNorUser user)
        {
            string userPath;
            userPath = m_baseStorageDir + @"\" + user.Domain.DomainName + @"\" + user.AccountName + @"\" + m_baseSubscribedFile;
            return userPath;
        }
        
        private NameValueCollection LoadKeyValuesFromFile(string filename)
		{
            NameValueCollection kvs = new NameValueCollection();
			if(! File.Exists(filename))
			{
				return kvs;
			}
			bool complete = false;
				
			try
			{
                using (StreamReader f = TorlaNorUtils.PatientlyCreateStreamReader(filename))
    			{
                    while(! f.EndOfStream)
					{
						String pair = f.ReadLine();
						// Splits on "=" with any spaces around it, so "inbox = 1" gives key
						// "inbox" and value "1"; lines with no "=" or with several give a count
						// other than two and are skipped.
						String[] splitstring = Regex.Split(pair, @"\s*=\s*");
						if(splitstring.Length == 2)
						{
							String key = splitstring[0];
							String value = splitstring[1];
							kvs.Add(key, value);
						}
        			}
    			}
				complete = true;
			}
			catch ( UnauthorizedAccessException )
			{
			}
			catch ( NullReferenceException )
			{
			}
			catch ( ArgumentException )
			{
			}
			catch ( DirectoryNotFoundException )
			{
			}
			catch ( PathTooLongException )
			{
			}
			catch ( IOException )
			{
			}
			catch ( SecurityException )
			{
			}

			// Any read failure returns null, so callers never rewrite the file from a partial list.
			return complete ? kvs : null;
		}
        
        private void WriteKeyValuesToFile(NameValueCollection keyValues, string filename)
		{
            //	create config path directories if they don't exist
			if(File.Exists(filename))
			{
                try
				{
					// Keeps a backup beside the file before it is truncated below; a failed copy
					// does not stop the write.
					File.Copy(filename, filename + ".old");
				}
				catch (Exception)
				{
				}
			}
            else
            {
                CreateDirectories(filename);
            }
	        
			    
            try
			{            
				FileStream f = null;

                // Up to ten tries while another process holds the file, waiting 100, 300, ... 1900
                // ms, about ten seconds in all.
                for(int loop=0; loop<10; loop++)
				{
					try
					{
						f = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None);
						break;
					}
					catch (IOException)
					{
						//	sleep a little and try again
						Thread.Sleep(100 + loop * 200);
					}
				}

				// If every open failed, f is still null and the writer's constructor throws an
				// ArgumentNullException, caught below as an ArgumentException, so nothing is
				// written.
				using (StreamWriter s = new StreamWriter(f))
				{
					foreach(string key in keyValues)
					{
						s.WriteLine(key + "=" + keyValues[key]);
					}
				}

				f.Close();					
			}

			catch ( NullReferenceException )
			{
			}
			catch ( UnauthorizedAccessException )
			{
			}
			catch ( ArgumentException )
			{
			}
			catch ( DirectoryNotFoundException )
			{
			}
			catch ( PathTooLongException )
			{
			}
			catch ( IOException )
			{
			}
			catch ( SecurityException )
			{
			}
		}
        
        private void CreateDirectories(string filename)
        {
            string[] Dirs = filename.TrimStart(new [] { '.'}).TrimStart(new [] { '\\'}).Split ('\\');
            string currentDir = "";
            for(int d = 0; d < Dirs.Length - 1; d++)
            {
                if(d == 0)
                {
                    currentDir = Dirs[d];
                }
                else
                {
                    currentDir = currentDir + "\\" + Dirs[d];
                }
                if(! Directory.Exists(currentDir))
                {
                    Directory.CreateDirectory(currentDir);
                }
            }
        }		
    }
}
