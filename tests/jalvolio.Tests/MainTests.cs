/*
 * Drives the Main sidebar form as a user would, on a fresh database per test, and checks both the
 * window and the stored rows. It covers listing and refreshing pages, the bell setting, icon view,
 * the item menu, auto-hide, the change notifier, and the clear, delete and exit commands. Buttons
 * are clicked with PerformClick, handlers are called by name through reflection, and message boxes
 * are answered by Answering. Where the form acts from timers or another thread, RunMessageLoop
 * pumps messages so that queued work runs before the assertions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Aptech.UI;
using Xunit;

namespace jalvolio.Tests
{
    /// <summary>The sidebar's jobs: start, notify, clear, delete, bell, view, refresh, auto-hide and exit.</summary>
    public class MainTests : ProgramFolder
    {
        /// <summary>
        /// Reads the red value of one pixel of the bell button's image; the tests expect 160 with
        /// the bell off and 255 with it on.
        /// </summary>
        private static int BellGrey(Main main)
        {
            return ((Bitmap)Get<ToolStripButton>(main, "toolStripButton1").Image).GetPixel(8, 8).R;
        }

        /// <summary>Runs the program's message loop for the given time, as Application.Run does in Program.Main.</summary>
        private static void RunMessageLoop(int milliseconds)
        {
            // A timer ends the context after the given time and disposes itself, so it fires once
            // and Application.Run returns.
            ApplicationContext loop = new ApplicationContext();
            System.Windows.Forms.Timer stop = new System.Windows.Forms.Timer { Interval = milliseconds };
            stop.Tick += delegate { stop.Dispose(); loop.ExitThread(); };
            stop.Start();
            Application.Run(loop);
        }

        [Fact]
        public void StartListsThePagesNewestFirstWithTheBellAsSet()
        {
            AddPage("first");
            AddPage("second");
            // Turning the bell off before Main opens checks that the form reads the stored setting
            // at start.
            DataAccess.ExecuteSQL("update options set IsSopen=false where id=1");
            Main main = OpenMain();
            // Pages are listed newest first, so the page added last is item 0.
            Assert.Equal(new[] { "second", "first" }, new[] { Items(main)[0].Text, Items(main)[1].Text });
            Assert.Equal(2, Items(main).Count);
            Assert.Equal(160, BellGrey(main));
        }

        [Fact]
        public void RefreshListsAPageStoredAfterTheStart()
        {
            AddPage("first");
            Main main = OpenMain();
            AddPage("later");
            // toolStripButton3 rereads the pages, so the page stored after opening becomes item 0.
            Click(main, "toolStripButton3");
            Assert.Equal(2, Items(main).Count);
            Assert.Equal("later", Items(main)[0].Text);
        }

        [Fact]
        public void BellFlipsTheStoredSetting()
        {
            Main main = OpenMain();
            // Each click flips IsSopen in options row 1 and changes the bell image with it; Scalar
            // gives booleans as True or False.
            Click(main, "toolStripButton1");
            Assert.Equal("False", Scalar("select IsSopen from options where id=1"));
            Assert.Equal(160, BellGrey(main));
            Click(main, "toolStripButton1");
            Assert.Equal("True", Scalar("select IsSopen from options where id=1"));
            Assert.Equal(255, BellGrey(main));
        }

        [Fact]
        public void ViewSwitchesBetweenSmallAndLargeIcons()
        {
            Main main = OpenMain();
            SideBar bar = Get<SideBar>(main, "Cuh_SB");
            // The view starts with small icons, so the first call switches to large icons and
            // swaps the menu text to the other label.
            Call(main, "tsmiView_Click", null, EventArgs.Empty);
            Assert.Equal(SbView.LargeIcon, bar.View);
            Assert.Equal("显示小图标", Get<ToolStripMenuItem>(main, "tsmiView").Text);
            Call(main, "tsmiView_Click", null, EventArgs.Empty);
            Assert.Equal(SbView.SmallIcon, bar.View);
            Assert.Equal("显示大图标", Get<ToolStripMenuItem>(main, "tsmiView").Text);
        }

        [Fact]
        public void ItemMenuShowsPageEntriesOnAnItemAndOnlyAddOnEmptySpace()
        {
            AddPage("page");
            Main main = OpenMain();
            // Item 0 is the only page; index 5 lands below it, on empty space.
            ClickItem(main, 0);
            Call(main, "cmsMin_Opening", null, new System.ComponentModel.CancelEventArgs());
            // On an item the delete entry shows and the add entry hides; on empty space it is the
            // other way round.
            Assert.True(Get<ToolStripMenuItem>(main, "HrefDel_TSM").Available);
            Assert.False(Get<ToolStripMenuItem>(main, "AddHref_TSM").Available);
            ClickItem(main, 5);
            Call(main, "cmsMin_Opening", null, new System.ComponentModel.CancelEventArgs());
            Assert.False(Get<ToolStripMenuItem>(main, "HrefDel_TSM").Available);
            Assert.True(Get<ToolStripMenuItem>(main, "AddHref_TSM").Available);
        }

        [Fact]
        public void AutoHideFoldsAtTheTopEdgeWhenThePointerLeavesAndUnfoldsOverIt()
        {
            Main main = OpenMain();
            int height = main.Height;
            // The pointer is moved away from the form and the form is moved to the top edge, the
            // two conditions for folding.
            Cursor.Position = new Point(main.Left - 50, 400);
            main.Top = 0;
            // The form's own AutoHide_TIM folds it in a message loop, where the folded strip is painted.
            RunMessageLoop(1500);
            // Folded, the form is only as high as panel1; with the pointer over the top strip it
            // returns to its full height.
            Assert.Equal(Get<Panel>(main, "panel1").Height, main.Height);
            Cursor.Position = new Point(main.Left + 10, 2);
            RunMessageLoop(1500);
            Assert.Equal(height, main.Height);
        }

        [Fact]
        public void NotifyBlinksTheChangedPageAndPutsItOnTheTrayIcon()
        {
            // Newest first puts changed at index 0 and open at index 1, so the double-click below
            // opens the window of open.
            int open = AddPage("open");
            int id = AddPage("changed");
            Main main = OpenMain();
            // The other changed page has its window open, which takes its changes.
            Call(main, "Cuh_SB_ItemDoubleClick", new SbItemEventArgs(Items(main)[1]));
            // Marking every page changed makes the tick handle both pages.
            DataAccess.ExecuteSQL("update webcode set upnew=true");
            int back = Get<ImageList>(main, "Favicon_Img").Images.IndexOfKey("back");
            // The first tick sets isflash on the changed page and swaps its icon to the back
            // image. The page with the open window is cleared to 0|0 and keeps icon 0. The second
            // tick swaps the icon back, so the item blinks.
            Call(main, "tmrChatRequest_Tick", null, EventArgs.Empty);
            Assert.Equal("True", Scalar("select isflash from webcode where id=" + id));
            Assert.Equal("0|0", Scalar("select upnew||'|'||isflash from webcode where id=" + open));
            Assert.Equal(back, Items(main)[0].ImageIndex);
            Assert.Equal(0, Items(main)[1].ImageIndex);
            Call(main, "tmrChatRequest_Tick", null, EventArgs.Empty);
            Assert.Equal(0, Items(main)[0].ImageIndex);

            NotifyIcon tray = Get<NotifyIcon>(main, "Taskbar_ICO");
            string text = tray.Text;
            Icon icon = tray.Icon;
            // The timer's own thread calls it; the tray changes only on the form's thread.
            System.Threading.Thread timer = new System.Threading.Thread(() => Call(main, "timerCall", new object[] { null }));
            timer.Start();
            timer.Join();
            // Right after the thread ends the tray is unchanged; it updates only once a message
            // loop runs on this thread. It then shows the changed page's title, keeps that page's
            // id in Tag and uses an icon other than TbIcon.
            Assert.Equal(text, tray.Text);
            Assert.Same(icon, tray.Icon);
            RunMessageLoop(300);
            Assert.Equal("changed", tray.Text);
            Assert.Equal(id, tray.Tag);
            Assert.NotSame(Get<Icon>(main, "TbIcon"), tray.Icon);
        }

        [Fact]
        public void ClearAnsweredYesRemovesThePagesLinksAndPictures()
        {
            int id = AddPage("page");
            AddLink(id, "one");
            AddPicture(id);
            Main main = OpenMain();
            ClickItem(main, 0);
            // Clear asks first. A yes removes the page's links and pictures, keeps its webcode row
            // and leaves a Delurl form open.
            Answering(DialogResult.Yes, () => Call(main, "Clear_TSM_Click", null, EventArgs.Empty));
            Assert.NotNull(OpenForm<Delurl>());
            Assert.Equal("0", Scalar("select count(1) from urlcode"));
            Assert.Equal("0", Scalar("select count(1) from imgcode"));
            Assert.Equal("1", Scalar("select count(1) from webcode"));
        }

        [Fact]
        public void DeleteAnsweredYesRemovesThePageItsRowsItsItemAndItsWindow()
        {
            AddPage("kept");
            int id = AddPage("gone");
            AddLink(id, "one");
            AddPicture(id);
            Main main = OpenMain();
            // Item 0 is gone, the newest page; its window is opened so that the delete must close
            // it.
            Call(main, "Cuh_SB_ItemDoubleClick", new SbItemEventArgs(Items(main)[0]));
            Assert.NotNull(OpenForm<Showhtm>());
            ClickItem(main, 0);
            // A no answer changes nothing. A yes removes the row, its links and pictures, its
            // sidebar item and its window.
            Answering(DialogResult.No, () => Call(main, "HrefDel_TSM_Click", null, EventArgs.Empty));
            Assert.Equal("2", Scalar("select count(1) from webcode"));
            Answering(DialogResult.Yes, () => Call(main, "HrefDel_TSM_Click", null, EventArgs.Empty));
            Assert.Equal("kept", Scalar("select title from webcode"));
            Assert.Equal("0", Scalar("select count(1) from urlcode"));
            Assert.Equal("0", Scalar("select count(1) from imgcode"));
            Assert.Equal(1, Items(main).Count);
            Assert.Null(OpenForm<Showhtm>());
        }

        [Fact]
        public void ExitMarksEverythingSeenAndClearsTheFlags()
        {
            int id = AddPage("page");
            AddLink(id, "one");
            AddPicture(id);
            // Every flag is set so that exit has something to clear.
            DataAccess.ExecuteSQL("update webcode set upnew=true,isflash=true");
            Main main = OpenMain();
            // toolStripButton5 asks before exiting. A yes disposes Main after marking all links
            // and pictures seen and clearing upnew and isflash.
            Answering(DialogResult.Yes, () => Click(main, "toolStripButton5"));
            Assert.True(main.IsDisposed);
            Assert.Equal("0", Scalar("select count(1) from urlcode where islook=0"));
            Assert.Equal("0", Scalar("select count(1) from imgcode where islook=0"));
            Assert.Equal("0", Scalar("select count(1) from webcode where upnew=true or isflash=true"));
        }
    }
}
