/*
 * Checks the entered account and password against the web service and, on success, fills the
 * Soft_Global user fields and opens Main_Form. Func_Login does the check and records the reason in
 * login_msg when it fails. Func_Do_Login wraps that check with UI feedback and the switch of
 * windows. When Auto_Login is "1" and an account is saved in the registry, the Shown handler fills
 * both boxes from the registry and logs in at once.
 */
using Globalspace;
using System;
using System.Windows.Forms;
using jallevia.miravelWebService;

namespace jallevia
{
    /// <summary>
    /// 用户登录：向服务端校验账号密码，成功后保存登录信息并打开主窗口。
    /// 这是Application.Run的窗体，登录成功后只隐藏，主窗口关闭时才关闭。
    /// </summary>
    public class Login_Form : Form
    {
        /// <summary>
        /// Set by Func_Login and shown by Func_Do_Login only when the login fails.
        /// </summary>
        private string login_msg = "";     //登录失败的原因
        #region 组件声明

        private Label label1;
        private Label label2;
        private TextBox Login_TB_Acc;
        private TextBox Login_TB_Pwd;
        private Button Login_Btn_OK;
        private Button Login_Btn_Exit;
        #endregion
        #region FORM代码

        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            Login_TB_Acc = new System.Windows.Forms.TextBox();
            Login_TB_Pwd = new System.Windows.Forms.TextBox();
            Login_Btn_OK = new System.Windows.Forms.Button();
            Login_Btn_Exit = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(40, 42);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(53, 12);
            label1.TabIndex = 0;
            label1.Text = "账  号：";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(40, 80);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(53, 12);
            label2.TabIndex = 2;
            label2.Text = "密  码：";
            // 
            // Login_TB_Acc
            // 
            Login_TB_Acc.Location = new System.Drawing.Point(100, 38);
            Login_TB_Acc.MaxLength = 64;
            Login_TB_Acc.Name = "Login_TB_Acc";
            Login_TB_Acc.Size = new System.Drawing.Size(170, 21);
            Login_TB_Acc.TabIndex = 1;
            // 
            // Login_TB_Pwd
            // 
            Login_TB_Pwd.Location = new System.Drawing.Point(100, 76);
            Login_TB_Pwd.MaxLength = 64;
            Login_TB_Pwd.Name = "Login_TB_Pwd";
            Login_TB_Pwd.PasswordChar = '*';
            Login_TB_Pwd.Size = new System.Drawing.Size(170, 21);
            Login_TB_Pwd.TabIndex = 3;
            // 
            // Login_Btn_OK
            // 
            Login_Btn_OK.Location = new System.Drawing.Point(100, 122);
            Login_Btn_OK.Name = "Login_Btn_OK";
            Login_Btn_OK.Size = new System.Drawing.Size(75, 25);
            Login_Btn_OK.TabIndex = 4;
            Login_Btn_OK.Text = "登录";
            Login_Btn_OK.UseVisualStyleBackColor = true;
            Login_Btn_OK.Click += new System.EventHandler(Login_Btn_OK_Click);
            // 
            // Login_Btn_Exit
            // 
            Login_Btn_Exit.Location = new System.Drawing.Point(195, 122);
            Login_Btn_Exit.Name = "Login_Btn_Exit";
            Login_Btn_Exit.Size = new System.Drawing.Size(75, 25);
            Login_Btn_Exit.TabIndex = 5;
            Login_Btn_Exit.Text = "退出";
            Login_Btn_Exit.UseVisualStyleBackColor = true;
            Login_Btn_Exit.Click += new System.EventHandler(Login_Btn_Exit_Click);
            // 
            // Login_Form
            // 
            AcceptButton = Login_Btn_OK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = Login_Btn_Exit;
            ClientSize = new System.Drawing.Size(320, 180);
            Controls.Add(Login_Btn_Exit);
            Controls.Add(Login_Btn_OK);
            Controls.Add(Login_TB_Pwd);
            Controls.Add(Login_TB_Acc);
            Controls.Add(label2);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "Login_Form";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "用户登录";
            Shown += new System.EventHandler(Login_Form_Shown);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        public Login_Form()
        {
            InitializeComponent();
        }

        #region 自动登录

        private void Login_Form_Shown(object sender, EventArgs e)
        {
            // Auto login uses the account and password saved by the last successful login.
            if (Soft_Global.Auto_Login == "1" && Soft_Global.RDRegedit("eBAK", "User_acc", "") != "")
            {
                Login_TB_Acc.Text = Soft_Global.RDRegedit("eBAK", "User_acc", "");
                Login_TB_Pwd.Text = Soft_Global.RDRegedit("eBAK", "User_pwd", "");
                // Repaints now so that the saved values are visible while the blocking login call
                // runs.
                Refresh();
                Func_Do_Login();
            }
        }

        #endregion
        #region 按钮事件

        private void Login_Btn_OK_Click(object sender, EventArgs e)
        {
            Func_Do_Login();
        }

        private void Login_Btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
        #region 登录处理

        /// <summary>
        /// 登录并打开主窗口，失败时提示原因并留在登录窗口
        /// </summary>
        private void Func_Do_Login()
        {
            // The service call runs on the UI thread, so the button stays disabled and a wait
            // cursor shows until it returns.
            Login_Btn_OK.Enabled = false;
            Cursor = Cursors.WaitCursor;
            // Only the account is trimmed; the password is sent as typed.
            bool ok = Func_Login(Login_TB_Acc.Text.Trim(), Login_TB_Pwd.Text);
            Cursor = Cursors.Default;
            Login_Btn_OK.Enabled = true;
            if (!ok)
            {
                MessageBox.Show(login_msg, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Main_Form frm = new Main_Form();
            // This form runs the message loop, so closing the main window must close it too.
            frm.FormClosed += delegate { this.Close(); };
            this.Hide();
            frm.Show();
        }

        /// <summary>
        /// 用户校验：成功时填写Soft_Global的用户信息并保存账号密码，失败原因放在login_msg
        /// </summary>
        /// <param name="acc">账号</param>
        /// <param name="pwd">密码</param>
        /// <returns>true登录成功</returns>
        private bool Func_Login(string acc, string pwd)
        {
            login_msg = "";
            // Checked before any network call; an account of only spaces counts as empty because
            // the caller trims it.
            if (acc == "" || pwd == "")
            {
                login_msg = "请输入用户名和密码。";
                return false;
            }
            miravelService ws = new miravelService();
            r_user_info r_user = null;
            bool result = false;
            string webhpwd = Soft_Global.GetEncCode("WSVC_USER_CHECK", "YOUR_SERVICE_KEY", acc);
            try
            {
                // An exception is treated like a false result and ends with the network message.
                result = ws.WSVC_USER_CHECK("WSVC_USER_CHECK", "YOUR_SERVICE_KEY", acc, webhpwd, pwd, out r_user);
            }
            catch (Exception)
            {
                result = false;
            }
            ws.Dispose();
            if (!result || r_user == null)
            {
                login_msg = "登录失败，请检查网络连接。";
                return false;
            }
            // "000" is the success code; any other code shows the server's r_desc, or a default
            // text when r_desc is empty.
            if (r_user.r_code != "000")
            {
                login_msg = (r_user.r_desc == null || r_user.r_desc == "") ? "登录失败，用户名或密码错误。" : r_user.r_desc;
                return false;
            }
            // These globals are filled only after success; BATCH_DELE uses User_BLSvr for its
            // service URL, and GetFolder uses User_Max_file and User_UnAllow_Ext.
            Soft_Global.User_acc = acc;
            Soft_Global.User_pwd = pwd;
            Soft_Global.User_uid = r_user.user_uid;
            Soft_Global.User_Name = r_user.user_name;
            Soft_Global.User_BLSvr = r_user.user_blsvr;
            Soft_Global.User_Files = r_user.user_files;
            Soft_Global.User_Space = r_user.user_space;
            Soft_Global.User_Max_Space = r_user.user_max_space;
            Soft_Global.User_Max_file = r_user.user_max_file;
            Soft_Global.User_UnAllow_Ext = r_user.user_unallow_ext;
            Soft_Global.User_Act_Times = r_user.user_act_times;
            Soft_Global.User_Login = true;
            //保存账号密码，供自动登录使用
            Soft_Global.WTRegedit("eBAK", "User_acc", acc);
            Soft_Global.WTRegedit("eBAK", "User_pwd", pwd);
            return true;
        }

        #endregion
    }
}
