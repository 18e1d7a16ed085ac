/*
 * Shows a borderless, topmost tip at the bottom-right of the primary screen's work area that
 * reports the number of backup directories. It rises, stays for about five seconds, then sinks and
 * closes. Load places it collapsed at one pixel high. ScrollShow starts timer1, and timer1_Tick
 * then moves show_stat through the rising, waiting and falling stages.
 */
using Globalspace;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jallevia
{
    /// <summary>
    /// 温馨提示：屏幕右下角升起的小窗，停留约5秒后落下并自行关闭。
    /// </summary>
    public class Tis_Form : Form
    {
        public int HeightMax = 120;     //完全展开时的高度
        public int WidthMax = 148;      //窗口宽度
        /// <summary>
        /// Stays 0 until ScrollShow sets it to 1.
        /// </summary>
        private int show_stat = 0;      //1升起，2停留，3落下
        #region 组件声明

        private System.ComponentModel.IContainer components;
        private Panel pan_main;
        private Panel pan_title;
        private Label lab_title;
        private Label lab_tip;
        private System.Windows.Forms.Timer timer1;
        #endregion
        #region FORM代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pan_main = new System.Windows.Forms.Panel();
            pan_title = new System.Windows.Forms.Panel();
            lab_title = new System.Windows.Forms.Label();
            lab_tip = new System.Windows.Forms.Label();
            timer1 = new System.Windows.Forms.Timer(components);
            pan_main.SuspendLayout();
            pan_title.SuspendLayout();
            SuspendLayout();
            // 
            // pan_main
            // 
            pan_main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(253)))));
            pan_main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pan_main.Controls.Add(lab_tip);
            pan_main.Controls.Add(pan_title);
            pan_main.Dock = System.Windows.Forms.DockStyle.Fill;
            pan_main.Location = new System.Drawing.Point(0, 0);
            pan_main.Name = "pan_main";
            pan_main.Size = new System.Drawing.Size(148, 120);
            pan_main.TabIndex = 0;
            // 
            // pan_title
            // 
            pan_title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            pan_title.Controls.Add(lab_title);
            pan_title.Dock = System.Windows.Forms.DockStyle.Top;
            pan_title.Location = new System.Drawing.Point(0, 0);
            pan_title.Name = "pan_title";
            pan_title.Size = new System.Drawing.Size(146, 24);
            pan_title.TabIndex = 0;
            // 
            // lab_title
            // 
            lab_title.AutoSize = true;
            lab_title.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lab_title.ForeColor = System.Drawing.Color.White;
            lab_title.Location = new System.Drawing.Point(6, 6);
            lab_title.Name = "lab_title";
            lab_title.Size = new System.Drawing.Size(57, 12);
            lab_title.TabIndex = 0;
            lab_title.Text = "温馨提示";
            // 
            // lab_tip
            // 
            lab_tip.Dock = System.Windows.Forms.DockStyle.Fill;
            lab_tip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lab_tip.Location = new System.Drawing.Point(0, 24);
            lab_tip.Name = "lab_tip";
            lab_tip.Padding = new System.Windows.Forms.Padding(4, 6, 4, 0);
            lab_tip.Size = new System.Drawing.Size(146, 94);
            lab_tip.TabIndex = 1;
            lab_tip.Text = "在线备份服务正在守护您的文件。";
            // 
            // timer1
            // 
            timer1.Interval = 10;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // Tis_Form
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(148, 120);
            Controls.Add(pan_main);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Tis_Form";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "温馨提示";
            TopMost = true;
            Load += new System.EventHandler(Tis_Form_Load);
            pan_title.ResumeLayout(false);
            pan_title.PerformLayout();
            pan_main.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        public Tis_Form()
        {
            InitializeComponent();
        }

        // The tip must not take the focus away from whatever the user is doing.
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        #region 加载处理事件

        private void Tis_Form_Load(object sender, EventArgs e)
        {
            int counts = 0;
            // Prefixing "" turns a null Upload_Paths into an empty string, and blank entries are
            // skipped, e.g. "C:\a;;D:\b;" counts 2.
            foreach (string p in ("" + Soft_Global.Upload_Paths).Split(';'))
            {
                if (p.Trim() != "")
                    counts++;
            }
            lab_tip.Text = String.Format("您的文件正由在线备份服务守护，当前共有{0}个备份目录。定期备份，数据无忧！", counts);
            // Starts collapsed on the bottom edge of the work area; ScrollShow lets it rise.
            Rectangle wa = Screen.PrimaryScreen.WorkingArea;
            this.Size = new Size(WidthMax, 1);
            this.Location = new Point(wa.Right - WidthMax, wa.Bottom - 1);
        }

        #endregion
        #region 滚动显示

        /// <summary>
        /// 从屏幕右下角逐步升起到HeightMax，停留约5秒后落下关闭
        /// </summary>
        public void ScrollShow()
        {
            show_stat = 1;
            timer1.Interval = 10;
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Rectangle wa = Screen.PrimaryScreen.WorkingArea;
            if (show_stat == 1)
            {
                // The window grows 5 pixels per 10 ms tick, capped at HeightMax; starting from 1
                // pixel it reaches 120 after 24 ticks.
                this.Height = Math.Min(this.Height + 5, HeightMax);
                // Top is recomputed so the bottom edge stays on the work area while the height
                // changes.
                this.Top = wa.Bottom - this.Height;
                if (this.Height >= HeightMax)
                {
                    //停留5秒
                    show_stat = 2;
                    timer1.Interval = 5000;
                }
            }
            else if (show_stat == 2)
            {
                // With the 5000 ms interval this branch runs once after the pause, then switches
                // back to fast ticks for the fall.
                show_stat = 3;
                timer1.Interval = 10;
            }
            else
            {
                // The window shrinks by 5 pixels per tick and closes once 5 or fewer remain, so
                // the height never goes to zero.
                if (this.Height <= 5)
                {
                    timer1.Enabled = false;
                    this.Close();
                }
                else
                {
                    this.Height -= 5;
                    this.Top = wa.Bottom - this.Height;
                }
            }
        }

        #endregion
    }
}
