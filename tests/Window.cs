using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace FileDownloader.Tests
{
    /// <summary>
    /// Starts Form1 as a fresh start of the program would: the statics as at process start, a new
    /// temporary working folder (for files.txt and history.txt) and a temporary local folder.
    /// </summary>
    public sealed class Window : IDisposable
    {
        public readonly string sDir = Path.Combine(Path.GetTempPath(), "fdtest_" + Guid.NewGuid().ToString("N"));
        public readonly string sLocal;
        public Form1 Form;

        public Window(string sQueue = null)
        {
            sLocal = Path.Combine(sDir, "local");
            Directory.CreateDirectory(sDir);
            Directory.SetCurrentDirectory(sDir);
            if (sQueue != null)
            {
                File.WriteAllText("files.txt", sQueue);
            }
            Settings.Reset();
            Open();
            Find<TextBox>("textBox_local_folder").Text = sLocal;
        }

        /// <summary>
        /// The window program's settings, FileDownloader.Properties.Settings.Default.
        /// </summary>
        public static ApplicationSettingsBase Settings
        {
            get { return (ApplicationSettingsBase)typeof(Form1).Assembly.GetType("FileDownloader.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>
        /// Shows a new Form1 in the same working folder, with the statics as a new start of the
        /// program has them.
        /// </summary>
        public void Open()
        {
            foreach (FieldInfo field in typeof(Form1.StaticVariables).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
            typeof(Form1.StaticVariables).TypeInitializer.Invoke(null, null);
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            }
            Form = new Form1();
            Form.Show();
            Pump();
        }

        public T Find<T>(string sName) where T : Control
        {
            return (T)Form.Controls.Find(sName, true)[0];
        }

        public string Text(string sName)
        {
            return Find<Control>(sName).Text;
        }

        public void Click(string sName)
        {
            Find<Button>(sName).PerformClick();
            Pump();
        }

        public void Menu(string sName)
        {
            ((ToolStripMenuItem)Form.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form)).PerformClick();
            Pump();
        }

        /// <summary>
        /// Raises an input event on a control the way Windows Forms does, e.g. "OnKeyDown".
        /// </summary>
        public static void Raise(Control control, string sMethod, EventArgs e)
        {
            typeof(Control).GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
            Pump();
        }

        public void Add(string sURL1, string sURL2)
        {
            Click("button_clear_url");
            Find<TextBox>("textBox_url").Text = sURL1;
            Find<TextBox>("textBox_url2").Text = sURL2;
            Click("button_add");
        }

        public string[] Status()
        {
            ListBox status = Find<ListBox>("listBox_Status");
            string[] items = new string[status.Items.Count];
            status.Items.CopyTo(items, 0);
            return items;
        }

        /// <summary>
        /// Starts the queue and pumps events until the downloads have ended.
        /// </summary>
        public void Download(string sButton = "button_start")
        {
            Click(sButton);
            Pump(() => !Form1.StaticVariables.bWorkerBusy);
        }

        public static void Pump(Func<bool> done = null, int iMilliseconds = 20000)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(iMilliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (done != null && !done() && DateTime.Now < dtEnd);
            Application.DoEvents();
        }

        /// <summary>
        /// Answers the next modal dialog of type T once it is open.
        /// </summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is T && open.Visible)
                    {
                        timer.Stop();
                        answer((T)open);
                        return;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            Directory.SetCurrentDirectory(Path.GetTempPath());
        }
    }
}
