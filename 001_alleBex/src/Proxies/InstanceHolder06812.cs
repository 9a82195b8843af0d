/*
 * Sets TakeOwnershipVisible on a ConfigurationFormAction to the given flag.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class InstanceHolder06812
    {
        internal static void Invoke(ConfigurationFormAction action, bool value) => action.TakeOwnershipVisible = value;
    }
}
