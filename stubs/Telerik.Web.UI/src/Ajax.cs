// Stand-in for the outside library Telerik.Web.UI: AJAX manager, script/style managers and page helpers.
// An AJAX request from the client (ajaxRequest(arg)) is a postback to the manager, which raises AjaxRequest;
// ResponseScripts are run by the browser once the page returned by that request has loaded.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class AjaxRequestEventArgs : EventArgs
    {
        public AjaxRequestEventArgs(string argument) { Argument = argument; }
        public string Argument { get; private set; }
    }

    public class AjaxUpdatedControl
    {
        public AjaxUpdatedControl() { }
        public AjaxUpdatedControl(string controlID) { ControlID = controlID; }
        public AjaxUpdatedControl(string controlID, string loadingPanelID) { ControlID = controlID; LoadingPanelID = loadingPanelID; }
        public string ControlID { get; set; }
        public string LoadingPanelID { get; set; }
    }

    public class AjaxUpdatedControlsCollection : Collection<AjaxUpdatedControl> { }

    public class AjaxSetting
    {
        public AjaxSetting() { }
        public AjaxSetting(string ajaxControlID) { AjaxControlID = ajaxControlID; }
        public string AjaxControlID { get; set; }
        public AjaxUpdatedControlsCollection UpdatedControls { get; } = new AjaxUpdatedControlsCollection();
    }

    public class AjaxSettingsCollection : Collection<AjaxSetting> { }

    public class AjaxClientEvents
    {
        public string OnRequestStart { get; set; }
        public string OnResponseEnd { get; set; }
    }

    public class RadAjaxControl : RadWebControl, IPostBackEventHandler
    {
        public delegate void AjaxRequestDelegate(object sender, AjaxRequestEventArgs e);

        public event AjaxRequestDelegate AjaxRequest;
        public AjaxSettingsCollection AjaxSettings { get; } = new AjaxSettingsCollection();
        public AjaxClientEvents ClientEvents { get; } = new AjaxClientEvents();
        public UpdatePanelRenderMode UpdatePanelsRenderMode { get; set; }
        public bool EnablePageHeadUpdate { get; set; }

        /// <summary>Scripts the browser runs when the response of this request has loaded.</summary>
        public List<string> ResponseScripts { get; } = new List<string>();

        public void Redirect(string url) { Page.Response.Redirect(url, false); Context.ApplicationInstance.CompleteRequest(); }

        protected virtual void OnAjaxRequest(AjaxRequestEventArgs e) { AjaxRequest?.Invoke(this, e); }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument) { OnAjaxRequest(new AjaxRequestEventArgs(eventArgument)); }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.ClientScript.GetPostBackEventReference(this, "");
            ClientScript.Create(this, "AjaxManager", ClientScript.Props("onRequestStart", ClientEvents.OnRequestStart, "onResponseEnd", ClientEvents.OnResponseEnd));
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            writer.RenderEndTag();
            if (ResponseScripts.Count == 0) return;
            writer.Write("<script type=\"text/javascript\">\n//<![CDATA[\nTelerik.onLoad(function(){\n");
            foreach (var s in ResponseScripts) writer.Write(s.Replace("</script", "<\\/script") + "\n");
            writer.Write("});\n//]]>\n</script>");
        }
    }

    public class RadAjaxManager : RadAjaxControl { }

    public enum AjaxLoadingPanelBackgroundPosition { None, Center, Top, Bottom, Left, Right, TopLeft, TopRight, BottomLeft, BottomRight }

    /// <summary>The loading panel: its content is shown while a request is under way (here the whole page reloads).</summary>
    [ParseChildren(false), PersistChildren(true)]
    public class RadAjaxLoadingPanel : RadWebControl
    {
        public bool EnableSkinTransparency { get; set; }
        public AjaxLoadingPanelBackgroundPosition BackgroundPosition { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderChildren(writer);
            writer.RenderEndTag();
        }
    }

    /// <summary>The page's script manager (ASP.NET AJAX), which also loads the client objects' script.</summary>
    public class RadScriptManager : ScriptManager
    {
        public List<string> ResponseScripts { get; } = new List<string>();

        protected override void OnPreRender(EventArgs e)
        {
            // Mono writes a script's "~/" path as it stands; ASP.NET resolves it.
            foreach (ScriptReference s in Scripts) if ((s.Path ?? "").StartsWith("~")) s.Path = ResolveUrl(s.Path);
            base.OnPreRender(e);
            ClientScript.Register(this);
            if (ResponseScripts.Count > 0)
                Page.ClientScript.RegisterStartupScript(typeof(RadScriptManager), "ResponseScripts",
                    "Telerik.onLoad(function(){\n" + string.Join("\n", ResponseScripts) + "\n});\n", true);
        }
    }

    /// <summary>Renders its content (scripts that write the ClientIDs of other controls).</summary>
    public class RadScriptBlock : Control { }

    /// <summary>Style sheets of the skins: the site's themes hold the styles, so nothing is rendered.</summary>
    public class RadStyleSheetManager : Control
    {
        protected override void Render(HtmlTextWriter writer) { }
    }

    /// <summary>Decorates the form elements through the skin; the site's styles do that here.</summary>
    public class RadFormDecorator : RadWebControl
    {
        public string DecoratedControls { get; set; }
        public string ControlsToSkip { get; set; }
        public bool EnableRoundedCorners { get; set; }
        public string DecorationZoneID { get; set; }
        protected override void Render(HtmlTextWriter writer) { }
    }

    /// <summary>Page adapter named by the site's browser file: page state is kept in a hidden field.</summary>
    public class RadHiddenFieldPageStateCompression : System.Web.UI.Adapters.PageAdapter
    {
        public override PageStatePersister GetStatePersister() { return new HiddenFieldPageStatePersister(Page); }
    }
}
