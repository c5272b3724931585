/*
 * Exercises the life of one watched page against a real HTTP server on this machine. It covers
 * Addhref storing a new page, one round of Main's watch timer finding new links and pictures and
 * filtering them by the page's rules, the Showhtm window marking what it shows as seen, and the
 * rule forms that window opens. LocalSite serves whatever body a test sets for a path, so a test
 * can change the page between storing it and watching it. Results are read from the database with
 * Scalar, and the stored page copy is compared after DeCompress.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace jalvolio.Tests
{
    /// <summary>The jobs around one watched page: adding it, watching it, its page window and the rules set from its links.</summary>
    public class PageTests : ProgramFolder
    {
        /// <summary>
        /// The start of a page with one link; tests append more links and the closing tags.
        /// </summary>
        private const string OldPage = "<html><head><meta charset=utf-8><title>Local page</title></head><body><a href=\"/old\">Old news</a>";

        /// <summary>
        /// Types an address into Addhref and clicks Ok, which runs the form's save path.
        /// </summary>
        private static void AddAddress(Addhref add, string address)
        {
            Get<TextBox>(add, "Href_TB").Text = address;
            Click(add, "Ok_BT");
        }

        [Fact]
        public void AddStoresAReachablePageWithItsTitleIconAndFirstCopy()
        {
            using (LocalSite site = new LocalSite())
            {
                site["/"] = OldPage + "</body></html>";
                site.SetFile("/favicon.ico", File.ReadAllBytes(Path.Combine(Folder, "Favicon", "favicon.ico")));
                Main main = OpenMain();
                Addhref add = new Addhref { main = main };
                add.Show();
                AddAddress(add, site.Url.Substring("http://".Length) + "/");

                Assert.Equal(site.Url, Scalar("select href from webcode"));
                Assert.Equal("Local page", Scalar("select title from webcode"));
                // The icon is saved under the host's name in Favicon, and that name is stored in
                // the row.
                Assert.Equal("127.0.0.1.ico", Scalar("select favicon from webcode"));
                Assert.True(File.Exists(Path.Combine(Folder, "Favicon", "127.0.0.1.ico")));
                ShowCode sc = new ShowCode();
                // The stored copy is compressed and equals the source fetched for the same
                // address.
                Assert.Equal(sc.GetPageSource(site.Url), sc.DeCompress(Scalar("select urlhtml from webcode")));
                Assert.Equal("Local page", Items(main)[0].Text);
                Assert.True(add.IsDisposed);
            }
        }

        [Fact]
        public void AddSavesNothingForAnEmptyOrUnreachableAddress()
        {
            Main main = OpenMain();
            Addhref add = new Addhref { main = main };
            add.Show();
            // A blank address and one that nothing answers on each raise a message box, answered
            // OK; nothing is stored and the form stays open.
            Answering(DialogResult.OK, () => AddAddress(add, " "));
            Answering(DialogResult.OK, () => AddAddress(add, "http://127.0.0.1:9/"));
            Assert.Equal("0", Scalar("select count(1) from webcode"));
            Assert.False(add.IsDisposed);
        }

        /// <summary>One round of Main's watch timer.</summary>
        private static void Watch()
        {
            // uptime is a private static timer callback, so it is invoked with one null state
            // argument.
            typeof(Main).GetMethod("uptime", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null });
        }

        [Fact]
        public void WatchStoresNewLinksAndPicturesAndFlagsThePage()
        {
            using (LocalSite site = new LocalSite())
            {
                ShowCode sc = new ShowCode();
                site["/"] = OldPage + "</body></html>";
                // The page is stored with its current source so that only links added later count
                // as new.
                int id = AddPage("page", site.Url, sc.GetPageSource(site.Url));
                // Adds five links: two new addresses, a picture link sharing /pic, an old title at
                // a new address and an https link.
                site["/"] = OldPage + "<a href=\"/new\">New one</a><a href=\"/pic\">Picture</a><a href=\"/pic\"><img src=\"/p.jpg\"></a>"
                    + "<a href=\"/again\">Old news</a><a href=\"https://example.test/s\">Secure</a></body></html>";
                Watch();

                // Four link rows are stored: new, the text link to /pic, again and the https link.
                // The picture goes to imgcode instead.
                Assert.Equal("4", Scalar("select count(1) from urlcode where urlid=" + id + " and islook=0"));
                // Stored titles lose their spaces, and relative links are made absolute without
                // the server's port, so the expected href drops the port.
                Assert.Equal(site.Url.Replace(":" + new System.Uri(site.Url).Port, "") + "/again", Scalar("select href from urlcode where title='Oldnews'"));
                Assert.Equal("https://example.test/s", Scalar("select href from urlcode where title='Secure'"));
                Assert.Equal("Newone", Scalar("select title from urlcode where href like '%/new'"));
                // The picture's source is made absolute the same way, and its row takes the title
                // of the text link to the same address.
                Assert.Equal("http://127.0.0.1/p.jpg", Scalar("select img from imgcode where urlid=" + id));
                Assert.Equal("Picture", Scalar("select title from imgcode where href like '%/pic'"));
                // The page is flagged upnew, and its stored copy is replaced by the current
                // source.
                Assert.Equal("True", Scalar("select upnew from webcode where id=" + id));
                Assert.Equal(sc.GetPageSource(site.Url), sc.DeCompress(Scalar("select urlhtml from webcode where id=" + id)));
            }
        }

        [Fact]
        public void WatchKeepsOnlyLinksThatPassTheKeyConcernAndNeglectRules()
        {
            using (LocalSite site = new LocalSite())
            {
                site["/"] = OldPage + "</body></html>";
                int id = AddPage("page", site.Url, new ShowCode().GetPageSource(site.Url));
                // Sets key, concern and neglect rules; each new link below fails a different rule,
                // except Keep A.
                DataAccess.ExecuteSQL("update webcode set [key]='Keep',concern='new.',neglect='skip' where id=?", id);
                site["/"] = OldPage + "<a href=\"/new./a\">Keep A</a><a href=\"/newsb\">Keep B</a><a href=\"/other/c\">Keep C</a>"
                    + "<a href=\"/new./skip\">Keep D</a><a href=\"/new./e\">Drop E</a></body></html>";
                Watch();
                // Keep B fails concern, showing that its dot matches only a dot. Keep C lacks the
                // concern text, Keep D holds the neglect word, and Drop E lacks the key.
                Assert.Equal("KeepA", Scalar("select group_concat(title) from urlcode"));
            }
        }

        [Fact]
        public void WatchOfAnUnreachablePageLeavesItsStoredCopy()
        {
            int id = AddPage("page", "http://127.0.0.1:9/", "<a href=\"/old\">Old</a>");
            string stored = Scalar("select urlhtml from webcode");
            // The fetch fails, so the stored copy, the links and the upnew flag stay as they were.
            Watch();
            Assert.Equal(stored, Scalar("select urlhtml from webcode"));
            Assert.Equal("0", Scalar("select count(1) from urlcode"));
            Assert.Equal("False", Scalar("select upnew from webcode"));
        }

        [Fact]
        public void PageWindowMarksWhatItShowsSeenAndTakesLaterArrivals()
        {
            int id = AddPage("page");
            int other = AddPage("other");
            AddLink(id, "one");
            // A title stored as a character reference checks that the window shows the decoded
            // letter.
            AddLink(id, "&#12460;");
            AddPicture(id);
            Showhtm page = new Showhtm(id) { main = OpenMain() };
            page.Show();
            Assert.Contains(">" + System.Net.WebUtility.HtmlEncode("ガ") + "</a>", Get<string>(page, "htall"));
            // Showing the page marks every link and picture of that page seen.
            Assert.Equal("0", Scalar("select count(1) from urlcode where islook=0"));
            Assert.Equal("0", Scalar("select count(1) from imgcode where islook=0"));
            // Two pictures of the other page, and one link and one picture of this page, arrive
            // after the window opened.
            AddPicture(other);
            AddPicture(other);
            AddLink(id, "later");
            AddPicture(id, "http://127.0.0.1:9/later");
            // A tick marks only this page's arrivals seen; the other page's two pictures stay
            // unseen.
            Call(page, "timer1_Tick", null, System.EventArgs.Empty);
            Assert.Equal("0", Scalar("select count(1) from urlcode where islook=0"));
            Assert.Equal("0", Scalar("select count(1) from imgcode where islook=0 and urlid=" + id));
            Assert.Equal("2", Scalar("select count(1) from imgcode where islook=0 and urlid=" + other));

            // A tick while the database cannot be read passes, and the window stays.
            File.Move("sys.bob", "sys.off");
            Call(page, "timer1_Tick", null, System.EventArgs.Empty);
            // The file is moved by its relative name, which reaches sys.bob because the working
            // directory is the test folder. It is moved back so that later reads and Dispose find
            // it.
            File.Move("sys.off", "sys.bob");
            Assert.False(page.IsDisposed);
        }

        [Fact]
        public void RulesFromALinkAreStoredForItsPage()
        {
            int id = AddPage("page");
            AddLink(id, "news");
            string link = Scalar("select id from urlcode");
            Showhtm page = new Showhtm(id);
            page.Show();

            // Concern opens with the link's href, and the edited text is stored as the page's
            // concern.
            page.Concern(link);
            Concern concern = OpenForm<Concern>();
            Assert.Equal("http://127.0.0.1:9/news", Get<TextBox>(concern, "Rule_TB").Text);
            Get<TextBox>(concern, "Rule_TB").Text = "127.0.0.1:9/";
            Click(concern, "Ok_BT");
            Assert.Equal("127.0.0.1:9/", Scalar("select concern from webcode"));

            // Neglect stores only the neglect rule and leaves the concern as it was set.
            page.Neglect(link);
            Neglect neglect = OpenForm<Neglect>();
            Get<TextBox>(neglect, "Rule_TB").Text = "news";
            Click(neglect, "Ok_BT");
            Assert.Equal("news", Scalar("select neglect from webcode"));
            Assert.Equal("127.0.0.1:9/", Scalar("select concern from webcode"));

            // function opens AutoOptions filled with both stored rules, and Ok stores the edited
            // pair.
            page.function(link);
            AutoOptions options = OpenForm<AutoOptions>();
            Assert.Equal("127.0.0.1:9/", Get<TextBox>(options, "Gz_TB").Text);
            Assert.Equal("news", Get<TextBox>(options, "Hs_TB").Text);
            Get<TextBox>(options, "Gz_TB").Text = "http://";
            Get<TextBox>(options, "Hs_TB").Text = "old";
            Click(options, "Ok_BT");
            Assert.Equal("http://|old", Scalar("select concern || '|' || neglect from webcode"));
        }
    }
}
