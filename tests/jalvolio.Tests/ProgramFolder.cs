/*
 * Gives every test class a throwaway copy of the program's run folder and the helpers to drive its
 * forms. The constructor builds a temporary folder holding the icon, the sound and a SQLite
 * database created from sys.sql, then points the working directory and DataDirectory at it.
 * Dispose closes every open form, steps out of the folder and deletes it. The helpers seed rows
 * the way the program stores them, reach private fields and handlers through reflection, click
 * controls, answer modal boxes from a timer and serve pages over a local HttpListener. The working
 * directory and DataDirectory are process-wide, so test parallelization is turned off for the
 * assembly.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Aptech.UI;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace jalvolio.Tests
{
    /// <summary>
    /// Each test runs in a folder of its own, as the program runs in its output folder: the working
    /// directory and |DataDirectory| hold a new sys.bob made from sys.sql, and Favicon/.
    /// </summary>
    public abstract class ProgramFolder : IDisposable
    {
        /// <summary>
        /// The output folder of the test run; the icon, the sound and sys.sql are copied or read
        /// from here.
        /// </summary>
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A new name for each test class instance, so tests never share a database.
        /// </summary>
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "jalvolio-" + Guid.NewGuid().ToString("N"));

        protected ProgramFolder()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "Favicon"));
            File.Copy(Path.Combine(Bin, "Favicon", "favicon.ico"), Path.Combine(Folder, "Favicon", "favicon.ico"));
            File.Copy(Path.Combine(Bin, "msg.wav"), Path.Combine(Folder, "msg.wav"));
            // Opening the connection creates sys.bob, and the whole sys.sql script runs as one
            // command to build its tables and rows.
            using (SqliteConnection db = new SqliteConnection("Data Source=" + Path.Combine(Folder, "sys.bob")))
            {
                db.Open();
                new SqliteCommand(File.ReadAllText(Path.Combine(Bin, "sys.sql")), db).ExecuteNonQuery();
            }
            // Both are set so that relative paths and |DataDirectory| connection strings reach
            // this folder's sys.bob.
            AppDomain.CurrentDomain.SetData("DataDirectory", Folder);
            Directory.SetCurrentDirectory(Folder);
        }

        public void Dispose()
        {
            // Forms are copied to a list first because disposing a form removes it from
            // Application.OpenForms during the loop.
            foreach (Form form in new ArrayList(Application.OpenForms)) form.Dispose();
            // The working directory is moved back before the delete, since the folder cannot be
            // removed while it is in use.
            Directory.SetCurrentDirectory(Bin);
            Directory.Delete(Folder, true);
        }

        /// <summary>Stores a watched page as Addhref does and gives its id.</summary>
        protected static int AddPage(string title, string href = "http://127.0.0.1:9/", string page = "")
        {
            // The page copy is compressed as the program stores it; the rules start empty and both
            // flags start false.
            DataAccess.ExecuteSQL("insert into webcode(href,title,favicon,[key],concern,neglect,urlhtml,news,upnew,isflash,dtime) values(?,?,'favicon.ico','','','',?,0,false,false,'')",
                href, title, new ShowCode().Compress(page));
            // The new row's id is read back as the largest id.
            return int.Parse(DataAccess.ExecuteScalar("select max(id) from webcode"));
        }

        protected static void AddLink(int urlid, string title, int islook = 0)
        {
            // The link's href is the default page address plus its title, so tests can find links
            // by title or by href.
            DataAccess.ExecuteSQL("insert into urlcode(urlid,href,title,uptime,islook) values(?,?,?,'',?)", urlid, "http://127.0.0.1:9/" + title, title, islook);
        }

        protected static void AddPicture(int urlid, string href = "h")
        {
            DataAccess.ExecuteSQL("insert into imgcode(urlid,href,img,uptime,islook,title) values(?,?,'i','',0,'t')", urlid, href);
        }

        protected static string Scalar(string sql) { return DataAccess.ExecuteScalar(sql); }

        /// <summary>Opens the sidebar as Program.Main does; its background timers are stopped so that they do not touch the next test's folder.</summary>
        protected static Main OpenMain()
        {
            Main main = new Main();
            main.Show();
            // Main's two static System.Threading timers are disposed after Show; being static,
            // they would otherwise keep running past the form and the test.
            foreach (string timer in new[] { "Td_Timer", "Td_Timer2" })
            {
                ((System.Threading.Timer)typeof(Main).GetField(timer, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Dispose();
            }
            return main;
        }

        protected static T Get<T>(object owner, string field)
        {
            // The loop walks up the base types until the field is found, so inherited private
            // fields are reached too.
            Type type = owner.GetType();
            while (type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) == null) type = type.BaseType;
            return (T)type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        protected static object Call(object owner, string method, params object[] args)
        {
            // Arguments are passed as given: a single object[] is taken as the whole argument
            // list, so new object[] { null } passes one null.
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>Clicks a button or menu item of a form, as the user does.</summary>
        protected static void Click(object owner, string field)
        {
            object item = Get<object>(owner, field);
            // ToolStrip items and buttons both have PerformClick but share no type for it, hence
            // the two casts.
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
            else ((Button)item).PerformClick();
        }

        /// <summary>Answers the message box that the action shows, as the user would.</summary>
        protected static void Answering(DialogResult answer, Action action)
        {
            // Ticks keep firing while the action's modal box runs its own message loop. The first
            // tick that finds a modal form stops the timer and sets that form's DialogResult,
            // which closes it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal)
                    {
                        timer.Stop();
                        form.DialogResult = answer;
                        break;
                    }
                }
            };
            timer.Start();
            // The timer is disposed even if the action throws or shows no box.
            try { action(); }
            finally { timer.Dispose(); }
        }

        /// <summary>The sidebar's items, and a click on one of them with the given button.</summary>
        protected static SbItemCollection Items(Main main)
        {
            // All pages are in the sidebar's first group.
            return Get<SideBar>(main, "Cuh_SB").Groups[0].Items;
        }

        protected static void ClickItem(Main main, int index, MouseButtons button = MouseButtons.Right)
        {
            // OnMouseDown is protected, so it is invoked by reflection with x 20 and y 22 + 24 *
            // index + 12; index 0 gives 34 and index 5 gives 154.
            typeof(SideBar).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Get<SideBar>(main, "Cuh_SB"), new object[] { new MouseEventArgs(button, 1, 20, 22 + 24 * index + 12, 0) });
        }

        protected static T OpenForm<T>() where T : Form
        {
            // Returns the first open form of type T, or null when none is open.
            foreach (Form form in Application.OpenForms) if (form is T) return (T)form;
            return null;
        }
    
        /// <summary>A web site on this machine for the add and watch jobs: it serves what is set in it, 404 for the rest.</summary>
        protected sealed class LocalSite : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            private readonly System.Collections.Generic.Dictionary<string, byte[]> files = new System.Collections.Generic.Dictionary<string, byte[]>();
            public readonly string Url;

            public LocalSite()
            {
                // Binding port 0 lets the system pick a free port; the probe is stopped so that
                // HttpListener can take that port.
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                listener.Prefixes.Add(Url + "/");
                listener.Start();
                // Requests are served on a background thread so that fetches made from the test
                // thread get answers.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            /// <summary>
            /// A set-only indexer that stores a page body as UTF-8 under its path.
            /// </summary>
            public string this[string path] { set { files[path] = Encoding.UTF8.GetBytes(value); } }

            public void SetFile(string path, byte[] body) { files[path] = body; }

            private void Serve()
            {
                while (true)
                {
                    HttpListenerContext context;
                    // GetContext throws once Dispose closes the listener, which ends the loop.
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    byte[] body;
                    string path = context.Request.Url.AbsolutePath;
                    // Paths are matched exactly against the absolute path. Paths ending in .ico
                    // are sent as icons and all others as HTML; unknown paths get 404.
                    if (files.TryGetValue(path, out body))
                    {
                        context.Response.ContentType = path.EndsWith(".ico") ? "image/x-icon" : "text/html";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                    }
                    context.Response.Close();
                }
            }

            /// <summary>
            /// Closing the listener ends the serving thread.
            /// </summary>
            public void Dispose() { listener.Close(); }
        }
    }
}
