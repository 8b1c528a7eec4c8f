// Stand-in for the maker's download library (not available here): only what the tester calls.
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ZALVATIA.Libraries.ClientLibrary.HttpUtils
{
    /// <summary>
    /// Once shown, downloads every entry of the collection to its local path and closes with
    /// DialogResult.OK. A failed download is shown in the dialog, which then stays open.
    /// </summary>
    public partial class FileDownloaderForm : Form
    {
        private DownloadURLCollection _Downloads;

        public FileDownloaderForm(DownloadURLCollection downloads)
        {
            InitializeComponent();
            _Downloads = downloads;
        }

        private void FileDownloaderForm_Shown(object sender, EventArgs e)
        {
            DownloadWorker.RunWorkerAsync();
        }

        private void DownloadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            byte[] chBuffer = new byte[10000];
            int iBytesRead;

            foreach (DownloadURL download in _Downloads)
            {
                DownloadWorker.ReportProgress(0, download.Address);

                HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(download.Address);
                using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
                using (Stream stream = objResponse.GetResponseStream())
                using (FileStream fs = new FileStream(download.LocalPath, FileMode.Create, FileAccess.Write))
                {
                    long lFileLength = objResponse.ContentLength;
                    long lBytesCounter = 0;

                    while ((iBytesRead = stream.Read(chBuffer, 0, chBuffer.Length)) > 0)
                    {
                        fs.Write(chBuffer, 0, iBytesRead);
                        lBytesCounter += iBytesRead;
                        // An unknown length (-1) leaves the bar where it is.
                        if (lFileLength > 0)
                        {
                            DownloadWorker.ReportProgress((int)(lBytesCounter * 100 / lFileLength));
                        }
                    }
                }
            }
        }

        private void DownloadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                label_address.Text = e.UserState.ToString();
            }
            progressBar1.Value = Math.Min(e.ProgressPercentage, 100);
        }

        private void DownloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                label_status.Text = "Error: " + e.Error.Message;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
