// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A list of editor items that tells its owner when it changes.</summary>
    public class EditorItemCollection<T> : Collection<T>
    {
        private int updateCount;

        internal event EventHandler Changed;

        public void AddRange(T[] items)
        {
            BeginUpdate();
            try
            {
                foreach (T item in items)
                {
                    Add(item);
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>Adds the items in their order.</summary>
        public void AddRange(IEnumerable<T> items)
        {
            BeginUpdate();
            try
            {
                foreach (T item in items)
                {
                    Add(item);
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        public void BeginUpdate() => updateCount++;

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
            {
                OnChanged();
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        internal void OnChanged()
        {
            if (updateCount == 0)
            {
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>The items of a combo box editor.</summary>
    public class ComboBoxItemCollection : EditorItemCollection<object>
    {
        /// <summary>Adds the item at the end and returns its index.</summary>
        public new int Add(object item)
        {
            base.Add(item);
            return Count - 1;
        }

    }

    /// <summary>One choice of a radio group: the value it stands for and the text shown.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem()
        {
        }

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }

        public string Description { get; set; } = string.Empty;

        public override string ToString() => Description;
    }

    public class RadioGroupItemCollection : EditorItemCollection<RadioGroupItem>
    {
    }

    /// <summary>One item of a checked list: its value, its text and whether it is checked.</summary>
    public class CheckedListBoxItem
    {
        private CheckState checkState;

        public CheckedListBoxItem()
        {
        }

        public CheckedListBoxItem(object value)
            : this(value, value?.ToString() ?? string.Empty)
        {
        }

        public CheckedListBoxItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        internal event EventHandler CheckStateChanged;

        public object Value { get; set; }

        public string Description { get; set; } = string.Empty;

        public CheckState CheckState
        {
            get => checkState;
            set
            {
                if (checkState != value)
                {
                    checkState = value;
                    CheckStateChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public override string ToString() => string.IsNullOrEmpty(Description) ? Value?.ToString() ?? string.Empty : Description;
    }

    public class CheckedListBoxItemCollection : EditorItemCollection<CheckedListBoxItem>
    {
        /// <summary>The values of the checked items.</summary>
        public List<object> GetCheckedValues()
        {
            var values = new List<object>();
            foreach (CheckedListBoxItem item in this)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    values.Add(item.Value);
                }
            }

            return values;
        }

        /// <summary>Whether the collection holds the item, or an item of the value.</summary>
        public bool Contains(object value) =>
            value is CheckedListBoxItem item ? base.Contains(item) : this.Any(i => Equals(i.Value, value));

        /// <summary>Adds an item of the value shown by the description.</summary>
        public CheckedListBoxItem Add(object value, string description)
        {
            var item = new CheckedListBoxItem(value, description);
            Add(item);
            return item;
        }

        /// <summary>Adds an item for each value.</summary>
        public void AddRange(object[] values)
        {
            BeginUpdate();
            try
            {
                foreach (object value in values)
                {
                    Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value, value?.ToString() ?? string.Empty));
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        protected override void InsertItem(int index, CheckedListBoxItem item)
        {
            item.CheckStateChanged += ItemCheckStateChanged;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].CheckStateChanged -= ItemCheckStateChanged;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (CheckedListBoxItem item in this)
            {
                item.CheckStateChanged -= ItemCheckStateChanged;
            }

            base.ClearItems();
        }

        private void ItemCheckStateChanged(object sender, EventArgs e) => OnChanged();
    }

    /// <summary>A column of a look-up editor's drop-down list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo()
        {
        }

        public LookUpColumnInfo(string fieldName)
            : this(fieldName, fieldName)
        {
        }

        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
        }

        public string FieldName { get; set; } = string.Empty;

        public string Caption { get; set; } = string.Empty;
    }

    public class LookUpColumnInfoCollection : EditorItemCollection<LookUpColumnInfo>
    {
        /// <summary>Adds the column at the end and gives its index.</summary>
        public new int Add(LookUpColumnInfo column)
        {
            base.Add(column);
            return Count - 1;
        }
    }
}
