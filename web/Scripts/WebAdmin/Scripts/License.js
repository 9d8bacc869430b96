// Scripts.WebAdmin.Scripts.License.js: the part of License.aspx's script that its generated class's literal markup
// lost: the Save button's SaveSetting (RadAjaxManager1_AjaxRequest "SaveCurrent1") and the activation replies'
// ShowInfo (ShowError and the check box's ToggleCheck: Misc.js).

function SaveSetting()
{
    changed = false;
    $find("RadAjaxManager1").ajaxRequest("SaveCurrent1");
}

function ShowInfo(message, title)
{
    radalert(message, null, null, title);
}
