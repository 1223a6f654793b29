/*
 * Shows the given TreeView of file groups in this dialog. Each time a node is chosen, it gathers
 * the ids of all leaves below that node and hands them to idCallback. OK closes the dialog with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lorranix.Views
{
    public partial class frmNameStandard : Form
    {
        /// <summary>
        /// Set by the caller before nodes are selected; left unset, selection gathers ids but
        /// passes them nowhere.
        /// </summary>
        public Action<List<string>> idCallback;

        public frmNameStandard(TreeView tv)
        {
            InitializeComponent();
            this.Text = "规整名称MP4--SRT";
            tv.AfterSelect += Tv_AfterSelect;
            this.Controls.Add(tv);
            tv.BringToFront();
            tv.ExpandAll();
        }

        // 选中分组, 其下各行的 id (叶节点文字为 "id(.ext)")
        private void Tv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var ids = new List<string>();
            AddIds(e.Node, ids);
            idCallback?.Invoke(ids);
        }

        private static void AddIds(TreeNode node, List<string> ids)
        {
            if (node.Nodes.Count == 0)
            {
                int i = node.Text.IndexOf('(');
                // For "12(.mp4)" IndexOf gives 2 and "12" is added; i > 0 also drops leaf texts
                // with no '(' (-1) or one at index 0.
                if (i > 0) ids.Add(node.Text.Substring(0, i));
                return;
            }
            foreach (TreeNode child in node.Nodes)
            {
                AddIds(child, ids);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown with ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
