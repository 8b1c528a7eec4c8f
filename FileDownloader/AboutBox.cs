/*
 * Shows a fixed about dialog whose version label is filled at construction from the running
 * assembly's version.
 */
using System.Reflection;
using System.Windows.Forms;

namespace FileDownloader
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
