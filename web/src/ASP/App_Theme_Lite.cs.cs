/*
 * Supplies a page theme that sets the look of text boxes, Rad controls, tree nodes, toolbar
 * buttons, drop-downs, images and menu items, and names the one stylesheet the theme links. The
 * constructor fills a per-instance dictionary whose keys are the static skin keys and whose values
 * are ControlSkin entries pairing a control type with a builder delegate. The page framework reads
 * that dictionary through ControlSkins and, when a control's type and SkinID match a key, runs the
 * builder on the control. Each builder casts its argument, sets a skin name, CSS class, image URL
 * or inline style, and returns the same control. Keys, dictionary entries and builder casts must
 * name the same type, or the skin is never found or its builder throws.
 */
using System.Web.UI;

namespace ASP {
    
    
    public class Lite : System.Web.UI.PageTheme {
        
        /// <summary>
        /// Skin table handed out by ControlSkins: keys are the static skin key objects, values are
        /// ControlSkin entries pairing a type with a builder delegate bound to this instance. The
        /// constructor fills it with 149 entries, one per static key, and the shown code adds
        /// nothing to it afterwards.
        /// </summary>
        private System.Collections.Specialized.HybridDictionary __controlSkins;
        
        /// <summary>
        /// Stylesheet list returned by LinkedStyleSheets; the constructor sets it to a one-element
        /// array holding an app-relative path, resolved against the application root.
        /// </summary>
        private string[] __linkedStyleSheets;
        
        /// <summary>
        /// Static, so one value is shared by every instance of the theme in the app domain; the
        /// constructor switches it to true on the first construction and no shown code sets it back
        /// to false.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// Skin keys are static and built once, when the class is first used, so every theme
        /// instance fills its table with the same key objects. Each key joins a control type with a
        /// skin ID through PageTheme.CreateSkinKey. This key and the next eighteen use an empty
        /// skin ID string; every key after them names one.
        /// </summary>
        private static object __BuildControl__control2_skinKey = PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.TextBox), "");

        /// <summary>
        /// Key for RadGrid; its builder also styles the grid's filter menu, which has no key of its
        /// own because it is reached through the grid rather than looked up.
        /// </summary>
        private static object __BuildControl__control3_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadGrid), "");

        private static object __BuildControl__control5_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBar), "");

        /// <summary>
        /// RadWindow and RadWindowManager get separate keys: the type is part of each key, so a
        /// skin registered for one type is not found for the other.
        /// </summary>
        private static object __BuildControl__control6_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadWindow), "");

        private static object __BuildControl__control7_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadWindowManager), "");

        private static object __BuildControl__control8_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadComboBox), "");

        private static object __BuildControl__control9_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeView), "");

        private static object __BuildControl__control10_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadSplitter), "");

        private static object __BuildControl__control11_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadEditor), "");

        private static object __BuildControl__control12_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadDatePicker), "");

        private static object __BuildControl__control13_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolTip), "");

        private static object __BuildControl__control14_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTabStrip), "");

        private static object __BuildControl__control15_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadContextMenu), "");

        /// <summary>
        /// RadTreeViewContextMenu has its own key next to RadContextMenu's; since the lookup uses
        /// the control's own type, one key does not cover the other.
        /// </summary>
        private static object __BuildControl__control16_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeViewContextMenu), "");

        private static object __BuildControl__control17_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadAjaxLoadingPanel), "");

        private static object __BuildControl__control18_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadFormDecorator), "");

        private static object __BuildControl__control19_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadUpload), "");

        private static object __BuildControl__control20_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadDock), "");

        private static object __BuildControl__control21_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadListBox), "");

        /// <summary>
        /// Start of 47 RadTreeNode keys, control22 to control68. They all share the type, so only
        /// the skin ID string tells them apart; a node whose SkinID is in none of them has no entry
        /// in this table.
        /// </summary>
        private static object __BuildControl__control22_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "ServerStatus");

        private static object __BuildControl__control23_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "CurrentActivities");

        private static object __BuildControl__control24_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "SearchLogs");

        /// <summary>
        /// The Domains skin ID is used here for RadTreeNode and again at control74 for
        /// RadToolBarButton; because the types differ the two keys differ too, and each resolves to
        /// its own builder.
        /// </summary>
        private static object __BuildControl__control25_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Domains");

        private static object __BuildControl__control26_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "DomainInfo");

        private static object __BuildControl__control27_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "UserInfo");

        private static object __BuildControl__control28_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "BusinessInfo");

        private static object __BuildControl__control29_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "HomeInfo");

        private static object __BuildControl__control30_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "PersonalInfo");

        private static object __BuildControl__control31_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "DomainSetting");

        private static object __BuildControl__control32_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "QuotaLimits");

        private static object __BuildControl__control33_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Aliases");

        private static object __BuildControl__control34_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "GroupPolicies");

        private static object __BuildControl__control35_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "AutoReply");

        private static object __BuildControl__control36_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Signature");

        private static object __BuildControl__control37_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Webmail");

        private static object __BuildControl__control38_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Users");

        private static object __BuildControl__control39_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Forwarding");

        private static object __BuildControl__control40_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "UserSetting");

        private static object __BuildControl__control41_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "SystemSetting");

        private static object __BuildControl__control42_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Schedule");

        private static object __BuildControl__control43_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "SMTPIn");

        private static object __BuildControl__control44_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "SMTPServer");

        private static object __BuildControl__control45_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "SMTPGateway");

        private static object __BuildControl__control46_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "DomainAliasing");

        private static object __BuildControl__control47_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "SMTPOut");

        private static object __BuildControl__control48_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "RelayingRoutes");

        private static object __BuildControl__control49_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Delivery");

        private static object __BuildControl__control50_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Security");

        private static object __BuildControl__control51_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "TrustedIPs");

        private static object __BuildControl__control52_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "POP3Download");

        private static object __BuildControl__control53_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "POP3Server");

        private static object __BuildControl__control54_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "IMAPServer");

        private static object __BuildControl__control55_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "LDAPServer");

        private static object __BuildControl__control56_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "StorageEngine");

        private static object __BuildControl__control57_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Certificate");

        private static object __BuildControl__control58_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Blacklist");

        private static object __BuildControl__control59_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Whitelist");

        private static object __BuildControl__control60_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "General");

        private static object __BuildControl__control61_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "MessageTracking");

        private static object __BuildControl__control62_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Antispam");

        private static object __BuildControl__control63_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Permission");

        private static object __BuildControl__control64_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "License");

        private static object __BuildControl__control65_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Antivirus");

        private static object __BuildControl__control66_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Backup");

        private static object __BuildControl__control67_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "GlobalAddressBook");

        private static object __BuildControl__control68_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Version");

        /// <summary>
        /// RadToolBarButton keys run from control69 to control92, 24 in all. Several skin IDs
        /// repeat tree node IDs, for example Users: the key (RadTreeNode, Users) leads to
        /// control38, while (RadToolBarButton, Users) leads to control75.
        /// </summary>
        private static object __BuildControl__control69_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "AddNew");

        private static object __BuildControl__control70_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Delete");

        private static object __BuildControl__control71_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Refresh");

        private static object __BuildControl__control72_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Save");

        private static object __BuildControl__control73_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Edit");

        private static object __BuildControl__control74_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Domains");

        private static object __BuildControl__control75_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Users");

        private static object __BuildControl__control76_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Aliases");

        private static object __BuildControl__control77_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "GroupPolicies");

        private static object __BuildControl__control78_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "QuotaLimits");

        private static object __BuildControl__control79_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Signature");

        private static object __BuildControl__control80_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "AutoReply");

        private static object __BuildControl__control81_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Webmail");

        private static object __BuildControl__control82_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "POP3Download");

        private static object __BuildControl__control83_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Forwarding");

        private static object __BuildControl__control84_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "UserInfo");

        private static object __BuildControl__control85_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "BusinessInfo");

        private static object __BuildControl__control86_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "HomeInfo");

        private static object __BuildControl__control87_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "PersonalInfo");

        private static object __BuildControl__control88_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Generate");

        private static object __BuildControl__control89_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Import");

        private static object __BuildControl__control90_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Search");

        private static object __BuildControl__control91_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Filter");

        private static object __BuildControl__control92_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Export");

        /// <summary>
        /// Six RadToolBarDropDown keys. Edit, Delete, AddNew and Refresh are also button skin IDs,
        /// but a drop-down with SkinID Edit resolves to control93, never to the button builder
        /// control73.
        /// </summary>
        private static object __BuildControl__control93_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "Edit");

        private static object __BuildControl__control94_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "Info");

        private static object __BuildControl__control95_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "Settings2");

        private static object __BuildControl__control96_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "Delete");

        private static object __BuildControl__control97_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "AddNew");

        private static object __BuildControl__control98_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "Refresh");

        /// <summary>
        /// Six more RadToolBarButton keys, control99 to control104; their builders set an image URL
        /// as well as a CSS class, unlike the button builders before them.
        /// </summary>
        private static object __BuildControl__control99_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "OverrideOrInheriting");

        private static object __BuildControl__control100_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "LockSetting");

        private static object __BuildControl__control101_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Visible");

        private static object __BuildControl__control102_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Apply2OtherDomains");

        private static object __BuildControl__control103_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "SetToDefault");

        private static object __BuildControl__control104_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "About");

        /// <summary>
        /// Three Image keys whose skin IDs equal those of the three button keys just above; the
        /// Image type keeps them apart, and their builders use a different class spelling.
        /// </summary>
        private static object __BuildControl__control105_skinKey = PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.Image), "OverrideOrInheriting");

        private static object __BuildControl__control106_skinKey = PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.Image), "LockSetting");

        private static object __BuildControl__control107_skinKey = PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.Image), "Visible");

        /// <summary>
        /// Second run of RadTreeNode keys, eleven of them, control108 to control118; Junk also
        /// appears as a RadToolBarButton ID at control134.
        /// </summary>
        private static object __BuildControl__control108_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Summary");

        private static object __BuildControl__control109_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Mail");

        private static object __BuildControl__control110_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Inbox");

        private static object __BuildControl__control111_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Drafts");

        private static object __BuildControl__control112_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "DeletedItems");

        private static object __BuildControl__control113_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Junk");

        private static object __BuildControl__control114_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Outbox");

        private static object __BuildControl__control115_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "SentItems");

        private static object __BuildControl__control116_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Contacts");

        private static object __BuildControl__control117_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "AddressBook");

        private static object __BuildControl__control118_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadTreeNode), "Folder");

        /// <summary>
        /// RadToolBarButton keys control119 to control136, 18 of them; Reply, ReplyToAll and
        /// FollowUp come back later as RadMenuItem IDs with their own keys.
        /// </summary>
        private static object __BuildControl__control119_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "New");

        private static object __BuildControl__control120_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Reply");

        private static object __BuildControl__control121_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "ReplyToAll");

        private static object __BuildControl__control122_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "FollowUp");

        private static object __BuildControl__control123_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Options");

        private static object __BuildControl__control124_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Send");

        private static object __BuildControl__control125_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "SaveAsDraft");

        private static object __BuildControl__control126_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "PriorityHigh");

        private static object __BuildControl__control127_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "PriorityLow");

        private static object __BuildControl__control128_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "AttachFile");

        private static object __BuildControl__control129_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Next");

        private static object __BuildControl__control130_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Previous");

        private static object __BuildControl__control131_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Print");

        private static object __BuildControl__control132_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Close");

        private static object __BuildControl__control133_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Add");

        private static object __BuildControl__control134_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Junk");

        private static object __BuildControl__control135_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "NotJunk");

        private static object __BuildControl__control136_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarButton), "Move");

        /// <summary>
        /// Three more RadToolBarDropDown keys; Forward is also used as a RadMenuItem ID at
        /// control148, a separate key because the type differs.
        /// </summary>
        private static object __BuildControl__control137_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "Forward");

        private static object __BuildControl__control138_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "View");

        private static object __BuildControl__control139_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadToolBarDropDown), "Actions");

        /// <summary>
        /// Five Image keys; some of their builders set inline style attributes as well as classes.
        /// Info and Refresh here are Image keys, distinct from the drop-down keys with the same
        /// IDs.
        /// </summary>
        private static object __BuildControl__control140_skinKey = PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.Image), "Info");

        private static object __BuildControl__control141_skinKey = PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.Image), "Refresh");

        private static object __BuildControl__control142_skinKey = PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.Image), "InsertItem");

        private static object __BuildControl__control143_skinKey = PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.Image), "AddNew");

        private static object __BuildControl__control144_skinKey = PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.Image), "Group");

        /// <summary>
        /// Seven RadMenuItem keys, the last group in the table; adding up the groups gives 19 + 47
        /// + 24 + 6 + 6 + 3 + 11 + 18 + 3 + 5 + 7 = 149 keys.
        /// </summary>
        private static object __BuildControl__control145_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadMenuItem), "Read");

        private static object __BuildControl__control146_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadMenuItem), "Reply");

        private static object __BuildControl__control147_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadMenuItem), "ReplyToAll");

        private static object __BuildControl__control148_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadMenuItem), "Forward");

        private static object __BuildControl__control149_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadMenuItem), "FollowUp");

        private static object __BuildControl__control150_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadMenuItem), "Delete");

        private static object __BuildControl__control151_skinKey = PageTheme.CreateSkinKey(typeof(Telerik.Web.UI.RadMenuItem), "Unread");
        
        /// <summary>
        /// Builds this instance's skin table and stylesheet list. Each entry is made with the same
        /// type used in its key and a delegate bound to this instance's builder, so every theme
        /// object carries its own table whose delegates call back into that object.
        /// </summary>
        public Lite() {
            // The initial size, 149, equals the number of entries added below, so the table is
            // sized up front; adding entries beyond it still works, the dictionary just grows.
            this.__controlSkins = new System.Collections.Specialized.HybridDictionary(149);
            // The only stylesheet this theme links; the tilde makes the path relative to the
            // application root rather than to the theme folder.
            this.__linkedStyleSheets = new string[] {
                    "~/App_Themes/Lite/Lite_minified.css"};
            // Setting through the indexer replaces any value already stored under the same key
            // instead of throwing, so a repeated type and skin ID pair would keep only its last
            // builder; in this list all 149 pairs are distinct.
            this.__controlSkins[__BuildControl__control2_skinKey] = new ControlSkin(typeof(System.Web.UI.WebControls.TextBox), new ControlSkinDelegate(this.__BuildControl__control2));
            // The RadGrid entry; its builder also reaches into the grid's FilterMenu, so the
            // filter menu needs no entry here.
            this.__controlSkins[__BuildControl__control3_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadGrid), new ControlSkinDelegate(this.__BuildControl__control3));
            this.__controlSkins[__BuildControl__control5_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBar), new ControlSkinDelegate(this.__BuildControl__control5));
            this.__controlSkins[__BuildControl__control6_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadWindow), new ControlSkinDelegate(this.__BuildControl__control6));
            this.__controlSkins[__BuildControl__control7_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadWindowManager), new ControlSkinDelegate(this.__BuildControl__control7));
            this.__controlSkins[__BuildControl__control8_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadComboBox), new ControlSkinDelegate(this.__BuildControl__control8));
            this.__controlSkins[__BuildControl__control9_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeView), new ControlSkinDelegate(this.__BuildControl__control9));
            this.__controlSkins[__BuildControl__control10_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadSplitter), new ControlSkinDelegate(this.__BuildControl__control10));
            this.__controlSkins[__BuildControl__control11_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadEditor), new ControlSkinDelegate(this.__BuildControl__control11));
            this.__controlSkins[__BuildControl__control12_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadDatePicker), new ControlSkinDelegate(this.__BuildControl__control12));
            this.__controlSkins[__BuildControl__control13_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolTip), new ControlSkinDelegate(this.__BuildControl__control13));
            this.__controlSkins[__BuildControl__control14_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTabStrip), new ControlSkinDelegate(this.__BuildControl__control14));
            this.__controlSkins[__BuildControl__control15_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadContextMenu), new ControlSkinDelegate(this.__BuildControl__control15));
            this.__controlSkins[__BuildControl__control16_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeViewContextMenu), new ControlSkinDelegate(this.__BuildControl__control16));
            this.__controlSkins[__BuildControl__control17_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadAjaxLoadingPanel), new ControlSkinDelegate(this.__BuildControl__control17));
            this.__controlSkins[__BuildControl__control18_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadFormDecorator), new ControlSkinDelegate(this.__BuildControl__control18));
            this.__controlSkins[__BuildControl__control19_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadUpload), new ControlSkinDelegate(this.__BuildControl__control19));
            this.__controlSkins[__BuildControl__control20_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadDock), new ControlSkinDelegate(this.__BuildControl__control20));
            this.__controlSkins[__BuildControl__control21_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadListBox), new ControlSkinDelegate(this.__BuildControl__control21));
            // Tree node entries start here. Worked case: a RadTreeNode declared with SkinID
            // ServerStatus makes the lookup form (RadTreeNode, ServerStatus), which matches the
            // key stored on this line, so control22 runs on that node.
            this.__controlSkins[__BuildControl__control22_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control22));
            this.__controlSkins[__BuildControl__control23_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control23));
            this.__controlSkins[__BuildControl__control24_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control24));
            this.__controlSkins[__BuildControl__control25_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control25));
            this.__controlSkins[__BuildControl__control26_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control26));
            this.__controlSkins[__BuildControl__control27_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control27));
            this.__controlSkins[__BuildControl__control28_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control28));
            this.__controlSkins[__BuildControl__control29_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control29));
            this.__controlSkins[__BuildControl__control30_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control30));
            this.__controlSkins[__BuildControl__control31_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control31));
            this.__controlSkins[__BuildControl__control32_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control32));
            this.__controlSkins[__BuildControl__control33_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control33));
            this.__controlSkins[__BuildControl__control34_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control34));
            this.__controlSkins[__BuildControl__control35_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control35));
            this.__controlSkins[__BuildControl__control36_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control36));
            this.__controlSkins[__BuildControl__control37_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control37));
            this.__controlSkins[__BuildControl__control38_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control38));
            this.__controlSkins[__BuildControl__control39_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control39));
            this.__controlSkins[__BuildControl__control40_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control40));
            this.__controlSkins[__BuildControl__control41_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control41));
            this.__controlSkins[__BuildControl__control42_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control42));
            this.__controlSkins[__BuildControl__control43_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control43));
            this.__controlSkins[__BuildControl__control44_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control44));
            this.__controlSkins[__BuildControl__control45_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control45));
            this.__controlSkins[__BuildControl__control46_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control46));
            this.__controlSkins[__BuildControl__control47_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control47));
            this.__controlSkins[__BuildControl__control48_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control48));
            this.__controlSkins[__BuildControl__control49_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control49));
            this.__controlSkins[__BuildControl__control50_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control50));
            this.__controlSkins[__BuildControl__control51_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control51));
            this.__controlSkins[__BuildControl__control52_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control52));
            this.__controlSkins[__BuildControl__control53_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control53));
            this.__controlSkins[__BuildControl__control54_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control54));
            this.__controlSkins[__BuildControl__control55_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control55));
            this.__controlSkins[__BuildControl__control56_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control56));
            this.__controlSkins[__BuildControl__control57_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control57));
            this.__controlSkins[__BuildControl__control58_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control58));
            this.__controlSkins[__BuildControl__control59_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control59));
            this.__controlSkins[__BuildControl__control60_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control60));
            this.__controlSkins[__BuildControl__control61_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control61));
            this.__controlSkins[__BuildControl__control62_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control62));
            this.__controlSkins[__BuildControl__control63_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control63));
            this.__controlSkins[__BuildControl__control64_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control64));
            this.__controlSkins[__BuildControl__control65_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control65));
            this.__controlSkins[__BuildControl__control66_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control66));
            this.__controlSkins[__BuildControl__control67_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control67));
            this.__controlSkins[__BuildControl__control68_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control68));
            // Button entries begin. Every builder takes a plain Control and casts it, so the type
            // given to ControlSkin and to the key must be the builder's cast type, or applying the
            // skin throws InvalidCastException.
            this.__controlSkins[__BuildControl__control69_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control69));
            this.__controlSkins[__BuildControl__control70_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control70));
            this.__controlSkins[__BuildControl__control71_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control71));
            this.__controlSkins[__BuildControl__control72_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control72));
            this.__controlSkins[__BuildControl__control73_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control73));
            this.__controlSkins[__BuildControl__control74_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control74));
            this.__controlSkins[__BuildControl__control75_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control75));
            this.__controlSkins[__BuildControl__control76_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control76));
            this.__controlSkins[__BuildControl__control77_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control77));
            this.__controlSkins[__BuildControl__control78_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control78));
            this.__controlSkins[__BuildControl__control79_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control79));
            this.__controlSkins[__BuildControl__control80_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control80));
            this.__controlSkins[__BuildControl__control81_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control81));
            this.__controlSkins[__BuildControl__control82_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control82));
            this.__controlSkins[__BuildControl__control83_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control83));
            this.__controlSkins[__BuildControl__control84_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control84));
            this.__controlSkins[__BuildControl__control85_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control85));
            this.__controlSkins[__BuildControl__control86_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control86));
            this.__controlSkins[__BuildControl__control87_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control87));
            this.__controlSkins[__BuildControl__control88_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control88));
            this.__controlSkins[__BuildControl__control89_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control89));
            this.__controlSkins[__BuildControl__control90_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control90));
            this.__controlSkins[__BuildControl__control91_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control91));
            this.__controlSkins[__BuildControl__control92_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control92));
            // Drop-down entries, control93 to control98; each uses RadToolBarDropDown both in its
            // key and in its ControlSkin.
            this.__controlSkins[__BuildControl__control93_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new ControlSkinDelegate(this.__BuildControl__control93));
            this.__controlSkins[__BuildControl__control94_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new ControlSkinDelegate(this.__BuildControl__control94));
            this.__controlSkins[__BuildControl__control95_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new ControlSkinDelegate(this.__BuildControl__control95));
            this.__controlSkins[__BuildControl__control96_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new ControlSkinDelegate(this.__BuildControl__control96));
            this.__controlSkins[__BuildControl__control97_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new ControlSkinDelegate(this.__BuildControl__control97));
            this.__controlSkins[__BuildControl__control98_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new ControlSkinDelegate(this.__BuildControl__control98));
            // Back to RadToolBarButton for control99 to control104; the order of these lines does
            // not affect lookup, because the dictionary is searched by key, not by position.
            this.__controlSkins[__BuildControl__control99_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control99));
            this.__controlSkins[__BuildControl__control100_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control100));
            this.__controlSkins[__BuildControl__control101_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control101));
            this.__controlSkins[__BuildControl__control102_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control102));
            this.__controlSkins[__BuildControl__control103_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control103));
            this.__controlSkins[__BuildControl__control104_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control104));
            // Image entries, control105 to control107; their builders cast to
            // System.Web.UI.WebControls.Image and set its ImageUrl.
            this.__controlSkins[__BuildControl__control105_skinKey] = new ControlSkin(typeof(System.Web.UI.WebControls.Image), new ControlSkinDelegate(this.__BuildControl__control105));
            this.__controlSkins[__BuildControl__control106_skinKey] = new ControlSkin(typeof(System.Web.UI.WebControls.Image), new ControlSkinDelegate(this.__BuildControl__control106));
            this.__controlSkins[__BuildControl__control107_skinKey] = new ControlSkin(typeof(System.Web.UI.WebControls.Image), new ControlSkinDelegate(this.__BuildControl__control107));
            // Second block of tree node entries, control108 to control118, all with the
            // RadTreeNode type.
            this.__controlSkins[__BuildControl__control108_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control108));
            this.__controlSkins[__BuildControl__control109_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control109));
            this.__controlSkins[__BuildControl__control110_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control110));
            this.__controlSkins[__BuildControl__control111_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control111));
            this.__controlSkins[__BuildControl__control112_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control112));
            this.__controlSkins[__BuildControl__control113_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control113));
            this.__controlSkins[__BuildControl__control114_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control114));
            this.__controlSkins[__BuildControl__control115_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control115));
            this.__controlSkins[__BuildControl__control116_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control116));
            this.__controlSkins[__BuildControl__control117_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control117));
            this.__controlSkins[__BuildControl__control118_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadTreeNode), new ControlSkinDelegate(this.__BuildControl__control118));
            // Button entries control119 to control136, again under RadToolBarButton.
            this.__controlSkins[__BuildControl__control119_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control119));
            this.__controlSkins[__BuildControl__control120_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control120));
            this.__controlSkins[__BuildControl__control121_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control121));
            this.__controlSkins[__BuildControl__control122_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control122));
            this.__controlSkins[__BuildControl__control123_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control123));
            this.__controlSkins[__BuildControl__control124_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control124));
            this.__controlSkins[__BuildControl__control125_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control125));
            this.__controlSkins[__BuildControl__control126_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control126));
            this.__controlSkins[__BuildControl__control127_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control127));
            this.__controlSkins[__BuildControl__control128_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control128));
            this.__controlSkins[__BuildControl__control129_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control129));
            this.__controlSkins[__BuildControl__control130_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control130));
            this.__controlSkins[__BuildControl__control131_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control131));
            this.__controlSkins[__BuildControl__control132_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control132));
            this.__controlSkins[__BuildControl__control133_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control133));
            this.__controlSkins[__BuildControl__control134_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control134));
            this.__controlSkins[__BuildControl__control135_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control135));
            this.__controlSkins[__BuildControl__control136_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarButton), new ControlSkinDelegate(this.__BuildControl__control136));
            // Drop-down entries control137 to control139.
            this.__controlSkins[__BuildControl__control137_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new ControlSkinDelegate(this.__BuildControl__control137));
            this.__controlSkins[__BuildControl__control138_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new ControlSkinDelegate(this.__BuildControl__control138));
            this.__controlSkins[__BuildControl__control139_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadToolBarDropDown), new ControlSkinDelegate(this.__BuildControl__control139));
            // Image entries control140 to control144.
            this.__controlSkins[__BuildControl__control140_skinKey] = new ControlSkin(typeof(System.Web.UI.WebControls.Image), new ControlSkinDelegate(this.__BuildControl__control140));
            this.__controlSkins[__BuildControl__control141_skinKey] = new ControlSkin(typeof(System.Web.UI.WebControls.Image), new ControlSkinDelegate(this.__BuildControl__control141));
            this.__controlSkins[__BuildControl__control142_skinKey] = new ControlSkin(typeof(System.Web.UI.WebControls.Image), new ControlSkinDelegate(this.__BuildControl__control142));
            this.__controlSkins[__BuildControl__control143_skinKey] = new ControlSkin(typeof(System.Web.UI.WebControls.Image), new ControlSkinDelegate(this.__BuildControl__control143));
            this.__controlSkins[__BuildControl__control144_skinKey] = new ControlSkin(typeof(System.Web.UI.WebControls.Image), new ControlSkinDelegate(this.__BuildControl__control144));
            // Menu item entries, last in the table; after the final one below the dictionary holds
            // 149 entries, the size passed when it was created.
            this.__controlSkins[__BuildControl__control145_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadMenuItem), new ControlSkinDelegate(this.__BuildControl__control145));
            this.__controlSkins[__BuildControl__control146_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadMenuItem), new ControlSkinDelegate(this.__BuildControl__control146));
            this.__controlSkins[__BuildControl__control147_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadMenuItem), new ControlSkinDelegate(this.__BuildControl__control147));
            this.__controlSkins[__BuildControl__control148_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadMenuItem), new ControlSkinDelegate(this.__BuildControl__control148));
            this.__controlSkins[__BuildControl__control149_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadMenuItem), new ControlSkinDelegate(this.__BuildControl__control149));
            this.__controlSkins[__BuildControl__control150_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadMenuItem), new ControlSkinDelegate(this.__BuildControl__control150));
            this.__controlSkins[__BuildControl__control151_skinKey] = new ControlSkin(typeof(Telerik.Web.UI.RadMenuItem), new ControlSkinDelegate(this.__BuildControl__control151));
            // True only on the first construction; later constructions find the static flag
            // already set and skip the assignment.
            if ((__initialized == false)) {
                __initialized = true;
            }
        }
        
        /// <summary>
        /// Base directory the theme reports for its own relative paths; a fixed string that, unlike
        /// the stylesheet path, does not start with a tilde.
        /// </summary>
        protected override string AppRelativeTemplateSourceDirectory {
            get {
                return "/Web/App_Themes/Lite/";
            }
        }
        
        /// <summary>
        /// Hands the instance table to the theming lookup, which searches it with the key built
        /// from a control's type and SkinID; the same dictionary object is returned on every call,
        /// not a copy.
        /// </summary>
        protected override System.Collections.IDictionary ControlSkins {
            get {
                return this.__controlSkins;
            }
        }
        
        /// <summary>
        /// Returns the array field itself, so every caller gets the same one-element array the
        /// constructor built.
        /// </summary>
        protected override string[] LinkedStyleSheets {
            get {
                return this.__linkedStyleSheets;
            }
        }
        
        /// <summary>
        /// Builder for the TextBox key with the empty skin ID: casts, sets the CSS class textbox
        /// and returns the same object, as every builder here returns its argument rather than a
        /// new control.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control2(System.Web.UI.Control ctrl) {
            @System.Web.UI.WebControls.TextBox @__ctrl;
            // The cast throws InvalidCastException if this builder ever runs on a control of
            // another type; it holds only while the key and the ControlSkin entry both use
            // TextBox.
            @__ctrl = ((System.Web.UI.WebControls.TextBox)(ctrl));
            @__ctrl.CssClass = "textbox";
            return @__ctrl;
        }
        
        /// <summary>
        /// Helper with no dictionary entry of its own, called only from control3. It takes the
        /// typed filter menu and returns nothing, since there is no control to hand back to the
        /// framework.
        /// </summary>
        private void __BuildControl__control4(Telerik.Web.UI.GridFilterMenu __ctrl) {
            @__ctrl.Skin = "Simple";
        }
        
        /// <summary>
        /// Builder for the RadGrid key: sets the grid's skin name to Simple, then passes the grid's
        /// FilterMenu object to control4 so the filter menu carries the same skin name.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control3(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadGrid @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadGrid)(ctrl));
            @__ctrl.Skin = "Simple";
            // Without this call the filter menu keeps whatever Skin value it had before the theme
            // ran, while the grid itself would still get Simple.
            this.__BuildControl__control4(@__ctrl.FilterMenu);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builder for RadToolBar: sets only the skin name Simple, the same value every Rad control
        /// builder from control3 to control21 uses, so changing the look of one control type means
        /// editing only its own builder.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control5(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBar)(ctrl));
            @__ctrl.Skin = "Simple";
            return @__ctrl;
        }
        
        /// <summary>
        /// RadWindow builder, setting Skin to Simple. The RadWindowManager builder below sets the
        /// same value, so windows and their manager agree unless one of the two builders is changed
        /// on its own.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control6(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadWindow @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadWindow)(ctrl));
            @__ctrl.Skin = "Simple";
            return @__ctrl;
        }
        
        /// <summary>
        /// RadWindowManager builder, matching the RadWindow builder above with Skin set to Simple
        /// and nothing else.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control7(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadWindowManager)(ctrl));
            @__ctrl.Skin = "Simple";
            return @__ctrl;
        }
        
        /// <summary>
        /// RadComboBox builder: the cast, one Skin assignment and the return are the whole method;
        /// no other combo box property is set by this theme.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control8(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadComboBox)(ctrl));
            @__ctrl.Skin = "Simple";
            return @__ctrl;
        }
        
        /// <summary>
        /// RadTreeView builder, one of the two Rad builders that set a second property on the
        /// control itself: besides the Simple skin name it turns ShowLineImages on for every tree
        /// view this skin reaches.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control9(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeView @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeView)(ctrl));
            @__ctrl.Skin = "Simple";
            @__ctrl.ShowLineImages = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// RadSplitter builder; sets Skin to Simple and leaves every other splitter property as the
        /// page declared it.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control10(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadSplitter @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadSplitter)(ctrl));
            @__ctrl.Skin = "Simple";
            return @__ctrl;
        }
        
        /// <summary>
        /// RadEditor builder; the Simple skin name is the only value this theme applies to an
        /// editor.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control11(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadEditor @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadEditor)(ctrl));
            @__ctrl.Skin = "Simple";
            return @__ctrl;
        }
        
        /// <summary>
        /// RadDatePicker builder with the Simple skin name, the same single assignment as the other
        /// empty-ID Rad builders.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control12(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadDatePicker @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadDatePicker)(ctrl));
            @__ctrl.Skin = "Simple";
            return @__ctrl;
        }
        
        /// <summary>
        /// RadToolTip builder; one Skin assignment, then the same tooltip object is returned.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control13(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolTip)(ctrl));
            @__ctrl.Skin = "Simple";
            return @__ctrl;
        }
        
        /// <summary>
        /// RadTabStrip builder; only the skin name is set, tabs themselves get no skin from this
        /// table.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control14(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTabStrip @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTabStrip)(ctrl));
            @__ctrl.Skin = "Simple";
            return @__ctrl;
        }
        
        /// <summary>
        /// RadContextMenu builder. RadTreeViewContextMenu has its own key and builder, because the
        /// lookup key uses the control's own type and does not fall back to this one.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control15(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadContextMenu @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadContextMenu)(ctrl));
            @__ctrl.Skin = "Simple";
            return @__ctrl;
        }
        
        /// <summary>
        /// RadTreeViewContextMenu builder; sets Skin to Simple just as the RadContextMenu builder
        /// does, so the two stay visually in step only while both keep the same value.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control16(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeViewContextMenu @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeViewContextMenu)(ctrl));
            @__ctrl.Skin = "Simple";
            return @__ctrl;
        }
        
        /// <summary>
        /// RadAjaxLoadingPanel builder: besides the Simple skin name it sets EnableSkinTransparency
        /// to true; this and control9 are the only Rad builders that set a second property on the
        /// control itself.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control17(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadAjaxLoadingPanel)(ctrl));
            @__ctrl.Skin = "Simple";
            @__ctrl.EnableSkinTransparency = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// RadFormDecorator builder; sets the skin name only.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control18(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadFormDecorator)(ctrl));
            @__ctrl.Skin = "Simple";
            return @__ctrl;
        }
        
        /// <summary>
        /// RadUpload builder; sets the skin name only.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control19(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadUpload @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadUpload)(ctrl));
            @__ctrl.Skin = "Simple";
            return @__ctrl;
        }
        
        /// <summary>
        /// RadDock builder; applies the Simple skin name and returns the dock unchanged otherwise.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control20(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadDock @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadDock)(ctrl));
            @__ctrl.Skin = "Simple";
            return @__ctrl;
        }
        
        /// <summary>
        /// RadListBox builder, the last of the empty-ID Rad builders; every named skin below that
        /// sets anything sets a class, never a Skin name.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control21(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadListBox @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadListBox)(ctrl));
            @__ctrl.Skin = "Simple";
            return @__ctrl;
        }
        
        /// <summary>
        /// First tree node builder. Worked case: a RadTreeNode with SkinID ServerStatus gets
        /// ContentCssClass "WebadminTree ServerStatus", two space-separated class names, so CSS can
        /// match WebadminTree for all such nodes and ServerStatus for this item alone.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control22(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree ServerStatus";
            return @__ctrl;
        }
        
        /// <summary>
        /// Reached for SkinID CurrentActivities; same pattern, WebadminTree followed by the skin
        /// ID. Assigning ContentCssClass replaces any value the node had; it does not append to it.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control23(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree CurrentActivities";
            return @__ctrl;
        }
        
        /// <summary>
        /// SearchLogs node skin. In every WebadminTree builder the second class token equals the
        /// skin ID, which keeps stylesheet rule names and skin IDs spelled alike.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control24(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree SearchLogs";
            return @__ctrl;
        }
        
        /// <summary>
        /// Domains node skin. The RadToolBarButton skin with the same ID, control74, sets nothing,
        /// so two controls sharing the name get different treatment.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control25(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Domains";
            return @__ctrl;
        }
        
        /// <summary>
        /// DomainInfo node skin; the node ends up with class pair WebadminTree DomainInfo on its
        /// content.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control26(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree DomainInfo";
            return @__ctrl;
        }
        
        /// <summary>
        /// UserInfo node skin; the RadToolBarButton skin with the same ID leads to control84, which
        /// leaves the button unchanged.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control27(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree UserInfo";
            return @__ctrl;
        }
        
        /// <summary>
        /// BusinessInfo node skin; only ContentCssClass is set, so text, value and other node
        /// settings come from the page.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control28(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree BusinessInfo";
            return @__ctrl;
        }
        
        /// <summary>
        /// HomeInfo node skin; a node is matched by its SkinID, HomeInfo, not by any class it
        /// already carries.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control29(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree HomeInfo";
            return @__ctrl;
        }
        
        /// <summary>
        /// PersonalInfo node skin, one of four info nodes with UserInfo, BusinessInfo and HomeInfo,
        /// each reached through its own key.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control30(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree PersonalInfo";
            return @__ctrl;
        }
        
        /// <summary>
        /// DomainSetting node skin; class pair WebadminTree DomainSetting.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control31(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree DomainSetting";
            return @__ctrl;
        }
        
        /// <summary>
        /// QuotaLimits node skin; the QuotaLimits button skin at control78 sets nothing, so only
        /// tree nodes get a class for this ID.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control32(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree QuotaLimits";
            return @__ctrl;
        }
        
        /// <summary>
        /// Aliases node skin; class pair WebadminTree Aliases, while the Aliases button skin,
        /// control76, is empty.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control33(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Aliases";
            return @__ctrl;
        }
        
        /// <summary>
        /// GroupPolicies node skin. The ID string appears both in the key and in the class, so
        /// renaming it means changing both and any stylesheet rule for the class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control34(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree GroupPolicies";
            return @__ctrl;
        }
        
        /// <summary>
        /// AutoReply node skin: ContentCssClass gets the AutoReply token after WebadminTree.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control35(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree AutoReply";
            return @__ctrl;
        }
        
        /// <summary>
        /// Signature node skin; the Signature toolbar button skin, control79, is a separate key
        /// whose builder sets nothing.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control36(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Signature";
            return @__ctrl;
        }
        
        /// <summary>
        /// Webmail node skin under the WebadminTree class, not the WebmailTree one used from
        /// control108 on; the prefix follows the key group, not the word in the skin ID.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control37(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Webmail";
            return @__ctrl;
        }
        
        /// <summary>
        /// Users node skin; class pair WebadminTree Users, distinct from the empty Users button
        /// skin at control75.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control38(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Users";
            return @__ctrl;
        }
        
        /// <summary>
        /// Forwarding node skin; the Forwarding button skin at control83 leaves buttons as the page
        /// declared them.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control39(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Forwarding";
            return @__ctrl;
        }
        
        /// <summary>
        /// UserSetting node skin; content class WebadminTree UserSetting.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control40(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree UserSetting";
            return @__ctrl;
        }
        
        /// <summary>
        /// SystemSetting node skin; content class WebadminTree SystemSetting.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control41(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree SystemSetting";
            return @__ctrl;
        }
        
        /// <summary>
        /// Schedule node skin; class tokens WebadminTree and Schedule.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control42(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Schedule";
            return @__ctrl;
        }
        
        /// <summary>
        /// SMTPIn node skin; the token keeps the mixed case of the skin ID, and CSS class selectors
        /// match case-sensitively in standards mode, so a stylesheet rule must spell it the same
        /// way.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control43(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree SMTPIn";
            return @__ctrl;
        }
        
        /// <summary>
        /// SMTPServer node skin; content class WebadminTree SMTPServer.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control44(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree SMTPServer";
            return @__ctrl;
        }
        
        /// <summary>
        /// SMTPGateway node skin; content class WebadminTree SMTPGateway.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control45(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree SMTPGateway";
            return @__ctrl;
        }
        
        /// <summary>
        /// DomainAliasing node skin; content class WebadminTree DomainAliasing.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control46(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree DomainAliasing";
            return @__ctrl;
        }
        
        /// <summary>
        /// SMTPOut node skin; content class WebadminTree SMTPOut.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control47(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree SMTPOut";
            return @__ctrl;
        }
        
        /// <summary>
        /// RelayingRoutes node skin; content class WebadminTree RelayingRoutes.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control48(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree RelayingRoutes";
            return @__ctrl;
        }
        
        /// <summary>
        /// Delivery node skin; content class WebadminTree Delivery.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control49(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Delivery";
            return @__ctrl;
        }
        
        /// <summary>
        /// Security node skin; content class WebadminTree Security.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control50(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Security";
            return @__ctrl;
        }
        
        /// <summary>
        /// TrustedIPs node skin; content class WebadminTree TrustedIPs, mixed case kept as in the
        /// skin ID.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control51(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree TrustedIPs";
            return @__ctrl;
        }
        
        /// <summary>
        /// POP3Download node skin; the POP3Download button skin at control82 sets nothing.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control52(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree POP3Download";
            return @__ctrl;
        }
        
        /// <summary>
        /// POP3Server node skin; content class WebadminTree POP3Server.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control53(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree POP3Server";
            return @__ctrl;
        }
        
        /// <summary>
        /// IMAPServer node skin; content class WebadminTree IMAPServer.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control54(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree IMAPServer";
            return @__ctrl;
        }
        
        /// <summary>
        /// LDAPServer node skin; content class WebadminTree LDAPServer.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control55(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree LDAPServer";
            return @__ctrl;
        }
        
        /// <summary>
        /// StorageEngine node skin; content class WebadminTree StorageEngine.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control56(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree StorageEngine";
            return @__ctrl;
        }
        
        /// <summary>
        /// Certificate node skin; content class WebadminTree Certificate.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control57(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Certificate";
            return @__ctrl;
        }
        
        /// <summary>
        /// Blacklist node skin; Whitelist follows with its own key and builder.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control58(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Blacklist";
            return @__ctrl;
        }
        
        /// <summary>
        /// Whitelist node skin; content class WebadminTree Whitelist.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control59(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Whitelist";
            return @__ctrl;
        }
        
        /// <summary>
        /// General node skin; content class WebadminTree General.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control60(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree General";
            return @__ctrl;
        }
        
        /// <summary>
        /// MessageTracking node skin; content class WebadminTree MessageTracking.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control61(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree MessageTracking";
            return @__ctrl;
        }
        
        /// <summary>
        /// Antispam node skin; Antivirus at control65 is a separate key with its own builder.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control62(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Antispam";
            return @__ctrl;
        }
        
        /// <summary>
        /// Permission node skin; content class WebadminTree Permission.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control63(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Permission";
            return @__ctrl;
        }
        
        /// <summary>
        /// License node skin; content class WebadminTree License.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control64(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree License";
            return @__ctrl;
        }
        
        /// <summary>
        /// Antivirus node skin; content class WebadminTree Antivirus.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control65(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Antivirus";
            return @__ctrl;
        }
        
        /// <summary>
        /// Backup node skin; content class WebadminTree Backup.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control66(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Backup";
            return @__ctrl;
        }
        
        /// <summary>
        /// GlobalAddressBook node skin; unrelated to the AddressBook node skin at control117, which
        /// is a different key.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control67(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree GlobalAddressBook";
            return @__ctrl;
        }
        
        /// <summary>
        /// Version node skin, the last of the WebadminTree builders; the next builder moves on to
        /// toolbar buttons.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control68(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebadminTree Version";
            return @__ctrl;
        }
        
        /// <summary>
        /// Button skin AddNew: CssClass becomes "Webadmin AddNew", the same two-token pattern as
        /// the tree nodes but with the Webadmin prefix and CssClass instead of ContentCssClass.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control69(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webadmin AddNew";
            return @__ctrl;
        }
        
        /// <summary>
        /// Delete button skin; class pair Webadmin Delete. A drop-down with SkinID Delete goes to
        /// control96 instead.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control70(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webadmin Delete";
            return @__ctrl;
        }
        
        /// <summary>
        /// Refresh button skin; class pair Webadmin Refresh. The Image skin with the same ID,
        /// control141, uses the class Refresh2.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control71(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webadmin Refresh";
            return @__ctrl;
        }
        
        /// <summary>
        /// Save button skin; no drop-down, image or menu key in the table uses this ID.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control72(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webadmin Save";
            return @__ctrl;
        }
        
        /// <summary>
        /// Edit button skin; the drop-down skin Edit, control93, uses the WebadminDropdown prefix
        /// instead.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control73(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webadmin Edit";
            return @__ctrl;
        }
        
        /// <summary>
        /// Domains button skin: casts and returns without setting anything, so the button keeps
        /// every value the page gave it, though a lookup for this ID still finds an entry.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control74(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return @__ctrl;
        }
        
        /// <summary>
        /// Users button skin; like control74 it changes nothing. This run of builders that set no
        /// property goes through control87.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control75(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return @__ctrl;
        }
        
        /// <summary>
        /// Aliases button skin; no property set, the button renders with its declared values.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control76(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return @__ctrl;
        }
        
        /// <summary>
        /// GroupPolicies button skin; no property set.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control77(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return @__ctrl;
        }
        
        /// <summary>
        /// QuotaLimits button skin; no property set.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control78(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return @__ctrl;
        }
        
        /// <summary>
        /// Signature button skin; no property set.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control79(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return @__ctrl;
        }
        
        /// <summary>
        /// AutoReply button skin; no property set.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control80(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return @__ctrl;
        }
        
        /// <summary>
        /// Webmail button skin; sets nothing, unlike the Webmail tree node skin, which sets a
        /// class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control81(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return @__ctrl;
        }
        
        /// <summary>
        /// POP3Download button skin; no property set.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control82(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return @__ctrl;
        }
        
        /// <summary>
        /// Forwarding button skin; no property set.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control83(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return @__ctrl;
        }
        
        /// <summary>
        /// UserInfo button skin; no property set.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control84(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return @__ctrl;
        }
        
        /// <summary>
        /// BusinessInfo button skin; no property set.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control85(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return @__ctrl;
        }
        
        /// <summary>
        /// HomeInfo button skin; no property set.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control86(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return @__ctrl;
        }
        
        /// <summary>
        /// PersonalInfo button skin, the last of the fourteen button builders that set nothing,
        /// control74 to control87.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control87(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            return @__ctrl;
        }
        
        /// <summary>
        /// Generate button skin: class pair Webadmin Generate; from here on the button builders set
        /// classes again.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control88(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webadmin Generate";
            return @__ctrl;
        }
        
        /// <summary>
        /// Import button skin; class pair Webadmin Import.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control89(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webadmin Import";
            return @__ctrl;
        }
        
        /// <summary>
        /// Search button skin; class pair Webadmin Search.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control90(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webadmin Search";
            return @__ctrl;
        }
        
        /// <summary>
        /// Filter button skin; class pair Webadmin Filter.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control91(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webadmin Filter";
            return @__ctrl;
        }
        
        /// <summary>
        /// Export button skin, the last of the Webadmin button builders.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control92(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webadmin Export";
            return @__ctrl;
        }
        
        /// <summary>
        /// Drop-down skin Edit: CssClass "WebadminDropdown Edit". A RadToolBarDropDown and a
        /// RadToolBarButton both using SkinID Edit therefore get different first tokens,
        /// WebadminDropdown versus Webadmin.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control93(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
            @__ctrl.CssClass = "WebadminDropdown Edit";
            return @__ctrl;
        }
        
        /// <summary>
        /// Info drop-down skin; class pair WebadminDropdown Info, while an Image with SkinID Info
        /// gets class Info2.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control94(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
            @__ctrl.CssClass = "WebadminDropdown Info";
            return @__ctrl;
        }
        
        /// <summary>
        /// Settings2 drop-down skin; the skin ID already ends in 2 and is copied unchanged into the
        /// class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control95(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
            @__ctrl.CssClass = "WebadminDropdown Settings2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Delete drop-down skin; class pair WebadminDropdown Delete.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control96(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
            @__ctrl.CssClass = "WebadminDropdown Delete";
            return @__ctrl;
        }
        
        /// <summary>
        /// AddNew drop-down skin; the Image skin AddNew, control143, uses class AddNew2 instead.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control97(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
            @__ctrl.CssClass = "WebadminDropdown AddNew";
            return @__ctrl;
        }
        
        /// <summary>
        /// Refresh drop-down skin, the last of the WebadminDropdown builders.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control98(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
            @__ctrl.CssClass = "WebadminDropdown Refresh";
            return @__ctrl;
        }
        
        /// <summary>
        /// Button skin OverrideOrInheriting: the class pair is ToolBarButton plus the skin ID with
        /// _Toolbar appended, so the stylesheet name differs from the skin ID. Every builder that
        /// sets ImageUrl uses this same path, so the class is what tells such controls apart.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control99(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "ToolBarButton OverrideOrInheriting_Toolbar";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// LockSetting button skin: class ToolBarButton LockSetting_Toolbar plus the shared image
        /// URL. The LockSetting Image skin, control106, drops the suffix.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control100(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "ToolBarButton LockSetting_Toolbar";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// Visible button skin: class ToolBarButton Visible_Toolbar with the shared image URL.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control101(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "ToolBarButton Visible_Toolbar";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// Apply2OtherDomains button skin; same suffix rule, giving Apply2OtherDomains_Toolbar
        /// after ToolBarButton.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control102(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "ToolBarButton Apply2OtherDomains_Toolbar";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// SetToDefault button skin; class SetToDefault_Toolbar after ToolBarButton, plus the
        /// shared image URL.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control103(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "ToolBarButton SetToDefault_Toolbar";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// About button skin, the last of the six _Toolbar builders; image URL is the shared one.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control104(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "ToolBarButton About_Toolbar";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// Image skin OverrideOrInheriting: classes ToolBarButtonInfo and OverrideOrInheriting plus
        /// the shared image URL. Worked case: an Image with this SkinID renders class
        /// "ToolBarButtonInfo OverrideOrInheriting", while a RadToolBarButton with the same ID
        /// renders "ToolBarButton OverrideOrInheriting_Toolbar".
        /// </summary>
        private System.Web.UI.Control __BuildControl__control105(System.Web.UI.Control ctrl) {
            @System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Image)(ctrl));
            @__ctrl.CssClass = "ToolBarButtonInfo OverrideOrInheriting";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// LockSetting image skin; classes ToolBarButtonInfo and LockSetting with the shared image
        /// URL.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control106(System.Web.UI.Control ctrl) {
            @System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Image)(ctrl));
            @__ctrl.CssClass = "ToolBarButtonInfo LockSetting";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// Visible image skin; classes ToolBarButtonInfo and Visible with the shared image URL.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control107(System.Web.UI.Control ctrl) {
            @System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Image)(ctrl));
            @__ctrl.CssClass = "ToolBarButtonInfo Visible";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// First WebmailTree node skin: SkinID Summary gives ContentCssClass "WebmailTree Summary".
        /// These eleven builders differ from the WebadminTree ones only in the first token.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control108(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebmailTree Summary";
            return @__ctrl;
        }
        
        /// <summary>
        /// Mail node skin; content class WebmailTree Mail.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control109(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebmailTree Mail";
            return @__ctrl;
        }
        
        /// <summary>
        /// Inbox node skin; content class WebmailTree Inbox.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control110(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebmailTree Inbox";
            return @__ctrl;
        }
        
        /// <summary>
        /// Drafts node skin; content class WebmailTree Drafts.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control111(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebmailTree Drafts";
            return @__ctrl;
        }
        
        /// <summary>
        /// DeletedItems node skin; content class WebmailTree DeletedItems.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control112(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebmailTree DeletedItems";
            return @__ctrl;
        }
        
        /// <summary>
        /// Junk node skin; the Junk button skin at control134 gives class Webmail Junk instead.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control113(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebmailTree Junk";
            return @__ctrl;
        }
        
        /// <summary>
        /// Outbox node skin; content class WebmailTree Outbox.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control114(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebmailTree Outbox";
            return @__ctrl;
        }
        
        /// <summary>
        /// SentItems node skin; content class WebmailTree SentItems.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control115(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebmailTree SentItems";
            return @__ctrl;
        }
        
        /// <summary>
        /// Contacts node skin; content class WebmailTree Contacts.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control116(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebmailTree Contacts";
            return @__ctrl;
        }
        
        /// <summary>
        /// AddressBook node skin; a separate key from the GlobalAddressBook node skin in the
        /// WebadminTree group.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control117(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebmailTree AddressBook";
            return @__ctrl;
        }
        
        /// <summary>
        /// Folder node skin, the last tree node builder in the class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control118(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadTreeNode @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadTreeNode)(ctrl));
            @__ctrl.ContentCssClass = "WebmailTree Folder";
            return @__ctrl;
        }
        
        /// <summary>
        /// New button skin: class pair Webmail New; these buttons follow the Webadmin pattern with
        /// a different prefix.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control119(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail New";
            return @__ctrl;
        }
        
        /// <summary>
        /// Reply button skin; the Reply menu item skin, control146, gives MenuItem Reply instead.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control120(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail Reply";
            return @__ctrl;
        }
        
        /// <summary>
        /// ReplyToAll button skin; class pair Webmail ReplyToAll.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control121(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail ReplyToAll";
            return @__ctrl;
        }
        
        /// <summary>
        /// FollowUp button skin; class pair Webmail FollowUp.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control122(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail FollowUp";
            return @__ctrl;
        }
        
        /// <summary>
        /// Options button skin; class pair Webmail Options.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control123(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail Options";
            return @__ctrl;
        }
        
        /// <summary>
        /// Send button skin; class pair Webmail Send.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control124(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail Send";
            return @__ctrl;
        }
        
        /// <summary>
        /// SaveAsDraft button skin; class pair Webmail SaveAsDraft.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control125(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail SaveAsDraft";
            return @__ctrl;
        }
        
        /// <summary>
        /// PriorityHigh button skin: besides the class it sets the shared image URL, as only the
        /// two priority skins and Move do among the Webmail-group buttons.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control126(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail PriorityHigh";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// PriorityLow button skin; class plus the shared image URL, like PriorityHigh.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control127(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail PriorityLow";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// AttachFile button skin; class only, no image URL.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control128(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail AttachFile";
            return @__ctrl;
        }
        
        /// <summary>
        /// Next button skin; class pair Webmail Next.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control129(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail Next";
            return @__ctrl;
        }
        
        /// <summary>
        /// Previous button skin; class pair Webmail Previous.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control130(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail Previous";
            return @__ctrl;
        }
        
        /// <summary>
        /// Print button skin; class pair Webmail Print.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control131(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail Print";
            return @__ctrl;
        }
        
        /// <summary>
        /// Close button skin; class pair Webmail Close.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control132(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail Close";
            return @__ctrl;
        }
        
        /// <summary>
        /// Add button skin; class pair Webmail Add, separate from the AddNew skins elsewhere.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control133(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail Add";
            return @__ctrl;
        }
        
        /// <summary>
        /// Junk button skin; class pair Webmail Junk.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control134(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail Junk";
            return @__ctrl;
        }
        
        /// <summary>
        /// NotJunk button skin; class pair Webmail NotJunk.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control135(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "Webmail NotJunk";
            return @__ctrl;
        }
        
        /// <summary>
        /// Move is a RadToolBarButton skin, yet its class starts with WebmailDropdown, the prefix
        /// the drop-down skins below use; it also sets the shared image URL.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control136(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarButton)(ctrl));
            @__ctrl.CssClass = "WebmailDropdown Move";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// Forward drop-down skin; class pair WebmailDropdown Forward. The Forward menu item skin
        /// is control148.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control137(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
            @__ctrl.CssClass = "WebmailDropdown Forward";
            return @__ctrl;
        }
        
        /// <summary>
        /// View drop-down skin; class pair WebmailDropdown View.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control138(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
            @__ctrl.CssClass = "WebmailDropdown View";
            return @__ctrl;
        }
        
        /// <summary>
        /// Actions drop-down skin; class pair WebmailDropdown Actions.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control139(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadToolBarDropDown @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadToolBarDropDown)(ctrl));
            @__ctrl.CssClass = "WebmailDropdown Actions";
            return @__ctrl;
        }
        
        /// <summary>
        /// Info image skin: class Info2, not Info, the shared image URL and a style attribute set
        /// through Attributes. An inline style takes precedence over stylesheet rules for the same
        /// property unless those rules are marked important.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control140(System.Web.UI.Control ctrl) {
            @System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Image)(ctrl));
            @__ctrl.CssClass = "Info2";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            @__ctrl.Attributes["style"] = "cursor: pointer;";
            return @__ctrl;
        }
        
        /// <summary>
        /// Refresh image skin: class Refresh2, the shared image URL, and an inline style for border
        /// and vertical alignment.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control141(System.Web.UI.Control ctrl) {
            @System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Image)(ctrl));
            @__ctrl.CssClass = "Refresh2";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            @__ctrl.Attributes["style"] = "border:0px;vertical-align:middle;";
            return @__ctrl;
        }
        
        /// <summary>
        /// InsertItem image skin; the class equals the skin ID here, with an inline style that sets
        /// no border.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control142(System.Web.UI.Control ctrl) {
            @System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Image)(ctrl));
            @__ctrl.CssClass = "InsertItem";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            @__ctrl.Attributes["style"] = "border: none;";
            return @__ctrl;
        }
        
        /// <summary>
        /// AddNew image skin; class AddNew2 and the shared image URL, with no inline style.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control143(System.Web.UI.Control ctrl) {
            @System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Image)(ctrl));
            @__ctrl.CssClass = "AddNew2";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// Group image skin; class Group and the shared image URL.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control144(System.Web.UI.Control ctrl) {
            @System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Image)(ctrl));
            @__ctrl.CssClass = "Group";
            @__ctrl.ImageUrl = "~/App_Themes/Common/blank16.gif";
            return @__ctrl;
        }
        
        /// <summary>
        /// Menu item skin Read: CssClass "MenuItem Read"; Read and Unread are the only menu skin
        /// IDs that no other key in the table uses.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control145(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadMenuItem)(ctrl));
            @__ctrl.CssClass = "MenuItem Read";
            return @__ctrl;
        }
        
        /// <summary>
        /// Reply menu item skin; class pair MenuItem Reply.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control146(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadMenuItem)(ctrl));
            @__ctrl.CssClass = "MenuItem Reply";
            return @__ctrl;
        }
        
        /// <summary>
        /// ReplyToAll menu item skin; class pair MenuItem ReplyToAll.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control147(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadMenuItem)(ctrl));
            @__ctrl.CssClass = "MenuItem ReplyToAll";
            return @__ctrl;
        }
        
        /// <summary>
        /// Forward menu item skin; the drop-down with the same ID gets WebmailDropdown Forward
        /// instead.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control148(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadMenuItem)(ctrl));
            @__ctrl.CssClass = "MenuItem Forward";
            return @__ctrl;
        }
        
        /// <summary>
        /// FollowUp menu item skin; class pair MenuItem FollowUp.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control149(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadMenuItem)(ctrl));
            @__ctrl.CssClass = "MenuItem FollowUp";
            return @__ctrl;
        }
        
        /// <summary>
        /// Delete menu item skin; three types use SkinID Delete in this table, each with its own
        /// builder and class.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control150(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadMenuItem)(ctrl));
            @__ctrl.CssClass = "MenuItem Delete";
            return @__ctrl;
        }
        
        /// <summary>
        /// Unread menu item skin, the last builder; its key is the last entry the constructor adds.
        /// </summary>
        private System.Web.UI.Control __BuildControl__control151(System.Web.UI.Control ctrl) {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = ((Telerik.Web.UI.RadMenuItem)(ctrl));
            @__ctrl.CssClass = "MenuItem Unread";
            return @__ctrl;
        }
    }
}
