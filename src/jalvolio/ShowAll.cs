/*
 * Shows the records stored under one site id, PageItem (15) at a time, either as a list of links
 * from urlcode in Url_WB or as a grid of pictures from imgcode in Img_WB. The urltoimg button
 * swaps between the two views. The load handler and that toggle both count the rows, fill the page
 * drop-down and open on the last page. The paging buttons and the drop-down then move CurrentPage
 * and call AddLinks or AddImgs according to PagChange. Both renderers fetch their rows through
 * GetDataReaderForPage, which also rewrites PageCount and TotalCountRecord, and every query
 * filters on urlid, so it must be set before the form loads.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Net;

namespace jalvolio
{
    public partial class ShowAll : Form
    {
        /// <summary>
        /// Supplies JAPDecode, which is applied to every title before it is shown.
        /// </summary>
        public ShowCode newshtml = new ShowCode();
        /// <summary>
        /// Site id, concatenated into the where clause of every query this form runs.
        /// </summary>
        public int urlid;

        /// <summary>
        /// Rows per page; GetDataReaderForPage also divides by this field for its page count,
        /// whatever pageSize it is given.
        /// </summary>
        public int PageItem = 15;   //页面显示数量
        public int TotalCountRecord;  //总记录数
        public int PageCount;  //总页数
        public int CurrentPage = 1;　  //当前页
        /// <summary>
        /// Stays false until the drop-down is filled, so the SelectedIndex assignment made during
        /// setup does not render a page through Page_CB_SelectedIndexChanged.
        /// </summary>
        public bool PagLoad = false;  //下拉列表是否加载
        /// <summary>
        /// True while the link view (Url_WB) is shown, false in the picture view; every paging
        /// handler picks AddLinks or AddImgs by it.
        /// </summary>
        public bool PagChange = true;  //是否为显示链接功能

        public ShowAll()
        {
            InitializeComponent();
        }

        private void ShowAll_Load(object sender, EventArgs e)
        {
            string cname;
            cname = DataAccess.ExecuteScalar("Select title From webcode Where id =" + urlid);//取得选定网站名作为标题名 
            this.Text = "显示全部" + cname;

            int urlcount;
            urlcount = Convert.ToInt32(DataAccess.ExecuteScalar("Select Count(1) From urlcode Where urlid =" + urlid));
            // With no links the paging controls are disabled, the error picture is shown and
            // Url_WB is left empty.
            if (urlcount == 0)
            {
                //记录数为0，页码等不可用
                Page_CB.Enabled = false;
                Home.Enabled = false;
                Previous.Enabled = false;
                Next.Enabled = false;
                Last.Enabled = false;
                Err_PB.Visible = true;
            }
            else
            {
                //记录数大于0
                CurrentPage = (int)Math.Ceiling((double)urlcount / PageItem);
                // CurrentPage was just set to the same ceiling, so the view opens on the last
                // page; for example 40 links give ceil(40 / 15) = 3 pages, and page 3 holds the 10
                // highest ids.
                PageCount = (int)Math.Ceiling((double)urlcount / PageItem);
                AddLinks(CurrentPage);

                // The drop-down items are the page numbers 1..PageCount stored as ints, so an
                // item's index is its page minus one.
                for (int i = 1; i < PageCount + 1; i++)
                    Page_CB.Items.Add(i);

                Page_CB.SelectedIndex = CurrentPage - 1;   //页面经过计算，当前页始终为最后一页，所以Page_CB.selectedIndex = CurrentPage - 1
                // Set only after SelectedIndex, so the change event raised above returns without
                // rendering a second time.
                PagLoad = true;
            }
        }

        #region  展示图片
        /// <summary>
        /// Renders one page of pictures as an HTML table three cells wide into Img_WB; also
        /// refreshes PageCount and TotalCountRecord.
        /// </summary>
        private void AddImgs(int CPage)
        {
            // m counts cells so that every third one closes a table row; with 7 pictures, rows
            // close after the 3rd and 6th, and the 7th goes into the final row added after the
            // loop, which is empty when the count is a multiple of three.
            int m = 1;
            string s = "";
            string ss = "<style type=\"text/css\">html,body,div,h1,h2,h3,p,table,td,tr,ul,ol,li,dl,dd,dt,img,form{margin:0;padding:0;}ol,ul,li{list-style:none}img{border:1px solid #979797;}</style><table cellspacing=\"0\" border=\"0\" style=\"border-collapse:collapse;vertical-align: middle; text-align: center\">";
            
            //取得分起的数据
            DataSet ds = GetDataReaderForPage("imgcode", "href,title,uptime,img", "id", "urlid =" + urlid, PageItem, CPage, out PageCount, out TotalCountRecord);
            foreach (DataRow dr in ds.Tables["imgcode"].Rows)
            {
                // The decoded title is written back into the row, then each value is HTML-encoded
                // before it goes into an attribute or text.
                dr["title"] = newshtml.JAPDecode(dr["title"].ToString());
                string href = WebUtility.HtmlEncode(dr["href"].ToString());
                string title = WebUtility.HtmlEncode(dr["title"].ToString());
                string img = WebUtility.HtmlEncode(dr["img"].ToString());
                string uptime = WebUtility.HtmlEncode(dr["uptime"].ToString());
                s = s + "<td style=\"vertical-align: bottom;width:150px;\"><ul> <li><a href=\"" + href + "\"  target=\"_blank\"><img alt=\"" + title + "\" width=100 src=\"" + img + "\"/></a></li><li><a href=\"" + href + "\"  target=\"_blank\" style=\"font-size: 10pt;\">" + title + "</a></li><li><i style=\"font-size:12px; color:#666; line-height:18px; font-style:normal; white-space:nowrap;\">" + uptime + "</i></li></ul></td>";
                if (m % 3 == 0)
                {
                    ss = ss + "<tr>" + s + "</tr>";
                    s = "";
                }
                m++;
            }

            // Assigning DocumentText replaces the whole picture page.
            this.Img_WB.DocumentText = ss + "<tr>" + s + "</tr></table>";
        }
        #endregion

        #region  展示链接
        private void AddLinks(int CPage)
        {
            string ss = "<table style=\"vertical-align: middle; text-align: center; border-top-width: 1px; border-left-width: 1px; border-left-color: activeborder; border-bottom-width: 1px; border-bottom-color: activeborder; border-top-color: activeborder; border-right-width: 1px; border-right-color: activeborder;\">";
            
            // Same paging query as AddImgs but on urlcode, so it also refreshes PageCount and
            // TotalCountRecord.
            DataSet ds = GetDataReaderForPage("urlcode", "href,title,uptime", "id", "urlid =" + urlid, PageItem, CPage, out PageCount, out TotalCountRecord);//取得分起的数据
            foreach (DataRow dr in ds.Tables["urlcode"].Rows)   //添加链接
            {
                dr["title"] = newshtml.JAPDecode(dr["title"].ToString());

                //判断URL是否含有IMG图片，在URL 前添加IMG图片
                object cname;
                // Looks up a picture in imgcode with the same href; single quotes are doubled so
                // the href stays one SQL string literal.
                cname = DataAccess.ExecuteScalar("select img from imgcode where href='" + dr["href"].ToString().Replace("'", "''") + "'");
                string href = WebUtility.HtmlEncode(dr["href"].ToString());
                // When a picture is found, an image row comes before the title row, so each link
                // adds either two or three rows.
                if (cname != null)
                {
                    ss = ss + "<tr><td style=\"height: 17px;text-align: left;\"><a href=\"" + href + "\" style=\"font-size: 10pt;\" target=\"_blank\"><img style=\"border:1px solid #979797;\" src=\"" + WebUtility.HtmlEncode(Convert.ToString(cname)) + "\" alt=\"" + WebUtility.HtmlEncode(dr["title"].ToString()) + "\"></a></td></tr>";
                }
                ss = ss + "<tr><td style=\"height: 17px;text-align: left;\"><a href=\"" + href + "\" style=\"font-size: 10pt;\" target=\"_blank\">" + WebUtility.HtmlEncode(newshtml.JAPDecode(dr["title"].ToString())) + "</a></td></tr><tr><td style=\"height: 17px;text-align: left;\"><i style=\"font-size:12px; color:#666; line-height:18px; font-style:normal; white-space:nowrap;\">" + WebUtility.HtmlEncode(dr["uptime"].ToString()) + "</i></td></tr>";
            }

            this.Url_WB.DocumentText = ss + "</table>";
        }
        #endregion

        #region  分页
        /// <summary>
        /// 分页函数，支持多主键，升序，倒序
        /// </summary>
        /// <param name="tableName"> 数据表名 </param>
        /// <param name="fields"> 需要获取的字段名 </param>
        /// <param name="orderFields"> 排序字段，多个需用‘,’分割，如需倒排，只需在最后一个未加‘desc’ </param>
        /// <param name="sqlWhere"> where语句，不含where关键字</param>
        /// <param name="pageSize"> 页面显示记录数 </param>
        /// <param name="pageIndex"> 当前页面索引 </param>
        /// <param name="pageCount"> 返回页面数 </param>
        /// <param name="recordCount"> 返回记录数 </param>
        /// <returns></returns>
        public DataSet GetDataReaderForPage(string tableName, string fields, string orderFields, string sqlWhere, int pageSize, int pageIndex, out int pageCount, out int recordCount)
        {
            string sql = "";
            string rnOrderFields = "";//行号排序字段
            int pageRows = pageSize;//每页显示的记录数

            DataSet ds = null;
            try
            {
                // An empty filter becomes 1=1 so the Where keyword below always has a condition.
                if (sqlWhere == "")
                {
                    sqlWhere = " 1=1";
                }
                // Lowercasing lets the desc check below match any casing.
                orderFields = orderFields.ToLower();
                //若未加排序字段，则主键默认排序
                if (orderFields == "")
                {
                    orderFields = "F_ID";
                }
                //获取行号id的降序排序
                if (orderFields.IndexOf("desc") != -1)
                {
                    // rnOrderFields is the reverse of orderFields: desc turns into asc, otherwise
                    // asc is dropped and desc appended, so "id" gives "id desc".
                    rnOrderFields = orderFields.Replace("desc", "asc");
                }
                else
                {
                    rnOrderFields = orderFields.Replace("asc", "") + " desc";
                }
                //获取记录总数
                sql = "Select Count(1) From " + tableName + " Where " + sqlWhere;
                recordCount = Convert.ToInt32(DataAccess.ExecuteScalar(sql));
                // The page count divides by the PageItem field, not by the pageSize argument.
                pageCount = (int)Math.Ceiling((double)recordCount / PageItem); //获取总页数
                // Trims the last page: with 40 records, size 15 and page 3 it is min(15, 40 - 30)
                // = 10.
                pageRows = Math.Min(pageSize, recordCount - (pageIndex - 1) * pageSize); //最后一页只取剩余的记录

                //按照某字段排序
                //升序方式为：select * from (select *(pageSize) from (select top (pageSize * pageIndex) field from table orderby asc) orderby desc) order by desc
                //倒序方式为：select * from (select *(pageSize) from (select top (pageSize * pageIndex) field from table orderby desc) orderby asc) order by asc

                //组装Sql
                sql = "Select * From (Select top " + pageRows + " * from (select * From (select Top " + (pageIndex * pageSize) + " " + fields + "," + orderFields + " From " + tableName + " Where " + sqlWhere
                           + " order by " + orderFields + ") order by " + rnOrderFields + ")) order by " + orderFields + " desc";

                //DataSet接收数据
                ds = DataAccess.GetDataSet(sql, tableName);
            }
            catch (Exception ex)
            {

                throw ex;
            }
            // ds holds the result of three nested queries: the first pageIndex * pageSize rows in
            // orderFields order, then the last pageRows of those by the reversed order, finally
            // sorted by orderFields desc. For page 3 of 40 ascending ids that is top 45 (all 40),
            // then the 10 highest, listed highest first. The selected columns are fields plus
            // orderFields, and the table name goes to GetDataSet so callers read
            // ds.Tables[tableName].
            return ds;

        }
        #endregion

        private void Next_Click(object sender, EventArgs e)
        {
            // Moves one page on, clamped to PageCount.
            CurrentPage = CurrentPage + 1;
            if (CurrentPage > PageCount)
            {
                CurrentPage = PageCount;
            }
            // With PagLoad true, a change of SelectedIndex also raises
            // Page_CB_SelectedIndexChanged, which renders the same page before the call below
            // does.
            Page_CB.SelectedIndex = CurrentPage - 1;

            if (PagChange)
            {
                AddLinks(CurrentPage);
            }
            else
            {
                AddImgs(CurrentPage);
            }
        }

        private void Previous_Click(object sender, EventArgs e)
        {

            // Moves one page back, never below 1.
            CurrentPage = CurrentPage - 1;
            if (CurrentPage < 1)
            {
                CurrentPage = 1;
            }
            Page_CB.SelectedIndex = CurrentPage - 1;

            if (PagChange)
            {
                AddLinks(CurrentPage);
            }
            else
            {
                AddImgs(CurrentPage);
            }
        }

        private void Last_Click(object sender, EventArgs e)
        {
            // Jumps to PageCount as last set by the load or toggle handler or by the most recent
            // render.
            CurrentPage = PageCount;
            Page_CB.SelectedIndex = PageCount - 1;

            if (PagChange)
            {
                AddLinks(CurrentPage);
            }
            else
            {
                AddImgs(CurrentPage);
            }
        }

        private void Home_Click(object sender, EventArgs e)
        {
            // Returns to page 1, which is item index 0.
            CurrentPage = 1;
            Page_CB.SelectedIndex = 0;

            if (PagChange)
            {
                AddLinks(CurrentPage);
            }
            else
            {
                AddImgs(CurrentPage);
            }
        }

        private void Page_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored until the drop-down has been filled.
            if (PagLoad)
            {
                // Items are boxed ints, so the selected item unboxes straight to the page number.
                CurrentPage = (int)Page_CB.SelectedItem;
                if (PagChange)
                {
                    AddLinks(CurrentPage);
                }
                else
                {
                    AddImgs(CurrentPage);
                }
            }
        }

        private void urltoimg_Click(object sender, EventArgs e)
        {
            // Url_WB's visibility tells which view is showing; each branch swaps the browsers,
            // flips PagChange and the button text, then repeats the load handler's counting on the
            // other table.
            if (this.Url_WB.Visible)   //显示链接切换为显示图片
            {
                this.urltoimg.Text = "显示链接";
                this.Url_WB.Visible = false;
                this.Img_WB.Visible = true;
                PagChange = false;

                int urlcount;
                // Counts pictures rather than links, so PageCount now refers to imgcode.
                urlcount = Convert.ToInt32(DataAccess.ExecuteScalar("Select Count(1) From imgcode Where urlid =" + urlid));//获取查询的记录数
                // With no pictures the controls are disabled and the error image shown, and Img_WB
                // keeps whatever it held.
                if (urlcount == 0)
                {
                    this.Page_CB.Enabled = false;
                    this.Home.Enabled = false;
                    this.Previous.Enabled = false;
                    this.Next.Enabled = false;
                    this.Last.Enabled = false;
                    this.Err_PB.Visible = true;
                }
                else
                {
                    // Controls are re-enabled here, since an earlier empty view may have disabled
                    // them.
                    this.Page_CB.Enabled = true;
                    this.Home.Enabled = true;
                    this.Previous.Enabled = true;
                    this.Next.Enabled = true;
                    this.Last.Enabled = true;
                    this.Err_PB.Visible = false;
                    //记录数大于0
                    CurrentPage = (int)Math.Ceiling((double)urlcount / PageItem);
                    PageCount = (int)Math.Ceiling((double)urlcount / PageItem);
                    AddImgs(CurrentPage);


                    // The old page numbers are cleared and rebuilt for this table's page count,
                    // and the view again opens on its last page.
                    Page_CB.Items.Clear();
                    for (int i = 1; i < PageCount + 1; i++)
                        Page_CB.Items.Add(i);

                    Page_CB.SelectedIndex = CurrentPage - 1;   //页面经过计算，当前页始终为最后一页，所以Page_CB.selectedIndex = CurrentPage - 1
                    PagLoad = true;
                }
            }
            else
            {
                this.urltoimg.Text = "显示图片";
                this.Url_WB.Visible = true;
                this.Img_WB.Visible = false;
                PagChange = true;


                int urlcount;
                // Link count for the link view, as in the load handler.
                urlcount = Convert.ToInt32(DataAccess.ExecuteScalar("Select Count(1) From urlcode Where urlid =" + urlid));

                if (urlcount == 0)
                {
                    this.Page_CB.Enabled = false;
                    this.Home.Enabled = false;
                    this.Previous.Enabled = false;
                    this.Next.Enabled = false;
                    this.Last.Enabled = false;
                    this.Err_PB.Visible = true;
                }
                else
                {
                    this.Page_CB.Enabled = true;
                    this.Home.Enabled = true;
                    this.Previous.Enabled = true;
                    this.Next.Enabled = true;
                    this.Last.Enabled = true;
                    this.Err_PB.Visible = false;

                    //记录数大于0
                    CurrentPage = (int)Math.Ceiling((double)urlcount / PageItem);
                    PageCount = (int)Math.Ceiling((double)urlcount / PageItem);
                    AddLinks(CurrentPage);


                    Page_CB.Items.Clear();
                    for (int i = 1; i < PageCount + 1; i++)
                        Page_CB.Items.Add(i);

                    Page_CB.SelectedIndex = CurrentPage - 1;   //页面经过计算，当前页始终为最后一页，所以Page_CB.selectedIndex = CurrentPage - 1
                    PagLoad = true;
                }

            }

        }

    }
}
