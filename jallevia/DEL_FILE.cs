/*
 * Shows a borderless progress window that deletes downloaded files on a background thread. Each
 * file's row in tbl_dl_fileinfo must match the current account, have fld_flag 9 and fit a filter
 * taken from ftype. Load starts the worker, which reads the matching rows in fld_updtime order,
 * earliest first. For each row it deletes the file on disk, writes an entry to TBL_OP_LOG and
 * removes the row. The worker and the UI timer share filename and del_flag: the timer shows the
 * current name and, once the flag turns true, reports completion and closes the form. ftype has to
 * be set before the form loads.
 */
using Globalspace;
using System;
using System.Data.OleDb;
using System.Threading;
using System.Windows.Forms;

namespace jallevia
{
    public class DEL_FILE : Form
    {
        public string[] arr_command;		//命令数组
        /// <summary>
        /// Set by the worker for each row and read by the timer on the UI thread to update label1.
        /// </summary>
        public string filename;		//文件名称
        /// <summary>
        /// Written true only by the worker after the last row; the UI timer polls it to know when
        /// to finish.
        /// </summary>
        public bool del_flag;		//删除标志，false为正在删除，true为删除完毕
        public Thread th;
        /// <summary>
        /// Filter command read by the worker, either "TYPE|n" or "PATH|text"; any other value,
        /// including the default empty string, selects files by the global download path.
        /// </summary>
        public string ftype = "";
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DEL_FILE));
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
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(104, 51);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(11, 12);
            label1.TabIndex = 2;
            label1.Text = "f";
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
            progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            progressBar1.TabIndex = 0;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // DEL_FILE
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(437, 80);
            Controls.Add(pan_doing);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DEL_FILE";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "批量文件删除";
            Load += new System.EventHandler(DEL_FILE_Load);
            pan_doing.ResumeLayout(false);
            pan_doing.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        public DEL_FILE()
        {
            InitializeComponent();
        }

        #region 加载处理事件

        /// <summary>
        /// Resets the completion flag before the worker starts, so a timer tick cannot close the
        /// form early.
        /// </summary>
        private void DEL_FILE_Load(object sender, EventArgs e)
        {
            //参数列表初始化；
            this.del_flag = false;
            th = new Thread(new ThreadStart(this.Func_Dele_Que));
            th.Start();
        }

        #endregion
        #region 删除文件队列处理

        /// <summary>
        /// 删除文件队列处理
        /// </summary>
        private void Func_Dele_Que()
        {
            // Example: "TYPE|3" gives ["TYPE","3"] and ndx 1, "PATH|D:\x" gives ndx 2, "TYPE|7"
            // gives ndx -1, and "" gives [""] of length 1, so ndx 0.
            this.arr_command = ftype.Split(new char[] { '|' });
            string strSQL;
            int ndx;
            if (this.arr_command.Length == 2 && (this.arr_command[0] == "TYPE" || this.arr_command[0] == "PATH"))
            {
                if (this.arr_command[0] == "TYPE")
                {
                    if (this.arr_command[1] == "7")
                    {
                        // ndx -1 matches none of the branches below, so no second parameter is
                        // added.
                        ndx = -1;//只有帐号一个参数
                        strSQL = "select fld_listid,fld_name,fld_fpath from tbl_dl_fileinfo where fld_acc=?  and fld_flag=9 order by fld_updtime asc";
                    }
                    else
                    {
                        ndx = 1;
                        strSQL = "select fld_listid,fld_name,fld_fpath from tbl_dl_fileinfo where fld_acc=? and fld_ftype=? and fld_flag=9 order by fld_updtime asc";
                    }
                }
                else
                {
                    ndx = 2;
                    // instr keeps rows whose fld_fpath contains the given text anywhere.
                    strSQL = "select fld_listid,fld_name,fld_fpath from tbl_dl_fileinfo where fld_acc=? and instr((fld_fpath),?)>0  and fld_flag=9 order by fld_updtime asc";
                }
            }
            else
            {
                ndx = 0;
                strSQL = "select fld_listid,fld_name,fld_fpath from tbl_dl_fileinfo where fld_acc=? and fld_rest_path=? and fld_flag=9 order by fld_updtime asc";
            }
            OleDbConnection cnn = new OleDbConnection(Soft_Global.Soft_DBConn);
            cnn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = cnn;
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = strSQL;
            // OleDb binds ? placeholders by position, not by name, so the account must be added
            // first and the optional second parameter after it, matching the order in strSQL.
            cmd.Parameters.Add("@acc", OleDbType.VarChar, 64).Value = Soft_Global.User_acc;
            if (ndx == 0)
                cmd.Parameters.Add("@rest_path", OleDbType.VarChar, 255).Value = Soft_Global.Download_Path;
            if (ndx == 1)
                cmd.Parameters.Add("@ftype", OleDbType.Integer).Value = Convert.ToInt32(this.arr_command[1]);
            if (ndx == 2)
                cmd.Parameters.Add("@fpath", OleDbType.VarChar, 255).Value = this.arr_command[1];
            OleDbDataReader objRS = cmd.ExecuteReader();
            // Each row is handled fully (file, log, row removal) before the next Read; the helpers
            // open their own connections while this reader stays open on cnn.
            while (objRS.Read())
            {
                this.filename = objRS["fld_name"].ToString();
                this.Func_Dele_File(Convert.ToInt32(objRS["fld_listid"].ToString()), this.filename, objRS["fld_fpath"].ToString());
            }
            objRS.Close();
            objRS.Dispose();
            cmd.Dispose();
            cnn.Close();
            cnn.Dispose();
            // Set only after the reader and connection are released; the timer reacts on its next
            // tick.
            this.del_flag = true;
            th.Abort();
        }

        #endregion

        #region 删除文件处理

        /// <summary>
        /// 删除文件处理
        /// </summary>
        /// <param name="lid">文件ID号</param>
        /// <param name="fname">文件名</param>
        /// <param name="fpath">文件路径</param>
        private void Func_Dele_File(int lid, string fname, string fpath)
        {
            string fullpath;
            // The stored folder and name are joined with a backslash to form the path to delete.
            fullpath = fpath + "\\" + fname;
            // A missing file is logged as a failure but still falls through to the row removal
            // below.
            if (System.IO.File.Exists(fullpath))
            {
                try
                {
                    System.IO.File.Delete(fullpath);
                    this.Func_Upd_Log(fullpath, "下载文件删除", "成功");
                }
                catch (Exception e)
                {
                    this.Func_Upd_Log(fullpath, "下载文件删除", "失败，" + e.Message);
                }
            }
            else
            {

                this.Func_Upd_Log(fullpath, "下载文件删除", "失败，目标文件不存在!");
            }
            // Runs whatever the outcome above, so the row is removed even when the file could not
            // be deleted, and that failure is recorded only in TBL_OP_LOG.
            this.Func_Restore_Dele_FileRec(lid);
        }

        #endregion
        #region 更新操作日志

        /// <summary>
        /// 更新操作日志
        /// </summary>
        /// <param name="fname">文件名</param>
        /// <param name="op_type">操作类型</param>
        /// <param name="result">操作结果</param>
        /// <returns>无</returns>
        private void Func_Upd_Log(string fname, string op_type, string result)
        {
            string strSQL;
            // now() fills the timestamp on the database side; the four ? are bound in the order
            // the parameters are added below.
            strSQL = "insert into TBL_OP_LOG (FLD_ACC,FLD_FNAME,FLD_OP_TYPE,FLD_RESULT,FLD_UPDTIME) values (?,?,?,?,now())";
            OleDbConnection cnn = new OleDbConnection(Soft_Global.Soft_DBConn);
            cnn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = cnn;
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = strSQL;
            cmd.Parameters.Add("@acc", OleDbType.VarChar, 64).Value = Soft_Global.User_acc;
            cmd.Parameters.Add("@fname", OleDbType.VarChar, 255).Value = fname;
            cmd.Parameters.Add("@op_type", OleDbType.VarChar, 255).Value = op_type;
            // A null result is logged as 异常 rather than as a null value.
            cmd.Parameters.Add("@result", OleDbType.VarChar, 255).Value = result == null ? "异常" : result;
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            cnn.Close();
            cnn.Dispose();
        }

        #endregion
        #region 恢复待删除文件记录

        /// <summary>
        /// 恢复待删除文件记录
        /// </summary>
        /// <param name="lid">文件ID号</param>
        /// <returns>无</returns>
        private void Func_Restore_Dele_FileRec(int lid)
        {
            string strSQL;
            // Removes the row by its fld_listid; an id with no row deletes nothing.
            strSQL = "delete from tbl_dl_fileinfo  where fld_listid=?";
            OleDbConnection cnn = new OleDbConnection(Soft_Global.Soft_DBConn);
            cnn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = cnn;
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = strSQL;
            cmd.Parameters.Add("@listid", OleDbType.Integer).Value = lid;
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            cnn.Close();
            cnn.Dispose();
        }

        #endregion
        #region 定时器动作

        /// <summary>
        /// Runs on the UI thread at the timer's default 100 ms interval, since InitializeComponent
        /// sets no Interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.label1.Text = filename;
            if (this.del_flag)
            {
                // Disabled before the modal MessageBox, because ticks still fire while it is open
                // and would otherwise show further boxes.
                timer1.Enabled = false;
                MessageBox.Show("批量文件删除结束。", "信息提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                this.Close();
            }
        }

        #endregion
    }
}
