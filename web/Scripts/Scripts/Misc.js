// Scripts.Scripts.Misc.js: the script of the same name that the pages reference (the original is not in the repository).
// The shared script of the settings pages. Their toolbar (stoolmain) saves the page's settings with
// RadAjaxManager1_AjaxRequest("SaveCurrent1") (the WebMail settings pages: "SaveCurrent"); each setting's
// toolbar (sinfoN: items 0 inherit, 1 lock, 2 visible, 3 apply, 4 default) calls the page's EnableSettingN
// and LockSettingN; the editors mark the page changed; the server's ResponseScripts call ShowError. This script runs after
// a page's own script in its head: the functions such a page defines itself (e.g. TrustedIP.aspx's and
// BBDirectSync.aspx's stoolmain_ClientButtonClicked) are kept.

// Set by the editors, cleared by a save; the pages' onbeforeunload reads it.
var changed = false;

function GetMiscText()
{
    // The page's pageLoad sets ScriptScriptMisc_JavaGeneralSettingIfYouContinue to the hidden field's ID.
    var id = window.ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    var field = $get(typeof id == "string" ? id : "ScriptScriptMisc_JavaGeneralSettingIfYouContinue");
    return field ? field.value : "";
}

if (typeof stoolmain_ClientButtonClicked != "function")
    window.stoolmain_ClientButtonClicked = function (sender, args)
    {
        // The LDAP server pages' Regenerate opens their GenerateLDAPDb dialog.
        if (args.get_item().get_value() == "Regenerate")
            radopen("GenerateLDAPDb.aspx" + location.search, "LDAPDbDialog");
        if (args.get_item().get_value() != "Save")
            return;
        changed = false;
        $find("RadAjaxManager1").ajaxRequest(location.pathname.indexOf("/WebMail/") >= 0 ? "SaveCurrent" : "SaveCurrent1");
    };

// A setting's toolbar: overriding lets the page enable the setting's editor (EnableSettingN); locking asks
// first, then the page disables (or enables) the setting's editor (LockSettingN).
function stool1_ClientButtonClicked(sender, args)
{
    var item = args.get_item();
    var n = sender.get_id().replace(/^.*sinfo(\w*?\d+)_stool1$/, "$1");
    if (item.get_index() == 0 && typeof window["EnableSetting" + n] == "function")
        window["EnableSetting" + n](sender, item);
    if (item.get_index() != 1)
        return;
    var text = GetMiscText();
    if (item.get_isChecked() && text && !confirm(text))
    {
        item.set_checked(false);
        return;
    }
    var lockSetting = window["LockSetting" + n];
    if (typeof lockSetting == "function")
        lockSetting(sender, item);
}

// As the server does for a locked setting: only its lock button stays enabled.
function DisableToolbar(toolbar)
{
    var items = toolbar.get_items();
    items.getItem(0).disable();
    items.getItem(2).disable();
    items.getItem(3).disable();
    items.getItem(4).disable();
}

if (typeof EnableToolbar != "function")
    window.EnableToolbar = function (toolbar)
    {
        var items = toolbar.get_items();
        items.getItem(2).enable();
        items.getItem(4).enable();
    };

// A plain check box keeps its state in its companion hidden field (<id>_hiddeninp), which the server reads.
function ToggleCheck(chk)
{
    $get(chk.id + "_hiddeninp").value = chk.checked ? "checked" : "";
    changed = true;
}

function combobox_ClientSelectedIndexChanged(sender, args)
{
    changed = true;
}

function radtxt_KeyPress(sender, args)
{
    changed = true;
}

function ShowError(message)
{
    radalert(message);
}
