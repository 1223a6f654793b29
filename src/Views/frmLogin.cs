/*
 * Logs in by trading the name and password for a token, then fetching the user with it and storing
 * that user in Runtime.user.
 */
using System;
using System.Windows.Forms;

namespace lorranix.Views
{
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
            this.Text = "登录 MeTeL高职资源采集工具";
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The password is passed untrimmed, unlike the user name.
            var token = Dao.User.PasswordLogin(tbUserName.Text.Trim(), tbPassword.Text);
            if (token == null || string.IsNullOrEmpty(token.access_token))
            {
                MessageBox.Show("用户名或密码错误");
                return;
            }

            var user = Dao.User.TokenLogin(token.access_token);
            if (user == null || string.IsNullOrEmpty(user.user_id))
            {
                MessageBox.Show("获取用户信息失败");
                return;
            }

            // Set only after both steps succeed; on any failure the dialog stays open.
            Runtime.user = user;
            DialogResult = DialogResult.OK;
        }
    }
}
