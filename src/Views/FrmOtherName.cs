/*
 * Asks for a language tag and passes it, trimmed, to a caller-set callback on confirm.
 */
using System;
using System.Windows.Forms;

namespace lorranix.Views
{
    public partial class FrmOtherName : Form
    {
        public Action<string> OtherNameCallback;

        public FrmOtherName()
        {
            InitializeComponent();
            this.Text = "第三个文件的字幕语言";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If no callback is set, the value is dropped but the dialog still returns OK.
            OtherNameCallback?.Invoke(tbLanguage.Text.Trim());
            DialogResult = DialogResult.OK;
        }
    }
}
