// 备份页的任务 (进程内, 登录后的 Main_Form): 目录, 分段上传, 更新与删除, 停止与续传, 队列菜单, 过滤。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Globalspace;
using jallevia;
using Mono.Data.Sqlite;
using NUnit.Framework;

namespace tests
{
    /// <summary>
    /// Every test logs in as the demo account against a freshly started server. Tests then drive
    /// Main_Form by calling its handlers, menu items and controls directly. Results are checked on
    /// the server's list.txt and stored files, on the queue ListView and on the client's data.mdb.
    /// </summary>
    [TestFixture]
    public class BackupTests
    {
        /// <summary>
        /// The folder that Up makes the backup source. Put writes under it, and the Backup test
        /// expects it back as the root column of a stored row.
        /// </summary>
        string src;

        /// <summary>
        /// Upload_Paths and src are set to the same new folder, so anything written by Put is
        /// already inside the backup source; the no-folder test clears Upload_Paths again
        /// afterwards.
        /// </summary>
        [SetUp] public void Up() { Client.Setup(); Soft_Global.Upload_Paths = src = Stand.Temp("src"); Soft_Global.File_Mon_Time = 1000; }
        /// <summary>
        /// The open forms are copied to an array first because disposing a form changes
        /// Application.OpenForms while it is being enumerated.
        /// </summary>
        [TearDown] public void Down() { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose(); Stand.StopServer(); }

        /// <summary>
        /// The content depends only on n and the seed k, so Bytes(4000, 9) made again later equals
        /// the bytes that were written, and tests compare server copies without keeping the array.
        /// </summary>
        static byte[] Bytes(int n, int k) { byte[] b = new byte[n]; new Random(k).NextBytes(b); return b; }

        /// <summary>
        /// Creates missing parent folders, so "sub/报告.doc" produces src/sub; the full path is
        /// returned so callers can change its write time or delete it.
        /// </summary>
        string Put(string rel, byte[] b)
        {
            string p = Path.Combine(src, rel);
            Directory.CreateDirectory(Path.GetDirectoryName(p));
            File.WriteAllBytes(p, b);
            return p;
        }

        /// <summary>
        /// Serves both queries and updates: an update statement simply yields no rows, so the list
        /// comes back empty. Every value is returned as its string form.
        /// </summary>
        static List<string[]> Sql(string sql)
        {
            List<string[]> l = new List<string[]>();
            SqliteConnection c = new SqliteConnection("Data Source=" + Application.StartupPath + "/data.mdb");
            c.Open();
            using (c) using (SqliteDataReader r = new SqliteCommand(sql, c).ExecuteReader())
                while (r.Read()) l.Add(Enumerable.Range(0, r.FieldCount).Select(i => r[i].ToString()).ToArray());
            return l;
        }

        // 服务替身的 list.txt: 名称 -> 行
        static Dictionary<string, string[]> Server()
        {
            // Rows of the demo account's list.txt are keyed by column 1, the file name. Before the
            // first upload the file is absent and the dictionary is empty, so Count checks start
            // at 0.
            string p = Path.Combine(Stand.Data, "files/demo/list.txt");
            return !File.Exists(p) ? new Dictionary<string, string[]>() : File.ReadAllLines(p).Where(s => s != "").Select(s => s.Split('|')).ToDictionary(s => s[1]);
        }

        /// <summary>
        /// The stored copy is named by the row's fid (column 0). This throws if the name is not
        /// listed yet or the file is missing.
        /// </summary>
        static byte[] Held(string name) { return File.ReadAllBytes(Path.Combine(Stand.Data, "files/demo", Server()[name][0])); }

        /// <summary>
        /// The exceptions from Held become false, so Pump conditions can poll this before an upload
        /// has finished.
        /// </summary>
        static bool HeldIs(string name, byte[] b) { try { return Held(name).SequenceEqual(b); } catch (Exception) { return false; } }

        static ListView LV(Main_Form m) { return (ListView)Stand.Get(m, "Main_BackUp_LV"); }

        // 队列各行: 名称:状态
        static string Rows(Main_Form m) { return string.Join(",", LV(m).Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + ":" + i.SubItems[6].Text)); }

        /// <summary>
        /// Calls the named handler with a null sender and empty args, in place of a user click.
        /// </summary>
        static void Do(Main_Form m, string handler) { Stand.Call(m, handler, null, EventArgs.Empty); }

        static void Start(Main_Form m) { Do(m, "button1_Click"); }

        /// <summary>
        /// With the default row of -1 the selection is left as it is and the item acts on the whole
        /// queue; otherwise that row is selected first.
        /// </summary>
        static void Menu(Main_Form m, string item, int row = -1)
        {
            if (row >= 0) LV(m).Items[row].Selected = true;
            ((ToolStripItem)Stand.Get(m, item)).PerformClick();
        }

        /// <summary>
        /// The click arrives at position 0,0, so the handler has only the selected row to go on,
        /// not a hit position.
        /// </summary>
        static void Click(Main_Form m, int row)
        {
            LV(m).Items[row].Selected = true;
            Stand.Call(m, "Main_BackUp_LV_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>
        /// Status bar labels lab1 to lab4 show action, progress, speed and time; lab1 is read by
        /// default.
        /// </summary>
        static string Bar(Main_Form m, string n = "lab1") { return ((ToolStripItem)Stand.Get(m, "Main_BackUp_Tss_" + n)).Text; }

        /// <summary>
        /// Presets the dialog's path, so that when the form shows and confirms it the dialog yields
        /// this folder.
        /// </summary>
        static void Folder(object o, string path) { ((FolderBrowserDialog)Stand.Get(o, "folderBrowserDialog1")).SelectedPath = path; }

        /// <summary>
        /// The tests read an enabled button as "backup not running": Start disables it, and
        /// stopping or an unanswered folder prompt leaves it enabled.
        /// </summary>
        static bool Enabled(Main_Form m) { return ((Button)Stand.Get(m, "Main_BackUp_Btn_BG")).Enabled; }

        // 模态窗口 (消息框, 目录对话框) 出现时记下其文字; Upload_Path_Select 交给 act, 其余按确定
        static List<string> Modal(Action run, Action<Form> act = null)
        {
            // run executes on this thread. A WinForms Timer fires only while messages are pumped,
            // which happens inside the modal loop of whatever run opens. done makes each modal
            // form handled once. seen records their texts in the order they appeared, for example
            // the prompt and then the folder dialog.
            List<string> seen = new List<string>();
            HashSet<Form> done = new HashSet<Form>();
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && done.Add(f)).ToArray())
                {
                    // Forms carrying a private msgbox_text field report that text; any other form
                    // reports its caption.
                    FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    seen.Add(fi != null ? (string)fi.GetValue(f) : f.Text);
                    // 在模态循环中处理: 计时器中再开模态窗口会使进程退出
                    Form g = f;
                    // Posting the action lets the current tick return first. Upload_Path_Select
                    // goes to act, and every other form is accepted through its AcceptButton.
                    g.BeginInvoke((Action)(() => { if (g is Upload_Path_Select) act(g); else g.AcceptButton.PerformClick(); }));
                }
            };
            t.Start();
            run();
            // Disposing the timer after run returns means modal forms opened later are left alone.
            t.Dispose();
            return seen;
        }

        [Test]
        public void Folders_ButtonSelectorAndDrop_ShownAndSavedForNextStart()
        {
            string a = Stand.Temp("a"), b = Stand.Temp("b"), c = Stand.Temp("c");
            Main_Form m = Client.Login();
            Folder(m, a);
            // a was preset, so the button's folder dialog returns a and the text box shows it.
            Modal(() => Do(m, "button5_Click"));
            Assert.AreEqual(a, Client.Text(m, "Main_BackUp_BKDir"));
            // 目录选择窗口: 列出 a, 添加 b, 确定; 再打开后取消, 不变
            Modal(() => Do(m, "Backup_Btn_SelDirs_Click"), f =>
            {
                // Inside the selector a is listed; b is added and confirmed, giving "a;b".
                Folder(f, b);
                ((Button)Stand.Get(f, "Upload_Btn_Add")).PerformClick();
                ((Button)Stand.Get(f, "Upload_Btn_OK")).PerformClick();
            });
            Assert.AreEqual(a + ";" + b, Client.Text(m, "Main_BackUp_BKDir"));
            // Cancelling the selector must leave both the box and Soft_Global.Upload_Paths at
            // "a;b".
            Modal(() => Do(m, "Backup_Btn_SelDirs_Click"), f => ((Button)f.CancelButton).PerformClick());
            Assert.AreEqual(a + ";" + b, Soft_Global.Upload_Paths);
            // 拖到队列上: 目录加在前面, 文件不算
            DataObject d = new DataObject(DataFormats.FileDrop, new[] { c, Put("x.txt", Bytes(10, 1)) });
            // The drop carries folder c and one file. Only c is added, and in front, giving
            // "c;a;b".
            Stand.Call(m, "Main_BackUp_LV_DragDrop", null, new DragEventArgs(d, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.AreEqual(c + ";" + a + ";" + b, Client.Text(m, "Main_BackUp_BKDir"));
            Client.Close(m);
            // Clearing the global and reloading through GetDBConn proves the paths were saved to
            // the database on close.
            Soft_Global.Upload_Paths = "";
            Soft_Global.GetDBConn(Application.StartupPath);
            Assert.AreEqual(c + ";" + a + ";" + b, Soft_Global.Upload_Paths);
        }

        [Test]
        public void Backup_UploadsEachFileInParts_LeavesListAndLogs()
        {
            // big is 2*1048576+1000 = 2098152 bytes, which at the server's 1048576-byte parts
            // makes three parts (1048576, 1048576, 1000). 2098152 is also the total the progress
            // regex expects.
            byte[] big = Bytes(2 * 1048576 + 1000, 1), a = Bytes(5000, 2), c = Bytes(300000, 3);
            // An hour-older write time puts big.bin first, so it shows as 备份中 while the others
            // wait.
            File.SetLastWriteTime(Put("big.bin", big), DateTime.Now.AddHours(-1));
            // The test expects the empty file to be neither stored nor logged: the counts below
            // are 3, not 4.
            Put("a.txt", a); Put("sub/报告.doc", c); Put("sub/empty.txt", new byte[0]);
            // With Auto_Bk_MThread on, a th_backup2 field must appear at some point during the
            // run.
            Soft_Global.Auto_Bk_MThread = "1";
            Main_Form m = Client.Login();
            Start(m);
            bool two = false;
            HashSet<string> seen = new HashSet<string>();
            // Each poll gathers every row state and status bar snapshot seen. Waiting ends once
            // three files are stored and the queue is empty.
            Assert.IsTrue(Stand.Pump(() =>
            {
                two |= Stand.Get(m, "th_backup2") != null;
                seen.UnionWith(Rows(m).Split(','));
                seen.Add(string.Join("|", new[] { "lab1", "lab2", "lab3", "lab4" }.Select(n => Bar(m, n))));
                return Server().Count == 3 && LV(m).Items.Count == 0;
            }, 60000));
            Assert.IsTrue(two, "second upload thread");
            CollectionAssert.IsSubsetOf(new[] { "big.bin:备份中", "a.txt:等待", "报告.doc:等待" }, seen);
            // Expected bar snapshot: action with trailing dots | sent/2098152(percent) | speed
            // KB/s | hh:mm:ss.
            Assert.IsTrue(seen.Any(s => Regex.IsMatch(s, @"^正在备份文件:big\.bin\.*\|\d+/2098152\(\d+%\)\|\d+KB/s\|\d\d:\d\d:\d\d$")), string.Join("\n", seen));
            Assert.IsTrue(HeldIs("big.bin", big) && HeldIs("a.txt", a) && HeldIs("报告.doc", c));
            // Columns 3 and 4 hold root and sub folder. The sub folder is sent relative, with a
            // leading backslash.
            Assert.AreEqual(new[] { src, "\\sub" }, Server()["报告.doc"].Skip(3).Take(2).ToArray());
            Client.Page(m, "log", "Main_BackUp_Log_Pan");
            ListView log = (ListView)Stand.Get(m, "Main_BackUp_Log_LV");
            // Log subitems 1 and 2 are action and file name, one entry per stored file.
            CollectionAssert.AreEquivalent(new[] { "备份 big.bin", "备份 a.txt", "备份 报告.doc" }, log.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text));
            Client.Close(m);
        }

        [Test]
        public void Changed_IsSentAgain_DeletedBeforeUpload_Fails()
        {
            string p = Put("a.txt", Bytes(4000, 1));
            File.SetLastWriteTime(p, DateTime.Now.AddHours(-3));
            Main_Form m = Client.Login();
            Start(m);
            // The first pass stores seed 1. New content of the same 4000 bytes with a new write
            // time must be sent again. The server's check treats a size match as done only when
            // upd_time also matches.
            Assert.IsTrue(Stand.Pump(() => HeldIs("a.txt", Bytes(4000, 1)), 30000));
            File.WriteAllBytes(p, Bytes(4000, 9));
            File.SetLastWriteTime(p, DateTime.Now.AddHours(-2));
            Assert.IsTrue(Stand.Pump(() => HeldIs("a.txt", Bytes(4000, 9)), 30000));
            // 大文件先传 (更早修改), 其间删去排在后面的 v.txt
            File.SetLastWriteTime(Put("big.bin", Bytes(12 * 1048576, 2)), DateTime.Now.AddHours(-1));
            string v = Put("v.txt", Bytes(100, 3));
            // 12 MiB keeps the upload busy long enough to catch v.txt still waiting and delete it.
            Assert.IsTrue(Stand.Pump(() => Rows(m).Contains("big.bin:备份中") && Rows(m).Contains("v.txt:等待"), 30000));
            File.Delete(v);
            // When v.txt comes up it is gone, so its row ends failed and is the only row left.
            Assert.IsTrue(Stand.Pump(() => Rows(m) == "v.txt:失败", 60000), Rows(m));
            Assert.AreEqual("备份失败，文件不存在或者内容已经更新。", Sql("select fld_result from tbl_op_log where fld_fname='v.txt'").Single()[0]);
            Assert.IsTrue(HeldIs("big.bin", Bytes(12 * 1048576, 2)));
            Client.Close(m);
        }

        [Test]
        public void StopThenStart_SendsOnlyMissingParts()
        {
            // 20 MiB gives 20 parts of 1 MiB at the server.
            byte[] big = Bytes(20 * 1048576, 4);
            Put("big.bin", big);
            Main_Form m = Client.Login();
            Start(m);
            string dir = Path.Combine(Stand.Data, "parts/demo");
            // Part files are named 00001, 00002…, so sorting the paths puts part 1 first, as
            // kept[0] relies on.
            Func<string[]> parts = () => Directory.Exists(dir) ? Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f).ToArray() : new string[0];
            Assert.IsTrue(Stand.Pump(() => parts().Length >= 3, 30000));
            Do(m, "button2_Click");
            // Two 1.5 s waits, with a snapshot between them, show that no part arrives after stop.
            Stand.Pump(() => false, 1500);
            string[] kept = parts();
            Stand.Pump(() => false, 1500);
            Assert.AreEqual(kept.Length, parts().Length, "no part after stop");
            Assert.Less(kept.Length, 20);
            Assert.AreEqual("实时备份已停止!", Bar(m));
            // 服务端已有的第 1 段换成标记: 续传若再发它, 合并的文件中就没有标记
            byte[] mark = Bytes(1048576, 5);
            File.WriteAllBytes(kept[0], mark);
            Start(m);
            Assert.IsTrue(Stand.Pump(() => Server().ContainsKey("big.bin"), 60000));
            CollectionAssert.AreEqual(mark.Concat(big.Skip(1048576)).ToArray(), Held("big.bin"));
            Client.Close(m);
        }

        [Test]
        public void QueueMenu_StopRetryDelete_FailedRetriedAfterFiveMinutes()
        {
            // Three 4 MiB files so none finishes before the menu actions run.
            Put("a.bin", Bytes(4 * 1048576, 1)); Put("b.bin", Bytes(4 * 1048576, 2)); Put("c.bin", Bytes(4 * 1048576, 3));
            Main_Form m = Client.Login();
            Start(m);
            Assert.IsTrue(Stand.Pump(() => LV(m).Items.Count == 3, 30000));
            Menu(m, "TSITEM_BAK_CMS_STOP");
            Assert.IsTrue(Enabled(m));
            Menu(m, "TSITEM_BAK_CMS_RESET_ALL");
            // Rows lists name:status per queue row, here all three back to waiting.
            Assert.AreEqual("a.bin:等待,b.bin:等待,c.bin:等待", Rows(m));
            Menu(m, "TSITEM_BAK_CMS_PAUSE", 0);
            // Stopping row 0 marks a.bin failed and moves it to the end.
            Assert.AreEqual("b.bin:等待,c.bin:等待,a.bin:失败", Rows(m));
            // a.bin is now row 2; retrying it restores a,b,c all waiting.
            Menu(m, "TSITEM_BAK_CMS__RESET", 2);
            Assert.AreEqual("a.bin:等待,b.bin:等待,c.bin:等待", Rows(m));
            Menu(m, "TSITEM_BAK_CMS_PAUSE_ALL");
            Assert.AreEqual("a.bin:失败,b.bin:失败,c.bin:失败", Rows(m));
            Menu(m, "TSITEM_BAK_CMS_RESET_ALL");
            // 左键: 等待的行停止, 失败的行重试
            Click(m, 1);
            // Row 1, b.bin waiting, is stopped and moves to the end as failed.
            Assert.AreEqual("a.bin:等待,c.bin:等待,b.bin:失败", Rows(m));
            // Row 2 is now the failed b.bin; clicking retries it.
            Click(m, 2);
            Assert.AreEqual("a.bin:等待,b.bin:等待,c.bin:等待", Rows(m));
            // 失败 5 分钟后自行重试
            Menu(m, "TSITEM_BAK_CMS_PAUSE_ALL");
            // Only b.bin's end time is pushed six minutes back, past the five-minute retry wait.
            // After Start, b.bin is uploaded while a.bin and c.bin stay failed.
            Sql("update tbl_upload_fileinfo set fld_ed_time=datetime('now','localtime','-6 minutes') where fld_fname='b.bin'");
            Start(m);
            Assert.IsTrue(Stand.Pump(() => Server().ContainsKey("b.bin") && Rows(m) == "a.bin:失败,c.bin:失败", 30000), Rows(m));
            Menu(m, "TSITEM_BAK_CMS_STOP");
            Menu(m, "TSITEM_BAK_CMS_DELETE", 0);
            Assert.AreEqual("c.bin:失败", Rows(m));
            Menu(m, "TSITEM_BAK_CMS_DELETE_ALL");
            Assert.AreEqual("", Rows(m));
            // Deleting queue rows removes their records; the record of the uploaded b.bin remains.
            Assert.AreEqual("b.bin", Sql("select fld_fname from tbl_upload_fileinfo").Single()[0]);
            Client.Close(m);
        }

        [Test]
        public void NoFolder_AsksThenOpensDialog_AutoBackupStartsOnPageOpen()
        {
            Soft_Global.Upload_Paths = "";
            Main_Form m = Client.Login();
            Put("a.txt", Bytes(100, 1));
            Folder(m, src);
            // Two modal forms are expected: the prompt to choose a folder, then the folder dialog,
            // which was preset to src.
            List<string> seen = Modal(() => Start(m));
            Assert.AreEqual(2, seen.Count);
            Assert.AreEqual("请选择准备进行备份的文件夹。", seen[0]);
            Assert.AreEqual(src, Client.Text(m, "Main_BackUp_BKDir"));
            // Choosing the folder does not start the backup; the button stays enabled.
            Assert.IsTrue(Enabled(m));
            Soft_Global.Auto_BackUp = "1";
            Client.Page(m, "setup", "Main_Setup_Pan");
            // With Auto_BackUp on, leaving and reopening the backup page starts the run by itself.
            Client.Page(m, "backup", "Main_BackUp_Pan");
            Assert.IsFalse(Enabled(m));
            Assert.IsTrue(Stand.Pump(() => HeldIs("a.txt", Bytes(100, 1)), 30000));
            Client.Close(m);
        }

        [Test]
        public void Filters_BlockedExtLargestFileAndTypeChoice_DecideQueue()
        {
            // The server splits this line on '|': fields 0–5 are account data (max file 100000),
            // fields 6 up to the last-but-one rejoin as ".ASP|.ASPX", and the last is 25.
            File.WriteAllText(Path.Combine(Stand.Data, "accounts.txt"), "demo|demo123|演示用户|svr1|5000000000|100000|.ASP|.ASPX|25\n");
            // a.asp and b.ASPX carry blocked extensions in either case and must never be stored.
            foreach (string n in new[] { "a.asp", "b.ASPX", "k.txt", "sub/p.jpg", "q.rar" }) Put(n, Bytes(1000, 1));
            // 200000 bytes exceeds the account's largest file of 100000, so big.txt is left out
            // even though txt is listed.
            Put("big.txt", Bytes(200000, 2));
            // Type 2 with "txt;jpg" stores only listed types: k.txt and p.jpg, but not q.rar.
            Soft_Global.Back_File_Type = "2";
            Soft_Global.Back_File_Ext = "txt;jpg";
            Main_Form m = Client.Login();
            Start(m);
            Assert.IsTrue(Stand.Pump(() => Server().Count == 2, 30000));
            CollectionAssert.AreEquivalent(new[] { "k.txt", "p.jpg" }, Server().Keys);
            // 设置页: 除指定类型外全部
            Client.Page(m, "setup", "Main_Setup_Pan");
            ((RadioButton)Stand.Get(m, "SETUP_B_F_TYPE3")).Checked = true;
            ((TextBox)Stand.Get(m, "SETUP_B_F_EXT")).Text = "txt;jpg";
            // Switching to "all but the listed types" adds q.rar only. The extra 3 s wait checks
            // that nothing blocked arrives later.
            Do(m, "Main_Setup_Btn1_Click");
            Assert.IsTrue(Stand.Pump(() => Server().Count == 3, 30000));
            Stand.Pump(() => false, 3000);
            CollectionAssert.AreEquivalent(new[] { "k.txt", "p.jpg", "q.rar" }, Server().Keys);
            // One client record per stored file.
            Assert.AreEqual(3, Sql("select * from tbl_upload_fileinfo").Count);
            Client.Close(m);
        }
    }
}
