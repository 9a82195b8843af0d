/*
 * Sets ApplyButtonVisible on a configuration form action to the given flag.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SingletonHolder0735
    {
        internal static void Invoke(ConfigurationFormAction action, bool value) => action.ApplyButtonVisible = value;
    }
}
