// Stand-in for DevExpress XtraEditors (not the DevExpress product): buttons on the Windows Forms
// Button. A CheckButton with a GroupIndex clears the other buttons of its group when checked.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter }

    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }

        public ImageLocation ImageLocation
        {
            set { TextImageRelation = value == ImageLocation.TopCenter ? TextImageRelation.ImageAboveText : TextImageRelation.Overlay; }
        }
    }

    public class CheckButton : SimpleButton
    {
        bool _checked;

        public event EventHandler CheckedChanged;

        public int GroupIndex { get; set; }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                BackColor = value ? SystemColors.ControlDark : SystemColors.Control;
                if (value && GroupIndex != 0 && Parent != null)
                {
                    foreach (Control c in Parent.Controls)
                    {
                        CheckButton other = c as CheckButton;
                        if (other != null && other != this && other.GroupIndex == GroupIndex)
                            other.Checked = false;
                    }
                }
                if (CheckedChanged != null)
                    CheckedChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // A grouped button stays checked when clicked again, like a radio button.
            Checked = GroupIndex != 0 || !Checked;
            base.OnClick(e);
        }
    }
}
