/*
 * Handles mouse, clipboard, drag-and-drop and menu actions on the shared work list view, keeping
 * each row in step with the Resource stored in its Tag. Column 0 shows the record status, and each
 * later column header text doubles as the Resource field name, so sub-item i holds the field named
 * by column i. MouseDown and MouseDoubleClick record the clicked row and column in
 * Runtime.currentLvi and Runtime.currentColumnIndex, and Paste, Copy and the edit menus act on
 * that recorded cell. Edits and saves go to Data before the row is redrawn, and the row's status
 * text reports the outcome.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Guodao;
using System.Runtime.InteropServices;
using System.Drawing;
using Newtonsoft.Json.Linq;
using lorranix.Util;
using lorranix.Model.Dao;
using lorranix.Dao;
using lorranix.Model.Ixneren;
using System.Linq;
using Newtonsoft.Json;

namespace lorranix.Views
{
    //事件 - 处理ListView的事件
    public class ListViewEvent
    {
        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, ref RECT lParam);


        /// <summary>
        /// Rewrites the status cell and every field cell from the Resource in the Tag. It assumes
        /// the row already has one sub-item per column, as AddNewRow builds it. Rows whose Tag is
        /// not a Resource are left untouched.
        /// </summary>
        public static void Refresh(ListViewItem lvi)
        {
            Resource resource = lvi.Tag as Resource;

            if (resource == null)
                return;

            string status = resource.GetValue("_status", true).ToString();
            lvi.Text = status;

            for (int i = 1; i < Runtime.workListView.Columns.Count; i++)
            {
                string fieldName = Runtime.workListView.Columns[i].Text;
                string value = resource.GetValue(fieldName, true).ToString();
                lvi.SubItems[i].Text = value;
            }
            lvi.Tag = resource;
        }


        public static void Paste(MouseEventArgs e)
        {
            // A null argument skips the button check; a real mouse event pastes only on the middle
            // button.
            if (e != null && e.Button != MouseButtons.Middle)
                return;

            if (Runtime.currentLvi == null || Runtime.currentColumnIndex < 0)
                return;

            // The fixed-field test is a plain substring search in the configured string. With a
            // setting such as "id,source", a column named "source" is refused and the clipboard
            // text is never sent.
            string fieldName = Runtime.workListView.Columns[Runtime.currentColumnIndex].Text.ToLower();

            //是不是固定不能修改的字段
            if (Util.Config.getValue("table.resource.field.fixed").Contains(fieldName))
            {
                return;
            }


            string clipText = null;
            IDataObject iData = Clipboard.GetDataObject();
            if (iData != null && iData.GetDataPresent(DataFormats.StringFormat))
            {
                clipText = iData.GetData(DataFormats.UnicodeText).ToString();
            }
            if (clipText == null)
                return;

            Resource resource = Runtime.currentLvi.Tag as Resource;

            // changeResourceField saves first and only then updates the Resource, so Refresh shows
            // either the stored value or the old one with an error status.
            changeResourceField(resource, fieldName, clipText);
            Refresh(Runtime.currentLvi);
        }

        /// <summary>
        /// Maps a point in list coordinates to a column index by walking the row's sub-item bounds
        /// from column 1; the row is the one under the point, or else the first selected row. With
        /// column 1 spanning 80 to 160, x = 40 gives 0 and x = 100 gives 1. An x right of the last
        /// column, a row with no field cells, or no row at all gives -1.
        /// </summary>
        public static int GetListViewSubItem(Point pt)
        {
            RECT rect;

            ListViewItem lvi = Runtime.workListView.GetItemAt(pt.X, pt.Y);
            if (lvi == null)
                if (Runtime.workListView.SelectedItems.Count > 0)
                    lvi = Runtime.workListView.SelectedItems[0];

            int columnIndex = 0;

            ListViewItem.ListViewSubItem item = null;
            if (lvi != null)
            {
                int start = 1; //第一个字段是有图片的
                for (int i = start; i <= lvi.SubItems.Count - 1; i++)
                {
                    item = lvi.SubItems[i];
                    rect = new RECT();
                    rect.left = item.Bounds.Left;
                    rect.right = item.Bounds.Right;

                    // 如果 PT.X 小于列左侧的位置，则点击的是第一列；如果 PT.X 在 RECT.left 和 RECT.right 之间，则找到了点击的 Item
                    if (pt.X < rect.left)
                    {
                        // A point left of column 1 can only lie in the status column, so the loop
                        // stops with index 0.
                        item = lvi.SubItems[0];
                        columnIndex = 0;
                        break;
                    }
                    if ((pt.X >= rect.left) & (pt.X <= rect.right))
                    {
                        columnIndex = i;
                        break;
                    }
                    // Clearing item after each miss is what turns a point past every column into
                    // -1 below.
                    item = null;
                }
            }
            if (item == null || lvi == null)
            {
                columnIndex = -1;
            }

            return columnIndex;
        }

        /// <summary>
        /// Records the target cell for later menu actions: the row under the mouse or else the
        /// first selected row, and the column from GetListViewSubItem. When no row is found, all
        /// three shared values are cleared. When the column lookup gives -1, the previous column
        /// index is kept. The list's Tag mirrors the column index.
        /// </summary>
        public static void CatchClick(MouseEventArgs e)
        {
            ListViewItem lvi = Runtime.workListView.GetItemAt(e.X, e.Y);

            if (lvi != null)
            {
                Runtime.currentLvi = lvi;
            }
            else
            {
                if (Runtime.workListView.SelectedItems.Count > 0)
                {
                    lvi = Runtime.workListView.SelectedItems[0];
                    Runtime.currentLvi = lvi;
                }
                else
                {
                    Runtime.currentColumnIndex = -1;
                    Runtime.currentLvi = null;
                    Runtime.workListView.Tag = null;
                    Util.Console.WriteLine($"col-index: {Runtime.currentColumnIndex}, current-lvi: {Runtime.currentLvi}");
                    return;
                }

            }

            int colIdx = ListViewEvent.GetListViewSubItem(new Point(e.X, e.Y));

            if (colIdx > -1)
            {
                Runtime.currentColumnIndex = colIdx;
                Runtime.workListView.Tag = colIdx;
            }

            Util.Console.WriteLine($"col-index: {Runtime.currentColumnIndex}, current-lvi: {Runtime.currentLvi}");
        }

        /// <summary>
        /// 鼠标按下时.
        /// </summary>
        /// <param name="e"></param>
        public static void MouseDown(MouseEventArgs e)
        {
            CatchClick(e);
        }

        /// <summary>
        /// A double-click opens the whole-value editor for the cell just recorded by CatchClick.
        /// </summary>
        public static void MouseDoubleClick(MouseEventArgs e)
        {
            CatchClick(e);
            EditWholeMenuEvent();
        }

        public static void SelectIndexChanged()
        {

        }

        /// <summary>
        /// Builds sub-items in column order from 1 so their indexes line up with the headers that
        /// Refresh and the edit methods use as field names.
        /// </summary>
        public static void AddNewRow(Resource res)
        {
            ListView.ColumnHeaderCollection headers = Runtime.workListView.Columns;

            var lvi = new ListViewItem();
            string status = res.GetValue("_status", true).ToString();
            lvi.Text = status;

            for (int i = 1; i < headers.Count; i++)
            {
                string fieldName = Runtime.workListView.Columns[i].Text;
                string value = res.GetValue(fieldName, true).ToString();

                lvi.SubItems.Add(value);
            }

            lvi.Tag = res;
            Runtime.workListView.Items.Add(lvi);
        }

        /// <summary>
        /// 检查重名SOURCE
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static bool checkDupSource(string source)
        {
            bool flag = false;

            foreach (ListViewItem lvi in Runtime.workListView.Items)
            {
                Resource res = lvi.Tag as Resource;
                string _source = res.GetValue("source", true)?.ToString();
                if (_source != null)
                {
                    if (_source.ToLower().Trim() == source.ToLower().Trim())
                    {
                        flag = true;
                        break;
                    }
                }
            }

            return flag;
        }


        /// <summary>
        /// Turns dropped files, or failing that content dragged from a web page, into (title,
        /// source, refpage) tuples. It then adds one new Resource per tuple under the current
        /// Runtime.rno.
        /// </summary>
        public static void DragDrop(DragEventArgs e)
        {
            var list = Common.GetNamePathByDrop(e);

            if (list == null || list.Count == 0)
            {
                list = Common.GetTitleSourceRefpageByWebPage(e);
            }

            // Each tuple's row is added before the next tuple is checked. So two drops of the same
            // source in one batch save the first and mark the second as a duplicate.
            list.ForEach(tuple =>
            {
                string title = tuple.Item1;
                string source = tuple.Item2;
                string refpage = tuple.Item3; //根据catchjs来获取外链页面 20201024

                var res = new Resource();
                res.SetValue("title", title);
                res.SetValue("source", source);
                res.SetValue("rno", Runtime.rno);

                string field = "refpage"; //20201024

                if (common.IsEmpty(res.GetValue(field, true)))
                {
                    res.SetValue(field, refpage);
                }

                if (checkDupSource(source))
                {
                    // A duplicate is shown with id 0 and is not saved, so no stored record stands
                    // behind that row.
                    res.id = 0;
                    res.changeStatus("重");
                }
                else
                {
                    // Whether the save succeeds or fails, the row is still added, carrying the
                    // matching status.
                    var obj = Data.save(res);
                    if (obj != null && obj.success)
                    {
                        res.changeStatus("存");
                    }
                    else
                    {
                        res.changeStatus("错");
                    }
                }
                AddNewRow(res);

            });

        }

        public static void Delete()
        {
            int len = Runtime.workListView.SelectedItems.Count;
            if (MessageBox.Show($"你确定要删除{len}条记录吗?删除后不可恢复！", "删除确认", MessageBoxButtons.YesNo)
                == DialogResult.Yes)
            {
                if (Runtime.workListView.SelectedItems.Count > 0)
                {
                    // Walks the selection backwards because Remove takes each deleted row out of
                    // SelectedItems, which would shift the indexes of an upward walk.
                    for (int i = Runtime.workListView.SelectedItems.Count - 1; i >= 0; i--)
                    {
                        ListViewItem lvi = Runtime.workListView.SelectedItems[i];
                        Resource resource = lvi.Tag as Resource;

                        // A row leaves the list only after the server delete succeeds; otherwise
                        // it stays, marked with the error status.
                        WebNoDataResult ret = Data.delete(resource);
                        if (ret != null && ret.success)
                        {
                            lvi.Remove();
                        }
                        else
                        {
                            resource.changeStatus("错");
                            Refresh(lvi);
                        }
                    }
                }
            }
        }

        // ListView - Header
        public static void initListView()
        {
            // Clear drops both columns and items. The header is then rebuilt from the configured
            // comma-separated field list, after the fixed status column.
            Runtime.workListView.Clear();

            List<string> cols =
                Util.Config.getValue("table.resource.field.list").Split(new char[] { ',' }).ToList();

            Runtime.workListView.Columns.Add("_status", 80);

            cols.ForEach(s =>
            {
                int width = s == "Title" ? 80 : 80;

                Runtime.workListView.Columns.Add(s, width);
            });
        }

        public static void bindResources(List<Resource> resources)
        {
            resources.ForEach(res =>
            {
                AddNewRow(res);
            });
        }

        /// <summary>
        /// Sends the single-field edit to Data by resource id and copies the value into the
        /// Resource only on success, so a failed edit keeps the old local value. A null Resource
        /// returns without any call.
        /// </summary>
        public static void changeResourceField(Resource res, string field, string value)
        {
            if (res == null)
                return;

            WebNoDataResult obj = Data.edit(res.id, field, value);
            if (obj != null && obj.success) //更改成功
            {
                res.SetValue(field, value);
                res.changeStatus("存");
            }
            else //更改不成功
            {
                res.changeStatus("错");
            }

        }



        /// <summary>
        /// 对选中行的某列字段重新设置相同的值
        /// </summary>
        public static void EditWholeMenuEvent()
        {
            try
            {
                Util.Console.WriteLine("批量修改的某个字段内容(整体)");
                if (Runtime.currentLvi == null || Runtime.currentColumnIndex < 0)
                {
                    Util.Console.WriteLine("未选中数据");
                    return;
                }


                // The dialog starts from the clicked cell's text, but the trimmed result is then
                // written into the same column of every selected row.
                string fieldName = Runtime.workListView.Columns[Runtime.currentColumnIndex].Text;

                if (Util.Config.getValue("table.resource.field.fixed").Contains(fieldName.ToLower()))
                {
                    Util.Console.WriteLine("不允许修改的字段 " + fieldName);
                    return;
                }
                else
                {
                    Util.Console.WriteLine("FIELD " + fieldName);
                }

                float fontSize = Runtime.workListView.Font.Size;
                string oldValue = Runtime.currentLvi.SubItems[Runtime.currentColumnIndex].Text;
                frmEditWhole frm = new frmEditWhole(fieldName, oldValue, fontSize);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    string value = frm.NewValue.Trim();
                    Util.Console.WriteLine("VALUE " + value);
                    string field = Runtime.workListView.Columns[Runtime.currentColumnIndex].Text;

                    // Each row is saved separately, so some rows can succeed while others end with
                    // the error status.
                    foreach (ListViewItem lvi in Runtime.workListView.SelectedItems)
                    {
                        Model.Ixneren.Resource resource = lvi.Tag as Model.Ixneren.Resource;
                        changeResourceField(resource, field, value);
                        Refresh(lvi);
                        Util.Console.WriteLine($"ID {resource.id} OK");
                    }

                }
                frm.Dispose();

            }
            catch (Exception exception)
            {
                Util.Console.WriteLine("ERROR");
                Util.Console.WriteLine(exception.Message);
                Util.Console.WriteLine("");
            }
        }

        public static void EditPartMenuEvent()
        {
            try
            {
                Util.Console.WriteLine("批量修改的某个字段内容(局部)");
                float fontSize = Runtime.workListView.Font.Size;
                // Unlike the whole-value editor, this method has no check for a recorded cell.
                // With column index -1 this lookup throws, and the catch below logs it.
                string fieldName = Runtime.workListView.Columns[Runtime.currentColumnIndex].Text;
                if (Util.Config.getValue("table.resource.field.fixed").Contains(fieldName.ToLower()))
                {
                    Util.Console.WriteLine("不允许修改的字段 " + fieldName);
                    return;
                }
                Util.Console.WriteLine("FIELD " + fieldName);
                frmEditPart frm = new frmEditPart(fieldName, Runtime.workListView, fontSize);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    foreach (ListViewItem lvi in Runtime.workListView.SelectedItems)
                    {
                        Model.Ixneren.Resource resource = lvi.Tag as Model.Ixneren.Resource;
                        var old_value = lvi.SubItems[Runtime.currentColumnIndex].Text;

                        // Replaces every occurrence of the dialog's old text in the shown cell.
                        // For example, with "01" replaced by "02", "a-01-01" becomes "a-02-02",
                        // and a cell without "01" is saved unchanged.
                        var new_value = old_value.Replace(frm.OldValue, frm.NewValue);

                        Util.Console.WriteLine($"ID {resource.id}");
                        Util.Console.WriteLine(old_value + " ==> " + new_value);


                        changeResourceField(resource, fieldName, new_value);
                        Refresh(lvi);
                    }
                }
                frm.Dispose();
            }
            catch (Exception exception)
            {
                Util.Console.WriteLine("ERROR");
                Util.Console.WriteLine(exception.Message);
                Util.Console.WriteLine("");
            }
        }



        /// <summary>
        /// 重新将ListView的资源保存数据库
        /// </summary>
        public static void ReSave()
        {
            // Saves each selected Resource again as a whole and redraws its row with the outcome.
            foreach (ListViewItem lvi in Runtime.workListView.SelectedItems)
            {
                var res = lvi.Tag as Resource;
                var obj = Data.save(res);

                if (obj != null && obj.success)
                    res.changeStatus("存");
                else
                    res.changeStatus("错");

                Refresh(lvi);
            }
        }

        /// <summary>
        /// 加载课程的资源
        /// </summary>
        public static void LoadData()
        {
            try
            {
                // Only the items are cleared, so the columns built by initListView stay and the
                // new rows line up with them.
                Runtime.workListView.Items.Clear();
                var items = Data.getResources(Runtime.rno);
                bindResources(items);
            }
            catch (Exception exception)
            {
                Util.Console.WriteLine("ERROR");
                Util.Console.WriteLine(exception.Message);
                Util.Console.WriteLine("");
            }
        }

        //复制文本
        public static void Copy()
        {
            if (Runtime.currentLvi == null || Runtime.currentColumnIndex < 0)
                return;

            // Copies exactly what the cell shows, which for column 0 is the status text.
            string text = Runtime.currentLvi.SubItems[Runtime.currentColumnIndex].Text;

            Clipboard.SetData(DataFormats.Text, text);
        }

        //全选
        public static void SelectAll()
        {
            foreach (ListViewItem item in Runtime.workListView.Items)
            {
                item.Selected = true;
            }
        }

    }
}
