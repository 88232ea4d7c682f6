// Stand-in for DevExpress XtraLayout (not the DevExpress product): a scrolling panel that puts each
// item's control where the designer's Location and Size say (relative to its group), with the
// item's caption (Text) in a Label to its left or above it, hides items whose Visibility is Never,
// frames bordered groups in a GroupBox and shows a TabbedControlGroup's groups as tab pages.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// Nothing is placed until EndInit has set IsInitialized and every BeginUpdate has met its
    /// EndUpdate. After that, each ItemChanged lays out the whole tree again from Root and then
    /// raises Changed; items call it when their Text, Visibility or caption appearance changes. A
    /// pass walks groups recursively, offsetting children by their group's origin. It reuses each
    /// item's Decoration control and creates that control only on the first pass.
    /// </summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        int _updates;

        public LayoutControl()
        {
            AutoScroll = true;
        }

        public event EventHandler Changed;

        public LayoutControlGroup Root { get; set; }
        public bool AllowCustomizationMenu { get; set; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public bool IsInitialized { get; private set; }

        public void BeginInit() { }

        public void EndInit()
        {
            IsInitialized = true;
            ItemChanged();
        }

        public void BeginUpdate()
        {
            _updates++;
        }

        public void EndUpdate()
        {
            _updates--;
            ItemChanged();
        }

        internal void ItemChanged()
        {
            if (_updates > 0 || !IsInitialized || Root == null)
                return;
            SuspendLayout();
            PlaceGroup(Root, this, Point.Empty, true);
            ResumeLayout();
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        // Items sit inside the group's size with equal margins left, right and below; the rest of
        // the height goes on top (the group's caption).
        void PlaceGroup(LayoutControlGroup group, Control host, Point origin, bool visible)
        {
            int right = 0, bottom = 0;
            foreach (BaseLayoutItem item in group.Items)
            {
                right = Math.Max(right, item.Location.X + item.Width);
                bottom = Math.Max(bottom, item.Location.Y + item.Height);
            }
            int margin = Math.Max(0, (group.Width - right) / 2);
            origin.Offset(margin, Math.Max(0, group.Height - bottom - margin));
            foreach (BaseLayoutItem item in group.Items)
                Place(item, host, origin, visible);
        }

        void Place(BaseLayoutItem item, Control host, Point origin, bool visible)
        {
            item.Owner = this;
            visible = visible && item.Visibility != LayoutVisibility.Never;
            Rectangle bounds = new Rectangle(origin.X + item.Location.X, origin.Y + item.Location.Y, item.Width, item.Height);
            LayoutControlItem li = item as LayoutControlItem;
            LayoutControlGroup group = item as LayoutControlGroup;
            TabbedControlGroup tabs = item as TabbedControlGroup;
            if (li != null)
                PlaceItem(li, host, bounds, visible);
            else if (group != null && group.GroupBordersVisible)
            {
                GroupBox box = (GroupBox)Decorate(item, host, bounds, visible, () => new GroupBox());
                box.Text = group.TextVisible ? group.Text : string.Empty;
                PlaceGroup(group, box, Point.Empty, visible);
            }
            else if (group != null)
                PlaceGroup(group, host, bounds.Location, visible);
            else if (tabs != null)
            {
                TabControl tabControl = (TabControl)Decorate(item, host, bounds, visible, () => new TabControl());
                foreach (LayoutControlGroup page in tabs.TabPages)
                {
                    page.Owner = this;
                    if (page.Decoration == null)
                    {
                        page.Decoration = new TabPage();
                        tabControl.TabPages.Add((TabPage)page.Decoration);
                        if (page == tabs.SelectedTabPage)
                            tabControl.SelectedTab = (TabPage)page.Decoration;
                    }
                    page.Decoration.Text = page.Text;
                    PlaceGroup(page, page.Decoration, Point.Empty, visible);
                }
            }
        }

        static Control Decorate(BaseLayoutItem item, Control host, Rectangle bounds, bool visible, Func<Control> create)
        {
            if (item.Decoration == null)
                item.Decoration = create();
            item.Decoration.Parent = host;
            item.Decoration.Bounds = bounds;
            item.Decoration.Visible = visible;
            return item.Decoration;
        }

        static void PlaceItem(LayoutControlItem item, Control host, Rectangle bounds, bool visible)
        {
            Padding p = item.Padding;
            Rectangle inner = new Rectangle(bounds.X + p.Left, bounds.Y + p.Top,
                Math.Max(0, bounds.Width - p.Left - p.Right), Math.Max(0, bounds.Height - p.Top - p.Bottom));
            bool showText = item.TextVisible && !string.IsNullOrEmpty(item.Text);
            if (showText)
            {
                // The designer's TextSize was measured for its own texts; a longer caption widens it.
                Size measured = TextRenderer.MeasureText(item.Text, host.Font);
                Size textSize = new Size(Math.Max(item.TextSize.Width, measured.Width), Math.Max(item.TextSize.Height, measured.Height));
                bool top = item.TextLocation == Locations.Top;
                Label caption = (Label)Decorate(item, host, top ?
                    new Rectangle(inner.X, inner.Y, inner.Width, textSize.Height + 2) :
                    new Rectangle(inner.X, inner.Y, textSize.Width + 2, inner.Height), visible, () => new Label());
                caption.Text = item.Text;
                caption.TextAlign = top || item.AppearanceItemCaption.TextOptions.VAlignment == VertAlignment.Top ? ContentAlignment.TopLeft : ContentAlignment.MiddleLeft;
                caption.ForeColor = item.AppearanceItemCaption.ForeColor.IsEmpty ? SystemColors.ControlText : item.AppearanceItemCaption.ForeColor;
                int shift = (top ? textSize.Height : textSize.Width) + item.TextToControlDistance;
                inner = top ? new Rectangle(inner.X, inner.Y + shift, inner.Width, Math.Max(0, inner.Height - shift))
                    : new Rectangle(inner.X + shift, inner.Y, Math.Max(0, inner.Width - shift), inner.Height);
            }
            else if (item.Decoration != null)
                item.Decoration.Visible = false;
            if (item.Control != null)
            {
                item.Control.Parent = host;
                item.Control.Bounds = inner;
                item.Control.Visible = visible;
            }
        }
    }
}
