/*
 * Find-and-replace dialog for one field: shows how many list items are selected and, on confirm,
 * exposes the search and replacement text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace lorranix.Views
{
    public partial class frmEditPart : Form
    {
        public string OldValue = "";
        public string NewValue = "";

        public frmEditPart(string fieldName, ListView listView, float fontSize)
        {
            InitializeComponent();
            this.Text = "修改字段值(局部)";
            // The selection count is read once here, so later selection changes don't update the
            // label.
            lbField.Text = string.Format("{0} (选中={1})", fieldName, listView.SelectedItems.Count);
            tbOld.Font = new Font(tbOld.Font.FontFamily, fontSize);
            tbNew.Font = new Font(tbNew.Font.FontFamily, fontSize);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the search text is required, and it isn't trimmed, so whitespace counts; an
            // empty replacement is accepted.
            if (tbOld.Text == "")
            {
                MessageBox.Show("请输入要查找的内容");
                return;
            }
            OldValue = tbOld.Text;
            NewValue = tbNew.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
