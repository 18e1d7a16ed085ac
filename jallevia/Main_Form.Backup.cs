/*
 * A form timer drives a backup loop that uploads one local file at a time to a web service in 1
 * MiB chunks. The rest of the file handles the backup list menus, the file property dialogs, the
 * choice of upload folder and switching to the restore panel. When idle, the tick handler calls
 * Func_Get_Upload_File, and on success it sets backuping and starts Func_BackUpJob on a background
 * thread. Func_BackUping asks the server which chunks it already holds, then hands free chunk
 * numbers from arr_up_stat to up to two worker threads that read, compress and send them. The f_*
 * fields hold the current file's state: the workers read and update them, and the timer reads them
 * to draw progress.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.IsolatedStorage;
using System.Threading;
using jallevia.miravelWebService;
using System.Web.Services.Protocols;

/// <summary>
/// 窗体计时器、线程处理
/// </summary>
namespace jallevia
{
    public partial class Main_Form : System.Windows.Forms.Form
    {
        //备份
        public bool backuping = false;                      //正在备份
        /// <summary>
        /// Func_BackUping sets each flag when it starts that worker, and the worker clears it once
        /// its chunk is stored. A false flag tells the polling loop that this slot may be given the
        /// next free chunk.
        /// </summary>
        public bool backuping1 = false;                     //备份线程1正在上传
        public bool backuping2 = false;                     //备份线程2正在上传
        /// <summary>
        /// Chunk numbers start at 1, so index 0 is never used. The length is the maximum file size
        /// in whole MiB plus 2, which leaves room for a final partial chunk. If User_Max_file were
        /// 10485760, the array would be 12 long and indexes 1..11 would be usable. Values used
        /// here: 0 = free, 1 = claimed by a worker, 9 = stored on the server.
        /// </summary>
        public int[] arr_up_stat = new int[Globalspace.Soft_Global.User_Max_file / 1048576 + 2];   //块状态
        /// <summary>
        /// Set when the job thread begins. The timer subtracts it from the current time to show the
        /// elapsed time and upload speed.
        /// </summary>
        public DateTime f_bg_time;                          //备份开始时间
        public int f_listid;                                //备份文件列表ID
        public string f_fid;                                //备份文件指纹
        public string f_md5;                                //备份文件服务器ID
        public string f_name;                               //备份文件名称
        public string f_root;                               //备份根目录
        public string f_sub;                                //备份子目录
        public string f_fullname;                           //备份文件本地路径
        public string f_updtime;                            //备份文件更新时间
        /// <summary>
        /// Filled from the check and upload responses. Before reading a chunk, each worker searches
        /// it for that chunk's zero-padded five-digit number.
        /// </summary>
        public string f_up_parts;                           //服务器已收到的分段
        public string f_wsvc_ret;                           //服务调用结果
        public int f_status;                                //备份文件状态
        public long f_up_fsize;                             //已上传字节数
        /// <summary>
        /// f_c_part is the chunk named in the check call, always 1 here. f_c_part1 and f_c_part2
        /// hold the chunk that worker 1 or worker 2 is sending.
        /// </summary>
        public int f_c_part, f_c_part1, f_c_part2;          //当前上传分段数
        /// <summary>
        /// Chunks are numbered 1..f_t_part. Every loop over arr_up_stat uses this bound.
        /// </summary>
        public int f_t_part;                                //文件总分段数
        /// <summary>
        /// Seeded from the server's file_up_size when the check reports stored parts. Each worker
        /// then adds its chunk length through Interlocked.Add, and the timer divides this by
        /// f_t_size to get the percentage.
        /// </summary>
        public long f_c_size;                               //已上传字节数
        public long f_t_size;                               //文件字节数
        /// <summary>
        /// Counts 1,2,3,4 and then drops back to 0 on the fifth tick. This drives the trailing-dots
        /// animation, and 0 falls to the default case with no dots.
        /// </summary>
        public int tmp_times = 0;
        public Thread th_backup, th_backup1, th_backup2, th_filemonitor;
        public bool th_filemonitor_end = false;
        /// <summary>
        /// Each thread uses its own proxy. A proxy is aborted and replaced before each new request,
        /// and all three are aborted in Func_BackUpJob_End.
        /// </summary>
        public miravelService wsvc_backup, wsvc_backup1, wsvc_backup2;

        #region/*-------计时器相关功能-------*/
        #region/*-------文件备份的状态信息-------*/
        /// <summary>
        /// Runs on the UI thread. While no job is running it scans for a file and may start a job;
        /// while a job runs it refreshes the status strip and the active list row.
        /// </summary>
        private void Main_BackUp_TMR_BKING_Tick(object sender, EventArgs e)
        {
            // Wraps the counter at 5 so the switch statements below cycle through four dot
            // patterns.
            tmp_times = tmp_times + 1;
            if (tmp_times == 5)
            {
                tmp_times = 0;
            }

            int lv1_bar;
            TimeSpan ts;
            int ss;
            // Idle branch: the status fields are cleared and a new scan for files to upload is
            // tried.
            if (backuping == false)
            { 
                //初始化显示
                Main_BackUp_Tss_bar.Value = 0;
                Main_BackUp_Tss_lab2.Text = "";
                Main_BackUp_Tss_lab3.Text = "";
                Main_BackUp_Tss_lab4.Text = "";
                //计算进度
                switch (tmp_times)
                {
                    case 1: Main_BackUp_Tss_lab1.Text = "文件更新扫描中"; break;
                    case 2: Main_BackUp_Tss_lab1.Text = "文件更新扫描中."; break;
                    case 3: Main_BackUp_Tss_lab1.Text = "文件更新扫描中.."; break;
                    case 4: Main_BackUp_Tss_lab1.Text = "文件更新扫描中..."; break;
                    default: Main_BackUp_Tss_lab1.Text = "文件更新扫描中"; break;
                }

                //查询备份目录下文件
                if (Func_Get_Upload_File())//加载成功，则启动一个线程来处理并行任务
                {
                    //执行成功则调整文件扫描时间
                    Main_BackUp_TMR_BKING.Interval = 100;
                    // backuping is set before the thread starts, so the next tick, now 100 ms
                    // away, draws progress instead of scanning again. Func_BackUpJob also waits on
                    // this flag until Func_BackUpJob_End clears it.
                    backuping = true;
                    th_backup = new Thread(new ThreadStart(Func_BackUpJob));
                    // A background thread does not keep the process alive when the form closes.
                    th_backup.IsBackground = true;
                    th_backup.Start();
                }
                else//遍历目录失败或未遍历目录
                {
                    //失败时将其他未完成的更改为失败
                    Func_Bk_Again();
                    // After a failed or empty scan, the timer goes back to the configured monitor
                    // interval instead of 100 ms, so scans happen at that slower pace.
                    Main_BackUp_TMR_BKING.Interval = Globalspace.Soft_Global.File_Mon_Time;
                }
            }
            else//正在备份
            {
                //计算进度
                switch (tmp_times)
                {
                    case 1: Main_BackUp_Tss_lab1.Text = "正在备份文件:" + f_name; break;
                    case 2: Main_BackUp_Tss_lab1.Text = "正在备份文件:" + f_name + "."; break;
                    case 3: Main_BackUp_Tss_lab1.Text = "正在备份文件:" + f_name + ".."; break;
                    case 4: Main_BackUp_Tss_lab1.Text = "正在备份文件:" + f_name + "..."; break;
                    default: Main_BackUp_Tss_lab1.Text = "正在备份文件:" + f_name; break;
                }
                // Multiplying in long before dividing keeps the percentage from rounding to 0. For
                // example, 3145728 of 10485760 bytes gives 314572800 / 10485760 = 30.
                lv1_bar = (int)((f_c_size * 100) / f_t_size);
                // The bar value is capped at 100, while the label text below still shows the
                // uncapped percentage.
                Main_BackUp_Tss_bar.Value = lv1_bar >= 100 ? 100 : lv1_bar;
                Main_BackUp_Tss_lab2.Text = f_c_size.ToString() + "/" + f_t_size.ToString() + "(" + lv1_bar + "%)";
                // Elapsed time since the job thread recorded its start.
                ts = System.DateTime.Now - f_bg_time;
                if (ts.TotalSeconds > 0)
                {
                    //0为一线程，1为2线程
                    if (Globalspace.Soft_Global.Auto_Bk_MThread == "1")
                    {
                        // In two-thread mode the bytes-per-second figure is doubled. For example,
                        // 2,000,000 bytes over 10 s gives 200000, shown as 400000.
                        ss = (Int32)(f_c_size / ts.TotalSeconds);
                        ss = ss * 2;
                    }
                    else
                    {
                        ss = (Int32)(f_c_size / ts.TotalSeconds);
                    }
                }
                else
                {
                    // When no time has passed yet, the byte count itself is used as the rate so
                    // nothing is divided by zero seconds.
                    ss = (Int32)f_c_size;
                }
                //0323处理错误溢出问题
                try
                {
                    // Converts bytes per second to KB/s, rounding up. For example, 400000 becomes
                    // 400 and 1500 becomes 2. A failure in the conversion shows ??? instead.
                    Int32 b = (Int32)Math.Ceiling(Convert.ToDouble(ss) / Convert.ToDouble(1000));
                    Main_BackUp_Tss_lab3.Text = b.ToString() + "KB/s";
                }
                catch (Exception errY)
                {
                    Main_BackUp_Tss_lab3.Text = "???" + "KB/s";
                }

                // Keeps the first eight characters of the TimeSpan text, e.g. "00:01:23.4567890"
                // becomes "00:01:23".
                Main_BackUp_Tss_lab4.Text = ts.ToString().Substring(0, 8);
                // Only the first row whose status column (index 6) reads 备份中 gets the percentage
                // written into column 1.
                foreach (ListViewItem li in Main_BackUp_LV.Items)
                {
                    //备份中的行,修改进度
                    if (li.SubItems[6].Text == "备份中")
                    {
                        li.SubItems[1].Text = lv1_bar.ToString();
                        break;
                    }
                }
            }
        }
        #endregion/*-------文件备份的状态信息-------*/
        /*--备份线程-----*/
        #region/*-------开始备份-------*/
        private void Func_BackUpJob()
        {
            //第一个分块上传
            f_c_part = 1;
            // The start time is taken on the job thread, just before the chunk states are reset.
            f_bg_time = System.DateTime.Now;
            f_wsvc_ret = "";

            // Both worker slots start free, so the polling loop may hand out chunks to both.
            backuping1 = false;
            backuping2 = false;


            // Every chunk of this file is reset to free. Func_BackUping_Check then marks the ones
            // the server already holds as 9.
            for (int i = 1; i <= f_t_part; i++)
            {
                arr_up_stat[i] = 0;
            }
            //开始备份
            Func_BackUping();

            // Keeps the job thread alive until backuping turns false. Func_BackUpJob_End clears it
            // and also aborts this thread.
            while (backuping)
            {
                System.Threading.Thread.Sleep(500);
            }
        }
        /// <summary>
        /// 备份任务结束
        /// </summary>
        private void Func_BackUpJob_End()
        {
            // Clearing the flag first lets the next timer tick go back to scanning and stop
            // drawing progress.
            backuping = false;
            //如果线程存活
            if (wsvc_backup != null)
            {
                // Aborting the proxy cancels any request still running before the proxy is
                // disposed.
                wsvc_backup.Abort();
                wsvc_backup.Dispose();
            }
            if (th_backup != null)
            {
                // Stops the job thread and drops the reference, so later checks such as th_backup
                // != null in the stop handlers see no job.
                th_backup.Abort();
                th_backup = null;
            }
            if (wsvc_backup1 != null)
            {
                // Worker proxies are cancelled before the worker threads themselves are aborted.
                wsvc_backup1.Abort();
                wsvc_backup1.Dispose();
            }
            if (wsvc_backup2 != null)
            {
                wsvc_backup2.Abort();
                wsvc_backup2.Dispose();
            }
            if (th_backup1 != null)
            {
                th_backup1.Abort();
                th_backup1 = null;
            }
            if (th_backup2 != null)
            {
                th_backup2.Abort();
                th_backup2 = null;
            }
        }
        /// <summary>
        /// 正式开始备份任务
        /// </summary>
        private void Func_BackUping()
        {
            // Set only when every chunk is stored; it ends the polling loop below.
            bool BackUping_OK = false;
            string rwsvc = "-1";

            // Repeats the check call for as long as it returns "-1", which means the call failed
            // or threw. There is no pause between attempts.
            while (rwsvc == "-1")
            {
                rwsvc = Func_BackUping_Check(out f_wsvc_ret);//检查任务接受情况
            }
            //有错误，不继续
            if (rwsvc == "0")//错误
            {
                //禁止作了
                Func_Upd_FileStatus(f_listid, -1, 2);
                // The service's description of the refusal is written to the log for this file.
                Func_Upd_Log(f_name, "备份", f_wsvc_ret);
                Func_BackUpJob_End();
            }
            // "9" means the server already holds the whole file, so the record is marked as done
            // without sending any chunk.
            if (rwsvc == "9")//任务存在，且已备份成功，如无特殊情况，则不用再次上传的
            {
                //更新为已备份成功
                Func_Upd_FileStatus(f_listid, 9, 2);
                Func_Upd_Log(f_name, "备份", f_wsvc_ret);
                Func_BackUpJob_End();
            }

            // Polls every 100 ms. The loop ends once all chunks are 9; until then, each idle
            // worker slot is given the lowest free chunk.
            while (BackUping_OK == false)
            {
                System.Threading.Thread.Sleep(100);
                if (Func_BackUping_Finish() == true)//全部完成了
                {
                    Func_Upd_FileStatus(f_listid, 9, 2);
                    Func_Upd_Log(f_name, "备份", f_wsvc_ret);
                    BackUping_OK = true;
                    break;
                }
                else//开启线程
                {
                    //线程一
                    if (backuping1 == false)
                    {
                        // Func_BackUping_Part returns 0 when no chunk is free. No thread is
                        // started then, and the loop waits for running workers to finish.
                        f_c_part1 = Func_BackUping_Part();
                        if (f_c_part1 != 0)
                        {
                            backuping1 = true;
                            th_backup1 = new Thread(new ThreadStart(Func_BackUping_Th1));
                            th_backup1.IsBackground = true;
                            th_backup1.Start();
                        }
                    }
                    //多线程
                    if (Globalspace.Soft_Global.Auto_Bk_MThread == "1")
                    {
                        // In two-thread mode the second slot is filled after another 100 ms pause,
                        // and it receives a different chunk because the first one is already
                        // marked 1.
                        System.Threading.Thread.Sleep(100);
                        //第二线程
                        if (backuping2 == false)
                        {
                            f_c_part2 = Func_BackUping_Part();
                            if (f_c_part2 != 0)
                            {
                                backuping2 = true;
                                th_backup2 = new Thread(new ThreadStart(Func_BackUping_Th2));
                                th_backup2.IsBackground = true;
                                th_backup2.Start();
                            }
                        }
                    }
                }
            }
            // Reached after all chunks are stored. It tears down the proxies and threads for this
            // file.
            Func_BackUpJob_End();
        }
        /// <summary>
        /// 检查是否全部备份完成了
        /// </summary>
        /// <returns></returns>
        private bool Func_BackUping_Finish()
        {
            // Returns true only when every chunk 1..f_t_part is 9. If f_t_part is 0, the loop does
            // not run and the result is true.
            bool r = true;
            for (int i = 1; i <= f_t_part; i++)
            {
                if (arr_up_stat[i] != 9)
                {
                    r = false;
                    break;
                }
            }
            return r;
        }
        /// <summary>
        /// 获取一个要备份的数据序号
        /// </summary>
        /// <returns></returns>
        private int Func_BackUping_Part()
        {
            // Returns the lowest chunk number still at 0, or 0 when none is left.
            int r = 0;
            for (int i = 1; i <= f_t_part; i++)
            {
                if (arr_up_stat[i] == 0)
                {
                    // Marking the chunk 1 stops a later call from handing the same chunk to the
                    // other worker. Both calls run on the polling thread.
                    arr_up_stat[i] = 1;//标记为待检查
                    r = i;
                    break;
                }
            }
            return r;
        }
        /// <summary>
        /// 检查部分任务是否接收（成功）
        /// </summary>
        /// <param name="wsvc_ret"></param>
        /// <returns></returns>
        private string Func_BackUping_Check(out string wsvc_ret)
        {
            // Byte range of chunk f_c_part: chunk 1 covers bytes 0 up to 1048576.
            Int64 bpos = (f_c_part - 1) * 1024L * 1024L; ;
            Int64 epos = f_c_part * 1024L * 1024L;
            Int64 bsize;
            // A full chunk is 1 MiB unless it passes the end of the file. For a 2621440-byte file,
            // chunk 3 has bpos 2097152 and epos 3145728, which is past the end, so bsize is
            // 524288.
            if (epos <= f_t_size)
            {
                bsize = 1048576;
            }
            else
            {
                bsize = f_t_size - bpos;
            }

            string sec_str = "";
            bool r_bool = false;
            string r_str = "";
            //创建网络服务
            if (wsvc_backup != null)
            {
                // Any earlier check proxy is aborted and a fresh one is built for this call.
                wsvc_backup.Abort();
                wsvc_backup = null;
            }
            wsvc_backup = new miravelWebService.miravelService();
            // The upload URL setting is a format string, with User_BLSvr placed at {0}.
            wsvc_backup.Url = string.Format(Properties.Settings.Default.backup_upload_url, Globalspace.Soft_Global.User_BLSvr);

            miravelWebService.r_files_upload_check rs_json = new miravelWebService.r_files_upload_check();
            // sec_str is computed from the method name, the key string and the account, and is
            // sent along with the call.
            sec_str = Globalspace.Soft_Global.GetEncCode("WSVC_FILES_UPLOAD_CHECK", "YOUR_APP_KEY", Globalspace.Soft_Global.User_acc);
            try
            {
                // Any exception from the call is caught and ignored, which leaves r_bool false and
                // yields "-1" so the caller retries.
                r_bool = wsvc_backup.WSVC_FILES_UPLOAD_CHECK("WSVC_FILES_UPLOAD_CHECK",
                    "YOUR_APP_KEY",
                    Globalspace.Soft_Global.User_acc,
                    sec_str,
                    Globalspace.Soft_Global.User_pwd,
                    f_root,
                    f_sub,
                    f_name,
                    f_md5,
                    f_t_size,
                    f_t_part,
                    bsize,
                    f_c_part,
                    "",
                    f_updtime,
                    out rs_json);
            }
            catch (Exception e)
            {
            }
            if (r_bool == false)
            {
                r_str = "-1";//表示web服务错误，需要再次上传
                wsvc_ret = "";
            }
            else
            {
                wsvc_ret = rs_json.r_desc;
                // "999" means the server accepted the upload. Its list of stored parts, when
                // present, is applied to arr_up_stat.
                if (rs_json.r_code == "999")//任务接受的，可以传的
                {
                    r_str = "1";
                    //解析返回的已传成功的部分
                    if (rs_json.file_up_parts != null && rs_json.file_up_parts != "")
                    {
                        f_up_parts = rs_json.file_up_parts;
                        // The loop stops before the last split element. A list such as
                        // "00001|00003|" splits into "00001", "00003" and "", so chunks 1 and 3
                        // become 9.
                        string[] upparts = f_up_parts.Split('|');
                        for (int i = 0; i < upparts.Length - 1; i++)
                        {
                            arr_up_stat[Convert.ToInt32(upparts[i])] = 9;
                        }
                        // Progress starts from the byte count the server reports. This happens
                        // only when a parts list came back.
                        f_c_size = rs_json.file_up_size;
                    }
                   
                }
                else if (rs_json.r_code == "000")//任务中有此文件数据且已备份完成（自动完成）
                {
                    // "000" means the file is already complete on the server, which Func_BackUping
                    // treats as done.
                    r_str = "9";
                }
                else
                {
                    // Any other code is an error, which makes Func_BackUping mark the file failed
                    // and end the job.
                    r_str = "0";//表示错误
                }
            }
            return r_str;
        }


        //线程一:分批备份01
        private void Func_BackUping_Th1()
        {
        // Each retry jumps back here, so the byte range is computed again and the chunk is read
        // from disk again.
        retry:
            Int64 bpos = (f_c_part1 - 1) * 1024L * 1024L;
            Int64 epos = f_c_part1 * 1024L * 1024L;
            Int64 bsize;
            if (epos <= f_t_size)
            {
                bsize = 1048576;
            }
            else
            {
                bsize = f_t_size - bpos;
            }


            byte[] comp_data;
            int iscomp = 0;
            //读取文件内容
            FileStream fs;
            byte[] b_data = null;
            string sec_str = "";
            bool r_bool = false; ;
            //1202重新验证队列表中是否已经有文件数据了，验证文件是否已有的1
            string cki = string.Format("{0:D5}", f_c_part1);
            // Looks for the chunk's five-digit number, e.g. chunk 7 becomes "00007". If the server
            // already lists it, the chunk is marked done and the slot freed without sending.
            if (f_up_parts.IndexOf(cki) >= 0)
            {
                arr_up_stat[f_c_part1] = 9;//服务器已有此块,标记为已完成
                backuping1 = false;
                // Abort ends this worker with a ThreadAbortException, so none of the reading or
                // sending below runs for this chunk.
                Thread.CurrentThread.Abort();
                th_backup1 = null;
            }
            try
            {
                // Opens the file for reading, seeks to the chunk start and reads bsize bytes into
                // a buffer of that size.
                fs = new FileStream(f_fullname, FileMode.Open, FileAccess.Read);
                fs.Seek(bpos, SeekOrigin.Begin);
                b_data = new byte[bsize];
                fs.Read(b_data, 0, (int)bsize);
                fs.Flush();
                fs.Close();
            }
            catch (Exception err)
            {
                // When the file cannot be read, the record is marked -1 and the exception message
                // is logged before the whole job is ended.
                Func_Upd_FileStatus(f_listid, -1, 2);
                Func_Upd_Log(f_name, "备份", err.Message);
                b_data = null;
                Func_BackUpJob_End();
            }
            //压缩数据
            comp_data = Globalspace.Soft_Global.Compress(b_data);
            if (comp_data.Length < b_data.Length)
            {
                b_data = comp_data;
                iscomp = 1;//已压缩
            }
            else
            {
                iscomp = 0;
            }
            comp_data = null;

            //创建网络服务
            if (wsvc_backup1 != null)
            {
                wsvc_backup1.Abort();
                wsvc_backup1 = null;
            }
            // A fresh proxy is built for each upload attempt, after any earlier one has been
            // aborted.
            wsvc_backup1 = new miravelWebService.miravelService();
            wsvc_backup1.Url = string.Format(Properties.Settings.Default.backup_upload_url, Globalspace.Soft_Global.User_BLSvr);

            miravelWebService.r_files_upload rs_json = new miravelWebService.r_files_upload();
            sec_str = Globalspace.Soft_Global.GetEncCode("WSVC_FILES_UPLOAD_COMP", "YOUR_APP_KEY", Globalspace.Soft_Global.User_acc);
            try
            {
                // Sends the chunk's metadata, its number f_c_part1, the raw length bsize, the
                // payload and the compression flag. Exceptions are swallowed, which leaves r_bool
                // false.
                r_bool = wsvc_backup1.WSVC_FILES_UPLOAD_COMP("WSVC_FILES_UPLOAD_COMP",
                    "YOUR_APP_KEY", Globalspace.Soft_Global.User_acc, sec_str,
                    Globalspace.Soft_Global.User_pwd, f_root, f_sub,
                    f_name, f_md5, f_t_size,
                    f_t_part, bsize, f_c_part1,
                    "", f_updtime, b_data, iscomp, out rs_json);
            }
            catch (Exception e)
            {
            }
            b_data = null;
            // A failed or thrown request is retried from the top of this method after 100 ms,
            // with the chunk re-read from disk.
            if (r_bool == false)//服务请求失败
            {
                System.Threading.Thread.Sleep(100);
                goto retry;
            }
            else
            {
                // The latest description and parts list are stored, so the other worker's
                // duplicate check sees the chunks this upload reports.
                f_wsvc_ret = rs_json.r_desc;
                if (rs_json.file_up_parts != null)
                {
                    f_up_parts = rs_json.file_up_parts;
                }

                // "000" means the chunk was stored. bsize is the uncompressed length, so progress
                // counts file bytes rather than bytes sent, and Interlocked keeps two workers'
                // additions from clashing.
                if (rs_json.r_code == "000")
                {
                    //计算已传递的文件大小
                    Interlocked.Add(ref f_c_size, bsize);
                    arr_up_stat[f_c_part1] = 9;//标记为已完成
                    backuping1 = false;
                    Thread.CurrentThread.Abort();
                    th_backup1 = null;
                }
                else
                {
                    // Any other code marks the file as failed, logs the service description and
                    // ends the job for every thread.
                    Func_Upd_FileStatus(f_listid, -1, 2);
                    Func_Upd_Log(f_name, "备份", rs_json.r_desc);
                    Func_BackUpJob_End();
                }
            }
        }
        //线程二:分批备份02
        private void Func_BackUping_Th2()
        {
        // Same steps as Func_BackUping_Th1, but with chunk f_c_part2, proxy wsvc_backup2 and flag
        // backuping2, so two chunks can be in flight at once.
        retry:
            Int64 bpos = (f_c_part2 - 1) * 1024L * 1024L;
            Int64 epos = f_c_part2 * 1024L * 1024L;
            Int64 bsize;
            if (epos <= f_t_size)
            {
                bsize = 1048576;
            }
            else
            {
                bsize = f_t_size - bpos;
            }


            byte[] comp_data;
            int iscomp = 0;
            //读取文件内容
            FileStream fs;
            byte[] b_data = null;
            string sec_str = "";
            bool r_bool = false; ;
            //1202重新验证队列表中是否已经有文件数据了，验证文件是否已有的2
            string cki = string.Format("{0:D5}", f_c_part2);
            // The server-held check works on the shared f_up_parts, which either worker may have
            // just refreshed.
            if (f_up_parts.IndexOf(cki) >= 0)
            {
                arr_up_stat[f_c_part2] = 9;//服务器已有此块,标记为已完成
                backuping2 = false;
                Thread.CurrentThread.Abort();
                th_backup2 = null;
            }
            try
            {
                // Each worker opens its own read-only stream, so the two threads do not share a
                // file position.
                fs = new FileStream(f_fullname, FileMode.Open, FileAccess.Read);
                fs.Seek(bpos, SeekOrigin.Begin);
                b_data = new byte[bsize];
                fs.Read(b_data, 0, (int)bsize);
                fs.Flush();
                fs.Close();
            }
            catch (Exception err)
            {
                Func_Upd_FileStatus(f_listid, -1, 2);
                Func_Upd_Log(f_name, "备份", err.Message);
                b_data = null;
                Func_BackUpJob_End();
            }
            //压缩数据
            comp_data = Globalspace.Soft_Global.Compress(b_data);
            // The compression choice is made per chunk, so one file can mix compressed and raw
            // chunks.
            if (comp_data.Length < b_data.Length)
            {
                b_data = comp_data;
                iscomp = 1;//已压缩
            }
            else
            {
                iscomp = 0;
            }
            comp_data = null;


            //创建网络服务
            if (wsvc_backup2 != null)
            {
                wsvc_backup2.Abort();
                wsvc_backup2 = null;
            }
            wsvc_backup2 = new miravelWebService.miravelService();
            wsvc_backup2.Url = string.Format(Properties.Settings.Default.backup_upload_url, Globalspace.Soft_Global.User_BLSvr);

            miravelWebService.r_files_upload rs_json = new miravelWebService.r_files_upload();
            sec_str = Globalspace.Soft_Global.GetEncCode("WSVC_FILES_UPLOAD_COMP", "YOUR_APP_KEY", Globalspace.Soft_Global.User_acc);
            try
            {
                r_bool = wsvc_backup2.WSVC_FILES_UPLOAD_COMP("WSVC_FILES_UPLOAD_COMP",
                      "YOUR_APP_KEY", Globalspace.Soft_Global.User_acc, sec_str,
                      Globalspace.Soft_Global.User_pwd, f_root, f_sub,
                      f_name, f_md5, f_t_size,
                      f_t_part, bsize, f_c_part2,
                      "", f_updtime, b_data, iscomp, out rs_json);
            }
            catch (Exception e)
            {
            }
            b_data = null;
            // A failed or thrown request waits 100 ms and starts over from the label, re-reading
            // the chunk.
            if (r_bool == false)//服务请求失败
            {
                System.Threading.Thread.Sleep(100);
                goto retry;
            }
            else
            {
                f_wsvc_ret = rs_json.r_desc;
                if (rs_json.file_up_parts != null)
                {
                    f_up_parts = rs_json.file_up_parts;
                }
                // On "000" this worker adds its bytes, marks the chunk 9 and frees slot 2 for the
                // polling loop.
                if (rs_json.r_code == "000")
                {
                    //计算已传递的文件大小
                    Interlocked.Add(ref f_c_size, bsize);
                    arr_up_stat[f_c_part2] = 9;//标记为已完成
                    backuping2 = false;
                    Thread.CurrentThread.Abort();
                    th_backup2 = null;
                }
                else
                {
                    // A refused chunk fails the whole file, the same as in worker 1.
                    Func_Upd_FileStatus(f_listid, -1, 2);
                    Func_Upd_Log(f_name, "备份", rs_json.r_desc);
                    Func_BackUpJob_End();
                }
            }


        }
        #endregion/*-------开始备份-------*/
        /// <summary>
        /// 更新已经上传的数据量
        /// </summary>
        /// <param name="lid"></param>
        /// <param name="fsize"></param>
        private void Func_Upd_Fsize(int lid, long fsize)
        {
            //更新状态
            string sql_upd = "update tbl_upload_fileinfo set fld_up_fsize=? where fld_listid=?";
            // Opens its own connection on each call. The OLE DB parameters are positional '?'
            // markers, so they must be added in the order of the SQL: size first, then list id.
            OleDbConnection myConn_upd = new OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            myConn_upd.Open();
            OleDbCommand myCommand_upd = new OleDbCommand();
            myCommand_upd.Connection = myConn_upd;
            myCommand_upd.CommandType = CommandType.Text;
            myCommand_upd.CommandText = sql_upd;
            // The size is stored as text in a 255-character VarChar parameter.
            myCommand_upd.Parameters.Add("@up_fsize", OleDbType.VarChar, 255).Value = fsize.ToString();
            myCommand_upd.Parameters.Add("@listid", OleDbType.Integer).Value = lid;

            myCommand_upd.ExecuteNonQuery();
            myCommand_upd.Dispose();
            myConn_upd.Close();
            myConn_upd.Dispose();
        }
        #region/*-------文件备份列表状态管理-------*/
        #region/*-------文件备份操作--停止-------*/
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Acts only when a row is selected and its status column does not read 成功.
            if (Main_BackUp_LV.SelectedItems.Count > 0 && Main_BackUp_LV.SelectedItems[0].SubItems[6].Text != "成功")
            {
                Func_File_BackUp_Stop();
            }
        }
        private void Func_File_BackUp_Stop()
        {
            // Column 7 holds the list id. This local variable hides the field, which is why the
            // next check uses this.f_listid.
            int f_listid = Convert.ToInt32(Main_BackUp_LV.SelectedItems[0].SubItems[7].Text);
            Func_Upd_FileStatus(f_listid, -1, 2);
            //有线程
            if (th_backup != null && this.f_listid == f_listid)
            {
                Func_BackUpJob_End();
            }
            Func_UPDListView();
        }
        //全部停止
        private void TSITEM_BAK_CMS_PAUSE_ALL_Click(object sender, EventArgs e)
        {
            // Uses list id -1 and a last argument of -9, where the single-row stop uses (id, -1,
            // 2). Any running job is then ended, whatever file it holds.
            Func_Upd_FileStatus(-1, -1, -9);
            if (th_backup != null)
            {
                Func_BackUpJob_End();
            }
            Func_UPDListView();
        }
        #endregion/*-------文件备份操作--停止-------*/
        #region/*-------文件备份操作--继续上传-------*/
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Retry is offered only for rows whose status reads 失败.
            if (Main_BackUp_LV.SelectedItems.Count > 0 && Main_BackUp_LV.SelectedItems[0].SubItems[6].Text == "失败")
            {
                Func_File_BackUp_Restore();
            }
        }
        //文件备份(重试)
        private void Func_File_BackUp_Restore()
        {
            int f_listid = Convert.ToInt32(Main_BackUp_LV.SelectedItems[0].SubItems[7].Text);
            // Sets the row to status 0 with a last argument of 1. The list is then reloaded to
            // show the change.
            Func_Upd_FileStatus(f_listid, 0, 1);//允许继续上传
            Func_UPDListView();
        }
        //全部重试
        private void TSITEM_BAK_CMS_RESET_ALL_Click(object sender, EventArgs e)
        {
            // Same status change as the single-row retry, with list id -1 and -9 in place of an id
            // and 1.
            Func_Upd_FileStatus(-1, 0, -9);//允许继续上传
            Func_UPDListView();
        }
        #endregion/*-------文件备份操作--继续上传-------*/
        #region/*-------文件备份操作--删除-------*/
        //删除部分
        private void TSITEM_BAK_CMS_DELETE_Click(object sender, EventArgs e)
        {
            // Without a selected row there is no list id to delete, so nothing happens.
            if (Main_BackUp_LV.SelectedItems.Count == 0) return;
            int f_listid = Convert.ToInt32(Main_BackUp_LV.SelectedItems[0].SubItems[7].Text);
            Func_Upd_Del_Fail(f_listid);
            Func_UPDListView();
        }
        //全部
        private void TSITEM_BAK_CMS_DELETE_ALL_Click(object sender, EventArgs e)
        {
            // -9 is passed where the single-row delete passes a list id.
            Func_Upd_Del_Fail(-9);
            Func_UPDListView();
        }
        private void TSITEM_BAK_CMS_STOP_Click(object sender, EventArgs e)
        {
            // Func_BK_ED runs only while the start button is disabled.
            if (this.Main_BackUp_Btn_BG.Enabled == false)
            {
                Func_BK_ED();
            }
        }
        //列表双击的处理
        private void Main_BackUp_LV_MouseClick(object sender, MouseEventArgs e)
        {
            // Any left click on a selected row acts on it. Failed rows are retried; other rows go
            // through the stop handler, which skips rows marked 成功.
            if (Main_BackUp_LV.SelectedItems.Count > 0)
            {
                if (e.Button == MouseButtons.Left){
                    if (Main_BackUp_LV.SelectedItems[0].SubItems[6].Text != "失败")
                    {
                        toolStripMenuItem1_Click(sender, e);//同菜单的停止,已成功的不停止
                    }
                    else
                    {
                        Func_File_BackUp_Restore();
                    }
                }
            }
        }
        #endregion/*-------文件备份操作--删除-------*/
        #endregion/*-------文件备份列表状态管理-------*/
        #endregion/*-------计时器相关功能-------*/

        #region/*-------设置函数块-------*/
        #region/*-------设置窗体相关的操作-------*/
      
        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            Func_SetUp_File();
        }
        private void Func_SetUp_File()
        {
            //判断如果选择的记录数为1
            Globalspace.Soft_Global.Pro_Counts = Main_Restore_LV1.CheckedItems.Count;
            if (Globalspace.Soft_Global.Pro_Counts == 1)
            {
                // Reads the list id from column 11, id 7, name 1, full name 12, type 13 and flag
                // 14. The type and flag columns must parse as integers.
                Globalspace.Soft_Global.Pro_Flistid = Convert.ToInt32(Main_Restore_LV1.CheckedItems[0].SubItems[11].Text);
                Globalspace.Soft_Global.Pro_Fid = Main_Restore_LV1.CheckedItems[0].SubItems[7].Text;
                Globalspace.Soft_Global.Pro_Fname = Main_Restore_LV1.CheckedItems[0].SubItems[1].Text;
                Globalspace.Soft_Global.Pro_FFname = Main_Restore_LV1.CheckedItems[0].SubItems[12].Text;
                Globalspace.Soft_Global.Pro_Ftype = Convert.ToInt32(Main_Restore_LV1.CheckedItems[0].SubItems[13].Text);
                Globalspace.Soft_Global.Pro_Flag = Convert.ToInt32(Main_Restore_LV1.CheckedItems[0].SubItems[14].Text);
                Property_From frm = new Property_From();
                frm.ShowDialog();
                //重新获取列表
                Main_Restore_SVRFile_List(r_f_type);
                Main_Restore_TreeView_Init();
            }
            else if (Globalspace.Soft_Global.Pro_Counts > 1)//批量设置
            {
                // Over 100 checked rows asks the user first. Any answer but Yes aborts; Yes keeps
                // only the first 100 checked items.
                if (Globalspace.Soft_Global.Pro_Counts > 100)
                {
                    DialogResult drs = MessageBox.Show("选择的目标文件超过100个，建议一次不要超过100，是否继续？", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (drs.ToString() != "Yes")
                    {
                        return;
                    }
                    Globalspace.Soft_Global.Pro_Counts = 100;//只处理前100
                }
                //分配记录数大小的数组实例
                Globalspace.Soft_Global.Pro_Arr_Flistid = new int[Globalspace.Soft_Global.Pro_Counts];
                Globalspace.Soft_Global.Pro_Arr_Fid = new string[Globalspace.Soft_Global.Pro_Counts];
                Globalspace.Soft_Global.Pro_Arr_Fname = new string[Globalspace.Soft_Global.Pro_Counts];
                Globalspace.Soft_Global.Pro_Arr_FFname = new string[Globalspace.Soft_Global.Pro_Counts];
                Globalspace.Soft_Global.Pro_Arr_Ftype = new int[Globalspace.Soft_Global.Pro_Counts];
                Globalspace.Soft_Global.Pro_Arr_Flag = new int[Globalspace.Soft_Global.Pro_Counts];
                //赋值
                for (int i = 0; i < Globalspace.Soft_Global.Pro_Counts; i++)
                {
                    Globalspace.Soft_Global.Pro_Arr_Flistid[i] = Convert.ToInt32(Main_Restore_LV1.CheckedItems[i].SubItems[11].Text);
                    Globalspace.Soft_Global.Pro_Arr_Fid[i] = Main_Restore_LV1.CheckedItems[i].SubItems[7].Text;
                    Globalspace.Soft_Global.Pro_Arr_Fname[i] = Main_Restore_LV1.CheckedItems[i].SubItems[1].Text;
                    Globalspace.Soft_Global.Pro_Arr_FFname[i] = Main_Restore_LV1.CheckedItems[i].SubItems[12].Text;
                    Globalspace.Soft_Global.Pro_Arr_Ftype[i] = Convert.ToInt32(Main_Restore_LV1.CheckedItems[i].SubItems[13].Text);
                    Globalspace.Soft_Global.Pro_Arr_Flag[i] = Convert.ToInt32(Main_Restore_LV1.CheckedItems[i].SubItems[14].Text);
                }
                Property_From_Batch frm = new Property_From_Batch();
                frm.ShowDialog();
                //重新获取列表
                Main_Restore_SVRFile_List(r_f_type);
                Main_Restore_TreeView_Init();
            }
            else
            {
                // With nothing checked, only the first selected row is used, or a message is shown
                // when there is none.
                Globalspace.Soft_Global.Pro_Counts = Main_Restore_LV1.SelectedItems.Count;
                if (Globalspace.Soft_Global.Pro_Counts > 0)
                {
                    Globalspace.Soft_Global.Pro_Flistid = Convert.ToInt32(Main_Restore_LV1.SelectedItems[0].SubItems[11].Text);
                    Globalspace.Soft_Global.Pro_Fid = Main_Restore_LV1.SelectedItems[0].SubItems[7].Text;
                    Globalspace.Soft_Global.Pro_Fname = Main_Restore_LV1.SelectedItems[0].SubItems[1].Text;
                    Globalspace.Soft_Global.Pro_FFname = Main_Restore_LV1.SelectedItems[0].SubItems[12].Text;
                    Globalspace.Soft_Global.Pro_Ftype = Convert.ToInt32(Main_Restore_LV1.SelectedItems[0].SubItems[13].Text);
                    Globalspace.Soft_Global.Pro_Flag = Convert.ToInt32(Main_Restore_LV1.SelectedItems[0].SubItems[14].Text);
                    Property_From frm = new Property_From();
                    frm.ShowDialog();
                    //重新获取列表
                    Main_Restore_SVRFile_List(r_f_type);
                    Main_Restore_TreeView_Init();
                }
                else
                {
                    MessageBox.Show("请选择需要进行文件属性设置的文件。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            Main_Restore_SVRFile_List(r_f_type);
        }
        #endregion/*-------设置窗体相关的操作-------*/
        #region/*-------设置备份本地目录-------*/
        private void button5_Click(object sender, EventArgs e)
        {
            Func_SetBackUp_Folder();
        }
        //设置文件上传来源目录
        private void Func_SetBackUp_Folder()
        {
            // A cancelled folder dialog returns without changing anything.
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                return;
            string pstr = folderBrowserDialog1.SelectedPath.Trim();
            // A cancelled dialog or an empty path saves nothing. A chosen path is kept
            // in memory, shown on the form and written under the eBAK key.
            if (pstr != "")
            {
                // The chosen path is kept in memory, shown on the form and written under the eBAK
                // key.
                Globalspace.Soft_Global.Upload_Paths = pstr;
                Main_BackUp_BKDir.Text = pstr;
                Globalspace.Soft_Global.WTRegedit("eBAK", "Upload_Path", pstr);
            }
        }
        #endregion/*-------设置备份本地目录-------*/
        #region/*-------设置备份指定目录-------*/
        private void Backup_Btn_SelDirs_Click(object sender, EventArgs e)
        {
            // The selection form is modal; its choice is read from Upload_Paths_Temp once it
            // closes.
            Upload_Path_Select frm = new Upload_Path_Select();
            frm.ShowDialog();
            // Only a non-empty value replaces the current upload path and is stored under the same
            // eBAK key as the folder dialog uses.
            if (Globalspace.Soft_Global.Upload_Paths_Temp != "")
            {
                Globalspace.Soft_Global.Upload_Paths = Globalspace.Soft_Global.Upload_Paths_Temp;
                Main_BackUp_BKDir.Text = Globalspace.Soft_Global.Upload_Paths_Temp;
                Globalspace.Soft_Global.WTRegedit("eBAK", "Upload_Path", Globalspace.Soft_Global.Upload_Paths_Temp);
            }
        }
        #endregion/*-------设置备份指定目录-------*/
        #endregion/*-------设置函数块-------*/


        #region/*-------数据还原函数块-------*/
        #region/*-------在线还原按钮事件-------*/

        //数据还原初始化
        private void Func_Restore_Init()
        {
            // driver_info runs before the restore panel is drawn.
            driver_info();
            //设置导航区为还原式
            string f_path = Application.StartupPath + "/UI/bg_restore1";
            // The old background image is disposed before loading the new one, which releases the
            // bitmap that Image.FromFile keeps open.
            if (this.BackgroundImage != null) this.BackgroundImage.Dispose();
            this.BackgroundImage = Image.FromFile(f_path);

            //Main_Restore_Pan
            Main_Restore_Pan.Location = new Point(27, 222);
            // The file list tab is shown and the status tab hidden; the other main panels are
            // hidden below.
            Main_Restore_tab1.Visible = true;
            Main_Restore_tab2.Visible = false;

            Main_Restore_Pan.Visible = true;
            Main_Setup_Pan.Visible = false;
            Main_BackUp_Pan.Visible = false;
            Main_BackUp_Log_Pan.Visible = false;
            Pan_Upd_log.Visible = false;
            Main_Vip_Pan.Visible = false;

            // A new server fetch starts only when none is running and the restore button is
            // enabled, so repeated visits do not start parallel fetches.
            if (th_restore_svr_geting == false && Main_Restore_BG.Enabled == true)
            {
                Main_Restore_LV1.Items.Clear();
                Main_Restore_LV2.Items.Clear();
                Main_Restore_CB1.Checked = false;
                // The flag is set before the thread starts, so a second call cannot pass the check
                // above in the meantime.
                th_restore_svr_geting = true;
                Main_Restore_SS_Lab1.Text = "正在获取文件信息，请稍候...";
                Main_Restore_SS_Bar.Style = ProgressBarStyle.Marquee;
                // Func_Get_ServerFile runs on its own thread while the marquee bar and status text
                // show that work is pending.
                th_restore_svr = new Thread(new ThreadStart(Func_Get_ServerFile));
                th_restore_svr_end = false;
                th_restore_svr.Start();

                // The second restore timer is enabled only after the fetch thread has started.
                Main_Restore_TMR_SVRFILE2.Enabled = true;
            }

        }
        //数据还原文件项
        private void Main_Restore_TAB_BTN1_Click(object sender, EventArgs e)
        {
            //设置导航区为还原式
           string f_path = Application.StartupPath + "/UI/bg_restore1";
            // Same background and layout as the restore init, without starting a server fetch.
            if (this.BackgroundImage != null) this.BackgroundImage.Dispose();
            this.BackgroundImage = Image.FromFile(f_path);

            //Main_Restore_Pan
            Main_Restore_Pan.Location = new Point(27, 222);
            Main_Restore_tab1.Visible = true;
            Main_Restore_tab2.Visible = false;
        }
        //数据还原状态
        private void Main_Restore_TAB_BTN2_Click(object sender, EventArgs e)
        {
             //设置导航区为还原式
            string f_path = Application.StartupPath + "/UI/bg_restore2";
            // The second tab uses its own background image.
            if (this.BackgroundImage != null) this.BackgroundImage.Dispose();
            this.BackgroundImage = Image.FromFile(f_path);

            //Main_Restore_Pan
            Main_Restore_Pan.Location = new Point(27, 222);
            Main_Restore_tab1.Visible = false;
            Main_Restore_tab2.Visible = true;
            // The download tree is rebuilt before the status list is refreshed with an empty
            // argument.
            Main_Restore_Download_TreeView_Init();
            Func_Restore_UPDListView_Suc("");
 
        }
        #endregion/*-------在线还原按钮事件-------*/

        #endregion/*-------数据还原函数块-------*/
    }
}
