/*
 * Feeds drop events straight into the list's OnDragDrop and checks the rows it adds and what
 * reaches the server. Dropped paths become one Resource for each file, and a folder is walked down
 * to its files. HTML fragments give one Resource for each link, and plain text gives one Resource
 * for the URL. Each row's _status marks the outcome: 存 when saved, 重 when already stored, 错 when
 * the save fails.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using lorranix;
using lorranix.Model.Ixneren;
using Xunit;
using static ResCatcher.Tests.App;

namespace ResCatcher.Tests
{
    // Dropping onto the list
    public class DropTests
    {
        static void Drop(DataObject data)
        {
            // The drop goes through the list's protected OnDragDrop with Copy as the allowed and
            // the current effect, so no real drag is needed.
            Do(() => Call(List, "OnDragDrop", new DragEventArgs(data, 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy)));
        }

        static Resource[] Rows() => Get(() => List.Items.Cast<ListViewItem>().Select(i => (Resource)i.Tag).ToArray());

        [Fact]
        public void DroppedFilesAndFoldersAreSavedOneResourceAFileAndRepeatsMarked()
        {
            // A fixed temp folder is reused across runs; WriteAllText overwrites the files, so
            // reruns start from the same contents.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "rescatcher-drop")).FullName;
            File.WriteAllText(Path.Combine(dir, "a.mp4"), "v");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "b.srt"), "s");
            Open("course-drop");
            Drop(new DataObject(DataFormats.FileDrop, new[] { Path.Combine(dir, "a.mp4"), Path.Combine(dir, "sub") }));
            // The folder sub is not stored itself; its file b.srt becomes the second row. Titles
            // are file names, and sources join the folder and file with '/'.
            Assert.Equal(new[] { "a.mp4|" + dir + "/a.mp4|存", "b.srt|" + dir + "/sub/b.srt|存" },
                Rows().Select(r => r.title + "|" + r.source + "|" + r._status));
            Assert.Equal("总计=2", Get(() => Label("tsslTotalResourcesCount")));
            Assert.Equal(dir + "/sub/b.srt", Server("course-drop", "b.srt").source);

            // Dropping a.mp4 again adds a row marked 重, while the server still holds two
            // resources, so a repeat is not saved twice.
            Drop(new DataObject(DataFormats.FileDrop, new[] { Path.Combine(dir, "a.mp4") }));
            Assert.Equal("重", Rows().Last()._status);
            Assert.Equal(2, lorranix.Dao.Data.getResources("course-drop").Count);
        }

        [Fact]
        public void AFailedSaveIsMarked()
        {
            Open("course-fail");
            // Development mode points the API at port 18087, so the save fails.
            Runtime.AppArgs.Add("mode=development"); // its API is not running here
            try
            {
                Drop(new DataObject(DataFormats.StringFormat, "http://example.test/x.pdf"));
            }
            finally
            {
                // Runtime.AppArgs is shared by all tests, so the flag is removed even when the
                // drop throws.
                Runtime.AppArgs.Remove("mode=development");
            }
            // The failed row stays in the list with 错, and the server holds nothing for the
            // course.
            Assert.Equal("错", Rows().Single()._status);
            Assert.Empty(lorranix.Dao.Data.getResources("course-fail"));
        }

        [Fact]
        public void DroppedLinksOfAPageOrTextBecomeResources()
        {
            Open("course-web");
            // Clipboard HTML carries a SourceURL header that becomes each row's refpage. Link text
            // is taken without inner tags (<b>), entities are decoded in both text and href (&amp;
            // → &), and single- and double-quoted hrefs are both read.
            var html = "Version:0.9\r\nSourceURL:http://example.test/page.html\r\n<html><body>"
                + "<a href=\"http://example.test/a.pdf\">第一章 &amp; 讲义</a> <a href='http://example.test/b.mp4?x=1&amp;y=2'><b>视频</b></a></body></html>";
            var data = new DataObject();
            data.SetData(DataFormats.Html, html);
            Drop(data);
            Assert.Equal(new[]
            {
                "第一章 & 讲义|http://example.test/a.pdf|http://example.test/page.html",
                "视频|http://example.test/b.mp4?x=1&y=2|http://example.test/page.html"
            }, Rows().Select(r => r.title + "|" + r.source + "|" + r.refpage));

            // Plain text gives a row with an empty title whose refpage is the URL itself.
            Drop(new DataObject(DataFormats.StringFormat, "http://example.test/c.doc"));
            Assert.Equal("|http://example.test/c.doc|http://example.test/c.doc", new[] { Rows().Last() }.Select(r => r.title + "|" + r.source + "|" + r.refpage).Single());

            data = new DataObject();
            // A page whose html tag carries attributes (lang) is parsed the same way; the server
            // then holds all four resources.
            data.SetData(DataFormats.Html, "Version:0.9\r\nSourceURL:http://example.test/p2.html\r\n<html lang=\"zh\"><body><a href=\"http://example.test/d.pdf\">第四章</a></body></html>");
            Drop(data);
            Assert.Equal("第四章|http://example.test/d.pdf|http://example.test/p2.html", new[] { Rows().Last() }.Select(r => r.title + "|" + r.source + "|" + r.refpage).Single());
            Assert.Equal(4, lorranix.Dao.Data.getResources("course-web").Count);
        }
    }
}
