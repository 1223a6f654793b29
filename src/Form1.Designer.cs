using System;
using lorranix.Views;

namespace lorranix
{
    partial class Form1
    {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void

            InitializeComponent()

        {

            this.components = new System.ComponentModel.Container();

            this.statusStrip1 = new System.Windows.Forms.StatusStrip();

            this.tsslWorkSpace = new System.Windows.Forms.ToolStripStatusLabel();

            this.tsslSelectedRows = new System.Windows.Forms.ToolStripStatusLabel();

            this.tsslTotalResourcesCount = new System.Windows.Forms.ToolStripStatusLabel();

            this.tsslUser = new System.Windows.Forms.ToolStripStatusLabel();

            this.tsslPort = new System.Windows.Forms.ToolStripStatusLabel();

            this.menuStrip1 = new System.Windows.Forms.MenuStrip();

            this.主菜单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.tsmiDebug = new System.Windows.Forms.ToolStripMenuItem();

            this.tsmiDebugStart = new System.Windows.Forms.ToolStripMenuItem();

            this.tsmiDebugStop = new System.Windows.Forms.ToolStripMenuItem();

            this.打开目录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.tsmiViewConfig = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();

            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();

            this.数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.tsslReOpen = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();

            this.tsslNewParent = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();

            this.tsmiSearch = new System.Windows.Forms.ToolStripMenuItem();

            this.运行模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.tsslModeProduction = new System.Windows.Forms.ToolStripMenuItem();

            this.tsslModeDebug = new System.Windows.Forms.ToolStripMenuItem();

            this.连接ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.tsmiCookieAgent = new System.Windows.Forms.ToolStripMenuItem();

            this.tsmiDataConnection = new System.Windows.Forms.ToolStripMenuItem();

            this.tsslConnectionDefault = new System.Windows.Forms.ToolStripMenuItem();

            this.tsslConnectionProxy = new System.Windows.Forms.ToolStripMenuItem();

            this.界面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.字号ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.tsslFontSizePlus = new System.Windows.Forms.ToolStripMenuItem();

            this.tsslFontSizeMinus = new System.Windows.Forms.ToolStripMenuItem();

            this.pnlSearch = new System.Windows.Forms.Panel();

            this.SearchPanelTbKeyword = new System.Windows.Forms.TextBox();

            this.lbField = new System.Windows.Forms.Label();

            this.SearchPanelbtnClose = new System.Windows.Forms.Button();

            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();

            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);

            this.tsmiCmCopy = new System.Windows.Forms.ToolStripMenuItem();

            this.tsmiPaste = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();

            this.tsslSelectAll = new System.Windows.Forms.ToolStripMenuItem();

            this.tsmiReNewData = new System.Windows.Forms.ToolStripMenuItem();

            this.tsslReSave = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();

            this.tsmiEditWhole = new System.Windows.Forms.ToolStripMenuItem();

            this.tsmiEditPart = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();

            this.tsmiSendToXL = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();

            this.tsmiCmDelete = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();

            this.tsmiHistory = new System.Windows.Forms.ToolStripMenuItem();

            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();

            this.bgwListenHttp = new System.ComponentModel.BackgroundWorker();

            this.listView1 = new System.Windows.Forms.ListView();
            this.statusStrip1.SuspendLayout();

            this.menuStrip1.SuspendLayout();

            this.pnlSearch.SuspendLayout();

            this.contextMenuStrip1.SuspendLayout();

            this.SuspendLayout();

            // 

            // statusStrip1

            // 

            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);

            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {

            this.tsslWorkSpace,

            this.tsslSelectedRows,

            this.tsslTotalResourcesCount,

            this.tsslUser,

            this.tsslPort});

            this.statusStrip1.Location = new System.Drawing.Point(0, 1004);

            this.statusStrip1.Name = "statusStrip1";

            this.statusStrip1.Size = new System.Drawing.Size(2198, 36);

            this.statusStrip1.TabIndex = 4;

            this.statusStrip1.Text = "statusStrip1";

            // 

            // tsslWorkSpace

            // 
            this.tsslWorkSpace.DoubleClickEnabled = true;
            this.tsslWorkSpace.Name = "tsslWorkSpace";

            this.tsslWorkSpace.Size = new System.Drawing.Size(80, 31);

            this.tsslWorkSpace.Text = "课程=";
            this.tsslWorkSpace.DoubleClick += new System.EventHandler(this.tsslWorkSpace_DoubleClick);


            // 

            // tsslSelectedRows

            // 

            this.tsslSelectedRows.Name = "tsslSelectedRows";

            this.tsslSelectedRows.Size = new System.Drawing.Size(80, 31);

            this.tsslSelectedRows.Text = "选中=";

            // 

            // tsslTotalResourcesCount

            // 

            this.tsslTotalResourcesCount.Name = "tsslTotalResourcesCount";

            this.tsslTotalResourcesCount.Size = new System.Drawing.Size(128, 31);

            this.tsslTotalResourcesCount.Text = "资源总数=";

            // 

            // tsslUser

            // 

            this.tsslUser.Name = "tsslUser";

            this.tsslUser.Size = new System.Drawing.Size(80, 31);

            this.tsslUser.Text = "用户=";

            // 

            // tsslPort

            // 

            this.tsslPort.Name = "tsslPort";

            this.tsslPort.Size = new System.Drawing.Size(80, 31);

            this.tsslPort.Text = "端口=";

            // 

            // menuStrip1

            // 

            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);

            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {

            this.主菜单ToolStripMenuItem,

            this.数据ToolStripMenuItem,

            this.连接ToolStripMenuItem,

            this.界面ToolStripMenuItem});

            this.menuStrip1.Location = new System.Drawing.Point(0, 0);

            this.menuStrip1.Name = "menuStrip1";

            this.menuStrip1.Size = new System.Drawing.Size(2198, 39);

            this.menuStrip1.TabIndex = 5;

            this.menuStrip1.Text = "menuStrip1";

            // 

            // 主菜单ToolStripMenuItem

            // 

            this.主菜单ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDebug,
            this.tsmiViewConfig,
            this.toolStripMenuItem9,
            this.tsmiExit});

            this.主菜单ToolStripMenuItem.Name = "主菜单ToolStripMenuItem";

            this.主菜单ToolStripMenuItem.Size = new System.Drawing.Size(98, 35);

            this.主菜单ToolStripMenuItem.Text = "主菜单";

            // 
            // tsmiDebug
            // 
            this.tsmiDebug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDebugStart,
            this.tsmiDebugStop,
            this.打开目录ToolStripMenuItem});
            this.tsmiDebug.Name = "tsmiDebug";
            this.tsmiDebug.Size = new System.Drawing.Size(256, 38);
            this.tsmiDebug.Text = "调试模式";
            // 
            // tsmiDebugStart
            // 
            this.tsmiDebugStart.Name = "tsmiDebugStart";
            this.tsmiDebugStart.Size = new System.Drawing.Size(208, 38);
            this.tsmiDebugStart.Text = "开启";
            this.tsmiDebugStart.Visible = false;
            this.tsmiDebugStart.Click += new System.EventHandler(this.tsmiDebugStart_Click);
            // 
            // tsmiDebugStop
            // 
            this.tsmiDebugStop.Name = "tsmiDebugStop";
            this.tsmiDebugStop.Size = new System.Drawing.Size(208, 38);
            this.tsmiDebugStop.Text = "关闭";
            this.tsmiDebugStop.Visible = false;
            this.tsmiDebugStop.Click += new System.EventHandler(this.tsmiDebugStop_Click);
            // 
            // 打开目录ToolStripMenuItem
            // 
            this.打开目录ToolStripMenuItem.Name = "打开目录ToolStripMenuItem";
            this.打开目录ToolStripMenuItem.Size = new System.Drawing.Size(208, 38);
            this.打开目录ToolStripMenuItem.Text = "打开目录";
            this.打开目录ToolStripMenuItem.Click += new System.EventHandler(this.打开目录ToolStripMenuItem_Click);
            // 
            // tsmiViewConfig
            // 
            this.tsmiViewConfig.Name = "tsmiViewConfig";
            this.tsmiViewConfig.Size = new System.Drawing.Size(256, 38);
            this.tsmiViewConfig.Text = "查看配置文件";
            this.tsmiViewConfig.Visible = false;
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(253, 6);

            // 

            // tsmiExit

            // 

            this.tsmiExit.Name = "tsmiExit";

            this.tsmiExit.Size = new System.Drawing.Size(256, 38);

            this.tsmiExit.Text = "退出";

            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);

            // 

            // 数据ToolStripMenuItem

            // 

            this.数据ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {

            this.tsslReOpen,

            this.toolStripMenuItem7,

            this.tsslNewParent,

            this.toolStripMenuItem8,

            this.tsmiSearch,

            this.运行模式ToolStripMenuItem});

            this.数据ToolStripMenuItem.Name = "数据ToolStripMenuItem";

            this.数据ToolStripMenuItem.Size = new System.Drawing.Size(74, 35);

            this.数据ToolStripMenuItem.Text = "数据";

            // 

            // tsslReOpen

            // 

            this.tsslReOpen.Name = "tsslReOpen";

            this.tsslReOpen.Size = new System.Drawing.Size(381, 38);

            this.tsslReOpen.Text = "重新打开数据";

            this.tsslReOpen.Click += new System.EventHandler(this.tsslReOpen_Click);

            // 

            // toolStripMenuItem7

            // 

            this.toolStripMenuItem7.Name = "toolStripMenuItem7";

            this.toolStripMenuItem7.Size = new System.Drawing.Size(378, 6);

            // 

            // tsslNewParent

            // 

            this.tsslNewParent.Name = "tsslNewParent";

            this.tsslNewParent.Size = new System.Drawing.Size(381, 38);

            this.tsslNewParent.Text = "打开其他MeTeL高职资源";

            this.tsslNewParent.Click += new System.EventHandler(this.tsslNewParent_Click);

            // 

            // toolStripMenuItem8

            // 

            this.toolStripMenuItem8.Name = "toolStripMenuItem8";

            this.toolStripMenuItem8.Size = new System.Drawing.Size(378, 6);

            // 

            // tsmiSearch

            // 

            this.tsmiSearch.Name = "tsmiSearch";

            this.tsmiSearch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));

            this.tsmiSearch.Size = new System.Drawing.Size(381, 38);

            this.tsmiSearch.Text = "搜索";

            this.tsmiSearch.Click += new System.EventHandler(this.tsmiSearch_Click);

            // 

            // 运行模式ToolStripMenuItem

            // 

            this.运行模式ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {

            this.tsslModeProduction,

            this.tsslModeDebug});

            this.运行模式ToolStripMenuItem.Name = "运行模式ToolStripMenuItem";

            this.运行模式ToolStripMenuItem.Size = new System.Drawing.Size(381, 38);

            this.运行模式ToolStripMenuItem.Text = "运行模式";
            this.运行模式ToolStripMenuItem.Visible = false;
            // 

            // tsslModeProduction

            // 

            this.tsslModeProduction.Name = "tsslModeProduction";

            this.tsslModeProduction.Size = new System.Drawing.Size(160, 38);

            this.tsslModeProduction.Text = "正常";

            // 

            // tsslModeDebug

            // 

            this.tsslModeDebug.Name = "tsslModeDebug";

            this.tsslModeDebug.Size = new System.Drawing.Size(160, 38);

            this.tsslModeDebug.Text = "调试";

            // 

            // 连接ToolStripMenuItem

            // 

            this.连接ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {

            this.tsmiCookieAgent,

            this.tsmiDataConnection});

            this.连接ToolStripMenuItem.Name = "连接ToolStripMenuItem";

            this.连接ToolStripMenuItem.Size = new System.Drawing.Size(74, 35);

            this.连接ToolStripMenuItem.Text = "连接";
            this.连接ToolStripMenuItem.Visible = false;
            // 

            // tsmiCookieAgent

            // 

            this.tsmiCookieAgent.Name = "tsmiCookieAgent";

            this.tsmiCookieAgent.Size = new System.Drawing.Size(311, 38);

            this.tsmiCookieAgent.Text = "设理代理和Cookie";

            // 

            // tsmiDataConnection

            // 

            this.tsmiDataConnection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {

            this.tsslConnectionDefault,

            this.tsslConnectionProxy});

            this.tsmiDataConnection.Name = "tsmiDataConnection";

            this.tsmiDataConnection.Size = new System.Drawing.Size(311, 38);

            this.tsmiDataConnection.Text = "数据库连接";

            // 

            // tsslConnectionDefault

            // 

            this.tsslConnectionDefault.Name = "tsslConnectionDefault";

            this.tsslConnectionDefault.Size = new System.Drawing.Size(266, 38);

            this.tsslConnectionDefault.Text = "默认-失效";
            this.tsslConnectionDefault.Visible = false;
            // 

            // tsslConnectionProxy

            // 

            this.tsslConnectionProxy.Name = "tsslConnectionProxy";

            this.tsslConnectionProxy.Size = new System.Drawing.Size(266, 38);

            this.tsslConnectionProxy.Text = "使用代理-失效";
            this.tsslConnectionProxy.Visible = false;
            // 

            // 界面ToolStripMenuItem

            // 

            this.界面ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {

            this.字号ToolStripMenuItem});

            this.界面ToolStripMenuItem.Name = "界面ToolStripMenuItem";

            this.界面ToolStripMenuItem.Size = new System.Drawing.Size(74, 35);

            this.界面ToolStripMenuItem.Text = "界面";
            this.界面ToolStripMenuItem.Visible = false;
            // 

            // 字号ToolStripMenuItem

            // 

            this.字号ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {

            this.tsslFontSizePlus,

            this.tsslFontSizeMinus});

            this.字号ToolStripMenuItem.Name = "字号ToolStripMenuItem";

            this.字号ToolStripMenuItem.Size = new System.Drawing.Size(160, 38);

            this.字号ToolStripMenuItem.Text = "字号";

            // 

            // tsslFontSizePlus

            // 

            this.tsslFontSizePlus.Name = "tsslFontSizePlus";

            this.tsslFontSizePlus.Size = new System.Drawing.Size(184, 38);

            this.tsslFontSizePlus.Text = "加字号";

            this.tsslFontSizePlus.Click += new System.EventHandler(this.tsslFontSizePlus_Click);

            // 

            // tsslFontSizeMinus

            // 

            this.tsslFontSizeMinus.Name = "tsslFontSizeMinus";

            this.tsslFontSizeMinus.Size = new System.Drawing.Size(184, 38);

            this.tsslFontSizeMinus.Text = "减字号";

            // 

            // pnlSearch

            // 

            this.pnlSearch.Controls.Add(this.SearchPanelTbKeyword);

            this.pnlSearch.Controls.Add(this.lbField);

            this.pnlSearch.Controls.Add(this.SearchPanelbtnClose);

            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;

            this.pnlSearch.Location = new System.Drawing.Point(0, 39);

            this.pnlSearch.Name = "pnlSearch";

            this.pnlSearch.Size = new System.Drawing.Size(2198, 46);

            this.pnlSearch.TabIndex = 6;

            // 

            // SearchPanelTbKeyword

            // 

            this.SearchPanelTbKeyword.Dock = System.Windows.Forms.DockStyle.Fill;

            this.SearchPanelTbKeyword.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

            this.SearchPanelTbKeyword.Location = new System.Drawing.Point(22, 0);

            this.SearchPanelTbKeyword.Name = "SearchPanelTbKeyword";

            this.SearchPanelTbKeyword.Size = new System.Drawing.Size(2049, 41);

            this.SearchPanelTbKeyword.TabIndex = 2;

            this.SearchPanelTbKeyword.TextChanged += new System.EventHandler(this.SearchPanelTbKeyword_TextChanged);

            this.SearchPanelTbKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SearchPanelTbKeyword_KeyPress);

            // 

            // lbField

            // 

            this.lbField.AutoSize = true;

            this.lbField.Dock = System.Windows.Forms.DockStyle.Left;

            this.lbField.Location = new System.Drawing.Point(0, 0);

            this.lbField.Name = "lbField";

            this.lbField.Size = new System.Drawing.Size(22, 24);

            this.lbField.TabIndex = 1;

            this.lbField.Text = "-";

            this.lbField.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 

            // SearchPanelbtnClose

            // 

            this.SearchPanelbtnClose.Dock = System.Windows.Forms.DockStyle.Right;

            this.SearchPanelbtnClose.Location = new System.Drawing.Point(2071, 0);

            this.SearchPanelbtnClose.Name = "SearchPanelbtnClose";

            this.SearchPanelbtnClose.Size = new System.Drawing.Size(127, 46);

            this.SearchPanelbtnClose.TabIndex = 0;

            this.SearchPanelbtnClose.Text = "关闭";

            this.SearchPanelbtnClose.UseVisualStyleBackColor = true;

            this.SearchPanelbtnClose.Click += new System.EventHandler(this.SearchPanelbtnClose_Click);

            // 

            // contextMenuStrip1

            // 

            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);

            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {

            this.tsmiCmCopy,

            this.tsmiPaste,

            this.toolStripMenuItem5,

            this.tsslSelectAll,

            this.tsmiReNewData,

            this.tsslReSave,

            this.toolStripMenuItem3,

            this.tsmiEditWhole,

            this.tsmiEditPart,

            this.toolStripMenuItem2,

            this.tsmiSendToXL,

            this.toolStripMenuItem4,

            this.tsmiCmDelete,

            this.toolStripMenuItem6,

            this.tsmiHistory,

            this.toolStripMenuItem1});

            this.contextMenuStrip1.Name = "contextMenuStrip1";

            this.contextMenuStrip1.Size = new System.Drawing.Size(377, 400);

            // 

            // tsmiCmCopy

            // 

            this.tsmiCmCopy.Name = "tsmiCmCopy";

            this.tsmiCmCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));

            this.tsmiCmCopy.Size = new System.Drawing.Size(376, 36);

            this.tsmiCmCopy.Text = "复制";

            this.tsmiCmCopy.Click += new System.EventHandler(this.tsmiCmCopy_Click);

            // 

            // tsmiPaste

            // 
            this.tsmiPaste.Name = "tsmiPaste";

            this.tsmiPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));

            this.tsmiPaste.Size = new System.Drawing.Size(376, 36);

            this.tsmiPaste.Text = "粘贴";

            this.tsmiPaste.Click += new System.EventHandler(this.tsmiPaste_Click);

            // 

            // toolStripMenuItem5

            // 

            this.toolStripMenuItem5.Name = "toolStripMenuItem5";

            this.toolStripMenuItem5.Size = new System.Drawing.Size(373, 6);

            // 

            // tsslSelectAll

            // 

            this.tsslSelectAll.Name = "tsslSelectAll";

            this.tsslSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));

            this.tsslSelectAll.Size = new System.Drawing.Size(376, 36);

            this.tsslSelectAll.Text = "全选";

            this.tsslSelectAll.Click += new System.EventHandler(this.tsslSelectAll_Click);

            // 

            // tsmiReNewData
            // 

            this.tsmiReNewData.Name = "tsmiReNewData";

            this.tsmiReNewData.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));

            this.tsmiReNewData.Size = new System.Drawing.Size(376, 36);

            this.tsmiReNewData.Text = "刷新";
            this.tsmiReNewData.Visible = false;

            this.tsmiReNewData.Click += new System.EventHandler(this.tsmiReNewData_Click);


            // 

            // tsslReSave

            // 

            this.tsslReSave.Name = "tsslReSave";

            this.tsslReSave.Size = new System.Drawing.Size(376, 36);

            this.tsslReSave.Text = "重新保存";

            this.tsslReSave.Click += new System.EventHandler(this.tsslReSave_Click);

            // 

            // toolStripMenuItem3

            // 

            this.toolStripMenuItem3.Name = "toolStripMenuItem3";

            this.toolStripMenuItem3.Size = new System.Drawing.Size(373, 6);

            // 

            // tsmiEditWhole

            // 

            this.tsmiEditWhole.Name = "tsmiEditWhole";

            this.tsmiEditWhole.Size = new System.Drawing.Size(376, 36);

            this.tsmiEditWhole.Text = "修改字段值(整体,双击)";

            this.tsmiEditWhole.Click += new System.EventHandler(this.tsmiEditWhole_Click);

            // 

            // tsmiEditPart

            // 

            this.tsmiEditPart.Name = "tsmiEditPart";

            this.tsmiEditPart.Size = new System.Drawing.Size(376, 36);

            this.tsmiEditPart.Text = "修改字段值(局部,Ctrl-双击)";

            this.tsmiEditPart.Click += new System.EventHandler(this.tsmiEditPart_Click);

            // 

            // toolStripMenuItem2

            // 

            this.toolStripMenuItem2.Name = "toolStripMenuItem2";

            this.toolStripMenuItem2.Size = new System.Drawing.Size(373, 6);

            // 

            // tsmiSendToXL

            // 

            this.tsmiSendToXL.Name = "tsmiSendToXL";

            this.tsmiSendToXL.Size = new System.Drawing.Size(376, 36);

            this.tsmiSendToXL.Text = "发送到迅雷下载";

            this.tsmiSendToXL.Click += new System.EventHandler(this.tsmiSendToXL_Click);

            // 

            // toolStripMenuItem4

            // 

            this.toolStripMenuItem4.Name = "toolStripMenuItem4";

            this.toolStripMenuItem4.Size = new System.Drawing.Size(373, 6);

            // 

            // tsmiCmDelete

            // 

            this.tsmiCmDelete.Name = "tsmiCmDelete";

            this.tsmiCmDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;

            this.tsmiCmDelete.Size = new System.Drawing.Size(376, 36);

            this.tsmiCmDelete.Text = "删除";

            this.tsmiCmDelete.Click += new System.EventHandler(this.tsmiCmDelete_Click);

            // 

            // toolStripMenuItem6

            // 

            this.toolStripMenuItem6.Name = "toolStripMenuItem6";

            this.toolStripMenuItem6.Size = new System.Drawing.Size(373, 6);

            // 

            // tsmiHistory

            // 

            this.tsmiHistory.Name = "tsmiHistory";

            this.tsmiHistory.Size = new System.Drawing.Size(376, 36);

            this.tsmiHistory.Text = "历史记录";

            this.tsmiHistory.Visible = false;

            this.tsmiHistory.Click += new System.EventHandler(this.tsmiHistory_Click);

            // 

            // toolStripMenuItem1

            // 

            this.toolStripMenuItem1.Name = "toolStripMenuItem1";

            this.toolStripMenuItem1.Size = new System.Drawing.Size(373, 6);

            // 

            // listView1

            // 

            this.listView1.AllowDrop = true;

            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;

            this.listView1.FullRowSelect = true;

            this.listView1.GridLines = true;

            this.listView1.HideSelection = false;

            this.listView1.Location = new System.Drawing.Point(0, 85);
            this.listView1.Name = "listView1";

            this.listView1.Size = new System.Drawing.Size(2198, 919);

            this.listView1.TabIndex = 7;

            this.listView1.UseCompatibleStateImageBehavior = false;

            this.listView1.View = System.Windows.Forms.View.Details;

            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);

            this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);

            this.listView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView1_DragEnter);

            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);

            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);

            this.listView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDown);

            this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);

            // 

            // Form1

            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.ClientSize = new System.Drawing.Size(2198, 1040);

            this.Controls.Add(this.listView1);

            this.Controls.Add(this.pnlSearch);

            this.Controls.Add(this.menuStrip1);

            this.Controls.Add(this.statusStrip1);

            this.Name = "Form1";

            this.Text = "Form1";

            this.Load += new System.EventHandler(this.Form1_Load);

            this.statusStrip1.ResumeLayout(false);

            this.statusStrip1.PerformLayout();

            this.menuStrip1.ResumeLayout(false);

            this.menuStrip1.PerformLayout();

            this.pnlSearch.ResumeLayout(false);

            this.pnlSearch.PerformLayout();

            this.contextMenuStrip1.ResumeLayout(false);

            this.ResumeLayout(false);

            this.PerformLayout();



        }



        private System.Windows.Forms.StatusStrip statusStrip1;

        private System.Windows.Forms.ToolStripStatusLabel tsslSelectedRows;

        private System.Windows.Forms.ToolStripStatusLabel tsslTotalResourcesCount;

        private System.Windows.Forms.ToolStripStatusLabel tsslUser;

        private System.Windows.Forms.ToolStripStatusLabel tsslWorkSpace;

        private System.Windows.Forms.MenuStrip menuStrip1;

        private System.Windows.Forms.ToolStripMenuItem 主菜单ToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem 数据ToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem tsslReOpen;

        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;

        private System.Windows.Forms.ToolStripMenuItem tsslNewParent;

        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;

        private System.Windows.Forms.ToolStripMenuItem tsmiSearch;

        private System.Windows.Forms.ToolStripMenuItem 运行模式ToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem tsslModeProduction;

        private System.Windows.Forms.ToolStripMenuItem tsslModeDebug;

        private System.Windows.Forms.ToolStripMenuItem 连接ToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem tsmiCookieAgent;

        private System.Windows.Forms.ToolStripMenuItem tsmiDataConnection;

        private System.Windows.Forms.ToolStripMenuItem tsslConnectionDefault;

        private System.Windows.Forms.ToolStripMenuItem tsslConnectionProxy;

        private System.Windows.Forms.ToolStripMenuItem 界面ToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem 字号ToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem tsslFontSizePlus;

        private System.Windows.Forms.ToolStripMenuItem tsslFontSizeMinus;

        private System.Windows.Forms.Panel pnlSearch;

        private System.Windows.Forms.TextBox SearchPanelTbKeyword;

        private System.Windows.Forms.Label lbField;

        private System.Windows.Forms.Button SearchPanelbtnClose;

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

        private System.Windows.Forms.ToolStripMenuItem tsmiCmCopy;

        private System.Windows.Forms.ToolStripMenuItem tsmiPaste;

        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;

        private System.Windows.Forms.ToolStripMenuItem tsslSelectAll;

        private System.Windows.Forms.ToolStripMenuItem tsmiReNewData;

        private System.Windows.Forms.ToolStripMenuItem tsslReSave;

        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;

        private System.Windows.Forms.ToolStripMenuItem tsmiEditWhole;

        private System.Windows.Forms.ToolStripMenuItem tsmiEditPart;

        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;

        private System.Windows.Forms.ToolStripMenuItem tsmiSendToXL;

        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;

        private System.Windows.Forms.ToolStripMenuItem tsmiCmDelete;

        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;

        private System.Windows.Forms.ToolStripMenuItem tsmiHistory;

        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ToolStripMenuItem tsmiViewConfig;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.ComponentModel.BackgroundWorker bgwListenHttp;
        private System.Windows.Forms.ToolStripStatusLabel tsslPort;
        private System.Windows.Forms.ToolStripMenuItem tsmiDebug;
        private System.Windows.Forms.ToolStripMenuItem tsmiDebugStart;
        private System.Windows.Forms.ToolStripMenuItem tsmiDebugStop;
        private System.Windows.Forms.ToolStripMenuItem 打开目录ToolStripMenuItem;
    }
}
