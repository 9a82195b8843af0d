/*
 * Returns the RibbonResources text AnnotationPanelText each time it is called.
 */
using alleBex.Mechanical.Revit;

namespace alleBex
{
    internal static class PanelNameHolderA
    {
        internal static string Invoke() => RibbonResources.AnnotationPanelText;
    }
}
