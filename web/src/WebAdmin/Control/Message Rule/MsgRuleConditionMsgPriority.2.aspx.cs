#region

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using VFCService;

#endregion

/// <summary>
///     Подчиненный класс страницы.
/// </summary>
public partial class WebAdmin_Setting_Message_Rule_MsgRuleConditionMsgPriority : Page
{
}
