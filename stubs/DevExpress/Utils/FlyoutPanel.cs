// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>A panel that shows beside its owner control when popped up, and is hidden otherwise.</summary>
    public class FlyoutPanel : Panel, ISupportInitialize
    {
        public FlyoutPanel()
        {
            Visible = false;
        }

        public Control OwnerControl { get; set; }

        /// <summary>Shows the panel under the owner control, above the other controls.</summary>
        public void ShowPopup()
        {
            if (OwnerControl != null && Parent != null)
            {
                Point ownerCorner = Parent.PointToClient(OwnerControl.PointToScreen(new Point(0, OwnerControl.Height)));
                Location = ownerCorner;
            }

            Visible = true;
            BringToFront();
        }


        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>The content of a flyout panel.</summary>
    public class FlyoutPanelControl : Panel, ISupportInitialize
    {
        public FlyoutPanel FlyoutPanel { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.Utils.Design
{
    /// <summary>A component that keeps a data source in step at design time; it does nothing at run time.</summary>
    public class DataAccessCheckSynchronizationComponent : Component, ISupportInitialize
    {
        public DataAccessCheckSynchronizationComponent(IContainer container)
        {
            container?.Add(this);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
