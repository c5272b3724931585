/*
 * Edits one webcode row's title and its three keyword filter texts in a small dialog. The
 * constructor keeps the row id, Options_Load copies that row into the text boxes, and the OK
 * handler writes them back, then calls main.BindSb before closing. main must be set by the caller
 * before OK is clicked.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace jalvolio {
    public partial class Options : Form {
        int urlid;
        public Main main;
        private Button Ok_BT;
        private Button Em_BT;
        private GroupBox groupBox3;
        private Label label2;
        private Label label1;
        private TextBox Gz_TB;
        private TextBox Hs_TB;
        private GroupBox Uptitle_GB;
        private TextBox Title_TB;
        private Label label3;
        private TextBox Key_TB;

        public Options(int inid) {
            this.urlid = inid;
            InitializeComponent();
        }
        private void Options_Load(object sender, EventArgs e) {
            // Expects a row with this id; with none, Rows[0] throws.
            DataSet ds = DataAccess.GetDataSet("select * from webcode where id=" + urlid, "webcode");
            string title = ds.Tables["webcode"].Rows[0]["title"].ToString();
            string neglect = ds.Tables["webcode"].Rows[0]["neglect"].ToString();
            string concern = ds.Tables["webcode"].Rows[0]["concern"].ToString();
            string key = ds.Tables["webcode"].Rows[0]["key"].ToString();
            this.Title_TB.Text = title;
            Key_TB.Text = key;
            this.Hs_TB.Text = neglect;
            this.Gz_TB.Text = concern;
        }

        private void Ok_BT_Click(object sender, EventArgs e) {
            // Doubling each single quote keeps text such as it's inside one SQL string literal;
            // [key] is bracketed so the column name is read as a name.
            string title = this.Title_TB.Text.Replace("'", "''");
            string neglect = this.Hs_TB.Text.Replace("'", "''");
            string concern = this.Gz_TB.Text.Replace("'", "''");
            string key = this.Key_TB.Text.Replace("'", "''");
            DataAccess.ExecuteSQL("update webcode set title='" + title + "',[key]='" + key + "',neglect='" + neglect + "',concern='" + concern + "' where id=" + urlid);
            main.BindSb();
            this.Close();
        }

        /// <summary>
        /// TopMost is on only while the dialog is active, so it stops covering other windows once
        /// the user switches away.
        /// </summary>
        private void Options_Activated(object sender, EventArgs e) {
            this.TopMost = true;
        }

        private void Options_Deactivate(object sender, EventArgs e) {
            this.TopMost = false;
        }

        private void Em_BT_Click(object sender, EventArgs e) {
            this.Close();
        }

    }
}
