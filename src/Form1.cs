/*
 * The main window uses listView1 as the shared work list. It passes mouse, drag-drop, clipboard
 * and menu actions to ListViewEvent and UIEvent, then rewrites the status-bar counts. The
 * constructor parses the command-line args into Runtime.rno. When HttpHandle.getPort returns a
 * positive port, it starts a localhost HttpListener served by a BackgroundWorker loop. The worker
 * answers a request with a page that closes itself and passes the raw URL to the UI thread; a
 * non-empty rno parsed from that URL replaces Runtime.rno and reloads the list. Form1_Load
 * requires a successful login before the first data load.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using lorranix.Menu;
using lorranix.Util;
using lorranix.Views;
using Console = lorranix.Util.Console;

namespace lorranix
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The listener exists for every form but is only given a prefix and started when a
        /// positive port is configured.
        /// </summary>
        private HttpListener httpListener = new HttpListener();

        public Form1(string[] args)
        {
            InitializeComponent();

            // Args must be parsed first, because getRno reads from it on the next line.
            Args.initArgs(args);
            Runtime.rno = Args.getRno();

            // Height 0 hides the search panel until tsmiSearch_Click sets it to 25.
            pnlSearch.Height = 0;
            tsslNewParent.Text = "打开其他MeTeL高职资源";
            this.Text = "MeTeL高职资源采集工具 " + Util.Version.getVersion();

            // listView1 is published through Runtime before ListViewEvent is initialised and
            // before any data load.
            Runtime.workListView = listView1;
            ListViewEvent.initListView();

            var port = HttpHandle.getPort();

            // A port of zero or less skips the listener entirely, and the status label keeps its
            // designer text 端口=.
            if (port > 0)
            {
                httpListener.AuthenticationSchemes = AuthenticationSchemes.Anonymous;
                // 监控的地址和端口
                string ip = "localhost";
                string prefixUrl = string.Format("http://{0}:{1}/", ip, port);
                httpListener.Prefixes.Add(prefixUrl);

                // 启动监控
                httpListener.Start();
                // 启动监听线程

                bgwListenHttp.WorkerReportsProgress = true;
                // WorkerReportsProgress is set just above because ReportProgress in DoWork throws
                // InvalidOperationException without it. The handlers are wired here, so the worker
                // runs only when a port is set.
                bgwListenHttp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgwListenHttp_DoWork);
                bgwListenHttp.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BgwListenHttp_ProgressChanged);
                // DoWork runs on a pool thread, while ProgressChanged is raised back on the UI
                // thread, which lets it touch the controls.
                bgwListenHttp.RunWorkerAsync();
                tsslPort.Text = string.Format("端口={0}", port);
            }
            LoadCustomMenu(listView1);

            Console.WriteLine("启动成功");
        }

        private void LoadCustomMenu(System.Windows.Forms.ListView listView)
        {
            List<ToolStripMenuItem> tsmiList = Custom.GetCustomContextMenu(listView);
            // Each custom item carries listView1 in its Tag so its handler can find the list.
            tsmiList.ForEach(m => m.Tag = listView1);
            // Custom items are appended after the designer's fixed context-menu items.
            contextMenuStrip1.Items.AddRange(tsmiList.ToArray());
        }
        private void BgwListenHttp_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                // UserState holds the raw URL sent by ReportProgress. An empty result means the
                // URL named no rno, so the current data stays loaded.
                var curRno = HttpHandle.getGaozhiRno(e.UserState.ToString());
                if (curRno != "")
                {
                    Runtime.rno = curRno;
                    ListViewEvent.LoadData();
                    tsslWorkSpace.Text = "rno=" + Runtime.rno;
                    // 取得数量数量
                    tsslTotalResourcesCount.Text = string.Format("总计={0}", listView1.Items.Count);
                }
            }
            catch (Exception xe)
            {
                // Parse or load failures are only logged, so a bad request never stops later
                // requests from being handled.
                Console.WriteLine(xe.Message);
            }
        }

        private void BgwListenHttp_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The loop never exits. GetContext blocks until a request arrives, so this thread is
            // held for the life of the process.
            while (true)
            {
                try
                {
                    // 获取请求(没有请求进入时会阻塞)
                    var context = httpListener.GetContext();
                    // The status code is set before anything is written to the output stream.
                    context.Response.StatusCode = 200;
                    var rawUrl = context.Request.RawUrl;
                    Console.WriteLine("REQUEST " + rawUrl);
                    // Disposing the writer closes the output stream, which completes the response
                    // for the browser.
                    using (var writer = new System.IO.StreamWriter(context.Response.OutputStream))
                    {
                        writer.WriteLine(@"<html><head><meta http-equiv=""Content-Type"" content=""text/html; charset=utf-8""/><title></title></head><body>");
                        writer.WriteLine($@"<div>Program ({context.Request.Url.GetLeftPart(UriPartial.Authority)}) is RUNNING, Please Close Me.</div>");
                        writer.WriteLine(@"<script type=""text/javascript"">setTimeout(function(){window.close();},1);</script>");
                        writer.WriteLine(@"</body></html>");
                    }
                    (sender as System.ComponentModel.BackgroundWorker).ReportProgress(1, rawUrl);
                }
                catch (Exception ex)
                {
                    // After logging, the loop goes back to waiting for the next request.
                    Console.WriteLine("ERROR");
                    Console.WriteLine(ex.Message);
                    Console.WriteLine("");
                }
            }
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            var loginForm = new Views.frmLogin();
            // The login dialog is modal, so nothing below runs until it closes.
            DialogResult result = loginForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // 成功登录
                tsslUser.Text = "用户=" + Runtime.user.user_id + "[" + Runtime.user.nickname + "]";
            }
            else
            {
                // Any result other than OK ends the process with code 410 before any data is
                // loaded.
                System.Environment.Exit(410);
            }
            // 显示课程
            tsslWorkSpace.Text = "rno=" + Runtime.rno;
            // DoEvents lets the status label repaint before LoadData occupies the UI thread.
            Application.DoEvents();

            ListViewEvent.LoadData();
            // 取得数量数量
            tsslTotalResourcesCount.Text = string.Format("总计={0}", listView1.Items.Count);
        }

        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            // The mouse event is passed on; the menu path calls Paste with null instead.
            ListViewEvent.Paste(e);
            tsslSelectedRows.Text = string.Format("选中={0}", listView1.SelectedItems.Count);
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewEvent.MouseDoubleClick(e);
        }

        private void listView1_MouseDown(object sender, MouseEventArgs e)
        {
            ListViewEvent.MouseDown(e);
            tsslSelectedRows.Text = string.Format("选中={0}", listView1.SelectedItems.Count);
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListViewEvent.SelectIndexChanged();
        }

        private void listView1_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag is accepted as a copy; ListViewEvent.DragDrop decides what the dropped
            // data means.
            e.Effect = DragDropEffects.Copy;
        }

        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            ListViewEvent.DragDrop(e);
            // 取得数量数量
            tsslTotalResourcesCount.Text = string.Format("总计={0}", listView1.Items.Count);
        }

        public void updateResource(Model.Ixneren.Resource res)
        {
        }

        public void updateStatusMessage(String controlName, String msg)
        {
        }

        private void tsmiCmCopy_Click(object sender, EventArgs e)
        {
            ListViewEvent.Copy();
        }

        private void tsmiPaste_Click(object sender, EventArgs e)
        {
            // Null tells Paste the request came from the menu or Ctrl+V, not a mouse click.
            ListViewEvent.Paste(null);
        }

        private void tsslSelectAll_Click(object sender, EventArgs e)
        {
            ListViewEvent.SelectAll();
            tsslSelectedRows.Text = string.Format("选中={0}", listView1.SelectedItems.Count);
        }

        private void tsmiCmDelete_Click(object sender, EventArgs e)
        {
            ListViewEvent.Delete();
            // 取得数量数量
            tsslTotalResourcesCount.Text = string.Format("总计={0}", listView1.Items.Count);
        }

        private void tsmiEditWhole_Click(object sender, EventArgs e)
        {
            ListViewEvent.EditWholeMenuEvent();
        }

        private void tsmiEditPart_Click(object sender, EventArgs e)
        {
            ListViewEvent.EditPartMenuEvent();
        }

        private void tsmiHistory_Click(object sender, EventArgs e)
        {
        }

        private void tsslReSave_Click(object sender, EventArgs e)
        {
            ListViewEvent.ReSave();
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            System.Environment.Exit(0);
        }

        private void tsslReOpen_Click(object sender, EventArgs e)
        {
            ListViewEvent.LoadData();
        }

        private void tsslFontSizePlus_Click(object sender, EventArgs e)
        {
        }

        private void tsmiSearch_Click(object sender, EventArgs e)
        {
            // The search field is the column recorded in Runtime.currentColumnIndex. A negative or
            // out-of-range index shows a prompt instead of the panel.
            int i = Runtime.currentColumnIndex;
            if (i >= 0 && this.listView1.Columns.Count > i)
            {
                var col = this.listView1.Columns[i];
                lbField.Text = col.Text + "=";
                pnlSearch.Height = 25;
                SearchPanelTbKeyword.Focus();
            }
            else
            {
                MessageBox.Show("请选择一个要搜索的字段");
            }
        }

        private void SearchPanelTbKeyword_TextChanged(object sender, EventArgs e)
        {
            // The search runs again on every text change, so results follow each keystroke.
            UIEvent.Search(SearchPanelTbKeyword.Text);
        }

        private void SearchPanelTbKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter ('\r') runs the search once more, hides the panel and returns focus to the
            // list.
            if (e.KeyChar == '\r')
            {
                UIEvent.Search(SearchPanelTbKeyword.Text);
                pnlSearch.Height = 0;
                listView1.Focus();
            }
        }

        private void SearchPanelbtnClose_Click(object sender, EventArgs e)
        {
            pnlSearch.Height = 0;
            listView1.Focus();
        }

        private void tsslNewParent_Click(object sender, EventArgs e)
        {
            UIEvent.OpenCourse();

            // The labels are refreshed after OpenCourse returns, so they show whatever rno and
            // item count it left.
            tsslWorkSpace.Text = "rno=" + Runtime.rno;
            // 取得数量数量
            tsslTotalResourcesCount.Text = string.Format("总计={0}", listView1.Items.Count);
        }

        private void listView1_MouseUp(object sender, MouseEventArgs e)
        {
            tsslSelectedRows.Text = string.Format("选中={0}", listView1.SelectedItems.Count);
        }

        private void tsmiSendToXL_Click(object sender, EventArgs e)
        {
            UIEvent.SendToXL();
        }

        private void tsmiDebugStart_Click(object sender, EventArgs e)
        {
            Debugger.WriteStatus("open");
        }

        private void tsmiDebugStop_Click(object sender, EventArgs e)
        {
            Debugger.WriteStatus("close");
        }

        private void 打开目录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String logDir = Debugger.GetLogDirectory();
            // Passing a directory path to Process.Start opens it in the shell's file browser.
            System.Diagnostics.Process.Start(logDir);
        }

        private void tsmiReNewData_Click(object sender, EventArgs e)
        {

        }

        private void tsslWorkSpace_DoubleClick(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // WorkPath changes only on OK; cancelling keeps the previous directory.
                Runtime.WorkPath = folderBrowserDialog1.SelectedPath;
                Console.WriteLine("工作目录=" + Runtime.WorkPath);
            }
        }
    }
}
