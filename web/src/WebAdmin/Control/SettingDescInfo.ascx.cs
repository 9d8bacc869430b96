/*
 * Shows a setting's description text in a Telerik text box; the page sets it by calling
 * SetDescription.
 */
using System;

using TaldaTec.TorlaNor.Config;


public class WebAdmin_Control_SettingDescInfo : System.Web.UI.UserControl {

    protected Telerik.Web.UI.RadTextBox txt;

    protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; } }
    protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)this.Context.ApplicationInstance; } }


    protected void Page_Load(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Generic so a setting field of any value type can be passed; only its Description is read.
    /// </summary>
    public void SetDescription<T>(TorlaNorSettingField<T> s)
    {
        this.txt.Text = s.Description;
    }
}
