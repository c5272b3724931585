// Stand-in for the Aptech.UI sidebar control library, which no registry serves: a small working
// WinForms control with only the members that Main and Main.Designer use. It draws the visible group's
// header and its items (small icons in rows, or large icons above their text), marks the item last
// clicked, scrolls when the items overflow, and raises ItemDoubleClick.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Aptech.UI
{
    public enum SbFlatStyle { Flat }

    public enum SbItemStyle { PushButton }

    public enum SbView { SmallIcon, LargeIcon }

    public delegate void SbItemEventHandler(SbItemEventArgs e);

    public class SbItemEventArgs : EventArgs
    {
        public SbItemEventArgs(SbItem item) { Item = item; }

        public SbItem Item { get; private set; }
    }

    public class SbItem
    {
        private int imageIndex;

        public SbItem(string text, int imageIndex)
        {
            Text = text;
            this.imageIndex = imageIndex;
        }

        public string Text { get; set; }

        public object Tag { get; set; }

        public SbGroup Parent { get; internal set; }

        public int ImageIndex
        {
            get { return imageIndex; }
            set
            {
                imageIndex = value;
                if (Parent != null) Parent.Bar.Relayout();
            }
        }
    }

    public class SbItemCollection
    {
        private readonly List<SbItem> items = new List<SbItem>();
        private readonly SbGroup group;

        internal SbItemCollection(SbGroup group) { this.group = group; }

        public int Count { get { return items.Count; } }

        public SbItem this[int index] { get { return items[index]; } }

        public void Add(SbItem item)
        {
            item.Parent = group;
            items.Add(item);
            group.Bar.Relayout();
        }

        public void Remove(SbItem item)
        {
            items.Remove(item);
            if (group.Bar.SeletedItem == item) group.Bar.SeletedItem = null;
            group.Bar.Relayout();
        }

        public void Clear()
        {
            if (group.Bar.SeletedItem != null && group.Bar.SeletedItem.Parent == group) group.Bar.SeletedItem = null;
            items.Clear();
            group.Bar.Relayout();
        }
    }

    public class SbGroup
    {
        internal readonly SideBar Bar;

        internal SbGroup(SideBar bar, string text)
        {
            Bar = bar;
            Text = text;
            Items = new SbItemCollection(this);
        }

        public string Text { get; set; }

        public SbItemCollection Items { get; private set; }
    }

    public class SideBar : UserControl
    {
        private const int HeaderHeight = 22;
        private SbView view = SbView.SmallIcon;
        private SbGroup visibleGroup;

        public SideBar()
        {
            Groups = new List<SbGroup>();
            DoubleBuffered = true;
        }

        public event SbItemEventHandler ItemDoubleClick;

        public bool AllowDragItem { get; set; }
        public SbFlatStyle FlatStyle { get; set; }
        public SbItemStyle ItemStyle { get; set; }
        public Color GroupHeaderBackColor { get; set; }
        public Color GroupTextColor { get; set; }
        public Color ItemTextColor { get; set; }
        public ImageList ImageList { get; set; }
        public ContextMenuStrip ItemContextMenuStrip { get; set; }
        public SbItem RadioSelectedItem { get; set; }
        public List<SbGroup> Groups { get; private set; }

        // The item last clicked with either button; null after a click on empty space.
        public SbItem SeletedItem { get; internal set; }

        public SbView View
        {
            get { return view; }
            set
            {
                view = value;
                Relayout();
            }
        }

        public SbGroup VisibleGroup
        {
            get { return visibleGroup; }
            set
            {
                visibleGroup = value;
                Relayout();
            }
        }

        public int VisibleGroupIndex
        {
            get { return Groups.IndexOf(visibleGroup); }
            set { VisibleGroup = value < 0 ? null : Groups[value]; }
        }

        // The first group added becomes the visible one.
        public SbGroup AddGroup(string text)
        {
            SbGroup group = new SbGroup(this, text);
            Groups.Add(group);
            if (visibleGroup == null) VisibleGroup = group;
            return group;
        }

        private int ItemHeight { get { return view == SbView.LargeIcon ? 56 : 24; } }

        internal void Relayout()
        {
            int count = visibleGroup == null ? 0 : visibleGroup.Items.Count;
            AutoScrollMinSize = new Size(0, HeaderHeight + count * ItemHeight);
            Invalidate();
        }

        private SbItem ItemAt(Point location)
        {
            if (visibleGroup == null) return null;
            int y = location.Y - AutoScrollPosition.Y - HeaderHeight;
            int index = y < 0 ? -1 : y / ItemHeight;
            return index >= 0 && index < visibleGroup.Items.Count ? visibleGroup.Items[index] : null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            SeletedItem = ItemAt(e.Location);
            Invalidate();
            if (e.Button == MouseButtons.Right && SeletedItem != null && ItemContextMenuStrip != null)
            {
                ItemContextMenuStrip.Show(this, e.Location);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            SbItem item = ItemAt(e.Location);
            if (item != null && ItemDoubleClick != null) ItemDoubleClick(new SbItemEventArgs(item));
            base.OnMouseDoubleClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (visibleGroup == null) return;
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            int width = ClientSize.Width;
            using (Brush header = new SolidBrush(GroupHeaderBackColor))
            {
                g.FillRectangle(header, 0, 0, width, HeaderHeight);
            }
            TextRenderer.DrawText(g, visibleGroup.Text, Font, new Rectangle(4, 0, width - 8, HeaderHeight), GroupTextColor, TextFormatFlags.VerticalCenter);
            for (int i = 0; i < visibleGroup.Items.Count; i++)
            {
                SbItem item = visibleGroup.Items[i];
                Rectangle row = new Rectangle(0, HeaderHeight + i * ItemHeight, width, ItemHeight);
                if (item == SeletedItem)
                {
                    g.FillRectangle(SystemBrushes.GradientInactiveCaption, row);
                    g.DrawRectangle(SystemPens.Highlight, row.X, row.Y, row.Width - 1, row.Height - 1);
                }
                Image image = ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count ? ImageList.Images[item.ImageIndex] : null;
                if (view == SbView.LargeIcon)
                {
                    if (image != null) g.DrawImage(image, (width - 32) / 2, row.Y + 4, 32, 32);
                    TextRenderer.DrawText(g, item.Text, Font, new Rectangle(0, row.Y + 38, width, 16), ItemTextColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
                }
                else
                {
                    if (image != null) g.DrawImage(image, 4, row.Y + 4, 16, 16);
                    TextRenderer.DrawText(g, item.Text, Font, new Rectangle(24, row.Y, width - 28, ItemHeight), ItemTextColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }
    }
}
