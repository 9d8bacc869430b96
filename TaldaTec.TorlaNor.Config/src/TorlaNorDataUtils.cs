/*
 * Static helpers for parsing and classifying email addresses, file operations that report failure
 * as a bool or swallow it, MD5 hashing, AES string encryption, and RTF-to-HTML or HTML-to-EML
 * conversion. The three address parsers split comma-separated input and check each piece with
 * IsValidEmailAddress before sorting it into lists. GetHTMLFileFromRTFForWebmail copies an RTF
 * file into a fresh temporary folder and converts it through ConvertToHTML, which uses TNEF HTML
 * extraction or ConvertRTFToHTML. It then moves that folder into an rtffiles subfolder that later
 * calls reuse as a cache. A static lock object lets only one ConvertRTFToHTML run at a time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Net.Mail;
using TaldaTec.TorlaNor.SMTP;

namespace TaldaTec.TorlaNor.Config
{
    public class TorlaNorUtils
    {

        /// <summary>
        /// Shared by every caller of ConvertRTFToHTML, so the converter setup, the RichTextBox load
        /// and the output write run for one document at a time across threads.
        /// </summary>
        private static object RTFToHTMLSyncObj = new object();

        private static object HTMLToEMLSyncObj = new object();

        public static string GenerateUniqueID()
        { 
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Waits until the file can be opened for reading before returning a reader. It makes up to
        /// 10 probes, sleeping 100, 300, 500 ... 1900 ms after each failed one, about 10 seconds in
        /// all. Only IOException, which includes a missing file, is retried; any other exception
        /// escapes at once.
        /// </summary>
        public static StreamReader PatientlyCreateStreamReader(string pathToFile)
        {
            FileStream fs;
            for (int i = 0; i < 10; i++)
            {
                try
                {
                    fs = File.Open(pathToFile, FileMode.Open, FileAccess.Read);
                    fs.Close();
                    break;
                }
                catch (IOException)
                {
                    System.Threading.Thread.Sleep(100 + i*200);
                }
            }
            // Reached after a successful probe or after all 10 attempts; in the latter case this
            // constructor throws whatever error still blocks the file.
            return new StreamReader(pathToFile);
        }

        /// <summary>
        /// Accepts the input only if MailAddress parses it and the parsed Address reproduces the
        /// address part of the input exactly, so inputs that MailAddress would reshape are
        /// rejected.
        /// </summary>
        public static bool IsValidEmailAddress(string input, ref MailAddress output)
        {
            try
            {
                // output is set before the round-trip check, so when that check returns false the
                // caller still gets the parsed value; when parsing throws, output keeps whatever
                // it held before.
                output = new MailAddress(input);

                // Last step - do a round-trip
                string testInput = input.Trim();
                // For "Name <user@host>" the split on < and > yields "Name ", "user@host" and "",
                // three parts, so the middle part is compared; with any other part count the whole
                // trimmed input is compared instead.
                if (input.Contains("<"))
                {
                    string[] breakup = input.Split(new char[] { '<', '>' });
                    if (breakup.Length == 3)
                    {
                        testInput = breakup[1].Trim();
                    }
                }

                // string.Compare with no options is case-sensitive, so the parsed address must
                // match the typed one letter for letter, including case.
                if (string.Compare(output.Address, testInput) != 0)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replaces every character that Path.GetInvalidFileNameChars reports for the current
        /// platform; on Windows "a:b?c" with '_' becomes "a_b_c".
        /// </summary>
        public static string ReplaceInvalidFileNameChar(string input, char replacementChar)
        {
            // http://msdn.microsoft.com/en-us/library/system.io.path.getinvalidpathchars.aspx
            char[] invalidFileNameChars = Path.GetInvalidFileNameChars();

            // Null and empty input come back unchanged.
            if (String.IsNullOrEmpty(input))
            {
                return input;
            }

            foreach (char c in invalidFileNameChars)
            {
                if (input.Contains(c.ToString()))
                {
                    input = input.Replace(c, replacementChar);
                }
            }

            return input;
        }

        public static string AppendDomainToUsernameIfNecessary(
            string username, TorlaNorConfigManager configMgr)
        {
            string correctUsername = username;
            string defaultDomain = configMgr.Settings.GetSettingField<string>("Misc Default Domain").EffectiveValue;
            if (!String.IsNullOrEmpty(defaultDomain) && (-1 == correctUsername.IndexOf('@')))
            {
                correctUsername = String.Format("{0}@{1}", correctUsername, defaultDomain);
            }
            return correctUsername;
        }

        /// <summary>
        /// Replace HTML tags and newlines with HTML equivalents
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string NormalizeToHTML(string s)
        {
            // Null or empty input yields null, not an empty string.
            if (String.IsNullOrEmpty(s))
            {
                return null;
            }
            // Escaping runs before the line-break step so the inserted <br/> tags stay intact:
            // "a<b\r\nc" becomes "a&#60;b<br/>c".
            string normalized = s.Replace("<", "&#60;");
            normalized = normalized.Replace(">", "&#62;");
            // \r\n is replaced before \n so a Windows line end gives one <br/> instead of a stray
            // \r followed by <br/>. A lone \r is kept, and characters other than < and >, such as
            // &, are not escaped.
            normalized = normalized.Replace("\r\n", "<br/>").Replace("\n", "<br/>");
            return normalized;
        }

        /// <summary>
        /// Parse each email address in the input and break them up into valid and invalid email addresses.
        /// In the case of valid email addresses, break them down to local and non local.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="localEmailAddresses"></param>
        /// <param name="nonLocalEmailAddresses"></param>
        /// <param name="invalidEmailAddresses"></param>
        public static void ParseCommaSeparatedEmailAddressesString(
            string input, 
            TorlaNorConfigManager configManager,
            out List<string> localEmailAddresses, 
            out List<string> nonLocalEmailAddresses, 
            out List<string> invalidEmailAddresses)
        {
            // Initialise outputs
            localEmailAddresses = new List<string>();
            nonLocalEmailAddresses = new List<string>();
            invalidEmailAddresses = new List<string>();

            // Empty pieces between commas are dropped, but a piece made only of spaces is kept; it
            // trims to "", fails to parse, and ends up in the invalid list.
            string[] receipientAddresses = input.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            MailAddress mailAddress;
            foreach (string value in receipientAddresses)
            {
                // Reset for each piece so that a failed parse cannot leave the previous address in
                // mailAddress.
                mailAddress = null;
                if (IsValidEmailAddress(value.Trim(), ref mailAddress))
                {
                    // An address counts as local when the config manager knows its host as a
                    // domain; a null from GetDomain means non-local.
                    if (configManager.GetDomain(mailAddress.Host) == null)
                    {
                        nonLocalEmailAddresses.Add(mailAddress.Address);
                    }
                    else
                    {
                        localEmailAddresses.Add(mailAddress.Address);
                    }
                    continue;
                }

                // Invalid entries are stored exactly as split, untrimmed, while valid ones are
                // stored as the bare Address without any display name.
                invalidEmailAddresses.Add(value);
            }
        }

        /// <summary>
        /// Same splitting and validation as the overload above, but sorts valid addresses by
        /// whether their host equals inputDomain instead of consulting configured domains.
        /// </summary>
        public static void ParseCommaSeparatedEmailAddressesString(
            string input,
            string inputDomain,
            out List<string> sameDomainEmailAddresses,
            out List<string> differentDomainEmailAddresses, 
            out List<string> invalidEmailAddresses)
        {
            // Initialise outputs
            sameDomainEmailAddresses = new List<string>();
            differentDomainEmailAddresses = new List<string>();
            invalidEmailAddresses = new List<string>();

            string[] receipientAddresses = input.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            MailAddress mailAddress;
            foreach (string value in receipientAddresses)
            {
                mailAddress = null;
                if (IsValidEmailAddress(value.Trim(), ref mailAddress))
                {
                    if (string.Compare(mailAddress.Host, inputDomain) != 0)
                    {
                        differentDomainEmailAddresses.Add(mailAddress.Address);
                    }
                    else
                    {
                        sameDomainEmailAddresses.Add(mailAddress.Address);
                    }
                    continue;
                }

                invalidEmailAddresses.Add(value);
            }
        }

        /// <summary>
        /// Each valid address lands in exactly one list, checked in this order: custom list match,
        /// then non-local host, then local host equal to inputDomain or not. Invalid pieces go to
        /// invalidEmailAddresses untrimmed.
        /// </summary>
        public static void ParseCommaSeparatedEmailAddressesString(
            string input,
            string inputDomain,
            TorlaNorSettingFieldStringList inputCustomList,
            TorlaNorConfigManager configManager,
            out List<string> localSameDomainEmailAddresses,
            out List<string> localDifferentDomainEmailAddresses,
            out List<string> nonLocalEmailAddresses,
            out List<string> customEmailAddresses,
            out List<string> invalidEmailAddresses)
        {
            // Initialise outputs
            localSameDomainEmailAddresses = new List<string>();
            localDifferentDomainEmailAddresses = new List<string>();
            nonLocalEmailAddresses = new List<string>();
            customEmailAddresses = new List<string>();
            invalidEmailAddresses = new List<string>();

            string[] receipientAddresses = input.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            MailAddress mailAddress;
            foreach (string value in receipientAddresses)
            {
                mailAddress = null;
                if (IsValidEmailAddress(value.Trim(), ref mailAddress))
                {
                    // A null inputCustomList skips the custom check. A match takes priority even
                    // over a local address, so custom addresses never reach the domain lists.
                    if (null != inputCustomList && inputCustomList.TestCondition(mailAddress.Address))
                    {
                        customEmailAddresses.Add(mailAddress.Address);
                    }
                    else if (configManager.GetDomain(mailAddress.Host) == null)
                    {
                        nonLocalEmailAddresses.Add(mailAddress.Address);
                    }
                    else
                    {
                        if (String.Compare(mailAddress.Host, inputDomain, true) == 0)
                        {
                            localSameDomainEmailAddresses.Add(mailAddress.Address);
                        }
                        else
                        {
                            localDifferentDomainEmailAddresses.Add(mailAddress.Address);
                        }
                    }
                }
                else
                {
                    invalidEmailAddresses.Add(value);
                }
            }
        }

        /// <summary>
        /// Joins the values with commas and no spaces; an empty list gives "".
        /// </summary>
        public static string GenerateCommaSeparatedStringFromStringList(List<string> list)
        {
            string result = "";
            foreach (string value in list)
            {
                // The comma is added only once result is non-empty, so leading empty values vanish
                // while later ones stay. For example, ["", "a", "b"] gives "a,b" but ["a", "",
                // "b"] gives "a,,b".
                if (!string.IsNullOrEmpty(result))
                {
                    result += ",";
                }
                result += value;
            }
            return result;
        }

        /// <summary>
        /// Returns the MD5 digest of the input as 32 lowercase hex digits.
        /// </summary>
        public static string GetMd5Hash(string input)
        {
            // The input bytes come from Encoding.Default, so the hash of non-ASCII text follows
            // whatever Encoding.Default is on the running system.
            MD5 md5Hash = MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" pads each byte to two lowercase digits: 0x0A becomes "0a", not "a".
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        /// <summary>
        /// Encrypts the text, written as UTF-8 by the StreamWriter, with RijndaelManaged in its
        /// default CBC mode with PKCS7 padding. The output length therefore rounds up to the next
        /// 16-byte block: 5 bytes of text give 16 bytes, and exactly 16 give 32.
        /// DecryptStringFromBytes_AES reverses it with the same Key and IV.
        /// </summary>
        public static byte[] EncryptStringToBytes_AES(string plainText, byte[] Key, byte[] IV)
        {
            // Empty text, key or IV are rejected with ArgumentNullException just like null ones.
            if (plainText == null || plainText.Length <= 0)
                throw new ArgumentNullException("plainText");
            if (Key == null || Key.Length <= 0)
                throw new ArgumentNullException("Key");
            if (IV == null || IV.Length <= 0)
                throw new ArgumentNullException("IV");
            
            byte[] encrypted;
            // Create a RijndaelManaged object
            // with the specified key and IV.
            RijndaelManaged aesAlg = null;
            MemoryStream msEncrypt = null;
            CryptoStream csEncrypt = null;
            StreamWriter swEncrypt = null;
            try
            {
                aesAlg = new RijndaelManaged();
                // The Key setter accepts only 16, 24 or 32 bytes, and the IV must match the
                // 16-byte block size; other lengths throw here.
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                // Create an encryptor to perform the stream transform.
                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for encryption.
                msEncrypt = new MemoryStream();
                csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);
                swEncrypt = new StreamWriter(csEncrypt);

                //Write all data to the stream.
                swEncrypt.Write(plainText);
            }
            finally
            {
                // Closing the writer first flushes it and closes the CryptoStream beneath it,
                // which writes the final padded block; only then is the ciphertext in msEncrypt
                // complete.
                if (null != swEncrypt)
                {
                    swEncrypt.Close();
                }

                if (null != csEncrypt)
                {
                    csEncrypt.Close();
                }

                if (null != msEncrypt)
                {
                    msEncrypt.Close();
                }

                if (null != aesAlg)
                {
                    aesAlg.Clear();
                }

            }

            // MemoryStream.ToArray still works after Close, so reading the bytes here, after the
            // finally block, returns the full ciphertext.
            encrypted = msEncrypt.ToArray();

            // Return the encrypted bytes from the memory stream.
            return encrypted;
        }

        /// <summary>
        /// Inverse of EncryptStringToBytes_AES. It needs the same Key and IV and reads the result
        /// back as text with StreamReader, which defaults to UTF-8. A wrong key or IV usually makes
        /// the padding check fail and throws CryptographicException after the finally block has
        /// closed everything.
        /// </summary>
        public static string DecryptStringFromBytes_AES(byte[] cipherText, byte[] Key, byte[] IV)
        {
            // Check arguments.
            if (cipherText == null || cipherText.Length <= 0)
                throw new ArgumentNullException("cipherText");
            if (Key == null || Key.Length <= 0)
                throw new ArgumentNullException("Key");
            if (IV == null || IV.Length <= 0)
                throw new ArgumentNullException("IV");

            // Declare the string used to hold
            // the decrypted text.
            string plaintext = null;
            // Create a RijndaelManaged object
            // with the specified key and IV.
            RijndaelManaged aesAlg = null;
            MemoryStream msDecrypt = null;
            CryptoStream csDecrypt = null;
            StreamReader srDecrypt = null;
            try
            {
                aesAlg = new RijndaelManaged();
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                // Create a decrytor to perform the stream transform.
                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for decryption.
                msDecrypt = new MemoryStream(cipherText);
                csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
                srDecrypt = new StreamReader(csDecrypt);

                // Read the decrypted bytes from the decrypting stream
                // and place them in a string.
                plaintext = srDecrypt.ReadToEnd();
            }
            finally
            {
                // Clean things up.

                // Close the streams.
                if (null != srDecrypt)
                {
                    srDecrypt.Close();
                }

                if (null != csDecrypt)
                {
                    csDecrypt.Close();
                }

                if (null != msDecrypt)
                {
                    msDecrypt.Close();
                }

                if (null != aesAlg)
                {
                    aesAlg.Clear();
                }
            }

            return plaintext;
        }

        /// <summary>
        /// Deletes the file and ignores every failure; File.Delete itself does not throw when the
        /// file is already gone.
        /// </summary>
        public static void QuietFileDelete(string pathToFile)
        {
            try
            {
                File.Delete(pathToFile);
            }
            catch (Exception)
            {
            }
        }

        public static void QuietDirectoryDelete(string pathToDir)
        {
            try
            {
                // Without the recursive flag, Directory.Delete fails on a non-empty directory, and
                // that failure is swallowed here too.
                Directory.Delete(pathToDir);
            }
            catch { }
        }

        public static void QuietDirectoryDelete(string pathToDir, bool recursive)
        {
            try
            {
                Directory.Delete(pathToDir, recursive);
            }
            catch { }
        }

        public delegate bool TwoItemsComparison<T>(T item1, T item2 );
        /// <summary>
        /// Keeps the first of each group of items that equalityMethod deems equal, preserving input
        /// order. Each item is checked against every kept item, so cost grows with the square of
        /// the list. With CaseInSensitiveStringComparison, ["A", "a", "b"] becomes ["A", "b"].
        /// </summary>
        public static List<T> RemoveDuplicateItemsInList<T>(
            List<T> inputList,
            TwoItemsComparison<T> equalityMethod)
        {
            List<T> result = new List<T>();
            foreach (T item in inputList)
            {
                if (!result.Exists(delegate(T e)
                {
                    return equalityMethod(e, item);
                }))
                {
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// Case-insensitive comparison under the current culture via String.Compare(..., true); two
        /// nulls compare equal.
        /// </summary>
        public static bool CaseInSensitiveStringComparison(
            string item1,
            string item2)
        {
            return (String.Compare(item1, item2, true) == 0);
        }

        /// <summary>
        /// Overwrites destFile if present; returns false when the source is missing or the copy
        /// throws for any reason.
        /// </summary>
        public static bool CopyFile(string sourceFile, string destFile)
        {
            try
            {
                if (!File.Exists(sourceFile))
                {
                    return false;
                }
                File.Copy(sourceFile, destFile, true);
                return true;
            }
            catch (Exception)
            {

            }
            return false;
        }

        public static bool DeleteFile(string file)
        {
            try
            {
                File.Delete(file);
                return true;
            }
            catch (Exception)
            {

            }
            return false;
        }

        /// <summary>
        /// File.Move does not overwrite, so an existing destFile makes this return false.
        /// </summary>
        public static bool RenameFile(string sourceFile, string destFile)
        {
            try
            {
                File.Move(sourceFile, destFile);
                return true;
            }
            catch (Exception)
            {

            }
            return false;
        }

        /// <summary>
        /// Swaps a temporary file into place with a backup. filepath, if present, is moved to
        /// filepathori, then filepathtemp is moved to filepath, then the backup is deleted. If
        /// filepathtemp is missing or cannot be moved, the backup is moved back. Returns true only
        /// when the swap and the backup deletion both succeed.
        /// </summary>
        public static bool TrySaveRenameFile(string filepath, string filepathtemp, string filepathori)
        {
            bool b = false;
            bool c = false;
            bool d = false;
            bool moved = false;
            if (!File.Exists(filepath))
            {
                c = true;
            }
            else
            {
                // moved records that a backup exists, so the rollback below only restores what was
                // actually moved. If filepathori already exists, this move fails and nothing is
                // touched.
                c = moved = RenameFile(filepath, filepathori);
            }
            if (c)
            {
                if (!File.Exists(filepathtemp))
                {
                    d = false;
                }
                else
                {
                    d = RenameFile(filepathtemp, filepath);
                }
                if (d)
                {
                    // When filepath did not exist there is no backup, and File.Delete on a missing
                    // file succeeds, so b becomes true. If deleting a real backup fails, b is
                    // false even though the new file is already in place.
                    b = DeleteFile(filepathori);
                }
                else
                {
                    if (moved)
                    {
                        // Restores the original file from the backup; the outcome of this restore
                        // is not passed back to the caller.
                        RenameFile(filepathori, filepath);
                    }
                    b = false;
                }
            }           
            else
            {
                b = false;
            }
            return b;
        }

        /// <summary>
        /// Converts an HTML file into an EML file with the same base name in the same directory,
        /// e.g. C:\mail\a.html to C:\mail\a.eml. A missing input returns false with a fixed
        /// message; a failed conversion returns false with the component's LastErrorText.
        /// </summary>
        public static bool ConvertHTMLToEml(string pathToHTML, out string errorMsg)
        {
            errorMsg = string.Empty;
            if (!File.Exists(pathToHTML))
            {
                errorMsg = "HTML file supplied does not exist.";
                return false;
            }

            // Get an instance of Chilkat
            Chilkat.Mht t = new Chilkat.Mht();
            // Unlock if it's not unlocked
            t.UnlockComponent("CHILKAT_MHT_UNLOCK_CODE");
            // Extract as EML file
            t.UseCids = true;
            // These flags, with UseCids above, set how images are embedded in the saved message.
            t.UseInline = true;
            t.EmbedImages = true;

            string emlFile = Path.GetFileNameWithoutExtension(pathToHTML) + ".eml";
            string dir = Path.GetDirectoryName(pathToHTML);
            emlFile = Path.Combine(dir, emlFile);

            bool bSuccess = t.GetAndSaveEML(pathToHTML, emlFile);
            if (!bSuccess)
            {
                errorMsg = t.LastErrorText;
            }
            return bSuccess;
        }

        /// <summary>
        /// Converts an RTF file to an HTML file with the same base name next to it, writing images
        /// as PNG files into that directory too. Returns false with an empty errorMsg when the file
        /// is missing, and false with the full exception text when conversion or writing fails.
        /// </summary>
        public static bool ConvertRTFToHTML(string pathToRTF, out string errorMsg)
        {
            lock (RTFToHTMLSyncObj)
            {
                // Convert into HTML
                errorMsg = string.Empty;
                if (!File.Exists(pathToRTF))
                {
                    return false;
                }

                try
                {
                    EasyByte.RTF2HTMLv8 editor = new EasyByte.RTF2HTMLv8();

                    editor.DoDebug = "no";

                    editor.LicenseKey = "EASYBYTE_RTF2HTML_LICENSE_KEY";

                    editor.ImageFormat = "png";
                    editor.ImageName = "image";
                    editor.CleanRTF = "yes";
                    editor.CleanHTML = "no";
                    editor.UseFontTags = "yes";
                    editor.UseSpanTags = "yes";
                    editor.Links = "yes";
                    // Images go to the RTF file's own folder, so converting in a scratch folder
                    // keeps the images there; ConvertToHTML relies on this when it moves that
                    // folder.
                    editor.ImageFolder = Path.GetDirectoryName(pathToRTF);
                    editor.ConvertImages = "yes";
                    editor.Generator = "TorlaNor! TNEF Converter";

                    // The RichTextBox is used for loading the RTF document.
                    // The benefit of the RichTextBox though is that it adds th RTF-header to the document (if it doesn't exist)
                    System.Windows.Forms.RichTextBox RichEditArea = new System.Windows.Forms.RichTextBox();
                    RichEditArea.LoadFile(pathToRTF);
                    editor.RTF_Text = RichEditArea.Rtf;

                    string html = editor.ConvertRTF();

                    // ConvertToHTML expects exactly this name: tmp\RichTextVersion.rtf produces
                    // tmp\RichTextVersion.html.
                    string htmlFileName = Path.GetFileNameWithoutExtension(pathToRTF) + ".html";
                    string dir = Path.GetDirectoryName(pathToRTF);
                    htmlFileName = Path.Combine(dir, htmlFileName);

                    using (StreamWriter htmldoc = new StreamWriter(htmlFileName))
                    {
                        htmldoc.Write(html);
                        htmldoc.Close();
                    }

                    editor = null;
                    return true;
                }
                catch (Exception ex)
                {
                    errorMsg = ex.ToString();
                    return false;
                }
            }
        }

        /// <summary>
        /// Falls back to joining with a backslash when Path.Combine throws, for example on a null
        /// argument or characters it rejects, so callers still get a string back.
        /// </summary>
        public static string SafePathCombine(string path1, string path2)
        {
            try
            {
                string result = Path.Combine(path1, path2);
                return result;
            }
            catch
            {
                return path1 + "\\" + path2;
            }
        }

        /// <summary>
        /// Builds a folder name for one mail's cached winmail data. The key is the first non-empty
        /// value of Message-ID, Thread-Index, id and emlFile, or a new GUID if all are empty. The
        /// key is then made file-name safe, cut to 100 characters, and given the suffix "_wdat_"
        /// plus idx.
        /// </summary>
        public static string GetWinmailCacheFolderNameForAMail(
            TorlaNorMailBase objMail, 
            string id,
            string emlFile,
            string idx)
        {
            string messageID = objMail.Headers["Message-ID"];
            string threadIndex = objMail.Headers["Thread-Index"];
            string mailPath = string.IsNullOrEmpty(messageID) ? threadIndex : messageID;

            if (string.IsNullOrEmpty(mailPath))
            {
                if (!string.IsNullOrEmpty(id))
                {
                    mailPath = id;
                }
                else
                {
                    mailPath = emlFile;
                }
            }

            mailPath = string.IsNullOrEmpty(mailPath) ? 
                GenerateUniqueID() : ReplaceInvalidFileNameChar(mailPath, '_');

            if (mailPath.Length > 100)
            {
                mailPath = mailPath.Substring(0, 100);
            }
            // With Message-ID "<abc@host>" and idx "0", the Windows-invalid < and > become '_' and
            // the result is "_abc@host__wdat_0". The suffix is added after truncation, so names
            // can exceed 100 characters.
            string htmlrtfpath = string.Format("{0}_wdat_{1}", mailPath, idx);
            return htmlrtfpath;
        }

        public static string GetWinmailCacheFolderPath(TorlaNorConfigManager configManager, string userEmailAddress)
        {
            MailAddress mailAddress = null;
            if (!IsValidEmailAddress(userEmailAddress, ref mailAddress))
            {
                return null;
            }

            string att_path = Path.Combine(mailAddress.Host, mailAddress.User, "winmail_dat");
            return SafePathCombine(configManager.UsersDirectory, att_path);
        }

        /// <summary>
        /// Returns the HTML version of winmailsavePath\folder\RichTextVersion.rtf, converting it on
        /// first use. An existing rtffiles\RichTextVersion.html is returned without checking the
        /// RTF. Null means the folder or RTF is missing, or conversion failed without a message; a
        /// failure with a message is thrown as an Exception.
        /// </summary>
        public static string GetHTMLFileFromRTFForWebmail(string winmailsavePath, string folder)
        {
            //According to specs, only "RichTextVersion.rtf" is supported at this time
            string dir = SafePathCombine(winmailsavePath, folder);
            if (!Directory.Exists(dir))
            {
                return null;
            }

            string rtfFolder = "rtffiles";
            string rtfPath = SafePathCombine(dir, rtfFolder);

            string rtfFile = SafePathCombine(dir, "RichTextVersion.rtf");

            string htm = Path.GetFileNameWithoutExtension(rtfFile);
            string htmlfile = SafePathCombine(rtfPath, htm + ".html");

            if (File.Exists(htmlfile))
            {
                return htmlfile;
            }

            if (!File.Exists(rtfFile))
            {
                return null;
            }

            // Converting a copy inside a fresh GUID-named folder leaves the source RTF untouched
            // and lets ConvertToHTML later move that whole folder, images included, into rtffiles.
            string tempFolderName = GenerateUniqueID();
            string tempRtfPath = Path.Combine(winmailsavePath, tempFolderName);
            if (!Directory.Exists(tempRtfPath))
            {
                Directory.CreateDirectory(tempRtfPath);
            }

            try
            {
                string tempRtfFile = SafePathCombine(tempRtfPath, "RichTextVersion.rtf");
                string error = null;

                File.Copy(rtfFile, tempRtfFile, true);

                bool converted = ConvertToHTML(
                    tempRtfFile, rtfPath, tempRtfPath, folder, htmlfile, out error);

                if (converted)
                {
                    return htmlfile;
                }
                else if (!string.IsNullOrEmpty(error))
                {
                    throw new Exception(error);
                }
            }
            catch (Exception oex)
            {
                throw oex;
            }
            return null;
        }

        /// <summary>
        /// Turns the RTF copy in tmpPath into tmpPath\RichTextVersion.html, then moves tmpPath to
        /// rtfFolderPath so the file appears at htmlfile. It then rewrites image links to
        /// RtfImgHandler.ashx URLs that name the folder. Returns false on failure, with error set
        /// when an exception occurred.
        /// </summary>
        private static bool ConvertToHTML(
            string file, 
            string rtfFolderPath, 
            string tmpPath, 
            string folder, 
            string htmlfile,
            out string error)
        {
            string htmlText = string.Empty;
            error = string.Empty;
            try
            {
                bool converted = false;
                bool htmlFromRtf = false;
                // When TorlaNorTNEF.IsHTMLInRTF accepts the file, its HTML is taken out with
                // ExtractHTMLFromRTF; otherwise ConvertRTFToHTML converts it.
                if (TorlaNorTNEF.IsHTMLInRTF(file))
                {
                    htmlFromRtf = true;
                    DirectoryInfo di = null;
                    if (!Directory.Exists(rtfFolderPath))
                    {
                        try
                        {
                            di = Directory.CreateDirectory(rtfFolderPath);
                        }
                        catch (Exception) { }
                    }

                    // di is set only when this call creates rtfFolderPath, so if that folder
                    // already existed the extraction is skipped and converted stays false.
                    if (null != di)
                    {
                        // Writes the extracted HTML into tmpPath under htmlfile's name, the same
                        // file the converter branch produces, so the move below serves both
                        // branches.
                        string result = TorlaNorUtils.SafePathCombine(tmpPath, Path.GetFileName(htmlfile));
                        TorlaNorTNEF.ExtractHTMLFromRTF(file, result);
                        converted = true;
                    }
                }
                else
                {
                    converted = ConvertRTFToHTML(file, out error);
                }
                if (converted)
                {
                    try
                    {
                        // Directory.Move fails when the destination exists, so rtfFolderPath,
                        // including one just created above, is removed first.
                        if (Directory.Exists(rtfFolderPath))
                        {
                            QuietDirectoryDelete(rtfFolderPath, true);
                        }
                        Directory.Move(tmpPath, rtfFolderPath);
                        htmlText = ReadHTML(htmlfile);
                    }
                    catch (Exception mnEx)
                    {
                        error = mnEx.ToString();
                    }
                    try
                    {
                        if (!string.IsNullOrEmpty(htmlText))
                        {
                            if (!htmlFromRtf)
                            {
                                string url = "file:///" + tmpPath + "\\";
                                string html = htmlText.Replace(url, "RtfImgHandler.ashx?folder=" + 
                                    System.Web.HttpUtility.UrlEncode(folder) + "&f=");
                                SaveHTML(html, htmlfile);
                            }
                            else
                            {
                                // Extracted HTML references images through cid: URLs;
                                // src="cid:img1" becomes
                                // src="RtfImgHandler.ashx?i=1&folder=<encoded folder>&f=img1".
                                string toReplace = "src=\"cid:";
                                string html = htmlText.Replace(toReplace, 
                                    "src=\"RtfImgHandler.ashx?i=1&folder=" +
                                    System.Web.HttpUtility.UrlEncode(folder) + "&f=");
                                SaveHTML(html, htmlfile);
                            }
                        }
                        else
                        {
                            // Empty or unreadable HTML counts as failure even though the folder
                            // has already been moved.
                            return false;
                        }
                    }
                    catch (Exception mnEx)
                    {
                        error = mnEx.ToString();
                    }
                    // error may come from ConvertRTFToHTML, the move, or the rewrite; any
                    // non-empty value turns the result into false.
                    if (!string.IsNullOrEmpty(error))
                    {
                        return false;
                    }
                }
                return converted;
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Returns the whole file, or null if it cannot be opened or read.
        /// </summary>
        private static string ReadHTML(string htmlfile)
        {
            StreamReader htmlfr = null;
            string html = null;
            try
            {
                try
                {
                    htmlfr = new StreamReader(htmlfile);
                    html = htmlfr.ReadToEnd();
                }
                catch
                {
                    html = null;
                }
            }
            finally
            {
                if (null != htmlfr)
                {
                    htmlfr.Close();
                }
            }
            return html;
        }

        /// <summary>
        /// Overwrites htmlfile with html. Write failures are swallowed, so callers cannot tell
        /// whether the rewrite was saved.
        /// </summary>
        private static void SaveHTML(string html, string htmlfile)
        {
            StreamWriter sw = null;
            try
            {
                try
                {
                    sw = new StreamWriter(htmlfile, false);
                    sw.Write(html);
                }
                catch { }
            }
            finally
            {
                if (null != sw)
                {
                    sw.Close(); ;
                }
            }
        }

        /// <summary>
        /// Returns the first position at or after index where patternToFind occurs in
        /// arrayToSearchThrough, else -1. Searching [1,2,3,2,3] for [2,3] from index 2 returns 3;
        /// an index past the last possible start returns -1.
        /// </summary>
        public static int IndexOf(int index, byte[] arrayToSearchThrough,
            byte[] patternToFind)
        {
            if (patternToFind.Length > arrayToSearchThrough.Length)
                return -1;
            for (int i = index; i <= arrayToSearchThrough.Length - patternToFind.Length; i++)
            {
                bool found = true;
                for (int j = 0; j < patternToFind.Length; j++)
                {
                    if (arrayToSearchThrough[i + j] != patternToFind[j])
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Reads the default value of the HKLM App Paths key for Python.exe. If the key or value is
        /// absent or empty, or reading throws, it returns the bare name "python.exe" instead.
        /// </summary>
        public static string GetPythonPath() 
        {
            string pythonPath;
            try
            {
                Microsoft.Win32.RegistryKey key;

                // Get the regkey
                key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft" +
                    "\\Windows\\CurrentVersion\\App Paths\\Python.exe");

                // Check it's not null before using it
                if (key != null && key.GetValue("") != null)
                {
                    // Return the value as a string
                    pythonPath = key.GetValue("").ToString();
                    key.Close();
                }
                else
                {
                    return "python.exe";
                }
            }
            catch
            {
                return "python.exe";
            }

            if (!String.IsNullOrEmpty(pythonPath))
            {
                return pythonPath;
            }
            else
            {
                return "python.exe";
            }
        }

    }

    internal enum AttachmentType
    {
        Normal,
        EmbeddedEmail,
        RelatedItem
    }
}
