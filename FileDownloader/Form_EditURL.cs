using System.Windows.Forms;

namespace FileDownloader
{
    public partial class Form_EditURL : Form
    {
        /// <summary>
        /// sURLs is the pair as "URL1/?URL2", the layout of a queue line without its counter.
        /// </summary>
        public Form_EditURL(string sURLs)
        {
            InitializeComponent();
            int iSeparator = sURLs.IndexOf("/?");
            textBox_url.Text = sURLs.Remove(iSeparator);
            textBox_url2.Text = sURLs.Remove(0, iSeparator + 2);
        }

        public string ReturnEditedURL
        {
            get
            {
                return textBox_url.Text + "/?" + textBox_url2.Text;
            }
        }
    }
}
