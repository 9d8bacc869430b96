/*
 * Builds the controls of a webmail settings form: combo boxes for folder sort column, sort
 * direction and mail-check frequency, radio lists for preview-pane position and new-mail alerts,
 * four checkboxes each with a label and a hidden input, info icons, caption spans and a
 * settings-info user control. Each builder creates one control, stores it in the matching page
 * field, applies the page's style sheet skin, sets its ID and client script hooks, and for list
 * controls passes the item collection to a helper that adds fixed items in display order. Captions
 * and item texts come from the Translation global resources, so they follow the request's UI
 * culture.
 */
#pragma warning disable 1591

using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Drawing;
using System;
using System.Drawing.Imaging;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using Telerik.Web.UI;
using System.Net.Mail;

namespace ASP {
    public partial class webadmin_setting_webmail_aspx {
        
        /// <summary>
        /// Creates the caption span for the folder sort-by setting. The span carries the formlabel
        /// class, and its text is not a child control: __Render__control32 writes it when the span
        /// renders, so the resource is looked up at render time rather than when the span is built.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control32() {

#line default
#line hidden
System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
@__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
// With a render delegate set, the span still writes its own tag and attributes, but the delegate
// supplies everything between them in place of child controls. Child controls added to this span
// would therefore not be rendered while the delegate is in place.
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control32));


#line 181 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)@__ctrl).SetAttribute("class", "formlabel");

#line default
#line hidden
// The span is returned unattached; placing it in the control tree is up to the caller.
return @__ctrl;
}
        
        /// <summary>
        /// Writes the sort-by caption inside the span. GetGlobalResourceObject resolves the key
        /// against the Translation resources for the current UI culture at the moment of rendering.
        /// The parameterContainer argument is not used; the delegate signature requires it.
        /// </summary>
        private void __Render__control32(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

#line 181 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
__w.Write(GetGlobalResourceObject("Translation","WebMailPgLblAutomaticallySortFolderBy"));

#line default
#line hidden
}
        
        /// <summary>
        /// Builds the first sort-column item, Priority. Its Value is a fixed English key that is
        /// the same in every culture, while its Text is the localized resource string.
        /// Convert.ToString with an object argument turns a missing resource (null) into an empty
        /// string instead of throwing, so a missing key yields an item with blank text but a valid
        /// Value.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBoxItem __BuildControl__control34() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBoxItem @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBoxItem();

#line 192 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// The skin is applied before Value and Text are set, so those explicit values take precedence over
// anything the style sheet skin would supply for a combo item.
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 192 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Priority";

#line default
#line hidden

#line 192 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation","GeneralLblSvrPriority"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden
// Returned to __BuildControl__control33, which adds it to the sort-by combo as the item at index
// 0.
return @__ctrl;
}
        
        /// <summary>
        /// Builds the Attachment sort item, following the same pattern as the Priority item: skin
        /// first, then the fixed key Attachment as Value and the localized GeneralLblSvrAttachment
        /// text. It ends up at index 1.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBoxItem __BuildControl__control35() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBoxItem @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBoxItem();

#line 193 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 193 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Attachment";

#line default
#line hidden

#line 193 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation","GeneralLblSvrAttachment"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Builds the Flag sort item: fixed Value Flag, text from GeneralLblSvrFlag, empty if that
        /// resource is missing. It ends up at index 2 of the sort-by list.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBoxItem __BuildControl__control36() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBoxItem @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBoxItem();

#line 194 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 194 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Flag";

#line default
#line hidden

#line 194 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation","GeneralLblSvrFlag"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Builds the From sort item: fixed Value From, localized text from GeneralLblSvrFrom.
        /// Index 3 in the sort-by list.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBoxItem __BuildControl__control37() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBoxItem @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBoxItem();

#line 195 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 195 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "From";

#line default
#line hidden

#line 195 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation","GeneralLblSvrFrom"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Builds the Subject sort item: fixed Value Subject, localized text from
        /// GeneralLblSvrSubject. Index 4 in the sort-by list.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBoxItem __BuildControl__control38() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBoxItem @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBoxItem();

#line 196 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 196 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Subject";

#line default
#line hidden

#line 196 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation","GeneralLblSvrSubject"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Builds the Received sort item: fixed Value Received, localized text from
        /// GeneralLblSvrReceived. Index 5 in the sort-by list.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBoxItem __BuildControl__control39() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBoxItem @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBoxItem();

#line 197 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 197 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Received";

#line default
#line hidden

#line 197 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation","GeneralLblSvrReceived"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Builds the Size sort item: fixed Value Size, localized text from GeneralLblSvrSize.
        /// Index 6 in the sort-by list.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBoxItem __BuildControl__control40() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBoxItem @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBoxItem();

#line 198 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 198 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Size";

#line default
#line hidden

#line 198 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation","GeneralLblSvrSize"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Builds the Sent sort item: fixed Value Sent, localized text from GeneralLblSvrSent.
        /// Index 7 in the sort-by list.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBoxItem __BuildControl__control41() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBoxItem @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBoxItem();

#line 199 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 199 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Sent";

#line default
#line hidden

#line 199 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation","GeneralLblSvrSent"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Builds the To sort item, the last of the nine: fixed Value To, localized text from
        /// GeneralLblSvrTo. Index 8 in the sort-by list.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBoxItem __BuildControl__control42() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBoxItem @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBoxItem();

#line 200 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 200 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "To";

#line default
#line hidden

#line 200 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation","GeneralLblSvrTo"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Fills the sort-by combo's item collection with nine items in a fixed order: Priority,
        /// Attachment, Flag, From, Subject, Received, Size, Sent, To. The order decides both
        /// display order and item index, so Priority is index 0 and To is index 8; inserting or
        /// moving an item shifts the index of every item after it, while the Value keys stay
        /// unchanged.
        /// </summary>
        private void __BuildControl__control33(global::Telerik.Web.UI.RadComboBoxItemCollection __ctrl) {

#line 190 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"

#line default
#line hidden

#line 190 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Each item is built and then added straight away, so if building a later item throws, the items
// already added stay in the collection.
global::Telerik.Web.UI.RadComboBoxItem __ctrl1 = this.__BuildControl__control34();

#line default
#line hidden
// Add appends at the end; the running count after each add equals the index the next item will
// get, here 1 after Priority.
__ctrl.Add(__ctrl1);

#line 191 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"

#line default
#line hidden

#line 191 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
global::Telerik.Web.UI.RadComboBoxItem __ctrl2 = this.__BuildControl__control35();

#line default
#line hidden
__ctrl.Add(__ctrl2);

#line 192 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"

#line default
#line hidden

#line 192 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
global::Telerik.Web.UI.RadComboBoxItem __ctrl3 = this.__BuildControl__control36();

#line default
#line hidden
__ctrl.Add(__ctrl3);

#line 193 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"

#line default
#line hidden

#line 193 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
global::Telerik.Web.UI.RadComboBoxItem __ctrl4 = this.__BuildControl__control37();

#line default
#line hidden
__ctrl.Add(__ctrl4);

#line 194 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"

#line default
#line hidden

#line 194 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
global::Telerik.Web.UI.RadComboBoxItem __ctrl5 = this.__BuildControl__control38();

#line default
#line hidden
__ctrl.Add(__ctrl5);

#line 195 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"

#line default
#line hidden

#line 195 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
global::Telerik.Web.UI.RadComboBoxItem __ctrl6 = this.__BuildControl__control39();

#line default
#line hidden
__ctrl.Add(__ctrl6);

#line 196 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"

#line default
#line hidden

#line 196 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
global::Telerik.Web.UI.RadComboBoxItem __ctrl7 = this.__BuildControl__control40();

#line default
#line hidden
__ctrl.Add(__ctrl7);

#line 197 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"

#line default
#line hidden

#line 197 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
global::Telerik.Web.UI.RadComboBoxItem __ctrl8 = this.__BuildControl__control41();

#line default
#line hidden
__ctrl.Add(__ctrl8);

#line 198 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"

#line default
#line hidden

#line 198 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
global::Telerik.Web.UI.RadComboBoxItem __ctrl9 = this.__BuildControl__control42();

#line default
#line hidden
// After this add the collection holds nine items, indices 0 through 8.
__ctrl.Add(__ctrl9);

#line default
#line hidden
}
        
        /// <summary>
        /// Creates the folder sort-by combo box. It is stored in DropDownSortFolder before any
        /// property is set, so the page field refers to this very instance while its skin, ID,
        /// handler and items are being filled in.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBox __BuildControlDropDownSortFolder() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBox @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBox();

#line 186 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.DropDownSortFolder = @__ctrl;

#line default
#line hidden

#line 186 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Skin first, then ID and client handler, so the values set here override any the style sheet skin
// supplies for RadComboBox.
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 186 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// The server ID under which the page finds this combo; client-side code that looks it up works
// with this name, possibly with a naming-container prefix added at render time.
@__ctrl.ID = "DropDownSortFolder";

#line default
#line hidden

#line 187 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Names the client-side JavaScript function run when the user picks another item. All three combo
// boxes on this form name the same function, so one client function serves the sort-by,
// sort-direction and check-frequency lists alike.
@__ctrl.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";

#line default
#line hidden

#line 188 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Items come last: the combo's own Items collection is passed to the filler, which adds to it
// directly and returns nothing, so the combo holds its nine items once this call returns.
this.__BuildControl__control33(@__ctrl.Items);

#line default
#line hidden
// Returned fully populated: field set, skin applied, ID and client handler set, items added.
return @__ctrl;
}
        
        /// <summary>
        /// Creates the imread2 info icon next to the sort-by setting. No ImageUrl or size is set
        /// here, so everything it shows comes from the skin named Info.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimread2() {

#line default
#line hidden
global::System.Web.UI.WebControls.Image @__ctrl;
@__ctrl = new global::System.Web.UI.WebControls.Image();

#line 203 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.imread2 = @__ctrl;

#line default
#line hidden

#line 201 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// SkinID has to be set before ApplyStyleSheetSkin, because that call reads it to choose the named
// skin; setting it afterwards would leave the image with the default Image skin, or none, instead
// of Info.
@__ctrl.SkinID = "Info";

#line default
#line hidden

#line 202 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Only now is the Info skin applied, using the SkinID chosen just before.
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 203 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// The ID is set after skinning, so it cannot be changed by the skin.
@__ctrl.ID = "imread2";

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Creates the caption span for the sort-direction setting, class formlabel, with its text
        /// written at render time by __Render__control43.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control43() {

#line default
#line hidden
global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control43));


#line 207 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)@__ctrl).SetAttribute("class", "formlabel");

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Writes the sort-direction caption from the Translation resource GeneralLblSvrSortFolder,
        /// resolved for the current UI culture when the span renders.
        /// </summary>
        private void __Render__control43(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

#line 207 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
__w.Write(GetGlobalResourceObject("Translation","GeneralLblSvrSortFolder"));

#line default
#line hidden
}
        
        /// <summary>
        /// Builds the Descending item: fixed Value Descending, localized text from
        /// GeneralLblSvrSortDescending, empty if that resource is missing. It becomes index 0 of
        /// the sort-direction list.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBoxItem __BuildControl__control45() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBoxItem @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBoxItem();

#line 218 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 218 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Descending";

#line default
#line hidden

#line 218 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation","GeneralLblSvrSortDescending"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Builds the Ascending item: fixed Value Ascending, localized text from
        /// GeneralLblSvrSortAscending. It becomes index 1 of the sort-direction list.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBoxItem __BuildControl__control46() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBoxItem @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBoxItem();

#line 219 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 219 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Ascending";

#line default
#line hidden

#line 219 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation","GeneralLblSvrSortAscending"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Adds exactly two items to the sort-direction combo, Descending first and Ascending
        /// second. Swapping the two calls would swap their indices, and any code picking an item by
        /// index would then get the other direction.
        /// </summary>
        private void __BuildControl__control44(global::Telerik.Web.UI.RadComboBoxItemCollection __ctrl) {

#line 216 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"

#line default
#line hidden

#line 216 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Descending is built and added first, giving it index 0.
global::Telerik.Web.UI.RadComboBoxItem __ctrl1 = this.__BuildControl__control45();

#line default
#line hidden
__ctrl.Add(__ctrl1);

#line 217 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"

#line default
#line hidden

#line 217 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Ascending follows at index 1; after this add the collection holds two items.
global::Telerik.Web.UI.RadComboBoxItem __ctrl2 = this.__BuildControl__control46();

#line default
#line hidden
__ctrl.Add(__ctrl2);

#line default
#line hidden
}
        
        /// <summary>
        /// Creates the sort-direction combo box and stores it in DropDownSortDir before anything
        /// else is set, following the same order as the sort-by combo: field, skin, ID, client
        /// handler, items.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBox __BuildControlDropDownSortDir() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBox @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBox();

#line 212 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.DropDownSortDir = @__ctrl;

#line default
#line hidden

#line 212 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Skin before ID and handler, so those explicit values win over skin values.
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 212 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Server ID of the sort-direction combo.
@__ctrl.ID = "DropDownSortDir";

#line default
#line hidden

#line 213 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Same client handler name as the other two combo boxes, so a selection change here runs the
// shared client function.
@__ctrl.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";

#line default
#line hidden

#line 214 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// The two direction items are added into the live Items collection last.
this.__BuildControl__control44(@__ctrl.Items);

#line default
#line hidden
// Returned with its field, skin, ID, handler and two items in place.
return @__ctrl;
}
        
        /// <summary>
        /// Creates the imread3 info icon beside the sort-direction setting; as with imread2, its
        /// appearance comes only from the Info skin.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimread3() {

#line default
#line hidden
global::System.Web.UI.WebControls.Image @__ctrl;
@__ctrl = new global::System.Web.UI.WebControls.Image();

#line 223 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.imread3 = @__ctrl;

#line default
#line hidden

#line 221 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Set before the skin call so that ApplyStyleSheetSkin picks the Info skin rather than the default
// one.
@__ctrl.SkinID = "Info";

#line default
#line hidden

#line 222 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 223 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// ID set last, after the skin is applied.
@__ctrl.ID = "imread3";

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Creates the caption span for the mail-check frequency setting, class formlabel, with its
        /// text supplied at render time by __Render__control47.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control47() {

#line default
#line hidden
global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control47));


#line 227 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)@__ctrl).SetAttribute("class", "formlabel");

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Writes the frequency caption from the Translation resource WebMailPgLblCheckForNewMail
        /// for the current UI culture.
        /// </summary>
        private void __Render__control47(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

#line 227 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
__w.Write(GetGlobalResourceObject("Translation","WebMailPgLblCheckForNewMail"));

#line default
#line hidden
}
        
        /// <summary>
        /// Builds the first frequency item. Unlike the sort items, its Text and Value are both the
        /// literal 1 and are not localized, so the displayed text is the stored value itself; no
        /// unit is attached anywhere in this code.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBoxItem __BuildControl__control49() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBoxItem @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBoxItem();

#line 238 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// The skin is applied before Text and Value, so the literal 1 overrides any skin value.
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 238 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = "1";

#line default
#line hidden

#line 238 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "1";

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Builds the frequency item 5, with the same literal used as both Text and Value. Index 1
        /// in the list.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBoxItem __BuildControl__control50() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBoxItem @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBoxItem();

#line 239 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 239 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = "5";

#line default
#line hidden

#line 239 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "5";

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Builds the frequency item 10, with Text and Value both 10. Index 2 in the list.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBoxItem __BuildControl__control51() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBoxItem @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBoxItem();

#line 240 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 240 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = "10";

#line default
#line hidden

#line 240 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "10";

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Builds the frequency item 15, with Text and Value both 15. Index 3 in the list.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBoxItem __BuildControl__control52() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBoxItem @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBoxItem();

#line 241 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 241 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = "15";

#line default
#line hidden

#line 241 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "15";

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Builds the frequency item 30, the largest offered, with Text and Value both 30. Index 4
        /// in the list.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBoxItem __BuildControl__control53() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBoxItem @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBoxItem();

#line 242 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 242 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Text = "30";

#line default
#line hidden

#line 242 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((global::Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "30";

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Adds five frequency items in ascending order, 1, 5, 10, 15, 30, at indices 0 to 4. These
        /// five strings are the only item values the combo offers, so a value such as 20
        /// corresponds to no item in it.
        /// </summary>
        private void __BuildControl__control48(global::Telerik.Web.UI.RadComboBoxItemCollection __ctrl) {

#line 236 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"

#line default
#line hidden

#line 236 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Item 1 goes in first, at index 0.
global::Telerik.Web.UI.RadComboBoxItem __ctrl1 = this.__BuildControl__control49();

#line default
#line hidden
__ctrl.Add(__ctrl1);

#line 237 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"

#line default
#line hidden

#line 237 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
global::Telerik.Web.UI.RadComboBoxItem __ctrl2 = this.__BuildControl__control50();

#line default
#line hidden
__ctrl.Add(__ctrl2);

#line 238 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"

#line default
#line hidden

#line 238 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
global::Telerik.Web.UI.RadComboBoxItem __ctrl3 = this.__BuildControl__control51();

#line default
#line hidden
__ctrl.Add(__ctrl3);

#line 239 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"

#line default
#line hidden

#line 239 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
global::Telerik.Web.UI.RadComboBoxItem __ctrl4 = this.__BuildControl__control52();

#line default
#line hidden
__ctrl.Add(__ctrl4);

#line 240 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"

#line default
#line hidden

#line 240 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
global::Telerik.Web.UI.RadComboBoxItem __ctrl5 = this.__BuildControl__control53();

#line default
#line hidden
// Item 30 is added last, leaving five items in the collection.
__ctrl.Add(__ctrl5);

#line default
#line hidden
}
        
        /// <summary>
        /// Creates the mail-check frequency combo box and stores it in DropDownCheckMailFreq before
        /// setting its skin, ID, client handler and items, in the same order as the other two
        /// combos.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBox __BuildControlDropDownCheckMailFreq() {

#line default
#line hidden
global::Telerik.Web.UI.RadComboBox @__ctrl;
@__ctrl = new global::Telerik.Web.UI.RadComboBox();

#line 231 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.DropDownCheckMailFreq = @__ctrl;

#line default
#line hidden

#line 231 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Skin first, so the ID and handler set next are not overridden.
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 231 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Server ID of the frequency combo.
@__ctrl.ID = "DropDownCheckMailFreq";

#line default
#line hidden

#line 232 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Shares the client handler name with the sort-by and sort-direction combos.
@__ctrl.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";

#line default
#line hidden

#line 233 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// The five numeric items are added into the live collection last.
this.__BuildControl__control48(@__ctrl.Items);

#line default
#line hidden
// Returned with its field, skin, ID, handler and five items in place.
return @__ctrl;
}
        
        /// <summary>
        /// Creates the imread4 info icon beside the frequency setting, styled only by the Info
        /// skin.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimread4() {

#line default
#line hidden
global::System.Web.UI.WebControls.Image @__ctrl;
@__ctrl = new global::System.Web.UI.WebControls.Image();

#line 245 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.imread4 = @__ctrl;

#line default
#line hidden

#line 243 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Chosen before ApplyStyleSheetSkin, because that call uses SkinID to select the skin.
@__ctrl.SkinID = "Info";

#line default
#line hidden

#line 244 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 245 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// ID set after the skin is applied.
@__ctrl.ID = "imread4";

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Creates the caption span for the preview-pane location. It uses the formlabel1 class
        /// rather than formlabel, unlike the three captions above; its text comes from
        /// __Render__control54 at render time.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control54() {

#line default
#line hidden
global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control54));


#line 249 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)@__ctrl).SetAttribute("class", "formlabel1");

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Writes the preview-pane caption from the Translation resource
        /// WebMailPgLblPreviewPaneLocation.
        /// </summary>
        private void __Render__control54(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

#line 249 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
__w.Write(GetGlobalResourceObject("Translation","WebMailPgLblPreviewPaneLocation"));

#line default
#line hidden
}
        
        /// <summary>
        /// Builds the Right option for the preview-pane radio list. ListItem is not a control, so
        /// unlike the combo items no skin call is made; only the fixed Value Right and the
        /// localized GeneralLblSvrRight text are set, the text being empty if the resource is
        /// missing.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control56() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line 261 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((global::System.Web.UI.WebControls.ListItem)(@__ctrl)).Value = "Right";
            
            #line default
            #line hidden
            
            #line 261 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((global::System.Web.UI.WebControls.ListItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrRight"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            // Returned to __BuildControl__control55, which makes it option 0.
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Bottom option: fixed Value Bottom, localized text from GeneralLblSvrBottom.
        /// It becomes option 1.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control57() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line 262 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((global::System.Web.UI.WebControls.ListItem)(@__ctrl)).Value = "Bottom";
            
            #line default
            #line hidden
            
            #line 262 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((global::System.Web.UI.WebControls.ListItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrBottom"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Hide option: fixed Value Hide, localized text from GeneralLblSvrHide. It
        /// becomes option 2, the last of three.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control58() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line 263 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((global::System.Web.UI.WebControls.ListItem)(@__ctrl)).Value = "Hide";
            
            #line default
            #line hidden
            
            #line 263 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((global::System.Web.UI.WebControls.ListItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrHide"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds three options to the preview-pane radio list in the order Right, Bottom, Hide, at
        /// indices 0, 1 and 2. Radio buttons render in this order, so the order here is the order
        /// the user sees.
        /// </summary>
        private void __BuildControl__control55(global::System.Web.UI.WebControls.ListItemCollection __ctrl) {
            
            #line 258 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            
            #line default
            #line hidden
            
            #line 258 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // Right is added first, at index 0.
            global::System.Web.UI.WebControls.ListItem __ctrl1 = this.__BuildControl__control56();
            
            #line default
            #line hidden
            __ctrl.Add(__ctrl1);
            
            #line 259 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            
            #line default
            #line hidden
            
            #line 259 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            global::System.Web.UI.WebControls.ListItem __ctrl2 = this.__BuildControl__control57();
            
            #line default
            #line hidden
            __ctrl.Add(__ctrl2);
            
            #line 260 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            
            #line default
            #line hidden
            
            #line 260 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            global::System.Web.UI.WebControls.ListItem __ctrl3 = this.__BuildControl__control58();
            
            #line default
            #line hidden
            // Hide is added last; the list now has three options.
            __ctrl.Add(__ctrl3);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates the preview-pane radio list and stores it in RadioPaneOption before anything
        /// else is set, so the field refers to this instance throughout.
        /// </summary>
        private global::System.Web.UI.WebControls.RadioButtonList __BuildControlRadioPaneOption() {
            global::System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            
            #line 253 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // The field is assigned first so the page can reach the list while it is still being
            // filled.
            this.RadioPaneOption = @__ctrl;
            
            #line default
            #line hidden
            
            #line 254 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // Skin before ID and items, so explicit values are not replaced by skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 254 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // Server ID of the preview-pane list.
            @__ctrl.ID = "RadioPaneOption";
            
            #line default
            #line hidden
            
            #line 255 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "rb_Click();");
            
            #line default
            #line hidden
            
            #line 256 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // Items are added after the onclick attribute was set. That attribute belongs to the
            // list as a whole, so it renders once on the list's outer element rather than on each
            // radio button, and a click on any option reaches rb_Click by bubbling up to it.
            this.__BuildControl__control55(@__ctrl.Items);
            
            #line default
            #line hidden
            // Returned with its field, skin, ID, click hook and three options in place.
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the imread6 info icon beside the preview-pane setting, styled only by the Info
        /// skin.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimread6() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            
            #line 266 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            this.imread6 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 264 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // Set before the skin call so the named Info skin is the one applied.
            @__ctrl.SkinID = "Info";
            
            #line default
            #line hidden
            
            #line 265 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 266 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // ID set after the skin is applied.
            @__ctrl.ID = "imread6";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the checkbox for automatically previewing messages in the pane. As a plain HTML
        /// control it gets no skin call, unlike the Web controls above; it only receives its field,
        /// ID and two attributes.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchkautopre() {
            global::System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            
            #line 270 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // Stored in the chkautopre field before its ID and attributes are set.
            this.chkautopre = @__ctrl;
            
            #line default
            #line hidden
            
            #line 271 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // The label built by __BuildControllblchkautopre points at this exact ID through its
            // for attribute, and the paired hidden input uses this ID plus _hiddeninp; renaming
            // one means renaming the others to keep the pairing.
            @__ctrl.ID = "chkautopre";
            
            #line default
            #line hidden
            
            #line 272 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            
            #line default
            #line hidden
            
            #line 273 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            
            #line default
            #line hidden
            // The two attributes set just above put type=checkbox and onclick=ToggleCheck(this) on
            // the rendered element, passing the clicked box itself to the client function.
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the label for chkautopre. Its for attribute names the checkbox ID, so under
        /// standard HTML a click on the label text toggles the box and fires the box's own onclick
        /// as well. The label text is written at render time by __Renderlblchkautopre.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchkautopre() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            
            #line 275 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // Stored in lblchkautopre before its ID and attributes are set.
            this.lblchkautopre = @__ctrl;
            
            #line default
            #line hidden
            
            #line 276 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            @__ctrl.ID = "lblchkautopre";
            
            #line default
            #line hidden
            
            #line 270 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkautopre");
            
            #line default
            #line hidden
            // The render delegate is attached last, after ID and for are set; from then on the
            // delegate supplies the label's inner content.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchkautopre));
            // Returned as a label element whose only content is the localized caption.
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the auto-preview caption from the Translation resource
        /// WebMailPgAutomaticallyPreViewEmailsInPane.
        /// </summary>
        private void __Renderlblchkautopre(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

#line 275 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
__w.Write(GetGlobalResourceObject("Translation","WebMailPgAutomaticallyPreViewEmailsInPane"));

#line default
#line hidden
}
        
        /// <summary>
        /// Creates the imread7 info icon beside the auto-preview checkbox, styled only by the Info
        /// skin.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimread7() {

#line default
#line hidden
global::System.Web.UI.WebControls.Image @__ctrl;
@__ctrl = new global::System.Web.UI.WebControls.Image();

#line 280 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.imread7 = @__ctrl;

#line default
#line hidden

#line 278 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Set before ApplyStyleSheetSkin so that call selects the Info skin.
@__ctrl.SkinID = "Info";

#line default
#line hidden

#line 279 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 280 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// ID set after the skin is applied.
@__ctrl.ID = "imread7";

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Creates the plain-text reading checkbox, following the same pattern as chkautopre:
        /// field, ID, type attribute and the ToggleCheck(this) click hook, with no skin.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchkplaintext() {

#line default
#line hidden
global::System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputCheckBox();

#line 284 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.chkplaintext = @__ctrl;

#line default
#line hidden

#line 285 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// The label's for attribute and the hidden input chkplaintext_hiddeninp both depend on this ID.
@__ctrl.ID = "chkplaintext";

#line default
#line hidden

#line 286 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");

#line default
#line hidden

#line 287 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");

#line default
#line hidden
// Returned with its field, ID and the type and onclick attributes in place.
return @__ctrl;
}
        
        /// <summary>
        /// Creates the label for chkplaintext; its for attribute ties it to the checkbox so
        /// clicking the text toggles the box, and its text comes from __Renderlblchkplaintext.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchkplaintext() {

#line default
#line hidden
global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");

#line 289 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.lblchkplaintext = @__ctrl;

#line default
#line hidden

#line 290 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ID = "lblchkplaintext";

#line default
#line hidden

#line 284 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkplaintext");

#line default
#line hidden
// The delegate is attached after ID and for are set, and from then on it supplies the label's
// inner content.
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchkplaintext));
return @__ctrl;
}
        
        /// <summary>
        /// Writes the plain-text caption from the Translation resource
        /// WebMailReadAllMessagesInPlainText.
        /// </summary>
        private void __Renderlblchkplaintext(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

#line 289 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
__w.Write(GetGlobalResourceObject("Translation","WebMailReadAllMessagesInPlainText"));

#line default
#line hidden
}
        
        /// <summary>
        /// Creates the imread8 info icon beside the plain-text checkbox, styled only by the Info
        /// skin.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimread8() {

#line default
#line hidden
global::System.Web.UI.WebControls.Image @__ctrl;
@__ctrl = new global::System.Web.UI.WebControls.Image();

#line 294 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.imread8 = @__ctrl;

#line default
#line hidden

#line 292 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Set before the skin call so the named skin is applied.
@__ctrl.SkinID = "Info";

#line default
#line hidden

#line 293 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 294 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// ID set after skinning.
@__ctrl.ID = "imread8";

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Creates the checkbox for automatically displaying image attachments, following the same
        /// pattern as the other checkboxes: field, ID, type attribute and ToggleCheck(this) click
        /// hook.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchkdispimg() {

#line default
#line hidden
global::System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputCheckBox();

#line 298 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.chkdispimg = @__ctrl;

#line default
#line hidden

#line 299 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Shared by the label's for attribute and the hidden input chkdispimg_hiddeninp.
@__ctrl.ID = "chkdispimg";

#line default
#line hidden

#line 300 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");

#line default
#line hidden

#line 301 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");

#line default
#line hidden
// Returned with its field, ID and the type and onclick attributes in place.
return @__ctrl;
}
        
        /// <summary>
        /// Creates the label for chkdispimg; the for attribute links it to that checkbox, and its
        /// text comes from __Renderlblchkdispimg at render time.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchkdispimg() {

#line default
#line hidden
global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");

#line 303 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.lblchkdispimg = @__ctrl;

#line default
#line hidden

#line 304 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ID = "lblchkdispimg";

#line default
#line hidden

#line 298 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkdispimg");

#line default
#line hidden
// Render delegate set last, so it supplies the label's inner content.
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchkdispimg));
return @__ctrl;
}
        
        /// <summary>
        /// Writes the image-attachment caption from the Translation resource
        /// WebMailAutomaticallyDisplayImageAttach.
        /// </summary>
        private void __Renderlblchkdispimg(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

#line 303 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
__w.Write(GetGlobalResourceObject("Translation","WebMailAutomaticallyDisplayImageAttach"));

#line default
#line hidden
}
        
        /// <summary>
        /// Creates the imread9 info icon beside the image-attachment checkbox, styled only by the
        /// Info skin.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimread9() {

#line default
#line hidden
global::System.Web.UI.WebControls.Image @__ctrl;
@__ctrl = new global::System.Web.UI.WebControls.Image();

#line 308 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.imread9 = @__ctrl;

#line default
#line hidden

#line 306 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Set before ApplyStyleSheetSkin so the Info skin is selected.
@__ctrl.SkinID = "Info";

#line default
#line hidden

#line 307 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 308 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// ID set after skinning.
@__ctrl.ID = "imread9";

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Creates the checkbox for automatically displaying text attachments, the last of the four
        /// checkboxes, with the same field, ID, type and ToggleCheck(this) setup.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchkdisptxt() {

#line default
#line hidden
global::System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputCheckBox();

#line 312 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.chkdisptxt = @__ctrl;

#line default
#line hidden

#line 313 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Shared by the label's for attribute and the hidden input chkdisptxt_hiddeninp.
@__ctrl.ID = "chkdisptxt";

#line default
#line hidden

#line 314 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");

#line default
#line hidden

#line 315 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");

#line default
#line hidden
// Returned with its field, ID and the type and onclick attributes in place.
return @__ctrl;
}
        
        /// <summary>
        /// Creates the label for chkdisptxt; the for attribute links it to that checkbox, and the
        /// text comes from __Renderlblchkdisptxt.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchkdisptxt() {

#line default
#line hidden
global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");

#line 317 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.lblchkdisptxt = @__ctrl;

#line default
#line hidden

#line 318 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ID = "lblchkdisptxt";

#line default
#line hidden

#line 312 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkdisptxt");

#line default
#line hidden
// Render delegate set last, so it supplies the label's inner content.
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchkdisptxt));
return @__ctrl;
}
        
        /// <summary>
        /// Writes the text-attachment caption from the Translation resource
        /// WebMailAutomaticallyDisplayTextAttach.
        /// </summary>
        private void __Renderlblchkdisptxt(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

#line 317 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
__w.Write(GetGlobalResourceObject("Translation","WebMailAutomaticallyDisplayTextAttach"));

#line default
#line hidden
}
        
        /// <summary>
        /// Creates the imread10 info icon beside the text-attachment checkbox, styled only by the
        /// Info skin.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimread10() {

#line default
#line hidden
global::System.Web.UI.WebControls.Image @__ctrl;
@__ctrl = new global::System.Web.UI.WebControls.Image();

#line 322 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.imread10 = @__ctrl;

#line default
#line hidden

#line 320 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Set before the skin call so the Info skin is the one applied.
@__ctrl.SkinID = "Info";

#line default
#line hidden

#line 321 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 322 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// ID set after skinning.
@__ctrl.ID = "imread10";

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Creates the hidden input paired with chkautopre. There is one such input per checkbox,
        /// four in all, each ID being the checkbox ID plus _hiddeninp. A hidden input is posted
        /// with the form whatever its value, whereas an unchecked HTML checkbox posts nothing, so
        /// the hidden field always appears in the posted data.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchkautopre_hiddeninp() {

#line default
#line hidden
global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();

#line 326 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Stored in chkautopre_hiddeninp before its ID and type are set.
this.chkautopre_hiddeninp = @__ctrl;

#line default
#line hidden

#line 327 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ID = "chkautopre_hiddeninp";

#line default
#line hidden

#line 328 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");

#line default
#line hidden
// Returned with type=hidden set through the attribute accessor, so it renders as an invisible form
// field.
return @__ctrl;
}
        
        /// <summary>
        /// Creates the hidden input paired with chkplaintext, built exactly like the one for
        /// chkautopre.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchkplaintext_hiddeninp() {

#line default
#line hidden
global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();

#line 330 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.chkplaintext_hiddeninp = @__ctrl;

#line default
#line hidden

#line 331 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Checkbox ID plus _hiddeninp, keeping the naming shared by all four pairs.
@__ctrl.ID = "chkplaintext_hiddeninp";

#line default
#line hidden

#line 332 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Creates the hidden input paired with chkdispimg, built the same way as the other hidden
        /// inputs.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchkdispimg_hiddeninp() {

#line default
#line hidden
global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();

#line 334 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.chkdispimg_hiddeninp = @__ctrl;

#line default
#line hidden

#line 335 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Checkbox ID plus _hiddeninp, as for the other pairs.
@__ctrl.ID = "chkdispimg_hiddeninp";

#line default
#line hidden

#line 336 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Creates the hidden input paired with chkdisptxt, the fourth and last of the hidden
        /// inputs.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchkdisptxt_hiddeninp() {

#line default
#line hidden
global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();

#line 338 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.chkdisptxt_hiddeninp = @__ctrl;

#line default
#line hidden

#line 339 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Checkbox ID plus _hiddeninp, completing the four checkbox and hidden-input pairs.
@__ctrl.ID = "chkdisptxt_hiddeninp";

#line default
#line hidden

#line 340 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Creates the caption span for the new-mail notification setting, class formlabel1 like
        /// the preview-pane caption, with its text written at render time by __Render__control59.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control59() {

#line default
#line hidden
global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
@__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
@__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control59));


#line 346 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
((System.Web.UI.IAttributeAccessor)@__ctrl).SetAttribute("class", "formlabel1");

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Writes the notification caption from the Translation resource
        /// WebMailNotifyArrivalOfNewMessage.
        /// </summary>
        private void __Render__control59(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

#line 346 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
__w.Write(GetGlobalResourceObject("Translation","WebMailNotifyArrivalOfNewMessage"));

#line default
#line hidden
}
        
        /// <summary>
        /// Builds the Pop-up alert option. Its Value holds a hyphen and a space and is matched as
        /// an exact string; only the Text, from WebMailPopUpAlert, changes with culture.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control61() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line 358 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((global::System.Web.UI.WebControls.ListItem)(@__ctrl)).Value = "Pop-up alert";
            
            #line default
            #line hidden
            
            #line 358 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((global::System.Web.UI.WebControls.ListItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "WebMailPopUpAlert"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            // Returned to __BuildControl__control60, which makes it option 0 of the alert list.
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Sound alert option: fixed Value with an embedded space, localized text from
        /// WebMailSoundAlert. It becomes option 1.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control62() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line 359 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((global::System.Web.UI.WebControls.ListItem)(@__ctrl)).Value = "Sound alert";
            
            #line default
            #line hidden
            
            #line 359 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((global::System.Web.UI.WebControls.ListItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "WebMailSoundAlert"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Both option: fixed Value Both, localized text from GeneralLblSvrBoth. It
        /// becomes option 2.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control63() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line 360 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((global::System.Web.UI.WebControls.ListItem)(@__ctrl)).Value = "Both";
            
            #line default
            #line hidden
            
            #line 360 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((global::System.Web.UI.WebControls.ListItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrBoth"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the None option: fixed Value None, localized text from GeneralLblSvrNone. It
        /// becomes option 3, the last of four.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control64() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line 361 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((global::System.Web.UI.WebControls.ListItem)(@__ctrl)).Value = "None";
            
            #line default
            #line hidden
            
            #line 361 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((global::System.Web.UI.WebControls.ListItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrNone"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds four options to the alert radio list in the order Pop-up alert, Sound alert, Both,
        /// None, at indices 0 to 3; the radio buttons render in that order.
        /// </summary>
        private void __BuildControl__control60(global::System.Web.UI.WebControls.ListItemCollection __ctrl) {
            
            #line 356 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            
            #line default
            #line hidden
            
            #line 356 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // Pop-up alert first, at index 0.
            global::System.Web.UI.WebControls.ListItem __ctrl1 = this.__BuildControl__control61();
            
            #line default
            #line hidden
            __ctrl.Add(__ctrl1);
            
            #line 357 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            
            #line default
            #line hidden
            
            #line 357 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            global::System.Web.UI.WebControls.ListItem __ctrl2 = this.__BuildControl__control62();
            
            #line default
            #line hidden
            __ctrl.Add(__ctrl2);
            
            #line 358 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            
            #line default
            #line hidden
            
            #line 358 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            global::System.Web.UI.WebControls.ListItem __ctrl3 = this.__BuildControl__control63();
            
            #line default
            #line hidden
            __ctrl.Add(__ctrl3);
            
            #line 359 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            
            #line default
            #line hidden
            
            #line 359 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            global::System.Web.UI.WebControls.ListItem __ctrl4 = this.__BuildControl__control64();
            
            #line default
            #line hidden
            // None added last; the list now holds four options.
            __ctrl.Add(__ctrl4);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates the new-mail alert radio list and stores it in RadioAlertOption first, then
        /// applies the skin, sets the ID, attaches the same rb_Click click hook as the preview-pane
        /// list, and adds the four options.
        /// </summary>
        private global::System.Web.UI.WebControls.RadioButtonList __BuildControlRadioAlertOption() {
            global::System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            
            #line 354 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // The field is assigned before any property is set, so it refers to this instance
            // throughout.
            this.RadioAlertOption = @__ctrl;
            
            #line default
            #line hidden
            
            #line 349 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // Skin first, so the ID and attribute set afterwards are not overridden.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 349 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // Server ID of the alert list.
            @__ctrl.ID = "RadioAlertOption";
            
            #line default
            #line hidden
            
            #line 350 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "rb_Click();");
            
            #line default
            #line hidden
            
            #line 356 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // Options are added after the onclick attribute, which renders once on the list's
            // outer element and so catches clicks on every option, just as for RadioPaneOption.
            this.__BuildControl__control60(@__ctrl.Items);
            
            #line default
            #line hidden
            // Returned with its field, skin, ID, click hook and four options in place.
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the imread5 info icon beside the alert setting, styled only by the Info skin.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimread5() {

#line default
#line hidden
global::System.Web.UI.WebControls.Image @__ctrl;
@__ctrl = new global::System.Web.UI.WebControls.Image();

#line 368 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
this.imread5 = @__ctrl;

#line default
#line hidden

#line 366 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// Set before ApplyStyleSheetSkin so that call selects the Info skin.
@__ctrl.SkinID = "Info";

#line default
#line hidden

#line 367 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
@__ctrl.ApplyStyleSheetSkin(this.Page);

#line default
#line hidden

#line 368 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
// ID set after skinning.
@__ctrl.ID = "imread5";

#line default
#line hidden
return @__ctrl;
}
        
        /// <summary>
        /// Creates the settings-info user control of type webadmin_control_settinginfo_ascx with
        /// new and stores it in sinforead1 first. InitializeAsUserControl(this.Page) then hands it
        /// this page and runs the user control's own setup; the ID is set only after that step.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinforead1() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            
            #line 369 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // The field is assigned before initialization, so the page can refer to the control as
            // soon as it exists.
            this.sinforead1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 370 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 371 "C:\inetpub\wwwroot\cemsweb\phoenix\control_panel\webadmin\setting\webmail.aspx"
            // The ID is set once the control has been initialized against this page.
            @__ctrl.ID = "sinforead1";
            
            #line default
            #line hidden
            // Returned initialized and named.
            return @__ctrl;
        }
    }
}

#pragma warning restore 1591
