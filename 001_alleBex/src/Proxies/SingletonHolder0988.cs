/*
 * Returns the ribbon resources' text for the utilities panel.
 */
using alleBex.Mechanical.Revit;

namespace alleBex
{
    internal static class SingletonHolder0988
    {
        internal static string Invoke() => RibbonResources.UtilitiesPanelText;
    }
}
