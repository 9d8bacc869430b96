using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.Services;

using TaldaTec.TorlaNor.Config;

/// <summary>
/// MailService.asmx, which the WebMail master pages register for their scripts: the mail grid's
/// delete, move, copy and mark read/unread of the mails selected in one folder. Like ContactService
/// for contacts, each returns the grid row indexes handled (sorted) and the folder's new total.
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[System.Web.Script.Services.ScriptService]
public class MailService : System.Web.Services.WebService
{
    public MailService()
    {
        CommonPage.InitializeCulture(Context);
    }

    /// <summary>
    /// As Open's "DeleteMail": mails in Deleted Items, or of a user with "Webmail Maintenance Del
    /// Perm", are deleted; others are moved to Deleted Items.
    /// </summary>
    [WebMethod(true)]
    public ResultMultiple DeleteSelectedMails(string[] idarr, int[] indexarr, string folderenc, string param)
    {
        return Perform(idarr, indexarr, folderenc, param, delegate(TorlaNorUser user, ITorlaNorFolder folder, List<string> ids)
        {
            if ("Deleted Items".Equals(WebMail_Page.GetMailFolderPath(folderenc, param), StringComparison.OrdinalIgnoreCase)
                || user.Settings.GetSettingField<bool>("Webmail Maintenance Del Perm").EffectiveValue)
                return folder.DeleteItem(ids);
            return folder.MoveItem(ids, user.GetFolder<TorlaNorMailBase>("Deleted Items"));
        });
    }

    [WebMethod(true)]
    public ResultMultiple MoveSelectedMails(string destfolderpath, string[] idarr, int[] indexarr, string folderenc, string param)
    {
        return Perform(idarr, indexarr, folderenc, param, delegate(TorlaNorUser user, ITorlaNorFolder folder, List<string> ids)
        {
            return folder.MoveItem(ids, user.GetFolder<TorlaNorMailBase>(destfolderpath));
        });
    }

    [WebMethod(true)]
    public ResultMultiple CopySelectedMails(string destfolderpath, string[] idarr, string folderenc, string param)
    {
        return Perform(idarr, null, folderenc, param, delegate(TorlaNorUser user, ITorlaNorFolder folder, List<string> ids)
        {
            return folder.CopyItem(ids, user.GetFolder<TorlaNorMailBase>(destfolderpath));
        });
    }

    /// <summary>The grid's "Mark as read" and "Mark as unread".</summary>
    [WebMethod(true)]
    public ResultMultiple MarkSelectedMails(string[] idarr, int[] indexarr, bool unread, string folderenc, string param)
    {
        return Perform(idarr, indexarr, folderenc, param, delegate(TorlaNorUser user, ITorlaNorFolder folder, List<string> ids)
        {
            NameValueCollection attributes = new NameValueCollection();
            attributes.Add(TorlaNorMailBase.Attributes.Unread, unread ? TorlaNorMailBase.Attributes.Set : TorlaNorMailBase.Attributes.NotSet);
            return folder.ChangeAttribute(ids, attributes);
        });
    }

    private delegate bool MailOperation(TorlaNorUser user, ITorlaNorFolder folder, List<string> ids);

    private static ResultMultiple Perform(string[] idarr, int[] indexarr, string folderenc, string param, MailOperation operation)
    {
        ResultMultiple resultobj = new ResultMultiple();
        try
        {
            TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(WebMail_Page.GetUserName(param));
            ITorlaNorFolder folder = user.GetFolder<TorlaNorMailBase>(WebMail_Page.GetMailFolderPath(folderenc, param));
            resultobj.Success = operation(user, folder, new List<string>(idarr));
            resultobj.Index = indexarr;
            resultobj.SortByIndex();
            resultobj.TotalCount = folder.ItemsCount;
        }
        catch (Exception e)
        {
            Global.LogError(e);
        }
        return resultobj;
    }
}
