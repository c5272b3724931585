namespace jalvolio
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.cmsMin = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Rules_TSM = new System.Windows.Forms.ToolStripMenuItem();
            this.Showall_TSM = new System.Windows.Forms.ToolStripMenuItem();
            this.Clear_TSM = new System.Windows.Forms.ToolStripMenuItem();
            this.AddHref_TSM = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.HrefDel_TSM = new System.Windows.Forms.ToolStripMenuItem();
            this.Favicon_Img = new System.Windows.Forms.ImageList(this.components);
            this.CheckUp_TIM = new System.Windows.Forms.Timer(this.components);
            this.Key_TB = new System.Windows.Forms.TextBox();
            this.Cuh_SB = new Aptech.UI.SideBar();
            this.AutoHide_TIM = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.Search_PB = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tsOperation = new System.Windows.Forms.ToolStrip();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.Taskbar_ICO = new System.Windows.Forms.NotifyIcon(this.components);
            this.Ico_CTM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.关注你主页面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Home_TSM = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrChatRequest = new System.Windows.Forms.Timer(this.components);
            this.TJ_WB = new System.Windows.Forms.WebBrowser();
            this.cmsMin.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Search_PB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tsOperation.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.Ico_CTM.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsMin
            // 
            this.cmsMin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Rules_TSM,
            this.Showall_TSM,
            this.Clear_TSM,
            this.AddHref_TSM,
            this.tsmiView,
            this.HrefDel_TSM});
            this.cmsMin.Name = "cmsMin";
            this.cmsMin.Size = new System.Drawing.Size(147, 136);
            this.cmsMin.Opening += new System.ComponentModel.CancelEventHandler(this.cmsMin_Opening);
            // 
            // Rules_TSM
            // 
            this.Rules_TSM.Name = "Rules_TSM";
            this.Rules_TSM.Size = new System.Drawing.Size(146, 22);
            this.Rules_TSM.Text = "页面规则设置";
            this.Rules_TSM.Visible = false;
            this.Rules_TSM.Click += new System.EventHandler(this.Rules_TSM_Click);
            // 
            // Showall_TSM
            // 
            this.Showall_TSM.Image = global::jalvolio.Properties.Resources.book_open;
            this.Showall_TSM.Name = "Showall_TSM";
            this.Showall_TSM.Size = new System.Drawing.Size(146, 22);
            this.Showall_TSM.Text = "显示全部信息";
            this.Showall_TSM.Click += new System.EventHandler(this.Showall_TSM_Click);
            // 
            // Clear_TSM
            // 
            this.Clear_TSM.Name = "Clear_TSM";
            this.Clear_TSM.Size = new System.Drawing.Size(146, 22);
            this.Clear_TSM.Text = "清空以往信息";
            this.Clear_TSM.Click += new System.EventHandler(this.Clear_TSM_Click);
            // 
            // AddHref_TSM
            // 
            this.AddHref_TSM.Image = global::jalvolio.Properties.Resources.@add;
            this.AddHref_TSM.Name = "AddHref_TSM";
            this.AddHref_TSM.Size = new System.Drawing.Size(146, 22);
            this.AddHref_TSM.Text = "添加新网页";
            this.AddHref_TSM.Click += new System.EventHandler(this.AddHref_TSM_Click);
            // 
            // tsmiView
            // 
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Size = new System.Drawing.Size(146, 22);
            this.tsmiView.Text = "显示大图标";
            this.tsmiView.Click += new System.EventHandler(this.tsmiView_Click);
            // 
            // HrefDel_TSM
            // 
            this.HrefDel_TSM.Name = "HrefDel_TSM";
            this.HrefDel_TSM.Size = new System.Drawing.Size(146, 22);
            this.HrefDel_TSM.Text = "删除该网页";
            this.HrefDel_TSM.Click += new System.EventHandler(this.HrefDel_TSM_Click);
            // 
            // Favicon_Img
            // 
            this.Favicon_Img.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.Favicon_Img.ImageSize = new System.Drawing.Size(32, 32);
            this.Favicon_Img.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // CheckUp_TIM
            // 
            this.CheckUp_TIM.Enabled = true;
            this.CheckUp_TIM.Interval = 5000;
            this.CheckUp_TIM.Tick += new System.EventHandler(this.CheckUp_TIM_Tick);
            // 
            // Key_TB
            // 
            this.Key_TB.BackColor = System.Drawing.Color.White;
            this.Key_TB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Key_TB.Location = new System.Drawing.Point(8, 68);
            this.Key_TB.Name = "Key_TB";
            this.Key_TB.Size = new System.Drawing.Size(175, 14);
            this.Key_TB.TabIndex = 7;
            this.Key_TB.Text = "关键字搜索";
            // 
            // Cuh_SB
            // 
            this.Cuh_SB.AllowDragItem = false;
            this.Cuh_SB.AutoScroll = true;
            this.Cuh_SB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Cuh_SB.BackColor = System.Drawing.Color.White;
            this.Cuh_SB.ContextMenuStrip = this.cmsMin;
            this.Cuh_SB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cuh_SB.FlatStyle = Aptech.UI.SbFlatStyle.Flat;
            this.Cuh_SB.GroupHeaderBackColor = System.Drawing.Color.LightSkyBlue;
            this.Cuh_SB.GroupTextColor = System.Drawing.Color.Black;
            this.Cuh_SB.ImageList = this.Favicon_Img;
            this.Cuh_SB.ItemContextMenuStrip = null;
            this.Cuh_SB.ItemStyle = Aptech.UI.SbItemStyle.PushButton;
            this.Cuh_SB.ItemTextColor = System.Drawing.Color.Black;
            this.Cuh_SB.Location = new System.Drawing.Point(0, 92);
            this.Cuh_SB.Name = "Cuh_SB";
            this.Cuh_SB.RadioSelectedItem = null;
            this.Cuh_SB.Size = new System.Drawing.Size(208, 363);
            this.Cuh_SB.TabIndex = 9;
            this.Cuh_SB.View = Aptech.UI.SbView.SmallIcon;
            this.Cuh_SB.VisibleGroup = null;
            this.Cuh_SB.VisibleGroupIndex = -1;
            this.Cuh_SB.ItemDoubleClick += new Aptech.UI.SbItemEventHandler(this.Cuh_SB_ItemDoubleClick);
            // 
            // AutoHide_TIM
            // 
            this.AutoHide_TIM.Enabled = true;
            this.AutoHide_TIM.Interval = 500;
            this.AutoHide_TIM.Tick += new System.EventHandler(this.AutoHide_TIM_Tick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.Key_TB);
            this.panel2.Controls.Add(this.Search_PB);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.TJ_WB);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(208, 92);
            this.panel2.TabIndex = 11;
            // 
            // Search_PB
            // 
            this.Search_PB.Image = global::jalvolio.Properties.Resources._1;
            this.Search_PB.InitialImage = null;
            this.Search_PB.Location = new System.Drawing.Point(187, 66);
            this.Search_PB.Name = "Search_PB";
            this.Search_PB.Size = new System.Drawing.Size(16, 16);
            this.Search_PB.TabIndex = 6;
            this.Search_PB.TabStop = false;
            this.Search_PB.Click += new System.EventHandler(this.Search_PB_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::jalvolio.Properties.Resources._3;
            this.pictureBox1.Location = new System.Drawing.Point(5, 65);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 18);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::jalvolio.Properties.Resources.b_1253536683271;
            this.pictureBox2.Location = new System.Drawing.Point(0, -45);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(208, 137);
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // tsOperation
            // 
            this.tsOperation.BackColor = System.Drawing.Color.LightSkyBlue;
            this.tsOperation.CanOverflow = false;
            this.tsOperation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsOperation.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsOperation.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsOperation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton1,
            this.toolStripButton5});
            this.tsOperation.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsOperation.Location = new System.Drawing.Point(0, 455);
            this.tsOperation.Name = "tsOperation";
            this.tsOperation.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsOperation.Size = new System.Drawing.Size(208, 25);
            this.tsOperation.TabIndex = 8;
            this.tsOperation.Text = "toolStrip1";
            this.tsOperation.Paint += new System.Windows.Forms.PaintEventHandler(this.tsOperation_Paint);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::jalvolio.Properties.Resources.@add;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "添加网页";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::jalvolio.Properties.Resources.plugin_edit;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "刷新列表";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "设置提示音";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = global::jalvolio.Properties.Resources.door_open;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton5.Text = "退出";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(208, 5);
            this.panel1.TabIndex = 10;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(208, 5);
            this.pictureBox3.TabIndex = 12;
            this.pictureBox3.TabStop = false;
            // 
            // Taskbar_ICO
            // 
            this.Taskbar_ICO.ContextMenuStrip = this.Ico_CTM;
            this.Taskbar_ICO.Icon = ((System.Drawing.Icon)(resources.GetObject("Taskbar_ICO.Icon")));
            this.Taskbar_ICO.Text = "关注你JalvoLio";
            this.Taskbar_ICO.Visible = true;
            this.Taskbar_ICO.DoubleClick += new System.EventHandler(this.Taskbar_ICO_DoubleClick);
            // 
            // Ico_CTM
            // 
            this.Ico_CTM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关注你主页面ToolStripMenuItem,
            this.Home_TSM,
            this.toolStripSeparator1,
            this.退出ToolStripMenuItem});
            this.Ico_CTM.Name = "Ico_CTM";
            this.Ico_CTM.Size = new System.Drawing.Size(147, 76);
            // 
            // 关注你主页面ToolStripMenuItem
            // 
            this.关注你主页面ToolStripMenuItem.Name = "关注你主页面ToolStripMenuItem";
            this.关注你主页面ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.关注你主页面ToolStripMenuItem.Text = "关注你主页面";
            this.关注你主页面ToolStripMenuItem.Click += new System.EventHandler(this.关注你主页面ToolStripMenuItem_Click);
            // 
            // Home_TSM
            // 
            this.Home_TSM.Name = "Home_TSM";
            this.Home_TSM.Size = new System.Drawing.Size(146, 22);
            this.Home_TSM.Text = "关于我们";
            this.Home_TSM.Click += new System.EventHandler(this.Home_TSM_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(143, 6);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // tmrChatRequest
            // 
            this.tmrChatRequest.Enabled = true;
            this.tmrChatRequest.Interval = 500;
            this.tmrChatRequest.Tick += new System.EventHandler(this.tmrChatRequest_Tick);
            // 
            // TJ_WB
            // 
            this.TJ_WB.Location = new System.Drawing.Point(95, 28);
            this.TJ_WB.MinimumSize = new System.Drawing.Size(20, 20);
            this.TJ_WB.Name = "TJ_WB";
            this.TJ_WB.Size = new System.Drawing.Size(20, 20);
            this.TJ_WB.TabIndex = 13;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(208, 480);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Cuh_SB);
            this.Controls.Add(this.tsOperation);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Main";
            this.ShowInTaskbar = false;
            this.Text = "关注你JalvoLio";
            this.Load += new System.EventHandler(this.Main_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.cmsMin.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Search_PB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tsOperation.ResumeLayout(false);
            this.tsOperation.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.Ico_CTM.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ContextMenuStrip cmsMin;
        private System.Windows.Forms.ToolStripMenuItem Rules_TSM;
        private System.Windows.Forms.ToolStripMenuItem tsmiView;
        private System.Windows.Forms.Timer CheckUp_TIM;
        private System.Windows.Forms.ToolStripMenuItem HrefDel_TSM;
        private System.Windows.Forms.TextBox Key_TB;
        private System.Windows.Forms.PictureBox Search_PB;
        private System.Windows.Forms.ToolStrip tsOperation;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        public System.Windows.Forms.ImageList Favicon_Img;
        private System.Windows.Forms.ToolStripMenuItem Showall_TSM;
        private System.Windows.Forms.Timer AutoHide_TIM;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem Clear_TSM;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel2;
        private Aptech.UI.SideBar Cuh_SB;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.NotifyIcon Taskbar_ICO;
        private System.Windows.Forms.ContextMenuStrip Ico_CTM;
        private System.Windows.Forms.ToolStripMenuItem 关注你主页面ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Home_TSM;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.ToolStripMenuItem AddHref_TSM;
        private System.Windows.Forms.Timer tmrChatRequest;
        private System.Windows.Forms.WebBrowser TJ_WB;
    }
}
