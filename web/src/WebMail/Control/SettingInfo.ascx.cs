/*
 * Wraps a toolbar and a text box so a page can show one configuration setting and read back how
 * the user set it. The first toolbar item's checked state holds the override-or-inherit flag and
 * the second holds the default flag; both are reached by position, so the toolbar's item order
 * must not change. SetSetting copies a setting's flag and description into the controls. Width is
 * kept in view state, and the toolbar's client id is exposed for use in page script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;

public class WebMail_Control_SettingInfo : System.Web.UI.UserControl
{
    protected Telerik.Web.UI.RadToolBar stool1;
    protected Telerik.Web.UI.RadTextBox txt;
    protected System.Web.UI.WebControls.Image imooi;
    protected System.Web.UI.WebControls.Label txtooi;
    protected System.Web.UI.WebControls.Image imlock;
    protected System.Web.UI.WebControls.Image imglock;
    protected System.Web.UI.WebControls.Image imvisible;
    protected System.Web.UI.WebControls.Image imgvisible;
    protected System.Web.UI.WebControls.Label lblinheritfrom;
    protected System.Web.UI.HtmlControls.HtmlTable inheritinfo;
    protected System.Web.UI.WebControls.Label lbllockedby;
    protected System.Web.UI.WebControls.Label lblaccesslevel;
    protected System.Web.UI.HtmlControls.HtmlTable lockinfo;
    protected System.Web.UI.HtmlControls.HtmlGenericControl msg1;

    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        
    }

    /// <summary>
    /// Reads and writes the Checked state of the first toolbar item, which acts as the store for
    /// this flag.
    /// </summary>
    public bool OverridingOrInheriting
    {
        get
        {
            return (this.stool1.Items[0] as RadToolBarButton).Checked;
        }
        set
        {
            (this.stool1.Items[0] as RadToolBarButton).Checked = value;
        }
    }

    /// <summary>
    /// Write-only, and it enables or disables only the first item; the second item keeps its own
    /// enabled state.
    /// </summary>
    public bool EnableInheriting
    {
        set
        {
            (this.stool1.Items[0] as RadToolBarButton).Enabled = value;
        }
    }

    /// <summary>
    /// Shows a setting to the mail user: whether it is overridden here and its description.
    /// </summary>
    public void SetSetting<T>(TaldaTec.TorlaNor.Config.TorlaNorSettingField<T> s)
    {
        // Goes through OverridingOrInheriting, so only the first toolbar item changes;
        // DefaultChecked is left as it was.
        this.OverridingOrInheriting = s.OverridingOrInheriting;
        this.txt.Text = s.Description;
    }

    public bool DefaultChecked
    {
        get
        {
            return (this.stool1.Items[1] as RadToolBarButton).Checked;
        }
        set
        {
            (this.stool1.Items[1] as RadToolBarButton).Checked=value;
        }
    }

    /// <summary>
    /// Kept in view state so it survives postbacks; it returns null until it is set.
    /// </summary>
    public string Width
    {
        get
        {
            return (string)this.ViewState["Width"];
        }
        set
        {
            this.ViewState["Width"] = value;
        }
    }

    /// <summary>
    /// True if either item is enabled. For example, after EnableInheriting = false with the second
    /// item still enabled, this still returns true; the setter sets both items.
    /// </summary>
    public bool Enabled
    {
        get
        {
            return (this.stool1.Items[0] as RadToolBarButton).Enabled|| (this.stool1.Items[1] as RadToolBarButton).Enabled;
        }
        set
        {
            (this.stool1.Items[0] as RadToolBarButton).Enabled = value;
            (this.stool1.Items[1] as RadToolBarButton).Enabled = value;
        }
    }

    /// <summary>
    /// Returns the toolbar's client id as rendered in the page, for use by client script.
    /// </summary>
    public string ToolbarID
    {
        get
        {
            return this.stool1.ClientID;
        }
    }
}
