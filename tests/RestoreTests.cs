// 还原页 (进程内, 经 Main_Form 自己的处理函数): 服务器文件列表, 分段下载与续传, 队列菜单, 下载状态, 文件属性, 列排序。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Globalspace;
using jallevia;
using Mono.Data.Sqlite;
using NUnit.Framework;

namespace tests
{
    [TestFixture]
    public class RestoreTests
    {
        /// <summary>
        /// The message means "one-click restore files have finished downloading"; Restore waits for
        /// it to appear in boxes.
        /// </summary>
        const string Done = "一键还原文件已经下载完毕。";
        Main_Form m;
        /// <summary>
        /// Holds every message box text in the order it appeared; tests compare whole sequences, so
        /// each box counts.
        /// </summary>
        List<string> boxes = new List<string>();        // 出现过的消息框 ("[folder]" = 文件夹对话框)
        Func<string, DialogResult> answer;              // 消息框与文件夹对话框的回答, 默认 "是"/"确定"
        Action<Form> onDialog;                          // 其他模态窗口 (属性窗口)
        /// <summary>
        /// The timer fires every 100 ms while a property window stays open, so this set makes sure
        /// each window is passed to onDialog only once.
        /// </summary>
        HashSet<Form> handed = new HashSet<Form>();
        /// <summary>
        /// A WinForms Timer ticks on the UI thread, and ShowDialog keeps pumping messages, so
        /// Dialogs still runs while a modal window blocks the handler that opened it.
        /// </summary>
        Timer watch;
        /// <summary>
        /// big is 2621440 + 123 = 2621563 bytes, which in 1048576-byte parts is two full parts plus
        /// a 524411-byte third part; the three temp files in
        /// Restore_TwoFiles_ByteForByteAtSubFolder_LogAndDoneMessage are cut along exactly these
        /// bounds.
        /// </summary>
        byte[] big = Bytes(2621440 + 123, 7), small = Bytes(5000, 0);

        [SetUp]
        public void Up()
        {
            Client.Setup();
            // Three files: big.bin (type 1, ftype 1) and pic.jpg (ftype 3) at folder roots, and
            // small.txt under \sub with type 2 and ftype 3, so two files fall under the ftype-3
            // tree node.
            Seed("B1", "big.bin", big, @"C:\D", "", 1, 1, "2026-01-01 10:00:00");
            Seed("S1", "small.txt", small, @"C:\D", @"\sub", 2, 3, "2026-01-02 10:00:00");
            Seed("P1", "pic.jpg", Bytes(300, 0), @"C:\E", "", 1, 3, "2026-01-03 10:00:00");
            // NUnit reuses one fixture instance for all tests, so the per-test fields are reset
            // here.
            m = null; boxes.Clear(); answer = null; onDialog = null;
            watch = new Timer { Interval = 100 };
            watch.Tick += delegate { Dialogs(); };
            watch.Start();
        }

        [TearDown]
        public void Down()
        {
            // The timer is disposed first so that it cannot tick while the forms are being
            // disposed.
            watch.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
            Stand.StopServer();
        }

        static byte[] Bytes(int n, int seed)     // seed 0: 可压缩的文本
        {
            // Bytes cycle through 'a' to 'i' (97 + i % 9); a non-zero seed then overwrites them
            // with Random output, which is the same for the same seed on each run.
            byte[] b = Enumerable.Range(0, n).Select(i => (byte)(97 + i % 9)).ToArray();
            if (seed != 0) new Random(seed).NextBytes(b);
            return b;
        }

        // 账号已备份的文件, 如服务替身所存: files/demo/<fid> 与 list.txt 的一行
        static void Seed(string fid, string name, byte[] data, string root, string sub, int type, int ftype, string time)
        {
            string d = Directory.CreateDirectory(Stand.Data + "/files/demo").FullName;
            File.WriteAllBytes(d + "/" + fid, data);
            // Lines are appended, so several Seed calls build up one list; the flag field is
            // always written as 1.
            File.AppendAllText(d + "/list.txt", string.Join("|", fid, name, data.Length, root, sub, type, 1, time, ftype) + "\n");
        }

        // 模态循环中由定时器处理: 记下并回答消息框与文件夹对话框 (确定时选中预设的 SelectedPath), 属性窗口交给 onDialog
        void Dialogs()
        {
            // The forms are copied first because setting DialogResult on a modal form closes it.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Only visible modal forms are answered; the main window and non-modal forms are
                // skipped.
                if (!f.Visible || !f.Modal) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    // The message text is read from the form's private msgbox_text field.
                    string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                    boxes.Add(text);
                    // Setting DialogResult on a modal form ends its ShowDialog with that value;
                    // when answer is null, "Yes" is given.
                    f.DialogResult = answer != null ? answer(text) : DialogResult.Yes;
                }
                else if (f.GetType().Name == "DialogForm")
                {
                    boxes.Add("[folder]");
                    f.DialogResult = answer != null ? answer("[folder]") : DialogResult.OK;
                }
                else if (onDialog != null && handed.Add(f))
                    f.BeginInvoke(onDialog, f);     // 不在定时器处理中运行: 确定按钮还会弹出消息框
            }
        }

        T Get<T>(string name) { return (T)Stand.Get(m, name); }
        ListView LV(int n) { return Get<ListView>("Main_Restore_LV" + n); }
        TreeView TV(int n) { return Get<TreeView>("Main_Restore_TV" + n); }
        void Click(string handler) { Stand.Call(m, handler, null, EventArgs.Empty); }
        static string[] Col(ListView lv, int c) { return lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[c].Text).ToArray(); }
        static string[] Texts(TreeNode n) { return n.Nodes.Cast<TreeNode>().Select(x => x.Text).ToArray(); }
        /// <summary>
        /// If the name is missing, IndexOf returns -1 and the indexer throws, so a missing row
        /// fails the test.
        /// </summary>
        ListViewItem Item(string name) { return LV(1).Items[Array.IndexOf(Col(LV(1), 1), name)]; }
        /// <summary>
        /// Columns 4, 5 and 13 hold the sharing label, the status and the ftype, for example
        /// "共享,正常,3" for small.txt.
        /// </summary>
        string Row(string name) { ListViewItem i = Item(name); return string.Join(",", i.SubItems[4].Text, i.SubItems[5].Text, i.SubItems[13].Text); }
        /// <summary>
        /// The selection is cleared first so that picking the node that is already selected still
        /// counts as a new selection.
        /// </summary>
        void Select(TreeView tv, TreeNode n) { tv.SelectedNode = null; tv.SelectedNode = n; }

        static long Log(string type)
        {
            // Counts only the log rows whose result is "成功" (success) for the given operation
            // type.
            using (SqliteConnection c = new SqliteConnection("Data Source=" + Application.StartupPath + "/data.mdb"))
            using (SqliteCommand k = new SqliteCommand("select count(*) from tbl_op_log where fld_result='成功' and fld_op_type='" + type + "'", c)) { c.Open(); return (long)k.ExecuteScalar(); }
        }

        // 服务器 list.txt 中的 type,flag,ftype
        static string Svr(string fid)
        {
            // Single fails when the fid is missing or listed twice.
            string[] f = File.ReadAllLines(Stand.Data + "/files/demo/list.txt").Select(l => l.Split('|')).Single(x => x[0] == fid);
            return string.Join(",", f[5], f[6], f[8]);
        }

        // 打开还原页 (首次先登录), 等取回 files 个文件
        void Open(int files)
        {
            // On later calls the backup page is opened first, so the restore link is a real page
            // change and the list is fetched again.
            if (m == null) m = Client.Login();
            else Client.Page(m, "backup", "Main_BackUp_Pan");
            Client.Page(m, "restore", "Main_Restore_Pan");
            // The wait ends only when fetching has stopped and the list holds exactly the expected
            // number of files.
            Assert.IsTrue(Stand.Pump(() => !(bool)Stand.Get(m, "th_restore_svr_geting") && LV(1).Items.Count == files, 10000));
        }

        // button4 选还原目录
        string ChooseFolder()
        {
            string dir = Stand.Temp("restore");
            // SelectedPath is set first because Dialogs only answers OK and never picks a folder
            // itself.
            Get<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = dir;
            Click("button4_Click");
            Assert.AreEqual(dir, Soft_Global.Download_Path);
            return dir;
        }

        // 勾选并开始, 等到队列走完的消息
        HashSet<string> Restore(params string[] names)
        {
            // The queue is sampled on every poll, so short-lived statuses such as waiting and
            // downloading are caught even though only the end state lasts.
            HashSet<string> states = new HashSet<string>();     // 队列中出现过的状态
            foreach (string n in names) Item(n).Checked = true;
            Click("button3_Click_1");
            Assert.IsTrue(Stand.Pump(() => { states.UnionWith(Col(LV(2), 5)); return boxes.Contains(Done); }, 30000));
            return states;
        }

        static void Props(Form f, int ftype, bool share, string pwd)
        {
            ((ComboBox)Stand.Get(f, "Pro_CB_Ftype")).SelectedIndex = ftype;
            ((RadioButton)Stand.Get(f, share ? "Pro_RB_Share" : "Pro_RB_Private")).Checked = true;
            ((TextBox)Stand.Get(f, "Pro_TB_SPwd")).Text = pwd;
            // The fields are filled in first because the OK handler reads them.
            Stand.Call(f, "Pro_Btn_OK_Click", null, EventArgs.Empty);
        }

        [Test]
        public void ServerList_ColumnsTreeFilterFetchAgainRetry()
        {
            Open(3);
            // For small.txt: the path joins root and sub, the size 5000 shows as "5", type 2 shows
            // as "共享" (shared), the status is normal, and the ftype is 3.
            Assert.AreEqual("small.txt|C:\\D\\sub|5|共享|正常|2026-01-02 10:00:00|3", string.Join("|", new[] { 1, 2, 3, 4, 5, 6, 13 }.Select(i => Item("small.txt").SubItems[i].Text.Trim())));
            TreeNode types = TV(1).Nodes[0], dirs = TV(1).Nodes[1];
            // The counts in brackets come from the seeds: 3 files in total, 1 with ftype 1 and 2
            // with ftype 3.
            Assert.AreEqual(new[] { "全部文件(3)", "无分类文件", "普通文件(1)", "常用软件", "我的图片(2)" }, Texts(types).Take(5).ToArray());
            Select(TV(1), types.Nodes[4]);
            Assert.AreEqual(new[] { "small.txt", "pic.jpg" }, Col(LV(1), 1));
            Select(TV(1), dirs.Nodes[0]);
            // Selecting a folder node fills in its child folders and lists the files in that
            // folder and below it, so D lists big.bin and sub's small.txt.
            Assert.AreEqual(new[] { "D", "E" }, Texts(dirs.Nodes[0]));
            Select(TV(1), dirs.Nodes[0].Nodes[0]);
            Assert.AreEqual(new[] { "sub" }, Texts(dirs.Nodes[0].Nodes[0]));
            Assert.AreEqual(new[] { "big.bin", "small.txt" }, Col(LV(1), 1));
            // 再打开还原页: 重新获取
            Seed("N1", "new.doc", Bytes(10, 0), @"C:\D", "", 1, 1, "2026-01-04 10:00:00");
            Open(4);
            // 获取失败: 问是否重试, 重试得到列表
            Seed("N2", "new2.doc", Bytes(10, 0), @"C:\D", "", 1, 1, "2026-01-05 10:00:00");
            // A wrong password makes the fetch fail; the answer puts the right password back
            // before saying "Yes", so the retry succeeds and only one box appears.
            Soft_Global.User_pwd = "wrong";
            answer = t => { Soft_Global.User_pwd = "demo123"; return DialogResult.Yes; };
            Open(5);
            Assert.AreEqual(new[] { "获取文件列表失败，是否重新获取？" }, boxes);
        }

        [Test]
        public void Restore_TwoFiles_ByteForByteAtSubFolder_LogAndDoneMessage()
        {
            // A zero-byte file checks that restoring still creates an empty file.
            Seed("Z1", "empty.txt", new byte[0], @"C:\D", "", 1, 1, "2026-01-04 10:00:00");
            Open(4);
            Item("big.bin").Checked = true;
            Click("button3_Click_1");
            // With no folder chosen yet, starting first asks for one, and then the folder dialog
            // opens.
            Assert.AreEqual(new[] { "请选择保存文件的目录。", "[folder]" }, boxes);
            string dir = ChooseFolder();
            // The drive label ends with the total size in GB, formatted with "n" (two decimals),
            // for example "共465.76G".
            StringAssert.EndsWith(string.Format("共{0:n}G", (float)new DriveInfo("/").TotalSize / 1024 / 1024 / 1024), Client.Text(m, "Main_Restore_Driver_LB2"));
            // big.bin 的块上次已全部下载, 还未合并; 空文件也还原
            Directory.CreateDirectory(dir + "/temp");
            // Parts are named fid-index from 1, each 1048576 bytes, and the third part is the
            // 524411-byte rest; with all parts present, big.bin only has to be merged.
            for (int i = 0; i < 3; i++) File.WriteAllBytes(dir + "/temp/B1-" + (i + 1), big.Skip(i * 1048576).Take(1048576).ToArray());
            CollectionAssert.IsSubsetOf(new[] { "等待", "下载中" }, Restore("big.bin", "small.txt", "empty.txt"));
            CollectionAssert.AreEqual(big, File.ReadAllBytes(dir + "/big.bin"));
            CollectionAssert.AreEqual(small, File.ReadAllBytes(dir + "/sub/small.txt"));
            Assert.AreEqual(0, new FileInfo(dir + "/empty.txt").Length);
            // One successful download log row is written per file, the empty file included: 3.
            Assert.AreEqual(3, Log("下载"));
            // 设置页选还原目录时取消: 不换成对话框里留下的其他目录
            Client.Page(m, "setup", "Main_Setup_Pan");
            Get<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = Stand.Temp("other");
            answer = t => DialogResult.Cancel;
            Click("button2_Click_1");
            // Cancelling the dialog keeps the current folder even though SelectedPath now points
            // elsewhere.
            Assert.AreEqual(dir, Client.Text(m, "Main_Setup_TB_DOWNDIR"));
        }

        [Test]
        public void Restore_NotEnoughDiskSpace_FailsTheFileWithMessage()
        {
            // The file is 100 MB larger than the free space, so the space check must fail.
            long size = new DriveInfo("/").AvailableFreeSpace + 100 * 1048576L;      // 比可用空间大, 不超过单文件上限
            File.WriteAllText(Stand.Data + "/accounts.txt", "demo|demo123|演示用户|svr1|5000000000|" + size + "|.ASP|.ASPX|25\n");
            File.AppendAllText(Stand.Data + "/files/demo/list.txt", "H1|huge.bin|" + size + "|C:\\D||1|1|2026-01-04 10:00:00|1\n");
            Open(4);
            string dir = ChooseFolder();
            Item("huge.bin").Checked = true;
            Click("button3_Click_1");
            // The message starts with the first three characters of the folder path and says the
            // disk space is too small, and the queue row turns to failed.
            Assert.IsTrue(Stand.Pump(() => boxes.Contains(dir.Substring(0, 3) + "磁盘空间不足") && Queue() == "huge.bin:失败", 20000), Queue());
            Stand.Pump(() => false, 2000);
            // After a further 2 seconds the row must still show failed, so the file is not
            // retried.
            Assert.AreEqual("huge.bin:失败", Queue());
        }

        void Menu(string handler, string select)
        {
            if (select != null) LV(2).Items[Array.IndexOf(Col(LV(2), 2), select)].Selected = true;
            Click(handler);
        }

        string Queue() { return string.Join(" ", Col(LV(2), 2).Zip(Col(LV(2), 5), (n, s) => n + ":" + s)); }

        [Test]
        public void Restore_StopAndStartAgain_ContinuesFromParts_QueueMenu()
        {
            // 12 MB + 5 bytes gives 13 parts, the last one 5 bytes long.
            byte[] large = Bytes(12 * 1048576 + 5, 9);
            Seed("L1", "large.bin", large, @"C:\D", "", 1, 1, "2025-12-31 10:00:00");
            Open(4);
            string dir = ChooseFolder();
            foreach (string n in new[] { "large.bin", "small.txt", "pic.jpg" }) Item(n).Checked = true;
            Click("button3_Click_1");
            // 两块之间 (最后出现的一块已写完) 用菜单 "停止下载"
            Func<int, string> part = i => dir + "/temp/L1-" + i;
            // Range(2, 9) covers parts 2 to 10: the wait stops when some part is complete at full
            // size and the next part does not exist yet, so the stop falls between two parts.
            Assert.IsTrue(Stand.Pump(() => Enumerable.Range(2, 9).Any(i => !File.Exists(part(i + 1)) && File.Exists(part(i)) && new FileInfo(part(i)).Length == 1048576), 20000));
            Menu("TSITEM_RESTORE_STOP_Click", null);
            Assert.AreEqual("一键还原已停止!", Get<ToolStripItem>("Main_Restore_SS_Lab1").Text);
            Assert.IsFalse(File.Exists(dir + "/large.bin"));
            byte[] mark = Enumerable.Repeat((byte)0x55, 1048576).ToArray();
            // Part 1 is overwritten with 0x55 bytes, so the final file shows whether existing
            // parts are reused rather than downloaded again.
            File.WriteAllBytes(part(1), mark);
            Menu("toolStripMenuItem4_Click", "small.txt");
            // toolStripMenuItem4 on the selected small.txt sets only that row to failed.
            Assert.AreEqual("large.bin:等待 small.txt:失败 pic.jpg:等待", Queue());
            Menu("toolStripMenuItem5_Click", "small.txt");
            Menu("TSITEM_PAUSE_ALL_Click", null);
            Assert.AreEqual("large.bin:失败 small.txt:失败 pic.jpg:失败", Queue());
            Menu("TSITEM_RESTORE_ALL_Click", null);
            Menu("TSITEM_DELE_Click", "pic.jpg");
            // After restore all, deleting pic.jpg removes its row and leaves the other two
            // waiting.
            Assert.AreEqual("large.bin:等待 small.txt:等待", Queue());
            // 再开始: temp 中已有的块不再下载 (第一块是上面换上的内容)
            Item("pic.jpg").Checked = false;
            Restore();
            // The result is the marked first part followed by the rest of the real data, so parts
            // already in temp were not downloaded again.
            CollectionAssert.AreEqual(mark.Concat(large.Skip(1048576)).ToArray(), File.ReadAllBytes(dir + "/large.bin"));
            // 全部暂停, 全部取消: 队列空, 还原结束
            Item("pic.jpg").Checked = true;
            boxes.Clear();
            Click("button3_Click_1");
            Assert.IsTrue(Stand.Pump(() => LV(2).Items.Count == 1, 10000));
            Menu("TSITEM_PAUSE_ALL_Click", null);
            Menu("TSITEM_DELE_ALL_Click", null);
            Assert.AreEqual(0, LV(2).Items.Count);
            // Deleting everything from the queue still ends the run with the single done message,
            // and pic.jpg is never written.
            Assert.AreEqual(new[] { Done }, boxes);
            Assert.IsFalse(File.Exists(dir + "/pic.jpg"));
        }

        [Test]
        public void StatusTab_ListsFinished_ListDeleteAndDelFileRemoveWithLog()
        {
            Open(3);
            string dir = ChooseFolder();
            Restore("big.bin", "small.txt");
            Click("Main_Restore_TAB_BTN2_Click");
            Assert.AreEqual(new[] { "big.bin", "small.txt" }, Col(LV(3), 1));
            // 文件列表按第 7 列排序后, 再按列数较少的下载列表的表头
            Stand.Call(m, "Main_Restore_LV1_ColumnClick", LV(1), new ColumnClickEventArgs(6));
            Stand.Call(m, "Main_Restore_LV3_ColumnClick", LV(3), new ColumnClickEventArgs(1));
            // LV1 is sorted by column index 6 first; one click on LV3's name column is then
            // expected to give the reverse of name order.
            Assert.AreEqual(new[] { "small.txt", "big.bin" }, Col(LV(3), 1));
            TreeNode types = TV(2).Nodes[0];
            // Only the two downloaded files are counted; of them, only small.txt has ftype 3.
            Assert.AreEqual(new[] { "全部文件(2)", "无分类文件", "普通文件(1)", "常用软件", "我的图片(1)" }, Texts(types).Take(5).ToArray());
            Select(TV(2), types.Nodes[4]);
            Assert.AreEqual(new[] { "small.txt" }, Col(LV(3), 1));
            // 列表菜单 "删除当前文件", 再树菜单 "批量文件删除" (DEL_FILE) 删全部
            LV(3).Items[0].Selected = true;
            Click("ToolStripMenuItem11_Click");
            Assert.IsFalse(File.Exists(dir + "/sub/small.txt"));
            Select(TV(2), types.Nodes[0]);
            Click("toolStripMenuItem6_Click");
            Assert.IsFalse(File.Exists(dir + "/big.bin"));
            Assert.AreEqual(0, LV(3).Items.Count);
            Assert.AreEqual("全部文件(0)", TV(2).Nodes[0].Nodes[0].Text);
            // The first two boxes, "[folder]" from ChooseFolder and the done message from Restore,
            // are skipped.
            Assert.AreEqual(new[] { "文件删除成功", "相应文件将被删除，是否确认删除？", "批量文件删除结束。" }, boxes.Skip(2).ToArray());
            Assert.AreEqual(2, Log("下载文件删除"));
        }

        [Test]
        public void Properties_OneBatchNodeAndDeleteMark_ChangeServerAndList()
        {
            Open(3);
            Item("big.bin").Checked = true;
            // With one file checked, the single-file property window opens; ftype 5 with sharing
            // gives type 2 on the server and stores the share password in spwd.txt.
            onDialog = f => Props(f, 5, true, "pw1");          // Property_From
            Click("toolStripMenuItem8_Click");
            Assert.AreEqual("共享,正常,5", Row("big.bin"));
            Assert.AreEqual("2,1,5", Svr("B1"));
            StringAssert.Contains("B1|pw1", File.ReadAllText(Stand.Data + "/files/demo/spwd.txt"));
            Item("big.bin").Checked = true;
            Item("small.txt").Checked = true;
            // With two files checked, the batch window opens instead; private gives type 1.
            onDialog = f => Props(f, 6, false, "");            // Property_From_Batch
            Click("toolStripMenuItem8_Click");
            Assert.AreEqual("私有,正常,6", Row("small.txt"));
            Assert.AreEqual("1,1,6", Svr("S1"));
            Assert.AreEqual("批量设置结束，成功 2 个，失败 0 个。", boxes.Last());
            Select(TV(1), TV(1).Nodes[0].Nodes[7]);            // 我的收藏: BATCH_PRO
            onDialog = f => Props(f, 2, true, "");
            Click("Main_Restore_TV1_CMS_Pro_Click");
            // BATCH_PRO from this node sets ftype 2, so the "常用软件" count becomes 2 and B1 on the
            // server reads 2,1,2.
            Assert.AreEqual("常用软件(2)", TV(1).Nodes[0].Nodes[3].Text);
            Assert.AreEqual("2,1,2", Svr("B1"));
            Select(TV(1), TV(1).Nodes[1].Nodes[0]);            // 目录 C:\D: BATCH_DELE 标记删除, 再恢复
            Select(TV(1), TV(1).Nodes[1].Nodes[0].Nodes[0]);
            Click("Main_Restore_TV1_CMS_Del_Click");
            Assert.AreEqual("批量文件删除结束，成功 2 个，失败 0 个。", boxes.Last());
            // Marking for deletion sets the server flag to 0 and shows "删除中" (deleting);
            // cancelling brings both back to 1 and normal.
            Assert.AreEqual(new[] { "删除中", "删除中" }, Col(LV(1), 5));
            Assert.AreEqual("2,0,2", Svr("S1"));
            Click("Main_Restore_TV1_CMS_Canl_Click");
            Assert.AreEqual(new[] { "正常", "正常" }, Col(LV(1), 5));
            Assert.AreEqual("2,1,2", Svr("S1"));
        }

        [Test]
        public void ColumnHeader_SortsThenReverses()
        {
            Open(3);
            Action<int> click = c => Stand.Call(m, "Main_Restore_LV1_ColumnClick", LV(1), new ColumnClickEventArgs(c));
            click(1);
            // The first click sorts by name ascending and puts ▲ in the header; a second click on
            // the same column reverses the order and shows ▼.
            Assert.AreEqual(new[] { "big.bin", "pic.jpg", "small.txt" }, Col(LV(1), 1));
            Assert.AreEqual("▲文件名", LV(1).Columns[1].Text);
            click(1);
            Assert.AreEqual(new[] { "small.txt", "pic.jpg", "big.bin" }, Col(LV(1), 1));
            Assert.AreEqual("▼文件名", LV(1).Columns[1].Text);
            click(3);
            // Column 3 is size: 300, 5000 and 2621563 bytes give pic, small, big, and the name
            // header loses its arrow.
            Assert.AreEqual(new[] { "pic.jpg", "small.txt", "big.bin" }, Col(LV(1), 1));
            Assert.AreEqual("文件名", LV(1).Columns[1].Text);
        }
    }
}
