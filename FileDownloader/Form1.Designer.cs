namespace FileDownloader
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.proxyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grabberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button_clear = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox_referral = new System.Windows.Forms.CheckBox();
            this.textBox_ReferralURL = new System.Windows.Forms.TextBox();
            this.checkBox_duplicate_url = new System.Windows.Forms.CheckBox();
            this.button_clear_url = new System.Windows.Forms.Button();
            this.textBox_url = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_url2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.button_add = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.button_start = new System.Windows.Forms.Button();
            this.listBox_URLList = new System.Windows.Forms.ListBox();
            this.button_stop = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label_queue_size = new System.Windows.Forms.Label();
            this.label_curr_bytes = new System.Windows.Forms.Label();
            this.label_curr_file = new System.Windows.Forms.Label();
            this.label_estimated_time = new System.Windows.Forms.Label();
            this.button_browse = new System.Windows.Forms.Button();
            this.textBox_local_folder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.DownloadFile = new System.ComponentModel.BackgroundWorker();
            this.listBox_Status = new System.Windows.Forms.ListBox();
            this.menuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.ViewToolStripMenuItem,
            this.SettingsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(619, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.startToolStripMenuItem.Text = "Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.button_start_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.stopToolStripMenuItem.Text = "Stop";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.button_stop_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(106, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // ViewToolStripMenuItem
            // 
            this.ViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pictureToolStripMenuItem});
            this.ViewToolStripMenuItem.Name = "ViewToolStripMenuItem";
            this.ViewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.ViewToolStripMenuItem.Text = "View";
            // 
            // pictureToolStripMenuItem
            // 
            this.pictureToolStripMenuItem.Name = "pictureToolStripMenuItem";
            this.pictureToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.pictureToolStripMenuItem.Text = "Picture preview";
            this.pictureToolStripMenuItem.Click += new System.EventHandler(this.pictureToolStripMenuItem_Click);
            // 
            // SettingsToolStripMenuItem
            // 
            this.SettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.proxyToolStripMenuItem});
            this.SettingsToolStripMenuItem.Name = "SettingsToolStripMenuItem";
            this.SettingsToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.SettingsToolStripMenuItem.Text = "Settings";
            // 
            // proxyToolStripMenuItem
            // 
            this.proxyToolStripMenuItem.Name = "proxyToolStripMenuItem";
            this.proxyToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.proxyToolStripMenuItem.Text = "Proxy";
            this.proxyToolStripMenuItem.Click += new System.EventHandler(this.proxyToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grabberToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // grabberToolStripMenuItem
            // 
            this.grabberToolStripMenuItem.Name = "grabberToolStripMenuItem";
            this.grabberToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.grabberToolStripMenuItem.Text = "Grabber";
            this.grabberToolStripMenuItem.Click += new System.EventHandler(this.grabberToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.statisticToolStripMenuItem,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(123, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // statisticToolStripMenuItem
            // 
            this.statisticToolStripMenuItem.Name = "statisticToolStripMenuItem";
            this.statisticToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.statisticToolStripMenuItem.Text = "Statistic";
            this.statisticToolStripMenuItem.Click += new System.EventHandler(this.statisticToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(120, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // button_clear
            // 
            this.button_clear.Location = new System.Drawing.Point(12, 488);
            this.button_clear.Name = "button_clear";
            this.button_clear.Size = new System.Drawing.Size(93, 23);
            this.button_clear.TabIndex = 19;
            this.button_clear.Text = "Clear list";
            this.button_clear.UseVisualStyleBackColor = true;
            this.button_clear.Click += new System.EventHandler(this.button_clear_Click);
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label14.Location = new System.Drawing.Point(12, 290);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(45, 16);
            this.label14.TabIndex = 30;
            this.label14.Text = "Status";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox_referral);
            this.groupBox2.Controls.Add(this.textBox_ReferralURL);
            this.groupBox2.Controls.Add(this.checkBox_duplicate_url);
            this.groupBox2.Controls.Add(this.button_clear_url);
            this.groupBox2.Controls.Add(this.textBox_url);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.textBox_url2);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.button_add);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox2.Location = new System.Drawing.Point(12, 27);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(594, 119);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "URL";
            // 
            // checkBox_referral
            // 
            this.checkBox_referral.AutoSize = true;
            this.checkBox_referral.Location = new System.Drawing.Point(109, 83);
            this.checkBox_referral.Name = "checkBox_referral";
            this.checkBox_referral.Size = new System.Drawing.Size(63, 17);
            this.checkBox_referral.TabIndex = 8;
            this.checkBox_referral.Text = "Referral";
            this.checkBox_referral.UseVisualStyleBackColor = true;
            this.checkBox_referral.CheckedChanged += new System.EventHandler(this.checkBox_referral_CheckedChanged);
            // 
            // textBox_ReferralURL
            // 
            this.textBox_ReferralURL.Location = new System.Drawing.Point(178, 83);
            this.textBox_ReferralURL.Name = "textBox_ReferralURL";
            this.textBox_ReferralURL.Size = new System.Drawing.Size(410, 20);
            this.textBox_ReferralURL.TabIndex = 7;
            this.textBox_ReferralURL.TextChanged += new System.EventHandler(this.textBox_ReferralURL_TextChanged);
            // 
            // checkBox_duplicate_url
            // 
            this.checkBox_duplicate_url.AutoSize = true;
            this.checkBox_duplicate_url.Checked = true;
            this.checkBox_duplicate_url.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_duplicate_url.Location = new System.Drawing.Point(6, 83);
            this.checkBox_duplicate_url.Name = "checkBox_duplicate_url";
            this.checkBox_duplicate_url.Size = new System.Drawing.Size(96, 17);
            this.checkBox_duplicate_url.TabIndex = 6;
            this.checkBox_duplicate_url.Text = "Duplicate URL";
            this.checkBox_duplicate_url.UseVisualStyleBackColor = true;
            this.checkBox_duplicate_url.CheckedChanged += new System.EventHandler(this.checkBox_duplicate_url_CheckedChanged);
            // 
            // button_clear_url
            // 
            this.button_clear_url.Location = new System.Drawing.Point(6, 19);
            this.button_clear_url.Name = "button_clear_url";
            this.button_clear_url.Size = new System.Drawing.Size(52, 23);
            this.button_clear_url.TabIndex = 2;
            this.button_clear_url.Text = "Clear";
            this.button_clear_url.UseVisualStyleBackColor = true;
            this.button_clear_url.Click += new System.EventHandler(this.button_clear_url_Click);
            // 
            // textBox_url
            // 
            this.textBox_url.Location = new System.Drawing.Point(106, 19);
            this.textBox_url.Name = "textBox_url";
            this.textBox_url.Size = new System.Drawing.Size(482, 20);
            this.textBox_url.TabIndex = 0;
            this.textBox_url.TextChanged += new System.EventHandler(this.textBox_url_TextChanged);
            this.textBox_url.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_url_KeyDown);
            this.textBox_url.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_url_MouseClick);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(64, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "URL1";
            // 
            // textBox_url2
            // 
            this.textBox_url2.Location = new System.Drawing.Point(106, 53);
            this.textBox_url2.Name = "textBox_url2";
            this.textBox_url2.Size = new System.Drawing.Size(482, 20);
            this.textBox_url2.TabIndex = 1;
            this.textBox_url2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_url2_KeyDown);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(64, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 16);
            this.label7.TabIndex = 4;
            this.label7.Text = "URL2";
            // 
            // button_add
            // 
            this.button_add.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_add.Location = new System.Drawing.Point(6, 54);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(52, 23);
            this.button_add.TabIndex = 3;
            this.button_add.Text = "Add";
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.Location = new System.Drawing.Point(12, 373);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 32;
            this.label9.Text = "URL list:";
            // 
            // button_start
            // 
            this.button_start.Location = new System.Drawing.Point(12, 152);
            this.button_start.Name = "button_start";
            this.button_start.Size = new System.Drawing.Size(93, 23);
            this.button_start.TabIndex = 18;
            this.button_start.Text = "Start";
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            // 
            // listBox_URLList
            // 
            this.listBox_URLList.FormattingEnabled = true;
            this.listBox_URLList.Location = new System.Drawing.Point(12, 387);
            this.listBox_URLList.Name = "listBox_URLList";
            this.listBox_URLList.Size = new System.Drawing.Size(594, 95);
            this.listBox_URLList.TabIndex = 33;
            this.listBox_URLList.DoubleClick += new System.EventHandler(this.listBox_URLList_DoubleClick);
            this.listBox_URLList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox_URLList_KeyDown);
            // 
            // button_stop
            // 
            this.button_stop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_stop.Location = new System.Drawing.Point(12, 175);
            this.button_stop.Name = "button_stop";
            this.button_stop.Size = new System.Drawing.Size(93, 23);
            this.button_stop.TabIndex = 20;
            this.button_stop.Text = "Stop";
            this.button_stop.Click += new System.EventHandler(this.button_stop_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(111, 180);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 18);
            this.label8.TabIndex = 25;
            this.label8.Text = "Queue size:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.progressBar1.Location = new System.Drawing.Point(12, 205);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(594, 16);
            this.progressBar1.TabIndex = 26;
            // 
            // label_queue_size
            // 
            this.label_queue_size.Location = new System.Drawing.Point(171, 180);
            this.label_queue_size.Name = "label_queue_size";
            this.label_queue_size.Size = new System.Drawing.Size(47, 18);
            this.label_queue_size.TabIndex = 24;
            this.label_queue_size.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_curr_bytes
            // 
            this.label_curr_bytes.Location = new System.Drawing.Point(12, 272);
            this.label_curr_bytes.Name = "label_curr_bytes";
            this.label_curr_bytes.Size = new System.Drawing.Size(290, 18);
            this.label_curr_bytes.TabIndex = 28;
            this.label_curr_bytes.Text = "Bytes";
            // 
            // label_curr_file
            // 
            this.label_curr_file.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_curr_file.Location = new System.Drawing.Point(12, 224);
            this.label_curr_file.Name = "label_curr_file";
            this.label_curr_file.Size = new System.Drawing.Size(594, 39);
            this.label_curr_file.TabIndex = 27;
            // 
            // label_estimated_time
            // 
            this.label_estimated_time.Location = new System.Drawing.Point(317, 272);
            this.label_estimated_time.Name = "label_estimated_time";
            this.label_estimated_time.Size = new System.Drawing.Size(290, 18);
            this.label_estimated_time.TabIndex = 29;
            this.label_estimated_time.Text = "Time";
            // 
            // button_browse
            // 
            this.button_browse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_browse.Location = new System.Drawing.Point(558, 175);
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(48, 23);
            this.button_browse.TabIndex = 22;
            this.button_browse.Text = "...";
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // textBox_local_folder
            // 
            this.textBox_local_folder.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBox_local_folder.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.HistoryList;
            this.textBox_local_folder.Location = new System.Drawing.Point(288, 178);
            this.textBox_local_folder.Name = "textBox_local_folder";
            this.textBox_local_folder.Size = new System.Drawing.Size(264, 20);
            this.textBox_local_folder.TabIndex = 21;
            this.textBox_local_folder.Text = "C:\\DefaultDir";
            this.textBox_local_folder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_local_folder_KeyDown);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(285, 157);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 23;
            this.label1.Text = "Local folder:";
            // 
            // DownloadFile
            // 
            this.DownloadFile.WorkerReportsProgress = true;
            this.DownloadFile.WorkerSupportsCancellation = true;
            this.DownloadFile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DownloadFile_DoWork);
            this.DownloadFile.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DownloadFile_RunWorkerCompleted);
            this.DownloadFile.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DownloadFile_ProgressChanged);
            // 
            // listBox_Status
            // 
            this.listBox_Status.BackColor = System.Drawing.SystemColors.ControlDark;
            this.listBox_Status.FormattingEnabled = true;
            this.listBox_Status.Location = new System.Drawing.Point(12, 309);
            this.listBox_Status.Name = "listBox_Status";
            this.listBox_Status.Size = new System.Drawing.Size(594, 56);
            this.listBox_Status.TabIndex = 34;
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(619, 518);
            this.Controls.Add(this.listBox_Status);
            this.Controls.Add(this.button_clear);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.button_start);
            this.Controls.Add(this.listBox_URLList);
            this.Controls.Add(this.button_stop);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label_queue_size);
            this.Controls.Add(this.label_curr_bytes);
            this.Controls.Add(this.label_curr_file);
            this.Controls.Add(this.label_estimated_time);
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.textBox_local_folder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::FileDownloader.Properties.Settings.Default, "FDLLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = global::FileDownloader.Properties.Settings.Default.FDLLocation;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(625, 550);
            this.MinimumSize = new System.Drawing.Size(625, 550);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "File Downloader";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_Close);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statisticToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem proxyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pictureToolStripMenuItem;
        private System.Windows.Forms.Button button_clear;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox_referral;
        private System.Windows.Forms.TextBox textBox_ReferralURL;
        private System.Windows.Forms.CheckBox checkBox_duplicate_url;
        private System.Windows.Forms.Button button_clear_url;
        private System.Windows.Forms.TextBox textBox_url;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_url2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button_add;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button_start;
        private System.Windows.Forms.ListBox listBox_URLList;
        private System.Windows.Forms.Button button_stop;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label_queue_size;
        private System.Windows.Forms.Label label_curr_bytes;
        private System.Windows.Forms.Label label_curr_file;
        private System.Windows.Forms.Label label_estimated_time;
        private System.Windows.Forms.Button button_browse;
        private System.Windows.Forms.TextBox textBox_local_folder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem grabberToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker DownloadFile;
        private System.Windows.Forms.ListBox listBox_Status;
    }
}
