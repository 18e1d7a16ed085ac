// 测试助手: 启动服务替身, 准备程序目录副本, 查找与结束进程; 以及测试入口 (NUnit 控制台, 同一进程)。
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;

namespace tests
{
    public static class Stand
    {
        /// <summary>
        /// Two folders above the test binaries, the base for bin and stubs.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../.."));
        public static int Port;
        public static string Data;
        static Process server;

        /// <summary>
        /// Runs NUnit in this same process ("-domain:None") and turns TestResult.xml into a
        /// pass/fail summary and an exit code.
        /// </summary>
        static int Main(string[] args)
        {
            string result = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestResult.xml");
            string[] run = { typeof(Stand).Assembly.Location, "-domain:None", "-nologo", "-noshadow", "-result=" + result };
            NUnit.ConsoleRunner.Runner.Main(run.Concat(args).ToArray());
            XmlElement r = null;
            // A missing or unreadable result file leaves r null, which then counts as 1 failure
            // and 0 passes.
            try { XmlDocument d = new XmlDocument(); d.Load(result); r = d.DocumentElement; } catch (Exception) { }
            // Errors count as failures; passed is total minus those minus not-run, e.g. 10 total,
            // 1 failure, 0 errors, 2 not run gives 7 passed.
            int failed = r == null ? 1 : int.Parse(r.GetAttribute("failures")) + int.Parse(r.GetAttribute("errors"));
            int passed = r == null ? 0 : int.Parse(r.GetAttribute("total")) - failed - int.Parse(r.GetAttribute("not-run"));
            Console.WriteLine(passed + " passed, " + failed + " failed");
            Console.Out.Flush();
            // 立即退出: 不再运行窗体的终结器 (X 连接此时已不可用)
            _exit(failed == 0 && passed > 0 ? 0 : 1);
            return 1;
        }

        [System.Runtime.InteropServices.DllImport("libc")]
        static extern void _exit(int code);

        public static string Temp(string name)
        {
            // Eight hex characters of a new GUID make each folder unique, so parallel or repeated
            // runs don't share files.
            string d = Path.Combine(Path.GetTempPath(), "bk-" + name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(d);
            return d;
        }

        public static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            // Copies recursively, overwriting any existing files in the target.
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
            foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }

        // 服务替身: 空闲端口, 新数据目录 (stubs/miravelService/data 的副本)
        public static void StartServer()
        {
            StopServer();
            // Binding to port 0 lets the OS pick a free port; the listener is stopped at once so
            // the stub server can take that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start(); Port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            Data = Temp("data");
            Copy(Path.Combine(Root, "stubs/miravelService/data"), Data);
            // Port must be set before CopyBin is called, because CopyBin writes it into the
            // configs.
            server = Start(Path.Combine(Root, "stubs/bin/miravelServer.exe"), Port + " " + Data, true);
            string line = server.StandardOutput.ReadLine();
            // The server's first stdout line must start with "listening"; anything else, or EOF,
            // aborts setup.
            if (line == null || !line.StartsWith("listening")) throw new Exception("server: " + line);
        }

        public static void StopServer()
        {
            // Safe to call when nothing is running; kills and waits, so the port and data folder
            // are free afterwards.
            if (server != null && !server.HasExited) { server.Kill(); server.WaitForExit(); }
            server = null;
        }

        // 程序目录副本, 配置指向替身端口
        public static string CopyBin()
        {
            string bin = Temp("bin");
            Copy(Path.Combine(Root, "bin"), bin);
            foreach (string cfg in Directory.GetFiles(bin, "*.config"))
                File.WriteAllText(cfg, File.ReadAllText(cfg).Replace("localhost:8731", "localhost:" + Port));
            return bin;
        }

        public static Process Start(string exe, string args, bool redirect = false)
        {
            // Runs the .exe under mono, with its own folder as the working directory.
            ProcessStartInfo si = new ProcessStartInfo("mono", "\"" + exe + "\" " + args);
            si.UseShellExecute = false;
            si.RedirectStandardOutput = redirect;
            si.WorkingDirectory = Path.GetDirectoryName(exe);
            return Process.Start(si);
        }

        // 命令行含 text 的进程号, 等待至多 ms 毫秒
        public static int FindProc(string text, int ms)
        {
            // Polls /proc every 200 ms; with ms 0 it scans once, sleeps once and returns 0.
            for (int t = 0; t <= ms; t += 200)
            {
                foreach (string p in Directory.GetDirectories("/proc"))
                {
                    int pid;
                    if (!int.TryParse(Path.GetFileName(p), out pid)) continue;
                    // cmdline separates arguments with NUL, replaced by spaces so that multi-word
                    // text can match; processes that exit mid-scan throw and are skipped.
                    try { if (File.ReadAllText(p + "/cmdline").Replace('\0', ' ').Contains(text)) return pid; } catch (Exception) { }
                }
                Thread.Sleep(200);
            }
            // 0 means that no matching process was found in time.
            return 0;
        }

        public static void KillAll(string text)
        {
            int pid;
            // Repeats until no command line contains text, since each FindProc call returns only
            // the first match.
            while ((pid = FindProc(text, 0)) != 0) { try { Process.GetProcessById(pid).Kill(); } catch (Exception) { } Thread.Sleep(100); }
        }

        // X 窗口 (xdotool): 等待标题为 name 的窗口, 返回其编号
        public static string FindWindow(string name, int ms)
        {
            for (int t = 0; t <= ms; t += 500)
            {
                // Prints "id name" for every named window; a match is a line ending in a space
                // plus name, and the id is the first field.
                foreach (string line in Sh("for w in $(xdotool search --name .); do echo $w $(xdotool getwindowname $w); done").Split('\n'))
                    if (line.EndsWith(" " + name)) return line.Split(' ')[0];
                Thread.Sleep(500);
            }
            return null;
        }

        public static bool WindowKey(string name, string key, int ms)
        {
            string id = FindWindow(name, ms);
            // Focuses the window first, then sends the key to it.
            if (id != null) Sh("xdotool windowfocus " + id + "; xdotool key --window " + id + " " + key);
            return id != null;
        }

        // 进程内: 处理窗口消息, 直到 cond 成立 (至多 ms 毫秒)
        public static bool Pump(Func<bool> cond, int ms)
        {
            for (int t = 0; t <= ms; t += 20)
            {
                // DoEvents runs before each check, so cond always sees the results of at least one
                // message pass.
                System.Windows.Forms.Application.DoEvents();
                if (cond()) return true;
                Thread.Sleep(20);
            }
            return false;
        }

        // 进程内: 私有成员
        public static object Get(object o, string name)
        {
            // Looks up instance or static fields of any visibility; an unknown name makes GetField
            // return null, so GetValue then throws NullReferenceException.
            return o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // Only instance methods are found, and args must match the method's parameters in
            // count and type for Invoke to succeed.
            return o.GetType().GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Invoke(o, args);
        }

        public static string Sh(string cmd)
        {
            // Only double quotes are escaped before the command is wrapped in sh -c "...".
            ProcessStartInfo si = new ProcessStartInfo("sh", "-c \"" + cmd.Replace("\"", "\\\"") + "\"");
            si.UseShellExecute = false; si.RedirectStandardOutput = true;
            Process p = Process.Start(si);
            // Reads all of stdout before waiting, so a full pipe can't block the child.
            string o = p.StandardOutput.ReadToEnd(); p.WaitForExit();
            return o;
        }
    }
}
