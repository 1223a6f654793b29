/*
 * Asks for a file extension and returns it in FileName once confirmed.
 */
using System;
using System.Windows.Forms;

namespace lorranix.Views
{
    public partial class frmFileType : Form
    {
        public string FileName = "";

        public frmFileType()
        {
            InitializeComponent();
            this.Text = "生成文件名";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Strips spaces and leading dots, so " .mp4" becomes "mp4"; an input of only dots ends
            // up empty and is rejected.
            FileName = tbExtName.Text.Trim().TrimStart('.');
            if (FileName == "")
            {
                MessageBox.Show("请输入文件扩展名");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
