// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public override string EditorTypeName => "TextEdit";

        public MaskProperties Mask { get; } = new MaskProperties();

        public MaskSettings MaskSettings { get; } = new MaskSettings();

        /// <summary>Whether the text is shown through the mask (the mask's own setting).</summary>
        public bool UseMaskAsDisplayFormat
        {
            get => Mask.UseMaskAsDisplayFormat;
            set => Mask.UseMaskAsDisplayFormat = value;
        }

        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        public string NullValuePrompt { get; set; } = string.Empty;

        public bool NullValuePromptShowForEmptyValue { get; set; }

        public bool ShowNullValuePromptWhenFocused { get; set; }

        public bool HideSelection { get; set; } = true;

        public DefaultBoolean AllowNullInput { get; set; }

        /// <summary>Whether the editor hides the text behind the system's password character.</summary>
        public bool UseSystemPasswordChar
        {
            get => useSystemPasswordChar;
            set { useSystemPasswordChar = value; OnPropertiesChanged(); }
        }

        private bool useSystemPasswordChar;

        /// <summary>
        /// Unlike DevExpress, whose Assign copies all of an item's settings, this stub's Assign
        /// leaves EditValueChangedFiringMode, AllowNullInput and MaskSettings at the target's own
        /// values, and from Mask it copies only EditMask, MaskType and UseMaskAsDisplayFormat.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTextEdit source)
            {
                UseSystemPasswordChar = source.UseSystemPasswordChar;
                Mask.EditMask = source.Mask.EditMask;
                Mask.MaskType = source.Mask.MaskType;
                Mask.UseMaskAsDisplayFormat = source.Mask.UseMaskAsDisplayFormat;
                NullValuePrompt = source.NullValuePrompt;
                NullValuePromptShowForEmptyValue = source.NullValuePromptShowForEmptyValue;
                ShowNullValuePromptWhenFocused = source.ShowNullValuePromptWhenFocused;
                HideSelection = source.HideSelection;
            }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;
        private bool wordWrap = true;

        public override string EditorTypeName => "MemoEdit";

        public ScrollBars ScrollBars
        {
            get => scrollBars;
            set { scrollBars = value; OnPropertiesChanged(); }
        }

        public bool WordWrap
        {
            get => wordWrap;
            set { wordWrap = value; OnPropertiesChanged(); }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons.Add(new EditorButton());
            Buttons.Changed += (sender, e) => OnPropertiesChanged();
        }

        public event ButtonPressedEventHandler ButtonClick;

        public event ButtonPressedEventHandler ButtonPressed;

        public override string EditorTypeName => "ButtonEdit";

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle
        {
            get => textEditStyle;
            set { textEditStyle = value; OnPropertiesChanged(); }
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemButtonEdit source)
            {
                textEditStyle = source.TextEditStyle;
                Buttons.Clear();
                foreach (EditorButton button in source.Buttons)
                {
                    Buttons.Add(button);
                }

                ButtonClick = source.ButtonClick;
                ButtonPressed = source.ButtonPressed;
            }
        }

        /// <summary>Tells the handlers that a button was pressed and then clicked.</summary>
        internal void RaiseButtonClick(object sender, EditorButton button)
        {
            var args = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(sender, args);
            ButtonClick?.Invoke(sender, args);
        }
    }

    /// <summary>Settings of editors that open a drop-down.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase()
        {
            Buttons.Clear();
            Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();

        public bool PopupSizeable { get; set; } = true;

        public bool ShowPopupCloseButton { get; set; } = true;

        public bool ShowPopupShadow { get; set; } = true;

        /// <summary>Raised before the drop-down closes; a handler may keep it open.</summary>
        public event CancelEventHandler QueryCloseUp;

        /// <summary>Raised as the drop-down opens.</summary>
        public event EventHandler Popup;

        internal bool RaiseQueryCloseUp(object sender)
        {
            var args = new CancelEventArgs();
            QueryCloseUp?.Invoke(sender, args);
            return !args.Cancel;
        }

        internal void RaisePopup(object sender) => Popup?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        private bool sorted;

        public RepositoryItemComboBox()
        {
            Items.Changed += (sender, e) => OnPropertiesChanged();
        }

        public event EventHandler SelectedIndexChanged;

        /// <summary>Raised for the text an item shows in the list.</summary>
        public event CustomItemDisplayTextEventHandler CustomItemDisplayText;

        private ListBoxDrawItemEventHandler drawItem;

        /// <summary>Raised to draw an item of the list; the editor draws its items through the handlers while there are any.</summary>
        public event ListBoxDrawItemEventHandler DrawItem
        {
            add { drawItem += value; OnPropertiesChanged(); }
            remove { drawItem -= value; OnPropertiesChanged(); }
        }

        public override string EditorTypeName => "ComboBoxEdit";

        /// <summary>Whether typing completes the text from the items of the list.</summary>
        public bool AutoComplete { get; set; } = true;

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public bool Sorted
        {
            get => sorted;
            set { sorted = value; OnPropertiesChanged(); }
        }

        public int DropDownRows { get; set; } = 7;

        /// <summary>
        /// AutoComplete and the CustomItemDisplayText handlers are not carried over by this stub's
        /// Assign. DevExpress's Assign copies every setting and event handler of the source item.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemComboBox source)
            {
                sorted = source.Sorted;
                DropDownRows = source.DropDownRows;
                Items.BeginUpdate();
                Items.Clear();
                foreach (object value in source.Items)
                {
                    Items.Add(value);
                }

                Items.EndUpdate();
                SelectedIndexChanged = source.SelectedIndexChanged;
                drawItem = source.drawItem;
            }
        }

        internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);

        internal string GetItemDisplayText(object sender, object item)
        {
            var args = new CustomItemDisplayTextEventArgs(item, item?.ToString() ?? string.Empty);
            CustomItemDisplayText?.Invoke(sender, args);
            return args.DisplayText;
        }

        internal bool HasDrawItemHandlers => drawItem != null;

        internal bool RaiseDrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            drawItem?.Invoke(sender, e);
            return e.Handled;
        }
    }

    /// <summary>Settings of editors that pick a value from a data source.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object dataSource;
        private string displayMember = string.Empty;
        private string valueMember = string.Empty;

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; OnPropertiesChanged(); }
        }

        public string DisplayMember
        {
            get => displayMember;
            set { displayMember = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public string ValueMember
        {
            get => valueMember;
            set { valueMember = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public int DropDownRows { get; set; } = 7;

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemLookUpEditBase source)
            {
                dataSource = source.DataSource;
                displayMember = source.DisplayMember;
                valueMember = source.ValueMember;
                DropDownRows = source.DropDownRows;
            }
        }

        public override string GetDisplayText(object editValue)
        {
            object row = GetRowByValue(editValue);
            return row != null ? base.GetDisplayText(GetMember(row, DisplayMember)) : base.GetDisplayText(editValue);
        }

        /// <summary>The row of the data source whose value member equals the value, if any.</summary>
        internal object GetRowByValue(object value)
        {
            // Only a source that is itself IEnumerable is searched. A DataTable is an IListSource,
            // not an IEnumerable, so it finds no row here and the display text falls back to the
            // raw value. DevExpress lookups do bind DataTable sources.
            if (value == null || !(DataSource is IEnumerable rows))
            {
                return null;
            }

            foreach (object row in rows)
            {
                if (Equals(GetMember(row, ValueMember), value))
                {
                    return row;
                }
            }

            return null;
        }

        /// <summary>The value of a row's member (the row itself when no member is named).</summary>
        internal static object GetMember(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member))
            {
                return row;
            }

            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(member, true);
            return property != null ? property.GetValue(row) : row;
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public override string EditorTypeName => "LookUpEdit";

        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();

        public bool ShowHeader { get; set; } = true;

        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemLookUpEdit source)
            {
                ShowHeader = source.ShowHeader;
                AllowDropDownWhenReadOnly = source.AllowDropDownWhenReadOnly;
                Columns.Clear();
                foreach (LookUpColumnInfo column in source.Columns)
                {
                    Columns.Add(column);
                }
            }
        }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        public override string EditorTypeName => "GridLookUpEdit";

        /// <summary>The grid view the drop-down shows the rows in.</summary>
        public XtraGrid.Views.Grid.GridView View { get; set; } = new XtraGrid.Views.Grid.GridView();

        /// <summary>The view of the drop-down, which is View.</summary>
        public XtraGrid.Views.Grid.GridView PopupView => View;
    }

    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = string.Empty;
        private object valueChecked = true;
        private object valueUnchecked = false;

        public event EventHandler CheckedChanged;

        public override string EditorTypeName => "CheckEdit";

        public string Caption
        {
            get => caption;
            set { caption = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public bool AutoWidth { get; set; }

        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();

        /// <summary>Check edits of one parent that share an index (not -1) act as radio buttons.</summary>
        public int RadioGroupIndex { get; set; } = -1;

        public object ValueChecked
        {
            get => valueChecked;
            set { valueChecked = value; OnPropertiesChanged(); }
        }

        public object ValueUnchecked
        {
            get => valueUnchecked;
            set { valueUnchecked = value; OnPropertiesChanged(); }
        }

        public bool AllowGrayed { get; set; }

        public HorzAlignment GlyphAlignment { get; set; }

        public StyleIndeterminate NullStyle { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemCheckEdit source)
            {
                caption = source.Caption;
                AutoWidth = source.AutoWidth;
                CheckBoxOptions.Style = source.CheckBoxOptions.Style;
                RadioGroupIndex = source.RadioGroupIndex;
                valueChecked = source.ValueChecked;
                valueUnchecked = source.ValueUnchecked;
                AllowGrayed = source.AllowGrayed;
                GlyphAlignment = source.GlyphAlignment;
                NullStyle = source.NullStyle;
                CheckedChanged = source.CheckedChanged;
            }
        }

        internal void RaiseCheckedChanged(object sender) => CheckedChanged?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal minValue;
        private decimal maxValue;
        private decimal increment = 1m;
        private bool isFloatValue = true;

        public RepositoryItemSpinEdit()
        {
            Buttons.Clear();
            Buttons.Add(new EditorButton(ButtonPredefines.Glyph));
        }

        public override string EditorTypeName => "SpinEdit";

        /// <summary>The least value; when it and MaxValue are both 0 there is no limit.</summary>
        public decimal MinValue
        {
            get => minValue;
            set { minValue = value; OnPropertiesChanged(); }
        }

        public decimal MaxValue
        {
            get => maxValue;
            set { maxValue = value; OnPropertiesChanged(); }
        }

        /// <summary>The step of the spin buttons.</summary>
        public decimal Increment
        {
            get => increment;
            set { increment = value; OnPropertiesChanged(); }
        }

        /// <summary>Whether the value may have decimals (otherwise it is a whole number).</summary>
        public bool IsFloatValue
        {
            get => isFloatValue;
            set { isFloatValue = value; OnPropertiesChanged(); }
        }

        public SpinStyles SpinStyle { get; set; }

        /// <summary>Whether the value follows the text as it is typed (otherwise when the editor is left).</summary>
        public bool IsValueInEditTextChanged { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemSpinEdit source)
            {
                minValue = source.MinValue;
                maxValue = source.MaxValue;
                increment = source.Increment;
                isFloatValue = source.IsFloatValue;
                SpinStyle = source.SpinStyle;
                IsValueInEditTextChanged = source.IsValueInEditTextChanged;
            }
        }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "PopupContainerEdit";
    }

    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "MemoExEdit";

        public bool ShowIcon { get; set; } = true;
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupContainerEdit
    {
        private char separatorChar = ',';
        private object dataSource;

        public RepositoryItemCheckedComboBoxEdit()
        {
            Items.Changed += (sender, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName => "CheckedComboBoxEdit";

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public char SeparatorChar
        {
            get => separatorChar;
            set { separatorChar = value; OnPropertiesChanged(); }
        }

        /// <summary>Setting a data source fills the items with its rows (value and display members).</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                // Items are filled only here, with the DisplayMember and ValueMember set at that
                // moment. In this stub, setting either member afterwards does not rebuild the
                // items, and a DataTable source, not being IEnumerable, leaves them empty.
                // DevExpress rebinds when a member changes and accepts DataTable sources.
                dataSource = value;
                Items.BeginUpdate();
                Items.Clear();
                if (value is IEnumerable rows)
                {
                    foreach (object row in rows)
                    {
                        object itemValue = RepositoryItemLookUpEditBase.GetMember(row, ValueMember);
                        string text = Convert.ToString(RepositoryItemLookUpEditBase.GetMember(row, DisplayMember));
                        Items.Add(new CheckedListBoxItem(itemValue, text));
                    }
                }

                Items.EndUpdate();
            }
        }

        public string DisplayMember { get; set; } = string.Empty;

        public string ValueMember { get; set; } = string.Empty;

        public int DropDownRows { get; set; } = 7;

        /// <summary>The values of a text made of values joined by the separator.</summary>
        internal string[] SplitEditValue(string text) =>
            (text ?? string.Empty).Split(SeparatorChar).Select(part => part.Trim()).Where(part => part.Length > 0).ToArray();
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "ColorEdit";
    }

    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
    {
        public override string EditorTypeName => "ColorPickEdit";

        /// <summary>The colour the "automatic" choice stands for.</summary>
        public Color AutomaticColor { get; set; } = Color.Black;
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode;

        public override string EditorTypeName => "PictureEdit";

        public PictureSizeMode SizeMode
        {
            get => sizeMode;
            set { sizeMode = value; OnPropertiesChanged(); }
        }

        public BorderStyles BorderStyle { get; set; }

        public bool ShowMenu { get; set; } = true;

        public DefaultBoolean ShowZoomSubMenu { get; set; }

        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }

        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;

        public System.Drawing.Drawing2D.InterpolationMode PictureInterpolationMode { get; set; }

        public PictureStoreMode PictureStoreMode { get; set; }

        public Padding Padding { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int columns;

        public RepositoryItemRadioGroup()
        {
            Items.Changed += (sender, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName => "RadioGroup";

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();

        /// <summary>The number of columns the items are laid out in (0: all in one row).</summary>
        public int Columns
        {
            get => columns;
            set { columns = value; OnPropertiesChanged(); }
        }

        public RadioGroupItemsLayout ItemsLayout { get; set; }

        public RadioItemVertAlignment ItemVertAlignment { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int maximum = 100;
        private bool showTitle;

        public override string EditorTypeName => "ProgressBarControl";

        public int Maximum
        {
            get => maximum;
            set { maximum = value; OnPropertiesChanged(); }
        }

        public bool ShowTitle
        {
            get => showTitle;
            set { showTitle = value; OnPropertiesChanged(); }
        }

        public ProgressViewStyle ProgressViewStyle { get; set; }
    }
}
