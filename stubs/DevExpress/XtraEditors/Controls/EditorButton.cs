// Stand-in for DevExpress XtraEditors.Controls (not the DevExpress product): editor buttons and
// the settings' enumerations, as holders.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo }
    public enum PictureSizeMode { Clip, Stretch, Zoom }
    public enum BorderStyles { Default, NoBorder }
    public enum TextEditStyles { Standard, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }
}
