// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.Collections.ObjectModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A button shown beside a button editor's text.</summary>
    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public EditorButton(
            ButtonPredefines kind,
            string caption,
            int width,
            bool enabled,
            bool visible,
            bool isLeft,
            EditorButtonImageOptions imageOptions,
            KeyShortcut shortcut,
            SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered,
            SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled,
            string toolTip,
            object tag,
            SuperToolTip superTip,
            ToolTipAnchor toolTipAnchor)
            : this(kind)
        {
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions();
            Shortcut = shortcut;
            Appearance = appearance ?? new SerializableAppearanceObject();
            AppearanceHovered = appearanceHovered;
            AppearancePressed = appearancePressed;
            AppearanceDisabled = appearanceDisabled;
            ToolTip = toolTip;
            Tag = tag;
            SuperTip = superTip;
            ToolTipAnchor = toolTipAnchor;
        }

        public ButtonPredefines Kind { get; set; }

        public string Caption { get; set; } = string.Empty;

        public int Width { get; set; } = -1;

        public bool Enabled { get; set; } = true;

        public bool Visible { get; set; } = true;

        public bool IsLeft { get; set; }

        public EditorButtonImageOptions ImageOptions { get; private set; } = new EditorButtonImageOptions();

        public KeyShortcut Shortcut { get; set; }

        public SerializableAppearanceObject Appearance { get; private set; } = new SerializableAppearanceObject();

        public SerializableAppearanceObject AppearanceHovered { get; private set; }

        public SerializableAppearanceObject AppearancePressed { get; private set; }

        public SerializableAppearanceObject AppearanceDisabled { get; private set; }

        public string ToolTip { get; set; } = string.Empty;

        public object Tag { get; set; }

        public SuperToolTip SuperTip { get; set; }

        public ToolTipAnchor ToolTipAnchor { get; set; }

        /// <summary>The collection that holds the button, if any.</summary>
        public EditorButtonCollection Collection { get; internal set; }

        public int Index => Collection?.IndexOf(this) ?? -1;
    }

    public class EditorButtonImageOptions
    {
        public System.Drawing.Image Image { get; set; }
    }

    public class EditorButtonCollection : EditorItemCollection<EditorButton>
    {
        protected override void InsertItem(int index, EditorButton item)
        {
            item.Collection = this;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, EditorButton item)
        {
            item.Collection = this;
            base.SetItem(index, item);
        }
    }
}
