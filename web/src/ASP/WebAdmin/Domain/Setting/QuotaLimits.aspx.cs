/*
 * Builds the whole quota limits page in code: the DOCTYPE, an html element whose text direction
 * comes from a translation, a head with the title and a script block, and a form. The form holds a
 * save toolbar, a table of nine numeric limit boxes and a limit-action combo box, ten setting-info
 * tooltips, an AJAX manager, a loading panel and a window manager. FrameworkInitialize runs
 * BuildPage, which calls BuildHead and then BuildForm. The script block's render delegate runs
 * only at render time, so it can read ClientIDs of controls that BuildForm creates later. Each
 * builder assigns a field of the base class, and the code-behind's load and save overrides read
 * those same fields.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

namespace ASP
{
    /// <summary>
    /// The page class served for the quota limits URL; it derives from the code-behind class and
    /// fills that class's control fields from BuildPage, so those fields are null until
    /// FrameworkInitialize has run.
    /// </summary>
    public class webadmin_domain_setting_quotalimits_aspx : global::WebAdmin_Domain_Setting_QuotaLimits, IHttpHandler
    {
        public webadmin_domain_setting_quotalimits_aspx()
        {
            // The page uses this app-relative path as its own location when it resolves relative
            // URLs.
            AppRelativeVirtualPath = "~/WebAdmin/Domain/Setting/QuotaLimits.aspx";
        }

        protected override void FrameworkInitialize()
        {
            // The base initialization runs first, and the control tree is built before any later
            // page stage needs the controls.
            base.FrameworkInitialize();
            BuildPage();
            // Request validation is switched on after the tree exists, so form, query string and
            // cookie values are checked by ASP.NET when they are read.
            Request.ValidateInput();
        }

        /*******************************************************/

        private string Translate(string key)
        {
            // Reads a key from the global "Translation" resource for the current UI culture; a
            // missing key gives null, which Convert.ToString turns into an empty string.
            return Convert.ToString(GetGlobalResourceObject("Translation", key), CultureInfo.CurrentCulture);
        }

        private void BuildPage()
        {
            // After a postback the browser is returned to the scroll position it had before.
            MaintainScrollPositionOnPostBack = true;
            // Runs before the first Translate call, so any culture it sets applies to every
            // resource lookup below.
            InitializeCulture();

            Controls.Add(new LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));

            HtmlGenericControl html = new HtmlGenericControl("html");
            html.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            // The resource decides the page's reading direction per language, so a right-to-left
            // translation only needs its own value here.
            html.Attributes["dir"] = Translate("TextDirection");
            html.Controls.Add(new LiteralControl("\r\n"));
            // The head goes in before the body markup; both are children of the same html element.
            html.Controls.Add(BuildHead());
            html.Controls.Add(new LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            html.Controls.Add(BuildForm());
            html.Controls.Add(new LiteralControl("\r\n</body>\r\n"));
            Controls.Add(html);
        }

        /*******************************************************/

        private HtmlHead BuildHead()
        {
            HtmlHead head = new HtmlHead();

            HtmlTitle title = new HtmlTitle();
            title.Controls.Add(new LiteralControl(Translate("QuotaPgLblSvrLimitSetting")));
            head.Controls.Add(title);

            // This script block gets no child controls; its content comes from the render delegate
            // set below.
            RadScriptBlock1 = new RadScriptBlock();
            RadScriptBlock1.ID = "RadScriptBlock1";
            // The delegate is called during rendering, when BuildForm has already created every
            // box, setting info and the AJAX manager whose ClientIDs it writes.
            RadScriptBlock1.SetRenderMethodDelegate(RenderScriptBlock);
            head.Controls.Add(RadScriptBlock1);

            return head;
        }

        /// <summary>
        /// Writes the client script as literal fragments joined with server-generated ClientIDs and
        /// translated texts. Each loop writes the first element bare and puts the tail of the
        /// previous $find call before each later one. The first loop therefore declares txt2 to
        /// txt9. For example, at i = 1 it writes the separator with "var txt2" and then txtwarnth's
        /// ClientID.
        /// </summary>
        private void RenderScriptBlock(HtmlTextWriter writer, Control container)
        {
            // The order here fixes the client names: txtmboxsize becomes txt1 and txtdmsmtpqcount
            // becomes txt9.
            Control[] boxes = { txtmboxsize, txtwarnth, txtincint, txtincext, txtoutint, txtoutext, txtdmmboxsize, txtdmsmtpqsize, txtdmsmtpqcount };
            for (int i = 0; i < boxes.Length; i++)
            {
                if (i > 0)
                    writer.Write("\");\r\n\t\tvar txt" + (i + 1) + " = $find(\"");
                writer.Write(boxes[i].ClientID);
            }

            // The position in this array maps each setting info to its client variables: sinfo1
            // gives c1 and lck1, up to sinfo10, which belongs to the limit-action combo box.
            WebAdmin_Control_SettingInfo[] infos = { sinfo1, sinfo2, sinfo3, sinfo4, sinfo5, sinfo6, sinfo7, sinfo8, sinfo9, sinfo10 };

            // --- add lock and lock states
            for (int i = 0; i < infos.Length; i++)
            {
                // The separator closes the previous lckN with toolbar item 1 before it opens the
                // next cN.
                if (i > 0)
                    writer.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c" + (i + 1) + " = $find(\"");
                writer.Write(infos[i].ToolbarID);
                // cN reads toolbar item 6 and lckN reads item 1 of the same toolbar. For info
                // index 2, this writes "var c3 = $find(id).get_items().getItem(6)" and then "var
                // lck3 = $find(id".
                writer.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck" + (i + 1) + " = $find(\"");
                writer.Write(infos[i].ToolbarID);
            }

            // This closes lck10. The generated test calls CheckLocked if any row has its lock item
            // set while item 6 is clear; otherwise it calls CheckApply, whose c1 declaration opens
            // at the end of this fragment.
            writer.Write("\").get_items().getItem(1).get_isChecked();\r\n\r\n\t\tif ((!c1 && lck1) || (!c2 && lck2) || (!c3 && lck3) || (!c4 && lck4) || (!c5 && lck5) || (!c6 && lck6) || (!c7 && lck7) || (!c8 && lck8) || (!c9 && lck9) || (!c10 && lck10))\r\n\t\t\tCheckLocked();\r\n\r\n\t\telse\r\n\t\t\tCheckApply();\r\n\t}\r\n\r\n\tfunction CheckApply()\r\n\t{\r\n\t\tvar c1 = $find(\"");

            // --- apply states
            for (int i = 0; i < infos.Length; i++)
            {
                // In CheckApply, cN is rebound to toolbar item 3, the apply item.
                if (i > 0)
                    writer.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c" + (i + 1) + " = $find(\"");
                writer.Write(infos[i].ToolbarID);
            }

            // When no apply item is checked, the script clears the changed flag and posts
            // "SaveCurrent1" to the AJAX manager. When any apply item is checked, it goes through
            // CheckSelected instead.
            writer.Write("\").get_items().getItem(3).get_isChecked();\r\n\r\n\t\tif (c1 || c2 || c3 || c4 || c5 || c6 || c7 || c8 || c9 || c10)\r\n\t\t\tCheckSelected();\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            writer.Write(RadAjaxManager1.ClientID);
            // Translated texts are placed inside single-quoted JavaScript strings as they are.
            writer.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t}\r\n\t}\r\n\r\n\tfunction CheckLocked()\r\n\t{\r\n\t    var LockSet = '");
            writer.Write(Translate("JavaDomainSettingLockGrUs"));
            writer.Write("';\r\n\t    var ProCeed = '");
            writer.Write(Translate("JavaGeneralDoYouWantProceed"));
            writer.Write("';\r\n        var Confirm = '");
            writer.Write(Translate("JavaGeneralConfirmtoApply"));
            writer.Write(RadAjaxManager1.ClientID);
            // This fragment ends the previous function and adds a Trim helper that strips leading
            // and trailing whitespace with a regular expression. It then opens CheckSelected.
            writer.Write("\").ajaxRequest(arg);\r\n\t    }\r\n\t}\r\n\r\n\tfunction Trim(stringToTrim)\r\n\t{\r\n\t\treturn stringToTrim.replace(/^\\s+|\\s+$/g, \"\");\r\n\t}\r\n\r\n\tfunction CheckSelected()\r\n\t{\r\n\t    var YouHaveSelect = '");
            writer.Write(Translate("JavaDomainSettingYouHaveSelected"));
            writer.Write("';\r\n\t\tvar PleaseSelect = '");
            writer.Write(Translate("JavaDomainSettingPleaseSelected"));
            writer.Write("';\r\n\t\tvar Confirm = '");
            writer.Write(Translate("JavaGeneralConfirmtoApply"));
            writer.Write(Translate("JavaDomainSettingAreYouSureApply"));
            writer.Write("';\r\n        var DoYouWant = '");
            writer.Write(Translate("JavaDomainSettingDoYouWantSaveDomain"));
            writer.Write("';\r\n        var Confirm = '");
            writer.Write(Translate("JavaGeneralConfirmtoApply"));
            // A dialog result of 'ok' clears the changed flag and posts "SaveAll"; the server
            // receives it through the AjaxRequest event wired in BuildAjaxManager.
            writer.Write("';\r\n\r\n\t    if (arg == 'ok')\r\n\t    {\r\n\t\t\tchanged = false;\r\n\t        $find(\"");
            writer.Write(RadAjaxManager1.ClientID);
            writer.Write("\").ajaxRequest(\"SaveAll\");\r\n\t\t}\r\n\t}\r\n\r\n\tfunction ConfirmApplyCurrent(arg)\r\n\t{\r\n\t    if (arg == true)\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t        $find(\"");
            writer.Write(RadAjaxManager1.ClientID);
            // ConfirmApplyCurrent posts "SaveCurrent2" only when its argument is true. In
            // LockSetting10, checking the lock disables the tenth toolbar and the combo box.
            writer.Write("\").ajaxRequest(\"SaveCurrent2\");\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting10(toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$find(\"");
            writer.Write(DropDownLimitsAction.ClientID);
            // When the lock is released, the toolbar is enabled again, but the combo box is
            // enabled only if item 0 of that toolbar is checked.
            writer.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (toolbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t    $find(\"");
            writer.Write(DropDownLimitsAction.ClientID);
            writer.Write("\").enable();\r\n\r\n\t\t\telse\r\n\t\t\t    $find(\"");
            writer.Write(DropDownLimitsAction.ClientID);
            // EnableSetting10 keeps the combo box enabled exactly while the clicked item is
            // checked.
            writer.Write("\").disable();\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSetting10(toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t    $find(\"");
            writer.Write(DropDownLimitsAction.ClientID);
            writer.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            writer.Write(DropDownLimitsAction.ClientID);
            writer.Write("\").disable();\r\n\t}\r\n\r\n\t/*=======================================================================*/\r\n\r\n\tfunction pageLoad(sender, eventArgs)\r\n\t{\r\n\t\tScriptScriptMisc_JavaGeneralSettingIfYouContinue = \"");
            // pageLoad assigns the hidden field's ClientID to a script variable; the field's value
            // holds the translated "if you continue" text.
            writer.Write(ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
        }

        /*******************************************************/

        private HtmlForm BuildForm()
        {
            // The form is kept in a field so other page code can reach it.
            form1 = new HtmlForm();
            form1.ID = "form1";

            // The script manager is the first control in the form, ahead of the Rad controls that
            // depend on it. It registers the Misc.js script embedded in the Scripts assembly.
            scm = new RadScriptManager();
            scm.ID = "scm";
            ScriptReference miscScript = new ScriptReference();
            miscScript.Assembly = "Scripts";
            miscScript.Name = "Scripts.Scripts.Misc.js";
            scm.Scripts.Add(miscScript);
            form1.Controls.Add(scm);

            // Manages the style sheets that the Rad controls register.
            RadStyleSheetManager1 = new RadStyleSheetManager();
            RadStyleSheetManager1.ID = "RadStyleSheetManager1";
            form1.Controls.Add(RadStyleSheetManager1);

            // The toolbar sits alone in a full-width table row above the settings.
            form1.Controls.Add(new LiteralControl("\r\n    <table width=\"100%\">\r\n        <tr>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t"));
            form1.Controls.Add(BuildMainToolBar());
            form1.Controls.Add(new LiteralControl("\r\n\t\t\t</td>\r\n\t\t</tr>\r\n    </table>\r\n\t"));

            // The AJAX setting refers to the container and toolbar by string ID, so those controls
            // must keep the IDs set in their builders.
            form1.Controls.Add(BuildMainContainer());
            form1.Controls.Add(BuildAjaxManager());
            form1.Controls.Add(BuildLoadingPanel());
            form1.Controls.Add(BuildWindowManager());

            // The hidden input carries a translated prompt to the client, where pageLoad finds it
            // by ClientID.
            ScriptScriptMisc_JavaGeneralSettingIfYouContinue = new HtmlInputHidden();
            ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            ScriptScriptMisc_JavaGeneralSettingIfYouContinue.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            ScriptScriptMisc_JavaGeneralSettingIfYouContinue.Value = Translate("JavaGeneralSettingIfYouContinue");
            form1.Controls.Add(ScriptScriptMisc_JavaGeneralSettingIfYouContinue);

            return form1;
        }

        private RadToolBar BuildMainToolBar()
        {
            stoolmain = new RadToolBar();
            // The theme skin is applied right after creation, and the properties set below
            // override what the skin sets.
            stoolmain.ApplyStyleSheetSkin(this);
            stoolmain.ID = "stoolmain";
            // Client clicks on the toolbar are handled in the browser by the named JavaScript
            // function.
            stoolmain.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            stoolmain.Attributes["style"] = "width: 100%;";

            RadToolBarButton saveButton = new RadToolBarButton();
            // SkinID must be set before ApplyStyleSheetSkin, because the skin that gets applied is
            // chosen by SkinID.
            saveButton.SkinID = "Save";
            saveButton.ApplyStyleSheetSkin(this);
            // The client handler can identify this button by the value "Save".
            saveButton.Value = "Save";
            saveButton.Text = Translate("GeneralLblSvrSave");
            saveButton.ToolTip = Translate("QuotaPgTlpSaveDomainPermission");
            stoolmain.Items.Add(saveButton);

            // The collapse animation lasts 200 ms with an ease-out curve.
            stoolmain.CollapseAnimation.Duration = 200;
            stoolmain.CollapseAnimation.Type = AnimationType.OutQuint;
            return stoolmain;
        }

        /*******************************************************/

        private HtmlGenericControl BuildMainContainer()
        {
            // Must be assigned before any AddFormRow or BuildSettingToolTip call, because both
            // append straight into this field.
            maincontainer = new HtmlGenericControl("div");
            maincontainer.ID = "maincontainer";
            maincontainer.Controls.Add(new LiteralControl("\r\n\t\t<table class=\"form-area0\">"));

            // Tab indexes run from 1 for the first box to 9 for the last, and 10 for the combo
            // box. Only the first row passes firstRow, which puts a blank line on top of its
            // cells.
            txtmboxsize = BuildNumericBox("txtmboxsize", 1);
            im1 = BuildInfoImage("im1");
            AddFormRow("QuotaPgLblSvrMailbox", txtmboxsize, im1, false, true, false);

            txtwarnth = BuildNumericBox("txtwarnth", 2);
            im2 = BuildInfoImage("im2");
            AddFormRow("QuotaPgLblSvrWarningthreshold", txtwarnth, im2, false, false, false);

            txtincint = BuildNumericBox("txtincint", 3);
            im3 = BuildInfoImage("im3");
            AddFormRow("QuotaPgLblSvrIncomingInternalEmailSize", txtincint, im3, false, false, false);

            txtincext = BuildNumericBox("txtincext", 4);
            im4 = BuildInfoImage("im4");
            AddFormRow("QuataPgLblSvrIncomingExternalEmailSize", txtincext, im4, false, false, false);

            txtoutint = BuildNumericBox("txtoutint", 5);
            im5 = BuildInfoImage("im5");
            AddFormRow("QuataPgLblSvrOutgoingInternalEmailSize", txtoutint, im5, false, false, false);

            txtoutext = BuildNumericBox("txtoutext", 6);
            im6 = BuildInfoImage("im6");
            AddFormRow("QuataPgLblSvrOutgoingExternalEmailSize", txtoutext, im6, false, false, false);

            txtdmmboxsize = BuildNumericBox("txtdmmboxsize", 7);
            im7 = BuildInfoImage("im7");
            // Rows 7 to 9 are rendered with display: none, but their boxes are still posted and
            // read by the save code. Row 7 also ends its input cell with a line break.
            AddFormRow("QuotaPgLblSvrDomainMailboxSize", txtdmmboxsize, im7, true, false, true);

            txtdmsmtpqsize = BuildNumericBox("txtdmsmtpqsize", 8);
            im8 = BuildInfoImage("im8");
            AddFormRow("QuotaPgLblSvrQueueDomainSMTPSize", txtdmsmtpqsize, im8, true, false, false);

            txtdmsmtpqcount = BuildNumericBox("txtdmsmtpqcount", 9);
            im9 = BuildInfoImage("im9");
            AddFormRow("QuotaPgLblSvrQueueDomainSMTPCount", txtdmsmtpqcount, im9, true, false, false);

            // The combo box gets no items here. Its selection changes call the named client
            // function.
            DropDownLimitsAction = new RadComboBox();
            DropDownLimitsAction.ApplyStyleSheetSkin(this);
            DropDownLimitsAction.ID = "DropDownLimitsAction";
            DropDownLimitsAction.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";
            DropDownLimitsAction.Width = Unit.Pixel(300);
            DropDownLimitsAction.TabIndex = 10;
            im10 = BuildInfoImage("im10");
            // This row adds the tenth info image, the target for the tenth tooltip.
            AddFormRow("QuotaPgLblSvrMailboxquotalimit", DropDownLimitsAction, im10, false, false, true);

            maincontainer.Controls.Add(new LiteralControl("\r\n\t\t</table>\r\n\t\t"));

            // --- setting info tooltips
            sinfo1 = BuildSettingInfo("sinfo1");
            // Each tooltip targets its image by server ID, so the IDs passed here must match the
            // IDs given to BuildInfoImage above.
            tt1 = BuildSettingToolTip("tt1", "im1", sinfo1);
            sinfo2 = BuildSettingInfo("sinfo2");
            tt2 = BuildSettingToolTip("tt2", "im2", sinfo2);
            sinfo3 = BuildSettingInfo("sinfo3");
            tt3 = BuildSettingToolTip("tt3", "im3", sinfo3);
            sinfo4 = BuildSettingInfo("sinfo4");
            tt4 = BuildSettingToolTip("tt4", "im4", sinfo4);
            sinfo5 = BuildSettingInfo("sinfo5");
            tt5 = BuildSettingToolTip("tt5", "im5", sinfo5);
            sinfo6 = BuildSettingInfo("sinfo6");
            tt6 = BuildSettingToolTip("tt6", "im6", sinfo6);
            sinfo7 = BuildSettingInfo("sinfo7");
            tt7 = BuildSettingToolTip("tt7", "im7", sinfo7);
            sinfo8 = BuildSettingInfo("sinfo8");
            tt8 = BuildSettingToolTip("tt8", "im8", sinfo8);
            sinfo9 = BuildSettingInfo("sinfo9");
            tt9 = BuildSettingToolTip("tt9", "im9", sinfo9);
            sinfo10 = BuildSettingInfo("sinfo10");
            tt10 = BuildSettingToolTip("tt10", "im10", sinfo10);

            // Visible false keeps these controls on the server and out of the rendered page.
            currStatus = new CheckBox();
            currStatus.ApplyStyleSheetSkin(this);
            currStatus.ID = "currStatus";
            currStatus.Visible = false;
            maincontainer.Controls.Add(currStatus);

            currErr = new Literal();
            currErr.ID = "currErr";
            currErr.Visible = false;
            maincontainer.Controls.Add(currErr);

            return maincontainer;
        }

        private void AddFormRow(string labelKey, Control input, Control info, bool hidden, bool firstRow, bool trailingBreak)
        {
            // Both cells of a row start with this same opening; on the first row each cell gets a
            // leading non-breaking space and a line break.
            string cell = "\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">" + (firstRow ? "&nbsp;<br />" : "") + "\r\n\t\t\t\t\t";

            // For example, hidden = true gives <tr style="display: none;">, followed by the label
            // cell's opening.
            maincontainer.Controls.Add(new LiteralControl("\r\n\t\t\t<tr" + (hidden ? " style=\"display: none;\"" : "") + ">" + cell));

            HtmlGenericControl label = new HtmlGenericControl("span");
            label.Attributes["class"] = "formlabel";
            // The translated label is written as markup, not as encoded text.
            label.InnerHtml = Translate(labelKey);
            maincontainer.Controls.Add(label);

            maincontainer.Controls.Add(new LiteralControl("</td>" + cell));
            maincontainer.Controls.Add(input);
            maincontainer.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t"));
            maincontainer.Controls.Add(info);
            // trailingBreak inserts a line break after the info image before the cell and row are
            // closed.
            maincontainer.Controls.Add(new LiteralControl((trailingBreak ? "\r\n\t\t\t\t\t<br />" : "") + "\r\n\t\t\t\t</td>\r\n\t\t\t</tr>"));
        }

        /// <summary>
        /// Creates the numeric box for each limit. It has a minimum of 0, shows whole numbers with
        /// no decimal digits, and runs a client keypress handler.
        /// </summary>
        private RadNumericTextBox BuildNumericBox(string id, short tabIndex)
        {
            RadNumericTextBox box = new RadNumericTextBox();
            box.ApplyStyleSheetSkin(this);
            box.Width = Unit.Pixel(250);
            box.ID = id;
            box.MinValue = 0;
            box.Type = NumericType.Number;
            box.NumberFormat.DecimalDigits = 0;
            box.TabIndex = tabIndex;
            box.ClientEvents.OnKeyPress = "radtxt_KeyPress";
            return box;
        }

        private System.Web.UI.WebControls.Image BuildInfoImage(string id)
        {
            System.Web.UI.WebControls.Image image = new System.Web.UI.WebControls.Image();
            // The "Info" skin is chosen before it is applied, so every info image gets the same
            // themed icon.
            image.SkinID = "Info";
            image.ApplyStyleSheetSkin(this);
            image.ID = id;
            return image;
        }

        private WebAdmin_Control_SettingInfo BuildSettingInfo(string id)
        {
            // LoadControl creates a new instance of the user control; the cast assumes the .ascx
            // is of this type.
            WebAdmin_Control_SettingInfo info = (WebAdmin_Control_SettingInfo)LoadControl("~/WebAdmin/Control/SettingInfo.ascx");
            info.ID = id;
            // Each info's toolbar gets the translated domain-apply tooltip.
            info.ToolBarTooltip = Translate("GeneralLblSvrDomainApply");
            return info;
        }

        private RadToolTip BuildSettingToolTip(string id, string targetId, Control content)
        {
            // Opens on click, centered above the target element, and hides when the pointer leaves
            // the tooltip.
            RadToolTip tip = new RadToolTip();
            tip.ApplyStyleSheetSkin(this);
            tip.ID = id;
            tip.TargetControlID = targetId;
            tip.ShowEvent = ToolTipShowEvent.OnClick;
            tip.Position = ToolTipPosition.TopCenter;
            tip.RelativeTo = ToolTipRelativeDisplay.Element;
            tip.Animation = ToolTipAnimation.None;
            // With IsClientID false, the TargetControlID is treated as a server ID and resolved to
            // the image control.
            tip.IsClientID = false;
            tip.ShowCallout = false;
            tip.HideEvent = ToolTipHideEvent.LeaveToolTip;
            tip.Controls.Add(content);

            // The tooltip is added to maincontainer here, so the AJAX update of maincontainer also
            // re-renders the tooltips and their setting infos.
            maincontainer.Controls.Add(tip);
            maincontainer.Controls.Add(new LiteralControl("\r\n\t\t"));
            return tip;
        }

        /*******************************************************/

        private RadAjaxManager BuildAjaxManager()
        {
            // The manager keeps the UpdatePanel inline rendering mode.
            RadAjaxManager1 = new RadAjaxManager();
            RadAjaxManager1.ApplyStyleSheetSkin(this);
            RadAjaxManager1.ID = "RadAjaxManager1";
            RadAjaxManager1.UpdatePanelsRenderMode = UpdatePanelRenderMode.Inline;

            // Requests raised by the manager itself update the toolbar, with the loading panel
            // shown over it, and the whole container.
            AjaxSetting setting = new AjaxSetting();
            setting.AjaxControlID = "RadAjaxManager1";
            setting.UpdatedControls.Add(new AjaxUpdatedControl { ControlID = "stoolmain", LoadingPanelID = "RadAjaxLoadingPanel1" });
            setting.UpdatedControls.Add(new AjaxUpdatedControl { ControlID = "maincontainer" });
            RadAjaxManager1.AjaxSettings.Add(setting);

            // Client calls to ajaxRequest, such as "SaveAll" from the page script, arrive on the
            // server through this handler.
            RadAjaxManager1.AjaxRequest += RadAjaxManager1_AjaxRequest;
            return RadAjaxManager1;
        }

        private RadAjaxLoadingPanel BuildLoadingPanel()
        {
            RadAjaxLoadingPanel1 = new RadAjaxLoadingPanel();
            RadAjaxLoadingPanel1.ApplyStyleSheetSkin(this);
            RadAjaxLoadingPanel1.ID = "RadAjaxLoadingPanel1";
            // The loading panel uses skin transparency and centers its image.
            RadAjaxLoadingPanel1.EnableSkinTransparency = true;
            RadAjaxLoadingPanel1.BackgroundPosition = AjaxLoadingPanelBackgroundPosition.Center;
            return RadAjaxLoadingPanel1;
        }

        private RadWindowManager BuildWindowManager()
        {
            // Every text on the window manager's built-in dialog buttons and commands comes from
            // the translation resource.
            Singleton = new RadWindowManager();
            Singleton.ApplyStyleSheetSkin(this);
            Singleton.ID = "Singleton";

            RadWindowLocalization localization = new RadWindowLocalization();
            localization.OK = Translate("GeneralLblSvrOk");
            localization.Cancel = Translate("GeneralLblSvrCancel");
            localization.Close = Translate("GeneralLblSvrClose");
            localization.Maximize = Translate("GeneralLblSvrMaximize");
            localization.Minimize = Translate("GeneralLblSvrMinimize");
            localization.No = Translate("GeneralLblSvrNo");
            localization.Yes = Translate("GeneralLblSvrYes");
            localization.PinOff = Translate("GeneralLblSvrPinOff");
            localization.PinOn = Translate("GeneralLblSvrPinOn");
            localization.Reload = Translate("GeneralLblSvrReLoad");
            localization.Restore = Translate("GeneralLblSvrRestore");
            Singleton.Localization = localization;

            return Singleton;
        }
    }
}
