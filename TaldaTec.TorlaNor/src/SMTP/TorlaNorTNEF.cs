using System;
using System.Collections;
using System.Collections.Generic;

using System.IO;
using System.Text;

using anmar.SharpMimeTools;

namespace TaldaTec.TorlaNor.SMTP
{
    /// <summary>
    /// Summary description for TorlaNorTNEF.
    /// </summary>
    public class TorlaNorTNEF
    {
        public const string RTFBodyFileName = "RichTextVersion.rtf";



        /// <summary>
        /// Parses the encapsulated file at tnefPath, writes every attachment into savePath and
        /// returns them. Returns null, never an empty list, when nothing was saved. If parsing
        /// yields no attachment list, the source file is copied to the quarantine folder instead.
        /// </summary>
        static public List<SharpAttachment> Decode(string tnefPath, string savePath)
        {
            // List of attachments
            List<SharpAttachment> list = new List<SharpAttachment>();

            // Stream of the tnef
            FileStream OrginalTnefStreem = new FileStream(tnefPath, FileMode.Open, FileAccess.Read);


            // The parser reads from this stream, so Parse must run before Close.
            SharpTnefMessage tnef = new SharpTnefMessage(OrginalTnefStreem);

            tnef.Parse();

            tnef.Close();

            

            // If there is attachments and they were parsed correctly decode them
            if (tnef.Attachments != null)
            {
                string rtfFile = string.Empty;

                foreach (SharpAttachment attachment in tnef.Attachments)
                {
                    // Keep only the file name part so every attachment is written inside savePath
                    attachment.Name = Path.GetFileName(attachment.Name);

                    // The comparison ignores case. The rich-text body is saved like any other
                    // attachment, and its path is kept so markers can be added after the loop.
                    if (String.Compare(attachment.Name, RTFBodyFileName, true) == 0)
                    {
                        rtfFile = Path.Combine(savePath, attachment.Name);
                    }

                    // Both checks use lowercase text, so "Untitled Attachment.BMP" matches. The
                    // rendering position in the new name keeps several unnamed images apart, for
                    // example "Inline_Image_120.bmp".
                    if (attachment.Name.ToLower().Contains("untitled attachment") && attachment.Name.ToLower().Contains(".bmp"))
                    {
                        // Takes care of inline images in text that don't have a name.
                        string generatedName = string.Format("Inline_Image_{0}{1}", attachment.RTFRenderingPosition, Path.GetExtension(attachment.Name));
                        attachment.Name = generatedName;
                    }

                    MemoryStream ms = new MemoryStream();

                    // The cast needs the attachment stream to be a MemoryStream; any other stream
                    // type throws InvalidCastException here. The MemoryStream created on the line
                    // above is replaced at once.
                    ms = (MemoryStream)attachment.Stream;

                    Byte[] result = ms.ToArray();

                    // An existing file with the same name in savePath is overwritten.
                    File.WriteAllBytes(Path.Combine(savePath, attachment.Name), result);

                    list.Add(attachment);
                }

                // Markers are added only after all attachments are written, because the names
                // inserted into the body come from the renamed attachments.
                if (!string.IsNullOrEmpty(rtfFile) && IsInlineAttachmentInRTF(rtfFile))
                {
                    // Add markers to where inline attachment are in the RTF
                    InsertRTFAttachmentMarkers(tnef.Attachments, rtfFile);
                }
            }
            else
            {
                // It is all corrupted then     
                string badPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "smtpqueue", "bad", "Winmail");

                // The quarantine folder is <exe folder>\smtpqueue\bad\Winmail. A unique suffix is
                // added so files with the same name never overwrite each other.
                if (!Directory.Exists(badPath))
                    Directory.CreateDirectory(badPath);

                File.Copy(tnefPath, Path.Combine(badPath, Path.GetFileName(tnefPath)) + "_" + TaldaTec.TorlaNor.Config.TorlaNorUtils.GenerateUniqueID()); 
            }

            if (list.Count == 0)
                return null;

            return list;
        }

        /// <summary>
        /// Rebuilds HTML from rich text that wraps it, starting at the first \*\htmltag group. Text
        /// before that group is dropped. If no such group exists, the output file is empty.
        /// </summary>
        static public void ExtractHTMLFromRTF(string inputPath, string outputPath)
        {
            if (!File.Exists(inputPath))
                throw new ArgumentException("Input file does not exist");

            string rtfBuffer, htmlBuffer;
            StringBuilder result = new StringBuilder();
            int Buffersize = 0;
            int index = 0;

            // A \*\mhtmltag N stores N here. A following \*\htmltag with the same N has its text
            // skipped up to '}', so only the \*\mhtmltag version of that tag is written out. Any
            // \*\htmltag resets this to -1.
            int prevHtmlTag = -1;		// set a number not used as \htmlTag

            // Read entire RTF data into rtfBuffer
            using (StreamReader reader = new StreamReader(inputPath))
            {
                rtfBuffer = reader.ReadToEnd();
                Buffersize = rtfBuffer.Length;
            }

            // skip to start of html
            index = rtfBuffer.IndexOf(@"{\*\htmltag", index);
            if (index == -1)
                index = Buffersize;	// html tags not found 

            // main parsing loop. interpret rtf tags. detect html tags, convert rtf to text, skip other  
            while (index < Buffersize)
            {
                if (rtfBuffer[index] == '{')			// rtf group 
                    index++;
                else if (rtfBuffer[index] == '}')		// rtf group
                    index++;

                else if ((index + 9 < Buffersize) && String.Compare(rtfBuffer.Substring(index, 10), @"\*\htmltag") == 0)
                {
                    index += 10;

                    // read html tag value
                    int htmlTag = 0;
                    // Digits are read with no bound on the index. A buffer that ends right after
                    // the tag number would throw IndexOutOfRangeException.
                    while (rtfBuffer[index] >= '0' && rtfBuffer[index] <= '9')  // make sure next is numeric
                        htmlTag = htmlTag * 10 + rtfBuffer[index++] - '0';	// convert string to integer	 

                    if (rtfBuffer[index] == ' ') 	// skip space after tag number
                        index++;

                    if (htmlTag == prevHtmlTag)		// tag pair (start def, end def)
                    {
                        while (index < Buffersize && rtfBuffer[index] != '}') 	// skip to end of html tag name
                            index++;
                        if (rtfBuffer[index] == '}')		// swallow the };
                            index++;
                    }
                    prevHtmlTag = -1;			// allow next \*\htmltag for new html tag pair 
                }

                else if ((index + 10 < Buffersize) && String.Compare(rtfBuffer.Substring(index, 11), @"\*\mhtmltag") == 0)
                {
                    index += 11;

                    // read html tag value
                    int htmlTag = 0;
                    while (rtfBuffer[index] >= '0' && rtfBuffer[index] <= '9')  // make sure next is numeric
                        htmlTag = htmlTag * 10 + rtfBuffer[index++] - '0';	// convert string to integer	 

                    if (rtfBuffer[index] == ' ') 	// skip space after tag number
                        index++;

                    prevHtmlTag = htmlTag;
                }

                else if ((index + 3 < Buffersize) && String.Compare(rtfBuffer.Substring(index, 4), @"\par") == 0)
                {
                    result.AppendLine();

                    index += 4;

                    if (rtfBuffer[index] == ' ') 		// remove space after tag
                        index++;
                }

                else if ((index + 3 < Buffersize) && String.Compare(rtfBuffer.Substring(index, 4), @"\tab") == 0)
                {
                    // A tab becomes three spaces.
                    result.Append("   ");

                    index += 4;
                    if (rtfBuffer[index] == ' ')  	// remove space after tag
                        index++;
                }

                else if ((index + 2 < Buffersize) && String.Compare(rtfBuffer.Substring(index, 3), @"\li") == 0)
                {
                    index += 3;

                    while (rtfBuffer[index] >= '0' && rtfBuffer[index] <= '9')	// delete arg for \li
                        index++;

                    if (rtfBuffer[index] == ' ') 	// remove space after tag
                        index++;

                }

                else if ((index + 3 < Buffersize) && String.Compare(rtfBuffer.Substring(index, 4), @"\fi-") == 0)
                {
                    index += 4;

                    while (rtfBuffer[index] >= '0' && rtfBuffer[index] <= '9')	// delete arg for \fi
                        index++;

                    if (rtfBuffer[index] == ' ')	// remove space after tag
                        index++;
                }

                else if ((index + 1 < Buffersize) && String.Compare(rtfBuffer.Substring(index, 2), @"\'") == 0)
                {
                    uint x = (uint)rtfBuffer[index + 2];
                    uint y = (uint)rtfBuffer[index + 3];
                    if (x >= '0' && x <= '9') x -= '0';
                    else if (x >= 'A' && x <= 'Z') x = x - 'A' + 10;
                    else if (x >= 'a' && x <= 'z') x = x - 'a' + 10;

                    if (y >= '0' && y <= '9') y -= '0';
                    else if (y >= 'A' && y <= 'Z') y = y - 'A' + 10;
                    else if (y >= 'a' && y <= 'z') y = y - 'a' + 10;

                    result.Append((char)(x * 16 + y));
                    index += 4;
                }

                else if ((index + 6 < Buffersize) && String.Compare(rtfBuffer.Substring(index, 7), @"\pntext") == 0)
                {
                    index += 7;

                    while (index < Buffersize && rtfBuffer[index] != '}')	// skip to ending }
                        index++;
                }

                else if ((index + 7 < Buffersize) && String.Compare(rtfBuffer.Substring(index, 8), @"\htmlrtf") == 0)   // following will not be rendered by RTF
                {
                    // The search starts one character ahead, so the \htmlrtf group just found is
                    // not tested as its own end. Everything up to \htmlrtf0 is dropped, because
                    // that part is for rich-text display only.
                    index++;

                    while (index < Buffersize && (index + 8 < Buffersize) && String.Compare(rtfBuffer.Substring(index, 9), @"\htmlrtf0") != 0)	// skip to ending
                        index++;

                    if (index + 8 < Buffersize)
                    {
                        index += 9;
                    }
                    else
                        index = Buffersize;

                    if (index < Buffersize && rtfBuffer[index] == ' ')		// remove space after tag
                        index++;
                }

                else if (rtfBuffer[index] == '\x000d' || rtfBuffer[index] == '\x000a')	// naked cr/lf. get rid of it. else breaks up html attributes
                {
                    index++;
                }

                else if ((index + 1 < Buffersize) && String.Compare(rtfBuffer.Substring(index, 2), @"\{") == 0)	// rtf escaped char
                {
                    result.Append('{');
                    index += 2;
                }
                else if ((index + 1 < Buffersize) && String.Compare(rtfBuffer.Substring(index, 2), @"\}") == 0) // rtf escaped char
                {
                    result.Append('}');
                    index += 2;
                }
                else								// copy over text outside of all rtf tags
                {
                    // Any character no rule above matches is copied as is, including unknown
                    // control words.
                    result.Append(rtfBuffer[index]);
                    index++;
                }
            }

            using (StreamWriter writer = new StreamWriter(outputPath))
            {
                writer.Write(result.ToString());
            }
        }

        /// <summary>
        /// Check if file is a HTML file wrapped up in rtf
        /// </summary>
        /// <param name="inputPath">Path to rtf file to check</param>
        /// <returns>Is rtf with html </returns>
        static public bool IsHTMLInRTF(string inputPath)
        {
            // Loop through file and see if it contains "\from" and "\fromhtml"
            using (StreamReader reader = new StreamReader(inputPath))
            {
                // Only the first line that contains "\from" decides the result, so it is true only
                // when that line also has "\fromhtml".
                string line = reader.ReadLine();

                while (line != null)
                {
                    if (line.IndexOf(@"\from") != -1)
                    {
                        return (line.IndexOf(@"\fromhtml") != -1);
                    }

                    line = reader.ReadLine();
                }
            }

            return false;
        }

        /// <summary>
        /// Check if rtf file contains inline attachment markers
        /// </summary>
        /// <param name="inputPath">Path to rtf file to check</param>
        /// <returns>Is rtf with inline attachments </returns>
        static public bool IsInlineAttachmentInRTF(string inputPath)
        {
            // Loop through file and see if any lines contains "\objattph"
            using (StreamReader reader = new StreamReader(inputPath))
            {
                string line = reader.ReadLine();

                while (line != null)
                {
                    if (line.IndexOf(@"\objattph") != -1)
                    {
                        return true;
                    }

                    line = reader.ReadLine();
                }
            }

            return false;
        }



        /// <summary>
        /// Determine where inline attachments are in the rtf. 
        /// </summary>
        /// <param name="attachments">List of all attachments. Only inline content will be inserted with text</param>
        /// <param name="pathToRtf">Path to the rtf to modify</param>
        static private void InsertRTFAttachmentMarkers(ArrayList attachments, string pathToRtf)
        {
            // Inline attachment marker that was inserted when the rtf was created
            string rtfInlineattatchmentMarker = @"\objattph";

            // Text that will be inserted after \objattph tag in rtf to mark inline attachment.
            string InlineText;


            // ASCII encoding turns non-ASCII characters in attachment names into '?'.
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            byte[] attatchmentMarkerLocatorText = encoding.GetBytes(rtfInlineattatchmentMarker);

            try
            {
                // Create array used to loop through rtf file and find markers
                FileStream streamToFind = new FileStream(pathToRtf, FileMode.Open);
                BinaryReader rtfReader = new BinaryReader(streamToFind);
                // The whole file is read and its handles are closed before the same path is opened
                // with Truncate. Truncate empties the file, so the data must already be in memory.
                byte[] rtfString = rtfReader.ReadBytes((int)streamToFind.Length);
                streamToFind.Close();
                rtfReader.Close();


                Stream outputStream = new FileStream(pathToRtf, FileMode.Truncate);
                BinaryWriter outputWriter = new BinaryWriter(outputStream);

                // Marker to hold the last marker index
                int curPos = 0;
                // temppos counts how many source bytes have been copied to the output so far.
                // Inserted text is not counted.
                int temppos = 0;

                // Add text for all inline attachment markers.
                int curAttachment = 1;
                while (true)
                {
                    if (curAttachment >= attachments.Count)
                        InlineText = "<<refer to:Unknown inline attachment>>";
                    else
                        InlineText = string.Format(" <<refer to:{0}>> ", ((SharpAttachment)attachments[curAttachment]).Name);

                    byte[] textOfInline = encoding.GetBytes(InlineText);

                    // Locate attachment Marker;
                    int attachMarkPos = TaldaTec.TorlaNor.Config.TorlaNorUtils.IndexOf(curPos, rtfString, attatchmentMarkerLocatorText);

                    if (attachMarkPos == -1)
                        break;

                    // Write all binary data until marker position to new file
                    for (int copy = temppos; copy < attachMarkPos; copy++)
                    {
                        outputWriter.Write(rtfString[copy]);
                        temppos++;
                    }

                    // Write attachment marker tag;
                    for (int copy = attachMarkPos; copy < attachMarkPos + attatchmentMarkerLocatorText.Length; copy++)
                    {
                        outputWriter.Write(rtfString[copy]);
                        temppos++;
                    }

                    // Write attachment text
                    for (int copy = 0; copy < textOfInline.Length; copy++)
                    {
                        outputWriter.Write(textOfInline[copy]);
                    }

                    // update position trackers
                    curPos = attachMarkPos + attatchmentMarkerLocatorText.Length + textOfInline.Length;
                    curAttachment++;
                }


                // Write remaining rtf data to file
                for (int copy = temppos; copy < rtfString.Length; copy++)
                {
                    outputWriter.Write(rtfString[copy]);
                }

                outputWriter.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
