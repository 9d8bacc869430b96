using System;
using System.Collections.Generic;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

/// <summary>
/// ~/WebAdmin/Domain/InsertDistList.aspx: adds a distribution list to a folder of a domain address
/// book (?domain, ?fp). The markup's only code-behind in the first commit belongs to another program;
/// the dialog has EditDistList's markup and member grid, and saves a new list as EditDistList saves the
/// list it replaces (WebMail's InsertDistList does the same for a user's folder).
/// </summary>
public class WebAdmin_Domain_InsertDistList : WebAdmin_Domain_EditDistList
{
    protected new void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    protected new void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (e.Argument == "Save")
            SaveData();
        else
            base.RadAjaxManager1_AjaxRequest(sender, e);
    }

    void SaveData()
    {
        // Only the "gu" group, which holds the list name, decides whether saving goes ahead.
        Validate("gu");
        if (!IsValid)
            return;

        try
        {
            TorlaNorDomainXML obj = WebAdmin_DomainXML.GetDomain(Convert.ToString(ViewState["domain"]));
            if (obj == null)
                throw new Exception(Resources.Translation.ExceptionDomainNotFound);
            ITorlaNorFolder objFolder = obj.GetFolder<TorlaNorContactBase>(Convert.ToString(ViewState["folder"]));
            if (objFolder == null)
                throw new Exception(String.Format(Resources.Translation.ExceptionFolderUnableToGet, ViewState["folder"]));

            List<WebMail_ContactObjectList> members = (Session["DomainDistMembers"] == null) ? new List<WebMail_ContactObjectList>() : Session["DomainDistMembers"] as List<WebMail_ContactObjectList>;
            TorlaNorDistList dist = WebMail_DistList.AddDistributionList(txtname.Text.Trim(), members, obj, objFolder);
            string itemid = (dist == null) ? null : objFolder.AddItem(dist);
            if (String.IsNullOrEmpty(itemid))
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDistAddFailed + "');");
                return;
            }
            WebMail_DistList.AssociateMembers(dist, itemid, objFolder);
            WebAdmin_AddressBook.AddDistributionListToLDAP(objFolder, obj, dist);
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
}
