// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor (an editor's Properties, or an editor a grid column uses):
    /// it holds what is set on it and tells its editor when something changes.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int updateCount;
        private bool readOnly;
        private string nullText = string.Empty;

        public RepositoryItem()
        {
            Appearance.Changed += (sender, e) => OnPropertiesChanged();
        }

        /// <summary>Raised when a setting changes (after EndUpdate when inside BeginUpdate).</summary>
        internal event EventHandler PropertiesChanged;

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        public event CustomDisplayTextEventHandler CustomDisplayText;

        public event ConvertEditValueEventHandler FormatEditValue;

        public event ConvertEditValueEventHandler ParseEditValue;

        public string Name { get; set; } = string.Empty;

        public object Tag { get; set; }

        public virtual string EditorTypeName => string.Empty;

        public bool ReadOnly
        {
            get => readOnly;
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public string NullText
        {
            get => nullText;
            set { nullText = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public bool AutoHeight { get; set; } = true;

        public bool AllowFocused { get; set; } = true;

        public ExportMode ExportMode { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public FormatInfo EditFormat { get; } = new FormatInfo();

        /// <summary>The editor these settings belong to, if any.</summary>
        internal System.Windows.Forms.Control OwnerEdit { get; set; }

        internal bool IsLoading { get; private set; }

        public virtual void BeginInit()
        {
            IsLoading = true;
        }

        public virtual void EndInit()
        {
            IsLoading = false;
            OnPropertiesChanged();
        }

        public virtual void BeginUpdate()
        {
            updateCount++;
        }

        public virtual void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
            {
                OnPropertiesChanged();
            }
        }

        /// <summary>Copies the settings of another item of the same kind.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                Name = item.Name;
                Tag = item.Tag;
                readOnly = item.ReadOnly;
                nullText = item.NullText;
                AutoHeight = item.AutoHeight;
                AllowFocused = item.AllowFocused;
                ExportMode = item.ExportMode;
                DisplayFormat.FormatType = item.DisplayFormat.FormatType;
                DisplayFormat.FormatString = item.DisplayFormat.FormatString;
                EditFormat.FormatType = item.EditFormat.FormatType;
                EditFormat.FormatString = item.EditFormat.FormatString;
                EditValueChanged = item.EditValueChanged;
                EditValueChanging = item.EditValueChanging;
                CustomDisplayText = item.CustomDisplayText;
                FormatEditValue = item.FormatEditValue;
                ParseEditValue = item.ParseEditValue;
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>A new item of the same type with the same settings.</summary>
        public virtual object Clone()
        {
            var clone = (RepositoryItem)Activator.CreateInstance(GetType());
            clone.Assign(this);
            return clone;
        }

        /// <summary>The text shown for a value: formatted, or the null text for no value, then as the handlers make it.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            string text;
            if (editValue == null || editValue is DBNull)
            {
                text = NullText;
            }
            else if (!string.IsNullOrEmpty(DisplayFormat.FormatString) && editValue is IFormattable formattable)
            {
                text = formattable.ToString(DisplayFormat.FormatString, null);
            }
            else
            {
                text = editValue.ToString();
            }

            var args = new CustomDisplayTextEventArgs(editValue, text);
            CustomDisplayText?.Invoke(OwnerEdit ?? (object)this, args);
            return args.DisplayText;
        }

        /// <summary>Lets the handlers turn a value set on the editor into the value it holds.</summary>
        internal object RaiseFormatEditValue(object value)
        {
            var args = new ConvertEditValueEventArgs(value);
            FormatEditValue?.Invoke(OwnerEdit ?? (object)this, args);
            return args.Value;
        }

        /// <summary>Lets the handlers turn the text typed into the value the editor holds.</summary>
        internal object RaiseParseEditValue(object value)
        {
            var args = new ConvertEditValueEventArgs(value);
            ParseEditValue?.Invoke(OwnerEdit ?? (object)this, args);
            return args.Value;
        }

        /// <summary>Asks the handlers whether the value may change; false when one cancels.</summary>
        internal bool RaiseEditValueChanging(object oldValue, object newValue)
        {
            var args = new ChangingEventArgs(oldValue, newValue);
            EditValueChanging?.Invoke(OwnerEdit ?? (object)this, args);
            return !args.Cancel;
        }

        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);

        protected internal void OnPropertiesChanged()
        {
            if (updateCount == 0)
            {
                PropertiesChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public enum ExportMode
    {
        Default,
        Value,
        DisplayText,
    }
}
