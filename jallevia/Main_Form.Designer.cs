using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
namespace jallevia
{
    public partial class Main_Form : Form
    {
        /// <summary>
        /// Designer layout: all panels start hidden and are stacked; code elsewhere toggles them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main_Form));
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("文件分类");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("已上传目录");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("文件分类");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("已还原目录");
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.pictureBox_lv = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.Main_Setup_Info6 = new System.Windows.Forms.Label();
            this.Main_Setup_Info5 = new System.Windows.Forms.Label();
            this.Main_Setup_Info2 = new System.Windows.Forms.Label();
            this.Main_Setup_Info4 = new System.Windows.Forms.Label();
            this.Main_Setup_Info3 = new System.Windows.Forms.Label();
            this.Main_Setup_Info1 = new System.Windows.Forms.Label();
            this.Main_Setup_Bar1 = new System.Windows.Forms.ProgressBar();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Main_Setup_Btn1 = new System.Windows.Forms.Button();
            this.Main_Setup_Btn2 = new System.Windows.Forms.Button();
            this.Main_Setup_Pan = new System.Windows.Forms.Panel();
            this.Main_Setup_AD_Bro_1 = new System.Windows.Forms.WebBrowser();
            this.Main_Setup_AD_Bro_2 = new System.Windows.Forms.WebBrowser();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Main_Setup_CB_MTHREAD = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.Main_Setup_CB_Bk_Againt = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.Main_Setup_CB_SMALL = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.Main_Setup_CB_AU_BAK = new System.Windows.Forms.CheckBox();
            this.Main_Setup_CB_AU_LOGIN = new System.Windows.Forms.CheckBox();
            this.Main_Setup_CB_TIS = new System.Windows.Forms.CheckBox();
            this.Main_Setup_CB_AU_RUN = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.Main_Setup_CB_Que = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.Main_Setup_CB_Mon = new System.Windows.Forms.ComboBox();
            this.Main_Setup_TB_UPDIR = new System.Windows.Forms.TextBox();
            this.Main_Setup_TB_DOWNDIR = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SETUP_B_F_EXT = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.SETUP_B_F_TYPE3 = new System.Windows.Forms.RadioButton();
            this.SETUP_B_F_TYPE2 = new System.Windows.Forms.RadioButton();
            this.SETUP_B_F_TYPE1 = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.Main_BackUp_Pan = new System.Windows.Forms.Panel();
            this.Main_BackUp_BKDir = new System.Windows.Forms.TextBox();
            this.Main_BackUp_LV = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.Main_BackUp_CMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSITEM_BAK_CMS_PAUSE = new System.Windows.Forms.ToolStripMenuItem();
            this.TSITEM_BAK_CMS__RESET = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSITEM_BAK_CMS_PAUSE_ALL = new System.Windows.Forms.ToolStripMenuItem();
            this.TSITEM_BAK_CMS_RESET_ALL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TSITEM_BAK_CMS_DELETE = new System.Windows.Forms.ToolStripMenuItem();
            this.TSITEM_BAK_CMS_DELETE_ALL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.TSITEM_BAK_CMS_STOP = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.Backup_Btn_SelDirs = new System.Windows.Forms.Button();
            this.Main_Backup_AD_Bro_2 = new System.Windows.Forms.WebBrowser();
            this.button5 = new System.Windows.Forms.Button();
            this.Main_BackUp_Btn_ED = new System.Windows.Forms.Button();
            this.Main_BackUp_Btn_BG = new System.Windows.Forms.Button();
            this.Main_BackUp_Tss = new System.Windows.Forms.StatusStrip();
            this.Main_BackUp_Tss_lab1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.Main_BackUp_Tss_bar = new System.Windows.Forms.ToolStripProgressBar();
            this.Main_BackUp_Tss_lab2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.Main_BackUp_Tss_lab3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.Main_BackUp_Tss_lab4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.Main_BackUp_CMS2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Main_BackUp_CMS2_Start = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.tmr_filemonitor = new System.Windows.Forms.Timer(this.components);
            this.tmr_filemonitor_check = new System.Windows.Forms.Timer(this.components);
            this.Main_BackUp_TMR_BKING = new System.Windows.Forms.Timer(this.components);
            this.Main_BackUp_Log_Pan = new System.Windows.Forms.Panel();
            this.Main_BackUp_Log_LV = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.Log_Btn_1 = new System.Windows.Forms.Button();
            this.Main_Restore_Pan = new System.Windows.Forms.Panel();
            this.Main_Restore_TAB_BTN2 = new System.Windows.Forms.Label();
            this.Main_Restore_TAB_BTN1 = new System.Windows.Forms.Label();
            this.Restore_BRO_AD = new System.Windows.Forms.WebBrowser();
            this.Main_Restore_Driver_LB2 = new System.Windows.Forms.Label();
            this.Main_Restore_Driver_Bar1 = new System.Windows.Forms.ProgressBar();
            this.Main_Restore_Driver_LB1 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.Main_Restore_Dir = new System.Windows.Forms.TextBox();
            this.Main_Restore_SS = new System.Windows.Forms.StatusStrip();
            this.Main_Restore_SS_Lab1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.Main_Restore_SS_Bar = new System.Windows.Forms.ToolStripProgressBar();
            this.Main_Restore_SS_Lab2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.Main_Restore_SS_Lab3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.Main_Restore_SS_Lab4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.Main_Restore_ED = new System.Windows.Forms.Button();
            this.Main_Restore_BG = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.Main_Restore_tab1 = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.Main_Restore_LV2 = new System.Windows.Forms.ListView();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.Main_Restore_CMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSITEM_PAUSE = new System.Windows.Forms.ToolStripMenuItem();
            this.TSITEM_RESTORE = new System.Windows.Forms.ToolStripMenuItem();
            this.TSITEM_DELE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSITEM_PAUSE_ALL = new System.Windows.Forms.ToolStripMenuItem();
            this.TSITEM_RESTORE_ALL = new System.Windows.Forms.ToolStripMenuItem();
            this.TSITEM_DELE_ALL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.TSITEM_RESTORE_STOP = new System.Windows.Forms.ToolStripMenuItem();
            this.Main_Restore_TV1 = new System.Windows.Forms.TreeView();
            this.Main_Restore_TV1_CMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Main_Restore_TV1_CMS_Pro = new System.Windows.Forms.ToolStripMenuItem();
            this.Main_Restore_TV1_CMS_Del = new System.Windows.Forms.ToolStripMenuItem();
            this.Main_Restore_TV1_CMS_Canl = new System.Windows.Forms.ToolStripMenuItem();
            this.Main_Restore_TV1_CMS_Ref = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.Main_Restore_CB1 = new System.Windows.Forms.CheckBox();
            this.Main_Restore_LV1 = new System.Windows.Forms.ListView();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.Main_Restore_tab2 = new System.Windows.Forms.Panel();
            this.Main_Restore_TV2 = new System.Windows.Forms.TreeView();
            this.Main_Restore_TV2_CMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.Main_Restore_LV3 = new System.Windows.Forms.ListView();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
            this.Main_Restore_CMS2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSITEM_RST_CMS2_DELE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSITEM_RST_CMS2_DELE_ALL = new System.Windows.Forms.ToolStripMenuItem();
            this.TSITEM_RST_CMS2_REF = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.Main_Restore_TMR_SVRFILE2 = new System.Windows.Forms.Timer(this.components);
            this.Main_Restore_TMR_LOCFILE = new System.Windows.Forms.Timer(this.components);
            this.Main_Restore_TMR_RSING = new System.Windows.Forms.Timer(this.components);
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.TMR_TIS = new System.Windows.Forms.Timer(this.components);
            this.Main_Bro_AD = new System.Windows.Forms.WebBrowser();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.HTML_UI = new System.Windows.Forms.WebBrowser();
            this.imageList_lv = new System.Windows.Forms.ImageList(this.components);
            this.Pan_Upd_log = new System.Windows.Forms.Panel();
            this.Upd_Log_Brow = new System.Windows.Forms.WebBrowser();
            this.Main_Vip_Pan = new System.Windows.Forms.Panel();
            this.webBrowser6 = new System.Windows.Forms.WebBrowser();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.Main_Top_Lable = new System.Windows.Forms.Label();
            this.Main_Backup_AD_Bro_1 = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_lv)).BeginInit();
            this.Main_Setup_Pan.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Main_BackUp_Pan.SuspendLayout();
            this.Main_BackUp_CMS.SuspendLayout();
            this.Main_BackUp_Tss.SuspendLayout();
            this.Main_BackUp_CMS2.SuspendLayout();
            this.Main_BackUp_Log_Pan.SuspendLayout();
            this.Main_Restore_Pan.SuspendLayout();
            this.Main_Restore_SS.SuspendLayout();
            this.Main_Restore_tab1.SuspendLayout();
            this.Main_Restore_CMS.SuspendLayout();
            this.Main_Restore_TV1_CMS.SuspendLayout();
            this.Main_Restore_tab2.SuspendLayout();
            this.Main_Restore_TV2_CMS.SuspendLayout();
            this.Main_Restore_CMS2.SuspendLayout();
            this.Pan_Upd_log.SuspendLayout();
            this.Main_Vip_Pan.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipText = "信息提示";
            this.notifyIcon1.BalloonTipTitle = "E备网客户端程序";
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.BalloonTipClosed += new System.EventHandler(this.notifyIcon1_BalloonTipClosed);
            this.notifyIcon1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseMove);
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // pictureBox_lv
            // 
            this.pictureBox_lv.Location = new System.Drawing.Point(124, 449);
            this.pictureBox_lv.Name = "pictureBox_lv";
            this.pictureBox_lv.Size = new System.Drawing.Size(64, 16);
            this.pictureBox_lv.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_lv.TabIndex = 34;
            this.pictureBox_lv.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(40, 451);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(89, 12);
            this.label17.TabIndex = 33;
            this.label17.Text = "会员活跃等级：";
            // 
            // Main_Setup_Info6
            // 
            this.Main_Setup_Info6.AutoSize = true;
            this.Main_Setup_Info6.Location = new System.Drawing.Point(740, 394);
            this.Main_Setup_Info6.Name = "Main_Setup_Info6";
            this.Main_Setup_Info6.Size = new System.Drawing.Size(0, 12);
            this.Main_Setup_Info6.TabIndex = 12;
            // 
            // Main_Setup_Info5
            // 
            this.Main_Setup_Info5.AutoSize = true;
            this.Main_Setup_Info5.Location = new System.Drawing.Point(421, 422);
            this.Main_Setup_Info5.Name = "Main_Setup_Info5";
            this.Main_Setup_Info5.Size = new System.Drawing.Size(0, 12);
            this.Main_Setup_Info5.TabIndex = 11;
            // 
            // Main_Setup_Info2
            // 
            this.Main_Setup_Info2.AutoSize = true;
            this.Main_Setup_Info2.Location = new System.Drawing.Point(421, 365);
            this.Main_Setup_Info2.Name = "Main_Setup_Info2";
            this.Main_Setup_Info2.Size = new System.Drawing.Size(0, 12);
            this.Main_Setup_Info2.TabIndex = 10;
            // 
            // Main_Setup_Info4
            // 
            this.Main_Setup_Info4.AutoSize = true;
            this.Main_Setup_Info4.Location = new System.Drawing.Point(124, 422);
            this.Main_Setup_Info4.Name = "Main_Setup_Info4";
            this.Main_Setup_Info4.Size = new System.Drawing.Size(0, 12);
            this.Main_Setup_Info4.TabIndex = 9;
            // 
            // Main_Setup_Info3
            // 
            this.Main_Setup_Info3.AutoSize = true;
            this.Main_Setup_Info3.Location = new System.Drawing.Point(124, 394);
            this.Main_Setup_Info3.Name = "Main_Setup_Info3";
            this.Main_Setup_Info3.Size = new System.Drawing.Size(0, 12);
            this.Main_Setup_Info3.TabIndex = 8;
            // 
            // Main_Setup_Info1
            // 
            this.Main_Setup_Info1.AutoSize = true;
            this.Main_Setup_Info1.Location = new System.Drawing.Point(124, 365);
            this.Main_Setup_Info1.Name = "Main_Setup_Info1";
            this.Main_Setup_Info1.Size = new System.Drawing.Size(0, 12);
            this.Main_Setup_Info1.TabIndex = 7;
            // 
            // Main_Setup_Bar1
            // 
            this.Main_Setup_Bar1.Location = new System.Drawing.Point(422, 392);
            this.Main_Setup_Bar1.Name = "Main_Setup_Bar1";
            this.Main_Setup_Bar1.Size = new System.Drawing.Size(313, 15);
            this.Main_Setup_Bar1.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(40, 394);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "当前用户名称：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(338, 422);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "受限文件类型：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(338, 365);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "已备份文件数：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(338, 394);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "空间使用情况：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 422);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "文件大小限制：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 365);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "当前软件版本：";
            // 
            // Main_Setup_Btn1
            // 
            this.Main_Setup_Btn1.BackColor = System.Drawing.Color.Transparent;
            this.Main_Setup_Btn1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Main_Setup_Btn1.BackgroundImage")));
            this.Main_Setup_Btn1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Main_Setup_Btn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Main_Setup_Btn1.Location = new System.Drawing.Point(442, 538);
            this.Main_Setup_Btn1.Name = "Main_Setup_Btn1";
            this.Main_Setup_Btn1.Size = new System.Drawing.Size(133, 37);
            this.Main_Setup_Btn1.TabIndex = 2;
            this.Main_Setup_Btn1.UseVisualStyleBackColor = false;
            this.Main_Setup_Btn1.Click += new System.EventHandler(this.Main_Setup_Btn1_Click);
            // 
            // Main_Setup_Btn2
            // 
            this.Main_Setup_Btn2.BackColor = System.Drawing.Color.Transparent;
            this.Main_Setup_Btn2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Main_Setup_Btn2.BackgroundImage")));
            this.Main_Setup_Btn2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Main_Setup_Btn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Main_Setup_Btn2.Location = new System.Drawing.Point(303, 538);
            this.Main_Setup_Btn2.Name = "Main_Setup_Btn2";
            this.Main_Setup_Btn2.Size = new System.Drawing.Size(140, 37);
            this.Main_Setup_Btn2.TabIndex = 3;
            this.Main_Setup_Btn2.UseVisualStyleBackColor = false;
            this.Main_Setup_Btn2.Click += new System.EventHandler(this.Main_Setup_Btn2_Click);
            // 
            // Main_Setup_Pan
            // 
            this.Main_Setup_Pan.BackColor = System.Drawing.Color.Transparent;
            this.Main_Setup_Pan.Controls.Add(this.Main_Setup_AD_Bro_1);
            this.Main_Setup_Pan.Controls.Add(this.Main_Setup_AD_Bro_2);
            this.Main_Setup_Pan.Controls.Add(this.button3);
            this.Main_Setup_Pan.Controls.Add(this.Main_Setup_Info4);
            this.Main_Setup_Pan.Controls.Add(this.groupBox2);
            this.Main_Setup_Pan.Controls.Add(this.Main_Setup_Info3);
            this.Main_Setup_Pan.Controls.Add(this.Main_Setup_TB_UPDIR);
            this.Main_Setup_Pan.Controls.Add(this.Main_Setup_Info1);
            this.Main_Setup_Pan.Controls.Add(this.Main_Setup_TB_DOWNDIR);
            this.Main_Setup_Pan.Controls.Add(this.Main_Setup_Bar1);
            this.Main_Setup_Pan.Controls.Add(this.groupBox1);
            this.Main_Setup_Pan.Controls.Add(this.pictureBox_lv);
            this.Main_Setup_Pan.Controls.Add(this.label14);
            this.Main_Setup_Pan.Controls.Add(this.Main_Setup_Btn2);
            this.Main_Setup_Pan.Controls.Add(this.button2);
            this.Main_Setup_Pan.Controls.Add(this.label17);
            this.Main_Setup_Pan.Controls.Add(this.label13);
            this.Main_Setup_Pan.Controls.Add(this.button1);
            this.Main_Setup_Pan.Controls.Add(this.Main_Setup_Btn1);
            this.Main_Setup_Pan.Controls.Add(this.Main_Setup_Info6);
            this.Main_Setup_Pan.Controls.Add(this.Main_Setup_Info5);
            this.Main_Setup_Pan.Controls.Add(this.Main_Setup_Info2);
            this.Main_Setup_Pan.Controls.Add(this.label1);
            this.Main_Setup_Pan.Controls.Add(this.label2);
            this.Main_Setup_Pan.Controls.Add(this.label3);
            this.Main_Setup_Pan.Controls.Add(this.label4);
            this.Main_Setup_Pan.Controls.Add(this.label5);
            this.Main_Setup_Pan.Controls.Add(this.label6);
            this.Main_Setup_Pan.Location = new System.Drawing.Point(870, 736);
            this.Main_Setup_Pan.Name = "Main_Setup_Pan";
            this.Main_Setup_Pan.Size = new System.Drawing.Size(923, 580);
            this.Main_Setup_Pan.TabIndex = 1;
            this.Main_Setup_Pan.Visible = false;
            // 
            // Main_Setup_AD_Bro_1
            // 
            this.Main_Setup_AD_Bro_1.AllowWebBrowserDrop = false;
            this.Main_Setup_AD_Bro_1.IsWebBrowserContextMenuEnabled = false;
            this.Main_Setup_AD_Bro_1.Location = new System.Drawing.Point(195, 1);
            this.Main_Setup_AD_Bro_1.MinimumSize = new System.Drawing.Size(15, 15);
            this.Main_Setup_AD_Bro_1.Name = "Main_Setup_AD_Bro_1";
            this.Main_Setup_AD_Bro_1.ScrollBarsEnabled = false;
            this.Main_Setup_AD_Bro_1.Size = new System.Drawing.Size(728, 18);
            this.Main_Setup_AD_Bro_1.TabIndex = 36;
            this.Main_Setup_AD_Bro_1.Url = new System.Uri("http://www.backup-portal.example/bcast_setup_1.html", System.UriKind.Absolute);
            this.Main_Setup_AD_Bro_1.WebBrowserShortcutsEnabled = false;
            // 
            // Main_Setup_AD_Bro_2
            // 
            this.Main_Setup_AD_Bro_2.AllowWebBrowserDrop = false;
            this.Main_Setup_AD_Bro_2.IsWebBrowserContextMenuEnabled = false;
            this.Main_Setup_AD_Bro_2.Location = new System.Drawing.Point(195, 328);
            this.Main_Setup_AD_Bro_2.MinimumSize = new System.Drawing.Size(15, 15);
            this.Main_Setup_AD_Bro_2.Name = "Main_Setup_AD_Bro_2";
            this.Main_Setup_AD_Bro_2.ScrollBarsEnabled = false;
            this.Main_Setup_AD_Bro_2.Size = new System.Drawing.Size(728, 18);
            this.Main_Setup_AD_Bro_2.TabIndex = 35;
            this.Main_Setup_AD_Bro_2.Url = new System.Uri("http://www.backup-portal.example/bcast_setup_2.html", System.UriKind.Absolute);
            this.Main_Setup_AD_Bro_2.WebBrowserShortcutsEnabled = false;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button3.BackgroundImage")));
            this.button3.Location = new System.Drawing.Point(783, 45);
            this.button3.Margin = new System.Windows.Forms.Padding(0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(45, 32);
            this.button3.TabIndex = 34;
            this.toolTip1.SetToolTip(this.button3, "多备份目录选择");
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click_2);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Main_Setup_CB_MTHREAD);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.Main_Setup_CB_Bk_Againt);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.Main_Setup_CB_SMALL);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.Main_Setup_CB_AU_BAK);
            this.groupBox2.Controls.Add(this.Main_Setup_CB_AU_LOGIN);
            this.groupBox2.Controls.Add(this.Main_Setup_CB_TIS);
            this.groupBox2.Controls.Add(this.Main_Setup_CB_AU_RUN);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.Main_Setup_CB_Que);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.Main_Setup_CB_Mon);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(588, 149);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(304, 135);
            this.groupBox2.TabIndex = 33;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "其他设置";
            // 
            // Main_Setup_CB_MTHREAD
            // 
            this.Main_Setup_CB_MTHREAD.AutoSize = true;
            this.Main_Setup_CB_MTHREAD.Checked = true;
            this.Main_Setup_CB_MTHREAD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Main_Setup_CB_MTHREAD.Location = new System.Drawing.Point(131, 67);
            this.Main_Setup_CB_MTHREAD.Name = "Main_Setup_CB_MTHREAD";
            this.Main_Setup_CB_MTHREAD.Size = new System.Drawing.Size(15, 14);
            this.Main_Setup_CB_MTHREAD.TabIndex = 48;
            this.toolTip1.SetToolTip(this.Main_Setup_CB_MTHREAD, "双线程备份将占用比较多的带宽，请根据实践情况进行选择。");
            this.Main_Setup_CB_MTHREAD.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(32, 68);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(101, 12);
            this.label21.TabIndex = 47;
            this.label21.Text = "启用双线程备份：";
            // 
            // Main_Setup_CB_Bk_Againt
            // 
            this.Main_Setup_CB_Bk_Againt.AutoSize = true;
            this.Main_Setup_CB_Bk_Againt.Checked = true;
            this.Main_Setup_CB_Bk_Againt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Main_Setup_CB_Bk_Againt.Location = new System.Drawing.Point(269, 92);
            this.Main_Setup_CB_Bk_Againt.Name = "Main_Setup_CB_Bk_Againt";
            this.Main_Setup_CB_Bk_Againt.Size = new System.Drawing.Size(15, 14);
            this.Main_Setup_CB_Bk_Againt.TabIndex = 46;
            this.Main_Setup_CB_Bk_Againt.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(182, 93);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(89, 12);
            this.label20.TabIndex = 45;
            this.label20.Text = "失败自动重备：";
            // 
            // Main_Setup_CB_SMALL
            // 
            this.Main_Setup_CB_SMALL.AutoSize = true;
            this.Main_Setup_CB_SMALL.Checked = true;
            this.Main_Setup_CB_SMALL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Main_Setup_CB_SMALL.Location = new System.Drawing.Point(269, 67);
            this.Main_Setup_CB_SMALL.Name = "Main_Setup_CB_SMALL";
            this.Main_Setup_CB_SMALL.Size = new System.Drawing.Size(15, 14);
            this.Main_Setup_CB_SMALL.TabIndex = 44;
            this.Main_Setup_CB_SMALL.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(193, 68);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 12);
            this.label19.TabIndex = 43;
            this.label19.Text = "自动最小化：";
            // 
            // Main_Setup_CB_AU_BAK
            // 
            this.Main_Setup_CB_AU_BAK.AutoSize = true;
            this.Main_Setup_CB_AU_BAK.Checked = true;
            this.Main_Setup_CB_AU_BAK.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Main_Setup_CB_AU_BAK.Location = new System.Drawing.Point(131, 46);
            this.Main_Setup_CB_AU_BAK.Name = "Main_Setup_CB_AU_BAK";
            this.Main_Setup_CB_AU_BAK.Size = new System.Drawing.Size(15, 14);
            this.Main_Setup_CB_AU_BAK.TabIndex = 32;
            this.Main_Setup_CB_AU_BAK.UseVisualStyleBackColor = true;
            // 
            // Main_Setup_CB_AU_LOGIN
            // 
            this.Main_Setup_CB_AU_LOGIN.AutoSize = true;
            this.Main_Setup_CB_AU_LOGIN.Checked = true;
            this.Main_Setup_CB_AU_LOGIN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Main_Setup_CB_AU_LOGIN.Location = new System.Drawing.Point(269, 23);
            this.Main_Setup_CB_AU_LOGIN.Name = "Main_Setup_CB_AU_LOGIN";
            this.Main_Setup_CB_AU_LOGIN.Size = new System.Drawing.Size(15, 14);
            this.Main_Setup_CB_AU_LOGIN.TabIndex = 38;
            this.Main_Setup_CB_AU_LOGIN.UseVisualStyleBackColor = true;
            // 
            // Main_Setup_CB_TIS
            // 
            this.Main_Setup_CB_TIS.AutoSize = true;
            this.Main_Setup_CB_TIS.Checked = true;
            this.Main_Setup_CB_TIS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Main_Setup_CB_TIS.Location = new System.Drawing.Point(269, 46);
            this.Main_Setup_CB_TIS.Name = "Main_Setup_CB_TIS";
            this.Main_Setup_CB_TIS.Size = new System.Drawing.Size(15, 14);
            this.Main_Setup_CB_TIS.TabIndex = 41;
            this.Main_Setup_CB_TIS.UseVisualStyleBackColor = true;
            // 
            // Main_Setup_CB_AU_RUN
            // 
            this.Main_Setup_CB_AU_RUN.AutoSize = true;
            this.Main_Setup_CB_AU_RUN.Checked = true;
            this.Main_Setup_CB_AU_RUN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Main_Setup_CB_AU_RUN.Location = new System.Drawing.Point(131, 23);
            this.Main_Setup_CB_AU_RUN.Name = "Main_Setup_CB_AU_RUN";
            this.Main_Setup_CB_AU_RUN.Size = new System.Drawing.Size(15, 14);
            this.Main_Setup_CB_AU_RUN.TabIndex = 31;
            this.Main_Setup_CB_AU_RUN.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(205, 46);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 12);
            this.label16.TabIndex = 42;
            this.label16.Text = "温馨提示：";
            // 
            // Main_Setup_CB_Que
            // 
            this.Main_Setup_CB_Que.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Main_Setup_CB_Que.FormattingEnabled = true;
            this.Main_Setup_CB_Que.Location = new System.Drawing.Point(131, 112);
            this.Main_Setup_CB_Que.Name = "Main_Setup_CB_Que";
            this.Main_Setup_CB_Que.Size = new System.Drawing.Size(47, 20);
            this.Main_Setup_CB_Que.TabIndex = 40;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(17, 117);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(119, 12);
            this.label15.TabIndex = 39;
            this.label15.Text = "备份/下载队列个数：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(205, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 37;
            this.label12.Text = "自动登录：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 93);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 12);
            this.label11.TabIndex = 36;
            this.label11.Text = "文件扫描间隔(秒)：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(21, 46);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 12);
            this.label10.TabIndex = 35;
            this.label10.Text = "自动启动实时备份：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(119, 12);
            this.label9.TabIndex = 34;
            this.label9.Text = "开机自动运行E备网：";
            // 
            // Main_Setup_CB_Mon
            // 
            this.Main_Setup_CB_Mon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Main_Setup_CB_Mon.FormattingEnabled = true;
            this.Main_Setup_CB_Mon.Location = new System.Drawing.Point(131, 87);
            this.Main_Setup_CB_Mon.Name = "Main_Setup_CB_Mon";
            this.Main_Setup_CB_Mon.Size = new System.Drawing.Size(47, 20);
            this.Main_Setup_CB_Mon.TabIndex = 33;
            // 
            // Main_Setup_TB_UPDIR
            // 
            this.Main_Setup_TB_UPDIR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Main_Setup_TB_UPDIR.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Main_Setup_TB_UPDIR.Location = new System.Drawing.Point(135, 50);
            this.Main_Setup_TB_UPDIR.Name = "Main_Setup_TB_UPDIR";
            this.Main_Setup_TB_UPDIR.ReadOnly = true;
            this.Main_Setup_TB_UPDIR.Size = new System.Drawing.Size(596, 23);
            this.Main_Setup_TB_UPDIR.TabIndex = 20;
            // 
            // Main_Setup_TB_DOWNDIR
            // 
            this.Main_Setup_TB_DOWNDIR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Main_Setup_TB_DOWNDIR.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Main_Setup_TB_DOWNDIR.Location = new System.Drawing.Point(135, 87);
            this.Main_Setup_TB_DOWNDIR.Name = "Main_Setup_TB_DOWNDIR";
            this.Main_Setup_TB_DOWNDIR.ReadOnly = true;
            this.Main_Setup_TB_DOWNDIR.Size = new System.Drawing.Size(596, 23);
            this.Main_Setup_TB_DOWNDIR.TabIndex = 23;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SETUP_B_F_EXT);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.SETUP_B_F_TYPE3);
            this.groupBox1.Controls.Add(this.SETUP_B_F_TYPE2);
            this.groupBox1.Controls.Add(this.SETUP_B_F_TYPE1);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(35, 149);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(511, 135);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "文件备份规则";
            // 
            // SETUP_B_F_EXT
            // 
            this.SETUP_B_F_EXT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SETUP_B_F_EXT.Font = new System.Drawing.Font("宋体", 9F);
            this.SETUP_B_F_EXT.Location = new System.Drawing.Point(95, 80);
            this.SETUP_B_F_EXT.Name = "SETUP_B_F_EXT";
            this.SETUP_B_F_EXT.Size = new System.Drawing.Size(398, 21);
            this.SETUP_B_F_EXT.TabIndex = 21;
            this.toolTip1.SetToolTip(this.SETUP_B_F_EXT, "文件扩展名,多个扩展名请用\";\"号隔开，如 rar;jpg");
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(17, 85);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 12);
            this.label18.TabIndex = 22;
            this.label18.Text = "文件扩展名：";
            // 
            // SETUP_B_F_TYPE3
            // 
            this.SETUP_B_F_TYPE3.AutoSize = true;
            this.SETUP_B_F_TYPE3.Location = new System.Drawing.Point(255, 41);
            this.SETUP_B_F_TYPE3.Name = "SETUP_B_F_TYPE3";
            this.SETUP_B_F_TYPE3.Size = new System.Drawing.Size(143, 16);
            this.SETUP_B_F_TYPE3.TabIndex = 2;
            this.SETUP_B_F_TYPE3.Text = "以下扩展名的文件除外";
            this.SETUP_B_F_TYPE3.UseVisualStyleBackColor = true;
            this.SETUP_B_F_TYPE3.CheckedChanged += new System.EventHandler(this.SETUP_B_F_TYPE3_CheckedChanged);
            // 
            // SETUP_B_F_TYPE2
            // 
            this.SETUP_B_F_TYPE2.AutoSize = true;
            this.SETUP_B_F_TYPE2.Location = new System.Drawing.Point(96, 41);
            this.SETUP_B_F_TYPE2.Name = "SETUP_B_F_TYPE2";
            this.SETUP_B_F_TYPE2.Size = new System.Drawing.Size(155, 16);
            this.SETUP_B_F_TYPE2.TabIndex = 1;
            this.SETUP_B_F_TYPE2.Text = "只备份以下扩展名的文件";
            this.SETUP_B_F_TYPE2.UseVisualStyleBackColor = true;
            this.SETUP_B_F_TYPE2.CheckedChanged += new System.EventHandler(this.SETUP_B_F_TYPE2_CheckedChanged);
            // 
            // SETUP_B_F_TYPE1
            // 
            this.SETUP_B_F_TYPE1.AutoSize = true;
            this.SETUP_B_F_TYPE1.Checked = true;
            this.SETUP_B_F_TYPE1.Location = new System.Drawing.Point(20, 41);
            this.SETUP_B_F_TYPE1.Name = "SETUP_B_F_TYPE1";
            this.SETUP_B_F_TYPE1.Size = new System.Drawing.Size(71, 16);
            this.SETUP_B_F_TYPE1.TabIndex = 0;
            this.SETUP_B_F_TYPE1.TabStop = true;
            this.SETUP_B_F_TYPE1.Text = "全部文件";
            this.SETUP_B_F_TYPE1.UseVisualStyleBackColor = true;
            this.SETUP_B_F_TYPE1.CheckedChanged += new System.EventHandler(this.SETUP_B_F_TYPE1_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(40, 92);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(101, 12);
            this.label14.TabIndex = 25;
            this.label14.Text = "文件还原的目录：";
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.Location = new System.Drawing.Point(734, 82);
            this.button2.Margin = new System.Windows.Forms.Padding(0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(45, 32);
            this.button2.TabIndex = 24;
            this.toolTip1.SetToolTip(this.button2, "选择文件还原或下载时保存的目录");
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(40, 55);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(101, 12);
            this.label13.TabIndex = 22;
            this.label13.Text = "计划备份的目录：";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button1.Location = new System.Drawing.Point(734, 45);
            this.button1.Margin = new System.Windows.Forms.Padding(0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(45, 32);
            this.button1.TabIndex = 21;
            this.toolTip1.SetToolTip(this.button1, "单备份目录快捷选择");
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // Main_BackUp_Pan
            // 
            this.Main_BackUp_Pan.AutoScroll = true;
            this.Main_BackUp_Pan.BackColor = System.Drawing.Color.Transparent;
            this.Main_BackUp_Pan.Controls.Add(this.Main_Backup_AD_Bro_1);
            this.Main_BackUp_Pan.Controls.Add(this.Main_BackUp_BKDir);
            this.Main_BackUp_Pan.Controls.Add(this.Main_BackUp_LV);
            this.Main_BackUp_Pan.Controls.Add(this.label8);
            this.Main_BackUp_Pan.Controls.Add(this.Backup_Btn_SelDirs);
            this.Main_BackUp_Pan.Controls.Add(this.Main_Backup_AD_Bro_2);
            this.Main_BackUp_Pan.Controls.Add(this.button5);
            this.Main_BackUp_Pan.Controls.Add(this.Main_BackUp_Btn_ED);
            this.Main_BackUp_Pan.Controls.Add(this.Main_BackUp_Btn_BG);
            this.Main_BackUp_Pan.Controls.Add(this.Main_BackUp_Tss);
            this.Main_BackUp_Pan.Location = new System.Drawing.Point(711, 773);
            this.Main_BackUp_Pan.Name = "Main_BackUp_Pan";
            this.Main_BackUp_Pan.Size = new System.Drawing.Size(923, 458);
            this.Main_BackUp_Pan.TabIndex = 3;
            this.Main_BackUp_Pan.Visible = false;
            // 
            // Main_BackUp_BKDir
            // 
            this.Main_BackUp_BKDir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Main_BackUp_BKDir.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Main_BackUp_BKDir.Location = new System.Drawing.Point(113, 26);
            this.Main_BackUp_BKDir.Name = "Main_BackUp_BKDir";
            this.Main_BackUp_BKDir.ReadOnly = true;
            this.Main_BackUp_BKDir.Size = new System.Drawing.Size(525, 23);
            this.Main_BackUp_BKDir.TabIndex = 15;
            // 
            // Main_BackUp_LV
            // 
            this.Main_BackUp_LV.AllowDrop = true;
            this.Main_BackUp_LV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Main_BackUp_LV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader25,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.Main_BackUp_LV.ContextMenuStrip = this.Main_BackUp_CMS;
            this.Main_BackUp_LV.FullRowSelect = true;
            this.Main_BackUp_LV.GridLines = true;
            this.Main_BackUp_LV.LargeImageList = this.imageList1;
            this.Main_BackUp_LV.Location = new System.Drawing.Point(2, 123);
            this.Main_BackUp_LV.MultiSelect = false;
            this.Main_BackUp_LV.Name = "Main_BackUp_LV";
            this.Main_BackUp_LV.Size = new System.Drawing.Size(918, 310);
            this.Main_BackUp_LV.SmallImageList = this.imageList1;
            this.Main_BackUp_LV.TabIndex = 2;
            this.toolTip1.SetToolTip(this.Main_BackUp_LV, "将目录拖拉到此处可进行备份;点击鼠标左右键可暂停/恢复备份\r\n");
            this.Main_BackUp_LV.UseCompatibleStateImageBehavior = false;
            this.Main_BackUp_LV.View = System.Windows.Forms.View.Details;
            this.Main_BackUp_LV.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Main_BackUp_LV_MouseClick);
            this.Main_BackUp_LV.DragDrop += new System.Windows.Forms.DragEventHandler(this.Main_BackUp_LV_DragDrop);
            this.Main_BackUp_LV.DragEnter += new System.Windows.Forms.DragEventHandler(this.Main_BackUp_LV_DragEnter);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 28;
            // 
            // columnHeader25
            // 
            this.columnHeader25.DisplayIndex = 6;
            this.columnHeader25.Text = "完成度";
            this.columnHeader25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader25.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.DisplayIndex = 1;
            this.columnHeader2.Text = "文件名称";
            this.columnHeader2.Width = 185;
            // 
            // columnHeader3
            // 
            this.columnHeader3.DisplayIndex = 2;
            this.columnHeader3.Text = "文件路径";
            this.columnHeader3.Width = 325;
            // 
            // columnHeader4
            // 
            this.columnHeader4.DisplayIndex = 3;
            this.columnHeader4.Text = "文件大小(K)";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 85;
            // 
            // columnHeader5
            // 
            this.columnHeader5.DisplayIndex = 4;
            this.columnHeader5.Text = "文件更新时间";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader5.Width = 130;
            // 
            // columnHeader6
            // 
            this.columnHeader6.DisplayIndex = 5;
            this.columnHeader6.Text = "状态";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 55;
            // 
            // Main_BackUp_CMS
            // 
            this.Main_BackUp_CMS.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.Main_BackUp_CMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSITEM_BAK_CMS_PAUSE,
            this.TSITEM_BAK_CMS__RESET,
            this.toolStripSeparator3,
            this.TSITEM_BAK_CMS_PAUSE_ALL,
            this.TSITEM_BAK_CMS_RESET_ALL,
            this.toolStripSeparator4,
            this.TSITEM_BAK_CMS_DELETE,
            this.TSITEM_BAK_CMS_DELETE_ALL,
            this.toolStripSeparator6,
            this.TSITEM_BAK_CMS_STOP});
            this.Main_BackUp_CMS.Name = "Main_BackUp_CMS";
            this.Main_BackUp_CMS.Size = new System.Drawing.Size(177, 204);
            // 
            // TSITEM_BAK_CMS_PAUSE
            // 
            this.TSITEM_BAK_CMS_PAUSE.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_BAK_CMS_PAUSE.Image")));
            this.TSITEM_BAK_CMS_PAUSE.Name = "TSITEM_BAK_CMS_PAUSE";
            this.TSITEM_BAK_CMS_PAUSE.Size = new System.Drawing.Size(176, 26);
            this.TSITEM_BAK_CMS_PAUSE.Text = "暂停当前备份";
            this.TSITEM_BAK_CMS_PAUSE.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // TSITEM_BAK_CMS__RESET
            // 
            this.TSITEM_BAK_CMS__RESET.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_BAK_CMS__RESET.Image")));
            this.TSITEM_BAK_CMS__RESET.Name = "TSITEM_BAK_CMS__RESET";
            this.TSITEM_BAK_CMS__RESET.Size = new System.Drawing.Size(176, 26);
            this.TSITEM_BAK_CMS__RESET.Text = "恢复当前备份";
            this.TSITEM_BAK_CMS__RESET.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(173, 6);
            // 
            // TSITEM_BAK_CMS_PAUSE_ALL
            // 
            this.TSITEM_BAK_CMS_PAUSE_ALL.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_BAK_CMS_PAUSE_ALL.Image")));
            this.TSITEM_BAK_CMS_PAUSE_ALL.Name = "TSITEM_BAK_CMS_PAUSE_ALL";
            this.TSITEM_BAK_CMS_PAUSE_ALL.Size = new System.Drawing.Size(176, 26);
            this.TSITEM_BAK_CMS_PAUSE_ALL.Text = "暂停全部备份";
            this.TSITEM_BAK_CMS_PAUSE_ALL.Click += new System.EventHandler(this.TSITEM_BAK_CMS_PAUSE_ALL_Click);
            // 
            // TSITEM_BAK_CMS_RESET_ALL
            // 
            this.TSITEM_BAK_CMS_RESET_ALL.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_BAK_CMS_RESET_ALL.Image")));
            this.TSITEM_BAK_CMS_RESET_ALL.Name = "TSITEM_BAK_CMS_RESET_ALL";
            this.TSITEM_BAK_CMS_RESET_ALL.Size = new System.Drawing.Size(176, 26);
            this.TSITEM_BAK_CMS_RESET_ALL.Text = "恢复全部备份";
            this.TSITEM_BAK_CMS_RESET_ALL.Click += new System.EventHandler(this.TSITEM_BAK_CMS_RESET_ALL_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(173, 6);
            // 
            // TSITEM_BAK_CMS_DELETE
            // 
            this.TSITEM_BAK_CMS_DELETE.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_BAK_CMS_DELETE.Image")));
            this.TSITEM_BAK_CMS_DELETE.Name = "TSITEM_BAK_CMS_DELETE";
            this.TSITEM_BAK_CMS_DELETE.Size = new System.Drawing.Size(176, 26);
            this.TSITEM_BAK_CMS_DELETE.Text = "删除当前失败队列";
            this.TSITEM_BAK_CMS_DELETE.Click += new System.EventHandler(this.TSITEM_BAK_CMS_DELETE_Click);
            // 
            // TSITEM_BAK_CMS_DELETE_ALL
            // 
            this.TSITEM_BAK_CMS_DELETE_ALL.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_BAK_CMS_DELETE_ALL.Image")));
            this.TSITEM_BAK_CMS_DELETE_ALL.Name = "TSITEM_BAK_CMS_DELETE_ALL";
            this.TSITEM_BAK_CMS_DELETE_ALL.Size = new System.Drawing.Size(176, 26);
            this.TSITEM_BAK_CMS_DELETE_ALL.Text = "删除全部失败队列";
            this.TSITEM_BAK_CMS_DELETE_ALL.Click += new System.EventHandler(this.TSITEM_BAK_CMS_DELETE_ALL_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(173, 6);
            // 
            // TSITEM_BAK_CMS_STOP
            // 
            this.TSITEM_BAK_CMS_STOP.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_BAK_CMS_STOP.Image")));
            this.TSITEM_BAK_CMS_STOP.Name = "TSITEM_BAK_CMS_STOP";
            this.TSITEM_BAK_CMS_STOP.Size = new System.Drawing.Size(176, 26);
            this.TSITEM_BAK_CMS_STOP.Text = "停止备份";
            this.TSITEM_BAK_CMS_STOP.Click += new System.EventHandler(this.TSITEM_BAK_CMS_STOP_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "download.png");
            this.imageList1.Images.SetKeyName(1, "finish.png");
            this.imageList1.Images.SetKeyName(2, "info.png");
            this.imageList1.Images.SetKeyName(3, "stop.png");
            this.imageList1.Images.SetKeyName(4, "upload.png");
            this.imageList1.Images.SetKeyName(5, "wait.png");
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(25, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "选择备份目录：";
            // 
            // Backup_Btn_SelDirs
            // 
            this.Backup_Btn_SelDirs.BackColor = System.Drawing.SystemColors.Control;
            this.Backup_Btn_SelDirs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Backup_Btn_SelDirs.Image = ((System.Drawing.Image)(resources.GetObject("Backup_Btn_SelDirs.Image")));
            this.Backup_Btn_SelDirs.Location = new System.Drawing.Point(689, 21);
            this.Backup_Btn_SelDirs.Margin = new System.Windows.Forms.Padding(0);
            this.Backup_Btn_SelDirs.Name = "Backup_Btn_SelDirs";
            this.Backup_Btn_SelDirs.Size = new System.Drawing.Size(45, 32);
            this.Backup_Btn_SelDirs.TabIndex = 33;
            this.toolTip1.SetToolTip(this.Backup_Btn_SelDirs, "多备份目录选择");
            this.Backup_Btn_SelDirs.UseVisualStyleBackColor = false;
            this.Backup_Btn_SelDirs.Click += new System.EventHandler(this.Backup_Btn_SelDirs_Click);
            // 
            // Main_Backup_AD_Bro_2
            // 
            this.Main_Backup_AD_Bro_2.AllowWebBrowserDrop = false;
            this.Main_Backup_AD_Bro_2.IsWebBrowserContextMenuEnabled = false;
            this.Main_Backup_AD_Bro_2.Location = new System.Drawing.Point(194, 97);
            this.Main_Backup_AD_Bro_2.MinimumSize = new System.Drawing.Size(18, 18);
            this.Main_Backup_AD_Bro_2.Name = "Main_Backup_AD_Bro_2";
            this.Main_Backup_AD_Bro_2.ScrollBarsEnabled = false;
            this.Main_Backup_AD_Bro_2.Size = new System.Drawing.Size(728, 18);
            this.Main_Backup_AD_Bro_2.TabIndex = 32;
            this.Main_Backup_AD_Bro_2.Url = new System.Uri("http://www.backup-portal.example/bcast_backup_2.html", System.UriKind.Absolute);
            this.Main_Backup_AD_Bro_2.WebBrowserShortcutsEnabled = false;
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.Transparent;
            this.button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button5.Image = ((System.Drawing.Image)(resources.GetObject("button5.Image")));
            this.button5.Location = new System.Drawing.Point(642, 21);
            this.button5.Margin = new System.Windows.Forms.Padding(0);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(45, 32);
            this.button5.TabIndex = 16;
            this.toolTip1.SetToolTip(this.button5, "单备份目录快捷选择");
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // Main_BackUp_Btn_ED
            // 
            this.Main_BackUp_Btn_ED.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Main_BackUp_Btn_ED.Image = ((System.Drawing.Image)(resources.GetObject("Main_BackUp_Btn_ED.Image")));
            this.Main_BackUp_Btn_ED.Location = new System.Drawing.Point(817, 4);
            this.Main_BackUp_Btn_ED.Margin = new System.Windows.Forms.Padding(0);
            this.Main_BackUp_Btn_ED.Name = "Main_BackUp_Btn_ED";
            this.Main_BackUp_Btn_ED.Size = new System.Drawing.Size(64, 64);
            this.Main_BackUp_Btn_ED.TabIndex = 5;
            this.toolTip1.SetToolTip(this.Main_BackUp_Btn_ED, "停止实时备份");
            this.Main_BackUp_Btn_ED.UseVisualStyleBackColor = true;
            this.Main_BackUp_Btn_ED.Click += new System.EventHandler(this.button2_Click);
            // 
            // Main_BackUp_Btn_BG
            // 
            this.Main_BackUp_Btn_BG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Main_BackUp_Btn_BG.Image = ((System.Drawing.Image)(resources.GetObject("Main_BackUp_Btn_BG.Image")));
            this.Main_BackUp_Btn_BG.Location = new System.Drawing.Point(749, 4);
            this.Main_BackUp_Btn_BG.Margin = new System.Windows.Forms.Padding(0);
            this.Main_BackUp_Btn_BG.Name = "Main_BackUp_Btn_BG";
            this.Main_BackUp_Btn_BG.Size = new System.Drawing.Size(64, 64);
            this.Main_BackUp_Btn_BG.TabIndex = 4;
            this.toolTip1.SetToolTip(this.Main_BackUp_Btn_BG, "启动实时备份");
            this.Main_BackUp_Btn_BG.UseVisualStyleBackColor = true;
            this.Main_BackUp_Btn_BG.Click += new System.EventHandler(this.button1_Click);
            // 
            // Main_BackUp_Tss
            // 
            this.Main_BackUp_Tss.BackColor = System.Drawing.Color.Transparent;
            this.Main_BackUp_Tss.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Main_BackUp_Tss.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.Main_BackUp_Tss.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Main_BackUp_Tss_lab1,
            this.Main_BackUp_Tss_bar,
            this.Main_BackUp_Tss_lab2,
            this.Main_BackUp_Tss_lab3,
            this.Main_BackUp_Tss_lab4,
            this.toolStripStatusLabel2});
            this.Main_BackUp_Tss.Location = new System.Drawing.Point(0, 436);
            this.Main_BackUp_Tss.Name = "Main_BackUp_Tss";
            this.Main_BackUp_Tss.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.Main_BackUp_Tss.Size = new System.Drawing.Size(923, 22);
            this.Main_BackUp_Tss.SizingGrip = false;
            this.Main_BackUp_Tss.TabIndex = 2;
            this.Main_BackUp_Tss.Text = "statusStrip1";
            // 
            // Main_BackUp_Tss_lab1
            // 
            this.Main_BackUp_Tss_lab1.AutoSize = false;
            this.Main_BackUp_Tss_lab1.Name = "Main_BackUp_Tss_lab1";
            this.Main_BackUp_Tss_lab1.Size = new System.Drawing.Size(350, 17);
            this.Main_BackUp_Tss_lab1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Main_BackUp_Tss_bar
            // 
            this.Main_BackUp_Tss_bar.AutoSize = false;
            this.Main_BackUp_Tss_bar.Name = "Main_BackUp_Tss_bar";
            this.Main_BackUp_Tss_bar.Size = new System.Drawing.Size(205, 16);
            this.Main_BackUp_Tss_bar.ToolTipText = "文件上传进度";
            // 
            // Main_BackUp_Tss_lab2
            // 
            this.Main_BackUp_Tss_lab2.AutoSize = false;
            this.Main_BackUp_Tss_lab2.Name = "Main_BackUp_Tss_lab2";
            this.Main_BackUp_Tss_lab2.Size = new System.Drawing.Size(200, 17);
            this.Main_BackUp_Tss_lab2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Main_BackUp_Tss_lab3
            // 
            this.Main_BackUp_Tss_lab3.AutoSize = false;
            this.Main_BackUp_Tss_lab3.Name = "Main_BackUp_Tss_lab3";
            this.Main_BackUp_Tss_lab3.Size = new System.Drawing.Size(80, 17);
            this.Main_BackUp_Tss_lab3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Main_BackUp_Tss_lab4
            // 
            this.Main_BackUp_Tss_lab4.AutoSize = false;
            this.Main_BackUp_Tss_lab4.Name = "Main_BackUp_Tss_lab4";
            this.Main_BackUp_Tss_lab4.Size = new System.Drawing.Size(80, 17);
            this.Main_BackUp_Tss_lab4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Main_BackUp_Tss_lab4.ToolTipText = "用时";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(131, 17);
            this.toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            // 
            // Main_BackUp_CMS2
            // 
            this.Main_BackUp_CMS2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.Main_BackUp_CMS2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Main_BackUp_CMS2_Start,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9});
            this.Main_BackUp_CMS2.Name = "Main_BackUp_CMS";
            this.Main_BackUp_CMS2.Size = new System.Drawing.Size(165, 118);
            // 
            // Main_BackUp_CMS2_Start
            // 
            this.Main_BackUp_CMS2_Start.Image = ((System.Drawing.Image)(resources.GetObject("Main_BackUp_CMS2_Start.Image")));
            this.Main_BackUp_CMS2_Start.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Main_BackUp_CMS2_Start.Name = "Main_BackUp_CMS2_Start";
            this.Main_BackUp_CMS2_Start.Size = new System.Drawing.Size(164, 38);
            this.Main_BackUp_CMS2_Start.Text = "启动下载";
            this.Main_BackUp_CMS2_Start.Click += new System.EventHandler(this.Main_BackUp_CMS2_Start_Click_1);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem8.Image")));
            this.toolStripMenuItem8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(164, 38);
            this.toolStripMenuItem8.Text = "设置文件属性";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem9.Image")));
            this.toolStripMenuItem9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(164, 38);
            this.toolStripMenuItem9.Text = "刷新列表";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // tmr_filemonitor
            // 
            this.tmr_filemonitor.Interval = 500;
            this.tmr_filemonitor.Tick += new System.EventHandler(this.tmr_filemonitor_Tick);
            // 
            // tmr_filemonitor_check
            // 
            this.tmr_filemonitor_check.Tick += new System.EventHandler(this.tmr_filemonitor_check_Tick);
            // 
            // Main_BackUp_TMR_BKING
            // 
            this.Main_BackUp_TMR_BKING.Tick += new System.EventHandler(this.Main_BackUp_TMR_BKING_Tick);
            // 
            // Main_BackUp_Log_Pan
            // 
            this.Main_BackUp_Log_Pan.BackColor = System.Drawing.Color.Transparent;
            this.Main_BackUp_Log_Pan.Controls.Add(this.Main_BackUp_Log_LV);
            this.Main_BackUp_Log_Pan.Controls.Add(this.Log_Btn_1);
            this.Main_BackUp_Log_Pan.Location = new System.Drawing.Point(938, 692);
            this.Main_BackUp_Log_Pan.Name = "Main_BackUp_Log_Pan";
            this.Main_BackUp_Log_Pan.Size = new System.Drawing.Size(923, 561);
            this.Main_BackUp_Log_Pan.TabIndex = 4;
            this.Main_BackUp_Log_Pan.Visible = false;
            // 
            // Main_BackUp_Log_LV
            // 
            this.Main_BackUp_Log_LV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.Main_BackUp_Log_LV.FullRowSelect = true;
            this.Main_BackUp_Log_LV.GridLines = true;
            this.Main_BackUp_Log_LV.Location = new System.Drawing.Point(0, 0);
            this.Main_BackUp_Log_LV.Name = "Main_BackUp_Log_LV";
            this.Main_BackUp_Log_LV.Size = new System.Drawing.Size(923, 459);
            this.Main_BackUp_Log_LV.TabIndex = 0;
            this.Main_BackUp_Log_LV.UseCompatibleStateImageBehavior = false;
            this.Main_BackUp_Log_LV.View = System.Windows.Forms.View.Details;
            this.Main_BackUp_Log_LV.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.Main_BackUp_Log_LV_ColumnClick);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Width = 10;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "操作类型";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "文件名称";
            this.columnHeader8.Width = 380;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "结果";
            this.columnHeader9.Width = 300;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "时间";
            this.columnHeader10.Width = 130;
            // 
            // Log_Btn_1
            // 
            this.Log_Btn_1.BackColor = System.Drawing.Color.Transparent;
            this.Log_Btn_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Log_Btn_1.BackgroundImage")));
            this.Log_Btn_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Log_Btn_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Log_Btn_1.Location = new System.Drawing.Point(410, 512);
            this.Log_Btn_1.Name = "Log_Btn_1";
            this.Log_Btn_1.Size = new System.Drawing.Size(151, 37);
            this.Log_Btn_1.TabIndex = 1;
            this.toolTip1.SetToolTip(this.Log_Btn_1, "点击可清空日志");
            this.Log_Btn_1.UseVisualStyleBackColor = false;
            this.Log_Btn_1.Click += new System.EventHandler(this.Log_Btn_1_Click);
            // 
            // Main_Restore_Pan
            // 
            this.Main_Restore_Pan.BackColor = System.Drawing.Color.Transparent;
            this.Main_Restore_Pan.Controls.Add(this.Main_Restore_TAB_BTN2);
            this.Main_Restore_Pan.Controls.Add(this.Main_Restore_TAB_BTN1);
            this.Main_Restore_Pan.Controls.Add(this.Restore_BRO_AD);
            this.Main_Restore_Pan.Controls.Add(this.Main_Restore_Driver_LB2);
            this.Main_Restore_Pan.Controls.Add(this.Main_Restore_Driver_Bar1);
            this.Main_Restore_Pan.Controls.Add(this.Main_Restore_Driver_LB1);
            this.Main_Restore_Pan.Controls.Add(this.button4);
            this.Main_Restore_Pan.Controls.Add(this.Main_Restore_Dir);
            this.Main_Restore_Pan.Controls.Add(this.Main_Restore_SS);
            this.Main_Restore_Pan.Controls.Add(this.Main_Restore_ED);
            this.Main_Restore_Pan.Controls.Add(this.Main_Restore_BG);
            this.Main_Restore_Pan.Controls.Add(this.label7);
            this.Main_Restore_Pan.Controls.Add(this.Main_Restore_tab1);
            this.Main_Restore_Pan.Controls.Add(this.Main_Restore_tab2);
            this.Main_Restore_Pan.Location = new System.Drawing.Point(27, 222);
            this.Main_Restore_Pan.Name = "Main_Restore_Pan";
            this.Main_Restore_Pan.Size = new System.Drawing.Size(923, 458);
            this.Main_Restore_Pan.TabIndex = 5;
            this.Main_Restore_Pan.Visible = false;
            // 
            // Main_Restore_TAB_BTN2
            // 
            this.Main_Restore_TAB_BTN2.Location = new System.Drawing.Point(153, 92);
            this.Main_Restore_TAB_BTN2.Name = "Main_Restore_TAB_BTN2";
            this.Main_Restore_TAB_BTN2.Size = new System.Drawing.Size(143, 29);
            this.Main_Restore_TAB_BTN2.TabIndex = 30;
            this.Main_Restore_TAB_BTN2.Click += new System.EventHandler(this.Main_Restore_TAB_BTN2_Click);
            // 
            // Main_Restore_TAB_BTN1
            // 
            this.Main_Restore_TAB_BTN1.Location = new System.Drawing.Point(3, 92);
            this.Main_Restore_TAB_BTN1.Name = "Main_Restore_TAB_BTN1";
            this.Main_Restore_TAB_BTN1.Size = new System.Drawing.Size(143, 29);
            this.Main_Restore_TAB_BTN1.TabIndex = 22;
            this.Main_Restore_TAB_BTN1.Click += new System.EventHandler(this.Main_Restore_TAB_BTN1_Click);
            // 
            // Restore_BRO_AD
            // 
            this.Restore_BRO_AD.AllowWebBrowserDrop = false;
            this.Restore_BRO_AD.IsWebBrowserContextMenuEnabled = false;
            this.Restore_BRO_AD.Location = new System.Drawing.Point(322, 97);
            this.Restore_BRO_AD.MinimumSize = new System.Drawing.Size(18, 18);
            this.Restore_BRO_AD.Name = "Restore_BRO_AD";
            this.Restore_BRO_AD.ScrollBarsEnabled = false;
            this.Restore_BRO_AD.Size = new System.Drawing.Size(600, 18);
            this.Restore_BRO_AD.TabIndex = 27;
            this.Restore_BRO_AD.Url = new System.Uri("http://www.backup-portal.example/bcast_restore_1.html", System.UriKind.Absolute);
            this.Restore_BRO_AD.WebBrowserShortcutsEnabled = false;
            // 
            // Main_Restore_Driver_LB2
            // 
            this.Main_Restore_Driver_LB2.AutoSize = true;
            this.Main_Restore_Driver_LB2.Location = new System.Drawing.Point(511, 46);
            this.Main_Restore_Driver_LB2.Name = "Main_Restore_Driver_LB2";
            this.Main_Restore_Driver_LB2.Size = new System.Drawing.Size(107, 12);
            this.Main_Restore_Driver_LB2.TabIndex = 26;
            this.Main_Restore_Driver_LB2.Text = "145.5G可用,共450G";
            // 
            // Main_Restore_Driver_Bar1
            // 
            this.Main_Restore_Driver_Bar1.BackColor = System.Drawing.SystemColors.Control;
            this.Main_Restore_Driver_Bar1.Location = new System.Drawing.Point(143, 44);
            this.Main_Restore_Driver_Bar1.Name = "Main_Restore_Driver_Bar1";
            this.Main_Restore_Driver_Bar1.Size = new System.Drawing.Size(365, 15);
            this.Main_Restore_Driver_Bar1.TabIndex = 25;
            this.Main_Restore_Driver_Bar1.Value = 50;
            // 
            // Main_Restore_Driver_LB1
            // 
            this.Main_Restore_Driver_LB1.AutoSize = true;
            this.Main_Restore_Driver_LB1.Location = new System.Drawing.Point(52, 46);
            this.Main_Restore_Driver_LB1.Name = "Main_Restore_Driver_LB1";
            this.Main_Restore_Driver_LB1.Size = new System.Drawing.Size(77, 12);
            this.Main_Restore_Driver_LB1.TabIndex = 24;
            this.Main_Restore_Driver_LB1.Text = "本地磁盘(K:)";
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Transparent;
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(669, 11);
            this.button4.Margin = new System.Windows.Forms.Padding(0);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(45, 32);
            this.button4.TabIndex = 19;
            this.toolTip1.SetToolTip(this.button4, "选择文件还原或下载时保存的目录");
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // Main_Restore_Dir
            // 
            this.Main_Restore_Dir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Main_Restore_Dir.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Main_Restore_Dir.Location = new System.Drawing.Point(143, 16);
            this.Main_Restore_Dir.Name = "Main_Restore_Dir";
            this.Main_Restore_Dir.ReadOnly = true;
            this.Main_Restore_Dir.Size = new System.Drawing.Size(523, 23);
            this.Main_Restore_Dir.TabIndex = 18;
            // 
            // Main_Restore_SS
            // 
            this.Main_Restore_SS.BackColor = System.Drawing.Color.Transparent;
            this.Main_Restore_SS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Main_Restore_SS.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.Main_Restore_SS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Main_Restore_SS_Lab1,
            this.Main_Restore_SS_Bar,
            this.Main_Restore_SS_Lab2,
            this.Main_Restore_SS_Lab3,
            this.Main_Restore_SS_Lab4});
            this.Main_Restore_SS.Location = new System.Drawing.Point(0, 436);
            this.Main_Restore_SS.Name = "Main_Restore_SS";
            this.Main_Restore_SS.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.Main_Restore_SS.Size = new System.Drawing.Size(923, 22);
            this.Main_Restore_SS.SizingGrip = false;
            this.Main_Restore_SS.TabIndex = 10;
            this.Main_Restore_SS.Text = "statusStrip1";
            // 
            // Main_Restore_SS_Lab1
            // 
            this.Main_Restore_SS_Lab1.AutoSize = false;
            this.Main_Restore_SS_Lab1.Name = "Main_Restore_SS_Lab1";
            this.Main_Restore_SS_Lab1.Size = new System.Drawing.Size(320, 17);
            this.Main_Restore_SS_Lab1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Main_Restore_SS_Bar
            // 
            this.Main_Restore_SS_Bar.AutoSize = false;
            this.Main_Restore_SS_Bar.Name = "Main_Restore_SS_Bar";
            this.Main_Restore_SS_Bar.Size = new System.Drawing.Size(240, 16);
            this.Main_Restore_SS_Bar.ToolTipText = "文件下载进度";
            // 
            // Main_Restore_SS_Lab2
            // 
            this.Main_Restore_SS_Lab2.AutoSize = false;
            this.Main_Restore_SS_Lab2.Name = "Main_Restore_SS_Lab2";
            this.Main_Restore_SS_Lab2.Size = new System.Drawing.Size(200, 17);
            this.Main_Restore_SS_Lab2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Main_Restore_SS_Lab3
            // 
            this.Main_Restore_SS_Lab3.AutoSize = false;
            this.Main_Restore_SS_Lab3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Main_Restore_SS_Lab3.Name = "Main_Restore_SS_Lab3";
            this.Main_Restore_SS_Lab3.Size = new System.Drawing.Size(70, 17);
            // 
            // Main_Restore_SS_Lab4
            // 
            this.Main_Restore_SS_Lab4.AutoSize = false;
            this.Main_Restore_SS_Lab4.Name = "Main_Restore_SS_Lab4";
            this.Main_Restore_SS_Lab4.Size = new System.Drawing.Size(70, 17);
            this.Main_Restore_SS_Lab4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Main_Restore_ED
            // 
            this.Main_Restore_ED.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Main_Restore_ED.Image = ((System.Drawing.Image)(resources.GetObject("Main_Restore_ED.Image")));
            this.Main_Restore_ED.Location = new System.Drawing.Point(817, 4);
            this.Main_Restore_ED.Margin = new System.Windows.Forms.Padding(0);
            this.Main_Restore_ED.Name = "Main_Restore_ED";
            this.Main_Restore_ED.Size = new System.Drawing.Size(64, 64);
            this.Main_Restore_ED.TabIndex = 8;
            this.toolTip1.SetToolTip(this.Main_Restore_ED, "停止文件还原或下载");
            this.Main_Restore_ED.UseVisualStyleBackColor = true;
            this.Main_Restore_ED.Click += new System.EventHandler(this.Main_Restore_ED_Click);
            // 
            // Main_Restore_BG
            // 
            this.Main_Restore_BG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Main_Restore_BG.Image = ((System.Drawing.Image)(resources.GetObject("Main_Restore_BG.Image")));
            this.Main_Restore_BG.Location = new System.Drawing.Point(749, 4);
            this.Main_Restore_BG.Margin = new System.Windows.Forms.Padding(0);
            this.Main_Restore_BG.Name = "Main_Restore_BG";
            this.Main_Restore_BG.Size = new System.Drawing.Size(64, 64);
            this.Main_Restore_BG.TabIndex = 7;
            this.toolTip1.SetToolTip(this.Main_Restore_BG, "启动文件还原或下载");
            this.Main_Restore_BG.UseVisualStyleBackColor = true;
            this.Main_Restore_BG.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(52, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 17;
            this.label7.Text = "选择还原目录：";
            // 
            // Main_Restore_tab1
            // 
            this.Main_Restore_tab1.Controls.Add(this.webBrowser1);
            this.Main_Restore_tab1.Controls.Add(this.Main_Restore_LV2);
            this.Main_Restore_tab1.Controls.Add(this.Main_Restore_TV1);
            this.Main_Restore_tab1.Controls.Add(this.Main_Restore_CB1);
            this.Main_Restore_tab1.Controls.Add(this.Main_Restore_LV1);
            this.Main_Restore_tab1.Location = new System.Drawing.Point(3, 124);
            this.Main_Restore_tab1.Name = "Main_Restore_tab1";
            this.Main_Restore_tab1.Size = new System.Drawing.Size(917, 310);
            this.Main_Restore_tab1.TabIndex = 29;
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(214, 169);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(18, 18);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(703, 18);
            this.webBrowser1.TabIndex = 28;
            this.webBrowser1.Url = new System.Uri("http://www.backup-portal.example/bcast_restore_2.html", System.UriKind.Absolute);
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            // 
            // Main_Restore_LV2
            // 
            this.Main_Restore_LV2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader19,
            this.columnHeader23,
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader24});
            this.Main_Restore_LV2.ContextMenuStrip = this.Main_Restore_CMS;
            this.Main_Restore_LV2.FullRowSelect = true;
            this.Main_Restore_LV2.GridLines = true;
            this.Main_Restore_LV2.LargeImageList = this.imageList1;
            this.Main_Restore_LV2.Location = new System.Drawing.Point(212, 188);
            this.Main_Restore_LV2.MultiSelect = false;
            this.Main_Restore_LV2.Name = "Main_Restore_LV2";
            this.Main_Restore_LV2.Size = new System.Drawing.Size(705, 122);
            this.Main_Restore_LV2.SmallImageList = this.imageList1;
            this.Main_Restore_LV2.TabIndex = 22;
            this.toolTip1.SetToolTip(this.Main_Restore_LV2, "点击鼠标左右键可暂停/恢复下载");
            this.Main_Restore_LV2.UseCompatibleStateImageBehavior = false;
            this.Main_Restore_LV2.View = System.Windows.Forms.View.Details;
            this.Main_Restore_LV2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Main_Restore_LV2_MouseClick);
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "";
            this.columnHeader19.Width = 25;
            // 
            // columnHeader23
            // 
            this.columnHeader23.DisplayIndex = 5;
            this.columnHeader23.Text = "完成度";
            this.columnHeader23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader23.Width = 50;
            // 
            // columnHeader20
            // 
            this.columnHeader20.DisplayIndex = 1;
            this.columnHeader20.Text = "文件名";
            this.columnHeader20.Width = 135;
            // 
            // columnHeader21
            // 
            this.columnHeader21.DisplayIndex = 2;
            this.columnHeader21.Text = "文件路径";
            this.columnHeader21.Width = 210;
            // 
            // columnHeader22
            // 
            this.columnHeader22.DisplayIndex = 3;
            this.columnHeader22.Text = "文件大小(K)";
            this.columnHeader22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader22.Width = 85;
            // 
            // columnHeader24
            // 
            this.columnHeader24.DisplayIndex = 4;
            this.columnHeader24.Text = "状态";
            this.columnHeader24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader24.Width = 50;
            // 
            // Main_Restore_CMS
            // 
            this.Main_Restore_CMS.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.Main_Restore_CMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSITEM_PAUSE,
            this.TSITEM_RESTORE,
            this.TSITEM_DELE,
            this.toolStripSeparator2,
            this.TSITEM_PAUSE_ALL,
            this.TSITEM_RESTORE_ALL,
            this.TSITEM_DELE_ALL,
            this.toolStripSeparator5,
            this.TSITEM_RESTORE_STOP});
            this.Main_Restore_CMS.Name = "Main_BackUp_CMS";
            this.Main_Restore_CMS.Size = new System.Drawing.Size(153, 198);
            // 
            // TSITEM_PAUSE
            // 
            this.TSITEM_PAUSE.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_PAUSE.Image")));
            this.TSITEM_PAUSE.Name = "TSITEM_PAUSE";
            this.TSITEM_PAUSE.Size = new System.Drawing.Size(152, 26);
            this.TSITEM_PAUSE.Text = "暂停当前下载";
            this.TSITEM_PAUSE.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // TSITEM_RESTORE
            // 
            this.TSITEM_RESTORE.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_RESTORE.Image")));
            this.TSITEM_RESTORE.Name = "TSITEM_RESTORE";
            this.TSITEM_RESTORE.Size = new System.Drawing.Size(152, 26);
            this.TSITEM_RESTORE.Text = "恢复当前下载";
            this.TSITEM_RESTORE.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // TSITEM_DELE
            // 
            this.TSITEM_DELE.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_DELE.Image")));
            this.TSITEM_DELE.Name = "TSITEM_DELE";
            this.TSITEM_DELE.Size = new System.Drawing.Size(152, 26);
            this.TSITEM_DELE.Text = "取消当前下载";
            this.TSITEM_DELE.Click += new System.EventHandler(this.TSITEM_DELE_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // TSITEM_PAUSE_ALL
            // 
            this.TSITEM_PAUSE_ALL.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_PAUSE_ALL.Image")));
            this.TSITEM_PAUSE_ALL.Name = "TSITEM_PAUSE_ALL";
            this.TSITEM_PAUSE_ALL.Size = new System.Drawing.Size(152, 26);
            this.TSITEM_PAUSE_ALL.Text = "暂停全部下载";
            this.TSITEM_PAUSE_ALL.Click += new System.EventHandler(this.TSITEM_PAUSE_ALL_Click);
            // 
            // TSITEM_RESTORE_ALL
            // 
            this.TSITEM_RESTORE_ALL.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_RESTORE_ALL.Image")));
            this.TSITEM_RESTORE_ALL.Name = "TSITEM_RESTORE_ALL";
            this.TSITEM_RESTORE_ALL.Size = new System.Drawing.Size(152, 26);
            this.TSITEM_RESTORE_ALL.Text = "恢复全部下载";
            this.TSITEM_RESTORE_ALL.Click += new System.EventHandler(this.TSITEM_RESTORE_ALL_Click);
            // 
            // TSITEM_DELE_ALL
            // 
            this.TSITEM_DELE_ALL.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_DELE_ALL.Image")));
            this.TSITEM_DELE_ALL.Name = "TSITEM_DELE_ALL";
            this.TSITEM_DELE_ALL.Size = new System.Drawing.Size(152, 26);
            this.TSITEM_DELE_ALL.Text = "取消全部下载";
            this.TSITEM_DELE_ALL.Click += new System.EventHandler(this.TSITEM_DELE_ALL_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(149, 6);
            // 
            // TSITEM_RESTORE_STOP
            // 
            this.TSITEM_RESTORE_STOP.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_RESTORE_STOP.Image")));
            this.TSITEM_RESTORE_STOP.Name = "TSITEM_RESTORE_STOP";
            this.TSITEM_RESTORE_STOP.Size = new System.Drawing.Size(152, 26);
            this.TSITEM_RESTORE_STOP.Text = "停止下载";
            this.TSITEM_RESTORE_STOP.Click += new System.EventHandler(this.TSITEM_RESTORE_STOP_Click);
            // 
            // Main_Restore_TV1
            // 
            this.Main_Restore_TV1.ContextMenuStrip = this.Main_Restore_TV1_CMS;
            this.Main_Restore_TV1.ImageIndex = 0;
            this.Main_Restore_TV1.ImageList = this.imageList2;
            this.Main_Restore_TV1.Location = new System.Drawing.Point(0, 0);
            this.Main_Restore_TV1.Name = "Main_Restore_TV1";
            treeNode9.Name = "节点0";
            treeNode9.Text = "文件分类";
            treeNode10.ImageIndex = 1;
            treeNode10.Name = "节点1";
            treeNode10.Text = "已上传目录";
            this.Main_Restore_TV1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode9,
            treeNode10});
            this.Main_Restore_TV1.SelectedImageIndex = 3;
            this.Main_Restore_TV1.ShowPlusMinus = false;
            this.Main_Restore_TV1.ShowRootLines = false;
            this.Main_Restore_TV1.Size = new System.Drawing.Size(213, 310);
            this.Main_Restore_TV1.TabIndex = 24;
            this.toolTip1.SetToolTip(this.Main_Restore_TV1, "点击鼠标右击可设置文件分类和进行文件删除");
            this.Main_Restore_TV1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Main_Restore_TV1_AfterSelect);
            // 
            // Main_Restore_TV1_CMS
            // 
            this.Main_Restore_TV1_CMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Main_Restore_TV1_CMS_Pro,
            this.Main_Restore_TV1_CMS_Del,
            this.Main_Restore_TV1_CMS_Canl,
            this.Main_Restore_TV1_CMS_Ref});
            this.Main_Restore_TV1_CMS.Name = "Main_Restore_TV1_CMS";
            this.Main_Restore_TV1_CMS.Size = new System.Drawing.Size(165, 156);
            // 
            // Main_Restore_TV1_CMS_Pro
            // 
            this.Main_Restore_TV1_CMS_Pro.Image = ((System.Drawing.Image)(resources.GetObject("Main_Restore_TV1_CMS_Pro.Image")));
            this.Main_Restore_TV1_CMS_Pro.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Main_Restore_TV1_CMS_Pro.Name = "Main_Restore_TV1_CMS_Pro";
            this.Main_Restore_TV1_CMS_Pro.Size = new System.Drawing.Size(164, 38);
            this.Main_Restore_TV1_CMS_Pro.Text = "批量文件设置";
            this.Main_Restore_TV1_CMS_Pro.Click += new System.EventHandler(this.Main_Restore_TV1_CMS_Pro_Click);
            // 
            // Main_Restore_TV1_CMS_Del
            // 
            this.Main_Restore_TV1_CMS_Del.Image = ((System.Drawing.Image)(resources.GetObject("Main_Restore_TV1_CMS_Del.Image")));
            this.Main_Restore_TV1_CMS_Del.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Main_Restore_TV1_CMS_Del.Name = "Main_Restore_TV1_CMS_Del";
            this.Main_Restore_TV1_CMS_Del.Size = new System.Drawing.Size(164, 38);
            this.Main_Restore_TV1_CMS_Del.Text = "批量文件删除";
            this.Main_Restore_TV1_CMS_Del.Click += new System.EventHandler(this.Main_Restore_TV1_CMS_Del_Click);
            // 
            // Main_Restore_TV1_CMS_Canl
            // 
            this.Main_Restore_TV1_CMS_Canl.Image = ((System.Drawing.Image)(resources.GetObject("Main_Restore_TV1_CMS_Canl.Image")));
            this.Main_Restore_TV1_CMS_Canl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Main_Restore_TV1_CMS_Canl.Name = "Main_Restore_TV1_CMS_Canl";
            this.Main_Restore_TV1_CMS_Canl.Size = new System.Drawing.Size(164, 38);
            this.Main_Restore_TV1_CMS_Canl.Text = "批量文件恢复";
            this.Main_Restore_TV1_CMS_Canl.Click += new System.EventHandler(this.Main_Restore_TV1_CMS_Canl_Click);
            // 
            // Main_Restore_TV1_CMS_Ref
            // 
            this.Main_Restore_TV1_CMS_Ref.Image = ((System.Drawing.Image)(resources.GetObject("Main_Restore_TV1_CMS_Ref.Image")));
            this.Main_Restore_TV1_CMS_Ref.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Main_Restore_TV1_CMS_Ref.Name = "Main_Restore_TV1_CMS_Ref";
            this.Main_Restore_TV1_CMS_Ref.Size = new System.Drawing.Size(164, 38);
            this.Main_Restore_TV1_CMS_Ref.Text = "刷新列表";
            this.Main_Restore_TV1_CMS_Ref.Click += new System.EventHandler(this.Main_Restore_TV1_CMS_3_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "type");
            this.imageList2.Images.SetKeyName(1, "hdisk");
            this.imageList2.Images.SetKeyName(2, "dir");
            this.imageList2.Images.SetKeyName(3, "arrow");
            this.imageList2.Images.SetKeyName(4, "share_24.png");
            this.imageList2.Images.SetKeyName(5, "unshare_24.png");
            // 
            // Main_Restore_CB1
            // 
            this.Main_Restore_CB1.AutoSize = true;
            this.Main_Restore_CB1.Location = new System.Drawing.Point(219, 4);
            this.Main_Restore_CB1.Name = "Main_Restore_CB1";
            this.Main_Restore_CB1.Size = new System.Drawing.Size(15, 14);
            this.Main_Restore_CB1.TabIndex = 23;
            this.Main_Restore_CB1.UseVisualStyleBackColor = true;
            this.Main_Restore_CB1.CheckedChanged += new System.EventHandler(this.Main_Restore_CB1_CheckedChanged);
            // 
            // Main_Restore_LV1
            // 
            this.Main_Restore_LV1.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.Main_Restore_LV1.CheckBoxes = true;
            this.Main_Restore_LV1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18});
            this.Main_Restore_LV1.ContextMenuStrip = this.Main_BackUp_CMS2;
            this.Main_Restore_LV1.FullRowSelect = true;
            this.Main_Restore_LV1.GridLines = true;
            this.Main_Restore_LV1.LargeImageList = this.imageList1;
            this.Main_Restore_LV1.Location = new System.Drawing.Point(212, 0);
            this.Main_Restore_LV1.MultiSelect = false;
            this.Main_Restore_LV1.Name = "Main_Restore_LV1";
            this.Main_Restore_LV1.Size = new System.Drawing.Size(705, 168);
            this.Main_Restore_LV1.SmallImageList = this.imageList1;
            this.Main_Restore_LV1.TabIndex = 21;
            this.toolTip1.SetToolTip(this.Main_Restore_LV1, "鼠标左键点击选择需要下载的文件,右击可进行文件属性设置。");
            this.Main_Restore_LV1.UseCompatibleStateImageBehavior = false;
            this.Main_Restore_LV1.View = System.Windows.Forms.View.Details;
            this.Main_Restore_LV1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.Main_Restore_LV1_ColumnClick);
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "";
            this.columnHeader12.Width = 24;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "文件名";
            this.columnHeader13.Width = 160;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "原文件路径";
            this.columnHeader14.Width = 237;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "文件大小(K)";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader15.Width = 86;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "类型";
            this.columnHeader16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader16.Width = 40;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "状态";
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader17.Width = 50;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "备份时间";
            this.columnHeader18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader18.Width = 115;
            // 
            // Main_Restore_tab2
            // 
            this.Main_Restore_tab2.Controls.Add(this.Main_Restore_TV2);
            this.Main_Restore_tab2.Controls.Add(this.Main_Restore_LV3);
            this.Main_Restore_tab2.Location = new System.Drawing.Point(3, 124);
            this.Main_Restore_tab2.Name = "Main_Restore_tab2";
            this.Main_Restore_tab2.Size = new System.Drawing.Size(917, 310);
            this.Main_Restore_tab2.TabIndex = 28;
            // 
            // Main_Restore_TV2
            // 
            this.Main_Restore_TV2.ContextMenuStrip = this.Main_Restore_TV2_CMS;
            this.Main_Restore_TV2.ImageIndex = 0;
            this.Main_Restore_TV2.ImageList = this.imageList2;
            this.Main_Restore_TV2.Location = new System.Drawing.Point(0, 0);
            this.Main_Restore_TV2.Name = "Main_Restore_TV2";
            treeNode11.Name = "节点0";
            treeNode11.Text = "文件分类";
            treeNode12.ImageIndex = 1;
            treeNode12.Name = "节点1";
            treeNode12.Text = "已还原目录";
            this.Main_Restore_TV2.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode11,
            treeNode12});
            this.Main_Restore_TV2.SelectedImageIndex = 3;
            this.Main_Restore_TV2.ShowPlusMinus = false;
            this.Main_Restore_TV2.ShowRootLines = false;
            this.Main_Restore_TV2.Size = new System.Drawing.Size(213, 310);
            this.Main_Restore_TV2.TabIndex = 25;
            this.toolTip1.SetToolTip(this.Main_Restore_TV2, "点击鼠标右击可进行批量文件删除");
            this.Main_Restore_TV2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Main_Restore_TV2_AfterSelect);
            // 
            // Main_Restore_TV2_CMS
            // 
            this.Main_Restore_TV2_CMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem6,
            this.toolStripMenuItem12});
            this.Main_Restore_TV2_CMS.Name = "Main_Restore_TV1_CMS";
            this.Main_Restore_TV2_CMS.Size = new System.Drawing.Size(165, 80);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem6.Image")));
            this.toolStripMenuItem6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(164, 38);
            this.toolStripMenuItem6.Text = "批量文件删除";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem12.Image")));
            this.toolStripMenuItem12.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(164, 38);
            this.toolStripMenuItem12.Text = "刷新列表";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.toolStripMenuItem12_Click);
            // 
            // Main_Restore_LV3
            // 
            this.Main_Restore_LV3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader37,
            this.columnHeader38,
            this.columnHeader39,
            this.columnHeader40,
            this.columnHeader41,
            this.columnHeader42});
            this.Main_Restore_LV3.ContextMenuStrip = this.Main_Restore_CMS2;
            this.Main_Restore_LV3.FullRowSelect = true;
            this.Main_Restore_LV3.GridLines = true;
            this.Main_Restore_LV3.LargeImageList = this.imageList1;
            this.Main_Restore_LV3.Location = new System.Drawing.Point(212, 0);
            this.Main_Restore_LV3.MultiSelect = false;
            this.Main_Restore_LV3.Name = "Main_Restore_LV3";
            this.Main_Restore_LV3.Size = new System.Drawing.Size(705, 310);
            this.Main_Restore_LV3.SmallImageList = this.imageList1;
            this.Main_Restore_LV3.TabIndex = 23;
            this.toolTip1.SetToolTip(this.Main_Restore_LV3, "鼠标右键点击可删除文件");
            this.Main_Restore_LV3.UseCompatibleStateImageBehavior = false;
            this.Main_Restore_LV3.View = System.Windows.Forms.View.Details;
            this.Main_Restore_LV3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Main_Restore_LV3_MouseClick);
            this.Main_Restore_LV3.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.Main_Restore_LV3_ColumnClick);
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "";
            this.columnHeader37.Width = 25;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "文件名";
            this.columnHeader38.Width = 140;
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "文件路径";
            this.columnHeader39.Width = 306;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "文件大小(K)";
            this.columnHeader40.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader40.Width = 90;
            // 
            // columnHeader41
            // 
            this.columnHeader41.Text = "类型";
            this.columnHeader41.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader42
            // 
            this.columnHeader42.Text = "状态";
            this.columnHeader42.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Main_Restore_CMS2
            // 
            this.Main_Restore_CMS2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.Main_Restore_CMS2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSITEM_RST_CMS2_DELE,
            this.toolStripSeparator1,
            this.TSITEM_RST_CMS2_DELE_ALL,
            this.TSITEM_RST_CMS2_REF});
            this.Main_Restore_CMS2.Name = "Main_BackUp_CMS";
            this.Main_Restore_CMS2.Size = new System.Drawing.Size(165, 124);
            // 
            // TSITEM_RST_CMS2_DELE
            // 
            this.TSITEM_RST_CMS2_DELE.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_RST_CMS2_DELE.Image")));
            this.TSITEM_RST_CMS2_DELE.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TSITEM_RST_CMS2_DELE.Name = "TSITEM_RST_CMS2_DELE";
            this.TSITEM_RST_CMS2_DELE.Size = new System.Drawing.Size(164, 38);
            this.TSITEM_RST_CMS2_DELE.Text = "删除当前文件";
            this.TSITEM_RST_CMS2_DELE.Click += new System.EventHandler(this.ToolStripMenuItem11_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(161, 6);
            // 
            // TSITEM_RST_CMS2_DELE_ALL
            // 
            this.TSITEM_RST_CMS2_DELE_ALL.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_RST_CMS2_DELE_ALL.Image")));
            this.TSITEM_RST_CMS2_DELE_ALL.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TSITEM_RST_CMS2_DELE_ALL.Name = "TSITEM_RST_CMS2_DELE_ALL";
            this.TSITEM_RST_CMS2_DELE_ALL.Size = new System.Drawing.Size(164, 38);
            this.TSITEM_RST_CMS2_DELE_ALL.Text = "删除全部文件";
            this.TSITEM_RST_CMS2_DELE_ALL.Click += new System.EventHandler(this.TSITEM_RST_CMS2_DELE_ALL_Click);
            // 
            // TSITEM_RST_CMS2_REF
            // 
            this.TSITEM_RST_CMS2_REF.Image = ((System.Drawing.Image)(resources.GetObject("TSITEM_RST_CMS2_REF.Image")));
            this.TSITEM_RST_CMS2_REF.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TSITEM_RST_CMS2_REF.Name = "TSITEM_RST_CMS2_REF";
            this.TSITEM_RST_CMS2_REF.Size = new System.Drawing.Size(164, 38);
            this.TSITEM_RST_CMS2_REF.Text = "刷新";
            this.TSITEM_RST_CMS2_REF.Click += new System.EventHandler(this.ToolStripMenuItem10_Click);
            // 
            // Main_Restore_TMR_SVRFILE2
            // 
            this.Main_Restore_TMR_SVRFILE2.Tick += new System.EventHandler(this.Main_Restore_TMR_SVRFILE2_Tick);
            // 
            // Main_Restore_TMR_LOCFILE
            // 
            this.Main_Restore_TMR_LOCFILE.Tick += new System.EventHandler(this.Main_Restore_TMR_LOCFILE_Tick);
            // 
            // Main_Restore_TMR_RSING
            // 
            this.Main_Restore_TMR_RSING.Tick += new System.EventHandler(this.Main_Restore_TMR_RSING_Tick);
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "";
            this.columnHeader31.Width = 25;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "文件名";
            this.columnHeader32.Width = 160;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "文件路径";
            this.columnHeader33.Width = 355;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "文件大小";
            this.columnHeader34.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader34.Width = 90;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "类型";
            this.columnHeader35.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "状态";
            this.columnHeader36.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TMR_TIS
            // 
            this.TMR_TIS.Interval = 60000;
            this.TMR_TIS.Tick += new System.EventHandler(this.TMR_TIS_Tick);
            // 
            // Main_Bro_AD
            // 
            this.Main_Bro_AD.AllowWebBrowserDrop = false;
            this.Main_Bro_AD.IsWebBrowserContextMenuEnabled = false;
            this.Main_Bro_AD.Location = new System.Drawing.Point(27, 684);
            this.Main_Bro_AD.MinimumSize = new System.Drawing.Size(20, 20);
            this.Main_Bro_AD.Name = "Main_Bro_AD";
            this.Main_Bro_AD.ScrollBarsEnabled = false;
            this.Main_Bro_AD.Size = new System.Drawing.Size(900, 32);
            this.Main_Bro_AD.TabIndex = 15;
            this.Main_Bro_AD.Url = new System.Uri("http://www.backup-portal.example/bcast_all_btm.html", System.UriKind.Absolute);
            this.Main_Bro_AD.WebBrowserShortcutsEnabled = false;
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "信息提示";
            // 
            // HTML_UI
            // 
            this.HTML_UI.AllowWebBrowserDrop = false;
            this.HTML_UI.IsWebBrowserContextMenuEnabled = false;
            this.HTML_UI.Location = new System.Drawing.Point(0, 33);
            this.HTML_UI.MinimumSize = new System.Drawing.Size(20, 20);
            this.HTML_UI.Name = "HTML_UI";
            this.HTML_UI.ScrollBarsEnabled = false;
            this.HTML_UI.Size = new System.Drawing.Size(950, 150);
            this.HTML_UI.TabIndex = 16;
            this.HTML_UI.WebBrowserShortcutsEnabled = false;
            this.HTML_UI.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.HTML_UI_DocumentCompleted);
            // 
            // imageList_lv
            // 
            this.imageList_lv.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_lv.ImageStream")));
            this.imageList_lv.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_lv.Images.SetKeyName(0, "lv0.png");
            this.imageList_lv.Images.SetKeyName(1, "lv1.png");
            this.imageList_lv.Images.SetKeyName(2, "lv2.png");
            this.imageList_lv.Images.SetKeyName(3, "lv3.png");
            this.imageList_lv.Images.SetKeyName(4, "lv4.png");
            this.imageList_lv.Images.SetKeyName(5, "lv5.png");
            this.imageList_lv.Images.SetKeyName(6, "lv6.png");
            this.imageList_lv.Images.SetKeyName(7, "lv7.png");
            this.imageList_lv.Images.SetKeyName(8, "lv8.png");
            this.imageList_lv.Images.SetKeyName(9, "lv12.png");
            this.imageList_lv.Images.SetKeyName(10, "lv16.png");
            this.imageList_lv.Images.SetKeyName(11, "lv32.png");
            this.imageList_lv.Images.SetKeyName(12, "lv48.png");
            // 
            // Pan_Upd_log
            // 
            this.Pan_Upd_log.BackColor = System.Drawing.Color.Transparent;
            this.Pan_Upd_log.Controls.Add(this.Upd_Log_Brow);
            this.Pan_Upd_log.Location = new System.Drawing.Point(846, 750);
            this.Pan_Upd_log.Name = "Pan_Upd_log";
            this.Pan_Upd_log.Size = new System.Drawing.Size(923, 458);
            this.Pan_Upd_log.TabIndex = 17;
            this.Pan_Upd_log.Visible = false;
            // 
            // Upd_Log_Brow
            // 
            this.Upd_Log_Brow.AllowWebBrowserDrop = false;
            this.Upd_Log_Brow.IsWebBrowserContextMenuEnabled = false;
            this.Upd_Log_Brow.Location = new System.Drawing.Point(0, 0);
            this.Upd_Log_Brow.MinimumSize = new System.Drawing.Size(20, 20);
            this.Upd_Log_Brow.Name = "Upd_Log_Brow";
            this.Upd_Log_Brow.ScrollBarsEnabled = false;
            this.Upd_Log_Brow.Size = new System.Drawing.Size(923, 456);
            this.Upd_Log_Brow.TabIndex = 21;
            this.Upd_Log_Brow.Url = new System.Uri("http://www.backup-portal.example/help/update2.html", System.UriKind.Absolute);
            this.Upd_Log_Brow.WebBrowserShortcutsEnabled = false;
            // 
            // Main_Vip_Pan
            // 
            this.Main_Vip_Pan.BackColor = System.Drawing.Color.Transparent;
            this.Main_Vip_Pan.Controls.Add(this.webBrowser6);
            this.Main_Vip_Pan.Location = new System.Drawing.Point(774, 760);
            this.Main_Vip_Pan.Name = "Main_Vip_Pan";
            this.Main_Vip_Pan.Size = new System.Drawing.Size(923, 458);
            this.Main_Vip_Pan.TabIndex = 18;
            this.Main_Vip_Pan.Visible = false;
            // 
            // webBrowser6
            // 
            this.webBrowser6.AllowWebBrowserDrop = false;
            this.webBrowser6.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser6.Location = new System.Drawing.Point(0, 0);
            this.webBrowser6.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser6.Name = "webBrowser6";
            this.webBrowser6.ScrollBarsEnabled = false;
            this.webBrowser6.Size = new System.Drawing.Size(923, 456);
            this.webBrowser6.TabIndex = 21;
            this.webBrowser6.Url = new System.Uri("http://www.backup-portal.example/help/vip2.html", System.UriKind.Absolute);
            this.webBrowser6.WebBrowserShortcutsEnabled = false;
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.Transparent;
            this.button6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button6.BackgroundImage")));
            this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Location = new System.Drawing.Point(923, 7);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(16, 16);
            this.button6.TabIndex = 20;
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.Transparent;
            this.button7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button7.BackgroundImage")));
            this.button7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button7.Location = new System.Drawing.Point(893, 7);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(16, 16);
            this.button7.TabIndex = 19;
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // Main_Top_Lable
            // 
            this.Main_Top_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Main_Top_Lable.Location = new System.Drawing.Point(0, 2);
            this.Main_Top_Lable.Name = "Main_Top_Lable";
            this.Main_Top_Lable.Size = new System.Drawing.Size(950, 31);
            this.Main_Top_Lable.TabIndex = 21;
            this.Main_Top_Lable.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Main_Top_Lable_MouseMove);
            this.Main_Top_Lable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Main_Top_Lable_MouseDown);
            this.Main_Top_Lable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Main_Top_Lable_MouseUp);
            // 
            // Main_Backup_AD_Bro_1
            // 
            this.Main_Backup_AD_Bro_1.AllowWebBrowserDrop = false;
            this.Main_Backup_AD_Bro_1.IsWebBrowserContextMenuEnabled = false;
            this.Main_Backup_AD_Bro_1.Location = new System.Drawing.Point(0, 56);
            this.Main_Backup_AD_Bro_1.MinimumSize = new System.Drawing.Size(18, 18);
            this.Main_Backup_AD_Bro_1.Name = "Main_Backup_AD_Bro_1";
            this.Main_Backup_AD_Bro_1.ScrollBarsEnabled = false;
            this.Main_Backup_AD_Bro_1.Size = new System.Drawing.Size(728, 18);
            this.Main_Backup_AD_Bro_1.TabIndex = 34;
            this.Main_Backup_AD_Bro_1.Url = new System.Uri("http://www.backup-portal.example/bcast_backup_1.html", System.UriKind.Absolute);
            this.Main_Backup_AD_Bro_1.WebBrowserShortcutsEnabled = false;
            // 
            // Main_Form
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(950, 782);
            this.ControlBox = false;
            this.Controls.Add(this.Main_Bro_AD);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.HTML_UI);
            this.Controls.Add(this.Main_Top_Lable);
            this.Controls.Add(this.Pan_Upd_log);
            this.Controls.Add(this.Main_BackUp_Log_Pan);
            this.Controls.Add(this.Main_Vip_Pan);
            this.Controls.Add(this.Main_Setup_Pan);
            this.Controls.Add(this.Main_Restore_Pan);
            this.Controls.Add(this.Main_BackUp_Pan);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Main_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "E备网";
            this.Load += new System.EventHandler(this.Main_Form_Load);
            this.SizeChanged += new System.EventHandler(this.Main_Form_SizeChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_Form_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_lv)).EndInit();
            this.Main_Setup_Pan.ResumeLayout(false);
            this.Main_Setup_Pan.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.Main_BackUp_Pan.ResumeLayout(false);
            this.Main_BackUp_Pan.PerformLayout();
            this.Main_BackUp_CMS.ResumeLayout(false);
            this.Main_BackUp_Tss.ResumeLayout(false);
            this.Main_BackUp_Tss.PerformLayout();
            this.Main_BackUp_CMS2.ResumeLayout(false);
            this.Main_BackUp_Log_Pan.ResumeLayout(false);
            this.Main_Restore_Pan.ResumeLayout(false);
            this.Main_Restore_Pan.PerformLayout();
            this.Main_Restore_SS.ResumeLayout(false);
            this.Main_Restore_SS.PerformLayout();
            this.Main_Restore_tab1.ResumeLayout(false);
            this.Main_Restore_tab1.PerformLayout();
            this.Main_Restore_CMS.ResumeLayout(false);
            this.Main_Restore_TV1_CMS.ResumeLayout(false);
            this.Main_Restore_tab2.ResumeLayout(false);
            this.Main_Restore_TV2_CMS.ResumeLayout(false);
            this.Main_Restore_CMS2.ResumeLayout(false);
            this.Pan_Upd_log.ResumeLayout(false);
            this.Main_Vip_Pan.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.PictureBox pictureBox_lv;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label Main_Setup_Info6;
        private System.Windows.Forms.Label Main_Setup_Info5;
        private System.Windows.Forms.Label Main_Setup_Info2;
        private System.Windows.Forms.Label Main_Setup_Info4;
        private System.Windows.Forms.Label Main_Setup_Info3;
        private System.Windows.Forms.Label Main_Setup_Info1;
        private System.Windows.Forms.ProgressBar Main_Setup_Bar1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Main_Setup_Btn1;
        private System.Windows.Forms.Button Main_Setup_Btn2;
        private System.Windows.Forms.Panel Main_Setup_Pan;
        private System.Windows.Forms.WebBrowser Main_Setup_AD_Bro_1;
        private System.Windows.Forms.WebBrowser Main_Setup_AD_Bro_2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox Main_Setup_CB_MTHREAD;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox Main_Setup_CB_Bk_Againt;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox Main_Setup_CB_SMALL;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel Main_BackUp_Pan;
        private System.Windows.Forms.ListView Main_BackUp_LV;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ContextMenuStrip Main_BackUp_CMS;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_BAK_CMS_PAUSE;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_BAK_CMS__RESET;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_BAK_CMS_PAUSE_ALL;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_BAK_CMS_RESET_ALL;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_BAK_CMS_DELETE;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_BAK_CMS_DELETE_ALL;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_BAK_CMS_STOP;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button Backup_Btn_SelDirs;
        private System.Windows.Forms.WebBrowser Main_Backup_AD_Bro_2;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button Main_BackUp_Btn_ED;
        private System.Windows.Forms.Button Main_BackUp_Btn_BG;
        private System.Windows.Forms.StatusStrip Main_BackUp_Tss;
        private System.Windows.Forms.ToolStripStatusLabel Main_BackUp_Tss_lab1;
        private System.Windows.Forms.ToolStripProgressBar Main_BackUp_Tss_bar;
        private System.Windows.Forms.ToolStripStatusLabel Main_BackUp_Tss_lab2;
        private System.Windows.Forms.ToolStripStatusLabel Main_BackUp_Tss_lab3;
        private System.Windows.Forms.ToolStripStatusLabel Main_BackUp_Tss_lab4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ContextMenuStrip Main_BackUp_CMS2;
        private System.Windows.Forms.ToolStripMenuItem Main_BackUp_CMS2_Start;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.Timer tmr_filemonitor;
        private System.Windows.Forms.Timer tmr_filemonitor_check;
        private System.Windows.Forms.Timer Main_BackUp_TMR_BKING;
        private System.Windows.Forms.Panel Main_BackUp_Log_Pan;
        private System.Windows.Forms.ListView Main_BackUp_Log_LV;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.Button Log_Btn_1;
        private System.Windows.Forms.Panel Main_Restore_Pan;
        private System.Windows.Forms.Label Main_Restore_TAB_BTN2;
        private System.Windows.Forms.Label Main_Restore_TAB_BTN1;
        private System.Windows.Forms.WebBrowser Restore_BRO_AD;
        private System.Windows.Forms.StatusStrip Main_Restore_SS;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel Main_Restore_tab1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ContextMenuStrip Main_Restore_CMS;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_PAUSE;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_RESTORE;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_DELE;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_PAUSE_ALL;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_RESTORE_ALL;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_DELE_ALL;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_RESTORE_STOP;
        private System.Windows.Forms.ContextMenuStrip Main_Restore_TV1_CMS;
        private System.Windows.Forms.ToolStripMenuItem Main_Restore_TV1_CMS_Pro;
        private System.Windows.Forms.ToolStripMenuItem Main_Restore_TV1_CMS_Del;
        private System.Windows.Forms.ToolStripMenuItem Main_Restore_TV1_CMS_Canl;
        private System.Windows.Forms.ToolStripMenuItem Main_Restore_TV1_CMS_Ref;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.Panel Main_Restore_tab2;
        private System.Windows.Forms.ContextMenuStrip Main_Restore_TV2_CMS;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ColumnHeader columnHeader37;
        private System.Windows.Forms.ColumnHeader columnHeader38;
        private System.Windows.Forms.ColumnHeader columnHeader39;
        private System.Windows.Forms.ColumnHeader columnHeader40;
        private System.Windows.Forms.ColumnHeader columnHeader41;
        private System.Windows.Forms.ColumnHeader columnHeader42;
        private System.Windows.Forms.ContextMenuStrip Main_Restore_CMS2;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_RST_CMS2_DELE;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_RST_CMS2_DELE_ALL;
        private System.Windows.Forms.ToolStripMenuItem TSITEM_RST_CMS2_REF;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        private System.Windows.Forms.ColumnHeader columnHeader33;
        private System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.ColumnHeader columnHeader35;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private System.Windows.Forms.Timer TMR_TIS;
        private System.Windows.Forms.WebBrowser Main_Bro_AD;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.WebBrowser HTML_UI;
        private System.Windows.Forms.ImageList imageList_lv;
        private System.Windows.Forms.Panel Pan_Upd_log;
        private System.Windows.Forms.WebBrowser Upd_Log_Brow;
        private System.Windows.Forms.Panel Main_Vip_Pan;
        private System.Windows.Forms.WebBrowser webBrowser6;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label Main_Top_Lable;
        private System.Windows.Forms.WebBrowser Main_Backup_AD_Bro_1;
    }
}
