// Stand-in for DevExpress's DevExpress.XtraEditors.Repository and DevExpress.XtraEditors.Controls
// (the DevExpress controls are not served by any registry): the editors' Properties and their parts.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// An editor's properties. Between BeginInit and EndInit the editor raises no events; EndInit
    /// applies the properties to the editor.
    /// </summary>
    public class RepositoryItem : ISupportInitialize
    {
        internal BaseEdit Owner;

        public bool IsLoading { get; private set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public bool ReadOnly { get; set; }

        public void BeginInit()
        {
            IsLoading = true;
        }

        public void EndInit()
        {
            // Only EndInit passes the properties to the editor in this stub, so values set outside
            // BeginInit and EndInit never take effect; DevExpress applies each as it is set.
            Owner.ApplyProperties();
            IsLoading = false;
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; }
        public bool AutoWidth { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public List<RadioGroupItem> Items { get; } = new List<RadioGroupItem>();

        /// <summary>
        /// 0 puts every item in one row.
        /// </summary>
        public int Columns { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal Increment { get; set; } = 1;

        /// <summary>
        /// With both limits 0 the value is not limited.
        /// </summary>
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
    }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
    }

    public class RadioGroupItem
    {
        public object Value { get; set; }
        public string Description { get; set; }

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }
    }

    public class EditorButton
    {
        internal readonly Button Button = new Button { Text = "...", Dock = DockStyle.Right, Width = 24 };

        public bool Enabled
        {
            get { return Button.Enabled; }
            set { Button.Enabled = value; }
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public EditorButton Button { get; private set; }

        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
