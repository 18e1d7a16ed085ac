/*
 * Adjusts category and share settings for every server file in a chosen category or folder,
 * building on the shared batch property form. Func_Init fills the range label and preselects the
 * category from ftype. The override of Func_Get_Files hands ftype to the static query. The static
 * Func_Get_Files reads the current account's matching rows from the local database, oldest update
 * first, and BATCH_DELE uses it too.
 */
using Globalspace;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

namespace jallevia
{
    /// <summary>
    /// 批量属性调整：对一个分类("TYPE|n"，7为全部)或目录("PATH|x")下的全部服务器文件
    /// 逐个设置分类和共享属性，成功的文件同步更新本地记录。
    /// </summary>
    public class BATCH_PRO : Property_From_Batch
    {
        public string ftype = "";       //调整范围，"TYPE|n"或"PATH|x"

        public BATCH_PRO()
        {
            Name = "BATCH_PRO";
            Text = "批量属性调整";
            label1.Text = "设置范围：";
            // Fixed size with ellipsis so that a long folder path fits on one line in the range
            // label.
            Pro_Lab_Counts.AutoSize = false;
            Pro_Lab_Counts.AutoEllipsis = true;
            Pro_Lab_Counts.Size = new System.Drawing.Size(280, 14);
        }

        #region 加载处理事件

        protected override void Func_Init()
        {
            string[] type_txt = new string[] { "无分类文件", "普通文件", "常用软件", "我的图片", "我的视频", "我的音乐", "我的收藏", "全部文件" };
            string[] comd = ftype.Split('|');
            Pro_CB_Ftype.SelectedIndex = 0;
            if (comd[0] == "TYPE")
            {
                int n = Convert.ToInt32(comd[1]);
                Pro_Lab_Counts.Text = type_txt[n];
                // "TYPE|7" (all files) has no entry in the category box, so the box stays at index
                // 0; for example, "TYPE|3" shows "我的图片" and selects index 3.
                if (n < 7)
                    Pro_CB_Ftype.SelectedIndex = n;
            }
            else
            {
                // For "PATH|x" the label shows the folder text x.
                Pro_Lab_Counts.Text = comd[1];
            }
        }

        #endregion
        #region 读取调整范围内的文件

        protected override void Func_Get_Files(List<int> lids, List<string> fids, List<string> names)
        {
            Func_Get_Files(ftype, lids, fids, names);
        }

        /// <summary>
        /// 取出范围内本账号的服务器文件(筛选方式同还原列表)，批量删除/恢复也用
        /// </summary>
        internal static void Func_Get_Files(string ftype, List<int> lids, List<string> fids, List<string> names)
        {
            string[] comd = ftype.Split('|');
            string strSQL;
            int ndx;
            // Three cases pick the SQL and ndx: all of the account's files, one category, or a
            // folder match.
            if (comd[0] == "TYPE" && comd[1] == "7")
            {
                ndx = 0;
                strSQL = "select fld_listid,fld_fid,fld_name from tbl_dl_svr_fileinfo where fld_acc=? order by fld_updtime asc";
            }
            else if (comd[0] == "TYPE")
            {
                ndx = 1;
                strSQL = "select fld_listid,fld_fid,fld_name from tbl_dl_svr_fileinfo where fld_acc=? and fld_ftype=? order by fld_updtime asc";
            }
            else
            {
                ndx = 2;
                // instr(...)>0 matches any record whose root plus sub path contains the given text
                // anywhere, so files in subfolders of x are included.
                strSQL = "select fld_listid,fld_fid,fld_name from tbl_dl_svr_fileinfo where fld_acc=? and instr((fld_root+fld_sub),?)>0 order by fld_updtime asc";
            }
            OleDbConnection cnn = new OleDbConnection(Soft_Global.Soft_DBConn);
            cnn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = cnn;
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = strSQL;
            // The account is always the first '?', so it is added first; the category or path
            // fills the second.
            cmd.Parameters.Add("@acc", OleDbType.VarChar, 64).Value = Soft_Global.User_acc;
            if (ndx == 1)
                cmd.Parameters.Add("@ftype", OleDbType.Integer).Value = Convert.ToInt32(comd[1]);
            if (ndx == 2)
                cmd.Parameters.Add("@path", OleDbType.VarChar, 255).Value = comd[1];
            OleDbDataReader objRS = cmd.ExecuteReader();
            // Appends to the caller's lists without clearing them; fld_listid is read as text and
            // parsed to an int.
            while (objRS.Read())
            {
                lids.Add(Convert.ToInt32(objRS["fld_listid"].ToString()));
                fids.Add(objRS["fld_fid"].ToString());
                names.Add(objRS["fld_name"].ToString());
            }
            objRS.Close();
            objRS.Dispose();
            cmd.Dispose();
            cnn.Close();
            cnn.Dispose();
        }

        #endregion
    }
}
