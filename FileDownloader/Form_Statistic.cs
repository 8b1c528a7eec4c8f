/*
 * Displays two totals given by the caller, the downloaded data amount and the downloaded file
 * count, as label text fixed at construction.
 */
using System.Windows.Forms;

namespace FileDownloader
{
    public partial class Form_Statistic : Form
    {
        public Form_Statistic(long lDownloadedData, long lDownloadedFiles)
        {
            InitializeComponent();
            // Form1 counts the data in Kb.
            label_data.Text = "Downloaded data: " + lDownloadedData.ToString() + " Kb";
            label_files.Text = "Downloaded files: " + lDownloadedFiles.ToString();
        }
    }
}
