/*
 * Implements part of the main window: the restore tree of server files, lazy loading of
 * subfolders, column-click sorting, the disk usage bar, setup buttons, drag-and-drop of backup
 * paths, batch actions, log clearing and dragging of the borderless window. Tree nodes carry Tag
 * strings of the form "TYPE|n" or "PATH|folder". The AfterSelect handlers store these Tags in
 * r_f_type or r_dl_f_type and pass them to the list-filling methods and to the modal child
 * dialogs. Most data comes from fresh OleDb connections opened per query with the shared
 * connection string, and filtered by the shared user account. A timer tick refreshes disk figures
 * and, once a shared counter reaches 30, pops up a Tis_Form.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System;

using System.Drawing;
using System.IO;
using System.Data.OleDb;
using System.Net.Sockets;


namespace jallevia
{
    public partial class Main_Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sort direction handed to ListViewItemComparer. It flips on every header click in any of
        /// the three lists, so clicking a different column keeps alternating instead of starting
        /// over.
        /// </summary>
        public bool sort;
        /// <summary>
        /// -1 means no column has been shaded yet. Together with currentCol_LV it identifies the
        /// column whose cells listView_order must reset on the next click.
        /// </summary>
        public int currentCol = -1;
        public ListView currentCol_LV;  //currentCol 所在的列表


        /// <summary>
        /// Negated position of the left-button press inside the title label. MouseMove adds it to
        /// the screen cursor position to place the form.
        /// </summary>
        public Point mouseOffset;
        public bool isMouseDown = false;

        private IContainer components;

        private TextBox Main_BackUp_BKDir;
        private FolderBrowserDialog folderBrowserDialog1;
        private Label Main_Restore_Driver_LB1;
        private ProgressBar Main_Restore_Driver_Bar1;
        private Label Main_Restore_Driver_LB2;
  



        private CheckBox Main_Setup_CB_AU_BAK;
        private CheckBox Main_Setup_CB_AU_LOGIN;
        private CheckBox Main_Setup_CB_TIS;
        private CheckBox Main_Setup_CB_AU_RUN;
        private ComboBox Main_Setup_CB_Que;
        private ComboBox Main_Setup_CB_Mon;
        private TextBox Main_Setup_TB_UPDIR;
        private TextBox Main_Setup_TB_DOWNDIR;
        private TextBox SETUP_B_F_EXT;
        private RadioButton SETUP_B_F_TYPE3;
        private RadioButton SETUP_B_F_TYPE2;
        private RadioButton SETUP_B_F_TYPE1;


        /// <summary>
        /// Tag of the last node selected in Main_Restore_TV1, such as "TYPE|3" or "PATH|C:\Docs".
        /// It stays empty until a tagged node is selected, which makes the batch actions show their
        /// prompt.
        /// </summary>
        public string r_f_type = "";


        /// <summary>
        /// Rebuilds the child nodes of the first two root nodes of Main_Restore_TV1, so the tree
        /// must already have at least two roots. Root 0 gets one node per file type with row
        /// counts; root 1 gets one node per drive prefix.
        /// </summary>
        private void Main_Restore_TreeView_Init()
        {

            // Index i in both arrays matches the fld_ftype value i. Index 7 is the "all files"
            // entry, whose Tag "TYPE|7" is built the same way.
            string[] Write_Type = new string[8];
            string[] Write_oper = new string[8];
            int i;
            int AllCounts = 0;
            Write_Type[0] = "无分类文件";
            Write_Type[1] = "普通文件";
            Write_Type[2] = "常用软件";
            Write_Type[3] = "我的图片";
            Write_Type[4] = "我的视频";
            Write_Type[5] = "我的音乐";
            Write_Type[6] = "我的收藏";
            Write_Type[7] = "全部文件";
            Write_oper[0] = "TYPE|0";
            Write_oper[1] = "TYPE|1";
            Write_oper[2] = "TYPE|2";
            Write_oper[3] = "TYPE|3";
            Write_oper[4] = "TYPE|4";
            Write_oper[5] = "TYPE|5";
            Write_oper[6] = "TYPE|6";
            Write_oper[7] = "TYPE|7";

            // Groups this account's rows by type, returning one row per type value with its count.
            // OleDb binds the ? placeholder by position, so the parameter name is only a label.
            String sql = "select fld_ftype,count(fld_ftype) as t from tbl_dl_svr_fileinfo where fld_acc=?  group by fld_ftype order by fld_ftype asc";
            OleDbConnection cn = new OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            cn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = cn;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            cmd.Parameters.Add("@acc", OleDbType.VarChar, 64).Value = Globalspace.Soft_Global.User_acc;

            OleDbDataReader odr = cmd.ExecuteReader();
            while (odr.Read())
            {
                // Appends the count to the label at the index given by fld_ftype. For example, 12
                // rows of type 3 turn label 3 into its name followed by "(12)". A value outside
                // 0–7 throws; types with no rows keep their bare label.
                Write_Type[Convert.ToInt32(odr["fld_ftype"].ToString()) ] = String.Format("{0}({1})", Write_Type[Convert.ToInt32(odr["fld_ftype"].ToString())], odr["t"].ToString());
                AllCounts += Convert.ToInt32(odr["t"].ToString());
            }
            odr.Close();
            odr.Dispose();
            cmd.Dispose();



            TreeNode Main_Restore_TV1_Node;
            // Clearing first lets this method be called again from the refresh menu without
            // duplicating nodes.
            TreeNode Main_Restore_TV1_Node1 = Main_Restore_TV1.Nodes[0];
            Main_Restore_TV1_Node1.Nodes.Clear();

            // The "all" node comes first and shows AllCounts, the sum of every group's count;
            // types 0–6 follow in index order.
            Main_Restore_TV1_Node = new TreeNode();
            Main_Restore_TV1_Node.ImageIndex = 2;
            Main_Restore_TV1_Node.Text = Write_Type[7] + "(" + AllCounts.ToString() + ")";
            Main_Restore_TV1_Node.Tag = Write_oper[7];
            Main_Restore_TV1_Node1.Nodes.Add(Main_Restore_TV1_Node);



            for (i = 0; i <= 6; i++)
            {
                Main_Restore_TV1_Node = new TreeNode();
                Main_Restore_TV1_Node.ImageIndex = 2;
                Main_Restore_TV1_Node.Text = Write_Type[i];
                Main_Restore_TV1_Node.Tag = Write_oper[i];
                Main_Restore_TV1_Node1.Nodes.Add(Main_Restore_TV1_Node);
            }



            Main_Restore_TV1.Nodes[1].Nodes.Clear();

            TreeNode Main_Restore_TV1_Node2 = Main_Restore_TV1.Nodes[1];


            // left(fld_root,2) keeps only the drive prefix, such as "C:", so distinct yields one
            // node per drive, tagged "PATH|C:".
            sql = "select distinct left(fld_root,2) as root from tbl_dl_svr_fileinfo where fld_acc=?  order by left(fld_root,2) asc";
            // The first connection is closed and a new one opened for the second query.
            cn.Close();
            cn.Dispose();
             cn = new OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
            cn.Open();
            cmd = new OleDbCommand();
            cmd.Connection = cn;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            cmd.Parameters.Add("@acc", OleDbType.VarChar, 64).Value = Globalspace.Soft_Global.User_acc;

            odr = cmd.ExecuteReader();
            while (odr.Read())
            {
                Main_Restore_TV1_Node = new TreeNode();
                Main_Restore_TV1_Node.ImageIndex = 2;
                Main_Restore_TV1_Node.Text = odr["root"].ToString();
                Main_Restore_TV1_Node.Tag = "PATH|" + odr["root"].ToString();
                Main_Restore_TV1_Node2.Nodes.Add(Main_Restore_TV1_Node);
            }
            odr.Close();
            odr.Dispose();
            cmd.Dispose();

            // Expands the whole tree, including the freshly filled drive list.
            Main_Restore_TV1.ExpandAll();
            cn.Close();
            cn.Dispose();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            Func_Setup_BKFolder();
        }

        /// <summary>
        /// Cancel, or a blank path after trimming, leaves the backup folder box unchanged. The
        /// restore folder picker below shares the same folderBrowserDialog1.
        /// </summary>
        private void Func_Setup_BKFolder()
        {
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                return;

            String tempstr = folderBrowserDialog1.SelectedPath.Trim();
            if (tempstr != "")
            {
                Main_Setup_TB_UPDIR.Text = tempstr;
            }
        }

        /// <summary>
        /// Upload_Path_Select is shown modally, and its choice is read from the shared
        /// Upload_Paths_Temp afterwards. An empty value leaves the text box as it was.
        /// </summary>
        private void button3_Click_2(object sender, EventArgs e)
        {
            Upload_Path_Select childform = new Upload_Path_Select();
            childform.ShowDialog();


            if (Globalspace.Soft_Global.Upload_Paths_Temp != "")
            {
                Main_Setup_TB_UPDIR.Text = Globalspace.Soft_Global.Upload_Paths_Temp;
            }
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            Func_Setup_RestoreFolder();
        }

        private void Func_Setup_RestoreFolder()
        {
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                return;

            String tempstr = folderBrowserDialog1.SelectedPath.Trim();
            if (tempstr != "")
            {
                Main_Setup_TB_DOWNDIR.Text = tempstr; 
            }      
        }

        /// <summary>
        /// Restores defaults: BACKUP and RESTORE folders under the program folder, all four check
        /// boxes on, and fixed indexes 8 and 48, so those combo boxes need at least 9 and 49 items.
        /// </summary>
        private void Main_Setup_Btn2_Click(object sender, EventArgs e)
        {
            Main_Setup_TB_UPDIR.Text = Application.StartupPath + "\\BACKUP";
            Main_Setup_TB_DOWNDIR.Text = Application.StartupPath + "\\RESTORE";
            Main_Setup_CB_AU_RUN.Checked = true;
            Main_Setup_CB_AU_LOGIN.Checked = true;
            Main_Setup_CB_AU_BAK.Checked = true;
            Main_Setup_CB_TIS.Checked = true;      
            Main_Setup_CB_Mon.SelectedIndex = 8;
            Main_Setup_CB_Que.SelectedIndex = 48;
        }
        /// <summary>
        /// Each call creates a new Tis_Form limited to 120 by 148 and starts its scroll-in after
        /// showing it.
        /// </summary>
        private void Tis_Show()
        {
                Tis_Form tis = new Tis_Form();
                tis.HeightMax = 120;
                tis.WidthMax = 148;
                tis.Show();
                tis.ScrollShow();
        }


        /// <summary>
        /// Drive figures refresh on every tick. The shared wait counter triggers the popup when it
        /// reaches 30 and is then reset to 0.
        /// </summary>
        private void TMR_TIS_Tick(object sender, EventArgs e)
        {
            driver_info();

            Globalspace.Soft_Global.Tis_WaitTime++;
            if (Globalspace.Soft_Global.Tis_WaitTime >= 30)
            {
                Globalspace.Soft_Global.Tis_WaitTime = 0;
                Tis_Show();
            }
        }

        //列表排序
        private void listView_order(object sender, ColumnClickEventArgs e)
        {
            // Shared by the three list views' ColumnClick handlers; sender is always the clicked
            // list.
            ListView _listview = (ListView)sender;
            String arrow_down = "▼";
            String arrow_up = "▲";
            // Flips sort and prefixes the header with ▲ when sort becomes true, ▼ when false.
            // TrimStart removes any earlier arrows and spaces first, so "Name" becomes "▲Name",
            // then "▼Name", never "▼▲Name".
            if (sort == false)
            {
                sort = true;
                String _txt = _listview.Columns[e.Column].Text;
                String title = _txt.TrimStart('▼', '▲', ' ');
                _listview.Columns[e.Column].Text = arrow_up + title;
            }
            else if (sort == true)
            {
                sort = false;
                String _txt = _listview.Columns[e.Column].Text;
                String title = _txt.TrimStart('▼', '▲', ' ');
                _listview.Columns[e.Column].Text = arrow_down + title;
            }

            //添加自定义排序            
            _listview.ListViewItemSorter = new ListViewItemComparer(e.Column, sort);
            // Installing a new comparer with the clicked column index and direction, then calling
            // Sort, reorders the items.
            _listview.Sort();

            // Count taken after sorting; both shading loops use it.
            int _listview_counts = _listview.Items.Count;

            //之前点击过本列表  
            if (currentCol != -1 && currentCol_LV == _listview)
            {
                // Runs only when this same list was clicked before: un-shades the old column and,
                // if a different column was clicked, strips its header arrow. Every item must have
                // a subitem at currentCol.
                for (int i = 0; i < _listview_counts; i++)
                {
                    // Per-subitem BackColor is ignored while UseItemStyleForSubItems is true, so
                    // it is switched off before each colour change.
                    _listview.Items[i].UseItemStyleForSubItems = false;
                    _listview.Items[i].SubItems[currentCol].BackColor = Color.White;
                    if (e.Column != currentCol)
                    {
                        _listview.Columns[currentCol].Text = _listview.Columns[currentCol].Text.TrimStart('▼', '▲', ' ');
                    }
                }
            }
            //当前点击的  
            for (int i = 0; i < _listview_counts; i++)
            {
                // Shades the clicked column. currentCol and currentCol_LV are set inside this
                // loop, so with an empty list they keep their old values.
                _listview.Items[i].UseItemStyleForSubItems = false;
                _listview.Items[i].SubItems[e.Column].BackColor = Color.WhiteSmoke;
                currentCol = e.Column;
                currentCol_LV = _listview;
            }
 


        }

        private void Main_Restore_LV1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listView_order(sender, e);
        }

        private void Main_Restore_LV3_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listView_order(sender, e);
        }

        private void Main_BackUp_Log_LV_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listView_order(sender, e);
        }

    
        /// <summary>
        /// Needs Download_Path to have at least three characters; "D:\..." gives the root "D:\".
        /// The bar shows used space: with 500 GB total and 125 GB free, percent is 25 and the bar
        /// is set to 75.
        /// </summary>
        private void driver_info()
        {
            long TotalFreeSpace, TotalSize;
            String path = Globalspace.Soft_Global.Download_Path.Substring(0, 3);

            Globalspace.Soft_Global.drive_info(path, out TotalSize, out TotalFreeSpace);

            int percent;
            if (TotalSize == 0)
            {
                percent = 0;
            }
            else
            {
                // The multiplication is done in long before the cast, so large byte counts do not
                // overflow int. A zero total takes the branch above instead and leaves percent at
                // 0, which makes the bar read 100.
                percent = (int)(TotalFreeSpace * 100 / TotalSize);
            }


            // Clamps to 100 before inverting free space into used space.
            percent = (percent >= 100) ? 100 : percent;
            percent = 100 - percent;

            Main_Restore_Driver_Bar1.Value = (percent >= 100) ? 100 : percent;


 

            // Bytes divided three times by 1024 give GiB. The {0:n} format shows two decimals with
            // group separators, such as 125.00.
            float total_gb = (float)TotalSize / 1024 / 1024 / 1024;
            float free_gb = (float)TotalFreeSpace / 1024 / 1024 / 1024;

            Main_Restore_Driver_LB1.Text = String.Format("本地磁盘({0})", Globalspace.Soft_Global.Download_Path.Substring(0, 2));

            Main_Restore_Driver_LB2.Text = String.Format("{0:n}G可用,共{1:n}G",free_gb,total_gb);

           


        }

        /// <summary>
        /// Selecting a "PATH" node first loads its subfolders. Every tagged node then becomes the
        /// current filter and refreshes the file list. A null Tag or one shorter than four
        /// characters throws and is swallowed, so nothing changes.
        /// </summary>
        private void Main_Restore_TV1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node.Tag.ToString().Substring(0, 4)== "PATH")
                       Show_Next_Root(e.Node,e.Node.Tag.ToString());


                r_f_type = e.Node.Tag.ToString();
                Main_Restore_SVRFile_List(r_f_type);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Selecting ParentNode matters because new children are added through SelectedNode.
        /// "PATH|C:" becomes the prefix "C:\". Children are queried only while the node has none,
        /// so each folder loads once until the tree is rebuilt.
        /// </summary>
        private void Show_Next_Root(TreeNode ParentNode,String _path)
        {



            Main_Restore_TV1.SelectedNode = ParentNode;

            _path = _path.Replace("PATH|", "")+"\\";

            if (ParentNode.Nodes.Count == 0)
            {
                // instr(...)>0 matches any stored full path that contains the prefix, and the loop
                // removes that prefix with Replace.
                String sql = "select distinct (fld_root+fld_sub) as path from tbl_dl_svr_fileinfo where "+
                    "fld_acc=? and instr((fld_root+fld_sub),?)>0 order by (fld_root+fld_sub) asc";
                OleDbConnection cn = new OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
                cn.Open();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = cn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Parameters.Add("@acc", OleDbType.VarChar, 64).Value = Globalspace.Soft_Global.User_acc;
                cmd.Parameters.Add("@path", OleDbType.VarChar, 255).Value = _path;

                OleDbDataReader odr = cmd.ExecuteReader();


                TreeNode Main_Restore_TV1_Node;
                String temppath="";
                while (odr.Read())
                {
 
                    // For example, "C:\Docs\A\B" with prefix "C:\" leaves "Docs\A\B". Its first
                    // segment "Docs" becomes a child node tagged "PATH|C:\Docs", ready for the
                    // next level.
                    String path = odr["path"].ToString().Replace(_path,"");

                    string[]spath = path.Split('\\');
                    // Only consecutive repeats of a first segment are skipped, which relies on the
                    // ascending order. temppath starts empty, so an empty first segment is not
                    // added while it comes first.
                    if (spath.Length > 0 && temppath != spath[0])
                    {
                        temppath = spath[0];

                        Main_Restore_TV1_Node = new TreeNode();
                        Main_Restore_TV1_Node.ImageIndex = 2;
                        Main_Restore_TV1_Node.Text = spath[0];
                        Main_Restore_TV1_Node.Tag = "PATH|" + _path + spath[0];
                        Main_Restore_TV1.SelectedNode.Nodes.Add(Main_Restore_TV1_Node);
                    }

                }
                Main_Restore_TV1.SelectedNode.ExpandAll();

                odr.Close();
                odr.Dispose();
                cmd.Dispose();
                cn.Close();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Starts the restore through Func_Restore_Start_Init.
        /// </summary>
        private void Main_BackUp_CMS2_Start_Click_1(object sender, EventArgs e)
        {
            Func_Restore_Start_Init();
        }

        /// <summary>
        /// Reloads the server-file tree, discarding any lazily loaded folders.
        /// </summary>
        private void Main_Restore_TV1_CMS_3_Click(object sender, EventArgs e)
        {
            Main_Restore_TreeView_Init();
        }

        /// <summary>
        /// The delete item passes 1 and the cancel item below passes 0; BATCH_DELE receives this
        /// value as optype.
        /// </summary>
        private void Main_Restore_TV1_CMS_Del_Click(object sender, EventArgs e)
        {
            Func_Batch_Dele(1);
        }

        private void Main_Restore_TV1_CMS_Canl_Click(object sender, EventArgs e)
        {
            Func_Batch_Dele(0);
        }

        //批量删除
        private void Func_Batch_Dele(int optype)
        {
            // Goes ahead only when the current filter starts with TYPE or PATH. An empty r_f_type
            // splits to a single empty string and gets the prompt. After the modal dialog closes,
            // the list is refreshed with the same filter.
            String ftype = r_f_type;
            String[] sftype = ftype.Split('|');
            if (sftype[0] == "TYPE" || sftype[0] == "PATH")
            {
                BATCH_DELE child = new BATCH_DELE();
 
                child.ftype = r_f_type;
                child.optype = optype;
                child.ShowDialog();
                Main_Restore_SVRFile_List(r_f_type);
            }   
            else
            {
                MessageBox.Show("请选择文件分类或者文件目录。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }

        }
        //批量调整


        private void Main_Restore_TV1_CMS_Pro_Click(object sender, EventArgs e)
        {

            // Same TYPE/PATH gate as batch delete. Afterwards the tree is also rebuilt, which
            // recomputes the per-type counts and drops loaded subfolders.
            String ftype = r_f_type;
            String[] sftype = ftype.Split('|');
            if (sftype[0] == "TYPE" || sftype[0] == "PATH")
            {
                BATCH_PRO child = new BATCH_PRO();
            
                child.ftype = r_f_type;
                child.ShowDialog();
                Main_Restore_SVRFile_List(r_f_type);
                Main_Restore_TreeView_Init();
            }
            else
            {
                MessageBox.Show("请选择文件分类或者文件目录。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }


        }



        /// <summary>
        /// Counterpart of the TV1 handler for the download tree. It stores the Tag in r_dl_f_type
        /// and refreshes the list with it; exceptions are swallowed the same way.
        /// </summary>
        private void Main_Restore_TV2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node.Tag.ToString().Substring(0, 4) == "PATH")
                    Show_Next_Root_Dl(e.Node, e.Node.Tag.ToString());

                r_dl_f_type = e.Node.Tag.ToString();
                Func_Restore_UPDListView_Suc(r_dl_f_type);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same lazy loading as Show_Next_Root, but it reads distinct fld_fpath values from
        /// tbl_dl_fileinfo, restricted to rows with fld_flag equal to 9.
        /// </summary>
        private void Show_Next_Root_Dl(TreeNode ParentNode, String _path)
        {



            Main_Restore_TV2.SelectedNode = ParentNode;

            _path = _path.Replace("PATH|", "") + "\\";

            if (ParentNode.Nodes.Count == 0)
            {
                String sql = "select distinct fld_fpath from tbl_dl_fileinfo where " +
                    "fld_acc=? and instr(fld_fpath,?)>0  and fld_flag=9 order by fld_fpath asc";
                OleDbConnection cn = new OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);
                cn.Open();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = cn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Parameters.Add("@acc", OleDbType.VarChar, 64).Value = Globalspace.Soft_Global.User_acc;
                cmd.Parameters.Add("@path", OleDbType.VarChar, 255).Value = _path;

                OleDbDataReader odr = cmd.ExecuteReader();


                TreeNode Main_Restore_TV2_Node;
                String temppath = "";
                while (odr.Read())
                {
 
                    String path = odr["fld_fpath"].ToString().Replace(_path, "");

                    string[] spath = path.Split('\\');
                    if (spath.Length > 0 && temppath != spath[0])
                    {
                        temppath = spath[0];

                        Main_Restore_TV2_Node = new TreeNode();
                        Main_Restore_TV2_Node.ImageIndex = 2;
                        Main_Restore_TV2_Node.Text = spath[0];
                        Main_Restore_TV2_Node.Tag = "PATH|" + _path + spath[0];
                        Main_Restore_TV2.SelectedNode.Nodes.Add(Main_Restore_TV2_Node);
                    }

                }
                Main_Restore_TV2.SelectedNode.ExpandAll();

                odr.Close();
                odr.Dispose();
                cmd.Dispose();
                cn.Close();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Reloads the download tree.
        /// </summary>
        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
              Main_Restore_Download_TreeView_Init();
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            // The comparison with "Yes" checks the enum name of the result. Only Yes opens
            // DEL_FILE for the current download filter, then rebuilds the tree and list.
            DialogResult dr = MessageBox.Show("相应文件将被删除，是否确认删除？", "信息提示",
                MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            if (dr.ToString() == "Yes")
            {
                DEL_FILE childform = new DEL_FILE();
          
                childform.ftype = r_dl_f_type;
                childform.ShowDialog();
                Main_Restore_Download_TreeView_Init();
                Func_Restore_UPDListView_Suc(r_dl_f_type);
            }
   
        }

        /// <summary>
        /// Deletes every row of tbl_op_log with no condition or confirmation, then reloads the log
        /// list.
        /// </summary>
        private void Log_Btn_1_Click(object sender, EventArgs e)
        {
            String sql;
            OleDbConnection cn = new OleDbConnection(Globalspace.Soft_Global.Soft_DBConn);

            sql = "delete from tbl_op_log";

            cn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = cn;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            cn.Close();
            cn.Dispose();

            Func_LOGListView();
        }


        private void SETUP_B_F_TYPE1_CheckedChanged(object sender, EventArgs e)
        {
            // Only a button becoming checked acts. Type 1 disables the extension box and types 2
            // and 3 enable it, so the events from the button being unchecked do nothing.
            if (SETUP_B_F_TYPE1.Checked)
            {
                SETUP_B_F_EXT.Enabled = false;
            }       
        }

        private void SETUP_B_F_TYPE2_CheckedChanged(object sender, EventArgs e)
        {
            if (SETUP_B_F_TYPE2.Checked)
            {
                SETUP_B_F_EXT.Enabled = true;
            
            }      
        }

        private void SETUP_B_F_TYPE3_CheckedChanged(object sender, EventArgs e)
        {
            if (SETUP_B_F_TYPE3.Checked)
            {
                SETUP_B_F_EXT.Enabled = true;
              
            }      
        }

     




        private void Main_BackUp_LV_DragEnter(object sender, DragEventArgs e)
        {

            // Only file drops are accepted, shown with the copy cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void Main_BackUp_LV_DragDrop(object sender, DragEventArgs e)
        {
            // Keeps each dropped path for which File.Exists and Func_Chk_dir both return false.
            // Each kept path is put in front with a trailing ";", so dropping A then B builds
            // "B;A;" and trimming the last character gives "B;A".
            String[] _filename = (String[])e.Data.GetData(DataFormats.FileDrop);

            String tempfolder = "";
            // Reset first so that a drop with no kept paths skips the update below.
            Globalspace.Soft_Global.Upload_Paths_Temp = "";
            foreach (string temps in _filename)
            {
                if ((System.IO.File.Exists(temps)==false)&&(Globalspace.Soft_Global.Func_Chk_dir(temps)==false))
                {
                    tempfolder = temps + ";" + tempfolder ;
                }
            }

            if (tempfolder != "")
            {
                tempfolder = tempfolder.Substring(0, tempfolder.Length - 1);
                Globalspace.Soft_Global.Upload_Paths_Temp =  tempfolder;
            }



            if (Globalspace.Soft_Global.Upload_Paths_Temp != "")
            {
                // New paths are put in front of the existing list, shown in the backup box and
                // saved through WTRegedit.
                if (Globalspace.Soft_Global.Upload_Paths == "")
                {
                    Globalspace.Soft_Global.Upload_Paths = Globalspace.Soft_Global.Upload_Paths_Temp; 
                }
                else
                {
                    Globalspace.Soft_Global.Upload_Paths = Globalspace.Soft_Global.Upload_Paths_Temp + ";" + Globalspace.Soft_Global.Upload_Paths;
                }      


                Main_BackUp_BKDir.Text = Globalspace.Soft_Global.Upload_Paths;
                Globalspace.Soft_Global.WTRegedit("eBAK", "Upload_Path", Globalspace.Soft_Global.Upload_Paths);
            }


        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Only minimizes; the application keeps running.
            this.WindowState = FormWindowState.Minimized;
        }
        private void button6_Click(object sender, EventArgs e)
        {
            // Closes the form and then ends the message loop for the whole application.
            this.Close();
            Application.Exit();
        }

        private void Main_Top_Lable_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press records the offset and starts dragging.
            if (e.Button == MouseButtons.Left)
            {
                mouseOffset = new Point(-e.X, -e.Y);
                isMouseDown = true;
                return;
            }
        }

        private void Main_Top_Lable_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // The form's top-left corner is set to the cursor minus the click offset, so the
                // window follows the cursor while the button is held.
                Point mousePosition = Control.MousePosition;
                mousePosition.Offset(mouseOffset.X, mouseOffset.Y);
                this.Location = mousePosition;
            }
        }

        private void Main_Top_Lable_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the left button ends the drag started in MouseDown.
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }


        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if any, before the base form releases
            // its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }



}
