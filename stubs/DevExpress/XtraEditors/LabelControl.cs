// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>The image of a label and where it stands.</summary>
    public class LabelControlImageOptions
    {
        private readonly Label owner;

        internal LabelControlImageOptions(Label owner)
        {
            this.owner = owner;
        }

        public Image Image
        {
            get => owner.Image;
            set => owner.Image = value;
        }

        public ContentAlignment Alignment
        {
            get => owner.ImageAlign;
            set => owner.ImageAlign = value;
        }
    }

    /// <summary>A label whose appearance sets its font, colours and text alignment.</summary>
    public class LabelControl : Label, BaseControl
    {
        private readonly ToolTipSupport toolTips;

        public LabelControl()
        {
            toolTips = new ToolTipSupport(this);
            ImageOptions = new LabelControlImageOptions(this);
            AutoSize = true;
            Appearance.Changed += (sender, e) => OnAppearanceChanged();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public LabelControlImageOptions ImageOptions { get; }

        /// <summary>
        /// Stored only, so the image keeps the Label's ImageAlign placement; in DevExpress it sets
        /// where the image stands against the text.
        /// </summary>
        public ImageAlignToText ImageAlignToText { get; set; }

        /// <summary>Whether the text may hold HTML tags (shown as they are here).</summary>
        public bool AllowHtmlString { get; set; }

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
        /// Stored only; no icon is added to the tooltip here, unlike DevExpress.
        /// </summary>
        public ToolTipIconType ToolTipIconType { get; set; }

        private void OnAppearanceChanged()
        {
            if (Appearance.HasFont)
            {
                Font = Appearance.Font;
            }

            if (Appearance.FontStyleDelta != FontStyle.Regular || Appearance.FontSizeDelta != 0)
            {
                Font = new Font(Font.FontFamily, Font.Size + Appearance.FontSizeDelta, Font.Style | Appearance.FontStyleDelta);
            }

            if (!Appearance.ForeColor.IsEmpty)
            {
                ForeColor = Appearance.ForeColor;
            }

            if (!Appearance.BackColor.IsEmpty)
            {
                BackColor = Appearance.BackColor;
            }

            TextAlign = AppearanceSupport.ToContentAlignment(Appearance.TextOptions.HAlignment, Appearance.TextOptions.VAlignment);
            if (Appearance.TextOptions.WordWrap == WordWrap.Wrap)
            {
                AutoSize = false;
            }
        }
    }

    /// <summary>A label that shows a link.</summary>
    public class HyperlinkLabelControl : LinkLabel, BaseControl
    {
        private readonly ToolTipSupport toolTips;

        public HyperlinkLabelControl()
        {
            toolTips = new ToolTipSupport(this);
            AutoSize = true;
            AppearanceSupport.Attach(this, Appearance);
            Appearance.Changed += (sender, e) =>
                TextAlign = AppearanceSupport.ToContentAlignment(Appearance.TextOptions.HAlignment, Appearance.TextOptions.VAlignment);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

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
    }

    public enum ImageAlignToText
    {
        None,
        LeftCenter,
        TextAboveImage,
    }

    /// <summary>The image of a button and where it stands against the text.</summary>
    public class SimpleButtonImageOptions
    {
        private readonly ButtonBase owner;
        private ImageAlignToText imageToTextAlignment;

        internal SimpleButtonImageOptions(ButtonBase owner)
        {
            this.owner = owner;
        }

        public Image Image
        {
            get => owner.Image;
            set => owner.Image = value;
        }

        /// <summary>
        /// Stored only, unlike DevExpress, where it sets where the image is placed on the button.
        /// </summary>
        public ImageLocation Location { get; set; }

        public ImageAlignToText ImageToTextAlignment
        {
            get => imageToTextAlignment;
            set
            {
                imageToTextAlignment = value;
                owner.TextImageRelation = value == ImageAlignToText.TextAboveImage ? TextImageRelation.TextAboveImage
                    : value == ImageAlignToText.LeftCenter ? TextImageRelation.ImageBeforeText
                    : TextImageRelation.Overlay;
            }
        }

        /// <summary>
        /// Stored only; the gap between image and text does not change here, while DevExpress
        /// applies it.
        /// </summary>
        public int ImageToTextIndent { get; set; }

        public ContentAlignment Alignment
        {
            get => owner.ImageAlign;
            set => owner.ImageAlign = value;
        }
    }

    public enum ImageLocation
    {
        Default,
        MiddleCenter,
    }

    /// <summary>A push button.</summary>
    public class SimpleButton : Button, BaseControl
    {
        private readonly ToolTipSupport toolTips;

        public SimpleButton()
        {
            toolTips = new ToolTipSupport(this);
            ImageOptions = new SimpleButtonImageOptions(this);
            AppearanceSupport.Attach(this, Appearance);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public SimpleButtonImageOptions ImageOptions { get; }

        /// <summary>
        /// Stored only; the button is drawn the same for every style, unlike DevExpress.
        /// </summary>
        public PaintStyles PaintStyle { get; set; }

        /// <summary>
        /// Stored only; the standard Button still draws its focus rectangle, where DevExpress hides
        /// it for False.
        /// </summary>
        public DefaultBoolean ShowFocusRectangle { get; set; }

        /// <summary>Whether a pressed (checked) button is drawn with an edge pattern.</summary>
        public DefaultBoolean ShowPressStateEdgePattern { get; set; }

        public bool AutoSizeInLayoutControl { get; set; }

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
    }

    /// <summary>A button that stays pressed; buttons of one parent with the same group index (not -1) press one at a time.</summary>
    public class CheckButton : SimpleButton
    {
        private bool isChecked;

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                {
                    return;
                }

                isChecked = value;
                FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
                if (value && GroupIndex != -1 && Parent != null)
                {
                    foreach (Control control in Parent.Controls)
                    {
                        if (control is CheckButton other && other != this && other.GroupIndex == GroupIndex)
                        {
                            other.Checked = false;
                        }
                    }
                }

                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int GroupIndex { get; set; } = -1;

        protected override void OnClick(EventArgs e)
        {
            Checked = GroupIndex == -1 ? !Checked : true;
            base.OnClick(e);
        }
    }

    public enum DropDownArrowStyle
    {
        Default,
        SplitButton,
        Hide,
    }

    /// <summary>A button that opens a menu.</summary>
    public class DropDownButton : SimpleButton
    {
        public Utils.Menu.IDXDropDownControl DropDownControl { get; set; }

        /// <summary>
        /// Stored only; this stub draws no drop-down arrow or split part, which DevExpress shows or
        /// hides by this value.
        /// </summary>
        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        /// <summary>Whether a click opens the menu (otherwise a click is a plain click).</summary>
        public bool ActAsDropDown { get; set; } = true;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ActAsDropDown)
            {
                ShowDropDown();
            }
        }

        public void ShowDropDown()
        {
            DropDownControl?.Show(null, this, new Point(0, Height));
        }
    }
}
