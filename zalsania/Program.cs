/*
 * Starts either the updater window or Main.exe, depending on the first command-line argument, and
 * provides two helpers that Upd_Form calls: one runs the downloaded file, the other relaunches
 * Main.exe. Only the form UPDATE|version|url|key, with exactly four pipe-separated fields, stores
 * those values in Soft_Global and shows Upd_Form. Any other input just starts Main.exe from the
 * startup folder.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;


namespace zalsania
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        /// 
        [STAThread]
        static void Main(string[] args)

        {
            string filename_exe = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Main.exe");
            if (args.Length > 0)
            {
                string para1 = args[0];

                // Split always yields at least one element, so index 0 is valid even with no '|'.
                // "UPDATE|1.0|url" has three fields and falls through to launching Main.exe.
                if (para1.Split('|')[0] == "UPDATE")
                {
                    //UPDATE|项目名|更新网址|KEY
                    if (para1.Split('|').Length == 4) 
                    {
                        Globalspace.Soft_Global.Soft_OrigVer = para1.Split('|')[1];
                        Globalspace.Soft_Global.Soft_Broad_Url = para1.Split('|')[2];
                        Globalspace.Soft_Global.Soft_EncKey = para1.Split('|')[3];

                        // Both calls must come before the first window is created, or
                        // SetCompatibleTextRenderingDefault throws.
                        System.Windows.Forms.Application.EnableVisualStyles();
                        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                        System.Windows.Forms.Application.Run(new Upd_Form());
                        return;
                    }
                }

                //打开exe
                Process ps_main = new Process();
                ps_main.StartInfo.FileName = filename_exe;
                ps_main.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                ps_main.Start();
                // No message loop runs on this path, so Main simply returns once Main.exe has been
                // started.
                System.Windows.Forms.Application.Exit();
            }
            else
            {
                //打开exe
                Process ps_main = new Process();
                ps_main.StartInfo.FileName = filename_exe;
                ps_main.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                ps_main.Start();
                System.Windows.Forms.Application.Exit();
            }
        }

        public static string Update_Ex_File(string zip_filename, string ex_path)
        {
            string rtnstr = "001";
            // With ex_path C:\App the arguments are -s -d"C:\App"; the quotes keep a path with
            // spaces as one argument.
            string arg1 = "-s -d\"" + ex_path + "\"";

            Process ps1 = new Process();
            ps1.StartInfo.FileName = zip_filename;
            ps1.StartInfo.CreateNoWindow = true;
            ps1.StartInfo.Arguments = arg1;
            ps1.Start();
            try
            {
                // Polls every 500 ms. This runs on the worker thread started by Upd_Form, so the
                // window keeps repainting meanwhile.
                while (!ps1.HasExited)
                {
                    Thread.Sleep(500);
                }
                if (ps1.HasExited)
                {
                    // Returns "000" on exit code 0 and "001:" plus the code otherwise. An
                    // exception while waiting gives "002:" plus its message, but one thrown by
                    // Start is not caught here.
                    int ex1 = ps1.ExitCode;
                    if (ex1 == 0)
                    {
                        rtnstr = "000";
                    }
                    else
                    {
                        rtnstr = "001:" + ex1.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                rtnstr = "002:" + ex.Message;
            }

            ps1.Close();
            
            return rtnstr;
        }

        public static void Update_Close()
        {
            string filename_exe = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Main.exe");
            try
            {
                // For example, the new version 2.1 gives the argument UPDATED|2.1.
                string pm = "UPDATED|" + Globalspace.Soft_Global.Soft_Now_Ver;
                Process ps_main = new Process();
                ps_main.StartInfo.FileName = filename_exe;
                ps_main.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                ps_main.StartInfo.Arguments = pm;
                ps_main.Start();
            }
            catch (Exception ex)
            { 
                // A failed launch is reported in a message box and not rethrown, so callers go on
                // to exit the application.
                MessageBox.Show("主程序启动失败:" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
    }
}
