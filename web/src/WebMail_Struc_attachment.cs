/// <summary>
/// Holds an attachment's file name, folder name and byte size, all set once in the constructor.
/// fileNameText shows the name followed by the formatted size in parentheses. It falls back to the
/// bare name when converting or formatting the size throws, as the conversion does for a negative
/// size.
/// </summary>
public class WebMail_Struc_attachment
{
    private string strFile, strFolder;
    private long fileSize;

    public WebMail_Struc_attachment(string param1, string param2, long param3)
    {
        strFile = param1;
        strFolder = param2;
        fileSize = param3;
    }

    public string fileName
    { get { return strFile; } }
    public string folderName
    { get { return strFolder; } }
    public string fileNameText
    {
        get
        {
            ulong tmpReturn = 0;
            try
            {
                tmpReturn = System.Convert.ToUInt64(fileSize);
                return string.Format("{0} ({1})",strFile, WebMail_CommonFunctions.GetFileSize(tmpReturn));
            }
            catch
            {
                return strFile;
            }
        }
    }

}
