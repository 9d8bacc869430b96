// Scripts.Scripts.Utility.js: the script of the same name that the pages reference (the original is not in the repository).
// Compose.aspx sets window.session.notify right after the script manager's scripts; the object it is set on is this one.
var session = {};
