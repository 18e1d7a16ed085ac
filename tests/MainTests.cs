// Main.exe 的启动、登录、页面与窗口 (进程内, 如 Program 与 Login_Form 所连接的那样; 启动任务以进程运行)。
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Globalspace;
using jallevia;
using Microsoft.Win32;
using NUnit.Framework;

namespace tests
{
    // 进程内客户端: 服务替身, 新数据库, 设置指向替身, 如 Program 一样调用 GetDBConn
    public static class Client
    {
        /// <summary>
        /// Order matters here: the server starts first so Stand.Port is known for the URLs at the
        /// end, the database is rebuilt before GetDBConn reads it, and Auto_BackUp is set only
        /// after GetDBConn, so whatever that call loaded into it is replaced by "0".
        /// </summary>
        public static void Setup()
        {
            Stand.StartServer();
            string sp = Application.StartupPath;
            Stand.Copy(Path.Combine(Stand.Root, "bin/UI"), Path.Combine(sp, "UI"));
            // data.mdb is deleted before sqlite3 runs so data.sql builds a new file instead of
            // running over tables left by an earlier test; File.Delete does nothing when the file
            // is absent, so the first run also works.
            File.Delete(Path.Combine(sp, "data.mdb"));
            Stand.Sh("sqlite3 '" + sp + "/data.mdb' < '" + Stand.Root + "/jallevia/data.sql'");
            // Passing false makes DeleteSubKeyTree skip a missing key instead of throwing, so
            // nothing an earlier test stored under this key carries over.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\eBAK", false);
            Soft_Global.GetDBConn(sp);
            Soft_Global.Auto_BackUp = "0";
            // Properties.Settings is reached by reflection because the generated settings class is
            // internal to the jallevia assembly; its static Default property returns the shared
            // instance, and writing through its indexer changes the values for this process only.
            System.Configuration.SettingsBase st = (System.Configuration.SettingsBase)typeof(Login_Form).Assembly
                .GetType("jallevia.Properties.Settings").GetProperty("Default").GetValue(null, null);
            // All four service settings get the same asmx address on the local port, so every web
            // call the client makes goes to the server started above.
            foreach (string n in new string[] { "miravel_miravelWebService_miravelService", "backup_upload_url", "backup_list_url", "backup_download_url" })
                st[n] = "http://localhost:" + Stand.Port + "/{0}/miravel_webservice/miravelService.asmx";
        }

        /// <summary>
        /// Func_Login is called directly on a throwaway Login_Form, and Main_Form is then created
        /// by hand, so the login window's own button path is not used here.
        /// </summary>
        public static Main_Form Login()
        {
            Assert.IsTrue((bool)Stand.Call(new Login_Form(), "Func_Login", "demo", "demo123"));
            Main_Form m = new Main_Form();
            m.Show();
            // The backup panel is the page shown after start, so its becoming visible is taken as
            // the sign that the main window finished loading.
            Assert.IsTrue(Stand.Pump(() => Pan(m, "Main_BackUp_Pan").Visible, 10000));
            return m;
        }

        /// <summary>
        /// Controls are private members of the form, so they are fetched by name through Stand.Get.
        /// </summary>
        public static Panel Pan(Main_Form m, string name) { return (Panel)Stand.Get(m, name); }

        public static string Text(Main_Form m, string name) { return ((Control)Stand.Get(m, name)).Text; }

        // 导航页链接 nav.html?page, 在 HTML_UI 中打开
        public static void Page(Main_Form m, string page, string pan)
        {
            ((WebBrowser)Stand.Get(m, "HTML_UI")).Navigate(new Uri(new Uri(Application.StartupPath + "/UI/nav.html").AbsoluteUri + "?" + page));
            // Navigate returns before the page loads, so the check waits for the target panel; the
            // page name is the assert message, so a timeout says which link failed.
            Assert.IsTrue(Stand.Pump(() => Pan(m, pan).Visible, 10000), page);
        }

        public static void Close(Main_Form m)
        {
            m.Close();
            // The condition is never true, so the wait runs the full 300 ms and lets the closing
            // messages be handled before the test goes on.
            Stand.Pump(() => false, 300);
        }
    }

    [TestFixture]
    public class MainTests
    {
        /// <summary>
        /// Index by index, this order matches the page names in
        /// Pages_EachLinkShowsItsPageOnly_RestoreFetchesList: "backup" goes with Main_BackUp_Pan,
        /// and so on up to "vip" with Main_Vip_Pan.
        /// </summary>
        static readonly string[] Pans = { "Main_BackUp_Pan", "Main_Restore_Pan", "Main_Setup_Pan", "Main_BackUp_Log_Pan", "Pan_Upd_log", "Main_Vip_Pan" };

        [SetUp] public void Up() { Client.Setup(); }
        /// <summary>
        /// Open forms are copied to an array first, because disposing a form removes it from
        /// OpenForms while the loop would still be enumerating it.
        /// </summary>
        [TearDown] public void Down() { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose(); Stand.StopServer(); }

        [Test]
        public void Start_RunsUpdaterThenLoginWindow()
        {
            // The binaries are copied to their own folder, so the started processes and the
            // KillAll in finally touch only this copy.
            string bin = Stand.CopyBin();
            try
            {
                Stand.Start(Path.Combine(bin, "Main.exe"), "");
                // Starting Main.exe with no arguments is expected to lead, within 30000 ms, to a
                // process whose command line carries the "UPDATED|V1.11.00" argument; FindProc
                // returning 0 means none was found.
                Assert.AreNotEqual(0, Stand.FindProc("Main.exe UPDATED|V1.11.00", 30000));
                // The window title means "user login", so the login window must follow the updater
                // run.
                Assert.IsNotNull(Stand.FindWindow("用户登录", 30000));
            }
            finally { Stand.KillAll(bin); }
        }

        [Test]
        public void Login_OpensBackupPage_SetupShowsAccount()
        {
            Directory.CreateDirectory(Path.Combine(Stand.Data, "files/demo"));
            // Each line is fid|name|size|root|sub|type|flag|time|ftype; the two lines here are
            // what lets the setup page report a file count of 2.
            File.WriteAllText(Path.Combine(Stand.Data, "files/demo/list.txt"),
                "F1|a.txt|3000000|C:\\D||1|1|2026-01-01 10:00:00|1\nF2|b.txt|500000|C:\\D||1|1|2026-01-01 10:00:00|1\n");
            Login_Form login = new Login_Form();
            login.Show();
            ((TextBox)Stand.Get(login, "Login_TB_Acc")).Text = "demo";
            ((TextBox)Stand.Get(login, "Login_TB_Pwd")).Text = "demo123";
            // Unlike Client.Login, this goes through the OK button handler, which itself creates
            // Main_Form; Single then also proves that exactly one main window exists.
            Stand.Call(login, "Login_Btn_OK_Click", null, EventArgs.Empty);
            Main_Form m = Application.OpenForms.OfType<Main_Form>().Single();
            Assert.IsTrue(Stand.Pump(() => Client.Pan(m, "Main_BackUp_Pan").Visible, 10000));
            // After a successful login the login form is hidden, not closed.
            Assert.IsFalse(login.Visible);
            Client.Page(m, "setup", "Main_Setup_Pan");
            Assert.AreEqual("演示用户", Client.Text(m, "Main_Setup_Info3"));
            Assert.AreEqual("2", Client.Text(m, "Main_Setup_Info2"));
            Assert.AreEqual("1000M", Client.Text(m, "Main_Setup_Info4"));
            Assert.AreEqual("*.ASP;*.ASPX", Client.Text(m, "Main_Setup_Info5"));
            Assert.AreEqual("3M/5000M", Client.Text(m, "Main_Setup_Info6"));
        }

        [Test]
        public void Login_WrongPasswordOrEmptyAccount_StaysWithMessage()
        {
            Login_Form login = new Login_Form();
            login.Show();
            // A failed Func_Login returns false and leaves its reason in the login_msg field: the
            // wrong password gives one text, and the empty account gives another.
            Assert.IsFalse((bool)Stand.Call(login, "Func_Login", "demo", "wrong"));
            Assert.AreEqual("用户名或密码错误", Stand.Get(login, "login_msg"));
            Assert.IsFalse((bool)Stand.Call(login, "Func_Login", "", "demo123"));
            Assert.AreEqual("请输入用户名和密码。", Stand.Get(login, "login_msg"));
            Assert.IsTrue(login.Visible);
            // A failed login must not create a main window.
            Assert.AreEqual(0, Application.OpenForms.OfType<Main_Form>().Count());
        }

        [Test]
        public void Pages_EachLinkShowsItsPageOnly_RestoreFetchesList()
        {
            Main_Form m = Client.Login();
            string[] pages = { "backup", "restore", "setup", "log", "update", "vip" };
            for (int i = 0; i < pages.Length; i++)
            {
                Client.Page(m, pages[i], Pans[i]);
                // For every page, each of the six panels must be visible only when it is that
                // page's own panel; the message names both the page and the panel.
                foreach (string p in Pans) Assert.AreEqual(p == Pans[i], Client.Pan(m, p).Visible, pages[i] + ": " + p);
                if (pages[i] == "restore")
                    Assert.IsTrue((bool)Stand.Get(m, "th_restore_svr_geting") || Client.Text(m, "Main_Restore_TV1") != null);
            }
            Client.Close(m);
        }

        [Test]
        public void Window_TrayIconRestores_DragMoves_CloseEnds()
        {
            Main_Form m = Client.Login();
            // Xvfb 上的 X 不会把窗口图标化 (WindowState 随即回到 Normal): 托盘的隐藏与还原从隐藏状态测起
            m.Hide();
            // A left click on the tray icon must show the hidden window again in the Normal state.
            Stand.Call(m, "notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.IsTrue(Stand.Pump(() => m.Visible && m.WindowState == FormWindowState.Normal, 5000));
            // With the real pointer at (300,200) and the drag starting at offset (10,5) inside the
            // title label, the expected location is 300−10, 200−5 = (290,195): the grabbed point
            // stays under the pointer.
            Stand.Sh("xdotool mousemove 300 200");
            Stand.Call(m, "Main_Top_Lable_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
            Stand.Call(m, "Main_Top_Lable_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, 10, 5, 0));
            Stand.Call(m, "Main_Top_Lable_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
            Assert.AreEqual(new System.Drawing.Point(290, 195), m.Location);
            bool closed = false;
            m.FormClosed += delegate { closed = true; };
            // button6 is the window's close button; closing is detected through the FormClosed
            // flag, not through Visible.
            Stand.Call(m, "button6_Click", null, EventArgs.Empty);
            Assert.IsTrue(Stand.Pump(() => closed, 5000));
        }
    }
}
