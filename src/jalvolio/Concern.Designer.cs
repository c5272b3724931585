namespace jalvolio
{
    partial class Concern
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
            this.Tip_LB = new System.Windows.Forms.Label();
            this.Rule_TB = new System.Windows.Forms.TextBox();
            this.Ok_BT = new System.Windows.Forms.Button();
            this.Em_BT = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Tip_LB
            // 
            this.Tip_LB.AutoSize = true;
            this.Tip_LB.Location = new System.Drawing.Point(12, 15);
            this.Tip_LB.Name = "Tip_LB";
            this.Tip_LB.Size = new System.Drawing.Size(173, 12);
            this.Tip_LB.TabIndex = 0;
            this.Tip_LB.Text = "只显示含有以下关键字符的信息";
            // 
            // Rule_TB
            // 
            this.Rule_TB.Location = new System.Drawing.Point(14, 34);
            this.Rule_TB.Name = "Rule_TB";
            this.Rule_TB.Size = new System.Drawing.Size(293, 21);
            this.Rule_TB.TabIndex = 1;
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
            // Concern
            // 
            this.AcceptButton = this.Ok_BT;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Em_BT;
            this.ClientSize = new System.Drawing.Size(323, 103);
            this.Controls.Add(this.Tip_LB);
            this.Controls.Add(this.Rule_TB);
            this.Controls.Add(this.Ok_BT);
            this.Controls.Add(this.Em_BT);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Concern";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关注规则";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Concern_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.Label Tip_LB;
        private System.Windows.Forms.TextBox Rule_TB;
        private System.Windows.Forms.Button Ok_BT;
        private System.Windows.Forms.Button Em_BT;
    }
}
