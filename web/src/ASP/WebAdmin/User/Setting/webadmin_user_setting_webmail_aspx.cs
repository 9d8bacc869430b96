/*
 * Builds the page object for a webmail settings page whose title is a localized server-settings
 * label. The constructor fixes the page's app-relative path and, on the first instance only, fills
 * static fields with the string resource and the watched file list that later instances reuse.
 * Builder methods create the title control and a Telerik script block, each drawing its content
 * through a render delegate.
 */
namespace ASP {
    using System.Configuration;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    public partial class webadmin_user_setting_webmail_aspx : global::WebAdmin_User_Setting_Webmail, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so the one-time setup below is shared by every instance of this page rather than
        /// repeated per request.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        private static object @__fileDependencies;
        
        public webadmin_user_setting_webmail_aspx() {
            this.AppRelativeVirtualPath = "~/WebAdmin/User/Setting/Webmail.aspx";
            if ((@__initialized == false)) {
                @__stringResource = this.ReadStringResource();
                // The four paths are the page markup, its code file, and the SettingInfo user
                // control with its code file.
                string[] dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/User/Setting/Webmail.aspx";
                dependencies[1] = "~/WebAdmin/User/Setting/Webmail.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                @__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                @__initialized = true;
            }
        }
        
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            // The title has no child controls; its text comes only from the delegate.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // The text is looked up at render time from the Translation global resources, so it
            // follows the request's UI culture.
            @__w.Write(this.GetGlobalResourceObject("Translation", "WebMailPgLblSvrSetting"));
        }
        
        private global::Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            global::Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptBlock();
            // Storing the block in the RadScriptBlock1 field lets page code reach it directly.
            RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }
    }
}
