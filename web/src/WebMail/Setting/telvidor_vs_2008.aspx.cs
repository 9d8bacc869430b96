/*
 * Builds the server controls for a webmail settings page in code. These are four hidden inputs
 * with fixed IDs, a table row holding a translated label and a four-choice alert radio list with
 * an info image, and ten tooltips that each wrap a setting-info user control. Each builder stores
 * the new control in a page field and also returns it, so the caller can place it. Tooltips find
 * their target images by the server ID "imread" plus an index, so the "imread5" image made for the
 * alert row is the one tooltip 5 opens from.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.Mail;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Right;
using System.Resources;
using Telerik.Web.UI;

public partial class WebMail_Setting_Webmail : System.Web.UI.Page
{
    /// <summary>
    /// Looks the key up in the global "Translation" resources; a missing key yields null, which
    /// Convert.ToString turns into an empty string.
    /// </summary>
    private string Translate(string key)
    {
        return Convert.ToString(GetGlobalResourceObject("Translation", key), CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// The input gets only an ID; its value starts empty.
    /// </summary>
    private static HtmlInputHidden CreateHiddenInput(string id)
    {
        HtmlInputHidden input = new HtmlInputHidden();
        input.ID = id;
        input.Attributes["type"] = "hidden";
        return input;
    }

    protected HtmlInputHidden BuildAutoPreviewHidden()
    {
        // Storing the input in the field lets later page code read its posted value.
        chkautopre_hiddeninp = CreateHiddenInput("chkautopre_hiddeninp");
        return chkautopre_hiddeninp;
    }

    protected HtmlInputHidden BuildPlainTextHidden()
    {
        chkplaintext_hiddeninp = CreateHiddenInput("chkplaintext_hiddeninp");
        return chkplaintext_hiddeninp;
    }

    protected HtmlInputHidden BuildDisplayImageHidden()
    {
        chkdispimg_hiddeninp = CreateHiddenInput("chkdispimg_hiddeninp");
        return chkdispimg_hiddeninp;
    }

    protected HtmlInputHidden BuildDisplayTextHidden()
    {
        chkdisptxt_hiddeninp = CreateHiddenInput("chkdisptxt_hiddeninp");
        return chkdisptxt_hiddeninp;
    }

    protected HtmlTableRow BuildAlertOptionRow()
    {
        HtmlTableCell labelCell = new HtmlTableCell("td");
        labelCell.NoWrap = true;
        labelCell.VAlign = "top";
        labelCell.Controls.Add(new LiteralControl("\r\n                        "));

        HtmlGenericControl label = new HtmlGenericControl("span");
        label.Attributes["class"] = "formlabel1";
        label.InnerHtml = Convert.ToString(GetGlobalResourceObject("Translation", "WebMailNotifyArrivalOfNewMessage"));
        labelCell.Controls.Add(label);

        RadioAlertOption = new RadioButtonList();
        RadioAlertOption.ApplyStyleSheetSkin(this);
        RadioAlertOption.ID = "RadioAlertOption";
        // Clicking any item runs the client function rb_Click, which the page's script must
        // define.
        RadioAlertOption.Attributes["onclick"] = "rb_Click();";
        // Only the display text is translated; values stay fixed English strings, so code reading
        // the selection compares against "Pop-up alert", "Sound alert", "Both" or "None" whatever
        // the language.
        RadioAlertOption.Items.Add(new ListItem(Translate("WebMailPopUpAlert"), "Pop-up alert"));
        RadioAlertOption.Items.Add(new ListItem(Translate("WebMailSoundAlert"), "Sound alert"));
        RadioAlertOption.Items.Add(new ListItem(Translate("GeneralLblSvrBoth"), "Both"));
        RadioAlertOption.Items.Add(new ListItem(Translate("GeneralLblSvrNone"), "None"));

        imread5 = new System.Web.UI.WebControls.Image();
        // SkinID is set before ApplyStyleSheetSkin so that the "Info" skin is the one applied.
        imread5.SkinID = "Info";
        imread5.ApplyStyleSheetSkin(this);
        imread5.ID = "imread5";

        HtmlTableCell optionCell = new HtmlTableCell("td");
        optionCell.NoWrap = true;
        optionCell.VAlign = "top";
        // The literals wrap an inner one-row table: the radio list in the left cell, the info
        // image in the right.
        optionCell.Controls.Add(new LiteralControl("\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
        optionCell.Controls.Add(RadioAlertOption);
        optionCell.Controls.Add(new LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
        optionCell.Controls.Add(imread5);
        optionCell.Controls.Add(new LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    "));

        ctread5 = new HtmlTableRow();
        ctread5.ID = "ctread5";
        ctread5.Cells.Add(labelCell);
        ctread5.Cells.Add(optionCell);
        return ctread5;
    }

    /// <summary>
    /// The index builds three linked IDs; for example, 3 gives user control "sinforead3", tooltip
    /// "ttread3" and target image "imread3".
    /// </summary>
    private RadToolTip CreateInfoToolTip(int index, out ASP.webmail_control_settinginfo_ascx info)
    {
        info = new ASP.webmail_control_settinginfo_ascx();
        // Binds the code-created user control to the page before it is added to the tooltip.
        info.InitializeAsUserControl(Page);
        info.ID = "sinforead" + index;

        RadToolTip toolTip = new RadToolTip();
        toolTip.ApplyStyleSheetSkin(this);
        toolTip.ID = "ttread" + index;
        toolTip.TargetControlID = "imread" + index;
        toolTip.ShowEvent = ToolTipShowEvent.OnClick;
        toolTip.Position = ToolTipPosition.TopCenter;
        toolTip.RelativeTo = ToolTipRelativeDisplay.Element;
        toolTip.Animation = ToolTipAnimation.None;
        // With IsClientID false, TargetControlID is treated as a server ID and resolved by the
        // tooltip.
        toolTip.IsClientID = false;
        toolTip.ShowCallout = false;
        // Opens on a click on the target and closes when the pointer leaves the tooltip itself.
        toolTip.HideEvent = ToolTipHideEvent.LeaveToolTip;

        toolTip.Controls.Add(new LiteralControl("\r\n\t\t\t\t"));
        toolTip.Controls.Add(info);
        toolTip.Controls.Add(new LiteralControl("\r\n\t\t\t"));
        return toolTip;
    }

    protected void BuildInfoToolTips()
    {
        // Each index 1 to 10 needs an image with ID "imread" plus that index somewhere in the
        // page; "imread5" comes from BuildAlertOptionRow.
        ttread1 = CreateInfoToolTip(1, out sinforead1);
        ttread2 = CreateInfoToolTip(2, out sinforead2);
        ttread3 = CreateInfoToolTip(3, out sinforead3);
        ttread4 = CreateInfoToolTip(4, out sinforead4);
        ttread5 = CreateInfoToolTip(5, out sinforead5);
        ttread6 = CreateInfoToolTip(6, out sinforead6);
        ttread7 = CreateInfoToolTip(7, out sinforead7);
        ttread8 = CreateInfoToolTip(8, out sinforead8);
        ttread9 = CreateInfoToolTip(9, out sinforead9);
        ttread10 = CreateInfoToolTip(10, out sinforead10);
    }
}
