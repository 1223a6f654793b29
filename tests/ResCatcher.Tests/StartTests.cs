using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using lorranix;
using lorranix.Dao;
using lorranix.Util;
using lorranix.Views;
using Xunit;
using static ResCatcher.Tests.App;

namespace ResCatcher.Tests
{
    /// <summary>
    /// Covers startup and everything outside the main window's menus: the title, columns and status
    /// labels, command-line parsing, sign-in, the development API, and the HTTP listener on port
    /// 18088. Program exit is checked on a second copy, started from a temp folder with its
    /// listener moved to port 18090 and driven with xdotool through the X server. Tests that change
    /// Runtime.AppArgs put it back in finally because other tests read it too.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void StartShowsVersionColumnsCourseAndListens()
        {
            Assert.Equal("MeTeL高职资源采集工具 2020.10.24", Get(() => Window.Text));
            var columns = Get(() => List.Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray());
            // The first column is always _status, followed by the fields named in
            // table.resource.field.list of the config.
            Assert.Equal("_status," + lorranix.Util.Config.getValue("table.resource.field.list"), string.Join(",", columns));
            Assert.Equal("用户=u-metel[metel]", Get(() => Label("tsslUser")));
            Assert.Equal("端口=18088", Get(() => Label("tsslPort")));
            Assert.Equal("course-a", StartRno);
            Assert.Equal("rno=course-a", StartWorkSpace);
        }

        [Fact]
        public void ArgsGiveRnoByNameOrFirstPositionAndTheRunMode()
        {
            var saved = Runtime.AppArgs;
            try
            {
                // Each case clears Runtime.AppArgs before initArgs. The rno is the first argument
                // when nothing is named ("c-9"), or the value of rno= otherwise ("c-7"). An
                // unknown name or null arguments give "".
                Runtime.AppArgs = null;
                Args.initArgs(new[] { "c-9", "mode=development" });
                Assert.Equal("c-9", Args.getRno());
                Assert.Equal("development", Args.getRunMode());
                Runtime.AppArgs = null;
                Args.initArgs(new[] { "mode=x", "rno=c-7" });
                Assert.Equal("c-7", Args.getRno());
                Assert.Equal("", Args.getArgByName("none"));
                Runtime.AppArgs = null;
                Args.initArgs(null);
                Assert.Equal("", Args.getRno());
            }
            finally
            {
                Runtime.AppArgs = saved;
            }
        }

        [Fact]
        public void SignInRefusesAWrongPasswordAndKeepsTheFormThenAcceptsTheAccount()
        {
            frmLogin login = null;
            // The login form is built on the thread Start runs, and the test waits for that before
            // showing it modally on the same kind of thread.
            var done = Start(() => login = new frmLogin());
            Until(() => done.IsSet);
            var shown = Start(() => Assert.Equal(DialogResult.OK, login.ShowDialog()));
            WaitForm<frmLogin>();
            // A wrong password shows the message and keeps the form visible. Runtime.user is then
            // cleared, so the final check sees the user set by the correct sign-in.
            Assert.Equal("用户名或密码错误", Message(() => SignIn(login, "wrong")));
            Assert.True(Get(() => login.Visible));
            Do(() => Runtime.user = null);
            Do(() => SignIn(login, Password));
            Until(() => shown.IsSet);
            Assert.Equal("u-metel", Runtime.user.user_id);
        }

        // A second copy of the program, its listener on another port, driven through the X server.
        static Process StartCopy(out string window)
        {
            var dir = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rescatcher-copy")).FullName;
            // The copy gets the assemblies, the executable and the .txt files. Its config moves
            // http.port from 18088 to 18090 so both listeners can run at once.
            foreach (var f in System.IO.Directory.GetFiles(Dir).Where(f => f.EndsWith(".dll") || f.EndsWith("ResCatcher.exe") || f.EndsWith(".txt")))
                System.IO.File.Copy(f, System.IO.Path.Combine(dir, System.IO.Path.GetFileName(f)), true);
            System.IO.File.WriteAllText(dir + "/config.txt", System.IO.File.ReadAllText(Dir + "/config.txt").Replace("http.port=18088", "http.port=18090"));
            Process app = null;
            // Kills the copy when the test process ends, if it is still running.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { if (!app.HasExited) app.Kill(); };
            window = NewWindow(() => app = Process.Start(new ProcessStartInfo("mono", "ResCatcher.exe course-z") { WorkingDirectory = dir, UseShellExecute = false }));
            return app;
        }

        // The window that this action makes appear.
        static string NewWindow(Action action)
        {
            var before = Xdotool("search --onlyvisible --name MeTeL").Split('\n');
            action();
            string window = null;
            // Polls until a visible window whose name matches MeTeL appears that was not listed
            // before the action; Except removes the ids seen earlier.
            Until(() => (window = Xdotool("search --onlyvisible --name MeTeL").Split('\n').Except(before).FirstOrDefault()) != null);
            return window;
        }

        [Fact]
        public void CancellingSignInEndsTheProgramWith410()
        {
            var app = StartCopy(out var login);
            Xdotool("key --window " + login + " Escape");
            Assert.True(app.WaitForExit(15000));
            Assert.Equal(410 % 256, app.ExitCode); // the exit status keeps the low 8 bits
        }

        [Fact]
        public void ExitEndsTheProgram()
        {
            var app = StartCopy(out var login);
            // Typing the user, Tab and the password fills the copy's login form; Return then opens
            // its main window.
            Xdotool($"type --window {login} {App.User}");
            Xdotool($"key --window {login} Tab");
            Xdotool($"type --window {login} {Password}");
            var main = NewWindow(() => Xdotool($"key --window {login} Return"));
            // The copy's request for course-z's list is awaited so the main window is loaded
            // before the menu is clicked.
            Until(() => ServerOut.Contains("/resource/list?rno=course-z"));
            // The second line of getwindowgeometry gives the position, e.g. "  Position: 100,200
            // (screen: 0)": after ':' comes " 100,200 (screen", before '(' comes " 100,200 ", and
            // splitting on ',' gives 100 and 200. int.Parse accepts the surrounding spaces.
            var at = Xdotool("getwindowgeometry " + main).Split('\n')[1].Split(':')[1].Split('(')[0].Split(',').Select(int.Parse).ToArray();
            // The offsets are relative to the window's top-left corner.
            XClick(new System.Drawing.Point(at[0] + 23, at[1] + 12)); // 主菜单
            XClick(new System.Drawing.Point(at[0] + 63, at[1] + 69)); // 退出
            Assert.True(app.WaitForExit(15000));
            Assert.Equal(0, app.ExitCode);
        }

        [Fact]
        public void DevelopmentModeTalksToTheDevelopmentApi()
        {
            // Without the mode argument the API is on port 18089; with mode=development it moves
            // to 18087, where no API answers and getResources returns null.
            Assert.Equal("http://localhost:18089/api", Data.getCatcherApiUrl());
            Runtime.AppArgs.Add("mode=development");
            try
            {
                Assert.Equal("http://localhost:18087/api", Data.getCatcherApiUrl());
                Assert.Null(Data.getResources("course-a"));
            }
            finally
            {
                Runtime.AppArgs.Remove("mode=development");
            }
        }

        [Fact]
        public void ListenerOpensTheCourseOfAMatchingCallOnly()
        {
            // course-x9 is stored with one row, then course-a is opened so that a switch back is
            // visible.
            Open("course-x9", Row("listened"));
            Open("course-a");
            using (var web = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                // The listener answers "is RUNNING" to any path, but this one must not switch the
                // course; the pause gives a switch time to happen before rno is checked.
                Assert.Contains("is RUNNING", web.DownloadString("http://localhost:18088/other/course-x9"));
                System.Threading.Thread.Sleep(500);
                Assert.Equal("course-a", Runtime.rno);
                // Only /gaozhi/course/<rno> opens that course, and the window switches to it
                // asynchronously, so the label is polled.
                Assert.Contains("is RUNNING", web.DownloadString("http://localhost:18088/gaozhi/course/course-x9"));
            }
            Until(() => Get(() => Label("tsslWorkSpace")) == "rno=course-x9");
            Assert.Equal("listened", Cell(0, "title"));
            Assert.Equal("总计=1", Get(() => Label("tsslTotalResourcesCount")));
        }
    }
}
