/*
 * Handles search, course opening and hand-off of selected rows to an external download agent, all
 * through the shared Runtime state and the work list view. Opening a course sets Runtime.rno and
 * reloads the rows through ListViewEvent.
 */
using Guodao;
using lorranix.Model.Dao;
using lorranix.Util;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace lorranix.Views
{
    //UI 事件
    public class UIEvent
    {
        /// <summary>
        /// Clears the selection, then selects every row whose value in the recorded column contains
        /// the text, ignoring case. "Lesson" selects a row holding "intro lesson 2", and blank text
        /// only clears the selection.
        /// </summary>
        public static void Search(string text)
        {
            text = text.Trim();

            foreach (ListViewItem lvi in Runtime.workListView.SelectedItems)
            {
                lvi.Selected = false;
            }

            if (text == "") return;

            text = text.ToLower();
            var fieldName = Runtime.workListView.Columns[Runtime.currentColumnIndex].Text;

            foreach (ListViewItem lvi in Runtime.workListView.Items)
            {
                Model.Ixneren.Resource resource = lvi.Tag as Model.Ixneren.Resource;
                string value = resource.GetValue(fieldName, true).ToString();

                if (value.ToLower().Contains(text))
                {
                    lvi.Selected = true;
                }
            }
        }

        public static void OpenCourse()
        {
            frmOpen frm = new frmOpen();

            if (frm.ShowDialog() == DialogResult.OK)
            {
                Runtime.rno = frm.rno;
                ListViewEvent.LoadData();
            }

        }


        public static void SendToXL()
        {

            try
            {
                if (Runtime.workListView.Items.Count > 0)
                {
                    // Rows lacking a source or a file name are skipped. Every other selected row
                    // is queued on the ThunderAgentLib agent, and all queued tasks are committed
                    // in one call.
                    ThunderAgentLib.Agent agent = new ThunderAgentLib.Agent();

                    foreach (ListViewItem lvi in Runtime.workListView.SelectedItems)
                    {
                        Model.Ixneren.Resource resource = lvi.Tag as Model.Ixneren.Resource;
                        string source = resource.GetValue("source", true).ToString();
                        if (source.IsEmpty())
                            continue;

                        string rename = resource.GetValue("filename", true).ToString();

                        if (rename.IsEmpty()) continue;

                        //将项加迅雷列表
                        agent.AddTask(source, rename, "", "", "", 1, 0, 10);
                    }

                    // 批量提交迅雷任务
                    agent.CommitTasks();


                    // The second pass applies the same skip rule, so exactly the queued rows get
                    // xunlei set to YES. The mark lives only in the Resource and is not sent
                    // through Data.
                    foreach (ListViewItem lvi in Runtime.workListView.SelectedItems)
                    {
                        Model.Ixneren.Resource resource = lvi.Tag as Model.Ixneren.Resource;
                        if (resource.GetValue("source", true).ToString().IsEmpty() || resource.GetValue("filename", true).ToString().IsEmpty())
                            continue;
                        resource.SetValue("xunlei", "YES");
                        ListViewEvent.Refresh(lvi);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
    }
}
