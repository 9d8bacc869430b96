/*
 * Supplies an ASP.NET page theme that styles standard WebForms controls and Telerik controls. Each
 * instance fills a lookup table that maps a control type plus a SkinID to a builder delegate,
 * records one linked stylesheet, and exposes both through the PageTheme overrides the runtime
 * reads. The skin keys are static, so they are computed once for the type, while the delegates are
 * created per instance and bound to it. When the runtime applies the theme to a control, it finds
 * the matching entry and calls the builder. The builder casts the control, assigns a skin name,
 * CSS classes, a placeholder image or an inline style, and returns the same control. An entry with
 * an empty SkinID applies to controls of that type that declare no SkinID.
 */
namespace ASP {
    using System;
    using System.Collections.Specialized;
    using System.Runtime.CompilerServices;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Telerik.Web.UI;
    
    
    public class Sunset : System.Web.UI.PageTheme {
        
        /// <summary>
        /// Skin table the runtime reads through ControlSkins. Only the constructor fills it, and
        /// nothing else in this class changes it afterwards. The constructor writes with the
        /// indexer rather than Add, so a second entry under an equal key would silently replace the
        /// first instead of throwing.
        /// </summary>
        private System.Collections.Specialized.HybridDictionary __controlSkins;
        
        /// <summary>
        /// Stylesheet paths the runtime links into each page that uses this theme, in array order.
        /// There is one entry here. A page needs a server-side head element for the link to be
        /// emitted.
        /// </summary>
        private string[] __linkedStyleSheets;
        
        private static bool __initialized;
        
        /// <summary>
        /// Default TextBox key: the empty SkinID makes this entry match TextBox controls that set
        /// no SkinID. Being static, the key is built once and shared by all instances. Each
        /// constructor call still binds a fresh delegate to it.
        /// </summary>
        private static object __BuildControl__control2_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.TextBox), ""));

        /// <summary>
        /// Default RadGrid key. Its builder also styles the grid's filter menu, which has no key of
        /// its own in this table.
        /// </summary>
        private static object __BuildControl__control3_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadGrid), ""));

        /// <summary>
        /// Default RadToolBar key. This is one of exactly two default skins whose builders also
        /// switch off the library's embedded skins; the RadTreeView key below is the other.
        /// </summary>
        private static object __BuildControl__control5_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBar), ""));

        /// <summary>
        /// From here through the RadListBox key, each default key belongs to a Telerik control
        /// whose builder does little more than set the Skin name. Adding another control type
        /// follows the same pattern: a key here, a ControlSkin entry in the constructor and a
        /// builder method.
        /// </summary>
        private static object __BuildControl__control6_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadWindow), ""));

        /// <summary>
        /// Window manager key, kept separate from the RadWindow key above. The type is part of the
        /// key, so a skin for one type never reaches the other.
        /// </summary>
        private static object __BuildControl__control7_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadWindowManager), ""));

        private static object __BuildControl__control8_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadComboBox), ""));

        /// <summary>
        /// Default RadTreeView key. Individual tree nodes are styled separately through the named
        /// RadTreeNode keys further down.
        /// </summary>
        private static object __BuildControl__control9_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeView), ""));

        private static object __BuildControl__control10_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadSplitter), ""));

        private static object __BuildControl__control11_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadEditor), ""));

        private static object __BuildControl__control12_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadDatePicker), ""));

        private static object __BuildControl__control13_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolTip), ""));

        private static object __BuildControl__control14_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTabStrip), ""));

        private static object __BuildControl__control15_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadContextMenu), ""));

        private static object __BuildControl__control16_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeViewContextMenu), ""));

        /// <summary>
        /// Default RadAjaxLoadingPanel key. Its builder is the only one that also enables skin
        /// transparency.
        /// </summary>
        private static object __BuildControl__control17_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadAjaxLoadingPanel), ""));

        private static object __BuildControl__control18_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadFormDecorator), ""));

        private static object __BuildControl__control19_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadUpload), ""));

        private static object __BuildControl__control20_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadDock), ""));

        private static object __BuildControl__control21_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadListBox), ""));

        /// <summary>
        /// First of the named RadTreeNode keys. A node uses this entry only when its SkinID equals
        /// "ServerStatus"; a node without a SkinID matches none of these keys. The same SkinID
        /// string may appear under several types without clashing: "Domains", for example, is both
        /// a tree-node skin here and a toolbar-button skin further down.
        /// </summary>
        private static object __BuildControl__control22_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "ServerStatus"));

        private static object __BuildControl__control23_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "CurrentActivities"));

        private static object __BuildControl__control24_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "SearchLogs"));

        /// <summary>
        /// "Domains" is reused later for a RadToolBarButton. The two keys differ only by type, so
        /// the two skins stay separate entries.
        /// </summary>
        private static object __BuildControl__control25_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Domains"));

        private static object __BuildControl__control26_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "DomainInfo"));

        private static object __BuildControl__control27_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "UserInfo"));

        private static object __BuildControl__control28_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "BusinessInfo"));

        private static object __BuildControl__control29_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "HomeInfo"));

        private static object __BuildControl__control30_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "PersonalInfo"));

        private static object __BuildControl__control31_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "DomainSetting"));

        private static object __BuildControl__control32_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "QuotaLimits"));

        private static object __BuildControl__control33_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Aliases"));

        private static object __BuildControl__control34_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "GroupPolicies"));

        private static object __BuildControl__control35_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "AutoReply"));

        private static object __BuildControl__control36_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Signature"));

        private static object __BuildControl__control37_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Webmail"));

        private static object __BuildControl__control38_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Users"));

        private static object __BuildControl__control39_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Forwarding"));

        private static object __BuildControl__control40_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "UserSetting"));

        private static object __BuildControl__control41_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "SystemSetting"));

        private static object __BuildControl__control42_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Schedule"));

        private static object __BuildControl__control43_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "SMTPIn"));

        private static object __BuildControl__control44_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "SMTPServer"));

        /// <summary>
        /// Every RadTreeNode SkinID in this run feeds a builder that uses the "WebadminTree" class
        /// prefix. The later node keys from "Summary" onward use "WebmailTree" instead.
        /// </summary>
        private static object __BuildControl__control45_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "SMTPGateway"));

        private static object __BuildControl__control46_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "DomainAliasing"));

        private static object __BuildControl__control47_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "SMTPOut"));

        private static object __BuildControl__control48_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "RelayingRoutes"));

        private static object __BuildControl__control49_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Delivery"));

        private static object __BuildControl__control50_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Security"));

        private static object __BuildControl__control51_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "TrustedIPs"));

        private static object __BuildControl__control52_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "POP3Download"));

        private static object __BuildControl__control53_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "POP3Server"));

        private static object __BuildControl__control54_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "IMAPServer"));

        private static object __BuildControl__control55_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "LDAPServer"));

        private static object __BuildControl__control56_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "StorageEngine"));

        private static object __BuildControl__control57_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Certificate"));

        private static object __BuildControl__control58_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Blacklist"));

        private static object __BuildControl__control59_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Whitelist"));

        private static object __BuildControl__control60_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "General"));

        private static object __BuildControl__control61_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "MessageTracking"));

        private static object __BuildControl__control62_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Antispam"));

        private static object __BuildControl__control63_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Permission"));

        private static object __BuildControl__control64_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "License"));

        private static object __BuildControl__control65_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Antivirus"));

        private static object __BuildControl__control66_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Backup"));

        private static object __BuildControl__control67_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "GlobalAddressBook"));

        private static object __BuildControl__control68_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Version"));

        private static object __BuildControl__control69_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "BBDirectSync"));

        private static object __BuildControl__control70_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "MsgRules"));

        /// <summary>
        /// First named RadToolBarButton key. The button keys fall into runs with different class
        /// prefixes in their builders: "Webadmin" for the first runs, "ToolBarButton … _Toolbar"
        /// for OverrideOrInheriting through About, and "Webmail" for New through NotJunk.
        /// </summary>
        private static object __BuildControl__control71_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "AddNew"));

        private static object __BuildControl__control72_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Delete"));

        private static object __BuildControl__control73_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Refresh"));

        private static object __BuildControl__control74_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Save"));

        private static object __BuildControl__control75_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Edit"));

        /// <summary>
        /// "Domains", "Users" and "Aliases" in this run repeat SkinIDs used by tree nodes. The type
        /// in the key keeps them from colliding.
        /// </summary>
        private static object __BuildControl__control76_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Domains"));

        private static object __BuildControl__control77_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Users"));

        private static object __BuildControl__control78_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Aliases"));

        private static object __BuildControl__control79_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "GroupPolicies"));

        private static object __BuildControl__control80_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "QuotaLimits"));

        private static object __BuildControl__control81_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Signature"));

        private static object __BuildControl__control82_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "AutoReply"));

        private static object __BuildControl__control83_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Webmail"));

        private static object __BuildControl__control84_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "POP3Download"));

        private static object __BuildControl__control85_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Forwarding"));

        private static object __BuildControl__control86_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "UserInfo"));

        private static object __BuildControl__control87_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "BusinessInfo"));

        private static object __BuildControl__control88_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "HomeInfo"));

        private static object __BuildControl__control89_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "PersonalInfo"));

        private static object __BuildControl__control90_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Generate"));

        private static object __BuildControl__control91_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Import"));

        private static object __BuildControl__control92_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Search"));

        private static object __BuildControl__control93_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Filter"));

        private static object __BuildControl__control94_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Export"));

        /// <summary>
        /// RadToolBarDropDown keys. "Edit", "Delete", "AddNew" and "Refresh" also exist as button
        /// SkinIDs, and each pair forms two distinct entries because the type differs.
        /// </summary>
        private static object __BuildControl__control95_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "Edit"));

        private static object __BuildControl__control96_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "Info"));

        private static object __BuildControl__control97_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "Settings2"));

        private static object __BuildControl__control98_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "Delete"));

        private static object __BuildControl__control99_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "AddNew"));

        private static object __BuildControl__control100_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "Refresh"));

        /// <summary>
        /// These six button keys pair with the Image keys below. Three SkinIDs
        /// (OverrideOrInheriting, LockSetting, Visible) exist for both types, and the builders give
        /// the pair related but different classes: "ToolBarButton LockSetting_Toolbar" for the
        /// button, "ToolBarButtonInfo LockSetting" for the image.
        /// </summary>
        private static object __BuildControl__control101_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "OverrideOrInheriting"));

        private static object __BuildControl__control102_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "LockSetting"));

        private static object __BuildControl__control103_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Visible"));

        private static object __BuildControl__control104_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Apply2OtherDomains"));

        private static object __BuildControl__control105_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "SetToDefault"));

        private static object __BuildControl__control106_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "About"));

        /// <summary>
        /// First named Image keys. Their builders set CssClass and ImageUrl directly, without the
        /// base-type casts the Telerik item builders use.
        /// </summary>
        private static object __BuildControl__control107_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.Image), "OverrideOrInheriting"));

        private static object __BuildControl__control108_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.Image), "LockSetting"));

        private static object __BuildControl__control109_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.Image), "Visible"));

        /// <summary>
        /// Tree-node keys from "Summary" through "wmail_MsgRules" feed builders that use the
        /// "WebmailTree" prefix rather than "WebadminTree".
        /// </summary>
        private static object __BuildControl__control110_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Summary"));

        private static object __BuildControl__control111_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Mail"));

        private static object __BuildControl__control112_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Inbox"));

        private static object __BuildControl__control113_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Drafts"));

        private static object __BuildControl__control114_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "DeletedItems"));

        private static object __BuildControl__control115_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Junk"));

        private static object __BuildControl__control116_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Outbox"));

        private static object __BuildControl__control117_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "SentItems"));

        private static object __BuildControl__control118_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Contacts"));

        private static object __BuildControl__control119_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "AddressBook"));

        private static object __BuildControl__control120_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Folder"));

        private static object __BuildControl__control121_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Setting"));

        /// <summary>
        /// The "wmail_" SkinIDs stay distinct from admin-tree SkinIDs such as "Blacklist" and
        /// "Webmail" above. Reusing a SkinID under RadTreeNode would produce an equal key, and the
        /// later assignment in the constructor would replace the earlier entry.
        /// </summary>
        private static object __BuildControl__control122_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "wmail_autoreply"));

        private static object __BuildControl__control123_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "wmail_forwarding"));

        private static object __BuildControl__control124_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "wmail_POP3Download"));

        private static object __BuildControl__control125_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "wmail_webmail"));

        private static object __BuildControl__control126_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "wmail_blacklist"));

        private static object __BuildControl__control127_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "wmail_whitelist"));

        private static object __BuildControl__control128_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "wmail_userinfo"));

        private static object __BuildControl__control129_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "wmail_businessinfo"));

        private static object __BuildControl__control130_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "wmail_homeinfo"));

        private static object __BuildControl__control131_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "wmail_personalinfo"));

        private static object __BuildControl__control132_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "wmail_MsgRules"));

        /// <summary>
        /// Webmail toolbar-button keys, New through Move. "Junk" here is a button skin, separate
        /// from the "Junk" tree-node skin above.
        /// </summary>
        private static object __BuildControl__control133_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "New"));

        private static object __BuildControl__control134_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Reply"));

        private static object __BuildControl__control135_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "ReplyToAll"));

        private static object __BuildControl__control136_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "FollowUp"));

        private static object __BuildControl__control137_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Options"));

        private static object __BuildControl__control138_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Send"));

        private static object __BuildControl__control139_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "SaveAsDraft"));

        private static object __BuildControl__control140_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "PriorityHigh"));

        private static object __BuildControl__control141_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "PriorityLow"));

        private static object __BuildControl__control142_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "AttachFile"));

        private static object __BuildControl__control143_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Next"));

        private static object __BuildControl__control144_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Previous"));

        private static object __BuildControl__control145_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Print"));

        private static object __BuildControl__control146_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Close"));

        private static object __BuildControl__control147_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Add"));

        private static object __BuildControl__control148_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Junk"));

        private static object __BuildControl__control149_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "NotJunk"));

        private static object __BuildControl__control150_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Move"));

        /// <summary>
        /// Webmail drop-down keys. "Forward" also exists as a RadMenuItem skin at the end of the
        /// list, with different classes.
        /// </summary>
        private static object __BuildControl__control151_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "Forward"));

        private static object __BuildControl__control152_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "View"));

        private static object __BuildControl__control153_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "Actions"));

        /// <summary>
        /// Image keys Info through Group. The builders for Info, Refresh and InsertItem also write
        /// an inline style attribute; AddNew and Group set only class and image.
        /// </summary>
        private static object __BuildControl__control154_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.Image), "Info"));

        private static object __BuildControl__control155_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.Image), "Refresh"));

        private static object __BuildControl__control156_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.Image), "InsertItem"));

        private static object __BuildControl__control157_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.Image), "AddNew"));

        private static object __BuildControl__control158_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.Image), "Group"));

        /// <summary>
        /// RadMenuItem keys, the last group. "Reply", "ReplyToAll" and "FollowUp" also exist as
        /// toolbar-button skins: the button builders use the "Webmail" prefix, the menu-item
        /// builders "MenuItem".
        /// </summary>
        private static object __BuildControl__control159_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadMenuItem), "Read"));

        private static object __BuildControl__control160_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadMenuItem), "Reply"));

        private static object __BuildControl__control161_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadMenuItem), "ReplyToAll"));

        private static object __BuildControl__control162_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadMenuItem), "Forward"));

        private static object __BuildControl__control163_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadMenuItem), "FollowUp"));

        private static object __BuildControl__control164_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadMenuItem), "Delete"));

        private static object __BuildControl__control165_skinKey = RuntimeHelpers.GetObjectValue(System.Web.UI.PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadMenuItem), "Unread"));
        
        /// <summary>
        /// Builds the per-instance table. Each construction creates 163 ControlSkin objects and
        /// delegates bound to this instance; the static keys are not recomputed. The properties
        /// below return exactly what this constructor stored.
        /// </summary>
        public Sunset() {
            // The capacity of 163 equals the number of entries added below: keys 2 and 3, then 5
            // through 165, which is 161 more. Number 4 has no entry because its builder runs only
            // from inside the RadGrid builder.
            this.__controlSkins = new System.Collections.Specialized.HybridDictionary(163);
            // Written with "~/", so the path resolves from the application root rather than
            // relative to the theme directory that AppRelativeTemplateSourceDirectory returns.
            this.__linkedStyleSheets = new string[] {
                    "~/App_Themes/Sunset/Sunset_minified.css"};
            // Each ControlSkin pairs a control type with a delegate bound to this instance. The
            // type here, the type in the key and the cast inside the builder all name the same
            // class, so a control reaching the builder through its key converts without error.
            // Changing one of the three alone would break that match.
            this.__controlSkins[__BuildControl__control2_skinKey] = new System.Web.UI.ControlSkin(typeof(System.Web.UI.WebControls.TextBox), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control2));
            // The RadGrid entry. Its delegate also reaches the grid's filter menu, so no separate
            // GridFilterMenu entry is needed.
            this.__controlSkins[__BuildControl__control3_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadGrid), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control3));
            // Entries 5 through 21 cover whole Telerik controls, each by default skin only, one
            // entry per control type.
            this.__controlSkins[__BuildControl__control5_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBar), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control5));
            this.__controlSkins[__BuildControl__control6_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadWindow), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control6));
            this.__controlSkins[__BuildControl__control7_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadWindowManager), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control7));
            this.__controlSkins[__BuildControl__control8_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadComboBox), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control8));
            this.__controlSkins[__BuildControl__control9_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeView), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control9));
            this.__controlSkins[__BuildControl__control10_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadSplitter), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control10));
            this.__controlSkins[__BuildControl__control11_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadEditor), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control11));
            this.__controlSkins[__BuildControl__control12_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadDatePicker), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control12));
            this.__controlSkins[__BuildControl__control13_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolTip), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control13));
            this.__controlSkins[__BuildControl__control14_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTabStrip), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control14));
            this.__controlSkins[__BuildControl__control15_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadContextMenu), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control15));
            this.__controlSkins[__BuildControl__control16_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeViewContextMenu), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control16));
            this.__controlSkins[__BuildControl__control17_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadAjaxLoadingPanel), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control17));
            this.__controlSkins[__BuildControl__control18_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadFormDecorator), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control18));
            this.__controlSkins[__BuildControl__control19_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadUpload), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control19));
            this.__controlSkins[__BuildControl__control20_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadDock), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control20));
            this.__controlSkins[__BuildControl__control21_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadListBox), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control21));
            // From here, many entries share the RadTreeNode type and differ only by SkinID. The
            // key, not the type given to ControlSkin, keeps them apart in the table.
            this.__controlSkins[__BuildControl__control22_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control22));
            this.__controlSkins[__BuildControl__control23_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control23));
            this.__controlSkins[__BuildControl__control24_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control24));
            this.__controlSkins[__BuildControl__control25_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control25));
            this.__controlSkins[__BuildControl__control26_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control26));
            this.__controlSkins[__BuildControl__control27_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control27));
            this.__controlSkins[__BuildControl__control28_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control28));
            this.__controlSkins[__BuildControl__control29_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control29));
            this.__controlSkins[__BuildControl__control30_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control30));
            this.__controlSkins[__BuildControl__control31_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control31));
            this.__controlSkins[__BuildControl__control32_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control32));
            this.__controlSkins[__BuildControl__control33_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control33));
            this.__controlSkins[__BuildControl__control34_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control34));
            this.__controlSkins[__BuildControl__control35_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control35));
            this.__controlSkins[__BuildControl__control36_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control36));
            this.__controlSkins[__BuildControl__control37_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control37));
            this.__controlSkins[__BuildControl__control38_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control38));
            this.__controlSkins[__BuildControl__control39_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control39));
            this.__controlSkins[__BuildControl__control40_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control40));
            this.__controlSkins[__BuildControl__control41_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control41));
            this.__controlSkins[__BuildControl__control42_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control42));
            this.__controlSkins[__BuildControl__control43_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control43));
            this.__controlSkins[__BuildControl__control44_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control44));
            this.__controlSkins[__BuildControl__control45_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control45));
            this.__controlSkins[__BuildControl__control46_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control46));
            this.__controlSkins[__BuildControl__control47_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control47));
            this.__controlSkins[__BuildControl__control48_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control48));
            this.__controlSkins[__BuildControl__control49_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control49));
            this.__controlSkins[__BuildControl__control50_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control50));
            this.__controlSkins[__BuildControl__control51_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control51));
            this.__controlSkins[__BuildControl__control52_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control52));
            this.__controlSkins[__BuildControl__control53_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control53));
            this.__controlSkins[__BuildControl__control54_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control54));
            this.__controlSkins[__BuildControl__control55_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control55));
            this.__controlSkins[__BuildControl__control56_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control56));
            this.__controlSkins[__BuildControl__control57_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control57));
            this.__controlSkins[__BuildControl__control58_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control58));
            this.__controlSkins[__BuildControl__control59_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control59));
            this.__controlSkins[__BuildControl__control60_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control60));
            this.__controlSkins[__BuildControl__control61_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control61));
            this.__controlSkins[__BuildControl__control62_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control62));
            this.__controlSkins[__BuildControl__control63_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control63));
            this.__controlSkins[__BuildControl__control64_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control64));
            this.__controlSkins[__BuildControl__control65_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control65));
            this.__controlSkins[__BuildControl__control66_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control66));
            this.__controlSkins[__BuildControl__control67_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control67));
            this.__controlSkins[__BuildControl__control68_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control68));
            this.__controlSkins[__BuildControl__control69_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control69));
            this.__controlSkins[__BuildControl__control70_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control70));
            // RadToolBarButton entries begin here. Drop-down and Image entries are interleaved
            // later, so the order of insertion follows the key numbering, not the type.
            this.__controlSkins[__BuildControl__control71_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control71));
            this.__controlSkins[__BuildControl__control72_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control72));
            this.__controlSkins[__BuildControl__control73_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control73));
            this.__controlSkins[__BuildControl__control74_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control74));
            this.__controlSkins[__BuildControl__control75_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control75));
            this.__controlSkins[__BuildControl__control76_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control76));
            this.__controlSkins[__BuildControl__control77_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control77));
            this.__controlSkins[__BuildControl__control78_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control78));
            this.__controlSkins[__BuildControl__control79_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control79));
            this.__controlSkins[__BuildControl__control80_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control80));
            this.__controlSkins[__BuildControl__control81_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control81));
            this.__controlSkins[__BuildControl__control82_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control82));
            this.__controlSkins[__BuildControl__control83_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control83));
            this.__controlSkins[__BuildControl__control84_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control84));
            this.__controlSkins[__BuildControl__control85_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control85));
            this.__controlSkins[__BuildControl__control86_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control86));
            this.__controlSkins[__BuildControl__control87_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control87));
            this.__controlSkins[__BuildControl__control88_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control88));
            this.__controlSkins[__BuildControl__control89_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control89));
            this.__controlSkins[__BuildControl__control90_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control90));
            this.__controlSkins[__BuildControl__control91_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control91));
            this.__controlSkins[__BuildControl__control92_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control92));
            this.__controlSkins[__BuildControl__control93_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control93));
            this.__controlSkins[__BuildControl__control94_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control94));
            // Drop-down entries for the admin toolbar. Their builders use the "WebadminDropdown"
            // prefix.
            this.__controlSkins[__BuildControl__control95_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control95));
            this.__controlSkins[__BuildControl__control96_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control96));
            this.__controlSkins[__BuildControl__control97_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control97));
            this.__controlSkins[__BuildControl__control98_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control98));
            this.__controlSkins[__BuildControl__control99_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control99));
            this.__controlSkins[__BuildControl__control100_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control100));
            // Six button entries for the setting-state toolbar. They pair with the three Image
            // entries that follow.
            this.__controlSkins[__BuildControl__control101_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control101));
            this.__controlSkins[__BuildControl__control102_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control102));
            this.__controlSkins[__BuildControl__control103_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control103));
            this.__controlSkins[__BuildControl__control104_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control104));
            this.__controlSkins[__BuildControl__control105_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control105));
            this.__controlSkins[__BuildControl__control106_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control106));
            // Image entries. Their builders set properties directly on WebControls.Image, without
            // base-type casts.
            this.__controlSkins[__BuildControl__control107_skinKey] = new System.Web.UI.ControlSkin(typeof(System.Web.UI.WebControls.Image), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control107));
            this.__controlSkins[__BuildControl__control108_skinKey] = new System.Web.UI.ControlSkin(typeof(System.Web.UI.WebControls.Image), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control108));
            this.__controlSkins[__BuildControl__control109_skinKey] = new System.Web.UI.ControlSkin(typeof(System.Web.UI.WebControls.Image), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control109));
            // Tree-node entries for the webmail tree resume here, after the button and image
            // groups.
            this.__controlSkins[__BuildControl__control110_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control110));
            this.__controlSkins[__BuildControl__control111_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control111));
            this.__controlSkins[__BuildControl__control112_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control112));
            this.__controlSkins[__BuildControl__control113_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control113));
            this.__controlSkins[__BuildControl__control114_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control114));
            this.__controlSkins[__BuildControl__control115_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control115));
            this.__controlSkins[__BuildControl__control116_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control116));
            this.__controlSkins[__BuildControl__control117_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control117));
            this.__controlSkins[__BuildControl__control118_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control118));
            this.__controlSkins[__BuildControl__control119_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control119));
            this.__controlSkins[__BuildControl__control120_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control120));
            this.__controlSkins[__BuildControl__control121_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control121));
            this.__controlSkins[__BuildControl__control122_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control122));
            this.__controlSkins[__BuildControl__control123_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control123));
            this.__controlSkins[__BuildControl__control124_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control124));
            this.__controlSkins[__BuildControl__control125_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control125));
            this.__controlSkins[__BuildControl__control126_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control126));
            this.__controlSkins[__BuildControl__control127_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control127));
            this.__controlSkins[__BuildControl__control128_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control128));
            this.__controlSkins[__BuildControl__control129_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control129));
            this.__controlSkins[__BuildControl__control130_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control130));
            this.__controlSkins[__BuildControl__control131_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control131));
            this.__controlSkins[__BuildControl__control132_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control132));
            // Webmail toolbar-button entries, New through Move.
            this.__controlSkins[__BuildControl__control133_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control133));
            this.__controlSkins[__BuildControl__control134_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control134));
            this.__controlSkins[__BuildControl__control135_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control135));
            this.__controlSkins[__BuildControl__control136_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control136));
            this.__controlSkins[__BuildControl__control137_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control137));
            this.__controlSkins[__BuildControl__control138_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control138));
            this.__controlSkins[__BuildControl__control139_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control139));
            this.__controlSkins[__BuildControl__control140_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control140));
            this.__controlSkins[__BuildControl__control141_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control141));
            this.__controlSkins[__BuildControl__control142_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control142));
            this.__controlSkins[__BuildControl__control143_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control143));
            this.__controlSkins[__BuildControl__control144_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control144));
            this.__controlSkins[__BuildControl__control145_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control145));
            this.__controlSkins[__BuildControl__control146_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control146));
            this.__controlSkins[__BuildControl__control147_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control147));
            this.__controlSkins[__BuildControl__control148_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control148));
            this.__controlSkins[__BuildControl__control149_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control149));
            this.__controlSkins[__BuildControl__control150_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control150));
            // Webmail drop-down entries: Forward, View, Actions.
            this.__controlSkins[__BuildControl__control151_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control151));
            this.__controlSkins[__BuildControl__control152_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control152));
            this.__controlSkins[__BuildControl__control153_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control153));
            // Remaining Image entries. Three of their builders also write an inline style
            // attribute.
            this.__controlSkins[__BuildControl__control154_skinKey] = new System.Web.UI.ControlSkin(typeof(System.Web.UI.WebControls.Image), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control154));
            this.__controlSkins[__BuildControl__control155_skinKey] = new System.Web.UI.ControlSkin(typeof(System.Web.UI.WebControls.Image), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control155));
            this.__controlSkins[__BuildControl__control156_skinKey] = new System.Web.UI.ControlSkin(typeof(System.Web.UI.WebControls.Image), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control156));
            this.__controlSkins[__BuildControl__control157_skinKey] = new System.Web.UI.ControlSkin(typeof(System.Web.UI.WebControls.Image), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control157));
            this.__controlSkins[__BuildControl__control158_skinKey] = new System.Web.UI.ControlSkin(typeof(System.Web.UI.WebControls.Image), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control158));
            // RadMenuItem entries close the table. After this line the table holds 163 entries.
            this.__controlSkins[__BuildControl__control159_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadMenuItem), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control159));
            this.__controlSkins[__BuildControl__control160_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadMenuItem), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control160));
            this.__controlSkins[__BuildControl__control161_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadMenuItem), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control161));
            this.__controlSkins[__BuildControl__control162_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadMenuItem), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control162));
            this.__controlSkins[__BuildControl__control163_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadMenuItem), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control163));
            this.__controlSkins[__BuildControl__control164_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadMenuItem), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control164));
            this.__controlSkins[__BuildControl__control165_skinKey] = new System.Web.UI.ControlSkin(typeof(Telerik.Web.UI.RadMenuItem), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control165));
            if ((Sunset.__initialized == false)) {
                Sunset.__initialized = true;
            }
        }
        
        /// <summary>
        /// Fixed path naming the theme folder. All skin image paths and the stylesheet path in this
        /// class start with "~/", which resolves from the application root, so those URLs do not
        /// depend on this value.
        /// </summary>
        protected override string AppRelativeTemplateSourceDirectory {
            get {
                return "/Web/App_Themes/Sunset/";
            }
        }
        
        /// <summary>
        /// Returns the live table, not a copy. The runtime looks up each control's type and SkinID
        /// here, and a change made through this reference would affect later lookups for this
        /// instance.
        /// </summary>
        protected override System.Collections.IDictionary ControlSkins {
            get {
                return this.__controlSkins;
            }
        }
        
        /// <summary>
        /// Returns the stored array itself. Writing into it would change the links emitted for
        /// pages using this instance.
        /// </summary>
        protected override string[] LinkedStyleSheets {
            get {
                return this.__linkedStyleSheets;
            }
        }

        /// <summary>
        /// Default TextBox skin. It assigns only the "textbox" class and returns the same instance
        /// it received. Every builder here returns its argument rather than a new control, as the
        /// ControlSkinDelegate signature requires a Control back.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control2(System.Web.UI.Control ctrl) {
            System.Web.UI.WebControls.TextBox __ctrl = ((System.Web.UI.WebControls.TextBox)(ctrl));
  __ctrl.CssClass = "textbox";
            return __ctrl;
        }
        
        /// <summary>
        /// Not reached through the table: only the RadGrid builder calls it, passing the grid's
        /// filter menu. The upcast to RadDataBoundControl reaches the Skin property declared on
        /// that base type, so the menu carries the same "Sunset" name as its grid.
        /// </summary>
        private void __BuildControl__control4(Telerik.Web.UI.GridFilterMenu __ctrl) {
            ((Telerik.Web.UI.RadDataBoundControl)(__ctrl)).Skin = "Sunset";
        }

        /// <summary>
        /// Default RadGrid skin. It sets the grid's Skin and then hands the grid's FilterMenu to
        /// the helper above. Both steps are plain assignments, so their order does not change the
        /// result.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control3(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadGrid __ctrl = ((Telerik.Web.UI.RadGrid)(ctrl));
  __ctrl.Skin = "Sunset";
            // Without this call the filter menu would keep its own Skin value, because no table
            // key targets GridFilterMenu.
            this.__BuildControl__control4(__ctrl.FilterMenu);
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadToolBar skin. Besides the Skin name, it sets EnableEmbeddedSkins to false, so
        /// the toolbar does not pull the library's built-in skin stylesheet and its look must come
        /// from styles the application supplies.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control5(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBar __ctrl = ((Telerik.Web.UI.RadToolBar)(ctrl));
  ((Telerik.Web.UI.RadDataBoundControl)(__ctrl)).Skin = "Sunset";
  ((Telerik.Web.UI.RadDataBoundControl)(__ctrl)).EnableEmbeddedSkins = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadWindow skin. It sets only the Skin name, reached through the RadWebControl
        /// base type.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control6(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadWindow __ctrl = ((Telerik.Web.UI.RadWindow)(ctrl));
  ((Telerik.Web.UI.RadWebControl)(__ctrl)).Skin = "Sunset";
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadWindowManager skin. It uses the same skin name as RadWindow, so windows
        /// opened through the manager and standalone windows share one name.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control7(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadWindowManager __ctrl = ((Telerik.Web.UI.RadWindowManager)(ctrl));
  ((Telerik.Web.UI.RadWebControl)(__ctrl)).Skin = "Sunset";
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadComboBox skin. The Skin property is reached through RadDataBoundControl; the
        /// upcast cannot fail because the combo box derives from it.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control8(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadComboBox __ctrl = ((Telerik.Web.UI.RadComboBox)(ctrl));
  ((Telerik.Web.UI.RadDataBoundControl)(__ctrl)).Skin = "Sunset";
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadTreeView skin. Like the toolbar builder, it turns off embedded skins as well
        /// as setting the name. Node icons and classes come separately from the RadTreeNode
        /// builders.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control9(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeView __ctrl = ((Telerik.Web.UI.RadTreeView)(ctrl));
  ((Telerik.Web.UI.RadDataBoundControl)(__ctrl)).Skin = "Sunset";
  ((Telerik.Web.UI.RadDataBoundControl)(__ctrl)).EnableEmbeddedSkins = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadSplitter skin. It assigns the skin name through the RadWebControl base type
        /// and nothing else.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control10(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadSplitter __ctrl = ((Telerik.Web.UI.RadSplitter)(ctrl));
  ((Telerik.Web.UI.RadWebControl)(__ctrl)).Skin = "Sunset";
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadEditor skin. Skin is set on the editor type directly, without a base-type
        /// cast.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control11(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadEditor __ctrl = ((Telerik.Web.UI.RadEditor)(ctrl));
  __ctrl.Skin = "Sunset";
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadDatePicker skin. It also assigns Skin directly on the control's own type.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control12(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadDatePicker __ctrl = ((Telerik.Web.UI.RadDatePicker)(ctrl));
  __ctrl.Skin = "Sunset";
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadToolTip skin, set through the RadWebControl base type.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control13(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolTip __ctrl = ((Telerik.Web.UI.RadToolTip)(ctrl));
  ((Telerik.Web.UI.RadWebControl)(__ctrl)).Skin = "Sunset";
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadTabStrip skin, set through the RadDataBoundControl base type.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control14(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTabStrip __ctrl = ((Telerik.Web.UI.RadTabStrip)(ctrl));
  ((Telerik.Web.UI.RadDataBoundControl)(__ctrl)).Skin = "Sunset";
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadContextMenu skin. Individual items are styled through the RadMenuItem
        /// builders at the end of this class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control15(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadContextMenu __ctrl = ((Telerik.Web.UI.RadContextMenu)(ctrl));
  ((Telerik.Web.UI.RadDataBoundControl)(__ctrl)).Skin = "Sunset";
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadTreeViewContextMenu skin. It is a separate key from RadContextMenu, so each
        /// type needs its own entry to receive the skin.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control16(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeViewContextMenu __ctrl = ((Telerik.Web.UI.RadTreeViewContextMenu)(ctrl));
  ((Telerik.Web.UI.RadDataBoundControl)(__ctrl)).Skin = "Sunset";
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadAjaxLoadingPanel skin. It is the only builder that sets
        /// EnableSkinTransparency, and it sets it to true alongside the skin name.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control17(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadAjaxLoadingPanel __ctrl = ((Telerik.Web.UI.RadAjaxLoadingPanel)(ctrl));
  __ctrl.Skin = "Sunset";
  __ctrl.EnableSkinTransparency = true;
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadFormDecorator skin, set through the RadWebControl base type.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control18(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadFormDecorator __ctrl = ((Telerik.Web.UI.RadFormDecorator)(ctrl));
  ((Telerik.Web.UI.RadWebControl)(__ctrl)).Skin = "Sunset";
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadUpload skin, set through the RadWebControl base type.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control19(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadUpload __ctrl = ((Telerik.Web.UI.RadUpload)(ctrl));
  ((Telerik.Web.UI.RadWebControl)(__ctrl)).Skin = "Sunset";
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadDock skin, set through the RadWebControl base type.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control20(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadDock __ctrl = ((Telerik.Web.UI.RadDock)(ctrl));
  ((Telerik.Web.UI.RadWebControl)(__ctrl)).Skin = "Sunset";
            return __ctrl;
        }
        
        /// <summary>
        /// Default RadListBox skin, the last of the whole-control defaults. It sets the name
        /// through RadDataBoundControl.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control21(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadListBox __ctrl = ((Telerik.Web.UI.RadListBox)(ctrl));
  ((Telerik.Web.UI.RadDataBoundControl)(__ctrl)).Skin = "Sunset";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "ServerStatus". It sets two space-separated classes on the node content, the
        /// shared "WebadminTree" and a per-node one, so a style rule can target the whole admin
        /// tree or just this node kind.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control22(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree ServerStatus";
  // Every tree-node builder uses this same image path. Only the second class token tells one node
  // kind from another in this theme.
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "CurrentActivities". It follows the same two-class pattern with the same
        /// shared 24-pixel-named placeholder image.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control23(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree CurrentActivities";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "SearchLogs". It uses the "WebadminTree" prefix plus "SearchLogs" as the
        /// content class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control24(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree SearchLogs";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Domains". The toolbar button with the same SkinID has a separate builder
        /// further down, because the key includes the type.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control25(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Domains";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "DomainInfo". The class token matches the SkinID, as it does for every
        /// admin-tree node builder here.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control26(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree DomainInfo";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "UserInfo". The webmail tree uses a separate "wmail_userinfo" skin with the
        /// "WebmailTree" prefix instead.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control27(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree UserInfo";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "BusinessInfo". Its webmail counterpart is "wmail_businessinfo".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control28(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree BusinessInfo";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "HomeInfo". Its webmail counterpart is "wmail_homeinfo".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control29(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree HomeInfo";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "PersonalInfo". Its webmail counterpart is "wmail_personalinfo".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control30(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree PersonalInfo";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "DomainSetting". Only ContentCssClass and ImageUrl are assigned; text,
        /// navigation and other node properties are left as the page sets them.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control31(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree DomainSetting";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "QuotaLimits". A toolbar button with the same SkinID is registered separately.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control32(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree QuotaLimits";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Aliases". A toolbar button with the same SkinID is registered separately.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control33(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Aliases";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "GroupPolicies". A toolbar button with the same SkinID is registered
        /// separately.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control34(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree GroupPolicies";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "AutoReply". The webmail tree uses "wmail_autoreply" with the other prefix.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control35(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree AutoReply";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Signature". A toolbar button with the same SkinID is registered separately.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control36(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Signature";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Webmail". The webmail tree has its own "wmail_webmail" skin, keeping the two
        /// keys apart.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control37(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Webmail";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Users". A toolbar button with the same SkinID is registered separately.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control38(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Users";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Forwarding". The webmail tree uses "wmail_forwarding".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control39(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Forwarding";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "UserSetting". It uses the admin-tree prefix with "UserSetting" as the second
        /// class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control40(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree UserSetting";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "SystemSetting". It uses the admin-tree prefix with "SystemSetting" as the
        /// second class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control41(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree SystemSetting";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Schedule". It uses the admin-tree prefix with "Schedule" as the second class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control42(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Schedule";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "SMTPIn". The class token keeps the SkinID's mixed case, so style rules must
        /// match "SMTPIn" exactly as written.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control43(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree SMTPIn";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "SMTPServer". It uses the admin-tree prefix with "SMTPServer" as the second
        /// class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control44(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree SMTPServer";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "SMTPGateway". It uses the admin-tree prefix with "SMTPGateway" as the second
        /// class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control45(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree SMTPGateway";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "DomainAliasing". This is distinct from "Aliases"; each has its own key and
        /// builder.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control46(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree DomainAliasing";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "SMTPOut". It uses the admin-tree prefix with "SMTPOut" as the second class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control47(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree SMTPOut";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "RelayingRoutes". It uses the admin-tree prefix with "RelayingRoutes" as the
        /// second class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control48(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree RelayingRoutes";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Delivery". It uses the admin-tree prefix with "Delivery" as the second class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control49(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Delivery";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Security". It uses the admin-tree prefix with "Security" as the second class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control50(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Security";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "TrustedIPs". It uses the admin-tree prefix with "TrustedIPs" as the second
        /// class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control51(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree TrustedIPs";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "POP3Download". A toolbar button and the webmail node "wmail_POP3Download" use
        /// related SkinIDs under separate keys.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control52(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree POP3Download";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "POP3Server". It uses the admin-tree prefix with "POP3Server" as the second
        /// class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control53(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree POP3Server";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "IMAPServer". It uses the admin-tree prefix with "IMAPServer" as the second
        /// class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control54(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree IMAPServer";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "LDAPServer". It uses the admin-tree prefix with "LDAPServer" as the second
        /// class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control55(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree LDAPServer";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "StorageEngine". It uses the admin-tree prefix with "StorageEngine" as the
        /// second class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control56(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree StorageEngine";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Certificate". It uses the admin-tree prefix with "Certificate" as the second
        /// class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control57(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Certificate";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Blacklist". The webmail tree's "wmail_blacklist" is a separate key and
        /// builder.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control58(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Blacklist";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Whitelist". The webmail tree's "wmail_whitelist" is a separate key and
        /// builder.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control59(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Whitelist";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "General". It uses the admin-tree prefix with "General" as the second class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control60(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree General";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "MessageTracking". It uses the admin-tree prefix with "MessageTracking" as the
        /// second class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control61(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree MessageTracking";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Antispam". It uses the admin-tree prefix with "Antispam" as the second class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control62(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Antispam";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Permission". It uses the admin-tree prefix with "Permission" as the second
        /// class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control63(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Permission";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "License". It uses the admin-tree prefix with "License" as the second class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control64(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree License";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Antivirus". It uses the admin-tree prefix with "Antivirus" as the second
        /// class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control65(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Antivirus";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Backup". It uses the admin-tree prefix with "Backup" as the second class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control66(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Backup";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "GlobalAddressBook". It uses the admin-tree prefix with "GlobalAddressBook" as
        /// the second class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control67(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree GlobalAddressBook";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "Version". It uses the admin-tree prefix with "Version" as the second class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control68(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree Version";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "BBDirectSync". It uses the admin-tree prefix with "BBDirectSync" as the
        /// second class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control69(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree BBDirectSync";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Node skin "MsgRules", the last admin-tree node builder. The webmail tree has
        /// "wmail_MsgRules".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control70(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebadminTree MsgRules";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Button skin "AddNew". CssClass is reached through the WebControl base type and ImageUrl
        /// through RadToolBarItem. It uses the 16-pixel-named placeholder shared by every toolbar,
        /// image and menu-item builder, unlike the tree nodes' 24-pixel one.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control71(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webadmin AddNew";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Button skin "Delete". It uses the "Webadmin" prefix. The drop-down and menu item with
        /// the same SkinID have their own builders and classes.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control72(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webadmin Delete";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Button skin "Refresh". It uses the "Webadmin" prefix; the drop-down "Refresh" uses
        /// "WebadminDropdown" instead.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control73(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webadmin Refresh";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Button skin "Save". It uses the "Webadmin" prefix plus "Save" and the shared placeholder
        /// image.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control74(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webadmin Save";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Button skin "Edit". The drop-down "Edit" uses the "WebadminDropdown" prefix instead.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control75(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webadmin Edit";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control76(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control77(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control78(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control79(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control80(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control81(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control82(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control83(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control84(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control85(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control86(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control87(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control88(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control89(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return __ctrl;
        }
        
        /// <summary>
        /// Button skin "Generate". It uses the same two-token "Webadmin" pattern as AddNew through
        /// Edit.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control90(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webadmin Generate";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Button skin "Import". It uses the "Webadmin" prefix plus "Import".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control91(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webadmin Import";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Button skin "Search". It uses the "Webadmin" prefix plus "Search".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control92(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webadmin Search";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Button skin "Filter". It uses the "Webadmin" prefix plus "Filter".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control93(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webadmin Filter";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Button skin "Export", the last "Webadmin" button builder.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control94(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webadmin Export";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Drop-down skin "Edit". It uses the same casts as the buttons, since both types are
        /// reached through WebControl for CssClass and RadToolBarItem for ImageUrl, but with the
        /// "WebadminDropdown" prefix.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control95(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown __ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "WebadminDropdown Edit";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Drop-down skin "Info". The Image skin "Info" is separate and uses the class "Info2".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control96(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown __ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "WebadminDropdown Info";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Drop-down skin "Settings2". It uses the "WebadminDropdown" prefix plus "Settings2".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control97(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown __ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "WebadminDropdown Settings2";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Drop-down skin "Delete". It uses the "WebadminDropdown" prefix plus "Delete".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control98(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown __ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "WebadminDropdown Delete";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Drop-down skin "AddNew". The Image skin with this SkinID uses the class "AddNew2".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control99(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown __ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "WebadminDropdown AddNew";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Drop-down skin "Refresh". The Image skin with this SkinID uses the class "Refresh2".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control100(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown __ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "WebadminDropdown Refresh";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Button skin "OverrideOrInheriting". This group uses "ToolBarButton" plus the SkinID with
        /// a "_Toolbar" suffix, so its rules cannot collide with the image class
        /// "OverrideOrInheriting".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control101(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "ToolBarButton OverrideOrInheriting_Toolbar";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Button skin "LockSetting". Its class "LockSetting_Toolbar" is kept apart from the
        /// image's "LockSetting" by the suffix.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control102(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "ToolBarButton LockSetting_Toolbar";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Button skin "Visible". Its class "Visible_Toolbar" is kept apart from the image's
        /// "Visible".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control103(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "ToolBarButton Visible_Toolbar";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Button skin "Apply2OtherDomains". It has no matching Image skin.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control104(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "ToolBarButton Apply2OtherDomains_Toolbar";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Button skin "SetToDefault". It follows the suffixed "_Toolbar" pattern.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control105(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "ToolBarButton SetToDefault_Toolbar";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Button skin "About", the last of the "_Toolbar" group.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control106(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "ToolBarButton About_Toolbar";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Image skin "OverrideOrInheriting". CssClass and ImageUrl are set directly on the Image
        /// type. The "ToolBarButtonInfo" prefix separates it from the button skin's "ToolBarButton"
        /// prefix.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control107(System.Web.UI.Control ctrl) {
            System.Web.UI.WebControls.Image __ctrl = ((System.Web.UI.WebControls.Image)(ctrl));
  __ctrl.CssClass = "ToolBarButtonInfo OverrideOrInheriting";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Image skin "LockSetting". It uses the "ToolBarButtonInfo" prefix with the unsuffixed
        /// SkinID.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control108(System.Web.UI.Control ctrl) {
            System.Web.UI.WebControls.Image __ctrl = ((System.Web.UI.WebControls.Image)(ctrl));
  __ctrl.CssClass = "ToolBarButtonInfo LockSetting";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Image skin "Visible". It uses the "ToolBarButtonInfo" prefix with the unsuffixed SkinID.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control109(System.Web.UI.Control ctrl) {
            System.Web.UI.WebControls.Image __ctrl = ((System.Web.UI.WebControls.Image)(ctrl));
  __ctrl.CssClass = "ToolBarButtonInfo Visible";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail tree node "Summary", the first builder with the "WebmailTree" prefix. It uses
        /// the same content-class and 24-pixel-placeholder pattern as the admin tree.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control110(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree Summary";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "Mail". It uses the "WebmailTree" prefix plus "Mail".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control111(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree Mail";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "Inbox". It uses the "WebmailTree" prefix plus "Inbox".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control112(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree Inbox";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "Drafts". It uses the "WebmailTree" prefix plus "Drafts".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control113(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree Drafts";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "DeletedItems". It uses the "WebmailTree" prefix plus "DeletedItems".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control114(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree DeletedItems";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "Junk". The toolbar button "Junk" is a separate key with the class "Webmail
        /// Junk".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control115(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree Junk";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "Outbox". It uses the "WebmailTree" prefix plus "Outbox".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control116(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree Outbox";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "SentItems". It uses the "WebmailTree" prefix plus "SentItems".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control117(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree SentItems";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "Contacts". It uses the "WebmailTree" prefix plus "Contacts".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control118(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree Contacts";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "AddressBook". This is distinct from the admin node "GlobalAddressBook".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control119(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree AddressBook";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "Folder". It uses the "WebmailTree" prefix plus "Folder".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control120(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree Folder";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "Setting". It uses the "WebmailTree" prefix plus "Setting".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control121(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree Setting";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "wmail_autoreply". The class token repeats the prefixed SkinID, lowercase
        /// included.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control122(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree wmail_autoreply";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "wmail_forwarding". It pairs with the admin node "Forwarding" under a
        /// separate key.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control123(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree wmail_forwarding";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "wmail_POP3Download". It pairs with the admin node "POP3Download".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control124(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree wmail_POP3Download";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "wmail_webmail". It pairs with the admin node "Webmail".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control125(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree wmail_webmail";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "wmail_blacklist". It pairs with the admin node "Blacklist".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control126(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree wmail_blacklist";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "wmail_whitelist". It pairs with the admin node "Whitelist".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control127(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree wmail_whitelist";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "wmail_userinfo". It pairs with the admin node "UserInfo".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control128(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree wmail_userinfo";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "wmail_businessinfo". It pairs with the admin node "BusinessInfo".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control129(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree wmail_businessinfo";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "wmail_homeinfo". It pairs with the admin node "HomeInfo".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control130(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree wmail_homeinfo";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "wmail_personalinfo". It pairs with the admin node "PersonalInfo".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control131(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree wmail_personalinfo";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail node "wmail_MsgRules", the last tree-node builder. It pairs with the admin node
        /// "MsgRules".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control132(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode __ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
  __ctrl.ContentCssClass = "WebmailTree wmail_MsgRules";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank24.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "New". It uses the same casts as the admin buttons, but with the
        /// "Webmail" prefix.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control133(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail New";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "Reply". The menu item "Reply" uses the class "MenuItem Reply" instead.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control134(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail Reply";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "ReplyToAll". The menu item of that name uses the "MenuItem" prefix.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control135(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail ReplyToAll";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "FollowUp". The menu item of that name uses the "MenuItem" prefix.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control136(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail FollowUp";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "Options". It uses the "Webmail" prefix plus "Options".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control137(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail Options";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "Send". It uses the "Webmail" prefix plus "Send".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control138(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail Send";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "SaveAsDraft". It uses the "Webmail" prefix plus "SaveAsDraft".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control139(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail SaveAsDraft";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "PriorityHigh". It is styled independently of "PriorityLow"; each has its
        /// own key and class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control140(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail PriorityHigh";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "PriorityLow". It uses the "Webmail" prefix plus "PriorityLow".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control141(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail PriorityLow";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "AttachFile". It uses the "Webmail" prefix plus "AttachFile".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control142(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail AttachFile";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "Next". It uses the "Webmail" prefix plus "Next".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control143(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail Next";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "Previous". It uses the "Webmail" prefix plus "Previous".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control144(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail Previous";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "Print". It uses the "Webmail" prefix plus "Print".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control145(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail Print";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "Close". It uses the "Webmail" prefix plus "Close".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control146(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail Close";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "Add". This is distinct from the admin button "AddNew".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control147(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail Add";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "Junk". The tree node "Junk" is a separate key.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control148(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail Junk";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail button "NotJunk". It uses the "Webmail" prefix plus "NotJunk".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control149(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "Webmail NotJunk";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        private System.Web.UI.Control __BuildControl__control150(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "WebmailDropdown Move";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail drop-down "Forward". It uses the "WebmailDropdown" prefix; the menu item
        /// "Forward" uses "MenuItem".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control151(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown __ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "WebmailDropdown Forward";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail drop-down "View". It uses the "WebmailDropdown" prefix plus "View".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control152(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown __ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "WebmailDropdown View";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Webmail drop-down "Actions", the last drop-down builder.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control153(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown __ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "WebmailDropdown Actions";
  ((Telerik.Web.UI.RadToolBarItem)(__ctrl)).ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Image skin "Info". Besides the class "Info2" and the placeholder, it writes a style
        /// attribute through IAttributeAccessor, which stores the value in the control's attribute
        /// collection under "style".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control154(System.Web.UI.Control ctrl) {
            System.Web.UI.WebControls.Image __ctrl = ((System.Web.UI.WebControls.Image)(ctrl));
  __ctrl.CssClass = "Info2";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
  ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "cursor: pointer;");
            return __ctrl;
        }
        
        /// <summary>
        /// Image skin "Refresh". Its class is "Refresh2", and the inline style sets a zero border
        /// and middle vertical alignment.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control155(System.Web.UI.Control ctrl) {
            System.Web.UI.WebControls.Image __ctrl = ((System.Web.UI.WebControls.Image)(ctrl));
  __ctrl.CssClass = "Refresh2";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
  ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "border:0px;vertical-align:middle;");
            return __ctrl;
        }
        
        /// <summary>
        /// Image skin "InsertItem". Its inline style sets the border to none.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control156(System.Web.UI.Control ctrl) {
            System.Web.UI.WebControls.Image __ctrl = ((System.Web.UI.WebControls.Image)(ctrl));
  __ctrl.CssClass = "InsertItem";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
  ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "border: none;");
            return __ctrl;
        }
        
        /// <summary>
        /// Image skin "AddNew". It sets only the class "AddNew2" and the placeholder, with no
        /// inline style.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control157(System.Web.UI.Control ctrl) {
            System.Web.UI.WebControls.Image __ctrl = ((System.Web.UI.WebControls.Image)(ctrl));
  __ctrl.CssClass = "AddNew2";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Image skin "Group". It sets only the class and the placeholder.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control158(System.Web.UI.Control ctrl) {
            System.Web.UI.WebControls.Image __ctrl = ((System.Web.UI.WebControls.Image)(ctrl));
  __ctrl.CssClass = "Group";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Menu-item skin "Read". CssClass is reached through the WebControl base type, while
        /// ImageUrl is set on the item type directly. It uses the "MenuItem" prefix.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control159(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadMenuItem __ctrl = ((Telerik.Web.UI.RadMenuItem)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "MenuItem Read";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Menu-item skin "Reply". It uses the "MenuItem" prefix plus "Reply".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control160(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadMenuItem __ctrl = ((Telerik.Web.UI.RadMenuItem)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "MenuItem Reply";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Menu-item skin "ReplyToAll". It uses the "MenuItem" prefix plus "ReplyToAll".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control161(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadMenuItem __ctrl = ((Telerik.Web.UI.RadMenuItem)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "MenuItem ReplyToAll";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Menu-item skin "Forward". It uses the "MenuItem" prefix plus "Forward".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control162(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadMenuItem __ctrl = ((Telerik.Web.UI.RadMenuItem)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "MenuItem Forward";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Menu-item skin "FollowUp". It uses the "MenuItem" prefix plus "FollowUp".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control163(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadMenuItem __ctrl = ((Telerik.Web.UI.RadMenuItem)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "MenuItem FollowUp";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Menu-item skin "Delete". This is the third "Delete" skin, after the button and the
        /// drop-down, each under its own type key.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control164(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadMenuItem __ctrl = ((Telerik.Web.UI.RadMenuItem)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "MenuItem Delete";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
        
        /// <summary>
        /// Menu-item skin "Unread", the last builder and the last table entry (number 165). It
        /// pairs in name with "Read" but has its own class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control165(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadMenuItem __ctrl = ((Telerik.Web.UI.RadMenuItem)(ctrl));
  ((System.Web.UI.WebControls.WebControl)(__ctrl)).CssClass = "MenuItem Unread";
  __ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return __ctrl;
        }
    }
}
#pragma warning restore 1591
