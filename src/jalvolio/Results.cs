/*
 * Shows keyword search results, paging through matching rows of the urlcode table as a link list
 * or of the imgcode table as an image grid. On load it splits KeyStr into keywords, builds one SQL
 * condition of title LIKE tests shared by both tables, counts the matches and opens on the last
 * page. AddLinks and AddImgs each fetch one page through GetDataReaderForPage, HTML-encode the
 * fields, highlight keywords in titles and write the markup into their own WebBrowser. The toolbar
 * buttons and the page dropdown move CurrentPage and redraw through the builder that PagChange
 * selects, and urltoimg_Click swaps views and rebuilds the page list for the other table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace jalvolio
{
    public class Results : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Receives the link list built by AddLinks.
        /// </summary>
        private System.Windows.Forms.WebBrowser Url_WB;
        private System.Windows.Forms.ComboBox Page_CB;
        private System.Windows.Forms.PictureBox Err_PB;
        private System.Windows.Forms.ToolStrip Paging;
        private System.Windows.Forms.ToolStripButton urltoimg;
        private System.Windows.Forms.ToolStripButton Home;
        private System.Windows.Forms.ToolStripButton Previous;
        private System.Windows.Forms.ToolStripButton Next;
        private System.Windows.Forms.ToolStripButton Last;
        /// <summary>
        /// Receives the image grid built by AddImgs; it fills the same area as Url_WB.
        /// </summary>
        private System.Windows.Forms.WebBrowser Img_WB;

        /// <summary>
        /// Must be set before the form loads, because Results_Load reads it to build the keyword
        /// list, the condition and the window title.
        /// </summary>
        public string KeyStr;
        /// <summary>
        /// Written only through the out parameter of GetDataReaderForPage.
        /// </summary>
        public int TotalCountRecord;
        /// <summary>
        /// Set from the match count in Results_Load and urltoimg_Click, then overwritten by every
        /// page fetch.
        /// </summary>
        public int PageCount;
        /// <summary>
        /// Keywords from KeyStr; empty entries from consecutive or trailing '|' are skipped
        /// wherever this is read.
        /// </summary>
        public string[] arrStr;
        public ShowCode newshtml = new ShowCode();
        /// <summary>
        /// Rows per page, also used to work out page counts.
        /// </summary>
        public int PageItem = 15;
        /// <summary>
        /// 1-based, matching the numbers shown in Page_CB.
        /// </summary>
        public int CurrentPage = 1;
        /// <summary>
        /// While false, Page_CB_SelectedIndexChanged ignores index changes, so filling the dropdown
        /// does not trigger a second render.
        /// </summary>
        public bool PagLoad = false;
        /// <summary>
        /// Condition text without the Where keyword, applied unchanged to both urlcode and imgcode.
        /// </summary>
        public string sqlWhere = null;
        /// <summary>
        /// True while the link view is active, false while the image view is active.
        /// </summary>
        public bool PagChange = true;

        public Results()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Url_WB is added to Controls before Img_WB, so it lies above it in z-order and hides it
        /// until urltoimg_Click changes Visible. Err_PB and Page_CB are added first of all, so they
        /// draw over the browsers and the toolbar.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Results));
            this.Url_WB = new System.Windows.Forms.WebBrowser();
            this.Page_CB = new System.Windows.Forms.ComboBox();
            this.Err_PB = new System.Windows.Forms.PictureBox();
            this.Paging = new System.Windows.Forms.ToolStrip();
            this.urltoimg = new System.Windows.Forms.ToolStripButton();
            this.Home = new System.Windows.Forms.ToolStripButton();
            this.Previous = new System.Windows.Forms.ToolStripButton();
            this.Next = new System.Windows.Forms.ToolStripButton();
            this.Last = new System.Windows.Forms.ToolStripButton();
            this.Img_WB = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.Err_PB)).BeginInit();
            this.Paging.SuspendLayout();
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
            this.Url_WB.TabIndex = 0;
            // 
            // Page_CB
            // 
            this.Page_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Page_CB.FormattingEnabled = true;
            this.Page_CB.Location = new System.Drawing.Point(270, 2);
            this.Page_CB.Name = "Page_CB";
            this.Page_CB.Size = new System.Drawing.Size(45, 20);
            this.Page_CB.TabIndex = 2;
            this.Page_CB.SelectedIndexChanged += new System.EventHandler(this.Page_CB_SelectedIndexChanged);
            // 
            // Err_PB
            // 
            this.Err_PB.Image = global::jalvolio.Properties.Resources.zro;
            this.Err_PB.Location = new System.Drawing.Point(28, 207);
            this.Err_PB.Name = "Err_PB";
            this.Err_PB.Size = new System.Drawing.Size(420, 150);
            this.Err_PB.TabIndex = 6;
            this.Err_PB.TabStop = false;
            this.Err_PB.Visible = false;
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
            this.Paging.TabIndex = 7;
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
            // Img_WB
            // 
            this.Img_WB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Img_WB.Location = new System.Drawing.Point(0, 25);
            this.Img_WB.MinimumSize = new System.Drawing.Size(20, 20);
            this.Img_WB.Name = "Img_WB";
            this.Img_WB.Size = new System.Drawing.Size(492, 541);
            this.Img_WB.TabIndex = 8;
            // 
            // Results
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 566);
            this.Controls.Add(this.Err_PB);
            this.Controls.Add(this.Page_CB);
            this.Controls.Add(this.Url_WB);
            this.Controls.Add(this.Img_WB);
            this.Controls.Add(this.Paging);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Results";
            this.Text = "关键字";
            this.Load += new System.EventHandler(this.Results_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Err_PB)).EndInit();
            this.Paging.ResumeLayout(false);
            this.Paging.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Results_Load(object sender, EventArgs e)
        {
            string strE = new ShowCode().ReplaceStr(KeyStr);
            // Splitting "a||b" gives "a", "" and "b"; the empty middle piece adds no condition.
            this.arrStr = strE.Split('|');
            // The always-true start lets each keyword be appended as " And (...)"; with no
            // keywords every row matches.
            sqlWhere = " 1=1";
            for (int i = 0; i < this.arrStr.Length; i++)
            {
                if (this.arrStr[i].Length != 0)
                {
                    // For keywords a and b this yields " 1=1 And ([title] like '%a%') And ([title]
                    // like '%b%')", so a title must contain all keywords. Single quotes are
                    // doubled so they stay inside the SQL literal.
                    sqlWhere = sqlWhere + " And ([title] like '%" + this.arrStr[i].Replace("'", "''") + "%')";
                }
            }

            this.Text = "正在关注有关“" + KeyStr + "”的信息";

            // Zero matches disables all paging controls and shows the Err_PB picture. Page_CB is
            // then left empty and PagLoad stays false until urltoimg_Click fills it.
            int intTotal = Convert.ToInt32(DataAccess.ExecuteScalar("Select Count(1) From urlcode Where " + sqlWhere));
            if (intTotal == 0)
            {//无记录
                Page_CB.Enabled = false;
                Home.Enabled = false;
                Previous.Enabled = false;
                Next.Enabled = false;
                Last.Enabled = false;
                Err_PB.Visible = true;
            }
            else
            {//有记录
                // Opens on the last page. The paging query numbers pages by ascending id, so the
                // last page holds the highest ids. For example, 40 matches at 15 per page gives
                // ceiling(2.67) = 3, so pages 1 to 3 are listed and page 3 is shown.
                CurrentPage = (int)Math.Ceiling((double)intTotal / PageItem);
                PageCount = (int)Math.Ceiling((double)intTotal / PageItem);
                AddLinks(CurrentPage);

                for (int i = 1; i < PageCount + 1; i++)
                {
                    Page_CB.Items.Add(i);
                }
                // PagLoad is still false here, so this selection does not render the page a second
                // time after AddLinks.
                Page_CB.SelectedIndex = CurrentPage - 1;
                PagLoad = true;
            }     
        }

        /// <summary>
        /// Builds a grid three cells wide. Each cell holds an image, a title link and an upload
        /// time, all linking to the row's href.
        /// </summary>
        private void AddImgs(int CPage)
        {
            // 1-based position of the current row, used to close a table row after every third
            // cell.
            int j = 1;
            string SrData = "";
            string Data = "<style type=\"text/css\">html,body,div,h1,h2,h3,p,table,td,tr,ul,ol,li,dl,dd,dt,img,form{margin:0;padding:0;}ol,ul,li{list-style:none}img{border:1px solid #979797;}</style>";
            Data = Data + "<table cellspacing=\"0\" border=\"0\" style=\"border-collapse:collapse;vertical-align: middle; text-align: center\">";

            DataSet dtSet = GetDataReaderForPage("imgcode", "href,title,uptime,img", "id", this.sqlWhere, this.PageItem, CPage, out this.PageCount, out this.TotalCountRecord);
            foreach (DataRow dr in dtSet.Tables["imgcode"].Rows)
            {
                // The title is encoded before keywords are highlighted, so the inserted font tags
                // stay markup while the title text itself is escaped.
                dr["title"] = WebUtility.HtmlEncode(newshtml.JAPDecode(dr["title"].ToString()));
                for (int i = 0; i < this.arrStr.Length; i++)
                {
                    if (this.arrStr[i].Length != 0)
                    {
                        // The keyword is encoded the same way so that it matches inside the
                        // encoded title, e.g. a keyword with "&" matches "&amp;".
                        string key = WebUtility.HtmlEncode(this.arrStr[i]);
                        dr["title"] = dr["title"].ToString().Replace(key, "<font color=#C60A00>" + key + "</font>");
                    }
                }

                string href = WebUtility.HtmlEncode(dr["href"].ToString());
                SrData += "<td style=\"vertical-align: bottom;width:150px;\"><ul> <li><a href=\"" + href + "\"  target=\"_blank\"><img alt=\"" + dr["title"] + "\" width=100 src=\"" + WebUtility.HtmlEncode(dr["img"].ToString()) + "\"/></a></li><li><a href=\"" + href + "\"  target=\"_blank\" style=\"font-size: 10pt;\">" + dr["title"] + "</a></li><li><i style=\"font-size:12px; color:#666; line-height:18px; font-style:normal; white-space:nowrap;\">" + WebUtility.HtmlEncode(dr["uptime"].ToString()) + "</i></li></ul></td>";


                // With 7 results, rows close after items 3 and 6 and the final append holds item
                // 7. With exactly 6 results, the final append writes an empty row.
                if (j % 3 == 0)
                {
                    Data = Data + "<tr>" + SrData + "</tr>";
                    SrData = "";
                }
                j++;
            }
            Data = Data + "<tr>" + SrData + "</tr></table>";
            this.Img_WB.DocumentText = Data;
            
        }

        /// <summary>
        /// Builds a one-column table. Each result row gets an optional image row, a title link row
        /// and an upload time row.
        /// </summary>
        private void AddLinks(int CPage)
        {
            string Data = "<table style=\"vertical-align: middle; text-align: center; border-top-width: 1px; border-left-width: 1px; border-left-color: activeborder; border-bottom-width: 1px; border-bottom-color: activeborder; border-top-color: activeborder; border-right-width: 1px; border-right-color: activeborder;\">";
            DataSet dtSet = GetDataReaderForPage("urlcode", "href,title,uptime", "id", this.sqlWhere, this.PageItem, CPage, out this.PageCount, out this.TotalCountRecord);
            foreach (DataRow dr in dtSet.Tables["urlcode"].Rows)
            {
                dr["title"] = WebUtility.HtmlEncode(newshtml.JAPDecode(dr["title"].ToString()));
                string href = WebUtility.HtmlEncode(dr["href"].ToString());
                // Looks up an image for this result by exact href, one query per row, with single
                // quotes doubled for the literal.
                object tempImg = DataAccess.ExecuteScalar("select img from imgcode where href='" + dr["href"].ToString().Replace("'", "''") + "'");
                // ExecuteScalar gives null when imgcode has no row with this href, and then no
                // image row is written.
                if (tempImg != null)
                {
                    // The alt text uses the title before the keyword loop below runs, so it holds
                    // no font tags.
                    Data = Data + "<tr><td style=\"height: 17px;text-align: left;\"><a href=\"" + href + "\" style=\"font-size: 10pt;\" target=\"_blank\"><img style=\"border:1px solid #979797;\" src=\"" + WebUtility.HtmlEncode(tempImg.ToString()) + "\" alt=\"" + dr["title"] + "\"></a></td></tr>";
                }

                for (int i = 0; i < this.arrStr.Length; i++)
                {
                    if (this.arrStr[i].Length != 0)
                    {
                        string key = WebUtility.HtmlEncode(this.arrStr[i]);
                        dr["title"] = dr["title"].ToString().Replace(key, "<font color=#C60A00>" + key + "</font>");
                    }
                }
                // Adds the highlighted title link and the encoded upload time as two rows.
                Data = Data + "<tr><td style=\"height: 17px;text-align: left;\"><a href=\"" + href + "\" style=\"font-size: 10pt;\" target=\"_blank\">" + dr["title"] + "</a></td></tr><tr><td style=\"height: 17px;text-align: left;\"><i style=\"font-size:12px; color:#666; line-height:18px; font-style:normal; white-space:nowrap;\">" + WebUtility.HtmlEncode(dr["uptime"].ToString()) + "</i></td></tr>";

            }
            Url_WB.DocumentText = Data + "</table>";
        }

        /// <summary>
        /// 分页统计数据集
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="fields">字段，用逗号分开</param>
        /// <param name="orderFields">排序字段</param>
        /// <param name="sqlWhere">条件</param>
        /// <param name="pageSize">页面记录数</param>
        /// <param name="pageIndex">页面索引 第一页为1</param>
        /// <param name="pageCount">总页数 结果返回</param>
        /// <param name="recordCount">总记录数 结果返回</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataReaderForPage(string tableName, string fields, string orderFields, string sqlWhere, int pageSize, int pageIndex, out int pageCount, out int recordCount)
        {
            string strSql = "";
            string rnOrderFields = "";
            int pageRows = pageSize;
            DataSet ds = null;

            try
            {
                // Only an empty string is replaced; a null condition passes through unchanged.
                if (sqlWhere == "") sqlWhere = " 1=1";

                // Lowercased so that the desc and asc checks below match any letter case.
                orderFields = orderFields.ToLower();
                if (orderFields == "") orderFields = "F_ID"; // 这里默认排序为主键
                // With the default "id", rnOrderFields becomes "id desc", which is the reverse
                // used by the middle query. Any "desc" is flipped to "asc", and any "asc" is
                // stripped before " desc" is appended.
                if ((orderFields.IndexOf("desc")) != -1)// 如果属desc排序
                {
                    rnOrderFields = orderFields.Replace("desc", "asc");
                }
                else// 顺序排序或不指定顺序排序
                {
                    rnOrderFields = orderFields.Replace("asc", "");
                    rnOrderFields += " desc";
                }

                strSql = "Select Count(*) From " + tableName + " Where " + sqlWhere;
                recordCount = Convert.ToInt32(DataAccess.ExecuteScalar(strSql));
                // Divides by the form's PageItem field rather than pageSize; the callers in this
                // form pass PageItem, so both give the same result.
                pageCount = (int)Math.Ceiling((double)recordCount / PageItem);
                // Rows on the requested page: with 40 records and pageSize 15, pages 1 and 2 give
                // min(15, 40) and min(15, 25), both 15, and page 3 gives min(15, 10) = 10.
                pageRows = Math.Min(pageSize, recordCount - (pageIndex - 1) * pageSize);

                // Top-N paging without OFFSET: the inner query takes the first pageIndex*pageSize
                // rows by orderFields ascending, the middle one reverses that order and keeps
                // pageSize rows, or on the last page only the rows left after the pages before it,
                // and the outer one sorts them descending. For example, pageSize 15 and pageIndex 3
                // of 40 rows take rows 1–40, keep rows 40 down to 31, and show them from highest
                // to lowest.
                strSql = "Select * From (Select top " + pageRows + " * from (select * From (select Top " + pageIndex * pageSize + " " + fields + "," + orderFields + " From " + tableName + " Where " + sqlWhere + " order by " + orderFields + ") order by " + rnOrderFields + ")) order by " + orderFields + " desc";

                // The result table is named after tableName, and AddLinks and AddImgs read it back
                // by that name.
                ds = DataAccess.GetDataSet(strSql, tableName);
            }
            catch (Exception ex) { throw ex; }
            // ds stays null only if an exception occurred, and that exception is rethrown, so a
            // normal return always carries the query result.
            return ds;
        }

        /// <summary>
        /// Steps forward one page and stops at PageCount.
        /// </summary>
        private void Next_Click(object sender, System.EventArgs e)
        {
            CurrentPage++;
            if (CurrentPage > PageCount)
            {
                CurrentPage = PageCount;
            }
            // When this changes the index, Page_CB_SelectedIndexChanged also renders the page,
            // because PagLoad is true by now.
            Page_CB.SelectedIndex = CurrentPage - 1;
            // Redraws the view that is currently visible.
            if (PagChange == true)
            {
                AddLinks(CurrentPage);
            }
            else
            {
                AddImgs(CurrentPage);
            }
        }
        /// <summary>
        /// Steps back one page and stops at page 1.
        /// </summary>
        private void Previous_Click(object sender, EventArgs e)
        {
            CurrentPage--;
            if (CurrentPage < 1) CurrentPage = 1;
            Page_CB.SelectedIndex = CurrentPage - 1;
            if (PagChange == true)
            {
                AddLinks(CurrentPage);
            }
            else
            {
                AddImgs(CurrentPage);
            }
        }
        /// <summary>
        /// Jumps to PageCount, as last computed by the most recent page fetch.
        /// </summary>
        private void Last_Click(object sender, EventArgs e)
        {
            CurrentPage = this.PageCount;
            Page_CB.SelectedIndex = this.PageCount - 1;
            if (PagChange == true)
            {
                AddLinks(CurrentPage);
            }
            else
            {
                AddImgs(CurrentPage);
            }
        }
        /// <summary>
        /// Jumps to page 1.
        /// </summary>
        private void Home_Click(object sender, EventArgs e)
        {
            CurrentPage = 1;
            Page_CB.SelectedIndex = 0;
            if (PagChange == true)
            {
                AddLinks(CurrentPage);
            }
            else
            {
                AddImgs(CurrentPage);
            }
        }
        /// <summary>
        /// Renders the page picked in the dropdown.
        /// </summary>
        private void Page_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the index changes made while Results_Load fills the list.
            if (PagLoad == true)
            {
                // Items were added as ints, so the selected item casts back to the page number.
                CurrentPage = (int)Page_CB.SelectedItem;
                if (PagChange == true)
                {
                    this.AddLinks(CurrentPage);
                }
                else
                {
                    this.AddImgs(CurrentPage);
                }
            }
        }
        /// <summary>
        /// Toggles between the link and image views. It recounts matches in the newly shown table
        /// with the same condition and rebuilds the page list, because the two tables can have
        /// different page counts.
        /// </summary>
        private void urltoimg_Click(object sender, EventArgs e)
        {
            if (Url_WB.Visible == true)
            {
                urltoimg.Text = "显示链接";
                Url_WB.Visible = false;
                Img_WB.Visible = true;
                // Set before AddImgs and the navigation handlers run, so they all draw into the
                // image view.
                PagChange = false;

                int intTotal = Convert.ToInt32(DataAccess.ExecuteScalar("Select Count(1) From imgcode Where " + sqlWhere));
                if (intTotal == 0)
                {//无记录
                    Page_CB.Enabled = false;
                    Home.Enabled = false;
                    Previous.Enabled = false;
                    Next.Enabled = false;
                    Last.Enabled = false;
                    Err_PB.Visible = true;
                }
                else
                {//有记录
                    // The controls are re-enabled because an earlier zero count, in either view,
                    // may have disabled them.
                    Page_CB.Enabled = true;
                    Home.Enabled = true;
                    Previous.Enabled = true;
                    Next.Enabled = true;
                    Last.Enabled = true;
                    Err_PB.Visible = false;

                    // Like Results_Load, the view opens on its last page.
                    CurrentPage = (int)Math.Ceiling((double)intTotal / PageItem);
                    PageCount=(int)Math.Ceiling((double)intTotal / PageItem);
                    AddImgs(CurrentPage);

                    // Cleared first so that page numbers from the other view's count are removed.
                    Page_CB.Items.Clear();
                    for (int i = 1; i < PageCount + 1; i++)
                    {
                        Page_CB.Items.Add(i);
                    }
                    Page_CB.SelectedIndex = CurrentPage - 1;
                    PagLoad = true;
                }
            }
            else
            {
                // Same steps as the image branch, but for urlcode and the link view.
                urltoimg.Text = "显示图片";
                Url_WB.Visible = true;
                Img_WB.Visible = false;
                PagChange = true;

                int intTotal = Convert.ToInt32(DataAccess.ExecuteScalar("Select Count(1) From urlcode Where " + sqlWhere));
                if (intTotal == 0)
                {//无记录
                    Page_CB.Enabled = false;
                    Home.Enabled = false;
                    Previous.Enabled = false;
                    Next.Enabled = false;
                    Last.Enabled = false;
                    Err_PB.Visible = true;
                }
                else
                {//有记录
                    Page_CB.Enabled = true;
                    Home.Enabled = true;
                    Previous.Enabled = true;
                    Next.Enabled = true;
                    Last.Enabled = true;
                    Err_PB.Visible = false;

                    CurrentPage = (int)Math.Ceiling((double)intTotal / PageItem);
                    PageCount=(int)Math.Ceiling((double)intTotal / PageItem);
                    AddLinks(CurrentPage);

                    Page_CB.Items.Clear();
                    for (int i = 1; i < PageCount + 1; i++)
                    {
                        Page_CB.Items.Add(i);
                    }
                    Page_CB.SelectedIndex = CurrentPage - 1;
                    PagLoad = true;
                }
            }
        }
    }
}
