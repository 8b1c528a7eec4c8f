/*
 * Drives a Windows Forms batch downloader that turns a pair of example URLs into a numbered series
 * of files and fetches them one at a time. Queue lines of the form URL1/?URL2/?N live in the
 * static sFileContents string and are mirrored to files.txt. ProcessURL finds where the two URLs
 * differ to get the number range, the text around the number and a local folder. ManageDownloads
 * and DownloadFiles pick the next file and start the DownloadFile background worker. The worker's
 * progress reports update the status list, progress bar and preview, and its completion calls
 * ManageDownloads(1) to go on with the next file or series. All state sits in the nested
 * StaticVariables class, so ProcessURL(1) must have run before DownloadFiles builds a file name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics; // needed for process execution

namespace FileDownloader
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The grabber window opened last from Tools &gt; Grabber; each new one is subscribed to
        /// _SiteGrabber_SendURLs.
        /// </summary>
        private SiteGrabber.Form_SiteGrabber _SiteGrabber;
        /// <summary>
        /// Content length of the file being downloaded, or 1 when the server sends none.
        /// </summary>
        private long lFileLength;
        /// <summary>
        /// Output stream for the current file; the worker's error path also tries to flush and
        /// close it.
        /// </summary>
        private FileStream fs;
        /// <summary>
        /// Bytes written so far for the current file; the worker resets it to 0 and sends it with
        /// each type 2 progress report.
        /// </summary>
        private long BytesCounter;
        private StreamWriter SW;
        private StreamReader SR;
        /// <summary>
        /// One preview window lives as long as the form; View &gt; Picture preview shows it, and
        /// progress reports feed it percentages and finished pictures.
        /// </summary>
        public Form_Picture picDisplay = new Form_Picture();

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds all state shared by the form's methods and the background worker as static fields.
        /// Every method reads and writes them directly, so the order of calls decides what they
        /// hold.
        /// </summary>
        public class StaticVariables
        {
            /// <summary>
            /// Both are copied onto each HttpWebRequest in DownloadFile_DoWork, as Timeout and
            /// ReadWriteTimeout.
            /// </summary>
            public static int iDownloadRequestTimeout = 30000; // server timeout, msec
            public static int iDownloadRecieveTimeout = 60000; // no data stream timeout, msec

            /// <summary>
            /// Zero-based position in the current series of the next file to start. DownloadFiles
            /// advances it as soon as a download starts, so while a file is downloading it is one
            /// past that file.
            /// </summary>
            public static int iCurrentLoop=0;
            /// <summary>
            /// Width to which DownloadFiles left-pads the file number with zeros; 2 turns 7 into
            /// 07, and 0 or 1 adds no padding.
            /// </summary>
            public static int iNumberChars;
            /// <summary>
            /// Last number minus first number of the current series, so 05 to 12 gives 7 and a
            /// single file gives 0; the series holds iNoOfFiles + 1 files.
            /// </summary>
            public static int iNoOfFiles = 0;
            /// <summary>
            /// First number of the series; -1 marks a single file whose URL is used unchanged.
            /// </summary>
            public static int iFirstFileNumber;
            /// <summary>
            /// Files still to download over the whole queue, shown in label_queue_size. ProcessURL
            /// adds or subtracts whole series, and each finished or failed download takes one off.
            /// </summary>
            public static int iQueueLength = 0;
            /// <summary>
            /// Content length of the current file, used as the divisor for the progress percentage
            /// and added, in Kb, to the totals.
            /// </summary>
            public static int iFileDataLength = 0;

            /// <summary>
            /// The pair of URLs ProcessURL works on; callers set both before each call.
            /// </summary>
            public static string sURL1;
            public static string sURL2;
            public static string sCurrentFile = "nekaj";
            public static string sCurrentFilename;
            /// <summary>
            /// Appended to the zero-padded number to name each saved file, such as .jpg.
            /// </summary>
            public static string sFileEnding = "nekaj";
            public static string sFileName = "nekaj";
            /// <summary>
            /// Subfolder of the local folder that receives the series, built from the URL by
            /// ProcessURL(1).
            /// </summary>
            public static string sFolderName = "nekaj";
            /// <summary>
            /// Text before and after the number in each file URL of the current series; for a
            /// single file sURLStart is the whole URL and sURLEnd is empty.
            /// </summary>
            public static string sURLStart;
            public static string sURLEnd;
            /// <summary>
            /// Snapshot of URL1 that textBox_url_TextChanged compares with the new text to find the
            /// one character that changed.
            /// </summary>
            public static string sOldURL1 = "";
            /// <summary>
            /// The queue in memory, one line per series as URL1/?URL2/?N followed by CRLF, where N
            /// counts files of that series already fetched. A lone CRLF stands for an empty queue.
            /// ManageDownloads takes the series to download from the first line.
            /// </summary>
            public static string sFileContents;
            /// <summary>
            /// Local path of the file being downloaded; it is shown in the preview when it is a
            /// picture and has finished.
            /// </summary>
            public static string sDisplayImage;
            public static string sDefaultDir;
            /// <summary>
            /// Read by DownloadFile_DoWork when eUseProxy is UseProxy; a non-empty user name adds
            /// network credentials built from the user, password and domain.
            /// </summary>
            public static string sProxyURI = "";
            public static string sProxyUser = "";
            public static string sProxyPassword="";
            public static string sProxyDomain="";
            public static UseProxy1 eUseProxy = UseProxy1.UseDefaultProxy;
            /// <summary>
            /// Last URL received from the grabber, appended to the queue by ManageDownloads(4).
            /// </summary>
            public static string sGrabbedURL = "";
            public static string sOutFileName = "";
            /// <summary>
            /// Sent as Referer while bUseReferral is set; otherwise the request uses the file's own
            /// directory.
            /// </summary>
            public static string sReferralURL;

            /// <summary>
            /// Byte counts for the 500 ms speed timer: iTransferedTotal is the current file's byte
            /// count, iLastTransferedTotal its value at the previous tick, and iSpeed the smoothed
            /// rate.
            /// </summary>
            public static long iLastTransferedTotal;
            public static long iTransferedTotal;
            public static long iSpeed;
            /// <summary>
            /// Running totals, in files and Kb, loaded from and saved to the application settings.
            /// </summary>
            public static long iTotalDownloadedFiles;
            public static long iTotalDownloadedData;

            public static bool bPause = false;
            /// <summary>
            /// Form1_Load reads files.txt only when it exists and has not been read yet.
            /// </summary>
            public static bool bFileRead = false;
            public static bool bFileExists = false;
            /// <summary>
            /// When set, DownloadFiles calls ProcessURL(1) to work out the series again;
            /// ProcessURL(1) clears it.
            /// </summary>
            public static bool bRunOnce = true;
            /// <summary>
            /// Set by Stop and cleared by Start. It is checked only when a file finishes, so the
            /// file in progress still completes.
            /// </summary>
            public static bool bStop = false;
            /// <summary>
            /// Set by Clear list, so that the completion of a download already running does not
            /// continue the old series.
            /// </summary>
            public static bool bClearAll = false;
            public static bool bDuplicateURL = true;
            /// <summary>
            /// Set by ProcessURL(1) for jpg, jpeg, gif and png, so each finished file is sent to
            /// the preview.
            /// </summary>
            public static bool bFileIsPicture = false;
            public static bool bUseReferral = false;
            /// <summary>
            /// Tells textBox_url_TextChanged to skip the mirroring once, when the Clear button
            /// empties the boxes.
            /// </summary>
            public static bool bTextCleared = false;
            /// <summary>
            /// True from the moment DownloadFiles starts a file until the series ends or the list
            /// is cleared; saveQueueFile(0) writes a resume counter only while it is set.
            /// </summary>
            public static bool bDownloaderRunning = false;
            /// <summary>
            /// Keeps the background worker from being started twice; set when a file starts and
            /// cleared in RunWorkerCompleted.
            /// </summary>
            public static bool bWorkerBusy = false;
            /// <summary>
            /// Set by the worker when a request fails or the server returns a different file;
            /// RunWorkerCompleted reads and clears it.
            /// </summary>
            public static bool bServerError = false;
         }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components, among them timer1.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }      

        /// <summary>
        /// Windows Forms, and its folder browser dialog in particular, needs a single-threaded
        /// apartment on the UI thread.
        /// </summary>
        [STAThreadAttribute()]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }

        // Everything regarding files that need to be downloaded
        private void ManageDownloads(int iSource)
        {
            // iSource picks the job: 0 starts the first queue line, 1 continues after a finished
            // download, 2 appends the URL boxes, 3 loads the whole queue at startup and 4 appends
            // a grabbed URL. Any other value does nothing.
            int iFirst, iSecond, iThird, iFourth;

            string sFrom, sTo;
            string sCheck;

            if (iSource == 0) // Start downloads from queue
            {
                // An empty or missing queue reports No files to download!. A queue whose first
                // character is not h, such as the lone CRLF placeholder, starts nothing and
                // reports nothing.
                if (StaticVariables.sFileContents != "" && StaticVariables.sFileContents!=null)
                {
                    sCheck = StaticVariables.sFileContents.Remove(1);
                    if (sCheck == "h")
                    {
                        iFirst = StaticVariables.sFileContents.IndexOf("/?");
                        StaticVariables.sURL1 = StaticVariables.sFileContents.Remove(iFirst);

                        iSecond = StaticVariables.sFileContents.IndexOf("/?", iFirst + 5);
                        StaticVariables.sURL2 = StaticVariables.sFileContents.Remove(iSecond);
                        StaticVariables.sURL2 = StaticVariables.sURL2.Remove(0, iFirst+2);

                        iThird = StaticVariables.sFileContents.IndexOf("\r\n",iSecond+2);
                        sCheck = StaticVariables.sFileContents.Remove(iThird);
                        sCheck = sCheck.Remove(0, iSecond+2);

                        // The counter is read as a 16-bit number; a negative one is treated as 0.
                        StaticVariables.iCurrentLoop = Convert.ToInt16(sCheck);

                        if (StaticVariables.iCurrentLoop < 0)
                        {
                            StaticVariables.iCurrentLoop = 0;
                        }

                        // bRunOnce and DownloadFiles(0) make ProcessURL(1) work out the series
                        // from sURL1 and sURL2 before the first file name is built.
                        StaticVariables.bRunOnce = true;
                        DownloadFiles(0);
                    }
                }
                else
                {
                    // Adding a line, selecting it and clearing the selection scrolls the status
                    // list to its newest entry without leaving it highlighted; every status
                    // message in this form follows this pattern.
                    listBox_Status.Items.Add("No files to download!");
                    listBox_Status.SelectedIndex = listBox_Status.Items.Count - 1;
                    listBox_Status.SelectedIndex = -1;
                    listBox_Status.Refresh();
                }
            }
            else if (iSource == 1) // Clean download, check if anything else left, next queue file
            {
                // A clear that happened while a file was downloading is cancelled once the queue
                // has entries again. The series state went with the clear, so the new queue is
                // started from its first line, as Start does, unless Stop was pressed.
                if (StaticVariables.bClearAll && StaticVariables.sFileContents.Length > 2)
                {
                    StaticVariables.bClearAll = false;
                    if (!StaticVariables.bStop)
                    {
                        ManageDownloads(0);
                    }
                    return;
                }

                if (!StaticVariables.bClearAll)
                {
                    // The series is finished once the loop position has passed iNoOfFiles, which
                    // is last minus first. The first queue line is then dropped and the next one
                    // is started, unless Stop was pressed.
                    if (StaticVariables.iNoOfFiles < StaticVariables.iCurrentLoop)
                    {
                        // Takes the finished series out of the URL list by its URL1, the text
                        // before the first /?.
                        iFirst = StaticVariables.sFileContents.IndexOf("/?");

                        sCheck = StaticVariables.sFileContents.Remove(iFirst);
                        listBox_URLList.Items.Remove(sCheck);

                        iFirst = StaticVariables.sFileContents.IndexOf("\r\n");
                        iFirst += 2;

                        // Cuts the first line, including its CRLF, and persists the shortened
                        // queue immediately. The loop position no longer belongs to the first line.
                        StaticVariables.sFileContents = StaticVariables.sFileContents.Remove(0, iFirst);
                        saveQueueFile(1);
                        StaticVariables.bDownloaderRunning = false;

                        // Remove(1) reads the first character; a next line that does not start
                        // with h is left unstarted.
                        if ((StaticVariables.sFileContents.Length > 0)&&(StaticVariables.sFileContents.Remove(1) == "h")&&(!StaticVariables.bStop))
                        {
                            // Same parsing as source 0. The next line's counter becomes
                            // iCurrentLoop, so a series that was stopped earlier starts where it
                            // stopped.
                            iFirst = StaticVariables.sFileContents.IndexOf("/?");
                            StaticVariables.sURL1 = StaticVariables.sFileContents.Remove(iFirst);

                            iSecond = StaticVariables.sFileContents.IndexOf("/?", iFirst + 5);
                            StaticVariables.sURL2 = StaticVariables.sFileContents.Remove(iSecond);
                            StaticVariables.sURL2 = StaticVariables.sURL2.Remove(0, iFirst + 2);

                            iThird = StaticVariables.sFileContents.IndexOf("\r\n", iSecond + 2);
                            sCheck = StaticVariables.sFileContents.Remove(iThird);
                            sCheck = sCheck.Remove(0, iSecond + 2);


                            StaticVariables.iCurrentLoop = Convert.ToInt16(sCheck);

                            if (StaticVariables.iCurrentLoop < 0)
                            {
                                StaticVariables.iCurrentLoop = 0;
                            }

                            StaticVariables.bRunOnce = true;

                            DownloadFiles(0);
                            iThird = 0;
                        }
                    }
                    else
                    {
                        // The series has more files, so the next one starts right away.
                        if (!StaticVariables.bStop)
                        {
                            DownloadFiles(1);
                        }
                        else if (StaticVariables.bStop)
                        {
                            // On Stop, the first line's counter is replaced by iCurrentLoop in
                            // memory only, and nothing is written to files.txt here. A line ending
                            // /?0 with iCurrentLoop 4 becomes one ending /?4.
                            iFirst = StaticVariables.sFileContents.IndexOf("/?");

                            iSecond = StaticVariables.sFileContents.IndexOf("/?", iFirst + 2);
                            iThird = StaticVariables.sFileContents.IndexOf("\r\n", iSecond + 3);
                            sCheck = StaticVariables.iCurrentLoop.ToString();

                            StaticVariables.sFileContents = StaticVariables.sFileContents.Remove(iSecond) + "/?" + sCheck + StaticVariables.sFileContents.Remove(0, iThird);
                        }
                    }
                }
                else
                {
                    // A clear with nothing queued since then: the flag is dropped, and the chain
                    // of downloads ends here.
                    StaticVariables.bClearAll = false;
                    return;
                }
            }
            else if (iSource == 2) // Add URL to list
            {
                // Both boxes must be filled; the null checks come after the comparisons with empty
                // text.
                if (textBox_url.Text != "" && textBox_url2.Text != "" && textBox_url.Text!=null && textBox_url2.Text!=null)
                {
                    // The CRLF placeholder of a new queue file is dropped. Otherwise the first
                    // line would start with CRLF, and ManageDownloads(0) would not see the leading
                    // h.
                    if (StaticVariables.sFileContents == "\r\n")
                    {
                        StaticVariables.sFileContents = "";
                    }
                    
                    // A new line starts with 0 files fetched. The pair goes to history.txt and the
                    // whole queue to files.txt straight away.
                    sCheck = "0";

                    StaticVariables.sFileContents = StaticVariables.sFileContents + textBox_url.Text + "/?" + textBox_url2.Text + "/?" + sCheck + "\r\n";
                    saveHistory(textBox_url.Text, textBox_url2.Text);
                    saveQueueFile(1);

                    sCheck = textBox_url.Text;
                    iFirst = sCheck.LastIndexOf(".");
                    sCheck = sCheck.Remove(iFirst);

                    listBox_Status.Items.Add("Added " + sCheck);
                    listBox_Status.SelectedIndex = listBox_Status.Items.Count - 1;
                    listBox_Status.SelectedIndex = -1;
                    listBox_Status.Refresh();
                }
                else
                {
                    listBox_Status.Items.Add("No URL's to add!");
                    listBox_Status.SelectedIndex = listBox_Status.Items.Count - 1;
                    listBox_Status.SelectedIndex = -1;
                    listBox_Status.Refresh();
                }
            }
            else if (iSource == 3) // Start processing all urls at startup
            {

                // Lists every queue line in the URL list and totals the queue size; a queue of ten
                // characters or fewer is taken as empty.
                if ((StaticVariables.sFileContents != null) && (StaticVariables.sFileContents != "\r\n") && (StaticVariables.sFileContents != "") && (StaticVariables.sFileContents.Length > 10))
                {
                    iSecond = 0;

                    // iSecond walks from line break to line break, and the walk ends at the last
                    // CRLF, the end of the final line.
                    iThird = StaticVariables.sFileContents.LastIndexOf("\r\n");

                    while (iSecond < iThird)
                    {
                        if (StaticVariables.sFileContents.Remove(0, iSecond).IndexOf("/?") != -1)
                        {

                            // For each line, iFirst and iFourth are its two /? separators. sFrom,
                            // the URL1, runs from the line start to iFirst; sTo, the URL2, lies
                            // between the separators; and sCheck, the counter, runs from iFourth
                            // to the line's CRLF.
                            iFirst = StaticVariables.sFileContents.IndexOf("/?",iSecond+2);
                            iFourth = StaticVariables.sFileContents.IndexOf("/?",iFirst+2);

                            sFrom = StaticVariables.sFileContents.Remove(iFirst);
                            sFrom = sFrom.Remove(0, iSecond);
                            // Every line but the first begins with the previous line's CRLF, which
                            // is stripped here.
                            if (String.Compare(sFrom.Remove(2), "\r\n") == 0)
                            {
                                sFrom = sFrom.Remove(0, 2);
                            }

                            sTo = StaticVariables.sFileContents.Remove(iFourth);
                            sTo = sTo.Remove(0, iFirst + 2);

                            sCheck = StaticVariables.sFileContents.Remove(0, iFourth + 2);
                            sCheck = sCheck.Remove(sCheck.IndexOf("\r\n"));

                            listBox_URLList.Items.Add(sFrom);


                            StaticVariables.sURL1 = sFrom;
                            StaticVariables.sURL2 = sTo;


                            // Adds the whole series to iQueueLength.
                            ProcessURL(0);

                            // Files already fetched in a resumed series are taken off the count
                            // ProcessURL(0) just added, as deleting the line adds them back.
                            if (Convert.ToInt32(sCheck) != 0)
                            {
                                StaticVariables.iQueueLength = StaticVariables.iQueueLength - Convert.ToInt32(sCheck);
                            }

                            // Jumps to the CRLF that ends this line; the next pass starts there.
                            iSecond = StaticVariables.sFileContents.IndexOf("\r\n", iSecond + 4);
                        }
                    }
                }
                label_queue_size.Text = StaticVariables.iQueueLength.ToString();
            }
            else if (iSource == 4) // Add Grabbed URL to list
            {
                // The empty-queue placeholder is dropped as in source 2.
                if (StaticVariables.sFileContents == "\r\n")
                {
                    StaticVariables.sFileContents = "";
                }

                // Grabbed URLs are queued as single files: URL1 and URL2 are the same and the
                // counter is 0.
                StaticVariables.sFileContents = StaticVariables.sFileContents + StaticVariables.sGrabbedURL + "/?" + StaticVariables.sGrabbedURL + "/?0\r\n";
                saveHistory(StaticVariables.sGrabbedURL, StaticVariables.sGrabbedURL);
                saveQueueFile(1);

                sCheck = StaticVariables.sGrabbedURL;
                iFirst = sCheck.LastIndexOf(".");
                sCheck = sCheck.Remove(iFirst);

                listBox_Status.Items.Add("Added " + sCheck);
                listBox_Status.SelectedIndex = listBox_Status.Items.Count - 1;
                listBox_Status.SelectedIndex = -1;
                listBox_Status.Refresh();

            }
        }
            #region StuffNeededAtStartupAndAtClose

        private void Form1_Close(object sender, EventArgs e)
        {
            // Both totals go into the user settings, which Form1_Load reads back in the next
            // session.
            Properties.Settings.Default["DownloadedData"] = StaticVariables.iTotalDownloadedData;
            Properties.Settings.Default["DownloadedFiles"] = StaticVariables.iTotalDownloadedFiles;
            Properties.Settings.Default.Save();
            // Source 0 rewrites the first entry's counter from iCurrentLoop before saving, while
            // its series is downloading, so the next session resumes there.
            saveQueueFile(0);

        }

        private void Form1_Load(object sender, EventArgs e)
        {
            StreamReader SR;
            string sFile = "files.txt";
            int i;

            // The local folder box starts with the folder saved in the settings.
            textBox_local_folder.Text = Properties.Settings.Default.DefaultDir;
            StaticVariables.iTotalDownloadedData = Properties.Settings.Default.DownloadedData;
            StaticVariables.iTotalDownloadedFiles = Properties.Settings.Default.DownloadedFiles;

            // A missing files.txt is created empty, and the queue starts as the CRLF placeholder.
            if (File.Exists(sFile))
            {
                StaticVariables.bFileExists = true;
            }
            else
            {
                StaticVariables.sFileContents = "\r\n";

                sFile = "files.txt";
                StreamWriter SW = File.CreateText(sFile);
                SW.Close();
            }

            if ((!StaticVariables.bFileRead) && (StaticVariables.bFileExists))
            {

                SR = File.OpenText(sFile);

                // Read queue file
                while ((i = SR.Read()) != -1)
                {
                    StaticVariables.sFileContents = StaticVariables.sFileContents + Convert.ToChar(i);
                }

                if (StaticVariables.sFileContents != null)
                {
                    // saveQueueFile writes the queue with WriteLine, which adds one CRLF after the
                    // last line's own. Cutting at the last CRLF drops that extra one, so a file
                    // holding a/?b/?0 CRLF CRLF gives the queue a/?b/?0 CRLF.
                    i = StaticVariables.sFileContents.LastIndexOf("\r\n");
                    StaticVariables.sFileContents = StaticVariables.sFileContents.Remove(i);
                }

                SR.Close();
                StaticVariables.bFileRead = true;
            }

            // ManageDownloads(3) rebuilds iQueueLength from the queue, so the count starts from 0.
            StaticVariables.iQueueLength = 0;

            ManageDownloads(3);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms (timer1.Interval). The bytes added since the last tick, divided by
            // the interval, give bytes per millisecond, which is roughly Kb/s. That figure is
            // averaged with the previous speed to smooth it. For example, an old speed of 100 and
            // 60000 new bytes give 120, and (100 + 120) / 2 = 110.
            StaticVariables.iSpeed = StaticVariables.iSpeed + (StaticVariables.iTransferedTotal - StaticVariables.iLastTransferedTotal) / timer1.Interval;
            StaticVariables.iSpeed = StaticVariables.iSpeed / 2;
            // Remembers the byte count for the next tick.
            StaticVariables.iLastTransferedTotal = StaticVariables.iTransferedTotal;
        }
#endregion

        #region URLHandling
        private void ProcessURL(int iType)
        {

            // iType chooses the effect: 1 stores the series layout in StaticVariables for
            // DownloadFiles, 0 adds the series' file count to iQueueLength and 2 subtracts it.
            // Equal URLs mean one file. Otherwise the numbers where the two URLs differ give the
            // first and last file.
            int iFirst;
            int iSecond;
            int iDiff = 0;
            int iString1 = 0;
            int iFileType;

            string sURL1;
            string sURL2;
            string sFile;
            string sURLStart;
            string sEnd;
            string x, y;


            sURL1 = StaticVariables.sURL1;
            sURL2 = StaticVariables.sURL2;

            // The extension after the last dot selects the type: 0 for pictures, 1 for videos, 2
            // for anything else. Types 0 and 1 later add a Pictures or Videos parent folder.
            iFirst = sURL1.LastIndexOf("."); // Handling the filename

            x = sURL1.Remove(0, iFirst + 1);
            x = x.ToLower();
            if ((String.Compare(x, "jpg") == 0) || (String.Compare(x, "jpeg") == 0) || (String.Compare(x, "gif") == 0) || (String.Compare(x, "png") == 0))
            {
                iFileType = 0;
            }
            else if ((String.Compare(x, "wmv") == 0) || (String.Compare(x, "avi") == 0) || (String.Compare(x, "mpg") == 0) || (String.Compare(x, "mov") == 0) || (String.Compare(x, "mpeg") == 0))
            {
                iFileType = 1;
            }
            else
            {
                iFileType = 2;
            }



            if (sURL1 == sURL2)
            {

                if (iType == 1)
                {
                    // A single file: iFirstFileNumber -1 makes DownloadFiles use sURLStart as the
                    // URL, and iNoOfFiles 0 gives one pass.
                    StaticVariables.sFileEnding = sURL1.Remove(0, iFirst);
                    StaticVariables.iFirstFileNumber = -1;
                    StaticVariables.sURLStart = sURL1;
                    StaticVariables.sURLEnd = "";
                    StaticVariables.iNumberChars = 0;
                    StaticVariables.iNoOfFiles = 0;
                }
                else if (iType == 0)
                {
                    // Counting a single file adds or removes exactly one.
                    StaticVariables.iQueueLength++;
                }
                else if (iType == 2)
                {
                    StaticVariables.iQueueLength--;
                }

            }
            else
            {
                iFirst = 2;
                
                // Calc how many identical characters there are at beggining of URLs
                while (iFirst < sURL1.Length)
                {
                    if (sURL1[iFirst] != sURL2[iFirst])
                    {
                        iString1 = iFirst + 1;
                        iFirst = sURL1.Length;
                    }
                    iFirst++;
                }

                // if those characters haven't gone to far (hours, minutes)...


                int iStyle = sURL1.LastIndexOf("/") + 1;

                // iStyle is where URL1's file name starts. A first difference before that means
                // the number sits in a directory (style 1); otherwise it is in the file name
                // (style 0). In the example the name starts at 11 and iString1 is 15, so the style
                // is 0.
                if (iStyle > iString1)
                {
                    iStyle = 1;
                }
                else
                {
                    iStyle = 0;
                }

                if (sURL1[sURL1.LastIndexOf(".") + 1] == 'r')
                {
                    iStyle = 2;
                    iFirst = sURL1.LastIndexOf(".");
                    iFirst++;
                    iFirst++;

                    y = sURL1.Remove(0, iFirst);
                    x = sURL2.Remove(0, iFirst);
                    sFile = sURL1.Remove(iFirst);

                    if (iType == 1)
                    {
                        // The ending is the part of the extension before the number, so the
                        // parts are saved as 05.r to 12.r.
                        StaticVariables.sFileEnding = sFile.Remove(0, sFile.LastIndexOf("."));
                        StaticVariables.iFirstFileNumber = Convert.ToInt32(y);
                        StaticVariables.sURLStart = sFile;
                        StaticVariables.sURLEnd = "";
                        StaticVariables.iNumberChars = x.Length;

                        iFirst = Convert.ToInt32(x) - Convert.ToInt32(y);
                        StaticVariables.iNoOfFiles = iFirst;
                    }
                    else if (iType == 0)
                    {
                        iFirst = Convert.ToInt32(x) - Convert.ToInt32(y);
                        StaticVariables.iQueueLength = StaticVariables.iQueueLength + iFirst + 1;
                    }
                    else if (iType == 2)
                    {
                        iFirst = Convert.ToInt32(x) - Convert.ToInt32(y);
                        StaticVariables.iQueueLength = StaticVariables.iQueueLength - iFirst - 1;
                    }

                }


                if (iStyle == 1)
                {

                    // The file name without its extension decides between the two
                    // directory-numbered layouts. A name of 0 selects the first branch; any
                    // other name, a word too, the general one.
                    string sSpecial = sURL1.Remove(0, sURL1.LastIndexOf("/") + 1);
                    sSpecial = sSpecial.Remove(sSpecial.IndexOf("."));
                    short iSpecial;

                    if (Int16.TryParse(sSpecial, out iSpecial) && iSpecial == 0)
                    {

                        // Special layout: URL1 is split at its last /3202, and that part, with
                        // everything after it, becomes sURLEnd. The directory segment before it
                        // holds the number, and both numbers are cut at the first / of URL2's
                        // remainder.
                        iFirst = sURL1.LastIndexOf(".");
                        StaticVariables.sFileEnding = sURL1.Remove(0, iFirst);
                        iFirst = sURL1.LastIndexOf("/3202");
                        sEnd = sURL1.Remove(0, iFirst);
                        sFile = sURL1.Remove(iFirst);

                        y = sFile;
                        iFirst = sFile.LastIndexOf("/");
                        x = sURL2.Remove(0, iFirst + 1);
                        y = sURL1.Remove(0, iFirst + 1);
                        iDiff = x.IndexOf("/");
                        x = x.Remove(iDiff);
                        y = y.Remove(iDiff);
                        iFirst = sFile.LastIndexOf("/");
                        sFile = sFile.Remove(iFirst + 1);

                        if (iType == 1)
                        {
                            StaticVariables.iFirstFileNumber = Convert.ToInt32(y);
                            StaticVariables.sURLStart = sFile;
                            StaticVariables.sURLEnd = sEnd;
                            StaticVariables.iNumberChars = x.Length;

                            iFirst = Convert.ToInt32(x) - Convert.ToInt32(y);
                            StaticVariables.iNoOfFiles = iFirst;
                        }
                        else if (iType == 0)
                        {
                            iFirst = Convert.ToInt32(x) - Convert.ToInt32(y);
                            StaticVariables.iQueueLength = StaticVariables.iQueueLength + iFirst + 1;
                        }
                        else if (iType == 2)
                        {
                            iFirst = Convert.ToInt32(x) - Convert.ToInt32(y);
                            StaticVariables.iQueueLength = StaticVariables.iQueueLength - iFirst - 1;
                        }

                    }
                    else
                    {
                        iFirst = sURL1.LastIndexOf(".");
                        StaticVariables.sFileEnding = sURL1.Remove(0, iFirst);
                        iFirst = sURL1.LastIndexOf("/");
                        sEnd = sURL1.Remove(0, iFirst);
                        sFile = sURL1.Remove(iFirst);

                        y = sFile;
                        iFirst = sFile.LastIndexOf("/");
                        x = sURL2.Remove(0, iFirst + 1);
                        y = sURL1.Remove(0, iFirst + 1);
                        iFirst = x.LastIndexOf("/");
                        x = x.Remove(iFirst);
                        y = y.Remove(iFirst);
                        iFirst = sFile.LastIndexOf("/");
                        sFile = sFile.Remove(iFirst + 1);

                        if (iType == 1)
                        {
                            StaticVariables.iFirstFileNumber = Convert.ToInt32(y);
                            StaticVariables.sURLStart = sFile;
                            StaticVariables.sURLEnd = sEnd;
                            StaticVariables.iNumberChars = x.Length;

                            iFirst = Convert.ToInt32(x) - Convert.ToInt32(y);
                            StaticVariables.iNoOfFiles = iFirst;
                        }
                        else if (iType == 0)
                        {
                            iFirst = Convert.ToInt32(x) - Convert.ToInt32(y);
                            StaticVariables.iQueueLength = StaticVariables.iQueueLength + iFirst + 1;
                        }
                        else if (iType == 2)
                        {
                            iFirst = Convert.ToInt32(x) - Convert.ToInt32(y);
                            StaticVariables.iQueueLength = StaticVariables.iQueueLength - iFirst - 1;
                        }

                    }
                }
                else if (iStyle == 0)
                {


                    // find, where numbers end
                    int iString2 = 0;
                    int iString1a = iString1;
                    iFirst = iString1;
                    // iString2 becomes the index of the first non-digit in URL2 from the first
                    // difference on; in the img05 to img12 example that is 16, the dot.
                    while (iFirst < sURL2.Length)
                    {
                        if (!Char.IsNumber(sURL2[iFirst - 1]))
                        {
                            iString2 = iFirst - 1;
                            iFirst = sURL2.Length;
                        }
                        iFirst++;
                    }

                    // Extract filename endings
                    iDiff = 0;
                    iFirst = iString1;
                    iSecond = 0;

                    // If the first difference is not on a digit of URL1, iString1 steps back until
                    // it points at one.
                    while (iSecond == 0)
                    {
                        if (Char.IsNumber(sURL1[iString1 - 1]))
                        {
                            iSecond = 1;
                        }
                        else
                        {
                            iString1--;
                        }
                    }
                    // Walks left from just before that digit over zeros, so iDiff - 1 ends as the
                    // index where the number, leading zeros included, begins. For img05 against
                    // img12 that is 14, the 0; for img005 against img012 it is also 14, because
                    // the shared 0 is skipped.
                    iFirst = iString1 - 1;
                    while (iFirst > 0)
                    {
                        if (sURL1[iFirst - 1] != '0')
                        {
                            iDiff = iFirst + 1;
                            iFirst = 0;
                        }
                        iFirst--;
                    }
                    // iString1a grows by one when the number's first character already differs; it
                    // marks the end of URL1's number in the shorter-URL case.
                    if (sURL1[iDiff - 1] != sURL2[iDiff - 1])
                    {
                        iString1a++;
                    }

                    sURLStart = "";
                    x = "";
                    y = "";
                    sFile = "";

                    int iNoChars;

                    // Measure URLs
                    if (sURL1.Length < sURL2.Length)
                    {
                        // URL1 is shorter, so its number has fewer digits and is not zero-padded.
                        // iDiff moves left over digits both URLs share, and iNoChars 1 turns
                        // padding off. For img9.jpg to img12.jpg, x is 9 and sFile 12; for img19
                        // to img105, the shared 1 joins the number, giving 19 to 105.
                        iSecond = 0;

                        while (iSecond == 0)
                        {
                            if (Char.IsNumber(sURL1[iDiff - 2]))
                            {
                                if (sURL1[iDiff - 2] == sURL2[iDiff - 2])
                                {
                                    iDiff--;
                                }
                                else
                                {
                                    iSecond = 1;
                                }
                            }
                            else
                            {
                                iSecond = 1;
                            }
                        }

                        // Find where the other URL changes
                        if (sURL1[iDiff - 1] != sURL2[iDiff - 1])
                        {
                            iFirst = iDiff;
                            while (iFirst < iString2)
                            {
                                if (Char.IsNumber(sURL1[iFirst]))
                                {
                                    iString1a++;
                                }
                                else
                                {
                                    iFirst = iString2;
                                }
                                iFirst++;
                            }
                        }



                        sURLStart = sURL1.Remove(iDiff - 1);
                        y = sURL2.Remove(0, iString2);
                        x = sURL1.Remove(iString1a - 1);
                        x = x.Remove(0, iDiff - 1);
                        sFile = sURL2.Remove(iString2);
                        sFile = sFile.Remove(0, iDiff - 1);

                        iNoChars = 1;
                    }
                    else
                    {
                        sURLStart = sURL1.Remove(iDiff - 1);
                        y = sURL2.Remove(0, iString2);
                        x = sURL1.Remove(iString2);
                        x = x.Remove(0, iDiff - 1);
                        sFile = sURL2.Remove(iString2);
                        sFile = sFile.Remove(0, iDiff - 1);
                        
                        iNoChars = sFile.Length;
                    }

                    // If all numbers file1 to file9 (single digit)
                    if (x == "")
                    {
                        x = "0";
                    }

                    // Calculate iNoOfFiles for loop
                    if (iType == 1)
                    {
                        // Here sFile holds the last number, x the first, and y, the text after the
                        // number, becomes sURLEnd.
                        iFirst = sURL1.LastIndexOf(".");
                        StaticVariables.sFileEnding = sURL1.Remove(0, iFirst);
                        StaticVariables.iFirstFileNumber = Convert.ToInt32(x);
                        StaticVariables.sURLStart = sURLStart;
                        StaticVariables.sURLEnd = y;
                        StaticVariables.iNumberChars = iNoChars;

                        iFirst = Convert.ToInt32(sFile) - Convert.ToInt32(x);
                        StaticVariables.iNoOfFiles = iFirst;
                    }
                    else if (iType == 0)
                    {
                        iFirst = Convert.ToInt32(sFile) - Convert.ToInt32(x);
                        StaticVariables.iQueueLength = StaticVariables.iQueueLength + iFirst + 1;
                    }
                    else if (iType == 2)
                    {
                        iFirst = Convert.ToInt32(sFile) - Convert.ToInt32(x);
                        StaticVariables.iQueueLength = StaticVariables.iQueueLength - iFirst - 1;
                    }

                }
            }

            if (iType == 1)
            {
                //Create dir name from URL
                StaticVariables.sFolderName = StaticVariables.sURLStart + StaticVariables.sURLEnd;
                iFirst = StaticVariables.sFolderName.LastIndexOf("/");
                StaticVariables.sFolderName = StaticVariables.sFolderName.Remove(iFirst);
                StaticVariables.sFolderName = StaticVariables.sFolderName.Remove(0, 7);
                StaticVariables.sFolderName = StaticVariables.sFolderName.Replace("/", "_");
                StaticVariables.sFolderName = StaticVariables.sFolderName.Replace(":", "_");
                StaticVariables.sFolderName = StaticVariables.sFolderName.Replace(".", "_");
                StaticVariables.sFolderName = StaticVariables.sFolderName.Replace("?", "_");
                StaticVariables.sFolderName = StaticVariables.sFolderName.Replace("=", "_");

                //Create file name from URL       
                iFirst = StaticVariables.sURLStart.LastIndexOf("/");
                StaticVariables.sFileName = StaticVariables.sURLStart.Remove(0, iFirst + 1);

                //Additional info for type
                StaticVariables.bFileIsPicture = false;

                if (iFileType == 0)
                {
                    StaticVariables.sFolderName = "Pictures\\" + StaticVariables.sFolderName;
                    StaticVariables.bFileIsPicture = true;
                }
                else if (iFileType == 1)
                {
                    StaticVariables.sFolderName = "Videos\\" + StaticVariables.sFolderName;
                }

                // Directory.CreateDirectory also creates missing parent folders and does nothing
                // when the folder exists.
                Directory.CreateDirectory(textBox_local_folder.Text + "\\" + 
                                                                    StaticVariables.sFolderName + "\\");

                // How are files named inside dir
                StaticVariables.bRunOnce = false;

            }
        }

        private void saveHistory(string sURL1, string sURL2)
        {
            // Appends the pair to history.txt as URL1/?URL2/?0, one line per added series; the
            // file is created first if it is missing.
            string sFile = "history.txt";
            if (!File.Exists(sFile))
            {
                StreamWriter SW;
                SW = File.CreateText(sFile);
                SW.Close();
            }

            StreamWriter SWA = File.AppendText(sFile);
            Log(sURL1 + "/?" + sURL2 + "/?0", SWA);
            SWA.Close(); 
        }

        private void saveQueueFile(int iSource)
        {
            string sFile = "files.txt";
            int first;
            int second;
            string x;

            // Only source 0, used on close, rewrites a counter, and only for the first queue
            // entry while its series is the one downloading. It stores iCurrentLoop - 1 because
            // the loop was already advanced past the file in progress. A negative result is
            // stored as 0.
            if ((iSource == 0) && StaticVariables.bDownloaderRunning && (StaticVariables.sFileContents != "") && (StaticVariables.sFileContents != null) && (StaticVariables.sFileContents != "\r\n"))
            {
                first = StaticVariables.sFileContents.IndexOf("/?");
                first = StaticVariables.sFileContents.IndexOf("/?", first+2);
                second = StaticVariables.sFileContents.IndexOf("\r\n", first + 3);
                x = (StaticVariables.iCurrentLoop - 1).ToString();

                if (Convert.ToInt16(x) < 0)
                {
                    x = "0";
                }

                StaticVariables.sFileContents = StaticVariables.sFileContents.Remove(first) + "/?" + x + StaticVariables.sFileContents.Remove(0, second);
            }
            // Every call rewrites files.txt from sFileContents. WriteLine adds one CRLF after it,
            // which Form1_Load removes on the next start.
            StreamWriter SW;
            SW = File.CreateText(sFile);
            SW.NewLine = "\r\n";
            SW.WriteLine(StaticVariables.sFileContents);
            SW.Close();
            
        }


        
        #endregion

        // Startup download
        #region DownloaderStartup
        private void DownloadFiles(int iSource)
        {
            // Builds the next file's URL and local name from the layout ProcessURL(1) stored, then
            // starts the worker for it. Source 0 forces ProcessURL(1); source 1 reuses the layout
            // unless bRunOnce is set.
            string sOut;
            int iDiff = 0;

            if (iSource == 0)
            {
                StaticVariables.bRunOnce = true;
            }

            if (StaticVariables.bRunOnce)
            {
                ProcessURL(1);
            }

            // A series has iNoOfFiles + 1 files, counted from iCurrentLoop 0; past that, nothing
            // starts.
            if ((StaticVariables.iCurrentLoop < StaticVariables.iNoOfFiles + 1) && !StaticVariables.bPause)
            {

                // Resetting the previous tick's count stops the new file's first timer tick from
                // subtracting the old file's byte count.
                StaticVariables.iLastTransferedTotal = 0;

                //Make file name
                iDiff = StaticVariables.iCurrentLoop + StaticVariables.iFirstFileNumber;
                sOut = Convert.ToString(iDiff);
                iDiff = 1;

                while (iDiff == 1)
                {
                    if (sOut.Length < StaticVariables.iNumberChars)
                    {
                        sOut = "0" + sOut;
                    }
                    else
                    {
                        iDiff = 0;
                    }
                }

                //Determine filename
                if (StaticVariables.iFirstFileNumber != -1)
                {
                    StaticVariables.sCurrentFile = StaticVariables.sURLStart + sOut + StaticVariables.sURLEnd;
                    StaticVariables.sCurrentFilename = sOut + StaticVariables.sFileEnding;
                }
                else
                {
                    // A single file is saved under the last segment of its URL.
                    StaticVariables.sCurrentFile = StaticVariables.sURLStart;
                    StaticVariables.sCurrentFilename = StaticVariables.sURLStart.Remove(0, StaticVariables.sURLStart.LastIndexOf("/") + 1);
                }

                StaticVariables.sOutFileName = sOut;
                StaticVariables.bDownloaderRunning = true;

                label_curr_file.Text = "Processing " + StaticVariables.sCurrentFile;

                // Nothing starts while the worker is still busy.
                if (!StaticVariables.bWorkerBusy)
                {
                    StaticVariables.sDisplayImage = sOut;
                    DownloadFile.Dispose();
                    DownloadFile.RunWorkerAsync();
                    StaticVariables.bWorkerBusy = true;

                    // iCurrentLoop moves on as soon as the download starts. The resume counter in
                    // saveQueueFile and the end-of-series check in ManageDownloads(1) allow for
                    // this.
                    StaticVariables.iCurrentLoop++;
                }

            }
        }

        private void button_start_Click(object sender, EventArgs e)
        {
            // Clears an earlier Stop and starts the queue's first line from its saved counter.
            StaticVariables.bStop = false;
            ManageDownloads(0);

        }
        #endregion

        // Buttons...O! I love buttons 
        #region ButtonHandling
        private void button_stop_Click(object sender, EventArgs e)
        {
            // The file being downloaded runs to its end. ManageDownloads(1) then records the
            // position and starts nothing new.
            StaticVariables.bStop = true;
        }

        private void button_browse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // The chosen folder is saved at once as DefaultDir, which Form1_Load puts back in
                // the box.
                textBox_local_folder.Text = folderBrowserDialog1.SelectedPath;
                Properties.Settings.Default.DefaultDir = textBox_local_folder.Text;
                Properties.Settings.Default.Save();
            }
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            AddKeyPressed();
        }

        private void button_clear_url_Click(object sender, EventArgs e)
        {
            // Set before the boxes are emptied, so the TextChanged handler this triggers takes its
            // else branch and only resets the flag.
            StaticVariables.bTextCleared = true;
            textBox_url.Text = "";
            textBox_url2.Text = "";
        }

        private void button_clear_Click(object sender, EventArgs e)
        {
            // Empties the queue and series state in memory only; files.txt keeps the old lines
            // until the next saveQueueFile call.
            StaticVariables.iQueueLength = 0;
            StaticVariables.sFileEnding = "";
            StaticVariables.iFirstFileNumber = 0;
            StaticVariables.sURLStart = "";
            StaticVariables.sURLEnd = "";
            StaticVariables.iNumberChars = 0;
            StaticVariables.iNoOfFiles = 0;
            StaticVariables.sFileContents = "";
            StaticVariables.bDownloaderRunning = false;
            label_queue_size.Text = "0";
            listBox_URLList.Items.Clear();
            listBox_Status.Items.Add("List cleared");
            listBox_Status.SelectedIndex = listBox_Status.Items.Count - 1;
            listBox_Status.SelectedIndex = -1;
            listBox_Status.Refresh();

            // Set last. ManageDownloads(1), run when a download already in progress finishes,
            // reads and clears it.
            StaticVariables.bClearAll = true;
        }
        #endregion

        #region URLBoxFunctions

        private void textBox_url_TextChanged(object sender, EventArgs e)
        {

            int cnt = 0;

            // While Duplicate URL is checked, each one-character edit of URL1 is mirrored into
            // URL2 at the same position, so the two URLs stay alike except for their numbers.
            if (StaticVariables.bDuplicateURL && (!StaticVariables.bTextCleared))
            {
                // An empty URL2 just receives a copy of URL1.
                if (textBox_url2.Text == "" || textBox_url2.Text == null)
                {
                    textBox_url2.Text = textBox_url.Text;
                }
                else
                {
                    // Only an edit that changes the length by at most one is mirrored, and only
                    // once URL2 has more than seven characters. Larger jumps, such as a paste, are
                    // skipped and leave sOldURL1 as it was.
                    if (((StaticVariables.sOldURL1.Length - textBox_url.Text.Length) < 2) && (StaticVariables.sOldURL1.Length - textBox_url.Text.Length > -2) && (textBox_url.Text != null) && (textBox_url.Text != "") && (textBox_url2.Text.Length > 7) && (textBox_url2.Text != null) && (textBox_url2.Text != ""))
                    {

                        // Find where the 2x text differ
                        string sCheckURL1 = textBox_url.Text;
                        string sFirstHalf, sSecondHalf;

                        // find on first that is different; none within the shorter text means the
                        // edit is at its end
                        cnt = Math.Min(sCheckURL1.Length, StaticVariables.sOldURL1.Length);
                        for (int count = 0; count < cnt; count++)
                        {
                            if (sCheckURL1[count] != StaticVariables.sOldURL1[count])
                            {
                                cnt = count;
                                count = sCheckURL1.Length;
                            }
                        }
                        // recalculate second
                        if (sCheckURL1.Length < StaticVariables.sOldURL1.Length)
                        {
                            // URL1 lost the character at cnt, so URL2 loses the one at cnt too.
                            sFirstHalf = textBox_url2.Text.Remove(cnt);
                            sSecondHalf = textBox_url2.Text.Remove(0, cnt + 1);
                            textBox_url2.Text = sFirstHalf + sSecondHalf;
                        }
                        else if (cnt < sCheckURL1.Length)
                        {
                            // Otherwise the one new character at cnt is inserted into URL2 at the
                            // same position; an unchanged text has none.
                            sFirstHalf = textBox_url2.Text.Substring(0, cnt);
                            string sInsert = sCheckURL1.Substring(0, cnt + 1);
                            sInsert = sInsert.Remove(0, cnt);
                            sSecondHalf = textBox_url2.Text.Remove(0, cnt);
                            textBox_url2.Text = sFirstHalf + sInsert + sSecondHalf;
                        }


                        // The new text becomes the snapshot for the next keystroke.
                        StaticVariables.sOldURL1 = textBox_url.Text;
                    }
                }
            }
            else
            {
                if (StaticVariables.bTextCleared)
                {
                    StaticVariables.bTextCleared = false;
                }
            }
        }

        private void checkBox_duplicate_url_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles instead of reading Checked. bDuplicateURL starts true, matching the box's
            // initial checked state, and each change flips it once.
            StaticVariables.bDuplicateURL = !StaticVariables.bDuplicateURL;
        }

        private void textBox_url_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter adds the pair only when URL2 is filled and the two lengths differ by at most
            // one; otherwise it reports Nothing to add!. Other keys do nothing here.
            if ((textBox_url2.Text != "" && textBox_url2.Text != null) && ((textBox_url2.Text.Length - textBox_url.Text.Length) < 2) && ((textBox_url2.Text.Length - textBox_url.Text.Length) > -2))
            {
                if (e.KeyCode == Keys.Return)
                {
                    AddKeyPressed();
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                listBox_Status.Items.Add("Nothing to add!");
                listBox_Status.SelectedIndex = listBox_Status.Items.Count - 1;
                listBox_Status.SelectedIndex = -1;
                listBox_Status.Refresh();
            }
        }

        private void textBox_url2_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in URL2 adds without the length check.
            if (e.KeyCode == Keys.Return)
            {
                AddKeyPressed();
            }
        }
        
        private void AddKeyPressed()
        {
            // The queue size is counted with ProcessURL(0) before ManageDownloads(2) appends the
            // line and saves files.txt and history.txt.
            StaticVariables.sURL1 = textBox_url.Text;
            StaticVariables.sURL2 = textBox_url2.Text;
            if (StaticVariables.sURL1 != "" && StaticVariables.sURL1 != null && StaticVariables.sURL2 != "" && StaticVariables.sURL2 != null)
            {
                ProcessURL(0);
                label_queue_size.Text = StaticVariables.iQueueLength.ToString();
                listBox_URLList.Items.Add(textBox_url.Text);
                ManageDownloads(2);
            }
            else
            {
                listBox_Status.Items.Add("Nothing to add!");
                listBox_Status.SelectedIndex = listBox_Status.Items.Count - 1;
                listBox_Status.SelectedIndex = -1;
                listBox_Status.Refresh();
            }

        }

        private void textBox_url_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking into URL1 takes the snapshot that TextChanged compares against, so
            // mirroring starts from what the box holds.
            StaticVariables.sOldURL1 = textBox_url.Text;
        }

        private void textBox_ReferralURL_TextChanged(object sender, EventArgs e)
        {
            // Typed text takes effect only while Referral is checked.
            if (checkBox_referral.Checked)
            {
                StaticVariables.bUseReferral = true;
                StaticVariables.sReferralURL = textBox_ReferralURL.Text;
            }
        }
        #endregion

        #region URLBoxEvents

        private void checkBox_referral_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box picks up the text already there; unchecking keeps sReferralURL but
            // stops sending it.
            if (checkBox_referral.Checked)
            {
                StaticVariables.bUseReferral = true;
                StaticVariables.sReferralURL = textBox_ReferralURL.Text;
            }
            else
            {
                StaticVariables.bUseReferral = false;
            }
        }

        /// <summary>
        /// The Delete key removes the selected series from the queue and takes its remaining file
        /// count off the queue size.
        /// </summary>
        private void listBox_URLList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && listBox_URLList.SelectedItem != null)
            {
                int first;
                int second;
                int iThird;
                int iFourth;

                string sOld;
                string sRetrieve;
                string sCheck;

                // The line is found by the first occurrence of the displayed URL1 in the queue.
                // Its URL2 and counter are read from the two /? separators that follow.
                sOld = listBox_URLList.SelectedItem.ToString();

                first = StaticVariables.sFileContents.IndexOf(sOld);
                second = StaticVariables.sFileContents.IndexOf("\r\n", first);
                iThird = StaticVariables.sFileContents.IndexOf("/?", first);
                iFourth = StaticVariables.sFileContents.IndexOf("/?", iThird + 2);

                sCheck = StaticVariables.sFileContents.Remove(second);
                sCheck = sCheck.Remove(0, iFourth + 2);

                sRetrieve = StaticVariables.sFileContents.Remove(iFourth);
                sRetrieve = sRetrieve.Remove(0, iThird + 2);

                StaticVariables.sURL1 = sOld;
                StaticVariables.sURL2 = sRetrieve;

                // ProcessURL(2) takes the whole series off the queue size, and the counter adds
                // back the files already fetched, which ManageDownloads(3) never counted. For a
                // series of 8 with counter 3, the size drops by 5.
                ProcessURL(2);

                StaticVariables.iQueueLength = StaticVariables.iQueueLength + Convert.ToInt16(sCheck);

                label_queue_size.Text = StaticVariables.iQueueLength.ToString();

                // Cuts the line together with its CRLF; the change stays in memory until the next
                // saveQueueFile.
                StaticVariables.sFileContents = StaticVariables.sFileContents.Remove(first, second - first + 2);
                listBox_URLList.Items.Remove(sOld);
                listBox_Status.Items.Add("Removed " + sOld);
                listBox_Status.SelectedIndex = listBox_Status.Items.Count - 1;
                listBox_Status.SelectedIndex = -1;
                listBox_Status.Refresh();


            }
        }

        #endregion

        #region Message bar functions

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The loop below shows the dialog again until it closes with OK.
            AboutBox AboutDialog = new AboutBox();

            while (AboutDialog.ShowDialog() != DialogResult.OK) ;
        }

        private void statisticToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Receives the running totals, in files and Kb, as they are now.
            Form_Statistic FormStats = new Form_Statistic(StaticVariables.iTotalDownloadedData, StaticVariables.iTotalDownloadedFiles);
            FormStats.Show();

        }

        private void proxyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_Proxy ProxyDialog = new Form_Proxy();
            ProxyDialog.ShowDialog();
        }

        public void pictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the single preview instance created with the form.
            picDisplay.Show();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string FilePath;

            // Opens Help.htm from the program's folder through the shell, with the program
            // associated with that file type.
            FilePath = @"\Help.htm";
            FilePath = Application.StartupPath + FilePath;
            Process.Start(FilePath);

        }
        #endregion

        #region edit box function

        private void textBox_local_folder_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter saves the typed folder as DefaultDir. Downloads read the box directly, so a
            // typed folder is used even without Enter.
            if (e.KeyCode == Keys.Return)
            {
                Properties.Settings.Default.DefaultDir = textBox_local_folder.Text;
                Properties.Settings.Default.Save();
            }
        }

        #endregion

        #region Grabber

        private void grabberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new grabber window opens on each click; each URL it sends arrives in
            // _SiteGrabber_SendURLs.
            _SiteGrabber = new SiteGrabber.Form_SiteGrabber();
            _SiteGrabber.UrlUpdate += 
                new SiteGrabber.UrlUpdateDelegate(_SiteGrabber_SendURLs);
            _SiteGrabber.Show();
        }

        void _SiteGrabber_SendURLs(string sURLs)
        {
            // A grabbed URL is one file, so URL1 and URL2 are the same and ProcessURL(0) adds 1 to
            // the queue size.
            StaticVariables.sURL1 = sURLs;
            StaticVariables.sURL2 = sURLs;

            ProcessURL(0);
            label_queue_size.Text = StaticVariables.iQueueLength.ToString();
            listBox_URLList.Items.Add(sURLs);

            StaticVariables.sGrabbedURL = sURLs;
            ManageDownloads(4);
        }

        #endregion
        
        public static void Log(string logMessage, TextWriter w)
        {
            // Flushing writes the line out even while the writer stays open.
            w.WriteLine(logMessage);
            w.Flush();
        }

        private void listBox_URLList_DoubleClick(object sender, EventArgs e)
        {
            int first;
            int order;
            int second;
            int iThird;
            int iFourth;

            string sOld;
            string sRetrieve;
            string sRetrieveURL1;
            string sRetrieveURL2;
            string sCheck;

            if (listBox_URLList.SelectedItem == null)
            {
                return;
            }

            // Edit URLS

            //Get URL
            order = listBox_URLList.SelectedIndex;
            // Editing takes the series out, shows the edit dialog and puts the series back at the
            // same queue position and list index.
            sOld = listBox_URLList.SelectedItem.ToString();
            listBox_URLList.Items.Remove(sOld);

            first = StaticVariables.sFileContents.IndexOf(sOld);
            second = StaticVariables.sFileContents.IndexOf("\r\n", first);
            iThird = StaticVariables.sFileContents.IndexOf("/?", first);
            iFourth = StaticVariables.sFileContents.IndexOf("/?", iThird + 2);

            sCheck = StaticVariables.sFileContents.Remove(second);
            sCheck = sCheck.Remove(0, iFourth + 2);

            sRetrieve = StaticVariables.sFileContents.Remove(iFourth);
            sRetrieve = sRetrieve.Remove(0, iThird + 2);

            StaticVariables.sURL1 = sOld;
            StaticVariables.sURL2 = sRetrieve;

            sRetrieveURL1 = sOld;
            sRetrieveURL2 = sRetrieve;

            // Same accounting as the Delete key: the series' remaining files leave the queue size.
            ProcessURL(2);

            StaticVariables.iQueueLength = StaticVariables.iQueueLength + Convert.ToInt16(sCheck);

            label_queue_size.Text = StaticVariables.iQueueLength.ToString();

            //Remove From file before editing
            StaticVariables.sFileContents = StaticVariables.sFileContents.Remove(first, second - first + 2);

            //Edit editable URLs
            string sHead, sTail;
            // sHead and sTail split the queue where the line was, so the edited line goes back
            // into the same place.
            sHead = StaticVariables.sFileContents.Substring(0, first);
            sTail = StaticVariables.sFileContents.Remove(0, first);

            string sURLs;
            sURLs = sRetrieveURL1 + "/?" + sRetrieveURL2;

            Form_EditURL EditDialog = new Form_EditURL(sURLs);

            // The dialog returns URL1/?URL2, which is split at the first /?. On Cancel the old
            // URLs are kept.
            if (EditDialog.ShowDialog() == DialogResult.OK)
            {
                sURLs = EditDialog.ReturnEditedURL;
                sRetrieveURL1 = sURLs.Remove(sURLs.IndexOf("/?"));
                sRetrieveURL2 = sURLs.Remove(0, sURLs.IndexOf("/?") + 2);
            }

            StaticVariables.sURL1 = sRetrieveURL1;
            StaticVariables.sURL2 = sRetrieveURL2;

            // The full new series is counted. The line goes back with counter 0 even when the
            // dialog was cancelled, so the series starts again from its first file.
            ProcessURL(0);

            label_queue_size.Text = StaticVariables.iQueueLength.ToString();

            StaticVariables.sFileContents = sHead + sRetrieveURL1 + "/?" + sRetrieveURL2 + "/?0\r\n" + sTail;

            listBox_URLList.Items.Insert(order, sRetrieveURL1);
        }

        //Background downloader

        
        private void DownloadFile_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. Messages go out through ReportProgress, where the
            // percentage is a message type: 0 status line, 1 finished, 2 bytes so far, 3 time
            // left.
            DownloadFile.ReportProgress(0, "Start processing");

            BytesCounter = 0;
            StaticVariables.iTransferedTotal = 0;

            // The local path joins the local folder box, the series folder from ProcessURL(1) and
            // the name from DownloadFiles; it is also kept as the picture to preview.
            string sLocalFile = textBox_local_folder.Text + "\\" + StaticVariables.sFolderName + "\\" + StaticVariables.sCurrentFilename;
            string sCurrentFile = StaticVariables.sCurrentFile;
            StaticVariables.sDisplayImage = sLocalFile;

            // Request webfile
            System.Net.HttpWebRequest objRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(sCurrentFile);
            // Set web request info
            objRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.0; .NET CLR 1.0.3705)";
            objRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;

            // Timeout covers waiting for the response; ReadWriteTimeout covers each read from the
            // stream.
            objRequest.Timeout = StaticVariables.iDownloadRequestTimeout;
            objRequest.ReadWriteTimeout = StaticVariables.iDownloadRecieveTimeout;

            if (StaticVariables.bUseReferral)
            {
                objRequest.Referer = StaticVariables.sReferralURL;
            }
            else
            {
                objRequest.Referer = StaticVariables.sCurrentFile.Remove(StaticVariables.sCurrentFile.LastIndexOf("/"));
            }

            // Settings > Proxy: no proxy, the request's default one, or the one set there.
            if (StaticVariables.eUseProxy == UseProxy1.NotUseProxy)
            {
                objRequest.Proxy = null;
            }
            else if (StaticVariables.eUseProxy == UseProxy1.UseProxy)
            {
                System.Net.WebProxy objProxy = new System.Net.WebProxy(StaticVariables.sProxyURI);
                if (StaticVariables.sProxyUser != "")
                {
                    objProxy.Credentials = new System.Net.NetworkCredential(StaticVariables.sProxyUser, StaticVariables.sProxyPassword, StaticVariables.sProxyDomain);
                }
                objRequest.Proxy = objProxy;
            }

            try
            {
                DownloadFile.ReportProgress(0, "Sending request");

                System.Net.HttpWebResponse objResponse = (System.Net.HttpWebResponse)objRequest.GetResponse();

                // If the server answered with another file name, for instance after a redirect,
                // the response counts as an error and nothing is written. The compared parts start
                // at the last / of each address.
                string sLastFileServer = objResponse.ResponseUri.AbsoluteUri;

                string sLastFile = sLastFileServer.Remove(0, sLastFileServer.LastIndexOf("/"));
                string sRequestedFile = sCurrentFile.Remove(0, sCurrentFile.LastIndexOf("/"));

                if (String.Compare(sLastFile, sRequestedFile) != 0)
                {
                    StaticVariables.bServerError = true;
                    DownloadFile.ReportProgress(0, "Error: response file does not match request");
                }
                else
                {

                    DownloadFile.ReportProgress(0, "Response recieved");

                    //Create File to disk, Overwrite existing file
                    fs = new FileStream(sLocalFile, System.IO.FileMode.Create, FileAccess.Write);

                    //Get size of file
                    lFileLength = objResponse.ContentLength;
                    //If content length didn't return, set it to 1

                    if (lFileLength == -1)
                    {
                        lFileLength = 1;
                    }

                    // The content length becomes the divisor the progress handler uses for the
                    // percentage.
                    StaticVariables.iFileDataLength = Convert.ToInt32(lFileLength);

                    // Download response stream to a file
                    DownloadFile.ReportProgress(0, "Download started");

                    //Response stream, read from it  
                    Stream stream = objResponse.GetResponseStream();
                    //Actualy process download
                    DateTime dtStart = System.DateTime.Now;
                    // Reads blocks of up to 10000 bytes and writes each block as it arrives; a
                    // read of 0 ends the loop.
                    int iBytesSize = 10000;
                    byte[] chBuffer = new byte[iBytesSize];
                    //Current bytes read
                    int iBytesRead;

                    DownloadFile.ReportProgress(0, "Downloading...");
                    while (true)
                    {

                        //Read block of bytes from stream
                        iBytesRead = stream.Read(chBuffer, 0, iBytesSize);

                        //If read 0 bytes then that means end of stream
                        if (iBytesRead == -1 || iBytesRead == 0)
                        {
                            break;
                        }

                        //Write the downloaded data 
                        fs.Write(chBuffer, 0, iBytesRead);

                        //increment total bytes processed
                        BytesCounter += iBytesRead;

                        // Two reports per block: the byte count for the progress bar and label,
                        // and the time left from CalcTimeLeft.
                        DownloadFile.ReportProgress(2, BytesCounter);
                        DownloadFile.ReportProgress(3, CalcTimeLeft(dtStart, lFileLength, BytesCounter));

                    }

                    fs.Flush();
                    fs.Close();
                }
                objResponse.Close();
                objRequest.Abort();
                System.Threading.Thread.Sleep(20);

                // This is also sent after a name mismatch, which has already set bServerError.
                DownloadFile.ReportProgress(1, "Download finished");

            }
            catch (Exception err)
            {
                try
                {
                    // Closes the request and the file as far as it can. A failure here, e.g. when
                    // fs was never opened, is ignored so that the error below is still reported.
                    objRequest.Abort();
                    fs.Flush();
                    fs.Close();
                    System.Threading.Thread.Sleep(20);
                }
                catch
                {
                }

                // The worker itself ends normally, so RunWorkerCompleted learns of the failure
                // through bServerError.
                StaticVariables.bServerError = true;
                DownloadFile.ReportProgress(0, "Error: " + err.Message);
            }
        }

        private void DownloadFile_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Every report switches the speed timer on; RunWorkerCompleted switches it off.
            timer1.Enabled = true;
            int iPercent;

            switch (e.ProgressPercentage)
            {
                case 0:
                    listBox_Status.Items.Add(e.UserState.ToString());
                    listBox_Status.SelectedIndex = listBox_Status.Items.Count - 1;
                    listBox_Status.SelectedIndex = -1;
                    listBox_Status.Refresh();
                    break;

                case 1:
                    listBox_Status.Items.Add(e.UserState.ToString());
                    listBox_Status.SelectedIndex = listBox_Status.Items.Count - 1;
                    listBox_Status.SelectedIndex = -1;
                    listBox_Status.Refresh();

                    // When the series holds pictures, the finished file is shown in the preview.
                    if (StaticVariables.bFileIsPicture)
                    {
                        if (picDisplay != null)
                        {
                            picDisplay.PicDisplay(StaticVariables.sDisplayImage);
                        }
                    }

                    break;

                case 2:
                    string sCurrentBytes = e.UserState.ToString();

                    StaticVariables.iTransferedTotal = Convert.ToInt32(sCurrentBytes);

                    // Percent of the content length, capped at 100: 25000 of 100000 bytes gives
                    // 25. With an unknown length, stored as 1, any data shows 100.
                    iPercent = (int)((Convert.ToDouble(sCurrentBytes) / Convert.ToDouble(StaticVariables.iFileDataLength)) * 100);
                    if (iPercent > 100)
                    {
                        iPercent = 100;
                    }
                    progressBar1.Value = iPercent;

                    //Update picDisplay
                    picDisplay.UpdateProgress(iPercent, StaticVariables.iCurrentLoop , StaticVariables.iQueueLength);
                    
                    // iCurrentLoop was advanced when the file started, so it reads as the
                    // one-based number of the file in progress; the first of 8 files shows File 1
                    // of 8. Kb figures are whole-number divisions by 1024.
                    label_curr_bytes.Text = "File " + StaticVariables.iCurrentLoop.ToString() + " of " + (StaticVariables.iNoOfFiles + 1).ToString() + "; " +
                                            (Convert.ToInt32(sCurrentBytes) / 1024).ToString() + " Kb of " +
                                            (StaticVariables.iFileDataLength / 1024).ToString() + " Kb @" + StaticVariables.iSpeed.ToString() + "Kb/s";

                    break;

                case 3:
                    string sTimeToDownload = e.UserState.ToString();

                    // The TimeSpan text ends in fractional seconds after the last dot, which are
                    // cut off: 00:01:23.4560000 becomes 00:01:23.
                    if (sTimeToDownload.LastIndexOf(".") != -1)
                    {
                        label_estimated_time.Text = "Time left: " + sTimeToDownload.Remove(sTimeToDownload.LastIndexOf("."));
                    }
                    else
                    {
                        label_estimated_time.Text = "Time left: " + sTimeToDownload;
                    }
                    break;
            }
        }

        private void DownloadFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown before the worker's try block, e.g. for a malformed address,
            // arrives as e.Error and counts as a failure too.
            if (StaticVariables.bServerError || e.Error != null)
            {
                // A failed file is not retried: iCurrentLoop already points past it, so
                // ManageDownloads(1) goes on with the next one.
                timer1.Enabled = false;
                DownloadFile.Dispose();

                // Either outcome takes one file off the queue size, never below 0.
                if (StaticVariables.iQueueLength > 0)
                {
                    StaticVariables.iQueueLength--;
                }
                label_queue_size.Text = StaticVariables.iQueueLength.ToString();

                StaticVariables.bWorkerBusy = false;
                StaticVariables.bServerError = false;
                ManageDownloads(1);
            }
            else
            {
                timer1.Enabled = false;

                DownloadFile.Dispose();
                if (StaticVariables.iQueueLength > 0)
                {
                    StaticVariables.iQueueLength--;
                }
                
                label_queue_size.Text = StaticVariables.iQueueLength.ToString();

                // Only a successful file adds to the totals, its content length counted in whole
                // Kb.
                StaticVariables.iTotalDownloadedData += StaticVariables.iFileDataLength / 1024;
                StaticVariables.iTotalDownloadedFiles++;
                StaticVariables.bWorkerBusy = false;

                ManageDownloads(1);
            }
        }


        private TimeSpan CalcTimeLeft(DateTime start, long TotalItems, long CurrentItem)
        {
            // Calculate time left, so user isn't bored

            if (CurrentItem == 0)
            {
                // Treating 0 bytes as 1 keeps the ratio finite.
                CurrentItem = 1;
            }

            // Assumes a steady rate: elapsed time times total over done gives the whole time, and
            // the rest is what remains. 2 s for 25000 of 100000 bytes gives 8 s in all, so 6 s are
            // left.
            TimeSpan timetaken = DateTime.Now - start;
            long t = (long)(timetaken.Ticks * ((double)TotalItems / (double)CurrentItem));
            long lefttogo = t - timetaken.Ticks;

            TimeSpan timeremaining = new TimeSpan(lefttogo);
            return timeremaining;
        }


}
}
