#pragma warning disable 1591

using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace ASP {
    
    
    public partial class webadmin_user_setting_webmail_aspx : global::WebAdmin_User_Setting_Webmail, System.Web.IHttpHandler {
        
        /// <summary>Builds the page view holding the mail reading options.</summary>
        private RadPageView __BuildControlPageViewReading() {
            RadPageView pageView = new RadPageView();
            PageViewReading = pageView;
            pageView.ApplyStyleSheetSkin(this);
            pageView.ID = "PageViewReading";
            IParserAccessor parser = pageView;
            parser.AddParsedSubObject(new LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            parser.AddParsedSubObject(__BuildControl__control24());
            parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            parser.AddParsedSubObject(__BuildControlDropDownPageCount());
            parser.AddParsedSubObject(new LiteralControl("&nbsp;\r\n                        "));
            parser.AddParsedSubObject(__BuildControlimread1());
            parser.AddParsedSubObject(new LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            parser.AddParsedSubObject(__BuildControl__control33());
            parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td>\r\n                        "));
            parser.AddParsedSubObject(__BuildControlDropDownSortFolder());
            parser.AddParsedSubObject(new LiteralControl("&nbsp;\r\n                        "));
            parser.AddParsedSubObject(__BuildControlimread2());
            parser.AddParsedSubObject(new LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            parser.AddParsedSubObject(__BuildControl__control44());
            parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            parser.AddParsedSubObject(__BuildControlDropDownSortDir());
            parser.AddParsedSubObject(new LiteralControl("&nbsp;\r\n                        "));
            parser.AddParsedSubObject(__BuildControlimread3());
            parser.AddParsedSubObject(new LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td>\r\n                        "));
            parser.AddParsedSubObject(__BuildControl__control48());
            parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            parser.AddParsedSubObject(__BuildControlDropDownCheckMailFreq());
            parser.AddParsedSubObject(new LiteralControl("&nbsp;"));
            parser.AddParsedSubObject(__BuildControl__control55());
            parser.AddParsedSubObject(new LiteralControl("\r\n                        "));
            parser.AddParsedSubObject(__BuildControlimread4());
            parser.AddParsedSubObject(new LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            parser.AddParsedSubObject(__BuildControl__control56());
            parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            parser.AddParsedSubObject(__BuildControlRadioPaneOption());
            parser.AddParsedSubObject(new LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            parser.AddParsedSubObject(__BuildControlimread6());
            parser.AddParsedSubObject(CreateResourceBasedLiteralControl(33850, 305, true));
            parser.AddParsedSubObject(__BuildControlchkautopre());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t"));
            parser.AddParsedSubObject(__BuildControllblchkautopre());
            parser.AddParsedSubObject(new LiteralControl("\r\n                        "));
            parser.AddParsedSubObject(__BuildControlimread7());
            parser.AddParsedSubObject(new LiteralControl("<br />\r\n                        "));
            parser.AddParsedSubObject(__BuildControlchkplaintext());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t"));
            parser.AddParsedSubObject(__BuildControllblchkplaintext());
            parser.AddParsedSubObject(new LiteralControl("\r\n                        "));
            parser.AddParsedSubObject(__BuildControlimread8());
            parser.AddParsedSubObject(new LiteralControl("<br />\r\n                        "));
            parser.AddParsedSubObject(__BuildControlchkdispimg());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t"));
            parser.AddParsedSubObject(__BuildControllblchkdispimg());
            parser.AddParsedSubObject(new LiteralControl("\r\n                        "));
            parser.AddParsedSubObject(__BuildControlimread9());
            parser.AddParsedSubObject(new LiteralControl("<br />\r\n                        "));
            parser.AddParsedSubObject(__BuildControlchkdisptxt());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t\t\t"));
            parser.AddParsedSubObject(__BuildControllblchkdisptxt());
            parser.AddParsedSubObject(new LiteralControl("\r\n                        "));
            parser.AddParsedSubObject(__BuildControlimread10());
            parser.AddParsedSubObject(new LiteralControl("<br />\r\n                        "));
            parser.AddParsedSubObject(__BuildControlchkautopre_hiddeninp());
            parser.AddParsedSubObject(new LiteralControl("\r\n                        "));
            parser.AddParsedSubObject(__BuildControlchkplaintext_hiddeninp());
            parser.AddParsedSubObject(new LiteralControl("\r\n                        "));
            parser.AddParsedSubObject(__BuildControlchkdispimg_hiddeninp());
            parser.AddParsedSubObject(new LiteralControl("\r\n                        "));
            parser.AddParsedSubObject(__BuildControlchkdisptxt_hiddeninp());
            parser.AddParsedSubObject(new LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td colspan=\"2\"><hr /></td>\r\n                </tr>\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            parser.AddParsedSubObject(__BuildControl__control61());
            parser.AddParsedSubObject(new LiteralControl("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            parser.AddParsedSubObject(__BuildControlRadioAlertOption());
            parser.AddParsedSubObject(new LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            parser.AddParsedSubObject(__BuildControlimread5());
            parser.AddParsedSubObject(new LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            "));
            parser.AddParsedSubObject(__BuildControlttread1());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            parser.AddParsedSubObject(__BuildControlttread2());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            parser.AddParsedSubObject(__BuildControlttread3());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            parser.AddParsedSubObject(__BuildControlttread4());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            parser.AddParsedSubObject(__BuildControlttread5());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            parser.AddParsedSubObject(__BuildControlttread6());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            parser.AddParsedSubObject(__BuildControlttread7());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            parser.AddParsedSubObject(__BuildControlttread8());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            parser.AddParsedSubObject(__BuildControlttread9());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            parser.AddParsedSubObject(__BuildControlttread10());
            parser.AddParsedSubObject(new LiteralControl("\r\n        "));
            return pageView;
        }
        
        /// <summary>Display name label.</summary>
        private HtmlGenericControl __BuildControl__control67() {
            HtmlGenericControl label = new HtmlGenericControl("span");
            label.Attributes["class"] = "formlabel";
            label.SetRenderMethodDelegate(new RenderMethod(RenderDisplayNameLabel));
            return label;
        }
        
        private void RenderDisplayNameLabel(HtmlTextWriter writer, Control parameterContainer) {
            writer.Write(GetGlobalResourceObject("Translation", "GeneralLblSvrDisplayName"));
        }
        
        private void SetDisplayNameClientEvents(InputClientEvents clientEvents) {
            clientEvents.OnKeyPress = "radtxt_KeyPress";
        }
        
        /// <summary>txtdispname control.</summary>
        private RadTextBox __BuildControltxtdispname() {
            RadTextBox textBox = new RadTextBox();
            txtdispname = textBox;
            textBox.ApplyStyleSheetSkin(this);
            textBox.ID = "txtdispname";
            textBox.Width = Unit.Pixel(300);
            SetDisplayNameClientEvents(textBox.ClientEvents);
            return textBox;
        }
        
        /// <summary>imsend1 control.</summary>
        private System.Web.UI.WebControls.Image __BuildControlimsend1() {
            System.Web.UI.WebControls.Image image = new System.Web.UI.WebControls.Image();
            imsend1 = image;
            image.SkinID = "Info";
            image.ApplyStyleSheetSkin(this);
            image.ID = "imsend1";
            return image;
        }
        
        /// <summary>Reply address label.</summary>
        private HtmlGenericControl __BuildControl__control69() {
            HtmlGenericControl label = new HtmlGenericControl("span");
            label.Attributes["class"] = "formlabel";
            label.SetRenderMethodDelegate(new RenderMethod(RenderReplyAddressLabel));
            return label;
        }
        
        private void RenderReplyAddressLabel(HtmlTextWriter writer, Control parameterContainer) {
            writer.Write(GetGlobalResourceObject("Translation", "WebMailReplyAddress"));
        }
        
        private void SetReplyToClientEvents(InputClientEvents clientEvents) {
            clientEvents.OnKeyPress = "radtxt_KeyPress";
        }
        
        /// <summary>txtreplyto control.</summary>
        private RadTextBox __BuildControltxtreplyto() {
            RadTextBox textBox = new RadTextBox();
            txtreplyto = textBox;
            textBox.ApplyStyleSheetSkin(this);
            textBox.ID = "txtreplyto";
            textBox.Width = Unit.Pixel(300);
            SetReplyToClientEvents(textBox.ClientEvents);
            return textBox;
        }
        
        /// <summary>imsend2 control.</summary>
        private System.Web.UI.WebControls.Image __BuildControlimsend2() {
            System.Web.UI.WebControls.Image image = new System.Web.UI.WebControls.Image();
            imsend2 = image;
            image.SkinID = "Info";
            image.ApplyStyleSheetSkin(this);
            image.ID = "imsend2";
            return image;
        }
        
        /// <summary>chksendoption1 control.</summary>
        private HtmlInputCheckBox __BuildControlchksendoption1() {
            HtmlInputCheckBox checkBox = new HtmlInputCheckBox();
            chksendoption1 = checkBox;
            checkBox.ID = "chksendoption1";
            checkBox.Attributes["type"] = "checkbox";
            checkBox.Attributes["onclick"] = "ToggleCheck(this);";
            return checkBox;
        }
        
        /// <summary>lblchksendopt1 control.</summary>
        private HtmlGenericControl __BuildControllblchksendopt1() {
            HtmlGenericControl label = new HtmlGenericControl("label");
            lblchksendopt1 = label;
            label.ID = "lblchksendopt1";
            label.Attributes["for"] = "chksendoption1";
            label.SetRenderMethodDelegate(new RenderMethod(RenderSaveSentCopyLabel));
            return label;
        }
        
        private void RenderSaveSentCopyLabel(HtmlTextWriter writer, Control parameterContainer) {
            writer.Write(GetGlobalResourceObject("Translation", "WebMailSaveCopyOfSentMessage"));
        }
        
        /// <summary>imsend3 control.</summary>
        private System.Web.UI.WebControls.Image __BuildControlimsend3() {
            System.Web.UI.WebControls.Image image = new System.Web.UI.WebControls.Image();
            imsend3 = image;
            image.SkinID = "Info";
            image.ApplyStyleSheetSkin(this);
            image.ID = "imsend3";
            return image;
        }
        
        /// <summary>chksendoption2 control.</summary>
        private HtmlInputCheckBox __BuildControlchksendoption2() {
            HtmlInputCheckBox checkBox = new HtmlInputCheckBox();
            chksendoption2 = checkBox;
            checkBox.ID = "chksendoption2";
            checkBox.Attributes["type"] = "checkbox";
            checkBox.Attributes["onclick"] = "ToggleCheck(this);";
            return checkBox;
        }
        
        /// <summary>lblchksendopt2 control.</summary>
        private HtmlGenericControl __BuildControllblchksendopt2() {
            HtmlGenericControl label = new HtmlGenericControl("label");
            lblchksendopt2 = label;
            label.ID = "lblchksendopt2";
            label.Attributes["for"] = "chksendoption2";
            label.SetRenderMethodDelegate(new RenderMethod(RenderAutoAddRecipientsLabel));
            return label;
        }
        
        private void RenderAutoAddRecipientsLabel(HtmlTextWriter writer, Control parameterContainer) {
            writer.Write(GetGlobalResourceObject("Translation", "WebMailAutomaticallyAddPeopleIReply"));
        }
        
        /// <summary>imsend4 control.</summary>
        private System.Web.UI.WebControls.Image __BuildControlimsend4() {
            System.Web.UI.WebControls.Image image = new System.Web.UI.WebControls.Image();
            imsend4 = image;
            image.SkinID = "Info";
            image.ApplyStyleSheetSkin(this);
            image.ID = "imsend4";
            return image;
        }
        
        /// <summary>chksendoption1_hiddeninp control.</summary>
        private HtmlInputHidden __BuildControlchksendoption1_hiddeninp() {
            HtmlInputHidden hidden = new HtmlInputHidden();
            chksendoption1_hiddeninp = hidden;
            hidden.ID = "chksendoption1_hiddeninp";
            hidden.Attributes["type"] = "hidden";
            return hidden;
        }
        
        /// <summary>chksendoption2_hiddeninp control.</summary>
        private HtmlInputHidden __BuildControlchksendoption2_hiddeninp() {
            HtmlInputHidden hidden = new HtmlInputHidden();
            chksendoption2_hiddeninp = hidden;
            hidden.ID = "chksendoption2_hiddeninp";
            hidden.Attributes["type"] = "hidden";
            return hidden;
        }
        
        /// <summary>sinfosend1 control.</summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinfosend1() {
            webadmin_control_settinginfo_ascx settingInfo = new webadmin_control_settinginfo_ascx();
            sinfosend1 = settingInfo;
            settingInfo.InitializeAsUserControl(Page);
            settingInfo.ID = "sinfosend1";
            settingInfo.ToolBarTooltip = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), CultureInfo.CurrentCulture);
            return settingInfo;
        }
        
        /// <summary>ttsend1 control.</summary>
        private RadToolTip __BuildControlttsend1() {
            RadToolTip toolTip = new RadToolTip();
            ttsend1 = toolTip;
            toolTip.ApplyStyleSheetSkin(this);
            toolTip.ID = "ttsend1";
            toolTip.TargetControlID = "imsend1";
            toolTip.ShowEvent = ToolTipShowEvent.OnClick;
            toolTip.Position = ToolTipPosition.TopCenter;
            toolTip.RelativeTo = ToolTipRelativeDisplay.Element;
            toolTip.Animation = ToolTipAnimation.None;
            toolTip.IsClientID = false;
            toolTip.ShowCallout = false;
            toolTip.HideEvent = ToolTipHideEvent.LeaveToolTip;
            IParserAccessor parser = toolTip;
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t"));
            parser.AddParsedSubObject(__BuildControlsinfosend1());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            return toolTip;
        }
        
        /// <summary>sinfosend2 control.</summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinfosend2() {
            webadmin_control_settinginfo_ascx settingInfo = new webadmin_control_settinginfo_ascx();
            sinfosend2 = settingInfo;
            settingInfo.InitializeAsUserControl(Page);
            settingInfo.ID = "sinfosend2";
            settingInfo.ToolBarTooltip = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), CultureInfo.CurrentCulture);
            return settingInfo;
        }
        
        /// <summary>ttsend2 control.</summary>
        private RadToolTip __BuildControlttsend2() {
            RadToolTip toolTip = new RadToolTip();
            ttsend2 = toolTip;
            toolTip.ApplyStyleSheetSkin(this);
            toolTip.ID = "ttsend2";
            toolTip.TargetControlID = "imsend2";
            toolTip.ShowEvent = ToolTipShowEvent.OnClick;
            toolTip.Position = ToolTipPosition.TopCenter;
            toolTip.RelativeTo = ToolTipRelativeDisplay.Element;
            toolTip.Animation = ToolTipAnimation.None;
            toolTip.IsClientID = false;
            toolTip.ShowCallout = false;
            toolTip.HideEvent = ToolTipHideEvent.LeaveToolTip;
            IParserAccessor parser = toolTip;
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t"));
            parser.AddParsedSubObject(__BuildControlsinfosend2());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            return toolTip;
        }
        
        /// <summary>sinfosend3 control.</summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinfosend3() {
            webadmin_control_settinginfo_ascx settingInfo = new webadmin_control_settinginfo_ascx();
            sinfosend3 = settingInfo;
            settingInfo.InitializeAsUserControl(Page);
            settingInfo.ID = "sinfosend3";
            settingInfo.ToolBarTooltip = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), CultureInfo.CurrentCulture);
            return settingInfo;
        }
        
        /// <summary>ttsend3 control.</summary>
        private RadToolTip __BuildControlttsend3() {
            RadToolTip toolTip = new RadToolTip();
            ttsend3 = toolTip;
            toolTip.ApplyStyleSheetSkin(this);
            toolTip.ID = "ttsend3";
            toolTip.TargetControlID = "imsend3";
            toolTip.ShowEvent = ToolTipShowEvent.OnClick;
            toolTip.Position = ToolTipPosition.TopCenter;
            toolTip.RelativeTo = ToolTipRelativeDisplay.Element;
            toolTip.Animation = ToolTipAnimation.None;
            toolTip.IsClientID = false;
            toolTip.ShowCallout = false;
            toolTip.HideEvent = ToolTipHideEvent.LeaveToolTip;
            IParserAccessor parser = toolTip;
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t"));
            parser.AddParsedSubObject(__BuildControlsinfosend3());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            return toolTip;
        }
        
        /// <summary>sinfosend4 control.</summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinfosend4() {
            webadmin_control_settinginfo_ascx settingInfo = new webadmin_control_settinginfo_ascx();
            sinfosend4 = settingInfo;
            settingInfo.InitializeAsUserControl(Page);
            settingInfo.ID = "sinfosend4";
            settingInfo.ToolBarTooltip = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), CultureInfo.CurrentCulture);
            return settingInfo;
        }
        
        /// <summary>ttsend4 control.</summary>
        private RadToolTip __BuildControlttsend4() {
            RadToolTip toolTip = new RadToolTip();
            ttsend4 = toolTip;
            toolTip.ApplyStyleSheetSkin(this);
            toolTip.ID = "ttsend4";
            toolTip.TargetControlID = "imsend4";
            toolTip.ShowEvent = ToolTipShowEvent.OnClick;
            toolTip.Position = ToolTipPosition.TopCenter;
            toolTip.RelativeTo = ToolTipRelativeDisplay.Element;
            toolTip.Animation = ToolTipAnimation.None;
            toolTip.IsClientID = false;
            toolTip.ShowCallout = false;
            toolTip.HideEvent = ToolTipHideEvent.LeaveToolTip;
            IParserAccessor parser = toolTip;
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t\t"));
            parser.AddParsedSubObject(__BuildControlsinfosend4());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t\t"));
            return toolTip;
        }
    }
}
