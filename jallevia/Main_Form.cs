/*
 * Drives the main window of a folder backup client. It fills the setup page from the shared
 * Globalspace.Soft_Global settings and writes them back, and it switches panels from the query
 * string of the navigation page. A worker thread started by tmr_filemonitor rescans one upload
 * path per pass, and tmr_filemonitor_check decides when the next pass may start. Queue rows in
 * tbl_upload_fileinfo move through fld_flag values 0 waiting, 1 in progress, -1 failed and 9 done,
 * and both start and stop return in-progress rows to waiting. Each database helper opens and
 * closes its own OleDb connection, and a disabled Main_BackUp_Btn_BG is what marks a backup as
 * running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Web;
using System.IO;
using System.Diagnostics;


namespace jallevia
{
    public partial class Main_Form : System.Windows.Forms.Form
    {
        //系统设置初始化
        private void Func_Main_Setup()
        {
            Main_Setup_Info1.Text = "V1.11.00";
            Main_Setup_Info2.Text = Globalspace.Soft_Global.User_Files.ToString();
            Main_Setup_Info3.Text = Globalspace.Soft_Global.User_Name.ToString();
            // The byte limit is shown in units of 1,000,000 with an M suffix, so 50,000,000 reads
            // as 50M.
            Main_Setup_Info4.Text = (Globalspace.Soft_Global.User_Max_file /1000000).ToString() + "M";
            // Turns the stored extension list into a wildcard list for display, so ".exe|.bat"
            // becomes "*.exe;*.bat".
            Main_Setup_Info5.Text = Globalspace.Soft_Global.User_UnAllow_Ext.Replace("|",";").Replace(".","*.");
            Main_Setup_Info6.Text = (Globalspace.Soft_Global.User_Space/1000000).ToString() + "M/" + (Globalspace.Soft_Global.User_Max_Space/1000000).ToString() + "M";
            // Used space as a whole percentage, rounded up. For example, 30,500,000 of 100,000,000
            // gives 30.5, which shows as 31, so any nonzero use shows at least 1.
            int baifenbi=(int)Math.Ceiling(Convert.ToDouble(Globalspace.Soft_Global.User_Space) / Convert.ToDouble(Globalspace.Soft_Global.User_Max_Space) * 100);
            // Capped at 100 so an account over its quota still shows a full bar rather than a
            // value past the end.
            Main_Setup_Bar1.Value = (baifenbi>=100)?100:baifenbi;
            Main_Setup_TB_UPDIR.Text = Globalspace.Soft_Global.Upload_Paths;
            Main_Setup_TB_DOWNDIR.Text = Globalspace.Soft_Global.Download_Path;
            // Type 1 and any unknown value select the first option and lock the extension box.
            // Types 2 and 3 unlock it. The stored extension text is loaded in every branch, so it
            // survives a switch of type.
            switch (Globalspace.Soft_Global.Back_File_Type)
            {
                case "1":
                    SETUP_B_F_TYPE1.Checked =true;
                    SETUP_B_F_TYPE2.Checked =false;
                    SETUP_B_F_TYPE3.Checked =false;
                    SETUP_B_F_EXT.Text=Globalspace.Soft_Global.Back_File_Ext;
                    SETUP_B_F_EXT.Enabled =false;
                    break;
                case "2":
                    SETUP_B_F_TYPE1.Checked =false;
                    SETUP_B_F_TYPE2.Checked = true;
                    SETUP_B_F_TYPE3.Checked = false;
                    SETUP_B_F_EXT.Text = Globalspace.Soft_Global.Back_File_Ext;
                    SETUP_B_F_EXT.Enabled = true;
                    break;
                case "3":
                    SETUP_B_F_TYPE1.Checked =false;
                    SETUP_B_F_TYPE2.Checked =false;
                    SETUP_B_F_TYPE3.Checked =true;
                    SETUP_B_F_EXT.Text=Globalspace.Soft_Global.Back_File_Ext;
                    SETUP_B_F_EXT.Enabled =true;
                    break;
                default:
                    SETUP_B_F_TYPE1.Checked = true;
                    SETUP_B_F_TYPE2.Checked = false;
                    SETUP_B_F_TYPE3.Checked = false;
                    SETUP_B_F_EXT.Text = Globalspace.Soft_Global.Back_File_Ext;
                    SETUP_B_F_EXT.Enabled = false;
                    break;
            }
            // Each option box is ticked only when its stored value is exactly "1"; any other
            // value, null included, leaves it unticked. The save handler writes back only "1" or
            // "0".
            if (Globalspace.Soft_Global.Auto_Login == "1")
            {
                Main_Setup_CB_AU_LOGIN.Checked = true;
            }
            else
            {
                Main_Setup_CB_AU_LOGIN.Checked = false;
            }
            if (Globalspace.Soft_Global.Auto_Run == "1")
            {
                Main_Setup_CB_AU_RUN.Checked = true;
            }
            else
            {
                Main_Setup_CB_AU_RUN.Checked = false;
            }
            if (Globalspace.Soft_Global.Auto_BackUp == "1")
            {
                Main_Setup_CB_AU_BAK.Checked = true;
            }
            else
            {
                Main_Setup_CB_AU_BAK.Checked = false;
            }
            if (Globalspace.Soft_Global.Auto_Bk_Againt == "1")
            {
                Main_Setup_CB_Bk_Againt.Checked = true;
            }
            else
            {
                Main_Setup_CB_Bk_Againt.Checked = false;
            }
            if (Globalspace.Soft_Global.Auto_Bk_MThread == "1")
            {
                Main_Setup_CB_MTHREAD.Checked = true;
            }
            else
            {
                Main_Setup_CB_MTHREAD.Checked = false;
            }
            if (Globalspace.Soft_Global.Auto_Small == "1")
            {
                Main_Setup_CB_SMALL.Checked = true;
            }
            else
            {
                Main_Setup_CB_SMALL.Checked = false;
            }
            if (Globalspace.Soft_Global.Tis_Flag == "1")
            {
                Main_Setup_CB_TIS.Checked = true;
            }
            else
            {
                Main_Setup_CB_TIS.Checked = false;
            }
            // Both lists are emptied first because this method runs each time the setup page is
            // shown, and refilling without a clear would repeat the 99 entries.
            Main_Setup_CB_Mon.Items.Clear();
            Main_Setup_CB_Que.Items.Clear();
            for (int i = 1; i <= 99; i++)
            {
                Main_Setup_CB_Mon.Items.Add(i.ToString());
                // File_Mon_Time is kept in milliseconds and shown in seconds. 5000 matches i = 5
                // and selects index 4; a value with no match from 1 to 99 leaves the list without
                // a selection.
                if(Globalspace.Soft_Global.File_Mon_Time / 1000==i)
                {
                    Main_Setup_CB_Mon.SelectedIndex = i - 1;
                }

                Main_Setup_CB_Que.Items.Add(i.ToString());
                // Que_Lists is the row count that Func_UPDListView requests with "top". A value of
                // 20 selects index 19.
                if (Globalspace.Soft_Global.Que_Lists == i)
                {
                    Main_Setup_CB_Que.SelectedIndex = i - 1;
                }
  
            }
            // This only switches TMR_TIS on. Turning it off is handled by the save handler, which
            // sets it both ways.
            if (Globalspace.Soft_Global.Tis_Flag == "1")
            {
                TMR_TIS.Enabled = true;
            }
            //备份相关
            Main_BackUp_BKDir.Text=Globalspace.Soft_Global.Upload_Paths;
            Main_Restore_Dir.Text = Globalspace.Soft_Global.Download_Path; 

            //用户当前活跃天数
            string msg = string.Format("当前活跃天数: {0} 天", Convert.ToString(Globalspace.Soft_Global.User_Act_Times / 10.00));

            // The ranges below are contiguous and do not overlap, so exactly one badge from
            // imageList_lv index 0 to 12 is chosen. For example, 130 falls in 120 to 210 and picks
            // image 2; the image list must hold 13 images.
            if (Globalspace.Soft_Global.User_Act_Times < 50.00)
            {
                //初级
                pictureBox_lv.Image = imageList_lv.Images[0];
                toolTip1.SetToolTip(pictureBox_lv,msg);
            }
            if (Globalspace.Soft_Global.User_Act_Times >=50.00 && Globalspace.Soft_Global.User_Act_Times < 120.00)
            {
                pictureBox_lv.Image = imageList_lv.Images[1];
                toolTip1.SetToolTip(pictureBox_lv, msg);
            }
            if (Globalspace.Soft_Global.User_Act_Times >= 120.00 && Globalspace.Soft_Global.User_Act_Times < 210.00)
            {
                pictureBox_lv.Image = imageList_lv.Images[2];
                toolTip1.SetToolTip(pictureBox_lv, msg);
            }
            if (Globalspace.Soft_Global.User_Act_Times >= 210.00 && Globalspace.Soft_Global.User_Act_Times < 320.00)
            {
                pictureBox_lv.Image = imageList_lv.Images[3];
                toolTip1.SetToolTip(pictureBox_lv, msg);
            }
            if (Globalspace.Soft_Global.User_Act_Times >= 320.00 && Globalspace.Soft_Global.User_Act_Times < 450.00)
            {
                pictureBox_lv.Image = imageList_lv.Images[4];
                toolTip1.SetToolTip(pictureBox_lv, msg);
            }
            if (Globalspace.Soft_Global.User_Act_Times >= 450.00 && Globalspace.Soft_Global.User_Act_Times < 600.00)
            {
                pictureBox_lv.Image = imageList_lv.Images[5];
                toolTip1.SetToolTip(pictureBox_lv, msg);
            }
            if (Globalspace.Soft_Global.User_Act_Times >= 600.00 && Globalspace.Soft_Global.User_Act_Times < 770.00)
            {
                pictureBox_lv.Image = imageList_lv.Images[6];
                toolTip1.SetToolTip(pictureBox_lv, msg);
            }
            if (Globalspace.Soft_Global.User_Act_Times >= 770.00 && Globalspace.Soft_Global.User_Act_Times < 960.00)
            {
                pictureBox_lv.Image = imageList_lv.Images[7];
                toolTip1.SetToolTip(pictureBox_lv, msg);
            }
            if (Globalspace.Soft_Global.User_Act_Times >= 960.00 && Globalspace.Soft_Global.User_Act_Times < 1920.00)
            {
                pictureBox_lv.Image = imageList_lv.Images[8];
                toolTip1.SetToolTip(pictureBox_lv, msg);
            }
            if (Globalspace.Soft_Global.User_Act_Times >= 1920.00 && Globalspace.Soft_Global.User_Act_Times < 3200.00)
            {
                pictureBox_lv.Image = imageList_lv.Images[9];
                toolTip1.SetToolTip(pictureBox_lv, msg);
            }
            if (Globalspace.Soft_Global.User_Act_Times >= 3200.00 && Globalspace.Soft_Global.User_Act_Times < 11520.00)
            {
                pictureBox_lv.Image = imageList_lv.Images[10];
                toolTip1.SetToolTip(pictureBox_lv, msg);
            }
            if (Globalspace.Soft_Global.User_Act_Times >= 11520.00 && Globalspace.Soft_Global.User_Act_Times < 24960.00)
            {
                pictureBox_lv.Image = imageList_lv.Images[11];
                toolTip1.SetToolTip(pictureBox_lv, msg);
            }
            // 24960 and above share the last badge, with no upper bound.
            if (Globalspace.Soft_Global.User_Act_Times >= 24960.00)
            {
                pictureBox_lv.Image = imageList_lv.Images[12];
                toolTip1.SetToolTip(pictureBox_lv, msg);
            }
        }
        //备份任务界面初始化
        private void Func_BackUp_Init()
        {         
            // The backup page background is read from the UI folder beside the executable.
            string BackFile = Application.StartupPath + "/UI/bg_backup";
            // The previous background image is disposed before it is replaced, so each page switch
            // releases the image it loaded.
            if (BackgroundImage != null) BackgroundImage.Dispose();
            BackgroundImage = System.Drawing.Image.FromFile(BackFile);
            // The same position that Func_Show_Pan uses, so every page panel sits in one place.
            Main_BackUp_Pan.Location = new Point(27, 222);
            Main_BackUp_Pan.Visible = true;
            Main_Setup_Pan.Visible = false;
            Main_BackUp_Log_Pan.Visible = false;
            Main_Restore_Pan.Visible = false;
            Pan_Upd_log.Visible = false;
            Main_Vip_Pan.Visible = false;
            // The start button is enabled only while no backup runs. Returning to this page during
            // a backup therefore does not start it a second time.
            if (Globalspace.Soft_Global.Auto_BackUp == "1" && Main_BackUp_Btn_BG.Enabled==true)
            {           
                //自动运行备份任务
                Func_BK_BG();
            }
        }

        //监控目录,获取最新的文件列表
        private void Func_File_Monitor()
        {
            //切换磁盘扫描
            Globalspace.Soft_Global.Upload_Path_Idx++;
            // The index is advanced before the lookup, so each pass scans the path for the next
            // index of the configured upload paths.
            Globalspace.Soft_Global.Upload_Path=Globalspace.Soft_Global.Get_Cur_Upload_Path(Globalspace.Soft_Global.Upload_Path_Idx);
          
            string sql_del;
            OleDbConnection myConn_del = new OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            // The temp table is emptied before any scan, so rows from the previous pass are gone
            // even when the directory below does not exist.
            sql_del = "delete from tbl_upload_fileinfo_temp";
            myConn_del.Open();
            OleDbCommand myCommand_del = new OleDbCommand();
            myCommand_del.Connection = myConn_del;
            myCommand_del.CommandType = CommandType.Text;
            myCommand_del.CommandText = sql_del;
            myCommand_del.ExecuteNonQuery();
            myCommand_del.Dispose();
            myConn_del.Close();
            myConn_del.Dispose();

            //线程执行
            if (Directory.Exists(Globalspace.Soft_Global.Upload_Path))
            {
                // A new table is made on each pass. Its name and columns match
                // tbl_upload_fileinfo_temp, and the Globalspace scan methods below fill it from
                // the chosen path.
                Globalspace.Soft_Global.ds_total_files = new DataSet();
                Globalspace.Soft_Global.dt_total_files = new DataTable();
                Globalspace.Soft_Global.dt_total_files.TableName = "tbl_upload_fileinfo_temp";
                Globalspace.Soft_Global.dt_total_files.Columns.Add("fld_fid");
                Globalspace.Soft_Global.dt_total_files.Columns.Add("fld_fname");
                Globalspace.Soft_Global.dt_total_files.Columns.Add("fld_froot");
                Globalspace.Soft_Global.dt_total_files.Columns.Add("fld_fsub");
                Globalspace.Soft_Global.dt_total_files.Columns.Add("fld_fupdtime");
                Globalspace.Soft_Global.dt_total_files.Columns.Add("fld_fsize");
                Globalspace.Soft_Global.dt_total_files.Columns.Add("fld_update");
                Globalspace.Soft_Global.dt_total_files.Columns.Add("fld_fmd5");
                Globalspace.Soft_Global.dt_total_files.Columns.Add("fld_ffullname");
                Globalspace.Soft_Global.dt_total_files.Columns.Add("fld_file_ext");

                Globalspace.Soft_Global.GetFolder(Globalspace.Soft_Global.Upload_Path);

                Globalspace.Soft_Global.GetBackUpFiles();
            }
             
            // tmr_filemonitor_check_Tick reads this flag to decide whether a new pass may be
            // started. Only this thread is ended: th_filemonitor may already hold the next pass.
            th_filemonitor_end = true;
            System.Threading.Thread.CurrentThread.Abort();
            th_filemonitor = null;
        }

        //启动监控线程定时器
        private void tmr_filemonitor_Tick(object sender, EventArgs e)
        {
            // The timer switches itself off so that one tick starts only one thread.
            // tmr_filemonitor_check turns it back on once the pass has ended.
            tmr_filemonitor.Enabled = false;

            //监控线程
            th_filemonitor = new System.Threading.Thread(Func_File_Monitor);
            // The flag is cleared before Start, so the check timer cannot read the previous pass's
            // ended flag and launch a second pass alongside this one.
            th_filemonitor_end = false;
            th_filemonitor.Start();

        }
        //监测文件任务时间集成到一个定时器,并且控制是不是启动和关闭线程
        private void tmr_filemonitor_check_Tick(object sender, EventArgs e)
        {
            // While backuping is true, no scan is started. Setting the ended flag here means that
            // once backuping turns false, the next check tick re-enables the scan timer at once.
            if (backuping)
            {
                th_filemonitor_end=true;
                tmr_filemonitor.Enabled = false;               
            }
            else
            {
                // A null thread covers the first check after a backup starts, before any pass has
                // run.
                if (th_filemonitor_end || th_filemonitor==null)
                {
                    tmr_filemonitor.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the log list with this account's operation records, newest first.
        /// </summary>
        private void Func_LOGListView()
        {
            string sql_log;
            sql_log = "select fld_fname,fld_op_type,fld_result,fld_updtime from tbl_op_log where fld_acc=? order by fld_updtime desc";

            OleDbConnection myConn_log = new OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);

            myConn_log.Open();
            OleDbCommand myCommand_log = new OleDbCommand();
            myCommand_log.Connection = myConn_log;
            myCommand_log.CommandType = CommandType.Text;
            myCommand_log.CommandText = sql_log;
            // OleDb binds ? placeholders by position, so the @acc name is only a label; the order
            // of parameters is what matters.
            myCommand_log.Parameters.Add("@acc", OleDbType.VarChar,64).Value = Globalspace.Soft_Global.User_acc;
            OleDbDataReader dataReader_log = myCommand_log.ExecuteReader();
            // The list is cleared on every call, so it always mirrors the table.
            Main_BackUp_Log_LV.Items.Clear(); 
            while (dataReader_log.Read())
            {
                ListViewItem data_item = new ListViewItem();
                data_item.SubItems.Clear();
                // Index 0 of each item is left as the item text. Columns follow the order of these
                // Add calls (operation, file, result, time), not the column order of the select.
                data_item.SubItems.Add(dataReader_log["fld_op_type"].ToString());
                data_item.SubItems.Add(dataReader_log["fld_fname"].ToString());
                data_item.SubItems.Add(dataReader_log["fld_result"].ToString());
                data_item.SubItems.Add(dataReader_log["fld_updtime"].ToString());
                Main_BackUp_Log_LV.Items.Add(data_item);
            }
            dataReader_log.Close();
            dataReader_log.Dispose();
            myCommand_log.Dispose();
            myConn_log.Close();
            myConn_log.Dispose();

        }

        /// <summary>
        /// Shows up to Que_Lists queue rows that are not yet done. It reuses the list's existing
        /// items by position and trims any left over.
        /// </summary>
        private void Func_UPDListView()
        {
            string sql_queue;
            // lidxs ends as the index of the last row read, or -1 when the query returns nothing.
            int lidxs=-1;
            int layers = 0;
            // Rows are limited to roots among the configured upload paths, upper-cased and joined
            // by Format_In_Sql. Ordering by fld_flag descending lists in-progress rows (1) first,
            // then waiting (0), then failed (-1), each oldest-modified first.
            sql_queue = "select top "+Globalspace.Soft_Global.Que_Lists+" fld_listid,fld_fmd5,fld_fid,fld_fname,fld_froot,fld_fsub,fld_fupdtime,fld_fsize,fld_flag,fld_ftype,fld_ffullname,fld_up_fsize from tbl_upload_fileinfo where fld_acc=? and fld_froot in ("+Globalspace.Soft_Global.Format_In_Sql(Globalspace.Soft_Global.Upload_Paths.ToUpper(), ";")+") and fld_flag<>9 order by fld_flag desc,fld_fupdtime asc";

            OleDbConnection myConn_queue = new OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);

            myConn_queue.Open();
            OleDbCommand myCommand_queue = new OleDbCommand();
            myCommand_queue.Connection = myConn_queue;
            myCommand_queue.CommandType = CommandType.Text;
            myCommand_queue.CommandText = sql_queue;
            myCommand_queue.Parameters.Add("@acc", OleDbType.VarChar,64).Value = Globalspace.Soft_Global.User_acc;
            OleDbDataReader dataReader_queue = myCommand_queue.ExecuteReader();
            // Existing items are counted so that rows can be overwritten in place rather than
            // cleared and rebuilt on every refresh.
            layers = Main_BackUp_LV.Items.Count;
            //备份进度
            int img = 0; string fname = ""; string froot_sub = ""; string fsize = ""; string fupdtime = ""; string fstatus = ""; int ft_size = 0;string flist="";string fmd5="";string ffid="";string ffullname = "";
            int bkpro = 0;
            ListViewItem data_item_val;
            while (dataReader_queue.Read())
            {
                lidxs++;
                // Maps each flag to an image index and status text, with any unknown flag shown as
                // waiting.
                switch (int.Parse(dataReader_queue["fld_flag"].ToString()))
                {
                    case 0:
                        img = 0;
                        fstatus = "等待";
                        break;
                    case 1:
                        img = 1;
                        fstatus = "备份中";
                        break;
                    case -1:
                        img = 2;
                        fstatus = "失败";
                        break;
                    case 9:
                        img = 3;
                        fstatus = "成功";
                        break;
                    default:
                        img = 0;
                        fstatus = "等待";
                        break;
                }
                fname = dataReader_queue["fld_fname"].ToString();
                froot_sub = dataReader_queue["fld_froot"].ToString() + dataReader_queue["fld_fsub"].ToString();
                // Size in KB, rounded up, so a file of 1,500 bytes shows as 2.
                ft_size=(int)Math.Ceiling(Convert.ToDouble(dataReader_queue["fld_fsize"]) / Convert.ToDouble(1024));
                // The "N" format adds group separators and two decimals. The ".00" is removed and
                // the result padded on the left to 12 characters, so 1234 becomes "1,234" with
                // leading spaces under a culture that uses commas.
                fsize = string.Format("{0:N}", ft_size).Replace(".00","").PadLeft(12,' ');
                fupdtime = dataReader_queue["fld_fupdtime"].ToString();
                flist = dataReader_queue["fld_listid"].ToString();
                fmd5 = dataReader_queue["fld_fmd5"].ToString();
                ffid=dataReader_queue["fld_fid"].ToString();
                ffullname = dataReader_queue["fld_ffullname"].ToString();
                try
                {
                    //上传进度
                    bkpro = (int)Math.Ceiling(Convert.ToDouble(dataReader_queue["fld_up_fsize"])*Convert.ToDouble(100) / Convert.ToDouble(dataReader_queue["fld_fsize"]));
                }
                catch
                {
                    bkpro = 0;
                }

                // Rows past the existing item count are appended. Earlier rows overwrite the item
                // at the same position.
                if(lidxs>=layers)
                {
                    data_item_val = new ListViewItem() ;
                    data_item_val.SubItems.Clear();
                    data_item_val.ImageIndex = img;
                    data_item_val.SubItems.Add(bkpro.ToString());
                    data_item_val.SubItems.Add(fname);
                    data_item_val.SubItems.Add(froot_sub);
                    data_item_val.SubItems.Add(fsize);
                    data_item_val.SubItems.Add(fupdtime);
                    data_item_val.SubItems.Add(fstatus);
                    data_item_val.SubItems.Add(flist);
                    data_item_val.SubItems.Add(fmd5);
                    data_item_val.SubItems.Add(ffid);
                    data_item_val.SubItems.Add(ffullname);
                    Main_BackUp_LV.Items.Add(data_item_val);
                }
                else
                {
                    // Sub-item indexes 1 to 10 must stay in step with the order of the Add calls
                    // in the branch above.
                    Main_BackUp_LV.Items[lidxs].ImageIndex = img;
                    Main_BackUp_LV.Items[lidxs].SubItems[1].Text = bkpro.ToString();
                    Main_BackUp_LV.Items[lidxs].SubItems[2].Text = fname;
                    Main_BackUp_LV.Items[lidxs].SubItems[3].Text = froot_sub;
                    Main_BackUp_LV.Items[lidxs].SubItems[4].Text = fsize;
                    Main_BackUp_LV.Items[lidxs].SubItems[5].Text = fupdtime;
                    Main_BackUp_LV.Items[lidxs].SubItems[6].Text = fstatus;
                    Main_BackUp_LV.Items[lidxs].SubItems[7].Text = flist;
                    Main_BackUp_LV.Items[lidxs].SubItems[8].Text = fmd5;
                    Main_BackUp_LV.Items[lidxs].SubItems[9].Text = ffid;
                    Main_BackUp_LV.Items[lidxs].SubItems[10].Text = ffullname;
                }
       
               
            }
            dataReader_queue.Close();
            dataReader_queue.Dispose();
            myCommand_queue.Dispose();
            myConn_queue.Close();
            myConn_queue.Dispose();

            //表格余额值处理
            if(layers>lidxs)
            {
                for (int ia = layers-1; ia > lidxs; ia--)
                {
                    Main_BackUp_LV.Items[ia].Remove();
                }
            }
        }
        //获取需要备份的文件
        private bool Func_Get_Upload_File()
        {
            // Returns true only when a waiting row was found and Check_File_IfNew accepted it.
            bool ret = false;
            string sql_bkup;
            // Takes the single oldest waiting row (flag 0) for this account within the configured
            // roots.
            sql_bkup = "select top 1 fld_listid,fld_fmd5,fld_fid,fld_fname,fld_froot,fld_fsub,fld_fupdtime,fld_fsize,fld_flag,fld_ftype,fld_ffullname,fld_up_fsize from tbl_upload_fileinfo where fld_acc=? and fld_froot in (" + Globalspace.Soft_Global.Format_In_Sql(Globalspace.Soft_Global.Upload_Paths.ToUpper(), ";") + ") and fld_flag=0 order by fld_fupdtime asc";

            OleDbConnection myConn_bkup = new OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            myConn_bkup.Open();
            OleDbCommand myCommand_bkup = new OleDbCommand();
            myCommand_bkup.Connection = myConn_bkup;
            myCommand_bkup.CommandType = CommandType.Text;
            myCommand_bkup.CommandText = sql_bkup;
            myCommand_bkup.Parameters.Add("@acc", OleDbType.VarChar,64).Value = Globalspace.Soft_Global.User_acc;
            OleDbDataReader dataReader_bkup = myCommand_bkup.ExecuteReader();
            while (dataReader_bkup.Read())
            {
                ret = true;
                // Copies the row into the form's f_ fields. The casts to int require fld_listid
                // and fld_flag to be integer columns.
                f_listid=(int)(dataReader_bkup["fld_listid"]);
                f_name = dataReader_bkup["fld_fname"].ToString();
                f_md5 = dataReader_bkup["fld_fmd5"].ToString();
                f_fid = dataReader_bkup["fld_fid"].ToString();
                f_fullname = dataReader_bkup["fld_ffullname"].ToString();
                f_root = dataReader_bkup["fld_froot"].ToString();
                f_sub = dataReader_bkup["fld_fsub"].ToString();
                f_t_size = Convert.ToInt64(dataReader_bkup["fld_fsize"].ToString());
                f_up_fsize = Convert.ToInt64(dataReader_bkup["fld_up_fsize"].ToString());
                f_updtime = dataReader_bkup["fld_fupdtime"].ToString();
                f_status = (int)(dataReader_bkup["fld_flag"]);
                // Part and byte counters start from zero for the newly picked file.
                f_c_part = 0;
                f_c_size = 0;
                f_up_parts = "";
                backuping = false;
                // Part count with 1,048,576 bytes per part, rounded up. A file of 2,500,000 bytes
                // gives 2.38, so 3 parts; a file of 0 bytes gives 0 parts.
                f_t_part = (int)Math.Ceiling(Convert.ToDouble(f_t_size) / Convert.ToDouble(1048576));
            }

            dataReader_bkup.Close();
            dataReader_bkup.Dispose();
            myCommand_bkup.Dispose();
            myConn_bkup.Close();
            myConn_bkup.Dispose();

            if(ret)
            {
                //取出文件后，检查服务端的文件是不是最新
                if (Globalspace.Soft_Global.Check_File_IfNew(f_fullname,f_fid))
                {
                    //更新状态为备份中
                    Func_Upd_FileStatus(f_listid, 1,1);
                    ret = true;
                }
                else
                {
                    // On failure the row is marked -1 twice: the first call stamps the start time
                    // and the second stamps the end time, which is the time Func_Bk_Again measures
                    // from. A log entry is written, and the method returns false even though a row
                    // was read.
                    Func_Upd_FileStatus(f_listid,- 1,1);
                    Func_Upd_FileStatus(f_listid, -1, 2);
                    Func_Upd_Log(f_name, "备份", "备份失败，文件不存在或者内容已经更新。");
                    ret = false;
                   
                }
                
            }
            //重新加载列表
            Func_UPDListView();
            return ret;
        }
        //重置备份列表中止的备份文件
        private void Func_File_Reset()
        {
            string sql_bkup;
            // In-progress rows for this account go back to waiting, so a file interrupted by a
            // stop or restart is picked up again.
            sql_bkup = "update tbl_upload_fileinfo set fld_flag=0 where fld_acc=? and fld_flag=1";

            OleDbConnection myConn_bkup = new OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            myConn_bkup.Open();
            OleDbCommand myCommand_bkup = new OleDbCommand();
            myCommand_bkup.Connection = myConn_bkup;
            myCommand_bkup.CommandType = CommandType.Text;
            myCommand_bkup.CommandText = sql_bkup;
            myCommand_bkup.Parameters.Add("@acc", OleDbType.VarChar).Value = Globalspace.Soft_Global.User_acc;
            myCommand_bkup.ExecuteNonQuery();
            myCommand_bkup.Dispose();
            myConn_bkup.Close();
            myConn_bkup.Dispose();
        }

        /// <summary>
        /// Status -9 acts on the whole account. With flag -1, every row not yet done is marked
        /// failed and its end time stamped; with any other flag, only rows currently failed get
        /// that flag. Otherwise one row is updated, with Status 1 stamping the start time and any
        /// other value stamping the end time.
        /// </summary>
        private void Func_Upd_FileStatus(int lid, int flag,int Status)
        {
         
            string sql_upd;
            if (Status == -9)
            {
                //全部文件重新备份
                if (flag == -1)
                {
                    sql_upd = "update tbl_upload_fileinfo set fld_flag=?,fld_ed_time=now() where fld_acc=? and fld_flag<>9";
                }
                else
                {
                    sql_upd = "update tbl_upload_fileinfo set fld_flag=? where fld_acc=?  and fld_flag=-1";
                }
            }
            else
            {
                if (Status == 1)
                {
                    sql_upd = "update tbl_upload_fileinfo set fld_flag=?,fld_st_time=now() where fld_listid=?";                
                }
                else
                {
                    sql_upd = "update tbl_upload_fileinfo set fld_flag=?,fld_ed_time=now() where fld_listid=?";
                }
            }
            OleDbConnection myConn_upd = new OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            myConn_upd.Open();
            OleDbCommand myCommand_upd = new OleDbCommand();
            myCommand_upd.Connection = myConn_upd;
            myCommand_upd.CommandType = CommandType.Text;
            myCommand_upd.CommandText = sql_upd;
            // Parameters are added in the same order as the ? placeholders in the chosen
            // statement, with the flag always first.
            if (Status == -9)
            {
                //全部文件重新备份
                myCommand_upd.Parameters.Add("@flag", OleDbType.Integer).Value = flag;
                myCommand_upd.Parameters.Add("@acc", OleDbType.VarChar,64).Value = Globalspace.Soft_Global.User_acc;
            }
            else
            {
                myCommand_upd.Parameters.Add("@flag", OleDbType.Integer).Value = flag;
                myCommand_upd.Parameters.Add("@listid", OleDbType.Integer).Value = lid;

            }
            myCommand_upd.ExecuteNonQuery();
            myCommand_upd.Dispose();
            myConn_upd.Close();
            myConn_upd.Dispose();
        }
        /// <summary>
        /// lid -9 deletes every failed row for the account. Any other lid deletes only that row,
        /// and only when it is failed and belongs to this account.
        /// </summary>
        private void Func_Upd_Del_Fail(int lid)
        { 
            string sql_upd;
            if (lid == -9)
            {
                sql_upd = "delete from tbl_upload_fileinfo where fld_acc=? and fld_flag=-1";
            }
            else
            {
                sql_upd = "delete from tbl_upload_fileinfo where fld_listid=? and fld_acc=? and fld_flag=-1";
            }
            OleDbConnection myConn_upd = new OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            myConn_upd.Open();
            OleDbCommand myCommand_upd = new OleDbCommand();
            myCommand_upd.Connection = myConn_upd;
            myCommand_upd.CommandType = CommandType.Text;
            myCommand_upd.CommandText = sql_upd;
            if (lid == -9)
            {
                myCommand_upd.Parameters.Add("@acc", OleDbType.VarChar,64).Value = Globalspace.Soft_Global.User_acc;
            }
            else
            {
                // listid comes before acc to match the placeholder order of the single-row
                // statement.
                myCommand_upd.Parameters.Add("@listid", OleDbType.Integer).Value = lid;
                myCommand_upd.Parameters.Add("@acc", OleDbType.VarChar,64).Value = Globalspace.Soft_Global.User_acc;
            }
            myCommand_upd.ExecuteNonQuery();
            myCommand_upd.Dispose();
            myConn_upd.Close();
            myConn_upd.Dispose();

        }
        //失败文件，再次尝试
        private void Func_Bk_Again()
        {
            string sql_upd;
            // DateAdd with 'n' counts minutes, so only rows that failed at least five minutes ago
            // return to waiting. A row that failed at 10:00 qualifies from 10:05.
            sql_upd = "update tbl_upload_fileinfo set fld_flag=0 where fld_acc=? and fld_flag=-1 and fld_ed_time<=dateadd('n',-5,now())";
            OleDbConnection myConn_upd = new OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            myConn_upd.Open();
            OleDbCommand myCommand_upd = new OleDbCommand();
            myCommand_upd.Connection = myConn_upd;
            myCommand_upd.CommandType = CommandType.Text;
            myCommand_upd.CommandText = sql_upd;
            myCommand_upd.Parameters.Add("@acc", OleDbType.VarChar,64).Value = Globalspace.Soft_Global.User_acc;
            myCommand_upd.ExecuteNonQuery();
            myCommand_upd.Dispose();
            myConn_upd.Close();
            myConn_upd.Dispose();

        }

        private void Func_Upd_Log(string fname, string op_type, string result)
        { 
            //写备份日志
            string sql_log;
            // The record time comes from the database's now(), not from the client's clock.
            sql_log = "insert into TBL_OP_LOG (FLD_ACC,FLD_FNAME,FLD_OP_TYPE,FLD_RESULT,FLD_UPDTIME) values (?,?,?,?,now())";
            OleDbConnection myConn_log = new OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            myConn_log.Open();
            OleDbCommand myCommand_log = new OleDbCommand();
            myCommand_log.Connection = myConn_log;
            myCommand_log.CommandType = CommandType.Text;
            myCommand_log.CommandText = sql_log;
            myCommand_log.Parameters.Add("@acc", OleDbType.VarChar,64).Value = Globalspace.Soft_Global.User_acc;
            myCommand_log.Parameters.Add("@fname", OleDbType.VarChar,255).Value = fname;
            myCommand_log.Parameters.Add("@op_type", OleDbType.VarChar, 255).Value = op_type;
            // A null result is stored as fixed exception text instead of an empty value.
            myCommand_log.Parameters.Add("@result", OleDbType.VarChar, 255).Value = (result==null)?"异常":result;
            myCommand_log.ExecuteNonQuery();
            myCommand_log.Dispose();
            myConn_log.Close();
            myConn_log.Dispose();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // An empty or whitespace-only folder shows a message and opens the folder choice, then
            // returns without starting the backup.
            if(Main_BackUp_BKDir.Text.Trim() ==string.Empty)
            {
                MessageBox.Show("请选择准备进行备份的文件夹。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                Func_SetBackUp_Folder();
                return;
            }
            Func_BK_BG();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // A disabled start button means a backup is running, so stop acts only in that state.
            if (Main_BackUp_Btn_BG.Enabled == false)
            {
                Func_BK_ED();
            }
        }

        
    
        private void Func_BK_Exit()
        {
            // Killing the current process ends it at once, so FormClosed and its reset of
            // unfinished rows do not run on this path.
            Process p = Process.GetCurrentProcess();
            p.Kill();
            Application.Exit();
        }

        private void Func_BK_BG()
        {
            // Clears the status strip before the run starts.
            Main_BackUp_Tss_lab1.Text = "实时备份已启动.";
            Main_BackUp_Tss_bar.Value = 0;
            Main_BackUp_Tss_lab2.Text = "";
            Main_BackUp_Tss_lab3.Text = "";
            Main_BackUp_Tss_lab4.Text = "";
            // The folder choice buttons stay disabled while the backup runs, so the upload paths
            // cannot change mid-run.
            button5.Enabled = false;
            Backup_Btn_SelDirs.Enabled = false;
            Main_BackUp_Btn_BG.Enabled = false;

            //包括一些操作    
            Func_File_Reset();
            Func_UPDListView();

            //改变备份按钮状态
            tmr_filemonitor_check.Enabled = true;
            Main_BackUp_Btn_ED.Enabled = true;

            //启动备份
            Func_Backup_Start();
            
        }
        private void Func_BK_ED()
        {
            //文件监控
            tmr_filemonitor_check.Enabled = false;
            Main_BackUp_Btn_BG.Enabled = true;
            Main_BackUp_Btn_ED.Enabled = false;
            button5.Enabled = true;
            Backup_Btn_SelDirs.Enabled = true;

            //复位
            Func_File_Reset();

            //停止备份
            Func_Backup_Stop();
         
        }

        /// <summary>
        /// Starting only enables Main_BackUp_TMR_BKING; the upload work runs in that timer's tick.
        /// </summary>
        private void Func_Backup_Start()
        {
            Main_BackUp_TMR_BKING.Enabled = true;
        }

        private void Func_Backup_Stop()
        {
            Main_BackUp_TMR_BKING.Enabled = false;
            // Func_BackUpJob_End runs after the timer is off, so no further tick fires during it.
            Func_BackUpJob_End();
            Main_BackUp_Tss_lab1.Text = "实时备份已停止!";
            Main_BackUp_Tss_bar.Value = 0;
            Main_BackUp_Tss_lab2.Text = "";
            Main_BackUp_Tss_lab3.Text = "";
            Main_BackUp_Tss_lab4.Text = "";
        }

        public Main_Form()
        {
            InitializeComponent();
        }

        //窗体载入:系统设置初始化,载入导航页(首次载入显示备份页)
        private void Main_Form_Load(object sender, EventArgs e)
        {
            // Settings are loaded before navigation, so the setup controls are filled before any
            // page is shown.
            Func_Main_Setup();
            notifyIcon1.Visible = true;
            // Loads the navigation page from the UI folder. Its DocumentCompleted has an empty
            // query, so the backup page appears first.
            HTML_UI.Navigate(new Uri(Application.StartupPath + "/UI/nav.html"));
            // Setting Minimized triggers Main_Form_SizeChanged, which hides the window to the
            // tray.
            if (Globalspace.Soft_Global.Auto_Small == "1")
            {
                //自动最小化
                this.WindowState = FormWindowState.Minimized;
            }
        }

        //导航页:按链接参数切换页面
        private void HTML_UI_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Link query text picks the page, so "?log" becomes "log". An empty or unknown query
            // shows the backup page.
            switch (e.Url.Query.TrimStart('?'))
            {
                case "restore": Func_Restore_Init(); break;
                // Settings are reloaded each time the setup page opens, so any edits not saved are
                // discarded.
                case "setup": Func_Show_Pan(Main_Setup_Pan); Func_Main_Setup(); break;
                case "log": Func_Show_Pan(Main_BackUp_Log_Pan); Func_LOGListView(); break;
                case "update": Func_Show_Pan(Pan_Upd_log); break;
                case "vip": Func_Show_Pan(Main_Vip_Pan); break;
                default: Func_BackUp_Init(); break;
            }
        }

        //显示指定页面,隐藏其他页面
        private void Func_Show_Pan(Panel pan)
        {
            // Exactly the given panel is shown and all the others are hidden.
            foreach (Panel p in new Panel[] { Main_BackUp_Pan, Main_Restore_Pan, Main_Setup_Pan, Main_BackUp_Log_Pan, Pan_Upd_log, Main_Vip_Pan })
            {
                p.Visible = (p == pan);
            }
            pan.Location = new Point(27, 222);
        }

        //最小化到托盘
        private void Main_Form_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                // Hiding removes the window from the taskbar. The tray icon click brings it back,
                // and the balloon shows the backup and restore status for 3000 ms.
                this.Hide();
                notifyIcon1.BalloonTipText = Main_BackUp_Tss_lab1.Text + " " + Main_Restore_SS_Lab1.Text;
                notifyIcon1.ShowBalloonTip(3000);
            }
        }

        //退出:停止备份与还原,复位未完成的文件
        private void Main_Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Uses the same running tests as the stop buttons, so unfinished rows are reset before
            // the application exits.
            if (Main_BackUp_Btn_BG.Enabled == false)
            {
                Func_BK_ED();
            }
            if (Main_Restore_BG.Enabled == false)
            {
                Func_Restore_ED();
            }
            notifyIcon1.Visible = false;
            Application.Exit();
        }

        //保存系统设置
        private void Main_Setup_Btn1_Click(object sender, EventArgs e)
        {
            // Saving goes in order: the shared settings first, then the registry, then the Run
            // key, and finally the controls that use the settings right away.
            Globalspace.Soft_Global.Upload_Paths = Main_Setup_TB_UPDIR.Text.Trim();
            Globalspace.Soft_Global.Download_Path = Main_Setup_TB_DOWNDIR.Text.Trim();
            Globalspace.Soft_Global.Auto_Run = Main_Setup_CB_AU_RUN.Checked ? "1" : "0";
            Globalspace.Soft_Global.Auto_Login = Main_Setup_CB_AU_LOGIN.Checked ? "1" : "0";
            Globalspace.Soft_Global.Auto_BackUp = Main_Setup_CB_AU_BAK.Checked ? "1" : "0";
            Globalspace.Soft_Global.Auto_Bk_Againt = Main_Setup_CB_Bk_Againt.Checked ? "1" : "0";
            Globalspace.Soft_Global.Auto_Bk_MThread = Main_Setup_CB_MTHREAD.Checked ? "1" : "0";
            Globalspace.Soft_Global.Auto_Small = Main_Setup_CB_SMALL.Checked ? "1" : "0";
            Globalspace.Soft_Global.Tis_Flag = Main_Setup_CB_TIS.Checked ? "1" : "0";
            // The list index becomes milliseconds, so index 4 is saved as 5000. With no selection
            // the index is -1, which saves 0.
            Globalspace.Soft_Global.File_Mon_Time = (Main_Setup_CB_Mon.SelectedIndex + 1) * 1000;
            Globalspace.Soft_Global.Que_Lists = Main_Setup_CB_Que.SelectedIndex + 1;
            // Option 2 takes precedence over 3, and if neither is checked the type is 1.
            Globalspace.Soft_Global.Back_File_Type = SETUP_B_F_TYPE2.Checked ? "2" : (SETUP_B_F_TYPE3.Checked ? "3" : "1");
            Globalspace.Soft_Global.Back_File_Ext = SETUP_B_F_EXT.Text.Trim();

            Globalspace.Soft_Global.WTRegedit("eBAK", "Upload_Path", Globalspace.Soft_Global.Upload_Paths);
            Globalspace.Soft_Global.WTRegedit("eBAK", "Download_Path", Globalspace.Soft_Global.Download_Path);
            Globalspace.Soft_Global.WTRegedit("eBAK", "Auto_Run", Globalspace.Soft_Global.Auto_Run);
            Globalspace.Soft_Global.WTRegedit("eBAK", "Auto_Login", Globalspace.Soft_Global.Auto_Login);
            Globalspace.Soft_Global.WTRegedit("eBAK", "Auto_BackUp", Globalspace.Soft_Global.Auto_BackUp);
            Globalspace.Soft_Global.WTRegedit("eBAK", "Auto_Bk_Againt", Globalspace.Soft_Global.Auto_Bk_Againt);
            Globalspace.Soft_Global.WTRegedit("eBAK", "Auto_Bk_MThread", Globalspace.Soft_Global.Auto_Bk_MThread);
            Globalspace.Soft_Global.WTRegedit("eBAK", "Auto_Small", Globalspace.Soft_Global.Auto_Small);
            Globalspace.Soft_Global.WTRegedit("eBAK", "Tis_Flag", Globalspace.Soft_Global.Tis_Flag);
            Globalspace.Soft_Global.WTRegedit("eBAK", "File_Mon_Time", Globalspace.Soft_Global.File_Mon_Time.ToString());
            Globalspace.Soft_Global.WTRegedit("eBAK", "Que_Lists", Globalspace.Soft_Global.Que_Lists.ToString());
            Globalspace.Soft_Global.WTRegedit("eBAK", "Back_File_Type", Globalspace.Soft_Global.Back_File_Type);
            Globalspace.Soft_Global.WTRegedit("eBAK", "Back_File_Ext", Globalspace.Soft_Global.Back_File_Ext);

            //开机自动运行
            Microsoft.Win32.RegistryKey run = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
            if (Globalspace.Soft_Global.Auto_Run == "1")
            {
                // The path is wrapped in quotes so an install folder that contains spaces still
                // launches as a single command.
                run.SetValue("eBAK", "\"" + Application.ExecutablePath + "\"");
            }
            else
            {
                // Passing false means no exception is raised when the value is already absent.
                run.DeleteValue("eBAK", false);
            }
            run.Close();

            //立即生效
            Main_BackUp_BKDir.Text = Globalspace.Soft_Global.Upload_Paths;
            Main_Restore_Dir.Text = Globalspace.Soft_Global.Download_Path;
            TMR_TIS.Enabled = (Globalspace.Soft_Global.Tis_Flag == "1");
        }

        //托盘图标:还原窗口
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            this.Show();
            // Show comes first because minimizing hid the form. Restoring the state and activating
            // it then bring it to the front.
            this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        //托盘图标:显示当前状态
        private void notifyIcon1_MouseMove(object sender, MouseEventArgs e)
        {
            string tip = Main_BackUp_Tss_lab1.Text + " " + Main_Restore_SS_Lab1.Text;
            // The tooltip is cut to 63 characters so it stays within the length NotifyIcon.Text
            // accepts.
            notifyIcon1.Text = tip.Length > 63 ? tip.Substring(0, 63) : tip;
        }

        //托盘气泡关闭:恢复默认提示
        private void notifyIcon1_BalloonTipClosed(object sender, EventArgs e)
        {
            // Restores the fixed balloon text after a status balloon is closed.
            notifyIcon1.BalloonTipText = "信息提示";
        }
    }


}
