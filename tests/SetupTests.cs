// 系统设置、自动登录/最小化/开机运行、操作日志与温馨提示 (进程内)。
using System;
using System.Linq;
using System.Windows.Forms;
using Globalspace;
using jallevia;
using Microsoft.Win32;
using NUnit.Framework;

namespace tests
{
    [TestFixture]
    public class SetupTests
    {
        [SetUp] public void Up() { Client.Setup(); }
        /// <summary>
        /// Snapshots OpenForms with ToArray before disposing, because disposing a form removes it
        /// from that collection while it is being enumerated.
        /// </summary>
        [TearDown] public void Down() { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose(); Stand.StopServer(); }

        /// <summary>
        /// Reads a field of the form by name through Stand.Get and casts it to the control type the
        /// test expects, so a wrong name or type fails at this line.
        /// </summary>
        static T C<T>(Main_Form m, string name) { return (T)Stand.Get(m, name); }

        [Test]
        public void Settings_SaveTakesEffectAndComesBackAtNextStart_DefaultsDoNotSave()
        {
            Main_Form m = Client.Login();
            Client.Page(m, "setup", "Main_Setup_Pan");
            // Two folders joined by ';' check that the whole multi-folder string is saved as
            // typed.
            C<TextBox>(m, "Main_Setup_TB_UPDIR").Text = "/tmp/up1;/tmp/up2";
            C<TextBox>(m, "Main_Setup_TB_DOWNDIR").Text = "/tmp/down";
            C<ComboBox>(m, "Main_Setup_CB_Mon").SelectedIndex = 2;
            C<ComboBox>(m, "Main_Setup_CB_Que").SelectedIndex = 4;
            C<RadioButton>(m, "SETUP_B_F_TYPE3").Checked = true;
            C<TextBox>(m, "SETUP_B_F_EXT").Text = "tmp;bak";
            C<CheckBox>(m, "Main_Setup_CB_AU_BAK").Checked = false;
            C<CheckBox>(m, "Main_Setup_CB_MTHREAD").Checked = true;
            C<CheckBox>(m, "Main_Setup_CB_TIS").Checked = false;
            // Calls the save handler directly rather than clicking, so the new values apply at
            // once, with no message loop needed.
            Stand.Call(m, "Main_Setup_Btn1_Click", null, EventArgs.Empty);
            // Saving also pushes the upload folders to the backup page and the download folder to
            // the restore page.
            Assert.AreEqual("/tmp/up1;/tmp/up2", Client.Text(m, "Main_BackUp_BKDir"));
            Assert.AreEqual("/tmp/down", Client.Text(m, "Main_Restore_Dir"));
            // Combo index 2 is shown as "3" and stored as 3000.
            Assert.AreEqual(3000, Soft_Global.File_Mon_Time);
            // Index 4 is stored as 5, one more than the index.
            Assert.AreEqual(5, Soft_Global.Que_Lists);
            // Clearing the tips box stops the tip timer at save time, not only at the next start.
            Assert.IsFalse(C<Timer>(m, "TMR_TIS").Enabled);

            // 下次启动: Program 调用 GetDBConn, 设置页显示保存的值
            Soft_Global.Upload_Paths = Soft_Global.Back_File_Type = Soft_Global.Auto_Bk_MThread = "";
            // Blanks the globals first so that anything m2 shows can only have come from reloading
            // the saved settings.
            Soft_Global.File_Mon_Time = Soft_Global.Que_Lists = 1;
            // Reloads the settings the same way a fresh program start does, before a new main form
            // reads them.
            Soft_Global.GetDBConn(Application.StartupPath);
            Main_Form m2 = new Main_Form();
            m2.Show();
            Client.Page(m2, "setup", "Main_Setup_Pan");
            Assert.AreEqual("/tmp/up1;/tmp/up2", Client.Text(m2, "Main_Setup_TB_UPDIR"));
            Assert.AreEqual("3", C<ComboBox>(m2, "Main_Setup_CB_Mon").Text);
            Assert.AreEqual("5", C<ComboBox>(m2, "Main_Setup_CB_Que").Text);
            Assert.IsTrue(C<RadioButton>(m2, "SETUP_B_F_TYPE3").Checked);
            Assert.AreEqual("tmp;bak", Client.Text(m2, "SETUP_B_F_EXT"));
            Assert.IsFalse(C<CheckBox>(m2, "Main_Setup_CB_AU_BAK").Checked);
            Assert.IsTrue(C<CheckBox>(m2, "Main_Setup_CB_MTHREAD").Checked);

            // The defaults button only refills the page: folder becomes StartupPath\BACKUP and the
            // interval becomes "9".
            Stand.Call(m2, "Main_Setup_Btn2_Click", null, EventArgs.Empty);
            Assert.AreEqual(Application.StartupPath + "\\BACKUP", Client.Text(m2, "Main_Setup_TB_UPDIR"));
            Assert.AreEqual("9", C<ComboBox>(m2, "Main_Setup_CB_Mon").Text);
            // The global value and the stored "eBAK"/"Upload_Path" entry still hold the saved
            // folders, so defaults take effect only after a later save.
            Assert.AreEqual("/tmp/up1;/tmp/up2", Soft_Global.Upload_Paths);
            Assert.AreEqual("/tmp/up1;/tmp/up2", Soft_Global.RDRegedit("eBAK", "Upload_Path", ""));
        }

        [Test]
        public void AutoLoginAndMinimise_UseLastAccountAndTray_AutoRunWritesAndRemovesRunKey()
        {
            Main_Form m = Client.Login();
            Client.Page(m, "setup", "Main_Setup_Pan");
            // Checking auto-run and saving adds a value named "eBAK" under the current user's Run
            // key.
            C<CheckBox>(m, "Main_Setup_CB_AU_RUN").Checked = true;
            Stand.Call(m, "Main_Setup_Btn1_Click", null, EventArgs.Empty);
            RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
            // The stored command is the executable path wrapped in double quotes.
            Assert.AreEqual("\"" + Application.ExecutablePath + "\"", run.GetValue("eBAK"));
            C<CheckBox>(m, "Main_Setup_CB_AU_RUN").Checked = false;
            Stand.Call(m, "Main_Setup_Btn1_Click", null, EventArgs.Empty);
            // Unchecking and saving again removes the value rather than leaving it empty.
            Assert.IsNull(Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").GetValue("eBAK"));
            m.Dispose();

            // Clears the signed-in user so that the values asserted below must come from the
            // remembered last account.
            Soft_Global.User_acc = Soft_Global.User_Name = "";
            Soft_Global.Auto_Login = Soft_Global.Auto_Small = "1";
            new Login_Form().Show();
            // Login_Form opens the main form by itself; waits up to 15 s, pumping messages so its
            // timers can fire.
            Assert.IsTrue(Stand.Pump(() => Application.OpenForms.OfType<Main_Form>().Any(), 15000));
            Main_Form tray = Application.OpenForms.OfType<Main_Form>().Single();
            // Minimise-to-tray means the main form is both hidden and in the Minimized state.
            Assert.IsTrue(Stand.Pump(() => !tray.Visible && tray.WindowState == FormWindowState.Minimized, 5000));
            Assert.AreEqual("demo", Soft_Global.User_acc);
            Assert.AreEqual("演示用户", Soft_Global.User_Name);
        }

        [Test]
        public void Log_ListsNewestFirst_ButtonClearsIt()
        {
            Main_Form m = Client.Login();
            Stand.Call(m, "Func_Upd_Log", "a.txt", "备份", "成功");
            // More than a second between entries gives them different timestamps, so newest-first
            // order is fixed.
            System.Threading.Thread.Sleep(1100);
            Stand.Call(m, "Func_Upd_Log", "b.txt", "下载", "成功");
            Client.Page(m, "log", "Main_BackUp_Log_Pan");
            ListView lv = C<ListView>(m, "Main_BackUp_Log_LV");
            Assert.AreEqual(2, lv.Items.Count);
            // Joins one row's subitem texts with '|' so that the type, file and result columns can
            // be matched as one string.
            Func<int, string> row = i => string.Join("|", lv.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text));
            // The later entry (b.txt) must come first.
            StringAssert.Contains("下载|b.txt|成功", row(0));
            StringAssert.Contains("备份|a.txt|成功", row(1));
            Stand.Call(m, "Log_Btn_1_Click", null, EventArgs.Empty);
            Assert.AreEqual(0, lv.Items.Count);
        }

        [Test]
        public void Tips_ShowOnScheduleAndCloseThemselves_NoneWhenOff()
        {
            // Set before login, because the main form reads the flag when it starts and enables
            // TMR_TIS from it.
            Soft_Global.Tis_Flag = "1";
            Main_Form m = Client.Login();
            Timer tis = C<Timer>(m, "TMR_TIS");
            Assert.IsTrue(tis.Enabled);
            // Ticks are driven by hand: 29 ticks show no tip and the 30th shows exactly one.
            for (int i = 0; i < 29; i++) Stand.Call(m, "TMR_TIS_Tick", null, EventArgs.Empty);
            Assert.IsFalse(Application.OpenForms.OfType<Tis_Form>().Any());
            Stand.Call(m, "TMR_TIS_Tick", null, EventArgs.Empty);
            Tis_Form tip = Application.OpenForms.OfType<Tis_Form>().Single();
            // The tip grows until its height reaches HeightMax, and Pump lets its own timers run
            // meanwhile.
            Assert.IsTrue(Stand.Pump(() => tip.Height == tip.HeightMax, 5000));
            // Then it closes and disposes itself within 15 s, with no call from the test.
            Assert.IsTrue(Stand.Pump(() => tip.IsDisposed, 15000));
            Client.Page(m, "setup", "Main_Setup_Pan");
            C<CheckBox>(m, "Main_Setup_CB_TIS").Checked = false;
            Stand.Call(m, "Main_Setup_Btn1_Click", null, EventArgs.Empty);
            Assert.IsFalse(tis.Enabled);
        }
    }
}
