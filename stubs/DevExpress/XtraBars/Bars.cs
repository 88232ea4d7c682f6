// Stand-in for DevExpress XtraBars (not the DevExpress product): the bar controller holds looks
// only; the bar items hold their pressed state.
using System.ComponentModel;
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

    public class BarLargeButtonItem
    {
        public bool Down { get; set; }
    }

    public class BarCheckItem
    {
        public bool Checked { get; set; }
    }
}
