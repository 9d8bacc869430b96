/*
 * Code-behind for a page that lists message rules. It reads the rules through a FilterReader built
 * from three web config paths, binds them to lst1, and uses the immain/ttmain panel for hints.
 * Page_Load reads the rules only on the first load. Later Ajax requests "ReloadList" and "Refresh"
 * go through ReloadData, which remembers the selected rule by name, rereads the rules and selects
 * that rule again. lst1SelectedItem is a plain instance field, so it starts at 0 for each new page
 * instance.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using Telerik.Web.UI;
using MessageRules;
using System.Resources;

public partial class WebMail_Setting_MsgRule : Page
{
	protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
	{
		// Delete and Edit buttons appear only while an item index is set; -1 hides them.
		lst1.ButtonSettings.ShowDelete = lst1SelectedItem >= 0;
		lst1.ButtonSettings.ShowEdit = lst1SelectedItem >= 0;

		// The hint panel is cleared unless sinfo1 is handling an info request for a selected item.
		if ((!sinfo1.IsRequestInfo) || (lst1SelectedItem < 0))
		{
			sinfo1.ShowInfo();
		}

		switch (e.Argument)
		{
			// These arguments only reset the changed flag and do not reread the rules.
			case "Save":
			case "Add":
			case "Edit":
				{
					changed = false;
					break;
				}
			case "ReloadList":
				{
					ReloadData();
					break;
				}
			// Behaves the same as "ReloadList".
			case "Refresh":
				{
					ReloadData();
					break;
				}
		}
		
	}
	
	/// <summary>
	/// Wraps every message key passed to RetrieveMsg on this page.
	/// </summary>
	protected const string TestMarker = "[TestMarker]" + "";
	private int lst1SelectedItem;

	protected void Page_Load(object sender, EventArgs e)
	{
        if (!IsPostBack)
        {
                immain.Visible = false;
                lst1.ButtonSettings.ShowDelete = false;
                lst1.ButtonSettings.ShowEdit = false;
                ReadFilters();
        }
        
        ShowInfo();
	}
    
    private List<RuleData> _filters = null;
    private void ReadFilters()
    {
        string confsettingspath = null;

        // Each of the three settings must be non-empty, or loading stops with an exception.
        confsettingspath = WebControlFunc.GetWebConfigSettings(WebConfigSettings.SettingHelpPath);
        if (confsettingspath.Length == 0)
        {
            throw new Exception(RetrieveMsg(TestMarker + "WebConfig Settings Missing" + TestMarker));
        }
        string confsettingconfigpath = null;

        confsettingconfigpath = WebControlFunc.GetWebConfigSettings(WebConfigSettings.SettingConfigPath);
        if (confsettingconfigpath.Length == 0)
        {
            throw new Exception(RetrieveMsg(TestMarker + "WebConfig Settings Missing" + TestMarker));
        }
        string confsettingsavemsgpath = null;

        confsettingsavemsgpath = WebControlFunc.GetWebConfigSettings(WebConfigSettings.SettingSavedMessagesPath);
        if (confsettingsavemsgpath.Length == 0)
        {
            throw new Exception(RetrieveMsg(TestMarker + "WebConfig Settings Missing" + TestMarker));
        }
        //get information in
        Config myconfig = default(Config);

        //Pass info to reader
        myconfig = new Config(confsettingconfigpath, confsettingsavemsgpath, confsettingspath);
        lblerror.Text = "";
        FilterReader fr = default(FilterReader);

        fr = new FilterReader(myconfig);
        string filtererrors = null;
        // The reader fills _filters through the ref argument and returns error text, which is
        // shown in lblerror.
        filtererrors = fr.ReadFilters(ref _filters);
        
        lblerror.Text = filtererrors;

        lst1.DataSource = _filters;
        lst1.DataBind();

        // The relink flag selects the newest, last row once. With 3 rules bound to 3 items, the
        // count test passes and index 2 is selected. The flag is then cleared so it does not fire
        // on later reads.
        if (Convert.ToBoolean(ViewState["relink"]))
        {
            if (!(_filters.Count < lst1.Items.Count))
            {
                //new row was created
                ShowSelected(lst1.Items.Count - 1);
            }
            ViewState["relink"] = false;
        }

        // While no hint is showing, the first rule's info is shown by default.
        if (immain.Visible == false && lst1.Items.Count > 0)
        {
            lst1_ShowInfo(0);
        }
        
        // When ReloadData calls this method, lst1SelectedItem is -1 here, so the selection is
        // cleared until ReloadData selects a rule again.
        lst1.SelectedIndex = lst1SelectedItem;
        lblcount.Text = RetrieveMsg(TestMarker + "Rules: " + lst1.Items.Count + TestMarker);

        // A pending-save hint has priority over the empty-list hint. If neither applies, the panel
        // is hidden.
        if (lstrules.ButtonSettings.ShowInsertButton && lstrules.Items.Count > 0)
        {
            ShowInfo("<b>Information: </b><br/> Please remember to Save your Rules, once you have completed your changes.", "info");
        }
        else if (lst1.Items.Count == 0)
        {
            ShowInfo("<b>Information: </b><br/> Please click on add new, to create a new rule.", "info");
        }
        else
        {
            ShowInfo();
        }
    }
    protected void RadWindowManager1_ClientShow(object sender, Telerik.Web.UI.WindowEventArgs e)
    {
        PreviewWindow_Init();
        e.Cancel = false;
    }

	protected void PreviewWindow_Init()
	{
		// The rule editor opens inside the page in a 470x500 dialog that is not shown on load.
		RuleDialog.NavigateUrl = this.CreateRedirectUri("msgrule.edit.aspx", "ExecutionForm=INPAGE");
		RuleDialog.Width = Unit.Pixel(470);
		RuleDialog.Height = Unit.Pixel(500);
		RuleDialog.VisibleOnPageLoad = false;
	}
	protected void lst1_Reordering(object sender, RadListBoxReorderingEventArgs e)
	{
		ShowSelected(e.NewIndex);
	}
	protected void lst1_SelectedIndexChanged(object sender, RadListBoxEventArgs e)
	{
		ShowInfo();
		lst1SelectedItem = lst1.SelectedIndex;
		if (immain.Visible == false)
		{
			lst1_ShowInfo(lst1SelectedItem);
		}
		else
		{
			lst1_HideInfo();
		}
	}

	/// <summary>
	/// Marks index as selected and turns on the Edit and Delete buttons. The index is not checked
	/// against the list bounds.
	/// </summary>
	protected void ShowSelected(int index)
	{

		lst1.ButtonSettings.ShowDelete = true;
		lst1.ButtonSettings.ShowEdit = true;
		lst1SelectedItem = index;
		if (immain.Visible == false)
		{
			lst1_ShowInfo(index);
		}

        if (lstrules.Items.Count > 0)
        {
            changed = true;
        }

    }
	private void lst1_ShowInfo(int index)
	{
		// index must be valid for _filters, because it is used directly to read the rule name.
		sinfo1.Params = new WebMail_Control_SettingInfo.RequestInfo("lst1", _filters[index].RuleName, 1, "IsEnabled");
		lst1.SelectedIndex = index;
	}
	private void lst1_HideInfo()
	{
		sinfo1.Params = new WebMail_Control_SettingInfo.RequestInfo();
	}
	private void ShowInfo(string txt, string imagekind)
	{

		lblheader1.Text = RetrieveMsg(TestMarker + "General_lblSvrEnabled" + TestMarker);
		lblheader2.Text = RetrieveMsg(TestMarker + "General_lblSvrRules" + TestMarker);

		immain.Visible = true;
		// Any other kind leaves the panel's previous skin in place.
		switch (imagekind)
		{
			case ("info"):
				{
					immain.SkinID = "Info";
					break;
				}
			case ("warning"):
				{
					immain.SkinID = "Warning";
					break;
				}
			case ("error"):
				{
					immain.SkinID = "Error";
					break;
				}
		}
		
		ttmain.Content = txt;
	}
	private void ShowInfo()
	{
		immain.Visible = false;
        
		lblheader1.Text = "";
        lblheader2.Text = "";
	}

	/// <summary>
	/// Restores the selection by rule name rather than by position. If "Spam" was at index 2 and is
	/// at index 0 after the reread, index 0 is selected. If it no longer exists, the selection
	/// stays at -1.
	/// </summary>
	private void ReloadData()
	{
        string oldselected = null;
        if (_filters != null && lst1SelectedItem >= 0 && lst1SelectedItem < _filters.Count)
        {
            oldselected = _filters[lst1SelectedItem].RuleName;
        }
        else
        {
            oldselected = "";
        }
        // Reset before ReadFilters so that the selection assignment inside ReadFilters clears the
        // old index.
        lst1SelectedItem = -1;
		ReadFilters();
        //reselect item
        int i = 0;
        i = 0;
        lst1SelectedItem = -1;
        for (i = 0; i <= _filters.Count - 1; i++)
        {
            if (_filters[i].RuleName == oldselected)
            {
                lst1SelectedItem = i;
                break;
            }
        }
        lst1.SelectedIndex = lst1SelectedItem;
        changed = false;
	}
	protected void Page_PreRender(object sender, EventArgs e)
	{
        // The headers are bolded whenever the right-to-left session entry exists, whatever its
        // value.
        if (Session["WebMail_ControlLanguageSettings_Right2Left"] != null)
        {
            lblheader1.Font.Bold = true;
            lblheader1.CssClass = "normal-text";
            lblheader2.Font.Bold = true;
            lblheader2.CssClass = "normal-text";
        }
	}
}
