namespace SiteGrabber
{
    partial class Form_SiteGrabber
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_SiteGrabber));
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_URL = new System.Windows.Forms.TextBox();
            this.listBox_Status = new System.Windows.Forms.ListBox();
            this.DownloadHTML = new System.ComponentModel.BackgroundWorker();
            this.button_Run = new System.Windows.Forms.Button();
            this.timer_DownloadTimeout = new System.Windows.Forms.Timer(this.components);
            this.checkBox_Images = new System.Windows.Forms.CheckBox();
            this.checkBox_Video = new System.Windows.Forms.CheckBox();
            this.checkBox_href = new System.Windows.Forms.CheckBox();
            this.checkBox_imgsrc = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "URL";
            // 
            // textBox_URL
            // 
            this.textBox_URL.Location = new System.Drawing.Point(10, 28);
            this.textBox_URL.Name = "textBox_URL";
            this.textBox_URL.Size = new System.Drawing.Size(271, 20);
            this.textBox_URL.TabIndex = 8;
            this.textBox_URL.Click += new System.EventHandler(this.textBox_URL_Click);
            this.textBox_URL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_URL_KeyDown);
            // 
            // listBox_Status
            // 
            this.listBox_Status.BackColor = System.Drawing.SystemColors.ControlDark;
            this.listBox_Status.FormattingEnabled = true;
            this.listBox_Status.Location = new System.Drawing.Point(12, 135);
            this.listBox_Status.Name = "listBox_Status";
            this.listBox_Status.Size = new System.Drawing.Size(269, 69);
            this.listBox_Status.TabIndex = 13;
            // 
            // DownloadHTML
            // 
            this.DownloadHTML.WorkerReportsProgress = true;
            this.DownloadHTML.WorkerSupportsCancellation = true;
            this.DownloadHTML.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DownloadHTML_DoWork);
            this.DownloadHTML.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DownloadHTML_RunWorkerCompleted);
            this.DownloadHTML.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DownloadHTML_ProgressChanged);
            // 
            // button_Run
            // 
            this.button_Run.Location = new System.Drawing.Point(10, 110);
            this.button_Run.Name = "button_Run";
            this.button_Run.Size = new System.Drawing.Size(75, 23);
            this.button_Run.TabIndex = 14;
            this.button_Run.Text = "Run";
            this.button_Run.UseVisualStyleBackColor = true;
            this.button_Run.Click += new System.EventHandler(this.button_Run_Click);
            // 
            // timer_DownloadTimeout
            // 
            this.timer_DownloadTimeout.Interval = 30000;
            this.timer_DownloadTimeout.Tick += new System.EventHandler(this.timer_DownloadTimeout_Tick);
            // 
            // checkBox_Images
            // 
            this.checkBox_Images.AutoSize = true;
            this.checkBox_Images.Location = new System.Drawing.Point(6, 19);
            this.checkBox_Images.Name = "checkBox_Images";
            this.checkBox_Images.Size = new System.Drawing.Size(60, 17);
            this.checkBox_Images.TabIndex = 15;
            this.checkBox_Images.Text = "Images";
            this.checkBox_Images.UseVisualStyleBackColor = true;
            // 
            // checkBox_Video
            // 
            this.checkBox_Video.AutoSize = true;
            this.checkBox_Video.Location = new System.Drawing.Point(72, 19);
            this.checkBox_Video.Name = "checkBox_Video";
            this.checkBox_Video.Size = new System.Drawing.Size(58, 17);
            this.checkBox_Video.TabIndex = 16;
            this.checkBox_Video.Text = "Videos";
            this.checkBox_Video.UseVisualStyleBackColor = true;
            // 
            // checkBox_href
            // 
            this.checkBox_href.AutoSize = true;
            this.checkBox_href.Checked = true;
            this.checkBox_href.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_href.Location = new System.Drawing.Point(6, 19);
            this.checkBox_href.Name = "checkBox_href";
            this.checkBox_href.Size = new System.Drawing.Size(53, 17);
            this.checkBox_href.TabIndex = 18;
            this.checkBox_href.Text = "a href";
            this.checkBox_href.UseVisualStyleBackColor = true;
            this.checkBox_href.CheckedChanged += new System.EventHandler(this.checkBox_href_CheckedChanged);
            // 
            // checkBox_imgsrc
            // 
            this.checkBox_imgsrc.AutoSize = true;
            this.checkBox_imgsrc.Location = new System.Drawing.Point(65, 19);
            this.checkBox_imgsrc.Name = "checkBox_imgsrc";
            this.checkBox_imgsrc.Size = new System.Drawing.Size(59, 17);
            this.checkBox_imgsrc.TabIndex = 19;
            this.checkBox_imgsrc.Text = "img src";
            this.checkBox_imgsrc.UseVisualStyleBackColor = true;
            this.checkBox_imgsrc.CheckedChanged += new System.EventHandler(this.checkBox_imgsrc_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_href);
            this.groupBox1.Controls.Add(this.checkBox_imgsrc);
            this.groupBox1.Location = new System.Drawing.Point(150, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(131, 49);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Grab";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox_Video);
            this.groupBox2.Controls.Add(this.checkBox_Images);
            this.groupBox2.Location = new System.Drawing.Point(9, 56);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(135, 49);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "File types";
            // 
            // Form_SiteGrabber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(297, 216);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_Run);
            this.Controls.Add(this.listBox_Status);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_URL);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::FileDownloader.Properties.Settings.Default, "GrabberLocation1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = global::FileDownloader.Properties.Settings.Default.GrabberLocation1;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(305, 250);
            this.MinimumSize = new System.Drawing.Size(305, 250);
            this.Name = "Form_SiteGrabber";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Grabber";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_URL;
        private System.Windows.Forms.ListBox listBox_Status;
        private System.ComponentModel.BackgroundWorker DownloadHTML;
        private System.Windows.Forms.Button button_Run;
        private System.Windows.Forms.Timer timer_DownloadTimeout;
        private System.Windows.Forms.CheckBox checkBox_Images;
        private System.Windows.Forms.CheckBox checkBox_Video;
        private System.Windows.Forms.CheckBox checkBox_href;
        private System.Windows.Forms.CheckBox checkBox_imgsrc;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
