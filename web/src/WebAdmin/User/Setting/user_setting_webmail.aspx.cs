/*
 * Partial admin page class, based on AdminBasePage, that holds one string field.
 */
using Telerik.Web.UI;
using Sollevan.Wa.Core;
using Sollevan.Wa.Core.KoWebMail;
using Sollevan.Wa.MessageRules;

using Sollevan.WebAdmin.Config;

public partial class WebAdmin_User_Setting_Webmail : AdminBasePage
{
    /// <summary>
    /// Not assigned here, so this string field stays null unless set elsewhere.
    /// </summary>
    string ScriptMisc_JavaGeneralSettingIfYouContinue;
}
