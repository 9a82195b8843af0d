/*
 * Returns the GridStatesGridButton string from the UIResources class in the UI namespace.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SelfInstanceHolder1042
    {
        internal static string Get() => UIResources.GridStatesGridButton;
    }
}
