/*
 * Rule editor for one watched page. Load shows the page's address read-only and fills the two
 * boxes with its concern and neglect columns for row urlid. OK writes both columns back. The
 * opener sets href and urlid before showing the form, because Load reads them.
 */
using System;
using System.Windows.Forms;

namespace jalvolio
{
    public partial class AutoOptions : Form
    {
        public string href;
        public int urlid;

        public AutoOptions()
        {
            InitializeComponent();
        }

        private void AutoOptions_Load(object sender, EventArgs e)
        {
            // The link's address is there to copy from; the boxes hold the page's current rules.
            Href_TB.Text = href;
            Gz_TB.Text = DataAccess.ExecuteScalar("select concern from webcode where id=?", urlid);
            Hs_TB.Text = DataAccess.ExecuteScalar("select neglect from webcode where id=?", urlid);
        }

        private void Ok_BT_Click(object sender, EventArgs e)
        {
            DataAccess.ExecuteSQL("update webcode set concern=?,neglect=? where id=?", Gz_TB.Text, Hs_TB.Text, urlid);
            this.Close();
        }

        private void Em_BT_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
