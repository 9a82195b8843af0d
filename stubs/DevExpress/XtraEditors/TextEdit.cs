// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A text editor: a TextBox whose EditValue is tied to its text.</summary>
    public class TextEdit : TextBox, BaseEdit, ISupportInitialize
    {
        private readonly ToolTipSupport toolTips;
        private RepositoryItem properties;
        private object editValue;
        private bool settingText;

        /// <summary>
        /// In this stub the editor is a WinForms TextBox itself, so TextBox members such as Text,
        /// ReadOnly, Font and Controls act on it directly. A DevExpress TextEdit is a BaseEdit
        /// control that hosts its own inner text box.
        /// </summary>
        public TextEdit()
        {
            toolTips = new ToolTipSupport(this);
            InitializeDefault();
        }

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        public event CustomDisplayTextEventHandler CustomDisplayText;

        public RepositoryItemTextEdit Properties => GetProperties() as RepositoryItemTextEdit;

        RepositoryItem BaseEdit.Properties => GetProperties();

        public virtual string EditorTypeName => "TextEdit";

        public virtual object EditValue
        {
            get => editValue;
            set => SetEditValue(Properties?.RaiseFormatEditValue(value) ?? value);
        }

        public virtual string ToolTip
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

        /// <summary>Whether Enter moves the focus to the next control.</summary>
        public virtual bool EnterMoveNextControl { get; set; }

        public void BeginInit() => GetProperties().BeginInit();

        public void EndInit() => GetProperties().EndInit();

        /// <summary>The settings, made on first use for the editor kind registered under EditorTypeName.</summary>
        internal RepositoryItem GetProperties()
        {
            if (properties == null)
            {
                properties = EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName) ?? CreateRepositoryItem();
                properties.OwnerEdit = this;
                properties.PropertiesChanged += (sender, e) => OnPropertiesChanged();
                properties.Appearance.Changed += (sender, e) => OnPropertiesChanged();
                properties.CustomDisplayText += (sender, e) => CustomDisplayText?.Invoke(this, e);
                OnPropertiesChanged();
            }

            return properties;
        }

        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();

        /// <summary>Sets the editor's defaults; called as it is made.</summary>
        protected virtual void InitializeDefault()
        {
        }

        /// <summary>Takes the settings into the TextBox.</summary>
        protected virtual void OnPropertiesChanged()
        {
            RepositoryItem settings = GetProperties();
            ReadOnly = settings.ReadOnly;
            if (settings.Appearance.HasFont)
            {
                Font = settings.Appearance.Font;
            }

            if (settings is RepositoryItemTextEdit textSettings)
            {
                HideSelection = textSettings.HideSelection;
                UseSystemPasswordChar = textSettings.UseSystemPasswordChar;
            }

            if (settings is RepositoryItemButtonEdit buttonSettings)
            {
                base.ReadOnly = settings.ReadOnly || buttonSettings.TextEditStyle != TextEditStyles.Standard;
            }

            ShowValue();
        }

        /// <summary>Shows the text of the value.</summary>
        protected void ShowValue()
        {
            settingText = true;
            try
            {
                base.Text = editValue == null || editValue is DBNull ? string.Empty : GetProperties().GetDisplayText(editValue);
            }
            finally
            {
                settingText = false;
            }
        }

        /// <summary>Sets the value (when the handlers of EditValueChanging let it), shows it and tells the handlers.</summary>
        protected void SetEditValue(object value)
        {
            if (Equals(editValue, value))
            {
                return;
            }

            if (!GetProperties().RaiseEditValueChanging(editValue, value) || !RaiseEditValueChanging(value))
            {
                ShowValue();
                return;
            }

            editValue = value;
            ShowValue();
            OnEditValueChanged();
        }

        private bool RaiseEditValueChanging(object value)
        {
            var args = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, args);
            return !args.Cancel;
        }

        protected virtual void OnEditValueChanged()
        {
            GetProperties().RaiseEditValueChanged(this);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Each typed change that parses to a new value updates EditValue at once. This stub
            // ignores Properties.EditValueChangedFiringMode, whereas DevExpress delays
            // EditValueChanged in Buffered mode.
            if (!settingText)
            {
                object value = GetProperties().RaiseParseEditValue(base.Text);
                if (!Equals(editValue, value))
                {
                    if (GetProperties().RaiseEditValueChanging(editValue, value) && RaiseEditValueChanging(value))
                    {
                        editValue = value;
                        OnEditValueChanged();
                    }
                }
            }

            base.OnTextChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && EnterMoveNextControl)
            {
                Parent?.SelectNextControl(this, !e.Shift, true, true, true);
                e.Handled = true;
            }

            base.OnKeyDown(e);
        }
    }

    /// <summary>A text editor of several lines.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties => GetProperties() as RepositoryItemMemoEdit;

        public override string EditorTypeName => "MemoEdit";

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (GetProperties() is RepositoryItemMemoEdit settings)
            {
                ScrollBars = settings.ScrollBars;
                WordWrap = settings.WordWrap;
            }
        }
    }

    /// <summary>A text editor with buttons beside its text.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> shownButtons = new List<Button>();

        public new RepositoryItemButtonEdit Properties => GetProperties() as RepositoryItemButtonEdit;

        public override string EditorTypeName => "ButtonEdit";

        /// <summary>Presses the button: tells the handlers of the settings' ButtonPressed and ButtonClick.</summary>
        internal void PerformClick(EditorButton button)
        {
            OnClickButton(new EditorButtonObjectInfoArgs(button));
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();

        protected virtual void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            (GetProperties() as RepositoryItemButtonEdit)?.RaiseButtonClick(this, buttonInfo.Button);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            ShowButtons();
        }

        /// <summary>Shows each visible editor button as a small button at the right of the text.</summary>
        private void ShowButtons()
        {
            foreach (Button shown in shownButtons)
            {
                Controls.Remove(shown);
                shown.Dispose();
            }

            shownButtons.Clear();
            if (!(GetProperties() is RepositoryItemButtonEdit settings))
            {
                return;
            }

            foreach (EditorButton editorButton in settings.Buttons)
            {
                if (!editorButton.Visible)
                {
                    continue;
                }

                EditorButton pressed = editorButton;
                // Each visible button becomes a child WinForms Button docked inside the text box,
                // and all of them are rebuilt on every settings change. DevExpress paints editor
                // buttons itself rather than adding child controls.
                var shown = new Button
                {
                    Dock = editorButton.IsLeft ? DockStyle.Left : DockStyle.Right,
                    Width = editorButton.Width > 0 ? editorButton.Width : 18,
                    Text = !string.IsNullOrEmpty(editorButton.Caption) ? editorButton.Caption : GlyphText(editorButton.Kind),
                    Image = editorButton.ImageOptions.Image,
                    Enabled = editorButton.Enabled,
                    TabStop = false,
                    Cursor = Cursors.Default,
                };
                shown.Click += (sender, e) => PerformClick(pressed);
                shownButtons.Add(shown);
                Controls.Add(shown);
            }
        }

        private static string GlyphText(ButtonPredefines kind) =>
            kind == ButtonPredefines.Combo ? "▼" : kind == ButtonPredefines.AddNew ? "+" : kind == ButtonPredefines.Ellipsis ? "…" : string.Empty;
    }

    /// <summary>A button editor whose drop-down holds a control of the project's.</summary>
    public class PopupContainerEdit : ButtonEdit
    {
        public new RepositoryItemPopupContainerEdit Properties => GetProperties() as RepositoryItemPopupContainerEdit;

        /// <summary>
        /// No drop-down opens in this stub: the button only raises ButtonPressed and ButtonClick. A
        /// DevExpress PopupContainerEdit opens the container control set in its settings.
        /// </summary>
        public override string EditorTypeName => "PopupContainerEdit";

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();
    }

    /// <summary>A button editor that picks a colour; its value is the colour.</summary>
    public class ColorEdit : ButtonEdit
    {
        public new RepositoryItemColorEdit Properties => GetProperties() as RepositoryItemColorEdit;

        public override string EditorTypeName => "ColorEdit";

        public Color Color
        {
            get => EditValue is Color color ? color : Color.Empty;
            set => EditValue = value;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorEdit();

        /// <summary>The button opens the colour dialog.</summary>
        protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            base.OnClickButton(buttonInfo);
            if (Properties?.ReadOnly == true)
            {
                return;
            }

            // This stub picks the colour through the standard Windows ColorDialog. DevExpress's
            // ColorEdit opens its own drop-down palette instead.
            using (var dialog = new ColorDialog { Color = Color })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    Color = dialog.Color;
                }
            }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            BackColor = Color.IsEmpty ? SystemColors.Window : Color;
        }

        protected override void OnEditValueChanged()
        {
            BackColor = Color.IsEmpty ? SystemColors.Window : Color;
            base.OnEditValueChanged();
        }
    }

    public class ColorPickEdit : ColorEdit
    {
        public new RepositoryItemColorPickEdit Properties => GetProperties() as RepositoryItemColorPickEdit;

        public override string EditorTypeName => "ColorPickEdit";

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorPickEdit();
    }
}
