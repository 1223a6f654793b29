/*
 * xUnit builds this class once as the fixture for the whole assembly, with parallel tests turned
 * off. The API server runs on the port of the program's configured catcher URL, and the starting
 * course and work folder are recorded once the first load ends. The static helpers are what every
 * test calls. Do and Get marshal work onto the window's thread, and Until polls a condition.
 * WaitForm, Dialog and Message find and answer open forms, while Click, Select and XClick locate
 * list cells by column header text. Controls and private members are reached by reflection on
 * field and method names, so renaming one breaks these helpers.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using lorranix;
using lorranix.Model.Ixneren;
using lorranix.Views;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: AssemblyFixture(typeof(ResCatcher.Tests.App))]

namespace ResCatcher.Tests
{
    // The program as its users run it: the catcher server stand-in, then Program.Main on its own
    // UI thread, signed in through frmLogin; tests act on it with real mouse clicks (xdotool).
    public class App : IDisposable
    {
        /// <summary>
        /// Passed to the server on its command line and typed in SignIn, so the sign-in only
        /// succeeds while both use these values.
        /// </summary>
        public const string User = "metel", Password = "metel2020";
        /// <summary>
        /// BaseDirectory ends in a separator; trimming '/' leaves the folder itself, used as the
        /// server's working directory and by tests for files the program writes there.
        /// </summary>
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        /// <summary>
        /// Filled from the process output event on another thread, so every read and write goes
        /// through a lock on it.
        /// </summary>
        static readonly StringBuilder serverOut = new StringBuilder();
        static Process server;
        public static Form1 Window;
        public static ListView List;
        public static string StartRno, StartWorkSpace;

        public App()
        {
            // The port comes from the program's own configured API address, so the program under
            // test talks to this server.
            var port = new Uri(lorranix.Util.Config.getValue("data.gaozhi.catcher.api")).Port;
            server = Process.Start(new ProcessStartInfo("mono", $"CatcherServer.exe {port} {User} {Password}")
                { WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = true });
            server.OutputDataReceived += (s, e) => { lock (serverOut) serverOut.AppendLine(e.Data); };
            server.BeginOutputReadLine();
            // Waits for the server's startup line before the program can connect; Until throws
            // after 15 seconds.
            Until(() => ServerOut.Contains("listening"));

            // Runs the program's entry point with its arguments; STA is needed by WinForms, and a
            // background thread ends with the test process.
            var ui = new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "rno=course-a" } }));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            var login = WaitForm<frmLogin>();
            // The login form's controls belong to the UI thread, so the sign-in runs through its
            // Invoke.
            login.Invoke((Action)(() => SignIn(login, Password)));
            Window = WaitForm<Form1>();
            List = Field<ListView>(Window, "listView1");
            // The count label starts with "总计" once the first course load has finished; Get reads
            // it on the UI thread.
            Until(() => Get(() => Label("tsslTotalResourcesCount").StartsWith("总计")));
            StartRno = Runtime.rno;
            StartWorkSpace = Get(() => Label("tsslWorkSpace"));
        }

        public void Dispose()
        {
            // Only the server process needs stopping; the UI thread is a background thread.
            server.Kill();
        }

        public static string ServerOut { get { lock (serverOut) return serverOut.ToString(); } }

        /// <summary>
        /// The password is a parameter so a test can sign in with another one.
        /// </summary>
        public static void SignIn(frmLogin login, string password)
        {
            Field<TextBox>(login, "tbUserName").Text = User;
            Field<TextBox>(login, "tbPassword").Text = password;
            Field<Button>(login, "btnLogin").PerformClick();
        }

        /// <summary>
        /// Reads a private instance field by name; a name that is not found makes GetField return
        /// null and the call throw NullReferenceException.
        /// </summary>
        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Reads a control's text, so call it inside Get or Do.
        /// </summary>
        public static string Label(string name) => Field<ToolStripItem>(Window, name).Text;

        /// <summary>
        /// Invokes a private instance method; an exception inside it arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        public static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Invoke blocks until the action has run on the window's thread, so its effects are
        /// visible when Do returns.
        /// </summary>
        public static void Do(Action a) => Window.Invoke(a);

        public static T Get<T>(Func<T> f) => (T)Window.Invoke(f);

        /// <summary>
        /// Polls every 50 ms on the calling thread, so a condition that touches controls must wrap
        /// them in Get.
        /// </summary>
        public static void Until(Func<bool> cond, int ms = 15000)
        {
            var sw = Stopwatch.StartNew();
            while (!cond())
            {
                if (sw.ElapsedMilliseconds > ms) throw new TimeoutException("condition not met");
                Thread.Sleep(50);
            }
        }

        public static Form FindForm(Func<Form, bool> match)
        {
            try
            {
                // ToArray takes a snapshot because OpenForms can change while the UI thread opens
                // or closes forms; only visible forms match.
                return Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.Visible && match(f));
            }
            catch (InvalidOperationException)
            {
                // A collection changed during the snapshot counts as "not found", so Until just
                // polls again.
                return null;
            }
        }

        public static T WaitForm<T>() where T : Form
        {
            Form found = null;
            Until(() => (found = FindForm(f => f is T)) != null);
            return (T)found;
        }

        // Starts a job on the UI thread, answers the dialog of type T that it opens, waits for the job to end.
        public static void Dialog<T>(Action job, Action<T> answer) where T : Form
        {
            // The job opens a modal dialog and does not return until it closes, so it is started
            // without waiting; the dialog's nested message loop still serves dlg.Invoke.
            var done = Start(job);
            var dlg = WaitForm<T>();
            dlg.Invoke((Action)(() => answer(dlg)));
            Until(() => done.IsSet);
        }

        public static ManualResetEventSlim Start(Action job)
        {
            var done = new ManualResetEventSlim();
            // BeginInvoke returns at once; finally sets done even when the job throws, so waiting
            // on it cannot hang.
            Window.BeginInvoke((Action)(() => { try { job(); } finally { done.Set(); } }));
            return done;
        }

        // Starts a job, reads the message box it shows and answers it with the button of that result.
        public static string Message(Action job, DialogResult click = DialogResult.OK)
        {
            var done = Start(job);
            Form box = null;
            // MessageBoxForm is Mono's message box form; its private fields buttons and
            // msgbox_text are read below.
            Until(() => (box = FindForm(f => f.GetType().Name == "MessageBoxForm")) != null);
            string text = (string)box.Invoke((Func<string>)(() =>
            {
                // Button texts carry '&' mnemonics, so "&Yes" becomes "Yes" and matches
                // DialogResult.Yes.ToString().
                var button = Field<Button[]>(box, "buttons").First(b => b != null && b.Text.Replace("&", "") == click.ToString());
                // The text is read before the click, because the click closes the box.
                var t = Field<string>(box, "msgbox_text");
                button.PerformClick();
                return t;
            }));
            Until(() => done.IsSet);
            return text;
        }

        // A job that ends by opening a file or folder with Process.Start: Debian's Mono 6.8 refuses every
        // such shell open (mono/mono#17204, fixed only in later Mono), so that refusal alone is let through.
        public static void OpenFile(Action job)
        {
            try
            {
                Do(job);
            }
            catch (Exception e) when ((e.InnerException ?? e) is System.ComponentModel.Win32Exception)
            {
            }
        }

        // Opens course rno with these rows saved on the server first (重新打开数据).
        public static void Open(string rno, params Resource[] rows)
        {
            foreach (var r in rows)
            {
                // Rows are saved straight to the server under this rno; the server gives each new
                // row its id.
                r.rno = rno;
                Assert.True(lorranix.Dao.Data.save(r).success);
            }
            Do(() =>
            {
                // Switching Runtime.rno and then reopening makes the program load the rows just
                // saved.
                Runtime.rno = rno;
                Field<ToolStripMenuItem>(Window, "tsslReOpen").PerformClick();
            });
        }

        public static Resource Row(string title, string source = "", string filename = "", string doctype = "",
            string resourceno = "", int lessonnumber = 0, int haspublished = 0)
        {
            return new Resource { title = title, source = source, filename = filename, doctype = doctype,
                resourceno = resourceno, lessonnumber = lessonnumber, haspublished = haspublished };
        }

        public static Resource Server(string rno, string title)
        {
            return lorranix.Dao.Data.getResources(rno).FirstOrDefault(r => r.title == title);
        }

        /// <summary>
        /// Column index by header text; First throws if no header has that text.
        /// </summary>
        public static int Column(string field) => Get(() => List.Columns.Cast<ColumnHeader>().First(c => c.Text == field).Index);

        // A real mouse click on the cell of row and field, through the X server.
        public static void Click(int row, string field, string mods = "", int button = 1, int repeat = 1)
        {
            int col = Column(field);
            var p = Get(() =>
            {
                // SubItem bounds are relative to the list, so the centre point is converted with
                // the list's PointToScreen.
                var b = List.Items[row].SubItems[col].Bounds;
                return List.PointToScreen(new System.Drawing.Point(b.X + b.Width / 2, b.Y + b.Height / 2));
            });
            XClick(p, mods, button, repeat);
        }

        // Clicks the first row's cell, then ctrl-clicks the others: those rows selected, that column clicked.
        public static void Select(string field, params int[] rows)
        {
            Click(rows[0], field);
            foreach (var row in rows.Skip(1))
                Click(row, field, "ctrl");
        }

        public static void XClick(System.Drawing.Point p, string mods = "", int button = 1, int repeat = 1)
        {
            // With mods "ctrl" and repeat 1, this builds "mousemove X Y keydown ctrl click
            // --repeat 1 1 keyup ctrl".
            Xdotool($"mousemove {p.X} {p.Y} " + (mods != "" ? $"keydown {mods} " : "")
                + $"click --repeat {repeat} {button}" + (mods != "" ? $" keyup {mods}" : ""));
            Thread.Sleep(SystemInformation.DoubleClickTime + 100); // the next click is no double click
            // Processes the messages the click produced on the UI thread before the test reads any
            // state.
            Do(() => Application.DoEvents());
        }

        public static string Xdotool(string args)
        {
            using (var x = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // The output is read to the end before WaitForExit, so a full output pipe cannot
                // block the child.
                var output = x.StandardOutput.ReadToEnd();
                x.WaitForExit();
                return output;
            }
        }

        // The custom context menu item at this path of texts, e.g. "清理字符", "去结尾符号".
        public static ToolStripMenuItem Menu(params string[] path)
        {
            var items = Field<ContextMenuStrip>(Window, "contextMenuStrip1").Items;
            ToolStripMenuItem item = null;
            foreach (var text in path)
            {
                // Each text is looked up among the menu items of the current level; OfType skips
                // separators, and First throws for a missing text.
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
                items = item.DropDownItems;
            }
            return item;
        }

        public static string Cell(int row, string field)
        {
            int col = Column(field);
            // The text is read on the UI thread, after the column index has been found.
            return Get(() => List.Items[row].SubItems[col].Text);
        }
    }
}
