/// <summary>
/// Summary description for WebMail_Struc_WhiteBlackList
/// </summary>
public class WebMail_Struc_WhiteBlackList
{
    private string dataEmail;

    /// <summary>
    /// The list is held as one string, not split per address.
    /// </summary>
    public string Emails
    {
        get { return dataEmail; }
        set { dataEmail = value; }
    }
}
