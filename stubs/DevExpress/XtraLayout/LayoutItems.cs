// Stand-in for DevExpress XtraLayout (not the DevExpress product): layout items as the designer
// sets them. LayoutControl places them; a change of Text, Visibility or caption colour lays out
// again.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// Items are plain settings holders. Only setting Text or Visibility, or a change of
    /// AppearanceItemCaption, calls back to the LayoutControl that last placed the item, which then
    /// lays everything out again. Other properties, such as Location, Size or Padding, take effect
    /// only on the next such pass.
    /// </summary>
    public enum SizeConstraintsType { Default, Custom }
    public enum TextAlignMode { AlignInLayoutControl, AlignInGroups }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        string _text;
        LayoutVisibility _visibility;
        internal LayoutControl Owner;
        internal Control Decoration;

        public BaseLayoutItem()
        {
            AppearanceItemCaption.Changed += (s, e) => Relayout();
        }

        internal void Relayout()
        {
            if (Owner != null)
                Owner.ItemChanged();
        }

        public string Name { get; set; }
        public string Text
        {
            get { return _text; }
            set { _text = value; Relayout(); }
        }
        public LayoutVisibility Visibility
        {
            get { return _visibility; }
            set { _visibility = value; Relayout(); }
        }
        public bool TextVisible { get; set; } = true;
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get { return Size.Width; } }
        public int Height { get { return Size.Height; } }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public Locations TextLocation { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Padding Padding { get; set; } = new Padding(2, 2, 2, 2);
        public Padding Spacing { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public bool GroupBordersVisible { get; set; } = true;
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public TabPageAppearance AppearanceTabPage { get; } = new TabPageAppearance();
    }

    public class TabbedControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> TabPages { get; } = new List<BaseLayoutItem>();
        public LayoutControlGroup SelectedTabPage { get; set; }
        public int SelectedTabPageIndex { get; set; }
    }

    public class TabPageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class OptionsItemText
    {
        public TextAlignMode TextAlignMode { get; set; }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>
    /// Only Always and Never exist here, whereas DevExpress also has OnlyInCustomization and
    /// OnlyInRuntime.
    /// </summary>
    public enum LayoutVisibility { Always, Never }

    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left; Right = right; Top = top; Bottom = bottom;
        }
        public int Left, Right, Top, Bottom;
    }
}
