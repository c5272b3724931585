namespace jalvolio
{
    partial class Addhref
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
            this.label1 = new System.Windows.Forms.Label();
            this.Href_TB = new System.Windows.Forms.TextBox();
            this.Ok_BT = new System.Windows.Forms.Button();
            this.Em_BT = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请输入要关注的网址";
            // 
            // Href_TB
            // 
            this.Href_TB.Location = new System.Drawing.Point(14, 34);
            this.Href_TB.Name = "Href_TB";
            this.Href_TB.Size = new System.Drawing.Size(293, 21);
            this.Href_TB.TabIndex = 1;
            // 
            // Ok_BT
            // 
            this.Ok_BT.Location = new System.Drawing.Point(85, 68);
            this.Ok_BT.Name = "Ok_BT";
            this.Ok_BT.Size = new System.Drawing.Size(58, 23);
            this.Ok_BT.TabIndex = 2;
            this.Ok_BT.Text = "确定";
            this.Ok_BT.UseVisualStyleBackColor = true;
            this.Ok_BT.Click += new System.EventHandler(this.Ok_BT_Click);
            // 
            // Em_BT
            // 
            this.Em_BT.Location = new System.Drawing.Point(163, 68);
            this.Em_BT.Name = "Em_BT";
            this.Em_BT.Size = new System.Drawing.Size(58, 23);
            this.Em_BT.TabIndex = 3;
            this.Em_BT.Text = "取消";
            this.Em_BT.UseVisualStyleBackColor = true;
            this.Em_BT.Click += new System.EventHandler(this.Em_BT_Click);
            // 
            // Addhref
            // 
            this.AcceptButton = this.Ok_BT;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Em_BT;
            this.ClientSize = new System.Drawing.Size(323, 103);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Href_TB);
            this.Controls.Add(this.Ok_BT);
            this.Controls.Add(this.Em_BT);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Addhref";
            this.Text = "添加新网页";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Href_TB;
        private System.Windows.Forms.Button Ok_BT;
        private System.Windows.Forms.Button Em_BT;
    }
}
