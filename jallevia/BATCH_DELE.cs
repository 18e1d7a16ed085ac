/*
 * Runs a batch delete-mark or restore on the server files selected by ftype, off the UI thread,
 * and shows progress in a small borderless window. On load the form starts a background thread
 * that gets the matching local records from BATCH_PRO.Func_Get_Files and calls the web service
 * once per file. When the server accepts a file, the thread writes the same flag into that file's
 * local record. The worker and the UI share only plain fields: the current name, the total, the
 * success and failure counts, and del_flag. The timer reads those fields on each tick to move the
 * progress bar and, once del_flag is true, shows the totals and closes the form.
 */
using Globalspace;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Threading;
using System.Windows.Forms;
using jallevia.miravelWebService;

namespace jallevia
{
    /// <summary>
    /// 批量文件删除/恢复：对一个分类("TYPE|n"，7为全部)或目录("PATH|x")下的服务器文件，
    /// 在工作线程中逐个标记删除(optype 1)或取消删除标记(optype 0)，完成后自行关闭。
    /// </summary>
    public class BATCH_DELE : Form
    {
        public string ftype = "";       //操作范围，"TYPE|n"或"PATH|x"
        public int optype = 1;          //1批量文件删除，0批量文件恢复
        private string filename = "";   //当前处理的文件名
        /// <summary>
        /// Set once by the worker before its loop; the timer leaves the progress bar alone while
        /// this is 0.
        /// </summary>
        private int t_counts = 0;       //待处理文件数
        private int suc_counts = 0;     //成功数
        private int fail_counts = 0;    //失败数
        /// <summary>
        /// Reset to false on load and set to true only after the worker's loop ends; timer1_Tick is
        /// the only reader.
        /// </summary>
        private bool del_flag = false;  //false为正在处理，true为处理完毕
        private Thread th;
        #region 组件声明

        private System.ComponentModel.IContainer components;
        private Panel pan_doing;
        private Label label2;
        private ProgressBar progressBar1;
        private Label label1;
        private System.Windows.Forms.Timer timer1;
        #endregion
        #region FORM代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pan_doing = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            timer1 = new System.Windows.Forms.Timer(components);
            pan_doing.SuspendLayout();
            SuspendLayout();
            // 
            // pan_doing
            // 
            pan_doing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pan_doing.Controls.Add(label1);
            pan_doing.Controls.Add(label2);
            pan_doing.Controls.Add(progressBar1);
            pan_doing.Location = new System.Drawing.Point(0, 0);
            pan_doing.Name = "pan_doing";
            pan_doing.Size = new System.Drawing.Size(437, 80);
            pan_doing.TabIndex = 6;
            // 
            // label1
            // 
            label1.AutoEllipsis = true;
            label1.Location = new System.Drawing.Point(112, 51);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(308, 14);
            label1.TabIndex = 2;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label2.Location = new System.Drawing.Point(16, 51);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(96, 12);
            label2.TabIndex = 1;
            label2.Text = "正在删除文件：";
            // 
            // progressBar1
            // 
            progressBar1.Location = new System.Drawing.Point(17, 16);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(403, 30);
            progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            progressBar1.TabIndex = 0;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // BATCH_DELE
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(437, 80);
            Controls.Add(pan_doing);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BATCH_DELE";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "批量文件删除";
            Load += new System.EventHandler(BATCH_DELE_Load);
            pan_doing.ResumeLayout(false);
            pan_doing.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        public BATCH_DELE()
        {
            InitializeComponent();
        }

        #region 加载处理事件

        private void BATCH_DELE_Load(object sender, EventArgs e)
        {
            // ftype and optype must be set before the form loads, because the worker reads them at once.
            this.Text = optype == 1 ? "批量文件删除" : "批量文件恢复";
            label2.Text = optype == 1 ? "正在删除文件：" : "正在恢复文件：";
            this.del_flag = false;
            th = new Thread(new ThreadStart(this.Func_Dele_Que));
            // A background thread does not keep the process alive, so exiting the application ends
            // an unfinished batch.
            th.IsBackground = true;
            th.Start();
        }

        #endregion
        #region 删除/恢复文件队列处理

        /// <summary>
        /// 删除/恢复文件队列处理
        /// </summary>
        private void Func_Dele_Que()
        {
            // Marking for deletion sets the flag to 0, taking the mark back sets it to 1.
            int flag = optype == 1 ? 0 : 1;
            List<int> lids = new List<int>();
            List<string> fids = new List<string>();
            List<string> names = new List<string>();
            // Fills the three lists in parallel, so index i in each refers to the same local
            // record; an empty result skips the loop and ends the batch with 0 successes and 0
            // failures.
            BATCH_PRO.Func_Get_Files(ftype, lids, fids, names);

            this.t_counts = lids.Count;
            for (int i = 0; i < lids.Count; i++)
            {
                this.filename = names[i];
                // The local record is updated only after the server accepts the change, so a
                // failed call leaves the local record as it was.
                if (Func_Dele_File(fids[i], flag))
                {
                    Func_Upd_FileRec(lids[i], flag);
                    this.suc_counts++;
                }
                else
                {
                    this.fail_counts++;
                }
            }
            // The timer polls this flag to close the window.
            this.del_flag = true;
        }

        #endregion
        #region 设置服务器文件删除标志

        /// <summary>
        /// 设置服务器文件删除标志(WSVC_FILES_DELE)
        /// </summary>
        /// <param name="fid">服务器文件ID</param>
        /// <param name="flag">0标记删除，1恢复正常</param>
        /// <returns>true设置成功</returns>
        private bool Func_Dele_File(string fid, int flag)
        {
            miravelService ws = new miravelService();
            // The configured URL is a format string whose {0} receives the user's backup server
            // from the login reply.
            ws.Url = String.Format(Properties.Settings.Default.backup_list_url, Soft_Global.User_BLSvr);
            r_files_dele r_dele = null;
            bool result = false;
            string webhpwd = Soft_Global.GetEncCode("WSVC_FILES_DELE", "YOUR_SERVICE_KEY", Soft_Global.User_acc);
            try
            {
                // Any exception, such as a network failure, counts as a failed file instead of
                // stopping the batch.
                result = ws.WSVC_FILES_DELE("WSVC_FILES_DELE", "YOUR_SERVICE_KEY", Soft_Global.User_acc, webhpwd, Soft_Global.User_pwd, fid, flag, out r_dele);
            }
            catch (Exception)
            {
                result = false;
            }
            ws.Dispose();
            // Success needs all three: the call returned true, a reply object came back, and its
            // r_code is "000".
            return result && r_dele != null && r_dele.r_code == "000";
        }

        #endregion
        #region 更新本地文件记录

        private void Func_Upd_FileRec(int lid, int flag)
        {
            // Writes the flag into fld_flag: 0 after a delete mark, 1 after a restore.
            string strSQL = "update tbl_dl_svr_fileinfo set fld_flag=? where fld_listid=?";
            OleDbConnection cnn = new OleDbConnection(Soft_Global.Soft_DBConn);
            cnn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = cnn;
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = strSQL;
            // OleDb binds '?' parameters by position, so the flag must be added before the list
            // id.
            cmd.Parameters.Add("@flag", OleDbType.TinyInt).Value = Convert.ToByte(flag);
            cmd.Parameters.Add("@listid", OleDbType.Integer).Value = lid;
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            cnn.Close();
            cnn.Dispose();
        }

        #endregion
        #region 定时器动作

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The label shows whatever name the worker set last, which may already be the next
            // file.
            this.label1.Text = filename;
            if (t_counts > 0)
            {
                progressBar1.Maximum = t_counts;
                // Clamped to t_counts so the value never exceeds Maximum, which would throw; for
                // example, 3 files done of 10 sets the bar to 3 of 10.
                progressBar1.Value = Math.Min(suc_counts + fail_counts, t_counts);
            }
            if (this.del_flag)
            {
                // Disabled before the modal box, so that further ticks do not open more boxes.
                timer1.Enabled = false;
                // this.Text was set on load to the delete or restore title, so the summary names
                // the operation, for example "批量文件删除结束，成功 8 个，失败 2 个。".
                MessageBox.Show(String.Format("{0}结束，成功 {1} 个，失败 {2} 个。", this.Text, suc_counts, fail_counts), "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                this.Close();
            }
        }

        #endregion
    }
}
