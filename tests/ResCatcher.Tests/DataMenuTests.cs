/*
 * Drives the running main window through its 数据 and 主菜单 menus and checks what the list, the status
 * labels and the server hold afterwards. Each test opens its own course with Open. It then clicks
 * menu items, answers dialogs, and compares the list rows (read from each item's Tag as a
 * Resource), Runtime state and label text. Reloading, switching courses, column search and the log
 * folder are covered.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using lorranix;
using lorranix.Dao;
using lorranix.Model.Ixneren;
using lorranix.Util;
using lorranix.Views;
using Xunit;
using static ResCatcher.Tests.App;

namespace ResCatcher.Tests
{
    // 数据 and 主菜单
    public class DataMenuTests
    {
        /// <summary>
        /// Titles come from the Resource in each item's Tag, not from the cell text, so the order
        /// matches the list's item order.
        /// </summary>
        static string[] Titles() => Get(() => List.Items.Cast<ListViewItem>().Select(i => ((Resource)i.Tag).title).ToArray());

        [Fact]
        public void ReopenReloadsTheCourseFromTheServer()
        {
            // Data.save adds r2 on the server only; the list still shows r1 until the reopen item
            // fetches the course again.
            Open("course-r", Row("r1"));
            Assert.True(Data.save(new Resource { rno = "course-r", title = "r2" }).success);
            Assert.Equal(new[] { "r1" }, Titles());
            Do(() => Field<ToolStripMenuItem>(Window, "tsslReOpen").PerformClick());
            Assert.Equal(new[] { "r1", "r2" }, Titles());
        }

        [Fact]
        public void OpenOtherCourseTakesTheClipboardAndLoadsIt()
        {
            // course-b is stored with a row first and course-a is then opened, so loading b1 later
            // can only come from switching back through the dialog.
            Open("course-b", Row("b1"));
            Open("course-a");
            Do(() => Clipboard.SetText("course-b"));
            // The dialog must show the clipboard text already in textBox1; button2 then confirms
            // and switches Runtime.rno, the list and both status labels to course-b.
            Dialog<frmOpen>(() => Field<ToolStripMenuItem>(Window, "tsslNewParent").PerformClick(), f =>
            {
                Assert.Equal("course-b", Field<TextBox>(f, "textBox1").Text);
                Field<Button>(f, "button2").PerformClick();
            });
            Assert.Equal("course-b", Runtime.rno);
            Assert.Equal(new[] { "b1" }, Titles());
            Assert.Equal("rno=course-b", Get(() => Label("tsslWorkSpace")));
            Assert.Equal("总计=1", Get(() => Label("tsslTotalResourcesCount")));
        }

        [Fact]
        public void SearchNeedsAClickedColumnThenSelectsMatchingRows()
        {
            Open("course-s", Row("Alpha one"), Row("beta"), Row("alpha two"));
            var search = Field<ToolStripMenuItem>(Window, "tsmiSearch");
            var panel = Field<Panel>(Window, "pnlSearch");
            var keyword = Field<TextBox>(Window, "SearchPanelTbKeyword");
            // The point lies 60 pixels below the third row's bottom, which is empty list area, so
            // the click clears the current column to -1.
            var below = Get(() => List.PointToScreen(new System.Drawing.Point(300, List.Items[2].Bounds.Bottom + 60)));
            XClick(below);
            Assert.Equal(-1, Runtime.currentColumnIndex);
            // Without a clicked column the search item shows only this prompt and opens no panel.
            Assert.Equal("请选择一个要搜索的字段", Message(() => search.PerformClick()));

            Click(1, "title");
            Do(() => search.PerformClick());
            // The search panel is opened by setting its height to 25 and closed by setting it back
            // to 0.
            Assert.Equal(25, Get(() => panel.Height));
            Assert.Equal("title=", Get(() => Field<Label>(Window, "lbField").Text));
            Do(() => keyword.Text = "alpha");
            // Typing alone selects matching rows, and the match ignores case: "alpha" selects
            // "Alpha one" (0) and "alpha two" (2) but not "beta" (1).
            Assert.Equal(new[] { 0, 2 }, Get(() => List.SelectedIndices.Cast<int>().ToArray()));
            // Enter ('\r') closes the panel.
            Do(() => Call(keyword, "OnKeyPress", new KeyPressEventArgs('\r')));
            Assert.Equal(0, Get(() => panel.Height));
        }

        [Fact]
        public void OpenFolderShowsTheLogOfTheDay()
        {
            OpenFile(() => Field<ToolStripMenuItem>(Window, "打开目录ToolStripMenuItem").PerformClick());
            var log = Debugger.GetLogDirectory() + "log-" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            // FileShare.ReadWrite lets the log be read while it is still held open for writing.
            using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                Assert.Contains("启动成功", reader.ReadToEnd());
            }
        }
    }
}
