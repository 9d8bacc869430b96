/*
 * Loads a MIME message from one file, appends caller-supplied text to its HTML and/or plain-text
 * body, and writes the result to a second file. Main first has ParseParams fill the two path
 * fields and two parallel lists: one of command codes and one of parameter lists. It then loads
 * the input into the shared static message, runs each command in order against that message, and
 * saves it. OpenMIMEFile must run before any executor or SaveMIMEFile, because they all use the
 * message it creates. Any failure prints a message and returns -1; success returns 0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TaldaTec.TorlaNor.Config;
using System.IO;

namespace TaldaTec.TorlaNor.SMTP
{
    class Program
    {
        #region Constant Strings
        /// <summary>
        /// Each flag must be followed by exactly one argument: base64 of the text to append.
        /// </summary>
        private const string addToEndOfHTMLBody = "-a";
        private const string addToEndOfPlainBody = "-b";
        #endregion

        #region Command Codes
        /// <summary>
        /// ParseParams rejects unrecognised flags outright, so it never adds Unknown to the list.
        /// </summary>
        private enum CommandCode
        {
            Unknown,
            AddToEndOfHTML,
            AddToEndOfPlain
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// Shared by the open, execute and save steps; it stays null until OpenMIMEFile runs.
        /// </summary>
        static TorlaNorMailMessage m_mail = null;
        /// <summary>
        /// Both path fields are set by ParseParams as full paths, so Main must parse before opening
        /// or saving.
        /// </summary>
        static string m_pathToInputFile = string.Empty;
        static string m_pathToOutputFile = string.Empty;
        #endregion


        static int Main(string[] args)
        {
            try
            {

                #region Parse Input Params
                // This only rejects an empty argument list; ParseParams enforces the real minimum
                // of four.
                if (args.Length < 1)
                {
                    Console.Out.WriteLine("Insufficient number of parameters");
                    return -1;
                }
                //First parse Input Parameters
                List<CommandCode> commandCodeList = null;
                List<List<object>> commandParamsList = null;

                if (!ParseParams(args, out commandCodeList, out commandParamsList))
                {
                    Console.Out.WriteLine("Invalid parameters");
                    return -1;
                }
                #endregion

                #region Open MIME File
                //Open the file first
                if (!OpenMIMEFile(m_pathToInputFile))
                {
                    Console.Out.WriteLine("Failed to open file");
                    return -1;
                }
                #endregion

                string errMsg = string.Empty;
                #region Process MIME File
                // The same index reads both lists, which stay aligned because ParseParams adds to
                // them in pairs.
                int count = 0;
                //Now execute all commands
                for (; count < commandCodeList.Count; count++)
                {
                    CommandCode commandCode = commandCodeList[count];
                    switch (commandCode)
                    {
                        // This only prints and breaks, so processing continues with the next
                        // command.
                        case CommandCode.Unknown:
                            {
                                Console.Out.WriteLine("Unknown command encountered");
                                break;
                            }
                        case CommandCode.AddToEndOfHTML:
                            {
                                if (!Execute_AddToEndOfHTML(commandParamsList[count], out errMsg))
                                {
                                    Console.Out.WriteLine(string.Format("Failed to add text to end of HTML body. Error:{0}", errMsg));
                                    // Returning here skips SaveMIMEFile, so the output file is not
                                    // written after a failed command.
                                    return -1;
                                }
                                break;
                            }
                        case CommandCode.AddToEndOfPlain:
                            {
                                if (!Execute_AddToEndOfPlain(commandParamsList[count], out errMsg))
                                {
                                    Console.Out.WriteLine(string.Format("Failed to add text to end of plain-text body. Error:{0}", errMsg));
                                    return -1;
                                }
                                break;
                            }
                    }
                }
                #endregion

                #region Save MIME File
                //Now save output file
                if (!SaveMIMEFile(m_pathToOutputFile))
                {
                    Console.Out.WriteLine("Failed to save changes to file");
                    return -1;
                }
                #endregion
            }
            catch (Exception exc)
            {
                // Bad base64 input throws from Convert.FromBase64String inside an executor and
                // ends up here.
                Console.Out.WriteLine(string.Format("Unexpected exception:{0}", exc.ToString()));
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// For example, `in.eml out.eml -a X -b Y` gives codes [AddToEndOfHTML, AddToEndOfPlain]
        /// and params [["X"], ["Y"]].
        /// </summary>
        private static bool ParseParams(string[] args, out List<CommandCode> commandCodeList, out List<List<object>> commandParamsList)
        {
            /*
             *  Structure of Arguments:-
                    <PathToInputFile> <PathToOutputFile> [CommandInputsHere]
             */
            int count = 0;
            commandCodeList = new List<CommandCode>();
            commandParamsList = new List<List<object>>();

            // Four is two paths plus one flag and its value, so at least one command is required.
            if (args.Length < 4)
            {
                return false;
            }
            // Only the input path is checked for existence; the output path is resolved without
            // any check.
            if (!File.Exists(args[count]))
            {
                Console.Out.WriteLine("Cannot find file specified");
                return false;
            }
            m_pathToInputFile = Path.GetFullPath(args[count]);
            count++;

            m_pathToOutputFile = Path.GetFullPath(args[count]);
            count++;

            while (count < args.Length)
            {
                // The flag is trimmed before comparison, but the value that follows is stored
                // untrimmed.
                if (args[count].Trim() == addToEndOfHTMLBody)
                {
                    //Need to check if sufficient number of data is there
                    if (count + 1 < args.Length)
                    {
                        commandCodeList.Add(CommandCode.AddToEndOfHTML);
                        List<object> commandParams = new List<object>();
                        commandParams.Add(args[count + 1]);
                        commandParamsList.Add(commandParams);
                        // Skips past both the flag and its value.
                        count = count + 2;
                    }
                    else
                    {
                        // A flag given as the last argument, with no value, fails the whole parse.
                        return false;
                    }
                }
                else if (args[count].Trim() == addToEndOfPlainBody)
                {
                    //Need to check if sufficient number of data is there
                    if (count + 1 < args.Length)
                    {
                        commandCodeList.Add(CommandCode.AddToEndOfPlain);
                        List<object> commandParams = new List<object>();
                        commandParams.Add(args[count + 1]);
                        commandParamsList.Add(commandParams);
                        count = count + 2;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    Console.Out.WriteLine("Unknown command");
                    return false;
                }
            }
            return true;
        }
        #region Private Functions
        private static bool OpenMIMEFile(string pathToFile)
        {
            // A new message is created on each call, replacing any earlier one.
            m_mail = new TorlaNorMailMessage();
            return m_mail.ParseMIMEFile(pathToFile);
        }
        private static bool SaveMIMEFile(string pathToFile)
        {
            return m_mail.SaveToMIMEFile(pathToFile, true);
        }
        #endregion

        #region Command Executors
        /// <summary>
        /// Decodes the base64 value and reads the bytes as UTF-16 little-endian (Encoding.Unicode),
        /// so callers must encode UTF-16 text, not UTF-8. The text goes just before the first
        /// "&lt;/body&gt;", or at the end if there is none.
        /// </summary>
        private static bool Execute_AddToEndOfHTML(List<object> p, out string errMsg)
        {
            errMsg = string.Empty;
            int indexOfInsert = 0;
            //Param[0] - HTML - Base64 format
            if (p.Count != 1)
            {
                return false;
            }
            string textToBeInserted = Encoding.Unicode.GetString(Convert.FromBase64String(p[0].ToString()));
            // The first match counts, ignoring case. For example, "<html><body>Hi</body></html>"
            // gives index 14, and the text lands right after "Hi".
            indexOfInsert = m_mail.BodyHTML.IndexOf("</body>", StringComparison.InvariantCultureIgnoreCase);

            // With no closing body tag, the text is simply appended to the end of the HTML.
            if (indexOfInsert == -1)
            {
                m_mail.BodyHTML += textToBeInserted;
            }
            else
            {
                m_mail.BodyHTML = m_mail.BodyHTML.Insert(indexOfInsert, textToBeInserted);
            }
            return true;
        }
        private static bool Execute_AddToEndOfPlain(List<object> p, out string errMsg)
        {
            errMsg = string.Empty;
            //Param[0] - Plain text - Base64 format
            if (p.Count != 1)
            {
                return false;
            }
            // Appended directly with no separator or newline, and decoded as UTF-16 in the same
            // way as the HTML command.
            m_mail.BodyPlain = m_mail.BodyPlain + Encoding.Unicode.GetString(Convert.FromBase64String(p[0].ToString()));
            return true;
        }
        #endregion
    }
}
