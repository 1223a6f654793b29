/*
 * Exercises the main window's context menu from end to end. Most tests save rows for a course of
 * their own and reopen it. Each then selects cells with real clicks and runs a menu item by its
 * path of texts. The tests check the rows read back from the server, list cells, the server's
 * printed output or message box texts. Every test uses a different rno, so rows on the one shared
 * server don't mix between tests. Dialogs opened by an item are answered through the App helpers
 * while the item's click handler is still running.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using lorranix;
using lorranix.Model.Ixneren;
using lorranix.Views;
using Xunit;
using static ResCatcher.Tests.App;

namespace ResCatcher.Tests
{
    // Menu.Custom's items of the context menu
    public class CustomMenuTests
    {
        /// <summary>
        /// Runs the item's click on the UI thread and returns once the click handler returns.
        /// </summary>
        static void Run(params string[] path) => Do(() => Menu(path).PerformClick());

        [Fact]
        public void CleanCharactersOfTheColumn()
        {
            Open("course-clean", Row("讲义，第一章；。", filename: "a.mp4"));
            Click(0, "title");
            Run("清理字符", "中文变英文");
            // Full-width "，；。" become ",;."; finding the row by that title shows the change was
            // saved.
            Assert.NotNull(Server("course-clean", "讲义,第一章;."));
            Run("清理字符", "去结尾符号");
            // Trailing symbols are stripped one after another: "讲义,第一章;." loses both ";" and ".".
            Assert.NotNull(Server("course-clean", "讲义,第一章"));
            // The clicked cell's column is the one the next item acts on, here filename "a.mp4"
            // becoming "a".
            Click(0, "filename");
            Run("清理字符", "去掉文件扩展名");
            Assert.Equal("a", Server("course-clean", "讲义,第一章").filename);
        }

        [Fact]
        public void TitleMovesBetweenTheThreeLevels()
        {
            Open("course-level", Row("T"));
            Click(0, "title");
            string Levels()
            {
                var r = lorranix.Dao.Data.getResources("course-level").Single();
                // Gives "title|sectitle|paratitle" of the one stored row.
                return r.title + "|" + r.sectitle + "|" + r.paratitle;
            }
            Run("标题转换", "三级升二级");
            // Raising level three to two while the text sits at level one leaves "T||" unchanged.
            Assert.Equal("T||", Levels());
            Run("标题转换", "一级降二级");
            Assert.Equal("|T|", Levels());
            Run("标题转换", "二级降三级");
            Assert.Equal("||T", Levels());
            Run("标题转换", "三级升一级");
            Assert.Equal("T||", Levels());
            Run("标题转换", "一级降三级");
            Assert.Equal("||T", Levels());
            Run("标题转换", "三级升二级");
            Assert.Equal("|T|", Levels());
            Run("标题转换", "二级升一级");
            Assert.Equal("T||", Levels());
        }

        [Fact]
        public void DocTypeIsSetToTheChosenCode()
        {
            Open("course-doc", Row("a"), Row("b"));
            Select("title", 0, 1);
            // The item's path is three texts deep; both selected rows are expected to get doctype
            // "VI".
            Run("修改文献类型", "课节内容常用类", "VI 教学视频(长)");
            Assert.All(lorranix.Dao.Data.getResources("course-doc"), r => Assert.Equal("VI", r.doctype));
        }

        [Fact]
        public void GenerateFileNamesWithTheGivenExtension()
        {
            Open("course-name", Row("a"), Row("b"));
            Select("title", 0, 1);
            // The item asks for the extension in frmFileType, which Dialog fills in and confirms.
            Dialog<frmFileType>(() => Menu("生成文件名").PerformClick(), f =>
            {
                Field<TextBox>(f, "tbExtName").Text = ".mp4";
                Field<Button>(f, "btnOK").PerformClick();
            });
            // The expected name is twelve digits, more digits, two hex digits, then 1 for the
            // first selected row and 2 for the second, plus the extension.
            Assert.Matches(@"^\d{12}\d+[0-9a-f]{2}1\.mp4$", Server("course-name", "a").filename);
            Assert.Matches(@"^\d{12}\d+[0-9a-f]{2}2\.mp4$", Server("course-name", "b").filename);
        }
    
        [Fact]
        public void RenameLocalFilesCopiesThemIntoTheChosenWorkFolder()
        {
            var src = Path.Combine(Path.GetTempPath(), "rescatcher-src.mp4");
            File.WriteAllText(src, "video");
            Open("course-mi", Row("a", filename: "第1讲.mp4", source: src), Row("b", filename: "b.mp4", source: "http://example.test/b.mp4"));
            // Until a work folder is set, the item only shows this message; Message clicks OK on
            // it.
            Assert.Equal("请先设置工作目录", Message(() => Menu("重命名本地文件").PerformClick()));

            // the work folder, chosen in the folder dialog from a double click on the status label
            var home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var work = Path.Combine(home, "rescatcher-work");
            // A folder left from an earlier run is removed, so the Single check below counts only
            // this run's copy.
            if (Directory.Exists(work)) Directory.Delete(work, true);
            Directory.CreateDirectory(work);
            var label = Field<ToolStripItem>(Window, "tsslWorkSpace");
            var strip = Field<StatusStrip>(Window, "statusStrip1");
            // label.Bounds is relative to the strip, so the strip converts the point; repeat 2
            // makes the double click.
            XClick(Get(() => strip.PointToScreen(new System.Drawing.Point(label.Bounds.X + 10, label.Bounds.Y + label.Bounds.Height / 2))), repeat: 2);
            Form dlg = null;
            // DialogForm is Mono's folder browser; the Personal node sits under its first root
            // node.
            Until(() => (dlg = FindForm(f => f.GetType().Name == "DialogForm")) != null);
            dlg.Invoke((Action)(() =>
            {
                var tree = dlg.Controls.OfType<TreeView>().Single();
                var personal = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Personal");
                personal.Expand();
                tree.SelectedNode = personal.Nodes.Cast<TreeNode>().First(n => n.Text == "rescatcher-work");
                dlg.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            }));
            // The work folder is stored only once the dialog's OK has been handled, so the test
            // polls for it.
            Until(() => Runtime.WorkPath == work);

            Do(() => Menu("重命名本地文件").PerformClick());
            // The local source is copied to work/IxneRenGaozhiResCatcher/<rno>/<filename>; the row
            // with an http source yields no file.
            Assert.Equal("video", File.ReadAllText(Path.Combine(work, "IxneRenGaozhiResCatcher", "course-mi", "第1讲.mp4")));
            Assert.Single(Directory.GetFiles(Path.Combine(work, "IxneRenGaozhiResCatcher", "course-mi")));
        }
    
        [Fact]
        public void GenerateFileTypesFromTheLinkOrInTheBackgroundFromThePage()
        {
            // a web server that types /x as nothing known and every other page as pdf, once 测 is shown
            var shown = new System.Threading.ManualResetEventSlim();
            var page = new System.Net.HttpListener();
            page.Prefixes.Add("http://localhost:18091/");
            page.Start();
            new System.Threading.Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = page.GetContext();
                        // Each answer waits until shown is set (at most 15 s), so the row's
                        // pending status can be read first.
                        shown.Wait(15000);
                        // Only /x answers with a type other than pdf, and that row is expected to
                        // end as "无".
                        context.Response.ContentType = context.Request.Url.AbsolutePath == "/x" ? "application/octet-stream" : "application/pdf";
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            GC.Collect(); // no earlier dialog is finalized while the check below is on
            GC.WaitForPendingFinalizers();
            Control.CheckForIllegalCrossThreadCalls = true; // as under a debugger: a control touched off its UI thread throws
            try
            {
                Open("course-type", Row("pdf", filename: "讲义.doc", source: "http://example.test/docs/a.PDF"),
                    Row("p1", source: "http://localhost:18091/p1"), Row("p2", source: "http://localhost:18091/p2"),
                    Row("p3", filename: "第3讲", source: "http://localhost:18091/p3"), Row("x", source: "http://localhost:18091/x"));
                Select("title", 0, 1, 2, 3, 4);
                Run("生成文件类型");
                var pdf = Server("course-type", "pdf");
                // Typed at once from the link's extension: "a.PDF" gives "pdf", and filename
                // "讲义.doc" takes the new extension.
                Assert.Equal("pdf|讲义.pdf", pdf.filetype + "|" + pdf.filename);
                // Row 4 shows "测" in its _status column while its page check waits on the server
                // above.
                Assert.Equal("测", Cell(4, "_status"));
                shown.Set();
                // Once answers flow, the octet-stream page leaves row x with status "无".
                Until(() => Cell(4, "_status") == "无");
                Assert.All(new[] { "p1", "p2", "p3" }, t => Assert.Equal("pdf", Server("course-type", t).filetype));
                // p1 had no filename, so it gets a generated one of the same shape as in
                // GenerateFileNamesWithTheGivenExtension, ending in .pdf.
                Assert.Matches(@"^\d{12}\d+[0-9a-f]{2}1\.pdf$", Server("course-type", "p1").filename);
                // An existing name without an extension keeps its text and gains ".pdf".
                Assert.Equal("第3讲.pdf", Server("course-type", "p3").filename);
            }
            finally
            {
                // Closing the listener makes GetContext throw, which the catch swallows, ending
                // the thread; the cross-thread check is reset for later tests.
                page.Close();
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public void NumberingRulesAndTheFieldsTheyRefuse()
        {
            Open("course-no", Row("1.2 绪论", resourceno: "R7-7"), Row("第三章 2-1 实验"), Row("无编号", lessonnumber: 5));
            // This local Column shadows App.Column: it joins the server's values of a field across
            // the course's rows.
            string Column(string field) => string.Join(",", lorranix.Dao.Data.getResources("course-no").Select(r => r.GetValue(field)));
            Select("resourceno", 0, 1, 2);
            Run("自动编号", "字段内自动编号");
            // The first row's "R7-7" is continued into the next rows by raising its trailing
            // number: R7-8, R7-9.
            Assert.Equal("R7-7,R7-8,R7-9", Column("resourceno"));

            Click(0, "lessonnumber");
            Run("自动编号", "根据title智能编号");
            // With only row 0 selected, "1.2 绪论" gives 102, and the other rows keep 0 and 5.
            Assert.Equal("102,0,5", Column("lessonnumber"));
            Select("lessonnumber", 0, 1, 2);
            Run("自动编号", "根据title智能编号");
            // "第三章 2-1 实验" gives 201, while "无编号" has no number and keeps its 5.
            Assert.Equal("102,201,5", Column("lessonnumber"));
            Run("自动编号", "编号加100");
            Run("自动编号", "编号加10");
            // Adding 100 and then 10: 102 to 212, 201 to 311, 5 to 115.
            Assert.Equal("212,311,115", Column("lessonnumber"));
            Run("自动编号", "编号减100");
            Assert.Equal("112,211,15", Column("lessonnumber"));
            Run("自动编号", "编号减10");
            Assert.Equal("102,201,5", Column("lessonnumber"));
            Run("自动编号", "编号减100");
            Run("自动编号", "编号减100");
            Run("自动编号", "编号减10");
            // Where the amount is larger than the value, it stays: 102 goes to 2 and stays 2, 201
            // goes to 101, then 1, then stays 1, and 5 never changes.
            Assert.Equal("2,1,5", Column("lessonnumber"));

            var ids = Column("id");
            Select("id", 0, 1, 2);
            Run("自动编号", "字段内自动编号");
            Run("自动编号", "编号加100");
            // The id column is refused by both numbering items, so the ids stay as the server gave
            // them.
            Assert.Equal(ids, Column("id"));
            Select("cb_user", 0, 1, 2);
            Run("自动编号", "字段内自动编号");
            Run("自动编号", "根据title智能编号");
            // cb_user is refused too and keeps the value the rows were saved with.
            Assert.Equal("u-metel,u-metel,u-metel", Column("cb_user"));
        }

        [Fact]
        public void MainResourceEditsTheCourseOnTheServer()
        {
            Open("course-main");
            // frmMainRes is modal and is answered with real input from this thread, so Start is
            // used instead of Dialog.
            var done = Start(() => Menu("主干资源").PerformClick());
            var f = WaitForm<frmMainRes>();
            var count = Field<NumericUpDown>(f, "nudCount");
            var p = (System.Drawing.Point)f.Invoke((Func<System.Drawing.Point>)(() =>
            {
                Field<ComboBox>(f, "cbType").Text = "VI";
                // The type is set on the UI thread, and the point lies 20 px into the count box.
                return count.PointToScreen(new System.Drawing.Point(20, count.Height / 2));
            }));
            XClick(p, repeat: 2);
            Xdotool("type 5");
            // Double-clicking into the count box, typing 5 and pressing Return is how a user
            // enters the number and confirms.
            Xdotool("key Return");
            Until(() => done.IsSet);
            // The server prints each course edit as "COURSE rno" followed by that course's whole
            // field map.
            Until(() => ServerOut.Contains("COURSE course-main {\"mainres\":\"VI\",\"mainrescount\":\"5\"}"));
        }

        [Fact]
        public void DownloadPageListsTheUnpublishedRowsWithNameAndSource()
        {
            Open("course-dl0", Row("x"));
            // The only row has neither filename nor source, so the item refuses with this message.
            Assert.Equal("没有能下载的记录行(有filename, source字段内容, haspublished=false)", Message(() => Menu("生成下载列表页面").PerformClick()));

            Open("course-dl", Row("a", filename: "a&b.pdf", source: "http://example.test/a.pdf?x=1&y=2"), Row("b", source: "http://example.test/b.pdf"),
                Row("c", filename: "c.pdf", haspublished: 1, source: "http://example.test/c.pdf"));
            OpenFile(() => Menu("生成下载列表页面").PerformClick());
            // Only row a qualifies, because b lacks a filename and c is published. Its '&' is
            // written as "&amp;" in both the link and the text. OpenFile is used because the page
            // is then opened with Process.Start.
            Assert.Equal("<div><a href='http://example.test/a.pdf?x=1&amp;y=2'>a&amp;b.pdf</a></div>\r\n", File.ReadAllText(Path.Combine(Dir, "temp.html")));
        }
    
        /// <summary>
        /// The rows are returned in the order the server lists them, which the index checks below
        /// depend on.
        /// </summary>
        static Resource[] Rows(string rno) => lorranix.Dao.Data.getResources(rno).ToArray();

        [Fact]
        public void NameStandardPairsTwoRowsDirectly()
        {
            Open("course-ns2", Row("第1讲", filename: "v1.mp4", doctype: "VI"), Row("第1讲", filename: "v1.txt", doctype: "SU"));
            Select("title", 0, 1);
            Run("规整名称MP4--SRT");
            var rows = Rows("course-ns2");
            Assert.Equal("v1.mp4|1", rows[0].filename + "|" + rows[0].subtitle);
            // One VI and one SU row under one title: the video keeps its name with subtitle 1, and
            // the other takes the video name plus ".eng.srt" with subtitle 0.
            Assert.Equal("v1.mp4.eng.srt|0", rows[1].filename + "|" + rows[1].subtitle);
        }

        [Fact]
        public void NameStandardNamesTheThirdRowsLanguage()
        {
            Open("course-ns3", Row("第2讲", filename: "v2.mp4", doctype: "VI"), Row("第2讲", filename: "v2.txt", doctype: "SU"), Row("第2讲", filename: "v2c.txt", doctype: "SU"));
            Select("title", 0, 1, 2);
            // The third row of the group makes FrmOtherName ask for a language, and "chs" then
            // names it "v2.mp4.chs.srt".
            Dialog<FrmOtherName>(() => Menu("规整名称MP4--SRT").PerformClick(), f =>
            {
                Field<TextBox>(f, "tbLanguage").Text = "chs";
                Field<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal(new[] { "v2.mp4", "v2.mp4.eng.srt", "v2.mp4.chs.srt" }, Rows("course-ns3").Select(r => r.filename));
        }

        [Fact]
        public void NameStandardGroupsMoreRowsAndColoursTheSelectedGroup()
        {
            Open("course-ns4", Row("A", filename: "a.mp4", doctype: "VI"), Row("A", filename: "a.srt", doctype: "SU"), Row("B", filename: "b.MP4", doctype: "VI"), Row("B", filename: "b.SRT", doctype: "SU"));
            Select("title", 0, 1, 2, 3);
            Dialog<frmNameStandard>(() => Menu("规整名称MP4--SRT").PerformClick(), f =>
            {
                var tree = f.Controls.OfType<TreeView>().Single();
                // Choosing group B's node passes its rows' ids through idCallback. The colour
                // check runs inside the dialog's Invoke, still on the UI thread.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "将要处理的文件(2)").Nodes[1];
                Assert.Equal(new[] { false, false, true, true }, List.Items.Cast<ListViewItem>().Select(i => i.BackColor == System.Drawing.Color.LightPink));
                Field<Button>(f, "btnOK").PerformClick();
            });
            // The upper-case "b.MP4" is kept as it is in the subtitle's name.
            Assert.Equal("a.mp4|1,a.mp4.eng.srt|0,b.MP4|1,b.MP4.eng.srt|0", string.Join(",", Rows("course-ns4").Select(r => r.filename + "|" + r.subtitle)));
        }

        [Fact]
        public void NameStandardRefusesRowsThatDontFit()
        {
            Open("course-nse", Row("X", filename: "x.mp4", doctype: "VI"), Row("X", filename: "x.txt", doctype: "PI"), Row("Y", filename: "y.mp4", doctype: "VI"), Row("Y", filename: "y2.mp4", doctype: "VI"),
                Row("Z", filename: "z.srt", doctype: "SU"), Row("Z", filename: "z.txt", doctype: "SU"), Row("", filename: "w.mp4", doctype: "VI"), Row("", filename: "w.srt", doctype: "SU"));
            string Refusal(int a, int b)
            {
                Select("title", a, b);
                return Message(() => Menu("规整名称MP4--SRT").PerformClick());
            }
            // The pairs are refused in turn for a PI doctype, two videos, no video, and two blank
            // titles.
            Assert.Equal("至少有1个的doctype不在（VI,SU）之内。", Refusal(0, 1));
            Assert.Equal("视频文件多于1个", Refusal(2, 3));
            Assert.Equal("没有视频文件", Refusal(4, 5));
            Assert.Equal("至少有一组标题同时没有内容", Refusal(6, 7));
            // No refused pair had its rows changed on the server.
            Assert.All(Rows("course-nse"), r => Assert.Equal(0, r.subtitle));
        }

        [Fact]
        public void FileTypeFromTheLinksExtension()
        {
            Assert.Equal("pdf", lorranix.Util.FileType.GuessFileTypeFromLink("http://example.test/docs/a.PDF"));
            Assert.Equal("gz", lorranix.Util.FileType.GuessFileTypeFromLink("http://example.test/a.tar.gz"));
            // Only the part after the last dot counts, in lower case, so "a.tar.gz" gives "gz"; a
            // local Windows path works the same as a link.
            Assert.Equal("docx", lorranix.Util.FileType.GuessFileTypeFromLink(@"D:\课程\b.docx"));
            Assert.Equal("", lorranix.Util.FileType.GuessFileTypeFromLink("http://example.test/page"));
            Assert.Equal("", lorranix.Util.FileType.GuessFileTypeFromLink("http://example.test/.hidden"));
            Assert.Equal("", lorranix.Util.FileType.GuessFileTypeFromLink("http://example.test/a.action"));
            // A link with no extension, a name that starts with a dot, "a.action", and an empty
            // string all give "".
            Assert.Equal("", lorranix.Util.FileType.GuessFileTypeFromLink(""));
        }
    }
}
