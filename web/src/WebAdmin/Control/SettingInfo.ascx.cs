using System;

using TaldaTec.TorlaNor.Config;


/// <summary>
/// Toolbar for one setting. Every property reads or writes a button by its fixed index (0 inherit,
/// 1 lock, 2 visible, 3 apply, 4 default, 6 default-locked), so reordering the toolbar items breaks
/// them all.
/// </summary>
public partial class WebAdmin_Control_SettingInfo : System.Web.UI.UserControl {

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

    protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; } }
    protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)this.Context.ApplicationInstance; } }


    protected void Page_Load(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Brings the stored lock state of the setting in line with the Locked toolbar button, acting
    /// as the signed-in user.
    /// </summary>
    /// <summary>
    /// Shows a setting: its override, lock and visible state on the toolbar, its description, where
    /// it inherits from and who locked it at which level.
    /// </summary>
    public void SetSetting<T>(TorlaNorSettingField<T> s)
    {
        this.OverridingOrInheriting = s.OverridingOrInheriting;
        this.Locked = s.Locked;
        this.visible = s.Visible;
        this.txt.Text = s.Description;
        this.lblinheritfrom.Text = s.InheritFrom == null ? null : s.InheritFrom.ToString();
        this.inheritinfo.Visible = !s.OverridingOrInheriting && s.InheritFrom != null;
        this.lbllockedby.Text = s.LockedBy;
        this.lblaccesslevel.Text = s.Locked ? WebAdmin_Utility.GetAccessName(s.LockedAccessLevel.ToString()) : null;
        this.lockinfo.Visible = s.Locked;
    }

    public void DoLocking<T>(TorlaNorSettingField<T> s)
    {
        if (s.Locked == false && this.Locked == true)
        {
            // Lock only when the stored setting is unlocked but the toolbar's lock button is
            // checked; a refused lock surfaces as an exception, not a return value.
            if (!WebAdmin_Utility.Lock<T>(s, Page.User.Identity))
                throw new Exception(Resources.Translation.ExceptionLockUnableSettings);
        }
        // The reverse case unlocks; when stored state and toolbar already agree, neither branch
        // runs and no call is made.
        if (s.Locked == true && this.Locked == false)
        {
            if (!WebAdmin_Utility.Unlock<T>(s, Page.User.Identity))
                throw new Exception(Resources.Translation.ExceptionLockUnableSettings);
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="WebAdmin_Control_SettingInfo"/> is over riding or inheriting.
    /// </summary>
    /// <value><c>true</c> if over riding or inheriting; otherwise, <c>false</c>.</value>
    public bool OverridingOrInheriting
    {
        // The "as" cast yields null if item 0 is not a RadToolBarButton, so this throws rather
        // than returning false.
        get { return (stool1.Items[0] as Telerik.Web.UI.RadToolBarButton).Checked; }
        set { (stool1.Items[0] as Telerik.Web.UI.RadToolBarButton).Checked = value; }
    }
    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="WebAdmin_Control_SettingInfo"/> is locked.
    /// </summary>
    /// <value><c>true</c> if locked; otherwise, <c>false</c>.</value>
    public bool Locked
    {
        get { return (stool1.Items[1] as Telerik.Web.UI.RadToolBarButton).Checked; }
        set { (stool1.Items[1] as Telerik.Web.UI.RadToolBarButton).Checked = value; }
    }
    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="WebAdmin_Control_SettingInfo"/> is visible.
    /// </summary>
    /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
    public bool visible
    {
        get { return (stool1.Items[2] as Telerik.Web.UI.RadToolBarButton).Checked; }
        set { (stool1.Items[2] as Telerik.Web.UI.RadToolBarButton).Checked = value; }
    }
    /// <summary>
    /// Sets a value indicating whether [enable inheriting].
    /// </summary>
    /// <value><c>true</c> if [enable inheriting]; otherwise, <c>false</c>.</value>
    public bool EnableInheriting { set { (stool1.Items[0] as Telerik.Web.UI.RadToolBarButton).Enabled = value; } }
    /// <summary>
    /// Sets a value indicating whether [enable lock].
    /// </summary>
    /// <value><c>true</c> if [enable lock]; otherwise, <c>false</c>.</value>
    public bool EnableLock { set { (stool1.Items[1] as Telerik.Web.UI.RadToolBarButton).Enabled = value; } }
    /// <summary>
    /// Sets a value indicating whether [enable visible].
    /// </summary>
    /// <value><c>true</c> if [enable visible]; otherwise, <c>false</c>.</value>
    public bool EnableVisible { set { (stool1.Items[2] as Telerik.Web.UI.RadToolBarButton).Enabled = value; } }
    /// <summary>
    /// Sets a value indicating whether [enable apply].
    /// </summary>
    /// <value><c>true</c> if [enable apply]; otherwise, <c>false</c>.</value>
    public bool EnableApply { set { (stool1.Items[3] as Telerik.Web.UI.RadToolBarButton).Enabled = value; } }
    /// <summary>
    /// Only enables or disables the set-to-default button; its checked state is DefaultChecked.
    /// </summary>
    public bool EnableSetToDefault { set { (stool1.Items[4] as Telerik.Web.UI.RadToolBarButton).Enabled = value; } }

    /// <summary>
    /// Sets the tool bar tooltip.
    /// </summary>
    /// <value>The tool bar tooltip.</value>
    public string ToolBarTooltip { set { (stool1.Items[3] as Telerik.Web.UI.RadToolBarButton).ToolTip = value; } }
    /// <summary>
    /// Gets or sets a value indicating whether [apply checked].
    /// </summary>
    /// <value><c>true</c> if [apply checked]; otherwise, <c>false</c>.</value>
    public bool ApplyChecked
    {
        get { return (stool1.Items[3] as Telerik.Web.UI.RadToolBarButton).Checked; }
        set { (stool1.Items[3] as Telerik.Web.UI.RadToolBarButton).Checked = value; }
    }
    public bool DefaultChecked
    {
        get { return (stool1.Items[4] as Telerik.Web.UI.RadToolBarButton).Checked; }
        set { (stool1.Items[4] as Telerik.Web.UI.RadToolBarButton).Checked = value; }
    }
    /// <summary>
    /// Gets or sets the width.
    /// </summary>
    /// <value>The width.</value>
    public string Width
    {
        // Kept in view state, so the value survives postbacks; it is null until first set.
        set { ViewState["Width"]=value; }
        get { return ViewState["Width"] as string; }
    }
    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="WebAdmin_Control_SettingInfo"/> is enabled.
    /// </summary>
    /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
    public bool Enabled
    {
        // True when any of the five buttons is enabled, so after setting false for all this reads
        // false, but enabling one button makes it true again.
        get { return (stool1.Items[0] as Telerik.Web.UI.RadToolBarButton).Enabled || (stool1.Items[1] as Telerik.Web.UI.RadToolBarButton).Enabled || (stool1.Items[2] as Telerik.Web.UI.RadToolBarButton).Enabled || (stool1.Items[3] as Telerik.Web.UI.RadToolBarButton).Enabled || (stool1.Items[4] as Telerik.Web.UI.RadToolBarButton).Enabled; }
        set
        {
            (stool1.Items[0] as Telerik.Web.UI.RadToolBarButton).Enabled = value;
            (stool1.Items[1] as Telerik.Web.UI.RadToolBarButton).Enabled = value;
            (stool1.Items[2] as Telerik.Web.UI.RadToolBarButton).Enabled = value;
            (stool1.Items[3] as Telerik.Web.UI.RadToolBarButton).Enabled = value;
            (stool1.Items[4] as Telerik.Web.UI.RadToolBarButton).Enabled = value;
        }
    }
    /// <summary>
    /// Client-side id of the toolbar, for use from script.
    /// </summary>
    public string ToolbarID { get { return stool1.ClientID; } }

    public bool DefaultIsLocked
    {
        // Index 6, not 5; this property never touches item 5.
        get { return (stool1.Items[6] as Telerik.Web.UI.RadToolBarButton).Checked; }
        set { (stool1.Items[6] as Telerik.Web.UI.RadToolBarButton).Checked = value; } 
    }
}
