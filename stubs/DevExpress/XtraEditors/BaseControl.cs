// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// What every control of the library has. Each control here derives from the Windows Forms
    /// control it stands for (a label from Label, a text editor from TextBox, ...), so this common
    /// base is an interface they all implement.
    /// </summary>
    public interface BaseControl
    {
        string Name { get; set; }

        string Text { get; set; }

        bool Enabled { get; set; }

        bool Visible { get; set; }

        object Tag { get; set; }

        string ToolTip { get; set; }

        ToolTipController ToolTipController { get; set; }

        SuperToolTip SuperTip { get; set; }
    }

    /// <summary>Something that gives editors a common style (a layout control does).</summary>
    public interface IStyleController
    {
    }

    /// <summary>What every editor has: a value, its settings and the events of a change of value.</summary>
    public interface BaseEdit : BaseControl
    {
        object EditValue { get; set; }

        RepositoryItem Properties { get; }

        event EventHandler EditValueChanged;

        event ChangingEventHandler EditValueChanging;

        event CustomDisplayTextEventHandler CustomDisplayText;
    }

    /// <summary>Shows a control's tool tip (plain or super) through its tool tip controller.</summary>
    internal sealed class ToolTipSupport
    {
        private readonly Control control;
        private ToolTipController controller;
        private string toolTip = string.Empty;
        private SuperToolTip superTip;

        internal ToolTipSupport(Control control)
        {
            this.control = control;
        }

        internal static ToolTipController SharedController { get; } = new ToolTipController();

        internal ToolTipController Controller
        {
            get => controller;
            set
            {
                (controller ?? SharedController).SetToolTip(control, string.Empty);
                controller = value;
                Apply();
            }
        }

        internal string ToolTip
        {
            get => toolTip;
            set
            {
                toolTip = value ?? string.Empty;
                Apply();
            }
        }

        internal SuperToolTip SuperTip
        {
            get => superTip;
            set
            {
                superTip = value;
                Apply();
            }
        }

        private void Apply()
        {
            string text = !string.IsNullOrEmpty(toolTip) ? toolTip : superTip?.ToString() ?? string.Empty;
            (controller ?? SharedController).SetToolTip(control, text);
        }
    }

    /// <summary>Gives a control the font and colours set on an appearance.</summary>
    internal static class AppearanceSupport
    {
        internal static void Attach(Control control, AppearanceObject appearance)
        {
            Font baseFont = null;
            appearance.Changed += (sender, e) =>
            {
                if (appearance.HasFont)
                {
                    baseFont = appearance.Font;
                }

                Font font = baseFont ?? control.Font;
                control.Font = appearance.FontStyleDelta != FontStyle.Regular
                    ? new Font(font, font.Style | appearance.FontStyleDelta)
                    : font;
                if (!appearance.ForeColor.IsEmpty)
                {
                    control.ForeColor = appearance.ForeColor;
                }

                if (!appearance.BackColor.IsEmpty)
                {
                    control.BackColor = appearance.BackColor;
                }
            };
        }

        internal static ContentAlignment ToContentAlignment(HorzAlignment horizontal, VertAlignment vertical)
        {
            int column = horizontal == HorzAlignment.Center ? 1 : horizontal == HorzAlignment.Far ? 2 : 0;
            int row = vertical == VertAlignment.Center ? 1 : vertical == VertAlignment.Bottom ? 2 : 0;
            return (ContentAlignment)(1 << (row * 4 + column));
        }
    }

    internal static class BorderStyleSupport
    {
        internal static BorderStyle ToWinForms(BorderStyles style) =>
            style == BorderStyles.NoBorder ? BorderStyle.None : style == BorderStyles.Flat ? BorderStyle.FixedSingle : BorderStyle.Fixed3D;

        internal static BorderStyles FromWinForms(BorderStyle style) =>
            style == BorderStyle.None ? BorderStyles.NoBorder : style == BorderStyle.FixedSingle ? BorderStyles.Flat : BorderStyles.Default;
    }
}
