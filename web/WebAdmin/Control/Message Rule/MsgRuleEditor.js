// The script of the message rule editors (InsertMsgRule, EditMsgRule at each level): the dialogs of the
// conditions and actions (by their place in list1 and list2) set their values and check their place; the
// server reads the checked places from selectedcon and selectedact. Each page sets dialogFolder (the dialogs'
// folder from the page) and dialogType (the dialogs' "type": the rule's level).
var conditionPages = ["FromAddr", "ToAddr", "CcAddr", "ToOrCcAddr", "Subject", "MsgBody", "SubjectOrMsg", null, "Header", "NumOfAtt",
    "SizeOfEmail", "MsgPriority", null, "AttName", null, null, "RecvDate", "SentDate"];
var actionPages = { 3: "MoveToFolder", 9: "PrefixSubject", 10: "AddLineToHeader" };

function GetRadWindow()
{
    if (window.radWindow)
        return window.radWindow;
    if (window.frameElement && window.frameElement.radWindow)
        return window.frameElement.radWindow;
    return null;
}

function ShowError(message)
{
    radalert(message);
}

// The rule is kept: the window closes and the rules page reads its list again.
function CloseAndRebind()
{
    var wnd = GetRadWindow();
    if (wnd == null)
        return;
    var opener = wnd.BrowserWindow;
    wnd.close();
    if (opener.RefreshGrid)
        opener.RefreshGrid();
}

function ShowDialog1(i)
{
    radopen(dialogFolder + "MsgRuleCondition" + conditionPages[i] + ".aspx?type=" + dialogType, "ConditionDialog");
}

function ShowDialog2(i)
{
    radopen(dialogFolder + "MsgRuleAction" + actionPages[i] + ".aspx?type=" + dialogType, "ActionDialog");
}

// A condition or action dialog is saved: its place gets checked.
function CheckConAt(i)
{
    $find("list1").get_items().getItem(i).get_element().getElementsByTagName("input")[0].checked = true;
}

function CheckActAt(i)
{
    $find("list2").get_items().getItem(i).get_element().getElementsByTagName("input")[0].checked = true;
}

function Checked(list)
{
    var s = [];
    var items = $find(list).get_items();
    for (var i = 0; i < items.length; i++)
        if (items[i].get_element().getElementsByTagName("input")[0].checked)
            s.push(i);
    return s.join(",");
}

function CheckItems()
{
    $get("selectedcon").value = Checked("list1");
    $get("selectedact").value = Checked("list2");
}
