/*
 * Applies one category and one private/shared setting to a list of server files, calling
 * Property_From.Func_File_Attr and then Func_Upd_FileRec for each file in turn. Func_Init fills
 * the dialog and Func_Get_Files supplies the files. Both are virtual and several controls are
 * protected, so a derived form can change which files are covered while reusing the OK handler.
 */
using Globalspace;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jallevia
{
    /// <summary>
    /// 批量文件属性：对选中的Pro_Counts个服务器文件(Soft_Global.Pro_Arr_*)逐个设置分类和共享属性，
    /// 成功的文件同步更新本地记录，最后提示成功和失败的个数。
    /// </summary>
    public class Property_From_Batch : Form
    {
        #region 组件声明

        protected Label label1;
        private Label label4;
        private Label label5;
        protected Label Pro_Lab_Counts;
        private Label Pro_Lab_Stat;
        protected ComboBox Pro_CB_Ftype;
        private GroupBox groupBox1;
        protected RadioButton Pro_RB_Private;
        protected RadioButton Pro_RB_Share;
        protected TextBox Pro_TB_SPwd;
        protected Button Pro_Btn_OK;
        private Button Pro_Btn_Cancel;
        #endregion
        #region FORM代码

        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            Pro_Lab_Counts = new System.Windows.Forms.Label();
            Pro_Lab_Stat = new System.Windows.Forms.Label();
            Pro_CB_Ftype = new System.Windows.Forms.ComboBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            Pro_RB_Private = new System.Windows.Forms.RadioButton();
            Pro_RB_Share = new System.Windows.Forms.RadioButton();
            Pro_TB_SPwd = new System.Windows.Forms.TextBox();
            Pro_Btn_OK = new System.Windows.Forms.Button();
            Pro_Btn_Cancel = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(20, 20);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(77, 12);
            label1.TabIndex = 0;
            label1.Text = "已选择文件：";
            // 
            // Pro_Lab_Counts
            // 
            Pro_Lab_Counts.AutoSize = true;
            Pro_Lab_Counts.Location = new System.Drawing.Point(100, 20);
            Pro_Lab_Counts.Name = "Pro_Lab_Counts";
            Pro_Lab_Counts.Size = new System.Drawing.Size(29, 12);
            Pro_Lab_Counts.TabIndex = 1;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(20, 50);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(65, 12);
            label4.TabIndex = 2;
            label4.Text = "文件分类：";
            // 
            // Pro_CB_Ftype
            // 
            Pro_CB_Ftype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            Pro_CB_Ftype.FormattingEnabled = true;
            Pro_CB_Ftype.Items.AddRange(new object[] {
            "无分类文件",
            "普通文件",
            "常用软件",
            "我的图片",
            "我的视频",
            "我的音乐",
            "我的收藏"});
            Pro_CB_Ftype.Location = new System.Drawing.Point(100, 46);
            Pro_CB_Ftype.Name = "Pro_CB_Ftype";
            Pro_CB_Ftype.Size = new System.Drawing.Size(150, 20);
            Pro_CB_Ftype.TabIndex = 3;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(Pro_RB_Private);
            groupBox1.Controls.Add(Pro_RB_Share);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(Pro_TB_SPwd);
            groupBox1.Location = new System.Drawing.Point(20, 80);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(360, 95);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "共享设置";
            // 
            // Pro_RB_Private
            // 
            Pro_RB_Private.AutoSize = true;
            Pro_RB_Private.Checked = true;
            Pro_RB_Private.Location = new System.Drawing.Point(20, 24);
            Pro_RB_Private.Name = "Pro_RB_Private";
            Pro_RB_Private.Size = new System.Drawing.Size(47, 16);
            Pro_RB_Private.TabIndex = 0;
            Pro_RB_Private.TabStop = true;
            Pro_RB_Private.Text = "私有";
            Pro_RB_Private.UseVisualStyleBackColor = true;
            Pro_RB_Private.CheckedChanged += new System.EventHandler(Pro_RB_CheckedChanged);
            // 
            // Pro_RB_Share
            // 
            Pro_RB_Share.AutoSize = true;
            Pro_RB_Share.Location = new System.Drawing.Point(100, 24);
            Pro_RB_Share.Name = "Pro_RB_Share";
            Pro_RB_Share.Size = new System.Drawing.Size(47, 16);
            Pro_RB_Share.TabIndex = 1;
            Pro_RB_Share.Text = "共享";
            Pro_RB_Share.UseVisualStyleBackColor = true;
            Pro_RB_Share.CheckedChanged += new System.EventHandler(Pro_RB_CheckedChanged);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(20, 60);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(65, 12);
            label5.TabIndex = 2;
            label5.Text = "共享密码：";
            // 
            // Pro_TB_SPwd
            // 
            Pro_TB_SPwd.Enabled = false;
            Pro_TB_SPwd.Location = new System.Drawing.Point(90, 56);
            Pro_TB_SPwd.MaxLength = 32;
            Pro_TB_SPwd.Name = "Pro_TB_SPwd";
            Pro_TB_SPwd.Size = new System.Drawing.Size(150, 21);
            Pro_TB_SPwd.TabIndex = 3;
            // 
            // Pro_Lab_Stat
            // 
            Pro_Lab_Stat.AutoEllipsis = true;
            Pro_Lab_Stat.Location = new System.Drawing.Point(20, 188);
            Pro_Lab_Stat.Name = "Pro_Lab_Stat";
            Pro_Lab_Stat.Size = new System.Drawing.Size(360, 14);
            Pro_Lab_Stat.TabIndex = 5;
            // 
            // Pro_Btn_OK
            // 
            Pro_Btn_OK.Location = new System.Drawing.Point(210, 212);
            Pro_Btn_OK.Name = "Pro_Btn_OK";
            Pro_Btn_OK.Size = new System.Drawing.Size(75, 25);
            Pro_Btn_OK.TabIndex = 6;
            Pro_Btn_OK.Text = "确定";
            Pro_Btn_OK.UseVisualStyleBackColor = true;
            Pro_Btn_OK.Click += new System.EventHandler(Pro_Btn_OK_Click);
            // 
            // Pro_Btn_Cancel
            // 
            Pro_Btn_Cancel.Location = new System.Drawing.Point(305, 212);
            Pro_Btn_Cancel.Name = "Pro_Btn_Cancel";
            Pro_Btn_Cancel.Size = new System.Drawing.Size(75, 25);
            Pro_Btn_Cancel.TabIndex = 7;
            Pro_Btn_Cancel.Text = "取消";
            Pro_Btn_Cancel.UseVisualStyleBackColor = true;
            Pro_Btn_Cancel.Click += new System.EventHandler(Pro_Btn_Cancel_Click);
            // 
            // Property_From_Batch
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = Pro_Btn_Cancel;
            ClientSize = new System.Drawing.Size(400, 252);
            Controls.Add(Pro_Btn_Cancel);
            Controls.Add(Pro_Btn_OK);
            Controls.Add(Pro_Lab_Stat);
            Controls.Add(groupBox1);
            Controls.Add(Pro_CB_Ftype);
            Controls.Add(label4);
            Controls.Add(Pro_Lab_Counts);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Property_From_Batch";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "批量文件属性";
            Load += new System.EventHandler(Property_From_Batch_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        public Property_From_Batch()
        {
            InitializeComponent();
        }

        #region 加载处理事件

        private void Property_From_Batch_Load(object sender, EventArgs e)
        {
            Func_Init();
        }

        //显示设置范围,并按第一个文件预选
        protected virtual void Func_Init()
        {
            Pro_Lab_Counts.Text = Soft_Global.Pro_Counts.ToString() + " 个";
            // The first selected file gives the preselected choices.
            int ftype = Soft_Global.Pro_Arr_Ftype[0];
            Pro_CB_Ftype.SelectedIndex = (ftype >= 0 && ftype <= 6) ? ftype : 0;
            // The private/shared preselection also reads only the first file's local row. The
            // other files may differ, but all of them receive whatever is chosen here.
            if (Property_From.Func_Get_FileType(Soft_Global.Pro_Arr_Flistid[0]) == 1)
                Pro_RB_Private.Checked = true;
            else
                Pro_RB_Share.Checked = true;
        }

        //设置范围内的文件: 本地记录ID, 服务器文件ID, 文件名
        protected virtual void Func_Get_Files(List<int> lids, List<string> fids, List<string> names)
        {
            // Takes the first Pro_Counts entries of the parallel Pro_Arr_* arrays, keeping index i
            // aligned so lids[i], fids[i] and names[i] describe the same file.
            for (int i = 0; i < Soft_Global.Pro_Counts; i++)
            {
                lids.Add(Soft_Global.Pro_Arr_Flistid[i]);
                fids.Add(Soft_Global.Pro_Arr_Fid[i]);
                names.Add(Soft_Global.Pro_Arr_Fname[i]);
            }
        }

        #endregion
        #region 按钮事件

        private void Pro_RB_CheckedChanged(object sender, EventArgs e)
        {
            Pro_TB_SPwd.Enabled = Pro_RB_Share.Checked;
        }

        protected void Pro_Btn_OK_Click(object sender, EventArgs e)
        {
            int attr = Pro_RB_Private.Checked ? 1 : 2;
            string spwd = Pro_RB_Private.Checked ? "" : Pro_TB_SPwd.Text.Trim();
            int ftype = Pro_CB_Ftype.SelectedIndex;
            List<int> lids = new List<int>();
            List<string> fids = new List<string>();
            List<string> names = new List<string>();
            Func_Get_Files(lids, fids, names);
            int suc = 0;
            int fail = 0;
            string msg;
            string lastmsg = "";
            // Both buttons are disabled during the loop, so the run cannot be started twice or
            // cancelled midway.
            Pro_Btn_OK.Enabled = false;
            Pro_Btn_Cancel.Enabled = false;
            Cursor = Cursors.WaitCursor;
            for (int i = 0; i < lids.Count; i++)
            {
                Pro_Lab_Stat.Text = "正在设置：" + names[i];
                // The loop blocks the UI thread, so Refresh is needed to repaint the status label
                // for each file.
                Pro_Lab_Stat.Refresh();
                // A failed file does not stop the run; only a successful server call updates that
                // file's local row.
                if (Property_From.Func_File_Attr(fids[i], attr, spwd, ftype, out msg))
                {
                    Property_From.Func_Upd_FileRec(lids[i], attr, ftype);
                    suc++;
                }
                else
                {
                    fail++;
                    // Only the last failure's message is kept. For example, five files with two
                    // failures report 成功 3 个，失败 2 个 followed by the second failure's text.
                    lastmsg = msg;
                }
            }
            Cursor = Cursors.Default;
            string info = String.Format("批量设置结束，成功 {0} 个，失败 {1} 个。", suc, fail);
            if (fail > 0)
                info += "\r\n" + lastmsg;
            MessageBox.Show(info, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        private void Pro_Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
