/*
 * Clicks the list's context-menu items and mouse shortcuts, then checks the cells, the status
 * labels and the server copy of each resource. Most tests select rows or click one cell with Click
 * or Select to fix the current row and column, then fire a menu item or answer its dialog. Several
 * tests also show that the rno column is fixed: paste, the whole-value edit and the part edit all
 * leave it unchanged. Refused server saves show as 错 in the row's _status cell.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using lorranix.Dao;
using lorranix.Model.Ixneren;
using lorranix.Views;
using Xunit;
using static ResCatcher.Tests.App;

namespace ResCatcher.Tests
{
    // The designer's context menu of the list, and its mouse shortcuts
    public class ListMenuTests
    {
        /// <summary>
        /// Menu items are fields of the main window.
        /// </summary>
        static ToolStripMenuItem Item(string name) => Field<ToolStripMenuItem>(Window, name);

        [Fact]
        public void CopyAndPasteACellThroughTheServerButNotIntoAFixedField()
        {
            Open("course-cp", Row("第二章 方法"), Row("second"));
            // no cell clicked: a click on the list's empty area, then 粘贴
            XClick(Get(() => List.PointToScreen(new System.Drawing.Point(List.Width / 2, List.Height / 2))));
            Do(() => Item("tsmiPaste").PerformClick());
            Assert.Null(Server("course-cp", "second").author);
            Click(0, "title");
            Do(() => Item("tsmiCmCopy").PerformClick());
            Assert.Equal("第二章 方法", Get(() => Clipboard.GetText()));
            // The title copied from row 0 is pasted into row 1's author, updating both the cell
            // and the server record.
            Click(1, "author");
            Do(() => Item("tsmiPaste").PerformClick());
            Assert.Equal("第二章 方法", Cell(1, "author"));
            Assert.Equal("第二章 方法", Server("course-cp", "second").author);

            Do(() => Clipboard.SetText("middle"));
            // A button-2 click on a cell pastes the clipboard text into it directly. With an empty
            // clipboard the same click keeps the old value ("middle").
            Click(0, "author", button: 2);
            Assert.Equal("middle", Server("course-cp", "第二章 方法").author);
            Do(() => Clipboard.Clear());
            Click(0, "author", button: 2);
            Assert.Equal("middle", Server("course-cp", "第二章 方法").author);

            // rno is fixed, so pasting there keeps the course number in the cell and on the
            // server.
            Click(0, "rno");
            Do(() => Item("tsmiPaste").PerformClick());
            Assert.Equal("course-cp", Cell(0, "rno"));
            Assert.Equal("course-cp", Server("course-cp", "第二章 方法").rno);
        }

        [Fact]
        public void SelectAllSelectsEveryRow()
        {
            Open("course-all", Row("a"), Row("b"), Row("c"));
            Do(() => Item("tsslSelectAll").PerformClick());
            Assert.Equal(3, Get(() => List.SelectedItems.Count));
            Assert.Equal("选中=3", Get(() => Label("tsslSelectedRows")));
        }

        [Fact]
        public void ResaveSavesTheSelectedRowsAndMarksARefusal()
        {
            Open("course-rs", Row("kept"), Row("gone"));
            // The record is deleted on the server only, so the list keeps a row whose resave the
            // server refuses.
            Assert.True(Data.delete(Server("course-rs", "gone")).success);
            Select("title", 0, 1);
            Do(() => Item("tsslReSave").PerformClick());
            Assert.Equal("存", Cell(0, "_status"));
            // Row 0 is saved (存) and row 1 is refused (错) in the same pass, so one failure does
            // not stop the other rows.
            Assert.Equal("错", Cell(1, "_status"));
            Assert.NotNull(Server("course-rs", "kept"));
        }

        [Fact]
        public void EditWholeSetsOneValueForTheSelectedRowsAndDoubleClickOpensIt()
        {
            Open("course-ew", Row("a"), Row("b"));
            Select("author", 0, 1);
            Dialog<frmEditWhole>(() => Item("tsmiEditWhole").PerformClick(), f =>
            {
                Assert.Equal("author=", Field<Label>(f, "lbField").Text);
                // The surrounding spaces are trimmed: both authors end up as "张三".
                Field<TextBox>(f, "textBox1").Text = " 张三 ";
                Field<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal(new[] { "张三", "张三" }, new[] { "a", "b" }.Select(t => Server("course-ew", t).author));

            // A double click on a cell opens the same dialog for that one cell, prefilled with its
            // value. The dialog is modal on the UI thread, so it is driven through its own Invoke,
            // and the save is awaited by polling the server.
            Click(0, "title", repeat: 2);
            var dlg = WaitForm<frmEditWhole>();
            dlg.Invoke((System.Action)(() =>
            {
                Assert.Equal("a", Field<TextBox>(dlg, "textBox1").Text);
                Field<TextBox>(dlg, "textBox1").Text = "a2";
                Field<Button>(dlg, "btnOK").PerformClick();
            }));
            Until(() => Server("course-ew", "a2") != null);
        }

        [Fact]
        public void AnEditTheServerRefusesIsMarked()
        {
            Open("course-ewr", Row("a"));
            Click(0, "lessonnumber");
            Dialog<frmEditWhole>(() => Item("tsmiEditWhole").PerformClick(), f =>
            {
                // lessonnumber takes only a number. Text such as "第一课" is refused, so the row
                // shows 错 and the cell and the server keep 0.
                Field<TextBox>(f, "textBox1").Text = "第一课";
                Field<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal("错|0", Cell(0, "_status") + "|" + Cell(0, "lessonnumber"));
            Assert.Equal(0, Server("course-ewr", "a").lessonnumber);
        }

        [Fact]
        public void EditWholeRefusesAFixedField()
        {
            Open("course-ewf", Row("a"));
            Click(0, "rno", repeat: 2);
            // The pause gives an edit dialog time to appear if one would; none may appear for the
            // fixed rno column.
            Thread.Sleep(500);
            Assert.Null(FindForm(f => f is frmEditWhole));
            Assert.Equal("course-ewf", Server("course-ewf", "a").rno);
        }

        [Fact]
        public void EditPartReplacesAPartOfTheColumn()
        {
            Open("course-ep", Row("第1讲 上"), Row("第2讲 上"));
            Select("title", 0, 1);
            Dialog<frmEditPart>(() => Item("tsmiEditPart").PerformClick(), f =>
            {
                Field<TextBox>(f, "tbOld").Text = "上";
                Field<TextBox>(f, "tbNew").Text = "下";
                Field<Button>(f, "btnOK").PerformClick();
            });
            Assert.NotNull(Server("course-ep", "第1讲 下"));
            Assert.NotNull(Server("course-ep", "第2讲 下"));

            Click(0, "rno");
            // The part edit on rno must return within 2 seconds, meaning no modal dialog is opened
            // for a fixed column.
            Assert.True(Start(() => Item("tsmiEditPart").PerformClick()).Wait(2000));
            Assert.Equal("course-ep", Server("course-ep", "第1讲 下").rno);
        }

        [Fact]
        public void SendToThunderAddsATaskForEachRowWithSourceAndFilename()
        {
            // Row v has a source and a file name, and row n has only a source, so one task should
            // be sent.
            Open("course-xl", Row("v", "http://example.test/v.mp4", "v.mp4"), Row("n", "http://example.test/n.mp4"));
            Select("title", 0, 1);
            var output = new StringWriter();
            var saved = System.Console.Out;
            // Console output is captured and Console.Out is restored in finally, so later tests
            // write to the real output.
            System.Console.SetOut(output);
            try
            {
                Do(() => Item("tsmiSendToXL").PerformClick());
            }
            finally
            {
                System.Console.SetOut(saved);
            }
            Assert.Equal("THUNDER TASK http://example.test/v.mp4 v.mp4", output.ToString().Trim());
            // Only row v is marked YES in the xunlei column; row n is left empty.
            Assert.Equal("YES|", Cell(0, "xunlei") + "|" + Cell(1, "xunlei"));
        }

        [Fact]
        public void DeleteAsksThenRemovesTheSelectedRowsFromServerAndList()
        {
            Open("course-del", Row("keep"), Row("drop"));
            Click(1, "title");
            // Answering No to the confirmation keeps both rows; the message counts the selected
            // rows (1 here).
            Assert.Equal("你确定要删除1条记录吗?删除后不可恢复！", Message(() => Item("tsmiCmDelete").PerformClick(), DialogResult.No));
            Assert.Equal(2, Get(() => List.Items.Count));
            Message(() => Item("tsmiCmDelete").PerformClick(), DialogResult.Yes);
            // After Yes, both the list and the server hold only "keep".
            Assert.Equal(new[] { "keep" }, Get(() => List.Items.Cast<ListViewItem>().Select(i => ((Resource)i.Tag).title).ToArray()));
            Assert.Equal(new[] { "keep" }, Data.getResources("course-del").Select(r => r.title));
        }
    }
}
