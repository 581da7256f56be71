// Stand-in for the DevExpress editor settings (DevExpress.XtraEditors.Repository and
// DevExpress.XtraEditors.Controls): each item passes its settings on to the control it belongs to.
using DevExpress.XtraEditors.Controls;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, UltraFlat }

    public enum TextEditStyles { Standard, DisableTextEditor }

    public enum ButtonPredefines { Glyph }

    public class EditorButton
    {
        public string Caption { get; set; }
        public ButtonPredefines Kind { get; set; }
    }

    public class ButtonPressedEventArgs : System.EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal Control Owner;
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public virtual TextEditStyles TextEditStyle { get; set; }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, while in DevExpress they hold back and
        /// then apply the item's property changes.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        /// <summary>
        /// Caption reads and writes the owning CheckEdit's text, so an item made on its own, with
        /// no Owner, throws here, unlike DevExpress, where repository items also work standalone in
        /// grid columns.
        /// </summary>
        public string Caption
        {
            get { return Owner.Text; }
            set { Owner.Text = value; }
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        public ComboBoxItemCollection Items
        {
            get { return new ComboBoxItemCollection(((ComboBox)Owner).Items); }
        }

        /// <summary>
        /// DisableTextEditor lets the user only pick an item from the list.
        /// </summary>
        public override TextEditStyles TextEditStyle
        {
            get { return base.TextEditStyle; }
            set
            {
                base.TextEditStyle = value;
                ((ComboBox)Owner).DropDownStyle = value == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }
    }

    public class ComboBoxItemCollection
    {
        private readonly ComboBox.ObjectCollection items;
        internal ComboBoxItemCollection(ComboBox.ObjectCollection items) { this.items = items; }
        public void AddRange(IEnumerable values) { items.AddRange(values.Cast<object>().ToArray()); }
        public void Clear() { items.Clear(); }
    }

    public class RepositoryItemDateEdit : RepositoryItem
    {
    }

    public class RepositoryItemSpinEdit : RepositoryItem
    {
    }

    /// <summary>
    /// In a grid column it shows its first button in every cell; a click raises ButtonClick.
    /// </summary>
    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public BorderStyles ButtonsStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender, EditorButton button)
        {
            ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
        }
    }
}
