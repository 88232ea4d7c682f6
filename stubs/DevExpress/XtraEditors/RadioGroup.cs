// Stand-in for DevExpress XtraEditors (not the DevExpress product): a radio group is a panel of
// Windows Forms radio buttons, one an item; SelectedIndex is the checked one (-1 for none).
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class RadioGroup : BaseControl
    {
        public RadioGroup() : base(new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false })
        {
            Properties = new RepositoryItemRadioGroup(this);
        }

        public event EventHandler SelectedIndexChanged;
        public RepositoryItemRadioGroup Properties { get; }

        public int SelectedIndex
        {
            get { return Buttons.FindIndex(b => b.Checked); }
            set
            {
                for (int i = 0; i < Buttons.Count; i++)
                    Buttons[i].Checked = i == value;
            }
        }

        System.Collections.Generic.List<RadioButton> Buttons
        {
            get { return Inner.Controls.OfType<RadioButton>().ToList(); }
        }

        internal void AddButton(RadioGroupItem item)
        {
            RadioButton button = new RadioButton { Text = item.Description, AutoSize = true };
            button.CheckedChanged += (s, e) =>
            {
                if (button.Checked && SelectedIndexChanged != null)
                    SelectedIndexChanged(this, EventArgs.Empty);
            };
            Inner.Controls.Add(button);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; }
        public string Description { get; }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        readonly RadioGroup _owner;

        internal RadioGroupItemCollection(RadioGroup owner)
        {
            _owner = owner;
        }

        public void AddRange(RadioGroupItem[] items)
        {
            foreach (RadioGroupItem item in items)
                Add(item);
        }

        /// <summary>
        /// Only insertion adds a button. Removing or replacing an item leaves the buttons as they
        /// are, whereas the DevExpress RadioGroup always shows its current Items.
        /// </summary>
        protected override void InsertItem(int index, RadioGroupItem item)
        {
            base.InsertItem(index, item);
            _owner.AddButton(item);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        internal RepositoryItemRadioGroup(RadioGroup owner)
        {
            Items = new RadioGroupItemCollection(owner);
        }

        public RadioGroupItemCollection Items { get; }
    }
}
