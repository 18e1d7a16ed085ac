/*
 * Lets the user edit the backup folder list held as a ';'-separated string in
 * Soft_Global.Upload_Paths, and hands the edited list back through Soft_Global.Upload_Paths_Temp
 * without writing Upload_Paths itself. Load fills the list box from the stored string, and Add and
 * Del change only the list box. OK is the only handler that can write a non-empty result, so a
 * caller reads Upload_Paths_Temp once the form has closed.
 */
using Globalspace;
using System;
using System.Windows.Forms;

namespace jallevia
{
    /// <summary>
    /// 选择备份目录：编辑多个备份目录，确定时以";"连接放入Soft_Global.Upload_Paths_Temp，
    /// 取消、关闭窗口或列表为空时Upload_Paths_Temp为""(不修改)。
    /// </summary>
    public class Upload_Path_Select : Form
    {
        #region 组件声明

        private Label label1;
        private ListBox Upload_LB_Paths;
        private Button Upload_Btn_Add;
        private Button Upload_Btn_Del;
        private Button Upload_Btn_OK;
        private Button Upload_Btn_Cancel;
        private FolderBrowserDialog folderBrowserDialog1;
        #endregion
        #region FORM代码

        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            Upload_LB_Paths = new System.Windows.Forms.ListBox();
            Upload_Btn_Add = new System.Windows.Forms.Button();
            Upload_Btn_Del = new System.Windows.Forms.Button();
            Upload_Btn_OK = new System.Windows.Forms.Button();
            Upload_Btn_Cancel = new System.Windows.Forms.Button();
            folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 12);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(65, 12);
            label1.TabIndex = 0;
            label1.Text = "备份目录：";
            // 
            // Upload_LB_Paths
            // 
            Upload_LB_Paths.FormattingEnabled = true;
            Upload_LB_Paths.HorizontalScrollbar = true;
            Upload_LB_Paths.ItemHeight = 12;
            Upload_LB_Paths.Location = new System.Drawing.Point(12, 30);
            Upload_LB_Paths.Name = "Upload_LB_Paths";
            Upload_LB_Paths.Size = new System.Drawing.Size(300, 196);
            Upload_LB_Paths.TabIndex = 1;
            // 
            // Upload_Btn_Add
            // 
            Upload_Btn_Add.Location = new System.Drawing.Point(325, 30);
            Upload_Btn_Add.Name = "Upload_Btn_Add";
            Upload_Btn_Add.Size = new System.Drawing.Size(80, 25);
            Upload_Btn_Add.TabIndex = 2;
            Upload_Btn_Add.Text = "添加";
            Upload_Btn_Add.UseVisualStyleBackColor = true;
            Upload_Btn_Add.Click += new System.EventHandler(Upload_Btn_Add_Click);
            // 
            // Upload_Btn_Del
            // 
            Upload_Btn_Del.Location = new System.Drawing.Point(325, 62);
            Upload_Btn_Del.Name = "Upload_Btn_Del";
            Upload_Btn_Del.Size = new System.Drawing.Size(80, 25);
            Upload_Btn_Del.TabIndex = 3;
            Upload_Btn_Del.Text = "删除";
            Upload_Btn_Del.UseVisualStyleBackColor = true;
            Upload_Btn_Del.Click += new System.EventHandler(Upload_Btn_Del_Click);
            // 
            // Upload_Btn_OK
            // 
            Upload_Btn_OK.Location = new System.Drawing.Point(325, 169);
            Upload_Btn_OK.Name = "Upload_Btn_OK";
            Upload_Btn_OK.Size = new System.Drawing.Size(80, 25);
            Upload_Btn_OK.TabIndex = 4;
            Upload_Btn_OK.Text = "确定";
            Upload_Btn_OK.UseVisualStyleBackColor = true;
            Upload_Btn_OK.Click += new System.EventHandler(Upload_Btn_OK_Click);
            // 
            // Upload_Btn_Cancel
            // 
            Upload_Btn_Cancel.Location = new System.Drawing.Point(325, 201);
            Upload_Btn_Cancel.Name = "Upload_Btn_Cancel";
            Upload_Btn_Cancel.Size = new System.Drawing.Size(80, 25);
            Upload_Btn_Cancel.TabIndex = 5;
            Upload_Btn_Cancel.Text = "取消";
            Upload_Btn_Cancel.UseVisualStyleBackColor = true;
            Upload_Btn_Cancel.Click += new System.EventHandler(Upload_Btn_Cancel_Click);
            // 
            // folderBrowserDialog1
            // 
            folderBrowserDialog1.Description = "请选择需要备份的目录";
            // 
            // Upload_Path_Select
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = Upload_Btn_Cancel;
            ClientSize = new System.Drawing.Size(420, 240);
            Controls.Add(Upload_Btn_Cancel);
            Controls.Add(Upload_Btn_OK);
            Controls.Add(Upload_Btn_Del);
            Controls.Add(Upload_Btn_Add);
            Controls.Add(Upload_LB_Paths);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Upload_Path_Select";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "选择备份目录";
            Load += new System.EventHandler(Upload_Path_Select_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        public Upload_Path_Select()
        {
            InitializeComponent();
        }

        #region 加载处理事件

        private void Upload_Path_Select_Load(object sender, EventArgs e)
        {
            // Cleared first, so closing the window any way but 确定 means "no change".
            Soft_Global.Upload_Paths_Temp = "";
            // Prefixing "" turns a null Upload_Paths into an empty string. For example, "C:\a;
            // ;D:\b;" splits into four pieces; the two blank ones are skipped, which leaves two
            // entries.
            foreach (string p in ("" + Soft_Global.Upload_Paths).Split(';'))
            {
                if (p.Trim() != "")
                    Upload_LB_Paths.Items.Add(p.Trim());
            }
        }

        #endregion
        #region 按钮事件

        private void Upload_Btn_Add_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                return;
            string pstr = folderBrowserDialog1.SelectedPath.Trim();
            if (pstr == "")
                return;
            foreach (object item in Upload_LB_Paths.Items)
            {
                // The comparison ignores case, so C:\Data and c:\data count as one folder. Entries
                // loaded from Upload_Paths are not checked against each other.
                if (String.Compare(item.ToString(), pstr, true) == 0)
                {
                    MessageBox.Show("该目录已经在备份目录列表中。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            Upload_LB_Paths.Items.Add(pstr);
        }

        private void Upload_Btn_Del_Click(object sender, EventArgs e)
        {
            if (Upload_LB_Paths.SelectedIndex >= 0)
                Upload_LB_Paths.Items.RemoveAt(Upload_LB_Paths.SelectedIndex);
        }

        private void Upload_Btn_OK_Click(object sender, EventArgs e)
        {
            // An empty list is taken as cancel and leaves Upload_Paths_Temp empty.
            string paths = "";
            foreach (object item in Upload_LB_Paths.Items)
            {
                // No trailing separator is added: items A and B give "A;B".
                paths = paths == "" ? item.ToString() : paths + ";" + item.ToString();
            }
            Soft_Global.Upload_Paths_Temp = paths;
            this.Close();
        }

        private void Upload_Btn_Cancel_Click(object sender, EventArgs e)
        {
            Soft_Global.Upload_Paths_Temp = "";
            this.Close();
        }

        #endregion
    }
}
