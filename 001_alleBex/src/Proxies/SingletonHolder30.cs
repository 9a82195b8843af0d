/*
 * Returns the FeatureNotAvailableMessage text from the UI resources.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SingletonHolder30
    {
        internal static string Create() => UIResources.FeatureNotAvailableMessage;
    }
}
