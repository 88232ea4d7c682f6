// Stand-in for DevExpress XtraEditors (not the DevExpress product): each editor is a control that
// holds one plain Windows Forms control (TextBox, Label, ComboBox, DateTimePicker, PictureBox) and
// passes its Text, TextChanged and clicks through.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseControl : Control
    {
        internal readonly Control Inner;

        internal BaseControl(Control inner)
        {
            Inner = inner;
            Controls.Add(inner);
            inner.TextChanged += (s, e) => OnTextChanged(e);
            inner.MouseClick += (s, e) => OnMouseClick(e);
        }

        // Sized here rather than docked: Mono does not lay out a control that is hidden (on a tab
        // page not shown) and does not catch up when it is shown.
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Inner.Size = ClientSize;
        }

        public override string Text
        {
            get { return Inner == null ? base.Text : Inner.Text; }
            set { if (Inner == null) base.Text = value; else Inner.Text = value; }
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
    }

    public class LabelControl : BaseControl
    {
        public LabelControl() : base(new Label()) { }
    }

    public class TextEdit : BaseControl
    {
        public TextEdit() : this(new TextBox()) { }
        internal TextEdit(TextBox box) : base(box) { }

        public RepositoryItem Properties { get; } = new RepositoryItem();
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new TextBox { Multiline = true, AutoSize = false, ScrollBars = ScrollBars.Vertical }) { }

        public string[] Lines
        {
            get { return ((TextBox)Inner).Lines; }
            set { ((TextBox)Inner).Lines = value ?? new string[0]; }
        }
    }

    public class ComboBoxEdit : BaseControl
    {
        public ComboBoxEdit() : base(new ComboBox())
        {
            Properties = new RepositoryItemComboBox(((ComboBox)Inner).Items);
            ((ComboBox)Inner).SelectedIndexChanged += (s, e) => { if (SelectedIndexChanged != null) SelectedIndexChanged(this, e); };
        }

        public event EventHandler SelectedIndexChanged;
        public RepositoryItemComboBox Properties { get; }

        public int SelectedIndex
        {
            get { return ((ComboBox)Inner).SelectedIndex; }
            set { ((ComboBox)Inner).SelectedIndex = value; }
        }
    }

    /// <summary>
    /// EditValue is the date or null; the picker's check box shows whether a date is set.
    /// </summary>
    public class DateEdit : BaseControl
    {
        object _value;
        bool _showing;

        public DateEdit() : base(new DateTimePicker { ShowCheckBox = true, Format = DateTimePickerFormat.Short, Checked = false })
        {
            // Mono's picker raises no ValueChanged when its check box is toggled, so mouse and keys
            // are watched too.
            EventHandler picked = (s, e) =>
            {
                if (!_showing)
                    Change(Picker.Checked ? (object)Picker.Value.Date : null);
            };
            Picker.ValueChanged += picked;
            Picker.MouseUp += (s, e) => picked(s, e);
            Picker.KeyUp += (s, e) => picked(s, e);
        }

        DateTimePicker Picker { get { return (DateTimePicker)Inner; } }

        public event EventHandler DateTimeChanged;
        public RepositoryItem Properties { get; } = new RepositoryItem();

        public object EditValue
        {
            get { return _value; }
            set
            {
                _showing = true;
                DateTime? date = value as DateTime?;
                Picker.Checked = date.HasValue && date.Value >= Picker.MinDate && date.Value <= Picker.MaxDate;
                if (Picker.Checked)
                    Picker.Value = date.Value;
                _showing = false;
                Change(value);
            }
        }

        void Change(object value)
        {
            if (Equals(_value, value))
                return;
            _value = value;
            if (DateTimeChanged != null)
                DateTimeChanged(this, EventArgs.Empty);
        }
    }

    public class PictureEdit : BaseControl
    {
        public PictureEdit() : base(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom }) { }

        public event EventHandler ImageChanged;
        public RepositoryItem Properties { get; } = new RepositoryItem();

        public Image Image
        {
            get { return ((PictureBox)Inner).Image; }
            set
            {
                ((PictureBox)Inner).Image = value;
                if (ImageChanged != null)
                    ImageChanged(this, EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get { return Image; }
            set { Image = value as Image; }
        }
    }
}
