/*
 * Context-menu handlers that rewrite fields of resource rows shown in a ListView: punctuation and
 * extension cleanup, moving titles between levels, doc type, generated file names and types,
 * numbering, a download page, local file copies and subtitle renames. Most handlers climb from the
 * clicked menu item to the owner item whose Tag holds the ListView, read the target column index
 * from that ListView's Tag, and loop over the selected rows. Each resource field write goes
 * through changeResourceField, which saves to the data layer, updates the in-memory resource only
 * on success, sets a status mark and repaints the matching row through Refresh. setListView must
 * be called before any write, because that row lookup searches the static ListView. Web-based file
 * type guessing runs on a worker thread and marshals its writes back to the UI thread through
 * Invoke.
 */
using Guodao;
using Guodao.Collections.Generic;
using lorranix.Model;
using lorranix.Model.Dao;
using lorranix.Views;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace lorranix.Menu
{
    public class MenuHandler
    {
        /// <summary>
        /// ListView searched by changeResourceField to find and repaint the row of an edited
        /// resource; stays null until setListView is called.
        /// </summary>
        static ListView listView = null;
        public static void setListView(ListView lv)
        {
            listView = lv;
        }

        // 修改资源字段
        private static void changeResourceField(Model.Ixneren.Resource res, string field, string value)
        {
            // A null resource is skipped, so rows whose Tag is not a Resource produce no save and
            // no repaint.
            if (res == null) return;

            // The data layer is written first; the in-memory resource changes only when that save
            // reports success, so a failed save leaves the old value on screen, marked "错" instead
            // of "存".
            var editresult = Dao.Data.edit(res.id, field, value);
            if (editresult != null && editresult.success)
            {
                res.SetValue(field, value);
                res.changeStatus("存");
            }
            else
                res.changeStatus("错");

            // Rows are matched by id rather than by object reference, and the loop stops at the
            // first match, so only one row is repainted per edit.
            foreach (ListViewItem lvi in listView.Items)
            {
                var mr = lvi.Tag as Model.Ixneren.Resource;
                if (mr.id == res.id)
                {
                    Refresh(lvi);
                    break;
                }
            }
        }

        /// <summary>
        /// Rewrites every cell of a row from its Resource: column 0 shows the "_status" value, and
        /// each later column shows the field whose name equals that column's header text in
        /// Runtime.workListView.
        /// </summary>
        private static void Refresh(ListViewItem lvi)
        {
            // 更新对应的ListViewItem显示
            Model.Ixneren.Resource res = lvi.Tag as Model.Ixneren.Resource;
            if (res != null)
            {
                lvi.Text = res.GetValue("_status", true).ToString();
                for (var i = 1; i < Runtime.workListView.Columns.Count; i++)
                {
                    lvi.SubItems[i].Text = res.GetValue(Runtime.workListView.Columns[i].Text, true).ToString();
                }
                // The Tag is set back to the same resource, so the row stays bound to the object
                // it was read from.
                lvi.Tag = res;
            }
        }

        // 中文转英文符号
        public void Cn2En_Click(object sender, EventArgs e)
        {
            // The clicked item sits in a drop-down whose OwnerItem carries the ListView in its
            // Tag, and that ListView's Tag holds the int index of the column being edited; this
            // handler and the other menu handlers that climb the same way all depend on these two
            // Tags being set before the menu opens.
            ToolStripMenuItem s = (ToolStripMenuItem)sender;
            ToolStripDropDownMenu pop = (ToolStripDropDownMenu)s.Owner;
            ToolStripMenuItem owner = (ToolStripMenuItem)pop.OwnerItem;
            var wlv = owner.Tag as ListView;

            ListView.SelectedListViewItemCollection sri = wlv.SelectedItems;

            int columnIndex = (int)wlv.Tag;
            string fieldName = wlv.Columns[columnIndex].Text;

            // 一行一行修改
            for (var i = 0; i < sri.Count; i++)
            {
                ListViewItem cur = sri[i];
                Model.Ixneren.Resource cRow = sri[i].Tag as Model.Ixneren.Resource;

                // The source text is the cell's displayed text, not the resource field, so the
                // edit starts from what the user sees in the list.
                var oldValue = cur.SubItems[columnIndex].Text;
                var newValue = oldValue;
                // Each full-width punctuation mark is replaced by its ASCII counterpart, one mark
                // at a time; for example "a，b：c" becomes "a,b:c".
                newValue = newValue.Replace("，", ",");
                newValue = newValue.Replace("；", ";");
                newValue = newValue.Replace("“", "\"");
                newValue = newValue.Replace("”", "\"");
                newValue = newValue.Replace("。", ".");
                newValue = newValue.Replace("《", "<");
                newValue = newValue.Replace("》", ">");
                newValue = newValue.Replace("【", "[");
                newValue = newValue.Replace("】", "]");
                newValue = newValue.Replace("？", "?");
                newValue = newValue.Replace("－", "-");
                newValue = newValue.Replace("、", @"\");
                newValue = newValue.Replace("：", ":");

                // Only changed values are saved, so rows without full-width punctuation cause no
                // write and no status change.
                if (newValue != oldValue)
                    changeResourceField(cRow, fieldName, newValue);
            }
        }

        // 清理标点
        public void CleanCharAuto_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem s = (ToolStripMenuItem)sender;
            ToolStripDropDownMenu pop = (ToolStripDropDownMenu)s.Owner;
            ToolStripMenuItem owner = (ToolStripMenuItem)pop.OwnerItem;
            var wlv = owner.Tag as ListView;

            ListView.SelectedListViewItemCollection sri = wlv.SelectedItems;

            int columnIndex = (int)wlv.Tag;
            string fieldName = wlv.Columns[columnIndex].Text;

            // 一行一行修改
            for (var i = 0; i < sri.Count; i++)
            {
                ListViewItem cur = sri[i];
                Model.Ixneren.Resource cRow = sri[i].Tag as Model.Ixneren.Resource;

                var oldValue = cur.SubItems[columnIndex].Text;
                // Trims only trailing characters, repeatedly, from the set . ; , space, tab and
                // CR; for example "abc.; " becomes "abc", while marks inside the text stay.
                var newValue = oldValue.TrimEnd(new char[] { '.', ';', ',', ' ', '\t', '\r' });
                if (newValue != oldValue)
                    changeResourceField(cRow, fieldName, newValue);
            }
        }

        // 清理文件名后缀后面的部分
        public void CleanFileExtName_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem s = (ToolStripMenuItem)sender;
            ToolStripDropDownMenu pop = (ToolStripDropDownMenu)s.Owner;
            ToolStripMenuItem owner = (ToolStripMenuItem)pop.OwnerItem;
            var wlv = owner.Tag as ListView;

            ListView.SelectedListViewItemCollection sri = wlv.SelectedItems;

            int columnIndex = (int)wlv.Tag;
            string fieldName = wlv.Columns[columnIndex].Text;

            // 一行一行修改
            for (var i = 0; i < sri.Count; i++)
            {
                ListViewItem cur = sri[i];
                Model.Ixneren.Resource cRow = sri[i].Tag as Model.Ixneren.Resource;

                var oldValue = cur.SubItems[columnIndex].Text;
                // Values without any dot are left untouched; otherwise everything from the last
                // dot on is cut, so "a.b.pdf" becomes "a.b".
                if (!oldValue.Contains(".")) continue;
                var newValue = oldValue.Substring(0, oldValue.LastIndexOf("."));
                if (newValue != oldValue)
                    changeResourceField(cRow, fieldName, newValue);
            }
        }

        // 章、节标题提升（降低）指定层数
        public void Title_Level_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem s = (ToolStripMenuItem)sender;
            ToolStripDropDownMenu pop = (ToolStripDropDownMenu)s.Owner;
            ToolStripMenuItem owner = (ToolStripMenuItem)pop.OwnerItem;
            var wlv = owner.Tag as ListView;

            ListView.SelectedListViewItemCollection sri = wlv.SelectedItems;

            int columnIndex = (int)wlv.Tag;
            string fieldName = wlv.Columns[columnIndex].Text;

            for (var i = 0; i < sri.Count; i++)
            {
                Model.Ixneren.Resource cRow = sri[i].Tag as Model.Ixneren.Resource;

                // The menu item's Tag is two digits, source level then target level, with 1 for
                // title, 2 for sectitle and 3 for paratitle; "12" copies title into sectitle and
                // then empties title. Any other Tag value does nothing.
                switch (s.Tag.ToString())
                {
                    case "12":
                        // The copied value is read from the resource before the clearing write
                        // runs, so the order copy-then-clear keeps the text; swapping the two
                        // calls would copy an empty string.
                        changeResourceField(cRow, "sectitle", cRow.title);
                        changeResourceField(cRow, "title", "");
                        break;
                    case "13":
                        changeResourceField(cRow, "paratitle", cRow.title);
                        changeResourceField(cRow, "title", "");
                        break;
                    case "23":
                        changeResourceField(cRow, "paratitle", cRow.sectitle);
                        changeResourceField(cRow, "sectitle", "");
                        break;
                    case "31":
                        changeResourceField(cRow, "title", cRow.paratitle);
                        changeResourceField(cRow, "paratitle", "");
                        break;
                    case "32":
                        changeResourceField(cRow, "sectitle", cRow.paratitle);
                        changeResourceField(cRow, "paratitle", "");
                        break;
                    case "21":
                        changeResourceField(cRow, "title", cRow.sectitle);
                        changeResourceField(cRow, "sectitle", "");
                        break;
                }
            }
        }

        // 修改类型
        public void DocType_Change_Click(object sender, EventArgs e)
        {
            // The doc-type items sit one menu level deeper than the other handlers, so the owner
            // chain is climbed twice before the ListView is reached.
            ToolStripMenuItem s = (ToolStripMenuItem)sender;
            ToolStripDropDownMenu pop = (ToolStripDropDownMenu)s.Owner;
            ToolStripItem popOwner = pop.OwnerItem;
            ToolStripDropDownMenu pop2 = (ToolStripDropDownMenu)popOwner.Owner;
            ToolStripMenuItem owner = (ToolStripMenuItem)pop2.OwnerItem;
            var wlv = owner.Tag as ListView;

            ListView.SelectedListViewItemCollection sri = wlv.SelectedItems;

            int columnIndex = (int)wlv.Tag;
            string fieldName = wlv.Columns[columnIndex].Text;

            for (var i = 0; i < sri.Count; i++)
            {
                Model.Ixneren.Resource cRow = sri[i].Tag as Model.Ixneren.Resource;

                // The new doctype is the clicked item's Tag text, written to every selected row
                // regardless of the clicked column.
                string rightDocType = s.Tag.ToString();
                changeResourceField(cRow, "doctype", rightDocType);
            }
        }

        // 自动产生临时的文件名
        public void GenerateFileName_Click(object sender, EventArgs e)
        {
            Views.frmFileType dlg = new Views.frmFileType();
            string FilenameExt = "";
            // Cancelling the dialog leaves every row unchanged; on OK the dialog's FileName is
            // used as the extension.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FilenameExt = dlg.FileName;
            }
            else
                return;


            // This item carries the ListView directly in its own Tag, not through a parent
            // drop-down.
            ToolStripMenuItem owner = (ToolStripMenuItem)sender;
            var wlv = owner.Tag as ListView;
            int sn_step = 0;
            // The batch number is bumped once per click and wraps from 256 back to 1, so it always
            // fits the two hex digits GenName prints; for example 255 becomes 256 and is reset to
            // 1.
            if (++Runtime.sn >= 256)
                Runtime.sn = 1;

            // sn_step restarts at 1 for each click, so rows get 1, 2, 3 in selection order within
            // the batch.
            foreach (ListViewItem item in wlv.SelectedItems)
            {
                Model.Ixneren.Resource cRow = item.Tag as Model.Ixneren.Resource;

                changeResourceField(cRow, "filename", GenName(Runtime.sn, ++sn_step, FilenameExt));
            }
        }

        /// <summary>
        /// Builds a name from the current time as yyMMddHHmmss, a number taken from the first
        /// network card's MAC address, the batch as two lowercase hex digits, the per-row step, and
        /// the extension; with mac 0, batch 3, step 7 and ext "pdf" the tail is "0037.pdf".
        /// </summary>
        private string GenName(int batch, int sn, string ext)
        {
            int mac = 0;

            try
            {
                // Only the last five characters of the MAC string are kept and their separators
                // removed, leaving up to four hex digits that are parsed as a base-16 number and
                // printed in decimal.
                var macV = Guodao.Hardware.NetCard.GetMacAndIP()[0].mac;
                if (macV.Length > 5)
                {
                    macV = macV.Substring(macV.Length - 5);
                    macV = macV.Replace("-", "").Replace(":", "");
                }
                if (macV != "")
                    mac = Convert.ToInt32(macV, 16);
            }
            catch
            {

            }

            return string.Format("{0}{1}{2}{3}.{4}",
                DateTime.Now.ToString("yyMMddHHmmss"),
                mac,
                string.Format("{0:x2}", batch),
                sn,
                ext
                );
        }

        // 自动分析文件类型
        public void GenerateFileType_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem owner = (ToolStripMenuItem)sender;
            var wlv = owner.Tag as ListView;
            ListView.SelectedListViewItemCollection sri = wlv.SelectedItems;
            // This batch counter is shared with GenerateFileName, and i numbers the generated
            // names across both the synchronous and the background passes.
            Runtime.sn++;
            int i = 0;
            Queue<Model.Ixneren.Resource> guessFileType_WebQueue = new Queue<Model.Ixneren.Resource>();
            foreach (ListViewItem cur in sri)
            {
                Model.Ixneren.Resource cRow = cur.Tag as Model.Ixneren.Resource;


                // 从链接中猜测文件类型
                var source = cRow?.GetValue("source", true)?.ToString();

                // An empty result means the link alone did not reveal a type, which sends the row
                // to the web-lookup queue instead.
                string guessedExt = Util.FileType.GuessFileTypeFromLink(source);

                if (guessedExt != "")
                {
                    // 从文件名中提取文件名与文件类型
                    string filename = cRow.GetValue("filename", true)?.ToString();
                    // A missing file name is generated from the batch and counter; an existing one
                    // keeps its base and only has its extension replaced by the guessed one.
                    if (filename.IsEmpty())
                        filename = GenName(Runtime.sn, ++i, guessedExt);
                    else
                        filename = Misc.FileName.ChangeFileExtName(filename, guessedExt);
                    // The filetype field stores the translated form of the extension, while the
                    // filename uses the raw extension.
                    changeResourceField(cRow, "filetype", Util.FileType.TranslateFileType(guessedExt));
                    changeResourceField(cRow, "filename", filename);
                }
                else// 从网页猜测
                {
                    guessFileType_WebQueue.Enqueue(cRow);

                    // Queued rows are marked "测" and repainted at once, so the user sees which
                    // rows are still waiting for the web lookup.
                    cRow.changeStatus("测");
                    Refresh(cur);
                }
            }

            if (guessFileType_WebQueue.Count > 0)
            {
                // The web lookups run on a new thread so the menu click returns at once; the queue
                // is handed over as the thread's start parameter and is only read by that thread
                // after Start.
                Thread t = new Thread(new ParameterizedThreadStart((inParam) =>
                {
                    Queue<Model.Ixneren.Resource> guessQueue = inParam as Queue<Model.Ixneren.Resource>;

                    while (guessQueue.Count > 0)
                    {
                        Model.Ixneren.Resource res = guessQueue.Dequeue();

                        var source = res.GetValue("source", true)?.ToString();

                        var webType = Util.FileType.GuessFileTypeFromWeb(source, Runtime.Cookie, Runtime.UserAgent);
                        if (webType.IsNotEmpty())
                        {
                            // Field writes touch the ListView, so they are marshalled to the UI
                            // thread with Invoke, which blocks until each write has finished.
                            listView.Invoke((Action)(() => changeResourceField(res, "filetype", webType)));
                            string filename = res.GetValue("filename", true)?.ToString();
                            // The file name is read after the filetype write has finished, so a
                            // name saved by an earlier row of the same run is seen here.
                            if (filename.IsEmpty())
                                filename = GenName(Runtime.sn, ++i, webType);
                            else
                                filename = Misc.FileName.ChangeFileExtName(filename, webType);
                            listView.Invoke((Action)(() => changeResourceField(res, "filename", filename)));
                        }
                        else
                        {
                            // When the web gives no type the row is marked "无"; here rows are
                            // matched by reference, and every matching row in the list is
                            // repainted.
                            res.changeStatus("无");
                            listView.Invoke((Action)(() => { foreach (ListViewItem lvi in listView.Items) if (lvi.Tag == res) Refresh(lvi); }));
                        }
                    }
                }));

                t.Start(guessFileType_WebQueue);
            }


        }

        // 选择主资料库
        public void Main_Res_Click(object sender, EventArgs e)
        {
            // On OK the dialog's chosen type and count are written as two fields of the course
            // identified by Runtime.rno; cancelling writes nothing.
            frmMainRes dlg = new frmMainRes();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Dao.Data.editCourseField(Runtime.rno, "mainres", dlg.type);
                Dao.Data.editCourseField(Runtime.rno, "mainrescount", string.Format("{0}", dlg.count));
            }
        }

        // 自动生成序号
        public void Auto_No_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem s = (ToolStripMenuItem)sender;
            ToolStripDropDownMenu pop = (ToolStripDropDownMenu)s.Owner;
            ToolStripMenuItem owner = (ToolStripMenuItem)pop.OwnerItem;
            var wlv = owner.Tag as ListView;

            int columnIndex = (int)wlv.Tag;
            string fieldName = wlv.Columns[columnIndex].Text;

            // 主键或第一个字段不能设置, noeditfield可以设置的字段名
            if (fieldName.ToLower() == Config.RecordIdField.ToLower()
                || fieldName.ToLower() == Config.PrimaryField.ToLower()
                || Config.NoEditFields.ToLower().Contains(fieldName.ToLower()))
                return;


            ListView.SelectedListViewItemCollection sri = wlv.SelectedItems;
            int intNo = 1;
            string frontPart = "";
            if (sri.Count > 0)
            {
                Model.Ixneren.Resource cRow = sri[0].Tag as Model.Ixneren.Resource;
                string cv = cRow.GetValue(fieldName, true)?.ToString();
                // The trailing digit run of the first selected row's value sets both the start
                // number and the prefix; for example "Item5" gives prefix "Item" and rows become
                // "Item5", "Item6" and so on.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\d+$");
                // Without trailing digits the parse fails and numbering starts at 1; the prefix
                // stays empty unless the value already ends in "1".
                if (int.TryParse(regex.Match(cv).Value, out intNo) == false) intNo = 1;
                frontPart = "";
                if (cv.EndsWith(intNo.ToString()))
                    frontPart = cv.Substring(0, cv.LastIndexOf(intNo.ToString()));
            }

            // A lone "-" prefix is dropped, so a first value of "-3" numbers the rows "3", "4" and
            // onward.
            if (frontPart == "-") frontPart = "";

            // Rows are numbered in selection-collection order, each one higher than the previous
            // one.
            for (var i = 0; i < sri.Count; i++)
            {
                Model.Ixneren.Resource cRow = sri[i].Tag as Model.Ixneren.Resource;
                changeResourceField(cRow, fieldName, string.Format("{0}{1}", frontPart, intNo++));
            }
        }

        // 自动解析章节号
        public void AI_No_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem s = (ToolStripMenuItem)sender;
            ToolStripDropDownMenu pop = (ToolStripDropDownMenu)s.Owner;
            ToolStripMenuItem owner = (ToolStripMenuItem)pop.OwnerItem;
            var wlv = owner.Tag as ListView;

            int columnIndex = (int)wlv.Tag;
            string fieldName = wlv.Columns[columnIndex].Text;

            // 主键或第一个字段不能设置, noeditfield可以设置的字段名
            if (fieldName.ToLower() == Config.RecordIdField.ToLower()
                || fieldName.ToLower() == Config.PrimaryField.ToLower()
                || Config.NoEditFields.ToLower().Contains(fieldName.ToLower()))
                return;


            ListView.SelectedListViewItemCollection sri = wlv.SelectedItems;
            foreach (ListViewItem cur in sri)
            {
                Model.Ixneren.Resource cRow = cur.Tag as Model.Ixneren.Resource;
                string cv = cRow.GetValue("title", true)?.ToString();
                // Three patterns are tried in order, taking the first match only: a number run at
                // the start followed by a space, one between spaces, or one after a space at the
                // end; runs may contain digits, dots, dashes and underscores.
                System.Text.RegularExpressions.Regex regex1 = new System.Text.RegularExpressions.Regex(@"^[\d\.\-_]+\x20");
                System.Text.RegularExpressions.Regex regex2 = new System.Text.RegularExpressions.Regex(@"\x20[\d\.\-_]+\x20");
                System.Text.RegularExpressions.Regex regex3 = new System.Text.RegularExpressions.Regex(@"\x20[\d\.\-_]+$");
                string ai_no = "";
                if (regex1.IsMatch(cv)) ai_no = regex1.Match(cv).Value;
                else if (regex2.IsMatch(cv)) ai_no = regex2.Match(cv).Value;
                else if (regex3.IsMatch(cv)) ai_no = regex3.Match(cv).Value;
                if (ai_no != "")
                {
                    // Parts that do not parse, such as the empty piece after a trailing dot, are
                    // dropped before the number is built, so "3. Intro" yields just [3].
                    var noNumbers = ai_no.Split(new char[] { '.', '-', '_' });
                    List<int> list_int_no = new List<int>();
                    noNumbers.ForEach((string z) =>
                    {
                        int tmp = 0;
                        if (int.TryParse(z, out tmp))
                        {
                            list_int_no.Add(tmp);
                        }
                    });
                    int intNo = 0;
                    for (int i = 0; i < list_int_no.Count; i++)
                    {
                        // Each part gets two decimal digits, the first part the highest weight;
                        // "1.2.3 Intro" gives parts 1, 2, 3 and the value 1*10000 + 2*100 + 3 =
                        // 10203.
                        intNo += (int)(Math.Pow(10, (list_int_no.Count - i - 1) * 2) * list_int_no[i]);
                    }
                    // The computed number is written to the clicked column, not to title; titles
                    // without a number run leave the row unchanged.
                    changeResourceField(cRow, fieldName, string.Format("{0}", intNo));
                }
            }
        }

        // 增加100
        public void NoPlus100_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem s = (ToolStripMenuItem)sender;
            ToolStripDropDownMenu pop = (ToolStripDropDownMenu)s.Owner;
            ToolStripMenuItem owner = (ToolStripMenuItem)pop.OwnerItem;
            var wlv = owner.Tag as ListView;

            int columnIndex = (int)wlv.Tag;
            string fieldName = wlv.Columns[columnIndex].Text;

            // 主键或第一个字段不能设置, noeditfield可以设置的字段名
            if (fieldName.ToLower() == Config.RecordIdField.ToLower()
                || fieldName.ToLower() == Config.PrimaryField.ToLower()
                || Config.NoEditFields.ToLower().Contains(fieldName.ToLower()))
                return;

            ListView.SelectedListViewItemCollection sri = wlv.SelectedItems;

            foreach (ListViewItem cur in sri)
            {
                Model.Ixneren.Resource cRow = cur.Tag as Model.Ixneren.Resource;
                try
                {
                    // A value that is missing or not an integer throws, and the empty catch skips
                    // that row while the remaining rows are still processed.
                    var intNo = int.Parse(cRow.GetValue(fieldName, true).ToString());
                    intNo += 100;

                    changeResourceField(cRow, fieldName, string.Format("{0}", intNo));
                }
                catch { }
            }
        }

        // 增加10
        public void NoPlus10_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem s = (ToolStripMenuItem)sender;
            ToolStripDropDownMenu pop = (ToolStripDropDownMenu)s.Owner;
            ToolStripMenuItem owner = (ToolStripMenuItem)pop.OwnerItem;
            var wlv = owner.Tag as ListView;

            int columnIndex = (int)wlv.Tag;
            string fieldName = wlv.Columns[columnIndex].Text;

            // 主键或第一个字段不能设置, noeditfield可以设置的字段名
            if (fieldName.ToLower() == Config.RecordIdField.ToLower()
                || fieldName.ToLower() == Config.PrimaryField.ToLower()
                || Config.NoEditFields.ToLower().Contains(fieldName.ToLower()))
                return;


            ListView.SelectedListViewItemCollection sri = wlv.SelectedItems;

            foreach (ListViewItem cur in sri)
            {
                Model.Ixneren.Resource cRow = cur.Tag as Model.Ixneren.Resource;
                try
                {
                    var intNo = int.Parse(cRow.GetValue(fieldName, true).ToString());
                    intNo += 10;

                    changeResourceField(cRow, fieldName, string.Format("{0}", intNo));
                }
                catch { }
            }
        }

        // 增加-100
        public void NoMinus100_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem s = (ToolStripMenuItem)sender;
            ToolStripDropDownMenu pop = (ToolStripDropDownMenu)s.Owner;
            ToolStripMenuItem owner = (ToolStripMenuItem)pop.OwnerItem;
            var wlv = owner.Tag as ListView;

            int columnIndex = (int)wlv.Tag;
            string fieldName = wlv.Columns[columnIndex].Text;


            // 主键或第一个字段不能设置, noeditfield可以设置的字段名
            if (fieldName.ToLower() == Config.RecordIdField.ToLower()
                || fieldName.ToLower() == Config.PrimaryField.ToLower()
                || Config.NoEditFields.ToLower().Contains(fieldName.ToLower()))
                return;


            ListView.SelectedListViewItemCollection sri = wlv.SelectedItems;

            foreach (ListViewItem cur in sri)
            {
                Model.Ixneren.Resource cRow = cur.Tag as Model.Ixneren.Resource;
                try
                {
                    var intNo = int.Parse(cRow.GetValue(fieldName, true).ToString());

                    // The value is lowered only when it is above 100, so 150 becomes 50 while 100
                    // or less is written back unchanged.
                    if (intNo > 100)
                        intNo -= 100;

                    changeResourceField(cRow, fieldName, string.Format("{0}", intNo));
                }
                catch { }
            }
        }

        // 增加-10
        public void NoMinus10_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem s = (ToolStripMenuItem)sender;
            ToolStripDropDownMenu pop = (ToolStripDropDownMenu)s.Owner;
            ToolStripMenuItem owner = (ToolStripMenuItem)pop.OwnerItem;
            var wlv = owner.Tag as ListView;

            int columnIndex = (int)wlv.Tag;
            string fieldName = wlv.Columns[columnIndex].Text;


            // 主键或第一个字段不能设置, noeditfield可以设置的字段名
            if (fieldName.ToLower() == Config.RecordIdField.ToLower()
                || fieldName.ToLower() == Config.PrimaryField.ToLower()
                || Config.NoEditFields.ToLower().Contains(fieldName.ToLower()))
                return;

            ListView.SelectedListViewItemCollection sri = wlv.SelectedItems;
            foreach (ListViewItem cur in sri)
            {
                Model.Ixneren.Resource cRow = cur.Tag as Model.Ixneren.Resource;
                try
                {
                    var intNo = int.Parse(cRow.GetValue(fieldName, true).ToString());

                    // Same rule with a step of 10: 25 becomes 15, and 10 or less is written back
                    // as it is.
                    if (intNo > 10)
                        intNo -= 10;
                    changeResourceField(cRow, fieldName, string.Format("{0}", intNo));
                }
                catch { }
            }
        }

        // 打开下载页面
        public void DownLoadPage_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem owner = (ToolStripMenuItem)sender;
            var wlv = owner.Tag as ListView;
            StringBuilder sb = new StringBuilder();
            var cnt = 0;
            // Every row in the list is scanned, not only the selection.
            for (var k = 0; k < wlv.Items.Count; k++)
            {
                Model.Ixneren.Resource cRow = wlv.Items[k].Tag as Model.Ixneren.Resource;
                var name = cRow.GetValue("filename", true)?.ToString();
                var link = cRow.GetValue("source", true)?.ToString();
                // The haspublished value is unboxed straight to int, so this cast expects the
                // field to hold an int.
                var hasPublished = (int)cRow.GetValue("haspublished", false);
                var b_published = hasPublished > 0;
                // A row is listed only if it is not yet published and has both a source link and a
                // file name; both are HTML-encoded so quotes and angle brackets cannot break the
                // generated markup.
                if (!b_published && link.IsNotEmpty() && name.IsNotEmpty())
                {
                    sb.Append("<div><a href='" + System.Net.WebUtility.HtmlEncode(link) + "'>" + System.Net.WebUtility.HtmlEncode(name) + "</a></div>\r\n");
                    cnt++;
                }
            }
            // With no qualifying row a message is shown and no page is written or opened.
            if (cnt == 0)
            {
                MessageBox.Show("没有能下载的记录行(有filename, source字段内容, haspublished=false)");
                return;
            }
            // The page overwrites temp.html in the application's startup folder on each call and
            // is then opened with the system's default handler for that file.
            var path = Application.StartupPath + "\\temp.html";
            var objWriter = new System.IO.StreamWriter(path, false);
            objWriter.Write(sb.ToString());
            objWriter.Flush();
            objWriter.Close();
            System.Diagnostics.Process.Start(path);
        }

        // 重命名本地文件
        public void MiRenameLocalFile_Click(object sender, EventArgs e)
        {
            // Without a work path nothing is copied; the user is told and the reason is logged.
            if (Runtime.WorkPath.IsEmpty())
            {
                MessageBox.Show("请先设置工作目录");
                Misc.Log.Write("没有工作目录, 无法做重命名工作");
                return;
            }


            ToolStripMenuItem owner = (ToolStripMenuItem)sender;
            var wlv = owner.Tag as ListView;

            foreach (ListViewItem lvi in wlv.Items)
            {
                Model.Ixneren.Resource res = lvi.Tag as Model.Ixneren.Resource;
                string source = res.GetValue("source", true).ToString();
                // Rows whose source starts with "http" are skipped; other sources are treated as
                // local file paths.
                if (!source.ToLower().StartsWith("http"))
                {
                    if (File.Exists(source))
                    {
                        string targetName = res.GetValue("filename", true).ToString();
                        if (targetName.IsNotEmpty())
                        {
                            var dirPrefixChar = Path.DirectorySeparatorChar;

                            // The target is WorkPath, Config.Name, Runtime.rno and the file name
                            // joined by the platform separator; trimming a trailing separator
                            // first keeps "W\" and "W" from both producing the same path with a
                            // doubled separator.
                            string targetPath = string.Format("{0}{1}{2}{3}{4}{5}{6}", Runtime.WorkPath.TrimEnd(dirPrefixChar), dirPrefixChar, Config.Name, dirPrefixChar, Runtime.rno, dirPrefixChar, targetName);
                            // An existing target is never overwritten; the row is logged and
                            // skipped.
                            if (File.Exists(targetPath) == false)
                            {
                                try
                                {
                                    // The target's folder is created first so the copy does not
                                    // fail on a missing directory; the source file is copied, not
                                    // moved, and any error is logged without stopping the loop.
                                    Guodao.IO.File.CreateFileDirectory(targetPath);

                                    File.Copy(source, targetPath);
                                }
                                catch (Exception ex)
                                {
                                    Misc.Log.Write("重命名失败:" + ex.Message);
                                }
                            }
                            else
                                Misc.Log.Write("目标文件已存在(" + targetPath + "),不能重命名");
                        }
                        else
                            Misc.Log.Write("没有文件名, 不能做重命名工作");
                    }
                    else
                        Misc.Log.Write("文件不存在(" + source + ")");
                }
            }
        }


        // 根据当前规则修改字幕名
        public void MiMp4_Srt_Name_Click(object sender, EventArgs e)
        {
            // 把 subtitle为1的改名 与主视频到一起

            List<ThreeName> list_3 = new List<ThreeName>();

            ToolStripMenuItem owner = (ToolStripMenuItem)sender;
            var wlv = owner.Tag as ListView;

            List<Model.Ixneren.Resource> rList = new List<Model.Ixneren.Resource>();

            foreach (ListViewItem item in wlv.SelectedItems)
            {
                Model.Ixneren.Resource cRow = item.Tag as Model.Ixneren.Resource;

                // An empty subtitle value is read as 0; the id field must hold an integer or
                // int.Parse throws.
                var str_subtitle = cRow.GetValue(NameStandard.subtitleStr, true).ToString();
                ThreeName item3 = new ThreeName()
                {
                    doctype = cRow.GetValue(NameStandard.doctypeStr, true).ToString(),
                    filename = cRow.GetValue(NameStandard.filenameStr, true).ToString(),
                    id = int.Parse(cRow.GetValue(NameStandard.idStr, true).ToString()),
                    paratitle = cRow.GetValue(NameStandard.paratitleStr, true).ToString(),
                    sectitle = cRow.GetValue(NameStandard.sectitleStr, true).ToString(),
                    title = cRow.GetValue(NameStandard.titleStr, true).ToString(),
                    rowIndex = item.Index,
                    subtitle = Convert.ToInt32(string.IsNullOrEmpty(str_subtitle) ? "0" : str_subtitle)
                };
                // Each selected row's Resource and its ThreeName are added together, and both
                // lists follow the same selection order.
                if (item3 != null)
                {
                    rList.Add(cRow);
                    list_3.Add(item3);
                }
            }

            NameStandard aStandard = new NameStandard(list_3);

            // The highlight callback is set before GetAltering runs, so NameStandard can colour
            // rows by id while it works.
            aStandard.idColorCallback = (List<string> x) =>
            {
                SetBackColor(x, wlv);
            };

            string msg = string.Empty;

            List<ThreeName> altering = aStandard.GetAltering(out msg);

            // Any non-blank message from NameStandard is shown and stops all writes, even if
            // altering entries were returned.
            if (!string.IsNullOrEmpty(msg.Trim()))
                MessageBox.Show(msg);
            else
            {
                if (altering != null && altering.Count > 0)
                {
                    altering.ForEach((ThreeName x) =>
                    {
                        // Changed entries are mapped back to their resources by id, and ids not
                        // found among the selected rows are skipped.
                        Model.Ixneren.Resource res = rList.FirstOrDefault((Model.Ixneren.Resource y) => y.id == x.id);
                        if (res != null)
                        {
                            // Rows whose subtitle is not 1 receive the new file name; rows with
                            // subtitle 1 only have their subtitle field written back.
                            if (x.subtitle != 1)
                            {
                                changeResourceField(res, NameStandard.filenameStr, x.filename);
                            }
                            else
                            {
                                changeResourceField(res, NameStandard.subtitleStr, string.Format("{0}", x.subtitle));
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Finds the column whose header equals the id field name and uses its cell text as each
        /// row's id; if no such column exists, no colour changes.
        /// </summary>
        private void SetBackColor(List<string> x, ListView wlv)
        {
            int column_id = -1;
            foreach (ColumnHeader item in wlv.Columns)
            {
                if (item.Text == NameStandard.idStr)
                    column_id = item.Index;
            }

            if (column_id > -1)
            {
                // BeginUpdate and EndUpdate bracket the loop so the list repaints once instead of
                // once per row.
                wlv.BeginUpdate();

                Color backColor = wlv.BackColor;

                foreach (ListViewItem item in wlv.Items)
                {
                    // A null id list resets every row to the list's own background colour and
                    // keeps the selection.
                    if (x == null)
                        item.BackColor = backColor;
                    else
                    {
                        string id = item.SubItems[column_id].Text;
                        if (x.Contains(id))
                            item.BackColor = Color.LightPink;
                        else
                            item.BackColor = backColor;
                        // Selection is cleared on every row whenever ids are given, so the pink
                        // highlight is not hidden by the selection colour.
                        item.Selected = false;
                    }
                }

                wlv.EndUpdate();
            }
        }
    }
}
