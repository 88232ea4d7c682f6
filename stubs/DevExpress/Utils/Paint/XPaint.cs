// Stand-in for DevExpress Utils.Paint (not the DevExpress product): Windows Forms paints the same
// either way, so the paint-mode switch changes nothing.
namespace DevExpress.Utils.Paint
{
    public class XPaint
    {
        public static void ForceGDIPlusPaint()
        {
        }
    }
}
