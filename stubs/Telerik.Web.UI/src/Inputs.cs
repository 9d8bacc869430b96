// Stand-in for the outside library Telerik.Web.UI: text inputs, date picker, combo box, list box, editor and upload.
// Each is an HTML form element whose posted value is read back on postback.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public enum InputMode { SingleLine, MultiLine, Password }
    public enum NumericType { Number, Currency, Percent }

    public class InputClientEvents
    {
        public string OnKeyPress { get; set; }
        public string OnValueChanged { get; set; }
    }

    public class NumberFormat
    {
        public int DecimalDigits { get; set; } = 2;
    }

    /// <summary>Base of the inputs: a text field (or text area) whose text comes back on postback.</summary>
    [ValidationProperty("Text"), DefaultEvent("TextChanged")]
    public class RadInputControl : RadWebControl, IPostBackDataHandler, IEditableTextControl
    {
        public RadInputControl() : base(HtmlTextWriterTag.Input) { }
        public virtual string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public InputMode TextMode { get; set; }
        public int Rows { get; set; }
        public int Columns { get; set; }
        public int MaxLength { get; set; }
        public bool ReadOnly { get; set; }
        public bool AutoPostBack { get; set; }
        public bool CausesValidation { get; set; }
        public string ValidationGroup { get; set; }
        public string EmptyMessage { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public InputClientEvents ClientEvents { get; } = new InputClientEvents();
        public event EventHandler TextChanged;

        protected override void OnInit(EventArgs e) { base.OnInit(e); Page.RegisterRequiresPostBack(this); }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            // A browser posts only enabled fields: a field rendered disabled that comes back was
            // enabled by client script (enable()), as the client state tells the real control.
            string v = postCollection[UniqueID];
            if (v == null || ReadOnly || (v = PostedText(v)) == Text) return false;
            Text = v;
            return true;
        }

        /// <summary>The posted text as the control keeps it.</summary>
        protected virtual string PostedText(string v) { return v; }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { TextChanged?.Invoke(this, EventArgs.Empty); }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ClientScript.Create(this, "Input", ClientScript.Props("onKeyPress", ClientEvents.OnKeyPress, "onValueChanged", ClientEvents.OnValueChanged, "autoPostBack", AutoPostBack));
        }

        protected override void Render(HtmlTextWriter w)
        {
            bool multi = TextMode == InputMode.MultiLine;
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            w.AddAttribute(HtmlTextWriterAttribute.Class, ("riTextBox " + CssClass).Trim());
            if (!multi) w.AddAttribute(HtmlTextWriterAttribute.Type, TextMode == InputMode.Password ? "password" : "text");
            if (!multi && TextMode != InputMode.Password) w.AddAttribute(HtmlTextWriterAttribute.Value, ShownText);
            if (multi && Rows > 0) w.AddAttribute(HtmlTextWriterAttribute.Rows, Rows.ToString());
            if (Columns > 0) w.AddAttribute(multi ? HtmlTextWriterAttribute.Cols : HtmlTextWriterAttribute.Size, Columns.ToString());
            if (MaxLength > 0) w.AddAttribute(HtmlTextWriterAttribute.Maxlength, MaxLength.ToString());
            if (ReadOnly) w.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
            if (!Enabled) w.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            if (TabIndex != 0) w.AddAttribute(HtmlTextWriterAttribute.Tabindex, TabIndex.ToString());
            if (!string.IsNullOrEmpty(AccessKey)) w.AddAttribute(HtmlTextWriterAttribute.Accesskey, AccessKey);
            if (!string.IsNullOrEmpty(ToolTip)) w.AddAttribute(HtmlTextWriterAttribute.Title, ToolTip);
            if (!string.IsNullOrEmpty(EmptyMessage)) w.AddAttribute("placeholder", EmptyMessage);
            foreach (string k in Attributes.Keys) w.AddAttribute(k, Attributes[k]);
            if (!Width.IsEmpty) w.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
            if (!Height.IsEmpty) w.AddStyleAttribute(HtmlTextWriterStyle.Height, Height.ToString());
            if (!BackColor.IsEmpty) w.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, System.Drawing.ColorTranslator.ToHtml(BackColor));
            foreach (string k in Style.Keys) w.AddStyleAttribute(k, Style[k]);
            AddInputAttributes(w);
            w.RenderBeginTag(multi ? HtmlTextWriterTag.Textarea : HtmlTextWriterTag.Input);
            if (multi) w.WriteEncodedText(Text);
            w.RenderEndTag();
        }

        protected virtual void AddInputAttributes(HtmlTextWriter w) { }

        /// <summary>The text as the field shows it.</summary>
        protected virtual string ShownText { get { return Text; } }
    }

    public class RadTextBox : RadInputControl { }

    /// <summary>Number input: Value is the text read as a number (empty: null), kept within MinValue and MaxValue when posted.</summary>
    public class RadNumericTextBox : RadTextBox
    {
        public NumericType Type { get; set; }
        public NumberFormat NumberFormat { get; } = new NumberFormat();
        public double MinValue { get; set; } = double.MinValue;
        public double MaxValue { get; set; } = double.MaxValue;

        public double? Value
        {
            get { double d; return double.TryParse(Text, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : (double?)null; }
            set { Text = value.HasValue ? value.Value.ToString("F" + NumberFormat.DecimalDigits, CultureInfo.InvariantCulture) : ""; }
        }

        protected override void AddInputAttributes(HtmlTextWriter w) { w.AddAttribute("inputmode", "decimal"); }

        /// <summary>A posted number below MinValue or above MaxValue is brought to the nearer bound.</summary>
        protected override string PostedText(string v)
        {
            double d;
            return double.TryParse(v, NumberStyles.Any, CultureInfo.InvariantCulture, out d) && (d < MinValue || d > MaxValue)
                ? Math.Min(Math.Max(d, MinValue), MaxValue).ToString(CultureInfo.InvariantCulture) : v;
        }
    }

    /// <summary>
    /// Masked input: Text is what stands in the Mask's places ('#' each), TextWithLiterals that with the
    /// mask's other characters, as the field shows it; a value posted with them is kept without.
    /// </summary>
    public class RadMaskedTextBox : RadInputControl
    {
        public string Mask { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                bool withLiterals = value != null && Mask != null && value.Length == Mask.Length
                    && Enumerable.Range(0, Mask.Length).All(i => Mask[i] == '#' || value[i] == Mask[i]);
                base.Text = withLiterals ? string.Concat(value.Where((c, i) => Mask[i] == '#')) : value;
            }
        }

        public string TextWithLiterals
        {
            get { int n = 0; return Mask == null || Text.Length != Mask.Count(c => c == '#') ? Text : string.Concat(Mask.Select(c => c == '#' ? Text[n++] : c)); }
        }

        protected override string ShownText { get { return TextWithLiterals; } }
    }

    public class RadDateInput : RadInputControl
    {
        public string DateFormat { get; set; } = "d";
    }

    /// <summary>
    /// Lets Mono's page compiler write a date given in markup (MinDate="2008-01-01") as code,
    /// new DateTime(ticks); its own DateTimeConverter gives no InstanceDescriptor.
    /// </summary>
    internal class MarkupDateConverter : DateTimeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value is DateTime)
                return new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(DateTime).GetConstructor(new[] { typeof(long) }), new object[] { ((DateTime)value).Ticks });
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>Date picker: a date field (yyyy-MM-dd) whose value is SelectedDate.</summary>
    [ValidationProperty("SelectedDate")]
    public class RadDatePicker : RadWebControl, IPostBackDataHandler
    {
        public RadDatePicker() : base(HtmlTextWriterTag.Span) { }
        public RadDateInput DateInput { get; } = new RadDateInput();
        public Calendar.DatePickerClientEvents ClientEvents { get; } = new Calendar.DatePickerClientEvents();
        [TypeConverter(typeof(MarkupDateConverter))] public DateTime MinDate { get; set; } = new DateTime(1980, 1, 1);
        [TypeConverter(typeof(MarkupDateConverter))] public DateTime MaxDate { get; set; } = new DateTime(2099, 12, 31);
        public int ZIndex { get; set; }

        public DateTime? SelectedDate
        {
            get { return (DateTime?)ViewState["SelectedDate"]; }
            set { ViewState["SelectedDate"] = value; }
        }

        protected override void OnInit(EventArgs e) { base.OnInit(e); Page.RegisterRequiresPostBack(this); }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string v = postCollection[UniqueID];
            if (v == null) return false;
            DateTime d;
            DateTime? old = SelectedDate;
            SelectedDate = v.Trim().Length == 0 ? (DateTime?)null
                : DateTime.TryParseExact(v.Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d
                : DateTime.TryParse(v, out d) ? d : old;
            DateInput.Text = SelectedDate.HasValue ? SelectedDate.Value.ToString(DateInput.DateFormat) : "";
            return old != SelectedDate;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (SelectedDate.HasValue && string.IsNullOrEmpty(DateInput.Text)) DateInput.Text = SelectedDate.Value.ToString(DateInput.DateFormat);
            ClientScript.Create(this, "DatePicker", ClientScript.Props("onPopupOpening", ClientEvents.OnPopupOpening, "onDateSelected", ClientEvents.OnDateSelected));
        }

        protected override void Render(HtmlTextWriter w)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_wrapper");
            w.AddAttribute(HtmlTextWriterAttribute.Class, "RadPicker");
            w.RenderBeginTag(HtmlTextWriterTag.Span);
            w.AddAttribute(HtmlTextWriterAttribute.Type, "date");
            w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            w.AddAttribute("min", MinDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            w.AddAttribute("max", MaxDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            if (SelectedDate.HasValue) w.AddAttribute(HtmlTextWriterAttribute.Value, SelectedDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            if (!Enabled) w.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            if (TabIndex != 0) w.AddAttribute(HtmlTextWriterAttribute.Tabindex, TabIndex.ToString());
            if (!BackColor.IsEmpty) w.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, System.Drawing.ColorTranslator.ToHtml(BackColor));
            foreach (string k in DateInput.Attributes.Keys) w.AddAttribute(k, DateInput.Attributes[k]);
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
            w.RenderEndTag();
        }
    }

    // ---- ComboBox ----
    public enum RadComboBoxFilter { None, Contains, StartsWith }

    public class RadComboBoxItem : ControlItem, INamingContainer
    {
        public RadComboBoxItem() { }
        public RadComboBoxItem(string text) { Text = text; }
        public RadComboBoxItem(string text, string value) { Text = text; Value = value; }
        /// <summary>Selecting an item unselects the others of its combo box.</summary>
        public bool Selected
        {
            get { return (bool)(ViewState["Selected"] ?? false); }
            set { if (value && Owner != null) foreach (RadComboBoxItem i in Owner) if (i != this) i.ViewState["Selected"] = false; ViewState["Selected"] = value; }
        }
        public bool IsSeparator { get; set; }
    }

    public class RadComboBoxItemCollection : ControlItemCollection<RadComboBoxItem> { }

    public class RadComboBoxItemData
    {
        public string Text { get; set; }
        public string Value { get; set; }
        public bool Enabled { get; set; } = true;
        public Dictionary<string, object> Attributes { get; } = new Dictionary<string, object>();
    }

    /// <summary>What a web service method returns for load on demand.</summary>
    public class RadComboBoxData
    {
        public RadComboBoxItemData[] Items { get; set; }
        public string Message { get; set; }
        public bool EndOfItems { get; set; }
    }

    /// <summary>What the client sends to a web service method for load on demand.</summary>
    public class RadComboBoxContext : Dictionary<string, object>
    {
        public string Text { get { object o; return TryGetValue("Text", out o) ? o as string : null; } set { this["Text"] = value; } }
        public int NumberOfItems { get { object o; return TryGetValue("NumberOfItems", out o) && o != null ? Convert.ToInt32(o) : 0; } set { this["NumberOfItems"] = value; } }
    }

    public class RadComboBoxItemsRequestedEventArgs : EventArgs
    {
        public string Text { get; set; }
        public int NumberOfItems { get; set; }
        public string Message { get; set; }
        public bool EndOfItems { get; set; }
        public IDictionary<string, object> Context { get; } = new Dictionary<string, object>();
    }

    public class RadComboBoxSelectedIndexChangedEventArgs : EventArgs
    {
        public RadComboBoxSelectedIndexChangedEventArgs(string text, string value) { Text = text; Value = value; }
        public string Text { get; private set; }
        public string Value { get; private set; }
    }

    public delegate void RadComboBoxItemsRequestedEventHandler(object sender, RadComboBoxItemsRequestedEventArgs e);
    public delegate void RadComboBoxSelectedIndexChangedEventHandler(object sender, RadComboBoxSelectedIndexChangedEventArgs e);

    public class WebServiceSettings
    {
        public string Path { get; set; }
        public string Method { get; set; }
    }

    /// <summary>Combo box: a text field with a drop-down list. Load on demand goes through a client callback
    /// (ItemsRequested) or the web service named in WebServiceSettings.</summary>
    [ParseChildren(true), ValidationProperty("Text")]
    public class RadComboBox : RadDataBoundControl, IPostBackDataHandler, ICallbackEventHandler, INamingContainer
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadComboBoxItemCollection Items { get; } = new RadComboBoxItemCollection();
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public WebServiceSettings WebServiceSettings { get; } = new WebServiceSettings();
        [TemplateContainer(typeof(RadComboBoxItem)), PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate ItemTemplate { get; set; }
        public AnimationSettings CollapseAnimation { get; } = new AnimationSettings();
        public AnimationSettings ExpandAnimation { get; } = new AnimationSettings();
        public bool AllowCustomText { get; set; }
        public bool MarkFirstMatch { get; set; }
        public bool EnableLoadOnDemand { get; set; }
        public bool ShowMoreResultsBox { get; set; }
        public bool EnableVirtualScrolling { get; set; }
        public bool EnableScreenBoundaryDetection { get; set; }
        public bool ShowDropDownOnTextboxClick { get; set; } = true;
        public bool IsCaseSensitive { get; set; }
        public bool ShowToggleImage { get; set; } = true;
        public bool ChangeTextOnKeyBoardNavigation { get; set; } = true;
        public bool EnableTextSelection { get; set; } = true;
        public bool EnableItemCaching { get; set; }
        public bool HighlightTemplatedItems { get; set; }
        public bool AutoPostBack { get; set; }
        public bool CausesValidation { get; set; }
        public string ValidationGroup { get; set; }
        public int ItemRequestTimeout { get; set; }
        public RadComboBoxFilter Filter { get; set; }
        public string LoadingMessage { get; set; }
        public string EmptyMessage { get; set; }
        public string AutoCompleteSeparator { get; set; }
        public string OnClientSelectedIndexChanged { get; set; }
        public string OnClientSelectedIndexChanging { get; set; }
        public string OnClientItemsRequesting { get; set; }
        public string OnClientItemsRequested { get; set; }
        public string OnClientItemsRequestFailed { get; set; }
        public string OnClientKeyPressing { get; set; }
        public string OnClientDropDownOpening { get; set; }
        public string OnClientDropDownOpened { get; set; }
        public event RadComboBoxItemsRequestedEventHandler ItemsRequested;
        public event RadComboBoxSelectedIndexChangedEventHandler SelectedIndexChanged;
        public event EventHandler TextChanged;

        /// <summary>The selected item's text, else the text typed or set.</summary>
        public string Text
        {
            get { return SelectedItem?.Text ?? (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; var s = SelectedItem; if (s != null && s.Text != value) s.Selected = false; }
        }

        public int SelectedIndex
        {
            // A list that takes no typed text shows, and so has chosen, its first item until another is chosen.
            get { for (int i = 0; i < Items.Count; i++) if (Items[i].Selected) return i; return AllowCustomText || Items.Count == 0 ? -1 : 0; }
            set
            {
                for (int i = 0; i < Items.Count; i++) Items[i].Selected = i == value;
            }
        }

        public RadComboBoxItem SelectedItem { get { int i = SelectedIndex; return i < 0 ? null : Items[i]; } }

        public string SelectedValue
        {
            get { var s = SelectedItem; return s == null ? "" : s.Value; }
            set { var it = Items.FindItemByValue(value); SelectedIndex = it == null ? -1 : Items.IndexOf(it); }
        }

        public RadComboBoxItem FindItemByValue(string value) { return Items.FindItemByValue(value); }
        public RadComboBoxItem FindItemByValue(string value, bool ignoreCase) { return Items.FindItemByValue(value, ignoreCase); }
        public RadComboBoxItem FindItemByText(string text) { return Items.FindItemByText(text); }

        void PerformDataBinding(IEnumerable data)
        {
            if (data == null) return;
            foreach (object o in data)
                Items.Add(new RadComboBoxItem(
                    string.IsNullOrEmpty(DataTextField) ? o.ToString() : Convert.ToString(DataBinder.GetPropertyValue(o, DataTextField)),
                    string.IsNullOrEmpty(DataValueField) ? o.ToString() : Convert.ToString(DataBinder.GetPropertyValue(o, DataValueField))) { DataItem = o });
        }

        public override void DataBind()
        {
            base.OnDataBinding(EventArgs.Empty);
            var e = DataSource as IEnumerable;
            if (DataSource is System.Data.DataTable t) e = t.DefaultView;
            if (DataSource is System.Data.DataSet ds && ds.Tables.Count > 0) e = ds.Tables[0].DefaultView;
            PerformDataBinding(e);
        }

        protected override void OnInit(EventArgs e) { base.OnInit(e); Page.RegisterRequiresPostBack(this); AddTemplates(); }

        /// <summary>Each item holds its ItemTemplate's controls, children of the combo box, shown in its drop-down.</summary>
        void AddTemplates()
        {
            if (ItemTemplate == null) return;
            Controls.Clear();
            foreach (var it in Items) { it.ID = "i" + Controls.Count; ItemTemplate.InstantiateIn(it); Controls.Add(it); }
        }

        protected override object SaveViewState() { return new object[] { base.SaveViewState(), ControlItem.SaveList(Items) }; }
        protected override void LoadViewState(object savedState)
        {
            var a = (object[])savedState;
            base.LoadViewState(a[0]);
            ControlItem.LoadList(Items, a[1]);
            AddTemplates();
        }

        string oldText, oldValue;
        bool indexChanged;

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string text = postCollection[UniqueID];
            string value = postCollection[UniqueID + "$value"];
            if (text == null) return false;
            oldText = Text; oldValue = SelectedValue;
            int oldIndex = SelectedIndex;
            RadComboBoxItem item = null;
            if (value != null)
            {
                item = Items.FindItemByValue(value);
                if (item == null && value.Length > 0 && EnableLoadOnDemand) { item = new RadComboBoxItem(text, value); Items.Add(item); }
            }
            if (item == null || item.Text != text) item = Items.FindItemByText(text) ?? (AllowCustomText ? null : item);
            for (int i = 0; i < Items.Count; i++) Items[i].Selected = Items[i] == item;
            ViewState["Text"] = text;
            indexChanged = SelectedIndex != oldIndex;
            return indexChanged || text != oldText;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            if (indexChanged) SelectedIndexChanged?.Invoke(this, new RadComboBoxSelectedIndexChangedEventArgs(Text, SelectedValue));
            TextChanged?.Invoke(this, EventArgs.Empty);
        }

        string callbackResult;

        void ICallbackEventHandler.RaiseCallbackEvent(string eventArgument)
        {
            // argument: number of items already shown, a tab, the typed text
            int tab = eventArgument.IndexOf('\t');
            var args = new RadComboBoxItemsRequestedEventArgs
            {
                NumberOfItems = tab > 0 ? int.Parse(eventArgument.Substring(0, tab)) : 0,
                Text = tab >= 0 ? eventArgument.Substring(tab + 1) : eventArgument
            };
            Items.Clear();
            ItemsRequested?.Invoke(this, args);
            var sb = new System.Text.StringBuilder("{\"items\":[");
            for (int i = 0; i < Items.Count; i++)
            {
                if (i > 0) sb.Append(',');
                sb.Append("{\"text\":").Append(ClientScript.Quote(Items[i].Text)).Append(",\"value\":").Append(ClientScript.Quote(Items[i].Value)).Append('}');
            }
            sb.Append("],\"message\":").Append(ClientScript.Quote(args.Message ?? "")).Append(",\"endOfItems\":").Append(args.EndOfItems ? "true" : "false").Append('}');
            callbackResult = sb.ToString();
        }

        string ICallbackEventHandler.GetCallbackResult() { return callbackResult; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            string callback = ItemsRequested != null
                ? Page.ClientScript.GetCallbackEventReference(this, "arg", "Telerik.comboCallback", "context", "Telerik.comboCallbackError", true) : null;
            ClientScript.Create(this, "ComboBox", ClientScript.Props(
                "items", ClientScript.Raw(ItemScript.Items(Items, null, null)),
                "callback", callback == null ? null : ClientScript.Raw("function(arg,context){" + callback + ";}"),
                "servicePath", WebServiceSettings.Path == null ? null : ResolveUrl(WebServiceSettings.Path), "serviceMethod", WebServiceSettings.Method,
                "allowCustomText", AllowCustomText, "markFirstMatch", MarkFirstMatch, "loadOnDemand", EnableLoadOnDemand || ItemsRequested != null, "templated", ItemTemplate != null,
                "autoPostBack", AutoPostBack || SelectedIndexChanged != null && AutoPostBack, "separator", AutoCompleteSeparator, "enabled", Enabled,
                "onClientSelectedIndexChanged", OnClientSelectedIndexChanged, "onClientSelectedIndexChanging", OnClientSelectedIndexChanging,
                "onClientItemsRequesting", OnClientItemsRequesting, "onClientItemsRequested", OnClientItemsRequested,
                "onClientItemsRequestFailed", OnClientItemsRequestFailed, "onClientKeyPressing", OnClientKeyPressing,
                "onClientDropDownOpening", OnClientDropDownOpening, "onClientDropDownOpened", OnClientDropDownOpened));
        }

        protected override void Render(HtmlTextWriter w)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            w.AddAttribute(HtmlTextWriterAttribute.Class, ("RadComboBox " + CssClass).Trim());
            w.AddStyleAttribute(HtmlTextWriterStyle.Display, "inline-block");
            w.AddStyleAttribute(HtmlTextWriterStyle.Position, "relative");
            if (!Width.IsEmpty) w.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            w.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_Input");
            w.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            w.AddAttribute("autocomplete", "off");
            w.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
            if (!string.IsNullOrEmpty(EmptyMessage)) w.AddAttribute("placeholder", EmptyMessage);
            if (!AllowCustomText && !EnableLoadOnDemand && ItemsRequested == null) w.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
            if (!Enabled) w.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            if (TabIndex != 0) w.AddAttribute(HtmlTextWriterAttribute.Tabindex, TabIndex.ToString());
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
            w.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$value");
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_value");
            w.AddAttribute(HtmlTextWriterAttribute.Value, SelectedValue);
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_DropDown");
            w.AddAttribute(HtmlTextWriterAttribute.Class, "rcbSlide");
            w.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            foreach (Control c in Controls) { w.AddAttribute(HtmlTextWriterAttribute.Class, "rcbItem"); w.RenderBeginTag(HtmlTextWriterTag.Div); foreach (Control t in c.Controls) t.RenderControl(w); w.RenderEndTag(); }
            w.RenderEndTag();
            w.RenderEndTag();
        }
    }

    // ---- ListBox ----
    public enum ListBoxSelectionMode { Single, Multiple }
    public enum ListBoxButtonPosition { Left, Right, Top, Bottom }
    [Flags] public enum ListBoxReorderButtons { None = 0, Common = 1, All = 3 }

    public class ListBoxButtonSettings
    {
        public bool ShowDelete { get; set; } = true;
        public bool ShowEdit { get; set; }
        public bool ShowReorder { get; set; } = true;
        public bool RenderButtonText { get; set; }
        public ListBoxButtonPosition Position { get; set; } = ListBoxButtonPosition.Right;
        public ListBoxReorderButtons ReorderButtons { get; set; } = ListBoxReorderButtons.Common;
    }

    public class RadListBoxItem : ControlItem, INamingContainer, IDataItemContainer
    {
        public RadListBoxItem() { }
        public RadListBoxItem(string text) { Text = text; }
        public RadListBoxItem(string text, string value) { Text = text; Value = value; }
        public bool Selected { get { return (bool)(ViewState["Selected"] ?? false); } set { ViewState["Selected"] = value; } }
        public bool Checked { get { return (bool)(ViewState["Checked"] ?? false); } set { ViewState["Checked"] = value; } }
        public RadListBox ListBox { get; internal set; }
        int IDataItemContainer.DataItemIndex { get { return Index; } }
        int IDataItemContainer.DisplayIndex { get { return Index; } }
    }

    public class RadListBoxItemCollection : ControlItemCollection<RadListBoxItem>
    {
        internal RadListBox ListBox;
        protected override void InsertItem(int index, RadListBoxItem item) { item.ListBox = ListBox; base.InsertItem(index, item); ListBox?.ItemAdded(item); }
        protected override void RemoveItem(int index) { var it = this[index]; base.RemoveItem(index); ListBox?.Controls.Remove(it); }
        protected override void ClearItems() { foreach (var it in this) ListBox?.Controls.Remove(it); base.ClearItems(); }
    }

    public class RadListBoxReorderingEventArgs : EventArgs
    {
        public RadListBoxReorderingEventArgs(IList<RadListBoxItem> items, int offset) { Items = items; Offset = offset; }
        public IList<RadListBoxItem> Items { get; private set; }
        public int Offset { get; private set; }
        public bool Cancel { get; set; }
    }

    public delegate void RadListBoxReorderingEventHandler(object sender, RadListBoxReorderingEventArgs e);

    /// <summary>List box: the items are children of the list (their controls render inside them). Selection and
    /// check state come back in hidden fields; reordering posts back "reorder:offset".</summary>
    [ParseChildren(true)]
    public class RadListBox : RadDataBoundControl, IPostBackDataHandler, IPostBackEventHandler, INamingContainer
    {
        public RadListBox() { items = new RadListBoxItemCollection { ListBox = this }; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadListBoxItemCollection Items { get { return items; } }
        readonly RadListBoxItemCollection items;
        public ListBoxButtonSettings ButtonSettings { get; } = new ListBoxButtonSettings();
        public ListBoxSelectionMode SelectionMode { get; set; }
        public bool CheckBoxes { get; set; }
        public bool AllowReorder { get; set; }
        public bool AllowDelete { get; set; }
        public bool AutoPostBackOnReorder { get; set; }
        public string DataKeyField { get; set; }
        public string OnClientItemDoubleClicked { get; set; }
        public string OnClientContextMenu { get; set; }
        public string OnClientSelectedIndexChanged { get; set; }
        [TemplateContainer(typeof(RadListBoxItem)), PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate ItemTemplate { get; set; }
        [TemplateContainer(typeof(RadListBox)), PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate HeaderTemplate { get; set; }
        public event RadListBoxReorderingEventHandler Reordering;

        public IList<RadListBoxItem> SelectedItems { get { var l = new List<RadListBoxItem>(); foreach (var i in Items) if (i.Selected) l.Add(i); return l; } }
        public int SelectedIndex
        {
            get { for (int i = 0; i < Items.Count; i++) if (Items[i].Selected) return i; return -1; }
            set { for (int i = 0; i < Items.Count; i++) Items[i].Selected = i == value; }
        }
        public RadListBoxItem SelectedItem { get { int i = SelectedIndex; return i < 0 ? null : Items[i]; } }
        public string SelectedValue { get { return SelectedItem?.Value ?? ""; } }

        internal void ItemAdded(RadListBoxItem item)
        {
            item.ID = "i" + Controls.Count;
            Controls.Add(item);
            if (ItemTemplate != null && item.Controls.Count == 0 && !loading) ItemTemplate.InstantiateIn(item);
        }

        bool loading;

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            if (DataSource == null) { foreach (var i in Items) i.DataBind(); return; }
            Items.Clear();
            IEnumerable data = DataSource as IEnumerable;
            if (DataSource is System.Data.DataTable t) data = t.DefaultView;
            if (data == null) return;
            foreach (object o in data)
            {
                var item = new RadListBoxItem
                {
                    Text = string.IsNullOrEmpty(DataTextField) ? o.ToString() : Convert.ToString(DataBinder.GetPropertyValue(o, DataTextField)),
                    Value = string.IsNullOrEmpty(DataValueField) ? o.ToString() : Convert.ToString(DataBinder.GetPropertyValue(o, DataValueField)),
                    DataItem = o
                };
                Items.Add(item);
                item.DataBind();
            }
        }

        protected override void OnInit(EventArgs e) { base.OnInit(e); Page.RegisterRequiresPostBack(this); }

        protected override object SaveViewState() { return new object[] { base.SaveViewState(), ControlItem.SaveList(Items) }; }
        protected override void LoadViewState(object savedState)
        {
            var a = (object[])savedState;
            base.LoadViewState(a[0]);
            loading = ItemTemplate == null;
            ControlItem.LoadList(Items, a[1]);
            loading = false;
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string sel = postCollection[UniqueID + "$selected"];
            if (sel != null) { var s = new HashSet<string>(sel.Split(',')); for (int i = 0; i < Items.Count; i++) Items[i].Selected = s.Contains(i.ToString()); }
            string chk = postCollection[UniqueID + "$checked"];
            if (chk != null && CheckBoxes) { var s = new HashSet<string>(chk.Split(',')); for (int i = 0; i < Items.Count; i++) Items[i].Checked = s.Contains(i.ToString()); }
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            if (!eventArgument.StartsWith("reorder:")) return;
            int offset = int.Parse(eventArgument.Substring(8));
            var items = SelectedItems;
            var args = new RadListBoxReorderingEventArgs(items, offset);
            Reordering?.Invoke(this, args);
            if (args.Cancel || items.Count == 0) return;
            var moved = new List<RadListBoxItem>(items);
            if (offset > 0) moved.Reverse();
            foreach (var it in moved)
            {
                int from = Items.IndexOf(it), to = from + offset;
                if (to < 0 || to >= Items.Count) continue;
                Items.RemoveAt(from);
                Items.Insert(to, it);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ClientScript.Create(this, "ListBox", ClientScript.Props("items", ClientScript.Raw(ItemScript.Items(Items, null, null)),
                "multiple", SelectionMode == ListBoxSelectionMode.Multiple, "reorderPostBack", Reordering != null || AutoPostBackOnReorder,
                "onClientItemDoubleClicked", OnClientItemDoubleClicked, "onClientContextMenu", OnClientContextMenu,
                "onClientSelectedIndexChanged", OnClientSelectedIndexChanged));
        }

        protected override void Render(HtmlTextWriter w)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            w.AddAttribute(HtmlTextWriterAttribute.Class, ("RadListBox " + CssClass).Trim());
            if (!Width.IsEmpty) w.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
            if (!Height.IsEmpty) { w.AddStyleAttribute(HtmlTextWriterStyle.Height, Height.ToString()); w.AddStyleAttribute(HtmlTextWriterStyle.OverflowY, "auto"); }
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            foreach (var f in new[] { "selected", "checked" })
            {
                var l = new List<string>();
                for (int i = 0; i < Items.Count; i++) if (f == "selected" ? Items[i].Selected : Items[i].Checked) l.Add(i.ToString());
                w.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
                w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$" + f);
                w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_" + f);
                w.AddAttribute(HtmlTextWriterAttribute.Value, string.Join(",", l));
                w.RenderBeginTag(HtmlTextWriterTag.Input);
                w.RenderEndTag();
            }
            w.AddAttribute(HtmlTextWriterAttribute.Class, "rlbList");
            w.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < Items.Count; i++)
            {
                var it = Items[i];
                w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_i" + i);
                w.AddAttribute(HtmlTextWriterAttribute.Class, it.Selected ? "rlbItem rlbSelected" : "rlbItem");
                w.RenderBeginTag(HtmlTextWriterTag.Li);
                if (CheckBoxes)
                {
                    w.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                    w.AddAttribute(HtmlTextWriterAttribute.Class, "rlbCheck");
                    if (it.Checked) w.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                    w.RenderBeginTag(HtmlTextWriterTag.Input);
                    w.RenderEndTag();
                }
                if (it.Controls.Count > 0) foreach (Control c in it.Controls) c.RenderControl(w);
                else { w.RenderBeginTag(HtmlTextWriterTag.Span); w.WriteEncodedText(it.Text); w.RenderEndTag(); }
                w.RenderEndTag();
            }
            w.RenderEndTag();
            w.RenderEndTag();
        }
    }

    // ---- Editor ----
    [Flags] public enum EditModes { Design = 1, Html = 2, Preview = 4, All = 7 }

    public class FileManagerDialogConfiguration
    {
        [TypeConverter(typeof(StringArrayConverter))] public string[] ViewPaths { get; set; }
        [TypeConverter(typeof(StringArrayConverter))] public string[] UploadPaths { get; set; }
        [TypeConverter(typeof(StringArrayConverter))] public string[] DeletePaths { get; set; }
        public int MaxUploadFileSize { get; set; }
    }

    /// <summary>HTML editor: an editable area (Design), its source (Html) or a read-only view (Preview);
    /// Content comes back URI-encoded in a hidden field (so that request validation passes it).</summary>
    public class RadEditor : RadWebControl, IPostBackDataHandler
    {
        public string Content { get { return (string)ViewState["Content"] ?? ""; } set { ViewState["Content"] = value; } }
        public string Text { get { return HttpUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(Content, "<[^>]*>", "")); } }
        public EditModes EditModes { get; set; } = EditModes.All;
        public string ToolsFile { get; set; }
        public string Language { get; set; }
        public string OnClientLoad { get; set; }
        public string OnClientCommandExecuting { get; set; }
        public FileManagerDialogConfiguration ImageManager { get; } = new FileManagerDialogConfiguration();
        public FileManagerDialogConfiguration DocumentManager { get; } = new FileManagerDialogConfiguration();
        public FileManagerDialogConfiguration FlashManager { get; } = new FileManagerDialogConfiguration();
        public FileManagerDialogConfiguration MediaManager { get; } = new FileManagerDialogConfiguration();
        public FileManagerDialogConfiguration TemplateManager { get; } = new FileManagerDialogConfiguration();

        protected override void OnInit(EventArgs e) { base.OnInit(e); Page.RegisterRequiresPostBack(this); }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string v = postCollection[UniqueID];
            if (v == null || (EditModes & (EditModes.Design | EditModes.Html)) == 0) return false;
            Content = Uri.UnescapeDataString(v);
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ClientScript.Create(this, "Editor", ClientScript.Props("editable", (EditModes & EditModes.Design) != 0, "onClientLoad", OnClientLoad));
        }

        protected override void Render(HtmlTextWriter w)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_wrapper");
            w.AddAttribute(HtmlTextWriterAttribute.Class, "RadEditor");
            if (!Width.IsEmpty) w.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_contentDiv");
            w.AddAttribute(HtmlTextWriterAttribute.Class, "reContentArea");
            if ((EditModes & EditModes.Design) != 0) w.AddAttribute("contenteditable", "true");
            w.AddStyleAttribute(HtmlTextWriterStyle.Height, Height.IsEmpty ? "300px" : Height.ToString());
            w.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "auto");
            w.AddStyleAttribute("border", "1px solid #ccc");
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            w.Write(Content);
            w.RenderEndTag();
            w.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            w.AddAttribute(HtmlTextWriterAttribute.Value, Uri.EscapeDataString(Content));
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
            w.RenderEndTag();
        }
    }

    // ---- Upload ----
    [Flags] public enum ControlObjectsVisibility { None = 0, CheckBoxes = 1, RemoveButtons = 2, ClearButtons = 4, AddButton = 8, DeleteButton = 16, Default = 27, All = 31 }

    /// <summary>A file posted by the upload control.</summary>
    public class UploadedFile
    {
        readonly HttpPostedFile file;
        internal UploadedFile(HttpPostedFile file) { this.file = file; }
        public string FileName { get { return file.FileName; } }
        public string ContentType { get { return file.ContentType; } }
        public long ContentLength { get { return file.ContentLength; } }
        public Stream InputStream { get { return file.InputStream; } }
        public string GetName() { return Path.GetFileName(file.FileName.Replace('\\', '/')); }
        public string GetExtension() { return Path.GetExtension(GetName()); }
        public void SaveAs(string fileName) { SaveAs(fileName, true); }
        public void SaveAs(string fileName, bool overwrite)
        {
            if (!overwrite && File.Exists(fileName)) throw new IOException("The file " + fileName + " exists.");
            file.SaveAs(fileName);
        }
    }

    public class UploadedFileCollection : System.Collections.ObjectModel.Collection<UploadedFile> { }

    /// <summary>File inputs; files with a name that passes the size and extension checks are UploadedFiles.</summary>
    public class RadUpload : RadWebControl
    {
        public int InitialFileInputsCount { get; set; } = 1;
        public ControlObjectsVisibility ControlObjectsVisibility { get; set; } = ControlObjectsVisibility.Default;
        public int MaxFileSize { get; set; }
        [TypeConverter(typeof(StringArrayConverter))] public string[] AllowedFileExtensions { get; set; }
        public UploadedFileCollection UploadedFiles { get { Collect(); return uploaded; } }
        public UploadedFileCollection InvalidFiles { get { Collect(); return invalid; } }

        UploadedFileCollection uploaded, invalid;

        void Collect()
        {
            if (uploaded != null) return;
            uploaded = new UploadedFileCollection();
            invalid = new UploadedFileCollection();
            var files = Context.Request.Files;
            for (int i = 0; i < files.Count; i++)
            {
                if (files.AllKeys[i] != UniqueID || string.IsNullOrEmpty(files[i].FileName)) continue;
                var f = new UploadedFile(files[i]);
                bool ok = MaxFileSize <= 0 || f.ContentLength <= MaxFileSize;
                if (ok && AllowedFileExtensions != null && AllowedFileExtensions.Length > 0)
                    ok = Array.Exists(AllowedFileExtensions, x => string.Equals(x, f.GetExtension(), StringComparison.OrdinalIgnoreCase));
                (ok ? uploaded : invalid).Add(f);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page.Form != null) Page.Form.Enctype = "multipart/form-data";
        }

        protected override void Render(HtmlTextWriter w)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            w.AddAttribute(HtmlTextWriterAttribute.Class, "RadUpload");
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            for (int i = 0; i < Math.Max(1, InitialFileInputsCount); i++)
            {
                w.RenderBeginTag(HtmlTextWriterTag.Div);
                w.AddAttribute(HtmlTextWriterAttribute.Type, "file");
                w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
                w.RenderBeginTag(HtmlTextWriterTag.Input);
                w.RenderEndTag();
                w.RenderEndTag();
            }
            if ((ControlObjectsVisibility & ControlObjectsVisibility.AddButton) != 0)
                w.Write("<input type=\"button\" value=\"Add\" onclick=\"var d=this.parentNode.firstElementChild.cloneNode(true);d.firstElementChild.value='';this.parentNode.insertBefore(d,this);\" />");
            w.RenderEndTag();
        }
    }

    /// <summary>Upload progress: the browser shows its own progress, so these render nothing.</summary>
    public class RadProgressArea : RadWebControl { protected override void Render(HtmlTextWriter writer) { } }
    public class RadProgressManager : RadWebControl { protected override void Render(HtmlTextWriter writer) { } }
}
