// Stand-in for the DevExpress editors (DevExpress.XtraEditors), each built on the plain Windows
// Forms control it matches, with only the members this plug-in calls.
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        private BorderStyles buttonStyle;
        public BorderStyles ButtonStyle
        {
            get { return buttonStyle; }
            set
            {
                buttonStyle = value;
                FlatStyle = value == BorderStyles.UltraFlat ? FlatStyle.Flat : FlatStyle.Standard;
            }
        }
    }

    public class LabelControl : Label
    {
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit { Owner = this };
        }
        public RepositoryItemCheckEdit Properties { get; private set; }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox { Owner = this };
            TextChanged += (s, e) => EditValueChanged?.Invoke(this, e);
        }
        public RepositoryItemComboBox Properties { get; private set; }
        public event EventHandler EditValueChanged;
    }

    public class DateEdit : DateTimePicker
    {
        public DateEdit()
        {
            Properties = new RepositoryItemDateEdit { Owner = this };
            ValueChanged += (s, e) => EditValueChanged?.Invoke(this, e);
        }
        public RepositoryItemDateEdit Properties { get; private set; }
        public event EventHandler EditValueChanged;
    }

    /// <summary>
    /// Spins a rate such as 6.8812: four decimals, one pip a step.
    /// </summary>
    public class SpinEdit : NumericUpDown
    {
        /// <summary>
        /// Four decimals, a 0.0001 step, a floor of zero and a ceiling of 1000000 are fixed here,
        /// whereas a DevExpress SpinEdit steps by 1 and has no limits unless MinValue and MaxValue
        /// are set.
        /// </summary>
        public SpinEdit()
        {
            Properties = new RepositoryItemSpinEdit { Owner = this };
            DecimalPlaces = 4;
            Increment = 0.0001M;
            Maximum = 1000000M;
        }
        public RepositoryItemSpinEdit Properties { get; private set; }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        /// <summary>
        /// The selected item itself.
        /// </summary>
        public new object SelectedValue
        {
            get { return SelectedItem; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
