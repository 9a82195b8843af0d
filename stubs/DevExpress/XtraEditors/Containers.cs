// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>A user control.</summary>
    public class XtraUserControl : UserControl
    {
    }

    /// <summary>A box with a caption around other controls.</summary>
    public class GroupControl : GroupBox, BaseControl, ISupportInitialize
    {
        private readonly ToolTipSupport toolTips;
        private string caption = string.Empty;
        private bool showCaption = true;

        public GroupControl()
        {
            toolTips = new ToolTipSupport(this);
        }

        /// <summary>
        /// Only stored in this stub, so the caption is drawn with GroupBox defaults; in DevExpress
        /// this object sets the caption's font and colors.
        /// </summary>
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        /// <summary>
        /// Only stored in this stub, so the border stays the GroupBox one; in DevExpress this
        /// property changes how the border is drawn.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        /// <summary>The caption, shown on the box while ShowCaption is set.</summary>
        public override string Text
        {
            get => caption;
            set
            {
                caption = value ?? string.Empty;
                base.Text = showCaption ? caption : string.Empty;
            }
        }

        public bool ShowCaption
        {
            get => showCaption;
            set
            {
                showCaption = value;
                base.Text = value ? caption : string.Empty;
            }
        }

        /// <summary>
        /// Only stored in this stub; in DevExpress setting it to false hides the group's borders
        /// and caption.
        /// </summary>
        public bool GroupBordersVisible { get; set; } = true;

        /// <summary>
        /// Empty in this stub, so nothing is held back until EndInit; DevExpress controls suspend
        /// updates between BeginInit and EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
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
    }

    /// <summary>A panel.</summary>
    public class PanelControl : Panel, BaseControl, ISupportInitialize
    {
        private readonly ToolTipSupport toolTips;

        public PanelControl()
        {
            toolTips = new ToolTipSupport(this);
            base.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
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
    }

    public enum SplitFixedPanel
    {
        None,
        Panel1,
        Panel2,
    }

    /// <summary>
    /// Two panels side by side (Horizontal) or one above the other, with a splitter between; the
    /// splitter position is kept within the control as it is sized.
    /// </summary>
    public class SplitContainerControl : SplitContainer, BaseControl, ISupportInitialize
    {
        private readonly ToolTipSupport toolTips;
        private int splitterPosition = -1;

        public SplitContainerControl()
        {
            toolTips = new ToolTipSupport(this);
            Orientation = Orientation.Vertical;
            SplitterMoved += (sender, e) => splitterPosition = SplitterDistance;
            Panel1 = new SplitGroupPanel();
            Panel2 = new SplitGroupPanel();
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }

        /// <summary>The first panel (left, or top).</summary>
        public new SplitGroupPanel Panel1 { get; }

        /// <summary>The second panel (right, or bottom).</summary>
        public new SplitGroupPanel Panel2 { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Whether the panels stand side by side.</summary>
        public bool Horizontal
        {
            get => Orientation == Orientation.Vertical;
            set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
        }

        public int SplitterPosition
        {
            get => splitterPosition < 0 ? SplitterDistance : splitterPosition;
            set
            {
                splitterPosition = value;
                ApplySplitterPosition();
            }
        }

        /// <summary>
        /// DevExpress starts this at Panel1; this stub starts from the WinForms default, None.
        /// </summary>
        public new SplitFixedPanel FixedPanel
        {
            get => (SplitFixedPanel)(int)base.FixedPanel;
            set => base.FixedPanel = (FixedPanel)(int)value;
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

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        private void ApplySplitterPosition()
        {
            int length = Orientation == Orientation.Vertical ? Width : Height;
            int most = length - Panel2MinSize - SplitterWidth;
            if (splitterPosition >= 0 && most >= Panel1MinSize)
            {
                SplitterDistance = Math.Max(Panel1MinSize, Math.Min(most, splitterPosition));
            }
        }
    }

    /// <summary>A panel of a split container, filling its side.</summary>
    public class SplitGroupPanel : Panel, ISupportInitialize
    {
        public SplitGroupPanel()
        {
            Dock = DockStyle.Fill;
        }

        public new BorderStyles BorderStyle
        {
            get => BorderStyleSupport.FromWinForms(base.BorderStyle);
            set => base.BorderStyle = BorderStyleSupport.ToWinForms(value);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A list of checkable items; the items hold their values and check states.</summary>
    public class CheckedListBoxControl : CheckedListBox, BaseControl, ISupportInitialize
    {
        private readonly ToolTipSupport toolTips;
        private bool syncing;

        public CheckedListBoxControl()
        {
            toolTips = new ToolTipSupport(this);
            Items.Changed += (sender, e) => ShowItems();
        }

        public new CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public int ItemCount => Items.Count;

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

        /// <summary>Raised when an item's check state changes, with the item and its new state.</summary>
        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>The values of the checked items.</summary>
        public List<object> GetCheckedValues() => Items.GetCheckedValues();

        /// <summary>The text shown for the item at the index.</summary>
        public string GetItemText(int index) => Items[index].ToString();

        /// <summary>The value of the item at the index.</summary>
        public object GetItemValue(int index) => Items[index].Value;

        private void ShowItems()
        {
            if (syncing)
            {
                return;
            }

            syncing = true;
            try
            {
                BeginUpdate();
                base.Items.Clear();
                foreach (CheckedListBoxItem item in Items)
                {
                    base.Items.Add(item, item.CheckState);
                }

                EndUpdate();
            }
            finally
            {
                syncing = false;
            }
        }

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            if (!syncing && ice.Index >= 0 && ice.Index < Items.Count)
            {
                syncing = true;
                try
                {
                    Items[ice.Index].CheckState = ice.NewValue;
                }
                finally
                {
                    syncing = false;
                }
            }

            base.OnItemCheck(ice);
            // DevExpress raises ItemCheck after the state has changed; here it comes from the
            // WinForms OnItemCheck, so Items already holds the new state but the base
            // CheckedListBox still reports the old one.
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(ice.Index, ice.NewValue));
        }
    }
}
