using System;
using System.Windows.Forms;

namespace jalvolio
{
    public partial class Concern : Form
    {
        public string href;
        public int urlid;
        // 规则所在的 webcode 列
        protected string rule = "concern";

        public Concern()
        {
            InitializeComponent();
        }

        private void Concern_Load(object sender, EventArgs e)
        {
            // The user keeps the part of the link's address that the rule is to hold.
            Rule_TB.Text = href;
        }

        private void Ok_BT_Click(object sender, EventArgs e)
        {
            DataAccess.ExecuteSQL("update webcode set " + rule + "=? where id=?", Rule_TB.Text, urlid);
            this.Close();
        }

        private void Em_BT_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
