/*
 * Dialog that overwrites a field's whole value: it is prefilled with the current value and returns
 * the edited text in NewValue once confirmed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace lorranix.Views
{
    public partial class frmEditWhole : Form
    {
        public string NewValue = "";

        public frmEditWhole(string fieldName, string oldValue, float fontSize)
        {
            InitializeComponent();
            this.Text = "修改字段值(整体)";
            lbField.Text = fieldName + "=";
            textBox1.Font = new Font(textBox1.Font.FontFamily, fontSize);
            textBox1.Text = oldValue;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Unlike the partial edit, an empty text is accepted here.
            NewValue = textBox1.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
