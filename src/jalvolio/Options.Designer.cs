using System;

namespace jalvolio {
    partial class Options {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.Ok_BT = new System.Windows.Forms.Button();
            this.Em_BT = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Key_TB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Gz_TB = new System.Windows.Forms.TextBox();
            this.Hs_TB = new System.Windows.Forms.TextBox();
            this.Uptitle_GB = new System.Windows.Forms.GroupBox();
            this.Title_TB = new System.Windows.Forms.TextBox();
            this.groupBox3.SuspendLayout();
            this.Uptitle_GB.SuspendLayout();
            this.SuspendLayout();
            // 
            // Ok_BT
            // 
            this.Ok_BT.Location = new System.Drawing.Point(85, 251);
            this.Ok_BT.Name = "Ok_BT";
            this.Ok_BT.Size = new System.Drawing.Size(58, 23);
            this.Ok_BT.TabIndex = 3;
            this.Ok_BT.Text = "确定";
            this.Ok_BT.UseVisualStyleBackColor = true;
            this.Ok_BT.Click += new System.EventHandler(this.Ok_BT_Click);
            // 
            // Em_BT
            // 
            this.Em_BT.Location = new System.Drawing.Point(163, 251);
            this.Em_BT.Name = "Em_BT";
            this.Em_BT.Size = new System.Drawing.Size(58, 23);
            this.Em_BT.TabIndex = 4;
            this.Em_BT.Text = "取消";
            this.Em_BT.UseVisualStyleBackColor = true;
            this.Em_BT.Click += new System.EventHandler(this.Em_BT_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.Key_TB);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.Gz_TB);
            this.groupBox3.Controls.Add(this.Hs_TB);
            this.groupBox3.Location = new System.Drawing.Point(12, 78);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(295, 162);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "高级规则";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(161, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "只显示含有以下关键字的信息";
            // 
            // Key_TB
            // 
            this.Key_TB.Location = new System.Drawing.Point(15, 37);
            this.Key_TB.Name = "Key_TB";
            this.Key_TB.Size = new System.Drawing.Size(265, 21);
            this.Key_TB.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(18, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(173, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "不显示含有以下关键字符的信息";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(18, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "只显示含有以下关键字符的信息";
            // 
            // Gz_TB
            // 
            this.Gz_TB.Location = new System.Drawing.Point(15, 81);
            this.Gz_TB.Name = "Gz_TB";
            this.Gz_TB.Size = new System.Drawing.Size(265, 21);
            this.Gz_TB.TabIndex = 1;
            // 
            // Hs_TB
            // 
            this.Hs_TB.Location = new System.Drawing.Point(15, 124);
            this.Hs_TB.Name = "Hs_TB";
            this.Hs_TB.Size = new System.Drawing.Size(265, 21);
            this.Hs_TB.TabIndex = 0;
            // 
            // Uptitle_GB
            // 
            this.Uptitle_GB.Controls.Add(this.Title_TB);
            this.Uptitle_GB.Location = new System.Drawing.Point(12, 13);
            this.Uptitle_GB.Name = "Uptitle_GB";
            this.Uptitle_GB.Size = new System.Drawing.Size(295, 49);
            this.Uptitle_GB.TabIndex = 6;
            this.Uptitle_GB.TabStop = false;
            this.Uptitle_GB.Text = "自定义标题";
            // 
            // Title_TB
            // 
            this.Title_TB.Location = new System.Drawing.Point(15, 18);
            this.Title_TB.Name = "Title_TB";
            this.Title_TB.Size = new System.Drawing.Size(265, 21);
            this.Title_TB.TabIndex = 0;
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(323, 286);
            this.Controls.Add(this.Uptitle_GB);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.Em_BT);
            this.Controls.Add(this.Ok_BT);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Options";
            this.Text = "Options";
            this.Deactivate += new System.EventHandler(this.Options_Deactivate);
            this.Load += new System.EventHandler(this.Options_Load);
            this.Activated += new System.EventHandler(this.Options_Activated);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.Uptitle_GB.ResumeLayout(false);
            this.Uptitle_GB.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
