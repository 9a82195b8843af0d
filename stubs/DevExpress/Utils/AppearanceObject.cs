// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Which of an appearance's settings are in force.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }

        public bool UseForeColor { get; set; }

        public bool UseBackColor { get; set; }

        public bool UseTextOptions { get; set; }

        public bool UseBorderColor { get; set; }
    }

    public class TextOptions
    {
        private HorzAlignment hAlignment;
        private VertAlignment vAlignment;
        private WordWrap wordWrap;

        internal event System.EventHandler Changed;

        public HorzAlignment HAlignment
        {
            get => hAlignment;
            set { hAlignment = value; Changed?.Invoke(this, System.EventArgs.Empty); }
        }

        public VertAlignment VAlignment
        {
            get => vAlignment;
            set { vAlignment = value; Changed?.Invoke(this, System.EventArgs.Empty); }
        }

        /// <summary>The horizontal alignment (HAlignment).</summary>
        public HorzAlignment HAlign
        {
            get => HAlignment;
            set => HAlignment = value;
        }

        public WordWrap WordWrap
        {
            get => wordWrap;
            set { wordWrap = value; Changed?.Invoke(this, System.EventArgs.Empty); }
        }
    }

    public class AppearanceObject
    {
        private Font font;
        private Color foreColor;
        private Color backColor;
        private FontStyle fontStyleDelta;
        private int fontSizeDelta;

        /// <summary>Raised when a font or colour is set, so that the control it belongs to can take it.</summary>
        public AppearanceObject()
        {
            TextOptions.Changed += (sender, e) => OnChanged();
        }

        internal event System.EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();

        public Color ForeColor
        {
            get => foreColor;
            set { foreColor = value; OnChanged(); }
        }

        public Color BackColor
        {
            get => backColor;
            set { backColor = value; OnChanged(); }
        }

        /// <summary>The font set, or the default font of Windows Forms.</summary>
        public Font Font
        {
            get => font ?? System.Windows.Forms.Control.DefaultFont;
            set { font = value; OnChanged(); }
        }

        /// <summary>Style added to the font the control has.</summary>
        public FontStyle FontStyleDelta
        {
            get => fontStyleDelta;
            set { fontStyleDelta = value; OnChanged(); }
        }

        /// <summary>Points added to the size of the font the control has.</summary>
        public int FontSizeDelta
        {
            get => fontSizeDelta;
            set { fontSizeDelta = value; OnChanged(); }
        }

        public Color BorderColor { get; set; }

        internal bool HasFont => font != null;

        private void OnChanged() => Changed?.Invoke(this, System.EventArgs.Empty);
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>The appearance of a part of a grid (a cell, a header...).</summary>
    public class AppearanceObjectEx : AppearanceObject
    {
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }

        public string FormatString { get; set; } = string.Empty;

        /// <summary>Takes the settings of another format.</summary>
        public void Assign(FormatInfo info)
        {
            FormatType = info.FormatType;
            FormatString = info.FormatString;
        }
    }

    /// <summary>A key combination that invokes an item.</summary>
    public class KeyShortcut
    {
        public KeyShortcut(System.Windows.Forms.Keys key)
        {
            Key = key;
        }

        public System.Windows.Forms.Keys Key { get; }
    }
}
