/*
 * Manages the restore tab. It merges a newly listed set of downloadable files into a local OleDb
 * queue table. It then runs a timer loop that picks one queued file at a time and downloads it on
 * a background thread in 1 MiB chunks, rebuilding the file from chunk files in the download path's
 * temp folder. The worker and the UI thread share fields such as restoreing, r_f_c_size,
 * r_f_t_size and r_f_name: the worker advances them, the RSING timer reads them to draw progress,
 * and a new worker starts only while restoreing is false. Startup runs in this order:
 * Func_Restore_File_Mon, then the LOCFILE timer seeing th_restore_file_mon_end, then
 * Func_Restore_BG, which enables the RSING timer. Menu handlers change queue rows and abort the
 * worker when it is downloading the affected entry; other handlers list and delete finished
 * downloads (flag 9).
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using System.IO;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Media;
using Globalspace;

namespace jallevia
{
    public partial class Main_Form : Form
    {
        /// <summary>
        /// Animation counter for the status text: each RSING tick moves it through 1, 2, 3, 4, 0,
        /// so the label gains zero to three trailing dots.
        /// </summary>
        public int r_tmp_times = 0;
        /// <summary>
        /// Set by Func_RestoreJob when a file's download starts; the RSING tick measures elapsed
        /// time and average speed from it.
        /// </summary>
        public DateTime r_f_bg_time;
        /// <summary>
        /// Web service client used for the current chunk request; Func_Restoreing replaces it for
        /// each chunk, and the stop handlers abort it.
        /// </summary>
        public miravelWebService.miravelService wsvc_restore;
        /// <summary>
        /// Worker thread running Func_RestoreJob; a non-null value is what the stop, pause and
        /// delete handlers use to decide whether there is a download to abort.
        /// </summary>
        public Thread th_restore;
        /// <summary>
        /// Type filter passed to Func_Restore_UPDListView_Suc and to the DEL_FILE dialog, so that
        /// refreshing and bulk deletion of finished downloads use the same filter.
        /// </summary>
        public string r_dl_f_type = "";

        private Button Main_Restore_ED;
        private Button Main_Restore_BG;
        private ToolStripStatusLabel Main_Restore_SS_Lab2;
        private Button button4;
        /// <summary>
        /// Drives the restore loop: it polls for the next queued file and, during a download,
        /// redraws progress; its Interval switches between 100 ms and Soft_Global.File_Mon_Time.
        /// </summary>
        private System.Windows.Forms.Timer Main_Restore_TMR_RSING;
        private TreeView Main_Restore_TV1;
        private TreeView Main_Restore_TV2;
        private ToolStripStatusLabel Main_Restore_SS_Lab3;
        private ToolStripStatusLabel Main_Restore_SS_Lab4;


        #region 还原界面
        /// <summary>
        /// Rebuilds the download queue in three steps, each on its own connection. First it empties
        /// the temp table and bulk-inserts the rows of ds_restore_files through the adapter. Next
        /// it deletes queue entries for this account and path whose file id has a newer fld_updtime
        /// in the temp table. Last it inserts every temp row that no longer has a matching account,
        /// id and path in the queue. A file that changed upstream therefore replaces its old entry,
        /// and an unchanged one is kept as is.
        /// </summary>
        private void Func_Restore_File_Mon()
        {
            string v_sql = "";
            OleDbConnection v_conn = new OleDbConnection(Soft_Global.Soft_DBConn);
            // Clearing the temp table first ensures that the later delete and insert compare only
            // against the current listing.
            v_sql = "delete from TBL_DL_FILEINFO_TEMP";
            v_conn.Open();
            OleDbCommand oAccessCommand = new OleDbCommand();
            oAccessCommand.Connection = v_conn;
            oAccessCommand.CommandType = CommandType.Text;
            oAccessCommand.CommandText = v_sql;
            oAccessCommand.ExecuteNonQuery();
            oAccessCommand.Dispose();
            v_conn.Close();
            v_conn.Dispose();

            v_conn = new OleDbConnection(Soft_Global.Soft_DBConn);
            v_conn.Open();
            OleDbDataAdapter oAdapter = new OleDbDataAdapter();
            // The ten ? placeholders are positional in OleDb, so the parameters below must be
            // added in exactly the same order as the column list.
            v_sql = "insert into tbl_dl_fileinfo_temp(fld_acc,fld_rest_path,fld_fid,fld_name,fld_size,fld_fpath,fld_type,fld_flag,fld_updtime,fld_ftype) values (?,?,?,?,?,?,?,?,?,?)";
            oAccessCommand = new OleDbCommand();
            oAccessCommand.Connection = v_conn;
            oAccessCommand.CommandType = CommandType.Text;
            oAccessCommand.CommandText = v_sql;
            // Each parameter names a source column of the DataTable, so Update fills the
            // placeholders from every added row rather than from fixed values.
            oAccessCommand.Parameters.Add("@acc", OleDbType.VarChar, 64, "fld_acc");
            oAccessCommand.Parameters.Add("@rest_path", OleDbType.VarChar, 255, "fld_rest_path");
            oAccessCommand.Parameters.Add("@fid", OleDbType.VarChar, 255, "fld_fid");
            oAccessCommand.Parameters.Add("@fname", OleDbType.VarChar, 255, "fld_name");
            oAccessCommand.Parameters.Add("@fsize", OleDbType.VarChar, 255, "fld_size");
            oAccessCommand.Parameters.Add("@fpath", OleDbType.VarChar, 255, "fld_fpath");
            oAccessCommand.Parameters.Add("@type", OleDbType.Integer, -1, "fld_type");
            oAccessCommand.Parameters.Add("@flag", OleDbType.Integer, -1, "fld_flag");
            oAccessCommand.Parameters.Add("@updtime", OleDbType.VarChar, 255, "fld_updtime");
            oAccessCommand.Parameters.Add("@ftype", OleDbType.Integer, -1, "fld_ftype");
            // Nothing is read back into the DataTable after each insert; the rows are only copied
            // into the table.
            oAccessCommand.UpdatedRowSource = UpdateRowSource.None;
            oAdapter.InsertCommand = oAccessCommand;
            // Update runs InsertCommand once for each row in the Added state in the
            // TBL_DL_FILEINFO_TEMP table of the DataSet; rows in other states are not inserted by
            // this command.
            oAdapter.Update(ds_restore_files, "TBL_DL_FILEINFO_TEMP");
            oAccessCommand.Dispose();
            oAdapter.Dispose();
            oAccessCommand.Dispose();
            dt_restore_files.Dispose();
            ds_restore_files.Dispose();
            v_conn.Close();
            v_conn.Dispose();

            v_conn = new OleDbConnection(Soft_Global.Soft_DBConn);
            v_conn.Open();


            //SQLServer:已存在记录，更新--文件上传时间
            v_sql = "delete a from tbl_dl_fileinfo a "
                  + " where a.fld_acc=? and a.fld_rest_path=? and exists (select fld_fid from tbl_dl_fileinfo_temp b where b.fld_fid=a.fld_fid and a.fld_updtime<b.fld_updtime)";
            oAccessCommand = new OleDbCommand();
            oAccessCommand.Connection = v_conn;
            oAccessCommand.CommandType = CommandType.Text;
            oAccessCommand.CommandText = v_sql;
            oAccessCommand.Parameters.Add("@acc", OleDbType.VarChar, 64).Value = Soft_Global.User_acc;
            oAccessCommand.Parameters.Add("@rest_path", OleDbType.VarChar, 255).Value = Soft_Global.Download_Path;
            oAccessCommand.ExecuteNonQuery();
            oAccessCommand.Dispose();
            v_conn.Close();
            v_conn.Dispose();

            v_conn = new OleDbConnection(Soft_Global.Soft_DBConn);
            v_conn.Open();
            //SQLServer:新记录，插入
            v_sql = "insert into tbl_dl_fileinfo(fld_acc,fld_rest_path,fld_fid,fld_name,fld_size,fld_fpath,fld_type,fld_flag,fld_updtime,fld_ftype) "
                  + "select fld_acc,fld_rest_path,fld_fid,fld_name,fld_size,fld_fpath,fld_type,fld_flag,fld_updtime,fld_ftype from tbl_dl_fileinfo_temp  as a where not exists "
                  + "(select fld_fid from tbl_dl_fileinfo as b where b.fld_acc=a.fld_acc and b.fld_fid=a.fld_fid and b.fld_rest_path=a.fld_rest_path)";
            oAccessCommand = new OleDbCommand();
            oAccessCommand.Connection = v_conn;
            oAccessCommand.CommandType = CommandType.Text;
            oAccessCommand.CommandText = v_sql;
            oAccessCommand.ExecuteNonQuery();
            oAccessCommand.Dispose();
            v_conn.Close();
            v_conn.Dispose();

            // The flag is set before the thread is released so that Main_Restore_TMR_LOCFILE_Tick
            // can see the merge has finished and move on to counting the queue.
            th_restore_file_mon_end = true;
            th_restore_file_mon.Abort();
            th_restore_file_mon = null;
        }

        /// <summary>
        /// Polls until Func_Restore_File_Mon has finished, then stops itself so the check below
        /// runs once. It counts this account's entries for the current download path whose flag is
        /// not 9. If the count is zero it tells the user to choose files again; otherwise it starts
        /// the restore.
        /// </summary>
        private void Main_Restore_TMR_LOCFILE_Tick(object sender, EventArgs e)
        {
            // Until the merge sets the flag, each tick does nothing, which leaves the timer
            // running to poll again.
            if (th_restore_file_mon_end)
            {
                // The timer is disabled first so that a slow query or the message box cannot let a
                // second tick start the restore twice.
                Main_Restore_TMR_LOCFILE.Enabled = false;
                string v_sql = "select count(1) from tbl_dl_fileinfo where fld_acc=? and fld_rest_path=? and fld_flag<>9";
                OleDbConnection oAccessConnection = new OleDbConnection(Soft_Global.Soft_DBConn);
                oAccessConnection.Open();
                OleDbCommand oAccessCommand = new OleDbCommand();
                oAccessCommand.Connection = oAccessConnection;
                oAccessCommand.CommandType = CommandType.Text;
                oAccessCommand.CommandText = v_sql;
                oAccessCommand.Parameters.Add("@acc", OleDbType.VarChar, 64).Value = Soft_Global.User_acc;
                oAccessCommand.Parameters.Add("@rest_path", OleDbType.VarChar, 255).Value = Soft_Global.Download_Path;
                int o = (int)oAccessCommand.ExecuteScalar();
                oAccessCommand.ExecuteNonQuery();
                oAccessCommand.Dispose();
                oAccessConnection.Close();
                oAccessConnection.Dispose();
                Main_Restore_SS_Lab1.Text = "";
                // Replaces the bar style used while waiting with normal blocks, ready for percent
                // progress.
                Main_Restore_SS_Bar.Style = ProgressBarStyle.Blocks;
                if (o == 0)
                {
                    MessageBox.Show("文件下载队列为空或者选择的文件已经下载，请重新选择需要下载的文件。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
                Func_Restore_BG();
            }
        }

        /// <summary>
        /// Resets the per-file download state, refreshes the queue list and clears the status bar.
        /// It disables the browse and list controls so the selection cannot change during a
        /// restore, and enables only the stop button. The polling timer then takes over.
        /// </summary>
        private void Func_Restore_BG()
        {
            Func_Restore_File_Reset();
            Func_Restore_UPDListView();
            Main_Restore_SS_Lab1.Text = "一键还原已启动.";
            Main_Restore_SS_Bar.Value = 0;
            Main_Restore_SS_Lab2.Text = "";
            Main_Restore_SS_Lab3.Text = "";
            Main_Restore_SS_Lab4.Text = "";
            button4.Enabled = false;
            Main_Restore_TV1.Enabled = false;
            Main_Restore_LV1.Enabled = false;
            Main_Restore_CB1.Enabled = false;
            Main_Restore_BG.Enabled = false;
            Main_Restore_ED.Enabled = true;
            Func_Restore_Start();
        }

        /// <summary>
        /// Starting is only a matter of enabling the RSING timer; the first tick then looks for a
        /// queued file.
        /// </summary>
        private void Func_Restore_Start()
        {
            Main_Restore_TMR_RSING.Enabled = true;
        }

        /// <summary>
        /// Has two modes chosen by restoreing. When idle it animates the scanning text and asks
        /// Func_Get_Restore_File for the next queued file. If one is found it starts a background
        /// worker and polls every 100 ms for progress; if not, it waits File_Mon_Time before the
        /// next scan. While a download runs it shows the file name, bytes done, percent, average
        /// speed and elapsed time, and copies the percent into the list row marked as downloading.
        /// </summary>
        private void Main_Restore_TMR_RSING_Tick(object sender, EventArgs e)
        {
            r_tmp_times++;
            // Wrapping at 5 gives the sequence 1, 2, 3, 4, 0; the 0 step falls to the default case
            // and shows no dots.
            if (r_tmp_times == 5)
            {
                r_tmp_times = 0;
            }
            if (restoreing == false)
            {
                Main_Restore_SS_Bar.Value = 0;
                Main_Restore_SS_Lab2.Text = "";
                Main_Restore_SS_Lab3.Text = ""; Main_Restore_SS_Lab4.Text = "";
                switch (r_tmp_times)
                {
                    case 1:
                        Main_Restore_SS_Lab1.Text = "文件下载扫描中";
                        break;
                    case 2:
                        Main_Restore_SS_Lab1.Text = "文件下载扫描中.";
                        break;
                    case 3:
                        Main_Restore_SS_Lab1.Text = "文件下载扫描中..";
                        break;
                    case 4:
                        Main_Restore_SS_Lab1.Text = "文件下载扫描中...";
                        break;
                    default:
                        Main_Restore_SS_Lab1.Text = "文件下载扫描中";
                        break;
                }
                // Func_Get_Restore_File is expected to load the r_f_ fields for the chosen file;
                // they must be set before the worker starts because the worker reads them straight
                // away.
                if (Func_Get_Restore_File())
                {
                    Main_Restore_TMR_RSING.Interval = 100;
                    // restoreing is set on the UI thread before the worker starts, so the next
                    // tick shows progress instead of scanning again for another file.
                    restoreing = true;
                    th_restore = new Thread(new ThreadStart(this.Func_RestoreJob));
                    th_restore.IsBackground = true;
                    th_restore.Start();
                }
                else
                {
                    Main_Restore_TMR_RSING.Interval = Soft_Global.File_Mon_Time;
                }
            }
            else
            {
                switch (r_tmp_times)
                {
                    case 1:
                        Main_Restore_SS_Lab1.Text = "正在下载文件:" + r_f_name;
                        break;
                    case 2:
                        Main_Restore_SS_Lab1.Text = "正在下载文件:" + r_f_name + ".";
                        break;
                    case 3:
                        Main_Restore_SS_Lab1.Text = "正在下载文件:" + r_f_name + "..";
                        break;
                    case 4:
                        Main_Restore_SS_Lab1.Text = "正在下载文件:" + r_f_name + "...";
                        break;
                    default:
                        Main_Restore_SS_Lab1.Text = "正在下载文件:" + r_f_name;
                        break;
                }

                // Multiplying by 100L keeps the product in 64 bits. For example, 1048576 of
                // 2621440 bytes gives 104857600 / 2621440 = 40. An empty file with a total of 0
                // shows 0.
                int p = r_f_t_size > 0 ? (int)((r_f_c_size * 100L) / r_f_t_size) : 0;
                // r_f_c_size is advanced by a whole chunk size per chunk, so the bar value is
                // clamped to 100.
                Main_Restore_SS_Bar.Value = p >= 100 ? 100 : p;
                Main_Restore_SS_Lab2.Text = r_f_c_size.ToString() + "/" + r_f_t_size.ToString() + "(" + p.ToString() + "%)";
                // Elapsed time counts from r_f_bg_time, which the worker sets once per file, so
                // the speed is an average over the whole file.
                TimeSpan t = DateTime.Now - r_f_bg_time;
                int r = 0; int p1 = 0;
                if (t.TotalSeconds > 0)
                {
                    if (r_f_c_size > 0)
                    {
                        // The rate is in bytes per second. For example, 1048576 bytes after 4
                        // seconds gives 262144.
                        r = (int)((r_f_c_size) / t.TotalSeconds);
                    }
                    else
                    {
                        r = (int)((r_f_c_size) / t.TotalSeconds);
                    }
                }
                else
                {
                    // With no elapsed time yet, the bytes done stand in for the rate.
                    r = (int)r_f_c_size;
                }
                try
                {
                    // The rate is converted to KB/s on a base of 1000 and rounded up: 262144
                    // bytes/s gives ceil(262.144) = 263 KB/s.
                    p1 = (int)Math.Ceiling(Convert.ToDouble(r) / Convert.ToDouble(1000));
                    Main_Restore_SS_Lab3.Text = p1.ToString() + "KB/s";
                }
                catch (System.Exception)
                {
                    Main_Restore_SS_Lab3.Text = "???KB/s";
                }
                // The first eight characters of a TimeSpan under one day are hh:mm:ss, for example
                // "00:01:05" from "00:01:05.1234567".
                Main_Restore_SS_Lab4.Text = t.ToString().Substring(0, 8);
                // Only the first row whose status column reads "downloading" gets the percent; the
                // loop stops there.
                foreach (ListViewItem ite in Main_Restore_LV2.Items)
                {
                    if (ite.SubItems[5].Text == "下载中")
                    {
                        ite.SubItems[1].Text = p.ToString();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Worker entry point. It starts at chunk 1, records the start time for speed, and runs the
        /// chunked download. When the download ends by calling Func_RestoreJob_End, that call
        /// aborts this thread. When Func_Restoreing returns normally instead, as it does when the
        /// disk is full, restoreing is already false and the loop below exits at once; the service
        /// client is then released and the thread ends itself.
        /// </summary>
        private void Func_RestoreJob()
        {
            r_f_c_part = 1;
            r_f_bg_time = DateTime.Now;
            Func_Restoreing();
            // Waits in 500 ms steps for restoreing to become false, which any of the stop, pause
            // or delete handlers can also cause.
            while (restoreing == true)
            {
                Thread.Sleep(500);
            }
            //第一个文件就磁盘空间不足时,还没有创建下载服务
            if (wsvc_restore != null)
            {
                wsvc_restore.Abort();
                wsvc_restore.Dispose();
            }
            //只结束本线程,th_restore 可能已是计时器启动的下一个下载线程
            Thread.CurrentThread.Abort();
            th_restore = null;
        }


        /// <summary>
        /// Ends a finished or failed file. It resets the chunk index for the next file, aborts and
        /// disposes the service client, and then aborts the current thread. A ThreadAbortException
        /// is raised in the calling code, so callers such as Func_Restoreing do not run any further
        /// code after this call.
        /// </summary>
        private void Func_RestoreJob_End()
        {
            r_f_c_part = 1;
            wsvc_restore.Abort();
            wsvc_restore.Dispose();
            Thread.CurrentThread.Abort();
            th_restore = null;
        }

        /// <summary>
        /// Downloads the current file one 1 MiB chunk per service call. Chunk files are named
        /// "&lt;fid&gt;-&lt;part&gt;" under the temp folder, and arr_dl_stat[part] == 1 marks a
        /// chunk still needed. On each pass it checks free disk space, skips chunks already on
        /// disk, and fetches and writes the current chunk. It then either moves to the next pending
        /// chunk by calling itself, or joins chunks 1 to r_f_t_part in order into the target file.
        /// Success and service errors both finish through Func_RestoreJob_End.
        /// </summary>
        private void Func_Restoreing()
        {
        retry:
            string path = Soft_Global.Download_Path + "\\temp";
            long tsize; long asize;
            // The first three characters of the download path are taken as the drive root, for
            // example "D:\" from "D:\Restore".
            string drive = Soft_Global.Download_Path.Substring(0, 3);
            Soft_Global.drive_info(drive, out tsize, out asize);
            // The full file size is compared with free space on each pass, not only the bytes
            // still missing. On failure the entry is marked -1, the event is logged and the method
            // returns with restoreing false, which lets Func_RestoreJob finish.
            if (asize < r_f_t_size)
            {
                Func_Restore_Upd_FileStatus(r_f_listid, -1, 2);
                Func_Upd_Log(r_f_name, "下载", drive + "磁盘空间不足");
                restoreing = false;
                MessageBox.Show(drive + "磁盘空间不足", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }


            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // The file's own destination folder is created before any chunk is written, because a
            // single-chunk file is written straight into it.
            if (!Directory.Exists(r_f_fpath))
            {
                Directory.CreateDirectory(r_f_fpath);
            }
            string tfname = ""; string tffname = ""; long p1; long p2; long tbsize; bool tchk_ret;
            miravelWebService.r_files_download_comp r_files_download_comp;
            string p_v_ent;
            bool f = true;
            tfname = Soft_Global.Download_Path + "\\temp\\" + r_f_fid + "-" + r_f_c_part.ToString();
            tffname = r_f_fpath + "\\" + r_f_name;
            // p1 and p2 are the start and end offsets of the current chunk. For a 2621440-byte
            // file split into 3 chunks, chunk 3 spans 2097152 to 3145728. That is past the end, so
            // tbsize becomes 2621440 - 2097152 = 524288.
            p1 = (r_f_c_part - 1) * 1024L * 1024L;
            p2 = r_f_c_part * 1024L * 1024L;
            if (p2 <= r_f_t_size)
            {
                tbsize = (long)1024 * 1024;
            }
            else
            {
                tbsize = r_f_t_size - p1;
            }
            // A chunk file left from an earlier attempt counts as downloaded, which lets an
            // interrupted file resume without fetching that chunk again.
            if (File.Exists(tfname))            
            {
                arr_dl_stat[r_f_c_part] = 0;
            }
            //已下载的块跳过; 全部块都已下载时不再跳过, 下载当前块后合并
            if (arr_dl_stat[r_f_c_part] == 0 && Array.IndexOf(arr_dl_stat, 1, 1, r_f_t_part) > 0)
            {
                if (r_f_c_part < r_f_t_part)
                {
                    // A skipped chunk still counts toward progress, so the percent shown reflects
                    // chunk files already on disk.
                    r_f_c_size += tbsize;
                    r_f_c_part += 1;
                }
                else
                {
                    r_f_c_part = 1;
                }
                goto retry;
            }

            tchk_ret = false;
            if (wsvc_restore != null)
            {
                wsvc_restore.Abort();
                wsvc_restore = null;
            }
            // A new client is built for each chunk, after any earlier client has been aborted, and
            // its URL comes from the configured download address with the user's server filled in.
            wsvc_restore = new miravelWebService.miravelService();
            wsvc_restore.Url = string.Format(Properties.Settings.Default.backup_download_url, Soft_Global.User_BLSvr);
            r_files_download_comp = new miravelWebService.r_files_download_comp();
            // The encoded value is computed from the method name, key and account and is sent with
            // the same three values in the request.
            p_v_ent = Soft_Global.GetEncCode("WSVC_FILES_DOWNLOAD_COMP", "YOUR_SERVICE_KEY", Soft_Global.User_acc);
            try
            {
                // Asks the service for chunk r_f_c_part of file r_f_fid. Any exception leaves
                // tchk_ret false.
                tchk_ret = wsvc_restore.WSVC_FILES_DOWNLOAD_COMP("WSVC_FILES_DOWNLOAD_COMP", "YOUR_SERVICE_KEY", Soft_Global.User_acc, p_v_ent, Soft_Global.User_pwd, r_f_fid, r_f_c_part, out r_files_download_comp);
            }
            catch (System.Exception)
            {
            }
            // A failed or thrown call waits 100 ms and goes back to retry, which also repeats the
            // disk check. It keeps retrying until the service answers.
            if (tchk_ret == false)
            {                
                Thread.Sleep(100);
                goto retry;
            }
            // "000" is the success code. Any other code marks the entry -1 and logs the service's
            // description.
            if (r_files_download_comp.r_code == "000")
            {
                // Progress advances by the expected chunk size tbsize, not by the number of bytes
                // received, and the new total is written to the queue entry.
                r_f_c_size += tbsize;
                Func_Restore_Upd_Fsize(r_f_listid, r_f_c_size);
                if (r_files_download_comp.file_comp == 1)
                {
                    // When file_comp is 1 the returned bytes are compressed and are decompressed
                    // before being written; file_c_size is then used as the byte count to write.
                    r_files_download_comp.file_stream = Soft_Global.Decompress(r_files_download_comp.file_stream);                    
                }
                
                FileStream f_sw_st;
                // With one chunk or none, the bytes go directly into the target file with
                // FileMode.Create, which replaces any existing file, and no temp chunk is made.
                if (r_f_t_part <= 1)//单块文件(空文件为 0 块)直接写入目标文件
                {
                    f_sw_st = new FileStream(tffname, FileMode.Create, FileAccess.Write);
                    f_sw_st.Write(r_files_download_comp.file_stream, 0, (int)r_files_download_comp.file_c_size);
                    f_sw_st.Close();
                    arr_dl_stat[r_f_c_part] = 0;
                    // 9 is the status that the finished-download queries in this form select on
                    // with fld_flag=9.
                    Func_Restore_Upd_FileStatus(r_f_listid, 9, 2);
                    Func_Upd_Log(r_f_name, "下载", r_files_download_comp.r_desc);
                    r_files_download_comp.file_stream = null;
                    restoreing = false;
                    Func_RestoreJob_End();
                }
                else
                {
                    f_sw_st = new FileStream(tfname, FileMode.Create, FileAccess.Write);
                    f_sw_st.Write(r_files_download_comp.file_stream, 0, (int)r_files_download_comp.file_c_size);
                    f_sw_st.Close();
                    r_files_download_comp.file_stream = null;
                    // The chunk is marked done only after its file has been written and closed, so
                    // a crash before that point leaves it pending.
                    arr_dl_stat[r_f_c_part] = 0;
                    f = true;
                    // Any chunk still marked 1 means the file is incomplete. For 3 chunks with
                    // states [_,0,1,0], chunk 2 is still pending.
                    for (int i = 1; i <= r_f_t_part; i++)
                    {
                        if (arr_dl_stat[i] == 1)
                        {
                            f = false;
                        }
                    }
                    if (f == false)
                    {
                        // Moves to the next chunk, wrapping to 1 after the last, and calls itself
                        // for it. The return keeps this call from also running the merge.
                        if (r_f_c_part < r_f_t_part)
                        {
                            r_f_c_part += 1;
                        }
                        else
                        {
                            r_f_c_part = 1;
                        }
                        Func_Restoreing();
                        return;
                    }

                    // The target is deleted first because the chunks are appended with
                    // FileMode.Append; an old file would otherwise leave its bytes in front.
                    if (File.Exists(tffname))
                    {
                        File.Delete(tffname);
                    }

                    // Chunks are appended in part order 1 to r_f_t_part, and each chunk file is
                    // deleted once copied, so the temp folder is emptied for this file.
                    for (int i = 1; i <= r_f_t_part; i++)
                    {
                        tfname = Soft_Global.Download_Path + "\\temp\\" + r_f_fid + "-" + i.ToString();
                        //如果块存在
                        if (File.Exists(tfname))
                        {
                            FileStream f_temp;
                            f_temp = new FileStream(tfname, FileMode.Open, FileAccess.Read);
                            int intLen = (int)f_temp.Length;
                            FileStream f_sw;
                            f_sw = new FileStream(tffname, FileMode.Append, FileAccess.Write);
                            byte[] b = new byte[intLen];          
                            // Each chunk is read whole into one buffer; a full chunk is at most 1
                            // MiB.
                            f_temp.Read(b, 0, intLen);
                            f_sw.Write(b, 0, intLen);
                            f_temp.Flush();
                            f_sw.Flush();
                            f_temp.Close();
                            f_sw.Close();
                            File.Delete(tfname);
                            b = null;
                        }
                    }
                    Func_Restore_Upd_FileStatus(r_f_listid, 9, 2);
                    Func_Upd_Log(r_f_name, "下载", r_files_download_comp.r_desc);
                    restoreing = false;
                    Func_RestoreJob_End();
                }
            }
            else
            {
                // A non-success code ends this file as failed (-1) instead of retrying; the worker
                // then exits and the timer can go on to the next queued file.
                Func_Restore_Upd_FileStatus(r_f_listid, -1, 2);
                Func_Upd_Log(r_f_name, "下载", r_files_download_comp.r_desc);
                restoreing = false;
                Func_RestoreJob_End();
            }
        }

        /// <summary>
        /// 停止下载
        /// </summary>
        private void Main_Restore_ED_Click(object sender, EventArgs e)
        {
            // The start button is disabled only while a restore runs, so the click does nothing
            // when no restore is in progress.
            if (Main_Restore_BG.Enabled == false)
            {
                Func_Restore_ED();
            }
        }

        /// <summary>
        /// Returns the tab to its idle state: it resets the download state, re-enables the
        /// selection controls and the start button, disables stop, and then halts the loop.
        /// </summary>
        private void Func_Restore_ED()
        {
            Func_Restore_File_Reset();
            Main_Restore_LV1.Enabled = true;
            Main_Restore_CB1.Enabled = true;
            Main_Restore_BG.Enabled = true;
            button4.Enabled = true;
            Main_Restore_TV1.Enabled = true;
            Main_Restore_ED.Enabled = false;
            Func_Restore_Stop();
        }

        /// <summary>
        /// Disables the polling timer first so that no new worker is started while the current one
        /// is being aborted. It then aborts the service call and the worker thread, and clears
        /// restoreing and the status labels.
        /// </summary>
        private void Func_Restore_Stop()
        {
            Main_Restore_TMR_RSING.Enabled = false;
            if (th_restore != null)
            {
                wsvc_restore.Abort();
                wsvc_restore.Dispose();
                th_restore.Abort();
                th_restore = null;
            }
            restoreing = false;
            Main_Restore_SS_Lab1.Text = "一键还原已停止!";
            Main_Restore_SS_Bar.Value = 0;
            Main_Restore_SS_Lab2.Text = "";
            Main_Restore_SS_Lab3.Text = ""; 
        }

        /// <summary>
        /// 退出系统
        /// </summary>        
        private void Main_Restore_Exit_Click(object sender, EventArgs e)
        {
            Func_BK_Exit();
        }




        /// <summary>
        /// Stops the selected list entry unless its status column reads "success".
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            if (Main_Restore_LV2.SelectedItems.Count > 0)
            {
                if (Main_Restore_LV2.SelectedItems[0].SubItems[5].Text != "成功")
                {
                    Func_File_Restore_Stop();
                }
            }
        }

        /// <summary>
        /// Column 6 of the list row holds the queue list id. The entry is marked -1. The worker is
        /// aborted only if it is downloading that same entry, while other downloads keep running;
        /// the list is then refreshed.
        /// </summary>
        private void Func_File_Restore_Stop()
        {
            int listid = Convert.ToInt32(Main_Restore_LV2.SelectedItems[0].SubItems[6].Text);
            Func_Restore_Upd_FileStatus(listid, -1, 2);
            if (th_restore != null)
            {
                if (r_f_listid == listid)
                {
                    restoreing = false;
                    wsvc_restore.Abort();
                    wsvc_restore.Dispose();
                    th_restore.Abort();
                    th_restore = null;                    
                }
            }
            Func_Restore_UPDListView();
        }



        /// <summary>
        /// Passes -1 in place of a list id, so the status change is applied without picking a
        /// single entry. Any running download is then aborted.
        /// </summary>
        private void TSITEM_PAUSE_ALL_Click(object sender, EventArgs e)
        {
            Func_Restore_Upd_FileStatus(-1, -1, -9);
            if (th_restore != null)
            {
                restoreing = false;
                wsvc_restore.Abort();
                wsvc_restore.Dispose();
                th_restore.Abort();
                th_restore = null;
            }
            Func_Restore_UPDListView();            
        }

        /// <summary>
        /// Only entries whose status reads "failed" can be reset.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            if (Main_Restore_LV2.SelectedItems.Count > 0)
            {
                if (Main_Restore_LV2.SelectedItems[0].SubItems[5].Text == "失败")
                {
                    Func_File_Restore_Reset();
                }
            }
        }

        /// <summary>
        /// Sets the selected entry back to 0 with the same third argument used by the single-entry
        /// stop, so the entry can be picked up by the next scan.
        /// </summary>
        private void Func_File_Restore_Reset()
        {
            int listid = Convert.ToInt32(Main_Restore_LV2.SelectedItems[0].SubItems[6].Text);
            Func_Restore_Upd_FileStatus(listid, 0, 2);
            Func_Restore_UPDListView();
        }

        /// <summary>
        /// Applies status 0 with the -1 list id and the -9 third argument, the same form the
        /// pause-all handler uses with -1.
        /// </summary>
        private void TSITEM_RESTORE_ALL_Click(object sender, EventArgs e)
        {
            Func_Restore_Upd_FileStatus(-1, 0, -9);
            Func_Restore_UPDListView();
        }

        /// <summary>
        /// Finished entries ("success") are excluded from deletion here.
        /// </summary>
        private void TSITEM_DELE_Click(object sender, EventArgs e)
        {
            if (Main_Restore_LV2.SelectedItems.Count > 0)
            {
                if (Main_Restore_LV2.SelectedItems[0].SubItems[5].Text != "成功")
                {
                    Func_File_Restore_Dele();
                }
            }    
        }

        /// <summary>
        /// Like the single-entry stop but with -1 as the third argument. The worker is aborted only
        /// when it is downloading the deleted entry.
        /// </summary>
        private void Func_File_Restore_Dele()
        {

            int listid = Convert.ToInt32(Main_Restore_LV2.SelectedItems[0].SubItems[6].Text);
            Func_Restore_Upd_FileStatus(listid, -1, -1);
            if (th_restore != null)
            {
                if (r_f_listid == listid)
                {
                    restoreing = false;
                    wsvc_restore.Abort();
                    wsvc_restore.Dispose();
                    th_restore.Abort();
                    th_restore = null;                    
                }
            }
            Func_Restore_UPDListView();
        }

        /// <summary>
        /// Uses -2 as the status with the all-entries form (-1 list id, -9), then aborts any
        /// running download.
        /// </summary>
        private void TSITEM_DELE_ALL_Click(object sender, EventArgs e)
        {
            Func_Restore_Upd_FileStatus(-1, -2, -9);
            if (th_restore != null)
            {
                restoreing = false;
                wsvc_restore.Abort();
                wsvc_restore.Dispose();
                th_restore.Abort();
                th_restore = null;
            }
            Func_Restore_UPDListView();            
        }

        /// <summary>
        /// Same guard and action as the stop button, for the context menu.
        /// </summary>
        private void TSITEM_RESTORE_STOP_Click(object sender, EventArgs e)
        {
            if (Main_Restore_BG.Enabled == false)
            {
                Func_Restore_ED();
            }
        }



        /// <summary>
        /// A left click on a failed row resets it for download. Any other selected row goes through
        /// the menu's stop path, which leaves finished rows alone.
        /// </summary>
        private void Main_Restore_LV2_MouseClick(object sender, MouseEventArgs e)
        {
            if (Main_Restore_LV2.SelectedItems.Count > 0)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (Main_Restore_LV2.SelectedItems[0].SubItems[5].Text == "失败")
                    {
                        Func_File_Restore_Reset();
                    }
                    else
                    {
                        toolStripMenuItem4_Click(sender, e);//同菜单的停止,已成功的不停止
                    }
                }
            } 
        }

        #endregion
        /// <summary>
        /// Refreshes the finished-downloads list using the current type filter.
        /// </summary>
        private void ToolStripMenuItem10_Click(object sender, EventArgs e)
        {
            Func_Restore_UPDListView_Suc(r_dl_f_type);
        }




        /// <summary>
        /// Builds the finished-downloads tree. Under root node 0 it adds a "all files" node showing
        /// the total, followed by one node for each type 0 to 6, each with its count appended.
        /// Under root node 1 it adds one node for each distinct two-character path prefix among
        /// finished files. Node tags take the form "TYPE|n" or "PATH|prefix" and carry the filter
        /// for each node. Main_Restore_TV2 must already have at least two root nodes.
        /// </summary>
        private void Main_Restore_Download_TreeView_Init()
        {
            // Index i matches type code i; index 7 is the "all files" entry, whose count is summed
            // from the others, not queried.
            string[] r_txt = new string[8];
            string[] r_data = new string[8];
            int i = 0;
            int t = 0;
            r_txt[0] = "无分类文件";
            r_txt[1] = "普通文件";
            r_txt[2] = "常用软件";
            r_txt[3] = "我的图片";
            r_txt[4] = "我的视频";
            r_txt[5] = "我的音乐";
            r_txt[6] = "我的收藏";
            r_txt[7] = "全部文件";
            r_data[0] = "TYPE|0";
            r_data[1] = "TYPE|1";
            r_data[2] = "TYPE|2";
            r_data[3] = "TYPE|3";
            r_data[4] = "TYPE|4";
            r_data[5] = "TYPE|5";
            r_data[6] = "TYPE|6";
            r_data[7] = "TYPE|7";
            // Only finished entries (flag 9) for the current account are counted, grouped by type.
            string v_sql = "select fld_ftype,count(fld_ftype) as t from tbl_dl_fileinfo"
                         + " where fld_acc=? and fld_flag=9 group by fld_ftype order by fld_ftype asc";
            OleDbConnection oAccessConnection = new OleDbConnection(Soft_Global.Soft_DBConn);
            oAccessConnection.Open();
            OleDbCommand oAccessCommand = new OleDbCommand();
            oAccessCommand.Connection = oAccessConnection;
            oAccessCommand.CommandType = CommandType.Text;
            oAccessCommand.CommandText = v_sql;
            oAccessCommand.Parameters.Add("@acc", OleDbType.VarChar, 64).Value = Soft_Global.User_acc;
            OleDbDataReader myData = oAccessCommand.ExecuteReader();
            while (myData.Read())
            {
                // The type value is used directly as the array index, so every stored type must
                // lie between 0 and 7. For example, rows (1, 3) and (3, 2) relabel types 1 and 3
                // with "(3)" and "(2)", and bring t to 5.
                r_txt[Convert.ToInt32(myData["fld_ftype"].ToString())] = string.Format("{0}({1})", r_txt[Convert.ToInt32(myData["fld_ftype"].ToString())], myData["t"].ToString()); ;
                t = t + Convert.ToInt32(myData["t"].ToString());
            }
            myData.Close();
            myData.Dispose();
            oAccessCommand.Dispose();
            TreeNode tnode = new TreeNode();
            TreeNode mtreenode = Main_Restore_TV2.Nodes[0];
            // Existing children are cleared first so that repeated calls after deletions do not
            // add duplicate nodes.
            mtreenode.Nodes.Clear();
            tnode.ImageIndex = 2;
            tnode.Text = r_txt[7] + "(" + t.ToString() + ")";
            tnode.Tag = r_data[7];
            mtreenode.Nodes.Add(tnode);
            // Types 0 to 6 are added after the total node; a type with no finished files keeps its
            // bare label with no count.
            for (i = 0; i <= 6; i++)
            {
                tnode = new TreeNode();
                tnode.ImageIndex = 2;
                tnode.Text = r_txt[i];
                tnode.Tag = r_data[i];
                mtreenode.Nodes.Add(tnode);
            }

            Main_Restore_TV2.Nodes[1].Nodes.Clear();
            TreeNode mt1treenode = Main_Restore_TV2.Nodes[1];
            // The first two characters of the stored path group files by drive, for example "D:"
            // from "D:\Photos".
            v_sql = "select distinct left(fld_fpath,2) as root from tbl_dl_fileinfo"
                  + " where fld_acc=? and fld_flag=9 order by left(fld_fpath,2) asc";
            oAccessConnection.Close();
            oAccessConnection.Dispose();
            oAccessConnection = new OleDbConnection(Soft_Global.Soft_DBConn);
            oAccessConnection.Open();
            oAccessCommand = new OleDbCommand();
            oAccessCommand.Connection = oAccessConnection;
            oAccessCommand.CommandType = CommandType.Text;
            oAccessCommand.CommandText = v_sql;
            oAccessCommand.Parameters.Add("@acc", OleDbType.VarChar, 64).Value = Soft_Global.User_acc;
            myData = oAccessCommand.ExecuteReader();
            while (myData.Read())
            {
                tnode = new TreeNode();
                tnode.ImageIndex = 2;
                tnode.Text = myData["root"].ToString();
                tnode.Tag = "PATH|" + myData["root"].ToString();
                mt1treenode.Nodes.Add(tnode);
            }
            myData.Close();
            myData.Dispose();
            oAccessCommand.Dispose();
            Main_Restore_TV2.ExpandAll();

            oAccessConnection.Close();
            oAccessConnection.Dispose();
        }



        /// <summary>
        /// Deletes the selected finished file from disk. It shows and logs the outcome: success,
        /// the exception message, or a missing target. Its queue record is removed whatever the
        /// outcome. The tree counts and the list are then rebuilt. Columns 1, 2 and 6 of the row
        /// hold the name, folder and record id.
        /// </summary>
        private void ToolStripMenuItem11_Click(object sender, EventArgs e)
        {
            if (Main_Restore_LV3.SelectedItems.Count > 0)
            {
                string r_fname = Main_Restore_LV3.SelectedItems[0].SubItems[1].Text;
                string r_fpath = Main_Restore_LV3.SelectedItems[0].SubItems[2].Text;
                string f_n_path = r_fpath + "\\" + r_fname;
                int id = Convert.ToInt32(Main_Restore_LV3.SelectedItems[0].SubItems[6].Text);
                if (File.Exists(f_n_path))
                {
                    try
                    {
                        File.Delete(f_n_path);
                        MessageBox.Show("文件删除成功", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        Func_Upd_Log(f_n_path, "下载文件删除", "成功");
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        Func_Upd_Log(f_n_path, "下载文件删除", ex.Message);
                    }
                }
                else
                {
                    MessageBox.Show("目标文件不存在!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    Func_Upd_Log(f_n_path, "下载文件删除", "失败，目标文件不存在!");
                }
                // The record is removed even when the file was already gone or could not be
                // deleted, so the entry leaves the list in all three cases.
                Func_Restore_Dele_FileRec(id);
                Main_Restore_Download_TreeView_Init();
                Func_Restore_UPDListView_Suc(r_dl_f_type);
            }
        }

        /// <summary>
        /// After a yes/no confirmation it opens the bulk-delete dialog with the current type filter
        /// and waits for it to close modally. It then rebuilds the tree counts and the list so they
        /// reflect what the dialog removed.
        /// </summary>
        private void TSITEM_RST_CMS2_DELE_ALL_Click(object sender, EventArgs e)
        {
            DialogResult r = MessageBox.Show("相应文件将被删除，是否确认删除？", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            if (r.ToString() == "Yes")
            {
                DEL_FILE NewChldFrm = new DEL_FILE();
                NewChldFrm.ftype=r_dl_f_type;
                NewChldFrm.ShowDialog();
                Main_Restore_Download_TreeView_Init();
                Func_Restore_UPDListView_Suc(r_dl_f_type);
            }
        }




        private void Main_Restore_LV3_MouseClick(object sender, MouseEventArgs e)
        {
        }
    }
}
