using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace alleBex
{
    /// <summary>
    /// The tool buttons the grids add to their navigator: their hints, and the placing of their
    /// pictures in the navigator's image list.
    /// </summary>
    internal static class ToolButton
    {
        internal static string kBulkUpdate => Properties.Resources.BulkUpdateHint;

        internal static string kCompareChanges => Properties.Resources.CompareChangesHint;

        internal static string kDataTable => Properties.Resources.DataTableHint;

        /// <summary>
        /// Adds the picture to the image list of the button's navigator (made when it has none)
        /// and shows it on the button. A missing picture leaves the button without one.
        /// </summary>
        internal static void AddButtonToImageCollection(NavigatorCustomButton button, Image image)
        {
            if (image == null || button.Navigator == null)
            {
                return;
            }

            NavigatorButtons buttons = button.Navigator.Buttons;
            if (buttons.ImageList == null)
            {
                buttons.ImageList = new ImageList();
            }

            buttons.ImageList.Images.Add(image);
            button.ImageIndex = buttons.ImageList.Images.Count - 1;
        }
    }
}
