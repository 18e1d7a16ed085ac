/*
 * Shows the server file described by the Soft_Global.Pro_* values and lets the user change its
 * category, and whether it is private or shared with a share password. On load the labels and
 * category come from those globals. The private/shared choice is read from the local
 * tbl_dl_svr_fileinfo row instead. Confirming calls the web service through Func_File_Attr first,
 * and only on success writes the same values into the local row with Func_Upd_FileRec. The batch
 * form reuses the three static helpers.
 */
using Globalspace;
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using jallevia.miravelWebService;

namespace jallevia
{
    /// <summary>
    /// 文件属性：设置一个服务器文件(Soft_Global.Pro_*)的分类、私有/共享和共享密码，
    /// 成功后同步更新本地tbl_dl_svr_fileinfo记录。
    /// </summary>
    public class Property_From : Form
    {
        #region 组件声明

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label Pro_Lab_Fname;
        private Label Pro_Lab_FFname;
        private Label Pro_Lab_Flag;
        private ComboBox Pro_CB_Ftype;
        private GroupBox groupBox1;
        private RadioButton Pro_RB_Private;
        private RadioButton Pro_RB_Share;
        private TextBox Pro_TB_SPwd;
        private Button Pro_Btn_OK;
        private Button Pro_Btn_Cancel;
        #endregion
        #region FORM代码

        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            Pro_Lab_Fname = new System.Windows.Forms.Label();
            Pro_Lab_FFname = new System.Windows.Forms.Label();
            Pro_Lab_Flag = new System.Windows.Forms.Label();
            Pro_CB_Ftype = new System.Windows.Forms.ComboBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            Pro_RB_Private = new System.Windows.Forms.RadioButton();
            Pro_RB_Share = new System.Windows.Forms.RadioButton();
            Pro_TB_SPwd = new System.Windows.Forms.TextBox();
            Pro_Btn_OK = new System.Windows.Forms.Button();
            Pro_Btn_Cancel = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(20, 20);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(65, 12);
            label1.TabIndex = 0;
            label1.Text = "文件名称：";
            // 
            // Pro_Lab_Fname
            // 
            Pro_Lab_Fname.AutoEllipsis = true;
            Pro_Lab_Fname.Location = new System.Drawing.Point(90, 20);
            Pro_Lab_Fname.Name = "Pro_Lab_Fname";
            Pro_Lab_Fname.Size = new System.Drawing.Size(290, 14);
            Pro_Lab_Fname.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(20, 45);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(65, 12);
            label2.TabIndex = 2;
            label2.Text = "文件路径：";
            // 
            // Pro_Lab_FFname
            // 
            Pro_Lab_FFname.AutoEllipsis = true;
            Pro_Lab_FFname.Location = new System.Drawing.Point(90, 45);
            Pro_Lab_FFname.Name = "Pro_Lab_FFname";
            Pro_Lab_FFname.Size = new System.Drawing.Size(290, 14);
            Pro_Lab_FFname.TabIndex = 3;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(20, 70);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(65, 12);
            label3.TabIndex = 4;
            label3.Text = "文件状态：";
            // 
            // Pro_Lab_Flag
            // 
            Pro_Lab_Flag.AutoSize = true;
            Pro_Lab_Flag.Location = new System.Drawing.Point(90, 70);
            Pro_Lab_Flag.Name = "Pro_Lab_Flag";
            Pro_Lab_Flag.Size = new System.Drawing.Size(29, 12);
            Pro_Lab_Flag.TabIndex = 5;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(20, 98);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(65, 12);
            label4.TabIndex = 6;
            label4.Text = "文件分类：";
            // 
            // Pro_CB_Ftype
            // 
            Pro_CB_Ftype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            Pro_CB_Ftype.FormattingEnabled = true;
            Pro_CB_Ftype.Items.AddRange(new object[] {
            "无分类文件",
            "普通文件",
            "常用软件",
            "我的图片",
            "我的视频",
            "我的音乐",
            "我的收藏"});
            Pro_CB_Ftype.Location = new System.Drawing.Point(90, 94);
            Pro_CB_Ftype.Name = "Pro_CB_Ftype";
            Pro_CB_Ftype.Size = new System.Drawing.Size(150, 20);
            Pro_CB_Ftype.TabIndex = 7;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(Pro_RB_Private);
            groupBox1.Controls.Add(Pro_RB_Share);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(Pro_TB_SPwd);
            groupBox1.Location = new System.Drawing.Point(20, 128);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(360, 95);
            groupBox1.TabIndex = 8;
            groupBox1.TabStop = false;
            groupBox1.Text = "共享设置";
            // 
            // Pro_RB_Private
            // 
            Pro_RB_Private.AutoSize = true;
            Pro_RB_Private.Checked = true;
            Pro_RB_Private.Location = new System.Drawing.Point(20, 24);
            Pro_RB_Private.Name = "Pro_RB_Private";
            Pro_RB_Private.Size = new System.Drawing.Size(47, 16);
            Pro_RB_Private.TabIndex = 0;
            Pro_RB_Private.TabStop = true;
            Pro_RB_Private.Text = "私有";
            Pro_RB_Private.UseVisualStyleBackColor = true;
            Pro_RB_Private.CheckedChanged += new System.EventHandler(Pro_RB_CheckedChanged);
            // 
            // Pro_RB_Share
            // 
            Pro_RB_Share.AutoSize = true;
            Pro_RB_Share.Location = new System.Drawing.Point(100, 24);
            Pro_RB_Share.Name = "Pro_RB_Share";
            Pro_RB_Share.Size = new System.Drawing.Size(47, 16);
            Pro_RB_Share.TabIndex = 1;
            Pro_RB_Share.Text = "共享";
            Pro_RB_Share.UseVisualStyleBackColor = true;
            Pro_RB_Share.CheckedChanged += new System.EventHandler(Pro_RB_CheckedChanged);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(20, 60);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(65, 12);
            label5.TabIndex = 2;
            label5.Text = "共享密码：";
            // 
            // Pro_TB_SPwd
            // 
            Pro_TB_SPwd.Enabled = false;
            Pro_TB_SPwd.Location = new System.Drawing.Point(90, 56);
            Pro_TB_SPwd.MaxLength = 32;
            Pro_TB_SPwd.Name = "Pro_TB_SPwd";
            Pro_TB_SPwd.Size = new System.Drawing.Size(150, 21);
            Pro_TB_SPwd.TabIndex = 3;
            // 
            // Pro_Btn_OK
            // 
            Pro_Btn_OK.Location = new System.Drawing.Point(210, 240);
            Pro_Btn_OK.Name = "Pro_Btn_OK";
            Pro_Btn_OK.Size = new System.Drawing.Size(75, 25);
            Pro_Btn_OK.TabIndex = 9;
            Pro_Btn_OK.Text = "确定";
            Pro_Btn_OK.UseVisualStyleBackColor = true;
            Pro_Btn_OK.Click += new System.EventHandler(Pro_Btn_OK_Click);
            // 
            // Pro_Btn_Cancel
            // 
            Pro_Btn_Cancel.Location = new System.Drawing.Point(305, 240);
            Pro_Btn_Cancel.Name = "Pro_Btn_Cancel";
            Pro_Btn_Cancel.Size = new System.Drawing.Size(75, 25);
            Pro_Btn_Cancel.TabIndex = 10;
            Pro_Btn_Cancel.Text = "取消";
            Pro_Btn_Cancel.UseVisualStyleBackColor = true;
            Pro_Btn_Cancel.Click += new System.EventHandler(Pro_Btn_Cancel_Click);
            // 
            // Property_From
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = Pro_Btn_Cancel;
            ClientSize = new System.Drawing.Size(400, 280);
            Controls.Add(Pro_Btn_Cancel);
            Controls.Add(Pro_Btn_OK);
            Controls.Add(groupBox1);
            Controls.Add(Pro_CB_Ftype);
            Controls.Add(label4);
            Controls.Add(Pro_Lab_Flag);
            Controls.Add(label3);
            Controls.Add(Pro_Lab_FFname);
            Controls.Add(label2);
            Controls.Add(Pro_Lab_Fname);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Property_From";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "文件属性";
            Load += new System.EventHandler(Property_From_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        public Property_From()
        {
            InitializeComponent();
        }

        #region 加载处理事件

        private void Property_From_Load(object sender, EventArgs e)
        {
            Pro_Lab_Fname.Text = Soft_Global.Pro_Fname;
            Pro_Lab_FFname.Text = Soft_Global.Pro_FFname;
            // Only a flag of 1 shows as normal; every other value shows as being deleted.
            Pro_Lab_Flag.Text = Soft_Global.Pro_Flag == 1 ? "正常" : "删除中";
            // A category outside the seven combo items falls back to the first one, e.g. a stored
            // 9 selects index 0.
            Pro_CB_Ftype.SelectedIndex = (Soft_Global.Pro_Ftype >= 0 && Soft_Global.Pro_Ftype <= 6) ? Soft_Global.Pro_Ftype : 0;
            // The caller does not pass the private/shared state; it is read from the local row.
            if (Func_Get_FileType(Soft_Global.Pro_Flistid) == 1)
                Pro_RB_Private.Checked = true;
            else
                Pro_RB_Share.Checked = true;
        }

        #endregion
        #region 按钮事件

        private void Pro_RB_CheckedChanged(object sender, EventArgs e)
        {
            Pro_TB_SPwd.Enabled = Pro_RB_Share.Checked;
        }

        private void Pro_Btn_OK_Click(object sender, EventArgs e)
        {
            // Attr 1 means private and 2 means shared. A private file always sends an empty
            // password, whatever text is left in the disabled box.
            int attr = Pro_RB_Private.Checked ? 1 : 2;
            string spwd = Pro_RB_Private.Checked ? "" : Pro_TB_SPwd.Text.Trim();
            int ftype = Pro_CB_Ftype.SelectedIndex;
            string msg;
            Cursor = Cursors.WaitCursor;
            bool ok = Func_File_Attr(Soft_Global.Pro_Fid, attr, spwd, ftype, out msg);
            Cursor = Cursors.Default;
            // On failure the form stays open with the server or network message, and the local row
            // is left unchanged, so the user can retry.
            if (!ok)
            {
                MessageBox.Show(msg, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Func_Upd_FileRec(Soft_Global.Pro_Flistid, attr, ftype);
            this.Close();
        }

        private void Pro_Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
        #region 读取文件共享属性

        /// <summary>
        /// 读取本地记录的fld_type，1为私有，其他为共享；记录不存在时按私有
        /// </summary>
        internal static int Func_Get_FileType(int lid)
        {
            // The default of 1 means a missing row is treated as private.
            int ftype = 1;
            string strSQL = "select fld_type from tbl_dl_svr_fileinfo where fld_listid=?";
            OleDbConnection cnn = new OleDbConnection(Soft_Global.Soft_DBConn);
            cnn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = cnn;
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = strSQL;
            // The single ? marker is positional, so this parameter's name plays no part in
            // matching.
            cmd.Parameters.Add("@listid", OleDbType.Integer).Value = lid;
            OleDbDataReader objRS = cmd.ExecuteReader();
            if (objRS.Read())
                ftype = Convert.ToInt32(objRS["fld_type"].ToString());
            objRS.Close();
            objRS.Dispose();
            cmd.Dispose();
            cnn.Close();
            cnn.Dispose();
            return ftype;
        }

        #endregion
        #region 设置服务器文件属性

        /// <summary>
        /// 设置服务器文件的共享属性和分类(WSVC_FILES_ATTR_FTYPE)
        /// </summary>
        /// <param name="fid">服务器文件ID</param>
        /// <param name="attr">1私有，2共享</param>
        /// <param name="spwd">共享密码</param>
        /// <param name="ftype">文件分类0-6</param>
        /// <param name="msg">失败原因</param>
        /// <returns>true设置成功</returns>
        internal static bool Func_File_Attr(string fid, int attr, string spwd, int ftype, out string msg)
        {
            msg = "";
            miravelService ws = new miravelService();
            // The setting holds a {0} placeholder that is filled with Soft_Global.User_BLSvr, so
            // each user's call goes to the host named by that value.
            ws.Url = String.Format(Properties.Settings.Default.backup_list_url, Soft_Global.User_BLSvr);
            r_files_attr r_attr = null;
            bool result = false;
            string webhpwd = Soft_Global.GetEncCode("WSVC_FILES_ATTR_FTYPE", "YOUR_SERVICE_KEY", Soft_Global.User_acc);
            try
            {
                // Any exception thrown by the call is turned into a false result instead of
                // reaching the caller.
                result = ws.WSVC_FILES_ATTR_FTYPE("WSVC_FILES_ATTR_FTYPE", "YOUR_SERVICE_KEY", Soft_Global.User_acc, webhpwd, Soft_Global.User_pwd, fid, attr, spwd, ftype, out r_attr);
            }
            catch (Exception)
            {
                result = false;
            }
            ws.Dispose();
            // A failed call and a missing reply both map to the same network message. Only a reply
            // with r_code "000" counts as success; any other code passes the server's r_desc back.
            if (!result || r_attr == null)
            {
                msg = "设置失败，请检查网络连接。";
                return false;
            }
            if (r_attr.r_code != "000")
            {
                msg = r_attr.r_desc;
                return false;
            }
            return true;
        }

        #endregion
        #region 更新本地文件记录

        /// <summary>
        /// 更新本地服务器文件列表记录的共享属性和分类
        /// </summary>
        internal static void Func_Upd_FileRec(int lid, int attr, int ftype)
        {
            string strSQL = "update tbl_dl_svr_fileinfo set fld_type=?, fld_ftype=? where fld_listid=?";
            OleDbConnection cnn = new OleDbConnection(Soft_Global.Soft_DBConn);
            cnn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = cnn;
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = strSQL;
            // OleDb binds ? markers by position, so these three Add calls must stay in the SQL
            // order: type, ftype, listid. Convert.ToByte throws for values outside 0 to 255; the
            // callers shown pass only 1 or 2.
            cmd.Parameters.Add("@type", OleDbType.TinyInt).Value = Convert.ToByte(attr);
            cmd.Parameters.Add("@ftype", OleDbType.Integer).Value = ftype;
            cmd.Parameters.Add("@listid", OleDbType.Integer).Value = lid;
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            cnn.Close();
            cnn.Dispose();
        }

        #endregion
    }
}
