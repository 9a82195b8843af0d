using System.Windows.Media;
using Autodesk.Revit.UI;

namespace alleBex
{
    static partial class RibbonExtensions
    {
        /// <summary>
        /// Colours the panel's title bar by the product version, so that the panels of different
        /// versions, which GetOrCreateRibbonPanel keeps apart, can be told apart: each version text
        /// always gives the same colour.
        /// </summary>
        internal static void ApplyProductVersionColor(this RibbonPanel panel, string productVersion)
        {
            int hash = 17;
            foreach (char c in productVersion ?? string.Empty)
            {
                hash = unchecked(hash * 31 + c);
            }
            panel.InnerPanel.CustomPanelTitleBarBackground = new SolidColorBrush(Color.FromRgb((byte)(hash >> 16), (byte)(hash >> 8), (byte)hash));
        }
    }
}
