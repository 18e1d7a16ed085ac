/*
 * Starts the application after a single-instance check, opening the database connection through
 * Soft_Global before deciding what to run. The login form is shown only when the first argument is
 * "UPDATED" followed by exactly one '|' and a version, which is stored in
 * Soft_Global.Soft_Now_Ver. Any other argument, or none, starts update.exe from the startup folder
 * with a fixed pipe-delimited argument and exits.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Globalspace;
namespace jallevia
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // AppInstance also counts this process, so true means another process with the same
            // name is already running.
            if (AppInstance()) //exit process if the process has opened
            {
                Application.Exit();
            }
            else
            {
                // The connection is opened on every non-duplicate launch, including ones that only
                // start the updater.
                Soft_Global.GetDBConn(Application.StartupPath);
                string updateapps = System.IO.Path.Combine(Application.StartupPath, "update.exe");
                string updateargs;
                if (args.Length > 0)
                {
                    updateargs = args[0];
                    // Example: "UPDATED|V1.11.00" splits into ["UPDATED", "V1.11.00"]; a bare
                    // "UPDATED" gives one part and falls to the else branch below.
                    if (args[0].Split('|')[0] == "UPDATED")
                    {
                        if (args[0].Split('|').Length == 2)
                        {
                            // The version must be stored before Login_Form is created, because the
                            // form runs on the global state.
                            Soft_Global.Soft_Now_Ver = args[0].Split('|')[1];
                            Application.EnableVisualStyles();
                            Application.SetCompatibleTextRenderingDefault(false);
                            Application.Run(new Login_Form());
                        }
                        else
                        {
                            // "UPDATED" with too few or too many parts is handled like a normal
                            // launch.
                            updateargs = "UPDATE|V1.11.00|http://updates.example/update.html|E40E310AC86B7185AC70D69E3ADCB709";
                            Process update = new Process();
                            update.StartInfo.FileName = updateapps;
                            update.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                            update.StartInfo.Arguments = updateargs;
                            update.Start();
                            Application.Exit();
                        }
                    }
                    else
                    {
                        updateargs = "UPDATE|V1.11.00|http://updates.example/update.html|E40E310AC86B7185AC70D69E3ADCB709";
                        Process update = new Process();
                        update.StartInfo.FileName = updateapps;
                        update.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                        update.StartInfo.Arguments = updateargs;
                        update.Start();
                        Application.Exit();
                    }
                }
                else
                {
                    // With no arguments, the updater is always launched instead of the login form.
                    updateargs = "UPDATE|V1.11.00|http://updates.example/update.html|E40E310AC86B7185AC70D69E3ADCB709";
                    Process update = new Process();
                    update.StartInfo.FileName = updateapps;
                    update.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    update.StartInfo.Arguments = updateargs;
                    update.Start();
                    Application.Exit();
                }
            }
        }

        public static Boolean AppInstance()//防止程序多次启动
        {
            int count = 0;//记录进程数
            Process[] MyProcesses = Process.GetProcesses();
            foreach (Process MyProcess in MyProcesses)
            {
                try
                {
                    // Reading ProcessName of a process that has already exited throws, and the
                    // catch leaves it uncounted.
                    if (MyProcess.ProcessName.Equals(Process.GetCurrentProcess().ProcessName))
                        count++;
                }
                catch (InvalidOperationException)
                {
                    //进程已退出,不计数
                }
            }
            // Example: only this instance running gives count 1, so the method returns false.
            if (count <= 1)
                return false;
            else
                return true;

        }
    }
}
