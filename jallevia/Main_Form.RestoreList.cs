/*
 * Runs the restore (download) side of the main form against a local OleDb database.
 * Func_Get_ServerFile calls a web service and stores the account's server file list in
 * tbl_dl_svr_fileinfo. A UI timer waits for that work to finish, then Main_Restore_SVRFile_List
 * shows the list in Main_Restore_LV1. Items the user checks there become rows for the current
 * Download_Path in Func_Restore_CHKQUE_BG, which are passed to a background monitor thread.
 * Func_Get_Restore_File takes queued rows from tbl_dl_fileinfo one at a time into the r_f_* fields
 * and the per-megabyte block table. The status helpers move rows through flag 0 waiting, 1 in
 * progress, -1 failed and 9 done, and two list views show those rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;

namespace jallevia
{
    public partial class Main_Form : Form
    {
        //还原

        public Boolean restoreing = false;
        /// <summary>
        /// The r_f_* fields describe the one file currently being restored, and
        /// Func_Get_Restore_File overwrites all of them together each time it takes a row.
        /// </summary>
        public int r_f_listid;                              //还原文件列表ID
        public string r_f_name;                             //还原文件名称
        public string r_f_fid;                              //还原文件FID
        public string r_f_fpath;                            //还原文件本地路径
        public string r_f_updtime;                          //还原文件服务器更新时间
        public int r_f_status;                              //还原文件状态
        /// <summary>
        /// Parts are 1 MiB (1048576-byte) blocks. The current part count and the downloaded byte
        /// count are reset to 0 whenever a new file is taken.
        /// </summary>
        public int r_f_c_part;                              //还原当前下载分段数
        public int r_f_t_part;                              //还原文件总分段数
        public Int64 r_f_c_size;                            //还原文件已下载字节数
        public Int64 r_f_t_size;                            //还原文件字节数    
        
        public Thread th_restore_svr;                       //后台处理上传的文件更新同步
        /// <summary>
        /// Func_Get_ServerFile sets this to true only at its very end.
        /// Main_Restore_TMR_SVRFILE2_Tick polls it and, once it is true, clears
        /// th_restore_svr_geting.
        /// </summary>
        public Boolean th_restore_svr_end = false;          //后台处理上传的文件更新同步状态量1
        public Boolean th_restore_svr_geting = false;       //后台处理上传的文件更新同步状态量2
        /// <summary>
        /// Func_Restore_CHKQUE_BG rebuilds both objects on every start, and dt_restore_files is the
        /// only table in ds_restore_files. They are filled completely before th_restore_file_mon is
        /// started.
        /// </summary>
        public DataTable dt_restore_files;
        public DataSet ds_restore_files;
        public Thread th_restore_file_mon;                  //后台检查下载文件信息
        /// <summary>
        /// Func_Restore_CHKQUE_BG sets this to false just before it starts th_restore_file_mon.
        /// </summary>
        public Boolean th_restore_file_mon_end = false;     //后台检查下载文件信息是否结束


        private ToolStripStatusLabel Main_Restore_SS_Lab1;
        private ToolStripProgressBar Main_Restore_SS_Bar;
        private TextBox Main_Restore_Dir;
        private System.Windows.Forms.Timer Main_Restore_TMR_SVRFILE2;
        private System.Windows.Forms.Timer Main_Restore_TMR_LOCFILE;
        private CheckBox Main_Restore_CB1;
        private ListView Main_Restore_LV1;
        private ListView Main_Restore_LV2;
        private ListView Main_Restore_LV3;
        /// <summary>
        /// Indexed by 1-based block number, and index 0 is never written here. The length is
        /// User_Max_file / 1048576 + 2, so the highest index still covers the rounded-up block
        /// count of a file of User_Max_file bytes. For example, 10485760 bytes gives a length of
        /// 12, which covers the 10 blocks of such a file.
        /// </summary>
        public int[] arr_dl_stat = new int[Globalspace.Soft_Global.User_Max_file / 1048576 + 2];           //块状态

        //重置全部在下载列表状态
        private void Func_Restore_File_Reset()
        {
            string commandtext;
            // Rows for this account left at flag 1 (in progress) go back to flag 0 (waiting), so
            // Func_Get_Restore_File, which only takes flag 0, will pick them up again. Unlike the
            // other queries here, this one is not limited to Download_Path.
            commandtext = "update tbl_dl_fileinfo set fld_flag=0 where fld_acc=? and fld_flag=1";
            System.Data.OleDb.OleDbConnection Conn;
            // Each database helper in this class opens its own connection from Soft_DBConn and
            // closes it before returning, so no connection is shared between calls.
            Conn = new System.Data.OleDb.OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            Conn.Open();
            System.Data.OleDb.OleDbCommand Cmd = new System.Data.OleDb.OleDbCommand();
            Cmd.Connection = Conn;
            Cmd.CommandType = System.Data.CommandType.Text;
            Cmd.CommandText = commandtext;
            // OleDb binds ? placeholders by position, not by parameter name, so parameters must be
            // added in the same order as the placeholders appear.
            Cmd.Parameters.Add("@acc", System.Data.OleDb.OleDbType.VarChar).Value = Globalspace.Soft_Global.User_acc;
            Cmd.ExecuteNonQuery();
            Cmd.Dispose();
            Conn.Close();
            Conn.Dispose();
        }


        //申明LISTVIEW数据
        private void Func_Restore_UPDListView()
        {
            // upsign is the 0-based index of the row just read. It starts at -1, so after the loop
            // it equals the row count minus one (-1 when no rows were read).
            int upsign = -1;
            int i = 0;

            //获取选取列表的数据
            string commandtext;
            // Reads at most Que_Lists unfinished rows (flag not 9) for the account and current
            // Download_Path, oldest fld_updtime first. This is the same order in which
            // Func_Get_Restore_File picks them.
            commandtext = "select top " + Globalspace.Soft_Global.Que_Lists + " fld_listid,fld_fid,fld_name,fld_size,fld_fpath,fld_type,fld_flag,fld_updtime,fld_dl_fsize from tbl_dl_fileinfo where fld_acc=? and fld_rest_path=? and fld_flag<>9 order by fld_updtime asc";



            int fsize;
            string l_flname;
            string l_flpath;
            string l_flsize;
            string l_fltype;
            string l_lid;
            int fl_ctype;
            string ls_fltype;
            string l_fid;
            ListViewItem myList;
            int l_per;

            System.Data.OleDb.OleDbConnection Conn;
            Conn = new System.Data.OleDb.OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            Conn.Open();
            System.Data.OleDb.OleDbCommand Cmd = new System.Data.OleDb.OleDbCommand();
            Cmd.Connection = Conn;
            Cmd.CommandType = System.Data.CommandType.Text;
            Cmd.CommandText = commandtext;
            Cmd.Parameters.Add("@acc", System.Data.OleDb.OleDbType.VarChar, 64).Value = Globalspace.Soft_Global.User_acc;
            Cmd.Parameters.Add("@rest_path", System.Data.OleDb.OleDbType.VarChar, 255).Value = Globalspace.Soft_Global.Download_Path;
            System.Data.OleDb.OleDbDataReader DataReader;
            DataReader = Cmd.ExecuteReader();

            // i records the existing item count. Items below that count are overwritten in place
            // instead of the list being cleared and rebuilt.
            i = Main_Restore_LV2.Items.Count;
            while (DataReader.Read())
            {

                upsign = upsign + 1;
                // Maps the flag to an icon index and status text: 0 gives icon 0 "waiting", 1
                // gives 4 "downloading", -1 gives 2 "failed", and 9 gives 3 "success". Any other
                // value is shown as waiting.
                switch ((int)DataReader["fld_flag"])
                {
                    case 0:         //等待下载
                        fl_ctype = 0;
                        ls_fltype = "等待";
                        break;
                    case 1:         //下载中
                        fl_ctype = 4;
                        ls_fltype = "下载中";
                        break;
                    case -1:        //下载失败
                        fl_ctype = 2;
                        ls_fltype = "失败";
                        break;
                    case 9:         //下载成功
                        fl_ctype = 3;
                        ls_fltype = "成功";
                        break;
                    default:         //等待下载
                        fl_ctype = 0;
                        ls_fltype = "等待";
                        break;
                }
                l_flname = DataReader["fld_name"].ToString();
                l_flpath = DataReader["fld_fpath"].ToString();
                // The size in KB is rounded up, so 1500 bytes shows as 2 and 0 bytes as 0.
                fsize = (int)Math.Ceiling(Convert.ToDouble(DataReader["fld_size"]) / Convert.ToDouble(1024));
                // {0:N} on an integer adds group separators and the culture's decimal digits.
                // Removing ".00" turns "1,234.00" into "1,234" under a culture using "." with two
                // decimals, and PadLeft to 12 characters right-aligns the numbers.
                l_flsize = String.Format("{0:N}", fsize).Replace(".00", "").PadLeft(12, ' ');
                if (DataReader["fld_type"].ToString() == "1")
                {
                    l_fltype = "私有";
                }
                else
                {
                    l_fltype = "共享";
                }
                l_lid = DataReader["fld_listid"].ToString();
                l_fid = DataReader["fld_fid"].ToString();
                try
                {
                    // The downloaded percentage is rounded up: fld_dl_fsize 512 of fld_size 2048
                    // gives 25. The checked cast throws on NaN or infinity, which happens when
                    // fld_size is 0. That case, and null or non-numeric columns, fall to 0 in the
                    // catch.
                    l_per = checked((int)Math.Ceiling(Convert.ToDouble(DataReader["fld_dl_fsize"]) * Convert.ToDouble(100) / Convert.ToDouble(DataReader["fld_size"])));
                }
                catch
                {
                    l_per = 0;
                }
                // Rows past the old item count are appended. Earlier rows overwrite the item at
                // the same position.
                if (upsign >= i)
                {
                    myList = new ListViewItem();
                    myList.SubItems.Clear();
                    myList.ImageIndex = fl_ctype;
                    // Subitem positions match those the overwrite branch writes: 1 percent, 2
                    // name, 3 local path, 4 KB size, 5 status text, 6 list id, 7 fid.
                    myList.SubItems.Add(l_per.ToString());
                    myList.SubItems.Add(l_flname);
                    myList.SubItems.Add(l_flpath);
                    myList.SubItems.Add(l_flsize);
                    myList.SubItems.Add(ls_fltype);
                    myList.SubItems.Add(l_lid);
                    myList.SubItems.Add(l_fid);
                    Main_Restore_LV2.Items.Add(myList);

                }
                else
                {
                    Main_Restore_LV2.Items[upsign].ImageIndex = fl_ctype;
                    Main_Restore_LV2.Items[upsign].SubItems[1].Text = l_per.ToString();
                    Main_Restore_LV2.Items[upsign].SubItems[2].Text = l_flname;
                    Main_Restore_LV2.Items[upsign].SubItems[3].Text = l_flpath;
                    Main_Restore_LV2.Items[upsign].SubItems[4].Text = l_flsize;
                    Main_Restore_LV2.Items[upsign].SubItems[5].Text = ls_fltype;
                    Main_Restore_LV2.Items[upsign].SubItems[6].Text = l_lid;
                    Main_Restore_LV2.Items[upsign].SubItems[7].Text = l_fid;
                }
            }



            DataReader.Close();
            DataReader.Dispose();
            Cmd.Dispose();
            Conn.Close();
            Conn.Dispose();

            // Items left over from a longer earlier list are removed from the end backwards, so
            // each removal does not shift an index still to be removed. For example, 5 old items
            // and 3 rows (upsign 2) removes items 4 and then 3.
            if (i > upsign)
            {
                for (int j = i - 1; j > upsign; j--)
                {
                    Main_Restore_LV2.Items[j].Remove();
                }
            }

            // An empty list means no unfinished row remains for this path. The restore is ended
            // through Func_Restore_ED and the user is told the download is complete.
            if (Main_Restore_LV2.Items.Count <= 0)
            {
                Func_Restore_ED();
                MessageBox.Show("一键还原文件已经下载完毕。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        //申明LISTVIEW数据
        private void Func_Restore_UPDListView_Suc(string command)
        {
            int upsign = -1;

            //获取选取列表的数据
            string commandtext;

            string[] comd;
            int ctp;

            // command is either "TYPE|n" or "PATH|text". Anything else, including "", lists
            // completed rows (flag 9) for the current Download_Path only.
            comd = command.Split('|');
            if ((comd.Length != 2) || (comd[0] != "TYPE" && comd[0] != "PATH"))
            {
                ctp = 0;
                commandtext = "select fld_listid,fld_fid,fld_name,fld_size,fld_fpath,fld_type,fld_flag,fld_updtime from tbl_dl_fileinfo where fld_acc=? and fld_rest_path=? and fld_flag=9 order by fld_updtime asc";
            }
            else
            {
                if (comd[0] == "TYPE")
                {
                    // "TYPE|7" drops the type filter and lists every completed file of the
                    // account, whatever its restore path.
                    if (comd[1] == "7")
                    {
                        ctp = 0;
                        commandtext = "select fld_listid,fld_fid,fld_name,fld_size,fld_fpath,fld_type,fld_flag,fld_updtime from tbl_dl_fileinfo where fld_acc=?  and fld_flag=9 order by fld_updtime asc";

                    }
                    else
                    {
                        ctp = 1;
                        commandtext = "select fld_listid,fld_fid,fld_name,fld_size,fld_fpath,fld_type,fld_flag,fld_updtime from tbl_dl_fileinfo where fld_acc=? and fld_ftype=? and fld_flag=9 order by fld_updtime asc";
                    }
                }
                else
                {
                    ctp = 2;
                    // PATH uses instr to match the text as a substring of the stored local path,
                    // so "docs" matches any path containing that text.
                    commandtext = "select fld_listid,fld_fid,fld_name,fld_size,fld_fpath,fld_type,fld_flag,fld_updtime from tbl_dl_fileinfo where fld_acc=? and instr((fld_fpath),?)>0  and fld_flag=9 order by fld_updtime asc";
                }
            }
            System.Data.OleDb.OleDbConnection Conn;
            Conn = new System.Data.OleDb.OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            Conn.Open();
            System.Data.OleDb.OleDbCommand Cmd = new System.Data.OleDb.OleDbCommand();
            Cmd.Connection = Conn;
            Cmd.CommandType = System.Data.CommandType.Text;
            Cmd.CommandText = commandtext;
            Cmd.Parameters.Add("@acc", System.Data.OleDb.OleDbType.VarChar, 64).Value = Globalspace.Soft_Global.User_acc;
            if (ctp == 0)
            {
                Cmd.Parameters.Add("@rest_path", System.Data.OleDb.OleDbType.VarChar, 255).Value = Globalspace.Soft_Global.Download_Path;
            }
            if (ctp == 1)
            {
                // For other TYPE values, comd[1] must parse as an integer, or Convert.ToInt32
                // throws before the query runs.
                Cmd.Parameters.Add("@ftype", System.Data.OleDb.OleDbType.Integer).Value = Convert.ToInt32(comd[1]);
            }
            if (ctp == 2)
            {
                Cmd.Parameters.Add("@fpath", System.Data.OleDb.OleDbType.VarChar, 255).Value = comd[1];
            }
            System.Data.OleDb.OleDbDataReader DataReader;
            DataReader = Cmd.ExecuteReader();

            // Unlike LV2, LV3 is cleared and rebuilt on every call. Every query here selects only
            // flag 9, so each row gets icon 3 and the success text.
            Main_Restore_LV3.Items.Clear();
            while (DataReader.Read())
            {
                upsign = upsign + 1;
                int fl_ctype;
                string ls_fltype;
                switch ((int)DataReader["fld_flag"])
                {
                    case 0:         //等待下载
                        fl_ctype = 0;
                        ls_fltype = "等待";
                        break;
                    case 1:         //下载中
                        fl_ctype = 4;
                        ls_fltype = "下载中";
                        break;
                    case -1:        //下载失败
                        fl_ctype = 2;
                        ls_fltype = "失败";
                        break;
                    case 9:         //下载成功
                        fl_ctype = 3;
                        ls_fltype = "成功";
                        break;
                    default:         //等待下载
                        fl_ctype = 0;
                        ls_fltype = "等待";
                        break;
                }
                string l_flname;
                string l_flpath;
                int fsize; string l_flsize;
                string l_fltype;
                string l_lid;
                string l_fid;
                l_flname = DataReader["fld_name"].ToString();
                l_flpath = DataReader["fld_fpath"].ToString();
                fsize = (int)Math.Ceiling(Convert.ToDouble(DataReader["fld_size"]) / Convert.ToDouble(1024));
                l_flsize = String.Format("{0:N}", fsize).Replace(".00", "").PadLeft(12, ' ');
                if (DataReader["fld_type"].ToString() == "1")
                {
                    l_fltype = "私有";
                }
                else
                {
                    l_fltype = "共享";
                }
                l_lid = DataReader["fld_listid"].ToString();
                l_fid = DataReader["fld_fid"].ToString();

                ListViewItem myList;
                myList = new ListViewItem();
                myList.SubItems.Clear();
                myList.ImageIndex = fl_ctype;
                myList.SubItems.Add(l_flname);
                myList.SubItems.Add(l_flpath);
                myList.SubItems.Add(l_flsize);
                myList.SubItems.Add(l_fltype);
                // LV3 column order is 1 name, 2 local path, 3 KB size, 4 private/shared, 5 status,
                // 6 list id, 7 fid. This differs from LV2, which has a percent column and no
                // private/shared column.
                myList.SubItems.Add(ls_fltype);
                myList.SubItems.Add(l_lid);
                myList.SubItems.Add(l_fid);
                Main_Restore_LV3.Items.Add(myList);

            }



            DataReader.Close();
            DataReader.Dispose();
            Cmd.Dispose();
            Conn.Close();
            Conn.Dispose();
        }

        //从服务器获取文件信息
        private void Func_Get_ServerFile()
        {
            //获取要更新列表
            jallevia.miravelWebService.miravelService ws;
            ws = new jallevia.miravelWebService.miravelService();
            // The service URL is the backup_list_url setting with the user's server, User_BLSvr,
            // filled into its placeholder.
            ws.Url = string.Format(Properties.Settings.Default.backup_list_url, Globalspace.Soft_Global.User_BLSvr);
            jallevia.miravelWebService.r_filelist_comp r_filelist_comp = new jallevia.miravelWebService.r_filelist_comp();

            //加密认证码
            string webhpwd;
            // GetEncCode builds the authentication code from the method name, the key and the
            // account. The code is then sent along with the user's password.
            webhpwd = Globalspace.Soft_Global.GetEncCode("WSVC_FILELIST_COMP", "YOUR_SERVICE_KEY", Globalspace.Soft_Global.User_acc);

            // Any exception from the call is swallowed. r_filelist_comp then keeps the newly
            // created object, and the r_code test below decides what happens next.
            try
            {
                ws.WSVC_FILELIST_COMP("WSVC_FILELIST_COMP", "YOUR_SERVICE_KEY", Globalspace.Soft_Global.User_acc, webhpwd, Globalspace.Soft_Global.User_pwd, out r_filelist_comp);
            }
            catch (System.Exception)
            {
            }

            // Only the "000" result replaces the local copy of the server list. Any other code
            // leads to the retry prompt.
            if (r_filelist_comp.r_code == "000")
            {
                //将获取的文件列表存入数据库
                if (r_filelist_comp.file_comp == 1)
                {
                    // file_comp 1 means xml_list is compressed. It is replaced in place with the
                    // decompressed bytes before parsing.
                    r_filelist_comp.xml_list = Globalspace.Soft_Global.Decompress(r_filelist_comp.xml_list);
                }
                string commandtext;
                //先把原来文件列表清除掉
                commandtext = "delete  from tbl_dl_svr_fileinfo where fld_acc=?";
                System.Data.OleDb.OleDbConnection Conn;
                Conn = new System.Data.OleDb.OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
                Conn.Open();
                System.Data.OleDb.OleDbCommand Cmd = new System.Data.OleDb.OleDbCommand();
                Cmd.Connection = Conn;
                Cmd.CommandType = System.Data.CommandType.Text;
                Cmd.CommandText = commandtext;
                Cmd.Parameters.Add("@acc", System.Data.OleDb.OleDbType.VarChar, 64).Value = Globalspace.Soft_Global.User_acc;
                Cmd.ExecuteNonQuery();
                Cmd.Dispose();
                Conn.Close();
                Conn.Dispose();

                //用Dataset导入服务器文件列表
                DataSet mySet = new DataSet();
                // The in-memory table uses the same column names as tbl_dl_svr_fileinfo, so the
                // adapter can map each insert parameter to its source column.
                DataTable myTable = new DataTable();
                myTable.TableName = "tbl_dl_svr_fileinfo";
                myTable.Columns.Add("fld_acc");
                myTable.Columns.Add("fld_fid");
                myTable.Columns.Add("fld_name");
                myTable.Columns.Add("fld_size");
                myTable.Columns.Add("fld_root");
                myTable.Columns.Add("fld_sub");
                myTable.Columns.Add("fld_type");
                myTable.Columns.Add("fld_flag");
                myTable.Columns.Add("fld_updtime");
                myTable.Columns.Add("fld_ftype");
                DataRow myRow;

                XmlDocument xml_doc = new XmlDocument();
                // The bytes are decoded with Encoding.Default, which is the system's ANSI code
                // page, before XML parsing.
                xml_doc.LoadXml(Encoding.Default.GetString(r_filelist_comp.xml_list));
                XmlNodeList k = xml_doc.GetElementsByTagName("ITEM");
                // Each ITEM element is one file, and its children are read by position, not by tag
                // name: 0 fid, 1 name, 2 size, 3 root, 4 sub, 5 type, 6 flag, 7 updtime, 8 ftype.
                // An ITEM with fewer than nine children throws.
                for (int i = 0; i < k.Count; i++)
                {
                    // type, flag and ftype go through Convert.ToByte, so a non-numeric value or
                    // one outside 0 to 255 throws and stops the import.
                    myRow = myTable.NewRow();
                    myRow["fld_acc"] = Globalspace.Soft_Global.User_acc;
                    //fld_fid
                    myRow["fld_fid"] = k[i].ChildNodes[0].InnerText;
                    //fld_name
                    myRow["fld_name"] = k[i].ChildNodes[1].InnerText;
                    //fld_size
                    myRow["fld_size"] = k[i].ChildNodes[2].InnerText;
                    //fld_root
                    myRow["fld_root"] = k[i].ChildNodes[3].InnerText;
                    //fld_sub
                    myRow["fld_sub"] = k[i].ChildNodes[4].InnerText;
                    //fld_type
                    myRow["fld_type"] = Convert.ToByte(k[i].ChildNodes[5].InnerText);
                    //fld_flag
                    myRow["fld_flag"] = Convert.ToByte(k[i].ChildNodes[6].InnerText);
                    //fld_updtime
                    myRow["fld_updtime"] = k[i].ChildNodes[7].InnerText;
                    //fld_ftype
                    myRow["fld_ftype"] = Convert.ToByte(k[i].ChildNodes[8].InnerText);

                    // New rows are in the Added state, which is what makes Ada.Update send each
                    // one through InsertCommand.
                    myTable.Rows.Add(myRow);
                }
                mySet.Tables.Add(myTable);

                //导入服务器文件列表
                Conn = new System.Data.OleDb.OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
                Conn.Open();
                System.Data.OleDb.OleDbDataAdapter Ada = new System.Data.OleDb.OleDbDataAdapter();

                //fld_acc,fld_fid,fld_name,fld_size,fld_root,fld_sub,fld_type,fld_flag
                commandtext = "insert into tbl_dl_svr_fileinfo (fld_acc,fld_fid,fld_name,fld_size,fld_root,fld_sub,fld_type,fld_flag,fld_updtime,fld_ftype) values (?,?,?,?,?,?,?,?,?,?)";
                Cmd = new System.Data.OleDb.OleDbCommand();
                Cmd.Connection = Conn;
                Cmd.CommandType = System.Data.CommandType.Text;
                Cmd.CommandText = commandtext;
                // Each parameter takes its value from the named source column of the row being
                // inserted. The order matches the ten placeholders.
                Cmd.Parameters.Add("@acc", System.Data.OleDb.OleDbType.VarChar, 64, "fld_acc");
                Cmd.Parameters.Add("@fid", System.Data.OleDb.OleDbType.VarChar, 255, "fld_fid");
                Cmd.Parameters.Add("@name", System.Data.OleDb.OleDbType.VarChar, 255, "fld_name");
                Cmd.Parameters.Add("@size", System.Data.OleDb.OleDbType.VarChar, 255, "fld_size");
                Cmd.Parameters.Add("@root", System.Data.OleDb.OleDbType.VarChar, 255, "fld_root");
                Cmd.Parameters.Add("@sub", System.Data.OleDb.OleDbType.VarChar, 255, "fld_sub");
                Cmd.Parameters.Add("@type", System.Data.OleDb.OleDbType.TinyInt, -1, "fld_type");
                Cmd.Parameters.Add("@flag", System.Data.OleDb.OleDbType.TinyInt, -1, "fld_flag");
                Cmd.Parameters.Add("@updtime", System.Data.OleDb.OleDbType.VarChar, 255, "fld_updtime");
                Cmd.Parameters.Add("@ftype", System.Data.OleDb.OleDbType.Integer, -1, "fld_ftype");

                // Nothing is read back into the DataTable rows after each insert.
                Cmd.UpdatedRowSource = UpdateRowSource.None;
                Ada.InsertCommand = Cmd;

                // Runs InsertCommand once for every row in the table.
                Ada.Update(mySet, "tbl_dl_svr_fileinfo");

                Cmd.Dispose();
                Ada.Dispose();
                Cmd.Dispose();
                myTable.Dispose();
                mySet.Dispose();
                Conn.Close();
                Conn.Dispose();
            }
            else
            {
                // If the user answers Yes, the whole fetch and import runs again through a
                // recursive call, once per retry.
                DialogResult msgr = MessageBox.Show("获取文件列表失败，是否重新获取？", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                if (msgr.ToString() == "Yes")
                {
                    Func_Get_ServerFile();
                }
            }

            //线程执行完毕，关闭线程
            th_restore_svr_end = true;
            // th_restore_svr_end is set first because the timer tick waits on it. Abort is then
            // called on th_restore_svr.
            th_restore_svr.Abort();
            th_restore_svr = null;

        }


        //载入服务器上的文件目录
        private void Main_Restore_TMR_SVRFILE2_Tick(object sender, EventArgs e)
        {

            // Each tick does nothing until Func_Get_ServerFile has set the end flag.
            if (th_restore_svr_end)
            {
                this.Main_Restore_TreeView_Init();
                // The timer is stopped so the load below runs once per fetch. th_restore_svr_end
                // is not cleared here, so re-enabling the timer without clearing it makes the next
                // tick load at once.
                Main_Restore_TMR_SVRFILE2.Enabled = false;
                // An empty command means no filter, which loads all server rows of the account.
                Main_Restore_SVRFile_List("");
                th_restore_svr_geting = false;
                Main_Restore_SS_Lab1.Text = "";
                Main_Restore_SS_Bar.Style = ProgressBarStyle.Blocks;
            }
        }


        //获取在线文件列表
        private void Main_Restore_SVRFile_List(string command)
        {
            int fsize;
            //载入文件列表

            //获取选取列表的数据
            string commandtext;
            string[] comd;
            int ctp;

            // Uses the same command format as Func_Restore_UPDListView_Suc. Here, though, the
            // unfiltered case and "TYPE|7" run the same query, and neither has a path filter.
            comd = command.Split('|');
            if ((comd.Length != 2) || (comd[0] != "TYPE" && comd[0] != "PATH"))
            {
                ctp = 0;
                commandtext = "select fld_listid,fld_fid,fld_name,fld_size,fld_root,fld_sub,fld_type,fld_flag,fld_updtime,fld_ftype from tbl_dl_svr_fileinfo where fld_acc=? order by fld_updtime asc";
            }
            else
            {
                if (comd[0] == "TYPE")
                {
                    if (comd[1] == "7")
                    {
                        ctp = 0;
                        commandtext = "select fld_listid,fld_fid,fld_name,fld_size,fld_root,fld_sub,fld_type,fld_flag,fld_updtime,fld_ftype from tbl_dl_svr_fileinfo where fld_acc=? order by fld_updtime asc";

                    }
                    else
                    {
                        ctp = 1;
                        commandtext = "select fld_listid,fld_fid,fld_name,fld_size,fld_root,fld_sub,fld_type,fld_flag,fld_updtime,fld_ftype from tbl_dl_svr_fileinfo where fld_acc=? and fld_ftype=? order by fld_updtime asc";
                    }
                }
                else
                {
                    ctp = 2;
                    // PATH matches the text anywhere inside the concatenated fld_root and fld_sub
                    // values.
                    commandtext = "select fld_listid,fld_fid,fld_name,fld_size,fld_root,fld_sub,fld_type,fld_flag,fld_updtime,fld_ftype from tbl_dl_svr_fileinfo where fld_acc=? and instr((fld_root+fld_sub),?)>0 order by fld_updtime asc";
                }
            }
            System.Data.OleDb.OleDbConnection Conn;
            Conn = new System.Data.OleDb.OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            Conn.Open();
            System.Data.OleDb.OleDbCommand Cmd = new System.Data.OleDb.OleDbCommand();
            Cmd.Connection = Conn;
            Cmd.CommandType = System.Data.CommandType.Text;
            Cmd.CommandText = commandtext;
            Cmd.Parameters.Add("@acc", System.Data.OleDb.OleDbType.VarChar, 64).Value = Globalspace.Soft_Global.User_acc;
            if (ctp == 1)
            {
                Cmd.Parameters.Add("@ftype", System.Data.OleDb.OleDbType.Integer).Value = Convert.ToInt32(comd[1]);
            }
            if (ctp == 2)
            {
                Cmd.Parameters.Add("@root_path", System.Data.OleDb.OleDbType.VarChar, 255).Value = comd[1];
            }
            System.Data.OleDb.OleDbDataReader DataReader;
            DataReader = Cmd.ExecuteReader();

            // LV1 is rebuilt from scratch. Func_Restore_CHKQUE_BG reads these subitems by index: 1
            // name, 2 folder, 3 KB size, 4 private/shared, 5 status, 6 updtime, 7 fid, 8 fld_sub,
            // 9 fld_type, 10 size in bytes, 11 list id, 12 full server path, 13 fld_ftype, 14 raw
            // flag.
            Main_Restore_LV1.Items.Clear();
            while (DataReader.Read())
            {
                ListViewItem myList;
                myList = new ListViewItem();
                myList.SubItems.Clear();
                myList.SubItems.Add(DataReader["fld_name"].ToString());
                myList.SubItems.Add(DataReader["fld_root"].ToString() + DataReader["fld_sub"].ToString());
                fsize = (int)Math.Ceiling(Convert.ToDouble(DataReader["fld_size"]) / Convert.ToDouble(1024));
                myList.SubItems.Add(String.Format("{0:N}", fsize).Replace(".00", "").PadLeft(12, ' '));
                string fltype;
                if (DataReader["fld_type"].ToString() == "1")
                {
                    fltype = "私有";
                }
                else
                {
                    fltype = "共享";
                }
                myList.SubItems.Add(fltype);
                string flflag;
                // Only flag "1" shows as normal. Every other value shows as "deleting".
                if (DataReader["fld_flag"].ToString() == "1")
                {
                    flflag = "正常";
                }
                else
                {
                    flflag = "删除中";
                }
                myList.SubItems.Add(flflag);
                myList.SubItems.Add(DataReader["fld_updtime"].ToString());
                myList.SubItems.Add(DataReader["fld_fid"].ToString());
                myList.SubItems.Add(DataReader["fld_sub"].ToString());
                myList.SubItems.Add(DataReader["fld_type"].ToString());
                myList.SubItems.Add(DataReader["fld_size"].ToString());
                myList.SubItems.Add(DataReader["fld_listid"].ToString());
                string flpath;
                // The full server path is fld_root, then fld_sub, then a backslash and the name. A
                // backslash is added only before the name, not between root and sub.
                flpath = DataReader["fld_root"].ToString() + DataReader["fld_sub"].ToString() + "\\" + DataReader["fld_name"].ToString();
                myList.SubItems.Add(flpath);
                myList.SubItems.Add(DataReader["fld_ftype"].ToString());
                myList.SubItems.Add(DataReader["fld_flag"].ToString());
                Main_Restore_LV1.Items.Add(myList);
            }



            DataReader.Close();
            DataReader.Dispose();
            Cmd.Dispose();
            Conn.Close();
            Conn.Dispose();
        }

        //设定的一键还原的工作目录
        private void Func_SetRestore_Folder()
        {
            // A cancelled dialog or an empty path changes nothing.
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                return;
            string folder;
            // A non-empty trimmed path updates Download_Path, the textbox, and the "Download_Path"
            // value passed to WTRegedit under "eBAK".
            folder = folderBrowserDialog1.SelectedPath.Trim();
            if (folder != "")
            {
                Globalspace.Soft_Global.Download_Path = folder;
                Main_Restore_Dir.Text = folder;
                Globalspace.Soft_Global.WTRegedit("eBAK", "Download_Path", folder);
            }
        }

        private void Main_Restore_CB1_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every item currently in LV1 to match the box. Items loaded later are not
            // affected until the box changes again.
            if (Main_Restore_CB1.Checked == true)
            {
                foreach (ListViewItem item in Main_Restore_LV1.Items)
                {
                    item.Checked = true;
                }
            }
            else
            {
                foreach (ListViewItem item in Main_Restore_LV1.Items)
                {
                    item.Checked = false;
                }
            }
        }

        //获取待还原的文件
        private Boolean Func_Get_Restore_File()
        {
            string commandtext;
            Boolean sg = false;

            //获取选取列表的数据
            commandtext = "select top 1 fld_listid,fld_fid,fld_name,fld_size,fld_fpath,fld_type,fld_flag,fld_updtime from tbl_dl_fileinfo where fld_acc=? and fld_rest_path=? and fld_flag=0 order by fld_updtime asc";
            System.Data.OleDb.OleDbConnection Conn;
            Conn = new System.Data.OleDb.OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            Conn.Open();
            System.Data.OleDb.OleDbCommand Cmd = new System.Data.OleDb.OleDbCommand();
            Cmd.Connection = Conn;
            Cmd.CommandType = System.Data.CommandType.Text;
            Cmd.CommandText = commandtext;
            Cmd.Parameters.Add("@acc", System.Data.OleDb.OleDbType.VarChar, 64).Value = Globalspace.Soft_Global.User_acc;
            Cmd.Parameters.Add("@rest_path", System.Data.OleDb.OleDbType.VarChar, 255).Value = Globalspace.Soft_Global.Download_Path;
            System.Data.OleDb.OleDbDataReader DataReader;
            DataReader = Cmd.ExecuteReader();

            // Because of top 1, the loop body runs at most once. sg records whether a row was
            // found.
            while (DataReader.Read())
            {
                sg = true;
                // The (int) casts require fld_listid and fld_flag to come back as Int32. Any other
                // column type throws InvalidCastException.
                r_f_listid = (int)DataReader["fld_listid"];
                r_f_name = DataReader["fld_name"].ToString();
                r_f_fid = DataReader["fld_fid"].ToString();
                r_f_fpath = DataReader["fld_fpath"].ToString();
                r_f_t_size = Convert.ToInt64(DataReader["fld_size"].ToString());
                r_f_updtime = DataReader["fld_updtime"].ToString();
                r_f_status = (int)DataReader["fld_flag"];
                r_f_c_part = 0;
                r_f_c_size = 0;
                restoreing = false;
                // The block count is rounded up: 2621440 bytes (2.5 MiB) gives 3 blocks. A 0-byte
                // file gives 0, so no block is marked.
                r_f_t_part = (int)Math.Ceiling(Convert.ToDouble(r_f_t_size) / Convert.ToDouble(1048576));
                // Marks blocks 1 through r_f_t_part with 1, using the 1-based indexing of
                // arr_dl_stat.
                for (int i = 1; i <= r_f_t_part; i++)
                {
                    arr_dl_stat[i] = 1;
                }
            }
            DataReader.Close();
            DataReader.Dispose();
            Cmd.Dispose();
            Conn.Close();
            Conn.Dispose();
            if (sg)
            {
                // The row moves to flag 1 and gets a start time, so the next call does not pick it
                // again. It stays at flag 1 until completed, or until Func_Restore_File_Reset puts
                // flag 1 rows back to 0.
                Func_Restore_Upd_FileStatus(r_f_listid, 1, 1);
            }
            // The list is refreshed even when no row was found. In that case the refresh ends the
            // restore if no unfinished rows remain for this path.
            this.Func_Restore_UPDListView();
            return sg;
        }



        //更新已备份文件大小
        private void Func_Restore_Upd_Fsize(int lid, Int64 fsize)
        {
            string commandtext;
            commandtext = "update tbl_dl_fileinfo set fld_dl_fsize=? where fld_listid=?";
            System.Data.OleDb.OleDbConnection Conn;
            Conn = new System.Data.OleDb.OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            Conn.Open();
            System.Data.OleDb.OleDbCommand Cmd = new System.Data.OleDb.OleDbCommand();
            Cmd.Connection = Conn;
            Cmd.CommandType = System.Data.CommandType.Text;
            Cmd.CommandText = commandtext;
            Cmd.Parameters.Add("@dl_fsize", System.Data.OleDb.OleDbType.VarChar, 255).Value = fsize.ToString();
            Cmd.Parameters.Add("@listid", System.Data.OleDb.OleDbType.Integer).Value = lid;
            Cmd.ExecuteNonQuery();
            Cmd.Dispose();
            Conn.Close();
            Conn.Dispose();
        }

        //更新文件备份状态
        private void Func_Restore_Upd_FileStatus(int lid, int flag, int Status)//Flag：一键备份清除标示；Status:更新类别-9：一键备份文件失效更新；-1：删除一条记录；1：将文件从等待更新为进行中；其它：完成某个文件的上传
        {
            string commandtext;
            // Status -9 acts on all matching rows for the account and Download_Path instead of one
            // row, and lid is not used in that case.
            if (Status == -9)
            {
                // flag -2 deletes every row that is not done (flag 9).
                if (flag == -2)     //删除全部在等待和错误状态文件列表
                {
                    commandtext = "delete from tbl_dl_fileinfo  where fld_acc=? and fld_rest_path=? and fld_flag<>9";
                }
                else if (flag == 0) //重置全部错误的文件的状态
                {
                    // flag 0 sets failed rows (-1) back to waiting, so Func_Get_Restore_File
                    // queues them again. Done and in-progress rows are left untouched.
                    commandtext = "update tbl_dl_fileinfo set fld_flag=? where fld_acc=? and fld_rest_path=? and fld_flag=-1";
                }
                else
                {
                    // Any other flag is written to every unfinished row, together with an end
                    // time. For example, -1 marks all of them failed.
                    commandtext = "update tbl_dl_fileinfo set fld_flag=?,fld_ed_time=now() where fld_acc=? and fld_rest_path=? and fld_flag<>9";
                }
            }
            else if (Status == -1)
            {
                // Status -1 runs the same single-row delete as Func_Restore_Dele_FileRec.
                commandtext = "delete from tbl_dl_fileinfo  where fld_listid=?";
            }
            else if (Status == 1)
            {
                // Status 1 stamps fld_st_time. Func_Get_Restore_File calls this with flag 1 when
                // it takes a row.
                commandtext = "update tbl_dl_fileinfo set fld_flag=?,fld_st_time=now() where fld_listid=?";
            }
            else
            {
                // Any other Status writes the given flag with an end time. For example, 9 shows
                // the row as success in the list views and removes it from LV2.
                commandtext = "update tbl_dl_fileinfo set fld_flag=?,fld_ed_time=now() where fld_listid=?";
            }
            System.Data.OleDb.OleDbConnection Conn;
            Conn = new System.Data.OleDb.OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            Conn.Open();
            System.Data.OleDb.OleDbCommand Cmd = new System.Data.OleDb.OleDbCommand();
            Cmd.Connection = Conn;
            Cmd.CommandType = System.Data.CommandType.Text;
            Cmd.CommandText = commandtext;
            if (Status == -9)
            {
                // The delete query has no flag placeholder, so only the account and the path are
                // bound.
                if (flag == -2)
                {
                    Cmd.Parameters.Add("@acc", System.Data.OleDb.OleDbType.VarChar, 64).Value = Globalspace.Soft_Global.User_acc;
                    Cmd.Parameters.Add("@rest_path", System.Data.OleDb.OleDbType.VarChar, 255).Value = Globalspace.Soft_Global.Download_Path;
                }
                else
                {
                    // The order must follow the placeholders: flag first, then account, then path,
                    // because OleDb binds by position.
                    Cmd.Parameters.Add("@flag", System.Data.OleDb.OleDbType.Integer).Value = flag;
                    Cmd.Parameters.Add("@acc", System.Data.OleDb.OleDbType.VarChar, 64).Value = Globalspace.Soft_Global.User_acc;
                    Cmd.Parameters.Add("@rest_path", System.Data.OleDb.OleDbType.VarChar, 255).Value = Globalspace.Soft_Global.Download_Path;
                }
            }
            else if (Status == -1)
            {
                Cmd.Parameters.Add("@listid", System.Data.OleDb.OleDbType.Integer).Value = lid;
            }
            else
            {
                // Status 1 and all other non-negative cases share this binding: flag, then lid.
                Cmd.Parameters.Add("@flag", System.Data.OleDb.OleDbType.Integer).Value = flag;
                Cmd.Parameters.Add("@listid", System.Data.OleDb.OleDbType.Integer).Value = lid;
            }
            Cmd.ExecuteNonQuery();
            Cmd.Dispose();
            Conn.Close();
            Conn.Dispose();
        }

        //删除备份过的数据
        private void Func_Restore_Dele_FileRec(int lid)
        {
            //删除已经同步的文件记录
            string commandtext;
            // Removes one row by list id, whatever its flag.
            commandtext = "delete from tbl_dl_fileinfo  where fld_listid=?";
            System.Data.OleDb.OleDbConnection Conn;
            Conn = new System.Data.OleDb.OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            Conn.Open();

            System.Data.OleDb.OleDbCommand Cmd = new System.Data.OleDb.OleDbCommand();
            Cmd.Connection = Conn;
            Cmd.CommandType = System.Data.CommandType.Text;
            Cmd.CommandText = commandtext;
            Cmd.Parameters.Add("@listid", System.Data.OleDb.OleDbType.Integer).Value = lid;
            Cmd.ExecuteNonQuery();
            Cmd.Dispose();
            Conn.Close();

            Conn.Dispose();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.Func_SetRestore_Folder();
            // driver_info runs even when the folder dialog was cancelled.
            driver_info();   
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            Func_Restore_Start_Init();
        }

        private void Func_Restore_Start_Init()
        {
            // Checks the textbox, not Download_Path. An empty or missing directory opens the
            // folder dialog instead of starting, and start must be pressed again afterwards.
            if (Main_Restore_Dir.Text.Trim() == "" || !Directory.Exists(Main_Restore_Dir.Text.Trim()))
            {
                MessageBox.Show("请选择保存文件的目录。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                this.Func_SetRestore_Folder();
            }
            else
            {
                Func_Restore_CHKQUE_BG();
            }
        }

        //判断路径是否位于还原目录之内
        private static bool Func_Restore_Path_Inside(string basePath, string path)
        {
            try
            {
                // The base is normalized and given exactly one trailing separator. This way
                // "D:\Rest" is not accepted as a prefix of "D:\Restore2\x".
                string root = Path.GetFullPath(basePath).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
                // GetFullPath resolves ".." segments. With base "D:\R", the path "D:\R\..\Other"
                // becomes "D:\Other" and fails the test.
                string full = Path.GetFullPath(path);
                // The second test accepts the base folder itself, with or without a trailing
                // separator, for example "D:\R" or "D:\R\".
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase)
                    || (full.TrimEnd('\\', '/') + Path.DirectorySeparatorChar).Equals(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Any path that GetFullPath rejects counts as outside, so the caller skips that
                // entry.
                return false;
            }
        }

        private void Func_Restore_CHKQUE_BG()
        {
            //把选中的内容写入数据库

            //用Dataset导入文件列表
            ds_restore_files = new DataSet();
            // A new table is built on every start. Its columns are named after the fields of
            // tbl_dl_fileinfo.
            dt_restore_files = new DataTable();
            dt_restore_files.TableName = "TBL_DL_FILEINFO_TEMP";
            dt_restore_files.Columns.Add("fld_acc");
            dt_restore_files.Columns.Add("fld_rest_path");
            dt_restore_files.Columns.Add("fld_fid");
            dt_restore_files.Columns.Add("fld_name");
            dt_restore_files.Columns.Add("fld_size");
            dt_restore_files.Columns.Add("fld_fpath");
            dt_restore_files.Columns.Add("fld_type");
            dt_restore_files.Columns.Add("fld_flag");
            dt_restore_files.Columns.Add("fld_updtime");
            dt_restore_files.Columns.Add("fld_ftype");

            // Reads LV1 subitems at the positions Main_Restore_SVRFile_List wrote them.
            foreach (ListViewItem item in Main_Restore_LV1.CheckedItems)
            {
                if (item.Checked == true)
                {
                    string l_fid = item.SubItems[7].Text;//fld_fid
                    string l_name = item.SubItems[1].Text;//fld_name
                    // Index 10 holds the raw size in bytes, not the KB text shown in column 3.
                    string l_size = item.SubItems[10].Text;//fld_size
                    // Index 8 is fld_sub, the server subfolder, which is used as the folder
                    // relative to Download_Path.
                    string l_fypath = item.SubItems[8].Text;//fld_fpath
                    string filetype = item.SubItems[9].Text;//fld_type
                    string updtime = item.SubItems[6].Text;//fld_updtime
                    string ft = item.SubItems[13].Text;//fld_ftype
                    DataRow myRow;
                    myRow = dt_restore_files.NewRow();
                    myRow["fld_acc"] = Globalspace.Soft_Global.User_acc;
                    myRow["fld_rest_path"] = Globalspace.Soft_Global.Download_Path;
                    myRow["fld_fid"] = l_fid;
                    myRow["fld_name"] = l_name;
                    myRow["fld_size"] = l_size;
                    string rpath;
                    // Plain concatenation with no separator added: "D:\R" plus "\docs" gives
                    // "D:\R\docs".
                    rpath = Globalspace.Soft_Global.Download_Path + l_fypath;
                    // Entries whose folder or file path resolves outside Download_Path, for
                    // example a sub of "\..\x", are skipped. The row from NewRow was never added,
                    // so it is simply dropped.
                    if (!Func_Restore_Path_Inside(Globalspace.Soft_Global.Download_Path, rpath) ||
                        !Func_Restore_Path_Inside(Globalspace.Soft_Global.Download_Path, rpath + "\\" + l_name))
                    {
                        continue;
                    }
                    myRow["fld_fpath"] = rpath;
                    // Convert.ToInt32 throws if the type or ftype subitem text is not an integer.
                    // That stops the build before any thread is started.
                    myRow["fld_type"] = Convert.ToInt32(filetype);
                    myRow["fld_flag"] = 0;  //0：等待同步；1：同步中；9：同步完成
                    myRow["fld_updtime"] = updtime;
                    myRow["fld_ftype"] = Convert.ToInt32(ft);
                    dt_restore_files.Rows.Add(myRow);
                }
            }
            // The table is added to the shared DataSet only after all rows are in.
            ds_restore_files.Tables.Add(dt_restore_files);
            Main_Restore_SS_Lab1.Text = "正在准备下载文件信息，请稍候...";
            Main_Restore_SS_Bar.Style = ProgressBarStyle.Marquee;
            th_restore_file_mon = new Thread(new ThreadStart(Func_Restore_File_Mon));
            // The end flag is cleared before Start, so a true value left over from an earlier run
            // is not seen once the new thread is running.
            th_restore_file_mon_end = false;
            th_restore_file_mon.Start();
            // The LOCFILE timer is enabled only after the monitor thread has been started.
            Main_Restore_TMR_LOCFILE.Enabled = true;
        }
    }
}
