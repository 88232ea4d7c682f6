// Stand-in for DevExpress XtraBars (not the DevExpress product): the bar controller holds looks
// only; a bar is a ToolStrip docked at the top of the manager's Form, its items are buttons that
// raise ItemClick, and the bar items hold their pressed state (a check item toggles it on click).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraBars
{
    public class DefaultBarAndDockingController : Component
    {
        public DefaultBarAndDockingController(IContainer container)
        {
            container.Add(this);
        }

        public BarAndDockingController Controller { get; } = new BarAndDockingController();
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BarManagerProperties PropertiesBar { get; } = new BarManagerProperties();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarManagerProperties
    {
        public bool ScaleIcons { get; set; }
    }

    /// <summary>
    /// EndInit puts the bars onto Form (last added, so they dock outside the controls added before).
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<Bar> Bars { get; } = new List<Bar>();
        public Control Form { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (Bar bar in Bars)
                Form.Controls.Add(bar.Strip);
        }
    }

    public class Bar
    {
        internal readonly ToolStrip Strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };

        public string BarName
        {
            get { return Strip.Name; }
            set { Strip.Name = value; }
        }

        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items)
                Strip.Items.Add(item.Button);
        }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        internal ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    /// <summary>
    /// Shown as a ToolStripButton named after the item; a click raises ItemClick with the item.
    /// </summary>
    public class BarItem : Component
    {
        internal readonly ToolStripButton Button = new ToolStripButton();

        public BarItem()
        {
            Button.Click += (s, e) => OnClick();
        }

        public event ItemClickEventHandler ItemClick;

        public string Name
        {
            get { return Button.Name; }
            set { Button.Name = value; }
        }

        public string Caption
        {
            get { return Button.Text; }
            set { Button.Text = value; }
        }

        internal virtual void OnClick()
        {
            if (ItemClick != null)
                ItemClick(this, new ItemClickEventArgs(this));
        }
    }

    public class BarLargeButtonItem : BarItem
    {
        public bool Down { get; set; }
    }

    public class BarCheckItem : BarItem
    {
        public bool Checked
        {
            get { return Button.Checked; }
            set { Button.Checked = value; }
        }

        internal override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }
    }
}
