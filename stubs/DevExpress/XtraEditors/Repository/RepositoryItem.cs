// Stand-in for DevExpress XtraEditors.Repository (not the DevExpress product): the editors'
// settings as holders; only a combo box's Items are real (they are the ComboBox's items).
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Editor settings are plain auto-properties that raise no change notice here, and BeginInit
    /// and EndInit do nothing.
    /// </summary>
    public class RepositoryItem : ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowFocused { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowMenu { get; set; }
        public bool UseParentBackground { get; set; }
        public int MaxLength { get; set; }
        public string NullValuePrompt { get; set; }
        public ScrollBars ScrollBars { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public PictureSizeMode SizeMode { get; set; }
        public TextEditStyles TextEditStyle { get; set; }
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public RepositoryItem VistaTimeProperties { get { return this; } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        internal RepositoryItemComboBox(ComboBox.ObjectCollection items)
        {
            Items = items;
        }

        public ComboBox.ObjectCollection Items { get; }
    }
}
