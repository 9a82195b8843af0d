// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A check box editor: its caption is the settings' Caption, and its EditValue is the settings'
    /// ValueChecked or ValueUnchecked as it is checked or not.
    /// </summary>
    public class CheckEdit : CheckBox, BaseEdit, ISupportInitialize
    {
        private readonly ToolTipSupport toolTips;
        private RepositoryItemCheckEdit properties;
        private object shownValue;

        public CheckEdit()
        {
            toolTips = new ToolTipSupport(this);
            shownValue = EditValue;
        }

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        public event CustomDisplayTextEventHandler CustomDisplayText;

        public RepositoryItemCheckEdit Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName) as RepositoryItemCheckEdit ?? new RepositoryItemCheckEdit();
                    properties.OwnerEdit = this;
                    properties.PropertiesChanged += (sender, e) => OnPropertiesChanged();
                    properties.CustomDisplayText += (sender, e) => CustomDisplayText?.Invoke(this, e);
                }

                return properties;
            }
        }

        RepositoryItem BaseEdit.Properties => Properties;

        public virtual string EditorTypeName => "CheckEdit";

        public object EditValue
        {
            get => CheckState == CheckState.Indeterminate ? null : Checked ? Properties.ValueChecked : Properties.ValueUnchecked;
            set
            {
                if (Equals(value, Properties.ValueChecked))
                {
                    CheckState = CheckState.Checked;
                }
                else if (Equals(value, Properties.ValueUnchecked))
                {
                    CheckState = CheckState.Unchecked;
                }
                else
                {
                    CheckState = Properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
                }
            }
        }

        /// <summary>The caption, which is the settings' Caption.</summary>
        public override string Text
        {
            get => Properties.Caption;
            set => Properties.Caption = value;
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

        /// <summary>
        /// Only stored in this stub, so no icon appears in the tool tip; in DevExpress this picks
        /// the icon shown in the editor's tool tip.
        /// </summary>
        public ToolTipIconType ToolTipIconType { get; set; }

        public Utils.Menu.IDXMenuManager MenuManager { get; set; }

        /// <summary>
        /// Only stored in this stub, so no style is applied; in DevExpress a style controller's
        /// appearance and border settings apply to the editors that name it.
        /// </summary>
        public IStyleController StyleController { get; set; }

        public void BeginInit() => Properties.BeginInit();

        public void EndInit() => Properties.EndInit();

        private void OnPropertiesChanged()
        {
            base.Text = Properties.Caption;
            AutoSize = Properties.AutoWidth;
            ThreeState = Properties.AllowGrayed;
            AutoCheck = !Properties.ReadOnly;
            if (Properties.Appearance.HasFont)
            {
                Font = Properties.Appearance.Font;
            }
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            object value = EditValue;
            if (!Equals(value, shownValue))
            {
                var args = new ChangingEventArgs(shownValue, value);
                EditValueChanging?.Invoke(this, args);
                if (args.Cancel || !Properties.RaiseEditValueChanging(shownValue, value))
                {
                    EditValue = shownValue;
                    return;
                }
            }

            base.OnCheckStateChanged(e);
        }

        /// <summary>A check edit checked unchecks the others of its parent with the same radio group index.</summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && Properties.RadioGroupIndex != -1 && Parent != null)
            {
                foreach (CheckEdit sibling in Parent.Controls.OfType<CheckEdit>())
                {
                    if (sibling != this && sibling.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                    {
                        sibling.Checked = false;
                    }
                }
            }

            base.OnCheckedChanged(e);
            Properties.RaiseCheckedChanged(this);
            object value = EditValue;
            if (!Equals(value, shownValue))
            {
                shownValue = value;
                Properties.RaiseEditValueChanged(this);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>A check edit of a radio group cannot be unchecked by clicking it again.</summary>
        protected override void OnClick(EventArgs e)
        {
            if (Checked && Properties.RadioGroupIndex != -1)
            {
                AutoCheck = false;
                base.OnClick(e);
                AutoCheck = !Properties.ReadOnly;
                return;
            }

            base.OnClick(e);
        }
    }

    /// <summary>A spin editor: a NumericUpDown whose EditValue is its value.</summary>
    public class SpinEdit : NumericUpDown, BaseEdit, ISupportInitialize
    {
        private readonly ToolTipSupport toolTips;
        private RepositoryItemSpinEdit properties;
        private object editValue = 0m;
        private bool settingValue;

        public SpinEdit()
        {
            toolTips = new ToolTipSupport(this);
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            DecimalPlaces = 2;
        }

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        public event CustomDisplayTextEventHandler CustomDisplayText;

        public RepositoryItemSpinEdit Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName) as RepositoryItemSpinEdit ?? new RepositoryItemSpinEdit();
                    properties.OwnerEdit = this;
                    properties.PropertiesChanged += (sender, e) => OnPropertiesChanged();
                    properties.CustomDisplayText += (sender, e) => CustomDisplayText?.Invoke(this, e);
                }

                return properties;
            }
        }

        RepositoryItem BaseEdit.Properties => Properties;

        public virtual string EditorTypeName => "SpinEdit";

        /// <summary>The value: what was set, or the number the spinner shows.</summary>
        public object EditValue
        {
            get => editValue;
            set
            {
                value = Properties.RaiseFormatEditValue(value);
                if (Equals(editValue, value) || !AllowChange(value))
                {
                    return;
                }

                editValue = value;
                settingValue = true;
                try
                {
                    decimal number = value == null || value is DBNull ? 0m : Convert.ToDecimal(value);
                    base.Value = Math.Min(Maximum, Math.Max(Minimum, number));
                }
                finally
                {
                    settingValue = false;
                }

                RaiseEditValueChanged();
            }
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

        public void BeginInit() => Properties.BeginInit();

        public void EndInit() => Properties.EndInit();

        private void OnPropertiesChanged()
        {
            bool unlimited = Properties.MinValue == 0m && Properties.MaxValue == 0m;
            decimal minimum = unlimited ? decimal.MinValue : Properties.MinValue;
            decimal maximum = unlimited ? decimal.MaxValue : Math.Max(Properties.MinValue, Properties.MaxValue);
            Minimum = decimal.MinValue;
            Maximum = maximum;
            Minimum = minimum;
            DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
            Increment = Properties.Increment;
            ReadOnly = Properties.ReadOnly;
            InterceptArrowKeys = !Properties.ReadOnly;
            if (Properties.Appearance.HasFont)
            {
                Font = Properties.Appearance.Font;
            }
        }

        private bool AllowChange(object value)
        {
            var args = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, args);
            return !args.Cancel && Properties.RaiseEditValueChanging(editValue, value);
        }

        private void RaiseEditValueChanged()
        {
            Properties.RaiseEditValueChanged(this);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (!settingValue)
            {
                object value = Properties.IsFloatValue ? (object)base.Value : decimal.Round(base.Value);
                if (!Equals(editValue, value))
                {
                    if (AllowChange(value))
                    {
                        editValue = value;
                        RaiseEditValueChanged();
                    }
                    else
                    {
                        settingValue = true;
                        base.Value = editValue == null ? 0m : Convert.ToDecimal(editValue);
                        settingValue = false;
                    }
                }
            }

            base.OnValueChanged(e);
        }
    }

    /// <summary>A picture editor: a PictureBox whose EditValue is its image (or the image's bytes).</summary>
    public class PictureEdit : PictureBox, BaseEdit, ISupportInitialize
    {
        private readonly ToolTipSupport toolTips;
        private RepositoryItemPictureEdit properties;
        private object editValue;

        public PictureEdit()
        {
            toolTips = new ToolTipSupport(this);
        }

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        public event CustomDisplayTextEventHandler CustomDisplayText;

        public RepositoryItemPictureEdit Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = new RepositoryItemPictureEdit();
                    properties.OwnerEdit = this;
                    properties.PropertiesChanged += (sender, e) => OnPropertiesChanged();
                    properties.CustomDisplayText += (sender, e) => CustomDisplayText?.Invoke(this, e);
                }

                return properties;
            }
        }

        RepositoryItem BaseEdit.Properties => Properties;

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value))
                {
                    return;
                }

                var args = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, args);
                if (args.Cancel || !Properties.RaiseEditValueChanging(editValue, value))
                {
                    return;
                }

                editValue = value;
                base.Image = ToImage(value);
                Properties.RaiseEditValueChanged(this);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public new BorderStyles BorderStyle
        {
            get => BorderStyleSupport.FromWinForms(base.BorderStyle);
            set => base.BorderStyle = BorderStyleSupport.ToWinForms(value);
        }

        /// <summary>The picture shown, which is also the value.</summary>
        public new Image Image
        {
            get => base.Image;
            set => EditValue = value;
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

        public void BeginInit() => Properties.BeginInit();

        public void EndInit() => Properties.EndInit();

        private static Image ToImage(object value)
        {
            if (value is Image image)
            {
                return image;
            }

            if (value is byte[] bytes && bytes.Length > 0)
            {
                using (var stream = new MemoryStream(bytes))
                {
                    return new Bitmap(Image.FromStream(stream));
                }
            }

            return null;
        }

        private void OnPropertiesChanged()
        {
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch:
                    SizeMode = PictureBoxSizeMode.StretchImage;
                    break;
                // Squeeze maps to Zoom, which also enlarges an image smaller than the control; in
                // DevExpress Squeeze shows an image that fits at its own size and shrinks only a
                // larger one.
                case PictureSizeMode.Squeeze:
                    SizeMode = PictureBoxSizeMode.Zoom;
                    break;
                default:
                    SizeMode = PictureBoxSizeMode.Normal;
                    break;
            }

            base.BorderStyle = BorderStyleSupport.ToWinForms(Properties.BorderStyle);
            if (!Properties.Appearance.BackColor.IsEmpty)
            {
                BackColor = Properties.Appearance.BackColor;
            }
        }
    }

    /// <summary>A group of radio buttons, one for each item; its EditValue is the checked item's value.</summary>
    public class RadioGroup : Panel, BaseEdit, ISupportInitialize
    {
        private readonly ToolTipSupport toolTips;
        private RepositoryItemRadioGroup properties;
        private int selectedIndex = -1;
        private bool building;

        public RadioGroup()
        {
            toolTips = new ToolTipSupport(this);
        }

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        public event CustomDisplayTextEventHandler CustomDisplayText;

        public event EventHandler SelectedIndexChanged;

        public RepositoryItemRadioGroup Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = new RepositoryItemRadioGroup();
                    properties.OwnerEdit = this;
                    properties.PropertiesChanged += (sender, e) => BuildButtons();
                    properties.CustomDisplayText += (sender, e) => CustomDisplayText?.Invoke(this, e);
                }

                return properties;
            }
        }

        RepositoryItem BaseEdit.Properties => Properties;

        /// <summary>The value of the checked item, or null when none is.</summary>
        public object EditValue
        {
            get => selectedIndex >= 0 && selectedIndex < Properties.Items.Count ? Properties.Items[selectedIndex].Value : null;
            set => SelectedIndex = IndexOf(value);
        }

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value < -1 || value >= Properties.Items.Count)
                {
                    value = -1;
                }

                if (value == selectedIndex)
                {
                    return;
                }

                object newValue = value >= 0 ? Properties.Items[value].Value : null;
                var args = new ChangingEventArgs(EditValue, newValue);
                EditValueChanging?.Invoke(this, args);
                if (args.Cancel || !Properties.RaiseEditValueChanging(EditValue, newValue))
                {
                    CheckButtons();
                    return;
                }

                selectedIndex = value;
                CheckButtons();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                Properties.RaiseEditValueChanged(this);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public new BorderStyles BorderStyle
        {
            get => BorderStyleSupport.FromWinForms(base.BorderStyle);
            set => base.BorderStyle = BorderStyleSupport.ToWinForms(value);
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

        public void BeginInit() => Properties.BeginInit();

        public void EndInit() => Properties.EndInit();

        private int IndexOf(object value)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                if (Equals(Properties.Items[i].Value, value))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>Makes one radio button for each item, laid out in the settings' columns.</summary>
        private void BuildButtons()
        {
            building = true;
            SuspendLayout();
            try
            {
                Controls.Clear();
                int count = Properties.Items.Count;
                int columns = Properties.Columns > 0 ? Properties.Columns : Math.Max(1, count);
                int rows = Math.Max(1, (count + columns - 1) / columns);
                int width = Math.Max(1, ClientSize.Width / columns);
                int height = Math.Max(1, ClientSize.Height / rows);
                for (int i = 0; i < count; i++)
                {
                    int index = i;
                    var button = new RadioButton
                    {
                        Text = Properties.Items[i].Description,
                        AutoCheck = false,
                        Location = new Point(i % columns * width, i / columns * height),
                        Size = new Size(width, height),
                        Checked = i == selectedIndex,
                    };
                    button.Click += (sender, e) =>
                    {
                        if (!Properties.ReadOnly)
                        {
                            SelectedIndex = index;
                        }
                    };
                    Controls.Add(button);
                }

                if (selectedIndex >= count)
                {
                    selectedIndex = -1;
                }
            }
            finally
            {
                ResumeLayout();
                building = false;
            }
        }

        private void CheckButtons()
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                if (Controls[i] is RadioButton button)
                {
                    button.Checked = i == selectedIndex;
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (!building && Properties.Items.Count > 0)
            {
                BuildButtons();
            }
        }
    }

    /// <summary>A progress bar whose EditValue is its position.</summary>
    public class ProgressBarControl : ProgressBar, BaseEdit, ISupportInitialize
    {
        private readonly ToolTipSupport toolTips;
        private RepositoryItemProgressBar properties;

        public ProgressBarControl()
        {
            toolTips = new ToolTipSupport(this);
        }

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        public event CustomDisplayTextEventHandler CustomDisplayText;

        public RepositoryItemProgressBar Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = new RepositoryItemProgressBar();
                    properties.OwnerEdit = this;
                    properties.PropertiesChanged += (sender, e) => Maximum = properties.Maximum;
                    properties.CustomDisplayText += (sender, e) => CustomDisplayText?.Invoke(this, e);
                }

                return properties;
            }
        }

        RepositoryItem BaseEdit.Properties => Properties;

        public object EditValue
        {
            get => Value;
            set
            {
                int position = value == null || value is DBNull ? Minimum : Convert.ToInt32(value);
                position = Math.Min(Maximum, Math.Max(Minimum, position));
                if (position == Value)
                {
                    return;
                }

                var args = new ChangingEventArgs(Value, position);
                EditValueChanging?.Invoke(this, args);
                if (args.Cancel)
                {
                    return;
                }

                Value = position;
                Properties.RaiseEditValueChanged(this);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Only stored in this stub; in DevExpress it makes the application's taskbar button show
        /// the bar's progress.
        /// </summary>
        public bool ShowProgressInTaskBar { get; set; }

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

        public void BeginInit() => Properties.BeginInit();

        public void EndInit() => Properties.EndInit();
    }
}
