/*
 * Shows a checkable tree of mail domains, their users, and each user's folders and personal
 * address book, so the operator can tick what the migration should skip. The constructor loads the
 * domains, each with a yellow placeholder child. Expanding or selecting a node starts a thread
 * that fetches its children and adds them through Invoke-marshalled AddNode and DeleteNode. Each
 * new user or folder path is queued on a shared queue guarded by locker; one size thread, started
 * when the step is shown, drains it and writes sizes into node Text and Tag. AfterCheck keeps
 * parent ticks and "partly ticked" icons in line with the children. Validation or the Advanced
 * Settings button turns the ticks into three exclusion collections that other steps read through
 * the getters.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using TaldaTec.TorlaNor.Migration;
using System.Threading;
using System.IO;
namespace MigrationUI
{
    public class Step4 : BaseStep
    {
        /// <summary>
        /// Serves as the monitor for queue signalling and also guards tree mutations. Because it is
        /// static, all instances share it, and the constructor assigns a fresh object.
        /// </summary>
        private static object locker = new object();
        private MigrationUI.Controls.BulletList itemsPrepared;
        private TreeView treeView1;
        private GroupBox groupBox1;
        private RadioButton rdoBysize;
        private RadioButton rdoAlphabetically;
        private CheckBox chkTrash;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These three collections stay null until build_exclusion_list runs, and each run replaces
        /// them.
        /// </summary>
        List<string> domain_exclusion;
        Dictionary<String, object> user_exclusion;
        Dictionary<String, object> folder_exclusion;
        private ImageList imageList1;
        private ImageList imageList2;
        Queue<string> queue;
        Thread backgroundthread;
        /// <summary>
        /// Set by exit_wizard; this is the only condition that ends calculateSizes.
        /// </summary>
        bool m_wizard_exited;
        private Button button1;
        /// <summary>
        /// Copied from Step3 each time the step is shown. It is the root of every size lookup, so
        /// it must be set before the first path is dequeued.
        /// </summary>
        string installation_path;
        /// <summary>
        /// InitializeComponent must run first because it creates treeView1, which ReloaddDomains
        /// fills. The size thread is only created here and is started later, in Step4_ShowStep.
        /// </summary>
        public Step4()
        {
            InitializeComponent();
            ReloaddDomains();
            treeView1.ImageList = imageList1;
            treeView1.StateImageList = imageList2;
            locker = new Object();
            queue = new Queue<string>();
            backgroundthread = new Thread(new ThreadStart(calculateSizes));
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Image indices used throughout: imageList1 has 0 domain, 1 user, 2 address book, 3
        /// folder, 4 domain partly ticked, 5 user partly ticked. The icons are drawn at run time by
        /// Glyph.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.itemsPrepared = new MigrationUI.Controls.BulletList();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoBysize = new System.Windows.Forms.RadioButton();
            this.rdoAlphabetically = new System.Windows.Forms.RadioButton();
            this.chkTrash = new System.Windows.Forms.CheckBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.Text = "Please tick users and mailboxes that you wish to exclude in the migration";
            // 
            // itemsPrepared
            // 
            this.itemsPrepared.Location = new System.Drawing.Point(24, 0);
            this.itemsPrepared.Name = "itemsPrepared";
            this.itemsPrepared.Size = new System.Drawing.Size(386, 27);
            this.itemsPrepared.TabIndex = 2;
            this.itemsPrepared.Text = "By default all the users will be migrated. However if you wish to speed up\r\nthe mi" +
                "gration by excluding certain users, please tick them below.";
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Location = new System.Drawing.Point(27, 30);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(269, 206);
            this.treeView1.TabIndex = 3;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoBysize);
            this.groupBox1.Controls.Add(this.rdoAlphabetically);
            this.groupBox1.Location = new System.Drawing.Point(314, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(114, 67);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sort users";
            // 
            // rdoBysize
            // 
            this.rdoBysize.AutoSize = true;
            this.rdoBysize.Location = new System.Drawing.Point(6, 42);
            this.rdoBysize.Name = "rdoBysize";
            this.rdoBysize.Size = new System.Drawing.Size(58, 17);
            this.rdoBysize.TabIndex = 1;
            this.rdoBysize.Text = "By size";
            this.rdoBysize.UseVisualStyleBackColor = true;
            this.rdoBysize.CheckedChanged += new System.EventHandler(this.rdoBysize_CheckedChanged);
            // 
            // rdoAlphabetically
            // 
            this.rdoAlphabetically.AutoSize = true;
            this.rdoAlphabetically.Checked = true;
            this.rdoAlphabetically.Location = new System.Drawing.Point(6, 19);
            this.rdoAlphabetically.Name = "rdoAlphabetically";
            this.rdoAlphabetically.Size = new System.Drawing.Size(90, 17);
            this.rdoAlphabetically.TabIndex = 0;
            this.rdoAlphabetically.TabStop = true;
            this.rdoAlphabetically.Text = "Alphabetically";
            this.rdoAlphabetically.UseVisualStyleBackColor = true;
            this.rdoAlphabetically.CheckedChanged += new System.EventHandler(this.rdoAlphabetically_CheckedChanged);
            // 
            // chkTrash
            // 
            this.chkTrash.Location = new System.Drawing.Point(320, 123);
            this.chkTrash.Name = "chkTrash";
            this.chkTrash.Size = new System.Drawing.Size(108, 43);
            this.chkTrash.TabIndex = 5;
            this.chkTrash.Text = "Exclude Trash folder for all users";
            this.chkTrash.UseVisualStyleBackColor = true;
            // 
            // imageList1
            // 
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.Add("domain.gif", Glyph(Color.SteelBlue, false, false));
            this.imageList1.Images.Add("User.gif", Glyph(Color.SeaGreen, false, false));
            this.imageList1.Images.Add("personal address.gif", Glyph(Color.Orange, false, false));
            this.imageList1.Images.Add("folder(1).gif", Glyph(Color.Khaki, false, false));
            this.imageList1.Images.Add("domain+.gif", Glyph(Color.SteelBlue, false, true));
            this.imageList1.Images.Add("User+.gif", Glyph(Color.SeaGreen, false, true));
            // 
            // imageList2
            // 
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.Add("box.gif", Glyph(Color.White, false, false));
            this.imageList2.Images.Add("box_x.gif", Glyph(Color.White, true, false));
            this.imageList2.Images.Add("box_x+.gif", Glyph(Color.White, true, true));
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(314, 195);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(114, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "Advanced Settings";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Step4
            // 
            this.Controls.Add(this.button1);
            this.Controls.Add(this.chkTrash);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.itemsPrepared);
            this.Name = "Step4";
            this.NextStep = "Step5";
            this.PreviousStep = "Step3";
            this.StepDescription = "Please tick users and mailboxes that you wish to exclude in the migration";
            this.StepTitle = "User exclusion";
            this.ShowStep += new MigrationUI.ShowStepEventHandler(this.Step4_ShowStep);
            this.ValidateStep += new System.ComponentModel.CancelEventHandler(this.Step4_ValidateStep);
            this.Controls.SetChildIndex(this.Description, 0);
            this.Controls.SetChildIndex(this.itemsPrepared, 0);
            this.Controls.SetChildIndex(this.treeView1, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.chkTrash, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Each domain gets a yellow placeholder child so the tree shows an expand glyph before any
        /// users are fetched. ToolTipText doubles as a load marker: "domain" here, then "loaded"
        /// once expandtree has dispatched the load.
        /// </summary>
        public void ReloaddDomains()
        {
            treeView1.Nodes.Clear();
            List<string> domains = TorlaNor4.Instance.GetDomains();
            int i = 0;
            foreach (string name in domains)
            {
                TreeNode d = new TreeNode();
                d.Name = name;
                d.Text = name;
                d.ToolTipText = "domain";
                treeView1.Nodes.Add(d);
                // need the following to ensure user list gets loaded
                TreeNode d1 = new TreeNode();
                d1.Name = "(Populating user list)";
                d1.Text = "(Populating user list)";
                d1.ToolTipText = "(Populating user list)";
                d1.BackColor = Color.Yellow;
                // Nodes are appended in order, so Nodes[i] is the domain node d just added.
                treeView1.Nodes[i].Nodes.Add(d1);
                i++;
            }
        }
        private void Step4_ShowStep(object sender, ShowStepEventArgs e)
        {
            // Reset on every showing because button1_Click switches NextStep to Step4A.
            this.NextStep = "Step5";
            MigrationUI.Step3 s3 = Wizard.GetStep("Step3") as MigrationUI.Step3;
            installation_path = s3.getInstallationPath();
            // A Thread can be started only once. On later showings Start throws
            // ThreadStateException, the empty catch swallows it, and the thread that is already
            // running keeps serving the queue.
            try
            {
                backgroundthread.Name = "Size calculator";
                backgroundthread.Start();
            }
            catch
            { 
            }            
        }
        /// <summary>
        /// Returns null until the step has been validated or Advanced Settings has been clicked.
        /// </summary>
        public List<string> getDomain_exclusion()
        {
            return domain_exclusion;
        }
        public Dictionary<String, object> GetUser_exclusion()
        {
            return user_exclusion;
        }
        public Dictionary<String, object> getFolder_exclusion()
        {
            return folder_exclusion;
        }
        public Boolean isTrashExcluded()
        {
            return this.chkTrash.Checked;
        }
        /// <summary>
        /// Expanding and selecting both trigger loading; expandtree ignores nodes already marked
        /// "loaded".
        /// </summary>
        public void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            expandtree(e);
        }
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            expandtree(e);
        }       
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // do not perform further tree manipulation. 
            // This helps event to return when node check state is changed by code
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }

            // make sure that if any child node is checked, parent node is marked as partly checked
            if (e.Node.Parent != null)
            {
                // A child ticked under an unticked parent gives that parent the partly-ticked
                // icon. For a folder, the domain also gets it unless the domain is ticked.
                if (e.Node.Checked && !e.Node.Parent.Checked)
                {
                    if (e.Node.Level == 1)
                    {
                        e.Node.Parent.ImageIndex = 4; // domain+.gif
                    }
                    else if (e.Node.Level == 2)
                    {
                        e.Node.Parent.ImageIndex = 5; // user+.gif
                        if (!e.Node.Parent.Parent.Checked)
                        {
                            e.Node.Parent.Parent.ImageIndex = 4; // domain+.gif
                        }
                    }
                }
            }
            switch (e.Node.Level)
            {
                // A domain copies its own state to every loaded user and folder and resets their
                // icons to plain. If it is not yet loaded, expandDomain copies the state when the
                // user nodes are created.
                case 0:
                    e.Node.ImageIndex = 0;
                    if (e.Node.ToolTipText == "loaded")
                    {
                        foreach (TreeNode user in e.Node.Nodes)
                        {
                            if (e.Node.Checked)
                            {
                                user.Checked = true;
                                user.ImageIndex = 1; // user icon

                            }
                            else
                            {
                                user.Checked = false;
                                user.ImageIndex = 1; // user icon
                            }                           
                            foreach (TreeNode folder in user.Nodes)
                            {
                                if (e.Node.Checked)
                                {
                                    folder.Checked = true;
                                    folder.ImageIndex = 2;
                                }
                                else
                                {
                                    folder.Checked = false;
                                    folder.ImageIndex = 2;
                                }
                            }
                        }
                    }
                    break;
                case 1:
                    e.Node.ImageIndex = 1;
                    // A user copies its state to its folders only once they are loaded. Unloaded
                    // children inherit un.Checked in expandUser.
                    if (e.Node.ToolTipText == "loaded")
                    {
                        foreach (TreeNode folder in e.Node.Nodes)
                        {
                            if (e.Node.Checked)
                            {
                                folder.Checked = true;
                            }
                            else
                            {
                                folder.Checked = false;
                            }
                        }
                    }
                    // Unticking one user under a ticked domain unticks the domain and shows it as
                    // partly ticked.
                    if (!e.Node.Checked && e.Node.Parent.Checked)
                    {                        
                        e.Node.Parent.Checked = false;
                        e.Node.Parent.ImageIndex = 4;
                    }
                    else if (!e.Node.Checked && !e.Node.Parent.Checked)
                    {
                        // set parent color
                        bool FlagFound = false;
                        // The domain keeps its partly icon while any user is ticked or itself
                        // partly ticked (icon 5). The node just unticked already has icon 1, so it
                        // does not count.
                        foreach (TreeNode node in e.Node.Parent.Nodes)
                        {
                            if (node.Checked || node.ImageIndex == 5)
                            {
                                FlagFound = true;
                                break;
                            }
                        }
                        if (!FlagFound && !e.Node.Parent.Checked)
                        {
                            e.Node.Parent.Checked = false;
                            e.Node.Parent.ImageIndex = 0;
                        }
                    }
                    else if (e.Node.Checked)
                    {
                        bool FlagFound = false;
                        // set parent color
                        foreach (TreeNode node in e.Node.Parent.Nodes)
                        {
                            if (!node.Checked)
                            {
                                FlagFound = true;
                                break;
                            }
                        }
                        if (!FlagFound && !e.Node.Parent.Checked)
                        {
                            e.Node.Parent.Checked = true;
                            e.Node.Parent.ImageIndex = 0;
                        }
                    }                    
                    break;
                case 2:
                    // Unticking a folder under a ticked user marks the user partly ticked, and the
                    // domain too if it was ticked.
                    if (!e.Node.Checked && e.Node.Parent.Checked) // if folder is unchecked and parent is checked
                    {
                        e.Node.Parent.Checked = false;
                        e.Node.Parent.ImageIndex = 5;
                        if (e.Node.Parent.Parent.Checked)
                        {
                            e.Node.Parent.Parent.Checked = false;
                            e.Node.Parent.Parent.ImageIndex = 4;
                        }
                        
                    }
                    else if (!e.Node.Checked && !e.Node.Parent.Checked) // if folder is unchecked; Parent is unchecked; but one of the folders are still checked
                    {
                        // set parent color
                        Boolean FlagFound = false;
                        foreach (TreeNode node in e.Node.Parent.Nodes)
                        {
                            if (node.Checked)
                            {
                                FlagFound = true;
                                break;
                            }
                        }
                        // When no folder remains ticked, the user returns to its plain icon. The
                        // domain is cleared only if no user is ticked or partly ticked.
                        if (!FlagFound)
                        {
                            // uncheck user node
                            e.Node.Parent.Checked = false;
                            e.Node.Parent.ImageIndex = 1;
                            if (!e.Node.Parent.Parent.Checked)
                            {
                                FlagFound = false;
                                foreach (TreeNode node in e.Node.Parent.Parent.Nodes)
                                {
                                    if (node.Checked || node.ImageIndex == 5) // user+.gif - user node with some child nodes checked
                                    {
                                        FlagFound = true;
                                        break;
                                    }
                                }
                                if (!FlagFound)
                                {
                                    // wipe domain color
                                    e.Node.Parent.Parent.ImageIndex = 0;
                                }
                            }
                        }
                    }
                    else if (e.Node.Checked) // folder is checked
                    {
                        // When all folders are ticked, the user is ticked. The user loop then runs
                        // after that change, so the same click can complete the domain.
                        Boolean FlagFound = false;
                        // set parent color
                        foreach (TreeNode node in e.Node.Parent.Nodes)
                        {
                            if (!node.Checked)
                            {
                                FlagFound = true;
                                break;
                            }
                        }
                        if (!FlagFound && !e.Node.Parent.Checked)
                        {
                            e.Node.Parent.Checked = true;
                            e.Node.Parent.ImageIndex = 1;
                        }
                        FlagFound = false;
                        foreach (TreeNode node in e.Node.Parent.Parent.Nodes)
                        {
                            if (!node.Checked)
                            {
                                FlagFound = true;
                                break;
                            }
                        }
                        if (!FlagFound && !e.Node.Parent.Parent.Checked)
                        {
                            e.Node.Parent.Parent.Checked = true;
                            e.Node.Parent.Parent.ImageIndex = 0;
                        }                        
                    }
                    break;
            }
        }        
        /// <summary>
        /// Walks the whole user directory, including subdirectories. The raw byte count is returned
        /// as a string because it ends up in the node Tag for size sorting.
        /// </summary>
        String getUserSize(string user, string domain,out string raw)
        {
            String sz;
            String userspath;

            userspath = Path.Combine(installation_path, "users", domain, user);
            long size = folderSize(userspath, true);
            raw = (size).ToString();
            sz = FormatBytes(size);
            return sz;
        }
        String getFolderSize(string user, string domain, string folder,out string raw)
        {
            String sz;
            // Inbox maps to an empty segment, so Path.Combine resolves to the user directory
            // itself. Only files directly in it are counted.
            if (folder == "Inbox")
                folder = "";
            string dir = Path.Combine(installation_path, "users", domain, user, folder);
            long size = folderSize(dir);
            raw = (size).ToString();
            sz = FormatBytes(size);
            return sz;
        }
        String getAddressbookSize(string user,string domain,out string raw)
        {
            String sz;
            string ab_filepath = Path.Combine(installation_path, "users", domain, user, "addrbook.ini");
            // Any failure to read the file, such as a missing addrbook.ini, yields "0" for both
            // the raw and the formatted value.
            try
            {
                FileInfo fi = new FileInfo(ab_filepath);
                raw = fi.Length.ToString();                
                sz = FormatBytes(fi.Length);
            }
            catch
            {
                raw = "0";
                sz = "0";
            }
            return sz;
        }
        /// <summary>
        /// Counts only files with the exact extension ".tmp" directly inside the directory. A
        /// missing directory yields 0.
        /// </summary>
        public long folderSize(string directory)
        {
            long size = 0;
            DirectoryInfo dir = new DirectoryInfo(directory);
            if (!dir.Exists)
                return 0;

            foreach (System.IO.FileInfo f in dir.GetFiles())
            {
                if(f.Extension == ".tmp")
                    size += f.Length;
                
            }
            return size;
        }
        /// <summary>
        /// Besides .tmp files, this also counts addrbook.ini and recurses into subdirectories when
        /// deep is true. getUserSize relies on the deep form.
        /// </summary>
        public long folderSize(String directory, Boolean deep)
        {
            long size = 0;
            DirectoryInfo dir = new DirectoryInfo(directory);
            if (!dir.Exists)
                return 0;

            foreach (System.IO.FileInfo f in dir.GetFiles())
            {
                if (f.Extension == ".tmp" || f.Name == "addrbook.ini")
                    size += f.Length;

            }
            if (deep == true)
            {
                foreach (System.IO.DirectoryInfo folder in dir.GetDirectories())
                {
                    size += folderSize(folder.FullName, deep);
                }
            }
            return size;
        }
        /// <summary>
        /// Starts the multiplier at 1024^3 and divides by 1024 per suffix, using a strict
        /// greater-than test. Example: 1536 bytes fails GB and MB, then 1536 &gt; 1024 gives 1.5
        /// and "1.5 KB". Exactly 1024 bytes falls through to the Bytes suffix as "1024 Bytes". A
        /// count of 0 or 1 returns "0 Byte".
        /// </summary>
        public string FormatBytes(long bytes)
        {
            string[] Suffix = { "GB", "MB", "KB" , "Bytes"};
            int i;
            long multiplier = (long)System.Math.Pow(1024, Suffix.Length-1);
            for (i = 0; i < Suffix.Length; i++)
            {
                if (bytes > multiplier)
                    return String.Format("{0:##.##} {1}", decimal.Divide(bytes, multiplier), Suffix[i]);
                multiplier = multiplier / 1024;
            }
            return "0 Byte";
        }        
        public void expandtree(TreeViewEventArgs e)
        {
            // The "loaded" marker is set right after the worker starts, not when it finishes, so a
            // repeat expand or select does not start a second load. AfterCheck also reads it to
            // decide whether children exist.
            if (e.Node.ToolTipText == "loaded")
            {
                return;
            }
            // The loads run on their own threads, so this method returns, and re-enables the sort
            // buttons, before the children arrive.
            rdoAlphabetically.Enabled = false;
            rdoBysize.Enabled = false;
            // Folder nodes (level 2) start no load but are still marked "loaded" below.
            switch (e.Node.Level)
            {
                case 0:  //domain node
                    System.Threading.Thread imapthread = new System.Threading.Thread(() => expandDomain(e.Node));
                    imapthread.Start();
                    break;
                case 1:  //user node
                    System.Threading.Thread imapthread2 = new System.Threading.Thread(() => expandUser(e.Node));
                    imapthread2.Start();
                    break;
            }
            e.Node.ToolTipText = "loaded";
            rdoAlphabetically.Enabled = true;
            rdoBysize.Enabled = true;
        }
        /// <summary>
        /// Runs on a worker thread, so every change to the tree goes through AddNode and
        /// DeleteNode, which marshal to the UI thread.
        /// </summary>
        public void expandDomain(TreeNode dn)
        {
            if (dn.FirstNode.ToolTipText == "(Populating user list)")
            {
                // FullPath joins node Text values, and for the domain and its placeholder Text
                // equals Name, so it works as the Name-key path that DeleteNode expects.
                DeleteNode(dn.FirstNode.FullPath);
            }
            List<string> users = TorlaNor4.Instance.GetUsersList(dn.Name.ToString());
            foreach (string username in users)
            {
                TreeNode un = new TreeNode();
                un.Name = username;
                un.Text = username + "  (Calculating size)";
                // Each new user inherits the domain's tick. It starts with a "(Calculating size)"
                // suffix that UpdateNode later replaces.
                un.Checked = dn.Checked;
                un.ImageIndex = 1;
                un.SelectedImageIndex = 1;
                AddNode(dn.FullPath, un);

                // put the user in calculation queue
                lock (locker)
                {
                    // A two-part key selects the user-size branch in calculateSizes and
                    // UpdateNode. Pulse wakes the size thread if it is waiting on an empty queue.
                    queue.Enqueue(dn.Name + "\\" + username);
                    Monitor.Pulse(locker);
                }
                TreeNode fn = new TreeNode();
                fn.Name = "(Populating folder list)";
                fn.Text = "(Populating folder list)";
                fn.ToolTipText = "(Populating folder list)";
                fn.BackColor = Color.Yellow;
                fn.ImageIndex = 3;
                // The user's placeholder is addressed by the username key, because AddNode looks
                // nodes up by Name.
                AddNode(dn.FullPath + "\\" + username, fn);
            }
        }
        /// <summary>
        /// Also runs on a worker thread. The path is built from Name values because a user's Text
        /// carries the size suffix.
        /// </summary>
        public void expandUser(TreeNode un)
        {
            TorlaNor4UserAssign ua = new TorlaNor4UserAssign();
            ua.accountName = un.Name.ToString();
            ua.domainName = un.Parent.Name.ToString();
            string user_path = un.Parent.Name + "\\" + un.Name;
            if (un.FirstNode.ToolTipText == "(Populating folder list)")
                DeleteNode(user_path + "\\(Populating folder list)");
            TorlaNor4User amu = new TorlaNor4User(ua);
            List<string> folders = new List<string>();
            try
            {
                folders = TorlaNor4.Instance.GetUserFolders(amu);
            }
            catch
            {
                MessageBox.Show("Database is either down or corrupted. If you are using SQL Server, please make sure it is running.");
                Environment.Exit(0);
            }
            // The address book is added as a pseudo-folder first, under a fixed name.
            // calculateSizes recognises that name and measures addrbook.ini instead of a
            // directory.
            TreeNode addnode = new TreeNode();
            addnode.Name = "Personal Address Book";
            addnode.Text = "Personal Address Book (Calculating size)";
            addnode.ImageIndex = 2;
            addnode.SelectedImageIndex = 2;
            addnode.Checked = un.Checked;
            AddNode(user_path, addnode);
            lock (locker)
            {
                queue.Enqueue(un.Parent.Name + "\\" + un.Name + "\\Personal Address Book");
                Monitor.Pulse(locker);
            }
            foreach (string foldername in folders)
            {
                TreeNode fn = new TreeNode();
                fn.Name = foldername;
                fn.Text = foldername + " (Calculating size)";

                fn.Checked = un.Checked;
                fn.ImageIndex = 3;
                fn.SelectedImageIndex = 3;
                AddNode(user_path, fn);
                lock (locker)
                {
                    queue.Enqueue(un.Parent.Name + "\\" + un.Name + "\\" + foldername);
                    Monitor.Pulse(locker);
                }
            }
        }
        /// <summary>
        /// Sort runs on both check and uncheck events. When this button is unchecked, the other
        /// button's handler installs its own sorter.
        /// </summary>
        private void rdoAlphabetically_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoAlphabetically.Checked)
            {
                this.treeView1.TreeViewNodeSorter = new NodeSorter2();
            }
            treeView1.Sort();
        }
        /// <summary>
        /// Orders nodes by their Tag byte count, largest first, treating a missing Tag as 0. Equal
        /// sizes compare as -1.
        /// </summary>
        public class NodeSorter1 : IComparer
        {
            public int Compare(object x, object y)
            {
                TreeNode tn_x = x as TreeNode;
                TreeNode tn_y = y as TreeNode;
                long val_x = 0;
                if (tn_x.Tag != null)
                    val_x = long.Parse(tn_x.Tag.ToString());
                long val_y = 0;
                if (tn_y.Tag != null)
                    val_y = long.Parse(tn_y.Tag.ToString());
                if (val_x < val_y)
                    return 1;
                else
                    return -1;
            }
        }
        /// <summary>
        /// Compares Name rather than Text, so the size suffix does not affect the order.
        /// String.Compare here is culture-sensitive.
        /// </summary>
        public class NodeSorter2 : IComparer
        {
            public int Compare(object x, object y)
            {
                TreeNode tn_x = x as TreeNode;
                TreeNode tn_y = y as TreeNode;

                return String.Compare(tn_x.Name.ToString(), tn_y.Name.ToString());
            }
        }
        private void rdoBysize_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBysize.Checked)
            {
                this.treeView1.TreeViewNodeSorter = new NodeSorter1();
            }            
            treeView1.Sort();
        }
        /// <summary>
        /// Rebuilt from scratch on each call. A ticked domain is recorded only in domain_exclusion,
        /// and its users are not listed. Under an unticked domain, ticked users go to
        /// user_exclusion, keyed by domain with a List&lt;string&gt; value. Under an unticked user,
        /// ticked folders go to folder_exclusion, keyed "user@domain". Example: domain d with user
        /// u unticked and Inbox ticked gives folder_exclusion["u@d"] = ["Inbox"].
        /// </summary>
        private void build_exclusion_list()
        {
            domain_exclusion = new List<string>();
            user_exclusion = new Dictionary<string, object>();
            folder_exclusion = new Dictionary<string, object>();
            foreach (TreeNode domain in treeView1.Nodes)
            {
                if (!domain.Checked)
                {
                    foreach (TreeNode user in domain.Nodes)
                    {
                        if (!user.Checked)
                        {
                            foreach (TreeNode folder in user.Nodes)
                            {
                                if (folder.Checked)                                //folder excluded
                                {
                                    // Yellow marks a placeholder child rather than a real folder,
                                    // so it is never recorded.
                                    if (folder.BackColor == Color.Yellow) // if folder_list is not yet populated
                                        continue;
                                    List<string> t;
                                    string key = user.Name.ToString() + "@" + domain.Name.ToString();
                                    if (folder_exclusion.ContainsKey(key))
                                    {

                                        t = (List<string>)folder_exclusion[key];

                                        t.Add(folder.Name);
                                        this.folder_exclusion[key] = t;
                                    }
                                    else
                                    {
                                        t = new List<string>();
                                        t.Add(folder.Name);
                                        this.folder_exclusion.Add(key, t);
                                    }

                                }
                            }
                        }
                        else //  user excluded
                        {
                            if (user_exclusion.ContainsKey(domain.Name))
                            {
                                List<string> t = (List<string>)user_exclusion[domain.Name];

                                t.Add(user.Name);
                                this.user_exclusion[domain.Name] = t;
                            }
                            else
                            {
                                List<string> t = new List<string>();
                                t.Add(user.Name);
                                this.user_exclusion.Add(domain.Name, t);
                            }
                        }                        
                    }
                    
                }
                else //Domain 
                {
                    if (!domain_exclusion.Contains(domain.Name))
                    {
                        domain_exclusion.Add(domain.Name);
                    }
                }
            }
        }
        /// <summary>
        /// Only builds the lists; it never sets Cancel, so leaving the step is never blocked here.
        /// </summary>
        private void Step4_ValidateStep(object sender, System.ComponentModel.CancelEventArgs e)
        {
            build_exclusion_list();
        }
        /// <summary>
        /// The flag is set before the pulse, so the woken thread sees it and leaves both loops. The
        /// size thread is created without IsBackground, which makes it a foreground thread, and
        /// this call is what lets its loop end.
        /// </summary>
        public void exit_wizard()
        {
            m_wizard_exited = true;
            lock (locker)
            {
                Monitor.Pulse(locker);
            }
        }
        private void calculateSizes()
        {
            string path;
            string raw;
            while (!m_wizard_exited)
            {
                // Count is read outside the lock, but Dequeue runs under it, so it is serialised
                // against the enqueuing threads.
                while (!m_wizard_exited && queue.Count > 0)
                {
                    lock (locker)
                    {
                        path = queue.Dequeue();
                    }
                    String[] path_list = path.Split('\\');
                    String sz;
                    switch (path_list.Length)
                    {
                        case 2:
                            sz = getUserSize(path_list[1], path_list[0], out raw);
                            UpdateNode(raw, path, sz);
                            break;
                        case 3:
                            if (path_list[2] == "Personal Address Book")
                            {
                                sz = getAddressbookSize(path_list[1], path_list[0], out raw);
                            }
                            else
                            {
                                sz = getFolderSize(path_list[1], path_list[0], path_list[2], out raw);
                            }
                            UpdateNode(raw, path, sz);
                            break;
                    }
                }
                lock (locker)
                {
                    // The loop around Wait re-checks both conditions after each Pulse, so the
                    // thread sleeps only while the queue is empty and the wizard is still running.
                    while (!m_wizard_exited && queue.Count == 0)
                        Monitor.Wait(locker);
                }
            }
        }
        public void UpdateNode(string raw, string path, string formattedsize)
        {
            if (this.treeView1.InvokeRequired)
            {
                this.treeView1.Invoke(new NodeUpdateInvoker(this.UpdateNode), new object[] { raw,path, formattedsize});
                return;
            }
            String[] path_list = path.Split('\\');
            switch (path_list.Length)
            {
                case 2:
                    lock (locker)
                    {
                        treeView1.Nodes[path_list[0]].Nodes[path_list[1]].Tag = raw;
                        treeView1.Nodes[path_list[0]].Nodes[path_list[1]].Text = path_list[1] + " (" + formattedsize + ")";
                    }
                    break;
                case 3:
                    lock (locker)
                    {
                        treeView1.Nodes[path_list[0]].Nodes[path_list[1]].Nodes[path_list[2]].Tag = raw;
                        treeView1.Nodes[path_list[0]].Nodes[path_list[1]].Nodes[path_list[2]].Text = path_list[2] + " (" + formattedsize + ")";
                    }
                    break;
            }
        }
        /// <summary>
        /// Paths are one to three Name keys separated by backslashes. Any other length does
        /// nothing.
        /// </summary>
        public void DeleteNode(string path)
        {
            if (this.treeView1.InvokeRequired)
            {
                this.treeView1.Invoke(new NodeDeleteInvoker(this.DeleteNode), new object[] { path });
                return;
            }
            String[] path_list = path.Split('\\');
            switch (path_list.Length)
            {
                case 1:
                    lock (locker)
                    {
                        treeView1.Nodes[path_list[0]].Remove();
                    }
                    break;
                case 2:
                    lock (locker)
                    {
                        treeView1.Nodes[path_list[0]].Nodes[path_list[1]].Remove();
                    }
                    break;
                case 3:
                    lock (locker)
                    {
                        treeView1.Nodes[path_list[0]].Nodes[path_list[1]].Nodes[path_list[2]].Remove();
                    }
                    break;
            }
        }
        /// <summary>
        /// The node is added under the node the path names. A one-part path means under a domain,
        /// two parts under a user.
        /// </summary>
        public void AddNode(string path, TreeNode node)
        {
            if (this.treeView1.InvokeRequired)
            {
                this.treeView1.Invoke(new NodeAddInvoker(this.AddNode), new object[] { path, node });
                return;
            }
            String[] path_list = path.Split('\\');
            switch (path_list.Length)
            {
                case 1:
                    lock (locker)
                    {
                        treeView1.Nodes[path_list[0]].Nodes.Add(node);
                    }
                    break;
                case 2:
                    lock (locker)
                    {
                        treeView1.Nodes[path_list[0]].Nodes[path_list[1]].Nodes.Add(node);
                    }
                    break;
                case 3:
                    lock (locker)
                    {
                        treeView1.Nodes[path_list[0]].Nodes[path_list[1]].Nodes[path_list[2]].Nodes.Add(node);
                    }
                    break;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The lists are built before moving on so that Step4A can read them. Step4_ShowStep
            // restores Step5 when this step is shown again.
            build_exclusion_list();
            this.NextStep = "Step4A";
            Wizard.MoveNext();
        }
        /// <summary>
        /// A 16x16 tree icon: a filled box, crossed for a ticked state, with a red corner for
        /// "partly ticked".
        /// </summary>
        private static Bitmap Glyph(Color fill, bool cross, bool partly)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (SolidBrush brush = new SolidBrush(fill))
            {
                // A 12x12 fill with an 11x11 outline puts the border on the fill's inner edge. The
                // partly-ticked mark is a 5x5 red square over the bottom-right corner.
                g.FillRectangle(brush, 2, 2, 12, 12);
                g.DrawRectangle(Pens.Black, 2, 2, 11, 11);
                if (cross)
                {
                    g.DrawLine(Pens.Black, 4, 4, 11, 11);
                    g.DrawLine(Pens.Black, 11, 4, 4, 11);
                }
                if (partly)
                    g.FillRectangle(Brushes.Red, 10, 10, 5, 5);
            }
            return bitmap;
        }
        /// <summary>
        /// These signatures match UpdateNode, DeleteNode and AddNode, so each method can re-invoke
        /// itself on the UI thread.
        /// </summary>
        private delegate void NodeUpdateInvoker(string raw, string path,string formattedsize);
        private delegate void NodeDeleteInvoker(string path);
        private delegate void NodeAddInvoker(string path, TreeNode node);
    }
}
