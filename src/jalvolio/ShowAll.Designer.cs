namespace jalvolio
{
    partial class ShowAll
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowAll));
            this.Url_WB = new System.Windows.Forms.WebBrowser();
            this.Page_CB = new System.Windows.Forms.ComboBox();
            this.Paging = new System.Windows.Forms.ToolStrip();
            this.urltoimg = new System.Windows.Forms.ToolStripButton();
            this.Home = new System.Windows.Forms.ToolStripButton();
            this.Previous = new System.Windows.Forms.ToolStripButton();
            this.Next = new System.Windows.Forms.ToolStripButton();
            this.Last = new System.Windows.Forms.ToolStripButton();
            this.Err_PB = new System.Windows.Forms.PictureBox();
            this.Img_WB = new System.Windows.Forms.WebBrowser();
            this.Paging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Err_PB)).BeginInit();
            this.SuspendLayout();
            // 
            // Url_WB
            // 
            this.Url_WB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Url_WB.IsWebBrowserContextMenuEnabled = false;
            this.Url_WB.Location = new System.Drawing.Point(0, 25);
            this.Url_WB.MinimumSize = new System.Drawing.Size(20, 20);
            this.Url_WB.Name = "Url_WB";
            this.Url_WB.ScriptErrorsSuppressed = true;
            this.Url_WB.Size = new System.Drawing.Size(492, 541);
            this.Url_WB.TabIndex = 1;
            // 
            // Page_CB
            // 
            this.Page_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Page_CB.FormattingEnabled = true;
            this.Page_CB.Location = new System.Drawing.Point(270, 2);
            this.Page_CB.Name = "Page_CB";
            this.Page_CB.Size = new System.Drawing.Size(45, 20);
            this.Page_CB.TabIndex = 4;
            this.Page_CB.SelectedIndexChanged += new System.EventHandler(this.Page_CB_SelectedIndexChanged);
            // 
            // Paging
            // 
            this.Paging.BackColor = System.Drawing.Color.AliceBlue;
            this.Paging.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.urltoimg,
            this.Home,
            this.Previous,
            this.Next,
            this.Last});
            this.Paging.Location = new System.Drawing.Point(0, 0);
            this.Paging.Name = "Paging";
            this.Paging.Size = new System.Drawing.Size(492, 25);
            this.Paging.TabIndex = 3;
            this.Paging.Text = "toolStrip1";
            // 
            // urltoimg
            // 
            this.urltoimg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.urltoimg.Image = ((System.Drawing.Image)(resources.GetObject("urltoimg.Image")));
            this.urltoimg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.urltoimg.Name = "urltoimg";
            this.urltoimg.Size = new System.Drawing.Size(59, 22);
            this.urltoimg.Text = "显示图片";
            this.urltoimg.Click += new System.EventHandler(this.urltoimg_Click);
            // 
            // Home
            // 
            this.Home.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Home.Image = ((System.Drawing.Image)(resources.GetObject("Home.Image")));
            this.Home.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Home.Name = "Home";
            this.Home.Size = new System.Drawing.Size(47, 22);
            this.Home.Text = "第一页";
            this.Home.Click += new System.EventHandler(this.Home_Click);
            // 
            // Previous
            // 
            this.Previous.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Previous.Image = ((System.Drawing.Image)(resources.GetObject("Previous.Image")));
            this.Previous.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Previous.Name = "Previous";
            this.Previous.Size = new System.Drawing.Size(47, 22);
            this.Previous.Text = "上一页";
            this.Previous.Click += new System.EventHandler(this.Previous_Click);
            // 
            // Next
            // 
            this.Next.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Next.Image = ((System.Drawing.Image)(resources.GetObject("Next.Image")));
            this.Next.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Next.Name = "Next";
            this.Next.Size = new System.Drawing.Size(47, 22);
            this.Next.Text = "下一页";
            this.Next.Click += new System.EventHandler(this.Next_Click);
            // 
            // Last
            // 
            this.Last.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Last.Image = ((System.Drawing.Image)(resources.GetObject("Last.Image")));
            this.Last.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Last.Name = "Last";
            this.Last.Size = new System.Drawing.Size(59, 22);
            this.Last.Text = "最后一页";
            this.Last.Click += new System.EventHandler(this.Last_Click);
            // 
            // Err_PB
            // 
            this.Err_PB.Image = global::jalvolio.Properties.Resources.zro;
            this.Err_PB.Location = new System.Drawing.Point(28, 179);
            this.Err_PB.Name = "Err_PB";
            this.Err_PB.Size = new System.Drawing.Size(420, 150);
            this.Err_PB.TabIndex = 5;
            this.Err_PB.TabStop = false;
            this.Err_PB.Visible = false;
            // 
            // Img_WB
            // 
            this.Img_WB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Img_WB.IsWebBrowserContextMenuEnabled = false;
            this.Img_WB.Location = new System.Drawing.Point(0, 25);
            this.Img_WB.MinimumSize = new System.Drawing.Size(20, 20);
            this.Img_WB.Name = "Img_WB";
            this.Img_WB.ScriptErrorsSuppressed = true;
            this.Img_WB.Size = new System.Drawing.Size(492, 541);
            this.Img_WB.TabIndex = 6;
            this.Img_WB.Visible = false;
            // 
            // ShowAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 566);
            this.Controls.Add(this.Err_PB);
            this.Controls.Add(this.Page_CB);
            this.Controls.Add(this.Url_WB);
            this.Controls.Add(this.Img_WB);
            this.Controls.Add(this.Paging);
            this.Name = "ShowAll";
            this.Text = "ShowAll";
            this.Load += new System.EventHandler(this.ShowAll_Load);
            this.Paging.ResumeLayout(false);
            this.Paging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Err_PB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.WebBrowser Url_WB;
        private System.Windows.Forms.ComboBox Page_CB;
        private System.Windows.Forms.ToolStrip Paging;
        private System.Windows.Forms.ToolStripButton Home;
        private System.Windows.Forms.ToolStripButton Previous;
        private System.Windows.Forms.ToolStripButton Next;
        private System.Windows.Forms.ToolStripButton Last;
        private System.Windows.Forms.PictureBox Err_PB;
        private System.Windows.Forms.WebBrowser Img_WB;
        private System.Windows.Forms.ToolStripButton urltoimg;
    }
}
