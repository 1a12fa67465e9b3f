/*
 * Test scaffolding: Host builds the control inside a shown form on first use, reaches its private
 * fields by reflection, answers the modal dialogs it opens, and removes default.opml and its temp
 * folder. FeedServer is a local HttpListener that serves registered bodies, counts requests per
 * path and can hold one path's response half-sent until released. Tests arrange feeds and OPML
 * first; Control, Get, Click and Channels then create the control.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AVFunnySpace;
using Xunit;

namespace AVFunnySpace.Tests
{
    /// <summary>
    /// Does the host's part for a test: the control in a shown form, with no default.opml
    /// beside the program unless the test writes one; answers modal dialogs.
    /// </summary>
    public class Host : IDisposable
    {
        /// <summary>
        /// One path shared by every test, which is why Host deletes it on construction and on
        /// disposal.
        /// </summary>
        public static readonly string OpmlPath = Path.Combine(Application.StartupPath, "default.opml");
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Unique per Host, so downloads and playlists of different tests never mix.
        /// </summary>
        public readonly string TempDir = Path.Combine(Path.GetTempPath(), "avfs-" + Guid.NewGuid().ToString("N"));
        public readonly FeedServer Server = new FeedServer();
        Form form;
        AVFunnySpaceCtrl control;

        public Host()
        {
            File.Delete(OpmlPath);
            Directory.CreateDirectory(TempDir);
            LanguageSettings.InitializeDictionary();
        }

        public AVFunnySpaceCtrl Control
        {
            get
            {
                // Built lazily so default.opml written by the test exists before the control
                // starts.
                if (control == null)
                {
                    form = new Form();
                    form.ClientSize = new System.Drawing.Size(900, 600);
                    control = new AVFunnySpaceCtrl();
                    control.Dock = DockStyle.Fill;
                    form.Controls.Add(control);
                    ((IMethods)control).SetWnd = form.Handle;
                    form.Show();
                    // Runs pending messages so the form's load and first layout finish before the
                    // test goes on.
                    Application.DoEvents();
                }
                return control;
            }
        }

        public T Get<T>(string field)
        {
            // Reads a private instance field of the control by name; an unknown name makes
            // GetField return null and this line throw.
            return (T)typeof(AVFunnySpaceCtrl).GetField(field, Private).GetValue(Control);
        }

        public void Click(string item)
        {
            Get<ToolStripItem>(item).PerformClick();
        }

        public void WriteOpml(params string[] urls)
        {
            File.WriteAllText(OpmlPath, "<opml version=\"1.1\"><head><title>t</title></head><body>" +
                string.Concat(urls.Select(u => "<outline type=\"rss\" text=\"t\" xmlUrl=\"" + u + "\"/>")) + "</body></opml>");
        }

        public string[] Channels
        {
            get { return Get<ListView>("RssCListView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }
        }

        /// <summary>
        /// Runs action; answers each message box with OK and the file dialog with fileName. Returns the messages shown.
        /// </summary>
        public List<string> Answering(Action action, string dialog = null, string fileName = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            // A WinForms timer ticks on the UI thread even while a modal loop runs inside action,
            // so the dialogs opened by action are answered from that same thread.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // ToList snapshots the forms because answering closes them; answered.Add is false
                // for a form already handled, so a dialog still closing on the next tick is not
                // answered twice.
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && answered.Add(f)).ToList())
                {
                    // A form with a private msgbox_text field is taken as a message box: its text
                    // is recorded and setting DialogResult closes it with OK.
                    FieldInfo text = modal.GetType().GetField("msgbox_text", Private);
                    if (text != null)
                    {
                        messages.Add((string)text.GetValue(modal));
                        modal.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // Any other modal form is taken as the file dialog held in the field named
                        // by dialog: its file name box is filled and its open/save button handler
                        // invoked.
                        FileDialog fileDialog = Get<FileDialog>(dialog);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(fileDialog)).Text = fileName;
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Private).Invoke(fileDialog, new object[] { null, EventArgs.Empty });
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed in finally, so no tick answers a later dialog after action returns or
                // throws.
                timer.Dispose();
            }
            return messages;
        }

        /// <summary>
        /// Pumps the UI thread until done holds, for the given seconds at the most
        /// </summary>
        public static void PumpUntil(Func<bool> done, double seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Returns on timeout without failing; the caller's assertions afterwards report it.
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            if (form != null)
                form.Dispose();
            Server.Dispose();
            File.Delete(OpmlPath);
            Directory.Delete(TempDir, true);
        }
    }

    /// <summary>
    /// Serves feeds and media on 127.0.0.1 and counts the requests of each path
    /// </summary>
    public class FeedServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, byte[]> bodies = new Dictionary<string, byte[]>();
        readonly Dictionary<string, int> requests = new Dictionary<string, int>();
        /// <summary>
        /// Holds the slow path's response after its first 1024 bytes until Release or Dispose sets
        /// it.
        /// </summary>
        readonly ManualResetEvent released = new ManualResetEvent(false);
        public readonly string Root;
        public string SlowPath;

        public FeedServer()
        {
            // Port 0 makes the system pick a free port, which is read and freed so HttpListener
            // can listen on it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(Root);
            listener.Start();
            listener.BeginGetContext(Serve, null);
        }

        public string Add(string path, string body)
        {
            return Add(path, System.Text.Encoding.UTF8.GetBytes(body));
        }

        public string Add(string path, byte[] body)
        {
            lock (bodies) bodies[path] = body;
            return Root + path;
        }

        /// <summary>
        /// An RSS 2.0 feed; each item is "title|enclosure url|type", or a title alone
        /// </summary>
        public string AddFeed(string path, string title, params string[] items)
        {
            return Add(path, "<rss version=\"2.0\"><channel><title>" + title + "</title><description>about " + title +
                "</description><link>" + Root + "</link>" + string.Concat(items.Select(i => i.Split('|')).Select(i =>
                "<item><title>" + i[0] + "</title><link>" + Root + i[0] + "</link>" +
                (i.Length > 1 ? "<enclosure url=\"" + i[1] + "\" length=\"1\" type=\"" + i[2] + "\"/>" : "") + "</item>")) +
                "</channel></rss>");
        }

        public int Requests(string path)
        {
            lock (requests) return requests.ContainsKey(path) ? requests[path] : 0;
        }

        public int AllRequests
        {
            get { lock (requests) return requests.Values.Sum(); }
        }

        void Serve(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                // The next BeginGetContext is issued before this request is handled, so a held
                // slow response does not block other requests; once the listener is closed
                // EndGetContext throws and the chain ends.
                context = listener.EndGetContext(result);
                listener.BeginGetContext(Serve, null);
            }
            catch (Exception)
            {
                return;
            }
            string path = context.Request.Url.AbsolutePath.TrimStart('/');
            // Counted before the lookup, so unknown paths, answered 404, count too; Requests
            // re-enters the same lock, which the owning thread may do.
            lock (requests) requests[path] = Requests(path) + 1;
            byte[] body;
            lock (bodies) bodies.TryGetValue(path, out body);
            try
            {
                if (body == null)
                {
                    context.Response.StatusCode = 404;
                }
                else
                {
                    // The full length lets the client compute progress from a partial body, e.g.
                    // 1024 of 100000 bytes gives 1 percent.
                    context.Response.ContentLength64 = body.Length;
                    if (path == SlowPath)
                    {
                        context.Response.OutputStream.Write(body, 0, 1024);
                        context.Response.OutputStream.Flush();
                        released.WaitOne(20000);
                        context.Response.OutputStream.Write(body, 1024, body.Length - 1024);
                    }
                    else
                    {
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    }
                }
                context.Response.Close();
            }
            catch (Exception)
            {
                //the client went away
            }
        }

        public void Release()
        {
            released.Set();
        }

        public void Dispose()
        {
            // Releases a held slow response before closing, so it does not wait out its 20
            // seconds.
            released.Set();
            listener.Close();
        }
    }
}
