/*
 * Returns the connector search distance from the global user settings.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class SingletonHolder029
    {
        internal static double Invoke(GlobalUserSettingsDataBase settings) => settings.ConnectorSearchDistance;
    }
}
