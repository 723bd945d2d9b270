namespace OLL
{
    partial class main
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private OLL.baseClass.PicLocation _picLocation = new OLL.baseClass.PicLocation();
        private int _picCount = 0;
        private int _pagTableID = 0;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(main));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_IN_PIC = new System.Windows.Forms.ToolStripMenuItem();
            this.ID_TSM_IN_BQB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.最近ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.分组GToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_Add_GROUP = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_SYS_DELETE_GROUP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_SYS_EDIT_GROUP_NAME = new System.Windows.Forms.ToolStripMenuItem();
            this.导出UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ID_TSM_OUT_PIC_GROUP = new System.Windows.Forms.ToolStripMenuItem();
            this.ID_TSM_OUT_PIC_ALL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_SYS_OUT_GROUP_BQB = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_SYS_OUT_ALL_BQB = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_SYSTEM_FONTTEXT = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_SYSTEM_HELP = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_SYSTEM_REMARK = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_SYSTEM_ABOUTOLL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsb_IN_BQB = new System.Windows.Forms.ToolStripButton();
            this.tsp_OUT_BQB_GROUP = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsm_OUT_GROUP_BQB = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_OUT_All_BQB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.TSB_ADD_PIC = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripDropDownButton();
            this.TSM_OUT_PIC_GROUP = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_OUT_PIC_ALL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.TSB_ADD_GROUP = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_DELETE_GROUP = new System.Windows.Forms.ToolStripButton();
            this.tab_C_Box = new System.Windows.Forms.TabControl();
            this.cms_TabPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_ADD_PIC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.ID_TSM_ADD_GROUP = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_OVER_NAME = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_DELETE_PANEL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_OUT_GROUP_PIC = new System.Windows.Forms.ToolStripMenuItem();
            this.ID_tsm_OUT_GROUP_BQB = new System.Windows.Forms.ToolStripMenuItem();
            this.tab_I_Init = new System.Windows.Forms.TabPage();
            this.cms_TAB_PIC = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_PIC_SAVE_AS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_Copy_Pic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_Move_Pic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_Delete_Pic = new System.Windows.Forms.ToolStripMenuItem();
            this.progressBarInit = new System.Windows.Forms.ProgressBar();
            this.link_home = new System.Windows.Forms.LinkLabel();
            this.lab_pbar_remark = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_Total = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lab_group = new System.Windows.Forms.Label();
            this.txtUserSearchText = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.TSM_SYSTEM_QQ_HEAD = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_SYSTEM_QQ_BQ = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tab_C_Box.SuspendLayout();
            this.cms_TabPanel.SuspendLayout();
            this.cms_TAB_PIC.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件FToolStripMenuItem,
            this.分组GToolStripMenuItem,
            this.导出UToolStripMenuItem,
            this.TSM_SYSTEM_QQ_HEAD,
            this.TSM_SYSTEM_QQ_BQ,
            this.TSM_SYSTEM_FONTTEXT,
            this.TSM_SYSTEM_HELP});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(904, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件FToolStripMenuItem
            // 
            this.文件FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_IN_PIC,
            this.ID_TSM_IN_BQB,
            this.toolStripSeparator1,
            this.最近ToolStripMenuItem,
            this.toolStripSeparator4,
            this.退出ToolStripMenuItem1});
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            this.文件FToolStripMenuItem.Size = new System.Drawing.Size(58, 21);
            this.文件FToolStripMenuItem.Text = "文件(&F)";
            // 
            // ts_IN_PIC
            // 
            this.ts_IN_PIC.Name = "ts_IN_PIC";
            this.ts_IN_PIC.Size = new System.Drawing.Size(136, 22);
            this.ts_IN_PIC.Text = "导入图片";
            this.ts_IN_PIC.Click += new System.EventHandler(this.ts_IN_PIC_Click);
            // 
            // ID_TSM_IN_BQB
            // 
            this.ID_TSM_IN_BQB.Name = "ID_TSM_IN_BQB";
            this.ID_TSM_IN_BQB.Size = new System.Drawing.Size(136, 22);
            this.ID_TSM_IN_BQB.Text = "导入表情包";
            this.ID_TSM_IN_BQB.Click += new System.EventHandler(this.ID_TSM_IN_BQB_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // 最近ToolStripMenuItem
            // 
            this.最近ToolStripMenuItem.Name = "最近ToolStripMenuItem";
            this.最近ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.最近ToolStripMenuItem.Text = "最近";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(133, 6);
            // 
            // 退出ToolStripMenuItem1
            // 
            this.退出ToolStripMenuItem1.Name = "退出ToolStripMenuItem1";
            this.退出ToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.退出ToolStripMenuItem1.Text = "退出";
            this.退出ToolStripMenuItem1.Click += new System.EventHandler(this.退出ToolStripMenuItem1_Click);
            // 
            // 分组GToolStripMenuItem
            // 
            this.分组GToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_Add_GROUP,
            this.tsm_SYS_DELETE_GROUP,
            this.toolStripSeparator2,
            this.tsm_SYS_EDIT_GROUP_NAME});
            this.分组GToolStripMenuItem.Name = "分组GToolStripMenuItem";
            this.分组GToolStripMenuItem.Size = new System.Drawing.Size(61, 21);
            this.分组GToolStripMenuItem.Text = "分组(&G)";
            // 
            // ts_Add_GROUP
            // 
            this.ts_Add_GROUP.Name = "ts_Add_GROUP";
            this.ts_Add_GROUP.Size = new System.Drawing.Size(136, 22);
            this.ts_Add_GROUP.Text = "添加分组";
            this.ts_Add_GROUP.Click += new System.EventHandler(this.ts_Add_GROUP_Click);
            // 
            // tsm_SYS_DELETE_GROUP
            // 
            this.tsm_SYS_DELETE_GROUP.Enabled = false;
            this.tsm_SYS_DELETE_GROUP.Name = "tsm_SYS_DELETE_GROUP";
            this.tsm_SYS_DELETE_GROUP.Size = new System.Drawing.Size(136, 22);
            this.tsm_SYS_DELETE_GROUP.Text = "删除分组";
            this.tsm_SYS_DELETE_GROUP.Click += new System.EventHandler(this.tsm_SYS_DELETE_GROUP_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(133, 6);
            // 
            // tsm_SYS_EDIT_GROUP_NAME
            // 
            this.tsm_SYS_EDIT_GROUP_NAME.Enabled = false;
            this.tsm_SYS_EDIT_GROUP_NAME.Name = "tsm_SYS_EDIT_GROUP_NAME";
            this.tsm_SYS_EDIT_GROUP_NAME.Size = new System.Drawing.Size(136, 22);
            this.tsm_SYS_EDIT_GROUP_NAME.Text = "重命名分组";
            this.tsm_SYS_EDIT_GROUP_NAME.Click += new System.EventHandler(this.tsm_SYS_EDIT_GROUP_NAME_Click);
            // 
            // 导出UToolStripMenuItem
            // 
            this.导出UToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ID_TSM_OUT_PIC_GROUP,
            this.ID_TSM_OUT_PIC_ALL,
            this.toolStripSeparator3,
            this.tsm_SYS_OUT_GROUP_BQB,
            this.tsm_SYS_OUT_ALL_BQB});
            this.导出UToolStripMenuItem.Name = "导出UToolStripMenuItem";
            this.导出UToolStripMenuItem.Size = new System.Drawing.Size(61, 21);
            this.导出UToolStripMenuItem.Text = "导出(&U)";
            // 
            // ID_TSM_OUT_PIC_GROUP
            // 
            this.ID_TSM_OUT_PIC_GROUP.Name = "ID_TSM_OUT_PIC_GROUP";
            this.ID_TSM_OUT_PIC_GROUP.Size = new System.Drawing.Size(196, 22);
            this.ID_TSM_OUT_PIC_GROUP.Text = "导出本组图片";
            this.ID_TSM_OUT_PIC_GROUP.Click += new System.EventHandler(this.ID_TSM_OUT_PIC_GROUP_Click);
            // 
            // ID_TSM_OUT_PIC_ALL
            // 
            this.ID_TSM_OUT_PIC_ALL.Name = "ID_TSM_OUT_PIC_ALL";
            this.ID_TSM_OUT_PIC_ALL.Size = new System.Drawing.Size(196, 22);
            this.ID_TSM_OUT_PIC_ALL.Text = "导出所有图片";
            this.ID_TSM_OUT_PIC_ALL.Click += new System.EventHandler(this.ID_TSM_OUT_PIC_ALL_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(193, 6);
            // 
            // tsm_SYS_OUT_GROUP_BQB
            // 
            this.tsm_SYS_OUT_GROUP_BQB.Name = "tsm_SYS_OUT_GROUP_BQB";
            this.tsm_SYS_OUT_GROUP_BQB.Size = new System.Drawing.Size(196, 22);
            this.tsm_SYS_OUT_GROUP_BQB.Text = "导出本组图片为表情包";
            this.tsm_SYS_OUT_GROUP_BQB.Click += new System.EventHandler(this.tsm_SYS_OUT_GROUP_BQB_Click);
            // 
            // tsm_SYS_OUT_ALL_BQB
            // 
            this.tsm_SYS_OUT_ALL_BQB.Name = "tsm_SYS_OUT_ALL_BQB";
            this.tsm_SYS_OUT_ALL_BQB.Size = new System.Drawing.Size(196, 22);
            this.tsm_SYS_OUT_ALL_BQB.Text = "导出全部图片为表情包";
            this.tsm_SYS_OUT_ALL_BQB.Click += new System.EventHandler(this.tsm_SYS_OUT_ALL_BQB_Click);
            // 
            // TSM_SYSTEM_FONTTEXT
            // 
            this.TSM_SYSTEM_FONTTEXT.Name = "TSM_SYSTEM_FONTTEXT";
            this.TSM_SYSTEM_FONTTEXT.Size = new System.Drawing.Size(64, 21);
            this.TSM_SYSTEM_FONTTEXT.Text = "QQ字体";
            this.TSM_SYSTEM_FONTTEXT.Click += new System.EventHandler(this.TSM_SYSTEM_FONTTEXT_Click);
            // 
            // TSM_SYSTEM_HELP
            // 
            this.TSM_SYSTEM_HELP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSM_SYSTEM_REMARK,
            this.TSM_SYSTEM_ABOUTOLL});
            this.TSM_SYSTEM_HELP.Name = "TSM_SYSTEM_HELP";
            this.TSM_SYSTEM_HELP.Size = new System.Drawing.Size(58, 21);
            this.TSM_SYSTEM_HELP.Text = "帮助(&H)";
            // 
            // TSM_SYSTEM_REMARK
            // 
            this.TSM_SYSTEM_REMARK.Name = "TSM_SYSTEM_REMARK";
            this.TSM_SYSTEM_REMARK.Size = new System.Drawing.Size(160, 22);
            this.TSM_SYSTEM_REMARK.Text = "使用说明";
            this.TSM_SYSTEM_REMARK.Click += new System.EventHandler(this.TSM_SYSTEM_REMARK_Click);
            // 
            // TSM_SYSTEM_ABOUTOLL
            // 
            this.TSM_SYSTEM_ABOUTOLL.Name = "TSM_SYSTEM_ABOUTOLL";
            this.TSM_SYSTEM_ABOUTOLL.Size = new System.Drawing.Size(160, 22);
            this.TSM_SYSTEM_ABOUTOLL.Text = "关于表情管理器";
            this.TSM_SYSTEM_ABOUTOLL.Click += new System.EventHandler(this.TSM_SYSTEM_ABOUTOLL_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_IN_BQB,
            this.tsp_OUT_BQB_GROUP,
            this.toolStripSeparator8,
            this.TSB_ADD_PIC,
            this.toolStripButton4,
            this.toolStripSeparator6,
            this.TSB_ADD_GROUP,
            this.tsbtn_DELETE_GROUP});
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(904, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsb_IN_BQB
            // 
            this.tsb_IN_BQB.Image = ((System.Drawing.Image)(resources.GetObject("tsb_IN_BQB.Image")));
            this.tsb_IN_BQB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_IN_BQB.Name = "tsb_IN_BQB";
            this.tsb_IN_BQB.Size = new System.Drawing.Size(88, 22);
            this.tsb_IN_BQB.Text = "导入表情包";
            this.tsb_IN_BQB.Click += new System.EventHandler(this.tsb_IN_BQB_Click);
            // 
            // tsp_OUT_BQB_GROUP
            // 
            this.tsp_OUT_BQB_GROUP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_OUT_GROUP_BQB,
            this.tsm_OUT_All_BQB});
            this.tsp_OUT_BQB_GROUP.Image = ((System.Drawing.Image)(resources.GetObject("tsp_OUT_BQB_GROUP.Image")));
            this.tsp_OUT_BQB_GROUP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsp_OUT_BQB_GROUP.Name = "tsp_OUT_BQB_GROUP";
            this.tsp_OUT_BQB_GROUP.Size = new System.Drawing.Size(97, 22);
            this.tsp_OUT_BQB_GROUP.Text = "导出表情包";
            // 
            // tsm_OUT_GROUP_BQB
            // 
            this.tsm_OUT_GROUP_BQB.Name = "tsm_OUT_GROUP_BQB";
            this.tsm_OUT_GROUP_BQB.Size = new System.Drawing.Size(124, 22);
            this.tsm_OUT_GROUP_BQB.Text = "导出本组";
            this.tsm_OUT_GROUP_BQB.Click += new System.EventHandler(this.tsm_OUT_GROUP_BQB_Click);
            // 
            // tsm_OUT_All_BQB
            // 
            this.tsm_OUT_All_BQB.Name = "tsm_OUT_All_BQB";
            this.tsm_OUT_All_BQB.Size = new System.Drawing.Size(124, 22);
            this.tsm_OUT_All_BQB.Text = "导出全部";
            this.tsm_OUT_All_BQB.Click += new System.EventHandler(this.tsm_OUT_All_BQB_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // TSB_ADD_PIC
            // 
            this.TSB_ADD_PIC.Image = ((System.Drawing.Image)(resources.GetObject("TSB_ADD_PIC.Image")));
            this.TSB_ADD_PIC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSB_ADD_PIC.Name = "TSB_ADD_PIC";
            this.TSB_ADD_PIC.Size = new System.Drawing.Size(76, 22);
            this.TSB_ADD_PIC.Text = "添加表情";
            this.TSB_ADD_PIC.Click += new System.EventHandler(this.TSB_ADD_PIC_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSM_OUT_PIC_GROUP,
            this.TSM_OUT_PIC_ALL});
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(85, 22);
            this.toolStripButton4.Text = "导出图片";
            // 
            // TSM_OUT_PIC_GROUP
            // 
            this.TSM_OUT_PIC_GROUP.Name = "TSM_OUT_PIC_GROUP";
            this.TSM_OUT_PIC_GROUP.Size = new System.Drawing.Size(148, 22);
            this.TSM_OUT_PIC_GROUP.Text = "导出本组图片";
            this.TSM_OUT_PIC_GROUP.Click += new System.EventHandler(this.TSM_OUT_PIC_GROUP_Click);
            // 
            // TSM_OUT_PIC_ALL
            // 
            this.TSM_OUT_PIC_ALL.Name = "TSM_OUT_PIC_ALL";
            this.TSM_OUT_PIC_ALL.Size = new System.Drawing.Size(148, 22);
            this.TSM_OUT_PIC_ALL.Text = "导出全部图片";
            this.TSM_OUT_PIC_ALL.Click += new System.EventHandler(this.TSM_OUT_PIC_ALL_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // TSB_ADD_GROUP
            // 
            this.TSB_ADD_GROUP.Image = ((System.Drawing.Image)(resources.GetObject("TSB_ADD_GROUP.Image")));
            this.TSB_ADD_GROUP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSB_ADD_GROUP.Name = "TSB_ADD_GROUP";
            this.TSB_ADD_GROUP.Size = new System.Drawing.Size(76, 22);
            this.TSB_ADD_GROUP.Text = "添加分组";
            this.TSB_ADD_GROUP.Click += new System.EventHandler(this.TSB_ADD_GROUP_Click);
            // 
            // tsbtn_DELETE_GROUP
            // 
            this.tsbtn_DELETE_GROUP.Image = ((System.Drawing.Image)(resources.GetObject("tsbtn_DELETE_GROUP.Image")));
            this.tsbtn_DELETE_GROUP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_DELETE_GROUP.Name = "tsbtn_DELETE_GROUP";
            this.tsbtn_DELETE_GROUP.Size = new System.Drawing.Size(76, 22);
            this.tsbtn_DELETE_GROUP.Text = "删除分组";
            this.tsbtn_DELETE_GROUP.Click += new System.EventHandler(this.tsbtn_DELETE_GROUP_Click);
            // 
            // tab_C_Box
            // 
            this.tab_C_Box.ContextMenuStrip = this.cms_TabPanel;
            this.tab_C_Box.Controls.Add(this.tab_I_Init);
            this.tab_C_Box.Location = new System.Drawing.Point(13, 53);
            this.tab_C_Box.Name = "tab_C_Box";
            this.tab_C_Box.SelectedIndex = 0;
            this.tab_C_Box.Size = new System.Drawing.Size(879, 337);
            this.tab_C_Box.TabIndex = 2;
            this.tab_C_Box.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tab_C_Box_Selecting);
            // 
            // cms_TabPanel
            // 
            this.cms_TabPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_ADD_PIC,
            this.toolStripSeparator9,
            this.ID_TSM_ADD_GROUP,
            this.tsm_OVER_NAME,
            this.tsm_DELETE_PANEL,
            this.toolStripSeparator10,
            this.tsm_OUT_GROUP_PIC,
            this.ID_tsm_OUT_GROUP_BQB});
            this.cms_TabPanel.Name = "cms_TAB_PIC";
            this.cms_TabPanel.Size = new System.Drawing.Size(161, 148);
            // 
            // tsm_ADD_PIC
            // 
            this.tsm_ADD_PIC.Name = "tsm_ADD_PIC";
            this.tsm_ADD_PIC.Size = new System.Drawing.Size(160, 22);
            this.tsm_ADD_PIC.Text = "添加表情";
            this.tsm_ADD_PIC.Click += new System.EventHandler(this.tsm_ADD_PIC_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(157, 6);
            // 
            // ID_TSM_ADD_GROUP
            // 
            this.ID_TSM_ADD_GROUP.Name = "ID_TSM_ADD_GROUP";
            this.ID_TSM_ADD_GROUP.Size = new System.Drawing.Size(160, 22);
            this.ID_TSM_ADD_GROUP.Text = "添加分组";
            this.ID_TSM_ADD_GROUP.Click += new System.EventHandler(this.ID_TSM_ADD_GROUP_Click);
            // 
            // tsm_OVER_NAME
            // 
            this.tsm_OVER_NAME.Enabled = false;
            this.tsm_OVER_NAME.Name = "tsm_OVER_NAME";
            this.tsm_OVER_NAME.Size = new System.Drawing.Size(160, 22);
            this.tsm_OVER_NAME.Text = "重命名";
            this.tsm_OVER_NAME.Click += new System.EventHandler(this.tsm_OVER_NAME_Click);
            // 
            // tsm_DELETE_PANEL
            // 
            this.tsm_DELETE_PANEL.Enabled = false;
            this.tsm_DELETE_PANEL.Name = "tsm_DELETE_PANEL";
            this.tsm_DELETE_PANEL.Size = new System.Drawing.Size(160, 22);
            this.tsm_DELETE_PANEL.Text = "删除分组";
            this.tsm_DELETE_PANEL.Click += new System.EventHandler(this.tsm_DELETE_PANEL_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(157, 6);
            // 
            // tsm_OUT_GROUP_PIC
            // 
            this.tsm_OUT_GROUP_PIC.Name = "tsm_OUT_GROUP_PIC";
            this.tsm_OUT_GROUP_PIC.Size = new System.Drawing.Size(160, 22);
            this.tsm_OUT_GROUP_PIC.Text = "导出本组图片";
            this.tsm_OUT_GROUP_PIC.Click += new System.EventHandler(this.tsm_OUT_GROUP_PIC_Click);
            // 
            // ID_tsm_OUT_GROUP_BQB
            // 
            this.ID_tsm_OUT_GROUP_BQB.Name = "ID_tsm_OUT_GROUP_BQB";
            this.ID_tsm_OUT_GROUP_BQB.Size = new System.Drawing.Size(160, 22);
            this.ID_tsm_OUT_GROUP_BQB.Text = "导出本组表情包";
            this.ID_tsm_OUT_GROUP_BQB.Click += new System.EventHandler(this.ID_tsm_OUT_GROUP_BQB_Click);
            // 
            // tab_I_Init
            // 
            this.tab_I_Init.AutoScroll = true;
            this.tab_I_Init.Location = new System.Drawing.Point(4, 22);
            this.tab_I_Init.Name = "tab_I_Init";
            this.tab_I_Init.Padding = new System.Windows.Forms.Padding(3);
            this.tab_I_Init.Size = new System.Drawing.Size(871, 311);
            this.tab_I_Init.TabIndex = 0;
            this.tab_I_Init.Text = "默认";
            this.tab_I_Init.UseVisualStyleBackColor = true;
            // 
            // cms_TAB_PIC
            // 
            this.cms_TAB_PIC.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_PIC_SAVE_AS,
            this.toolStripSeparator5,
            this.tsm_Copy_Pic,
            this.tsm_Move_Pic,
            this.toolStripSeparator7,
            this.tsm_Delete_Pic});
            this.cms_TAB_PIC.Name = "cms_TAB_PIC";
            this.cms_TAB_PIC.Size = new System.Drawing.Size(137, 104);
            this.cms_TAB_PIC.Opening += new System.ComponentModel.CancelEventHandler(this.cms_TAB_PIC_Opening);
            // 
            // tsm_PIC_SAVE_AS
            // 
            this.tsm_PIC_SAVE_AS.Name = "tsm_PIC_SAVE_AS";
            this.tsm_PIC_SAVE_AS.Size = new System.Drawing.Size(136, 22);
            this.tsm_PIC_SAVE_AS.Text = "图片另存为";
            this.tsm_PIC_SAVE_AS.Click += new System.EventHandler(this.tsm_PIC_SAVE_AS_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(133, 6);
            // 
            // tsm_Copy_Pic
            // 
            this.tsm_Copy_Pic.Enabled = false;
            this.tsm_Copy_Pic.Name = "tsm_Copy_Pic";
            this.tsm_Copy_Pic.Size = new System.Drawing.Size(136, 22);
            this.tsm_Copy_Pic.Text = "复制到";
            // 
            // tsm_Move_Pic
            // 
            this.tsm_Move_Pic.Enabled = false;
            this.tsm_Move_Pic.Name = "tsm_Move_Pic";
            this.tsm_Move_Pic.Size = new System.Drawing.Size(136, 22);
            this.tsm_Move_Pic.Text = "移动到";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(133, 6);
            // 
            // tsm_Delete_Pic
            // 
            this.tsm_Delete_Pic.Name = "tsm_Delete_Pic";
            this.tsm_Delete_Pic.Size = new System.Drawing.Size(136, 22);
            this.tsm_Delete_Pic.Text = "删除";
            this.tsm_Delete_Pic.Click += new System.EventHandler(this.tsm_Delete_Pic_Click);
            // 
            // progressBarInit
            // 
            this.progressBarInit.Location = new System.Drawing.Point(266, 401);
            this.progressBarInit.Name = "progressBarInit";
            this.progressBarInit.Size = new System.Drawing.Size(290, 16);
            this.progressBarInit.TabIndex = 3;
            this.progressBarInit.Visible = false;
            // 
            // link_home
            // 
            this.link_home.AutoSize = true;
            this.link_home.Location = new System.Drawing.Point(643, 403);
            this.link_home.Name = "link_home";
            this.link_home.Size = new System.Drawing.Size(245, 12);
            this.link_home.TabIndex = 4;
            this.link_home.TabStop = true;
            this.link_home.Text = "更多炫酷表情，请登录 http://www.faces.example";
            this.link_home.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_home_LinkClicked);
            // 
            // lab_pbar_remark
            // 
            this.lab_pbar_remark.AutoSize = true;
            this.lab_pbar_remark.Location = new System.Drawing.Point(571, 403);
            this.lab_pbar_remark.Name = "lab_pbar_remark";
            this.lab_pbar_remark.Size = new System.Drawing.Size(0, 12);
            this.lab_pbar_remark.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 403);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "共有表情：";
            // 
            // lab_Total
            // 
            this.lab_Total.AutoSize = true;
            this.lab_Total.Location = new System.Drawing.Point(70, 403);
            this.lab_Total.Name = "lab_Total";
            this.lab_Total.Size = new System.Drawing.Size(23, 12);
            this.lab_Total.TabIndex = 7;
            this.lab_Total.Text = "0个";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(127, 403);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "本组表情：";
            // 
            // lab_group
            // 
            this.lab_group.AutoSize = true;
            this.lab_group.Location = new System.Drawing.Point(185, 403);
            this.lab_group.Name = "lab_group";
            this.lab_group.Size = new System.Drawing.Size(23, 12);
            this.lab_group.TabIndex = 9;
            this.lab_group.Text = "0个";
            // 
            // txtUserSearchText
            // 
            this.txtUserSearchText.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.txtUserSearchText.Location = new System.Drawing.Point(595, 26);
            this.txtUserSearchText.Name = "txtUserSearchText";
            this.txtUserSearchText.Size = new System.Drawing.Size(212, 21);
            this.txtUserSearchText.TabIndex = 10;
            this.txtUserSearchText.Text = "请输入QQ表情、QQ头像关键字！";
            this.txtUserSearchText.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtUserSearchText_MouseClick);
            this.txtUserSearchText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtUserSearchText_KeyUp);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(813, 25);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 11;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // TSM_SYSTEM_QQ_HEAD
            // 
            this.TSM_SYSTEM_QQ_HEAD.Name = "TSM_SYSTEM_QQ_HEAD";
            this.TSM_SYSTEM_QQ_HEAD.Size = new System.Drawing.Size(64, 21);
            this.TSM_SYSTEM_QQ_HEAD.Text = "QQ头像";
            this.TSM_SYSTEM_QQ_HEAD.Click += new System.EventHandler(this.TSM_SYSTEM_QQ_HEAD_Click);
            // 
            // TSM_SYSTEM_QQ_BQ
            // 
            this.TSM_SYSTEM_QQ_BQ.Name = "TSM_SYSTEM_QQ_BQ";
            this.TSM_SYSTEM_QQ_BQ.Size = new System.Drawing.Size(64, 21);
            this.TSM_SYSTEM_QQ_BQ.Text = "QQ表情";
            this.TSM_SYSTEM_QQ_BQ.Click += new System.EventHandler(this.TSM_SYSTEM_QQ_BQ_Click);
            // 
            // main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 426);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtUserSearchText);
            this.Controls.Add(this.lab_group);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lab_Total);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lab_pbar_remark);
            this.Controls.Add(this.link_home);
            this.Controls.Add(this.progressBarInit);
            this.Controls.Add(this.tab_C_Box);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "哦哩哩表情管理器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.main_FormClosing);
            this.Load += new System.EventHandler(this.main_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tab_C_Box.ResumeLayout(false);
            this.cms_TabPanel.ResumeLayout(false);
            this.cms_TAB_PIC.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件FToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ts_IN_PIC;
        private System.Windows.Forms.ToolStripMenuItem ID_TSM_IN_BQB;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 分组GToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出UToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TSM_SYSTEM_HELP;
        private System.Windows.Forms.ToolStripMenuItem ts_Add_GROUP;
        private System.Windows.Forms.ToolStripMenuItem tsm_SYS_DELETE_GROUP;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsm_SYS_EDIT_GROUP_NAME;
        private System.Windows.Forms.ToolStripMenuItem ID_TSM_OUT_PIC_GROUP;
        private System.Windows.Forms.ToolStripMenuItem ID_TSM_OUT_PIC_ALL;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsm_SYS_OUT_GROUP_BQB;
        private System.Windows.Forms.ToolStripMenuItem tsm_SYS_OUT_ALL_BQB;
        private System.Windows.Forms.ToolStripMenuItem 最近ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TSB_ADD_PIC;
        private System.Windows.Forms.ToolStripButton tsbtn_DELETE_GROUP;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton4;
        private System.Windows.Forms.ToolStripMenuItem TSM_OUT_PIC_GROUP;
        private System.Windows.Forms.ToolStripMenuItem TSM_OUT_PIC_ALL;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton TSB_ADD_GROUP;
        private System.Windows.Forms.TabControl tab_C_Box;
        private System.Windows.Forms.TabPage tab_I_Init;
        private System.Windows.Forms.ContextMenuStrip cms_TAB_PIC;
        private System.Windows.Forms.ToolStripMenuItem tsm_Delete_Pic;
        private System.Windows.Forms.ToolStripMenuItem tsm_Move_Pic;
        private System.Windows.Forms.ToolStripMenuItem tsm_Copy_Pic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsb_IN_BQB;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripDropDownButton tsp_OUT_BQB_GROUP;
        private System.Windows.Forms.ToolStripMenuItem tsm_OUT_GROUP_BQB;
        private System.Windows.Forms.ToolStripMenuItem tsm_OUT_All_BQB;
        private System.Windows.Forms.ToolStripMenuItem tsm_PIC_SAVE_AS;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ContextMenuStrip cms_TabPanel;
        private System.Windows.Forms.ToolStripMenuItem tsm_OVER_NAME;
        private System.Windows.Forms.ToolStripMenuItem tsm_DELETE_PANEL;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem tsm_OUT_GROUP_PIC;
        private System.Windows.Forms.ToolStripMenuItem ID_tsm_OUT_GROUP_BQB;
        private System.Windows.Forms.ToolStripMenuItem ID_TSM_ADD_GROUP;
        private System.Windows.Forms.ProgressBar progressBarInit;
        private System.Windows.Forms.LinkLabel link_home;
        private System.Windows.Forms.Label lab_pbar_remark;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lab_Total;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lab_group;
        private System.Windows.Forms.ToolStripMenuItem tsm_ADD_PIC;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.TextBox txtUserSearchText;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ToolStripMenuItem TSM_SYSTEM_FONTTEXT;
        private System.Windows.Forms.ToolStripMenuItem TSM_SYSTEM_ABOUTOLL;
        private System.Windows.Forms.ToolStripMenuItem TSM_SYSTEM_REMARK;
        private System.Windows.Forms.ToolStripMenuItem TSM_SYSTEM_QQ_HEAD;
        private System.Windows.Forms.ToolStripMenuItem TSM_SYSTEM_QQ_BQ;
        private System.Windows.Forms.PictureBox _mouseRightClickSelectPic;

        private Solnetro.IO.QQ.QQFaceFile _qqFaceFile;
    }
}
