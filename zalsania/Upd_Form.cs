/*
 * Runs the update as steps chained by timers, with one worker thread at a time in th1. When the
 * embedded page loads, Upd_tmr1 starts the version check; timer1 waits for it, and timer2 compares
 * versions and starts the part download watched by timer3. Timer3 then starts the merge-and-run
 * step watched by timer4, after which Main.exe is relaunched. Workers only set fields such as
 * status_ret, f_size and the Soft_Global values, raising thread0_end last; each timer polls that
 * flag every 500 ms and updates the controls itself. After a failed step, OK restarts from
 * Upd_tmr1 and Cancel exits.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace zalsania
{
    public partial class Upd_Form : Form
    {
        public Upd_Form()
        {
            InitializeComponent();
        }

        //Global var
        public bool thread0_end = false;
        public bool thread1_end = false;
        public bool thread2_end = false;
        public bool thread3_end = false;
        public bool thread4_end = false;
        public bool thread5_end = false;
        /// <summary>
        /// Result of the step the current worker ran; it is only meaningful after thread0_end turns
        /// true.
        /// </summary>
        public bool status_ret = false;
        public string status_txt = "";

        public Thread th1;
        /// <summary>
        /// Number of parts the new build is split into. The download step sets it and the merge
        /// step reuses it, so the merge must follow a download in the same session.
        /// </summary>
        public int f_parts = 0;
        public string f_filepath = "";
        public string f_realname = "";
        public string f_partname = "";
        /// <summary>
        /// Bytes obtained so far, counting parts already on disk. It is reset when a check starts,
        /// and timer3 turns it into the progress percentage.
        /// </summary>
        public long f_size = 0;
        /// <summary>
        /// Part size in KiB: 1024 gives parts of 1,048,576 bytes.
        /// </summary>
        public int f_buffer = 1024;
        public FileStream fs;
        public FileStream fs1;
        public byte[] filebuffer;

        private void Upd_Form_Load(object sender, EventArgs e)
        {
            Upd_Ver.Text = Globalspace.Soft_Global.Soft_OrigVer;
            Upd_NowVer.Text = "";
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void upd_ver_Click(object sender, EventArgs e)
        {

        }

        private void Upd_Bro_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Loading the page set as the browser's Url is what starts the whole update sequence.
            Upd_tmr1.Enabled = true;
        }

        private void Upd_tmr1_Tick(object sender, EventArgs e)
        {
            // Disabled at once so it fires a single time per enable; the failure dialogs re-enable
            // it to restart from the version check.
            Upd_tmr1.Enabled = false;
            Upd_Bar.Style = ProgressBarStyle.Blocks;
            Upd_Bar.Value = 0;

            f_size = 0;
            Upd_StatusBox.Text = "正在获取示例网软件最新版本信息...";
            th1 = new Thread(new ThreadStart(Func_Upd_CheckVer));
            // Cleared before the thread starts so timer1 cannot see the true value left by an
            // earlier step.
            thread0_end = false;
            th1.Start();
            timer1.Enabled = true;
        }

        private void Func_Upd_CheckVer()
        {
            status_ret = false;
            bool result = false;
            string enccode;
            zalsania.miravelWebService.miravelService ibaksvc = new zalsania.miravelWebService.miravelService();
            zalsania.miravelWebService.r_software_version rsoft = new zalsania.miravelWebService.r_software_version();

            try
            {
                // The service receives the same three strings plus the code GetEncCode derives
                // from them. A reply counts as success only if the call returns true and r_code is
                // "000".
                enccode = Globalspace.Soft_Global.GetEncCode
                    ("WSVC_SOFTWARE_VERSION", Globalspace.Soft_Global.Soft_EncKey, "SOFTWAREUPDTE");
                result = ibaksvc.WSVC_SOFTWARE_VERSION
                    ("WSVC_SOFTWARE_VERSION", Globalspace.Soft_Global.Soft_EncKey, "SOFTWAREUPDTE", enccode, out rsoft);
                if ((result) && (rsoft.r_code == "000"))
                {
                    status_ret = true;
                    Globalspace.Soft_Global.Soft_Now_Ver = rsoft.s_version;
                    Globalspace.Soft_Global.Soft_Now_Size = rsoft.s_filesize;
                    Globalspace.Soft_Global.Soft_Now_Path = rsoft.s_filepath;
                }
            }
            catch (Exception)
            {
            }

            // Set after the Soft_Global fields are written, so timer1 reads complete values once
            // it sees the flag.
            thread0_end = true;
            th1.Abort();
        }

        
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Does nothing until the worker ends, then stops itself so the result is handled only
            // once.
            if (thread0_end)
            {
                timer1.Enabled = false;
                if (status_ret)
                {
                    Upd_Bar.Value = 100;
                    Upd_StatusBox.Text = "最新版本:" + Globalspace.Soft_Global.Soft_Now_Ver;
                    Upd_NowVer.Text = Globalspace.Soft_Global.Soft_Now_Ver;
                    timer2.Enabled = true;
                }
                else
                {
                    DialogResult dr1 = MessageBox.Show("软件升级失败，请按确认键重新进行升级",
                                "错误提示",MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1);

                    if (dr1 == DialogResult.OK)
                    {
                        Upd_tmr1.Enabled = true;
                    }
                    else
                    {
                        System.Windows.Forms.Application.Exit();
                    }
                }
                
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            // This is a plain string comparison: any difference, such as "1.2" against "1.2.0",
            // starts a download, while equal strings relaunch Main.exe straight away.
            if (Globalspace.Soft_Global.Soft_Now_Ver != Globalspace.Soft_Global.Soft_OrigVer)
            {
                Upd_Bar.Value = 0;
                Upd_StatusBox.Text = "正在下载最新版本软件请稍后...";
                th1 = new Thread(new ThreadStart(Func_Upd_Download));
                thread0_end = false;
                th1.Start();
                timer3.Enabled = true;
            }
            else
            {
                Program.Update_Close();
                System.Windows.Forms.Application.Exit();
            }

        }


         private void Func_Upd_Download()
        {
            status_ret = false;
            bool result = false;
            string enccode;
            zalsania.miravelWebService.miravelService ibaksvc = new zalsania.miravelWebService.miravelService();
            zalsania.miravelWebService.r_download_file_comp downfile = new zalsania.miravelWebService.r_download_file_comp();

            try
            {
                
                // Starts as success; a failed part only clears it, and the loop goes on with the
                // remaining parts.
                status_ret = true;
                enccode = Globalspace.Soft_Global.GetEncCode
                        ("WSVC_SOFTWARE_DOWNLOAD_COMP", Globalspace.Soft_Global.Soft_EncKey, "SOFTWAREUPDTE");

                // For example, 2,500,000 bytes over 1,048,576-byte parts is 2.38, rounded up to 3
                // parts.
                f_parts = (int)Math.Ceiling
                    (Convert.ToDouble(Globalspace.Soft_Global.Soft_Now_Size) / 
                    Convert.ToDouble(f_buffer * 1024));

                f_realname = Globalspace.Soft_Global.Soft_Now_Ver + ".EXE";
                // Written with '/' here and '\\' in the merge step; Windows accepts both, so they
                // name the same UPDATE folder.
                f_filepath = System.Windows.Forms.Application.StartupPath + "/UPDATE";

                if (!Directory.Exists(f_filepath))
                {
                    Directory.CreateDirectory(f_filepath);
                }

                for (int i = 1; i <= f_parts; i++)
                {
                    // Parts are named after the version, e.g. 2.1.EXE_3. With 3 parts of a
                    // 2,500,000-byte build, that last part must hold 2,500,000 - 2 x 1,048,576 =
                    // 402,848 bytes to count as complete.
                    f_partname = f_realname + "_" + i.ToString();
                    f_partname = f_filepath + "/" + f_partname;

                    //只有长度完整的分段才算已下载,中断时写了一半的分段重新下载
                    if (!File.Exists(f_partname) || new FileInfo(f_partname).Length != Math.Min(f_buffer * 1024L, Globalspace.Soft_Global.Soft_Now_Size - (i - 1) * f_buffer * 1024L))
                    {
                        result = ibaksvc.WSVC_SOFTWARE_DOWNLOAD_COMP
                            ("WSVC_SOFTWARE_DOWNLOAD_COMP", Globalspace.Soft_Global.Soft_EncKey, "SOFTWAREUPDTE", enccode,
                            Globalspace.Soft_Global.Soft_Now_Path, i, out downfile);
                        if ((result) && (downfile.r_code == "000"))
                        {
                            // The count is added before any decompression, and it is also the byte
                            // count written below.
                            f_size += downfile.file_c_size;
                            if (downfile.file_comp == 1)
                            {
                                downfile.file_stream = Globalspace.Soft_Global.Decompress(downfile.file_stream);
                            }

                            // FileMode.Create replaces a partly written part from an earlier
                            // attempt.
                            fs1 = new FileStream(f_partname, FileMode.Create, FileAccess.Write);
                            fs1.Write(downfile.file_stream, 0, (int)downfile.file_c_size);
                            fs1.Close();
                        }
                        else
                        {
                            status_ret = false;
                        }
                    }
                    else
                    {
                        // A complete part left from an earlier attempt is not fetched again, but
                        // its length still counts toward progress.
                        f_size += new FileInfo(f_partname).Length;
                    }
                }

            }
            catch (Exception)
            {
                status_ret = false;
            }

            thread0_end = true;
            th1.Abort();
        }

        
        private void timer3_Tick(object sender, EventArgs e)
        {
            if (thread0_end)
            {
                timer3.Enabled = false;
                if (status_ret)
                {
                    Upd_Bar.Value = 100;
                    Upd_StatusBox.Text = "软件下载完毕，正在更新本地程序请稍后...";
                    th1 = new Thread(new ThreadStart(Func_Upd_Fin));
                    thread0_end = false;
                    th1.Start();
                    timer4.Enabled = true;
                }
                else
                {
                    DialogResult dr1 = MessageBox.Show("软件升级失败，请按确认键重新进行升级",
                                "错误提示", MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1);

                    if (dr1 == DialogResult.OK)
                    {
                        Upd_tmr1.Enabled = true;
                    }
                    else
                    {
                        System.Windows.Forms.Application.Exit();
                    }
                }
            }
            else
            {
                // Multiplying before dividing keeps integer division from truncating to 0:
                // 1,048,576 of 2,500,000 bytes gives 104,857,600 / 2,500,000 = 41.
                int pct1 = (int)((f_size * 100) / Globalspace.Soft_Global.Soft_Now_Size);
                Upd_Bar.Value = pct1;
            }
        }

        private void Func_Upd_Fin()
        {
            string ex_file = "";
            
            status_ret = true;
            try
            {
                ex_file = System.Windows.Forms.Application.StartupPath +
                    "\\UPDATE\\" + f_realname;

                if (File.Exists(ex_file))
                {
                    // Parts are appended with FileMode.Append, so any leftover merged file is
                    // removed first; otherwise it would be prefixed to the new one.
                    File.Delete(ex_file);
                }

                // Parts are joined in numeric order from 1 to f_parts, and each is deleted once
                // appended.
                for (int i = 1; i <= f_parts; i++)
                {
                    f_partname = f_realname + "_" + i.ToString();
                    f_partname = System.Windows.Forms.Application.StartupPath + 
                        "\\UPDATE\\" + f_partname;
                    
                    if (File.Exists(f_partname))
                    {
                        fs = new FileStream(f_partname, FileMode.Open, FileAccess.Read);
                        int fs_size = (int)fs.Length;
                        fs1 = new FileStream(ex_file, FileMode.Append, FileAccess.Write);
                        filebuffer = new byte[fs_size];
                        fs.Read(filebuffer, 0, fs_size);
                        fs1.Write(filebuffer, 0, fs_size);
                        fs.Flush();
                        fs1.Flush();
                        fs.Close();
                        fs1.Close();
                        File.Delete(f_partname);
                    }
                    else
                    {
                        // A missing part marks the step as failed, but the remaining parts are
                        // still appended.
                        status_ret = false;
                    }
                }
            }
            catch (Exception)
            {
                status_ret = false;
            }

            if (status_ret)
            {
                string ex_path = System.Windows.Forms.Application.StartupPath;
                // The merged file is run with the startup folder as its target while this worker
                // waits for it to exit.
                Program.Update_Ex_File(ex_file, ex_path);
            }
            
            thread0_end = true;
            th1.Abort();
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            if (thread0_end)
            {
                timer4.Enabled = false;
                if (status_ret)
                {
                    Upd_StatusBox.Text = "软件升级完毕.";
                    // This is the same exit path as when no update is needed: relaunch Main.exe
                    // with the new version, then exit.
                    Program.Update_Close();
                    System.Windows.Forms.Application.Exit();
                }
                else
                {
                    DialogResult dr1 = MessageBox.Show("软件升级失败，请按确认键重新进行升级",
                                "错误提示", MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1);

                    if (dr1 == DialogResult.OK)
                    {
                        Upd_tmr1.Enabled = true;
                    }
                    else
                    {
                        System.Windows.Forms.Application.Exit();
                    }
                }
            }
            else
            {
                // This step has no byte count, so the bar only shows activity.
                Upd_Bar.Style = ProgressBarStyle.Marquee;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The form is borderless with no control box, so this button and button1 take the
            // place of the caption buttons.
            this.Close();
            System.Windows.Forms.Application.Exit();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
    }
}
