using System;
using System.Collections.Specialized;

/// <summary>
/// Column keys and headings of the mail grid, in column order (the keys WebMail_DataExtract
/// fills). Folders whose path starts with Sent Items or Drafts show the recipients and the sent
/// date, all other folders the sender and the received date, as RadGrid1_ItemDataBound does.
/// </summary>
public static class WebMail_MailGrid
{
    public static NameValueCollection GetColumns(string param)
    {
        string folder = WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", param);
        bool sent = folder != null && (folder.IndexOf("Sent Items", StringComparison.OrdinalIgnoreCase) == 0 || folder.IndexOf("Drafts", StringComparison.OrdinalIgnoreCase) == 0);

        NameValueCollection nvc = new NameValueCollection();
        nvc.Add("Priority", "");
        nvc.Add("Icon", "");
        nvc.Add("Flagged", "");
        nvc.Add("HasAttachments", "");
        if (sent)
            nvc.Add("To", Resources.Translation.GeneralLblSvrTo);
        else
            nvc.Add("From", Resources.Translation.GeneralLblSvrFrom);
        nvc.Add("Subject", Resources.Translation.GeneralLblSvrSubject);
        if (sent)
            nvc.Add("SendDateTime", Resources.Translation.GeneralLblSvrSent);
        else
            nvc.Add("ReceiveDateTime", Resources.Translation.GeneralLblSvrReceived);
        nvc.Add("Size", Resources.Translation.GeneralLblSvrSize);
        nvc.Add("FolderPath", Resources.Translation.GeneralLblSvrLocation);
        nvc.Add("ID", "");
        return nvc;
    }
}
