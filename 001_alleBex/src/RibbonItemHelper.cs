using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// Reaches the ribbon framework's button behind an item of Revit's ribbon API, for the looks
    /// that API does not set (size, text, orientation, list behaviour).
    /// </summary>
    internal static class RibbonItemHelper
    {
        public static Autodesk.Windows.RibbonButton GetRibbonButton(RibbonItem item) => (Autodesk.Windows.RibbonButton)item.InnerItem;
    }
}
