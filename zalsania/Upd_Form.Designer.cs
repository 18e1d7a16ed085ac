namespace zalsania
{
    partial class Upd_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Upd_Form));
            this.Upd_Bro = new System.Windows.Forms.WebBrowser();
            this.Upd_tmr1 = new System.Windows.Forms.Timer(this.components);
            this.Upd_GB1 = new System.Windows.Forms.GroupBox();
            this.Upd_StatusBox = new System.Windows.Forms.Label();
            this.Upd_NowVer = new System.Windows.Forms.Label();
            this.Upd_Ver = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Upd_Bar = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.Upd_GB1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Upd_Bro
            // 
            this.Upd_Bro.AllowNavigation = false;
            this.Upd_Bro.AllowWebBrowserDrop = false;
            this.Upd_Bro.IsWebBrowserContextMenuEnabled = false;
            this.Upd_Bro.Location = new System.Drawing.Point(8, 33);
            this.Upd_Bro.MinimumSize = new System.Drawing.Size(20, 20);
            this.Upd_Bro.Name = "Upd_Bro";
            this.Upd_Bro.ScrollBarsEnabled = false;
            this.Upd_Bro.Size = new System.Drawing.Size(731, 245);
            this.Upd_Bro.TabIndex = 1;
            this.Upd_Bro.Url = new System.Uri("http://www.updates.example/update2.html", System.UriKind.Absolute);
            this.Upd_Bro.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.Upd_Bro_DocumentCompleted);
            // 
            // Upd_tmr1
            // 
            this.Upd_tmr1.Interval = 500;
            this.Upd_tmr1.Tick += new System.EventHandler(this.Upd_tmr1_Tick);
            // 
            // Upd_GB1
            // 
            this.Upd_GB1.BackColor = System.Drawing.Color.Transparent;
            this.Upd_GB1.Controls.Add(this.Upd_StatusBox);
            this.Upd_GB1.Controls.Add(this.Upd_NowVer);
            this.Upd_GB1.Controls.Add(this.Upd_Ver);
            this.Upd_GB1.Controls.Add(this.label2);
            this.Upd_GB1.Controls.Add(this.label1);
            this.Upd_GB1.Controls.Add(this.Upd_Bar);
            this.Upd_GB1.Location = new System.Drawing.Point(238, 302);
            this.Upd_GB1.Name = "Upd_GB1";
            this.Upd_GB1.Size = new System.Drawing.Size(492, 180);
            this.Upd_GB1.TabIndex = 2;
            this.Upd_GB1.TabStop = false;
            this.Upd_GB1.Text = "更新状态";
            // 
            // Upd_StatusBox
            // 
            this.Upd_StatusBox.AutoSize = true;
            this.Upd_StatusBox.Location = new System.Drawing.Point(7, 45);
            this.Upd_StatusBox.Name = "Upd_StatusBox";
            this.Upd_StatusBox.Size = new System.Drawing.Size(197, 12);
            this.Upd_StatusBox.TabIndex = 14;
            this.Upd_StatusBox.Text = "正在获取示例网软件最新版本信息...";
            // 
            // Upd_NowVer
            // 
            this.Upd_NowVer.AutoSize = true;
            this.Upd_NowVer.Location = new System.Drawing.Point(390, 138);
            this.Upd_NowVer.Name = "Upd_NowVer";
            this.Upd_NowVer.Size = new System.Drawing.Size(0, 12);
            this.Upd_NowVer.TabIndex = 13;
            // 
            // Upd_Ver
            // 
            this.Upd_Ver.AutoSize = true;
            this.Upd_Ver.Location = new System.Drawing.Point(260, 138);
            this.Upd_Ver.Name = "Upd_Ver";
            this.Upd_Ver.Size = new System.Drawing.Size(0, 12);
            this.Upd_Ver.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(334, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "最新版本：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(204, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "当前版本：";
            // 
            // Upd_Bar
            // 
            this.Upd_Bar.Location = new System.Drawing.Point(8, 70);
            this.Upd_Bar.Name = "Upd_Bar";
            this.Upd_Bar.Size = new System.Drawing.Size(478, 27);
            this.Upd_Bar.TabIndex = 9;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 500;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Interval = 500;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(112, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 23);
            this.label3.TabIndex = 3;
            this.label3.Text = "自动更新";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(692, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(16, 16);
            this.button1.TabIndex = 4;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(722, 7);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(16, 16);
            this.button2.TabIndex = 5;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Upd_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(748, 560);
            this.ControlBox = false;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Upd_GB1);
            this.Controls.Add(this.Upd_Bro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Upd_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Upd_Form_Load);
            this.Upd_GB1.ResumeLayout(false);
            this.Upd_GB1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser Upd_Bro;
        private System.Windows.Forms.Timer Upd_tmr1;
        private System.Windows.Forms.GroupBox Upd_GB1;
        private System.Windows.Forms.Label Upd_StatusBox;
        private System.Windows.Forms.Label Upd_NowVer;
        private System.Windows.Forms.Label Upd_Ver;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar Upd_Bar;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
