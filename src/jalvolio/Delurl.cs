/*
 * Notice whose showing is itself the clearing: Load deletes the rows for urlid from urlcode and
 * imgcode, so urlid must be set before the form is shown. OK only closes it.
 */
using System;
using System.Windows.Forms;

namespace jalvolio
{
    public partial class Delurl : Form
    {
        public int urlid;

        public Delurl()
        {
            InitializeComponent();
        }

        //清空以往信息：该网页收集到的链接和图片，网页本身和它的存档不变
        private void Delurl_Load(object sender, EventArgs e)
        {
            DataAccess.ExecuteSQL("delete from urlcode where urlid=?", urlid);
            DataAccess.ExecuteSQL("delete from imgcode where urlid=?", urlid);
        }

        private void Ok_BT_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
