/*
 * Sets the LogoVisible flag on a configuration form action.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Pier
    {
        internal static void Invoke(ConfigurationFormAction action, bool value) => action.LogoVisible = value;
    }
}
