using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace TaldaTec.TorlaNor.Cookbook
{
    /// <summary>
    /// Finds the lines of a text that match a regular expression.
    /// </summary>
    public static class Recipe10_10
    {
        /// <summary>
        /// Returns each line that matches the pattern, in order. With isFile the source is the path
        /// of a file, which may still be open for writing; otherwise it is the text itself.
        /// </summary>
        public static List<string> GetLines(string source, string pattern, bool isFile = true)
        {
            List<string> lines = new List<string>();
            Regex regex = new Regex(pattern);
            TextReader reader = isFile
                ? new StreamReader(new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                : (TextReader)new StringReader(source);
            using (reader)
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (regex.IsMatch(line))
                    {
                        lines.Add(line);
                    }
                }
            }
            return lines;
        }
    }
}
