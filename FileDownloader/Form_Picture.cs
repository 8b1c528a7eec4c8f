/*
 * A picture preview window that shows one image file, reports download progress in its title and
 * hides instead of closing. Callers keep one instance and call PicDisplay and UpdateProgress on
 * it.
 */
using System;
using System.Windows.Forms;

namespace FileDownloader
{
    public partial class Form_Picture : Form
    {
        public Form_Picture()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting ImageLocation makes the PictureBox load the image from that path or address,
        /// zoomed to fit.
        /// </summary>
        public void PicDisplay(string sFile)
        {

            GC.Collect();
            pictureBox1.ImageLocation = sFile;
            pictureBox1.Refresh();
            GC.Collect();
        }

        public void UpdateProgress(int iProgress, int iFile, int iNoOfFiles)
        {
            // Counts one below iNoOfFiles, so the singular "file left" is used only when
            // iNoOfFiles is 2.
            if (iNoOfFiles - 1 != 1)
            {
                // For example, iFile 1 of iNoOfFiles 3 at 40 gives "2 files left - file 1 at 40%".
                this.Text = "Picture preview - " + (iNoOfFiles - 1).ToString() + " files left - file " + iFile.ToString() + " at " + iProgress.ToString() + "%";
            }
            else
            {
                this.Text = "Picture preview - " + (iNoOfFiles - 1).ToString() + " file left - file " + iFile.ToString() + " at " + iProgress.ToString() + "%";
            }

        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Cancelling the close and hiding keeps the instance alive, so later calls can show the
        /// window again.
        /// </summary>
        private void Form_Picture_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
            
        }
    }
}
