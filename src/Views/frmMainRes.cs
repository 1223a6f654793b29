/*
 * Dialog choosing a resource type code and a count, which it exposes in the public type and count
 * fields on confirm.
 */
using System;
using System.Windows.Forms;

namespace lorranix.Views
{
    public partial class frmMainRes : Form
    {
        public string type = "";
        public int count = 0;

        public frmMainRes()
        {
            InitializeComponent();
            this.Text = "主干资源";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            type = cbType.Text.Trim();
            // Parses the displayed text; if parsing fails, count becomes 0.
            int.TryParse(nudCount.Text.Trim(), out count);
            DialogResult = DialogResult.OK;
        }
    }
}
