// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>What the combo-box editors share: a ComboBox with settings, an edit value and tool tips.</summary>
    public abstract class ComboBoxEditBase : ComboBox, BaseEdit, ISupportInitialize
    {
        private readonly ToolTipSupport toolTips;
        private RepositoryItem properties;
        private object editValue;
        private int updating;

        protected ComboBoxEditBase()
        {
            toolTips = new ToolTipSupport(this);
        }

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        public event CustomDisplayTextEventHandler CustomDisplayText;

        /// <summary>Raised as the drop-down opens.</summary>
        public event EventHandler Popup;

        RepositoryItem BaseEdit.Properties => GetProperties();

        public abstract string EditorTypeName { get; }

        public virtual object EditValue
        {
            get => editValue;
            set => SetEditValue(GetProperties().RaiseFormatEditValue(value), true);
        }

        public string ToolTip
        {
            get => toolTips.ToolTip;
            set => toolTips.ToolTip = value;
        }

        public ToolTipController ToolTipController
        {
            get => toolTips.Controller;
            set => toolTips.Controller = value;
        }

        public SuperToolTip SuperTip
        {
            get => toolTips.SuperTip;
            set => toolTips.SuperTip = value;
        }

        public ToolTipIconType ToolTipIconType { get; set; }

        public Utils.Menu.IDXMenuManager MenuManager { get; set; }

        public IStyleController StyleController { get; set; }

        public void BeginInit() => GetProperties().BeginInit();

        public void EndInit() => GetProperties().EndInit();

        internal RepositoryItem GetProperties()
        {
            if (properties == null)
            {
                properties = EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName) ?? CreateRepositoryItem();
                properties.OwnerEdit = this;
                properties.PropertiesChanged += (sender, e) => Update(OnPropertiesChanged);
                properties.CustomDisplayText += (sender, e) => CustomDisplayText?.Invoke(this, e);
            }

            return properties;
        }

        protected abstract RepositoryItem CreateRepositoryItem();

        /// <summary>Takes the settings into the ComboBox.</summary>
        protected virtual void OnPropertiesChanged()
        {
            RepositoryItem settings = GetProperties();
            if (settings.Appearance.HasFont)
            {
                Font = settings.Appearance.Font;
            }

            if (settings is RepositoryItemButtonEdit buttonSettings)
            {
                DropDownStyle = buttonSettings.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }

            ShowValue(editValue);
        }

        /// <summary>Selects (or writes) the value in the ComboBox.</summary>
        protected abstract void ShowValue(object value);

        /// <summary>The value the user's choice or typing stands for.</summary>
        protected abstract object ReadValue();

        /// <summary>Sets the value (when the handlers of EditValueChanging let it) and tells the handlers.</summary>
        protected void SetEditValue(object value, bool show)
        {
            if (Equals(editValue, value))
            {
                return;
            }

            var args = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, args);
            if (args.Cancel || !GetProperties().RaiseEditValueChanging(editValue, value))
            {
                Update(() => ShowValue(editValue));
                return;
            }

            editValue = value;
            if (show)
            {
                Update(() => ShowValue(value));
            }

            GetProperties().RaiseEditValueChanged(this);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Runs a change of the ComboBox that does not come from the user.</summary>
        protected void Update(Action action)
        {
            updating++;
            try
            {
                action();
            }
            finally
            {
                updating--;
            }
        }

        protected override void OnDropDown(EventArgs e)
        {
            (GetProperties() as RepositoryItemPopupBase)?.RaisePopup(this);
            Popup?.Invoke(this, EventArgs.Empty);
            base.OnDropDown(e);
        }

        /// <summary>A handler of QueryCloseUp that cancels the close opens the list again.</summary>
        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            if (GetProperties() is RepositoryItemPopupBase settings && !settings.RaiseQueryCloseUp(this))
            {
                BeginInvoke(new Action(() => DroppedDown = true));
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (updating == 0)
            {
                SetEditValue(ReadValue(), false);
                (GetProperties() as RepositoryItemComboBox)?.RaiseSelectedIndexChanged(this);
            }

            base.OnSelectedIndexChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (updating == 0 && DropDownStyle == ComboBoxStyle.DropDown && SelectedIndex < 0)
            {
                SetEditValue(GetProperties().RaiseParseEditValue(Text), false);
            }

            base.OnTextChanged(e);
        }
    }

    /// <summary>A combo box editor: a ComboBox whose EditValue is its selected item (or typed text).</summary>
    public class ComboBoxEdit : ComboBoxEditBase
    {
        public ComboBoxEdit()
        {
            FormattingEnabled = true;
        }

        public RepositoryItemComboBox Properties => GetProperties() as RepositoryItemComboBox;

        /// <summary>The text of an item comes from the handlers of the settings' CustomItemDisplayText.</summary>
        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            base.OnFormat(e);
            if (GetProperties() is RepositoryItemComboBox settings)
            {
                e.Value = settings.GetItemDisplayText(this, e.ListItem);
            }
        }

        public override string EditorTypeName => "ComboBoxEdit";

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();

        protected override void OnPropertiesChanged()
        {
            if (GetProperties() is RepositoryItemComboBox settings)
            {
                Sorted = false;
                Items.Clear();
                Items.AddRange(settings.Items.ToArray());
                Sorted = settings.Sorted;
                MaxDropDownItems = Math.Max(1, settings.DropDownRows);
                DrawMode = settings.HasDrawItemHandlers ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
            }

            base.OnPropertiesChanged();
        }

        /// <summary>Lets the handlers of the settings' DrawItem draw the item; otherwise it is drawn plainly.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index >= 0 && GetProperties() is RepositoryItemComboBox settings)
            {
                e.DrawBackground();
                using (var cache = new GraphicsCache(e.Graphics))
                {
                    var args = new ListBoxDrawItemEventArgs(cache, settings.AppearanceDropDown, e.Bounds, Items[e.Index], e.Index, e.State);
                    if (!settings.RaiseDrawItem(this, args))
                    {
                        TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left);
                    }
                }

                e.DrawFocusRectangle();
            }

            base.OnDrawItem(e);
        }

        protected override void ShowValue(object value)
        {
            int index = value == null ? -1 : Items.IndexOf(value);
            SelectedIndex = index;
            // A value that is not among Items is written as text only in the DropDown style. With
            // DropDownList such a value leaves the box empty, though EditValue still holds it.
            // DevExpress's ComboBoxEdit shows an EditValue that is not among its items whatever
            // its TextEditStyle.
            if (index < 0 && DropDownStyle == ComboBoxStyle.DropDown)
            {
                Text = value == null ? string.Empty : GetProperties().GetDisplayText(value);
            }
        }

        protected override object ReadValue() => SelectedIndex >= 0 ? SelectedItem : null;
    }

    /// <summary>What the look-up editors share: they pick a row of a data source; the EditValue is the row's value member.</summary>
    public abstract class LookUpEditBase : ComboBoxEditBase
    {
        protected LookUpEditBase()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>Shows the value again, as the data source now has it.</summary>
        public void RefreshEditValue() => Update(() => ShowValue(EditValue));

        protected override void OnPropertiesChanged()
        {
            if (GetProperties() is RepositoryItemLookUpEditBase settings)
            {
                object rows = AsList(settings.DataSource);
                if (!ReferenceEquals(DataSource, rows))
                {
                    DataSource = null;
                    DisplayMember = settings.DisplayMember;
                    ValueMember = settings.ValueMember;
                    DataSource = rows;
                }
                else
                {
                    DisplayMember = settings.DisplayMember;
                    ValueMember = settings.ValueMember;
                }
            }

            base.OnPropertiesChanged();
            // The list style is forced again after the settings are applied, so a TextEditStyle in
            // the settings has no effect on these look-up editors in this stub. The DevExpress
            // look-up editors follow that setting for their text box.
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void ShowValue(object value)
        {
            if (value == null || DataSource == null)
            {
                SelectedIndex = -1;
            }
            else if (!string.IsNullOrEmpty(ValueMember))
            {
                SelectedValue = value;
            }
            else
            {
                SelectedItem = value;
            }
        }

        protected override object ReadValue()
        {
            if (SelectedIndex < 0)
            {
                return null;
            }

            return !string.IsNullOrEmpty(ValueMember) ? SelectedValue : SelectedItem;
        }

        /// <summary>A data source the ComboBox can bind to (a list, or the items of a sequence as a list).</summary>
        private static object AsList(object dataSource)
        {
            if (dataSource == null || dataSource is IList || dataSource is IListSource)
            {
                return dataSource;
            }

            return dataSource is IEnumerable rows ? rows.Cast<object>().ToList() : dataSource;
        }
    }

    /// <summary>An editor that picks a row of a data source from a list.</summary>
    public class LookUpEdit : LookUpEditBase
    {
        public RepositoryItemLookUpEdit Properties => GetProperties() as RepositoryItemLookUpEdit;

        public override string EditorTypeName => "LookUpEdit";

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
    }

    /// <summary>An editor that picks a row of a data source from a grid.</summary>
    public class GridLookUpEdit : LookUpEditBase
    {
        public RepositoryItemGridLookUpEdit Properties => GetProperties() as RepositoryItemGridLookUpEdit;

        public override string EditorTypeName => "GridLookUpEdit";

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEdit();
    }

    /// <summary>
    /// A drop-down of checkable items; its EditValue is the checked items' values joined by the separator.
    /// </summary>
    public class CheckedComboBoxEdit : PopupContainerEdit
    {
        private bool syncing;

        public new RepositoryItemCheckedComboBoxEdit Properties => GetProperties() as RepositoryItemCheckedComboBoxEdit;

        public override string EditorTypeName => "CheckedComboBoxEdit";

        /// <summary>Sets the value from the items' check states.</summary>
        public void RefreshEditValue()
        {
            if (Properties is RepositoryItemCheckedComboBoxEdit settings)
            {
                string separator = settings.SeparatorChar + " ";
                object value = string.Join(separator, settings.Items.Where(item => item.CheckState == CheckState.Checked).Select(item => Convert.ToString(item.Value)));
                syncing = true;
                try
                {
                    EditValue = value;
                }
                finally
                {
                    syncing = false;
                }
            }
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (!syncing)
            {
                RefreshEditValue();
            }
        }

        /// <summary>A value set checks the items whose values it names.</summary>
        protected override void OnEditValueChanged()
        {
            if (!syncing && Properties is RepositoryItemCheckedComboBoxEdit settings)
            {
                var values = new HashSet<string>(settings.SplitEditValue(Convert.ToString(EditValue)));
                syncing = true;
                try
                {
                    settings.Items.BeginUpdate();
                    foreach (CheckedListBoxItem item in settings.Items)
                    {
                        item.CheckState = values.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
                    }

                    settings.Items.EndUpdate();
                }
                finally
                {
                    syncing = false;
                }
            }

            base.OnEditValueChanged();
        }

        /// <summary>The button opens a list of the items to check.</summary>
        protected override void OnClickButton(Drawing.EditorButtonObjectInfoArgs buttonInfo)
        {
            base.OnClickButton(buttonInfo);
            if (!(Properties is RepositoryItemCheckedComboBoxEdit settings) || settings.ReadOnly)
            {
                return;
            }

            using (var form = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.Manual, ShowInTaskbar = false })
            using (var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true })
            {
                foreach (CheckedListBoxItem item in settings.Items)
                {
                    list.Items.Add(item, item.CheckState);
                }

                form.Controls.Add(list);
                form.Location = PointToScreen(new Point(0, Height));
                form.Size = new Size(Math.Max(Width, 150), Math.Min(settings.Items.Count, settings.DropDownRows) * list.ItemHeight + 40);
                form.Deactivate += (sender, e) => form.Close();
                // The list here opens as a modal window that closes when it loses focus, and every
                // check change made in it is kept. DevExpress's CheckedComboBoxEdit opens a
                // drop-down that, by default, has a Select All item and OK and Cancel buttons, and
                // Cancel drops the changes.
                form.ShowDialog(FindForm());
                settings.Items.BeginUpdate();
                for (int i = 0; i < list.Items.Count; i++)
                {
                    ((CheckedListBoxItem)list.Items[i]).CheckState = list.GetItemCheckState(i);
                }

                settings.Items.EndUpdate();
            }
        }
    }
}
