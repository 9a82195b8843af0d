/*
 * Assigns the given ribbon panel to API.IntegrationRibbonPanel, replacing the previous one.
 */
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class SingletonHolder02211
    {
        internal static void Invoke(RibbonPanel panel) => API.IntegrationRibbonPanel = panel;
    }
}
