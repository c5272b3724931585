namespace jalvolio
{
    partial class AutoOptions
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
            this.label3 = new System.Windows.Forms.Label();
            this.Href_TB = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Gz_TB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Hs_TB = new System.Windows.Forms.TextBox();
            this.Ok_BT = new System.Windows.Forms.Button();
            this.Em_BT = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "链接地址";
            // 
            // Href_TB
            // 
            this.Href_TB.Location = new System.Drawing.Point(14, 31);
            this.Href_TB.Name = "Href_TB";
            this.Href_TB.ReadOnly = true;
            this.Href_TB.Size = new System.Drawing.Size(293, 21);
            this.Href_TB.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "只显示含有以下关键字符的信息";
            // 
            // Gz_TB
            // 
            this.Gz_TB.Location = new System.Drawing.Point(14, 78);
            this.Gz_TB.Name = "Gz_TB";
            this.Gz_TB.Size = new System.Drawing.Size(293, 21);
            this.Gz_TB.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 109);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(173, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "不显示含有以下关键字符的信息";
            // 
            // Hs_TB
            // 
            this.Hs_TB.Location = new System.Drawing.Point(14, 125);
            this.Hs_TB.Name = "Hs_TB";
            this.Hs_TB.Size = new System.Drawing.Size(293, 21);
            this.Hs_TB.TabIndex = 5;
            // 
            // Ok_BT
            // 
            this.Ok_BT.Location = new System.Drawing.Point(85, 160);
            this.Ok_BT.Name = "Ok_BT";
            this.Ok_BT.Size = new System.Drawing.Size(58, 23);
            this.Ok_BT.TabIndex = 6;
            this.Ok_BT.Text = "确定";
            this.Ok_BT.UseVisualStyleBackColor = true;
            this.Ok_BT.Click += new System.EventHandler(this.Ok_BT_Click);
            // 
            // Em_BT
            // 
            this.Em_BT.Location = new System.Drawing.Point(163, 160);
            this.Em_BT.Name = "Em_BT";
            this.Em_BT.Size = new System.Drawing.Size(58, 23);
            this.Em_BT.TabIndex = 7;
            this.Em_BT.Text = "取消";
            this.Em_BT.UseVisualStyleBackColor = true;
            this.Em_BT.Click += new System.EventHandler(this.Em_BT_Click);
            // 
            // AutoOptions
            // 
            this.AcceptButton = this.Ok_BT;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Em_BT;
            this.ClientSize = new System.Drawing.Size(323, 195);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Href_TB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Gz_TB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Hs_TB);
            this.Controls.Add(this.Ok_BT);
            this.Controls.Add(this.Em_BT);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "AutoOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "规则设置";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.AutoOptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Href_TB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Gz_TB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Hs_TB;
        private System.Windows.Forms.Button Ok_BT;
        private System.Windows.Forms.Button Em_BT;
    }
}
