// Stand-in for DevExpress LookAndFeel (not the DevExpress product): a holder of the skin settings.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }
}
