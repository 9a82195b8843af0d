/*
 * Returns the array of properties panel profiles held by the given configuration.
 */
using alleBex.Core.Revit.Utilities;

namespace alleBex
{
    internal static class SingletonHolder017
    {
        internal static PropertiesPanelProfileData[] Invoke(PropertiesPanelConfigurationData configuration) => configuration.Profiles;
    }
}
