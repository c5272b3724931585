/*
 * Checks the data layer and the forms built on it, each test against a fresh database. It covers
 * page rules edited in Options, the fifteen-row paging of ShowAll and Results, keyword search, the
 * SQL Server connection factory, how DataAccess answers failures, Compact, and ShowCode's address
 * and text helpers. Rows are seeded through ProgramFolder's AddPage and AddLink and read back with
 * Scalar, so each assertion sees what the program itself wrote.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace jalvolio.Tests
{
    /// <summary>Page rules, show all, keyword search, the company connection and the data helpers they rest on.</summary>
    public class DataTests : ProgramFolder
    {
        /// <summary>
        /// Reads the title column of one table in a returned page, in row order, so that a page can
        /// be compared with an expected array.
        /// </summary>
        private static string[] Titles(DataSet page, string table)
        {
            return page.Tables[table].Rows.Cast<DataRow>().Select(row => row["title"].ToString()).ToArray();
        }

        /// <summary>
        /// Builds the titles a page query should give, highest first: Titles(15, 1) is Range(1, 15)
        /// reversed, which gives t15 down to t1.
        /// </summary>
        private static string[] Titles(int from, int to)
        {
            return Enumerable.Range(to, from - to + 1).Reverse().Select(i => "t" + i).ToArray();
        }

        [Fact]
        public void PageRulesShowAndStoreTheEditedRules()
        {
            int id = AddPage("page");
            // The rules are set directly in the row, so the form must load them from storage
            // rather than show blanks.
            DataAccess.ExecuteSQL("update webcode set [key]='k',concern='c',neglect='n' where id=?", id);
            Options options = new Options(id) { main = OpenMain() };
            options.Show();
            Assert.Equal(new[] { "page", "k", "c", "n" }, new[] { "Title_TB", "Key_TB", "Gz_TB", "Hs_TB" }.Select(box => Get<TextBox>(options, box).Text));
            // The apostrophe checks that a quote in a title is stored as typed.
            Get<TextBox>(options, "Title_TB").Text = "it's new";
            Get<TextBox>(options, "Key_TB").Text = "k2";
            Get<TextBox>(options, "Gz_TB").Text = "c2";
            Get<TextBox>(options, "Hs_TB").Text = "n2";
            Click(options, "Ok_BT");
            Assert.Equal("it's new|k2|c2|n2", Scalar("select title||'|'||[key]||'|'||concern||'|'||neglect from webcode"));
            // The sidebar item takes the new title too, so Ok refreshes the Main it was given.
            Assert.Equal("it's new", Items(options.main)[0].Text);
        }

        [Fact]
        public void ShowAllAndResultsPageFifteenLinksNewestPageFirst()
        {
            int id = AddPage("page");
            // Forty links with ascending ids give three pages of fifteen: 15, 15 and 10 rows.
            for (int i = 1; i <= 40; i++) AddLink(id, "t" + i);
            int pages, count;
            ShowAll all = new ShowAll { urlid = id };
            all.Show();
            // The window opens on the last page, which holds the newest links, t40 to t31. Page 1
            // holds t15 to t1, and each page is ordered highest id first.
            Assert.Equal(3, all.PageCount);
            Assert.Equal(3, all.CurrentPage);
            Assert.Equal(Titles(15, 1), Titles(all.GetDataReaderForPage("urlcode", "href,title,uptime", "id", "urlid =" + id, 15, 1, out pages, out count), "urlcode"));
            Assert.Equal(Titles(30, 16), Titles(all.GetDataReaderForPage("urlcode", "href,title,uptime", "id", "urlid =" + id, 15, 2, out pages, out count), "urlcode"));
            Assert.Equal(Titles(40, 31), Titles(all.GetDataReaderForPage("urlcode", "href,title,uptime", "id", "urlid =" + id, 15, 3, out pages, out count), "urlcode"));
            // count reports all forty matching rows, not just the rows of one page.
            Assert.Equal(40, count);

            // The keyword t matches every title, so Results pages the same forty rows through its
            // own sqlWhere.
            Results results = new Results { KeyStr = "t" };
            results.Show();
            Assert.Equal(3, results.PageCount);
            Assert.Equal(Titles(15, 1), Titles(results.GetDataReaderForPage("urlcode", "href,title,uptime", "id", results.sqlWhere, 15, 1, out pages, out count), "urlcode"));
            Assert.Equal(Titles(40, 31), Titles(results.GetDataReaderForPage("urlcode", "href,title,uptime", "id", results.sqlWhere, 15, 3, out pages, out count), "urlcode"));
        }

        [Fact]
        public void KeywordSearchFindsOnlyTitlesHoldingEveryKeyword()
        {
            int id = AddPage("page");
            // The apostrophe in the last title checks that a quote in stored text does not break
            // the keyword condition.
            foreach (string title in new[] { "alpha beta", "alpha", "beta", "beta's alpha" }) AddLink(id, title);
            Results results = new Results { KeyStr = "alpha beta" };
            results.Show();
            // Only titles holding both words count, in any order; the single-word titles are left
            // out.
            Assert.Equal(2, results.TotalCountRecord);
            int pages, count;
            // Rows come highest id first, so the match added last leads.
            Assert.Equal(new[] { "beta's alpha", "alpha beta" }, Titles(results.GetDataReaderForPage("urlcode", "href,title,uptime", "id", results.sqlWhere, 15, 1, out pages, out count), "urlcode"));
            Assert.True(Get<ComboBox>(results, "Page_CB").Enabled);

            // A search with no match disables the page list and Next and shows the error picture.
            Results none = new Results { KeyStr = "gamma" };
            none.Show();
            Assert.False(Get<ComboBox>(none, "Page_CB").Enabled);
            Assert.False(Get<ToolStripButton>(none, "Next").Enabled);
            Assert.True(Get<PictureBox>(none, "Err_PB").Visible);
        }

        [Fact]
        public void CompanyConnectionIsNewUnopenedAndFromTheConfiguration()
        {
            System.Data.SqlClient.SqlConnection connection = DB.getConnection();
            // Each call gives a new, closed connection with the configured string; the caller
            // opens it.
            Assert.Equal(ConnectionState.Closed, connection.State);
            Assert.Equal("Data Source=127.0.0.1;Initial Catalog=tests", connection.ConnectionString);
            Assert.NotSame(connection, DB.getConnection());
        }

        [Fact]
        public void DataAccessAnswersFailuresAsItsCallersExpect()
        {
            AddPage("page");
            // With the key set to null, the last query below reads a database null.
            DataAccess.ExecuteSQL("update webcode set [key]=null");
            // A failing query gives null from GetDataSet and 0 from ExecuteSQL. ExecuteScalar
            // gives null for no row but an empty string for a null value.
            Assert.Null(DataAccess.GetDataSet("select * from nosuch", "nosuch"));
            Assert.Equal(0, DataAccess.ExecuteSQL("update nosuch set a=1"));
            Assert.Null(DataAccess.ExecuteScalar("select title from webcode where id=-1"));
            Assert.Equal("", DataAccess.ExecuteScalar("select [key] from webcode"));
        }

        [Fact]
        public void CompactKeepsEveryRowAndLeavesNoTemporaryFile()
        {
            int id = AddPage("page");
            AddLink(id, "one");
            // Deleting nothing leaves the row counts as seeded before the compact.
            DataAccess.ExecuteSQL("delete from webcode where id=-1");
            DataAccess.Compact("sys.bob");
            // The options row comes from sys.sql, so each table holds exactly one row.
            Assert.Equal("1|1|1", Scalar("select (select count(1) from webcode)||'|'||(select count(1) from urlcode)||'|'||(select count(1) from options)"));
            // Compacting leaves no .mdb file behind, and a sys.ban file remains in the folder.
            Assert.Empty(Directory.GetFiles(Folder, "*.mdb"));
            Assert.True(File.Exists(Path.Combine(Folder, "sys.ban")));
        }

        [Fact]
        public void AddressesAndTitlesAreWrittenAsTheWatchReadsThem()
        {
            ShowCode sc = new ShowCode();
            Assert.Equal("http://example.test/a", sc.UrlStr("example.test/a/"));
            Assert.Equal("http://example.test/a", sc.UrlStr("http://example.test/a#"));
            Assert.Equal("https://example.test/a", sc.UrlStr("https://example.test/a/"));
            // A page copy whose characters fall across the 4096-byte blocks it is read back in.
            string page = "a" + new string('中', 3000);
            // A round trip through Compress and DeCompress returns the text unchanged.
            Assert.Equal(page, sc.DeCompress(sc.Compress(page)));
            // JAPEncode writes the non-ASCII letter and the backslash as decimal character
            // references and leaves the ASCII letter; JAPDecode reverses it.
            Assert.Equal("&#12460;&#92;x", sc.JAPEncode("ガ\\x"));
            Assert.Equal("ガ\\x", sc.JAPDecode("&#12460;&#92;x"));
        }
    }
}
