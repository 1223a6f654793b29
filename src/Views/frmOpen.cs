/*
 * Asks for a resource number, prefilled from clipboard text, and hands back the trimmed input in
 * rno when the button or Enter closes the dialog with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace lorranix.Views
{
    public partial class frmOpen : Form
    {
        public string rno = "";

        public frmOpen()
        {
            InitializeComponent();
            this.Text = "打开其他MeTeL高职资源";
        }

        private void Open_Load(object sender, EventArgs e)
        {
            textBox1.Text = Clipboard.GetData(DataFormats.Text)?.ToString() ?? "";
        }

        private void button2_Click(object sender, EventArgs e)
        {
            rno = textBox1.Text.Trim();
            // Setting DialogResult closes the modal dialog and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                rno = textBox1.Text.Trim();
                DialogResult = DialogResult.OK;
            }
        }
    }
}
