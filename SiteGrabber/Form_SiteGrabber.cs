/*
 * Grabs a web page on a background worker, pulls image or video links out of its HTML and passes
 * each full address to subscribers of UrlUpdate. StartGrab checks the URL and the file type boxes,
 * starts the worker and a timeout timer. The worker sends status lines (code 2) and file addresses
 * (code 3) through ReportProgress, and DownloadHTML_ProgressChanged turns them into list box lines
 * or UrlUpdate calls on the UI thread. For relative links the first one is probed with CheckUrl to
 * find a working base, which is reused for the rest.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Threading;

namespace SiteGrabber
{
    public partial class Form_SiteGrabber : Form
    {
        /// <summary>
        /// Backing field for UrlUpdate; DownloadHTML_ProgressChanged invokes it with each grabbed
        /// file address.
        /// </summary>
        UrlUpdateDelegate urlUpdate;

        public event UrlUpdateDelegate UrlUpdate
        {
            add { urlUpdate += value; }
            remove { urlUpdate -= value; }
        }

        public Form_SiteGrabber()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Static fields, so their values are shared by every instance of the form.
        /// </summary>
        public class StaticVariables
        {
            /// <summary>
            /// Toggled by textBox_URL_Click so clicks alternate between selecting all text and
            /// leaving the caret; StartGrab resets it.
            /// </summary>
            public static bool bClicked = false;
            public static string sFileEndingsText = "";
        }
        /// <summary>
        /// Probes sUrl + sTopUrl and walks up one folder per failure until the server returns the
        /// requested file name. Addresses of 7 characters or fewer return "" at once. On success it
        /// returns the working base with a trailing slash, otherwise "E".
        /// </summary>
        private string CheckUrl(string sUrl, string sTopUrl, string FileType)
        {
            bool bCheckURL = true;
            bool bUrlOK = false;
            //Construct permutations of the URL
            if (sUrl.Length > 7)
            {
                while (bCheckURL)
                {
                    //Check if last char is /
                    if (sUrl.LastIndexOf("/") < sUrl.Length - 1)
                    {
                        // Ensures the base ends in "/" so joining with the file name gives one
                        // separator, also after a trim left no slash.
                        sUrl = sUrl + "/";
                    }
                    string sTestUrl = sUrl + sTopUrl;

                    //Check if URL is OK
                    //Create an HttpWebRequest using the URL:
                 
                        HttpWebRequest objRequest = (HttpWebRequest)HttpWebRequest.Create(sTestUrl);
                        objRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.0; .NET CLR 1.0.3705)";
                        objRequest.Credentials = CredentialCache.DefaultCredentials;
                        // Referer is the test address up to its last "/", its folder.
                        objRequest.Referer = sTestUrl.Remove(sTestUrl.LastIndexOf("/"));
                        
                        DownloadHTML.ReportProgress(2, "Trying URL:");
                        DownloadHTML.ReportProgress(2, sTestUrl);

                        try
                        {
                            HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse();
                            string sURLType = objResponse.ContentType.Remove(objResponse.ContentType.LastIndexOf("/"));

                                //Check for requested file
                                string sRecievedFile = objResponse.ResponseUri.AbsoluteUri;
                                sRecievedFile = sRecievedFile.Remove(0, sRecievedFile.LastIndexOf("/"));

                                string sRequestedFile = sTestUrl.Remove(0, sTestUrl.LastIndexOf("/"));

                                // A different last segment means the server answered with another
                                // resource, which is treated as a failed base.
                                if (sRecievedFile != sRequestedFile)
                                {
                                    DownloadHTML.ReportProgress(2, "Error - not requested file");
                                   
                                    //Not updating GUI
                                    objResponse.Close();

                                    if (sUrl.LastIndexOf("/") != -1)
                                    {
                                        sUrl = sUrl.Remove(sUrl.LastIndexOf("/"));
                                        sUrl = sUrl.Remove(sUrl.LastIndexOf("/"));
                                    }
                                    else
                                    {
                                        bCheckURL = false;
                                    }

                                    if (sUrl.IndexOf("//") == -1)
                                    {
                                        bCheckURL = false;
                                    }
                                }
                                else
                                {
                                    DownloadHTML.ReportProgress(2, "URL OK");
                                    //Pic OK
                                    bUrlOK = true;
                                    objResponse.Close();
                                    bCheckURL = false;
                                }
                            
                        }
                        catch (Exception ex)
                        {
                            if (ex.Message.Contains("(405) Method Not Allowed") == true)
                            {
                                DownloadHTML.ReportProgress(2, "Server error");
                            }
                            else
                            {
                                DownloadHTML.ReportProgress(2, "Server error");
                            }
                            
                            // A failed request trims the base the same way as a wrong file.
                            if (sUrl.LastIndexOf("/") != -1)
                            {
                                sUrl = sUrl.Remove(sUrl.LastIndexOf("/"));
                                sUrl = sUrl.Remove(sUrl.LastIndexOf("/"));
                            }
                            else
                            {
                                bCheckURL = false;
                            }

                            if (sUrl.IndexOf("//") == -1)
                            {
                                bCheckURL = false;
                            }
                        }
                    
                }

            }
            else
            {
                return "";

            }
            if (bUrlOK)
            {
                DownloadHTML.ReportProgress(2, "Check finished");
                return sUrl;
            }
            else
            {
                return "E";
            }
        }

        /// <summary>
        /// Enter starts a grab only while Run is enabled, that is when no grab is running.
        /// </summary>
        private void textBox_URL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && button_Run.Enabled == true)
            {
                StartGrab();
            }
        }

        /// <summary>
        /// Selecting the new last item scrolls it into view; clearing the selection right after
        /// leaves no row highlighted.
        /// </summary>
        private void ShowStatus(string status)
        {
            listBox_Status.Items.Add(status);
            listBox_Status.SelectedIndex = listBox_Status.Items.Count-1;
            listBox_Status.SelectedIndex = -1;
            listBox_Status.Refresh();
        }

        private void textBox_URL_Click(object sender, EventArgs e)
        {
            if (StaticVariables.bClicked == false)
            {
                textBox_URL.SelectAll();
                StaticVariables.bClicked = true;
            }
            else
            {
                StaticVariables.bClicked = false;
            }
        }

        /// <summary>
        /// Runs on the worker thread. Progress codes: 1 page HTML, 2 status text, 3 file URL.
        /// ProgressChanged handles only 2 and 3. The page address comes in e.Argument, read from
        /// the text box on the UI thread.
        /// </summary>
        private void DownloadHTML_DoWork(object sender, DoWorkEventArgs e)
        {
            string sFullURL = null;
            // The argument is the URL text that StartGrab passed to RunWorkerAsync.
            string sURL = (string)e.Argument;
            StringBuilder sb = new StringBuilder();
            // The body is read in 8192-byte chunks and decoded as ASCII, so every byte maps to one
            // character.
            byte[] buffer = new byte[8192];
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sURL);

            //1 send html 2 send status 3 send URL

            DownloadHTML.ReportProgress(2, "Requesting page...");
            // On a failed request or read the error is reported and parsing goes on with whatever
            // text was appended to sb, possibly none.
            try
            {
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream resStream = response.GetResponseStream();

                string tempString = null;
                int count = 0;

                do
                {
                    // fill the buffer with data
                    count = resStream.Read(buffer, 0, buffer.Length);
                    // make sure we read some data
                    if (count != 0)
                    {
                        // translate from bytes to ASCII text
                        tempString = Encoding.ASCII.GetString(buffer, 0, count);
                        // continue building the string
                        sb.Append(tempString);
                    }
                }
                while (count > 0); // any more data to read?

                resStream.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                DownloadHTML.ReportProgress(2, "Error: "+ex.Message);
            }


            //Retrive HTML and close timer
            string sPage = sb.ToString();
                 
            // The page step has ended, so the 30 s timeout timer is switched off.
            timer_DownloadTimeout.Enabled = false;

                // Code 1 carries the page text; DownloadHTML_ProgressChanged acts only on codes 2
                // and 3.
                DownloadHTML.ReportProgress(1, sPage);
                DownloadHTML.ReportProgress(2, "Page download OK");

                //Keep an URL for base construct 
                if (sURL.Length == sURL.LastIndexOf("/") + 1)
                {
                    sFullURL = sURL;
                }
                else
                {
                    sFullURL = sURL.Remove(sURL.LastIndexOf("/") + 1);
                }

                //Remove variable extension           
                int iQuery = sFullURL.IndexOf("/?");
                if (iQuery != -1)
                {
                    sFullURL = sFullURL.Remove(iQuery+1);
                }

                //Indexes and search strings
                int i = 0;
                // sPage2 keeps the original case for extracting addresses while sPage is
                // lower-cased for searching. ASCII text keeps its length when lower-cased, so an
                // index found in one fits the other.
                string sPage2 = sPage;
                sPage = sPage.ToLower();

                //Find base here! Only a base whose tag holds an http or https address is taken;
                //any other, a relative one, leaves the page's own address.
                int iBase = sPage.IndexOf("base href");
                if (iBase != -1 && sPage2.IndexOf("http", iBase) != -1 && sPage2.IndexOf("http", iBase) < sPage.IndexOf(">", iBase))
                {
                    int iStart = 0;
                    string sQuote = "";
                    // sFullURL now holds the page text from "base href" on, and is cut down to the
                    // address below.
                    sFullURL = sPage2.Remove(0, iBase);

                    iStart = sFullURL.IndexOf("http");
                    int iEq = sFullURL.IndexOf("=");
                    if (iStart - iEq > 1)
                    {
                        sQuote = sFullURL;
                        sQuote = sQuote.Remove(0, iEq + 1);
                        sQuote = sQuote.Remove(iStart - iEq - 1);
                        sFullURL = sFullURL.Remove(0, sFullURL.IndexOf(sQuote) + sQuote.Length);
                        sFullURL = sFullURL.Remove(sFullURL.IndexOf(sQuote));
                    }
                    else
                    {
                        // Without a quote the address runs from "http" up to the tag's ">".
                        sFullURL = sFullURL.Remove(0, iStart);
                        sFullURL = sFullURL.Remove(sFullURL.IndexOf(">"));
                    }
                }
                //Indexes
                bool bNoLoop = true;
                bool bError = false;
                bool bFileFound = false;

                DownloadHTML.ReportProgress(2, "Starting URL search");
                while (i != -1 && bError == false)
                {
                    // With neither search mode checked no link is searched, and the loop ends.
                    i = -1;
                    int iSlen = 0;

                    //Single search href
                    if (checkBox_href.Checked == true && checkBox_imgsrc.Checked == false)
                    {
                        i = sPage.IndexOf("href=");
                        iSlen = 5;
                    }
                    else if (checkBox_href.Checked == false && checkBox_imgsrc.Checked == true)
                    {
                        i = sPage.IndexOf("img src=");
                        iSlen = 7;
                        // In img src mode the page's base is dropped, so only links that already
                        // hold "http" can be sent.
                        sFullURL = "";
                    }

                    //Remove HTML, search for links
                    if (i > 1)
                    {
                        // A match is handled only past index 1; then both page copies are cut past
                        // the attribute, so the next search finds the next link.
                        string sFile = null;
                        sFile = sPage2.Remove(0, i + iSlen);
                        sPage = sPage.Remove(0, i + iSlen);
                        sPage2 = sPage2.Remove(0, i + iSlen);
                        // The link text is limited to the rest of its tag.
                        if (sFile.IndexOf(">") != -1)
                        {
                            sFile = sFile.Remove(sFile.IndexOf(">"));
                        }

                        if (sFile.IndexOf("\"") != -1)
                        {
                            if (sFile.IndexOf("\"") == 0)
                            {
                                sFile = sFile.Remove(0, 1);
                            }
                            // In img src mode the 7-character cut leaves the "=", so a quote at
                            // index 1 means both "=" and the quote are dropped.
                            if (sFile.IndexOf("\"") == 1)
                            {
                                sFile = sFile.Remove(0, 2);
                            }

                            if (sFile.IndexOf("\"") != -1)
                            {
                                // Cuts at the closing quote, leaving only the address.
                                sFile = sFile.Remove(sFile.IndexOf("\""));
                            }

                        }
                        else if (sFile.IndexOf("'") != -1)
                        {
                            if (sFile.IndexOf("'") == 0)
                            {
                                sFile = sFile.Remove(0, 1);
                            }
                            sFile = sFile.Remove(sFile.IndexOf("'"));
                        }

                        if (sFile.LastIndexOf(".") == -1)
                        {
                            // A link with no "." gets this placeholder extension, which matches
                            // none of the file types below.
                            sFile = ".nich";
                        }
                        string sFE = sFile.Remove(0, sFile.LastIndexOf("."));

                        // A loose test: the text after the last "." only has to contain one of the
                        // known extensions, in any case.
                        if (sFE.ToLower().IndexOf("jpg") != -1 || sFE.ToLower().IndexOf("jpeg") != -1 || sFE.ToLower().IndexOf("mpg") != -1 || sFE.ToLower().IndexOf("mpeg") != -1 || sFE.ToLower().IndexOf("avi") != -1 || sFE.ToLower().IndexOf("wmv") != -1 || sFE.ToLower().IndexOf("mov") != -1 || sFE.ToLower().IndexOf("bmp") != -1 || sFE.ToLower().IndexOf("png") != -1 || sFE.ToLower().IndexOf("gif") != -1)
                        {
                            if (sFile.Remove(1) == "\"")
                            {
                                sFile = sFile.Remove(0, 1);
                            }
                            if (sFile.Remove(1) == "'")
                            {
                                sFile = sFile.Remove(0, 1);
                            }
                            // A leading "/" is dropped because the base already ends in "/".
                            if (sFile.Remove(1) == "/")
                            {
                                sFile = sFile.Remove(0, 1);
                            }

                            // A full address is sent as it is. The base stays for the
                            // relative links after it.
                            string sBase = sFullURL;
                            if (sFile.IndexOf("http") != -1)
                            {
                                //Url present - sFullURL not needed
                                sBase = "";
                            }


                            // Here the extension is compared exactly and in lower case, so
                            // "clip.mpg?x=1" passes the loose test but gives "mpg?x=1" here and is
                            // not sent.
                            string sNewExtension = sFile.Remove(0, sFile.LastIndexOf(".") + 1);
                            if (sNewExtension == "jpg" || sNewExtension == "jpeg" || sNewExtension == "bmp" || sNewExtension == "png" || sNewExtension == "gif")
                            {
                                if (checkBox_Images.Checked == true)
                                {
                                    // "OK" marks a file whose type box is checked.
                                    sNewExtension = "OK";
                                }
                            }
                            if (sNewExtension == "mpg" || sNewExtension == "mpeg" || sNewExtension == "avi" || sNewExtension == "wmv" || sNewExtension == "mov")
                            {
                                if (checkBox_Video.Checked == true)
                                {
                                    sNewExtension = "OK";
                                }
                            }
                            if (sNewExtension == "OK")
                            {
                                //Only for first file, set url if base not found
                                DownloadHTML.ReportProgress(2, "Checking URL");
                                // Only the first accepted file that takes the base probes the
                                // server. The base it finds is reused unchecked for every later file.
                                if (bNoLoop == true && sBase == sFullURL)
                                {
                                    string sCheckedUrl = "";
                                    if (checkBox_Images.Checked)
                                    {
                                        // With both type boxes checked both probes run and the
                                        // video result is the one kept.
                                        sCheckedUrl = CheckUrl(sFullURL, sFile, "image");
                                    }
                                    if (checkBox_Video.Checked)
                                    {
                                        sCheckedUrl = CheckUrl(sFullURL, sFile, "video");
                                    }


                                    bNoLoop = false;
                                    // A failed probe ends the loop after this file; sFullURL
                                    // becomes "E", so "E" + file does not start with "http" and is
                                    // not sent.
                                    if (sCheckedUrl == "E")
                                    {
                                        bError = true;
                                        DownloadHTML.ReportProgress(2, "URL error!");
                                    }
                                    sFullURL = sCheckedUrl;
                                    string SendThis = sFullURL + sFile;
                                    // A matching file counts as found, even if its URL is not sent.
                                    bFileFound = true;
                                    // In img src mode with an absolute link, sFullURL and sBase
                                    // are both "", CheckUrl("") returns "", and the link itself is
                                    // sent.
                                    if (SendThis.IndexOf("http") == 0)
                                    {
                                        //Send URL to main form
                                        DownloadHTML.ReportProgress(2, "Sending URL to main");
                                        DownloadHTML.ReportProgress(3, SendThis);
                                    }
                                }
                                else
                                {
                                    //Again, construct URL and send to main form
                                    string SendThis = sBase + sFile;
                                    // Only addresses that start with "http" are sent, and only
                                    // those count as found on this path.
                                    if (SendThis.IndexOf("http") == 0)
                                    {
                                        bFileFound = true;
                                        //Send URL to main form
                                        DownloadHTML.ReportProgress(2, "Sending URL to main");
                                        DownloadHTML.ReportProgress(3, SendThis);
                                    }
                                }

                            }
                        }
                    }
                }
                // An error is reported before a missing file, so a failed probe never gives "No
                // requested files found".
                if (bError == false && bFileFound != false)
                {
                    //All is ok
                    DownloadHTML.ReportProgress(2, "Grab successful");
                }
                else if (bError == true)
                {
                    DownloadHTML.ReportProgress(2, "Couldn't construct URL");
                    DownloadHTML.ReportProgress(2, "Grab failed!");
                }
                else if (bFileFound == false)
                {
                    DownloadHTML.ReportProgress(2, "No requested files found");
                    DownloadHTML.ReportProgress(2, "Grab failed!");
                }
                System.Threading.Thread.Sleep(20);
                return;
            
        }

        private void StartGrab()
        {
            DownloadHTML.Dispose();
            if (textBox_URL.Text.IndexOf("http://") != -1 && (checkBox_Images.Checked || checkBox_Video.Checked))
            {
                ShowStatus("Grab started");
                StaticVariables.bClicked = false;
                button_Run.Enabled = false;
                // The designer sets the timeout to 30 s. The tick reports a timeout, and Run
                // comes back once the grab has ended.
                timer_DownloadTimeout.Enabled = true;
                DownloadHTML.Dispose();
                // The URL text goes in as the worker's argument, so DoWork gets its address from
                // e.Argument.
                DownloadHTML.RunWorkerAsync(textBox_URL.Text);
            }
            else if (textBox_URL.Text.IndexOf("http://") == -1 && (!checkBox_Images.Checked && !checkBox_Video.Checked))
            {
                ShowStatus("Enter URL and select filetype!");
            }
            else if (!checkBox_Images.Checked && !checkBox_Video.Checked)
            {
                ShowStatus("Error - select filetype!");
            }
            else
            {
                ShowStatus("Error - no URL!");
            }
        }
        private void button_Run_Click(object sender, EventArgs e)
        {
            StartGrab();
        }

        private void DownloadHTML_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 2)
            {
                ShowStatus(e.UserState.ToString());
            }
            // Code 3 passes the file address to UrlUpdate's subscribers on the UI thread.
            if (e.ProgressPercentage == 3)
            {
                urlUpdate(e.UserState.ToString());
            }
        }

        /// <summary>
        /// Runs once the worker ends, re-enabling Run and stopping the timer.
        /// </summary>
        private void DownloadHTML_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            button_Run.Enabled = true;
            timer_DownloadTimeout.Enabled = false;
        }

        private void timer_DownloadTimeout_Tick(object sender, EventArgs e)
        {
            // CancelAsync only asks the worker to stop; Run is re-enabled here only if the worker
            // has already ended, otherwise RunWorkerCompleted does it.
            if (DownloadHTML.IsBusy) DownloadHTML.CancelAsync();
            button_Run.Enabled = !DownloadHTML.IsBusy;
            timer_DownloadTimeout.Enabled = false;
            DownloadHTML.Dispose();
            ShowStatus("Error - Timeout");
        }

        /// <summary>
        /// This handler and checkBox_href_CheckedChanged keep at most one search mode checked;
        /// unchecking one does not check the other.
        /// </summary>
        private void checkBox_imgsrc_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_imgsrc.Checked == true)
            {
                checkBox_href.Checked = false;
            }
        }

        private void checkBox_href_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_href.Checked == true)
            {
                checkBox_imgsrc.Checked = false;
            }
        }

    }
}
