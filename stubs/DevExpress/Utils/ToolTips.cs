// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>One text (and image) part of a super tool tip.</summary>
    public class ToolTipItemInfo
    {
        public string Text { get; set; } = string.Empty;

        public Image Image { get; set; }
    }

    public class SuperToolTipSetupArgs
    {
        public ToolTipItemInfo Title { get; } = new ToolTipItemInfo();

        public ToolTipItemInfo Contents { get; } = new ToolTipItemInfo();

        public ToolTipItemInfo Footer { get; } = new ToolTipItemInfo();
    }

    /// <summary>A tool tip made of a title, contents and a footer.</summary>
    public class SuperToolTip
    {
        public string Title { get; private set; } = string.Empty;

        public string Contents { get; private set; } = string.Empty;

        public Image Image { get; private set; }

        public string Footer { get; private set; } = string.Empty;

        public void Setup(SuperToolTipSetupArgs args)
        {
            Title = args.Title.Text ?? string.Empty;
            Contents = args.Contents.Text ?? string.Empty;
            Image = args.Contents.Image;
            Footer = args.Footer.Text ?? string.Empty;
        }

        /// <summary>The text as a plain tool tip shows it.</summary>
        public override string ToString() =>
            string.Join(Environment.NewLine + Environment.NewLine,
                new[] { Title, Contents, Footer }.Where(part => !string.IsNullOrEmpty(part)));
    }

    /// <summary>What a tool tip controller shows for the object under the mouse.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo()
        {
        }

        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; set; }

        public string Text { get; set; }

        public Image ToolTipImage { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point controlMousePosition)
        {
            SelectedControl = control;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; }

        public Point ControlMousePosition { get; }

        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Shows the tool tips of the controls it is set on, through a Windows Forms tool tip.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Whether a tool tip stays shown while the mouse is over it.</summary>
        public bool KeepWhileHovered { get; set; }

        /// <summary>Sets the text shown for the control (an empty text shows none).</summary>
        internal void SetToolTip(Control control, string text)
        {
            toolTip.SetToolTip(control, text);
        }

        internal string GetToolTip(Control control) => toolTip.GetToolTip(control);

        /// <summary>Asks the handlers what to show for a point of the control, and shows it.</summary>
        internal ToolTipControlInfo RaiseGetActiveObjectInfo(Control control, Point point)
        {
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, point);
            GetActiveObjectInfo?.Invoke(this, args);
            if (args.Info != null)
            {
                toolTip.SetToolTip(control, args.Info.Text);
            }

            return args.Info;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
