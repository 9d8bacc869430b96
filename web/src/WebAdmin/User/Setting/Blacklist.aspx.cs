using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Caching;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using Resources;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_User_Setting_Blacklist : CommonPage
{
    private bool isGrouping;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            string accName = Request.QueryString["accName"];
            ViewState["domain"] = domain;
            ViewState["accountName"] = accName;
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
            {
                Response.Redirect("~/Logout.aspx", true);
            }
            //Translate grid columns
            TransalationTool.Transalate_Grid(this.RadGrid1, this.GetCurrentCulture());

            SetData();
        }
    }

    private void SetData()
    {
        //Clear the whitelist string list from session
        Session["UserBlacklist"] = null;
        if (ViewState["domain"] == null || ViewState["accountName"] == null)
        {
            this.RadGrid1.DataSource  = new List<WebAdmin_StringWrapper>();
            return;
        }
        TorlaNorUser user = WebAdmin_Users.GetUser(ViewState["domain"].ToString(), ViewState["accountName"].ToString());
        if (user == null)
        {
            this.RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }
        TorlaNorSettingFieldStringList sfield = user.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist User");
        this.sinfo1.SetSetting<List<string>>(sfield);
        this.sinfo1.EnableInheriting = false;
        this.sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(sfield, Page.User.Identity.Name);

        this.RadGrid1.Enabled = !sfield.Locked;
        this.chklocked.Value = (sfield.Locked ? "locked" : null);
        List<string> tlist = new List<string>(sfield.EffectiveValue);
        //Save string list into session
        Session["UserBlacklist"] = tlist;
        this.RadGrid1.Rebind();
    }


    #region Grid Control
    //Handles the RadGrid1 NeedDataSource event
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (Session["UserBlacklist"] == null)
        {
            this.RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }
        List<string> tlist = Session["UserBlacklist"] as List<string>;

        int count = tlist.Count;
        int index = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;
        int leftCount = count - index * pageSize;
        int pageCount = leftCount / pageSize;
        int currentPageCount = pageCount > 0 ? pageSize : leftCount;
        if (ShouldApplySortFilterOrGroup())
        {
            List<WebAdmin_StringWrapper> binddList = new List<WebAdmin_StringWrapper>(count);
            for (int i = 0; i < tlist.Count; i++)
            {
                binddList.Add(new WebAdmin_StringWrapper(tlist[i]));
            }
            RadGrid1.VirtualItemCount = count;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = binddList;
        }
        else
        {
            List<WebAdmin_StringWrapper> binddList = new List<WebAdmin_StringWrapper>(currentPageCount);
            for (int i = 0, j = index * pageSize; i < currentPageCount; i++, j++)
            {
                binddList.Add(new WebAdmin_StringWrapper(tlist[j]));
            }
            RadGrid1.VirtualItemCount = count;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = binddList;
        }
    }

    //Handles the RadGrid1 DataBound event
    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        if (RadGrid1.Items.Count < 1)
        {
            if (RadGrid1.SelectedIndexes.Count > 0)
            {
                RadGrid1.SelectedIndexes.Clear();
            }
        }
        else
        {
            if (RadGrid1.SelectedIndexes.Count < 1)
            {
                RadGrid1.SelectedIndexes.Add(0);
            }
        }
    }

    //Handles the RadGrid1 GroupsChanging event
    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping = true;
        if (e.Action == GridGroupsChangingAction.Ungroup
            && RadGrid1.CurrentPageIndex > 0)
        {
            isGrouping = false;
        }
    }

    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != ""
                || RadGrid1.MasterTableView.GroupByExpressions.Count > 0
                || isGrouping
                || RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }
    #endregion

    #region AJAX AREA
    protected void RadAjaxManager1_AjaxRequest(Object sender, AjaxRequestEventArgs e)
    {
        if (String.IsNullOrEmpty(e.Argument)) { return; }

        if (e.Argument == "Delete")
        {
            DeleteData();
            return;
        }
        if (e.Argument == "RebindAndNavigate")
        {
            // The insert dialog added the entry to the session list: a full page moves on to show it.
            if (RadGrid1.Items.Count == RadGrid1.PageSize)
            {
                RadGrid1.MasterTableView.CurrentPageIndex++;
            }
            RadGrid1.Rebind();
            return;
        }

        TorlaNorDomainXML dm = GetDomain(ViewState["domain"]);
        if (dm == null) { return; }

        if (e.Argument == "SaveCurrent1")
        {
            SaveBlacklist(dm);
            if (this.currStatus.Checked)
            {
                this.currStatus.Checked = false;
                this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(this.currErr.Text) + "\");");
            }
        }
        if (e.Argument == "SaveCurrent2")
        {
            SaveBlacklist(dm);
            return;
        }

        SetData();
    }
    private void DeleteData()
    {
        if (Session["UserBlacklist"] == null) { return; }
        //Iterate the selected row's indexes
        int deletingCount = 0;
        List<string> tlist = Session["UserBlacklist"] as List<string>;
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem gridRow = RadGrid1.SelectedItems[i];

            bool result = tlist.Remove(gridRow.OwnerTableView.DataKeyValues[gridRow.ItemIndex]["StringValue"].ToString());
            if (result)
            {
                deletingCount++;
            }
        }
        if (deletingCount > 0)
        {
            //When the all rows in the current page are deleted, then refresh the data to get the grid the rows and set change the current page index
            if (deletingCount == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex - 1;
                }
                else
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
                }
            }
            Session["UserBlacklist"] = tlist;
            RadGrid1.Rebind();
        }
    }
    private void SaveBlacklist(TorlaNorDomainXML obj)
    {
        if (ViewState["accountName"] == null)
        {
            this.currStatus.Checked = false;
            this.currErr.Text = Translation.ExceptionUserNotFound;
            return;
        }
        if (obj == null)
        {
            this.currStatus.Checked = false;
            this.currErr.Text = Translation.ExceptionDomainNotFound;
            return;
        }
        TorlaNorUser user = obj.GetUser(ViewState["accountName"].ToString());
        if (user == null)
        {
            this.currStatus.Checked = false;
            this.currErr.Text = Translation.ExceptionUserNotFound;
            return;
        }

        TorlaNorSettingFieldStringList sfield = user.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist User");
        List<string> tmp = new List<string>(sfield.EffectiveValue.Count);
        var locked = sfield.Locked;
        var visible = sfield.Visible;
        var lockedby = sfield.LockedBy;
        try
        {
            tmp.AddRange(sfield.EffectiveValue);
            ChangeSetting(sfield, this.sinfo1);

            bool result = user.Settings.SaveBlacklist();
            if (result)
            {
                this.currStatus.Checked = true;
                this.currErr.Text = null;
                return;
            }
            else
            {
                throw new Exception(Translation.ExceptionFileOperation);
            }
        }
        catch (Exception exception)
        {
            RestoreSetting(sfield, locked, visible, lockedby, tmp);
            this.currStatus.Checked = false;
            this.currErr.Text = exception.Message;
        }
        finally
        {
            tmp.Clear();
        }
    }
    #endregion

    #region Helper Methods

    private TorlaNorDomainXML GetDomain(object vstate)
    {
        if (vstate == null)
        {
            this.RadAjaxManager1.ResponseScripts.Add("ShowError('" + Translation.ExceptionDomainNotFound + "');");
            return null;
        }
        TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(vstate.ToString());
        if (domain == null)
        {
            this.RadAjaxManager1.ResponseScripts.Add("ShowError('" + Translation.ExceptionDomainNotFound + "');");
            return null;
        }
        return domain;
    }
    private void ChangeSetting(TorlaNorSettingFieldStringList s, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            //change unlocking
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new List<string>());
                }
                else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting && Session["UserBlacklist"] != null)
                    {
                        List<string> tlist = Session["UserBlacklist"] as List<string>;
                        s.SettingValue = tlist;
                    }
                }
            }

            //Change locking
            sinfo.DoLocking<List<string>>(s);

            //change locking
            if (!(s.Locked))
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new List<string>());
                }
                else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting && Session["UserBlacklist"] != null)
                    {
                        List<string> tlist = Session["UserBlacklist"] as List<string>;
                        s.SettingValue = tlist;
                    }
                }
            }
        }
        catch(Exception exc)
        {
            throw exc;
        }
    }
    private void RestoreSetting(TorlaNorSettingFieldStringList s, bool locked, bool visible, string lockedby, List<string> tmp)
    {
        try
        {
            string uname = Page.User.Identity.Name;
            //Restore Unlock
            if (locked)
            {
                if (!(s.Locked))
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                    WebAdmin_Utility.Lock(s, lockedby);
                }
            }
            //Restore Lock
            if (!(locked))
            {
                if (s.Locked)
                {
                    WebAdmin_Utility.Unlock(s, uname);
                    if (!(s.Locked))
                    {
                        s.Visible = visible;
                        s.SettingValue = tmp;
                    }
                }
            }
            //Restore Normal
            if ((!locked) && (!s.Locked))
            {
                s.Visible = visible;
                s.SettingValue = tmp;
            }
        }
        catch
        {

        }
    }
    #endregion
}
