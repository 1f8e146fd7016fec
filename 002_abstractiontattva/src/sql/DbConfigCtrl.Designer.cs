namespace abstraction.tattva.sql {
    partial class DbConfigCtrl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
                if (disposing && (components != null)) {
                        components.Dispose();
                }
                base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblUsername = new System.Windows.Forms.Label();
            this.tbUsername = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lblHost = new System.Windows.Forms.Label();
            this.tbHost = new System.Windows.Forms.TextBox();
            this.lblPortNo = new System.Windows.Forms.Label();
            this.tbPortNo = new System.Windows.Forms.TextBox();
            this.gbxDbConfig = new System.Windows.Forms.GroupBox();
            this.btnDatabaseHome = new System.Windows.Forms.Button();
            this.tbDatabaseHome = new System.Windows.Forms.TextBox();
            this.lblDatabaseHome = new System.Windows.Forms.Label();
            this.cmbDatabaseSystemStr = new System.Windows.Forms.ComboBox();
            this.lblDatabaseSystem = new System.Windows.Forms.Label();
            this.fbdDatabaseHome = new System.Windows.Forms.FolderBrowserDialog();
            this.gbxDbConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(6, 66);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(55, 13);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "Username";
            // 
            // tbUsername
            // 
            this.tbUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.tbUsername.Location = new System.Drawing.Point(6, 82);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size(96, 20);
            this.tbUsername.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(6, 114);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password";
            // 
            // tbPassword
            // 
            this.tbPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.tbPassword.Location = new System.Drawing.Point(6, 130);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(96, 20);
            this.tbPassword.TabIndex = 3;
            // 
            // lblHost
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.Location = new System.Drawing.Point(6, 164);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(29, 13);
            this.lblHost.TabIndex = 4;
            this.lblHost.Text = "Host";
            // 
            // tbHost
            // 
            this.tbHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.tbHost.Location = new System.Drawing.Point(6, 180);
            this.tbHost.Name = "tbHost";
            this.tbHost.Size = new System.Drawing.Size(96, 20);
            this.tbHost.TabIndex = 5;
            // 
            // lblPortNo
            // 
            this.lblPortNo.AutoSize = true;
            this.lblPortNo.Location = new System.Drawing.Point(6, 213);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Size = new System.Drawing.Size(43, 13);
            this.lblPortNo.TabIndex = 6;
            this.lblPortNo.Text = "Port No";
            // 
            // tbPortNo
            // 
            this.tbPortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.tbPortNo.Location = new System.Drawing.Point(6, 229);
            this.tbPortNo.Name = "tbPortNo";
            this.tbPortNo.Size = new System.Drawing.Size(96, 20);
            this.tbPortNo.TabIndex = 7;
            // 
            // gbxDbConfig
            // 
            this.gbxDbConfig.AutoSize = true;
            this.gbxDbConfig.Controls.Add(this.btnDatabaseHome);
            this.gbxDbConfig.Controls.Add(this.tbDatabaseHome);
            this.gbxDbConfig.Controls.Add(this.lblDatabaseHome);
            this.gbxDbConfig.Controls.Add(this.cmbDatabaseSystemStr);
            this.gbxDbConfig.Controls.Add(this.lblDatabaseSystem);
            this.gbxDbConfig.Controls.Add(this.lblPortNo);
            this.gbxDbConfig.Controls.Add(this.tbPortNo);
            this.gbxDbConfig.Controls.Add(this.lblUsername);
            this.gbxDbConfig.Controls.Add(this.tbUsername);
            this.gbxDbConfig.Controls.Add(this.tbHost);
            this.gbxDbConfig.Controls.Add(this.lblPassword);
            this.gbxDbConfig.Controls.Add(this.lblHost);
            this.gbxDbConfig.Controls.Add(this.tbPassword);
            this.gbxDbConfig.Location = new System.Drawing.Point(3, 3);
            this.gbxDbConfig.Name = "gbxDbConfig";
            this.gbxDbConfig.Size = new System.Drawing.Size(108, 318);
            this.gbxDbConfig.TabIndex = 8;
            this.gbxDbConfig.TabStop = false;
            this.gbxDbConfig.Text = "DB Config";
            // 
            // btnDatabaseHome
            // 
            this.btnDatabaseHome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDatabaseHome.Location = new System.Drawing.Point(75, 276);
            this.btnDatabaseHome.Name = "btnDatabaseHome";
            this.btnDatabaseHome.Size = new System.Drawing.Size(27, 23);
            this.btnDatabaseHome.TabIndex = 12;
            this.btnDatabaseHome.Text = "...";
            this.btnDatabaseHome.UseVisualStyleBackColor = true;
            this.btnDatabaseHome.Click += new System.EventHandler(this.ClickBtnDbHome);
            // 
            // tbDatabaseHome
            // 
            this.tbDatabaseHome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.tbDatabaseHome.Location = new System.Drawing.Point(5, 278);
            this.tbDatabaseHome.Name = "tbDatabaseHome";
            this.tbDatabaseHome.ReadOnly = true;
            this.tbDatabaseHome.Size = new System.Drawing.Size(64, 20);
            this.tbDatabaseHome.TabIndex = 11;
            // 
            // lblDatabaseHome
            // 
            this.lblDatabaseHome.AutoSize = true;
            this.lblDatabaseHome.Location = new System.Drawing.Point(6, 262);
            this.lblDatabaseHome.Name = "lblDatabaseHome";
            this.lblDatabaseHome.Size = new System.Drawing.Size(72, 13);
            this.lblDatabaseHome.TabIndex = 10;
            this.lblDatabaseHome.Text = "DB Home Dir.";
            // 
            // cmbDatabaseSystemStr
            // 
            this.cmbDatabaseSystemStr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDatabaseSystemStr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDatabaseSystemStr.FormattingEnabled = true;
            this.cmbDatabaseSystemStr.Location = new System.Drawing.Point(5, 32);
            this.cmbDatabaseSystemStr.Name = "cmbDatabaseSystemStr";
            this.cmbDatabaseSystemStr.Size = new System.Drawing.Size(97, 21);
            this.cmbDatabaseSystemStr.TabIndex = 9;
            // 
            // lblDatabaseSystem
            // 
            this.lblDatabaseSystem.AutoSize = true;
            this.lblDatabaseSystem.Location = new System.Drawing.Point(6, 16);
            this.lblDatabaseSystem.Name = "lblDatabaseSystem";
            this.lblDatabaseSystem.Size = new System.Drawing.Size(90, 13);
            this.lblDatabaseSystem.TabIndex = 8;
            this.lblDatabaseSystem.Text = "Database System";
            // 
            // fbdDatabaseHome
            // 
            this.fbdDatabaseHome.Description = "Pick Database Home";
            this.fbdDatabaseHome.ShowNewFolderButton = false;
            // 
            // DbConfigCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.gbxDbConfig);
            this.Name = "DbConfigCtrl";
            this.Size = new System.Drawing.Size(114, 324);
            this.gbxDbConfig.ResumeLayout(false);
            this.gbxDbConfig.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox tbUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.TextBox tbHost;
        private System.Windows.Forms.Label lblPortNo;
        private System.Windows.Forms.TextBox tbPortNo;
        private System.Windows.Forms.GroupBox gbxDbConfig;
        private System.Windows.Forms.Label lblDatabaseSystem;
        private System.Windows.Forms.ComboBox cmbDatabaseSystemStr;
        private System.Windows.Forms.Label lblDatabaseHome;
        private System.Windows.Forms.Button btnDatabaseHome;
        private System.Windows.Forms.TextBox tbDatabaseHome;
        private System.Windows.Forms.FolderBrowserDialog fbdDatabaseHome;
    }
}
