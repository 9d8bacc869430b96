/*
 * Parses a CSV file into a jagged array with one string array per record. ParseCSV reads every
 * line first, then, for lines that contain quotes, replaces commas inside quoted spans with a pipe
 * placeholder so that the comma split keeps them in one field. When a quote is still open at the
 * end of a line, doAddNextLineData appends the following lines, joined by CR LF, and advances the
 * shared line index by reference. A line that throws becomes a two-element row holding the
 * exception message and source.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.IO;

public class WebMail_Parser
{
    /// <summary>
    /// The pipe stands in for a comma inside quotes and the backquote for an escaped doubled quote;
    /// both are swapped back after splitting.
    /// </summary>
    private static char CHAR_COMMA = Convert.ToChar(',');
    private static char CHAR_QUOTE = Convert.ToChar('\"');
    private static char CHAR_PIPE = Convert.ToChar('|');
    private static char CHAR_BACKQUOTE = Convert.ToChar('`');

    /// <summary>
    /// Parse CSV File
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public static string[][] ParseCSV(string filePath)
    {
        // Read All Lines
        List<string> lstLines = new List<string>();

        string strLine = string.Empty;
        // Reading happens outside the try, so a missing or unreadable file throws to the caller
        // instead of producing an error row.
        using (StreamReader file = File.OpenText(filePath))
        {
            while ((strLine = file.ReadLine()) != null)
            {
                // Copy To List
                lstLines.Add(strLine);
            }
        }
        // Create Return
        string[][] strReturn = new string[lstLines.Count][];

        // Read Lines
        for (int ii = 0; ii < lstLines.Count; ++ii)
        {
            try
            {
                string strItem = lstLines[ii];
                string[] strItems = null;

                // Replace "" With `
                strItem = strItem.Replace("\"\"", "`");
                if (!strItem.Contains(CHAR_QUOTE.ToString()))
                    strItems = strItem.Split(CHAR_COMMA); // Just Get Values
                else
                {
                    bool bQuote = false; // Quote Start
                    bool bBlank = false; // Blank Quote

                    // Usually We Have a comma In The Quote
                    char[] arrStrItems = strItem.ToCharArray();
                    List<char> arrTempChars = new List<char>();
                    for (int jj = 0; jj < arrStrItems.Length; ++jj)
                    {
                        arrTempChars.Add(arrStrItems[jj]);
                    }

                    // Example: a,"b,c",d becomes a,"b|c",d. After quote removal, a,b|c,d splits
                    // into a, b|c and d, and the pipe then turns back into a comma.
                    for (int jj = 0; jj < arrTempChars.Count; ++jj)
                    {
                        // Quote Start / End
                        if (arrTempChars[jj] == CHAR_QUOTE && !bBlank)
                            bQuote = !bQuote;

                        if (bQuote && arrTempChars[jj] == CHAR_COMMA)
                            arrTempChars[jj] = CHAR_PIPE;
                    }

                    // If Quote Terminated In Next Lines
                    if (bQuote)
                    {
                        // The index moves onto the continuation line before the call and is left
                        // on the last line consumed. The record is stored at that slot, so the
                        // slots of the lines it began on stay null.
                        ii++;
                        doAddNextLineData(ref arrTempChars, ref ii, lstLines, bQuote);
                    }

                    string strResult = string.Empty;
                    for (int jj = 0; jj < arrTempChars.Count; ++jj)
                    {
                        strResult += arrTempChars[jj].ToString();
                    }

                    // Escaped quotes survive this removal because they are still backquotes at
                    // this point.
                    strResult = strResult.Replace(CHAR_QUOTE.ToString(), string.Empty);

                    // Split Result
                    strItems = strResult.Split(CHAR_COMMA);

                    // Revert To Usual Data
                    for (int jj = 0; jj < strItems.Length; jj++)
                    {
                        strItems[jj] = strItems[jj].Replace(CHAR_PIPE, CHAR_COMMA);
                        strItems[jj] = strItems[jj].Replace(CHAR_BACKQUOTE, CHAR_QUOTE);
                    }
                }

                // Set Values
                strReturn[ii] = strItems;
            }
            catch (Exception ex)
            {
                // Has Error
                strReturn[Math.Min(ii, strReturn.Length - 1)] = new string[] { ex.Message, ex.Source };
            }
        }

        // Return Value
        return strReturn;
    }

    /// <summary>
    /// Do Add Next Data If Quote Did Not Terminated
    /// </summary>
    /// <param name="arrTempChars"></param>
    /// <param name="x"></param>
    /// <param name="lstLines"></param>
    /// <param name="bQuote"></param>
    private static void doAddNextLineData(ref List<char> arrTempChars, ref int x, List<string> lstLines, bool bQuote)
    {
        string strFileData = lstLines[x];
        bool bBlank = false;
        char[] arrStrFileItems = strFileData.ToCharArray();

        // The joined line break is always written as CR LF, whatever the file used.
        arrTempChars.Add('\r');
        arrTempChars.Add('\n');
        for (int ii = 0; ii < arrStrFileItems.Length; ++ii)
        {
            // Quote Terminated
            if (arrStrFileItems[ii] == CHAR_QUOTE && !bBlank)
                bQuote = !bQuote;

            if (bQuote && arrStrFileItems[ii] == CHAR_COMMA)
                arrTempChars.Add(CHAR_PIPE);
            else
                arrTempChars.Add(arrStrFileItems[ii]);
        }

        // Quote Still Not Terminated
        if (bQuote)
        {
            // This recurses once per continuation line. If the quote never closes, x reaches the
            // list count and lstLines[x] throws; the caller's catch stores the error in the last
            // row, which is why it uses Math.Min.
            x++;
            doAddNextLineData(ref arrTempChars, ref x, lstLines, bQuote);
        }
    }
}
