/*
 * Holds the main program's shared state as static fields, reads and writes settings under
 * HKEY_CURRENT_USER\Software, and turns a folder scan into rows in the local upload queue.
 * GetDBConn must run first, because it sets Soft_DBConn and loads the saved settings that the scan
 * relies on. The scan starts with GetFolder, which recursively fills dt_total_files with one row
 * per eligible file. GetBackUpFiles then writes those rows to a temp table and merges them into
 * tbl_upload_fileinfo. A file's fid combines its full path, size and modified time, so
 * Check_File_IfNew can later tell that a queued file has changed or is gone.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using Microsoft.Win32;

namespace Globalspace
{
    //主程序(Main.exe)使用的全局变量与函数,与 Globalspace/Soft_Global.cs (升级程序也编译它) 合为同一个类
    public partial class Soft_Global
    {
        public static string User_acc = "";  //已登录帐号
        public static string User_pwd = "";  //已登录密码
        public static int User_Act_Times = 0; //活跃天数*10

        //系统设置(注册表 HKEY_CURRENT_USER\Software\eBAK)
        public static string Auto_Run = "1";       //开机自动运行
        public static string Auto_Login = "1";     //自动登录
        public static string Auto_BackUp = "1";    //自动备份
        public static string Auto_Bk_Againt = "0"; //失败文件重新备份
        public static string Auto_Bk_MThread = "0"; //多线程备份
        public static string Auto_Small = "0";     //启动时最小化
        public static string Tis_Flag = "1";       //温馨提示
        public static int Tis_WaitTime = 0;        //温馨提示计时
        public static string Back_File_Type = "1"; //1:全部文件 2:只备份指定类型 3:不备份指定类型
        public static string Back_File_Ext = "";   //指定类型,如 rar;jpg
        public static int File_Mon_Time = 9000;    //目录扫描间隔(毫秒)
        public static int Que_Lists = 49;          //队列显示条数

        //备份与还原目录
        public static string Upload_Paths = "";      //备份目录列表,以;分隔
        public static string Upload_Paths_Temp = ""; //目录选择的返回值,""为未选择
        public static string Upload_Path = "";       //本次扫描的目录
        public static int Upload_Path_Idx = 0;       //本次扫描目录的序号
        public static string Download_Path = "";     //还原目录

        //文件属性窗口参数
        public static int Pro_Counts = 0;
        public static int Pro_Flistid = 0;
        public static string Pro_Fid = "";
        public static string Pro_Fname = "";
        public static string Pro_FFname = "";
        public static int Pro_Ftype = 0;
        public static int Pro_Flag = 0;
        public static int[] Pro_Arr_Flistid = new int[100];
        public static string[] Pro_Arr_Fid = new string[100];
        public static string[] Pro_Arr_Fname = new string[100];
        public static string[] Pro_Arr_FFname = new string[100];
        public static int[] Pro_Arr_Ftype = new int[100];
        public static int[] Pro_Arr_Flag = new int[100];

        //目录扫描结果(表名与列名同 tbl_upload_fileinfo_temp)
        public static DataSet ds_total_files = new DataSet();
        /// <summary>
        /// Rows stay in the Added state until GetBackUpFiles writes them; the table joins
        /// ds_total_files there on first use.
        /// </summary>
        public static DataTable dt_total_files = new DataTable("tbl_upload_fileinfo_temp");

        //函数:设置本地数据库连接,并读取保存的系统设置
        public static void GetDBConn(string startupPath)
        {
            // Jet 4.0 provider for the Access file data.mdb in the startup folder; for example,
            // startup "C:\App" gives "C:\App\data.mdb".
            Soft_DBConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + startupPath + "\\data.mdb";

            // When nothing is saved, the backup list is the single folder BACKUP under the startup
            // folder.
            Upload_Paths = RDRegedit("eBAK", "Upload_Path", startupPath + "\\BACKUP");
            Download_Path = RDRegedit("eBAK", "Download_Path", startupPath + "\\RESTORE");
            Auto_Run = RDRegedit("eBAK", "Auto_Run", "1");
            Auto_Login = RDRegedit("eBAK", "Auto_Login", "1");
            Auto_BackUp = RDRegedit("eBAK", "Auto_BackUp", "1");
            Auto_Bk_Againt = RDRegedit("eBAK", "Auto_Bk_Againt", "0");
            Auto_Bk_MThread = RDRegedit("eBAK", "Auto_Bk_MThread", "0");
            Auto_Small = RDRegedit("eBAK", "Auto_Small", "0");
            Tis_Flag = RDRegedit("eBAK", "Tis_Flag", "1");
            Back_File_Type = RDRegedit("eBAK", "Back_File_Type", "1");
            Back_File_Ext = RDRegedit("eBAK", "Back_File_Ext", "");
            //间隔与队列长度必须大于0
            if (!int.TryParse(RDRegedit("eBAK", "File_Mon_Time", "9000"), out File_Mon_Time) || File_Mon_Time <= 0)
            {
                // TryParse writes 0 to the field when it fails, so both unreadable text and values
                // of 0 or below end up as 9000.
                File_Mon_Time = 9000;
            }
            if (!int.TryParse(RDRegedit("eBAK", "Que_Lists", "49"), out Que_Lists) || Que_Lists <= 0)
            {
                // Same rule as above: unreadable text, or a value of 0 or below, falls back to 49.
                Que_Lists = 49;
            }
        }

        //函数:写注册表 HKEY_CURRENT_USER\Software\<key>
        public static void WTRegedit(string key, string name, string value)
        {
            // CreateSubKey opens the key or creates it, so the first write under a new key name
            // works.
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\" + key);
            rk.SetValue(name, value);
            rk.Close();
        }

        //函数:读注册表,没有保存时返回默认值
        public static string RDRegedit(string key, string name, string defaultValue)
        {
            RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\" + key);
            // A missing key, as on first run, yields the default, and so does a missing value
            // below it.
            if (rk == null)
            {
                return defaultValue;
            }
            object val = rk.GetValue(name);
            rk.Close();
            return (val == null) ? defaultValue : val.ToString();
        }

        //函数:列表转为SQL的in条件,如 'C:\DATA','D:\DOCS'
        public static string Format_In_Sql(string list, string sep)
        {
            // Example: list "C:\DATA;;D:\O'K" with sep ";" skips the empty item and gives
            // 'C:\DATA','D:\O''K', with each quote doubled.
            string rtnStr = "";
            foreach (string item in list.Split(new string[] { sep }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (rtnStr != "")
                {
                    rtnStr += ",";
                }
                rtnStr += "'" + item.Replace("'", "''") + "'";
            }
            //空列表也要是合法的SQL
            return (rtnStr == "") ? "''" : rtnStr;
        }

        //函数:取本次扫描的备份目录,序号超出时从头开始
        public static string Get_Cur_Upload_Path(int idx)
        {
            // Example: paths "A;B" with idx 2 resets Upload_Path_Idx to 0 and returns "A"; an
            // empty Upload_Paths still splits into one empty item, so "" comes back.
            string[] paths = Upload_Paths.Split(';');
            if (idx < 0 || idx >= paths.Length)
            {
                Upload_Path_Idx = 0;
                idx = 0;
            }
            return paths[idx];
        }

        //函数:文件特征码(路径+大小+修改时间),扫描与备份前检查共用
        private static string GetFileFid(string fullname, long size, string updtime)
        {
            // The same file with a new size or modified time gets a new fid, which is how
            // GetBackUpFiles and Check_File_IfNew detect changes.
            return GetMD5(fullname + "|" + size.ToString() + "|" + updtime).ToUpper();
        }

        //函数:文件修改时间文本
        private static string GetFileTime(FileInfo fi)
        {
            // Invariant culture and a fixed pattern keep the text, and so the fid, the same under
            // any locale; precision is one second.
            return fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        //函数:扫描备份目录(在监控线程中执行),每个文件一行加入 dt_total_files
        public static void GetFolder(string path)
        {
            // The first call starts with an empty sub path.
            GetFolder(path, new DirectoryInfo(path), "");
        }

        private static void GetFolder(string root, DirectoryInfo dir, string sub)
        {
            FileInfo[] files;
            DirectoryInfo[] dirs;
            try
            {
                // Both listings are taken before any row is added, so an unreadable folder adds
                // nothing and its subfolders are skipped too.
                files = dir.GetFiles();
                dirs = dir.GetDirectories();
            }
            catch (Exception)
            {
                //无权限等无法读取的目录跳过
                return;
            }

            foreach (FileInfo fi in files)
            {
                //空文件没有可上传的分段(分段数为0),备份进度又以文件大小为除数,不备份
                if (!Check_File_Ext(fi.Name) || fi.Length > User_Max_file || fi.Length == 0)
                {
                    continue;
                }
                string updtime = GetFileTime(fi);
                DataRow row = dt_total_files.NewRow();
                // fid follows the content (size and time), while fld_fmd5 is computed by GetFileID
                // from the account, root plus sub, and name; GetBackUpFiles joins on fld_fmd5 and
                // compares fid.
                row["fld_fid"] = GetFileFid(fi.FullName, fi.Length, updtime);
                row["fld_fname"] = fi.Name;
                row["fld_froot"] = root;
                row["fld_fsub"] = sub;
                row["fld_fupdtime"] = updtime;
                row["fld_fsize"] = fi.Length.ToString();
                row["fld_update"] = "1";
                row["fld_fmd5"] = GetFileID(User_acc, root + sub, fi.Name);
                row["fld_ffullname"] = fi.FullName;
                row["fld_file_ext"] = fi.Extension;
                dt_total_files.Rows.Add(row);
            }

            foreach (DirectoryInfo di in dirs)
            {
                // sub grows by one "\name" per level; for example, root "C:\B" and a file in
                // "C:\B\x\y" gives sub "\x\y".
                GetFolder(root, di, sub + "\\" + di.Name);
            }
        }

        //函数:按屏蔽扩展名与备份类型设置判断文件是否备份
        private static bool Check_File_Ext(string fname)
        {
            string ext = Path.GetExtension(fname);
            // Path.GetExtension keeps the dot, so a blocked entry matches only when written with
            // it, such as ".exe"; case and surrounding spaces are ignored.
            foreach (string un in User_UnAllow_Ext.Split('|'))
            {
                if (un.Trim() != "" && string.Equals(un.Trim(), ext, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }

            bool inlist = false;
            // Here dots are stripped on both sides, so "jpg" and ".jpg" both match; a file with no
            // extension never matches.
            foreach (string bk in Back_File_Ext.Split(';'))
            {
                if (bk.Trim() != "" && string.Equals(bk.Trim().TrimStart('.'), ext.TrimStart('.'), StringComparison.OrdinalIgnoreCase))
                {
                    inlist = true;
                }
            }
            // "2" backs up only listed types, "3" everything except listed types, and any other
            // value everything not blocked above.
            switch (Back_File_Type)
            {
                case "2":
                    return inlist;
                case "3":
                    return !inlist;
                default:
                    return true;
            }
        }

        //函数:扫描结果写入临时表,再合并到上传队列 tbl_upload_fileinfo
        public static void GetBackUpFiles()
        {
            // Added only on the first call, because a DataTable can belong to just one DataSet and
            // adding it again would throw.
            if (dt_total_files.DataSet == null)
            {
                ds_total_files.Tables.Add(dt_total_files);
            }

            string v_sql;
            OleDbConnection v_conn = new OleDbConnection(Soft_DBConn);
            v_conn.Open();
            OleDbDataAdapter oAdapter = new OleDbDataAdapter();
            v_sql = "insert into tbl_upload_fileinfo_temp(fld_fid,fld_fname,fld_froot,fld_fsub,fld_fupdtime,fld_fsize,fld_update,fld_fmd5,fld_ffullname,fld_file_ext) values (?,?,?,?,?,?,?,?,?,?)";
            OleDbCommand oAccessCommand = new OleDbCommand();
            oAccessCommand.Connection = v_conn;
            oAccessCommand.CommandType = CommandType.Text;
            oAccessCommand.CommandText = v_sql;
            // Each parameter names its source column, and OleDb fills the ten '?' by position, so
            // this order must match the insert column list.
            oAccessCommand.Parameters.Add("@fid", OleDbType.VarChar, 255, "fld_fid");
            oAccessCommand.Parameters.Add("@fname", OleDbType.VarChar, 255, "fld_fname");
            oAccessCommand.Parameters.Add("@froot", OleDbType.VarChar, 255, "fld_froot");
            oAccessCommand.Parameters.Add("@fsub", OleDbType.VarChar, 255, "fld_fsub");
            oAccessCommand.Parameters.Add("@fupdtime", OleDbType.VarChar, 255, "fld_fupdtime");
            oAccessCommand.Parameters.Add("@fsize", OleDbType.VarChar, 255, "fld_fsize");
            oAccessCommand.Parameters.Add("@update", OleDbType.VarChar, 255, "fld_update");
            oAccessCommand.Parameters.Add("@fmd5", OleDbType.VarChar, 255, "fld_fmd5");
            oAccessCommand.Parameters.Add("@ffullname", OleDbType.VarChar, 255, "fld_ffullname");
            oAccessCommand.Parameters.Add("@file_ext", OleDbType.VarChar, 255, "fld_file_ext");
            // Nothing is read back into the rows after each insert.
            oAccessCommand.UpdatedRowSource = UpdateRowSource.None;
            oAdapter.InsertCommand = oAccessCommand;
            // Inserts only rows in the Added state; the adapter then accepts them, so a later call
            // does not insert the same rows again.
            oAdapter.Update(ds_total_files, "tbl_upload_fileinfo_temp");
            oAccessCommand.Dispose();
            oAdapter.Dispose();
            v_conn.Close();
            v_conn.Dispose();

            //已存在但内容已更新的文件:删除旧记录,下面重新插入为等待状态
            v_conn = new OleDbConnection(Soft_DBConn);
            v_conn.Open();
            // Removes a queue row when the temp table has the same fld_fmd5 (same file location)
            // with another fid (new size or time); this must run before the insert below so that
            // the file comes back as waiting.
            v_sql = "delete from tbl_upload_fileinfo where fld_acc=? and exists "
                  + "(select fld_fmd5 from tbl_upload_fileinfo_temp b where b.fld_fmd5=tbl_upload_fileinfo.fld_fmd5 and b.fld_fid<>tbl_upload_fileinfo.fld_fid)";
            oAccessCommand = new OleDbCommand();
            oAccessCommand.Connection = v_conn;
            oAccessCommand.CommandType = CommandType.Text;
            oAccessCommand.CommandText = v_sql;
            oAccessCommand.Parameters.Add("@acc", OleDbType.VarChar, 64).Value = User_acc;
            oAccessCommand.ExecuteNonQuery();
            oAccessCommand.Dispose();
            v_conn.Close();
            v_conn.Dispose();

            //新文件:插入上传队列,状态为等待
            v_conn = new OleDbConnection(Soft_DBConn);
            v_conn.Open();
            // Rows already queued for this account with the same fld_fmd5 are skipped, so
            // unchanged files keep their state; new rows start with fld_flag 0 and fld_up_fsize
            // '0'.
            v_sql = "insert into tbl_upload_fileinfo(fld_acc,fld_fmd5,fld_fid,fld_fname,fld_froot,fld_fsub,fld_ffullname,fld_fupdtime,fld_fsize,fld_flag,fld_up_fsize) "
                  + "select ?,fld_fmd5,fld_fid,fld_fname,fld_froot,fld_fsub,fld_ffullname,fld_fupdtime,fld_fsize,0,'0' from tbl_upload_fileinfo_temp as a where not exists "
                  + "(select fld_fmd5 from tbl_upload_fileinfo as b where b.fld_acc=? and b.fld_fmd5=a.fld_fmd5)";
            oAccessCommand = new OleDbCommand();
            oAccessCommand.Connection = v_conn;
            oAccessCommand.CommandType = CommandType.Text;
            oAccessCommand.CommandText = v_sql;
            // The first '?' is the account in the select list and the second is the one in the
            // subquery; both take User_acc.
            oAccessCommand.Parameters.Add("@acc", OleDbType.VarChar, 64).Value = User_acc;
            oAccessCommand.Parameters.Add("@acc2", OleDbType.VarChar, 64).Value = User_acc;
            oAccessCommand.ExecuteNonQuery();
            oAccessCommand.Dispose();
            v_conn.Close();
            v_conn.Dispose();
        }

        //函数:检查文件是否还存在且内容未更新(特征码同扫描时)
        public static bool Check_File_IfNew(string fullname, string fid)
        {
            FileInfo fi = new FileInfo(fullname);
            if (!fi.Exists)
            {
                return false;
            }
            // True only if the file still exists and its path, size and time give the same fid as
            // when it was scanned.
            return GetFileFid(fullname, fi.Length, GetFileTime(fi)) == fid;
        }

        //函数:检查拖入的目录,true 为不接受
        public static bool Func_Chk_dir(string path)
        {
            // Returns true for any path that is not an existing folder, such as a dropped file.
            return !Directory.Exists(path);
        }

        //函数:磁盘总空间与可用空间(字节),出错时都为0
        public static void drive_info(string drive, out long total, out long free)
        {
            try
            {
                // GetFullPath then GetPathRoot turn any path into its drive root, so "C:\data\x"
                // gives "C:\"; any failure, such as a bad path or a drive that is not ready,
                // reports 0 and 0.
                DriveInfo di = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(drive)));
                total = di.TotalSize;
                free = di.AvailableFreeSpace;
            }
            catch (Exception)
            {
                total = 0;
                free = 0;
            }
        }
    }
}
