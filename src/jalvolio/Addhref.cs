/*
 * Dialog that adds a page to watch. OK normalizes the trimmed address with UrlStr, downloads the
 * page, and takes its title, or the address if there is none. It then fetches the site's icon,
 * inserts one webcode row holding the compressed source, rebinds the main list and closes. An
 * empty address or an unreadable page stops before the insert and keeps the dialog open.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace jalvolio
{
    public partial class Addhref : Form
    {
        /// <summary>
        /// Set by the opener; OK calls BindSb on it with no null check.
        /// </summary>
        public Main main;

        public Addhref()
        {
            InitializeComponent();
        }

        //添加关注网页
        private void Ok_BT_Click(object sender, EventArgs e)
        {
            if (Href_TB.Text.Trim() == "")
            {
                MessageBox.Show("请输入要关注的网页地址", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ShowCode sc = new ShowCode();
            string href = sc.UrlStr(Href_TB.Text.Trim());
            string page = sc.GetPageSource(href);
            if (page == null)
            {
                MessageBox.Show("无法打开该网页，请检查网页地址", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string title = sc.GetTitle(page);
            if (title == "")
            {
                title = href;
            }
            // The site's icon is kept as Favicon\<host>.ico; "favicon.ico" means it has none of its own.
            Uri uri = new Uri(href);
            string favicon = uri.Host + ".ico";
            if (!sc.SavePhotoFromUrl(Path.Combine(Directory.GetCurrentDirectory(), "Favicon", favicon), new Uri(uri, "/favicon.ico").ToString()))
            {
                favicon = "favicon.ico";
            }
            // The first stored copy of the page is what the next round compares with.
            DataAccess.ExecuteSQL("insert into webcode(href,title,favicon,[key],concern,neglect,urlhtml,news,upnew,isflash,dtime) values(?,?,?,'','','',?,0,false,false,?)",
                href, title, favicon, sc.Compress(page), DateTime.Now.ToString());
            main.BindSb();
            this.Close();
        }

        private void Em_BT_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
