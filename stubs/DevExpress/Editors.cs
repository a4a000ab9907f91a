// Stand-in for DevExpress's DevExpress.XtraEditors (the DevExpress controls are not served by any
// registry): the controls that TestRecorder's options dialog uses, built on Windows Forms controls.
// Each editor has an EditValue with an EditValueChanged event, so data bindings carry values both ways.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    public class SimpleButton : Button
    {
        private SuperToolTip _superTip;

        public SuperToolTip SuperTip
        {
            get { return _superTip; }
            // A null tip throws in this stub; DevExpress accepts null and shows no tip.
            set { _superTip = value; value.ShowOn(this); }
        }
    }

    /// <summary>
    /// The base of the editors: a container for the Windows Forms control that does the editing.
    /// </summary>
    public abstract class BaseEdit : UserControl
    {
        public event EventHandler EditValueChanged;

        protected BaseEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        [Bindable(true)]
        public abstract object EditValue { get; set; }

        internal abstract RepositoryItem PropertiesCore { get; }

        internal virtual void ApplyProperties()
        {
            if (PropertiesCore.Appearance.Options.UseBackColor)
                BackColor = PropertiesCore.Appearance.BackColor;
        }

        protected void RaiseEvent(EventHandler handler)
        {
            if (!PropertiesCore.IsLoading && handler != null)
                handler(this, EventArgs.Empty);
        }

        protected void RaiseEditValueChanged()
        {
            RaiseEvent(EditValueChanged);
        }
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox _check = new CheckBox { Dock = DockStyle.Fill };
        private SuperToolTip _superTip;

        public event EventHandler CheckedChanged;

        public RepositoryItemCheckEdit Properties { get; }

        internal override RepositoryItem PropertiesCore { get { return Properties; } }

        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit { Owner = this };
            Controls.Add(_check);
            _check.CheckedChanged += (s, e) =>
            {
                RaiseEditValueChanged();
                RaiseEvent(CheckedChanged);
            };
        }

        public bool Checked
        {
            get { return _check.Checked; }
            set { _check.Checked = value; }
        }

        public override object EditValue
        {
            get { return Checked; }
            set { Checked = Convert.ToBoolean(value); }
        }

        public SuperToolTip SuperTip
        {
            get { return _superTip; }
            set { _superTip = value; value.ShowOn(this); }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            _check.Text = Properties.Caption;
            // The box and its gap take about 20 pixels before the caption.
            if (Properties.AutoWidth)
                Width = TextRenderer.MeasureText(_check.Text, _check.Font).Width + 24;
        }
    }

    public class RadioGroup : BaseEdit
    {
        private readonly List<RadioButton> _radios = new List<RadioButton>();
        private int _selectedIndex = -1;
        private object _editValue;

        public event EventHandler SelectedIndexChanged;

        public RepositoryItemRadioGroup Properties { get; }

        internal override RepositoryItem PropertiesCore { get { return Properties; } }

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup { Owner = this };
        }

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { Change(value, value >= 0 ? Properties.Items[value].Value : null); }
        }

        /// <summary>
        /// Selects the item whose value equals the one given, or none.
        /// </summary>
        public override object EditValue
        {
            get { return _editValue; }
            set { Change(Properties.Items.FindIndex(item => Equals(item.Value, value)), value); }
        }

        /// <summary>
        /// The edit value as text, for example "1" for the item of value 1.
        /// </summary>
        public override string Text
        {
            get { return _editValue == null ? "" : _editValue.ToString(); }
            set { }
        }

        private void Change(int index, object value)
        {
            bool indexChanged = index != _selectedIndex;
            bool valueChanged = !Equals(value, _editValue);
            _selectedIndex = index;
            _editValue = value;
            for (int i = 0; i < _radios.Count; i++)
                _radios[i].Checked = i == index;
            if (valueChanged)
                RaiseEditValueChanged();
            if (indexChanged)
                RaiseEvent(SelectedIndexChanged);
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            int columns = Properties.Columns > 0 ? Properties.Columns : Properties.Items.Count;
            int rows = (Properties.Items.Count + columns - 1) / columns;
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                var radio = new RadioButton
                {
                    Text = Properties.Items[i].Description,
                    Bounds = new Rectangle(i % columns * Width / columns, i / columns * Height / rows, Width / columns, Height / rows),
                    Checked = i == _selectedIndex,
                };
                radio.CheckedChanged += (s, e) => { if (radio.Checked) SelectedIndex = index; };
                _radios.Add(radio);
                Controls.Add(radio);
            }
            EditValue = _editValue;
        }
    }

    public class ButtonEdit : BaseEdit
    {
        private readonly TextBox _textBox = new TextBox { Dock = DockStyle.Fill };
        private object _editValue;

        public event ButtonPressedEventHandler ButtonClick;

        public RepositoryItemButtonEdit Properties { get; }

        internal override RepositoryItem PropertiesCore { get { return Properties; } }

        public ButtonEdit()
        {
            Properties = new RepositoryItemButtonEdit { Owner = this };
            Controls.Add(_textBox);
            _textBox.TextChanged += (s, e) => { if (!_textBox.ReadOnly) EditValue = _textBox.Text; };
        }

        public override object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(value, _editValue))
                    return;
                _editValue = value;
                _textBox.Text = value == null ? "" : value.ToString();
                RaiseEditValueChanged();
            }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            _textBox.ReadOnly = Properties.ReadOnly;
            foreach (EditorButton button in Properties.Buttons)
            {
                button.Button.Click += (s, e) => { if (ButtonClick != null) ButtonClick(this, new ButtonPressedEventArgs(button)); };
                Controls.Add(button.Button);
            }
        }
    }

    public class SpinEdit : BaseEdit
    {
        private readonly NumericUpDown _spin = new NumericUpDown { Dock = DockStyle.Fill, Minimum = decimal.MinValue, Maximum = decimal.MaxValue };

        public RepositoryItemSpinEdit Properties { get; }

        internal override RepositoryItem PropertiesCore { get { return Properties; } }

        public SpinEdit()
        {
            Properties = new RepositoryItemSpinEdit { Owner = this };
            Controls.Add(_spin);
            _spin.ValueChanged += (s, e) => RaiseEditValueChanged();
        }

        public override object EditValue
        {
            get { return _spin.Value; }
            set { _spin.Value = Convert.ToDecimal(value); }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            _spin.Increment = Properties.Increment;
            if (Properties.MinValue != 0 || Properties.MaxValue != 0)
            {
                _spin.Minimum = Properties.MinValue;
                _spin.Maximum = Properties.MaxValue;
            }
            // A mask such as "0.0" gives one decimal place.
            string mask = Properties.Mask.EditMask ?? "";
            _spin.DecimalPlaces = mask.Contains(".") ? mask.Length - mask.IndexOf('.') - 1 : 0;
        }
    }
}
