namespace FileDownloader
{
    partial class Form_Proxy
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
            this.radioButton_NotUseProxy = new System.Windows.Forms.RadioButton();
            this.radioButton_UseDefaultProxy = new System.Windows.Forms.RadioButton();
            this.radioButton_UseProxy = new System.Windows.Forms.RadioButton();
            this.label_ProxyURI = new System.Windows.Forms.Label();
            this.textBox_ProxyURI = new System.Windows.Forms.TextBox();
            this.label_ProxyUser = new System.Windows.Forms.Label();
            this.textBox_ProxyUser = new System.Windows.Forms.TextBox();
            this.label_ProxyPassword = new System.Windows.Forms.Label();
            this.textBox_ProxyPassword = new System.Windows.Forms.TextBox();
            this.label_ProxyDomain = new System.Windows.Forms.Label();
            this.textBox_ProxyDomain = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButton_NotUseProxy
            // 
            this.radioButton_NotUseProxy.AutoSize = true;
            this.radioButton_NotUseProxy.Location = new System.Drawing.Point(12, 12);
            this.radioButton_NotUseProxy.Name = "radioButton_NotUseProxy";
            this.radioButton_NotUseProxy.Size = new System.Drawing.Size(150, 17);
            this.radioButton_NotUseProxy.TabIndex = 0;
            this.radioButton_NotUseProxy.Text = "No proxy";
            this.radioButton_NotUseProxy.UseVisualStyleBackColor = true;
            // 
            // radioButton_UseDefaultProxy
            // 
            this.radioButton_UseDefaultProxy.AutoSize = true;
            this.radioButton_UseDefaultProxy.Location = new System.Drawing.Point(12, 35);
            this.radioButton_UseDefaultProxy.Name = "radioButton_UseDefaultProxy";
            this.radioButton_UseDefaultProxy.Size = new System.Drawing.Size(150, 17);
            this.radioButton_UseDefaultProxy.TabIndex = 1;
            this.radioButton_UseDefaultProxy.Text = "System default proxy";
            this.radioButton_UseDefaultProxy.UseVisualStyleBackColor = true;
            // 
            // radioButton_UseProxy
            // 
            this.radioButton_UseProxy.AutoSize = true;
            this.radioButton_UseProxy.Location = new System.Drawing.Point(12, 58);
            this.radioButton_UseProxy.Name = "radioButton_UseProxy";
            this.radioButton_UseProxy.Size = new System.Drawing.Size(150, 17);
            this.radioButton_UseProxy.TabIndex = 2;
            this.radioButton_UseProxy.Text = "Use this proxy:";
            this.radioButton_UseProxy.UseVisualStyleBackColor = true;
            // 
            // label_ProxyURI
            // 
            this.label_ProxyURI.Location = new System.Drawing.Point(30, 87);
            this.label_ProxyURI.Name = "label_ProxyURI";
            this.label_ProxyURI.Size = new System.Drawing.Size(60, 16);
            this.label_ProxyURI.TabIndex = 13;
            this.label_ProxyURI.Text = "Address";
            // 
            // textBox_ProxyURI
            // 
            this.textBox_ProxyURI.Location = new System.Drawing.Point(96, 84);
            this.textBox_ProxyURI.Name = "textBox_ProxyURI";
            this.textBox_ProxyURI.Size = new System.Drawing.Size(250, 20);
            this.textBox_ProxyURI.TabIndex = 3;
            // 
            // label_ProxyUser
            // 
            this.label_ProxyUser.Location = new System.Drawing.Point(30, 113);
            this.label_ProxyUser.Name = "label_ProxyUser";
            this.label_ProxyUser.Size = new System.Drawing.Size(60, 16);
            this.label_ProxyUser.TabIndex = 14;
            this.label_ProxyUser.Text = "User";
            // 
            // textBox_ProxyUser
            // 
            this.textBox_ProxyUser.Location = new System.Drawing.Point(96, 110);
            this.textBox_ProxyUser.Name = "textBox_ProxyUser";
            this.textBox_ProxyUser.Size = new System.Drawing.Size(250, 20);
            this.textBox_ProxyUser.TabIndex = 4;
            // 
            // label_ProxyPassword
            // 
            this.label_ProxyPassword.Location = new System.Drawing.Point(30, 139);
            this.label_ProxyPassword.Name = "label_ProxyPassword";
            this.label_ProxyPassword.Size = new System.Drawing.Size(60, 16);
            this.label_ProxyPassword.TabIndex = 15;
            this.label_ProxyPassword.Text = "Password";
            // 
            // textBox_ProxyPassword
            // 
            this.textBox_ProxyPassword.Location = new System.Drawing.Point(96, 136);
            this.textBox_ProxyPassword.Name = "textBox_ProxyPassword";
            this.textBox_ProxyPassword.Size = new System.Drawing.Size(250, 20);
            this.textBox_ProxyPassword.TabIndex = 5;
            this.textBox_ProxyPassword.PasswordChar = '*';
            // 
            // label_ProxyDomain
            // 
            this.label_ProxyDomain.Location = new System.Drawing.Point(30, 165);
            this.label_ProxyDomain.Name = "label_ProxyDomain";
            this.label_ProxyDomain.Size = new System.Drawing.Size(60, 16);
            this.label_ProxyDomain.TabIndex = 16;
            this.label_ProxyDomain.Text = "Domain";
            // 
            // textBox_ProxyDomain
            // 
            this.textBox_ProxyDomain.Location = new System.Drawing.Point(96, 162);
            this.textBox_ProxyDomain.Name = "textBox_ProxyDomain";
            this.textBox_ProxyDomain.Size = new System.Drawing.Size(250, 20);
            this.textBox_ProxyDomain.TabIndex = 6;
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(190, 194);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 7;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(271, 194);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 8;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // Form_Proxy
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(358, 229);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.textBox_ProxyDomain);
            this.Controls.Add(this.label_ProxyDomain);
            this.Controls.Add(this.textBox_ProxyPassword);
            this.Controls.Add(this.label_ProxyPassword);
            this.Controls.Add(this.textBox_ProxyUser);
            this.Controls.Add(this.label_ProxyUser);
            this.Controls.Add(this.textBox_ProxyURI);
            this.Controls.Add(this.label_ProxyURI);
            this.Controls.Add(this.radioButton_UseProxy);
            this.Controls.Add(this.radioButton_UseDefaultProxy);
            this.Controls.Add(this.radioButton_NotUseProxy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Proxy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Proxy";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButton_NotUseProxy;
        private System.Windows.Forms.RadioButton radioButton_UseDefaultProxy;
        private System.Windows.Forms.RadioButton radioButton_UseProxy;
        private System.Windows.Forms.Label label_ProxyURI;
        private System.Windows.Forms.TextBox textBox_ProxyURI;
        private System.Windows.Forms.Label label_ProxyUser;
        private System.Windows.Forms.TextBox textBox_ProxyUser;
        private System.Windows.Forms.Label label_ProxyPassword;
        private System.Windows.Forms.TextBox textBox_ProxyPassword;
        private System.Windows.Forms.Label label_ProxyDomain;
        private System.Windows.Forms.TextBox textBox_ProxyDomain;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
    }
}
