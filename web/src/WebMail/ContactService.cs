/*
 * Serves a web-mail contacts screen through script-callable web methods: a type-ahead lookup of
 * recipient names, plus batch delete, move and copy of contact items. The lookup gathers internal
 * users, internally visible aliases, the user's contact folders and the domain's contact folders
 * into ContactObject entries. It sorts them, caches the whole list in session under
 * "_contactsearch_", then filters and pages it ten at a time, so later keystrokes filter the
 * cached list instead of searching again. The batch methods resolve the user and folders from
 * param, act per item or per batch, keep a session total in search mode and tell the grid whether
 * to reload.
 */
using System;
using System.Resources;
using System.Web;
using System.Collections;
using System.Web.Security;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Collections.Generic;

using LumenWorks.Framework.IO.Csv;
using Thought.vCards;
using System.Web.Script.Serialization;
using Telerik.Web.UI;
using System.Web.Script.Services;

using TaldaTec.TorlaNor.Config;
using Config = TaldaTec.TorlaNor.Config;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[System.Web.Script.Services.ScriptService]
public class ContactService : System.Web.Services.WebService {

    public ContactService () {
        // CommonPage Method
        CommonPage.InitializeCulture(Context);
    }
    
    /// <summary>
    /// Answers one RadComboBox items request. The first request for a param builds and caches the
    /// full sorted candidate list. Each request then returns the next page of up to ten entries
    /// whose display text contains the typed text, starting after the items the combo already
    /// holds.
    /// </summary>
    [WebMethod(EnableSession=true)]
    public RadComboBoxData GetContactEmails(RadComboBoxContext context)
    {
        RadComboBoxData data = new RadComboBoxData();
        // Starts with an empty array so that every early return sends a readable item list rather
        // than null.
        data.Items = new RadComboBoxItemData[0];

        if (string.IsNullOrEmpty(context.Text))
            return data;

        try
        {

            string searchText;

            // param picks both the user and the session slot, and it is read from the combo's
            // context rather than from a method argument.
            string param = context["param"] as string;
            searchText = context.Text;
            // Stays empty and is passed to the Search helpers as their search text; the folder
            // searches replace it with their own fixed query anyway.
            string folderpath = "";

            if (string.IsNullOrEmpty(searchText))
                return data;

            searchText = searchText.Trim();
            // Every "&squote" token in the typed text becomes an apostrophe before matching, so
            // "o&squoteneil" is searched as "o'neil".
            if (searchText.IndexOf("&squote") >= 0)
            {
                searchText = searchText.Replace("&squote", "'");
            }


            // When a list is already cached for this param, the request only filters it, so the
            // directory and folder searches below run once per cached list.
            List<ContactObject> ls = WebMail_Session.GetSessionRefType<List<ContactObject>>("_contactsearch_", param);
            List<ContactObject> filterddata = null;

            if (ls != null)
            {
                filterddata = FilterList(ls, searchText);
            }
            else
            {
                ls = new List<ContactObject>();

                // A user that can't be resolved from param gets the no-match message, and nothing
                // is cached.
                TorlaNorUser obj = WebAdmin_Config.ConfigManager.GetUser(WebMail_Page.GetUserName(param));

                if (obj == null)
                {
                    data.Message = GetStatusMessage(0, 0);
                    return data;
                }

                // The internal-user list becomes the accumulator that aliases, personal contacts
                // and domain contacts are appended to; their order here doesn't matter because the
                // list is sorted afterwards.
                filterddata = SearchInternalUsers(obj.Domain, folderpath);

                List<ContactObject> aliasResults = SearchAliases(obj.Domain, folderpath);
                List<ContactObject> contactResults = SearchAllContacts(obj, folderpath);
                List<ContactObject> dlabResults = SearchAllDLABContacts(obj.Domain, folderpath);

                if (aliasResults != null && aliasResults.Count > 0)
                {
                    filterddata.AddRange(aliasResults);
                }

                if (contactResults != null && contactResults.Count > 0)
                {
                    filterddata.AddRange(contactResults);
                }

                if (dlabResults != null && dlabResults.Count > 0)
                {
                    filterddata.AddRange(dlabResults);
                }
                // An empty combined list returns before the cache is written, so the next
                // keystroke queries all sources again.
                if (filterddata.Count < 1)
                {
                    data.Message = GetStatusMessage(0, 0);
                    return data;
                }

                // Sorting before caching keeps every later result alphabetical, because FindAll
                // preserves order. The unfiltered list is cached so that both narrowing and
                // widening the typed text work from the same full set.
                filterddata.Sort(CompareByString);
                ls = filterddata;
                WebMail_Session.SetSessionRefType<List<ContactObject>>("_contactsearch_", ls, param);

                filterddata = FilterList(filterddata, searchText);
            }


            const int itemsPerRequest = 10;

            // NumberOfItems is how many items the combo already shows, so paging continues from
            // there. Example: 23 matches and 20 already shown give endOffset = min(30, 23) = 23,
            // EndOfItems true and three new items. An offset beyond the match count makes the list
            // capacity negative, which throws, and the catch then returns the no-match message.
            var itemOffset = context.NumberOfItems;
            var endOffset = Math.Min(itemOffset + itemsPerRequest, filterddata.Count);
            data.EndOfItems = endOffset == filterddata.Count;

            List<RadComboBoxItemData> displaydata = new List<RadComboBoxItemData>(endOffset - itemOffset);
            for (int i = itemOffset; i < endOffset; i++)
            {
                // Entries with empty NameEmail are skipped rather than replaced, so a page can
                // hold fewer than ten items. Such entries reach this loop when the trimmed text is
                // empty and FilterList returns the whole list.
                if (!string.IsNullOrEmpty(filterddata[i].NameEmail))
                {
                    RadComboBoxItemData itemData = new RadComboBoxItemData();

                    // only display text
                    itemData.Text = filterddata[i].ToString();
                    itemData.Value = string.Empty;

                    displaydata.Add(itemData);
                }

            }

            // Reports how far paging has reached against the total number of matches, for example
            // 23 and 23 on the last page.
            data.Message = GetStatusMessage(endOffset, filterddata.Count);
            data.Items = displaydata.ToArray();

            return data;
        }
        catch
        {
            // Items is assigned only just before the normal return, so any failure sends the empty
            // array together with the no-match message.
            data.Message = GetStatusMessage(0, 0);
            return data;
        }

    }

    /// <summary>
    /// A zero or negative total selects the no-match resource text; otherwise the offset and the
    /// total, in that order, are formatted into the item-count resource string.
    /// </summary>
    private string GetStatusMessage(int offset, int total)
    {
        if (total <= 0)
            return Resources.Translation.ErrMsgEmailAddressNoMatches;

        return string.Format(Resources.Translation.AliasPgLblSvrItems, offset, total);
    }

    /// <summary>
    /// Sort comparison: null entries come before non-null ones, and two nulls are equal. Other
    /// entries compare their display text case-insensitively under the current culture, so list
    /// entries also sort on their folder and marker suffix.
    /// </summary>
    private int CompareByString(ContactObject c1, ContactObject c2)
    {
        if (c1 == null)
        {
            if (c2 == null)
                return 0;
            else
                return -1;
        }
        if (c2 == null)
            return 1;

        return string.Compare(c1.ToString(), c2.ToString(), true);
    }

    /// <summary>
    /// Collects entries from the user's own contact folders and subfolders, with list entries
    /// flagged as personal distribution lists. Exceptions are swallowed, so a failure returns
    /// whatever was gathered before it.
    /// </summary>
    private List<ContactObject> SearchAllContacts(TorlaNorUser obj, string searchText)
    {
        List<ContactObject> ls = new List<ContactObject>();

        if (obj == null)
            return ls;

        // The argument is overwritten with a fixed query of two double-quote characters, so the
        // value passed in never affects the search; every folder receives the same query.
        searchText = "\"\"";
        try
        {
            List<ITorlaNorFolder> folders = obj.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact, 
                TorlaNorFoldersManager.FolderPermanencyType.Both);
            GetAllContactsDistListFromFolders(folders, ls, searchText, false);
        }
        catch 
        {

        }
        return ls;
    }

    /// <summary>
    /// Walks the folders depth-first, adding each folder's own items before its subfolders'. This
    /// order means the duplicate check sees parent entries first. An exception ends only the loop
    /// of the level where it occurs, and outer levels carry on with ls as filled so far.
    /// </summary>
    private static void GetAllContactsDistListFromFolders(IList<ITorlaNorFolder> folders, List<ContactObject> ls, string searchText, bool isDLAB)
    {
        try
        {
            for (int i = 0; i < folders.Count; i++)
            {
         
                GetAllContactsDistListFromFolder(folders[i], ls, searchText, isDLAB);
                System.Collections.ObjectModel.ReadOnlyCollection<ITorlaNorFolder> subfolders = folders[i].Subfolders;
                if (subfolders != null && subfolders.Count > 0)
                {
                    GetAllContactsDistListFromFolders(subfolders, ls, searchText, isDLAB);
                }
            }
        }
        catch 
        {
         
        }
    }

    /// <summary>
    /// Turns each result string of a folder search into a ContactObject appended to the shared list
    /// ls. A result is split at ':' into an id and a value, and only the first two non-empty parts
    /// count, so "7:a:b" yields value "a". isDLAB marks domain folders: their list entries set
    /// IsDLABDistributionList and always show the folder path.
    /// </summary>
    private static void GetAllContactsDistListFromFolder(ITorlaNorFolder folder, List<ContactObject> ls, string searchText, bool isDLAB)
    {

        try
        {
            List<string> results = folder.FindItem(searchText);

            if (results == null)
                return;

            for (int i = 0; i < results.Count; i++)
            {
                string temp = results[i];
                string[] fn = temp.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

                if (fn != null && fn.Length > 1)
                {
                    string id = fn[0];
                    string value = fn[1];
                    // The comma test looks at the whole result string, id included, not only at
                    // the value.
                    if (temp.IndexOf(',') < 0)// 1 name and 1 email
                    {
                        // A value containing '<' is kept as a plain entry shown exactly as
                        // received, so "4:Ann <ann@d>" becomes "Ann <ann@d>".
                        if (temp.IndexOf('<') >= 0)
                        {
                            ls.Add(new ContactObject(value));
                        }
                        else
                        {
                            // Without '<', the value becomes a list entry. Matches against earlier
                            // NameEmail values are case-insensitive, and on a match both the
                            // earlier entry and the new one show their folder path. For example,
                            // "Sales" in folders F1 and F2 renders as "Sales (F1) <…>" and "Sales
                            // (F2) <…>". Only the first match is updated.
                            int dupIndex = ls.FindIndex(delegate (ContactObject e) { 
                                return e != null && !string.IsNullOrEmpty(e.NameEmail) && value.Equals(e.NameEmail, StringComparison.OrdinalIgnoreCase); 
                            });
                            if (dupIndex >= 0)
                            {
                                // update previous showfolderpath to true
                                ls[dupIndex].ShowFolderPath = true; 
                                ls.Add(new ContactObject(value, folder.Name, !isDLAB, isDLAB, true));
                            }
                            else
                            {
                                // With no duplicate, the folder is shown only for domain-folder
                                // entries, because the last argument is isDLAB itself.
                                ls.Add(new ContactObject(value, folder.Name, !isDLAB, isDLAB, isDLAB));
                            }
                        }
                    }
                    else
                    {
                        // When the value itself holds commas, its first part is taken as the list
                        // name, so "3:Team,a@d,b@d" gives "Team", and the same duplicate rule
                        // applies.
                        if (!string.IsNullOrEmpty(value) && value.IndexOf(',') >= 0)//dist list
                        {
                            string[] dls = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            if (dls != null && dls.Length > 0)
                            {
                                string dl = dls[0];
                                int dupIndex = ls.FindIndex(delegate (ContactObject e) {
                                    return e != null && !string.IsNullOrEmpty(e.NameEmail) && dl.Equals(e.NameEmail, StringComparison.OrdinalIgnoreCase);
                                });
                                if (dupIndex >= 0)
                                {
                                    // update previous showfolderpath to true
                                    ls[dupIndex].ShowFolderPath = true;
                                    ls.Add(new ContactObject(dl, folder.Name, !isDLAB, isDLAB, true));
                                }
                                else
                                {
                                    ls.Add(new ContactObject(dl, folder.Name, !isDLAB, isDLAB, isDLAB));
                                }
                            }
                        }
                        else
                        {
                            // A comma that appears only outside the value, such as in the id,
                            // leaves the value as a plain entry.
                            ls.Add(new ContactObject(value));
                        }
                    }
                }
                else  // sequence case is automatically handled
                {
                    // Results with fewer than two non-empty parts are added whole as plain
                    // entries, for example "ann@d" with no colon, or "7:", which keeps its colon.
                    ls.Add(new ContactObject(temp));
                }           
            }
        }
        catch
        {

        }
    }


    /// <summary>
    /// Runs the same folder walk as SearchAllContacts, over the domain's contact folders, with
    /// isDLAB true. Every list entry found is therefore a domain list shown with its folder path.
    /// </summary>
    private List<ContactObject> SearchAllDLABContacts(TorlaNorDomainBase obj, string searchText)
    {
        List<ContactObject> ls = new List<ContactObject>();

        if (obj == null)
            return ls;

        searchText = "\"\"";
        try
        {
            List<ITorlaNorFolder> folders = obj.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact, 
                TorlaNorFoldersManager.FolderPermanencyType.Both);
            GetAllContactsDistListFromFolders(folders, ls, searchText, true);
        }
        catch
        {
        }
        return ls;
    }


    // 1) Internal Users - not contacts
    private List<ContactObject> SearchInternalUsers(TorlaNorDomainBase obj, string searchText)
    {
        // Builds one entry per user returned by an empty account-name prefix query, shown as "Full
        // Name <account@domain>". A null domain, or one with an empty name, returns an empty list
        // because no address can be formed.
        List<ContactObject> ls = new List<ContactObject>();

        if (obj == null)
            return ls;

        if (string.IsNullOrEmpty(obj.DomainName))
            return ls;

        List<TorlaNorUser> results = obj.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Beginning, "");
        
        if (results != null && results.Count > 0)
        {
            for (int i = 0; i < results.Count; i++)
            {
                // A null or blank full name falls back to the account name, so account "jdoe" with
                // no full name in domain "d" gives "jdoe <jdoe@d>".
                string fullname = results[i].FullName;
                if (fullname == null)
                {
                    fullname = results[i].AccountName;
                }
                else if (string.IsNullOrEmpty(fullname.Trim()))
                {
                    fullname = results[i].AccountName;
                }

                string email = string.Format("{0}@{1}", results[i].AccountName, obj.DomainName);
                
                if (string.IsNullOrEmpty(fullname) && !string.IsNullOrEmpty(results[i].AccountName))
                {
                    ls.Add(new ContactObject(email));
                }
                else if (!string.IsNullOrEmpty(fullname) && !string.IsNullOrEmpty(results[i].AccountName))
                {
                    string display_text = string.Format("{0} <{1}>", fullname, email);
                    ls.Add(new ContactObject(display_text));
                }
            }
        }
        return ls;
    }

    // 2) Aliases - visible internally only

    private List<ContactObject> SearchAliases(TorlaNorDomainBase obj, string searchText)
    {
        // Lists the domain's aliases from an empty-prefix alias query as bare "alias@domain"
        // entries. Only aliases flagged visible internally and having a non-empty name are kept.
        List<ContactObject> ls = new List<ContactObject>();

        if (obj == null)
            return ls;

        if (string.IsNullOrEmpty(obj.DomainName))
            return ls;

        List<TorlaNorAlias> results = obj.GetAlias(TorlaNorDomainBase.GetAliasBy.AliasName, TorlaNorDomainBase.MatchingCondition.Beginning, "");
        if (results != null && results.Count > 0)
        {
            for (int i = 0; i < results.Count; i++)
            {
                if (results[i].VisibleInternally)
                {
                    string name = results[i].AliasName;
                    string email = string.Format("{0}@{1}", results[i].AliasName, obj.DomainName);

                    if (!string.IsNullOrEmpty(name))
                    {
                        ls.Add(new ContactObject(email));
                    }
                }
            }
        }

        return ls;
    }


    /// <summary>
    /// Matches a case-insensitive substring of the display text, not just NameEmail, so folder
    /// names and marker addresses match too; "distribution", for instance, matches every list
    /// entry. Empty text returns the same list instance unfiltered, including entries with empty
    /// NameEmail.
    /// </summary>
    private List<ContactObject> FilterList(List<ContactObject> ls, string searchText)
    {
        List<ContactObject> filter = new List<ContactObject>();
           
        if (searchText.Length > 0)
        {
            filter = ls.FindAll(delegate(ContactObject o) { 
                return !string.IsNullOrEmpty(o.NameEmail) && o.ToString().IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0; 
            });
            return filter;
        }

        return ls;
    }

    /// <summary>
    /// Deletes the given items from one contact folder and reports success, a total count, sorted
    /// indexes and whether the grid must reload. Each item is fetched both as a contact and as a
    /// distribution list before deletion, because the membership cleanup that follows needs those
    /// objects.
    /// </summary>
    [WebMethod(true)]
    public ResultMultiple DeleteSelectedContacts(string[] idarr, int[] indexarr, int tableRowCount, int radGridPageSize, string folderenc, bool isInSearchMode, string param)
    {
        ResultMultiple resultobj = new ResultMultiple();

        try
        {
            bool success = false;
            int myCount = 0;
            string folderpath = WebMail_Page.GetContactFolderPath(folderenc, param);
            List<string> resultarr = new List<string>(idarr);

            TorlaNorUser obj = WebAdmin_Config.ConfigManager.GetUser(WebMail_Page.GetUserName(param));
            ITorlaNorFolder folder = obj.GetFolder<TorlaNorContactBase>(folderpath);

            // In search mode the count starts from session SearchTotalCount and is later stored as
            // SearchTotalCount2, the value the DiffFolder methods read. Outside search mode
            // myCount only goes below zero and is never reported.
            if (isInSearchMode) // to take care of export message
                myCount = WebMail_Session.GetSessionValueType<int>("SearchTotalCount", param);

            // The page count is taken before any deletion so it can be compared with the count
            // afterwards.
            int oldTotalPages = folder.GetNoOfPages(radGridPageSize);

            for (int i = 0; i < idarr.Length; i++)
            {
                try
                {

                    TorlaNorContact obj2 = folder.GetItem(idarr[i]) as TorlaNorContact;

                    // must catch this as torlanorcontact, else wont get the distlist info
                    TorlaNorDistList distList = folder.GetItem(idarr[i]) as TorlaNorDistList;

                    List<TorlaNorDistList> distLists = new List<TorlaNorDistList>();

                    // The lists that contain a contact are looked up only for contacts, and only
                    // while the item still exists.
                    if (distList == null)
                    {
                        distLists = WebMail_DistList.GetDistributionList(obj2, folder);
                    }
                    
                    bool deleted = folder.DeleteItem(idarr[i]);
                    // A false return changes neither success nor myCount.
                    if (deleted)
                    {
                        success = true;
                        myCount--;

                        // A deleted contact is removed from the lists that held it and from the
                        // LDAP directory. A deleted list instead updates its members' membership
                        // records and is itself removed from LDAP.
                        if(distList == null)
                        {
                            WebMail_DistList.UpdateDistributionListMembers(distLists, obj2, obj, folder);
                            WebMail_Common_Contact.DeleteContactInLDAP(obj, obj2, folder);
                        }
                        else
                        {
                            WebMail_DistList.UpdateContactMemberOf(distList, folder);// updating the distributionlist members contacts which politically holds the distributionlist               
                            WebMail_DistList.DeleteDistributionListInLDAP(obj, distList);
                        }
                        
                    }

                }
                catch(StorageEngineApi.StorageEngineException e2)
                {
                    // Will come in here when ITEM is missing.... only if > 1 session is updating the same folders
                    success = true;//since after catching exception your index value equation is wrong
                    // A storage exception for an item is counted as a success and still decrements
                    // the count.
                    myCount--;

                    Global.LogError(e2);
                }

            }

            if (isInSearchMode)
                WebMail_Session.SetSessionValueType<int>("SearchTotalCount2", myCount, param);


            // IsReload is computed only when there was more than one page before deletion; a
            // single-page grid leaves it untouched.
            if (oldTotalPages > 1)
            {
                int newTotalPages = folder.GetNoOfPages(radGridPageSize);

                resultobj.IsReload = WebMail_Utility.IsReloadNeeded(
                    oldTotalPages,
                    newTotalPages,
                    tableRowCount,
                    resultarr.Count,
                    radGridPageSize,
                    folder.ItemsCount);
            }


            // The indexes are returned sorted and unchanged, whichever items failed.
            if (indexarr != null)
            {
                resultobj.Index = indexarr;
                resultobj.SortByIndex();
            }

            // Search mode reports the session-based count; otherwise the folder's current item
            // count is reported.
            resultobj.TotalCount = isInSearchMode ? myCount : folder.ItemsCount;
            resultobj.Success = success;

        }
        catch (Exception e)
        {
            // On failure the partly filled result is returned, and items already deleted stay
            // deleted.
            Global.LogError(e);
        }

        return resultobj;
    }

    /// <summary>
    /// Deletes like DeleteSelectedContacts, but each item's folder comes from the same position in
    /// folderencarr, and each item gets its own Result. idarr, folderencarr and indexarr are
    /// indexed together. If folderencarr or indexarr is shorter, the error is raised inside the
    /// per-item try, which logs it and leaves that Result unsuccessful.
    /// </summary>
    [WebMethod(true)]
    public ResultMultipleDiffFolder DeleteSelectedContactsDiffFolder(string[] idarr, string[] folderencarr, int[] indexarr, int tableRowCount, int radGridPageSize, string param)
    {
        ResultMultipleDiffFolder resultobj = null;
        try
        {
            resultobj = new ResultMultipleDiffFolder(idarr.Length);

			// Get old (total) result count
            int myCount = WebMail_Session.GetSessionValueType<int>("SearchTotalCount2", param);
            // Pages come from the session count rather than from a folder, because the items span
            // several folders.
            int oldTotalPages = WebMail_Utility.GetNoOfPages(radGridPageSize, myCount);

            TorlaNorUser obj = WebAdmin_Config.ConfigManager.GetUser(WebMail_Page.GetUserName(param));

            for (int i = 0; i < idarr.Length; i++)
            {
                // Every slot gets a Result first, so failed items are still reported, with Success
                // false and no index.
                resultobj.Result[i] = new Result();

                bool success = false;
                try
                {
                    string folderpath = WebMail_Page.GetContactFolderPath(folderencarr[i], param);
                    ITorlaNorFolder folder = obj.GetFolder<TorlaNorContactBase>(folderpath);
                    
                    TorlaNorContact obj2 = folder.GetItem(idarr[i]) as TorlaNorContact;
                    TorlaNorDistList distList = folder.GetItem(idarr[i]) as TorlaNorDistList;

                    List<TorlaNorDistList> distLists = new List<TorlaNorDistList>();

                    if (distList == null)
                    {
                        distLists = WebMail_DistList.GetDistributionList(obj2, folder);
                    }

                    bool deleted = folder.DeleteItem(idarr[i]);
                    if (deleted)
                    {
                        success = true;
                        myCount--;
                        // Only removed items receive their grid index, so SortByIndex orders just
                        // those.
                        resultobj.Result[i].Index = indexarr[i];

                        if(distList == null)
                        {
                            WebMail_DistList.UpdateDistributionListMembers(distLists, obj2, obj, folder);
                            WebMail_Common_Contact.DeleteContactInLDAP(obj, obj2, folder);
                        }
                        else
                        {
                            WebMail_DistList.UpdateContactMemberOf(distList, folder);// updating the distributionlist members contacts which politically holds the distributionlist               
                            WebMail_DistList.DeleteDistributionListInLDAP(obj, distList);
                        }
                    }
                }
                catch(StorageEngineApi.StorageEngineException e2)
                {
                    // Will come in here when ITEM is missing.... only if > 1 session is updating the same folders
                    success = true;
                    myCount--;
                    resultobj.Result[i].Index = indexarr[i];

                    Global.LogError(e2);
                }
                catch (Exception e)
                {
                    Global.LogError(e);
                }

                resultobj.Result[i].Success = success;

            }
               
            // The updated count is written back even when some items failed, so the next call
            // starts from it.
            WebMail_Session.SetSessionValueType<int>("SearchTotalCount2", myCount, param);
            if (oldTotalPages > 1)
            {
                int newTotalPages = WebMail_Utility.GetNoOfPages(radGridPageSize, myCount);

                resultobj.IsReload = WebMail_Utility.IsReloadNeeded(
                    oldTotalPages,
                    newTotalPages,
                    tableRowCount,
                    idarr.Length,
                    radGridPageSize,
                    myCount);
            }

            resultobj.SortByIndex();
            resultobj.TotalCount = myCount;

            return resultobj;

        }
        catch (Exception e)
        {
            Global.LogError(e);
        }

        // Null is returned when the request fails outside the per-item handling, for example when
        // idarr is null.
        return null;
    }

    /// <summary>
    /// Moves the selected items from one folder to another in a single MoveItem call. Success or a
    /// storage exception subtracts the whole batch from the count, since no per-item outcome is
    /// available. Reload and count use the source folder.
    /// </summary>
    [WebMethod(true)]
    public ResultMultiple MoveSelectedContacts(string destfolderpath, string[] idarr, int[] indexarr, int tableRowCount, int radGridPageSize, string folderenc, bool isInSearchMode, string param)
    {
        ResultMultiple resultobj = new ResultMultiple();

        try
        {

            bool success = false;
            int myCount = 0;
            string folderpath = WebMail_Page.GetContactFolderPath(folderenc, param);
            List<string> resultarr = new List<string>(idarr);

            TorlaNorUser obj = WebAdmin_Config.ConfigManager.GetUser(WebMail_Page.GetUserName(param));
            ITorlaNorFolder srcFolder = obj.GetFolder<TorlaNorContactBase>(folderpath);
            ITorlaNorFolder destFolder = obj.GetFolder<TorlaNorContactBase>(destfolderpath);

            // Unlike the delete method, search mode here starts from SearchTotalCount2.
            if (isInSearchMode) // to take care of export message
                myCount = WebMail_Session.GetSessionValueType<int>("SearchTotalCount2", param);

            int oldTotalPages = srcFolder.GetNoOfPages(radGridPageSize);

            try
            {
                success = srcFolder.MoveItem(resultarr, destFolder);
                if (success)
                {
                    myCount -= resultarr.Count;
                }
            }
            catch(StorageEngineApi.StorageEngineException e2)
            {
                // Will come in here when ITEM is missing.... only if > 1 session is updating the same folders
                success = true;
                myCount -= resultarr.Count;

                Global.LogError(e2);
            }


            if (isInSearchMode)
                WebMail_Session.SetSessionValueType<int>("SearchTotalCount2", myCount, param);

            if (oldTotalPages > 1)
            {
                int newTotalPages = srcFolder.GetNoOfPages(radGridPageSize);

                resultobj.IsReload = WebMail_Utility.IsReloadNeeded(
                    oldTotalPages,
                    newTotalPages,
                    tableRowCount,
                    idarr.Length,
                    radGridPageSize,
                    srcFolder.ItemsCount);
            }


            if (indexarr != null)
            {
                resultobj.Index = indexarr;
                resultobj.SortByIndex();
            }

            resultobj.TotalCount = isInSearchMode ? myCount : srcFolder.ItemsCount;
            resultobj.Success = success;
        }
        catch (Exception e)
        {
            Global.LogError(e);
        }

        return resultobj;
    }

    /// <summary>
    /// Moves items item by item, each from its own source folder into one destination. As in the
    /// DiffFolder delete, the count comes from session SearchTotalCount2, is decremented per moved
    /// item and is written back after the loop.
    /// </summary>
    [WebMethod(true)]
    public ResultMultipleDiffFolder MoveSelectedContactsDiffFolder(string destfolderpath, string[] idarr, string[] folderencarr, int[] indexarr, int tableRowCount, int radGridPageSize, string param)
    {
        ResultMultipleDiffFolder resultobj = null;
        try
        {
            resultobj = new ResultMultipleDiffFolder(idarr.Length);
            int myCount = WebMail_Session.GetSessionValueType<int>("SearchTotalCount2", param);
            int oldTotalPages = WebMail_Utility.GetNoOfPages(radGridPageSize, myCount);

            TorlaNorUser obj = WebAdmin_Config.ConfigManager.GetUser(WebMail_Page.GetUserName(param));
            ITorlaNorFolder destFolder = obj.GetFolder<TorlaNorContactBase>(destfolderpath);

            for (int i = 0; i < idarr.Length; i++)
            {
                resultobj.Result[i] = new Result();

                try
                {
                    // A false MoveItem result leaves Success false, no index and the count
                    // unchanged.
                    bool success = false;
                    string folderpath = WebMail_Page.GetContactFolderPath(folderencarr[i], param);
                    ITorlaNorFolder srcFolder = obj.GetFolder<TorlaNorContactBase>(folderpath);
                    try
                    {
                        success = srcFolder.MoveItem(idarr[i], destFolder);
                        if (success)
                        {
                            myCount--;
                            resultobj.Result[i].Index = indexarr[i];
                        }
                    }
                    catch(StorageEngineApi.StorageEngineException e2)
                    {
                        // Will come in here when ITEM is missing.... only if > 1 session is updating the same folders
                        success = true;
                        myCount--;
                        resultobj.Result[i].Index = indexarr[i];

                        Global.LogError(e2);
                    }

                    resultobj.Result[i].Success = success;
                }
                catch (Exception e)
                {
                    Global.LogError(e);
                }
            }

            WebMail_Session.SetSessionValueType<int>("SearchTotalCount2", myCount, param);
            if (oldTotalPages > 1)
            {
                int newTotalPages = WebMail_Utility.GetNoOfPages(radGridPageSize, myCount);

                resultobj.IsReload = WebMail_Utility.IsReloadNeeded(
                    oldTotalPages,
                    newTotalPages,
                    tableRowCount,
                    idarr.Length,
                    radGridPageSize,
                    myCount);
            }
           
            resultobj.SortByIndex();
            resultobj.TotalCount = myCount;

            return resultobj;

        }
        catch (Exception e)
        {
            Global.LogError(e);
        }

        return null;
    }

    /// <summary>
    /// Copies the selected items into another folder in one CopyItem call. The source keeps its
    /// items, so only Success is set and no count, page or index changes. A storage exception is
    /// reported as success.
    /// </summary>
    [WebMethod(true)]
    public ResultMultiple CopySelectedContacts(string destfolderpath, string[] idarr, int tableRowCount, int radGridPageSize, string folderenc, bool isInSearchMode, string param)
    {
        ResultMultiple resultobj = new ResultMultiple();

        try
        {
            
            bool success = false;

            string folderpath = WebMail_Page.GetContactFolderPath(folderenc, param);
            List<string> resultarr = new List<string>(idarr);

            TorlaNorUser obj = WebAdmin_Config.ConfigManager.GetUser(WebMail_Page.GetUserName(param));
            ITorlaNorFolder srcFolder = obj.GetFolder<TorlaNorContactBase>(folderpath);
            ITorlaNorFolder destFolder = obj.GetFolder<TorlaNorContactBase>(destfolderpath);

            try
            {
                success = srcFolder.CopyItem(resultarr, destFolder);
            }
            catch(StorageEngineApi.StorageEngineException e2)
            {
                // Will come in here when ITEM is missing.... only if > 1 session is updating the same folders
                success = true;

                Global.LogError(e2);
            }
          
            resultobj.Success = success;
        }
        catch (Exception e)
        {
            Global.LogError(e);
        }

        return resultobj;
    }

    /// <summary>
    /// Copies item by item from each item's own source folder into one destination. Each Result
    /// carries only Success, with no index and no count change, since no grid rows go away.
    /// </summary>
    [WebMethod(true)]
    public ResultMultipleDiffFolder CopySelectedContactsDiffFolder(string destfolderpath, string[] idarr, string[] folderencarr, int tableRowCount, int radGridPageSize, string param)
    {
        ResultMultipleDiffFolder resultobj = null;
        try
        {
            resultobj = new ResultMultipleDiffFolder(idarr.Length);

            TorlaNorUser obj = WebAdmin_Config.ConfigManager.GetUser(WebMail_Page.GetUserName(param));
            ITorlaNorFolder destFolder = obj.GetFolder<TorlaNorContactBase>(destfolderpath);

            for (int i = 0; i < idarr.Length; i++)
            {
                resultobj.Result[i] = new Result();

                try
                {
                    bool success = false;
                    string folderpath = WebMail_Page.GetContactFolderPath(folderencarr[i], param);
                    ITorlaNorFolder srcFolder = obj.GetFolder<TorlaNorContactBase>(folderpath);
                    try
                    {
                        success = srcFolder.CopyItem(idarr[i], destFolder);
                    }
                    catch (StorageEngineApi.StorageEngineException e2)
                    {
                        // Will come in here when ITEM is missing.... only if > 1 session is updating the same folders
                        success = true;

                        Global.LogError(e2);
                    }

                    resultobj.Result[i].Success = success;
                }
                catch (Exception e)
                {
                    Global.LogError(e);
                }
               
            }

            return resultobj;

        }
        catch (Exception e)
        {
            Global.LogError(e);
        }

        return null;
    }


}

/// <summary>
/// Holds one lookup entry: its text, the folder it came from, flags for personal and domain
/// distribution lists, and whether to show the folder. Only ToString combines these into the shown
/// text, which is also what sorting and filtering compare.
/// </summary>
public class ContactObject
{
    private bool isdistributionlist;
    private bool isdlabdistributionlist;
    private string nameemail;
    private string folderpath;
    /// <summary>
    /// Read by ToString only for list entries; plain entries ignore it.
    /// </summary>
    private bool showfolderpath;
    /// <summary>
    /// Creates a plain entry with no folder and no list flags, so ToString returns the text
    /// unchanged.
    /// </summary>
    public ContactObject(string em)
        : this(em, null, false, false)
    {

    }

    /// <summary>
    /// This four-argument form always leaves the domain-list flag false.
    /// </summary>
    public ContactObject(string em, string f, bool i, bool sf)
        : this(em, f, i, false, sf)
    {

    }

    public ContactObject(string em, string f, bool i, bool idlab, bool sf)
    {

        nameemail = em;
        folderpath = f;
        isdistributionlist = i;
        isdlabdistributionlist = idlab;
        showfolderpath = sf;
    }


    public string NameEmail
    {
        get
        {
            return nameemail;
        }
        set
        {
            nameemail = value;
        }
    }
    public string FolderPath
    {
        get
        {
            return folderpath;
        }
        set
        {
            folderpath = value;
        }
    }
    public bool IsDistributionList {
        get {
            return isdistributionlist;
        }
        set {
            isdistributionlist = value;
        }
    }
    public bool IsDLABDistributionList {
        get {
            return isdlabdistributionlist;
        }
        set {
            isdlabdistributionlist = value;
        }
    }
    public bool ShowFolderPath {
        get {
            return showfolderpath;
        }
        set {
            showfolderpath = value;
        }
    }
    public override string ToString()
    {
        if (isdistributionlist || isdlabdistributionlist) {
            if (this.showfolderpath) {
                if (isdistributionlist) {
                    return string.Format("{0} ({1}) <{2}>", nameemail, folderpath, "mail@distribution.list");
                }
                return string.Format("{0} ({1}) <{2}>", nameemail, folderpath, "mail@domain.distribution.list");
            }

            if (isdistributionlist) {
                return string.Format("{0} <{1}>", nameemail, "mail@distribution.list");
            }
            return string.Format("{0} <{1}>", nameemail, "mail@domain.distribution.list");
        }
        return nameemail;
    }
}
