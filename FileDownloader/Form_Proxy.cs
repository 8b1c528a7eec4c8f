/*
 * Edits the proxy settings held in shared static fields on Form1. The constructor copies the
 * current mode and values into the controls, and the OK handler writes them back. Cancel leaves
 * the fields unchanged, because only button_ok is wired to a handler.
 */
using System;
using System.Windows.Forms;

namespace FileDownloader
{
    public partial class Form_Proxy : Form
    {
        /// <summary>
        /// Opens with the proxy choice and values that downloads use now.
        /// </summary>
        public Form_Proxy()
        {
            InitializeComponent();
            // If eUseProxy matches none of these three modes, all three radio buttons stay
            // unchecked.
            radioButton_NotUseProxy.Checked = Form1.StaticVariables.eUseProxy == UseProxy1.NotUseProxy;
            radioButton_UseDefaultProxy.Checked = Form1.StaticVariables.eUseProxy == UseProxy1.UseDefaultProxy;
            radioButton_UseProxy.Checked = Form1.StaticVariables.eUseProxy == UseProxy1.UseProxy;
            textBox_ProxyURI.Text = Form1.StaticVariables.sProxyURI;
            textBox_ProxyUser.Text = Form1.StaticVariables.sProxyUser;
            textBox_ProxyPassword.Text = Form1.StaticVariables.sProxyPassword;
            textBox_ProxyDomain.Text = Form1.StaticVariables.sProxyDomain;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            if (radioButton_NotUseProxy.Checked)
            {
                Form1.StaticVariables.eUseProxy = UseProxy1.NotUseProxy;
            }
            else if (radioButton_UseProxy.Checked)
            {
                Form1.StaticVariables.eUseProxy = UseProxy1.UseProxy;
            }
            else
            {
                // This fallback also covers the case where no radio button is checked, so OK then
                // stores the system default proxy.
                Form1.StaticVariables.eUseProxy = UseProxy1.UseDefaultProxy;
            }
            // The address and credentials are stored whatever mode is chosen, so they are kept for
            // a later switch back to a custom proxy.
            Form1.StaticVariables.sProxyURI = textBox_ProxyURI.Text;
            Form1.StaticVariables.sProxyUser = textBox_ProxyUser.Text;
            Form1.StaticVariables.sProxyPassword = textBox_ProxyPassword.Text;
            Form1.StaticVariables.sProxyDomain = textBox_ProxyDomain.Text;
        }
    }
}
