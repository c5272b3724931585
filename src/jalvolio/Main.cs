/*
 * Main is a narrow, always-on-top sidebar that lists the watched pages stored in the webcode table
 * and signals pages that have changed. Two thread-pool timers run in the background: uptime takes
 * up to ten rows not yet checked in the current round, marks them news=1 and hands each to a
 * SimpleThread worker, while timerCall blinks the tray icon between a fixed icon and the favicon
 * of the newest changed row. UI timers complete the cycle: CheckUp_TIM starts a new round once
 * every row is checked, tmrChatRequest blinks list icons of changed pages, and AutoHide_TIM
 * collapses the form to a thin strip at the top of the screen. Opening an item clears its upnew
 * flag and shows, or brings back, a Showhtm window named after the row id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.IO;
using Aptech.UI;

namespace jalvolio
{
    public partial class Main : Form
    {
        /// <summary>
        /// Full form height, read in the constructor before any collapse; SetForm restores it when
        /// the pointer comes back over the form.
        /// </summary>
        private int height = 0;
        /// <summary>
        /// Recomputed by AutoHide_TIM_Tick every 500 ms and read only by SetForm.
        /// </summary>
        private bool IsHide = false;
        /// <summary>
        /// Mirrors options.isSopen of row id=1; loaded in Main_Load, flipped and saved by
        /// toolStripButton1_Click.
        /// </summary>
        private bool IsSopen;
        /// <summary>
        /// Flips on each timerCall pass that finds a changed row, so the tray icon alternates
        /// between Taskbar.ico and the page favicon.
        /// </summary>
        private bool IcoF = true;

        /// <summary>
        /// The tray icon from the form resources, restored when nothing is flagged and never
        /// disposed by the icon swap in timerCall.
        /// </summary>
        private Icon TbIcon;

        /// <summary>
        /// Static fields keep a reference to each pool timer so it is not collected while the form
        /// runs.
        /// </summary>
        private static System.Threading.Timer Td_Timer;
        private static System.Threading.Timer Td_Timer2;

        public Main()
        {
            InitializeComponent();
            // panel1 is the thin strip shown only while the form is collapsed.
            panel1.Visible = false;
            // Read after InitializeComponent, so it covers the designer client height of 480 plus
            // the window border.
            height = this.Height;
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // The small TJ_WB browser only hosts this markup; nothing in this form reads it back.
            TJ_WB.DocumentText = "<script language=\"javascript\" type=\"text/javascript\" src=\"http://js.users.51.la/SITE_ID.js\"></script><noscript><a href=\"http://www.51.la/?SITE_ID\" target=\"_blank\"><img alt=\"我要啦免费统计\" src=\"http://img.users.51.la/SITE_ID.asp\" style=\"border:none\" /></a></noscript>";
            // Runs DataAccess.Compact on sys.bob before any other query in this form.
            DataAccess.Compact("sys.bob");
            TbIcon = Taskbar_ICO.Icon;
            // uptime first runs after 1 s, then every 30 s; it ignores its state argument.
            Td_Timer = new System.Threading.Timer(new TimerCallback(uptime), Td_Timer, 1000, 30000);
            // timerCall fires on a pool thread every 500 ms and marshals itself onto the form's
            // thread.
            Td_Timer2 = new System.Threading.Timer(new TimerCallback(timerCall), this, 1000, 500);
            //获得当前屏幕的工作区大小
            //left: [屏幕宽度 - 当前窗体的宽度] - 5(是为了让当前窗体显示在离屏幕右边界5个像素点位置)
            this.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width - 5;
            //TOP: 0(也可说是1，为了让当前窗体和显示器边缘贴合)
            this.Top = 1;
            // The only group; AddLinks, tmrChatRequest and HrefDel_TSM_Click all index Groups[0],
            // so it must exist before AddLinks runs.
            Cuh_SB.AddGroup("关注中的网页");
            AddLinks();
            TopMost = true;
            DataSet ds = DataAccess.GetDataSet("select * from options where id=1", "options");
            // Expects an options row with id=1; a missing row throws here, during Load.
            IsSopen = ((bool)ds.Tables["options"].Rows[0]["isSopen"]);
            if (IsSopen)
            {
                toolStripButton1.Image = global::jalvolio.Properties.Resources.bell;
            }
            else
            {
                toolStripButton1.Image = global::jalvolio.Properties.Resources.bell_delete;
            }
        }

        /// <summary>
        /// 回写数据
        /// </summary>
        public void BindSb()
        {
            AddLinks();
        }

        /// <summary>
        /// 加载列表
        /// </summary>
        private void AddLinks()
        {
            // The image list is rebuilt together with the items, because items refer to images by
            // index; "IE" at index 0 is the fallback icon.
            Favicon_Img.Images.Clear();
            Favicon_Img.Images.Add("IE", global::jalvolio.Properties.Resources.IE);
            Cuh_SB.Groups[0].Items.Clear();
            // Highest id first, so the page added last is listed at the top.
            DataSet ds = DataAccess.GetDataSet("select * from webcode ORDER BY [id] DESC", "webcode");
            if (ds == null)
            {
                return;
            }
            else
            {
                foreach (DataRow dr in ds.Tables["webcode"].Rows)
                {
                    // Stays 0, the IE image, when the favicon is "favicon.ico" or its file is
                    // missing.
                    int ind = 0;
                    string faviconStr = dr["favicon"].ToString();
                    if (faviconStr != "favicon.ico")
                    {
                        // Favicon files are looked up under the current working directory, not the
                        // executable's folder.
                        string icofn = Path.Combine(Directory.GetCurrentDirectory(), "Favicon", faviconStr);
                        if (File.Exists(icofn))
                        {
                            // Read from a copy in memory, so the file is not held open.
                            Favicon_Img.Images.Add(faviconStr, Image.FromStream(new MemoryStream(File.ReadAllBytes(icofn))));
                            // If two rows share a favicon name, the image is added twice and
                            // IndexOfKey returns the first one.
                            ind = Favicon_Img.Images.IndexOfKey(faviconStr);
                        }
                    }
                    SbItem SB = new SbItem(dr["title"].ToString(), ind);
                    // The row id in Tag is how every other handler finds the database row for an
                    // item.
                    SB.Tag = dr["id"];
                    Cuh_SB.Groups[0].Items.Add(SB);
                }
                // "back" is added last, so its index is above every favicon index; tmrChatRequest
                // depends on this. With three favicons: IE 0, favicons 1 to 3, back 4.
                Favicon_Img.Images.Add("back", global::jalvolio.Properties.Resources.back);
            }

        }

        /// <summary>
        /// 获取新文章记录数，并申请更新线程
        /// </summary>
        /// <param name="obj"></param>
        private static void uptime(object obj)
        {
            // Runs on a thread-pool thread and touches only the database, never controls.
            ShowCode sc = new ShowCode();
            int row = 0;
            // news=0 means not yet checked in this round; at most ten rows per pass.
            DataSet ds = DataAccess.GetDataSet("select top 10 * FROM [webcode] where news=0 ORDER BY [id] DESC", "updata");
            if (ds == null)
            {
                return;
            }

            foreach (DataRow dr in ds.Tables["updata"].Rows)
            {
                string htmlStr = "";
                string url = dr["href"].ToString();

                row = int.Parse(dr["id"].ToString());  //行数
                string key = dr["key"].ToString();
                string concern = dr["concern"].ToString();  //判断的变化点
                string neglect = dr["neglect"].ToString();   //忽略的页面内容
                htmlStr = dr["urlhtml"].ToString();          //上次数据，

                // urlhtml is stored compressed and is decompressed before the worker compares it.
                htmlStr = sc.DeCompress(htmlStr);

                // Set before the worker starts so a later pass does not take the row again; once
                // no news=0 rows remain, CheckUp_TIM_Tick resets all of them.
                DataAccess.ExecuteSQL("update webcode set news=1 where id=" + row);

                SimpleThread task = new SimpleThread(url, htmlStr, row, concern, neglect, key);

                Thread workerThread = new Thread(task.WorkerMethod);

                // The worker thread is named after the row id.
                workerThread.Name = System.Convert.ToString(row);

                workerThread.Start();

                // Join runs the pages one after another, so a pass lasts as long as all its
                // workers together; a pool timer can still start the next pass 30 s later while
                // this one is running.
                workerThread.Join();
            }
        }

        /// <summary>
        /// 定时运行
        /// </summary>
        /// <param name="obj"></param>
        private void timerCall(object obj)
        {
           
            try
            {
                // The tray icon is changed only on the form's thread, where its window paints it.
                if (InvokeRequired)
                {
                    // Posts the same call back to the form's thread and returns; on that second
                    // entry InvokeRequired is false, so the query and icon change run there.
                    BeginInvoke(new TimerCallback(timerCall), obj);
                    return;
                }
                string favicostr;
                // Only the newest flagged row blinks in the tray, even if several are flagged.
                DataSet ds = DataAccess.GetDataSet("select top 1 * from webcode where upnew=true order by id desc", "webcode");
                if (ds == null)
                {
                    return;
                }
                // Nothing flagged: restore the program icon and set Tag to 0, which
                // Taskbar_ICO_DoubleClick treats as "just show the sidebar".
                if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count == 0)
                {
                    Taskbar_ICO.Icon = TbIcon;
                    Taskbar_ICO.Tag = 0;
                    Taskbar_ICO.Text = "关注你JalvoLio";
                    return;
                }
                else
                {
                    string faviconStr = ds.Tables["webcode"].Rows[0]["favicon"].ToString();
                    int id = int.Parse(ds.Tables["webcode"].Rows[0]["id"].ToString());
                    string title = ds.Tables["webcode"].Rows[0]["title"].ToString();
                    // A title longer than NotifyIcon allows throws here, and the catch below skips
                    // this pass.
                    Taskbar_ICO.Text = title;
                    if (IcoF)
                    {
                        favicostr = Directory.GetCurrentDirectory() + "\\Favicon\\Taskbar.ico";
                        IcoF = false;
                    }
                    else
                    {
                        favicostr = Directory.GetCurrentDirectory() + "\\Favicon\\" + faviconStr;
                        IcoF = true;
                    }
                    if (!File.Exists(favicostr))
                    {
                        // If favicon.ico is missing too, ExtractAssociatedIcon throws, the catch
                        // below runs and the current icon stays.
                        favicostr = Directory.GetCurrentDirectory() + "\\Favicon\\favicon.ico";
                    }
                    // Remembers which row the tray icon shows, for a double-click.
                    Taskbar_ICO.Tag = id;
                    Icon shown = Taskbar_ICO.Icon;
                    Taskbar_ICO.Icon = Icon.ExtractAssociatedIcon(favicostr);
                    // The icon of the previous swap is released; the program's own icon is kept.
                    if (shown != TbIcon) shown.Dispose();
                }
            }
            catch (Exception)
            {
                // Any failure in the database, a file or parsing skips only this tick; the next
                // runs 500 ms later.
                return;
            }
        }

        //显示表格内容
        private void Cuh_SB_ItemDoubleClick(SbItemEventArgs e)
        {
            string faviconStr = DataAccess.ExecuteScalar("select favicon from webcode where id =" + e.Item.Tag);
            // bool.Parse needs the scalar text to be "True" or "False".
            bool flg = bool.Parse(DataAccess.ExecuteScalar("select upnew from webcode where id =" + e.Item.Tag));
            if (flg)
            {
                // Clearing both flags stops tmrChatRequest from blinking this item.
                DataAccess.ExecuteSQL("update webcode set upnew=0,isflash=0 where id=" + e.Item.Tag);
                int k = Favicon_Img.Images.IndexOfKey(faviconStr);
                // IndexOfKey gives -1 when the favicon was never loaded; that case and 0 fall back
                // to index 0, the IE image.
                if (k > 0)
                {
                    e.Item.ImageIndex = k;
                }
                else
                {
                    e.Item.ImageIndex = 0;
                }
            }

            int ids = System.Convert.ToInt32(e.Item.Tag);
            bool IsOpen = true;
            // Showhtm windows carry the row id as their Name, so an open one is found and reused
            // instead of opening a second.
            foreach (Form Forms in Application.OpenForms)
            {
                if (Forms.Name == ids.ToString())
                {

                    if (Forms.WindowState == FormWindowState.Minimized)
                    {
                        Forms.WindowState = FormWindowState.Normal;
                    }
                    Forms.TopMost = true;
                    IsOpen = false;
                    break;
                }
            }
            if (IsOpen)
            {
                Showhtm showhtml = new Showhtm(ids);
                showhtml.main = this;
                showhtml.TopMost = true;

                showhtml.Name = ids.ToString();
                showhtml.Text = "正在关注" + e.Item.Text;
                showhtml.Show();
            }
        }

        private void tsmiView_Click(object sender, EventArgs e)
        {
            // Switches only between the two icon views; any other view is left as it is.
            if (Cuh_SB.View == SbView.LargeIcon)
            {
                Cuh_SB.View = SbView.SmallIcon;
                tsmiView.Text = "显示大图标";
            }
            else if (Cuh_SB.View == SbView.SmallIcon)
            {
                Cuh_SB.View = SbView.LargeIcon;
                tsmiView.Text = "显示小图标";
            }
        }

        //设置规则
        private void Rules_TSM_Click(object sender, EventArgs e)
        {
            if (Cuh_SB.SeletedItem != null)
            {
                int urlid = System.Convert.ToInt32(Cuh_SB.SeletedItem.Tag);
                Options op = new Options(urlid);
                op.main = this;
                op.Show();
            }
        }

        //右键菜单全显示判断
        private void cmsMin_Opening(object sender, CancelEventArgs e)
        {
            // With an item selected the menu shows item actions; otherwise it shows only "add
            // page".
            if (Cuh_SB.SeletedItem != null)
            {
                this.Rules_TSM.Visible = true;
                this.HrefDel_TSM.Visible = true;
                this.Showall_TSM.Visible = true;
                this.Clear_TSM.Visible = true;
                this.AddHref_TSM.Visible = false;
            }
            else
            {
                this.Rules_TSM.Visible = false;
                this.HrefDel_TSM.Visible = false;
                this.Showall_TSM.Visible = false;
                this.Clear_TSM.Visible = false;
                this.AddHref_TSM.Visible = true;
            }
        }

        //设置心跳，统计未更新网页个数，没有了就全部重置为0
        private void CheckUp_TIM_Tick(object sender, EventArgs e)
        {
            // Every 5 s. Example: 25 rows and ten per uptime pass leave none at news=0 after three
            // passes; then all are reset and a new round begins.
            int count = System.Convert.ToInt32(DataAccess.ExecuteScalar("select count(1) from webcode where news=0"));
            if (count == 0)
            {
                DataAccess.ExecuteSQL("update webcode set news=0");
            }
        }

        //删除网页操作
        private void HrefDel_TSM_Click(object sender, EventArgs e)
        {
            DialogResult xz;    //选择表达式
            int j = 0;
            if (Cuh_SB.SeletedItem != null)
            {
                xz = MessageBox.Show("确实要删除该网页吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (xz == DialogResult.Yes)
                {
                    // Any open window for the row is closed before its data is deleted.
                    foreach (Form forms in Application.OpenForms)
                    {
                        if (forms.Name == Cuh_SB.SeletedItem.Tag.ToString())
                        {
                            forms.Close();
                            break;
                        }
                    }
                    if (Cuh_SB.VisibleGroup == Cuh_SB.Groups[0])
                    {
                        // j is the number of webcode rows deleted; urlcode and imgcode rows for
                        // that id are removed regardless, but the item leaves the list only when
                        // exactly one webcode row went.
                        j = DataAccess.ExecuteSQL("DELETE FROM webcode WHERE id=" + System.Convert.ToInt32(Cuh_SB.SeletedItem.Tag));
                        DataAccess.ExecuteSQL("DELETE FROM urlcode WHERE urlid=" + System.Convert.ToInt32(Cuh_SB.SeletedItem.Tag));
                        DataAccess.ExecuteSQL("DELETE FROM imgcode WHERE urlid=" + System.Convert.ToInt32(Cuh_SB.SeletedItem.Tag));
                        if (j == 1)
                        {
                            Cuh_SB.SeletedItem.Parent.Items.Remove(Cuh_SB.SeletedItem);
                        }
                    }
                    else
                    {
                        MessageBox.Show("网页已删除", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Cuh_SB.SeletedItem.Parent.Items.Remove(Cuh_SB.SeletedItem);
                    }
                }

            }
        }

        //绘制边框，边框颜色
        private void tsOperation_Paint(object sender, PaintEventArgs e)
        {
            if ((sender as ToolStrip).RenderMode == ToolStripRenderMode.System)
            {
                // Clipping to the height minus 2 keeps the bottom two pixels of the strip from
                // being painted.
                Rectangle bounds = new Rectangle(0, 0, this.tsOperation.Width, this.tsOperation.Height - 2);
                e.Graphics.SetClip(bounds);
            }
        }

        //添加关注项目
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Addhref addh = new Addhref();
            addh.StartPosition = FormStartPosition.CenterScreen;//窗体出现在屏幕中央
            addh.main = this;
            addh.Show();
        }

        //搜索
        private void Search_PB_Click(object sender, EventArgs e)
        {
            Results doRes = new Results();
            // The text is passed as it is, including the default prompt if the user never edited
            // it.
            doRes.KeyStr = this.Key_TB.Text;
            doRes.Show();
        }

        //刷新
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            AddLinks();
        }

        //退出
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            DialogResult xz = MessageBox.Show("确实要退出吗？", "操作确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (xz == DialogResult.Yes)
            {
                Close();
            }
        }

        //显示页面中所有信息
        private void Showall_TSM_Click(object sender, EventArgs e)
        {
            if (Cuh_SB.SeletedItem != null)
            {
                ShowAll showAll = new ShowAll();
                // A direct unboxing cast; it works while Tag holds the boxed Int32 id set in
                // AddLinks.
                showAll.urlid = (int)Cuh_SB.SeletedItem.Tag;
                showAll.Show();
            }
        }

        //自动隐藏
        private void AutoHide_TIM_Tick(object sender, EventArgs e)
        {
            Point point = MousePosition;
            // Collapse only while the form sits at Top 0 or above and the pointer is left, right
            // or below it. Example: Left 1000, width 214, pointer X 900 gives IsHide true. Load
            // sets Top to 1, so nothing collapses until the form reaches the top.
            if (((point.X < this.Left) || (point.X > (this.Left + this.Width)) || (point.Y > (this.Height))) && (this.Top <= 0))
            {
                IsHide = true;
            }
            else
            {
                IsHide = false;
            }
            SetForm();
        }

        /// <summary>
        /// Runs every tick, even when IsHide has not changed.
        /// </summary>
        private void SetForm()
        {
            if (IsHide)
            {
                this.Top = 0;
                FormBorderStyle = FormBorderStyle.None;
                // Collapsed height is panel1's 5 px, with no border.
                this.Height = panel1.Height;
                panel1.Visible = true;
            }
            else
            {
                panel1.Visible = false;
                // Expanding restores a sizable border and the height saved in the constructor.
                FormBorderStyle = FormBorderStyle.Sizable;
                this.Height = height;
            }
        }

        //清除以往信息
        private void Clear_TSM_Click(object sender, EventArgs e)
        {
            if (Cuh_SB.SeletedItem != null)
            {
                DialogResult xz = MessageBox.Show("确实要清除以往信息吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (xz == DialogResult.Yes)
                {
                    // Delurl does the clearing for this row id.
                    Delurl del = new Delurl();
                    del.urlid = System.Convert.ToInt32(Cuh_SB.SeletedItem.Tag);
                    del.Show();
                }
            }
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On close every stored item is marked seen and every flag cleared, so the next start
            // begins with nothing blinking.
            DataAccess.ExecuteSQL("update urlcode set islook=1");
            DataAccess.ExecuteSQL("update imgcode set islook=1");
            DataAccess.ExecuteSQL("update webcode set upnew=0,isflash=0");
            Td_Timer = null;
            Td_Timer2 = null;
        }

        //右键退出
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        //双击图标展示页面
        private void Taskbar_ICO_DoubleClick(object sender, EventArgs e)
        {
            // Tag is 0 when timerCall found nothing, and Convert.ToInt32 turns a Tag never set
            // into 0 as well.
            int ids = System.Convert.ToInt32(Taskbar_ICO.Tag);
            if (ids == 0)
            {
                this.Top = 1;
                this.Show();
                return;
            }
            string faviconStr = DataAccess.ExecuteScalar("select favicon from webcode where id =" + ids);
            string titleStr = DataAccess.ExecuteScalar("select title from webcode where id =" + ids);
            bool flg = bool.Parse(DataAccess.ExecuteScalar("select upnew from webcode where id =" + ids));
            if (flg)
            {
                DataAccess.ExecuteSQL("update webcode set upnew=0,isflash=0 where id=" + ids);
                // Rebuilding the list also drops the "back" icon from this item.
                AddLinks();
            }
            bool IsOpen = true;
            foreach (Form Forms in Application.OpenForms)
            {
                if (Forms.Name == ids.ToString())
                {

                    if (Forms.WindowState == FormWindowState.Minimized)
                    {
                        Forms.WindowState = FormWindowState.Normal;
                    }
                    Forms.TopMost = true;
                    IsOpen = false;
                    break;
                }
            }
            if (IsOpen)
            {
                Showhtm showhtml = new Showhtm(ids);
                showhtml.main = this;
                showhtml.TopMost = true;
                showhtml.Name = ids.ToString();
                showhtml.Text = "正在关注" + titleStr;
                showhtml.Show();
            }
        }

        //右键任务栏显示
        private void 关注你主页面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Top = 1;
            this.Show();
        }

        //设置提示音，防止动态浪费资源
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            IsSopen = !IsSopen;
            // bool.ToString writes True or False into the SQL text.
            DataAccess.ExecuteSQL("update options set isSopen=" + IsSopen + " where id=1");
            if (IsSopen)
            {
                toolStripButton1.Image = global::jalvolio.Properties.Resources.bell;
            }
            else
            {
                toolStripButton1.Image = global::jalvolio.Properties.Resources.bell_delete;
            }
        }

        //关于我们
        private void Home_TSM_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://homepage.example/");
            }
            catch (Exception ex)
            {
                // Failure to launch the browser is shown to the user, not thrown.
                MessageBox.Show("打开链接时出错!\n\n" + ex.Message, "关于", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //添加网页
        private void AddHref_TSM_Click(object sender, EventArgs e)
        {
            Addhref addh = new Addhref();
            addh.StartPosition = FormStartPosition.CenterScreen;//窗体出现在屏幕中央
            addh.main = this;
            addh.Show();
        }

        //刷新列表
        private void tmrChatRequest_Tick(object sender, EventArgs e)
        {
            // Every flagged row, unlike timerCall, which takes only the newest.
            DataSet ds = DataAccess.GetDataSet("select * from webcode where upnew=true", "webcode");
            if (ds == null)
            {
                return;
            }
            if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count == 0)
            {
                return;
            }
            // -1 if AddLinks returned before adding "back".
            int k = Favicon_Img.Images.IndexOfKey("back");
            foreach (DataRow dr in ds.Tables["webcode"].Rows)
            {
                bool flg = true;
                bool isF = false;
                foreach (Form Forms in Application.OpenForms)
                {
                    if (Forms.Name == dr["id"].ToString())
                    {
                        // A page already open in its window only has upnew cleared and does not
                        // blink.
                        DataAccess.ExecuteSQL("update webcode set upnew=0" + " where id=" + dr["id"]);
                        flg = false;
                        break;
                    }
                }
                if (flg)
                {
                    for (int r = 0; r < Cuh_SB.Groups[0].Items.Count; r++)
                    {
                        if (System.Convert.ToInt32(Cuh_SB.Groups[0].Items[r].Tag) == (int)dr["id"])
                        {
                            // Toggles each 500 ms. Example: favicon at 2 and back at 5; one tick
                            // sets 5, the next sets 2, and so on; a favicon not loaded falls back
                            // to 0.
                            if (Cuh_SB.Groups[0].Items[r].ImageIndex < k)
                            {
                                Cuh_SB.Groups[0].Items[r].ImageIndex = k;
                            }
                            else
                            {
                                int j1 = Favicon_Img.Images.IndexOfKey(dr["favicon"].ToString());
                                if (j1 > 0)
                                {
                                    Cuh_SB.Groups[0].Items[r].ImageIndex = j1;
                                }
                                else
                                {
                                    Cuh_SB.Groups[0].Items[r].ImageIndex = 0;
                                }
                            }
                            // Forces the sidebar to repaint the changed icon.
                            Cuh_SB.Invalidate();
                            isF = true;
                        }
                    }
                }
                if (isF)
                {
                    // Only rows whose list item actually blinked get isflash=1.
                    DataAccess.ExecuteSQL("update webcode set isflash=1" + " where id=" + dr["id"]);
                }
            }
        }
    }
}
