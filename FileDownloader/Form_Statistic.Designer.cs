namespace FileDownloader
{
    partial class Form_Statistic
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
            this.label_data = new System.Windows.Forms.Label();
            this.label_files = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_data
            // 
            this.label_data.Location = new System.Drawing.Point(12, 12);
            this.label_data.Name = "label_data";
            this.label_data.Size = new System.Drawing.Size(260, 17);
            this.label_data.TabIndex = 0;
            // 
            // label_files
            // 
            this.label_files.Location = new System.Drawing.Point(12, 36);
            this.label_files.Name = "label_files";
            this.label_files.Size = new System.Drawing.Size(260, 17);
            this.label_files.TabIndex = 1;
            // 
            // Form_Statistic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 66);
            this.Controls.Add(this.label_files);
            this.Controls.Add(this.label_data);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_Statistic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Statistic";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_data;
        private System.Windows.Forms.Label label_files;
    }
}
