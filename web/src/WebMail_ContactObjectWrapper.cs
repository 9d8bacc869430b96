/// <summary>
/// An immutable pair of a data string and a folder path, set by the constructor and exposed
/// read-only. The parameterless constructor leaves both null.
/// </summary>
public class WebMail_ContactObjectWrapper
{
    private string data, folderpath;

    public WebMail_ContactObjectWrapper() : this(null, null) { }

    public WebMail_ContactObjectWrapper(string d, string f)
	{
		data = d;
        folderpath = f;
	}

    public string Data
    {
        get { return data; }
    }
    public string FolderPath
    {
        get { return folderpath; }
    }
}
