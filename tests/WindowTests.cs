/*
 * Drives the window program through the Window helper against a fresh LocalServer for each test.
 * It covers adding series to the queue, saving the queue to files.txt and reading it back,
 * downloading, stopping and resuming, the proxy, edit, statistic and about dialogs, and the
 * grabber. A queue line has the form first/?last/?position, where position is 0 for a new series
 * and 1 once the first file is saved. Tests that hold a request through sHeld rely on the server
 * answering one connection at a time. Dialogs are answered by a timer armed before the menu click
 * that opens them.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FileDownloader.Tests
{
    public class WindowTests : IDisposable
    {
        private readonly LocalServer server = new LocalServer();

        /// <summary>
        /// Release is set before stopping, so a request still held by sHeld is answered and the
        /// serving thread is not left waiting.
        /// </summary>
        public void Dispose()
        {
            server.Release.Set();
            server.Dispose();
        }

        /// <summary>
        /// Serves the pictures /img/001.jpg .. /img/00n.jpg, each a real JPEG of its own, and
        /// returns the series' first and last address.
        /// </summary>
        private string[] Pictures(int iCount, string sFolder = "img")
        {
            for (int i = 1; i <= iCount; i++)
            {
                // Each picture is 40 wide and 30 + i high (002.jpg is 32 high), so every JPEG
                // differs and the preview test can tell which one is shown.
                using (Bitmap bitmap = new Bitmap(40, 30 + i))
                using (MemoryStream stream = new MemoryStream())
                {
                    bitmap.Save(stream, ImageFormat.Jpeg);
                    // The name pads i with "00", which gives three digits only for i below 10; the
                    // tests ask for at most three pictures.
                    server.Files["/" + sFolder + "/00" + i + ".jpg"] = stream.ToArray();
                }
            }
            return new[] { server.BaseUrl + sFolder + "/001.jpg", server.BaseUrl + sFolder + "/00" + iCount + ".jpg" };
        }

        private string Saved(Window window, string sFile, string sFolder = "img")
        {
            // Pictures are saved under local/Pictures in a folder named from host, port and server
            // folder with dots and separators as underscores, e.g. 127_0_0_1_<port>_img.
            return Path.Combine(window.sLocal, "Pictures", "127_0_0_1_" + new Uri(server.BaseUrl).Port + "_" + sFolder, sFile);
        }

        /// <summary>
        /// Tools > Grabber, run for images on the server's /page.htm until it has finished.
        /// </summary>
        private SiteGrabber.Form_SiteGrabber Grab(Window window)
        {
            // The menu item opens the grabber, and the newest open grabber form is the one it
            // created.
            window.Menu("grabberToolStripMenuItem");
            SiteGrabber.Form_SiteGrabber grabber = Application.OpenForms.OfType<SiteGrabber.Form_SiteGrabber>().Last();
            grabber.Controls.Find("textBox_URL", true)[0].Text = server.BaseUrl + "page.htm";
            ((CheckBox)grabber.Controls.Find("checkBox_Images", true)[0]).Checked = true;
            Run(grabber);
            return grabber;
        }

        /// <summary>
        /// Presses the grabber's Run and waits until Run is enabled again; returns the last status.
        /// </summary>
        private static string Run(SiteGrabber.Form_SiteGrabber grabber, int iMilliseconds = 20000)
        {
            Button run = (Button)grabber.Controls.Find("button_Run", true)[0];
            run.PerformClick();
            // Pump stops once Run is enabled again or the time is up, so on a timeout the status
            // returned is whatever was last listed.
            Window.Pump(() => run.Enabled, iMilliseconds);
            ListBox status = (ListBox)grabber.Controls.Find("listBox_Status", true)[0];
            return status.Items[status.Items.Count - 1].ToString();
        }

        private static string[] Items(ListBox list)
        {
            return list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        [Fact]
        public void StartListsTheSavedQueueAndItsSize()
        {
            // Two saved lines, 001 to 005 and 01 to 03, give 5 + 3 = 8 files; the list shows only
            // each series' first address.
            using (Window window = new Window("http://h/a/001.jpg/?http://h/a/005.jpg/?0\r\nhttp://h/b/01.jpg/?http://h/b/03.jpg/?0\r\n\r\n"))
            {
                Assert.Equal(new[] { "http://h/a/001.jpg", "http://h/b/01.jpg" }, Items(window.Find<ListBox>("listBox_URLList")));
                Assert.Equal("8", window.Text("label_queue_size"));
            }
        }

        [Fact]
        public void AddPutsTheSeriesIntoTheQueueAndItsFiles()
        {
            using (Window window = new Window())
            {
                // Adding stores the series with position 0 in both files.txt and history.txt.
                window.Add("http://h/a/001.jpg", "http://h/a/005.jpg");

                Assert.Equal("5", window.Text("label_queue_size"));
                Assert.Equal(new[] { "http://h/a/001.jpg" }, Items(window.Find<ListBox>("listBox_URLList")));
                Assert.Contains("http://h/a/001.jpg/?http://h/a/005.jpg/?0\r\n", File.ReadAllText("files.txt"));
                Assert.Contains("http://h/a/001.jpg/?http://h/a/005.jpg/?0", File.ReadAllText("history.txt"));
                Assert.Equal("Added http://h/a/001", window.Status().Last());

                // After clearing the fields, both the Add button and Enter in the URL box report
                // that there is nothing to add, and the queue stays at 5.
                window.Click("button_clear_url");
                Assert.Equal("", window.Text("textBox_url") + window.Text("textBox_url2"));
                window.Click("button_add");
                Window.Raise(window.Find<TextBox>("textBox_url"), "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Equal(new[] { "Nothing to add!", "Nothing to add!" }, window.Status().Skip(window.Status().Length - 2));
                Assert.Equal("5", window.Text("label_queue_size"));
            }
        }

        [Fact]
        public void EnterInUrl2AddsTheSeries()
        {
            using (Window window = new Window())
            {
                window.Find<TextBox>("textBox_url").Text = "http://h/a/01.jpg";
                window.Find<TextBox>("textBox_url2").Text = "http://h/a/12.jpg";
                // Enter in the second box adds 01 to 12, so the queue holds 12.
                Window.Raise(window.Find<TextBox>("textBox_url2"), "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Equal("12", window.Text("label_queue_size"));
            }
        }

        [Fact]
        public void SavedQueueComesBackOnTheNextStart()
        {
            using (Window window = new Window())
            {
                window.Add("http://h/a/001.jpg", "http://h/a/005.jpg");
                window.Add("http://h/b/01.jpg", "http://h/b/03.jpg");
                string sQueue = Form1.StaticVariables.sFileContents;
                // Closing and reopening with the same working folder reloads files.txt, so both
                // series come back.
                window.Form.Close();

                window.Open();

                Assert.Equal(sQueue, Form1.StaticVariables.sFileContents);
                Assert.Equal(new[] { "http://h/a/001.jpg", "http://h/b/01.jpg" }, Items(window.Find<ListBox>("listBox_URLList")));
                Assert.Equal("8", window.Text("label_queue_size"));

                // Clear empties the saved queue too, so the next start finds nothing.
                window.Click("button_clear");
                window.Form.Close();
                window.Open();
                Assert.Equal("0", window.Text("label_queue_size"));
            }
        }

        [Fact]
        public void DuplicateUrlMirrorsTypingIntoUrl2()
        {
            using (Window window = new Window())
            {
                TextBox url = window.Find<TextBox>("textBox_url");
                TextBox url2 = window.Find<TextBox>("textBox_url2");
                // Before the box is clicked, only the first typed character reaches the second
                // box.
                foreach (string sTyped in new[] { "h", "ht", "htt", "http" })
                {
                    url.Text = sTyped;
                }
                Assert.Equal("h", url2.Text);

                url.Text = "http://h/a/001.jp";
                url2.Text = "http://h/a/005.jp";
                // After a click into the box, each edit to the first URL is applied at the same
                // place in the second: an appended "g", its removal, and a leading "x" all show up
                // there.
                Window.Raise(url, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Window.Raise(url, "OnTextChanged", EventArgs.Empty);
                Assert.Equal("http://h/a/005.jp", url2.Text);
                url.Text = "http://h/a/001.jpg";
                Assert.Equal("http://h/a/005.jpg", url2.Text);
                url.Text = "http://h/a/001.jp";
                Assert.Equal("http://h/a/005.jp", url2.Text);
                url.Text = "xhttp://h/a/001.jp";
                Assert.Equal("xhttp://h/a/005.jp", url2.Text);
                url.Text = "http://h/a/001.jp";
                Assert.Equal("http://h/a/005.jp", url2.Text);

                // Once mirroring is off, the second box keeps its text.
                window.Find<CheckBox>("checkBox_duplicate_url").Checked = false;
                url.Text = "http://h/a/001.jpg";
                Assert.Equal("http://h/a/005.jp", url2.Text);
            }
        }

        [Fact]
        public void StartDownloadsEachFileOfTheSeriesWithTheReferral()
        {
            string[] series = Pictures(3);
            using (Window window = new Window())
            {
                window.Add(series[0], series[1]);
                // With referral on, every request carries the Referer header checked below.
                window.Find<CheckBox>("checkBox_referral").Checked = true;
                window.Find<TextBox>("textBox_ReferralURL").Text = "http://referral.example/";

                window.Download();

                foreach (string sFile in new[] { "001.jpg", "002.jpg", "003.jpg" })
                {
                    Assert.Equal(server.Files["/img/" + sFile], File.ReadAllBytes(Saved(window, sFile)));
                }
                Assert.All(server.Requests, r => Assert.Contains("Referer: http://referral.example/", r));
                // After the last of three files: label "File 3 of 3", progress 100, empty queue
                // and list, and a finished status.
                Assert.StartsWith("File 3 of 3; ", window.Text("label_curr_bytes"));
                Assert.Equal(100, window.Find<ProgressBar>("progressBar1").Value);
                Assert.Equal("0", window.Text("label_queue_size"));
                Assert.Equal("Download finished", window.Status().Last());
                Assert.Empty(window.Find<ListBox>("listBox_URLList").Items);
            }
        }

        [Fact]
        public void DownloadGoesThroughTheProxySetInSettings()
        {
            Pictures(2);
            using (Window window = new Window())
            {
                // The answer is armed before the menu click because the dialog is modal and Menu
                // returns only after it closes; the timer fires inside the dialog's message loop.
                Window.Answer<Form_Proxy>(dialog =>
                {
                    // The first time, the default-proxy option is selected; the test switches to
                    // its own proxy with the server as the proxy address.
                    Assert.True(((RadioButton)dialog.Controls.Find("radioButton_UseDefaultProxy", true)[0]).Checked);
                    ((RadioButton)dialog.Controls.Find("radioButton_UseProxy", true)[0]).Checked = true;
                    dialog.Controls.Find("textBox_ProxyURI", true)[0].Text = server.BaseUrl;
                    dialog.Controls.Find("textBox_ProxyUser", true)[0].Text = "user";
                    ((Button)dialog.Controls.Find("button_ok", true)[0]).PerformClick();
                });
                window.Menu("proxyToolStripMenuItem");
                // The second opening shows the saved address; choosing no proxy and then Cancel
                // leaves the proxy in place.
                Window.Answer<Form_Proxy>(dialog =>
                {
                    Assert.Equal(server.BaseUrl, dialog.Controls.Find("textBox_ProxyURI", true)[0].Text);
                    ((RadioButton)dialog.Controls.Find("radioButton_NotUseProxy", true)[0]).Checked = true;
                    ((Button)dialog.Controls.Find("button_cancel", true)[0]).PerformClick();
                });
                window.Menu("proxyToolStripMenuItem");

                // This host is not the server, so the files can only arrive through the proxy,
                // which the first request's proxy form confirms.
                window.Add("http://files.example/img/001.jpg", "http://files.example/img/002.jpg");
                window.Download();

                Assert.Equal(server.Files["/img/002.jpg"], File.ReadAllBytes(Path.Combine(window.sLocal, "Pictures", "files_example_img", "002.jpg")));
                Assert.StartsWith("GET http://files.example/img/001.jpg ", server.Requests[0]);
            }
        }

        [Fact]
        public void SeriesAreCountedByTheirNumberedPart()
        {
            using (Window window = new Window())
            {
                // A series counts from its numbered part: 1 to 12 gives 12, r05 to r12 gives 8
                // (20), folders 7 to 9 give 3 each (23, 26), and an address with no number counts
                // once (27).
                window.Add("http://h/a/1.jpg", "http://h/a/12.jpg");
                Assert.Equal("12", window.Text("label_queue_size"));
                window.Add("http://h/a/file.r05", "http://h/a/file.r12");
                Assert.Equal("20", window.Text("label_queue_size"));
                window.Add("http://h/7/1.jpg", "http://h/9/1.jpg");
                Assert.Equal("23", window.Text("label_queue_size"));
                window.Add("http://h/7/pic.jpg", "http://h/9/pic.jpg");
                Assert.Equal("26", window.Text("label_queue_size"));
                window.Add("http://h/a/one.jpg", "http://h/a/one.jpg");
                Assert.Equal("27", window.Text("label_queue_size"));
            }
        }

        [Fact]
        public void UnpaddedSeriesIsSavedUnderItsNumbers()
        {
            server.Files["/a/9.jpg"] = new byte[] { 9 };
            server.Files["/a/10.jpg"] = new byte[] { 10 };
            using (Window window = new Window())
            {
                // Unpadded 9 and 10 are saved as 9.jpg and 10.jpg.
                window.Add(server.BaseUrl + "a/9.jpg", server.BaseUrl + "a/10.jpg");
                window.Download();

                Assert.Equal(new byte[] { 10 }, File.ReadAllBytes(Saved(window, "10.jpg", "a")));
                Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(Saved(window, "9.jpg", "a")));

                server.Files["/a/file.r05"] = new byte[] { 5 };
                server.Files["/a/file.r06"] = new byte[] { 6 };
                window.Add(server.BaseUrl + "a/file.r05", server.BaseUrl + "a/file.r06");
                window.Download();

                // Files that are not pictures are saved straight under the local folder, not under
                // Pictures, with file.r05 kept as 05.r.
                string sParts = Path.Combine(window.sLocal, "127_0_0_1_" + new Uri(server.BaseUrl).Port + "_a");
                Assert.Equal(new byte[] { 6 }, File.ReadAllBytes(Path.Combine(sParts, "06.r")));
                Assert.Equal(new byte[] { 5 }, File.ReadAllBytes(Path.Combine(sParts, "05.r")));
            }
        }

        [Fact]
        public void MissingFileIsReportedAndTheSeriesGoesOn()
        {
            string[] series = Pictures(3);
            // With 002.jpg gone, its 404 is listed as an error, 003.jpg is still fetched, and two
            // files are counted.
            server.Files.Remove("/img/002.jpg");
            using (Window window = new Window())
            {
                window.Add(series[0], series[1]);
                window.Download();

                Assert.Contains(window.Status(), s => s.StartsWith("Error: ") && s.Contains("404"));
                Assert.False(File.Exists(Saved(window, "002.jpg")));
                Assert.True(File.Exists(Saved(window, "003.jpg")));
                Assert.Equal(2L, Form1.StaticVariables.iTotalDownloadedFiles);
            }
        }

        [Fact]
        public void StopKeepsThePositionAndStartGoesOnFromThere()
        {
            string[] series = Pictures(3);
            using (Window window = new Window())
            {
                window.Add(series[0], series[1]);
                // No pump between Start and Stop, so Stop is handled before any further download
                // step runs; only 001.jpg gets saved.
                window.Find<Button>("button_start").PerformClick();
                window.Menu("stopToolStripMenuItem");
                Window.Pump(() => !Form1.StaticVariables.bWorkerBusy);

                Assert.True(File.Exists(Saved(window, "001.jpg")));
                Assert.False(File.Exists(Saved(window, "002.jpg")));

                window.Download("button_start");

                Assert.True(File.Exists(Saved(window, "003.jpg")));
                // Resuming begins after the saved file, so 001.jpg and 002.jpg are each requested
                // once.
                Assert.Equal(1, server.Count("/img/001.jpg"));
                Assert.Equal(1, server.Count("/img/002.jpg"));
            }
        }

        [Fact]
        public void DeleteKeyRemovesTheSelectedSeries()
        {
            using (Window window = new Window())
            {
                window.Add("http://h/a/001.jpg", "http://h/a/005.jpg");
                window.Add("http://h/b/01.jpg", "http://h/b/03.jpg");
                ListBox list = window.Find<ListBox>("listBox_URLList");
                list.SelectedIndex = 0;

                // Delete removes the selected series (001 to 005), leaving 3 files and a single
                // saved line.
                Window.Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Delete));

                Assert.Equal(new[] { "http://h/b/01.jpg" }, Items(list));
                Assert.Equal("3", window.Text("label_queue_size"));
                Assert.Equal("http://h/b/01.jpg/?http://h/b/03.jpg/?0\r\n", Form1.StaticVariables.sFileContents);
                Assert.Equal("Removed http://h/a/001.jpg", window.Status().Last());
            }
        }

        [Fact]
        public void ClearListEmptiesTheQueue()
        {
            using (Window window = new Window())
            {
                window.Add("http://h/a/001.jpg", "http://h/a/005.jpg");

                window.Click("button_clear");

                Assert.Empty(window.Find<ListBox>("listBox_URLList").Items);
                Assert.Equal("0", window.Text("label_queue_size"));
                // An emptied queue saves as an empty string.
                Assert.Equal("", Form1.StaticVariables.sFileContents);
                Assert.Equal("List cleared", window.Status().Last());
            }
        }

        [Fact]
        public void ClearDuringADownloadThenAddDownloadsTheNewSeries()
        {
            string[] series = Pictures(2);
            string[] pictures = Pictures(2, "pics");
            // Holding 001.jpg keeps the first download waiting; the single-threaded server also
            // answers nothing else in the meantime.
            server.sHeld = "/img/001.jpg";
            using (Window window = new Window())
            {
                window.Add(series[0], series[1]);
                window.Click("button_start");
                // Waits until the held request has arrived, so Clear happens during the download.
                Window.Pump(() => server.Count("/img/001.jpg") == 1);
                window.Click("button_clear");
                window.Add(pictures[0], pictures[1]);

                server.Release.Set();
                Window.Pump(() => server.Count("/pics/002.jpg") == 1 && !Form1.StaticVariables.bWorkerBusy);

                Assert.True(File.Exists(Saved(window, "002.jpg", "pics")));
                // The cleared series never goes on to 002.jpg, and the new series is downloaded to
                // its end instead.
                Assert.Equal(0, server.Count("/img/002.jpg"));
                Assert.Empty(window.Find<ListBox>("listBox_URLList").Items);
            }
        }

        [Fact]
        public void DoubleClickEditsTheSeriesAndCancelKeepsIt()
        {
            using (Window window = new Window())
            {
                window.Add("http://h/a/001.jpg", "http://h/a/005.jpg");
                window.Add("http://h/b/01.jpg", "http://h/b/03.jpg");
                ListBox list = window.Find<ListBox>("listBox_URLList");

                list.SelectedIndex = 0;
                Window.Answer<Form_EditURL>(dialog =>
                {
                    // The edit dialog gets the series as first/?last, without the position.
                    Assert.Equal("http://h/a/001.jpg/?http://h/a/005.jpg", dialog.ReturnEditedURL);
                    dialog.Controls.Find("textBox_url2", true)[0].Text = "http://h/a/009.jpg";
                    ((Button)dialog.Controls.Find("button_ok", true)[0]).PerformClick();
                });
                Window.Raise(list, "OnDoubleClick", EventArgs.Empty);

                Assert.Equal(new[] { "http://h/a/001.jpg", "http://h/b/01.jpg" }, Items(list));
                // The edited series is now 001 to 009: 9 + 3 = 12.
                Assert.Equal("12", window.Text("label_queue_size"));
                Assert.StartsWith("http://h/a/001.jpg/?http://h/a/009.jpg/?0\r\n", Form1.StaticVariables.sFileContents);

                list.SelectedIndex = 1;
                Window.Answer<Form_EditURL>(dialog =>
                {
                    dialog.Controls.Find("textBox_url2", true)[0].Text = "http://h/b/09.jpg";
                    ((Button)dialog.Controls.Find("button_cancel", true)[0]).PerformClick();
                });
                // Cancel leaves the second series at 01 to 03, and the size stays 12.
                Window.Raise(list, "OnDoubleClick", EventArgs.Empty);

                Assert.Equal(new[] { "http://h/a/001.jpg", "http://h/b/01.jpg" }, Items(list));
                Assert.Equal("12", window.Text("label_queue_size"));
                Assert.EndsWith("http://h/b/01.jpg/?http://h/b/03.jpg/?0\r\n", Form1.StaticVariables.sFileContents);
            }
        }

        [Fact]
        public void EnterInTheLocalFolderKeepsItForTheNextStart()
        {
            using (Window window = new Window())
            {
                TextBox folder = window.Find<TextBox>("textBox_local_folder");
                folder.Text = Path.Combine(window.sDir, "kept");
                // Enter stores the folder in the settings, which survive closing and reopening;
                // Window resets them only in its constructor.
                Window.Raise(folder, "OnKeyDown", new KeyEventArgs(Keys.Return));
                window.Form.Close();

                window.Open();

                Assert.Equal(Path.Combine(window.sDir, "kept"), window.Text("textBox_local_folder"));
            }
        }

        [Fact]
        public void PicturePreviewShowsTheLastPicture()
        {
            string[] series = Pictures(2);
            using (Window window = new Window())
            {
                window.Add(series[0], series[1]);
                window.Download();

                window.Menu("pictureToolStripMenuItem");

                Form_Picture preview = window.Form.picDisplay;
                Assert.True(preview.Visible);
                Assert.StartsWith("Picture preview - ", preview.Text);
                PictureBox picture = (PictureBox)preview.Controls.Find("pictureBox1", true)[0];
                // The preview shows the last saved picture; its height of 32 confirms it is
                // 002.jpg.
                Assert.EndsWith("002.jpg", picture.ImageLocation);
                // The image may still be loading after the form appears, so events are pumped
                // until it is set or 5 seconds pass.
                Window.Pump(() => picture.Image != null, 5000);
                Assert.Equal(32, picture.Image.Height);
                preview.Close();
                Assert.False(preview.Visible);
            }
        }

        [Fact]
        public void GrabberSendsTheLinkedPicturesToTheQueue()
        {
            Pictures(3, "pics");
            // The links are double-quoted relative, absolute, single-quoted relative, and one .htm
            // page; only the three pictures are queued, in page order, after the existing entry.
            server.Files["/page.htm"] = System.Text.Encoding.ASCII.GetBytes("<html><a href=\"pics/001.jpg\">one</a> <a href=\"" + server.BaseUrl + "pics/003.jpg\">three</a> <a href='pics/002.jpg'>two</a> <a href=\"about.htm\">about</a></html>");
            using (Window window = new Window("http://h/a/001.jpg/?http://h/a/005.jpg/?0\r\n\r\n"))
            {
                SiteGrabber.Form_SiteGrabber grabber = Grab(window);

                Assert.Equal(new[] { "http://h/a/001.jpg", server.BaseUrl + "pics/001.jpg", server.BaseUrl + "pics/003.jpg", server.BaseUrl + "pics/002.jpg" }, Items(window.Find<ListBox>("listBox_URLList")));
                // Each grabbed picture is a one-file series: 5 + 3 = 8.
                Assert.Equal("8", window.Text("label_queue_size"));
                ListBox status = (ListBox)grabber.Controls.Find("listBox_Status", true)[0];
                Assert.Equal("Grab successful", status.Items[status.Items.Count - 1]);
                grabber.Close();
            }
        }

        [Fact]
        public void GrabberLeavesARelativeBaseAndEndsWithNoSearchMode()
        {
            Pictures(1, "pics");
            // A base of "/" still resolves pics/001.jpg against the server root.
            server.Files["/page.htm"] = System.Text.Encoding.ASCII.GetBytes("<head><base href=\"/\"></head><a href=\"pics/001.jpg\">one</a>");
            using (Window window = new Window())
            {
                SiteGrabber.Form_SiteGrabber grabber = Grab(window);
                Assert.Equal(new[] { server.BaseUrl + "pics/001.jpg" }, Items(window.Find<ListBox>("listBox_URLList")));

                ((CheckBox)grabber.Controls.Find("checkBox_href", true)[0]).Checked = false;
                Assert.Equal("Grab failed!", Run(grabber, 5000));
                grabber.Close();
            }
        }

        [Fact]
        public void GrabberTimeoutKeepsRunOffUntilTheGrabHasEnded()
        {
            Pictures(1, "pics");
            server.Files["/page.htm"] = System.Text.Encoding.ASCII.GetBytes("<a href=\"pics/001.jpg\">one</a>");
            server.sHeld = "/page.htm";
            using (Window window = new Window())
            {
                window.Menu("grabberToolStripMenuItem");
                SiteGrabber.Form_SiteGrabber grabber = Application.OpenForms.OfType<SiteGrabber.Form_SiteGrabber>().Last();
                ((Timer)grabber.GetType().GetField("timer_DownloadTimeout", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(grabber)).Interval = 200;
                grabber.Controls.Find("textBox_URL", true)[0].Text = server.BaseUrl + "page.htm";
                ((CheckBox)grabber.Controls.Find("checkBox_Images", true)[0]).Checked = true;

                // The timeout is reported, yet Run stays disabled while the held request is
                // pending, and clicking it then does nothing.
                Assert.Equal("Error - Timeout", Run(grabber, 2000));
                Button run = (Button)grabber.Controls.Find("button_Run", true)[0];
                Assert.False(run.Enabled);
                run.PerformClick();

                // Once the page is answered, the late grab still finishes, enables Run and queues
                // the picture.
                server.Release.Set();
                Window.Pump(() => run.Enabled);
                Assert.Equal(new[] { server.BaseUrl + "pics/001.jpg" }, Items(window.Find<ListBox>("listBox_URLList")));
                grabber.Close();
            }
        }

        [Fact]
        public void GrabbedFileInANewQueueIsDownloadedByStart()
        {
            Pictures(1, "pics");
            server.Files["/page.htm"] = System.Text.Encoding.ASCII.GetBytes("<a href=\"pics/001.jpg\">one</a>");
            using (Window window = new Window())
            {
                // The grab puts the picture into an empty queue, and Start then downloads it and
                // empties the list.
                Grab(window).Close();

                window.Download();

                Assert.Equal(server.Files["/pics/001.jpg"], File.ReadAllBytes(Saved(window, "001.jpg", "pics")));
                Assert.Empty(window.Find<ListBox>("listBox_URLList").Items);
            }
        }

        [Fact]
        public void HelpFileStandsBesideTheProgram()
        {
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help.htm")));
        }

        [Fact]
        public void StatisticShowsTheTotalsOfTheDownloads()
        {
            string[] series = Pictures(2);
            server.Files["/img/001.jpg"] = new byte[3 * 1024];
            // 3072 + 2548 = 5620 bytes, and 5620 / 1024 = 5.49 is shown as 5 Kb.
            server.Files["/img/002.jpg"] = new byte[2 * 1024 + 500];
            using (Window window = new Window())
            {
                window.Add(series[0], series[1]);
                window.Download();

                window.Menu("statisticToolStripMenuItem");

                Form_Statistic statistic = Application.OpenForms.OfType<Form_Statistic>().Last();
                Assert.Equal("Downloaded data: 5 Kb", statistic.Controls.Find("label_data", true)[0].Text);
                Assert.Equal("Downloaded files: 2", statistic.Controls.Find("label_files", true)[0].Text);
                statistic.Close();
            }
        }

        [Fact]
        public void AboutClosesWithOk()
        {
            using (Window window = new Window())
            {
                string sShown = null;
                // Armed before the menu click because the about box is modal.
                Window.Answer<AboutBox>(about =>
                {
                    sShown = about.Controls.Find("labelProductName", true)[0].Text + " " + about.Controls.Find("labelVersion", true)[0].Text;
                    ((Button)about.Controls.Find("okButton", true)[0]).PerformClick();
                });

                window.Menu("aboutToolStripMenuItem");

                Assert.Equal("File Downloader Version 1.0.0.0", sShown);
            }
        }

        [Fact]
        public void ExitSavesTheTotalsAndTheResumePosition()
        {
            string[] series = Pictures(3);
            // Holding 002.jpg keeps the download running when Exit is chosen, with 001.jpg already
            // saved.
            server.sHeld = "/img/002.jpg";
            using (Window window = new Window())
            {
                window.Add(series[0], series[1]);
                window.Click("button_start");
                Window.Pump(() => server.Count("/img/002.jpg") == 1);

                window.Menu("exitToolStripMenuItem");

                // Exit hides the form and saves position 1 and the totals (one file) while 002.jpg
                // is still pending.
                Assert.False(window.Form.Visible);
                Assert.StartsWith(series[0] + "/?" + series[1] + "/?1\r\n", File.ReadAllText("files.txt"));
                Assert.Equal(1L, Window.Settings["DownloadedFiles"]);
                Assert.Equal(Window.Settings["DownloadedData"], Form1.StaticVariables.iTotalDownloadedData);

                // Stops the worker and releases the held request so the download thread ends
                // before the next start.
                Form1.StaticVariables.bStop = true;
                server.Release.Set();
                Window.Pump(() => !Form1.StaticVariables.bWorkerBusy);

                window.Open();
                // A second exit from a fresh start keeps the same resume position.
                window.Menu("exitToolStripMenuItem");
                Assert.StartsWith(series[0] + "/?" + series[1] + "/?1\r\n", File.ReadAllText("files.txt"));
            }
        }

        [Fact]
        public void ExitAfterAStoppedSeriesHasEndedKeepsTheNextSeriesWhole()
        {
            string[] series = Pictures(2);
            server.sHeld = "/img/002.jpg";
            using (Window window = new Window())
            {
                window.Add(series[0], series[1]);
                window.Add("http://h/b/01.jpg", "http://h/b/03.jpg");
                window.Click("button_start");
                // Stop is pressed while 002.jpg is held; the release then lets that file finish,
                // which ends the first series.
                Window.Pump(() => server.Count("/img/002.jpg") == 1);
                window.Click("button_stop");
                server.Release.Set();
                Window.Pump(() => !Form1.StaticVariables.bWorkerBusy);

                window.Menu("exitToolStripMenuItem");

                // With the first series done, only the second is saved, whole, at position 0,
                // followed by a blank line.
                Assert.Equal("http://h/b/01.jpg/?http://h/b/03.jpg/?0\r\n\r\n", File.ReadAllText("files.txt"));
            }
        }
    }
}
