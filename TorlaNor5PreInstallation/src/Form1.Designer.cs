namespace TorlaNor5PreInstallation
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.right = new System.Windows.Forms.PictureBox();
            this.wrong = new System.Windows.Forms.PictureBox();
            this.lblServices = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblPorts = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picLDAP = new System.Windows.Forms.PictureBox();
            this.picIMAP = new System.Windows.Forms.PictureBox();
            this.picSMTP = new System.Windows.Forms.PictureBox();
            this.picPop3 = new System.Windows.Forms.PictureBox();
            this.picWebmail = new System.Windows.Forms.PictureBox();
            this.lblLDAP = new System.Windows.Forms.Label();
            this.lblIMAP = new System.Windows.Forms.Label();
            this.lblSMTP = new System.Windows.Forms.Label();
            this.lblPop3 = new System.Windows.Forms.Label();
            this.lblWebmail = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblLDAP2 = new System.Windows.Forms.Label();
            this.lblIMAP2 = new System.Windows.Forms.Label();
            this.lblSMTP2 = new System.Windows.Forms.Label();
            this.lblPOP32 = new System.Windows.Forms.Label();
            this.lblWebmail2 = new System.Windows.Forms.Label();
            this.lblIMAP1 = new System.Windows.Forms.Label();
            this.lblLDAP1 = new System.Windows.Forms.Label();
            this.lblSMTP1 = new System.Windows.Forms.Label();
            this.lblPop31 = new System.Windows.Forms.Label();
            this.lblWebmail1 = new System.Windows.Forms.Label();
            this.cmdProceed = new System.Windows.Forms.Button();
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.lblServicesMSC = new System.Windows.Forms.Label();
            this.lblConsole = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wrong)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLDAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIMAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSMTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPop3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWebmail)).BeginInit();
            this.SuspendLayout();
            // 
            // right
            // 
            this.right.Image = ((System.Drawing.Image)(resources.GetObject("right.Image")));
            this.right.Location = new System.Drawing.Point(419, 97);
            this.right.Name = "right";
            this.right.Size = new System.Drawing.Size(31, 26);
            this.right.TabIndex = 1;
            this.right.TabStop = false;
            // 
            // wrong
            // 
            this.wrong.Image = ((System.Drawing.Image)(resources.GetObject("wrong.Image")));
            this.wrong.Location = new System.Drawing.Point(429, 147);
            this.wrong.Name = "wrong";
            this.wrong.Size = new System.Drawing.Size(21, 19);
            this.wrong.TabIndex = 2;
            this.wrong.TabStop = false;
            // 
            // lblServices
            // 
            this.lblServices.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServices.ForeColor = System.Drawing.Color.Black;
            this.lblServices.Location = new System.Drawing.Point(12, 9);
            this.lblServices.Name = "lblServices";
            this.lblServices.Size = new System.Drawing.Size(365, 67);
            this.lblServices.TabIndex = 12;
            this.lblServices.Text = resources.GetString("lblServices.Text");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblPorts);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.cmdProceed);
            this.panel2.Controls.Add(this.cmdRefresh);
            this.panel2.Location = new System.Drawing.Point(-9, 70);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(403, 278);
            this.panel2.TabIndex = 14;
            // 
            // lblPorts
            // 
            this.lblPorts.Location = new System.Drawing.Point(20, 9);
            this.lblPorts.Name = "lblPorts";
            this.lblPorts.Size = new System.Drawing.Size(326, 54);
            this.lblPorts.TabIndex = 22;
            this.lblPorts.Text = resources.GetString("lblPorts.Text");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picLDAP);
            this.panel1.Controls.Add(this.picIMAP);
            this.panel1.Controls.Add(this.picSMTP);
            this.panel1.Controls.Add(this.picPop3);
            this.panel1.Controls.Add(this.picWebmail);
            this.panel1.Controls.Add(this.lblLDAP);
            this.panel1.Controls.Add(this.lblIMAP);
            this.panel1.Controls.Add(this.lblSMTP);
            this.panel1.Controls.Add(this.lblPop3);
            this.panel1.Controls.Add(this.lblWebmail);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.lblLDAP2);
            this.panel1.Controls.Add(this.lblIMAP2);
            this.panel1.Controls.Add(this.lblSMTP2);
            this.panel1.Controls.Add(this.lblPOP32);
            this.panel1.Controls.Add(this.lblWebmail2);
            this.panel1.Controls.Add(this.lblIMAP1);
            this.panel1.Controls.Add(this.lblLDAP1);
            this.panel1.Controls.Add(this.lblSMTP1);
            this.panel1.Controls.Add(this.lblPop31);
            this.panel1.Controls.Add(this.lblWebmail1);
            this.panel1.Location = new System.Drawing.Point(28, 66);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(330, 164);
            this.panel1.TabIndex = 21;
            // 
            // picLDAP
            // 
            this.picLDAP.Location = new System.Drawing.Point(260, 137);
            this.picLDAP.Name = "picLDAP";
            this.picLDAP.Size = new System.Drawing.Size(22, 20);
            this.picLDAP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLDAP.TabIndex = 40;
            this.picLDAP.TabStop = false;
            // 
            // picIMAP
            // 
            this.picIMAP.Location = new System.Drawing.Point(260, 111);
            this.picIMAP.Name = "picIMAP";
            this.picIMAP.Size = new System.Drawing.Size(22, 20);
            this.picIMAP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picIMAP.TabIndex = 39;
            this.picIMAP.TabStop = false;
            // 
            // picSMTP
            // 
            this.picSMTP.Location = new System.Drawing.Point(260, 85);
            this.picSMTP.Name = "picSMTP";
            this.picSMTP.Size = new System.Drawing.Size(22, 20);
            this.picSMTP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSMTP.TabIndex = 38;
            this.picSMTP.TabStop = false;
            // 
            // picPop3
            // 
            this.picPop3.Location = new System.Drawing.Point(260, 57);
            this.picPop3.Name = "picPop3";
            this.picPop3.Size = new System.Drawing.Size(22, 20);
            this.picPop3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picPop3.TabIndex = 37;
            this.picPop3.TabStop = false;
            // 
            // picWebmail
            // 
            this.picWebmail.Location = new System.Drawing.Point(260, 29);
            this.picWebmail.Name = "picWebmail";
            this.picWebmail.Size = new System.Drawing.Size(22, 20);
            this.picWebmail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picWebmail.TabIndex = 36;
            this.picWebmail.TabStop = false;
            // 
            // lblLDAP
            // 
            this.lblLDAP.AutoSize = true;
            this.lblLDAP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLDAP.Location = new System.Drawing.Point(173, 137);
            this.lblLDAP.Name = "lblLDAP";
            this.lblLDAP.Size = new System.Drawing.Size(68, 13);
            this.lblLDAP.TabIndex = 35;
            this.lblLDAP.Text = "(Checking)";
            // 
            // lblIMAP
            // 
            this.lblIMAP.AutoSize = true;
            this.lblIMAP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIMAP.Location = new System.Drawing.Point(173, 111);
            this.lblIMAP.Name = "lblIMAP";
            this.lblIMAP.Size = new System.Drawing.Size(68, 13);
            this.lblIMAP.TabIndex = 34;
            this.lblIMAP.Text = "(Checking)";
            // 
            // lblSMTP
            // 
            this.lblSMTP.AutoSize = true;
            this.lblSMTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSMTP.Location = new System.Drawing.Point(173, 85);
            this.lblSMTP.Name = "lblSMTP";
            this.lblSMTP.Size = new System.Drawing.Size(68, 13);
            this.lblSMTP.TabIndex = 33;
            this.lblSMTP.Text = "(Checking)";
            // 
            // lblPop3
            // 
            this.lblPop3.AutoSize = true;
            this.lblPop3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPop3.Location = new System.Drawing.Point(173, 57);
            this.lblPop3.Name = "lblPop3";
            this.lblPop3.Size = new System.Drawing.Size(64, 13);
            this.lblPop3.TabIndex = 32;
            this.lblPop3.Text = "Checking)";
            // 
            // lblWebmail
            // 
            this.lblWebmail.AutoSize = true;
            this.lblWebmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebmail.Location = new System.Drawing.Point(173, 29);
            this.lblWebmail.Name = "lblWebmail";
            this.lblWebmail.Size = new System.Drawing.Size(68, 13);
            this.lblWebmail.TabIndex = 31;
            this.lblWebmail.Text = "(Checking)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(102, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(36, 13);
            this.label11.TabIndex = 30;
            this.label11.Text = "Ports";
            // 
            // lblLDAP2
            // 
            this.lblLDAP2.AutoSize = true;
            this.lblLDAP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLDAP2.Location = new System.Drawing.Point(102, 137);
            this.lblLDAP2.Name = "lblLDAP2";
            this.lblLDAP2.Size = new System.Drawing.Size(28, 13);
            this.lblLDAP2.TabIndex = 29;
            this.lblLDAP2.Text = "389";
            // 
            // lblIMAP2
            // 
            this.lblIMAP2.AutoSize = true;
            this.lblIMAP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIMAP2.Location = new System.Drawing.Point(102, 111);
            this.lblIMAP2.Name = "lblIMAP2";
            this.lblIMAP2.Size = new System.Drawing.Size(28, 13);
            this.lblIMAP2.TabIndex = 28;
            this.lblIMAP2.Text = "143";
            // 
            // lblSMTP2
            // 
            this.lblSMTP2.AutoSize = true;
            this.lblSMTP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSMTP2.Location = new System.Drawing.Point(102, 85);
            this.lblSMTP2.Name = "lblSMTP2";
            this.lblSMTP2.Size = new System.Drawing.Size(21, 13);
            this.lblSMTP2.TabIndex = 27;
            this.lblSMTP2.Text = "25";
            // 
            // lblPOP32
            // 
            this.lblPOP32.AutoSize = true;
            this.lblPOP32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPOP32.Location = new System.Drawing.Point(102, 57);
            this.lblPOP32.Name = "lblPOP32";
            this.lblPOP32.Size = new System.Drawing.Size(28, 13);
            this.lblPOP32.TabIndex = 26;
            this.lblPOP32.Text = "110";
            // 
            // lblWebmail2
            // 
            this.lblWebmail2.AutoSize = true;
            this.lblWebmail2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebmail2.Location = new System.Drawing.Point(102, 29);
            this.lblWebmail2.Name = "lblWebmail2";
            this.lblWebmail2.Size = new System.Drawing.Size(35, 13);
            this.lblWebmail2.TabIndex = 25;
            this.lblWebmail2.Text = "8383";
            // 
            // lblIMAP1
            // 
            this.lblIMAP1.AutoSize = true;
            this.lblIMAP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIMAP1.Location = new System.Drawing.Point(16, 111);
            this.lblIMAP1.Name = "lblIMAP1";
            this.lblIMAP1.Size = new System.Drawing.Size(37, 13);
            this.lblIMAP1.TabIndex = 24;
            this.lblIMAP1.Text = "IMAP";
            // 
            // lblLDAP1
            // 
            this.lblLDAP1.AutoSize = true;
            this.lblLDAP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLDAP1.Location = new System.Drawing.Point(16, 137);
            this.lblLDAP1.Name = "lblLDAP1";
            this.lblLDAP1.Size = new System.Drawing.Size(39, 13);
            this.lblLDAP1.TabIndex = 23;
            this.lblLDAP1.Text = "LDAP";
            // 
            // lblSMTP1
            // 
            this.lblSMTP1.AutoSize = true;
            this.lblSMTP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSMTP1.Location = new System.Drawing.Point(14, 85);
            this.lblSMTP1.Name = "lblSMTP1";
            this.lblSMTP1.Size = new System.Drawing.Size(41, 13);
            this.lblSMTP1.TabIndex = 22;
            this.lblSMTP1.Text = "SMTP";
            // 
            // lblPop31
            // 
            this.lblPop31.AutoSize = true;
            this.lblPop31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPop31.Location = new System.Drawing.Point(14, 57);
            this.lblPop31.Name = "lblPop31";
            this.lblPop31.Size = new System.Drawing.Size(39, 13);
            this.lblPop31.TabIndex = 21;
            this.lblPop31.Text = "POP3";
            // 
            // lblWebmail1
            // 
            this.lblWebmail1.AutoSize = true;
            this.lblWebmail1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebmail1.Location = new System.Drawing.Point(14, 29);
            this.lblWebmail1.Name = "lblWebmail1";
            this.lblWebmail1.Size = new System.Drawing.Size(55, 13);
            this.lblWebmail1.TabIndex = 20;
            this.lblWebmail1.Text = "Webmail";
            // 
            // cmdProceed
            // 
            this.cmdProceed.Location = new System.Drawing.Point(199, 247);
            this.cmdProceed.Name = "cmdProceed";
            this.cmdProceed.Size = new System.Drawing.Size(106, 26);
            this.cmdProceed.TabIndex = 20;
            this.cmdProceed.Text = "Proceed";
            this.cmdProceed.UseVisualStyleBackColor = true;
            this.cmdProceed.Click += new System.EventHandler(this.cmdProceed_Click);
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Location = new System.Drawing.Point(82, 246);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(98, 27);
            this.cmdRefresh.TabIndex = 19;
            this.cmdRefresh.Text = "Refresh";
            this.cmdRefresh.UseVisualStyleBackColor = true;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // lblServicesMSC
            // 
            this.lblServicesMSC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServicesMSC.ForeColor = System.Drawing.Color.Red;
            this.lblServicesMSC.Location = new System.Drawing.Point(123, 9);
            this.lblServicesMSC.Name = "lblServicesMSC";
            this.lblServicesMSC.Size = new System.Drawing.Size(231, 14);
            this.lblServicesMSC.TabIndex = 15;
            this.lblServicesMSC.Text = "Services.msc or Microsoft Management";
            // 
            // lblConsole
            // 
            this.lblConsole.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsole.ForeColor = System.Drawing.Color.Red;
            this.lblConsole.Location = new System.Drawing.Point(12, 22);
            this.lblConsole.Name = "lblConsole";
            this.lblConsole.Size = new System.Drawing.Size(52, 12);
            this.lblConsole.TabIndex = 16;
            this.lblConsole.Text = "Console";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(363, 350);
            this.ControlBox = false;
            this.Controls.Add(this.lblConsole);
            this.Controls.Add(this.lblServicesMSC);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblServices);
            this.Controls.Add(this.wrong);
            this.Controls.Add(this.right);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TorlaNor! 5";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wrong)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLDAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIMAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSMTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPop3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWebmail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox right;
        private System.Windows.Forms.PictureBox wrong;
        private System.Windows.Forms.Label lblServices;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblPorts;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picLDAP;
        private System.Windows.Forms.PictureBox picIMAP;
        private System.Windows.Forms.PictureBox picSMTP;
        private System.Windows.Forms.PictureBox picPop3;
        private System.Windows.Forms.PictureBox picWebmail;
        private System.Windows.Forms.Label lblLDAP;
        private System.Windows.Forms.Label lblIMAP;
        private System.Windows.Forms.Label lblSMTP;
        private System.Windows.Forms.Label lblPop3;
        private System.Windows.Forms.Label lblWebmail;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblLDAP2;
        private System.Windows.Forms.Label lblIMAP2;
        private System.Windows.Forms.Label lblSMTP2;
        private System.Windows.Forms.Label lblPOP32;
        private System.Windows.Forms.Label lblWebmail2;
        private System.Windows.Forms.Label lblIMAP1;
        private System.Windows.Forms.Label lblLDAP1;
        private System.Windows.Forms.Label lblSMTP1;
        private System.Windows.Forms.Label lblPop31;
        private System.Windows.Forms.Label lblWebmail1;
        private System.Windows.Forms.Button cmdProceed;
        private System.Windows.Forms.Button cmdRefresh;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label lblServicesMSC;
        private System.Windows.Forms.Label lblConsole;
    }
}
